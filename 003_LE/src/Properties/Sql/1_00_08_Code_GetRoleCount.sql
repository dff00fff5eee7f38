CREATE PROCEDURE [dbo].[Code_GetRoleCount]
			@ID int,
			@TotalCount int OUTPUT
AS
BEGIN
	DECLARE @Count1 int
	DECLARE @Count2 int
	SELECT @Count1 = Count(ID)
	FROM ArtistLink
	WHERE RoleID = @ID
	SELECT @Count2 = Count(ID)
	FROM Artist
	WHERE DefaultRoleID = @ID
	SET @TotalCount = @Count1 + @Count2
END
