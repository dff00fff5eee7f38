CREATE PROCEDURE [dbo].[ArtistLink_UpdateByID]
			@ID int,
			@ArtistID int,
			@RoleID int,
			@RoleTypeID int,
			@ParentID int
AS
BEGIN
	UPDATE ArtistLink
	SET ArtistID = @ArtistID,
		RoleID = @RoleID,
		RoleTypeID = @RoleTypeID,
		ParentID = @ParentID
	WHERE ID = @ID
END
