CREATE PROCEDURE [dbo].[Template_UpdateByID]
			@ID int,
			@Name nvarchar(200),
			@Code nvarchar(50),
			@Description nvarchar(200),
			@Layout ntext,
			@IsDefaultYN bit
AS
BEGIN
	UPDATE Template
	SET Name = @Name,
		Code = @Code,
		Description = @Description,
		Layout = @Layout,
		IsDefaultYN = @IsDefaultYN
	WHERE ID = @ID
END
