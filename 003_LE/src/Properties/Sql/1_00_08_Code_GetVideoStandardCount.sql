CREATE PROCEDURE [dbo].[Code_GetVideoStandardCount]
			@ID int,
			@TotalCount int OUTPUT
AS
BEGIN
	DECLARE @Count1 int
	SELECT @Count1 = Count(ID)
	FROM CollectionItem
	WHERE VideoStandardID = @ID
	SET @TotalCount = @Count1
END
