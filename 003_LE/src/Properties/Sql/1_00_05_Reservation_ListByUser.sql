CREATE PROCEDURE [dbo].[Reservation_ListByUser]
			@UserID int
AS
BEGIN
	SELECT Reservation.ID,
			Reservation.CollectionItemID,
			Reservation.UserID,
			Reservation.DateOfReservation,
			CollectionItem.Title,
			dbo.GetFullName([User].LastName, [User].FirstName) AS Name
	FROM Reservation, CollectionItem, [User]
	WHERE Reservation.UserID = @UserID
	AND CollectionItem.ID = Reservation.CollectionItemID
	AND [User].ID = Reservation.UserID
	ORDER BY Reservation.DateOfReservation, Reservation.ID
END
