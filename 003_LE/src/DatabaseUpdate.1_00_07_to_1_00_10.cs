/*
 * Applies the schema and data changes for releases 1.00.07 through 1.00.10 of the collection
 * database, with one private method per release, and each method returns true once its last step
 * has run. Every method follows the same pattern. It clears listOfErrors, sets shouldRestart,
 * resets currentStep to zero and sets countOfSteps, then interleaves NextStep calls with
 * AddColumn, AddTable, RenameColumn, AddSproc, DropSproc, AddCode and ExecuteSQL. Those four
 * fields are shared across the DatabaseUpdate class, so each release method must reset them before
 * its first NextStep. Later releases build on earlier ones: 1.00.09 renames a DatabaseField row to
 * match a column that 1.00.08 adds, and 1.00.10 supplies procedures that 1.00.08 and 1.00.09
 * created. The methods therefore only make sense run in ascending release order, even though they
 * appear newest first here.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace LE
{
	/// <summary>
	///         Handles running the database updates necessary to bring the database to the current version.
	/// </summary>
	public partial class DatabaseUpdate {
		/// <summary>
		/// Adds list positions to ArtistLink and per-field validation settings to DatabaseField,
		/// backfills each new validation column, then installs the 1.00.10 procedure bodies.
		/// </summary>
		private bool RunUpdatesFor10010() {
            // Cleared first so that entries left by an earlier release's run are not reported
            // against this one.
            listOfErrors.Clear();
            // Set before any step runs, so the flag is already raised even if a later step throws.
            shouldRestart = true;
            currentStep = 0;
            // Both progress fields are set before the first NextStep call; otherwise that call
            // would still see the values left by the previous release's method.
            countOfSteps = 26;
            NextStep();
            // Moves the existing Volume field row to MediaTypeID 2; it touches no new column, so
            // it can run before the schema changes.
            ExecuteSQL("UPDATE DatabaseField SET MediaTypeID = 2 WHERE Name = 'Volume'");
            NextStep();
            // IndexInList is the one new column in this release that is not followed by a backfill
            // UPDATE, so existing ArtistLink rows keep whatever the new column starts with.
            AddColumn("ArtistLink", "IndexInList", "int", true);
            NextStep();
            AddColumn("Setting", "AutoGenerateIndexForArtistList", "bit", true);
            // Each new column is followed at once by an UPDATE with no WHERE clause, so every
            // existing row gets the value; the UPDATE can only compile once the column exists,
            // which is why the two lines cannot swap.
            ExecuteSQL("UPDATE Setting SET AutoGenerateIndexForArtistList = 0");
            NextStep();
            AddColumn("DatabaseField", "UseCustomValidation", "bit", true);
            ExecuteSQL("UPDATE DatabaseField SET UseCustomValidation = 0");
            NextStep();
            AddColumn("DatabaseField", "AllowBlank", "bit", true);
            // AllowBlank is the only one of the new DatabaseField columns set to 1 for existing
            // rows; every other validation column gets 0.
            ExecuteSQL("UPDATE DatabaseField SET AllowBlank = 1");
            NextStep();
            AddColumn("DatabaseField", "MinIntValue", "int", true);
            // MinIntValue and MaxIntValue both become 0 for every existing field, as do the
            // decimal pair below, so existing rows end up with lower and upper values that are
            // equal at zero.
            ExecuteSQL("UPDATE DatabaseField SET MinIntValue = 0");
            NextStep();
            AddColumn("DatabaseField", "MaxIntValue", "int", true);
            ExecuteSQL("UPDATE DatabaseField SET MaxIntValue = 0");
            NextStep();
            // decimal(18,2) stores up to 16 digits before the point and 2 after, for example
            // 1234.56.
            AddColumn("DatabaseField", "MinDecimalValue", "decimal(18,2)", true);
            ExecuteSQL("UPDATE DatabaseField SET MinDecimalValue = 0");
            NextStep();
            AddColumn("DatabaseField", "MaxDecimalValue", "decimal(18,2)", true);
            ExecuteSQL("UPDATE DatabaseField SET MaxDecimalValue = 0");
            NextStep();
            // Procedures are installed only after every column change, so a body that names
            // IndexInList or the new DatabaseField columns finds them already present.
            AddSproc("ArtistLink_IsIndexInUse", Properties.Resources._1_00_10_ArtistLink_IsIndexInUse);
            NextStep();
            AddSproc("ArtistLink_UpdateIndexByID", Properties.Resources._1_00_10_ArtistLink_UpdateIndexByID);
            NextStep();
            AddSproc("Category_UpdateByID", Properties.Resources._1_00_10_Category_UpdateByID);
            NextStep();
            AddSproc("ArtistLink_GetByID", Properties.Resources._1_00_10_ArtistLink_GetByID);
            NextStep();
            AddSproc("ArtistLink_UpdateByID", Properties.Resources._1_00_10_ArtistLink_UpdateByID);
            NextStep();
            AddSproc("ArtistLink_GetLastIndex", Properties.Resources._1_00_10_ArtistLink_GetLastIndex);
            NextStep();
            AddSproc("ArtistLink_ListByParentItemID", Properties.Resources._1_00_10_ArtistLink_ListByParentItemID);
            NextStep();
            // Setting_Get and Setting_Update were also supplied by 1.00.07; this release supplies
            // them again from its own resources, after Setting has gained
            // AutoGenerateIndexForArtistList.
            AddSproc("Setting_Update", Properties.Resources._1_00_10_Setting_Update);
            NextStep();
            AddSproc("Setting_Get", Properties.Resources._1_00_10_Setting_Get);
            NextStep();
            AddSproc("DatabaseField_GetByID", Properties.Resources._1_00_10_DatabaseField_GetByID);
            NextStep();
            AddSproc("DatabaseField_GetByName", Properties.Resources._1_00_10_DatabaseField_GetByName);
            NextStep();
            AddSproc("DatabaseField_ListByType", Properties.Resources._1_00_10_DatabaseField_ListByType);
            NextStep();
            AddSproc("DatabaseField_UpdateByID", Properties.Resources._1_00_10_DatabaseField_UpdateByID);
            NextStep();
            // The PrintItem, MusicItem and MovieItem update procedures are supplied again here,
            // after 1.00.08 and 1.00.09 each supplied their own under the same names.
            AddSproc("PrintItem_UpdateByID", Properties.Resources._1_00_10_PrintItem_UpdateByID);
            NextStep();
            AddSproc("MusicItem_UpdateByID", Properties.Resources._1_00_10_MusicItem_UpdateByID);
            NextStep();
            AddSproc("MovieItem_UpdateByID", Properties.Resources._1_00_10_MovieItem_UpdateByID);
            NextStep();
            // Always returns true once the last step has run.
            return true;
        }

		/// <summary>
		/// Adds external identifier columns to CollectionItem, supplies the per-media get, update
		/// and remove procedures again, loads and corrects DatabaseField rows, deletes dangling
		/// category links and installs two CollectionItem lookup procedures.
		/// </summary>
		private bool RunUpdatesFor10009() {
            listOfErrors.Clear();
            shouldRestart = true;
            currentStep = 0;
            countOfSteps = 20;
            NextStep();
            // None of the three identifier columns is backfilled in this release.
            AddColumn("CollectionItem", "ASIN", "nvarchar(50)", true);
            NextStep();
            AddColumn("CollectionItem", "FreeDbID", "nvarchar(50)", true);
            NextStep();
            AddColumn("CollectionItem", "MusicBrainzID", "nvarchar(50)", true);
            NextStep();
            // Each media type gets its GetByID, UpdateByID and RemoveByID in that order, under the
            // same names that 1.00.08 used.
            AddSproc("PrintItem_GetByID", Properties.Resources._1_00_09_PrintItem_GetByID);
            NextStep();
            AddSproc("PrintItem_UpdateByID", Properties.Resources._1_00_09_PrintItem_UpdateByID);
            NextStep();
            AddSproc("PrintItem_RemoveByID", Properties.Resources._1_00_09_PrintItem_RemoveByID);
            NextStep();
            AddSproc("MovieItem_GetByID", Properties.Resources._1_00_09_MovieItem_GetByID);
            NextStep();
            AddSproc("MovieItem_UpdateByID", Properties.Resources._1_00_09_MovieItem_UpdateByID);
            NextStep();
            AddSproc("MovieItem_RemoveByID", Properties.Resources._1_00_09_MovieItem_RemoveByID);
            NextStep();
            AddSproc("MusicItem_GetByID", Properties.Resources._1_00_09_MusicItem_GetByID);
            NextStep();
            AddSproc("MusicItem_UpdateByID", Properties.Resources._1_00_09_MusicItem_UpdateByID);
            NextStep();
            AddSproc("MusicItem_RemoveByID", Properties.Resources._1_00_09_MusicItem_RemoveByID);
            NextStep();
            // The DatabaseFields resource is run as SQL text rather than passed to AddSproc, and
            // it comes before the UPDATEs below, which find DatabaseField rows by name.
            ExecuteSQL(Properties.Resources._1_00_09_DatabaseFields);
            NextStep();
            // Renames the field row to RegionID, the same name as the CollectionItem column that
            // 1.00.08 adds; if no row is named VideoRegionID, the UPDATE changes nothing.
            const string MYREQUEST1= "UPDATE DatabaseField SET Name = 'RegionID' WHERE Name = 'VideoRegionID'";
            ExecuteSQL(MYREQUEST1);
            NextStep();
            // Puts CatalogNo under MediaTypeID 1, as 1.00.08 does by name for several other
            // fields.
            const string MYREQUEST2= "UPDATE DatabaseField SET MediaTypeID = 1 WHERE Name = 'CatalogNo'";
            ExecuteSQL(MYREQUEST2);
            NextStep();
            // The LEFT OUTER JOIN keeps every CategoryLink row and yields a null Title where no
            // CollectionItem has the link's CollectionItemID, so those links are deleted; a link
            // whose item exists but has a null Title also matches.
            const string MYREQUEST3= "DELETE FROM CategoryLink WHERE ID IN (SELECT CategoryLink.ID FROM CategoryLink LEFT OUTER JOIN CollectionItem CollectionItem ON CollectionItem.ID = CategoryLink.CollectionItemID WHERE CollectionItem.Title IS NULL)";
            ExecuteSQL(MYREQUEST3);
            NextStep();
            // Matches on both Name and Code, so only the row with that exact pair changes, even if
            // another web source shares the name.
            const string MYREQUEST4= "UPDATE WebSource SET MediaTypeID = 2 WHERE Name = 'Library of Congress' AND Code = 'Z3950'";
            ExecuteSQL(MYREQUEST4);
            NextStep();
            AddSproc("CollectionItem_ListByRelation", Properties.Resources._1_00_09_CollectionItem_ListByRelation);
            NextStep();
            AddSproc("CollectionItem_GetTitleByID", Properties.Resources._1_00_09_CollectionItem_GetTitleByID);
            NextStep();
            return true;
        }

        /// <summary>
        /// Adds music and movie support: two new Media rows, role type codes, link tables for
        /// artist roles, audio tracks and subtitle languages, many CollectionItem and
        /// CollectionItemContent columns with their flags zeroed, and the procedures that use them.
        /// </summary>
        private bool RunUpdatesFor10008() {
            // ex holds each table-creation script just before the AddTable call that uses it.
            string ex = string.Empty;
            listOfErrors.Clear();
            shouldRestart = true;
            currentStep = 0;
            countOfSteps = 142;
            NextStep();
            // DBCC CHECKIDENT with RESEED 2 makes the next identity value in Media 3, given that
            // the table has rows and the increment is 1. The MUSIC and MOVIE inserts below then
            // get IDs 3 and 4, the media type IDs that the role codes and category schemes later
            // in this method use.
            ExecuteSQL("dbcc checkident (Media, reseed, 2)");
            NextStep();
            // Overwrites both the Default and the Custom name and hint, so a name or hint the user
            // had customised for DateLastRead, and for IsRead below, is replaced.
            const string MYREQUEST1= " UPDATE DatabaseField SET MediaTypeID = 1,   DefaultName = 'Last used',	CustomName = 'Last used',	DefaultHint = 'The date the item was last read, listened or watched.',	CustomHint = 'The date the item was last read, listened or watched.' WHERE Name = 'DateLastRead'";
            ExecuteSQL(MYREQUEST1);
            const string MYREQUEST3= " UPDATE DatabaseField SET MediaTypeID = 1,   DefaultName = 'Used',	CustomName = 'Used',	DefaultHint = 'Flag to indicate whether an item has been read or played.',	CustomHint = 'Flag to indicate whether an item has been read or played.' WHERE Name = 'IsRead'";
            ExecuteSQL(MYREQUEST3);
            // WatchedTo and ListenedTo are each backfilled with 0, only where the value is null,
            // right after the column is added.
            AddColumn("CollectionItem", "WatchedTo", "int", true);
            const string MYREQUEST2= "UPDATE CollectionItem SET WatchedTo = 0 WHERE WatchedTo IS NULL";
            ExecuteSQL(MYREQUEST2);
            AddColumn("CollectionItem", "ListenedTo", "int", true);
            const string MYREQUEST4= "UPDATE CollectionItem SET ListenedTo = 0 WHERE ListenedTo IS NULL";
            ExecuteSQL(MYREQUEST4);
            // The table is qualified as [LE].[dbo].[Media], so the insert targets the database
            // named LE whatever the connection's current database is. MUSIC is inserted before
            // MOVIE, which decides which of the two reseeded IDs each one receives.
            const string MYREQUEST5= "INSERT INTO [LE].[dbo].[Media] ([Name], [CustomName], [Description]) VALUES ('MUSIC', 'Music', 'CD, Record, Tape & MP3s.')";
            ExecuteSQL(MYREQUEST5);
            NextStep();
            const string MYREQUEST6= "INSERT INTO [LE].[dbo].[Media] ([Name], [CustomName], [Description]) VALUES ('MOVIE', 'Movie', 'DVD, Tape & Electronic files.')";
            ExecuteSQL(MYREQUEST6);
            NextStep();
            AddSproc("Code_GetByDescription", Properties.Resources._1_00_08_Code_GetByDescription);
            // The ArtistRoleLink, AudioTrackLink and SubTitleLanguageLink tables are each created
            // from a script resource held in ex.
            ex= Properties.Resources._1_00_08_ArtistRoleLink_Create;
            AddTable("ArtistRoleLink", ex);
            NextStep();
            ex= Properties.Resources._1_00_08_AudioTrackLink_Create;
            AddTable("AudioTrackLink", ex);
            ex= Properties.Resources._1_00_08_SubTitleLanguageLink_Create;
            AddTable("SubTitleLanguageLink", ex);
            NextStep();
            // After the rename, an ArtistLink row refers to its owner through ParentID together
            // with the Type column added next. Every existing row is set to COLLECTIONITEM, since
            // the renamed column held a CollectionItemID.
            RenameColumn(@"ArtistLink", @"CollectionItemID", @"ParentID");
            AddSproc("ArtistLink_DoesLinkExistForItem", Properties.Resources._1_00_08_ArtistLink_DoesLinkExistForItem);
            NextStep();
            AddColumn("ArtistLink", "Type", "nvarchar(50)", true);
            NextStep();
            ExecuteSQL("UPDATE ArtistLink SET Type ='COLLECTIONITEM'");
            NextStep();
            AddColumn("ArtistLink", "RoleTypeID", "int", true);
            NextStep();
            // CharacterLink gets the same ParentID rename, Type column and COLLECTIONITEM backfill
            // as ArtistLink.
            RenameColumn(@"CharacterLink", @"CollectionItemID", @"ParentID");
            NextStep();
            AddColumn("CharacterLink", "Type", "nvarchar(50)", true);
            NextStep();
            ExecuteSQL("UPDATE CharacterLink SET Type ='COLLECTIONITEM'");
            NextStep();
            // The first AddCode argument ties role types to a media ID: 4 (MOVIE after the reseed)
            // gets Cast and Crew, and 3 (MUSIC) gets Performer and Production.
            AddCode(4, "ROLETYPE", "Cast");
            NextStep();
            AddCode(4, "ROLETYPE", "Crew");
            AddCode(3, "ROLETYPE", "Performer");
            AddCode(3, "ROLETYPE", "Production");
            NextStep();
            AddColumn("Collection", "IsDefault", "bit", true);
            NextStep();
            // Clears IsDefault on every collection, then sets it on the single row that TOP 1
            // returns, leaving exactly one default when any collection exists and none when the
            // table is empty.
            ExecuteSQL("UPDATE Collection SET IsDefault = 0");
            ExecuteSQL("DECLARE @ID int SELECT TOP 1 @ID = ID FROM [Collection] UPDATE [Collection] SET IsDefault = 1 WHERE ID = @ID");
            NextStep();
            // The CollectionItem columns are added one per step; among them only the bit flags are
            // backfilled, by the single UPDATE further down.
            AddColumn("CollectionItem", "IMDbID", "nvarchar(50)", true);
            NextStep();
            AddColumn("CollectionItem", "DiscNo", "int", true);
            NextStep();
            AddColumn("CollectionItem", "DiscNo", "int", true);
            NextStep();
            AddColumn("CollectionItem", "VideoStandardID", "int", true);
            NextStep();
            AddColumn("CollectionItem", "VideoColorFormatID", "int", true);
            NextStep();
            AddColumn("CollectionItem", "VideoColorFormatID", "int", true);
            NextStep();
            AddColumn("CollectionItem", "VideoAspectRatioID", "int", true);
            NextStep();
            AddColumn("CollectionItem", "DiscLayerFormatID", "int", true);
            NextStep();
            AddColumn("CollectionItem", "IsDirectorsCut", "bit", true);
            NextStep();
            AddColumn("CollectionItem", "IsSpecialEdition", "bit", true);
            NextStep();
            AddColumn("CollectionItem", "RegionID", "int", true);
            NextStep();
            AddColumn("CollectionItem", "IMDbRating", "Decimal(18,2)", true);
            NextStep();
            AddColumn("CollectionItem", "AgeRatingID", "int", true);
            NextStep();
            AddColumn("CollectionItem", "AudioTracks", "ntext", true);
            NextStep();
            AddColumn("CollectionItem", "SubTitles", "ntext", true);
            NextStep();
            AddColumn("CollectionItem", "CatalogNo", "nvarchar(50)", true);
            NextStep();
            AddColumn("CollectionItem", "CDDbID", "nvarchar(250)", true);
            NextStep();
            AddColumn("CollectionItem", "StudioID", "int", true);
            NextStep();
            AddColumn("CollectionItem", "VenueID", "int", true);
            NextStep();
            AddColumn("CollectionItem", "TourID", "int", true);
            NextStep();
            AddColumn("CollectionItem", "IsBonus", "bit", true);
            NextStep();
            AddColumn("CollectionItem", "IsCompilation", "bit", true);
            NextStep();
            AddColumn("CollectionItem", "IsDemo", "bit", true);
            NextStep();
            AddColumn("CollectionItem", "IsInstrumental", "bit", true);
            NextStep();
            AddColumn("CollectionItem", "IsLive", "bit", true);
            NextStep();
            AddColumn("CollectionItem", "IsPromo", "bit", true);
            NextStep();
            AddColumn("CollectionItem", "IsSoundtrack", "bit", true);
            NextStep();
            AddColumn("CollectionItem", "IsRemastered", "bit", true);
            NextStep();
            AddColumn("CollectionItem", "IsFirstPressing", "bit", true);
            NextStep();
            AddColumn("CollectionItem", "IsReissue", "bit", true);
            NextStep();
            AddColumn("CollectionItem", "IsBootleg", "bit", true);
            NextStep();
            // This UPDATE names all thirteen flag columns, so it must run after the last of them
            // is added; a single missing column would make SQL Server reject the whole statement.
            const string MYREQUEST7= "UPDATE CollectionItem SET IsDirectorsCut = 0, IsSpecialEdition = 0, IsBonus = 0, IsCompilation = 0, IsDemo = 0, IsInstrumental = 0, IsLive = 0, IsPromo = 0, IsSoundtrack = 0, IsRemastered = 0, IsFirstPressing = 0, IsReissue = 0, IsBootleg = 0";
            ExecuteSQL(MYREQUEST7);
            NextStep();
            // The CollectionItemContent columns follow the same pattern: they are added one per
            // step, then several are set together by one UPDATE after the last column is in place.
            AddColumn("CollectionItemContent", "StyleID", "int", true);
            NextStep();
            AddColumn("CollectionItemContent", "AudioFormatID", "int", true);
            NextStep();
            AddColumn("CollectionItemContent", "RecordedOnDate", "int", true);
            NextStep();
            AddColumn("CollectionItemContent", "RunningTime", "int", true);
            NextStep();
            AddColumn("CollectionItemContent", "IsDemo", "bit", true);
            NextStep();
            AddColumn("CollectionItemContent", "IsHidden", "bit", true);
            NextStep();
            AddColumn("CollectionItemContent", "IsBonus", "bit", true);
            NextStep();
            AddColumn("CollectionItemContent", "IsInstrumental", "bit", true);
            NextStep();
            AddColumn("CollectionItemContent", "IsLive", "bit", true);
            NextStep();
            AddColumn("CollectionItemContent", "StudioID", "int", true);
            NextStep();
            AddColumn("CollectionItemContent", "VenueID", "int", true);
            NextStep();
            AddColumn("CollectionItemContent", "TourID", "int", true);
            NextStep();
            AddColumn("CollectionItemContent", "MixID", "int", true);
            NextStep();
            AddColumn("CollectionItemContent", "BPM", "int", true);
            NextStep();
            NextStep();
            AddColumn("CollectionItemContent", "Lyrics", "ntext", true);
            NextStep();
            AddColumn("CollectionItemContent", "Notes", "ntext", true);
            NextStep();
            // The decimal(18, 2) user numbers hold values such as 12345.67; UserDate1 and
            // UserDate2 are int columns, like RecordedOnDate, and are zeroed together with it
            // below.
            AddColumn("CollectionItemContent", "UserNumber1", "decimal(18, 2)", true);
            NextStep();
            AddColumn("CollectionItemContent", "UserNumber2", "decimal(18, 2)", true);
            NextStep();
            AddColumn("CollectionItemContent", "UserText1", "nvarchar(200)", true);
            NextStep();
            AddColumn("CollectionItemContent", "UserText2", "nvarchar(200)", true);
            NextStep();
            AddColumn("CollectionItemContent", "UserDate1", "int", true);
            NextStep();
            AddColumn("CollectionItemContent", "UserDate2", "int", true);
            NextStep();
            AddColumn("CollectionItemContent", "UserCheck1", "bit", true);
            NextStep();
            AddColumn("CollectionItemContent", "UserCheck2", "bit", true);
            NextStep();
            AddColumn("CollectionItemContent", "UserPick1ID", "int", true);
            NextStep();
            AddColumn("CollectionItemContent", "UserPick2ID", "int", true);
            NextStep();
            AddColumn("CollectionItemContent", "ElectronicFilename", "nvarchar(250)", true);
            NextStep();
            // Sets the running time, the int date columns and the flags to 0 on every content row;
            // Lyrics, Notes, the user text, number and pick columns and the ID columns are left as
            // added.
            const string MYREQUEST8= "UPDATE CollectionItemContent SET RunningTime = 0, Rating = 0, RecordedOnDate = 0, IsBonus = 0, IsDemo = 0, IsHidden = 0, IsInstrumental = 0, IsLive = 0, UserDate1 = 0, UserDate2 = 0, UserCheck1 = 0, UserCheck2 = 0";
            ExecuteSQL(MYREQUEST8);
            NextStep();
            // One Standard category scheme per new media type, 3 and 4, matching the Media IDs
            // produced by the reseed; SortCodesAsNumbers starts at 0 for both.
            const string MYREQUEST9= "INSERT INTO CategoryScheme(MediaTypeID, [Name], SortCodesAsNumbers) VALUES (3, 'Standard', 0)";
            ExecuteSQL(MYREQUEST9);
            NextStep();
            const string MYREQUEST10= "INSERT INTO CategoryScheme(MediaTypeID, [Name], SortCodesAsNumbers) VALUES (4, 'Standard', 0)";
            ExecuteSQL(MYREQUEST10);
            NextStep();
            // Moves the listed fields to MediaTypeID 1 by name; a name that matches no row is
            // simply not updated.
            const string MYREQUEST11= "UPDATE DatabaseField SET MediaTypeID = 1 WHERE Name = 'NameOfElectronicFile' OR Name = 'IsElectronic' OR Name = 'LCC' OR Name = 'Dewey' OR Name = 'DiscNo' OR Name = 'LCCN'";
            ExecuteSQL(MYREQUEST11);
            NextStep();
            // Procedures for the new link tables come after the AddTable calls above, so the
            // tables exist when the procedures are added.
            AddSproc("ArtistRoleLink_Add", Properties.Resources._1_00_08_ArtistRoleLink_Add);
            NextStep();
            AddSproc("ArtistRoleLink_DoesLinkExistForRole", Properties.Resources._1_00_08_ArtistRoleLink_DoesLinkExistForRole);
            NextStep();
            AddSproc("ArtistRoleLink_GetRoleTypeByRoleID", Properties.Resources._1_00_08_ArtistRoleLink_GetRoleTypeByRoleID);
            NextStep();
            AddSproc("ArtistRoleLink_RemoveByRoleID", Properties.Resources._1_00_08_ArtistRoleLink_RemoveByRoleID);
            NextStep();
            AddSproc("ArtistRoleLink_UpdateByID", Properties.Resources._1_00_08_ArtistRoleLink_UpdateByID);
            NextStep();
            AddSproc("ArtistRoleLink_UpdateByID", Properties.Resources._1_00_08_ArtistRoleLink_UpdateByID);
            NextStep();
            AddSproc("AudioTrackLink_GetByID", Properties.Resources._1_00_08_AudioTrackLink_GetByID);
            NextStep();
            AddSproc("AudioTrackLink_UpdateByID", Properties.Resources._1_00_08_AudioTrackLink_UpdateByID);
            NextStep();
            AddSproc("AudioTrackLink_Add", Properties.Resources._1_00_08_AudioTrackLink_Add);
            NextStep();
            AddSproc("AudioTrackLink_RemoveByID", Properties.Resources._1_00_08_AudioTrackLink_RemoveByID);
            NextStep();
            AddSproc("AudioTrackLink_ListByCollectionItemID", Properties.Resources._1_00_08_AudioTrackLink_ListByCollectionItemID);
            NextStep();
            AddSproc("CharacterLink_Add", Properties.Resources._1_00_08_CharacterLink_Add);
            NextStep();
            AddSproc("CharacterLink_GetByID", Properties.Resources._1_00_08_CharacterLink_GetByID);
            NextStep();
            // The list procedure keyed on CollectionItemID is dropped and replaced by one keyed on
            // the parent, matching the column rename earlier; ArtistLink gets the same swap
            // further down.
            DropSproc("CharacterLink_ListByCollectionItemID");
            AddSproc("CharacterLink_ListByParentItemID", Properties.Resources._1_00_08_CharacterLink_ListByParentItemID);
            NextStep();
            // Count procedures for the code lists are added one per step.
            AddSproc("Code_GetRoleTypeCount", Properties.Resources._1_00_08_Code_GetRoleTypeCount);
            NextStep();
            AddSproc("Code_GetAgeRatingCount", Properties.Resources._1_00_08_Code_GetAgeRatingCount);
            NextStep();
            AddSproc("Code_GetAudioFormatCount", Properties.Resources._1_00_08_Code_GetAudioFormatCount);
            NextStep();
            AddSproc("Code_GetAspectRatioCount", Properties.Resources._1_00_08_Code_GetAspectRatioCount);
            NextStep();
            AddSproc("Code_GetColorCount", Properties.Resources._1_00_08_Code_GetColorCount);
            NextStep();
            AddSproc("Code_GetDiscLayerCount", Properties.Resources._1_00_08_Code_GetDiscLayerCount);
            NextStep();
            AddSproc("Code_GetMembershipStatusCount", Properties.Resources._1_00_08_Code_GeMembershipStatusCount);
            NextStep();
            AddSproc("Code_GetMixCount", Properties.Resources._1_00_08_Code_GeMixCount);
            NextStep();
            AddSproc("Code_GetPublisherCount", Properties.Resources._1_00_08_Code_GetPublisherCount);
            NextStep();
            AddSproc("Code_GetStudioCount", Properties.Resources._1_00_08_Code_GetStudioCount);
            NextStep();
            AddSproc("Code_GetRegionCount", Properties.Resources._1_00_08_Code_GetRegionCount);
            NextStep();
            AddSproc("Code_GetStyleCount", Properties.Resources._1_00_08_Code_GetStyleCount);
            NextStep();
            AddSproc("Code_GetTourCount", Properties.Resources._1_00_08_Code_GetTourCount);
            NextStep();
            AddSproc("Code_GetUserContent1Count", Properties.Resources._1_00_08_Code_GetUserContent1Count);
            NextStep();
            AddSproc("Code_GetUserContent2Count", Properties.Resources._1_00_08_Code_GetUserContent2Count);
            NextStep();
            AddSproc("Code_GetVenueCount", Properties.Resources._1_00_08_Code_GetVenueCount);
            NextStep();
            AddSproc("Code_GetVideoStandardCount", Properties.Resources._1_00_08_Code_GetVideoStandardCount);
            NextStep();
            AddSproc("CollectionItemContent_GetLastIndex", Properties.Resources._1_00_08_CollectionItemContent_GetLastIndex);
            NextStep();
            AddSproc("MovieItem_Add", Properties.Resources._1_00_08_MovieItem_Add);
            NextStep();
            AddSproc("MovieItem_GetByID", Properties.Resources._1_00_08_MovieItem_GetByID);
            NextStep();
            AddSproc("MovieItem_RemoveByID", Properties.Resources._1_00_08_MovieItem_RemoveByID);
            NextStep();
            AddSproc("MovieItem_UpdateByID", Properties.Resources._1_00_08_MovieItem_UpdateByID);
            NextStep();
            AddSproc("MusicItem_Add", Properties.Resources._1_00_08_MusicItem_Add);
            NextStep();
            AddSproc("MusicItem_GetByID", Properties.Resources._1_00_08_MusicItem_GetByID);
            NextStep();
            AddSproc("MusicItem_RemoveByID", Properties.Resources._1_00_08_MusicItem_RemoveByID);
            NextStep();
            AddSproc("MusicItem_UpdateByID", Properties.Resources._1_00_08_MusicItem_UpdateByID);
            NextStep();
            AddSproc("SubTitleLanguageLink_Add", Properties.Resources._1_00_08_SubTitleLanguageLink_Add);
            NextStep();
            AddSproc("SubTitleLanguageLink_GetByID", Properties.Resources._1_00_08_SubTitleLanguageLink_GetByID);
            NextStep();
            AddSproc("SubTitleLanguageLink_ListByCollectionItemID", Properties.Resources._1_00_08_SubTitleLanguageLink_ListByCollectionItemID);
            NextStep();
            AddSproc("SubTitleLanguageLink_RemoveByID", Properties.Resources._1_00_08_SubTitleLanguageLink_RemoveByID);
            NextStep();
            AddSproc("SubTitleLanguageLink_UpdateByID", Properties.Resources._1_00_08_SubTitleLanguageLink_UpdateByID);
            NextStep();
            AddSproc("ArtistLink_Add", Properties.Resources._1_00_08_ArtistLink_Add);
            NextStep();
            AddSproc("ArtistLink_GetByID", Properties.Resources._1_00_08_ArtistLink_GetByID);
            NextStep();
            DropSproc("ArtistLink_ListByCollectionItemID");
            AddSproc("ArtistLink_ListByParentItemID", Properties.Resources._1_00_08_ArtistLink_ListByParentItemID);
            NextStep();
            AddSproc("ArtistLink_UpdateByID", Properties.Resources._1_00_08_ArtistLink_UpdateByID);
            NextStep();
            AddSproc("Code_GetRoleCount", Properties.Resources._1_00_08_Code_GetRoleCount);
            NextStep();
            AddSproc("Collection_Add", Properties.Resources._1_00_08_Collection_Add);
            NextStep();
            AddSproc("Collection_GetByID", Properties.Resources._1_00_08_Collection_GetByID);
            NextStep();
            AddSproc("Collection_GetDefaultCollection", Properties.Resources._1_00_08_Collection_GetDefaultCollection);
            NextStep();
            AddSproc("Collection_UpdateByID", Properties.Resources._1_00_08_Collection_UpdateByID);
            NextStep();
            AddSproc("CollectionItemContent_Add", Properties.Resources._1_00_08_CollectionItemContent_Add);
            NextStep();
            AddSproc("CollectionItemContent_GetByID", Properties.Resources._1_00_08_CollectionItemContent_GetByID);
            NextStep();
            AddSproc("CollectionItemContent_UpdateByID", Properties.Resources._1_00_08_CollectionItemContent_UpdateByID);
            NextStep();
            AddSproc("PrintItem_Add", Properties.Resources._1_00_08_PrintItem_Add);
            NextStep();
            AddSproc("PrintItem_RemoveByID", Properties.Resources._1_00_08_PrintItem_RemoveByID);
            NextStep();
            // This resource goes to ExecuteSQL rather than AddSproc, so its text is executed
            // during the update instead of being stored under a procedure name.
            ExecuteSQL(Properties.Resources._1_00_08_DatabaseField_Add);
            NextStep();
            AddSproc("Category_SearchByDescription", Properties.Resources._1_00_08_Category_SearchByDescription);
            NextStep();
            return true;
        }

        /// <summary>
        /// Adds saved filters, user notes, lending and keyword settings and a setting code,
        /// installs their procedures, and replaces all PREVIEW templates with a single default
        /// Simple template.
        /// </summary>
        private bool RunUpdatesFor10007() {
            // ex holds each script resource just before the AddTable or AddSproc call that uses
            // it.
            string ex = string.Empty;
            listOfErrors.Clear();
            shouldRestart = true;
            currentStep = 0;
            countOfSteps = 18;
            NextStep();
            // The Filter table is created first, so it already exists when the Filter procedures
            // are installed later.
            ex= Properties.Resources._1_00_07_Filter_Create;
            AddTable("Filter", ex);
            NextStep();
            AddColumn("User", "Notes", "ntext", true);
            NextStep();
            ex= Properties.Resources._1_00_07_User_GetByID;
            AddSproc("User_GetByID", ex);
            NextStep();
            ex= Properties.Resources._1_00_07_User_UpdateByID;
            AddSproc("User_UpdateByID", ex);
            NextStep();
            // IsLendingLibrary is filled with 1 only where it is null, so existing Setting rows
            // start with the lending flag set.
            AddColumn("Setting", "IsLendingLibrary", "bit", true);
            NextStep();
            ExecuteSQL("UPDATE Setting SET IsLendingLibrary = 1 WHERE IsLendingLibrary IS NULL");
            NextStep();
            // Keywords is not backfilled, so existing Setting rows keep whatever the new column
            // starts with.
            AddColumn("Setting", "Keywords", "ntext", true);
            NextStep();
            ex= Properties.Resources._1_00_07_MembershipRole_GetCount;
            AddSproc("MembershipRole_GetCount", ex);
            NextStep();
            ex= Properties.Resources._1_00_07_Setting_Get;
            AddSproc("Setting_Get", ex);
            NextStep();
            ex= Properties.Resources._1_00_07_Setting_Update;
            AddSproc("Setting_Update", ex);
            NextStep();
            ex= Properties.Resources._1_00_07_Filter_Add;
            AddSproc("Filter_Add", ex);
            NextStep();
            ex= Properties.Resources._1_00_07_Filter_GetByID;
            AddSproc("Filter_GetByID", ex);
            NextStep();
            ex= Properties.Resources._1_00_07_Filter_ListByUserID;
            AddSproc("Filter_ListByUserID", ex);
            NextStep();
            ex= Properties.Resources._1_00_07_Filter_RemoveByID;
            AddSproc("Filter_RemoveByID", ex);
            NextStep();
            ex= Properties.Resources._1_00_07_Filter_UpdateByID;
            AddSproc("Filter_UpdateByID", ex);
            NextStep();
            // The template name, HTML layout and default flag are supplied as @NAME, @HTML and
            // @ISDEFAULT through the dictionary overload of ExecuteSQL, not written into the SQL
            // text; the table is qualified with the LE database, as in 1.00.08.
            const string MYREQUEST= "INSERT INTO [LE].[dbo].[Template] ([Type], [MediaTypeID], [Name], [Layout], [IsDefaultYN], [Description], [Code]) VALUES ('PREVIEW', 2, @NAME, @HTML, @ISDEFAULT, null, null)";
            Dictionary<string, string> MYVALUES = new Dictionary<string, string>();
            // All PREVIEW templates are deleted before the insert, so repeating this step leaves
            // one Simple template rather than duplicates.
            ExecuteSQL("DELETE FROM Template WHERE Type = 'PREVIEW'");
            string NAME = MYREQUEST;
            MYVALUES.Add("@NAME", "Simple");
            MYVALUES.Add("@HTML", Properties.Resources._1_00_07_Simple);
            MYVALUES.Add("@ISDEFAULT", "1");
            ExecuteSQL(NAME, MYVALUES);
            // Setting gains its Code column only after the template insert, and the column is
            // filled in the next step.
            AddColumn("Setting", "Code", "nvarchar(16)", true);
            NextStep();
            // Only rows with a null Code receive this fill value, so a code that is already set is
            // left alone.
            ExecuteSQL("UPDATE Setting SET Code = '0000000000000000' WHERE Code IS NULL");
            NextStep();
            return true;
        }

	}
}
