/*
 * Shows the current user's favourites lists and the items of the chosen list. Lists can be made,
 * renamed and removed; items arrive by dragging a row of the catalogue list onto the control (the
 * row's item ID travels as text), leave through the context menu or the Delete key, and open in
 * their editor on a double-click, locked while they are edited. Initialize loads the lists the
 * first time the host shows the control, and IsInitialized tells the host whether that happened.
 */
using System;
using System.Windows.Forms;

namespace LE
{
	/// <summary>
	/// The favourites pane.
	/// </summary>
	public class FavoritesListControl : System.Windows.Forms.UserControl
	{
		private const string TEXT_RENAMEFAVORITELIST = "New name of list:";
		private const string ERROR_NOPERMISSION = "Your membership does not have permission to perform this action.";

		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.ComboBox listComboBox;
		private System.Windows.Forms.LinkLabel newLinkLabel;
		private System.Windows.Forms.LinkLabel renameLinkLabel;
		private System.Windows.Forms.LinkLabel removeLinkLabel;
		private System.Windows.Forms.ListBox itemListBox;
		private System.Windows.Forms.Label emptyLabel;
		private System.Windows.Forms.ContextMenuStrip contextMenu;
		private System.Windows.Forms.ToolStripMenuItem openMenuItem;
		private System.Windows.Forms.ToolStripMenuItem removeMenuItem;

		/// <summary>
		/// Null until Initialize runs. After each new, rename or remove it is reloaded with
		/// Refresh, so the combo box can be rebuilt from its rows.
		/// </summary>
		private FavoritesList listOfFavorites = null;
		/// <summary>
		/// Created by the first FillItems that finds a selected list. Later calls reuse it by
		/// changing FavoriteListID and calling Refresh. Its row order matches the list box order.
		/// </summary>
		private FavoritesItemList listOfItems = null;
		private Media mediaType = null;
		private bool isInitialized = false;
		/// <summary>
		/// True while FillLists rebuilds the combo box. Clearing it and setting SelectedIndex both
		/// raise SelectedIndexChanged, and this flag keeps those events from loading items;
		/// FillLists then loads them once itself.
		/// </summary>
		private bool isFilling = false;

