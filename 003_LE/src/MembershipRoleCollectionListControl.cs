/*
 * Shows the collections linked to one membership role group in a grid bound to the list's DataSet,
 * and adds or removes those links. The add button, the Add menu item and the Insert key all go
 * through New(), which opens a selection dialog and passes the chosen ID to the list. The remove
 * button, the Remove menu item and the Delete key go through Remove(), which asks for confirmation
 * first. Both paths end in Refresh, which reloads the list, reselects the remembered row, marks
 * the control dirty and updates the buttons and count. Initialize must run before any of these,
 * because they use the list without checking it for null.
 */
#region Using Directives
using System;
using System.Drawing;
using System.Data;
using System.Windows.Forms;

#endregion

namespace LE
{
    public class MembershipRoleCollectionListControl : System.Windows.Forms.UserControl
    {
        private Janus.Windows.ExplorerBar.ExplorerBar explorerBar1;
        private System.Windows.Forms.Label countOfItemsLabel;
        private System.Windows.Forms.Label categoriesLabel;
        private System.Windows.Forms.Panel div1Panel;
        private Janus.Windows.EditControls.UIButton removeButton;
        private Janus.Windows.EditControls.UIButton addButton;
        private Janus.Windows.GridEX.GridEX collectionListGrid;
        private ContextMenu contextMenu;
        private MenuItem addCategoryLinkList;
        private MenuItem menuItem1;
        private MenuItem removeCategoryLinkList;
        private System.Windows.Forms.Label emptyListLabel;
        private int membershipRoleGroupID = 0;
        /// <summary>
        /// Row ID that Refresh reselects; only values above zero are reselected, so -1 means none.
        /// </summary>
        private int IDOfSeletedRow;
        private MembershipRoleCollectionList listOfCollectionsForMembershipRole = null;
        private bool disabled;
        /// <summary>
        /// Cleared by Initialize and set by every Refresh, so it becomes true after a successful
        /// add or remove.
        /// </summary>
        private bool isDirty;

        public bool Disabled
        {
            get { return this.disabled; }
            // Control states are reapplied at once, but ToggleControls does nothing before
            // Initialize, so a value set earlier first takes effect there.
            set
            {
                this.disabled = value;
                this.ToggleControls();
            }
        }

        public bool IsDirty
        {
            get { return this.isDirty; }
            set { this.isDirty = value;  }
        }

        private System.ComponentModel.IContainer components = null;

