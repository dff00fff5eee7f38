CREATE PROCEDURE [dbo].[SubTitleLanguageLink_Add]
			@SubTitleLanguageID int,
			@CollectionItemID int,
			@ID int OUTPUT
AS
BEGIN
	INSERT INTO SubTitleLanguageLink(CollectionItemID, SubTitleLanguageID)
	VALUES(@CollectionItemID, @SubTitleLanguageID)
	SET @ID = SCOPE_IDENTITY()
END
