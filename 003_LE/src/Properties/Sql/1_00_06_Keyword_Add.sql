CREATE PROCEDURE [dbo].[Keyword_Add]
			@Word nvarchar(200),
			@ID int OUTPUT
AS
BEGIN
	INSERT INTO Keyword(Word)
	VALUES(@Word)
	SET @ID = SCOPE_IDENTITY()
END
