/*
 * Lists the current user's saved filters and lets the user pick one to load or remove the ones no
 * longer needed. The constructor takes the ID of the filter now active, which is preselected and
 * cannot be removed. Load, or a double-click, ends the dialog with OK and the chosen filter's ID
 * in SelectedRowID; Cancel leaves it at -1.
 */
using System;
using System.Windows.Forms;

namespace LE
{
	/// <summary>
	/// The Cancel button is both the form's CancelButton and a DialogResult.Cancel button, so
	/// Escape or Cancel end the dialog without setting IDOfSeletedRow.
	/// </summary>
	public class FilterListForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label headerLabel;
		private System.Windows.Forms.ListBox filterListBox;
		private System.Windows.Forms.Label emptyListLabel;
		private System.Windows.Forms.Button loadButton;
		private System.Windows.Forms.Button removeButton;
		private System.Windows.Forms.GroupBox div1Box;
		private System.Windows.Forms.Button cancelButton;

		private UserFilterList listOfFilters;
		/// <summary>
		/// ID of the filter in use when the form opened.
		/// </summary>
		private int IDOfActiveFilter;
		/// <summary>
		/// Stays -1 until Close finds an ID for the selected row; SelectedRowID returns it.
		/// </summary>
		private int IDOfSeletedRow;

		private System.ComponentModel.IContainer components = null;

		#region Class Properties
		/// <summary>
		/// The ID of the filter chosen, or -1.
		/// </summary>
		public int SelectedRowID
		{
			get { return this.IDOfSeletedRow; }
		}
		#endregion

		#region Constructors
		public FilterListForm(int ID)
		{
			InitializeComponent();

			this.IDOfActiveFilter = ID;
			this.IDOfSeletedRow = -1;
			this.Text = "Saved Filters";

			// Only the current user's filters are loaded, and their Name column is what the list
			// box shows.
			this.listOfFilters = new UserFilterList(Security.User.GetFieldAsInt("ID"));
			UI.BindToControl(this.listOfFilters, "Name", this.filterListBox);
			ToggleControls(ID);
		}
		#endregion

		#region Event handling code
		private void loadButton_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void filterListBox_DoubleClick(object sender, System.EventArgs e)
		{
			Close();
		}

		private void removeButton_Click(object sender, System.EventArgs e)
		{
			Remove();
		}

