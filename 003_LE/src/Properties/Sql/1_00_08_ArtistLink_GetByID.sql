CREATE PROCEDURE [dbo].[ArtistLink_GetByID]
			@ID int
AS
BEGIN
	SELECT ID,
			ArtistID,
			ParentID,
			Type,
			RoleID,
			RoleTypeID
	FROM ArtistLink
	WHERE ID = @ID
END
