/*
 * A collapsible summary panel that turns link clicks into task requests. Clicking the toggle image
 * flips the expanded flag, and ToggleControls then swaps the arrow image and resizes the control,
 * either to the stored full height or to just the header bar. Each link raises TaskEvent with a
 * SummaryTaskEventArgs whose Type names the requested item task, and the subscriber does the work.
 * Open records the current height as the expanded height, so it must run after the designer has
 * sized the control.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace LE
{
	public class CollectionSummaryItemsControl : System.Windows.Forms.UserControl
	{
		private Janus.Windows.ExplorerBar.ExplorerBar explorerBar;
		private System.Windows.Forms.Label headerLabel;
		private System.Windows.Forms.Label summaryHeaderLabel;
		private System.Windows.Forms.PictureBox togglePictureBox;
		private System.Windows.Forms.LinkLabel viewListLinkLabel;
		private System.Windows.Forms.LinkLabel newItemFromFileLinkLabel;
		private System.Windows.Forms.LinkLabel newItemFromWebLinkLabel;
		private System.Windows.Forms.LinkLabel newItemLinkLabel;
		private System.Windows.Forms.ImageList imageList;
		private System.Windows.Forms.LinkLabel newItemFromTemplateLinkLabel;
		private bool expanded;
		/// <summary>
		/// Full height restored on expand. It stays 0 until Open captures Height.
		/// </summary>
		private int expandedHeight = 0;
		private System.ComponentModel.IContainer components = null;

		public event SummaryTaskEventHandler TaskEvent;

		public CollectionSummaryItemsControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Runs after InitializeComponent so that expandedHeight captures the designer size of
			// 107 rather than a default.
			Open();
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CollectionSummaryItemsControl));
            this.explorerBar = new Janus.Windows.ExplorerBar.ExplorerBar();
            this.headerLabel = new System.Windows.Forms.Label();
            this.summaryHeaderLabel = new System.Windows.Forms.Label();
            this.togglePictureBox = new System.Windows.Forms.PictureBox();
            this.viewListLinkLabel = new System.Windows.Forms.LinkLabel();
            this.newItemFromFileLinkLabel = new System.Windows.Forms.LinkLabel();
            this.newItemFromWebLinkLabel = new System.Windows.Forms.LinkLabel();
            this.newItemLinkLabel = new System.Windows.Forms.LinkLabel();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.newItemFromTemplateLinkLabel = new System.Windows.Forms.LinkLabel();
            ((System.ComponentModel.ISupportInitialize)(this.explorerBar)).BeginInit();
            this.explorerBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.togglePictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // explorerBar
            // 
            this.explorerBar.BackgroundFormatStyle.Alpha = 0;
            this.explorerBar.BackgroundFormatStyle.BackColor = System.Drawing.Color.CornflowerBlue;
            this.explorerBar.BackgroundFormatStyle.BackColorGradient = System.Drawing.Color.White;
            this.explorerBar.BackgroundFormatStyle.BackgroundGradientMode = Janus.Windows.ExplorerBar.BackgroundGradientMode.Vertical;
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
            this.explorerBar.TabIndex = 137;
            this.explorerBar.Text = "explorerBar6";
            this.explorerBar.ThemedAreas = Janus.Windows.ExplorerBar.ThemedArea.None;
            // 
            // headerLabel
            // 
            this.headerLabel.AutoSize = true;
            this.headerLabel.BackColor = System.Drawing.Color.Transparent;
            this.headerLabel.Font = new System.Drawing.Font("Calibri", 20.25F);
            this.headerLabel.ForeColor = System.Drawing.Color.Black;
            this.headerLabel.Location = new System.Drawing.Point(6, -1);
            this.headerLabel.Name = "headerLabel";
            this.headerLabel.Size = new System.Drawing.Size(77, 33);
            this.headerLabel.TabIndex = 6;
            this.headerLabel.Text = "Items";
            // 
            // summaryHeaderLabel
            // 
            this.summaryHeaderLabel.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
            this.summaryHeaderLabel.BackColor = System.Drawing.Color.Transparent;
            this.summaryHeaderLabel.Font = new System.Drawing.Font("Trebuchet MS", 9.75F, System.Drawing.FontStyle.Bold);
            this.summaryHeaderLabel.ForeColor = System.Drawing.Color.Black;
            this.summaryHeaderLabel.Location = new System.Drawing.Point(252, 9);
            this.summaryHeaderLabel.Name = "summaryHeaderLabel";
            this.summaryHeaderLabel.Size = new System.Drawing.Size(98, 18);
            this.summaryHeaderLabel.TabIndex = 127;
            this.summaryHeaderLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // togglePictureBox
            // 
            this.togglePictureBox.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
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
            // viewListLinkLabel
            // 
            this.viewListLinkLabel.ActiveLinkColor = System.Drawing.Color.Black;
            this.viewListLinkLabel.AutoSize = true;
            this.viewListLinkLabel.BackColor = System.Drawing.Color.Transparent;
            this.viewListLinkLabel.DisabledLinkColor = System.Drawing.Color.Black;
            this.viewListLinkLabel.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.viewListLinkLabel.LinkColor = System.Drawing.Color.Black;
            this.viewListLinkLabel.Location = new System.Drawing.Point(7, 42);
            this.viewListLinkLabel.Name = "viewListLinkLabel";
            this.viewListLinkLabel.Size = new System.Drawing.Size(78, 16);
            this.viewListLinkLabel.TabIndex = 141;
            this.viewListLinkLabel.TabStop = true;
            this.viewListLinkLabel.Text = "View list...";
            this.viewListLinkLabel.VisitedLinkColor = System.Drawing.Color.Black;
            this.viewListLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.viewListLinkLabel_LinkClicked);
            // 
            // newItemFromFileLinkLabel
            // 
            this.newItemFromFileLinkLabel.ActiveLinkColor = System.Drawing.Color.Black;
            this.newItemFromFileLinkLabel.AutoSize = true;
            this.newItemFromFileLinkLabel.BackColor = System.Drawing.Color.Transparent;
            this.newItemFromFileLinkLabel.DisabledLinkColor = System.Drawing.Color.Black;
            this.newItemFromFileLinkLabel.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.newItemFromFileLinkLabel.LinkColor = System.Drawing.Color.Black;
            this.newItemFromFileLinkLabel.Location = new System.Drawing.Point(222, 84);
            this.newItemFromFileLinkLabel.Name = "newItemFromFileLinkLabel";
            this.newItemFromFileLinkLabel.Size = new System.Drawing.Size(149, 16);
            this.newItemFromFileLinkLabel.TabIndex = 140;
            this.newItemFromFileLinkLabel.TabStop = true;
            this.newItemFromFileLinkLabel.Text = "Import items from file";
            this.newItemFromFileLinkLabel.VisitedLinkColor = System.Drawing.Color.Black;
            this.newItemFromFileLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.newItemFromFileLinkLabel_LinkClicked);
            // 
            // newItemFromWebLinkLabel
            // 
            this.newItemFromWebLinkLabel.ActiveLinkColor = System.Drawing.Color.Black;
            this.newItemFromWebLinkLabel.AutoSize = true;
            this.newItemFromWebLinkLabel.BackColor = System.Drawing.Color.Transparent;
            this.newItemFromWebLinkLabel.DisabledLinkColor = System.Drawing.Color.Black;
            this.newItemFromWebLinkLabel.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.newItemFromWebLinkLabel.LinkColor = System.Drawing.Color.Black;
            this.newItemFromWebLinkLabel.Location = new System.Drawing.Point(7, 84);
            this.newItemFromWebLinkLabel.Name = "newItemFromWebLinkLabel";
            this.newItemFromWebLinkLabel.Size = new System.Drawing.Size(206, 16);
            this.newItemFromWebLinkLabel.TabIndex = 139;
            this.newItemFromWebLinkLabel.TabStop = true;
            this.newItemFromWebLinkLabel.Text = "Create item by searching web";
            this.newItemFromWebLinkLabel.VisitedLinkColor = System.Drawing.Color.Black;
            this.newItemFromWebLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.newItemFromWebLinkLabel_LinkClicked);
            // 
            // newItemLinkLabel
            // 
            this.newItemLinkLabel.ActiveLinkColor = System.Drawing.Color.Black;
            this.newItemLinkLabel.AutoSize = true;
            this.newItemLinkLabel.BackColor = System.Drawing.Color.Transparent;
            this.newItemLinkLabel.DisabledLinkColor = System.Drawing.Color.Black;
            this.newItemLinkLabel.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.newItemLinkLabel.LinkColor = System.Drawing.Color.Black;
            this.newItemLinkLabel.Location = new System.Drawing.Point(7, 63);
            this.newItemLinkLabel.Name = "newItemLinkLabel";
            this.newItemLinkLabel.Size = new System.Drawing.Size(81, 16);
            this.newItemLinkLabel.TabIndex = 138;
            this.newItemLinkLabel.TabStop = true;
            this.newItemLinkLabel.Text = "Add New...";
            this.newItemLinkLabel.VisitedLinkColor = System.Drawing.Color.Black;
            this.newItemLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.newItemLinkLabel_LinkClicked);
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "Down_arrow.PNG");
            this.imageList.Images.SetKeyName(1, "Right_arrow.PNG");
            // 
            // newItemFromTemplateLinkLabel
            // 
            this.newItemFromTemplateLinkLabel.ActiveLinkColor = System.Drawing.Color.Black;
            this.newItemFromTemplateLinkLabel.AutoSize = true;
            this.newItemFromTemplateLinkLabel.BackColor = System.Drawing.Color.Transparent;
            this.newItemFromTemplateLinkLabel.DisabledLinkColor = System.Drawing.Color.Black;
            this.newItemFromTemplateLinkLabel.Font = new System.Drawing.Font("Verdana", 9.75F);
            this.newItemFromTemplateLinkLabel.LinkColor = System.Drawing.Color.Black;
            this.newItemFromTemplateLinkLabel.Location = new System.Drawing.Point(222, 63);
            this.newItemFromTemplateLinkLabel.Name = "newItemFromTemplateLinkLabel";
            this.newItemFromTemplateLinkLabel.Size = new System.Drawing.Size(195, 16);
            this.newItemFromTemplateLinkLabel.TabIndex = 142;
            this.newItemFromTemplateLinkLabel.TabStop = true;
            this.newItemFromTemplateLinkLabel.Text = "Create item from a template";
            this.newItemFromTemplateLinkLabel.VisitedLinkColor = System.Drawing.Color.Black;
            this.newItemFromTemplateLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.newItemFromTemplateLinkLabel_LinkClicked);
            // 
            // CollectionSummaryItemsControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.newItemFromTemplateLinkLabel);
            this.Controls.Add(this.viewListLinkLabel);
            this.Controls.Add(this.newItemFromFileLinkLabel);
            this.Controls.Add(this.newItemFromWebLinkLabel);
            this.Controls.Add(this.newItemLinkLabel);
            this.Controls.Add(this.explorerBar);
            this.Font = new System.Drawing.Font("Verdana", 8.25F);
            this.Name = "CollectionSummaryItemsControl";
            this.Size = new System.Drawing.Size(371, 107);
            ((System.ComponentModel.ISupportInitialize)(this.explorerBar)).EndInit();
            this.explorerBar.ResumeLayout(false);
            this.explorerBar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.togglePictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion

		private void togglePictureBox_Click(object sender, System.EventArgs e)
		{
			// Flips the state first, because ToggleControls reads expanded to decide both the
			// image and the height.
			expanded = !expanded;
			ToggleControls();
		}

		private void viewListLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			// With no subscriber the click does nothing. Every link handler uses this same guard.
			if (TaskEvent != null)
				TaskEvent(
					this,
					new SummaryTaskEventArgs(SummaryTaskEventArgs.Types.ItemList)
					);
		}

		private void newItemLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			if(TaskEvent != null)
				TaskEvent(
					this,
					new SummaryTaskEventArgs(SummaryTaskEventArgs.Types.ItemAdd)
					);
		}

		private void newItemFromWebLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			if(TaskEvent != null)
				TaskEvent(
					this,
					new SummaryTaskEventArgs(SummaryTaskEventArgs.Types.ItemAddFromWeb)
					);
		}

		private void newItemFromTemplateLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			if(TaskEvent != null)
				TaskEvent(
					this,
					new SummaryTaskEventArgs(SummaryTaskEventArgs.Types.ItemFromTemplate)
					);		
		}

		private void newItemFromFileLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			if(TaskEvent != null)
				TaskEvent(
					this,
					new SummaryTaskEventArgs(SummaryTaskEventArgs.Types.ItemAddFromFile)
					);
		}

		/// <summary>
		/// Always resets to expanded and re-captures Height. Called while collapsed, it keeps the
		/// stored expanded height instead of the collapsed height of 37.
		/// </summary>
		public void Open()
		{
			if (expanded || expandedHeight == 0)
				expandedHeight = this.Height;
			expanded = true;
			ToggleControls();
		}

		private void ToggleControls()
		{
			if (expanded)
			{
				// Images are indexed by position: 0 is keyed Down_arrow and 1 is keyed Right_arrow
				// in imageList.
				togglePictureBox.Image = imageList.Images[0];
				this.Height = expandedHeight;
			}
			else
			{
				togglePictureBox.Image = imageList.Images[1];
				// The header bar is 36 high, so the collapsed control is 37. This hides every link
				// label, since the first one starts at y 42.
				this.Height = explorerBar.Height + 1;
			}
		}
	}

	public class SummaryTaskEventArgs : System.EventArgs
	{
		/// <summary>
		/// The control raises only the five Item values; the other values are part of the shared
		/// enum.
		/// </summary>
		public enum Types {ItemList, ItemAdd, ItemAddFromWeb, ItemAddFromFile, ItemFromTemplate,
						   UserList, UserAdd, UserManageAccounts, UserAddLoan, UserManageLoans,
						   ShowSearch, ShowToDos, ShowFavorites, ShowReports, ShowSettings,
						  }

		private Types type;
	
		public Types Type
		{
			get	{return type;	}
		}

		public SummaryTaskEventArgs(Types type)
		{
			this.type = type;
		}
	}
}
