/*
 * Copies a book catalogue from an Access database, read through the Jet OLE DB provider, into the
 * library's own database, and then adds the catalogue's borrowers and their loans. Import is the
 * entry point. It checks that the source opens, can empty the target after a confirmation dialog,
 * and reads every book row. For each row it gathers authors, categories, pictures and code-table
 * text over one shared open connection, then saves the row as a new item or as a copy of an
 * already imported master. A dictionary from source book ID to new item ID, filled during the book
 * pass, goes to GetBorrowers and GetLoans so each loan can point at the new item. Progress goes
 * out through OnItemImported, and the public IsCancelled flag is read between rows to stop early.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using Microsoft.Win32;

namespace LE
{
    /// <summary>
    /// Class providing data import facilities for the BookCollection
    /// application.
    /// </summary>
    internal class BookCollectionImport
    {
        #region Constants
        //Registry keys and values for locating information about BookCollection installation
        private const string REGISTRY_KEY = "Software\\Portable Software\\Book Collection";
        /// <summary>
        /// The value holds the full path of the source database file, not a folder:
        /// GetBookCollectiomPathFromRegistry returns it only if that file exists, and
        /// AddPicturesForBook takes its directory to find the pictures folder.
        /// </summary>
        private const string REGISTRY_VALUE = "DatabaseDir";

        //BOOKCOLLECTION CONNECTION STRING
        private const string TEXT_CONNECTIONSTRING = "Provider=Microsoft.Jet.OLEDB.4.0; Data Source=@PATH";

        //Import status message
        private const string TEXT_IMPORTSTATUS = "Importing item {0} of {1}.";
        /// <summary>
        /// Both status formats take the one-based position and then the total, so the third of ten
        /// rows reads "Importing item 3 of 10.".
        /// </summary>
        private const string TEXT_IMPORTBORROWERSTATUS = "Importing borrower {0} of {1}.";

        /*SQL*/
        //TESTING CONNECTION
        private const string SQL_TESTCONNECTION = "SELECT Version, CollectionName FROM System";
        //DEALING WITH BookCollection BOOKS
        private const string SQL_GETALLBOOKS = "SELECT * FROM Book ORDER BY MasterCopyID ASC";
        private const string SQL_GETCODEVALUE = "SELECT TextValue1, TextValue2 FROM Code WHERE ID = @ID";
        private const string SQL_GETAUTHORS = " SELECT A.Surname, A.Forenames FROM Author A, AuthorLink WHERE AuthorLink.BookID = @BOOKID AND A.ID = AuthorLink.AuthorID";
        private const string SQL_GETSUBCATEGORIES = " SELECT C.Description FROM CategoryLink CL, Category C WHERE CL.BookID = @BOOKID AND C.ID = CL.CategoryID AND C.MainCategoryID = @CATEGORYID";
        /// <summary>
        /// Rows come back sorted on MainPictureYN, and AddPicturesForBook adds them to the import
        /// object in that order.
        /// </summary>
        private const string SQL_GETPICTURES = " SELECT Description, FileName, MainPictureYN FROM PictureLink WHERE BookID = @BOOKID ORDER BY MainPictureYN";

        //DEALING WITH BookCollection BORROWERS
        private const string SQL_GETBORROWERS = "SELECT ID, \t    Surname,\t    Forenames,\t    Initials,\t    Address,\t    Email,\t    Code,\t    Notes,\t    Phone FROM Borrower WHERE DeletedYN = 0";
        /// <summary>
        /// Label written ahead of the source address when the address is kept in the new user's
        /// notes.
        /// </summary>
        private const string TEXT_ORIGINALADDRESS = "Original Address:";
        /// <summary>
        /// Imported users are identified only by belonging to the role with the name in
        /// TEXT_MEMBERSHIPROLE. GetOrAddMembershipRole and DeleteImportedUsers both look the role
        /// up by that name, so renaming it stops earlier imported users from being found or
        /// deleted.
        /// </summary>
        private const string SQL_GETMEMBERHSIPROLE = "SELECT ID FROM MembershipRole WHERE Name = @NAME";
        private const string TEXT_MEMBERSHIPROLE = "Book Collection User";
        private const string TEXT_MEMBERSHIPROLEDESCRIPTION = "Default role created by Book Collection import.";
        /// <summary>
        /// Looked up by the name in TEXT_LOANSCHEME; GetOrAddLoanScheme creates the scheme when
        /// this returns no row.
        /// </summary>
        private const string SQL_GETLOANSCHEME = "SELECT ID FROM LoanScheme WHERE Name = @NAME";
        private const string TEXT_LOANSCHEME = "Book Collection Scheme";
        private const string TEXT_LOANSCHEMEDESCRIPTION = "Default scheme created by Book Collection import.";
        //EMPTY DATABASE
        private const string SQL_DELETEIMPORTEDUSERS = "DELETE FROM [USER] WHERE MembershipRoleID = @ID";
        /// <summary>
        /// Removes the transactions of every user in the imported role. It has to run before
        /// SQL_DELETEIMPORTEDUSERS, because once those users are gone the subquery matches nothing
        /// and their transactions would stay.
        /// </summary>
        private const string SQL_DELETELOANS = "DELETE FROM UserTransaction WHERE UserTransaction.UserID IN (SELECT ID FROM [User] U WHERE U.MembershipRoleID = @MEMBERSHIPROLEID)";

        //CONSTANTS
        private const string PATH_IMAGESFOLDER = "Images";
        private const string SQL_LOANSFORBORROWER = "SELECT ID, \tBorrowerID, \tBookID, \tStartDate, \tDueDate, \tReturnedDate \tFROM BookLoan WHERE BorrowerID = @BORROWERID";
        /// <summary>
        /// Writes one loan into the target database with Type fixed to 'LOAN' and ParentID fixed to
        /// -1. Every other value is bound through the DataObject parameters that GetLoans adds, and
        /// the tabs and line break are only whitespace inside the SQL text.
        /// </summary>
        private const string SQL_ADDLOANFORBORROWER = "INSERT INTO UserTransaction(Type,						" +
                                                                           "ParentID,					" +
                                                                           "CollectionItemID,		" +
                                                                           "UserID,					" +
                                                                           "LoanSchemeID,		" +
                                                                           "Description,			" +
                                                                           "OverdueFeeRate,		" +
                                                                           "StartDate,				" +
                                                                           "DueDate,					" +
                                                                           "ReturnedDate,		" +
                                                                           "IsSettled) VALUES \r\n" +
                                                                           "('LOAN',					" +
                                                                           "-1,									" +
                                                                           "@CollectionItemID,	" +
                                                                           "@UserID,						" +
                                                                           "@LoanSchemeID,			" +
                                                                           "@Title,							" +
                                                                           "@OverdueFeeRate,		" +
                                                                           "@StartDate,					" +
                                                                           "@DueDate,							" +
                                                                           "@ReturnedDate,		" +
                                                                           "@IsSettled)";
        /// <summary>
        /// GetLoans uses this with either flag value, while UpdateLoanStatus only ever passes true.
        /// </summary>
        private const string SQL_SETLOANSTATUS = "UPDATE CollectionItem SET IsLoaned = @IsOnLoan WHERE ID = @CollectionItemID";
        /// <summary>
        /// Matches every open transaction in the target, whether or not it came from this import.
        /// </summary>
        private const string SQL_ALLLOANEDITEMS = "SELECT CollectionItemID FROM UserTransaction WHERE ReturnedDate IS NULL";

        //LOANING
        private const int VALUE_DEFAULTLOANPERIOD = 14;
        #endregion

        #region Variables
        /// <summary>
        /// Guards Dispose so that listOfCollections is released at most once.
        /// </summary>
        private bool disposed = false;
        /// <summary>
        /// Stays -1 until the caller sets CollectionID, and is copied into every import object's
        /// CollectionItemID.
        /// </summary>
        private int collectionID = -1;

        /// <summary>
        /// Path of the source database file; it must be set before TestConnection or Import, since
        /// both build their connection string from it.
        /// </summary>
        private string importFilename = null;

        /// <summary>
        /// Raised once for each saved book and once for each borrower with a non-empty surname,
        /// before that borrower is saved.
        /// </summary>
        public event OnItemImportedDelegate OnItemImported = null;
        /// <summary>
        /// progress is a whole percent computed from the rows already finished, so for four rows
        /// the values are 0, 25, 50 and 75, and it stays below 100.
        /// </summary>
        public delegate void OnItemImportedDelegate(string title, string status, int progress);

        /// <summary>
        /// Only asks for emptying; Import still shows a confirmation form, and the target is
        /// emptied only if the form reports that the user agreed.
        /// </summary>
        private bool emptyDatabase = false;
        /// <summary>
        /// Import sets this to true at the start and back to false just before it returns true.
        /// </summary>
        private bool isImporting = false;
        /// <summary>
        /// Import clears this at the start, and the book, borrower and loan loops each check it at
        /// the top of every row, so a cancel takes effect only once the current row is done.
        /// </summary>
        private bool isCancelled = false;

        /// <summary>
        /// Created in Open and disposed by Dispose(true).
        /// </summary>
        private CollectionList listOfCollections = null;

        //debugging
        private bool isDebug = false;
        /// <summary>
        /// Gets entries only while isDebug is true, and Open is the only place that assigns
        /// isDebug.
        /// </summary>
        private StringList debugOutput = null;
        #endregion

        #region Construction and Destruction
        /// <summary>
        /// Default constructor
        /// </summary>
        public BookCollectionImport()
        {
            // Open creates the collection and debug lists, so both exist before any property or
            // import method runs.
            this.Open();
        }

        /// <summary>
        /// Destructor for the class
        /// </summary>
        ~BookCollectionImport()
        {
            // Passes false so that the finalizer thread never touches the managed list, which may
            // already have been finalized.
            this.Dispose(false);
        }

        public void Dispose()
        {
            this.Dispose(true);
            // After an explicit Dispose the finalizer has nothing left to do, so it is suppressed.
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool isDisposing)
        {
            if (!this.disposed)
                if (isDisposing)
                {
                    // The managed list is released only on the Dispose() path, never from the
                    // finalizer.
                    if (this.listOfCollections != null)
                        this.listOfCollections.Dispose();
                }

            // Set on both paths so that a later Dispose call does nothing.
            this.disposed = true;
        }
        #endregion

        #region Virtual Parent Implementations

        #region Open
        /// <summary>
        /// Opens a new Item, with all the appropriate member variables
        /// </summary>
        private void Open()
        {
            this.listOfCollections = new CollectionList();

            //debugging
            this.debugOutput = new StringList();
            // IsDebug has no setter, so this false value stays in force for the life of the
            // object.
            this.isDebug = false;
        }
        #endregion

        #endregion

        #region Import
        /// <summary>
        /// Locates and returns the path to the currently installed BookCollection
        /// database.
        /// </summary>
        /// <returns>String value containing the path.</returns>
        public string GetBookCollectiomPathFromRegistry()
        {
            try
            {
                RegistryKey rkey = Registry.CurrentUser;
                // Opens the current user's key read-only. If the key is missing, OpenSubKey
                // returns null and the GetValue call below throws, which ends in the catch.
                rkey = rkey.OpenSubKey(BookCollectionImport.REGISTRY_KEY, false);
                object o = rkey.GetValue(BookCollectionImport.REGISTRY_VALUE);
                rkey.Close();

                // The value must name an existing file; a stale path is treated the same as no
                // entry.
                if (Helper.DoesFileExist(o.ToString()))
                    return o.ToString();
                else
                    return String.Empty;
            }
            catch
            {
                // Every failure, such as a missing key, a missing value or an unreadable path,
                // comes back as an empty string, which callers treat as not found.
                return String.Empty;
            }
        }

        /// <summary>
        /// Gets and sets the path to the BookCollection database.
        /// </summary>
        public string ImportFilename
        {
            get
            {
                return this.importFilename;
            }
            set
            {
                // No check is made here; a bad path only shows up when TestConnection or Import
                // tries to open it.
                this.importFilename = value;
            }
        }

        /// <summary>
        /// Returns a value indicating whether or not the database to be imported
        /// must be emptied before import.
        /// </summary>
        public bool EmptyDatabase
        {
            get
            {
                return this.emptyDatabase;
            }
            set
            {
                // Read only by Import, once, before any book is read.
                this.emptyDatabase = value;
            }
        }

        /// <summary>
        /// Returns a value indicating whether the import is underway.
        /// </summary>
        public bool IsImporting
        {
            get
            {
                return this.isImporting;
            }
            set
            {
                this.isImporting = value;
            }
        }

        /// <summary>
        /// Returns a value indication whether or not the import was cancelled.
        /// </summary>
        public bool IsCancelled
        {
            get
            {
                return this.isCancelled;
            }
            set
            {
                // Can be set while Import runs, for example from an OnItemImported handler, and is
                // picked up at the next row of whichever loop is active.
                this.isCancelled = value;
            }
        }

        /// <summary>
        /// Returns a list of all the collections in the database
        /// </summary>
        public CollectionList ListOfCollections
        {
            get
            {
                return this.listOfCollections;
            }
            set
            {
                this.listOfCollections = value;
            }
        }

        /// <summary>
        /// Returns the ID value of the collection to which the items will be added.
        /// </summary>
        public int CollectionID
        {
            get
            {
                return this.collectionID;
            }
            set
            {
                // Not checked for validity here; the value goes to each import object unchanged.
                this.collectionID = value;
            }
        }
        #endregion

        #region Debugging
        /// <summary>
        /// Returns a value indicating whether or not the application is
        /// operating in debug mode.
        /// </summary>
        public bool IsDebug
        {
            get
            {
                return this.isDebug;
            }
        }

        /// <summary>
        /// Returns debug output.
        /// </summary>
        public StringList DebugOutput
        {
            get
            {
                return this.debugOutput;
            }
        }
        #endregion

        #region Connection
        /// <summary>
        /// Tests the connection to the underlying database
        /// </summary>
        /// <param name="listOfErrors">List of error messages.</param>
        /// <returns>Boolean value indicating success or failure.</returns>
        public bool TestConnection(ref StringList listOfErrors)
        {
            string connectionString = BookCollectionImport.TEXT_CONNECTIONSTRING;
            // With no path set the token is replaced with nothing, and the open fails, which is
            // caught below.
            connectionString = connectionString.Replace("@PATH", this.importFilename);

            DataTable dataTable = new DataTable();
            try
            {
                using (OleDbConnection connection = new OleDbConnection(connectionString))
                {
                    // The query needs a System table with Version and CollectionName columns, so a
                    // file that opens but lacks them also fails the test.
                    using (OleDbCommand command = new OleDbCommand(BookCollectionImport.SQL_TESTCONNECTION, connection))
                    {
                        // Open the Connection, and generate the DataReader
                        connection.Open();

                        using (OleDbDataAdapter adapter = new OleDbDataAdapter(command))
                        {
                            // Update the DataSet using this Command
                            adapter.Fill(dataTable);
                        }
                    }
                }
            }
            catch (Exception e)
            {
                // Only the exception message is kept; the caller reads it from listOfErrors.
                listOfErrors.Add(e.Message);
                return false;
            }
            finally
            {
                // Runs whether or not the fill succeeded, so the table is released on both paths.
                if (dataTable != null)
                    dataTable.Dispose();
            }

            // The rows fetched are never inspected: success only means the file opened and the
            // query ran.
            return true;
        }
        #endregion

        #region Book Import

        #region Import
        /// <summary>
        /// Imports a book collection file into the current database.
        /// </summary>
        /// <param name="listOfErrors">List of error messages.</param>
        /// <returns>Boolean value signifying success or failure of the operation.</returns>
        public bool Import(ref StringList listOfErrors)
        {
            // Returns before anything in the target has changed, so a bad file leaves the library
            // untouched.
            if (!this.TestConnection(ref listOfErrors))
                return false;

            string progressStatus = String.Empty;
            // Clears any cancel left over from an earlier run of this same object.
            this.isCancelled = false;

            this.isImporting = true;

            //Do we need to empty the database first?
            if (this.emptyDatabase)
            {
                //We need to display a warning
                using (DelimitedFileImportConfirmationForm confirmForm = new DelimitedFileImportConfirmationForm())
                {
                    // Modal, so the import waits here until the user answers; if the user
                    // declines, the import goes on without emptying anything.
                    confirmForm.ShowDialog();
                    if (confirmForm.EmptyDatabase)
                    {
                        // Emptying happens first, and the users held in the import role are then
                        // removed along with their transactions by DeleteImportedUsers.
                        DatabaseUpdate.EmptyDatabase();
                        this.DeleteImportedUsers();
                    }
                }
            }

            string connectionString = BookCollectionImport.TEXT_CONNECTIONSTRING;
            connectionString = connectionString.Replace("@PATH", this.importFilename);

            DataTable dataTable = new DataTable();
            // Declared outside a using block because it must stay open for every helper query
            // during the book loop; it is disposed after the loop ends.
            OleDbConnection connection = null;
            try
            {
                connection = new OleDbConnection(connectionString);
                using (OleDbCommand command = new OleDbCommand(BookCollectionImport.SQL_GETALLBOOKS, connection))
                {
                    // Open the Connection, and generate the DataReader
                    connection.Open();

                    using (OleDbDataAdapter adapter = new OleDbDataAdapter(command))
                    {
                        // Update the DataSet using this Command
                        adapter.Fill(dataTable);
                    }
                }
            }
            catch (Exception e)
            {
                if (connection != null)
                    connection.Dispose();
                // On this path the method returns without clearing isImporting.
                listOfErrors.Add(e.Message);
                return false;
            }

            //Let's keep track of the IDs of the newly inserted items.
            Dictionary<int, int> listOfBookIDs = new Dictionary<int, int>();

            foreach (DataRow dataRow in dataTable.Rows)
            {
                // Every source ID starts at -1. Later, ContainsKey tells whether a book belongs to
                // this source, and a value other than -1 means it has been saved and shows its new
                // ID.
                listOfBookIDs.Add(Convert.ToInt32(dataRow["ID"]), -1);
            }


            //Load our temp database, and import records from Book Collection
            int index = 0;
            int itemCount = dataTable.Rows.Count;
            int pc = 0;

            foreach (DataRow dataRow in dataTable.Rows)
            {
                // Stops before the next book; books already saved remain in the target.
                if (this.IsCancelled)
                    break;
                if (License.IsMaximumNoOfCollectionItemsExceeded())
                {
                    UI.ShowErrorDialog(License.ERROR_FEATUREMAXIMUMVALUE);
                    break;
                }

                #region Parameter Setting
                CollectionItemImportObject importObject = new CollectionItemImportObject();
                importObject.OverwriteFields = true;
                // Every item goes to the collection held in collectionID, which is -1 unless the
                // caller changed it.
                importObject.CollectionItemID = this.collectionID;
                string value = String.Empty;
                string temp = String.Empty;

                int bookID = Convert.ToInt32(dataRow["ID"]);
                // These helpers run queries on the shared open connection. Their return values are
                // not checked, so a failure only adds a message or leaves that part of the item
                // empty.
                this.AddAuthorsForBook(bookID, importObject, connection, ref listOfErrors);
                this.AddCategoriesForBook(bookID, dataRow, importObject, connection, ref listOfErrors);
                this.AddPicturesForBook(bookID, importObject, connection, ref listOfErrors);

                //Work from dataTable items

                //AcquiredDate
                importObject.Add("DATEOFPURCHASE", dataRow["AcquiredDate"].ToString());

                //AcquiredFrom
                if (dataRow["AcquiredFromID"].ToString().Trim() != String.Empty)
                {
                    // Source columns ending in ID refer to the Code table; GetValueForCode turns
                    // each one into its text, and that text is what the import object receives.
                    int dataID = Convert.ToInt32(dataRow["AcquiredFromID"]);
                    temp = this.GetValueForCode(dataID, connection);
                    importObject.Add("PURCHASEVENDORID", temp);
                }

                //AcquisitionCost
                importObject.Add("COSTOFPURCHASE", dataRow["AcquisitionCost"].ToString());

                //BarCode
                importObject.Add("BARCODE", dataRow["BarCode"].ToString());

                //CollectableYN
                if (this.IsValidBool(dataRow["CollectableYN"]))
                    importObject.Add("ISCOLLECTABLE", this.GetBooleanFromValue(dataRow["CollectableYN"].ToString()));

                //Edition
                importObject.Add("EDITION", dataRow["Edition"].ToString());

                //FilePath
                importObject.Add("NAMEOFELECTRONICFILE", dataRow["FilePath"].ToString());

                //FormatID
                int dataCategoryID = Convert.ToInt32(dataRow["FormatID"]);
                // FormatID is converted directly, without the blank check used for AcquiredFromID;
                // a value of 0 or -1 gives empty text.
                temp = this.GetValueForCode(dataCategoryID, connection);
                importObject.Add("FORMATID", temp);

                //Height
                importObject.Add("HEIGHT", dataRow["Height"].ToString());

                //IllustratedYN
                if (this.IsValidBool(dataRow["IllustratedYN"]))
                    importObject.Add("ISILLUSTRATED", this.GetBooleanFromValue(dataRow["IllustratedYN"].ToString()));

                //InclusionID
                if (dataRow["InclusionID"].ToString().Trim() != String.Empty)
                {
                    int dataID = Convert.ToInt32(dataRow["InclusionID"]);
                    temp = this.GetValueForCode(dataID, connection);

                    // An inclusion becomes an extra item only when its code has text.
                    if (temp != String.Empty)
                    {
                        ExtraItemImportObject extraItem = new ExtraItemImportObject(temp);
                        importObject.ListOfExtraItems.Add(extraItem);
                    }
                }

                //ISBN
                importObject.Add("ISBN", dataRow["ISBN"].ToString());

                //Language
                int languageID = Convert.ToInt32(dataRow["LanguageID"]);
                temp = this.GetValueForCode(languageID, connection);
                importObject.Add("LANGUAGEID", temp);

                //LastRead
                importObject.Add("DATELASTREAD", dataRow["LastRead"].ToString());

                //Location
                int locationID = Convert.ToInt32(dataRow["LocationID"]);
                temp = this.GetValueForCode(locationID, connection);
                importObject.Add("LOCATIONID", temp);

                //Notes
                importObject.Add("NOTES", dataRow["Notes"].ToString());

                //PageCount
                importObject.Add("NOOFPAGES", dataRow["PageCount"].ToString());

                //PrintedYN
                bool printedYN = false;
                // bool.TryParse accepts only the text forms of true and false; any other text
                // leaves printedYN false, so ISELECTRONIC becomes "True".
                bool.TryParse(dataRow["PrintedYN"].ToString(), out printedYN);
                importObject.Add("ISELECTRONIC", (!printedYN).ToString());

                //Printing
                importObject.Add("PRINTING", dataRow["Printing"].ToString());

                //PublishedDate
                importObject.Add("DATEOFPUBLICATION", dataRow["PublishedDate"].ToString());

                //PublisherID
                int publisherID = Convert.ToInt32(dataRow["PublisherID"]);
                temp = this.GetValueForCode(publisherID, connection);
                importObject.Add("PUBLISHERID", temp);

                //RatingValue
                importObject.Add("RATING", dataRow["RatingValue"].ToString());

                //ReadYN
                if (this.IsValidBool(dataRow["ReadYN"]))
                    importObject.Add("ISREAD", this.GetBooleanFromValue(dataRow["ReadYN"].ToString()));

                //Reference
                importObject.Add("CODE", dataRow["Reference"].ToString());

                //ResaleValue
                importObject.Add("SELLINGPRICE", dataRow["ResaleValue"].ToString());

                //RunningTime
                importObject.Add("RUNNINGTIME", dataRow["RunningTime"].ToString());

                //StatusID
                int statusID = Convert.ToInt32(dataRow["StatusID"]);
                // The source status code is stored as the item's condition.
                temp = this.GetValueForCode(statusID, connection);
                importObject.Add("CONDITIONID", temp);

                //SubTitle
                importObject.Add("SUBTITLE", dataRow["SubTitle"].ToString());

                //Summary
                importObject.Add("SUMMARY", dataRow["Summary"].ToString());

                //Title
                importObject.Add("TITLE", dataRow["Title"].ToString());

                //User1Memo
                importObject.Add("USERNOTES1", dataRow["User1Memo"].ToString());

                //User1PickID
                if (!Convert.IsDBNull(dataRow["User1PickID"]))
                {
                    int dataID = Convert.ToInt32(dataRow["User1PickID"]);
                    temp = this.GetValueForCode(dataID, connection);
                    importObject.Add("USERPICK1ID", temp);
                }

                //User1Text
                importObject.Add("USERTEXT1", dataRow["User1Text"].ToString());

                //User1YN
                if (this.IsValidBool(dataRow["User1YN"]))
                    importObject.Add("USERCHECK1", this.GetBooleanFromValue(dataRow["User1YN"].ToString()));

                //User2Memo
                importObject.Add("USERNOTES2", dataRow["User2Memo"].ToString());

                //User2PickID
                if (!Convert.IsDBNull(dataRow["User2PickID"]))
                {
                    int dataID = Convert.ToInt32(dataRow["User2PickID"]);
                    temp = this.GetValueForCode(dataID, connection);
                    importObject.Add("USERPICK2ID", temp);
                }

                //User2Text
                importObject.Add("USERTEXT2", dataRow["User2Text"].ToString());

                //User2YN
                if (this.IsValidBool(dataRow["User2YN"]))
                    importObject.Add("USERCHECK2", this.GetBooleanFromValue(dataRow["User2YN"].ToString()));

                //Volume
                importObject.Add("VOLUME", dataRow["Volume"].ToString());

                //Website
                string url = dataRow["Website"].ToString();
                // An empty Website value adds no link.
                if (url != String.Empty)
                {
                    LinkImportObject linkImportObject = new LinkImportObject("New website", url);
                    importObject.ListOfLinks.Add(linkImportObject);
                }

                //Width
                importObject.Add("WIDTH", dataRow["Width"].ToString());
                #endregion

                #region Object WriteData
                CollectionItem collectionItem = null;
                // Every imported item, master or copy, is saved with the PRINT media type.
                Media media = new Media("PRINT");
                bool returnValue = true;
                try
                {
                    int MasterCopyID = 0;
                    // A non-numeric or empty MasterCopyID leaves the value at 0, which counts as a
                    // master.
                    if (Int32.TryParse(dataRow["MasterCopyID"].ToString(), out MasterCopyID))
                        MasterCopyID = Convert.ToInt32(dataRow["MasterCopyID"]);

                    // A positive MasterCopyID marks the row as a copy, and returnValue then
                    // decides whether it is saved as a master or attached as a copy.
                    if (MasterCopyID > 0)
                    {
                        returnValue = false;

                        int id = -1;
                        // Example: book 9 with MasterCopyID 7, where book 7 was saved as item 120,
                        // finds 120 and becomes a copy. If book 7 was not in this source or is not
                        // yet saved, id stays -1 and book 9 is saved as a master.
                        if (listOfBookIDs.ContainsKey(MasterCopyID))
                            listOfBookIDs.TryGetValue(MasterCopyID, out id);

                        //Check if we have the value
                        if (id == -1)
                            returnValue = true;
                    }

                    // Sorting on MasterCopyID puts rows with a MasterCopyID of zero before rows
                    // that point to a master, so masters are normally saved before their copies
                    // are reached.
                    if (returnValue)
                    {
                        //There are no Book Collection master copies, or we are not able to locate a master
                        //of this copy - we need to import this as a master copy.
                        collectionItem = CollectionItemFactory.New(media, importObject, ref listOfErrors);
                        // The factory builds the item from the import object, and Save writes it.
                        collectionItem.Save(ref listOfErrors);

                        // The new ID is recorded so that GetLoans can find the item for loans of
                        // this book ID.
                        if (listOfBookIDs.ContainsKey(bookID))
                        {
                            int id = collectionItem.GetIDOfItem();
                            listOfBookIDs[bookID] = id;
                        }

                    }
                    else
                    {
                        //We are able to locate a master of this copy - we need to import this as a copy.
                        MasterCopyID = Convert.ToInt32(dataRow["MasterCopyID"]);

                        // Repeats the earlier lookup, which already found a master ID other than
                        // -1 for this branch.
                        int id = -1;
                        if (listOfBookIDs.ContainsKey(MasterCopyID))
                            listOfBookIDs.TryGetValue(MasterCopyID, out id);

                        CollectionItemFactory factory = new CollectionItemFactory();
                        // The factory gives a form for a new item tied to the master's new ID. The
                        // item whose ID the form reports is then filled from the import object and
                        // saved.
                        using (CollectionItemForm form = factory.GetFormForNewItem(media, id, true))
                        {
                            collectionItem = factory.GetObjectForItem(form.ID);
                            collectionItem.UpdateFromImportObject(importObject, collectionItem.ID, media, ref listOfErrors);
                            collectionItem.Save(ref listOfErrors);
                            listOfBookIDs[bookID] = collectionItem.GetIDOfItem();
                        }
                    }

                    progressStatus = String.Format(TEXT_IMPORTSTATUS, (index + 1).ToString(), itemCount.ToString());
                    // Computed before index advances, so the first of four books reports 0 and the
                    // last reports 75.
                    pc = (int)((float)index / (float)itemCount * 100);
                    if (this.OnItemImported != null)
                        this.OnItemImported(dataRow["Title"].ToString(), progressStatus, pc);
                    // index only advances once a book is saved. An exception from the factory or
                    // Save disposes the connection, the finally block still disposes, and the
                    // exception leaves Import.
                    index++;
                }
                catch
                {
                    if (connection != null)
                        connection.Dispose();
                    throw;
                }
                finally
                {
                    if (collectionItem != null)
                        collectionItem.Dispose();
                    // Import objects are disposed after each row whether or not the save worked,
                    // so pictures and lists never carry over to the next book.
                    importObject.Dispose();
                }
                #endregion
            }

            // Reached after the loop ends or is cancelled; the borrower pass below opens its own
            // connection.
            if (connection != null)
                connection.Dispose();

            if (dataTable != null)
                dataTable.Dispose();

            // The map of source book IDs to new item IDs is what lets each loan find its item. If
            // the import was cancelled, GetBorrowers stops at its first row.
            this.GetBorrowers(listOfBookIDs, ref listOfErrors);

            // Runs after the borrower pass so that the open loans GetLoans just added are
            // included.
            this.UpdateLoanStatus();

            this.isImporting = false;

            // Returns true even when errors were collected along the way; callers have to check
            // listOfErrors as well.
            return true;
        }
        #endregion

        #region Loan Status
        /// <summary>
        /// Marks as loaned every item that has an open transaction in the target database. It only
        /// ever sets the flag to true, so it never clears a flag that GetLoans set.
        /// </summary>
        private void UpdateLoanStatus()
        {
            using (DataObject dataObject = new DataObject())
            {
                //Get all books currently on loan
                dataObject.OpenSQLCommand("query", SQL_ALLLOANEDITEMS, "CollectionItemID");
                // Each row gets its own update through a fresh DataObject, so the number of
                // statements equals the number of open transactions.
                int count = dataObject.Count;
                for (int i = 0; i < count; i++)
                {
                    object o = dataObject.GetField(i, "CollectionItemID");
                    // Rows whose CollectionItemID is not a valid integer are skipped.
                    if (Helper.IsValidInt(o))
                    {
                        int id = Convert.ToInt32(o);
                        using (DataObject dataObject1 = new DataObject())
                        {
                            dataObject1.AddParameter("@IsOnLoan", true);
                            dataObject1.AddParameter("@CollectionItemID", id);
                            dataObject1.ExecuteSQL(SQL_SETLOANSTATUS);
                        }
                    }
                }
            }
        }
        #endregion

        #region Authors
        /// <summary>
        /// Adds the authors of the book of the specified id to the import object.
        /// </summary>
        /// <param name="bookID">Value representing the book id.</param>
        /// <param name="connection">Database connection.</param>
        /// <param name="listOfErrors">List of error messages.</param>
        /// <returns>Boolean valule indicating success or failure</returns>
        private bool AddAuthorsForBook(int bookID, CollectionItemImportObject importObject, OleDbConnection connection, ref StringList listOfErrors)
        {
            DataTable table = new DataTable();
            try
            {
                // Uses the caller's connection, which Import has already opened, and never opens
                // or closes it here.
                using (OleDbCommand command = new OleDbCommand(BookCollectionImport.SQL_GETAUTHORS, connection))
                {
                    OleDbParameter parameter = new OleDbParameter();
                    parameter.ParameterName = "@BOOKID";
                    parameter.Value = bookID;
                    parameter.Direction = ParameterDirection.Input;
                    command.Parameters.Add(parameter);

                    using (OleDbDataAdapter adapter = new OleDbDataAdapter(command))
                    {
                        adapter.Fill(table);
                    }
                }
            }
            catch (Exception e)
            {
                // On failure the book gets no authors; Import does not look at the false result.
                listOfErrors.Add(e.Message);
                return false;
            }

            foreach (DataRow dataRow in table.Rows)
            {
                string surname = dataRow["Surname"].ToString();
                // A trailing comma is stripped from the surname, so surname "Doe," with forenames
                // "Jo" becomes the artist "Jo Doe".
                surname = Helper.StripCharacterFromEnd(surname, ",");
                string forename = dataRow["Forenames"].ToString();

                string author = String.Empty;
                // If there is no forename, the surname is used on its own.
                if (forename == String.Empty)
                    author = surname;
                else
                    author = forename + " " + surname;
                ArtistImportObject artist = new ArtistImportObject(author);
                importObject.ListOfArtists.Add(artist);
            }
            // Reached only after a successful fill, since the catch returns before this point.
            if (table != null)
                table.Dispose();

            return true;
        }
        #endregion

        #region Pictures
        /// <summary>
        /// Adds the pictures of the book of the specified id to the import object.
        /// </summary>
        /// <param name="bookID">Value representing the book id.</param>
        /// <param name="connection">Database connection.</param>
        /// <param name="listOfErrors">List of error messages.</param>
        /// <returns>Boolean valule indicating success or failure</returns>
        private bool AddPicturesForBook(int bookID, CollectionItemImportObject importObject, OleDbConnection connection, ref StringList listOfErrors)
        {
            // Finds each picture file linked to the book and adds the ones it can load to the
            // import object. The folder is resolved again from the registry for every book.
            if (this.isDebug)
                this.debugOutput.Add("Adding pictures for book: '" + bookID.ToString() + "'\r\n");

            DataTable table = new DataTable();
            try
            {
                using (OleDbCommand command = new OleDbCommand(BookCollectionImport.SQL_GETPICTURES, connection))
                {
                    OleDbParameter parameter = new OleDbParameter();
                    parameter.ParameterName = "@BOOKID";
                    parameter.Value = bookID;
                    parameter.Direction = ParameterDirection.Input;
                    command.Parameters.Add(parameter);

                    using (OleDbDataAdapter adapter = new OleDbDataAdapter(command))
                    {
                        adapter.Fill(table);
                    }
                }
            }
            catch (Exception e)
            {
                if (this.isDebug)
                    this.debugOutput.Add("   [ERROR]:Exception getting list of book pictures: " + e.Message + "\r\n");

                listOfErrors.Add(e.Message);
                return false;
            }

            string folderPath = String.Empty;
            //Get path to the Book Collection folder
            try
            {
                // Returns the database file path, or an empty string if the path is not found.
                folderPath = this.GetBookCollectiomPathFromRegistry();
                if (this.isDebug)
                    this.debugOutput.Add("   Book Collection root folder: " + folderPath + "\r\n");
                // Example: a database at D:\Data\books.mdb gives the pictures folder
                // D:\Data\Images.
                folderPath = System.IO.Path.GetDirectoryName(folderPath) + "\\" + PATH_IMAGESFOLDER;
            }
            catch (Exception e)
            {
                if (this.isDebug)
                    this.debugOutput.Add("   [ERROR]:Exception Book Collection picture folder: " + e.InnerException.ToString() + "\r\n");

                // Only an inner exception is recorded; an exception without one adds nothing to
                // the error list.
                if (e.InnerException != null)
                    listOfErrors.Add(e.InnerException.ToString());
            }

            // When the registry-based folder is missing, the fixed default installation folder is
            // tried next.
            if (!Helper.DoesFolderExist(folderPath))
            {
                //Okay, check if it is located in the standard installation folder.
                folderPath = "C:\\Program Files\\Portable Software\\Book Collection" + "\\" + PATH_IMAGESFOLDER;
                if (this.isDebug)
                    this.debugOutput.Add("   [INFO]:Image folder not found, using default.\r\n");
            }

            if (!Helper.DoesFolderExist(folderPath))
            {
                if (this.isDebug)
                    this.debugOutput.Add("   [ERROR]:Book Collection picture folder not found.\r\n");

                // If neither folder exists, the book gets no pictures, and nothing is added to
                // listOfErrors.
                return false;
            }

            foreach (DataRow dataRow in table.Rows)
            {
                //first thing to do is copy the file to the attachment folder
                string path = dataRow["FileName"].ToString();

                //Let's check for an attachment
                path = folderPath + @"\" + path;

                if (this.isDebug)
                    this.debugOutput.Add("   Copying picture: " + path + "\r\n");

                // Missing files are skipped one by one; the other pictures are still added.
                if (Helper.DoesFileExist(path))
                {
                    try
                    {
                        Picture picture = new Picture(path);
                        // The file is loaded now, so a file that cannot be read fails here and
                        // never reaches the import object.
                        picture.GetPicture();
                        picture.OriginalSource = path;

                        importObject.ListOfAdditionalPictures.Add(picture);
                    }
                    catch (Exception e)
                    {
                        // Failures for a single picture are only logged in debug mode and never
                        // reach listOfErrors.
                        if (this.isDebug)
                            this.debugOutput.Add("   [ERROR]:Exception copying file: " + e.Message + "\r\n");
                    }
                }
                else
                {
                    if (this.isDebug)
                        this.debugOutput.Add("   [ERROR]:Picture not found: " + path + "\r\n");
                }
            } //Books
            if (table != null)
                table.Dispose();

            return true;
        }
        #endregion

        #region Categories

        /// <summary>
        /// Gives the import object the book's main category text and then the text of each
        /// subcategory under it. A missing or unknown main category leaves the book with no
        /// categories and still returns true.
        /// </summary>
        private bool AddCategoriesForBook(int bookID, DataRow book, CollectionItemImportObject importObject, OleDbConnection connection, ref StringList listOfErrors)
        {
            // The CategoryID value in the book row is a Code table ID, not a category name.
            int mainCategoryID = Convert.ToInt32(book["CategoryID"]);

            //Check if any categories were selected
            if (mainCategoryID == 0 || mainCategoryID == -1)
                return true;

            // Resolves the main category through the Code table; an unknown ID gives empty text.
            string mainCategory = this.GetValueForCode(mainCategoryID, connection);

            //If the main category is not available, then we do not have a category?
            if (mainCategory == String.Empty)
                return true;


            //Add the primary category
            importObject.CategoryImportStyle = CollectionItemImportObject.CategoryImportStyles.Textual;
            CategoryImportObject categoryImportObject = new CategoryImportObject(mainCategory);
            // The main category is always added first, ahead of its subcategories.
            importObject.ListOfCategories.Add(categoryImportObject);

            DataTable table = new DataTable();
            try
            {
                using (OleDbCommand command = new OleDbCommand(BookCollectionImport.SQL_GETSUBCATEGORIES, connection))
                {
                    // The parameters have to be added in the order of their placeholders in
                    // SQL_GETSUBCATEGORIES, because OleDb binds them by position.
                    OleDbParameter parameter = new OleDbParameter();
                    parameter.ParameterName = "@BOOKID";
                    parameter.Value = bookID;
                    parameter.Direction = ParameterDirection.Input;
                    command.Parameters.Add(parameter);

                    parameter = new OleDbParameter();
                    parameter.ParameterName = "@CATEGORYID";
                    parameter.Value = mainCategoryID;
                    parameter.Direction = ParameterDirection.Input;
                    command.Parameters.Add(parameter);

                    using (OleDbDataAdapter adapter = new OleDbDataAdapter(command))
                    {
                        adapter.Fill(table);
                    }
                }
            }
            catch (Exception e)
            {
                listOfErrors.Add(e.Message);
                return false;
            }

            //Now add the sub-categories
            foreach (DataRow dataRow in table.Rows)
            {
                string subCategory = dataRow["Description"].ToString();
                // Subcategories with an empty description are skipped.
                if (subCategory != String.Empty)
                {
                    //Add
                    CategoryImportObject subCategoryImportObject = new CategoryImportObject(subCategory);
                    importObject.ListOfCategories.Add(subCategoryImportObject);
                }
            }
            if (table != null)
                table.Dispose();

            return true;
        }
        #endregion

        #endregion

        #region Borrower Import
        /// <summary>
        /// Retrieves the borrowers from the BookCollection database, and imports
        /// them into the active database.
        /// </summary>
        public bool GetBorrowers(Dictionary<int, int> listOfBookIDs, ref StringList listOfErrors)
        {
            // Reads the source borrowers that are not flagged as deleted and creates a target user
            // for each one with a surname. It opens a new connection, because Import has already
            // disposed the one it used for books.
            string connectionString = BookCollectionImport.TEXT_CONNECTIONSTRING;
            connectionString = connectionString.Replace("@PATH", this.importFilename);

            DataTable dataTable = new DataTable();
            OleDbConnection connection = null;
            try
            {
                connection = new OleDbConnection(connectionString);
                using (OleDbCommand command = new OleDbCommand(BookCollectionImport.SQL_GETBORROWERS, connection))
                {
                    // Open the Connection, and generate the DataReader
                    connection.Open();

                    using (OleDbDataAdapter adapter = new OleDbDataAdapter(command))
                    {
                        // Update the DataSet using this Command
                        adapter.Fill(dataTable);
                    }
                }
            }
            catch (Exception e)
            {
                if (connection != null)
                    connection.Dispose();
                listOfErrors.Add(e.Message);
                return false;
            }

            int index = 0;
            int borrowerCount = dataTable.Rows.Count;
            string progressStatus = String.Empty;
            int pc = 0;

            // index counts every row, including skipped ones, so the progress figures stay in step
            // with borrowerCount.
            foreach (DataRow dataRow in dataTable.Rows)
            {
                if (this.IsCancelled)
                    break;

                int userID = -1;
                progressStatus = String.Empty;
                string surname = String.Empty;
                string forenames = String.Empty;
                string address = String.Empty;
                string telephone = String.Empty;
                string email = String.Empty;
                string originalNotes = String.Empty;
                string notes = String.Empty;

                //Get the borrower's name
                surname = dataRow["Surname"].ToString();
                // A borrower with an empty surname is skipped entirely, and none of that
                // borrower's loans are imported.
                if (surname != String.Empty)
                {
                    #region User value settings

                    StringList columnList = new StringList();

                    progressStatus = String.Format(TEXT_IMPORTBORROWERSTATUS, (index + 1).ToString(), borrowerCount.ToString());
                    pc = (int)((float)index / (float)borrowerCount * 100);
                    if (this.OnItemImported != null)
                        this.OnItemImported(surname, progressStatus, pc);

                    // A User built with -1 already adds a "New User..." row to the target; Save
                    // below writes the borrower's values into it.
                    User user = new User(-1);
                    try
                    {
                        // userID is read here, before Save, and this is the value passed to the
                        // address lookup and to GetLoans.
                        userID = user.ID;
                        user.SetFieldValue("LastName", surname);

                        forenames = dataRow["Forenames"].ToString();
                        user.SetFieldValue("FirstName", forenames);

                        // The login name is set to the forenames, so borrowers who share forenames
                        // get the same login name.
                        user.SetFieldValue("LoginName", forenames);

                        //Address
                        originalNotes = TEXT_ORIGINALADDRESS + System.Environment.NewLine + dataRow["Address"].ToString();

                        telephone = dataRow["Phone"].ToString();

                        //Email
                        email = dataRow["Email"].ToString();

                        if (!String.IsNullOrEmpty(address = dataRow["Address"].ToString()))
                        {
                            //Create address
                            int addressID = Address.GetIDFromParentID(userID, Address.AddressTypes.User);
                            if (addressID > 0)
                            {
                                using (Address bookAddress = new Address(addressID))
                                {
                                    string addressLine1 = String.Empty;
                                    if (address == String.Empty)
                                        addressLine1 = "New address...";
                                    else
                                    {
                                        // Splitting on the newline characters breaks at every
                                        // carriage return and line feed, so "1 High St\r\nTown"
                                        // gives "1 High St" as the first line.
                                        string[] addressLines = address.Split(System.Environment.NewLine.ToCharArray());
                                        if (addressLines.Length > 0)
                                            addressLine1 = addressLines[0];
                                        else
                                            addressLine1 = "New address...";
                                    }

                                    bookAddress.SetFieldValue("AddressLine1", addressLine1);
                                    bookAddress.SetFieldValue("Telephone", telephone);
                                    bookAddress.SetFieldValue("Email", email);

                                    // Save problems go into columnList, which the user's Save
                                    // below clears, so they do not reach listOfErrors.
                                    bookAddress.Save(ref columnList);
                                }
                            }
                        }


                        //Notes
                        notes = dataRow["Notes"].ToString();
                        // originalNotes always starts with the address label, so the notes are
                        // that label, the address, a blank line and then the borrower's own notes.
                        if (originalNotes != String.Empty)
                            user.SetFieldValue("Notes", originalNotes + System.Environment.NewLine + System.Environment.NewLine + notes);
                        else
                            user.SetFieldValue("Notes", notes);

                        //If no status specified we set it to 'Active', if there is, then we should have one on the library - add it
                        int statusID = Code.GetOrAddCode(Code.CodeTypes.MembershipStatus, "Active", new Media("ALL"));
                        user.SetFieldValue("StatusID", statusID);

                        int loanSchemeID = -1;
                        // Besides returning the role ID, this also fills loanSchemeID through the
                        // ref parameter, and GetLoans needs that value. The role and scheme are
                        // looked up again for each borrower, but they are created only once.
                        int membershipRoleID = this.GetOrAddMembershipRole(ref loanSchemeID);
                        user.SetFieldValue("MembershipRoleID", membershipRoleID);
                        // Validate clears the list it is given, so a user's errors are copied into
                        // listOfErrors, and a user that was not saved gets no loans.
                        if (!user.Save(ref columnList))
                        {
                            foreach (string error in columnList)
                                listOfErrors.Add(error);
                        }
                        else
                        {
                            int borrowerID = Convert.ToInt32(dataRow["ID"]);

                            // The source borrower ID selects the loans in the source, and userID is
                            // the ID written into each new transaction.
                            this.GetLoans(borrowerID, userID, loanSchemeID, listOfBookIDs, ref listOfErrors);
                        }

                    }
                    catch
                    {
                        if (connection != null)
                            connection.Dispose();
                        throw;
                    }
                    finally
                    {
                        // The user is disposed even when a step above throws, but the exception
                        // still leaves GetBorrowers.
                        if (user != null)
                            user.Dispose();
                    }
                    #endregion
                }

                index++;
            }

            if (connection != null)
                connection.Dispose();

            if (dataTable != null)
                dataTable.Dispose();

            // Returns true even when errors were recorded or the loop was cancelled.
            return true;
        }

        /// <summary>
        /// Retrieves the loans of a certain borrower.
        /// </summary>
        /// <param name="borrowerID">Id value indicate the borrower who's loan history has to be retrieved. </param>
        /// <param name="userID">Id value indicating user in the destination database.</param>
        /// <param name="loanSchemeID">Id value indicating loan policy in the destination database.</param>
        /// <param name="listOfErrors">List of error messages.</param>
        /// <returns>Boolean indicating success or failure.</returns>
        public bool GetLoans(int borrowerID, int userID, int loanSchemeID, Dictionary<int, int> listOfBookIDs, ref StringList listOfErrors)
        {
            // Copies one borrower's loans into the target as settled transactions, through a new
            // source connection opened for each borrower. Only loans whose book was saved in this
            // run can be matched to an item.
            string connectionString = BookCollectionImport.TEXT_CONNECTIONSTRING;
            connectionString = connectionString.Replace("@PATH", this.importFilename);

            string sql = BookCollectionImport.SQL_LOANSFORBORROWER;
            // The borrower ID is placed in the SQL as text, so this query binds no parameters.
            sql = sql.Replace("@BORROWERID", borrowerID.ToString());

            DataTable dataTable = new DataTable();
            OleDbConnection connection = null;
            try
            {
                connection = new OleDbConnection(connectionString);
                using (OleDbCommand command = new OleDbCommand(sql, connection))
                {
                    // Open the Connection, and generate the DataReader
                    connection.Open();

                    using (OleDbDataAdapter adapter = new OleDbDataAdapter(command))
                    {
                        // Update the DataSet using this Command
                        adapter.Fill(dataTable);
                    }
                }
            }
            catch (Exception e)
            {
                if (connection != null)
                    connection.Dispose();
                listOfErrors.Add(e.Message);
                return false;
            }

            int index = 0;
            int loanCount = dataTable.Rows.Count;

            foreach (DataRow dataRow in dataTable.Rows)
            {
                if (this.IsCancelled)
                    break;

                //Book ID
                int bookID = -1;
                // A loan with no book ID gets -1 and is skipped below.
                if (!String.IsNullOrEmpty(dataRow["BookID"].ToString()))
                    bookID = Convert.ToInt32(dataRow["BookID"]);

                //Get the book collection item based on BookID
                int collectionItemID = -1;
                if (bookID > 0)
                {
                    if (listOfBookIDs.ContainsKey(bookID))
                        listOfBookIDs.TryGetValue(bookID, out collectionItemID);

                    // Loans are skipped for books not in the map or still at -1, such as books
                    // that were not saved.
                    if (collectionItemID > 0)
                    {
                        //Arrange data
                        using (DataObject dataObject = new DataObject())
                        {
                            dataObject.AddParameter("@CollectionItemID", collectionItemID);
                            dataObject.AddParameter("@UserID", userID);
                            dataObject.AddParameter("@LoanSchemeID", loanSchemeID);
                            // The description is the target item's current title in double quotes.
                            string title = "\"" + CollectionItem.GetTitle(collectionItemID) + "\"";
                            dataObject.AddParameter("@Title", title);
                            // Imported loans carry no overdue fee and are always marked as
                            // settled.
                            dataObject.AddParameter("@OverdueFeeRate", 0m);
                            dataObject.AddParameter("@IsSettled", true);

                            //Loan Start
                            string loanStart = dataRow["StartDate"].ToString();
                            // Dates are parsed in the current culture; text that fails the check
                            // is stored as NULL.
                            if (Helper.IsValidDate(loanStart, System.Globalization.CultureInfo.CurrentCulture))
                                dataObject.AddParameter("@StartDate", Convert.ToDateTime(loanStart));
                            else
                                dataObject.AddParameter("@StartDate", DBNull.Value);

                            //Loan End
                            string loanEnd = dataRow["DueDate"].ToString();
                            if (Helper.IsValidDate(loanEnd, System.Globalization.CultureInfo.CurrentCulture))
                                dataObject.AddParameter("@DueDate", Convert.ToDateTime(loanEnd));
                            else
                                dataObject.AddParameter("@DueDate", DBNull.Value);

                            //Loan Returned
                            string loanReturn = dataRow["ReturnedDate"].ToString();
                            bool isOnLoan = false;
                            // An empty or unparseable returned date counts as not returned: it is
                            // stored as NULL and the item is treated as still on loan.
                            if (Helper.IsValidDate(loanReturn, System.Globalization.CultureInfo.CurrentCulture) && !String.IsNullOrEmpty(loanReturn))
                            {
                                dataObject.AddParameter("@ReturnedDate", Convert.ToDateTime(loanReturn));
                                isOnLoan = false;
                            }
                            else
                            {
                                dataObject.AddParameter("@ReturnedDate", DBNull.Value);
                                isOnLoan = true;
                            }

                            //Save the new entry
                            dataObject.ExecuteSQL(SQL_ADDLOANFORBORROWER);

                            //Update loan status after import
                            if (index == loanCount - 1)
                            {
                                using (DataObject dataObject1 = new DataObject())
                                {
                                    dataObject1.AddParameter("@IsOnLoan", isOnLoan);
                                    dataObject1.AddParameter("@CollectionItemID", collectionItemID);
                                    dataObject1.ExecuteSQL(SQL_SETLOANSTATUS);
                                }
                            }
                        }
                    }
                }

                // index advances for every row, matched or not, so the last-row check above counts
                // every row.
                index++;
            }

            if (connection != null)
                connection.Dispose();

            if (dataTable != null)
                dataTable.Dispose();

            return true;
        }
        #endregion

        #region Delete imported users
        /// <summary>
        /// Returns the membership id of the membership used for imported users
        /// </summary>
        private int GetOrAddMembershipRole(ref int loanSchemeID)
        {
            // Finds the role named in TEXT_MEMBERSHIPROLE or creates it, and always sets
            // loanSchemeID through the ref parameter, whether the role already existed or not.
            int id = -1;
            using (DataObject dataObject = new DataObject())
            {
                dataObject.AddParameter("@NAME", TEXT_MEMBERSHIPROLE);
                dataObject.OpenSQLCommand("query", SQL_GETMEMBERHSIPROLE, "ID");

                if (dataObject.Count > 0)
                    id = dataObject.GetFieldAsInt("ID");
            }

            //Get the id of the loan scheme
            loanSchemeID = this.GetOrAddLoanScheme();
            
            if (id < 1)
            {
                // Errors from saving the role go into this local list and are not passed back to
                // the caller.
                StringList listOfErrors = new StringList();
                using (MembershipRole membershipRole = new MembershipRole(-1))
                {
                    membershipRole.SetFieldValue("Name", TEXT_MEMBERSHIPROLE);
                    membershipRole.SetFieldValue("Description", TEXT_MEMBERSHIPROLEDESCRIPTION);
                    // A role created here has every permission flag switched on and uses the
                    // import loan scheme.
                    membershipRole.SetFieldValue("IsInteractive", true);
                    membershipRole.SetFieldValue("AllowBrowse", true);
                    membershipRole.SetFieldValue("AllowEdit", true);
                    membershipRole.SetFieldValue("AllowReview", true);
                    membershipRole.SetFieldValue("AllowAddNew", true);
                    membershipRole.SetFieldValue("AllowPrint", true);
                    membershipRole.SetFieldValue("AllowManageLoans", true);
                    membershipRole.SetFieldValue("AllowManageAllLoans", true);
                    membershipRole.SetFieldValue("AllowManageAccounts", true);
                    membershipRole.SetFieldValue("AllowManageAllAccounts", true);
                    membershipRole.SetFieldValue("AllowEditLogin", true);
                    membershipRole.SetFieldValue("AllowEditPersonal", true);
                    membershipRole.SetFieldValue("AllowEditMembership", true);
                    membershipRole.SetFieldValue("AllowEditSettings", true);
                    membershipRole.SetFieldValue("AllowViewAllCollections", true);
                    membershipRole.SetFieldValue("LoanSchemeID", loanSchemeID);

                    membershipRole.Save(ref listOfErrors);
                    // The ID comes from the role after Save; if the save fails, the result is
                    // whatever ID the object then holds.
                    id = membershipRole.ID;
                }
            }
            return id;
        }

        /// <summary>
        /// Returns the ID of the loan scheme named in TEXT_LOANSCHEME, creating it with loans
        /// allowed and a 14-day default period if no scheme has that name.
        /// </summary>
        private int GetOrAddLoanScheme()
        {
            int id = -1;
            using (DataObject dataObject = new DataObject())
            {
                dataObject.AddParameter("@NAME", TEXT_LOANSCHEME);
                dataObject.OpenSQLCommand("query", SQL_GETLOANSCHEME, "ID");

                if (dataObject.Count > 0)
                    id = dataObject.GetFieldAsInt("ID");
            }

            if (id < 1)
            {
                // Save errors are collected here and discarded.
                StringList listOfErrors = new StringList();
                using (LoanScheme loanScheme = new LoanScheme(-1))
                {
                    loanScheme.SetFieldValue("Name", TEXT_LOANSCHEME);
                    loanScheme.SetFieldValue("Description", TEXT_LOANSCHEMEDESCRIPTION);
                    loanScheme.SetFieldValue("AllowLoans", true);
                    loanScheme.SetFieldValue("DefaultNoOfDays", BookCollectionImport.VALUE_DEFAULTLOANPERIOD);

                    loanScheme.Save(ref listOfErrors);
                    id = loanScheme.ID;
                }
            }
            return id;
        }

        /// <summary>
        /// Removes every user in the import role, together with their transactions, so that running
        /// the import again does not duplicate borrowers.
        /// </summary>
        private void DeleteImportedUsers()
        {
            int membershipRoleID = -1;
            using (DataObject dataObject = new DataObject())
            {
                dataObject.AddParameter("@NAME", TEXT_MEMBERSHIPROLE);
                dataObject.OpenSQLCommand("query", SQL_GETMEMBERHSIPROLE, "ID");

                if (dataObject.Count > 0)
                    membershipRoleID = dataObject.GetFieldAsInt("ID");
            }

            // If the role does not exist, nothing has been imported under it, so there is nothing
            // to delete.
            if (membershipRoleID < 1)
                return;

            //First delete any loans that was created
            using (DataObject dataObject = new DataObject())
            {
                dataObject.AddParameter("@MEMBERSHIPROLEID", membershipRoleID);
                dataObject.ExecuteSQL(SQL_DELETELOANS);
            }

            //Delete the imported users
            using (DataObject dataObject = new DataObject())
            {
                dataObject.AddParameter("@ID", membershipRoleID);
                dataObject.ExecuteSQL(SQL_DELETEIMPORTEDUSERS);
            }
        }
        #endregion

        #region Helper Methods
        /// <summary>
        /// Returns the TextValue1 text of a source Code row, or an empty string for 0, -1, an
        /// unknown ID or any query failure. It runs on the caller's open connection.
        /// </summary>
        private string GetValueForCode(int ID, OleDbConnection connection)
        {
            // 0 and -1 mean that no code was chosen, so these IDs never reach the database.
            if (ID == 0 || ID == -1)
                return String.Empty;

            try
            {
                string sql = SQL_GETCODEVALUE;
                // ID is an int, so the text put into the SQL is always a plain number.
                sql = sql.Replace("@ID", ID.ToString());

                DataTable table = new DataTable();
                using (OleDbCommand command = new OleDbCommand(sql, connection))
                {
                    using (OleDbDataAdapter adapter = new OleDbDataAdapter(command))
                    {
                        adapter.Fill(table);
                    }
                }

                string value = String.Empty;
                // If no row matches, the result stays an empty string.
                if (table != null && table.Rows.Count > 0)
                    value = table.Rows[0]["TextValue1"].ToString();

                if (table != null)
                    table.Dispose();

                return value;
            }
            catch (Exception)
            {
                // Errors are swallowed, so a failed lookup looks exactly like a missing code.
                return String.Empty;
            }
        }

        /// <summary>
        /// Decides whether a column value is a recognisable yes/no value. A false result makes
        /// Import leave the field out, instead of setting it to false.
        /// </summary>
        private bool IsValidBool(object value)
        {
            // A DBNull value becomes an empty string here, which matches nothing below, so the
            // field is left out.
            string s = value.ToString();
            // Yes, No, Y, N, 1, 0, True and False are accepted, with case ignored.
            if (String.Compare(s, "Yes", true) == 0 ||
                String.Compare(s, "No", true) == 0 ||
                String.Compare(s, "Y", true) == 0 ||
                String.Compare(s, "N", true) == 0 ||
                String.Compare(s, "1", true) == 0 ||
                String.Compare(s, "0", true) == 0 ||
                String.Compare(s, true.ToString(), true) == 0 ||
                String.Compare(s, false.ToString(), true) == 0)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Turns a value that IsValidBool has accepted into the text "True" or "False" for the
        /// import object.
        /// </summary>
        private string GetBooleanFromValue(string value)
        {
            // Yes, Y, 1 and True, with case ignored, give "True"; every other value gives "False".
            if (String.Compare(value, "Yes", true) == 0 ||
                String.Compare(value, "Y", true) == 0 ||
                String.Compare(value, "1", true) == 0 ||
                String.Compare(value, true.ToString(), true) == 0)
            {
                return true.ToString();
            }
            return false.ToString();
        }
        #endregion
    }
}
