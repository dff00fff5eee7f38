CREATE PROCEDURE [dbo].[CollectionItemContent_GetByID]
			@ID int
AS
BEGIN
	SELECT ID,
			CollectionItemID,
			IndexInItem,
			ContentTypeID,
			Title,
			Summary,
			Rating,
			NoOfPages,
			RunningTime,
			ElectronicFilename,
			StyleID,
			AudioFormatID,
			RecordedOnDate,
			IsBonus,
			IsDemo,
			IsHidden,
			IsInstrumental,
			IsLive,
			StudioID,
			VenueID,
			TourID,
			MixID,
			BPM,
			Lyrics,
			Notes,
			UserNumber1,
			UserNumber2,
			UserText1,
			UserText2,
			UserDate1,
			UserDate2,
			UserCheck1,
			UserCheck2,
			UserPick1ID,
			UserPick2ID
	FROM CollectionItemContent
	WHERE ID = @ID
END
