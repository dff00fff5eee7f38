/*
 * The three-page wizard that imports catalogue items of one media type from a delimited text
 * file through DelimitedFileImport. Page one takes the file and how it is laid out: whether the
 * first row holds the field names, the delimiter, the text qualifier, and whether the catalogue is
 * emptied first. Leaving it writes the schema and reads the file. Page two pairs each column of
 * the file with a catalogue field (the importer proposes a pairing from a saved mapping or from
 * the names) and sets how artist names are split and ordered and which field finds duplicates.
 * Page three runs the import with its progress, and offers the log of rows that could not be
 * imported. IsDirty tells the caller that items were imported.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace LE
{
	public class DelimitedFileImportForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// The order of the wizard pages; LastPage and NextPage step one place along it and never
		/// go past either end.
		/// </summary>
		private enum Pages
		{
			SelectFile,
			MapFields,
			Progress
		}

		private const string BUTTON_CANCEL = "Cancel";
		private const string BUTTON_FINISH = "Finish";
		private const string QUERY_CANCEL = "Importing is in progress, cancel?";
		private const string QUERY_QUIT = "The task is not complete, quit anyway?";
		private const string ERROR_IMPORTABLANK = "An import file must be specified.";
		private const string TEXT_IMPORTCOMPLETE = "The import is complete.";
		private const string TEXT_IMPORTCANCELLED = "The import was cancelled.";
		private const string TEXT_IMPORTERRORS = "{0} row(s) could not be imported.";

		private System.Windows.Forms.Panel headerPanel;
		private System.Windows.Forms.Label headerLabel;
		private System.Windows.Forms.Label header2Label;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Panel selectFilePanel;
		private System.Windows.Forms.Label importFileLabel;
		private System.Windows.Forms.TextBox importFileTextBox;
		private System.Windows.Forms.Button browseFileButton;
		private System.Windows.Forms.CheckBox hasHeaderCheckBox;
		private System.Windows.Forms.Label delimiterLabel;
		private System.Windows.Forms.RadioButton commaRadioButton;
		private System.Windows.Forms.RadioButton tabRadioButton;
		private System.Windows.Forms.RadioButton semicolonRadioButton;
		private System.Windows.Forms.RadioButton otherRadioButton;
		private System.Windows.Forms.TextBox otherDelimiterTextBox;
		private System.Windows.Forms.Label qualifierLabel;
		private System.Windows.Forms.TextBox qualifierTextBox;
		private System.Windows.Forms.CheckBox emptyDatabaseCheckBox;
		private System.Windows.Forms.Panel mapFieldsPanel;
		private System.Windows.Forms.Label mapFieldsLabel;
		private System.Windows.Forms.DataGridView fieldMappingsGrid;
		private System.Windows.Forms.Label separatorLabel;
		private System.Windows.Forms.TextBox separatorTextBox;
		private System.Windows.Forms.Label nameOrderLabel;
		private System.Windows.Forms.ComboBox nameOrderComboBox;
		private System.Windows.Forms.Label comparisonFieldLabel;
		private System.Windows.Forms.ComboBox comparisonFieldComboBox;
		private System.Windows.Forms.Panel progressPanel;
		private System.Windows.Forms.Label importProgress1Label;
		private System.Windows.Forms.Label importProgress2Label;
		private System.Windows.Forms.ProgressBar progressBar;
		private System.Windows.Forms.LinkLabel logLinkLabel;
		private System.Windows.Forms.GroupBox div1Box;
		private System.Windows.Forms.Button backButton;
		private System.Windows.Forms.Button nextButton;
		private System.Windows.Forms.Button doneButton;
		private System.Windows.Forms.OpenFileDialog openFileDialog;

		/// <summary>
		/// Holds the file options, the rows read, the mappings and the import log across all three
		/// pages; Dispose disposes it.
		/// </summary>
		private DelimitedFileImport delimitedFileImport;
		private Media mediaType;
		private Pages currentPage;
		/// <summary>
		/// Set once Import returns, even for a cancelled import or one where rows failed.
		/// </summary>
		private bool isDirty;

		private System.ComponentModel.IContainer components = null;

		#region Public Properties
		/// <summary>
		/// True once items have been imported.
		/// </summary>
		public bool IsDirty
		{
			get { return this.isDirty; }
		}
		#endregion

		#region Constructor
		public DelimitedFileImportForm(Media mediaType)
		{
			InitializeComponent();

			this.mediaType = mediaType;
			this.delimitedFileImport = new DelimitedFileImport();

			this.Text = "Import Data From File";
			this.header2Label.Text = "Add " + mediaType.CustomName + " items to your catalogue from a delimited text file.";
			this.qualifierTextBox.Text = this.delimitedFileImport.Qualifier;
			this.separatorTextBox.Text = this.delimitedFileImport.Separator;
			// The combo items are listed in the order of DelimitedFileImport.ArtistNameOrder,
			// because the enum value is used directly as the index and back.
			this.nameOrderComboBox.SelectedIndex = (int)this.delimitedFileImport.NameOrder;

			this.currentPage = Pages.SelectFile;
			ShowPage();
		}
		#endregion

		#region General
		private void backButton_Click(object sender, System.EventArgs e)
		{
			LastPage();
		}

		private void nextButton_Click(object sender, System.EventArgs e)
		{
			NextPage();
		}

		private void doneButton_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void browseFileButton_Click(object sender, System.EventArgs e)
		{
			// The path changes only when the file dialog ends with OK.
			if (this.openFileDialog.ShowDialog(this) == DialogResult.OK)
				this.importFileTextBox.Text = this.openFileDialog.FileName;
		}

		private void delimiterRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			// Every delimiter radio button shares this handler, so the text box follows the Other
			// button whichever button changed.
			this.otherDelimiterTextBox.Enabled = this.otherRadioButton.Checked;
		}

		/// <summary>
		/// A target kept from a saved mapping that is no longer a field of this media type is
		/// shown blank instead of raising an error.
		/// </summary>
		private void fieldMappingsGrid_DataError(object sender, DataGridViewDataErrorEventArgs e)
		{
			e.ThrowException = false;
		}

		private void logLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// An empty path means no log file was written, and nothing is opened.
			string path = this.delimitedFileImport.SaveLog();
			if (path != string.Empty)
				Helper.OpenFile(path);
		}

		private void LastPage()
		{
			// From SelectFile the page stays the same; Back is disabled there anyway. From
			// Progress, Back is enabled only after a cancelled import.
			if (this.currentPage == Pages.MapFields)
				this.currentPage = Pages.SelectFile;
			else if (this.currentPage == Pages.Progress)
				this.currentPage = Pages.MapFields;

			ShowPage();
		}

		private void NextPage()
		{
			// A page that fails validation stays shown, and its error has already been displayed.
			if (!ValidatePage())
				return;

			if (this.currentPage == Pages.SelectFile)
				this.currentPage = Pages.MapFields;
			else if (this.currentPage == Pages.MapFields)
				this.currentPage = Pages.Progress;

			ShowPage();
		}

		/// <summary>
		/// Leaving the first page reads the file with the options chosen; leaving the second
		/// checks the field pairing.
		/// </summary>
		private bool ValidatePage()
		{
			StringList errors = new StringList();

			if (this.currentPage == Pages.SelectFile)
			{
				if (this.importFileTextBox.Text.Trim() == string.Empty)
				{
					UI.ShowErrorDialog(ERROR_IMPORTABLANK);
					return false;
				}

				this.delimitedFileImport.ImportFilename = this.importFileTextBox.Text.Trim();
				this.delimitedFileImport.HasHeader = this.hasHeaderCheckBox.Checked;
				// The tab choice is handed over only as IsTabQualifier. Delimiter is set only for
				// Comma, Semicolon and Other.
				this.delimitedFileImport.IsTabQualifier = this.tabRadioButton.Checked;
				if (this.commaRadioButton.Checked)
					this.delimitedFileImport.Delimiter = DelimitedFileImport.TEXT_DEFAULTDELIMITER;
				else if (this.semicolonRadioButton.Checked)
					this.delimitedFileImport.Delimiter = ";";
				else if (this.otherRadioButton.Checked)
					this.delimitedFileImport.Delimiter = this.otherDelimiterTextBox.Text;
				this.delimitedFileImport.Qualifier = this.qualifierTextBox.Text;
				this.delimitedFileImport.EmptyDatabase = this.emptyDatabaseCheckBox.Checked;

				// The busy state is cleared in finally, so it is reset even when WriteSchema or
				// Read throws. The exception still leaves this method.
				try
				{
					UI.ShowBusy(true);

					// Read runs only when WriteSchema succeeds. Both add their messages to the
					// same errors list.
					if (this.delimitedFileImport.WriteSchema(ref errors))
						this.delimitedFileImport.Read(this.delimitedFileImport.ImportFilename, this.mediaType, ref errors);
				}
				finally
				{
					UI.ShowBusy(false);
				}

				// Any message from either step keeps the wizard on page one.
				if (errors.Count() > 0)
				{
					UI.ShowErrorDialog(errors.Text);
					return false;
				}

				// The grid is rebuilt every time page one is left, so going Back, changing the
				// file or its options, and pressing Next again gives a fresh pairing.
				BindFieldMappings();
			}
			else if (this.currentPage == Pages.MapFields)
			{
				// Commits a combo cell still being edited, so the last choice reaches the bound
				// mappings before they are checked.
				this.fieldMappingsGrid.EndEdit();

				if (!this.delimitedFileImport.ValidateFieldMappings(ref errors))
				{
					UI.ShowErrorDialog(errors.Text);
					return false;
				}

				// These options are stored only after the pairing is valid. With no comparison
				// field listed, ComparisonField keeps its earlier value.
				this.delimitedFileImport.Separator = this.separatorTextBox.Text;
				this.delimitedFileImport.NameOrder = (DelimitedFileImport.ArtistNameOrder)this.nameOrderComboBox.SelectedIndex;
				if (this.comparisonFieldComboBox.SelectedItem != null)
					this.delimitedFileImport.ComparisonField = this.comparisonFieldComboBox.SelectedItem.ToString();
			}

			return true;
		}

		/// <summary>
		/// Shows the mapping table of the file just read: the source column as read, the target as
		/// a choice of the catalogue fields, or none.
		/// </summary>
		private void BindFieldMappings()
		{
			// The Target column is found by the Name given to it in InitializeComponent. Its items
			// are filled before the DataSource is set, so the bound values can find their match.
			// The blank first item stands for a column that is not imported.
			DataGridViewComboBoxColumn targetColumn = (DataGridViewComboBoxColumn)this.fieldMappingsGrid.Columns["Target"];
			targetColumn.Items.Clear();
			targetColumn.Items.Add(string.Empty);
			StringList targets = this.delimitedFileImport.ListOfTargetFields;
			for (int i = 0; i < targets.Count(); i++)
				targetColumn.Items.Add(targets[i]);

			this.fieldMappingsGrid.DataSource = this.delimitedFileImport.ListOfFieldMappings;

			// This call fills ListOfDuplicateComparisonFields for the media type, so it has to
			// come before that list is read.
			this.delimitedFileImport.GetListOfDuplicateComparisonFields(this.mediaType);
			StringList comparisonFields = this.delimitedFileImport.ListOfDuplicateComparisonFields;
			this.comparisonFieldComboBox.Items.Clear();
			for (int i = 0; i < comparisonFields.Count(); i++)
				this.comparisonFieldComboBox.Items.Add(comparisonFields[i]);
			int index = this.comparisonFieldComboBox.Items.IndexOf(this.delimitedFileImport.ComparisonField);
			// If the stored comparison field is third in the list, index 2 is selected. If it is
			// absent from a list of three, the first item is selected. If the list is empty, the
			// index stays -1 and nothing is selected.
			this.comparisonFieldComboBox.SelectedIndex = (index == -1 && this.comparisonFieldComboBox.Items.Count > 0) ? 0 : index;
		}

		private void ShowPage()
		{
			// Every panel is hidden and the done button reset to Cancel before the current page is
			// shown. Only a finished import turns the button into Finish.
			this.selectFilePanel.Visible = false;
			this.mapFieldsPanel.Visible = false;
			this.progressPanel.Visible = false;
			this.doneButton.Text = BUTTON_CANCEL;

			if (this.currentPage == Pages.SelectFile)
			{
				this.headerLabel.Text = "Select the File";
				this.backButton.Enabled = false;
				this.nextButton.Enabled = true;
				this.selectFilePanel.Visible = true;
			}
			else if (this.currentPage == Pages.MapFields)
			{
				this.headerLabel.Text = "Match the Fields";
				this.backButton.Enabled = true;
				this.nextButton.Enabled = true;
				this.mapFieldsPanel.Visible = true;
			}
			else if (this.currentPage == Pages.Progress)
			{
				this.headerLabel.Text = "Import";
				// Both navigation buttons are off while importing; Import turns Back on again only
				// after a cancel.
				this.backButton.Enabled = false;
				this.nextButton.Enabled = false;
				this.logLinkLabel.Visible = false;
				this.progressPanel.Visible = true;

				// The import runs on the UI thread inside ShowPage. The form only answers clicks
				// through the DoEvents calls in Import and OnItemImported.
				Import();
			}
		}

		/// <summary>
		/// Hides Form.Close: Finish ends with OK, Cancel asks first, and during an import it asks
		/// to stop the import after the current row.
		/// </summary>
		private new void Close()
		{
			// This is reached from doneButton_Click. Because the Cancel click can arrive through
			// DoEvents while Import is still running, it asks to stop instead of closing.
			if (this.delimitedFileImport.IsImporting)
			{
				if (UI.ShowQueryDialog(QUERY_CANCEL) == DialogResult.Yes)
					this.delimitedFileImport.IsCancelled = true;
				// A modal form closes when DialogResult is set to anything other than None. None
				// keeps the wizard open so Import can finish and show the cancelled state.
				this.DialogResult = DialogResult.None;
			}
			else if (this.doneButton.Text == BUTTON_FINISH)
				this.DialogResult = DialogResult.OK;
			else if (UI.ShowQueryDialog(QUERY_QUIT) == DialogResult.Yes)
				this.DialogResult = DialogResult.Cancel;
			else
				this.DialogResult = DialogResult.None;
		}
		#endregion

		#region Import
		private void Import()
		{
			// Lets the progress panel paint before the import takes over the UI thread.
			Application.DoEvents();

			try
			{
				// The handler is attached for this run only and removed in finally, so running the
				// import again after Back does not add a second handler.
				this.delimitedFileImport.OnItemImported += new DelimitedFileImport.OnItemImportedDelegate(this.OnItemImported);

				this.delimitedFileImport.Import(this.mediaType);
				this.isDirty = true;

				this.progressBar.Value = 0;
				this.importProgress2Label.Text = string.Empty;

				// After a cancel, Back lets the user change the pairing and import again, and the
				// done button stays Cancel.
				if (this.delimitedFileImport.IsCancelled)
				{
					this.importProgress1Label.Text = TEXT_IMPORTCANCELLED;
					this.backButton.Enabled = true;
				}
				else
				{
					this.importProgress1Label.Text = TEXT_IMPORTCOMPLETE;
					this.doneButton.Text = BUTTON_FINISH;
				}

				if (this.delimitedFileImport.CountOfRowsNotImported > 0)
					this.importProgress2Label.Text = string.Format(TEXT_IMPORTERRORS, this.delimitedFileImport.CountOfRowsNotImported);
				// The log link depends on ImportLog entries, checked apart from the count of rows
				// not imported.
				if (this.delimitedFileImport.ImportLog.Count > 0)
					this.logLinkLabel.Visible = true;
			}
			finally
			{
				this.delimitedFileImport.OnItemImported -= new DelimitedFileImport.OnItemImportedDelegate(this.OnItemImported);
			}
		}

		private void OnItemImported(string title, string status, int progress)
		{
			// Handling pending messages on every item is what lets the Cancel click reach Close
			// during the import.
			Application.DoEvents();

			this.importProgress1Label.Text = status;
			this.importProgress2Label.Text = title;
			// Clamped to the bar's default range of 0 to 100: a progress of 130 shows as 100, and
			// -5 shows as 0.
			this.progressBar.Value = Math.Min(Math.Max(progress, 0), 100);
		}
		#endregion

		#region Clean Up
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();

			// The importer is disposed whatever the value of disposing.
			if (this.delimitedFileImport != null)
				this.delimitedFileImport.Dispose();

			base.Dispose(disposing);
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Columns are not generated from the data source. The Source and Target columns bind
		/// through their DataPropertyName, and BindFieldMappings looks up the Target column by its
		/// Name.
		/// </summary>
		private void InitializeComponent()
		{
			System.Windows.Forms.DataGridViewTextBoxColumn sourceColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
			System.Windows.Forms.DataGridViewComboBoxColumn targetColumn = new System.Windows.Forms.DataGridViewComboBoxColumn();
			this.headerPanel = new System.Windows.Forms.Panel();
			this.headerLabel = new System.Windows.Forms.Label();
			this.header2Label = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.selectFilePanel = new System.Windows.Forms.Panel();
			this.importFileLabel = new System.Windows.Forms.Label();
			this.importFileTextBox = new System.Windows.Forms.TextBox();
			this.browseFileButton = new System.Windows.Forms.Button();
			this.hasHeaderCheckBox = new System.Windows.Forms.CheckBox();
			this.delimiterLabel = new System.Windows.Forms.Label();
			this.commaRadioButton = new System.Windows.Forms.RadioButton();
			this.tabRadioButton = new System.Windows.Forms.RadioButton();
			this.semicolonRadioButton = new System.Windows.Forms.RadioButton();
			this.otherRadioButton = new System.Windows.Forms.RadioButton();
			this.otherDelimiterTextBox = new System.Windows.Forms.TextBox();
			this.qualifierLabel = new System.Windows.Forms.Label();
			this.qualifierTextBox = new System.Windows.Forms.TextBox();
			this.emptyDatabaseCheckBox = new System.Windows.Forms.CheckBox();
			this.mapFieldsPanel = new System.Windows.Forms.Panel();
			this.mapFieldsLabel = new System.Windows.Forms.Label();
			this.fieldMappingsGrid = new System.Windows.Forms.DataGridView();
			this.separatorLabel = new System.Windows.Forms.Label();
			this.separatorTextBox = new System.Windows.Forms.TextBox();
			this.nameOrderLabel = new System.Windows.Forms.Label();
			this.nameOrderComboBox = new System.Windows.Forms.ComboBox();
			this.comparisonFieldLabel = new System.Windows.Forms.Label();
			this.comparisonFieldComboBox = new System.Windows.Forms.ComboBox();
			this.progressPanel = new System.Windows.Forms.Panel();
			this.importProgress1Label = new System.Windows.Forms.Label();
			this.importProgress2Label = new System.Windows.Forms.Label();
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.logLinkLabel = new System.Windows.Forms.LinkLabel();
			this.div1Box = new System.Windows.Forms.GroupBox();
			this.backButton = new System.Windows.Forms.Button();
			this.nextButton = new System.Windows.Forms.Button();
			this.doneButton = new System.Windows.Forms.Button();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.headerPanel.SuspendLayout();
			this.selectFilePanel.SuspendLayout();
			this.mapFieldsPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fieldMappingsGrid)).BeginInit();
			this.progressPanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// headerPanel
			// 
			this.headerPanel.BackColor = System.Drawing.SystemColors.Window;
			this.headerPanel.Controls.Add(this.groupBox1);
			this.headerPanel.Controls.Add(this.header2Label);
			this.headerPanel.Controls.Add(this.headerLabel);
			this.headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.headerPanel.Location = new System.Drawing.Point(0, 0);
			this.headerPanel.Name = "headerPanel";
			this.headerPanel.Size = new System.Drawing.Size(524, 64);
			this.headerPanel.TabIndex = 0;
			// 
			// headerLabel
			// 
			this.headerLabel.Font = new System.Drawing.Font("Verdana", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.headerLabel.Location = new System.Drawing.Point(14, 6);
			this.headerLabel.Name = "headerLabel";
			this.headerLabel.Size = new System.Drawing.Size(500, 30);
			this.headerLabel.TabIndex = 0;
			// 
			// header2Label
			// 
			this.header2Label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.header2Label.Location = new System.Drawing.Point(16, 40);
			this.header2Label.Name = "header2Label";
			this.header2Label.Size = new System.Drawing.Size(500, 17);
			this.header2Label.TabIndex = 1;
			// 
			// groupBox1
			// 
			this.groupBox1.Location = new System.Drawing.Point(0, 60);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(540, 4);
			this.groupBox1.TabIndex = 2;
			this.groupBox1.TabStop = false;
			// 
			// selectFilePanel
			// 
			this.selectFilePanel.Controls.Add(this.emptyDatabaseCheckBox);
			this.selectFilePanel.Controls.Add(this.qualifierTextBox);
			this.selectFilePanel.Controls.Add(this.qualifierLabel);
			this.selectFilePanel.Controls.Add(this.otherDelimiterTextBox);
			this.selectFilePanel.Controls.Add(this.otherRadioButton);
			this.selectFilePanel.Controls.Add(this.semicolonRadioButton);
			this.selectFilePanel.Controls.Add(this.tabRadioButton);
			this.selectFilePanel.Controls.Add(this.commaRadioButton);
			this.selectFilePanel.Controls.Add(this.delimiterLabel);
			this.selectFilePanel.Controls.Add(this.hasHeaderCheckBox);
			this.selectFilePanel.Controls.Add(this.browseFileButton);
			this.selectFilePanel.Controls.Add(this.importFileTextBox);
			this.selectFilePanel.Controls.Add(this.importFileLabel);
			this.selectFilePanel.Location = new System.Drawing.Point(0, 64);
			this.selectFilePanel.Name = "selectFilePanel";
			this.selectFilePanel.Size = new System.Drawing.Size(524, 300);
			this.selectFilePanel.TabIndex = 1;
			// 
			// importFileLabel
			// 
			this.importFileLabel.AutoSize = true;
			this.importFileLabel.Location = new System.Drawing.Point(16, 16);
			this.importFileLabel.Name = "importFileLabel";
			this.importFileLabel.TabIndex = 0;
			this.importFileLabel.Text = "Import file:";
			// 
			// importFileTextBox
			// 
			this.importFileTextBox.Location = new System.Drawing.Point(16, 34);
			this.importFileTextBox.Name = "importFileTextBox";
			this.importFileTextBox.Size = new System.Drawing.Size(400, 21);
			this.importFileTextBox.TabIndex = 1;
			// 
			// browseFileButton
			// 
			this.browseFileButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.browseFileButton.Location = new System.Drawing.Point(424, 33);
			this.browseFileButton.Name = "browseFileButton";
			this.browseFileButton.Size = new System.Drawing.Size(80, 23);
			this.browseFileButton.TabIndex = 2;
			this.browseFileButton.Text = "Browse...";
			this.browseFileButton.Click += new System.EventHandler(this.browseFileButton_Click);
			// 
			// hasHeaderCheckBox
			// 
			this.hasHeaderCheckBox.Location = new System.Drawing.Point(16, 66);
			this.hasHeaderCheckBox.Name = "hasHeaderCheckBox";
			this.hasHeaderCheckBox.Size = new System.Drawing.Size(400, 20);
			this.hasHeaderCheckBox.TabIndex = 3;
			this.hasHeaderCheckBox.Text = "The first row holds the names of the fields";
			// 
			// delimiterLabel
			// 
			this.delimiterLabel.AutoSize = true;
			this.delimiterLabel.Location = new System.Drawing.Point(16, 100);
			this.delimiterLabel.Name = "delimiterLabel";
			this.delimiterLabel.TabIndex = 4;
			this.delimiterLabel.Text = "Fields are separated by:";
			// 
			// commaRadioButton
			// 
			this.commaRadioButton.Checked = true;
			this.commaRadioButton.Location = new System.Drawing.Point(30, 120);
			this.commaRadioButton.Name = "commaRadioButton";
			this.commaRadioButton.Size = new System.Drawing.Size(100, 20);
			this.commaRadioButton.TabIndex = 5;
			this.commaRadioButton.TabStop = true;
			this.commaRadioButton.Text = "Comma";
			this.commaRadioButton.CheckedChanged += new System.EventHandler(this.delimiterRadioButton_CheckedChanged);
			// 
			// tabRadioButton
			// 
			this.tabRadioButton.Location = new System.Drawing.Point(140, 120);
			this.tabRadioButton.Name = "tabRadioButton";
			this.tabRadioButton.Size = new System.Drawing.Size(80, 20);
			this.tabRadioButton.TabIndex = 6;
			this.tabRadioButton.Text = "Tab";
			this.tabRadioButton.CheckedChanged += new System.EventHandler(this.delimiterRadioButton_CheckedChanged);
			// 
			// semicolonRadioButton
			// 
			this.semicolonRadioButton.Location = new System.Drawing.Point(230, 120);
			this.semicolonRadioButton.Name = "semicolonRadioButton";
			this.semicolonRadioButton.Size = new System.Drawing.Size(100, 20);
			this.semicolonRadioButton.TabIndex = 7;
			this.semicolonRadioButton.Text = "Semicolon";
			this.semicolonRadioButton.CheckedChanged += new System.EventHandler(this.delimiterRadioButton_CheckedChanged);
			// 
			// otherRadioButton
			// 
			this.otherRadioButton.Location = new System.Drawing.Point(340, 120);
			this.otherRadioButton.Name = "otherRadioButton";
			this.otherRadioButton.Size = new System.Drawing.Size(70, 20);
			this.otherRadioButton.TabIndex = 8;
			this.otherRadioButton.Text = "Other:";
			this.otherRadioButton.CheckedChanged += new System.EventHandler(this.delimiterRadioButton_CheckedChanged);
			// 
			// otherDelimiterTextBox
			// 
			this.otherDelimiterTextBox.Enabled = false;
			this.otherDelimiterTextBox.Location = new System.Drawing.Point(412, 119);
			this.otherDelimiterTextBox.MaxLength = 1;
			this.otherDelimiterTextBox.Name = "otherDelimiterTextBox";
			this.otherDelimiterTextBox.Size = new System.Drawing.Size(30, 21);
			this.otherDelimiterTextBox.TabIndex = 9;
			// 
			// qualifierLabel
			// 
			this.qualifierLabel.AutoSize = true;
			this.qualifierLabel.Location = new System.Drawing.Point(16, 156);
			this.qualifierLabel.Name = "qualifierLabel";
			this.qualifierLabel.TabIndex = 10;
			this.qualifierLabel.Text = "Text is enclosed in:";
			// 
			// qualifierTextBox
			// 
			this.qualifierTextBox.Location = new System.Drawing.Point(160, 153);
			this.qualifierTextBox.MaxLength = 1;
			this.qualifierTextBox.Name = "qualifierTextBox";
			this.qualifierTextBox.Size = new System.Drawing.Size(30, 21);
			this.qualifierTextBox.TabIndex = 11;
			// 
			// emptyDatabaseCheckBox
			// 
			this.emptyDatabaseCheckBox.Location = new System.Drawing.Point(16, 196);
			this.emptyDatabaseCheckBox.Name = "emptyDatabaseCheckBox";
			this.emptyDatabaseCheckBox.Size = new System.Drawing.Size(480, 20);
			this.emptyDatabaseCheckBox.TabIndex = 12;
			this.emptyDatabaseCheckBox.Text = "Remove all items from the catalogue before importing";
			// 
			// mapFieldsPanel
			// 
			this.mapFieldsPanel.Controls.Add(this.comparisonFieldComboBox);
			this.mapFieldsPanel.Controls.Add(this.comparisonFieldLabel);
			this.mapFieldsPanel.Controls.Add(this.nameOrderComboBox);
			this.mapFieldsPanel.Controls.Add(this.nameOrderLabel);
			this.mapFieldsPanel.Controls.Add(this.separatorTextBox);
			this.mapFieldsPanel.Controls.Add(this.separatorLabel);
			this.mapFieldsPanel.Controls.Add(this.fieldMappingsGrid);
			this.mapFieldsPanel.Controls.Add(this.mapFieldsLabel);
			this.mapFieldsPanel.Location = new System.Drawing.Point(0, 64);
			this.mapFieldsPanel.Name = "mapFieldsPanel";
			this.mapFieldsPanel.Size = new System.Drawing.Size(524, 300);
			this.mapFieldsPanel.TabIndex = 2;
			// 
			// mapFieldsLabel
			// 
			this.mapFieldsLabel.Location = new System.Drawing.Point(16, 10);
			this.mapFieldsLabel.Name = "mapFieldsLabel";
			this.mapFieldsLabel.Size = new System.Drawing.Size(490, 17);
			this.mapFieldsLabel.TabIndex = 0;
			this.mapFieldsLabel.Text = "Choose the catalogue field for each column of the file; the Title field is required.";
			// 
			// fieldMappingsGrid
			// 
			this.fieldMappingsGrid.AllowUserToAddRows = false;
			this.fieldMappingsGrid.AllowUserToDeleteRows = false;
			this.fieldMappingsGrid.AutoGenerateColumns = false;
			this.fieldMappingsGrid.BackgroundColor = System.Drawing.SystemColors.Window;
			this.fieldMappingsGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			sourceColumn,
			targetColumn});
			this.fieldMappingsGrid.Location = new System.Drawing.Point(16, 32);
			this.fieldMappingsGrid.Name = "fieldMappingsGrid";
			this.fieldMappingsGrid.RowHeadersVisible = false;
			this.fieldMappingsGrid.Size = new System.Drawing.Size(490, 180);
			this.fieldMappingsGrid.TabIndex = 1;
			this.fieldMappingsGrid.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.fieldMappingsGrid_DataError);
			// 
			// sourceColumn
			// 
			sourceColumn.DataPropertyName = "Source";
			sourceColumn.HeaderText = "Column in the file";
			sourceColumn.Name = "Source";
			sourceColumn.ReadOnly = true;
			sourceColumn.Width = 230;
			// 
			// targetColumn
			// 
			targetColumn.DataPropertyName = "Target";
			targetColumn.HeaderText = "Catalogue field";
			targetColumn.Name = "Target";
			targetColumn.Width = 230;
			// 
			// separatorLabel
			// 
			this.separatorLabel.AutoSize = true;
			this.separatorLabel.Location = new System.Drawing.Point(16, 225);
			this.separatorLabel.Name = "separatorLabel";
			this.separatorLabel.TabIndex = 2;
			this.separatorLabel.Text = "Artists and categories are separated by:";
			// 
			// separatorTextBox
			// 
			this.separatorTextBox.Location = new System.Drawing.Point(300, 222);
			this.separatorTextBox.Name = "separatorTextBox";
			this.separatorTextBox.Size = new System.Drawing.Size(40, 21);
			this.separatorTextBox.TabIndex = 3;
			// 
			// nameOrderLabel
			// 
			this.nameOrderLabel.AutoSize = true;
			this.nameOrderLabel.Location = new System.Drawing.Point(16, 252);
			this.nameOrderLabel.Name = "nameOrderLabel";
			this.nameOrderLabel.TabIndex = 4;
			this.nameOrderLabel.Text = "Artists' names are written as:";
			// 
			// nameOrderComboBox
			// 
			this.nameOrderComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.nameOrderComboBox.Items.AddRange(new object[] {
			"Forename Surname",
			"Surname, Forename"});
			this.nameOrderComboBox.Location = new System.Drawing.Point(300, 249);
			this.nameOrderComboBox.Name = "nameOrderComboBox";
			this.nameOrderComboBox.Size = new System.Drawing.Size(206, 21);
			this.nameOrderComboBox.TabIndex = 5;
			// 
			// comparisonFieldLabel
			// 
			this.comparisonFieldLabel.AutoSize = true;
			this.comparisonFieldLabel.Location = new System.Drawing.Point(16, 279);
			this.comparisonFieldLabel.Name = "comparisonFieldLabel";
			this.comparisonFieldLabel.TabIndex = 6;
			this.comparisonFieldLabel.Text = "Find items already in the catalogue by:";
			// 
			// comparisonFieldComboBox
			// 
			this.comparisonFieldComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comparisonFieldComboBox.Location = new System.Drawing.Point(300, 276);
			this.comparisonFieldComboBox.Name = "comparisonFieldComboBox";
			this.comparisonFieldComboBox.Size = new System.Drawing.Size(206, 21);
			this.comparisonFieldComboBox.TabIndex = 7;
			// 
			// progressPanel
			// 
			this.progressPanel.Controls.Add(this.logLinkLabel);
			this.progressPanel.Controls.Add(this.progressBar);
			this.progressPanel.Controls.Add(this.importProgress2Label);
			this.progressPanel.Controls.Add(this.importProgress1Label);
			this.progressPanel.Location = new System.Drawing.Point(0, 64);
			this.progressPanel.Name = "progressPanel";
			this.progressPanel.Size = new System.Drawing.Size(524, 300);
			this.progressPanel.TabIndex = 3;
			// 
			// importProgress1Label
			// 
			this.importProgress1Label.Location = new System.Drawing.Point(16, 40);
			this.importProgress1Label.Name = "importProgress1Label";
			this.importProgress1Label.Size = new System.Drawing.Size(490, 17);
			this.importProgress1Label.TabIndex = 0;
			// 
			// importProgress2Label
			// 
			this.importProgress2Label.AutoEllipsis = true;
			this.importProgress2Label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.importProgress2Label.Location = new System.Drawing.Point(16, 62);
			this.importProgress2Label.Name = "importProgress2Label";
			this.importProgress2Label.Size = new System.Drawing.Size(490, 17);
			this.importProgress2Label.TabIndex = 1;
			this.importProgress2Label.UseMnemonic = false;
			// 
			// progressBar
			// 
			this.progressBar.Location = new System.Drawing.Point(16, 90);
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(490, 18);
			this.progressBar.TabIndex = 2;
			// 
			// logLinkLabel
			// 
			this.logLinkLabel.AutoSize = true;
			this.logLinkLabel.Location = new System.Drawing.Point(16, 124);
			this.logLinkLabel.Name = "logLinkLabel";
			this.logLinkLabel.TabIndex = 3;
			this.logLinkLabel.TabStop = true;
			this.logLinkLabel.Text = "View the import log";
			this.logLinkLabel.Visible = false;
			this.logLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.logLinkLabel_LinkClicked);
			// 
			// div1Box
			// 
			this.div1Box.Location = new System.Drawing.Point(-2, 366);
			this.div1Box.Name = "div1Box";
			this.div1Box.Size = new System.Drawing.Size(540, 4);
			this.div1Box.TabIndex = 4;
			this.div1Box.TabStop = false;
			// 
			// backButton
			// 
			this.backButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.backButton.Location = new System.Drawing.Point(268, 378);
			this.backButton.Name = "backButton";
			this.backButton.Size = new System.Drawing.Size(75, 23);
			this.backButton.TabIndex = 5;
			this.backButton.Text = "< Back";
			this.backButton.Click += new System.EventHandler(this.backButton_Click);
			// 
			// nextButton
			// 
			this.nextButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.nextButton.Location = new System.Drawing.Point(349, 378);
			this.nextButton.Name = "nextButton";
			this.nextButton.Size = new System.Drawing.Size(75, 23);
			this.nextButton.TabIndex = 6;
			this.nextButton.Text = "Next >";
			this.nextButton.Click += new System.EventHandler(this.nextButton_Click);
			// 
			// doneButton
			// 
			this.doneButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.doneButton.Location = new System.Drawing.Point(433, 378);
			this.doneButton.Name = "doneButton";
			this.doneButton.Size = new System.Drawing.Size(75, 23);
			this.doneButton.TabIndex = 7;
			this.doneButton.Text = "Cancel";
			this.doneButton.Click += new System.EventHandler(this.doneButton_Click);
			// 
			// openFileDialog
			// 
			this.openFileDialog.Filter = "Delimited text files (*.csv;*.txt;*.tab)|*.csv;*.txt;*.tab|All files (*.*)|*.*";
			// 
			// DelimitedFileImportForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(524, 411);
			this.Controls.Add(this.doneButton);
			this.Controls.Add(this.nextButton);
			this.Controls.Add(this.backButton);
			this.Controls.Add(this.div1Box);
			this.Controls.Add(this.progressPanel);
			this.Controls.Add(this.mapFieldsPanel);
			this.Controls.Add(this.selectFilePanel);
			this.Controls.Add(this.headerPanel);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DelimitedFileImportForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.headerPanel.ResumeLayout(false);
			this.selectFilePanel.ResumeLayout(false);
			this.selectFilePanel.PerformLayout();
			this.mapFieldsPanel.ResumeLayout(false);
			this.mapFieldsPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.fieldMappingsGrid)).EndInit();
			this.progressPanel.ResumeLayout(false);
			this.progressPanel.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
