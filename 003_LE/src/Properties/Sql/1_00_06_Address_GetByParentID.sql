/* The address of a user (Type USER) or of the library (Type LIBRARY, ParentID -1); no row when there is none. */
CREATE PROCEDURE [dbo].[Address_GetByParentID]
			@ParentID int,
			@Type nvarchar(50)
AS
BEGIN
	SELECT ID,
			ParentID,
			Type
	FROM Address
	WHERE ParentID = @ParentID
	AND Type = @Type
	ORDER BY ID
END
