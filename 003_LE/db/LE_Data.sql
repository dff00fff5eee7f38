/*
 * LE database, version 1.00.01: the base database that 004_SQLSetup attaches as LE_Data.MDF.
 * Batches are separated by GO lines. The script creates the tables as version 1.00.01 holds
 * them, the user functions and the stored procedures that no update script creates, and the
 * seed rows the program needs to start. The program's own DatabaseUpdate then brings the
 * database from 1.00.01 to the current version with the scripts in src/Properties/Sql.
 * Every table keys its rows on an identity column ID; -1 in a link column means "none".
 */

/* ------------------------------------------------------------------------------------------ */
/* Tables                                                                                     */
/* ------------------------------------------------------------------------------------------ */

CREATE TABLE [dbo].[AccessionNumber](
	[ID] [int] IDENTITY(1,1) NOT NULL,
	[Type] [nvarchar](50) COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
	[AutoGenerateNumber] [bit] NULL,
	[SeedValue] [int] NULL,
	[IncrementValue] [int] NULL,
	[CurrentValue] [int] NULL,
 CONSTRAINT [PK_AccessionNumber] PRIMARY KEY CLUSTERED ([ID] ASC) ON [PRIMARY]
) ON [PRIMARY]
GO

CREATE TABLE [dbo].[Address](
	[ID] [int] IDENTITY(1,1) NOT NULL,
	[ParentID] [int] NULL,
	[Type] [nvarchar](50) COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
	[AddressLine1] [nvarchar](200) COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
	[AddressLine2] [nvarchar](200) COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
	[City] [nvarchar](100) COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
	[State] [nvarchar](100) COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
	[ZIP] [nvarchar](50) COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
	[CountryID] [int] NULL,
	[Telephone] [nvarchar](50) COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
	[Fax] [nvarchar](50) COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
	[Email] [nvarchar](200) COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
 CONSTRAINT [PK_Address] PRIMARY KEY CLUSTERED ([ID] ASC) ON [PRIMARY]
) ON [PRIMARY]
GO

CREATE TABLE [dbo].[Artist](
	[ID] [int] IDENTITY(1,1) NOT NULL,
	[MediaTypeID] [int] NULL,
	[Code] [nvarchar](50) COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
	[LastName] [nvarchar](200) COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
	[FirstName] [nvarchar](200) COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
	[MiddleName] [nvarchar](200) COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
	[BirthName] [nvarchar](200) COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
	[GroupID] [int] NULL,
	[DefaultRoleID] [int] NULL,
	[NationalityID] [int] NULL,
	[LanguageID] [int] NULL,
	[GenderID] [int] NULL,
	[DateOfBirth] [int] NULL,
	[DateOfDeath] [int] NULL,
	[Biography] [ntext] COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
	[Notes] [ntext] COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
 CONSTRAINT [PK_Artist] PRIMARY KEY CLUSTERED ([ID] ASC) ON [PRIMARY]
) ON [PRIMARY] TEXTIMAGE_ON [PRIMARY]
GO

/* Update 1.00.08 renames CollectionItemID to ParentID and adds Type and RoleTypeID; 1.00.10 adds IndexInList. */
CREATE TABLE [dbo].[ArtistLink](
	[ID] [int] IDENTITY(1,1) NOT NULL,
	[ArtistID] [int] NULL,
	[CollectionItemID] [int] NULL,
	[RoleID] [int] NULL,
 CONSTRAINT [PK_ArtistLink] PRIMARY KEY CLUSTERED ([ID] ASC) ON [PRIMARY]
) ON [PRIMARY]
GO

/* ParentID and Type name the owner of the award: a collection item or an artist. AwardID is a Code of type AWARD. */
CREATE TABLE [dbo].[Award](
	[ID] [int] IDENTITY(1,1) NOT NULL,
	[MediaTypeID] [int] NULL,
	[ParentID] [int] NULL,
	[Type] [nvarchar](50) COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
	[AwardID] [int] NULL,
	[Details] [ntext] COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
	[DateOfAward] [int] NULL,
 CONSTRAINT [PK_Award] PRIMARY KEY CLUSTERED ([ID] ASC) ON [PRIMARY]
) ON [PRIMARY] TEXTIMAGE_ON [PRIMARY]
GO

CREATE TABLE [dbo].[Category](
	[ID] [int] IDENTITY(1,1) NOT NULL,
	[MediaTypeID] [int] NULL,
	[ParentID] [int] NULL,
	[Code] [nvarchar](50) COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
	[Description] [nvarchar](200) COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
 CONSTRAINT [PK_Category] PRIMARY KEY CLUSTERED ([ID] ASC) ON [PRIMARY]
) ON [PRIMARY]
GO

CREATE TABLE [dbo].[CategoryLink](
	[ID] [int] IDENTITY(1,1) NOT NULL,
	[CategoryID] [int] NULL,
	[CollectionItemID] [int] NULL,
	[Details] [ntext] COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
 CONSTRAINT [PK_CategoryLink] PRIMARY KEY CLUSTERED ([ID] ASC) ON [PRIMARY]
) ON [PRIMARY] TEXTIMAGE_ON [PRIMARY]
GO

CREATE TABLE [dbo].[CategoryScheme](
	[ID] [int] IDENTITY(1,1) NOT NULL,
	[MediaTypeID] [int] NULL,
	[Name] [nvarchar](50) COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
	[SortCodesAsNumbers] [bit] NULL,
 CONSTRAINT [PK_CategoryScheme] PRIMARY KEY CLUSTERED ([ID] ASC) ON [PRIMARY]
) ON [PRIMARY]
GO

CREATE TABLE [dbo].[Character](
	[ID] [int] IDENTITY(1,1) NOT NULL,
	[MediaTypeID] [int] NULL,
	[Code] [nvarchar](50) COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
	[LastName] [nvarchar](200) COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
	[FirstName] [nvarchar](200) COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
	[MiddleName] [nvarchar](200) COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
	[BirthName] [nvarchar](200) COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
	[Description] [nvarchar](500) COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
	[GenderID] [int] NULL,
	[NationalityID] [int] NULL,
	[Biography] [ntext] COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
	[Notes] [ntext] COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
 CONSTRAINT [PK_Character] PRIMARY KEY CLUSTERED ([ID] ASC) ON [PRIMARY]
) ON [PRIMARY] TEXTIMAGE_ON [PRIMARY]
GO

/* Update 1.00.08 renames CollectionItemID to ParentID and adds Type. */
CREATE TABLE [dbo].[CharacterLink](
	[ID] [int] IDENTITY(1,1) NOT NULL,
	[CharacterID] [int] NULL,
	[CollectionItemID] [int] NULL,
 CONSTRAINT [PK_CharacterLink] PRIMARY KEY CLUSTERED ([ID] ASC) ON [PRIMARY]
) ON [PRIMARY]
GO

/* One lookup table for every pick list, told apart by Type; MediaTypeID 1 means all media. */
CREATE TABLE [dbo].[Code](
	[ID] [int] IDENTITY(1,1) NOT NULL,
	[MediaTypeID] [int] NULL,
	[Type] [nvarchar](50) COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
	[Description] [nvarchar](200) COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
 CONSTRAINT [PK_Code] PRIMARY KEY CLUSTERED ([ID] ASC) ON [PRIMARY]
) ON [PRIMARY]
GO

/* Update 1.00.08 adds IsDefault. */
CREATE TABLE [dbo].[Collection](
	[ID] [int] IDENTITY(1,1) NOT NULL,
	[Code] [nvarchar](50) COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
	[Name] [nvarchar](200) COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
	[Description] [nvarchar](500) COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
	[CreatedOnDate] [int] NULL,
	[OwnedByUserID] [int] NULL,
	[ApplyGroupSecurity] [bit] NULL,
 CONSTRAINT [PK_Collection] PRIMARY KEY CLUSTERED ([ID] ASC) ON [PRIMARY]
) ON [PRIMARY]
GO

/* Every kind of item lives in this table; the updates from 1.00.02 on add the serial, library, movie and music columns. */
CREATE TABLE [dbo].[CollectionItem](
	[ID] [int] IDENTITY(1,1) NOT NULL,
	[MediaTypeID] [int] NULL,
	[ParentID] [int] NULL,
	[IsCopy] [bit] NULL,
	[Title] [nvarchar](200) COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
	[SubTitle] [nvarchar](200) COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
	[Code] [nvarchar](50) COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
	[StatusID] [int] NULL,
	[Barcode] [nvarchar](50) COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
	[ISBN] [nvarchar](50) COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
	[LCCN] [nvarchar](50) COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
	[Dewey] [nvarchar](50) COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
	[SeriesID] [int] NULL,
	[Volume] [int] NULL,
	[Summary] [ntext] COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
	[Artists] [ntext] COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
	[Categories] [ntext] COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
	[Keywords] [ntext] COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
	[NoOfPages] [int] NULL,
	[FormatID] [int] NULL,
	[PaperTypeID] [int] NULL,
	[TypeFaceID] [int] NULL,
	[Dimensions] [nvarchar](50) COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
	[Height] [decimal](18, 2) NULL,
	[Width] [decimal](18, 2) NULL,
	[Depth] [decimal](18, 2) NULL,
	[IsIllustrated] [bit] NULL,
	[IsCollectable] [bit] NULL,
	[IsAutographed] [bit] NULL,
	[Dedication] [ntext] COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
	[IsElectronic] [bit] NULL,
	[NameOfElectronicFile] [nvarchar](250) COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
	[FileFormatID] [int] NULL,
	[RunningTime] [decimal](18, 2) NULL,
	[CaseTypeID] [int] NULL,
	[NoOfFiles] [int] NULL,
	[PublisherID] [int] NULL,
	[DateOfPublication] [int] NULL,
	[DateOfCopyright] [int] NULL,
	[CountryOfPublicationID] [int] NULL,
	[PrinterID] [int] NULL,
	[LanguageID] [int] NULL,
	[Edition] [int] NULL,
	[Printing] [int] NULL,
	[OriginalTitle] [nvarchar](200) COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
	[OriginalSubTitle] [nvarchar](200) COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
	[OriginalPublisherID] [int] NULL,
	[OriginalDateOfPublication] [int] NULL,
	[OriginalDateOfCopyright] [int] NULL,
	[OriginalCountryOfPublicationID] [int] NULL,
	[OriginalPrinterID] [int] NULL,
	[OriginalLanguageID] [int] NULL,
	[OriginalSeriesID] [int] NULL,
	[OriginalVolume] [int] NULL,
	[DateOfPurchase] [int] NULL,
	[PurchaseCurrencyID] [int] NULL,
	[CostOfPurchase] [decimal](18, 2) NULL,
	[CoverPriceCurrencyID] [int] NULL,
	[CoverPrice] [decimal](18, 2) NULL,
	[CurrentValue] [decimal](18, 2) NULL,
	[PurchaseVendorID] [int] NULL,
	[AppraiserID] [int] NULL,
	[InsurerID] [int] NULL,
	[IsForSale] [bit] NULL,
	[DateOfSale] [int] NULL,
	[SellingPrice] [decimal](18, 2) NULL,
	[ConditionID] [int] NULL,
	[CoverConditionID] [int] NULL,
	[StorageID] [int] NULL,
	[SubItems] [ntext] COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
	[Contents] [ntext] COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
	[Characters] [ntext] COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
	[Rating] [decimal](18, 2) NULL,
	[IsRead] [bit] NULL,
	[ReadToPage] [int] NULL,
	[DateLastRead] [int] NULL,
	[Review] [ntext] COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
	[Awards] [ntext] COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
	[OtherReviews] [ntext] COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
	[CollectionID] [int] NULL,
	[LocationID] [int] NULL,
	[Copies] [int] NULL,
	[Documents] [ntext] COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
	[Extras] [ntext] COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
	[Notes] [ntext] COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
	[UserNumber1] [decimal](18, 2) NULL,
	[UserNumber2] [decimal](18, 2) NULL,
	[UserNumber3] [decimal](18, 2) NULL,
	[UserNumber4] [decimal](18, 2) NULL,
	[UserNumber5] [decimal](18, 2) NULL,
	[UserText1] [nvarchar](200) COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
	[UserText2] [nvarchar](200) COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
	[UserText3] [nvarchar](200) COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
	[UserText4] [nvarchar](200) COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
	[UserText5] [nvarchar](200) COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
	[UserDate1] [int] NULL,
	[UserDate2] [int] NULL,
	[UserDate3] [int] NULL,
	[UserDate4] [int] NULL,
	[UserDate5] [int] NULL,
	[UserPick1ID] [int] NULL,
	[UserPick2ID] [int] NULL,
	[UserPick3ID] [int] NULL,
	[UserPick4ID] [int] NULL,
	[UserPick5ID] [int] NULL,
	[UserCheck1] [bit] NULL,
	[UserCheck2] [bit] NULL,
	[UserCheck3] [bit] NULL,
	[UserCheck4] [bit] NULL,
	[UserCheck5] [bit] NULL,
	[UserNotes1] [ntext] COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
	[UserNotes2] [ntext] COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
	[UserNotes3] [ntext] COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
	[UserNotes4] [ntext] COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
	[UserNotes5] [ntext] COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
	[HTML] [ntext] COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
 CONSTRAINT [PK_CollectionItem] PRIMARY KEY CLUSTERED ([ID] ASC) ON [PRIMARY]
) ON [PRIMARY] TEXTIMAGE_ON [PRIMARY]
GO

/* Update 1.00.08 adds the music and movie columns. */
CREATE TABLE [dbo].[CollectionItemContent](
	[ID] [int] IDENTITY(1,1) NOT NULL,
	[CollectionItemID] [int] NULL,
	[IndexInItem] [int] NULL,
	[ContentTypeID] [int] NULL,
	[Title] [nvarchar](200) COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
	[Summary] [ntext] COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
	[Rating] [decimal](18, 2) NULL,
	[NoOfPages] [int] NULL,
 CONSTRAINT [PK_CollectionItemContent] PRIMARY KEY CLUSTERED ([ID] ASC) ON [PRIMARY]
) ON [PRIMARY] TEXTIMAGE_ON [PRIMARY]
GO

/* Describes the columns of CollectionItem for the grid, the editors and the imports. Updates add IsImportable, TagName and the validation columns. */
CREATE TABLE [dbo].[DatabaseField](
	[ID] [int] IDENTITY(1,1) NOT NULL,
	[MediaTypeID] [int] NULL,
	[Name] [nvarchar](200) COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
	[DefaultName] [nvarchar](200) COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
	[CustomName] [nvarchar](200) COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
	[JoinTableName] [nvarchar](100) COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
	[JoinTableField] [nvarchar](100) COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
	[DataType] [nvarchar](50) COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
	[Length] [int] NULL,
	[DefaultHint] [nvarchar](500) COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
	[CustomHint] [nvarchar](500) COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
	[SubType] [nvarchar](50) COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
	[IsDataField] [bit] NULL,
	[IsCalculated] [bit] NULL,
 CONSTRAINT [PK_DatabaseField] PRIMARY KEY CLUSTERED ([ID] ASC) ON [PRIMARY]
) ON [PRIMARY]
GO

/* Starting categories for a new category scheme; Type is HEAD for a top category and SUB for one under the HEAD before it. */
CREATE TABLE [dbo].[DefaultCategory](
	[ID] [int] IDENTITY(1,1) NOT NULL,
	[Scheme] [nvarchar](50) COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
	[Type] [nvarchar](50) COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
	[MediaTypeID] [int] NULL,
	[Code] [nvarchar](50) COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
	[Description] [nvarchar](200) COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
 CONSTRAINT [PK_DefaultCategory] PRIMARY KEY CLUSTERED ([ID] ASC) ON [PRIMARY]
) ON [PRIMARY]
GO

CREATE TABLE [dbo].[DocumentLink](
	[ID] [int] IDENTITY(1,1) NOT NULL,
	[ParentID] [int] NULL,
	[Type] [nvarchar](50) COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
	[Description] [nvarchar](500) COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
	[DocumentName] [nvarchar](500) COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
 CONSTRAINT [PK_DocumentLink] PRIMARY KEY CLUSTERED ([ID] ASC) ON [PRIMARY]
) ON [PRIMARY]
GO

/* ExtraItemID is a Code of type EXTRAITEM. */
CREATE TABLE [dbo].[ExtraItemLink](
	[ID] [int] IDENTITY(1,1) NOT NULL,
	[CollectionItemID] [int] NULL,
	[ExtraItemID] [int] NULL,
	[Description] [nvarchar](500) COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
 CONSTRAINT [PK_ExtraItemLink] PRIMARY KEY CLUSTERED ([ID] ASC) ON [PRIMARY]
) ON [PRIMARY]
GO

/* Update 1.00.25 adds DefaultNewLoansToToday. */
CREATE TABLE [dbo].[LoanScheme](
	[ID] [int] IDENTITY(1,1) NOT NULL,
	[Code] [nvarchar](50) COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
	[Name] [nvarchar](100) COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
	[Description] [nvarchar](200) COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
	[AllowLoans] [bit] NULL,
	[DefaultNoOfDays] [int] NULL,
	[DefaultReturnTime] [datetime] NULL,
	[ApplyOverdueFees] [bit] NULL,
	[DailyOverdueFee] [decimal](18, 3) NULL,
	[AllowRenewals] [bit] NULL,
	[MaxNoOfRenewals] [int] NULL,
	[AllowReservations] [bit] NULL,
	[MaxNoOfReservations] [int] NULL,
	[MaxNoOfLoans] [int] NULL,
	[MaxOverdueDays] [int] NULL,
 CONSTRAINT [PK_LoanScheme] PRIMARY KEY CLUSTERED ([ID] ASC) ON [PRIMARY]
) ON [PRIMARY]
GO

