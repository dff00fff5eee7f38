CREATE PROCEDURE [dbo].[Code_GetVenueCount]
			@ID int,
			@TotalCount int OUTPUT
AS
BEGIN
	DECLARE @Count1 int
	DECLARE @Count2 int
	SELECT @Count1 = Count(ID)
	FROM CollectionItem
	WHERE VenueID = @ID
	SELECT @Count2 = Count(ID)
	FROM CollectionItemContent
	WHERE VenueID = @ID
	SET @TotalCount = @Count1 + @Count2
END
