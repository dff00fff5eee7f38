CREATE PROCEDURE [dbo].[Filter_GetByID]
			@ID int
AS
BEGIN
	SELECT ID,
			UserID,
			Name,
			Layout
	FROM Filter
	WHERE ID = @ID
END
