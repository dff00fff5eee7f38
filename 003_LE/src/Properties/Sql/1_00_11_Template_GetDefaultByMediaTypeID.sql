/* The default item preview template of the media type, else the default one for all media. */
CREATE PROCEDURE [dbo].[Template_GetDefaultByMediaTypeID]
			@MediaTypeID int
AS
BEGIN
	SELECT TOP 1 ID,
			Name,
			Layout
	FROM Template
	WHERE Type = 'PREVIEW'
	AND IsDefaultYN = 1
	AND ((MediaTypeID = @MediaTypeID) OR (MediaTypeID = 1))
	ORDER BY MediaTypeID DESC, ID
END
