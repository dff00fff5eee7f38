/* The ID of the template with the code, or -1. */
CREATE PROCEDURE [dbo].[Template_GetByCode]
			@Code nvarchar(50),
			@Result int OUTPUT
AS
BEGIN
	SET @Result = -1
	SELECT TOP 1 @Result = ID
	FROM Template
	WHERE Code = @Code
	ORDER BY ID
END
