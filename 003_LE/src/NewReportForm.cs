/*
 * Walks the user through three panels (report details, page settings, then database query) and
 * turns their answers into a new report that is saved and opened for editing. The Back and Next
 * buttons only change currentPage and call ShowPage, which makes exactly one panel visible.
 * NextPage validates the page being left before moving on. On the query page it builds the report
 * instead of moving forward. The query page can also check the SQL and show its rows in a preview
 * dialog, or write the database schema to a temporary HTML file and open it.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing.Printing;
using System.IO;
using System.Windows.Forms;

using Keyoti.RapidSpell;

using DataDynamics.ActiveReports.Document;

namespace LE
{
	/// <summary>
	///	New report wizard
	/// </summary>
	public class NewReportForm : Form
	{
		// button text
		private const string BUTTON_CANCEL = "Cancel";
		private const string BUTTON_FINISH = "Finish";

		// messages
		private const string QUERY_QUIT = "The task is not complete, quit anyway?";
		/// <summary>
		/// Appended after the width and height figures in the paper size label.
		/// </summary>
		private const string TEXT_INCHES = "in.";

		// strings
		private const string ERROR_TITLEBLANK = "A title for the report must be specified.";
		/// <summary>
		/// Shown before the error list returned by the query checks, separated by a blank line.
		/// </summary>
		private const string ERROR_QUERYINVALID = "The specfied query is invalid:";

		// files
		private const string FILE_DBSCHEMAFILE = "LE_DatabaseSchema.htm";

		// pages
		enum Pages
		{
			/// <summary>
			/// The declared order does not match the wizard order (Details, Settings, Query);
			/// navigation relies on explicit comparisons, never on the enum's numeric values.
			/// </summary>
			Details,
			Query,
			Settings
		}

		/// <summary>
		/// Drives both navigation and validation: ValidatePage checks whichever page this names, so
		/// it must still hold the page being left when NextPage calls it.
		/// </summary>
		private Pages currentPage;
		/// <summary>
		/// Kept only so it can be handed to the data preview dialog.
		/// </summary>
		private Media mediaType;

		private System.Windows.Forms.Panel headerPanel;
		private System.Windows.Forms.Label div2Label;
		private System.Windows.Forms.Label header2Label;
		private System.Windows.Forms.PictureBox headerPictureBox;
		private System.Windows.Forms.Label header1Label;
		private System.Windows.Forms.Panel detailsPanel;
		private System.Windows.Forms.Label reportNameLabel;
		private System.Windows.Forms.Label detailsFooter3Label;
		private System.Windows.Forms.Label detailsFooter2Label;
		private System.Windows.Forms.Label detailsFooter1Label;
		private System.Windows.Forms.PictureBox filePictureBox;
		private System.Windows.Forms.Label reportStyleLabel;
		private System.Windows.Forms.RadioButton createFromBlankRradioButton;
		private System.Windows.Forms.RadioButton createFromStdRadioButton;
		private Keyoti.RapidSpell.AYTTextBox nameOfReportTextBox;
		private Keyoti.RapidSpell.RapidSpellAsYouType rapidSpell;
		private System.Windows.Forms.Panel settingsPanel;
		private System.Windows.Forms.ComboBox paperSizesComboBox;
		private System.Windows.Forms.Label paperSizeLabel;
		private System.Windows.Forms.PictureBox paperSizePictureBox;
		private System.Windows.Forms.Panel footerPanel;
		private System.Windows.Forms.Button backButton;
		private System.Windows.Forms.Button nextButton;
		private System.Windows.Forms.Button doneButton;
		private System.Windows.Forms.Label divLabel;
		private System.Windows.Forms.Label pageWidthLabel;
		private System.Windows.Forms.NumericUpDown pageHeightUpDown;
		private System.Windows.Forms.Label pageHeightLabel;
		private System.Windows.Forms.NumericUpDown pageWidthUpDown;
		private System.Windows.Forms.Label inch2Label;
		private System.Windows.Forms.Label inch1Label;
		private System.Windows.Forms.RadioButton customSizeRadioButton;
		private System.Windows.Forms.RadioButton defaultSizeRadioButton;
		private System.Windows.Forms.GroupBox orientationGroupBox;
		private System.Windows.Forms.GroupBox marginsGroupBox;
		private System.Windows.Forms.NumericUpDown bottomMarginUpDown;
		private System.Windows.Forms.Label bottomMarginLabel;
		private System.Windows.Forms.NumericUpDown topMarginUpDown;
		private System.Windows.Forms.Label topMarginLabel;
		private System.Windows.Forms.NumericUpDown rightMarginUpDown;
		private System.Windows.Forms.Label rightMarginLabel;
		private System.Windows.Forms.NumericUpDown leftMarginUpDown;
		private System.Windows.Forms.Label leftMarginLabel;
		private System.Windows.Forms.RadioButton landscapeRadioButton;
		private System.Windows.Forms.RadioButton portraitRadioButton;
		private System.Windows.Forms.Label PaperSizeDimensionsLabel;
		private System.Windows.Forms.NumericUpDown gutterUpDown;
		private System.Windows.Forms.Label gutterMarginLabel;
		private System.Windows.Forms.Panel queryPanel;
		private System.Windows.Forms.Label queryLabel;
		private System.Windows.Forms.PictureBox queryPictureBox;
		private System.Windows.Forms.TextBox queryTextBox;
		private System.Windows.Forms.LinkLabel viewSchemaLinkLabel;
		private System.Windows.Forms.LinkLabel viewPreviewLinkLabel;
		private System.Windows.Forms.Label label1;
		private Keyoti.RapidSpell.AYTTextBox summaryOfReportTextBox;
		private System.Windows.Forms.Label label2;

		#region Required Designer variables
		
		/// <summary>
		/// Owns the spell checker component, which is created with this container, so disposing the
		/// container in Dispose releases it.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		
		#endregion

		/// <summary>
		/// Initializes a new instance of the <see cref="T:NewReportForm"/> class.
		/// </summary>
		/// <param name="mediaType">Type of the media.</param>
		public NewReportForm(Media mediaType)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Stored before Open runs so the field is set before any handler can open a preview.
			this.mediaType = mediaType;

			// initialize
			this.Open();
		}

		/// <summary>
		/// Backs the button_ click.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="T:System.EventArgs"/> instance containing the event data.</param>
		private void backButton_Click(object sender, EventArgs e)
		{
			// last page
			this.LastPage();
		}

		/// <summary>
		/// Handles the Click event of the nextButton control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="T:System.EventArgs"/> instance containing the event data.</param>
		private void nextButton_Click(object sender, EventArgs e)
		{
			// next page
			this.NextPage();
		}

		/// <summary>
		/// Dones the button_ click.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="T:System.EventArgs"/> instance containing the event data.</param>
		private void doneButton_Click(object sender, EventArgs e)
		{
			// cancel
			this.Cancel();
		}

		/// <summary>
		/// Papers the sizes combo box_ selected index changed.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="T:System.EventArgs"/> instance containing the event data.</param>
		private void paperSizesComboBox_SelectedIndexChanged(object sender, EventArgs e)
		{
			// display paper size
			this.GetPageDimensions();
		}

		/// <summary>
		/// Handles the CheckedChanged event of the defaultSizeRadioButton control.
		/// </summary>
		/// <param name="sender">The source of the event.</param>
		/// <param name="e">The <see cref="T:System.EventArgs"/> instance containing the event data.</param>
		private void defaultSizeRadioButton_CheckedChanged(object sender, EventArgs e)
		{
			// toggle settings controls
			this.ToggleSettingsControls();
		}

		/// <summary>
		/// Views the schema link label_ link clicked.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="System.Windows.Forms.LinkLabelLinkClickedEventArgs"/> instance containing the event data.</param>
		private void viewSchemaLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// view schema
			this.ViewDbSchema();
		}

		/// <summary>
		/// Views the preview link label_ click.
		/// </summary>
		/// <param name="sender">The sender.</param>
		/// <param name="e">The <see cref="T:System.EventArgs"/> instance containing the event data.</param>
		private void viewPreviewLinkLabel_Click(object sender, EventArgs e)
		{
			// view data
			this.ViewDataPreview();
		}

		/// <summary>
		/// Opens this instance.
		/// </summary>
		private void Open()
		{
			// get access to the UI
			try
			{
				// busy
				UI.ShowBusy(true);

				// window title
				this.Text = "New Custom Report";

				// spell checking
				if (Setting.User.UseSpellChecking)
				{
					// A user dictionary is attached only when its file exists; otherwise the
					// checker keeps whatever the designer set.
					if (Helper.DoesFileExist(Helper.GetUserDictionaryFilePath()))
						this.rapidSpell.UserDictionaryFile = Helper.GetUserDictionaryFilePath();

					// Both details text boxes get as-you-type checking; the else branch clears the
					// list so neither box is checked.
					this.rapidSpell.TextComponents = new IAYTTextBox[] { this.nameOfReportTextBox, this.summaryOfReportTextBox };
				}
				else
					this.rapidSpell.TextComponents = null;

				// panels
				this.detailsPanel.Visible = false;
				// The designer places the three panels at different spots, but docking each to
				// Fill makes them share the area between header and footer, so only their Visible
				// flags decide which one shows.
				this.detailsPanel.Dock = DockStyle.Fill;
				this.settingsPanel.Visible = false;
				this.settingsPanel.Dock = DockStyle.Fill;

				// init settings
				this.FillListOfPaperKinds();
				// Margin and orientation controls start from the values Report reports as
				// defaults, overriding the designer's portrait selection when landscape is the
				// default.
				this.GetDefaultPageMargins();
				this.GetDefaultPageOrientation();

				// query panel
				this.queryPanel.Visible = false;
				this.queryPanel.Dock = DockStyle.Fill;

				// current page
				this.currentPage = Pages.Details;

				// display page
				this.ShowPage();
			}
			finally
			{
				// unlock the UI
				UI.ShowBusy(false);
			}
		}

		/// <summary>
		/// Lasts the page.
		/// </summary>
		private void LastPage()
		{
			// The Settings test must come before the Query test; if they were swapped, one click
			// from Query would move to Settings and then straight on to Details.
			if (this.currentPage == Pages.Settings)
				this.currentPage = Pages.Details;

            if (this.currentPage == Pages.Query)
                this.currentPage = Pages.Settings;

			this.ShowPage();
		}

		/// <summary>
		/// Nexts the page.
		/// </summary>
		private void NextPage()
		{
			// Each branch returns early when validation fails, leaving the page and buttons as
			// they are. On the Query page a valid query builds the report, and CreateReport sets
			// DialogResult to OK, which closes the modal form once this handler returns.
			if (this.currentPage == Pages.Details)
			{
				// do we have a title
				if (this.ValidatePage())
				{
					// next page
					this.currentPage = Pages.Settings;
				}
				else
					return;
			}
			else
			if (this.currentPage == Pages.Settings)
			{
				// do we have default query page options
				if (this.ValidatePage())
				{
					// next page
					this.currentPage = Pages.Query;
				}
				else
					return;
			}
			else
			if (this.currentPage == Pages.Query)
			{
				// validate
				if (this.ValidatePage())
				{
					// create report
					this.CreateReport();
				}
				else
					return;
			}

			// display page
			this.ShowPage();

		}

		/// <summary>
		/// Cancels this instance.
		/// </summary>
		private void Cancel()
		{
			// confirm quit
			if (UI.ShowQueryDialog(QUERY_QUIT) == DialogResult.Yes)
				this.DialogResult = DialogResult.OK;
			else
				this.DialogResult = DialogResult.None;
		}

		/// <summary>
		/// Validates the page.
		/// </summary>
		/// <returns></returns>
		private bool ValidatePage()
		{
			// The Settings page has no checks and always passes. The title check compares only to
			// the empty string, so a name made only of spaces passes.
			if (this.currentPage == Pages.Details)
			{
				// do we have a title
				if (this.nameOfReportTextBox.Text == string.Empty)
				{
					// error
					UI.ShowErrorDialog(ERROR_TITLEBLANK);
					// Returning false makes NextPage stay on this page.
					return false;
				}
			}
			else
			if (this.currentPage == Pages.Query)
			{
				// Filled by ValidateQuery through the ref parameter and shown to the user as one
				// string.
				StringList	listOfErrors = new StringList();

				// does the SQL query parse
				if (!this.ValidateQuery(ref listOfErrors))
				{
					// error
					UI.ShowErrorDialog(ERROR_QUERYINVALID + "\r\n\r\n" + listOfErrors.ToString());
					// The query page stays open with the text unchanged so the user can correct
					// it.
					return false;
				}

			}

			// Reached by every page that has no failing check.
			return true;
		}

		/// <summary>
		/// Shows the page.
		/// </summary>
		private void ShowPage()
		{
			// hide all panels
			this.detailsPanel.Visible = false;
			// All panels are hidden first so that exactly one becomes visible below.
			this.settingsPanel.Visible = false;
			this.queryPanel.Visible = false;

			// cancel button
			this.doneButton.Text = BUTTON_CANCEL;

			// which page to show
			if (this.currentPage == Pages.Details)
			{
				// when at details page, no need to have back button
				this.backButton.Enabled = false;
				// Back is disabled only here because Details is the first page.
				this.nextButton.Enabled = true;
				this.doneButton.Enabled = true;

				// display details panel
				this.detailsPanel.Visible = true;
			}
			else
			if (this.currentPage == Pages.Settings)
			{
				this.backButton.Enabled = true;
				this.nextButton.Enabled = true;
				this.doneButton.Enabled = true;

				// display settings panel
				this.settingsPanel.Visible = true;
			}
			else
			if (this.currentPage == Pages.Query)
			{
				// last screen
				this.backButton.Enabled = true;
				this.nextButton.Enabled = true;
				this.doneButton.Enabled = true;

				// display query window
				this.queryPanel.Visible = true;
				// Focus moves to the query box each time this page is shown, so the user can type
				// at once.
				this.queryTextBox.Focus();
			}
		}

		/// <summary>
		/// Fills the list of paper kinds.
		/// </summary>
		private void FillListOfPaperKinds()
		{
			// get access to the UI
			try
			{
				// busy
				UI.ShowBusy(true);

				// The names returned here are what CreateReport later compares with the literal
				// "Default" and passes back to GetPaperKindByName.
				StringList listOfPaperKinds = Report.GetListOfPaperKindNames();

				// for each and every item in a list
				for (int i = 0; i < listOfPaperKinds.Count(); i++)
					this.paperSizesComboBox.Items.Add(listOfPaperKinds[i]);

				// Setting SelectedIndex raises SelectedIndexChanged, which runs GetPageDimensions,
				// so the dimensions label is filled as soon as the form opens. With an empty list
				// nothing is selected and the label keeps its designer text.
				if (this.paperSizesComboBox.Items.Count > 0)
					this.paperSizesComboBox.SelectedIndex = 0;
			}
			finally
			{
				// unlock the UI
				UI.ShowBusy(false);
			}
		}

		/// <summary>
		/// Gets the page dimensions.
		/// </summary>
		private void GetPageDimensions()
		{
			// get access to the UI
			try
			{
				// busy
				UI.ShowBusy(true);

				// update paper size text
				string paperKindName = this.paperSizesComboBox.SelectedItem.ToString();
				// When no paper kind matches the name, the label is blanked instead of showing
				// dimensions.
				PaperSize paperKind = Report.GetPaperKindByName(paperKindName);
				if (paperKind != null)
					this.PaperSizeDimensionsLabel.Text = Report.ConvertToInches(paperKind.Width).ToString() + " x " + Report.ConvertToInches(paperKind.Height).ToString() + " " + TEXT_INCHES;
				else
					this.PaperSizeDimensionsLabel.Text = string.Empty;
			}
			finally
			{
				// unlock the UI
				UI.ShowBusy(false);
			}
		}

		/// <summary>
		/// Gets the default page margins.
		/// </summary>
		private void GetDefaultPageMargins()
		{
			// get margins, based on default printer
			System.Drawing.Printing.Margins	margins = Report.GetDefaultPageMargins();

			// update dialog
			if (margins != null)
			{
				// update dialog
				this.leftMarginUpDown.Value = Convert.ToDecimal(Report.ConvertToInches(margins.Left));
				// Each NumericUpDown only accepts values between its Minimum and Maximum, and the
				// designer leaves these at their defaults.
				this.topMarginUpDown.Value = Convert.ToDecimal(Report.ConvertToInches(margins.Top));
				this.rightMarginUpDown.Value = Convert.ToDecimal(Report.ConvertToInches(margins.Right));
				this.bottomMarginUpDown.Value = Convert.ToDecimal(Report.ConvertToInches(margins.Bottom));
				// The gutter is always reset to zero whenever default margins are found; when none
				// are found, every margin control keeps its designer value.
				this.gutterUpDown.Value = 0;
			}
		}

		/// <summary>
		/// Gets the default page orientation.
		/// </summary>
		private void GetDefaultPageOrientation()
		{
			// landscape orientation?
			if (Report.IsLandscapeDefaultOrientation())
				this.landscapeRadioButton.Checked = true;
			else
				this.portraitRadioButton.Checked = true;
		}

		/// <summary>
		/// Toggles the settings controls.
		/// </summary>
		private void ToggleSettingsControls()
		{
			// Runs on every CheckedChanged of the default-size button. Checking the custom-size
			// button unchecks it, because both sit in the same panel, so this one handler covers
			// both choices.
			if (this.defaultSizeRadioButton.Checked)
			{
				// use default paper size
				this.paperSizesComboBox.Enabled = true;
				this.PaperSizeDimensionsLabel.ForeColor = System.Drawing.SystemColors.WindowText;
				this.pageWidthUpDown.Enabled = false;
				this.pageHeightUpDown.Enabled = false;
			}
			else
			{
				// don't use default paper size
				this.paperSizesComboBox.Enabled = false;
				this.PaperSizeDimensionsLabel.ForeColor = System.Drawing.SystemColors.GrayText;
				this.pageWidthUpDown.Enabled = true;
				this.pageHeightUpDown.Enabled = true;
			}
		}

		/// <summary>
		/// Validates the query entered.
		/// </summary>
		/// <param name="listOfErrors">List of SQL statement errors.</param>
		/// <returns>True if the SQL statement is valid, false if otherwise.</returns>
		private bool ValidateQuery(ref StringList listOfErrors)
		{
			// get the SQL query
			string sqlQuery = this.queryTextBox.Text;

			// Returns whether the query is valid; any errors are added to the caller's list.
			return LE.Report.ValidateSQLQuery(sqlQuery, ref listOfErrors);
		}

		/// <summary>
		/// Views the data preview.
		/// </summary>
		private void ViewDataPreview()
		{
			// The preview checks the query the same way NextPage does before trying to fetch any
			// rows.
			StringList listOfErrors = new StringList();

			// does the SQL query parse
			if (!this.ValidateQuery(ref listOfErrors))
			{
				// error
				UI.ShowErrorDialog(ERROR_QUERYINVALID + "\r\n\r\n" + listOfErrors.ToString());
				return;
			}

			// check for any data
			string sqlStatement = this.queryTextBox.Text;
			// A null table means the fetch failed. The errors it adds go into the same list and
			// are shown with the same message as a parse failure.
			DataTable table = Report.GetPreviewData(sqlStatement, ref listOfErrors);
			if (table == null)
			{
				// error
				UI.ShowErrorDialog(ERROR_QUERYINVALID + "\r\n\r\n" + listOfErrors.ToString());
				// No dialog opens and no table needs disposing on this path.
				return;
			}

			// get access to the UI
			using (DataPreviewForm preview = new DataPreviewForm(table, this.mediaType))
			{
				// view data
				preview.ShowDialog();
			}

			// release table
			table.Dispose();
		}

		/// <summary>
		/// Views the database schema.
		/// </summary>
		private void ViewDbSchema()
		{
			// get schema
			string htmlDbSchema = DatabaseConfig.GetDbSchema();

			// get filepath to the schema file
			string tempFilepath = Helper.GetTempFolder() + "\\" + FILE_DBSCHEMAFILE;

			// if file exists, delete it
			if (Helper.DoesFileExist(tempFilepath))
				Helper.DeleteFile(tempFilepath);

			// write file
			TextWriter tw = null;

			// The writer is closed after writing and disposed again in the finally block, so the
			// file handle is released even if WriteLine throws before Close.
			try
			{
				// open file
				tw = new StreamWriter(tempFilepath);

				// write contents
				tw.WriteLine(htmlDbSchema);
				tw.Close();
			}
			finally
			{
				// if there's a file, close it
				if (tw != null)
					tw.Dispose();
			}

			// view file content using the default HTML editor
			Helper.OpenFile(tempFilepath);
		}

		/// <summary>
		/// Creates an actual report.
		/// </summary>
		private void CreateReport()
		{
			// get values
			string query = this.queryTextBox.Text;
			// Title and summary are passed on as typed; NextPage has already ensured the title is
			// not empty.
			string title = this.nameOfReportTextBox.Text;
			string descrip = this.summaryOfReportTextBox.Text;
			// The paper values below stay at these defaults (no printer default, no paper kind,
			// zero size) unless a branch overrides them.
			bool useDefaultPrinter = false;
			PaperSize paperKind = null;
			bool useLandscape = false;
			float pageHeight = 0F;
			float pageWidth = 0F;
			DataDynamics.ActiveReports.Document.Margins pageMargins = new DataDynamics.ActiveReports.Document.Margins();
			float gutterMargin = 0F;

			// decide on report page orientation
			useLandscape = this.landscapeRadioButton.Checked;

			// get margins
			pageMargins.Left = (float)this.leftMarginUpDown.Value;
			// A cast from decimal to float keeps the fraction, so 0.75 stays 0.75.
			pageMargins.Top = (float)this.topMarginUpDown.Value;
			pageMargins.Right = (float)this.rightMarginUpDown.Value;
			pageMargins.Bottom = (float)this.bottomMarginUpDown.Value;
			gutterMargin = (float)this.gutterUpDown.Value;

			// default or custom paper size?
			if (this.defaultSizeRadioButton.Checked)
			{
				// use default selected paper size?
				string paperKindName = this.paperSizesComboBox.SelectedItem.ToString();
				// The literal must match the name the paper kind list uses for its default entry.
				// When it matches, useDefaultPrinter is true, paperKind stays null, and width and
				// height stay 0.
				if (paperKindName == "Default")
				{
					// use the default printer setting
					useDefaultPrinter = true;
				}
				else
				{
					// get paper size
					paperKind = Report.GetPaperKindByName(paperKindName);

					// size dimensions
					pageWidth = Convert.ToSingle(this.pageWidthUpDown.Value);
					// Convert.ToSingle keeps the fraction, so 8.27 and 11.69 stay as they are.
					pageHeight = Convert.ToSingle(this.pageHeightUpDown.Value);
				}
			}
			else
			{
				// size dimensions
				pageWidth = Convert.ToSingle(this.pageWidthUpDown.Value);
				// With a custom size, no paper kind is looked up and paperKind stays null.
				pageHeight = Convert.ToSingle(this.pageHeightUpDown.Value);
			}

			// create new report
			bool createFromStandard = false;
			// The first constructor argument below is the negation of this flag, so it is true
			// when the blank-report option is chosen.
			if (this.createFromStdRadioButton.Checked)
				createFromStandard = true;

			// create new report
			Report report = new Report(!createFromStandard, title, descrip, useDefaultPrinter, paperKind, useLandscape, pageHeight, pageWidth, pageMargins, gutterMargin, query);
			// The report is saved before Edit is called and disposed only after Edit returns.
			report.SaveToDatabase(Template.TemplateTypes.Report);
			report.Edit();
			report.Dispose();

			// user should then exit window
			this.DialogResult = DialogResult.OK;
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// Managed components, including the spell checker held by the container, are released
			// only on an explicit Dispose and not during finalization.
			if( disposing )
			{
				if( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewReportForm));
			Keyoti.RapidSpell.RapidSpellChecker rapidSpellChecker1 = new Keyoti.RapidSpell.RapidSpellChecker();
			this.headerPanel = new System.Windows.Forms.Panel();
			this.div2Label = new System.Windows.Forms.Label();
			this.header2Label = new System.Windows.Forms.Label();
			this.headerPictureBox = new System.Windows.Forms.PictureBox();
			this.header1Label = new System.Windows.Forms.Label();
			this.detailsPanel = new System.Windows.Forms.Panel();
			this.summaryOfReportTextBox = new Keyoti.RapidSpell.AYTTextBox();
			this.label2 = new System.Windows.Forms.Label();
			this.detailsFooter1Label = new System.Windows.Forms.Label();
			this.nameOfReportTextBox = new Keyoti.RapidSpell.AYTTextBox();
			this.createFromBlankRradioButton = new System.Windows.Forms.RadioButton();
			this.createFromStdRadioButton = new System.Windows.Forms.RadioButton();
			this.reportNameLabel = new System.Windows.Forms.Label();
			this.detailsFooter3Label = new System.Windows.Forms.Label();
			this.detailsFooter2Label = new System.Windows.Forms.Label();
			this.filePictureBox = new System.Windows.Forms.PictureBox();
			this.reportStyleLabel = new System.Windows.Forms.Label();
			this.rapidSpell = new Keyoti.RapidSpell.RapidSpellAsYouType(this.components);
			this.settingsPanel = new System.Windows.Forms.Panel();
			this.PaperSizeDimensionsLabel = new System.Windows.Forms.Label();
			this.marginsGroupBox = new System.Windows.Forms.GroupBox();
			this.gutterUpDown = new System.Windows.Forms.NumericUpDown();
			this.gutterMarginLabel = new System.Windows.Forms.Label();
			this.bottomMarginUpDown = new System.Windows.Forms.NumericUpDown();
			this.bottomMarginLabel = new System.Windows.Forms.Label();
			this.topMarginUpDown = new System.Windows.Forms.NumericUpDown();
			this.topMarginLabel = new System.Windows.Forms.Label();
			this.rightMarginUpDown = new System.Windows.Forms.NumericUpDown();
			this.rightMarginLabel = new System.Windows.Forms.Label();
			this.leftMarginUpDown = new System.Windows.Forms.NumericUpDown();
			this.leftMarginLabel = new System.Windows.Forms.Label();
			this.orientationGroupBox = new System.Windows.Forms.GroupBox();
			this.landscapeRadioButton = new System.Windows.Forms.RadioButton();
			this.portraitRadioButton = new System.Windows.Forms.RadioButton();
			this.customSizeRadioButton = new System.Windows.Forms.RadioButton();
			this.defaultSizeRadioButton = new System.Windows.Forms.RadioButton();
			this.inch2Label = new System.Windows.Forms.Label();
			this.inch1Label = new System.Windows.Forms.Label();
			this.pageHeightUpDown = new System.Windows.Forms.NumericUpDown();
			this.pageHeightLabel = new System.Windows.Forms.Label();
			this.pageWidthUpDown = new System.Windows.Forms.NumericUpDown();
			this.pageWidthLabel = new System.Windows.Forms.Label();
			this.paperSizesComboBox = new System.Windows.Forms.ComboBox();
			this.paperSizeLabel = new System.Windows.Forms.Label();
			this.paperSizePictureBox = new System.Windows.Forms.PictureBox();
			this.footerPanel = new System.Windows.Forms.Panel();
			this.backButton = new System.Windows.Forms.Button();
			this.nextButton = new System.Windows.Forms.Button();
			this.doneButton = new System.Windows.Forms.Button();
			this.divLabel = new System.Windows.Forms.Label();
			this.queryPanel = new System.Windows.Forms.Panel();
			this.viewPreviewLinkLabel = new System.Windows.Forms.LinkLabel();
			this.label1 = new System.Windows.Forms.Label();
			this.viewSchemaLinkLabel = new System.Windows.Forms.LinkLabel();
			this.queryTextBox = new System.Windows.Forms.TextBox();
			this.queryLabel = new System.Windows.Forms.Label();
			this.queryPictureBox = new System.Windows.Forms.PictureBox();
			this.headerPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.headerPictureBox)).BeginInit();
			this.detailsPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.filePictureBox)).BeginInit();
			this.settingsPanel.SuspendLayout();
			this.marginsGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gutterUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bottomMarginUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.topMarginUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rightMarginUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.leftMarginUpDown)).BeginInit();
			this.orientationGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pageHeightUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pageWidthUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.paperSizePictureBox)).BeginInit();
			this.footerPanel.SuspendLayout();
			this.queryPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.queryPictureBox)).BeginInit();
			this.SuspendLayout();
			// 
			// headerPanel
			// 
			this.headerPanel.BackColor = System.Drawing.Color.White;
			this.headerPanel.Controls.Add(this.div2Label);
			this.headerPanel.Controls.Add(this.header2Label);
			this.headerPanel.Controls.Add(this.headerPictureBox);
			this.headerPanel.Controls.Add(this.header1Label);
			this.headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.headerPanel.Location = new System.Drawing.Point(0, 0);
			this.headerPanel.Name = "headerPanel";
			this.headerPanel.Size = new System.Drawing.Size(1028, 70);
			this.headerPanel.TabIndex = 13;
			// 
			// div2Label
			// 
			this.div2Label.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.div2Label.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.div2Label.Location = new System.Drawing.Point(0, 68);
			this.div2Label.Name = "div2Label";
			this.div2Label.Size = new System.Drawing.Size(1028, 2);
			this.div2Label.TabIndex = 3;
			// 
			// header2Label
			// 
			this.header2Label.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.header2Label.Location = new System.Drawing.Point(24, 35);
			this.header2Label.Name = "header2Label";
			this.header2Label.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.header2Label.Size = new System.Drawing.Size(398, 26);
			this.header2Label.TabIndex = 2;
			this.header2Label.Text = "This wizard will create a new custom report by designing layout and database query" +
				" to define the data used in the report.";
			// 
			// headerPictureBox
			// 
			this.headerPictureBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.headerPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("headerPictureBox.Image")));
			this.headerPictureBox.Location = new System.Drawing.Point(954, 11);
			this.headerPictureBox.Name = "headerPictureBox";
			this.headerPictureBox.Size = new System.Drawing.Size(48, 48);
			this.headerPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.headerPictureBox.TabIndex = 1;
			this.headerPictureBox.TabStop = false;
			// 
			// header1Label
			// 
			this.header1Label.AutoSize = true;
			this.header1Label.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.header1Label.Location = new System.Drawing.Point(17, 12);
			this.header1Label.Name = "header1Label";
			this.header1Label.Size = new System.Drawing.Size(194, 14);
			this.header1Label.TabIndex = 0;
			this.header1Label.Text = "Create a custom print report";
			// 
			// detailsPanel
			// 
			this.detailsPanel.Controls.Add(this.summaryOfReportTextBox);
			this.detailsPanel.Controls.Add(this.label2);
			this.detailsPanel.Controls.Add(this.detailsFooter1Label);
			this.detailsPanel.Controls.Add(this.nameOfReportTextBox);
			this.detailsPanel.Controls.Add(this.createFromBlankRradioButton);
			this.detailsPanel.Controls.Add(this.createFromStdRadioButton);
			this.detailsPanel.Controls.Add(this.reportNameLabel);
			this.detailsPanel.Controls.Add(this.detailsFooter3Label);
			this.detailsPanel.Controls.Add(this.detailsFooter2Label);
			this.detailsPanel.Controls.Add(this.filePictureBox);
			this.detailsPanel.Controls.Add(this.reportStyleLabel);
			this.detailsPanel.Location = new System.Drawing.Point(27, 76);
			this.detailsPanel.Name = "detailsPanel";
			this.detailsPanel.Size = new System.Drawing.Size(497, 334);
			this.detailsPanel.TabIndex = 14;
			this.detailsPanel.Visible = false;
			// 
			// summaryOfReportTextBox
			// 
			this.summaryOfReportTextBox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.summaryOfReportTextBox.Location = new System.Drawing.Point(79, 95);
			this.summaryOfReportTextBox.Name = "summaryOfReportTextBox";
			this.summaryOfReportTextBox.ShowCutCopyPasteContextMenu = true;
			this.summaryOfReportTextBox.Size = new System.Drawing.Size(375, 21);
			this.summaryOfReportTextBox.TabIndex = 1;
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label2.Location = new System.Drawing.Point(75, 75);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(380, 17);
			this.label2.TabIndex = 163;
			this.label2.Text = "Summary description of report:";
			// 
			// detailsFooter1Label
			// 
			this.detailsFooter1Label.Location = new System.Drawing.Point(80, 292);
			this.detailsFooter1Label.Name = "detailsFooter1Label";
			this.detailsFooter1Label.Size = new System.Drawing.Size(35, 17);
			this.detailsFooter1Label.TabIndex = 123;
			this.detailsFooter1Label.Text = "Click ";
			// 
			// nameOfReportTextBox
			// 
			this.nameOfReportTextBox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.nameOfReportTextBox.Location = new System.Drawing.Point(80, 45);
			this.nameOfReportTextBox.Name = "nameOfReportTextBox";
			this.nameOfReportTextBox.ShowCutCopyPasteContextMenu = true;
			this.nameOfReportTextBox.Size = new System.Drawing.Size(375, 21);
			this.nameOfReportTextBox.TabIndex = 0;
			// 
			// createFromBlankRradioButton
			// 
			this.createFromBlankRradioButton.AutoSize = true;
			this.createFromBlankRradioButton.Checked = true;
			this.createFromBlankRradioButton.Location = new System.Drawing.Point(79, 174);
			this.createFromBlankRradioButton.Name = "createFromBlankRradioButton";
			this.createFromBlankRradioButton.Size = new System.Drawing.Size(153, 17);
			this.createFromBlankRradioButton.TabIndex = 3;
			this.createFromBlankRradioButton.TabStop = true;
			this.createFromBlankRradioButton.Text = "Create a blank report.";
			this.createFromBlankRradioButton.UseVisualStyleBackColor = true;
			// 
			// createFromStdRadioButton
			// 
			this.createFromStdRadioButton.AutoSize = true;
			this.createFromStdRadioButton.Location = new System.Drawing.Point(79, 152);
			this.createFromStdRadioButton.Name = "createFromStdRadioButton";
			this.createFromStdRadioButton.Size = new System.Drawing.Size(382, 17);
			this.createFromStdRadioButton.TabIndex = 2;
			this.createFromStdRadioButton.Text = "Create a layout based on the standard Library Express report.";
			this.createFromStdRadioButton.UseVisualStyleBackColor = true;
			// 
			// reportNameLabel
			// 
			this.reportNameLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.reportNameLabel.Location = new System.Drawing.Point(76, 25);
			this.reportNameLabel.Name = "reportNameLabel";
			this.reportNameLabel.Size = new System.Drawing.Size(380, 17);
			this.reportNameLabel.TabIndex = 161;
			this.reportNameLabel.Text = "Name of report:";
			// 
			// detailsFooter3Label
			// 
			this.detailsFooter3Label.Location = new System.Drawing.Point(161, 292);
			this.detailsFooter3Label.Name = "detailsFooter3Label";
			this.detailsFooter3Label.Size = new System.Drawing.Size(87, 17);
			this.detailsFooter3Label.TabIndex = 125;
			this.detailsFooter3Label.Text = "to continue.";
			// 
			// detailsFooter2Label
			// 
			this.detailsFooter2Label.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.detailsFooter2Label.Location = new System.Drawing.Point(112, 292);
			this.detailsFooter2Label.Name = "detailsFooter2Label";
			this.detailsFooter2Label.Size = new System.Drawing.Size(52, 17);
			this.detailsFooter2Label.TabIndex = 124;
			this.detailsFooter2Label.Text = "\"Next\"";
			// 
			// filePictureBox
			// 
			this.filePictureBox.Image = ((System.Drawing.Image)(resources.GetObject("filePictureBox.Image")));
			this.filePictureBox.Location = new System.Drawing.Point(21, 25);
			this.filePictureBox.Name = "filePictureBox";
			this.filePictureBox.Size = new System.Drawing.Size(32, 32);
			this.filePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.filePictureBox.TabIndex = 30;
			this.filePictureBox.TabStop = false;
			// 
			// reportStyleLabel
			// 
			this.reportStyleLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.reportStyleLabel.Location = new System.Drawing.Point(76, 133);
			this.reportStyleLabel.Name = "reportStyleLabel";
			this.reportStyleLabel.Size = new System.Drawing.Size(388, 16);
			this.reportStyleLabel.TabIndex = 2;
			this.reportStyleLabel.Text = "Choose how you want to start this new report:";
			// 
			// rapidSpell
			// 
			this.rapidSpell.AddMenuText = "Add";
			this.rapidSpell.AllowMixedCase = false;
			this.rapidSpell.CheckAsYouType = true;
			this.rapidSpell.CheckCompoundWords = false;
			this.rapidSpell.ConsiderationRange = 80;
			this.rapidSpell.DictFilePath = null;
			this.rapidSpell.GUILanguage = Keyoti.RapidSpell.LanguageType.English;
			this.rapidSpell.IgnoreAllMenuText = "Ignore All";
			this.rapidSpell.IgnoreCapitalizedWords = false;
			this.rapidSpell.IgnoreURLsAndEmailAddresses = true;
			this.rapidSpell.IgnoreWordsWithDigits = true;
			this.rapidSpell.IncludeUserDictionaryInSuggestions = false;
			this.rapidSpell.LanguageParser = Keyoti.RapidSpell.LanguageType.English;
			this.rapidSpell.LookIntoHyphenatedText = true;
			rapidSpellChecker1.AllowMixedCase = false;
			rapidSpellChecker1.CheckCompoundWords = false;
			rapidSpellChecker1.DictFilePath = null;
			rapidSpellChecker1.IgnoreList = ((System.Collections.ArrayList)(resources.GetObject("rapidSpellChecker1.IgnoreList")));
			rapidSpellChecker1.IgnoreRtfCodes = false;
			rapidSpellChecker1.IgnoreURLsAndEmailAddresses = true;
			rapidSpellChecker1.IgnoreWordsWithDigits = true;
			rapidSpellChecker1.IgnoreXML = false;
			rapidSpellChecker1.LanguageParser = Keyoti.RapidSpell.LanguageType.English;
			rapidSpellChecker1.LookIntoHyphenatedText = true;
			rapidSpellChecker1.ShareDictionary = false;
			rapidSpellChecker1.SuggestSplitWords = true;
			rapidSpellChecker1.userDictionary = null;
			rapidSpellChecker1.V2Parser = true;
			rapidSpellChecker1.WarnDuplicates = true;
			this.rapidSpell.RapidSpellChecker = rapidSpellChecker1;
			this.rapidSpell.SeparateHyphenWords = false;
			this.rapidSpell.ShowAddMenuOption = true;
			this.rapidSpell.ShowSuggestionsContextMenu = true;
			this.rapidSpell.SuggestionsMethod = Keyoti.RapidSpell.SuggestionsMethodType.DoubleMetaphoneLevenshtein;
			this.rapidSpell.SuggestSplitWords = true;
			this.rapidSpell.TextComponent = null;
			this.rapidSpell.UnderlineColor = System.Drawing.Color.Red;
			this.rapidSpell.UnderlineStyle = Keyoti.RapidSpell.UnderlineStyle.Squiggle;
			this.rapidSpell.UserDictionaryFile = null;
			this.rapidSpell.V2Parser = true;
			// 
			// settingsPanel
			// 
			this.settingsPanel.Controls.Add(this.PaperSizeDimensionsLabel);
			this.settingsPanel.Controls.Add(this.marginsGroupBox);
			this.settingsPanel.Controls.Add(this.orientationGroupBox);
			this.settingsPanel.Controls.Add(this.customSizeRadioButton);
			this.settingsPanel.Controls.Add(this.defaultSizeRadioButton);
			this.settingsPanel.Controls.Add(this.inch2Label);
			this.settingsPanel.Controls.Add(this.inch1Label);
			this.settingsPanel.Controls.Add(this.pageHeightUpDown);
			this.settingsPanel.Controls.Add(this.pageHeightLabel);
			this.settingsPanel.Controls.Add(this.pageWidthUpDown);
			this.settingsPanel.Controls.Add(this.pageWidthLabel);
			this.settingsPanel.Controls.Add(this.paperSizesComboBox);
			this.settingsPanel.Controls.Add(this.paperSizeLabel);
			this.settingsPanel.Controls.Add(this.paperSizePictureBox);
			this.settingsPanel.Location = new System.Drawing.Point(544, 76);
			this.settingsPanel.Name = "settingsPanel";
			this.settingsPanel.Size = new System.Drawing.Size(497, 334);
			this.settingsPanel.TabIndex = 162;
			this.settingsPanel.Visible = false;
			// 
			// PaperSizeDimensionsLabel
			// 
			this.PaperSizeDimensionsLabel.Location = new System.Drawing.Point(80, 101);
			this.PaperSizeDimensionsLabel.Name = "PaperSizeDimensionsLabel";
			this.PaperSizeDimensionsLabel.Size = new System.Drawing.Size(147, 13);
			this.PaperSizeDimensionsLabel.TabIndex = 181;
			this.PaperSizeDimensionsLabel.Text = "Size";
			// 
			// marginsGroupBox
			// 
			this.marginsGroupBox.Controls.Add(this.gutterUpDown);
			this.marginsGroupBox.Controls.Add(this.gutterMarginLabel);
			this.marginsGroupBox.Controls.Add(this.bottomMarginUpDown);
			this.marginsGroupBox.Controls.Add(this.bottomMarginLabel);
			this.marginsGroupBox.Controls.Add(this.topMarginUpDown);
			this.marginsGroupBox.Controls.Add(this.topMarginLabel);
			this.marginsGroupBox.Controls.Add(this.rightMarginUpDown);
			this.marginsGroupBox.Controls.Add(this.rightMarginLabel);
			this.marginsGroupBox.Controls.Add(this.leftMarginUpDown);
			this.marginsGroupBox.Controls.Add(this.leftMarginLabel);
			this.marginsGroupBox.Location = new System.Drawing.Point(80, 133);
			this.marginsGroupBox.Name = "marginsGroupBox";
			this.marginsGroupBox.Size = new System.Drawing.Size(326, 110);
			this.marginsGroupBox.TabIndex = 5;
			this.marginsGroupBox.TabStop = false;
			this.marginsGroupBox.Text = "Margins (in.)";
			// 
			// gutterUpDown
			// 
			this.gutterUpDown.DecimalPlaces = 2;
			this.gutterUpDown.Location = new System.Drawing.Point(77, 79);
			this.gutterUpDown.Name = "gutterUpDown";
			this.gutterUpDown.Size = new System.Drawing.Size(53, 21);
			this.gutterUpDown.TabIndex = 10;
			// 
			// gutterMarginLabel
			// 
			this.gutterMarginLabel.Location = new System.Drawing.Point(11, 82);
			this.gutterMarginLabel.Name = "gutterMarginLabel";
			this.gutterMarginLabel.Size = new System.Drawing.Size(58, 13);
			this.gutterMarginLabel.TabIndex = 186;
			this.gutterMarginLabel.Text = "Gutter:";
			// 
			// bottomMarginUpDown
			// 
			this.bottomMarginUpDown.DecimalPlaces = 2;
			this.bottomMarginUpDown.Location = new System.Drawing.Point(246, 50);
			this.bottomMarginUpDown.Name = "bottomMarginUpDown";
			this.bottomMarginUpDown.Size = new System.Drawing.Size(53, 21);
			this.bottomMarginUpDown.TabIndex = 9;
			// 
			// bottomMarginLabel
			// 
			this.bottomMarginLabel.Location = new System.Drawing.Point(180, 53);
			this.bottomMarginLabel.Name = "bottomMarginLabel";
			this.bottomMarginLabel.Size = new System.Drawing.Size(58, 13);
			this.bottomMarginLabel.TabIndex = 184;
			this.bottomMarginLabel.Text = "Bottom:";
			// 
			// topMarginUpDown
			// 
			this.topMarginUpDown.DecimalPlaces = 2;
			this.topMarginUpDown.Location = new System.Drawing.Point(246, 21);
			this.topMarginUpDown.Name = "topMarginUpDown";
			this.topMarginUpDown.Size = new System.Drawing.Size(53, 21);
			this.topMarginUpDown.TabIndex = 7;
			// 
			// topMarginLabel
			// 
			this.topMarginLabel.Location = new System.Drawing.Point(180, 24);
			this.topMarginLabel.Name = "topMarginLabel";
			this.topMarginLabel.Size = new System.Drawing.Size(58, 13);
			this.topMarginLabel.TabIndex = 183;
			this.topMarginLabel.Text = "Top:";
			// 
			// rightMarginUpDown
			// 
			this.rightMarginUpDown.DecimalPlaces = 2;
			this.rightMarginUpDown.Location = new System.Drawing.Point(77, 50);
			this.rightMarginUpDown.Name = "rightMarginUpDown";
			this.rightMarginUpDown.Size = new System.Drawing.Size(53, 21);
			this.rightMarginUpDown.TabIndex = 8;
			// 
			// rightMarginLabel
			// 
			this.rightMarginLabel.Location = new System.Drawing.Point(11, 53);
			this.rightMarginLabel.Name = "rightMarginLabel";
			this.rightMarginLabel.Size = new System.Drawing.Size(58, 13);
			this.rightMarginLabel.TabIndex = 182;
			this.rightMarginLabel.Text = "Right:";
			// 
			// leftMarginUpDown
			// 
			this.leftMarginUpDown.DecimalPlaces = 2;
			this.leftMarginUpDown.Location = new System.Drawing.Point(77, 21);
			this.leftMarginUpDown.Name = "leftMarginUpDown";
			this.leftMarginUpDown.Size = new System.Drawing.Size(53, 21);
			this.leftMarginUpDown.TabIndex = 6;
			// 
			// leftMarginLabel
			// 
			this.leftMarginLabel.Location = new System.Drawing.Point(11, 24);
			this.leftMarginLabel.Name = "leftMarginLabel";
			this.leftMarginLabel.Size = new System.Drawing.Size(58, 13);
			this.leftMarginLabel.TabIndex = 181;
			this.leftMarginLabel.Text = "Left:";
			// 
			// orientationGroupBox
			// 
			this.orientationGroupBox.Controls.Add(this.landscapeRadioButton);
			this.orientationGroupBox.Controls.Add(this.portraitRadioButton);
			this.orientationGroupBox.Location = new System.Drawing.Point(80, 255);
			this.orientationGroupBox.Name = "orientationGroupBox";
			this.orientationGroupBox.Size = new System.Drawing.Size(326, 47);
			this.orientationGroupBox.TabIndex = 11;
			this.orientationGroupBox.TabStop = false;
			this.orientationGroupBox.Text = "Orientation";
			// 
			// landscapeRadioButton
			// 
			this.landscapeRadioButton.AutoSize = true;
			this.landscapeRadioButton.Location = new System.Drawing.Point(101, 20);
			this.landscapeRadioButton.Name = "landscapeRadioButton";
			this.landscapeRadioButton.Size = new System.Drawing.Size(85, 17);
			this.landscapeRadioButton.TabIndex = 13;
			this.landscapeRadioButton.Text = "Landscape";
			this.landscapeRadioButton.UseVisualStyleBackColor = true;
			// 
			// portraitRadioButton
			// 
			this.portraitRadioButton.AutoSize = true;
			this.portraitRadioButton.Checked = true;
			this.portraitRadioButton.Location = new System.Drawing.Point(20, 20);
			this.portraitRadioButton.Name = "portraitRadioButton";
			this.portraitRadioButton.Size = new System.Drawing.Size(67, 17);
			this.portraitRadioButton.TabIndex = 12;
			this.portraitRadioButton.TabStop = true;
			this.portraitRadioButton.Text = "Portrait";
			this.portraitRadioButton.UseVisualStyleBackColor = true;
			// 
			// customSizeRadioButton
			// 
			this.customSizeRadioButton.AutoSize = true;
			this.customSizeRadioButton.Location = new System.Drawing.Point(262, 47);
			this.customSizeRadioButton.Name = "customSizeRadioButton";
			this.customSizeRadioButton.Size = new System.Drawing.Size(159, 17);
			this.customSizeRadioButton.TabIndex = 2;
			this.customSizeRadioButton.Text = "Use custom paper size:";
			this.customSizeRadioButton.UseVisualStyleBackColor = true;
			// 
			// defaultSizeRadioButton
			// 
			this.defaultSizeRadioButton.AutoSize = true;
			this.defaultSizeRadioButton.Checked = true;
			this.defaultSizeRadioButton.Location = new System.Drawing.Point(80, 47);
			this.defaultSizeRadioButton.Name = "defaultSizeRadioButton";
			this.defaultSizeRadioButton.Size = new System.Drawing.Size(147, 17);
			this.defaultSizeRadioButton.TabIndex = 0;
			this.defaultSizeRadioButton.TabStop = true;
			this.defaultSizeRadioButton.Text = "Use a printer default:";
			this.defaultSizeRadioButton.UseVisualStyleBackColor = true;
			this.defaultSizeRadioButton.CheckedChanged += new System.EventHandler(this.defaultSizeRadioButton_CheckedChanged);
			// 
			// inch2Label
			// 
			this.inch2Label.AutoSize = true;
			this.inch2Label.Location = new System.Drawing.Point(385, 101);
			this.inch2Label.Name = "inch2Label";
			this.inch2Label.Size = new System.Drawing.Size(21, 13);
			this.inch2Label.TabIndex = 167;
			this.inch2Label.Text = "in.";
			// 
			// inch1Label
			// 
			this.inch1Label.AutoSize = true;
			this.inch1Label.Location = new System.Drawing.Point(385, 72);
			this.inch1Label.Name = "inch1Label";
			this.inch1Label.Size = new System.Drawing.Size(21, 13);
			this.inch1Label.TabIndex = 166;
			this.inch1Label.Text = "in.";
			// 
			// pageHeightUpDown
			// 
			this.pageHeightUpDown.DecimalPlaces = 2;
			this.pageHeightUpDown.Enabled = false;
			this.pageHeightUpDown.Location = new System.Drawing.Point(326, 98);
			this.pageHeightUpDown.Name = "pageHeightUpDown";
			this.pageHeightUpDown.Size = new System.Drawing.Size(53, 21);
			this.pageHeightUpDown.TabIndex = 4;
			// 
			// pageHeightLabel
			// 
			this.pageHeightLabel.Location = new System.Drawing.Point(260, 101);
			this.pageHeightLabel.Name = "pageHeightLabel";
			this.pageHeightLabel.Size = new System.Drawing.Size(58, 13);
			this.pageHeightLabel.TabIndex = 164;
			this.pageHeightLabel.Text = "Height:";
			// 
			// pageWidthUpDown
			// 
			this.pageWidthUpDown.DecimalPlaces = 2;
			this.pageWidthUpDown.Enabled = false;
			this.pageWidthUpDown.Location = new System.Drawing.Point(326, 69);
			this.pageWidthUpDown.Name = "pageWidthUpDown";
			this.pageWidthUpDown.Size = new System.Drawing.Size(53, 21);
			this.pageWidthUpDown.TabIndex = 3;
			// 
			// pageWidthLabel
			// 
			this.pageWidthLabel.Location = new System.Drawing.Point(260, 72);
			this.pageWidthLabel.Name = "pageWidthLabel";
			this.pageWidthLabel.Size = new System.Drawing.Size(58, 13);
			this.pageWidthLabel.TabIndex = 162;
			this.pageWidthLabel.Text = "Width:";
			// 
			// paperSizesComboBox
			// 
			this.paperSizesComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.paperSizesComboBox.FormattingEnabled = true;
			this.paperSizesComboBox.Location = new System.Drawing.Point(80, 70);
			this.paperSizesComboBox.Name = "paperSizesComboBox";
			this.paperSizesComboBox.Size = new System.Drawing.Size(152, 21);
			this.paperSizesComboBox.TabIndex = 1;
			this.paperSizesComboBox.SelectedIndexChanged += new System.EventHandler(this.paperSizesComboBox_SelectedIndexChanged);
			// 
			// paperSizeLabel
			// 
			this.paperSizeLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.paperSizeLabel.Location = new System.Drawing.Point(76, 25);
			this.paperSizeLabel.Name = "paperSizeLabel";
			this.paperSizeLabel.Size = new System.Drawing.Size(88, 17);
			this.paperSizeLabel.TabIndex = 161;
			this.paperSizeLabel.Text = "Paper Size:";
			// 
			// paperSizePictureBox
			// 
			this.paperSizePictureBox.Image = ((System.Drawing.Image)(resources.GetObject("paperSizePictureBox.Image")));
			this.paperSizePictureBox.Location = new System.Drawing.Point(21, 25);
			this.paperSizePictureBox.Name = "paperSizePictureBox";
			this.paperSizePictureBox.Size = new System.Drawing.Size(32, 32);
			this.paperSizePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.paperSizePictureBox.TabIndex = 30;
			this.paperSizePictureBox.TabStop = false;
			// 
			// footerPanel
			// 
			this.footerPanel.Controls.Add(this.backButton);
			this.footerPanel.Controls.Add(this.nextButton);
			this.footerPanel.Controls.Add(this.doneButton);
			this.footerPanel.Controls.Add(this.divLabel);
			this.footerPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.footerPanel.Location = new System.Drawing.Point(0, 689);
			this.footerPanel.Name = "footerPanel";
			this.footerPanel.Size = new System.Drawing.Size(1028, 57);
			this.footerPanel.TabIndex = 163;
			// 
			// backButton
			// 
			this.backButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.backButton.Location = new System.Drawing.Point(770, 26);
			this.backButton.Name = "backButton";
			this.backButton.Size = new System.Drawing.Size(75, 23);
			this.backButton.TabIndex = 0;
			this.backButton.Text = "Back";
			this.backButton.UseVisualStyleBackColor = true;
			this.backButton.Click += new System.EventHandler(this.backButton_Click);
			// 
			// nextButton
			// 
			this.nextButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.nextButton.Location = new System.Drawing.Point(851, 26);
			this.nextButton.Name = "nextButton";
			this.nextButton.Size = new System.Drawing.Size(75, 23);
			this.nextButton.TabIndex = 1;
			this.nextButton.Text = "Next";
			this.nextButton.UseVisualStyleBackColor = true;
			this.nextButton.Click += new System.EventHandler(this.nextButton_Click);
			// 
			// doneButton
			// 
			this.doneButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.doneButton.Location = new System.Drawing.Point(936, 26);
			this.doneButton.Name = "doneButton";
			this.doneButton.Size = new System.Drawing.Size(75, 23);
			this.doneButton.TabIndex = 2;
			this.doneButton.Text = "Cancel";
			this.doneButton.UseVisualStyleBackColor = true;
			this.doneButton.Click += new System.EventHandler(this.doneButton_Click);
			// 
			// divLabel
			// 
			this.divLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.divLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.divLabel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.divLabel.Location = new System.Drawing.Point(0, 16);
			this.divLabel.Name = "divLabel";
			this.divLabel.Size = new System.Drawing.Size(1035, 2);
			this.divLabel.TabIndex = 4;
			// 
			// queryPanel
			// 
			this.queryPanel.Controls.Add(this.viewPreviewLinkLabel);
			this.queryPanel.Controls.Add(this.label1);
			this.queryPanel.Controls.Add(this.viewSchemaLinkLabel);
			this.queryPanel.Controls.Add(this.queryTextBox);
			this.queryPanel.Controls.Add(this.queryLabel);
			this.queryPanel.Controls.Add(this.queryPictureBox);
			this.queryPanel.Location = new System.Drawing.Point(27, 425);
			this.queryPanel.Name = "queryPanel";
			this.queryPanel.Size = new System.Drawing.Size(497, 334);
			this.queryPanel.TabIndex = 164;
			this.queryPanel.Visible = false;
			// 
			// viewPreviewLinkLabel
			// 
			this.viewPreviewLinkLabel.ActiveLinkColor = System.Drawing.SystemColors.Desktop;
			this.viewPreviewLinkLabel.AutoSize = true;
			this.viewPreviewLinkLabel.DisabledLinkColor = System.Drawing.SystemColors.Desktop;
			this.viewPreviewLinkLabel.LinkColor = System.Drawing.SystemColors.Desktop;
			this.viewPreviewLinkLabel.Location = new System.Drawing.Point(76, 44);
			this.viewPreviewLinkLabel.Name = "viewPreviewLinkLabel";
			this.viewPreviewLinkLabel.Size = new System.Drawing.Size(239, 13);
			this.viewPreviewLinkLabel.TabIndex = 1;
			this.viewPreviewLinkLabel.TabStop = true;
			this.viewPreviewLinkLabel.Text = "Preview of the data in this query window";
			this.viewPreviewLinkLabel.VisitedLinkColor = System.Drawing.SystemColors.Desktop;
			this.viewPreviewLinkLabel.Click += new System.EventHandler(this.viewPreviewLinkLabel_Click);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(314, 45);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(20, 17);
			this.label1.TabIndex = 162;
			this.label1.Text = "or";
			// 
			// viewSchemaLinkLabel
			// 
			this.viewSchemaLinkLabel.ActiveLinkColor = System.Drawing.SystemColors.Desktop;
			this.viewSchemaLinkLabel.AutoSize = true;
			this.viewSchemaLinkLabel.DisabledLinkColor = System.Drawing.SystemColors.Desktop;
			this.viewSchemaLinkLabel.LinkColor = System.Drawing.SystemColors.Desktop;
			this.viewSchemaLinkLabel.Location = new System.Drawing.Point(332, 44);
			this.viewSchemaLinkLabel.Name = "viewSchemaLinkLabel";
			this.viewSchemaLinkLabel.Size = new System.Drawing.Size(154, 13);
			this.viewSchemaLinkLabel.TabIndex = 0;
			this.viewSchemaLinkLabel.TabStop = true;
			this.viewSchemaLinkLabel.Text = "view the database layout.";
			this.viewSchemaLinkLabel.VisitedLinkColor = System.Drawing.SystemColors.Desktop;
			this.viewSchemaLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.viewSchemaLinkLabel_LinkClicked);
			// 
			// queryTextBox
			// 
			this.queryTextBox.Location = new System.Drawing.Point(79, 68);
			this.queryTextBox.Multiline = true;
			this.queryTextBox.Name = "queryTextBox";
			this.queryTextBox.Size = new System.Drawing.Size(415, 234);
			this.queryTextBox.TabIndex = 2;
			this.queryTextBox.Text = "Enter database query...";
			// 
			// queryLabel
			// 
			this.queryLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.queryLabel.Location = new System.Drawing.Point(76, 25);
			this.queryLabel.Name = "queryLabel";
			this.queryLabel.Size = new System.Drawing.Size(244, 17);
			this.queryLabel.TabIndex = 161;
			this.queryLabel.Text = "Specify the database query:";
			// 
			// queryPictureBox
			// 
			this.queryPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("queryPictureBox.Image")));
			this.queryPictureBox.Location = new System.Drawing.Point(21, 25);
			this.queryPictureBox.Name = "queryPictureBox";
			this.queryPictureBox.Size = new System.Drawing.Size(32, 32);
			this.queryPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.queryPictureBox.TabIndex = 30;
			this.queryPictureBox.TabStop = false;
			// 
			// NewReportForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(531, 437);
			this.Controls.Add(this.queryPanel);
			this.Controls.Add(this.footerPanel);
			this.Controls.Add(this.settingsPanel);
			this.Controls.Add(this.detailsPanel);
			this.Controls.Add(this.headerPanel);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "NewReportForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "NewReportForm";
			this.headerPanel.ResumeLayout(false);
			this.headerPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.headerPictureBox)).EndInit();
			this.detailsPanel.ResumeLayout(false);
			this.detailsPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.filePictureBox)).EndInit();
			this.settingsPanel.ResumeLayout(false);
			this.settingsPanel.PerformLayout();
			this.marginsGroupBox.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gutterUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bottomMarginUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.topMarginUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rightMarginUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.leftMarginUpDown)).EndInit();
			this.orientationGroupBox.ResumeLayout(false);
			this.orientationGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pageHeightUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pageWidthUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.paperSizePictureBox)).EndInit();
			this.footerPanel.ResumeLayout(false);
			this.queryPanel.ResumeLayout(false);
			this.queryPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.queryPictureBox)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
