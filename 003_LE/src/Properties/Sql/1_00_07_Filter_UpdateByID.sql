CREATE PROCEDURE [dbo].[Filter_UpdateByID]
			@ID int,
			@Layout ntext
AS
BEGIN
	UPDATE Filter
	SET Layout = @Layout
	WHERE ID = @ID
END
