CREATE PROCEDURE [dbo].[AudioTrackLink_ListByCollectionItemID]
			@CollectionItemID int
AS
BEGIN
	SELECT AudioTrackLink.ID,
			AudioTrackLink.CollectionItemID,
			AudioTrackLink.AudioFormatID,
			Code.Description AS Format
	FROM AudioTrackLink LEFT OUTER JOIN Code ON Code.ID = AudioTrackLink.AudioFormatID
	WHERE AudioTrackLink.CollectionItemID = @CollectionItemID
	ORDER BY Code.Description
END
