/*
 * Lists the visible columns of the collection view's grid as rows that the user can tick, then
 * searches the ticked fields for the typed term with GridEX Find, moving forward or backward from
 * the last match. Initialize must run first: it stores the collection view, subscribes to its
 * field-change event (which rebuilds the list) and builds the field table. currentRowIndex carries
 * the last match position between searches and is reset to -1 whenever the text changes. A hit
 * adds the term to the user's suggestions; a miss either offers to clear a custom filter and
 * search again, or reports that nothing matched.
 */
using System;
using System.Collections;
using System.ComponentModel;
using System.Data;
using System.Reflection;
using System.Windows.Forms;
using Janus.Windows.GridEX;

namespace LE
{
	/// <summary>
	/// A simplistic searching control that will search a grid.
	/// </summary>
	public partial class SearchListControl : UserControl
	{

		#region Constants, Enums & Structs
		public enum SearchDirections
		{
			Backwards,
			Forwards
		}

		public enum SearchTypes
		{
			Contains,
			BeginsWith,
			Exact
		}

		/// <summary>
		/// Shown when a search finds nothing while a custom filter is applied; answering Yes clears
		/// the filters and runs the search again.
		/// </summary>
		public const string	WARN_SEARCHWITHFILTER	= "No item was found matching the search term.\r\n\r\nOnly items that are currently displayed in the list are searched, because a filter has " +
													  "been applied to this list, a matching item may exist.\r\n\r\nWould you like to clear the filter and search the entire collection again?";
		/// <summary>
		/// Shown when a search finds nothing and no custom filter is applied.
		/// </summary>
		public const string WARN_SEARCHNOMATCH		= "No item was found matching the search term.\r\n\r\nUse the 'Search' pane to perform more detailed searches.";
		/// <summary>
		/// Shown for any exception raised while searching, whatever its cause.
		/// </summary>
		public const string ERROR_INVALIDSEARCHINDEX = "Invalid search index.";
		#endregion

		/// <summary>
		/// Row position of the last match, passed as the start row of the next search; -1 means no
		/// match yet for the current term.
		/// </summary>
		private int				currentRowIndex			= -1;

		/// <summary>
		/// Initializes a new instance of <see cref="SearchListControl"/>.
		/// </summary>
		/// <remarks>
		/// You must call <see cref="Initialize"/>.
		/// </remarks>
		public SearchListControl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Puts the caret in the search box whenever the pane is shown, so the user can type at
		/// once.
		/// </summary>
		private void SearchListControl_VisibleChanged(object sender, System.EventArgs e)
		{
			if (this.Visible)
				searchTextBox.Focus();
		}

		/// <summary>
		/// Handles the key enter up event.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void fieldListComboBox_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return) Search(SearchDirections.Forwards);
		}

		/// <summary>
		/// Handles the search forward click event.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void searchForwardButton_Click(object sender, System.EventArgs e) { Search(SearchDirections.Forwards); }

		/// <summary>
		/// Handles the search backward click event.
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void searchBackwardButton_Click(object sender, System.EventArgs e) { Search(SearchDirections.Backwards); }

		/// <summary>
		/// Field names of the ticked rows, joined by the global item separator.
		/// </summary>
		public string SelectedFelds
		{
			get { return GetListOfSelectedFields(); }
		}
	
		public string SearchTerm
		{
			get
			{
				if (Helper.IsDesigning()) return string.Empty;
				return searchTextBox.Text;
			}
			set
			{
				if (Helper.IsDesigning()) return;
				searchTextBox.Text = value;
			}
		}
	
		private void searchTextBox_OnTextChangedEvent()
		{
			// A new term must start from -1 rather than continuing from the previous term's match.
			currentRowIndex = -1;
			// A CueCat scan is replaced by its decoded value before any search uses it.
			if (CueCatDecoder.IsCueCat(searchTextBox.Text)) searchTextBox.Text =  CueCatDecoder.Decode(searchTextBox.Text);
		}

		private void searchTextBox_OnKeyPressedEvent(object sender, KeyEventArgs e)
		{
			// Enter in the search box runs a forward search.
			if (e.KeyCode == Keys.Return) Search(SearchDirections.Forwards);
		}
		#region Data Stuff

		/// <summary>
		/// Set by Initialize; everything that touches the grid reads it through here.
		/// </summary>
		private CollectionView2			collectionView;
		/// <summary>
		/// One row per searchable column; SearchYN holds the user's tick.
		/// </summary>
		private DataObject				listOfFields;

