CREATE PROCEDURE [dbo].[Template_GetByID]
			@ID int
AS
BEGIN
	SELECT ID,
			Type,
			MediaTypeID,
			Name,
			Code,
			Description,
			Layout,
			IsDefaultYN
	FROM Template
	WHERE ID = @ID
END
