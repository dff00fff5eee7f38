/*
 * Brings a database forward by calling one update routine per schema version, in ascending order,
 * for every version threshold above the number passed in. Each routine resets the shared error
 * list, the restart flag and the two step counters, then runs its tasks between NextStep calls.
 * The tasks add columns and tables, replace stored procedures, run SQL, tag item fields and save
 * templates. RunUpdates stops calling routines once one returns false, and calls
 * UpdateDatabaseVersion only when the chain succeeded and the error list is empty. Callers can
 * follow progress by subscribing to OnStep, whose handlers take the current step, the step count
 * and a text. The query constants are SQL templates with @UPPERCASE placeholder tokens.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace LE
{
    public partial class DatabaseUpdate
    {
        private const string TEXT_TASK = "Task";
        private const string QUERY_FINDTABLE = "SELECT Count(*) AS Count FROM Information_Schema.Tables WHERE (TABLE_CATALOG = 'LE' OR TABLE_CATALOG LIKE '%LE_DATA.MDF') AND TABLE_NAME = @TABLENAME";
        /// <summary>
        /// Uses the same catalog filter as QUERY_FINDTABLE, narrowed to one column of one table, so
        /// a Count of 0 means the column is missing. Both tokens are in positions where they can be
        /// bound as real parameters.
        /// </summary>
        private const string QUERY_FINDCOLUMN = "SELECT Count(*) AS Count FROM Information_Schema.Columns WHERE (TABLE_CATALOG = 'LE' OR TABLE_CATALOG LIKE '%LE_DATA.MDF') AND TABLE_NAME = @TABLENAME AND COLUMN_NAME = @COLUMNNAME";
        /// <summary>
        /// In sysobjects, xtype 'P' marks stored procedures, so the Count is 0 when no procedure
        /// has that name.
        /// </summary>
        private const string QUERY_FINDSPROC = "SELECT Count(ID) AS Count FROM sysobjects WHERE xtype = 'P' AND Name = @SPROCNAME";
        /// <summary>
        /// xtype 'FN' matches scalar functions only, so a table-valued function of the same name
        /// gives a Count of 0.
        /// </summary>
        private const string QUERY_FINDFUNC = "SELECT Count(ID) AS Count FROM sysobjects WHERE xtype = 'FN' AND Name = @FUNCNAME";
        private const string QUERY_DROPSPROC = " DECLARE @Count int SELECT @Count = Count(ID) from dbo.sysobjects where id = object_id(N'[dbo].[@SPROCNAME]') IF @Count > 0 DROP PROCEDURE @SPROCNAME";
        /// <summary>
        /// Follows the same pattern as QUERY_DROPSPROC, with the function name substituted as text
        /// both inside object_id and after DROP FUNCTION.
        /// </summary>
        private const string QUERY_DROPFUNC = " DECLARE @Count int SELECT @Count = Count(ID) from dbo.sysobjects where id = object_id(N'[dbo].[@FUNCNAME]') IF @Count > 0 DROP FUNCTION @FUNCNAME";
        private const string QUERY_DROPTABLE = " DECLARE @Count int SELECT @Count = Count(ID) from dbo.sysobjects where id = object_id(N'[dbo].[@TABLENAME]') IF @Count > 0 DROP TABLE @TABLENAME";
        /// <summary>
        /// The table token is wrapped in square brackets, so a substituted name may hold spaces,
        /// but the column token is bare.
        /// </summary>
        private const string QUERY_DROPCOLUMN = " ALTER TABLE [@TABLENAME] DROP COLUMN @COLUMNNAME";
        private const string QUERY_ADDCOLUMN = " ALTER TABLE [@TABLENAME] ADD @COLUMNNAME @DATATYPE @ISNULL ";
        /// <summary>
        /// sp_rename takes the old name as table.column and the new name alone. The 'COLUMN'
        /// argument tells it that the object being renamed is a column.
        /// </summary>
        private const string QUERY_RENAMECOLUMN = " EXEC sp_rename '[@TABLENAME].@COLUMNNAME', '@NEWCOLUMNNAME', 'COLUMN'";
        private const string QUERY_ADDCODE = " DECLARE @Count int SELECT @Count = Count(ID) FROM Code WHERE Type = '@TYPE' AND Description = '@DESCRIPTION' IF @Count < 1 BEGIN   INSERT INTO Code (MediaTypeID, Type, Description)   VALUES(@MEDIATYPEID, '@TYPE', '@DESCRIPTION') END";
        /// <summary>
        /// The statement has no WHERE clause, so every row of Setting receives the same three
        /// version parts.
        /// </summary>
        private const string QUERY_UPDATEVERSION = " UPDATE Setting SET MajorVersion = @MAJORVERSION, MinorVersion = @MINORVERSION, BuildVersion = @BUILDVERSION";
        /// <summary>
        /// This statement and each DELETE up to QUERY_EMPTYDATABASEOFUSERTRANS has no filter and
        /// removes every row of its table.
        /// </summary>
        private const string QUERY_EMPTYDATABASEOFCOLLECCTIONITEMS = "DELETE FROM CollectionItem";
        private const string QUERY_EMPTYDATABASEOFARTIST = "DELETE FROM Artist";
        private const string QUERY_EMPTYDATABASEOFARTISTLINKS = "DELETE FROM ArtistLink";
        private const string QUERY_EMPTYDATABASEOFCATEGORY = "DELETE FROM Category";
        private const string QUERY_EMPTYDATABASEOFCATEGORYLINK = "DELETE FROM CategoryLink";
        /// <summary>
        /// Removes only Code rows whose Type is one of these lookup lists, so rows of any other
        /// Type survive.
        /// </summary>
        private const string QUERY_EMPTYDATABASEOFCODE = " DELETE FROM Code WHERE Type = 'CURRENCY' OR " +
                                                         " Type = 'COUNTRY' OR " +
                                                         " Type = 'NATIONALITY' OR " +
                                                         " Type = 'FORMAT' OR " +
                                                         " Type = 'PAPERTYPE' OR " +
                                                         " Type = 'TYPEFACE' OR " +
                                                         " Type = 'FILEFORMAT' OR " +
                                                         " Type = 'LANGUAGE' OR " +
                                                         " Type = 'CASETYPE' OR " +
                                                         " Type = 'VENDOR' OR " +
                                                         " Type = 'APPRAISER' OR " +
                                                         " Type = 'INSURER' OR " +
                                                         " Type = 'CONDITION' OR " +
                                                         " Type = 'COVERCONDITION' OR " +
                                                         " Type = 'STORAGE' OR " +
                                                         " Type = 'LOCATION' OR " +
                                                         " Type = 'USER1' OR " +
                                                         " Type = 'USER2' OR " +
                                                         " Type = 'USER3' OR " +
                                                         " Type = 'USER4' OR " +
                                                         " Type = 'USER5'";
        private const string QUERY_EMPTYDATABASEOFDOCUMENT = "DELETE FROM DocumentLink";
        private const string QUERY_EMPTYDATABASEOFPICTURE = "DELETE FROM Picture";
        private const string QUERY_EMPTYDATABASEOFPRINTER = "DELETE FROM Printer";
        private const string QUERY_EMPTYDATABASEOFPUBLISHER = "DELETE FROM Publisher";
        private const string QUERY_EMPTYDATABASEOFREVIEW = "DELETE FROM Review";
        private const string QUERY_EMPTYDATABASEOFSERIES = "DELETE FROM Series";
        private const string QUERY_EMPTYDATABASEOFUSERTRANS = "DELETE FROM UserTransaction";
        /// <summary>
        /// Resets the counters instead of deleting them, so the AccessionNumber rows remain with
        /// CurrentValue 0.
        /// </summary>
        private const string QUERY_EMPTYACCESSIONNUMBERS = " UPDATE AccessionNumber SET CurrentValue = 0";
        /// <summary>
        /// The tag text goes between quotes, so it must not contain a single quote. Every
        /// DatabaseField row with that Name is updated, not just the first.
        /// </summary>
        private const string QUERY_UPDATEFIELDTAG = " UPDATE DatabaseField SET TagName = '@TAGNAME' WHERE Name = '@NAME'";

        /// <summary>
        /// Each version routine clears this list when it starts, so after RunUpdates it holds only
        /// errors recorded since the last routine that ran began.
        /// </summary>
        private StringList listOfErrors;
        /// <summary>
        /// Every routine sets this flag, so its final value is the one chosen by the last routine
        /// run.
        /// </summary>
        private bool shouldRestart;

        /// <summary>
        /// Stays -1 until a routine runs. After that it holds the task count of the routine in
        /// progress, not a total across versions.
        /// </summary>
        private int countOfSteps = -1;
        /// <summary>
        /// Tracks progress within the current routine and is reset to 0 at the start of each one.
        /// </summary>
        private int currentStep = -1;

        /// <summary>
        /// Reads -1 before any update has run, which callers can tell apart from a real count.
        /// </summary>
        public int CountOfSteps
        {
            get { return this.countOfSteps; }
        }
        
        /// <summary>
        /// Returns the live list rather than a copy, so a later RunUpdates call clears the list the
        /// caller already holds.
        /// </summary>
        public StringList ListOfErrors
        {
            get { return this.listOfErrors; }
        }

        /// <summary>
        /// Example: starting from version 10015, routines 10017 to 10020 set this true, but 10022
        /// and every later routine set it false. Once RunUpdatesFor10030 has run, the property
        /// reads false.
        /// </summary>
        public bool ShouldRestart
        {
            get { return shouldRestart; }
        }

        /// <summary>
        /// The step counters keep their -1 initial values until a routine assigns them.
        /// </summary>
        public DatabaseUpdate()
        {
            listOfErrors = new StringList();
            shouldRestart = false;
        }

        /// <summary>
        /// Example: with databaseVersion 10012, the first guard that passes is the one below 10013.
        /// The chain then runs 10013, 10014, 10017, 10018, 10019, 10020 and so on up to
        /// RunUpdatesFor10030. With 10030 or more no routine runs.
        /// </summary>
        public bool RunUpdates(int databaseVersion)
        {
            // Clearing here makes a call with nothing to do, such as version 10030, reach the
            // final check with an empty list. Such a call still records the version.
            this.listOfErrors.Clear();

            // Starts true so the first guard depends on the version alone. After that, a false
            // from any routine skips all later routines.
            bool isSuccess = true;

            // Each guard runs its routine only when the stored version is below the threshold and
            // every earlier routine returned true. Thresholds such as 10015, 10016, 10023 and
            // 10026 to 10029 have no routine, so versions in those gaps go straight to the next
            // one.
            if (databaseVersion < 10001) { isSuccess = RunUpdatesFor10001(); }
            if ((isSuccess) && (databaseVersion < 10002)) { isSuccess = RunUpdatesFor10002(); }
            if ((isSuccess) && (databaseVersion < 10003)) { isSuccess = RunUpdatesFor10003(); }
            if ((isSuccess) && (databaseVersion < 10004)) { isSuccess = RunUpdatesFor10004(); }
            if ((isSuccess) && (databaseVersion < 10005)) { isSuccess = RunUpdatesFor10005(); }
            if ((isSuccess) && (databaseVersion < 10006)) { isSuccess = RunUpdatesFor10006(); }
            if ((isSuccess) && (databaseVersion < 10007)) { isSuccess = RunUpdatesFor10007(); }
            if ((isSuccess) && (databaseVersion < 10008)) { isSuccess = RunUpdatesFor10008(); }
            if ((isSuccess) && (databaseVersion < 10009)) { isSuccess = RunUpdatesFor10009(); }
            if ((isSuccess) && (databaseVersion < 10010)) { isSuccess = RunUpdatesFor10010(); }
            if ((isSuccess) && (databaseVersion < 10011)) { isSuccess = RunUpdatesFor10011(); }
            if ((isSuccess) && (databaseVersion < 10012)) { isSuccess = RunUpdatesFor10012(); }
            if ((isSuccess) && (databaseVersion < 10013)) { isSuccess = RunUpdatesFor10013(); }
            if ((isSuccess) && (databaseVersion < 10014)) { isSuccess = RunUpdatesFor10014(); }
            if ((isSuccess) && (databaseVersion < 10017)) { isSuccess = RunUpdatesFor10017(); }
            if ((isSuccess) && (databaseVersion < 10018)) { isSuccess = RunUpdatesFor10018(); }
            if ((isSuccess) && (databaseVersion < 10019)) { isSuccess = RunUpdatesFor10019(); }
            if ((isSuccess) && (databaseVersion < 10020)) { isSuccess = RunUpdatesFor10020(); }
            if ((isSuccess) && (databaseVersion < 10021)) { isSuccess = RunUpdatesFor10019(); }
            if ((isSuccess) && (databaseVersion < 10022)) { isSuccess = RunUpdatesFor10022(); }
            if ((isSuccess) && (databaseVersion < 10024)) { isSuccess = RunUpdatesFor10024(); }
            if ((isSuccess) && (databaseVersion < 10025)) { isSuccess = RunUpdatesFor10025(); }
            if ((isSuccess) && (databaseVersion < 10030)) { isSuccess = RunUpdatesFor10030(); }
 
            // Both conditions matter. RunUpdatesFor10011 through RunUpdatesFor10030 return true
            // unconditionally, so for them only the error list left by the last routine can stop
            // the version from being recorded.
            if ((isSuccess) && (this.listOfErrors.Count() == 0))
            {
                // The version is written and the reminder turned off only on this path. On failure
                // the stored version is left as it was, so a later run from that version repeats
                // the same routines.
                UpdateDatabaseVersion();
                Setting.User.ShowUpdateReminder = false;
                return true;
            }
            else
            {
                // ListOfErrors still holds what the last routine recorded, for the caller to
                // display.
                return false;
            }
        }

        /// <summary>
        /// A single task: it replaces User_List with the 1.00.30 resource text.
        /// </summary>
        private bool RunUpdatesFor10030()
        {
            String currentTask = String.Empty;
            this.listOfErrors.Clear();
            this.shouldRestart = false;

            // currentStep starts at 0 and countOfSteps at the number of tasks. NextStep is called
            // once before the first task and once after each, so a one-task routine calls it
            // twice.
            this.currentStep = 0;
            this.countOfSteps = 1;

            NextStep();

            currentTask = "Modify User_List SProc to use LOAdmin role";
            AddSproc("User_List", Properties.Resources._1_00_30_User_List);

            NextStep();
            return true;
        }

        /// <summary>
        /// Adds the DefaultNewLoansToToday column to LoanScheme, then replaces the three LoanScheme
        /// procedures, for four reported steps.
        /// </summary>
        private bool RunUpdatesFor10025()
        {
            String currentTask = String.Empty;
            this.listOfErrors.Clear();
            this.shouldRestart = false;

            this.currentStep = 0;
            this.countOfSteps = 4;

            NextStep();

            currentTask = "Loan Scheme Field added";
            // The column is added as nullable, so rows already in LoanScheme get NULL until the
            // next statement fills them.
            AddColumn("LoanScheme", "DefaultNewLoansToToday", "bit", true);
            // Sets rows that existed before the column to 0. The IS NULL filter leaves any value
            // already set untouched, so repeating this step changes nothing.
            ExecuteSQL("UPDATE LoanScheme SET DefaultNewLoansToToday = 0 WHERE DefaultNewLoansToToday IS NULL");

            NextStep();

            // Runs after the column step, so the column is in place when the replaced procedure is
            // installed.
            currentTask = "Modify LoanScheme_GetByID Stored Procedure";
            AddSproc("LoanScheme_GetByID", Properties.Resources._1_00_25_LoanScheme_GetByID);

            NextStep();

            currentTask = "Modify LoanScheme_UpdateByID Stored Procedure";
            AddSproc("LoanScheme_UpdateByID", Properties.Resources._1_00_25_LoanScheme_UpdateByID);

            NextStep();

            currentTask = "Modify LoanScheme_Add Stored Procedure";
            AddSproc("LoanScheme_Add", Properties.Resources._1_00_25_LoanScheme_Add);

            NextStep();

            return true;
        }

        /// <summary>
        /// Adds two nullable text columns to CollectionItem and replaces the get and update
        /// procedures for print, movie and music items, six steps in all.
        /// </summary>
        private bool RunUpdatesFor10024()
        {
            String currentTask = String.Empty;
            this.listOfErrors.Clear();
            this.shouldRestart = false;

            this.currentStep = 0;
            this.countOfSteps = 6;

            NextStep();

            currentTask = "LV Fields added";
            // There is no backfill, so existing items keep NULL in LVKey and LVURL.
            AddColumn("CollectionItem", "LVKey", "nvarchar(50)", true);
            AddColumn("CollectionItem", "LVURL", "nvarchar(250)", true);

            NextStep();

            // The replacements come in GetByID and UpdateByID pairs for each item kind, installed
            // after the new columns exist.
            currentTask = "Modify PrintItem_GetByID Stored Procedure";
            AddSproc("PrintItem_GetByID", Properties.Resources._1_00_24_PrintItem_GetByID);

            NextStep();

            currentTask = "Modify PrintItem_UpdateByID Stored Procedure";
            AddSproc("PrintItem_UpdateByID", Properties.Resources._1_00_24_PrintItem_UpdateByID);

            NextStep();

            currentTask = "Modify MovieItem_GetByID Stored Procedure";
            AddSproc("MovieItem_GetByID", Properties.Resources._1_00_24_MovieItem_GetByID);

            NextStep();

            currentTask = "Modify MovieItem_UpdateByID Stored Procedure";
            AddSproc("MovieItem_UpdateByID", Properties.Resources._1_00_24_MovieItem_UpdateByID);

            NextStep();

            currentTask = "Modify MusicItem_GetByID Stored Procedure";
            AddSproc("MusicItem_GetByID", Properties.Resources._1_00_24_MusicItem_GetByID);

            NextStep();

            currentTask = "Modify MusicItem_UpdateByID Stored Procedure";
            AddSproc("MusicItem_UpdateByID", Properties.Resources._1_00_24_MusicItem_UpdateByID);

            NextStep();

            return true;
        }

        /// <summary>
        /// Replaces User_AllowSimpleLogin and sets shouldRestart back to false, which the routines
        /// from 10024 on keep.
        /// </summary>
        private bool RunUpdatesFor10022()
        {
            String currentTask = String.Empty;
            this.listOfErrors.Clear();
            this.shouldRestart = false;

            this.currentStep = 0;
            this.countOfSteps = 2;

            NextStep();

            currentTask = "Modify User_AllowSimpleLogin SProc to use LOAdmin role";
            AddSproc("User_AllowSimpleLogin", Properties.Resources._1_00_22_User_AllowSimpleLogin);

            return true;
        }

        /// <summary>
        /// Installs two procedures in one step and asks for a restart.
        /// </summary>
        private bool RunUpdatesFor10020()
        {
            String currentTask = String.Empty;
            this.listOfErrors.Clear();
            this.shouldRestart = true;

            this.currentStep = 0;
            this.countOfSteps = 2;

            NextStep();

            currentTask = "Modify CollectionItem_UpdateArtistsByID Stored Procedure";
            // Both procedure replacements run without a NextStep between them, so progress
            // advances only once, before them.
            AddSproc("CollectionItem_UpdateArtistsByID", Properties.Resources._1_00_20_CollectionItem_UpdateArtistsByID);

            currentTask = "Modify ArtistLink_ListCollectionItemsByArtistID";
            AddSproc("ArtistLink_ListCollectionItemsByArtistID", Properties.Resources._1_00_20_ArtistLink_ListCollectionItemsByArtistID);

            return true;
        }

        /// <summary>
        /// Adds two flag columns to Setting, fills them for existing rows, then replaces
        /// Setting_Get and Setting_Update.
        /// </summary>
        private bool RunUpdatesFor10019()
        {
            String currentTask = String.Empty;
            this.listOfErrors.Clear();
            this.shouldRestart = true;

            this.currentStep = 0;
            this.countOfSteps = 4;

            NextStep();

            currentTask = "Hide Tabs for Copies Field";
            AddColumn("Setting", "HideTabsForCopies", "bit", true);
            // Existing Setting rows get HideTabsForCopies 1, while the next pair gives
            // ShowExpandedCategories 0. The IS NULL filters keep any value already stored.
            ExecuteSQL("UPDATE Setting SET HideTabsForCopies = 1 WHERE HideTabsForCopies IS NULL");

            currentTask = "Show Expanded Categories";
            AddColumn("Setting", "ShowExpandedCategories", "bit", true);
            ExecuteSQL("UPDATE Setting SET ShowExpandedCategories = 0 WHERE ShowExpandedCategories IS NULL");

            currentTask = "Modify Setting_Get Stored Procedure";
            // RunUpdatesFor10012 and RunUpdatesFor10018 also install Setting_Get and
            // Setting_Update from their own resources. Routines run in ascending order, so this
            // version's text is passed after theirs.
            AddSproc("Setting_Get", Properties.Resources._1_00_19_Setting_Get);

            currentTask = "Modify Setting_Update Stored Procedure";
            AddSproc("Setting_Update", Properties.Resources._1_00_19_Setting_Update);

            return true;
        }

        /// <summary>
        /// Adds ExcludedCapitalizedWords as a nullable column with no backfill, then replaces the
        /// two Setting procedures.
        /// </summary>
        private bool RunUpdatesFor10018()
        {
            String currentTask = String.Empty;
            this.listOfErrors.Clear();
            this.shouldRestart = true;

            this.currentStep = 0;
            this.countOfSteps = 1;

            NextStep();

            currentTask = "Excluded Capitalized Words Field";
            AddColumn("Setting", "ExcludedCapitalizedWords", "nvarchar(2000)", true);

            currentTask = "Modify Setting_Get Stored Procedure";
            AddSproc("Setting_Get", Properties.Resources._1_00_18_Setting_Get);

            currentTask = "Modify Setting_Update Stored Procedure";
            AddSproc("Setting_Update", Properties.Resources._1_00_18_Setting_Update);

            return true;
        }

        /// <summary>
        /// Replaces one procedure for listing copies by parent and asks for a restart.
        /// </summary>
        private bool RunUpdatesFor10017()
        {
            String currentTask = String.Empty;
            this.listOfErrors.Clear();
            this.shouldRestart = true;

            this.currentStep = 0;
            this.countOfSteps = 1;

            NextStep();

            currentTask = "Modify CollectionItemCopy_ListByParentID Stored Procedure";
            AddSproc("CollectionItemCopy_ListByParentID", Properties.Resources._1_00_17_CollectionItemCopy_ListByParentID);

            return true;
        }

        /// <summary>
        /// Passes the same _1_00_13 resources as the last two tasks of RunUpdatesFor10013. A
        /// database below 10013 therefore has both procedures submitted twice, once in each
        /// routine.
        /// </summary>
        private bool RunUpdatesFor10014()
        {
            String currentTask = String.Empty;
            this.listOfErrors.Clear();
            this.shouldRestart = true;

            this.currentStep = 0;
            this.countOfSteps = 2;

            NextStep();

            currentTask = "Modify CategoryLink_ListCollectionItemsByCategoryID";
            AddSproc("CategoryLink_ListCollectionItemsByCategoryID", Properties.Resources._1_00_13_CategoryLink_ListCollectionItemsByCategoryID);

            currentTask = "Modify CollectionItem_UpdateCategoriesByID Stored Procedure";
            AddSproc("CollectionItem_UpdateCategoriesByID", Properties.Resources._1_00_13_CollectionItem_UpdateCategoriesByID);

            return true;
        }

        /// <summary>
        /// Inserts two template rows through one parameterised statement, then replaces two
        /// category-link procedures.
        /// </summary>
        private bool RunUpdatesFor10013()
        {
            String currentTask = String.Empty;
            this.listOfErrors.Clear();
            this.shouldRestart = true;

            this.currentStep = 0;
            this.countOfSteps = 4;

            NextStep();

            // One dictionary is reused for both inserts. Its keys are the @-tokens handed to
            // ExecuteSQL together with the statement text.
            Dictionary<String, String> properties = new Dictionary<string, string>();
            // currentTask holds the template insert SQL taken from a resource, not a description,
            // and is passed as the statement for both inserts.
            currentTask = Properties.Resources._1_00_06_Template_Insert;
            // Clear is needed before each refill because Dictionary.Add throws ArgumentException
            // when a key is already present.
            properties.Clear();
            properties.Add("@MEDIATYPE", "1");
            properties.Add("@TYPE", "USERACCOUNTLETTER");
            properties.Add("@NAME", "User Enrollment letter");
            properties.Add("@DESCRIPTION", "Welcome letter for new members.");
            properties.Add("@LAYOUT", Properties.Resources._1_00_13_Report_UserEnrollment);
            // The first insert adds the enrollment letter with type USERACCOUNTLETTER.
            ExecuteSQL(currentTask, properties);

            NextStep();

            properties.Clear();
            properties.Add("@MEDIATYPE", "1");
            properties.Add("@TYPE", "REPORT");
            properties.Add("@NAME", "Items loaned this month");
            properties.Add("@DESCRIPTION", "List of loans grouped by category.");
            properties.Add("@LAYOUT", Properties.Resources._1_00_13_Report_LoanedItems);
            // The same statement runs again with the report values, so only the dictionary
            // contents differ between the two rows.
            ExecuteSQL(currentTask, properties);

            NextStep();

            currentTask = "Modify CategoryLink_ListCollectionItemsByCategoryID";
            AddSproc("CategoryLink_ListCollectionItemsByCategoryID", Properties.Resources._1_00_13_CategoryLink_ListCollectionItemsByCategoryID);

            currentTask = "Modify CollectionItem_UpdateCategoriesByID Stored Procedure";
            AddSproc("CollectionItem_UpdateCategoriesByID", Properties.Resources._1_00_13_CollectionItem_UpdateCategoriesByID);

            return true;
        }

        /// <summary>
        /// Adds a license column, creates the Registration table, installs one loan procedure and
        /// replaces the two Setting procedures, over five steps.
        /// </summary>
        private bool RunUpdatesFor10012()
        {
            String currentTask = String.Empty;
            this.listOfErrors.Clear();
            this.shouldRestart = true;

            this.currentStep = 0;
            this.countOfSteps = 5;

            NextStep();

            currentTask = "License Code Field";
            AddColumn("Setting", "LicenseCode", "nvarchar(16)", true);

            NextStep();

            // Here currentTask carries the table-creation SQL from the resources, which AddTable
            // receives together with the table name.
            currentTask = Properties.Resources._1_00_12_Registration_Create;
            AddTable("Registration", currentTask);

            NextStep();

            currentTask = "Loan CountOfCopiesAvailableForLoan Function";
            AddSproc("Loan_CountOfCopiesAvailableForLoan", Properties.Resources._1_0_12_Loan_CountOfCopiesAvailableForLoan);

            NextStep();

            currentTask = "Modify Setting_Get Stored Procedure";
            AddSproc("Setting_Get", Properties.Resources._1_00_12_Setting_Get);

            NextStep();

            currentTask = "Modify Setting_Update Stored Procedure";
            AddSproc("Setting_Update", Properties.Resources._1_00_12_Setting_Update);

            NextStep();

            return true;
        }

        /// <summary>
        /// Eight tasks in order: a column on DatabaseField, four DatabaseField procedures, field
        /// tags, one template procedure, and the built-in templates.
        /// </summary>
        private bool RunUpdatesFor10011()
        {
            String currentTask = String.Empty;
            this.listOfErrors.Clear();
            this.shouldRestart = true;

            this.currentStep = 0;
            this.countOfSteps = 8;

            NextStep();

            currentTask = "Tag Name Field";
            // Must come first because the tagging step further down writes into this TagName
            // column.
            AddColumn("DatabaseField", "TagName", "nvarchar(100)", true);

            NextStep();

            currentTask = "Modify DatabaseField_GetByID Stored Procedure";
            AddSproc("DatabaseField_GetByID", Properties.Resources._1_00_11_DatabaseField_GetByID);

            NextStep();

            currentTask = "Modify DatabaseField_GetByName Stored Procedure";
            AddSproc("DatabaseField_GetByName", Properties.Resources._1_00_11_DatabaseField_GetByName);

            NextStep();

            currentTask = "Modify DatabaseField_List Stored Procedure";
            AddSproc("DatabaseField_List", Properties.Resources._1_00_11_DatabaseField_List);

            NextStep();

            currentTask = "Modify DatabaseField_ListByType Stored Procedure";
            AddSproc("DatabaseField_ListByType", Properties.Resources._1_00_11_DatabaseField_ListByType);

            NextStep();

            // Runs after the TagName column has been added, so the column exists when tags are
            // written. The second argument is the placeholder text for the field named in the
            // first. Some fields, such as Picture and Documents, carry more than one placeholder
            // in a single string.
            currentTask = "Setting Tag Names";
            SetTagForDatabaseField("Picture", "@PICTURE, @FULL_PICTURE, @SIZED_PICTURE");
            SetTagForDatabaseField("Title", "@TITLE");
            SetTagForDatabaseField("SubTitle", "@SUBTITLE");
            SetTagForDatabaseField("Code", "@CODE");
            SetTagForDatabaseField("StatusID", "@STATUS");
            SetTagForDatabaseField("Barcode", "@BARCODE");
            SetTagForDatabaseField("ISBN", "@ISBN");
            SetTagForDatabaseField("ISBN13", "@ISBN13");
            SetTagForDatabaseField("LCCN", "@LCCN");
            SetTagForDatabaseField("Dewey", "@DEWEY");
            SetTagForDatabaseField("LCC", "@LCC");
            SetTagForDatabaseField("SeriesID", "@SERIES");
            SetTagForDatabaseField("Volume", "@VOLUME");
            SetTagForDatabaseField("Summary", "@SUMMARY");
            SetTagForDatabaseField("Artists", "@LIST_OF_ARTISTS");
            SetTagForDatabaseField("Categories", "@LIST_OF_CATEGORIES");
            SetTagForDatabaseField("Keywords", "@KEYWORDS");
            SetTagForDatabaseField("NoOfPages", "@NO_OF_PAGES");
            SetTagForDatabaseField("FormatID", "@FORMAT");
            SetTagForDatabaseField("IsSerial", "@IS_SERIAL");
            SetTagForDatabaseField("PaperTypeID", "@PAPER_TYPE");
            SetTagForDatabaseField("TypeFaceID", "@TYPE_FACE");
            SetTagForDatabaseField("Dimensions", "@DIMENSIONS");
            SetTagForDatabaseField("Height", "@HEIGHT");
            SetTagForDatabaseField("Width", "@WIDTH");
            SetTagForDatabaseField("Depth", "@DEPTH");
            SetTagForDatabaseField("IsIllustrated", "@IS_ILLUSTRATED");
            SetTagForDatabaseField("IsCollectable", "@IS_COLLECTABLE");
            SetTagForDatabaseField("IsAutographed", "@IS_AUTOGRAPHED");
            SetTagForDatabaseField("Dedication", "@DEDICATION");
            SetTagForDatabaseField("NameOfElectronicFile", "@NAME_OF_ELECTRONIC_FILE");
            SetTagForDatabaseField("FileFormatID", "@FILE_FORMAT");
            SetTagForDatabaseField("RunningTime", "@RUNNING_TIME");
            SetTagForDatabaseField("NoOfFiles", "@NO_OF_FILES");
            SetTagForDatabaseField("PublisherID", "@PUBLISHER");
            SetTagForDatabaseField("DateOfPublication", "@DATE_OF_PUBLICATION");
            SetTagForDatabaseField("DateOfCopyright", "@DATE_OF_COPYRIGHT");
            SetTagForDatabaseField("CountryOfPublicationID", "@COUNTRY_OF_PUBLICATION");
            SetTagForDatabaseField("PrinterID", "@PRINTER");
            SetTagForDatabaseField("LanguageID", "@LANGUAGE");
            SetTagForDatabaseField("Edition", "@EDITION");
            SetTagForDatabaseField("Printing", "@PRINTING");
            SetTagForDatabaseField("OriginalTitle", "@ORIGINAL_TITLE");
            SetTagForDatabaseField("OriginalSubTitle", "@ORIGINAL_SUBTITLE");
            SetTagForDatabaseField("OriginalPublisherID", "@ORIGINAL_PUBLISHER");
            SetTagForDatabaseField("OriginalDateOfPublication", "@ORIGINAL_DATE_OF_PUBLICATION");
            SetTagForDatabaseField("OriginalDateOfCopyright", "@ORIGINAL_DATE_OF_COPYRIGHT");
            SetTagForDatabaseField("OriginalCountryOfPublicationID", "@ORIGINAL_COUNTRY_OF_PUBLICATION");
            SetTagForDatabaseField("OriginalPrinterID", "@ORIGINAL_PRINTER");
            SetTagForDatabaseField("OriginalLanguageID", "@ORIGINAL_LANGUAGE");
            SetTagForDatabaseField("OriginalSeriesID", "@ORIGINAL_SERIES");
            SetTagForDatabaseField("OriginalVolume", "@ORIGINAL_VOLUME");
            SetTagForDatabaseField("IsElectronic", "@IS_ELECTRONIC");
            SetTagForDatabaseField("DateOfPurchase", "@DATE_OF_PURCHASE");
            SetTagForDatabaseField("PurchaseCurrencyID", "@PURCHASE_CURRENCY");
            SetTagForDatabaseField("CostOfPurchase", "@COST_OF_PURCHASE");
            SetTagForDatabaseField("CoverPriceCurrencyID", "@COVER_PRICE_CURRENCY");
            SetTagForDatabaseField("CoverPrice", "@COVER_PRICE");
            SetTagForDatabaseField("CaseTypeID", "@CASE_TYPE");
            SetTagForDatabaseField("PurchaseVendorID", "@PURCHASE_VENDOR");
            SetTagForDatabaseField("CurrentValue", "@CURRENT_VALUE");
            SetTagForDatabaseField("AppraiserID", "@APPRAISER");
            SetTagForDatabaseField("InsurerID", "@INSURER");
            SetTagForDatabaseField("IsForSale", "@IS_FOR_SALE");
            SetTagForDatabaseField("DateOfSale", "@DATE_OF_SALE");
            SetTagForDatabaseField("SellingPrice", "@SELLING_PRICE");
            SetTagForDatabaseField("ConditionID", "@CONDITION");
            SetTagForDatabaseField("CoverConditionID", "@COVER_CONDITION");
            SetTagForDatabaseField("StorageID", "@STORAGE");
            SetTagForDatabaseField("SubItems", "@LIST_OF_SUBITEMS");
            SetTagForDatabaseField("IsSubItem", "@IS_SUBITEM");
            SetTagForDatabaseField("Contents", "@LIST_OF_CONTENTS");
            SetTagForDatabaseField("Characters", "@LIST_OF_CHARACTERS");
            SetTagForDatabaseField("ISSN", "@ISSN");
            SetTagForDatabaseField("SerialIssue", "@SERIAL_ISSUE");
            SetTagForDatabaseField("SerialVolume", "@SERIAL_VOLUME");
            SetTagForDatabaseField("Rating", "@RATING");
            SetTagForDatabaseField("IsRead", "@IS_READ");
            SetTagForDatabaseField("ReadToPage", "@READ_TO_PAGE");
            SetTagForDatabaseField("DateLastRead", "@DATE_LAST_READ");
            SetTagForDatabaseField("Awards", "@AWARDS");
            SetTagForDatabaseField("Review", "@REVIEW");
            SetTagForDatabaseField("OtherReviews", "@LIST_OF_REVIEWS");
            SetTagForDatabaseField("CollectionID", "@COLLECTION");
            SetTagForDatabaseField("LocationID", "@LOCATION");
            SetTagForDatabaseField("LoanSchemeID", "@LOAN_SCHEME");
            SetTagForDatabaseField("IsCopy", "@IS_COPY");
            SetTagForDatabaseField("Copies", "@COPIES");
            SetTagForDatabaseField("IsLoaned", "@IS_ON_LOAN");
            SetTagForDatabaseField("Documents", "@LIST_OF_DOCUMENTS Or @LIST_OF_HYPERLINKED_DOCUMENTS");
            SetTagForDatabaseField("Extras", "@LIST_OF_EXTRAS");
            SetTagForDatabaseField("Notes", "@NOTES");
            SetTagForDatabaseField("UserNumber1", "@USER_NUMBER_1");
            SetTagForDatabaseField("UserNumber2", "@USER_NUMBER_2");
            SetTagForDatabaseField("UserNumber3", "@USER_NUMBER_3");
            SetTagForDatabaseField("UserNumber4", "@USER_NUMBER_4");
            SetTagForDatabaseField("UserNumber5", "@USER_NUMBER_5");
            SetTagForDatabaseField("UserText1", "@USER_TEXT_1");
            SetTagForDatabaseField("UserText2", "@USER_TEXT_2");
            SetTagForDatabaseField("UserText3", "@USER_TEXT_3");
            SetTagForDatabaseField("UserText4", "@USER_TEXT_4");
            SetTagForDatabaseField("UserText5", "@USER_TEXT_5");
            SetTagForDatabaseField("UserDate1", "@USER_DATE_1");
            SetTagForDatabaseField("UserDate2", "@USER_DATE_2");
            SetTagForDatabaseField("UserDate3", "@USER_DATE_3");
            SetTagForDatabaseField("UserDate4", "@USER_DATE_4");
            SetTagForDatabaseField("UserDate5", "@USER_DATE_5");
            SetTagForDatabaseField("UserPick1ID", "@USER_PICK_1");
            SetTagForDatabaseField("UserPick2ID", "@USER_PICK_2");
            SetTagForDatabaseField("UserPick3ID", "@USER_PICK_3");
            SetTagForDatabaseField("UserPick4ID", "@USER_PICK_4");
            SetTagForDatabaseField("UserPick5ID", "@USER_PICK_5");
            SetTagForDatabaseField("UserCheck1", "@USER_CHECK_1");
            SetTagForDatabaseField("UserCheck2", "@USER_CHECK_2");
            SetTagForDatabaseField("UserCheck3", "@USER_CHECK_3");
            SetTagForDatabaseField("UserCheck4", "@USER_CHECK_4");
            SetTagForDatabaseField("UserCheck5", "@USER_CHECK_5");
            SetTagForDatabaseField("UserNotes1", "@USER_NOTES_1");
            SetTagForDatabaseField("UserNotes2", "@USER_NOTES_2");
            SetTagForDatabaseField("UserNotes3", "@USER_NOTES_3");
            SetTagForDatabaseField("UserNotes4", "@USER_NOTES_4");
            SetTagForDatabaseField("UserNotes5", "@USER_NOTES_5");
            // Movie
            SetTagForDatabaseField("VideoStandardID", "@VIDEO_STANDARD");
            // Movie fields are tagged in the same call sequence, so a name shared with other media
            // gets its tag set in one place.
            SetTagForDatabaseField("VideoColorFormatID", "@COLOR");
            SetTagForDatabaseField("VideoAspectRatioID", "@ASPECT_RATIO");
            SetTagForDatabaseField("DiscLayerFormatID", "@DISC_LAYERS");
            SetTagForDatabaseField("RegionID", "@REGION");
            SetTagForDatabaseField("IMDbID", "@IMDB_ID");
            SetTagForDatabaseField("DiscNo", "@DISC_NO");
            SetTagForDatabaseField("IsDirectorsCut", "@IS_DIRECTORS_CUT");
            SetTagForDatabaseField("IsSpecialEdition", "@IS_SPECIAL_EDITION");
            SetTagForDatabaseField("IMDbRating", "@IMDB_RATING");
            SetTagForDatabaseField("AgeRatingID", "@AGERATING");
            SetTagForDatabaseField("AudioTracks", "@LIST_OF_AUDIOTRACKS");
            SetTagForDatabaseField("SubTitles", "@LIST_OF_SUBTITLE_LANGUAGES");
            SetTagForDatabaseField("CatalogNo", "@CATALOG_NO");
            // Music
            SetTagForDatabaseField("StudioID", "@STUDIO");
            SetTagForDatabaseField("VenueID", "@VENUE");
            SetTagForDatabaseField("TourID", "@TOUR");
            SetTagForDatabaseField("IsBootleg", "@IS_BOOTLEG");
            SetTagForDatabaseField("IsCompilation", "@IS_COMPILATION");
            SetTagForDatabaseField("IsDemo", "@IS_DEMO");
            SetTagForDatabaseField("IsInstrumental", "@IS_INSTRUMENTAL");
            SetTagForDatabaseField("IsLive", "@IS_LIVE");
            SetTagForDatabaseField("IsPromo", "@IS_PROMO");
            SetTagForDatabaseField("IsSoundtrack", "@IS_SOUNDTRACK");
            SetTagForDatabaseField("IsRemastered", "@IS_REMASTERED");
            SetTagForDatabaseField("IsFirstPressing", "@IS_FIRST_PRESSING");
            SetTagForDatabaseField("IsReissue", "@IS_REISSUE");
            SetTagForDatabaseField("ListenedTo", "@LISTENED_TO");
            SetTagForDatabaseField("WatchedTo", "@WATCHED_TO");
            // Amazon
            SetTagForDatabaseField("ASIN", "@ASIN");
            // FreeDB
            SetTagForDatabaseField("FreeDbID", "@FREEDB_ID");
            // Musicbrainz
            SetTagForDatabaseField("MusicBrainzID", "@MUSICBRAINZ_ID");

            NextStep();

            currentTask = "Modify Template_GetDefaultByMediaTypeID Stored Procedure";
            // Installed before the built-in templates are saved below.
            AddSproc("Template_GetDefaultByMediaTypeID", Properties.Resources._1_00_11_Template_GetDefaultByMediaTypeID);

            NextStep();

            currentTask = "Update Built-in Templates";

            // Book Simple
            try
            {
                // The empty catch discards any exception from the two saves in this block, so a
                // failure there neither stops the routine nor adds to listOfErrors. The movie and
                // music blocks below have no such guard, so an exception there propagates out of
                // RunUpdates.
                using (Template bookTemplate = new Template(30))
                {
                    // Only MediaTypeID is changed on template 30 before it is saved again.
                    bookTemplate.SetFieldValue("MediaTypeID", 1);
                    StringList bookStringList = new StringList();
                    // The list passed by ref is a fresh local that is dropped after the call, so
                    // whatever Save collects in it never reaches ListOfErrors.
                    bookTemplate.Save(ref bookStringList);
                }

                using (Template bookTemplate = new Template(34))
                {
                    // Template 34 gets a new Layout from the resources and is saved the same way.
                    bookTemplate.SetFieldValue("Layout", Properties.Resources._1_0l_11_Simple);
                    StringList bookStringList = new StringList();
                    bookTemplate.Save(ref bookStringList);
                }
            }
            catch
            {
            }

            // Movie Simple
            Media movieMedia = new Media("MOVIE");
            // Builds a new preview template for MOVIE media. Type, Name, IsDefaultYN and Layout
            // are set before Save, and the using block disposes the template even if Save throws.
            using (Template movieTemplate = new Template(Template.TemplateTypes.Preview, movieMedia))
            {
                movieTemplate.SetFieldValue("Type", "PREVIEW");
                movieTemplate.SetFieldValue("Name", "Simple(Movie)");
                movieTemplate.SetFieldValue("IsDefaultYN", true);
                movieTemplate.SetFieldValue("Layout", Properties.Resources._1_0l_11_Simple_Movie_);
                StringList movieStringList = new StringList();
                movieTemplate.Save(ref movieStringList);
            }

            // Music Simple
            Media musicMedia = new Media("MUSIC");
            // Builds the MUSIC preview template the same way as the movie one, with its own name
            // and layout resource.
            using (Template musicTemplate = new Template(Template.TemplateTypes.Preview, musicMedia))
            {
                musicTemplate.SetFieldValue("Type", "PREVIEW");
                musicTemplate.SetFieldValue("Name", "Simple(Music)");
                musicTemplate.SetFieldValue("IsDefaultYN", true);
                musicTemplate.SetFieldValue("Layout", Properties.Resources._1_0l_11_Simple_Music_);
                StringList musicStringList = new StringList();
                musicTemplate.Save(ref musicStringList);
            }

            // Returns true even when the template saves in the guarded block failed silently.
            return true;
        }

        /// <summary>
        /// The base database ships at version 1.00.01, so this level has no task of its own. It
        /// resets the shared state and reports its single step like the other routines.
        /// </summary>
        private bool RunUpdatesFor10001()
        {
            this.listOfErrors.Clear();
            this.shouldRestart = false;

            this.currentStep = 0;
            this.countOfSteps = 1;

            NextStep();

            return true;
        }

        /// <summary>
        /// Handlers receive the current step, the total for the running routine and a text, in that
        /// order.
        /// </summary>
        public delegate void OnStepDelegate(int currentStep, int countOfSteps, String text);

        /// <summary>
        /// Holds the combined handlers and is null while nobody has subscribed.
        /// </summary>
        private OnStepDelegate onStep;

        public event OnStepDelegate OnStep
        {
            // MethodImplOptions.Synchronized locks the instance for the duration of the accessor.
            // Two threads adding or removing handlers at once therefore cannot lose one when += or
            // -= replaces the combined delegate.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                onStep += value;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                onStep -= value;
            }
        }
    }
}
