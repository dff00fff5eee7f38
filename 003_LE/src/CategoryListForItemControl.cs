/*
 * Shows the categories linked to one collection item in a grid bound to the link list's DataSet,
 * and lets the user add a link through a picker dialog or the quick-entry box, edit the linked
 * category, or remove the link. Initialize must run before any other action, because it supplies
 * the link list, the media type and the fonts that nearly every handler uses. The disabled flag
 * turns off every change path. IDOfSeletedRow carries the row to reselect across reloads. Typing
 * in the quick-entry box refreshes its autocomplete suggestions, and Return or the insert button
 * creates and links the category.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Janus.Windows.GridEX;

using LE;

namespace LE
{
	/// <summary>
	/// This class is the items control to allow for the description of categories within an collection item
	/// The Category Description contains all the categories which the item within the collection has been
	///	sorted into and placed in a category.
	/// </summary>
	public class CategoryListForItemControl : UserControl
	{
		/// <summary>
		/// Query to ask the user if he would like to add a new category
		/// </summary>
		public const string QUERY_ADDCATEGORY = "The category '{0}', does not exist, would you like to create a new category?";

		/// <summary>
		/// This is a constant which holds the text that appears when the controls starts before a user
		/// clicks on the quick add textbox.
		/// </summary>
		const string TEXT_QUICKADD = "Enter category name...";

		/// <summary>
		/// This variable will notify this object as to whether it has been disabled 
		/// from making changes to the collection item.
		/// </summary>
		private bool disabled;

		/// <summary>
		/// List of Categories for this collection item
		/// </summary>
		private CategoryLinkList listOfLinkedCategories;

		/// <summary>
		/// Variable to hold the media type of the current collection item - this is taken once
		/// we think we know what type of media the collection item is based off
		/// </summary>
		private Media mediaTypeOfCollectionuItem;

		/// <summary>
		/// This is the font object to hold a grayed out colour scheme
		/// </summary>
		private Font hintFont;

		/// <summary>
		/// This is the regular font used for the entire content area
		/// </summary>
		private Font normalFont;

		/// <summary>
		/// The ID of a selected row within the category list when any action
		/// has been made to perform an update (new, edit ect.)
		/// </summary>
		private int IDOfSeletedRow = new int();
		private TextBox categoryNameTextBox;
		private System.Windows.Forms.ToolTip toolTip;
		private GridEX categoryListGrid;
		private System.Windows.Forms.Label emptyCategoryLabel;
		private ContextMenu contextMenu;
		private MenuItem addCategoryLinkList;
		private MenuItem menuItem1;
		private MenuItem removeCategoryLinkList;
		private Janus.Windows.ExplorerBar.ExplorerBar explorerBar;
		private Janus.Windows.EditControls.UIButton removeButton;
		private Janus.Windows.EditControls.UIButton addButton;
		private Label categoriesLabel;
		private Panel div1Panel;
		private Label countOfItemsLabel;
		private Button insertButton;

		/// <summary>
		/// Boolean variable for checking if the dialog is in designing state
		/// </summary>
		private bool isDesigning = false;

		/// <summary>
		/// The setter calls toggleDesigningState on every assignment, even when the value does not
		/// change, so it also reapplies the enabled states and the grid binding.
		/// </summary>
		public bool IsDesigning
		{
			get { return isDesigning; }
			set
			{
				isDesigning = value;
				toggleDesigningState();
			}
		}

		/// <summary>
		/// Mark disabled
		/// </summary>
		public bool Disabled
		{
			get { return disabled; }
			set { disabled = value; }
		}

		/// <summary>
		/// The default constructor.
		/// </summary>
		public CategoryListForItemControl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Add category
		/// </summary>
		private void addButton_Click(object sender, EventArgs e)
		{
			New();
		}

		/// <summary>
		/// Remove category
		/// </summary>
		private void removeButton_Click(object sender, EventArgs e)
		{
			Remove();
		}

		/// <summary>
		/// Double click on the categories grid
		/// </summary>
		private void categoryListGrid_DoubleClick(object sender, EventArgs e)
		{
			Edit();
		}

		/// <summary>
		/// Enable the quick add box
		/// </summary>
		private void categoryNameTextBox_Enter(object sender, EventArgs e)
		{
			ClearQuickAddBox();
		}

		/// <summary>
		/// Init quick add box
		/// </summary>
		private void categoryNameTextBox_Leave(object sender, EventArgs e)
		{
			InitializeQuickAddBox();
		}

		/// <summary>
		/// Passes null EventArgs, which works because insertButton_Click ignores both of its
		/// arguments.
		/// </summary>
		private void categoryNameTextBox_KeyUp(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Return)
				insertButton_Click(this, null);
		}

		/// <summary>
		/// Runs on every text change, including the hint text being set and cleared;
		/// GetCategoryList skips the lookup when the text matches the last one queried.
		/// </summary>
		private void categoryNameTextBox_TextChanged(object sender, EventArgs e)
		{
			GetCategoryList();
		}

		private void insertButton_Click(object sender, EventArgs e)
		{
			NewCategoryAndLink();
		}

		/// <summary>
		/// Key actions for categories 
		/// </summary>
		private void categoryListGrid_KeyUp(object sender, KeyEventArgs e)
		{
			// F5 calls this control's Refresh override, which reloads the link list from its
			// source rather than only repainting.
			if (e.KeyCode == Keys.Insert)
				New();

			if (e.KeyCode == Keys.Delete)
				Remove();

			if (e.KeyCode == Keys.F5)
				Refresh();
		}

		private void categoryListGrid_SelectionChanged(object sender, EventArgs e)
		{
			UpdateToolTip();
		}

		/// <summary>
		/// Initialize category list passed
		/// </summary>
		/// <param name="linkedCategoriesList">Category list to look at</param>
		/// <param name="media">MediaType</param>
		public void Initialize(CategoryLinkList linkedCategoriesList, Media media)
		{
			if (Helper.IsVista())
				explorerBar.BackgroundFormatStyle.BackColorGradient = Helper.GetVistaColour();

			// Both fonts are derived from the control's own Font, so they follow whatever font the
			// designer sets; Dispose releases them.
			hintFont = new Font(this.Font, FontStyle.Italic);
			normalFont = new Font(this.Font, FontStyle.Regular);

			categoryListGrid.ContextMenu = contextMenu;
			listOfLinkedCategories = linkedCategoriesList;
			mediaTypeOfCollectionuItem = media;

			// An empty data member binds the grid to the DataSet's default table.
			this.categoryListGrid.SetDataBinding(listOfLinkedCategories.DataSet, "");

			// Must come after the fonts are created, because the hint state assigns hintFont to
			// the textbox.
			InitializeQuickAddBox();
			ToggleControls();
		}

		/// <summary>
		/// This method will set up the control so that when the user enters the quick add
		/// box, the hint text will disappear and normal text will appear.
		/// </summary>
		private void InitializeQuickAddBox()
		{
			// The hint is shown only when the box is empty, so text the user typed stays in place
			// when focus leaves.
			if (categoryNameTextBox.Text == string.Empty)
			{
				categoryNameTextBox.Font = hintFont;
				categoryNameTextBox.ForeColor = SystemColors.ControlDarkDark;
				categoryNameTextBox.Text = TEXT_QUICKADD;
			}
		}

		/// <summary>
		/// This method will set up the quick add textfield when a click is made on it.
		/// Hinting text will be removed along with the hint graying.
		/// </summary>
		private void ClearQuickAddBox()
		{
			// Clears only an exact match of the hint, so any other text, including user input, is
			// kept when the box gets focus.
			if (categoryNameTextBox.Text == TEXT_QUICKADD)
			{
				categoryNameTextBox.Font = normalFont;
				categoryNameTextBox.ForeColor = SystemColors.ControlText;
				categoryNameTextBox.Text = string.Empty;
			}
		}

		/// <summary>
		/// Refresh category grid 
		/// </summary>
		public override void Refresh()
		{
			// The finally block turns the busy indicator off even if reloading the list throws.
			try
			{
				UI.ShowBusy(true);
				listOfLinkedCategories.Refresh();
				ToggleControls();
			}
			finally
			{
				UI.ShowBusy(false);
			}
		}

		/// <summary>
		/// Handle visibil-ity of controls
		/// </summary>
		private void ToggleControls()
		{
			// Guards calls that arrive before Initialize has set the list, for example through
			// toggleDesigningState.
			if (listOfLinkedCategories == null)
				return;

			// With zero links, the empty label covers the grid and Remove is disabled. With, say,
			// 3 links, the label reads "3" followed by ITEMS_COUNT, and the row whose ID is
			// IDOfSeletedRow is reselected.
			if (listOfLinkedCategories.Count < 1)
			{
				countOfItemsLabel.Text = Constants.ITEMS_EMPTY;
				removeButton.Enabled = false;
				emptyCategoryLabel.Visible = true;
			}
			else
			{
				// IDOfSeletedRow stays 0 until Remove sets it.
				UI.SelectGridRowIndexByID(this.categoryListGrid, IDOfSeletedRow);
				categoryListGrid.Focus();
				countOfItemsLabel.Text = listOfLinkedCategories.Count.ToString() + Constants.ITEMS_COUNT;
				emptyCategoryLabel.Visible = false;
				removeButton.Enabled = true;
			}
		}

		/// <summary>
		/// This method will disable and enable the controls in the window if we are in designing 
		/// mode. In other words, if we are in the windows designer, we do not want anything on the
		/// control to be selectable or become active - the designer will use its own events.
		/// </summary>
		public void toggleDesigningState()
		{
			// In design mode the grid is unbound, so it shows no data, and all inputs are
			// disabled.
			if (isDesigning)
			{
				addButton.Enabled = false;
				removeButton.Enabled = false;
				countOfItemsLabel.Text = string.Empty;
				countOfItemsLabel.Enabled = false;
				categoryNameTextBox.Enabled = false;
				categoryListGrid.Enabled = false;
				this.categoryListGrid.SetDataBinding(null, "");
			}
			else
			{
				addButton.Enabled = true;
				removeButton.Enabled = true;
				countOfItemsLabel.Enabled = true;
				// Runs after the Remove button is re-enabled, so an empty list disables it again.
				this.ToggleControls();
				categoryNameTextBox.Enabled = true;
				categoryListGrid.Enabled = true;
				// Rebinds only when the grid is unbound, so leaving design mode repeatedly does
				// not reset the binding.
				if ((listOfLinkedCategories != null) && (categoryListGrid.DataSource == null))
					this.categoryListGrid.SetDataBinding(listOfLinkedCategories.DataSet, "");
			}
		}

		/// <summary>
		/// Sets the tool tip to the selected row in the list.
		/// </summary>
		private void UpdateToolTip()
		{
			// The tooltip is cleared first, so the early returns never leave text from an earlier
			// row.
			this.toolTip.SetToolTip(this.categoryListGrid, "");

			if (listOfLinkedCategories.Count < 1)
				return;

			int rowIndex = categoryListGrid.Row;
			// A negative row index means no current row, and then no tooltip is set.
			if (rowIndex < 0 || rowIndex > listOfLinkedCategories.Count)
				return;

			string text = listOfLinkedCategories.GetFullDescription(rowIndex);
			this.toolTip.SetToolTip(this.categoryListGrid, text);
		}

		/// <summary>
		/// Allows user to click new to add a new category description
		/// </summary>
		private void New()
		{
			if (disabled)
				return;

			// CloseOnDoubleClick makes a double-click in the picker choose a category; only an OK
			// result passes the chosen ID on to New(int).
			CategoryListForm objForm = new CategoryListForm();
			try
			{
				objForm.CloseOnDoubleClick = true;
				objForm.Initialize(mediaTypeOfCollectionuItem);
				if (objForm.ShowDialog() == DialogResult.OK)
				{
					New(objForm.ID);
				}
			}
			finally
			{
				// The form is disposed whether or not the dialog was accepted or threw.
				if (objForm != null)
					objForm.Dispose();
			}
		}

		/// <summary>
		/// Adds a new category to the category link list - once this method has completed saving
		/// </summary>
		private void New(int IDOfCategory)
		{
			if (disabled)
				return;
			// Create a new category link
			CategoryLink objCategoryLink = new CategoryLink(IDOfCategory, listOfLinkedCategories.CollectionItemID);
			// Reloads the link list and reruns ToggleControls, which updates the count, the empty
			// label and the selection.
			Refresh();
		}

		/// <summary>
		/// This method will create a new category and save it to the database and then link
		/// that category to the collection item and save that link to the database.
		/// </summary>
		private void NewCategoryAndLink()
		{
			if (disabled)
				return;

			//First check that the text contains something
			string txtCategory = categoryNameTextBox.Text;

			// Whitespace-only input is ignored, but the untrimmed text is what gets looked up and
			// linked.
			if (txtCategory.Trim() == string.Empty || txtCategory == TEXT_QUICKADD)
				return;

			//See if the category already exists
			int existingCategoryID = Category.DoesCategoryExist(txtCategory);

			//If the category doesnt exist then suggest creating a new one
			if (existingCategoryID == -1)
			{
				// A result of -1 means no category has that name, and anything but Yes cancels. An
				// existing name skips the prompt and goes straight to linking.
				if (UI.ShowQueryDialog(
					String.Format(QUERY_ADDCATEGORY, txtCategory)) != DialogResult.Yes)
					return;
			}

			//Do the linking
			listOfLinkedCategories.AddCategoryAndLink(txtCategory, mediaTypeOfCollectionuItem);

			//Clear the textfield and refresh the list
			categoryNameTextBox.Text = string.Empty;
			Refresh();
			// Refresh moves focus to the grid through ToggleControls, so focus is put back in the
			// box for the next entry.
			categoryNameTextBox.Focus();
		}

		private void GetCategoryList()
		{
			if (categoryNameTextBox.Text.Trim() == string.Empty)
				return;

			// Tag holds the text of the last lookup; Convert.ToString turns a null Tag into an
			// empty string. A failed lookup is swallowed and the previous suggestions stay.
			try
			{
				if (categoryNameTextBox.Text != Convert.ToString(categoryNameTextBox.Tag))
				{
					categoryNameTextBox.AutoCompleteCustomSource = CategoryList.GetListOfCategoriesByDescription(categoryNameTextBox.Text, mediaTypeOfCollectionuItem);
					categoryNameTextBox.Tag = categoryNameTextBox.Text;
				}
			}
			catch {}
		}

		/// <summary>
		/// This method will make the necessary changes or show the user interface change so that the
		/// user may edit the current category and save it to the database.
		/// </summary>
		private void Edit()
		{
			if (disabled)
				return;

			// An empty list exits before the grid is read for a current row.
			if (listOfLinkedCategories.Count < 1)
				return;

			// Reads CategoryID from the current bound row; a value below 1 is treated as no usable
			// category.
			int IDOfCategory = Convert.ToInt32(
				UI.GetColumnValueForBoundList(categoryListGrid, "CategoryID"));

			if (IDOfCategory < 1)
				return;

			CategoryListForm objForm = new CategoryListForm();

			try
			{
				// The form stays open on double-click, and its ID is set and loaded with
				// Refresh(true) before it is shown, so it opens on this category. The dialog
				// result is ignored and the list is always reloaded.
				objForm.CloseOnDoubleClick = false;
				objForm.Initialize(mediaTypeOfCollectionuItem);
				objForm.ID = IDOfCategory;
				objForm.Refresh(true);
				objForm.ShowDialog();
				Refresh();
			}
			finally
			{
				if (objForm != null)
					objForm.Dispose();
			}
		}

		private void Remove()
		{
			if (disabled)
				return;

			if (listOfLinkedCategories.Count < 1)
				return;

			// Both IDs are read before deletion, while the removed row still exists. After success
			// the selection moves to the prior row; without one, IDOfSeletedRow keeps the removed
			// ID.
			IDOfSeletedRow = UI.GetIDColumnForBoundList(categoryListGrid);
			int IDOfPriorRow = UI.GetIDOfPriorRowForBoundList(categoryListGrid);
			if (IDOfSeletedRow != -1)
			{
				if (UI.ShowQueryDialog(
					"Would you like to remove the link with this category?")
					== DialogResult.Yes)
				{
					// The grid is reloaded only when the list reports that the removal succeeded.
					if (listOfLinkedCategories.Remove(IDOfSeletedRow))
					{
						if (IDOfPriorRow != -1)
							IDOfSeletedRow = IDOfPriorRow;
						Refresh();
					}
				}
			}
		}

		#region Clean up
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			// This control also disposes the link list that was passed to Initialize, so the
			// caller must not use that list once the control is disposed.
			if (disposing && components != null)
			{
				components.Dispose();
				if (hintFont != null) hintFont.Dispose();
				if (normalFont != null) normalFont.Dispose();
				if (listOfLinkedCategories != null)
					listOfLinkedCategories.Dispose();
				UI.ClearDataBindings(this);
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Component Designer generated code
		private System.ComponentModel.IContainer components = null;

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CategoryListForItemControl));
            Janus.Windows.GridEX.GridEXLayout categoryListGrid_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
            this.categoryNameTextBox = new System.Windows.Forms.TextBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.insertButton = new System.Windows.Forms.Button();
            this.categoryListGrid = new Janus.Windows.GridEX.GridEX();
            this.emptyCategoryLabel = new System.Windows.Forms.Label();
            this.contextMenu = new System.Windows.Forms.ContextMenu();
            this.addCategoryLinkList = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.removeCategoryLinkList = new System.Windows.Forms.MenuItem();
            this.explorerBar = new Janus.Windows.ExplorerBar.ExplorerBar();
            this.countOfItemsLabel = new System.Windows.Forms.Label();
            this.categoriesLabel = new System.Windows.Forms.Label();
            this.div1Panel = new System.Windows.Forms.Panel();
            this.removeButton = new Janus.Windows.EditControls.UIButton();
            this.addButton = new Janus.Windows.EditControls.UIButton();
            ((System.ComponentModel.ISupportInitialize)(this.categoryListGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.explorerBar)).BeginInit();
            this.explorerBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // categoryNameTextBox
            // 
            this.categoryNameTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.categoryNameTextBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.categoryNameTextBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.categoryNameTextBox.Location = new System.Drawing.Point(3, 35);
            this.categoryNameTextBox.MinimumSize = new System.Drawing.Size(4, 21);
            this.categoryNameTextBox.Name = "categoryNameTextBox";
            this.categoryNameTextBox.Size = new System.Drawing.Size(194, 21);
            this.categoryNameTextBox.TabIndex = 2;
            this.categoryNameTextBox.Tag = "";
            this.categoryNameTextBox.TextChanged += new System.EventHandler(this.categoryNameTextBox_TextChanged);
            this.categoryNameTextBox.Leave += new System.EventHandler(this.categoryNameTextBox_Leave);
            this.categoryNameTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.categoryNameTextBox_KeyUp);
            this.categoryNameTextBox.Enter += new System.EventHandler(this.categoryNameTextBox_Enter);
            // 
            // insertButton
            // 
            this.insertButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.insertButton.Image = ((System.Drawing.Image)(resources.GetObject("insertButton.Image")));
            this.insertButton.Location = new System.Drawing.Point(198, 34);
            this.insertButton.Name = "insertButton";
            this.insertButton.Size = new System.Drawing.Size(25, 23);
            this.insertButton.TabIndex = 3;
            this.toolTip.SetToolTip(this.insertButton, "Insert");
            this.insertButton.UseVisualStyleBackColor = true;
            this.insertButton.Click += new System.EventHandler(this.insertButton_Click);
            // 
            // categoryListGrid
            // 
            this.categoryListGrid.AllowColumnDrag = false;
            this.categoryListGrid.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.categoryListGrid.ColumnAutoResize = true;
            categoryListGrid_DesignTimeLayout.LayoutString = resources.GetString("categoryListGrid_DesignTimeLayout.LayoutString");
            this.categoryListGrid.DesignTimeLayout = categoryListGrid_DesignTimeLayout;
            this.categoryListGrid.EditorsControlStyle.ButtonAppearance = Janus.Windows.GridEX.ButtonAppearance.Regular;
            this.categoryListGrid.FocusCellFormatStyle.BackColor = System.Drawing.SystemColors.Highlight;
            this.categoryListGrid.FocusCellFormatStyle.ForeColor = System.Drawing.SystemColors.HighlightText;
            this.categoryListGrid.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.categoryListGrid.GridLines = Janus.Windows.GridEX.GridLines.Horizontal;
            this.categoryListGrid.GroupByBoxVisible = false;
            this.categoryListGrid.Location = new System.Drawing.Point(3, 57);
            this.categoryListGrid.Name = "categoryListGrid";
            this.categoryListGrid.Size = new System.Drawing.Size(219, 81);
            this.categoryListGrid.TabIndex = 4;
            this.categoryListGrid.TabKeyBehavior = Janus.Windows.GridEX.TabKeyBehavior.NextControl;
            this.categoryListGrid.DoubleClick += new System.EventHandler(this.categoryListGrid_DoubleClick);
            this.categoryListGrid.SelectionChanged += new System.EventHandler(this.categoryListGrid_SelectionChanged);
            this.categoryListGrid.KeyUp += new System.Windows.Forms.KeyEventHandler(this.categoryListGrid_KeyUp);
            // 
            // emptyCategoryLabel
            // 
            this.emptyCategoryLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.emptyCategoryLabel.BackColor = System.Drawing.SystemColors.Window;
            this.emptyCategoryLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.emptyCategoryLabel.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.emptyCategoryLabel.Location = new System.Drawing.Point(5, 89);
            this.emptyCategoryLabel.Name = "emptyCategoryLabel";
            this.emptyCategoryLabel.Size = new System.Drawing.Size(205, 17);
            this.emptyCategoryLabel.TabIndex = 102;
            this.emptyCategoryLabel.Text = "No items to display in this list.";
            this.emptyCategoryLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.emptyCategoryLabel.UseMnemonic = false;
            this.emptyCategoryLabel.Visible = false;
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
            this.addCategoryLinkList.Click += new System.EventHandler(this.addButton_Click);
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
            this.removeCategoryLinkList.Click += new System.EventHandler(this.removeButton_Click);
            // 
            // explorerBar
            // 
            this.explorerBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.explorerBar.BackgroundFormatStyle.BackColor = System.Drawing.Color.White;
            this.explorerBar.BackgroundFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(237)))), ((int)(((byte)(224)))));
            this.explorerBar.Controls.Add(this.countOfItemsLabel);
            this.explorerBar.Controls.Add(this.categoriesLabel);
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
            this.categoriesLabel.Text = "Categories";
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
            // CategoryListForItemControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.insertButton);
            this.Controls.Add(this.explorerBar);
            this.Controls.Add(this.emptyCategoryLabel);
            this.Controls.Add(this.categoryListGrid);
            this.Controls.Add(this.categoryNameTextBox);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Name = "CategoryListForItemControl";
            this.Size = new System.Drawing.Size(225, 141);
            ((System.ComponentModel.ISupportInitialize)(this.categoryListGrid)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.explorerBar)).EndInit();
            this.explorerBar.ResumeLayout(false);
            this.explorerBar.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
