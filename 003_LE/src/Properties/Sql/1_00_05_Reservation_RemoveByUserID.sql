CREATE PROCEDURE [dbo].[Reservation_RemoveByUserID]
			@CollectionItemID int,
			@UserID int
AS
BEGIN
	DELETE FROM Reservation
	WHERE CollectionItemID = @CollectionItemID
	AND UserID = @UserID
END
