CREATE PROCEDURE [dbo].[CollectionItem_GetParentByID]
			@ID int
AS
BEGIN
	SELECT ID,
			ParentID
	FROM CollectionItem
	WHERE ID = @ID
END
