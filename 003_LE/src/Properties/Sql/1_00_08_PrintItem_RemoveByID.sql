CREATE PROCEDURE [dbo].[PrintItem_RemoveByID]
			@ID int
AS
BEGIN
	-- Remove the links of the item, then its copies, then the item.
	DELETE FROM ArtistLink WHERE ParentID = @ID AND Type = 'COLLECTIONITEM'
	DELETE FROM CharacterLink WHERE ParentID = @ID AND Type = 'COLLECTIONITEM'
	DELETE FROM CategoryLink WHERE CollectionItemID = @ID
	DELETE FROM KeywordLink WHERE ItemID = @ID AND Type = 'COLLECTIONITEM'
	DELETE FROM ExtraItemLink WHERE CollectionItemID = @ID
	DELETE FROM AudioTrackLink WHERE CollectionItemID = @ID
	DELETE FROM SubTitleLanguageLink WHERE CollectionItemID = @ID
	DELETE FROM CollectionItemContent WHERE CollectionItemID = @ID
	DELETE FROM Award WHERE ParentID = @ID AND Type = 'COLLECTIONITEM'
	DELETE FROM Review WHERE CollectionItemID = @ID
	DELETE FROM Reservation WHERE CollectionItemID = @ID
	DELETE FROM FavoriteItem WHERE CollectionItemID = @ID
	DELETE FROM CollectionItemUsage WHERE CollectionItemID = @ID
	DELETE FROM CollectionItem WHERE ParentID = @ID AND IsCopy = 1
	DELETE FROM CollectionItem WHERE ID = @ID
END
