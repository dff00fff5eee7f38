/*
 * Shows a movie's subtitle language links in a grid bound to the list's DataSet and lets the user
 * add, edit or remove them through the language code picker. Initialize must run first, because it
 * stores the list, binds the grid and sets the count label and the empty hint. The buttons, the
 * context menu, a double-click and the Insert, Enter and Delete keys all lead to New, Edit and
 * Remove, and each of these returns at once while Disabled is set. After a change, Refresh reloads
 * the list and reselects the row whose ID New or Remove stored in IDOfSeletedRow.
 */
using System;
using System.Windows.Forms;

namespace LE
{
	public class CollectionItemForMovieSubTitleLanguageListControl : System.Windows.Forms.UserControl
	{
		private Janus.Windows.ExplorerBar.ExplorerBar explorerBar;
		private System.Windows.Forms.Label countOfItemsLabel;
		private System.Windows.Forms.Label audioTracksLabel;
		private System.Windows.Forms.Panel div1Panel;
		private Janus.Windows.EditControls.UIButton removeButton;
		private Janus.Windows.EditControls.UIButton addButton;
		private System.Windows.Forms.ContextMenu contextMenu;
		private System.Windows.Forms.MenuItem addSubTitleItemList;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem editSubTitleItemList;
		private System.Windows.Forms.MenuItem menuItem4;
		private System.Windows.Forms.MenuItem removeSubTitleItemList;
		private Janus.Windows.GridEX.GridEX subTitleListGrid;
		private System.Windows.Forms.Label emptyListLabel;
		/// <summary>
		/// When true, New, Edit and Remove return without acting, while the buttons and menu items
		/// stay enabled.
		/// </summary>
		private bool disabled = false;

		private System.ComponentModel.IContainer components = null;

		private bool isDesigning = false;
		private SubTitleLanguageLinkList listOfSubTitleLanguages;
		/// <summary>
		/// ID of the link to reselect after Refresh. New sets it to the created link and Remove
		/// sets it to the chosen row, and a value of -1 means Refresh moves no focus to the grid.
		/// </summary>
		private int IDOfSeletedRow;

		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
			{
				components.Dispose();
			}

