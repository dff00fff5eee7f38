/* Links the word to the item, adding the keyword when it is new; the ID of the link, new or existing. */
CREATE PROCEDURE [dbo].[KeywordLink_Add]
			@ItemID int,
			@Type nvarchar(50),
			@Word nvarchar(200),
			@Result int OUTPUT
AS
BEGIN
	DECLARE @KeywordID int
	DECLARE @Count int
	SET @KeywordID = -1
	SELECT TOP 1 @KeywordID = ID
	FROM Keyword
	WHERE Word = @Word
	ORDER BY ID
	IF @KeywordID = -1
	BEGIN
		INSERT INTO Keyword(Word)
		VALUES(@Word)
		SET @KeywordID = SCOPE_IDENTITY()
	END
	SET @Result = -1
	SELECT TOP 1 @Result = ID
	FROM KeywordLink
	WHERE KeywordID = @KeywordID
	AND ItemID = @ItemID
	AND Type = @Type
	ORDER BY ID
	IF @Result = -1
	BEGIN
		INSERT INTO KeywordLink(KeywordID, ItemID, Type)
		VALUES(@KeywordID, @ItemID, @Type)
		SET @Result = SCOPE_IDENTITY()
	END
END
