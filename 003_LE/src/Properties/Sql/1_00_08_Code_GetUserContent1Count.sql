CREATE PROCEDURE [dbo].[Code_GetUserContent1Count]
			@ID int,
			@TotalCount int OUTPUT
AS
BEGIN
	DECLARE @Count1 int
	SELECT @Count1 = Count(ID)
	FROM CollectionItemContent
	WHERE UserPick1ID = @ID
	SET @TotalCount = @Count1
END
