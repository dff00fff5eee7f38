/* The charge raised for the user's membership renewal, or -1. */
CREATE PROCEDURE [dbo].[User_GetMembershipRenewalChargeID]
			@UserID int,
			@Result int OUTPUT
AS
BEGIN
	SET @Result = -1
	SELECT @Result = ISNULL(MembershipRenewalChargeID, -1)
	FROM [User]
	WHERE ID = @UserID
END