CREATE TABLE [dbo].[Lock](
	[ID] [int] IDENTITY(1,1) NOT NULL,
	[Type] [nvarchar](50) COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
	[UserID] [int] NULL,
	[ObjectID] [int] NULL,
	[DateStamp] [datetime] NULL,
 CONSTRAINT [PK_Lock] PRIMARY KEY CLUSTERED ([ID] ASC) ON [PRIMARY]
) ON [PRIMARY]
GO

/* 1 = ALL, 2 = PRINT; update 1.00.08 adds MUSIC (3) and MOVIE (4). */
CREATE TABLE [dbo].[Media](
	[ID] [int] IDENTITY(1,1) NOT NULL,
	[Name] [nvarchar](50) COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
	[CustomName] [nvarchar](50) COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
	[Description] [nvarchar](200) COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
 CONSTRAINT [PK_Media] PRIMARY KEY CLUSTERED ([ID] ASC) ON [PRIMARY]
) ON [PRIMARY]
GO

/* AllowViewAllCollections is here from the start because 004_SQLSetup writes it when it adds
   its default role straight after attaching this database; update 1.00.04 finds it present. */
CREATE TABLE [dbo].[MembershipRole](
	[ID] [int] IDENTITY(1,1) NOT NULL,
	[Code] [nvarchar](50) COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
	[Name] [nvarchar](100) COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
	[Description] [nvarchar](200) COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
	[IsInteractive] [bit] NULL,
	[HasExpiryDate] [bit] NULL,
	[ExpiryDate] [datetime] NULL,
	[IsJoiningFeePayable] [bit] NULL,
	[JoiningFee] [decimal](18, 2) NULL,
	[IsRenewalRequired] [bit] NULL,
	[RenewalPeriod] [int] NULL,
	[IsRenewalFeePayable] [bit] NULL,
	[RenewalFee] [decimal](18, 2) NULL,
	[AllowBrowse] [bit] NULL,
	[AllowEdit] [bit] NULL,
	[AllowReview] [bit] NULL,
	[AllowAddNew] [bit] NULL,
	[AllowPrint] [bit] NULL,
	[AllowManageLoans] [bit] NULL,
	[AllowManageAllLoans] [bit] NULL,
	[AllowManageAccounts] [bit] NULL,
	[AllowManageAllAccounts] [bit] NULL,
	[AllowEditLogin] [bit] NULL,
	[AllowEditPersonal] [bit] NULL,
	[AllowEditMembership] [bit] NULL,
	[AllowEditSettings] [bit] NULL,
	[LoanSchemeID] [int] NULL,
	[AllowViewAllCollections] [bit] NULL,
 CONSTRAINT [PK_MembershipRole] PRIMARY KEY CLUSTERED ([ID] ASC) ON [PRIMARY]
) ON [PRIMARY]
GO

CREATE TABLE [dbo].[Picture](
	[ID] [int] IDENTITY(1,1) NOT NULL,
	[ParentID] [int] NULL,
	[Type] [nvarchar](50) COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
	[Description] [nvarchar](500) COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
	[NameOfFile] [nvarchar](500) COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
	[IsMainPicture] [bit] NULL,
	[Orientation] [int] NULL,
 CONSTRAINT [PK_Picture] PRIMARY KEY CLUSTERED ([ID] ASC) ON [PRIMARY]
) ON [PRIMARY]
GO

CREATE TABLE [dbo].[Printer](
	[ID] [int] IDENTITY(1,1) NOT NULL,
	[MediaTypeID] [int] NULL,
	[Name] [nvarchar](200) COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
	[Address] [nvarchar](500) COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
	[Website] [nvarchar](250) COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
	[Email] [nvarchar](200) COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
 CONSTRAINT [PK_Printer] PRIMARY KEY CLUSTERED ([ID] ASC) ON [PRIMARY]
) ON [PRIMARY]
GO

CREATE TABLE [dbo].[Publisher](
	[ID] [int] IDENTITY(1,1) NOT NULL,
	[MediaTypeID] [int] NULL,
	[Name] [nvarchar](200) COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
	[Address] [nvarchar](500) COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
	[Website] [nvarchar](250) COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
	[Email] [nvarchar](200) COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
 CONSTRAINT [PK_Publisher] PRIMARY KEY CLUSTERED ([ID] ASC) ON [PRIMARY]
) ON [PRIMARY]
GO

CREATE TABLE [dbo].[Review](
	[ID] [int] IDENTITY(1,1) NOT NULL,
	[CollectionItemID] [int] NULL,
	[UserID] [int] NULL,
	[ArtistID] [int] NULL,
	[Details] [ntext] COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
	[Rating] [decimal](18, 2) NULL,
	[Date] [int] NULL,
 CONSTRAINT [PK_Review] PRIMARY KEY CLUSTERED ([ID] ASC) ON [PRIMARY]
) ON [PRIMARY] TEXTIMAGE_ON [PRIMARY]
GO

CREATE TABLE [dbo].[Series](
	[ID] [int] IDENTITY(1,1) NOT NULL,
	[MediaTypeID] [int] NULL,
	[Name] [nvarchar](200) COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
	[NoOfVolumes] [int] NULL,
	[Notes] [ntext] COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
 CONSTRAINT [PK_Series] PRIMARY KEY CLUSTERED ([ID] ASC) ON [PRIMARY]
) ON [PRIMARY] TEXTIMAGE_ON [PRIMARY]
GO

/* A single row. The updates add the proxy, e-mail, lending, licence and display columns. */
CREATE TABLE [dbo].[Setting](
	[ID] [int] IDENTITY(1,1) NOT NULL,
	[MajorVersion] [int] NULL,
	[MinorVersion] [int] NULL,
	[BuildVersion] [int] NULL,
	[IsDbInitialized] [bit] NULL,
	[AutoGenerateFilenames] [bit] NULL,
	[ItemSeparator] [nvarchar](50) COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
	[UseShiftWordsForTitle] [bit] NULL,
	[TitleShiftWords] [nvarchar](200) COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
	[UseCapitalsForTitle] [bit] NULL,
	[UseSimpleCapitals] [bit] NULL,
	[AutoGenerateCodeNumbers] [bit] NULL,
 CONSTRAINT [PK_Setting] PRIMARY KEY CLUSTERED ([ID] ASC) ON [PRIMARY]
) ON [PRIMARY]
GO

/* Update 1.00.06 adds Description and Code. */
CREATE TABLE [dbo].[Template](
	[ID] [int] IDENTITY(1,1) NOT NULL,
	[Type] [nvarchar](50) COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
	[MediaTypeID] [int] NULL,
	[Name] [nvarchar](200) COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
	[Layout] [ntext] COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
	[IsDefaultYN] [bit] NULL,
 CONSTRAINT [PK_Template] PRIMARY KEY CLUSTERED ([ID] ASC) ON [PRIMARY]
) ON [PRIMARY] TEXTIMAGE_ON [PRIMARY]
GO

/* MembershipRenewalChargeID is here from the start because 004_SQLSetup writes it when it adds
   its default login straight after attaching this database; update 1.00.05 finds it present.
   Update 1.00.07 adds Notes. */
CREATE TABLE [dbo].[User](
	[ID] [int] IDENTITY(1,1) NOT NULL,
	[Code] [nvarchar](50) COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
	[TitleID] [int] NULL,
	[FirstName] [nvarchar](200) COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
	[MiddleName] [nvarchar](200) COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
	[LastName] [nvarchar](200) COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
	[GenderID] [int] NULL,
	[DateOfBirth] [int] NULL,
	[MembershipRoleID] [int] NULL,
	[StatusID] [int] NULL,
	[StartDate] [datetime] NULL,
	[EndDate] [datetime] NULL,
	[LoginName] [nvarchar](200) COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
	[Password] [nvarchar](200) COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
	[IsActive] [bit] NULL,
	[MembershipRenewalChargeID] [int] NULL,
 CONSTRAINT [PK_User] PRIMARY KEY CLUSTERED ([ID] ASC) ON [PRIMARY]
) ON [PRIMARY]
GO

/* Loans (Type LOAN), charges (CHRG), payments (PYMT) and payment allocations (ALLOC). Update 1.00.05 adds AllocatedToID and ToDoID. */
CREATE TABLE [dbo].[UserTransaction](
	[ID] [int] IDENTITY(1,1) NOT NULL,
	[Type] [nvarchar](10) COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
	[ParentID] [int] NULL,
	[CollectionItemID] [int] NULL,
	[UserID] [int] NULL,
	[LoanSchemeID] [int] NULL,
	[Description] [nvarchar](255) COLLATE SQL_Latin1_General_CP1_CI_AS NULL,
	[OverdueFeeRate] [decimal](18, 3) NULL,
	[StartDate] [datetime] NULL,
	[DueDate] [datetime] NULL,
	[ReturnedDate] [datetime] NULL,
	[Cost] [decimal](18, 2) NULL,
	[Paid] [decimal](18, 2) NULL,
	[IsSettled] [bit] NULL,
 CONSTRAINT [PK_UserTransaction] PRIMARY KEY CLUSTERED ([ID] ASC) ON [PRIMARY]
) ON [PRIMARY]
GO

/* ------------------------------------------------------------------------------------------ */
/* Functions                                                                                  */
/* ------------------------------------------------------------------------------------------ */

/* "LastName, FirstName", or the last name alone when there is no first name. */
CREATE FUNCTION [dbo].[GetFullName]
			(@LastName nvarchar(200),
			 @FirstName nvarchar(200))
RETURNS nvarchar(402)
AS
BEGIN
	DECLARE @FullName nvarchar(402)
	SET @FullName = ISNULL(@LastName, '')
	IF ISNULL(@FirstName, '') <> ''
		SET @FullName = @FullName + ', ' + @FirstName
	RETURN @FullName
END
GO

/* Whole days from @FromDate to @ToDate; negative when @ToDate comes first. */
CREATE FUNCTION [dbo].[GetDaysBetweenDates]
			(@FromDate DateTime,
			 @ToDate DateTime)
RETURNS int
AS
BEGIN
	RETURN DATEDIFF(day, @FromDate, @ToDate)
END
GO

/* ------------------------------------------------------------------------------------------ */
/* Stored procedures                                                                          */
/* ------------------------------------------------------------------------------------------ */

CREATE PROCEDURE [dbo].[AccessionNumber_GetByType]
			@Type nvarchar(50)
AS
BEGIN
	SELECT ID,
			Type,
			AutoGenerateNumber,
			SeedValue,
			IncrementValue,
			CurrentValue
	FROM AccessionNumber
	WHERE Type = @Type
END
GO

/* Hands out the next number for the type and records it; 0 when numbering is off for the type. */
CREATE PROCEDURE [dbo].[AccessionNumber_GetNextValueByType]
			@Type nvarchar(50),
			@NextNumber int OUTPUT
AS
BEGIN
	DECLARE @AutoGenerateNumber bit
	DECLARE @SeedValue int
	DECLARE @IncrementValue int
	DECLARE @CurrentValue int
	SET @NextNumber = 0
	SET @AutoGenerateNumber = 0
	SELECT @AutoGenerateNumber = AutoGenerateNumber,
			@SeedValue = ISNULL(SeedValue, 0),
			@IncrementValue = ISNULL(IncrementValue, 1),
			@CurrentValue = ISNULL(CurrentValue, 0)
	FROM AccessionNumber
	WHERE Type = @Type
	IF @AutoGenerateNumber = 1
	BEGIN
		IF @CurrentValue < @SeedValue
			SET @CurrentValue = @SeedValue
		ELSE
			SET @CurrentValue = @CurrentValue + @IncrementValue
		UPDATE AccessionNumber
		SET CurrentValue = @CurrentValue
		WHERE Type = @Type
		SET @NextNumber = @CurrentValue
	END
END
GO

CREATE PROCEDURE [dbo].[AccessionNumber_ToggleEnabled]
			@Enable bit
AS
BEGIN
	UPDATE AccessionNumber
	SET AutoGenerateNumber = @Enable
END
GO

CREATE PROCEDURE [dbo].[AccessionNumber_UpdateByID]
			@ID int,
			@AutoGenerateNumber bit,
			@SeedValue int,
			@IncrementValue int,
			@CurrentValue int
AS
BEGIN
	UPDATE AccessionNumber
	SET AutoGenerateNumber = @AutoGenerateNumber,
		SeedValue = @SeedValue,
		IncrementValue = @IncrementValue,
		CurrentValue = @CurrentValue
	WHERE ID = @ID
END
GO

CREATE PROCEDURE [dbo].[Artist_Add]
			@MediaTypeID int,
			@LastName nvarchar(200),
			@ID int OUTPUT
AS
BEGIN
	INSERT INTO Artist(MediaTypeID, LastName, GroupID, DefaultRoleID, NationalityID, LanguageID, GenderID, DateOfBirth, DateOfDeath)
	VALUES(@MediaTypeID, @LastName, -1, -1, -1, -1, -1, 0, 0)
	SET @ID = SCOPE_IDENTITY()
END
GO

/* -1 when no artist has that name. */
CREATE PROCEDURE [dbo].[Artist_FindByName]
			@LastName nvarchar(200),
			@FirstName nvarchar(200),
			@ID int OUTPUT
AS
BEGIN
	SET @ID = -1
	SELECT TOP 1 @ID = ID
	FROM Artist
	WHERE LastName = @LastName
	AND ISNULL(FirstName, '') = ISNULL(@FirstName, '')
	ORDER BY ID
END
GO

CREATE PROCEDURE [dbo].[Artist_GetByID]
			@ID int
AS
BEGIN
	SELECT ID,
			MediaTypeID,
			Code,
			LastName,
			FirstName,
			MiddleName,
			BirthName,
			GroupID,
			DefaultRoleID,
			NationalityID,
			LanguageID,
			GenderID,
			DateOfBirth,
			DateOfDeath,
			Biography,
			Notes
	FROM Artist
	WHERE ID = @ID
END
GO

/* The alpha filters are LIKE patterns such as 'A%'; 'ALL%' lists every artist, and the A group also takes names that start with a digit. */
CREATE PROCEDURE [dbo].[Artist_List]
			@AlphaFilter1 nvarchar(10),
			@AlphaFilter2 nvarchar(10),
			@MediaTypeID int
AS
BEGIN
	SELECT Artist.ID,
			Artist.Code,
			Artist.LastName,
			Artist.FirstName,
			Artist.MiddleName,
			Artist.MediaTypeID,
			Code.Description AS Role
	FROM Artist LEFT OUTER JOIN Code ON Code.ID = Artist.DefaultRoleID
	WHERE ((Artist.MediaTypeID = @MediaTypeID) OR (@MediaTypeID = 1) OR (Artist.MediaTypeID = 1))
	AND ((@AlphaFilter1 = 'ALL%')
		OR (Artist.LastName LIKE @AlphaFilter1)
		OR (Artist.LastName LIKE @AlphaFilter2)
		OR (@AlphaFilter1 = 'A%' AND Artist.LastName LIKE '[0-9]%'))
	ORDER BY Artist.LastName, Artist.FirstName
END
GO

CREATE PROCEDURE [dbo].[Artist_RemoveByID]
			@ID int
AS
BEGIN
	DELETE FROM Artist
	WHERE ID = @ID
END
GO

CREATE PROCEDURE [dbo].[Artist_SearchByName]
			@LastName nvarchar(200)
AS
BEGIN
	SELECT ID,
			LastName,
			FirstName,
			MiddleName
	FROM Artist
	WHERE LastName LIKE @LastName + '%'
	ORDER BY LastName, FirstName
END
GO

CREATE PROCEDURE [dbo].[Artist_UpdateByID]
			@ID int,
			@MediaTypeID int,
			@Code nvarchar(50),
			@FirstName nvarchar(200),
			@LastName nvarchar(200),
			@MiddleName nvarchar(200),
			@BirthName nvarchar(200),
			@GroupID int,
			@DateOfBirth int,
			@DateOfDeath int,
			@GenderID int,
			@NationalityID int,
			@LanguageID int,
			@DefaultRoleID int,
			@Biography ntext,
			@Notes ntext
AS
BEGIN
	UPDATE Artist
	SET MediaTypeID = @MediaTypeID,
		Code = @Code,
		FirstName = @FirstName,
		LastName = @LastName,
		MiddleName = @MiddleName,
		BirthName = @BirthName,
		GroupID = @GroupID,
		DateOfBirth = @DateOfBirth,
		DateOfDeath = @DateOfDeath,
		GenderID = @GenderID,
		NationalityID = @NationalityID,
		LanguageID = @LanguageID,
		DefaultRoleID = @DefaultRoleID,
		Biography = @Biography,
		Notes = @Notes
	WHERE ID = @ID
END
GO

CREATE PROCEDURE [dbo].[ArtistLink_GetCountByArtist]
			@ArtistID int,
			@TotalCount int OUTPUT
AS
BEGIN
	DECLARE @Count1 int
	SELECT @Count1 = Count(ID)
	FROM ArtistLink
	WHERE ArtistID = @ArtistID
	SET @TotalCount = @Count1
END
GO

/* Replaced by ArtistLink_ListByParentItemID in update 1.00.08, which drops it. */
CREATE PROCEDURE [dbo].[ArtistLink_ListByCollectionItemID]
			@CollectionItemID int
