CREATE PROCEDURE [dbo].[Code_GetUserContent2Count]
			@ID int,
			@TotalCount int OUTPUT
AS
BEGIN
	DECLARE @Count1 int
	SELECT @Count1 = Count(ID)
	FROM CollectionItemContent
	WHERE UserPick2ID = @ID
	SET @TotalCount = @Count1
END
