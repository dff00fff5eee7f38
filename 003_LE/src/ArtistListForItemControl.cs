/*
 * Shows and edits the contributor links of one catalogue item inside a small composite panel.
 * Initialize has to run first: it stores the link list, media and parent type, binds the grid and
 * the role combo, and creates the fonts for the quick-add hint. After that, every edit path
 * (detail dialog, quick-add, remove, re-index, the larger view) changes the link list and then
 * calls Refresh. Refresh reloads the data, updates the count label and empty-state label,
 * reapplies the sort, and reselects the row whose ID is stored in IDOfSeletedRow. Drag and drop
 * reorders entries only while the grid is sorted by IndexInList.
 */
using System;
using System.Data;
using System.Windows.Forms;
using Janus.Windows.GridEX;
using System.Drawing;

namespace LE
{
	#region Class ArtistListForItemControl
	/// <summary>
	/// A composite control that includes a combobox to choose roles, a text box that
	/// suggests artists' names with autocompletion, and a list displaying the artists
	/// linked to this item. There are also buttons to add and remove a link.
	/// </summary>
	public class ArtistListForItemControl : System.Windows.Forms.UserControl
	{
        #region Constants
        /// <summary>
        /// This text fills the empty quick-add box as an italic grey hint. ClearQuickAddBox removes
        /// the box text only when it matches this string exactly, so a real name is never cleared
        /// on focus.
        /// </summary>
        private const string TEXT_QUICKADD = "Enter artist's name...";
        #endregion

        #region Interface Controls
        private System.Windows.Forms.TextBox artistNameTextBox;
		private System.Windows.Forms.ComboBox artistRolesComboBox;
		private System.Windows.Forms.Label emptyArtistLabel;
		private System.Windows.Forms.ContextMenu contextMenu;
		private System.Windows.Forms.MenuItem addArtistLinkList;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem editArtistLinkList;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem removeArtistLinkList;
		private Janus.Windows.ExplorerBar.ExplorerBar explorerBar;
		private System.Windows.Forms.Label countOfItemsLabel;
		private System.Windows.Forms.Label artistsLabel;
        private System.Windows.Forms.Panel div1Panel;
		private Janus.Windows.EditControls.UIButton removeButton;
		private Janus.Windows.EditControls.UIButton addButton;
		private System.Windows.Forms.Button insertButton;
        private System.Windows.Forms.ToolTip toolTip;
		private Janus.Windows.GridEX.GridEX artistListGrid;
		private Janus.Windows.EditControls.UIButton browseArtistsButton;
        private System.Windows.Forms.MenuItem menuItem3;
        private System.Windows.Forms.MenuItem viewListArtistLinkList;
        private System.Windows.Forms.MenuItem reindexArtistLinkList;
        private System.Windows.Forms.MenuItem menuItem4;
        #endregion

        #region Private fields
        /// <summary>
        /// Owns the tooltip. Dispose releases it together with the fonts and lists below.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private bool isDesigning = false;
        private bool disabled = false;
        private bool showExpanded = false;
		/// <summary>
		/// Holds the list given to Initialize. Dispose disposes it, so the control owns this list
		/// from then on. The larger view receives the same object, so its changes apply to this
		/// list.
		/// </summary>
		private ArtistLinkList listOfLinkedArtists;
		private Media mediaTypeOfCollectionItem;
		private CodeList listOfRoles;
		/// <summary>
		/// Stored only so it can be passed on to the detail and extended-list forms.
		/// </summary>
		private ArtistLink.ArtistTypes artistTypeOfParentItem;
        /// <summary>
        /// Both fonts are created in Initialize from the control's font. The quick-add box switches
        /// between them, so Initialize must run before the box can take focus.
        /// </summary>
        private System.Drawing.Font hintFont;
        private System.Drawing.Font normalFont;
        /// <summary>
        /// Holds the ID of the row to reselect after a refresh. New, Edit, Remove and SwapItems set
        /// it. ToggleControls reads it only when it is above zero, so the default of 0 selects
        /// nothing.
        /// </summary>
        private int IDOfSeletedRow;
		#endregion

        #region Construction and destruction
        /// <summary>
        /// Basic constructor.
        /// </summary>
		public ArtistListForItemControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}
		#endregion

        #region Dispose
        protected override void Dispose( bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            if (hintFont != null) hintFont.Dispose();
            if (normalFont != null) normalFont.Dispose();

            // The link list and the role list are disposed even when disposing is false, because
            // the control owns both.
            if (listOfLinkedArtists!=null) listOfLinkedArtists.Dispose();
            if (listOfRoles != null) listOfRoles.Dispose();
            UI.ClearDataBindings(this);
            base.Dispose( disposing );
        }
        #endregion

