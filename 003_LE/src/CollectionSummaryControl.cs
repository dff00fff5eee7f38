/*
 * The home view of the main window. It stacks the summary panels: item tasks, user tasks and
 * statistics on the left, the top tags, the tip of the day and a column of links (search, to-do,
 * favourites, reports, settings) on the right. Clicks on the task links of the panels, and on the
 * control's own links, reach the host through TaskEvent with the matching SummaryTaskEventArgs
 * type. Open runs every time the view is shown, and after a panel's task that leaves the view in
 * place: the first time it opens each panel, and later it refreshes the figures and the lending
 * links.
 */
using System;
using System.Windows.Forms;

namespace LE
{
	/// <summary>
	/// Summary (home) view hosting the summary panels.
	/// </summary>
	public class CollectionSummaryControl : System.Windows.Forms.UserControl
	{
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.FlowLayoutPanel leftPanel;
		private System.Windows.Forms.FlowLayoutPanel rightPanel;
		private CollectionSummaryItemsControl collectionSummaryItemsControl;
		private CollectionSummaryUsersControl collectionSummaryUsersControl;
		private CollectionSummaryStatisticsControl collectionSummaryStatisticsControl;
		private CollectionSummaryTagControl collectionSummaryTagControl;
		private CollectionSummaryTipControl collectionSummaryTipControl;
		private System.Windows.Forms.Panel linksPanel;
		private System.Windows.Forms.LinkLabel searchLinkLabel;
		private System.Windows.Forms.LinkLabel toDosLinkLabel;
		private System.Windows.Forms.LinkLabel favoritesLinkLabel;
		private System.Windows.Forms.LinkLabel reportsLinkLabel;
		private System.Windows.Forms.LinkLabel settingsLinkLabel;

		/// <summary>
		/// Set by the first Open and never reset, so each panel's Open runs only once in the life
		/// of this control.
		/// </summary>
		private bool isOpened = false;

		/// <summary>
		/// Every raise passes this control as sender, including tasks forwarded from the panels.
		/// </summary>
		public event SummaryTaskEventHandler TaskEvent;

