CREATE PROCEDURE [dbo].[SubTitleLanguageLink_GetByID]
			@ID int
AS
BEGIN
	SELECT ID,
			CollectionItemID,
			SubTitleLanguageID
	FROM SubTitleLanguageLink
	WHERE ID = @ID
END
