/*
 * The database query window of Tools > Database Query. The statement typed in the upper box runs
 * against the library database through DataObject.OpenQuery, and the rows it returns fill the
 * grid below; a statement that returns no rows, such as an UPDATE, leaves the grid empty. Errors
 * from the server are shown in the status line instead of the rows. F5 runs the statement too.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace LE
{
	public class SQLForm : System.Windows.Forms.Form
	{
		private const string TEXT_ROWS = "{0} row(s) returned.";

		private System.Windows.Forms.Label queryLabel;
		private System.Windows.Forms.TextBox queryTextBox;
		private System.Windows.Forms.Button runButton;
		private System.Windows.Forms.DataGridView resultsGrid;
		private System.Windows.Forms.Label statusLabel;
		private System.Windows.Forms.Button closeButton;

		private System.ComponentModel.IContainer components = null;

		#region Class Construction
		public SQLForm()
		{
			InitializeComponent();

			this.Text = "Database Query";
		}
		#endregion

		#region User Interface Methods
		private void runButton_Click(object sender, System.EventArgs e)
		{
			this.RunQuery();
		}

		/// <summary>
		/// KeyPreview lets F5 reach the form from the text box, and KeyUp runs the statement once
		/// per press even while the key is held.
		/// </summary>
		private void SQLForm_KeyUp(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.F5)
				this.RunQuery();
		}
		#endregion

		#region Data Methods
		private void RunQuery()
		{
			// When text is selected only the selection runs, so one statement among several in the
			// box can be run alone.
			string query = this.queryTextBox.SelectionLength > 0 ? this.queryTextBox.SelectedText : this.queryTextBox.Text;

			// Blank input returns before the grid or status changes, so the previous result stays
			// on screen.
			if (query.Trim() == string.Empty)
				return;

			StringList errors = new StringList();
			DataTable result = null;

			try
			{
				UI.ShowBusy(true);
				result = DataObject.OpenQuery(query, ref errors);
			}
			finally
			{
				// The busy state is cleared even when OpenQuery throws, and the exception then
				// leaves before the grid is touched.
				UI.ShowBusy(false);
			}

			// Set before the null check, so a failed statement also clears the previous rows.
			this.resultsGrid.DataSource = result;

			if (result == null)
			{
				// A null table counts as failure and the collected errors show in red; UseMnemonic
				// is off, so an & in a message shows as typed.
				this.statusLabel.ForeColor = System.Drawing.Color.Red;
				this.statusLabel.Text = errors.Text;
			}
			else
			{
				this.statusLabel.ForeColor = System.Drawing.SystemColors.ControlText;
				this.statusLabel.Text = string.Format(TEXT_ROWS, result.Rows.Count);
			}
		}
		#endregion

		#region Clean Up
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
			this.queryLabel = new System.Windows.Forms.Label();
			this.queryTextBox = new System.Windows.Forms.TextBox();
			this.runButton = new System.Windows.Forms.Button();
			this.resultsGrid = new System.Windows.Forms.DataGridView();
			this.statusLabel = new System.Windows.Forms.Label();
			this.closeButton = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.resultsGrid)).BeginInit();
			this.SuspendLayout();
			// 
			// queryLabel
			// 
			this.queryLabel.AutoSize = true;
			this.queryLabel.Location = new System.Drawing.Point(12, 12);
			this.queryLabel.Name = "queryLabel";
			this.queryLabel.TabIndex = 0;
			this.queryLabel.Text = "SQL statement:";
			// 
			// queryTextBox
			// 
			this.queryTextBox.AcceptsReturn = true;
			this.queryTextBox.AcceptsTab = true;
			this.queryTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.queryTextBox.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.queryTextBox.Location = new System.Drawing.Point(12, 30);
			this.queryTextBox.Multiline = true;
			this.queryTextBox.Name = "queryTextBox";
			this.queryTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			this.queryTextBox.Size = new System.Drawing.Size(536, 110);
			this.queryTextBox.TabIndex = 1;
			this.queryTextBox.WordWrap = false;
			// 
			// runButton
			// 
			this.runButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.runButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.runButton.Location = new System.Drawing.Point(554, 30);
			this.runButton.Name = "runButton";
			this.runButton.Size = new System.Drawing.Size(75, 23);
			this.runButton.TabIndex = 2;
			this.runButton.Text = "Run";
			this.runButton.Click += new System.EventHandler(this.runButton_Click);
			// 
			// resultsGrid
			// 
			this.resultsGrid.AllowUserToAddRows = false;
			this.resultsGrid.AllowUserToDeleteRows = false;
			this.resultsGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.resultsGrid.BackgroundColor = System.Drawing.SystemColors.Window;
			this.resultsGrid.Location = new System.Drawing.Point(12, 150);
			this.resultsGrid.Name = "resultsGrid";
			this.resultsGrid.ReadOnly = true;
			this.resultsGrid.Size = new System.Drawing.Size(617, 250);
			this.resultsGrid.TabIndex = 3;
			// 
			// statusLabel
			// 
			this.statusLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.statusLabel.AutoEllipsis = true;
			this.statusLabel.Location = new System.Drawing.Point(12, 410);
			this.statusLabel.Name = "statusLabel";
			this.statusLabel.Size = new System.Drawing.Size(530, 30);
			this.statusLabel.TabIndex = 4;
			this.statusLabel.UseMnemonic = false;
			// 
			// closeButton
			// 
			this.closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.closeButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.closeButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.closeButton.Location = new System.Drawing.Point(554, 410);
			this.closeButton.Name = "closeButton";
			this.closeButton.Size = new System.Drawing.Size(75, 23);
			this.closeButton.TabIndex = 5;
			this.closeButton.Text = "Close";
			// 
			// SQLForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.closeButton;
			this.ClientSize = new System.Drawing.Size(641, 445);
			this.Controls.Add(this.closeButton);
			this.Controls.Add(this.statusLabel);
			this.Controls.Add(this.resultsGrid);
			this.Controls.Add(this.runButton);
			this.Controls.Add(this.queryTextBox);
			this.Controls.Add(this.queryLabel);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.KeyPreview = true;
			this.MinimumSize = new System.Drawing.Size(400, 300);
			this.Name = "SQLForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.SQLForm_KeyUp);
			((System.ComponentModel.ISupportInitialize)(this.resultsGrid)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