AS
BEGIN
	SELECT ArtistLink.ID,
			ArtistLink.ArtistID,
			ArtistLink.RoleID,
			Artist.LastName,
			Artist.FirstName,
			Artist.MiddleName
	FROM ArtistLink, Artist
	WHERE ArtistLink.CollectionItemID = @CollectionItemID
	AND Artist.ID = ArtistLink.ArtistID
	ORDER BY ArtistLink.ID
END
GO

CREATE PROCEDURE [dbo].[ArtistLink_RemoveByID]
			@ID int
AS
BEGIN
	DELETE FROM ArtistLink
	WHERE ID = @ID
END
GO

CREATE PROCEDURE [dbo].[Award_GetByID]
			@ID int
AS
BEGIN
	SELECT ID,
			MediaTypeID,
			ParentID,
			Type,
			AwardID,
			Details,
			DateOfAward
	FROM Award
	WHERE ID = @ID
END
GO

/* @TypeOfModel is the AwardTypes value: 0 for awards of artists, 1 for awards of collection items. */
CREATE PROCEDURE [dbo].[Award_List]
			@TypeOfModel int
AS
BEGIN
	SELECT Award.ID,
			Award.ParentID,
			Award.AwardID,
			Code.Description AS NameOfAward,
			Award.Details,
			Award.DateOfAward
	FROM Award LEFT OUTER JOIN Code ON Code.ID = Award.AwardID
	WHERE ((@TypeOfModel = 0 AND Award.Type = 'ARTIST') OR (@TypeOfModel = 1 AND Award.Type = 'COLLECTIONITEM'))
	ORDER BY Code.Description
END
GO

CREATE PROCEDURE [dbo].[Award_ListByParentID]
			@ParentID int,
			@Type nvarchar(50)
AS
BEGIN
	SELECT Award.ID,
			Award.AwardID,
			Code.Description AS NameOfAward,
			Award.Details,
			Award.DateOfAward
	FROM Award LEFT OUTER JOIN Code ON Code.ID = Award.AwardID
	WHERE Award.ParentID = @ParentID
	AND Award.Type = @Type
	ORDER BY Code.Description
END
GO

/* Awards of artists with the year each was given; the date ordinal is yyyyMMddC. */
CREATE PROCEDURE [dbo].[Award_ListByPerson]
			@TypeOfModel int
AS
BEGIN
	SELECT Award.ID,
			Award.ParentID,
			Award.AwardID,
			Code.Description AS NameOfAward,
			Award.Details,
			Award.DateOfAward / 100000 AS [Award.Year]
	FROM Award LEFT OUTER JOIN Code ON Code.ID = Award.AwardID
	WHERE ((@TypeOfModel = 0 AND Award.Type = 'ARTIST') OR (@TypeOfModel = 1 AND Award.Type = 'COLLECTIONITEM'))
	ORDER BY Award.DateOfAward
END
GO

CREATE PROCEDURE [dbo].[Award_RemoveByID]
			@ID int
AS
BEGIN
	DELETE FROM Award
	WHERE ID = @ID
END
GO

CREATE PROCEDURE [dbo].[Award_UpdateByID]
			@ID int,
			@MediaTypeID int,
			@AwardID int,
			@Details ntext,
			@DateOfAward int
AS
BEGIN
	UPDATE Award
	SET MediaTypeID = @MediaTypeID,
		AwardID = @AwardID,
		Details = @Details,
		DateOfAward = @DateOfAward
	WHERE ID = @ID
END
GO

CREATE PROCEDURE [dbo].[Category_Add]
			@MediaTypeID int,
			@ParentID int,
			@Description nvarchar(200),
			@Code nvarchar(50),
			@ID int OUTPUT
AS
BEGIN
	INSERT INTO Category(MediaTypeID, ParentID, Description, Code)
	VALUES(@MediaTypeID, @ParentID, @Description, @Code)
	SET @ID = SCOPE_IDENTITY()
END
GO

/* Counts the categories whose code holds anything other than digits and points. */
CREATE PROCEDURE [dbo].[Category_DoesCodeFieldContainAlphaNum]
			@Result int OUTPUT
AS
BEGIN
	SELECT @Result = Count(ID)
	FROM Category
	WHERE Code LIKE '%[^0-9.]%'
END
GO

CREATE PROCEDURE [dbo].[Category_FindByDescription]
			@Description nvarchar(200),
			@ID int OUTPUT
AS
BEGIN
	SET @ID = -1
	SELECT TOP 1 @ID = ID
	FROM Category
	WHERE Description = @Description
	ORDER BY ID
END
GO

CREATE PROCEDURE [dbo].[Category_GetByID]
			@ID int
AS
BEGIN
	SELECT Category.ID,
			Category.MediaTypeID,
			Category.ParentID,
			Category.Code,
			Category.Description,
			Parent.Description AS ParentDescription
	FROM Category
	LEFT OUTER JOIN Category AS Parent ON Parent.ID = Category.ParentID
	WHERE Category.ID = @ID
END
GO

CREATE PROCEDURE [dbo].[Category_GetCountByParentID]
			@ID int,
			@TotalCount int OUTPUT
AS
BEGIN
	DECLARE @Count1 int
	SELECT @Count1 = Count(ID)
	FROM Category
	WHERE ParentID = @ID
	SET @TotalCount = @Count1
END
GO

CREATE PROCEDURE [dbo].[Category_ListByMediaType]
			@MediaTypeID int
AS
BEGIN
	SELECT ID,
			MediaTypeID,
			ParentID,
			Code,
			Description
	FROM Category
	WHERE MediaTypeID = @MediaTypeID
	ORDER BY Code, Description
END
GO

CREATE PROCEDURE [dbo].[Category_RemoveByID]
			@ID int
AS
BEGIN
	DELETE FROM Category
	WHERE ID = @ID
END
GO

CREATE PROCEDURE [dbo].[CategoryLink_Add]
			@CategoryID int,
			@CollectionItemID int,
			@ID int OUTPUT
AS
BEGIN
	INSERT INTO CategoryLink(CategoryID, CollectionItemID)
	VALUES(@CategoryID, @CollectionItemID)
	SET @ID = SCOPE_IDENTITY()
END
GO

CREATE PROCEDURE [dbo].[CategoryLink_GetByID]
			@ID int
AS
BEGIN
	SELECT ID,
			CategoryID,
			CollectionItemID,
			Details
	FROM CategoryLink
	WHERE ID = @ID
END
GO

CREATE PROCEDURE [dbo].[CategoryLink_GetCountByCategoryID]
			@CategoryID int,
			@TotalCount int OUTPUT
AS
BEGIN
	DECLARE @Count1 int
	SELECT @Count1 = Count(ID)
	FROM CategoryLink
	WHERE CategoryID = @CategoryID
	SET @TotalCount = @Count1
END
GO

CREATE PROCEDURE [dbo].[CategoryLink_ListByCollectionItemID]
			@CollectionItemID int
AS
BEGIN
	SELECT CategoryLink.ID,
			CategoryLink.CategoryID,
			CategoryLink.Details,
			Category.Code,
			Category.Description
	FROM CategoryLink, Category
	WHERE CategoryLink.CollectionItemID = @CollectionItemID
	AND Category.ID = CategoryLink.CategoryID
	ORDER BY Category.Code, Category.Description
END
GO

CREATE PROCEDURE [dbo].[CategoryLink_RemoveByID]
			@ID int
AS
BEGIN
	DELETE FROM CategoryLink
	WHERE ID = @ID
END
GO

CREATE PROCEDURE [dbo].[CategoryLink_UpdateByID]
			@ID int,
			@CategoryID int,
			@Details ntext,
			@CollectionItemID int
AS
BEGIN
	UPDATE CategoryLink
	SET CategoryID = @CategoryID,
		Details = @Details,
		CollectionItemID = @CollectionItemID
	WHERE ID = @ID
END
GO

CREATE PROCEDURE [dbo].[CategoryScheme_GetByMediaTypeID]
			@MediaTypeID int
AS
BEGIN
	SELECT ID,
			MediaTypeID,
			Name,
			SortCodesAsNumbers
	FROM CategoryScheme
	WHERE MediaTypeID = @MediaTypeID
END
GO

CREATE PROCEDURE [dbo].[CategoryScheme_UpdateByID]
			@ID int,
			@SortCodesAsNumbers bit
AS
BEGIN
	UPDATE CategoryScheme
	SET SortCodesAsNumbers = @SortCodesAsNumbers
	WHERE ID = @ID
END
GO

CREATE PROCEDURE [dbo].[Character_Add]
			@MediaTypeID int,
			@LastName nvarchar(200),
			@ID int OUTPUT
AS
BEGIN
	INSERT INTO [Character](MediaTypeID, LastName, GenderID, NationalityID)
	VALUES(@MediaTypeID, @LastName, -1, -1)
	SET @ID = SCOPE_IDENTITY()
END
GO

CREATE PROCEDURE [dbo].[Character_GetByID]
			@ID int
AS
BEGIN
	SELECT ID,
			MediaTypeID,
			Code,
			LastName,
			FirstName,
			MiddleName,
			BirthName,
			Description,
			GenderID,
			NationalityID,
			Biography,
			Notes
	FROM [Character]
	WHERE ID = @ID
END
GO

/* Same alpha filters as Artist_List. */
CREATE PROCEDURE [dbo].[Character_List]
			@AlphaFilter1 nvarchar(10),
			@AlphaFilter2 nvarchar(10),
			@MediaTypeID int
AS
BEGIN
	SELECT ID,
			Code,
			LastName,
			FirstName,
			MiddleName,
			MediaTypeID,
			Description
	FROM [Character]
	WHERE ((MediaTypeID = @MediaTypeID) OR (@MediaTypeID = 1) OR (MediaTypeID = 1))
	AND ((@AlphaFilter1 = 'ALL%')
		OR (LastName LIKE @AlphaFilter1)
		OR (LastName LIKE @AlphaFilter2)
		OR (@AlphaFilter1 = 'A%' AND LastName LIKE '[0-9]%'))
	ORDER BY LastName, FirstName
END
GO

CREATE PROCEDURE [dbo].[Character_RemoveByID]
			@ID int
AS
BEGIN
	DELETE FROM [Character]
	WHERE ID = @ID
END
GO

CREATE PROCEDURE [dbo].[Character_SearchByName]
			@LastName nvarchar(200)
AS
BEGIN
	SELECT ID,
			LastName,
			FirstName,
			MiddleName
	FROM [Character]
	WHERE LastName LIKE @LastName + '%'
	ORDER BY LastName, FirstName
END
GO

CREATE PROCEDURE [dbo].[Character_UpdateByID]
			@ID int,
			@MediaTypeID int,
			@Code nvarchar(50),
			@FirstName nvarchar(200),
			@MiddleName nvarchar(200),
			@LastName nvarchar(200),
			@BirthName nvarchar(200),
			@GenderID int,
			@NationalityID int,
			@Description nvarchar(500),
			@Biography ntext,
			@Notes ntext
AS
BEGIN
	UPDATE [Character]
	SET MediaTypeID = @MediaTypeID,
		Code = @Code,
		FirstName = @FirstName,
		MiddleName = @MiddleName,
		LastName = @LastName,
		BirthName = @BirthName,
		GenderID = @GenderID,
		NationalityID = @NationalityID,
		Description = @Description,
		Biography = @Biography,
		Notes = @Notes
	WHERE ID = @ID
END
GO

CREATE PROCEDURE [dbo].[CharacterLink_GetCountByCharacter]
			@CharacterID int,
			@TotalCount int OUTPUT
AS
BEGIN
	DECLARE @Count1 int
	SELECT @Count1 = Count(ID)
	FROM CharacterLink
	WHERE CharacterID = @CharacterID
	SET @TotalCount = @Count1
END
GO

/* Replaced by CharacterLink_ListByParentItemID in update 1.00.08, which drops it. */
CREATE PROCEDURE [dbo].[CharacterLink_ListByCollectionItemID]
			@CollectionItemID int
AS
BEGIN
	SELECT CharacterLink.ID,
			CharacterLink.CharacterID,
			[Character].LastName,
			[Character].FirstName,
			[Character].MiddleName
	FROM CharacterLink, [Character]
	WHERE CharacterLink.CollectionItemID = @CollectionItemID
	AND [Character].ID = CharacterLink.CharacterID
	ORDER BY [Character].LastName
END
GO

CREATE PROCEDURE [dbo].[CharacterLink_RemoveByID]
			@ID int
AS
BEGIN
	DELETE FROM CharacterLink
	WHERE ID = @ID
END
GO

CREATE PROCEDURE [dbo].[Code_Add]
			@Description nvarchar(200),
			@Type nvarchar(50),
			@MediaTypeID int,
			@ID int OUTPUT
AS
BEGIN
	INSERT INTO Code(Description, Type, MediaTypeID)
	VALUES(@Description, @Type, @MediaTypeID)
	SET @ID = SCOPE_IDENTITY()
END
GO

CREATE PROCEDURE [dbo].[Code_GetByID]
			@ID int
AS
BEGIN
	SELECT ID,
			MediaTypeID,
			Type,
			Description
	FROM Code
	WHERE ID = @ID
END
GO

/* Codes of the type for the media type and for all media (MediaTypeID 1). */
CREATE PROCEDURE [dbo].[Code_ListByType]
			@Type nvarchar(50),
			@MediaTypeID int
AS
BEGIN
	SELECT ID,
			MediaTypeID,
			Type,
			Description
	FROM Code
	WHERE Type = @Type
	AND ((MediaTypeID = @MediaTypeID) OR (MediaTypeID = 1) OR (@MediaTypeID = 1))
	ORDER BY Description
END
GO

CREATE PROCEDURE [dbo].[Code_RemoveByID]
			@ID int
AS
BEGIN
	DELETE FROM Code
	WHERE ID = @ID
END
GO

CREATE PROCEDURE [dbo].[Code_UpdateByID]
			@ID int,
			@Description nvarchar(200),
			@MediaTypeID int
AS
BEGIN
	UPDATE Code
	SET Description = @Description,
		MediaTypeID = @MediaTypeID
	WHERE ID = @ID
END
GO

/* The Code_Get...Count procedures count the rows that still use a code, so that a code in use is not removed. */

CREATE PROCEDURE [dbo].[Code_GetAppraiserCount]
			@ID int,
			@TotalCount int OUTPUT
AS
BEGIN
	DECLARE @Count1 int
	SELECT @Count1 = Count(ID)
	FROM CollectionItem
	WHERE AppraiserID = @ID
	SET @TotalCount = @Count1
END
GO

CREATE PROCEDURE [dbo].[Code_GetAwardCount]
			@ID int,
			@TotalCount int OUTPUT
AS
BEGIN
	DECLARE @Count1 int
	SELECT @Count1 = Count(ID)
	FROM Award
	WHERE AwardID = @ID
	SET @TotalCount = @Count1
END
GO

CREATE PROCEDURE [dbo].[Code_GetCaseTypeCount]
			@ID int,
			@TotalCount int OUTPUT
AS
BEGIN
	DECLARE @Count1 int
	SELECT @Count1 = Count(ID)
	FROM CollectionItem
	WHERE CaseTypeID = @ID
	SET @TotalCount = @Count1
END
GO

CREATE PROCEDURE [dbo].[Code_GetConditionCount]
			@ID int,
			@TotalCount int OUTPUT
AS
BEGIN
	DECLARE @Count1 int
	SELECT @Count1 = Count(ID)
	FROM CollectionItem
	WHERE ConditionID = @ID
	SET @TotalCount = @Count1
END
GO

CREATE PROCEDURE [dbo].[Code_GetContentTypeCount]
			@ID int,
			@TotalCount int OUTPUT
AS
BEGIN
	DECLARE @Count1 int
	SELECT @Count1 = Count(ID)
	FROM CollectionItemContent
	WHERE ContentTypeID = @ID
	SET @TotalCount = @Count1
END
GO

CREATE PROCEDURE [dbo].[Code_GetCountryCount]
			@ID int,
			@TotalCount int OUTPUT
AS
BEGIN
	DECLARE @Count1 int
	DECLARE @Count2 int
	DECLARE @Count3 int
	SELECT @Count1 = Count(ID)
	FROM CollectionItem
	WHERE CountryOfPublicationID = @ID
	SELECT @Count2 = Count(ID)
	FROM CollectionItem
	WHERE OriginalCountryOfPublicationID = @ID
	SELECT @Count3 = Count(ID)
	FROM Address
	WHERE CountryID = @ID
	SET @TotalCount = @Count1 + @Count2 + @Count3
END
GO

CREATE PROCEDURE [dbo].[Code_GetCoverConditionCount]
			@ID int,
			@TotalCount int OUTPUT
AS
BEGIN
	DECLARE @Count1 int
	SELECT @Count1 = Count(ID)
	FROM CollectionItem
	WHERE CoverConditionID = @ID
	SET @TotalCount = @Count1
END
GO

CREATE PROCEDURE [dbo].[Code_GetCurrencyCount]
			@ID int,
			@TotalCount int OUTPUT
AS
BEGIN
	DECLARE @Count1 int
	DECLARE @Count2 int
	SELECT @Count1 = Count(ID)
	FROM CollectionItem
	WHERE PurchaseCurrencyID = @ID
	SELECT @Count2 = Count(ID)
	FROM CollectionItem
	WHERE CoverPriceCurrencyID = @ID
	SET @TotalCount = @Count1 + @Count2
END
GO

CREATE PROCEDURE [dbo].[Code_GetExtraItemCount]
			@ID int,
			@TotalCount int OUTPUT
AS
BEGIN
	DECLARE @Count1 int
	SELECT @Count1 = Count(ID)
	FROM ExtraItemLink
	WHERE ExtraItemID = @ID
	SET @TotalCount = @Count1
