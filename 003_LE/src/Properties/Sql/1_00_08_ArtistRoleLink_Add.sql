CREATE PROCEDURE [dbo].[ArtistRoleLink_Add]
			@RoleID int,
			@RoleTypeID int,
			@ID int OUTPUT
AS
BEGIN
	INSERT INTO ArtistRoleLink(RoleID, RoleTypeID)
	VALUES(@RoleID, @RoleTypeID)
	SET @ID = SCOPE_IDENTITY()
END
