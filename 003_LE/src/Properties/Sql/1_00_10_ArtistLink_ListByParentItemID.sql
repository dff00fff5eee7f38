CREATE PROCEDURE [dbo].[ArtistLink_ListByParentItemID]
			@ParentID int,
			@Type nvarchar(50)
AS
BEGIN
	SELECT ArtistLink.ID,
			ArtistLink.ArtistID,
			ArtistLink.RoleID,
			ArtistLink.RoleTypeID,
			ArtistLink.IndexInList,
			Artist.LastName,
			Artist.FirstName,
			Artist.MiddleName,
			Code.Description AS Role
	FROM ArtistLink INNER JOIN Artist ON Artist.ID = ArtistLink.ArtistID
		LEFT OUTER JOIN Code ON Code.ID = ArtistLink.RoleID
	WHERE ArtistLink.ParentID = @ParentID
	AND ArtistLink.Type = @Type
	ORDER BY ArtistLink.IndexInList, Artist.LastName, Artist.FirstName
END
