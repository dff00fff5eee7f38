/*
 * Shows the extras linked to one catalogue item in a grid and runs add, edit and remove through
 * detail dialogs and a confirmation prompt. Initialize must run first: it stores the link list and
 * media type and binds the grid to the list's DataSet, and the action methods use that list
 * without a null check. The buttons, the context menu, double-click and the Insert and Delete keys
 * all lead into New, Edit and Remove. Each of these records the ID of the row to keep selected and
 * then calls Refresh, which reloads the list, reselects that ID and lets ToggleControls update the
 * count label, the empty-list message and the Remove button.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Janus.Windows.EditControls;
using Janus.Windows.GridEX;
using Janus.Windows.ExplorerBar;

namespace LE
{
	/// <summary>
	/// A control that lists a collection of <see cref="ExtraItemLink"/> which can in turn be clicked on and right-clicked, with all appropriate events for linking, unlinking, etc.
	/// </summary>
    public class ExtraListForItemControl : System.Windows.Forms.UserControl
    {
        private Janus.Windows.EditControls.UIButton addButton;
        private Janus.Windows.EditControls.UIButton removeButton;
        private System.Windows.Forms.Label emptyExtraItemsLabel;
        private Janus.Windows.GridEX.GridEX extraItemsListGrid;
        private System.Windows.Forms.ToolTip toolTip;
        private System.Windows.Forms.ContextMenu contextMenu;
        private System.Windows.Forms.MenuItem addExtraItemLinkList;
        private System.Windows.Forms.MenuItem menuItem1;
        private System.Windows.Forms.MenuItem removeExtraItemLinkList;
        private System.Windows.Forms.MenuItem editExtraItemMenuItem;
        private System.Windows.Forms.MenuItem menuItem2;
        private Janus.Windows.ExplorerBar.ExplorerBar explorerBar;
        private System.Windows.Forms.Label countOfItemsLabel;
        private System.Windows.Forms.Label extrasLabel;
        private System.Windows.Forms.Panel div1Panel;
        private bool isDesigning = false;
        /// <summary>
        /// When true this blocks New, Edit and Remove, but the buttons and menu stay enabled, so
        /// their clicks are silently ignored.
        /// </summary>
        private bool disabled;
        private System.ComponentModel.IContainer components = null;
        private ExtraItemLinkList listOfLinkedExtraItems;
        private Media mediaTypeOfCollectionItem;
        /// <summary>
        /// Set by New, Edit and Remove, and read by Refresh and ToggleControls to reselect the same
        /// row after the list is reloaded.
        /// </summary>
        private int IDOfSeletedRow; //Used for maintaining the row index for single ID binding object.

        /// <summary>
        /// Setting this applies the state at once through toggleDesigningState, so the grid is
        /// unbound or rebound immediately.
        /// </summary>
        public bool IsDesigning
        {
            get
            {
                return isDesigning;
            }
            set
            {
                isDesigning = value;
                this.toggleDesigningState();
            }
        }

        public bool Disabled
        {
            get { return this.disabled; }
            set { this.disabled = value; }
        }

        #region Constructors
        /// <summary>
        /// Required designer constructor.
        /// </summary>
        public ExtraListForItemControl()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        }
        #endregion

        #region Events
        private void addButton_Click(object sender, System.EventArgs e)
        {
            this.New();
        }

        private void extraItemsListGrid_RowDoubleClick(object sender, Janus.Windows.GridEX.RowActionEventArgs e)
        {
            this.Edit();
        }

        private void editExtraItemMenuItem_Click(object sender, System.EventArgs e)
        {
            this.Edit();
        }

        private void removeButton_Click(object sender, System.EventArgs e)
        {
            this.Remove();
        }

        private void extraItemsListGrid_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Insert and Delete are tested separately, and each key runs its own action.
            if (e.KeyCode == System.Windows.Forms.Keys.Insert)
                this.New();

            if (e.KeyCode == System.Windows.Forms.Keys.Delete)
                Remove();
        }

        private void extraItemsListGrid_SelectionChanged(object sender, System.EventArgs e)
        {
            this.UpdateToolTip();
        }
        #endregion

        #region Methods
		/// <summary>
		/// Initialization method.
		/// </summary>
        public void Initialize(ExtraItemLinkList linkedExtraItemsList, Media media)
        {
            if (Helper.IsVista())
                this.explorerBar.BackgroundFormatStyle.BackColorGradient = Helper.GetVistaColour();

            this.extraItemsListGrid.ContextMenu = this.contextMenu;
            this.listOfLinkedExtraItems = linkedExtraItemsList;
            this.mediaTypeOfCollectionItem = media;

            // The grid is bound here once; toggleDesigningState can later drop the binding and
            // restore it.
            extraItemsListGrid.SetDataBinding(this.listOfLinkedExtraItems.DataSet, "");

            // Sets the count label and the empty-list message for the list's initial contents.
            this.ToggleControls();
        }

		/// <summary>
		/// Refresh method.
		/// </summary>
        public override void Refresh()
        {
            // ShowBusy(false) sits in the finally block so the busy state is cleared even if
            // reloading or reselecting throws.
            try
            {
                UI.ShowBusy(true);
                this.listOfLinkedExtraItems.Refresh();
                // The remembered ID is reselected after the reload because the grid rows are
                // rebuilt from the list.
                UI.SelectGridRowIndexByID(extraItemsListGrid, IDOfSeletedRow);

                if (IDOfSeletedRow != -1)
                    this.extraItemsListGrid.Focus();

                this.ToggleControls();
            }

            finally
            {
                UI.ShowBusy(false);
            }
        }

        private void ToggleControls()
        {
            // Returns early until Initialize has supplied a list, so the designer text stays in
            // place.
            if (this.listOfLinkedExtraItems == null)
                return;

            // Example: with 0 links the label shows ITEMS_EMPTY and Remove is disabled; with 3
            // links it shows "3" followed by ITEMS_COUNT and Remove is enabled.
            if (this.listOfLinkedExtraItems.Count < 1)
            {
                this.countOfItemsLabel.Text = Constants.ITEMS_EMPTY;
                this.removeButton.Enabled = false;
                this.emptyExtraItemsLabel.Visible = true;
            }

            else
            {
                UI.SelectGridRowIndexByID(extraItemsListGrid, IDOfSeletedRow);
                extraItemsListGrid.Focus();
                this.countOfItemsLabel.Text = this.listOfLinkedExtraItems.Count.ToString() + Constants.ITEMS_COUNT;
                this.emptyExtraItemsLabel.Visible = false;
                this.removeButton.Enabled = true;
            }
        }

        public void toggleDesigningState()
        {
            // Designing mode disables every control and unbinds the grid, so the grid shows no
            // data.
            if (this.isDesigning)
            {
                this.addButton.Enabled = false;
                this.removeButton.Enabled = false;
                this.countOfItemsLabel.Text = string.Empty;
                this.countOfItemsLabel.Enabled = false;
                this.extraItemsListGrid.Enabled = false;
                this.extraItemsListGrid.SetDataBinding(null, "");
            }
            else
            {
                this.addButton.Enabled = true;
                this.removeButton.Enabled = true;
                this.countOfItemsLabel.Enabled = true;
                // ToggleControls runs after Remove has been enabled, so an empty list turns Remove
                // off again.
                this.ToggleControls();
                this.extraItemsListGrid.Enabled = true;

                // Rebinds only when the designing branch has cleared the data source, so a grid
                // that is still bound is not bound a second time.
                if ((this.listOfLinkedExtraItems != null) && (this.extraItemsListGrid.DataSource == null))
                {
                    this.extraItemsListGrid.SetDataBinding(this.listOfLinkedExtraItems.DataSet, "");
                }
            }
        }

        private void UpdateToolTip()
        {
            // The tooltip is cleared first, so an empty list or an out-of-range row leaves no
            // stale text from the previous selection.
            this.toolTip.SetToolTip(this.extraItemsListGrid, "");

            if (this.listOfLinkedExtraItems.Count < 1)
                return;

            int row = this.extraItemsListGrid.Row;

            if ((row < 0) || (row > this.listOfLinkedExtraItems.Count))
                return;

            // The tooltip text is the Description field of the current grid row.
            string feature = this.listOfLinkedExtraItems.GetFieldAsString(row, "Description");

            this.toolTip.SetToolTip(this.extraItemsListGrid, feature);
        }

        private void New()
        {
            if (this.disabled)
                return;

            //launch the form in "New" mode with the parent.
            ExtraItemLinkDetailForm form = new ExtraItemLinkDetailForm(-1, this.listOfLinkedExtraItems.CollectionItemID, this.mediaTypeOfCollectionItem);

            // The try/finally disposes the modal form however the dialog closes.
            try
            {
                if (form.ShowDialog() == DialogResult.OK)
                {
                    // form.ID is the new link's ID; passing it to New(int) makes the following
                    // Refresh select the newly added row.
                    this.New(form.ID);
                    this.IDOfSeletedRow = form.ID;
                }
            }
            finally
            {
                if (form != null)
                    form.Dispose();
            }
        }

        private void New(int IDOfExtraItem)
        {
            if (this.disabled)
                return;

            // The link is built from the ID and media type, and its ID becomes the row that
            // Refresh selects.
            ExtraItemLink extraItem = new ExtraItemLink(IDOfExtraItem, this.mediaTypeOfCollectionItem);
            this.IDOfSeletedRow = extraItem.ID;
            this.Refresh();
        }

        private void Edit()
        {
            if (this.disabled)
                return;

            if (this.listOfLinkedExtraItems.Count < 1)
                return;

            // A result of -1 means no row ID was read, and then no dialog opens.
            IDOfSeletedRow = UI.GetIDColumnForBoundList(this.extraItemsListGrid);

            if (IDOfSeletedRow != -1)
            {
                ExtraItemLinkDetailForm form = new ExtraItemLinkDetailForm(IDOfSeletedRow, this.mediaTypeOfCollectionItem);

                try
                {
                    // The list is reloaded only when the dialog returns OK, so a cancelled edit
                    // leaves the grid as it was.
                    if (form.ShowDialog() == DialogResult.OK)
                        this.Refresh();
                }
                finally
                {
                    if (form != null)
                        form.Dispose();
                }
            }
        }

        private void Remove()
        {
            if (this.disabled)
                return;

            if (this.listOfLinkedExtraItems.Count < 1)
                return;

            this.IDOfSeletedRow = UI.GetIDColumnForBoundList(this.extraItemsListGrid);
            // The prior row's ID is read before removal, while the selected row still exists;
            // after a successful remove it becomes the selection.
            int IDOfPrior = UI.GetIDOfPriorRowForBoundList(this.extraItemsListGrid);

            if (this.IDOfSeletedRow != -1)
            {
                if (UI.ShowQueryDialog("Would you like to remove the link with this category?") == DialogResult.Yes)
                {
                    // Refresh runs only when Remove reports success, so a failed removal leaves
                    // the grid unchanged.
                    if (this.listOfLinkedExtraItems.Remove(this.IDOfSeletedRow, this.mediaTypeOfCollectionItem))
                    {
                        if (IDOfPrior != -1)
                            this.IDOfSeletedRow = IDOfPrior;

                        this.Refresh();
                    }
                }
            }
        }
        #endregion

        #region Code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}

            // Runs whether disposing is true or false, and always before the base disposal.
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
            this.components = new System.ComponentModel.Container();
            Janus.Windows.GridEX.GridEXLayout extraItemsListGrid_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ExtraListForItemControl));
            this.emptyExtraItemsLabel = new System.Windows.Forms.Label();
            this.extraItemsListGrid = new Janus.Windows.GridEX.GridEX();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.contextMenu = new System.Windows.Forms.ContextMenu();
            this.addExtraItemLinkList = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.editExtraItemMenuItem = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.removeExtraItemLinkList = new System.Windows.Forms.MenuItem();
            this.explorerBar = new Janus.Windows.ExplorerBar.ExplorerBar();
            this.countOfItemsLabel = new System.Windows.Forms.Label();
            this.extrasLabel = new System.Windows.Forms.Label();
            this.div1Panel = new System.Windows.Forms.Panel();
            this.removeButton = new Janus.Windows.EditControls.UIButton();
            this.addButton = new Janus.Windows.EditControls.UIButton();
            ((System.ComponentModel.ISupportInitialize)(this.extraItemsListGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.explorerBar)).BeginInit();
            this.explorerBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // emptyExtraItemsLabel
            // 
            this.emptyExtraItemsLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.emptyExtraItemsLabel.BackColor = System.Drawing.SystemColors.Window;
            this.emptyExtraItemsLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.emptyExtraItemsLabel.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.emptyExtraItemsLabel.Location = new System.Drawing.Point(5, 66);
            this.emptyExtraItemsLabel.Name = "emptyExtraItemsLabel";
            this.emptyExtraItemsLabel.Size = new System.Drawing.Size(210, 17);
            this.emptyExtraItemsLabel.TabIndex = 104;
            this.emptyExtraItemsLabel.Text = "No items to display in this list.";
            this.emptyExtraItemsLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.emptyExtraItemsLabel.UseMnemonic = false;
            this.emptyExtraItemsLabel.Visible = false;
            // 
            // extraItemsListGrid
            // 
            this.extraItemsListGrid.AllowColumnDrag = false;
            this.extraItemsListGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.extraItemsListGrid.ColumnAutoResize = true;
            extraItemsListGrid_DesignTimeLayout.LayoutString = resources.GetString("extraItemsListGrid_DesignTimeLayout.LayoutString");
            this.extraItemsListGrid.DesignTimeLayout = extraItemsListGrid_DesignTimeLayout;
            this.extraItemsListGrid.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.extraItemsListGrid.FocusCellFormatStyle.BackColor = System.Drawing.SystemColors.Highlight;
            this.extraItemsListGrid.FocusCellFormatStyle.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.extraItemsListGrid.FocusStyle = Janus.Windows.GridEX.FocusStyle.Solid;
            this.extraItemsListGrid.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.extraItemsListGrid.GridLines = Janus.Windows.GridEX.GridLines.Horizontal;
            this.extraItemsListGrid.GroupByBoxVisible = false;
            this.extraItemsListGrid.Location = new System.Drawing.Point(3, 35);
            this.extraItemsListGrid.Name = "extraItemsListGrid";
            this.extraItemsListGrid.Size = new System.Drawing.Size(219, 81);
            this.extraItemsListGrid.TabIndex = 103;
            this.extraItemsListGrid.SelectionChanged += new System.EventHandler(this.extraItemsListGrid_SelectionChanged);
            this.extraItemsListGrid.KeyUp += new System.Windows.Forms.KeyEventHandler(this.extraItemsListGrid_KeyUp);
            this.extraItemsListGrid.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.extraItemsListGrid_RowDoubleClick);
            // 
            // contextMenu
            // 
            this.contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.addExtraItemLinkList,
            this.menuItem1,
            this.editExtraItemMenuItem,
            this.menuItem2,
            this.removeExtraItemLinkList});
            // 
            // addExtraItemLinkList
            // 
            this.addExtraItemLinkList.Index = 0;
            this.addExtraItemLinkList.Text = "Add";
            this.addExtraItemLinkList.Click += new System.EventHandler(this.addButton_Click);
            // 
            // menuItem1
            // 
            this.menuItem1.Index = 1;
            this.menuItem1.Text = "-";
            // 
            // editExtraItemMenuItem
            // 
            this.editExtraItemMenuItem.Index = 2;
            this.editExtraItemMenuItem.Text = "Edit";
            this.editExtraItemMenuItem.Click += new System.EventHandler(this.editExtraItemMenuItem_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.Index = 3;
            this.menuItem2.Text = "-";
            // 
            // removeExtraItemLinkList
            // 
            this.removeExtraItemLinkList.Index = 4;
            this.removeExtraItemLinkList.Text = "Remove";
            this.removeExtraItemLinkList.Click += new System.EventHandler(this.removeButton_Click);
            // 
            // explorerBar
            // 
            this.explorerBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.explorerBar.BackgroundFormatStyle.BackColor = System.Drawing.Color.White;
            this.explorerBar.BackgroundFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(237)))), ((int)(((byte)(224)))));
            this.explorerBar.Controls.Add(this.countOfItemsLabel);
            this.explorerBar.Controls.Add(this.extrasLabel);
            this.explorerBar.Controls.Add(this.div1Panel);
            this.explorerBar.Controls.Add(this.removeButton);
            this.explorerBar.Controls.Add(this.addButton);
            this.explorerBar.Location = new System.Drawing.Point(3, 3);
            this.explorerBar.Name = "explorerBar";
            this.explorerBar.Size = new System.Drawing.Size(219, 31);
            this.explorerBar.TabIndex = 111;
            this.explorerBar.ThemedAreas = Janus.Windows.ExplorerBar.ThemedArea.None;
            this.explorerBar.VisualStyle = Janus.Windows.ExplorerBar.VisualStyle.Office2003;
            // 
            // countOfItemsLabel
            // 
            this.countOfItemsLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.countOfItemsLabel.BackColor = System.Drawing.Color.Transparent;
            this.countOfItemsLabel.Location = new System.Drawing.Point(139, 9);
            this.countOfItemsLabel.Name = "countOfItemsLabel";
            this.countOfItemsLabel.Size = new System.Drawing.Size(66, 13);
            this.countOfItemsLabel.TabIndex = 42;
            this.countOfItemsLabel.Text = "x items.";
            this.countOfItemsLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // extrasLabel
            // 
            this.extrasLabel.AutoSize = true;
            this.extrasLabel.BackColor = System.Drawing.Color.Transparent;
            this.extrasLabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.extrasLabel.Location = new System.Drawing.Point(89, 9);
            this.extrasLabel.Name = "extrasLabel";
            this.extrasLabel.Size = new System.Drawing.Size(43, 13);
            this.extrasLabel.TabIndex = 41;
            this.extrasLabel.Text = "Extras";
            // 
            // div1Panel
            // 
            this.div1Panel.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.div1Panel.Location = new System.Drawing.Point(85, 9);
            this.div1Panel.Name = "div1Panel";
            this.div1Panel.Size = new System.Drawing.Size(1, 14);
            this.div1Panel.TabIndex = 40;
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
            // ExtraListForItemControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.explorerBar);
            this.Controls.Add(this.emptyExtraItemsLabel);
            this.Controls.Add(this.extraItemsListGrid);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Name = "ExtraListForItemControl";
            this.Size = new System.Drawing.Size(225, 119);
            ((System.ComponentModel.ISupportInitialize)(this.extraItemsListGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.explorerBar)).EndInit();
            this.explorerBar.ResumeLayout(false);
            this.explorerBar.PerformLayout();
            this.ResumeLayout(false);

        }
        #endregion
        #endregion
    }
}
