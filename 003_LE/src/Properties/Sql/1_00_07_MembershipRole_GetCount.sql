CREATE PROCEDURE [dbo].[MembershipRole_GetCount]
			@Result int OUTPUT
AS
BEGIN
	SELECT @Result = Count(ID)
	FROM MembershipRole
END
