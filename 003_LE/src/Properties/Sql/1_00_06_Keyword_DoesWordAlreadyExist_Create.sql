/* True when another keyword already holds the word. */
CREATE PROCEDURE [dbo].[Keyword_DoesWordAlreadyExist]
			@ID int,
			@Word nvarchar(200),
			@Result bit OUTPUT
AS
BEGIN
	DECLARE @Count int
	SELECT @Count = Count(ID)
	FROM Keyword
	WHERE Word = @Word
	AND ID <> @ID
	IF @Count > 0
		SET @Result = 1
	ELSE
		SET @Result = 0
END
