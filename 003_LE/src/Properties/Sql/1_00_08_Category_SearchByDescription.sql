CREATE PROCEDURE [dbo].[Category_SearchByDescription]
			@Description nvarchar(200),
			@MediaTypeID int
AS
BEGIN
	SELECT ID,
			ParentID,
			Code,
			Description
	FROM Category
	WHERE Description LIKE '%' + @Description + '%'
	AND ((MediaTypeID = @MediaTypeID) OR (@MediaTypeID = 1))
	ORDER BY Description
END
