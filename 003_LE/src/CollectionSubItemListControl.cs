/*
 * A panel that binds a CollectionSubItemList's DataSet to a grid and lets the user pick, create,
 * edit, detach or delete the sub-items of one parent entry. Initialize must run before any action,
 * because every action reads listOfSubItems and the parent's media type. Buttons, context-menu
 * items, keys and double-clicks all go through NewFromList, New, Edit and Remove. Each action
 * stores a row ID in IDOfSeletedRow and then calls Refresh, which reloads the list, reselects that
 * row and updates the count label, the Remove button and the empty-list label through
 * ToggleControls.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using Janus.Windows.GridEX;

namespace LE
{
	/// <summary>
	/// A user control that represents a CollectionSubItemList, implementing
	/// a grid for editing purposes.
	/// </summary>
	public class CollectionSubItemListControl : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.Label emptyListLabel;
		private Janus.Windows.GridEX.GridEX subItemListGrid;
		private System.Windows.Forms.ContextMenu contextMenu;
		private System.Windows.Forms.MenuItem addList;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem removeList;
		private System.Windows.Forms.MenuItem addFromListaddSubItemList;
		private System.Windows.Forms.MenuItem addnewItemSubItemList;
		private System.Windows.Forms.MenuItem editList;
		private System.Windows.Forms.MenuItem menuItem2;
		private Janus.Windows.EditControls.UIButton addFromListButton;
		private Janus.Windows.EditControls.UIButton addButton;
		private System.ComponentModel.IContainer components = null;
		private Janus.Windows.EditControls.UIButton removeButton;
		private System.Windows.Forms.Panel div1Panel;
		private System.Windows.Forms.Label countOfItemsLabel;
		private System.Windows.Forms.Label categoriesLabel;
		private Janus.Windows.ExplorerBar.ExplorerBar explorerBar;
		private bool isDesigning = false;

		/// <summary>
		/// When true, the four actions return at once, but the controls stay enabled.
		/// </summary>
		private bool disabled;
		/// <summary>
		/// Set by Initialize. The control takes ownership and disposes it in Dispose.
		/// </summary>
		private CollectionSubItemList listOfSubItems;

		// when we delete an attribute, we need to refresh the table, and select next item
		// so we store it here temporarily
		private int IDOfSeletedRow;
		/// <summary>
		/// Read once in Initialize from the parent entry. It limits both the pick list and the
		/// new-item form to the parent's media type.
		/// </summary>
		private Media mediaTypeOfParentItem;


		protected override void Dispose( bool disposing )
		{
			if( disposing )
				if (components != null)
					components.Dispose();
			
			// The sub-item list handed to Initialize is disposed along with the control, so
			// callers must not use it afterwards.
			if (listOfSubItems != null)
				listOfSubItems.Dispose();

			UI.ClearDataBindings(this);
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			Janus.Windows.GridEX.GridEXLayout subItemListGrid_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CollectionSubItemListControl));
			this.emptyListLabel = new System.Windows.Forms.Label();
			this.subItemListGrid = new Janus.Windows.GridEX.GridEX();
			this.contextMenu = new System.Windows.Forms.ContextMenu();
			this.addList = new System.Windows.Forms.MenuItem();
			this.addFromListaddSubItemList = new System.Windows.Forms.MenuItem();
			this.addnewItemSubItemList = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.editList = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.removeList = new System.Windows.Forms.MenuItem();
			this.addFromListButton = new Janus.Windows.EditControls.UIButton();
			this.addButton = new Janus.Windows.EditControls.UIButton();
			this.removeButton = new Janus.Windows.EditControls.UIButton();
			this.div1Panel = new System.Windows.Forms.Panel();
			this.countOfItemsLabel = new System.Windows.Forms.Label();
			this.categoriesLabel = new System.Windows.Forms.Label();
			this.explorerBar = new Janus.Windows.ExplorerBar.ExplorerBar();
			((System.ComponentModel.ISupportInitialize)(this.subItemListGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.explorerBar)).BeginInit();
			this.explorerBar.SuspendLayout();
			this.SuspendLayout();
			// 
			// emptyListLabel
			// 
			this.emptyListLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.emptyListLabel.BackColor = System.Drawing.SystemColors.Window;
			this.emptyListLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.emptyListLabel.ForeColor = System.Drawing.SystemColors.ControlDark;
			this.emptyListLabel.Location = new System.Drawing.Point(7, 67);
			this.emptyListLabel.Name = "emptyListLabel";
			this.emptyListLabel.Size = new System.Drawing.Size(246, 17);
			this.emptyListLabel.TabIndex = 104;
			this.emptyListLabel.Text = "No items to display in this list.";
			this.emptyListLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.emptyListLabel.UseMnemonic = false;
			this.emptyListLabel.Visible = false;
			// 
			// subItemListGrid
			// 
			this.subItemListGrid.AllowColumnDrag = false;
			this.subItemListGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.subItemListGrid.ColumnAutoResize = true;
			subItemListGrid_DesignTimeLayout.LayoutString = resources.GetString("subItemListGrid_DesignTimeLayout.LayoutString");
			this.subItemListGrid.DesignTimeLayout = subItemListGrid_DesignTimeLayout;
			this.subItemListGrid.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			this.subItemListGrid.FocusCellFormatStyle.BackColor = System.Drawing.SystemColors.Highlight;
			this.subItemListGrid.FocusCellFormatStyle.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.subItemListGrid.Font = new System.Drawing.Font("Verdana", 8.25F);
			this.subItemListGrid.GridLines = Janus.Windows.GridEX.GridLines.Horizontal;
			this.subItemListGrid.GroupByBoxVisible = false;
			this.subItemListGrid.Location = new System.Drawing.Point(3, 35);
			this.subItemListGrid.Name = "subItemListGrid";
			this.subItemListGrid.Size = new System.Drawing.Size(255, 106);
			this.subItemListGrid.TabIndex = 3;
			this.subItemListGrid.KeyUp += new System.Windows.Forms.KeyEventHandler(this.subItemListGrid_KeyUp);
			this.subItemListGrid.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.subItemListGrid_RowDoubleClick);
			// 
			// contextMenu
			// 
			this.contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						this.addList,
																						this.menuItem1,
																						this.editList,
																						this.menuItem2,
																						this.removeList});
			// 
			// addList
			// 
			this.addList.Index = 0;
			this.addList.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																					this.addFromListaddSubItemList,
																					this.addnewItemSubItemList});
			this.addList.Text = "Add";
			// 
			// addFromListaddSubItemList
			// 
			this.addFromListaddSubItemList.Index = 0;
			this.addFromListaddSubItemList.Text = "Pick item from list";
			this.addFromListaddSubItemList.Click += new System.EventHandler(this.addFromListaddSubItemList_Click);
			// 
			// addnewItemSubItemList
			// 
			this.addnewItemSubItemList.Index = 1;
			this.addnewItemSubItemList.Text = "Add new item...";
			this.addnewItemSubItemList.Click += new System.EventHandler(this.addnewItemSubItemList_Click);
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 1;
			this.menuItem1.Text = "-";
			// 
			// editList
			// 
			this.editList.Index = 2;
			this.editList.Text = "Edit";
			this.editList.Click += new System.EventHandler(this.editList_Click);
			// 
			// menuItem2
			// 
			this.menuItem2.Index = 3;
			this.menuItem2.Text = "-";
			// 
			// removeList
			// 
			this.removeList.Index = 4;
			this.removeList.Text = "Remove";
			this.removeList.Click += new System.EventHandler(this.removeButton_Click);
			// 
			// addFromListButton
			// 
			this.addFromListButton.Image = ((System.Drawing.Image)(resources.GetObject("addFromListButton.Image")));
			this.addFromListButton.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
			this.addFromListButton.ImageSize = new System.Drawing.Size(24, 24);
			this.addFromListButton.ImageVerticalAlignment = Janus.Windows.EditControls.ImageVerticalAlignment.Top;
			this.addFromListButton.Location = new System.Drawing.Point(8, 3);
			this.addFromListButton.Name = "addFromListButton";
			this.addFromListButton.ShowFocusRectangle = false;
			this.addFromListButton.Size = new System.Drawing.Size(30, 26);
			this.addFromListButton.TabIndex = 0;
			this.addFromListButton.ToolTipText = "Add";
			this.addFromListButton.Click += new System.EventHandler(this.addFromListButton_Click);
			// 
			// addButton
			// 
			this.addButton.Image = ((System.Drawing.Image)(resources.GetObject("addButton.Image")));
			this.addButton.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
			this.addButton.ImageSize = new System.Drawing.Size(24, 24);
			this.addButton.Location = new System.Drawing.Point(45, 4);
			this.addButton.Name = "addButton";
			this.addButton.ShowFocusRectangle = false;
			this.addButton.Size = new System.Drawing.Size(30, 24);
			this.addButton.TabIndex = 1;
			this.addButton.ToolTipText = "Add";
			this.addButton.Click += new System.EventHandler(this.addButton_Click);
			// 
			// removeButton
			// 
			this.removeButton.Image = ((System.Drawing.Image)(resources.GetObject("removeButton.Image")));
			this.removeButton.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
			this.removeButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.removeButton.Location = new System.Drawing.Point(82, 4);
			this.removeButton.Name = "removeButton";
			this.removeButton.ShowFocusRectangle = false;
			this.removeButton.Size = new System.Drawing.Size(30, 24);
			this.removeButton.TabIndex = 2;
			this.removeButton.ToolTipText = "Remove";
			this.removeButton.Click += new System.EventHandler(this.removeButton_Click);
			// 
			// div1Panel
			// 
			this.div1Panel.BackColor = System.Drawing.SystemColors.ButtonShadow;
			this.div1Panel.Location = new System.Drawing.Point(122, 8);
			this.div1Panel.Name = "div1Panel";
			this.div1Panel.Size = new System.Drawing.Size(1, 14);
			this.div1Panel.TabIndex = 25;
			// 
			// countOfItemsLabel
			// 
			this.countOfItemsLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.countOfItemsLabel.BackColor = System.Drawing.Color.Transparent;
			this.countOfItemsLabel.Location = new System.Drawing.Point(146, 9);
			this.countOfItemsLabel.Name = "countOfItemsLabel";
			this.countOfItemsLabel.Size = new System.Drawing.Size(93, 13);
			this.countOfItemsLabel.TabIndex = 26;
			this.countOfItemsLabel.Text = "x items.";
			this.countOfItemsLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// categoriesLabel
			// 
			this.categoriesLabel.AutoSize = true;
			this.categoriesLabel.BackColor = System.Drawing.Color.Transparent;
			this.categoriesLabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.categoriesLabel.Location = new System.Drawing.Point(126, 9);
			this.categoriesLabel.Name = "categoriesLabel";
			this.categoriesLabel.Size = new System.Drawing.Size(67, 13);
			this.categoriesLabel.TabIndex = 28;
			this.categoriesLabel.Text = "Sub-Items";
			// 
			// explorerBar
			// 
			this.explorerBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.explorerBar.BackgroundFormatStyle.BackColor = System.Drawing.Color.White;
			this.explorerBar.BackgroundFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(240, 237, 224);
			this.explorerBar.Controls.Add(this.categoriesLabel);
			this.explorerBar.Controls.Add(this.countOfItemsLabel);
			this.explorerBar.Controls.Add(this.div1Panel);
			this.explorerBar.Controls.Add(this.removeButton);
			this.explorerBar.Controls.Add(this.addButton);
			this.explorerBar.Controls.Add(this.addFromListButton);
			this.explorerBar.Location = new System.Drawing.Point(3, 3);
			this.explorerBar.Name = "explorerBar";
			this.explorerBar.Size = new System.Drawing.Size(255, 31);
			this.explorerBar.TabIndex = 105;
			this.explorerBar.ThemedAreas = Janus.Windows.ExplorerBar.ThemedArea.None;
			this.explorerBar.VisualStyle = Janus.Windows.ExplorerBar.VisualStyle.Office2003;
			// 
			// CollectionSubItemListControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.explorerBar);
			this.Controls.Add(this.emptyListLabel);
			this.Controls.Add(this.subItemListGrid);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "CollectionSubItemListControl";
			this.Size = new System.Drawing.Size(261, 144);
			((System.ComponentModel.ISupportInitialize)(this.subItemListGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.explorerBar)).EndInit();
			this.explorerBar.ResumeLayout(false);
			this.explorerBar.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Setting this switches the control into or out of design mode at once, through
		/// toggleDesigningState.
		/// </summary>
		public bool IsDesigning
		{
			set
			{
				isDesigning = value;
				toggleDesigningState();
			}
			get
			{
				return this.isDesigning;
			}
		}

		public bool Disabled
		{
			get {return disabled;}
			set {disabled = value;}
		}

		public CollectionSubItemListControl()
		{
			InitializeComponent();
		}

		private void subItemListGrid_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
		{
			Edit();
		}

		private void subItemListGrid_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Insert creates a new entry, while Delete only detaches the selected sub-item and
			// does not delete it.
			if (e.KeyCode == Keys.Insert) New();
			if (e.KeyCode == Keys.Delete) Remove();
		}

		private void addFromListButton_Click(object sender, System.EventArgs e)
		{
			NewFromList();
		}

		private void addButton_Click(object sender, System.EventArgs e)
		{
			New();
		}

		private void removeButton_Click(object sender, System.EventArgs e)
		{
			Remove();
		}

		private void addFromListaddSubItemList_Click(object sender, System.EventArgs e)
		{
			NewFromList();
		}

		private void addnewItemSubItemList_Click(object sender, System.EventArgs e)
		{
			New();
		}

		private void editList_Click(object sender, System.EventArgs e)
		{
			Edit();
		}

		/// <summary>
		/// Loads the parent entry only to read its media type, and disposes it straight away. The
		/// grid is bound before ToggleControls so that the count label and the empty-list label
		/// match the loaded rows.
		/// </summary>
		public void Initialize(CollectionSubItemList subItemList)
		{
			// colour the bars with appropriate Vista colouring if needed
			if (Helper.IsVista())
				explorerBar.BackgroundFormatStyle.BackColorGradient = Helper.GetVistaColour();

			subItemListGrid.ContextMenu = contextMenu;
			listOfSubItems = subItemList;

			// remember the media type of the parent item
			int parentCollectionID = listOfSubItems.ParentCollectionItemID;
			using (CollectionItem parentItem = new CollectionItem(parentCollectionID))
			{
				mediaTypeOfParentItem = parentItem.GetMediaType();
			}

			// setup data bindings
			subItemListGrid.SetDataBinding(listOfSubItems.DataSet, "");			
			ToggleControls();
		}

		
		/// <summary>
		/// Reloads the data and then tries to reselect the row whose ID is stored in
		/// IDOfSeletedRow. The busy indicator is cleared in finally, so it is reset even if the
		/// reload throws.
		/// </summary>
		public override void Refresh()
		{
			try
			{
				UI.ShowBusy(true);
				listOfSubItems.Refresh();
				UI.SelectGridRowIndexByID(subItemListGrid, IDOfSeletedRow);
				// A value of -1 means no row is remembered, so focus is left where it is.
				if (IDOfSeletedRow != -1)
					subItemListGrid.Focus();
				ToggleControls();
			}
			finally
			{
				UI.ShowBusy(false);	
			}
		}


		/// <summary>
		/// Nothing happens before Initialize, because the list is still null then. For example,
		/// with a Count of 3 the label reads "3" followed by Constants.ITEMS_COUNT, and the Remove
		/// button is enabled.
		/// </summary>
		private void ToggleControls()
		{
			if (listOfSubItems == null)
				return;

			// if there are no items left, then we should disable the remove button,
			// and show the empty list label
			if (listOfSubItems.Count < 1)
			{
				countOfItemsLabel.Text = Constants.ITEMS_EMPTY;
				removeButton.Enabled = false;
				emptyListLabel.Visible = true;
				return;
			}
			else
			{
				countOfItemsLabel.Text = listOfSubItems.Count.ToString() + Constants.ITEMS_COUNT;
				emptyListLabel.Visible = false;
				removeButton.Enabled = true; 
			}
		}

		/// <summary>
		/// In design mode the grid is unbound and the action buttons are disabled. ToggleControls
		/// runs after removeButton is re-enabled, so an empty list disables it again.
		/// </summary>
		public void toggleDesigningState()
		{
			if (isDesigning)
			{
				addFromListButton.Enabled = false;
				addButton.Enabled = false;
				removeButton.Enabled = false;
				countOfItemsLabel.Text = string.Empty;
				countOfItemsLabel.Enabled = false;
				subItemListGrid.Enabled = false;
				subItemListGrid.SetDataBinding(null, "");
			}
			else
			{
				addFromListButton.Enabled = true;
				addButton.Enabled = true;
				removeButton.Enabled = true;
				countOfItemsLabel.Enabled = true;
				ToggleControls();
				subItemListGrid.Enabled = true;

				// force the binding on
				if (listOfSubItems != null && subItemListGrid.DataSource == null)
					subItemListGrid.SetDataBinding(listOfSubItems.DataSet, "");
			}
		}


		/// <summary>
		/// The chosen ID is stored and refreshed before the checks run, so the grid may jump to
		/// that row even when the add is then refused.
		/// </summary>
		private void NewFromList()
		{
			if (disabled)
				return;

			using (CollectionItemListForm selectForm = new CollectionItemListForm( this.mediaTypeOfParentItem ))
			{
				if (selectForm.ShowDialog() == DialogResult.OK)
				{
					IDOfSeletedRow = selectForm.SelectedRowID;
					Refresh();

					// user has attempted to select itself as a sub-item
					// that's no good because it would remove all references to the master type
					if (listOfSubItems.ParentCollectionItemID == IDOfSeletedRow)
					{
						UI.ShowErrorDialog("An item cannot be added as sub-item to itself.");
						return;
					}
				
					// can't add a collection with a sub-item, because we can only track one 
					// level of parent objects, not two levels. plus the code to update the sub-item 
					// below requires it
					if (listOfSubItems.IsSubItemAParent(IDOfSeletedRow))
					{
						UI.ShowErrorDialog("This item cannot be added because it is already a collection for other items.");
						return;
					}


					try
					{
						UI.ShowBusy(true);

						// set the other collections Sub-Item attribute to this type
						listOfSubItems.UpdateParentForSubItem(IDOfSeletedRow, listOfSubItems.ParentCollectionItemID);
						
						// refresh
						Refresh();
					}
					finally
					{
						UI.ShowBusy(false);
					}
				}
			}
		}

		/// <summary>
		/// The dialog creates the entry already attached to the parent. The factory may return
		/// null, and then no dialog is shown.
		/// </summary>
		private void New()
		{
			if (disabled)
				return;

			CollectionItemForm.CloseAction action = CollectionItemForm.CloseAction.None;
			int parentCollectionID = listOfSubItems.ParentCollectionItemID;
			CollectionItemFactory factory = new CollectionItemFactory();
			using ( CollectionItemForm itemForm = factory.GetFormForNewItem( this.mediaTypeOfParentItem, parentCollectionID ) )
			{
				if (itemForm != null)
				{
					if (itemForm.ShowDialog() == DialogResult.OK)
					{
						IDOfSeletedRow = itemForm.ID;
						// The close action is kept so that a delete chosen inside the dialog runs
						// only after the form has been disposed.
						action = itemForm.FormCloseAction;
						Refresh();
					}
				}
			}
			// By this point Refresh has tried to select the new row, so RemoveItem acts on
			// whichever row is selected in the grid.
			if (action == CollectionItemForm.CloseAction.Remove)
				RemoveItem();
		}

		private void Edit()
		{
			if (disabled)
				return;

			if (listOfSubItems.Count < 1)
				return;

			// get the current row
			IDOfSeletedRow = UI.GetIDColumnForBoundList(subItemListGrid);

			if (IDOfSeletedRow != -1)
			{
				CollectionItemForm.CloseAction action = CollectionItemForm.CloseAction.None;
				CollectionItemFactory factory = new CollectionItemFactory();
				using (CollectionItemForm itemForm = factory.GetFormForItem( IDOfSeletedRow ))
				{
					if (itemForm != null)
					{
						if (itemForm.ShowDialog() == DialogResult.OK)
						{
							// Refresh the list
							action = itemForm.FormCloseAction;
							Refresh();
						}
					}
				}
				if (action == CollectionItemForm.CloseAction.Remove)
					RemoveItem();
			}
		}

		
		/// <summary>
		/// Detaches the selected sub-item from this list after asking the user, and leaves the
		/// entry itself in place. The grid refreshes only if the list reports that the removal
		/// succeeded.
		/// </summary>
		private void Remove()
		{
			if (disabled)
				return;

			if (listOfSubItems.Count < 1)
				return;


			// get the current row
			IDOfSeletedRow = UI.GetIDColumnForBoundList(subItemListGrid);

			if (IDOfSeletedRow != -1)
			{
				if (UI.ShowQueryDialog("Would you like to remove this item as a sub-item?") == DialogResult.Yes)
				{
					if (listOfSubItems.Remove(IDOfSeletedRow))
						Refresh();
				}
			}


		}


		/// <summary>
		/// Deletes the entry selected in the grid outright. This needs the role's AllowEdit field
		/// and the user's confirmation. It is public and is also called by New and Edit when their
		/// form closes with a Remove action.
		/// </summary>
		public void RemoveItem()
		{
			bool canEdit = Security.MembershipRole.GetFieldAsBool("AllowEdit");

			if (canEdit == false)
			{
				UI.ShowErrorDialog("Your membership does not have permission to perform this action.");
				return;
			}

			if (UI.ShowQueryDialog("Are you sure you want to remove this item?") != DialogResult.Yes)
				return;

			int IDOfSeletedRow = UI.GetIDColumnForBoundList(subItemListGrid);
	
			using (CollectionItem item = new CollectionItemFactory().GetObjectForItem(IDOfSeletedRow))
			{
				if (item != null)
				{
					StringList removeErrors = new StringList();
					// Any reasons for failure are collected in removeErrors and shown together in
					// one error dialog, one after another.
					if (item.Remove(ref removeErrors) == true)
						Refresh();
					else
						UI.ShowErrorDialog("This item cannot be removed because of the following reason(s):\r\n\r\n" + removeErrors.ToString());
				}//end if item != null
			}//end using CollectionItem
		}//end RemoveItem


	}
}
