/* One row when the item belongs to an anthology, none otherwise. */
CREATE PROCEDURE [dbo].[CollectionItem_IsSubItem]
			@ID int
AS
BEGIN
	SELECT ID,
			1 AS IsSubItem
	FROM CollectionItem
	WHERE ID = @ID
	AND ParentID <> -1
	AND IsCopy = 0
END
