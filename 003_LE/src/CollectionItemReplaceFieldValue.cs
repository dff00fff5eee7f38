/*
 * Previews and applies a bulk change to one column of dbo.CollectionItem for the items shown in a
 * CollectionView2. The caller sets CollectionView and Settings, and RefreshListOfFields stores the
 * media type. BuildPreviewListOfItems then reads each item's current target value from the
 * database, derives the new value with GetNewValue, and formats both through GetDisplayValue into
 * an in-memory Items table. ProccessListOfItems walks that table and, for each row whose ID the
 * caller chose, raises OnUpdatingItem and runs UpdateItem, which formats, sizes and writes the
 * stored new value, or the code key for lookup targets. ReplacementSettings is the shared state
 * every step reads, so changing it between preview and update can make the write differ from what
 * the preview showed.
 */
using System;
using System.Collections;
using System.Data.SqlTypes;
using System.Data;
using System.Threading;
using System.Text.RegularExpressions;

namespace LE
{
    /// <summary>
    /// The object is itself a DataObject, and its overridden Open builds the working lists rather
    /// than loading data of its own.
    /// </summary>
    public class CollectionItemReplaceFieldValue : DataObject
    {
        #region Constants
        /// <summary>
        /// The new value and the item ID are passed to UPDATE statements as these parameters, while
        /// the column name from TargetField is concatenated into the SQL text.
        /// </summary>
        private const string SQL_VALUEPARAMETER = "@Value";
        private const string SQL_IDPARAMETER = "@ID";

        public const string MESSAGE_BUILDINGPREVIEW = "Builidng preview of changes for items.";
        /// <summary>
        /// Filled with the row's position in the preview table and the preview's total row count.
        /// With ten preview rows and only rows 3 and 7 chosen, the messages read "Updating item 3
        /// of 10" and then "Updating item 7 of 10".
        /// </summary>
        public const string MESSAGE_UPDATING = "Updating item {0} of {1}.";

        private const string COLUMN_CURRENTVALUE = "CurrentValue";
        private const string COLUMN_NEWVALUE = "NewValue";
        /// <summary>
        /// The preview text shown for boolean values: "Yes" when the raw value equals
        /// true.ToString(), "No" for anything else.
        /// </summary>
        private const string COLUMN_YES = "Yes";
        private const string COLUMN_NO = "No";

        /// <summary>
        /// The sample sentence IsRegExValid runs a pattern against, so that a malformed pattern
        /// throws there rather than during the preview.
        /// </summary>
        public const string TEXT_EXAMPLEREGEX = "The quick brown fox jumped over the lazy dog.";
        public const string QUERY_FILTERDATA = "To begin, this screen must first process the list of collection items currently displayed on the main screen. As there are a large number of items this may take some time.\r\nYou can reduce this time by first applying a filter to the list, such as an alphabetic filter, and then returning to this screen.\r\n\r\nWould you like to cancel?";
        public const int VALUE_LARGEDATASET = 1000;
        #endregion

        #region Delegates & Event Handlers
        /// <summary>
        /// Receives the progress text built from MESSAGE_UPDATING for each item about to be
        /// written.
        /// </summary>
        public delegate void OnUpdatingItemDelegate(String status);
        #endregion

        #region Member Variables
        private MediaList listOfMediaTypes;
        private DatabaseFieldList listOfDatabaseFields;
        /// <summary>
        /// A second list filled from the same media type as listOfDatabaseFields, so each can be
        /// read and positioned on its own.
        /// </summary>
        private DatabaseFieldList listOfReplacingDatabaseFields;
        private CodeList listOfCodes;
        /// <summary>
        /// Supplied by the caller and read by BuildPreviewListOfItems. Dispose(true) disposes it,
        /// so this object takes ownership of whatever view is assigned.
        /// </summary>
        private CollectionView2 collectionView;
        /// <summary>
        /// Holds the single Items table built in Open. UpdateItem reads its rows by index, so its
        /// row order must stay as BuildPreviewListOfItems produced it until updating finishes.
        /// </summary>
        private DataObject listOfCollectionItems;
        /// <summary>
        /// Read by every value, display and update method. It starts as a default
        /// ReplacementSettings whose data type is None, and with that data type GetNewValue yields
        /// only empty strings.
        /// </summary>
        private ReplacementSettings settings;
        #endregion

        #region Events
        /// <summary>
        /// Raised once per chosen item, just before that item is written.
        /// </summary>
        public event OnUpdatingItemDelegate OnUpdatingItem;
        #endregion

        #region Properties
        /// <summary>
        /// List of media types
        /// </summary>
        public MediaList ListOfMediaTypes
        {
            get { return listOfMediaTypes; }
        }

        /// <summary>
        /// List of database fields of selected media type
        /// </summary>
        public DatabaseFieldList ListOfDatabaseFields
        {
            get { return listOfDatabaseFields; }
        }

        /// <summary>
        /// List of replacing database fields of selected media type
        /// </summary>
        public DatabaseFieldList ListOfReplacingDatabaseFields
        {
            get { return listOfReplacingDatabaseFields; }
        }

        /// <summary>
        /// List of codes
        /// </summary>
        public CodeList ListOfCodes
        {
            get { return listOfCodes; }
        }

        /// <summary>
        /// List of collection view items
        /// </summary>
        public CollectionView2 CollectionView
        {
            get { return collectionView; }
            // Assigning a view hands it to this object: it is disposed together with this object.
            set { collectionView = value; }
        }

