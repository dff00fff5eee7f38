CREATE PROCEDURE [dbo].[Filter_RemoveByID]
			@ID int
AS
BEGIN
	DELETE FROM Filter
	WHERE ID = @ID
END
