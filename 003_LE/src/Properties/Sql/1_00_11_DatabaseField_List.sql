CREATE PROCEDURE [dbo].[DatabaseField_List]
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
			DatabaseField.MaxDecimalValue,
			DatabaseField.TagName
	FROM DatabaseField, Media
	WHERE Media.ID = DatabaseField.MediaTypeID
	ORDER BY DatabaseField.MediaTypeID, DatabaseField.CustomName
END
