/*
 * Shows a collapsible block of database statistics. On refresh it hides the figures and shows a
 * busy image, then runs one count query per figure on a BackgroundWorker thread and stores each
 * result in a private field. Back on the UI thread it formats those fields into the labels. The
 * worker writes the count fields in DoRefresh and only RefreshComplete reads them, which works
 * because RunWorkerCompleted fires after DoWork has returned. Refresh is the single entry point
 * and ignores calls while a run is in progress, and expanding or collapsing only changes the
 * control's Height and the toggle arrow.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace LE
{
	public class CollectionSummaryStatisticsControl : UserControl
	{
		#region Constants

		/// <summary>
		/// Each template takes either the count or TEXT_EMPTY in its {0}, so a zero count reads as
		/// "No Collection Item(s)." rather than "0 Collection Item(s).".
		/// </summary>
		private const string TEXT_ITEMCOUNT = "{0} Collection Item(s).";
		private const string TEXT_COLLECTIONCOUNT = "{0} Collection(s).";
		private const string TEXT_ACTIVEUSERS = "{0} active user(s).";
		private const string TEXT_INACTIVEUSERS = "{0} inactive user(s).";
		private const string TEXT_CATEGORIES = "{0} categories.";
		private const string TEXT_LOANS = "{0} loan(s).";
		private const string TEXT_OVERDUELOANS = "{0} overdue loan(s).";
		private const string TEXT_TODOITEM = "You have {0} todo item(s).";
		/// <summary>
		/// RefreshComplete picks the form from the exact overdue count: 1 uses the singular
		/// template below, 2 or more uses this one, and 0 leaves the label blank.
		/// </summary>
		private const string TEXT_OVERDUETODOITEM = "({0} are now overdue)";
		private const string TEXT_SINGLEOVERDUETODOITEM = "({0} is now overdue)";
		private const string TEXT_LASTBACKEDUP = "Backup {0} days ago.";
		private const string TEXT_LASTBACKEDUP2 = "Backed up today.";
		private const string TEXT_EMPTY = "No";

		/// <summary>
		/// Every query aliases its single result column as Count, the field name each Set method
		/// passes to GetFieldAsInt; rows with IsTemplate = 1 are left out of the item total.
		/// </summary>
		private const string SQL_COUNTOFITEMS = " SELECT Count(ID) AS Count FROM CollectionItem\r\n" +
			" WHERE IsTemplate = 0";

		private const string SQL_COUNTOFCOLLECTIONS = " SELECT Count(ID) AS Count FROM Collection";

		/// <summary>
		/// A NULL IsActive counts as active, so together the active and inactive totals cover every
		/// user row.
		/// </summary>
		private const string SQL_COUNTOFACTIVEUSERS = " SELECT Count(ID) AS Count FROM [User]\r\n" +
			" WHERE IsActive = 1 OR IsActive IS NULL";

		private const string SQL_COUNTOFINACTIVEUSERS = " SELECT Count(ID) AS Count FROM [User]\r\n" +
			" WHERE IsActive = 0";

		private const string SQL_COUNTOFCATEGORIES = " SELECT Count(ID) AS Count FROM Category";

		private const string SQL_COUNTOFLOANS = " SELECT Count(ID) AS Count FROM UserTransaction\r\n" +
			" WHERE Type = 'LOAN' AND ReturnedDate IS NULL";


		private const string SQL_COUNTOFOVERDUELOANS = " SELECT Count(ID) AS Count FROM UserTransaction\r\n" +
			" WHERE Type = 'LOAN' AND ReturnedDate IS NULL\r\n" +
			" AND DueDate <= @DATE";

		private const string SQL_COUNTOFTODOS = " SELECT Count(ID) AS Count FROM ToDo\r\n" +
			" WHERE UserID = @USERID";

		/// <summary>
		/// Unlike SQL_COUNTOFTODOS, which counts all of the user's to-dos, this query counts only
		/// those not yet complete.
		/// </summary>
		private const string SQL_COUNTOFOVERDUETODOS = " SELECT Count(ID) AS Count FROM ToDo\r\n" +
			" WHERE UserID = @USERID\r\n" +
			" AND DueDate <= @DATE\r\n" +
			" AND IsComplete = 0";

		#endregion

		#region Class Scope Declarations

		private Janus.Windows.ExplorerBar.ExplorerBar explorerBar;
		private Label headerLabel;
		private Label summaryHeaderLabel;
		private PictureBox togglePictureBox;
		private ImageList imageList;
		private Label itemCountLabel;
		private PictureBox busyPictureBox;
		private BackgroundWorker backgroundWorker;
		private Label activeUsersLabel;
		private Label inactiveUsersLabel;
		private Label collectionsLabel;
		private Label categoriesLabel;
		private Label loansLabel;
		private Label overdueLabel;
		private Label todosLabel;
		private Label overdueToDos;
		private Label lastBackedUpLabel;

		/// <summary>
		/// expanded picks the branch ToggleControls takes, and expandedHeight keeps the designer
		/// height so that a collapse can be undone.
		/// </summary>
		private bool expanded;
		private int expandedHeight;

		/// <summary>
		/// The Set methods write these on the worker thread and RefreshComplete reads them on the
		/// UI thread; each keeps the previous run's value until it is overwritten.
		/// </summary>
		private int countOfItems;
		private int countOfCollections;
		private int countOfActiveUsers;
		private int countOfInActiveUsers;
		private int countOfCategories;
		private int countOfLoans;
		private int countOfOverdueLoans;
		private int countOfToDos;
		private int countOfOverdueToDos;
		private DateTime lastBackedUp;

		private System.ComponentModel.IContainer components = null;

		#endregion
		
		#region Clean Up Methods...

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#endregion

		#region Windows Form Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CollectionSummaryStatisticsControl));
			this.explorerBar = new Janus.Windows.ExplorerBar.ExplorerBar();
			this.summaryHeaderLabel = new System.Windows.Forms.Label();
			this.headerLabel = new System.Windows.Forms.Label();
			this.togglePictureBox = new System.Windows.Forms.PictureBox();
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.itemCountLabel = new System.Windows.Forms.Label();
			this.busyPictureBox = new System.Windows.Forms.PictureBox();
			this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
			this.activeUsersLabel = new System.Windows.Forms.Label();
			this.inactiveUsersLabel = new System.Windows.Forms.Label();
			this.collectionsLabel = new System.Windows.Forms.Label();
			this.categoriesLabel = new System.Windows.Forms.Label();
			this.loansLabel = new System.Windows.Forms.Label();
			this.overdueLabel = new System.Windows.Forms.Label();
			this.todosLabel = new System.Windows.Forms.Label();
			this.overdueToDos = new System.Windows.Forms.Label();
			this.lastBackedUpLabel = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.explorerBar)).BeginInit();
			this.explorerBar.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.togglePictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.busyPictureBox)).BeginInit();
			this.SuspendLayout();
			// 
			// explorerBar
			// 
			this.explorerBar.BackgroundFormatStyle.Alpha = 0;
			this.explorerBar.BackgroundFormatStyle.BackColor = System.Drawing.Color.CornflowerBlue;
			this.explorerBar.BackgroundFormatStyle.BackColorGradient = System.Drawing.Color.White;
			this.explorerBar.BackgroundFormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.ForwardDiagonal;
			this.explorerBar.BackgroundFormatStyle.Blend = 0.85F;
			this.explorerBar.BackgroundFormatStyle.BlendGradient = 1F;
			this.explorerBar.BorderStyle = Janus.Windows.ExplorerBar.BorderStyle.FixedSingle;
			this.explorerBar.Controls.Add(this.summaryHeaderLabel);
			this.explorerBar.Controls.Add(this.headerLabel);
			this.explorerBar.Controls.Add(this.togglePictureBox);
			this.explorerBar.Dock = System.Windows.Forms.DockStyle.Top;
			this.explorerBar.FlatBorderColor = System.Drawing.SystemColors.ControlLight;
			this.explorerBar.ItemsStateStyles.HotFormatStyle.FontUnderline = Janus.Windows.ExplorerBar.TriState.True;
			this.explorerBar.Location = new System.Drawing.Point(0, 0);
			this.explorerBar.Name = "explorerBar";
			this.explorerBar.Selectable = false;
			this.explorerBar.ShowGroupBorder = false;
			this.explorerBar.ShowToolTips = false;
			this.explorerBar.Size = new System.Drawing.Size(371, 36);
			this.explorerBar.TabIndex = 144;
			this.explorerBar.Text = "explorerBar6";
			this.explorerBar.ThemedAreas = Janus.Windows.ExplorerBar.ThemedArea.None;
			// 
			// summaryHeaderLabel
			// 
			this.summaryHeaderLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.summaryHeaderLabel.BackColor = System.Drawing.Color.Transparent;
			this.summaryHeaderLabel.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.summaryHeaderLabel.ForeColor = System.Drawing.Color.Black;
			this.summaryHeaderLabel.Location = new System.Drawing.Point(171, 9);
			this.summaryHeaderLabel.Name = "summaryHeaderLabel";
			this.summaryHeaderLabel.Size = new System.Drawing.Size(78, 18);
			this.summaryHeaderLabel.TabIndex = 127;
			this.summaryHeaderLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// headerLabel
			// 
			this.headerLabel.AutoSize = true;
			this.headerLabel.BackColor = System.Drawing.Color.Transparent;
			this.headerLabel.Font = new System.Drawing.Font("Calibri", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.headerLabel.ForeColor = System.Drawing.Color.Black;
			this.headerLabel.Location = new System.Drawing.Point(6, -1);
			this.headerLabel.Name = "headerLabel";
			this.headerLabel.Size = new System.Drawing.Size(112, 33);
			this.headerLabel.TabIndex = 6;
			this.headerLabel.Text = "Statistics";
			// 
			// togglePictureBox
			// 
			this.togglePictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.togglePictureBox.BackColor = System.Drawing.Color.Transparent;
			this.togglePictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
			this.togglePictureBox.Image = ((System.Drawing.Image)(resources.GetObject("togglePictureBox.Image")));
			this.togglePictureBox.Location = new System.Drawing.Point(351, 11);
			this.togglePictureBox.Name = "togglePictureBox";
			this.togglePictureBox.Size = new System.Drawing.Size(16, 16);
			this.togglePictureBox.TabIndex = 161;
			this.togglePictureBox.TabStop = false;
			this.togglePictureBox.Click += new System.EventHandler(this.togglePictureBox_Click);
			// 
			// imageList
			// 
			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList.Images.SetKeyName(0, "Down_arrow.PNG");
			this.imageList.Images.SetKeyName(1, "Right_arrow.PNG");
			// 
			// itemCountLabel
			// 
			this.itemCountLabel.AutoSize = true;
			this.itemCountLabel.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.itemCountLabel.ForeColor = System.Drawing.Color.Black;
			this.itemCountLabel.Location = new System.Drawing.Point(7, 42);
			this.itemCountLabel.Name = "itemCountLabel";
			this.itemCountLabel.Size = new System.Drawing.Size(114, 16);
			this.itemCountLabel.TabIndex = 149;
			this.itemCountLabel.Text = "Collection Items";
			this.itemCountLabel.Visible = false;
			// 
			// busyPictureBox
			// 
			this.busyPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.busyPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("busyPictureBox.Image")));
			this.busyPictureBox.Location = new System.Drawing.Point(169, 47);
			this.busyPictureBox.Name = "busyPictureBox";
			this.busyPictureBox.Size = new System.Drawing.Size(53, 50);
			this.busyPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.busyPictureBox.TabIndex = 150;
			this.busyPictureBox.TabStop = false;
			this.busyPictureBox.Visible = false;
			// 
			// backgroundWorker
			// 
			this.backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_DoWork);
			this.backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_RunWorkerCompleted);
			// 
			// activeUsersLabel
			// 
			this.activeUsersLabel.AutoSize = true;
			this.activeUsersLabel.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.activeUsersLabel.ForeColor = System.Drawing.Color.Black;
			this.activeUsersLabel.Location = new System.Drawing.Point(179, 42);
			this.activeUsersLabel.Name = "activeUsersLabel";
			this.activeUsersLabel.Size = new System.Drawing.Size(91, 16);
			this.activeUsersLabel.TabIndex = 151;
			this.activeUsersLabel.Text = "Active Users";
			this.activeUsersLabel.Visible = false;
			// 
			// inactiveUsersLabel
			// 
			this.inactiveUsersLabel.AutoSize = true;
			this.inactiveUsersLabel.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.inactiveUsersLabel.ForeColor = System.Drawing.Color.Black;
			this.inactiveUsersLabel.Location = new System.Drawing.Point(179, 61);
			this.inactiveUsersLabel.Name = "inactiveUsersLabel";
			this.inactiveUsersLabel.Size = new System.Drawing.Size(102, 16);
			this.inactiveUsersLabel.TabIndex = 152;
			this.inactiveUsersLabel.Text = "Inactive users";
			this.inactiveUsersLabel.Visible = false;
			// 
			// collectionsLabel
			// 
			this.collectionsLabel.AutoSize = true;
			this.collectionsLabel.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.collectionsLabel.ForeColor = System.Drawing.Color.Black;
			this.collectionsLabel.Location = new System.Drawing.Point(6, 61);
			this.collectionsLabel.Name = "collectionsLabel";
			this.collectionsLabel.Size = new System.Drawing.Size(79, 16);
			this.collectionsLabel.TabIndex = 153;
			this.collectionsLabel.Text = "Collections";
			this.collectionsLabel.Visible = false;
			// 
			// categoriesLabel
			// 
			this.categoriesLabel.AutoSize = true;
			this.categoriesLabel.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.categoriesLabel.ForeColor = System.Drawing.Color.Black;
			this.categoriesLabel.Location = new System.Drawing.Point(6, 80);
			this.categoriesLabel.Name = "categoriesLabel";
			this.categoriesLabel.Size = new System.Drawing.Size(78, 16);
			this.categoriesLabel.TabIndex = 154;
			this.categoriesLabel.Text = "Categories";
			this.categoriesLabel.Visible = false;
			// 
			// loansLabel
			// 
			this.loansLabel.AutoSize = true;
			this.loansLabel.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.loansLabel.ForeColor = System.Drawing.Color.Black;
			this.loansLabel.Location = new System.Drawing.Point(350, 42);
			this.loansLabel.Name = "loansLabel";
			this.loansLabel.Size = new System.Drawing.Size(46, 16);
			this.loansLabel.TabIndex = 155;
			this.loansLabel.Text = "Loans";
			this.loansLabel.Visible = false;
			// 
			// overdueLabel
			// 
			this.overdueLabel.AutoSize = true;
			this.overdueLabel.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.overdueLabel.ForeColor = System.Drawing.Color.Black;
			this.overdueLabel.Location = new System.Drawing.Point(350, 61);
			this.overdueLabel.Name = "overdueLabel";
			this.overdueLabel.Size = new System.Drawing.Size(106, 16);
			this.overdueLabel.TabIndex = 156;
			this.overdueLabel.Text = "Overdue Loans";
			this.overdueLabel.Visible = false;
			// 
			// todosLabel
			// 
			this.todosLabel.AutoSize = true;
			this.todosLabel.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.todosLabel.ForeColor = System.Drawing.Color.Black;
			this.todosLabel.Location = new System.Drawing.Point(179, 80);
			this.todosLabel.Name = "todosLabel";
			this.todosLabel.Size = new System.Drawing.Size(49, 16);
			this.todosLabel.TabIndex = 157;
			this.todosLabel.Text = "ToDos";
			this.todosLabel.Visible = false;
			// 
			// overdueToDos
			// 
			this.overdueToDos.AutoSize = true;
			this.overdueToDos.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.overdueToDos.ForeColor = System.Drawing.Color.IndianRed;
			this.overdueToDos.Location = new System.Drawing.Point(179, 99);
			this.overdueToDos.Name = "overdueToDos";
			this.overdueToDos.Size = new System.Drawing.Size(109, 16);
			this.overdueToDos.TabIndex = 158;
			this.overdueToDos.Text = "Overdue ToDos";
			this.overdueToDos.Visible = false;
			// 
			// lastBackedUpLabel
			// 
			this.lastBackedUpLabel.AutoSize = true;
			this.lastBackedUpLabel.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lastBackedUpLabel.ForeColor = System.Drawing.Color.IndianRed;
			this.lastBackedUpLabel.Location = new System.Drawing.Point(350, 99);
			this.lastBackedUpLabel.Name = "lastBackedUpLabel";
			this.lastBackedUpLabel.Size = new System.Drawing.Size(114, 16);
			this.lastBackedUpLabel.TabIndex = 159;
			this.lastBackedUpLabel.Text = "Last Backed up.";
			this.lastBackedUpLabel.Visible = false;
			// 
			// CollectionSummaryStatisticsControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.Transparent;
			this.Controls.Add(this.lastBackedUpLabel);
			this.Controls.Add(this.overdueToDos);
			this.Controls.Add(this.todosLabel);
			this.Controls.Add(this.overdueLabel);
			this.Controls.Add(this.loansLabel);
			this.Controls.Add(this.categoriesLabel);
			this.Controls.Add(this.collectionsLabel);
			this.Controls.Add(this.inactiveUsersLabel);
			this.Controls.Add(this.activeUsersLabel);
			this.Controls.Add(this.itemCountLabel);
			this.Controls.Add(this.explorerBar);
			this.Controls.Add(this.busyPictureBox);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "CollectionSummaryStatisticsControl";
			this.Size = new System.Drawing.Size(371, 121);
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.CollectionSummaryStatisticsControl_KeyUp);
			((System.ComponentModel.ISupportInitialize)(this.explorerBar)).EndInit();
			this.explorerBar.ResumeLayout(false);
			this.explorerBar.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.togglePictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.busyPictureBox)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#region Constructors...
		
		/// <summary>
		/// Standard constructor - initialize components...
		/// </summary>
		public CollectionSummaryStatisticsControl() : base()
		{
			//Standard designer setup...
			InitializeComponent();
			
			//Class scope set-up...
			this.expanded = true;
			// Height is read after InitializeComponent, so expandedHeight holds the designer size
			// of 121 pixels.
			this.expandedHeight = this.Height;
			// Because expanded is true, this sets the down arrow and leaves the height at 121; no
			// data is loaded until Refresh or Open is called.
			this.ToggleControls();
		}

		#endregion

		#region Private Event Handling Methods...

		/// <summary>
		/// Toggle Expand-Collapse...
		/// </summary>
		private void togglePictureBox_Click(object sender, EventArgs e)
		{
			//Toggle...
			expanded = !expanded;

			//Readjust the form...
			this.ToggleControls();
		}


		/// <summary>
		/// Only the F5 key reaches Refresh, and because the call is made through this class it
		/// binds to the hiding Refresh below rather than to Control.Refresh.
		/// </summary>
		private void CollectionSummaryStatisticsControl_KeyUp(object sender, KeyEventArgs e)
		{
			//F5...Refresh MUST BE HERE!!!!
			if(e.KeyCode == System.Windows.Forms.Keys.F5) this.Refresh();

		}


		/// <summary>
		/// Perform the retrieval at the DoWork method...
		/// </summary>
		private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			//Quit if designing...
			if(Helper.IsDesigning()) return;

			// Runs on a thread-pool thread, so DoRefresh and the Set methods must not touch any
			// control.
			DoRefresh();
		}


		private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// Runs after DoWork has returned, on the thread that started the worker, which is why
			// the labels can be updated here.
			if(e.Error != null)
			{
				busyPictureBox.Visible = false;
				MessageBox.Show(this, e.Error.Message, headerLabel.Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
				return;
			}
			RefreshComplete();
		}

		#endregion

		#region Class Scope Methods...

		/// <summary>
		/// Assumes that the user has control over the event...
		/// </summary>
		public void Open()
		{
			//Start working...
			this.Refresh();
		}


		/// <summary>
		/// Ajust the sizing and imaging accordingly...
		/// </summary>
		private void ToggleControls()
		{
			if(expanded)
			{
				togglePictureBox.Image = imageList.Images[0];
				this.Height = expandedHeight;
			}
			else
			{
				togglePictureBox.Image = imageList.Images[1];
				// The collapsed height is the explorer bar plus one pixel (36 + 1 = 37), which
				// leaves only the header row visible.
				this.Height = explorerBar.Height + 1;
			}
		}


		/// <summary>
		/// Declared with new, so it hides Control.Refresh only when called through this type; a
		/// caller holding a Control reference gets a plain repaint instead.
		/// </summary>
		public new void Refresh()
		{
			if(Helper.IsDesigning()) return;
			// A refresh requested while one is running is dropped, not queued, so RunWorkerAsync
			// is never called on a busy worker, which would throw.
			if(backgroundWorker.IsBusy) return;

			// RefreshBegin must run before RunWorkerAsync so that the old figures are hidden and
			// the busy image shows while the queries run.
			RefreshBegin();
			backgroundWorker.RunWorkerAsync();
		}

		#endregion

		#region Methods With Threaded Awareness...

		/// <summary>
		/// Make all controls visually unavailable...
		/// </summary>
		private void RefreshBegin()
		{
			//Hide...
			itemCountLabel.Visible = false;
			collectionsLabel.Visible = false;
			activeUsersLabel.Visible = false;
			inactiveUsersLabel.Visible = false;
			categoriesLabel.Visible = false;
			loansLabel.Visible = false;
			overdueLabel.Visible = false;
			todosLabel.Visible = false;
			overdueToDos.Visible = false;
			lastBackedUpLabel.Visible = false;
			busyPictureBox.Visible = true;
		}


		/// <summary>
		/// Refresh executed in valid thread...
		/// </summary>
		private void DoRefresh()
		{
			// Runs the queries one after another on the worker thread, and with ten 75 ms pauses
			// each refresh takes at least 750 ms. If one query throws, the remaining steps are
			// skipped and the exception is passed on to RunWorkerCompleted.
			SetCountOfCollectionItems();
			SetCountOfCollections();
			SetCountOfCActiveUsers();
			SetCountOfInActiveUsers();
			SetCountOfCategories();
			SetCountOfLoans();
			SetCountOfOverdueLoans();
			SetCountOfToDos();
			SetCountOfOverdueToDos();
			SetLastBackedUpDate();
		}


		private void SetCountOfCollectionItems()
		{
			// Each Set method creates its own DataObject and disposes it in finally, so the object
			// is released even when the query or the field read throws.
			DataObject dataObj = new DataObject();

			try
			{
				dataObj.OpenSQLCommand("query", SQL_COUNTOFITEMS, "Count");
				this.countOfItems = dataObj.GetFieldAsInt("Count");

				//Hang on a tiny bit...(BackupOnStartUp)
				System.Threading.Thread.Sleep(75);
			}
			finally
			{
				dataObj.Dispose();
			}
		}

		private void SetCountOfCollections()
		{
			DataObject dataObj = new DataObject();

			try
			{
				dataObj.OpenSQLCommand("query", SQL_COUNTOFCOLLECTIONS, "Count");
				this.countOfCollections = dataObj.GetFieldAsInt("Count");

				//Hang on a tiny bit...(BackupOnStartUp)
				System.Threading.Thread.Sleep(75);
			}
			finally
			{
				dataObj.Dispose();
			}
		}

		private void SetCountOfCActiveUsers()
		{
			DataObject dataObj = new DataObject();

			try
			{
				dataObj.OpenSQLCommand("query", SQL_COUNTOFACTIVEUSERS, "Count");
				this.countOfActiveUsers = dataObj.GetFieldAsInt("Count");

				//Hang on a tiny bit...(BackupOnStartUp)
				System.Threading.Thread.Sleep(75);
			}
			finally
			{
				dataObj.Dispose();
			}
		}

		private void SetCountOfInActiveUsers()
		{
			DataObject dataObj = new DataObject();

			try
			{
				dataObj.OpenSQLCommand("query", SQL_COUNTOFINACTIVEUSERS, "Count");
				this.countOfInActiveUsers = dataObj.GetFieldAsInt("Count");

				//Hang on a tiny bit...(BackupOnStartUp)
				System.Threading.Thread.Sleep(75);
			}
			finally
			{
				dataObj.Dispose();
			}
		}


		private void SetCountOfCategories()
		{
			DataObject dataObj = new DataObject();

			try
			{
				dataObj.OpenSQLCommand("query", SQL_COUNTOFCATEGORIES, "Count");
				this.countOfCategories = dataObj.GetFieldAsInt("Count");

				//Hang on a tiny bit...(BackupOnStartUp)
				System.Threading.Thread.Sleep(75);
			}
			finally
			{
				dataObj.Dispose();
			}
		}

		private void SetCountOfLoans()
		{
			DataObject dataObj = new DataObject();

			try
			{
				dataObj.OpenSQLCommand("query", SQL_COUNTOFLOANS, "Count");
				this.countOfLoans = dataObj.GetFieldAsInt("Count");

				//Hang on a tiny bit...(BackupOnStartUp)
				System.Threading.Thread.Sleep(75);
			}
			finally
			{
				dataObj.Dispose();
			}
		}

		private void SetCountOfOverdueLoans()
		{
			DataObject dataObj = new DataObject();

			try
			{
				//Build Protion of the SQL...
				var sql = SQL_COUNTOFOVERDUELOANS;


				//default value is the current full date, no time
				DateTime d = Helper.GetMidnightDate(DateTime.Today);
				// The parameter is added before OpenSQLCommand so that the @DATE placeholder in
				// the query has a value when it runs.
				dataObj.AddParameter("@DATE", d);

				dataObj.OpenSQLCommand("query", sql, "Count");
				this.countOfOverdueLoans = dataObj.GetFieldAsInt("Count");

				//Hang on a tiny bit...(BackupOnStartUp)
				System.Threading.Thread.Sleep(75);
			}
			finally
			{
				dataObj.Dispose();
			}
		}

		private void SetCountOfToDos()
		{
			DataObject dataObj = new DataObject();

			try
			{
				var sql = SQL_COUNTOFTODOS;

				//Userized...
				dataObj.AddParameter("@USERID", Security.User.ID);

				dataObj.OpenSQLCommand("query", sql, "Count");
				this.countOfToDos = dataObj.GetFieldAsInt("Count");

				//Hang on a tiny bit...(BackupOnStartUp)
				System.Threading.Thread.Sleep(75);
			}
			finally
			{
				dataObj.Dispose();
			}
		}

		private void SetCountOfOverdueToDos()
		{
			DataObject dataObj = new DataObject();

			try
			{
				var sql = SQL_COUNTOFOVERDUETODOS;

				//default value is the current full date, no time
				DateTime d = Helper.GetMidnightDate(DateTime.Today);

				//Userized...
				dataObj.AddParameter("@USERID", Security.User.ID);
				// Both parameters are needed, because the query filters on the current user and on
				// due dates at or before today.
				dataObj.AddParameter("@DATE", d);

				dataObj.OpenSQLCommand("query", sql, "Count");
				this.countOfOverdueToDos = dataObj.GetFieldAsInt("Count");

				//Hang on a tiny bit...(BackupOnStartUp)
				System.Threading.Thread.Sleep(75);
			}
			finally
			{
				dataObj.Dispose();
			}
		}

		/// <summary>
		/// Runs no query; it only copies the setting into lastBackedUp and pauses like the other
		/// steps.
		/// </summary>
		private void SetLastBackedUpDate()
		{
			//...(BackupOnStartUp)
			lastBackedUp = Setting.User.LastBackupRun.Value;
			System.Threading.Thread.Sleep(75);
		}


		/// <summary>
		/// Resume the Explorerbar make things visible, and update the captions...
		/// </summary>
		private void RefreshComplete()
		{
			// The finally block re-shows the labels and hides the busy image, even when the backup
			// branch returns early.
			try
			{
				//Updates...
				if(this.countOfItems > 0)
					this.itemCountLabel.Text = string.Format(TEXT_ITEMCOUNT, countOfItems);
				else
					this.itemCountLabel.Text = string.Format(TEXT_ITEMCOUNT, TEXT_EMPTY);

				//Updates...
				if(this.countOfCollections > 0)
					this.collectionsLabel.Text = string.Format(TEXT_COLLECTIONCOUNT, countOfCollections);
				else
					this.collectionsLabel.Text = string.Format(TEXT_COLLECTIONCOUNT, TEXT_EMPTY);

				//Updates...
				if(this.countOfActiveUsers > 0)
					this.activeUsersLabel.Text = string.Format(TEXT_ACTIVEUSERS, countOfActiveUsers);
				else
					this.activeUsersLabel.Text = string.Format(TEXT_ACTIVEUSERS, TEXT_EMPTY);

				//Updates...
				if(this.countOfInActiveUsers > 0)
					this.inactiveUsersLabel.Text = string.Format(TEXT_INACTIVEUSERS, countOfInActiveUsers);
				else
					this.inactiveUsersLabel.Text = string.Format(TEXT_INACTIVEUSERS, TEXT_EMPTY);

				//Updates...
				if(this.countOfCategories > 0)
					this.categoriesLabel.Text = string.Format(TEXT_CATEGORIES, countOfCategories);
				else
					this.categoriesLabel.Text = string.Format(TEXT_CATEGORIES, TEXT_EMPTY);

				//Updates...
				if(this.countOfLoans > 0)
					this.loansLabel.Text = string.Format(TEXT_LOANS, countOfLoans);
				else
					this.loansLabel.Text = string.Format(TEXT_LOANS, TEXT_EMPTY);

				//Updates...
				if(this.countOfOverdueLoans > 0)
					this.overdueLabel.Text = string.Format(TEXT_OVERDUELOANS, countOfOverdueLoans);
				else
					this.overdueLabel.Text = string.Format(TEXT_OVERDUELOANS, TEXT_EMPTY);

				//Updates...
				if(this.countOfToDos > 0)
					this.todosLabel.Text = string.Format(TEXT_TODOITEM, countOfToDos);
				else
					this.todosLabel.Text = string.Format(TEXT_TODOITEM, TEXT_EMPTY);

				//Updates...
				if(countOfOverdueToDos == 1) this.overdueToDos.Text = string.Format(TEXT_SINGLEOVERDUETODOITEM, countOfOverdueToDos);
				// Exactly one of these three tests matches. For example, 1 gives "(1 is now
				// overdue)", 3 gives "(3 are now overdue)" and 0 clears the text.
				if(countOfOverdueToDos > 1) this.overdueToDos.Text = string.Format(TEXT_OVERDUETODOITEM, countOfOverdueToDos);
				if(countOfOverdueToDos < 1) this.overdueToDos.Text = string.Empty;

				//Updates...
				TimeSpan t = DateTime.Today - Setting.User.LastBackupRun.Value;

				//No bkp yet...
				if(Setting.User.LastBackupRun.Value.Year <= 2007 && Setting.User.LastBackupRun.Value.Month <= 12)
				{
					// A last backup in 2007 or earlier is treated as no backup yet: the text is
					// cleared and the day count and colour checks below are skipped.
					lastBackedUpLabel.Text = string.Empty;
					return;
				}


				// t.Days counts whole days from the stored backup time to midnight today, so a
				// backup stored at midnight three days ago gives 3 and shows "Backup 3 days ago.".
				if(t.Days > 0)
					lastBackedUpLabel.Text = string.Format(TEXT_LASTBACKEDUP, t.Days.ToString());
				else
					lastBackedUpLabel.Text = TEXT_LASTBACKEDUP2;

				// At seven or more days the label takes overdueToDos' colour (IndianRed from the
				// designer), otherwise overdueLabel's colour, so changing either label's ForeColor
				// changes this one too.
				if(Setting.User.LastBackupRun.Value.AddDays(7) <= DateTime.Today)
					lastBackedUpLabel.ForeColor = overdueToDos.ForeColor;
				else
					lastBackedUpLabel.ForeColor = overdueLabel.ForeColor;
			}
			finally
			{
				//Show..
				busyPictureBox.Visible = false;
				// These labels are shown whatever the counts were. lastBackedUpLabel, hidden by
				// RefreshBegin, is shown only when ShowBackupReminder is set, and the loan labels
				// follow the lending-library setting below.
				itemCountLabel.Visible = true;
				collectionsLabel.Visible = true;
				activeUsersLabel.Visible = true;
				inactiveUsersLabel.Visible = true;
				categoriesLabel.Visible = true;
				loansLabel.Visible = true;
				overdueLabel.Visible = true;
				todosLabel.Visible = true;
				overdueToDos.Visible = true;

				//Not needed by all libraries...
				if(!Setting.Global.IsLendingLibrary)
				{
					// Unless the global setting marks a lending library, the loan figures are
					// hidden again, overriding the lines just above.
					loansLabel.Visible = false;
					overdueLabel.Visible = false;
				}
				else
				{
					loansLabel.Visible = true;
					overdueLabel.Visible = true;
				}

				//Not visible if not enabled....(backuponstartup)
				if(Setting.User.ShowBackupReminder) this.lastBackedUpLabel.Visible = true;
			}
		}

		//Emit...
		private string EncloseDateString(string date)
		{
			// Wraps the given text in single quotes, so "abc" becomes "'abc'".
			return "'" + date + "'";
		}
		#endregion
	}
}
