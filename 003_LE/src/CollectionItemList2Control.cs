/*
 * The catalogue list of the main window, and of the item picker in its simple form. A GridEX grid
 * shows the items of a CollectionView2; around it sit a media-type switch, a banner while the
 * list is filtered, a banner when a program update is available, the A-Z bar below, and one side
 * pane at a time (collections, filter, search, preview, quick add, tasks, to-do, favourites).
 * The main window's list commands all come here: add (blank, from a template or from the web),
 * open on double-click or Enter, remove, loans, import, export, print, labels, refresh, clear
 * filters, and saving the layout, filters and chosen pane on exit. An item editor that closes
 * asking for the previous, next, reopened or a new item gets it here; one that asks for removal
 * has its item removed. In the simple list, a double-click is passed to the host instead.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using Janus.Windows.GridEX;

namespace LE
{
	/// <summary>
	/// The main catalogue list with its panes and list commands.
	/// </summary>
	public class CollectionItemList2Control : System.Windows.Forms.UserControl
	{
		private const string ERROR_NOPERMISSION = "Your membership does not have permission to perform this action.";
		private const string ERROR_MAXIMUMITEMS = "The maximum number of items has been reached for this edition of the software.";
		/// <summary>
		/// Shown by Add when the chosen media type has no templates. Answering Yes opens an editor
		/// for a template and then returns without making an item, so the user must start Add from
		/// a template again.
		/// </summary>
		private const string QUERY_MAKETEMPLATE = "There are no templates for this media type yet. A template holds the values that new items made from it start with.\r\n\r\nDo you want to make one now? It opens in the item editor; when it is saved, choose Create New > From a template again to make items from it.";
		private const string ERROR_NOITEMSELECTED = "Select an item in the list first.";
		private const string ERROR_REMOVEFAILED = "This item cannot be removed because of the following reason(s):\r\n\r\n";
		private const string ERROR_NOPRINTER = "The report cannot be diplayed because no printer is installed on this machine.\r\nIf necessary, add a dummy printer and then retry.";
		/// <summary>
		/// Remove fills {0} with the number of IDs it collected. For three rows the text reads
		/// "remove the 3 selected item(s)".
		/// </summary>
		private const string QUERY_REMOVEITEMS = "Are you sure you want to remove the {0} selected item(s)?";
		private const string TEXT_CHOOSEMEDIA = "Choose the media type of the new item:";
		private const string TEXT_CHOOSETEMPLATE = "Choose the template for the new item:";
		private const string TEXT_CHOOSECOLUMNS = "Tick the item fields to show as columns:";

		/// <summary>
		/// The side panes; None hides the pane area.
		/// </summary>
		public enum Panes
		{
			/// <summary>
			/// GetPaneFromString compares these member names with stored text, ignoring case.
			/// Renaming a member changes which strings map back to it.
			/// </summary>
			None,
			Collection,
			Filter,
			Preview,
			QuickAdd,
			Tasks,
			Search,
			ToDo,
			Favorites
		}

		/// <summary>
		/// If the host subscribes to OnListDoubleClickEvent, a row double-click goes to the host
		/// and the item editor does not open.
		/// </summary>
		public delegate void OnListDoubleClickDelegate();
		public delegate void OnChangeViewDelegate(mainForm.Views view);

		public event OnListDoubleClickDelegate OnListDoubleClickEvent;
		/// <summary>
		/// Raised with Summary by the summary link. Nothing happens when no handler is attached.
		/// </summary>
		public event OnChangeViewDelegate OnChangeView;

		private System.ComponentModel.IContainer components = null;
		private Janus.Windows.GridEX.GridEX grid;
		private System.Windows.Forms.Panel headerPanel;
		private MedaTypeBarControl medaTypeBarControl;
		private System.Windows.Forms.LinkLabel summaryLinkLabel;
		private System.Windows.Forms.Panel filterWarningPanel;
		private System.Windows.Forms.Label filterWarningLabel;
		private System.Windows.Forms.LinkLabel clearFiltersLinkLabel;
		private System.Windows.Forms.Panel updatePanel;
		private System.Windows.Forms.LinkLabel updateLinkLabel;
		private AlphaBarControl alphaBarControl;
		private System.Windows.Forms.Panel panePanel;
		private System.Windows.Forms.Panel paneHeaderPanel;
		private System.Windows.Forms.Label paneTitleLabel;
		private System.Windows.Forms.Button closePaneButton;
		private System.Windows.Forms.Splitter paneSplitter;
		private CollectionListControl collectionListControl;
		private FilterListControl filterListControl;
		private SearchListControl searchListControl;
		private ToDoListControl toDoListControl;
		private FavoritesListControl favoritesListControl;
		private CollectionItemTaskControl collectionItemTaskControl;
		private System.Windows.Forms.WebBrowser previewWebBrowser;
		private System.Windows.Forms.Panel quickAddPanel;
		private System.Windows.Forms.LinkLabel quickAddNewLinkLabel;
		private System.Windows.Forms.LinkLabel quickAddTemplateLinkLabel;
		private System.Windows.Forms.LinkLabel quickAddWebLinkLabel;
		private System.Windows.Forms.LinkLabel quickAddImportLinkLabel;

		/// <summary>
		/// Set by each Open, and disposed and cleared in Dispose. Refresh, ClearFilters, ShowPane
		/// and Save do nothing while it is null, so Open must run before the list commands.
		/// </summary>
		private CollectionView2 collectionView = null;
		/// <summary>
		/// The pane now shown, or None when the pane area is hidden. Save stores this value for the
		/// next Open.
		/// </summary>
		private Panes pane = Panes.None;
		private bool viewAsSimpleList = false;
		private bool isUpdateAvailable = false;
		/// <summary>
		/// Becomes true on the first ShowPane, once the collection, filter and search panes have
		/// been given the view. ClearFilters clears and refreshes those panes only after that.
		/// </summary>
		private bool isPaneInitialized = false;
		/// <summary>
		/// Set while OpenView sets up the bars, whose first events must not reload the list.
		/// </summary>
		private bool isOpening = false;
		/// <summary>
		/// When set, this takes the place of the containing form as owner of every dialog opened
		/// here.
		/// </summary>
		private Form parentForm = null;

		public CollectionItemList2Control()
		{
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) components.Dispose();
				if (collectionView != null) collectionView.Dispose();
				collectionView = null;
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// The grid is read-only and allows several rows to be selected. All eight pane bodies fill
		/// panePanel on top of one another, and ShowPane makes exactly one of them visible.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.grid = new Janus.Windows.GridEX.GridEX();
			this.headerPanel = new System.Windows.Forms.Panel();
			this.medaTypeBarControl = new LE.MedaTypeBarControl();
			this.summaryLinkLabel = new System.Windows.Forms.LinkLabel();
			this.filterWarningPanel = new System.Windows.Forms.Panel();
			this.filterWarningLabel = new System.Windows.Forms.Label();
			this.clearFiltersLinkLabel = new System.Windows.Forms.LinkLabel();
			this.updatePanel = new System.Windows.Forms.Panel();
			this.updateLinkLabel = new System.Windows.Forms.LinkLabel();
			this.alphaBarControl = new LE.AlphaBarControl();
			this.panePanel = new System.Windows.Forms.Panel();
			this.paneHeaderPanel = new System.Windows.Forms.Panel();
			this.paneTitleLabel = new System.Windows.Forms.Label();
			this.closePaneButton = new System.Windows.Forms.Button();
			this.paneSplitter = new System.Windows.Forms.Splitter();
			this.collectionListControl = new LE.CollectionListControl();
			this.filterListControl = new LE.FilterListControl();
			this.searchListControl = new LE.SearchListControl();
			this.toDoListControl = new LE.ToDoListControl();
			this.favoritesListControl = new LE.FavoritesListControl();
			this.collectionItemTaskControl = new LE.CollectionItemTaskControl();
			this.previewWebBrowser = new System.Windows.Forms.WebBrowser();
			this.quickAddPanel = new System.Windows.Forms.Panel();
			this.quickAddNewLinkLabel = new System.Windows.Forms.LinkLabel();
			this.quickAddTemplateLinkLabel = new System.Windows.Forms.LinkLabel();
			this.quickAddWebLinkLabel = new System.Windows.Forms.LinkLabel();
			this.quickAddImportLinkLabel = new System.Windows.Forms.LinkLabel();
			((System.ComponentModel.ISupportInitialize)(this.grid)).BeginInit();
			this.headerPanel.SuspendLayout();
			this.filterWarningPanel.SuspendLayout();
			this.updatePanel.SuspendLayout();
			this.panePanel.SuspendLayout();
			this.paneHeaderPanel.SuspendLayout();
			this.quickAddPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// grid
			// 
			this.grid.AllowEdit = Janus.Windows.GridEX.InheritableBoolean.False;
			this.grid.Dock = System.Windows.Forms.DockStyle.Fill;
			this.grid.GroupByBoxVisible = false;
			this.grid.Name = "grid";
			this.grid.TabIndex = 0;
			this.grid.RowDoubleClick += new Janus.Windows.GridEX.RowActionEventHandler(this.grid_RowDoubleClick);
			this.grid.SelectionChanged += new System.EventHandler(this.grid_SelectionChanged);
			this.grid.FormattingRow += new Janus.Windows.GridEX.RowLoadEventHandler(this.grid_FormattingRow);
			this.grid.RowDrag += new Janus.Windows.GridEX.RowDragEventHandler(this.grid_RowDrag);
			this.grid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.grid_KeyDown);
			this.grid.MouseUp += new System.Windows.Forms.MouseEventHandler(this.grid_MouseUp);
			this.grid.SelectionMode = Janus.Windows.GridEX.SelectionMode.MultipleSelection;
			// 
			// headerPanel
			// 
			this.headerPanel.Controls.Add(this.medaTypeBarControl);
			this.headerPanel.Controls.Add(this.summaryLinkLabel);
			this.headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.headerPanel.Name = "headerPanel";
			this.headerPanel.Size = new System.Drawing.Size(792, 30);
			this.headerPanel.TabIndex = 1;
			// 
			// medaTypeBarControl
			// 
			this.medaTypeBarControl.Location = new System.Drawing.Point(0, 1);
			this.medaTypeBarControl.Name = "medaTypeBarControl";
			this.medaTypeBarControl.Size = new System.Drawing.Size(220, 28);
			this.medaTypeBarControl.TabIndex = 0;
			this.medaTypeBarControl.OnMediaTypeChangedEvent += new LE.MedaTypeBarControl.OnMediaTypeChangedDelegate(this.ChangeMediaType);
			// 
			// summaryLinkLabel
			// 
			this.summaryLinkLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.summaryLinkLabel.AutoSize = true;
			this.summaryLinkLabel.Location = new System.Drawing.Point(700, 8);
			this.summaryLinkLabel.Name = "summaryLinkLabel";
			this.summaryLinkLabel.TabIndex = 1;
			this.summaryLinkLabel.TabStop = true;
			this.summaryLinkLabel.Text = "Summary";
			this.summaryLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.summaryLinkLabel_LinkClicked);
			// 
			// filterWarningPanel
			// 
			this.filterWarningPanel.BackColor = System.Drawing.SystemColors.Info;
			this.filterWarningPanel.Controls.Add(this.filterWarningLabel);
			this.filterWarningPanel.Controls.Add(this.clearFiltersLinkLabel);
			this.filterWarningPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.filterWarningPanel.Name = "filterWarningPanel";
			this.filterWarningPanel.Size = new System.Drawing.Size(792, 22);
			this.filterWarningPanel.TabIndex = 2;
			this.filterWarningPanel.Visible = false;
			// 
			// filterWarningLabel
			// 
			this.filterWarningLabel.AutoSize = true;
			this.filterWarningLabel.ForeColor = System.Drawing.SystemColors.InfoText;
			this.filterWarningLabel.Location = new System.Drawing.Point(6, 4);
			this.filterWarningLabel.Name = "filterWarningLabel";
			this.filterWarningLabel.TabIndex = 0;
			this.filterWarningLabel.Text = "The list is filtered, so not all items are shown.";
			// 
			// clearFiltersLinkLabel
			// 
			this.clearFiltersLinkLabel.AutoSize = true;
			this.clearFiltersLinkLabel.Location = new System.Drawing.Point(330, 4);
			this.clearFiltersLinkLabel.Name = "clearFiltersLinkLabel";
			this.clearFiltersLinkLabel.TabIndex = 1;
			this.clearFiltersLinkLabel.TabStop = true;
			this.clearFiltersLinkLabel.Text = "Clear all filters";
			this.clearFiltersLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.clearFiltersLinkLabel_LinkClicked);
			// 
			// updatePanel
			// 
			this.updatePanel.BackColor = System.Drawing.SystemColors.Info;
			this.updatePanel.Controls.Add(this.updateLinkLabel);
			this.updatePanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.updatePanel.Name = "updatePanel";
			this.updatePanel.Size = new System.Drawing.Size(792, 22);
			this.updatePanel.TabIndex = 3;
			this.updatePanel.Visible = false;
			// 
			// updateLinkLabel
			// 
			this.updateLinkLabel.AutoSize = true;
			this.updateLinkLabel.Location = new System.Drawing.Point(6, 4);
			this.updateLinkLabel.Name = "updateLinkLabel";
			this.updateLinkLabel.TabIndex = 0;
			this.updateLinkLabel.TabStop = true;
			this.updateLinkLabel.Text = "A new version of the program is available. Click here to update.";
			this.updateLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.updateLinkLabel_LinkClicked);
			// 
			// alphaBarControl
			// 
			this.alphaBarControl.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.alphaBarControl.Name = "alphaBarControl";
			this.alphaBarControl.Size = new System.Drawing.Size(792, 32);
			this.alphaBarControl.TabIndex = 4;
			this.alphaBarControl.OnAlphaGroupChangedEvent += new LE.AlphaBarControl.OnAlphaGroupChangedDelegate(this.ChangeAlphaGroup);
			// 
			// panePanel
			// 
			this.panePanel.Controls.Add(this.collectionListControl);
			this.panePanel.Controls.Add(this.filterListControl);
			this.panePanel.Controls.Add(this.searchListControl);
			this.panePanel.Controls.Add(this.toDoListControl);
			this.panePanel.Controls.Add(this.favoritesListControl);
			this.panePanel.Controls.Add(this.collectionItemTaskControl);
			this.panePanel.Controls.Add(this.previewWebBrowser);
			this.panePanel.Controls.Add(this.quickAddPanel);
			this.panePanel.Controls.Add(this.paneHeaderPanel);
			this.panePanel.Dock = System.Windows.Forms.DockStyle.Left;
			this.panePanel.Name = "panePanel";
			this.panePanel.Size = new System.Drawing.Size(262, 400);
			this.panePanel.TabIndex = 5;
			this.panePanel.Visible = false;
			// 
			// paneHeaderPanel
			// 
			this.paneHeaderPanel.BackColor = System.Drawing.SystemColors.InactiveCaption;
			this.paneHeaderPanel.Controls.Add(this.paneTitleLabel);
			this.paneHeaderPanel.Controls.Add(this.closePaneButton);
			this.paneHeaderPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.paneHeaderPanel.Name = "paneHeaderPanel";
			this.paneHeaderPanel.Size = new System.Drawing.Size(262, 24);
			this.paneHeaderPanel.TabIndex = 0;
			// 
			// paneTitleLabel
			// 
			this.paneTitleLabel.AutoSize = true;
			this.paneTitleLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
			this.paneTitleLabel.Location = new System.Drawing.Point(5, 5);
			this.paneTitleLabel.Name = "paneTitleLabel";
			this.paneTitleLabel.TabIndex = 0;
			// 
			// closePaneButton
			// 
			this.closePaneButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.closePaneButton.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.closePaneButton.Location = new System.Drawing.Point(238, 2);
			this.closePaneButton.Name = "closePaneButton";
			this.closePaneButton.Size = new System.Drawing.Size(20, 20);
			this.closePaneButton.TabIndex = 1;
			this.closePaneButton.TabStop = false;
			this.closePaneButton.Text = "X";
			this.closePaneButton.Click += new System.EventHandler(this.closePaneButton_Click);
			// 
			// paneSplitter
			// 
			this.paneSplitter.Dock = System.Windows.Forms.DockStyle.Left;
			this.paneSplitter.Name = "paneSplitter";
			this.paneSplitter.Size = new System.Drawing.Size(4, 400);
			this.paneSplitter.TabIndex = 6;
			this.paneSplitter.TabStop = false;
			this.paneSplitter.Visible = false;
			// 
			// collectionListControl
			// 
			this.collectionListControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.collectionListControl.Name = "collectionListControl";
			this.collectionListControl.TabIndex = 1;
			this.collectionListControl.Visible = false;
			// 
			// filterListControl
			// 
			this.filterListControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.filterListControl.Name = "filterListControl";
			this.filterListControl.TabIndex = 2;
			this.filterListControl.Visible = false;
			// 
			// searchListControl
			// 
			this.searchListControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.searchListControl.Name = "searchListControl";
			this.searchListControl.TabIndex = 3;
			this.searchListControl.Visible = false;
			// 
			// toDoListControl
			// 
			this.toDoListControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.toDoListControl.Name = "toDoListControl";
			this.toDoListControl.TabIndex = 4;
			this.toDoListControl.Visible = false;
			// 
			// favoritesListControl
			// 
			this.favoritesListControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.favoritesListControl.Name = "favoritesListControl";
			this.favoritesListControl.TabIndex = 5;
			this.favoritesListControl.Visible = false;
			// 
			// collectionItemTaskControl
			// 
			this.collectionItemTaskControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.collectionItemTaskControl.Name = "collectionItemTaskControl";
			this.collectionItemTaskControl.TabIndex = 6;
			this.collectionItemTaskControl.Visible = false;
			// 
			// previewWebBrowser
			// 
			this.previewWebBrowser.AllowWebBrowserDrop = false;
			this.previewWebBrowser.Dock = System.Windows.Forms.DockStyle.Fill;
			this.previewWebBrowser.Name = "previewWebBrowser";
			this.previewWebBrowser.TabIndex = 7;
			this.previewWebBrowser.Visible = false;
			// 
			// quickAddPanel
			// 
			this.quickAddPanel.BackColor = System.Drawing.SystemColors.Window;
			this.quickAddPanel.Controls.Add(this.quickAddNewLinkLabel);
			this.quickAddPanel.Controls.Add(this.quickAddTemplateLinkLabel);
			this.quickAddPanel.Controls.Add(this.quickAddWebLinkLabel);
			this.quickAddPanel.Controls.Add(this.quickAddImportLinkLabel);
			this.quickAddPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.quickAddPanel.Name = "quickAddPanel";
			this.quickAddPanel.TabIndex = 8;
			this.quickAddPanel.Visible = false;
			// 
			// quickAddNewLinkLabel
			// 
			this.quickAddNewLinkLabel.AutoSize = true;
			this.quickAddNewLinkLabel.Location = new System.Drawing.Point(10, 12);
			this.quickAddNewLinkLabel.Name = "quickAddNewLinkLabel";
			this.quickAddNewLinkLabel.TabIndex = 0;
			this.quickAddNewLinkLabel.TabStop = true;
			this.quickAddNewLinkLabel.Text = "Add a new item";
			this.quickAddNewLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.quickAddLinkLabel_LinkClicked);
			// 
			// quickAddTemplateLinkLabel
			// 
			this.quickAddTemplateLinkLabel.AutoSize = true;
			this.quickAddTemplateLinkLabel.Location = new System.Drawing.Point(10, 36);
			this.quickAddTemplateLinkLabel.Name = "quickAddTemplateLinkLabel";
			this.quickAddTemplateLinkLabel.TabIndex = 1;
			this.quickAddTemplateLinkLabel.TabStop = true;
			this.quickAddTemplateLinkLabel.Text = "Add an item from a template";
			this.quickAddTemplateLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.quickAddLinkLabel_LinkClicked);
			// 
			// quickAddWebLinkLabel
			// 
			this.quickAddWebLinkLabel.AutoSize = true;
			this.quickAddWebLinkLabel.Location = new System.Drawing.Point(10, 60);
			this.quickAddWebLinkLabel.Name = "quickAddWebLinkLabel";
			this.quickAddWebLinkLabel.TabIndex = 2;
			this.quickAddWebLinkLabel.TabStop = true;
			this.quickAddWebLinkLabel.Text = "Add items from the web";
			this.quickAddWebLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.quickAddLinkLabel_LinkClicked);
			// 
			// quickAddImportLinkLabel
			// 
			this.quickAddImportLinkLabel.AutoSize = true;
			this.quickAddImportLinkLabel.Location = new System.Drawing.Point(10, 84);
			this.quickAddImportLinkLabel.Name = "quickAddImportLinkLabel";
			this.quickAddImportLinkLabel.TabIndex = 3;
			this.quickAddImportLinkLabel.TabStop = true;
			this.quickAddImportLinkLabel.Text = "Import items from a file";
			this.quickAddImportLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.quickAddLinkLabel_LinkClicked);
			// 
			// CollectionItemList2Control
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.grid);
			this.Controls.Add(this.paneSplitter);
			this.Controls.Add(this.panePanel);
			this.Controls.Add(this.alphaBarControl);
			this.Controls.Add(this.updatePanel);
			this.Controls.Add(this.filterWarningPanel);
			this.Controls.Add(this.headerPanel);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "CollectionItemList2Control";
			this.Size = new System.Drawing.Size(792, 490);
			((System.ComponentModel.ISupportInitialize)(this.grid)).EndInit();
			this.headerPanel.ResumeLayout(false);
			this.headerPanel.PerformLayout();
			this.filterWarningPanel.ResumeLayout(false);
			this.filterWarningPanel.PerformLayout();
			this.updatePanel.ResumeLayout(false);
			this.updatePanel.PerformLayout();
			this.paneHeaderPanel.ResumeLayout(false);
			this.paneHeaderPanel.PerformLayout();
			this.quickAddPanel.ResumeLayout(false);
			this.quickAddPanel.PerformLayout();
			this.panePanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		#region Properties

		/// <summary>
		/// The view behind the grid; null until Open.
		/// </summary>
		public CollectionView2 CollectionView
		{
			get { return collectionView; }
		}

		/// <summary>
		/// The ID of the item in the current grid row, or -1.
		/// </summary>
		public int SelectedRowID
		{
			get { return UI.GetIDColumnForBoundList(grid); }
		}

		/// <summary>
		/// The picker form's plain list: the grid alone, without panes, banners or the A-Z bar.
		/// </summary>
		public bool ViewAsSimpleList
		{
			get { return viewAsSimpleList; }
			set
			{
				// Set this before Open. OpenView copies it to the view, and Open restores no pane
				// for a simple list.
				viewAsSimpleList = value;
				headerPanel.Visible = !value;
				alphaBarControl.Visible = !value;
				if (value)
				{
					// Turning the simple list off again does not bring the banners back. The
					// filter banner returns at the next ToggleFilterWarning, and the update banner
					// returns only when IsUpdateAvailable is set again.
					filterWarningPanel.Visible = false;
					updatePanel.Visible = false;
					HidePane();
				}
			}
		}

		/// <summary>
		/// Shows the banner that offers the program update.
		/// </summary>
		public bool IsUpdateAvailable
		{
			get { return isUpdateAvailable; }
			set
			{
				isUpdateAvailable = value;
				// In the simple list the banner stays hidden even when an update is available.
				updatePanel.Visible = value && !viewAsSimpleList;
			}
		}

		public bool IsMachineRegistered
		{
			// License is asked again on every read; no answer is cached.
			get { return License.IsRegistered(); }
		}

		/// <summary>
		/// The window that owns the dialogs this control opens.
		/// </summary>
		public new Form ParentForm
		{
			// Falls back to the form that contains the control when no owner was set.
			get { return (parentForm != null) ? parentForm : base.ParentForm; }
			set { parentForm = value; }
		}

		#endregion

		#region Open, refresh and save

		/// <summary>
		/// Opens the main list with the filters, media type and layout saved last time, and the
		/// pane the user had open.
		/// </summary>
		public void Open()
		{
			// The pane is restored after OpenView, so ShowPane finds the new view and gives it to
			// the panes it sets up.
			collectionView = new CollectionView2();
			OpenView();
			if (!viewAsSimpleList)
				ShowPane(Setting.User.SelectedCollectionPane);
		}

		/// <summary>
		/// Opens a list of one media type without saved filters, as the item picker does.
		/// </summary>
		public void Open(Media mediaType)
		{
			// A simple list opened this way shows only the given media type.
			collectionView = new CollectionView2(mediaType);
			OpenView();
		}

		private void OpenView()
		{
			try
			{
				UI.ShowBusy(true);
				// While this flag is set, ChangeAlphaGroup ignores the event raised by
				// alphaBarControl.Initialize, so the list is not reloaded during the open.
				// ChangeMediaType does not check the flag.
				isOpening = true;
				collectionView.ViewAsSimpleList = viewAsSimpleList;
				collectionView.Open(grid);
				// Every reload of the view updates the filter banner through this handler.
				collectionView.OnRefreshedEvent += new CollectionView2.OnRefreshedDelegate(ToggleFilterWarning);
				if (!viewAsSimpleList)
				{
					// The bars start at the view's media type and A-Z group. They are skipped in
					// the simple list because they are hidden there.
					medaTypeBarControl.Initialize(collectionView.MediaType);
					alphaBarControl.Initialize(AlphaBarControl.GetAlphaGroupFromString(collectionView.AlphaGroup));
				}
				ToggleFilterWarning();
			}
			finally
			{
				// The finally block clears the flag even when the open throws, so later A-Z clicks
				// still reload the list.
				isOpening = false;
				UI.ShowBusy(false);
			}
		}

		/// <summary>
		/// Reloads the items with the current filters.
		/// </summary>
		public override void Refresh()
		{
			// Does nothing before Open or while the view has no data.
			if (collectionView == null || collectionView.Data == null) return;

			// The ID is read before the reload rebuilds the rows. The same item is then selected
			// again by ID, even if it moved to another row.
			int ID = SelectedRowID;
			try
			{
				UI.ShowBusy(true);
				collectionView.RefreshData();
				if (ID != -1) UI.SelectGridRowIndexByID(grid, ID);
			}
			finally
			{
				UI.ShowBusy(false);
			}
			// The preview or task pane is brought up to date after the busy cursor is cleared.
			UpdatePane();
		}

		/// <summary>
		/// Stores the grid layout, the filters and the open pane for the next start.
		/// </summary>
		public void Save()
		{
			// A simple list stores nothing here, and neither does a list that was never opened.
			if (collectionView == null || viewAsSimpleList) return;
			collectionView.Save();
			Setting.User.SelectedCollectionPane = pane;
		}

		/// <summary>
		/// Takes renamed fields over into the column headers.
		/// </summary>
		public void RefreshGridColumnsNames()
		{
			if (collectionView != null)
				collectionView.RefreshColumnNames();
		}

		/// <summary>
		/// Shows the filter banner while any filter applies.
		/// </summary>
		public void ToggleFilterWarning()
		{
			filterWarningPanel.Visible = !viewAsSimpleList && collectionView != null && collectionView.Data != null && collectionView.IsFiltered;
		}

		/// <summary>
		/// Removes every filter: media type, A-Z group, collection and custom filter.
		/// </summary>
		public void ClearFilters()
		{
			if (collectionView == null || collectionView.Data == null) return;
			try
			{
				UI.ShowBusy(true);
				// The pane controls are cleared only if ShowPane has created them.
				if (isPaneInitialized)
				{
					filterListControl.Clear();
					collectionListControl.Clear();
				}
				collectionView.CustomFilter = null;
				// The collection name and ID are reset only when a collection filter is active.
				// CollectionID is -1 when there is none.
				if (collectionView.CollectionID != -1)
				{
					collectionView.NameOfCollectionFilter = string.Empty;
					collectionView.CollectionID = -1;
				}
				// The media-type bar is set to match, so it shows the same All choice as the view.
				collectionView.MediaType = new Media("ALL");
				medaTypeBarControl.Initialize(collectionView.MediaType);
				// Choosing All on the A-Z bar reloads the list through ChangeAlphaGroup.
				alphaBarControl.Initialize(AlphaBarControl.AlphaGroups.ALL);
			}
			finally
			{
				UI.ShowBusy(false);
			}
			// The collection pane is refreshed after the busy cursor is cleared, and only if the
			// panes exist.
			if (isPaneInitialized) collectionListControl.Refresh();
			ToggleFilterWarning();
		}

		private void ChangeAlphaGroup()
		{
			if (isOpening || collectionView == null || collectionView.Data == null) return;
			// Both bounds of the chosen A-Z range are copied from the bar before the reload.
			collectionView.FirstAlphaGroup = alphaBarControl.FirstAlphaGroup;
			collectionView.SecondAlphaGroup = alphaBarControl.SecondAlphaGroup;
			Refresh();
		}

		private void ChangeMediaType()
		{
			if (collectionView == null || collectionView.Data == null) return;
			// Takes the bar's media type and reloads with the other filters unchanged.
			collectionView.MediaType = medaTypeBarControl.Media;
			Refresh();
		}

		#endregion

		#region Panes

		/// <summary>
		/// Turns a stored pane name back into the pane; an unknown name gives None.
		/// </summary>
		public static Panes GetPaneFromString(string pane)
		{
			// Null gives None. Otherwise the text is trimmed and compared without case, so "
			// filter " gives Filter and "Notes" gives None.
			if (pane == null) return Panes.None;
			foreach (Panes value in Enum.GetValues(typeof(Panes)))
			{
				if (string.Compare(value.ToString(), pane.Trim(), true) == 0)
					return value;
			}
			return Panes.None;
		}

		/// <summary>
		/// Shows the pane, or hides it when it is already shown.
		/// </summary>
		public void ShowPane(Panes paneToShow)
		{
			// Does nothing in the simple list or before Open.
			if (viewAsSimpleList || collectionView == null) return;
			// Choosing the pane already shown closes it. ShowPane(Filter) called twice opens the
			// filter pane and then hides it.
			if (paneToShow == Panes.None || paneToShow == pane)
			{
				HidePane();
				return;
			}

			// The collection, filter and search panes are set up once, on the first pane shown,
			// whichever pane that is.
			if (!isPaneInitialized)
			{
				collectionListControl.Initialize(collectionView);
				filterListControl.Initialize(collectionView);
				searchListControl.Initialize(collectionView);
				isPaneInitialized = true;
			}

			pane = paneToShow;
			// Exactly one pane body is visible. The header with its title and close button stays
			// at the top.
			collectionListControl.Visible = (pane == Panes.Collection);
			filterListControl.Visible = (pane == Panes.Filter);
			searchListControl.Visible = (pane == Panes.Search);
			toDoListControl.Visible = (pane == Panes.ToDo);
			favoritesListControl.Visible = (pane == Panes.Favorites);
			collectionItemTaskControl.Visible = (pane == Panes.Tasks);
			previewWebBrowser.Visible = (pane == Panes.Preview);
			quickAddPanel.Visible = (pane == Panes.QuickAdd);

			// The to-do and favourites panes are set up on their own first showing. Favourites
			// takes the media type that is current at that moment.
			if (pane == Panes.ToDo && !toDoListControl.IsInitialized) toDoListControl.Initialize();
			if (pane == Panes.Favorites && !favoritesListControl.IsInitialized) favoritesListControl.Initialize(collectionView.MediaType);

			paneTitleLabel.Text = GetPaneTitle(pane);
			panePanel.Visible = true;
			paneSplitter.Visible = true;
			UpdatePane();
		}

		private void HidePane()
		{
			// Only the pane area and splitter are hidden. ShowPane resets the visibility of each
			// body the next time it runs.
			pane = Panes.None;
			panePanel.Visible = false;
			paneSplitter.Visible = false;
		}

		private static string GetPaneTitle(Panes pane)
		{
			switch (pane)
			{
				case Panes.Collection: return "Collections";
				case Panes.Filter: return "Filter";
				case Panes.Preview: return "Preview";
				case Panes.QuickAdd: return "Quick Add";
				case Panes.Tasks: return "Tasks";
				case Panes.Search: return "Search";
				case Panes.ToDo: return "To Do";
				case Panes.Favorites: return "Favorites";
			}
			// None, and any value without a case, gives an empty title.
			return string.Empty;
		}

		/// <summary>
		/// Brings the preview or the item tasks up to the selected item.
		/// </summary>
		private void UpdatePane()
		{
			// Only the preview and task panes follow the selected row. Every other pane ignores
			// selection changes.
			if (pane != Panes.Preview && pane != Panes.Tasks) return;

			int ID = SelectedRowID;
			if (pane == Panes.Tasks)
			{
				// With no row selected, the task pane keeps showing the previous item.
				if (ID == -1) return;
				collectionItemTaskControl.Initialize(ID);
				try
				{
					collectionItemTaskControl.Refresh();
				}
				catch (InvalidOperationException)
				{
					// The overview of the previous row is still loading; this row waits for the
					// next selection change.
				}
				return;
			}

			// With no row selected, the preview shows an empty document, which clears the previous
			// item.
			string html = string.Empty;
			if (ID != -1)
			{
				CollectionItemFactory factory = new CollectionItemFactory();
				CollectionItem item = factory.GetObjectForItem(ID);
				try
				{
					if (item != null) html = item.ToHTML();
				}
				finally
				{
					// The item is disposed even when ToHTML throws.
					if (item != null) item.Dispose();
				}
			}
			previewWebBrowser.DocumentText = html;
		}

		private void closePaneButton_Click(object sender, EventArgs e)
		{
			HidePane();
		}

		private void quickAddLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// One handler serves all four quick-add links, and the sender decides which command
			// runs.
			if (sender == quickAddNewLinkLabel) Add();
			if (sender == quickAddTemplateLinkLabel) Add(true);
			if (sender == quickAddWebLinkLabel) AddFromWeb(ParentForm);
			if (sender == quickAddImportLinkLabel) ImportFromFile();
		}

		#endregion

		#region Grid events

		private void grid_RowDoubleClick(object sender, RowActionEventArgs e)
		{
			if (OnListDoubleClickEvent != null)
				OnListDoubleClickEvent();
			else
				Edit();
		}

		private void grid_KeyDown(object sender, KeyEventArgs e)
		{
			// In the simple list the keys do nothing. Otherwise Enter opens the current row and
			// Delete removes the selection.
			if (viewAsSimpleList) return;
			if (e.KeyCode == Keys.Enter) Edit();
			if (e.KeyCode == Keys.Delete) Remove();
		}

		/// <summary>
		/// A right-click on the column headers lets the user choose the columns.
		/// </summary>
		private void grid_MouseUp(object sender, MouseEventArgs e)
		{
			// A right-click elsewhere in the grid is ignored, and so is any right-click in the
			// simple list.
			if (!viewAsSimpleList && e.Button == MouseButtons.Right && grid.HitTest(e.X, e.Y) == GridArea.ColumnHeader)
				ChooseColumns();
		}

		private void grid_SelectionChanged(object sender, EventArgs e)
		{
			// Each selection change brings the preview or task pane up to the new row.
			UpdatePane();
		}

		private void grid_FormattingRow(object sender, RowLoadEventArgs e)
		{
			// The view formats each row as the grid loads it.
			if (collectionView != null)
				collectionView.FormatRow(e);
		}

		/// <summary>
		/// Lets a row be dragged, with its item ID as text, onto the favourites pane.
		/// </summary>
		private void grid_RowDrag(object sender, RowDragEventArgs e)
		{
			// No drag starts when no row is current.
			int ID = SelectedRowID;
			if (ID != -1)
				grid.DoDragDrop(ID.ToString(), DragDropEffects.Copy);
		}

		private void summaryLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			if (OnChangeView != null)
				OnChangeView(mainForm.Views.Summary);
		}

		private void clearFiltersLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// The view asks its host to clear, which comes back to ClearFilters.
			collectionView.ClearFilters();
		}

		private void updateLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// The update form is owned by ParentForm and disposed when it closes.
			using (AppUpdateForm form = new AppUpdateForm())
			{
				form.ShowDialog(ParentForm);
			}
		}

		#endregion

		#region Item commands

		/// <summary>
		/// Adds a blank item of the list's media type.
		/// </summary>
		public void Add()
		{
			Add(false);
		}

		/// <summary>
		/// Adds an item, blank or copied from a template the user picks. In a list of all media
		/// types the user picks the media type first.
		/// </summary>
		public void Add(bool fromTemplate)
		{
			// Permission and the licence's item limit are both checked before the user is asked
			// for anything.
			if (!CollectionItem.CanAdd())
			{
				UI.ShowErrorDialog(ERROR_NOPERMISSION);
				return;
			}
			if (License.IsMaximumNoOfCollectionItemsExceeded())
			{
				UI.ShowErrorDialog(ERROR_MAXIMUMITEMS);
				return;
			}

			Media mediaType = GetMediaTypeForNewItem();
			// Null means the user cancelled the media-type choice.
			if (mediaType == null) return;

			CollectionItemCopyObject templateItem = null;
			if (fromTemplate)
			{
				int templateID = -1;
				using (CollectionItemCopyTemplateList templates = new CollectionItemCopyTemplateList(mediaType))
				{
					if (templates.Count < 1)
					{
						if (UI.ShowQueryDialog(QUERY_MAKETEMPLATE) == DialogResult.Yes)
							using (CollectionItemForm form = new CollectionItemFactory().GetFormForNewItem(mediaType, -1, false, -1, null, true))
								if (form != null) form.ShowDialog(ParentForm);
						return;
					}
					// The titles are added in template order, so the picked index reads the ID
					// from the same template row.
					List<string> titles = new List<string>();
					for (int i = 0; i < templates.Count; i++)
						titles.Add(templates.GetFieldAsString(i, "Title"));
					int index = PickFromList(TEXT_CHOOSETEMPLATE, titles);
					if (index == -1) return;
					templateID = templates.GetFieldAsInt(index, "ID");
				}
				// A template copies its artists, categories, documents and extras, as well as its
				// field values.
				templateItem = new CollectionItemCopyObject();
				templateItem.TemplateItemID = templateID;
				templateItem.ShouldCopyArtists = true;
				templateItem.ShouldCopyCategories = true;
				templateItem.ShouldCopyDocuments = true;
				templateItem.ShouldCopyExtras = true;
			}

			CollectionItemForm.CloseAction closeAction = CollectionItemForm.CloseAction.None;
			int ID = -1;
			CollectionItemFactory factory = new CollectionItemFactory();
			using (CollectionItemForm form = factory.GetFormForNewItem(mediaType, -1, false, -1, templateItem, false))
			{
				if (form == null) return;
				form.ShowDialog(ParentForm);
				// The ID and close action are read before the form is disposed.
				ID = form.ID;
				closeAction = form.FormCloseAction;
			}

			// When the editor gives the ID -1, the list is reloaded but no row is selected.
			Refresh();
			if (ID != -1) UI.SelectGridRowIndexByID(grid, ID);
			AfterEdit(ID, closeAction);
		}

		/// <summary>
		/// Opens the web search for the list's media type, owned by the given window.
		/// </summary>
		public void AddFromWeb(Form owner)
		{
			// Carries out the same permission and limit checks as Add, then reloads the list after
			// the web form closes, whatever the user did there.
			if (!CollectionItem.CanAdd())
			{
				UI.ShowErrorDialog(ERROR_NOPERMISSION);
				return;
			}
			if (License.IsMaximumNoOfCollectionItemsExceeded())
			{
				UI.ShowErrorDialog(ERROR_MAXIMUMITEMS);
				return;
			}
			Media mediaType = GetMediaTypeForNewItem();
			if (mediaType == null) return;

			using (WebSearchForm form = new WebSearchForm(mediaType))
			{
				form.ShowDialog(owner);
			}
			Refresh();
		}

		/// <summary>
		/// Opens the item in the current row in its editor.
		/// </summary>
		private void Edit()
		{
			int ID = SelectedRowID;
			// Does nothing when no row is current.
			if (ID == -1) return;
			OpenItem(ID);
		}

		/// <summary>
		/// Opens an item in its editor, locked while it is open, and then does what the editor
		/// asked for when it closed.
		/// </summary>
		private void OpenItem(int ID)
		{
			if (!CollectionItem.CanBrowse())
			{
				UI.ShowErrorDialog(ERROR_NOPERMISSION);
				return;
			}
			// The lock form can clear the lock. The lock is checked a second time because the item
			// may still be locked after the form closes.
			if (CollectionItem.IsLocked(ID))
			{
				if (UI.ShowLockForm() == false) return;
			}
			if (CollectionItem.IsLocked(ID))
			{
				UI.ShowMessageDialog("Unable to remove the selected lock.");
				return;
			}

			CollectionItemForm.CloseAction closeAction = CollectionItemForm.CloseAction.None;
			// The finally block releases and disposes the lock even if the editor throws or cannot
			// be made. If no form is made, the method returns without reloading the list.
			Lock theLock = CollectionItem.AddLock(ID);
			try
			{
				CollectionItemFactory factory = new CollectionItemFactory();
				using (CollectionItemForm form = factory.GetFormForItem(ID))
				{
					if (form == null) return;
					form.ShowDialog(ParentForm);
					closeAction = form.FormCloseAction;
				}
			}
			finally
			{
				CollectionItem.RemoveLock(theLock);
				theLock.Dispose();
			}

			// The list is reloaded and the edited item selected again before any follow-up runs.
			Refresh();
			UI.SelectGridRowIndexByID(grid, ID);
			AfterEdit(ID, closeAction);
		}

		/// <summary>
		/// Carries out what an editor asked for as it closed.
		/// </summary>
		private void AfterEdit(int ID, CollectionItemForm.CloseAction closeAction)
		{
			switch (closeAction)
			{
				case CollectionItemForm.CloseAction.NextItem:
				case CollectionItemForm.CloseAction.LastItem:
					// The row is found after the reload. For example, an item on row 4 of 6 gives
					// row 5 for NextItem and row 3 for LastItem. Row 0 with LastItem, or the final
					// row with NextItem, opens nothing.
					int position = UI.SelectGridRowIndexByID(grid, ID);
					int next = position + ((closeAction == CollectionItemForm.CloseAction.NextItem) ? 1 : -1);
					if (position != -1 && next >= 0 && next < grid.RowCount)
					{
						grid.Row = next;
						// Edit opens the item, whose editor can ask for the next item again.
						// Stepping through items therefore nests calls through OpenItem and
						// AfterEdit.
						Edit();
					}
					break;
				case CollectionItemForm.CloseAction.ReOpen:
					OpenItem(ID);
					break;
				case CollectionItemForm.CloseAction.New:
					// New always starts a blank item, never one from a template.
					Add();
					break;
				case CollectionItemForm.CloseAction.Remove:
					StringList errors = new StringList();
					// This removal asks no confirmation, unlike Remove. The reasons for a failure
					// are shown, and the list is reloaded either way.
					if (!RemoveItem(ID, ref errors))
						UI.ShowErrorDialog(ERROR_REMOVEFAILED + errors.ToString());
					Refresh();
					break;
			}
		}

		private bool RemoveItem(int ID, ref StringList errors)
		{
			CollectionItemFactory factory = new CollectionItemFactory();
			CollectionItem item = factory.GetObjectForItem(ID);
			try
			{
				// An item that cannot be loaded counts as not removed and adds no reason. The item
				// is disposed in every case.
				return (item != null) && item.Remove(ref errors);
			}
			finally
			{
				if (item != null) item.Dispose();
			}
		}

		/// <summary>
		/// Removes the ticked items, else the selected ones, after asking; items that cannot go
		/// are reported.
		/// </summary>
		public void Remove()
		{
			if (!CollectionItem.CanRemove())
			{
				UI.ShowErrorDialog(ERROR_NOPERMISSION);
				return;
			}
			// IDs come from UI.GetListOfSelectedGridRowsIDs first. Only when it gives none are the
			// grid's selected rows read through their ID cells.
			List<int> IDs = UI.GetListOfSelectedGridRowsIDs(grid);
			if (IDs.Count < 1)
				foreach (GridEXSelectedItem selected in grid.SelectedItems)
					IDs.Add(Convert.ToInt32(grid.GetRow(selected.Position).Cells["ID"].Value));
			if (IDs.Count < 1)
			{
				UI.ShowMessageDialog(ERROR_NOITEMSELECTED);
				return;
			}
			if (UI.ShowQueryDialog(string.Format(QUERY_REMOVEITEMS, IDs.Count)) != DialogResult.Yes)
				return;

			StringList errors = new StringList();
			try
			{
				UI.ShowBusy(true);
				// Each item is tried in turn. A failure adds its reasons and does not stop the
				// loop.
				foreach (int ID in IDs)
					RemoveItem(ID, ref errors);
			}
			finally
			{
				UI.ShowBusy(false);
			}
			// The list is reloaded before the gathered reasons are shown.
			Refresh();
			if (errors.Count() > 0)
				UI.ShowErrorDialog(ERROR_REMOVEFAILED + errors.ToString());
		}

		/// <summary>
		/// Checks the selected item out, or in when it is on loan.
		/// </summary>
		public void EditLoan()
		{
			int ID = SelectedRowID;
			if (ID == -1)
			{
				UI.ShowMessageDialog(ERROR_NOITEMSELECTED);
				return;
			}
			// The form gets the item and the list's current media type, and the list is reloaded
			// after it closes.
			using (LoanDetailForm form = new LoanDetailForm(ID, collectionView.MediaType, false))
			{
				form.ShowDialog(ParentForm);
			}
			Refresh();
		}

		#endregion

		#region Import, export and print

		/// <summary>
		/// Imports a delimited text file through the import wizard, for the media type of new items.
		/// </summary>
		public void ImportFromFile()
		{
			if (!CollectionItem.CanAdd())
			{
				UI.ShowErrorDialog(ERROR_NOPERMISSION);
				return;
			}
			if (License.IsMaximumNoOfCollectionItemsExceeded())
			{
				UI.ShowErrorDialog(ERROR_MAXIMUMITEMS);
				return;
			}
			Media mediaType = GetMediaTypeForNewItem();
			if (mediaType == null) return;

			bool isDirty;
			using (DelimitedFileImportForm form = new DelimitedFileImportForm(mediaType))
			{
				form.ShowDialog(ParentForm);
				isDirty = form.IsDirty;
			}
			// The list is reloaded only when the wizard reports a change.
			if (isDirty) Refresh();
		}

		public void ImportFromBookCollection()
		{
			// Runs the same checks as ImportFromFile but asks for no media type.
			if (!CollectionItem.CanAdd())
			{
				UI.ShowErrorDialog(ERROR_NOPERMISSION);
				return;
			}
			if (License.IsMaximumNoOfCollectionItemsExceeded())
			{
				UI.ShowErrorDialog(ERROR_MAXIMUMITEMS);
				return;
			}
			bool isDirty;
			using (BookCollectionImportForm form = new BookCollectionImportForm())
			{
				form.ShowDialog(ParentForm);
				isDirty = form.IsDirty;
			}
			if (isDirty) Refresh();
		}

		/// <summary>
		/// Exports the items of the list to a delimited text file.
		/// </summary>
		public void ExportToFile()
		{
			// The export form receives the grid along with the media type.
			using (DelimitedFileExportForm form = new DelimitedFileExportForm(collectionView.MediaType, grid))
			{
				form.ShowDialog(ParentForm);
			}
		}

		public void Print()
		{
			PrintList(false);
		}

		public void PrintPreview()
		{
			PrintList(true);
		}

		/// <summary>
		/// Prints the items shown in the list with the standard report.
		/// </summary>
		private void PrintList(bool preview)
		{
			if (!CanPrint()) return;

			StringList errors = new StringList();
			// A null data set means failure, and the collected reasons are shown.
			DataSet data = collectionView.GetVisibleRowsAsDataset(ref errors);
			if (data == null)
			{
				UI.ShowErrorDialog(errors.ToString());
				return;
			}
			Report report = new Report(Report.Types.Standard, data, -1);

			// The standard layout's detail band is empty: each visible column gets a field there,
			// under its caption in the page header, side by side across the print width.
			List<GridEXColumn> columns = new List<GridEXColumn>();
			// The visible columns are taken in the grid's column order.
			foreach (GridEXColumn column in grid.RootTable.Columns)
				if (column.Visible) columns.Add(column);
			DataDynamics.ActiveReports.Section header = report.ActiveReport.Sections[0];
			// Each column gets an equal share of the print width. A width of 7.5 with five columns
			// gives 1.5 each, so the third column starts at 3.0.
			float width = report.ActiveReport.PrintWidth / columns.Count;
			for (int index = 0; index < columns.Count; index++)
			{
				DataDynamics.ActiveReports.Label caption = new DataDynamics.ActiveReports.Label();
				caption.Text = columns[index].Caption;
				caption.Style = "font-weight: bold; ";
				caption.Left = index * width;
				// Captions are placed below whatever the header already holds. The header then
				// grows by 0.25 to fit their height of 0.2.
				caption.Top = header.Height;
				caption.Width = width;
				caption.Height = 0.2F;
				header.Controls.Add(caption);

				DataDynamics.ActiveReports.TextBox field = new DataDynamics.ActiveReports.TextBox();
				field.DataField = columns[index].DataMember;
				field.Left = index * width;
				field.Width = width;
				field.Height = 0.2F;
				report.ActiveReport.Sections[1].Controls.Add(field);
			}
			header.Height += 0.25F;
			// Report.Initialize runs after the added controls are in place.
			Report.Initialize(report.ActiveReport);
			ShowReport(report, preview);
		}

		/// <summary>
		/// Prints labels for the items shown in the list with the label layout chosen last time;
		/// without one, the label wizard makes it first.
		/// </summary>
		public void PrintLabels()
		{
			if (!CanPrint()) return;

			int reportID = Setting.User.SelectedPrintLabel;
			// A stored ID below 1 means no layout has been chosen yet. Cancelling the wizard stops
			// the method and stores nothing.
			if (reportID < 1)
			{
				using (NewLabelReport form = new NewLabelReport(collectionView.MediaType))
				{
					if (form.ShowDialog(ParentForm) != DialogResult.OK) return;
					reportID = form.ID;
				}
				Setting.User.SelectedPrintLabel = reportID;
			}

			StringList errors = new StringList();
			DataSet data = collectionView.GetVisibleRowsAsDataset(ref errors);
			if (data == null)
			{
				UI.ShowErrorDialog(errors.ToString());
				return;
			}
			// Labels always open in preview, whichever print command the user chose.
			ShowReport(new Report(Report.Types.Label, data, reportID, 0), true);
		}

		private bool CanPrint()
		{
			// The membership role's AllowPrint flag is checked before the printer.
			if (!Security.MembershipRole.GetFieldAsBool("AllowPrint"))
			{
				UI.ShowErrorDialog(ERROR_NOPERMISSION);
				return false;
			}
			if (!Helper.IsPrinterInstalled())
			{
				UI.ShowErrorDialog(ERROR_NOPRINTER);
				return false;
			}
			return true;
		}

		private void ShowReport(Report report, bool preview)
		{
			StringList errors = new StringList();
			bool result;
			try
			{
				using (ReportViewerForm form = new ReportViewerForm(report))
				{
					form.AllowDesigning = false;
					result = preview ? form.Preview(ref errors) : form.Print(ref errors);
				}
			}
			finally
			{
				// The report is disposed whether the viewer succeeds, fails or throws.
				report.Dispose();
			}
			if (!result)
				UI.ShowErrorDialog(errors.ToString());
		}

		#endregion

		#region Pickers

		/// <summary>
		/// The list's media type, or the one the user picks when the list shows all types; null
		/// when the user cancels.
		/// </summary>
		private Media GetMediaTypeForNewItem()
		{
			// Any list whose media type does not have ID 1 uses its own type and asks nothing.
			if (collectionView.MediaType.ID != 1)
				return collectionView.MediaType;

			List<Media> mediaTypes = new List<Media>();
			List<string> names = new List<string>();
			foreach (Media media in new MediaList(false))
			{
				// The ID 1 entry is left out of the choices. The two lists are filled together, so
				// a picked index points to the matching Media.
				if (media.ID == 1) continue;
				mediaTypes.Add(media);
				names.Add(media.CustomName);
			}
			int index = PickFromList(TEXT_CHOOSEMEDIA, names);
			return (index == -1) ? null : mediaTypes[index];
		}

		/// <summary>
		/// Lets the user tick the item fields that the list shows as columns, and reads the items
		/// again with them. Title stays, as CanRemoveColumn keeps it.
		/// </summary>
		private void ChooseColumns()
		{
			List<GridEXColumn> columns = new List<GridEXColumn>();
			foreach (GridEXColumn column in grid.RootTable.Columns)
				if (column.ShowInFieldChooser) columns.Add(column);
			// The ticks start from each column's current visibility. PickFromList writes the new
			// ticks back into this array only on OK.
			bool[] ticks = columns.ConvertAll(c => c.Visible).ToArray();
			if (PickFromList(TEXT_CHOOSECOLUMNS, columns.ConvertAll(c => c.Caption), ticks) == -1) return;
			// A column can always be shown, but it is hidden only when the view allows it. An
			// unticked Title that CanRemoveColumn keeps stays visible.
			for (int i = 0; i < columns.Count; i++)
				if (ticks[i] || collectionView.CanRemoveColumn(columns[i]))
					columns[i].Visible = ticks[i];
			// The list is reloaded before the view is told that its columns changed.
			Refresh();
			collectionView.ListOfColumnsChanged();
		}

		/// <summary>
		/// Asks the user to pick one of the texts; returns its index, or -1 on cancel. With ticks,
		/// the texts are a check list that starts with those ticks and gives them back on OK.
		/// </summary>
		private int PickFromList(string question, List<string> texts, bool[] ticks = null)
		{
			using (Form form = new Form())
			using (Label label = new Label())
			using (ListBox listBox = (ticks == null) ? new ListBox() : new CheckedListBox { CheckOnClick = true })
			using (Button okButton = new Button())
			using (Button cancelButton = new Button())
			{
				form.Text = Helper.GetAppName();
				form.Font = this.Font;
				form.FormBorderStyle = FormBorderStyle.FixedDialog;
				form.StartPosition = FormStartPosition.CenterParent;
				form.MinimizeBox = false;
				form.MaximizeBox = false;
				form.ShowInTaskbar = false;
				form.ClientSize = new Size(320, 250);
				label.SetBounds(10, 10, 300, 18);
				label.Text = question;
				listBox.SetBounds(10, 32, 300, 170);
				listBox.Items.AddRange(texts.ToArray());
				// The first text starts highlighted, so pressing OK at once returns 0. An empty
				// list has no selection and returns -1 on OK.
				if (texts.Count > 0) listBox.SelectedIndex = 0;
				// There must be no more ticks than texts.
				for (int i = 0; ticks != null && i < ticks.Length; i++) ((CheckedListBox)listBox).SetItemChecked(i, ticks[i]);
				// In the plain list, a double-click closes the dialog with OK.
				if (ticks == null) listBox.DoubleClick += delegate { form.DialogResult = DialogResult.OK; };
				okButton.SetBounds(154, 214, 75, 25);
				okButton.Text = "OK";
				okButton.DialogResult = DialogResult.OK;
				cancelButton.SetBounds(235, 214, 75, 25);
				cancelButton.Text = "Cancel";
				cancelButton.DialogResult = DialogResult.Cancel;
				form.Controls.AddRange(new Control[] { label, listBox, okButton, cancelButton });
				// Enter acts as OK and Escape as Cancel.
				form.AcceptButton = okButton;
				form.CancelButton = cancelButton;

				if (form.ShowDialog(ParentForm) != DialogResult.OK) return -1;
				// On cancel the caller's ticks are left as they were.
				for (int i = 0; ticks != null && i < ticks.Length; i++) ticks[i] = ((CheckedListBox)listBox).GetItemChecked(i);
				// In check mode this is the highlighted row, not a ticked one.
				return listBox.SelectedIndex;
			}
		}

		#endregion
	}
}
