/* Adds an entry at the end of the item's contents. */
CREATE PROCEDURE [dbo].[CollectionItemContent_Add]
			@Title nvarchar(200),
			@CollectionItemID int,
			@ID int OUTPUT
AS
BEGIN
	DECLARE @IndexInItem int
	SELECT @IndexInItem = Max(IndexInItem)
	FROM CollectionItemContent
	WHERE CollectionItemID = @CollectionItemID
	SET @IndexInItem = ISNULL(@IndexInItem, 0) + 1
	INSERT INTO CollectionItemContent(CollectionItemID, IndexInItem, Title, Rating, NoOfPages, RunningTime, RecordedOnDate,
						IsBonus, IsDemo, IsHidden, IsInstrumental, IsLive, UserDate1, UserDate2, UserCheck1, UserCheck2)
	VALUES(@CollectionItemID, @IndexInItem, @Title, 0, 0, 0, 0,
			0, 0, 0, 0, 0, 0, 0, 0, 0)
	SET @ID = SCOPE_IDENTITY()
END
