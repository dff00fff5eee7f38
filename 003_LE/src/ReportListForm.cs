/*
 * Shows the report templates of one media type in an owner-drawn list box, with each row drawn as
 * a bold name above a regular description. The constructor stores the media type and calls Open.
 * Open loads a TemplateList, binds it to the list box, hooks the find and media-type events, and
 * creates the fonts and brushes that the draw handler reuses. Buttons, context menu items and the
 * Insert and Delete keys all lead to Add, View, Edit and Remove, which work on the ID of the
 * selected row. Add, Edit and Remove then call Refresh to reload the list for the media chosen in
 * the bar. Dispose unhooks the events and releases the list, the fonts and the brushes.
 */
#region Using Directives

using System;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace LE
{
	/// <summary>
	///  A form to display the list of reports.
	/// </summary>
	public class ReportListForm : System.Windows.Forms.Form
	{
	#region Constants

		/// <summary>
		/// Help page opened by the Help button through OpenHelpTopic.
		/// </summary>
		private const string TEXT_HELPTOPIC = "Overview12.html";

	#endregion

	#region UI Controls

		//
		// The UI controls defined in this form class..
		private System.Windows.Forms.Panel headerPanel;
		private LE.MedaTypeBarControl medaTypeBarControl;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label codeHeader2Label;
		private System.Windows.Forms.Label headerLabel;
		private System.Windows.Forms.PictureBox headerPictureBox;
		private System.Windows.Forms.Button doneButton;
		private System.Windows.Forms.GroupBox divBox;
		private LE.ListViewBarControl listViewBarControl; 
		private System.Windows.Forms.Label emptyListLabel;
		private System.Windows.Forms.Button removeButton;
		private System.Windows.Forms.Button editButton;
		private System.Windows.Forms.Button addButton;

        private System.Windows.Forms.ListBox reportListBox;
        private System.Windows.Forms.ContextMenu contextMenu;
		private System.Windows.Forms.MenuItem addList;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem editList;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem removeList;
		private System.Windows.Forms.MenuItem viewList;
		private System.Windows.Forms.MenuItem menuItem4;
		private System.Windows.Forms.Button viewButton;
		private System.Windows.Forms.Button helpButton;

	#endregion

	#region Member Variables

		/// <summary>
		/// Bound source of the list box: created in Open, reloaded by Refresh and disposed in
		/// Dispose. DrawList reads its fields by the list box item index, so its row order must
		/// match the list box.
		/// </summary>
		private TemplateList listOfReports;
		/// <summary>
		/// Media type passed to the constructor, used for the first load and for new reports in
		/// Add; Refresh uses the media bar's current choice instead.
		/// </summary>
		private Media mediaTypeOfList;
		/// <summary>
		/// ID of the row last acted on by View, Edit or Remove, taken from the bound list's ID
		/// column. ToggleControls reselects this row after a reload. It stays 0 until one of those
		/// runs.
		/// </summary>
		private int IDOfSeletedRow;

		//
		// For DrawItem Routine.
		private Font regularFont;
		/// <summary>
		/// Created once in Open and disposed in Dispose, so drawing a row does not allocate these
		/// fonts and brushes.
		/// </summary>
		private Font boldFont;
		private Color normalFontColor;
		private Color highlightFontColor;
		private Brush highlightBrush;
		private Brush alternateRowBrush;
		private Brush windowBrush;

		#endregion

	#region Class Support Routines

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if( components != null )
				{
					components.Dispose();
				}
			}

			// Removes the handlers that Open added; removal matches a new delegate because
			// delegate equality compares target and method.
			listViewBarControl.OnFindButtonClickedEvent -= new ListViewBarControl.OnFindButtonClickedDelegate (Find);
			medaTypeBarControl.OnMediaTypeChangedEvent -= new MedaTypeBarControl.OnMediaTypeChangedDelegate (Refresh);

			if (listOfReports != null) listOfReports.Dispose ();

			if (regularFont != null)
				regularFont.Dispose ();
			if (boldFont != null)
				boldFont.Dispose ();

			if (highlightBrush != null)
				highlightBrush.Dispose ();
			if (alternateRowBrush != null)
				alternateRowBrush.Dispose ();
			if (windowBrush != null)
				windowBrush.Dispose ();

			UI.ClearDataBindings (this);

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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportListForm));
			this.headerPanel = new System.Windows.Forms.Panel();
			this.headerPictureBox = new System.Windows.Forms.PictureBox();
			this.medaTypeBarControl = new LE.MedaTypeBarControl();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.codeHeader2Label = new System.Windows.Forms.Label();
			this.headerLabel = new System.Windows.Forms.Label();
			this.doneButton = new System.Windows.Forms.Button();
			this.divBox = new System.Windows.Forms.GroupBox();
			this.emptyListLabel = new System.Windows.Forms.Label();
			this.removeButton = new System.Windows.Forms.Button();
			this.editButton = new System.Windows.Forms.Button();
			this.addButton = new System.Windows.Forms.Button();
			this.reportListBox = new System.Windows.Forms.ListBox ();
			this.contextMenu = new System.Windows.Forms.ContextMenu();
			this.viewList = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.addList = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.editList = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.removeList = new System.Windows.Forms.MenuItem();
			this.viewButton = new System.Windows.Forms.Button();
			this.listViewBarControl = new LE.ListViewBarControl();
			this.helpButton = new System.Windows.Forms.Button();
			this.headerPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.headerPictureBox)).BeginInit();
			this.SuspendLayout();
			// 
			// headerPanel
			// 
			this.headerPanel.BackColor = System.Drawing.SystemColors.Window;
			this.headerPanel.Controls.Add(this.headerPictureBox);
			this.headerPanel.Controls.Add(this.medaTypeBarControl);
			this.headerPanel.Controls.Add(this.groupBox1);
			this.headerPanel.Controls.Add(this.codeHeader2Label);
			this.headerPanel.Controls.Add(this.headerLabel);
			this.headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.headerPanel.Location = new System.Drawing.Point(0, 0);
			this.headerPanel.Name = "headerPanel";
			this.headerPanel.Size = new System.Drawing.Size(506, 64);
			this.headerPanel.TabIndex = 104;
			// 
			// headerPictureBox
			// 
			this.headerPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("headerPictureBox.Image")));
			this.headerPictureBox.Location = new System.Drawing.Point(14, 8);
			this.headerPictureBox.Name = "headerPictureBox";
			this.headerPictureBox.Size = new System.Drawing.Size(48, 48);
			this.headerPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.headerPictureBox.TabIndex = 76;
			this.headerPictureBox.TabStop = false;
			// 
			// medaTypeBarControl
			// 
			this.medaTypeBarControl.BackColor = System.Drawing.Color.White;
			this.medaTypeBarControl.Location = new System.Drawing.Point(279, 12);
			this.medaTypeBarControl.Name = "medaTypeBarControl";
			this.medaTypeBarControl.Size = new System.Drawing.Size(196, 28);
			this.medaTypeBarControl.TabIndex = 0;
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.groupBox1.Location = new System.Drawing.Point(0, 60);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(517, 4);
			this.groupBox1.TabIndex = 75;
			this.groupBox1.TabStop = false;
			// 
			// codeHeader2Label
			// 
			this.codeHeader2Label.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.codeHeader2Label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.codeHeader2Label.Location = new System.Drawing.Point(74, 40);
			this.codeHeader2Label.Name = "codeHeader2Label";
			this.codeHeader2Label.Size = new System.Drawing.Size(286, 17);
			this.codeHeader2Label.TabIndex = 74;
			this.codeHeader2Label.Text = "Add and manage common list of codes.";
			// 
			// headerLabel
			// 
			this.headerLabel.Font = new System.Drawing.Font("Verdana", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.headerLabel.Location = new System.Drawing.Point(70, 6);
			this.headerLabel.Name = "headerLabel";
			this.headerLabel.Size = new System.Drawing.Size(258, 38);
			this.headerLabel.TabIndex = 73;
			this.headerLabel.Text = "List of Reports";
			// 
			// doneButton
			// 
			this.doneButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.doneButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.doneButton.Location = new System.Drawing.Point(415, 401);
			this.doneButton.Name = "doneButton";
			this.doneButton.Size = new System.Drawing.Size(75, 23);
			this.doneButton.TabIndex = 7;
			this.doneButton.Text = "Done";
			// 
			// divBox
			// 
			this.divBox.Location = new System.Drawing.Point(0, 391);
			this.divBox.Name = "divBox";
			this.divBox.Size = new System.Drawing.Size(508, 2);
			this.divBox.TabIndex = 105;
			this.divBox.TabStop = false;
			// 
			// emptyListLabel
			// 
			this.emptyListLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right));
			this.emptyListLabel.BackColor = System.Drawing.SystemColors.Window;
			this.emptyListLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.emptyListLabel.ForeColor = System.Drawing.SystemColors.ControlDark;
			this.emptyListLabel.Location = new System.Drawing.Point(18, 123);
			this.emptyListLabel.Name = "emptyListLabel";
			this.emptyListLabel.Size = new System.Drawing.Size(391, 17);
			this.emptyListLabel.TabIndex = 112;
			this.emptyListLabel.Text = "No items to display in this list.";
			this.emptyListLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.emptyListLabel.UseMnemonic = false;
			this.emptyListLabel.Visible = false;
			// 
			// removeButton
			// 
			this.removeButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.removeButton.Location = new System.Drawing.Point(420, 176);
			this.removeButton.Name = "removeButton";
			this.removeButton.Size = new System.Drawing.Size(70, 23);
			this.removeButton.TabIndex = 6;
			this.removeButton.Text = "Remove";
			this.removeButton.Click += new System.EventHandler(this.removeButton_Click);
			// 
			// editButton
			// 
			this.editButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.editButton.Location = new System.Drawing.Point(420, 145);
			this.editButton.Name = "editButton";
			this.editButton.Size = new System.Drawing.Size(70, 23);
			this.editButton.TabIndex = 5;
			this.editButton.Text = "Edit";
			this.editButton.Click += new System.EventHandler(this.editButton_Click);
			// 
			// addButton
			// 
			this.addButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.addButton.Location = new System.Drawing.Point(420, 83);
			this.addButton.Name = "addButton";
			this.addButton.Size = new System.Drawing.Size(70, 23);
			this.addButton.TabIndex = 3;
			this.addButton.Text = "Add";
			this.addButton.Click += new System.EventHandler(this.addButton_Click);
			// 
			// reportListBox
			// 
			this.reportListBox.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			this.reportListBox.FormattingEnabled = true;
			this.reportListBox.ItemHeight = 32;
			this.reportListBox.Location = new System.Drawing.Point(16, 115);
			this.reportListBox.Name = "reportListBox";
			this.reportListBox.Size = new System.Drawing.Size(394, 260);

			this.reportListBox.TabIndex = 2;
			this.reportListBox.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.reportListBox_DrawItem);
			this.reportListBox.DoubleClick += new System.EventHandler(this.reportListBox_DoubleClick);
			this.reportListBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.reportListBox_KeyUp);
			// 
			// contextMenu
			// 
			this.contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						this.viewList,
																						this.menuItem4,
																						this.addList,
																						this.menuItem1,
																						this.editList,
																						this.menuItem2,
																						this.removeList});
			// 
			// viewList
			// 
			this.viewList.Index = 0;
			this.viewList.Text = "View";
			this.viewList.Click += new System.EventHandler(this.reportListBox_DoubleClick);
			// 
			// menuItem4
			// 
			this.menuItem4.Index = 1;
			this.menuItem4.Text = "-";
			// 
			// addList
			// 
			this.addList.Index = 2;
			this.addList.Text = "Add";
			this.addList.Click += new System.EventHandler(this.addButton_Click);
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 3;
			this.menuItem1.Text = "-";
			// 
			// editList
			// 
			this.editList.Index = 4;
			this.editList.Text = "Edit";
			this.editList.Click += new System.EventHandler(this.editButton_Click);
			// 
			// menuItem2
			// 
			this.menuItem2.Index = 5;
			this.menuItem2.Text = "-";
			// 
			// removeList
			// 
			this.removeList.Index = 6;
			this.removeList.Text = "Remove";
			this.removeList.Click += new System.EventHandler(this.removeButton_Click);
			// 
			// viewButton
			// 
			this.viewButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.viewButton.Location = new System.Drawing.Point(420, 114);
			this.viewButton.Name = "viewButton";
			this.viewButton.Size = new System.Drawing.Size(70, 23);
			this.viewButton.TabIndex = 4;
			this.viewButton.Text = "View";
			this.viewButton.Click += new System.EventHandler(this.reportListBox_DoubleClick);
			// 
			// listViewBarControl
			// 
			this.listViewBarControl.AllowSearching = true;
			this.listViewBarControl.AllowSizing = true;
			this.listViewBarControl.AllowSorting = true;
			this.listViewBarControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.listViewBarControl.Location = new System.Drawing.Point(16, 83);
			this.listViewBarControl.Name = "listViewBarControl";
			this.listViewBarControl.Size = new System.Drawing.Size(395, 31);
			this.listViewBarControl.TabIndex = 1;
			// 
			// helpButton
			// 
			this.helpButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.helpButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.helpButton.Location = new System.Drawing.Point(12, 401);
			this.helpButton.Name = "helpButton";
			this.helpButton.Size = new System.Drawing.Size(75, 23);
			this.helpButton.TabIndex = 113;
			this.helpButton.TabStop = false;
			this.helpButton.Text = "Help";
			this.helpButton.Click += new System.EventHandler(this.helpButton_Click);
			// 
			// ReportListForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.doneButton;
			this.ClientSize = new System.Drawing.Size(506, 432);
			this.Controls.Add(this.helpButton);
			this.Controls.Add(this.viewButton);
			this.Controls.Add(this.listViewBarControl);
			this.Controls.Add(this.emptyListLabel);
			this.Controls.Add(this.removeButton);
			this.Controls.Add(this.editButton);
			this.Controls.Add(this.addButton);
			this.Controls.Add(this.reportListBox);
			this.Controls.Add(this.doneButton);
			this.Controls.Add(this.divBox);
			this.Controls.Add(this.headerPanel);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ReportListForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "ReportListForm";
			this.headerPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.headerPictureBox)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		#region Properties
		/// <summary> 
		/// The ID of the currently selected row..
		/// </summary>
		public int SelectedRowID
		{
			// Returns the ID of the row last viewed, edited or removed, not the list box's live
			// selection.
			get { return (this.IDOfSeletedRow); }
		}
		#endregion
	#region Constructors
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Creates the list of reports for the given media type.
		/// </summary>
		public ReportListForm (Media mediaType)
		{
			//
			// Initialize here..
			InitializeComponent();

			// Must be set before Open, which builds the TemplateList from it.
			mediaTypeOfList = mediaType;

			Open ();
		}

		#endregion
	#region Control Event Handlers

		private void reportListBox_KeyUp (object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Insert)
				Add ();
			if (e.KeyCode == Keys.Delete)
				Remove ();
		}

		private void reportListBox_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
		{
			try
			{
				// The list box sends index -1 when it has no items; the Count check keeps DrawList
				// from reading rows of an empty list.
				if (e.Index == -1) return;
				if (listOfReports.Count < 1) return;

				// Selection colours apply only while the list box has focus, so a selected row in
				// an unfocused list is drawn like any other row.
				if ((e.State & DrawItemState.Selected) == DrawItemState.Selected && reportListBox.Focused)
				{
					normalFontColor = SystemColors.HighlightText;
					highlightFontColor = SystemColors.HighlightText;
				}
				else
				{
					normalFontColor = SystemColors.WindowText;
					highlightFontColor = SystemColors.ControlDarkDark;
				}

				e.DrawBackground();
				e.DrawFocusRectangle ();
				
				if ((e.State & DrawItemState.Selected) == DrawItemState.Selected && reportListBox.Focused)
					e.Graphics.FillRectangle(highlightBrush, e.Bounds);
				else
				{
					// Rows alternate background by index: row 0 uses the window brush, row 1 the
					// alternate brush, row 2 the window brush again, and so on.
					if (e.Index % 2 == 1)
						e.Graphics.FillRectangle (alternateRowBrush, e.Bounds);
					else
						e.Graphics.FillRectangle (windowBrush, e.Bounds);
				}

				DrawList (e);
			}
			finally
			{
			}
		}

		private void reportListBox_DoubleClick(object sender, System.EventArgs e)
		{
			View();
		}

		private void addButton_Click(object sender, System.EventArgs e)
		{
			Add();
		}

		private void editButton_Click(object sender, System.EventArgs e)
		{
			Edit();
		}

		private void removeButton_Click(object sender, System.EventArgs e)
		{
			Remove();
		}

		private void helpButton_Click(object sender, System.EventArgs e)
		{
			OpenHelpTopic ();
		}

		#endregion
	#region Class Methods
		/// <summary>
		/// Order matters here: the list is opened before the media bar reads its MediaType, and the
		/// fonts and brushes exist before binding, because DrawItem uses them to paint the bound
		/// rows.
		/// </summary>
		private void Open ()
		{
			try
			{
				UI.ShowBusy (true);

				// The dialog's caption..
				this.Text = "List of Reports";

				//
				// The table row objects..
				listOfReports = new TemplateList (Template.TemplateTypes.Report, mediaTypeOfList);
				listOfReports.Open (); 

				//
				// The bar control..
				listViewBarControl.AllowSorting = false;
				// Turns off the sorting and sizing that the designer enabled on the bar.
				listViewBarControl.AllowSizing = false;

				//
				// The bar control events..
				listViewBarControl.OnFindButtonClickedEvent += new ListViewBarControl.OnFindButtonClickedDelegate (this.Find);

				//
				// The Media bar control / Media stuffs..
				medaTypeBarControl.Initialize (listOfReports.MediaType);
				medaTypeBarControl.OnMediaTypeChangedEvent += new MedaTypeBarControl.OnMediaTypeChangedDelegate (this.Refresh);
 
				//
				// This is for the drawing in the function DrawItem..
				regularFont = new Font (this.Font.Name, this.Font.Size, FontStyle.Regular);
				boldFont = new Font (this.Font.Name, this.Font.Size, FontStyle.Bold);
				highlightBrush = new SolidBrush (SystemColors.Highlight);
				alternateRowBrush = new SolidBrush (Helper.GetAppColour ("ALTERNATEGRIDROW"));
				windowBrush = new SolidBrush (SystemColors.Window);

				//
				// The listbox..
				this.reportListBox.ContextMenu = this.contextMenu;

				UI.BindToControl (listOfReports, "Name", this.reportListBox);
				ToggleControls ();
			}
			finally
			{
				UI.ShowBusy (false);
			}
		}

		/// <summary>
		/// Copies the media bar's choice into the list and reloads it. EndUpdate sits in finally so
		/// the list box is unfrozen even if the reload throws. Runs when the media type changes and
		/// after Add, Edit and Remove.
		/// </summary>
		private void Refresh()
		{
			try
			{
				UI.ShowBusy (true);

				//
				reportListBox.BeginUpdate ();

				//
				listOfReports.MediaType = medaTypeBarControl.Media;
				listOfReports.Refresh ();
				ToggleControls ();

				UI.ShowBusy (false);
			}
			finally
			{
				reportListBox.EndUpdate ();
				UI.ShowBusy (false);
			}
		}

		private void DrawList (DrawItemEventArgs e)
		{
			Brush textBrush = new SolidBrush (normalFontColor);
			try
			{
				SizeF textsize = new System.Drawing.Size (0, 0);
				string text = String.Empty;
				string text2 = String.Empty;
				
				reportListBox.ItemHeight = 32;

				//
				// Row 1..
				text = listOfReports.GetFieldAsString (e.Index, "Name");
				// Names and descriptions are trimmed to 58 characters so that each fits on one
				// line of the 32-pixel row.
				text = Helper.GetTrimmedString (text, 58, true);

				// The name line starts 2 pixels in from the item's left and top edges; the
				// description line below starts 16 pixels down.
				Rectangle rect2 = new Rectangle (e.Bounds.Left+2, e.Bounds.Top+2, e.Bounds.Right, 14);
 				e.Graphics.DrawString (text, boldFont, textBrush, rect2);


				//
				// Row 2..
				text2 = listOfReports.GetFieldAsString (e.Index, "Description");
				text2 = Helper.GetTrimmedString (text2, 58, true);

				Rectangle rect3 = new Rectangle (e.Bounds.Left+2, e.Bounds.Top+16, e.Bounds.Right, e.Bounds.Height-16);
				e.Graphics.DrawString (text2, regularFont, textBrush, rect3);
			}
			finally
			{
				textBrush.Dispose ();
			}
		}

		private void ToggleControls()
		{
			// An empty list shows the empty label, disables the list box and leaves only Add
			// enabled for editing.
			if (listOfReports.Count < 1)
			{
				emptyListLabel.Visible = true;
				reportListBox.Enabled = false;
				addButton.Enabled = true;
				editButton.Enabled = false;
				removeButton.Enabled = false;

				return;
			}

			//
			// Set the selected item... 
			int currentPosition = listOfReports.FindRow ("ID", IDOfSeletedRow);
			reportListBox.SelectedIndex = currentPosition;

			emptyListLabel.Visible = false;
			reportListBox.Enabled = true;
			addButton.Enabled = true;
			editButton.Enabled = true;
			removeButton.Enabled = true;
		}

		/// <summary>
		/// Called by the bar's find button; when FindRow reports -1 the selection stays as it was,
		/// and finally still clears the busy state.
		/// </summary>
		private void Find (string textToFind)
		{
			try
			{
				UI.ShowBusy (true);

				int row = listOfReports.FindRow ("Name", textToFind);
				if (row == -1) return;				

				reportListBox.SelectedIndex = row;
				reportListBox.Focus ();
			}
			finally
			{
				UI.ShowBusy (false);
			}
		}

		/// <summary>
		/// The NewReportForm is disposed once its modal dialog closes. The list is reloaded
		/// whatever result the dialog returned.
		/// </summary>
		private void Add ()
		{
			using (NewReportForm newManageReportsForm = new NewReportForm (this.mediaTypeOfList))
				newManageReportsForm.ShowDialog ();
			
			Refresh ();
		}
		
		/// <summary>
		/// Both guards return quietly when there is nothing to view, so the button and menu item
		/// need no enabled check.
		/// </summary>
		private void View ()
		{
			if (listOfReports.Count < 1)
				return;

			if (reportListBox.SelectedIndex == -1)
				return;

			// Doevents must be before the ShowBusy(true)..
			Application.DoEvents ();
			UI.ShowBusy (true);

			StringList ErrorMessages = new StringList ();
			bool success = true;

			try
			{
				// -1 means no ID could be read, and then no report is opened.
				IDOfSeletedRow = UI.GetIDColumnForBoundList (reportListBox);
				if (IDOfSeletedRow != -1)
				{
					using (Report newReport = new Report (IDOfSeletedRow))
					using (ReportViewerForm reportViewerForm = new ReportViewerForm (newReport))
						success = reportViewerForm.Preview (ref ErrorMessages);
					
					// The error text is shown only after the viewer and report are disposed, and
					// only when Preview reports failure.
					if (success == false) 
						UI.ShowErrorDialog (ErrorMessages.ToString ());
				}
			}
			finally
			{
				UI.ShowBusy (false);
			}
		}
		
		/// <summary>
		/// A BusyForm is shown while the layout loads. The busy state is cleared before
		/// newReport.Edit so the editor is usable, and finally disposes the BusyForm on every path.
		/// </summary>
		private void Edit ()
		{
			if (listOfReports.Count < 1)
				return;

			if (reportListBox.SelectedIndex == -1)
				return;

			BusyForm busy = new BusyForm ();
			try
			{
				busy.Message = "Loading report layout...";
				busy.Show ();

				Application.DoEvents ();
				UI.ShowBusy (true);

				IDOfSeletedRow = UI.GetIDColumnForBoundList (reportListBox);
				if (IDOfSeletedRow != -1)
				{
					using (Report newReport = new Report (IDOfSeletedRow))
					{
						UI.ShowBusy (false);
						newReport.Edit ();
						Refresh ();
					}
				}
			}
			finally
			{
				busy.Dispose ();
				UI.ShowBusy (false);
			}
		}
	
		private void Remove ()
		{
			if (listOfReports.Count < 1)
				return;

			if (reportListBox.SelectedIndex == -1)
				return;
			
			// Only an answer of No cancels; any other result goes on to remove the report.
			if (UI.ShowQueryDialog ("Would you like to remove this report?") == DialogResult.No)
				return;

			IDOfSeletedRow = UI.GetIDColumnForBoundList (reportListBox);
			using (Report newReport = new Report (IDOfSeletedRow))
				newReport.Remove (IDOfSeletedRow);

			Refresh ();
		}
		
		private void Close ()
		{
		}

		/// <summary>
		/// Opens TEXT_HELPTOPIC with this form passed to the helper.
		/// </summary>
		private void OpenHelpTopic ()
		{
			Helper.OpenHelpTopic (this, TEXT_HELPTOPIC);
		}
		#endregion
	}
}