		/// <summary>
		/// Initializes the control.
		/// </summary>
		/// <param name="viewOfCollection"></param>
		public void Initialize(CollectionView2 viewOfCollection)
		{
			collectionView = viewOfCollection;
			// Column changes in the list grid rebuild the field list; Dispose removes this
			// handler.
			collectionView.OnFieldsChangedEvent += new CollectionView2.OnFieldsChangedDelegate(RefreshFieldList);

			// Autocomplete offers the terms saved by earlier successful searches.
			searchTextBox.AutoCompleteCustomSource = Setting.User.ListOfItemSuggestions.GetListAsSuggestionCollection();

			barcodeTipControl.TextControl = searchTextBox;

			listOfFields			= new DataObject("ListOfSearchFields");
			listOfFields.AddColumn	("ID",				typeof(Int32));
			listOfFields.AddColumn	("FieldName",		typeof(string));
			listOfFields.AddColumn	("DisplayName",		typeof(string));
			listOfFields.AddColumn	("SearchYN",		typeof(bool));
			RefreshListOfFields();

			// set the defaults
			int rowIndex = listOfFields.FindRow("DisplayName", "Title");
			// Ticks Title by default when that column is visible; a later rebuild recreates every
			// row with SearchYN false, so this tick and any user ticks are lost.
			if (rowIndex != -1) listOfFields.SetFieldValue(rowIndex, "SearchYN", true);

		}

		private void RefreshListOfFields()
		{
			
			if (Helper.IsDesigning()) return;


			// The grid is unbound while the table is emptied and refilled, then bound again after
			// sorting.
			UI.ClearDataBindingForControl(searchFieldsGrid);
			listOfFields.Empty();

			StringList	displayNameList = new StringList();

			int	i = 0;
			foreach (GridEXColumn column in collectionView.Grid.RootTable.Columns)
			{
				// Hidden columns are skipped, so ID counts visible columns only: if columns 0, 2
				// and 3 are visible, they get IDs 1, 2 and 3.
				if (column.Visible)
				{
					DataRow r = null;
					r					 = listOfFields.NewRow();
					r["ID"]				 = i+1;
					r["DisplayName"]	 = column.Caption;
					r["FieldName"]		 = column.DataMember;
					r["SearchYN"]		 = false;
					listOfFields.AddNewRow(r);
					i++;
				}
			}

			listOfFields.Sort("DisplayName");
			searchFieldsGrid.SetDataBinding(listOfFields.DataSet, string.Empty);
			UI.ShowBusy(false);
		}

		/// <summary>
		/// Refreshes the list of fields.
		/// </summary>
		private void RefreshFieldList()
		{
			if (Helper.IsDesigning()) return;

			RefreshListOfFields();
		}
		#endregion

		/// <summary>
		/// Builds a list of the selected fields.
		/// </summary>
		/// <returns></returns>
		private string GetListOfSelectedFields()
		{
			if (Helper.IsDesigning()) return string.Empty;
			// Before Initialize there is no table, so the result is empty.
			if (listOfFields == null) return string.Empty;
			string selectedFields = string.Empty;
			int j = 0;
			for (int i=0; i<listOfFields.Count; i++)
			{
				if (listOfFields.GetFieldAsBool(i, "SearchYN"))
				{
					// The separator goes only between names: ticks on A and B give A, separator,
					// B, with no trailing separator.
					if (j>0) selectedFields += Setting.Global.ItemSeparator;
					selectedFields += listOfFields.GetFieldAsString(i, "FieldName");
					j++;
				}
			}
			return selectedFields;
		}

