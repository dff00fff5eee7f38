/*
 * Runs one fixed, ordered set of schema and data changes against the catalogue database from a
 * single method of the partial DatabaseUpdate class. The method shares instance state with the
 * rest of that class: it clears listOfErrors, resets currentStep, sets countOfSteps and calls
 * NextStep before each unit of work. Each unit does one of four things: it adds a column with
 * AddColumn, adds a table with AddTable, registers a stored procedure with AddSproc, or runs raw
 * T-SQL with ExecuteSQL. The order matters because later procedure bodies and inserts name columns
 * that earlier steps add, such as IsImportable, ISBN13 and AllowViewAllCollections.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using Janus.Windows.GridEX;

using System.Collections.Generic;

namespace LE
{
    partial class DatabaseUpdate
    {
        #region RunUpdatesFor10004
        /// <summary>
        /// Applies every change for this upgrade in a straight line with no branching and no early
        /// exit. The single SQL variable is reused, and each assignment fully replaces the previous
        /// text before it is handed on, so no step can pick up leftover text from the one before.
        /// SQL Server checks the column names of an existing table when a procedure is created.
        /// Moving a procedure above the step that adds a column it names therefore changes whether
        /// that procedure can be created.
        /// </summary>
        private bool RunUpdatesFor10004()
        {
            // NOTE: Initialization
            string SQL = String.Empty;
            // ***************************************************************
            listOfErrors.Clear();
            // The error list is emptied just above and currentStep restarts at zero. Progress and
            // errors from an earlier update run on the same instance therefore do not carry into
            // this run's count or list.
            currentStep = 0;
            // Finished init steps
            this.countOfSteps = 19;
            // countOfSteps is assigned before the first NextStep call, so any use NextStep makes
            // of it sees this run's value. Each later unit of work is preceded by its own NextStep
            // call in the same pattern, which is the pattern a new step should follow.
            this.NextStep();
			// Adds the IsImportable flag to the field catalogue. This step must come before
			// DatabaseField_ListByType is created and before the field rows are reloaded, because
			// both name IsImportable. The insert batch below sets the flag to 0 for calculated
			// fields such as Created by, Copies and Loans, and for a few stored ones such as
			// ISBN-13, Collection and the two serial numbers. Every other field gets 1.
			this.AddColumn("DatabaseField", "IsImportable", "bit", true);
			// Keeps the two column additions as separate steps, so each AddColumn call has its own
			// progress mark.
			this.NextStep();
			// Adds ISBN13 as nvarchar(50), the same width as ISBN. PrintItem_GetByID,
			// PrintItem_UpdateByID and the later CollectionItem_GetByFieldValue all name this
			// column. The ISBN13 field row inserted below gives it Length 50 to match. Changing
			// the width here therefore means also changing the @ISBN13 parameter in the update
			// procedure and the Length in that row.
			this.AddColumn("CollectionItem", "ISBN13", "nvarchar(50)", true);
			// Changed to include IsImportable parameter
			this.NextStep();
			// Lists the data fields for one media type. Rows with MediaTypeID 1 are always
			// returned next to the requested type, and only rows with IsDataField = 1 come back,
			// which leaves out the IsSubItem and IsCopy rows inserted below. Example: @MediaTypeID
			// = 2 returns Title (type 1) together with ISBN and NoOfPages (type 2), while
			// @MediaTypeID = 1 returns only the type 1 rows. The comma join with Media adds the
			// type's Name and CustomName, so a field whose MediaTypeID has no Media row is left
			// out. Results sort by the user-facing CustomName, not by Name.
			SQL = " CREATE PROCEDURE [dbo].[DatabaseField_ListByType]\r\n" +
					"				@MediaTypeID int\r\n" +
					" AS\r\n" +
					" BEGIN\r\n" +
					"	SELECT  DatabaseField.ID,\r\n" +
					"			DatabaseField.Name,\r\n" +
					"			DatabaseField.MediaTypeID,\r\n" +
					"			Media.Name As MediaType,\r\n" +
					"			Media.CustomName as CustomMediaTypeName,\r\n" +
					"			DefaultName,\r\n" +
					"			DatabaseField.CustomName,\r\n" +
					"			JoinTableName,\r\n" +
					"			JoinTableField,\r\n" +
					"			DataType,\r\n" +
					"			SubType,\r\n" +
					"			Length,\r\n" +
					"			DatabaseField.DefaultHint,\r\n" +
					"			DatabaseField.CustomHint,\r\n" +
					"			DatabaseField.IsCalculated,\r\n" +
					"			DatabaseField.IsImportable\r\n" +
					"	FROM DatabaseField, Media\r\n" +
					"	WHERE Media.ID = DatabaseField.MediaTypeID\r\n" +
					"	AND ((DatabaseField.MediaTypeID = @MediaTypeID) OR (MediaTypeID = 1))\r\n" +
					"	AND IsDataField = 1\r\n" +
					"	ORDER BY DatabaseField.CustomName\r\n" +
					" END";
			// The name given to AddSproc is passed separately from the text. It matches the name
			// in the CREATE PROCEDURE header here, as it does for every AddSproc call in this
			// method.
			AddSproc("DatabaseField_ListByType", SQL);
			// Added CustomName to query to get the correct name.
			this.NextStep();
			// Looks up a field by name in one of two modes chosen by @SearchBySystemName. With 1,
			// the value is compared with both the internal Name and DefaultName, so 'StatusID' and
			// 'Status' both find the Status row. With 0, only CustomName is compared, which is the
			// label a user may have renamed. The result is a result set rather than an output
			// value, so a caller receives every row that satisfies the WHERE clause.
			SQL = " CREATE PROCEDURE [dbo].[DatabaseField_GetByName]\r\n" +
					"				@Name nvarchar(200),\r\n" +
					"				@SearchBySystemName bit\r\n" +
					" AS\r\n" +
					" BEGIN\r\n" +
					"	SELECT  DatabaseField.ID,\r\n" +
					"		DatabaseField.Name,\r\n" +
					"		Media.Name As MediaType,\r\n" +
					"		DatabaseField.MediaTypeID,\r\n" +
					"		Media.CustomName as CustomMediaTypeName,\r\n" +
					"		DatabaseField.DefaultName,\r\n" +
					"		DatabaseField.CustomName,\r\n" +
					"		JoinTableName,\r\n" +
					"		JoinTableField,\r\n" +
					"		DataType,\r\n" +
					"		SubType,\r\n" +
					"		Length,\r\n" +
					"		DatabaseField.DefaultHint,\r\n" +
					"		DatabaseField.CustomHint,\r\n" +
					"		DatabaseField.IsCalculated\r\n" +
					"	FROM DatabaseField, Media\r\n" +
					"	WHERE ((@SearchBySystemName = 1 AND\r\n" +
					"		   (DatabaseField.Name = @Name or DefaultName = @Name))\r\n" +
					"		  OR\r\n" +
					"		  (@SearchBySystemName = 0 AND\r\n" +
					"		   (DatabaseField.CustomName = @Name)))\r\n" +
					"	AND Media.ID = MediaTypeID\r\n" +
					" END";
			// The column set matches DatabaseField_ListByType up to IsCalculated, but MediaType
			// and MediaTypeID come in the opposite order here. Code that reads both procedures'
			// results should therefore look columns up by name, not by position.
			AddSproc("DatabaseField_GetByName", SQL);
			// Starts the step for the first version of the item lookup by field value.
			this.NextStep();
			// Maps a field keyword to one exact-match lookup on CollectionItem and returns the
			// matching item IDs. Each IF is tested in turn, but the keywords are all different, so
			// at most one SELECT runs. An unknown keyword runs none, and the caller gets no result
			// set at all rather than an empty one. The '-- ALL' and '-- PRINT' lines are T-SQL
			// comments that group the branches; they are not keywords. Example: @Field = 'ISBN'
			// with @Value = 'X1' returns the ID of every item whose ISBN is exactly 'X1', which
			// may be several rows.
			SQL = " CREATE PROCEDURE [dbo].[CollectionItem_GetByFieldValue]\r\n" + 
				"				@Field nvarchar(50),\r\n" +
				"				@Value  nvarchar(200)\r\n" +
				" AS\r\n" +
				" -- ALL\r\n" +
				" IF @Field = 'TITLE'\r\n" +
				" BEGIN\r\n" +
				" 	SELECT  ID\r\n" +
				" 	FROM CollectionItem\r\n" +
				" 	WHERE Title = @Value\r\n" +
				" END\r\n" +
				" IF @Field = 'CODE'\r\n" +
				" BEGIN\r\n" +
				" 	SELECT  ID\r\n" +
				" 	FROM CollectionItem\r\n" +
				" 	WHERE Code = @Value\r\n" +
				" END\r\n" +
				" IF @Field = 'BARCODE'\r\n" +
				" BEGIN\r\n" +
				" 	SELECT  ID\r\n" +
				" 	FROM CollectionItem\r\n" +
				" 	WHERE Barcode = @Value\r\n" +
				" END\r\n" +
				" -- PRINT\r\n" +
				" IF @Field = 'ISBN'\r\n" +
				" BEGIN\r\n" +
				" 	SELECT  ID\r\n" +
				" 	FROM CollectionItem\r\n" +
				" 	WHERE ISBN = @Value\r\n" +
				" END\r\n" +
				" IF @Field = 'ISSN'\r\n" +
				" BEGIN\r\n" +
				" 	SELECT  ID\r\n" +
				" 	FROM CollectionItem\r\n" +
				" 	WHERE ISSN = @Value\r\n" +
				" END\r\n" +
				" IF @Field = 'LCCN'\r\n" +
				" BEGIN\r\n" +
				" 	SELECT  ID\r\n" +
				" 	FROM CollectionItem\r\n" +
				" 	WHERE LCCN = @Value\r\n" +
				" END";
			// The same procedure name is passed to AddSproc again at a later step, with a text
			// that repeats these six branches word for word and adds an 'ALL' branch. Any change
			// to one of these branches has to be made in both texts to keep them the same.
			AddSproc("CollectionItem_GetByFieldValue", SQL);
			// Starts the step that defines the single-item read for printed items.
			this.NextStep();
			// Reads one CollectionItem row by ID, with every column the printed-item form uses,
			// including ISBN13 from the earlier step. SQL Server resolves the columns of an
			// existing table when it creates the procedure, so this step depends on ISBN13 already
			// being there. An ID that matches no row returns an empty result set. The column list
			// is written out in full, so a column added to CollectionItem later is not returned
			// until this text names it.
			SQL = " CREATE PROCEDURE [dbo].[PrintItem_GetByID]\r\n" + 
				"  			@ID int\r\n" +
				" AS\r\n" +
				" BEGIN\r\n" +
				" 	       SELECT ID,\r\n" +
				" 		   ParentID,\r\n" +
				" 		   IsCopy,\r\n" +
				" 		   SubscriptionID,\r\n" +
				" 		   /* Title */\r\n" +
				" 		   Title,\r\n" +
				" 		   SubTitle,\r\n" +
				" 		   Code,\r\n" +
				" 		   StatusID,\r\n" +
				" 		   /* Classification */\r\n" +
				" 		   Barcode,\r\n" +
				" 		   ISBN,\r\n" +
				"           ISBN13,\r\n" +
				" 		   LCCN,\r\n" +
				" 		   SeriesID,\r\n" +
				" 		   Volume,\r\n" +
				" 		   Summary,\r\n" +
				" 		\tKeywords,\r\n" +
				" 		\tArtists,\r\n" +
				" 		\tCategories,\r\n" +
				" 		\tDewey,\r\n" +
				" 		\tLCC,\r\n" +
				" 		   /* Description */\r\n" +
				" 		   NoOfPages,\r\n" +
				"          FormatID,\r\n" +
				" 		   IsSerial,\r\n" +
				" 		   PaperTypeID,\r\n" +
				" 		   TypeFaceID,\r\n" +
				" 		   Dimensions,\r\n" +
				" 		   Height,\r\n" +
				" 		   Width,\r\n" +
				" 		   Depth,\r\n" +
				" 		   IsIllustrated,\r\n" +
				" 		   IsCollectable,\r\n" +
				"       	   IsAutographed,\r\n" +
				" 	       Dedication,\r\n" +
				" 		   IsElectronic,\r\n" +
				" 		   NameOfElectronicFile,\r\n" +
				" 		   FileFormatID,\r\n" +
				" 		   RunningTime,\r\n" +
				" 		   CaseTypeID,\r\n" +
				" 		   NoOfFiles,\r\n" +
				" 		   /* Publication */\r\n" +
				" 		   PublisherID,\r\n" +
				"            DateOfPublication,\r\n" +
				" 		   DateOfCopyright,\r\n" +
				" 		   CountryOfPublicationID,\r\n" +
				" 		   PrinterID,\r\n" +
				"           LanguageID,\r\n" +
				" 		\tEdition,\r\n" +
				" 		\tPrinting,\r\n" +
				" 		\tOriginalTitle,\r\n" +
				" 		\tOriginalSubTitle,\r\n" +
				" 		\tOriginalPublisherID,\r\n" +
				" 		\tOriginalDateOfPublication,\r\n" +
				" 		\tOriginalDateOfCopyright,\r\n" +
				" 		\tOriginalCountryOfPublicationID,\r\n" +
				" 		\tOriginalPrinterID,\r\n" +
				" 		\tOriginalLanguageID,\r\n" +
				" 		\tOriginalSeriesID,\r\n" +
				" 		\tOriginalVolume,\r\n" +
				" 		\t/* Valuation */\r\n" +
				" 		\tDateOfPurchase,\r\n" +
				" 		\tPurchaseCurrencyID,\r\n" +
				" 		\tCostOfPurchase,\r\n" +
				" 		\tCoverPriceCurrencyID,\r\n" +
				" 		\tCoverPrice,\r\n" +
				" 		\tCurrentValue,\r\n" +
				" 		\tPurchaseVendorID,\r\n" +
				" 		\tAppraiserID,\r\n" +
				" 		\tInsurerID,\r\n" +
				" 		\tIsForSale,\r\n" +
				" 		\tDateOfSale,\r\n" +
				" 		\tSellingPrice,\r\n" +
				" 		\tConditionID,\r\n" +
				" 		\tCoverConditionID,\r\n" +
				" 		\tStorageID,\r\n" +
				" 		\t/* Contents */\r\n" +
				" 		\tSubItems,\r\n" +
				" 		\tContents,\r\n" +
				" 		\tCharacters,\r\n" +
				" 		\t/* Serial */\r\n" +
				" 		\tSerialIssue,\r\n" +
				" 		\tSerialVolume,\r\n" +
				" 		\tISSN,\r\n" +
				" 		\t/* Rating */\r\n" +
				" 		\tRating,\r\n" +
				" 		\tIsRead,\r\n" +
				" 		\tReadToPage,\r\n" +
				" 		\tDateLastRead,\r\n" +
				" 		\tReview,\r\n" +
				"           Awards,\r\n" +
				" 		\tOtherReviews,\r\n" +
				" 		\t/* Library */\r\n" +
				" 		\tCollectionID,\r\n" +
				" 		\tLocationID,\r\n" +
				" 		\tCopies,\r\n" +
				" 		\tLoans,\r\n" +
				" 		\tIsTemplate,\r\n" +
				" 		\t/* Documents */\r\n" +
				" 		\tDocuments,\r\n" +
				" 		\t/* Extras */\r\n" +
				" 		\tExtras,\r\n" +
				" 		\t/* Notes */\r\n" +
				" 		\tNotes,\r\n" +
				" 		\t/* User */\r\n" +
				" 		\tUserNumber1,\r\n" +
				" 		\tUserNumber2,\r\n" +
				" 		\tUserNumber3,\r\n" +
				" 		\tUserNumber4,\r\n" +
				" 		\tUserNumber5,\r\n" +
				" 		\tUserText1,\r\n" +
				" 		\tUserText2,\r\n" +
				" 		\tUserText3,\r\n" +
				" 		\tUserText4,\r\n" +
				" 		\tUserText5,\r\n" +
				" 		\tUserDate1,\r\n" +
				" 		\tUserDate2,\r\n" +
				" 		\tUserDate3,\r\n" +
				" 		\tUserDate4,\r\n" +
				" 		\tUserDate5,\r\n" +
				" 		\tUserPick1ID,\r\n" +
				" 		\tUserPick2ID,\r\n" +
				" 		\tUserPick3ID,\r\n" +
				" 		\tUserPick4ID,\r\n" +
				" 		\tUserPick5ID,\r\n" +
				" 		\tUserCheck1,\r\n" +
				" 		\tUserCheck2,\r\n" +
				" 		\tUserCheck3,\r\n" +
				" 		\tUserCheck4,\r\n" +
				" 		\tUserCheck5,\r\n" +
				" 		\tUserNotes1,\r\n" +
				" 		\tUserNotes2,\r\n" +
				" 		\tUserNotes3,\r\n" +
				" 		\tUserNotes4,\r\n" +
				" 		\tUserNotes5\r\n" +
				" 	 FROM CollectionItem\r\n" +
				" 	 WHERE ID = @ID\r\n" +
				" END";
			AddSproc("PrintItem_GetByID", SQL);
			// Added check for whether the fields are importable
			this.NextStep();
			// Added code to update the data fields.
			EmptyListOfDatabaseFields();
			// Reloads the whole field catalogue in one INSERT batch, run straight after
			// EmptyListOfDatabaseFields, with no existence check on any row. Rows with MediaTypeID
			// 1 are returned by DatabaseField_ListByType for every type, and rows with 2 only when
			// type 2 is asked for. A lookup field names its join table and display column. It uses
			// either 'Code' and 'Description' with a SubType such as 'Status' that picks the code
			// group, or a table such as 'Series' with 'Name' and no SubType. Apostrophes inside
			// text are doubled, as in 'Item''s', which is how T-SQL escapes a quote.
			SQL = " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(1, 'CreatedByUserID', 'Created by', 'Created by', '[User]', 'LoginName', 'String',NULL, 'Name of user that originally created the item.', 'Name of user that originally created the item.',NULL, 1, 1, 0)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(1, 'LastEditedByUserID', 'Edited by', 'Edited by', '[User]', 'LoginName', 'String',NULL, 'Name of user that last edited the item.', 'Name of user that last edited the item.',NULL, 1, 1, 0)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(1, 'DateOfLastChange', 'Edited date', 'Edited date',NULL,NULL, 'String',NULL, 'Date stamp of the last edit for the item.', 'Date stamp of the last edit for the item.',NULL, 1, 1, 0)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(1, 'Picture', 'Picture', 'Picture',NULL,NULL, 'String',NULL, 'The group of pictures assoicated with an item.', 'The group of pictures assoicated with an item.',NULL, 1, 1, 1)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(1, 'Title', 'Title', 'Title',NULL,NULL, 'String', 200, 'The main title of an item.', 'The main title of an item.',NULL, 1, 0, 1)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(1, 'SubTitle', 'Sub-Title', 'Sub-Title',NULL,NULL, 'String', 200, 'Any other title designated for an item.', 'Any other title designated for the item.',NULL, 1, 0, 1)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(1, 'Code', 'Code', 'Code',NULL,NULL, 'String', 50, 'Personal reference used to identify an item.', 'Personal reference used to identify the item.',NULL, 1, 0, 1)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(1, 'StatusID', 'Status', 'Status', 'Code', 'Description', 'String',NULL,NULL,NULL, 'Status', 1, 0, 1)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(1, 'Barcode', 'Barcode', 'Barcode',NULL,NULL, 'String', 50, 'Barcode number designated on an Item''s packaging.', 'Barcode number designated on the item packaging.',NULL, 1, 0, 1)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(2, 'ISBN', 'ISBN', 'ISBN',NULL,NULL, 'String', 50, 'ISBN number as printed on cover jacket.', 'ISBN number as printed on cover jacket.',NULL, 1, 0, 1)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(2, 'ISBN13', 'ISBN-13', 'ISBN-13',NULL,NULL, 'String', 50, 'New format 13 digit ISBN number.', 'New format 13 digit ISBN number.',NULL, 1, 0, 0)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(2, 'LCCN', 'LCCN', 'LCCN',NULL,NULL, 'String', 50, 'Library of Congress call number.', 'Library of Congress call number.',NULL, 1, 0, 1)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(2, 'Dewey', 'Dewey', 'Dewey',NULL,NULL, 'String', 50, 'Dewey decimal category code.', 'Dewey decimal category code.',NULL, 1, 0, 1)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(2, 'LCC', 'LCC', 'LCC',NULL,NULL, 'String', 50, 'Library of Congress cliassification', 'Library of Congress cliassification',NULL, 1, 0, 1)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(1, 'SeriesID', 'Series', 'Series', 'Series', 'Name', 'String',NULL, 'Name of series to which the item belongs.', 'Name of series to which the item belongs.',NULL, 1, 0, 1)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(1, 'Volume', 'Volume', 'Volume',NULL,NULL, 'Int',NULL, 'Volume number in series which the item belongs.', 'Volume number in series which the item belongs.',NULL, 1, 0, 1)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(1, 'Summary', 'Summary', 'Summary',NULL,NULL, 'String',NULL, 'Overview of an item''s contents.', 'Overview of an item''s contents.',NULL, 1, 0, 1)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(1, 'Artists', 'Artists', 'Artists',NULL,NULL, 'String',NULL, 'Artists contributing to the production of an item.', 'Artists contributing to the production of an item.',NULL, 1, 1, 1)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(1, 'Categories', 'Categories', 'Categories',NULL,NULL, 'String',NULL, 'List of categories in which an item can be classified.', 'List of categories in which an item can be classified.',NULL, 1, 1, 1)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(1, 'Keywords', 'Keywords', 'Keywords',NULL,NULL, 'String',NULL, 'Custom keywords associated with an item.', 'Custom keywords associated with an item.',NULL, 1, 1, 1)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(2, 'NoOfPages', 'No. of pages', 'No. of pages',NULL,NULL, 'Int',NULL, 'Total number of pages for an item.', 'Total number of pages for an item.',NULL, 1, 0, 1)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(1, 'FormatID', 'Format', 'Format', 'Code', 'Description', 'String',NULL, 'Physical or electronic format of an item.', 'Physical or electronic format of an item.', 'Format', 1, 0, 1)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(2, 'IsSerial', 'Is serial', 'Is serial',NULL,NULL, 'Bool',NULL, 'Flag to indicate whether an item is a periodical.', 'Flag to indicate whether an item is a periodical.',NULL, 1, 0, 1)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(2, 'PaperTypeID', 'Paper type', 'Paper type', 'Code', 'Description', 'String',NULL, 'Physical paper tyoe for a item''s binding.', 'Physical paper tyoe for a item''s binding.', 'PaperType', 1, 0, 1)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(2, 'TypeFaceID', 'Type face', 'Type face', 'Code', 'Description', 'String',NULL, 'Typography used for an item.', 'Typography used for an item.', 'TypeFace', 1, 0, 1)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(1, 'Dimensions', 'Dimensions', 'Dimensions',NULL,NULL,NULL,NULL, 'Physical dimensions of an item, H x W x D', 'Physical dimensions of an item, H x W x D',NULL, 1, 1, 0)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(1, 'Height', 'Height', 'Height',NULL,NULL, 'Int',NULL, 'Measurement of an item''s height.', 'Measurement of an item''s height.',NULL, 1, 0, 1)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(1, 'Width', 'Width', 'Width',NULL,NULL, 'Int',NULL, 'Measurement of an item''s width.', 'Measurement of an item''s width.',NULL, 1, 0, 1)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(1, 'Depth', 'Depth', 'Depth',NULL,NULL, 'Int',NULL, 'Measurement of an item''s depth.', 'Measurement of an item''s depth.',NULL, 1, 0, 1)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(2, 'IsIllustrated', 'Is illustrated', 'Is illustrated',NULL,NULL, 'Bool',NULL, 'Flag to indicate whether an item is illustrated.', 'Flag to indicate whether an item is illustrated.',NULL, 1, 0, 1)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(1, 'IsCollectable', 'Is collectable', 'Is collectable',NULL,NULL, 'Bool',NULL, 'Flag to indicate whether an item is considered collectable.', 'Flag to indicate whether an item is considered collectable.',NULL, 1, 0, 1)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(1, 'IsAutographed', 'Is autographed', 'Is autographed',NULL,NULL, 'Bool',NULL, 'Flag to indicate whether an item has been autographed.', 'Flag to indicate whether an item has been autographed.',NULL, 1, 0, 1)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(2, 'Dedication', 'Dedication', 'Dedication',NULL,NULL, 'String',NULL, 'Flag to indicate whether an item has a dedication.', 'Flag to indicate whether an item has a dedication.',NULL, 1, 0, 1)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(2, 'IsElectronic', 'Is EBook', 'Is EBook',NULL,NULL, 'Bool',NULL, 'Flag to indicate whether an item is an electronic file.', 'Flag to indicate whether an item is an electronic file.',NULL, 1, 0, 1)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(1, 'NameOfElectronicFile', 'E-Book file', 'E-Book file',NULL,NULL, 'String', 250, 'The filename of an electronic copy of an item.', 'The filename of an electronic copy of an item.',NULL, 1, 0, 1)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(1, 'FileFormatID', 'File format', 'File format', 'Code', 'Description', 'String',NULL, 'The file format of an electronic file.', 'The file format of an electronic file.', 'FileFormat', 1, 0, 1)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(1, 'RunningTime', 'Running time', 'Running time',NULL,NULL, 'Time',NULL, 'The total running time of an item.', 'The total running time of an item.',NULL, 1, 0, 1)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(1, 'NoOfFiles', 'No. items in set', 'No. items in set',NULL,NULL, 'Int',NULL, 'Number of electronic files associated with an item.', 'Number of electronic files associated with an item.',NULL, 1, 0, 1)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(1, 'PublisherID', 'Publisher', 'Publisher', 'Publisher', 'Name', 'String',NULL, 'Name of the publisher for an item.', 'Name of the publisher for an item.',NULL, 1, 0, 1)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(1, 'DateOfPublication', 'Published date', 'Published date',NULL,NULL, 'Date',NULL, 'Publication date of an item.', 'Publication date of an item.',NULL, 1, 0, 1)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(1, 'DateOfCopyright', 'Copyright date', 'Copyright date',NULL,NULL, 'Date',NULL, 'Copyright date for an item.', 'Copyright date for an item.',NULL, 1, 0, 1)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(1, 'CountryOfPublicationID', 'Country of publication', 'Country of publication', 'Code', 'Description', 'String',NULL, 'Copyright of publication for an item.', 'Copyright of publication for an item.', 'Country', 1, 0, 1)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(2, 'PrinterID', 'Printer', 'Printer', 'Printer', 'Name', 'String',NULL, 'Name of the printer for an  item.', 'Name of the printer for an  item.',NULL, 1, 0, 1)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(1, 'LanguageID', 'Language', 'Language', 'Code', 'Description', 'String',NULL, 'The language of an item.', 'The language of an item.', 'Language', 1, 0, 1)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(2, 'Edition', 'Edition', 'Edition',NULL,NULL, 'Int',NULL, 'Edition number as printed on cover jacket.', 'Edition number as printed on cover jacket.',NULL, 1, 0, 1)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(2, 'Printing', 'Printing', 'Printing',NULL,NULL, 'Int',NULL, 'Printing number as printed on cover jacket.', 'Printing number as printed on cover jacket.',NULL, 1, 0, 1)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(1, 'OriginalTitle', 'Original title', 'Original title',NULL,NULL, 'String', 200, 'The original main title of an item.', 'The original main title of an item.',NULL, 1, 0, 1)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(1, 'OriginalSubTitle', 'Original sub-title', 'Original sub-title',NULL,NULL, 'String', 200, 'Other original title designated for the item.', 'Other original title designated for the item.',NULL, 1, 0, 1)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(1, 'OriginalPublisherID', 'Original publisher', 'Original publisher', 'Code', 'Description', 'String',NULL, 'Original publisher for an item.', 'Original publisher for an item.', 'Publisher', 1, 0, 1)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(1, 'OriginalDateOfPublication', 'Original publication date', 'Original publication date',NULL,NULL, 'Date',NULL, 'Original date of publication date for an item.', 'Original date of publication date for an item.',NULL, 1, 0, 1)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(1, 'OriginalDateOfCopyright', 'Original copyright date', 'Original copyright date',NULL,NULL, 'Date',NULL, 'Original copyright date for an item.', 'Original copyright date for an item.',NULL, 1, 0, 1)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(1, 'OriginalCountryOfPublicationID', 'Original country of publication', 'Original country of publication', 'Code', 'Description', 'String',NULL, 'Original country of publication for an item.', 'Original country of publication for an item.', 'Country', 1, 0, 1)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(2, 'OriginalPrinterID', 'Original printer', 'Original printer', 'Printer', 'Name', 'String',NULL, 'Original printer of an item.', 'Original printer of an item.',NULL, 1, 0, 1)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(1, 'OriginalLanguageID', 'Original language', 'Original language', 'Code', 'Description', 'String',NULL, 'Original language of an item.', 'Original language of an item.', 'Language', 1, 0, 1)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(1, 'OriginalSeriesID', 'Original series', 'Original series', 'Series', 'Name', 'String',NULL, 'Original name of series to which the item belongs.', 'Original name of series to which the item belongs.',NULL, 1, 0, 1)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(1, 'OriginalVolume', 'Original volume', 'Original volume',NULL,NULL, 'Int',NULL, 'Original volume number in series which the item belongs.', 'Original volume number in series which the item belongs.',NULL, 1, 0, 1)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(1, 'DateOfPurchase', 'Purchase date', 'Purchase date',NULL,NULL, 'Date',NULL, 'Date of purchase of an item.', 'Date of purchase of an item.',NULL, 1, 0, 1)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(1, 'PurchaseCurrencyID', 'Purchase currency', 'Purchase currency', 'Code', 'Description', 'String',NULL, 'Purchase currency of an item.', 'Purchase currency of an item.', 'Currency', 1, 0, 1)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(1, 'CostOfPurchase', 'Purchase cost', 'Purchase cost',NULL,NULL, 'Decimal',NULL, 'Purchase cost of an item.', 'Purchase cost of an item.',NULL, 1, 0, 1)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(1, 'CoverPriceCurrencyID', 'Cover currency', 'Cover currency', 'Code', 'Description', 'String',NULL, 'Cover currency of an item.', 'Cover currency of an item.', 'Currency', 1, 0, 1)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(1, 'CoverPrice', 'Cover price', 'Cover price',NULL,NULL, 'Decimal',NULL, 'Cover price of an item.', 'Cover price of an item.',NULL, 1, 0, 1)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(1, 'CaseTypeID', 'Case type', 'Case type', 'Code', 'Description', 'String',NULL, 'Description of packaging case for an item.', 'Description of packaging case for an item.', 'CaseType', 1, 0, 1)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(1, 'PurchaseVendorID', 'Purchase vendor', 'Purchase vendor', 'Code', 'Description', 'String',NULL, 'The vendor from which an item was purchased.', 'The vendor from which an item was purchased.', 'Vendor', 1, 0, 1)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(1, 'CurrentValue', 'Current value', 'Current value',NULL,NULL, 'Decimal',NULL, 'Current value of an item.', 'Current value of an item.',NULL, 1, 0, 1)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(1, 'AppraiserID', 'Appraiser', 'Appraiser', 'Code', 'Description', 'String',NULL, 'Name of an item''s appraiser.', 'Name of an item''s appraiser.', 'Appraiser', 1, 0, 1)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(1, 'InsurerID', 'Insurer', 'Insurer', 'Code', 'Description', 'String',NULL, 'Name of an item''s insurer.', 'Name of an item''s insurer.', 'Insurer', 1, 0, 1)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(1, 'IsForSale', 'Is for sale', 'Is for sale',NULL,NULL, 'Bool',NULL, 'Flag to indicate whether the item is for sale.', 'Flag to indicate whether the item is for sale.',NULL, 1, 0, 1)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(1, 'DateOfSale', 'Date of sale', 'Date of sale',NULL,NULL, 'Date',NULL, 'Date of sale of an item.', 'Date of sale of an item.',NULL, 1, 0, 1)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(1, 'SellingPrice', 'Sale price', 'Sale price',NULL,NULL, 'Decimal',NULL, 'Quoted price of resale for an item.', 'Quoted price of resale for an item.',NULL, 1, 0, 1)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(1, 'ConditionID', 'Condition', 'Condition', 'Code', 'Description', 'String',NULL, 'Evaluation of an item''s condition.', 'Evaluation of an item''s condition.', 'Condition', 1, 0, 1)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(1, 'CoverConditionID', 'Cover condition', 'Cover condition', 'Code', 'Description', 'String',NULL, 'Evaluation of an item''s cover condition.', 'Evaluation of an item''s cover condition.', 'CoverCondition', 1, 0, 1)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(1, 'StorageID', 'Storage', 'Storage', 'Code', 'Description', 'String',NULL, 'Specify special storage conditions for an item.', 'Specify special storage conditions for an item.', 'Storage', 1, 0, 1)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(1, 'SubItems', 'Sub-Items', 'Sub-Items',NULL,NULL, 'String',NULL, 'If an anthology, the list of other items contained within the collection item.', 'If an anthology, the list of other items contained within the collection item.',NULL, 1, 1, 0)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(1, 'IsSubItem', 'Is sub-Item', 'Is sub-Item',NULL,NULL, 'Bool',NULL, 'Flag to indicate whether an item is part of an anthology.', 'Flag to indicate whether an item is part of an anthology.',NULL, 0, 1, 0)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(1, 'Contents', 'Contents', 'Contents',NULL,NULL, 'String',NULL, 'List of contents for an item.', 'List of contents for an item.',NULL, 1, 1, 0)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(1, 'Characters', 'Characters', 'Characters',NULL,NULL, 'String',NULL, 'List of characters assoicated with an item''s contents.', 'List of characters assoicated with an item''s contents.',NULL, 1, 1, 0)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(1, 'Serial', 'Serial', 'Serial',NULL,NULL,NULL,NULL, 'List of serial subscriptions.', 'List of serial subscriptions.',NULL, 1, 1, 0)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(2, 'ISSN', 'ISSN', 'ISSN',NULL,NULL, 'String',NULL, 'ISSN number as printed on cover.', 'ISSN number as printed on cover.',NULL, 1, 0, 1)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(2, 'SerialIssue', 'Serial issue no.', 'Serial issue no.',NULL,NULL, 'Int',NULL, 'Issue number for serial item.', 'Issue number for serial item.',NULL, 1, 0, 0)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(2, 'SerialVolume', 'Serial vol. no.', 'Serial vol. no.',NULL,NULL, 'Int',NULL, 'Volume number for serial item.', 'Volume number for serial item.',NULL, 1, 0, 0)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(1, 'Rating', 'Rating', 'Rating',NULL,NULL, 'Decimal',NULL, 'Personal rating of an item.', 'Personal rating of an item.',NULL, 1, 0, 1)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(2, 'IsRead', 'Is read', 'Is read',NULL,NULL, 'Bool',NULL,NULL,NULL,NULL, 1, 0, 1)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(2, 'ReadToPage', 'Read to page', 'Read to page',NULL,NULL, 'Int',NULL, 'The page the item has been read to.', 'The page the item has been read to.',NULL, 1, 0, 1)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(2, 'DateLastRead', 'Last read', 'Last read',NULL,NULL, 'Date',NULL, 'The date on which the item was last read.', 'The date on which the item was last read.',NULL, 1, 0, 1)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(1, 'Awards', 'Awards', 'Awards',NULL,NULL, 'String',NULL, 'List of awards for an item.', 'List of awards for an item.',NULL, 1, 1, 0)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(1, 'Review', 'Review', 'Review',NULL,NULL, 'String',NULL, 'Personal review of an item.', 'Personal review of an item.',NULL, 1, 0, 1)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(1, 'OtherReviews', 'Other Reviews', 'Other Reviews',NULL,NULL, 'String',NULL, 'List of reviews for an item.', 'List of reviews for an item.',NULL, 1, 1, 0)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(1, 'CollectionID', 'Collection', 'Collection', 'Collection', 'Name', 'String',NULL, 'The collection to which an item belongs.', 'The collection to which an item belongs.',NULL, 1, 0, 0)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(1, 'LocationID', 'Location', 'Location', 'Code', 'Description', 'String',NULL, 'Physical location of an item.', 'Physical location of an item.', 'Location', 1, 0, 1)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(1, 'IsCopy', 'Is copy', 'Is copy',NULL,NULL, 'Bool',NULL, 'Flag to indicate whether an item is a duplicate copy.', 'Flag to indicate whether an item is a duplicate copy.',NULL, 0, 1, 0)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(1, 'Copies', 'Copies', 'Copies',NULL,NULL, 'Int',NULL, 'Number of copies of an item.', 'Number of copies of an item.',NULL, 1, 1, 0)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(1, 'Loans', 'Loans', 'Loans',NULL,NULL, 'String',NULL, 'List of loans for an item.', 'List of loans for an item.',NULL, 1, 1, 0)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(1, 'Documents', 'Documents', 'Documents',NULL,NULL, 'String',NULL, 'List of external resouces related to an item.', 'List of external resouces related to an item.',NULL, 1, 1, 0)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(1, 'Extras', 'Extras', 'Extras',NULL,NULL, 'String',NULL, 'List of included items with an item. ', 'List of included items with an item. ',NULL, 1, 1, 0)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(1, 'Notes', 'Notes', 'Notes',NULL,NULL, 'String',NULL, 'Any other notes relating to an item.', 'Any other notes relating to an item.',NULL, 1, 0, 1)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(1, 'UserNumber1', 'Number 1', 'Number 1',NULL,NULL, 'Decimal',NULL, 'User defined number.', 'User defined number.',NULL, 1, 0, 1)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(1, 'UserNumber2', 'Number 2', 'Number 2',NULL,NULL, 'Decimal',NULL, 'User defined number.', 'User defined number.',NULL, 1, 0, 1)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(1, 'UserNumber3', 'Number 3', 'Number 3',NULL,NULL, 'Decimal',NULL, 'User defined number.', 'User defined number.',NULL, 1, 0, 1)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(1, 'UserNumber4', 'Number 4', 'Number 4',NULL,NULL, 'Decimal',NULL, 'User defined number.', 'User defined number.',NULL, 1, 0, 1)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(1, 'UserNumber5', 'Number 5', 'Number 5',NULL,NULL, 'Decimal',NULL, 'User defined number.', 'User defined number.',NULL, 1, 0, 1)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(1, 'UserText1', 'Text 1', 'Text 1',NULL,NULL, 'String', 200, 'User defined text.', 'User defined text.',NULL, 1, 0, 1)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(1, 'UserText2', 'Text 2', 'Text 2',NULL,NULL, 'String', 200, 'User defined text.', 'User defined text.',NULL, 1, 0, 1)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(1, 'UserText3', 'Text 3', 'Text 3',NULL,NULL, 'String', 200, 'User defined text.', 'User defined text.',NULL, 1, 0, 1)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(1, 'UserText4', 'Text 4', 'Text 4',NULL,NULL, 'String', 200, 'User defined text.', 'User defined text.',NULL, 1, 0, 1)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(1, 'UserText5', 'Text 5', 'Text 5',NULL,NULL, 'String', 200, 'User defined text.', 'User defined text.',NULL, 1, 0, 1)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(1, 'UserDate1', 'Date 1', 'Date 1',NULL,NULL, 'Date',NULL, 'User defined date.', 'User defined date.',NULL, 1, 0, 1)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(1, 'UserDate2', 'Date 2', 'Date 2',NULL,NULL, 'Date',NULL, 'User defined date.', 'User defined date.',NULL, 1, 0, 1)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(1, 'UserDate3', 'Date 3', 'Date 3',NULL,NULL, 'Date',NULL, 'User defined date.', 'User defined date.',NULL, 1, 0, 1)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(1, 'UserDate4', 'Date 4', 'Date 4',NULL,NULL, 'Date',NULL, 'User defined date.', 'User defined date.',NULL, 1, 0, 1)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(1, 'UserDate5', 'Date 5', 'Date 5',NULL,NULL, 'Date',NULL, 'User defined date.', 'User defined date.',NULL, 1, 0, 1)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(1, 'UserPick1ID', 'Pick list 1', 'Pick list 1', 'Code', 'Description', 'String',NULL, 'User defined pick list.', 'User defined pick list.', 'User1', 1, 0, 1)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(1, 'UserPick2ID', 'Pick list 2', 'Pick list 2', 'Code', 'Description', 'String',NULL, 'User defined pick list.', 'User defined pick list.', 'User2', 1, 0, 1)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(1, 'UserPick3ID', 'Pick list 3', 'Pick list 3', 'Code', 'Description', 'String',NULL, 'User defined pick list.', 'User defined pick list.', 'User3', 1, 0, 1)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(1, 'UserPick4ID', 'Pick list 4', 'Pick list 4', 'Code', 'Description', 'String',NULL, 'User defined pick list.', 'User defined pick list.', 'User4', 1, 0, 1)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(1, 'UserPick5ID', 'Pick list 5', 'Pick list 5', 'Code', 'Description', 'String',NULL, 'User defined pick list.', 'User defined pick list.', 'User5', 1, 0, 1)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(1, 'UserCheck1', 'Check 1', 'Check 1',NULL,NULL, 'Bool',NULL, 'User defined check.', 'User defined check.',NULL, 1, 0, 1)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(1, 'UserCheck2', 'Check 2', 'Check 2',NULL,NULL, 'Bool',NULL, 'User defined check.', 'User defined check.',NULL, 1, 0, 1)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(1, 'UserCheck3', 'Check 3', 'Check 3',NULL,NULL, 'Bool',NULL, 'User defined check.', 'User defined check.',NULL, 1, 0, 1)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(1, 'UserCheck4', 'Check 4', 'Check 4',NULL,NULL, 'Bool',NULL, 'User defined check.', 'User defined check.',NULL, 1, 0, 1)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(1, 'UserCheck5', 'Check 5', 'Check 5',NULL,NULL, 'Bool',NULL, 'User defined check.', 'User defined check.',NULL, 1, 0, 1)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(1, 'UserNotes1', 'Notes 1', 'Notes 1',NULL,NULL, 'String',NULL, 'User defined check.', 'User defined check.',NULL, 1, 0, 1)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(1, 'UserNotes2', 'Notes 2', 'Notes 2',NULL,NULL, 'String',NULL, 'User defined notes.', 'User defined notes.',NULL, 1, 0, 1)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(1, 'UserNotes3', 'Notes 3', 'Notes 3',NULL,NULL, 'String',NULL, 'User defined notes.', 'User defined notes.',NULL, 1, 0, 1)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(1, 'UserNotes4', 'Notes 4', 'Notes 4',NULL,NULL, 'String',NULL, 'User defined notes.', 'User defined notes.',NULL, 1, 0, 1)\r\n" +
				" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated, IsImportable)  VALUES(1, 'UserNotes5', 'Notes 5', 'Notes 5',NULL,NULL, 'String',NULL, 'User defined notes.', 'User defined notes.',NULL, 1, 0, 1)";
			// The whole insert text goes to ExecuteSQL in one call, so every row is sent as a
			// single batch. The statements are separated only by line breaks with no GO, which is
			// correct because GO is a client-tool separator, not T-SQL. Adding a field means
			// adding one more INSERT line that supplies all fourteen values in the same order as
			// its column list: MediaTypeID first and IsImportable last.
			ExecuteSQL(SQL);
			// Starts the step for PrintItem_UpdateByID, which overwrites every listed column of
			// one CollectionItem row in a single UPDATE. No parameter has a default, so SQL Server
			// rejects a call that leaves any of them out. A caller changing one field must pass
			// the current values of all the others, and a NULL passed for a column is stored as
			// NULL. Columns not in the SET list, such as ParentID, IsCopy, SubscriptionID and
			// CreatedByUserID, keep their stored values. An ID that matches no row updates nothing
			// and raises no error.
			this.NextStep();
			// Added HTML support to this script.
			SQL = " CREATE PROCEDURE [dbo].[PrintItem_UpdateByID]\r\n" + 
				"		        @ID int,\r\n" +
				"\t\t\t    @LastEditedByUserID int,\r\n" +
				"\t\t\t    @DateOfLastChange datetime,\r\n" +
				"		        /* Title */\r\n" +
				"		        @Title nvarchar(200),\r\n" +
				"		        @SubTitle nvarchar(200),\r\n" +
				"		        @Code nvarchar(50),\r\n" +
				"		        @StatusID int,\r\n" +
				"               /* Classification */\r\n" +
				"		        @Barcode nvarchar(50),\r\n" +
				"		        @ISBN nvarchar(50),\r\n" +
				"\t\t\t\t@ISBN13 nvarchar(50),\r\n" +
				"		        @LCCN nvarchar(50),\r\n" +
				"		        @SeriesID int,\r\n" +
				"		        @Volume int,\r\n" +
				"		        @Summary ntext,\r\n" +
				"\t\t\t\t@Keywords ntext,\r\n" +
				"\t\t\t    @Artists ntext,\r\n" +
				"\t\t\t    @Categories ntext,\r\n" +
				"\t\t\t\t@Dewey nvarchar(50),\r\n" +
				"\t\t\t\t@LCC nvarchar(50),\r\n" +
				"\t\t\t    /* Description */\r\n" +
				"		        @NoOfPages int,\r\n" +
				"		        @FormatID int,\r\n" +
				"\t\t\t    @IsSerial int,\r\n" +
				"		        @PaperTypeID int,\r\n" +
				"\t\t\t    @TypeFaceID int,\r\n" +
				"\t\t\t    @Dimensions nvarchar(50),\r\n" +
				"		        @Height Decimal(18, 2),\r\n" +
				"	 	        @Width Decimal(18, 2),\r\n" +
				"	       \t   \t@Depth Decimal(18, 2),\r\n" +
				"		        @IsIllustrated bit,\r\n" +
				"		        @IsCollectable bit,\r\n" +
				"		        @IsAutographed bit,\r\n" +
				"		        @Dedication ntext,\r\n" +
				"		        @IsElectronic bit,\r\n" +
				"		        @NameOfElectronicFile nvarchar(250),\r\n" +
				"		        @FileFormatID int,\r\n" +
				"		        @RunningTime Decimal(18, 2),\r\n" +
				"		        @CaseTypeID int,\r\n" +
				"		        @NoOfFiles int,\r\n" +
				"              /* Publication */\r\n" +
				"		        @PublisherID int,\r\n" +
				"		        @DateOfPublication int,\r\n" +
				"		        @DateOfCopyright int,\r\n" +
				"		        @CountryOfPublicationID int,\r\n" +
				"		        @PrinterID int,\r\n" +
				"		        @LanguageID int,\r\n" +
				"		        @Edition int,\r\n" +
				"		        @Printing int,\r\n" +
				"		        @OriginalTitle nvarchar(200),\r\n" +
				"		        @OriginalSubTitle nvarchar(200),\r\n" +
				"		        @OriginalPublisherID int,\r\n" +
				"		        @OriginalDateOfPublication int,\r\n" +
				"		        @OriginalDateOfCopyright int,\r\n" +
				"		        @OriginalCountryOfPublicationID int,\r\n" +
				"		        @OriginalPrinterID int,\r\n" +
				"		        @OriginalLanguageID int,\r\n" +
				"		        @OriginalSeriesID int,\r\n" +
				"		        @OriginalVolume int,\r\n" +
				"              /* Valuation */\r\n" +
				"		        @DateOfPurchase int,\r\n" +
				"            \t@PurchaseCurrencyID int,\r\n" +
				"		        @CostOfPurchase decimal(18, 2),\r\n" +
				"	            @CoverPriceCurrencyID int,\r\n" +
				"		        @CoverPrice decimal(18, 2),\r\n" +
				"		        @CurrentValue decimal(18, 2),\r\n" +
				"\t\t\t    @PurchaseVendorID int,\r\n" +
				"		        @AppraiserID int,\r\n" +
				"	            @InsurerID int,\r\n" +
				"\t\t\t    @IsForSale bit,\r\n" +
				"		        @DateOfSale int,\r\n" +
				"		        @SellingPrice decimal(18, 2),\r\n" +
				"		        @ConditionID int,\r\n" +
				"           \t@CoverConditionID int,\r\n" +
				"	            @StorageID int,\r\n" +
				"\t\t\t    /* Contents */\r\n" +
				"\t\t\t    @SubItems ntext,\r\n" +
				"\t\t\t    @Contents ntext,\r\n" +
				"\t\t\t    @Characters ntext,\r\n" +
				"\t\t\t    /* Serial */\r\n" +
				"\t\t\t    @SerialIssue int,\r\n" +
				"\t\t\t    @SerialVolume int,\r\n" +
				"\t\t\t    @ISSN nvarchar(50),\r\n" +
				"               /* Rating */\r\n" +
				"		        @Rating Decimal(18, 2),\r\n" +
				"		        @IsRead bit,\r\n" +
				"		        @ReadToPage int,\r\n" +
				"          \t    @DateLastRead int,\r\n" +
				"	 \t        @Review ntext,\r\n" +
				"\t\t\t    @Awards ntext,\r\n" +
				"\t\t\t    @OtherReviews ntext,\r\n" +
				"		        /* Library */\r\n" +
				"		        @CollectionID int,\r\n" +
				"		        @LocationID int,\r\n" +
				"\t\t\t    @Copies int,\r\n" +
				"\t\t\t    @IsTemplate bit,\r\n" +
				"\t\t\t\t@Loans ntext,\r\n" +
				"		        /* Documents */\r\n" +
				"\t\t\t    @Documents ntext,\r\n" +
				"		        /* Extras */\r\n" +
				"\t\t\t    @Extras ntext,\r\n" +
				"		        /* Notes */\r\n" +
				"		        @Notes ntext,\r\n" +
				"		        /* User */\r\n" +
				"		        @UserNumber1 int,\r\n" +
				"		        @UserNumber2 int,\r\n" +
				"		        @UserNumber3 int,\r\n" +
				"		        @UserNumber4 int,\r\n" +
				"		        @UserNumber5 int,\r\n" +
				"		        @UserText1 nvarchar(200),\r\n" +
				"		        @UserText2 nvarchar(200),\r\n" +
				"		        @UserText3 nvarchar(200),\r\n" +
				"		        @UserText4 nvarchar(200),\r\n" +
				"		        @UserText5 nvarchar(200),\r\n" +
				"		        @UserDate1 int,\r\n" +
				"		        @UserDate2 int,\r\n" +
				"		        @UserDate3 int,\r\n" +
				"		        @UserDate4 int,\r\n" +
				"		        @UserDate5 int,\r\n" +
				"		        @UserPick1ID int,\r\n" +
				"		        @UserPick2ID int,\r\n" +
				"		        @UserPick3ID int,\r\n" +
				"		        @UserPick4ID int,\r\n" +
				"		        @UserPick5ID int,\r\n" +
				"		        @UserCheck1 bit,\r\n" +
				"		        @UserCheck2 bit,\r\n" +
				"		        @UserCheck3 bit,\r\n" +
				"		        @UserCheck4 bit,\r\n" +
				"		        @UserCheck5 bit,\r\n" +
				"		        @UserNotes1 ntext,\r\n" +
				"		        @UserNotes2 ntext,\r\n" +
				"		        @UserNotes3 ntext,\r\n" +
				"		        @UserNotes4 ntext,\r\n" +
				"		        @UserNotes5 ntext,\r\n" +
				"\t\t\t    @HTML ntext\r\n" +
				" AS\r\n" +
				" BEGIN\r\n" +
				"	UPDATE CollectionItem\r\n" +
				"	SET\r\n" +
				"	LastEditedByUserID = @LastEditedByUserID,\r\n" +
				"	DateOfLastChange = @DateOfLastChange,\r\n" +
				"	/* Title */\r\n" +
				"	Title = @Title,\r\n" +
				"	SubTitle = @SubTitle,\r\n" +
				"	Code = @Code,\r\n" +
				"	StatusID = @StatusID,\r\n" +
				"	/* Classification */\r\n" +
				"	Barcode = @Barcode,\r\n" +
				"	ISBN = @ISBN,\r\n" +
				"	ISBN13 = @ISBN13,\r\n" +
				"	LCCN = @LCCN,\r\n" +
				"	SeriesID = @SeriesID,\r\n" +
				"	Volume = @Volume,\r\n" +
				"	Summary = @Summary,\r\n" +
				"	Keywords = @Keywords,\r\n" +
				"	Artists = @Artists,\r\n" +
				"	Categories = @Categories,\r\n" +
				"	Dewey = @Dewey,\r\n" +
				"	LCC = @LCC,\r\n" +
				"	/* Description */\r\n" +
				"	NoOfPages = @NoOfPages,\r\n" +
				"	FormatID = @FormatID,\r\n" +
				"	IsSerial = @IsSerial,\r\n" +
				"	PaperTypeID =@PaperTypeID,\r\n" +
				"	TypeFaceID = @TypeFaceID,\r\n" +
				"	Dimensions = @Dimensions,\r\n" +
				"	Height = @Height,\r\n" +
				"	Width = @Width,\r\n" +
				"	Depth = @Depth,\r\n" +
				"	IsIllustrated = @IsIllustrated,\r\n" +
				"	IsCollectable = @IsCollectable,\r\n" +
				"	IsAutographed = @IsAutographed,\r\n" +
				"	Dedication = @Dedication,\r\n" +
				"	IsElectronic = @IsElectronic,\r\n" +
				"	NameOfElectronicFile = @NameOfElectronicFile,\r\n" +
				"	FileFormatID = @FileFormatID,\r\n" +
				"	RunningTime = @RunningTime,\r\n" +
				"	CaseTypeID = @CaseTypeID,\r\n" +
				"	NoOfFiles = @NoOfFiles,\r\n" +
				"	/* Publication */\r\n" +
				"	PublisherID = @PublisherID,\r\n" +
				"	DateOfPublication = @DateOfPublication,\r\n" +
				"	DateOfCopyright = @DateOfCopyright,\r\n" +
				"	CountryOfPublicationID = @CountryOfPublicationID,\r\n" +
				"	PrinterID = @PrinterID,\r\n" +
				"	LanguageID = @LanguageID,\r\n" +
				"	Edition = @Edition,\r\n" +
				"	Printing = @Printing,\r\n" +
				"	OriginalTitle= @OriginalTitle,\r\n" +
				"	OriginalSubTitle= @OriginalSubTitle,\r\n" +
				"	OriginalPublisherID = @OriginalPublisherID,\r\n" +
				"	OriginalDateOfPublication = @OriginalDateOfPublication,\r\n" +
				"	OriginalDateOfCopyright = @OriginalDateOfCopyright,\r\n" +
				"	OriginalCountryOfPublicationID =  @OriginalCountryOfPublicationID,\r\n" +
				"	OriginalPrinterID =  @OriginalPrinterID,\r\n" +
				"	OriginalLanguageID = @OriginalLanguageID,\r\n" +
				"	OriginalSeriesID =  @OriginalSeriesID,\r\n" +
				"	OriginalVolume = @OriginalVolume,\r\n" +
				"	/* Valuation */\r\n" +
				"	IsForSale = @IsForSale,\r\n" +
				"	DateOfPurchase = @DateOfPurchase,\r\n" +
				"	PurchaseCurrencyID = @PurchaseCurrencyID,\r\n" +
				"	CostOfPurchase = @CostOfPurchase,\r\n" +
				"	CoverPriceCurrencyID= @CoverPriceCurrencyID,\r\n" +
				"	CoverPrice= @CoverPrice,\r\n" +
				"	CurrentValue = @CurrentValue,\r\n" +
				"	PurchaseVendorID = @PurchaseVendorID,\r\n" +
				"	AppraiserID= @AppraiserID,\r\n" +
				"	InsurerID= @InsurerID,\r\n" +
				"	DateOfSale = @DateOfSale,\r\n" +
				"	SellingPrice = @SellingPrice,\r\n" +
				"	ConditionID =  @ConditionID,\r\n" +
				"	CoverConditionID = @CoverConditionID,\r\n" +
				"	StorageID = @StorageID,\r\n" +
				"	/* Contents */\r\n" +
				"	SubItems = @SubItems,\r\n" +
				"	Contents = @Contents,\r\n" +
				"	Characters = @Characters,\r\n" +
				"	/* Serial */\r\n" +
				"	SerialIssue = @SerialIssue,\r\n" +
				"	SerialVolume = @SerialVolume,\r\n" +
				"	ISSN = @ISSN,\r\n" +
				"	/* Rating */\r\n" +
				"	Rating = @Rating,\r\n" +
				"	IsRead = @IsRead,\r\n" +
				"	ReadToPage = @ReadToPage,\r\n" +
				"	DateLastRead = @DateLastRead,\r\n" +
				"	Review = @Review,\r\n" +
				"	Awards = @Awards,\r\n" +
				"	OtherReviews = @OtherReviews,\r\n" +
				"	/* Library */\r\n" +
				"	CollectionID = @CollectionID,\r\n" +
				"	LocationID = @LocationID,\r\n" +
				"	Copies = @Copies,\r\n" +
				"	IsTemplate = @IsTemplate,\r\n" +
				"	Loans = @Loans,\r\n" +
				"	/* Documents */\r\n" +
				"	Documents = @Documents,\r\n" +
				"	/* Extras */\r\n" +
				"	Extras = @Extras,\r\n" +
				"	/* Notes */\r\n" +
				"	Notes = @Notes,\r\n" +
				"	/* User */\r\n" +
				"	UserNumber1 = @UserNumber1,\r\n" +
				"	UserNumber2 = @UserNumber2,\r\n" +
				"	UserNumber3 = @UserNumber3,\r\n" +
				"	UserNumber4 = @UserNumber4,\r\n" +
				"	UserNumber5 = @UserNumber5,\r\n" +
				"	UserText1 = @UserText1,\r\n" +
				"	UserText2 = @UserText2,\r\n" +
				"	UserText3 = @UserText3,\r\n" +
				"	UserText4 = @UserText4,\r\n" +
				"	UserText5 = @UserText5,\r\n" +
				"	UserDate1 = @UserDate1,\r\n" +
				"	UserDate2 = @UserDate2,\r\n" +
				"	UserDate3 = @UserDate3,\r\n" +
				"	UserDate4 = @UserDate4,\r\n" +
				"	UserDate5 = @UserDate5,\r\n" +
				"	UserPick1ID = @UserPick1ID,\r\n" +
				"	UserPick2ID = @UserPick2ID,\r\n" +
				"	UserPick3ID = @UserPick3ID,\r\n" +
				"	UserPick4ID = @UserPick4ID,\r\n" +
				"	UserPick5ID = @UserPick5ID,\r\n" +
				"	UserCheck1 = @UserCheck1,\r\n" +
				"	UserCheck2 = @UserCheck2,\r\n" +
				"	UserCheck3 = @UserCheck3,\r\n" +
				"	UserCheck4 = @UserCheck4,\r\n" +
				"	UserCheck5 = @UserCheck5,\r\n" +
				"	UserNotes1 = @UserNotes1,\r\n" +
				"	UserNotes2 = @UserNotes2,\r\n" +
				"	UserNotes3 = @UserNotes3,\r\n" +
				"	UserNotes4 = @UserNotes4,\r\n" +
				"	UserNotes5 = @UserNotes5,\r\n" +
				"	HTML = @HTML\r\n" +
				"	WHERE ID = @ID\r\n" +
				" END";
			// The parameter list and the SET list follow the same grouping, from Title through
			// User and then HTML. A column added to CollectionItem needs both a parameter above
			// and an assignment in the SET list. Without them, every save through this procedure
			// leaves that column unchanged.
			AddSproc("PrintItem_UpdateByID", SQL);
			// Starts the step that registers the lookup text again, this time with an 'ALL'
			// keyword. 'ALL' matches a row when the value equals any of Title, Subtitle, Barcode,
			// LCCN, ISBN, ISBN13, ISSN or Code. Because it is a single WHERE clause per row, an
			// item that matches in two columns still comes back once. Example: an item whose Title
			// and Code are both 'Atlas' returns its ID once for @Field = 'ALL' and @Value =
			// 'Atlas', while two different items titled 'Atlas' return two IDs.
			this.NextStep();
			// Added support for all fields
			SQL = " CREATE PROCEDURE [dbo].[CollectionItem_GetByFieldValue]\r\n" + 
					"				@Field nvarchar(50),\r\n" +
					"				@Value  nvarchar(200)\r\n" +
					" AS\r\n" +
					" -- ALL\r\n" +
					" IF @Field = 'TITLE'\r\n" +
					" BEGIN\r\n" +
					" 	SELECT  ID\r\n" +
					" 	FROM CollectionItem\r\n" +
					" 	WHERE Title = @Value\r\n" +
					" END\r\n" +
					" IF @Field = 'CODE'\r\n" +
					" BEGIN\r\n" +
					" 	SELECT  ID\r\n" +
					" 	FROM CollectionItem\r\n" +
					" 	WHERE Code = @Value\r\n" +
					" END\r\n" +
					" IF @Field = 'BARCODE'\r\n" +
					" BEGIN\r\n" +
					" 	SELECT  ID\r\n" +
					" 	FROM CollectionItem\r\n" +
					" 	WHERE Barcode = @Value\r\n" +
					" END\r\n" +
					" -- PRINT\r\n" +
					" IF @Field = 'ISBN'\r\n" +
					" BEGIN\r\n" +
					" 	SELECT  ID\r\n" +
					" 	FROM CollectionItem\r\n" +
					" 	WHERE ISBN = @Value\r\n" +
					" END\r\n" +
					" IF @Field = 'ISSN'\r\n" +
					" BEGIN\r\n" +
					" 	SELECT  ID\r\n" +
					" 	FROM CollectionItem\r\n" +
					" 	WHERE ISSN = @Value\r\n" +
					" END\r\n" +
					" IF @Field = 'LCCN'\r\n" +
					" BEGIN\r\n" +
					" 	SELECT  ID\r\n" +
					" 	FROM CollectionItem\r\n" +
					" 	WHERE LCCN = @Value\r\n" +
					" END\r\n" +
					" IF @Field = 'ALL'\r\n" +
					" BEGIN\r\n" +
					" 	SELECT  ID\r\n" +
					" 	FROM CollectionItem\r\n" +
					" 	WHERE Title = @Value \r\n" +
					"		OR Subtitle = @Value\r\n" +
					"		OR Barcode = @Value\r\n" +
					"		OR LCCN = @Value\r\n" +
					"		OR ISBN = @Value\r\n" +
					"		OR ISBN13 = @Value\r\n" +
					"		OR ISSN = @Value\r\n" +
					"		OR Code = @Value\r\n" +
					" END";
			// ISBN13 is compared only in the 'ALL' branch. A value held only in ISBN13 is
			// therefore found through 'ALL' but not through the 'ISBN' keyword, which compares the
			// ISBN column alone.
			AddSproc("CollectionItem_GetByFieldValue", SQL);
			// Added support for restricted collections
			this.NextStep();
			// Adds AllowViewAllCollections to membership roles. The next steps give existing roles
			// a value for it and create the MembershipRoleCollectionLink table, which pairs a role
			// with particular collections. MembershipRole_Add and both role read and update
			// procedures below name this column, so it has to exist before they are created.
			this.AddColumn("MembershipRole", "AllowViewAllCollections", "bit", true);
			// Starts the step that fills the new flag for roles that already exist.
			this.NextStep();
			// Only rows still NULL are changed. Every role that existed before the column was
			// added ends up with 1, and a role that already holds 0 is left as it is. Running this
			// statement a second time therefore changes nothing.
			SQL = "UPDATE MembershipRole SET AllowViewAllCollections = 1 WHERE AllowViewAllCollections IS NULL";
			// Passed to ExecuteSQL rather than to one of the add helpers, because it changes data
			// in existing rows instead of adding a schema object.
			ExecuteSQL(SQL);
			// Starts the step that creates the role-to-collection link table and the new
			// MembershipRole_Add.
			this.NextStep();
			// Each link row has its own identity key and two nullable integer columns,
			// CollectionID and MembershipRoleID. There is no foreign key and no unique constraint
			// on the pair, so the same role and collection can be linked twice, and a link can
			// name a collection that has no Collection row. MembershipRoleCollectionLink_List
			// leaves such a link out, and it shows a duplicated pair twice.
			SQL = " CREATE TABLE [dbo].[MembershipRoleCollectionLink](\r\n" +
				"	[ID] [int] IDENTITY(1,1) NOT NULL,\r\n" +
				"	[CollectionID] [int] NULL,\r\n" +
				"	[MembershipRoleID] [int] NULL,\r\n" +
				" CONSTRAINT [PK_MembershipRoleCollection] PRIMARY KEY CLUSTERED\r\n" +
				" (\r\n" +
				"	[ID] ASC\r\n" +
				" ) ON [PRIMARY]\r\n" +
				" ) ON [PRIMARY]";
			// The table and MembershipRole_Add are created inside the same step, with no NextStep
			// between them. MembershipRole_Add depends on the AllowViewAllCollections column from
			// the earlier step, not on this table.
			AddTable("MembershipRoleCollectionLink", SQL);
			// Creates a role from a name alone, with fixed starting permissions. IsInteractive,
			// AllowBrowse and AllowViewAllCollections are set to 1 and every other listed flag to
			// 0. A new role can therefore browse all collections but cannot edit, add, review,
			// print or manage anything until MembershipRole_UpdateByID changes it. Code,
			// Description, the fees, RenewalPeriod, ExpiryDate and LoanSchemeID are not supplied
			// and take whatever the table gives unlisted columns. The VALUES lines line up four to
			// a line with the column lines above, which makes a change easy to check.
			SQL = " CREATE PROCEDURE [dbo].[MembershipRole_Add]\r\n" + 
			  "			@Name nvarchar(100),\r\n" +
			  "			@ID int OUTPUT\r\n" +
			  " AS\r\n" +
			  " INSERT INTO MembershipRole(Name, IsInteractive, HasExpiryDate, IsJoiningFeePayable,\r\n" +
			  "						IsRenewalRequired, IsRenewalFeePayable, AllowBrowse, AllowEdit,\r\n" +
			  "						AllowReview, AllowAddNew, AllowPrint, AllowManageLoans,\r\n" +
			  "						AllowManageAllLoans, AllowManageAccounts, AllowManageAllAccounts, AllowEditLogin,\r\n" +
			  "						AllowEditPersonal, AllowEditMembership, AllowEditSettings, AllowViewAllCollections)\r\n" +
			  " VALUES (@Name, 1, 0, 0,\r\n" +
			  "		0, 0, 1, 0,\r\n" +
			  "  		0, 0, 0, 0,\r\n" +
			  "		0, 0, 0, 0,\r\n" +
			  "		0, 0, 0, 1)\r\n" +
			  " SET @ID = SCOPE_IDENTITY()";
			// SCOPE_IDENTITY in this text returns the identity made by this INSERT, not one made
			// by a trigger it fires. That value goes back to the caller through the @ID output
			// parameter.
			AddSproc("MembershipRole_Add", SQL);
			// Starts the step for adding a single role-to-collection link.
			this.NextStep();
			// Inserts one link and returns its new identity through @ID. It does not look for an
			// existing pair, so a caller that wants one link per role and collection has to check
			// with MembershipRoleCollectionLink_DoesLinkExistForRole first. The returned @ID is
			// the value MembershipRoleCollectionLink_Remove later takes.
			SQL = " CREATE PROCEDURE [dbo].[MembershipRoleCollectionLink_Add]\r\n" + 
				"            @CollectionID int,\r\n" +
				"		 	@MembershipRoleID int,\r\n" +
				"		 	@ID int OUTPUT\r\n" +
				" AS\r\n" +
				" INSERT INTO MembershipRoleCollectionLink(CollectionID, MembershipRoleID)\r\n" +
				" VALUES(@CollectionID, @MembershipRoleID)\r\n" +
				" SET @ID = SCOPE_IDENTITY()";
			// Like MembershipRole_Add, this body has no BEGIN ... END. A procedure body runs to
			// the end of the batch it was created in, so the INSERT and the SET together form the
			// body.
			AddSproc("MembershipRoleCollectionLink_Add", SQL);
			// Starts the step for the link existence test.
			this.NextStep();
			// Sets @Result to 1 when at least one link row pairs the collection with the role, and
			// to 0 otherwise. The >= 1 test also gives 1 for a duplicated pair. Example: two rows
			// for collection 4 and role 2 give @Count 2 and @Result 1, and no rows give @Count 0
			// and @Result 0. COUNT returns 0 rather than NULL on no rows, so @Result is always
			// set. With ANSI_NULLS on, a NULL @CollectionID or @MembershipRoleID matches no row
			// and gives 0.
			SQL = " CREATE PROCEDURE [dbo].[MembershipRoleCollectionLink_DoesLinkExistForRole]\r\n" +
				"				@CollectionID int,\r\n" +
				"				@MembershipRoleID int,\r\n" +
				"				@Result bit output\r\n" +
				" AS\r\n" +
				" BEGIN\r\n" +
				"    DECLARE @Count int\r\n" +
				"    SELECT @Count = COUNT(ID)\r\n" +
				"    FROM MembershipRoleCollectionLink\r\n" +
				"    WHERE CollectionID = @CollectionID\r\n" +
				"    AND MembershipRoleID = @MembershipRoleID\r\n" +
				"	IF (@Count >= 1)\r\n" +
				"		SET @Result = 1\r\n" +
				"	ELSE\r\n" +
				"       SET @Result = 0\r\n" +
				" END";
			// The answer comes back through the @Result output parameter, not a result set.
			// Callers therefore read the parameter after the command has run, not a data reader.
			AddSproc("MembershipRoleCollectionLink_DoesLinkExistForRole", SQL);
			// Starts the step for removing a link.
			this.NextStep();
			// Deletes one link by its own ID, not by collection and role. A caller holding only
			// the pair gets the ID from the first column of MembershipRoleCollectionLink_List. An
			// ID that matches no row deletes nothing and raises no error. For a duplicated pair,
			// only the row with the given ID is removed and the other still counts as a link.
			SQL = " CREATE PROCEDURE [dbo].[MembershipRoleCollectionLink_Remove]\r\n" + 
				"            @ID int\r\n" +
				" AS\r\n" +
				" DELETE FROM MembershipRoleCollectionLink\r\n" +
				" WHERE ID = @ID\r\n";
			// The text ends with a line break and has no BEGIN ... END, so the single DELETE is
			// the whole body.
			AddSproc("MembershipRoleCollectionLink_Remove", SQL);
			// Starts the step that redefines the single-role read with the new collection flag.
			this.NextStep();
			// Returns one role with all its columns, with AllowViewAllCollections last. An ID that
			// matches no row returns an empty result set. For roles that existed before this
			// upgrade, the column holds 1 after the earlier UPDATE. For roles made by
			// MembershipRole_Add, it also starts as 1.
			SQL = " CREATE PROCEDURE [dbo].[MembershipRole_GetByID]\r\n" + 
				" 				    @ID int\r\n" +
				" AS\r\n" +
				" BEGIN\r\n" +
				"	SELECT ID,\r\n" +
				"		Code,\r\n" +
				"		Name,\r\n" +
				"		Description,\r\n" +
				"		IsInteractive,\r\n" +
				"		HasExpiryDate,\r\n" +
				"		ExpiryDate,\r\n" +
				"		IsJoiningFeePayable,\r\n" +
				"		JoiningFee,\r\n" +
				"		IsRenewalRequired,\r\n" +
				"		RenewalPeriod,\r\n" +
				"		IsRenewalFeePayable,\r\n" +
				"		RenewalFee,\r\n" +
				"		AllowBrowse,\r\n" +
				"		AllowEdit,\r\n" +
				"		AllowReview,\r\n" +
				"		AllowAddNew,\r\n" +
				"		AllowPrint,\r\n" +
				"		AllowManageLoans,\r\n" +
				"		AllowManageAllLoans,\r\n" +
				"		AllowManageAccounts,\r\n" +
				"		AllowManageAllAccounts,\r\n" +
				"		AllowEditLogin,\r\n" +
				"		AllowEditPersonal,\r\n" +
				"		AllowEditMembership,\r\n" +
				"		AllowEditSettings,\r\n" +
				"		LoanSchemeID,\r\n" +
				"		AllowViewAllCollections\r\n" +
				"	FROM MembershipRole\r\n" +
				"	WHERE ID = @ID\r\n" +
				" END";
			// ExpiryDate, JoiningFee, RenewalPeriod, RenewalFee and LoanSchemeID are not set by
			// MembershipRole_Add. For a role made there and not yet updated, these come back as
			// whatever the table stored for unlisted columns.
			AddSproc("MembershipRole_GetByID", SQL);
			// Starts the step that redefines the role update with the new collection flag.
			this.NextStep();
			// Overwrites every role column except ID with the values passed, including
			// AllowViewAllCollections. Every parameter is required, so turning on one permission
			// means passing the current values of all the rest, and a NULL passed in is stored as
			// NULL. The link rows in MembershipRoleCollectionLink are not touched. Clearing or
			// setting AllowViewAllCollections therefore adds no link and removes none.
			SQL = " CREATE PROCEDURE [dbo].[MembershipRole_UpdateByID]\r\n" + 
				"				-- Details\r\n" +
				"				@ID int,\r\n" +
				"				@Code nvarchar(50),\r\n" +
				"				@Name nvarchar(100),\r\n" +
				"				@Description nvarchar(200),\r\n" +
				"				@IsInteractive bit,\r\n" +
				"				-- Membership\r\n" +
				"				@IsJoiningFeePayable bit,\r\n" +
				"				@JoiningFee Decimal(18,2),\r\n" +
				"				@IsRenewalRequired bit,\r\n" +
				"				@RenewalPeriod int,\r\n" +
				"				@IsRenewalFeePayable bit,\r\n" +
				"				@RenewalFee Decimal(18,2),\r\n" +
				"				@HasExpiryDate bit,\r\n" +
				"				@ExpiryDate DateTime,\r\n" +
				"				-- Permissions\r\n" +
				"				@AllowBrowse bit,\r\n" +
				"				@AllowEdit bit,\r\n" +
				"				@AllowReview bit,\r\n" +
				"				@AllowAddNew bit,\r\n" +
				"				@AllowPrint bit,\r\n" +
				"				@AllowManageLoans bit,\r\n" +
				"				@AllowManageAllLoans bit,\r\n" +
				"				@AllowManageAccounts bit,\r\n" +
				"				@AllowManageAllAccounts bit,\r\n" +
				"				@AllowEditLogin bit,\r\n" +
				"				@AllowEditPersonal bit,\r\n" +
				"				@AllowEditMembership bit,\r\n" +
				"				@AllowEditSettings bit,\r\n" +
				"				-- Loans\r\n" +
				"				@LoanSchemeID int,\r\n" +
				"				-- Collections\r\n" +
				"				@AllowViewAllCollections bit\r\n" +
				" AS\r\n" +
				" BEGIN\r\n" +
				"	UPDATE MembershipRole\r\n" +
				"	SET\t-- Details\r\n" +
				"		Code = @Code,\r\n" +
				"		Name = @Name,\r\n" +
				"		Description = @Description,\r\n" +
				"		IsInteractive = @IsInteractive,\r\n" +
				"		-- Membership\r\n" +
				"		IsJoiningFeePayable = @IsJoiningFeePayable,\r\n" +
				"		JoiningFee = @JoiningFee,\r\n" +
				"		IsRenewalRequired = @IsRenewalRequired,\r\n" +
				"		RenewalPeriod = @RenewalPeriod,\r\n" +
				"		IsRenewalFeePayable = @IsRenewalFeePayable,\r\n" +
				"		RenewalFee = @RenewalFee,\r\n" +
				"		HasExpiryDate = @HasExpiryDate,\r\n" +
				"		ExpiryDate = @ExpiryDate,\r\n" +
				"		-- Permissions\r\n" +
				"		AllowBrowse = @AllowBrowse,\r\n" +
				"		AllowEdit = @AllowEdit,\r\n" +
				"		AllowReview = @AllowReview,\r\n" +
				"		AllowAddNew = @AllowAddNew,\r\n" +
				"		AllowPrint = @AllowPrint,\r\n" +
				"		AllowManageLoans = @AllowManageLoans,\r\n" +
				"		AllowManageAllLoans = @AllowManageAllLoans,\r\n" +
				"		AllowManageAccounts = @AllowManageAccounts,\r\n" +
				"		AllowManageAllAccounts = @AllowManageAllAccounts,\r\n" +
				"		AllowEditLogin = @AllowEditLogin,\r\n" +
				"		AllowEditPersonal = @AllowEditPersonal,\r\n" +
				"		AllowEditMembership = @AllowEditMembership,\r\n" +
				"		AllowEditSettings = @AllowEditSettings,\r\n" +
				"		-- Loans\r\n" +
				"		LoanSchemeID = @LoanSchemeID,\r\n" +
				"		-- Collections\r\n" +
				"		AllowViewAllCollections = @AllowViewAllCollections\r\n" +
				"	WHERE ID = @ID\r\n" +
				" END";
			// The '-- Details', '-- Permissions' and similar markers inside the text are T-SQL
			// line comments, each ended by the \r\n after it. The one on the same line as SET
			// therefore ends before Code = @Code and does not swallow the assignments that follow.
			AddSproc("MembershipRole_UpdateByID", SQL);
			// Starts the step for listing the collections linked to a role.
			this.NextStep();
			// Lists the collections linked to one role. Each row starts with the link's own ID,
			// for use with MembershipRoleCollectionLink_Remove, followed by the collection's ID,
			// Code, Name and Description. The comma join keeps only links whose CollectionID
			// matches a Collection row, so a link to a removed collection is not listed, though it
			// still makes the existence test return 1. Example: role 2 linked to collections named
			// 'B' and 'A' lists 'A' first, because rows sort by C.Name.
			SQL = " CREATE PROCEDURE [dbo].[MembershipRoleCollectionLink_List]\r\n" + 
				"		         @MembershipRoleID int\r\n" +
				" AS\r\n" +
				" SELECT MCG.ID,\r\n" +
				"	   MCG.CollectionID,\r\n" +
				"       C.Code,\r\n" +
				"       C.Name,\r\n" +
				"       C.Description\r\n" +
				" FROM MembershipRoleCollectionLink MCG, Collection C\r\n" +
				" WHERE MCG.MembershipRoleID = @MembershipRoleID\r\n" +
				" AND  C.ID = MCG.CollectionID\r\n" +
				" ORDER BY C.Name";
			// MCG and C are aliases for the link table and Collection. C.ID = MCG.CollectionID is
			// the join condition and MCG.MembershipRoleID = @MembershipRoleID is the filter, so
			// rewriting the comma join as an explicit JOIN must keep both conditions.
			AddSproc("MembershipRoleCollectionLink_List", SQL);
			// A last NextStep after the final procedure, with no further work before the method
			// returns.
			this.NextStep();

            // Returns true on every path through this method. Nothing above feeds a false result,
            // so the return value does not depend on how any single step went.
            return true;
        }
        #endregion RunUpdatesFor10004
	}
}
