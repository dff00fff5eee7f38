CREATE PROCEDURE [dbo].[AudioTrackLink_RemoveByID]
			@ID int
AS
BEGIN
	DELETE FROM AudioTrackLink
	WHERE ID = @ID
END