END
GO

CREATE PROCEDURE [dbo].[Code_GetFileFormatCount]
			@ID int,
			@TotalCount int OUTPUT
AS
BEGIN
	DECLARE @Count1 int
	SELECT @Count1 = Count(ID)
	FROM CollectionItem
	WHERE FileFormatID = @ID
	SET @TotalCount = @Count1
END
GO

CREATE PROCEDURE [dbo].[Code_GetFormatCount]
			@ID int,
			@TotalCount int OUTPUT
AS
BEGIN
	DECLARE @Count1 int
	SELECT @Count1 = Count(ID)
	FROM CollectionItem
	WHERE FormatID = @ID
	SET @TotalCount = @Count1
END
GO

CREATE PROCEDURE [dbo].[Code_GetGroupCount]
			@ID int,
			@TotalCount int OUTPUT
AS
BEGIN
	DECLARE @Count1 int
	SELECT @Count1 = Count(ID)
	FROM Artist
	WHERE GroupID = @ID
	SET @TotalCount = @Count1
END
GO

CREATE PROCEDURE [dbo].[Code_GetInsurerCount]
			@ID int,
			@TotalCount int OUTPUT
AS
BEGIN
	DECLARE @Count1 int
	SELECT @Count1 = Count(ID)
	FROM CollectionItem
	WHERE InsurerID = @ID
	SET @TotalCount = @Count1
END
GO

CREATE PROCEDURE [dbo].[Code_GetLanguageCount]
			@ID int,
			@TotalCount int OUTPUT
AS
BEGIN
	DECLARE @Count1 int
	DECLARE @Count2 int
	DECLARE @Count3 int
	SELECT @Count1 = Count(ID)
	FROM CollectionItem
	WHERE LanguageID = @ID
	SELECT @Count2 = Count(ID)
	FROM CollectionItem
	WHERE OriginalLanguageID = @ID
	SELECT @Count3 = Count(ID)
	FROM Artist
	WHERE LanguageID = @ID
	SET @TotalCount = @Count1 + @Count2 + @Count3
END
GO

CREATE PROCEDURE [dbo].[Code_GetLocationCount]
			@ID int,
			@TotalCount int OUTPUT
AS
BEGIN
	DECLARE @Count1 int
	SELECT @Count1 = Count(ID)
	FROM CollectionItem
	WHERE LocationID = @ID
	SET @TotalCount = @Count1
END
GO

CREATE PROCEDURE [dbo].[Code_GetNationalityCount]
			@ID int,
			@TotalCount int OUTPUT
AS
BEGIN
	DECLARE @Count1 int
	DECLARE @Count2 int
	SELECT @Count1 = Count(ID)
	FROM Artist
	WHERE NationalityID = @ID
	SELECT @Count2 = Count(ID)
	FROM [Character]
	WHERE NationalityID = @ID
	SET @TotalCount = @Count1 + @Count2
END
GO

CREATE PROCEDURE [dbo].[Code_GetPaperTypeCount]
			@ID int,
			@TotalCount int OUTPUT
AS
BEGIN
	DECLARE @Count1 int
	SELECT @Count1 = Count(ID)
	FROM CollectionItem
	WHERE PaperTypeID = @ID
	SET @TotalCount = @Count1
END
GO

CREATE PROCEDURE [dbo].[Code_GetStatusCount]
			@ID int,
			@TotalCount int OUTPUT
AS
BEGIN
	DECLARE @Count1 int
	SELECT @Count1 = Count(ID)
	FROM CollectionItem
	WHERE StatusID = @ID
	SET @TotalCount = @Count1
END
GO

CREATE PROCEDURE [dbo].[Code_GetStorageCount]
			@ID int,
			@TotalCount int OUTPUT
AS
BEGIN
	DECLARE @Count1 int
	SELECT @Count1 = Count(ID)
	FROM CollectionItem
	WHERE StorageID = @ID
	SET @TotalCount = @Count1
END
GO

CREATE PROCEDURE [dbo].[Code_GetTitleCount]
			@ID int,
			@TotalCount int OUTPUT
AS
BEGIN
	DECLARE @Count1 int
	SELECT @Count1 = Count(ID)
	FROM [User]
	WHERE TitleID = @ID
	SET @TotalCount = @Count1
END
GO

CREATE PROCEDURE [dbo].[Code_GetTypeFaceCount]
			@ID int,
			@TotalCount int OUTPUT
AS
BEGIN
	DECLARE @Count1 int
	SELECT @Count1 = Count(ID)
	FROM CollectionItem
	WHERE TypeFaceID = @ID
	SET @TotalCount = @Count1
END
GO

CREATE PROCEDURE [dbo].[Code_GetUserPick1Count]
			@ID int,
			@TotalCount int OUTPUT
AS
BEGIN
	DECLARE @Count1 int
	SELECT @Count1 = Count(ID)
	FROM CollectionItem
	WHERE UserPick1ID = @ID
	SET @TotalCount = @Count1
END
GO

CREATE PROCEDURE [dbo].[Code_GetUserPick2Count]
			@ID int,
			@TotalCount int OUTPUT
AS
BEGIN
	DECLARE @Count1 int
	SELECT @Count1 = Count(ID)
	FROM CollectionItem
	WHERE UserPick2ID = @ID
	SET @TotalCount = @Count1
END
GO

CREATE PROCEDURE [dbo].[Code_GetUserPick3Count]
			@ID int,
			@TotalCount int OUTPUT
AS
BEGIN
	DECLARE @Count1 int
	SELECT @Count1 = Count(ID)
	FROM CollectionItem
	WHERE UserPick3ID = @ID
	SET @TotalCount = @Count1
END
GO

CREATE PROCEDURE [dbo].[Code_GetUserPick4Count]
			@ID int,
			@TotalCount int OUTPUT
AS
BEGIN
	DECLARE @Count1 int
	SELECT @Count1 = Count(ID)
	FROM CollectionItem
	WHERE UserPick4ID = @ID
	SET @TotalCount = @Count1
END
GO

CREATE PROCEDURE [dbo].[Code_GetUserPick5Count]
			@ID int,
			@TotalCount int OUTPUT
AS
BEGIN
	DECLARE @Count1 int
	SELECT @Count1 = Count(ID)
	FROM CollectionItem
	WHERE UserPick5ID = @ID
	SET @TotalCount = @Count1
END
GO

CREATE PROCEDURE [dbo].[Code_GetVendorCount]
			@ID int,
			@TotalCount int OUTPUT
AS
BEGIN
	DECLARE @Count1 int
	SELECT @Count1 = Count(ID)
	FROM CollectionItem
	WHERE PurchaseVendorID = @ID
	SET @TotalCount = @Count1
END
GO

CREATE PROCEDURE [dbo].[Collection_GetCountByUserID]
			@UserID int,
			@TotalCount int OUTPUT
AS
BEGIN
	DECLARE @Count1 int
	SELECT @Count1 = Count(ID)
	FROM [Collection]
	WHERE OwnedByUserID = @UserID
	SET @TotalCount = @Count1
END
GO

/* The owner's names come along for the list; OwnedByUserID is -1 when nobody owns the collection. */
CREATE PROCEDURE [dbo].[Collection_List]
AS
BEGIN
	SELECT [Collection].ID,
			[Collection].Code,
			[Collection].Name,
			[Collection].Description,
			[Collection].OwnedByUserID,
			[User].LastName,
			[User].FirstName
	FROM [Collection] LEFT OUTER JOIN [User] ON [User].ID = [Collection].OwnedByUserID
	ORDER BY [Collection].Name
END
GO

CREATE PROCEDURE [dbo].[Collection_RemoveByID]
			@ID int
AS
BEGIN
	DELETE FROM [Collection]
	WHERE ID = @ID
END
GO

CREATE PROCEDURE [dbo].[CollectionItem_GetCountByCollectionID]
			@CollectionID int,
			@TotalCount int OUTPUT
AS
BEGIN
	DECLARE @Count1 int
	SELECT @Count1 = Count(ID)
	FROM CollectionItem
	WHERE CollectionID = @CollectionID
	SET @TotalCount = @Count1
END
GO

CREATE PROCEDURE [dbo].[CollectionItem_GetCountByPrinterID]
			@PrinterID int,
			@TotalCount int OUTPUT
AS
BEGIN
	DECLARE @Count1 int
	DECLARE @Count2 int
	SELECT @Count1 = Count(ID)
	FROM CollectionItem
	WHERE PrinterID = @PrinterID
	SELECT @Count2 = Count(ID)
	FROM CollectionItem
	WHERE OriginalPrinterID = @PrinterID
	SET @TotalCount = @Count1 + @Count2
END
GO

CREATE PROCEDURE [dbo].[CollectionItem_GetCountByPublisherID]
			@PublisherID int,
			@TotalCount int OUTPUT
AS
BEGIN
	DECLARE @Count1 int
	DECLARE @Count2 int
	SELECT @Count1 = Count(ID)
	FROM CollectionItem
	WHERE PublisherID = @PublisherID
	SELECT @Count2 = Count(ID)
	FROM CollectionItem
	WHERE OriginalPublisherID = @PublisherID
	SET @TotalCount = @Count1 + @Count2
END
GO

CREATE PROCEDURE [dbo].[CollectionItem_GetCountBySeriesID]
			@SeriesID int,
			@TotalCount int OUTPUT
AS
BEGIN
	DECLARE @Count1 int
	DECLARE @Count2 int
	SELECT @Count1 = Count(ID)
	FROM CollectionItem
	WHERE SeriesID = @SeriesID
	SELECT @Count2 = Count(ID)
	FROM CollectionItem
	WHERE OriginalSeriesID = @SeriesID
	SET @TotalCount = @Count1 + @Count2
END
GO

/* One row: the media type (ID and Name) of the item. */
CREATE PROCEDURE [dbo].[CollectionItem_GetMediaTypeByItemID]
			@ID int
AS
BEGIN
	SELECT Media.ID,
			Media.Name,
			Media.CustomName
	FROM CollectionItem, Media
	WHERE CollectionItem.ID = @ID
	AND Media.ID = CollectionItem.MediaTypeID
END
GO

CREATE PROCEDURE [dbo].[CollectionItem_ListByMediaType]
			@MediaTypeID int
AS
BEGIN
	SELECT ID,
			Title,
			Code
	FROM CollectionItem
	WHERE ((MediaTypeID = @MediaTypeID) OR (@MediaTypeID = 1))
	ORDER BY ID
END
GO

CREATE PROCEDURE [dbo].[CollectionItem_UpdateHTMLByID]
			@ID int,
			@HTML ntext
AS
BEGIN
	UPDATE CollectionItem
	SET HTML = @HTML
	WHERE ID = @ID
END
GO

/* True when another content entry of the item already holds the index. */
CREATE PROCEDURE [dbo].[CollectionItemContent_IsIndexInUse]
			@ID int,
			@CollectionItemID int,
			@IndexInItem int,
			@Result bit OUTPUT
AS
BEGIN
	DECLARE @Count int
	SELECT @Count = Count(ID)
	FROM CollectionItemContent
	WHERE CollectionItemID = @CollectionItemID
	AND IndexInItem = @IndexInItem
	AND ID <> @ID
	IF @Count > 0
		SET @Result = 1
	ELSE
		SET @Result = 0
END
GO

CREATE PROCEDURE [dbo].[CollectionItemContent_ListByCollectionItemID]
			@CollectionItemID int
AS
BEGIN
	SELECT ID,
			CollectionItemID,
			IndexInItem,
			ContentTypeID,
			Title,
			Summary,
			Rating,
			NoOfPages
	FROM CollectionItemContent
	WHERE CollectionItemID = @CollectionItemID
	ORDER BY IndexInItem
END
GO

CREATE PROCEDURE [dbo].[CollectionItemContent_RemoveByID]
			@ID int
AS
BEGIN
	DELETE FROM CollectionItemContent
	WHERE ID = @ID
END
GO

CREATE PROCEDURE [dbo].[CollectionItemContent_UpdateIndexByID]
			@ID int,
			@IndexInItem int
AS
BEGIN
	UPDATE CollectionItemContent
	SET IndexInItem = @IndexInItem
	WHERE ID = @ID
END
GO

/* Sub-items are the items whose ParentID is the anthology's ID and that are not copies. */
CREATE PROCEDURE [dbo].[CollectionSubItem_GetCountByParentID]
			@ParentCollectionItemID int,
			@TotalCount int OUTPUT
AS
BEGIN
	DECLARE @Count1 int
	SELECT @Count1 = Count(ID)
	FROM CollectionItem
	WHERE ParentID = @ParentCollectionItemID
	AND IsCopy = 0
	SET @TotalCount = @Count1
END
GO

CREATE PROCEDURE [dbo].[CollectionSubItem_IsAnAnthology]
			@ID int,
			@Result bit OUTPUT
AS
BEGIN
	DECLARE @Count int
	SELECT @Count = Count(ID)
	FROM CollectionItem
	WHERE ParentID = @ID
	AND IsCopy = 0
	IF @Count > 0
		SET @Result = 1
	ELSE
		SET @Result = 0
END
GO

CREATE PROCEDURE [dbo].[CollectionSubItem_ListByParentID]
			@ParentCollectionItemID int
AS
BEGIN
	SELECT ID,
			ParentID,
			Title,
			SubTitle,
			Code,
			MediaTypeID
	FROM CollectionItem
	WHERE ParentID = @ParentCollectionItemID
	AND IsCopy = 0
	ORDER BY Title
END
GO

CREATE PROCEDURE [dbo].[CollectionSubItem_RemoveAsSubItem]
			@ID int
AS
BEGIN
	UPDATE CollectionItem
	SET ParentID = -1
	WHERE ID = @ID
END
GO

CREATE PROCEDURE [dbo].[CollectionSubItem_UpdateParentID]
			@ID int,
			@ParentID int
AS
BEGIN
	UPDATE CollectionItem
	SET ParentID = @ParentID
	WHERE ID = @ID
END
GO

/* @Type narrows the list to HEAD or SUB rows; an empty @Type lists the whole scheme in order. */
CREATE PROCEDURE [dbo].[DefaultCategory_ListByScheme]
			@Scheme nvarchar(50),
			@Type nvarchar(50)
AS
BEGIN
	SELECT ID,
			Scheme,
			Type,
			MediaTypeID,
			Code,
			Description
	FROM DefaultCategory
	WHERE Scheme = @Scheme
	AND ((@Type = '') OR (Type = @Type))
	ORDER BY ID
END
GO

CREATE PROCEDURE [dbo].[ExtraItemLink_Add]
			@CollectionItemID int,
			@ID int OUTPUT
AS
BEGIN
	INSERT INTO ExtraItemLink(CollectionItemID, ExtraItemID)
	VALUES(@CollectionItemID, -1)
	SET @ID = SCOPE_IDENTITY()
END
GO

CREATE PROCEDURE [dbo].[ExtraItemLink_GetByID]
			@ID int
AS
BEGIN
	SELECT ID,
			CollectionItemID,
			ExtraItemID,
			Description
	FROM ExtraItemLink
	WHERE ID = @ID
END
GO

CREATE PROCEDURE [dbo].[ExtraItemLink_ListByCollectionItemID]
			@CollectionItemID int
AS
BEGIN
	SELECT ExtraItemLink.ID,
			ExtraItemLink.ExtraItemID,
			Code.Description AS Item,
			ExtraItemLink.Description
	FROM ExtraItemLink LEFT OUTER JOIN Code ON Code.ID = ExtraItemLink.ExtraItemID
	WHERE ExtraItemLink.CollectionItemID = @CollectionItemID
	ORDER BY Code.Description
END
GO

CREATE PROCEDURE [dbo].[ExtraItemLink_RemoveByID]
			@ID int
AS
BEGIN
	DELETE FROM ExtraItemLink
	WHERE ID = @ID
END
GO

CREATE PROCEDURE [dbo].[ExtraItemLink_UpdateByID]
			@ID int,
			@CollectionItemID int,
			@ExtraItemID int,
			@Description nvarchar(500)
AS
BEGIN
	UPDATE ExtraItemLink
	SET CollectionItemID = @CollectionItemID,
		ExtraItemID = @ExtraItemID,
		Description = @Description
	WHERE ID = @ID
END
GO

CREATE PROCEDURE [dbo].[LoanScheme_List]
AS
BEGIN
	SELECT ID,
			Code,
			Name,
			Description
	FROM LoanScheme
	ORDER BY Name
END
GO

CREATE PROCEDURE [dbo].[LoanScheme_RemoveByID]
			@ID int
AS
BEGIN
	DELETE FROM LoanScheme
	WHERE ID = @ID
END
GO

CREATE PROCEDURE [dbo].[Lock_Add]
			@Type nvarchar(50),
			@UserID int,
			@ObjectID int,
			@DateStamp DateTime,
			@ID int OUTPUT
AS
BEGIN
	INSERT INTO Lock(Type, UserID, ObjectID, DateStamp)
	VALUES(@Type, @UserID, @ObjectID, @DateStamp)
	SET @ID = SCOPE_IDENTITY()
END
GO

CREATE PROCEDURE [dbo].[Lock_DoesExistForItem]
			@Type nvarchar(50),
			@ObjectID int,
			@Result bit OUTPUT
AS
BEGIN
	DECLARE @Count int
	SELECT @Count = Count(ID)
	FROM Lock
	WHERE Type = @Type
	AND ObjectID = @ObjectID
	IF @Count > 0
		SET @Result = 1
	ELSE
		SET @Result = 0
END
GO

CREATE PROCEDURE [dbo].[Lock_List]
AS
BEGIN
	SELECT Lock.ID,
			Lock.Type,
			Lock.ObjectID,
			Lock.UserID,
			Lock.DateStamp,
			[User].LoginName
	FROM Lock LEFT OUTER JOIN [User] ON [User].ID = Lock.UserID
	ORDER BY [User].LoginName
