/*
 * Renders a collapsible home-screen panel of patron task links and tells the host which task was
 * picked by raising TaskEvent with a task type. The constructor builds the controls and then calls
 * Open, which remembers the designed height as the expanded height and shows the panel expanded.
 * Clicking the arrow image flips the shared expanded flag, and ToggleControls applies it to the
 * height and the arrow image. The host calls Refresh to show or hide the lending links according
 * to the global lending setting.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace LE
{
	/// <summary>
	/// Summary description for CollectionSummaryUsersControl.
	/// </summary>
	public class CollectionSummaryUsersControl : System.Windows.Forms.UserControl
	{
		private System.Windows.Forms.ImageList imageList;
		private System.Windows.Forms.LinkLabel newLoanLinkLabel;
		private System.Windows.Forms.LinkLabel viewUsersLinkLabel;
		private System.Windows.Forms.PictureBox togglePictureBox;
		private System.Windows.Forms.LinkLabel newUserLinkLabel;
		private System.Windows.Forms.Label headerLabel;
		private Janus.Windows.ExplorerBar.ExplorerBar explorerBar;
		private System.Windows.Forms.Label summaryHeaderLabel;
		private System.Windows.Forms.LinkLabel manageUserLoansLinkLabel;
		private System.Windows.Forms.LinkLabel manageUserAccountsLinkLabel;
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Starts false, but Open sets it true from the constructor, so the panel always begins
		/// expanded; each arrow click flips it.
		/// </summary>
		private bool expanded = false;
		/// <summary>
		/// Height recorded when Open runs; with the designer size this is 107, and it is restored
		/// each time the panel expands.
		/// </summary>
		private int expandedHeight;
		/// <summary>
		/// Raised with the task type of the clicked link; every handler checks for subscribers
		/// first, so a click does nothing when none are attached.
		/// </summary>
		public event SummaryTaskEventHandler TaskEvent;

		public CollectionSummaryUsersControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Add any constructor code after InitializeComponent call
			Open();		
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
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
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CollectionSummaryUsersControl));
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.newLoanLinkLabel = new System.Windows.Forms.LinkLabel();
			this.viewUsersLinkLabel = new System.Windows.Forms.LinkLabel();
			this.togglePictureBox = new System.Windows.Forms.PictureBox();
			this.newUserLinkLabel = new System.Windows.Forms.LinkLabel();
			this.headerLabel = new System.Windows.Forms.Label();
			this.explorerBar = new Janus.Windows.ExplorerBar.ExplorerBar();
			this.summaryHeaderLabel = new System.Windows.Forms.Label();
			this.manageUserLoansLinkLabel = new System.Windows.Forms.LinkLabel();
			this.manageUserAccountsLinkLabel = new System.Windows.Forms.LinkLabel();
			((System.ComponentModel.ISupportInitialize)(this.togglePictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.explorerBar)).BeginInit();
			this.explorerBar.SuspendLayout();
			this.SuspendLayout();
			// 
			// imageList
			// 
			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList.Images.SetKeyName(0, "Down_arrow.PNG");
			this.imageList.Images.SetKeyName(1, "Right_arrow.PNG");
			// 
			// newLoanLinkLabel
			// 
			this.newLoanLinkLabel.ActiveLinkColor = System.Drawing.Color.Black;
			this.newLoanLinkLabel.AutoSize = true;
			this.newLoanLinkLabel.BackColor = System.Drawing.Color.Transparent;
			this.newLoanLinkLabel.DisabledLinkColor = System.Drawing.Color.Black;
			this.newLoanLinkLabel.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.newLoanLinkLabel.LinkColor = System.Drawing.Color.Black;
			this.newLoanLinkLabel.Location = new System.Drawing.Point(222, 63);
			this.newLoanLinkLabel.Name = "newLoanLinkLabel";
			this.newLoanLinkLabel.Size = new System.Drawing.Size(66, 14);
			this.newLoanLinkLabel.TabIndex = 148;
			this.newLoanLinkLabel.TabStop = true;
			this.newLoanLinkLabel.Text = "Add Loan";
			this.newLoanLinkLabel.VisitedLinkColor = System.Drawing.Color.Black;
			this.newLoanLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.newLoanLinkLabel_LinkClicked);
			// 
			// viewUsersLinkLabel
			// 
			this.viewUsersLinkLabel.ActiveLinkColor = System.Drawing.Color.Black;
			this.viewUsersLinkLabel.AutoSize = true;
			this.viewUsersLinkLabel.BackColor = System.Drawing.Color.Transparent;
			this.viewUsersLinkLabel.DisabledLinkColor = System.Drawing.Color.Black;
			this.viewUsersLinkLabel.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.viewUsersLinkLabel.LinkColor = System.Drawing.Color.Black;
			this.viewUsersLinkLabel.Location = new System.Drawing.Point(7, 42);
			this.viewUsersLinkLabel.Name = "viewUsersLinkLabel";
			this.viewUsersLinkLabel.Size = new System.Drawing.Size(71, 14);
			this.viewUsersLinkLabel.TabIndex = 147;
			this.viewUsersLinkLabel.TabStop = true;
			this.viewUsersLinkLabel.Text = "View list...";
			this.viewUsersLinkLabel.VisitedLinkColor = System.Drawing.Color.Black;
			this.viewUsersLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.viewUsersLinkLabel_LinkClicked);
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
			// newUserLinkLabel
			// 
			this.newUserLinkLabel.ActiveLinkColor = System.Drawing.Color.Black;
			this.newUserLinkLabel.AutoSize = true;
			this.newUserLinkLabel.BackColor = System.Drawing.Color.Transparent;
			this.newUserLinkLabel.DisabledLinkColor = System.Drawing.Color.Black;
			this.newUserLinkLabel.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.newUserLinkLabel.LinkColor = System.Drawing.Color.Black;
			this.newUserLinkLabel.Location = new System.Drawing.Point(7, 63);
			this.newUserLinkLabel.Name = "newUserLinkLabel";
			this.newUserLinkLabel.Size = new System.Drawing.Size(75, 14);
			this.newUserLinkLabel.TabIndex = 144;
			this.newUserLinkLabel.TabStop = true;
			this.newUserLinkLabel.Text = "Add New...";
			this.newUserLinkLabel.VisitedLinkColor = System.Drawing.Color.Black;
			this.newUserLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.newUserLinkLabel_LinkClicked);
			// 
			// headerLabel
			// 
			this.headerLabel.AutoSize = true;
			this.headerLabel.BackColor = System.Drawing.Color.Transparent;
			this.headerLabel.Font = new System.Drawing.Font("Calibri", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.headerLabel.ForeColor = System.Drawing.Color.Black;
			this.headerLabel.Location = new System.Drawing.Point(6, -1);
			this.headerLabel.Name = "headerLabel";
			this.headerLabel.Size = new System.Drawing.Size(76, 33);
			this.headerLabel.TabIndex = 6;
			this.headerLabel.Text = "Users";
			// 
			// explorerBar
			// 
			this.explorerBar.BackgroundFormatStyle.Alpha = 0;
			this.explorerBar.BackgroundFormatStyle.BackColor = System.Drawing.Color.CornflowerBlue;
			this.explorerBar.BackgroundFormatStyle.BackColorGradient = System.Drawing.Color.White;
			this.explorerBar.BackgroundFormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.ForwardDiagonal;
			this.explorerBar.BackgroundFormatStyle.Blend = 0.85F;
			this.explorerBar.BackgroundFormatStyle.BlendGradient = 1F;
			this.explorerBar.BorderStyle = Janus.Windows.ExplorerBar.BorderStyle.Flat;
			this.explorerBar.Controls.Add(this.headerLabel);
			this.explorerBar.Controls.Add(this.summaryHeaderLabel);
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
			this.explorerBar.TabIndex = 143;
			this.explorerBar.Text = "explorerBar6";
			this.explorerBar.ThemedAreas = Janus.Windows.ExplorerBar.ThemedArea.None;
			// 
			// summaryHeaderLabel
			// 
			this.summaryHeaderLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.summaryHeaderLabel.BackColor = System.Drawing.Color.Transparent;
			this.summaryHeaderLabel.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.summaryHeaderLabel.ForeColor = System.Drawing.Color.Black;
			this.summaryHeaderLabel.Location = new System.Drawing.Point(252, 9);
			this.summaryHeaderLabel.Name = "summaryHeaderLabel";
			this.summaryHeaderLabel.Size = new System.Drawing.Size(98, 18);
			this.summaryHeaderLabel.TabIndex = 127;
			this.summaryHeaderLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// manageUserLoansLinkLabel
			// 
			this.manageUserLoansLinkLabel.ActiveLinkColor = System.Drawing.Color.Black;
			this.manageUserLoansLinkLabel.AutoSize = true;
			this.manageUserLoansLinkLabel.BackColor = System.Drawing.Color.Transparent;
			this.manageUserLoansLinkLabel.DisabledLinkColor = System.Drawing.Color.Black;
			this.manageUserLoansLinkLabel.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.manageUserLoansLinkLabel.LinkColor = System.Drawing.Color.Black;
			this.manageUserLoansLinkLabel.Location = new System.Drawing.Point(222, 84);
			this.manageUserLoansLinkLabel.Name = "manageUserLoansLinkLabel";
			this.manageUserLoansLinkLabel.Size = new System.Drawing.Size(132, 14);
			this.manageUserLoansLinkLabel.TabIndex = 146;
			this.manageUserLoansLinkLabel.TabStop = true;
			this.manageUserLoansLinkLabel.Text = "Manage User Loans";
			this.manageUserLoansLinkLabel.VisitedLinkColor = System.Drawing.Color.Black;
			this.manageUserLoansLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.manageUserLoansLinkLabel_LinkClicked);
			// 
			// manageUserAccountsLinkLabel
			// 
			this.manageUserAccountsLinkLabel.ActiveLinkColor = System.Drawing.Color.Black;
			this.manageUserAccountsLinkLabel.AutoSize = true;
			this.manageUserAccountsLinkLabel.BackColor = System.Drawing.Color.Transparent;
			this.manageUserAccountsLinkLabel.DisabledLinkColor = System.Drawing.Color.Black;
			this.manageUserAccountsLinkLabel.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.manageUserAccountsLinkLabel.LinkColor = System.Drawing.Color.Black;
			this.manageUserAccountsLinkLabel.Location = new System.Drawing.Point(7, 84);
			this.manageUserAccountsLinkLabel.Name = "manageUserAccountsLinkLabel";
			this.manageUserAccountsLinkLabel.Size = new System.Drawing.Size(149, 14);
			this.manageUserAccountsLinkLabel.TabIndex = 145;
			this.manageUserAccountsLinkLabel.TabStop = true;
			this.manageUserAccountsLinkLabel.Text = "Manage user accounts";
			this.manageUserAccountsLinkLabel.VisitedLinkColor = System.Drawing.Color.Black;
			this.manageUserAccountsLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.manageUserAccountsLinkLabel_LinkClicked);
			// 
			// CollectionSummaryUsersControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.Color.White;
			this.Controls.Add(this.newLoanLinkLabel);
			this.Controls.Add(this.viewUsersLinkLabel);
			this.Controls.Add(this.newUserLinkLabel);
			this.Controls.Add(this.explorerBar);
			this.Controls.Add(this.manageUserLoansLinkLabel);
			this.Controls.Add(this.manageUserAccountsLinkLabel);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "CollectionSummaryUsersControl";
			this.Size = new System.Drawing.Size(371, 107);
			((System.ComponentModel.ISupportInitialize)(this.togglePictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.explorerBar)).EndInit();
			this.explorerBar.ResumeLayout(false);
			this.explorerBar.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#region Event handlers
		private void togglePictureBox_Click(object sender, System.EventArgs e)
		{
			expanded = !expanded;
			ToggleControls();
		}

		private void viewUsersLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			if (TaskEvent != null) TaskEvent(this, new SummaryTaskEventArgs(SummaryTaskEventArgs.Types.UserList));
		}

		private void newUserLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			if (TaskEvent != null) TaskEvent(this, new SummaryTaskEventArgs(SummaryTaskEventArgs.Types.UserAdd));		
		}

		private void manageUserAccountsLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			if (TaskEvent != null) TaskEvent(this, new SummaryTaskEventArgs(SummaryTaskEventArgs.Types.UserManageAccounts));		
		}

		private void newLoanLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			if (TaskEvent != null) TaskEvent(this, new SummaryTaskEventArgs(SummaryTaskEventArgs.Types.UserAddLoan));		
		}

		private void manageUserLoansLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			if (TaskEvent != null) TaskEvent(this, new SummaryTaskEventArgs(SummaryTaskEventArgs.Types.UserManageLoans));		
		}
		#endregion

		#region Misc methods 
		public void Open()
		{
			expanded = true;
			// Must be read before ToggleControls changes the height; if Open runs while the panel
			// is collapsed, the small collapsed height is stored instead.
			expandedHeight = this.Height;
			ToggleControls();
		}

		private void ToggleControls()
		{
			if (expanded)
			{
				// The image list keys image 0 as Down_arrow and image 1 as Right_arrow, so the
				// arrow points down when the panel is expanded and right when it is collapsed.
				togglePictureBox.Image = imageList.Images[0];
				this.Height = expandedHeight;
			}
			else
			{
				togglePictureBox.Image = imageList.Images[1];
				// Only the header bar plus one pixel stays visible, for example 36 + 1 = 37 with
				// the designer sizes; the links below are clipped, not hidden.
				this.Height = explorerBar.Height + 1;
			}
		}

		public void Refresh()
		{
			// Reads the global setting when called, so it must run again after that setting
			// changes; the accounts link is tied to lending along with the two loan links.
			if (!Setting.Global.IsLendingLibrary)
			{
				newLoanLinkLabel.Visible = false;
				manageUserLoansLinkLabel.Visible = false;
				manageUserAccountsLinkLabel.Visible = false;
			}
			else
			{
				newLoanLinkLabel.Visible = true;
				manageUserLoansLinkLabel.Visible = true;
				manageUserAccountsLinkLabel.Visible = true;
			}
		}
		#endregion
	}
}
