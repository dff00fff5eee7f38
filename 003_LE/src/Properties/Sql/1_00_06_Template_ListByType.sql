CREATE PROCEDURE [dbo].[Template_ListByType]
			@Type nvarchar(50),
			@MediaTypeID int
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
	WHERE Type = @Type
	AND ((MediaTypeID = @MediaTypeID) OR (MediaTypeID = 1) OR (@MediaTypeID = 1))
	ORDER BY Name
END
