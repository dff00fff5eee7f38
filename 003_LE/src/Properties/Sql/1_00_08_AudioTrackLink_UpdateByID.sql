CREATE PROCEDURE [dbo].[AudioTrackLink_UpdateByID]
			@ID int,
			@CollectionItemID int,
			@AudioFormatID int
AS
BEGIN
	UPDATE AudioTrackLink
	SET CollectionItemID = @CollectionItemID,
		AudioFormatID = @AudioFormatID
	WHERE ID = @ID
END
