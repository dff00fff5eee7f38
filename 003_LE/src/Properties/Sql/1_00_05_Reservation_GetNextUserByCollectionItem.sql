/* The user who reserved the item first, or -1 when nobody has. */
CREATE PROCEDURE [dbo].[Reservation_GetNextUserByCollectionItem]
			@CollectionItemID int,
			@Result int OUTPUT
AS
BEGIN
	SET @Result = -1
	SELECT TOP 1 @Result = UserID
	FROM Reservation
	WHERE CollectionItemID = @CollectionItemID
	ORDER BY DateOfReservation, ID
END
