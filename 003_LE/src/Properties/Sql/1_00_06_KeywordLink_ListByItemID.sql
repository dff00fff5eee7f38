CREATE PROCEDURE [dbo].[KeywordLink_ListByItemID]
			@ItemID int,
			@Type nvarchar(50)
AS
BEGIN
	SELECT KeywordLink.ID,
			KeywordLink.KeywordID,
			KeywordLink.ItemID,
			Keyword.Word
	FROM KeywordLink, Keyword
	WHERE KeywordLink.ItemID = @ItemID
	AND KeywordLink.Type = @Type
	AND Keyword.ID = KeywordLink.KeywordID
	ORDER BY Keyword.Word
END
