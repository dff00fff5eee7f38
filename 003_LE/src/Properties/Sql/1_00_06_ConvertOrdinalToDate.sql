/* A date ordinal yyyyMMddC as a datetime; NULL for 0. A missing month or day counts as the first. */
CREATE FUNCTION [dbo].[ConvertOrdinalToDate]
			(@Ordinal int)
RETURNS DateTime
AS
BEGIN
	DECLARE @Year int
	DECLARE @Month int
	DECLARE @Day int
	DECLARE @Result DateTime
	IF ISNULL(@Ordinal, 0) < 100000000
		RETURN NULL
	SET @Year = @Ordinal / 100000
	SET @Month = (@Ordinal / 1000) % 100
	SET @Day = (@Ordinal / 10) % 100
	IF @Month < 1
		SET @Month = 1
	IF @Day < 1
		SET @Day = 1
	SET @Result = DATEADD(year, @Year - 1900, CONVERT(DateTime, '19000101', 112))
	SET @Result = DATEADD(month, @Month - 1, @Result)
	SET @Result = DATEADD(day, @Day - 1, @Result)
	RETURN @Result
END
