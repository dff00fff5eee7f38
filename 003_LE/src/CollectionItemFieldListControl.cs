/*
 * Lists the database fields of one media type as a checklist and turns the checked rows into SQL
 * select text. Open must run first to fill and bind the list. GetSQLForSelectedColumns then reads
 * the grid's checked rows, so anything the select-all checkbox ticks is included.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace LE
{
	public class CollectionItemFieldListControl : System.Windows.Forms.UserControl
	{
		private Media mediaType;
		private DatabaseFieldList databaseFields;
		private Janus.Windows.GridEX.GridEX fieldListGrid;

		private System.ComponentModel.IContainer components = null;

		public CollectionItemFieldListControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		public void Open(Media mediaType)
		{
			try
			{
				UI.ShowBusy(true);
				this.mediaType = mediaType;
				databaseFields = new DatabaseFieldList();
				databaseFields.FillByMediaType(mediaType);

				// Picture and Serial are dropped before binding, so they never appear as choices.
				if (databaseFields["Picture"] != null)
					databaseFields.Remove(databaseFields["Picture"]);
				if (databaseFields["Serial"] != null)
					databaseFields.Remove(databaseFields["Serial"]);
				fieldListGrid.SetDataBinding(databaseFields, "CustomName"); 
			}
			finally
			{
				UI.ShowBusy(false);
			}
		}

		public int GetCountOfSelectedColumns()
		{
			// This will count all rows associated with the Select All checkbox. 
			return fieldListGrid.GetCheckedRows().Length;
		}

		public String GetSQLForSelectedColumns()
		{
			// Build a string for the SQL Select clause containing the columns the user has selected. 
			string sSQLFrom = String.Empty;
			string sSQLWhere = String.Empty;
			CollectionView2.BuildSQLClauses(ref sSQLFrom, ref sSQLWhere);

			// iCount rises for every row visited, so it is the row's 1-based position in the
			// checked array. Two checked fields give the first with index 1, then a comma, then
			// the second with index 2.
			int iCount = 1;
			// Use the checked rows of the grid, so that we can use the select all feature. 
			Janus.Windows.GridEX.GridEXRow[] rows = fieldListGrid.GetCheckedRows();
			// When nothing is checked, the result is an empty string rather than the seeded
			// clauses.
			if (rows.Length == 0)
				return String.Empty;
			foreach (Janus.Windows.GridEX.GridEXRow row in rows)
			{
				if (row.IsChecked)
				{
					if (iCount > 1)
						sSQLFrom += ",";
					DatabaseField field = (DatabaseField)row.DataRow;
					CollectionView2.BuildSQLFromColumn(field, iCount, ref sSQLFrom, ref sSQLWhere);
				}
				iCount++;
			}
			// The where text built alongside the columns is added on its own line after them.
			sSQLFrom += Environment.NewLine + sSQLWhere;
			return sSQLFrom;
		}

		#region Dispose
		protected override void Dispose( bool disposing )
		{
			if ( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// Base Dispose must be performed at the bottom. 
			base.Dispose( disposing );
		}
		#endregion

		#region Component Designer generated code
		private void InitializeComponent()
		{
			Janus.Windows.GridEX.GridEXLayout fieldListGrid_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CollectionItemFieldListControl));
			this.fieldListGrid = new Janus.Windows.GridEX.GridEX();
			((System.ComponentModel.ISupportInitialize)(this.fieldListGrid)).BeginInit();
			this.SuspendLayout();
			// 
			// fieldListGrid
			// 
			this.fieldListGrid.AllowColumnDrag = false;
			this.fieldListGrid.ColumnAutoResize = true;
			fieldListGrid_DesignTimeLayout.LayoutString = resources.GetString("fieldListGrid_DesignTimeLayout.LayoutString");
			this.fieldListGrid.DesignTimeLayout = fieldListGrid_DesignTimeLayout;
			this.fieldListGrid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.fieldListGrid.FocusCellFormatStyle.BackColor = System.Drawing.SystemColors.Highlight;
			this.fieldListGrid.FocusCellFormatStyle.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.fieldListGrid.Font = new System.Drawing.Font("Verdana", 8.25F);
			this.fieldListGrid.GridLines = Janus.Windows.GridEX.GridLines.Horizontal;
			this.fieldListGrid.GroupByBoxVisible = false;
			this.fieldListGrid.Location = new System.Drawing.Point(0, 0);
			this.fieldListGrid.Name = "fieldListGrid";
			this.fieldListGrid.Size = new System.Drawing.Size(270, 210);
			this.fieldListGrid.TabIndex = 5;
			this.fieldListGrid.TabKeyBehavior = Janus.Windows.GridEX.TabKeyBehavior.NextCell;
			// 
			// CollectionItemFieldListControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.fieldListGrid);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "CollectionItemFieldListControl";
			this.Size = new System.Drawing.Size(270, 210);
			((System.ComponentModel.ISupportInitialize)(this.fieldListGrid)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
