CREATE PROCEDURE [dbo].[Code_GetMixCount]
			@ID int,
			@TotalCount int OUTPUT
AS
BEGIN
	DECLARE @Count1 int
	SELECT @Count1 = Count(ID)
	FROM CollectionItemContent
	WHERE MixID = @ID
	SET @TotalCount = @Count1
END
