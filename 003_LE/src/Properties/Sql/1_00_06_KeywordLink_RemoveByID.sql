CREATE PROCEDURE [dbo].[KeywordLink_RemoveByID]
			@ID int
AS
BEGIN
	DELETE FROM KeywordLink
	WHERE ID = @ID
END
