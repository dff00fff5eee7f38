CREATE PROCEDURE [dbo].[ArtistLink_UpdateIndexByID]
			@ID int,
			@IndexInList int
AS
BEGIN
	UPDATE ArtistLink
	SET IndexInList = @IndexInList
	WHERE ID = @ID
END
