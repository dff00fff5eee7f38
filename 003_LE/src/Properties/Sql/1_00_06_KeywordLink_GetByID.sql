CREATE PROCEDURE [dbo].[KeywordLink_GetByID]
			@ID int
AS
BEGIN
	SELECT ID,
			KeywordID,
			ItemID,
			Type
	FROM KeywordLink
	WHERE ID = @ID
END
