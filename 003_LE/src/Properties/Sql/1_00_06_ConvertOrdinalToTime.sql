/* A running time ordinal 1HHHMMSS as h:mm:ss; an empty string for 0. */
CREATE FUNCTION [dbo].[ConvertOrdinalToTime]
			(@Ordinal int)
RETURNS nvarchar(20)
AS
BEGIN
	DECLARE @Hours int
	DECLARE @Minutes int
	DECLARE @Seconds int
	DECLARE @Result nvarchar(20)
	IF ISNULL(@Ordinal, 0) < 10000000
		RETURN ''
	SET @Hours = (@Ordinal / 10000) % 1000
	SET @Minutes = (@Ordinal / 100) % 100
	SET @Seconds = @Ordinal % 100
	SET @Result = CONVERT(nvarchar(10), @Hours) + ':'
	IF @Minutes < 10
		SET @Result = @Result + '0'
	SET @Result = @Result + CONVERT(nvarchar(10), @Minutes) + ':'
	IF @Seconds < 10
		SET @Result = @Result + '0'
	SET @Result = @Result + CONVERT(nvarchar(10), @Seconds)
	RETURN @Result
END
