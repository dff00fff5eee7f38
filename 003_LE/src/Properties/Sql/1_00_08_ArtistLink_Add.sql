CREATE PROCEDURE [dbo].[ArtistLink_Add]
			@ArtistID int,
			@ParentID int,
			@RoleID int,
			@Type nvarchar(50),
			@ID int OUTPUT
AS
BEGIN
	DECLARE @RoleTypeID int
	SET @RoleTypeID = -1
	SELECT TOP 1 @RoleTypeID = RoleTypeID
	FROM ArtistRoleLink
	WHERE RoleID = @RoleID
	ORDER BY ID
	INSERT INTO ArtistLink(ArtistID, ParentID, RoleID, RoleTypeID, Type)
	VALUES(@ArtistID, @ParentID, @RoleID, @RoleTypeID, @Type)
	SET @ID = SCOPE_IDENTITY()
END
