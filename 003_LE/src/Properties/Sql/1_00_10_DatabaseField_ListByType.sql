CREATE PROCEDURE [dbo].[DatabaseField_ListByType]
			@MediaTypeID int
AS
BEGIN
	SELECT DatabaseField.ID,
			DatabaseField.Name,
			DatabaseField.MediaTypeID,
			Media.Name AS MediaType,
			Media.CustomName AS CustomMediaTypeName,
			DatabaseField.DefaultName,
			DatabaseField.CustomName,
			DatabaseField.JoinTableName,
			DatabaseField.JoinTableField,
			DatabaseField.DataType,
			DatabaseField.SubType,
			DatabaseField.Length,
			DatabaseField.DefaultHint,
			DatabaseField.CustomHint,
			DatabaseField.IsCalculated,
			DatabaseField.IsImportable,
			DatabaseField.UseCustomValidation,
			DatabaseField.AllowBlank,
			DatabaseField.MinIntValue,
			DatabaseField.MaxIntValue,
			DatabaseField.MinDecimalValue,
			DatabaseField.MaxDecimalValue
	FROM DatabaseField, Media
	WHERE Media.ID = DatabaseField.MediaTypeID
	AND ((DatabaseField.MediaTypeID = @MediaTypeID) OR (@MediaTypeID = 1) OR (DatabaseField.MediaTypeID = 1))
	AND DatabaseField.IsDataField = 1
	ORDER BY DatabaseField.CustomName
END
