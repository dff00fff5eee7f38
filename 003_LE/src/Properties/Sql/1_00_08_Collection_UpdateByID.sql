CREATE PROCEDURE [dbo].[Collection_UpdateByID]
			@ID int,
			@Code nvarchar(50),
			@Name nvarchar(200),
			@Description nvarchar(500),
			@IsDefault bit,
			@CreatedOnDate int,
			@OwnedByUserID int,
			@ApplyGroupSecurity bit
AS
BEGIN
	-- Only one collection is the default.
	IF @IsDefault = 1
		UPDATE [Collection] SET IsDefault = 0 WHERE ID <> @ID
	UPDATE [Collection]
	SET Code = @Code,
		Name = @Name,
		Description = @Description,
		IsDefault = @IsDefault,
		CreatedOnDate = @CreatedOnDate,
		OwnedByUserID = @OwnedByUserID,
		ApplyGroupSecurity = @ApplyGroupSecurity
	WHERE ID = @ID
END
