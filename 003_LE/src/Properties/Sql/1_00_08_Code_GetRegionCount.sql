CREATE PROCEDURE [dbo].[Code_GetRegionCount]
			@ID int,
			@TotalCount int OUTPUT
AS
BEGIN
	DECLARE @Count1 int
	SELECT @Count1 = Count(ID)
	FROM CollectionItem
	WHERE RegionID = @ID
	SET @TotalCount = @Count1
END
