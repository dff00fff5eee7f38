CREATE PROCEDURE [dbo].[SubTitleLanguageLink_RemoveByID]
			@ID int
AS
BEGIN
	DELETE FROM SubTitleLanguageLink
	WHERE ID = @ID
END
