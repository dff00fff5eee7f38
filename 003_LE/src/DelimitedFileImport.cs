/*
 * Reads a delimited text file through the Jet OLE DB text driver into a DataTable, pairs each file
 * column with a catalogue field, and saves each row as a catalogue item. A caller sets the file
 * options, calls WriteSchema so the driver reads the file with those options, then calls Read,
 * which fills Data, builds the Source/Target mapping table and fills its targets from a saved
 * mapping or by name matching. After the user edits the mappings, ValidateFieldMappings and Import
 * follow. Import saves the mappings, validates and stores each row, reports progress through
 * OnItemImported and records per-row errors, which SaveLog writes out as an HTML page.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Data;
using System.Data.OleDb;

namespace LE
{
    /// <summary>
    /// Core class to import records from a delimited file, like a comma-delimited CSV file.
    /// </summary>
    public class DelimitedFileImport
    {
        // Errors.
        private const string ERROR_IMPORTABLANK = "The import file '{0}' could not be located.";
        private const string ERROR_FILEINVALID = "The following error occurred reading the import file:";
        private const string ERROR_NODATA = "The import file does not contain any valid data.";
        private const string ERROR_NOFIELDMAPPINGS = "No fields from the import file have been mapped to the database.";
        private const string ERROR_NOTITLFIELD = "The 'Title' field must been mapped to a field in the import file.";
        private const string ERROR_INVALIDFIELD = "The field '{0}' could not be located as Library Express field.";
        private const string ERROR_INVALIDFIELDVALUE = "The value of '{0}' for field '{1}' is invalid.";

        // Default parameters.
        public const string TEXT_DEFAULTDELIMITER = ",";
        public const string TEXT_DEFAULTQUALIFIER = "\"";

        // Status texts.
        private const string TEXT_IMPORTSTATUS = "Importing item {0} of {1}.";
        private const string TEXT_LOGHEADER = "Library Express Import log";
        private const string TEXT_LOGHEADER2 = "Created from file '{0}' at {1}";

        // Template useful parts.
        private const string TEXT_IMPORTFILEHEADERCODE = "#HEADER#";
        private const string TEXT_IMPORTFILEHEADER2CODE = "#HEADER2#";
        private const string TEXT_IMPORTFILETITLECODE = "#TITLE#";
        private const string TEXT_IMPORTFILEBODYCODE = "#BODY#";

        // HTML Template pieces.
        private const string HTML_TITLE = "<div class=\"title\">#TITLE#</div>";
        private const string HTML_LINEBREAK = "<br><br>";

        // File names.
        private const string FILE_IMPORTFILE = "LE_FileImportLog.htm";
        /// <summary>
        /// Temporary file holding the last set of mappings: the import file name on the first line,
        /// then one target field per source column.
        /// </summary>
        private const string FILE_FIELDMAPPINGS = "ImportFields.txt";

        // Schema.ini metadata file.
        private const string TEXT_SCHEMA = @"[@FILENAME]
ColNameHeader=@COLHEADER 
Format=@DELIMITER 
DecimalSymbol=@DECIMAL 
CharacterSet=unicode 
DateTimeFormat=@DATE";
        /// <summary>
        /// Appended to the schema only when a qualifier is set.
        /// </summary>
        private const string TEXT_SCHEMADELIMITER = @"TextDelimiter=@QUALIFIER
";
        private const string TEXT_SCHEMAFILENAME = "Schema.ini";

        // Database connection.
        private const string TEXT_CONNECTIONSTRING = @"Provider=Microsoft.Jet.OLEDB.4.0;Data Source=@PATH;Extended Properties=""Text;HDR=@HEADER;FMT=Delimited""";

        // Basic.
        private bool disposed = false;

        // Import options.
        private string importFilename;
        private bool hasHeader;
        private string delimiter;
        private string qualifier;
        private bool isTabQualifier;

        // Item import options.
        private string separator;
        private ArtistNameOrder nameOrder;
        private string comparisonField;
        private bool emptyDatabase;

        // Collections.
        private DatabaseFieldList listOfDatabaseFields;
        /// <summary>
        /// Has one row per column of data, in the same order, so mapping row x describes data
        /// column x; ImportItem and GetColumnValue index both tables with the same number.
        /// </summary>
        private DataTable listOfFieldMappings;
        /// <summary>
        /// Filled by Read with every row of the file, each value stored under a column that Read
        /// names by position.
        /// </summary>
        private DataTable data;
        private StringList listOfTargetFields;
        private StringList listOfDuplicateComparisonFields;
        private List<DelimitedFileImportLogEntry> importLog;
        private int countOfRowsNotImported;
        private MediaList listOfMediaTypes;

        // Events.
        public delegate void OnItemImportedDelegate(string title, string status, int progress);
        public event OnItemImportedDelegate OnItemImported;

        // Status flags.
        private bool isImporting;
        /// <summary>
        /// IsCancelled is read after each row, so setting it while Import runs stops the loop once
        /// the current row has been saved.
        /// </summary>
        private bool isCancelled;
        
        /// <summary>
        /// Represents import options for name order, surname/forename or forename/surname.
        /// </summary>
        public enum ArtistNameOrder
        {
            ForenameSurname,
            SurnameForename,
        }

        // Properties
        #region Properties
        public string ImportFilename
        {
            get { return importFilename; }
            set { importFilename = value; }
        }
        public bool HasHeader
        {
            get { return hasHeader; }
            set { hasHeader = value; }
        }
        public string Delimiter
        {
            get { return delimiter; }
            set { delimiter = value; }
        }
        public string Qualifier
        {
            get { return qualifier; }
            set { qualifier = value; }
        }
        public bool IsTabQualifier
        {
            get { return isTabQualifier; }
            set { isTabQualifier = value; }
        }
        public string Separator
        {
            get { return separator; }
            set { separator = value; }
        }
        public ArtistNameOrder NameOrder
        {
            get { return nameOrder; }
            set { nameOrder = value; }
        }
        public string ComparisonField
        {
            get { return comparisonField; }
            set { comparisonField = value; }
        }
        public bool EmptyDatabase
        {
            get { return emptyDatabase; }
            set { emptyDatabase = value; }
        }
        public DataTable ListOfFieldMappings
        {
            get { return listOfFieldMappings; }
        }
        public DataTable Data
        {
            get { return data; }
        }
        public StringList ListOfTargetFields
        {
            get { return listOfTargetFields; }
        }
        public StringList ListOfDuplicateComparisonFields
        {
            get { return listOfDuplicateComparisonFields; }
        }
        public List<DelimitedFileImportLogEntry> ImportLog
        {
            get { return importLog; }
        }
        public int CountOfRowsNotImported
        {
            get { return countOfRowsNotImported; }
        }
        public MediaList ListOfMediaTypes
        {
            get { return listOfMediaTypes; }
        }
        public bool IsImporting
        {
            get { return isImporting; }
            set { isImporting = value; }
        }
        /// <summary>
        /// Import resets this to false when it starts, so a cancel request from an earlier run does
        /// not carry over.
        /// </summary>
        public bool IsCancelled
        {
            get { return isCancelled; }
            set { isCancelled = value; }
        }
        #endregion

        /// <summary>
        /// Starts with a comma delimiter, a double-quote qualifier, the global item separator and
        /// "None" as the comparison field; the mapping table gets its two string columns here so
        /// Read can add rows.
        /// </summary>
        public DelimitedFileImport()
        {
            this.importFilename = string.Empty;
            this.hasHeader = false;
            this.delimiter = TEXT_DEFAULTDELIMITER;
            this.qualifier = TEXT_DEFAULTQUALIFIER;
            this.isTabQualifier = false;

            this.separator = Setting.Global.ItemSeparator;
            this.nameOrder = ArtistNameOrder.ForenameSurname;
            this.comparisonField = "None";
            this.emptyDatabase = false;

            this.listOfFieldMappings = new DataTable();
            this.listOfFieldMappings.Columns.Add("Source", typeof(string));
            this.listOfFieldMappings.Columns.Add("Target", typeof(string));
            this.listOfTargetFields = new StringList();
            this.listOfDatabaseFields = new DatabaseFieldList();
            this.listOfDuplicateComparisonFields = new StringList();
            this.listOfMediaTypes = new MediaList(false);
            this.importLog = new List<DelimitedFileImportLogEntry>();
            this.data = new DataTable();
        }

        /// <summary>
        /// The finalizer passes false, so only the flag is set; the two DataTables are disposed
        /// only through Dispose().
        /// </summary>
        ~DelimitedFileImport()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// isDisposing is true only when called from Dispose(), the one path on which the managed
        /// DataTables are released.
        /// </summary>
        protected virtual void Dispose(bool isDisposing)
        {
            if (disposed)
                return;

            if (isDisposing)
            {
                if (this.listOfFieldMappings != null)
                    this.listOfFieldMappings.Dispose();

                if (this.data != null)
                    this.data.Dispose();
            }

            disposed = true;
        }
        
        /// <summary>
        /// Write a text file to the same folder as the source file for the import.
        /// This file contains metadata about the import file, including the data
        /// types of the columns. Since it is in the same folder as the import file,
        /// it will be found and read by the database driver.
        /// </summary>
        /// <param name="listOfErrors"></param>
        /// <returns></returns>
        public bool WriteSchema(ref StringList listOfErrors)
        {
            // Schema.ini is written into the import file's folder, replacing any file of that name
            // already there.
            string path = Path.GetDirectoryName(importFilename);
            path = Path.Combine(path, TEXT_SCHEMAFILENAME);

            string filename = Path.GetFileName(importFilename);

            System.Globalization.CultureInfo ci = System.Threading.Thread.CurrentThread.CurrentCulture;
            System.Globalization.NumberFormatInfo nfi = ci.NumberFormat;

            // Date format.
            string dateSep = ci.DateTimeFormat.DateSeparator;
            // The date separator is removed from the short date pattern: for example, a pattern
            // "dd/MM/yyyy" with separator "/" becomes "ddMMyyyy".
            string dateFormat = ci.DateTimeFormat.ShortDatePattern;
            dateFormat = dateFormat.Replace(dateSep, string.Empty);

            string schema = TEXT_SCHEMA;
            schema = schema.Replace("@FILENAME", filename);
            // Gives the lower-case text "true" or "false".
            schema = schema.Replace("@COLHEADER", this.hasHeader.ToString().ToLower());

            // A comma delimiter gives "Format=Delimited(,)", while the tab option gives
            // "Format=TabDelimited" whatever delimiter holds.
            if (this.isTabQualifier)
                schema = schema.Replace("@DELIMITER", "TabDelimited");
            else
                schema = schema.Replace("@DELIMITER", "Delimited(" + this.delimiter + ")");

            // The decimal symbol is taken from the current culture's currency settings.
            schema = schema.Replace("@DECIMAL", nfi.CurrencyDecimalSeparator);
            // An empty qualifier leaves out the TextDelimiter line altogether.
            if (this.qualifier != string.Empty)
            {
                string delimiter = TEXT_SCHEMADELIMITER.Replace("@QUALIFIER", this.qualifier);
                schema = schema + "\r\n" + delimiter;
            }

            schema = schema.Replace("@DATE", dateFormat);

            try
            {
                // Any failure to write is returned as false, with the message added to
                // listOfErrors, instead of being thrown.
                using (TextWriter tw = new StreamWriter(path))
                {
                    tw.WriteLine(schema);
                    tw.Close();
                }
                return true;
            }
            catch(Exception ex)
            {
                listOfErrors.Add(ex.Message);
                return false;
            }
        }

        /// <summary>
        /// Reads filename into the field mappings, discarding the current contents, if any.
        /// </summary>
        /// <param name="filename">The import delimited file to read.</param>
        /// <param name="mediaType">The media type of the file to read.</param>
        /// <param name="errorList">A list of any errors that occurred during reading.</param>
        /// <returns></returns>
        public bool Read(string filename, Media mediaType, ref StringList errorList)
        {
            // Check that the filename exists.
            if (!Helper.DoesFileExist(filename))
            {
                errorList.Add(string.Format(ERROR_IMPORTABLANK, filename));
                return false;
            }

            // Useful stuff.
            this.listOfFieldMappings.Clear();
            this.listOfTargetFields.Clear();
            this.data.Clear();
            this.data.Columns.Clear();

            // Stored before the read, so WriteSchema, mapping save and load, and the log refer to
            // this file from here on.
            this.importFilename = filename;

            string path = Path.GetDirectoryName(this.importFilename);
            string file = Path.GetFileName(this.importFilename);

            try
            {
                string connectionString = TEXT_CONNECTIONSTRING;
                connectionString = connectionString.Replace("@PATH", path);
                // The connection asks for no header row; the file's section of Schema.ini, which
                // the driver reads first, says whether there is one.
                string hasHeader = "No";
                connectionString = connectionString.Replace("@HEADER", hasHeader);

                using (OleDbConnection connection = new OleDbConnection(connectionString))
                {
                    // A "]" in the file name is doubled so the name stays inside the square
                    // brackets of the SELECT.
                    using (OleDbCommand command = new OleDbCommand("SELECT * FROM [" + file.Replace("]", "]]") + "]", connection))
                    {
                        connection.Open();
                        using (OleDbDataAdapter adapter = new OleDbDataAdapter(command))
                        {
                            adapter.Fill(this.data);
                        }
                    }
                }
            }
            catch (Exception exception)
            {
                errorList.Add(ERROR_FILEINVALID + "\r\n\r\n" + exception.Message);
                return false;
            }

            // Check that we have some data.
            if (this.data == null || this.data.Columns.Count < 1)
            {
                errorList.Add(ERROR_NODATA);
                return false;
            }

            // If we have data, get the first row and store the data in the SourceFields list.
            for (int x = 0; x < this.data.Columns.Count; x++)
            {
                // The Schema.ini written beside the file decides the header row: with one, the
                // driver names the columns from it; without, the first row's values stand for
                // the names. Each becomes the Source of a mapping row, with an empty Target.
                string columnName = this.hasHeader ? this.data.Columns[x].ColumnName : this.data.Rows[0][x].ToString();
                DataRow row = this.listOfFieldMappings.NewRow();
                row["Source"] = columnName;
                row["Target"] = string.Empty;
                this.listOfFieldMappings.Rows.Add(row);
            }

            // Get a list of all the database fields.
            this.listOfDatabaseFields.Clear();
            // The fields offered as targets are those of the given media type.
            this.listOfDatabaseFields.FillByMediaType(mediaType, true);

            this.listOfTargetFields = this.listOfDatabaseFields.GetAsStringList();

            // A saved mapping for a file of the same name takes precedence; name matching runs
            // only when none can be loaded.
            bool mappingsAreLoaded = LoadFieldMappings();
            if (!mappingsAreLoaded)
                AutoMapFields();

            return true;
        }

        /// <summary>
        /// Removes the rows but keeps the columns read from the file.
        /// </summary>
        public void ClearData()
        {
            if (this.data == null)
                return;

            this.data.Clear();
        }
        
        /// <summary>
        /// Map the field in sourceFields by exact name match against those in databaseFields.
        /// </summary>
        private void AutoMapFields()
        {
            // Each source name is cut to its first 50 characters, stripped of hyphens and
            // upper-cased, then compared with each target name treated the same way; for example
            // "Date-Added" matches a field "DateAdded". If several targets match, the last one in
            // the list is kept.
            foreach (DataRow row in this.listOfFieldMappings.Rows)
            {
                string source = row["Source"].ToString().Trim();
                if (source.Length > 50)
                    source = source.Substring(0, 50);
                source = source.Replace("-", "");
                source = source.ToUpper();

                for (int x = 0; x < this.listOfTargetFields.Count(); x++)
                {
                    string destination = listOfTargetFields[x].ToUpper();
                    destination = destination.Replace("-", "");
                    if (source == destination)
                        row["Target"] = this.listOfTargetFields[x];
                }
            }
        }

        /// <summary>
        /// Method to check that at least the title field has been mapped to the import file.
        /// </summary>
        /// <param name="errorList"></param>
        /// <returns></returns>
        public bool ValidateFieldMappings(ref StringList errorList)
        {
            // Check that at least one mapping has been found.
            int count = 0;
            // A mapping counts when its Target is not empty.
            foreach (DataRow row in listOfFieldMappings.Rows)
            {
                if (row["Target"].ToString() != string.Empty)
                    count++;
            }

            if (count < 1)
            {
                errorList.Add(ERROR_NOFIELDMAPPINGS);
                return false;
            }

            // Check that Title has been mapped.
            count = 0;
            DatabaseField title = new DatabaseField("TITLE");
            foreach (DataRow row in listOfFieldMappings.Rows)
            {
                // Needs an exact, case-sensitive match with the Title field's custom name.
                if (row["Target"].ToString() == title.CustomName)
                    count++;
            }

            if (count < 1)
            {
                errorList.Add(ERROR_NOTITLFIELD);
                return false;
            }

            return true;
        }

        /// <summary>
        /// Builds the choices for the duplicate comparison field: "None" first, then the custom
        /// names of Title, Code and Barcode, plus ISBN, ISSN and LCCN for the media type named
        /// "PRINT". A field is added only if it is present in the list Read loaded, so Read must
        /// run first.
        /// </summary>
        public void GetListOfDuplicateComparisonFields(Media mediaType)
        {
            // Fill the list with current system/user fields.
            this.listOfDuplicateComparisonFields.Clear();
            // "None" matches the constructor's default comparisonField.
            this.listOfDuplicateComparisonFields.Add("None");

            int index = -1;
            index = this.listOfDatabaseFields.FindExactForSystemName("Title");
            if (index != -1)
                this.listOfDuplicateComparisonFields.Add(this.listOfDatabaseFields[index].CustomName);

            index = this.listOfDatabaseFields.FindExactForSystemName("Code");
            if (index != -1)
                this.listOfDuplicateComparisonFields.Add(this.listOfDatabaseFields[index].CustomName);

            index = this.listOfDatabaseFields.FindExactForSystemName("Barcode");
            if (index != -1)
                this.listOfDuplicateComparisonFields.Add(this.listOfDatabaseFields[index].CustomName);

            if (mediaType.Name == "PRINT")
            {
                index = -1;
                index = this.listOfDatabaseFields.FindExactForSystemName("ISBN");
                if (index != -1)
                    this.listOfDuplicateComparisonFields.Add(this.listOfDatabaseFields[index].CustomName);

                index = this.listOfDatabaseFields.FindExactForSystemName("ISSN");
                if (index != -1)
                    this.listOfDuplicateComparisonFields.Add(this.listOfDatabaseFields[index].CustomName);

                index = this.listOfDatabaseFields.FindExactForSystemName("LCCN");
                if (index != -1)
                    this.listOfDuplicateComparisonFields.Add(this.listOfDatabaseFields[index].CustomName);
            }
        }

        /// <summary>
        /// Imports all the records in DataFile to the database.
        /// </summary>
        /// <returns>true if the import was successful; false otherwise.</returns>
        public bool Import(Media mediaType)
        {
            // count starts at 1 because it numbers the row being imported in the status text and
            // progress.
            int total = this.data.Rows.Count;
            int count = 1;
            int percent = 0;
            string status = string.Empty;

            this.isCancelled = false;
            this.isImporting = true;

            this.importLog.Clear();
            this.countOfRowsNotImported = total;

            // The mappings are saved before any row is imported, so the next Read of a file with
            // this name restores them even if the import is cancelled.
            SaveFieldMappings();
            
            // Should empty first.
            if (this.emptyDatabase)
            {
                // The catalogue is emptied only if the dialog's EmptyDatabase flag is set once it
                // closes.
                DelimitedFileImportConfirmationForm form = new DelimitedFileImportConfirmationForm();
                try
                {
                    form.ShowDialog();
                    if (form.EmptyDatabase)
                        DatabaseUpdate.EmptyDatabase();
                }
                finally
                {
                    if (form != null)
                        form.Dispose();
                }
            }

            DatabaseField title = new DatabaseField("TITLE");
            // Column of the Title mapping, used to label progress and log entries; it is -1 when
            // no mapping targets Title, a case ValidateFieldMappings rejects, so that check is
            // meant to come before Import.
            int index = GetIndexOfTargetFieldByName(title.CustomName);

            // Loop through all the rows.
            foreach (DataRow row in this.data.Rows)
            {
                if (License.IsMaximumNoOfCollectionItemsExceeded())
                {
                    UI.ShowErrorDialog(License.ERROR_FEATUREMAXIMUMVALUE);
                    break;
                }

                // Update the progress indicators
                percent = (int)((float)count / (float)total * (float)100);
                // percent, computed just above, is the share of rows started: row 3 of 12 gives 3
                // / 12 * 100 = 25, and the last row gives 100.
                status = string.Format(TEXT_IMPORTSTATUS, count.ToString(), total.ToString());
                string dataItem = row[index].ToString();

                if (OnItemImported != null)
                    OnItemImported(dataItem, status, percent);

                // Validate and import this row.
                StringList listOfErrors = new StringList();
                // Each row gets a fresh error list; a log entry is added only when that list is
                // not empty, titled with the row's Title value.
                ImportItem(row, mediaType, ref listOfErrors);
                this.countOfRowsNotImported--;

                if (listOfErrors.Count() > 0)
                {
                    DelimitedFileImportLogEntry log = new DelimitedFileImportLogEntry(dataItem, ref listOfErrors);
                    this.importLog.Add(log);
                }

                // Checked after the row has been saved, so cancelling never leaves a row half
                // imported.
                if (this.isCancelled)
                    break;

                count++;
            }

            // Always returns true; problems with rows appear only in ImportLog.
            this.isImporting = false;
            return true;
        }
        
        /// <summary>
        /// Imports the current row in DataFile to the database.
        /// </summary>
        private void ImportItem(DataRow row, Media mediaType, ref StringList listOfErrorsForRow)
        {
            // Collects one row's values; existing fields are overwritten and categories are passed
            // as text.
            CollectionItemImportObject items = new CollectionItemImportObject();
            items.OverwriteFields = true;
            items.CategoryImportStyle = CollectionItemImportObject.CategoryImportStyles.Textual;
            
            int columnCount = row.Table.Columns.Count;
            // Process every column in the row.
            for (int columnIndex = 0; columnIndex < columnCount; columnIndex ++)
            {
                // Get the value.
                object columnValue = GetColumnValue(row, columnIndex, ref listOfErrorsForRow);
                // Null means the column is unmapped or its value failed validation, and empty
                // values are skipped, so only valid, non-empty values reach the item.
                if (columnValue != null && columnValue.ToString() != string.Empty)
                {
                    string columnName = this.listOfFieldMappings.Rows[columnIndex]["Target"].ToString();
                    int index = this.listOfDatabaseFields.FindExactForCustomName(columnName);
                    // GetColumnValue returns a value only when the field was found, so index is
                    // valid here; the upper-cased field name selects the special handling below.
                    string destinationColumnName = listOfDatabaseFields[index].Name.ToUpper();

                    // Hack: Artists and Categories need to be handled specially.
                    if (destinationColumnName == "Artists".ToUpper())
                    {
                        // We need to split the value into several values.
                        string[] listOfArtists = GetListOfArtists(columnValue.ToString());
                        foreach (string a in listOfArtists)
                        {
                            // Deal with re-ordering the names.
                            string fullName = GetFormattedArtistName(a);

                            // CanAddArtist decides whether a name is added, so repeated or
                            // rejected names in one value are left out.
                            if (items.CanAddArtist(fullName))
                            {
                                ArtistImportObject artist = new ArtistImportObject(fullName);
                                items.ListOfArtists.Add(artist);
                            }
                        }
                    }
                    else if (destinationColumnName == "Categories".ToUpper())
                    {
                        // We need to split the value into several values.
                        string[] listOfCategories = GetListOfCategories(columnValue.ToString());
                        foreach (string c in listOfCategories)
                        {
                            // Each split category is added only when CanAddCategory allows it.
                            if (items.CanAddCategory(c))
                            {
                                CategoryImportObject category = new CategoryImportObject(c);
                                items.ListOfCategories.Add(category);
                            }
                        }
                    }
                    else if (destinationColumnName == "Picture".ToUpper())
                    {
                        // We need to load the picture as an object.
                        string fileName = columnValue.ToString();

                        // The value is taken as a picture file path; a missing file or a failure
                        // while loading it leaves the item without a picture and the rest of the
                        // row is still imported.
                        if (Helper.DoesFileExist(fileName))
                        {
                            try
                            {
                                Picture picture = new Picture(fileName);
                                picture.GetPicture();
                                items.Picture = picture;
                            }
                            catch { }
                        }
                    }
                    else
                    {
                        // Create a new CollectionItemImportProperty and add it to the collection.
                        CollectionItemImportProperty item = new CollectionItemImportProperty(destinationColumnName, columnValue.ToString());
                        // Every other field is stored as text under its upper-cased field name; a
                        // Boolean field arrives as "True" or "False".
                        items.Add(item);
                    }
                }
            }

            // Set the comparison field.
            items.ComparisonField = this.comparisonField;

            // Use the CollectionItemFactory to create a new CollectionItem and save it.
            CollectionItem collectionItem = null;
            // The comparison field set above is passed to the factory with the item's values;
            // errors from creating and saving go into the row's error list.
            try
            {
                // Create the new object using the CollectionItemFactory.
                collectionItem = CollectionItemFactory.New(mediaType, items, ref listOfErrorsForRow);
                collectionItem.Save(ref listOfErrorsForRow);
            }
            finally
            {
                // The created item is disposed even when saving throws.
                if (collectionItem != null)
                    collectionItem.Dispose();
            }

            items.Dispose();
        }

        /// <summary>
        /// Gets the value in columnIndex of row, and validates the value.
        /// Returns the value of the column as Object if valid, null otherwise.
        /// </summary>
        /// <param name="row">The row of data representing the record.</param>
        /// <param name="columnIndex">The index of the column to retrieve.</param>
        /// <param name="listOfErrorsForRow">A list containing any errors for the row being imported.</param>
        /// <returns>Null if the column could not be processed, otherwise the value of the column as an object.</returns>
        private object GetColumnValue(DataRow row, int columnIndex, ref StringList listOfErrorsForRow)
        {
            // Get the name of the column in the database.
            string columnName = this.listOfFieldMappings.Rows[columnIndex]["Target"].ToString();
            // An unmapped column returns null without recording an error.
            if (columnName != string.Empty)
            {
                // Find the data type of the destination.
                int index = this.listOfDatabaseFields.FindExactForCustomName(columnName);
                if (index != -1)
                {
                    string value = row[columnIndex].ToString();

                    // Validate the value as the correct type.
                    string type = listOfDatabaseFields[index].DataType;
                    // Empty text passes validation for every type, and a type not recognised
                    // fails; bool values are converted, and all other types are returned as the
                    // original text.
                    if (IsValueValidForDataType(value, type))
                    {
                        // Return the column values as an object.
                        if (type == Constants.DATATYPE_BOOL)
                        {
                            return GetBooleanFromValue(value);
                        }
                        else
                        {
                            return value;
                        }
                    }
                    else
                    {
                        // An invalid value adds an error naming the value and the field, and
                        // returns null so the column is left out of the item.
                        listOfErrorsForRow.Add(string.Format(ERROR_INVALIDFIELDVALUE, value, columnName));
                        return null;
                    }
                }
                else
                {
                    // Should never happen, but...
                    listOfErrorsForRow.Add(string.Format(ERROR_INVALIDFIELD, columnName));
                    // Reached when the target no longer matches any field loaded for the media
                    // type.
                    return null;
                }
            }

            // Otherwise ignore the column value.
            return null;
        }

        /// <summary>
        /// Returns the mapping row, and so the data column, whose Target equals columnName,
        /// ignoring case; -1 when there is none.
        /// </summary>
        private int GetIndexOfTargetFieldByName(string columnName)
        {
            columnName = columnName.ToUpper();

            int count = ListOfFieldMappings.Rows.Count;
            for (int x = 0; x < count; x++)
            {
                if (ListOfFieldMappings.Rows[x]["Target"].ToString().ToUpper() == columnName)
                    return x;
            }

            // ERROR: Not found.
            return -1;
        }

        /// <summary>
        /// Validates that value is of type dataType, returning false if invalid.
        /// </summary>
        /// <param name="value">The value to validate.</param>
        /// <param name="dataType">The type that the value should represent.</param>
        /// <returns></returns>
        private bool IsValueValidForDataType(object value, string dataType)
        {
            // Empty string is always valid.
            if (string.IsNullOrEmpty(value.ToString()))
                return true;

            // String.
            if (dataType == Constants.DATATYPE_STRING)
                return true;

            // Integer.
            if (dataType == Constants.DATATYPE_INT)
                return Helper.IsValidInt(value);

            // Decimal.
            if (dataType == Constants.DATATYPE_DECIMAL)
                return Helper.IsValidDecimal(value);

            // Boolean.
            if (dataType == Constants.DATATYPE_BOOL)
                return IsValidBool(value);

            // Date.
            if (dataType == Constants.DATATYPE_DATE)
                return IsValidDate(value);

            // Time.
            if (dataType == Constants.DATATYPE_TIME)
                return IsValidTime(value);

            // Hit this if we failed to identify the data type.
            return false;
        }

        private bool IsValidBool(object value)
        {
            string s = value.ToString();
            // Accepts yes, no, y, n, 1, 0 and the text of true and false, all without regard to
            // case; anything else is invalid.
            if (string.Compare(s, "Yes", true) == 0 ||
                string.Compare(s, "No", true) == 0 ||
                string.Compare(s, "Y", true) == 0 ||
                string.Compare(s, "N", true) == 0 ||
                string.Compare(s, "1", true) == 0 ||
                string.Compare(s, "0", true) == 0 ||
                string.Compare(s, true.ToString(), true) == 0 ||
                string.Compare(s, false.ToString(), true) == 0)
                return true;

            return false;
        }

        private bool GetBooleanFromValue(string value)
        {
            // Only the true forms give true; every other value, including the false forms accepted
            // by IsValidBool, gives false.
            if (string.Compare(value, "Yes", true) == 0 ||
                string.Compare(value, "Y", true) == 0 ||
                string.Compare(value, "1", true) == 0 ||
                string.Compare(value, true.ToString(), true) == 0)
                return true;

            return false;
        }

        private bool IsValidDate(object value)
        {
            bool isValidString = false;
            DateTime date;
            // Any text DateTime.TryParse accepts under the current culture is a valid date.
            isValidString = DateTime.TryParse(value.ToString(), out date);
            if (isValidString)
                return true;

            // Otherwise the value must be a whole number taken as a year from 1000 to 3000: "1987"
            // is accepted, while "500" and "4000" are not.
            if (!Helper.IsValidInt(value))
                return false;

            int year = Convert.ToInt32(value);
            if (year >= 1000 && year <= 3000)
                return true;

            return false;
        }

        private bool IsValidTime(object value)
        {
            // Validity depends entirely on Helper.IsValidFormattedTime.
            if (Helper.IsValidFormattedTime(value))
                return true;

            return false;
        }
        
        #region Import item specific functions.
        /// <summary>
        /// Splits a list of artists into separate artist names.
        /// The separator is taken from the settings.
        /// </summary>
        /// <param name="artists"></param>
        /// <returns></returns>
        private string[] GetListOfArtists(string artists)
        {
            // Split the string into its individual names.
            // Splitting uses the configured separator, the same one used for categories.
            return Helper.SplitString(this.separator, artists);
        }

        /// <summary>
        /// Formats and returns a single artist name, ignore empty names.
        /// </summary>
        /// <param name="artist"></param>
        /// <returns></returns>
        private string GetFormattedArtistName(string artist)
        {
            // An empty name is returned unchanged, before any trimming or swapping.
            if (artist == string.Empty)
                return string.Empty;
           
            // Strip out unnessary separators.
            artist = Helper.StripCharacterFromEnd(artist, ",");
            // A comma and then a period are removed from the end, so a name such as "Smith, John."
            // is passed on as "Smith, John" before any swap.
            artist = Helper.StripCharacterFromEnd(artist, ".");

            // Check if the name needs to be swapped to FirstnameSurname.
            if (this.nameOrder == ArtistNameOrder.SurnameForename)
                artist = Helper.SwapAuthorNameOrder(artist);

            // With the default ForenameSurname order the name is returned without swapping.
            return artist;
        }

        /// <summary>
        /// Splits a list of categories into separate names based upon the 
        /// separator defined in the settings.
        /// </summary>
        /// <param name="categories"></param>
        /// <returns></returns>
        private string[] GetListOfCategories(string categories)
        {
            // Split the string into its individual names.
            // Categories and artists share the same separator setting.
            return Helper.SplitString(this.separator, categories);
        }
        #endregion

        /// <summary>
        /// Save the field mappings from the user to the custom field names 
        /// to a temporary file.
        /// </summary>
        private void SaveFieldMappings()
        {
            // Nothing is saved when no file has been read, so an earlier saved mapping is kept.
            if (this.listOfFieldMappings.Rows.Count < 1)
                return;

            StringList listOfMappings = new StringList();
            // The first entry is the file name without its folder, which LoadFieldMappings
            // compares to decide whether the saved mapping applies.
            listOfMappings.Add(Path.GetFileName(this.ImportFilename));
            foreach (DataRow row in this.listOfFieldMappings.Rows)
            {
                string destinationField = row["Target"].ToString().Trim();
                listOfMappings.Add(destinationField);
            }
            // One Target per mapping row, in column order, including empty ones: columns mapped to
            // Title, nothing and Author in "books.csv" save "books.csv", "Title", "" and "Author".
            listOfMappings.Save(Helper.GetTempFolder() + "\\" + FILE_FIELDMAPPINGS);
        }

        /// <summary>
        /// Load the field mappings from the temporary file to the DataTable.
        /// </summary>
        private bool LoadFieldMappings()
        {
            // Returns false when there is no saved file, it is empty, or it was saved for a file
            // with another name, which makes Read fall back to name matching.
            string filePath = Helper.GetTempFolder() + "\\" + FILE_FIELDMAPPINGS;
            if (!Helper.DoesFileExist(filePath))
                return false;

            // Load the list.
            StringList listOfMappings = StringList.Load(filePath);
            if (listOfMappings.Count() < 1)
                return false;
            if (listOfMappings[0] != Path.GetFileName(this.ImportFilename))
                return false;
            
            // Format of the text file is:
            //   First item is an 'identifier', the name of the import file.
            //   After that, each item is the destination column in the database.
            // Assume that the destination columns have been inserted in the same
            // order as the source columns.
            for (int x = 1; x < listOfMappings.Count(); x++)
            {
                string destination = listOfMappings[x];

                // A saved target not found among this media type's fields is skipped, leaving that
                // column's Target as it was.
                if (listOfDatabaseFields.FindExactForCustomName(destination) == -1)
                    continue;

                // Entry x belongs to mapping row x - 1; entries beyond the file's column count are
                // ignored.
                if (x - 1 < listOfFieldMappings.Rows.Count)
                    listOfFieldMappings.Rows[x-1]["Target"] = destination;
            }
            // Returns true even when some entries were skipped, so name matching does not run for
            // the unmapped columns.
            return true;
        }

        /// <summary>
        /// Returns an empty string when no row had errors, otherwise the path of the written HTML
        /// file.
        /// </summary>
        public string SaveLog()
        {
            if (this.importLog.Count == 0)
                return string.Empty;

            // The template is a resource whose #HEADER#, #HEADER2# and #BODY# placeholders are
            // filled here.
            string html = LE.Properties.Resources.FileImportLog;
            html = html.Replace(TEXT_IMPORTFILEHEADERCODE, TEXT_LOGHEADER);

            // The second header gives the full import path and the current local date and time.
            string header = string.Format(TEXT_LOGHEADER2, this.importFilename, DateTime.Now.ToString());
            html = html.Replace(TEXT_IMPORTFILEHEADER2CODE, header);

            System.Text.StringBuilder errors = new System.Text.StringBuilder();
            foreach (DelimitedFileImportLogEntry item in this.importLog)
            {
                // Each entry becomes a title block, its error lines and a double line break.
                string title = HTML_TITLE;
                title = title.Replace(TEXT_IMPORTFILETITLECODE, item.Title);
                errors.AppendLine(title);

                foreach(string error in item.ListOfErrors)
                {
                    errors.AppendLine(error);
                }
                errors.AppendLine(HTML_LINEBREAK);
            }

            html = html.Replace(TEXT_IMPORTFILEBODYCODE, errors.ToString());

            // The log goes to a fixed name in the temporary folder, and any earlier log there is
            // deleted first.
            string filePath = Helper.GetTempFolder() + "\\" + FILE_IMPORTFILE;
            if (Helper.DoesFileExist(filePath))
                Helper.DeleteFile(filePath);

            // The writer is disposed even if writing fails, and the error is then thrown to the
            // caller.
            TextWriter tw = null;
            try
            {
                tw = new StreamWriter(filePath);
                tw.WriteLine(html);
                tw.Close();
            }
            finally
            {
                if (tw != null)
                    tw.Dispose();
            }

            return filePath;
        }
    }

    /// <summary>
    /// One row's problems: its Title value and the errors recorded for it.
    /// </summary>
    public class DelimitedFileImportLogEntry
    {
        private string title;
        private StringList listOfErrors;

        public string Title
        {
          get { return title; }
          set { title = value; }
        }
        public StringList ListOfErrors
        {
          get { return listOfErrors; }
          set { listOfErrors = value; }
        }
        
        public DelimitedFileImportLogEntry(string title, ref StringList listOfErrors)
        {
            this.title = title;
            // Holds the same list that was passed in; Import creates a new list for each row, so
            // entries do not share lists.
            this.listOfErrors = listOfErrors;
        }
    }     
}
