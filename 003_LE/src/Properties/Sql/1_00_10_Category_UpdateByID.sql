CREATE PROCEDURE [dbo].[Category_UpdateByID]
			@ID int,
			@Description nvarchar(200),
			@ParentID int,
			@Code nvarchar(50)
AS
BEGIN
	UPDATE Category
	SET Description = @Description,
		ParentID = @ParentID,
		Code = @Code
	WHERE ID = @ID
END
