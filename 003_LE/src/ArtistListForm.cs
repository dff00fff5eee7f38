/*
 * Runs a modal dialog over an artist list that is loaded for one media type, and draws each row
 * itself in one of three layouts chosen by the view bar's track bar. The media, letter-range and
 * view bars raise events that either refill the list or repaint it, and the artist list's
 * asynchronous fetch also triggers a repaint. IDOfSeletedRow carries the artist to select between
 * calls: the constructor seeds it, Add, Edit, Remove and Close overwrite it, and ToggleControls
 * uses it after every refresh to reselect that row. Initialize must run after InitializeComponent
 * because it wires the controls built there, and Dispose removes each handler that Initialize
 * attached.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Reflection;
using System.Windows.Forms;
using Janus.Windows.UI;
using Janus.Windows.UI.CommandBars;

namespace LE
{
	/// <summary>
	/// Dialog listing the artists in the collection.
	/// </summary>
	public class ArtistListForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Must match a sort command's Text exactly, because Initialize looks the command up by its
		/// text in order to check it; if no command matches, no item starts checked.
		/// </summary>
		private const string LIST_DEFAULTSORTORDER = "Last Name";
		private const string QUERY_REMOVEARTIST = "Would you like to remove this artist?";

		private LE.ArtistList listOfArtists;
		private LE.Media typeOfMedia;
		private System.Drawing.Image thumbnailOfArtist;
		private System.Drawing.Font regularFont;
		private System.Drawing.Font boldFont;
		/// <summary>
		/// Set for each row by artistListBox_DrawItem and read by DrawList for that same row, so
		/// DrawList depends on being called from the draw handler.
		/// </summary>
		private System.Drawing.Color normalFontColor;
		private System.Drawing.Color highlightFontColor;
		private System.Drawing.Brush highlightBrush;
		private System.Drawing.Brush alternateRowBrush;
		private System.Drawing.Brush windowBrush;
		/// <summary>
		/// Initialize sets this to true, so a double-click picks an artist unless the caller turns
		/// it off after construction.
		/// </summary>
		private bool closeOnDoubleClick;
		/// <summary>
		/// Shared selection state: the artist ID that ToggleControls reselects after each refresh;
		/// the UI lookups used below return -1 when no row gives an ID.
		/// </summary>
		private int IDOfSeletedRow;
		private System.Windows.Forms.Panel headerPanel;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label artistheader2Label;
		public System.Windows.Forms.Label artistheaderLabel;
		private System.Windows.Forms.ListBox artistListBox;
		private System.Windows.Forms.Button addButton;
		private System.Windows.Forms.Button editButton;
		private System.Windows.Forms.Button removeButton;
		private System.Windows.Forms.Label emptyartistLabel;
		private Janus.Windows.UI.CommandBars.UICommandManager uiCommandManager;
		private Janus.Windows.UI.CommandBars.UIRebar TopRebar1;
		private Janus.Windows.UI.CommandBars.UIRebar BottomRebar1;
		private Janus.Windows.UI.CommandBars.UIRebar LeftRebar1;
		private Janus.Windows.UI.CommandBars.UIRebar RightRebar1;
		private System.Windows.Forms.Button doneButton;
		private System.Windows.Forms.GroupBox div1Box;
		private System.Windows.Forms.ContextMenu contextMenu;
		private System.Windows.Forms.MenuItem artistListAdd;
		private System.Windows.Forms.MenuItem artistListEdit;
		private System.Windows.Forms.MenuItem artistListRemove;
		private System.Windows.Forms.PictureBox artistPictureBox;
		private MedaTypeBarControl medaTypeBarControl;
		private Janus.Windows.UI.CommandBars.UICommand sortCodeContextMenu;
		private Janus.Windows.UI.CommandBars.UICommand sortLastNameContextMenu;
		private ListViewBarControl listViewBarControl;
		private AlphaBarControl alphaBarControl;
		private Janus.Windows.UI.CommandBars.UIContextMenu sortContextMenu;
		private Janus.Windows.UI.CommandBars.UICommand sortCodeContextMenu1;
		private Janus.Windows.UI.CommandBars.UICommand sortLastNameContextMenu1;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.MenuItem artistListRebuild;

		/// <summary>
		///  required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public bool CloseOnDoubleClick
		{ 
			get { return closeOnDoubleClick; }
			set { closeOnDoubleClick = value; }
		}

		/// <summary>
		/// Read after the dialog closes with OK to learn which artist was picked; Close stores the
		/// selected row's ID here just before setting the result.
		/// </summary>
		public int ID
		{
			get { return IDOfSeletedRow; }
			
		}

		/// <summary>
		/// ID names the artist to preselect once the list is shown; a null mediaType throws before
		/// any control is built.
		/// </summary>
		public ArtistListForm(int ID, LE.Media mediaType)
		{
			if (mediaType == null)
			{
				ArgumentNullException argumentNullException = LE.Log.ArgumentNullException(GetType(), MethodBase.GetCurrentMethod(), "mediaType");
				throw argumentNullException;
			}

			typeOfMedia = mediaType;
			IDOfSeletedRow = ID;
			//
			// required for Windows Form Designer support
			//
			InitializeComponent();
            // Initialize wires the controls that InitializeComponent has just created, so it must
            // come second.
            Initialize();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}

				// Each removal mirrors a subscription in Initialize; delegates compare by target
				// and method, so a newly created delegate removes the one that was added there.
				medaTypeBarControl.OnMediaTypeChangedEvent -= new MedaTypeBarControl.OnMediaTypeChangedDelegate(this.Refresh);
				alphaBarControl.OnAlphaGroupChangedEvent -= new AlphaBarControl.OnAlphaGroupChangedDelegate(this.RefreshAlphaGroup);
				listViewBarControl.OnFindButtonClickedEvent -= new ListViewBarControl.OnFindButtonClickedDelegate(this.Find);
				listViewBarControl.OnTrackBarChangedEvent -= new ListViewBarControl.OnTrackBarChangedDelegate(this.RedrawList);
				listOfArtists.OnAsyncFetchCompleteEvent -= new AsyncDataObject.OnAsyncFetchCompleteDelegate(this.RedrawList);
				
				// listOfArtists is created by this form in Initialize, so the form disposes it
				// here, after detaching its event.
				listOfArtists.Dispose();

				// Each drawing object is checked for null first because Initialize creates them
				// late, and thumbnailOfArtist is set only once the thumbnail view has drawn a row.
				if (regularFont != null) regularFont.Dispose();
				if (boldFont != null) boldFont.Dispose();
				if (highlightBrush != null) highlightBrush.Dispose();
				if (alternateRowBrush != null) alternateRowBrush.Dispose();
				if (windowBrush != null) windowBrush.Dispose();
				if (thumbnailOfArtist != null) thumbnailOfArtist.Dispose();

				UI.ClearDataBindings(this);
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ArtistListForm));
            this.headerPanel = new System.Windows.Forms.Panel();
            this.medaTypeBarControl = new LE.MedaTypeBarControl();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.artistheader2Label = new System.Windows.Forms.Label();
            this.artistheaderLabel = new System.Windows.Forms.Label();
            this.artistPictureBox = new System.Windows.Forms.PictureBox();
            this.uiCommandManager = new Janus.Windows.UI.CommandBars.UICommandManager(this.components);
            this.BottomRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.sortCodeContextMenu = new Janus.Windows.UI.CommandBars.UICommand("sortCodeContextMenu");
            this.sortLastNameContextMenu = new Janus.Windows.UI.CommandBars.UICommand("sortLastNameContextMenu");
            this.sortContextMenu = new Janus.Windows.UI.CommandBars.UIContextMenu();
            this.sortCodeContextMenu1 = new Janus.Windows.UI.CommandBars.UICommand("sortCodeContextMenu");
            this.sortLastNameContextMenu1 = new Janus.Windows.UI.CommandBars.UICommand("sortLastNameContextMenu");
            this.LeftRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.RightRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.TopRebar1 = new Janus.Windows.UI.CommandBars.UIRebar();
            this.artistListBox = new System.Windows.Forms.ListBox();
            this.contextMenu = new System.Windows.Forms.ContextMenu();
            this.artistListAdd = new System.Windows.Forms.MenuItem();
            this.menuItem1 = new System.Windows.Forms.MenuItem();
            this.artistListEdit = new System.Windows.Forms.MenuItem();
            this.menuItem2 = new System.Windows.Forms.MenuItem();
            this.artistListRemove = new System.Windows.Forms.MenuItem();
            this.addButton = new System.Windows.Forms.Button();
            this.editButton = new System.Windows.Forms.Button();
            this.removeButton = new System.Windows.Forms.Button();
            this.emptyartistLabel = new System.Windows.Forms.Label();
            this.doneButton = new System.Windows.Forms.Button();
            this.div1Box = new System.Windows.Forms.GroupBox();
            this.listViewBarControl = new LE.ListViewBarControl();
            this.alphaBarControl = new LE.AlphaBarControl();
            this.menuItem3 = new System.Windows.Forms.MenuItem();
            this.artistListRebuild = new System.Windows.Forms.MenuItem();
            this.headerPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.artistPictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.sortContextMenu)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar1)).BeginInit();
            this.SuspendLayout();
            // 
            // headerPanel
            // 
            this.headerPanel.BackColor = System.Drawing.SystemColors.Window;
            this.headerPanel.Controls.Add(this.medaTypeBarControl);
            this.headerPanel.Controls.Add(this.groupBox1);
            this.headerPanel.Controls.Add(this.artistheader2Label);
            this.headerPanel.Controls.Add(this.artistheaderLabel);
            this.headerPanel.Controls.Add(this.artistPictureBox);
            this.headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.headerPanel.Location = new System.Drawing.Point(0, 0);
            this.headerPanel.Name = "headerPanel";
            this.headerPanel.Size = new System.Drawing.Size(562, 64);
            this.headerPanel.TabIndex = 47;
            // 
            // medaTypeBarControl
            // 
            this.medaTypeBarControl.BackColor = System.Drawing.Color.White;
            this.medaTypeBarControl.Location = new System.Drawing.Point(257, 12);
            this.medaTypeBarControl.Name = "medaTypeBarControl";
            this.medaTypeBarControl.Size = new System.Drawing.Size(237, 28);
            this.medaTypeBarControl.TabIndex = 78;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Location = new System.Drawing.Point(0, 60);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(609, 4);
            this.groupBox1.TabIndex = 75;
            this.groupBox1.TabStop = false;
            // 
            // artistheader2Label
            // 
            this.artistheader2Label.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.artistheader2Label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.artistheader2Label.Location = new System.Drawing.Point(74, 39);
            this.artistheader2Label.Name = "artistheader2Label";
            this.artistheader2Label.Size = new System.Drawing.Size(434, 17);
            this.artistheader2Label.TabIndex = 74;
            this.artistheader2Label.Text = "Find and manage the list of artists in your collection.";
            // 
            // artistheaderLabel
            // 
            this.artistheaderLabel.Font = new System.Drawing.Font("Verdana", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.artistheaderLabel.Location = new System.Drawing.Point(70, 6);
            this.artistheaderLabel.Name = "artistheaderLabel";
            this.artistheaderLabel.Size = new System.Drawing.Size(210, 38);
            this.artistheaderLabel.TabIndex = 73;
            this.artistheaderLabel.Text = "List of Artists";
            // 
            // artistPictureBox
            // 
            this.artistPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("artistPictureBox.Image")));
            this.artistPictureBox.Location = new System.Drawing.Point(14, 7);
            this.artistPictureBox.Name = "artistPictureBox";
            this.artistPictureBox.Size = new System.Drawing.Size(48, 48);
            this.artistPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.artistPictureBox.TabIndex = 72;
            this.artistPictureBox.TabStop = false;
            // 
            // uiCommandManager
            // 
            this.uiCommandManager.BottomRebar = this.BottomRebar1;
            this.uiCommandManager.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.sortCodeContextMenu,
            this.sortLastNameContextMenu});
            this.uiCommandManager.ContainerControl = this;
            this.uiCommandManager.ContextMenus.AddRange(new Janus.Windows.UI.CommandBars.UIContextMenu[] {
            this.sortContextMenu});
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
            this.BottomRebar1.Location = new System.Drawing.Point(0, 416);
            this.BottomRebar1.Name = "BottomRebar1";
            this.BottomRebar1.Size = new System.Drawing.Size(492, 0);
            // 
            // sortCodeContextMenu
            // 
            this.sortCodeContextMenu.Key = "sortCodeContextMenu";
            this.sortCodeContextMenu.Name = "sortCodeContextMenu";
            this.sortCodeContextMenu.Text = "Code";
            // 
            // sortLastNameContextMenu
            // 
            this.sortLastNameContextMenu.Key = "sortLastNameContextMenu";
            this.sortLastNameContextMenu.Name = "sortLastNameContextMenu";
            this.sortLastNameContextMenu.Text = "Last Name";
            // 
            // sortContextMenu
            // 
            this.sortContextMenu.CommandManager = this.uiCommandManager;
            this.sortContextMenu.Commands.AddRange(new Janus.Windows.UI.CommandBars.UICommand[] {
            this.sortCodeContextMenu1,
            this.sortLastNameContextMenu1});
            this.sortContextMenu.Key = "sortContextMenu";
            this.sortContextMenu.CommandClick += new Janus.Windows.UI.CommandBars.CommandEventHandler(this.sortContextMenu_CommandClick);
            // 
            // sortCodeContextMenu1
            // 
            this.sortCodeContextMenu1.Key = "sortCodeContextMenu";
            this.sortCodeContextMenu1.Name = "sortCodeContextMenu1";
            // 
            // sortLastNameContextMenu1
            // 
            this.sortLastNameContextMenu1.Key = "sortLastNameContextMenu";
            this.sortLastNameContextMenu1.Name = "sortLastNameContextMenu1";
            // 
            // LeftRebar1
            // 
            this.LeftRebar1.CommandManager = this.uiCommandManager;
            this.LeftRebar1.Dock = System.Windows.Forms.DockStyle.Left;
            this.LeftRebar1.Location = new System.Drawing.Point(0, 64);
            this.LeftRebar1.Name = "LeftRebar1";
            this.LeftRebar1.Size = new System.Drawing.Size(0, 352);
            // 
            // RightRebar1
            // 
            this.RightRebar1.CommandManager = this.uiCommandManager;
            this.RightRebar1.Dock = System.Windows.Forms.DockStyle.Right;
            this.RightRebar1.Location = new System.Drawing.Point(492, 0);
            this.RightRebar1.Name = "RightRebar1";
            this.RightRebar1.Size = new System.Drawing.Size(0, 416);
            // 
            // TopRebar1
            // 
            this.TopRebar1.CommandManager = this.uiCommandManager;
            this.TopRebar1.Dock = System.Windows.Forms.DockStyle.Top;
            this.TopRebar1.Location = new System.Drawing.Point(0, 0);
            this.TopRebar1.Name = "TopRebar1";
            this.TopRebar1.Size = new System.Drawing.Size(562, 0);
            // 
            // artistListBox
            // 
            this.artistListBox.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right);
            this.artistListBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.artistListBox.FormattingEnabled = true;
            this.artistListBox.IntegralHeight = false;
            this.artistListBox.ItemHeight = 38;
            this.artistListBox.Location = new System.Drawing.Point(16, 112);
            this.artistListBox.Name = "artistListBox";
            this.artistListBox.Size = new System.Drawing.Size(454, 246);
            this.artistListBox.TabIndex = 4;
            this.artistListBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.artistListBox_DrawItem);
            this.artistListBox.DoubleClick += new System.EventHandler(this.artistListBox_DoubleClick);
            this.artistListBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.artistListBox_KeyUp);
            // 
            // contextMenu
            // 
            this.contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
            this.artistListAdd,
            this.menuItem1,
            this.artistListEdit,
            this.menuItem2,
            this.artistListRemove,
            this.menuItem3,
            this.artistListRebuild});
            // 
            // artistListAdd
            // 
            this.artistListAdd.Index = 0;
            this.artistListAdd.Text = "Add";
            this.artistListAdd.Click += new System.EventHandler(this.addButton_Click);
            // 
            // menuItem1
            // 
            this.menuItem1.Index = 1;
            this.menuItem1.Text = "-";
            // 
            // artistListEdit
            // 
            this.artistListEdit.Index = 2;
            this.artistListEdit.Text = "Edit";
            this.artistListEdit.Click += new System.EventHandler(this.editButton_Click);
            // 
            // menuItem2
            // 
            this.menuItem2.Index = 3;
            this.menuItem2.Text = "-";
            // 
            // artistListRemove
            // 
            this.artistListRemove.Index = 4;
            this.artistListRemove.Text = "Remove";
            this.artistListRemove.Click += new System.EventHandler(this.removeButton_Click);
            // 
            // addButton
            // 
            this.addButton.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.addButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.addButton.Location = new System.Drawing.Point(482, 112);
            this.addButton.Name = "addButton";
            this.addButton.Size = new System.Drawing.Size(65, 23);
            this.addButton.TabIndex = 5;
            this.addButton.Text = "Add";
            this.addButton.Click += new System.EventHandler(this.addButton_Click);
            // 
            // editButton
            // 
            this.editButton.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.editButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.editButton.Location = new System.Drawing.Point(482, 143);
            this.editButton.Name = "editButton";
            this.editButton.Size = new System.Drawing.Size(65, 23);
            this.editButton.TabIndex = 6;
            this.editButton.Text = "Edit";
            this.editButton.Click += new System.EventHandler(this.editButton_Click);
            // 
            // removeButton
            // 
            this.removeButton.Anchor = (System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right);
            this.removeButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.removeButton.Location = new System.Drawing.Point(482, 174);
            this.removeButton.Name = "removeButton";
            this.removeButton.Size = new System.Drawing.Size(65, 23);
            this.removeButton.TabIndex = 7;
            this.removeButton.Text = "Remove";
            this.removeButton.Click += new System.EventHandler(this.removeButton_Click);
            // 
            // emptyartistLabel
            // 
            this.emptyartistLabel.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right);
            this.emptyartistLabel.BackColor = System.Drawing.SystemColors.Window;
            this.emptyartistLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.emptyartistLabel.ForeColor = System.Drawing.SystemColors.ControlDark;
            this.emptyartistLabel.Location = new System.Drawing.Point(22, 123);
            this.emptyartistLabel.Name = "emptyartistLabel";
            this.emptyartistLabel.Size = new System.Drawing.Size(441, 17);
            this.emptyartistLabel.TabIndex = 98;
            this.emptyartistLabel.Text = "No items to display in this list.";
            this.emptyartistLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.emptyartistLabel.UseMnemonic = false;
            this.emptyartistLabel.Visible = false;
            // 
            // doneButton
            // 
            this.doneButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.doneButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.doneButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.doneButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.doneButton.Location = new System.Drawing.Point(472, 418);
            this.doneButton.Name = "doneButton";
            this.doneButton.Size = new System.Drawing.Size(75, 25);
            this.doneButton.TabIndex = 8;
            this.doneButton.Text = "Done";
            // 
            // div1Box
            // 
            this.div1Box.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right);
            this.div1Box.Location = new System.Drawing.Point(-24, 406);
            this.div1Box.Name = "div1Box";
            this.div1Box.Size = new System.Drawing.Size(590, 4);
            this.div1Box.TabIndex = 112;
            this.div1Box.TabStop = false;
            // 
            // listViewBarControl
            // 
            this.listViewBarControl.AllowSearching = true;
            this.listViewBarControl.AllowSizing = true;
            this.listViewBarControl.AllowSorting = true;
            this.listViewBarControl.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right);
            this.listViewBarControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.listViewBarControl.Location = new System.Drawing.Point(16, 80);
            this.listViewBarControl.MinimumSize = new System.Drawing.Size(380, 30);
            this.listViewBarControl.Name = "listViewBarControl";
            this.listViewBarControl.Size = new System.Drawing.Size(454, 31);
            this.listViewBarControl.TabIndex = 113;
            // 
            // alphaBarControl
            // 
            this.alphaBarControl.AlphaGroup = LE.AlphaBarControl.AlphaGroups.ALL;
            this.alphaBarControl.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right);
            this.alphaBarControl.BackColor = System.Drawing.SystemColors.Control;
            this.alphaBarControl.FirstAlphaGroup = null;
            this.alphaBarControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.alphaBarControl.Location = new System.Drawing.Point(16, 360);
            this.alphaBarControl.Name = "alphaBarControl";
            this.alphaBarControl.SecondAlphaGroup = null;
            this.alphaBarControl.Size = new System.Drawing.Size(454, 32);
            this.alphaBarControl.TabIndex = 97;
            this.alphaBarControl.TabStop = false;
            // 
            // menuItem3
            // 
            this.menuItem3.Index = 5;
            this.menuItem3.Text = "-";
            // 
            // artistListRebuild
            // 
            this.artistListRebuild.Index = 6;
            this.artistListRebuild.Text = "Rebuild item links...";
            this.artistListRebuild.Click += new System.EventHandler(this.artistListRebuild_Click);
            // 
            // ArtistListForm
            // 
            this.CancelButton = this.doneButton;
            this.ClientSize = new System.Drawing.Size(562, 451);
            this.Controls.Add(this.listViewBarControl);
            this.Controls.Add(this.doneButton);
            this.Controls.Add(this.div1Box);
            this.Controls.Add(this.emptyartistLabel);
            this.Controls.Add(this.alphaBarControl);
            this.Controls.Add(this.removeButton);
            this.Controls.Add(this.editButton);
            this.Controls.Add(this.addButton);
            this.Controls.Add(this.artistListBox);
            this.Controls.Add(this.headerPanel);
            this.Controls.Add(this.TopRebar1);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(500, 450);
            this.Name = "ArtistListForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "ArtistListForm";
            this.ResizeBegin += new System.EventHandler(this.ArtistListForm_ResizeBegin);
            this.ResizeEnd += new System.EventHandler(this.ArtistListForm_ResizeEnd);
            this.headerPanel.ResumeLayout(false);
            this.headerPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.artistPictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.uiCommandManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.BottomRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.sortContextMenu)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.LeftRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.RightRebar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.TopRebar1)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		#region Menu event handlers

		private void artistListBox_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
		{
			try
			{
				// Drawing is skipped for index -1 and when the artist list holds no rows, so
				// DrawList never reads a row that isn't there.
				if (e.Index == -1) 
					return;

				if (listOfArtists.Count < 1) 
					return;
		
				//Setup the colors
				if ((e.State &	DrawItemState.Selected) == DrawItemState.Selected && artistListBox.Focused)
				{
					// Selection colours apply only while the list box has focus; an unfocused
					// selected row is painted like any other row.
					normalFontColor = System.Drawing.SystemColors.HighlightText;
					highlightFontColor = System.Drawing.SystemColors.HighlightText;
				}
				else
				{
					normalFontColor = System.Drawing.SystemColors.WindowText;
					highlightFontColor = System.Drawing.SystemColors.ControlDarkDark;
				}

				//Fill the row with a static color
					e.DrawBackground();

				//Fill the row with a brushed color
				if ((e.State &	DrawItemState.Selected) == DrawItemState.Selected && artistListBox.Focused)
					e.Graphics.FillRectangle(highlightBrush, e.Bounds);
				else
				{
					// Odd rows get the alternate colour: rows 0 and 2 use the window brush, rows 1
					// and 3 the alternate brush, which gives the list its stripes.
					if (e.Index % 2 == 1) 
						e.Graphics.FillRectangle(alternateRowBrush, e.Bounds);
					else
						e.Graphics.FillRectangle(windowBrush, e.Bounds);
				}
				e.DrawFocusRectangle();
			
				// Text and thumbnail are drawn on top of the background filled above, so this call
				// must stay last.
				DrawList(e);
			}
		
			finally
			{
			}
		}

		private void ArtistListForm_ResizeBegin(object sender, System.EventArgs e)
		{
			// Paired with EndUpdate in ResizeEnd, so the owner-drawn list does not repaint at
			// every step of a drag-resize.
			artistListBox.BeginUpdate();
		}
		
		private void ArtistListForm_ResizeEnd(object sender, System.EventArgs e)
		{
			artistListBox.EndUpdate();
		}
		
		/// <summary>
		/// The command's Text, such as "Last Name", serves as the field name once Sort strips its
		/// spaces.
		/// </summary>
		private void sortContextMenu_CommandClick(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
		{
			Sort(e.Command.Text);
		}

		private void listAdd_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
		{
			Add();
		}

		private void addButton_Click(object sender, System.EventArgs e)
		{
			Add();
		}

		private void editButton_Click(object sender, System.EventArgs e)
		{
			Edit();
		}

		private void listEdit_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
		{
			Edit();
		}

		private void artistListBox_DoubleClick(object sender, System.EventArgs e)
		{
			// With closeOnDoubleClick set, a double-click chooses the row and ends the dialog;
			// otherwise it opens the row for editing.
			if (closeOnDoubleClick) Close();
			else Edit();
		}

		private void artistListBox_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Delete removes the selected artist and Insert adds a new one, matching the buttons.
			if (e.KeyCode == Keys.Delete) Remove();
			if (e.KeyCode == Keys.Insert) Add();
		}

		private void listRemove_Click(object sender, Janus.Windows.UI.CommandBars.CommandEventArgs e)
		{
			Remove();
		}

		private void removeButton_Click(object sender, System.EventArgs e)
		{
			Remove();
		}

		private void artistListRebuild_Click(object sender, System.EventArgs e)
		{
			// Reached only from the context menu, and acts on the selected artist.
			UpdateLinksForItemArtists();
		}

		#endregion

		/// <summary>
		/// Initializes the <see cref="ArtistListForm"/>. Call from the constructor.
		/// </summary>
		private void Initialize()
		{
			try
			{
                // ShowBusy(true) is undone in the finally block even if a control fails to
                // initialize.
                UI.ShowBusy(true);
				this.Text = "List of Artists";
				closeOnDoubleClick = true;
				// listOfArtists must exist before the bars' events are wired, because their
				// handlers refresh or redraw it.
				listOfArtists = new LE.ArtistList(typeOfMedia);
				listOfArtists.OnAsyncFetchCompleteEvent += new LE.AsyncDataObject.OnAsyncFetchCompleteDelegate(this.RedrawList);
				medaTypeBarControl.Initialize(typeOfMedia);
				medaTypeBarControl.OnMediaTypeChangedEvent += new MedaTypeBarControl.OnMediaTypeChangedDelegate(this.Refresh);
				alphaBarControl.Initialize(AlphaBarControl.AlphaGroups.ALL);
				alphaBarControl.OnAlphaGroupChangedEvent += new AlphaBarControl.OnAlphaGroupChangedDelegate(this.RefreshAlphaGroup);
				listViewBarControl.AttachSuggestionList(LE.Setting.User.ListOfArtistSuggestions.GetListAsSuggestionCollection());
				listViewBarControl.AttachSortingContextMenu(sortContextMenu);
				listViewBarControl.OnFindButtonClickedEvent += new ListViewBarControl.OnFindButtonClickedDelegate(this.Find);
				listViewBarControl.OnTrackBarChangedEvent += new ListViewBarControl.OnTrackBarChangedDelegate(this.RedrawList);

				//Check the appropriate sort popup item
				int i = UI.GetContextMenuItemByText(sortContextMenu, LIST_DEFAULTSORTORDER.ToString());
				// -1 means no command has that text, in which case the menu starts with nothing
				// checked.
				if (i != -1) sortContextMenu.Commands[i].Checked = InheritableBoolean.True;

				// Both fonts are built from the form's own font so the rows match it; they are
				// kept for the form's lifetime and freed in Dispose.
				regularFont = new Font(this.Font.Name, this.Font.Size, FontStyle.Regular);
				boldFont = new Font(this.Font.Name, this.Font.Size, FontStyle.Bold);
				highlightBrush = new SolidBrush(System.Drawing.SystemColors.Highlight);
				alternateRowBrush = new SolidBrush(Helper.GetAppColour("ALTERNATEGRIDROW"));
				windowBrush = new SolidBrush(System.Drawing.SystemColors.Window);

				artistListBox.ContextMenu = contextMenu;
				// Binding supplies the rows that DrawItem paints; ToggleControls then enables or
				// disables the controls depending on whether any rows came back.
				UI.BindToControl(listOfArtists, "LastName", artistListBox);
				ToggleControls();
			}

			finally
			{
				UI.ShowBusy(false);
			}
		}


		/// <summary>
		/// Draw the content of the particular listbox page.
		/// </summary>
		/// <returns>null</returns>
		private void DrawList(DrawItemEventArgs e)
		{
			System.Drawing.Brush normalTextBrush = new SolidBrush(normalFontColor);
			System.Drawing.Brush highlightTextBrush = new SolidBrush(highlightFontColor);
			try
			{
				//new variables
				System.Drawing.SizeF sizeOfSubDetail = new Size(0,0);
				// 0 is the compact single line, 1 shows the name over the role, and 2 shows a
				// thumbnail beside three text lines; the row height follows the setting (20, 33 or
				// 70), and any other value draws nothing.
				int viewType = listViewBarControl.TrackBarValue;
				string details = "";
				string subDetails = "";
				string role = "";
				Rectangle bounds1, bounds2, bounds3;
				int offsetX;
				int offsetY; 
				
				if (viewType == 0) artistListBox.ItemHeight = 20;
				if (viewType == 1) artistListBox.ItemHeight = 33;
				if (viewType == 2) artistListBox.ItemHeight = 70;

				if (viewType == 0 || viewType == 1) 
				{
					// When an artist has a code it is drawn first with a colon, for example "AB:",
					// and its measured width pushes the name right by that many pixels; with no
					// code the width stays 0 and the name starts at Left + 2.
					subDetails = listOfArtists.GetFieldAsString(e.Index, "Code");
					if (subDetails != "")
					{
						bounds1 = new Rectangle(e.Bounds.Left + 2, e.Bounds.Top + 2, e.Bounds.Right, e.Bounds.Top + 30);  
						subDetails = Helper.GetTrimmedString(subDetails, 10, true) + ":";
						e.Graphics.DrawString(subDetails, regularFont, highlightTextBrush, bounds1);
						sizeOfSubDetail = e.Graphics.MeasureString(subDetails, regularFont);
					}

					bounds2 = new Rectangle(e.Bounds.Left + 2 + (int)sizeOfSubDetail.Width, e.Bounds.Top + 2, e.Bounds.Right, e.Bounds.Top + 30); 
					details = listOfArtists.GetFullName(e.Index);
					details = Helper.GetTrimmedString(details, 45, true);
					if (viewType == 0) e.Graphics.DrawString(details, regularFont, normalTextBrush, bounds2);
					if (viewType == 1) e.Graphics.DrawString(details, boldFont, normalTextBrush, bounds2);
				}

				if (viewType == 1)
				{
					bounds3 = new Rectangle(e.Bounds.Left + 2 + (int)sizeOfSubDetail.Width, e.Bounds.Top + 18, e.Bounds.Right, e.Bounds.Top + 28); 
					role = listOfArtists.GetFieldAsString(e.Index, "Role");
					role = Helper.GetTrimmedString(role, 50, true);
					e.Graphics.DrawString(role, regularFont, normalTextBrush, bounds3);

					subDetails = listOfArtists.GetFieldAsString(e.Index, "Code");
					if (subDetails != "")
					{
						bounds1 = new Rectangle(e.Bounds.Left + 2, e.Bounds.Top + 2, e.Bounds.Right, e.Bounds.Top + 30);  
						subDetails = Helper.GetTrimmedString(subDetails, 10, true) + ":";
						e.Graphics.DrawString(subDetails, regularFont, highlightTextBrush, bounds1);
						sizeOfSubDetail = e.Graphics.MeasureString(subDetails, regularFont);
					}
				}

				if (viewType == 2)
				{
					//Thumbnail
					thumbnailOfArtist = listOfArtists.GetThubnailOfArtist(e.Index);
					if (thumbnailOfArtist != null) 
					{
						offsetX = 0;
						offsetY = 0;
						// A thumbnail 40 pixels wide is drawn at (24, 8) from the row's corner and
						// any other width at (15, 11); text in this view starts at Left + 80, to
						// the right of either thumbnail.
						if (thumbnailOfArtist.Width == 40)
						{
							offsetX = 24;
							offsetY = 8;
						}
						else 
						{
							offsetX = 15;
							offsetY = 11;
						}
						e.Graphics.DrawImage(thumbnailOfArtist, e.Bounds.Left + offsetX, e.Bounds.Top + offsetY, thumbnailOfArtist.Width, thumbnailOfArtist.Height); 
					}

					//Name
					bounds2 = new Rectangle(e.Bounds.Left + 80, e.Bounds.Top + 10, e.Bounds.Right, e.Bounds.Top + 30);  
					details = listOfArtists.GetFullName(e.Index);
					// The name and role are trimmed to a limit of 30 here, against 45 and 50 in
					// the line views, because the thumbnail narrows the space for text.
					details = Helper.GetTrimmedString(details, 30, true);
					e.Graphics.DrawString(details, boldFont, normalTextBrush, bounds2);

					//Code
					subDetails = listOfArtists.GetFieldAsString(e.Index, "Code");
					if (subDetails != "")
					{
						bounds1 = new Rectangle(e.Bounds.Left + 80, e.Bounds.Top + 25, e.Bounds.Right, e.Bounds.Top + 45);  
						subDetails = Helper.GetTrimmedString(subDetails, 30, true);
						e.Graphics.DrawString(subDetails, regularFont, highlightTextBrush, bounds1);
						sizeOfSubDetail = e.Graphics.MeasureString(subDetails, regularFont);
					}

					//Role
					bounds3 = new Rectangle(e.Bounds.Left + 80, e.Bounds.Top + 40, e.Bounds.Right, e.Bounds.Top + 60); 
					role = listOfArtists.GetFieldAsString(e.Index, "Role");
					role = Helper.GetTrimmedString(role, 30, true);
					e.Graphics.DrawString(role, regularFont, normalTextBrush, bounds3);
				}
			}
		
			finally
			{
				normalTextBrush.Dispose();
				highlightTextBrush.Dispose();
			}
		}


		#region Interface functions

		/// <summary>
		/// Overrides Control.Refresh, so the media bar's change event, and any other call to
		/// Refresh, fetches the list again instead of only repainting it.
		/// </summary>
		public override void Refresh()
		{
			Refresh(true);
		}


		/// <summary>
		/// Only invalidates the list, for the async fetch completing or the view track bar moving,
		/// where rows need redrawing but the data is already loaded.
		/// </summary>
		public void RedrawList()
		{
			artistListBox.Invalidate();
		}
	
		private void Refresh(bool fullRefresh) 
		{
			// A partial refresh is skipped when the first letter group is unchanged, while a full
			// refresh always fetches again.
			if (listOfArtists.FirstAlphaGroup == alphaBarControl.FirstAlphaGroup && fullRefresh == false) return;

			try 
			{
				System.Windows.Forms.Cursor.Current = Cursors.WaitCursor;
				artistListBox.BeginUpdate();
				// The filters are copied from the bars before listOfArtists.Refresh, so the fetch
				// uses the current letter range and media.
				listOfArtists.FirstAlphaGroup = alphaBarControl.FirstAlphaGroup;
				listOfArtists.SecondAlphaGroup = alphaBarControl.SecondAlphaGroup;
				listOfArtists.Media = medaTypeBarControl.Media;
				listOfArtists.Refresh();
				// Reselects the IDOfSeletedRow artist among the newly fetched rows.
				ToggleControls();
			}
			finally
			{
				artistListBox.EndUpdate();
				this.Cursor = Cursors.Default;
			}
		}
	
		private void RefreshAlphaGroup()
		{
			// Ignored while the form is hidden, so letter-group changes made before it is shown do
			// not fetch again.
			if (this.Visible) Refresh(true);
		}


		/// <summary>
		/// Sort the <see cref="artistListBox"/> by the specified field.
		/// </summary>
		/// <param name="fieldName">String representation of the field to sort by.</param>
		/// <returns>null.</returns>
		private void Sort(string fieldName)
		{
			try
			{
				// An empty list returns at once, leaving the sort order and check marks as they
				// were.
				if (listOfArtists.Count < 1) return;
				artistListBox.BeginUpdate();
				this.Cursor = Cursors.WaitCursor;

				//Uncheck other popup items
				UI.ClearContextMenuItemCheckmarks(sortContextMenu);
				
				//Check the appropriate popup item
				int i = UI.GetContextMenuItemByText(sortContextMenu, fieldName.ToString());
				if (i != -1) sortContextMenu.Commands[i].Checked = InheritableBoolean.True;

				// The command text "Last Name" becomes "LastName", the same field name used for
				// binding and for Find.
				fieldName = fieldName.Replace(" ", "");
				listOfArtists.SortField = fieldName;
				Refresh(true);
				ToggleControls();
			}

			finally
			{
				artistListBox.EndUpdate();
				this.Cursor = Cursors.Default;
			}
		}

		private void Find(string value)
		{
			try
			{
				if (listOfArtists.Count < 1) return;
				UI.ShowBusy(true);

				//Look by last name then by code.
				int i = -1;
				// Last name is tried before code, so a value that matches both selects the
				// last-name match.
				i = listOfArtists.FindRow("LastName", value);
				if (i == -1) i = listOfArtists.FindRow("Code", value);

				if (i != -1)
				{
					// Only values that locate a row are saved as search suggestions.
					Setting.User.ListOfArtistSuggestions.Add(value);
					artistListBox.SelectedIndex = i;
					artistListBox.Focus();
				}
			}

			finally
			{
				UI.ShowBusy(false);
			}
		}
		#endregion


		#region Private

		private void ToggleControls()
		{
			if (listOfArtists.Count < 1) 
			{
				emptyartistLabel.Visible = true;
				artistListBox.Enabled = false;
				editButton.Enabled = false;
				removeButton.Enabled = false;
			}

			else 
			{
				//Set the selectdIndex using the artist ID.
				//If no ID or ID not found then -1 is returned.
				artistListBox.SelectedIndex =	listOfArtists.FindRow("ID", IDOfSeletedRow); 
				artistListBox.Focus();
				emptyartistLabel.Visible = false;
				artistListBox.Enabled = true;
				editButton.Enabled = true;
				removeButton.Enabled = true;
			}
		}

		/// <summary>
		/// Adds a new artist. Invoked upon clicking the <see cref="addButton"/> OR 
		/// the <see cref="artistListAdd"/>.
		/// </summary>
		/// <returns>null.</returns>
		private void Add()
		{
			// -1 asks the detail dialog for a new artist; on OK its ID becomes the row that
			// Refresh reselects.
			using (ArtistDetailForm dialog = new ArtistDetailForm(medaTypeBarControl.Media, -1))
			{
				if (dialog.ShowDialog() == DialogResult.OK)
				{
					IDOfSeletedRow = dialog.ID;
					Refresh();
				}
			}
		}

		/// <summary>
		/// Edits the selected artist. Invoked upon clicking the <see cref="editButton"/> OR 
		/// the <see cref="artistListEdit"/>.
		/// </summary>
		/// <returns>null.</returns>
		private void Edit()
		{
			if (listOfArtists.Count < 1) return;
			if (artistListBox.SelectedIndex == -1) return;
			bool isModified = false;

			//Save the selected row ID for this edit.
			IDOfSeletedRow = UI.GetIDColumnForBoundList(artistListBox);

			//Invoke Artist Detail form.
			if (IDOfSeletedRow != -1)
			{
				// The list is refreshed only on OK, and the links are updated after the dialog is
				// disposed, and only if it reported a change.
				using (ArtistDetailForm dialog = new ArtistDetailForm(IDOfSeletedRow))
				{
					if (dialog.ShowDialog() == DialogResult.OK)
					{
						// IsModified is read here while the dialog still exists, before the using
						// block disposes it.
						isModified = dialog.IsModified;
						Refresh(true);
					}
				}

				//Update links to media items
				if (isModified) UpdateArtistLink(IDOfSeletedRow);
			}
		}

		/// <summary>
		/// Removes the selected artist after the user OKs it.
		/// Invoked upon clicking the <see cref="removeButton"/> OR 
		/// the <see cref="artistListRemove"/>.
		/// </summary>
		/// <returns>null.</returns>
		private void Remove()
		{
			if (listOfArtists.Count < 1) return;
			if (artistListBox.SelectedIndex == -1) return;
		
			//Save the selected row ID for this remove.
			IDOfSeletedRow = UI.GetIDColumnForBoundList(artistListBox);	//Save for item removed.
			// The prior row's ID is read before removal, while the row is still in the list, so
			// that selection can move to the neighbouring row once it is gone.
			int priorRowID = UI.GetIDOfPriorRowForBoundList(artistListBox); 
		
			if (IDOfSeletedRow != -1)
			{
				//Remove item if appropriate
				if (UI.ShowQueryDialog(QUERY_REMOVEARTIST) == DialogResult.Yes)
				{
					// A false result leaves the list unchanged, and the message below puts it down
					// to links with database entries.
					if (listOfArtists.Remove(IDOfSeletedRow))
					{
						//Redisplay the list
						if (priorRowID != -1) IDOfSeletedRow = priorRowID;
						Refresh(true);
					}
					else MessageBox.Show("This item cannot be removed because it is associated with entries in your database.", "Library Express", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		/// <summary>
		/// Close this with an OK result.
		/// </summary>
		/// <returns>null.</returns>
		private void Close()
		{
			// Setting DialogResult on a modal form closes it; the result is OK only when a row is
			// selected, with that row's ID left in ID for the caller.
			if (closeOnDoubleClick)
			{
				if (listOfArtists.Count > 0 && artistListBox.SelectedIndex != -1) 
				{
					IDOfSeletedRow = UI.GetIDColumnForBoundList(artistListBox); 
					DialogResult = DialogResult.OK;
				}
				else DialogResult = DialogResult.Cancel; 
			}
			else DialogResult = DialogResult.Cancel;
		}

		private void UpdateLinksForItemArtists()
		{
			//If no data, return
			if (listOfArtists.Count < 1) return;
			
			//Save the selected row ID for this update
			if (artistListBox.SelectedIndex == -1) return;
			IDOfSeletedRow = UI.GetIDColumnForBoundList(artistListBox);	

			//Update the links of the selected artist
			if (IDOfSeletedRow != -1)
			{
				UpdateArtistLink(IDOfSeletedRow);
			}
		}

		private void UpdateArtistLink(int artistID)
		{
			// The busy form and the relinking run only when the artist has at least one item.
			int count = listOfArtists.GetCountOfItemsByArtistID(artistID);
			if (count > 0) 
			{
				using (BusyForm dialog = new BusyForm()) 
				{
					dialog.Message = "Updating artist links...";
					// Calling DoEvents before and after Show lets the busy form paint before
					// UpdateLinksForArtist runs on this thread.
					Application.DoEvents();
					dialog.Show();
					Application.DoEvents();
					ArtistLinkList.UpdateLinksForArtist(artistID);
					dialog.Hide();
				}
			}
		}

		#endregion
	}
}
