CREATE PROCEDURE [dbo].[Collection_Add]
			@Name nvarchar(200),
			@ID int OUTPUT
AS
BEGIN
	INSERT INTO [Collection](Name, OwnedByUserID, ApplyGroupSecurity, IsDefault, CreatedOnDate)
	VALUES(@Name, -1, 0, 0, 0)
	SET @ID = SCOPE_IDENTITY()
END
