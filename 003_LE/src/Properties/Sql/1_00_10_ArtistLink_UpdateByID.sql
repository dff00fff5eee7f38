CREATE PROCEDURE [dbo].[ArtistLink_UpdateByID]
			@ID int,
			@ArtistID int,
			@RoleID int,
			@RoleTypeID int,
			@ParentID int,
			@IndexInList int
AS
BEGIN
	UPDATE ArtistLink
	SET ArtistID = @ArtistID,
		RoleID = @RoleID,
		RoleTypeID = @RoleTypeID,
		ParentID = @ParentID,
		IndexInList = @IndexInList
	WHERE ID = @ID
END
