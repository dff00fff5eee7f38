/* The highest position in the item's artist list, 0 when it has none. */
CREATE PROCEDURE [dbo].[ArtistLink_GetLastIndex]
			@ParentID int,
			@Type nvarchar(50),
			@Result int OUTPUT
AS
BEGIN
	SELECT @Result = Max(IndexInList)
	FROM ArtistLink
	WHERE ParentID = @ParentID
	AND Type = @Type
	SET @Result = ISNULL(@Result, 0)
END
