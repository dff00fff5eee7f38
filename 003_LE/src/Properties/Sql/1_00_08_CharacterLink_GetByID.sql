CREATE PROCEDURE [dbo].[CharacterLink_GetByID]
			@ID int
AS
BEGIN
	SELECT ID,
			CharacterID,
			ParentID,
			Type
	FROM CharacterLink
	WHERE ID = @ID
END
