CREATE PROCEDURE [dbo].[Keyword_UpdateByID]
			@ID int,
			@Word nvarchar(200)
AS
BEGIN
	UPDATE Keyword
	SET Word = @Word
	WHERE ID = @ID
END
