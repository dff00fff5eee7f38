/* The ID of the address of a user (Type USER) or of the library (Type LIBRARY, ParentID -1), or -1. */
CREATE PROCEDURE [dbo].[Address_GetByParentID]
			@ParentID int,
			@Type nvarchar(50),
			@ID int OUTPUT
AS
BEGIN
	SET @ID = -1
	SELECT TOP 1 @ID = ID
	FROM Address
	WHERE ParentID = @ParentID
	AND Type = @Type
	ORDER BY ID
END
