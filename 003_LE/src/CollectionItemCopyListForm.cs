/*
 * Lists the copies of one catalogue item, with each copy's code, barcode and whether it is on
 * loan. The caller passes the copy list, which this form reloads after each change, so the caller
 * sees the new count afterwards. Edit opens the copy in its item editor under an edit lock, Remove
 * deletes it after the usual permission check and question. With CloseOnDoubleClick set, the form
 * is a picker: a double-click, or Select, ends it with OK and the copy's ID in SelectedRowID.
 */
using System;
using System.Windows.Forms;

namespace LE
{
	public class CollectionItemCopyListForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Shown in the Status column; FillList picks one of the two texts for each row by asking
		/// CollectionItem.IsOnLoan with that copy's ID.
		/// </summary>
		private const string TEXT_ONLOAN = "On loan";
		private const string TEXT_AVAILABLE = "Available";

		private System.Windows.Forms.Label headerLabel;
		private System.Windows.Forms.ListView copyListView;
		private System.Windows.Forms.ColumnHeader codeColumnHeader;
		private System.Windows.Forms.ColumnHeader barcodeColumnHeader;
		private System.Windows.Forms.ColumnHeader statusColumnHeader;
		private System.Windows.Forms.Label emptyListLabel;
		private System.Windows.Forms.Button selectButton;
		private System.Windows.Forms.Button editButton;
		private System.Windows.Forms.Button removeButton;
		private System.Windows.Forms.GroupBox div1Box;
		private System.Windows.Forms.Button doneButton;

		/// <summary>
		/// The caller's own list object; Refresh reloads it in place, so after the form closes the
		/// caller reads the current copies from the same object.
		/// </summary>
		private CollectionItemCopyList listOfItemCopies;
		private bool closeOnDoubleClick;
		/// <summary>
		/// -1 means no copy. Edit sets it so that FillList can select the same copy again after the
		/// reload, and Close sets it as the picker's result.
		/// </summary>
		private int IDOfSeletedRow;

		private System.ComponentModel.IContainer components = null;

		#region Class Properties
		/// <summary>
		/// True makes the form a picker that closes on a double-click.
		/// </summary>
		public bool CloseOnDoubleClick
		{
			get { return this.closeOnDoubleClick; }
			set
			{
				this.closeOnDoubleClick = value;
				// The Select button exists only in picker mode, so it is shown or hidden together
				// with the flag.
				this.selectButton.Visible = value;
			}
		}

		/// <summary>
		/// The ID of the copy chosen, or -1.
		/// </summary>
		public int SelectedRowID
		{
			get { return this.IDOfSeletedRow; }
		}
		#endregion

		#region Constructors
		public CollectionItemCopyListForm(CollectionItemCopyList listOfItemCopies)
		{
			InitializeComponent();

			this.listOfItemCopies = listOfItemCopies;
			// Set to -1 before the first FillList, so no row starts out selected.
			this.IDOfSeletedRow = -1;
			// Goes through the property, not the field, so the Select button is hidden as well.
			this.CloseOnDoubleClick = false;

			this.Text = "Copies of " + CollectionItem.GetTitle(listOfItemCopies.ParentCollectionItemID);
			FillList();
		}
		#endregion

		#region Event handling code
		private void copyListView_DoubleClick(object sender, System.EventArgs e)
		{
			if (this.closeOnDoubleClick) Close(); else Edit();
		}

