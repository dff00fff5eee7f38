CREATE PROCEDURE [dbo].[Code_GetColorCount]
			@ID int,
			@TotalCount int OUTPUT
AS
BEGIN
	DECLARE @Count1 int
	SELECT @Count1 = Count(ID)
	FROM CollectionItem
	WHERE VideoColorFormatID = @ID
	SET @TotalCount = @Count1
END
