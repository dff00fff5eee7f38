/* The ID of the default collection, or -1. */
CREATE PROCEDURE [dbo].[Collection_GetDefaultCollection]
			@ID int OUTPUT
AS
BEGIN
	SET @ID = -1
	SELECT TOP 1 @ID = ID
	FROM [Collection]
	WHERE IsDefault = 1
	ORDER BY ID
END
