/*
 * Lists the loan schemes in a bound list box, lets the user add, edit or remove them, and also
 * works as a picker that records the chosen scheme's ID for the item editors and the membership
 * scheme form. The constructor builds the controls, creates the scheme list and stores the ID to
 * preselect. Initialize binds the list, then ToggleControls selects the row with that ID and
 * enables controls by item count. Add and Edit open LoanSchemeDetailForm, Remove asks first; when
 * one succeeds, Refresh reloads the list and calls ToggleControls again.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace LE
{
	public class LoanSchemeListForm : System.Windows.Forms.Form {

		// IController objects
		LoanSchemeList listOfLoanSchemes;
		private bool closeOnDoubleClick;
		/// <summary>
		/// ID of the scheme to select after each reload and the value SelectedRowID returns; -1 means
		/// no scheme.
		/// </summary>
		private int IDOfSeletedRow;

		#region Form destructor.

		protected override void Dispose(bool disposing) {
			
			if (disposing) {
				if (components != null) {
					components.Dispose();
				}
			}
			
			if (null != listOfLoanSchemes) listOfLoanSchemes.Dispose();	
			
			// Tell form controls to clear out their data bindings -
			// this is necessary since bound controls unwire from events when
			// they are Disposed.
			UI.ClearDataBindings(this);
			
			base.Dispose(disposing);
		}
		#endregion
		
		#region Construction
		private System.Windows.Forms.Panel headerPanel;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label loanSchemeHeader2Label;
		public System.Windows.Forms.Label loanSchemeHeaderLabel;
		private System.Windows.Forms.Button doneButton;
		private System.Windows.Forms.GroupBox div1Box;
		private System.Windows.Forms.Button removeButton;
		private System.Windows.Forms.Button editButton;
		private System.Windows.Forms.Button addButton;
		private System.Windows.Forms.Label emptyListLabel;
		private System.Windows.Forms.ListBox loanSchemeListBox;
		private System.Windows.Forms.ContextMenu contextMenu;
		private System.Windows.Forms.MenuItem addItemList;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem editItemList;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem removeItemList;
		
		
		
		private void InitializeComponent() {
			this.headerPanel = new System.Windows.Forms.Panel();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.loanSchemeHeader2Label = new System.Windows.Forms.Label();
			this.loanSchemeHeaderLabel = new System.Windows.Forms.Label();
			this.doneButton = new System.Windows.Forms.Button();
			this.div1Box = new System.Windows.Forms.GroupBox();
			this.removeButton = new System.Windows.Forms.Button();
			this.editButton = new System.Windows.Forms.Button();
			this.addButton = new System.Windows.Forms.Button();
			this.emptyListLabel = new System.Windows.Forms.Label();
			this.loanSchemeListBox = new System.Windows.Forms.ListBox();
			this.contextMenu = new System.Windows.Forms.ContextMenu();
			this.addItemList = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.editItemList = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.removeItemList = new System.Windows.Forms.MenuItem();
			this.headerPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// headerPanel
			// 
			this.headerPanel.BackColor = System.Drawing.SystemColors.Window;
			this.headerPanel.Controls.Add(this.groupBox1);
			this.headerPanel.Controls.Add(this.loanSchemeHeader2Label);
			this.headerPanel.Controls.Add(this.loanSchemeHeaderLabel);
			this.headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.headerPanel.Location = new System.Drawing.Point(0, 0);
			this.headerPanel.Name = "headerPanel";
			this.headerPanel.Size = new System.Drawing.Size(483, 64);
			this.headerPanel.TabIndex = 49;
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.Location = new System.Drawing.Point(0, 60);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(530, 4);
			this.groupBox1.TabIndex = 75;
			this.groupBox1.TabStop = false;
			// 
			// loanSchemeHeader2Label
			// 
			this.loanSchemeHeader2Label.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.loanSchemeHeader2Label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.loanSchemeHeader2Label.Location = new System.Drawing.Point(18, 39);
			this.loanSchemeHeader2Label.Name = "loanSchemeHeader2Label";
			this.loanSchemeHeader2Label.Size = new System.Drawing.Size(434, 17);
			this.loanSchemeHeader2Label.TabIndex = 74;
			this.loanSchemeHeader2Label.Text = "Manage the rules for loans, renewals and reservations.";
			// 
			// loanSchemeHeaderLabel
			// 
			this.loanSchemeHeaderLabel.Font = new System.Drawing.Font("Verdana", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.loanSchemeHeaderLabel.Location = new System.Drawing.Point(14, 6);
			this.loanSchemeHeaderLabel.Name = "loanSchemeHeaderLabel";
			this.loanSchemeHeaderLabel.Size = new System.Drawing.Size(388, 38);
			this.loanSchemeHeaderLabel.TabIndex = 73;
			this.loanSchemeHeaderLabel.Text = "List of Loan Schemes";
			// 
			// doneButton
			// 
			this.doneButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.doneButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.doneButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.doneButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.doneButton.Location = new System.Drawing.Point(392, 332);
			this.doneButton.Name = "doneButton";
			this.doneButton.Size = new System.Drawing.Size(75, 25);
			this.doneButton.TabIndex = 4;
			this.doneButton.Text = "Done";
			this.doneButton.Click += new System.EventHandler(this.doneButton_Click);
			// 
			// div1Box
			// 
			this.div1Box.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.div1Box.Location = new System.Drawing.Point(-24, 320);
			this.div1Box.Name = "div1Box";
			this.div1Box.Size = new System.Drawing.Size(509, 4);
			this.div1Box.TabIndex = 123;
			this.div1Box.TabStop = false;
			// 
			// removeButton
			// 
			this.removeButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.removeButton.Location = new System.Drawing.Point(397, 142);
			this.removeButton.Name = "removeButton";
			this.removeButton.Size = new System.Drawing.Size(70, 23);
			this.removeButton.TabIndex = 3;
			this.removeButton.Text = "Remove";
			this.removeButton.Click += new System.EventHandler(this.removeButton_Click);
			// 
			// editButton
			// 
			this.editButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.editButton.Location = new System.Drawing.Point(397, 111);
			this.editButton.Name = "editButton";
			this.editButton.Size = new System.Drawing.Size(70, 23);
			this.editButton.TabIndex = 2;
			this.editButton.Text = "Edit";
			this.editButton.Click += new System.EventHandler(this.editButton_Click);
			// 
			// addButton
			// 
			this.addButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.addButton.Location = new System.Drawing.Point(397, 80);
			this.addButton.Name = "addButton";
			this.addButton.Size = new System.Drawing.Size(70, 23);
			this.addButton.TabIndex = 1;
			this.addButton.Text = "Add";
			this.addButton.Click += new System.EventHandler(this.addButton_Click);
			// 
			// emptyListLabel
			// 
			this.emptyListLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.emptyListLabel.BackColor = System.Drawing.SystemColors.Window;
			this.emptyListLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.emptyListLabel.ForeColor = System.Drawing.SystemColors.ControlDark;
			this.emptyListLabel.Location = new System.Drawing.Point(19, 91);
			this.emptyListLabel.Name = "emptyListLabel";
			this.emptyListLabel.Size = new System.Drawing.Size(363, 17);
			this.emptyListLabel.TabIndex = 128;
			this.emptyListLabel.Text = "No items to display in this list.";
			this.emptyListLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.emptyListLabel.UseMnemonic = false;
			this.emptyListLabel.Visible = false;
			// 
			// loanSchemeListBox
			// 
			this.loanSchemeListBox.FormattingEnabled = true;
			this.loanSchemeListBox.Location = new System.Drawing.Point(16, 81);
			this.loanSchemeListBox.Name = "loanSchemeListBox";
			this.loanSchemeListBox.Size = new System.Drawing.Size(369, 225);
			this.loanSchemeListBox.TabIndex = 0;
			this.loanSchemeListBox.DoubleClick += new System.EventHandler(this.loanSchemeListBox_DoubleClick);
			this.loanSchemeListBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.loanSchemeListBox_KeyUp);
			// 
			// contextMenu
			// 
			this.contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
						this.addItemList,
						this.menuItem1,
						this.editItemList,
						this.menuItem2,
						this.removeItemList});
			// 
			// addItemList
			// 
			this.addItemList.Index = 0;
			this.addItemList.Text = "Add";
			this.addItemList.Click += new System.EventHandler(this.addButton_Click);
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 1;
			this.menuItem1.Text = "-";
			// 
			// editItemList
			// 
			this.editItemList.Index = 2;
			this.editItemList.Text = "Edit";
			this.editItemList.Click += new System.EventHandler(this.editButton_Click);
			// 
			// menuItem2
			// 
			this.menuItem2.Index = 3;
			this.menuItem2.Text = "-";
			// 
			// removeItemList
			// 
			this.removeItemList.Index = 4;
			this.removeItemList.Text = "Remove";
			this.removeItemList.Click += new System.EventHandler(this.removeButton_Click);
			// 
			// LoanSchemeListForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(483, 365);
			this.Controls.Add(this.emptyListLabel);
			this.Controls.Add(this.loanSchemeListBox);
			this.Controls.Add(this.removeButton);
			this.Controls.Add(this.editButton);
			this.Controls.Add(this.addButton);
			this.Controls.Add(this.doneButton);
			this.Controls.Add(this.div1Box);
			this.Controls.Add(this.headerPanel);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "LoanSchemeListForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "LoanSchemeListForm";
			this.headerPanel.ResumeLayout(false);
			this.headerPanel.PerformLayout();
			this.ResumeLayout(false);
		}
		#endregion
		#region Properties Pane
		public bool CloseOnDoubleClick {
			get {
				return this.closeOnDoubleClick;
			}
			set {
				this.closeOnDoubleClick = value;
			}
		}
		
		/// <summary>
		/// Read after the dialog ends: the chosen scheme's ID, or -1 when Done was pressed in picker
		/// mode.
		/// </summary>
		public int SelectedRowID {
			get {
				return this.IDOfSeletedRow;
			}
		}
		#endregion
		
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// The list must exist before Initialize runs, because both the binding and ToggleControls
		/// read it.
		/// </summary>
		public LoanSchemeListForm(int ID) {
			InitializeComponent();
			this.listOfLoanSchemes = new LoanSchemeList();
			this.IDOfSeletedRow = ID;
			Initialize();
		}
		
		private void loanSchemeListBox_DoubleClick(object sender, System.EventArgs e) {
			// Select the item and close, or open an Edit Form.
			if (this.closeOnDoubleClick) Close(); else Edit();
		}

		/// <summary>
		/// Refresh here is this form's private Refresh, which reloads the schemes rather than only
		/// repainting.
		/// </summary>
		private void loanSchemeListBox_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e) {
			// Insert key will add a new item
			if (e.KeyCode == Keys.Insert) Add();
			
			// Delete key will remove an item
			if (e.KeyCode == Keys.Delete) Remove();

			// F5 key will refresh the list
			if (e.KeyCode == Keys.F5) Refresh();
		}

		private void addButton_Click(object sender, System.EventArgs e) {
			// Open an Edit Form.
			Add();
		}
		
		private void editButton_Click(object sender, System.EventArgs e) {
			// Open an Edit Form.
			Edit();
		}
		
		private void removeButton_Click(object sender, System.EventArgs e) {
			// Remove the selected item.
			Remove();
		}

		/// <summary>
		/// In picker mode, Done clears the ID to -1, and the button's Cancel result ends the
		/// dialog. Otherwise the private Close stores the selected row's ID and sets OK.
		/// </summary>
		private void doneButton_Click(object sender, System.EventArgs e) {
			if (!(this.closeOnDoubleClick)) 
				Close(); 
			else 
				this.IDOfSeletedRow = -1;
		}
		
		#region Public Methods Pane

		private void Initialize() {
			try {
				
				Text = "List of Loan Schemes";
				
				UI.ShowBusy(true);
				
				// Always starts as a picker; a caller switches to managing by setting
				// CloseOnDoubleClick to false after construction.
				this.closeOnDoubleClick = true;
				this.loanSchemeListBox.ContextMenu = this.contextMenu;
				UI.BindToControl(this.listOfLoanSchemes, "Name", this.loanSchemeListBox);

				ToggleControls();
			}
			finally {
				UI.ShowBusy(false);
			}
		}
		
		private void Refresh() {
			try {
				UI.ShowBusy(true);
				
				// Repainting is held off while the bound data reloads; EndUpdate sits in finally
				// so painting resumes even if the reload throws.
				this.loanSchemeListBox.BeginUpdate();
				
				// Refresh the list.
				this.listOfLoanSchemes.Refresh();
				ToggleControls();
			}
			finally {
				this.loanSchemeListBox.EndUpdate();
				UI.ShowBusy(false);
			}
		}
		
		/// <summary>
		/// With no schemes, the empty-list label shows over a disabled list and only Add stays
		/// usable.
		/// </summary>
		private void ToggleControls() {
			
			int len;
			
			// Check the items count.
			if (this.listOfLoanSchemes.Count < 1) {
				// Display the EmptyListLabel.
				emptyListLabel.Visible = true;
				loanSchemeListBox.Enabled = false;
				addButton.Enabled = true;
				editButton.Enabled = false;
				removeButton.Enabled = false;
				
				// Manage the MenuItem states.
				len = this.contextMenu.MenuItems.IndexOf(this.addItemList);
				// Menu items are located with IndexOf instead of fixed positions, so moving the
				// separators does not change which items are toggled.
				this.contextMenu.MenuItems[len].Enabled = true;
				len = this.contextMenu.MenuItems.IndexOf(this.editItemList);
				this.contextMenu.MenuItems[len].Enabled = false;
				len = this.contextMenu.MenuItems.IndexOf(this.removeItemList);
				this.contextMenu.MenuItems[len].Enabled = false;
				
			}
			else {
				// Reselects by ID rather than by position. For example, after Add stores new ID 7,
				// the reloaded list selects the row whose ID column is 7.
				int index = this.listOfLoanSchemes.FindRow("ID", this.IDOfSeletedRow);
				loanSchemeListBox.SelectedIndex = index;
				// Hide the EmptyListLabel and Enable the list.
				emptyListLabel.Visible = false;
				loanSchemeListBox.Enabled = true;
				// Manage the MenuItem states			
				len = this.contextMenu.MenuItems.IndexOf(this.addItemList);
				this.contextMenu.MenuItems[len].Enabled = true;
				len = this.contextMenu.MenuItems.IndexOf(this.editItemList);
				this.contextMenu.MenuItems[len].Enabled = true;
				editButton.Enabled = true;
				len = this.contextMenu.MenuItems.IndexOf(this.removeItemList);
				this.contextMenu.MenuItems[len].Enabled = true;
				removeButton.Enabled = true;
			}
			
		}

		private void Edit() {
			if (this.listOfLoanSchemes.Count < 1) return;
			if (this.loanSchemeListBox.SelectedIndex == -1) return;
			// Reads the ID column of the selected bound row; a result of -1 skips the edit.
			this.IDOfSeletedRow = UI.GetIDColumnForBoundList(this.loanSchemeListBox);
			if (this.IDOfSeletedRow != -1) {
				LoanSchemeDetailForm sForm = new LoanSchemeDetailForm(this.IDOfSeletedRow);
				try {
					// The list reloads only when the detail dialog returns OK, so a cancelled edit
					// leaves it as it was.
					if (sForm.ShowDialog() == DialogResult.OK) Refresh();
				}
				finally {
					if (sForm != null) sForm.Dispose();
				}
			}
		}

		public void Add() {
			// -1 asks the detail form for a new scheme; on OK its ID becomes the row to select after
			// the reload.
			LoanSchemeDetailForm lForm = new LoanSchemeDetailForm(-1 );
			try {
				if ( lForm.ShowDialog()== DialogResult.OK) {
					this.IDOfSeletedRow = lForm.ID;
					Refresh();
				}
			}
			finally {
				if (lForm != null) lForm.Dispose();
			}
		}

		public void Remove() {
			// Check the list count.
			if (this.listOfLoanSchemes.Count < 1) return;
			if (this.loanSchemeListBox.SelectedIndex == -1) return;
			this.IDOfSeletedRow = UI.GetIDColumnForBoundList(this.loanSchemeListBox);
			if (this.IDOfSeletedRow != -1) {
				if (UI.ShowQueryDialog(LoanScheme.QUERY_REMOVELOANSCHEME) == DialogResult.Yes) {
					// Remove returns false while the scheme is still in use; the list is then left
					// unchanged and an error is shown.
					if (this.listOfLoanSchemes.Remove(this.IDOfSeletedRow)) Refresh();
					else UI.ShowErrorDialog(LoanScheme.ERROR_CANTDELETELOANSCHEME);
				}
			}
		}
		
		/// <summary>
		/// Hides Form.Close for calls inside this class. It never closes directly: setting
		/// DialogResult to OK ends the modal dialog, and that happens only when a row is selected.
		/// </summary>
		private void Close() {
			// Check the List count.
			if (this.listOfLoanSchemes.Count < 1) return;
			if (this.loanSchemeListBox.SelectedIndex == -1) return;
			this.IDOfSeletedRow = UI.GetIDColumnForBoundList(this.loanSchemeListBox);
			// Set the dialog result to close.
			if (this.IDOfSeletedRow != -1) DialogResult = DialogResult.OK;
		}
		#endregion
		
	}
}
