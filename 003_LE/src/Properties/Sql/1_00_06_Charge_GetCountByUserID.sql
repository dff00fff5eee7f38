CREATE PROCEDURE [dbo].[Charge_GetCountByUserID]
			@UserID int,
			@TotalCount int OUTPUT
AS
BEGIN
	DECLARE @Count1 int
	SELECT @Count1 = Count(ID)
	FROM UserTransaction
	WHERE UserID = @UserID
	AND ((Type = 'CHRG') OR (Type = 'PYMT'))
	SET @TotalCount = @Count1
END
