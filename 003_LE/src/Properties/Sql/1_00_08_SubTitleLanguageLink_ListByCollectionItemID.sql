CREATE PROCEDURE [dbo].[SubTitleLanguageLink_ListByCollectionItemID]
			@CollectionItemID int
AS
BEGIN
	SELECT SubTitleLanguageLink.ID,
			SubTitleLanguageLink.CollectionItemID,
			SubTitleLanguageLink.SubTitleLanguageID,
			Code.Description AS Language
	FROM SubTitleLanguageLink LEFT OUTER JOIN Code ON Code.ID = SubTitleLanguageLink.SubTitleLanguageID
	WHERE SubTitleLanguageLink.CollectionItemID = @CollectionItemID
	ORDER BY Code.Description
END
