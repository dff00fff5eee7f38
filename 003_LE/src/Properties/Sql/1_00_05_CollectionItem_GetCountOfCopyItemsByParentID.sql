CREATE PROCEDURE [dbo].[CollectionItem_GetCountOfCopyItemsByParentID]
			@ID int
AS
BEGIN
	SELECT Count(ID) AS NoOfItems
	FROM CollectionItem
	WHERE ParentID = @ID
	AND IsCopy = 1
END
