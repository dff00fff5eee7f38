CREATE PROCEDURE [dbo].[Reservation_HasUserReservationForCollectionItem]
			@CollectionItemID int,
			@UserID int,
			@Result bit OUTPUT
AS
BEGIN
	DECLARE @Count int
	SELECT @Count = Count(ID)
	FROM Reservation
	WHERE CollectionItemID = @CollectionItemID
	AND UserID = @UserID
	IF @Count > 0
		SET @Result = 1
	ELSE
		SET @Result = 0
END
