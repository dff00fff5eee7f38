/* Items that share an artist, a category or a keyword with the item; a role that may not see every collection (@MembershipRoleID other than -1) sees only its own collections. */
CREATE PROCEDURE [dbo].[CollectionItem_ListByRelation]
			@ID int,
			@ByArtist bit,
			@ByCategory bit,
			@ByKeyword bit,
			@MembershipRoleID int
AS
BEGIN
	SELECT ID,
			ID AS CollectionItemID,
			MediaTypeID,
			Title,
			Summary
	FROM CollectionItem
	WHERE ID <> @ID
	AND ParentID = -1
	AND IsTemplate = 0
	AND ((@ByArtist = 1 AND ID IN (SELECT ParentID FROM ArtistLink WHERE Type = 'COLLECTIONITEM'
					AND ArtistID IN (SELECT ArtistID FROM ArtistLink WHERE ParentID = @ID AND Type = 'COLLECTIONITEM')))
		OR (@ByCategory = 1 AND ID IN (SELECT CollectionItemID FROM CategoryLink
					WHERE CategoryID IN (SELECT CategoryID FROM CategoryLink WHERE CollectionItemID = @ID)))
		OR (@ByKeyword = 1 AND ID IN (SELECT ItemID FROM KeywordLink WHERE Type = 'COLLECTIONITEM'
					AND KeywordID IN (SELECT KeywordID FROM KeywordLink WHERE ItemID = @ID AND Type = 'COLLECTIONITEM'))))
	AND ((@MembershipRoleID = -1) OR (CollectionID IS NULL)
		OR (CollectionID IN (SELECT CollectionID FROM MembershipRoleCollectionLink WHERE MembershipRoleID = @MembershipRoleID)))
	ORDER BY Title
END
