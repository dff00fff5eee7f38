CREATE PROCEDURE [dbo].[Reservation_GetCountByUserID]
			@UserID int,
			@Result int OUTPUT
AS
BEGIN
	DECLARE @Count1 int
	SELECT @Count1 = Count(ID)
	FROM Reservation
	WHERE UserID = @UserID
	SET @Result = @Count1
END
