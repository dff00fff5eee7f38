/*
 * Loads one collection item's details on a background thread, then writes them into labels on the
 * UI thread. Refresh hides the overview panel and starts the worker. DoWork calls RefreshOverview,
 * which fills the private fields from the data layer. RunWorkerCompleted then calls
 * UpdateOverview, which reads the same fields, builds the text and shows the panel again.
 * Initialize must run before Refresh, because it sets the item ID the worker reads. The related
 * items, favorites and to-do tabs are filled the first time their panel is activated, and the link
 * labels in the overview switch the selected tab.
 */
#region Using Directives

using System;
using System.Data.SqlTypes;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.ComponentModel;
using System.Windows.Forms;

#endregion

namespace LE
{
	/// <summary>
	/// Holds four Janus panels in an Outlook-style navigator group docked to the right; the
	/// overview panel is selected when the control is built.
	/// </summary>
	public class CollectionItemTaskControl : System.Windows.Forms.UserControl 
	{
		#region Constants
		private const string TEXT_ONLOAN		= "This item is on loan until {0:D}.";
		private const string TEXT_ONNOTLOAN		= "This item is available for loan.";
		private const string TEXT_COPIESFORLOAN = "There are {0} other copies available for loan.";
		private const string TEXT_SERIES		= "This item is part of the series '{0}'.";
		/// <summary>
		/// Used when the item's number in the set is known but the set's size is not;
		/// TEXT_GROUPITEMS2 is used when both are known.
		/// </summary>
		private const string TEXT_GROUPITEMS	= "This is item {0} of a set.";
		private const string TEXT_GROUPITEMS2	= "It is item {0} of {1}.";
		private const string TEXT_COPIES		= "There are {0} other copies.";
		private const string TEXT_READ			= "This item has been read.";
		private const string TEXT_LISTENED		= "This item has been listened to.";
		private const string TEXT_WATCHED		= "This item has been watched.";
		private const string TEXT_LASTREAD		= "This item was last read on {0}.";
		private const string TEXT_LASTLISTENED  = "This item was last listened to on {0}.";
		private const string TEXT_LASTWATCHED	= "This item was last watched on {0}.";
		private const string TEXT_NOTREAD		= "This item has not yet been read.";
		private const string TEXT_NOTLISTENED	= "This item has not yet been listened to.";
		private const string TEXT_NOTWATCHED	= "This item has not yet been watched.";	
		private const string TEXT_RATING		= "Rating:";
		private const string TEXT_NORATING		= "Not yet rated.";
		private const string TEXT_NOTREVIEWED	= "<not yet reviewed>";
		#endregion

		#region Controls
		private Janus.Windows.UI.Dock.UIPanelManager uiPanelManager;
		private Janus.Windows.UI.Dock.UIPanelGroup rootPanel;
		private Janus.Windows.UI.Dock.UIPanel overviewUIPanel;
		private Janus.Windows.UI.Dock.UIPanelInnerContainer uiPanel1Container;
		private Janus.Windows.UI.Dock.UIPanel relatedItemsUIPanel;
		private Janus.Windows.UI.Dock.UIPanelInnerContainer uiPanel2Container;
		private System.ComponentModel.BackgroundWorker overviewBackgroundWorker;
		private System.Windows.Forms.Panel overviewPanel;
		private Janus.Windows.ExplorerBar.ExplorerBar headerExplorerBar;
		private System.Windows.Forms.Label overviewCreatorName2Label;
		private System.Windows.Forms.Label overviewCreatorName1Label;
		private System.Windows.Forms.Label overviewItemAddDate2Label;
		private System.Windows.Forms.Label overviewItemAddDate1Label;
		private System.Windows.Forms.PictureBox headerPictureBox;
		private System.Windows.Forms.Panel overviewBackgroundPanel;
		private System.Windows.Forms.PictureBox overviewBusyPictureBox;
		private Janus.Windows.ExplorerBar.ExplorerBar overviewExplorerBar;
		private System.Windows.Forms.Panel div2Panel;
		private System.Windows.Forms.PictureBox todoPictureBox;
		private System.Windows.Forms.PictureBox favoritesPictureBox;
		private System.Windows.Forms.LinkLabel showHelpFileLinkLabel;
		private System.Windows.Forms.Panel div1Panel;
		private System.Windows.Forms.PictureBox helpFilePictureBox;
		private System.Windows.Forms.LinkLabel addTodoLabel;
		private System.Windows.Forms.LinkLabel addToFavoritesLabel;
		private System.Windows.Forms.ImageList imageList;
		private System.Windows.Forms.Panel summaryPanel;
		private System.Windows.Forms.Panel shortcutsPanel;
		private System.Windows.Forms.Panel loansPanel;
		private System.Windows.Forms.Label loanLabel;
		private System.Windows.Forms.Panel usagePanel;
		private System.Windows.Forms.Label usageLabel;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Panel ratingPanel;
		private System.Windows.Forms.Panel panel3;
		private System.Windows.Forms.Label reviewLabel;
		private RatingControl ratingControl;
		private System.Windows.Forms.Label ratingLabel;
		private System.Windows.Forms.Label summaryLabel;
		private CollectionItemRelatedItemsListControl collectionItemRelatedItemsListControl;
		private Janus.Windows.UI.Dock.UIPanel uiPanel1;
		private Janus.Windows.UI.Dock.UIPanel uiPanel2;
		private Janus.Windows.UI.Dock.UIPanel favoritesUIPanel;
		private Janus.Windows.UI.Dock.UIPanelInnerContainer uiPanel3Container;
		private FavoritesListControl favoritesListControl;
		private Janus.Windows.UI.Dock.UIPanel tasksUIPanel;
		private Janus.Windows.UI.Dock.UIPanelInnerContainer tasksUIPanelContainer;
		private ToDoListControl toDoListControl;
		private System.Windows.Forms.LinkLabel listOfRelatedItemsLinkLabel;
		private System.Windows.Forms.PictureBox relatedItemsPictureBox;
		private System.ComponentModel.IContainer components = null;
		#endregion

		#region Class Member Declarations
		/// <summary>
		/// Set only by Initialize and read by the worker thread, so it must be set before the first
		/// Refresh.
		/// </summary>
		private						int						collectionItemID;
		private						string					titleOfItem				= string.Empty;
		private						SqlDateTime				dateOfLastChange		= SqlDateTime.Null;
		/// <summary>
		/// Starts at -1, and only values above zero cause a user lookup. RefreshOverview does not
		/// reset it, so it holds the last value read.
		/// </summary>
		private						int						userID					= -1;
		private						string					username				= string.Empty;
		/// <summary>
		/// Set from the loaded item and read by UpdateOverview and by the favorites panel when that
		/// panel is activated.
		/// </summary>
		private						Media					mediaType				= null;
		private						bool					isOnLoan				= false;
		private						SqlDateTime				dateOnLoanUntil			= SqlDateTime.Null;
		/// <summary>
		/// Starts at -1; only a count above zero adds the "other copies available" sentence.
		/// </summary>
		private						int						copiesAvailableForLoan	= -1;
		private						bool					hasBeenUsed				= false;
		/// <summary>
		/// Holds a date as an ordinal int and is checked with Helper.IsValidDate before it is
		/// formatted.
		/// </summary>
		private						int						dateLastUsed			= -1;
		private						decimal					ratingValue				= 0;
		private						string					review					= string.Empty;
		private						string					nameOfSeries			= string.Empty;
		/// <summary>
		/// Starts at -1; these three fields only affect the summary when above zero.
		/// </summary>
		private						int						volumeCount				= -1;
		private						int						volumeNo				= -1;
		private						int						copies					= -1;
		#endregion

		#region Class Constructor
		public CollectionItemTaskControl(): base() 
		{
			InitializeComponent();
		}
		#endregion

