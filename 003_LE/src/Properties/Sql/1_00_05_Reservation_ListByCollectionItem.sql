CREATE PROCEDURE [dbo].[Reservation_ListByCollectionItem]
			@CollectionItemID int
AS
BEGIN
	SELECT Reservation.ID,
			Reservation.CollectionItemID,
			Reservation.UserID,
			Reservation.DateOfReservation,
			dbo.GetFullName([User].LastName, [User].FirstName) AS Name
	FROM Reservation, [User]
	WHERE Reservation.CollectionItemID = @CollectionItemID
	AND [User].ID = Reservation.UserID
	ORDER BY Reservation.DateOfReservation, Reservation.ID
END
