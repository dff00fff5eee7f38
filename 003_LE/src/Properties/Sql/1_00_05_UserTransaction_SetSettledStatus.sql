CREATE PROCEDURE [dbo].[UserTransaction_SetSettledStatus]
			@ID int,
			@IsSettled bit
AS
BEGIN
	UPDATE UserTransaction
	SET IsSettled = @IsSettled
	WHERE ID = @ID
END
