CREATE PROCEDURE [dbo].[Reservation_Add]
			@CollectionItemID int,
			@UserID int,
			@ID int OUTPUT
AS
BEGIN
	INSERT INTO Reservation(CollectionItemID, UserID, DateOfReservation)
	VALUES(@CollectionItemID, @UserID, GETDATE())
	SET @ID = SCOPE_IDENTITY()
END