        /// <summary>
        /// Filtered List of items based on CollectionView
        /// </summary>
        public DataObject ListOfCollectionItems
        {
            get { return listOfCollectionItems; }
        }

        /// <summary>
        /// Replacement settings for the update process
        /// </summary>
        public ReplacementSettings Settings
        {
            get { return settings; }
            // Replaces the whole settings object. RefreshListOfFields writes MediaType into
            // whichever settings object is current, so assign Settings before calling it or the
            // stored media type is lost.
            set { settings = value; }
        }
        #endregion

        #region Library
        /// <summary>
        /// Constructor
        /// </summary>
        public CollectionItemReplaceFieldValue()
        {
            // Open runs here so that the field lists, code list, preview table and default
            // settings exist as soon as the object is built.
            Open();
        }
        
        /// <summary>
        /// Destructor
        /// </summary>
        ~CollectionItemReplaceFieldValue() 
        { 
            // Passing false skips the block that disposes owned objects, so the finalizer releases
            // none of the lists itself.
            Dispose(false);
        }
            
        /// <summary>
        /// Dispose
        /// </summary>
        public new void Dispose() 
        { 
            // Passing true disposes the code list, the preview table and the assigned view.
            // SuppressFinalize then stops the finalizer from running again for this instance.
            Dispose(true); 
            System.GC.SuppressFinalize(this); 
        }
         
        /// <summary>
        /// Dispose
        /// </summary>
        protected virtual void Dispose(bool isDisposing)
        {
            // The disposed flag is inherited from DataObject, and a set flag makes repeated calls
            // return at once.
            if (disposed)
                return;
        
            if (isDisposing)
            {
                // Each owned object is null-checked, because collectionView stays null until a
                // caller assigns one.
                if (listOfCodes != null)
                    listOfCodes.Dispose();
                if (listOfCollectionItems != null)
                    listOfCollectionItems.Dispose();
                if (collectionView != null)
                    collectionView.Dispose();
            }
        }
                
        /// <summary>
        /// Open
        /// </summary>
        public override bool Open()
        {    
            /// List of all media types.
            listOfMediaTypes = new MediaList(true);

            /// List of database fields from table CollectionItem.
            listOfDatabaseFields = new DatabaseFieldList();

            /// List of database fields from table CollectionItem.
            listOfReplacingDatabaseFields = new DatabaseFieldList();

            /// List of support codes.
            listOfCodes = new CodeList(Code.CodeTypes.All, new Media("ALL"));

            /// This list of items that can be modified.                       
            listOfCollectionItems = new DataObject();
            // The Items table holds one row per previewed item. Value and NewValue carry the raw
            // strings; NewValue is what UpdateItem later writes. DisplayCurrentValue and
            // DisplayNewValue carry the formatted text for viewing.
            DataTable listOfCollectionItemsTable = new DataTable("Items");
            listOfCollectionItemsTable.Columns.Add(new DataColumn("ID", typeof(int)));
            listOfCollectionItemsTable.Columns.Add(new DataColumn("Title", typeof(string)));
            listOfCollectionItemsTable.Columns.Add(new DataColumn("Value", typeof(string)));
            listOfCollectionItemsTable.Columns.Add(new DataColumn(COLUMN_NEWVALUE, typeof(string)));
            listOfCollectionItemsTable.Columns.Add(new DataColumn("DisplayCurrentValue", typeof(string)));
            listOfCollectionItemsTable.Columns.Add(new DataColumn("DisplayNewValue", typeof(string)));
            listOfCollectionItems.AddTable(listOfCollectionItemsTable);
            
            /// Indicates the replacement settings for the items
            settings = new ReplacementSettings();

            /// Returned true if everything is ok.
            return true;
        }

        /// <summary>
        /// Refresh the list of database fields based on the given 
        /// media type. The can be fields that belong directly to the
        /// table or joined fields.
        /// </summary>
        public void RefreshListOfFields(Media mediaType)
        {
            /// Save media type
            settings.MediaType = mediaType;

            /// Refesh all of the database fields
            listOfDatabaseFields.FillByMediaType(mediaType);
            // Both lists are refreshed together so that the target and replacing field choices
            // always come from the same media type.
            listOfReplacingDatabaseFields.FillByMediaType(mediaType);
        }

        /// <summary>
        /// Refresh the list of codes based on the given 
        /// code type and media type.
        /// </summary>
        public void RefreshListOfCodes(String codeType, Media mediaType)
        {
            // The type and media type must be set before Open, because Open reloads the list from
            // whatever the properties hold at that moment.
            listOfCodes.TypeOfCode = Code.CodeTypeFromString(codeType);
            listOfCodes.MediaType = mediaType;
            listOfCodes.Open();
        }

        /// <summary>
        /// Refresh the list of codes based on the given 
        /// code type and media type. and specifcy a filter.
        /// </summary>
        public void RefreshListOfCodes(String codeTypeName, Media media, String tableName, String fieldName)
        {
            listOfCodes.TypeOfCode = Code.CodeTypeFromString(codeTypeName);
            listOfCodes.MediaType = media;
            // Same as the overload above, but the reload is narrowed to codes tied to the given
            // table and field through OpenFilteredCodes.
            listOfCodes.OpenFilteredCodes(tableName, fieldName);
        }

