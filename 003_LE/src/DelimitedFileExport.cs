/*
 * Writes a chosen set of catalogue items to a delimited text file, one line per item, under a
 * header of field names. The caller first loads the available fields for a media type and shows
 * them in a grid. SelectDefaultColumns then ticks Title and the fields used last time,
 * ValidateFieldMappings checks the choice, and FillListOfDatabaseExportFields copies the ticked
 * rows into listOfDatabaseExportFields. Export saves that choice for next time, writes the header
 * and each item's values in the same field order, and raises OnItemExported after every ID so the
 * caller can show progress or set IsCancelled. Before quoting, GetColumnValue turns lookup,
 * yes/no, date and time values into text.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Forms;
using System.IO;
using System.Text;
using Janus.Windows.GridEX;

namespace LE
{
    public class DelimitedFileExport
    {
        #region Declarations

        public const string TEXT_DEFAULTDELIMITER = ",";
        public const string TEXT_DEFAULTQUALIFIER = "\"";
        private const string TEXT_EXPORTSTATUS = "Exporting item {0} of {1}.";
        private const string TEXT_TAB = "\t";

        public const string ERROR_NOFIELDSELECTED = "No fields have been selected for export.";

        private const string FILE_FIELDMAPPINGS = "ExportFields.txt";

        public enum ArtistNameOrder { ForenameSurname, SurnameForename };
        /// <summary>
        /// Chooses how GetColumnValue writes bool fields; for example, true becomes "True", "Y",
        /// "Yes" or "1".
        /// </summary>
        public enum LogicalValueFormat { TrueFalse, YN, YesNo, ZeroOne };

        private bool disposed = false;

        private string exportFilename     = string.Empty;
        private string delimiter          = TEXT_DEFAULTDELIMITER;
        private string qualifier          = TEXT_DEFAULTQUALIFIER;
        private bool isTabQualifier       = false;
        private string separator          = Setting.Global.ItemSeparator;
        private ArtistNameOrder nameOrder = ArtistNameOrder.ForenameSurname;
        private LogicalValueFormat logicalFormat = LogicalValueFormat.YesNo;

        private DatabaseFieldList listOfDatabaseFields = new DatabaseFieldList();
        /// <summary>
        /// Holds the fields ticked in the grid, in grid order. The header, the rows and the saved
        /// mappings all follow this list, so it must be filled before Export, or every line comes
        /// out empty.
        /// </summary>
        private List<DatabaseField> listOfDatabaseExportFields = new List<DatabaseField>();

        /// <summary>
        /// Holds the IDs passed to the constructor, which are exported in list order.
        /// </summary>
        private List<int> IDsOfExportItems = null;


        #endregion

        #region Events

        /// <summary>
        /// Receives the title of the item last read, the status text and the percentage done.
        /// </summary>
        public delegate void OnItemExportedDelegate(string title, string status, int progress);
        public event OnItemExportedDelegate OnItemExported;

        #endregion

        #region Accessor methods

        public string ExportFilename
        {
            get { return exportFilename; }
            set { exportFilename = value; }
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

        /// <summary>
        /// When true, a tab replaces Delimiter between fields in both the header and the rows; the
        /// qualifier around values is unchanged.
        /// </summary>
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

        public LogicalValueFormat LogicalFormat
        {
            get { return logicalFormat; }
            set { logicalFormat = value; }
        }

        public DatabaseFieldList ListOfDatabaseFields
        {
            get { return listOfDatabaseFields; }
            set { listOfDatabaseFields = value; }
        }

        private bool isExporting;
        public bool IsExporting
        {
            get { return isExporting; }
            set { isExporting = value; }
        }

        /// <summary>
        /// Read before each item: setting it during an export, for example from an OnItemExported
        /// handler, stops after the current item and keeps the lines already written.
        /// </summary>
        private bool isCancelled;
        public bool IsCancelled
        {
            get { return isCancelled; }
            set { isCancelled = value; }
        }

        #endregion

        #region Constructors / Destructors

        public DelimitedFileExport(List<int> IDs)
        {
            IDsOfExportItems = IDs;
            isExporting = false;
            isCancelled = false;
        }

        ~DelimitedFileExport()
        {
            Dispose(false);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Holds no resources, so disposing only sets the flag that makes repeat calls return at
        /// once.
        /// </summary>
        protected virtual void Dispose(bool isDisposing)
        {
            if (disposed) return;

            if (isDisposing) { }

            disposed = true;
        }

        #endregion

        #region External methods

        public void FillListOfDatabaseFields(Media mediaType)
        {
            // Cleared first so that fields of an earlier media type do not stay in the list.
            listOfDatabaseFields.Clear();
            listOfDatabaseFields.FillByMediaType(mediaType, true);
        }

        public void SelectDefaultColumns(GridEX grid)
        {
            GridEXRow[] rows = grid.GetRows();

            foreach (GridEXRow row in rows)
            {
                if (row == null || row.RowType != RowType.Record) continue;
                
                // Rows are cast to DatabaseField, so the grid must be bound to such records, for
                // example ListOfDatabaseFields.
                DatabaseField field = (DatabaseField) row.DataRow;
                // The name match ignores case.
                if (field.Name.ToUpper() == "TITLE") row.IsChecked = true;
            }

            // Loading after ticking Title adds the fields saved by the last export on top of it.
            LoadFieldMappings(grid);
        }

        public bool ValidateFieldMappings(GridEX grid, ref StringList listOfErrors)
        {
            // Checks only the number of ticked rows; listOfErrors is added to, not cleared.
            GridEXRow[] rows = grid.GetCheckedRows();
            if (rows.Length < 1)
            {
                listOfErrors.Add(ERROR_NOFIELDSELECTED);
                return false;
            }

            return true;
        }

        public void FillListOfDatabaseExportFields(GridEX grid)
        {
            listOfDatabaseExportFields.Clear();
            GridEXRow[] rows = grid.GetCheckedRows();
            foreach (GridEXRow row in rows)
            {
                if (row.IsChecked)
                {
                    DatabaseField field = (DatabaseField)row.DataRow;
                    listOfDatabaseExportFields.Add(field);
                }
            }
        }

        public bool Export(Media mediaType, ref StringList listOfErrors)
        {
            string title        = string.Empty;
            int progress        = 0;
            string status       = string.Empty;
            int count           = 0;
            int total           = IDsOfExportItems.Count;

            listOfErrors.Clear();
            // Saving before the file is opened keeps the chosen fields for next time even if
            // writing fails.
            SaveFieldMappings();

            isExporting = true;
            // A cancel requested before Export starts is cleared here.
            isCancelled = false;

            try
            {
                // Passing false overwrites an existing file, and Encoding.Unicode writes UTF-16
                // text with a byte order mark.
                using (TextWriter tw = new StreamWriter(exportFilename, false, Encoding.Unicode))
                {
                    tw.WriteLine(GetExportFileHeader());

                    foreach (int ID in IDsOfExportItems)
                    {
                        if (isCancelled) break;

                        using (CollectionItem item = new CollectionItem(ID))
                        {
                            CollectionItemFactory factory = new CollectionItemFactory();

                            // The factory supplies the item object for the ID. A null result
                            // writes no line but still raises a progress report, with title still
                            // holding the previous item's title.
                            using (CollectionItem cItem = (CollectionItem)factory.GetObjectForItem(ID))
                            {
                                if (cItem != null)
                                {
                                    title = cItem.GetFieldAsString("Title");
                                    StringBuilder line = new StringBuilder();
                                    int fieldCount = 0;

                                    foreach (DatabaseField field in listOfDatabaseExportFields)
                                    {
                                        object text = null;

                                        // Picture is exported as the file name of the default
                                        // picture, and it bypasses the lookups and formatting in
                                        // GetColumnValue.
                                        if (field.Name.ToUpper() == "PICTURE")
                                            text = cItem.GetFilenameForDefaultPicture();
                                        else
                                            text = GetColumnValue(field, cItem, cItem.GetFieldAsString(field.Name));

                                        // Only non-empty values are wrapped. With a comma
                                        // delimiter and a double-quote qualifier, Title Alien, an
                                        // empty Year and Rating 5 give "Alien",,"5".
                                        if (text.ToString() != string.Empty)
                                            text = qualifier + text + qualifier;

                                        // The separator goes before every field except the first,
                                        // so no line starts or ends with a delimiter.
                                        if (fieldCount != 0)
                                        {
                                            if (isTabQualifier)
                                                text = "	" + text;
                                            else
                                                text = delimiter + text;
                                        }

                                        line.Append(text);

                                        fieldCount++;
                                    }

                                    tw.WriteLine(line);
                                }
                            }
                        }

                        // Progress counts the items finished before this one: with 4 IDs the
                        // reports read 0, 25, 50 and 75 percent, and the first status is
                        // "Exporting item 0 of 4.". With no IDs the loop never runs, so a total of
                        // zero is never divided by.
                        progress = (int)(((float)count / (float)total) * 100);
                        status = string.Format(TEXT_EXPORTSTATUS, count.ToString(), total.ToString());

                        if (OnItemExported != null)
                            OnItemExported(title, status, progress);

                        count++;
                    }

                    tw.Close();
                }

                isExporting = false;
                return true;
            }
            catch (Exception ex)
            {
                // Any failure, whether opening the file, converting a value or reading the
                // database, ends the export with its message. Lines written so far stay in the
                // file, because the using block still closes the writer.
                listOfErrors.Add(ex.Message);
                isExporting = false;
                return false;
            }
        }

        #endregion
 
        #region Private methods
  
        private string GetExportFileHeader()
        {
            StringBuilder line = new StringBuilder();
            int fieldCount = 0;

            foreach (DatabaseField field in listOfDatabaseExportFields)
            {
                // The header uses CustomName, unquoted, while the saved mappings use Name.
                string name = field.CustomName;

                if (fieldCount != 0)
                {
                    if (isTabQualifier)
                        name = "	" + name;
                    else
                        name = delimiter + name;
                }

                line.Append(name);
                fieldCount++;
            }

            return line.ToString();
        }

        private object GetColumnValue(DatabaseField field, CollectionItem collectionItem, string value)
        {
            // Lookup data
            if (field.JoinTableName != string.Empty)
            {
                int ID = -1;

                // Only values that parse as an ID are replaced by the looked-up text; other values
                // pass through unchanged.
                if (int.TryParse(value, out ID))
                    value = GetValueForLookupFields(field, ID);
            }
            else
            {
                // Logical types
                if (field.DataType == Constants.DATATYPE_BOOL && !string.IsNullOrEmpty(value))
                {
                    // An empty value is left empty. Convert.ToBoolean accepts only "True" or
                    // "False", in any case. Other text throws, which ends the export through the
                    // catch in Export.
                    bool b = Convert.ToBoolean(value);

                    if (b)
                    {
                             if (logicalFormat == LogicalValueFormat.YN) value = "Y";
                        else if (logicalFormat == LogicalValueFormat.YesNo) value = "Yes";
                        else if (logicalFormat == LogicalValueFormat.TrueFalse) value = true.ToString();
                        else if (logicalFormat == LogicalValueFormat.ZeroOne) value = "1";
                    }
                    else
                    {
                             if (logicalFormat == LogicalValueFormat.YN) value = "N";
                        else if (logicalFormat == LogicalValueFormat.YesNo) value = "No";
                        else if (logicalFormat == LogicalValueFormat.TrueFalse) value = false.ToString();
                        else if (logicalFormat == LogicalValueFormat.ZeroOne) value = "0";
                    }
                }
                else if (field.DataType == Constants.DATATYPE_DATE && !string.IsNullOrEmpty(value))
                {
                    // Dates and times are stored as integer ordinals; an empty value is left
                    // empty, and a non-numeric value throws FormatException here.
                    int i = Convert.ToInt32(value);
                    value = Helper.GetFormattedDateFromOrdinal(i);
                }
                else if (field.DataType == Constants.DATATYPE_TIME && !string.IsNullOrEmpty(value))
                {
                    int i = Convert.ToInt32(value);
                    value = Helper.GetFormattedTimeFromOrdinal(i);
                }
            }

            // Doubling the qualifier inside a value keeps it as one field once Export wraps it:
            // 12" Screen becomes 12"" Screen and is written as "12"" Screen".
            if (!string.IsNullOrEmpty(qualifier))
                value = value.Replace(qualifier, qualifier + qualifier);

            return value;
        }

        private void SaveFieldMappings()
        {
            // With no fields chosen, the file is left as it is, so the last saved choice survives.
            if (listOfDatabaseExportFields.Count < 1) return;
            StringList itemList = new StringList();
            foreach (DatabaseField field in listOfDatabaseExportFields)
            {
                string name = field.Name;
                itemList.Add(name);
            }
            // Writes one field name per entry into the temp folder, at the same path that
            // LoadFieldMappings reads.
            itemList.Save(Helper.GetTempFolder() + @"\" + FILE_FIELDMAPPINGS);
        }

        private bool LoadFieldMappings(GridEX grid)
        {
            string filename = Helper.GetTempFolder() + @"\" + FILE_FIELDMAPPINGS;
            // Returns false when the file is missing or empty, leaving the grid untouched.
            if (!Helper.DoesFileExist(filename)) return false;

            StringList itemList = StringList.Load(filename);
            if (itemList.Count() < 1) return false;

            GridEXRow row = null;

            for (int count = 0; count < grid.RowCount; count++)
            {
                row = grid.GetRow(count);
                if (row.RowType == RowType.Record)
                {
                    DatabaseField databaseField = (DatabaseField)row.DataRow;
                    // The match on field name is exact, and the index of a matching row is passed
                    // to UI.SelectGridRow.
                    if (itemList.IndexOf(databaseField.Name) != -1)
                        UI.SelectGridRow(grid, count);
                }
            }

            return true;
        }

        private string GetValueForLookupFields(DatabaseField field, int ID)
        {
            DataObject data = new DataObject();

            try
            {
                // The query reads the ID and the display column of the join table for the single
                // row with the given ID.
                string sql = "SELECT  " + field.JoinTableName + ".ID,";
                sql = sql + field.JoinTableName + "." + field.JoinTableField;
                sql = sql + " FROM  " + field.JoinTableName;
                sql = sql + " WHERE " + field.JoinTableName + " ";
                sql = sql + ".ID = " + ID.ToString();

                if (data.OpenSQLCommand("GetFieldValue", sql, "ID"))
                {
                    // Returns the JoinTableField value of the first row. No row or a failed query
                    // yields an empty string, which Export then writes unquoted.
                    if (data.Count > 0)
                        return data.GetFieldAsString(field.JoinTableField);
                    else
                        return string.Empty;
                }
                else return string.Empty;
            }
            finally
            {
                if (data != null) data.Dispose();
            }
        }

        #endregion
    }
}
