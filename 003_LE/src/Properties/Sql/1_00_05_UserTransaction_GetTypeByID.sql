CREATE PROCEDURE [dbo].[UserTransaction_GetTypeByID]
			@ID int
AS
BEGIN
	SELECT ID,
			Type
	FROM UserTransaction
	WHERE ID = @ID
END