			// Force data bindings to be cleared before object is disposed. 
			UI.ClearDataBindings(this);
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CollectionItemForMovieSubTitleLanguageListControl));
			Janus.Windows.GridEX.GridEXLayout subTitleListGrid_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			this.explorerBar = new Janus.Windows.ExplorerBar.ExplorerBar();
			this.countOfItemsLabel = new System.Windows.Forms.Label();
			this.audioTracksLabel = new System.Windows.Forms.Label();
			this.div1Panel = new System.Windows.Forms.Panel();
			this.removeButton = new Janus.Windows.EditControls.UIButton();
			this.addButton = new Janus.Windows.EditControls.UIButton();
			this.contextMenu = new System.Windows.Forms.ContextMenu();
			this.addSubTitleItemList = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.editSubTitleItemList = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.removeSubTitleItemList = new System.Windows.Forms.MenuItem();
			this.subTitleListGrid = new Janus.Windows.GridEX.GridEX();
			this.emptyListLabel = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.explorerBar)).BeginInit();
			this.explorerBar.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.subTitleListGrid)).BeginInit();
			this.SuspendLayout();
			// 
			// explorerBar
			// 
			this.explorerBar.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.explorerBar.BackgroundFormatStyle.BackColor = System.Drawing.Color.White;
			this.explorerBar.BackgroundFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((System.Byte)(240)), ((System.Byte)(237)), ((System.Byte)(224)));
			this.explorerBar.Controls.Add(this.countOfItemsLabel);
			this.explorerBar.Controls.Add(this.audioTracksLabel);
			this.explorerBar.Controls.Add(this.div1Panel);
			this.explorerBar.Controls.Add(this.removeButton);
			this.explorerBar.Controls.Add(this.addButton);
			this.explorerBar.Location = new System.Drawing.Point(3, 3);
			this.explorerBar.Name = "explorerBar";
			this.explorerBar.Size = new System.Drawing.Size(255, 31);
			this.explorerBar.TabIndex = 109;
			this.explorerBar.ThemedAreas = Janus.Windows.ExplorerBar.ThemedArea.None;
			this.explorerBar.VisualStyle = Janus.Windows.ExplorerBar.VisualStyle.Office2007;
			// 
			// countOfItemsLabel
			// 
			this.countOfItemsLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.countOfItemsLabel.BackColor = System.Drawing.Color.Transparent;
			this.countOfItemsLabel.Location = new System.Drawing.Point(173, 9);
			this.countOfItemsLabel.Name = "countOfItemsLabel";
			this.countOfItemsLabel.Size = new System.Drawing.Size(66, 13);
			this.countOfItemsLabel.TabIndex = 32;
			this.countOfItemsLabel.Text = "x items.";
			this.countOfItemsLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// audioTracksLabel
			// 
			this.audioTracksLabel.BackColor = System.Drawing.Color.Transparent;
			this.audioTracksLabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.audioTracksLabel.Location = new System.Drawing.Point(89, 9);
			this.audioTracksLabel.Name = "audioTracksLabel";
			this.audioTracksLabel.Size = new System.Drawing.Size(85, 13);
			this.audioTracksLabel.TabIndex = 31;
			this.audioTracksLabel.Text = "Sub-Titles";
			// 
			// div1Panel
			// 
			this.div1Panel.BackColor = System.Drawing.SystemColors.ButtonShadow;
			this.div1Panel.Location = new System.Drawing.Point(85, 9);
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
			// contextMenu
			// 
			this.contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						this.addSubTitleItemList,
																						this.menuItem1,
																						this.editSubTitleItemList,
																						this.menuItem4,
																						this.removeSubTitleItemList});
			// 
			// addSubTitleItemList
			// 
			this.addSubTitleItemList.Index = 0;
			this.addSubTitleItemList.Text = "Add";
			this.addSubTitleItemList.Click += new System.EventHandler(this.addButton_Click);
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 1;
			this.menuItem1.Text = "-";
			// 
			// editSubTitleItemList
			// 
			this.editSubTitleItemList.Index = 2;
			this.editSubTitleItemList.Text = "Edit";
			this.editSubTitleItemList.Click += new System.EventHandler(this.subTitleListGrid_DoubleClick);
			// 
			// menuItem4
			// 
			this.menuItem4.Index = 3;
			this.menuItem4.Text = "-";
			// 
			// removeSubTitleItemList
			// 
			this.removeSubTitleItemList.Index = 4;
			this.removeSubTitleItemList.Text = "Remove";
			this.removeSubTitleItemList.Click += new System.EventHandler(this.removeButton_Click);
			// 
			// subTitleListGrid
			// 
			this.subTitleListGrid.AllowColumnDrag = false;
			this.subTitleListGrid.AllowDrop = true;
			this.subTitleListGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.subTitleListGrid.ColumnAutoResize = true;
			subTitleListGrid_DesignTimeLayout.LayoutString = resources.GetString("subTitleListGrid_DesignTimeLayout.LayoutString");
			this.subTitleListGrid.DesignTimeLayout = subTitleListGrid_DesignTimeLayout;
			this.subTitleListGrid.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
			this.subTitleListGrid.FocusCellFormatStyle.BackColor = System.Drawing.SystemColors.Highlight;
			this.subTitleListGrid.FocusCellFormatStyle.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.subTitleListGrid.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.subTitleListGrid.GridLines = Janus.Windows.GridEX.GridLines.Horizontal;
			this.subTitleListGrid.GroupByBoxVisible = false;
			this.subTitleListGrid.Location = new System.Drawing.Point(3, 35);
			this.subTitleListGrid.Name = "subTitleListGrid";
			this.subTitleListGrid.SettingsKey = "subTitleLanguageListGrid";
			this.subTitleListGrid.Size = new System.Drawing.Size(255, 104);
			this.subTitleListGrid.TabIndex = 110;
			this.subTitleListGrid.TabKeyBehavior = Janus.Windows.GridEX.TabKeyBehavior.NextCell;
			this.subTitleListGrid.DoubleClick += new System.EventHandler(this.subTitleListGrid_DoubleClick);
			this.subTitleListGrid.KeyUp += new System.Windows.Forms.KeyEventHandler(this.subTitleListGrid_KeyUp);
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
			this.emptyListLabel.Size = new System.Drawing.Size(244, 17);
			this.emptyListLabel.TabIndex = 111;
			this.emptyListLabel.Text = "No items to display in this list.";
			this.emptyListLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.emptyListLabel.UseMnemonic = false;
			this.emptyListLabel.Visible = false;
			// 
			// CollectionItemForMovieSubTitleLanguageListControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.emptyListLabel);
			this.Controls.Add(this.subTitleListGrid);
			this.Controls.Add(this.explorerBar);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "CollectionItemForMovieSubTitleLanguageListControl";
			this.Size = new System.Drawing.Size(261, 142);
			((System.ComponentModel.ISupportInitialize)(this.explorerBar)).EndInit();
			this.explorerBar.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.subTitleListGrid)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		public CollectionItemForMovieSubTitleLanguageListControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		#region Event Handlers
		private void addButton_Click(object sender, System.EventArgs e)
		{
			New();
		}

		private void removeButton_Click(object sender, System.EventArgs e)
		{
			Remove();
		}

		private void subTitleListGrid_DoubleClick(object sender, System.EventArgs e)
		{
			Edit();
		}

		private void subTitleListGrid_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Insert) 
				New();
			if (e.KeyCode == Keys.Enter) 
				Edit();
			if (e.KeyCode == Keys.Delete) 
				Remove();
		}
		#endregion

		#region Public Methods
		public void Initialize(SubTitleLanguageLinkList subTitleLanguageList)
		{
			if (Helper.IsVista())
				explorerBar.BackgroundFormatStyle.BackColorGradient = Helper.GetVistaColour();

			subTitleListGrid.ContextMenu = contextMenu;

			listOfSubTitleLanguages = subTitleLanguageList;
			subTitleListGrid.SetDataBinding(listOfSubTitleLanguages.DataSet, "");
			ToggleControls();
		}

		public override void Refresh()
		{
			try
			{
				UI.ShowBusy(true);
				listOfSubTitleLanguages.Refresh();

				// Re-locate the selected row automatically. 
				UI.SelectGridRowIndexByID(subTitleListGrid, IDOfSeletedRow);
				if (IDOfSeletedRow != -1)
					subTitleListGrid.Focus();

				ToggleControls();
			}
			finally
			{
				UI.ShowBusy(false);
			}
		}

		private void ToggleControls()
		{
			if (listOfSubTitleLanguages == null) 
				return;

			// An empty list shows the hint label over the grid and disables Remove. Otherwise the
			// label shows the count, so 3 links give "3" followed by Constants.ITEMS_COUNT.
			if (listOfSubTitleLanguages.Count < 1)
			{
				countOfItemsLabel.Text = Constants.ITEMS_EMPTY;
				removeButton.Enabled = false;

				emptyListLabel.Visible = true;
			}
			else
			{
				countOfItemsLabel.Text = listOfSubTitleLanguages.Count.ToString() + Constants.ITEMS_COUNT;
				emptyListLabel.Visible = false;
				removeButton.Enabled = true;
			}
		}

		public void toggleDesigningState()
		{
			// In the designer all the properties will return a default value.  
			// Therefore we need to disable the controls and clear the grid's data binding. 
			if (isDesigning)
			{
				addButton.Enabled = false;
				removeButton.Enabled = false;
				countOfItemsLabel.Text = String.Empty;
				countOfItemsLabel.Enabled = false;
				subTitleListGrid.Enabled = false;
				subTitleListGrid.SetDataBinding(null, "");
			}
			else
			{
				addButton.Enabled = true;
				removeButton.Enabled = true;
				countOfItemsLabel.Enabled = true;
				// Remove was enabled just above, and ToggleControls disables it again for an empty
				// list, so this call must come after it.
				ToggleControls();
				subTitleListGrid.Enabled = true;
				// Rebinds only when the designing branch cleared the binding and Initialize has
				// already supplied a list.
				if (listOfSubTitleLanguages != null && subTitleListGrid.DataSource == null)
					subTitleListGrid.SetDataBinding(listOfSubTitleLanguages.DataSet, "");
			}
		}
		#endregion

		#region Properties
		public bool IsDesigning
		{
			get
			{
				return isDesigning;
			}
			set
			{
				isDesigning = value;
				toggleDesigningState();
			}
		}

		public bool Disabled
		{
			get { return disabled; }
			set { disabled = value; }
		}
		#endregion

		#region Command Methods
		private void New()
		{
			if ( disabled ) return;

			Media mediaType = new Media("ALL");
			CodeListForm dialog = new CodeListForm(Code.CodeTypes.Language, -1, mediaType);
			try
			{
				if (dialog.ShowDialog() == DialogResult.OK)
				{
					// The link is built from the list's collection item ID and the picked code's
					// row ID and is disposed at once, so only its ID is kept for the reselect in
					// Refresh.
					using (SubTitleLanguageLink link = new SubTitleLanguageLink(listOfSubTitleLanguages.CollectionItemID, dialog.SelectedRowID))
						IDOfSeletedRow = link.ID;

					Refresh();
				}
			}
			finally
			{
				// Runs even if ShowDialog throws, so the picker is always disposed.
				if (dialog != null) dialog.Dispose();
			}
		}

		private void Edit()
		{
			if ( disabled ) return;

			if (listOfSubTitleLanguages.Count < 1) 
				return;

			object oSubTitleLanguageID = UI.GetColumnValueForBoundList(subTitleListGrid, "SubTitleLanguageID");
			if (oSubTitleLanguageID == null)
				return;

			int subTitleLanguageID = Convert.ToInt32(oSubTitleLanguageID);
			// Opens the picker positioned on the row's language code. An OK only reloads the list,
			// and no link is changed here.
			if (subTitleLanguageID != -1)
			{	
				Media mediaType = new Media("ALL");
				CodeListForm dialog = new CodeListForm(Code.CodeTypes.Language, subTitleLanguageID, mediaType);
				try
				{
					if (dialog.ShowDialog() == DialogResult.OK)
						Refresh();
				}
				finally
				{
					if (dialog != null) dialog.Dispose();
				}
			}
		}

		private void Remove()
		{
			if ( disabled ) return;

			if (listOfSubTitleLanguages.Count < 1) 
				return;

			// The ID is stored before the question is asked, so Refresh has an ID to look for
			// afterwards.
			IDOfSeletedRow = UI.GetIDColumnForBoundList(subTitleListGrid);
			if (IDOfSeletedRow != -1)
			{
				if (UI.ShowQueryDialog("Would you like to remove this language?") == DialogResult.Yes)
				{
					// Refresh runs only when the list reports that the removal succeeded.
					if (listOfSubTitleLanguages.Remove(IDOfSeletedRow))
						Refresh();
				}
			}
		}
		#endregion
	}
}
