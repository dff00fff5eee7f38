CREATE PROCEDURE [dbo].[SubTitleLanguageLink_UpdateByID]
			@ID int,
			@CollectionItemID int,
			@SubTitleLanguageID int
AS
BEGIN
	UPDATE SubTitleLanguageLink
	SET CollectionItemID = @CollectionItemID,
		SubTitleLanguageID = @SubTitleLanguageID
	WHERE ID = @ID
END