END
GO

CREATE PROCEDURE [dbo].[Lock_RemoveByID]
			@ID int
AS
BEGIN
	DELETE FROM Lock
	WHERE ID = @ID
END
GO

CREATE PROCEDURE [dbo].[MembershipRole_GetCountByLoanSchemeID]
			@LoanSchemeID int,
			@TotalCount int OUTPUT
AS
BEGIN
	DECLARE @Count1 int
	SELECT @Count1 = Count(ID)
	FROM MembershipRole
	WHERE LoanSchemeID = @LoanSchemeID
	SET @TotalCount = @Count1
END
GO

CREATE PROCEDURE [dbo].[Picture_GetByID]
			@ID int
AS
BEGIN
	SELECT ID,
			ParentID,
			Type,
			Description,
			NameOfFile,
			IsMainPicture,
			Orientation
	FROM Picture
	WHERE ID = @ID
END
GO

CREATE PROCEDURE [dbo].[Picture_GetMainPictureByParentID]
			@ParentID int,
			@Type nvarchar(50)
AS
BEGIN
	SELECT TOP 1 ID,
			NameOfFile,
			Description,
			Orientation
	FROM Picture
	WHERE ParentID = @ParentID
	AND Type = @Type
	AND IsMainPicture = 1
	ORDER BY ID
END
GO

CREATE PROCEDURE [dbo].[Printer_Add]
			@MediaTypeID int,
			@Name nvarchar(200),
			@ID int OUTPUT
AS
BEGIN
	INSERT INTO Printer(MediaTypeID, Name)
	VALUES(@MediaTypeID, @Name)
	SET @ID = SCOPE_IDENTITY()
END
GO

CREATE PROCEDURE [dbo].[Printer_GetByID]
			@ID int
AS
BEGIN
	SELECT ID,
			MediaTypeID,
			Name,
			Address,
			Website,
			Email
	FROM Printer
	WHERE ID = @ID
END
GO

/* -1 when no printer has that name. */
CREATE PROCEDURE [dbo].[Printer_GetByName]
			@Name nvarchar(200),
			@ID int OUTPUT
AS
BEGIN
	SET @ID = -1
	SELECT TOP 1 @ID = ID
	FROM Printer
	WHERE Name = @Name
	ORDER BY ID
END
GO

CREATE PROCEDURE [dbo].[Printer_List]
			@MediaTypeID int
AS
BEGIN
	SELECT ID,
			MediaTypeID,
			Name
	FROM Printer
	WHERE ((MediaTypeID = @MediaTypeID) OR (MediaTypeID = 1) OR (@MediaTypeID = 1))
	ORDER BY Name
END
GO

CREATE PROCEDURE [dbo].[Printer_RemoveByID]
			@ID int
AS
BEGIN
	DELETE FROM Printer
	WHERE ID = @ID
END
GO

CREATE PROCEDURE [dbo].[Printer_UpdateByID]
			@ID int,
			@MediaTypeID int,
			@Address nvarchar(500),
			@Name nvarchar(200),
			@Website nvarchar(250),
			@Email nvarchar(200)
AS
BEGIN
	UPDATE Printer
	SET MediaTypeID = @MediaTypeID,
		Address = @Address,
		Name = @Name,
		Website = @Website,
		Email = @Email
	WHERE ID = @ID
END
GO

CREATE PROCEDURE [dbo].[Publisher_Add]
			@MediaTypeID int,
			@Name nvarchar(200),
			@ID int OUTPUT
AS
BEGIN
	INSERT INTO Publisher(MediaTypeID, Name)
	VALUES(@MediaTypeID, @Name)
	SET @ID = SCOPE_IDENTITY()
END
GO

CREATE PROCEDURE [dbo].[Publisher_GetByID]
			@ID int
AS
BEGIN
	SELECT ID,
			MediaTypeID,
			Name,
			Address,
			Website,
			Email
	FROM Publisher
	WHERE ID = @ID
END
GO

/* -1 when no publisher has that name. */
CREATE PROCEDURE [dbo].[Publisher_GetByName]
			@Name nvarchar(200),
			@ID int OUTPUT
AS
BEGIN
	SET @ID = -1
	SELECT TOP 1 @ID = ID
	FROM Publisher
	WHERE Name = @Name
	ORDER BY ID
END
GO

CREATE PROCEDURE [dbo].[Publisher_List]
			@MediaTypeID int
AS
BEGIN
	SELECT ID,
			MediaTypeID,
			Name
	FROM Publisher
	WHERE ((MediaTypeID = @MediaTypeID) OR (MediaTypeID = 1) OR (@MediaTypeID = 1))
	ORDER BY Name
END
GO

CREATE PROCEDURE [dbo].[Publisher_RemoveByID]
			@ID int
AS
BEGIN
	DELETE FROM Publisher
	WHERE ID = @ID
END
GO

CREATE PROCEDURE [dbo].[Publisher_UpdateByID]
			@ID int,
			@MediaTypeID int,
			@Address nvarchar(500),
			@Name nvarchar(200),
			@Website nvarchar(250),
			@Email nvarchar(200)
AS
BEGIN
	UPDATE Publisher
	SET MediaTypeID = @MediaTypeID,
		Address = @Address,
		Name = @Name,
		Website = @Website,
		Email = @Email
	WHERE ID = @ID
END
GO

CREATE PROCEDURE [dbo].[Review_Add]
			@CollectionItemID int,
			@Details ntext,
			@ID int OUTPUT
AS
BEGIN
	INSERT INTO Review(CollectionItemID, Details, UserID, ArtistID, Rating, [Date])
	VALUES(@CollectionItemID, @Details, -1, -1, 0, 0)
	SET @ID = SCOPE_IDENTITY()
END
GO

CREATE PROCEDURE [dbo].[Review_GetByID]
			@ID int
AS
BEGIN
	SELECT ID,
			CollectionItemID,
			UserID,
			ArtistID,
			Details,
			Rating,
			[Date]
	FROM Review
	WHERE ID = @ID
END
GO

CREATE PROCEDURE [dbo].[Review_GetCountByArtistID]
			@ArtistID int,
			@TotalCount int OUTPUT
AS
BEGIN
	DECLARE @Count1 int
	SELECT @Count1 = Count(ID)
	FROM Review
	WHERE ArtistID = @ArtistID
	SET @TotalCount = @Count1
END
GO

CREATE PROCEDURE [dbo].[Review_GetCountByUserID]
			@UserID int,
			@TotalCount int OUTPUT
AS
BEGIN
	DECLARE @Count1 int
	SELECT @Count1 = Count(ID)
	FROM Review
	WHERE UserID = @UserID
	SET @TotalCount = @Count1
END
GO

CREATE PROCEDURE [dbo].[Review_ListByCollectionItemID]
			@CollectionItemID int
AS
BEGIN
	SELECT ID,
			CollectionItemID,
			UserID,
			ArtistID,
			Details,
			Rating,
			[Date],
			ISNULL((SELECT dbo.GetFullName([User].LastName, [User].FirstName) FROM [User] WHERE [User].ID = Review.UserID),
				(SELECT dbo.GetFullName(Artist.LastName, Artist.FirstName) FROM Artist WHERE Artist.ID = Review.ArtistID)) AS Name
	FROM Review
	WHERE CollectionItemID = @CollectionItemID
	ORDER BY [Date] DESC
END
GO

CREATE PROCEDURE [dbo].[Review_RemoveByID]
			@ID int
AS
BEGIN
	DELETE FROM Review
	WHERE ID = @ID
END
GO

CREATE PROCEDURE [dbo].[Review_UpdateByID]
			@ID int,
			@Details ntext,
			@Rating Decimal(18,2),
			@UserID int,
			@ArtistID int,
			@Date int
AS
BEGIN
	UPDATE Review
	SET Details = @Details,
		Rating = @Rating,
		UserID = @UserID,
		ArtistID = @ArtistID,
		[Date] = @Date
	WHERE ID = @ID
END
GO

CREATE PROCEDURE [dbo].[Series_Add]
			@Name nvarchar(200),
			@MediaTypeID int,
			@ID int OUTPUT
AS
BEGIN
	INSERT INTO Series(Name, MediaTypeID, NoOfVolumes)
	VALUES(@Name, @MediaTypeID, 0)
	SET @ID = SCOPE_IDENTITY()
END
GO

CREATE PROCEDURE [dbo].[Series_GetByID]
			@ID int
AS
BEGIN
	SELECT ID,
			MediaTypeID,
			Name,
			NoOfVolumes,
			Notes
	FROM Series
	WHERE ID = @ID
END
GO

/* -1 when no series has that name. */
CREATE PROCEDURE [dbo].[Series_GetByName]
			@Name nvarchar(200),
			@ID int OUTPUT
AS
BEGIN
	SET @ID = -1
	SELECT TOP 1 @ID = ID
	FROM Series
	WHERE Name = @Name
	ORDER BY ID
END
GO

CREATE PROCEDURE [dbo].[Series_GetCountOfVolumesByID]
			@ID int
AS
BEGIN
	SELECT ID,
			NoOfVolumes
	FROM Series
	WHERE ID = @ID
END
GO

CREATE PROCEDURE [dbo].[Series_ListByMediaType]
			@MediaTypeID int
AS
BEGIN
	SELECT ID,
			MediaTypeID,
			Name,
			NoOfVolumes
	FROM Series
	WHERE ((MediaTypeID = @MediaTypeID) OR (MediaTypeID = 1) OR (@MediaTypeID = 1))
	ORDER BY Name
END
GO

CREATE PROCEDURE [dbo].[Series_RemoveByID]
			@ID int
AS
BEGIN
	DELETE FROM Series
	WHERE ID = @ID
END
GO

CREATE PROCEDURE [dbo].[Series_UpdateByID]
			@ID int,
			@Name nvarchar(200),
			@MediaTypeID int,
			@NoOfVolumes int,
			@Notes ntext
AS
BEGIN
	UPDATE Series
	SET Name = @Name,
		MediaTypeID = @MediaTypeID,
		NoOfVolumes = @NoOfVolumes,
		Notes = @Notes
	WHERE ID = @ID
END
GO

CREATE PROCEDURE [dbo].[Setting_GetVersionNumber]
AS
BEGIN
	SELECT ID,
			MajorVersion,
			MinorVersion,
			BuildVersion
	FROM Setting
END
GO

/* False until the welcome wizard has run once. */
CREATE PROCEDURE [dbo].[Setting_IsDbInitialized]
			@Result bit OUTPUT
AS
BEGIN
	SET @Result = 0
	SELECT TOP 1 @Result = ISNULL(IsDbInitialized, 0)
	FROM Setting
END
GO

CREATE PROCEDURE [dbo].[Setting_SetDbInitialized]
AS
BEGIN
	UPDATE Setting
	SET IsDbInitialized = 1
END
GO

CREATE PROCEDURE [dbo].[Template_Add]
			@Name nvarchar(200),
			@Type nvarchar(50),
			@MediaTypeID int,
			@ID int OUTPUT
AS
BEGIN
	INSERT INTO Template(Name, Type, MediaTypeID, IsDefaultYN)
	VALUES(@Name, @Type, @MediaTypeID, 0)
	SET @ID = SCOPE_IDENTITY()
END
GO

CREATE PROCEDURE [dbo].[Template_RemoveByID]
			@ID int
AS
BEGIN
	DELETE FROM Template
	WHERE ID = @ID
END
GO

/* Makes the template the only default of its type for its media type. */
CREATE PROCEDURE [dbo].[Template_SetDefaultByID]
			@ID int,
			@Type nvarchar(50),
			@MediaTypeID int
AS
BEGIN
	UPDATE Template
	SET IsDefaultYN = 0
	WHERE Type = @Type
	AND MediaTypeID = @MediaTypeID
	UPDATE Template
	SET IsDefaultYN = 1
	WHERE ID = @ID
END
GO

/* -1 when no user has that name. */
CREATE PROCEDURE [dbo].[User_FindByName]
			@LastName nvarchar(200),
			@FirstName nvarchar(200),
			@ID int OUTPUT
AS
BEGIN
	SET @ID = -1
	SELECT TOP 1 @ID = ID
	FROM [User]
	WHERE LastName = @LastName
	AND ISNULL(FirstName, '') = ISNULL(@FirstName, '')
	ORDER BY ID
END
GO

/* The ID of the user's address (Address.Type USER), or -1. */
CREATE PROCEDURE [dbo].[User_GetAddressID]
			@ID int OUTPUT,
			@ParentID int
AS
BEGIN
	SET @ID = -1
	SELECT TOP 1 @ID = ID
	FROM Address
	WHERE ParentID = @ParentID
	AND Type = 'USER'
	ORDER BY ID
END
GO

CREATE PROCEDURE [dbo].[User_GetCount]
			@Result int OUTPUT
AS
BEGIN
	SELECT @Result = Count(ID)
	FROM [User]
END
GO

/* The first active user whose role may manage every account: the login used when nobody has to log in. -1 when there is none. */
CREATE PROCEDURE [dbo].[User_GetDefaultID]
			@ID int OUTPUT
AS
BEGIN
	SET @ID = -1
	SELECT TOP 1 @ID = [User].ID
	FROM [User], MembershipRole
	WHERE MembershipRole.ID = [User].MembershipRoleID
	AND MembershipRole.AllowManageAllAccounts = 1
	AND [User].IsActive = 1
	ORDER BY [User].ID
END
GO

CREATE PROCEDURE [dbo].[User_RemoveByID]
			@ID int
AS
BEGIN
	DELETE FROM Address
	WHERE ParentID = @ID
	AND Type = 'USER'
	DELETE FROM [User]
	WHERE ID = @ID
END
GO

CREATE PROCEDURE [dbo].[User_SearchByName]
			@LastName nvarchar(200)
AS
BEGIN
	SELECT ID,
			LastName,
			FirstName,
			MiddleName,
			LoginName
	FROM [User]
	WHERE LastName LIKE @LastName + '%'
	ORDER BY LastName, FirstName
END
GO

/* The ID of the active user with that login name and (encrypted) password, or -1. */
CREATE PROCEDURE [dbo].[User_ValidateLogin]
			@LoginName nvarchar(200),
			@Password nvarchar(200),
			@ID int OUTPUT
AS
BEGIN
	SET @ID = -1
	SELECT TOP 1 @ID = ID
	FROM [User]
	WHERE LoginName = @LoginName
	AND ISNULL(Password, '') = ISNULL(@Password, '')
	AND IsActive = 1
	ORDER BY ID
END
GO

CREATE PROCEDURE [dbo].[Address_Add]
			@ParentID int,
			@Type nvarchar(50),
			@AddressLine1 nvarchar(200),
			@ID int OUTPUT
AS
BEGIN
	INSERT INTO Address(ParentID, Type, AddressLine1, CountryID)
	VALUES(@ParentID, @Type, @AddressLine1, -1)
	SET @ID = SCOPE_IDENTITY()
END
GO

CREATE PROCEDURE [dbo].[Address_GetByID]
			@ID int
AS
BEGIN
	SELECT ID,
			ParentID,
			Type,
			AddressLine1,
			AddressLine2,
			City,
			State,
			ZIP,
			CountryID,
			Telephone,
			Fax,
			Email
	FROM Address
	WHERE ID = @ID
END
GO

CREATE PROCEDURE [dbo].[Address_RemoveByID]
			@ID int
AS
BEGIN
	DELETE FROM Address
	WHERE ID = @ID
END
GO

CREATE PROCEDURE [dbo].[Address_UpdateByID]
			@ID int,
			@AddressLine1 nvarchar(200),
			@AddressLine2 nvarchar(200),
			@City nvarchar(100),
			@State nvarchar(100),
			@ZIP nvarchar(50),
			@CountryID int,
			@Telephone nvarchar(50),
			@Fax nvarchar(50),
			@Email nvarchar(200)
AS
BEGIN
	UPDATE Address
	SET AddressLine1 = @AddressLine1,
		AddressLine2 = @AddressLine2,
		City = @City,
		State = @State,
		ZIP = @ZIP,
		CountryID = @CountryID,
		Telephone = @Telephone,
		Fax = @Fax,
		Email = @Email
	WHERE ID = @ID
END
GO

CREATE PROCEDURE [dbo].[DocumentLink_Add]
			@ParentID int,
			@Type nvarchar(50),
			@ID int OUTPUT
AS
BEGIN
	INSERT INTO DocumentLink(ParentID, Type, Description, DocumentName)
	VALUES(@ParentID, @Type, '', '')
	SET @ID = SCOPE_IDENTITY()
END
GO

CREATE PROCEDURE [dbo].[DocumentLink_GetByID]
			@ID int
AS
BEGIN
	SELECT ID,
			ParentID,
			Type,
			Description,
			DocumentName
	FROM DocumentLink
	WHERE ID = @ID
END
GO

CREATE PROCEDURE [dbo].[DocumentLink_ListByParentID]
			@ParentID int,
			@Type nvarchar(50)
AS
BEGIN
	SELECT ID,
			ParentID,
			Type,
			Description,
			DocumentName
	FROM DocumentLink
	WHERE ParentID = @ParentID
	AND Type = @Type
	ORDER BY Description
END
GO

CREATE PROCEDURE [dbo].[DocumentLink_RemoveByID]
			@ID int
AS
BEGIN
	DELETE FROM DocumentLink
	WHERE ID = @ID
END
GO

CREATE PROCEDURE [dbo].[DocumentLink_UpdateByID]
			@ID int,
			@Description nvarchar(500),
			@DocumentName nvarchar(500)
