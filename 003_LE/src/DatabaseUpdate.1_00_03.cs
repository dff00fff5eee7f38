/*
 * Brings an existing catalogue database up to the 10003 schema by running one long, fixed sequence
 * of steps inside a single method of the partial DatabaseUpdate class. Control runs straight down
 * without branching. First the old print template file is removed. Then the WebSource table and
 * two new columns are added, and the field definition rows are wiped and reinserted. Next a set of
 * procedures is handed to AddSproc, and finally WebSource rows are seeded through
 * GetSQLForNewWebSource and ExecuteSQL. The method shares listOfErrors, currentStep and
 * countOfSteps with the rest of the class, resets them before its first NextStep call, and orders
 * its steps so that columns and tables exist before any procedure that names them is created.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Threading;
using System.IO;
using System.ServiceProcess;
using System.Management;

namespace LE
{
    #region DatabaseUpdate
    public partial class DatabaseUpdate
    {
        #region RunUpdatesFor10003
        /// <summary>
        /// Runs every step of the upgrade in a fixed order and returns true once the last seeding
        /// statement has been issued. No branch in the body returns false, and the return values of
        /// AddTable, AddColumn, ExecuteSQL and AddSproc are never read here. A caller that needs to
        /// know whether a step went wrong therefore has to look beyond this return value, for
        /// example at listOfErrors, which this method empties before doing anything else.
        /// </summary>
        private bool RunUpdatesFor10003()
        {
            // cmd is reused for every SQL text in turn. Each assignment replaces the previous
            // statement completely, so no text from an earlier step is carried into the next one.
            string cmd = string.Empty;

            // Clearing listOfErrors first means the list reflects only this run, not entries left
            // from an earlier upgrade pass on the same DatabaseUpdate instance.
            listOfErrors.Clear();
            // The step counter restarts at zero so that whatever NextStep derives from currentStep
            // begins fresh for this upgrade rather than continuing a previous one.
            currentStep = 0;
            // The total is a literal, not computed from the steps below, so adding or removing a
            // NextStep call further down leaves this number as it is unless it is edited by hand.
            countOfSteps = 39;
            // This first NextStep call comes before any work is done and marks the start of the
            // run; every later NextStep call follows the step it closes.
            NextStep();

            // Delete old xml print template
            string templateName = Helper.GetTemplateFileNameForMediaType("PRINT");
            // The path is built by plain concatenation: templates folder, a backslash, the name
            // returned for the PRINT media type, and the .xml extension. For example, a folder
            // C:\Templates and a returned name Print give C:\Templates\Print.xml.
            string printXMLFilename = Helper.GetTemplatesFolder() + "\\" + templateName + ".xml";
            // The existence check guards the delete, so a database whose template file was already
            // removed, or never written, passes this step without calling DeleteFile at all.
            if (Helper.DoesFileExist(printXMLFilename))
                Helper.DeleteFile(printXMLFilename);


            // WebSource holds the lookup sources seeded at the end of this method. ID is an
            // identity key starting at 1 and stepping by 1, and UID receives a new GUID by default
            // when none is given. Every other column is nullable, so a row can be inserted with
            // any subset of values. Text columns use the SQL_Latin1_General_CP1_CI_AS collation,
            // which compares case-insensitively, so Code values differing only in letter case are
            // equal in WHERE clauses. The clustered primary key on ID is what the GetByID,
            // RemoveByID and UpdateByID procedures below filter on.
            cmd = " CREATE TABLE [dbo].[WebSource](\r\n " +
             "\t[ID] [int] IDENTITY(1,1) NOT NULL,\r\n " +
             "\t[UID] [uniqueidentifier] NULL CONSTRAINT [DF_WebSource_UID]  DEFAULT (newid()),\r\n " +
             "\t[MediaTypeID] [int] NULL,\r\n " +
             "\t[Code] [nvarchar](50) COLLATE SQL_Latin1_General_CP1_CI_AS NULL,\r\n " +
             "\t[Name] [nvarchar](200) COLLATE SQL_Latin1_General_CP1_CI_AS NULL,\r\n " +
             "\t[Description] [nvarchar](200) COLLATE SQL_Latin1_General_CP1_CI_AS NULL,\r\n " +
             "\t[Host] [nvarchar](250) COLLATE SQL_Latin1_General_CP1_CI_AS NULL,\r\n " +
             "\t[Port] [int] NULL,\r\n " +
             "\t[DatabaseName] [nvarchar](250) COLLATE SQL_Latin1_General_CP1_CI_AS NULL,\r\n " +
             "\t[Password] [nvarchar](250) COLLATE SQL_Latin1_General_CP1_CI_AS NULL,\r\n " +
             "\t[Timeout] [int] NULL,\r\n " +
             "\t[IsZ3950] [bit] NULL,\r\n " +
             "\t[IsSystem] [bit] NULL,\r\n " +
             "\t[IsEnabled] [bit] NULL,\r\n " +
             "CONSTRAINT [PK_WebSource] PRIMARY KEY CLUSTERED\r\n " +
             "(\r\n " +
             "\t[ID] ASC\r\n " +
             ") ON [PRIMARY]\r\n " +
             ") ON [PRIMARY]";
            // The table name is passed together with the full CREATE text, so AddTable has the
            // name on its own as well as the statement to run. The table has to be in place before
            // the seeding steps at the end of the method write rows into it.
            AddTable("WebSource", cmd);
            NextStep();

            // LCC is added to CollectionItem as nvarchar(50), the same width as the LCC field
            // definition row and the @LCC parameter of PrintItem_UpdateByID. It has to exist
            // before those procedures are created. SQL Server resolves column names of an existing
            // table when a procedure is created, so PrintItem_GetByID and PrintItem_UpdateByID
            // would be rejected if this column were still missing.
            AddColumn("CollectionItem", "LCC", "nvarchar(50)", true);
            NextStep();


            // The new Setting column comes in before Setting_Get and Setting_Update are replaced
            // further down. Both procedures name AutoConvertISBNNumbers, and on an existing
            // Setting table they could not be created without it.
            AddColumn("Setting", "AutoConvertISBNNumbers", "bit", true);
            NextStep();

            // Existing Setting rows get the new flag switched on. The IS NULL filter only touches
            // rows that have no value yet, so running this step a second time leaves a 0 already
            // stored for a row untouched.
            ExecuteSQL("UPDATE Setting SET AutoConvertISBNNumbers = 1 WHERE AutoConvertISBNNumbers IS NULL");


            // Every DatabaseField row is removed before the complete list is inserted again below,
            // so the table ends up holding exactly the rows of the next statement. Without this
            // delete, a repeated run would add each definition a second time. Any custom labels or
            // hints stored in the old rows are lost, because CustomName and CustomHint are reset
            // to the literal values in the insert.
            ExecuteSQL("DELETE FROM DatabaseField");

            // The step boundary falls between the delete and the reinsert, so for the length of
            // one progress step the field definitions table is empty.
            NextStep();
            // All field definitions are sent as one batch of INSERT statements, one per
            // CollectionItem column, which SQL Server executes in sequence. Each row gives the
            // column name, the default and custom label, the default and custom hint, a DataType
            // word and an optional Length. DataType is String, Int, Bool, Date, Decimal or Time,
            // or NULL for Dimensions and Serial. Length is set for width-limited strings: 200 for
            // Title and the user texts, 50 for Code, Barcode, ISBN and LCC, 250 for
            // NameOfElectronicFile. Apostrophes inside hints are doubled, as in Item''s, because a
            // single quote would otherwise end the T-SQL literal.
            cmd = " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(1, 'CreatedByUserID', 'Created by', 'Created by', '[User]', 'LoginName', 'String',NULL, 'Name of user that originally created the item.', 'Name of user that originally created the item.',NULL, 1, 1)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(1, 'LastEditedByUserID', 'Edited by', 'Edited by', '[User]', 'LoginName', 'String',NULL, 'Name of user that last edited the item.', 'Name of user that last edited the item.',NULL, 1, 1)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(1, 'DateOfLastChange', 'Edited date', 'Edited date',NULL,NULL, 'String',NULL, 'Date stamp of the last edit for the item.', 'Date stamp of the last edit for the item.',NULL, 1, 1)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(1, 'Picture', 'Picture', 'Picture',NULL,NULL, 'String',NULL, 'The group of pictures assoicated with an item.', 'The group of pictures assoicated with an item.',NULL, 1, 1)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(1, 'Title', 'Title', 'Title',NULL,NULL, 'String', 200, 'The main title of an item.', 'The main title of an item.',NULL, 1, 0)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(1, 'SubTitle', 'Sub-Title', 'Sub-Title',NULL,NULL, 'String', 200, 'Any other title designated for an item.', 'Any other title designated for the item.',NULL, 1, 0)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(1, 'Code', 'Code', 'Code',NULL,NULL, 'String', 50, 'Personal reference used to identify an item.', 'Personal reference used to identify the item.',NULL, 1, 0)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(1, 'StatusID', 'Status', 'Status', 'Code', 'Description', 'String',NULL,NULL,NULL, 'Status', 1, 0)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(1, 'Barcode', 'Barcode', 'Barcode',NULL,NULL, 'String', 50, 'Barcode number designated on an Item''s packaging.', 'Barcode number designated on the item packaging.',NULL, 1, 0)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(2, 'ISBN', 'ISBN', 'ISBN',NULL,NULL, 'String', 50, 'ISBN number as printed on cover jacket.', 'ISBN number as printed on cover jacket.',NULL, 1, 0)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(2, 'LCCN', 'LCCN', 'LCCN',NULL,NULL, 'String', 50, 'Library of Congress call number.', 'Library of Congress call number.',NULL, 1, 0)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(2, 'Dewey', 'Dewey', 'Dewey',NULL,NULL, 'String', 50, 'Dewey decimal category code.', 'Dewey decimal category code.',NULL, 1, 0)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(2, 'LCC', 'LCC', 'LCC',NULL, NULL, 'String', 50, 'Library of Congress cliassification', 'Library of Congress cliassification',NULL, 1, 0)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(1, 'SeriesID', 'Series', 'Series', 'Series', 'Name', 'String',NULL, 'Name of series to which the item belongs.', 'Name of series to which the item belongs.',NULL, 1, 0)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(1, 'Volume', 'Volume', 'Volume',NULL,NULL, 'Int',NULL, 'Volume number in series which the item belongs.', 'Volume number in series which the item belongs.',NULL, 1, 0)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(1, 'Summary', 'Summary', 'Summary',NULL,NULL, 'String',NULL, 'Overview of an Item''s contents.', 'Overview of an Item''s contents.',NULL, 1, 0)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(1, 'Artists', 'Artists', 'Artists',NULL,NULL, 'String',NULL, 'Artists contributing to the production of an item.', 'Artists contributing to the production of an item.',NULL, 1, 1)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(1, 'Categories', 'Categories', 'Categories',NULL,NULL, 'String',NULL, 'List of categories in which an item can be classified.', 'List of categories in which an item can be classified.',NULL, 1, 1)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(1, 'Keywords', 'Keywords', 'Keywords',NULL,NULL, 'String',NULL, 'Custom keywords associated with an item.', 'Custom keywords associated with an item.',NULL, 1, 1)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(2, 'NoOfPages', 'No. of pages', 'No. of pages',NULL,NULL, 'Int',NULL, 'Total number of pages for an item.', 'Total number of pages for an item.',NULL, 1, 0)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(1, 'FormatID', 'Format', 'Format', 'Code', 'Description', 'String',NULL, 'Physical or electronic format of an item.', 'Physical or electronic format of an item.', 'Format', 1, 0)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(2, 'IsSerial', 'Is serial', 'Is serial',NULL,NULL, 'Bool',NULL, 'Flag to indicate whether an item is a periodical.', 'Flag to indicate whether an item is a periodical.',NULL, 1, 0)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(2, 'PaperTypeID', 'Paper type', 'Paper type', 'Code', 'Description', 'String',NULL, 'Physical paper tyoe for a Item''s binding.', 'Physical paper tyoe for a Item''s binding.', 'PaperType', 1, 0)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(2, 'TypeFaceID', 'Type face', 'Type face', 'Code', 'Description', 'String',NULL, 'Typography used for an item.', 'Typography used for an item.', 'TypeFace', 1, 0)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(1, 'Dimensions', 'Dimensions', 'Dimensions',NULL,NULL,NULL,NULL, 'Physical dimensions of an item, H x W x D', 'Physical dimensions of an item, H x W x D',NULL, 1, 1)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(1, 'Height', 'Height', 'Height',NULL,NULL, 'Int',NULL, 'Measurement of an Item''s height.', 'Measurement of an Item''s height.',NULL, 1, 0)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(1, 'Width', 'Width', 'Width',NULL,NULL, 'Int',NULL, 'Measurement of an Item''s width.', 'Measurement of an Item''s width.',NULL, 1, 0)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(1, 'Depth', 'Depth', 'Depth',NULL,NULL, 'Int',NULL, 'Measurement of an Item''s depth.', 'Measurement of an Item''s depth.',NULL, 1, 0)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(2, 'IsIllustrated', 'Is illustrated', 'Is illustrated',NULL,NULL, 'Bool',NULL, 'Flag to indicate whether an item is illustrated.', 'Flag to indicate whether an item is illustrated.',NULL, 1, 0)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(1, 'IsCollectable', 'Is collectable', 'Is collectable',NULL,NULL, 'Bool',NULL, 'Flag to indicate whether an item is considered collectable.', 'Flag to indicate whether an item is considered collectable.',NULL, 1, 0)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(1, 'IsAutographed', 'Is autographed', 'Is autographed',NULL,NULL, 'Bool',NULL, 'Flag to indicate whether an item has been autographed.', 'Flag to indicate whether an item has been autographed.',NULL, 1, 0)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(2, 'Dedication', 'Dedication', 'Dedication',NULL,NULL, 'String',NULL, 'Flag to indicate whether an item has a dedication.', 'Flag to indicate whether an item has a dedication.',NULL, 1, 0)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(2, 'IsElectronic', 'Is EBook', 'Is EBook',NULL,NULL, 'Bool',NULL, 'Flag to indicate whether an item is an electronic file.', 'Flag to indicate whether an item is an electronic file.',NULL, 1, 0)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(1, 'NameOfElectronicFile', 'E-Book file', 'E-Book file',NULL,NULL, 'String', 250, 'The filename of an electronic copy of an item.', 'The filename of an electronic copy of an item.',NULL, 1, 0)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(1, 'FileFormatID', 'File format', 'File format', 'Code', 'Description', 'String',NULL, 'The file format of an electronic file.', 'The file format of an electronic file.', 'FileFormat', 1, 0)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(1, 'RunningTime', 'Running time', 'Running time',NULL,NULL, 'Time',NULL, 'The total running time of an item.', 'The total running time of an item.',NULL, 1, 0)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(1, 'NoOfFiles', 'No. items in set', 'No. items in set',NULL,NULL, 'Int',NULL, 'Number of electronic files associated with an item.', 'Number of electronic files associated with an item.',NULL, 1, 0)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(1, 'PublisherID', 'Publisher', 'Publisher', 'Publisher', 'Name', 'String',NULL, 'Name of the publisher for an item.', 'Name of the publisher for an item.',NULL, 1, 0)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(1, 'DateOfPublication', 'Published date', 'Published date',NULL,NULL, 'Date',NULL, 'Publication date of an item.', 'Publication date of an item.',NULL, 1, 0)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(1, 'DateOfCopyright', 'Copyright date', 'Copyright date',NULL,NULL, 'Date',NULL, 'Copyright date for an item.', 'Copyright date for an item.',NULL, 1, 0)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(1, 'CountryOfPublicationID', 'Country of publication', 'Country of publication', 'Code', 'Description', 'String',NULL, 'Copyright of publication for an item.', 'Copyright of publication for an item.', 'Country', 1, 0)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(2, 'PrinterID', 'Printer', 'Printer', 'Printer', 'Name', 'String',NULL, 'Name of the printer for an  item.', 'Name of the printer for an  item.',NULL, 1, 0)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(1, 'LanguageID', 'Language', 'Language', 'Code', 'Description', 'String',NULL, 'The language of an item.', 'The language of an item.', 'Language', 1, 0)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(2, 'Edition', 'Edition', 'Edition',NULL,NULL, 'Int',NULL, 'Edition number as printed on cover jacket.', 'Edition number as printed on cover jacket.',NULL, 1, 0)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(2, 'Printing', 'Printing', 'Printing',NULL,NULL, 'Int',NULL, 'Printing number as printed on cover jacket.', 'Printing number as printed on cover jacket.',NULL, 1, 0)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(1, 'OriginalTitle', 'Original title', 'Original title',NULL,NULL, 'String', 200, 'The original main title of an item.', 'The original main title of an item.',NULL, 1, 0)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(1, 'OriginalSubTitle', 'Original sub-title', 'Original sub-title',NULL,NULL, 'String', 200, 'Other original title designated for the item.', 'Other original title designated for the item.',NULL, 1, 0)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(1, 'OriginalPublisherID', 'Original publisher', 'Original publisher', 'Code', 'Description', 'String',NULL, 'Original publisher for an item.', 'Original publisher for an item.', 'Publisher', 1, 0)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(1, 'OriginalDateOfPublication', 'Original publication date', 'Original publication date',NULL,NULL, 'Date',NULL, 'Original date of publication date for an item.', 'Original date of publication date for an item.',NULL, 1, 0)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(1, 'OriginalDateOfCopyright', 'Original copyright date', 'Original copyright date',NULL,NULL, 'Date',NULL, 'Original copyright date for an item.', 'Original copyright date for an item.',NULL, 1, 0)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(1, 'OriginalCountryOfPublicationID', 'Original country of publication', 'Original country of publication', 'Code', 'Description', 'String',NULL, 'Original country of publication for an item.', 'Original country of publication for an item.', 'Country', 1, 0)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(2, 'OriginalPrinterID', 'Original printer', 'Original printer', 'Printer', 'Name', 'String',NULL, 'Original printer of an item.', 'Original printer of an item.',NULL, 1, 0)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(1, 'OriginalLanguageID', 'Original language', 'Original language', 'Code', 'Description', 'String',NULL, 'Original language of an item.', 'Original language of an item.', 'Language', 1, 0)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(1, 'OriginalSeriesID', 'Original series', 'Original series', 'Series', 'Name', 'String',NULL, 'Original name of series to which the item belongs.', 'Original name of series to which the item belongs.',NULL, 1, 0)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(1, 'OriginalVolume', 'Original volume', 'Original volume',NULL,NULL, 'Int',NULL, 'Original volume number in series which the item belongs.', 'Original volume number in series which the item belongs.',NULL, 1, 0)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(1, 'DateOfPurchase', 'Purchase date', 'Purchase date',NULL,NULL, 'Date',NULL, 'Date of purchase of an item.', 'Date of purchase of an item.',NULL, 1, 0)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(1, 'PurchaseCurrencyID', 'Purchase currency', 'Purchase currency', 'Code', 'Description', 'String',NULL, 'Purchase currency of an item.', 'Purchase currency of an item.', 'Currency', 1, 0)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(1, 'CostOfPurchase', 'Purchase cost', 'Purchase cost',NULL,NULL, 'Decimal',NULL, 'Purchase cost of an item.', 'Purchase cost of an item.',NULL, 1, 0)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(1, 'CoverPriceCurrencyID', 'Cover currency', 'Cover currency', 'Code', 'Description', 'String',NULL, 'Cover currency of an item.', 'Cover currency of an item.', 'Currency', 1, 0)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(1, 'CoverPrice', 'Cover price', 'Cover price',NULL,NULL, 'Decimal',NULL, 'Cover price of an item.', 'Cover price of an item.',NULL, 1, 0)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(1, 'CaseTypeID', 'Case type', 'Case type', 'Code', 'Description', 'String',NULL, 'Description of packaging case for an item.', 'Description of packaging case for an item.', 'CaseType', 1, 0)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(1, 'PurchaseVendorID', 'Purchase vendor', 'Purchase vendor', 'Code', 'Description', 'String',NULL, 'The vendor from which an item was purchased.', 'The vendor from which an item was purchased.', 'Vendor', 1, 0)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(1, 'CurrentValue', 'Current value', 'Current value',NULL,NULL, 'Decimal',NULL, 'Current value of an item.', 'Current value of an item.',NULL, 1, 0)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(1, 'AppraiserID', 'Appraiser', 'Appraiser', 'Code', 'Description', 'String',NULL, 'Name of an Item''s appraiser.', 'Name of an Item''s appraiser.', 'Appraiser', 1, 0)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(1, 'InsurerID', 'Insurer', 'Insurer', 'Code', 'Description', 'String',NULL, 'Name of an Item''s insurer.', 'Name of an Item''s insurer.', 'Insurer', 1, 0)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(1, 'IsForSale', 'Is for sale', 'Is for sale',NULL,NULL, 'Bool',NULL, 'Flag to indicate whether the item is for sale.', 'Flag to indicate whether the item is for sale.',NULL, 1, 0)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(1, 'DateOfSale', 'Date of sale', 'Date of sale',NULL,NULL, 'Date',NULL, 'Date of sale of an item.', 'Date of sale of an item.',NULL, 1, 0)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(1, 'SellingPrice', 'Sale price', 'Sale price',NULL,NULL, 'Decimal',NULL, 'Quoted price of resale for an item.', 'Quoted price of resale for an item.',NULL, 1, 0)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(1, 'ConditionID', 'Condition', 'Condition', 'Code', 'Description', 'String',NULL, 'Evaluation of an Item''s condition.', 'Evaluation of an Item''s condition.', 'Condition', 1, 0)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(1, 'CoverConditionID', 'Cover condition', 'Cover condition', 'Code', 'Description', 'String',NULL, 'Evaluation of an Item''s cover condition.', 'Evaluation of an Item''s cover condition.', 'CoverCondition', 1, 0)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(1, 'StorageID', 'Storage', 'Storage', 'Code', 'Description', 'String',NULL, 'Specify special storage conditions for an item.', 'Specify special storage conditions for an item.', 'Storage', 1, 0)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(1, 'SubItems', 'Sub-Items', 'Sub-Items',NULL,NULL, 'String',NULL, 'If an anthology, the list of other items contained within the collection item.', 'If an anthology, the list of other items contained within the collection item.',NULL, 1, 1)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(1, 'IsSubItem', 'Is sub-Item', 'Is sub-Item',NULL,NULL, 'Bool',NULL, 'Flag to indicate whether an item is part of an anthology.', 'Flag to indicate whether an item is part of an anthology.',NULL, 0, 1)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(1, 'Contents', 'Contents', 'Contents',NULL,NULL, 'String',NULL, 'List of contents for an item.', 'List of contents for an item.',NULL, 1, 1)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(1, 'Characters', 'Characters', 'Characters',NULL,NULL, 'String',NULL, 'List of characters assoicated with an Item''s contents.', 'List of characters assoicated with an Item''s contents.',NULL, 1, 1)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(1, 'Serial', 'Serial', 'Serial',NULL,NULL,NULL,NULL, 'List of serial subscriptions.', 'List of serial subscriptions.',NULL, 1, 1)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(2, 'ISSN', 'ISSN', 'ISSN',NULL,NULL, 'String',NULL, 'ISSN number as printed on cover.', 'ISSN number as printed on cover.',NULL, 1, 0)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(2, 'SerialIssue', 'Serial issue no.', 'Serial issue no.',NULL,NULL, 'Int',NULL, 'Issue number for serial item.', 'Issue number for serial item.',NULL, 1, 0)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(2, 'SerialVolume', 'Serial vol. no.', 'Serial vol. no.',NULL,NULL, 'Int',NULL, 'Volume number for serial item.', 'Volume number for serial item.',NULL, 1, 0)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(1, 'Rating', 'Rating', 'Rating',NULL,NULL, 'Decimal',NULL, 'Personal rating of an item.', 'Personal rating of an item.',NULL, 1, 0)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(2, 'IsRead', 'Read', 'Read',NULL,NULL, 'Bool',NULL,NULL,NULL,NULL, 1, 0)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(2, 'ReadToPage', 'Read to page', 'Read to page',NULL,NULL, 'Int',NULL, 'The page the item has been read to.', 'The page the item has been read to.',NULL, 1, 0)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(2, 'DateLastRead', 'Last read', 'Last read',NULL,NULL, 'Date',NULL, 'The date on which the item was last read.', 'The date on which the item was last read.',NULL, 1, 0)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(1, 'Awards', 'Awards', 'Awards',NULL,NULL, 'String',NULL, 'List of awards for an item.', 'List of awards for an item.',NULL, 1, 1)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(1, 'Review', 'Review', 'Review',NULL,NULL, 'String',NULL, 'Personal review of an item.', 'Personal review of an item.',NULL, 1, 0)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(1, 'OtherReviews', 'Other Reviews', 'Other Reviews',NULL,NULL, 'String',NULL, 'List of reviews for an item.', 'List of reviews for an item.',NULL, 1, 1)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(1, 'CollectionID', 'Collection', 'Collection', 'Collection', 'Name', 'String',NULL, 'The collection to which an item belongs.', 'The collection to which an item belongs.',NULL, 1, 0)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(1, 'LocationID', 'Location', 'Location', 'Code', 'Description', 'String',NULL, 'Physical location of an item.', 'Physical location of an item.', 'Location', 1, 0)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(1, 'IsCopy', 'Is copy', 'Is copy',NULL,NULL, 'Bool',NULL, 'Flag to indicate whether an item is a duplicate copy.', 'Flag to indicate whether an item is a duplicate copy.',NULL, 0, 1)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(1, 'Copies', 'Copies', 'Copies',NULL,NULL, 'Int',NULL, 'Number of copies of an item.', 'Number of copies of an item.',NULL, 1, 1)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(1, 'Loans', 'Loans', 'Loans',NULL,NULL, 'String',NULL, 'List of loans for an item.', 'List of loans for an item.',NULL, 1, 1)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(1, 'Documents', 'Documents', 'Documents',NULL,NULL, 'String',NULL, 'List of external resouces related to an item.', 'List of external resouces related to an item.',NULL, 1, 1)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(1, 'Extras', 'Extras', 'Extras',NULL,NULL, 'String',NULL, 'List of included items with an item. ', 'List of included items with an item. ',NULL, 1, 1)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(1, 'Notes', 'Notes', 'Notes',NULL,NULL, 'String',NULL, 'Any other notes relating to an item.', 'Any other notes relating to an item.',NULL, 1, 0)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(1, 'UserNumber1', 'Number 1', 'Number 1',NULL,NULL, 'Decimal',NULL, 'User defined number.', 'User defined number.',NULL, 1, 0)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(1, 'UserNumber2', 'Number 2', 'Number 2',NULL,NULL, 'Decimal',NULL, 'User defined number.', 'User defined number.',NULL, 1, 0)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(1, 'UserNumber3', 'Number 3', 'Number 3',NULL,NULL, 'Decimal',NULL, 'User defined number.', 'User defined number.',NULL, 1, 0)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(1, 'UserNumber4', 'Number 4', 'Number 4',NULL,NULL, 'Decimal',NULL, 'User defined number.', 'User defined number.',NULL, 1, 0)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(1, 'UserNumber5', 'Number 5', 'Number 5',NULL,NULL, 'Decimal',NULL, 'User defined number.', 'User defined number.',NULL, 1, 0)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(1, 'UserText1', 'Text 1', 'Text 1',NULL,NULL, 'String', 200, 'User defined text.', 'User defined text.',NULL, 1, 0)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(1, 'UserText2', 'Text 2', 'Text 2',NULL,NULL, 'String', 200, 'User defined text.', 'User defined text.',NULL, 1, 0)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(1, 'UserText3', 'Text 3', 'Text 3',NULL,NULL, 'String', 200, 'User defined text.', 'User defined text.',NULL, 1, 0)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(1, 'UserText4', 'Text 4', 'Text 4',NULL,NULL, 'String', 200, 'User defined text.', 'User defined text.',NULL, 1, 0)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(1, 'UserText5', 'Text 5', 'Text 5',NULL,NULL, 'String', 200, 'User defined text.', 'User defined text.',NULL, 1, 0)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(1, 'UserDate1', 'Date 1', 'Date 1',NULL,NULL, 'Date',NULL, 'User defined date.', 'User defined date.',NULL, 1, 0)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(1, 'UserDate2', 'Date 2', 'Date 2',NULL,NULL, 'Date',NULL, 'User defined date.', 'User defined date.',NULL, 1, 0)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(1, 'UserDate3', 'Date 3', 'Date 3',NULL,NULL, 'Date',NULL, 'User defined date.', 'User defined date.',NULL, 1, 0)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(1, 'UserDate4', 'Date 4', 'Date 4',NULL,NULL, 'Date',NULL, 'User defined date.', 'User defined date.',NULL, 1, 0)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(1, 'UserDate5', 'Date 5', 'Date 5',NULL,NULL, 'Date',NULL, 'User defined date.', 'User defined date.',NULL, 1, 0)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(1, 'UserPick1ID', 'Pick list 1 ', 'Pick list 1 ', 'Code', 'Description', 'String',NULL, 'User defined pick list.', 'User defined pick list.', 'User1', 1, 0)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(1, 'UserPick2ID', 'Pick list 2', 'Pick list 2', 'Code', 'Description', 'String',NULL, 'User defined pick list.', 'User defined pick list.', 'User2', 1, 0)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(1, 'UserPick3ID', 'Pick list 3', 'Pick list 3', 'Code', 'Description', 'String',NULL, 'User defined pick list.', 'User defined pick list.', 'User3', 1, 0)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(1, 'UserPick4ID', 'Pick list 4', 'Pick list 4', 'Code', 'Description', 'String',NULL, 'User defined pick list.', 'User defined pick list.', 'User4', 1, 0)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(1, 'UserPick5ID', 'Pick list 5', 'Pick list 5', 'Code', 'Description', 'String',NULL, 'User defined pick list.', 'User defined pick list.', 'User5', 1, 0)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(1, 'UserCheck1', 'Check 1', 'Check 1',NULL,NULL, 'Bool',NULL, 'User defined check.', 'User defined check.',NULL, 1, 0)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(1, 'UserCheck2', 'Check 2', 'Check 2',NULL,NULL, 'Bool',NULL, 'User defined check.', 'User defined check.',NULL, 1, 0)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(1, 'UserCheck3', 'Check 3', 'Check 3',NULL,NULL, 'Bool',NULL, 'User defined check.', 'User defined check.',NULL, 1, 0)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(1, 'UserCheck4', 'Check 4', 'Check 4',NULL,NULL, 'Bool',NULL, 'User defined check.', 'User defined check.',NULL, 1, 0)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(1, 'UserCheck5', 'Check 5', 'Check 5',NULL,NULL, 'Bool',NULL, 'User defined check.', 'User defined check.',NULL, 1, 0)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(1, 'UserNotes1', 'Notes 1', 'Notes 1',NULL,NULL, 'String',NULL, 'User defined check.', 'User defined check.',NULL, 1, 0)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(1, 'UserNotes2', 'Notes 2', 'Notes 2',NULL,NULL, 'String',NULL, 'User defined notes.', 'User defined notes.',NULL, 1, 0)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(1, 'UserNotes3', 'Notes 3', 'Notes 3',NULL,NULL, 'String',NULL, 'User defined notes.', 'User defined notes.',NULL, 1, 0)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(1, 'UserNotes4', 'Notes 4', 'Notes 4',NULL,NULL, 'String',NULL, 'User defined notes.', 'User defined notes.',NULL, 1, 0)\r\n " +
            " INSERT INTO DatabaseField (MediaTypeID, Name, DefaultName, CustomName, JoinTableName, JoinTableField, DataType, Length, DefaultHint, CustomHint, SubType, IsDataField, IsCalculated) " +
            " VALUES(1, 'UserNotes5', 'Notes 5', 'Notes 5',NULL,NULL, 'String',NULL, 'User defined notes.', 'User defined notes.',NULL, 1, 0)";
            // Lookup fields in that batch follow two patterns. Columns pointing into a shared code
            // list join to the Code table and show its Description, with SubType naming the list:
            // StatusID uses Status, FormatID uses Format, and UserPick1ID to UserPick5ID use User1
            // to User5. Other columns join their own table on Name, as SeriesID does with Series
            // and CollectionID does with Collection. The user columns join [User] on LoginName, in
            // brackets because USER is a reserved word in T-SQL. IsDataField is 0 only for
            // IsSubItem and IsCopy, and MediaTypeID is 2 for rows such as ISBN, LCCN, Dewey, LCC
            // and NoOfPages and 1 for the rest.
            ExecuteSQL(cmd);
            NextStep();


            // WebSource_Add inserts one source with a fresh GUID and the given name, media type,
            // code and two flags. It fixes Timeout and Port at 0 and IsEnabled at 1, so every
            // source added this way starts enabled with no host settings, which
            // WebSource_UpdateByID can fill in later. SCOPE_IDENTITY returns the identity created
            // in this procedure's own scope, so an insert made by a trigger would not change @ID.
            // Example: if the last identity value in WebSource is 18, a successful call stores 19
            // in @ID.
            cmd = " CREATE PROCEDURE [dbo].[WebSource_Add]\r\n " +
                "\t\t\t\t@Name nvarchar(200),\r\n " +
                "\t\t\t\t@MediaTypeID int,\r\n " +
                "\t\t\t\t@Code nvarchar(50),\r\n " +
                "\t\t\t\t@IsZ3950 bit,\r\n " +
                "\t\t\t\t@IsSystem bit,\r\n " +
                "\t\t\t\t@ID int OUTPUT\r\n " +
                " AS\r\n " +
                " BEGIN\r\n " +
                "\tINSERT INTO WebSource(UID, Name, MediaTypeID, Code, IsZ3950, IsSystem, Timeout, Port, IsEnabled)\r\n " +
                "\tVALUES(NEWID(), @Name, @MediaTypeID, @Code, @IsZ3950, @IsSystem, 0, 0, 1)\r\n " +
                "\tSET @ID = SCOPE_IDENTITY()\r\n " +
                " END";
            // AddSproc receives the procedure name separately from its CREATE text, in the same
            // name-plus-statement form used for AddTable above.
            AddSproc("WebSource_Add", cmd);
            NextStep();

            // Returns every column of the row whose ID matches, including Host, Port,
            // DatabaseName, Password and Timeout, which the list procedure below leaves out.
            // Because ID is the primary key the result holds at most one row. An unknown ID gives
            // an empty result set rather than an error.
            cmd = " CREATE PROCEDURE [dbo].[WebSource_GetByID]\r\n " +
                "\t\t\t\t@ID int\r\n " +
                " AS\r\n " +
                " BEGIN\r\n " +
                "\tSELECT\tID,\r\n " +
                "\t\t\tUID,\r\n " +
                "\t\t\tMediaTypeID,\r\n " +
                "\t\t\tCode,\r\n " +
                "\t\t\tName,\r\n " +
                "\t\t\tDescription,\r\n " +
                "\t\t\tHost,\r\n " +
                "\t\t\tPort,\r\n " +
                "\t\t\tDatabaseName,\r\n " +
                "\t\t\tPassword,\r\n " +
                "\t\t\tTimeout,\r\n " +
                "\t\t\tIsZ3950,\r\n " +
                "\t\t\tIsSystem,\r\n " +
                "\t\t\tIsEnabled\r\n " +
                "\tFROM WebSource\r\n " +
                "\tWHERE ID = @ID\r\n " +
                " END";
            AddSproc("WebSource_GetByID", cmd);
            NextStep();

            // Lists the sources for a media type together with every source stored under
            // MediaTypeID 1, so rows with 1 appear in every list. Example with the seeded rows
            // present: a call with 2 returns the six type 1 rows plus the twelve type 2 rows,
            // eighteen in all, while a call with 3 returns only the six type 1 rows. A row whose
            // MediaTypeID is NULL matches neither test and is never listed. Connection columns are
            // left out, so a caller that needs them reads the row through WebSource_GetByID.
            cmd = " CREATE PROCEDURE [dbo].[WebSource_ListByMediaType]\r\n " +
                " \t\t\t\t@MediaTypeID int\r\n " +
                " AS\r\n " +
                " BEGIN\r\n " +
                "\tSELECT\tID,\r\n " +
                "\t\t\tUID,\r\n " +
                "\t\t\tMediaTypeID,\r\n " +
                "\t\t\tCode,\r\n " +
                "\t\t\tName,\r\n " +
                "\t\t\tDescription,\r\n " +
                "\t\t\tIsZ3950,\r\n " +
                "\t\t\tIsSystem,\r\n " +
                "\t\t\tIsEnabled\r\n " +
                "\tFROM WebSource\r\n " +
                "\tWHERE ((MediaTypeID = @MediaTypeID) OR (MediaTypeID = 1))\r\n " +
                " END";
            AddSproc("WebSource_ListByMediaType", cmd);
            NextStep();

            // Deletes a source only when its IsSystem value is 0. Rows seeded with IsSystem 1 stay
            // even when their ID is passed. A row whose IsSystem is NULL also stays, because NULL
            // = 0 is not true under the default ANSI_NULLS setting. An ID that matches no row
            // deletes nothing and raises no error.
            cmd = " CREATE PROCEDURE [dbo].[WebSource_RemoveByID]\r\n " +
                " \t\t\t\t@ID int\r\n " +
                " AS\r\n " +
                " BEGIN\r\n " +
                "\tDELETE FROM WebSource\r\n " +
                "\tWHERE ID = @ID\r\n " +
                "\tAND IsSystem = 0\r\n " +
                " END";
            // As with the other procedures, the name given to AddSproc matches the one in the
            // CREATE PROCEDURE text just built.
            AddSproc("WebSource_RemoveByID", cmd);
            NextStep();

            // Overwrites the editable display and connection settings of one source. Code,
            // IsZ3950, IsSystem and UID are not in the SET list, so they keep the values they were
            // given at insert time, and this is the only way the seeded system flags survive an
            // edit. Every listed parameter is written, so a caller has to send the current value
            // of any setting it does not mean to change; a NULL replaces the stored value with
            // NULL.
            cmd = " CREATE PROCEDURE [dbo].[WebSource_UpdateByID]\r\n " +
                "\t\t\t\t\t@ID int,\r\n " +
                "\t\t\t\t\t@MediaTypeID int,\r\n " +
                "\t\t\t\t\t@Name nvarchar(200),\r\n " +
                "\t\t\t\t\t@Description nvarchar(200),\r\n " +
                "\t\t\t\t\t@Host nvarchar(250),\r\n " +
                "\t\t\t\t\t@Port int,\r\n " +
                "\t\t\t\t\t@DatabaseName nvarchar(250),\r\n " +
                "\t\t\t\t\t@Password nvarchar(250),\r\n " +
                "\t\t\t\t\t@Timeout int,\r\n " +
                "\t\t\t\t\t@IsEnabled bit\r\n " +
                " AS\r\n " +
                " BEGIN\r\n " +
                "\tUPDATE WebSource\r\n " +
                "\tSET MediaTypeID = @MediaTypeID,\r\n " +
                "\t\tName = @Name,\r\n " +
                "\t\tDescription = @Description,\r\n " +
                "\t\tHost = @Host,\r\n " +
                "\t\tPort = @Port,\r\n " +
                "\t\tDatabaseName = @DatabaseName,\r\n " +
                "\t\tPassword = @Password,\r\n " +
                "\t\tTimeout = @Timeout,\r\n " +
                "\t\tIsEnabled = @IsEnabled\r\n " +
                "\tWHERE ID = @ID\r\n " +
                " END";
            AddSproc("WebSource_UpdateByID", cmd);
            NextStep();


            // Reads one CollectionItem row by ID, with the columns grouped under the same headings
            // the field definitions use, including Dewey and the LCC column added earlier in this
            // method. ParentID, IsCopy and SubscriptionID are returned as well, although
            // PrintItem_UpdateByID does not set them. An unknown ID gives an empty result set.
            cmd = " CREATE PROCEDURE [dbo].[PrintItem_GetByID]\r\n " +
             " \t\t\t@ID int\r\n " +
             " AS\r\n " +
             " BEGIN\r\n " +
             "\t       SELECT ID,\r\n " +
             "\t\t   ParentID,\r\n " +
             "\t\t   IsCopy,\r\n " +
             "\t\t   SubscriptionID,\r\n " +
             "\t\t   /* Title */\r\n " +
             "\t\t   Title,\r\n " +
             "\t\t   SubTitle,\r\n " +
             "\t\t   Code,\r\n " +
             "\t\t   StatusID,\r\n " +
             "\t\t   /* Classification */\r\n " +
             "\t\t   Barcode,\r\n " +
             "\t\t   ISBN,\r\n " +
             "\t\t   LCCN,\r\n " +
             "\t\t   SeriesID,\r\n " +
             "\t\t   Volume,\r\n " +
             "\t\t   Summary,\r\n " +
             "\t\t\tKeywords,\r\n " +
             "\t\t\tArtists,\r\n " +
             "\t\t\tCategories,\r\n " +
             "\t\t\tDewey,\r\n " +
             "\t\t\tLCC,\r\n " +
             "\t\t   /* Description */\r\n " +
             "\t\t   NoOfPages,\r\n " +
             "          FormatID,\r\n " +
             "\t\t   IsSerial,\r\n " +
             "\t\t   PaperTypeID,\r\n " +
             "\t\t   TypeFaceID,\r\n " +
             "\t\t   Dimensions,\r\n " +
             "\t\t   Height,\r\n " +
             "\t\t   Width,\r\n " +
             "\t\t   Depth,\r\n " +
             "\t\t   IsIllustrated,\r\n " +
             "\t\t   IsCollectable,\r\n " +
             "      \t   IsAutographed,\r\n " +
             "\t       Dedication,\r\n " +
             "\t\t   IsElectronic,\r\n " +
             "\t\t   NameOfElectronicFile,\r\n " +
             "\t\t   FileFormatID,\r\n " +
             "\t\t   RunningTime,\r\n " +
             "\t\t   CaseTypeID,\r\n " +
             " \t\t   NoOfFiles,\r\n " +
             "\t\t   /* Publication */\r\n " +
             "\t\t   PublisherID,\r\n " +
             "          DateOfPublication,\r\n " +
             "\t\t   DateOfCopyright,\r\n " +
             "\t\t   CountryOfPublicationID,\r\n " +
             "\t\t   PrinterID,\r\n " +
             "          LanguageID,\r\n " +
             "\t\t\tEdition,\r\n " +
             "\t\t\tPrinting,\r\n " +
             "\t\t\tOriginalTitle,\r\n " +
             "\t\t\tOriginalSubTitle,\r\n " +
             "\t\t\tOriginalPublisherID,\r\n " +
             "\t\t\tOriginalDateOfPublication,\r\n " +
             "\t\t\tOriginalDateOfCopyright,\r\n " +
             "\t\t\tOriginalCountryOfPublicationID,\r\n " +
             "\t\t\tOriginalPrinterID,\r\n " +
             "\t\t\tOriginalLanguageID,\r\n " +
             "\t\t\tOriginalSeriesID,\r\n " +
             "\t\t\tOriginalVolume,\r\n " +
             "\t\t\t/* Valuation */\r\n " +
             "\t\t\tDateOfPurchase,\r\n " +
             "\t\t\tPurchaseCurrencyID,\r\n " +
             "\t\t\tCostOfPurchase,\r\n " +
             "\t\t\tCoverPriceCurrencyID,\r\n " +
             "\t\t\tCoverPrice,\r\n " +
             "\t\t\tCurrentValue,\r\n " +
             "\t\t\tPurchaseVendorID,\r\n " +
             "\t\t\tAppraiserID,\r\n " +
             "\t\t\tInsurerID,\r\n " +
             "\t\t\tIsForSale,\r\n " +
             "\t\t\tDateOfSale,\r\n " +
             "\t\t\tSellingPrice,\r\n " +
             "\t\t\tConditionID,\r\n " +
             "\t\t\tCoverConditionID,\r\n " +
             "\t\t\tStorageID,\r\n " +
             "\t\t\t/* Contents */\r\n " +
             "\t\t\tSubItems,\r\n " +
             "\t\t\tContents,\r\n " +
             "\t\t\tCharacters,\r\n " +
             "\t\t\t/* Serial */\r\n " +
             "\t\t\tSerialIssue,\r\n " +
             "\t\t\tSerialVolume,\r\n " +
             "\t\t\tISSN,\r\n " +
             "\t\t\t/* Rating */\r\n " +
             "\t\t\tRating,\r\n " +
             "\t\t\tIsRead,\r\n " +
             "\t\t\tReadToPage,\r\n " +
             "\t\t\tDateLastRead,\r\n " +
             "\t\t\tReview,\r\n " +
             "\t\t\tAwards,\r\n " +
             "\t\t\tOtherReviews,\r\n " +
             "\t\t\t/* Library */\r\n " +
             "\t\t\tCollectionID,\r\n " +
             "\t\t\tLocationID,\r\n " +
             "\t\t\tCopies,\r\n " +
             "\t\t\tLoans,\r\n " +
             "\t\t\tIsTemplate,\r\n " +
             "\t\t\t/* Documents */\r\n " +
             "\t\t\tDocuments,\r\n " +
             "\t\t\t/* Extras */\r\n " +
             "\t\t\tExtras,\r\n " +
             "\t\t\t/* Notes */\r\n " +
             "\t\t\tNotes,\r\n " +
             "\t\t\t/* User */\r\n " +
             "\t\t\tUserNumber1,\r\n " +
             "\t\t\tUserNumber2,\r\n " +
             "\t\t\tUserNumber3,\r\n " +
             "\t\t\tUserNumber4,\r\n " +
             "\t\t\tUserNumber5,\r\n " +
             "\t\t\tUserText1,\r\n " +
             "\t\t\tUserText2,\r\n " +
             "\t\t\tUserText3,\r\n " +
             "\t\t\tUserText4,\r\n " +
             "\t\t\tUserText5,\r\n " +
             "\t\t\tUserDate1,\r\n " +
             "\t\t\tUserDate2,\r\n " +
             "\t\t\tUserDate3,\r\n " +
             "\t\t\tUserDate4,\r\n " +
             "\t\t\tUserDate5,\r\n " +
             "\t\t\tUserPick1ID,\r\n " +
             "\t\t\tUserPick2ID,\r\n " +
             "\t\t\tUserPick3ID,\r\n " +
             "\t\t\tUserPick4ID,\r\n " +
             "\t\t\tUserPick5ID,\r\n " +
             "\t\t\tUserCheck1,\r\n " +
             "\t\t\tUserCheck2,\r\n " +
             "\t\t\tUserCheck3,\r\n " +
             "\t\t\tUserCheck4,\r\n " +
             "\t\t\tUserCheck5,\r\n " +
             "\t\t\tUserNotes1,\r\n " +
             "\t\t\tUserNotes2,\r\n " +
             "\t\t\tUserNotes3,\r\n " +
             "\t\t\tUserNotes4,\r\n " +
             "\t\t\tUserNotes5\r\n " +
             "\t FROM CollectionItem\r\n " +
             "\t WHERE ID = @ID\r\n " +
             " END";
          // The select list must stay in step with the CollectionItem columns: a column named here
          // that the table lacks stops the procedure from being created when this text runs.
          AddSproc("PrintItem_GetByID", cmd);
          NextStep();

          // Replaces every editable column of one CollectionItem row in a single UPDATE. There is
          // no partial update, so a caller must pass the current value of each field it is not
          // changing, or that column takes whatever was sent, NULL included. CreatedByUserID,
          // ParentID, IsCopy and SubscriptionID are not in the SET list and keep their stored
          // values. Date fields such as DateOfPublication, DateLastRead and UserDate1 to UserDate5
          // are declared int, so callers pass integers for them, while DateOfLastChange alone is a
          // datetime.
          cmd = " CREATE PROCEDURE  [dbo].[PrintItem_UpdateByID]\r\n " +
             "\t\t        @ID int,\r\n " +
             "\t\t\t    @LastEditedByUserID int,\r\n " +
             "\t\t\t    @DateOfLastChange datetime,\r\n " +
             "\t\t        /* Title */\r\n " +
             "\t\t        @Title nvarchar(200),\r\n " +
             "\t\t        @SubTitle nvarchar(200),\r\n " +
             "\t\t        @Code nvarchar(50),\r\n " +
             "\t\t        @StatusID int,\r\n " +
             "               /* Classification */\r\n " +
             "\t\t        @Barcode nvarchar(50),\r\n " +
             "\t\t        @ISBN nvarchar(50),\r\n " +
             "\t\t        @LCCN nvarchar(50),\r\n " +
             "\t\t        @SeriesID int,\r\n " +
             "\t\t        @Volume int,\r\n " +
             "\t\t        @Summary ntext,\r\n " +
             "\t\t\t\t@Keywords ntext,\r\n " +
             "\t\t\t    @Artists ntext,\r\n " +
             "\t\t\t    @Categories ntext,\r\n " +
             "\t\t\t\t@Dewey nvarchar(50),\r\n " +
             "\t\t\t\t@LCC nvarchar(50),\r\n " +
             "\t\t\t    /* Description */\r\n " +
             "\t\t        @NoOfPages int,\r\n " +
             "\t\t        @FormatID int,\r\n " +
             "\t\t\t    @IsSerial int,\r\n " +
             "\t\t        @PaperTypeID int,\r\n " +
             "\t\t\t    @TypeFaceID int,\r\n " +
             "\t\t\t    @Dimensions nvarchar(50),\r\n " +
             "\t\t        @Height Decimal(18,2),\r\n " +
             "\t \t        @Width Decimal(18,2),\r\n " +
             "\t       \t   \t@Depth Decimal(18,2),\r\n " +
             "\t\t        @IsIllustrated bit,\r\n " +
             "\t\t        @IsCollectable bit,\r\n " +
             "\t\t        @IsAutographed bit,\r\n " +
             "\t\t        @Dedication ntext,\r\n " +
             "\t\t        @IsElectronic bit,\r\n " +
             "\t\t        @NameOfElectronicFile nvarchar(250),\r\n " +
             "\t\t        @FileFormatID int,\r\n " +
             "\t\t        @RunningTime Decimal(18,2),\r\n " +
             "\t\t        @CaseTypeID int,\r\n " +
             "\t\t        @NoOfFiles int,\r\n " +
             "               /* Publication */\r\n " +
             "\t\t        @PublisherID int,\r\n " +
             "\t\t        @DateOfPublication int,\r\n " +
             "\t\t        @DateOfCopyright int,\r\n " +
             "\t\t        @CountryOfPublicationID int,\r\n " +
             "\t\t        @PrinterID int,\r\n " +
             " \t\t        @LanguageID int,\r\n " +
             "\t\t        @Edition int,\r\n " +
             "\t\t        @Printing int,\r\n " +
             "\t\t        @OriginalTitle nvarchar(200),\r\n " +
             "\t\t        @OriginalSubTitle nvarchar(200),\r\n " +
             "\t\t        @OriginalPublisherID int,\r\n " +
             "\t\t        @OriginalDateOfPublication int,\r\n " +
             "\t\t        @OriginalDateOfCopyright int,\r\n " +
             "\t\t        @OriginalCountryOfPublicationID int,\r\n " +
             "\t\t        @OriginalPrinterID int,\r\n " +
             "\t\t        @OriginalLanguageID int,\r\n " +
             "\t\t        @OriginalSeriesID int,\r\n " +
             "\t\t        @OriginalVolume int,\r\n " +
             "               /* Valuation */\r\n " +
             "\t\t        @DateOfPurchase int,\r\n " +
             "             \t@PurchaseCurrencyID int,\r\n " +
             "\t\t        @CostOfPurchase decimal(18,2),\r\n " +
             "\t            @CoverPriceCurrencyID int,\r\n " +
             "\t\t        @CoverPrice decimal(18,2),\r\n " +
             "\t\t        @CurrentValue decimal(18,2),\r\n " +
             "\t\t\t    @PurchaseVendorID int,\r\n " +
             "\t\t        @AppraiserID int,\r\n " +
             "\t            @InsurerID int,\r\n " +
             "\t\t\t    @IsForSale bit,\r\n " +
             "\t\t        @DateOfSale int,\r\n " +
             "\t\t        @SellingPrice decimal(18,2),\r\n " +
             "\t\t        @ConditionID int,\r\n " +
             "            \t@CoverConditionID int,\r\n " +
             "\t            @StorageID int,\r\n " +
             "\t\t\t    /* Contents */\r\n " +
             "\t\t\t    @SubItems ntext,\r\n " +
             "\t\t\t    @Contents ntext,\r\n " +
             "\t\t\t    @Characters ntext,\r\n " +
             "\t\t\t    /* Serial */\r\n " +
             "\t\t\t    @SerialIssue int,\r\n " +
             "\t\t\t    @SerialVolume int,\r\n " +
             "\t\t\t    @ISSN nvarchar(50),\r\n " +
             "               /* Rating */\r\n " +
             "\t\t        @Rating Decimal(18,2),\r\n " +
             "\t\t        @IsRead bit,\r\n " +
             "\t\t        @ReadToPage int,\r\n " +
             "           \t@DateLastRead int,\r\n " +
             "\t \t        @Review ntext,\r\n " +
             "\t\t\t    @Awards ntext,\r\n " +
             "\t\t\t    @OtherReviews ntext,\r\n " +
             "\t\t        /* Library */\r\n " +
             "\t\t        @CollectionID int,\r\n " +
             "\t\t        @LocationID int,\r\n " +
             "\t\t\t    @Copies int,\r\n " +
             "\t\t\t    @IsTemplate bit,\r\n " +
             "\t\t\t\t@Loans ntext,\r\n " +
             "\t\t        /* Documents */\r\n " +
             "\t\t\t    @Documents ntext,\r\n " +
             "\t\t        /* Extras */\r\n " +
             "\t\t\t    @Extras ntext,\r\n " +
             "\t\t        /* Notes */\r\n " +
             "\t\t        @Notes ntext,\r\n " +
             "\t\t        /* User */\r\n " +
             "\t\t        @UserNumber1 int,\r\n " +
             "\t\t        @UserNumber2 int,\r\n " +
             "\t\t        @UserNumber3 int,\r\n " +
             "\t\t        @UserNumber4 int,\r\n " +
             "\t\t        @UserNumber5 int,\r\n " +
             "\t\t        @UserText1 nvarchar(200),\r\n " +
             "\t\t        @UserText2 nvarchar(200),\r\n " +
             "\t\t        @UserText3 nvarchar(200),\r\n " +
             "\t\t        @UserText4 nvarchar(200),\r\n " +
             "\t\t        @UserText5 nvarchar(200),\r\n " +
             "\t\t        @UserDate1 int,\r\n " +
             "\t\t        @UserDate2 int,\r\n " +
             "\t\t        @UserDate3 int,\r\n " +
             "\t\t        @UserDate4 int,\r\n " +
             "\t\t        @UserDate5 int,\r\n " +
             "\t\t        @UserPick1ID int,\r\n " +
             "\t\t        @UserPick2ID int,\r\n " +
             "\t\t        @UserPick3ID int,\r\n " +
             "\t\t        @UserPick4ID int,\r\n " +
             "\t\t        @UserPick5ID int,\r\n " +
             "\t\t        @UserCheck1 bit,\r\n " +
             "\t\t        @UserCheck2 bit,\r\n " +
             "\t\t        @UserCheck3 bit,\r\n " +
             "\t\t        @UserCheck4 bit,\r\n " +
             "\t\t        @UserCheck5 bit,\r\n " +
             "\t\t        @UserNotes1 ntext,\r\n " +
             "\t\t        @UserNotes2 ntext,\r\n " +
             "\t\t        @UserNotes3 ntext,\r\n " +
             "\t\t        @UserNotes4 ntext,\r\n " +
             "\t\t        @UserNotes5 ntext,\r\n " +
             "\t\t\t    @HTML ntext\r\n " +
             " AS\r\n " +
             " BEGIN\r\n " +
             "\tUPDATE CollectionItem\r\n " +
             "\tSET\r\n " +
             "\tLastEditedByUserID = @LastEditedByUserID,\r\n " +
             "\tDateOfLastChange = @DateOfLastChange,\r\n " +
             "\t/* Title */\r\n " +
             "\tTitle = @Title,\r\n " +
             "\tSubTitle = @SubTitle,\r\n " +
             "\tCode = @Code,\r\n " +
             "\tStatusID = @StatusID,\r\n " +
             "\t/* Classification */\r\n " +
             "\tBarcode = @Barcode,\r\n " +
             "\tISBN = @ISBN,\r\n " +
             "\tLCCN = @LCCN,\r\n " +
             "\tSeriesID = @SeriesID,\r\n " +
             "\tVolume = @Volume,\r\n " +
             "\tSummary = @Summary,\r\n " +
             "\tKeywords = @Keywords,\r\n " +
             "\tArtists = @Artists,\r\n " +
             "\tCategories = @Categories,\r\n " +
             "\tDewey = @Dewey,\r\n " +
             "\tLCC = @LCC,\r\n " +
             "\t/* Description */\r\n " +
             "\tNoOfPages = @NoOfPages,\r\n " +
             "\tFormatID = @FormatID,\r\n " +
             "\tIsSerial = @IsSerial,\r\n " +
             "\tPaperTypeID =@PaperTypeID,\r\n " +
             "\tTypeFaceID = @TypeFaceID,\r\n " +
             "\tDimensions = @Dimensions,\r\n " +
             "\tHeight = @Height,\r\n " +
             "\tWidth = @Width,\r\n " +
             "\tDepth = @Depth,\r\n " +
             "\tIsIllustrated = @IsIllustrated,\r\n " +
             "\tIsCollectable = @IsCollectable,\r\n " +
             "\tIsAutographed = @IsAutographed,\r\n " +
             "\tDedication = @Dedication,\r\n " +
             "\tIsElectronic = @IsElectronic,\r\n " +
             "\tNameOfElectronicFile = @NameOfElectronicFile,\r\n " +
             "\tFileFormatID = @FileFormatID,\r\n " +
             "\tRunningTime = @RunningTime,\r\n " +
             "\tCaseTypeID = @CaseTypeID,\r\n " +
             "\tNoOfFiles = @NoOfFiles,\r\n " +
             "\t/* Publication */\r\n " +
             "\tPublisherID = @PublisherID,\r\n " +
             "\tDateOfPublication = @DateOfPublication,\r\n " +
             "\tDateOfCopyright = @DateOfCopyright,\r\n " +
             "\tCountryOfPublicationID = @CountryOfPublicationID,\r\n " +
             "\tPrinterID = @PrinterID,\r\n " +
             "\tLanguageID = @LanguageID,\r\n " +
             "\tEdition = @Edition,\r\n " +
             "\tPrinting = @Printing,\r\n " +
             "\tOriginalTitle= @OriginalTitle,\r\n " +
             "\tOriginalSubTitle= @OriginalSubTitle,\r\n " +
             "\tOriginalPublisherID = @OriginalPublisherID,\r\n " +
             "\tOriginalDateOfPublication = @OriginalDateOfPublication,\r\n " +
             "\tOriginalDateOfCopyright = @OriginalDateOfCopyright,\r\n " +
             "\tOriginalCountryOfPublicationID =  @OriginalCountryOfPublicationID,\r\n " +
             "\tOriginalPrinterID =  @OriginalPrinterID,\r\n " +
             "\tOriginalLanguageID = @OriginalLanguageID,\r\n " +
             "\tOriginalSeriesID =  @OriginalSeriesID,\r\n " +
             "\tOriginalVolume = @OriginalVolume,\r\n " +
             "\t/* Valuation */\r\n " +
             "\tIsForSale = @IsForSale,\r\n " +
             "\tDateOfPurchase = @DateOfPurchase,\r\n " +
             "\tPurchaseCurrencyID = @PurchaseCurrencyID,\r\n " +
             "\tCostOfPurchase = @CostOfPurchase,\r\n " +
             "\tCoverPriceCurrencyID= @CoverPriceCurrencyID,\r\n " +
             "\tCoverPrice= @CoverPrice,\r\n " +
             "\tCurrentValue = @CurrentValue,\r\n " +
             "\tPurchaseVendorID = @PurchaseVendorID,\r\n " +
             "\tAppraiserID= @AppraiserID,\r\n " +
             "\tInsurerID= @InsurerID,\r\n " +
             "\tDateOfSale = @DateOfSale,\r\n " +
             "\tSellingPrice = @SellingPrice,\r\n " +
             "\tConditionID =  @ConditionID,\r\n " +
             "\tCoverConditionID = @CoverConditionID,\r\n " +
             "\tStorageID = @StorageID,\r\n " +
             "\t/* Contents */\r\n " +
             "\tSubItems = @SubItems,\r\n " +
             "\tContents = @Contents,\r\n " +
             "\tCharacters = @Characters,\r\n " +
             "\t/* Serial */\r\n " +
             "\tSerialIssue = @SerialIssue,\r\n " +
             "\tSerialVolume = @SerialVolume,\r\n " +
             "\tISSN = @ISSN,\r\n " +
             "\t/* Rating */\r\n " +
             "\tRating = @Rating,\r\n " +
             "\tIsRead = @IsRead,\r\n " +
             "\tReadToPage = @ReadToPage,\r\n " +
             "\tDateLastRead = @DateLastRead,\r\n " +
             "\tReview = @Review,\r\n " +
             "\tAwards = @Awards,\r\n " +
             "\tOtherReviews = @OtherReviews,\r\n " +
             "\t/* Library */\r\n " +
             "\tCollectionID = @CollectionID,\r\n " +
             "\tLocationID = @LocationID,\r\n " +
             "\tCopies = @Copies,\r\n " +
             "\tIsTemplate = @IsTemplate,\r\n " +
             "\tLoans = @Loans,\r\n " +
             "\t/* Documents */\r\n " +
             "\tDocuments = @Documents,\r\n " +
             "\t/* Extras */\r\n " +
             "\tExtras = @Extras,\r\n " +
             "\t/* Notes */\r\n " +
             "\tNotes = @Notes,\r\n " +
             "\t/* User */\r\n " +
             "\tUserNumber1 = @UserNumber1,\r\n " +
             "\tUserNumber2 = @UserNumber2,\r\n " +
             "\tUserNumber3 = @UserNumber3,\r\n " +
             "\tUserNumber4 = @UserNumber4,\r\n " +
             "\tUserNumber5 = @UserNumber5,\r\n " +
             "\tUserText1 = @UserText1,\r\n " +
             "\tUserText2 = @UserText2,\r\n " +
             "\tUserText3 = @UserText3,\r\n " +
             "\tUserText4 = @UserText4,\r\n " +
             "\tUserText5 = @UserText5,\r\n " +
             "\tUserDate1 = @UserDate1,\r\n " +
             "\tUserDate2 = @UserDate2,\r\n " +
             "\tUserDate3 = @UserDate3,\r\n " +
             "\tUserDate4 = @UserDate4,\r\n " +
             "\tUserDate5 = @UserDate5,\r\n " +
             "\tUserPick1ID = @UserPick1ID,\r\n " +
             "\tUserPick2ID = @UserPick2ID,\r\n " +
             "\tUserPick3ID = @UserPick3ID,\r\n " +
             "\tUserPick4ID = @UserPick4ID,\r\n " +
             "\tUserPick5ID = @UserPick5ID,\r\n " +
             "\tUserCheck1 = @UserCheck1,\r\n " +
             "\tUserCheck2 = @UserCheck2,\r\n " +
             "\tUserCheck3 = @UserCheck3,\r\n " +
             "\tUserCheck4 = @UserCheck4,\r\n " +
             "\tUserCheck5 = @UserCheck5,\r\n " +
             "\tUserNotes1 = @UserNotes1,\r\n " +
             "\tUserNotes2 = @UserNotes2,\r\n " +
             "\tUserNotes3 = @UserNotes3,\r\n " +
             "\tUserNotes4 = @UserNotes4,\r\n " +
             "\tUserNotes5 = @UserNotes5,\r\n " +
             "\tHTML = @HTML\r\n " +
             "\tWHERE ID = @ID\r\n " +
             " END";
          // The last parameter, @HTML, is written to the HTML column, which PrintItem_GetByID does
          // not return, so a caller of the update has to supply it from a source other than that
          // read.
          AddSproc("PrintItem_UpdateByID", cmd);
          NextStep();


          // Sets @Result to 1 when at least one ArtistLink row ties the artist to the item, and to
          // 0 otherwise. A RoleID of -1 acts as a wildcard. Example: with ArtistID 5,
          // CollectionItemID 9 and RoleID -1, a link of any role matches, while RoleID 3 counts
          // only links with role 3. Duplicate links still give 1, because the test is @Count >= 1.
          // COUNT(ID) over no rows is 0, so an unknown artist or item yields 0 rather than NULL.
          cmd = " CREATE PROCEDURE [dbo].[ArtistLink_DoesLinkExistForItem]\r\n " +
                "\t\t\t\t@ArtistID int,\r\n " +
                "\t\t\t\t@CollectionItemID int,\r\n " +
                "\t\t\t\t@RoleID int,\r\n " +
                "\t\t\t\t@Result bit output\r\n " +
                " AS\r\n " +
                " BEGIN\r\n " +
                "    DECLARE @Count int\r\n " +
                "    SELECT @Count = COUNT(ID)\r\n " +
                "    FROM ArtistLink\r\n " +
                "    WHERE ArtistID = @ArtistID\r\n " +
                "    AND CollectionItemID = @CollectionItemID\r\n " +
                "\t AND ((RoleID = @RoleID) OR (@ROLEID = - 1))\r\n " +
                "\t IF (@Count >= 1)\r\n " +
                "        SET @Result = 1\r\n " +
                "    ELSE\r\n " +
                "        SET @Result = 0\r\n " +
                " END";
          AddSproc("ArtistLink_DoesLinkExistForItem", cmd);
          NextStep();

          // Applies the same test to documents, matching ParentID and DocumentName exactly, so
          // differently spelled names count as different documents. Whether letter case matters
          // depends on the collation of the DocumentName column. @Result is 1 if any match exists
          // and 0 otherwise.
          cmd = " CREATE PROCEDURE [dbo].[DocumentLink_DoesLinkExistForItem]\r\n " +
                "\t\t\t\t@ParentID int,\r\n " +
                "\t\t\t\t@DocumentName nvarchar(500),\r\n " +
                "\t\t\t\t@Result bit output\r\n " +
                " AS\r\n " +
                " BEGIN\r\n " +
                "    DECLARE @Count int\r\n " +
                "    SELECT @Count = COUNT(ID)\r\n " +
                "    FROM DocumentLink\r\n " +
                "    WHERE ParentID = @ParentID\r\n " +
                "    AND DocumentName = @DocumentName\r\n " +
                "\tIF (@Count >= 1)\r\n " +
                "        SET @Result = 1\r\n " +
                "    ELSE\r\n " +
                "        SET @Result = 0\r\n " +
                " END";
          AddSproc("DocumentLink_DoesLinkExistForItem", cmd);
          NextStep();

          // Looks up a category by code through an OUTPUT parameter instead of a result set. If no
          // row matches, the SELECT assigns nothing, so @ID keeps whatever value the caller sent
          // in; a miss can only be detected by sending a value the caller recognises, such as
          // NULL. If several rows share the code, @ID ends up with one of their IDs, with no
          // guaranteed order.
          cmd = " CREATE PROCEDURE [dbo].[Category_FindByCode]\r\n " +
                "\t\t\t@ID int OUTPUT,\r\n " +
                "\t\t\t@Code nvarchar(50)\r\n " +
                " AS\r\n " +
                " BEGIN\r\n " +
                "\tSELECT @ID= ID\r\n " +
                "\tFROM Category\r\n " +
                "\tWHERE Code = @Code\r\n " +
                " END";
          AddSproc("Category_FindByCode", cmd);
          NextStep();

          // Finds a child of @ParentID whose description matches @Description through LIKE, so %
          // and _ in the argument act as wildcards: 'Hist%' matches both History and Historical.
          // The parameter is varchar, so characters outside the server code page can change before
          // the comparison. Under default ANSI_NULLS, ParentID = @ParentID is never true when
          // @ParentID is NULL, so categories with a NULL parent are not found here. As in the
          // lookup above, no match leaves @ID as passed in.
          cmd = " CREATE PROCEDURE [dbo].[Category_FindChildByDescription]\r\n " +
                "\t\t\t\t@ID int OUTPUT,\r\n " +
                "\t\t\t\t@Description varchar(200),\r\n " +
                "\t\t\t\t@ParentID int\r\n " +
                " AS\r\n " +
                " BEGIN\r\n " +
                "\tSELECT @ID= ID\r\n " +
                "\tFROM Category\r\n " +
                "\tWHERE Description LIKE @Description\r\n " +
                "\tAND ParentID = @ParentID\r\n " +
                " END";
          AddSproc("Category_FindChildByDescription", cmd);
          NextStep();

          // Returns the ID of every item whose ISBN equals the argument, as a result set of no
          // rows, one row, or several rows when items share an ISBN. The test is plain string
          // equality, so a hyphenated and an unhyphenated form of the same number do not match
          // each other; any conversion between the two forms has to happen before the value is
          // passed in.
          cmd = " CREATE PROCEDURE [dbo].[CollectionItem_GetByISBN]\r\n " +
                "\t\t        @ISBN nvarchar(50)\r\n " +
                " AS\r\n " +
                " BEGIN\r\n " +
                "\tSELECT  ID\r\n " +
                "\tFROM CollectionItem\r\n " +
                "\tWHERE ISBN = @ISBN\r\n " +
                " END";
          AddSproc("CollectionItem_GetByISBN", cmd);
          NextStep();

          // Follows the artist check's pattern without a role: @Result is 1 when the category is
          // linked to the item at least once and 0 when it is not.
          cmd = " CREATE PROCEDURE [dbo].[CategoryLink_DoesLinkExistForItem]\r\n " +
                "\t\t\t\t@CategoryID int,\r\n " +
                "\t\t\t\t@CollectionItemID int,\r\n " +
                "\t\t\t\t@Result bit output\r\n " +
                " AS\r\n " +
                " BEGIN\r\n " +
                "   DECLARE @Count int\r\n " +
                "   SELECT @Count = COUNT(ID)\r\n " +
                "   FROM CategoryLink\r\n " +
                "   WHERE CategoryID = @CategoryID\r\n " +
                "\tAND   CollectionItemID = @CollectionItemID\r\n " +
                "\tIF (@Count >= 1)\r\n " +
                "        SET @Result = 1\r\n " +
                "    ELSE\r\n " +
                "        SET @Result = 0\r\n " +
                " END";
          AddSproc("CategoryLink_DoesLinkExistForItem", cmd);
          NextStep();

          // Returns the settings columns, now including AutoConvertISBNNumbers. There is no WHERE
          // clause, so every row of Setting comes back, and a caller that reads one set of
          // settings depends on the table holding a single row. The body has no BEGIN and END,
          // which SQL Server accepts by taking the rest of the batch as the procedure body.
          cmd = " CREATE PROCEDURE [dbo].[Setting_Get]\r\n " +
                " AS\r\n " +
                " SELECT AutoGenerateFilenames,\r\n " +
                "\t\tItemSeparator,\r\n " +
                "\t\tUseShiftWordsForTitle,\r\n " +
                "\t\tTitleShiftWords,\r\n " +
                "\t\tUseCapitalsForTitle,\r\n " +
                "\t\tUseSimpleCapitals,\r\n " +
                "\t\tAutoGenerateCodeNumbers,\r\n " +
                "\t\tAutoConvertISBNNumbers\r\n " +
                " FROM Setting";
          AddSproc("Setting_Get", cmd);
          NextStep();

          // Writes all eight settings at once. With no WHERE clause, the UPDATE gives every row of
          // Setting the same values. Every parameter is written as sent, so a NULL passed for a
          // flag replaces the stored value.
          cmd = " CREATE PROCEDURE [dbo].[Setting_Update]\r\n " +
                "\t\t\t\t@AutoGenerateFilenames bit,\r\n " +
                "\t\t\t\t@ItemSeparator nvarchar(50),\r\n " +
                "\t\t\t\t@UseShiftWordsForTitle bit,\r\n " +
                "\t\t\t\t@TitleShiftWords nvarchar(200),\r\n " +
                "\t\t\t\t@UseCapitalsForTitle bit,\r\n " +
                "\t\t\t\t@UseSimpleCapitals bit,\r\n " +
                "\t\t\t\t@AutoGenerateCodeNumbers bit,\r\n " +
                "\t\t\t\t@AutoConvertISBNNumbers bit\r\n " +
                " AS\r\n " +
                " UPDATE Setting\r\n " +
                " SET   AutoGenerateFilenames = @AutoGenerateFilenames,\r\n " +
                "       ItemSeparator = @ItemSeparator,\r\n " +
                "       UseShiftWordsForTitle = @UseShiftWordsForTitle,\r\n " +
                "\t    TitleShiftWords = @TitleShiftWords,\r\n " +
                "\t    UseCapitalsForTitle = @UseCapitalsForTitle,\r\n " +
                "\t    UseSimpleCapitals = @UseSimpleCapitals,\r\n " +
                "\t    AutoGenerateCodeNumbers = @AutoGenerateCodeNumbers,\r\n " +
                "\t    AutoConvertISBNNumbers = @AutoConvertISBNNumbers";
          AddSproc("Setting_Update", cmd);
          NextStep();


            // Each seed call passes a source's UID twice: once on its own and once as the first
            // item of the value list. The list carries thirteen values that line up with the
            // WebSource columns after ID in declared order: UID, MediaTypeID, Code, Name,
            // Description, Host, Port, DatabaseName, Password, Timeout, IsZ3950, IsSystem,
            // IsEnabled. Read that way, this first row has MediaTypeID 1, no host, Port and
            // Timeout 0, IsZ3950 0, IsSystem 1 and IsEnabled 1. The UIDs are fixed literals, so
            // the same UID text is sent for a given source on every database this runs on.
            cmd = GetSQLForNewWebSource("72b92bf9-e647-4f01-979e-a72f11480fb6",
                      "'72b92bf9-e647-4f01-979e-a72f11480fb6', 1, 'AMUS', 'Amazon(US)', NULL, NULL, 0, NULL, NULL, 0, 0, 1, 1");

            // The text returned by GetSQLForNewWebSource is run as it stands. This step and every
            // later seed step follow the same build, run, advance pattern.
            ExecuteSQL(cmd);
            NextStep();


            // The next four shop rows differ from the first only in UID, code, name and the final
            // value, which is 0 where the first has 1. Under the column order above, they are
            // seeded disabled but still marked as system rows, so WebSource_RemoveByID leaves them
            // in place.
            cmd = GetSQLForNewWebSource("fc44276a-7092-473b-bd53-034867b1ebd5",
                     "'fc44276a-7092-473b-bd53-034867b1ebd5', 1, 'AMUK', 'Amazon(UK)', NULL, NULL, 0, NULL, NULL, 0, 0, 1, 0");

            ExecuteSQL(cmd);
            NextStep();

            cmd = GetSQLForNewWebSource("822ed902-aef3-43e2-808a-0439091e6b49",
                       "'822ed902-aef3-43e2-808a-0439091e6b49', 1, 'AMFR', 'Amazon(France)', NULL, NULL, 0, NULL, NULL, 0, 0, 1, 0");

            ExecuteSQL(cmd);
            NextStep();

            cmd = GetSQLForNewWebSource("e71528db-075f-452c-bb68-aa8160b64211",
                        "'e71528db-075f-452c-bb68-aa8160b64211', 1, 'AMGR', 'Amazon(Germany)', NULL, NULL, 0, NULL, NULL, 0, 0, 1, 0");

            ExecuteSQL(cmd);
            NextStep();


            cmd = GetSQLForNewWebSource("c1d18bfe-bf11-44a0-b225-fc7e8c4c255e",
                      "'c1d18bfe-bf11-44a0-b225-fc7e8c4c255e', 1, 'AMCA', 'Amazon(Canada)', NULL, NULL, 0, NULL, NULL, 0, 0, 1, 0");

            ExecuteSQL(cmd);
            NextStep();

            // This row is the first with a host, port and database name, and its IsZ3950 value is
            // 1. MediaTypeID 1 puts it in every WebSource_ListByMediaType result, and IsSystem 1
            // keeps it from being deleted by WebSource_RemoveByID. It is the only seeded row with
            // IsZ3950 1 that also has IsEnabled 1.
            cmd = GetSQLForNewWebSource("130001e4-9586-4405-8df0-c662f09e43d7",
                      "'130001e4-9586-4405-8df0-c662f09e43d7', 1, 'Z3950', 'Library of Congress', NULL, 'z3950.loc.gov', 7090, 'Voyager', NULL, 0, 1, 1, 1");

            ExecuteSQL(cmd);
            NextStep();

            // From here on each row uses MediaTypeID 2, the shared code USR, IsZ3950 1, IsSystem 0
            // and IsEnabled 0. These rows appear only when sources are listed for media type 2,
            // start disabled, and, unlike the rows above, can be removed with
            // WebSource_RemoveByID. Because several rows share the code USR, Code does not
            // identify one source; UID and ID do.
            cmd = GetSQLForNewWebSource("ab85e963-b047-4ff6-926f-d851afa361e3",
                      "'ab85e963-b047-4ff6-926f-d851afa361e3', 2, 'USR', 'New York State Library', NULL, 'nysl.nysed.gov', 2200, 'Unicorn', NULL, 0, 1, 0, 0");

            ExecuteSQL(cmd);
            NextStep();

            cmd = GetSQLForNewWebSource("b11c6c85-1758-429a-bd6d-5904a44fc842",
                       "'b11c6c85-1758-429a-bd6d-5904a44fc842', 2, 'USR', 'National Library of Australia', NULL, 'catalogue.nla.gov.au', 7090, 'Voyager', NULL, 0, 1, 0, 0");

            ExecuteSQL(cmd);
            NextStep();

            cmd = GetSQLForNewWebSource("090465c6-3b73-4150-bc78-b4587ce98a05",
                      "'090465c6-3b73-4150-bc78-b4587ce98a05', 2, 'USR', 'California State Library', NULL, 'vax.lib.state.ca.us', 210, 'marion', NULL, 0, 1, 0, 0");

            ExecuteSQL(cmd);
            NextStep();


            // The library rows differ only in UID, name, host, port and database name. Description
            // and Password stay NULL and Timeout stays 0 throughout, so values for those columns
            // can only come later, for example through WebSource_UpdateByID.
            cmd = GetSQLForNewWebSource("043892ba-3489-4443-9a98-552bfdd01043",
                      "'043892ba-3489-4443-9a98-552bfdd01043', 2, 'USR', 'Cornell University', NULL, 'catalog.library.cornell.edu', 7090, 'Voyager', NULL, 0, 1, 0, 0");

            ExecuteSQL(cmd);
            NextStep();

            cmd = GetSQLForNewWebSource("ca497e3d-889f-43c8-98e5-b6b9f2a59f57",
                      "'ca497e3d-889f-43c8-98e5-b6b9f2a59f57', 2, 'USR', 'Columbia University', NULL, 'clio-db.cc.columbia.edu', 7090, 'Voyager', NULL, 0, 1, 0, 0");

            ExecuteSQL(cmd);
            NextStep();

            cmd = GetSQLForNewWebSource("42ef5344-ff5a-4d78-a161-0c803fb11ff3",
                      "'42ef5344-ff5a-4d78-a161-0c803fb11ff3', 2, 'USR', 'Massachusetts Institute of Technology', NULL, 'library.mit.edu', 9909, 'mit01pub', NULL, 0, 1, 0, 0");

            ExecuteSQL(cmd);
            NextStep();

            cmd = GetSQLForNewWebSource("257cbaab-b942-434d-a744-d755d61080c0",
                      "'257cbaab-b942-434d-a744-d755d61080c0', 2, 'USR', 'New York University', NULL, 'bobcat.nyu.edu', 210, 'advance', NULL, 0, 1, 0, 0");

            ExecuteSQL(cmd);
            NextStep();

            // Database names are stored exactly as written in each value list, with upper- and
            // lower-case spellings side by side across these rows. Nothing in this method changes
            // their case or format before they reach the table.
            cmd = GetSQLForNewWebSource("92bec217-4178-4b8e-a937-cad520a20017",
                       "'92bec217-4178-4b8e-a937-cad520a20017', 2, 'USR', 'University of Washington', NULL, 'catalog.lib.washington.edu', 210, 'INNOPAC', NULL, 0, 1, 0, 0");

            ExecuteSQL(cmd);
            NextStep();

            cmd = GetSQLForNewWebSource("b3675da4-74e8-4768-8973-c09c7683da34",
                      "'b3675da4-74e8-4768-8973-c09c7683da34', 2, 'USR', 'Yale University', NULL, 'prodorbis.library.yale.edu', 7090, 'voyager', NULL, 0, 1, 0, 0");

            ExecuteSQL(cmd);
            NextStep();

            cmd = GetSQLForNewWebSource("5ca25564-9a3c-4b5f-8529-e2b703fb567d",
                      "'5ca25564-9a3c-4b5f-8529-e2b703fb567d', 2, 'USR', 'Boston University', NULL, 'library.bu.edu', 210, 'INNOPAC', NULL, 0, 1, 0, 0");

            ExecuteSQL(cmd);
            NextStep();

            cmd = GetSQLForNewWebSource("8136e827-238e-4ea3-8cb3-f2ae9426764b",
                       "'8136e827-238e-4ea3-8cb3-f2ae9426764b', 2, 'USR', 'University of Chicago', NULL, 'ipac.lib.uchicago.edu', 210, 'uofc', NULL, 0, 1, 0, 0");

            ExecuteSQL(cmd);
            NextStep();

            // This is the last seed row. The NextStep call after it is the final step of the
            // method, and no further statement runs before the return.
            cmd = GetSQLForNewWebSource("ce8c4beb-84d5-4829-8d22-245d8bcba102",
                       "'ce8c4beb-84d5-4829-8d22-245d8bcba102', 2, 'USR', 'University of London', NULL, 'consull.ull.ac.uk', 210, 'INNOPAC', NULL, 0, 1, 0, 0");

            ExecuteSQL(cmd);
            NextStep();

            // Reaching this line is the only way out of the method, so the caller receives true
            // whenever every step above has been issued, whatever ExecuteSQL, AddSproc or the
            // other helpers did with them.
            return true;
        }
        #endregion

    }
    #endregion
}
