/* True when the artist is already linked to the item, in the role or, for role -1, in any role. */
CREATE PROCEDURE [dbo].[ArtistLink_DoesLinkExistForItem]
			@ArtistID int,
			@ParentID int,
			@RoleID int,
			@Result bit OUTPUT
AS
BEGIN
	DECLARE @Count int
	SELECT @Count = Count(ID)
	FROM ArtistLink
	WHERE ArtistID = @ArtistID
	AND ParentID = @ParentID
	AND ((RoleID = @RoleID) OR (@RoleID = -1))
	IF @Count > 0
		SET @Result = 1
	ELSE
		SET @Result = 0
END
