CREATE PROCEDURE [dbo].[Code_GetStyleCount]
			@ID int,
			@TotalCount int OUTPUT
AS
BEGIN
	DECLARE @Count1 int
	SELECT @Count1 = Count(ID)
	FROM CollectionItemContent
	WHERE StyleID = @ID
	SET @TotalCount = @Count1
END
