/*
 * Stand-in for DevExpress XtraTreeList columns: a TreeList column names the data field it shows,
 * its place among the visible columns and its sort order. The appearance and column options the
 * designer sets are kept; the TreeView that draws the tree shows the column values as node text.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraTreeList.Columns
{
	public class TreeListColumn
	{
		private string caption = string.Empty;
		private string fieldName = string.Empty;
		private string name = string.Empty;
		private int visibleIndex = -1;
		private int width = 75;
		private SortOrder sortOrder = SortOrder.None;
		private AppearanceObject appearanceCell = new AppearanceObject();
		private OptionsColumn optionsColumn = new OptionsColumn();

		public string Caption { get { return caption; } set { caption = value; } }
		public string FieldName { get { return fieldName; } set { fieldName = value; } }
		public string Name { get { return name; } set { name = value; } }
		/// <summary>
		/// Place among the shown columns; a negative index hides the column.
		/// </summary>
		public int VisibleIndex { get { return visibleIndex; } set { visibleIndex = value; } }
		public int Width { get { return width; } set { width = value; } }
		/// <summary>
		/// Applied to the tree by TreeList.EndSort.
		/// </summary>
		public SortOrder SortOrder { get { return sortOrder; } set { sortOrder = value; } }
		public AppearanceObject AppearanceCell { get { return appearanceCell; } }
		public OptionsColumn OptionsColumn { get { return optionsColumn; } }
	}

	/// <summary>
	/// The columns of a TreeList; the string indexer finds a column by its field name.
	/// </summary>
	public class TreeListColumnCollection : List<TreeListColumn>
	{
		public TreeListColumn this[string fieldName]
		{
			get { return this.Find(c => c.FieldName == fieldName); }
		}
	}

	public class AppearanceObject
	{
		private Color foreColor = Color.Empty;
		private Font font;
		private AppearanceOptions options = new AppearanceOptions();

		public Color ForeColor { get { return foreColor; } set { foreColor = value; } }
		public Font Font { get { return font; } set { font = value; } }
		public AppearanceOptions Options { get { return options; } }
	}

	public class AppearanceOptions
	{
		private bool useForeColor;
		private bool useFont;

		public bool UseForeColor { get { return useForeColor; } set { useForeColor = value; } }
		public bool UseFont { get { return useFont; } set { useFont = value; } }
	}

	public class OptionsColumn
	{
		private bool allowEdit = true;
		private bool allowMove = true;
		private bool allowMoveToCustomizationForm = true;
		private bool allowSize = true;

		public bool AllowEdit { get { return allowEdit; } set { allowEdit = value; } }
		public bool AllowMove { get { return allowMove; } set { allowMove = value; } }
		public bool AllowMoveToCustomizationForm { get { return allowMoveToCustomizationForm; } set { allowMoveToCustomizationForm = value; } }
		public bool AllowSize { get { return allowSize; } set { allowSize = value; } }
	}
}
