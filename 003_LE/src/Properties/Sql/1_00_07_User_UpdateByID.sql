CREATE PROCEDURE [dbo].[User_UpdateByID]
			@ID int,
			@Code nvarchar(50),
			@GenderID int,
			@DateOfBirth int,
			@TitleID int,
			@FirstName nvarchar(200),
			@MiddleName nvarchar(200),
			@LastName nvarchar(200),
			@MembershipRoleID int,
			@StatusID int,
			@StartDate DateTime,
			@EndDate DateTime,
			@LoginName nvarchar(200),
			@Password nvarchar(200),
			@Notes ntext
AS
BEGIN
	UPDATE [User]
	SET Code = @Code,
		GenderID = @GenderID,
		DateOfBirth = @DateOfBirth,
		TitleID = @TitleID,
		FirstName = @FirstName,
		MiddleName = @MiddleName,
		LastName = @LastName,
		MembershipRoleID = @MembershipRoleID,
		StatusID = @StatusID,
		StartDate = @StartDate,
		EndDate = @EndDate,
		LoginName = @LoginName,
		Password = @Password,
		Notes = @Notes
	WHERE ID = @ID
END
