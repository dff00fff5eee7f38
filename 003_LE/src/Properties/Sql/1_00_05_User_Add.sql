CREATE PROCEDURE [dbo].[User_Add]
			@LastName nvarchar(200),
			@StartDate DateTime,
			@ID int OUTPUT
AS
BEGIN
	DECLARE @StatusID int
	SELECT @StatusID = ID FROM Code
	WHERE Type = 'MEMBERSHIPSTATUS' AND Description = 'Active'
	INSERT INTO [User](LastName, Password, StatusID, StartDate, IsActive, MembershipRenewalChargeID, TitleID, GenderID, DateOfBirth)
	VALUES(@LastName, '', @StatusID, @StartDate, 1, -1, -1, -1, 0)
	SET @ID = SCOPE_IDENTITY()
END
