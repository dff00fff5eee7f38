CREATE PROCEDURE [dbo].[Setting_Update]
			@Name nvarchar(200),
			@AutoGenerateFilenames bit,
			@ItemSeparator nvarchar(50),
			@UseShiftWordsForTitle bit,
			@TitleShiftWords nvarchar(200),
			@UseCapitalsForTitle bit,
			@UseSimpleCapitals bit,
			@AutoGenerateCodeNumbers bit,
			@AutoConvertISBNNumbers bit
AS
BEGIN
	UPDATE Setting
	SET Name = @Name,
		AutoGenerateFilenames = @AutoGenerateFilenames,
		ItemSeparator = @ItemSeparator,
		UseShiftWordsForTitle = @UseShiftWordsForTitle,
		TitleShiftWords = @TitleShiftWords,
		UseCapitalsForTitle = @UseCapitalsForTitle,
		UseSimpleCapitals = @UseSimpleCapitals,
		AutoGenerateCodeNumbers = @AutoGenerateCodeNumbers,
		AutoConvertISBNNumbers = @AutoConvertISBNNumbers
END