        #region Designer generated code
        /// <summary>
        /// Besides the layout, this wires the Edit menu item to the same handler as a double-click,
        /// and the "View as extended list" item to the browse button's handler.
        /// </summary>
        private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ArtistListForItemControl));
            Janus.Windows.GridEX.GridEXLayout artistListGrid_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.artistNameTextBox = new System.Windows.Forms.TextBox();
            this.artistRolesComboBox = new System.Windows.Forms.ComboBox();
            this.emptyArtistLabel = new System.Windows.Forms.Label();
            this.contextMenu = new System.Windows.Forms.ContextMenu();
            this.addArtistLinkList = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.editArtistLinkList = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.removeArtistLinkList = new System.Windows.Forms.MenuItem();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.reindexArtistLinkList = new System.Windows.Forms.MenuItem();
            this.menuItem4 = new System.Windows.Forms.MenuItem();
            this.viewListArtistLinkList = new System.Windows.Forms.MenuItem();
            this.explorerBar = new Janus.Windows.ExplorerBar.ExplorerBar();
            this.browseArtistsButton = new Janus.Windows.EditControls.UIButton();
            this.countOfItemsLabel = new System.Windows.Forms.Label();
            this.artistsLabel = new System.Windows.Forms.Label();
            this.div1Panel = new System.Windows.Forms.Panel();
            this.removeButton = new Janus.Windows.EditControls.UIButton();
            this.addButton = new Janus.Windows.EditControls.UIButton();
            this.insertButton = new System.Windows.Forms.Button();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.artistListGrid = new Janus.Windows.GridEX.GridEX();
            ((System.ComponentModel.ISupportInitialize)(this.explorerBar)).BeginInit();
            this.explorerBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.artistListGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // artistNameTextBox
            // 
            this.artistNameTextBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.artistNameTextBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.artistNameTextBox.Location = new System.Drawing.Point(3, 35);
            this.artistNameTextBox.MinimumSize = new System.Drawing.Size(4, 21);
            this.artistNameTextBox.Name = "artistNameTextBox";
            this.artistNameTextBox.Size = new System.Drawing.Size(131, 21);
            this.artistNameTextBox.TabIndex = 3;
            this.artistNameTextBox.TextChanged += new System.EventHandler(this.artistNameTextBox_TextChanged);
            this.artistNameTextBox.Leave += new System.EventHandler(this.artistNameTextBox_Leave);
            this.artistNameTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.artistNameTextBox_KeyUp);
            this.artistNameTextBox.Enter += new System.EventHandler(this.artistNameTextBox_Enter);
            // 
            // artistRolesComboBox
            // 
            this.artistRolesComboBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.artistRolesComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.artistRolesComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.artistRolesComboBox.FormattingEnabled = true;
            this.artistRolesComboBox.Location = new System.Drawing.Point(136, 35);
            this.artistRolesComboBox.Name = "artistRolesComboBox";
            this.artistRolesComboBox.Size = new System.Drawing.Size(60, 21);
            this.artistRolesComboBox.TabIndex = 4;
            // 
            // emptyArtistLabel
            // 
            this.emptyArtistLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.emptyArtistLabel.BackColor = System.Drawing.SystemColors.Window;
            this.emptyArtistLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.emptyArtistLabel.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.emptyArtistLabel.Location = new System.Drawing.Point(9, 89);
            this.emptyArtistLabel.Name = "emptyArtistLabel";
            this.emptyArtistLabel.Size = new System.Drawing.Size(201, 17);
            this.emptyArtistLabel.TabIndex = 99;
            this.emptyArtistLabel.Text = "No items to display in this list.";
            this.emptyArtistLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.emptyArtistLabel.UseMnemonic = false;
            this.emptyArtistLabel.Visible = false;
            // 
            // contextMenu
            // 
            this.contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.addArtistLinkList,
            this.menuItem1,
            this.editArtistLinkList,
            this.menuItem2,
            this.removeArtistLinkList,
            this.menuItem3,
            this.reindexArtistLinkList,
            this.menuItem4,
            this.viewListArtistLinkList});
            // 
            // addArtistLinkList
            // 
            this.addArtistLinkList.Index = 0;
            this.addArtistLinkList.Text = "Add";
            this.addArtistLinkList.Click += new System.EventHandler(this.addButton_Click);
            // 
            // menuItem1
            // 
            this.menuItem1.Index = 1;
            this.menuItem1.Text = "-";
            // 
            // editArtistLinkList
            // 
            this.editArtistLinkList.Index = 2;
            this.editArtistLinkList.Text = "Edit";
            this.editArtistLinkList.Click += new System.EventHandler(this.artistListBox_DoubleClick);
            // 
            // menuItem2
            // 
            this.menuItem2.Index = 3;
            this.menuItem2.Text = "-";
            // 
            // removeArtistLinkList
            // 
            this.removeArtistLinkList.Index = 4;
            this.removeArtistLinkList.Text = "Remove";
            this.removeArtistLinkList.Click += new System.EventHandler(this.removeArtistLinkList_Click);
            // 
            // menuItem3
            // 
            this.menuItem3.Index = 5;
            this.menuItem3.Text = "-";
            // 
            // reindexArtistLinkList
            // 
            this.reindexArtistLinkList.Index = 6;
            this.reindexArtistLinkList.Text = "Re-index this list";
            this.reindexArtistLinkList.Click += new System.EventHandler(this.reindexArtistLinkList_Click);
            // 
            // menuItem4
            // 
            this.menuItem4.Index = 7;
            this.menuItem4.Text = "-";
            // 
            // viewListArtistLinkList
            // 
            this.viewListArtistLinkList.Index = 8;
            this.viewListArtistLinkList.Text = "View as extended list";
            this.viewListArtistLinkList.Click += new System.EventHandler(this.browseArtistsButton_Click);
            // 
            // explorerBar
            // 
            this.explorerBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.explorerBar.BackgroundFormatStyle.BackColor = System.Drawing.Color.White;
            this.explorerBar.BackgroundFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(237)))), ((int)(((byte)(224)))));
            this.explorerBar.Controls.Add(this.browseArtistsButton);
            this.explorerBar.Controls.Add(this.countOfItemsLabel);
            this.explorerBar.Controls.Add(this.artistsLabel);
            this.explorerBar.Controls.Add(this.div1Panel);
            this.explorerBar.Controls.Add(this.removeButton);
            this.explorerBar.Controls.Add(this.addButton);
            this.explorerBar.Location = new System.Drawing.Point(3, 3);
            this.explorerBar.Name = "explorerBar";
            this.explorerBar.Size = new System.Drawing.Size(219, 31);
            this.explorerBar.TabIndex = 0;
            this.explorerBar.TabStop = false;
            this.explorerBar.ThemedAreas = Janus.Windows.ExplorerBar.ThemedArea.None;
            this.explorerBar.VisualStyle = Janus.Windows.ExplorerBar.VisualStyle.Office2003;
            // 
            // browseArtistsButton
            // 
            this.browseArtistsButton.Image = ((System.Drawing.Image)(resources.GetObject("browseArtistsButton.Image")));
            this.browseArtistsButton.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
            this.browseArtistsButton.ImeMode = System.Windows.Forms.ImeMode.NoControl;
            this.browseArtistsButton.Location = new System.Drawing.Point(82, 4);
            this.browseArtistsButton.Name = "browseArtistsButton";
            this.browseArtistsButton.ShowFocusRectangle = false;
            this.browseArtistsButton.Size = new System.Drawing.Size(30, 24);
            this.browseArtistsButton.TabIndex = 2;
            this.browseArtistsButton.ToolTipText = "Extended List";
            this.browseArtistsButton.Click += new System.EventHandler(this.browseArtistsButton_Click);
            // 
            // countOfItemsLabel
            // 
            this.countOfItemsLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.countOfItemsLabel.BackColor = System.Drawing.Color.Transparent;
            this.countOfItemsLabel.Location = new System.Drawing.Point(151, 9);
            this.countOfItemsLabel.Name = "countOfItemsLabel";
            this.countOfItemsLabel.Size = new System.Drawing.Size(54, 13);
            this.countOfItemsLabel.TabIndex = 17;
            this.countOfItemsLabel.Text = "x items.";
            this.countOfItemsLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // artistsLabel
            // 
            this.artistsLabel.BackColor = System.Drawing.Color.Transparent;
            this.artistsLabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.artistsLabel.Location = new System.Drawing.Point(126, 9);
            this.artistsLabel.Name = "artistsLabel";
            this.artistsLabel.Size = new System.Drawing.Size(54, 13);
            this.artistsLabel.TabIndex = 16;
            this.artistsLabel.Text = "Artists";
            // 
            // div1Panel
            // 
            this.div1Panel.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.div1Panel.Location = new System.Drawing.Point(122, 9);
            this.div1Panel.Name = "div1Panel";
            this.div1Panel.Size = new System.Drawing.Size(1, 14);
            this.div1Panel.TabIndex = 10;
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
            this.removeButton.Click += new System.EventHandler(this.removeArtistLinkList_Click);
            // 
            // addButton
            // 
            this.addButton.Image = ((System.Drawing.Image)(resources.GetObject("addButton.Image")));
            this.addButton.ImageHorizontalAlignment = Janus.Windows.EditControls.ImageHorizontalAlignment.Center;
            this.addButton.Location = new System.Drawing.Point(8, 4);
            this.addButton.Name = "addButton";
            this.addButton.ShowFocusRectangle = false;
            this.addButton.Size = new System.Drawing.Size(30, 24);
            this.addButton.TabIndex = 0;
            this.addButton.ToolTipText = "Add";
            this.addButton.Click += new System.EventHandler(this.addButton_Click);
            // 
            // insertButton
            // 
            this.insertButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.insertButton.Image = ((System.Drawing.Image)(resources.GetObject("insertButton.Image")));
            this.insertButton.Location = new System.Drawing.Point(198, 34);
            this.insertButton.Name = "insertButton";
            this.insertButton.Size = new System.Drawing.Size(25, 23);
            this.insertButton.TabIndex = 5;
            this.toolTip.SetToolTip(this.insertButton, "Insert");
            this.insertButton.UseVisualStyleBackColor = true;
            this.insertButton.Click += new System.EventHandler(this.insertButton_Click);
            // 
            // artistListGrid
            // 
            this.artistListGrid.AllowColumnDrag = false;
            this.artistListGrid.AllowDrop = true;
            this.artistListGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.artistListGrid.ColumnAutoResize = true;
            artistListGrid_DesignTimeLayout.LayoutString = resources.GetString("artistListGrid_DesignTimeLayout.LayoutString");
            this.artistListGrid.DesignTimeLayout = artistListGrid_DesignTimeLayout;
            this.artistListGrid.FocusCellFormatStyle.BackColor = System.Drawing.SystemColors.Highlight;
            this.artistListGrid.FocusCellFormatStyle.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.artistListGrid.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.artistListGrid.GridLines = Janus.Windows.GridEX.GridLines.Horizontal;
            this.artistListGrid.GroupByBoxVisible = false;
            this.artistListGrid.GroupRowFormatStyle.FontBold = Janus.Windows.GridEX.TriState.True;
            this.artistListGrid.HideColumnsWhenGrouped = Janus.Windows.GridEX.InheritableBoolean.False;
            this.artistListGrid.Location = new System.Drawing.Point(3, 57);
            this.artistListGrid.Name = "artistListGrid";
            this.artistListGrid.Size = new System.Drawing.Size(219, 122);
            this.artistListGrid.TabIndex = 6;
            this.artistListGrid.TabKeyBehavior = Janus.Windows.GridEX.TabKeyBehavior.ControlNavigation;
            this.artistListGrid.DoubleClick += new System.EventHandler(this.artistListGrid_DoubleClick);
            this.artistListGrid.DragOver += new System.Windows.Forms.DragEventHandler(this.artistListGrid_DragOver);
            this.artistListGrid.RowDrag += new Janus.Windows.GridEX.RowDragEventHandler(this.artistListGrid_RowDrag);
            this.artistListGrid.KeyUp += new System.Windows.Forms.KeyEventHandler(this.artistListGrid_KeyUp);
            this.artistListGrid.DragDrop += new System.Windows.Forms.DragEventHandler(this.artistListGrid_DragDrop);
            // 
            // ArtistListForItemControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.emptyArtistLabel);
            this.Controls.Add(this.artistListGrid);
            this.Controls.Add(this.insertButton);
            this.Controls.Add(this.explorerBar);
            this.Controls.Add(this.artistRolesComboBox);
            this.Controls.Add(this.artistNameTextBox);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.Name = "ArtistListForItemControl";
            this.Size = new System.Drawing.Size(225, 182);
            ((System.ComponentModel.ISupportInitialize)(this.explorerBar)).EndInit();
            this.explorerBar.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.artistListGrid)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

        #region Properties
        /// <summary>
        /// This property turns on and off the controls. Used when the host form
        /// is viewing a new instance of an object.
        /// </summary>
        public bool IsDesigning
        {
            get { return this.isDesigning; }
            set
            {
                // The field is set before toggleDesigningState runs, because that method branches
                // on it.
                this.isDesigning = value;
                toggleDesigningState();
            }
        }
        /// <summary>
        /// This property turns on or off user initiated changes to the list. The list
        /// is always populated.
        /// </summary>
        public bool Disabled
        {
            get { return this.disabled; }
            set
            {
                this.disabled = value;
            }
        }
        /// <summary>
        /// Shows comprehensive details in the list.
        /// </summary>
        public bool ShowExpanded
        {
            get { return this.showExpanded; }
            set
            {
                // Read only inside Initialize, where it adds grouping by RoleType. Setting it
                // after Initialize has no effect on the grid.
                this.showExpanded = value;
            }
        }
        /// <summary>
        /// Gets or sets whether the browse button is visible.
        /// </summary>
        public bool ShowBrowseButton
        {
            get { return this.browseArtistsButton.Visible; }
            // While IsDesigning is true the setter is ignored, so the button keeps whatever
            // visibility it already had.
            set { if (!this.isDesigning) this.browseArtistsButton.Visible = value; }
        }
        #endregion

        #region Events

        #region Events - Controls
        private void artistListBox_DoubleClick(object sender, System.EventArgs e)
		{Edit();}

		private void addButton_Click(object sender, System.EventArgs e)
		{New();}

		private void artistListGrid_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			// use low level drag and drop because DragDrop events don't natively work
			// in a janus grid.
			if (!this.artistListGrid.Tables[0].Columns["IndexInList"].IsSorted) return;
			SwapItems(e);
		}
		private void artistListGrid_DragOver(object sender, System.Windows.Forms.DragEventArgs e)
		{
			if (disabled) return;
			if (!this.artistListGrid.Tables[0].Columns["IndexInList"].IsSorted) return;
			// Only rows started by artistListGrid_RowDrag carry a DataRowView, so other drag data
			// gets no drop effect.
			if (e.Data.GetDataPresent(typeof(DataRowView)))
			{
				e.Effect = DragDropEffects.Copy | DragDropEffects.Move;
				System.Drawing.Point clientPoint = new System.Drawing.Point();
				clientPoint = this.artistListGrid.PointToClient(new System.Drawing.Point(e.X, e.Y));
				switch(this.artistListGrid.HitTest(clientPoint.X, clientPoint.Y))
				{
					case Janus.Windows.GridEX.GridArea.ColumnHeader:
						// Auto-scroll: hovering over the header scrolls up one row per DragOver
						// event.
						this.artistListGrid.FirstRow = this.artistListGrid.FirstRow-1;
						break;
					case Janus.Windows.GridEX.GridArea.Records:
						Rectangle clientRectangle = new Rectangle();
						clientRectangle = this.artistListGrid.ClientRectangle;
						// Hovering within the bottom 8 pixels of the grid scrolls down one row, so
						// targets below the visible area can be reached.
						if(clientPoint.Y < clientRectangle.Bottom && clientPoint.Y > (clientRectangle.Bottom - 8))
							this.artistListGrid.FirstRow = this.artistListGrid.FirstRow+1;
						break;
				}
			}
		}

        private void artistListGrid_RowDrag(object sender, Janus.Windows.GridEX.RowDragEventArgs e)
		{
			if (disabled) return;
			if (!this.artistListGrid.Tables[0].Columns["IndexInList"].IsSorted) return;
			// use low level drag and drop because DragDrop events don't natively work
			// in a janus grid.
			artistListGrid.DoDragDrop(this.artistListGrid.GetRow().DataRow,
				DragDropEffects.Copy | DragDropEffects.Move);
		}

		private void reindexArtistLinkList_Click(object sender, System.EventArgs e)
		{ReIndexList();}

		private void browseArtistsButton_Click(object sender, System.EventArgs e)
		{ShowExtendedList();}

        private void artistNameTextBox_Enter(object sender, System.EventArgs e)
        {ClearQuickAddBox();}

        private void artistNameTextBox_Leave(object sender, System.EventArgs e)
        { InitializeQuickAddBox(); }

        private void artistNameTextBox_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {if (e.KeyCode == Keys.Return) NewArtistAndLink();}

		private void artistNameTextBox_TextChanged(object sender, System.EventArgs e)
		{GetArtistList();}

		private void removeArtistLinkList_Click(object sender, System.EventArgs e)
		{Remove();}

		private void insertButton_Click(object sender, System.EventArgs e)
		{NewArtistAndLink();}

        private void artistListGrid_DoubleClick(object sender, System.EventArgs e)
        { Edit(); }

		private void artistListGrid_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Insert) New();
			if (e.KeyCode == Keys.Delete) Remove();
            // F5 calls this control's Refresh override, which reloads the data rather than only
            // repainting.
            if (e.KeyCode == Keys.F5) Refresh();
		}

		private void artistListBox_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Delete) Remove();
			if (e.KeyCode == Keys.Insert) New();
		}
        #endregion

        #endregion

        #region Methods

        /// <summary>
        /// Initialises the control.
        /// </summary>
        /// <param name="linkedArtistList">The collection of artist links to be shown.</param>
        /// <param name="artistType">The enumerated type of the parent item.</param>
        /// <param name="media">The media type of the parent item.</param>
        public void Initialize(ArtistLinkList linkedArtistList, ArtistLink.ArtistTypes artistType, Media media)
        {
            if (Helper.IsVista()) this.explorerBar.BackgroundFormatStyle.BackColorGradient = Helper.GetVistaColour();

            // Setup fonts
            hintFont = new Font(this.Font, FontStyle.Italic);
            // Initialize creates new fonts on every call, and only the last pair is released in
            // Dispose.
            normalFont = new Font(this.Font, FontStyle.Regular);

            // Hide role type if media is PRINT
            if (media.Name == "PRINT")
            {
                // For the media named "PRINT" the role column is hidden, but roles are still
                // loaded into the combo below.
                this.artistListGrid.Tables[0].Columns["RoleType"].Visible = false;
            }

			// Set grouping for grid
			if (showExpanded) 
			{
				this.artistListGrid.Tables[0].Groups.Add("RoleType");
			}

            this.artistListGrid.ContextMenu = contextMenu;		// Attach the context menu to the grid
            // The list is assigned before UpdateSortOrder is called, because that method calls
            // HasIndexes on it.
            this.listOfLinkedArtists = linkedArtistList;
            this.mediaTypeOfCollectionItem = media;
            this.artistTypeOfParentItem = artistType;

            // Bind the grid to the data and update the formatting
            artistListGrid.SetDataBinding(this.listOfLinkedArtists.DataSet, "");
            UpdateSortOrder();

            // Initialize the list of roles
            listOfRoles = new CodeList(Code.CodeTypes.Role, media);
            listOfRoles.Open();

            // Bind the roles list to the combo control
            UI.BindToControl(
                listOfRoles,
                "Description",
                "ID",
                null,
                "",
                artistRolesComboBox);

            // Setup the quick add and toggle controls
            InitializeQuickAddBox();
            ToggleControls();
		}

        private void InitializeQuickAddBox()
        {
            if (this.artistNameTextBox.Text == string.Empty)
            {
                // Setting the hint text raises TextChanged, so GetArtistList also runs with the
                // hint string.
                this.artistNameTextBox.Font = hintFont;
                this.artistNameTextBox.ForeColor = SystemColors.ControlDarkDark;
                this.artistNameTextBox.Text = TEXT_QUICKADD;
            }
        }

        private void ClearQuickAddBox()
        {
            if (this.artistNameTextBox.Text == TEXT_QUICKADD)
            {
                this.artistNameTextBox.Font = normalFont;
                this.artistNameTextBox.ForeColor = SystemColors.ControlText;
                this.artistNameTextBox.Text = string.Empty;
            }
        }

        /// <summary>
        /// Refreshes the controls.
        /// </summary>
        public override void Refresh()
        {
			try
			{
				// The try/finally turns the busy indicator off even if a reload throws.
				UI.ShowBusy(true);
				// Data is reloaded before ToggleControls and UpdateSortOrder because both read its
				// count and indexes.
				listOfLinkedArtists.Refresh();
				listOfRoles.Refresh();
				ToggleControls();
				UpdateSortOrder();
                // Focus ends on the grid. NewArtistAndLink moves it back to the text box
                // afterwards.
                artistListGrid.Focus();
			}
			finally
			{UI.ShowBusy(false);}
        }

        /// <summary>
        /// Alters the sortoption on the list, depending on whether the artists has indexes.
        /// </summary>
        private void UpdateSortOrder()
        {
            // If the artist has indexes, alter the grid view.
            Janus.Windows.GridEX.GridEXColumn indexInList;
            if (listOfLinkedArtists.HasIndexes())
            {
                indexInList = artistListGrid.Tables[0].Columns["IndexInList"];
                // Returning when the visibility already matches leaves any sort the user applied
                // by hand untouched across repeated refreshes.
                if (indexInList.Visible) return;

                // Example: a list that gains indexes shows IndexInList at width 72, sorted
                // ascending. This makes the IndexInList sort check in the drag handlers pass.
                indexInList.Visible = true;
                indexInList.Width = 72;
                artistListGrid.RootTable.SortKeys.Clear();
                artistListGrid.RootTable.SortKeys.Add(indexInList, Janus.Windows.GridEX.SortOrder.Ascending);
            }
            else
            {
                indexInList = artistListGrid.Tables[0].Columns["IndexInList"];
                if (!indexInList.Visible) return;

                indexInList.Visible = false;
                // indexInList does not work for sorting if the sort column is hidden.
                indexInList = artistListGrid.Tables[0].Columns["FullName"];
                artistListGrid.RootTable.SortKeys.Clear();
                artistListGrid.RootTable.SortKeys.Add(indexInList, Janus.Windows.GridEX.SortOrder.Ascending);
            }
        }

        /// <summary>
		/// Enables/disables the controls according to whether there
		/// are items in the list.
		/// </summary>
		private void ToggleControls()
		{
            if (listOfLinkedArtists == null) return;
			if (listOfLinkedArtists.Count < 1)
			{
				this.countOfItemsLabel.Text = Constants.ITEMS_EMPTY;
				this.removeButton.Enabled = false;
				this.emptyArtistLabel.Visible = true;
			}
			else
			{
				// For example, 3 links give "3" followed by Constants.ITEMS_COUNT.
				this.countOfItemsLabel.Text = listOfLinkedArtists.Count.ToString()+Constants.ITEMS_COUNT;
                if (IDOfSeletedRow > 0)
                {
                    // Reselects the row recorded by the last add, edit, remove or drag, so the
                    // user stays on the entry they touched.
                    UI.SelectGridRowIndexByID(artistListGrid, IDOfSeletedRow);
                    artistListGrid.Focus();
                }
                this.emptyArtistLabel.Visible = false;
                this.removeButton.Enabled = true;
			}
		}

        /// <summary>
        /// This method toggles the inputs from enabled to disabled. It is called when the parent
        /// form is viewing a new collection.
        /// </summary>
        public void toggleDesigningState()
        {
            if (isDesigning)
            {
                this.addButton.Enabled = false;
                this.removeButton.Enabled = false;
                this.countOfItemsLabel.Text = string.Empty;
                this.countOfItemsLabel.Enabled = false;
                this.artistNameTextBox.Enabled = false;
                this.artistRolesComboBox.Enabled = false;
                // Besides disabling the combo, its bound selection is cleared so no stale role
                // stays shown.
                UI.ClearSelectionForBoundComboControl(artistRolesComboBox);
                this.artistListGrid.Enabled = false;
            }
            else
            {
                // Remove is enabled before ToggleControls runs, so ToggleControls can disable it
                // again when the list is empty.
                this.addButton.Enabled = true;
                this.removeButton.Enabled = true;
                this.countOfItemsLabel.Enabled = true;
                ToggleControls();
                this.artistNameTextBox.Enabled = true;
                this.artistRolesComboBox.Enabled = true;
                this.artistListGrid.Enabled = true;
            }
        }

        /// <summary>
        /// Displays the detail form for a new item.
        /// </summary>
        private void New()
		{
			// No new items if disabled
			if (this.disabled) return;

			// An ID of -1 opens the detail form for a new link under the list's ParentID.
			using (ArtistLinkDetailForm resultsForm = new ArtistLinkDetailForm(-1, listOfLinkedArtists.ParentID, artistTypeOfParentItem, mediaTypeOfCollectionItem))
			{
				// If there is any indication on the detail form that a change has been made,
				// refresh this list.
				if (resultsForm.ShowDialog() == DialogResult.OK)
                {
                    // The new link's ID is stored so the Refresh below selects it.
                    IDOfSeletedRow = resultsForm.ID;
                    this.Refresh();
                }
			}
		}

		/// <summary>
		/// Gets the list of artists from a search and assigns the auto-complete list
		/// for the artist input text box.
		/// </summary>
		private void GetArtistList()
		{
            // Don't do this if the text is empty
            if (this.artistNameTextBox.Text.Trim() == string.Empty) return;
            if (this.artistNameTextBox.Text.Length < 1) return;

			try
			{
                // The Tag holds the last text searched. Repeated TextChanged events with the same
                // text skip the name lookup.
                if (this.artistNameTextBox.Text!=Convert.ToString(artistNameTextBox.Tag)) 
                {
                    // Any exception from the lookup is swallowed, and the previous suggestions
                    // stay in place.
                    artistNameTextBox.AutoCompleteCustomSource = ArtistList.GetListOfArtistsByName(this.artistNameTextBox.Text);
                    artistNameTextBox.Tag = this.artistNameTextBox.Text;
                }
			}
			catch{}
		}

        private void NewArtistAndLink()
        {
            // Take no action if editing a new, empty result.
            if (disabled) return;

            string lastName = "";
            string firstName = "";
            string prefix = "";
            if (artistNameTextBox.Text.Trim() == string.Empty || artistNameTextBox.Text == TEXT_QUICKADD) return;
            // The role is read before the question: under Mono the question disables this
            // control, whose Refresh then reloads the roles and resets their box.
            string role = artistRolesComboBox.Text;
            // Confirm that the artist doesn't already exist
            int idArtistFromSelection = Artist.DoesArtistExist(
                this.artistNameTextBox.Text, ref lastName, ref firstName, ref prefix);
            // DoesArtistExist returns -1 when no artist matches. It also fills lastName, firstName
            // and prefix through ref, which the prompt uses to show the parsed name.
            if (idArtistFromSelection == -1)
            {
                if (UI.ShowQueryDialog(string.Format(
                    "Do you want to create a new artist '{0} {1}'?",
                    firstName,
                    lastName)) != DialogResult.Yes) return;
            }

            // Add the artist if needed and link it with the chosen role.
            listOfLinkedArtists.AddArtistAndLink(
                artistNameTextBox.Text,
                role,
                mediaTypeOfCollectionItem);
            this.artistNameTextBox.Text = string.Empty;
            // Focus is set both before and after Refresh because Refresh ends by focusing the
            // grid. The second call returns the user to the box for the next name.
            this.artistNameTextBox.Focus();
            this.Refresh();
            this.artistNameTextBox.Focus();
        }

        /// <summary>
        /// Shows a detail form for editing a collection item.
        /// </summary>
        private void Edit()
        {
            // No edits if disabled
            if (this.disabled) return;

            // No edits of no items in the list
            if (listOfLinkedArtists.Count < 1) return;

            // A return value of -1 means no row is selected, and then no form opens.
            IDOfSeletedRow = UI.GetIDColumnForBoundList(this.artistListGrid);
            if (IDOfSeletedRow != -1)
            {
                using (ArtistLinkDetailForm resultsForm = new ArtistLinkDetailForm(IDOfSeletedRow, mediaTypeOfCollectionItem))
                {
                    if (resultsForm.ShowDialog() == DialogResult.OK) Refresh();
                }
            }
        }

        /// <summary>
        /// Removes the linker from the database.
        /// </summary>
        private void Remove()
        {
            // No removal if disabled
            if (this.disabled) return;

            // No remove if no items in the list
            if (listOfLinkedArtists.Count < 1) return;

            IDOfSeletedRow = UI.GetIDColumnForBoundList(artistListGrid);
            // The ID of the row above is read before the link is removed, because that row can no
            // longer be located afterwards. The selection then moves up one entry.
            int idOfPriorRow = UI.GetIDOfPriorRowForBoundList(artistListGrid);
            if (IDOfSeletedRow != -1)
            {
                // Ask for confirmation of removal.
                if (UI.ShowQueryDialog("Would you like to remove the link with this artist?") == DialogResult.Yes)
                {
                    // Refresh runs only when the list reports a successful removal.
                    if (listOfLinkedArtists.Remove(IDOfSeletedRow))
                    {
                        if (idOfPriorRow != -1) IDOfSeletedRow = idOfPriorRow;
                        Refresh();
                    }
                }
            }
        }

		private void ReIndexList()
		{
			// No re-indexing if disabled or there are no items 
			if (disabled) return;
			if (listOfLinkedArtists.Count < 1) return;

			// Ask the user for confirmation. Return if no.
			if (UI.ShowQueryDialog("Do you want to re-order each artist's index in this list sequentially?") == DialogResult.No) return;
			
			UI.ShowBusy(true);
			listOfLinkedArtists.ReIndexItemsInList();
			UI.ShowBusy(false);
			this.Refresh();
        }

        private void ShowExtendedList()
		{
			// The larger view works on the same list object. The Refresh after it closes shows any
			// changes made there, whatever the dialog result.
			using (ArtistListForItemForm spawnedForm = new ArtistListForItemForm(this.listOfLinkedArtists, this.artistTypeOfParentItem, this.mediaTypeOfCollectionItem))
			{
				spawnedForm.ShowDialog();
				// Refresh the list after returning.
				this.Refresh();
			}
        }

        /// <summary>
        /// Swaps the index of 2 selected items.
        /// </summary>
        /// <param name="e"></param>
        private void SwapItems(System.Windows.Forms.DragEventArgs e)
        {
            if (disabled) return;
            if (e.Data.GetDataPresent(typeof(DataRowView)))
            {
                // Identify the drop row
                System.Drawing.Point clientPoint = new System.Drawing.Point();
                // The drop target is the grid row under the pointer, taken from the screen
                // coordinates of the drop.
                clientPoint = this.artistListGrid.PointToClient(new System.Drawing.Point(e.X, e.Y));
                int rowIndex = this.artistListGrid.RowPositionFromPoint(clientPoint.X, clientPoint.Y);
                if (rowIndex < 0) return;
                DataRowView dropRow = artistListGrid.GetRow(rowIndex).DataRow as DataRowView;
                // Get the index of the drop row
                int indexOfDropRow = Convert.ToInt32(dropRow["IndexInList"]);

                // Identify the dragged row
                DataRowView dropTarget = e.Data.GetData(typeof(DataRowView)) as DataRowView;
                // Get the index of the drag row
                int indexOfDragRow = Convert.ToInt32(dropTarget["IndexInList"]);
                // Fetch the id of the selected row.
                IDOfSeletedRow = UI.GetIDColumnForBoundList(artistListGrid);

                // Shift the items
                listOfLinkedArtists.ShiftItems(indexOfDragRow, indexOfDropRow);
                // Refresh the list
                this.listOfLinkedArtists.Refresh();
            }

        }

		#endregion

	}
    #endregion
}
