CREATE PROCEDURE [dbo].[ArtistLink_GetByID]
			@ID int
AS
BEGIN
	SELECT ID,
			ArtistID,
			ParentID,
			Type,
			RoleID,
			RoleTypeID,
			IndexInList
	FROM ArtistLink
	WHERE ID = @ID
END
