CREATE PROCEDURE [dbo].[CollectionItem_UpdateCategoriesByID]
			@ID int,
			@Categories ntext
AS
BEGIN
	UPDATE CollectionItem
	SET Categories = @Categories
	WHERE ID = @ID
END
