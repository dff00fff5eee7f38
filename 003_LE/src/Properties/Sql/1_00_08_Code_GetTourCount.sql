CREATE PROCEDURE [dbo].[Code_GetTourCount]
			@ID int,
			@TotalCount int OUTPUT
AS
BEGIN
	DECLARE @Count1 int
	DECLARE @Count2 int
	SELECT @Count1 = Count(ID)
	FROM CollectionItem
	WHERE TourID = @ID
	SELECT @Count2 = Count(ID)
	FROM CollectionItemContent
	WHERE TourID = @ID
	SET @TotalCount = @Count1 + @Count2
END
