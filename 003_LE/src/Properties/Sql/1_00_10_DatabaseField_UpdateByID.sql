/* Stores the name and hint the user gives a field (CustomName, CustomHint) and its validation rules. */
CREATE PROCEDURE [dbo].[DatabaseField_UpdateByID]
			@ID int,
			@Name nvarchar(200),
			@Hint nvarchar(500),
			@UseCustomValidation bit,
			@AllowBlank bit,
			@MinIntValue int,
			@MaxIntValue int,
			@MinDecimalValue Decimal(18,2),
			@MaxDecimalValue Decimal(18,2)
AS
BEGIN
	UPDATE DatabaseField
	SET CustomName = @Name,
		CustomHint = @Hint,
		UseCustomValidation = @UseCustomValidation,
		AllowBlank = @AllowBlank,
		MinIntValue = @MinIntValue,
		MaxIntValue = @MaxIntValue,
		MinDecimalValue = @MinDecimalValue,
		MaxDecimalValue = @MaxDecimalValue
	WHERE ID = @ID
END