		public FavoritesListControl()
		{
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) components.Dispose();
				if (listOfItems != null) listOfItems.Dispose();
				if (listOfFavorites != null) listOfFavorites.Dispose();
				listOfItems = null;
				listOfFavorites = null;
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.listComboBox = new System.Windows.Forms.ComboBox();
			this.newLinkLabel = new System.Windows.Forms.LinkLabel();
			this.renameLinkLabel = new System.Windows.Forms.LinkLabel();
			this.removeLinkLabel = new System.Windows.Forms.LinkLabel();
			this.itemListBox = new System.Windows.Forms.ListBox();
			this.emptyLabel = new System.Windows.Forms.Label();
			this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.openMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.removeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.contextMenu.SuspendLayout();
			this.SuspendLayout();
			// 
			// listComboBox
			// 
			this.listComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.listComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.listComboBox.Location = new System.Drawing.Point(3, 3);
			this.listComboBox.Name = "listComboBox";
			this.listComboBox.Size = new System.Drawing.Size(246, 21);
			this.listComboBox.TabIndex = 0;
			this.listComboBox.SelectedIndexChanged += new System.EventHandler(this.listComboBox_SelectedIndexChanged);
			// 
			// newLinkLabel
			// 
			this.newLinkLabel.AutoSize = true;
			this.newLinkLabel.Location = new System.Drawing.Point(3, 29);
			this.newLinkLabel.Name = "newLinkLabel";
			this.newLinkLabel.TabIndex = 1;
			this.newLinkLabel.TabStop = true;
			this.newLinkLabel.Text = "New list";
			this.newLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.newLinkLabel_LinkClicked);
			// 
			// renameLinkLabel
			// 
			this.renameLinkLabel.AutoSize = true;
			this.renameLinkLabel.Location = new System.Drawing.Point(75, 29);
			this.renameLinkLabel.Name = "renameLinkLabel";
			this.renameLinkLabel.TabIndex = 2;
			this.renameLinkLabel.TabStop = true;
			this.renameLinkLabel.Text = "Rename";
			this.renameLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.renameLinkLabel_LinkClicked);
			// 
			// removeLinkLabel
			// 
			this.removeLinkLabel.AutoSize = true;
			this.removeLinkLabel.Location = new System.Drawing.Point(140, 29);
			this.removeLinkLabel.Name = "removeLinkLabel";
			this.removeLinkLabel.TabIndex = 3;
			this.removeLinkLabel.TabStop = true;
			this.removeLinkLabel.Text = "Remove list";
			this.removeLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.removeLinkLabel_LinkClicked);
			// 
			// itemListBox
			// 
			this.itemListBox.AllowDrop = true;
			this.itemListBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.itemListBox.ContextMenuStrip = this.contextMenu;
			this.itemListBox.IntegralHeight = false;
			this.itemListBox.Location = new System.Drawing.Point(3, 48);
			this.itemListBox.Name = "itemListBox";
			this.itemListBox.Size = new System.Drawing.Size(246, 409);
			this.itemListBox.TabIndex = 4;
			this.itemListBox.DoubleClick += new System.EventHandler(this.openMenuItem_Click);
			this.itemListBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.itemListBox_KeyDown);
			this.itemListBox.DragEnter += new System.Windows.Forms.DragEventHandler(this.itemListBox_DragEnter);
			this.itemListBox.DragDrop += new System.Windows.Forms.DragEventHandler(this.itemListBox_DragDrop);
			// 
			// emptyLabel
			// 
			this.emptyLabel.BackColor = System.Drawing.SystemColors.Window;
			this.emptyLabel.ForeColor = System.Drawing.SystemColors.GrayText;
			this.emptyLabel.Location = new System.Drawing.Point(10, 60);
			this.emptyLabel.Name = "emptyLabel";
			this.emptyLabel.Size = new System.Drawing.Size(230, 40);
			this.emptyLabel.TabIndex = 5;
			this.emptyLabel.Text = "Drag items from the list here to add them.";
			// 
			// contextMenu
			// 
			this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
			this.openMenuItem,
			this.removeMenuItem});
			this.contextMenu.Name = "contextMenu";
			// 
			// openMenuItem
			// 
			this.openMenuItem.Name = "openMenuItem";
			this.openMenuItem.Text = "Open";
			this.openMenuItem.Click += new System.EventHandler(this.openMenuItem_Click);
			// 
			// removeMenuItem
			// 
			this.removeMenuItem.Name = "removeMenuItem";
			this.removeMenuItem.Text = "Remove from list";
			this.removeMenuItem.Click += new System.EventHandler(this.removeMenuItem_Click);
			// 
			// FavoritesListControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.emptyLabel);
			this.Controls.Add(this.itemListBox);
			this.Controls.Add(this.listComboBox);
			this.Controls.Add(this.newLinkLabel);
			this.Controls.Add(this.renameLinkLabel);
			this.Controls.Add(this.removeLinkLabel);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "FavoritesListControl";
			this.Size = new System.Drawing.Size(252, 460);
			this.contextMenu.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		public bool IsInitialized
		{
			get { return isInitialized; }
		}

		/// <summary>
		/// Loads the user's favourites lists and shows the first one.
		/// </summary>
		public void Initialize(Media mediaType)
		{
			this.mediaType = mediaType;
			// A repeated call disposes the earlier list before loading a fresh one.
			if (listOfFavorites != null) listOfFavorites.Dispose();
			listOfFavorites = new FavoritesList();
			listOfFavorites.Open();
			isInitialized = true;
			// -1 matches no list ID, so the first list is selected.
			FillLists(-1);
		}

		/// <summary>
		/// Refills the list names and selects the list with selectedID, or the first one.
		/// </summary>
		private void FillLists(int selectedID)
		{
			try
			{
				isFilling = true;
				listComboBox.Items.Clear();
				// The default is the first list, or -1 when there are none, which leaves nothing
				// selected. A row whose ID equals selectedID replaces it. With list IDs 4, 9 and
				// 12, selectedID 9 gives index 1, and selectedID -1 gives index 0.
				int selectedIndex = (listOfFavorites.Count > 0) ? 0 : -1;
				for (int i = 0; i < listOfFavorites.Count; i++)
				{
					listComboBox.Items.Add(listOfFavorites.GetFieldAsString(i, "Name"));
					if (listOfFavorites.GetFieldAsInt(i, "ID") == selectedID)
						selectedIndex = i;
				}
				listComboBox.SelectedIndex = selectedIndex;
			}
			finally
			{
				// Reset in finally, so later user selections still load items even if filling
				// throws.
				isFilling = false;
			}
			FillItems();
		}

		private int GetSelectedListID()
		{
			// The combo index is also the row index in listOfFavorites, because FillLists adds the
			// names in row order.
			if (listComboBox.SelectedIndex < 0) return -1;
			return listOfFavorites.GetFieldAsInt(listComboBox.SelectedIndex, "ID");
		}

		private void FillItems()
		{
			itemListBox.Items.Clear();
			int listID = GetSelectedListID();
			if (listID != -1)
			{
				if (listOfItems == null)
				{
					listOfItems = new FavoritesItemList();
					// Items are loaded without picture threads.
					listOfItems.FetchPicturesInThreads = false;
					listOfItems.FavoriteListID = listID;
					listOfItems.Open();
				}
				else
				{
					listOfItems.FavoriteListID = listID;
					listOfItems.Refresh();
				}
				for (int i = 0; i < listOfItems.Count; i++)
					itemListBox.Items.Add(listOfItems.GetFieldAsString(i, "Title"));
			}
			// The hint label covers the empty list box, also when no list is selected.
			emptyLabel.Visible = (itemListBox.Items.Count == 0);
			// Rename and remove need a selected list.
			renameLinkLabel.Enabled = (listID != -1);
			removeLinkLabel.Enabled = (listID != -1);
		}

		private void listComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			if (!isFilling) FillItems();
		}

		private string AskForName(string question, string defaultName)
		{
			using (TextLineDetailForm form = new TextLineDetailForm(question, defaultName, string.Empty, false))
			{
				// Null means the dialog was cancelled, so callers can tell a cancel from any text
				// entered.
				if (form.ShowDialog() != DialogResult.OK) return null;
				return form.ItemText;
			}
		}

		private void newLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			string name = AskForName(FavoritesList.TEXT_FAVORITELISTNAME, FavoritesList.TEXT_NEWFAVORITELIST);
			if (name == null) return;
			// New returns the new list's ID, and FillLists selects that list after the reload.
			int ID = listOfFavorites.New(name);
			listOfFavorites.Refresh();
			FillLists(ID);
		}

		private void renameLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			int ID = GetSelectedListID();
			if (ID == -1) return;
			string name = AskForName(TEXT_RENAMEFAVORITELIST, (string)listComboBox.SelectedItem);
			if (name == null) return;
			listOfFavorites.Update(ID, name);
			listOfFavorites.Refresh();
			FillLists(ID);
		}

		private void removeLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			int ID = GetSelectedListID();
			if (ID == -1) return;
			if (UI.ShowQueryDialog(Favorite.QUERTY_REMOCEFAVORITELIST) != DialogResult.Yes) return;
			listOfFavorites.Remove(ID);
			listOfFavorites.Refresh();
			// After a removal the first remaining list is shown, or none if no lists are left.
			FillLists(-1);
		}

		/// <summary>
		/// Opens the selected item in its editor, locked while it is open.
		/// </summary>
		private void openMenuItem_Click(object sender, EventArgs e)
		{
			if (itemListBox.SelectedIndex < 0 || listOfItems == null) return;
			// The list box index matches the listOfItems row, so this reads the catalogue item
			// behind the selected title.
			int ID = listOfItems.GetFieldAsInt(itemListBox.SelectedIndex, "CollectionItemID");

			if (!CollectionItem.CanBrowse())
			{
				UI.ShowErrorDialog(ERROR_NOPERMISSION);
				return;
			}
			// For a locked item, ShowLockForm must return true to go on. The lock is then checked
			// again, and the editor opens only if it has been released.
			if (CollectionItem.IsLocked(ID) && !UI.ShowLockForm()) return;
			if (CollectionItem.IsLocked(ID)) return;

			// The lock is removed and disposed in finally, so it is released even if the editor
			// throws.
			Lock theLock = CollectionItem.AddLock(ID);
			try
			{
				CollectionItemFactory factory = new CollectionItemFactory();
				using (CollectionItemForm form = factory.GetFormForItem(ID))
				{
					if (form != null) form.ShowDialog();
				}
			}
			finally
			{
				CollectionItem.RemoveLock(theLock);
				theLock.Dispose();
			}
			// Reloads the titles, which the editor may have changed.
			FillItems();
		}

		private void removeMenuItem_Click(object sender, EventArgs e)
		{
			if (itemListBox.SelectedIndex < 0 || listOfItems == null) return;
			if (UI.ShowQueryDialog(FavoriteItem.QUERY_REMOVEITEM) != DialogResult.Yes) return;

			// Removes by the favourite row's own ID, not by CollectionItemID.
			using (FavoriteItem item = new FavoriteItem(listOfItems.GetFieldAsInt(itemListBox.SelectedIndex, "ID")))
				item.Remove();
			FillItems();
		}

		private void itemListBox_KeyDown(object sender, KeyEventArgs e)
		{
			// Delete and Enter reuse the menu handlers, which do their own selection checks.
			if (e.KeyCode == Keys.Delete)
				removeMenuItem_Click(sender, e);
			if (e.KeyCode == Keys.Enter)
				openMenuItem_Click(sender, e);
		}

		private static int GetDraggedItemID(DragEventArgs e)
		{
			int ID;
			if (!e.Data.GetDataPresent(DataFormats.Text)) return -1;
			// Drops that are not text, or whose text does not parse as an integer, give -1. A
			// dragged ID of -1 is therefore also treated as no item.
			if (!int.TryParse((string)e.Data.GetData(DataFormats.Text), out ID)) return -1;
			return ID;
		}

		private void itemListBox_DragEnter(object sender, DragEventArgs e)
		{
			// Copy is offered only for a valid item ID while a list is shown.
			e.Effect = (GetDraggedItemID(e) != -1 && GetSelectedListID() != -1) ? DragDropEffects.Copy : DragDropEffects.None;
		}

		/// <summary>
		/// Adds the dragged catalogue item to the shown list, unless it is already in it.
		/// </summary>
		private void itemListBox_DragDrop(object sender, DragEventArgs e)
		{
			int ID = GetDraggedItemID(e);
			if (ID == -1 || GetSelectedListID() == -1) return;

			// A selected list means FillItems has already created listOfItems. Duplicates are
			// found among its loaded rows.
			for (int i = 0; i < listOfItems.Count; i++)
			{
				if (listOfItems.GetFieldAsInt(i, "CollectionItemID") == ID)
				{
					UI.ShowErrorDialog(FavoriteItem.ERROR_ITEMALREADYEXISTS);
					return;
				}
			}
			// After the add, FillItems refreshes the rows and titles from the database.
			listOfItems.Add(ID);
			FillItems();
		}
	}
}
