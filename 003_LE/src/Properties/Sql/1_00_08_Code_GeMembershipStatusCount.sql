CREATE PROCEDURE [dbo].[Code_GetMembershipStatusCount]
			@ID int,
			@TotalCount int OUTPUT
AS
BEGIN
	DECLARE @Count1 int
	SELECT @Count1 = Count(ID)
	FROM [User]
	WHERE StatusID = @ID
	SET @TotalCount = @Count1
END
