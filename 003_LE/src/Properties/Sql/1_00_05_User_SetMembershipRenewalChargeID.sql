CREATE PROCEDURE [dbo].[User_SetMembershipRenewalChargeID]
			@ID int,
			@MembershipRenewalChargeID int
AS
BEGIN
	UPDATE [User]
	SET MembershipRenewalChargeID = @MembershipRenewalChargeID
	WHERE ID = @ID
END
