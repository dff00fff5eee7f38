CREATE PROCEDURE [dbo].[User_GetByCode]
			@Code nvarchar(50)
AS
BEGIN
	SELECT ID,
			Code,
			LastName,
			FirstName
	FROM [User]
	WHERE Code = @Code
END
