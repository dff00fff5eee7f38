/*
 * Runs a six-page introduction: pages 1 to 5 each show one screenshot picture box, and page 6
 * shows a summary panel. currentPage holds the page and stays within 1..countOfPages. Open sets
 * page 1, and the back and next arrows move through LastPage and NextPage. Each of these calls
 * ShowPage, which redraws the whole page from currentPage alone. The dialog ends with OK through
 * the Continue link on the last page, or with Cancel through Close.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace LE
{
	public class WalkthroughForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.PictureBox picture1Box;
		private System.Windows.Forms.PictureBox nextPictureBox;
		private System.Windows.Forms.PictureBox backPictureBox;
		private System.Windows.Forms.Label Header1Label;
		private System.Windows.Forms.Label Header2Label;
		private System.Windows.Forms.PictureBox logoPictureBox;
		private System.Windows.Forms.Label pageLabel;
		private System.Windows.Forms.PictureBox picture2Box;
		private System.Windows.Forms.PictureBox picture3Box;
		private System.Windows.Forms.PictureBox picture4Box;
		private System.Windows.Forms.PictureBox picture5Box;
		private System.Windows.Forms.Panel summaryPanel;
		private System.Windows.Forms.Label summaryHeaderLabel;
		private System.Windows.Forms.Label summary2Label;
		private System.Windows.Forms.Label summary1Label;
		private System.Windows.Forms.PictureBox summaryPictureBox;
		private System.Windows.Forms.Label summary5Label;
		private System.Windows.Forms.Label summary4Label;
		private System.Windows.Forms.Label summary3Label;
		private System.Windows.Forms.Label continueLabel;
		private System.Windows.Forms.Button closeButton;
		private System.Windows.Forms.Label closeLabel;
		private System.ComponentModel.IContainer components = null;
		/// <summary>
		/// NextPage stops at this value and ShowPage hides the next arrow on it. A page number with
		/// no block in ShowPage would show no content.
		/// </summary>
		private int countOfPages = 6;
		/// <summary>
		/// One-based; LastPage and NextPage keep it within 1..countOfPages.
		/// </summary>
		private int currentPage = 1;

		public WalkthroughForm()
		{
			InitializeComponent();
			Open();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
					components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WalkthroughForm));
			this.picture1Box = new System.Windows.Forms.PictureBox();
			this.nextPictureBox = new System.Windows.Forms.PictureBox();
			this.backPictureBox = new System.Windows.Forms.PictureBox();
			this.Header1Label = new System.Windows.Forms.Label();
			this.Header2Label = new System.Windows.Forms.Label();
			this.logoPictureBox = new System.Windows.Forms.PictureBox();
			this.pageLabel = new System.Windows.Forms.Label();
			this.picture2Box = new System.Windows.Forms.PictureBox();
			this.picture3Box = new System.Windows.Forms.PictureBox();
			this.picture4Box = new System.Windows.Forms.PictureBox();
			this.picture5Box = new System.Windows.Forms.PictureBox();
			this.summaryPanel = new System.Windows.Forms.Panel();
			this.continueLabel = new System.Windows.Forms.Label();
			this.summary4Label = new System.Windows.Forms.Label();
			this.summary3Label = new System.Windows.Forms.Label();
			this.summary5Label = new System.Windows.Forms.Label();
			this.summary2Label = new System.Windows.Forms.Label();
			this.summary1Label = new System.Windows.Forms.Label();
			this.summaryPictureBox = new System.Windows.Forms.PictureBox();
			this.summaryHeaderLabel = new System.Windows.Forms.Label();
			this.closeButton = new System.Windows.Forms.Button();
			this.closeLabel = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.picture1Box)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.nextPictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.backPictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picture2Box)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picture3Box)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picture4Box)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.picture5Box)).BeginInit();
			this.summaryPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.summaryPictureBox)).BeginInit();
			this.SuspendLayout();
			// 
			// picture1Box
			// 
			this.picture1Box.Image = ((System.Drawing.Image)(resources.GetObject("picture1Box.Image")));
			this.picture1Box.Location = new System.Drawing.Point(541, 58);
			this.picture1Box.Name = "picture1Box";
			this.picture1Box.Size = new System.Drawing.Size(444, 331);
			this.picture1Box.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.picture1Box.TabIndex = 0;
			this.picture1Box.TabStop = false;
			this.picture1Box.Visible = false;
			// 
			// nextPictureBox
			// 
			this.nextPictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
			this.nextPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("nextPictureBox.Image")));
			this.nextPictureBox.Location = new System.Drawing.Point(531, 395);
			this.nextPictureBox.Name = "nextPictureBox";
			this.nextPictureBox.Size = new System.Drawing.Size(32, 32);
			this.nextPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.nextPictureBox.TabIndex = 1;
			this.nextPictureBox.TabStop = false;
			this.nextPictureBox.Click += new System.EventHandler(this.nextPictureBox_Click);
			// 
			// backPictureBox
			// 
			this.backPictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
			this.backPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("backPictureBox.Image")));
			this.backPictureBox.Location = new System.Drawing.Point(489, 395);
			this.backPictureBox.Name = "backPictureBox";
			this.backPictureBox.Size = new System.Drawing.Size(32, 32);
			this.backPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.backPictureBox.TabIndex = 2;
			this.backPictureBox.TabStop = false;
			this.backPictureBox.Click += new System.EventHandler(this.backPictureBox_Click);
			// 
			// Header1Label
			// 
			this.Header1Label.AutoSize = true;
			this.Header1Label.Font = new System.Drawing.Font("Verdana", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Header1Label.Location = new System.Drawing.Point(10, 5);
			this.Header1Label.Name = "Header1Label";
			this.Header1Label.Size = new System.Drawing.Size(284, 20);
			this.Header1Label.TabIndex = 3;
			this.Header1Label.Text = "The main list of collection items";
			// 
			// Header2Label
			// 
			this.Header2Label.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Header2Label.Location = new System.Drawing.Point(12, 26);
			this.Header2Label.Name = "Header2Label";
			this.Header2Label.Size = new System.Drawing.Size(522, 18);
			this.Header2Label.TabIndex = 4;
			this.Header2Label.Text = "This list displays the items in your collection, from here you can add or edit ite" +
				"ms.";
			// 
			// logoPictureBox
			// 
			this.logoPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("logoPictureBox.Image")));
			this.logoPictureBox.Location = new System.Drawing.Point(13, 395);
			this.logoPictureBox.Name = "logoPictureBox";
			this.logoPictureBox.Size = new System.Drawing.Size(32, 32);
			this.logoPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.logoPictureBox.TabIndex = 5;
			this.logoPictureBox.TabStop = false;
			// 
			// pageLabel
			// 
			this.pageLabel.AutoSize = true;
			this.pageLabel.Font = new System.Drawing.Font("Verdana", 12.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.pageLabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.pageLabel.Location = new System.Drawing.Point(52, 400);
			this.pageLabel.Name = "pageLabel";
			this.pageLabel.Size = new System.Drawing.Size(104, 20);
			this.pageLabel.TabIndex = 6;
			this.pageLabel.Text = "Page x of x";
			// 
			// picture2Box
			// 
			this.picture2Box.Image = ((System.Drawing.Image)(resources.GetObject("picture2Box.Image")));
			this.picture2Box.Location = new System.Drawing.Point(569, 110);
			this.picture2Box.Name = "picture2Box";
			this.picture2Box.Size = new System.Drawing.Size(431, 331);
			this.picture2Box.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.picture2Box.TabIndex = 7;
			this.picture2Box.TabStop = false;
			this.picture2Box.Visible = false;
			// 
			// picture3Box
			// 
			this.picture3Box.Image = ((System.Drawing.Image)(resources.GetObject("picture3Box.Image")));
			this.picture3Box.Location = new System.Drawing.Point(612, 176);
			this.picture3Box.Name = "picture3Box";
			this.picture3Box.Size = new System.Drawing.Size(444, 330);
			this.picture3Box.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.picture3Box.TabIndex = 8;
			this.picture3Box.TabStop = false;
			this.picture3Box.Visible = false;
			// 
			// picture4Box
			// 
			this.picture4Box.Image = ((System.Drawing.Image)(resources.GetObject("picture4Box.Image")));
			this.picture4Box.Location = new System.Drawing.Point(645, 237);
			this.picture4Box.Name = "picture4Box";
			this.picture4Box.Size = new System.Drawing.Size(460, 347);
			this.picture4Box.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.picture4Box.TabIndex = 9;
			this.picture4Box.TabStop = false;
			this.picture4Box.Visible = false;
			// 
			// picture5Box
			// 
			this.picture5Box.Image = ((System.Drawing.Image)(resources.GetObject("picture5Box.Image")));
			this.picture5Box.Location = new System.Drawing.Point(682, 306);
			this.picture5Box.Name = "picture5Box";
			this.picture5Box.Size = new System.Drawing.Size(408, 331);
			this.picture5Box.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.picture5Box.TabIndex = 10;
			this.picture5Box.TabStop = false;
			this.picture5Box.Visible = false;
			// 
			// summaryPanel
			// 
			this.summaryPanel.Controls.Add(this.continueLabel);
			this.summaryPanel.Controls.Add(this.summary4Label);
			this.summaryPanel.Controls.Add(this.summary3Label);
			this.summaryPanel.Controls.Add(this.summary5Label);
			this.summaryPanel.Controls.Add(this.summary2Label);
			this.summaryPanel.Controls.Add(this.summary1Label);
			this.summaryPanel.Controls.Add(this.summaryPictureBox);
			this.summaryPanel.Controls.Add(this.summaryHeaderLabel);
			this.summaryPanel.Location = new System.Drawing.Point(55, 58);
			this.summaryPanel.Name = "summaryPanel";
			this.summaryPanel.Size = new System.Drawing.Size(452, 331);
			this.summaryPanel.TabIndex = 11;
			// 
			// continueLabel
			// 
			this.continueLabel.AutoSize = true;
			this.continueLabel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.continueLabel.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.continueLabel.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.continueLabel.Location = new System.Drawing.Point(343, 172);
			this.continueLabel.Name = "continueLabel";
			this.continueLabel.Size = new System.Drawing.Size(99, 18);
			this.continueLabel.TabIndex = 11;
			this.continueLabel.Text = "Continue...";
			this.continueLabel.Click += new System.EventHandler(this.continueLabel_Click);
			// 
			// summary4Label
			// 
			this.summary4Label.AutoSize = true;
			this.summary4Label.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.summary4Label.Location = new System.Drawing.Point(196, 95);
			this.summary4Label.Name = "summary4Label";
			this.summary4Label.Size = new System.Drawing.Size(255, 16);
			this.summary4Label.TabIndex = 9;
			this.summary4Label.Text = "menu to read detailed walkthroughs, ";
			// 
			// summary3Label
			// 
			this.summary3Label.AutoSize = true;
			this.summary3Label.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.summary3Label.Location = new System.Drawing.Point(157, 95);
			this.summary3Label.Name = "summary3Label";
			this.summary3Label.Size = new System.Drawing.Size(41, 16);
			this.summary3Label.TabIndex = 8;
			this.summary3Label.Text = "Help";
			// 
			// summary5Label
			// 
			this.summary5Label.AutoSize = true;
			this.summary5Label.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.summary5Label.Location = new System.Drawing.Point(10, 112);
			this.summary5Label.Name = "summary5Label";
			this.summary5Label.Size = new System.Drawing.Size(237, 16);
			this.summary5Label.TabIndex = 10;
			this.summary5Label.Text = "with screenshots, on many topics.";
			// 
			// summary2Label
			// 
			this.summary2Label.AutoSize = true;
			this.summary2Label.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.summary2Label.Location = new System.Drawing.Point(10, 95);
			this.summary2Label.Name = "summary2Label";
			this.summary2Label.Size = new System.Drawing.Size(152, 16);
			this.summary2Label.TabIndex = 7;
			this.summary2Label.Text = "Remember, go to the ";
			// 
			// summary1Label
			// 
			this.summary1Label.AutoSize = true;
			this.summary1Label.Font = new System.Drawing.Font("Verdana", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.summary1Label.Location = new System.Drawing.Point(10, 71);
			this.summary1Label.Name = "summary1Label";
			this.summary1Label.Size = new System.Drawing.Size(305, 16);
			this.summary1Label.TabIndex = 6;
			this.summary1Label.Text = "You are ready to start using Library Express.";
			// 
			// summaryPictureBox
			// 
			this.summaryPictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
			this.summaryPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("summaryPictureBox.Image")));
			this.summaryPictureBox.Location = new System.Drawing.Point(13, 26);
			this.summaryPictureBox.Name = "summaryPictureBox";
			this.summaryPictureBox.Size = new System.Drawing.Size(32, 32);
			this.summaryPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.summaryPictureBox.TabIndex = 5;
			this.summaryPictureBox.TabStop = false;
			// 
			// summaryHeaderLabel
			// 
			this.summaryHeaderLabel.AutoSize = true;
			this.summaryHeaderLabel.Font = new System.Drawing.Font("Verdana", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.summaryHeaderLabel.Location = new System.Drawing.Point(51, 29);
			this.summaryHeaderLabel.Name = "summaryHeaderLabel";
			this.summaryHeaderLabel.Size = new System.Drawing.Size(175, 23);
			this.summaryHeaderLabel.TabIndex = 4;
			this.summaryHeaderLabel.Text = "Ready to begin...";
			// 
			// closeButton
			// 
			this.closeButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.closeButton.Location = new System.Drawing.Point(330, 401);
			this.closeButton.Name = "closeButton";
			this.closeButton.Size = new System.Drawing.Size(75, 23);
			this.closeButton.TabIndex = 12;
			this.closeButton.Text = "Close";
			this.closeButton.UseVisualStyleBackColor = true;
			this.closeButton.Visible = false;
			this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
			// 
			// closeLabel
			// 
			this.closeLabel.AutoSize = true;
			this.closeLabel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.closeLabel.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.closeLabel.ForeColor = System.Drawing.SystemColors.HotTrack;
			this.closeLabel.Location = new System.Drawing.Point(418, 402);
			this.closeLabel.Name = "closeLabel";
			this.closeLabel.Size = new System.Drawing.Size(53, 18);
			this.closeLabel.TabIndex = 13;
			this.closeLabel.Text = "Close";
			this.closeLabel.Click += new System.EventHandler(this.closeButton_Click);
			// 
			// WalkthroughForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.CancelButton = this.closeButton;
			this.ClientSize = new System.Drawing.Size(582, 438);
			this.Controls.Add(this.closeLabel);
			this.Controls.Add(this.closeButton);
			this.Controls.Add(this.summaryPanel);
			this.Controls.Add(this.picture5Box);
			this.Controls.Add(this.picture4Box);
			this.Controls.Add(this.picture3Box);
			this.Controls.Add(this.picture2Box);
			this.Controls.Add(this.pageLabel);
			this.Controls.Add(this.logoPictureBox);
			this.Controls.Add(this.Header2Label);
			this.Controls.Add(this.Header1Label);
			this.Controls.Add(this.backPictureBox);
			this.Controls.Add(this.nextPictureBox);
			this.Controls.Add(this.picture1Box);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "WalkthroughForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "WalkthroughForm";
			((System.ComponentModel.ISupportInitialize)(this.picture1Box)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.nextPictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.backPictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.logoPictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picture2Box)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picture3Box)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picture4Box)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.picture5Box)).EndInit();
			this.summaryPanel.ResumeLayout(false);
			this.summaryPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.summaryPictureBox)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private void backPictureBox_Click(object sender, System.EventArgs e)
		{
			LastPage();
		} // backPictureBox_Click

		private void nextPictureBox_Click(object sender, System.EventArgs e)
		{
			NextPage();
		} // nextPictureBox_Click

		private void continueLabel_Click(object sender, System.EventArgs e)
		{
			// Setting DialogResult on a modal form closes it, and OK tells the caller the tour was
			// finished rather than closed.
			DialogResult = DialogResult.OK;
		}	// continueLabel_Click

		#region Commands
		private void Open()
		{
			// The picture boxes sit spread out to the right of the window in the designer layout.
			// ShowPage moves them back into view.
			this.Text = "Walkthrough";
			currentPage = 1;
			ShowPage();
		} // Open

		private void LastPage()
		{
			// Guard for the first page; the back arrow is also hidden there.
			if (currentPage == 1)
				return;
				
			currentPage--;
			ShowPage();
		} // LastPage

		private void NextPage()
		{
			// Guard for the last page; the next arrow is also hidden there.
			if (currentPage == countOfPages)
				return;
				
			currentPage++;
			ShowPage();
		} // NextPage

		private void ShowPage()
		{
			// Each call resets both arrows and hides every page first, so only the current page
			// stays visible. For example, moving from page 2 to 3 hides picture2Box here before
			// picture3Box is shown.
			backPictureBox.Visible = true;
			nextPictureBox.Visible = true;
			picture1Box.Visible = false;
			// The boxes are moved on every call because their designer locations are scattered,
			// not where they are shown.
			picture1Box.Location = new Point(67, 49);
			picture2Box.Visible = false;
			picture2Box.Location = new Point(72, 49);
			picture3Box.Visible = false;
			picture3Box.Location = new Point(67, 50);
			picture4Box.Visible = false;
			picture4Box.Location = new Point(60, 48);
			picture5Box.Visible = false;
			picture5Box.Location = new Point(78, 49);
			summaryPanel.Visible = false;
			summaryPanel.Location = new Point(67, 49);
			pageLabel.Text = "Page " + currentPage.ToString() +
				" of " + countOfPages.ToString();

			// Page 1 hides only the back arrow and the last page hides only the next arrow. With
			// countOfPages at 1, both would be hidden.
			if (currentPage == 1)
				backPictureBox.Visible = false;
			if (currentPage == countOfPages)
				nextPictureBox.Visible = false;

			if (currentPage == 1)
			{
				picture1Box.Visible = true;
				Header1Label.Text = "The main list of collection items";
				Header2Label.Text = "This list displays the items in your collection, " +
					"from here you can add or edit items.";
			}
				
			if (currentPage == 2)
			{
				picture2Box.Visible = true;
				Header1Label.Text = "Viewing collection items";
				Header2Label.Text = "To open an item in the list for editing, double click " +
					"or press 'Return'.";
			}
				
			if (currentPage == 3)
			{
				picture3Box.Visible = true;
				Header1Label.Text = "Accessing other features";
				Header2Label.Text = "Use the task pane on the right hand side of the screen " +
					"to access advanced tools.";
			}
				
			if (currentPage == 4)
			{
				picture4Box.Visible = true;
				Header1Label.Text = "Adding new items";
				Header2Label.Text = "Click 'Create New' or go to the 'File' menu " +
					"to create new items.";
			}
				
			if (currentPage == 5)
			{
				picture5Box.Visible = true;
				Header1Label.Text = "Collection Item details";
				Header2Label.Text = "Fill out the details of items by clicking between " +
					"the tabs and click 'Close' to save.";
			} // Page 5

			if (currentPage == 6)
			{
				// The summary carries its own text, so the headers are blanked rather than left
				// with page 5's text.
				summaryPanel.Visible = true;
				Header1Label.Text = string.Empty;
				Header2Label.Text = string.Empty;
			}
		} // ShowPage
		#endregion

		#region Events
		private void closeButton_Click(object sender, System.EventArgs e)
		{
			// Shared by closeButton and closeLabel, so both close the dialog with Cancel.
			DialogResult = DialogResult.Cancel;
		}
		#endregion
	} // WalkthroughForm
} // LE
