CREATE PROCEDURE [dbo].[CharacterLink_ListByParentItemID]
			@ParentID int,
			@Type nvarchar(50)
AS
BEGIN
	SELECT CharacterLink.ID,
			CharacterLink.CharacterID,
			[Character].LastName,
			[Character].FirstName,
			[Character].MiddleName
	FROM CharacterLink, [Character]
	WHERE CharacterLink.ParentID = @ParentID
	AND CharacterLink.Type = @Type
	AND [Character].ID = CharacterLink.CharacterID
	ORDER BY [Character].LastName, [Character].FirstName
END
