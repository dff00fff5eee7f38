CREATE PROCEDURE [dbo].[Setting_Get]
AS
BEGIN
	SELECT ID,
			Name,
			IsLendingLibrary,
			Keywords,
			AutoGenerateFilenames,
			ItemSeparator,
			UseShiftWordsForTitle,
			TitleShiftWords,
			UseCapitalsForTitle,
			UseSimpleCapitals,
			ExcludedCapitalizedWords,
			AutoGenerateCodeNumbers,
			AutoConvertISBNNumbers,
			AutoGenerateIndexForArtistList,
			UseProxyServer,
			ProxyServer,
			ProxyPort,
			UseDefaultProxyCredentials,
			ProxyUserName,
			ProxyPassword,
			UseEmailSettings,
			EmailSMTPServer,
			EmailAddress,
			EmailUserName,
			EmailPassword,
			EmailPort,
			UseEmailSSL,
			LicenseCode
	FROM Setting
END