        /// <summary>
        /// Build the initial preview list for the given list of items from the current collection view.
        /// </summary>
        public void BuildPreviewListOfItems()
        {
            /// Return if there are no items.
            if (collectionView.CountOfItems < 1)
                return;

            /// Clear the preview list
            listOfCollectionItems.Empty();

            int itemCount = 1;
            // Every table in the view's data set is walked, and every row becomes one preview row
            // regardless of which table it came from.
            int tableCount = collectionView.Data.Tables.Count;
            for (int i = 0; i < tableCount; i++)
            {
                // Process each collection table.  Cover the case when there may be more
                // than one table.
                int rowCount = collectionView.Data.Tables[i].Rows.Count;

                for (int j = 0; j < rowCount; j++)
                {
                    // Each row needs one database query for the current value. Lookup and
                    // alternate-value cases add more queries, so the time grows with the number of
                    // rows in the view.
                    DataRow newCollectionItem = listOfCollectionItems.NewRow();
                    newCollectionItem["ID"] = Convert.ToInt32(collectionView.Data.Tables[i].Rows[j]["ID"]);
                    newCollectionItem["Title"] = collectionView.Data.Tables[i].Rows[j]["Title"].ToString();

                    // The ID is read a second time so it can be passed to the value lookups.
                    int id = Convert.ToInt32(collectionView.Data.Tables[i].Rows[j]["ID"]);
                    String currentValue = GetCurrentValueForItem(id);
                    newCollectionItem["Value"] = currentValue;
                    // NewValue keeps the raw result, such as a numeric string, an ordinal or a
                    // lookup key. Only the Display columns are formatted.
                    newCollectionItem[COLUMN_NEWVALUE] = GetNewValue(id, currentValue);
                    // The current value is formatted from the target field's point of view (true),
                    // while the new value below uses the source point of view (false). The two
                    // flags choose different lookup tables and data-type checks in
                    // GetDisplayValue.
                    newCollectionItem["DisplayCurrentValue"] = GetDisplayValue(currentValue, true);
                    // GetNewValue runs a second time here. In copy-from-field mode it queries the
                    // database again, so each row pays for two alternate-value reads.
                    newCollectionItem["DisplayNewValue"] = GetDisplayValue(GetNewValue(id, currentValue), false);
                    listOfCollectionItems.AddNewRow(newCollectionItem);

                    itemCount++;
                }
            }  
        }

        /// <summary>
        /// Reprocess the list of items
        /// </summary>
        public void ProccessListOfItems(ArrayList listOfIDs)
        {
            // Update each item, each time updating the progress bar accordingly.
            String message = String.Empty;
            // Every preview row is checked against the chosen IDs. ArrayList.Contains compares
            // with Equals, so the list must hold boxed int IDs: a string "5" never matches the int
            // 5.
            for (int i = 0; i < listOfCollectionItems.Count; i++)
            {
                int ID = listOfCollectionItems.GetFieldAsInt(i, "ID");
                if (listOfIDs.Contains(ID))
                {
                    message = String.Format(MESSAGE_UPDATING, i + 1, listOfCollectionItems.Count);
                    // The handler is checked for null first, so updating works with no
                    // subscribers.
                    if (OnUpdatingItem != null)
                        OnUpdatingItem(message);
                    // Each chosen item waits a quarter second before it is written, so 40 chosen
                    // items take at least 10 seconds.
                    Thread.Sleep(250);
                    // The return value of UpdateItem is ignored here, so rows with an empty new
                    // value are passed over without notice.
                    UpdateItem(i);
                }
            }
        }
        #endregion

        #region Library-private
        /// <summary>
        /// Gets the current value for the given 
        /// item based on ID and value of GridEX
        /// </summary>
        private String GetCurrentValueForItem(int ID)
        {
            // Reads the target column of one item by ID and returns its text. It returns null only
            // when the command fails to open. A new DataObject is used per call and always
            // disposed in the finally block.
            DataObject updateCommand = new DataObject();
            try
            {
                // The column name comes from TargetField.Name and the ID is appended as text; only
                // the ID's integer formatting constrains the WHERE clause.
                String query =  "SELECT  dbo.CollectionItem.ID,";
                query += settings.TargetField.Name;
                query += " FROM  dbo.CollectionItem";
                query += " WHERE  ID  = ";
                query += ID.ToString();
                if(updateCommand.OpenSQLCommand("GetFieldValue", query, "ID"))
                    return updateCommand.GetFieldAsString(settings.TargetField.Name);
            }
            finally
            {
                if (updateCommand != null)
                    updateCommand.Dispose();
            }
            return null;
        }

