/*
 * Keeps a list of search conditions for the grid of a CollectionView2, shows them in an
 * owner-drawn list box, and offers the view's database fields in an owner-drawn combo box.
 * Initialize must run first: it stores the view, creates the FilterList, subscribes to the view's
 * save, refresh and field-change events, binds both lists and reloads the view's stored filter.
 * Add, edit, remove and drag-to-reorder change the list and set isModified. ApplyFilter turns the
 * visible conditions into one GridEX filter condition on the view. Saving and loading go through
 * the FilterList's database methods, and Dispose detaches the event handlers.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace LE
{
	/// <summary>
	/// Summary description for FilterList.
	/// </summary>
	public class FilterListControl : System.Windows.Forms.UserControl
	{
		// standard declarations
		const string QUERY_REMOVEFILTER = "Are you sure you want to remove this filter?";

		const string ERROR_INVALIDFILTER = "This file does not contain a valid filter.";
		const string ERROR_EMPTYFILTER = "There is no filter to save.";
		const string ERROR_COULMNNOTVISIBLE = "You cannot filter by a field which is not shown as a column in the list of collection items.\r\n\r\nTo proceed, first add the column to the list and then try again.";
		/// <summary>
		/// Asked when Clear is pressed while the list has conditions with unsaved changes; the list
		/// is cleared whatever the answer.
		/// </summary>
		const string QUERY_SAVEFILTER	= "There is a modified filter applied to the list, would you like to save this filter?";
		
		/// <summary>
		/// Joins the two values of a two-value condition in the list box text, giving for example
		/// 'a' and 'b'.
		/// </summary>
		const string FILTER_BETWEEN = " and ";
		/// <summary>
		/// Used as the header text and as the start of the suggested name for a new saved filter.
		/// </summary>
		const string FILTER_DEFAULTFILENAME = "Filter";
		const string FILE_FILTER = "xml files (*.xml)|*.xml|All files (*.*)|*.*";

		/// <summary>
		/// The view whose grid is filtered; set only by Initialize, and most methods dereference it
		/// without a null check.
		/// </summary>
		CollectionView2 collectionView  = null;
		/// <summary>
		/// The conditions in display order; it is also the list box data source, and its ID is -1
		/// while the list has never been saved or loaded.
		/// </summary>
		FilterList listOfFilters = null;

		private System.Windows.Forms.Panel footerPanel;
		private System.Windows.Forms.Panel headerPanel;
		private System.Windows.Forms.Panel filterPanel;
		private System.Windows.Forms.PictureBox saveFilterPictureBox;
		private System.Windows.Forms.Label filterHeader2Label;
		private System.Windows.Forms.ListBox filterListBox;
		private System.Windows.Forms.ContextMenu filterContextMenu;
		private System.Windows.Forms.MenuItem newMenuItem;
		private System.Windows.Forms.MenuItem editMenuItem;
		private System.Windows.Forms.MenuItem removeMenuItem;
		private System.Windows.Forms.Label fieldListlabel;
		private System.Windows.Forms.ComboBox fieldListComboBox;
		private System.Windows.Forms.LinkLabel loadFilterLinkLabel;
		private Janus.Windows.ExplorerBar.ExplorerBar explorerBar;
		private System.Windows.Forms.Label headerLabel;
		private System.Windows.Forms.PictureBox headerPictureBox;
		private System.Windows.Forms.Button applyFilterButton;
		private System.Windows.Forms.Button clearFilterButton;
		private System.Windows.Forms.Button addFilterButton;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.LinkLabel searchHintLinkLabel;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.Panel emptyFilterPanel;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Label emptyFilterLabel;
		private System.ComponentModel.IContainer components;

		// properties
		public FilterList ListOfFilters
		{
			// Returns null in the designer and before Initialize has created the list.
			get { return (Helper.IsDesigning() || listOfFilters == null) ? null : listOfFilters; }
		}

		/// <summary>
		/// Set by add, edit, remove and reorder; cleared by SaveFilter and Clear; decides whether
		/// the clear prompt and QueryToSave offer a save.
		/// </summary>
		private bool isModified = false;

		// constructor
		public FilterListControl()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}

			// Removes the handlers added in Initialize, so the view no longer holds or calls this
			// control after disposal; new delegate instances match the added ones because
			// delegates compare by target and method.
			if(collectionView != null)
			{
				collectionView.OnSaveEvent -= new LE.CollectionView2.OnSaveDelegate(QueryToSave);
				collectionView.OnRefreshedEvent -= new LE.CollectionView2.OnRefreshedDelegate(Refresh);
				collectionView.OnFieldsChangedEvent -= new LE.CollectionView2.OnFieldsChangedDelegate(Refresh);
			}

			UI.ClearDataBindings(this);
			
			base.Dispose( disposing );
		}

		#region Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FilterListControl));
			this.footerPanel = new System.Windows.Forms.Panel();
			this.loadFilterLinkLabel = new System.Windows.Forms.LinkLabel();
			this.saveFilterPictureBox = new System.Windows.Forms.PictureBox();
			this.headerPanel = new System.Windows.Forms.Panel();
			this.explorerBar = new Janus.Windows.ExplorerBar.ExplorerBar();
			this.headerLabel = new System.Windows.Forms.Label();
			this.headerPictureBox = new System.Windows.Forms.PictureBox();
			this.filterHeader2Label = new System.Windows.Forms.Label();
			this.filterPanel = new System.Windows.Forms.Panel();
			this.searchHintLinkLabel = new System.Windows.Forms.LinkLabel();
			this.addFilterButton = new System.Windows.Forms.Button();
			this.applyFilterButton = new System.Windows.Forms.Button();
			this.clearFilterButton = new System.Windows.Forms.Button();
			this.fieldListComboBox = new System.Windows.Forms.ComboBox();
			this.filterListBox = new System.Windows.Forms.ListBox();
			this.filterContextMenu = new System.Windows.Forms.ContextMenu();
			this.newMenuItem = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.editMenuItem = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.removeMenuItem = new System.Windows.Forms.MenuItem();
			this.fieldListlabel = new System.Windows.Forms.Label();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.emptyFilterPanel = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.emptyFilterLabel = new System.Windows.Forms.Label();
			this.footerPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.saveFilterPictureBox)).BeginInit();
			this.headerPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.explorerBar)).BeginInit();
			this.explorerBar.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.headerPictureBox)).BeginInit();
			this.filterPanel.SuspendLayout();
			this.emptyFilterPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// footerPanel
			// 
			this.footerPanel.Controls.Add(this.loadFilterLinkLabel);
			this.footerPanel.Controls.Add(this.saveFilterPictureBox);
			this.footerPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.footerPanel.Location = new System.Drawing.Point(0, 417);
			this.footerPanel.Name = "footerPanel";
			this.footerPanel.Size = new System.Drawing.Size(195, 28);
			this.footerPanel.TabIndex = 104;
			// 
			// loadFilterLinkLabel
			// 
			this.loadFilterLinkLabel.AutoSize = true;
			this.loadFilterLinkLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.loadFilterLinkLabel.LinkColor = System.Drawing.SystemColors.Desktop;
			this.loadFilterLinkLabel.Location = new System.Drawing.Point(30, 8);
			this.loadFilterLinkLabel.Name = "loadFilterLinkLabel";
			this.loadFilterLinkLabel.Size = new System.Drawing.Size(76, 13);
			this.loadFilterLinkLabel.TabIndex = 105;
			this.loadFilterLinkLabel.TabStop = true;
			this.loadFilterLinkLabel.Text = "Load filter...";
			this.loadFilterLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.loadFilterLinkLabel_LinkClicked);
			// 
			// saveFilterPictureBox
			// 
			this.saveFilterPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("saveFilterPictureBox.Image")));
			this.saveFilterPictureBox.Location = new System.Drawing.Point(8, 7);
			this.saveFilterPictureBox.Name = "saveFilterPictureBox";
			this.saveFilterPictureBox.Size = new System.Drawing.Size(16, 16);
			this.saveFilterPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.saveFilterPictureBox.TabIndex = 104;
			this.saveFilterPictureBox.TabStop = false;
			// 
			// headerPanel
			// 
			this.headerPanel.Controls.Add(this.explorerBar);
			this.headerPanel.Controls.Add(this.filterHeader2Label);
			this.headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.headerPanel.Location = new System.Drawing.Point(0, 0);
			this.headerPanel.Name = "headerPanel";
			this.headerPanel.Size = new System.Drawing.Size(195, 92);
			this.headerPanel.TabIndex = 105;
			// 
			// explorerBar
			// 
			this.explorerBar.BackgroundFormatStyle.Alpha = 0;
			this.explorerBar.BackgroundFormatStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(150)), ((System.Byte)(174)), ((System.Byte)(210)));
			this.explorerBar.BackgroundFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((System.Byte)(241)), ((System.Byte)(244)), ((System.Byte)(249)));
			this.explorerBar.BackgroundFormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.WindowsXP;
			this.explorerBar.BackgroundFormatStyle.Blend = 0.62F;
			this.explorerBar.BackgroundFormatStyle.BlendGradient = 1F;
			this.explorerBar.BorderStyle = Janus.Windows.ExplorerBar.BorderStyle.None;
			this.explorerBar.Controls.Add(this.headerLabel);
			this.explorerBar.Controls.Add(this.headerPictureBox);
			this.explorerBar.Dock = System.Windows.Forms.DockStyle.Top;
			this.explorerBar.ItemsStateStyles.HotFormatStyle.FontUnderline = Janus.Windows.ExplorerBar.TriState.True;
			this.explorerBar.Location = new System.Drawing.Point(0, 0);
			this.explorerBar.Name = "explorerBar";
			this.explorerBar.Selectable = false;
			this.explorerBar.ShowGroupBorder = false;
			this.explorerBar.ShowToolTips = false;
			this.explorerBar.Size = new System.Drawing.Size(195, 59);
			this.explorerBar.TabIndex = 114;
			this.explorerBar.Text = "explorerBar1";
			this.explorerBar.ThemedAreas = Janus.Windows.ExplorerBar.ThemedArea.None;
			// 
			// headerLabel
			// 
			this.headerLabel.AutoSize = true;
			this.headerLabel.BackColor = System.Drawing.Color.Transparent;
			this.headerLabel.Font = new System.Drawing.Font("Verdana", 27.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.headerLabel.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(76)), ((System.Byte)(118)), ((System.Byte)(178)));
			this.headerLabel.Location = new System.Drawing.Point(62, 4);
			this.headerLabel.Name = "headerLabel";
			this.headerLabel.Size = new System.Drawing.Size(114, 45);
			this.headerLabel.TabIndex = 2;
			this.headerLabel.Text = FILTER_DEFAULTFILENAME;
			// 
			// headerPictureBox
			// 
			this.headerPictureBox.BackColor = System.Drawing.Color.Transparent;
			this.headerPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("headerPictureBox.Image")));
			this.headerPictureBox.Location = new System.Drawing.Point(14, 6);
			this.headerPictureBox.Name = "headerPictureBox";
			this.headerPictureBox.Size = new System.Drawing.Size(48, 48);
			this.headerPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.headerPictureBox.TabIndex = 4;
			this.headerPictureBox.TabStop = false;
			// 
			// filterHeader2Label
			// 
			this.filterHeader2Label.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.filterHeader2Label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.filterHeader2Label.Location = new System.Drawing.Point(8, 66);
			this.filterHeader2Label.Name = "filterHeader2Label";
			this.filterHeader2Label.Size = new System.Drawing.Size(179, 31);
			this.filterHeader2Label.TabIndex = 111;
			this.filterHeader2Label.Text = "Bulid a set of criteria to filter the view of the list.";
			// 
			// filterPanel
			// 
			this.filterPanel.Controls.Add(this.emptyFilterPanel);
			this.filterPanel.Controls.Add(this.searchHintLinkLabel);
			this.filterPanel.Controls.Add(this.addFilterButton);
			this.filterPanel.Controls.Add(this.applyFilterButton);
			this.filterPanel.Controls.Add(this.clearFilterButton);
			this.filterPanel.Controls.Add(this.fieldListComboBox);
			this.filterPanel.Controls.Add(this.filterListBox);
			this.filterPanel.Controls.Add(this.fieldListlabel);
			this.filterPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.filterPanel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.filterPanel.Location = new System.Drawing.Point(0, 92);
			this.filterPanel.Name = "filterPanel";
			this.filterPanel.Size = new System.Drawing.Size(195, 325);
			this.filterPanel.TabIndex = 106;
			// 
			// searchHintLinkLabel
			// 
			this.searchHintLinkLabel.ActiveLinkColor = System.Drawing.SystemColors.Desktop;
			this.searchHintLinkLabel.AutoSize = true;
			this.searchHintLinkLabel.DisabledLinkColor = System.Drawing.SystemColors.Desktop;
			this.searchHintLinkLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.searchHintLinkLabel.LinkColor = System.Drawing.SystemColors.Desktop;
			this.searchHintLinkLabel.Location = new System.Drawing.Point(65, 3);
			this.searchHintLinkLabel.Name = "searchHintLinkLabel";
			this.searchHintLinkLabel.Size = new System.Drawing.Size(14, 13);
			this.searchHintLinkLabel.TabIndex = 117;
			this.searchHintLinkLabel.TabStop = true;
			this.searchHintLinkLabel.Text = "?";
			this.toolTip.SetToolTip(this.searchHintLinkLabel, "Once a field has been dragged onto the grid header it can be filtered by here.");
			this.searchHintLinkLabel.VisitedLinkColor = System.Drawing.SystemColors.Desktop;
			// 
			// addFilterButton
			// 
			this.addFilterButton.Location = new System.Drawing.Point(138, 20);
			this.addFilterButton.Name = "addFilterButton";
			this.addFilterButton.Size = new System.Drawing.Size(48, 25);
			this.addFilterButton.TabIndex = 1;
			this.addFilterButton.Text = "Add";
			this.addFilterButton.UseVisualStyleBackColor = true;
			this.addFilterButton.Click += new System.EventHandler(this.addFilterButton_Click);
			// 
			// applyFilterButton
			// 
			this.applyFilterButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.applyFilterButton.Location = new System.Drawing.Point(122, 295);
			this.applyFilterButton.Name = "applyFilterButton";
			this.applyFilterButton.Size = new System.Drawing.Size(64, 25);
			this.applyFilterButton.TabIndex = 4;
			this.applyFilterButton.Text = "Apply";
			this.applyFilterButton.UseVisualStyleBackColor = true;
			this.applyFilterButton.Click += new System.EventHandler(this.applyFilterButton_Click);
			// 
			// clearFilterButton
			// 
			this.clearFilterButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.clearFilterButton.Location = new System.Drawing.Point(68, 295);
			this.clearFilterButton.Name = "clearFilterButton";
			this.clearFilterButton.Size = new System.Drawing.Size(48, 25);
			this.clearFilterButton.TabIndex = 3;
			this.clearFilterButton.Text = "Clear";
			this.clearFilterButton.UseVisualStyleBackColor = true;
			this.clearFilterButton.Click += new System.EventHandler(this.clearFilterButton_Click);
			// 
			// fieldListComboBox
			// 
			this.fieldListComboBox.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
			this.fieldListComboBox.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
			this.fieldListComboBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.fieldListComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.fieldListComboBox.DropDownWidth = 200;
			this.fieldListComboBox.Location = new System.Drawing.Point(9, 21);
			this.fieldListComboBox.Name = "fieldListComboBox";
			this.fieldListComboBox.Size = new System.Drawing.Size(123, 22);
			this.fieldListComboBox.TabIndex = 0;
			this.fieldListComboBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.fieldListComboBox_DrawItem);
			// 
			// filterListBox
			// 
			this.filterListBox.AllowDrop = true;
			this.filterListBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.filterListBox.ContextMenu = this.filterContextMenu;
			this.filterListBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.filterListBox.IntegralHeight = false;
			this.filterListBox.ItemHeight = 52;
			this.filterListBox.Location = new System.Drawing.Point(8, 50);
			this.filterListBox.Name = "filterListBox";
			this.filterListBox.Size = new System.Drawing.Size(178, 239);
			this.filterListBox.TabIndex = 2;
			this.filterListBox.Leave += new System.EventHandler(this.filterListBox_Leave);
			this.filterListBox.DragEnter += new System.Windows.Forms.DragEventHandler(this.filterListBox_DragEnter);
			this.filterListBox.DragDrop += new System.Windows.Forms.DragEventHandler(this.filterListBox_DragDrop);
			this.filterListBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.filterListBox_DrawItem);
			this.filterListBox.DoubleClick += new System.EventHandler(this.filterListBox_DoubleClick);
			this.filterListBox.MouseDown += new System.Windows.Forms.MouseEventHandler(this.filterListBox_MouseDown);
			this.filterListBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.filterListBox_KeyUp);
			// 
			// filterContextMenu
			// 
			this.filterContextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																							   this.newMenuItem,
																							   this.menuItem1,
																							   this.editMenuItem,
																							   this.menuItem2,
																							   this.removeMenuItem});
			// 
			// newMenuItem
			// 
			this.newMenuItem.Index = 0;
			this.newMenuItem.Text = "New";
			this.newMenuItem.Click += new System.EventHandler(this.addFilterButton_Click);
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 1;
			this.menuItem1.Text = "-";
			// 
			// editMenuItem
			// 
			this.editMenuItem.Index = 2;
			this.editMenuItem.Text = "Edit";
			this.editMenuItem.Click += new System.EventHandler(this.filterListBox_DoubleClick);
			// 
			// menuItem2
			// 
			this.menuItem2.Index = 3;
			this.menuItem2.Text = "-";
			// 
			// removeMenuItem
			// 
			this.removeMenuItem.Index = 4;
			this.removeMenuItem.Text = "Remove";
			this.removeMenuItem.Click += new System.EventHandler(this.removeMenuItem_Click);
			// 
			// fieldListlabel
			// 
			this.fieldListlabel.AutoSize = true;
			this.fieldListlabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.fieldListlabel.Location = new System.Drawing.Point(8, 4);
			this.fieldListlabel.Name = "fieldListlabel";
			this.fieldListlabel.Size = new System.Drawing.Size(59, 13);
			this.fieldListlabel.TabIndex = 107;
			this.fieldListlabel.Text = "Column:";
			// 
			// toolTip
			// 
			this.toolTip.IsBalloon = true;
			this.toolTip.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
			this.toolTip.ToolTipTitle = "How to filter by more fields...";
			// 
			// emptyFilterPanel
			// 
			this.emptyFilterPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.emptyFilterPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.emptyFilterPanel.BackColor = System.Drawing.SystemColors.Window;
			this.emptyFilterPanel.Controls.Add(this.label1);
			this.emptyFilterPanel.Controls.Add(this.emptyFilterLabel);
			this.emptyFilterPanel.Location = new System.Drawing.Point(12, 52);
			this.emptyFilterPanel.Name = "emptyFilterPanel";
			this.emptyFilterPanel.Size = new System.Drawing.Size(170, 53);
			this.emptyFilterPanel.TabIndex = 118;
			this.emptyFilterPanel.Visible = false;
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.label1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.ForeColor = System.Drawing.SystemColors.ControlDark;
			this.label1.Location = new System.Drawing.Point(2, 22);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(164, 26);
			this.label1.TabIndex = 1;
			this.label1.Text = "To apply the filter to the list, click \"Apply\". ";
			this.label1.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// emptyFilterLabel
			// 
			this.emptyFilterLabel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.emptyFilterLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.emptyFilterLabel.ForeColor = System.Drawing.SystemColors.ControlDark;
			this.emptyFilterLabel.Location = new System.Drawing.Point(3, 4);
			this.emptyFilterLabel.Name = "emptyFilterLabel";
			this.emptyFilterLabel.Size = new System.Drawing.Size(164, 16);
			this.emptyFilterLabel.TabIndex = 0;
			this.emptyFilterLabel.Text = "Click \'Add\' to start a filter.";
			this.emptyFilterLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// FilterListControl
			// 
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.filterPanel);
			this.Controls.Add(this.headerPanel);
			this.Controls.Add(this.footerPanel);
			this.Name = "FilterListControl";
			this.Size = new System.Drawing.Size(195, 445);
			this.footerPanel.ResumeLayout(false);
			this.footerPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.saveFilterPictureBox)).EndInit();
			this.headerPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.explorerBar)).EndInit();
			this.explorerBar.ResumeLayout(false);
			this.explorerBar.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.headerPictureBox)).EndInit();
			this.filterPanel.ResumeLayout(false);
			this.filterPanel.PerformLayout();
			this.emptyFilterPanel.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion

		#region GUI event handlers

		/// <summary>
		/// Draws one combo row: the field's custom name trimmed to 20 characters at the left, and
		/// its media type name trimmed to 7 characters 130 pixels in.
		/// </summary>
		private void fieldListComboBox_DrawItem(object sender, DrawItemEventArgs e)
		{
			// don't continue at design time
			if(Helper.IsDesigning()) 
				return;

			// return if this control is out of range
			if(e.Index == -1 || e.Index >= collectionView.ListOfDatabaseFields.Count) 
				return;

			//define the fore- and background colors
			Color fieldNameColor, mediaTypeColor;

			// A selected row draws both texts in the highlight text colour; otherwise the media
			// type is drawn greyed.
			if((e.State & DrawItemState.Selected) == DrawItemState.Selected)
			{
				//if the item is selected its forecolor is white
				fieldNameColor = SystemColors.HighlightText;
				mediaTypeColor = SystemColors.HighlightText;
			} 
			else 
			{
				fieldNameColor = SystemColors.WindowText;
				mediaTypeColor = SystemColors.ControlDarkDark;
			}

			e.DrawBackground();
			e.DrawFocusRectangle();	

			//draw the string
			Font newFieldNameFont = new Font(e.Font.Name, e.Font.Size, FontStyle.Regular);
			// The row index maps directly into ListOfDatabaseFields because FillList binds the
			// combo box to that list.
			string aFieldNameString = collectionView.ListOfDatabaseFields[e.Index].CustomName.ToString();
			aFieldNameString = Helper.GetTrimmedString(aFieldNameString, 20, true);
			Rectangle aFieldNameRect = new Rectangle(e.Bounds.Left, e.Bounds.Top + 2,  e.Bounds.Right , e.Bounds.Top + 13);
			using(SolidBrush aFieldNameBrush = new SolidBrush(fieldNameColor))
				e.Graphics.DrawString(aFieldNameString, newFieldNameFont, aFieldNameBrush, aFieldNameRect);

			//draw the string
			Font newMediaTypeFont = new Font(e.Font.Name, e.Font.Size, FontStyle.Regular); 
			string aMediaTypeString = collectionView.ListOfDatabaseFields[e.Index].CustomMediaTypeName.ToString();
			aMediaTypeString = Helper.GetTrimmedString(aMediaTypeString, 7, true);
			Rectangle aMediaTypeRect = new Rectangle(e.Bounds.Left + 130, e.Bounds.Top + 2,  e.Bounds.Right , e.Bounds.Top + 13);
			SolidBrush aMediaTypeBrush = new SolidBrush(mediaTypeColor);
			e.Graphics.DrawString(aMediaTypeString, newMediaTypeFont, aMediaTypeBrush, aMediaTypeRect);
			
			// dispose
			if(newFieldNameFont != null) newFieldNameFont.Dispose();
			if(newMediaTypeFont != null) newMediaTypeFont.Dispose();
			if(aMediaTypeBrush != null) aMediaTypeBrush.Dispose();
		}
		/// <summary>
		/// Draws one condition in three text lines within the 52-pixel row: the logical operator
		/// and field name at the top, the condition description 18 pixels down, and the quoted
		/// value or values 35 pixels down.
		/// </summary>
		private void filterListBox_DrawItem(object sender, DrawItemEventArgs e)
		{
			// don't continue at design time
			if(Helper.IsDesigning()) 
				return;

			// return if this control is out of range
			if(e.Index == -1 || e.Index >= listOfFilters.Count()) 
				return;
			
			//don't continue if the list is empty
			if(listOfFilters.Count() < 1) 
				return;

			//define the fore- and background colors
			Color fieldNameColor, fieldMediaColor;

			// A row is shown as selected only while the list box has focus, which is why the Leave
			// handler repaints it.
			if((e.State & DrawItemState.Selected) == DrawItemState.Selected && filterListBox.Focused)
			{
				//if the item is selected its forecolor is white
				fieldNameColor = SystemColors.HighlightText;
				fieldMediaColor = SystemColors.HighlightText;
			} 
			else 
			{
				fieldNameColor = SystemColors.WindowText;
				fieldMediaColor = SystemColors.ControlDarkDark;
			}

			e.DrawBackground();
			e.DrawFocusRectangle();	

			//if the current item is selected draw in the highlight color
			SolidBrush backgroundBrush;
			if((e.State & DrawItemState.Selected) == DrawItemState.Selected && filterListBox.Focused)
			{
				backgroundBrush = new SolidBrush(SystemColors.Highlight);
				e.Graphics.FillRectangle(backgroundBrush, e.Bounds);
			}
			else
			{
				//alternate the row colors
				if(e.Index % 2 == 1)
				{
					// Rows that are not highlighted alternate between the app's alternate grid row
					// colour for odd indexes and the window colour for even ones.
					backgroundBrush = new SolidBrush(Helper.GetAppColour("ALTERNATEGRIDROW"));
					e.Graphics.FillRectangle(backgroundBrush, e.Bounds);
				}
				else
				{
					backgroundBrush = new SolidBrush(SystemColors.Window);
					e.Graphics.FillRectangle(backgroundBrush, e.Bounds);
				}
			}
			
			//linking
			SizeF linkingStringSize = new Size(0,0);
			Font linkingStringFont = new Font(e.Font.Name, e.Font.Size, FontStyle.Regular); 
			SolidBrush linkingForeBrush = new SolidBrush(fieldMediaColor); 
			// The operator is drawn only from the second row on, since the first condition links
			// to nothing; linkingStringSize stays zero, so it starts at the left edge plus 2 while
			// the field name starts 30 pixels in.
			if(listOfFilters[e.Index].LogicalOperator != Janus.Windows.GridEX.LogicalOperator.None && e.Index > 0)
			{
				Rectangle linkingStringRect = new Rectangle(e.Bounds.Left + 2 + (int)linkingStringSize.Width , e.Bounds.Top + 2,  e.Bounds.Right , e.Bounds.Top + 13);
				string linkingString = listOfFilters[e.Index].LogicalOperator.ToString();
				linkingString = Helper.GetTrimmedString(linkingString, 45, true);
				e.Graphics.DrawString(linkingString, linkingStringFont, linkingForeBrush, linkingStringRect);
			}

			//draw the string
			SolidBrush foreBrush = new SolidBrush(fieldNameColor);
			
  			Font newFieldNameFont;
			// The field name is struck through when the condition's media type is neither "ALL"
			// nor the view's current one, or when its column is not visible in the grid; otherwise
			// it is bold.
			if((listOfFilters[e.Index].MediaType != "ALL" && listOfFilters[e.Index].MediaType != collectionView.MediaType.Name) || !collectionView.IsColumnInGridVisible(listOfFilters[e.Index].FieldName))
				newFieldNameFont = new Font(e.Font.Name, e.Font.Size, FontStyle.Strikeout); 
			else
				newFieldNameFont = new Font(e.Font.Name, e.Font.Size, FontStyle.Bold); 

			string fieldNameString = listOfFilters[e.Index].CustomName.ToString();
			SizeF sizeOfCharFieldName = e.Graphics.MeasureString(fieldNameString, newFieldNameFont);
			// Approximates one character's width as the measured width divided by the length, for
			// example 100 pixels over 10 characters gives 10.
			sizeOfCharFieldName.Width = sizeOfCharFieldName.Width / fieldNameString.Length;
			
			                     //the full box space - leading space
			int availableSpace = (e.Bounds.Right - (e.Bounds.Left + 30)); 
			// With a row 178 pixels wide starting at 0, the space is 178 - 30 = 148 pixels, so 148
			// / 10 = 14 characters fit, and the name is trimmed to 14 - 6 = 8.
			int totalChars = availableSpace/(int)sizeOfCharFieldName.Width;

			fieldNameString = Helper.GetTrimmedString(fieldNameString, totalChars - 6, true);
			
			Rectangle fieldNameBounds = new Rectangle(e.Bounds.Left + 30, e.Bounds.Top + 2,  e.Bounds.Right , e.Bounds.Top + 13);
			e.Graphics.DrawString(fieldNameString, newFieldNameFont, foreBrush, fieldNameBounds);

			Font newConditionOperatorFont = new Font(e.Font.Name, e.Font.Size, FontStyle.Regular);
			SolidBrush conditionOperatorForeBrush = new SolidBrush(fieldNameColor);
			Rectangle conditionOperatorStringRect = new Rectangle(e.Bounds.Left + 30, e.Bounds.Top + 18,  e.Bounds.Right , e.Bounds.Top + 18);
			// The second text line shows the operator's description, trimmed to 45 characters.
			string conditionOperatorString = listOfFilters[e.Index].ConditionOperator.Description;
			conditionOperatorString = Helper.GetTrimmedString(conditionOperatorString, 45, true);
			e.Graphics.DrawString(conditionOperatorString, newConditionOperatorFont, conditionOperatorForeBrush, conditionOperatorStringRect);

			Font newFilterFont = new Font(e.Font.Name, e.Font.Size, FontStyle.Regular);
			SolidBrush filterForeBrush = new SolidBrush(fieldNameColor);

			Rectangle filterStringRect = new Rectangle(e.Bounds.Left + 30, e.Bounds.Top + 35,  e.Bounds.Right , e.Bounds.Top + 35);
			// Date values are held as ordinal integers, so they are converted to a formatted date
			// only for display; empty values are left as they are.
			string filterString1 = listOfFilters[e.Index].Value.ToString();
			if(listOfFilters[e.Index].DataType == Constants.DATATYPE_DATE && filterString1 != string.Empty)
				filterString1 = Helper.GetFormattedDateFromOrdinal(Convert.ToInt32(filterString1));

			string filterString2 = listOfFilters[e.Index].Value2.ToString();
			if(listOfFilters[e.Index].DataType == Constants.DATATYPE_DATE && filterString2 != string.Empty)
				filterString2 = Helper.GetFormattedDateFromOrdinal(Convert.ToInt32(filterString2));
			
			string totalFilterString = "";
			
			// No value line is drawn when the first value is empty; one value shows as 'x', two as
			// 'x' and 'y', then trimmed with the same character-width estimate as the name.
			if(filterString1 != "")
			{
				if(filterString2 == "")
					totalFilterString = "'" + filterString1 + "'";
				else
					totalFilterString = "'" + filterString1 + "'" + FILTER_BETWEEN + "'" + filterString2 + "'";
			
				sizeOfCharFieldName = e.Graphics.MeasureString(totalFilterString, newFilterFont);
				sizeOfCharFieldName.Width = sizeOfCharFieldName.Width / totalFilterString.Length;
			                     //the full box space - leading space
				availableSpace = (e.Bounds.Right - (e.Bounds.Left + 30)); 
				totalChars = availableSpace/(int)sizeOfCharFieldName.Width;
				totalFilterString = Helper.GetTrimmedString(totalFilterString, totalChars - 6, true);
				
				e.Graphics.DrawString(totalFilterString, newFilterFont, filterForeBrush, filterStringRect);
			}

			// dispose
			if(backgroundBrush != null) 
				backgroundBrush.Dispose();

			if(linkingStringFont != null) 
				linkingStringFont.Dispose();

			if(linkingForeBrush != null) 
				linkingForeBrush.Dispose();

			if(newFieldNameFont != null) 
				newFieldNameFont.Dispose();
		
			if(newConditionOperatorFont != null)
				newConditionOperatorFont.Dispose();

			if(newFilterFont != null)
				newFilterFont.Dispose();

			foreBrush.Dispose();
			conditionOperatorForeBrush.Dispose();
			filterForeBrush.Dispose();
		}

		/// <summary>
		/// Repaints so the highlight disappears, since DrawItem highlights only while the list box
		/// is focused.
		/// </summary>
		private void filterListBox_Leave(object sender, EventArgs e)
		{
			if(Helper.IsDesigning())
				return;

			filterListBox.Invalidate();
		}

		/// <summary>
		/// A single left click on an item starts a move drag carrying the item's index as text; a
		/// click with Clicks of 2 or more is left for the double-click edit.
		/// </summary>
		private void filterListBox_MouseDown(object sender, MouseEventArgs e)
		{
			if(Helper.IsDesigning())
				return;

			if(e.Button == MouseButtons.Left) 
			{
				// Get the array index of the item being dragged.
				Point p = new Point(e.X, e.Y);
				int index = filterListBox.IndexFromPoint(p);

				// If valid index is returned, allow drag.
				if(index >= 0 && e.Clicks < 2 )
				{
					// Specify move operation.
					filterListBox.DoDragDrop(index.ToString(), DragDropEffects.Move);
				}
			}
		}

		private void filterListBox_DragEnter(object sender, DragEventArgs e) 
		{
			if(Helper.IsDesigning())
				return;
			// Accepts only text data, which is the form the index takes in MouseDown.
			if(e.Data.GetDataPresent("Text"))
				e.Effect = DragDropEffects.Move;
		}

		private void filterListBox_DragDrop(object sender, DragEventArgs e)
		{
			if(Helper.IsDesigning())
				return;

			// Get the index of the item the mouse is below.
			Point p = filterListBox.PointToClient(new Point(e.X, e.Y));
			// The drop point arrives in screen coordinates, so it is converted to client
			// coordinates before finding the target row; a drop below the last item gives -1 and
			// is ignored.
			int index = filterListBox.IndexFromPoint(p);

			// If valid, replace that list item with the dragged-and-dropped one.
			if(index >= 0)
			{
				// Reads the text payload back as "System.String" and parses the dragged row's
				// index.
				int oldIndex = Convert.ToInt32(e.Data.GetData(Type.GetType("System.String").ToString(), true));
				int newIndex = index;
				if(oldIndex != newIndex)
					SwapFilter(oldIndex, newIndex);
			}
		}

		private void addFilterButton_Click(object sender, EventArgs e)
		{
			AddNewFilter();
		}

		private void filterListBox_KeyUp(object sender, KeyEventArgs e)
		{
			if(Helper.IsDesigning())
				return;
			
			if(e.KeyCode == Keys.Delete)
				RemoveFilter();
		}

		private void removeMenuItem_Click(object sender, EventArgs e)
		{
			RemoveFilter();
		}

		private void filterListBox_DoubleClick(object sender, EventArgs e)
		{
			EditFilter();
		}

		private void clearFilterButton_Click(object sender, EventArgs e)
		{
			if(Helper.IsDesigning())
				return;
			// Offers to save only when there are conditions with unsaved changes.
			if(listOfFilters.Count() > 0 && isModified)
			{
				if(MessageBox.Show(QUERY_SAVEFILTER, "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
					SaveFilter();
			}
			Clear();
		}

		private void applyFilterButton_Click(object sender, EventArgs e)
		{
			if(Helper.IsDesigning())
				return;
			// Applying also saves: a list with no ID prompts for a name, where cancelling leaves
			// the filter applied but unsaved, and a list that already has an ID is saved without a
			// prompt.
			if(listOfFilters.Count() > 0)
			{
				ApplyFilter();
				SaveFilter();
			}
		}

		private void loadFilterLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// The list's ID is handed to FilterListForm as its constructor argument; on OK the
			// chosen row's ID is loaded and applied.
			int mediaTypeID = listOfFilters.ID;

			FilterListForm f = new FilterListForm(mediaTypeID);
			try 
			{
				if(f.ShowDialog() == DialogResult.OK)
					LoadFilter(f.SelectedRowID);
			} 
			finally 
			{
				if(f != null) 
					f.Dispose();
			}
		}
		#endregion

		#region Control methods

		/// <summary>
		/// The order matters: the FilterList must exist before FillList binds it, and the stored
		/// filter is loaded only after binding, so its refresh and apply work on bound lists;
		/// ToggleControls then matches the buttons to the result.
		/// </summary>
		public void Initialize(CollectionView2 viewOfCollection)
		{
			collectionView = viewOfCollection;

			// create new filter list
			listOfFilters = new FilterList();
			collectionView.OnSaveEvent += new LE.CollectionView2.OnSaveDelegate(QueryToSave);
			collectionView.OnRefreshedEvent += new LE.CollectionView2.OnRefreshedDelegate(Refresh);
			collectionView.OnFieldsChangedEvent += new LE.CollectionView2.OnFieldsChangedDelegate(Refresh);
			// fill the lists with data

			FillList();
			// -1 means the view has no saved filter to restore.
			if(collectionView.CustomFilterID != -1)
				LoadFilter(collectionView.CustomFilterID);
			ToggleControls();
		}

		/// <summary>
		/// Populates the List and and Datagrid with the records from the database
		/// </summary>
		protected void FillList()
		{
			if(Helper.IsDesigning()) 
				return;

			UI.ShowBusy(true);
			
			// bind filter list
			filterListBox.DisplayMember = "CustomName";
			// Binding makes the list box rows follow listOfFilters, so changes show after the
			// currency manager is refreshed.
			filterListBox.DataSource = listOfFilters;

			//bind field list
			fieldListComboBox.DisplayMember = "CustomName";
			fieldListComboBox.DataSource = collectionView.ListOfDatabaseFields; 
			// Preselects the field shown as the first visible grid column; FindString returns -1
			// when no caption matches, leaving nothing selected.
			fieldListComboBox.SelectedIndex = fieldListComboBox.FindString(collectionView.GetCaptionOfFirstVisibleColumn());

			// refresh lists
			RefreshFieldList();

			UI.ShowBusy(false);
		}

		/// <summary>
		/// Re-reads ListOfDatabaseFields through the combo's currency manager and repaints the list
		/// box, whose strike-out depends on which columns are visible.
		/// </summary>
		public void RefreshFieldList()
		{
			if(Helper.IsDesigning())
				return;
			
			if(collectionView == null)
				return;

			try
			{
				// show busy
				UI.ShowBusy(true);

				// refreshes the dropdown list
				CurrencyManager cm = (CurrencyManager)fieldListComboBox.BindingContext[collectionView.ListOfDatabaseFields];
				// Refresh makes the bound combo pick up items added to or changed in the field
				// list. Mono's combo loses its selection when it fills again, so the manager's
				// position is shown again.
				cm.Refresh();
				fieldListComboBox.SelectedIndex = cm.Position;
				filterListBox.Invalidate();
			}
			finally
			{
				// reset the busy cursor
				UI.ShowBusy(false);
			}
		}
		
		public void RefreshFilterList() 
		{
			if(Helper.IsDesigning())
				return;

			if(collectionView == null)
				return;

			// show busy
			UI.ShowBusy(true);

			// refreshes the filter list
			filterListBox.BeginUpdate();
			// Re-reads listOfFilters so rows added by AddNewFilter or loaded from the database
			// appear; BeginUpdate and EndUpdate stop repainting during the refresh.
			CurrencyManager cm = (CurrencyManager)filterListBox.BindingContext[listOfFilters];
			cm.Refresh();
			filterListBox.EndUpdate();

			// reset the busy cursor
			UI.ShowBusy(false);
		}

		/// <summary>
		/// Hands the selected condition object to FilterDetailForm, so the form edits it in place;
		/// on OK the list is marked modified and repainted.
		/// </summary>
		protected void EditFilter() 
		{
			if(Helper.IsDesigning())
				return;
			if(listOfFilters.Count() < 1)
				return;
			//use the list as a guide to editing the list
			int filterToEdit = filterListBox.SelectedIndex;
			if(filterToEdit == -1)
				return;
			// The wait cursor covers only the construction of the form.
			this.Cursor = Cursors.WaitCursor;
			FilterDetailForm f = new FilterDetailForm(collectionView, listOfFilters[filterToEdit]);
			this.Cursor = Cursors.Default;
			if(f.ShowDialog(this) == DialogResult.OK) 
			{
				isModified = true;
				filterListBox.Invalidate();
			}
			f.Dispose();
		}

		protected void AddNewFilter() 
		{
			if(Helper.IsDesigning())
				return;
			// add new filter 
			Filter fi = new Filter();
			// All field data comes from the combo's selected index, which the combo shares with
			// ListOfDatabaseFields.
			if(fieldListComboBox.SelectedIndex == -1)
				return;
			fi.FieldName = collectionView.ListOfDatabaseFields[fieldListComboBox.SelectedIndex].GetFieldName();
			fi.CustomName = collectionView.ListOfDatabaseFields[fieldListComboBox.SelectedIndex].CustomName;
			fi.DataType = collectionView.ListOfDatabaseFields[fieldListComboBox.SelectedIndex].DataType;
			fi.MediaType = collectionView.ListOfDatabaseFields[fieldListComboBox.SelectedIndex].MediaType;
			// A field whose column is hidden is refused before the detail form opens, since
			// ApplyFilter ignores hidden columns.
			if(!collectionView.IsColumnInGridVisible(fi.FieldName))
			{
				UI.ShowErrorDialog(ERROR_COULMNNOTVISIBLE);
				return;
			}
			// Conditions after the first default to And; the first keeps the Filter's default
			// operator.
			if(listOfFilters.Count() >= 1)
				fi.LogicalOperator = Janus.Windows.GridEX.LogicalOperator.And;
			//modify the selected database field with a search like operator
			FilterDetailForm f = new FilterDetailForm(collectionView, fi);
			try 
			{
				if(f.ShowDialog(this) == DialogResult.OK) 
				{
					//add additional filter to the list
					listOfFilters.Add(f.Filter);
					//refresh all fields in the filters list
					RefreshFilterList();
					//make sure the query state is true
					isModified = true;
					//Select the added filter
					int selectedIndex = listOfFilters.IndexOf(f.Filter);
					// The new condition is selected and focused so it shows highlighted.
					filterListBox.SelectedIndex = selectedIndex;
					filterListBox.Focus();
				}
			} 
			finally 
			{
				if(f != null) f.Dispose();
			}
			
			// Runs on OK and on cancel, so the hint panel and buttons match the count.
			ToggleControls();
		}

		protected void RemoveFilter()
		{
			if(Helper.IsDesigning())
				return;
			//don't continue if the list is empty
			if(listOfFilters.Count() < 1)
				return;
			//use the dropdown list as a guide to removing a filter from the list
			int filterToEdit = filterListBox.SelectedIndex;
			if(filterToEdit == -1)
				return;
			// Removal always asks for confirmation, whether triggered by Delete or the menu.
			DialogResult d = MessageBox.Show(QUERY_REMOVEFILTER, "Library Express", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
			if(d != DialogResult.Yes)
				return;
			//from the list 
			listOfFilters.Remove(listOfFilters[filterToEdit]);
			//refresh the combo list where appropraite as the filtered field is now available for use again
			RefreshFieldList();
			// The condition is removed by object, after the index was checked against the
			// selection.
			isModified = true;
			RefreshFilterList();
			ToggleControls();
		}

		protected void SwapFilter(int oldIndex, int newIndex)
		{
			if(Helper.IsDesigning())
				return;
			// Shift is given the dragged row's index and the drop row's index; the selection then
			// follows the moved condition.
			listOfFilters.Shift(oldIndex, newIndex);
			RefreshFieldList();
			//Select the old filter
			filterListBox.SelectedIndex = newIndex;
			filterListBox.Focus();
			isModified = true;
		}

		/// <summary>
		/// Builds one GridEX condition from every condition whose column exists and is visible;
		/// hidden or missing columns are skipped silently.
		/// </summary>
		public void ApplyFilter() 
		{
			if(Helper.IsDesigning())
				return;

			// show busy 
			UI.ShowBusy(true);

			// build a filter comprised of all logically connected searches in the list
			Janus.Windows.GridEX.GridEXFilterCondition newFilter = new Janus.Windows.GridEX.GridEXFilterCondition();
			for (int i=0;i<listOfFilters.Count();i++) 
			{
				if(!collectionView.Grid.RootTable.Columns.Contains(listOfFilters[i].FieldName))
					continue;
				if(collectionView.Grid.RootTable.Columns[listOfFilters[i].FieldName].Visible)
				{
					Janus.Windows.GridEX.GridEXColumn newGridEXColumn = new Janus.Windows.GridEX.GridEXColumn();
					// The sub-condition must reference the grid's own column object, so the column
					// is looked up in the grid's root table.
					newGridEXColumn = collectionView.Grid.RootTable.Columns[listOfFilters[i].FieldName];
					
					// The value is a blank placeholder; the typed values are set below from the
					// condition's DataType.
					Janus.Windows.GridEX.GridEXFilterCondition newSubFilter = new Janus.Windows.GridEX.GridEXFilterCondition(newGridEXColumn, listOfFilters[i].ConditionOperator.Operator, "");
					
					newSubFilter.LogicalOperator = listOfFilters[i].LogicalOperator;

					// Values are converted by type: strings stay as they are, integers and dates
					// become Int32 (dates as ordinals), decimals become double, and booleans come
					// from the text "Yes".
					if(listOfFilters[i].Value.ToString().Trim() != "")
					{						
						if(listOfFilters[i].DataType == Constants.DATATYPE_STRING)
							newSubFilter.Value1 = listOfFilters[i].Value;
						if(listOfFilters[i].DataType == Constants.DATATYPE_INT)
							newSubFilter.Value1 = Convert.ToInt32(listOfFilters[i].Value);
						if(listOfFilters[i].DataType == Constants.DATATYPE_DECIMAL)
							newSubFilter.Value1 = Convert.ToDouble(listOfFilters[i].Value);
						if(listOfFilters[i].DataType == Constants.DATATYPE_DATE)
							newSubFilter.Value1 = Convert.ToInt32(listOfFilters[i].Value);
						if(listOfFilters[i].DataType == Constants.DATATYPE_BOOL)
							if(listOfFilters[i].Value.ToString() == "Yes")
								newSubFilter.Value1 = true;
						else
								newSubFilter.Value1 = false;
					}
					else
						newSubFilter.Value1 = "";

					if(listOfFilters[i].Value2.ToString().Trim() != "")
					{
						if(listOfFilters[i].DataType == Constants.DATATYPE_STRING)
							newSubFilter.Value2 = listOfFilters[i].Value2;
						if(listOfFilters[i].DataType == Constants.DATATYPE_INT)
							newSubFilter.Value2 = Convert.ToInt32(listOfFilters[i].Value2);
						if(listOfFilters[i].DataType == Constants.DATATYPE_DECIMAL)
							newSubFilter.Value2 = Convert.ToDouble(listOfFilters[i].Value2);
						if(listOfFilters[i].DataType == Constants.DATATYPE_DATE)
							newSubFilter.Value2 = Convert.ToInt32(listOfFilters[i].Value2);
						if(listOfFilters[i].DataType == Constants.DATATYPE_BOOL)
							newSubFilter.Value2 = Convert.ToBoolean(listOfFilters[i].Value2);
					}
					else
						newSubFilter.Value2 = "";

					// Conditions after the first are joined with their own operator, so [A, And B,
					// Or C] becomes A AND B OR C.
					if(i > 0)
						newFilter.AddCondition(newSubFilter.LogicalOperator, newSubFilter);
					else
						newFilter.AddCondition(newSubFilter);
				}
			}
			// The view gets the composite condition and the saved list's ID, which stays -1 for a
			// list never saved.
			collectionView.CustomFilter = newFilter;
			collectionView.CustomFilterID = listOfFilters.ID;

			// reset the busy cursor
			UI.ShowBusy(false);

			RefreshFilterList();
		}
		
		/// <summary>
		/// Returns to the empty state: no conditions, ID -1 on both the list and the view, not
		/// modified, and no custom filter on the view.
		/// </summary>
		public void Clear()
		{
			if(Helper.IsDesigning())
				return;

			// clear filter collection and ID
			listOfFilters.Clear();
			listOfFilters.ID = -1;
			collectionView.CustomFilterID = -1;

			// set modified flag
			isModified = false;
			
			// update filter
			RefreshFieldList();
			RefreshFilterList();

			// disable the clear and apply buttons if there are no filters			
			ToggleControls();

			// reset the custom filter
			collectionView.CustomFilter = null;
		}

		/// <summary>
		/// Only a successful database load refreshes the fields, applies the loaded filter and
		/// updates the buttons; a failed load changes nothing on screen.
		/// </summary>
		protected void LoadFilter(int filterID)
		{
			if(Helper.IsDesigning())
				return;

			try
			{
				UI.ShowBusy(true);

				// load filter from database
				if(listOfFilters.LoadFromDatabase(filterID))
				{
					// Processes queued window messages before the field list is refreshed and the
					// filter applied.
					System.Windows.Forms.Application.DoEvents();

					RefreshFieldList();

					ApplyFilter();

					ToggleControls();
				}
			}
			finally
			{
				UI.ShowBusy(false);
			}
		}

		/// <summary>
		/// A list with ID -1 first asks for a name, suggesting "Filter : " plus the current time;
		/// cancelling returns without saving and leaves isModified set.
		/// </summary>
		private void SaveFilter()
		{
			if(Helper.IsDesigning())
				return;

			string fileName = string.Empty;

			// if it's a new file
			if(listOfFilters.ID == -1)
			{
				// prompt for filename
				const string preStatement = "Specify a name for this Filter:";
				string defaultText = FILTER_DEFAULTFILENAME + " : " + DateTime.Now;
				const string postStatement = "Specify a name for this Filter:";
				const bool isFreeText = false;
				using(TextLineDetailForm f = new TextLineDetailForm(preStatement, defaultText, postStatement, isFreeText))
				{
					if(f.ShowDialog() == DialogResult.OK)
					{
						fileName = f.ItemText;
					}
					else
						return;
				}
			}

			// save
			listOfFilters.SaveToDatabase(fileName);
			// Copies the list's ID after saving to the view, so Initialize can reload this filter
			// later.
			collectionView.CustomFilterID = listOfFilters.ID;
			isModified = false;
		}

		/// <summary>
		/// Runs on the view's save event and saves only a non-empty list with unsaved changes.
		/// </summary>
		private void QueryToSave()
		{
			if(Helper.IsDesigning())
				return;

			// save
			if(listOfFilters.Count() > 0)
				if(isModified)
					SaveFilter();
		}

		/// <summary>
		/// Also the handler for the view's refreshed and field-change events; it only repaints the
		/// list box so strike-outs match the current columns, and does not call the base Refresh.
		/// </summary>
		public override void Refresh()
		{
			if(Helper.IsDesigning())
				return;
			// refresh the filter listbox
			filterListBox.Invalidate();
		}

		/// <summary>
		/// An empty list shows the hint panel over the list box and disables Clear and Apply; any
		/// conditions reverse this.
		/// </summary>
		private void ToggleControls()
		{
			if(listOfFilters.Count() < 1)
			{
				emptyFilterPanel.Visible = true;
				clearFilterButton.Enabled = false;
				applyFilterButton.Enabled = false;
			}
			else
			{
				emptyFilterPanel.Visible = false;
				clearFilterButton.Enabled = true;
				applyFilterButton.Enabled = true;
			}
		}

		#endregion

	}
}
