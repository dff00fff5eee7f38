// Stand-in for the Janus WinForms controls: the tables and columns of a GridEX grid.
using System.Collections;
using System.Collections.Generic;

namespace Janus.Windows.GridEX
{
	/// <summary>
	/// One level of a grid: the root table shows the bound records; a child table describes the
	/// records reached through a data relation (GridEXRow.GetChildRows).
	/// </summary>
	public class GridEXTable
	{
		private IFilterCondition filterCondition;

		internal GridEX grid;

		public GridEXTable()
		{
			Columns = new GridEXColumnCollection(this);
			SortKeys = new GridEXSortKeyCollection(this);
			ChildTables = new GridEXTableCollection();
			StoredFilters = new List<GridEXStoredFilter>();
			Groups = new GridEXGroupCollection(this);
		}

		/// <summary>Name of the table key, as written in the layout.</summary>
		internal string Key { get; set; }

		/// <summary>The DataTable name (root) or DataRelation name (child) this table shows.</summary>
		internal string DataMember { get; set; }

		/// <summary>When true, the grid shows a check box before each row (GridEXRow.IsChecked).</summary>
		internal bool CheckBoxes { get; set; }

		public GridEXColumnCollection Columns { get; private set; }

		public GridEXSortKeyCollection SortKeys { get; private set; }

		public GridEXTableCollection ChildTables { get; private set; }

		public List<GridEXStoredFilter> StoredFilters { get; private set; }

		public GridEXGroupCollection Groups { get; private set; }

		public bool AllowGroup { get; set; }

		public InheritableBoolean HideColumnsWhenGrouped { get; set; }

		/// <summary>Limits the rows shown to those meeting the condition; null shows every row.</summary>
		public IFilterCondition FilterCondition
		{
			get { return filterCondition; }
			set
			{
				filterCondition = value;
				Changed(true);
			}
		}

		/// <summary>Tells the grid that columns (false) or the rows shown (true) must be redone.</summary>
		internal void Changed(bool rows)
		{
			if (grid != null && grid.RootTable == this)
				grid.TableChanged(rows);
		}
	}

	/// <summary>Child tables of a table.</summary>
	public class GridEXTableCollection : List<GridEXTable>
	{
	}

	/// <summary>A column of a grid table, bound to a data field through DataMember or unbound.</summary>
	public class GridEXColumn
	{
		private bool visible = true;
		private string caption;
		private int width = 100;
		private TextAlignment textAlignment;

		internal GridEXTable table;

		public string Key { get; set; }

		/// <summary>Name of the data column or property whose values the column shows.</summary>
		public string DataMember { get; set; }

		public string Caption
		{
			get { return caption ?? Key; }
			set
			{
				if (caption == value) return;
				caption = value;
				Changed();
			}
		}

		public bool Visible
		{
			get { return visible; }
			set
			{
				if (visible == value) return;
				visible = value;
				Changed();
			}
		}

		public int Width
		{
			get { return width; }
			set
			{
				if (width == value) return;
				width = value;
				Changed();
			}
		}

		public TextAlignment TextAlignment
		{
			get { return textAlignment; }
			set
			{
				if (textAlignment == value) return;
				textAlignment = value;
				Changed();
			}
		}

		public ColumnType ColumnType { get; set; }

		public InheritableBoolean AllowRemove { get; set; }

		public bool AllowSize { get; set; } = true;

		public bool ShowInFieldChooser { get; set; } = true;

		public InheritableBoolean HideWhenGrouped { get; set; }

		/// <summary>Position of the column in its table's Columns.</summary>
		public int Index
		{
			get { return table == null ? -1 : table.Columns.IndexOf(this); }
		}

		/// <summary>True when the rows are grouped (and so ordered first) by this column.</summary>
		public bool IsGrouped
		{
			get { return table != null && table.Groups.Contains(this); }
		}

		/// <summary>True when the column is one of its table's sort keys.</summary>
		public bool IsSorted
		{
			get { return table != null && table.SortKeys.IndexOf(this) >= 0; }
		}

		internal void Changed()
		{
			if (table != null) table.Changed(false);
		}
	}

	/// <summary>The columns of a table, by index or by Key.</summary>
	public class GridEXColumnCollection : IEnumerable
	{
		private readonly List<GridEXColumn> list = new List<GridEXColumn>();
		private readonly GridEXTable table;

		internal GridEXColumnCollection(GridEXTable table)
		{
			this.table = table;
		}

		public int Count
		{
			get { return list.Count; }
		}

		public GridEXColumn this[int index]
		{
			get { return list[index]; }
		}

		/// <summary>The column with the given Key, or null.</summary>
		public GridEXColumn this[string key]
		{
			get { return list.Find(c => c.Key == key); }
		}

		public void Add(GridEXColumn column)
		{
			column.table = table;
			list.Add(column);
			table.Changed(false);
		}

		public void Remove(GridEXColumn column)
		{
			if (!list.Remove(column)) return;
			column.table = null;
			table.SortKeys.Remove(column);
			table.Groups.Remove(column);
			table.Changed(false);
		}

		public void RemoveAt(int index)
		{
			Remove(list[index]);
		}

		public bool Contains(GridEXColumn column)
		{
			return list.Contains(column);
		}

		public bool Contains(string key)
		{
			return this[key] != null;
		}

		internal int IndexOf(GridEXColumn column)
		{
			return list.IndexOf(column);
		}

		internal void Clear()
		{
			list.Clear();
		}

		public IEnumerator GetEnumerator()
		{
			return list.GetEnumerator();
		}
	}

	/// <summary>One sort key: a column and its direction.</summary>
	internal class GridEXSortKey
	{
		internal GridEXColumn Column;
		internal SortOrder SortOrder;
	}

	/// <summary>The columns the rows are sorted by, first key first.</summary>
	public class GridEXSortKeyCollection
	{
		internal readonly List<GridEXSortKey> list = new List<GridEXSortKey>();
		private readonly GridEXTable table;

		internal GridEXSortKeyCollection(GridEXTable table)
		{
			this.table = table;
		}

		public void Add(GridEXColumn column, SortOrder sortOrder)
		{
			Remove(column);
			list.Add(new GridEXSortKey { Column = column, SortOrder = sortOrder });
			table.Changed(true);
		}

		public void Clear()
		{
			list.Clear();
			table.Changed(true);
		}

		internal int IndexOf(GridEXColumn column)
		{
			return list.FindIndex(k => k.Column == column);
		}

		internal void Remove(GridEXColumn column)
		{
			list.RemoveAll(k => k.Column == column);
		}
	}

	/// <summary>The columns the rows are grouped by; grouped rows are shown ordered by these columns first.</summary>
	public class GridEXGroupCollection
	{
		internal readonly List<GridEXColumn> list = new List<GridEXColumn>();
		private readonly GridEXTable table;

		internal GridEXGroupCollection(GridEXTable table)
		{
			this.table = table;
		}

		/// <summary>Groups the rows by the column with the given key.</summary>
		public void Add(string columnKey)
		{
			GridEXColumn column = table.Columns[columnKey];
			if (column == null || list.Contains(column)) return;
			list.Add(column);
			table.Changed(true);
		}

		internal bool Contains(GridEXColumn column)
		{
			return list.Contains(column);
		}

		internal void Remove(GridEXColumn column)
		{
			list.Remove(column);
		}
	}

	/// <summary>A named filter kept with a table, applied by setting the table's FilterCondition to it.</summary>
	public class GridEXStoredFilter : IFilterCondition
	{
		public GridEXFilterCondition FilterCondition { get; set; }
	}
}
