CREATE PROCEDURE [dbo].[CollectionItem_GetTitleByID]
			@ID int
AS
BEGIN
	SELECT ID,
			Title,
			Code
	FROM CollectionItem
	WHERE ID = @ID
END
