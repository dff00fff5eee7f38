// Stand-in for the Janus WinForms controls: the rows and cells of a GridEX grid.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;

namespace Janus.Windows.GridEX
{
	/// <summary>
	/// A row of the grid: a bound record (DataRowView, or the list item) with its check state and
	/// the display text and images its cells were given while loading and formatting.
	/// </summary>
	public class GridEXRow
	{
		private readonly GridEX grid;

		/// <summary>The table whose columns the row's cells belong to.</summary>
		internal GridEXTable table;
		private bool isChecked;

		/// <summary>Cells given a display text or image, by column key; cleared when the row reloads.</summary>
		internal readonly Dictionary<string, GridEXCell> cells = new Dictionary<string, GridEXCell>();

		/// <summary>True once LoadingRow and FormattingRow were raised for the row.</summary>
		internal bool loaded;

		internal GridEXRow(GridEX grid, GridEXTable table, object item, GridEXRow parent)
		{
			this.grid = grid;
			this.table = table;
			DataRow = item;
			Parent = parent;
			Position = -1;
		}

		/// <summary>The bound record: a DataRowView for DataSet sources, else the list item.</summary>
		public object DataRow { get; internal set; }

		public RowType RowType
		{
			get { return RowType.Record; }
		}

		/// <summary>Index of the row in the grid (in its parent's child rows for a child row).</summary>
		public int Position { get; internal set; }

		/// <summary>The parent row of a child row; null for a root row.</summary>
		public GridEXRow Parent { get; private set; }

		public bool IsChecked
		{
			get { return isChecked; }
			set
			{
				isChecked = value;
				if (Parent == null) grid.InvalidateGridRow(this);
			}
		}

		public GridEXCellCollection Cells
		{
			get { return new GridEXCellCollection(this); }
		}

		/// <summary>The records of the child tables related to this record.</summary>
		public GridEXRow[] GetChildRows()
		{
			List<GridEXRow> children = new List<GridEXRow>();
			DataRowView view = DataRow as DataRowView;
			if (view != null)
			{
				foreach (GridEXTable child in table.ChildTables)
				{
					DataRelation relation = grid.RelationOf(child, view.Row.Table);
					if (relation == null) continue;
					foreach (DataRowView childView in view.CreateChildView(relation))
						children.Add(new GridEXRow(grid, child, childView, this) { Position = children.Count });
				}
			}
			return children.ToArray();
		}

		/// <summary>The value of the column's data field in this record, or null when it has none.</summary>
		internal object ValueOf(GridEXColumn column)
		{
			return column == null ? null : FieldValue(column.DataMember);
		}

		internal object FieldValue(string name)
		{
			if (string.IsNullOrEmpty(name) || DataRow == null) return null;
			DataRowView view = DataRow as DataRowView;
			if (view != null)
				return view.Row.Table.Columns.Contains(name) ? view[name] : null;
			PropertyDescriptor property = TypeDescriptor.GetProperties(DataRow)[name];
			return property == null ? null : property.GetValue(DataRow);
		}

		internal GridEXColumn ColumnOf(string key)
		{
			return table.Columns[key];
		}

		internal void Invalidate()
		{
			if (Parent == null) grid.InvalidateGridRow(this);
		}
	}

	/// <summary>The cells of a row, by column key.</summary>
	public class GridEXCellCollection
	{
		private readonly GridEXRow row;

		internal GridEXCellCollection(GridEXRow row)
		{
			this.row = row;
		}

		/// <summary>The cell of the column with the given key (a key without a column reads the field of that name).</summary>
		public GridEXCell this[string key]
		{
			get
			{
				GridEXCell cell;
				if (!row.cells.TryGetValue(key, out cell))
				{
					cell = new GridEXCell(row, key);
					row.cells[key] = cell;
				}
				return cell;
			}
		}
	}

	/// <summary>A cell: the record's value, and the text or image shown in its place.</summary>
	public class GridEXCell
	{
		private readonly GridEXRow row;
		private readonly string key;
		private string text;
		private int imageIndex = -1;

		internal GridEXCell(GridEXRow row, string key)
		{
			this.row = row;
			this.key = key;
		}

		public GridEXColumn Column
		{
			get { return row.ColumnOf(key); }
		}

		/// <summary>The record's value (DBNull for an empty database field).</summary>
		public object Value
		{
			get
			{
				GridEXColumn column = Column;
				return column != null ? row.ValueOf(column) : row.FieldValue(key);
			}
		}

		/// <summary>The text shown: the one set, else the value as text.</summary>
		public string Text
		{
			get
			{
				if (text != null) return text;
				object value = Value;
				return value == null || value == DBNull.Value ? string.Empty : Convert.ToString(value);
			}
			set
			{
				text = value;
				row.Invalidate();
			}
		}

		/// <summary>Index in the grid ImageList of the picture shown; -1 for none.</summary>
		public int ImageIndex
		{
			get { return imageIndex; }
			set
			{
				imageIndex = value;
				row.Invalidate();
			}
		}

		internal bool HasText
		{
			get { return text != null; }
		}
	}
}
