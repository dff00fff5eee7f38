/*
 * Shows the rows a report's query returns, so that the query can be checked while a report or
 * label layout is being made. The caller passes the rows and the media type of the report; each
 * column that is a catalogue field of that media type is headed with the field's own name as the
 * user has set it, any other column with its name in the query.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace LE
{
	/// <summary>
	/// Loads the media type's field list before binding the rows, because the grid's
	/// DataBindingComplete handler reads that list to retitle the columns it creates; the one close
	/// button is both accept and cancel button, so Enter and Esc both close the form with OK.
	/// </summary>
	public class DataPreviewForm : System.Windows.Forms.Form
	{
		private const string TEXT_COUNTOFROWS = "{0} row(s)";

		private System.Windows.Forms.DataGridView previewGrid;
		private System.Windows.Forms.Label countOfRowsLabel;
		private System.Windows.Forms.Button closeButton;

		private DatabaseFieldList listOfFields;

		private System.ComponentModel.IContainer components = null;

		#region Constructors
		public DataPreviewForm(DataTable data, Media mediaType)
		{
			InitializeComponent();

			this.Text = "Data Preview";
			// Must be set before DataSource, since binding can raise the handler that reads this
			// list.
			this.listOfFields = new DatabaseFieldList().FillByMediaType(mediaType);
			this.previewGrid.DataSource = data;
			// A null table throws here; a table of 12 rows shows as "12 row(s)".
			this.countOfRowsLabel.Text = string.Format(TEXT_COUNTOFROWS, data.Rows.Count);
		}
		#endregion

		#region Event handling code
		/// <summary>
		/// The grid makes its columns once it is bound, so they are renamed then.
		/// </summary>
		private void previewGrid_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
		{
			foreach (DataGridViewColumn column in this.previewGrid.Columns)
			{
				int index = this.listOfFields.FindExactForSystemName(column.DataPropertyName);
				// -1 means no catalogue field matches, so the grid's default header stays.
				if (index != -1)
					column.HeaderText = this.listOfFields[index].CustomName;
			}
		}
		#endregion

		#region Dispose
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();

			base.Dispose(disposing);
		}
		#endregion

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.previewGrid = new System.Windows.Forms.DataGridView();
			this.countOfRowsLabel = new System.Windows.Forms.Label();
			this.closeButton = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.previewGrid)).BeginInit();
			this.SuspendLayout();
			// 
			// previewGrid
			// 
			this.previewGrid.AllowUserToAddRows = false;
			this.previewGrid.AllowUserToDeleteRows = false;
			this.previewGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.previewGrid.BackgroundColor = System.Drawing.SystemColors.Window;
			this.previewGrid.Location = new System.Drawing.Point(12, 12);
			this.previewGrid.Name = "previewGrid";
			this.previewGrid.ReadOnly = true;
			this.previewGrid.Size = new System.Drawing.Size(596, 340);
			this.previewGrid.TabIndex = 0;
			this.previewGrid.DataBindingComplete += new System.Windows.Forms.DataGridViewBindingCompleteEventHandler(this.previewGrid_DataBindingComplete);
			// 
			// countOfRowsLabel
			// 
			this.countOfRowsLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.countOfRowsLabel.Location = new System.Drawing.Point(12, 366);
			this.countOfRowsLabel.Name = "countOfRowsLabel";
			this.countOfRowsLabel.Size = new System.Drawing.Size(300, 17);
			this.countOfRowsLabel.TabIndex = 2;
			// 
			// closeButton
			// 
			this.closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.closeButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.closeButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.closeButton.Location = new System.Drawing.Point(533, 362);
			this.closeButton.Name = "closeButton";
			this.closeButton.Size = new System.Drawing.Size(75, 25);
			this.closeButton.TabIndex = 1;
			this.closeButton.Text = "Close";
			// 
			// DataPreviewForm
			// 
			this.AcceptButton = this.closeButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.closeButton;
			this.ClientSize = new System.Drawing.Size(620, 397);
			this.Controls.Add(this.closeButton);
			this.Controls.Add(this.countOfRowsLabel);
			this.Controls.Add(this.previewGrid);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(400, 250);
			this.Name = "DataPreviewForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			((System.ComponentModel.ISupportInitialize)(this.previewGrid)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