        /// <summary>
        /// Gets the current alternate value for the given 
        /// item based on ID and value of GridEX
        /// </summary>
        private String GetCurrentAlternateValueForItem(int ID)
        {
            // Reads the value to copy from the source field. For a plain column it returns that
            // column's text. For a joined field it returns the key of the matching join-table row,
            // so NewValue holds a lookup key that GetDisplayValue later turns into text.
            DataObject updateCommand = new DataObject();
            try
            {
                // When JoinTableName is empty the source column sits directly on
                // dbo.CollectionItem and is read like the target column in GetCurrentValueForItem.
                String query = "SELECT  dbo.CollectionItem.ID,";

                // Format the query
                if (settings.SourceField.JoinTableName == String.Empty)
                {
                    query += settings.SourceField.Name;
                    query += " FROM  dbo.CollectionItem";
                    query += " WHERE  ID  = ";
                    query += ID.ToString();
                    if(updateCommand.OpenSQLCommand("GetFieldValue", query, "ID"))
                        return updateCommand.GetFieldAsString(settings.SourceField.Name);
                }
                else
                {
                    // The join table's ID is selected under the alias JoinTableField, so
                    // GetFieldAsString(JoinTableField) below returns that key rather than the
                    // lookup text.
                    query += settings.SourceField.JoinTableName + "." + "ID" + "  AS  " + settings.SourceField.JoinTableField;
                    query += " FROM  dbo.CollectionItem";
                    query += ", " + settings.SourceField.JoinTableName;
                    query += " WHERE  dbo.CollectionItem ";
                    query += ".ID ";
                    query += " = " + ID.ToString();
                    // The join matches the join-table row whose ID equals the item's source
                    // column. For example, source column 12 pairs the item with join-table row ID
                    // 12, and "12" is returned.
                    query += " AND " + settings.SourceField.JoinTableName + " ";
                    query += ".ID = " + settings.SourceField.Name;
                    if (updateCommand.OpenSQLCommand("GetFieldValue", query, "ID"))
                    {
                        // An item whose source column matches no join-table row yields an empty
                        // string, and UpdateItem skips empty new values.
                        if (updateCommand.Count > 0)
                            return updateCommand.GetFieldAsString(settings.SourceField.JoinTableField);
                        else
                            return String.Empty;
                    }
                    else
                        return String.Empty;
                }
            }
            finally
            {
                if (updateCommand != null)
                    updateCommand.Dispose();
            }
            return null;
        }

        /// <summary>
        /// Gets the current sourcevalue for the item based on ID where value is a lookup.
        /// </summary>
        private String GetCurrentValueForItemFromSourceLookup(int ID)
        {
            // Turns a source lookup key into its text by reading JoinTableField from the source
            // join table's row with that ID. It returns an empty string when no row matches or the
            // command fails.
            DataObject updateCommand = new DataObject();
            try
            {
                String query = "SELECT  " + settings.SourceField.JoinTableName + ".ID,";
                query += settings.SourceField.JoinTableName + "." + settings.SourceField.JoinTableField;
                query += " FROM  " + settings.SourceField.JoinTableName;
                query += " WHERE " + settings.SourceField.JoinTableName + " ";
                query += ".ID = " + ID.ToString();
                if (updateCommand.OpenSQLCommand("GetFieldValue", query, "ID"))
                {
                    if (updateCommand.Count > 0)
                        return updateCommand.GetFieldAsString(settings.SourceField.JoinTableField);
                    else
                        return String.Empty;
                }
                else
                    return String.Empty;
            }
            finally
            {
                if (updateCommand != null)
                    updateCommand.Dispose();
            }
        }

        /// <summary>
        /// Gets the current targetvalue for the item based on ID where value is a lookup.
        /// </summary>
        private String GetCurrentValueForItemFromTargetLookup(int ID)
        {
            // Same as the source version, but it reads the target field's join table and column,
            // so a target key is shown with the target's own lookup text.
            DataObject updateCommand = new DataObject();
            try
            {
                String query = "SELECT  " + settings.TargetField.JoinTableName + ".ID,";
                query += settings.TargetField.JoinTableName + "." + settings.TargetField.JoinTableField;
                query += " FROM  " + settings.TargetField.JoinTableName;
                query += " WHERE " + settings.TargetField.JoinTableName + " ";
                query += ".ID = " + ID.ToString();
                if (updateCommand.OpenSQLCommand("GetFieldValue", query, "ID"))
                {
                    if (updateCommand.Count > 0)
                        return updateCommand.GetFieldAsString(settings.TargetField.JoinTableField);
                    else
                        return String.Empty;
                }
                else
                    return String.Empty;
            }
            finally
            {
                if (updateCommand != null)
                    updateCommand.Dispose();
            }
        }

        /// <summary>
        /// Adds the New Value to the db if the joining table does not already have the display value
        /// </summary>
        private int AddValueExistForTargetField(String value)
        {
            // The code type comes from the target field's SubType, and the media type was stored
            // by RefreshListOfFields. The key returned by Code.GetOrAddCode for the text is what
            // UpdateItem writes into a lookup target column.
            Code.CodeTypes type = Code.CodeTypeFromString(settings.TargetField.SubType);
            return Code.GetOrAddCode(type, value, settings.MediaType);
        }

        /// <summary>
        /// Formats a update value that is seen from the UI to the database update. Does
        /// not pertain to lookups as those values are determined by below.
        /// </summary>
        private String GetFormattedUpdateValue(String value)
        {
            // A boolean target is written as "1" when the value is exactly "True", the text of
            // true.ToString(). Any other text, including lowercase "true", becomes "0".
            if (settings.TargetField.DataType == Constants.DATATYPE_BOOL)
            {
                if (value == true.ToString())
                    return "1";
                else
                    return "0";
            }
            else if (!settings.ReplaceByValue)
            {
                // Is this field joined on a lookup field.
                if (settings.SourceField.JoinTableName != String.Empty)
                {
                    // In copy mode with a joined source, the value is a source lookup key, so it
                    // is turned into the source lookup text before writing.
                    return GetDisplayValue(value, false);
                }
                else
                {
                    return value;
                }
            }
            else
            {
                return value;
            }
        }
        /// <summary>
        /// Gets the formant value based of the target field length.
        /// </summary>
        private String GetSizedUpdateValue(String value)
        {
            // Empty input is returned at once, which also keeps the Substring calls below from
            // running on it.
            int length;
            if (value.Length < 1)
                return value;

            // Is the db column a difined length
            if (settings.TargetField.Length.ToString() != String.Empty && settings.TargetField.Length != -1)
            {
                // A Length of -1 means the column has no defined length, and such columns are
                // passed to the lookup check below instead. Longer values keep only their leading
                // characters.
                length = settings.TargetField.Length;
                if (value.Length > length)
                    value = value.Substring(0, length);
            }
            else
            {
                // Is the db column a lookup based
                if (settings.TargetField.JoinTableName != String.Empty)
                {
                    // db field is name, lends itself to 200 char.
                    length = 200;
                    // Lookup targets without a declared length are capped at the fixed 200 used
                    // here.
                    if (value.Length > length)
                        value = value.Substring(0, length);
                }
            }
            return value;
        }

