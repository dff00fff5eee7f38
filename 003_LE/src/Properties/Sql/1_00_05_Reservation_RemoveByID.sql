CREATE PROCEDURE [dbo].[Reservation_RemoveByID]
			@ID int
AS
BEGIN
	DELETE FROM Reservation
	WHERE ID = @ID
END
