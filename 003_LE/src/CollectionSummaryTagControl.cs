/*
 * Shows the five most counted keywords, categories or artists as labels in a small panel, and
 * fetches them without blocking the UI. A reload clears the labels and shows a busy image. A
 * BackgroundWorker then runs the query for the current Types value and stores up to five words in
 * string fields. Once the worker finishes, those words are copied into the labels and tooltips.
 * Open must run first to choose the starting list, and NextType cycles through the lists and
 * reloads.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LE
{
	public class CollectionSummaryTagControl : System.Windows.Forms.UserControl
	{
		//========================================================================
		// Private Constants
		//========================================================================
		#region "Private Constants"

		private const string TEXT_ITEM = "Top Keywords";
		/// <summary>
		/// Titles for the header label, chosen from the current Types value in NextType.
		/// </summary>
		private const string TEXT_CATEGORY = "Top Categories";
		private const string TEXT_ARTIST = "Top Artists";
		
		#endregion

		//========================================================================
		// Auto-generated members
		//========================================================================
		#region "Auto-generated Members"
		
		private System.Windows.Forms.Label weight3Label;
		/// <summary>
		/// The weight labels take result rows in index order, so row 0, the highest count, goes to
		/// weight1Label and row 4 goes to weight5Label.
		/// </summary>
		private System.Windows.Forms.Label weight2Label;
		private System.Windows.Forms.Label weight1Label;
		private System.Windows.Forms.Label weight5Label;
		private System.Windows.Forms.Panel headerPanel;
		private System.Windows.Forms.PictureBox nextPictureBox;
		private System.Windows.Forms.Label titlePanel;
		private System.Windows.Forms.Label weight4Label;
		private System.Windows.Forms.PictureBox openQuotePictureBox;
		private System.Windows.Forms.PictureBox closeQuotePictureBox;
		/// <summary>
		/// Runs DoRefresh off the UI thread, and its completion handler writes the results into the
		/// labels.
		/// </summary>
		private System.ComponentModel.BackgroundWorker backgroundWorker;
		/// <summary>
		/// Shown from RefreshBegin until RefreshComplete so the cleared labels don't look like an
		/// empty result.
		/// </summary>
		private System.Windows.Forms.PictureBox busyPictureBox;
		private System.Windows.Forms.ToolTip toolTip;
		
		#endregion

		//========================================================================
		// Private Members
		//========================================================================
		#region Private Members

		private Types type;
		
		#endregion

		//========================================================================
		// Designer Methods
		//========================================================================
		#region Designer Methods

		protected override void Dispose( bool disposing ) 
		{
			// components holds the toolTip, while the child controls are disposed through
			// base.Dispose.
			if( disposing && (components != null) ) 
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Wires the same PreviewKeyDown handler to every label and quote image, so F5 reaches the
		/// control whichever child has focus.
		/// </summary>
		private void InitializeComponent() 
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CollectionSummaryTagControl));
			this.weight3Label = new System.Windows.Forms.Label();
			this.weight2Label = new System.Windows.Forms.Label();
			this.weight1Label = new System.Windows.Forms.Label();
			this.weight5Label = new System.Windows.Forms.Label();
			this.headerPanel = new System.Windows.Forms.Panel();
			this.nextPictureBox = new System.Windows.Forms.PictureBox();
			this.titlePanel = new System.Windows.Forms.Label();
			this.weight4Label = new System.Windows.Forms.Label();
			this.openQuotePictureBox = new System.Windows.Forms.PictureBox();
			this.closeQuotePictureBox = new System.Windows.Forms.PictureBox();
			this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
			this.busyPictureBox = new System.Windows.Forms.PictureBox();
			this.toolTip = new System.Windows.Forms.ToolTip(this.components);
			this.headerPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.nextPictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.openQuotePictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.closeQuotePictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.busyPictureBox)).BeginInit();
			this.SuspendLayout();
			// 
			// weight3Label
			// 
			this.weight3Label.AutoEllipsis = true;
			this.weight3Label.BackColor = System.Drawing.Color.Transparent;
			this.weight3Label.Font = new System.Drawing.Font("Trebuchet MS", 15F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.weight3Label.ForeColor = System.Drawing.SystemColors.AppWorkspace;
			this.weight3Label.Location = new System.Drawing.Point(0, 65);
			this.weight3Label.Name = "weight3Label";
			this.weight3Label.Size = new System.Drawing.Size(233, 24);
			this.weight3Label.TabIndex = 170;
			this.weight3Label.Text = "WEIGHT 3";
			this.weight3Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.weight3Label.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.weight1Label_PreviewKeyDown);
			// 
			// weight2Label
			// 
			this.weight2Label.AutoEllipsis = true;
			this.weight2Label.BackColor = System.Drawing.Color.Transparent;
			this.weight2Label.Font = new System.Drawing.Font("Trebuchet MS", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.weight2Label.ForeColor = System.Drawing.SystemColors.AppWorkspace;
			this.weight2Label.Location = new System.Drawing.Point(59, 43);
			this.weight2Label.Name = "weight2Label";
			this.weight2Label.Size = new System.Drawing.Size(176, 24);
			this.weight2Label.TabIndex = 173;
			this.weight2Label.Text = "WEIGHT 2";
			this.weight2Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.weight2Label.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.weight1Label_PreviewKeyDown);
			// 
			// weight1Label
			// 
			this.weight1Label.AutoEllipsis = true;
			this.weight1Label.BackColor = System.Drawing.Color.Transparent;
			this.weight1Label.Font = new System.Drawing.Font("Trebuchet MS", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.weight1Label.ForeColor = System.Drawing.SystemColors.AppWorkspace;
			this.weight1Label.Location = new System.Drawing.Point(60, 25);
			this.weight1Label.Name = "weight1Label";
			this.weight1Label.Size = new System.Drawing.Size(173, 20);
			this.weight1Label.TabIndex = 168;
			this.weight1Label.Text = "WEIGHT 1";
			this.weight1Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.weight1Label.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.weight1Label_PreviewKeyDown);
			// 
			// weight5Label
			// 
			this.weight5Label.AutoEllipsis = true;
			this.weight5Label.BackColor = System.Drawing.Color.Transparent;
			this.weight5Label.Font = new System.Drawing.Font("Trebuchet MS", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.weight5Label.ForeColor = System.Drawing.SystemColors.AppWorkspace;
			this.weight5Label.Location = new System.Drawing.Point(3, 111);
			this.weight5Label.Name = "weight5Label";
			this.weight5Label.Size = new System.Drawing.Size(179, 36);
			this.weight5Label.TabIndex = 171;
			this.weight5Label.Text = "WEIGHT 5";
			this.weight5Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.weight5Label.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.weight1Label_PreviewKeyDown);
			// 
			// headerPanel
			// 
			this.headerPanel.Controls.Add(this.nextPictureBox);
			this.headerPanel.Controls.Add(this.titlePanel);
			this.headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.headerPanel.Location = new System.Drawing.Point(0, 0);
			this.headerPanel.Name = "headerPanel";
			this.headerPanel.Size = new System.Drawing.Size(238, 22);
			this.headerPanel.TabIndex = 176;
			// 
			// nextPictureBox
			// 
			this.nextPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.nextPictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
			this.nextPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("nextPictureBox.Image")));
			this.nextPictureBox.Location = new System.Drawing.Point(171, 2);
			this.nextPictureBox.Name = "nextPictureBox";
			this.nextPictureBox.Size = new System.Drawing.Size(16, 16);
			this.nextPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.nextPictureBox.TabIndex = 176;
			this.nextPictureBox.TabStop = false;
			this.nextPictureBox.Click += new System.EventHandler(this.nextPictureBox_Click);
			// 
			// titlePanel
			// 
			this.titlePanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.titlePanel.AutoSize = true;
			this.titlePanel.BackColor = System.Drawing.Color.Transparent;
			this.titlePanel.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.titlePanel.ForeColor = System.Drawing.Color.Black;
			this.titlePanel.Location = new System.Drawing.Point(14, -3);
			this.titlePanel.Name = "titlePanel";
			this.titlePanel.Size = new System.Drawing.Size(146, 23);
			this.titlePanel.TabIndex = 175;
			this.titlePanel.Text = "Top Keywords";
			this.titlePanel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.titlePanel.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.weight1Label_PreviewKeyDown);
			// 
			// weight4Label
			// 
			this.weight4Label.AutoEllipsis = true;
			this.weight4Label.BackColor = System.Drawing.Color.Transparent;
			this.weight4Label.Font = new System.Drawing.Font("Trebuchet MS", 17.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.weight4Label.ForeColor = System.Drawing.SystemColors.AppWorkspace;
			this.weight4Label.Location = new System.Drawing.Point(4, 88);
			this.weight4Label.Name = "weight4Label";
			this.weight4Label.Size = new System.Drawing.Size(178, 27);
			this.weight4Label.TabIndex = 177;
			this.weight4Label.Text = "Weight 4";
			this.weight4Label.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.weight4Label.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.weight1Label_PreviewKeyDown);
			// 
			// openQuotePictureBox
			// 
			this.openQuotePictureBox.Image = ((System.Drawing.Image)(resources.GetObject("openQuotePictureBox.Image")));
			this.openQuotePictureBox.Location = new System.Drawing.Point(2, 23);
			this.openQuotePictureBox.Name = "openQuotePictureBox";
			this.openQuotePictureBox.Size = new System.Drawing.Size(51, 40);
			this.openQuotePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.openQuotePictureBox.TabIndex = 178;
			this.openQuotePictureBox.TabStop = false;
			this.openQuotePictureBox.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.weight1Label_PreviewKeyDown);
			// 
			// closeQuotePictureBox
			// 
			this.closeQuotePictureBox.Image = ((System.Drawing.Image)(resources.GetObject("closeQuotePictureBox.Image")));
			this.closeQuotePictureBox.Location = new System.Drawing.Point(186, 102);
			this.closeQuotePictureBox.Name = "closeQuotePictureBox";
			this.closeQuotePictureBox.Size = new System.Drawing.Size(50, 39);
			this.closeQuotePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.closeQuotePictureBox.TabIndex = 179;
			this.closeQuotePictureBox.TabStop = false;
			this.closeQuotePictureBox.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.weight1Label_PreviewKeyDown);
			// 
			// backgroundWorker
			// 
			this.backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_DoWork);
			this.backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_RunWorkerCompleted);
			// 
			// busyPictureBox
			// 
			this.busyPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.busyPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("busyPictureBox.Image")));
			this.busyPictureBox.Location = new System.Drawing.Point(93, 58);
			this.busyPictureBox.Name = "busyPictureBox";
			this.busyPictureBox.Size = new System.Drawing.Size(53, 50);
			this.busyPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.CenterImage;
			this.busyPictureBox.TabIndex = 178;
			this.busyPictureBox.TabStop = false;
			this.busyPictureBox.Visible = false;
			// 
			// CollectionSummaryTagControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.busyPictureBox);
			this.Controls.Add(this.closeQuotePictureBox);
			this.Controls.Add(this.openQuotePictureBox);
			this.Controls.Add(this.weight4Label);
			this.Controls.Add(this.headerPanel);
			this.Controls.Add(this.weight2Label);
			this.Controls.Add(this.weight1Label);
			this.Controls.Add(this.weight5Label);
			this.Controls.Add(this.weight3Label);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "CollectionSummaryTagControl";
			this.Size = new System.Drawing.Size(238, 142);
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.CollectionSummaryTagControl_KeyUp);
			this.headerPanel.ResumeLayout(false);
			this.headerPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.nextPictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.openQuotePictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.closeQuotePictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.busyPictureBox)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.ComponentModel.IContainer components = null;

		#endregion

		//========================================================================
		// Private Constants
		//========================================================================	
		#region Private Constants

		private const string SQL_ITEM =	" SELECT TOP 5 \tCount(KeywordLink.ID) AS Count, " +
								"\tKeyword.Word " +
								" FROM KeywordLink, Keyword" +
								" WHERE Keyword.ID = KeywordLink.KeywordID " +
								" AND KeywordLink.Type = 'COLLECTIONITEM' " +
								" GROUP BY Keyword.Word " + 
								" ORDER BY Count DESC";

		/// <summary>
		/// Each query counts link rows per distinct name, keeps the top five by count and names the
		/// text column Word, which lets DoRefresh read all three result sets with one field name.
		/// </summary>
		private const string SQL_CATEGORY = " SELECT TOP 5" +
									"\tCount(CategoryLink.ID) AS Count," +
									"\tCategory.Description AS Word " +
									" FROM CategoryLink, Category" +
									" WHERE Category.ID = CategoryLink.CategoryID" +
									" GROUP BY Category.Description " +
									" ORDER BY Count DESC";
		
		private const string SQL_ARTIST = " SELECT TOP 5" +
									"\tCount(ArtistLink.ID) AS Count," +
									"\tdbo.GetFullName(Artist.LastName, Artist.FirstName) AS Word " +
									" FROM ArtistLink, Artist" +
									" WHERE Artist.ID = ArtistLink.ArtistID" +
									" GROUP BY dbo.GetFullName(Artist.LastName, Artist.FirstName) " +
									" ORDER BY Count DESC";

		#endregion

		//========================================================================
		// Private Members
		//========================================================================	
		#region Private Members

		private string weight1 = string.Empty;
		private string weight2 = string.Empty;
		private string weight3 = string.Empty;
		private string weight4 = string.Empty;
		private string weight5 = string.Empty;

		#endregion
		
		//========================================================================
		// Public Constructors
		//========================================================================	
		#region Public Constructors
		
		/// <summary>
		/// Constructor.
		/// </summary>
		public CollectionSummaryTagControl() 
		{
			//Necessary for VS Designer
			InitializeComponent();
		}
		
		#endregion		

		//========================================================================
		// Private Methods
		//========================================================================	
		#region Private Methods
		
		private void nextPictureBox_Click(object sender, System.EventArgs e)
		{
			NextType();
		}

		private void weight1Label_PreviewKeyDown(object sender, System.Windows.Forms.PreviewKeyDownEventArgs e)
		{
			// Wraps the key data in KeyEventArgs so a key pressed on any child goes through the
			// same F5 check as the control's own KeyUp.
			CollectionSummaryTagControl_KeyUp(this, new KeyEventArgs(e.KeyData));
		}

		private void CollectionSummaryTagControl_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// this.Refresh binds to the hiding Refresh below, which starts a background fetch
			// rather than only repainting.
			if(e.KeyCode == Keys.F5) this.Refresh();
		}

		private void backgroundWorker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
		{
			// Checked again on the worker thread as well as in Refresh, so no query runs at design
			// time.
			if(Helper.IsDesigning()) return;

			DoRefresh();
		}

		private void backgroundWorker_RunWorkerCompleted(object sender, System.ComponentModel.RunWorkerCompletedEventArgs e)
		{
			// The worker is started from the UI thread, so this handler runs on it and can touch
			// the labels.
			RefreshComplete();
		}

		#endregion

		//========================================================================
		// Public Methods
		//========================================================================	
		#region Public Methods
		
		public void Open()
		{
			//Default type!
			this.type = Types.Item;

			// Resets to the keyword list each time, although the header text is not changed here.
			this.Refresh();
		}

		/// <summary>
		/// Selects which query DoRefresh runs. NextType cycles Item, then Category, then Artist,
		/// then back to Item.
		/// </summary>
		private enum Types
		{
			Artist,
			Category,
			Item
		}

		private void NextType()
		{
			//Set the next type!
			if(this.backgroundWorker.IsBusy == true) return;
			if(this.type == Types.Item)		this.type = Types.Category;
			else if(this.type == Types.Category)	this.type = Types.Artist;
			else if(this.type == Types.Artist)		this.type = Types.Item;

			//Title of the control!
			if(this.type == Types.Artist)			this.titlePanel.Text = TEXT_ARTIST;
			if(this.type == Types.Category)			this.titlePanel.Text = TEXT_CATEGORY;
			if(this.type == Types.Item)				this.titlePanel.Text = TEXT_ITEM;

			// The header text is updated before the reload starts, so the title changes at once
			// while the busy image shows.
			this.Refresh();
		}
		
		/// <summary>
		/// Update the control with filters.
		/// </summary>
		public new void Refresh()
		{
			//Bail!
			if(Helper.IsDesigning()) return;

			//If we are busy, lets not start a new thread!
			if(this.backgroundWorker.IsBusy == true) return;

			//Clean up!
			RefreshBegin();

			//Run fetch.
			this.backgroundWorker.RunWorkerAsync();
		}

		/// <summary>
		/// Runs on the UI thread before RunWorkerAsync, so every field starts empty. A list with
		/// fewer than five rows therefore leaves the unused labels blank, for example three rows
		/// fill weight1 to weight3 and keep weight4 and weight5 empty.
		/// </summary>
		private void RefreshBegin()
		{
			//Prepare control
			this.weight1Label.Text = string.Empty;
			this.weight2Label.Text = string.Empty;
			this.weight3Label.Text = string.Empty;
			this.weight4Label.Text = string.Empty;
			this.weight5Label.Text = string.Empty;

			//Prepare local variables.
			this.weight1 = string.Empty;
			this.weight2 = string.Empty;
			this.weight3 = string.Empty;
			this.weight4 = string.Empty;
			this.weight5 = string.Empty;

			//Prepare busy.
			this.busyPictureBox.Visible = true;
		}

		/// <summary>
		/// Runs on the worker thread, so it writes only the string fields and leaves the labels to
		/// RefreshComplete.
		/// </summary>
		private void DoRefresh()
		{
			// Any failure in the query or in reading rows is swallowed, and the labels then show
			// whatever was stored before it, which is empty if nothing was read.
			DataObject dataObject = null;

			try
			{


				//Get the data object.
				if(this.type == Types.Item) dataObject = GetItemKeywordCount();
				else if(this.type == Types.Category) dataObject = GetCategoriesKeywordCount();								
				else if(this.type == Types.Artist) dataObject = GetArtistsKeywordCount();								
			
				//Nothing to do?
				if(dataObject == null) return;

				//Loop.
				if(dataObject.Count > 0) this.weight1 = dataObject.GetFieldAsString(0, "Word");
				// Each Count check stops a short result from reading past the last row.
				if(dataObject.Count > 1) this.weight2 = dataObject.GetFieldAsString(1, "Word");
				if(dataObject.Count > 2) this.weight3 = dataObject.GetFieldAsString(2, "Word");
				if(dataObject.Count > 3) this.weight4 = dataObject.GetFieldAsString(3, "Word");
				if(dataObject.Count > 4) this.weight5 = dataObject.GetFieldAsString(4, "Word");

				//GC.
				if(dataObject != null) dataObject.Dispose();

			}
			catch(Exception)
			{
				if(dataObject != null) dataObject.Dispose();
			}
			finally
			{
				
			}
		}

		private DataObject GetItemKeywordCount()
		{
			DataObject dataObject = new DataObject();

			try
			{
				// The query text and "Count" go to OpenSQLCommand, and the filled DataObject is
				// handed back to DoRefresh, which disposes it.
				try { dataObject.OpenSQLCommand("query", SQL_ITEM, "Count"); }
				catch { dataObject.Dispose(); throw; }

				// Holds the worker thread for 150 ms before returning, which delays the completion
				// handler by the same time.
				System.Threading.Thread.Sleep(150);

				return dataObject;
			}
			finally
			{
				
			}
		}

		private DataObject GetCategoriesKeywordCount()
		{
			DataObject dataObject = new DataObject();

			try
			{
				try { dataObject.OpenSQLCommand("query", SQL_CATEGORY, "Count"); }
				catch { dataObject.Dispose(); throw; }

				System.Threading.Thread.Sleep(150);

				return dataObject;
			}
			finally
			{
				
			}
		}

		private DataObject GetArtistsKeywordCount()
		{
			DataObject dataObject = new DataObject();

			try
			{
				try { dataObject.OpenSQLCommand("query", SQL_ARTIST, "Count"); }
				catch { dataObject.Dispose(); throw; }

				System.Threading.Thread.Sleep(150);

				return dataObject;
			}
			finally
			{
				
			}
		}

		private void RefreshComplete()
		{
			try
			{
				//Prepare control
				this.weight1Label.Text = weight1;
				// The tooltip repeats the full word, because AutoEllipsis can cut long text in the
				// label.
				toolTip.SetToolTip(weight1Label, weight1);
				this.weight2Label.Text = weight2;
				toolTip.SetToolTip(weight2Label, weight2);
				this.weight3Label.Text = weight3;
				toolTip.SetToolTip(weight3Label, weight3);
				this.weight4Label.Text = weight4;
				toolTip.SetToolTip(weight4Label, weight4);
				this.weight5Label.Text = weight5;
				toolTip.SetToolTip(weight5Label, weight5);
			}
			catch
			{
			}
			finally
			{
				// Hides the busy image even if setting a label or tooltip throws.
				busyPictureBox.Visible = false;
			}
		}		

		#endregion		

	}	
}
