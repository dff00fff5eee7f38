/* The ID of the code of the type with the description, or -1. */
CREATE PROCEDURE [dbo].[Code_GetByDescription]
			@Type nvarchar(50),
			@Description nvarchar(200),
			@MediaTypeID int,
			@ID int OUTPUT
AS
BEGIN
	SET @ID = -1
	SELECT TOP 1 @ID = ID
	FROM Code
	WHERE Type = @Type
	AND Description = @Description
	AND ((MediaTypeID = @MediaTypeID) OR (MediaTypeID = 1) OR (@MediaTypeID = 1))
	ORDER BY ID
END
