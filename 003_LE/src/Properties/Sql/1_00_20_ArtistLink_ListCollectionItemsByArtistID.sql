CREATE PROCEDURE [dbo].[ArtistLink_ListCollectionItemsByArtistID]
			@ArtistID int
AS
BEGIN
	SELECT ID,
			ParentID AS CollectionItemID
	FROM ArtistLink
	WHERE ArtistID = @ArtistID
	AND Type = 'COLLECTIONITEM'
END