AS
BEGIN
	UPDATE DocumentLink
	SET Description = @Description,
		DocumentName = @DocumentName
	WHERE ID = @ID
END
GO

CREATE PROCEDURE [dbo].[Media_GetByID]
			@ID int
AS
BEGIN
	SELECT ID,
			Name,
			CustomName,
			Description
	FROM Media
	WHERE ID = @ID
END
GO

CREATE PROCEDURE [dbo].[Media_GetByName]
			@Name nvarchar(50)
AS
BEGIN
	SELECT ID,
			Name,
			CustomName,
			Description
	FROM Media
	WHERE Name = @Name
END
GO

CREATE PROCEDURE [dbo].[Media_List]
AS
BEGIN
	SELECT ID,
			Name,
			CustomName,
			Description
	FROM Media
	ORDER BY ID
END
GO

CREATE PROCEDURE [dbo].[MembershipRole_List]
AS
BEGIN
	SELECT ID,
			Code,
			Name,
			Description,
			IsInteractive,
			LoanSchemeID
	FROM MembershipRole
	ORDER BY Name
END
GO

CREATE PROCEDURE [dbo].[MembershipRole_RemoveByID]
			@ID int
AS
BEGIN
	DELETE FROM MembershipRole
	WHERE ID = @ID
END
GO

CREATE PROCEDURE [dbo].[Picture_Add]
			@ParentID int,
			@Type nvarchar(50),
			@Description nvarchar(500),
			@NameOfFile nvarchar(500),
			@IsMainPicture bit,
			@Orientation int,
			@ID int OUTPUT
AS
BEGIN
	-- Only one main picture per owner.
	IF @IsMainPicture = 1
		UPDATE Picture SET IsMainPicture = 0 WHERE ParentID = @ParentID AND Type = @Type
	INSERT INTO Picture(ParentID, Type, Description, NameOfFile, IsMainPicture, Orientation)
	VALUES(@ParentID, @Type, @Description, @NameOfFile, @IsMainPicture, @Orientation)
	SET @ID = SCOPE_IDENTITY()
END
GO

CREATE PROCEDURE [dbo].[Picture_ListByParentID]
			@ParentID int,
			@Type nvarchar(50)
AS
BEGIN
	SELECT ID,
			ParentID,
			Type,
			Description,
			NameOfFile,
			IsMainPicture,
			Orientation
	FROM Picture
	WHERE ParentID = @ParentID
	AND Type = @Type
	ORDER BY IsMainPicture DESC, ID
END
GO

CREATE PROCEDURE [dbo].[User_GetCountByMembershipRoleID]
			@MembershipRoleID int,
			@TotalCount int OUTPUT
AS
BEGIN
	DECLARE @Count1 int
	SELECT @Count1 = Count(ID)
	FROM [User]
	WHERE MembershipRoleID = @MembershipRoleID
	SET @TotalCount = @Count1
END
GO

/* The fields of CollectionItem as version 1.00.01 shows them. Updates 1.00.02 to 1.00.09 replace these rows. */
INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) VALUES(1, 'Picture', 'Picture', 'Picture',NULL,NULL, 'String',NULL, 'The group of pictures assoicated with an item.', 'The group of pictures assoicated with an item.',NULL, 1, 1)
INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) VALUES(1, 'Title', 'Title', 'Title',NULL,NULL, 'String', 200, 'The main title of an item.', 'The main title of an item.',NULL, 1, 0)
INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) VALUES(1, 'SubTitle', 'Sub-Title', 'Sub-Title',NULL,NULL, 'String', 200, 'Any other title designated for an item.', 'Any other title designated for the item.',NULL, 1, 0)
INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) VALUES(1, 'Code', 'Code', 'Code',NULL,NULL, 'String', 50, 'Personal reference used to identify an item.', 'Personal reference used to identify the item.',NULL, 1, 0)
INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) VALUES(1, 'StatusID', 'Status', 'Status', 'Code', 'Description', 'String',NULL,NULL,NULL, 'Status', 1, 0)
INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) VALUES(1, 'Barcode', 'Barcode', 'Barcode',NULL,NULL, 'String', 50, 'Barcode number designated on an Item''s packaging.', 'Barcode number designated on the item packaging.',NULL, 1, 0)
INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) VALUES(2, 'ISBN', 'ISBN', 'ISBN',NULL,NULL, 'String', 50, 'ISBN number as printed on cover jacket.', 'ISBN number as printed on cover jacket.',NULL, 1, 0)
INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) VALUES(2, 'LCCN', 'LCCN', 'LCCN',NULL,NULL, 'String', 50, 'Library of Congress call number.', 'Library of Congress call number.',NULL, 1, 0)
INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) VALUES(2, 'Dewey', 'Dewey', 'Dewey',NULL,NULL, 'String', 50, 'Dewey decimal category code.', 'Dewey decimal category code.',NULL, 1, 0)
INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) VALUES(1, 'SeriesID', 'Series', 'Series', 'Series', 'Name', 'String',NULL, 'Name of series to which the item belongs.', 'Name of series to which the item belongs.',NULL, 1, 0)
INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) VALUES(1, 'Volume', 'Volume', 'Volume',NULL,NULL, 'Int',NULL, 'Volume number in series which the item belongs.', 'Volume number in series which the item belongs.',NULL, 1, 0)
INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) VALUES(1, 'Summary', 'Summary', 'Summary',NULL,NULL, 'String',NULL, 'Overview of an Item''s contents.', 'Overview of an Item''s contents.',NULL, 1, 0)
INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) VALUES(1, 'Artists', 'Artists', 'Artists',NULL,NULL, 'String',NULL, 'Artists contributing to the production of an item.', 'Artists contributing to the production of an item.',NULL, 1, 1)
INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) VALUES(1, 'Categories', 'Categories', 'Categories',NULL,NULL, 'String',NULL, 'List of categories in which an item can be classified.', 'List of categories in which an item can be classified.',NULL, 1, 1)
INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) VALUES(1, 'Keywords', 'Keywords', 'Keywords',NULL,NULL, 'String',NULL, 'Custom keywords associated with an item.', 'Custom keywords associated with an item.',NULL, 1, 1)
INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) VALUES(2, 'NoOfPages', 'No. of pages', 'No. of pages',NULL,NULL, 'Int',NULL, 'Total number of pages for an item.', 'Total number of pages for an item.',NULL, 1, 0)
INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) VALUES(1, 'FormatID', 'Format', 'Format', 'Code', 'Description', 'String',NULL, 'Physical or electronic format of an item.', 'Physical or electronic format of an item.', 'Format', 1, 0)
INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) VALUES(2, 'PaperTypeID', 'Paper type', 'Paper type', 'Code', 'Description', 'String',NULL, 'Physical paper tyoe for a Item''s binding.', 'Physical paper tyoe for a Item''s binding.', 'PaperType', 1, 0)
INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) VALUES(2, 'TypeFaceID', 'Type face', 'Type face', 'Code', 'Description', 'String',NULL, 'Typography used for an item.', 'Typography used for an item.', 'TypeFace', 1, 0)
INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) VALUES(1, 'Dimensions', 'Dimensions', 'Dimensions',NULL,NULL,NULL,NULL, 'Physical dimensions of an item, H x W x D', 'Physical dimensions of an item, H x W x D',NULL, 1, 1)
INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) VALUES(1, 'Height', 'Height', 'Height',NULL,NULL, 'Int',NULL, 'Measurement of an Item''s height.', 'Measurement of an Item''s height.',NULL, 1, 0)
INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) VALUES(1, 'Width', 'Width', 'Width',NULL,NULL, 'Int',NULL, 'Measurement of an Item''s width.', 'Measurement of an Item''s width.',NULL, 1, 0)
INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) VALUES(1, 'Depth', 'Depth', 'Depth',NULL,NULL, 'Int',NULL, 'Measurement of an Item''s depth.', 'Measurement of an Item''s depth.',NULL, 1, 0)
INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) VALUES(2, 'IsIllustrated', 'Is illustrated', 'Is illustrated',NULL,NULL, 'Bool',NULL, 'Flag to indicate whether an item is illustrated.', 'Flag to indicate whether an item is illustrated.',NULL, 1, 0)
INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) VALUES(1, 'IsCollectable', 'Is collectable', 'Is collectable',NULL,NULL, 'Bool',NULL, 'Flag to indicate whether an item is considered collectable.', 'Flag to indicate whether an item is considered collectable.',NULL, 1, 0)
INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) VALUES(1, 'IsAutographed', 'Is autographed', 'Is autographed',NULL,NULL, 'Bool',NULL, 'Flag to indicate whether an item has been autographed.', 'Flag to indicate whether an item has been autographed.',NULL, 1, 0)
INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) VALUES(2, 'Dedication', 'Dedication', 'Dedication',NULL,NULL, 'String',NULL, 'Flag to indicate whether an item has a dedication.', 'Flag to indicate whether an item has a dedication.',NULL, 1, 0)
INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) VALUES(2, 'IsElectronic', 'Is EBook', 'Is EBook',NULL,NULL, 'Bool',NULL, 'Flag to indicate whether an item is an electronic file.', 'Flag to indicate whether an item is an electronic file.',NULL, 1, 0)
INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) VALUES(1, 'NameOfElectronicFile', 'E-Book file', 'E-Book file',NULL,NULL, 'String', 250, 'The filename of an electronic copy of an item.', 'The filename of an electronic copy of an item.',NULL, 1, 0)
INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) VALUES(1, 'FileFormatID', 'File format', 'File format', 'Code', 'Description', 'String',NULL, 'The file format of an electronic file.', 'The file format of an electronic file.', 'FileFormat', 1, 0)
INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) VALUES(1, 'RunningTime', 'Running time', 'Running time',NULL,NULL, 'Time',NULL, 'The total running time of an item.', 'The total running time of an item.',NULL, 1, 0)
INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) VALUES(1, 'NoOfFiles', 'No. items in set', 'No. items in set',NULL,NULL, 'Int',NULL, 'Number of electronic files associated with an item.', 'Number of electronic files associated with an item.',NULL, 1, 0)
INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) VALUES(1, 'PublisherID', 'Publisher', 'Publisher', 'Publisher', 'Name', 'String',NULL, 'Name of the publisher for an item.', 'Name of the publisher for an item.',NULL, 1, 0)
INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) VALUES(1, 'DateOfPublication', 'Published date', 'Published date',NULL,NULL, 'Date',NULL, 'Publication date of an item.', 'Publication date of an item.',NULL, 1, 0)
INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) VALUES(1, 'DateOfCopyright', 'Copyright date', 'Copyright date',NULL,NULL, 'Date',NULL, 'Copyright date for an item.', 'Copyright date for an item.',NULL, 1, 0)
INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) VALUES(1, 'CountryOfPublicationID', 'Country of publication', 'Country of publication', 'Code', 'Description', 'String',NULL, 'Copyright of publication for an item.', 'Copyright of publication for an item.', 'Country', 1, 0)
INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) VALUES(2, 'PrinterID', 'Printer', 'Printer', 'Printer', 'Name', 'String',NULL, 'Name of the printer for an  item.', 'Name of the printer for an  item.',NULL, 1, 0)
INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) VALUES(1, 'LanguageID', 'Language', 'Language', 'Code', 'Description', 'String',NULL, 'The language of an item.', 'The language of an item.', 'Language', 1, 0)
INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) VALUES(2, 'Edition', 'Edition', 'Edition',NULL,NULL, 'Int',NULL, 'Edition number as printed on cover jacket.', 'Edition number as printed on cover jacket.',NULL, 1, 0)
INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) VALUES(2, 'Printing', 'Printing', 'Printing',NULL,NULL, 'Int',NULL, 'Printing number as printed on cover jacket.', 'Printing number as printed on cover jacket.',NULL, 1, 0)
INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) VALUES(1, 'OriginalTitle', 'Original title', 'Original title',NULL,NULL, 'String', 200, 'The original main title of an item.', 'The original main title of an item.',NULL, 1, 0)
INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) VALUES(1, 'OriginalSubTitle', 'Original sub-title', 'Original sub-title',NULL,NULL, 'String', 200, 'Other original title designated for the item.', 'Other original title designated for the item.',NULL, 1, 0)
INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) VALUES(1, 'OriginalPublisherID', 'Original publisher', 'Original publisher', 'Code', 'Description', 'String',NULL, 'Original publisher for an item.', 'Original publisher for an item.', 'Publisher', 1, 0)
INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) VALUES(1, 'OriginalDateOfPublication', 'Original publication date', 'Original publication date',NULL,NULL, 'Date',NULL, 'Original date of publication date for an item.', 'Original date of publication date for an item.',NULL, 1, 0)
INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) VALUES(1, 'OriginalDateOfCopyright', 'Original copyright date', 'Original copyright date',NULL,NULL, 'Date',NULL, 'Original copyright date for an item.', 'Original copyright date for an item.',NULL, 1, 0)
INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) VALUES(1, 'OriginalCountryOfPublicationID', 'Original country of publication', 'Original country of publication', 'Code', 'Description', 'String',NULL, 'Original country of publication for an item.', 'Original country of publication for an item.', 'Country', 1, 0)
INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) VALUES(2, 'OriginalPrinterID', 'Original printer', 'Original printer', 'Printer', 'Name', 'String',NULL, 'Original printer of an item.', 'Original printer of an item.',NULL, 1, 0)
INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) VALUES(1, 'OriginalLanguageID', 'Original language', 'Original language', 'Code', 'Description', 'String',NULL, 'Original language of an item.', 'Original language of an item.', 'Language', 1, 0)
INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) VALUES(1, 'OriginalSeriesID', 'Original series', 'Original series', 'Series', 'Name', 'String',NULL, 'Original name of series to which the item belongs.', 'Original name of series to which the item belongs.',NULL, 1, 0)
INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) VALUES(1, 'OriginalVolume', 'Original volume', 'Original volume',NULL,NULL, 'Int',NULL, 'Original volume number in series which the item belongs.', 'Original volume number in series which the item belongs.',NULL, 1, 0)
INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) VALUES(1, 'DateOfPurchase', 'Purchase date', 'Purchase date',NULL,NULL, 'Date',NULL, 'Date of purchase of an item.', 'Date of purchase of an item.',NULL, 1, 0)
INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) VALUES(1, 'PurchaseCurrencyID', 'Purchase currency', 'Purchase currency', 'Code', 'Description', 'String',NULL, 'Purchase currency of an item.', 'Purchase currency of an item.', 'Currency', 1, 0)
INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) VALUES(1, 'CostOfPurchase', 'Purchase cost', 'Purchase cost',NULL,NULL, 'Decimal',NULL, 'Purchase cost of an item.', 'Purchase cost of an item.',NULL, 1, 0)
INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) VALUES(1, 'CoverPriceCurrencyID', 'Cover currency', 'Cover currency', 'Code', 'Description', 'String',NULL, 'Cover currency of an item.', 'Cover currency of an item.', 'Currency', 1, 0)
INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) VALUES(1, 'CoverPrice', 'Cover price', 'Cover price',NULL,NULL, 'Decimal',NULL, 'Cover price of an item.', 'Cover price of an item.',NULL, 1, 0)
INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) VALUES(1, 'CaseTypeID', 'Case type', 'Case type', 'Code', 'Description', 'String',NULL, 'Description of packaging case for an item.', 'Description of packaging case for an item.', 'CaseType', 1, 0)
INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) VALUES(1, 'PurchaseVendorID', 'Purchase vendor', 'Purchase vendor', 'Code', 'Description', 'String',NULL, 'The vendor from which an item was purchased.', 'The vendor from which an item was purchased.', 'Vendor', 1, 0)
INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) VALUES(1, 'CurrentValue', 'Current value', 'Current value',NULL,NULL, 'Decimal',NULL, 'Current value of an item.', 'Current value of an item.',NULL, 1, 0)
INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) VALUES(1, 'AppraiserID', 'Appraiser', 'Appraiser', 'Code', 'Description', 'String',NULL, 'Name of an Item''s appraiser.', 'Name of an Item''s appraiser.', 'Appraiser', 1, 0)
INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) VALUES(1, 'InsurerID', 'Insurer', 'Insurer', 'Code', 'Description', 'String',NULL, 'Name of an Item''s insurer.', 'Name of an Item''s insurer.', 'Insurer', 1, 0)
INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) VALUES(1, 'IsForSale', 'Is for sale', 'Is for sale',NULL,NULL, 'Bool',NULL, 'Flag to indicate whether the item is for sale.', 'Flag to indicate whether the item is for sale.',NULL, 1, 0)
INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) VALUES(1, 'DateOfSale', 'Date of sale', 'Date of sale',NULL,NULL, 'Date',NULL, 'Date of sale of an item.', 'Date of sale of an item.',NULL, 1, 0)
INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) VALUES(1, 'SellingPrice', 'Sale price', 'Sale price',NULL,NULL, 'Decimal',NULL, 'Quoted price of resale for an item.', 'Quoted price of resale for an item.',NULL, 1, 0)
INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) VALUES(1, 'ConditionID', 'Condition', 'Condition', 'Code', 'Description', 'String',NULL, 'Evaluation of an Item''s condition.', 'Evaluation of an Item''s condition.', 'Condition', 1, 0)
INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) VALUES(1, 'CoverConditionID', 'Cover condition', 'Cover condition', 'Code', 'Description', 'String',NULL, 'Evaluation of an Item''s cover condition.', 'Evaluation of an Item''s cover condition.', 'CoverCondition', 1, 0)
INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) VALUES(1, 'StorageID', 'Storage', 'Storage', 'Code', 'Description', 'String',NULL, 'Specify special storage conditions for an item.', 'Specify special storage conditions for an item.', 'Storage', 1, 0)
INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) VALUES(1, 'SubItems', 'Sub-Items', 'Sub-Items',NULL,NULL, 'String',NULL, 'If an anthology, the list of other items contained within the collection item.', 'If an anthology, the list of other items contained within the collection item.',NULL, 1, 1)
INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) VALUES(1, 'IsSubItem', 'Is sub-Item', 'Is sub-Item',NULL,NULL, 'Bool',NULL, 'Flag to indicate whether an item is part of an anthology.', 'Flag to indicate whether an item is part of an anthology.',NULL, 0, 1)
INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) VALUES(1, 'Contents', 'Contents', 'Contents',NULL,NULL, 'String',NULL, 'List of contents for an item.', 'List of contents for an item.',NULL, 1, 1)
INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) VALUES(1, 'Characters', 'Characters', 'Characters',NULL,NULL, 'String',NULL, 'List of characters assoicated with an Item''s contents.', 'List of characters assoicated with an Item''s contents.',NULL, 1, 1)
INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) VALUES(1, 'Rating', 'Rating', 'Rating',NULL,NULL, 'Decimal',NULL, 'Personal rating of an item.', 'Personal rating of an item.',NULL, 1, 0)
INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) VALUES(2, 'IsRead', 'Read', 'Read',NULL,NULL, 'Bool',NULL,NULL,NULL,NULL, 1, 0)
INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) VALUES(2, 'ReadToPage', 'Read to page', 'Read to page',NULL,NULL, 'Int',NULL, 'The page the item has been read to.', 'The page the item has been read to.',NULL, 1, 0)
INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) VALUES(2, 'DateLastRead', 'Last read', 'Last read',NULL,NULL, 'Date',NULL, 'The date on which the item was last read.', 'The date on which the item was last read.',NULL, 1, 0)
INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) VALUES(1, 'Awards', 'Awards', 'Awards',NULL,NULL, 'String',NULL, 'List of awards for an item.', 'List of awards for an item.',NULL, 1, 1)
INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) VALUES(1, 'Review', 'Review', 'Review',NULL,NULL, 'String',NULL, 'Personal review of an item.', 'Personal review of an item.',NULL, 1, 0)
INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) VALUES(1, 'OtherReviews', 'Other Reviews', 'Other Reviews',NULL,NULL, 'String',NULL, 'List of reviews for an item.', 'List of reviews for an item.',NULL, 1, 1)
INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) VALUES(1, 'CollectionID', 'Collection', 'Collection', 'Collection', 'Name', 'String',NULL, 'The collection to which an item belongs.', 'The collection to which an item belongs.',NULL, 1, 0)
INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) VALUES(1, 'LocationID', 'Location', 'Location', 'Code', 'Description', 'String',NULL, 'Physical location of an item.', 'Physical location of an item.', 'Location', 1, 0)
INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) VALUES(1, 'IsCopy', 'Is copy', 'Is copy',NULL,NULL, 'Bool',NULL, 'Flag to indicate whether an item is a duplicate copy.', 'Flag to indicate whether an item is a duplicate copy.',NULL, 0, 1)
INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) VALUES(1, 'Copies', 'Copies', 'Copies',NULL,NULL, 'Int',NULL, 'Number of copies of an item.', 'Number of copies of an item.',NULL, 1, 1)
INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) VALUES(1, 'Documents', 'Documents', 'Documents',NULL,NULL, 'String',NULL, 'List of external resouces related to an item.', 'List of external resouces related to an item.',NULL, 1, 1)
INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) VALUES(1, 'Extras', 'Extras', 'Extras',NULL,NULL, 'String',NULL, 'List of included items with an item. ', 'List of included items with an item. ',NULL, 1, 1)
INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) VALUES(1, 'Notes', 'Notes', 'Notes',NULL,NULL, 'String',NULL, 'Any other notes relating to an item.', 'Any other notes relating to an item.',NULL, 1, 0)
INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) VALUES(1, 'UserNumber1', 'Number 1', 'Number 1',NULL,NULL, 'Decimal',NULL, 'User defined number.', 'User defined number.',NULL, 1, 0)
INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) VALUES(1, 'UserNumber2', 'Number 2', 'Number 2',NULL,NULL, 'Decimal',NULL, 'User defined number.', 'User defined number.',NULL, 1, 0)
INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) VALUES(1, 'UserNumber3', 'Number 3', 'Number 3',NULL,NULL, 'Decimal',NULL, 'User defined number.', 'User defined number.',NULL, 1, 0)
INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) VALUES(1, 'UserNumber4', 'Number 4', 'Number 4',NULL,NULL, 'Decimal',NULL, 'User defined number.', 'User defined number.',NULL, 1, 0)
INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) VALUES(1, 'UserNumber5', 'Number 5', 'Number 5',NULL,NULL, 'Decimal',NULL, 'User defined number.', 'User defined number.',NULL, 1, 0)
INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) VALUES(1, 'UserText1', 'Text 1', 'Text 1',NULL,NULL, 'String', 200, 'User defined text.', 'User defined text.',NULL, 1, 0)
INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) VALUES(1, 'UserText2', 'Text 2', 'Text 2',NULL,NULL, 'String', 200, 'User defined text.', 'User defined text.',NULL, 1, 0)
INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) VALUES(1, 'UserText3', 'Text 3', 'Text 3',NULL,NULL, 'String', 200, 'User defined text.', 'User defined text.',NULL, 1, 0)
INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) VALUES(1, 'UserText4', 'Text 4', 'Text 4',NULL,NULL, 'String', 200, 'User defined text.', 'User defined text.',NULL, 1, 0)
INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) VALUES(1, 'UserText5', 'Text 5', 'Text 5',NULL,NULL, 'String', 200, 'User defined text.', 'User defined text.',NULL, 1, 0)
INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) VALUES(1, 'UserDate1', 'Date 1', 'Date 1',NULL,NULL, 'Date',NULL, 'User defined date.', 'User defined date.',NULL, 1, 0)
INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) VALUES(1, 'UserDate2', 'Date 2', 'Date 2',NULL,NULL, 'Date',NULL, 'User defined date.', 'User defined date.',NULL, 1, 0)
INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) VALUES(1, 'UserDate3', 'Date 3', 'Date 3',NULL,NULL, 'Date',NULL, 'User defined date.', 'User defined date.',NULL, 1, 0)
INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) VALUES(1, 'UserDate4', 'Date 4', 'Date 4',NULL,NULL, 'Date',NULL, 'User defined date.', 'User defined date.',NULL, 1, 0)
INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) VALUES(1, 'UserDate5', 'Date 5', 'Date 5',NULL,NULL, 'Date',NULL, 'User defined date.', 'User defined date.',NULL, 1, 0)
INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) VALUES(1, 'UserPick1ID', 'Pick list 1 ', 'Pick list 1 ', 'Code', 'Description', 'String',NULL, 'User defined pick list.', 'User defined pick list.', 'User1', 1, 0)
INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) VALUES(1, 'UserPick2ID', 'Pick list 2', 'Pick list 2', 'Code', 'Description', 'String',NULL, 'User defined pick list.', 'User defined pick list.', 'User2', 1, 0)
INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) VALUES(1, 'UserPick3ID', 'Pick list 3', 'Pick list 3', 'Code', 'Description', 'String',NULL, 'User defined pick list.', 'User defined pick list.', 'User3', 1, 0)
INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) VALUES(1, 'UserPick4ID', 'Pick list 4', 'Pick list 4', 'Code', 'Description', 'String',NULL, 'User defined pick list.', 'User defined pick list.', 'User4', 1, 0)
INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) VALUES(1, 'UserPick5ID', 'Pick list 5', 'Pick list 5', 'Code', 'Description', 'String',NULL, 'User defined pick list.', 'User defined pick list.', 'User5', 1, 0)
INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) VALUES(1, 'UserCheck1', 'Check 1', 'Check 1',NULL,NULL, 'Bool',NULL, 'User defined check.', 'User defined check.',NULL, 1, 0)
INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) VALUES(1, 'UserCheck2', 'Check 2', 'Check 2',NULL,NULL, 'Bool',NULL, 'User defined check.', 'User defined check.',NULL, 1, 0)
INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) VALUES(1, 'UserCheck3', 'Check 3', 'Check 3',NULL,NULL, 'Bool',NULL, 'User defined check.', 'User defined check.',NULL, 1, 0)
INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) VALUES(1, 'UserCheck4', 'Check 4', 'Check 4',NULL,NULL, 'Bool',NULL, 'User defined check.', 'User defined check.',NULL, 1, 0)
INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) VALUES(1, 'UserCheck5', 'Check 5', 'Check 5',NULL,NULL, 'Bool',NULL, 'User defined check.', 'User defined check.',NULL, 1, 0)
INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) VALUES(1, 'UserNotes1', 'Notes 1', 'Notes 1',NULL,NULL, 'String',NULL, 'User defined check.', 'User defined check.',NULL, 1, 0)
INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) VALUES(1, 'UserNotes2', 'Notes 2', 'Notes 2',NULL,NULL, 'String',NULL, 'User defined notes.', 'User defined notes.',NULL, 1, 0)
INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) VALUES(1, 'UserNotes3', 'Notes 3', 'Notes 3',NULL,NULL, 'String',NULL, 'User defined notes.', 'User defined notes.',NULL, 1, 0)
INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) VALUES(1, 'UserNotes4', 'Notes 4', 'Notes 4',NULL,NULL, 'String',NULL, 'User defined notes.', 'User defined notes.',NULL, 1, 0)
INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) VALUES(1, 'UserNotes5', 'Notes 5', 'Notes 5',NULL,NULL, 'String',NULL, 'User defined notes.', 'User defined notes.',NULL, 1, 0)
GO

