/*
 * Lists the content entries of one collection item in a grid bound to the DataSet of a
 * CollectionItemContentList, and turns buttons, context-menu items, keys, double-clicks and row
 * drags into add, edit, copy, remove, re-index and reorder actions. Initialize stores the list and
 * binds it; every action dereferences that list without a null check, so Initialize has to run
 * first. Most actions open a modal form and then call Refresh, which reloads the list, reselects
 * the row whose ID is in IDOfSeletedRow and calls ToggleControls to update the count and
 * empty-list labels. The disabled flag is checked at the start of each action, and when it is set
 * the action does nothing.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using Janus.Windows.EditControls;
using Janus.Windows.CalendarCombo;

namespace LE
{
    /// <summary>
    /// The user control for hosting colletion contet items.
    /// </summary>
    public class CollectionItemContentListControl : System.Windows.Forms.UserControl
    {
        /// <summary>
        /// Initialize picks one of these headers from the parent item's media type name; print and
        /// movie lists both read Contents, and music reads Tracks.
        /// </summary>
        private const string HEADER_PRINT = "Contents";
        private const string HEADER_MUSIC = "Tracks";
        private const string HEADER_MOVIE = "Contents";
 		#region Variables

        private ContextMenu contextMenu;
        private MenuItem addContentItemList;
        private MenuItem menuItem1;
        private MenuItem editContentItemList;
        private MenuItem menuItem2;
        private MenuItem removeContentItemList;
        private GridEX contentItemListGrid;
        private System.Windows.Forms.Label emptyListLabel;
        private MenuItem ReIndexContentItemList;
        private MenuItem menuItem4;
        private Janus.Windows.ExplorerBar.ExplorerBar explorerBar;
        private Janus.Windows.EditControls.UIButton addButton;
        private Janus.Windows.EditControls.UIButton removeButton;
        private Label countOfItemsLabel;
        private System.Windows.Forms.Label contentLabel;
        private Panel div1Panel;
        private UIButton browseContentsButton;
        // Copy 
        MenuItem copyContentItemList;
        MenuItem menuItem3;
        /// <summary>
        /// Determines if the UI should be enabled/disabled.
        /// </summary>
        private bool disabled;

        /// <summary>
        /// Describes the list of contents to bind to the grid.
        /// </summary>
        private CollectionItemContentList listOfCollectionContentItems;

        /// <summary>
        /// The ID of the selcted row in the collection list.
        /// </summary>
        private int IDOfSeletedRow;

        #endregion

        #region Ctor and dtor

        public CollectionItemContentListControl()
        {
            InitializeComponent();
        }

        #region Dispose

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // Disposing the control also disposes the content list that was handed to Initialize,
            // so the caller should not use that list afterwards.
            if (listOfCollectionContentItems != null) listOfCollectionContentItems.Dispose();
            UI.ClearDataBindings(this);

            base.Dispose(disposing);
        }

        #endregion

        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// This method is required for Windows Forms designer support.
        /// Do not change the method contents inside the source code editor. The Forms designer might
        /// not be able to load this method if it was changed manually.
        /// </summary>
        private void InitializeComponent()
        {
			Janus.Windows.GridEX.GridEXLayout contentItemListGrid_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CollectionItemContentListControl));
			this.contextMenu = new System.Windows.Forms.ContextMenu();
			this.addContentItemList = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.editContentItemList = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.copyContentItemList = new System.Windows.Forms.MenuItem();
			this.menuItem3 = new System.Windows.Forms.MenuItem();
			this.ReIndexContentItemList = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.removeContentItemList = new System.Windows.Forms.MenuItem();
			this.contentItemListGrid = new Janus.Windows.GridEX.GridEX();
			this.emptyListLabel = new System.Windows.Forms.Label();
			this.explorerBar = new Janus.Windows.ExplorerBar.ExplorerBar();
			this.browseContentsButton = new Janus.Windows.EditControls.UIButton();
			this.countOfItemsLabel = new System.Windows.Forms.Label();
			this.contentLabel = new System.Windows.Forms.Label();
			this.div1Panel = new System.Windows.Forms.Panel();
			this.removeButton = new Janus.Windows.EditControls.UIButton();
			this.addButton = new Janus.Windows.EditControls.UIButton();
			((System.ComponentModel.ISupportInitialize)(this.contentItemListGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.explorerBar)).BeginInit();
			this.explorerBar.SuspendLayout();
			this.SuspendLayout();
			// 
			// contextMenu
			// 
			this.contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						this.addContentItemList,
																						this.menuItem1,
																						this.editContentItemList,
																						this.menuItem2,
																						this.copyContentItemList,
																						this.menuItem3,
																						this.ReIndexContentItemList,
																						this.menuItem4,
																						this.removeContentItemList});
			// 
			// addContentItemList
			// 
			this.addContentItemList.Index = 0;
			this.addContentItemList.Text = "Add";
			this.addContentItemList.Click += new System.EventHandler(this.addButton_Click);
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 1;
			this.menuItem1.Text = "-";
			// 
			// editContentItemList
			// 
			this.editContentItemList.Index = 2;
			this.editContentItemList.Text = "Edit";
			this.editContentItemList.Click += new System.EventHandler(this.editContentItemList_Click);
			// 
			// menuItem2
			// 
			this.menuItem2.Index = 3;
			this.menuItem2.Text = "-";
			// 
			// copyContentItemList
			// 
			this.copyContentItemList.Index = 4;
			this.copyContentItemList.Text = "Copy";
			this.copyContentItemList.Click += new System.EventHandler(this.copyContentItemList_Click);
			// 
			// menuItem3
			// 
			this.menuItem3.Index = 5;
			this.menuItem3.Text = "-";
			// 
			// ReIndexContentItemList
			// 
			this.ReIndexContentItemList.Index = 6;
			this.ReIndexContentItemList.Text = "Re-index this list";
			this.ReIndexContentItemList.Click += new System.EventHandler(this.ReIndexContentItemList_Click);
			// 
			// menuItem4
			// 
			this.menuItem4.Index = 7;
			this.menuItem4.Text = "-";
			// 
			// removeContentItemList
			// 
			this.removeContentItemList.Index = 8;
			this.removeContentItemList.Text = "Remove";
			this.removeContentItemList.Click += new System.EventHandler(this.removeButton_Click);
			// 
			// contentItemListGrid
			// 
			this.contentItemListGrid.AllowColumnDrag = false;
			this.contentItemListGrid.AllowDrop = true;
			this.contentItemListGrid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.contentItemListGrid.ColumnAutoResize = true;
			contentItemListGrid_DesignTimeLayout.LayoutString = resources.GetString("contentItemListGrid_DesignTimeLayout.LayoutString");
			this.contentItemListGrid.DesignTimeLayout = contentItemListGrid_DesignTimeLayout;
			this.contentItemListGrid.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			this.contentItemListGrid.FocusCellFormatStyle.BackColor = System.Drawing.SystemColors.Highlight;
			this.contentItemListGrid.FocusCellFormatStyle.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.contentItemListGrid.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.contentItemListGrid.GridLines = Janus.Windows.GridEX.GridLines.Horizontal;
			this.contentItemListGrid.GroupByBoxVisible = false;
			this.contentItemListGrid.Location = new System.Drawing.Point(3, 35);
			this.contentItemListGrid.Name = "contentItemListGrid";
			this.contentItemListGrid.Size = new System.Drawing.Size(255, 104);
			this.contentItemListGrid.TabIndex = 3;
			this.contentItemListGrid.TabKeyBehavior = Janus.Windows.GridEX.TabKeyBehavior.ControlNavigation;
			this.contentItemListGrid.DragOver += new System.Windows.Forms.DragEventHandler(this.contentItemListGrid_DragOver);
			this.contentItemListGrid.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.contentItemListBoxGrid_RowDoubleClick);
			this.contentItemListGrid.RowDrag += new Janus.Windows.GridEX.RowDragEventHandler(this.contentItemListGrid_RowDrag);
			this.contentItemListGrid.KeyUp += new System.Windows.Forms.KeyEventHandler(this.contentItemListGrid_KeyUp);
			this.contentItemListGrid.DragDrop += new System.Windows.Forms.DragEventHandler(this.contentItemListGrid_DragDrop);
			// 
			// emptyListLabel
			// 
			this.emptyListLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.emptyListLabel.BackColor = System.Drawing.SystemColors.Window;
			this.emptyListLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.emptyListLabel.ForeColor = System.Drawing.SystemColors.ControlDark;
			this.emptyListLabel.Location = new System.Drawing.Point(7, 67);
			this.emptyListLabel.Name = "emptyListLabel";
			this.emptyListLabel.Size = new System.Drawing.Size(244, 17);
			this.emptyListLabel.TabIndex = 106;
			this.emptyListLabel.Text = "No items to display in this list.";
			this.emptyListLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.emptyListLabel.UseMnemonic = false;
			this.emptyListLabel.Visible = false;
			// 
			// explorerBar
			// 
			this.explorerBar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.explorerBar.BackgroundFormatStyle.BackColor = System.Drawing.Color.White;
			this.explorerBar.BackgroundFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((System.Byte)(240)), ((System.Byte)(237)), ((System.Byte)(224)));
			this.explorerBar.Controls.Add(this.browseContentsButton);
			this.explorerBar.Controls.Add(this.countOfItemsLabel);
			this.explorerBar.Controls.Add(this.contentLabel);
			this.explorerBar.Controls.Add(this.div1Panel);
			this.explorerBar.Controls.Add(this.removeButton);
			this.explorerBar.Controls.Add(this.addButton);
			this.explorerBar.Location = new System.Drawing.Point(3, 3);
			this.explorerBar.Name = "explorerBar";
			this.explorerBar.Size = new System.Drawing.Size(255, 31);
			this.explorerBar.TabIndex = 107;
			this.explorerBar.ThemedAreas = Janus.Windows.ExplorerBar.ThemedArea.None;
			this.explorerBar.VisualStyle = Janus.Windows.ExplorerBar.VisualStyle.Office2003;
			// 
			// browseContentsButton
			// 
			this.browseContentsButton.Image = ((System.Drawing.Image)(resources.GetObject("browseContentsButton.Image")));
			this.browseContentsButton.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
			this.browseContentsButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.browseContentsButton.Location = new System.Drawing.Point(82, 4);
			this.browseContentsButton.Name = "browseContentsButton";
			this.browseContentsButton.ShowFocusRectangle = false;
			this.browseContentsButton.Size = new System.Drawing.Size(30, 24);
			this.browseContentsButton.TabIndex = 2;
			this.browseContentsButton.ToolTipText = "Extended List";
			this.browseContentsButton.Click += new System.EventHandler(this.browseContentsButton_Click);
			// 
			// countOfItemsLabel
			// 
			this.countOfItemsLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.countOfItemsLabel.BackColor = System.Drawing.Color.Transparent;
			this.countOfItemsLabel.Location = new System.Drawing.Point(173, 9);
			this.countOfItemsLabel.Name = "countOfItemsLabel";
			this.countOfItemsLabel.Size = new System.Drawing.Size(66, 13);
			this.countOfItemsLabel.TabIndex = 32;
			this.countOfItemsLabel.Text = "x items.";
			this.countOfItemsLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// contentLabel
			// 
			this.contentLabel.BackColor = System.Drawing.Color.Transparent;
			this.contentLabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.contentLabel.Location = new System.Drawing.Point(126, 9);
			this.contentLabel.Name = "contentLabel";
			this.contentLabel.Size = new System.Drawing.Size(70, 13);
			this.contentLabel.TabIndex = 31;
			this.contentLabel.Text = "Contents";
			// 
			// div1Panel
			// 
			this.div1Panel.BackColor = System.Drawing.SystemColors.ButtonShadow;
			this.div1Panel.Location = new System.Drawing.Point(122, 9);
			this.div1Panel.Name = "div1Panel";
			this.div1Panel.Size = new System.Drawing.Size(1, 14);
			this.div1Panel.TabIndex = 30;
			// 
			// removeButton
			// 
			this.removeButton.Image = ((System.Drawing.Image)(resources.GetObject("removeButton.Image")));
			this.removeButton.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
			this.removeButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
			this.removeButton.Location = new System.Drawing.Point(45, 4);
			this.removeButton.Name = "removeButton";
			this.removeButton.ShowFocusRectangle = false;
			this.removeButton.Size = new System.Drawing.Size(30, 24);
			this.removeButton.TabIndex = 1;
			this.removeButton.ToolTipText = "Remove";
			this.removeButton.Click += new System.EventHandler(this.removeButton_Click);
			// 
			// addButton
			// 
			this.addButton.Image = ((System.Drawing.Image)(resources.GetObject("addButton.Image")));
			this.addButton.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
			this.addButton.ImageSize = new System.Drawing.Size(24, 24);
			this.addButton.Location = new System.Drawing.Point(8, 4);
			this.addButton.Name = "addButton";
			this.addButton.ShowFocusRectangle = false;
			this.addButton.Size = new System.Drawing.Size(30, 24);
			this.addButton.TabIndex = 0;
			this.addButton.ToolTipText = "Add";
			this.addButton.Click += new System.EventHandler(this.addButton_Click);
			// 
			// CollectionItemContentListControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.explorerBar);
			this.Controls.Add(this.emptyListLabel);
			this.Controls.Add(this.contentItemListGrid);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "CollectionItemContentListControl";
			this.Size = new System.Drawing.Size(261, 142);
			((System.ComponentModel.ISupportInitialize)(this.contentItemListGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.explorerBar)).EndInit();
			this.explorerBar.ResumeLayout(false);
			this.ResumeLayout(false);
		}
        #endregion

        #region Properties

        /// <summary>
        /// Designing state
        /// </summary>
        public bool IsDesigning
        {
            get { return isDesigning; }
            // Setting the property applies the new state at once through toggleDesigningState.
            set { isDesigning = value; toggleDesigningState(); }
        }
        private System.ComponentModel.IContainer components = null;
        private bool isDesigning = false;

        #endregion

		#region Properties
		/// <summary>
		/// Only stored here. Buttons stay enabled when it is set, but every action returns at its
		/// first line, so clicks, keys and drags do nothing.
		/// </summary>
		public bool Disabled
		{
			get { return disabled; }
			set { disabled = value; }
		}

		public bool ShowBrowseButton
		{
			get { return browseContentsButton.Visible; }
			set 
			{
				// While designing, the set is ignored and the button keeps its current visibility.
				if (!isDesigning) browseContentsButton.Visible = value;
			}
		}

		#endregion

		#region Event Handlers and Drag and Drop

		
		/// <summary>
		/// Shared by the Add button and the Add context-menu item.
		/// </summary>
		private void addButton_Click(object sender, System.EventArgs e)
		{
			New();
		}
		
		/// <summary>
		/// Shared by the Edit context-menu item only; a double-click on a row reaches Edit through
		/// its own handler.
		/// </summary>
		private void editContentItemList_Click(object sender, System.EventArgs e)
		{
			Edit();
		}

      // COPY
      private void copyContentItemList_Click(object sender, System.EventArgs e)
      {
         Copy();
      }

		/// <summary>
		/// Opens the larger list window, which this control refreshes from only if that window
		/// reports a change.
		/// </summary>
		private void browseContentsButton_Click(object sender, System.EventArgs e)
		{
			ShowExtendedList();
		}	

		private void contentItemListBoxGrid_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
		{
			Edit();
		}
		
		/// <summary>
		/// A completed drop moves the dragged entry to the drop position through SwapItems.
		/// </summary>
		private void contentItemListGrid_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			SwapItems(e);
		}

		private void ReIndexContentItemList_Click(object sender, System.EventArgs e)
		{
			ReIndexList();
		}

		/// <summary>
		/// Shared by the Remove button, the Remove context-menu item and the Delete key path.
		/// </summary>
		private void removeButton_Click(object sender, System.EventArgs e)
		{
			Remove();
		}

		private void contentItemListGrid_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Insert and Delete go through the same disabled check and, for Delete, the same
			// confirmation dialog as the buttons.
			if (e.KeyCode == Keys.Insert) New();
			if (e.KeyCode == Keys.Delete) Remove();
		}
		#endregion

		#region Publics
		/// <summary>
		/// Initialize the control with the CollectionItemContentList.
		/// </summary>
		/// <param name="collectionItemContentList"></param>
		public void Initialize (CollectionItemContentList collectionItemContentList)
		{
			// On Vista the designer gradient colour of the header bar is replaced.
			if (Helper.IsVista()) explorerBar.BackgroundFormatStyle.BackColorGradient = Helper.GetVistaColour();
			
			// Any media type name other than these three leaves the designer text "Contents" in
			// place.
			if (collectionItemContentList.MediaTypeOfParentItem.Name.ToString() == "PRINT")
				contentLabel.Text = HEADER_PRINT;

			if (collectionItemContentList.MediaTypeOfParentItem.Name.ToString() == "MUSIC")
				contentLabel.Text = HEADER_MUSIC;

			if (collectionItemContentList.MediaTypeOfParentItem.Name.ToString() == "MOVIE")
				contentLabel.Text = HEADER_MOVIE;

			// The context menu is attached here, so right-clicking the grid shows nothing until
			// Initialize has run.
			contentItemListGrid.ContextMenu = contextMenu;
			listOfCollectionContentItems = collectionItemContentList;

			// The whole DataSet is bound with an empty data member.
			contentItemListGrid.SetDataBinding(listOfCollectionContentItems.DataSet,"");

			// Cleared after binding, so the list starts out unmodified whatever state it arrived
			// in.
			listOfCollectionContentItems.IsModified = false;
			ToggleControls();
		}

		/// <summary>
		/// Refreshes the list of collection items.
		/// </summary>
		public override void Refresh()
		{
			try
			{
				// Busy is switched off in the finally block, so a reload that throws does not
				// leave the indicator on.
				UI.ShowBusy(true);
				listOfCollectionContentItems.Refresh();
				UI.SelectGridRowIndexByID(contentItemListGrid, IDOfSeletedRow);
				// The grid only takes focus when a row ID is set; -1 means there is nothing to
				// return to.
				if (IDOfSeletedRow != -1) contentItemListGrid.Focus();
				ToggleControls();
			}
			finally
			{
				UI.ShowBusy(false);
			}
		}
		#endregion

		#region Publics (useful in a testing scenario)
		/// <summary>
		/// Show the selected state of the edit buttons.
		/// </summary>
		private void ToggleControls()
		{
			// Before Initialize there is no list, and the labels keep their designer text.
			if (listOfCollectionContentItems == null) return;
					
			// An empty list shows the overlay label and disables Remove. Otherwise the count
			// reads, for 12 entries, "12" followed by Constants.ITEMS_COUNT. Add is never changed
			// here.
			if (listOfCollectionContentItems.Count < 1)
			{
				countOfItemsLabel.Text = Constants.ITEMS_EMPTY;
				removeButton.Enabled = false;
				emptyListLabel.Visible = true;
			}
			else
			{
				UI.SelectGridRowIndexByID(contentItemListGrid, IDOfSeletedRow);
				contentItemListGrid.Focus();
				
				countOfItemsLabel.Text = listOfCollectionContentItems.Count.ToString() + Constants.ITEMS_COUNT;
				emptyListLabel.Visible = false;
				removeButton.Enabled = true;
			}
		}
		#endregion

		#region Private Methods
		public void toggleDesigningState()
		{
			// Designing mode disables editing and unbinds the grid, so no data shows.
			if (isDesigning)
			{
				addButton.Enabled = false;
				removeButton.Enabled = false;
				countOfItemsLabel.Text = string.Empty;
				countOfItemsLabel.Enabled = false;
				contentItemListGrid.Enabled = false;				
				contentItemListGrid.SetDataBinding(null,"");				
			}
			else
			{
				addButton.Enabled = true;
				removeButton.Enabled = true;
				countOfItemsLabel.Enabled = true;
				// Runs after Remove is re-enabled, so an empty list switches Remove off again.
				ToggleControls();
				contentItemListGrid.Enabled = true;

				// Rebinds only after Initialize has supplied a list, and only if designing mode
				// had cleared the binding.
				if (listOfCollectionContentItems != null && contentItemListGrid.DataSource == null)
					contentItemListGrid.SetDataBinding(listOfCollectionContentItems.DataSet,"");				
			}
		}

		#region Edit Methods
		/// <summary>
		/// Creates a new instance of a ContentItem object.
		/// </summary>
		private void New()
		{
			if (disabled) return;
			
			CollectionItemContentDetailForm collectionItemContentDetailForm = null;
			
			try
			{			
				// The new entry is created for the parent collection item's ID and media type.
				collectionItemContentDetailForm = CollectionItemContentDetailForm.New(listOfCollectionContentItems.CollectionItemID, listOfCollectionContentItems.MediaTypeOfParentItem);
				if (collectionItemContentDetailForm.ShowDialog() == DialogResult.OK)
				{
					// The new entry's ID is stored so that Refresh selects it.
					IDOfSeletedRow = collectionItemContentDetailForm.ID;
					Refresh();
				}
			}
			finally
			{
				// The null check covers a failure inside CollectionItemContentDetailForm.New,
				// before any form exists.
				if (collectionItemContentDetailForm != null) collectionItemContentDetailForm.Dispose();
			}
		}

		/// <summary>
		/// Edits an existing instance of a ContentItem object.
		/// </summary>
		private void Edit()
		{
			if (disabled) return;

			if (listOfCollectionContentItems.Count < 1) return;

            // Returns -1 when no grid row is current. In that case closeAction stays None, and
            // neither stepping branch below runs.
            IDOfSeletedRow = UI.GetIDColumnForBoundList(contentItemListGrid);
			CollectionItemContentDetailForm.CloseAction closeAction = CollectionItemContentDetailForm.CloseAction.None;

			if (IDOfSeletedRow != -1)
			{
				CollectionItemContentDetailForm contentDetailForm = null;

				try 
				{
					contentDetailForm = CollectionItemContentDetailForm.Open(IDOfSeletedRow, listOfCollectionContentItems.MediaTypeOfParentItem);
					if (contentDetailForm.ShowDialog() == DialogResult.OK)
						Refresh(); 
					// Read whether or not the dialog returned OK, so stepping also works after a
					// cancel.
					closeAction = contentDetailForm.FormCloseAction;
				}
				finally
				{
					if (contentDetailForm != null)
						contentDetailForm.Dispose();
				}
			}

			// Stepping forward moves the grid row and calls Edit again, so each step adds one
			// nested call. With 5 rows and position 3 selected, Row becomes 4 and item 4 opens. At
			// position 4, 4+1 is not below 5, and stepping stops.
			if (closeAction == CollectionItemContentDetailForm.CloseAction.NextItem)
			{
				int row = contentItemListGrid.SelectedItems[0].Position;
				if (row + 1 < contentItemListGrid.RowCount)
				{
					contentItemListGrid.Row = row + 1;
					Edit();
				}		
			}

			// Stepping backward mirrors the forward case and stops at position 0.
			if (closeAction == CollectionItemContentDetailForm.CloseAction.LastItem)
			{
				int row = contentItemListGrid.SelectedItems[0].Position;
				if (row > 0)
				{
					contentItemListGrid.Row = row - 1;
					Edit();
				}		


			}
		}

      /// <summary>
      /// Copys an existing instance of a ContentItem object to another collection item.
      /// </summary>
      private void Copy()
      {
         if (disabled) return;

         if (listOfCollectionContentItems.Count < 1)
            return;

         IDOfSeletedRow = UI.GetIDColumnForBoundList(contentItemListGrid);

         if (IDOfSeletedRow != -1)
         {

            CollectionItemContentCopyForm collectionItemContentCopy = new CollectionItemContentCopyForm(IDOfSeletedRow,
               listOfCollectionContentItems.MediaTypeOfParentItem);
            try
            {
               // The dialog result is ignored; the list is refreshed after every copy dialog.
               collectionItemContentCopy.ShowDialog();
               Refresh();
            }
            finally
            {
               if (collectionItemContentCopy != null)
                  collectionItemContentCopy.Dispose();
            }
         }
      }

		/// <summary>
		/// Removes an item from the list of content items.
		/// </summary>
		private void Remove()
		{
			if (disabled) return;

			if (listOfCollectionContentItems.Count < 1) return;
			IDOfSeletedRow = UI.GetIDColumnForBoundList(contentItemListGrid);
			// The prior row's ID is captured before removal, while that row can still be found
			// from the current one.
			int idOfPriorRow = UI.GetIDOfPriorRowForBoundList(contentItemListGrid);

			if (IDOfSeletedRow != -1)
			{
				if (UI.ShowQueryDialog("Would you like to remove this content?") == DialogResult.Yes) 
				{
					// Remove the item from the list
					if (listOfCollectionContentItems.Remove(IDOfSeletedRow))
					{
						// With no prior row, the removed entry's ID stays in IDOfSeletedRow for
						// Refresh.
						if (idOfPriorRow != -1) IDOfSeletedRow = idOfPriorRow;
						Refresh();
					}
				}
			}
		}

		/// <summary>
		/// Re-index the entire list of items.
		/// </summary>
		private void ReIndexList()
		{
			if (disabled) return;

			if (listOfCollectionContentItems.Count < 1) return;

			// Only an explicit No cancels; any other answer goes on to re-index.
			if (UI.ShowQueryDialog("Do you want to re-order each item's index in this list sequentially?") == DialogResult.No) return;
				
			UI.ShowBusy(true);
			listOfCollectionContentItems.ReIndexItemsInList();
			UI.ShowBusy(false);

			// Reloads the list so the grid shows the new sequential indexes.
			Refresh();
		}
		#endregion

		#region Drag and Drop Methods
		/// <summary>
		/// The drag carries the current row's DataRow object, which DragOver and SwapItems expect
		/// to be a DataRowView.
		/// </summary>
		private void contentItemListGrid_RowDrag(object sender, Janus.Windows.GridEX.RowDragEventArgs e)
		{
			// If disabled, do nothing.
			if (disabled) return;
			
			// The data that's being passed around is actually the entire row, ugh.
			contentItemListGrid.DoDragDrop(contentItemListGrid.GetRow().DataRow, 
				DragDropEffects.Copy | DragDropEffects.Move);
		}

		private void contentItemListGrid_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
		{
			if (disabled) return;

			// Payloads that are not a DataRowView leave the effect unchanged, so the grid refuses
			// them.
			if (e.Data.GetDataPresent(typeof(DataRowView)))
			{
				e.Effect = DragDropEffects.Copy | DragDropEffects.Move;
				Point clientPoint = new Point();
				clientPoint = contentItemListGrid.PointToClient(new Point(e.X, e.Y));

				// Tried available methods (e.g. GridArea, above/below) to refresh
				// grid while dragging.  Had to do this manually instead.
				switch (contentItemListGrid.HitTest(clientPoint.X,clientPoint.Y))
				{
					// Hovering over the column header scrolls the grid up one row for each
					// DragOver event.
					case Janus.Windows.GridEX.GridArea.ColumnHeader:
						contentItemListGrid.FirstRow = contentItemListGrid.FirstRow - 1;
						break;
					case Janus.Windows.GridEX.GridArea.Row:
						Rectangle gridRect = new Rectangle();
						gridRect = contentItemListGrid.ClientRectangle;
						// Hovering within the bottom 8 pixels scrolls down one row. With a client
						// height of 104, Y values 97 to 103 trigger the scroll.
						if (clientPoint.Y < gridRect.Bottom && 
							clientPoint.Y > gridRect.Bottom - 8)
							contentItemListGrid.FirstRow = contentItemListGrid.FirstRow + 1;
						break;
				}
			}
		}
		private void SwapItems(DragEventArgs e)
		{
			if (disabled) return;

			if (e.Data.GetDataPresent(typeof(DataRowView))) 
			{
				Point clientPoint = new Point();
				clientPoint = contentItemListGrid.PointToClient(new Point(e.X, e.Y));
				
				// Get the drop destination
				int rowPositionOfDropDestination = contentItemListGrid.RowPositionFromPoint(clientPoint.X, clientPoint.Y);
				if (rowPositionOfDropDestination < 0) return;
				DataRowView rowViewOfDropDestination = 
					(DataRowView) contentItemListGrid.GetRow(rowPositionOfDropDestination).DataRow;
				// Source and destination are given to ShiftItems as their IndexInItem column
				// values, not as grid positions.
				int indexOfDropDestination = Convert.ToInt32(rowViewOfDropDestination["IndexInItem"]);
									
				// Get the drag source
				DataRowView rowViewOfDragSource = e.Data.GetData(typeof(DataRowView)) as DataRowView;
				// After ShiftItems, only the list's own Refresh runs, not this control's Refresh.
				// The count label and row reselection are therefore not redone after a drop.
				int indexOfDragSource = Convert.ToInt32(rowViewOfDragSource["IndexInItem"]);

				// Select the object
                IDOfSeletedRow = UI.GetIDColumnForBoundList(contentItemListGrid);

				// Do the database shuffle!
				listOfCollectionContentItems.ShiftItems(indexOfDragSource, indexOfDropDestination);

				// Refresh the list...
				listOfCollectionContentItems.Refresh();											
			}
		}

		/// <summary>
		/// Show the popup extended list of collection items attached to this work item.
		/// </summary>
		private void ShowExtendedList()
		{
			// Unlike the edit actions, this opens even when the control is disabled.
			CollectionItemContentListForm collectionItemContentListForm = new CollectionItemContentListForm(listOfCollectionContentItems);
			try
			{
				collectionItemContentListForm.ShowDialog();
						
				// Only a change reported by the extended list window triggers a reload here.
				if (collectionItemContentListForm.IsModified)
					Refresh();

			}
			finally
			{
				if (collectionItemContentListForm != null)
					collectionItemContentListForm.Dispose();
			}
		}
		#endregion

		#endregion
    }
}