        /// <summary>
        /// Formats a display value based off the original field type or, if a lookup, 
        /// then based on the target field type. For the new values the value paramter
        /// is already formatted so it doesn't need further formatting.
        /// </summary>
        private String GetDisplayValue(String value, bool lookupForTargetValue)
        {
            // In replace-by-value mode, the chosen data type alone decides the formatting, for
            // both current and new values.
            if (settings.ReplaceByValue)
            {
                if (settings.ReplacementDataType == ReplacementSettings.ReplacemntDataTypes.Lookup)
                {
                    // Only target-side lookups and text are sized, so the current value in the
                    // preview is cut the same way a written value would be.
                    if (lookupForTargetValue)
                        return GetSizedUpdateValue(GetDisplayValueAsLookup(value, lookupForTargetValue));
                    else
                        return GetDisplayValueAsLookup(value, lookupForTargetValue);
                }
                else if (settings.ReplacementDataType == ReplacementSettings.ReplacemntDataTypes.Text)
                {
                    if (lookupForTargetValue)
                        return GetSizedUpdateValue(GetDisplayValueAsText(value));
                    else
                        return GetDisplayValueAsText(value);
                }
                else if (settings.ReplacementDataType == ReplacementSettings.ReplacemntDataTypes.Bool)
                {
                    return GetDisplayValueAsBool(value);
                }
                else if (settings.ReplacementDataType == ReplacementSettings.ReplacemntDataTypes.Date)
                {
                    return GetDisplayValueAsDate(value);
                }
                else if (settings.ReplacementDataType == ReplacementSettings.ReplacemntDataTypes.Time)
                {
                    return GetDisplayValueAsTime(value);
                }
                else if (settings.ReplacementDataType == ReplacementSettings.ReplacemntDataTypes.Int)
                {
                    return GetDisplayValueAsInt(value);
                }
                else if (settings.ReplacementDataType == ReplacementSettings.ReplacemntDataTypes.Decimal)
                {
                    return GetDisplayValueAsDecimal(value);
                }
            }
            else
            {
                // These items at the most basic level are NOT lookups. They are looked
                // up from a code field. Generally only category or format would be changed
                // this way but, we'll support all cases anyway...
                if (!lookupForTargetValue && settings.SourceField.JoinTableName != String.Empty ||
                    lookupForTargetValue && settings.TargetField.JoinTableName != String.Empty)
                {
                    if (lookupForTargetValue)
                        return GetSizedUpdateValue(GetDisplayValueAsLookup(value, lookupForTargetValue));
                    else
                        return GetDisplayValueAsLookup(value, lookupForTargetValue);
                }
                else if (!lookupForTargetValue && 
                        settings.SourceField.DataType == Constants.DATATYPE_STRING ||
                         lookupForTargetValue && 
                        settings.TargetField.DataType == Constants.DATATYPE_STRING)
                {
                    if (lookupForTargetValue)
                        return GetSizedUpdateValue(GetDisplayValueAsText(value));
                    else
                        return GetDisplayValueAsText(value);
                }
                else if (!lookupForTargetValue &&
                         settings.SourceField.DataType == Constants.DATATYPE_BOOL ||
                         lookupForTargetValue && 
                         settings.TargetField.DataType == Constants.DATATYPE_BOOL)
                {
                    return GetDisplayValueAsBool(value);
                }
                else if (!lookupForTargetValue &&
                         settings.SourceField.DataType == Constants.DATATYPE_DATE ||
                         lookupForTargetValue && 
                         settings.TargetField.DataType == Constants.DATATYPE_DATE)
                {
                    return GetDisplayValueAsDate(value);
                }
                else if (!lookupForTargetValue &&
                         settings.SourceField.DataType == Constants.DATATYPE_TIME ||
                         lookupForTargetValue && 
                         settings.TargetField.DataType == Constants.DATATYPE_TIME)
                {
                    return GetDisplayValueAsTime(value);
                }
                else if (!lookupForTargetValue &&
                         settings.SourceField.DataType == Constants.DATATYPE_INT ||
                         lookupForTargetValue && 
                         settings.TargetField.DataType == Constants.DATATYPE_INT)
                {
                    return GetDisplayValueAsInt(value);
                }
                else if (!lookupForTargetValue &&
                         settings.SourceField.DataType == Constants.DATATYPE_DECIMAL ||
                         lookupForTargetValue && 
                         settings.TargetField.DataType == Constants.DATATYPE_DECIMAL)
                {
                    return GetDisplayValueAsDecimal(value);
                }
            }
            // Combinations that match no branch, such as the None data type, return the value
            // unchanged.
            return value;
        }

        /// <summary>
        /// Gets a formatted as a string value
        /// </summary>
        private String GetDisplayValueAsText(String value)
        {
            return value;
        }

