/* 1 when every user who logs in is an administrator without a password, -1 when nobody logs in, 0 otherwise. */
CREATE PROCEDURE [dbo].[User_AllowSimpleLogin]
			@Result int OUTPUT
AS
BEGIN
	DECLARE @Users int
	DECLARE @Admins int
	-- Active users whose role logs in.
	SELECT @Users = Count([User].ID)
	FROM [User], MembershipRole
	WHERE MembershipRole.ID = [User].MembershipRoleID
	AND MembershipRole.IsInteractive = 1
	AND [User].IsActive = 1
	-- Those of them in an administrator role, with no password.
	SELECT @Admins = Count([User].ID)
	FROM [User], MembershipRole
	WHERE MembershipRole.ID = [User].MembershipRoleID
	AND MembershipRole.IsInteractive = 1
	AND MembershipRole.AllowManageAllAccounts = 1
	AND [User].IsActive = 1
	AND ISNULL([User].Password, '') = ''
	IF @Users = 0
		SET @Result = -1
	ELSE IF @Users = @Admins
		SET @Result = 1
	ELSE
		SET @Result = 0
END
