/* True when another artist of the item already holds the position. */
CREATE PROCEDURE [dbo].[ArtistLink_IsIndexInUse]
			@ParentID int,
			@Type nvarchar(50),
			@ArtistID int,
			@IndexInList int,
			@Result bit OUTPUT
AS
BEGIN
	DECLARE @Count int
	SELECT @Count = Count(ID)
	FROM ArtistLink
	WHERE ParentID = @ParentID
	AND Type = @Type
	AND IndexInList = @IndexInList
	AND ArtistID <> @ArtistID
	IF @Count > 0
		SET @Result = 1
	ELSE
		SET @Result = 0
END
