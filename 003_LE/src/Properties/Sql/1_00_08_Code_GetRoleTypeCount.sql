CREATE PROCEDURE [dbo].[Code_GetRoleTypeCount]
			@ID int,
			@TotalCount int OUTPUT
AS
BEGIN
	DECLARE @Count1 int
	DECLARE @Count2 int
	SELECT @Count1 = Count(ID)
	FROM ArtistLink
	WHERE RoleTypeID = @ID
	SELECT @Count2 = Count(ID)
	FROM ArtistRoleLink
	WHERE RoleTypeID = @ID
	SET @TotalCount = @Count1 + @Count2
END
