CREATE PROCEDURE [dbo].[CollectionItem_UpdateArtistsByID]
			@ID int,
			@Artists ntext
AS
BEGIN
	UPDATE CollectionItem
	SET Artists = @Artists
	WHERE ID = @ID
END
