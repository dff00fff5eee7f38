CREATE PROCEDURE [dbo].[User_GetByID]
			@ID int
AS
BEGIN
	SELECT ID,
			Code,
			TitleID,
			FirstName,
			MiddleName,
			LastName,
			GenderID,
			DateOfBirth,
			MembershipRoleID,
			StatusID,
			StartDate,
			EndDate,
			LoginName,
			Password,
			IsActive,
			MembershipRenewalChargeID,
			Notes
	FROM [User]
	WHERE ID = @ID
END
