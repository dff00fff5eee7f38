CREATE PROCEDURE [dbo].[CategoryLink_ListCollectionItemsByCategoryID]
			@CategoryID int
AS
BEGIN
	SELECT ID,
			CollectionItemID
	FROM CategoryLink
	WHERE CategoryID = @CategoryID
END
