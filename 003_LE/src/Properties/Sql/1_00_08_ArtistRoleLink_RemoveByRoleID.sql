CREATE PROCEDURE [dbo].[ArtistRoleLink_RemoveByRoleID]
			@RoleID int
AS
BEGIN
	DELETE FROM ArtistRoleLink
	WHERE RoleID = @RoleID
END
