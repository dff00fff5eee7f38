CREATE PROCEDURE [dbo].[Setting_Get]
AS
BEGIN
	SELECT ID,
			Name,
			AutoGenerateFilenames,
			ItemSeparator,
			UseShiftWordsForTitle,
			TitleShiftWords,
			UseCapitalsForTitle,
			UseSimpleCapitals,
			AutoGenerateCodeNumbers,
			AutoConvertISBNNumbers
	FROM Setting
END
