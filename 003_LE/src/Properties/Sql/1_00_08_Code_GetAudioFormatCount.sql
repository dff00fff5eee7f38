CREATE PROCEDURE [dbo].[Code_GetAudioFormatCount]
			@ID int,
			@TotalCount int OUTPUT
AS
BEGIN
	DECLARE @Count1 int
	DECLARE @Count2 int
	SELECT @Count1 = Count(ID)
	FROM AudioTrackLink
	WHERE AudioFormatID = @ID
	SELECT @Count2 = Count(ID)
	FROM CollectionItemContent
	WHERE AudioFormatID = @ID
	SET @TotalCount = @Count1 + @Count2
END