        /// <summary>
        /// Gets a formatted as a bool value
        /// </summary>
        private String GetDisplayValueAsBool(String value)
        {
            // Compares against "True" exactly, the text GetNewValue produces for booleans.
            if (value == true.ToString())
                return COLUMN_YES;
            else
                return COLUMN_NO;
        }

        /// <summary>
        /// Gets a formatted as a date value
        /// </summary>
        private String GetDisplayValueAsDate(String value)
        {
            // Dates are held as integer ordinals and turned into text by Helper. Non-integer text,
            // including the empty string, shows as blank.
            if (Helper.IsValidInt(value))
                return Helper.GetFormattedDateFromOrdinal(Convert.ToInt32(value));
            else
                return String.Empty;
        }

        /// <summary>
        /// Gets a formatted as a time value
        /// </summary>
        private String GetDisplayValueAsTime(String value)
        {
            if (Helper.IsValidInt(value))
                return Helper.GetFormattedTimeFromOrdinal(Convert.ToInt32(value));
            else
                return String.Empty;
        }

        /// <summary>
        /// Gets a formatted as an int value
        /// </summary>
        private String GetDisplayValueAsInt(String value)
        {
            return value.ToString();
        }

        /// <summary>
        /// Gets a formatted as a decimal value
        /// </summary>
        private String GetDisplayValueAsDecimal(String value)
        {
            // Valid decimals are shown with grouping and two places. For example, 1234.5 shows as
            // 1,234.50, with separators from the current culture.
            if (Helper.IsValidDecimal(value))
                return String.Format("{0:#,##0.00}", Convert.ToDecimal(value));
            else
                return String.Empty;
        }

        /// <summary>
        /// Gets a formatted as a lookup value from a source or target perspective. Essentially
        /// this formats a lookups keyfield into it's lookup display value. 
        /// </summary>
        private String GetDisplayValueAsLookup(String value, bool lookupForTargetValue)
        {
            // Only integer keys are looked up. Any other text gives an empty string without a
            // database query.
            if (Helper.IsValidInt(value))
            {
                int id = Convert.ToInt32(value);
                if (lookupForTargetValue)
                    return GetCurrentValueForItemFromTargetLookup(id);
                else
                    return GetCurrentValueForItemFromSourceLookup(id);
            }
            else
                return String.Empty;
        }

