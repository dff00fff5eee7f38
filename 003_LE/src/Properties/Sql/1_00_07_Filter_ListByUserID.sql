CREATE PROCEDURE [dbo].[Filter_ListByUserID]
			@UserID int
AS
BEGIN
	SELECT ID,
			UserID,
			Name
	FROM Filter
	WHERE UserID = @UserID
	ORDER BY Name
END