		private void copyListView_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			ToggleControls();
		}

		private void copyListView_KeyUp(object sender, KeyEventArgs e)
		{
			// Remove checks the selection, the permission and asks for confirmation itself, so the
			// Delete key needs no checks here.
			if (e.KeyCode == Keys.Delete)
				Remove();
		}

		private void selectButton_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void editButton_Click(object sender, System.EventArgs e)
		{
			Edit();
		}

		private void removeButton_Click(object sender, System.EventArgs e)
		{
			Remove();
		}
		#endregion

		#region Private methods
		/// <summary>
		/// Each row carries the copy's ID in its Tag.
		/// </summary>
		private void FillList()
		{
			this.copyListView.BeginUpdate();
			this.copyListView.Items.Clear();

			for (int i = 0; i < this.listOfItemCopies.Count; i++)
			{
				int ID = this.listOfItemCopies.GetFieldAsInt(i, "ID");

				ListViewItem item = new ListViewItem(this.listOfItemCopies.GetFieldAsString(i, "Code"));
				item.SubItems.Add(this.listOfItemCopies.GetFieldAsString(i, "Barcode"));
				// Loan status is looked up per copy on every fill, so it is current after each
				// Refresh.
				item.SubItems.Add(CollectionItem.IsOnLoan(ID) ? TEXT_ONLOAN : TEXT_AVAILABLE);
				item.Tag = ID;
				this.copyListView.Items.Add(item);

				// Selects the row again after a reload: editing copy 17 sets IDOfSeletedRow to 17,
				// and the rebuilt row whose Tag is 17 comes back selected.
				if (ID == this.IDOfSeletedRow)
					item.Selected = true;
			}

			this.copyListView.EndUpdate();
			// Brings the empty label and the buttons in line with the rebuilt rows, e.g. after the
			// last copy is removed the label shows and the buttons are disabled.
			ToggleControls();
		}

		private void ToggleControls()
		{
			bool hasSelection = (this.copyListView.SelectedItems.Count > 0);

			this.emptyListLabel.Visible = (this.copyListView.Items.Count == 0);
			this.selectButton.Enabled = hasSelection;
			this.editButton.Enabled = hasSelection;
			this.removeButton.Enabled = hasSelection;
		}

		private int GetSelectedID()
		{
			if (this.copyListView.SelectedItems.Count == 0)
				return -1;

			// FillList stores the ID as a boxed int in each Tag, so this cast holds. MultiSelect
			// is off, so there is at most one selected row.
			return (int)this.copyListView.SelectedItems[0].Tag;
		}

		/// <summary>
		/// Reloads the data and then rebuilds the rows. It does not repaint the control.
		/// </summary>
		private void Refresh()
		{
			this.listOfItemCopies.Refresh();
			FillList();
		}

		/// <summary>
		/// Opens the copy in its editor, holding an edit lock while the editor is open.
		/// </summary>
		private void Edit()
		{
			int ID = GetSelectedID();
			if (ID == -1)
				return;

			// Remembered before the checks, so the same row stays selected after the reload.
			this.IDOfSeletedRow = ID;

			if (CollectionItem.CanBrowse() == false)
			{
				UI.ShowErrorDialog("Your membership does not have permission to perform this action.");
				return;
			}

			// If the copy is locked, the lock dialog lets the user decide. The lock is checked
			// again afterwards, and the method gives up if it is still held.
			if (CollectionItem.IsLocked(ID))
			{
				if (UI.ShowLockForm() == false)
					return;
				if (CollectionItem.IsLocked(ID))
					return;
			}

			// The finally block releases the lock even when building or showing the editor throws.
			Lock theLock = CollectionItem.AddLock(ID);
			try
			{
				CollectionItemFactory factory = new CollectionItemFactory();
				using (CollectionItemForm form = factory.GetFormForItem(ID))
				{
					// The factory may return no editor for an ID; then nothing opens, but the list
					// is still reloaded.
					if (form != null)
						form.ShowDialog();
				}
			}
			finally
			{
				CollectionItem.RemoveLock(theLock);
			}

			Refresh();
		}

		private void Remove()
		{
			int ID = GetSelectedID();
			if (ID == -1)
				return;

			// Removal uses the AllowEdit flag of the role, while Edit checks CanBrowse.
			if (!Security.MembershipRole.GetFieldAsBool("AllowEdit"))
			{
				UI.ShowErrorDialog("Your membership does not have permission to perform this action.");
				return;
			}

			if (UI.ShowQueryDialog("Are you sure you want to remove this item?") != DialogResult.Yes)
				return;

			CollectionItemFactory factory = new CollectionItemFactory();
			CollectionItem item = factory.GetObjectForItem(ID);
			if (item == null)
				return;

			try
			{
				StringList errors = new StringList();
				// When Remove refuses, it fills errors with the reasons. The list is reloaded only
				// when the copy was actually removed.
				if (item.Remove(ref errors))
					Refresh();
				else
					UI.ShowErrorDialog("This item cannot be removed because of the following reason(s):\r\n\r\n" + errors.ToString());
			}
			finally
			{
				item.Dispose();
			}
		}

		/// <summary>
		/// Hides Form.Close: ends the picker with OK when a copy is selected.
		/// </summary>
		private new void Close()
		{
			// Stored even when it is -1, so SelectedRowID reports -1 when nothing was chosen.
			// Setting DialogResult ends the modal form, which happens only when a copy is
			// selected.
			this.IDOfSeletedRow = GetSelectedID();
			if (this.IDOfSeletedRow != -1)
				this.DialogResult = DialogResult.OK;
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
			this.headerLabel = new System.Windows.Forms.Label();
			this.copyListView = new System.Windows.Forms.ListView();
			this.codeColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.barcodeColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.statusColumnHeader = new System.Windows.Forms.ColumnHeader();
			this.emptyListLabel = new System.Windows.Forms.Label();
			this.selectButton = new System.Windows.Forms.Button();
			this.editButton = new System.Windows.Forms.Button();
			this.removeButton = new System.Windows.Forms.Button();
			this.div1Box = new System.Windows.Forms.GroupBox();
			this.doneButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// headerLabel
			// 
			this.headerLabel.Location = new System.Drawing.Point(16, 14);
			this.headerLabel.Name = "headerLabel";
			this.headerLabel.Size = new System.Drawing.Size(340, 17);
			this.headerLabel.TabIndex = 10;
			this.headerLabel.Text = "The copies of this item:";
			// 
			// copyListView
			// 
			this.copyListView.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
			this.codeColumnHeader,
			this.barcodeColumnHeader,
			this.statusColumnHeader});
			this.copyListView.FullRowSelect = true;
			this.copyListView.HideSelection = false;
			this.copyListView.Location = new System.Drawing.Point(16, 36);
			this.copyListView.MultiSelect = false;
			this.copyListView.Name = "copyListView";
			this.copyListView.Size = new System.Drawing.Size(320, 200);
			this.copyListView.TabIndex = 0;
			this.copyListView.View = System.Windows.Forms.View.Details;
			this.copyListView.DoubleClick += new System.EventHandler(this.copyListView_DoubleClick);
			this.copyListView.SelectedIndexChanged += new System.EventHandler(this.copyListView_SelectedIndexChanged);
			this.copyListView.KeyUp += new System.Windows.Forms.KeyEventHandler(this.copyListView_KeyUp);
			// 
			// codeColumnHeader
			// 
			this.codeColumnHeader.Text = "Code";
			this.codeColumnHeader.Width = 110;
			// 
			// barcodeColumnHeader
			// 
			this.barcodeColumnHeader.Text = "Barcode";
			this.barcodeColumnHeader.Width = 110;
			// 
			// statusColumnHeader
			// 
			this.statusColumnHeader.Text = "Status";
			this.statusColumnHeader.Width = 90;
			// 
			// emptyListLabel
			// 
			this.emptyListLabel.BackColor = System.Drawing.SystemColors.Window;
			this.emptyListLabel.ForeColor = System.Drawing.SystemColors.ControlDark;
			this.emptyListLabel.Location = new System.Drawing.Point(17, 64);
			this.emptyListLabel.Name = "emptyListLabel";
			this.emptyListLabel.Size = new System.Drawing.Size(318, 17);
			this.emptyListLabel.TabIndex = 11;
			this.emptyListLabel.Text = "No items to display in this list.";
			this.emptyListLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.emptyListLabel.Visible = false;
			// 
			// selectButton
			// 
			this.selectButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.selectButton.Location = new System.Drawing.Point(346, 36);
			this.selectButton.Name = "selectButton";
			this.selectButton.Size = new System.Drawing.Size(70, 23);
			this.selectButton.TabIndex = 1;
			this.selectButton.Text = "Select";
			this.selectButton.Click += new System.EventHandler(this.selectButton_Click);
			// 
			// editButton
			// 
			this.editButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.editButton.Location = new System.Drawing.Point(346, 67);
			this.editButton.Name = "editButton";
			this.editButton.Size = new System.Drawing.Size(70, 23);
			this.editButton.TabIndex = 2;
			this.editButton.Text = "Edit";
			this.editButton.Click += new System.EventHandler(this.editButton_Click);
			// 
			// removeButton
			// 
			this.removeButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.removeButton.Location = new System.Drawing.Point(346, 98);
			this.removeButton.Name = "removeButton";
			this.removeButton.Size = new System.Drawing.Size(70, 23);
			this.removeButton.TabIndex = 3;
			this.removeButton.Text = "Remove";
			this.removeButton.Click += new System.EventHandler(this.removeButton_Click);
			// 
			// div1Box
			// 
			this.div1Box.Location = new System.Drawing.Point(0, 250);
			this.div1Box.Name = "div1Box";
			this.div1Box.Size = new System.Drawing.Size(440, 4);
			this.div1Box.TabIndex = 12;
			this.div1Box.TabStop = false;
			// 
			// doneButton
			// 
			this.doneButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.doneButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.doneButton.Location = new System.Drawing.Point(341, 262);
			this.doneButton.Name = "doneButton";
			this.doneButton.Size = new System.Drawing.Size(75, 25);
			this.doneButton.TabIndex = 4;
			this.doneButton.Text = "Done";
			// 
			// CollectionItemCopyListForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.doneButton;
			this.ClientSize = new System.Drawing.Size(432, 297);
			this.Controls.Add(this.emptyListLabel);
			this.Controls.Add(this.doneButton);
			this.Controls.Add(this.div1Box);
			this.Controls.Add(this.removeButton);
			this.Controls.Add(this.editButton);
			this.Controls.Add(this.selectButton);
			this.Controls.Add(this.copyListView);
			this.Controls.Add(this.headerLabel);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CollectionItemCopyListForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);

		}
		#endregion
	}
}
