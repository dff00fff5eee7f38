CREATE PROCEDURE [dbo].[CollectionItem_IsCopy]
			@ID int
AS
BEGIN
	SELECT ID,
			IsCopy
	FROM CollectionItem
	WHERE ID = @ID
END
