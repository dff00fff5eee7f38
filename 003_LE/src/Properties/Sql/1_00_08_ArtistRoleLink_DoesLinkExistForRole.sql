CREATE PROCEDURE [dbo].[ArtistRoleLink_DoesLinkExistForRole]
			@RoleID int,
			@Result bit OUTPUT
AS
BEGIN
	DECLARE @Count int
	SELECT @Count = Count(ID)
	FROM ArtistRoleLink
	WHERE RoleID = @RoleID
	IF @Count > 0
		SET @Result = 1
	ELSE
		SET @Result = 0
END
