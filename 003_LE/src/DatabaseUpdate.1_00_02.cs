/*
 * Every schema change for this level is a T-SQL string built in place and passed to one of the
 * class helpers AddTable, AddColumn, AddSproc or ExecuteSQL, with NextStep called between changes.
 * The steps run in a fixed order that the database itself needs. Tables come before the seed rows
 * that fill them, and new CollectionItem columns come before the UPDATE statements and procedures
 * that name them. DatabaseField is emptied before it is refilled. The method relies on state
 * shared across the partial class: listOfErrors, currentStep and countOfSteps are reset at the
 * start of the run.
 */
using System;
using System.Data.SqlClient;

namespace LE
{
   public partial class DatabaseUpdate
   {
      #region 1.0.002

      /// <summary>
      /// The body has no branch and no early return, so every step below is reached in order unless
      /// a call throws. The result is the literal true at the end, whatever happened in the
      /// helpers.
      /// </summary>
      private bool RunUpdatesFor10002()
		{
			// One variable holds every script. Each block assigns it completely before the
			// matching helper call. A block that built its text without assigning sql would pass
			// the previous block's script to the helper a second time.
			string sql = string.Empty;
			// Cleared before the first step, so nothing left from an earlier run or update level
			// is still in the list when this level's steps begin.
			listOfErrors.Clear();
			// The counter is reset before the first NextStep call, so this level's progress starts
			// from zero instead of continuing from whatever level ran before.
			currentStep = 0;
			// This is the total that this level's steps are counted against. If a step is added to
			// or removed from the sequence below, this figure is the one to keep in step with the
			// NextStep calls.
			countOfSteps = 64;
			// This call comes before any schema change, so the counter has already moved once when
			// the Subscription table is created.
			NextStep();
			//-------------------------------------------------------------------
			// Create subscription table
			//-------------------------------------------------------------------
			sql = " CREATE TABLE [dbo].[Subscription](\r\n" +
					"	[ID] [int] IDENTITY(1,1) NOT NULL,\r\n" +
					"	[CollectionItemID] [int] NULL,\r\n" +
					"	[StartDate] [datetime] NULL,\r\n" +
					"	[IssuesPerVolume] [int] NULL,\r\n" +
					"	[Cost] [decimal](18, 2) NULL,\r\n" +
					"	[DeliveryDay] [int] NULL,\r\n" +
					"	[FrequencyID] [int] NULL,\r\n" +
					"	[SubscriptionByDuration] [bit] NULL,\r\n" +
					"	[DurationType] [nvarchar](10) COLLATE SQL_Latin1_General_CP1_CI_AS NULL,\r\n" +
					"	[Duration] [int] NULL,\r\n" +
					"	[Issues] [int] NULL,\r\n" +
					"	[IssuesReceived] [int] NULL,\r\n" +
					" CONSTRAINT [PK_Subscription] PRIMARY KEY CLUSTERED \r\n" +
					" (\r\n" +
					"	[ID] ASC\r\n" +
					" ) ON [PRIMARY]\r\n" +
					" ) ON [PRIMARY]";
			// AddTable receives the table name together with the full CREATE script. Every column
			// except the identity ID is nullable, so rows made through Subscription_Add below hold
			// only CollectionItemID and the three zeroed fields until Subscription_UpdateByID
			// fills in the rest. Cost is decimal(18,2), so SQL Server rounds a value such as
			// 12.345 to 12.35 when it is stored. IDENTITY(1,1) numbers the first row 1, the next
			// 2, and so on.
			this.AddTable("Subscription", sql);
			this.NextStep();
			//-------------------------------------------------------------------
			// Create frequency table
			//-------------------------------------------------------------------
			sql = " CREATE TABLE [dbo].[Frequency](\r\n" +
					"	[ID] [int] IDENTITY(1,1) NOT NULL,\r\n" +
					"	[Description] [nvarchar](50) COLLATE SQL_Latin1_General_CP1_CI_AS NULL,\r\n" +
					"	[Value] [decimal](18, 2) NULL,\r\n" +
					"	[DurationType] [nvarchar](10) COLLATE SQL_Latin1_General_CP1_CI_AS NULL,\r\n" +
					" CONSTRAINT [PK_Frequency] PRIMARY KEY CLUSTERED \r\n" +
					" (\r\n" +
					"	[ID] ASC\r\n" +
					" ) ON [PRIMARY]\r\n" +
					" ) ON [PRIMARY]";
			// Frequency has to exist before the seeding INSERT in the next block runs against it.
			// DurationType is nvarchar(10), which is enough for the 'WEEKS' and 'MONTHS' values
			// written there and by Subscription_UpdateByID.
			this.AddTable("Frequency", sql);
			this.NextStep();
			//-------------------------------------------------------------------
			// Insert the list of frequences
			//-------------------------------------------------------------------
			sql = " INSERT INTO frequency(Description, Value, DurationType) VALUES('Daily', 7, 'WEEKS')" +
					" INSERT INTO frequency(Description, Value, DurationType) VALUES('Weekly', 1, 'WEEKS')" +
					" INSERT INTO frequency(Description, Value, DurationType) VALUES('Bi-Weekly', 2, 'WEEKS')" + 
					" INSERT INTO frequency(Description, Value, DurationType) VALUES('Fortnightly', 0.50, 'WEEKS')" +
					" INSERT INTO frequency(Description, Value, DurationType) VALUES('Monthly', 1, 'MONTHS')" +
					" INSERT INTO frequency(Description, Value, DurationType) VALUES('Quarterly', 3, 'MONTHS')" +
					" INSERT INTO frequency(Description, Value, DurationType) VALUES('Bi-Annualy', 6, 'MONTHS')" +
					" INSERT INTO frequency(Description, Value, DurationType) VALUES('Annualy', 12, 'MONTHS')";
			// The eight INSERT statements are joined into one batch. Each fragment begins with a
			// space so that one statement does not run into the next. On the newly created table
			// they receive IDs 1 to 8 in the order listed, which is the order any stored
			// FrequencyID refers to. Because Value is decimal(18,2), the 0.50 is kept exactly as
			// written. Frequency_List returns these rows sorted by Description, not by ID.
			ExecuteSQL(sql);
			this.NextStep();
			//-------------------------------------------------------------------
			// Create ToDo table
			//-------------------------------------------------------------------
			sql = " CREATE TABLE [dbo].[ToDo](" +
					"	[ID] [int] IDENTITY(1,1) NOT NULL," +
					"	[UserID] [int] NULL," + 
					"	[DueDate] [datetime] NULL," + 
					"	[Subject] [nvarchar](200) COLLATE SQL_Latin1_General_CP1_CI_AS NULL," +
					"	[Details] [ntext] COLLATE SQL_Latin1_General_CP1_CI_AS NULL," +
					"	[Priority] [int] NULL," +
					"	[PercentComplete] [int] NULL," +
					"	[IsComplete] [bit] NULL," +
					" CONSTRAINT [PK_ToDo] PRIMARY KEY CLUSTERED (" +
					"	[ID] ASC" +
					" ) ON [PRIMARY]" +
					" ) ON [PRIMARY] TEXTIMAGE_ON [PRIMARY]";
			// Unlike the first two tables, these fragments carry no line breaks, so each one
			// starts with a tab or a space to keep tokens apart after concatenation. Drop that
			// leading whitespace when editing and keywords such as ON and PRIMARY can fuse with
			// the text before them. TEXTIMAGE_ON is present because Details is ntext. SQL Server
			// accepts that clause only on a table that has large text or image columns, which is
			// why Favorite below has no such clause.
			this.AddTable("ToDo", sql);
			this.NextStep();
			//-------------------------------------------------------------------
			// Create favorite list table
			//-------------------------------------------------------------------
			sql = " CREATE TABLE [dbo].[Favorite](" +
					"	[ID] [int] IDENTITY(1,1) NOT NULL," +
					"	[UserID] [int] NULL," + 
					"	[Name] [nvarchar](200) COLLATE SQL_Latin1_General_CP1_CI_AS NULL," +
					" CONSTRAINT [PK_Favorite] PRIMARY KEY CLUSTERED (" +
					"	[ID] ASC" +
					" ) ON [PRIMARY]" +
					" ) ON [PRIMARY]";
			// A Favorite row is a named list owned by a UserID. Its entries live in FavoriteItem
			// and are linked only by the FavoriteID column, with no foreign key declared. For that
			// reason Favorite_RemoveByID deletes the child rows itself before deleting the list.
			this.AddTable("Favorite", sql);
			this.NextStep();
			//-------------------------------------------------------------------
			// Create favorite list items table
			//-------------------------------------------------------------------
			sql = " CREATE TABLE [dbo].[FavoriteItem](" +
					"	[ID] [int] IDENTITY(1,1) NOT NULL," +
					"	[ItemIndex] [int] NULL," +
					"	[FavoriteID] [int] NULL," +
					"	[CollectionItemID] [int] NULL," +
					" CONSTRAINT [PK_FavoriteItem] PRIMARY KEY CLUSTERED (" +
					"	[ID] ASC" +
					" ) ON [PRIMARY]" +
					" ) ON [PRIMARY]";
			// ItemIndex holds an entry's position in its list. FavoriteItem_Add sets it,
			// FavoriteItem_UpdateIndex rewrites it and FavoriteItem_List sorts by it. Nothing in
			// the table stops the same CollectionItemID from appearing twice in one list.
			// Duplicates are kept out only by the count check inside FavoriteItem_Add.
			this.AddTable("FavoriteItem", sql);
			this.NextStep();
			//-------------------------------------------------------------------
			// Create collection item usage table
			//-------------------------------------------------------------------
			sql = " CREATE TABLE [dbo].[CollectionItemUsage](" +
					"	[ID] [int] IDENTITY(1,1) NOT NULL," + 
					"	[CollectionItemID] [int] NULL," +
					"	[Date] [int] NULL," + 
					"	[Comment] [ntext] COLLATE SQL_Latin1_General_CP1_CI_AS NULL,"+
					"	[Rating] [decimal](18, 2) NULL,"+
					" CONSTRAINT [PK_CollectionItemUsage] PRIMARY KEY CLUSTERED (" +
					"	[ID] ASC" +
					" ) ON [PRIMARY]" +
					" ) ON [PRIMARY] TEXTIMAGE_ON [PRIMARY]";
			this.AddTable("CollectionItemUsage", sql);
			this.NextStep();
			//-------------------------------------------------------------------
			// Add extra columns to collection item
			//-------------------------------------------------------------------
			this.AddColumn("CollectionItem", "CreatedByUserID", "int", true);
			this.NextStep();
			// CreatedByUserID, added just above, is written only by PrintItem_Add.
			// LastEditedByUserID is written only by PrintItem_UpdateByID. DateOfLastChange is
			// written by both, so it records creation time until the first edit replaces it.
			this.AddColumn("CollectionItem", "LastEditedByUserID", "int", true);
			this.NextStep();
			this.AddColumn("CollectionItem", "DateOfLastChange", "datetime", true);
			this.NextStep();
			// IsSerial is added as a bit column. The UPDATE after the next call depends on this
			// column already existing, so the two must stay in this order.
			this.AddColumn("CollectionItem", "IsSerial", "bit", true);
			this.NextStep();
			// Existing rows get IsSerial = 0 in place of NULL, because a NULL passes neither an
			// IsSerial = 0 test nor an IsSerial = 1 test. Only NULL rows are touched, so running
			// the statement again changes nothing.
			this.ExecuteSQL("UPDATE CollectionItem SET IsSerial = 0 WHERE IsSerial IS NULL");
			// The nvarchar(50) size matches the @ISSN parameter of PrintItem_UpdateByID. The
			// DatabaseField row for ISSN later in this method leaves Length NULL.
			this.AddColumn("CollectionItem", "ISSN", "nvarchar(50)", true);
			this.NextStep();
			// SerialIssue and SerialVolume are the keys the SerialIssue_* procedures use to
			// locate, count and find the latest issue of a subscription. Both are plain ints with
			// no default.
			this.AddColumn("CollectionItem", "SerialIssue", "int", true);
			this.NextStep();
			this.AddColumn("CollectionItem", "SerialVolume", "int", true);
			this.NextStep();
			// SubscriptionID ties a CollectionItem row to a Subscription row. PrintItem_Add sets
			// it at creation and PrintItem_UpdateByID never changes it.
			this.AddColumn("CollectionItem", "SubscriptionID", "int", true);
			this.NextStep();
			// Existing rows receive -1 where they hold NULL. CollectionItemCopy_ListByParentID
			// lists copies only when SubscriptionID = -1, and NULL = -1 is never true, so copies
			// left at NULL would drop out of that list. The column must exist before this
			// statement runs.
			this.ExecuteSQL("UPDATE CollectionItem SET SubscriptionID = -1 WHERE SubscriptionID IS NULL");
			// IsTemplate must exist before the following UPDATE and before
			// CollectionItem_ListByTemplate and the PrintItem procedures are created.
			this.AddColumn("CollectionItem", "IsTemplate", "bit", true);
			this.NextStep();
			// Existing rows become non-templates. CollectionItem_ListByTemplate selects only
			// IsTemplate = 1, so rows still at NULL would also have been left out, but storing 0
			// gives every row a definite value. Only NULL rows are changed.
			this.ExecuteSQL("UPDATE CollectionItem SET IsTemplate = 0 WHERE IsTemplate IS NULL");
			// Loans is ntext. PrintItem_UpdateByID writes it and PrintItem_GetByID reads it.
			// Because CollectionItem already exists, SQL Server checks column names against it
			// when those procedures are created, so every AddColumn above has to run before them.
			this.AddColumn("CollectionItem", "Loans", "ntext", true);
			//----------------------------------------------------------------
			// Create sproc for PrintItem_Add
			//----------------------------------------------------------------
			sql = " CREATE PROCEDURE  [dbo].[PrintItem_Add]\r\n" +
					"			@CreatedByUserID int,\r\n" +
					"			@DateOfLastChange datetime,\r\n" +
					"			@MediaTypeID int,\r\n" +
					"			@ParentID int,\r\n" +
					"			@IsTemplate bit,\r\n" +
					"			@IsCopy bit,\r\n" +
					"			@SubscriptionID int,\r\n" +
					"			@IsSerial bit,\r\n" +
					"			@SerialVolume int,\r\n" +
					"			@SerialIssue int,\r\n" +
					"			@Title nvarchar(200),\r\n" +
					"			@Code nvarchar(50),\r\n" +
					"			@ID int OUTPUT\r\n" +
					" AS\r\n" +
					" INSERT INTO \tCollectionItem(\r\n" +
					"				CreatedByUserID,\r\n" +
					"				DateOfLastChange,\r\n" +
					"				MediaTypeID,\r\n" +
					"				ParentID,\r\n" +
					"				IsTemplate,\r\n" +
					"				IsCopy,\r\n" +
					"				SubscriptionID,\r\n" +
					"				/* Title */\r\n" +
					"				Title,\r\n" +
					"				Code,\r\n" +
					"				/* Description */\r\n" +
					"				IsSerial,\r\n" +
					"				IsIllustrated,\r\n" +
					"				IsCollectable,\r\n" +
					"				IsAutographed,\r\n" +
					"				IsElectronic,\r\n" +
					"				RunningTime,\r\n" +
					"				/* Publication */\r\n" +
					"				DateOfPublication,\r\n" +
					"				DateOfCopyright,\r\n" +
					"				OriginalDateOfPublication,\r\n" +
					"				OriginalDateOfCopyright,\r\n" +
					"				/* Valuation */\r\n" +
					"				DateOfPurchase,\r\n" +
					"				IsForSale,\r\n" +
					"				DateOfSale,\r\n" +
					"				/* Serial */\r\n" +
					"				SerialVolume,\r\n" +
					"				SerialIssue,\r\n" +
					"				/* Rating */\r\n" +
					"				Rating,\r\n" +
					"				IsRead,\r\n" +
					"				DateLastRead,\r\n" +
					"				/* Library */\r\n" +
					"				/* User */\r\n" +
					"				UserDate1,\r\n" +
					"				UserDate2,\r\n" +
					"				UserDate3,\r\n" +
					"				UserDate4,\r\n" +
					"				UserDate5,\r\n" +
					"				UserCheck1,\r\n" +
					"				UserCheck2,\r\n" +
					"				UserCheck3,\r\n" +
					"				UserCheck4,\r\n" +
					"				UserCheck5\r\n" +
					"			  )\r\n" +
					" VALUES (\r\n" +
					"		@CreatedByUserID,\r\n" +
					"		@DateOfLastChange,\r\n" +
					"		@MediaTypeID,\r\n" +
					"		@ParentID,\r\n" +
					"		@IsTemplate,\r\n" +
					"		@IsCopy, \r\n" +
					"		@SubscriptionID,\r\n" +
					"		/* Title */\r\n" +
					"		@Title,\r\n" +
					"		@Code,\r\n" +
					"		/* Description */\r\n" +
					"		@IsSerial, /* Is serial */\r\n" +
					"		0, /* Is illustrated */\r\n" +
					"		0, /* Is collectable */\r\n" +
					"		0, /* Is autographed */\r\n" +
					"		0, /* Is EBook */\r\n" +
					"		0, /* Running time */\r\n" +
					"		/* Publication */\r\n" +
					"		0, /* Published date */\r\n" +
					"		0, /* Copyright date  */\r\n" +
					"		0, /* Original Published date */\r\n" +
					"		0, /* Original Copyright date */\r\n" +
					"		/* Valuation */\r\n" +
					"		0, /* Purchase date */\r\n" +
					"		0, /* Is for sale */\r\n" +
					"		0, /* Date of sale */\r\n" +
					"		/* Serial */\r\n" +
					"		@SerialVolume,\r\n" +
					"		@SerialIssue,\r\n" +
					"		/* Rating */\r\n" +
					"		0, /* Rating */\r\n" +
					"		0, /* Read */\r\n" +
					"		0, /* Last read */\r\n" +
					"		/* Library */\r\n" +
					"		/* User */\r\n" +
					"		0, /* User date 1 */\r\n" +
					"		0, /* User date 2 */\r\n" +
					"		0, /* User date 3 */\r\n" +
					"		0, /* User date 4 */\r\n" +
					"		0, /* User date 5 */\r\n" +
					"		0, /* User check 1 */\r\n" +
					"		0, /* User check 2 */\r\n" +
					"		0, /* User check 3 */\r\n" +
					"		0, /* User check 4 */\r\n" +
					"		0  /* User check 5 */\r\n" +
					"	 )\r\n" +
					" SET @ID = SCOPE_IDENTITY()";
			// AddSproc receives the procedure name together with its CREATE script. The INSERT
			// column list and the VALUES list are matched by position. For example, Title is
			// eighth in both, so it receives @Title. Adding a column to one list and not the other
			// shifts every value after it. Every column given a literal 0 starts at zero rather
			// than NULL; columns not named keep their table default. SCOPE_IDENTITY returns the ID
			// created by this INSERT in this procedure's scope, not one created by a trigger, and
			// that ID comes back through @ID.
			this.AddSproc("PrintItem_Add", sql);
			this.NextStep();
			//----------------------------------------------------------------
			// Create sproc for PrintItem_UpdateByID
			//----------------------------------------------------------------
			sql = " CREATE PROCEDURE  [dbo].[PrintItem_UpdateByID]\r\n" +
					"	        @ID int,\r\n" +
					"			@LastEditedByUserID int,\r\n" +
					"			@DateOfLastChange datetime,\r\n" +
					"	        /* Title */\r\n" +
					"	        @Title nvarchar(200),\r\n" +
					"	        @SubTitle nvarchar(200),\r\n" +
					"	        @Code nvarchar(50),\r\n" +
					"	        @StatusID int,\r\n" +
					"           /* Classification */\r\n" +
					"	        @Barcode nvarchar(50),\r\n" +
					"	        @ISBN nvarchar(50),\r\n" +
					"	        @LCCN nvarchar(50),\r\n" +
					"	        @Dewey nvarchar(50),\r\n" +
					"	        @SeriesID int,\r\n" +
					"	        @Volume int,\r\n" +
					"	        @Summary ntext,\r\n" +
					"			@Artists ntext,\r\n" +
					"			@Categories ntext,\r\n" +
					"			@Keywords ntext,\r\n" +
					"			/* Description */\r\n" +
					"	        @NoOfPages int,\r\n" +
					"	        @FormatID int,\r\n" +
					"			@IsSerial int,\r\n" +
					"	        @PaperTypeID int,\r\n" +
					"			@TypeFaceID int,\r\n" +
					"			@Dimensions nvarchar(50),\r\n" +
					"	        @Height Decimal(18,2),\r\n" +
					" 	        @Width Decimal(18,2),\r\n" +
					"       	@Depth Decimal(18,2),\r\n" +
					"	        @IsIllustrated bit,\r\n" +
					"	        @IsCollectable bit,\r\n" +
					"	        @IsAutographed bit,\r\n" +
					"	        @Dedication ntext,\r\n" +
					"	        @IsElectronic bit,\r\n" +
					"	        @NameOfElectronicFile nvarchar(250),\r\n" +
					"	        @FileFormatID int,\r\n" +
					"	        @RunningTime Decimal(18,2),\r\n" +
					"	        @CaseTypeID int,\r\n" +
					"	        @NoOfFiles int,\r\n" +
					"           /* Publication */\r\n" +
					"	        @PublisherID int,\r\n" +
					"	        @DateOfPublication int,\r\n" +
					"	        @DateOfCopyright int,\r\n" +
					"	        @CountryOfPublicationID int,\r\n" +
					"	        @PrinterID int,\r\n" +
					" 	        @LanguageID int,\r\n" +
					"	        @Edition int,\r\n" +
					"	        @Printing int,\r\n" +
					"	        @OriginalTitle nvarchar(200),\r\n" +
					"	        @OriginalSubTitle nvarchar(200),\r\n" +
					"	        @OriginalPublisherID int,\r\n" +
					"	        @OriginalDateOfPublication int,\r\n" +
					"	        @OriginalDateOfCopyright int,\r\n" +
					"	        @OriginalCountryOfPublicationID int,\r\n" +
					"	        @OriginalPrinterID int,\r\n" +
					"	        @OriginalLanguageID int,\r\n" +
					"	        @OriginalSeriesID int,\r\n" +
					"	        @OriginalVolume int,\r\n" +
					"           /* Valuation */\r\n" +
					"	        @DateOfPurchase int,\r\n" +
					"         	@PurchaseCurrencyID int,\r\n" +
					"	        @CostOfPurchase decimal(18,2),\r\n" +
					"            @CoverPriceCurrencyID int,\r\n" +
					"	        @CoverPrice decimal(18,2),\r\n" +
					"	        @CurrentValue decimal(18,2),\r\n" +
					"			@PurchaseVendorID int,\r\n" +
					"	        @AppraiserID int,\r\n" +
					"            @InsurerID int,\r\n" +
					"			@IsForSale bit,\r\n" +
					"	        @DateOfSale int,\r\n" +
					"	        @SellingPrice decimal(18,2),\r\n" +
					"	        @ConditionID int,\r\n" +
					"         	@CoverConditionID int,\r\n" +
					"            @StorageID int,\r\n" +
					"			/* Contents */\r\n" +
					"			@SubItems ntext,\r\n" +
					"			@Contents ntext,\r\n" +
					"			@Characters ntext,\r\n" +
					"			/* Serial */\r\n" +
					"			@SerialIssue int,\r\n" +
					"			@SerialVolume int,\r\n" +
					"			@ISSN nvarchar(50),\r\n" +
					"           /* Rating */\r\n" +
					"	        @Rating Decimal(18,2),\r\n" +
					"	        @IsRead bit,\r\n" +
					"	        @ReadToPage int,\r\n" +
					"        	@DateLastRead int,\r\n" +
					" 	        @Review ntext,\r\n" +
					"			@Awards ntext,\r\n" +
					"			@OtherReviews ntext,\r\n" +
					"	        /* Library */\r\n" +
					"	        @CollectionID int,\r\n" +
					" 	        @LocationID int,\r\n" +
					"			@Copies int,\r\n" +
					"			@IsTemplate bit,\r\n" +
					"			@Loans ntext,\r\n" +
					"	        /* Documents */\r\n" +
					"			@Documents ntext,\r\n" +
					"	        /* Extras */\r\n" +
					"			@Extras ntext,\r\n" +
					"	        /* Notes */\r\n" +
					"	        @Notes ntext,\r\n" +
					"	        /* User */\r\n" +
					"	        @UserNumber1 int,\r\n" +
					"	        @UserNumber2 int,\r\n" +
					"	        @UserNumber3 int,\r\n" +
					"	        @UserNumber4 int,\r\n" +
					"	        @UserNumber5 int,\r\n" +
					"	        @UserText1 nvarchar(200),\r\n" +
					"	        @UserText2 nvarchar(200),\r\n" +
					"	        @UserText3 nvarchar(200),\r\n" +
					"	        @UserText4 nvarchar(200),\r\n" +
					"	        @UserText5 nvarchar(200),\r\n" +
					"	        @UserDate1 int,\r\n" +
					"	        @UserDate2 int,\r\n" +
					"	        @UserDate3 int,\r\n" +
					"	        @UserDate4 int,\r\n" +
					"	        @UserDate5 int,\r\n" +
					"	        @UserPick1ID int,\r\n" +
					"	        @UserPick2ID int,\r\n" +
					"	        @UserPick3ID int,\r\n" +
					"	        @UserPick4ID int,\r\n" +
					"	        @UserPick5ID int,\r\n" +
					"	        @UserCheck1 bit,\r\n" +
					"	        @UserCheck2 bit,\r\n" +
					"	        @UserCheck3 bit,\r\n" +
					"	        @UserCheck4 bit,\r\n" +
					"	        @UserCheck5 bit,\r\n" +
					"	        @UserNotes1 ntext,\r\n" +
					"	        @UserNotes2 ntext,\r\n" +
					"	        @UserNotes3 ntext,\r\n" +
					"	        @UserNotes4 ntext,\r\n" +
					"	        @UserNotes5 ntext,\r\n" +
					"			@HTML ntext\r\n" +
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
					"	LCCN = @LCCN,\r\n" +
					"	Dewey = @Dewey,\r\n" +
					"	SeriesID = @SeriesID,\r\n" +
					"	Volume = @Volume,\r\n" +
					"	Summary = @Summary,\r\n" +
					"	Artists = @Artists,\r\n" +
					"	Categories = @Categories,\r\n" +
					"	Keywords = @Keywords,\r\n" +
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
					" 	Edition = @Edition,\r\n" +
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
			// Every column in the SET list is overwritten from its parameter. A caller must
			// therefore pass the current value for any field it is not changing, and a NULL
			// argument clears that column. CreatedByUserID, MediaTypeID, ParentID, IsCopy and
			// SubscriptionID are not in the list, so they keep what PrintItem_Add wrote. @IsSerial
			// is an int going into a bit column, so any nonzero value such as 5 is stored as 1. An
			// @ID that matches no row updates nothing and raises no error.
			this.AddSproc("PrintItem_UpdateByID", sql);
			// Each AddSproc is followed by its own NextStep. To stay in step with countOfSteps, a
			// procedure added in this section needs the same pair of calls.
			this.NextStep();
			//----------------------------------------------------------------
			// Create sproc for PrintItem_GetByID
			//----------------------------------------------------------------
			sql = " CREATE PROCEDURE [dbo].[PrintItem_GetByID]\r\n" +
					" 			@ID int\r\n" +
					" AS\r\n" +
					" BEGIN\r\n" +
					"	       SELECT ID,\r\n" +
					"		   ParentID,\r\n" +
					"		   IsCopy,\r\n" +
					"		   SubscriptionID,\r\n" +
					"		   /* Title */\r\n" +
					"		   Title,\r\n" +
					"		   SubTitle,\r\n" +
					"		   Code,\r\n" +
					"		   StatusID,\r\n" +
					"		   /* Classification */\r\n" +
					"		   Barcode,\r\n" +
					"		   ISBN,\r\n" +
					"		   LCCN,\r\n" +
					"		   Dewey,\r\n" +
					"		   SeriesID,\r\n" +
					"		   Volume,\r\n" +
					"		   Summary,\r\n" +
					"           Artists,\r\n" +
					"           Categories,\r\n" +
					"           Keywords,\r\n" +
					"		   /* Description */\r\n" +
					"		   NoOfPages,\r\n" +
					"           FormatID,\r\n" +
					"		   IsSerial,\r\n" +
					"		   PaperTypeID,\r\n" +
					"		   TypeFaceID,\r\n" +
					"		   Dimensions,\r\n" +
					"		   Height,\r\n" +
					"		   Width,\r\n" +
					"		   Depth,\r\n" +
					"		   IsIllustrated,\r\n" +
					"		   IsCollectable,\r\n " +
					"  	   IsAutographed,\r\n" +
					"	       Dedication,\r\n" +
					"		   IsElectronic,\r\n" +
					"		   NameOfElectronicFile,\r\n" +
					"		   FileFormatID,\r\n" +
					"		   RunningTime,\r\n" +
					"		   CaseTypeID,\r\n" +
					"  		   NoOfFiles,\r\n" +
					"		   /* Publication */\r\n" +
					"		   PublisherID,\r\n " +
					"  	   DateOfPublication,\r\n" +
					"		   DateOfCopyright,\r\n" +
					"		   CountryOfPublicationID,\r\n" +
					"		   PrinterID,\r\n" +
					"           LanguageID,\r\n" +
					"			Edition,\r\n" +
					"			Printing,\r\n" +
					"			OriginalTitle,\r\n" +
					"			OriginalSubTitle,\r\n" +
					"			OriginalPublisherID,\r\n" +
					"			OriginalDateOfPublication,\r\n" +
					"			OriginalDateOfCopyright,\r\n" +
					"			OriginalCountryOfPublicationID,\r\n" +
					"			OriginalPrinterID,\r\n" +
					"			OriginalLanguageID,\r\n" +
					"			OriginalSeriesID,\r\n" +
					"			OriginalVolume,\r\n" +
					"			/* Valuation */\r\n" +
					"			DateOfPurchase,\r\n" +
					"			PurchaseCurrencyID,\r\n" +
					"			CostOfPurchase,\r\n" +
					"			CoverPriceCurrencyID,\r\n" +
					"			CoverPrice,\r\n" +
					"			CurrentValue,\r\n" +
					"			PurchaseVendorID,\r\n" +
					"			AppraiserID,\r\n" +
					"			InsurerID,\r\n" +
					"			IsForSale,\r\n" +
					"			DateOfSale,\r\n" +
					"			SellingPrice,\r\n" +
					"			ConditionID,\r\n" +
					"			CoverConditionID,\r\n" +
					"			StorageID,\r\n" +
					"			/* Contents */\r\n" +
					"			SubItems,\r\n" +
					"			Contents,\r\n" +
					"			Characters,\r\n" +
					"			/* Serial */\r\n" +
					"			SerialIssue,\r\n" +
					"			SerialVolume,\r\n" +
					"			ISSN,\r\n" +
					"			/* Rating */\r\n" +
					"			Rating,\r\n" +
					"			IsRead,\r\n" +
					"			ReadToPage,\r\n" +
					"			DateLastRead,\r\n" +
					"			Review,\r\n" +
					"			Awards,\r\n" +
					"			OtherReviews,\r\n" +
					"			/* Library */\r\n" +
					"			CollectionID,\r\n" +
					"			LocationID,\r\n" +
					"			Copies,\r\n" +
		        "           Loans,\r\n" +
					"			IsTemplate,\r\n" +
					"			/* Documents */\r\n" +
					"			Documents,\r\n" +
					"			/* Extras */\r\n" +
					"			Extras,\r\n" +
					"			/* Notes */\r\n" +
					"			Notes,\r\n" +
					"			/* User */\r\n" +
					"			UserNumber1,\r\n" +
					"			UserNumber2,\r\n" +
					"			UserNumber3,\r\n" +
					"			UserNumber4,\r\n" +
					"			UserNumber5,\r\n" +
					"			UserText1,\r\n" +
					"			UserText2,\r\n" +
					"			UserText3,\r\n" +
					"			UserText4,\r\n" +
					"			UserText5,\r\n" +
					"			UserDate1,\r\n" +
					"			UserDate2,\r\n" +
					"			UserDate3,\r\n" +
					"			UserDate4,\r\n" +
					"			UserDate5,\r\n" +
					"			UserPick1ID,\r\n" +
					"			UserPick2ID,\r\n" +
					"			UserPick3ID,\r\n" +
					"			UserPick4ID,\r\n" +
					"			UserPick5ID,\r\n" +
					"			UserCheck1,\r\n" +
					"			UserCheck2,\r\n" +
					"			UserCheck3,\r\n" +
					"			UserCheck4,\r\n" +
					"			UserCheck5,\r\n" +
					"			UserNotes1,\r\n" +
					"			UserNotes2,\r\n" +
					"			UserNotes3,\r\n" +
					"			UserNotes4,\r\n" +
					"			UserNotes5\r\n" +
					" 	 FROM CollectionItem\r\n" +
					" 	 WHERE ID = @ID\r\n" +
					" END";
			// The result also carries ParentID, IsCopy and SubscriptionID, which the update
			// procedure does not write. Its column order differs from the SET list of
			// PrintItem_UpdateByID; Loans, for example, comes before IsTemplate here. Any reader
			// that goes by ordinal position rather than name depends on this exact order. An
			// unknown @ID returns an empty result set.
			this.AddSproc("PrintItem_GetByID", sql);
			this.NextStep();
			//----------------------------------------------------------------
			// Create sproc for Subscription_Add
			//----------------------------------------------------------------
			sql = " CREATE PROCEDURE  [dbo].[Subscription_Add]\r\n" +
					"			    @CollectionItemID int,\r\n" +
					"			    @ID int OUTPUT\r\n" +
					" AS\r\n" +
					" INSERT INTO Subscription(CollectionItemID, SubscriptionByDuration, Issues, IssuesReceived)\r\n" +
					" VALUES(@CollectionItemID, 0, 0, 0)\r\n" +
					" SET @ID = SCOPE_IDENTITY()";
			// This script has no BEGIN and END. A CREATE PROCEDURE body runs to the end of its
			// batch, and this script is sent on its own, so the final SET is part of the
			// procedure. A new subscription starts with SubscriptionByDuration, Issues and
			// IssuesReceived at 0. Its StartDate, Cost, FrequencyID and the other columns stay
			// NULL until Subscription_UpdateByID runs.
			this.AddSproc("Subscription_Add", sql);
			this.NextStep();
			//----------------------------------------------------------------
			// Create sproc for Subscription_GetByID
			//----------------------------------------------------------------
			sql = " CREATE PROCEDURE [dbo].[Subscription_GetByID]\r\n" +
					"		    	    @ID int\r\n" +
					" AS\r\n" +
					" BEGIN\r\n" +
					"	SELECT ID,\r\n" +
					"			StartDate,\r\n" +
					"			IssuesPerVolume,\r\n" +
					"			Cost,\r\n" +
					"			DeliveryDay,\r\n" +
					"			FrequencyID,\r\n" +
					"			SubscriptionByDuration,\r\n" +
					"			DurationType,\r\n" +
					"			Duration,\r\n" +
					"			Issues,\r\n" +
					"			IssuesReceived\r\n" +
					"	FROM Subscription\r\n" +
					"	WHERE ID = @ID\r\n" +
					" END";
			// The result returns every stored column except CollectionItemID, which a caller has
			// to know already. An unknown @ID gives an empty result set rather than an error.
			this.AddSproc("Subscription_GetByID", sql);
			this.NextStep();
			//----------------------------------------------------------------
			// Create sproc for Subscription_GetCountOfIssuesReceived
			//----------------------------------------------------------------
			sql = " CREATE PROCEDURE [dbo].[Subscription_GetCountOfIssuesReceived]\r\n" +
					"		    	    @ID int\r\n" +
					" AS\r\n" +
					" BEGIN\r\n" +
					"	SELECT ID,\r\n" +
					"			Issues,\r\n" +
					"			IssuesReceived\r\n" +
					"	FROM Subscription\r\n" +
					"	WHERE ID = @ID\r\n" +
					" END";
			// This returns only the two counters next to the ID, so a caller can compare them
			// without reading the full row. For example, Issues 12 and IssuesReceived 9 differ by
			// 3.
			this.AddSproc("Subscription_GetCountOfIssuesReceived", sql);
			this.NextStep();
			//----------------------------------------------------------------
			// Create sproc for Subscription_ListByCollectionItemID
			//----------------------------------------------------------------
			sql = " CREATE PROCEDURE [dbo].[Subscription_ListByCollectionItemID]\r\n" +
					"			@CollectionItemID int\r\n" +
					" AS\r\n" +
					" SELECT ID,\r\n" +
					"		StartDate,\r\n" +
					"		IssuesPerVolume,\r\n" +
					"		Cost,\r\n" +
					"		DeliveryDay,\r\n" +
					"		FrequencyID,\r\n" +
					"		SubscriptionByDuration,\r\n" +
					"		DurationType,\r\n" +
					"		Duration,\r\n" +
					"		Issues,\r\n" +
					"		IssuesReceived\r\n" +
					" FROM Subscription\r\n" +
					" WHERE CollectionItemID = @CollectionItemID\r\n" +
					" ORDER BY StartDate DESC";
			// Subscriptions for one item come back with the latest StartDate first. SQL Server
			// treats NULL as the lowest value, so a new subscription whose StartDate is still NULL
			// sorts last under DESC.
			this.AddSproc("Subscription_ListByCollectionItemID", sql);
			this.NextStep();
			//----------------------------------------------------------------
			// Create sproc for Subscription_RemoveByID
			//----------------------------------------------------------------
			sql = " CREATE PROCEDURE [dbo].[Subscription_RemoveByID]\r\n" +
					"			@ID int\r\n" +
					" AS\r\n" +
					" BEGIN\r\n" +
					"	DELETE FROM Subscription\r\n" +
					"	WHERE ID = @ID\r\n" +
					" END";
			// Only the Subscription row is deleted. CollectionItem rows that point at it keep
			// their SubscriptionID, and the SerialIssue_* procedures still find them by that
			// value.
			this.AddSproc("Subscription_RemoveByID", sql);
			this.NextStep();
			//----------------------------------------------------------------
			// Create sproc for Subscription_UpdateByID
			//----------------------------------------------------------------
			sql = " CREATE PROCEDURE  [dbo].[Subscription_UpdateByID]\r\n" +
					"					@ID int,\r\n" +
					"					@StartDate datetime,\r\n" +
					"					@IssuesPerVolume int,\r\n" +
					"					@Cost decimal(18,2),\r\n" +
					"					@DeliveryDay int,\r\n" +
					"					@FrequencyID int,\r\n" +
					"					@SubscriptionByDuration int,\r\n" +
					"					@Duration int,\r\n" +
					"					@DurationType nvarchar(200),\r\n" +
					"					@Issues int\r\n" +
					" AS\r\n" +
					" BEGIN\r\n" +
					"	UPDATE Subscription\r\n" +
					"			SET StartDate = @StartDate,\r\n" +
					"			IssuesPerVolume = @IssuesPerVolume,\r\n" +
					"			Cost = @Cost,\r\n" +
					"			DeliveryDay = @DeliveryDay,\r\n" +
					"			FrequencyID = @FrequencyID,\r\n" +
					"			SubscriptionByDuration = @SubscriptionByDuration,\r\n" +
					"			Duration = @Duration,\r\n" +
					"			DurationType = @DurationType,\r\n" +
					"			Issues = @Issues\r\n" +
					"	WHERE ID = @ID\r\n" +
					" END";
			// @SubscriptionByDuration is an int going into a bit column, so any nonzero value is
			// stored as 1. @DurationType is declared nvarchar(200), but the column holds 10
			// characters, so values must fit in 10. IssuesReceived and CollectionItemID are not
			// touched. The received count changes only through
			// Subscription_UpdateCountOfIssuesReceived.
			this.AddSproc("Subscription_UpdateByID", sql);
			this.NextStep();
			//----------------------------------------------------------------
			// Create sproc for Subscription_UpdateCountOfIssuesReceived
			//----------------------------------------------------------------
			sql = " CREATE PROCEDURE [dbo].[Subscription_UpdateCountOfIssuesReceived]\r\n" +
					"				@ID int,\r\n" +
					"				@CountOfCopies int\r\n" +
					" AS\r\n" +
					" BEGIN\r\n" +
					"	DECLARE @CurrentCountOfCopies int\r\n" +
					"	SELECT @CurrentCountOfCopies = IssuesReceived\r\n" +
					"			FROM Subscription\r\n" +
					"			WHERE ID = @ID\r\n" +
					"	IF @CurrentCountOfCopies + @CountOfCopies < 0\r\n" +
					"	BEGIN\r\n" +
					"		SET @CountOfCopies = 0\r\n" +
					"	END	\r\n" +
					"	UPDATE Subscription\r\n" +
					"	SET	IssuesReceived = @CurrentCountOfCopies + @CountOfCopies\r\n" +
					"	WHERE ID = @ID\r\n" +
					" END";
			// @CountOfCopies is a change added to the stored count, not a new total. If the sum
			// would go below zero, the change is replaced by 0 and the count stays where it was.
			// For example, a stored 2 with a change of -5 gives -3, so the count stays 2, while 2
			// with a change of -1 gives 1. If IssuesReceived is NULL the sum is NULL, the IF test
			// is not true, and the row is set to NULL. Subscription_Add avoids that case by
			// starting the count at 0.
			this.AddSproc("Subscription_UpdateCountOfIssuesReceived", sql);
			this.NextStep();
			//----------------------------------------------------------------
			// Create sproc for Frequency_GetByID
			//----------------------------------------------------------------
			sql = " CREATE PROCEDURE [dbo].[Frequency_GetByID]\r\n" +
					"				   @ID int\r\n" +
					" AS\r\n" +
					" BEGIN\r\n" +
					"	SELECT ID,\r\n" +
					"			Description,\r\n" +
					"			Value,\r\n" +
					"			DurationType\r\n" +
					"	FROM Frequency\r\n" +
					"	WHERE ID = @ID\r\n" +
					" END";
			// This returns one Frequency row by ID. The Value and DurationType pair is returned
			// exactly as seeded.
			this.AddSproc("Frequency_GetByID", sql);
			this.NextStep();
			//----------------------------------------------------------------
			// Create sproc for Frequency_List
			//----------------------------------------------------------------
			sql = " CREATE PROCEDURE [dbo].[Frequency_List]\r\n" +
					" AS\r\n" +
					" SELECT ID,\r\n" +
					"		Description,\r\n" +
					"		Value,\r\n" +
					"		DurationType\r\n" +
					" FROM Frequency\r\n" +
					" ORDER BY Description";
			// Rows are sorted by Description under the table's case-insensitive collation. The
			// seeded list therefore comes back from 'Annualy' through to 'Weekly', not in ID
			// order.
			this.AddSproc("Frequency_List", sql);
			this.NextStep();
			//----------------------------------------------------------------
			// Create sproc for CollectionItemCopy_ListByParentID
			//----------------------------------------------------------------
			sql = " CREATE PROCEDURE [dbo].[CollectionItemCopy_ListByParentID]\r\n" +
					"   			@ParentCollectionItemID int\r\n" +
					" AS\r\n" +
					" BEGIN\r\n" +
					"	SELECT ID,\r\n" +
					"			Code,\r\n" +
					"			Barcode\r\n" +
					"	FROM CollectionItem\r\n" +
					"	WHERE ParentID = @ParentCollectionItemID\r\n" +
					"	AND IsCopy = 1 AND SubscriptionID = -1\r\n" +
					" END";
			// A row is listed only if it is marked as a copy and its SubscriptionID is -1. This
			// excludes rows tied to a subscription even when IsCopy is 1. Rows that existed before
			// this update qualify because of the -1 backfill earlier in this method.
			this.AddSproc("CollectionItemCopy_ListByParentID", sql);
			this.NextStep();
			//----------------------------------------------------------------
			// Create sproc for SerialIssue_GetCountBySubscriptionID
			//----------------------------------------------------------------
			sql = " CREATE PROCEDURE [dbo].[SerialIssue_GetCountBySubscriptionID]\r\n" +
					"						@SubscriptionID int,\r\n" +
					"						@TotalCount int output\r\n" +
					" AS\r\n" +
					" BEGIN \r\n" +
					"    DECLARE @Count1  int\r\n" +
					"    SELECT  @Count1 = Count(ID)\r\n" + 
					"    FROM CollectionItem\r\n" +
					"    WHERE SubscriptionID = @SubscriptionID\r\n" +
					"    SET @TotalCount = @Count1\r\n" +
					" END";
			// COUNT returns 0 when no rows match, so @TotalCount is 0 rather than NULL for a
			// subscription with no items. Because the count is returned in an OUTPUT parameter, no
			// result set is produced.
			this.AddSproc("SerialIssue_GetCountBySubscriptionID", sql);
			this.NextStep();
			//----------------------------------------------------------------
			// Create sproc for SerialIssue_GetCountOfReceivedIssues
			//----------------------------------------------------------------
			sql = " CREATE PROCEDURE [dbo].[SerialIssue_GetCountOfReceivedIssues]\r\n" +
					"                      @SubscriptionID int,\r\n" +
					"					   @ID int,\r\n" +
					"					   @Issue int,\r\n" +
					"					   @Volume int\r\n" +
					" AS\r\n" +
					" BEGIN\r\n" +
					"   SELECT  Count(ID) AS NumberOfIssueCopies\r\n" +
					"   FROM CollectionItem\r\n" +
					"   WHERE SubscriptionID = @SubscriptionID\r\n" +
					"	AND SerialIssue = @Issue\r\n" +
					"	AND SerialVolume = @Volume\r\n" +
					"	AND ID <> @ID\r\n" +
					" END";
			// This counts rows that already hold the same issue and volume under the same
			// subscription, leaving out the row @ID so an item being edited is not counted against
			// itself. For example, if item 40 is issue 3, volume 1, then checking item 40 itself
			// gives 0, while checking any other item for issue 3, volume 1 gives 1.
			this.AddSproc("SerialIssue_GetCountOfReceivedIssues", sql);
			this.NextStep();
			//----------------------------------------------------------------
			// Create sproc for SerialIssue_ListBySubscriptionID
			//----------------------------------------------------------------
			sql = " CREATE PROCEDURE [dbo].[SerialIssue_ListBySubscriptionID]\r\n" +
					"						@SubscriptionID int\r\n" +
					" AS\r\n" +
					" BEGIN\r\n" +
					"	SELECT ID,\r\n" +
					"			SerialIssue,\r\n" +
					"			SerialVolume\r\n" +
					"	FROM CollectionItem\r\n" +
					"	WHERE SubscriptionID = @SubscriptionID\r\n" +
					" END";
			// This lists every item under the subscription with its issue and volume numbers.
			// There is no ORDER BY, so the row order is not fixed and a caller must sort if it
			// needs to.
			this.AddSproc("SerialIssue_ListBySubscriptionID", sql);
			this.NextStep();
			//----------------------------------------------------------------
			// Create sproc for SerialIssue_GetIssueCountForVolumeBySubscriptionID
			//----------------------------------------------------------------
			sql = " CREATE PROCEDURE [dbo].[SerialIssue_GetIssueCountForVolumeBySubscriptionID]\r\n" +
					"   					@SubscriptionID int\r\n" +
					" AS\r\n" +
					" BEGIN\r\n" +
					"	/* Get the current volume number */\r\n" +
					"	DECLARE @Volume int\r\n" +
					"	SELECT @Volume = Max(SerialVolume)\r\n" +
					"				    FROM CollectionItem\r\n" +
					"	    			WHERE SubscriptionID = @SubscriptionID\r\n" +
					"    SELECT  Max(CollectionItem.SerialIssue) AS Issue,\r\n" +
					"			CollectionItem.SerialVolume AS Volume,\r\n" +
					"			Subscription.IssuesPerVolume As IssuesPerVolume,\r\n" +
					"			Subscription.Issues As TotalIssues\r\n" +
					"    FROM CollectionItem, Subscription\r\n" +
					"    WHERE CollectionItem.SubscriptionID = @SubscriptionID\r\n" +
					"	 AND CollectionItem.SerialVolume = @Volume\r\n" +
					"	 AND Subscription.ID = @SubscriptionID\r\n" +
					"	GROUP BY Subscription.IssuesPerVolume, Subscription.Issues, SerialVolume\r\n" +
					" END";
			// First the highest SerialVolume for the subscription is found. Then the highest
			// SerialIssue within that volume is returned, together with the subscription's
			// IssuesPerVolume and Issues. For example, items at volume 1 issues 1 to 12 and volume
			// 2 issues 1 to 3 give Issue 3, Volume 2. With no items, @Volume is NULL, no row
			// satisfies SerialVolume = NULL, and the result set is empty.
			this.AddSproc("SerialIssue_GetIssueCountForVolumeBySubscriptionID", sql);
			this.NextStep();
			//----------------------------------------------------------------
			// Create sproc for ToDo_Add
			//----------------------------------------------------------------
			sql = " CREATE PROCEDURE  [dbo].[ToDo_Add]\r\n" +
					"					@UserID int,\r\n" +
					"					@Subject nvarchar(200),\r\n" +
					"					@ID int OUTPUT\r\n" +
					" AS\r\n" +
					" BEGIN\r\n" +
					"	INSERT INTO ToDo(UserID, Subject, Priority, PercentComplete, IsComplete)\r\n" +
					"	VALUES(@UserID, @Subject, 0, 0, 0)\r\n" +
					"	SET @ID = SCOPE_IDENTITY()\r\n" +
					" END";
			this.AddSproc("ToDo_Add", sql);
			this.NextStep();
			//----------------------------------------------------------------
			// Create sproc for ToDo_GetByID
			//----------------------------------------------------------------
			sql = " CREATE PROCEDURE [dbo].[ToDo_GetByID]\r\n" +
					"				    @ID int\r\n" +
					" AS\r\n" +
					" BEGIN\r\n" +
					"	SELECT	ID,\r\n" +
					"			UserID,\r\n" +
					"			DueDate,\r\n" +
					"			Subject,\r\n" +
					"			Details,\r\n" +
					"			Priority,\r\n" +
					"			PercentComplete,\r\n" +
					"			IsComplete\r\n" +
					"	FROM ToDo\r\n" +
					"	WHERE ID = @ID\r\n" +
					" END";
			// This returns every column of one task. An unknown @ID returns no rows.
			this.AddSproc("ToDo_GetByID", sql);
			this.NextStep();
			//----------------------------------------------------------------
			// Create sproc for ToDo_RemoveByID
			//----------------------------------------------------------------
			sql = " CREATE PROCEDURE [dbo].[ToDo_RemoveByID]\r\n" +
					"				    @ID int\r\n" +
					" AS\r\n" +
					" BEGIN\r\n" +
					"	DELETE FROM ToDo\r\n" +
					"	WHERE ID = @ID\r\n" +
					" END";
			this.AddSproc("ToDo_RemoveByID", sql);
			this.NextStep();
			//----------------------------------------------------------------
			// Create sproc for ToDo_ListByUserID
			//----------------------------------------------------------------
			sql = " CREATE PROCEDURE [dbo].[ToDo_ListByUserID]\r\n" +
					"				    @UserID int,\r\n" +
					"				    @ShowAll bit\r\n" +
					" AS\r\n" +
					" BEGIN\r\n" +
					" 	SELECT	ID,\r\n" +
					" 			UserID,\r\n" +
					" 			DueDate,\r\n" +
					" 			Subject,\r\n" +
					" 			Details,\r\n" +
					" 			Priority,\r\n" +
					" 			PercentComplete,\r\n" +
					" 			IsComplete\r\n" +
					" 	FROM ToDo\r\n" +
					" 	WHERE UserID = @UserID AND ((@ShowAll = 0 AND IsComplete = 0) OR\r\n" +
					" 			(@ShowAll = 1))\r\n" +
					" 	ORDER BY DueDate DESC\r\n" +
					" END";
			// With @ShowAll = 0, only rows whose IsComplete is 0 are returned, so rows with a NULL
			// IsComplete are left out as well. With @ShowAll = 1, every row for @UserID is returned. A NULL
			// @ShowAll makes both branches unknown and returns nothing. New tasks have a NULL
			// DueDate, so under DESC they sort after every task that has a date.
			this.AddSproc("ToDo_ListByUserID", sql);
			this.NextStep();
			//----------------------------------------------------------------
			// Create sproc for ToDo_UpdateByID
			//----------------------------------------------------------------
			sql = " CREATE PROCEDURE [dbo].[ToDo_UpdateByID]\r\n" +
					"                   @UserID int,\r\n" +
					"                   @DueDate datetime,\r\n" +
					"                   @Subject nvarchar(200),\r\n" +
					"                   @Details ntext,\r\n" +
					"                   @Priority int,\r\n" +
					"                   @PercentComplete int,\r\n" +
					"                   @IsComplete bit,\r\n" +
					"				    @ID int\r\n" +
					" AS\r\n" +
					" BEGIN\r\n" +
					"	UPDATE ToDo\r\n" +
					"	SET UserID = @UserID,\r\n" +
					"		DueDate = @DueDate,\r\n" +
					"		Subject = @Subject,\r\n" +
					"		Details = @Details,\r\n" +
					"		Priority = @Priority,\r\n" +
					"		PercentComplete = @PercentComplete,\r\n" +
					"		IsComplete = @IsComplete\r\n" +
					"	WHERE ID = @ID\r\n" +
					" END";
			// Every field is overwritten, with @ID given last in the parameter list. A caller must
			// pass the full current state of the task, since a NULL argument clears that field.
			this.AddSproc("ToDo_UpdateByID", sql);
			this.NextStep();
			//----------------------------------------------------------------
			// Create sproc for Favorite_Add
			//----------------------------------------------------------------
			sql = " CREATE PROCEDURE [dbo].[Favorite_Add]\r\n" +
					"				    @UserID int,\r\n" +
					"				    @Name nvarchar(200),\r\n" +
					"				    @ID int OUTPUT\r\n" +
					" AS\r\n" +
					" BEGIN\r\n" +
					"	INSERT INTO Favorite(UserID, Name)\r\n" +
					"	VALUES (@UserID,@Name)\r\n" +
					"	SET @ID = SCOPE_IDENTITY()\r\n" +
					" END";
			// Creating a list stores only the owner and name. Entries are added afterwards through
			// FavoriteItem_Add using the ID returned here.
			this.AddSproc("Favorite_Add", sql);
			this.NextStep();
			//----------------------------------------------------------------
			// Create sproc for Favorite_GetByID
			//----------------------------------------------------------------
			sql = " CREATE PROCEDURE [dbo].[Favorite_GetByID]\r\n" +
					" 				    @ID int\r\n" +
					" AS\r\n" +
					" BEGIN\r\n" +
					"	SELECT	ID,\r\n" +
					"			Name\r\n" +
					"	FROM Favorite\r\n" +
					"	WHERE ID = @ID\r\n" +
					" END";
			// Only ID and Name are returned. The owning UserID is not part of the result.
			this.AddSproc("Favorite_GetByID", sql);
			this.NextStep();
			//----------------------------------------------------------------
			// Create sproc for Favorite_UpdateByID
			//----------------------------------------------------------------
			sql = " CREATE PROCEDURE [dbo].[Favorite_UpdateByID]\r\n" +
					"				    @Name nvarchar(200),\r\n" +
					"				    @ID int\r\n" +
					" AS\r\n" +
					" BEGIN\r\n" +
					"	UPDATE Favorite\r\n" +
					"	SET Name = @Name\r\n" +
					"	WHERE ID = @ID\r\n" +
					" END";
			// Only the list name can be changed. Ownership stays with the UserID set by
			// Favorite_Add.
			this.AddSproc("Favorite_UpdateByID", sql);
			this.NextStep();
			//----------------------------------------------------------------
			// Create sproc for Favorite_RemoveByID
			//----------------------------------------------------------------
			sql = " CREATE PROCEDURE [dbo].[Favorite_RemoveByID]\r\n" +
					"				    @ID int\r\n" +
					" AS\r\n" +
					" BEGIN\r\n" +
					"	/* Delete list of linked items. */\r\n" +
					"	DELETE FROM FavoriteItem\r\n" +
					"	WHERE FavoriteID = @ID\r\n" +
					"	DELETE FROM Favorite\r\n" +
					"	WHERE ID = @ID\r\n" +
					" END";
			// Child entries are deleted before the list row itself. Since no foreign key ties
			// FavoriteItem to Favorite, reversing the order or removing the first DELETE would
			// leave FavoriteItem rows that point at a FavoriteID that no longer exists.
			this.AddSproc("Favorite_RemoveByID", sql);
			this.NextStep();
			//----------------------------------------------------------------
			// Create sproc for Favorite_ListByUserID
			//----------------------------------------------------------------
			sql = " CREATE PROCEDURE [dbo].[Favorite_ListByUserID]\r\n" +
					"          		    @UserID int\r\n" +
					" AS\r\n" +
					" BEGIN\r\n" +
					"	SELECT	ID,\r\n" +
					"			Name\r\n" +
					"	FROM Favorite\r\n" +
					"	WHERE UserID = @UserID\r\n" +
					" END";
			// No ORDER BY is given, so a caller's lists come back in whatever order the server
			// returns them.
			this.AddSproc("Favorite_ListByUserID", sql);
			this.NextStep();
			//----------------------------------------------------------------
			// Create sproc for FavoriteItem_Add
			//----------------------------------------------------------------
			sql = " CREATE PROCEDURE  [dbo].[FavoriteItem_Add]\r\n" +
					"					@FavoriteID int,\r\n" +
					"					@CollectionItemID int,\r\n" +
					"					@ID int OUTPUT\r\n" +
					" AS\r\n" +
					" BEGIN\r\n" +
					"	/* Does item already exisy in list? */\r\n" +
					"	DECLARE @Count int\r\n" +
					"	SELECT @Count = Count(ID) FROM FavoriteItem\r\n" +
					"					WHERE FavoriteID = @FavoriteID\r\n" +
					"					AND CollectionItemID = @CollectionItemID\r\n" +
					"	IF @Count < 1\r\n" +
					"	BEGIN\r\n" +
					"		DECLARE @Index int\r\n" +
					"		SELECT @Index = Count(ID) FROM FavoriteItem\r\n" +
					"		WHERE FavoriteID = @FavoriteID\r\n" +
					"		SET @Index = @Index + 1\r\n" +
					"		INSERT INTO FavoriteItem(ItemIndex, FavoriteID, CollectionItemID)\r\n" +
					"		VALUES(@Index, @FavoriteID, @CollectionItemID)\r\n" +
					"		SET @ID = SCOPE_IDENTITY()\r\n" +
					"	END\r\n" +
					"	ELSE\r\n" +
					"		SET @ID = -1\r\n" +
					" END";
			// If the item is already in the list, nothing is inserted and @ID is set to -1, so
			// callers must check for that value. Otherwise the new entry's ItemIndex is the list's
			// current entry count plus one. For example, a list with 3 entries gives the new entry
			// index 4, and an empty list gives 1. SCOPE_IDENTITY then returns the new row's ID.
			this.AddSproc("FavoriteItem_Add", sql);
			this.NextStep();
			//----------------------------------------------------------------
			// Create sproc for FavoriteItem_GetByID
			//----------------------------------------------------------------
			sql = " CREATE PROCEDURE [dbo].[FavoriteItem_GetByID]\r\n" +
					" 				    @ID int\r\n" +
					" AS\r\n" +
					" BEGIN\r\n" +
					"	SELECT ID, ItemIndex, FavoriteID, CollectionItemID\r\n" +
					"	FROM FavoriteItem\r\n" +
					"	WHERE ID = @ID\r\n" +
					" END";
			// This returns one entry with its position, list and item IDs. An unknown ID returns
			// no rows.
			this.AddSproc("FavoriteItem_GetByID", sql);
			this.NextStep();
			//----------------------------------------------------------------
			// Create sproc for FavoriteItem_List
			//----------------------------------------------------------------
			sql = " CREATE PROCEDURE [dbo].[FavoriteItem_List]\r\n" +
					"          		@FavoriteID int\r\n" +
					" AS\r\n" +
					" BEGIN\r\n" +
					"	SELECT	FavoriteItem.ID,\r\n" +
					"			FavoriteItem.CollectionItemID,\r\n" +
					"			FavoriteItem.ItemIndex,\r\n" +
					"			CollectionItem.Title,\r\n" +
					"			CollectionItem.Summary\r\n" +
					"	FROM FavoriteItem, CollectionItem\r\n" +
					"	WHERE FavoriteID = @FavoriteID\r\n" +
					"	AND CollectionItem.ID = FavoriteItem.CollectionItemID\r\n" +
					"	ORDER BY FavoriteItem.ItemIndex\r\n" +
					" END";
			// The old-style join keeps only entries whose CollectionItem row still exists, so an
			// entry pointing at a deleted item is silently left out. Title and Summary are taken
			// from CollectionItem, and rows are sorted by ItemIndex so the list shows in its saved
			// order.
			this.AddSproc("FavoriteItem_List", sql);
			this.NextStep();
			//----------------------------------------------------------------
			// Create sproc for FavoriteItem_RemoveByID
			//----------------------------------------------------------------
			sql = " CREATE PROCEDURE [dbo].[FavoriteItem_RemoveByID]\r\n" +
					"				    @ID int\r\n" +
					" AS\r\n" +
					" BEGIN\r\n" +
					"	DELETE FROM FavoriteItem\r\n" +
					"	WHERE ID = @ID\r\n" +
					" END";
			// Only the one entry is deleted. Other entries keep their ItemIndex values and are not
			// renumbered. For example, removing index 2 from 1, 2, 3 leaves 1 and 3.
			this.AddSproc("FavoriteItem_RemoveByID", sql);
			this.NextStep();
			//----------------------------------------------------------------
			// Create sproc for FavoriteItem_UpdateIndex
			//----------------------------------------------------------------
			sql = " CREATE PROCEDURE [dbo].[FavoriteItem_UpdateIndex]\r\n" +
					"				    @ItemIndex int,\r\n" +
					"          		    @ID int\r\n" +
					" AS\r\n" +
					" BEGIN\r\n" +
					"	UPDATE FavoriteItem\r\n" +
					"	SET ItemIndex = @ItemIndex\r\n" +
					"	WHERE ID = @ID\r\n" +
					" END";
			// This changes the position of one entry. Reordering a whole list therefore takes one
			// call per entry whose index changes.
			this.AddSproc("FavoriteItem_UpdateIndex", sql);
			this.NextStep();
			//----------------------------------------------------------------
			// Create sproc for CollectionItemUsage_Add
			//----------------------------------------------------------------
			sql = " CREATE PROCEDURE  [dbo].[CollectionItemUsage_Add]\r\n" +
					"					@CollectionItemID int,\r\n" +
					"					@Comment nvarchar(50),\r\n" +
					"					@ID int OUTPUT\r\n" +
					" AS\r\n" +
					" BEGIN\r\n" +
					"	INSERT INTO CollectionItemUsage(CollectionItemID, [Date], Comment, Rating)\r\n" +
					"	VALUES(@CollectionItemID, 0, @Comment, 0)\r\n" +
					"	SET @ID = SCOPE_IDENTITY()\r\n" +
					" END";
			// A new usage record starts with [Date] and Rating set to 0. @Comment is declared
			// nvarchar(50) here, while CollectionItemUsage_UpdateByID accepts ntext, so longer
			// comments have to be written through the update.
			this.AddSproc("CollectionItemUsage_Add", sql);
			this.NextStep();
			//----------------------------------------------------------------
			// Create sproc for CollectionItemUsage_GetByID
			//----------------------------------------------------------------
			sql = " CREATE PROCEDURE [dbo].[CollectionItemUsage_GetByID]\r\n" +
					"				    @ID int\r\n" +
					" AS\r\n" +
					" BEGIN\r\n" +
					"	SELECT ID,\r\n" +
					"			CollectionItemID,\r\n" +
					"			[Date],\r\n" +
					"			Comment,\r\n" +
					"			Rating\r\n" +
					"	FROM CollectionItemUsage\r\n" +
					"	WHERE ID = @ID\r\n" +
					" END";
			// [Date] is bracketed in every usage procedure so that the column name is not read as
			// the date type name.
			this.AddSproc("CollectionItemUsage_GetByID", sql);
			this.NextStep();
			//----------------------------------------------------------------
			// Create sproc for CollectionItemUsage_ListByCollectionItemID
			//----------------------------------------------------------------
			sql = " CREATE PROCEDURE [dbo].[CollectionItemUsage_ListByCollectionItemID]\r\n" +
					"					@CollectionItemID int\r\n" +
					" AS\r\n" +
					" SELECT  ID,\r\n" +
					"		CollectionItemID,\r\n" +
					"       [Date],\r\n" +
					"       Comment,\r\n" +
					"		Rating\r\n" +
					" FROM CollectionItemUsage\r\n" +
					" WHERE CollectionItemID = @CollectionItemID\r\n" +
					" ORDER BY [Date]";
			// Records are sorted by the int [Date] in ascending order, oldest first, the opposite
			// direction to the subscription and task lists. Records just added with [Date] 0 come
			// first.
			this.AddSproc("CollectionItemUsage_ListByCollectionItemID", sql);
			this.NextStep();
			//----------------------------------------------------------------
			// Create sproc for CollectionItemUsage_RemoveByID
			//----------------------------------------------------------------
			sql = " CREATE PROCEDURE [dbo].[CollectionItemUsage_RemoveByID]\r\n" +
          		"				  @ID int\r\n" +
					" AS\r\n" +
					" BEGIN\r\n" +
					"	DELETE FROM CollectionItemUsage\r\n" +
					"	WHERE ID = @ID\r\n" +
					" END";
			// This deletes a single usage record by its ID. Nothing else in this schema references
			// it.
			this.AddSproc("CollectionItemUsage_RemoveByID", sql);
			this.NextStep();
			//----------------------------------------------------------------
			// Create sproc for CollectionItemUsage_UpdateByID
			//----------------------------------------------------------------
			sql = " CREATE PROCEDURE  [dbo].[CollectionItemUsage_UpdateByID]\r\n" +
			   	"		        @ID int,\r\n" +
			   	"			        @Date int,\r\n" +
			   	"			        @Comment ntext,\r\n" +
			   	"			        @Rating Decimal(18,2)\r\n" +
					" AS\r\n" +
					" BEGIN\r\n" +
					"	UPDATE CollectionItemUsage\r\n" +
					"	SET  [Date] = @Date,\r\n" +
					"		 Comment = @Comment,\r\n" +
					"		 Rating = @Rating\r\n" +
					"	WHERE ID = @ID\r\n" +
					" END";
			// This overwrites [Date], Comment and Rating together, so a caller changing only one
			// of them must pass the current values of the other two.
			this.AddSproc("CollectionItemUsage_UpdateByID", sql);
			this.NextStep();
			//----------------------------------------------------------------
			// Create sproc for CollectionItemUsage_GetLastByCollectionItemID
			//----------------------------------------------------------------
			sql = " CREATE PROCEDURE [dbo].[CollectionItemUsage_GetLastByCollectionItemID]\r\n" +
					"				    @ID int\r\n" +
					" AS\r\n" +
					" BEGIN\r\n" +
					"	SELECT MAX([Date]) AS LastDate\r\n" +
					"	FROM CollectionItemUsage\r\n" +
					"	WHERE CollectionItemID = @ID\r\n" +
					" END";
			// @ID here is a CollectionItem ID, not a usage ID. MAX over no rows returns one row
			// whose LastDate is NULL, so a caller always gets a row and must handle NULL for an
			// item with no usage.
			this.AddSproc("CollectionItemUsage_GetLastByCollectionItemID", sql);
			this.NextStep();
			//----------------------------------------------------------------
			// Create sproc for Award_Add
			//----------------------------------------------------------------
			sql = " CREATE PROCEDURE  [dbo].[Award_Add]\r\n" +
					"			        @MediaTypeID int,\r\n" +
					"			        @ParentID int,\r\n" +
					"			        @Type nvarchar(50),\r\n" +
					"			        @Details ntext,\r\n" +
					"			        @ID int OUTPUT\r\n" +
					" AS\r\n" +
					" INSERT INTO Award(MediaTypeID, Type, ParentID, Details, DateOfAward)\r\n" +
					" VALUES(@MediaTypeID, @Type, @ParentID, @Details, 0)\r\n" +
					" SET @ID = SCOPE_IDENTITY()";
			// Award is not created anywhere in this method, so the procedure relies on that table
			// already being in the database when it runs. The new award starts with DateOfAward 0,
			// and its ID comes back through @ID.
			this.AddSproc("Award_Add", sql);
			this.NextStep();
			//----------------------------------------------------------------
			// Create sproc for Database_GetListOfColumnsForTable
			//----------------------------------------------------------------
			sql = " CREATE PROCEDURE [dbo].[Database_GetListOfColumnsForTable]\r\n" +
					"				    @Table nvarchar(200)\r\n" +
					" AS\r\n" +
					" BEGIN\r\n" +
					"	SELECT syscolumns.name\r\n" +
					"	FROM sysobjects, syscolumns\r\n" +
					"	WHERE sysobjects.name = @Table\r\n" +
					"	AND syscolumns.ID = sysobjects.ID\r\n" +
					" END";
			// This reads the sysobjects and syscolumns catalog views, matching on object name and
			// joining on ID, and returns one column name per row. A name that matches no object
			// returns an empty result rather than an error.
			this.AddSproc("Database_GetListOfColumnsForTable", sql);
			this.NextStep();
			//----------------------------------------------------------------
			// Create sproc for CollectionItem_ListByTemplate
			//----------------------------------------------------------------
			sql = " CREATE PROCEDURE [dbo].[CollectionItem_ListByTemplate]\r\n" +
					"				@MediaTypeID int\r\n" +
					" AS\r\n" +
					" SELECT CollectionItem.ID,\r\n" +
					"       CollectionItem.Title,\r\n" +
					"       CollectionItem.Code\r\n" +
					" FROM CollectionItem\r\n" +
					" WHERE MediaTypeID = @MediaTypeID\r\n" +
					" AND IsTemplate = 1\r\n" +
					" ORDER BY TITLE";
			// Only rows of the given MediaTypeID with IsTemplate = 1 are returned, sorted by
			// title. Rows whose IsTemplate is still NULL are excluded, which the earlier backfill
			// to 0 makes explicit.
			this.AddSproc("CollectionItem_ListByTemplate", sql);
			this.NextStep();
			//----------------------------------------------------------------
			// Create sproc for MembershipRole_GetCountWithFullUserPermissions
			//----------------------------------------------------------------
			sql = " CREATE PROCEDURE [dbo].[MembershipRole_GetCountWithFullUserPermissions]\r\n" +
					"						@ID int,\r\n" +
					"						@Count int OUTPUT\r\n" +
					" AS\r\n" +
					" BEGIN\r\n" +
					"	SELECT @Count = Count(ID)\r\n" +
					"	FROM MembershipRole\r\n" +
					"	WHERE AllowManageAllAccounts = 1 AND AllowManageAccounts = 1\r\n" +
					"	AND ID <> @ID\r\n" +
					" END";
			// The count covers roles other than @ID that have both AllowManageAllAccounts and
			// AllowManageAccounts set. For example, if roles 1 and 2 both have both flags, passing
			// 1 gives 1 and passing 3 gives 2.
			this.AddSproc("MembershipRole_GetCountWithFullUserPermissions", sql);
			this.NextStep();
			//----------------------------------------------------------------
			// Reset database fields
			//----------------------------------------------------------------
			this.ExecuteSQL("DELETE FROM DatabaseField");
			// Every DatabaseField row is removed here, including any CustomName or CustomHint
			// changed since the last load. The insert that follows sets CustomName and CustomHint
			// from the same text as DefaultName and DefaultHint. The delete and the reload are
			// separate calls, so between them the table is empty.
			this.NextStep();
			//----------------------------------------------------------------
			// Insert the default database fields into the table
			//----------------------------------------------------------------
			sql = " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(1, 'CreatedByUserID', 'Created by', 'Created by', '[User]', 'LoginName', 'String',NULL, 'Name of user that originally created the item.', 'Name of user that originally created the item.',NULL, 1, 1)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(1, 'LastEditedByUserID', 'Edited by', 'Edited by', '[User]', 'LoginName', 'String',NULL, 'Name of user that last edited the item.', 'Name of user that last edited the item.',NULL, 1, 1)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(1, 'DateOfLastChange', 'Edited date', 'Edited date',NULL,NULL, 'String',NULL, 'Date stamp of the last edit for the item.', 'Date stamp of the last edit for the item.',NULL, 1, 1)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(1, 'Picture', 'Picture', 'Picture',NULL,NULL, 'String',NULL, 'The group of pictures assoicated with an item.', 'The group of pictures assoicated with an item.',NULL, 1, 1)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(1, 'Title', 'Title', 'Title',NULL,NULL, 'String', 200, 'The main title of an item.', 'The main title of an item.',NULL, 1, 0)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(1, 'SubTitle', 'Sub-Title', 'Sub-Title',NULL,NULL, 'String', 200, 'Any other title designated for an item.', 'Any other title designated for the item.',NULL, 1, 0)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(1, 'Code', 'Code', 'Code',NULL,NULL, 'String', 50, 'Personal reference used to identify an item.', 'Personal reference used to identify the item.',NULL, 1, 0)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(1, 'StatusID', 'Status', 'Status', 'Code', 'Description', 'String',NULL,NULL,NULL, 'Status', 1, 0)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(1, 'Barcode', 'Barcode', 'Barcode',NULL,NULL, 'String', 50, 'Barcode number designated on an Item''s packaging.', 'Barcode number designated on the item packaging.',NULL, 1, 0)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(2, 'ISBN', 'ISBN', 'ISBN',NULL,NULL, 'String', 50, 'ISBN number as printed on cover jacket.', 'ISBN number as printed on cover jacket.',NULL, 1, 0)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(2, 'LCCN', 'LCCN', 'LCCN',NULL,NULL, 'String', 50, 'Library of Congress call number.', 'Library of Congress call number.',NULL, 1, 0)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(2, 'Dewey', 'Dewey', 'Dewey',NULL,NULL, 'String', 50, 'Dewey decimal category code.', 'Dewey decimal category code.',NULL, 1, 0)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(1, 'SeriesID', 'Series', 'Series', 'Series', 'Name', 'String',NULL, 'Name of series to which the item belongs.', 'Name of series to which the item belongs.',NULL, 1, 0)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(1, 'Volume', 'Volume', 'Volume',NULL,NULL, 'Int',NULL, 'Volume number in series which the item belongs.', 'Volume number in series which the item belongs.',NULL, 1, 0)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(1, 'Summary', 'Summary', 'Summary',NULL,NULL, 'String',NULL, 'Overview of an Item''s contents.', 'Overview of an Item''s contents.',NULL, 1, 0)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(1, 'Artists', 'Artists', 'Artists',NULL,NULL, 'String',NULL, 'Artists contributing to the production of an item.', 'Artists contributing to the production of an item.',NULL, 1, 1)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(1, 'Categories', 'Categories', 'Categories',NULL,NULL, 'String',NULL, 'List of categories in which an item can be classified.', 'List of categories in which an item can be classified.',NULL, 1, 1)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(1, 'Keywords', 'Keywords', 'Keywords',NULL,NULL, 'String',NULL, 'Custom keywords associated with an item.', 'Custom keywords associated with an item.',NULL, 1, 1)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(2, 'NoOfPages', 'No. of pages', 'No. of pages',NULL,NULL, 'Int',NULL, 'Total number of pages for an item.', 'Total number of pages for an item.',NULL, 1, 0)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(1, 'FormatID', 'Format', 'Format', 'Code', 'Description', 'String',NULL, 'Physical or electronic format of an item.', 'Physical or electronic format of an item.', 'Format', 1, 0)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(2, 'IsSerial', 'Is serial', 'Is serial',NULL,NULL, 'Bool',NULL, 'Flag to indicate whether an item is a periodical.', 'Flag to indicate whether an item is a periodical.',NULL, 1, 0)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(2, 'PaperTypeID', 'Paper type', 'Paper type', 'Code', 'Description', 'String',NULL, 'Physical paper tyoe for a Item''s binding.', 'Physical paper tyoe for a Item''s binding.', 'PaperType', 1, 0)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(2, 'TypeFaceID', 'Type face', 'Type face', 'Code', 'Description', 'String',NULL, 'Typography used for an item.', 'Typography used for an item.', 'TypeFace', 1, 0)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(1, 'Dimensions', 'Dimensions', 'Dimensions',NULL,NULL,NULL,NULL, 'Physical dimensions of an item, H x W x D', 'Physical dimensions of an item, H x W x D',NULL, 1, 1)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(1, 'Height', 'Height', 'Height',NULL,NULL, 'Int',NULL, 'Measurement of an Item''s height.', 'Measurement of an Item''s height.',NULL, 1, 0)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(1, 'Width', 'Width', 'Width',NULL,NULL, 'Int',NULL, 'Measurement of an Item''s width.', 'Measurement of an Item''s width.',NULL, 1, 0)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(1, 'Depth', 'Depth', 'Depth',NULL,NULL, 'Int',NULL, 'Measurement of an Item''s depth.', 'Measurement of an Item''s depth.',NULL, 1, 0)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(2, 'IsIllustrated', 'Is illustrated', 'Is illustrated',NULL,NULL, 'Bool',NULL, 'Flag to indicate whether an item is illustrated.', 'Flag to indicate whether an item is illustrated.',NULL, 1, 0)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(1, 'IsCollectable', 'Is collectable', 'Is collectable',NULL,NULL, 'Bool',NULL, 'Flag to indicate whether an item is considered collectable.', 'Flag to indicate whether an item is considered collectable.',NULL, 1, 0)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(1, 'IsAutographed', 'Is autographed', 'Is autographed',NULL,NULL, 'Bool',NULL, 'Flag to indicate whether an item has been autographed.', 'Flag to indicate whether an item has been autographed.',NULL, 1, 0)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(2, 'Dedication', 'Dedication', 'Dedication',NULL,NULL, 'String',NULL, 'Flag to indicate whether an item has a dedication.', 'Flag to indicate whether an item has a dedication.',NULL, 1, 0)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(2, 'IsElectronic', 'Is EBook', 'Is EBook',NULL,NULL, 'Bool',NULL, 'Flag to indicate whether an item is an electronic file.', 'Flag to indicate whether an item is an electronic file.',NULL, 1, 0)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(1, 'NameOfElectronicFile', 'E-Book file', 'E-Book file',NULL,NULL, 'String', 250, 'The filename of an electronic copy of an item.', 'The filename of an electronic copy of an item.',NULL, 1, 0)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(1, 'FileFormatID', 'File format', 'File format', 'Code', 'Description', 'String',NULL, 'The file format of an electronic file.', 'The file format of an electronic file.', 'FileFormat', 1, 0)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(1, 'RunningTime', 'Running time', 'Running time',NULL,NULL, 'Time',NULL, 'The total running time of an item.', 'The total running time of an item.',NULL, 1, 0)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(1, 'NoOfFiles', 'No. items in set', 'No. items in set',NULL,NULL, 'Int',NULL, 'Number of electronic files associated with an item.', 'Number of electronic files associated with an item.',NULL, 1, 0)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(1, 'PublisherID', 'Publisher', 'Publisher', 'Publisher', 'Name', 'String',NULL, 'Name of the publisher for an item.', 'Name of the publisher for an item.',NULL, 1, 0)" + 
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(1, 'DateOfPublication', 'Published date', 'Published date',NULL,NULL, 'Date',NULL, 'Publication date of an item.', 'Publication date of an item.',NULL, 1, 0)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(1, 'DateOfCopyright', 'Copyright date', 'Copyright date',NULL,NULL, 'Date',NULL, 'Copyright date for an item.', 'Copyright date for an item.',NULL, 1, 0)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(1, 'CountryOfPublicationID', 'Country of publication', 'Country of publication', 'Code', 'Description', 'String',NULL, 'Copyright of publication for an item.', 'Copyright of publication for an item.', 'Country', 1, 0)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(2, 'PrinterID', 'Printer', 'Printer', 'Printer', 'Name', 'String',NULL, 'Name of the printer for an  item.', 'Name of the printer for an  item.',NULL, 1, 0)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(1, 'LanguageID', 'Language', 'Language', 'Code', 'Description', 'String',NULL, 'The language of an item.', 'The language of an item.', 'Language', 1, 0)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(2, 'Edition', 'Edition', 'Edition',NULL,NULL, 'Int',NULL, 'Edition number as printed on cover jacket.', 'Edition number as printed on cover jacket.',NULL, 1, 0)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(2, 'Printing', 'Printing', 'Printing',NULL,NULL, 'Int',NULL, 'Printing number as printed on cover jacket.', 'Printing number as printed on cover jacket.',NULL, 1, 0)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(1, 'OriginalTitle', 'Original title', 'Original title',NULL,NULL, 'String', 200, 'The original main title of an item.', 'The original main title of an item.',NULL, 1, 0)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(1, 'OriginalSubTitle', 'Original sub-title', 'Original sub-title',NULL,NULL, 'String', 200, 'Other original title designated for the item.', 'Other original title designated for the item.',NULL, 1, 0)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(1, 'OriginalPublisherID', 'Original publisher', 'Original publisher', 'Code', 'Description', 'String',NULL, 'Original publisher for an item.', 'Original publisher for an item.', 'Publisher', 1, 0)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(1, 'OriginalDateOfPublication', 'Original publication date', 'Original publication date',NULL,NULL, 'Date',NULL, 'Original date of publication date for an item.', 'Original date of publication date for an item.',NULL, 1, 0)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(1, 'OriginalDateOfCopyright', 'Original copyright date', 'Original copyright date',NULL,NULL, 'Date',NULL, 'Original copyright date for an item.', 'Original copyright date for an item.',NULL, 1, 0)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(1, 'OriginalCountryOfPublicationID', 'Original country of publication', 'Original country of publication', 'Code', 'Description', 'String',NULL, 'Original country of publication for an item.', 'Original country of publication for an item.', 'Country', 1, 0)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(2, 'OriginalPrinterID', 'Original printer', 'Original printer', 'Printer', 'Name', 'String',NULL, 'Original printer of an item.', 'Original printer of an item.',NULL, 1, 0)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(1, 'OriginalLanguageID', 'Original language', 'Original language', 'Code', 'Description', 'String',NULL, 'Original language of an item.', 'Original language of an item.', 'Language', 1, 0)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(1, 'OriginalSeriesID', 'Original series', 'Original series', 'Series', 'Name', 'String',NULL, 'Original name of series to which the item belongs.', 'Original name of series to which the item belongs.',NULL, 1, 0)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(1, 'OriginalVolume', 'Original volume', 'Original volume',NULL,NULL, 'Int',NULL, 'Original volume number in series which the item belongs.', 'Original volume number in series which the item belongs.',NULL, 1, 0)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(1, 'DateOfPurchase', 'Purchase date', 'Purchase date',NULL,NULL, 'Date',NULL, 'Date of purchase of an item.', 'Date of purchase of an item.',NULL, 1, 0)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(1, 'PurchaseCurrencyID', 'Purchase currency', 'Purchase currency', 'Code', 'Description', 'String',NULL, 'Purchase currency of an item.', 'Purchase currency of an item.', 'Currency', 1, 0)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(1, 'CostOfPurchase', 'Purchase cost', 'Purchase cost',NULL,NULL, 'Decimal',NULL, 'Purchase cost of an item.', 'Purchase cost of an item.',NULL, 1, 0)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(1, 'CoverPriceCurrencyID', 'Cover currency', 'Cover currency', 'Code', 'Description', 'String',NULL, 'Cover currency of an item.', 'Cover currency of an item.', 'Currency', 1, 0)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(1, 'CoverPrice', 'Cover price', 'Cover price',NULL,NULL, 'Decimal',NULL, 'Cover price of an item.', 'Cover price of an item.',NULL, 1, 0)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(1, 'CaseTypeID', 'Case type', 'Case type', 'Code', 'Description', 'String',NULL, 'Description of packaging case for an item.', 'Description of packaging case for an item.', 'CaseType', 1, 0)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(1, 'PurchaseVendorID', 'Purchase vendor', 'Purchase vendor', 'Code', 'Description', 'String',NULL, 'The vendor from which an item was purchased.', 'The vendor from which an item was purchased.', 'Vendor', 1, 0)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(1, 'CurrentValue', 'Current value', 'Current value',NULL,NULL, 'Decimal',NULL, 'Current value of an item.', 'Current value of an item.',NULL, 1, 0)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(1, 'AppraiserID', 'Appraiser', 'Appraiser', 'Code', 'Description', 'String',NULL, 'Name of an Item''s appraiser.', 'Name of an Item''s appraiser.', 'Appraiser', 1, 0)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(1, 'InsurerID', 'Insurer', 'Insurer', 'Code', 'Description', 'String',NULL, 'Name of an Item''s insurer.', 'Name of an Item''s insurer.', 'Insurer', 1, 0)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(1, 'IsForSale', 'Is for sale', 'Is for sale',NULL,NULL, 'Bool',NULL, 'Flag to indicate whether the item is for sale.', 'Flag to indicate whether the item is for sale.',NULL, 1, 0)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(1, 'DateOfSale', 'Date of sale', 'Date of sale',NULL,NULL, 'Date',NULL, 'Date of sale of an item.', 'Date of sale of an item.',NULL, 1, 0)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(1, 'SellingPrice', 'Sale price', 'Sale price',NULL,NULL, 'Decimal',NULL, 'Quoted price of resale for an item.', 'Quoted price of resale for an item.',NULL, 1, 0)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(1, 'ConditionID', 'Condition', 'Condition', 'Code', 'Description', 'String',NULL, 'Evaluation of an Item''s condition.', 'Evaluation of an Item''s condition.', 'Condition', 1, 0)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(1, 'CoverConditionID', 'Cover condition', 'Cover condition', 'Code', 'Description', 'String',NULL, 'Evaluation of an Item''s cover condition.', 'Evaluation of an Item''s cover condition.', 'CoverCondition', 1, 0)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(1, 'StorageID', 'Storage', 'Storage', 'Code', 'Description', 'String',NULL, 'Specify special storage conditions for an item.', 'Specify special storage conditions for an item.', 'Storage', 1, 0)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(1, 'SubItems', 'Sub-Items', 'Sub-Items',NULL,NULL, 'String',NULL, 'If an anthology, the list of other items contained within the collection item.', 'If an anthology, the list of other items contained within the collection item.',NULL, 1, 1)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(1, 'IsSubItem', 'Is sub-Item', 'Is sub-Item',NULL,NULL, 'Bool',NULL, 'Flag to indicate whether an item is part of an anthology.', 'Flag to indicate whether an item is part of an anthology.',NULL, 0, 1)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(1, 'Contents', 'Contents', 'Contents',NULL,NULL, 'String',NULL, 'List of contents for an item.', 'List of contents for an item.',NULL, 1, 1)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(1, 'Characters', 'Characters', 'Characters',NULL,NULL, 'String',NULL, 'List of characters assoicated with an Item''s contents.', 'List of characters assoicated with an Item''s contents.',NULL, 1, 1)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(1, 'Serial', 'Serial', 'Serial',NULL,NULL,NULL,NULL, 'List of serial subscriptions.', 'List of serial subscriptions.',NULL, 1, 1)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(2, 'ISSN', 'ISSN', 'ISSN',NULL,NULL, 'String',NULL, 'ISSN number as printed on cover.', 'ISSN number as printed on cover.',NULL, 1, 0)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(2, 'SerialIssue', 'Serial issue no.', 'Serial issue no.',NULL,NULL, 'Int',NULL, 'Issue number for serial item.', 'Issue number for serial item.',NULL, 1, 0)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(2, 'SerialVolume', 'Serial vol. no.', 'Serial vol. no.',NULL,NULL, 'Int',NULL, 'Volume number for serial item.', 'Volume number for serial item.',NULL, 1, 0)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(1, 'Rating', 'Rating', 'Rating',NULL,NULL, 'Decimal',NULL, 'Personal rating of an item.', 'Personal rating of an item.',NULL, 1, 0)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(2, 'IsRead', 'Read', 'Read',NULL,NULL, 'Bool',NULL,NULL,NULL,NULL, 1, 0)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(2, 'ReadToPage', 'Read to page', 'Read to page',NULL,NULL, 'Int',NULL, 'The page the item has been read to.', 'The page the item has been read to.',NULL, 1, 0)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(2, 'DateLastRead', 'Last read', 'Last read',NULL,NULL, 'Date',NULL, 'The date on which the item was last read.', 'The date on which the item was last read.',NULL, 1, 0)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(1, 'Awards', 'Awards', 'Awards',NULL,NULL, 'String',NULL, 'List of awards for an item.', 'List of awards for an item.',NULL, 1, 1)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(1, 'Review', 'Review', 'Review',NULL,NULL, 'String',NULL, 'Personal review of an item.', 'Personal review of an item.',NULL, 1, 0)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(1, 'OtherReviews', 'Other Reviews', 'Other Reviews',NULL,NULL, 'String',NULL, 'List of reviews for an item.', 'List of reviews for an item.',NULL, 1, 1)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(1, 'CollectionID', 'Collection', 'Collection', 'Collection', 'Name', 'String',NULL, 'The collection to which an item belongs.', 'The collection to which an item belongs.',NULL, 1, 0)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(1, 'LocationID', 'Location', 'Location', 'Code', 'Description', 'String',NULL, 'Physical location of an item.', 'Physical location of an item.', 'Location', 1, 0)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(1, 'IsCopy', 'Is copy', 'Is copy',NULL,NULL, 'Bool',NULL, 'Flag to indicate whether an item is a duplicate copy.', 'Flag to indicate whether an item is a duplicate copy.',NULL, 0, 1)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(1, 'Copies', 'Copies', 'Copies',NULL,NULL, 'Int',NULL, 'Number of copies of an item.', 'Number of copies of an item.',NULL, 1, 1)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(1, 'Loans', 'Loans', 'Loans',NULL,NULL, 'String',NULL, 'List of loans for an item.', 'List of loans for an item.',NULL, 1, 1)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(1, 'Documents', 'Documents', 'Documents',NULL,NULL, 'String',NULL, 'List of external resouces related to an item.', 'List of external resouces related to an item.',NULL, 1, 1)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(1, 'Extras', 'Extras', 'Extras',NULL,NULL, 'String',NULL, 'List of included items with an item. ', 'List of included items with an item. ',NULL, 1, 1)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(1, 'Notes', 'Notes', 'Notes',NULL,NULL, 'String',NULL, 'Any other notes relating to an item.', 'Any other notes relating to an item.',NULL, 1, 0)" +
			  		" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(1, 'UserNumber1', 'Number 1', 'Number 1',NULL,NULL, 'Decimal',NULL, 'User defined number.', 'User defined number.',NULL, 1, 0)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(1, 'UserNumber2', 'Number 2', 'Number 2',NULL,NULL, 'Decimal',NULL, 'User defined number.', 'User defined number.',NULL, 1, 0)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(1, 'UserNumber3', 'Number 3', 'Number 3',NULL,NULL, 'Decimal',NULL, 'User defined number.', 'User defined number.',NULL, 1, 0)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(1, 'UserNumber4', 'Number 4', 'Number 4',NULL,NULL, 'Decimal',NULL, 'User defined number.', 'User defined number.',NULL, 1, 0)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(1, 'UserNumber5', 'Number 5', 'Number 5',NULL,NULL, 'Decimal',NULL, 'User defined number.', 'User defined number.',NULL, 1, 0)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(1, 'UserText1', 'Text 1', 'Text 1',NULL,NULL, 'String', 200, 'User defined text.', 'User defined text.',NULL, 1, 0)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(1, 'UserText2', 'Text 2', 'Text 2',NULL,NULL, 'String', 200, 'User defined text.', 'User defined text.',NULL, 1, 0)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(1, 'UserText3', 'Text 3', 'Text 3',NULL,NULL, 'String', 200, 'User defined text.', 'User defined text.',NULL, 1, 0)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(1, 'UserText4', 'Text 4', 'Text 4',NULL,NULL, 'String', 200, 'User defined text.', 'User defined text.',NULL, 1, 0)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(1, 'UserText5', 'Text 5', 'Text 5',NULL,NULL, 'String', 200, 'User defined text.', 'User defined text.',NULL, 1, 0)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(1, 'UserDate1', 'Date 1', 'Date 1',NULL,NULL, 'Date',NULL, 'User defined date.', 'User defined date.',NULL, 1, 0)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(1, 'UserDate2', 'Date 2', 'Date 2',NULL,NULL, 'Date',NULL, 'User defined date.', 'User defined date.',NULL, 1, 0)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
			     	"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(1, 'UserDate3', 'Date 3', 'Date 3',NULL,NULL, 'Date',NULL, 'User defined date.', 'User defined date.',NULL, 1, 0)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(1, 'UserDate4', 'Date 4', 'Date 4',NULL,NULL, 'Date',NULL, 'User defined date.', 'User defined date.',NULL, 1, 0)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(1, 'UserDate5', 'Date 5', 'Date 5',NULL,NULL, 'Date',NULL, 'User defined date.', 'User defined date.',NULL, 1, 0)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(1, 'UserPick1ID', 'Pick list 1 ', 'Pick list 1 ', 'Code', 'Description', 'String',NULL, 'User defined pick list.', 'User defined pick list.', 'User1', 1, 0)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(1, 'UserPick2ID', 'Pick list 2', 'Pick list 2', 'Code', 'Description', 'String',NULL, 'User defined pick list.', 'User defined pick list.', 'User2', 1, 0)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(1, 'UserPick3ID', 'Pick list 3', 'Pick list 3', 'Code', 'Description', 'String',NULL, 'User defined pick list.', 'User defined pick list.', 'User3', 1, 0)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(1, 'UserPick4ID', 'Pick list 4', 'Pick list 4', 'Code', 'Description', 'String',NULL, 'User defined pick list.', 'User defined pick list.', 'User4', 1, 0)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " + 
					" VALUES(1, 'UserPick5ID', 'Pick list 5', 'Pick list 5', 'Code', 'Description', 'String',NULL, 'User defined pick list.', 'User defined pick list.', 'User5', 1, 0)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(1, 'UserCheck1', 'Check 1', 'Check 1',NULL,NULL, 'Bool',NULL, 'User defined check.', 'User defined check.',NULL, 1, 0)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(1, 'UserCheck2', 'Check 2', 'Check 2',NULL,NULL, 'Bool',NULL, 'User defined check.', 'User defined check.',NULL, 1, 0)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(1, 'UserCheck3', 'Check 3', 'Check 3',NULL,NULL, 'Bool',NULL, 'User defined check.', 'User defined check.',NULL, 1, 0)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(1, 'UserCheck4', 'Check 4', 'Check 4',NULL,NULL, 'Bool',NULL, 'User defined check.', 'User defined check.',NULL, 1, 0)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(1, 'UserCheck5', 'Check 5', 'Check 5',NULL,NULL, 'Bool',NULL, 'User defined check.', 'User defined check.',NULL, 1, 0)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(1, 'UserNotes1', 'Notes 1', 'Notes 1',NULL,NULL, 'String',NULL, 'User defined check.', 'User defined check.',NULL, 1, 0)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(1, 'UserNotes2', 'Notes 2', 'Notes 2',NULL,NULL, 'String',NULL, 'User defined notes.', 'User defined notes.',NULL, 1, 0)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(1, 'UserNotes3', 'Notes 3', 'Notes 3',NULL,NULL, 'String',NULL, 'User defined notes.', 'User defined notes.',NULL, 1, 0)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(1, 'UserNotes4', 'Notes 4', 'Notes 4',NULL,NULL, 'String',NULL, 'User defined notes.', 'User defined notes.',NULL, 1, 0)" +
					" INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, " +
					"JoinTableName, JoinTableField, DataType, Length, " +
					"DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
					" VALUES(1, 'UserNotes5', 'Notes 5', 'Notes 5',NULL,NULL, 'String',NULL, 'User defined notes.', 'User defined notes.',NULL, 1, 0)";
 			// Each INSERT repeats the full 13-column list, and its VALUES must supply 13 values in
 			// that order. For Title, that means MediaTypeID 1, Length 200 to match nvarchar(200),
 			// IsDataField 1 and IsCalculated 0. Lookup fields name a join table and a display
 			// field: Code with Description plus a SubType such as 'Status', or tables such as
 			// Series with Name. [User] is bracketed because User is a reserved word. A doubled
 			// apostrophe, as in Item''s, stores a single one. IsSubItem and IsCopy are the only
 			// rows with IsDataField 0.
 			ExecuteSQL(sql);
			// The field metadata reload counts as one step, even though it inserts many rows in a
			// single ExecuteSQL call.
			this.NextStep();
			//----------------------------------------------------------------
			// Create user_add
			//----------------------------------------------------------------
			sql = " CREATE PROCEDURE [dbo].[User_Add]\r\n" +
					"			@LastName nvarchar(200),\r\n" +
					"			@ID int OUTPUT\r\n" +
					" AS\r\n" +
					" DECLARE @StatusID int\r\n" +
					" SELECT @StatusID = ID FROM Code\r\n" +
					" WHERE Type = 'MEMBERSHIPSTATUS' AND Description = 'Active'\r\n" +
					" INSERT INTO [User](LastName, Password, StatusID)\r\n" +
					" VALUES(@LastName, '', @StatusID)\r\n" +
					" SET @ID = SCOPE_IDENTITY()";
			// The new user's StatusID comes from the Code row with Type 'MEMBERSHIPSTATUS' and
			// Description 'Active'. If no such row exists, @StatusID stays NULL and the user is
			// inserted with a NULL status. If several rows match, the variable ends up holding the
			// last value assigned. The body has no BEGIN and END, so it runs to the end of the
			// script, including the final SET.
			this.AddSproc("User_Add", sql);
			this.NextStep();
			//----------------------------------------------------------------
			// Create MembershipRole_IsInteractive
			//----------------------------------------------------------------
			sql = " CREATE PROCEDURE [dbo].[MembershipRole_IsInteractive]\r\n" +
					" 				    @ID int,\r\n" +
					"					@Result bit OUTPUT\r\n" +
					" AS\r\n" +
					" BEGIN\r\n" +
					"	SELECT @Result = IsInteractive\r\n" +
					"	FROM MembershipRole\r\n" +
					"	WHERE ID = @ID\r\n" +
					" END";
			// When no role has the given ID, the SELECT assigns nothing and @Result keeps whatever
			// value it came in with, so a caller cannot tell a missing role from the value it
			// passed in.
			this.AddSproc("MembershipRole_IsInteractive", sql);
			this.NextStep();
			//----------------------------------------------------------------
			// Create User_DoesLoginNameExist
			//----------------------------------------------------------------
			sql = " CREATE PROCEDURE [dbo].[User_DoesLoginNameExist]\r\n" +
					"			@ID int,\r\n" +
					"			@LoginName varchar(200),\r\n" +
					"			@Result bit OUTPUT\r\n" +
					" AS\r\n" +
					" BEGIN\r\n" +
					"	DECLARE @Count int\r\n" +
					"	SELECT @Count = Count(ID)\r\n" +
					"	FROM [User]\r\n" +
					"	WHERE LoginName = @LoginName\r\n" +
					"	AND ID <> @ID\r\n" +
					"	IF @Count > 0\r\n" +
					"		SET @Result = 1\r\n" +
					"	ELSE\r\n" +
					"		SET @Result = 0\r\n" +
					" END";
			// The user whose ID is @ID is left out of the count, so saving a user with the login
			// name it already has reports 0. For example, if user 5 holds that login name, passing
			// ID 5 gives 0 and any other ID gives 1. @LoginName is declared varchar, not nvarchar,
			// so the comparison is made on a varchar value.
			this.AddSproc("User_DoesLoginNameExist", sql);
			// This is the final step of the level, reached after User_DoesLoginNameExist has been
			// handed to AddSproc.
			this.NextStep();

			// The method returns true unconditionally. Whatever the helpers did with individual
			// steps is not reflected in this result.
			return true;
		}
      #endregion
   }
}
