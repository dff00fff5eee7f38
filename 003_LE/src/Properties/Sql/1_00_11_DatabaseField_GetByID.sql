CREATE PROCEDURE [dbo].[DatabaseField_GetByID]
			@ID int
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
	WHERE DatabaseField.ID = @ID
	AND Media.ID = DatabaseField.MediaTypeID
END
