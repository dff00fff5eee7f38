CREATE PROCEDURE [dbo].[MembershipRole_GetCount]
			@Count int OUTPUT
AS
BEGIN
	SELECT @Count = Count(ID)
	FROM MembershipRole
END