		private void filterListBox_KeyUp(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Delete)
				Remove();
		}
		#endregion

		#region Private methods
		/// <summary>
		/// Selects the row whose ID is IDToSelect, or the first row when that ID is not listed; for
		/// example, with filters 4, 7 and 9 and IDToSelect 5, FindRow gives -1 and row 0 is
		/// selected. An empty list shows the empty label and disables Load and Remove.
		/// </summary>
		private void ToggleControls(int IDToSelect)
		{
			bool isEmpty = (this.listOfFilters.Count < 1);

			this.emptyListLabel.Visible = isEmpty;
			this.loadButton.Enabled = !isEmpty;
			this.removeButton.Enabled = !isEmpty;

			if (!isEmpty)
			{
				int index = this.listOfFilters.FindRow("ID", IDToSelect);
				this.filterListBox.SelectedIndex = (index == -1) ? 0 : index;
			}
		}

		private void Remove()
		{
			if (this.listOfFilters.Count < 1 || this.filterListBox.SelectedIndex == -1)
				return;

			int ID = UI.GetIDColumnForBoundList(this.filterListBox);

			// The filter active when the form opened is refused before the user is asked, so the
			// caller's current filter stays in the list.
			if (ID == this.IDOfActiveFilter)
			{
				UI.ShowErrorDialog(UserFilterList.ERROR_CANTDELETEACTIVEFILTER);
				return;
			}

			if (UI.ShowQueryDialog(UserFilterList.QUERY_REMOVEFILTER) != DialogResult.Yes)
				return;

			this.listOfFilters.Remove(ID);
			// Refresh reloads the list after the removal, then ToggleControls reselects the active
			// filter and handles the list having become empty.
			this.listOfFilters.Refresh();
			ToggleControls(this.IDOfActiveFilter);
		}

		/// <summary>
		/// Hides Form.Close: the dialog ends with OK only when a filter is selected.
		/// </summary>
		private new void Close()
		{
			if (this.listOfFilters.Count < 1 || this.filterListBox.SelectedIndex == -1)
				return;

			// Setting DialogResult to OK is what ends a form shown as a dialog; when the selected
			// row yields -1 the form stays open.
			this.IDOfSeletedRow = UI.GetIDColumnForBoundList(this.filterListBox);
			if (this.IDOfSeletedRow != -1)
				this.DialogResult = DialogResult.OK;
		}
		#endregion

		#region Dispose
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();

			// The filter list is disposed before the form's data bindings are cleared and the base
			// disposal runs.
			if (this.listOfFilters != null)
				this.listOfFilters.Dispose();

			UI.ClearDataBindings(this);

			base.Dispose(disposing);
		}
		#endregion

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.headerLabel = new System.Windows.Forms.Label();
			this.filterListBox = new System.Windows.Forms.ListBox();
			this.emptyListLabel = new System.Windows.Forms.Label();
			this.loadButton = new System.Windows.Forms.Button();
			this.removeButton = new System.Windows.Forms.Button();
			this.div1Box = new System.Windows.Forms.GroupBox();
			this.cancelButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// headerLabel
			// 
			this.headerLabel.Location = new System.Drawing.Point(16, 14);
			this.headerLabel.Name = "headerLabel";
			this.headerLabel.Size = new System.Drawing.Size(300, 17);
			this.headerLabel.TabIndex = 10;
			this.headerLabel.Text = "Choose a saved filter to load:";
			// 
			// filterListBox
			// 
			this.filterListBox.Location = new System.Drawing.Point(16, 36);
			this.filterListBox.Name = "filterListBox";
			this.filterListBox.Size = new System.Drawing.Size(240, 186);
			this.filterListBox.TabIndex = 0;
			this.filterListBox.DoubleClick += new System.EventHandler(this.filterListBox_DoubleClick);
			this.filterListBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.filterListBox_KeyUp);
			// 
			// emptyListLabel
			// 
			this.emptyListLabel.BackColor = System.Drawing.SystemColors.Window;
			this.emptyListLabel.ForeColor = System.Drawing.SystemColors.ControlDark;
			this.emptyListLabel.Location = new System.Drawing.Point(17, 44);
			this.emptyListLabel.Name = "emptyListLabel";
			this.emptyListLabel.Size = new System.Drawing.Size(238, 17);
			this.emptyListLabel.TabIndex = 11;
			this.emptyListLabel.Text = "No items to display in this list.";
			this.emptyListLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.emptyListLabel.Visible = false;
			// 
			// loadButton
			// 
			this.loadButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.loadButton.Location = new System.Drawing.Point(266, 36);
			this.loadButton.Name = "loadButton";
			this.loadButton.Size = new System.Drawing.Size(70, 23);
			this.loadButton.TabIndex = 1;
			this.loadButton.Text = "Load";
			this.loadButton.Click += new System.EventHandler(this.loadButton_Click);
			// 
			// removeButton
			// 
			this.removeButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.removeButton.Location = new System.Drawing.Point(266, 67);
			this.removeButton.Name = "removeButton";
			this.removeButton.Size = new System.Drawing.Size(70, 23);
			this.removeButton.TabIndex = 2;
			this.removeButton.Text = "Remove";
			this.removeButton.Click += new System.EventHandler(this.removeButton_Click);
			// 
			// div1Box
			// 
			this.div1Box.Location = new System.Drawing.Point(0, 234);
			this.div1Box.Name = "div1Box";
			this.div1Box.Size = new System.Drawing.Size(360, 4);
			this.div1Box.TabIndex = 12;
			this.div1Box.TabStop = false;
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cancelButton.Location = new System.Drawing.Point(261, 246);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 25);
			this.cancelButton.TabIndex = 3;
			this.cancelButton.Text = "Cancel";
			// 
			// FilterListForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(352, 281);
			this.Controls.Add(this.emptyListLabel);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.div1Box);
			this.Controls.Add(this.removeButton);
			this.Controls.Add(this.loadButton);
			this.Controls.Add(this.filterListBox);
			this.Controls.Add(this.headerLabel);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "FilterListForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);

		}
		#endregion
	}
}
