// Stand-in for the Janus WinForms controls: the GridEX grid, built on DataGridView.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Janus.Windows.GridEX
{
	public delegate void RowActionEventHandler(object sender, RowActionEventArgs e);
	public delegate void RowLoadEventHandler(object sender, RowLoadEventArgs e);
	public delegate void RowDragEventHandler(object sender, RowDragEventArgs e);
	public delegate void RowCheckStateChangingEventHandler(object sender, RowCheckStateChangingEventArgs e);

	/// <summary>Raised when the user double-clicks a row.</summary>
	public class RowActionEventArgs : EventArgs
	{
	}

	/// <summary>Raised when the user starts dragging a row.</summary>
	public class RowDragEventArgs : EventArgs
	{
	}

	/// <summary>Raised before a row is loaded or formatted for display; the handler may set cell texts and images.</summary>
	public class RowLoadEventArgs : EventArgs
	{
		internal RowLoadEventArgs(GridEXRow row)
		{
			Row = row;
		}

		public GridEXRow Row { get; private set; }
	}

	/// <summary>Raised before the user's click changes a row's check box; Cancel keeps it.</summary>
	public class RowCheckStateChangingEventArgs : CancelEventArgs
	{
	}

	/// <summary>Colours and font of one part of the grid (kept, not drawn).</summary>
	public class GridEXFormatStyle
	{
		public Color BackColor { get; set; }
		public Color BackColorGradient { get; set; }
		public BackgroundGradientMode BackgroundGradientMode { get; set; }
		public float BlendGradient { get; set; }
		public Font Font { get; set; }
		public Color ForeColor { get; set; }
		public TriState FontBold { get; set; }
	}

	/// <summary>Look of the grid's cell editors (kept, not drawn).</summary>
	public class GridEXEditorsControlStyle
	{
		public ButtonAppearance ButtonAppearance { get; set; }
	}

	/// <summary>A selected row, as listed by SelectedItems.</summary>
	public class GridEXSelectedItem
	{
		public int Position { get; internal set; }
	}

	/// <summary>
	/// A data grid. SetDataBinding takes a DataSet (the table the layout names, or the first one,
	/// unless a member names it), a DataTable or DataView, or a list of objects. The columns come
	/// from the designer layout (GridEXLayout) or, when it has none, from the data. The rows shown
	/// are the records that pass the root table's filter, ordered by its groups and sort keys;
	/// child tables are reached through GridEXRow.GetChildRows and are not drawn.
	/// </summary>
	public class GridEX : DataGridView
	{
		private static readonly object checkColumnTag = new object();
		private static readonly Bitmap noImage = new Bitmap(1, 1);

		private readonly RowList rows = new RowList();
		private Dictionary<object, GridEXRow> rowCache = new Dictionary<object, GridEXRow>();
		private GridEXTable rootTable;
		private GridEXLayout designTimeLayout;
		private IList sourceList;
		private DataTable sourceTable;
		private bool rowsStale, refreshPosted, raisingLoad;
		private int quiet;
		private bool fitting, settingColumns;
		private Point dragStart;
		private bool dragPending;
		private GridEXRow checkClicked;
		private GridLines gridLines;
		private BorderStyle borderStyle;
		private InheritableBoolean columnHeaders;
		private bool columnAutoResize;
		private TabKeyBehavior tabKeyBehavior;

		public GridEX()
		{
			AutoGenerateColumns = false;
			AllowUserToAddRows = false;
			AllowUserToDeleteRows = false;
			AllowUserToResizeRows = false;
			ReadOnly = true;
			RowHeadersVisible = false;
			base.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
			MultiSelect = false;
			BackgroundColor = SystemColors.Window;
			FocusCellFormatStyle = new GridEXFormatStyle();
			GroupByBoxFormatStyle = new GridEXFormatStyle();
			GroupByBoxInfoFormatStyle = new GridEXFormatStyle();
			GroupRowFormatStyle = new GridEXFormatStyle();
			AlternatingRowFormatStyle = new GridEXFormatStyle();
			PreviewRowFormatStyle = new GridEXFormatStyle();
			EditorsControlStyle = new GridEXEditorsControlStyle();
			SetRootTable(new GridEXTable());
		}

		#region Events

		public event RowActionEventHandler RowDoubleClick;
		public event RowLoadEventHandler LoadingRow;
		public event RowLoadEventHandler FormattingRow;
		public event RowDragEventHandler RowDrag;
		public event RowCheckStateChangingEventHandler RowCheckStateChanging;

		#endregion

		#region Layout and appearance

		/// <summary>The layout set in the designer; setting it replaces the tables and columns.</summary>
		public GridEXLayout DesignTimeLayout
		{
			get { return designTimeLayout; }
			set
			{
				designTimeLayout = value;
				SetRootTable(value == null ? null : GridEXLayout.Read(value.LayoutString));
			}
		}

		public GridEXTable RootTable
		{
			get { return rootTable; }
		}

		/// <summary>The root table followed by its child tables, depth first.</summary>
		public GridEXTableCollection Tables
		{
			get
			{
				GridEXTableCollection tables = new GridEXTableCollection();
				AddTables(rootTable, tables);
				return tables;
			}
		}

		public bool Hierarchical { get; set; }

		public ImageList ImageList { get; set; }

		public GridLines GridLines
		{
			get { return gridLines; }
			set
			{
				gridLines = value;
				CellBorderStyle = value == GridLines.None ? DataGridViewCellBorderStyle.None
					: value == GridLines.Horizontal ? DataGridViewCellBorderStyle.SingleHorizontal
					: value == GridLines.Vertical ? DataGridViewCellBorderStyle.SingleVertical
					: DataGridViewCellBorderStyle.Single;
			}
		}

		public new BorderStyle BorderStyle
		{
			get { return borderStyle; }
			set
			{
				borderStyle = value;
				base.BorderStyle = value == BorderStyle.Sunken ? System.Windows.Forms.BorderStyle.Fixed3D : System.Windows.Forms.BorderStyle.FixedSingle;
			}
		}

		public InheritableBoolean ColumnHeaders
		{
			get { return columnHeaders; }
			set
			{
				columnHeaders = value;
				ColumnHeadersVisible = value != InheritableBoolean.False;
			}
		}

		/// <summary>When true the columns share the grid width in proportion to their widths.</summary>
		public bool ColumnAutoResize
		{
			get { return columnAutoResize; }
			set
			{
				columnAutoResize = value;
				FitColumns();
			}
		}

		public bool AllowColumnDrag
		{
			get { return AllowUserToOrderColumns; }
			set { AllowUserToOrderColumns = value; }
		}

		/// <summary>NextCell moves Tab between cells; the others move it to the next control.</summary>
		public TabKeyBehavior TabKeyBehavior
		{
			get { return tabKeyBehavior; }
			set
			{
				tabKeyBehavior = value;
				StandardTab = value != TabKeyBehavior.NextCell;
			}
		}

		/// <summary>MultipleSelection lets the user select several rows (Ctrl or Shift); SelectedItems lists them.</summary>
		public new SelectionMode SelectionMode
		{
			get { return MultiSelect ? SelectionMode.MultipleSelection : SelectionMode.SingleSelection; }
			set { MultiSelect = value == SelectionMode.MultipleSelection; }
		}

		public InheritableBoolean AllowEdit { get; set; }
		public InheritableBoolean ColumnSetHeaders { get; set; }
		public InheritableBoolean AllowRemoveColumns { get; set; }
		public InheritableBoolean ExpandableGroups { get; set; }
		public InheritableBoolean HideColumnsWhenGrouped { get; set; }
		public bool GroupByBoxVisible { get; set; }
		public bool AlternatingColors { get; set; }
		public bool EmptyRows { get; set; }
		public bool SaveSettings { get; set; }
		public string SettingsKey { get; set; }
		public int TableSpacing { get; set; }
		public FocusStyle FocusStyle { get; set; }
		public HideSelection HideSelection { get; set; }
		public GroupMode GroupMode { get; set; }
		public GroupRowVisualStyle GroupRowVisualStyle { get; set; }
		public IncrementalSearchMode IncrementalSearchMode { get; set; }
		public ThemedArea ThemedAreas { get; set; }
		public GridEXFormatStyle FocusCellFormatStyle { get; private set; }
		public GridEXFormatStyle GroupByBoxFormatStyle { get; private set; }
		public GridEXFormatStyle GroupByBoxInfoFormatStyle { get; private set; }
		public GridEXFormatStyle GroupRowFormatStyle { get; private set; }
		public GridEXFormatStyle AlternatingRowFormatStyle { get; private set; }
		public GridEXFormatStyle PreviewRowFormatStyle { get; private set; }
		public GridEXEditorsControlStyle EditorsControlStyle { get; private set; }

		/// <summary>Writes the tables, columns, sort keys and groups in the layout format of GridEXLayout.</summary>
		public void SaveLayoutFile(Stream stream)
		{
			StreamWriter writer = new StreamWriter(stream);
			writer.Write(GridEXLayout.Write(rootTable));
			writer.Flush();
		}

		/// <summary>Replaces the tables and columns by those of a layout written by SaveLayoutFile.</summary>
		public void LoadLayoutFile(Stream stream)
		{
			GridEXTable table = GridEXLayout.Read(new StreamReader(stream).ReadToEnd());
			if (table == null) throw new InvalidDataException("The layout holds no table.");
			SetRootTable(table);
		}

		/// <summary>Makes the root table's columns (and, if asked, its child tables) from the bound data.</summary>
		public void RetrieveStructure(bool childTables)
		{
			GridEXTable table = new GridEXTable { DataMember = sourceTable == null ? null : sourceTable.TableName, CheckBoxes = rootTable.CheckBoxes };
			if (sourceList != null)
				foreach (PropertyDescriptor property in ListBindingHelper.GetListItemProperties(sourceList))
					if (!typeof(IList).IsAssignableFrom(property.PropertyType))
						table.Columns.Add(new GridEXColumn { Key = property.Name, DataMember = property.Name, Caption = property.DisplayName });
			if (childTables && sourceTable != null)
				foreach (DataRelation relation in sourceTable.ChildRelations)
				{
					GridEXTable child = new GridEXTable { Key = relation.ChildTable.TableName, DataMember = relation.RelationName };
					foreach (DataColumn column in relation.ChildTable.Columns)
						child.Columns.Add(new GridEXColumn { Key = column.ColumnName, DataMember = column.ColumnName, Caption = column.Caption });
					table.ChildTables.Add(child);
				}
			SetRootTable(table);
		}

		#endregion

		#region Binding

		/// <summary>
		/// Binds the grid to a DataSet (the table named by the member, else the one the layout
		/// names, else the first), a DataTable, a DataView or a list (the member is not used); null
		/// unbinds it.
		/// </summary>
		public void SetDataBinding(object dataSource, string dataMember)
		{
			IBindingList notifying = sourceList as IBindingList;
			if (notifying != null) notifying.ListChanged -= SourceListChanged;
			sourceList = null;
			sourceTable = null;
			rowCache = new Dictionary<object, GridEXRow>();
			base.DataSource = null;
			rows.Fill(new object[0]);
			if (dataSource == null) return;

			DataSet dataSet = dataSource as DataSet;
			if (dataSet != null)
			{
				string name = string.IsNullOrEmpty(dataMember) ? rootTable.DataMember : dataMember;
				sourceTable = !string.IsNullOrEmpty(name) && dataSet.Tables.Contains(name) ? dataSet.Tables[name]
					: dataSet.Tables.Count > 0 ? dataSet.Tables[0] : null;
				if (sourceTable == null) return;
				sourceList = new DataView(sourceTable);
			}
			else if (dataSource is DataTable)
			{
				sourceTable = (DataTable)dataSource;
				sourceList = new DataView(sourceTable);
			}
			else if (dataSource is DataView)
			{
				sourceTable = ((DataView)dataSource).Table;
				sourceList = (DataView)dataSource;
			}
			else
				sourceList = dataSource is IListSource ? ((IListSource)dataSource).GetList() : (IList)dataSource;

			notifying = sourceList as IBindingList;
			if (notifying != null) notifying.ListChanged += SourceListChanged;
			rows.properties = ListBindingHelper.GetListItemProperties(sourceList);
			if (rootTable.Columns.Count == 0)
				RetrieveStructure(Hierarchical);
			rowsStale = false;
			Quietly(delegate
			{
				FillRowsNow();
				SyncColumns();
				base.DataSource = rows;
			});
		}

		/// <summary>Reads the rows again from the bound source.</summary>
		public void Refetch()
		{
			if (sourceList != null) FillRows();
		}

		/// <summary>Removes the filter of every table.</summary>
		public void RemoveFilters()
		{
			foreach (GridEXTable table in Tables)
				table.FilterCondition = null;
		}

		internal DataRelation RelationOf(GridEXTable child, DataTable parent)
		{
			if (!string.IsNullOrEmpty(child.DataMember) && parent.ChildRelations.Contains(child.DataMember))
				return parent.ChildRelations[child.DataMember];
			int index = rootTable.ChildTables.IndexOf(child);
			return index >= 0 && index < parent.ChildRelations.Count ? parent.ChildRelations[index] : null;
		}

		internal void TableChanged(bool rowsChanged)
		{
			if (sourceList == null)
				SyncColumns();
			else if (rowsChanged)
				FillRows();
			else
				SyncColumns();
		}

		private void SetRootTable(GridEXTable table)
		{
			rootTable = table ?? new GridEXTable();
			rootTable.grid = this;
			SyncColumns();
			if (sourceList != null) FillRows();
		}

		private static void AddTables(GridEXTable table, GridEXTableCollection tables)
		{
			tables.Add(table);
			foreach (GridEXTable child in table.ChildTables)
				AddTables(child, tables);
		}

		/// <summary>
		/// The source changed (a fill adds many rows): the rows are read again once, later or when
		/// asked for. A change made on another thread is handled on the grid's thread.
		/// </summary>
		private void SourceListChanged(object sender, ListChangedEventArgs e)
		{
			rowsStale = true;
			// Records cleared or deleted can no longer be read, so the grid drops its rows at once.
			if (!InvokeRequired && (e.ListChangedType == ListChangedType.Reset || e.ListChangedType == ListChangedType.ItemDeleted) && rows.Count > 0)
				rows.Fill(new object[0]);
			if (IsHandleCreated && !refreshPosted)
			{
				refreshPosted = true;
				BeginInvoke((MethodInvoker)delegate
				{
					refreshPosted = false;
					EnsureRows();
				});
			}
		}

		private void EnsureRows()
		{
			if (rowsStale && sourceList != null) FillRows();
		}

		/// <summary>Fills the rows shown: the source records that pass the filter, in group and sort order.</summary>
		private void FillRows()
		{
			rowsStale = false;
			Quietly(FillRowsNow);
		}

		private void FillRowsNow()
		{
			GridEXFilterCondition filter = rootTable.FilterCondition is GridEXStoredFilter
				? ((GridEXStoredFilter)rootTable.FilterCondition).FilterCondition
				: rootTable.FilterCondition as GridEXFilterCondition;

			Dictionary<object, GridEXRow> cache = new Dictionary<object, GridEXRow>();
			List<GridEXRow> shown = new List<GridEXRow>();
			foreach (object item in sourceList)
			{
				object key = item is DataRowView ? ((DataRowView)item).Row : item;
				GridEXRow row;
				if (!rowCache.TryGetValue(key, out row))
					row = new GridEXRow(this, rootTable, item, null);
				row.DataRow = item;
				row.table = rootTable;
				row.loaded = false;
				row.cells.Clear();
				cache[key] = row;
				if (filter == null || filter.Matches(row))
					shown.Add(row);
			}
			rowCache = cache;

			IEnumerable<GridEXRow> ordered = shown;
			IOrderedEnumerable<GridEXRow> sorted = null;
			List<GridEXSortKey> keys = rootTable.Groups.list.Select(c => new GridEXSortKey { Column = c }).Concat(rootTable.SortKeys.list).ToList();
			foreach (GridEXSortKey key in keys)
			{
				GridEXColumn column = key.Column;
				Func<GridEXRow, object> value = r => r.ValueOf(column);
				bool descending = key.SortOrder == Janus.Windows.GridEX.SortOrder.Descending;
				sorted = sorted == null
					? (descending ? shown.OrderByDescending(value, ValueComparer.Instance) : shown.OrderBy(value, ValueComparer.Instance))
					: (descending ? sorted.ThenByDescending(value, ValueComparer.Instance) : sorted.ThenBy(value, ValueComparer.Instance));
			}
			if (sorted != null) ordered = sorted;

			rows.Fill(ordered.Select(r => r.DataRow));
			ShowSortGlyphs();
		}

		private void ShowSortGlyphs()
		{
			foreach (DataGridViewColumn shownColumn in Columns)
			{
				GridEXColumn column = shownColumn.Tag as GridEXColumn;
				int index = column == null ? -1 : rootTable.SortKeys.IndexOf(column);
				shownColumn.HeaderCell.SortGlyphDirection = index < 0 ? System.Windows.Forms.SortOrder.None
					: rootTable.SortKeys.list[index].SortOrder == Janus.Windows.GridEX.SortOrder.Ascending ? System.Windows.Forms.SortOrder.Ascending : System.Windows.Forms.SortOrder.Descending;
			}
		}

		/// <summary>
		/// Makes a change to the rows or columns shown, keeping the current record current where it
		/// is still shown; SelectionChanged is raised once afterwards if the current record changed.
		/// </summary>
		private void Quietly(Action change)
		{
			object before = CurrentItem();
			quiet++;
			try
			{
				change();
				int position = before == null ? -1 : rows.IndexOf(before);
				if (position >= 0) Row = position;
			}
			finally { quiet--; }
			if (CurrentItem() != before) OnSelectionChanged(EventArgs.Empty);
		}

		private object CurrentItem()
		{
			int index = CurrentCellAddress.Y;
			return base.DataSource != null && index >= 0 && index < rows.Count ? rows[index] : null;
		}

		protected override void OnSelectionChanged(EventArgs e)
		{
			if (quiet == 0) base.OnSelectionChanged(e);
		}

		/// <summary>Makes the grid's columns match the visible columns of the root table (and its check box).</summary>
		private void SyncColumns()
		{
			List<object> wanted = new List<object>();
			if (rootTable.CheckBoxes) wanted.Add(checkColumnTag);
			foreach (GridEXColumn column in rootTable.Columns)
				if (column.Visible) wanted.Add(column);

			if (!wanted.SequenceEqual(Columns.Cast<DataGridViewColumn>().Select(c => c.Tag)))
				// Columns are bound to the data when the grid is bound, so a bound grid is bound again.
				Quietly(delegate
				{
					object bound = base.DataSource;
					base.DataSource = null;
					Columns.Clear();
					foreach (object tag in wanted)
					{
						GridEXColumn column = tag as GridEXColumn;
						DataGridViewColumn shown = column != null && column.ColumnType == ColumnType.Image ? new DataGridViewImageColumn() : (DataGridViewColumn)new DataGridViewTextBoxColumn();
						if (column == null)
						{
							shown.Width = 24;
							shown.Resizable = DataGridViewTriState.False;
							shown.AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
						}
						shown.Tag = tag;
						shown.SortMode = DataGridViewColumnSortMode.Programmatic;
						Columns.Add(shown);
					}
					SetColumnProperties();
					base.DataSource = bound;
					ShowSortGlyphs();
				});
			else
				SetColumnProperties();
		}

		private void SetColumnProperties()
		{
			settingColumns = true;
			foreach (DataGridViewColumn shown in Columns)
			{
				GridEXColumn column = shown.Tag as GridEXColumn;
				if (column == null) continue;
				shown.Name = column.Key;
				shown.HeaderText = column.Caption;
				shown.Width = Math.Max(column.Width, shown.MinimumWidth);
				shown.Resizable = column.AllowSize ? DataGridViewTriState.True : DataGridViewTriState.False;
				bool bound = column.ColumnType != ColumnType.Image && !string.IsNullOrEmpty(column.DataMember)
					&& rows.properties != null && rows.properties.Find(column.DataMember, false) != null;
				shown.DataPropertyName = bound ? column.DataMember : string.Empty;
				shown.DefaultCellStyle.Alignment = column.TextAlignment == TextAlignment.Center ? DataGridViewContentAlignment.MiddleCenter
					: column.TextAlignment == TextAlignment.Far ? DataGridViewContentAlignment.MiddleRight : DataGridViewContentAlignment.MiddleLeft;
			}
			settingColumns = false;
			FitColumns();
		}

		/// <summary>With ColumnAutoResize, shares the width left by fixed-size columns among the others.</summary>
		private void FitColumns()
		{
			if (!columnAutoResize || fitting) return;
			fitting = true;
			try
			{
				int free = ClientSize.Width - 2 - (VerticalScrollBar.Visible ? VerticalScrollBar.Width : 0), total = 0;
				foreach (DataGridViewColumn shown in Columns)
				{
					GridEXColumn column = shown.Tag as GridEXColumn;
					if (column == null || !column.AllowSize) free -= shown.Width;
					else total += column.Width;
				}
				foreach (DataGridViewColumn shown in Columns)
				{
					GridEXColumn column = shown.Tag as GridEXColumn;
					if (column != null && column.AllowSize && total > 0)
						shown.Width = Math.Max(shown.MinimumWidth, free * column.Width / total);
				}
			}
			finally { fitting = false; }
		}

		protected override void OnSizeChanged(EventArgs e)
		{
			base.OnSizeChanged(e);
			FitColumns();
		}

		internal void InvalidateGridRow(GridEXRow row)
		{
			if (raisingLoad) return;
			int index = rows.IndexOf(row.DataRow);
			if (index >= 0 && index < RowCountShown) InvalidateRow(index);
		}

		private int RowCountShown
		{
			get { return base.RowCount; }
		}

		#endregion

		#region Rows

		/// <summary>Number of rows shown.</summary>
		public new int RowCount
		{
			get
			{
				EnsureRows();
				return rows.Count;
			}
		}

		/// <summary>Number of records shown (every row shown is a record).</summary>
		public int RecordCount
		{
			get { return RowCount; }
		}

		/// <summary>Position of the current row; -1 when there is none. Setting it makes that row current.</summary>
		public int Row
		{
			get
			{
				EnsureRows();
				return CurrentCellAddress.Y;
			}
			set
			{
				EnsureRows();
				if (value < 0 || value >= RowCountShown) return;
				int column = CurrentCellAddress.X;
				if (column < 0 || !Columns[column].Visible)
				{
					DataGridViewColumn first = Columns.GetFirstColumn(DataGridViewElementStates.Visible);
					if (first == null) return;
					column = first.Index;
				}
				object before = CurrentItem();
				quiet++;
				try { CurrentCell = base.Rows[value].Cells[column]; }
				finally { quiet--; }
				if (CurrentItem() != before) OnSelectionChanged(EventArgs.Empty);
			}
		}

		/// <summary>Position of the first row in view.</summary>
		public int FirstRow
		{
			get { return FirstDisplayedScrollingRowIndex; }
			set
			{
				if (RowCountShown == 0) return;
				FirstDisplayedScrollingRowIndex = Math.Max(0, Math.Min(value, RowCountShown - 1));
			}
		}

		/// <summary>The current row, or null.</summary>
		public GridEXRow GetRow()
		{
			return GetRow(Row);
		}

		/// <summary>The row at a position, or null outside the rows.</summary>
		public GridEXRow GetRow(int position)
		{
			EnsureRows();
			return RowAt(position);
		}

		/// <summary>The row at a position of the rows shown now.</summary>
		private GridEXRow RowAt(int position)
		{
			if (position < 0 || position >= rows.Count) return null;
			object item = rows[position];
			GridEXRow row;
			if (!rowCache.TryGetValue(item is DataRowView ? ((DataRowView)item).Row : item, out row)) return null;
			row.Position = position;
			return row;
		}

		/// <summary>The rows shown, in grid order.</summary>
		public GridEXRow[] GetRows()
		{
			EnsureRows();
			GridEXRow[] all = new GridEXRow[rows.Count];
			for (int i = 0; i < all.Length; i++)
				all[i] = GetRow(i);
			return all;
		}

		/// <summary>The rows shown whose check box is ticked, in grid order.</summary>
		public GridEXRow[] GetCheckedRows()
		{
			return GetRows().Where(r => r.IsChecked).ToArray();
		}

		/// <summary>The selected rows in grid order; with single selection, or none selected, the current row.</summary>
		public GridEXSelectedItem[] SelectedItems
		{
			get
			{
				int row = Row;
				int[] positions = base.SelectedRows.Cast<DataGridViewRow>().Select(r => r.Index).OrderBy(i => i).ToArray();
				if (!MultiSelect || positions.Length == 0) positions = row < 0 ? new int[0] : new[] { row };
				return positions.Select(p => new GridEXSelectedItem { Position = p }).ToArray();
			}
		}

		/// <summary>
		/// Looks for the next row, from the row after startRow in the direction (1 or -1), whose
		/// value in the column meets the condition, and makes it current. For a column of a child
		/// table the row found is the one whose child records hold the value.
		/// </summary>
		public bool Find(GridEXColumn column, ConditionOperator conditionOperator, object value, int startRow, int direction)
		{
			EnsureRows();
			bool childColumn = column.table != rootTable;
			for (int i = startRow + direction; i >= 0 && i < rows.Count; i += direction)
			{
				GridEXRow row = GetRow(i);
				bool found = childColumn
					? row.GetChildRows().Any(c => GridEXFilterCondition.Test(c.ValueOf(column), conditionOperator, value, null))
					: GridEXFilterCondition.Test(row.ValueOf(column), conditionOperator, value, null);
				if (found)
				{
					Row = i;
					return true;
				}
			}
			return false;
		}

		/// <summary>The part of the grid at a point of its client area.</summary>
		public new GridArea HitTest(int x, int y)
		{
			DataGridViewHitTestType type = base.HitTest(x, y).Type;
			if (type == DataGridViewHitTestType.ColumnHeader) return GridArea.ColumnHeader;
			if (type == DataGridViewHitTestType.Cell || type == DataGridViewHitTestType.RowHeader) return GridArea.Row;
			return default(GridArea);
		}

		/// <summary>Position of the row at a point of the client area; -1 when there is none.</summary>
		public int RowPositionFromPoint(int x, int y)
		{
			return base.HitTest(x, y).RowIndex;
		}

		#endregion

		#region User actions

		protected override void OnCellFormatting(DataGridViewCellFormattingEventArgs e)
		{
			base.OnCellFormatting(e);
			GridEXRow row = RowAt(e.RowIndex);
			if (row == null || e.ColumnIndex < 0) return;
			if (!row.loaded)
			{
				row.loaded = true;
				raisingLoad = true;
				try
				{
					if (LoadingRow != null) LoadingRow(this, new RowLoadEventArgs(row));
					if (FormattingRow != null) FormattingRow(this, new RowLoadEventArgs(row));
				}
				finally { raisingLoad = false; }
			}
			object tag = Columns[e.ColumnIndex].Tag;
			GridEXColumn column = tag as GridEXColumn;
			if (tag == checkColumnTag)
				e.Value = string.Empty;
			else if (column == null)
				return;
			else if (column.ColumnType == ColumnType.Image)
			{
				int index = row.Cells[column.Key].ImageIndex;
				e.Value = ImageList != null && index >= 0 && index < ImageList.Images.Count ? ImageList.Images[index] : noImage;
			}
			else if (row.Cells[column.Key].HasText || Columns[e.ColumnIndex].DataPropertyName.Length == 0)
				e.Value = row.Cells[column.Key].Text;
			else
				return;
			e.FormattingApplied = true;
		}

		/// <summary>Draws the row check boxes.</summary>
		protected override void OnCellPainting(DataGridViewCellPaintingEventArgs e)
		{
			base.OnCellPainting(e);
			GridEXRow row = RowAt(e.RowIndex);
			if (row == null || e.ColumnIndex < 0 || Columns[e.ColumnIndex].Tag != checkColumnTag) return;
			e.PaintBackground(e.ClipBounds, true);
			Rectangle box = new Rectangle(e.CellBounds.X + (e.CellBounds.Width - 13) / 2, e.CellBounds.Y + (e.CellBounds.Height - 13) / 2, 13, 13);
			ControlPaint.DrawCheckBox(e.Graphics, box, row.IsChecked ? ButtonState.Checked | ButtonState.Flat : ButtonState.Flat);
			e.Handled = true;
		}

		protected override void OnDataError(bool displayErrorDialogIfNoHandler, DataGridViewDataErrorEventArgs e)
		{
			// A value the cell cannot show is left blank rather than reported.
			e.ThrowException = false;
		}

		protected override void OnCellMouseClick(DataGridViewCellMouseEventArgs e)
		{
			base.OnCellMouseClick(e);
			if (e.RowIndex < 0 || e.ColumnIndex < 0 || Columns[e.ColumnIndex].Tag != checkColumnTag || e.Button != MouseButtons.Left) return;
			checkClicked = GetRow(e.RowIndex);
		}

		/// <summary>
		/// The check box changes once the grid's own click is done, as a handler may bind the rows
		/// again and the click goes on to read the cell it was on.
		/// </summary>
		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);
			GridEXRow row = checkClicked;
			checkClicked = null;
			if (row == null) return;
			RowCheckStateChangingEventArgs args = new RowCheckStateChangingEventArgs();
			if (RowCheckStateChanging != null) RowCheckStateChanging(this, args);
			if (!args.Cancel) row.IsChecked = !row.IsChecked;
		}

		protected override void OnCellDoubleClick(DataGridViewCellEventArgs e)
		{
			base.OnCellDoubleClick(e);
			if (e.RowIndex >= 0 && RowDoubleClick != null) RowDoubleClick(this, new RowActionEventArgs());
		}

		protected override void OnColumnHeaderMouseClick(DataGridViewCellMouseEventArgs e)
		{
			base.OnColumnHeaderMouseClick(e);
			GridEXColumn column = Columns[e.ColumnIndex].Tag as GridEXColumn;
			if (column == null || e.Button != MouseButtons.Left) return;
			// A click sorts by the column; a second click on the only sort key reverses it.
			List<GridEXSortKey> keys = rootTable.SortKeys.list;
			Janus.Windows.GridEX.SortOrder order = keys.Count == 1 && keys[0].Column == column && keys[0].SortOrder == Janus.Windows.GridEX.SortOrder.Ascending ? Janus.Windows.GridEX.SortOrder.Descending : Janus.Windows.GridEX.SortOrder.Ascending;
			keys.Clear();
			rootTable.SortKeys.Add(column, order);
		}

		protected override void OnColumnWidthChanged(DataGridViewColumnEventArgs e)
		{
			base.OnColumnWidthChanged(e);
			GridEXColumn column = e.Column.Tag as GridEXColumn;
			if (column != null && !fitting && !settingColumns) column.Width = e.Column.Width;
			FitColumns();
		}

		/// <summary>
		/// Ctrl+click adds the row to the selection or takes it out (Mono's grid makes the clicked
		/// row current, which selects it alone, before it toggles the row).
		/// </summary>
		protected override void OnMouseDown(MouseEventArgs e)
		{
			DataGridViewRow[] kept = MultiSelect && e.Button == MouseButtons.Left && (ModifierKeys & Keys.Control) != 0 ? base.SelectedRows.Cast<DataGridViewRow>().ToArray() : null;
			base.OnMouseDown(e);
			int index = base.HitTest(e.X, e.Y).RowIndex;
			if (kept == null || index < 0) return;
			foreach (DataGridViewRow row in kept) row.Selected = true;
			base.Rows[index].Selected = !kept.Contains(base.Rows[index]);
		}

		protected override void OnCellMouseDown(DataGridViewCellMouseEventArgs e)
		{
			base.OnCellMouseDown(e);
			dragPending = e.RowIndex >= 0 && e.Button == MouseButtons.Left;
			dragStart = PointToClient(Cursor.Position);
		}

		protected override void OnMouseMove(MouseEventArgs e)
		{
			base.OnMouseMove(e);
			if (!dragPending || e.Button != MouseButtons.Left) return;
			Size drag = SystemInformation.DragSize;
			if (Math.Abs(e.X - dragStart.X) < drag.Width && Math.Abs(e.Y - dragStart.Y) < drag.Height) return;
			dragPending = false;
			if (RowDrag != null) RowDrag(this, new RowDragEventArgs());
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			dragPending = false;
			base.OnMouseUp(e);
		}

		protected override void OnHandleCreated(EventArgs e)
		{
			base.OnHandleCreated(e);
			EnsureRows();
		}

		/// <summary>Enter is left to the KeyDown and KeyUp handlers instead of moving to the next row.</summary>
		protected override bool ProcessDialogKey(Keys keyData)
		{
			return (keyData & Keys.KeyCode) == Keys.Enter ? false : base.ProcessDialogKey(keyData);
		}

		protected override bool ProcessDataGridViewKey(KeyEventArgs e)
		{
			return e.KeyCode == Keys.Enter ? false : base.ProcessDataGridViewKey(e);
		}

		#endregion

		/// <summary>The records shown, with the source's fields as their properties.</summary>
		private class RowList : BindingList<object>, ITypedList
		{
			internal PropertyDescriptorCollection properties;

			internal RowList()
			{
				AllowNew = false;
				AllowRemove = false;
				AllowEdit = false;
			}

			internal void Fill(IEnumerable<object> items)
			{
				RaiseListChangedEvents = false;
				ClearItems();
				foreach (object item in items)
					Add(item);
				RaiseListChangedEvents = true;
				ResetBindings();
			}

			public PropertyDescriptorCollection GetItemProperties(PropertyDescriptor[] listAccessors)
			{
				return properties ?? new PropertyDescriptorCollection(null);
			}

			public string GetListName(PropertyDescriptor[] listAccessors)
			{
				return string.Empty;
			}
		}

		/// <summary>Orders cell values: empty first, then as numbers, dates or text.</summary>
		private class ValueComparer : IComparer<object>
		{
			internal static readonly ValueComparer Instance = new ValueComparer();

			public int Compare(object x, object y)
			{
				bool xEmpty = x == null || x == DBNull.Value, yEmpty = y == null || y == DBNull.Value;
				if (xEmpty || yEmpty) return xEmpty == yEmpty ? 0 : xEmpty ? -1 : 1;
				return GridEXFilterCondition.Compare(x, y);
			}
		}
	}
}
