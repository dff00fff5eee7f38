/*
 * Runs a modal dialog that lists the categories of one media type in a tree bound to a
 * CategoryList data set, and lets the user add, edit, remove, search, sort, re-parent by drag and
 * drop, and rebuild item links. Initialize must be called first: it creates and opens the
 * CategoryList, binds it to the tree, applies the saved sort, and wires the media bar so that a
 * media change triggers Refresh. Every change goes through a detail or query dialog and then
 * Refresh(true), which reopens the list and refocuses the row whose ID is held in IDOfSeletedRow,
 * or the first row when that is -1. Callers read the same field through ID after the dialog
 * closes; a double-click close sets it and Done clears it. Modified edits, the rebuild command and
 * the Rebuild button push changes to item links through UpdateCategoryLink, which only works on
 * categories that have items.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace LE
{
	/// <summary>
	/// Form that displays a list of categories that an individual library item can be associated with.
	/// </summary>
	public class CategoryListForm : Form
	{
		/// <summary>
		/// Display message for invalid drag target acquired.
		/// </summary>
		private const string ERROR_DRAGTARGETINVALID = "A root category item cannot be moved to become a sub-category.";
		/// <summary>
		/// Query the user about moving treeview item.
		/// </summary>
		private const string QUERY_DRAGTARGETINVALID = "Are you sure you want to make '{0}' a sub-category of '{1}'.";
        /// <summary>
        /// Query the user about re-building links.
        /// </summary>
        private const string QUERY_REBUILD = "Do you want to re-build the full category list for items of this media type?";
		/// <summary>
		/// Query asked of user before removing category item.
		/// </summary>
		private const string QUERY_REMOVECATEGORY = "Would you like to remove this category?";

		/// <summary>
		/// String key for 'sort by code' checked mode.
		/// </summary>
		private const string SORTCATEGORY_CODE = "CODE";
		/// <summary>
		/// String key for 'sort by text' checked mode.
		/// </summary>
		private const string SORTCATEGORY_TEXT = "TEXT";

		/// <summary>
		/// String key for 'add category at main level' check.
		/// </summary>
		private const string CATEGORYADD_MAIN = "CATEGORYADDMAIN";
		/// <summary>
		/// String key for 'add category at sub level' check.
		/// </summary>
		private const string CATEGORYADD_SUB = "CATEGORYADDSUB";

		/// <summary>
		/// String key for 'add list category item at main level' check.
		/// </summary>
		private const string LISTADD_MAIN = "LISTADDMAIN";
		/// <summary>
		/// String key for 'add list category item at sub level' check.
		/// </summary>
		private const string LISTADD_SUB = "LISTADDSUB";
		/// <summary>
		/// String key for 'edit category list' item check.
		/// </summary>
		private const string LIST_EDIT = "LISTEDIT";
		/// <summary>
		/// String key for 'remove selected list' item check.
		/// </summary>
		private const string LIST_REMOVE = "LISTREMOVE";

		/// <summary>
		/// Text topic for help identifier.
		/// </summary>
		private const string TEXT_HELPTOPIC = "Overview5.html";

		/// <summary>
		/// Flag used the first time the list is re-fresh to collapse the list.
		/// </summary>
		private bool firstListRefresh;
		/// <summary>
		/// CategoryList object storing and working with library associated categories.
		/// </summary>
		private CategoryList listOfCategories;

		/// <summary>
		/// Flag whether to close the dialog box on a double-click of a list item.
		/// </summary>
		private bool closeOnDoubleClick;

		/// <summary>
		/// ID of the last selected row in the tree collection.
		/// </summary>
		private int IDOfSeletedRow;

		#region controls
		/// <summary>
		/// Designer-created controls, laid out and wired to their event handlers in
		/// InitializeComponent.
		/// </summary>
		private System.Windows.Forms.Panel headerPanel;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label categoryheader2Label;
		/// <summary>
		/// Label displayed on the form as the form title.
		/// </summary>
		public System.Windows.Forms.Label categoryheaderLabel;
		private System.Windows.Forms.PictureBox categoryPictureBox;
		private System.Windows.Forms.Button removeButton;
		private System.Windows.Forms.Button editButton;
		private Janus.Windows.EditControls.UIButton searchiButton;
		private System.Windows.Forms.TextBox searchTextBox;
		private System.Windows.Forms.Button doneButton;
		private System.Windows.Forms.GroupBox div1Box;
		private System.Windows.Forms.Button nextButton;
		private Janus.Windows.EditControls.UIButton uiButton1;
		/// <summary>
		/// Holds every Janus command and the four context menus; the sort, add and list menus
		/// dispatch on the command Key, so a changed Key must still equal one of the string
		/// constants above once upper-cased.
		/// </summary>
		private Janus.Windows.UI.CommandBars.UICommandManager uiCommandManager;
		private Janus.Windows.UI.CommandBars.UIRebar TopRebar1;
		private Janus.Windows.UI.CommandBars.UIRebar BottomRebar1;
		private Janus.Windows.UI.CommandBars.UIRebar LeftRebar1;
		private Janus.Windows.UI.CommandBars.UIRebar RightRebar1;
		private System.Windows.Forms.LinkLabel settingslinkLabel;
		/// <summary>
		/// Bound to listOfCategories.DataSet in Initialize; the form passes a node's Id to
		/// GetFieldAsInt as a row index into that list, and locates a record by its ID value with
		/// FindNodeByKeyID.
		/// </summary>
		private DevExpress.XtraTreeList.TreeList treeList;
		private System.Windows.Forms.Panel categoryListPanel;
		private DevExpress.XtraTreeList.Columns.TreeListColumn colCode;
		private Janus.Windows.EditControls.UIButton add2Button;
		private System.Windows.Forms.Label emptyCategoryLabel;
		private MedaTypeBarControl medaTypeBarControl;
		private Janus.Windows.UI.CommandBars.UICommand Code;
		private Janus.Windows.UI.CommandBars.UICommand uiCommand1;
		private Janus.Windows.UI.CommandBars.UICommand categorySortText;
		private Janus.Windows.UI.CommandBars.UICommand categorySortCode;
		private Janus.Windows.UI.CommandBars.UICommand categoryAddMain;
		private Janus.Windows.UI.CommandBars.UICommand categoryAddSub;
		private Janus.Windows.UI.CommandBars.UICommand listAddMain;
		private Janus.Windows.UI.CommandBars.UICommand listAdd;
		private Janus.Windows.UI.CommandBars.UICommand listAddMain1;
		private Janus.Windows.UI.CommandBars.UICommand listAddSub1;
		private Janus.Windows.UI.CommandBars.UICommand listAddSub;
		private Janus.Windows.UI.CommandBars.UICommand listEdit;
		private Janus.Windows.UI.CommandBars.UICommand listRemove;
		private Janus.Windows.UI.CommandBars.UIContextMenu addContextMenu;
		private Janus.Windows.UI.CommandBars.UICommand categoryAddMain1;
		private Janus.Windows.UI.CommandBars.UICommand categoryAddSub1;
		private Janus.Windows.UI.CommandBars.UIContextMenu sortContextMenu;
		private Janus.Windows.UI.CommandBars.UICommand Text1;
		private Janus.Windows.UI.CommandBars.UICommand Code2;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListDescriptionColumn;
		private DevExpress.XtraTreeList.Columns.TreeListColumn treeListCodeColumn;
		private Janus.Windows.UI.CommandBars.UIContextMenu listContextMenu;
		private Janus.Windows.UI.CommandBars.UICommand listAdd1;
		private Janus.Windows.UI.CommandBars.UICommand listEdit1;
		private Janus.Windows.UI.CommandBars.UICommand listRemove1;
		private Janus.Windows.UI.CommandBars.UIContextMenu searchContextMenu;
		private Janus.Windows.UI.CommandBars.UICommand Code1;
		private Janus.Windows.UI.CommandBars.UICommand uiCommand2;
		private System.Windows.Forms.Button helpButton;
		private System.Windows.Forms.HelpProvider helpProvider;
		private Janus.Windows.UI.CommandBars.UICommand listRebuild;
		private Janus.Windows.UI.CommandBars.UICommand Separator1;
		private Janus.Windows.UI.CommandBars.UICommand listRebuild1;
        private System.Windows.Forms.GroupBox divider1;
        private System.Windows.Forms.Button rebuildButton;
		#endregion controls

		/// <summary>
		/// Component container.
		/// </summary>
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Gets or sets whether the form will close if a list item is double-clicked.
		/// </summary>
		public bool CloseOnDoubleClick
		{
			get
			{
				return this.closeOnDoubleClick;
			}
			set
			{
				this.closeOnDoubleClick = value;
			}
		}

		/// <summary>
		/// Gets or sets the ID of the category list item that is currently selected.
		/// </summary>
		public int ID
		{
			// -1 means no row is selected; Initialize, the parameterless Refresh and Cancel reset
			// it to -1, and Refresh(true) refocuses the node with this ID.
			set
			{
				this.IDOfSeletedRow = value;
			}
			get
			{
				return this.IDOfSeletedRow;
			}
		}

		/// <summary>
		/// Sets whether the user is able to change the media type.
		/// </summary>
		public bool AllowMediaTypeChange
		{
			set
			{
				// Ignored in the designer; if Initialize has not yet created the list,
				// ToggleControls returns at once, and the stored flag is applied later by
				// Initialize's own ToggleControls call.
				if (Helper.IsDesigning()) return;
				this.allowMediaTypeChange = value;
				this.ToggleControls();
			}
		}
		/// <summary>
		/// Internal flag to toggle visibility/enabling of the media type bar control.
		/// </summary>
		private bool allowMediaTypeChange = false;

		/// <summary>
		/// Public constructor for form.
		/// </summary>
		public CategoryListForm()
		{
			#region default
			//This call is required by the Windows Form Designer.
			InitializeComponent();
			#endregion default
		}
		
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				#region default
				if (components != null) 
				{
					components.Dispose();
				}
				#endregion default
				// The list is created in Initialize and owned by this form, so it is released
				// here.
				if (this.listOfCategories != null)
					this.listOfCategories.Dispose();

                LE.UI.ClearDataBindings(this);
				// Removing a new delegate for the same method and instance detaches the handler
				// added in Initialize, so the media bar no longer calls Refresh on a disposed
				// form.
				this.medaTypeBarControl.OnMediaTypeChangedEvent -= new MedaTypeBarControl.OnMediaTypeChangedDelegate(this.Refresh);

			}
			base.Dispose( disposing );
		}
		#region autogeneratedcode
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CategoryListForm));
			this.headerPanel = new System.Windows.Forms.Panel();
			this.medaTypeBarControl = new LE.MedaTypeBarControl();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.categoryheader2Label = new System.Windows.Forms.Label();
			this.categoryheaderLabel = new System.Windows.Forms.Label();
			this.categoryPictureBox = new System.Windows.Forms.PictureBox();
			this.uiCommandManager = new Janus.Windows.UI.CommandBars.UICommandManager(this.components);
			this.BottomRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
			this.Code = new Janus.Windows.UI.CommandBars.UICommand("Code");
			this.uiCommand1 = new Janus.Windows.UI.CommandBars.UICommand("Last Name");
			this.categorySortText = new Janus.Windows.UI.CommandBars.UICommand("Text");
			this.categorySortCode = new Janus.Windows.UI.CommandBars.UICommand("categorySortCode");
			this.categoryAddMain = new Janus.Windows.UI.CommandBars.UICommand("categoryAddMain");
			this.categoryAddSub = new Janus.Windows.UI.CommandBars.UICommand("categoryAddSub");
			this.listAddMain = new Janus.Windows.UI.CommandBars.UICommand("listAddMain");
			this.listAdd = new Janus.Windows.UI.CommandBars.UICommand("listAdd");
			this.listAddMain1 = new Janus.Windows.UI.CommandBars.UICommand("listAddMain");
			this.listAddSub1 = new Janus.Windows.UI.CommandBars.UICommand("listAddSub");
			this.listAddSub = new Janus.Windows.UI.CommandBars.UICommand("listAddSub");
			this.listEdit = new Janus.Windows.UI.CommandBars.UICommand("listEdit");
			this.listRemove = new Janus.Windows.UI.CommandBars.UICommand("listRemove");
			this.listRebuild = new Janus.Windows.UI.CommandBars.UICommand("listRebuild");
			this.searchContextMenu = new Janus.Windows.UI.CommandBars.UIContextMenu();
			this.Code1 = new Janus.Windows.UI.CommandBars.UICommand("Code");
			this.uiCommand2 = new Janus.Windows.UI.CommandBars.UICommand("Last Name");
			this.sortContextMenu = new Janus.Windows.UI.CommandBars.UIContextMenu();
			this.Text1 = new Janus.Windows.UI.CommandBars.UICommand("Text");
			this.Code2 = new Janus.Windows.UI.CommandBars.UICommand("Code");
			this.addContextMenu = new Janus.Windows.UI.CommandBars.UIContextMenu();
			this.categoryAddMain1 = new Janus.Windows.UI.CommandBars.UICommand("categoryAddMain");
			this.categoryAddSub1 = new Janus.Windows.UI.CommandBars.UICommand("categoryAddSub");
			this.listContextMenu = new Janus.Windows.UI.CommandBars.UIContextMenu();
			this.listAdd1 = new Janus.Windows.UI.CommandBars.UICommand("listAdd");
			this.listEdit1 = new Janus.Windows.UI.CommandBars.UICommand("listEdit");
			this.listRemove1 = new Janus.Windows.UI.CommandBars.UICommand("listRemove");
			this.Separator1 = new Janus.Windows.UI.CommandBars.UICommand("Separator");
			this.listRebuild1 = new Janus.Windows.UI.CommandBars.UICommand("listRebuild");
			this.LeftRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
			this.RightRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
			this.TopRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
			this.add2Button = new Janus.Windows.EditControls.UIButton();
			this.treeList = new DevExpress.XtraTreeList.TreeList();
			this.treeListDescriptionColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.treeListCodeColumn = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.settingslinkLabel = new System.Windows.Forms.LinkLabel();
			this.removeButton = new System.Windows.Forms.Button();
			this.editButton = new System.Windows.Forms.Button();
			this.searchiButton = new Janus.Windows.EditControls.UIButton();
			this.searchTextBox = new System.Windows.Forms.TextBox();
			this.doneButton = new System.Windows.Forms.Button();
			this.div1Box = new System.Windows.Forms.GroupBox();
			this.nextButton = new System.Windows.Forms.Button();
			this.uiButton1 = new Janus.Windows.EditControls.UIButton();
			this.categoryListPanel = new System.Windows.Forms.Panel();
			this.emptyCategoryLabel = new System.Windows.Forms.Label();
			this.colCode = new DevExpress.XtraTreeList.Columns.TreeListColumn();
			this.helpButton = new System.Windows.Forms.Button();
			this.helpProvider = new System.Windows.Forms.HelpProvider();
			this.divider1 = new System.Windows.Forms.GroupBox();
			this.rebuildButton = new System.Windows.Forms.Button();
			this.headerPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.categoryPictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.BottomRebar1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.searchContextMenu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.sortContextMenu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.addContextMenu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.listContextMenu)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.LeftRebar1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.RightRebar1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.TopRebar1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.treeList)).BeginInit();
			this.categoryListPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// headerPanel
			// 
			this.headerPanel.BackColor = System.Drawing.SystemColors.Window;
			this.headerPanel.Controls.Add(this.medaTypeBarControl);
			this.headerPanel.Controls.Add(this.groupBox1);
			this.headerPanel.Controls.Add(this.categoryheader2Label);
			this.headerPanel.Controls.Add(this.categoryheaderLabel);
			this.headerPanel.Controls.Add(this.categoryPictureBox);
			this.headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.headerPanel.Location = new System.Drawing.Point(0, 0);
			this.headerPanel.Name = "headerPanel";
			this.headerPanel.Size = new System.Drawing.Size(526, 64);
			this.headerPanel.TabIndex = 48;
			// 
			// medaTypeBarControl
			// 
			this.medaTypeBarControl.BackColor = System.Drawing.Color.White;
			this.medaTypeBarControl.Location = new System.Drawing.Point(313, 12);
			this.medaTypeBarControl.Name = "medaTypeBarControl";
			this.medaTypeBarControl.Size = new System.Drawing.Size(196, 28);
			this.medaTypeBarControl.TabIndex = 0;
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.Location = new System.Drawing.Point(0, 60);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(537, 4);
			this.groupBox1.TabIndex = 75;
			this.groupBox1.TabStop = false;
			// 
			// categoryheader2Label
			// 
			this.categoryheader2Label.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.categoryheader2Label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.categoryheader2Label.Location = new System.Drawing.Point(74, 40);
			this.categoryheader2Label.Name = "categoryheader2Label";
			this.categoryheader2Label.Size = new System.Drawing.Size(286, 17);
			this.categoryheader2Label.TabIndex = 74;
			this.categoryheader2Label.Text = "Add and manage the list of item categories.";
			// 
			// categoryheaderLabel
			// 
			this.categoryheaderLabel.Font = new System.Drawing.Font("Verdana", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.categoryheaderLabel.Location = new System.Drawing.Point(70, 6);
			this.categoryheaderLabel.Name = "categoryheaderLabel";
			this.categoryheaderLabel.Size = new System.Drawing.Size(258, 38);
			this.categoryheaderLabel.TabIndex = 73;
			this.categoryheaderLabel.Text = "List of Categories";
			// 
			// categoryPictureBox
			// 
			this.categoryPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("categoryPictureBox.Image")));
			this.categoryPictureBox.Location = new System.Drawing.Point(14, 7);
			this.categoryPictureBox.Name = "categoryPictureBox";
			this.categoryPictureBox.Size = new System.Drawing.Size(48, 48);
			this.categoryPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.categoryPictureBox.TabIndex = 72;
			this.categoryPictureBox.TabStop = false;
			// 
			// uiCommandManager
			// 
			this.uiCommandManager.BottomRebar = this.BottomRebar1;
			this.uiCommandManager.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
				this.Code,
				this.uiCommand1,
				this.categorySortText,
				this.categorySortCode,
				this.categoryAddMain,
				this.categoryAddSub,
				this.listAddMain,
				this.listAdd,
				this.listAddSub,
				this.listEdit,
				this.listRemove,
				this.listRebuild});
			this.uiCommandManager.ContainerControl = this;
			this.uiCommandManager.ContextMenus.AddRange(new Janus.Windows.UI.CommandBars.UIContextMenu[] {
				this.searchContextMenu,
				this.sortContextMenu,
				this.addContextMenu,
				this.listContextMenu});
			this.uiCommandManager.Id = new System.Guid("f92a5726-4229-4574-b739-5d4ad2b88c54");
			this.uiCommandManager.LeftRebar = this.LeftRebar1;
			this.uiCommandManager.RightRebar = this.RightRebar1;
			this.uiCommandManager.TopRebar = this.TopRebar1;
			this.uiCommandManager.UseThemes = false;
			// 
			// BottomRebar1
			// 
			this.BottomRebar1.CommandManager = this.uiCommandManager;
			this.BottomRebar1.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.BottomRebar1.Location = new System.Drawing.Point(0, 449);
			this.BottomRebar1.Name = "BottomRebar1";
			this.BottomRebar1.Size = new System.Drawing.Size(640, 0);
			// 
			// Code
			// 
			this.Code.Key = "Code";
			this.Code.Name = "Code";
			this.Code.Text = "Code";
			// 
			// uiCommand1
			// 
			this.uiCommand1.Key = "Last Name";
			this.uiCommand1.Name = "uiCommand1";
			this.uiCommand1.Text = "Last Name";
			// 
			// categorySortText
			// 
			this.categorySortText.Key = "Text";
			this.categorySortText.Name = "categorySortText";
			this.categorySortText.Text = "Text";
			// 
			// categorySortCode
			// 
			this.categorySortCode.Key = "categorySortCode";
			this.categorySortCode.Name = "categorySortCode";
			this.categorySortCode.Text = "Code";
			// 
			// categoryAddMain
			// 
			this.categoryAddMain.Key = "categoryAddMain";
			this.categoryAddMain.Name = "categoryAddMain";
			this.categoryAddMain.Text = "Add main category";
			// 
			// categoryAddSub
			// 
			this.categoryAddSub.Key = "categoryAddSub";
			this.categoryAddSub.Name = "categoryAddSub";
			this.categoryAddSub.Text = "Add sub-category here";
			// 
			// listAddMain
			// 
			this.listAddMain.Key = "listAddMain";
			this.listAddMain.Name = "listAddMain";
			this.listAddMain.Text = "Add main category";
			// 
			// listAdd
			// 
			this.listAdd.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
				this.listAddMain1,
				this.listAddSub1});
			this.listAdd.Key = "listAdd";
			this.listAdd.Name = "listAdd";
			this.listAdd.Text = "Add";
			// 
			// listAddMain1
			// 
			this.listAddMain1.Key = "listAddMain";
			this.listAddMain1.Name = "listAddMain1";
			// 
			// listAddSub1
			// 
			this.listAddSub1.Key = "listAddSub";
			this.listAddSub1.Name = "listAddSub1";
			// 
			// listAddSub
			// 
			this.listAddSub.Key = "listAddSub";
			this.listAddSub.Name = "listAddSub";
			this.listAddSub.Text = "Add sub-category here";
			// 
			// listEdit
			// 
			this.listEdit.Key = "listEdit";
			this.listEdit.Name = "listEdit";
			this.listEdit.Text = "Edit";
			// 
			// listRemove
			// 
			this.listRemove.Key = "listRemove";
			this.listRemove.Name = "listRemove";
			this.listRemove.Text = "Remove";
			// 
			// listRebuild
			// 
			this.listRebuild.Key = "listRebuild";
			this.listRebuild.Name = "listRebuild";
			this.listRebuild.Text = "Rebuild item links...";
			this.listRebuild.Click += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.listRebuild_Click);
			// 
			// searchContextMenu
			// 
			this.searchContextMenu.CommandManager = this.uiCommandManager;
			this.searchContextMenu.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
				this.Code1,
				this.uiCommand2});
			this.searchContextMenu.Key = "searchContextMenu";
			this.searchContextMenu.UseThemes = Janus.Windows.UI.InheritableBoolean.True;
			this.searchContextMenu.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			// 
			// Code1
			// 
			this.Code1.Key = "Code";
			this.Code1.Name = "Code1";
			// 
			// uiCommand2
			// 
			this.uiCommand2.Key = "Last Name";
			this.uiCommand2.Name = "uiCommand2";
			// 
			// sortContextMenu
			// 
			this.sortContextMenu.CommandManager = this.uiCommandManager;
			this.sortContextMenu.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
				this.Text1,
				this.Code2});
			this.sortContextMenu.Key = "sortContextMenu";
			this.sortContextMenu.UseThemes = Janus.Windows.UI.InheritableBoolean.True;
			this.sortContextMenu.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			this.sortContextMenu.CommandClick += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.sortContextMenu_CommandClick);
			// 
			// Text1
			// 
			this.Text1.Key = "Text";
			this.Text1.Name = "Text1";
			// 
			// Code2
			// 
			this.Code2.Key = "Code";
			this.Code2.Name = "Code2";
			// 
			// addContextMenu
			// 
			this.addContextMenu.CommandManager = this.uiCommandManager;
			this.addContextMenu.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
				this.categoryAddMain1,
				this.categoryAddSub1});
			this.addContextMenu.Key = "addContextMenu";
			this.addContextMenu.UseThemes = Janus.Windows.UI.InheritableBoolean.True;
			this.addContextMenu.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			this.addContextMenu.CommandClick += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.addContextMenu_CommandClick);
			// 
			// categoryAddMain1
			// 
			this.categoryAddMain1.Key = "categoryAddMain";
			this.categoryAddMain1.Name = "categoryAddMain1";
			// 
			// categoryAddSub1
			// 
			this.categoryAddSub1.Key = "categoryAddSub";
			this.categoryAddSub1.Name = "categoryAddSub1";
			// 
			// listContextMenu
			// 
			this.listContextMenu.CommandManager = this.uiCommandManager;
			this.listContextMenu.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
				this.listAdd1,
				this.listEdit1,
				this.listRemove1,
				this.Separator1,
				this.listRebuild1});
			this.listContextMenu.Key = "listContextMenu";
			this.listContextMenu.UseThemes = Janus.Windows.UI.InheritableBoolean.True;
			this.listContextMenu.VisualStyle = Janus.Windows.UI.VisualStyle.Office2003;
			this.listContextMenu.CommandClick += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.listContextMenu_CommandClick);
			// 
			// listAdd1
			// 
			this.listAdd1.Key = "listAdd";
			this.listAdd1.Name = "listAdd1";
			// 
			// listEdit1
			// 
			this.listEdit1.Key = "listEdit";
			this.listEdit1.Name = "listEdit1";
			// 
			// listRemove1
			// 
			this.listRemove1.Key = "listRemove";
			this.listRemove1.Name = "listRemove1";
			// 
			// Separator1
			// 
			this.Separator1.CommandType = Janus.Windows.UI.CommandBars.CommandType.Separator;
			this.Separator1.Key = "Separator";
			this.Separator1.Name = "Separator1";
			// 
			// listRebuild1
			// 
			this.listRebuild1.Key = "listRebuild";
			this.listRebuild1.Name = "listRebuild1";
			// 
			// LeftRebar1
			// 
			this.LeftRebar1.CommandManager = this.uiCommandManager;
			this.LeftRebar1.Dock = System.Windows.Forms.DockStyle.Left;
			this.LeftRebar1.Location = new System.Drawing.Point(0, 64);
			this.LeftRebar1.Name = "LeftRebar1";
			this.LeftRebar1.Size = new System.Drawing.Size(0, 385);
			// 
			// RightRebar1
			// 
			this.RightRebar1.CommandManager = this.uiCommandManager;
			this.RightRebar1.Dock = System.Windows.Forms.DockStyle.Right;
			this.RightRebar1.Location = new System.Drawing.Point(640, 0);
			this.RightRebar1.Name = "RightRebar1";
			this.RightRebar1.Size = new System.Drawing.Size(0, 449);
			// 
			// TopRebar1
			// 
			this.TopRebar1.CommandManager = this.uiCommandManager;
			this.TopRebar1.Dock = System.Windows.Forms.DockStyle.Top;
			this.TopRebar1.Location = new System.Drawing.Point(0, 0);
			this.TopRebar1.Name = "TopRebar1";
			this.TopRebar1.Size = new System.Drawing.Size(526, 0);
			// 
			// add2Button
			// 
			this.add2Button.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.add2Button.ButtonStyle = Janus.Windows.EditControls.ButtonStyle.Office2007DropDown;
			this.uiCommandManager.SetContextMenu(this.add2Button, this.addContextMenu);
			this.add2Button.DropDownContextMenu = this.addContextMenu;
			this.add2Button.ImageVerticalAlignment = Janus.Windows.EditControls.ImageVerticalAlignment.Bottom;
			this.add2Button.Location = new System.Drawing.Point(446, 110);
			this.add2Button.Name = "add2Button";
			this.add2Button.ShowFocusRectangle = false;
			this.add2Button.Size = new System.Drawing.Size(64, 23);
			this.add2Button.TabIndex = 5;
			this.add2Button.Text = "Add";
			// 
			// treeList
			// 
			this.treeList.Columns.AddRange(new DevExpress.XtraTreeList.Columns.TreeListColumn[] {
				this.treeListDescriptionColumn,
				this.treeListCodeColumn});
			this.uiCommandManager.SetContextMenu(this.treeList, this.listContextMenu);
			this.treeList.Dock = System.Windows.Forms.DockStyle.Fill;
			this.treeList.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.treeList.Location = new System.Drawing.Point(0, 0);
			this.treeList.Name = "treeList";
			this.treeList.OptionsBehavior.DragNodes = true;
			this.treeList.OptionsBehavior.Editable = false;
			this.treeList.OptionsSelection.InvertSelection = true;
			this.treeList.OptionsView.ShowColumns = false;
			this.treeList.OptionsView.ShowHorzLines = false;
			this.treeList.OptionsView.ShowIndicator = false;
			this.treeList.Size = new System.Drawing.Size(418, 250);
			this.treeList.TabIndex = 121;
			this.treeList.DragDrop += new System.Windows.Forms.DragEventHandler(this.treeList_DragDrop);
			this.treeList.DoubleClick += new System.EventHandler(this.treeList_DoubleClick);
			// 
			// treeListDescriptionColumn
			// 
			this.treeListDescriptionColumn.Caption = "Description";
			this.treeListDescriptionColumn.FieldName = "Description";
			this.treeListDescriptionColumn.Name = "treeListDescriptionColumn";
			this.treeListDescriptionColumn.VisibleIndex = 0;
			this.treeListDescriptionColumn.Width = 370;
			// 
			// treeListCodeColumn
			// 
			this.treeListCodeColumn.AppearanceCell.ForeColor = System.Drawing.SystemColors.Desktop;
			this.treeListCodeColumn.AppearanceCell.Options.UseForeColor = true;
			this.treeListCodeColumn.Caption = "Code";
			this.treeListCodeColumn.FieldName = "Code";
			this.treeListCodeColumn.Name = "treeListCodeColumn";
			this.treeListCodeColumn.OptionsColumn.AllowEdit = false;
			this.treeListCodeColumn.OptionsColumn.AllowMove = false;
			this.treeListCodeColumn.OptionsColumn.AllowMoveToCustomizationForm = false;
			this.treeListCodeColumn.OptionsColumn.AllowSize = false;
			this.treeListCodeColumn.VisibleIndex = 1;
			this.treeListCodeColumn.Width = 59;
			// 
			// settingslinkLabel
			// 
			this.settingslinkLabel.ActiveLinkColor = System.Drawing.SystemColors.Desktop;
			this.settingslinkLabel.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.settingslinkLabel.LinkColor = System.Drawing.SystemColors.Desktop;
			this.settingslinkLabel.Location = new System.Drawing.Point(88, 82);
			this.settingslinkLabel.Name = "settingslinkLabel";
			this.settingslinkLabel.Size = new System.Drawing.Size(57, 18);
			this.settingslinkLabel.TabIndex = 79;
			this.settingslinkLabel.TabStop = true;
			this.settingslinkLabel.Text = "Settings";
			this.settingslinkLabel.VisitedLinkColor = System.Drawing.SystemColors.Desktop;
			this.settingslinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.settingslinkLabel_LinkClicked);
			// 
			// removeButton
			// 
			this.removeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.removeButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.removeButton.Location = new System.Drawing.Point(446, 172);
			this.removeButton.Name = "removeButton";
			this.removeButton.Size = new System.Drawing.Size(65, 23);
			this.removeButton.TabIndex = 7;
			this.removeButton.Text = "Remove";
			this.removeButton.Click += new System.EventHandler(this.removeButton_Click);
			// 
			// editButton
			// 
			this.editButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.editButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.editButton.Location = new System.Drawing.Point(446, 141);
			this.editButton.Name = "editButton";
			this.editButton.Size = new System.Drawing.Size(65, 23);
			this.editButton.TabIndex = 6;
			this.editButton.Text = "Edit";
			this.editButton.Click += new System.EventHandler(this.editButton_Click);
			// 
			// searchiButton
			// 
			this.searchiButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.searchiButton.ButtonStyle = Janus.Windows.EditControls.ButtonStyle.Office2007;
			this.searchiButton.ImageVerticalAlignment = Janus.Windows.EditControls.ImageVerticalAlignment.Bottom;
			this.searchiButton.Location = new System.Drawing.Point(323, 80);
			this.searchiButton.Name = "searchiButton";
			this.searchiButton.ShowFocusRectangle = false;
			this.searchiButton.Size = new System.Drawing.Size(48, 23);
			this.searchiButton.TabIndex = 3;
			this.searchiButton.Text = "Find";
			this.searchiButton.Click += new System.EventHandler(this.searchiButton_Click);
			// 
			// searchTextBox
			// 
			this.searchTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.searchTextBox.Location = new System.Drawing.Point(215, 81);
			this.searchTextBox.Name = "searchTextBox";
			this.searchTextBox.Size = new System.Drawing.Size(100, 21);
			this.searchTextBox.TabIndex = 2;
			this.searchTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.searchTextBox_KeyUp);
			// 
			// doneButton
			// 
			this.doneButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.doneButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.doneButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.doneButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.doneButton.Location = new System.Drawing.Point(436, 386);
			this.doneButton.Name = "doneButton";
			this.doneButton.Size = new System.Drawing.Size(75, 25);
			this.doneButton.TabIndex = 9;
			this.doneButton.Text = "Done";
			this.doneButton.Click += new System.EventHandler(this.doneButton_Click);
			// 
			// div1Box
			// 
			this.div1Box.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.div1Box.Location = new System.Drawing.Point(-56, 374);
			this.div1Box.Name = "div1Box";
			this.div1Box.Size = new System.Drawing.Size(587, 4);
			this.div1Box.TabIndex = 114;
			this.div1Box.TabStop = false;
			// 
			// nextButton
			// 
			this.nextButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.nextButton.Enabled = false;
			this.nextButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.nextButton.Location = new System.Drawing.Point(378, 80);
			this.nextButton.Name = "nextButton";
			this.nextButton.Size = new System.Drawing.Size(56, 23);
			this.nextButton.TabIndex = 4;
			this.nextButton.Text = "Next";
			this.nextButton.Click += new System.EventHandler(this.nextButton_Click);
			// 
			// uiButton1
			// 
			this.uiButton1.ButtonStyle = Janus.Windows.EditControls.ButtonStyle.Office2007DropDown;
			this.uiButton1.DropDownContextMenu = this.sortContextMenu;
			this.uiButton1.ImageVerticalAlignment = Janus.Windows.EditControls.ImageVerticalAlignment.Bottom;
			this.uiButton1.Location = new System.Drawing.Point(19, 80);
			this.uiButton1.Name = "uiButton1";
			this.uiButton1.ShowFocusRectangle = false;
			this.uiButton1.Size = new System.Drawing.Size(56, 23);
			this.uiButton1.TabIndex = 1;
			this.uiButton1.Text = "Sort";
			// 
			// categoryListPanel
			// 
			this.categoryListPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.categoryListPanel.Controls.Add(this.emptyCategoryLabel);
			this.categoryListPanel.Controls.Add(this.treeList);
			this.categoryListPanel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.categoryListPanel.Location = new System.Drawing.Point(16, 110);
			this.categoryListPanel.Name = "categoryListPanel";
			this.categoryListPanel.Size = new System.Drawing.Size(418, 250);
			this.categoryListPanel.TabIndex = 117;
			// 
			// emptyCategoryLabel
			// 
			this.emptyCategoryLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.emptyCategoryLabel.BackColor = System.Drawing.SystemColors.Window;
			this.emptyCategoryLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.emptyCategoryLabel.ForeColor = System.Drawing.SystemColors.ControlDark;
			this.emptyCategoryLabel.Location = new System.Drawing.Point(8, 9);
			this.emptyCategoryLabel.Name = "emptyCategoryLabel";
			this.emptyCategoryLabel.Size = new System.Drawing.Size(400, 17);
			this.emptyCategoryLabel.TabIndex = 122;
			this.emptyCategoryLabel.Text = "No items to display in this list.";
			this.emptyCategoryLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.emptyCategoryLabel.UseMnemonic = false;
			this.emptyCategoryLabel.Visible = false;
			// 
			// colCode
			// 
			this.colCode.AppearanceCell.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.colCode.AppearanceCell.ForeColor = System.Drawing.SystemColors.Desktop;
			this.colCode.AppearanceCell.Options.UseFont = true;
			this.colCode.AppearanceCell.Options.UseForeColor = true;
			this.colCode.Caption = "Code";
			this.colCode.FieldName = "Code";
			this.colCode.Name = "colCode";
			this.colCode.VisibleIndex = 1;
			// 
			// helpButton
			// 
			this.helpButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.helpButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.helpButton.Location = new System.Drawing.Point(16, 386);
			this.helpButton.Name = "helpButton";
			this.helpButton.Size = new System.Drawing.Size(75, 25);
			this.helpButton.TabIndex = 9;
			this.helpButton.TabStop = false;
			this.helpButton.Text = "Help";
			this.helpButton.Click += new System.EventHandler(this.helpButton_Click);
			// 
			// divider1
			// 
			this.divider1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.divider1.Location = new System.Drawing.Point(456, 205);
			this.divider1.Name = "divider1";
			this.divider1.Size = new System.Drawing.Size(43, 4);
			this.divider1.TabIndex = 119;
			this.divider1.TabStop = false;
			// 
			// rebuildButton
			// 
			this.rebuildButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.rebuildButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.rebuildButton.Location = new System.Drawing.Point(444, 218);
			this.rebuildButton.Name = "rebuildButton";
			this.rebuildButton.Size = new System.Drawing.Size(65, 23);
			this.rebuildButton.TabIndex = 8;
			this.rebuildButton.Text = "Rebuild";
			this.rebuildButton.Click += new System.EventHandler(this.rebuildButton_Click);
			// 
			// CategoryListForm
			// 
			this.CancelButton = this.doneButton;
			this.ClientSize = new System.Drawing.Size(526, 419);
			this.Controls.Add(this.rebuildButton);
			this.Controls.Add(this.divider1);
			this.Controls.Add(this.helpButton);
			this.Controls.Add(this.add2Button);
			this.Controls.Add(this.uiButton1);
			this.Controls.Add(this.nextButton);
			this.Controls.Add(this.categoryListPanel);
			this.Controls.Add(this.doneButton);
			this.Controls.Add(this.div1Box);
			this.Controls.Add(this.searchiButton);
			this.Controls.Add(this.searchTextBox);
			this.Controls.Add(this.removeButton);
			this.Controls.Add(this.editButton);
			this.Controls.Add(this.headerPanel);
			this.Controls.Add(this.settingslinkLabel);
			this.Controls.Add(this.TopRebar1);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.helpProvider.SetHelpKeyword(this, "Overview5.html");
			this.helpProvider.SetHelpNavigator(this, System.Windows.Forms.HelpNavigator.Topic);
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(534, 453);
			this.Name = "CategoryListForm";
			this.helpProvider.SetShowHelp(this, true);
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "List of Categories";
			this.Activated += new System.EventHandler(this.CategoryListForm_Activated);
			this.headerPanel.ResumeLayout(false);
			this.headerPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.categoryPictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.BottomRebar1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.searchContextMenu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.sortContextMenu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.addContextMenu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.listContextMenu)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.LeftRebar1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.RightRebar1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.TopRebar1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.treeList)).EndInit();
			this.categoryListPanel.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		#region events
		/// <summary>
		/// Event invoked on activation of the form; if no list item has been selected yet,
		/// the tree is collapsed the first time the form is shown.
		/// </summary>
		private void CategoryListForm_Activated(object sender, EventArgs e)
		{
			//Only collapse the tree when no list item has been selected yet.
			if (this.IDOfSeletedRow == -1)
				this.CollapseTree();
		}
		
		private void sortContextMenu_CommandClick(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
		{
			// Both sort marks are cleared first, so exactly one stays checked once the clicked
			// command is marked below.
			this.sortContextMenu.Commands[CategoryListForm.SORTCATEGORY_CODE].Checked = Janus.Windows.UI.InheritableBoolean.False;
			this.sortContextMenu.Commands[CategoryListForm.SORTCATEGORY_TEXT].Checked = Janus.Windows.UI.InheritableBoolean.False;

			// Keys are upper-cased, so the menu keys 'Code' and 'Text' match SORTCATEGORY_CODE and
			// SORTCATEGORY_TEXT; any other key leaves the saved setting unchanged.
			string commandKey = e.Command.Key.ToUpper();
			switch(commandKey)
			{
				case CategoryListForm.SORTCATEGORY_CODE:
					Setting.User.SortCategoriesByText = false;
					break;
				case CategoryListForm.SORTCATEGORY_TEXT:
					Setting.User.SortCategoriesByText = true;
					break;
			}
			// Uses the Key exactly as given, so the command that was clicked is the one checked;
			// Sort then reorders the tree by the saved setting.
			this.sortContextMenu.Commands[e.Command.Key].Checked = Janus.Windows.UI.InheritableBoolean.True;
			this.Sort();
		}

		private void addContextMenu_CommandClick(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
		{
			// 'categoryAddMain' becomes CATEGORYADDMAIN and adds a top-level category;
			// 'categoryAddSub' becomes CATEGORYADDSUB and adds under the focused node.
			string commandKey = e.Command.Key.ToUpper();
			switch(commandKey)
			{
				case CategoryListForm.CATEGORYADD_MAIN:
					this.Add(true);
					break;
				case CategoryListForm.CATEGORYADD_SUB:
					this.Add(false);
					break;
			}
		}
		private void listContextMenu_CommandClick(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
		{
			// listAdd's sub-commands carry the keys listAddMain and listAddSub; listRebuild
			// matches no case here because its own Click handler runs the link update.
			string commandKey = e.Command.Key.ToUpper();
			switch(commandKey)
			{
				case CategoryListForm.LISTADD_MAIN:
					this.Add(true);
					break;
				case CategoryListForm.LISTADD_SUB:
					this.Add(false);
					break;
				case CategoryListForm.LIST_EDIT:
					this.Edit();
					break;
				case CategoryListForm.LIST_REMOVE:
					this.Remove();
					break;
			}
		}

		private void listRebuild_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
		{
			//Update library object links for the selected category.
			this.UpdateLinksForItemCategories();
		}

		private void treeListContextMenuAddMain_Click(object sender, System.EventArgs e)
		{
			this.Add(true);
		}

		private void treeListContextMenuAddSub_Click(object sender, System.EventArgs e)
		{
			this.Add(false);
		}

		private void settingslinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			this.ShowCategorySettings();
		}
		private void searchiButton_Click(object sender, System.EventArgs e)
		{
			this.Find();
		}
		private void searchTextBox_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Pressing Enter in the search box runs the same search as the Find button.
			if (e.KeyCode == Keys.Return)
				this.Find();
		}
		private void nextButton_Click(object sender, System.EventArgs e)
		{
			this.MoveToNext();
		}

		/// <summary>
		/// Event invoked on double-click of one of the list items; the form will 
		/// optionally close, or if the 'name text' is clicked, will invoke an even to
		/// edit the item.
		/// </summary>
		private void treeList_DoubleClick(object sender, EventArgs e)
		{
			// When the form is used as a picker, a double-click ends the dialog through Close,
			// which records the ID of the focused row.
			if (this.closeOnDoubleClick)
				this.Close();
			else
			{
				//First get the current mouse position and translate to a point on the
				//client view's canvas.
				Point p = this.treeList.PointToClient(Cursor.Position);

				// Editing only happens when the cursor is more than 20 pixels right of the tree's
				// left edge; a double-click nearer the edge does nothing.
				if (p.X > 20)
					this.Edit();
			}
		}
		private void editButton_Click(object sender, System.EventArgs e)
		{
			this.Edit();
		}
		private void removeButton_Click(object sender, System.EventArgs e)
		{
			this.Remove();
		}
		private void rebuildButton_Click(object sender, System.EventArgs e)
		{
			this.Rebuild();
		}
		private void doneButton_Click(object sender, System.EventArgs e)
		{
			this.Cancel();
		}
		#endregion
		#region methods
		/// <summary>
		/// Initialize the form for viewing.
		/// </summary>
		public void Initialize(Media media)
		{
			try
			{
				// The busy state is cleared in the finally block, so it is reset even when the
				// null check below throws.
				UI.ShowBusy(true);

				if (media == null)
					throw Log.ArgumentNullException(this.GetType(), System.Reflection.MethodBase.GetCurrentMethod(), "media");				

				//Handle the cheater case of passing in the 'ALL' media type, but which is
				//not a legal media type to use, therefore change to a real type.
				if (media.Name == "ALL")
					media = new Media("PRINT");

				//Set default values for the form.
				this.IDOfSeletedRow = -1;
				// -1 together with firstListRefresh makes the first Activated event collapse the
				// tree and select the first row.
				this.firstListRefresh = true;

				//Cache the help topic paths.
				this.helpProvider.HelpNamespace = Helper.GetHelpFilepath();

				//Create the bar control for media selector.
				this.medaTypeBarControl.Initialize(media);
				// From here on, choosing another media type calls the parameterless Refresh, which
				// clears the selected ID and reloads the list for the new media.
				this.medaTypeBarControl.OnMediaTypeChangedEvent += new MedaTypeBarControl.OnMediaTypeChangedDelegate(this.Refresh);
				
				//Create the object for working with the list.
				this.listOfCategories = new CategoryList(media);
				this.listOfCategories.OpenList();

				//Set a pointer to the underlying list object as a datasource for the tree list control.
				this.treeList.DataSource = this.listOfCategories.DataSet;

				//Always sort the list, usually by code name, unless the user has other setting
				//available in the user settings.
				this.Sort();

				//Initialize the values on the sorting commands.
				this.sortContextMenu.Commands[CategoryListForm.SORTCATEGORY_TEXT].Checked = Janus.Windows.UI.InheritableBoolean.False;
				this.sortContextMenu.Commands[CategoryListForm.SORTCATEGORY_CODE].Checked = Janus.Windows.UI.InheritableBoolean.False;
				
				// The check mark mirrors the saved user setting that Sort has just applied.
				if (Setting.User.SortCategoriesByText)
					this.sortContextMenu.Commands[CategoryListForm.SORTCATEGORY_TEXT].Checked = Janus.Windows.UI.InheritableBoolean.True;
				else
					this.sortContextMenu.Commands[CategoryListForm.SORTCATEGORY_CODE].Checked = Janus.Windows.UI.InheritableBoolean.True;

				// The Rebuild button and its divider appear only when the global
				// ShowExpandedCategories setting is on; the rebuild command in the context menu is
				// not affected.
				if (Setting.Global.ShowExpandedCategories)
				{
					this.rebuildButton.Visible = true;
					this.divider1.Visible = true;
				}
				else
				{
					this.rebuildButton.Visible = false;
					this.divider1.Visible = false;
				}

				//Resize the childbar controls.
				this.ResizeControls();

				//Toggle visibility or enable/disable of controls.
				this.ToggleControls();
			}
			finally
			{
				UI.ShowBusy(false);
			}
		}
		/// <summary>
		/// Refresh the data displayed on the form.
		/// </summary>
		public override void Refresh()
		{
			//Remove the last used ID.
			this.IDOfSeletedRow = -1;
			// Passes true so the whole list reloads; because the ID was just cleared, focus goes
			// to the first row.
			this.Refresh(true);
		}
		/// <summary>
		/// Refresh the data displayed on the form.
		/// </summary>
		/// <param name="fullRefresh">Whether to refresh the list, or just select focus.</param>
		public void Refresh(bool fullRefresh)
		{
				try
				{
					// DoEvents lets pending window messages run before the busy state and the
					// update lock begin.
					System.Windows.Forms.Application.DoEvents();
					UI.ShowBusy(true);
					// Paired with EndUpdate in the finally block, so the tree is repainted even if
					// reopening the list throws.
					this.treeList.BeginUpdate();

					//Ensure the category list object is synchronized to the correct media type.
					this.listOfCategories.Media = this.medaTypeBarControl.Media;

					// With fullRefresh false, only the media and the control states are
					// synchronised; the tree data is not reloaded.
					if (fullRefresh)
					{
						//Lock the list so it can't be focused on while being refresh out; then re-open
						//the tree and resort the display.
						this.treeList.LockReloadNodes();
						// Reopens the list for the media just assigned; LockReloadNodes and
						// UnlockReloadNodes bracket the reload and the collapse.
						this.listOfCategories.OpenList();
						this.treeList.CollapseAll();				

						//Allow the tree list to be re-focused again.
						this.treeList.UnlockReloadNodes();
						
						//If the record is NOT the top list item add, then
						//collapse the tree nodes and focus on the last added item, which
						//is done by re-acquiring the node by ID.
						if (this.IDOfSeletedRow != -1)
						{
							// Example: after the add dialog returns ID 42, the node with key 42 is
							// focused, expanded and scrolled into view; if no node has that key,
							// focus stays where the reload left it.
							DevExpress.XtraTreeList.Nodes.TreeListNode n = this.treeList.FindNodeByKeyID(this.IDOfSeletedRow);
							if (n != null)
							{
								this.treeList.SetFocusedNode(n);
								n.Expanded = true;
								this.treeList.MakeNodeVisible(n);
							}
						}
							//otherwise focus on the first item in the list if available.
						else
							this.treeList.MoveFirst();
					}
					
					//Toggle visibility/state of controls.
					this.ToggleControls();
				}
				finally
				{
					this.treeList.EndUpdate();
					UI.ShowBusy(false);
				}
			}
		/// <summary>
		/// Sorts the tree list.
		/// </summary>
		private void Sort()
		{
			// Clears any earlier column sort so that only one column orders the tree; BeginSort
			// and EndSort apply the change as one operation.
			this.treeList.ClearSorting();
			this.treeList.BeginSort();
			
			if (Setting.User.SortCategoriesByText)
				this.treeList.Columns["Description"].SortOrder = SortOrder.Ascending;
			else
				this.treeList.Columns["Code"].SortOrder = SortOrder.Ascending;
		
			this.treeList.EndSort();
		}
		/// <summary>
		/// Collapses the tree on selecting the window.
		/// </summary>
		private void CollapseTree()
		{
			// Runs once per Initialize; after firstListRefresh is cleared, later activations leave
			// the tree's expansion alone.
			if (this.firstListRefresh)
			{
				this.firstListRefresh = false;

				//This will select the first item in the list.
				this.treeList.CollapseAll();
				this.treeList.MoveFirst();
			}
		}
		/// <summary>
		/// Toggles enabling and visibility on the set of controls displayed.
		/// </summary>
		private void ToggleControls()
		{
            // Returns early when called before Initialize, for example from the
            // AllowMediaTypeChange setter.
            if (this.listOfCategories == null) return;

			//First lock-down; since the only control the user is able to change is the 
			//media type, therefore avoid allowing the user to change this.
			if (!this.allowMediaTypeChange)
				this.medaTypeBarControl.AllowMediaTypeChange = false;
			else
				this.medaTypeBarControl.AllowMediaTypeChange = true;

			//Enable controls.
			if (this.listOfCategories.Count < 1)
			{
				// An empty list shows the placeholder label and disables the tree, Edit and
				// Remove, while the Add button stays enabled so that a first category can be
				// created.
				this.emptyCategoryLabel.Visible = true;
				this.treeList.Enabled = false;

				this.editButton.Enabled = false;
				this.removeButton.Enabled = false;
			}
			else
			{
				this.emptyCategoryLabel.Visible = false;
				this.treeList.Enabled = true;

				this.editButton.Enabled = true;
				this.removeButton.Enabled = true;
			}
		}
		/// <summary>
		/// Permits resizing of form controls.
		/// </summary>
		private void ResizeControls()
		{
		}
		/// <summary>
		/// Conducts a search for the string in the seacher and loads
		/// the first located list item.
		/// </summary>
		private void Find()
		{
			try
			{
				UI.ShowBusy(true);
				// Earlier results are emptied, so Next steps only through matches for the current
				// text.
				this.listOfCategories.CategorySearch.Empty();
				this.listOfCategories.CategorySearch.Search(this.searchTextBox.Text);

				//If the search returns items, then select the first one along with enabling the next button.
				if (this.listOfCategories.CategorySearch.CountOfItems > 0)
				{
					// Next is enabled only while the latest search has matches; Find itself calls
					// MoveToNext only when the result count is above zero.
					this.nextButton.Enabled = true;
					this.MoveToNext();
				}
				else
					this.nextButton.Enabled = false;
			}
			finally
			{
				UI.ShowBusy(false);
			}
		}
		/// <summary>
		/// Moves the treeview selection to the next item in the collection.
		/// </summary>
		private void MoveToNext()
		{
			try
			{
				UI.ShowBusy(true);
				// Advances the search cursor; the ID at its CurrentIndex is then looked up in the
				// tree by key.
				this.listOfCategories.CategorySearch.MoveToNext();

				//Focus the treeview on the user's request.
				int IDofSearchItem = this.listOfCategories.CategorySearch.GetFieldAsInt(this.listOfCategories.CategorySearch.CurrentIndex, "ID");
				this.treeList.SetFocusedNode(this.treeList.FindNodeByKeyID(IDofSearchItem));
				// Moves keyboard focus from the search box to the tree, so the found node is shown
				// as the focused row.
				this.treeList.Focus();
			}
			finally
			{
				UI.ShowBusy(false);
			}
		}
		/// <summary>
		/// Displays a category detail form to add a new category.
		/// </summary>
		private void Add(bool addAsMainCategory)
		{
			// -1 tells CategoryDetailForm that there is no parent, so the new category is
			// top-level; this also happens for a sub-category request when no node is focused.
			int parentCategoryID = -1;

			if (!addAsMainCategory && this.treeList.FocusedNode != null)
				parentCategoryID = this.listOfCategories.GetFieldAsInt(this.treeList.FocusedNode.Id, "ID");

			CategoryDetailForm f = new CategoryDetailForm(this.medaTypeBarControl.Media, parentCategoryID);
			try
			{
				// Only a confirmed dialog changes the list; on OK the new record's ID is kept, so
				// Refresh(true) focuses it instead of the first row.
				if (f.ShowDialog() == DialogResult.OK)
				{
					//Refresh the list and focus to the last added item (rather than at the top).
					this.IDOfSeletedRow = f.ID;
					this.Refresh(true);
				}
			}
			finally
			{
				// The detail form is disposed whatever the dialog result.
				if (f != null)
					f.Dispose();
			}
		}
		/// <summary>
		/// Displays a category detail form to edit the selected category.
		/// </summary>
		private void Edit()
		{
			//First make sure that there is an item in the list to edit;
			//if not, just exit.
			if (this.listOfCategories.Count < 1)
				return;

			bool needsUpdateLinks = false;
			// The selected ID is set before the dialog opens, so it stays set even after Cancel,
			// and later full refreshes return to this row.
			this.IDOfSeletedRow = this.listOfCategories.GetFieldAsInt(this.treeList.FocusedNode.Id, "ID");

			if (this.IDOfSeletedRow != -1)
			{
				CategoryDetailForm f = new CategoryDetailForm(this.IDOfSeletedRow);
				try
				{
					if (f.ShowDialog() == DialogResult.OK)
					{
						// IsModified decides whether item links are updated once the dialog has
						// closed.
						needsUpdateLinks = f.IsModified;
						this.Refresh(true);
					}
				}
				finally
				{
					if (f != null)
						f.Dispose();
				}

				// Update category links if necessary
				if (needsUpdateLinks)
				{
					// Runs after the detail form is disposed and the list reloaded, using the
					// edited category's ID.
					this.UpdateCategoryLink(this.IDOfSeletedRow);
				}
			}
		}
		/// <summary>
		/// Removes the selected category detail record.
		/// </summary>
		public void Remove()
		{
			//First make sure that there is an item in the list to remove;
			//if not, just exit.
			if (this.listOfCategories.Count < 1)
				return;

			//Determine the item BEFORE the item about to be deleted that will
			//receive selection focus once the item is removed; note the weird
			//syntax, work with this.listOfItems.GetField..
			DevExpress.XtraTreeList.Nodes.TreeListNode tmpNode = this.treeList.FocusedNode.PrevVisibleNode;

			//Remove the item and refresh the list.
			int idOfCategory = this.listOfCategories.GetFieldAsInt(this.treeList.FocusedNode.Id, "ID");
			// The previous visible node is captured before removal because the focused node is
			// gone after the reload; if the removed row was the first visible one, IDOfSeletedRow
			// keeps its earlier value and Refresh(true) focuses that node only if it still exists.
			// When Remove returns false, the list is left as it is and an error message is shown.
			if (idOfCategory != -1)
			{
				//First query user that they want to delete the item.
				if (UI.ShowQueryDialog(CategoryListForm.QUERY_REMOVECATEGORY) == DialogResult.Yes)
				{
					//Attempt to focus on the category above the one that will be removed.
					if (tmpNode != null)
						this.IDOfSeletedRow = this.listOfCategories.GetFieldAsInt(tmpNode.Id, "ID");

					//Only refresh the list if removal worked; unlike the other operations,
					//remove to have a return value.
					if (this.listOfCategories.Remove(idOfCategory))
						this.Refresh(true);
					//Otherwise, display an error on the integrity issue.
					else
						MessageBox.Show("This item cannot be removed because it has sub-categories associated with it.", "Library Express", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}
		/// <summary>
		/// Closes the form.
		/// </summary>
		private void Close()
		{
			// Setting DialogResult ends a ShowDialog call; the focused row's ID is stored first so
			// the caller can read it through ID. With no rows, the dialog ends with Cancel and ID
			// is left unchanged.
			if (this.listOfCategories.Count > 0)
			{
				this.IDOfSeletedRow = this.listOfCategories.GetFieldAsInt(this.treeList.FocusedNode.Id, "ID");
				this.DialogResult = DialogResult.OK;
			}
			else
				this.DialogResult = DialogResult.Cancel;
		}
		/// <summary>
		/// Cancels the form and closes.
		/// </summary>
		private void Cancel()
		{
			// Clearing the ID tells callers that nothing was picked; Done is also the form's
			// CancelButton, so pressing Escape takes this path too.
			this.IDOfSeletedRow = -1;
			this.DialogResult = DialogResult.Cancel;
		}
		/// <summary>
		/// Displays the library settings for categories; this would be where users
		/// could specify fields to use for categorization purposes.
		/// </summary>
		private void ShowCategorySettings()
		{
			CategorySchemeSettingListForm f = new CategorySchemeSettingListForm();
			try
			{
				// Opens the settings for the media currently shown; the dialog result does not
				// change this form's list.
				f.Initialize(this.listOfCategories.Media);
				if (f.ShowDialog() == DialogResult.OK)
				{
				}
			}
			finally
			{
				if (f != null)
					f.Dispose();
			}
		}
		private void helpButton_Click(object sender, System.EventArgs e)
		{
			this.OpenHelpTopic();
		}
		/// <summary>
		/// Opens the help topic for this form.
		/// </summary>
		private void OpenHelpTopic()
		{
			Helper.OpenHelpTopic(this, CategoryListForm.TEXT_HELPTOPIC);
		}
		/// <summary>
		/// Drag and drop event to set one tree item as a sub-category of another parent item.
		/// </summary>
		private void treeList_DragDrop(object sender, DragEventArgs e)
		{
			//First try to obtain the drag node on the 'SOURCE'.
			DevExpress.XtraTreeList.Nodes.TreeListNode dragNode = null;
			try
			{
				// GetDragNode returns null when the dragged data is not a TreeListNode, and the
				// drop is then ignored.
				dragNode = GetDragNode(e.Data);
				if (dragNode == null) return;
			}
			catch (Exception ex)
			{
				UI.ShowErrorDialog(ex.Message);
				return;
			}
			
			//Determine the id and description of the item being dragged.
			string dragFromCategory = string.Empty;
			int dragFromCategoryID;
			// A node whose ID value does not parse as an integer ends the drop without any
			// message.
			if (!int.TryParse(dragNode.GetValue("ID").ToString(), out dragFromCategoryID)) return;
			dragFromCategory = dragNode.GetValue("Description").ToString();

			//Obtain the drag destination now.
			DevExpress.XtraTreeList.Nodes.TreeListNode dragNodeTo = null;
			try
			{
				// DragEventArgs carries screen coordinates, so they are converted to tree client
				// coordinates before the hit test; a drop on empty space yields no node and is
				// ignored.
				DevExpress.XtraTreeList.TreeListHitInfo hitInfo = this.treeList.CalcHitInfo(this.treeList.PointToClient(new System.Drawing.Point(e.X, e.Y)));
				dragNodeTo = hitInfo.Node;
				if (dragNodeTo == null) return;
			}
			catch (Exception ex)
			{
				UI.ShowErrorDialog(ex.Message);
				return;
			}

			//Determine the id and description of the item being dragged to.
			string dragToCategory = string.Empty;
			int dragToCategoryID;
			if (!int.TryParse(dragNodeTo.GetValue("ID").ToString(), out dragToCategoryID)) return;
			dragToCategory = dragNodeTo.GetValue("Description").ToString();

			//If an attempt is made to access the root category items as a sub-category, do not 
			//let this happen; it's not a legal use case. Rather the user should be logged of why
			//this wouldn't work.
			if (dragNode.ParentNode == null)
			{
				// A dragged node with no parent is refused; only categories that already have a
				// parent can be moved under another one.
				UI.ShowErrorDialog(CategoryListForm.ERROR_DRAGTARGETINVALID);
				return;
			}

			//Note, not moving the tree list item allows it to remain focused since it's
			//really impossible to unit-test this result since treelist focus shifts on redraw.
			this.IDOfSeletedRow = System.Convert.ToInt32(dragFromCategoryID);
			// The dragged ID is stored before asking, so the moved row is the one refocused later.
			// Example: dragging 'Poetry' onto 'Fiction' asks whether to make 'Poetry' a
			// sub-category of 'Fiction'; answering No moves and refreshes nothing.
			if (UI.ShowQueryDialog(string.Format(CategoryListForm.QUERY_DRAGTARGETINVALID, dragFromCategory, dragToCategory)) == DialogResult.No)
				return;

			//Move the category under its new parent.
			Category.MoveCategoryParent(dragFromCategoryID, dragToCategoryID);

			//Focus on the treelist so that the node selection is visible (in case it's not).
			this.treeList.Focus();
			// The full refresh reloads the tree, then focuses and expands the moved category by
			// its ID.
			this.Refresh(true);
		}
		/// <summary>
		/// Returns the tree node being dragged from the 'source' object.
		/// </summary>
		private DevExpress.XtraTreeList.Nodes.TreeListNode GetDragNode(System.Windows.Forms.IDataObject data) 
		{ 
			return data.GetData(typeof(DevExpress.XtraTreeList.Nodes.TreeListNode)) as DevExpress.XtraTreeList.Nodes.TreeListNode; 
		} 
		#endregion
		#region menu
		/// <summary>
		/// Updates category links for the focused category.
		/// </summary>
		private void UpdateLinksForItemCategories()
		{
			// An empty list has no focused row to read, so the command does nothing.
			if (this.listOfCategories.Count < 1)
				return;

			int idOfCategory = this.listOfCategories.GetFieldAsInt(this.treeList.FocusedNode.Id, "ID");
			this.UpdateCategoryLink(idOfCategory);
		}

		/// <summary>
		/// Updates category links for the provided category ID.
		/// </summary>
		private void UpdateCategoryLink(int categoryID)
		{
            int count = this.listOfCategories.GetCountOfItemsByCategoryID(categoryID);
			// Categories with no items are skipped, so no busy window appears for them.
			if (count > 0)
			{
				BusyForm f = new BusyForm();
				try
				{
					f.Message = "Updating category links...";
					// DoEvents before and after Show lets the busy window paint before
					// UpdateLinksForCategory runs synchronously on the UI thread.
					System.Windows.Forms.Application.DoEvents();
					f.Show();
                    System.Windows.Forms.Application.DoEvents();
					CategoryLinkList.UpdateLinksForCategory(categoryID);
                    f.Hide();
				}
				finally
				{
                    if (f != null)
						f.Dispose();
				}
			}
		}

		/// <summary>
		/// Re-builds all category links.
		/// </summary>
		private void Rebuild()
		{
			if (UI.ShowQueryDialog(CategoryListForm.QUERY_REBUILD) == DialogResult.No)
				return;

			// Uses a separate CategoryList for the same media, so the list bound to the tree and
			// its focus are untouched; that list is disposed after the loop.
			CategoryList list = new CategoryList(this.listOfCategories.Media);
            list.OpenList();
            for (int i = 0; i < list.Count; i++)
            {
                // Each row index from 0 to Count-1 yields one category ID; for example, three
                // categories mean at most three busy windows, one for each category that has
                // items.
                int categoryID = list.GetFieldAsInt(i, "ID");
                this.UpdateCategoryLink(categoryID);
            }
            if (list != null) list.Dispose();
			
		}
		#endregion
	}
}
