CREATE PROCEDURE [dbo].[ArtistRoleLink_UpdateByID]
			@RoleID int,
			@RoleTypeID int
AS
BEGIN
	UPDATE ArtistRoleLink
	SET RoleTypeID = @RoleTypeID
	WHERE RoleID = @RoleID
END
