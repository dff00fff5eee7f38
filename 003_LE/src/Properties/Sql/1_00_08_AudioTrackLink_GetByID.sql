CREATE PROCEDURE [dbo].[AudioTrackLink_GetByID]
			@ID int
AS
BEGIN
	SELECT ID,
			CollectionItemID,
			AudioFormatID
	FROM AudioTrackLink
	WHERE ID = @ID
END
