/* True when the position is free: no other artist of the item holds it (ArtistLink.IsIndexValid). */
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
		SET @Result = 0
	ELSE
		SET @Result = 1
END