/* ------------------------------------------------------------------------------------------ */
/* Seed rows                                                                                  */
/* ------------------------------------------------------------------------------------------ */

/* Version 1.00.01, not yet initialised (the welcome wizard runs on the first start) and no licence code. */
INSERT INTO Setting(MajorVersion, MinorVersion, BuildVersion, IsDbInitialized, AutoGenerateFilenames, ItemSeparator,
					UseShiftWordsForTitle, TitleShiftWords, UseCapitalsForTitle, UseSimpleCapitals, AutoGenerateCodeNumbers)
VALUES(1, 0, 1, 0, 1, ';', 1, 'The;A;An', 0, 0, 0)
GO

INSERT INTO Media(Name, CustomName, Description) VALUES('ALL', 'All', 'All types of item.')
INSERT INTO Media(Name, CustomName, Description) VALUES('PRINT', 'Print', 'Books, magazines & other printed items.')
GO

INSERT INTO AccessionNumber(Type, AutoGenerateNumber, SeedValue, IncrementValue, CurrentValue) VALUES('ARTIST', 0, 1, 1, 0)
INSERT INTO AccessionNumber(Type, AutoGenerateNumber, SeedValue, IncrementValue, CurrentValue) VALUES('CHARACTER', 0, 1, 1, 0)
INSERT INTO AccessionNumber(Type, AutoGenerateNumber, SeedValue, IncrementValue, CurrentValue) VALUES('COLLECTION', 0, 1, 1, 0)
INSERT INTO AccessionNumber(Type, AutoGenerateNumber, SeedValue, IncrementValue, CurrentValue) VALUES('COLLECTIONITEM', 0, 1, 1, 0)
INSERT INTO AccessionNumber(Type, AutoGenerateNumber, SeedValue, IncrementValue, CurrentValue) VALUES('USER', 0, 1, 1, 0)
GO

/* Pick lists. MediaTypeID 1 puts a code in the lists of every media type, 2 in the book lists only. */
INSERT INTO Code(MediaTypeID, Type, Description) VALUES(1, 'MEMBERSHIPSTATUS', 'Active')
INSERT INTO Code(MediaTypeID, Type, Description) VALUES(1, 'MEMBERSHIPSTATUS', 'Inactive')
INSERT INTO Code(MediaTypeID, Type, Description) VALUES(1, 'MEMBERSHIPSTATUS', 'Suspended')
INSERT INTO Code(MediaTypeID, Type, Description) VALUES(1, 'GENDER', 'Male')
INSERT INTO Code(MediaTypeID, Type, Description) VALUES(1, 'GENDER', 'Female')
INSERT INTO Code(MediaTypeID, Type, Description) VALUES(1, 'TITLE', 'Mr')
INSERT INTO Code(MediaTypeID, Type, Description) VALUES(1, 'TITLE', 'Mrs')
INSERT INTO Code(MediaTypeID, Type, Description) VALUES(1, 'TITLE', 'Miss')
INSERT INTO Code(MediaTypeID, Type, Description) VALUES(1, 'TITLE', 'Ms')
INSERT INTO Code(MediaTypeID, Type, Description) VALUES(1, 'TITLE', 'Dr')
INSERT INTO Code(MediaTypeID, Type, Description) VALUES(2, 'ROLE', 'Author')
INSERT INTO Code(MediaTypeID, Type, Description) VALUES(2, 'ROLE', 'Editor')
INSERT INTO Code(MediaTypeID, Type, Description) VALUES(2, 'ROLE', 'Illustrator')
INSERT INTO Code(MediaTypeID, Type, Description) VALUES(2, 'ROLE', 'Translator')
INSERT INTO Code(MediaTypeID, Type, Description) VALUES(2, 'ROLE', 'Contributor')
INSERT INTO Code(MediaTypeID, Type, Description) VALUES(1, 'STATUS', 'Owned')
INSERT INTO Code(MediaTypeID, Type, Description) VALUES(1, 'STATUS', 'Wanted')
INSERT INTO Code(MediaTypeID, Type, Description) VALUES(1, 'STATUS', 'On order')
INSERT INTO Code(MediaTypeID, Type, Description) VALUES(1, 'STATUS', 'Lost')
INSERT INTO Code(MediaTypeID, Type, Description) VALUES(2, 'FORMAT', 'Hardcover')
INSERT INTO Code(MediaTypeID, Type, Description) VALUES(2, 'FORMAT', 'Paperback')
INSERT INTO Code(MediaTypeID, Type, Description) VALUES(2, 'FORMAT', 'Magazine')
INSERT INTO Code(MediaTypeID, Type, Description) VALUES(2, 'FORMAT', 'E-Book')
INSERT INTO Code(MediaTypeID, Type, Description) VALUES(2, 'FORMAT', 'Audio book')
INSERT INTO Code(MediaTypeID, Type, Description) VALUES(1, 'LANGUAGE', 'English')
INSERT INTO Code(MediaTypeID, Type, Description) VALUES(1, 'LANGUAGE', 'French')
INSERT INTO Code(MediaTypeID, Type, Description) VALUES(1, 'LANGUAGE', 'German')
INSERT INTO Code(MediaTypeID, Type, Description) VALUES(1, 'LANGUAGE', 'Italian')
INSERT INTO Code(MediaTypeID, Type, Description) VALUES(1, 'LANGUAGE', 'Spanish')
INSERT INTO Code(MediaTypeID, Type, Description) VALUES(1, 'LANGUAGE', 'Portuguese')
INSERT INTO Code(MediaTypeID, Type, Description) VALUES(1, 'LANGUAGE', 'Dutch')
INSERT INTO Code(MediaTypeID, Type, Description) VALUES(1, 'LANGUAGE', 'Japanese')
INSERT INTO Code(MediaTypeID, Type, Description) VALUES(1, 'COUNTRY', 'Australia')
INSERT INTO Code(MediaTypeID, Type, Description) VALUES(1, 'COUNTRY', 'Canada')
INSERT INTO Code(MediaTypeID, Type, Description) VALUES(1, 'COUNTRY', 'France')
INSERT INTO Code(MediaTypeID, Type, Description) VALUES(1, 'COUNTRY', 'Germany')
INSERT INTO Code(MediaTypeID, Type, Description) VALUES(1, 'COUNTRY', 'Ireland')
INSERT INTO Code(MediaTypeID, Type, Description) VALUES(1, 'COUNTRY', 'New Zealand')
INSERT INTO Code(MediaTypeID, Type, Description) VALUES(1, 'COUNTRY', 'United Kingdom')
INSERT INTO Code(MediaTypeID, Type, Description) VALUES(1, 'COUNTRY', 'United States')
INSERT INTO Code(MediaTypeID, Type, Description) VALUES(1, 'NATIONALITY', 'American')
INSERT INTO Code(MediaTypeID, Type, Description) VALUES(1, 'NATIONALITY', 'Australian')
INSERT INTO Code(MediaTypeID, Type, Description) VALUES(1, 'NATIONALITY', 'British')
INSERT INTO Code(MediaTypeID, Type, Description) VALUES(1, 'NATIONALITY', 'Canadian')
INSERT INTO Code(MediaTypeID, Type, Description) VALUES(1, 'NATIONALITY', 'French')
INSERT INTO Code(MediaTypeID, Type, Description) VALUES(1, 'NATIONALITY', 'German')
INSERT INTO Code(MediaTypeID, Type, Description) VALUES(1, 'NATIONALITY', 'Irish')
INSERT INTO Code(MediaTypeID, Type, Description) VALUES(1, 'CURRENCY', 'Australian Dollar')
INSERT INTO Code(MediaTypeID, Type, Description) VALUES(1, 'CURRENCY', 'Canadian Dollar')
INSERT INTO Code(MediaTypeID, Type, Description) VALUES(1, 'CURRENCY', 'Euro')
INSERT INTO Code(MediaTypeID, Type, Description) VALUES(1, 'CURRENCY', 'Pound Sterling')
INSERT INTO Code(MediaTypeID, Type, Description) VALUES(1, 'CURRENCY', 'US Dollar')
INSERT INTO Code(MediaTypeID, Type, Description) VALUES(1, 'CONDITION', 'New')
INSERT INTO Code(MediaTypeID, Type, Description) VALUES(1, 'CONDITION', 'Like new')
INSERT INTO Code(MediaTypeID, Type, Description) VALUES(1, 'CONDITION', 'Very good')
INSERT INTO Code(MediaTypeID, Type, Description) VALUES(1, 'CONDITION', 'Good')
INSERT INTO Code(MediaTypeID, Type, Description) VALUES(1, 'CONDITION', 'Fair')
INSERT INTO Code(MediaTypeID, Type, Description) VALUES(1, 'CONDITION', 'Poor')
INSERT INTO Code(MediaTypeID, Type, Description) VALUES(1, 'COVERCONDITION', 'New')
INSERT INTO Code(MediaTypeID, Type, Description) VALUES(1, 'COVERCONDITION', 'Good')
INSERT INTO Code(MediaTypeID, Type, Description) VALUES(1, 'COVERCONDITION', 'Worn')
INSERT INTO Code(MediaTypeID, Type, Description) VALUES(1, 'COVERCONDITION', 'Missing')
INSERT INTO Code(MediaTypeID, Type, Description) VALUES(2, 'PAPERTYPE', 'Standard')
INSERT INTO Code(MediaTypeID, Type, Description) VALUES(2, 'PAPERTYPE', 'Acid-free')
INSERT INTO Code(MediaTypeID, Type, Description) VALUES(2, 'PAPERTYPE', 'Glossy')
INSERT INTO Code(MediaTypeID, Type, Description) VALUES(2, 'TYPEFACE', 'Standard print')
INSERT INTO Code(MediaTypeID, Type, Description) VALUES(2, 'TYPEFACE', 'Large print')
INSERT INTO Code(MediaTypeID, Type, Description) VALUES(1, 'CASETYPE', 'None')
INSERT INTO Code(MediaTypeID, Type, Description) VALUES(1, 'CASETYPE', 'Slipcase')
INSERT INTO Code(MediaTypeID, Type, Description) VALUES(1, 'CASETYPE', 'Box set')
INSERT INTO Code(MediaTypeID, Type, Description) VALUES(1, 'FILEFORMAT', 'PDF')
INSERT INTO Code(MediaTypeID, Type, Description) VALUES(1, 'FILEFORMAT', 'HTML')
INSERT INTO Code(MediaTypeID, Type, Description) VALUES(1, 'FILEFORMAT', 'Text')
INSERT INTO Code(MediaTypeID, Type, Description) VALUES(2, 'CONTENTTYPE', 'Chapter')
INSERT INTO Code(MediaTypeID, Type, Description) VALUES(2, 'CONTENTTYPE', 'Short story')
INSERT INTO Code(MediaTypeID, Type, Description) VALUES(2, 'CONTENTTYPE', 'Article')
INSERT INTO Code(MediaTypeID, Type, Description) VALUES(2, 'CONTENTTYPE', 'Poem')
INSERT INTO Code(MediaTypeID, Type, Description) VALUES(2, 'CONTENTTYPE', 'Essay')
INSERT INTO Code(MediaTypeID, Type, Description) VALUES(1, 'EXTRAITEM', 'Bookmark')
INSERT INTO Code(MediaTypeID, Type, Description) VALUES(1, 'EXTRAITEM', 'CD-ROM')
INSERT INTO Code(MediaTypeID, Type, Description) VALUES(1, 'EXTRAITEM', 'Dust jacket')
INSERT INTO Code(MediaTypeID, Type, Description) VALUES(1, 'EXTRAITEM', 'Map')
INSERT INTO Code(MediaTypeID, Type, Description) VALUES(1, 'EXTRAITEM', 'Poster')
INSERT INTO Code(MediaTypeID, Type, Description) VALUES(2, 'AWARD', 'Booker Prize')
INSERT INTO Code(MediaTypeID, Type, Description) VALUES(2, 'AWARD', 'Hugo Award')
INSERT INTO Code(MediaTypeID, Type, Description) VALUES(2, 'AWARD', 'Nebula Award')
INSERT INTO Code(MediaTypeID, Type, Description) VALUES(2, 'AWARD', 'Pulitzer Prize')
INSERT INTO Code(MediaTypeID, Type, Description) VALUES(1, 'LOCATION', 'Home')
INSERT INTO Code(MediaTypeID, Type, Description) VALUES(1, 'LOCATION', 'Office')
INSERT INTO Code(MediaTypeID, Type, Description) VALUES(1, 'STORAGE', 'Shelf')
INSERT INTO Code(MediaTypeID, Type, Description) VALUES(1, 'STORAGE', 'Box')
INSERT INTO Code(MediaTypeID, Type, Description) VALUES(1, 'VENDOR', 'Bookshop')
INSERT INTO Code(MediaTypeID, Type, Description) VALUES(1, 'VENDOR', 'Online store')
GO

