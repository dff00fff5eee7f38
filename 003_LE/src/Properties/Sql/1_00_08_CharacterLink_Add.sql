CREATE PROCEDURE [dbo].[CharacterLink_Add]
			@CharacterID int,
			@ParentID int,
			@Type nvarchar(50),
			@ID int OUTPUT
AS
BEGIN
	INSERT INTO CharacterLink(CharacterID, ParentID, Type)
	VALUES(@CharacterID, @ParentID, @Type)
	SET @ID = SCOPE_IDENTITY()
END