        public MembershipRoleCollectionListControl()
        {
            InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            UI.ClearDataBindings(this);
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MembershipRoleCollectionListControl));
            Janus.Windows.GridEX.GridEXLayout collectionListGrid_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.explorerBar1 = new Janus.Windows.ExplorerBar.ExplorerBar();
            this.countOfItemsLabel = new System.Windows.Forms.Label();
            this.categoriesLabel = new System.Windows.Forms.Label();
            this.div1Panel = new System.Windows.Forms.Panel();
            this.removeButton = new Janus.Windows.EditControls.UIButton();
            this.addButton = new Janus.Windows.EditControls.UIButton();
            this.collectionListGrid = new Janus.Windows.GridEX.GridEX();
            this.contextMenu = new System.Windows.Forms.ContextMenu();
            this.addCategoryLinkList = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.removeCategoryLinkList = new System.Windows.Forms.MenuItem();
            this.emptyListLabel = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.explorerBar1)).BeginInit();
            this.explorerBar1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.collectionListGrid)).BeginInit();
            this.SuspendLayout();
            // 
            // explorerBar1
            // 
            this.explorerBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.explorerBar1.BackgroundFormatStyle.BackColor = System.Drawing.Color.White;
            this.explorerBar1.BackgroundFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((System.Byte)(240)), ((System.Byte)(237)), ((System.Byte)(224)));
            this.explorerBar1.Controls.Add(this.countOfItemsLabel);
            this.explorerBar1.Controls.Add(this.categoriesLabel);
            this.explorerBar1.Controls.Add(this.div1Panel);
            this.explorerBar1.Controls.Add(this.removeButton);
            this.explorerBar1.Controls.Add(this.addButton);
            this.explorerBar1.Location = new System.Drawing.Point(3, 3);
            this.explorerBar1.Name = "explorerBar1";
            this.explorerBar1.Size = new System.Drawing.Size(219, 31);
            this.explorerBar1.TabIndex = 1;
            this.explorerBar1.TabStop = false;
            this.explorerBar1.ThemedAreas = Janus.Windows.ExplorerBar.ThemedArea.None;
            this.explorerBar1.VisualStyle = Janus.Windows.ExplorerBar.VisualStyle.OfficeXP;
            // 
            // countOfItemsLabel
            // 
            this.countOfItemsLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.countOfItemsLabel.BackColor = System.Drawing.Color.Transparent;
            this.countOfItemsLabel.Location = new System.Drawing.Point(141, 9);
            this.countOfItemsLabel.Name = "countOfItemsLabel";
            this.countOfItemsLabel.Size = new System.Drawing.Size(65, 13);
            this.countOfItemsLabel.TabIndex = 23;
            this.countOfItemsLabel.Text = "x items.";
            this.countOfItemsLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // categoriesLabel
            // 
            this.categoriesLabel.AutoSize = true;
            this.categoriesLabel.BackColor = System.Drawing.Color.Transparent;
            this.categoriesLabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.categoriesLabel.Location = new System.Drawing.Point(89, 9);
            this.categoriesLabel.Name = "categoriesLabel";
            this.categoriesLabel.Size = new System.Drawing.Size(69, 13);
            this.categoriesLabel.TabIndex = 22;
            this.categoriesLabel.Text = "Collections";
            // 
            // div1Panel
            // 
            this.div1Panel.BackColor = System.Drawing.SystemColors.ButtonShadow;
            this.div1Panel.Location = new System.Drawing.Point(85, 9);
            this.div1Panel.Name = "div1Panel";
            this.div1Panel.Size = new System.Drawing.Size(1, 14);
            this.div1Panel.TabIndex = 21;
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
            // collectionListGrid
            // 
            this.collectionListGrid.AllowColumnDrag = false;
            this.collectionListGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.collectionListGrid.ColumnAutoResize = true;
            collectionListGrid_DesignTimeLayout.LayoutString = resources.GetString("collectionListGrid_DesignTimeLayout.LayoutString");
            this.collectionListGrid.DesignTimeLayout = collectionListGrid_DesignTimeLayout;
            this.collectionListGrid.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.collectionListGrid.FocusCellFormatStyle.BackColor = System.Drawing.SystemColors.Highlight;
            this.collectionListGrid.FocusCellFormatStyle.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.collectionListGrid.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.collectionListGrid.GridLines = Janus.Windows.GridEX.GridLines.Horizontal;
            this.collectionListGrid.GroupByBoxVisible = false;
            this.collectionListGrid.Location = new System.Drawing.Point(3, 36);
            this.collectionListGrid.Name = "collectionListGrid";
            this.collectionListGrid.Size = new System.Drawing.Size(219, 102);
            this.collectionListGrid.TabIndex = 103;
            this.collectionListGrid.TabKeyBehavior = Janus.Windows.GridEX.TabKeyBehavior.ControlNavigation;
            this.collectionListGrid.KeyUp += new System.Windows.Forms.KeyEventHandler(this.collectionListGrid_KeyUp);
            // 
            // contextMenu
            // 
            this.contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
                                                                                        this.addCategoryLinkList,
                                                                                        this.menuItem1,
                                                                                        this.removeCategoryLinkList});
            // 
            // addCategoryLinkList
            // 
            this.addCategoryLinkList.Index = 0;
            this.addCategoryLinkList.Text = "Add";
            this.addCategoryLinkList.Click += new System.EventHandler(this.addCategoryLinkList_Click);
            // 
            // menuItem1
            // 
            this.menuItem1.Index = 1;
            this.menuItem1.Text = "-";
            // 
            // removeCategoryLinkList
            // 
            this.removeCategoryLinkList.Index = 2;
            this.removeCategoryLinkList.Text = "Remove";
            this.removeCategoryLinkList.Click += new System.EventHandler(this.removeCategoryLinkList_Click);
            // 
            // emptyListLabel
            // 
            this.emptyListLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.emptyListLabel.BackColor = System.Drawing.SystemColors.Window;
            this.emptyListLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.emptyListLabel.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.emptyListLabel.Location = new System.Drawing.Point(10, 68);
            this.emptyListLabel.Name = "emptyListLabel";
            this.emptyListLabel.Size = new System.Drawing.Size(201, 17);
            this.emptyListLabel.TabIndex = 108;
            this.emptyListLabel.Text = "No items to display in this list.";
            this.emptyListLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.emptyListLabel.UseMnemonic = false;
            this.emptyListLabel.Visible = false;
            // 
            // MembershipRoleCollectionListControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.emptyListLabel);
            this.Controls.Add(this.collectionListGrid);
            this.Controls.Add(this.explorerBar1);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.Name = "MembershipRoleCollectionListControl";
            this.Size = new System.Drawing.Size(225, 141);
            ((System.ComponentModel.ISupportInitialize)(this.explorerBar1)).EndInit();
            this.explorerBar1.ResumeLayout(false);
            this.explorerBar1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.collectionListGrid)).EndInit();
            this.ResumeLayout(false);

        }

        private void addButton_Click(object sender, System.EventArgs e)
        {
            this.New();
        }

        private void removeButton_Click(object sender, System.EventArgs e)
        {
            this.Remove();
        }

        private void addCategoryLinkList_Click(object sender, System.EventArgs e)
        {
            this.New();
        }

        private void removeCategoryLinkList_Click(object sender, System.EventArgs e)
        {
            this.Remove();
        }

        /// <summary>
        /// A disabled grid receives no key input, so these shortcuts stop working while the control
        /// is Disabled.
        /// </summary>
        private void collectionListGrid_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Delete)
                this.Remove();

            if (e.KeyCode == Keys.Insert)
                this.New();
        }

        public void Initialize(MembershipRoleCollectionList membershipRoleCollectionList)
        {
            // Turn off the new, edit, and delete flags
            this.isDirty = false;
            
            // Create our popup menu.
            this.collectionListGrid.ContextMenu = this.contextMenu;

            // The grid is bound to the list's DataSet, so after the list reloads, the grid shows
            // the new rows without being bound again.
            this.membershipRoleGroupID = membershipRoleCollectionList.MembershipRoleGroupID;
            this.listOfCollectionsForMembershipRole = membershipRoleCollectionList;
            this.collectionListGrid.SetDataBinding(this.listOfCollectionsForMembershipRole.DataSet, String.Empty);
            this.ToggleControls();
        }

        /// <summary>
        /// Overriding Control.Refresh means any caller's Refresh reloads the data rather than only
        /// repainting, and it sets the dirty flag even when nothing changed.
        /// </summary>
        public override void Refresh()
        {
            try
            {
                UI.ShowBusy(true);
                // Refresh the list.
                this.listOfCollectionsForMembershipRole.Refresh();

                //Select the last selected row.
                if (this.IDOfSeletedRow > 0)
                {
                    UI.SelectGridRowIndexByID(this.collectionListGrid, this.IDOfSeletedRow);
                    this.collectionListGrid.Focus();
                }
                this.isDirty = true;
                this.ToggleControls();
            }
            finally
            {
                // Runs in finally so the busy indicator is cleared even if the reload throws.
                UI.ShowBusy(false);
            }
        }

        /// <summary>
        /// Does nothing until a list is set. With a Count of 0 the label shows ITEMS_EMPTY, remove
        /// is off and the empty-list label appears. With 3 the label reads "3" followed by
        /// ITEMS_COUNT. The Disabled check must stay last so it overrides these settings.
        /// </summary>
        private void ToggleControls()
        {
            if (this.listOfCollectionsForMembershipRole != null)
            {
                // Enable the buttons.
                this.addButton.Enabled = true;
                this.removeButton.Enabled = true;

                // Enable the grid.
                this.collectionListGrid.Enabled = true;


                if (this.listOfCollectionsForMembershipRole.Count < 1)
                {
                    this.countOfItemsLabel.Text = Constants.ITEMS_EMPTY;
                    this.removeButton.Enabled = false;
                    this.emptyListLabel.Visible = true;
                }
                else
                {
                    this.countOfItemsLabel.Text = this.listOfCollectionsForMembershipRole.Count.ToString() + Constants.ITEMS_COUNT;
                    this.emptyListLabel.Visible = false;
                    this.removeButton.Enabled = true;
                }

                // This sectionm will disable all the controls.
                if (this.disabled)
                {
                    this.addButton.Enabled = false;
                    this.removeButton.Enabled = false;
                    this.collectionListGrid.Enabled = false;
                }
            }
        }
        
        private void New()
        {
            // The dialog is created with -1, closes on a double click, and is disposed in finally
            // whatever the result; only OK continues.
            CollectionListForm newSelectionListForm = new CollectionListForm(-1);
            try
            {
                newSelectionListForm.CloseOnDoubleClick = true;
                if (newSelectionListForm.ShowDialog() == DialogResult.OK)
                    this.New(newSelectionListForm.SelectedRowID);
            }
            finally
            {
                if(newSelectionListForm != null)
                    ((IDisposable)newSelectionListForm).Dispose();
            }
        }

        /// <summary>
        /// The list's New returns the new link's ID, which is kept so that Refresh selects it. If
        /// validation fails, an error is shown and nothing is refreshed, but the returned ID is
        /// still stored.
        /// </summary>
        private void New(int ID)
        {
            // Create a string list for validation errors
            StringList validationErrors = new StringList();

            // Add the new item
            this.IDOfSeletedRow = this.listOfCollectionsForMembershipRole.New(ID, ref validationErrors);

            if (validationErrors.Count() > 0)
                UI.ShowErrorDialog(validationErrors.Text);
            else
                this.Refresh();
        }

        /// <summary>
        /// GetIDColumnForBoundList returns -1 when no row is selected, so nothing happens then.
        /// After a successful removal the ID is reset to -1 so Refresh does not look for the
        /// deleted row. If the list's Remove returns false, there is no refresh and the ID stays
        /// set.
        /// </summary>
        private void Remove()
        {
            // Can't remove from an empty list
            if (this.listOfCollectionsForMembershipRole.Count < 1)
                return;

            this.IDOfSeletedRow = UI.GetIDColumnForBoundList(this.collectionListGrid);

            if (this.IDOfSeletedRow != -1)
            {
                if (UI.ShowQueryDialog("Would you like to remove the link with this collection?") == DialogResult.Yes)
                {
                    if (this.listOfCollectionsForMembershipRole.Remove(this.IDOfSeletedRow))
                    {
                        this.IDOfSeletedRow = -1;
                        this.Refresh();
                    }
                }
            }
        }
    }
}
