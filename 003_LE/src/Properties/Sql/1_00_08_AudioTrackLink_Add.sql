CREATE PROCEDURE [dbo].[AudioTrackLink_Add]
			@AudioFormatID int,
			@CollectionItemID int,
			@ID int OUTPUT
AS
BEGIN
	INSERT INTO AudioTrackLink(CollectionItemID, AudioFormatID)
	VALUES(@CollectionItemID, @AudioFormatID)
	SET @ID = SCOPE_IDENTITY()
END
