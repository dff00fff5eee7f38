CREATE PROCEDURE [dbo].[Filter_Add]
			@ID int OUTPUT,
			@UserID int,
			@Name nvarchar(200),
			@Layout ntext
AS
BEGIN
	INSERT INTO Filter(UserID, Name, Layout)
	VALUES(@UserID, @Name, @Layout)
	SET @ID = SCOPE_IDENTITY()
END
