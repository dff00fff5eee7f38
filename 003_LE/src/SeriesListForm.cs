/*
 * Shows a modal dialog that lists the series for one media type, bound to a SeriesList that the
 * form creates and later disposes. The Add, Edit and Remove buttons and the matching context-menu
 * items run the same handlers. These open SeriesDetailForm or ask SeriesList to remove a row, then
 * call Refresh to reload. IDOfSeletedRow is the shared state: the constructor seeds it, each
 * action overwrites it, and ToggleControls reselects that ID after every reload. Double-clicking a
 * row sets DialogResult to OK so the caller can read SelectedRowID, while Done closes with Cancel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using LE;
using DORBENIX;

namespace LE
{
	/// <summary>
	/// This form is responsible for displaying and managing the list of series.
	/// </summary>
	public class SeriesListForm : System.Windows.Forms.Form
	{
		private SeriesList listOfSeries = null;
		/// <summary>
		/// Holds the ID of the series to select. The constructor, Add, Edit, Remove and Close write
		/// it, and ToggleControls and SelectedRowID read it.
		/// </summary>
		private int IDOfSeletedRow;
		private System.Windows.Forms.Panel headerPanel;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label seriesHeader2Label;
		private System.Windows.Forms.Label seriesHeaderLabel;
		private System.Windows.Forms.PictureBox codePictureBox;
		private System.Windows.Forms.Button removeButton;
		private System.Windows.Forms.Button editButton;
		private System.Windows.Forms.Button addButton;
		private System.Windows.Forms.ListBox seriesListBox;
		private System.Windows.Forms.Button doneButton;
		private System.Windows.Forms.GroupBox divBox;
		private System.Windows.Forms.Label emptySeriesListLabel;
		private System.Windows.Forms.ContextMenu contextMenu;
		private System.Windows.Forms.MenuItem addCodeList;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem editCodeList;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem removeCodeList;
		private MedaTypeBarControl medaTypeBarControl;
		private ListViewBarControl listViewBarControl;
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Returns the ID of the item selected when this form closes.
		/// </summary>
		public int SelectedRowID{get {return IDOfSeletedRow;}}

		/// <summary>
		/// Allows you to turn the media selection controls off.
		/// </summary>
		public bool AllowMediaTypeChange { set 
		{ 
			// At design time the setter returns early, leaving both the flag and the controls
			// untouched.
			if (Helper.IsDesigning()) return;
			allowMediaTypeChange = value; 
			// The property can only be set after the constructor has run Initialize, so the new
			// value is pushed to the media bar right away.
			ToggleControls();
		}}
		/// <summary>
		/// Defaults to false, so the media type bar stays locked unless the caller sets
		/// AllowMediaTypeChange to true.
		/// </summary>
		private bool allowMediaTypeChange = false;


		/// <summary>
		/// Public constructor.
		/// </summary>
		public SeriesListForm(int ID, Media mediaType)
		{
			// The check runs before SeriesList is built, so a null media type never reaches it.
			if (mediaType == null) 
			{
				ArgumentNullException e = Log.ArgumentNullException(
					GetType(), System.Reflection.MethodInfo.GetCurrentMethod(), "mediaType");
				throw e;
			}
			listOfSeries = new SeriesList(mediaType);
			IDOfSeletedRow = ID;
			// InitializeComponent must come first, because Initialize wires events and binding
			// onto the controls it creates.
			InitializeComponent();
			Initialize();
		}

		/// <summary>
		/// This function fires when the add button is clicked.
		/// </summary>
		private void addButton_Click(object sender, System.EventArgs e)
		{
			Add();
		}

		/// <summary>
		/// This function fires when the edit button is clicked.
		/// </summary>
		private void editButton_Click(object sender, System.EventArgs e)
		{
			Edit();
		}

		/// <summary>
		/// This function fires when the remove button is clicked.
		/// </summary>
		private void removeButton_Click(object sender, System.EventArgs e)
		{
			Remove();
		}

		/// <summary>
		/// This function fires when the list is double-clicked.
		/// </summary>
		private void seriesListBox_DoubleClick(object sender, System.EventArgs e)
		{
			// Calls this class's own Close, which hides Form.Close here; the dialog ends only when
			// a row with an ID is selected.
			Close();
		}

		/// <summary>
		/// This function initializes the form's controls and binds the list.
		/// </summary>
		private void Initialize()
		{
			try 
			{
				Text = "List of Series";
				UI.ShowBusy(true);
				seriesListBox.ContextMenu = contextMenu;
				listViewBarControl.AllowSorting = false;
				listViewBarControl.AllowSizing = false;
				// The search bar sends its text to Find, which selects the first row whose Name
				// matches.
				listViewBarControl.OnFindButtonClickedEvent += 
					new ListViewBarControl.OnFindButtonClickedDelegate(Find);
				medaTypeBarControl.Initialize(listOfSeries.MediaType);
				// A media change reloads the list through Refresh; Dispose removes this handler
				// again.
				medaTypeBarControl.OnMediaTypeChangedEvent += 
					new MedaTypeBarControl.OnMediaTypeChangedDelegate(Refresh);
				// Connect the datasource.
				UI.BindToControl(listOfSeries, "Name", seriesListBox);
				ToggleControls();
			}
			finally
			{
				UI.ShowBusy(false);
			}
		}
		
		/// <summary>
		/// This function refreshes the list.
		/// </summary>
		private void Refresh()
		{
			try 
			{
				UI.ShowBusy(true);
				seriesListBox.BeginUpdate();
				// The media chosen in the bar is copied into listOfSeries before it refreshes.
				// BeginUpdate/EndUpdate stop the list box redrawing per row, and the finally block
				// always resumes drawing.
				listOfSeries.MediaType = medaTypeBarControl.Media;
				listOfSeries.Refresh();
				ToggleControls();
			}
			finally
			{
				seriesListBox.EndUpdate();
				UI.ShowBusy(false);
			}
		}

		/// <summary>
		/// This function enables/disables this form's controls depending on the state of the data.
		/// </summary>
		private void ToggleControls()
		{
			int n;

			// Media controls.
			if (!allowMediaTypeChange) medaTypeBarControl.AllowMediaTypeChange = false;
			else medaTypeBarControl.AllowMediaTypeChange = true;

			// List view controls.
			if (listOfSeries.Count < 1) 
			{
				emptySeriesListLabel.Visible = true;
				seriesListBox.Enabled = false;
				addButton.Enabled = true;
				editButton.Enabled = false;
				removeButton.Enabled = false;
				// Items are found with IndexOf rather than fixed positions, so the separator items
				// between them do not matter.
				n = contextMenu.MenuItems.IndexOf(addCodeList);
				contextMenu.MenuItems[n].Enabled = true;
				n = contextMenu.MenuItems.IndexOf(editCodeList);
				contextMenu.MenuItems[n].Enabled = false;
				n = contextMenu.MenuItems.IndexOf(removeCodeList);
				contextMenu.MenuItems[n].Enabled = false;
			}
			else 
			{
				// For example, if ID 7 sits in row 2, row 2 is selected. If FindRow returns -1,
				// the assignment clears the selection instead.
				int rowIndex = listOfSeries.FindRow("ID", IDOfSeletedRow);
				seriesListBox.SelectedIndex = rowIndex;
				emptySeriesListLabel.Visible = false;
				seriesListBox.Enabled = true;
				n = contextMenu.MenuItems.IndexOf(addCodeList);
				contextMenu.MenuItems[n].Enabled = true;
				n = contextMenu.MenuItems.IndexOf(editCodeList);
				contextMenu.MenuItems[n].Enabled = true;editButton.Enabled = true;
				n = contextMenu.MenuItems.IndexOf(removeCodeList);
				contextMenu.MenuItems[n].Enabled = true;
				removeButton.Enabled = true;
			}
		}
		
		/// <summary>
		/// This function finds the specified string in the listOfSeries.
		/// </summary>
		private void Find(string textToFind)
		{
			try 
			{
				UI.ShowBusy(true);
				int index = listOfSeries.FindRow("Name", textToFind);
				// A miss (-1) keeps the current selection.
				if (index != -1) seriesListBox.SelectedIndex = index;
			}
			finally
			{
				UI.ShowBusy(false);
			}
		}
		
		/// <summary>
		/// This function edits a row in the database.
		/// </summary>
		private void Edit() 
		{
			if (listOfSeries.Count < 1) return;
			if (seriesListBox.SelectedIndex == -1) return;
			// The ID comes from the selected bound row; -1 skips the detail form.
			IDOfSeletedRow = UI.GetIDColumnForBoundList(seriesListBox);
			if (IDOfSeletedRow != -1) 
			{
				SeriesDetailForm seriesDetailForm = new SeriesDetailForm(IDOfSeletedRow);
				try
				{
					// Only OK reloads the list; because IDOfSeletedRow still holds the edited ID,
					// the same series is reselected.
					if (seriesDetailForm.ShowDialog() == DialogResult.OK) 
						Refresh();
				}
				finally
				{
					if (seriesDetailForm != null) seriesDetailForm.Dispose();
				}
			}
		}

		/// <summary>
		/// This function adds a row to the database.
		/// </summary>
		public void Add() 
		{
			SeriesDetailForm seriesDetailForm = new SeriesDetailForm(medaTypeBarControl.Media);
			try
			{
				if (seriesDetailForm.ShowDialog() == DialogResult.OK) 
				{
					// The new ID is stored before Refresh, so ToggleControls selects the series
					// just added.
					IDOfSeletedRow = seriesDetailForm.ID;
					Refresh();
				}
			}
			finally
			{
				if (seriesDetailForm != null) seriesDetailForm.Dispose();
			}
		}

		/// <summary>
		/// This function removes a row from the database.
		/// </summary>
		public void Remove()
		{
			if (listOfSeries.Count < 1) return;
			if (seriesListBox.SelectedIndex == -1) return;
			IDOfSeletedRow = UI.GetIDColumnForBoundList(seriesListBox);
			if (IDOfSeletedRow != -1) 
			{
				if (UI.ShowQueryDialog("Would you like to remove this series?") == DialogResult.Yes) 
				{
					// A false result leaves the list unchanged and shows the error instead of
					// reloading.
					if (listOfSeries.Remove(IDOfSeletedRow)) Refresh();
					else UI.ShowErrorDialog(
						"This item cannot be removed because it is associated " +
						"with entries in your database.");
				}
			}
		}
		
		/// <summary>
		/// This function closes the form and returns a dialog result of OK.
		/// </summary>
		private void Close()
		{
			if (listOfSeries.Count < 1) return;
			if (seriesListBox.SelectedIndex == -1) return;
			IDOfSeletedRow = UI.GetIDColumnForBoundList(seriesListBox);
			// Setting DialogResult ends the modal dialog with OK. With an empty list, no selection
			// or no ID, the dialog stays open.
			if (IDOfSeletedRow != -1) DialogResult = DialogResult.OK;
		}
		
		protected override void Dispose( bool disposing )
		{
			if( disposing ) 
			{
				if( components != null )
				{
					components.Dispose();
				}
				// The form owns listOfSeries, so it disposes it here and clears its data bindings.
				// Removing a new delegate works because delegates with the same target and method
				// compare equal.
				listOfSeries.Dispose();
				UI.ClearDataBindings(this);
				medaTypeBarControl.OnMediaTypeChangedEvent -= 
					new MedaTypeBarControl.OnMediaTypeChangedDelegate(Refresh);
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// doneButton is the CancelButton, so both Escape and Done close the dialog with Cancel;
		/// only the double-click path returns OK.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SeriesListForm));
			this.headerPanel = new System.Windows.Forms.Panel();
			this.medaTypeBarControl = new LE.MedaTypeBarControl();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.seriesHeader2Label = new System.Windows.Forms.Label();
			this.seriesHeaderLabel = new System.Windows.Forms.Label();
			this.codePictureBox = new System.Windows.Forms.PictureBox();
			this.removeButton = new System.Windows.Forms.Button();
			this.editButton = new System.Windows.Forms.Button();
			this.addButton = new System.Windows.Forms.Button();
			this.seriesListBox = new System.Windows.Forms.ListBox();
			this.doneButton = new System.Windows.Forms.Button();
			this.divBox = new System.Windows.Forms.GroupBox();
			this.emptySeriesListLabel = new System.Windows.Forms.Label();
			this.contextMenu = new System.Windows.Forms.ContextMenu();
			this.addCodeList = new System.Windows.Forms.MenuItem();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.editCodeList = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.removeCodeList = new System.Windows.Forms.MenuItem();
			this.listViewBarControl = new LE.ListViewBarControl();
			this.headerPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.codePictureBox)).BeginInit();
			this.SuspendLayout();
			// 
			// headerPanel
			// 
			this.headerPanel.BackColor = System.Drawing.SystemColors.Window;
			this.headerPanel.Controls.Add(this.medaTypeBarControl);
			this.headerPanel.Controls.Add(this.groupBox1);
			this.headerPanel.Controls.Add(this.seriesHeader2Label);
			this.headerPanel.Controls.Add(this.seriesHeaderLabel);
			this.headerPanel.Controls.Add(this.codePictureBox);
			this.headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.headerPanel.Location = new System.Drawing.Point(0, 0);
			this.headerPanel.Name = "headerPanel";
			this.headerPanel.Size = new System.Drawing.Size(483, 64);
			this.headerPanel.TabIndex = 104;
			// 
			// medaTypeBarControl
			// 
			this.medaTypeBarControl.BackColor = System.Drawing.Color.White;
			this.medaTypeBarControl.Location = new System.Drawing.Point(254, 12);
			this.medaTypeBarControl.Name = "medaTypeBarControl";
			this.medaTypeBarControl.Size = new System.Drawing.Size(220, 28);
			this.medaTypeBarControl.TabIndex = 0;
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.groupBox1.Location = new System.Drawing.Point(0, 60);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(494, 4);
			this.groupBox1.TabIndex = 75;
			this.groupBox1.TabStop = false;
			// 
			// seriesHeader2Label
			// 
			this.seriesHeader2Label.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.seriesHeader2Label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.seriesHeader2Label.Location = new System.Drawing.Point(74, 40);
			this.seriesHeader2Label.Name = "seriesHeader2Label";
			this.seriesHeader2Label.Size = new System.Drawing.Size(375, 17);
			this.seriesHeader2Label.TabIndex = 74;
			this.seriesHeader2Label.Text = "Add and manage common list of series for collection items.";
			// 
			// seriesHeaderLabel
			// 
			this.seriesHeaderLabel.Location = new System.Drawing.Point(70, 6);
			this.seriesHeaderLabel.Name = "seriesHeaderLabel";
			this.seriesHeaderLabel.Size = new System.Drawing.Size(191, 38);
			this.seriesHeaderLabel.TabIndex = 73;
			this.seriesHeaderLabel.Text = "List of Series";
			this.seriesHeaderLabel.Font = new System.Drawing.Font("Verdana", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			// 
			// codePictureBox
			// 
			this.codePictureBox.Image = ((System.Drawing.Image)(resources.GetObject("codePictureBox.Image")));
			this.codePictureBox.Location = new System.Drawing.Point(14, 7);
			this.codePictureBox.Name = "codePictureBox";
			this.codePictureBox.Size = new System.Drawing.Size(48, 48);
			this.codePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.codePictureBox.TabIndex = 72;
			this.codePictureBox.TabStop = false;
			// 
			// removeButton
			// 
			this.removeButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.removeButton.Location = new System.Drawing.Point(397, 142);
			this.removeButton.Name = "removeButton";
			this.removeButton.Size = new System.Drawing.Size(70, 23);
			this.removeButton.TabIndex = 5;
			this.removeButton.Text = "Remove";
			this.removeButton.Click += new System.EventHandler(this.removeButton_Click);
			// 
			// editButton
			// 
			this.editButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.editButton.Location = new System.Drawing.Point(397, 111);
			this.editButton.Name = "editButton";
			this.editButton.Size = new System.Drawing.Size(70, 23);
			this.editButton.TabIndex = 4;
			this.editButton.Text = "Edit";
			this.editButton.Click += new System.EventHandler(this.editButton_Click);
			// 
			// addButton
			// 
			this.addButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.addButton.Location = new System.Drawing.Point(397, 80);
			this.addButton.Name = "addButton";
			this.addButton.Size = new System.Drawing.Size(70, 23);
			this.addButton.TabIndex = 3;
			this.addButton.Text = "Add";
			this.addButton.Click += new System.EventHandler(this.addButton_Click);
			// 
			// seriesListBox
			// 
			this.seriesListBox.FormattingEnabled = true;
			this.seriesListBox.Location = new System.Drawing.Point(16, 110);
			this.seriesListBox.Name = "seriesListBox";
			this.seriesListBox.Size = new System.Drawing.Size(369, 212);
			this.seriesListBox.TabIndex = 2;
			this.seriesListBox.DoubleClick += new System.EventHandler(this.seriesListBox_DoubleClick);
			// 
			// doneButton
			// 
			this.doneButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.doneButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.doneButton.Location = new System.Drawing.Point(392, 348);
			this.doneButton.Name = "doneButton";
			this.doneButton.Size = new System.Drawing.Size(75, 23);
			this.doneButton.TabIndex = 6;
			this.doneButton.Text = "Done";
			// 
			// divBox
			// 
			this.divBox.Location = new System.Drawing.Point(0, 338);
			this.divBox.Name = "divBox";
			this.divBox.Size = new System.Drawing.Size(485, 2);
			this.divBox.TabIndex = 110;
			this.divBox.TabStop = false;
			// 
			// emptySeriesListLabel
			// 
			this.emptySeriesListLabel.Anchor = ((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right);
			this.emptySeriesListLabel.BackColor = System.Drawing.SystemColors.Window;
			this.emptySeriesListLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.emptySeriesListLabel.ForeColor = System.Drawing.SystemColors.ControlDark;
			this.emptySeriesListLabel.Location = new System.Drawing.Point(25, 120);
			this.emptySeriesListLabel.Name = "emptySeriesListLabel";
			this.emptySeriesListLabel.Size = new System.Drawing.Size(351, 17);
			this.emptySeriesListLabel.TabIndex = 112;
			this.emptySeriesListLabel.Text = "No items to display in this list.";
			this.emptySeriesListLabel.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.emptySeriesListLabel.UseMnemonic = false;
			this.emptySeriesListLabel.Visible = false;
			// 
			// contextMenu
			// 
			this.contextMenu.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
																						this.addCodeList,
																						this.menuItem1,
																						this.editCodeList,
																						this.menuItem2,
																						this.removeCodeList});
			// 
			// addCodeList
			// 
			this.addCodeList.Index = 0;
			this.addCodeList.Text = "Add";
			this.addCodeList.Click += new System.EventHandler(this.addButton_Click);
			// 
			// menuItem1
			// 
			this.menuItem1.Index = 1;
			this.menuItem1.Text = "-";
			// 
			// editCodeList
			// 
			this.editCodeList.Index = 2;
			this.editCodeList.Text = "Edit";
			this.editCodeList.Click += new System.EventHandler(this.editButton_Click);
			// 
			// menuItem2
			// 
			this.menuItem2.Index = 3;
			this.menuItem2.Text = "-";
			// 
			// removeCodeList
			// 
			this.removeCodeList.Index = 4;
			this.removeCodeList.Text = "Remove";
			this.removeCodeList.Click += new System.EventHandler(this.removeButton_Click);
			// 
			// listViewBarControl
			// 
			this.listViewBarControl.AllowSearching = true;
			this.listViewBarControl.AllowSizing = true;
			this.listViewBarControl.AllowSorting = true;
			this.listViewBarControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.listViewBarControl.Location = new System.Drawing.Point(16, 80);
			this.listViewBarControl.Name = "listViewBarControl";
			this.listViewBarControl.Size = new System.Drawing.Size(369, 31);
			this.listViewBarControl.TabIndex = 1;
			// 
			// SeriesListForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.doneButton;
			this.ClientSize = new System.Drawing.Size(483, 379);
			this.Controls.Add(this.emptySeriesListLabel);
			this.Controls.Add(this.doneButton);
			this.Controls.Add(this.divBox);
			this.Controls.Add(this.listViewBarControl);
			this.Controls.Add(this.removeButton);
			this.Controls.Add(this.editButton);
			this.Controls.Add(this.addButton);
			this.Controls.Add(this.seriesListBox);
			this.Controls.Add(this.headerPanel);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "SeriesListForm";
			this.RightToLeftLayout = true;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "SeriesListForm";
			// Set after Text: Mono sizes a form with neither control box nor text without a caption,
			// and keeps that size when the text brings the caption back.
			this.ControlBox = false;
			this.headerPanel.ResumeLayout(false);
			this.headerPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.codePictureBox)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
