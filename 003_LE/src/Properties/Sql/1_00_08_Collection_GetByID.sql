CREATE PROCEDURE [dbo].[Collection_GetByID]
			@ID int
AS
BEGIN
	SELECT ID,
			Code,
			Name,
			Description,
			CreatedOnDate,
			OwnedByUserID,
			ApplyGroupSecurity,
			IsDefault
	FROM [Collection]
	WHERE ID = @ID
END
