/* The role type (a ROLETYPE code) of the role, or -1. */
CREATE PROCEDURE [dbo].[ArtistRoleLink_GetRoleTypeByRoleID]
			@RoleID int,
			@Result int OUTPUT
AS
BEGIN
	SET @Result = -1
	SELECT TOP 1 @Result = RoleTypeID
	FROM ArtistRoleLink
	WHERE RoleID = @RoleID
	ORDER BY ID
END