		public CollectionSummaryControl()
		{
			InitializeComponent();
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Only the items and users panels are wired to summaryControl_TaskEvent, and all five
		/// links share linkLabel_LinkClicked; TopDown flow without wrapping keeps each side in a
		/// single column.
		/// </summary>
		private void InitializeComponent()
		{
			this.leftPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.rightPanel = new System.Windows.Forms.FlowLayoutPanel();
			this.collectionSummaryItemsControl = new LE.CollectionSummaryItemsControl();
			this.collectionSummaryUsersControl = new LE.CollectionSummaryUsersControl();
			this.collectionSummaryStatisticsControl = new LE.CollectionSummaryStatisticsControl();
			this.collectionSummaryTagControl = new LE.CollectionSummaryTagControl();
			this.collectionSummaryTipControl = new LE.CollectionSummaryTipControl();
			this.linksPanel = new System.Windows.Forms.Panel();
			this.searchLinkLabel = new System.Windows.Forms.LinkLabel();
			this.toDosLinkLabel = new System.Windows.Forms.LinkLabel();
			this.favoritesLinkLabel = new System.Windows.Forms.LinkLabel();
			this.reportsLinkLabel = new System.Windows.Forms.LinkLabel();
			this.settingsLinkLabel = new System.Windows.Forms.LinkLabel();
			this.leftPanel.SuspendLayout();
			this.rightPanel.SuspendLayout();
			this.linksPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// leftPanel
			// 
			this.leftPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)));
			this.leftPanel.Controls.Add(this.collectionSummaryItemsControl);
			this.leftPanel.Controls.Add(this.collectionSummaryUsersControl);
			this.leftPanel.Controls.Add(this.collectionSummaryStatisticsControl);
			this.leftPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.leftPanel.Location = new System.Drawing.Point(20, 20);
			this.leftPanel.Name = "leftPanel";
			this.leftPanel.Size = new System.Drawing.Size(504, 560);
			this.leftPanel.TabIndex = 0;
			this.leftPanel.WrapContents = false;
			// 
			// rightPanel
			// 
			this.rightPanel.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)));
			this.rightPanel.Controls.Add(this.collectionSummaryTagControl);
			this.rightPanel.Controls.Add(this.collectionSummaryTipControl);
			this.rightPanel.Controls.Add(this.linksPanel);
			this.rightPanel.FlowDirection = System.Windows.Forms.FlowDirection.TopDown;
			this.rightPanel.Location = new System.Drawing.Point(524, 20);
			this.rightPanel.Name = "rightPanel";
			this.rightPanel.Size = new System.Drawing.Size(250, 560);
			this.rightPanel.TabIndex = 1;
			this.rightPanel.WrapContents = false;
			// 
			// collectionSummaryItemsControl
			// 
			this.collectionSummaryItemsControl.Name = "collectionSummaryItemsControl";
			this.collectionSummaryItemsControl.Size = new System.Drawing.Size(490, 107);
			this.collectionSummaryItemsControl.TabIndex = 0;
			this.collectionSummaryItemsControl.TaskEvent += new LE.SummaryTaskEventHandler(this.summaryControl_TaskEvent);
			// 
			// collectionSummaryUsersControl
			// 
			this.collectionSummaryUsersControl.Name = "collectionSummaryUsersControl";
			this.collectionSummaryUsersControl.Size = new System.Drawing.Size(490, 107);
			this.collectionSummaryUsersControl.TabIndex = 1;
			this.collectionSummaryUsersControl.TaskEvent += new LE.SummaryTaskEventHandler(this.summaryControl_TaskEvent);
			// 
			// collectionSummaryStatisticsControl
			// 
			this.collectionSummaryStatisticsControl.Name = "collectionSummaryStatisticsControl";
			this.collectionSummaryStatisticsControl.Size = new System.Drawing.Size(490, 121);
			this.collectionSummaryStatisticsControl.TabIndex = 2;
			// 
			// collectionSummaryTagControl
			// 
			this.collectionSummaryTagControl.Name = "collectionSummaryTagControl";
			this.collectionSummaryTagControl.Size = new System.Drawing.Size(238, 142);
			this.collectionSummaryTagControl.TabIndex = 0;
			// 
			// collectionSummaryTipControl
			// 
			this.collectionSummaryTipControl.Name = "collectionSummaryTipControl";
			this.collectionSummaryTipControl.Size = new System.Drawing.Size(238, 144);
			this.collectionSummaryTipControl.TabIndex = 1;
			// 
			// linksPanel
			// 
			this.linksPanel.Controls.Add(this.searchLinkLabel);
			this.linksPanel.Controls.Add(this.toDosLinkLabel);
			this.linksPanel.Controls.Add(this.favoritesLinkLabel);
			this.linksPanel.Controls.Add(this.reportsLinkLabel);
			this.linksPanel.Controls.Add(this.settingsLinkLabel);
			this.linksPanel.Name = "linksPanel";
			this.linksPanel.Size = new System.Drawing.Size(238, 110);
			this.linksPanel.TabIndex = 2;
			// 
			// searchLinkLabel
			// 
			this.searchLinkLabel.AutoSize = true;
			this.searchLinkLabel.Location = new System.Drawing.Point(8, 5);
			this.searchLinkLabel.Name = "searchLinkLabel";
			this.searchLinkLabel.TabIndex = 0;
			this.searchLinkLabel.TabStop = true;
			this.searchLinkLabel.Text = "Search the collection";
			this.searchLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_LinkClicked);
			// 
			// toDosLinkLabel
			// 
			this.toDosLinkLabel.AutoSize = true;
			this.toDosLinkLabel.Location = new System.Drawing.Point(8, 25);
			this.toDosLinkLabel.Name = "toDosLinkLabel";
			this.toDosLinkLabel.TabIndex = 1;
			this.toDosLinkLabel.TabStop = true;
			this.toDosLinkLabel.Text = "Show my to-do list";
			this.toDosLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_LinkClicked);
			// 
			// favoritesLinkLabel
			// 
			this.favoritesLinkLabel.AutoSize = true;
			this.favoritesLinkLabel.Location = new System.Drawing.Point(8, 45);
			this.favoritesLinkLabel.Name = "favoritesLinkLabel";
			this.favoritesLinkLabel.TabIndex = 2;
			this.favoritesLinkLabel.TabStop = true;
			this.favoritesLinkLabel.Text = "Show my favorites";
			this.favoritesLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_LinkClicked);
			// 
			// reportsLinkLabel
			// 
			this.reportsLinkLabel.AutoSize = true;
			this.reportsLinkLabel.Location = new System.Drawing.Point(8, 65);
			this.reportsLinkLabel.Name = "reportsLinkLabel";
			this.reportsLinkLabel.TabIndex = 3;
			this.reportsLinkLabel.TabStop = true;
			this.reportsLinkLabel.Text = "Reports";
			this.reportsLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_LinkClicked);
			// 
			// settingsLinkLabel
			// 
			this.settingsLinkLabel.AutoSize = true;
			this.settingsLinkLabel.Location = new System.Drawing.Point(8, 85);
			this.settingsLinkLabel.Name = "settingsLinkLabel";
			this.settingsLinkLabel.TabIndex = 4;
			this.settingsLinkLabel.TabStop = true;
			this.settingsLinkLabel.Text = "Settings";
			this.settingsLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabel_LinkClicked);
			// 
			// CollectionSummaryControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.Controls.Add(this.leftPanel);
			this.Controls.Add(this.rightPanel);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.Name = "CollectionSummaryControl";
			this.Size = new System.Drawing.Size(800, 600);
			this.leftPanel.ResumeLayout(false);
			this.rightPanel.ResumeLayout(false);
			this.linksPanel.ResumeLayout(false);
			this.linksPanel.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Opens the panels the first time and refreshes their figures on every later call.
		/// </summary>
		public void Open()
		{
			// The users panel is not opened here; it gets only the Refresh at the end, on the
			// first call as on every later one.
			if (!isOpened)
			{
				collectionSummaryItemsControl.Open();
				collectionSummaryTagControl.Open();
				collectionSummaryTipControl.Open();
				collectionSummaryStatisticsControl.Open();
				isOpened = true;
			}
			else
			{
				// Later calls leave the items and tip panels alone, so they keep what their first
				// Open gave them.
				collectionSummaryStatisticsControl.Refresh();
				collectionSummaryTagControl.Refresh();
			}
			collectionSummaryUsersControl.Refresh();
		}

		private void RaiseTaskEvent(SummaryTaskEventArgs.Types type)
		{
			// Raising with no subscriber would throw a NullReferenceException, so the event is
			// checked first.
			if (TaskEvent != null)
				TaskEvent(this, new SummaryTaskEventArgs(type));
		}

		/// <summary>
		/// Passes a task picked in one of the panels on to the host.
		/// </summary>
		private void summaryControl_TaskEvent(object sender, SummaryTaskEventArgs e)
		{
			// Subscribers run to completion before the Open below, so the refresh already sees
			// what the task changed; the panel's own args go on unchanged.
			if (TaskEvent != null)
				TaskEvent(this, e);
			// What the task added shows in the figures while the summary stays in view.
			if (Visible) Open();
		}

		private void linkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Each link is a distinct object, so at most one comparison matches; a sender outside
			// the five raises nothing.
			if (sender == searchLinkLabel) RaiseTaskEvent(SummaryTaskEventArgs.Types.ShowSearch);
			if (sender == toDosLinkLabel) RaiseTaskEvent(SummaryTaskEventArgs.Types.ShowToDos);
			if (sender == favoritesLinkLabel) RaiseTaskEvent(SummaryTaskEventArgs.Types.ShowFavorites);
			if (sender == reportsLinkLabel) RaiseTaskEvent(SummaryTaskEventArgs.Types.ShowReports);
			if (sender == settingsLinkLabel) RaiseTaskEvent(SummaryTaskEventArgs.Types.ShowSettings);
		}
	}
}
