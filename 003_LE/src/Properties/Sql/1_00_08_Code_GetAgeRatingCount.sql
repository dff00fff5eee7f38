CREATE PROCEDURE [dbo].[Code_GetAgeRatingCount]
			@ID int,
			@TotalCount int OUTPUT
AS
BEGIN
	DECLARE @Count1 int
	SELECT @Count1 = Count(ID)
	FROM CollectionItem
	WHERE AgeRatingID = @ID
	SET @TotalCount = @Count1
END