		#region Control Events
		// Called when a panel in the taskpanel is activated i.e. expanded for the 1st time during this session
		private void uiPanelManager_PanelActivated(object sender, Janus.Windows.UI.Dock.PanelActionEventArgs e)
		{
			if (e.Panel == relatedItemsUIPanel) 
			{
				// The related items list already got the item ID in Initialize, so here it only
				// needs its first load.
				if (!collectionItemRelatedItemsListControl.IsInitialized) collectionItemRelatedItemsListControl.Refresh();
			}
			if (e.Panel == favoritesUIPanel) 
			{
				// Passes the media type from the latest completed overview load, so the favorites
				// list depends on that load having finished.
				if (!favoritesListControl.IsInitialized && !overviewBackgroundWorker.IsBusy) favoritesListControl.Initialize(mediaType);
			}
			if (e.Panel == tasksUIPanel) 
			{
				if (!toDoListControl.IsInitialized) toDoListControl.Initialize();
			}
		}

		/// <summary>
		/// Runs on a worker thread, so RefreshOverview only sets fields and does not touch any
		/// control.
		/// </summary>
		private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			RefreshOverview();
		}

		/// <summary>
		/// Raised on the thread that started the worker, so control updates in UpdateOverview are
		/// made from the UI thread.
		/// </summary>
		private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// A failed load leaves mediaType null; the overview then keeps its busy picture.
			if (mediaType == null) return;
			UpdateOverview();
			if (rootPanel.SelectedPanel == favoritesUIPanel && !favoritesListControl.IsInitialized) favoritesListControl.Initialize(mediaType);
		}

		private void listOfRelatedItemsLinkLabel_Click(object sender, System.EventArgs e)
		{
			// Open the related items panel
			rootPanel.SelectedPanel = relatedItemsUIPanel;
		}

		private void addToFavoritesLabel_Click(object sender, System.EventArgs e)
		{
			// Open the favorites panel
			rootPanel.SelectedPanel = favoritesUIPanel;
		}
		
		private void addTodoLabel_Click(object sender, System.EventArgs e)
		{
			// Open the tasks panel
			rootPanel.SelectedPanel = tasksUIPanel;
		}
		
		private void showHelpFileLinkLabel_Click(object sender, System.EventArgs e)
		{
			ShowHelpFile();
		}
		#endregion

		#region Initialization
		/// <summary>
		/// Stores the item ID and passes it to the related items list, which waits to load until
		/// its panel is first activated.
		/// </summary>
		public void Initialize(int ID)
		{
			this.collectionItemID = ID;

			collectionItemRelatedItemsListControl.Initialize(collectionItemID);

			// On Vista, replaces the header's designer gradient colour with the one Helper
			// supplies.
			if (Helper.IsVista()) headerExplorerBar.BackgroundFormatStyle.BackColorGradient = Helper.GetVistaColour();
		}

		/// <summary>
		/// Overrides Control.Refresh, so any Refresh call reloads data instead of only repainting.
		/// Hiding overviewPanel shows the busy picture behind it until UpdateOverview makes the
		/// panel visible again. A call while a load is still running (Mono's WinForms refreshes a
		/// control whenever its form is enabled again) leaves that load to finish.
		/// </summary>
		public override void Refresh()
		{
			if (this.overviewBackgroundWorker.IsBusy) return;
			overviewPanel.Visible = false;
			this.overviewBackgroundWorker.RunWorkerAsync();
		}
		#endregion

		#region Refresh Methods
		/// <summary>
		/// First resets the header, media and loan fields, so if the load fails those parts show as
		/// empty instead of keeping the previous item's values.
		/// </summary>
		private void RefreshOverview()
		{
			dateOfLastChange		 = SqlDateTime.Null;
			username				 = string.Empty;
			titleOfItem				 = string.Empty;
			mediaType				 = null;

			isOnLoan				 = false;
			dateOnLoanUntil			 = SqlDateTime.Null;
			copiesAvailableForLoan	 = -1;

			// Any exception is swallowed, and the fields keep whatever was assigned before the
			// failing call.
			try
			{
				CollectionItemFactory factory = new CollectionItemFactory();
				using (CollectionItem collectionItem = factory.GetObjectForItem(collectionItemID))
				{
					titleOfItem = collectionItem.GetTitle();
					mediaType   = collectionItem.GetMediaType();

					using (DataObject data = new DataObject())
					{
						data.AddParameter("@ID", collectionItemID);
						// This stored procedure supplies the last-change date shown as "Added on"
						// and the ID of the user who created the item.
						data.Open("CollectionItem_GetTitleByID");
						dateOfLastChange = data.GetFieldAsDateTime("DateOfLastChange");
						userID           = data.GetFieldAsInt("CreatedByUserID");
					}
					
					int seriesID = collectionItem.GetFieldAsInt("SeriesID");
					// A series ID of zero or less means no series; clearing the name and count
					// keeps the previous item's series from showing.
					if (seriesID > 0) 
					{ 
						using (Series series = new Series(seriesID))
						{
							nameOfSeries = series.GetFieldAsString("Name"); 
							volumeCount  = series.GetFieldAsInt("NoOfVolumes"); 
						}
					}
					else 
					{ 
						nameOfSeries=string.Empty; 
						volumeCount=0; 
					}

					// Printed items keep their set position in "Volume" and other media in
					// "DiscNo"; both end up in volumeNo.
					if (mediaType.Name == "PRINT") volumeNo = collectionItem.GetFieldAsInt("Volume");
					else 						   volumeNo = collectionItem.GetFieldAsInt("DiscNo");

					copies = collectionItem.GetFieldAsInt("Copies");

					hasBeenUsed		= collectionItem.GetFieldAsBool("IsRead");
					// The same IsRead and DateLastRead fields serve all media; UpdateOverview
					// picks the read, listened or watched wording from the media name.
					dateLastUsed	= collectionItem.GetFieldAsInt ("DateLastRead");

					ratingValue		= collectionItem.GetFieldAsDecimal("Rating");
					review			= collectionItem.GetFieldAsString("Review");
				}
				
				if (userID > 0)
				{
					using (User user = new User(userID))
					{
						username = user.FullName;
					}
				}

				isOnLoan = Loan.IsCollectionItemOnLoan(collectionItemID);
				SqlDateTime dateOnLoanFrom = SqlDateTime.Null;
				// The start date is fetched only because the call needs it; only the end date is
				// kept for display.
				if (isOnLoan) Loan.GetDatesForCurrentLoan(collectionItemID, ref dateOnLoanFrom, ref dateOnLoanUntil);
				copiesAvailableForLoan = CollectionItem.GetCountCopiesAvailableForLoan(collectionItemID);
				
			}
			catch (System.Exception)
			{
			}
			// Holds the worker for 150 ms, so the busy picture stays visible for at least that
			// long.
			System.Threading.Thread.Sleep(150);
		}
	
		/// <summary>
		/// Each section sets its own labels from the fields, and the panel is made visible again
		/// only at the end.
		/// </summary>
		private void UpdateOverview()
		{
			// Added date
			if (!dateOfLastChange.IsNull) 
			{
				overviewItemAddDate2Label.Text = string.Format("{0:d}", dateOfLastChange.Value);
				overviewItemAddDate1Label.Visible = true;
				overviewItemAddDate2Label.Visible = true;
			}
			else 
			{
				overviewItemAddDate2Label.Text    = string.Empty;
				overviewItemAddDate1Label.Visible = false;
				overviewItemAddDate2Label.Visible = false;
			}

			// Added by username
			if (username != string.Empty) 
			{
				overviewCreatorName2Label.Text    = username;
				overviewCreatorName1Label.Visible = true;
				overviewCreatorName2Label.Visible = true;
			}
			else 
			{
				overviewCreatorName1Label.Visible = false;
				overviewCreatorName2Label.Visible = false;
			}

			// Icon for the media item
			if (mediaType.Name == "PRINT") headerPictureBox.Image = imageList.Images[0];
			// The icon index follows the imageList keys book, CD and DVD. Any other media name
			// leaves the previous image in place.
			if (mediaType.Name == "MUSIC") headerPictureBox.Image = imageList.Images[1];
			if (mediaType.Name == "MOVIE") headerPictureBox.Image = imageList.Images[2];

			// Series
			summaryLabel.Text = string.Empty;
			// The summary is built by appending sentences joined by single spaces. Example: series
			// "X", volumeNo 2, volumeCount 5 and copies 1 give "This item is part of the series
			// 'X'. It is item 2 of 5. There are 1 other copies."
			if (nameOfSeries != string.Empty) summaryLabel.Text = string.Format(TEXT_SERIES, nameOfSeries);
			if (volumeCount > 0 && volumeNo > 0) 
			{
				if (summaryLabel.Text != string.Empty) summaryLabel.Text += " ";
				summaryLabel.Text += string.Format(TEXT_GROUPITEMS2, volumeNo, volumeCount);
			}
			else 
			{
				if (volumeNo > 0) 
				{
					if (summaryLabel.Text != string.Empty) summaryLabel.Text += " ";
					summaryLabel.Text += string.Format(TEXT_GROUPITEMS, volumeNo);
				}
			}

			// Joint items
			if (copies > 0) 
			{
				if (summaryLabel.Text != string.Empty) summaryLabel.Text += " ";
				summaryLabel.Text += string.Format(TEXT_COPIES, copies);
			}

			// An empty summary collapses the panel to zero height. Otherwise the code allows 21
			// characters per row at 14 px per row. The row count is rounded up: 70 characters
			// gives 4 rows, a 56 px label and a 63 px panel. Text of 21 characters or fewer keeps
			// the label's designer height of 30, giving a 37 px panel.
			if (summaryLabel.Text == string.Empty) summaryPanel.Height = 0;
			else
			{
				// Increase the height of the summary control if necessary to accommodate text 
				decimal rows = 2;
				if (summaryLabel.Text.Length > 21)
				{
					rows = Math.Ceiling(summaryLabel.Text.Length / 21m);
					summaryLabel.Height = Convert.ToInt32(rows) * 14;
				}
				summaryPanel.Height = summaryLabel.Height + 7;
			}

			// Loans
			if (isOnLoan) loanLabel.Text = string.Format(TEXT_ONLOAN, dateOnLoanUntil.IsNull ? (object)dateOnLoanUntil : dateOnLoanUntil.Value);
			else 		  loanLabel.Text = TEXT_ONNOTLOAN;

			// The available-copies sentence is added after either loan sentence.
			if (copiesAvailableForLoan > 0) loanLabel.Text += " " + string.Format(TEXT_COPIESFORLOAN, copiesAvailableForLoan);

			// When the setting is off, the loan section collapses and the panels docked below it
			// move up.
			if (!Setting.Global.IsLendingLibrary) loansPanel.Height = 0;

			// Usage
			if (hasBeenUsed) 
			{
				// An invalid ordinal date drops the date and uses the plain read, listened or
				// watched sentence.
				if (Helper.IsValidDate(dateLastUsed)) 
				{
					string date = Helper.GetFormattedDateFromOrdinal(dateLastUsed);
					if (mediaType.Name == "PRINT") usageLabel.Text = string.Format(TEXT_LASTREAD, date);
					if (mediaType.Name == "MUSIC") usageLabel.Text = string.Format(TEXT_LASTLISTENED, date);
					if (mediaType.Name == "MOVIE") usageLabel.Text = string.Format(TEXT_LASTWATCHED, date);
				}
				else 
				{
					if (mediaType.Name == "PRINT") usageLabel.Text = TEXT_READ;
					if (mediaType.Name == "MUSIC") usageLabel.Text = TEXT_LISTENED;
					if (mediaType.Name == "MOVIE") usageLabel.Text = TEXT_WATCHED;
				}
			}
			else 
			{
				if (mediaType.Name == "PRINT") usageLabel.Text = TEXT_NOTREAD;
				if (mediaType.Name == "MUSIC") usageLabel.Text = TEXT_NOTLISTENED;
				if (mediaType.Name == "MOVIE") usageLabel.Text = TEXT_NOTWATCHED;
			}

			// Rating
			if (ratingValue > 0) 
			{
				// A rating of zero or less counts as unrated, and the control is reset to 0 rather
				// than left at its last value.
				ratingLabel.Text 	= TEXT_RATING;
				ratingControl.Rating = ratingValue;
			}
			else 
			{
				ratingLabel.Text 	= TEXT_NORATING;
				ratingControl.Rating = 0;
			}
				
			// Review
			if (review != string.Empty) 
			{
				// Both branches center the text; only the text itself differs.
				reviewLabel.TextAlign = ContentAlignment.MiddleCenter;
				reviewLabel.Text = review;
			}
			else 
			{
				reviewLabel.TextAlign = ContentAlignment.MiddleCenter;
				reviewLabel.Text = TEXT_NOTREVIEWED;
			}

			overviewPanel.Visible = true; 
		}
		#endregion

		#region Other Methods
		/// <summary>
		/// Opens a modal to-do form pre-filled with the title from the last overview load.
		/// </summary>
		private void AddTodo()
		{
			using (ToDoDetailForm form = new ToDoDetailForm(titleOfItem))
			{
				form.ShowDialog();
			}
		}
		
		private void ShowHelpFile()
		{
			try 
			{
				// Opens the "Overview10.html" topic in the help file. Any exception, such as a
				// missing file, shows an error dialog instead.
				Helper.OpenHelpTopic(this, "Overview10.html");
			}
			catch
			{
				UI.ShowErrorDialog("Unable to locate the application help file.");
			}
		}
		#endregion

		#region Dispose
		/// <summary>
		/// The components container owns uiPanelManager and imageList, so disposing it releases
		/// both.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Component Designer generated code
		/// <summary>
		/// Top-docked panels are laid out from the last one added to the first. That puts
		/// summaryPanel at the top and ratingPanel lowest, so setting a panel's Height to 0 moves
		/// the panels below it up. The worker's DoWork and RunWorkerCompleted handlers and the
		/// panel activation handler are also connected here.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CollectionItemTaskControl));
			this.uiPanelManager = new Janus.Windows.UI.Dock.UIPanelManager(this.components);
			this.rootPanel = new Janus.Windows.UI.Dock.UIPanelGroup();
			this.overviewUIPanel = new Janus.Windows.UI.Dock.UIPanel();
			this.uiPanel1Container = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
			this.overviewBackgroundPanel = new System.Windows.Forms.Panel();
			this.overviewPanel = new System.Windows.Forms.Panel();
			this.overviewExplorerBar = new Janus.Windows.ExplorerBar.ExplorerBar();
			this.ratingPanel = new System.Windows.Forms.Panel();
			this.ratingLabel = new System.Windows.Forms.Label();
			this.ratingControl = new RatingControl();
			this.panel3 = new System.Windows.Forms.Panel();
			this.reviewLabel = new System.Windows.Forms.Label();
			this.usagePanel = new System.Windows.Forms.Panel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.usageLabel = new System.Windows.Forms.Label();
			this.loansPanel = new System.Windows.Forms.Panel();
			this.loanLabel = new System.Windows.Forms.Label();
			this.shortcutsPanel = new System.Windows.Forms.Panel();
			this.listOfRelatedItemsLinkLabel = new System.Windows.Forms.LinkLabel();
			this.relatedItemsPictureBox = new System.Windows.Forms.PictureBox();
			this.div1Panel = new System.Windows.Forms.Panel();
			this.favoritesPictureBox = new System.Windows.Forms.PictureBox();
			this.todoPictureBox = new System.Windows.Forms.PictureBox();
			this.addToFavoritesLabel = new System.Windows.Forms.LinkLabel();
			this.addTodoLabel = new System.Windows.Forms.LinkLabel();
			this.div2Panel = new System.Windows.Forms.Panel();
			this.summaryPanel = new System.Windows.Forms.Panel();
			this.summaryLabel = new System.Windows.Forms.Label();
			this.showHelpFileLinkLabel = new System.Windows.Forms.LinkLabel();
			this.helpFilePictureBox = new System.Windows.Forms.PictureBox();
			this.headerExplorerBar = new Janus.Windows.ExplorerBar.ExplorerBar();
			this.overviewCreatorName2Label = new System.Windows.Forms.Label();
			this.overviewCreatorName1Label = new System.Windows.Forms.Label();
			this.overviewItemAddDate2Label = new System.Windows.Forms.Label();
			this.overviewItemAddDate1Label = new System.Windows.Forms.Label();
			this.headerPictureBox = new System.Windows.Forms.PictureBox();
			this.overviewBusyPictureBox = new System.Windows.Forms.PictureBox();
			this.relatedItemsUIPanel = new Janus.Windows.UI.Dock.UIPanel();
			this.uiPanel2Container = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
			this.collectionItemRelatedItemsListControl = new CollectionItemRelatedItemsListControl();
			this.favoritesUIPanel = new Janus.Windows.UI.Dock.UIPanel();
			this.uiPanel3Container = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
			this.favoritesListControl = new FavoritesListControl();
			this.tasksUIPanel = new Janus.Windows.UI.Dock.UIPanel();
			this.tasksUIPanelContainer = new Janus.Windows.UI.Dock.UIPanelInnerContainer();
			this.toDoListControl = new ToDoListControl();
			this.overviewBackgroundWorker = new System.ComponentModel.BackgroundWorker();
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.uiPanel1 = new Janus.Windows.UI.Dock.UIPanel();
			this.uiPanel2 = new Janus.Windows.UI.Dock.UIPanel();
			((System.ComponentModel.ISupportInitialize)(this.uiPanelManager)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rootPanel)).BeginInit();
			this.rootPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.overviewUIPanel)).BeginInit();
			this.overviewUIPanel.SuspendLayout();
			this.uiPanel1Container.SuspendLayout();
			this.overviewBackgroundPanel.SuspendLayout();
			this.overviewPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.overviewExplorerBar)).BeginInit();
			this.overviewExplorerBar.SuspendLayout();
			this.ratingPanel.SuspendLayout();
			this.usagePanel.SuspendLayout();
			this.loansPanel.SuspendLayout();
			this.shortcutsPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.relatedItemsPictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.favoritesPictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.todoPictureBox)).BeginInit();
			this.summaryPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.helpFilePictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.headerExplorerBar)).BeginInit();
			this.headerExplorerBar.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.headerPictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.overviewBusyPictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.relatedItemsUIPanel)).BeginInit();
			this.relatedItemsUIPanel.SuspendLayout();
			this.uiPanel2Container.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.favoritesUIPanel)).BeginInit();
			this.favoritesUIPanel.SuspendLayout();
			this.uiPanel3Container.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.tasksUIPanel)).BeginInit();
			this.tasksUIPanel.SuspendLayout();
			this.tasksUIPanelContainer.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.uiPanel1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.uiPanel2)).BeginInit();
			this.SuspendLayout();
			// 
			// uiPanelManager
			// 
			this.uiPanelManager.BackColorGradientAutoHideStrip = System.Drawing.Color.FromArgb(251, 250, 247);
			this.uiPanelManager.BackColorSplitter = System.Drawing.SystemColors.Control;
			this.uiPanelManager.ContainerControl = this;
			this.uiPanelManager.DefaultPanelSettings.AutoHideButtonVisible = false;
			this.uiPanelManager.DefaultPanelSettings.CloseButtonVisible = false;
			this.uiPanelManager.UseThemes = false;
			this.uiPanelManager.PanelActivated += new Janus.Windows.UI.Dock.PanelActionEventHandler(this.uiPanelManager_PanelActivated);
			this.rootPanel.Id = new System.Guid("f9bca25d-6fb3-4d96-9a7f-cb4ea466a3f0");
			this.rootPanel.StaticGroup = true;
			this.overviewUIPanel.Id = new System.Guid("5849e3a4-91e7-4e42-98f6-264b80e91dae");
			this.rootPanel.Panels.Add(this.overviewUIPanel);
			this.relatedItemsUIPanel.Id = new System.Guid("8c53dc10-122d-4f1c-aee1-a3a474c6578b");
			this.rootPanel.Panels.Add(this.relatedItemsUIPanel);
			this.favoritesUIPanel.Id = new System.Guid("136f95e0-78a8-44be-9d1a-cffc0c7eeaae");
			this.rootPanel.Panels.Add(this.favoritesUIPanel);
			this.tasksUIPanel.Id = new System.Guid("93c82952-c32f-4e2b-b5f2-9da9c1679183");
			this.rootPanel.Panels.Add(this.tasksUIPanel);
			this.uiPanelManager.Panels.Add(this.rootPanel);
			// 
			// Design Time Panel Info
			// 
			this.uiPanelManager.BeginPanelInfo();
			this.uiPanelManager.AddDockPanelInfo(new System.Guid("f9bca25d-6fb3-4d96-9a7f-cb4ea466a3f0"), Janus.Windows.UI.Dock.PanelGroupStyle.OutlookNavigator, Janus.Windows.UI.Dock.PanelDockStyle.Right, true, new System.Drawing.Size(254, 504), true);
			this.uiPanelManager.AddDockPanelInfo(new System.Guid("5849e3a4-91e7-4e42-98f6-264b80e91dae"), new System.Guid("f9bca25d-6fb3-4d96-9a7f-cb4ea466a3f0"), -1, true);
			this.uiPanelManager.AddDockPanelInfo(new System.Guid("8c53dc10-122d-4f1c-aee1-a3a474c6578b"), new System.Guid("f9bca25d-6fb3-4d96-9a7f-cb4ea466a3f0"), -1, true);
			this.uiPanelManager.AddDockPanelInfo(new System.Guid("136f95e0-78a8-44be-9d1a-cffc0c7eeaae"), new System.Guid("f9bca25d-6fb3-4d96-9a7f-cb4ea466a3f0"), -1, true);
			this.uiPanelManager.AddDockPanelInfo(new System.Guid("93c82952-c32f-4e2b-b5f2-9da9c1679183"), new System.Guid("f9bca25d-6fb3-4d96-9a7f-cb4ea466a3f0"), -1, true);
			this.uiPanelManager.AddFloatingPanelInfo(new System.Guid("f9bca25d-6fb3-4d96-9a7f-cb4ea466a3f0"), Janus.Windows.UI.Dock.PanelGroupStyle.OutlookNavigator, true, new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
			this.uiPanelManager.AddFloatingPanelInfo(new System.Guid("5849e3a4-91e7-4e42-98f6-264b80e91dae"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
			this.uiPanelManager.AddFloatingPanelInfo(new System.Guid("8c53dc10-122d-4f1c-aee1-a3a474c6578b"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
			this.uiPanelManager.AddFloatingPanelInfo(new System.Guid("62644c52-b33c-40f8-9e16-2ca603d78d0a"), Janus.Windows.UI.Dock.PanelGroupStyle.OutlookNavigator, true, new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
			this.uiPanelManager.AddFloatingPanelInfo(new System.Guid("136f95e0-78a8-44be-9d1a-cffc0c7eeaae"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
			this.uiPanelManager.AddFloatingPanelInfo(new System.Guid("93c82952-c32f-4e2b-b5f2-9da9c1679183"), new System.Drawing.Point(-1, -1), new System.Drawing.Size(-1, -1), false);
			this.uiPanelManager.EndPanelInfo();
			// 
			// rootPanel
			// 
			this.rootPanel.GroupStyle = Janus.Windows.UI.Dock.PanelGroupStyle.OutlookNavigator;
			this.rootPanel.Location = new System.Drawing.Point(3, 3);
			this.rootPanel.Name = "rootPanel";
			this.rootPanel.SelectedPanel = this.overviewUIPanel;
			this.rootPanel.Size = new System.Drawing.Size(254, 504);
			this.rootPanel.TabIndex = 4;
			this.rootPanel.Text = "Panel 0";
			// 
			// overviewUIPanel
			// 
			this.overviewUIPanel.InnerContainer = this.uiPanel1Container;
			this.overviewUIPanel.Location = new System.Drawing.Point(0, 0);
			this.overviewUIPanel.Name = "overviewUIPanel";
			this.overviewUIPanel.Size = new System.Drawing.Size(254, 504);
			this.overviewUIPanel.TabIndex = 4;
			this.overviewUIPanel.Text = "Overview";
			// 
			// uiPanel1Container
			// 
			this.uiPanel1Container.BackColor = System.Drawing.SystemColors.Window;
			this.uiPanel1Container.Controls.Add(this.overviewBackgroundPanel);
			this.uiPanel1Container.Location = new System.Drawing.Point(1, 23);
			this.uiPanel1Container.Name = "uiPanel1Container";
			this.uiPanel1Container.Size = new System.Drawing.Size(252, 480);
			this.uiPanel1Container.TabIndex = 0;
			// 
			// overviewBackgroundPanel
			// 
			this.overviewBackgroundPanel.Controls.Add(this.overviewPanel);
			this.overviewBackgroundPanel.Controls.Add(this.overviewBusyPictureBox);
			this.overviewBackgroundPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.overviewBackgroundPanel.Location = new System.Drawing.Point(0, 0);
			this.overviewBackgroundPanel.Name = "overviewBackgroundPanel";
			this.overviewBackgroundPanel.Size = new System.Drawing.Size(252, 480);
			this.overviewBackgroundPanel.TabIndex = 154;
			// 
			// overviewPanel
			// 
			this.overviewPanel.Controls.Add(this.overviewExplorerBar);
			this.overviewPanel.Controls.Add(this.headerExplorerBar);
			this.overviewPanel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.overviewPanel.Location = new System.Drawing.Point(0, 0);
			this.overviewPanel.Name = "overviewPanel";
			this.overviewPanel.Size = new System.Drawing.Size(252, 480);
			this.overviewPanel.TabIndex = 155;
			// 
			// overviewExplorerBar
			// 
			this.overviewExplorerBar.BackgroundFormatStyle.BackColor = System.Drawing.Color.FromArgb(240, 241, 242);
			this.overviewExplorerBar.BackgroundFormatStyle.BackColorGradient = System.Drawing.Color.White;
			this.overviewExplorerBar.BackgroundFormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.Vertical;
			this.overviewExplorerBar.BackgroundFormatStyle.Blend = 0.55F;
			this.overviewExplorerBar.BackgroundFormatStyle.BlendGradient = 1F;
			this.overviewExplorerBar.BorderStyle = Janus.Windows.ExplorerBar.BorderStyle.Flat;
			this.overviewExplorerBar.Controls.Add(this.ratingPanel);
			this.overviewExplorerBar.Controls.Add(this.usagePanel);
			this.overviewExplorerBar.Controls.Add(this.loansPanel);
			this.overviewExplorerBar.Controls.Add(this.shortcutsPanel);
			this.overviewExplorerBar.Controls.Add(this.summaryPanel);
			this.overviewExplorerBar.Controls.Add(this.showHelpFileLinkLabel);
			this.overviewExplorerBar.Controls.Add(this.helpFilePictureBox);
			this.overviewExplorerBar.Dock = System.Windows.Forms.DockStyle.Fill;
			this.overviewExplorerBar.Location = new System.Drawing.Point(0, 49);
			this.overviewExplorerBar.Name = "overviewExplorerBar";
			this.overviewExplorerBar.Size = new System.Drawing.Size(252, 431);
			this.overviewExplorerBar.TabIndex = 120;
			this.overviewExplorerBar.ThemedAreas = Janus.Windows.ExplorerBar.ThemedArea.None;
			// 
			// ratingPanel
			// 
			this.ratingPanel.BackColor = System.Drawing.Color.Transparent;
			this.ratingPanel.Controls.Add(this.ratingLabel);
			this.ratingPanel.Controls.Add(this.ratingControl);
			this.ratingPanel.Controls.Add(this.panel3);
			this.ratingPanel.Controls.Add(this.reviewLabel);
			this.ratingPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.ratingPanel.Location = new System.Drawing.Point(0, 239);
			this.ratingPanel.Name = "ratingPanel";
			this.ratingPanel.Size = new System.Drawing.Size(252, 68);
			this.ratingPanel.TabIndex = 34;
			// 
			// ratingLabel
			// 
			this.ratingLabel.AutoSize = true;
			this.ratingLabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.ratingLabel.Location = new System.Drawing.Point(11, 13);
			this.ratingLabel.Name = "ratingLabel";
			this.ratingLabel.Size = new System.Drawing.Size(48, 13);
			this.ratingLabel.TabIndex = 33;
			this.ratingLabel.Text = "Rating:";
			// 
			// ratingControl
			// 
			this.ratingControl.BackColor = System.Drawing.Color.Transparent;
			this.ratingControl.Disabled = false;
			this.ratingControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
			this.ratingControl.IsDesigning = false;
			this.ratingControl.Location = new System.Drawing.Point(15, 7);
			this.ratingControl.Name = "ratingControl";
			this.ratingControl.Rating = new decimal(new int[] {
			5,
			0,
			0,
			0});
			this.ratingControl.ShowSpinEditor = false;
			this.ratingControl.Size = new System.Drawing.Size(146, 27);
			this.ratingControl.TabIndex = 32;
			// 
			// panel3
			// 
			this.panel3.BackColor = System.Drawing.SystemColors.Control;
			this.panel3.Location = new System.Drawing.Point(53, 4);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(144, 1);
			this.panel3.TabIndex = 31;
			// 
			// reviewLabel
			// 
			this.reviewLabel.AutoEllipsis = true;
			this.reviewLabel.BackColor = System.Drawing.Color.Transparent;
			this.reviewLabel.ForeColor = System.Drawing.Color.FromArgb(0, 102, 204);
			this.reviewLabel.Location = new System.Drawing.Point(10, 31);
			this.reviewLabel.Name = "reviewLabel";
			this.reviewLabel.Size = new System.Drawing.Size(229, 30);
			this.reviewLabel.TabIndex = 30;
			this.reviewLabel.Text = "[REVIEW]";
			// 
			// usagePanel
			// 
			this.usagePanel.BackColor = System.Drawing.Color.Transparent;
			this.usagePanel.Controls.Add(this.panel1);
			this.usagePanel.Controls.Add(this.usageLabel);
			this.usagePanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.usagePanel.Location = new System.Drawing.Point(0, 198);
			this.usagePanel.Name = "usagePanel";
			this.usagePanel.Size = new System.Drawing.Size(252, 41);
			this.usagePanel.TabIndex = 33;
			// 
			// panel1
			// 
			this.panel1.BackColor = System.Drawing.SystemColors.Control;
			this.panel1.Location = new System.Drawing.Point(53, 4);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(144, 1);
			this.panel1.TabIndex = 31;
			// 
			// usageLabel
			// 
			this.usageLabel.BackColor = System.Drawing.Color.Transparent;
			this.usageLabel.Location = new System.Drawing.Point(11, 9);
			this.usageLabel.Name = "usageLabel";
			this.usageLabel.Size = new System.Drawing.Size(229, 24);
			this.usageLabel.TabIndex = 30;
			this.usageLabel.Text = "[USAGE]";
			// 
			// loansPanel
			// 
			this.loansPanel.BackColor = System.Drawing.Color.Transparent;
			this.loansPanel.Controls.Add(this.loanLabel);
			this.loansPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.loansPanel.Location = new System.Drawing.Point(0, 144);
			this.loansPanel.Name = "loansPanel";
			this.loansPanel.Size = new System.Drawing.Size(252, 54);
			this.loansPanel.TabIndex = 32;
			// 
			// loanLabel
			// 
			this.loanLabel.BackColor = System.Drawing.Color.Transparent;
			this.loanLabel.Location = new System.Drawing.Point(11, 7);
			this.loanLabel.Name = "loanLabel";
			this.loanLabel.Size = new System.Drawing.Size(229, 38);
			this.loanLabel.TabIndex = 29;
			this.loanLabel.Text = "[LOAN]";
			// 
			// shortcutsPanel
			// 
			this.shortcutsPanel.BackColor = System.Drawing.Color.Transparent;
			this.shortcutsPanel.Controls.Add(this.listOfRelatedItemsLinkLabel);
			this.shortcutsPanel.Controls.Add(this.relatedItemsPictureBox);
			this.shortcutsPanel.Controls.Add(this.div1Panel);
			this.shortcutsPanel.Controls.Add(this.favoritesPictureBox);
			this.shortcutsPanel.Controls.Add(this.todoPictureBox);
			this.shortcutsPanel.Controls.Add(this.addToFavoritesLabel);
			this.shortcutsPanel.Controls.Add(this.addTodoLabel);
			this.shortcutsPanel.Controls.Add(this.div2Panel);
			this.shortcutsPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.shortcutsPanel.Location = new System.Drawing.Point(0, 66);
			this.shortcutsPanel.Name = "shortcutsPanel";
			this.shortcutsPanel.Size = new System.Drawing.Size(252, 78);
			this.shortcutsPanel.TabIndex = 31;
			// 
			// listOfRelatedItemsLinkLabel
			// 
			this.listOfRelatedItemsLinkLabel.ActiveLinkColor = System.Drawing.SystemColors.ControlDarkDark;
			this.listOfRelatedItemsLinkLabel.AutoSize = true;
			this.listOfRelatedItemsLinkLabel.BackColor = System.Drawing.Color.Transparent;
			this.listOfRelatedItemsLinkLabel.DisabledLinkColor = System.Drawing.SystemColors.ControlDarkDark;
			this.listOfRelatedItemsLinkLabel.LinkColor = System.Drawing.SystemColors.ControlDarkDark;
			this.listOfRelatedItemsLinkLabel.Location = new System.Drawing.Point(39, 11);
			this.listOfRelatedItemsLinkLabel.Name = "listOfRelatedItemsLinkLabel";
			this.listOfRelatedItemsLinkLabel.Size = new System.Drawing.Size(154, 13);
			this.listOfRelatedItemsLinkLabel.TabIndex = 29;
			this.listOfRelatedItemsLinkLabel.TabStop = true;
			this.listOfRelatedItemsLinkLabel.Text = "See a list of related items";
			this.listOfRelatedItemsLinkLabel.VisitedLinkColor = System.Drawing.SystemColors.ControlDarkDark;
			this.listOfRelatedItemsLinkLabel.Click += new System.EventHandler(this.listOfRelatedItemsLinkLabel_Click);
			// 
			// relatedItemsPictureBox
			// 
			this.relatedItemsPictureBox.BackColor = System.Drawing.Color.Transparent;
			this.relatedItemsPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("relatedItemsPictureBox.Image")));
			this.relatedItemsPictureBox.Location = new System.Drawing.Point(16, 10);
			this.relatedItemsPictureBox.Name = "relatedItemsPictureBox";
			this.relatedItemsPictureBox.Size = new System.Drawing.Size(16, 16);
			this.relatedItemsPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.relatedItemsPictureBox.TabIndex = 28;
			this.relatedItemsPictureBox.TabStop = false;
			// 
			// div1Panel
			// 
			this.div1Panel.BackColor = System.Drawing.SystemColors.Control;
			this.div1Panel.Location = new System.Drawing.Point(53, 6);
			this.div1Panel.Name = "div1Panel";
			this.div1Panel.Size = new System.Drawing.Size(144, 1);
			this.div1Panel.TabIndex = 18;
			// 
			// favoritesPictureBox
			// 
			this.favoritesPictureBox.BackColor = System.Drawing.Color.Transparent;
			this.favoritesPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("favoritesPictureBox.Image")));
			this.favoritesPictureBox.Location = new System.Drawing.Point(16, 31);
			this.favoritesPictureBox.Name = "favoritesPictureBox";
			this.favoritesPictureBox.Size = new System.Drawing.Size(16, 16);
			this.favoritesPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.favoritesPictureBox.TabIndex = 20;
			this.favoritesPictureBox.TabStop = false;
			// 
			// todoPictureBox
			// 
			this.todoPictureBox.BackColor = System.Drawing.Color.Transparent;
			this.todoPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("todoPictureBox.Image")));
			this.todoPictureBox.Location = new System.Drawing.Point(16, 52);
			this.todoPictureBox.Name = "todoPictureBox";
			this.todoPictureBox.Size = new System.Drawing.Size(16, 16);
			this.todoPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.todoPictureBox.TabIndex = 22;
			this.todoPictureBox.TabStop = false;
			// 
			// addToFavoritesLabel
			// 
			this.addToFavoritesLabel.ActiveLinkColor = System.Drawing.SystemColors.ControlDarkDark;
			this.addToFavoritesLabel.AutoSize = true;
			this.addToFavoritesLabel.BackColor = System.Drawing.Color.Transparent;
			this.addToFavoritesLabel.DisabledLinkColor = System.Drawing.SystemColors.ControlDarkDark;
			this.addToFavoritesLabel.LinkColor = System.Drawing.SystemColors.ControlDarkDark;
			this.addToFavoritesLabel.Location = new System.Drawing.Point(39, 32);
			this.addToFavoritesLabel.Name = "addToFavoritesLabel";
			this.addToFavoritesLabel.Size = new System.Drawing.Size(118, 13);
			this.addToFavoritesLabel.TabIndex = 26;
			this.addToFavoritesLabel.TabStop = true;
			this.addToFavoritesLabel.Text = "Add to favorites list";
			this.addToFavoritesLabel.VisitedLinkColor = System.Drawing.SystemColors.ControlDarkDark;
			this.addToFavoritesLabel.Click += new System.EventHandler(this.addToFavoritesLabel_Click);
			// 
			// addTodoLabel
			// 
			this.addTodoLabel.ActiveLinkColor = System.Drawing.SystemColors.ControlDarkDark;
			this.addTodoLabel.AutoSize = true;
			this.addTodoLabel.BackColor = System.Drawing.Color.Transparent;
			this.addTodoLabel.DisabledLinkColor = System.Drawing.SystemColors.ControlDarkDark;
			this.addTodoLabel.LinkColor = System.Drawing.SystemColors.ControlDarkDark;
			this.addTodoLabel.Location = new System.Drawing.Point(39, 53);
			this.addTodoLabel.Name = "addTodoLabel";
			this.addTodoLabel.Size = new System.Drawing.Size(102, 13);
			this.addTodoLabel.TabIndex = 27;
			this.addTodoLabel.TabStop = true;
			this.addTodoLabel.Text = "Create new todo";
			this.addTodoLabel.VisitedLinkColor = System.Drawing.SystemColors.ControlDarkDark;
			this.addTodoLabel.Click += new System.EventHandler(this.addTodoLabel_Click);
			// 
			// div2Panel
			// 
			this.div2Panel.BackColor = System.Drawing.SystemColors.Control;
			this.div2Panel.Location = new System.Drawing.Point(53, 71);
			this.div2Panel.Name = "div2Panel";
			this.div2Panel.Size = new System.Drawing.Size(144, 1);
			this.div2Panel.TabIndex = 24;
			// 
			// summaryPanel
			// 
			this.summaryPanel.BackColor = System.Drawing.Color.Transparent;
			this.summaryPanel.Controls.Add(this.summaryLabel);
			this.summaryPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.summaryPanel.Location = new System.Drawing.Point(0, 0);
			this.summaryPanel.Name = "summaryPanel";
			this.summaryPanel.Size = new System.Drawing.Size(252, 66);
			this.summaryPanel.TabIndex = 30;
			// 
			// summaryLabel
			// 
			this.summaryLabel.BackColor = System.Drawing.Color.Transparent;
			this.summaryLabel.Location = new System.Drawing.Point(11, 6);
			this.summaryLabel.Name = "summaryLabel";
			this.summaryLabel.Size = new System.Drawing.Size(229, 30);
			this.summaryLabel.TabIndex = 30;
			this.summaryLabel.Text = "[SUMMARY]";
			// 
			// showHelpFileLinkLabel
			// 
			this.showHelpFileLinkLabel.ActiveLinkColor = System.Drawing.Color.FromArgb(0, 102, 204);
			this.showHelpFileLinkLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.showHelpFileLinkLabel.DisabledLinkColor = System.Drawing.Color.FromArgb(0, 102, 204);
			this.showHelpFileLinkLabel.LinkColor = System.Drawing.Color.FromArgb(0, 102, 204);
			this.showHelpFileLinkLabel.Location = new System.Drawing.Point(26, 394);
			this.showHelpFileLinkLabel.Name = "showHelpFileLinkLabel";
			this.showHelpFileLinkLabel.Size = new System.Drawing.Size(222, 28);
			this.showHelpFileLinkLabel.TabIndex = 14;
			this.showHelpFileLinkLabel.TabStop = true;
			this.showHelpFileLinkLabel.Text = "Click to read help topics for collection items.";
			this.showHelpFileLinkLabel.VisitedLinkColor = System.Drawing.Color.FromArgb(0, 102, 204);
			this.showHelpFileLinkLabel.Click += new System.EventHandler(this.showHelpFileLinkLabel_Click);
			// 
			// helpFilePictureBox
			// 
			this.helpFilePictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.helpFilePictureBox.Image = ((System.Drawing.Image)(resources.GetObject("helpFilePictureBox.Image")));
			this.helpFilePictureBox.Location = new System.Drawing.Point(7, 400);
			this.helpFilePictureBox.Name = "helpFilePictureBox";
			this.helpFilePictureBox.Size = new System.Drawing.Size(16, 16);
			this.helpFilePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.helpFilePictureBox.TabIndex = 12;
			this.helpFilePictureBox.TabStop = false;
			// 
			// headerExplorerBar
			// 
			this.headerExplorerBar.BackgroundFormatStyle.Alpha = 0;
			this.headerExplorerBar.BackgroundFormatStyle.BackColor = System.Drawing.Color.White;
			this.headerExplorerBar.BackgroundFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(240, 237, 224);
			this.headerExplorerBar.BackgroundFormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.Vertical;
			this.headerExplorerBar.BorderStyle = Janus.Windows.ExplorerBar.BorderStyle.None;
			this.headerExplorerBar.Controls.Add(this.overviewCreatorName2Label);
			this.headerExplorerBar.Controls.Add(this.overviewCreatorName1Label);
			this.headerExplorerBar.Controls.Add(this.overviewItemAddDate2Label);
			this.headerExplorerBar.Controls.Add(this.overviewItemAddDate1Label);
			this.headerExplorerBar.Controls.Add(this.headerPictureBox);
			this.headerExplorerBar.Dock = System.Windows.Forms.DockStyle.Top;
			this.headerExplorerBar.ItemsStateStyles.HotFormatStyle.FontUnderline = Janus.Windows.ExplorerBar.TriState.False;
			this.headerExplorerBar.Location = new System.Drawing.Point(0, 0);
			this.headerExplorerBar.Name = "headerExplorerBar";
			this.headerExplorerBar.Selectable = false;
			this.headerExplorerBar.ShowGroupBorder = false;
			this.headerExplorerBar.ShowToolTips = false;
			this.headerExplorerBar.Size = new System.Drawing.Size(252, 49);
			this.headerExplorerBar.TabIndex = 119;
			this.headerExplorerBar.Text = "explorerBar2";
			this.headerExplorerBar.ThemedAreas = Janus.Windows.ExplorerBar.ThemedArea.None;
			// 
			// overviewCreatorName2Label
			// 
			this.overviewCreatorName2Label.BackColor = System.Drawing.Color.Transparent;
			this.overviewCreatorName2Label.ForeColor = System.Drawing.Color.FromArgb(0, 102, 204);
			this.overviewCreatorName2Label.Location = new System.Drawing.Point(71, 19);
			this.overviewCreatorName2Label.Name = "overviewCreatorName2Label";
			this.overviewCreatorName2Label.Size = new System.Drawing.Size(115, 24);
			this.overviewCreatorName2Label.TabIndex = 9;
			this.overviewCreatorName2Label.Text = "[CREATOR]";
			// 
			// overviewCreatorName1Label
			// 
			this.overviewCreatorName1Label.BackColor = System.Drawing.Color.Transparent;
			this.overviewCreatorName1Label.Location = new System.Drawing.Point(47, 19);
			this.overviewCreatorName1Label.Name = "overviewCreatorName1Label";
			this.overviewCreatorName1Label.Size = new System.Drawing.Size(29, 13);
			this.overviewCreatorName1Label.TabIndex = 8;
			this.overviewCreatorName1Label.Text = "By:";
			// 
			// overviewItemAddDate2Label
			// 
			this.overviewItemAddDate2Label.BackColor = System.Drawing.Color.Transparent;
			this.overviewItemAddDate2Label.ForeColor = System.Drawing.Color.FromArgb(0, 102, 204);
			this.overviewItemAddDate2Label.Location = new System.Drawing.Point(109, 4);
			this.overviewItemAddDate2Label.Name = "overviewItemAddDate2Label";
			this.overviewItemAddDate2Label.Size = new System.Drawing.Size(73, 13);
			this.overviewItemAddDate2Label.TabIndex = 7;
			this.overviewItemAddDate2Label.Text = "[DATE]";
			// 
			// overviewItemAddDate1Label
			// 
			this.overviewItemAddDate1Label.BackColor = System.Drawing.Color.Transparent;
			this.overviewItemAddDate1Label.Location = new System.Drawing.Point(47, 4);
			this.overviewItemAddDate1Label.Name = "overviewItemAddDate1Label";
			this.overviewItemAddDate1Label.Size = new System.Drawing.Size(66, 13);
			this.overviewItemAddDate1Label.TabIndex = 6;
			this.overviewItemAddDate1Label.Text = "Added on:";
			// 
			// headerPictureBox
			// 
			this.headerPictureBox.BackColor = System.Drawing.Color.Transparent;
			this.headerPictureBox.Location = new System.Drawing.Point(9, 5);
			this.headerPictureBox.Name = "headerPictureBox";
			this.headerPictureBox.Size = new System.Drawing.Size(32, 32);
			this.headerPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.headerPictureBox.TabIndex = 4;
			this.headerPictureBox.TabStop = false;
			// 
			// overviewBusyPictureBox
			// 
			this.overviewBusyPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
			this.overviewBusyPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("overviewBusyPictureBox.Image")));
			this.overviewBusyPictureBox.Location = new System.Drawing.Point(33, 150);
			this.overviewBusyPictureBox.Name = "overviewBusyPictureBox";
			this.overviewBusyPictureBox.Size = new System.Drawing.Size(197, 50);
			this.overviewBusyPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.overviewBusyPictureBox.TabIndex = 154;
			this.overviewBusyPictureBox.TabStop = false;
			// 
			// relatedItemsUIPanel
			// 
			this.relatedItemsUIPanel.InnerContainer = this.uiPanel2Container;
			this.relatedItemsUIPanel.Location = new System.Drawing.Point(0, 0);
			this.relatedItemsUIPanel.Name = "relatedItemsUIPanel";
			this.relatedItemsUIPanel.Size = new System.Drawing.Size(254, 504);
			this.relatedItemsUIPanel.TabIndex = 4;
			this.relatedItemsUIPanel.Text = "Related Items";
			// 
			// uiPanel2Container
			// 
			this.uiPanel2Container.Controls.Add(this.collectionItemRelatedItemsListControl);
			this.uiPanel2Container.Location = new System.Drawing.Point(1, 23);
			this.uiPanel2Container.Name = "uiPanel2Container";
			this.uiPanel2Container.Size = new System.Drawing.Size(252, 480);
			this.uiPanel2Container.TabIndex = 0;
			// 
			// collectionItemRelatedItemsListControl
			// 
			this.collectionItemRelatedItemsListControl.BackColor = System.Drawing.Color.Transparent;
			this.collectionItemRelatedItemsListControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.collectionItemRelatedItemsListControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.collectionItemRelatedItemsListControl.Location = new System.Drawing.Point(0, 0);
			this.collectionItemRelatedItemsListControl.Name = "collectionItemRelatedItemsListControl";
			this.collectionItemRelatedItemsListControl.Size = new System.Drawing.Size(252, 480);
			this.collectionItemRelatedItemsListControl.TabIndex = 0;
			// 
			// favoritesUIPanel
			// 
			this.favoritesUIPanel.InnerContainer = this.uiPanel3Container;
			this.favoritesUIPanel.Location = new System.Drawing.Point(0, 0);
			this.favoritesUIPanel.Name = "favoritesUIPanel";
			this.favoritesUIPanel.Size = new System.Drawing.Size(254, 504);
			this.favoritesUIPanel.TabIndex = 4;
			this.favoritesUIPanel.Text = "Favorites";
			// 
			// uiPanel3Container
			// 
			this.uiPanel3Container.Controls.Add(this.favoritesListControl);
			this.uiPanel3Container.Location = new System.Drawing.Point(1, 23);
			this.uiPanel3Container.Name = "uiPanel3Container";
			this.uiPanel3Container.Size = new System.Drawing.Size(252, 480);
			this.uiPanel3Container.TabIndex = 0;
			// 
			// favoritesListControl
			// 
			this.favoritesListControl.BackColor = System.Drawing.SystemColors.Window;
			this.favoritesListControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.favoritesListControl.Location = new System.Drawing.Point(0, 0);
			this.favoritesListControl.Name = "favoritesListControl";
			this.favoritesListControl.Size = new System.Drawing.Size(252, 480);
			this.favoritesListControl.TabIndex = 0;
			// 
			// tasksUIPanel
			// 
			this.tasksUIPanel.InnerContainer = this.tasksUIPanelContainer;
			this.tasksUIPanel.Location = new System.Drawing.Point(0, 0);
			this.tasksUIPanel.Name = "tasksUIPanel";
			this.tasksUIPanel.Size = new System.Drawing.Size(254, 504);
			this.tasksUIPanel.TabIndex = 4;
			this.tasksUIPanel.Text = "Tasks";
			// 
			// tasksUIPanelContainer
			// 
			this.tasksUIPanelContainer.Controls.Add(this.toDoListControl);
			this.tasksUIPanelContainer.Location = new System.Drawing.Point(1, 23);
			this.tasksUIPanelContainer.Name = "tasksUIPanelContainer";
			this.tasksUIPanelContainer.Size = new System.Drawing.Size(252, 480);
			this.tasksUIPanelContainer.TabIndex = 0;
			// 
			// toDoListControl
			// 
			this.toDoListControl.BackColor = System.Drawing.SystemColors.Window;
			this.toDoListControl.Dock = System.Windows.Forms.DockStyle.Fill;
			this.toDoListControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.toDoListControl.Location = new System.Drawing.Point(0, 0);
			this.toDoListControl.Name = "toDoListControl";
			this.toDoListControl.Size = new System.Drawing.Size(252, 480);
			this.toDoListControl.TabIndex = 0;
			// 
			// overviewBackgroundWorker
			// 
			this.overviewBackgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_DoWork);
			this.overviewBackgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_RunWorkerCompleted);
			// 
			// imageList
			// 
			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList.Images.SetKeyName(0, "book.png");
			this.imageList.Images.SetKeyName(1, "CD.png");
			this.imageList.Images.SetKeyName(2, "DVD.png");
			// 
			// uiPanel1
			// 
			this.uiPanel1.Location = new System.Drawing.Point(3, 3);
			this.uiPanel1.Name = "uiPanel1";
			this.uiPanel1.Size = new System.Drawing.Size(200, 256);
			this.uiPanel1.TabIndex = 4;
			this.uiPanel1.Text = "Panel 1";
			// 
			// uiPanel2
			// 
			this.uiPanel2.Location = new System.Drawing.Point(3, 3);
			this.uiPanel2.Name = "uiPanel2";
			this.uiPanel2.Size = new System.Drawing.Size(200, 256);
			this.uiPanel2.TabIndex = 4;
			this.uiPanel2.Text = "Panel 2";
			// 
			// CollectionItemTaskControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.rootPanel);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "CollectionItemTaskControl";
			this.Size = new System.Drawing.Size(260, 510);
			((System.ComponentModel.ISupportInitialize)(this.uiPanelManager)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rootPanel)).EndInit();
			this.rootPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.overviewUIPanel)).EndInit();
			this.overviewUIPanel.ResumeLayout(false);
			this.uiPanel1Container.ResumeLayout(false);
			this.overviewBackgroundPanel.ResumeLayout(false);
			this.overviewPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.overviewExplorerBar)).EndInit();
			this.overviewExplorerBar.ResumeLayout(false);
			this.overviewExplorerBar.PerformLayout();
			this.ratingPanel.ResumeLayout(false);
			this.ratingPanel.PerformLayout();
			this.usagePanel.ResumeLayout(false);
			this.loansPanel.ResumeLayout(false);
			this.shortcutsPanel.ResumeLayout(false);
			this.shortcutsPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.relatedItemsPictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.favoritesPictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.todoPictureBox)).EndInit();
			this.summaryPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.helpFilePictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.headerExplorerBar)).EndInit();
			this.headerExplorerBar.ResumeLayout(false);
			this.headerExplorerBar.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.headerPictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.overviewBusyPictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.relatedItemsUIPanel)).EndInit();
			this.relatedItemsUIPanel.ResumeLayout(false);
			this.uiPanel2Container.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.favoritesUIPanel)).EndInit();
			this.favoritesUIPanel.ResumeLayout(false);
			this.uiPanel3Container.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.tasksUIPanel)).EndInit();
			this.tasksUIPanel.ResumeLayout(false);
			this.tasksUIPanelContainer.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.uiPanel1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.uiPanel2)).EndInit();
			this.ResumeLayout(false);
		}
		#endregion
	}
}