INSERT INTO CategoryScheme(MediaTypeID, [Name], SortCodesAsNumbers) VALUES (2, 'Standard', 0)
GO

/* The main classes of the Dewey decimal and Library of Congress schemes, offered when a category scheme is started. */
INSERT INTO DefaultCategory(Scheme, Type, MediaTypeID, Code, Description) VALUES('DEWEY', 'HEAD', 2, '000', 'Computer science, information & general works')
INSERT INTO DefaultCategory(Scheme, Type, MediaTypeID, Code, Description) VALUES('DEWEY', 'HEAD', 2, '100', 'Philosophy & psychology')
INSERT INTO DefaultCategory(Scheme, Type, MediaTypeID, Code, Description) VALUES('DEWEY', 'HEAD', 2, '200', 'Religion')
INSERT INTO DefaultCategory(Scheme, Type, MediaTypeID, Code, Description) VALUES('DEWEY', 'HEAD', 2, '300', 'Social sciences')
INSERT INTO DefaultCategory(Scheme, Type, MediaTypeID, Code, Description) VALUES('DEWEY', 'HEAD', 2, '400', 'Language')
INSERT INTO DefaultCategory(Scheme, Type, MediaTypeID, Code, Description) VALUES('DEWEY', 'HEAD', 2, '500', 'Science')
INSERT INTO DefaultCategory(Scheme, Type, MediaTypeID, Code, Description) VALUES('DEWEY', 'HEAD', 2, '600', 'Technology')
INSERT INTO DefaultCategory(Scheme, Type, MediaTypeID, Code, Description) VALUES('DEWEY', 'HEAD', 2, '700', 'Arts & recreation')
INSERT INTO DefaultCategory(Scheme, Type, MediaTypeID, Code, Description) VALUES('DEWEY', 'HEAD', 2, '800', 'Literature')
INSERT INTO DefaultCategory(Scheme, Type, MediaTypeID, Code, Description) VALUES('DEWEY', 'HEAD', 2, '900', 'History & geography')
INSERT INTO DefaultCategory(Scheme, Type, MediaTypeID, Code, Description) VALUES('LCC_MINI', 'HEAD', 2, 'A', 'General works')
INSERT INTO DefaultCategory(Scheme, Type, MediaTypeID, Code, Description) VALUES('LCC_MINI', 'HEAD', 2, 'B', 'Philosophy, psychology, religion')
INSERT INTO DefaultCategory(Scheme, Type, MediaTypeID, Code, Description) VALUES('LCC_MINI', 'HEAD', 2, 'C', 'Auxiliary sciences of history')
INSERT INTO DefaultCategory(Scheme, Type, MediaTypeID, Code, Description) VALUES('LCC_MINI', 'HEAD', 2, 'D', 'World history')
INSERT INTO DefaultCategory(Scheme, Type, MediaTypeID, Code, Description) VALUES('LCC_MINI', 'HEAD', 2, 'E', 'History of the Americas')
INSERT INTO DefaultCategory(Scheme, Type, MediaTypeID, Code, Description) VALUES('LCC_MINI', 'HEAD', 2, 'F', 'Local history of the Americas')
INSERT INTO DefaultCategory(Scheme, Type, MediaTypeID, Code, Description) VALUES('LCC_MINI', 'HEAD', 2, 'G', 'Geography, anthropology, recreation')
INSERT INTO DefaultCategory(Scheme, Type, MediaTypeID, Code, Description) VALUES('LCC_MINI', 'HEAD', 2, 'H', 'Social sciences')
INSERT INTO DefaultCategory(Scheme, Type, MediaTypeID, Code, Description) VALUES('LCC_MINI', 'HEAD', 2, 'J', 'Political science')
INSERT INTO DefaultCategory(Scheme, Type, MediaTypeID, Code, Description) VALUES('LCC_MINI', 'HEAD', 2, 'K', 'Law')
INSERT INTO DefaultCategory(Scheme, Type, MediaTypeID, Code, Description) VALUES('LCC_MINI', 'HEAD', 2, 'L', 'Education')
INSERT INTO DefaultCategory(Scheme, Type, MediaTypeID, Code, Description) VALUES('LCC_MINI', 'HEAD', 2, 'M', 'Music')
INSERT INTO DefaultCategory(Scheme, Type, MediaTypeID, Code, Description) VALUES('LCC_MINI', 'HEAD', 2, 'N', 'Fine arts')
INSERT INTO DefaultCategory(Scheme, Type, MediaTypeID, Code, Description) VALUES('LCC_MINI', 'HEAD', 2, 'P', 'Language and literature')
INSERT INTO DefaultCategory(Scheme, Type, MediaTypeID, Code, Description) VALUES('LCC_MINI', 'HEAD', 2, 'Q', 'Science')
INSERT INTO DefaultCategory(Scheme, Type, MediaTypeID, Code, Description) VALUES('LCC_MINI', 'HEAD', 2, 'R', 'Medicine')
INSERT INTO DefaultCategory(Scheme, Type, MediaTypeID, Code, Description) VALUES('LCC_MINI', 'HEAD', 2, 'S', 'Agriculture')
INSERT INTO DefaultCategory(Scheme, Type, MediaTypeID, Code, Description) VALUES('LCC_MINI', 'HEAD', 2, 'T', 'Technology')
INSERT INTO DefaultCategory(Scheme, Type, MediaTypeID, Code, Description) VALUES('LCC_MINI', 'HEAD', 2, 'U', 'Military science')
INSERT INTO DefaultCategory(Scheme, Type, MediaTypeID, Code, Description) VALUES('LCC_MINI', 'HEAD', 2, 'V', 'Naval science')
INSERT INTO DefaultCategory(Scheme, Type, MediaTypeID, Code, Description) VALUES('LCC_MINI', 'HEAD', 2, 'Z', 'Bibliography, library science')
INSERT INTO DefaultCategory(Scheme, Type, MediaTypeID, Code, Description) VALUES('LCC_MAXI', 'HEAD', 2, 'A', 'General works')
INSERT INTO DefaultCategory(Scheme, Type, MediaTypeID, Code, Description) VALUES('LCC_MAXI', 'SUB', 2, 'AE', 'Encyclopedias')
INSERT INTO DefaultCategory(Scheme, Type, MediaTypeID, Code, Description) VALUES('LCC_MAXI', 'SUB', 2, 'AY', 'Yearbooks, almanacs, directories')
INSERT INTO DefaultCategory(Scheme, Type, MediaTypeID, Code, Description) VALUES('LCC_MAXI', 'HEAD', 2, 'B', 'Philosophy, psychology, religion')
INSERT INTO DefaultCategory(Scheme, Type, MediaTypeID, Code, Description) VALUES('LCC_MAXI', 'SUB', 2, 'BF', 'Psychology')
INSERT INTO DefaultCategory(Scheme, Type, MediaTypeID, Code, Description) VALUES('LCC_MAXI', 'SUB', 2, 'BL', 'Religions, mythology')
INSERT INTO DefaultCategory(Scheme, Type, MediaTypeID, Code, Description) VALUES('LCC_MAXI', 'HEAD', 2, 'D', 'World history')
INSERT INTO DefaultCategory(Scheme, Type, MediaTypeID, Code, Description) VALUES('LCC_MAXI', 'SUB', 2, 'DA', 'Great Britain')
INSERT INTO DefaultCategory(Scheme, Type, MediaTypeID, Code, Description) VALUES('LCC_MAXI', 'HEAD', 2, 'P', 'Language and literature')
INSERT INTO DefaultCategory(Scheme, Type, MediaTypeID, Code, Description) VALUES('LCC_MAXI', 'SUB', 2, 'PR', 'English literature')
INSERT INTO DefaultCategory(Scheme, Type, MediaTypeID, Code, Description) VALUES('LCC_MAXI', 'SUB', 2, 'PS', 'American literature')
INSERT INTO DefaultCategory(Scheme, Type, MediaTypeID, Code, Description) VALUES('LCC_MAXI', 'HEAD', 2, 'Q', 'Science')
INSERT INTO DefaultCategory(Scheme, Type, MediaTypeID, Code, Description) VALUES('LCC_MAXI', 'SUB', 2, 'QA', 'Mathematics')
INSERT INTO DefaultCategory(Scheme, Type, MediaTypeID, Code, Description) VALUES('LCC_MAXI', 'SUB', 2, 'QC', 'Physics')
INSERT INTO DefaultCategory(Scheme, Type, MediaTypeID, Code, Description) VALUES('LCC_MAXI', 'HEAD', 2, 'T', 'Technology')
INSERT INTO DefaultCategory(Scheme, Type, MediaTypeID, Code, Description) VALUES('LCC_MAXI', 'SUB', 2, 'TK', 'Electrical engineering, electronics')
INSERT INTO DefaultCategory(Scheme, Type, MediaTypeID, Code, Description) VALUES('LCC_MAXI', 'HEAD', 2, 'Z', 'Bibliography, library science')
GO

INSERT INTO LoanScheme(Code, Name, Description, AllowLoans, DefaultNoOfDays, DefaultReturnTime, ApplyOverdueFees, DailyOverdueFee,
					AllowRenewals, MaxNoOfRenewals, AllowReservations, MaxNoOfReservations, MaxNoOfLoans, MaxOverdueDays)
VALUES('STD', 'Standard', 'Two week loans.', 1, 14, '19000101 17:00', 0, 0, 1, 2, 1, 5, 10, 30)
GO

/* The default collection. */
INSERT INTO [Collection](Code, Name, Description, CreatedOnDate, OwnedByUserID, ApplyGroupSecurity)
VALUES('', 'My Collection', 'The default collection.', 0, -1, 0)
GO

/* The administrator role, with every permission, and a role for borrowers who do not log in. */
INSERT INTO MembershipRole(Code, Name, Description, IsInteractive, HasExpiryDate, IsJoiningFeePayable, JoiningFee,
						IsRenewalRequired, RenewalPeriod, IsRenewalFeePayable, RenewalFee, AllowBrowse, AllowEdit,
						AllowReview, AllowAddNew, AllowPrint, AllowManageLoans, AllowManageAllLoans, AllowManageAccounts,
						AllowManageAllAccounts, AllowEditLogin, AllowEditPersonal, AllowEditMembership, AllowEditSettings,
						LoanSchemeID, AllowViewAllCollections)
VALUES('ADMIN', 'Default Admin.', 'Default Admin. User Role', 1, 0, 0, 0,
		0, 0, 0, 0, 1, 1,
		1, 1, 1, 1, 1, 1,
		1, 1, 1, 1, 1,
		1, 1)
INSERT INTO MembershipRole(Code, Name, Description, IsInteractive, HasExpiryDate, IsJoiningFeePayable, JoiningFee,
						IsRenewalRequired, RenewalPeriod, IsRenewalFeePayable, RenewalFee, AllowBrowse, AllowEdit,
						AllowReview, AllowAddNew, AllowPrint, AllowManageLoans, AllowManageAllLoans, AllowManageAccounts,
						AllowManageAllAccounts, AllowEditLogin, AllowEditPersonal, AllowEditMembership, AllowEditSettings,
						LoanSchemeID, AllowViewAllCollections)
VALUES('MEMBER', 'Member', 'Library member who borrows items.', 0, 0, 0, 0,
		0, 0, 0, 0, 1, 0,
		0, 0, 0, 0, 0, 0,
		0, 0, 0, 0, 0,
		1, 1)
GO

/* The default admin login, with an empty password. */
DECLARE @StatusID int
SELECT @StatusID = ID FROM Code WHERE Type = 'MEMBERSHIPSTATUS' AND Description = 'Active'
INSERT INTO [User](IsActive, LastName, LoginName, Password, MembershipRoleID, MembershipRenewalChargeID, StatusID, TitleID, GenderID, DateOfBirth)
VALUES (1, 'Default Admin. Login', 'LE Admin', '', 1, -1, @StatusID, -1, -1, 0)
GO

/* Item preview templates of version 1.00.01. Update 1.00.07 replaces every PREVIEW template with
   its Simple template; the Template identity stands at 20 so that the templates of updates 1.00.06
   and 1.00.07 get the IDs 21 to 34 that update 1.00.11 opens by ID. */
INSERT INTO Template(Type, MediaTypeID, Name, Layout, IsDefaultYN)
VALUES('PREVIEW', 2, 'Basic', '<html><body><h2>@TITLE</h2><p>@SUBTITLE</p><p>@LIST_OF_ARTISTS</p><p>@SUMMARY</p></body></html>', 1)
INSERT INTO Template(Type, MediaTypeID, Name, Layout, IsDefaultYN)
VALUES('PREVIEW', 2, 'Title only', '<html><body><h2>@TITLE</h2></body></html>', 0)
GO
dbcc checkident (Template, reseed, 20)
GO
