CREATE PROCEDURE [dbo].[CollectionItemCopy_ListByParentID]
			@ParentCollectionItemID int
AS
BEGIN
	SELECT ID,
			Code,
			Barcode,
			CollectionID,
			LocationID,
			LoanSchemeID,
			IsLoaned
	FROM CollectionItem
	WHERE ParentID = @ParentCollectionItemID
	AND IsCopy = 1
	AND SubscriptionID = -1
	ORDER BY Code
END
