CREATE PROCEDURE [dbo].[Reservation_GetByID]
			@ID int
AS
BEGIN
	SELECT ID,
			CollectionItemID,
			UserID,
			DateOfReservation
	FROM Reservation
	WHERE ID = @ID
END
