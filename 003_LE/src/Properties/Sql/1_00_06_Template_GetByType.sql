/* The ID of the default template of the type (else the first), or -1. */
CREATE PROCEDURE [dbo].[Template_GetByType]
			@Type nvarchar(50),
			@Result int OUTPUT
AS
BEGIN
	SET @Result = -1
	SELECT TOP 1 @Result = ID
	FROM Template
	WHERE Type = @Type
	ORDER BY IsDefaultYN DESC, ID
END