        /// <summary>
        /// Gets a new display value based on the current value and setting. Values are never
        /// inserted directly into the database but can also be lookup values that need 
        /// special formatting. Generally a lookup value is reflected in the UI.
        /// </summary>
        private String GetNewValue(int ID, String currentValue)
        {
            // Computes the raw new value from the current value and the settings. The result is
            // stored in NewValue and later written by UpdateItem, so an empty result means the
            // item is left unchanged.
            if (settings.ReplaceByValue)
            {
                if (settings.ReplacementDataType == ReplacementSettings.ReplacemntDataTypes.Text)
                {
                    if (settings.ReplacementType == ReplacementSettings.ReplacemntTypes.Replace)
                    {
                        return settings.Value.ToString();
                    }
                    else if (settings.ReplacementType == ReplacementSettings.ReplacemntTypes.Insert)
                    {
                        // Insert puts the setting value before the current text and Append puts it
                        // after. For example, value "New " and current "Title" give "New Title"
                        // and "TitleNew " respectively.
                        return settings.Value + currentValue;
                    }
                    else if (settings.ReplacementType == ReplacementSettings.ReplacemntTypes.Append)
                    {
                        return currentValue + settings.Value;
                    }
                    else if (settings.ReplacementType == ReplacementSettings.ReplacemntTypes.RegEx)
                    {
                        try
                        {
                            // Matching ignores case, and every match is replaced. A pattern that
                            // throws leaves the current value unchanged for that item.
                            return Regex.Replace(currentValue, 
                                                 settings.RegularExpression, 
                                                 settings.Value.ToString(),
                                                 RegexOptions.IgnoreCase); 
                        }
                        catch { return currentValue; }
                    }
                }
                else if (settings.ReplacementDataType == ReplacementSettings.ReplacemntDataTypes.Bool)
                {
                    // Every item receives the same boolean, stored as "True" or "False" for
                    // GetDisplayValueAsBool and GetFormattedUpdateValue.
                    if (Convert.ToBoolean(settings.Value))
                        return true.ToString();
                    else
                        return false.ToString();
                }
                else if (settings.ReplacementDataType == ReplacementSettings.ReplacemntDataTypes.Int)
                {
                    // Value is converted before the replacement type is checked, so it must be an
                    // integer even for Replace.
                    int intSettingValue = Convert.ToInt32(settings.Value);
                    if (settings.ReplacementType == ReplacementSettings.ReplacemntTypes.Replace)
                    {
                        return settings.Value.ToString();
                    }
                    else if (settings.ReplacementType == ReplacementSettings.ReplacemntTypes.AdjustmentNumber)
                    {
                        // Items with no current number get an empty result and are skipped rather
                        // than treated as zero.
                        if (currentValue == String.Empty)
                            return String.Empty;
                    
                        // The setting is added to the current number. For example, current "42"
                        // with setting -2 gives "40".
                        int intCurrentValue = Convert.ToInt32(currentValue);
                        int adjustedValue = intCurrentValue + intSettingValue;
                        return adjustedValue.ToString();
                    }
                }
                else if (settings.ReplacementDataType == ReplacementSettings.ReplacemntDataTypes.Decimal)
                {
                    Decimal decSettingValue = Convert.ToDecimal(settings.Value);
                    if (settings.ReplacementType == ReplacementSettings.ReplacemntTypes.Replace)
                    {
                        return settings.Value.ToString();
                    }
                    else if (settings.ReplacementType == ReplacementSettings.ReplacemntTypes.AdjustmentNumber)
                    {
                        if (currentValue == String.Empty)
                            return String.Empty;
                    
                        // For example, current "19.99" with setting 5 gives "24.99".
                        Decimal decCurrentValue = Convert.ToDecimal(currentValue);
                        Decimal adjustedValue = decCurrentValue + decSettingValue;
                        return adjustedValue.ToString();
                    }
                    else if (settings.ReplacementType == ReplacementSettings.ReplacemntTypes.AdjustmentPercentage)
                    {
                        if (currentValue == String.Empty)
                            return String.Empty;

                        Decimal decCurrentValue = Convert.ToDecimal(currentValue);
                        Decimal decValue = Convert.ToDecimal(settings.Value);
                        // The setting is a percentage of the current value, rounded to two places
                        // and then added. For example, current 200 with setting 15 gives 2 × 15 =
                        // 30, so the result is "230".
                        Decimal decResult = (decCurrentValue / 100) * decValue;
                        decResult = Helper.Round(decResult, 2);
                        return (decCurrentValue + decResult).ToString();
                    }
                }
                else if (settings.ReplacementDataType == ReplacementSettings.ReplacemntDataTypes.Date)
                {
                    if (settings.ReplacementType == ReplacementSettings.ReplacemntTypes.Replace)
                    {
                        return settings.Value.ToString();
                    }
                    else
                    {
                        // Every date type other than Replace treats Value as a number of days to
                        // add to the stored ordinal. Blank, non-integer, -1 and not fully
                        // qualified ordinals all yield an empty result, so those items are
                        // skipped.
                        if (currentValue == String.Empty ||
                            Helper.IsValidInt(currentValue) == false)
                            return String.Empty;

                        if (Convert.ToInt32(currentValue) == -1)
                            return String.Empty;

                        if (Helper.IsOrdinalFullyQualified(Convert.ToInt32(currentValue)) == false)
                            return String.Empty;

                        SqlDateTime date = Helper.GetDateTimeFromOrdinal(Convert.ToInt32(currentValue));
                        int amount = Convert.ToInt32(settings.Value);
                        // A negative setting moves the date back. For example, -7 sets each date
                        // one week earlier before it is turned back into an ordinal.
                        DateTime datenew = date.Value.AddDays(amount);
                        int ordinal = Helper.GetOrdinalFromDateTime(datenew);
                        return ordinal.ToString();
                    }
                }
                else if (settings.ReplacementDataType == ReplacementSettings.ReplacemntDataTypes.Time)
                {
                    if (settings.ReplacementType == ReplacementSettings.ReplacemntTypes.Replace)
                    {
                        return settings.Value.ToString();
                    }
                }
                else if (settings.ReplacementDataType == ReplacementSettings.ReplacemntDataTypes.Lookup)
                {
                    // A lookup replacement stores the chosen key unchanged. The preview turns it
                    // into text through the source lookup, and UpdateItem writes the key.
                    return settings.Value.ToString();
                }
            }
            else
            {
                if (settings.ReplacementDataType == ReplacementSettings.ReplacemntDataTypes.Lookup)
                {
                    // In copy mode, only the Lookup data type reads the source field. Every other
                    // data type falls through to an empty result.
                    return GetCurrentAlternateValueForItem(ID);
                }
            }
            return String.Empty;
        }