		/// <summary>
		/// Searches the grid for the search term in the selected fields.
		/// </summary>
		/// <param name="direction">The direction for the search</param>
		private void Search(SearchDirections direction)
		{
			if (Helper.IsDesigning()) return;

			ArrayList fieldNames = new ArrayList();
			for (int i=0; i<listOfFields.Count; i++)
			{
				// Field names are gathered in the table's row order, which is the order SearchGrid
				// tries them.
				if (listOfFields.GetFieldAsBool(i, "SearchYN")) fieldNames.Add(listOfFields.GetFieldAsString(i, "FieldName"));
			}

			SearchTypes type	= SearchTypes.Contains;
			if (searchContainsRadioButton.Checked) type		= SearchTypes.Contains;
			if (searchBeginsRadioButton.Checked) type		= SearchTypes.BeginsWith;
			// The radio buttons share one panel, so only one is checked; Contains stays the
			// default if none is.
			if (searchExactMatchesRadioButton.Checked) type = SearchTypes.Exact;

			try
			{
				// Passing the previous position makes repeated clicks step from match to match.
				currentRowIndex = SearchGrid(fieldNames, searchTextBox.Text, type, direction, currentRowIndex);

				if (currentRowIndex != -1)
				{
					searchBackwardButton.Enabled	= true;
					searchForwardButton.Enabled		= true;
					// Only terms that matched are remembered for autocomplete.
					Setting.User.ListOfItemSuggestions.Add(searchTextBox.Text);
				}
				else
				{
					// After a miss both arrow buttons stay disabled until a later search succeeds;
					// Enter still searches.
					searchBackwardButton.Enabled	= false;
					searchForwardButton.Enabled		= false;

					if (collectionView.IsCustomFilteredApplied())
					{
						if (UI.ShowQueryDialog(WARN_SEARCHWITHFILTER) == DialogResult.Yes)
						{
							// After the filters are cleared, the loop waits until the view reports
							// no custom filter, and DoEvents lets pending messages run. Then the
							// search restarts from -1, which the failed search stored. With no
							// filter left, a second miss shows the plain no-match message instead
							// of asking again.
							collectionView.ClearFilters();
							while (collectionView.IsCustomFilteredApplied())
							{
							}
							Application.DoEvents();
							Search(SearchDirections.Forwards);
						}
					}
					else UI.ShowErrorDialog(WARN_SEARCHNOMATCH);
				}
			}
			catch (Exception) { UI.ShowMessageDialog(ERROR_INVALIDSEARCHINDEX); }
			finally { UI.ShowBusy(false); }
		}

		/// <summary>
		/// Searches the grid for the values in the specified fields.
		/// </summary>
		/// <param name="fieldNames">Fields to search</param>
		/// <param name="value">Value to search for</param>
		/// <param name="searchType">Means to search</param>
		/// <param name="searchDirection">Direction to search</param>
		/// <param name="fromRowIndex">Row to search from</param>
		/// <returns>-1 if not found</returns>
		public int SearchGrid(ArrayList fieldNames, string value, SearchTypes searchType, SearchDirections searchDirection, int fromRowIndex)
		{
			// At design time there is no collection view, so nothing is searched.
			if (Helper.IsDesigning()) return -1;

			// An empty grid returns -1 before any column is looked up.
			if (collectionView.Grid.RowCount < 1) return -1;

			ConditionOperator	compareType	= ConditionOperator.Contains;
			if (searchType == SearchTypes.Contains) compareType		= ConditionOperator.Contains;
			if (searchType == SearchTypes.BeginsWith) compareType	= ConditionOperator.BeginsWith;
			// Exact maps to Equal; the other two map to the GridEX operators of the same names.
			if (searchType == SearchTypes.Exact) compareType		= ConditionOperator.Equal;

			int direction		= 1;
			if (searchDirection == SearchDirections.Backwards) direction	= -1;;
			// Find takes +1 to move forward and -1 to move backward.
			if (searchDirection == SearchDirections.Forwards) direction		= +1;;
			
			bool	foundRow	= false;
			try
			{
				UI.ShowBusy(true);
				if (collectionView.Grid == null)
				{
					ArgumentNullException ex = Log.ArgumentNullException(this.GetType(), MethodBase.GetCurrentMethod(), "grid");
					throw ex;
				}

				// if a child row is the current row then searching from that location will result in that location
				// being returned
				if (collectionView.Grid.GetRow().Parent != null) 
				{
					// so increment the row index
					fromRowIndex++;
				}

				foreach (string fieldName in fieldNames)
				{
					// Stops trying further fields once the start row is past the last row.
					if (fromRowIndex>collectionView.Grid.RowCount) break;
					if (collectionView.Grid.RootTable.Columns.Contains(fieldName))
					{
						// A successful Find moves the grid's current row to the match, which is
						// where the returned position comes from.
						foundRow				= collectionView.Grid.Find(collectionView.Grid.RootTable.Columns[fieldName], compareType, value, fromRowIndex, direction);

						if (foundRow)
						{
							// set focus to the grid so the formatting is visible
							collectionView.Grid.Focus();
							break;
						}

						// When the root column has no match, the same field is tried in the first
						// child table, always from -1 going forward, whatever the direction or
						// start row.
						GridEXColumn column	= collectionView.Grid.RootTable.ChildTables[0].Columns[fieldName];
						if (column != null)
							foundRow = collectionView.Grid.Find(collectionView.Grid.RootTable.ChildTables[0].Columns[fieldName], compareType, value, -1, 1);

						if (foundRow)
						{
							// set focus to the grid so the formatting is visible
							collectionView.Grid.Focus();
							break;
						}
					}
				}
			}
			finally { UI.ShowBusy(false); }

			// The result is the current row's position after Find has moved it, for example 7 when
			// the match is the row at position 7.
			if (foundRow)
				return collectionView.Grid.GetRow().Position;
			return -1;
		}

	}
}
