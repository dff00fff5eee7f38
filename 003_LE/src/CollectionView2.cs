/*
 * Shows catalogue items in a hierarchical GridEX grid, with top-level items in a parent table and
 * their sub-items in a child table linked by ID and ParentID. Open binds the grid and loads the
 * saved column layout, or falls back to default columns. GetData then builds a two-statement SQL
 * query from the visible columns and the media, alphabetic, collection and role filters, fills the
 * shared DataSet and adjusts the columns again. The filter fields are read by query building, by
 * the summary text and by the settings XML, which the parameterless constructor loads and Save
 * writes along with the grid layout. Most column methods read grid.RootTable, so Open must run
 * before them.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Reflection;

using Janus.Windows.GridEX;

namespace LE
{
	/// ---------------------------------------------------------------------
	/// <summary>
	/// A class representing the default MASTER view of LibraryEssentials. 
	/// A CollectionViewer holds all the logic required to create and display 
	/// the collection view on screen.
	/// </summary>
	/// ---------------------------------------------------------------------
	public class CollectionView2
	{
        /// <summary>
        /// File name of the saved grid layout. It is joined to the personal settings folder in the
        /// same way by SaveGridSettingsToFile, LoadGridSettings and DeleteGridSettings.
        /// </summary>
        private const string COLLECTIONLIST_GRIDLAYOUT = "CollectionGrid.xml";

		#region Private Members

        #region Constants - Private

        /// <summary>
        /// Prefixes for the lines that GetSummaryOfFilters builds. Each is followed by " : " and
        /// the filter value, except the custom filter text, which is added on its own.
        /// </summary>
        private string SUMMARY_MEDIAFILTER = "Media list filter applied";
        private string SUMMARY_ALPHAFILTER = "Alphabetic filter applied";
        private string SUMMARY_COLLECTIONFILTER = "Collection filter applied.";
        private string SUMMARY_CUSTOMFILTER = "Custom filter applied.";

        /// <summary>
        /// Used as the table name inside the settings DataSet and as the base of the settings file
        /// name, so that file is CollectionView.xml in the personal settings folder.
        /// </summary>
        private string SCHEMA_COLLECTIONVIEW = "CollectionView";
        
        #endregion

        #region Variables - Private

        /// <summary>
        /// Booleab value. Used to detect if the media type in the view 
        /// has changed.
        /// </summary>
        private bool mediaTypeChanged = false;

        /// <summary>
        /// The letter of the alphabet which represents the first 'tab' 
        /// of the alphabetic filter on the main library interface.
        /// </summary>
        private string firstAlphaGroup = string.Empty;

        /// <summary>
        /// The letter of the alphabet which represents the second 'tab' 
        /// of the alphabetic filter on the main library interface.
        /// </summary>
        private string secondAlphaGroup = string.Empty;

        /// <summary>
        /// The ID of the currently applied Custom filter.
        /// </summary>
        private int IDOfCustomFilter = -1;

        /// <summary>
        /// The ID of the currently applied collection filter.
        /// </summary>
        private int IDOfCollectionFilter = -1;

        /// <summary>
        /// Summary of all the filters which are currently applied to the
        /// collection view.
        /// </summary>
        private string summaryOfFilters = string.Empty;

        /// <summary>
        /// Indicates whether items should be viewed as a simple list.
        /// </summary>
        private bool viewAsSimpleList = false;

        /// <summary>
        /// Indicates whether copy items should be visible in the view simple list.
        /// </summary>
        private bool showCopyItems = false;

		#endregion

		#endregion
		
		#region Properties

        /// <summary>
        /// Contains all the data required to display in the CollectionView
        /// GridEX object visible either on the main user interface.
        /// </summary>
        public DataSet Data { get; set; }

        /// <summary>
        /// The GridEX object which represents the collection view list.
        /// </summary>
        public GridEX Grid
        {
            get
            {
                return grid;
            }
            set
            {
                grid = value;
            }
        }
        /// <summary>
        /// Backing field for Grid. Open sets it, and nearly every column method dereferences it and
        /// its RootTable without a null check.
        /// </summary>
        private GridEX grid;

        /// <summary>
        /// The number of items in the view grid.
        /// </summary>
        public int CountOfItems
        {
            get
            {
                // Data is only created by Open, so before Open the getter returns 0 without
                // reading the grid, thanks to the short-circuit &&.
                if ((Data != null) && (Grid.RootTable != null))
                    return Grid.RowCount;
                else
                    return 0;
            }
        }

        /// <summary>
        /// Gets or sets the media type the view is using to display
        /// collections. Use ALL to view collections of all media types.
        /// </summary>
        public Media MediaType
        {
            get
            {
                return mediaType;
            }
            set
            {
                // The first assignment, when no media type is set yet, never raises
                // mediaTypeChanged. Later it is set only when the new ID differs, so replacing ID
                // 1 with ID 3 sets the flag while reassigning ID 3 does not. GetData consumes and
                // resets the flag.
                if (mediaType != null)
                {
                    if (value.ID != mediaType.ID)
                        mediaTypeChanged = true;
                }
                
                mediaType = value;
                // The value is also written to Setting.GlobalMediaType, so code reading that
                // setting sees the same media type as this view.
                Setting.GlobalMediaType = value;
            }
        }
        /// <summary>
        /// Set by the settings loader or by the second constructor without going through the
        /// setter. GetData, the summary and the filter checks read its ID and Name without null
        /// checks. ID 1 is treated everywhere as "no media filter".
        /// </summary>
        private Media mediaType;

        /// <summary>
        /// Contains a list of all the possible database fields that exist 
        /// in the collection items table. This list is filtered by 
        /// media type, but contains all fields that apply.
        /// </summary>
        public DatabaseFieldList ListOfDatabaseFields
        {
            get
            {
                return listOfDatabaseFields;
            }
        }
        /// <summary>
        /// All fields for the current media type, refilled by FillByMediaType. Captions and SQL for
        /// the visible fields are resolved against this list by FindExact.
        /// </summary>
        private DatabaseFieldList listOfDatabaseFields;

        /// <summary>
        /// Contains a list of all database fields that the grid is 
        /// displaying as columns for the current MediaType.
        /// </summary>
        public DatabaseFieldList DatabaseFields
        {
            get
            {
                return listOfVisibleDatabaseFields;
            }
        }
        /// <summary>
        /// Rebuilt from the grid columns by GetListOColunmsVisibleInGrid. It drives the SELECT
        /// list, FormatRow and CanRemoveColumn.
        /// </summary>
        private DatabaseFieldList listOfVisibleDatabaseFields;

        /// <summary>
        /// Gets the query text that created the collection view.
        /// </summary>
        public string SQL
        {
            get
            {
                return sql;
            }
        }
        /// <summary>
        /// Holds only the SELECT and FROM text built by BuildSQLFromColumns. The WHERE filters are
        /// added to a local copy in GetData and are not stored here.
        /// </summary>
        private string sql;

        /// <summary>
        /// Gets or sets the first alpha group letter in the FirstGroup and
        /// SecondGroup labels.
        /// </summary>
        public string FirstAlphaGroup
        {
            get
            {
                return firstAlphaGroup;
            }
            set
            {
                firstAlphaGroup = value;
            }
        }

        /// <summary>
        /// Gets or sets the second alpha group letter in the FirstGroup and
        /// SecondGroup labels.
        /// </summary>
        public string SecondAlphaGroup
        {
            get
            {
                return secondAlphaGroup;
            }
            set
            {
                secondAlphaGroup = value;
            }
        }

        /// <summary>
        /// Gets the current alpha group filter as concanated with FirstAlphaGroup
        /// and SecondAlphaGroup.
        /// </summary>
        public string AlphaGroup
        {
            get
            {
                // Concatenates the two letters, so "A" and "B" give "AB". SaveViewSettingsToFile
                // stores this string and LoadViewSettingsFromFile splits it back into two single
                // characters.
                return firstAlphaGroup + secondAlphaGroup;
            }
        }

        /// <summary>
        /// Sets the custom filter applied to the collection
        /// view dataset.
        /// </summary>
        public GridEXFilterCondition CustomFilter
        {
            set
            {
                // Before Open creates Data, the assignment is dropped entirely: the filter is
                // neither stored nor applied.
                if (Data != null)
                {
                    customFilter = value;
                    // Custom filters run inside the grid as a GridEX filter condition, not in SQL,
                    // so applying one needs no requery.
                    AddCustomFilter();
                }
            }
        }
        private GridEXFilterCondition customFilter;

        /// <summary>
        /// Gets or sets the custom filter ID which is currently
        /// applied to the collection view.
        /// </summary>
        public int CustomFilterID
        {
            get
            {
                return IDOfCustomFilter;
            }
            set
            {
                IDOfCustomFilter = value;
            }
        }

        /// <summary>
        /// Gets or sets the name of the
        /// currently applied collection filter.
        /// </summary>
        public string NameOfCollectionFilter
        {
            get
            {
                return nameOfCollectionFilter;
            }
            set
            {
                nameOfCollectionFilter = value;
            }
        }
        /// <summary>
        /// Used only to show the name in the summary text. Nothing checks it against
        /// IDOfCollectionFilter.
        /// </summary>
        private string nameOfCollectionFilter;

        /// <summary>
        /// Gets or sets the collection filter ID which is currently
        /// applied to the collection view.
        /// </summary>
        public int CollectionID
        {
            get
            {
                return IDOfCollectionFilter;
            }
            set
            {
                // As with CustomFilter, the value is ignored before Open. Otherwise it triggers a
                // full GetData requery through AddCollectionFilter, because the collection filter
                // is part of the SQL.
                if (Data != null)
                {
                    IDOfCollectionFilter = value;
                    AddCollectionFilter();
                }
            }
        }

        /// <summary>
        /// Gets the summary of all the filters which are currently
        /// applied to the collection view.
        /// </summary>
        public string SummaryOfFilters
        {
            get
            {
                // Rebuilt on every read, so the text always reflects the current filter fields.
                GetSummaryOfFilters();
                return summaryOfFilters;
            }
        }

        /// <summary>
        /// Indicates whether any filters are applied to the collection view.
        /// </summary>
        public bool IsFiltered
        {
            get
            {
                return IsFilteredApplied();
            }
        }

        /// <summary>
        /// Indicates if we should view items as a simple vertical 
        /// list with no child items visible.
        /// </summary>
        public bool ViewAsSimpleList
        {
            get
            {
                return viewAsSimpleList;
            }
            set
            {
                viewAsSimpleList = value;
            }
        }

        /// <summary>
        /// Indicates if copy itesm should be shown in the simple
        /// collection list. Default setting = false.
        /// </summary>
        public bool ShowCopyItems
        {
            get
            {
                return showCopyItems;
            }
            set
            {
                showCopyItems = value;
            }
        }

		#endregion

        #region Events

        /// <summary>
        /// The events take no arguments. Save raises OnSaveEvent before anything is written, so
        /// handlers can update this view's state and have it included in the saved files.
        /// </summary>
        public delegate void OnSaveDelegate();
        public event OnSaveDelegate OnSaveEvent;

        /// <summary>
        /// Raised only by ListOfColumnsChanged.
        /// </summary>
        public delegate void OnFieldsChangedDelegate();
        public event OnFieldsChangedDelegate OnFieldsChangedEvent;

        /// <summary>
        /// Raised after AddCustomFilter sets or removes the grid filter. This includes the removal
        /// that SaveGridSettingsToFile causes.
        /// </summary>
        public delegate void OnCustomFilterChangedDelegate();
        public event OnCustomFilterChangedDelegate OnCustomFilterChangedEvent;

        /// <summary>
        /// Raised after AddCollectionFilter has requeried the data.
        /// </summary>
        public delegate void OnCollectionFilterChangedDelegate();
        public event OnCollectionFilterChangedDelegate OnCollectionFilterChangedEvent;

        /// <summary>
        /// Raised only at the end of a successful GetData, after the columns and the summary have
        /// been updated.
        /// </summary>
        public delegate void OnRefreshedDelegate();
        public event OnRefreshedDelegate OnRefreshedEvent;

        /// <summary>
        /// ClearFilters only raises this event. Resetting the filter fields is left to the
        /// subscribers.
        /// </summary>
        public delegate void OnClearFilterDelegate();
        public event OnClearFilterDelegate OnClearFilterEvent;
		#endregion

        #region Constructors

        /// ---------------------------------------------------------------------
        /// <summary>
        /// Initializes the CollectionView object, with the filters
        /// loaded from the settings file.
        /// </summary>
        /// ---------------------------------------------------------------------
        public CollectionView2()
        {
            // LoadViewSettingsFromFile then overwrites the alpha group, the filter IDs and the
            // media type. If the file is missing, it leaves media ALL and IDs -1, and
            // firstAlphaGroup stays empty until GetData turns it into "ALL".
            firstAlphaGroup = "";
            secondAlphaGroup = string.Empty;

            // No grid exists yet, so only the filter fields are set here. Open must be called
            // before any data or column work.
            LoadViewSettingsFromFile();
        }

        /// ---------------------------------------------------------------------
        /// <summary>
        /// Initializes the CollectionView object, with the specified media type.
        /// </summary>
        /// <param name="mediaType">
        /// The media type to set the collection view to.
        /// </param>
        /// ---------------------------------------------------------------------
        public CollectionView2(Media mediaType)
        {
            // This constructor reads no settings file: the only filter is the given media type,
            // and the alpha groups start empty.
            firstAlphaGroup = "";
            secondAlphaGroup = string.Empty;
            IDOfCollectionFilter = -1;
            IDOfCustomFilter = -1;

            // Assigned to the field directly, bypassing the MediaType setter, so mediaTypeChanged
            // stays false and Setting.GlobalMediaType is not updated.
            this.mediaType = mediaType;
        }

		#endregion

        #region Destructors

        /// ---------------------------------------------------------------------
        /// <summary>
        /// Destructor for the CollectionView object.
        /// </summary>
        /// ---------------------------------------------------------------------
        ~CollectionView2()
        {
            // Passes false, so from the finalizer only the disposed flag is set and the managed
            // DataSet is not touched.
            Dispose(false);
        }

        /// ---------------------------------------------------------------------
        /// <summary>
        /// Disposes of the CollectionView object.
        /// </summary>
        /// ---------------------------------------------------------------------
        public void Dispose()
        {
            // Disposes Data. SuppressFinalize then stops the finalizer from running this object's
            // cleanup a second time.
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// ---------------------------------------------------------------------
        /// <summary>
        /// Disposes of the CollectionView object.
        /// </summary>
        /// <param name="isDisposing">
        /// A boolean representing whether the Dispose() method was called.
        /// </param>
        /// ---------------------------------------------------------------------
        protected virtual void Dispose(bool isDisposing)
        {
            // A second call returns at once, so Data is disposed at most once.
            if (disposed)
                return;

            if (isDisposing)
            {
                if (Data != null)
                    Data.Dispose();
            }

            disposed = true;
        }
        protected bool disposed;

        #endregion

		#region Public Methods

        /// ---------------------------------------------------------------------
        /// <summary>
        /// Opens the CollectionView from a GridEX object and fills the 
        /// collection list.
        /// </summary>
        /// <param name="grid">The GridEX object to fill</param>
        /// ---------------------------------------------------------------------
        public void Open(GridEX grid)
        {
            if (grid == null)
            {
                // Log.ArgumentNullException only builds the exception; it is thrown on the next
                // line.
                ArgumentNullException ex = Log.ArgumentNullException(GetType(),
                      MethodBase.GetCurrentMethod(), "grid");
                throw ex;
            }

            this.grid = grid;
            // A new DataSet is made on each Open. Constraints are off because the sub-item query
            // in GetData is not limited by the alphabetic, collection or role filters, so child
            // rows can name parents that were never loaded. With constraints off, adding the
            // ID–ParentID relation does not reject them.
            Data = new DataSet();
            Data.EnforceConstraints = false;

            // Both lists must exist before FillGridWithCollectionViewData, which fills the full
            // list and reads the visible one through GetData.
            listOfDatabaseFields = new DatabaseFieldList();
            listOfVisibleDatabaseFields = new DatabaseFieldList();

            FillGridWithCollectionViewData();

            UI.ShowBusy(false);
        }

        /// ---------------------------------------------------------------------
        /// <summary>
        /// Re-fetches the data from source and reinstates the filters.
        /// </summary>
        /// ---------------------------------------------------------------------
        public void RefreshData()
        {
            // Requeries with the current filters, then copies newly visible parent columns into
            // the child table. The child table must already exist, because SynchChildTableColumns
            // indexes ChildTables[0].
            GetData();
            SynchChildTableColumns();
        }

        /// ---------------------------------------------------------------------
        /// <summary>
        /// Files the grid with the recent collection query dataset.
        /// </summary>
        /// <returns>
        /// True if the grid is filled successfully.
        /// </returns>
        /// ---------------------------------------------------------------------
        public bool FillGridWithCollectionViewData()
        {
            // Hierarchical display is what nests sub-items under their items through the relation
            // that GetData adds.
            grid.Hierarchical = true;

            // The full field list is loaded before any layout work so that
            // AdjustFilledGridDatabaseColumns can add the fields the layout lacks as hidden
            // columns.
            listOfDatabaseFields.FillByMediaType(mediaType);

            bool layoutFilledSuccessfully = false;

            // Simple list mode never uses the saved layout. It always starts from the default
            // columns, with Title visible and the identifier columns hidden.
            if (viewAsSimpleList == false)
                layoutFilledSuccessfully = LoadGridSettings();

            // Default columns are built when there is no layout file, the file cannot be read, or
            // it yields no root table.
            if (layoutFilledSuccessfully == false)
                FillGridWithDefaultDatabaseColumns();

            // GetData must run after the columns exist, because it builds the SELECT list from the
            // visible grid columns. It also runs the column adjustment once itself.
            GetData();
            
            // Filling with the source table name "CollectionView" names the first result
            // "CollectionView" and the second "CollectionView1". The grid binds to the parent
            // table and reaches the sub-items through the relation.
            grid.SetDataBinding(Data, "CollectionView");

            // The structure is retrieved from the bound data only when no layout was loaded, so a
            // restored layout is kept as the user saved it.
            if (layoutFilledSuccessfully == false)
                grid.RetrieveStructure(true);

            grid.IncrementalSearchMode = IncrementalSearchMode.AllCharacters;

            // Grouping is switched off for the sub-item table only when the data produced a child
            // table.
            if (grid.RootTable.ChildTables.Count > 0)
            {
                grid.RootTable.ChildTables[0].AllowGroup = false;
                grid.RootTable.ChildTables[0].HideColumnsWhenGrouped = Janus.Windows.GridEX.InheritableBoolean.True;
            }

            // Second column adjustment after binding. The method always returns true, whatever
            // GetData reported.
            AdjustFilledGridDatabaseColumns(false);
            return true;
        }

        /// ---------------------------------------------------------------------
        /// <summary>
        /// Fills the columns of the GridEX with visible columns.
        /// </summary>
        /// ---------------------------------------------------------------------
        private void FillGridWithDefaultDatabaseColumns()
        {
            // The hidden system columns come first, then Title as the only visible column.
            FillGridWithSystemDatabaseColumns();
            
            DatabaseField title = new DatabaseField();
            title.Name = "Title";
            title.CustomName = title.Name;
            AddColumn(title, true);
            // In simple list mode, Code, Barcode, ISBN, LCCN, ISBN13 and ISSN are added hidden, so
            // only Title shows at first.
            if (viewAsSimpleList == true)
            {
                DatabaseField code = new DatabaseField();
                code.Name = "Code";
                code.CustomName = code.Name;
                AddColumn(code, false);

                DatabaseField barcode = new DatabaseField();
                barcode.Name = "Barcode";
                barcode.CustomName = barcode.Name;
                AddColumn(barcode, false);

                DatabaseField isbn = new DatabaseField();
                isbn.Name = "ISBN";
                isbn.CustomName = isbn.Name;
                AddColumn(isbn, false);

                DatabaseField lccn = new DatabaseField();
                lccn.Name = "LCCN";
                lccn.CustomName = lccn.Name;
                AddColumn(lccn, false);

                DatabaseField isbn13 = new DatabaseField();
                isbn13.Name = "ISBN13";
                isbn13.CustomName = isbn13.Name;
                AddColumn(isbn13, false);

                DatabaseField issn = new DatabaseField();
                issn.Name = "ISSN";
                issn.CustomName = issn.Name;
                AddColumn(issn, false);
            }
        }

        /// ---------------------------------------------------------------------
        /// <summary>
        /// Determines whether a column name is one of the default columns in the grid.
        /// </summary>
        /// <param name="name">The column name to test.</param>
        /// <returns>
        /// True if name is one of the default grid columns; otherwise, False.
        /// </returns>
        /// ---------------------------------------------------------------------
        private bool IsDefaultColumn(string name)
        {
            // Both sides are upper-cased, so "isbn13" and "ISBN13" both count as default columns.
            name = name.ToUpper();
            if (name == "Title".ToUpper() ||
                name == "Code".ToUpper() ||
                name == "Barcode".ToUpper() ||
                name == "ISBN".ToUpper() ||
                name == "LCCN".ToUpper() ||
                name == "ISBN13".ToUpper() ||
                name == "ISSN".ToUpper())
                return true;

            return false;
        }

        /// ---------------------------------------------------------------------
        /// <summary>
        /// Fills the columns of the GridEX with visible columns.
        /// </summary>
        /// ---------------------------------------------------------------------
        private bool FillGridWithDatabaseColumns()
        {
            // Adds every field except IsSubItem, Picture and Serial as a visible column, after the
            // system columns.
            FillGridWithSystemDatabaseColumns();

            for (int i = 0; i < listOfDatabaseFields.Count; i++)
            {
                if ((listOfDatabaseFields[i].Name != "IsSubItem") && (listOfDatabaseFields[i].Name != "Picture") && (listOfDatabaseFields[i].Name != "Serial"))
                {
                    if (listOfDatabaseFields[i].Name == "Title")
                        AddColumn(listOfDatabaseFields[i], true);
                    else
                        AddColumn(listOfDatabaseFields[i], true);
                }
            }
            return true;
        }

        /// ---------------------------------------------------------------------
        /// <summary>
        /// Adds columns to the GridEx which represent system database fields.
        /// </summary>
        /// ---------------------------------------------------------------------
        private void FillGridWithSystemDatabaseColumns()
        {
            // ID, ParentID and HTML are always selected by BuildSQLForMandatoryColumns.
            // IsSystemGridColumn recognises them by DataMember and keeps them hidden.
            DatabaseField id = new DatabaseField();
            id.Name = "ID";
            AddColumn(id, false);

            DatabaseField parentID = new DatabaseField();
            parentID.Name = "ParentID";
            AddColumn(parentID, false);

            DatabaseField html = new DatabaseField();
            html.Name = "HTML";
            AddColumn(html, false);
        }

        /// ---------------------------------------------------------------------
        /// <summary>
        /// Creates a column in the GridEX object from a given database field.
        /// </summary>
        /// <param name="field">
        /// The database field we want to create a GridEX column from.
        /// </param>
        /// <returns>
        /// Returns a GridEXColumn object.
        /// </returns>
        /// ---------------------------------------------------------------------
        public GridEXColumn AddColumn(DatabaseField field, bool makeVisible)
        {
            GridEXColumn gridColumn = new GridEXColumn();

            // Joined fields bind to DefaultName because BuildSQLFromColumn selects the joined
            // value AS DefaultName. Plain fields bind to their column Name in CollectionItem.
            if (field.JoinTableName == string.Empty)
                gridColumn.DataMember = field.Name;
            else
                gridColumn.DataMember = field.DefaultName;

            // Key equals DataMember, so lookups such as ChildTables[0].Columns[column.DataMember]
            // find columns by their data member.
            gridColumn.Key = gridColumn.DataMember;
            gridColumn.Caption = field.CustomName;
            gridColumn.AllowRemove = Janus.Windows.GridEX.InheritableBoolean.True;
            gridColumn.Visible = makeVisible;

            // Rating is drawn as a fixed-width image. FormatCellValue picks the image through
            // ImageIndex.
            if (field.Name == "Rating")
            {
                gridColumn.ColumnType = ColumnType.Image;
                gridColumn.AllowSize = false;
                gridColumn.Width = 95;
            }

            // Only the parent table gets the column. SynchChildTableColumns mirrors visible
            // columns into the sub-item table.
            grid.RootTable.Columns.Add(gridColumn);

            return gridColumn;
        }

        /// ---------------------------------------------------------------------
        /// <summary>
        /// Removes a gridcolumn from the gridex object.
        /// </summary>
        /// ---------------------------------------------------------------------
        public void RemoveColumn(GridEXColumn column)
        {
            // A column that is not in the root table is ignored rather than causing an error.
            if (grid.RootTable.Columns.Contains(column))
            {
                grid.RootTable.Columns.Remove(column);
            }
        }

        /// ---------------------------------------------------------------------
        /// <summary>
        /// Determines if a visible column bound to the given data member is in
        /// the current list of grid columns.
        /// </summary>
        /// <param name="columnName">The data member of the grid column to search for.</param>
        /// <returns>
        /// True if a visible grid column with the specified data member exists;
        /// otherwise, False.
        /// </returns>
        /// ---------------------------------------------------------------------
        public bool DoesColumnExist(string columnName)
        {
            bool found = false;

            // Only a visible column counts: a hidden column bound to the same member gives false.
            foreach (GridEXColumn column in grid.RootTable.Columns)
            {
                if ((column.DataMember == columnName) &&
                    (column.Visible == true))
                {
                    found = true;
                    break;
                }
            }
            return found;
        }

        /// ---------------------------------------------------------------------
        /// <summary>
        /// Fills the columns of the GridEX with visible columns from a database.
        /// </summary>
        /// <param name="clearAllFields">Indicates whether to remove the hidden
        /// non-system columns before adjusting the grid columns.
        /// </param>
        /// ---------------------------------------------------------------------
        private void AdjustFilledGridDatabaseColumns(bool clearAllFields)
        {
            int index;
            int fieldIndex;

            // Used after a media type change, so hidden columns left over from the previous media
            // type are dropped. The loop further down then re-adds the hidden fields that fit the
            // new type. System columns are never removed.
            if (clearAllFields == true)
            {
                for (index = 0; index < grid.RootTable.Columns.Count; index++)
                {
                    if (!grid.RootTable.Columns[index].Visible && !IsSystemGridColumn(grid.RootTable.Columns[index]))
                    {
                        grid.RootTable.Columns.RemoveAt(index);
                        index = 0;
                    }
                }
            }

            foreach (GridEXColumn column in grid.RootTable.Columns)
            {
                // System columns are forced hidden and kept out of the field chooser on every
                // pass, even when a saved layout had them visible.
                if (IsSystemGridColumn(column))
                {
                    column.Visible = false;
                    column.ShowInFieldChooser = false;

                    //Special case to make the GridViewTitle hidden system column don't show in field chooser too
                    if (grid.RootTable.ChildTables.Count > 0)
                    {
                        // The child table column at the same index is hidden as well.
                        grid.RootTable.ChildTables[0].Columns[column.Index].Visible = false;
                        column.ShowInFieldChooser = false;
                    }
                }
                else
                {
                    // When exactly one field is in the visible list, the sort keys are replaced by
                    // an ascending sort on the visible column. A grid that shows only Title
                    // therefore sorts by Title.
                    if (listOfVisibleDatabaseFields.Count == 1 && column.Visible == true)
                    {
                        grid.RootTable.SortKeys.Clear();
                        grid.RootTable.SortKeys.Add(column, Janus.Windows.GridEX.SortOrder.Ascending);
                    }
					
					// A caption that matches a field in the full list is replaced by that field's
					// CustomName, so columns restored from a layout show the user's current field
					// names.
					fieldIndex = listOfDatabaseFields.FindExact(column.Caption);
					if (fieldIndex != -1)
						column.Caption = listOfDatabaseFields[fieldIndex].CustomName;
					
                    column.AllowRemove = Janus.Windows.GridEX.InheritableBoolean.True;
                    column.HideWhenGrouped = Janus.Windows.GridEX.InheritableBoolean.True;
                }
            }

            // Every applicable field that is not yet in the grid is added hidden. A field applies
            // if its media type name matches the current one, its MediaTypeID is 1, or the current
            // media is "ALL". For media "Book", that means Book fields plus the ID 1 fields.
            for (index = 0; index < listOfDatabaseFields.Count; index++)
            {
                if ((listOfDatabaseFields[index].Name != "IsSubItem") && (listOfDatabaseFields[index].Name != "Picture") && (listOfDatabaseFields[index].Name != "Serial"))
                {
                    if ((listOfDatabaseFields[index].MediaType == mediaType.Name)
                        || (listOfDatabaseFields[index].MediaTypeID == 1)
                        || (mediaType.Name == "ALL"))
                    {
                        // The grid is checked under CustomName, DefaultName and Name, so a field
                        // already present under any of its names is not added twice.
                        if (!IsColumnnInGridList(listOfDatabaseFields[index]))
                            AddColumn(listOfDatabaseFields[index], false);
                    }
                }
            }
        }

        /// ---------------------------------------------------------------------
        /// <summary>
        /// Gets what database columns are currently visible in the grid object.
        /// </summary>
        /// <returns>True</returns>
        /// ---------------------------------------------------------------------
        public bool GetListOColunmsVisibleInGrid()
        {
            try
            {
                // Grouped columns count even when hidden, because HideWhenGrouped hides them but
                // their data is still needed in the query. Each field is rebuilt from the column's
                // data member alone.
                listOfVisibleDatabaseFields.Clear();

                foreach (GridEXColumn column in grid.RootTable.Columns)
                {
                    if (column.Visible == true || column.IsGrouped == true)
                    {
                        DatabaseField field = new DatabaseField(column.DataMember);
                        listOfVisibleDatabaseFields.Add(field);
                    }
                }
            }
            catch (Exception ex)
            {
                // The error is shown in a dialog and the method still returns true, with the list
                // holding whatever was added before the failure.
                UI.ShowMessageDialog(ex.Message);
            }
            return true;
        }

        /// ---------------------------------------------------------------------
        /// <summary>
        /// Determines if a database field is in a list of grid columns.
        /// </summary>
        /// <param name="field">The database field we want to check is in grid.</param>
        /// <returns>
        /// True if the database field is in the grid list; otherwise, False.
        /// </returns>
        /// ---------------------------------------------------------------------
        private bool IsColumnnInGridList(DatabaseField field)
        {
            // Returns false only when none of the three names is a column key in the root table.
            if ((grid.RootTable.Columns.Contains(field.CustomName) == false)
               && (grid.RootTable.Columns.Contains(field.DefaultName) == false)
               && (grid.RootTable.Columns.Contains(field.Name) == false))
                return false;
            return true;
        }

        /// ---------------------------------------------------------------------
        /// <summary>
        /// Determines if a database field is in the child table of the grid.
        /// </summary>
        /// <param name="field">The database field we want to check is in grid.</param>
        /// <returns>
        /// True if the database field is in the child table; otherwise, False.
        /// </returns>
        /// ---------------------------------------------------------------------
        private bool IsColumnnInChildGridList(DatabaseField field)
        {
            // Only CustomName and Name are checked here, not DefaultName. The child table must
            // exist, since ChildTables[0] is indexed directly.
            if ((grid.RootTable.ChildTables[0].Columns.Contains(field.CustomName) == false)
               && (grid.RootTable.ChildTables[0].Columns.Contains(field.Name) == false))
                return false;
            return true;
        }

        /// ---------------------------------------------------------------------
        /// <summary>
        /// Determines if a specific gridex column is visible in the grid.
        /// </summary>
        /// <param name="columnName">The name of the gridex column.</param>
        /// <returns>
        /// True if the gridex column is visible; otherwise, false.
        /// </returns>
        /// ---------------------------------------------------------------------
        public bool IsColumnInGridVisible(string columnName)
        {
            // The first column whose caption or key matches decides the result, even if a later
            // column also matches.
            foreach (GridEXColumn column in grid.RootTable.Columns)
            {
                if ((column.Caption == columnName) || (column.Key == columnName))
                {
                    if (column.Visible == true)
                        return true;
                    else
                        return false;
                }
            }
            return false;
        }

        /// ---------------------------------------------------------------------
        /// <summary>
        /// Checks if a column in the grid is a system column which cannot be 
        /// displayed.
        /// </summary>
        /// <param name="column">
        /// The GridEXColumn to check.
        /// </param>
        /// <returns>
        /// Returns True if is system column, false otherwise.
        /// </returns>
        /// ---------------------------------------------------------------------
        private bool IsSystemGridColumn(GridEXColumn column)
        {
            // Matched by data member, the same three members that
            // FillGridWithSystemDatabaseColumns and BuildSQLForMandatoryColumns use.
            if ((column.DataMember == "ID")
            || (column.DataMember == "ParentID")
            || (column.DataMember == "HTML"))
            {
                return true;
            }
            return false;
        }

        /// ---------------------------------------------------------------------
        /// <summary>
        /// Gets the caption of the first visible column in the grix.
        /// </summary>
        /// <returns>Returns the caption of the first visible column.</returns>
        /// ---------------------------------------------------------------------
        public string GetCaptionOfFirstVisibleColumn()
        {
            // Walks the root table's Columns collection in order. Returns an empty string when no
            // column is visible.
            foreach (GridEXColumn column in grid.RootTable.Columns)
            {
                if (column.Visible == true)
                    return column.Caption;
            }
            return string.Empty;
        }

        /// ---------------------------------------------------------------------
        /// <summary>
        /// Makes sure that visible columns from the parent table are also visible
        /// in the child table.
        /// </summary>
        /// ---------------------------------------------------------------------
        public void SynchChildTableColumns()
        {
            // The visible list is refreshed first. The loop then copies each visible non-system
            // parent column missing from the child table. Copies take the parent's key, member and
            // caption, and the user cannot remove them.
            GetListOColunmsVisibleInGrid();
            foreach (GridEXColumn column in grid.RootTable.Columns)
            {
                if (IsSystemGridColumn(column) == false)
                {
                    DatabaseField field = new DatabaseField(column.DataMember);

                    if (IsColumnnInChildGridList(field) == false)
                    {
                        if (column.Visible == true)
                        {
                            GridEXColumn childColumn = new GridEXColumn();
                            childColumn.DataMember = column.DataMember;
                            childColumn.Key = column.Key;
                            childColumn.Caption = column.Caption;
                            childColumn.AllowRemove = Janus.Windows.GridEX.InheritableBoolean.False;
                            childColumn.Visible = column.Visible;
                            grid.RootTable.ChildTables[0].Columns.Add(childColumn);
                        }
                    }
                }
            }

            // The second pass removes from the child table any column whose parent column is
            // hidden, so the sub-item rows never show more columns than their parents.
            foreach (GridEXColumn column in grid.RootTable.Columns)
            {
                if (IsSystemGridColumn(column) == false)
                {
                    DatabaseField field = new DatabaseField(column.DataMember);

                    if (IsColumnnInChildGridList(field) == true)
                    {
                        if (column.Visible == false && (grid.RootTable.ChildTables[0].Columns[column.DataMember].Visible = true))
                            grid.RootTable.ChildTables[0].Columns.Remove(grid.RootTable.ChildTables[0].Columns[column.DataMember]);
                    }
                }
            }
        }

        /// ---------------------------------------------------------------------
        /// <summary>
        /// Updates grid with latest names of collection fields (in cases where
        /// the user has renamed the column captions).
        /// </summary>
        /// ---------------------------------------------------------------------
        public void RefreshColumnNames()
        {
            // The field list is reloaded so that renamed field names are read fresh before the
            // captions are reset.
            listOfDatabaseFields.FillByMediaType(mediaType);
            foreach (GridEXColumn column in grid.RootTable.Columns)
            {
                if (IsSystemGridColumn(column) == false)
                {
                    // The caption comes from a DatabaseField built from the column's data member.
                    // It is copied to the matching child column too, when one exists.
                    DatabaseField field = new DatabaseField(column.DataMember);
                    column.Caption = field.CustomName;

                    if (IsColumnnInChildGridList(field) == true)
                        grid.RootTable.ChildTables[0].Columns[column.DataMember].Caption = field.CustomName;
                }
            }
        }

        /// ---------------------------------------------------------------------
        /// <summary>
        /// Fills the data with the collection items matching the current filters.
        /// </summary>
        /// ---------------------------------------------------------------------
        public bool GetData()
        {
            // The summary is cleared first. It is rebuilt only on the success path near the end.
            summaryOfFilters = string.Empty;

            // After a media type change, the full field list is refilled before the visible
            // columns are read, so field lookups match the new type.
            if (mediaTypeChanged == true)
                listOfDatabaseFields.FillByMediaType(mediaType);

            // The SELECT list comes from the current visible grid columns. A column the user just
            // showed or hid is therefore added to or removed from the query on the next fetch.
            GetListOColunmsVisibleInGrid();
            sql = BuildSQLFromColumns();

            // whereSQL is the connector for the next clause: " WHERE " at first, then " AND ".
            // With media ID 3 and alpha "AB", the parent query gets " WHERE
            // (dbo.CollectionItem.MediaTypeID = 3)" followed by " AND ((Title LIKE 'A%') OR ...)".
            string whereSQL = " WHERE ";
            string mediaTypeSQL = string.Empty;
            if (mediaType.ID != 1)
            {
                mediaTypeSQL = BuildSQLForMediaType(whereSQL);
                whereSQL = " AND ";
            }

            string alphaSQL = string.Empty;
            // An empty or null first letter is stored back as "ALL", so the field itself is
            // normalised and later checks read "ALL".
            if ((firstAlphaGroup == string.Empty) || (firstAlphaGroup == null))
                firstAlphaGroup = "ALL";

            if ((firstAlphaGroup != string.Empty) && (firstAlphaGroup.ToUpper() != "ALL"))
            {
                alphaSQL = BuildSQLForAlphaGroup(whereSQL);
                whereSQL = " AND ";
            }

            string collectionSQL = string.Empty;
            // The collection clause is added only when the collection is in the current role's
            // list of collections. Otherwise the query is not limited to that collection.
            if ((IDOfCollectionFilter != -1) && (Security.MembershipRole.ListOfCollectionsForMembershipRole.IsCollectionIDInList(IDOfCollectionFilter)))
            {
                collectionSQL = BuildSQLFOrCollectionFilter(whereSQL);
                whereSQL = " AND ";
            }

            SqlConnection connection = null;
            SqlCommand command = null;
            SqlDataAdapter adapter = null;
            
            try
            {
                // The parent query is the SELECT text plus whichever filter clauses were built,
                // each on its own line.
                string finalSQL = sql;
                if (mediaTypeSQL != string.Empty)
                    finalSQL = finalSQL + mediaTypeSQL + Environment.NewLine;
                if (alphaSQL != string.Empty)
                    finalSQL = finalSQL + alphaSQL + Environment.NewLine;
                if (collectionSQL != string.Empty)
                    finalSQL = finalSQL + collectionSQL + Environment.NewLine;
                
                // Roles without AllowViewAllCollections see only items with no collection or in
                // one of their collections. For role IDs 4 and 9 this adds "(CollectionID IS NULL
                // OR CollectionID = 4 OR CollectionID = 9)". An empty list leaves only the IS NULL
                // test.
                if (Security.MembershipRole.GetFieldAsBool("AllowViewAllCollections")==false)
                {
                    finalSQL = finalSQL + whereSQL + "(";
                    finalSQL += "CollectionID IS NULL ";

                    List<int> collectionIDList = Security.MembershipRole.ListOfCollectionsForMembershipRole.GetIDs();
                    foreach (int id in collectionIDList)
                        finalSQL = finalSQL + " OR CollectionID = " + id;
                    finalSQL += ")";
                    whereSQL = " AND ";
                }

                // Top-level items have ParentID -1. This clause is always added, so the query
                // always has a WHERE. Copies are left out unless showCopyItems is set, and
                // templates are always left out.
                finalSQL = finalSQL + whereSQL + "ParentID = " + (-1).ToString();
                if (showCopyItems == false)
                finalSQL += " AND IsCopy = 0";

                finalSQL += " AND IsTemplate = 0";

                // The sub-item query reuses the same SELECT text but only the media filter.
                // Because mediaTypeSQL already starts with " WHERE ", the next connector is " AND
                // ".
                string sqlSubItems = sql;
                string subWhereSQL = string.Empty;
                if (mediaTypeSQL != string.Empty)
                {
                    sqlSubItems = sqlSubItems + mediaTypeSQL + Environment.NewLine;
                    subWhereSQL = " AND ";
                }
                else
                    subWhereSQL = " WHERE ";

                sqlSubItems = sqlSubItems + subWhereSQL + "ParentID <> " + (-1).ToString();
                if (showCopyItems == false)
                    sqlSubItems += " AND IsCopy = 0";

                sqlSubItems += " AND IsTemplate = 0";

                // Both statements go in one command, separated by ";", so a single Fill creates
                // table 0 for items and table 1 for sub-items.
                connection = new SqlConnection(Helper.GetDatabaseConnectionString());
                command = new SqlCommand("CollectionView", connection);
                command.CommandType = CommandType.Text;
                command.CommandText = finalSQL + ";" + sqlSubItems;
                adapter = new SqlDataAdapter(command);

                // Clear empties the existing tables while the same DataSet stays bound to the
                // grid.
                Data.Clear();
                adapter.Fill(Data, "CollectionView");

                // The relation is rebuilt on every fetch. Parent ID links to child ParentID, and
                // the hierarchical grid nests rows by it.
                Data.Relations.Clear();
                Data.Relations.Add(Data.Tables[0].Columns["ID"], Data.Tables[1].Columns["ParentID"]);

                // After a media change, hidden non-system columns are removed before the missing
                // fields are re-added. The flag is reset only here, on the success path.
                if (mediaTypeChanged == true)
                {
                    AdjustFilledGridDatabaseColumns(true);
                    mediaTypeChanged = false;
                }
                else
                    AdjustFilledGridDatabaseColumns(false);

                // The summary and OnRefreshedEvent run only after the data and columns are in
                // place.
                GetSummaryOfFilters();
                if (OnRefreshedEvent != null)
                    OnRefreshedEvent();

                return true;
            }
            catch (Exception ex)
            {
                // Any failure in building, running or binding is shown with its stack trace, and
                // the method returns false instead of throwing.
                UI.ShowErrorDialog(ex.Message + Environment.NewLine + ex.StackTrace.ToString());
                return false;
            }
            finally
            {
                // The connection, command and adapter are disposed whether the fetch succeeded or
                // not.
                if (connection != null)
                    connection.Dispose();
                if (command != null)
                    command.Dispose();
                if (adapter != null)
                    adapter.Dispose();
            }
        }

        /// ---------------------------------------------------------------------
        /// <summary>
        /// Builds a query to display data.
        /// </summary>
        /// <returns>The query built.</returns>
        /// ---------------------------------------------------------------------
        private string BuildSQLFromColumns()
        {
            // Built in order: "SELECT ", the three mandatory columns, then each visible field
            // found in the full field list. The FROM text with any joins comes last. With only
            // Title visible, the result is "SELECT dbo.CollectionItem.ID, ... HTML," then
            // "dbo.CollectionItem.Title", then " FROM dbo.CollectionItem".
            string selectSQL = string.Empty;
            string fromSQL = string.Empty;
            BuildSQLClauses(ref selectSQL, ref fromSQL);
            BuildSQLForMandatoryColumns(ref selectSQL);
            for (int i = 0; i < listOfVisibleDatabaseFields.Count; i++)
            {
                // Visible fields are resolved by Name in the full field list. A field not found
                // there is skipped and does not appear in the query.
                int fieldIndex = listOfDatabaseFields.FindExact(listOfVisibleDatabaseFields[i].Name);
                if (fieldIndex == -1)
                    continue;
                selectSQL = selectSQL + "," + Environment.NewLine;
                DatabaseField field = listOfDatabaseFields[fieldIndex];
                // The loop index is passed in so that repeated join tables get numbered aliases.
                BuildSQLFromColumn(field, i, ref selectSQL, ref fromSQL);
            }
            selectSQL = selectSQL + Environment.NewLine + fromSQL;
            return selectSQL;
        }

        /// ---------------------------------------------------------------------
        /// <summary>
        /// Gets the SELECT and FROM clauses for the SQL query.
        /// </summary>
        /// <param name="selectSQL">SELECT section of SQL query.</param>
        /// <param name="fromSQL">FROM section of SQL query.</param>
        /// ---------------------------------------------------------------------
        public static void BuildSQLClauses(ref string selectSQL, ref string fromSQL)
        {
            // The FROM text ends with a newline so that each LEFT OUTER JOIN added later starts on
            // its own line.
            selectSQL = "SELECT ";
            fromSQL = " FROM dbo.CollectionItem" + Environment.NewLine;
        }

        /// ---------------------------------------------------------------------
        /// <summary>
        /// Builds the SQL query text for the mandatory columns necessary to build
        /// the collection list.
        /// </summary>
        /// <param name="selectSQL">
        /// The SQL query to which we want to add the mandatory columns.
        /// </param>
        /// ---------------------------------------------------------------------
        public static void BuildSQLForMandatoryColumns(ref string selectSQL)
        {
            // These three columns are always selected. ID and ParentID are the relation keys
            // GetData needs, and the grid's hidden system columns bind to all three.
            selectSQL = selectSQL + "dbo.CollectionItem.ID," + Environment.NewLine;
            selectSQL = selectSQL + "dbo.CollectionItem.ParentID," + Environment.NewLine;
            selectSQL = selectSQL + "dbo.CollectionItem.HTML";
        }

        /// ---------------------------------------------------------------------
        /// <summary>
        /// Builds the SQL query text for a given database field.
        /// </summary>
        /// <param name="field">The field we want to build SQL for</param>
        /// <param name="fieldIndex">The index of the field, used for join table aliases.</param>
        /// <param name="selectSQL">SELECT section of SQL query.</param>
        /// <param name="fromSQL">FROM section of SQL query.</param>
        /// ---------------------------------------------------------------------
        public static void BuildSQLFromColumn(DatabaseField field, int fieldIndex, ref string selectSQL, ref string fromSQL)
        {
            // A field without a join table is read straight from CollectionItem by its Name.
            if (field.JoinTableName == string.Empty)
            {
                selectSQL = selectSQL + "dbo.CollectionItem." + field.Name;
                selectSQL = selectSQL + Environment.NewLine;
            }
            else //It is a join table/column operation
            {
                string joinTableAlias = string.Empty;
                // Code, Printer, Series and [User] get an alias numbered from the field index, so
                // two fields joining the same table get distinct aliases: Code at index 2 becomes
                // Code3, and [User] at index 0 becomes User1. Other join tables use their own name
                // as the alias.
                if ((field.JoinTableName == "Code") ||
                    (field.JoinTableName == "Printer") ||
                    (field.JoinTableName == "Series") ||
                    (field.JoinTableName == "[User]"))
                {
                    string noBracketsTableName = field.JoinTableName;
                    noBracketsTableName = StripSqaureBracketsFromTableName(noBracketsTableName);
                    joinTableAlias = noBracketsTableName + Convert.ToString(fieldIndex + 1);
                }
                else
                    joinTableAlias = field.JoinTableName;
                
                // The joined value is selected AS DefaultName, which is the data member AddColumn
                // gives join fields. The join matches CollectionItem.Name to the alias's ID.
                selectSQL = selectSQL + joinTableAlias + "." + field.JoinTableField + " AS '" + field.DefaultName + "'";

				// Outer join to include items which have a serial reference to an item which has been deleted.
                fromSQL = fromSQL + " LEFT OUTER JOIN dbo." + field.JoinTableName + " AS " + joinTableAlias + " ON dbo.CollectionItem." +
                          field.Name + " = " + joinTableAlias + ".ID" + Environment.NewLine;
            }
        }

        /// ---------------------------------------------------------------------
        /// <summary>
        /// Adds a where clause to the SQL query, Filtering by alpha group.
        /// </summary>
        /// <param name="joinSQL">
        /// The SQL query to which we with to append the where clause.
        /// </param>
        /// <returns>
        /// An SQL query with a where clause, filtering by alpha group.
        /// </returns>
        /// ---------------------------------------------------------------------
        private string BuildSQLForAlphaGroup(string joinSQL)
        {
            //Current alpha group
            string firstAlpha = firstAlphaGroup;
            // Titles are matched against two prefixes, with quotes doubled to keep the literal
            // intact. "A" also takes titles starting with a digit. For "AB" the clause is "((Title
            // LIKE 'A%') OR (Title LIKE '[0-9]%') OR (Title LIKE 'B%'))".
            string secondAlpha = secondAlphaGroup;

            string alphaSQL = joinSQL;
            alphaSQL += "(";
            alphaSQL = alphaSQL + "(Title LIKE '" + (firstAlpha ?? string.Empty).Replace("'", "''") + "%')";

            if (firstAlpha == "A")
                alphaSQL += " OR (Title LIKE '[0-9]%')";

            alphaSQL += " OR ";
            alphaSQL = alphaSQL + "(Title LIKE '" + (secondAlpha ?? string.Empty).Replace("'", "''") + "%')";
            alphaSQL += ")";
            return alphaSQL;
        }

        /// ---------------------------------------------------------------------
        /// <summary>
        /// Adds a where clause to the SQL query, Filtering by media type.
        /// </summary>
        /// <param name="joinSQL">
        /// The SQL query to which we with to append the where clause.
        /// </param>
        /// <returns>
        /// An SQL query with a where clause, filtering by media type.
        /// </returns>
        /// ---------------------------------------------------------------------
        private string BuildSQLForMediaType(string joinSQL)
        {
            // Matches on the numeric media type ID. GetData calls this only when the ID is not 1.
            string sqlMedia = joinSQL;
            sqlMedia += "(";

            sqlMedia = sqlMedia + "dbo.CollectionItem.MediaTypeID = " + mediaType.ID;

            sqlMedia += ")";
            return sqlMedia;
        }

        /// ---------------------------------------------------------------------
        /// <summary>
        /// Adds a where clause to the SQL query, Filtering by collection.
        /// </summary>
        /// <param name="joinSQL">
        /// The SQL query to which we with to append the where clause.
        /// </param>
        /// <returns>
        /// An SQL query with a where clause, filtering by collection.
        /// </returns>
        /// ---------------------------------------------------------------------
        public string BuildSQLFOrCollectionFilter(string joinSQL)
        {
            // Filters on the stored collection ID, for example " WHERE (CollectionID=5)". The
            // connector passed in decides between WHERE and AND.
            string collectionSql = joinSQL;
            collectionSql += "(";
            collectionSql = collectionSql + "CollectionID=" + IDOfCollectionFilter;

            collectionSql += ")";
            return collectionSql;
        }

        /// ---------------------------------------------------------------------
        /// <summary>
        /// Adds a custom filter to the grid.
        /// </summary>
        /// <returns>True if successful; otherwise, False.</returns>
        /// ---------------------------------------------------------------------
        public bool AddCustomFilter()
        {
            //Determine if we call an update on the data based upon if the
            //data object is null or not.
            if (Data == null)
                return false;

            // A null filter removes all grid filters. Custom filters work on the grid rows already
            // loaded, so no requery is done.
            if (customFilter != null)
                grid.RootTable.FilterCondition = customFilter;
            else
            {
                grid.RemoveFilters();
            }

            if (OnCustomFilterChangedEvent!= null)
				OnCustomFilterChangedEvent();

            return true;
        }

        /// ---------------------------------------------------------------------
        /// <summary>
        /// Adds a collection filter to the grid.
        /// </summary>
        /// <returns>True if successful; otherwise, False.</returns>
        /// ---------------------------------------------------------------------
        public bool AddCollectionFilter()
        {
            //Determine if we call an update on the data based upon if the
            //data object is null or not.
            if (Data == null)
                return false;

            // The collection filter is part of the SQL, so it takes effect only through a full
            // requery.
            GetData();

            if (OnCollectionFilterChangedEvent != null)
                OnCollectionFilterChangedEvent();

            return true;
        }

        /// ---------------------------------------------------------------------
        /// <summary>
        /// Builds the Custom Filter short summary label at the bottom of the main
        /// window.
        /// </summary>
        /// ---------------------------------------------------------------------
        public void GetSummaryOfFilters()
        {
            // One line per active filter, each ending in "\r\n", with the custom filter text last
            // and without a line break. Media ID 3, alpha "AB" and collection "Fiction" give three
            // labelled lines.
            summaryOfFilters = string.Empty;
            if (mediaType.ID != 1)
                summaryOfFilters = summaryOfFilters + SUMMARY_MEDIAFILTER + " : " + mediaType.CustomName + "\r\n";
            if ((firstAlphaGroup != string.Empty) && (firstAlphaGroup.ToUpper() != "ALL"))
                summaryOfFilters = summaryOfFilters + SUMMARY_ALPHAFILTER + " : " + firstAlphaGroup + secondAlphaGroup + "\r\n";
            if (IDOfCollectionFilter != -1)
                summaryOfFilters = summaryOfFilters + SUMMARY_COLLECTIONFILTER + " : '" + nameOfCollectionFilter + "'\r\n";
            if (customFilter != null)
                summaryOfFilters += SUMMARY_CUSTOMFILTER;
        }

        /// ---------------------------------------------------------------------
        /// <summary>
        /// Raises the event requesting the filters to be cleared.
        /// </summary>
        /// ---------------------------------------------------------------------
        public void ClearFilters()
        {
            if (OnClearFilterEvent != null)
                OnClearFilterEvent();
        }

        /// ---------------------------------------------------------------------
        /// <summary>
        /// Determines if any filters are currently applied to the CollectionView.
        /// </summary>
        /// <returns>True if any filters are applied</returns>
        /// ---------------------------------------------------------------------
        public bool IsFilteredApplied()
        {
            // Media ID 1, an alpha group of "ALL" or empty, collection ID -1 and a null custom
            // filter together mean no filter is applied.
            bool isFilteredApplied = false;

            //Recheck filters
            if (mediaType.ID != 1)
                isFilteredApplied = true;
            if ((firstAlphaGroup != string.Empty) && (firstAlphaGroup.ToUpper() != "ALL"))
                isFilteredApplied = true;
            if (IDOfCollectionFilter != -1)
                isFilteredApplied = true;
            if (customFilter != null)
                isFilteredApplied = true;

            return isFilteredApplied;
        }

        /// ---------------------------------------------------------------------
        /// <summary>
        /// Determines if any filters with exception of mediatype  
        /// are currently applied to the CollectionView.
        /// </summary>
        /// <returns>True if any filters are applied</returns>
        /// ---------------------------------------------------------------------
        public bool IsCustomFilteredApplied()
        {
            // The same checks as IsFilteredApplied, with the media type left out.
            bool isFilteredApplied = false;

            //Recheck filters
            if ((firstAlphaGroup != string.Empty) && (firstAlphaGroup.ToUpper() != "ALL"))
                isFilteredApplied = true;
            if (IDOfCollectionFilter != -1)
                isFilteredApplied = true;
            if (customFilter != null)
                isFilteredApplied = true;

            return isFilteredApplied;
        }

        /// ---------------------------------------------------------------------
        /// <summary>
        /// Determines if any of the firstAlphagroups is Alphabet selected
        /// and not set to ALL
        /// </summary>
        /// <returns>True if an alpha group is selected, False if ALL</returns>
        /// ---------------------------------------------------------------------
        public bool IsAlphaFiltered()
        {
            // The comparison ignores case, so "all" also counts as no alphabetic filter.
            return ((firstAlphaGroup != string.Empty) && (firstAlphaGroup.ToUpper() != "ALL"));
        }

        /// ---------------------------------------------------------------------
        /// <summary>
        /// Formats the cells within a gridex row, based upon database field type.
        /// </summary>
        /// <param name="e">
        /// The row load event args we want to operate upon.
        /// </param>
        /// ---------------------------------------------------------------------
        public void FormatRow(RowLoadEventArgs e)
        {
            // Only the visible fields are formatted, so cells of hidden columns keep their raw
            // values.
            FormatRow(listOfVisibleDatabaseFields, e);
        }

        /// ---------------------------------------------------------------------
        /// <summary>
        /// Formats the cells within a gridex row, based upon database field type.
        /// </summary>
        /// <param name="fieldList">
        /// The list of fields possibly contained within the collection.
        /// </param>
        /// <param name="e">
        /// The row load event args we want to operate upon.
        /// </param>
        /// ---------------------------------------------------------------------
        public static void FormatRow(DatabaseFieldList fieldList, RowLoadEventArgs e)
        {
            string fieldName = string.Empty;
            string dataType = string.Empty;

            // Each field in the list is formatted by its declared data type and by name.
            for (int i = 0; i < fieldList.Count; i++)
            {
                fieldName = fieldList[i].Name;
                dataType = fieldList[i].DataType;
                FormatCellValue(dataType, fieldName, e);
            }
        }
        
        /// ---------------------------------------------------------------------
        /// <summary>
        /// Formats cell values to be displayed in the grid; used to show friendly
        /// date and time formats in the grid.
        /// </summary>
        /// <param name="dataType">
        /// The data type of the field.
        /// </param>
        /// <param name="fieldName">
        /// The name of the field whose cell is formatted.
        /// </param>
        /// <param name="e">
        /// The row load event args that contain the Cell values.
        /// </param>
        /// ---------------------------------------------------------------------
        public static void FormatCellValue(string dataType, string fieldName, RowLoadEventArgs e)
        {
            int originalValue = 0;

            // Dates are stored as integer ordinals. An empty value is formatted as ordinal 0, and
            // a null cell is left untouched.
            if (dataType == Constants.DATATYPE_DATE)
            {
                originalValue = 0;
                if (e.Row.Cells[fieldName].Value != null)
                {
                    if (((e.Row.Cells[fieldName].Value).ToString()) != string.Empty)
                        originalValue = Convert.ToInt32(e.Row.Cells[fieldName].Value);
                    
                    e.Row.Cells[fieldName].Text = Helper.GetFormattedDateFromOrdinal(originalValue);
                }
            }

            if (dataType == Constants.DATATYPE_TIME)
            {
                originalValue = 0;
                if (e.Row.Cells[fieldName].Value != null)
                {
                    if (((e.Row.Cells[fieldName].Value).ToString()) != string.Empty)
                        originalValue = Convert.ToInt32(e.Row.Cells[fieldName].Value);

                    e.Row.Cells[fieldName].Text = Helper.GetFormattedTimeFromOrdinal(originalValue);
                }
            }

            // Numeric columns are right-aligned. This sets the column's alignment again on every
            // row load.
            if ((dataType == Constants.DATATYPE_INT) || (dataType == Constants.DATATYPE_DECIMAL))
                e.Row.Cells[fieldName].Column.TextAlignment = TextAlignment.Far;

            // Any non-null value is converted to a boolean and shown as Yes or No.
            if (dataType == Constants.DATATYPE_BOOL)
            {
                if ((e.Row.Cells[fieldName].Value != null) && (e.Row.Cells[fieldName].Value != DBNull.Value))
                {
                    if (Convert.ToBoolean(e.Row.Cells[fieldName].Value) == true)
                        e.Row.Cells[fieldName].Text = "Yes";
                    else
                        e.Row.Cells[fieldName].Text = "No";
                }
            }

            // The rating is doubled to pick an image: 3.5 gives index 7 and 2 gives 4. A zero or
            // negative rating leaves no image set.
            if (fieldName == "Rating")
            {
                if ((e.Row.Cells[fieldName].Value != null) && (e.Row.Cells[fieldName].Value != DBNull.Value))
                {
                    decimal rating = Convert.ToDecimal(e.Row.Cells[fieldName].Value);
                    rating = Math.Truncate(rating) + (rating - Math.Truncate(rating));
                    rating = rating * 2;
                    if (rating > 0)
                        e.Row.Cells[fieldName].ImageIndex = Convert.ToInt32(rating);
                }
            }
        }

        /// ---------------------------------------------------------------------
        /// <summary>
        /// Strips square brackets from a table name and returns the fixed name.
        /// </summary>
        /// <param name="tableName">
        /// The table name we want to fix.
        /// </param>
        /// <returns>
        /// Returns the fixed table name.
        /// </returns>
        /// ---------------------------------------------------------------------
        private static string StripSqaureBracketsFromTableName(string tableName)
        {
            // Removes every bracket, so "[User]" becomes "User" for use inside an alias.
            tableName = tableName.Replace("[", "");
            tableName = tableName.Replace("]", "");
            return tableName;
        }

        /// ---------------------------------------------------------------------
        /// <summary>
        /// Determines if a column can be removed from the grid.
        /// </summary>
        /// <param name="column">The column to check</param>
        /// <returns>True if can be removed; otherwise, False.</returns>
        /// ---------------------------------------------------------------------
        public bool CanRemoveColumn(GridEXColumn column)
        {
            // Title can never be removed. Another column can be removed only while at least two
            // fields are visible: with 2 visible, 2-1=1 gives true; with 1 visible, it gives
            // false.
            if (column.Key == "Title")
                return false;

            int gridFieldCount = listOfVisibleDatabaseFields.Count - 1;
            if (gridFieldCount  >= 1)
                return true;

            return false;
        }

        /// ---------------------------------------------------------------------
        /// <summary>
        /// Fires off a method to check list of columns changed in the event
        /// another method is hooked to this event.
        /// </summary>
        /// ---------------------------------------------------------------------
        public void ListOfColumnsChanged()
        {
            // Only raises the event. Rebuilding the columns or data is left to the subscribers.
            if (OnFieldsChangedEvent != null)
                OnFieldsChangedEvent();
        }

        /// ---------------------------------------------------------------------
        /// <summary>
        /// Creates and returns a dataset copy of what the user sees in their view.
        /// </summary>
        /// <param name="errors">
        /// List that receives any error messages 
        /// that might occur - so they can be displayed to user.
        /// </param>
        /// <returns>
        /// DataSet - containing the data that the user sees.
        /// </returns>
        /// ---------------------------------------------------------------------
        public DataSet GetVisibleRowsAsDataset(ref StringList errors)
        {
            DataTable clonedTable = null;

            try
            {
                // The parent table's schema is cloned and used for sub-item rows too, since both
                // come from the same SELECT. Rows are imported in grid order, so the copy holds
                // only what the grid currently shows, each item followed by its sub-items.
                clonedTable = Data.Tables[0].Clone();
                GridEXRow[] parentRows = grid.GetRows();

                foreach (GridEXRow parentRow in parentRows)
                {
                    // A grid row without a data row is skipped, but its child rows are still read.
                    if (parentRow.DataRow != null)
                        clonedTable.ImportRow(((DataRowView)parentRow.DataRow).Row);

                    GridEXRow[] childRows = parentRow.GetChildRows();

                    foreach (GridEXRow childRow in childRows)
                    {
                        clonedTable.ImportRow(((DataRowView)childRow.DataRow).Row);
                    }
                }
            }
            catch (Exception ex)
            {
                // Errors are collected in the caller's list and null is returned instead of
                // throwing.
                errors.Add(ex.Message);
                return null;
            }

            try
            {
                DataSet dataset = new DataSet();
                dataset.Tables.Add(clonedTable);

                return dataset;
            }
            catch (Exception ex)
            {
                errors.Add(ex.Message);
                return null;
            }
        }

        /// ---------------------------------------------------------------------
        /// <summary>
        /// Saves the CollectionView current filters and Gridliste setting to a file.
        /// </summary>
        /// ---------------------------------------------------------------------
        public void Save()
        {
            // Handlers run first, then the grid layout is written, then the filter settings.
            if (OnSaveEvent != null)
                OnSaveEvent();

            SaveGridSettingsToFile();
            SaveViewSettingsToFile();
        }

        /// ---------------------------------------------------------------------
        /// <summary>
        /// Writes the grid layout to the personal settings folder.
        /// </summary>
        /// ---------------------------------------------------------------------
        public void SaveGridSettingsToFile()
        {
            // Without a grid there is no layout to save, so nothing is written.
            if (grid == null)
                return;

            string dir = Helper.GetPersonalSettingsFolder(); 
            string fileName = dir + "\\" + COLLECTIONLIST_GRIDLAYOUT;
            FileStream stream = null;
            try
            {
                // Clearing the custom filter before saving keeps it out of the layout file. It
                // also removes the filter from the live grid and raises
                // OnCustomFilterChangedEvent. FileMode.Create replaces any earlier layout file.
                CustomFilter = null;
                stream = new FileStream(fileName, FileMode.Create);
                grid.SaveLayoutFile(stream);
            }
            finally
            {
                if (stream != null)
                {
                    stream.Close();
                    stream.Dispose();
                }
            }
        }

        /// ---------------------------------------------------------------------
        /// <summary>
        /// Load the settings from the file for GridEX.
        /// </summary>
        /// ---------------------------------------------------------------------
        private bool LoadGridSettings()
        {
            string dir = Helper.GetPersonalSettingsFolder();
            string fileName = dir + "\\" + COLLECTIONLIST_GRIDLAYOUT;
            if (Helper.DoesFileExist(fileName))
            {
                FileStream stream = null;

                try
                {
                    // The file is opened for reading the layout.
                    stream = new FileStream(fileName, FileMode.Open);
                    grid.LoadLayoutFile(stream);
                    stream.Close();

                    // A layout that loads but leaves no root table counts as a failure, so default
                    // columns are built instead.
                    if (grid.RootTable == null)
                        return false;

                    return true;
                }
                catch
                {
                    // Any error while opening or loading the layout returns false, so the caller
                    // falls back to default columns.
                    return false;
                }
                finally
                {
                    if (stream != null)
                    {
                        stream.Close();
                        stream.Dispose();
                    }
                }
            }
            else
                return false;
        }

        /// ---------------------------------------------------------------------
        /// <summary>
        /// Deletes the grid list settings file.
        /// </summary>
        /// <returns>True if deleted; otherwise, false.</returns>
        /// ---------------------------------------------------------------------
        public static bool DeleteGridSettings()
        {
            // Returns false when the file does not exist or when Helper.DeleteFile reports
            // failure.
            string dir = Helper.GetPersonalSettingsFolder();
            string fileName = dir + "\\" + COLLECTIONLIST_GRIDLAYOUT;

            if (Helper.DoesFileExist(fileName))
                return Helper.DeleteFile(fileName);
            else
                return false;
        }

        /// ---------------------------------------------------------------------
        /// <summary>
        /// Loads the collectionview alphagroup and customfilterid and mediatypeid
        /// </summary>
        /// <returns>True if loaded; otherwise, False.</returns>
        /// ---------------------------------------------------------------------
        public bool LoadViewSettingsFromFile()
        {
            DataSet data = null;
            try
            {
                // The table and its four string columns are defined before ReadXml, so every
                // stored value is read back as a string.
                data = new DataSet("LE");
                data.Locale = CultureInfo.InvariantCulture;
                data.Tables.Add(SCHEMA_COLLECTIONVIEW);

                data.Tables[0].Columns.Add("AlphaGroupFilter", typeof(string));
                data.Tables[0].Columns.Add("CustomFilterID", typeof(string));
                data.Tables[0].Columns.Add("MediaTypeFilterID", typeof(string));
                data.Tables[0].Columns.Add("CollectionFilterID", typeof(string));

                // Defaults are set before the file is checked, so a missing or empty file leaves
                // media ALL and both IDs at -1.
                IDOfCustomFilter = -1;
                mediaType = new Media("ALL");
                IDOfCollectionFilter = -1;

                string filepath = Helper.GetPersonalSettingsFolder() + "\\" + SCHEMA_COLLECTIONVIEW + ".xml";
                if (File.Exists(filepath) == false)
                    return false;

                data.ReadXml(filepath);
                if (data.Tables[SCHEMA_COLLECTIONVIEW].Rows.Count < 1)
                    return false;

                string alphaGroup = (data.Tables[SCHEMA_COLLECTIONVIEW].Rows[0]["AlphaGroupFilter"]).ToString();
                // "ALL" or an empty value gives firstAlphaGroup "ALL". Anything else is split into
                // its first two characters, so "AB" gives A and B.
                if (alphaGroup == "ALL")
                    firstAlphaGroup = "ALL";
                else
                    if (string.IsNullOrEmpty(alphaGroup) == true)
                        firstAlphaGroup = "ALL";
                    else
                    {
                        firstAlphaGroup = alphaGroup.Substring(0, 1);
                        secondAlphaGroup = alphaGroup.Substring(1, 1);
                    }

                string collectionFilterID = (data.Tables[SCHEMA_COLLECTIONVIEW].Rows[0]["CollectionFilterID"]).ToString();
                if (collectionFilterID != string.Empty)
                {
                    // A value that is not a valid integer falls back to -1, meaning no collection
                    // filter.
                    if (Helper.IsValidInt(collectionFilterID) == true)
                        IDOfCollectionFilter = Convert.ToInt32(collectionFilterID);
                    else
                        IDOfCollectionFilter = -1;
                }
                else
                    IDOfCollectionFilter = -1;

                string customFilterID = (data.Tables[SCHEMA_COLLECTIONVIEW].Rows[0]["CustomFilterID"]).ToString();
                if (customFilterID != string.Empty)
                {
                    if (Helper.IsValidInt(customFilterID) == true)
                        IDOfCustomFilter = Convert.ToInt32(customFilterID);
                    else
                        IDOfCustomFilter = -1;
                }
                else
                    IDOfCustomFilter = -1;

                // The media type is rebuilt from the stored ID, or becomes ALL when the value is
                // empty or not an integer. It is assigned to the field directly, so
                // mediaTypeChanged is not raised.
                string mediaTypeFilterID = (data.Tables[SCHEMA_COLLECTIONVIEW].Rows[0]["MediaTypeFilterID"]).ToString();
                if (mediaTypeFilterID.Trim() != string.Empty)
                {
                    if (Helper.IsValidInt(mediaTypeFilterID) == true)
                        mediaType = new Media(Convert.ToInt32(mediaTypeFilterID));
                    else
                        mediaType = new Media("ALL");
                }
                else
                    mediaType =  new Media("ALL");

                return true;
            }
            catch
            {
                // Any failure returns false. Fields set before the failure keep their new values.
                return false;
            }
            finally
            {
                if (data != null)
                    data.Dispose();
            }
        }

        /// ---------------------------------------------------------------------
        /// <summary>
        /// Saves the user's settings to a file, allowing the user to reload when 
        /// the application restarts.
        /// </summary>
        /// <returns>True if settings were saved succesfully; otherwise, False.</returns>
        /// --------------------------------------------------------------------
        public bool SaveViewSettingsToFile()
        {
            DataSet data = null;
            try
            {
                Helper helper = new Helper();
                data = new DataSet("LE");
                data.Locale = CultureInfo.InvariantCulture;
                data.Tables.Add(SCHEMA_COLLECTIONVIEW);

                data.Tables[0].Columns.Add("AlphaGroupFilter", typeof(string));
                data.Tables[0].Columns.Add("CustomFilterID", typeof(string));
                data.Tables[0].Columns.Add("MediaTypeFilterID", typeof(string));
                data.Tables[0].Columns.Add("CollectionFilterID", typeof(string));

                string filepath = Helper.GetPersonalSettingsFolder() + "\\" + SCHEMA_COLLECTIONVIEW + ".xml";

                bool recordExists;
                // An existing file is read so that its first row is updated in place. When the
                // file or its row is missing, a blank row is added to write into.
                if (Helper.DoesFileExist(filepath) == true)
                {
                    data.ReadXml(filepath);
                    if (data.Tables[SCHEMA_COLLECTIONVIEW].Rows.Count < 1)
                        recordExists = false;
                    else
                        recordExists = true;
                }
                else
                    recordExists = false;

                if (recordExists == false)
                {
                    DataRow dRowSettings = data.Tables[0].NewRow();
                    data.Tables[0].Rows.Add(dRowSettings);
                }

                string alphaGroupFilter = string.Empty;

                // Stores the combined letters, such as "AB" or "ALL", which
                // LoadViewSettingsFromFile splits again.
                if (firstAlphaGroup != string.Empty)
                    alphaGroupFilter = AlphaGroup;
                else
                    alphaGroupFilter = "";

                data.Tables[SCHEMA_COLLECTIONVIEW].Rows[0]["AlphaGroupFilter"] = alphaGroupFilter;

                // -1 is stored as an empty string, which the loader maps back to -1.
                if (IDOfCollectionFilter != -1)
                    data.Tables[SCHEMA_COLLECTIONVIEW].Rows[0]["CollectionFilterID"] = IDOfCollectionFilter.ToString();
                else
                    data.Tables[SCHEMA_COLLECTIONVIEW].Rows[0]["CollectionFilterID"] = string.Empty;

                // As with the collection filter, -1 is stored as an empty string and read back as
                // -1.
                if (IDOfCustomFilter != -1)
                    data.Tables[SCHEMA_COLLECTIONVIEW].Rows[0]["CustomFilterID"] = IDOfCustomFilter.ToString();
                else
                    data.Tables[SCHEMA_COLLECTIONVIEW].Rows[0]["CustomFilterID"] = string.Empty;

                // The media type ID is always written, including ID 1.
                data.Tables[SCHEMA_COLLECTIONVIEW].Rows[0]["MediaTypeFilterID"] = mediaType.ID;

                // WriteXml replaces the whole file with the table's current contents.
                data.WriteXml(filepath);

                return true;
            }
            catch
            {
                return false;
            }
            finally
            {
                if (data != null)
                    data.Dispose();
            }
        }

		#endregion
	}
}
