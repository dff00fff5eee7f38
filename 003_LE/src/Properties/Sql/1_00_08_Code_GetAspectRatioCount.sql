CREATE PROCEDURE [dbo].[Code_GetAspectRatioCount]
			@ID int,
			@TotalCount int OUTPUT
AS
BEGIN
	DECLARE @Count1 int
	SELECT @Count1 = Count(ID)
	FROM CollectionItem
	WHERE VideoAspectRatioID = @ID
	SET @TotalCount = @Count1
END
