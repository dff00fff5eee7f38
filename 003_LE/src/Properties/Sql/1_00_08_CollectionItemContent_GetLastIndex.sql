/* The highest index among the item's contents, 0 when it has none. */
CREATE PROCEDURE [dbo].[CollectionItemContent_GetLastIndex]
			@CollectionItemID int,
			@Result int OUTPUT
AS
BEGIN
	SELECT @Result = Max(IndexInItem)
	FROM CollectionItemContent
	WHERE CollectionItemID = @CollectionItemID
	SET @Result = ISNULL(@Result, 0)
END
