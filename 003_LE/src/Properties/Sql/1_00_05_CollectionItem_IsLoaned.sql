CREATE PROCEDURE [dbo].[CollectionItem_IsLoaned]
			@ID int
AS
BEGIN
	SELECT ID,
			IsLoaned
	FROM CollectionItem
	WHERE ID = @ID
END
