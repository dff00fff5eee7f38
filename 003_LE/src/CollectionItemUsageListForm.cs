/*
 * A modal dialog that lists every usage entry of one collection item in a grid and lets the user
 * add, edit or remove entries through buttons, a context menu, the Insert and Delete keys or a
 * double-click. Each change is made in a detail form or a UsageHistory object, after which the
 * bound list is reloaded and the affected row reselected. The caller reads MostRecentDateAsOrdinal
 * once the dialog closes.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlClient;

using Janus.Windows.GridEX;

namespace LE
{
	public class CollectionItemUsageListForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button doneButton;	
		private System.Windows.Forms.Label divLabel;
		private System.Windows.Forms.PictureBox pictureBox;
		private System.Windows.Forms.Label headerLabel;
		private Janus.Windows.GridEX.GridEX usageItemListGrid;
		private System.Windows.Forms.Label emptyListLabel;
		private System.Windows.Forms.Button removeButton;
		private System.Windows.Forms.Button editButton;
		private System.Windows.Forms.Button addButton;
		private System.Windows.Forms.ContextMenu contextMenu;
		private System.Windows.Forms.MenuItem addItemList;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem editItemList;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem removeItemList;

		/// <summary>
		/// Set only when the Done button's Click runs, which also happens on Escape because Done is
		/// the CancelButton; closing by the title bar leaves the previous value, 0 on a new form.
		/// </summary>
		private int mostRecentDateAsOrdinal;

		private UsageHistoryList listOfUsageHistory;
		private Media mediaTypeOfCollectionuItem;
		/// <summary>
		/// Row ID that Refresh reselects after a reload; Add sets it to the new entry's ID, Edit
		/// and Remove to the grid's current row.
		/// </summary>
		private int IDOfSelectedRow;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			// Runs whether or not disposing is true, after the designer components are released.
			UI.ClearDataBindings(this);
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public CollectionItemUsageListForm(UsageHistoryList usageHistoryList, Media media)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			this.listOfUsageHistory = usageHistoryList;
			this.mediaTypeOfCollectionuItem = media;

			// Must follow InitializeComponent, because Initialize writes to the header label and
			// binds the grid those calls create.
			Initialize();
		}

		public int MostRecentDateAsOrdinal
		{
			get{ return mostRecentDateAsOrdinal; }
			set{ mostRecentDateAsOrdinal = value; }
		}
				
		#region Form Methods

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CollectionItemUsageListForm));
			Janus.Windows.GridEX.GridEXLayout usageItemListGrid_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			this.doneButton = new System.Windows.Forms.Button();
			this.divLabel = new System.Windows.Forms.Label();
			this.pictureBox = new System.Windows.Forms.PictureBox();
			this.headerLabel = new System.Windows.Forms.Label();
			this.usageItemListGrid = new Janus.Windows.GridEX.GridEX();
			this.emptyListLabel = new System.Windows.Forms.Label();
			this.removeButton = new System.Windows.Forms.Button();
			this.editButton = new System.Windows.Forms.Button();
			this.addButton = new System.Windows.Forms.Button();
			this.contextMenu = new System.Windows.Forms.ContextMenu();
			this.addItemList = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.editItemList = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.removeItemList = new System.Windows.Forms.MenuItem();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.usageItemListGrid)).BeginInit();
			this.SuspendLayout();
			// 
			// doneButton
			// 
			this.doneButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.doneButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.doneButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.doneButton.Location = new System.Drawing.Point(302, 264);
			this.doneButton.Name = "doneButton";
			this.doneButton.Size = new System.Drawing.Size(75, 25);
			this.doneButton.TabIndex = 4;
			this.doneButton.Text = "Done";
			this.doneButton.Click += new System.EventHandler(this.doneButton_Click);
			// 
			// divLabel
			// 
			this.divLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.divLabel.Location = new System.Drawing.Point(-7, 254);
			this.divLabel.Name = "divLabel";
			this.divLabel.Size = new System.Drawing.Size(401, 2);
			this.divLabel.TabIndex = 109;
			// 
			// pictureBox
			// 
			this.pictureBox.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox.Image")));
			this.pictureBox.Location = new System.Drawing.Point(16, 16);
			this.pictureBox.Name = "pictureBox";
			this.pictureBox.Size = new System.Drawing.Size(32, 32);
			this.pictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.pictureBox.TabIndex = 110;
			this.pictureBox.TabStop = false;
			// 
			// headerLabel
			// 
			this.headerLabel.Location = new System.Drawing.Point(55, 16);
			this.headerLabel.Name = "headerLabel";
			this.headerLabel.Size = new System.Drawing.Size(242, 32);
			this.headerLabel.TabIndex = 111;
			this.headerLabel.Text = "HEADER TITLE";
			// 
			// usageItemListGrid
			// 
			this.usageItemListGrid.AllowColumnDrag = false;
			this.usageItemListGrid.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
			this.usageItemListGrid.Anchor = System.Windows.Forms.AnchorStyles.Left;
			this.usageItemListGrid.ColumnAutoResize = true;
			usageItemListGrid_DesignTimeLayout.LayoutString = resources.GetString("usageItemListGrid_DesignTimeLayout.LayoutString");
			this.usageItemListGrid.DesignTimeLayout = usageItemListGrid_DesignTimeLayout;
			this.usageItemListGrid.FocusCellFormatStyle.BackColor = System.Drawing.SystemColors.Highlight;
			this.usageItemListGrid.FocusCellFormatStyle.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.usageItemListGrid.Font = new System.Drawing.Font("Verdana", 8.25F);
			this.usageItemListGrid.GridLines = Janus.Windows.GridEX.GridLines.Vertical;
			this.usageItemListGrid.GroupByBoxVisible = false;
			this.usageItemListGrid.Location = new System.Drawing.Point(59, 57);
			this.usageItemListGrid.Name = "usageItemListGrid";
			this.usageItemListGrid.Size = new System.Drawing.Size(238, 181);
			this.usageItemListGrid.TabIndex = 0;
			this.usageItemListGrid.TabKeyBehavior = Janus.Windows.GridEX.TabKeyBehavior.ControlNavigation;
			this.usageItemListGrid.TableSpacing = 3;
			this.usageItemListGrid.LoadingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.usageItemListGrid_LoadingRow);
			this.usageItemListGrid.KeyUp += new System.Windows.Forms.KeyEventHandler(this.usageItemListGrid_KeyUp);
			this.usageItemListGrid.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.usageItemListGrid_RowDoubleClick);
			// 
			// emptyListLabel
			// 
			this.emptyListLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.emptyListLabel.BackColor = System.Drawing.SystemColors.Window;
			this.emptyListLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.emptyListLabel.ForeColor = System.Drawing.SystemColors.ControlDark;
			this.emptyListLabel.Location = new System.Drawing.Point(66, 89);
			this.emptyListLabel.Name = "emptyListLabel";
			this.emptyListLabel.Size = new System.Drawing.Size(229, 17);
			this.emptyListLabel.TabIndex = 118;
			this.emptyListLabel.Text = "No items to display in this list.";
			this.emptyListLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.emptyListLabel.UseMnemonic = false;
			this.emptyListLabel.Visible = false;
			// 
			// removeButton
			// 
			this.removeButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.removeButton.Location = new System.Drawing.Point(307, 119);
			this.removeButton.Name = "removeButton";
			this.removeButton.Size = new System.Drawing.Size(70, 23);
			this.removeButton.TabIndex = 3;
			this.removeButton.Text = "Remove";
			this.removeButton.Click += new System.EventHandler(this.removeButton_Click);
			// 
			// editButton
			// 
			this.editButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.editButton.Location = new System.Drawing.Point(307, 88);
			this.editButton.Name = "editButton";
			this.editButton.Size = new System.Drawing.Size(70, 23);
			this.editButton.TabIndex = 2;
			this.editButton.Text = "Edit";
			this.editButton.Click += new System.EventHandler(this.editButton_Click);
			// 
			// addButton
			// 
			this.addButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.addButton.Location = new System.Drawing.Point(307, 57);
			this.addButton.Name = "addButton";
			this.addButton.Size = new System.Drawing.Size(70, 23);
			this.addButton.TabIndex = 1;
			this.addButton.Text = "Add";
			this.addButton.Click += new System.EventHandler(this.addButton_Click);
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
			// CollectionItemUsageListForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.doneButton;
			this.ClientSize = new System.Drawing.Size(393, 297);
			this.Controls.Add(this.removeButton);
			this.Controls.Add(this.editButton);
			this.Controls.Add(this.addButton);
			this.Controls.Add(this.emptyListLabel);
			this.Controls.Add(this.usageItemListGrid);
			this.Controls.Add(this.headerLabel);
			this.Controls.Add(this.pictureBox);
			this.Controls.Add(this.doneButton);
			this.Controls.Add(this.divLabel);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CollectionItemUsageListForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "CollectionItemUsageListForm";
			((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.usageItemListGrid)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#region Event Handlers

		/// <summary>
		/// Fires for each row the grid loads, so every displayed date goes through FormatRow.
		/// </summary>
		private void usageItemListGrid_LoadingRow(object sender, Janus.Windows.GridEX.RowLoadEventArgs e)
		{
			FormatRow(e);
		}

		private void usageItemListGrid_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Insert)
				Add();
			if(e.KeyCode == Keys.Delete)
				Remove();
		}

		private void usageItemListGrid_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
		{
			Edit();			
		}

		private void addButton_Click(object sender, System.EventArgs e)
		{
			Add();
		}

		private void editButton_Click(object sender, System.EventArgs e)
		{
			Edit();
		}

		private void removeButton_Click(object sender, System.EventArgs e)
		{
			Remove();
		}

		/// <summary>
		/// The dialog result is already Cancel from the designer, so this only stores the date for
		/// the caller.
		/// </summary>
		private void doneButton_Click(object sender, System.EventArgs e)
		{
			GetMostRecentDate();
		}

		#endregion

		#region Supporting Members
		public void Initialize()
		{
			try 
			{
				UI.ShowBusy(true);
                
				// A media name other than these three leaves the designer's placeholder title and
				// header.
				if(this.mediaTypeOfCollectionuItem.Name == "PRINT")
				{
					this.Text = "Reading History.";
					this.headerLabel.Text = "Manage the details of each time the item has been read.";
				}
				if(this.mediaTypeOfCollectionuItem.Name == "MUSIC")
				{
					this.Text = "Listening History.";
					this.headerLabel.Text = "Manage the details of each time the item has been listened to.";
				}
				if(this.mediaTypeOfCollectionuItem.Name == "MOVIE")
				{
					this.Text = "Manage the details of each time the item has been viewed.";
					this.headerLabel.Text = "Manage the details of each time the item has been viewed.";
				}

				this.usageItemListGrid.ContextMenu = this.contextMenu;
				
				this.usageItemListGrid.SetDataBinding(this.listOfUsageHistory.DataSet, "");
				ToggleControls();
			}

			finally
			{
				// In a finally block so the busy state is cleared even if binding throws.
				UI.ShowBusy(false);
			}
		}

		private void FormatRow(Janus.Windows.GridEX.RowLoadEventArgs e)
		{
			// An empty Date cell keeps -1: a blank value gives date = -1, while a cell holding
			// 738000 is converted to 738000 before formatting.
			int date = -1;

			if(e.Row.Cells["Date"].Value.ToString() != String.Empty)
				date = Convert.ToInt32(e.Row.Cells["Date"].Value);

			e.Row.Cells["Date"].Text = Helper.GetFormattedDateFromOrdinal(date);
		}

		/// <summary>
		/// Reloads the list, then reselects the row in IDOfSelectedRow; with -1 no focus is given
		/// to the grid.
		/// </summary>
		private void Refresh()
		{
			this.listOfUsageHistory.Refresh();
			UI.SelectGridRowIndexByID(this.usageItemListGrid, this.IDOfSelectedRow);
			
			if(this.IDOfSelectedRow != -1)
				this.usageItemListGrid.Focus();
			ToggleControls();
		}
		
		private void ToggleControls()
		{
			// The Add button is never disabled here, so an empty list can still receive its first
			// entry.
			if(this.listOfUsageHistory.Count < 1)
			{
				this.emptyListLabel.Visible = true;
				this.editButton.Enabled = false;
				this.removeButton.Enabled = false;
			}
			else
			{
				this.emptyListLabel.Visible = false;
				this.editButton.Enabled = true;
				this.removeButton.Enabled = true;
			}
		}

		private void Edit()
		{
			// Guards against editing when no rows exist; a -1 from the grid below means no row is
			// selected.
			if(this.listOfUsageHistory.Count < 1)
				return;

			this.IDOfSelectedRow = this.IDOfSelectedRow = UI.GetIDColumnForBoundList(this.usageItemListGrid);
			
			if(this.IDOfSelectedRow == -1)
				return;

			CollectionItemUsageDetailForm form = new CollectionItemUsageDetailForm(this.IDOfSelectedRow, this.mediaTypeOfCollectionuItem);
			
			try
			{
				if(form.ShowDialog() == DialogResult.OK)
					Refresh();
			}
			finally
			{
				if(form != null)
					form.Dispose();
			}
		}
		public void Add()
		{
			// An ID of -1 with the list's collection item ID opens the detail form for a new entry
			// tied to this item.
			CollectionItemUsageDetailForm form = new CollectionItemUsageDetailForm(-1, this.listOfUsageHistory.CollectionItemID, this.mediaTypeOfCollectionuItem);
			
			try
			{
				if(form.ShowDialog() == DialogResult.OK)
				{
					// Stores the new entry's ID so Refresh selects the added row.
					this.IDOfSelectedRow = form.ID;
					Refresh();
				}
			}
			finally
			{
				if(form != null)
					form.Dispose();
			}
		}

		public void Remove()
		{
			if(this.listOfUsageHistory.Count < 1)
				return;

			// The user confirms before the selected row's ID is read.
			if(UI.ShowQueryDialog("Would you like to remove this item?") != DialogResult.Yes)
				return;
			
			this.IDOfSelectedRow = UI.GetIDColumnForBoundList(this.usageItemListGrid);

			if(this.IDOfSelectedRow == -1)
				return;

			UsageHistory usageHistory = new UsageHistory(this.IDOfSelectedRow);
			
			try
			{
				// A false result leaves the list unchanged and explains the refusal instead of
				// refreshing.
				if(usageHistory.Remove())
					Refresh();
				else 
					UI.ShowErrorDialog("This item cannot be removed because it is associated with entries in your database.");
			}
			finally
			{
				if(usageHistory != null)
					usageHistory.Dispose();
			}
		}

		private void GetMostRecentDate()
		{
			// Asks the database directly rather than scanning the grid's rows.
			int collectionItemID = this.listOfUsageHistory.CollectionItemID;
			this.mostRecentDateAsOrdinal = UsageHistory.GetMostRecentDateForCollectionItem(collectionItemID);
		}
		#endregion
	}
}