        /// <summary>
        /// Determains if a regex statement is valid
        /// </summary>
        public bool IsRegExValid(String regularExpression)
        {
            // Runs the pattern once against TEXT_EXAMPLEREGEX with the same options GetNewValue
            // uses. Any exception means the pattern is reported invalid.
            try
            {
                Regex.Replace(TEXT_EXAMPLEREGEX,
                              regularExpression,
                              "_",
                              RegexOptions.IgnoreCase);
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Update a single item in the GridEX control along with the controls data source.
        /// </summary>
        private bool UpdateItem(int index)
        {
            // Writes one preview row, chosen by its index in the Items table. It returns false
            // without touching the database when the row's new value is empty.
            DataObject updateCommand = new DataObject();
            try
            {
                // Ensure there is a value to save.
                if (listOfCollectionItems.GetFieldAsString(index, COLUMN_NEWVALUE) == String.Empty)
                    return false;
                String query =  "UPDATE  dbo.CollectionItem ";
                if (settings.ReplaceByValue)
                {
                    // In replace-by-value mode, the new value is converted to "1"/"0" for booleans
                    // and cut to the column's size before it is bound to the parameter.
                    query += "SET  " + settings.TargetField.Name + " = ";
                    query += SQL_VALUEPARAMETER;
                    query += " WHERE  ID  = ";
                    query += SQL_IDPARAMETER;
                    String value = GetFormattedUpdateValue(listOfCollectionItems.GetFieldAsString(index, COLUMN_NEWVALUE));
                    value = GetSizedUpdateValue(value);
                    updateCommand.AddParameter(SQL_VALUEPARAMETER, value);
                    updateCommand.AddParameter(SQL_IDPARAMETER, listOfCollectionItems.GetFieldAsInt(index, "ID"));
                    updateCommand.ExecuteSQL(query);
                    return true;
                }
                else
                {
                    if (listOfCollectionItems.GetFieldAsString(index, COLUMN_NEWVALUE) == String.Empty)
                        return false;
                    
                    // Is the db field a lookup though.
                    if (settings.TargetField.JoinTableName != String.Empty)
                    {
                        // Format display value and lookup value.
                        String formattedDisplayValue = GetDisplayValue(listOfCollectionItems.GetFieldAsString(index, COLUMN_NEWVALUE), false);
                        int key = AddValueExistForTargetField(formattedDisplayValue);
                        query += "SET  " + settings.TargetField.Name + " = ";
                        query += SQL_VALUEPARAMETER;
                        query += " WHERE  ID  = ";
                        query += SQL_IDPARAMETER;
                        updateCommand.AddParameter(SQL_VALUEPARAMETER, key.ToString());
                        updateCommand.AddParameter(SQL_IDPARAMETER, listOfCollectionItems.GetFieldAsInt(index, "ID"));
                        updateCommand.ExecuteSQL(query);
                    }
                    else
                    {
                        // A plain target column receives the copied value after the same
                        // formatting and sizing used in replace-by-value mode. A joined source is
                        // turned into its lookup text there.
                        query += "SET  " + settings.TargetField.Name + " = ";
                        query += SQL_VALUEPARAMETER;
                        query += " WHERE  ID  = ";
                        query += SQL_IDPARAMETER;
                        String value = GetFormattedUpdateValue(listOfCollectionItems.GetFieldAsString(index, COLUMN_NEWVALUE));
                        value = GetSizedUpdateValue(value);
                        updateCommand.AddParameter(SQL_VALUEPARAMETER, value);
                        updateCommand.AddParameter(SQL_IDPARAMETER, listOfCollectionItems.GetFieldAsInt(index, "ID"));
                        updateCommand.ExecuteSQL(query);
                    }
                    return true;
                }
            }
            finally
            {
                if (updateCommand != null)
                    updateCommand.Dispose();
            }
        }
        #endregion
    }

    /// <summary>
    /// Settings Object
    /// </summary>
    public class ReplacementSettings
    {
        #region Enums
        /// <summary>
        /// Replace, Insert, Append and RegEx apply to text. Replace and AdjustmentNumber apply to
        /// numbers, AdjustmentPercentage only to decimals, and any non-Replace type shifts dates by
        /// a count of days. Value, the default, matches no branch in GetNewValue.
        /// </summary>
        public enum ReplacemntTypes { Append, AdjustmentNumber, AdjustmentPercentage, Replace, Insert, Value, RegEx }
        /// <summary>
        /// Chooses which branch of GetNewValue and GetDisplayValue applies. None, the default,
        /// matches none of them.
        /// </summary>
        public enum ReplacemntDataTypes { None, Bool, Date, Decimal, Int, Lookup, Text, Time }
        #endregion

        #region Member Variables
        /// <summary>
        /// True sets every item from Value. False copies each item's source field value into the
        /// target field.
        /// </summary>
        private bool replaceByValue;
        private ReplacemntDataTypes replacementDataType;
        private ReplacemntTypes replacementType;
        private DatabaseField targetField;
        private DatabaseField sourceField;
        private Type formatType;
        /// <summary>
        /// Held as an object and converted according to the data type: a boolean, an integer, a
        /// decimal, a day count or a lookup key.
        /// </summary>
        private object value;
        /// <summary>
        /// Written by RefreshListOfFields and used when new codes are obtained for a lookup target.
        /// </summary>
        private Media mediaType;
        /// <summary>
        /// Used only by the RegEx replacement type. An empty pattern is passed to Regex.Replace
        /// unchanged.
        /// </summary>
        private String regularExpression;
        #endregion

        #region Properties
        /// <summary>
        /// Bool indicates if update should be by value
        /// </summary>
        public bool ReplaceByValue
        {
            get { return replaceByValue; }
            set { replaceByValue = value; }
        }

        /// <summary>
        /// ReplacementType
        /// </summary>
        public ReplacemntDataTypes ReplacementDataType
        {
            get { return replacementDataType; }
            set { replacementDataType = value; }
        }

        /// <summary>
        /// ReplacementType
        /// </summary>
        public ReplacemntTypes ReplacementType
        {
            get { return replacementType; }
            set { replacementType = value; }
        }

       /// <summary>
        /// Target database field
        /// </summary>
        public DatabaseField TargetField
        {
            get { return targetField; }
            set { targetField = value; }
        }

        /// <summary>
        /// Source database field
        /// </summary>
        public DatabaseField SourceField
        {
            get { return sourceField; }
            set { sourceField = value; }
        }
        
        /// <summary>
        /// Format the replacement values for applicable types
        /// </summary>
        public Type FormatType
        {
            get { return formatType; }
            set { formatType = value; }
        }

        /// <summary>
        /// Value to set for items.
        /// </summary>
        public object Value
        {
            get { return value; }
            set { this.value = value; }
        }

       /// <summary>
        /// Media type related to the replacement time.
        /// </summary>
        public Media MediaType
        {
            get { return mediaType; }
            set { mediaType = value; }
        }

        /// <summary>
        /// Regular Expression String
        /// </summary>
        public String RegularExpression
        {
            get { return regularExpression; }
            set { regularExpression = value; }
        }
        #endregion

        #region Library
        public ReplacementSettings()
        {
            replacementDataType = ReplacemntDataTypes.None;
            // The defaults are replace-by-value with no data type and no value, which produce
            // empty new values and so write nothing.
            replaceByValue = true;
            replacementType = ReplacemntTypes.Value;
            regularExpression = String.Empty;
            value = null;
        }
        #endregion
    }
}
