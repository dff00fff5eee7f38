CREATE PROCEDURE [dbo].[Code_GetStudioCount]
			@ID int,
			@TotalCount int OUTPUT
AS
BEGIN
	DECLARE @Count1 int
	DECLARE @Count2 int
	SELECT @Count1 = Count(ID)
	FROM CollectionItem
	WHERE StudioID = @ID
	SELECT @Count2 = Count(ID)
	FROM CollectionItemContent
	WHERE StudioID = @ID
	SET @TotalCount = @Count1 + @Count2
END
