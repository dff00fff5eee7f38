/*
 * Runs a three-page wizard (details, page and label settings, field choice) that gathers the
 * fields needed to build a label Report, saves it as a label template and opens it for editing.
 * Next and Back drive LastPage and NextPage, which move currentPage and then call ShowPage to show
 * the one matching docked panel. Each Next calls ValidatePage for the current page and stays put
 * on failure. Unit changes clear the numeric fields and reload the paper size and default margins
 * in the chosen unit. On the Query page, CreateReport converts centimetre values to inches, saves
 * and edits the report, stores its ID and sets DialogResult to OK.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using Keyoti.RapidSpell;
using DataDynamics.ActiveReports;
using DataDynamics.ActiveReports.Document;


namespace LE
{
	/// <summary>
	/// Wizard that creates a new label report.
	/// </summary>
	public class NewLabelReport : System.Windows.Forms.Form
	{
		private const string BUTTON_CANCEL = "Cancel";
		private const string BUTTON_FINISH = "Finish";
		/// <summary>
		/// Shown by Cancel; answering anything other than Yes keeps the wizard open.
		/// </summary>
		private const string QUERY_QUIT = "The task is not complete, quit anyway?";
		private const string TEXT_INCHES = "in.";
		private const string TEXT_CENTIMETERES = "cm.";
		/// <summary>
		/// Filled with TEXT_INCHES or TEXT_CENTIMETERES to title the margins group, e.g.
		/// "Margins(cm.)".
		/// </summary>
		private const string TEXT_MARGIN = "Margins({0})";
		private const string ERROR_TITLEBLANK = "A title for the report must be specified.";
		private const string ERROR_QUERYINVALID = "The specfied query is invalid:";
		private const string ERROR_NOLCOLUMNSSELECTED = "No fields for the report have been selected.";
		/// <summary>
		/// File name written into the temp folder by ViewDbSchema and opened from there.
		/// </summary>
		private const string FILE_DBSCHEMAFILE = "LE_DatabaseSchema.htm";

		private System.Windows.Forms.Panel headerPanel;
		private System.Windows.Forms.Label div2Label;
		private System.Windows.Forms.Label header2Label;
		private System.Windows.Forms.PictureBox headerPictureBox;
		private System.Windows.Forms.Label header1Label;
		private System.Windows.Forms.Panel detailsPanel;
		private Keyoti.RapidSpell.AYTTextBox summaryOfReportTextBox;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label detailsFooter1Label;
		private Keyoti.RapidSpell.AYTTextBox nameOfReportTextBox;
		private System.Windows.Forms.Label reportNameLabel;
		private System.Windows.Forms.Label detailsFooter3Label;
		private System.Windows.Forms.Label detailsFooter2Label;
		private System.Windows.Forms.PictureBox filePictureBox;
		private System.Windows.Forms.Panel settingsPanel;
		private System.Windows.Forms.GroupBox marginsGroupBox;
		private System.Windows.Forms.NumericUpDown gutterUpDown;
		private System.Windows.Forms.Label gutterMarginLabel;
		private System.Windows.Forms.NumericUpDown bottomMarginUpDown;
		private System.Windows.Forms.Label bottomMarginLabel;
		private System.Windows.Forms.NumericUpDown topMarginUpDown;
		private System.Windows.Forms.Label topMarginLabel;
		private System.Windows.Forms.NumericUpDown rightMarginUpDown;
		private System.Windows.Forms.Label rightMarginLabel;
		private System.Windows.Forms.NumericUpDown leftMarginUpDown;
		private System.Windows.Forms.Label leftMarginLabel;
		private System.Windows.Forms.GroupBox labelsGroupBox;
		private System.Windows.Forms.Label inch2Label;
		private System.Windows.Forms.Label inch1Label;
		private System.Windows.Forms.NumericUpDown pageHeightUpDown;
		private System.Windows.Forms.Label pageHeightLabel;
		private System.Windows.Forms.NumericUpDown pageWidthUpDown;
		private System.Windows.Forms.Label pageWidthLabel;
		private System.Windows.Forms.ComboBox paperSizesComboBox;
		private System.Windows.Forms.Label paperSizeLabel;
		private System.Windows.Forms.PictureBox paperSizePictureBox;
		private System.Windows.Forms.Label labelsHeader2Label;
		private System.Windows.Forms.PictureBox labelsPictureBox;
		private System.Windows.Forms.Label inch3Label;
		private System.Windows.Forms.NumericUpDown heightPerLabelUpDown;
		private System.Windows.Forms.Label heightPerLabelLabel;
		private System.Windows.Forms.NumericUpDown labelsPerRowUpDown;
		private System.Windows.Forms.Label labelsPerRowLabel;
		private System.Windows.Forms.Panel queryPanel;
		private System.Windows.Forms.LinkLabel viewPreviewLinkLabel;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.LinkLabel viewSchemaLinkLabel;
		private System.Windows.Forms.TextBox queryTextBox;
		private System.Windows.Forms.Label queryLabel;
		private System.Windows.Forms.PictureBox queryPictureBox;
		private System.Windows.Forms.Panel footerPanel;
		private System.Windows.Forms.Button backButton;
		private System.Windows.Forms.Button nextButton;
		private System.Windows.Forms.Button doneButton;
		private System.Windows.Forms.Label divLabel;
		private Keyoti.RapidSpell.RapidSpellAsYouType rapidSpell;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.ComboBox measurementComboBox;
		private System.Windows.Forms.NumericUpDown spacePerLabelUpDown;
		private System.Windows.Forms.Label spacePerLabelLabel;
		private System.Windows.Forms.Label inch4Label;
		private System.Windows.Forms.Label detailsHeader1Panel;
		private CollectionItemFieldListControl collectionItemFieldListControl;
		private System.Windows.Forms.CheckBox useSQLQueryCheckBox;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label customPageSizeLabel;

		/// <summary>
		/// Which panel ShowPage displays; moved only by LastPage and NextPage, and set to Details
		/// by Open.
		/// </summary>
		private Pages currentPage;
		/// <summary>
		/// Passed to the field list control and the data preview form so that both work on the same
		/// kind of media.
		/// </summary>
		private Media mediaType;
		/// <summary>
		/// Holds -1 until CreateReport stores the saved report's ID, so callers reading ID after a
		/// cancel get -1.
		/// </summary>
		private int IDOfNewReport;

		/// <summary>
		/// The components container owns rapidSpell, so disposing it here releases the spell
		/// checker along with the form.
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

		#region Windows Form Designer generated code

		/// <summary>
		/// The panel locations set here do not matter at run time, because Open docks each page
		/// panel to fill the form and ShowPage shows only one of them.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NewLabelReport));
			Keyoti.RapidSpell.RapidSpellChecker _rapidSpellChecker = new Keyoti.RapidSpell.RapidSpellChecker();
			this.headerPanel = new System.Windows.Forms.Panel();
			this.div2Label = new System.Windows.Forms.Label();
			this.header2Label = new System.Windows.Forms.Label();
			this.headerPictureBox = new System.Windows.Forms.PictureBox();
			this.header1Label = new System.Windows.Forms.Label();
			this.detailsPanel = new System.Windows.Forms.Panel();
			this.detailsHeader1Panel = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.measurementComboBox = new System.Windows.Forms.ComboBox();
			this.summaryOfReportTextBox = new Keyoti.RapidSpell.AYTTextBox();
			this.labelsHeader2Label = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.detailsFooter1Label = new System.Windows.Forms.Label();
			this.labelsPictureBox = new System.Windows.Forms.PictureBox();
			this.nameOfReportTextBox = new Keyoti.RapidSpell.AYTTextBox();
			this.reportNameLabel = new System.Windows.Forms.Label();
			this.detailsFooter3Label = new System.Windows.Forms.Label();
			this.detailsFooter2Label = new System.Windows.Forms.Label();
			this.filePictureBox = new System.Windows.Forms.PictureBox();
			this.settingsPanel = new System.Windows.Forms.Panel();
			this.customPageSizeLabel = new System.Windows.Forms.Label();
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
			this.labelsGroupBox = new System.Windows.Forms.GroupBox();
			this.inch4Label = new System.Windows.Forms.Label();
			this.spacePerLabelUpDown = new System.Windows.Forms.NumericUpDown();
			this.spacePerLabelLabel = new System.Windows.Forms.Label();
			this.inch3Label = new System.Windows.Forms.Label();
			this.heightPerLabelUpDown = new System.Windows.Forms.NumericUpDown();
			this.heightPerLabelLabel = new System.Windows.Forms.Label();
			this.labelsPerRowUpDown = new System.Windows.Forms.NumericUpDown();
			this.labelsPerRowLabel = new System.Windows.Forms.Label();
			this.inch2Label = new System.Windows.Forms.Label();
			this.inch1Label = new System.Windows.Forms.Label();
			this.pageHeightUpDown = new System.Windows.Forms.NumericUpDown();
			this.pageHeightLabel = new System.Windows.Forms.Label();
			this.pageWidthUpDown = new System.Windows.Forms.NumericUpDown();
			this.pageWidthLabel = new System.Windows.Forms.Label();
			this.paperSizesComboBox = new System.Windows.Forms.ComboBox();
			this.paperSizeLabel = new System.Windows.Forms.Label();
			this.paperSizePictureBox = new System.Windows.Forms.PictureBox();
			this.queryPanel = new System.Windows.Forms.Panel();
			this.label3 = new System.Windows.Forms.Label();
			this.useSQLQueryCheckBox = new System.Windows.Forms.CheckBox();
			this.collectionItemFieldListControl = new CollectionItemFieldListControl();
			this.viewPreviewLinkLabel = new System.Windows.Forms.LinkLabel();
			this.label1 = new System.Windows.Forms.Label();
			this.viewSchemaLinkLabel = new System.Windows.Forms.LinkLabel();
			this.queryTextBox = new System.Windows.Forms.TextBox();
			this.queryLabel = new System.Windows.Forms.Label();
			this.queryPictureBox = new System.Windows.Forms.PictureBox();
			this.footerPanel = new System.Windows.Forms.Panel();
			this.backButton = new System.Windows.Forms.Button();
			this.nextButton = new System.Windows.Forms.Button();
			this.doneButton = new System.Windows.Forms.Button();
			this.divLabel = new System.Windows.Forms.Label();
			this.rapidSpell = new Keyoti.RapidSpell.RapidSpellAsYouType(this.components);
			this.headerPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.headerPictureBox)).BeginInit();
			this.detailsPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.labelsPictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.filePictureBox)).BeginInit();
			this.settingsPanel.SuspendLayout();
			this.marginsGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.gutterUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bottomMarginUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.topMarginUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.rightMarginUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.leftMarginUpDown)).BeginInit();
			this.labelsGroupBox.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.spacePerLabelUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.heightPerLabelUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.labelsPerRowUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pageHeightUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pageWidthUpDown)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.paperSizePictureBox)).BeginInit();
			this.queryPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.queryPictureBox)).BeginInit();
			this.footerPanel.SuspendLayout();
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
			this.headerPanel.TabIndex = 14;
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
			this.header2Label.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.header2Label.Location = new System.Drawing.Point(24, 35);
			this.header2Label.Name = "header2Label";
			this.header2Label.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.header2Label.Size = new System.Drawing.Size(398, 26);
			this.header2Label.TabIndex = 2;
			this.header2Label.Text = "This wizard will create a new label report by designing layout and database query" +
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
			this.header1Label.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.header1Label.Location = new System.Drawing.Point(17, 12);
			this.header1Label.Name = "header1Label";
			this.header1Label.Size = new System.Drawing.Size(179, 14);
			this.header1Label.TabIndex = 0;
			this.header1Label.Text = "Create a label print report";
			// 
			// detailsPanel
			// 
			this.detailsPanel.Controls.Add(this.detailsHeader1Panel);
			this.detailsPanel.Controls.Add(this.label4);
			this.detailsPanel.Controls.Add(this.measurementComboBox);
			this.detailsPanel.Controls.Add(this.summaryOfReportTextBox);
			this.detailsPanel.Controls.Add(this.labelsHeader2Label);
			this.detailsPanel.Controls.Add(this.label2);
			this.detailsPanel.Controls.Add(this.detailsFooter1Label);
			this.detailsPanel.Controls.Add(this.labelsPictureBox);
			this.detailsPanel.Controls.Add(this.nameOfReportTextBox);
			this.detailsPanel.Controls.Add(this.reportNameLabel);
			this.detailsPanel.Controls.Add(this.detailsFooter3Label);
			this.detailsPanel.Controls.Add(this.detailsFooter2Label);
			this.detailsPanel.Controls.Add(this.filePictureBox);
			this.detailsPanel.Location = new System.Drawing.Point(541, 451);
			this.detailsPanel.Name = "detailsPanel";
			this.detailsPanel.Size = new System.Drawing.Size(497, 369);
			this.detailsPanel.TabIndex = 0;
			this.detailsPanel.Visible = false;
			// 
			// detailsHeader1Panel
			// 
			this.detailsHeader1Panel.Location = new System.Drawing.Point(75, 25);
			this.detailsHeader1Panel.Name = "detailsHeader1Panel";
			this.detailsHeader1Panel.Size = new System.Drawing.Size(395, 40);
			this.detailsHeader1Panel.TabIndex = 188;
			this.detailsHeader1Panel.Text = "To create a new label, enter the page and label dimensions. If you are unsure, co" +
				"nsult the packaging or supply your own measurements.";
			// 
			// label4
			// 
			this.label4.Location = new System.Drawing.Point(79, 231);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(169, 13);
			this.label4.TabIndex = 166;
			this.label4.Text = "Report Measurements:";
			// 
			// measurementComboBox
			// 
			this.measurementComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.measurementComboBox.FormattingEnabled = true;
			this.measurementComboBox.Items.AddRange(new object[] {
																	 "Centimeters",
																	 "Inches"});
			this.measurementComboBox.Location = new System.Drawing.Point(79, 252);
			this.measurementComboBox.Name = "measurementComboBox";
			this.measurementComboBox.Size = new System.Drawing.Size(135, 21);
			this.measurementComboBox.TabIndex = 2;
			this.measurementComboBox.SelectedIndexChanged += new System.EventHandler(this.measurementComboBox_SelectedIndexChanged);
			// 
			// summaryOfReportTextBox
			// 
			this.summaryOfReportTextBox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.summaryOfReportTextBox.Location = new System.Drawing.Point(79, 195);
			this.summaryOfReportTextBox.Name = "summaryOfReportTextBox";
			this.summaryOfReportTextBox.ShowCutCopyPasteContextMenu = true;
			this.summaryOfReportTextBox.Size = new System.Drawing.Size(375, 21);
			this.summaryOfReportTextBox.TabIndex = 1;
			// 
			// labelsHeader2Label
			// 
			this.labelsHeader2Label.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelsHeader2Label.Location = new System.Drawing.Point(112, 72);
			this.labelsHeader2Label.Name = "labelsHeader2Label";
			this.labelsHeader2Label.Size = new System.Drawing.Size(222, 27);
			this.labelsHeader2Label.TabIndex = 187;
			this.labelsHeader2Label.Text = "Labels are printed across and down the page.";
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label2.Location = new System.Drawing.Point(75, 175);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(380, 17);
			this.label2.TabIndex = 163;
			this.label2.Text = "Summary description of report:";
			// 
			// detailsFooter1Label
			// 
			this.detailsFooter1Label.Location = new System.Drawing.Point(80, 327);
			this.detailsFooter1Label.Name = "detailsFooter1Label";
			this.detailsFooter1Label.Size = new System.Drawing.Size(35, 17);
			this.detailsFooter1Label.TabIndex = 123;
			this.detailsFooter1Label.Text = "Click ";
			// 
			// labelsPictureBox
			// 
			this.labelsPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("labelsPictureBox.Image")));
			this.labelsPictureBox.Location = new System.Drawing.Point(79, 74);
			this.labelsPictureBox.Name = "labelsPictureBox";
			this.labelsPictureBox.Size = new System.Drawing.Size(24, 24);
			this.labelsPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.labelsPictureBox.TabIndex = 182;
			this.labelsPictureBox.TabStop = false;
			// 
			// nameOfReportTextBox
			// 
			this.nameOfReportTextBox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.nameOfReportTextBox.Location = new System.Drawing.Point(80, 145);
			this.nameOfReportTextBox.Name = "nameOfReportTextBox";
			this.nameOfReportTextBox.ShowCutCopyPasteContextMenu = true;
			this.nameOfReportTextBox.Size = new System.Drawing.Size(375, 21);
			this.nameOfReportTextBox.TabIndex = 0;
			// 
			// reportNameLabel
			// 
			this.reportNameLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.reportNameLabel.Location = new System.Drawing.Point(76, 125);
			this.reportNameLabel.Name = "reportNameLabel";
			this.reportNameLabel.Size = new System.Drawing.Size(380, 17);
			this.reportNameLabel.TabIndex = 161;
			this.reportNameLabel.Text = "Name of label report:";
			// 
			// detailsFooter3Label
			// 
			this.detailsFooter3Label.Location = new System.Drawing.Point(161, 327);
			this.detailsFooter3Label.Name = "detailsFooter3Label";
			this.detailsFooter3Label.Size = new System.Drawing.Size(87, 17);
			this.detailsFooter3Label.TabIndex = 125;
			this.detailsFooter3Label.Text = "to continue.";
			// 
			// detailsFooter2Label
			// 
			this.detailsFooter2Label.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.detailsFooter2Label.Location = new System.Drawing.Point(112, 327);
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
			// settingsPanel
			// 
			this.settingsPanel.Controls.Add(this.customPageSizeLabel);
			this.settingsPanel.Controls.Add(this.marginsGroupBox);
			this.settingsPanel.Controls.Add(this.labelsGroupBox);
			this.settingsPanel.Controls.Add(this.inch2Label);
			this.settingsPanel.Controls.Add(this.inch1Label);
			this.settingsPanel.Controls.Add(this.pageHeightUpDown);
			this.settingsPanel.Controls.Add(this.pageHeightLabel);
			this.settingsPanel.Controls.Add(this.pageWidthUpDown);
			this.settingsPanel.Controls.Add(this.pageWidthLabel);
			this.settingsPanel.Controls.Add(this.paperSizesComboBox);
			this.settingsPanel.Controls.Add(this.paperSizeLabel);
			this.settingsPanel.Controls.Add(this.paperSizePictureBox);
			this.settingsPanel.Location = new System.Drawing.Point(541, 76);
			this.settingsPanel.Name = "settingsPanel";
			this.settingsPanel.Size = new System.Drawing.Size(497, 369);
			this.settingsPanel.TabIndex = 1;
			this.settingsPanel.Visible = false;
			// 
			// customPageSizeLabel
			// 
			this.customPageSizeLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.customPageSizeLabel.Location = new System.Drawing.Point(276, 49);
			this.customPageSizeLabel.Name = "customPageSizeLabel";
			this.customPageSizeLabel.Size = new System.Drawing.Size(127, 13);
			this.customPageSizeLabel.TabIndex = 168;
			this.customPageSizeLabel.Text = "Custom page size:";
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
			this.marginsGroupBox.Location = new System.Drawing.Point(80, 125);
			this.marginsGroupBox.Name = "marginsGroupBox";
			this.marginsGroupBox.Size = new System.Drawing.Size(352, 108);
			this.marginsGroupBox.TabIndex = 5;
			this.marginsGroupBox.TabStop = false;
			this.marginsGroupBox.Text = "Margins (in.)";
			// 
			// gutterUpDown
			// 
			this.gutterUpDown.DecimalPlaces = 2;
			this.gutterUpDown.Location = new System.Drawing.Point(83, 79);
			this.gutterUpDown.Name = "gutterUpDown";
			this.gutterUpDown.Size = new System.Drawing.Size(53, 21);
			this.gutterUpDown.TabIndex = 2;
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
			this.bottomMarginUpDown.Location = new System.Drawing.Point(262, 50);
			this.bottomMarginUpDown.Name = "bottomMarginUpDown";
			this.bottomMarginUpDown.Size = new System.Drawing.Size(53, 21);
			this.bottomMarginUpDown.TabIndex = 4;
			// 
			// bottomMarginLabel
			// 
			this.bottomMarginLabel.Location = new System.Drawing.Point(195, 53);
			this.bottomMarginLabel.Name = "bottomMarginLabel";
			this.bottomMarginLabel.Size = new System.Drawing.Size(58, 13);
			this.bottomMarginLabel.TabIndex = 184;
			this.bottomMarginLabel.Text = "Bottom:";
			// 
			// topMarginUpDown
			// 
			this.topMarginUpDown.DecimalPlaces = 2;
			this.topMarginUpDown.Location = new System.Drawing.Point(262, 21);
			this.topMarginUpDown.Name = "topMarginUpDown";
			this.topMarginUpDown.Size = new System.Drawing.Size(53, 21);
			this.topMarginUpDown.TabIndex = 3;
			// 
			// topMarginLabel
			// 
			this.topMarginLabel.Location = new System.Drawing.Point(195, 24);
			this.topMarginLabel.Name = "topMarginLabel";
			this.topMarginLabel.Size = new System.Drawing.Size(58, 13);
			this.topMarginLabel.TabIndex = 183;
			this.topMarginLabel.Text = "Top:";
			// 
			// rightMarginUpDown
			// 
			this.rightMarginUpDown.DecimalPlaces = 2;
			this.rightMarginUpDown.Location = new System.Drawing.Point(83, 50);
			this.rightMarginUpDown.Name = "rightMarginUpDown";
			this.rightMarginUpDown.Size = new System.Drawing.Size(53, 21);
			this.rightMarginUpDown.TabIndex = 1;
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
			this.leftMarginUpDown.Location = new System.Drawing.Point(83, 21);
			this.leftMarginUpDown.Name = "leftMarginUpDown";
			this.leftMarginUpDown.Size = new System.Drawing.Size(53, 21);
			this.leftMarginUpDown.TabIndex = 0;
			// 
			// leftMarginLabel
			// 
			this.leftMarginLabel.Location = new System.Drawing.Point(11, 24);
			this.leftMarginLabel.Name = "leftMarginLabel";
			this.leftMarginLabel.Size = new System.Drawing.Size(58, 13);
			this.leftMarginLabel.TabIndex = 181;
			this.leftMarginLabel.Text = "Left:";
			// 
			// labelsGroupBox
			// 
			this.labelsGroupBox.Controls.Add(this.inch4Label);
			this.labelsGroupBox.Controls.Add(this.spacePerLabelUpDown);
			this.labelsGroupBox.Controls.Add(this.spacePerLabelLabel);
			this.labelsGroupBox.Controls.Add(this.inch3Label);
			this.labelsGroupBox.Controls.Add(this.heightPerLabelUpDown);
			this.labelsGroupBox.Controls.Add(this.heightPerLabelLabel);
			this.labelsGroupBox.Controls.Add(this.labelsPerRowUpDown);
			this.labelsGroupBox.Controls.Add(this.labelsPerRowLabel);
			this.labelsGroupBox.Location = new System.Drawing.Point(80, 241);
			this.labelsGroupBox.Name = "labelsGroupBox";
			this.labelsGroupBox.Size = new System.Drawing.Size(352, 98);
			this.labelsGroupBox.TabIndex = 6;
			this.labelsGroupBox.TabStop = false;
			this.labelsGroupBox.Text = "Labels";
			// 
			// inch4Label
			// 
			this.inch4Label.AutoSize = true;
			this.inch4Label.Location = new System.Drawing.Point(321, 64);
			this.inch4Label.Name = "inch4Label";
			this.inch4Label.Size = new System.Drawing.Size(21, 13);
			this.inch4Label.TabIndex = 190;
			this.inch4Label.Text = TEXT_INCHES;
			// 
			// spacePerLabelUpDown
			// 
			this.spacePerLabelUpDown.DecimalPlaces = 2;
			this.spacePerLabelUpDown.Location = new System.Drawing.Point(262, 62);
			this.spacePerLabelUpDown.Name = "spacePerLabelUpDown";
			this.spacePerLabelUpDown.Size = new System.Drawing.Size(53, 21);
			this.spacePerLabelUpDown.TabIndex = 2;
			// 
			// spacePerLabelLabel
			// 
			this.spacePerLabelLabel.Location = new System.Drawing.Point(126, 63);
			this.spacePerLabelLabel.Name = "spacePerLabelLabel";
			this.spacePerLabelLabel.Size = new System.Drawing.Size(128, 28);
			this.spacePerLabelLabel.TabIndex = 189;
			this.spacePerLabelLabel.Text = "Space between each label:";
			this.spacePerLabelLabel.TextAlign = System.Drawing.ContentAlignment.TopRight;
			// 
			// inch3Label
			// 
			this.inch3Label.AutoSize = true;
			this.inch3Label.Location = new System.Drawing.Point(321, 27);
			this.inch3Label.Name = "inch3Label";
			this.inch3Label.Size = new System.Drawing.Size(21, 13);
			this.inch3Label.TabIndex = 186;
			this.inch3Label.Text = TEXT_INCHES;
			// 
			// heightPerLabelUpDown
			// 
			this.heightPerLabelUpDown.DecimalPlaces = 2;
			this.heightPerLabelUpDown.Location = new System.Drawing.Point(262, 24);
			this.heightPerLabelUpDown.Name = "heightPerLabelUpDown";
			this.heightPerLabelUpDown.Size = new System.Drawing.Size(53, 21);
			this.heightPerLabelUpDown.TabIndex = 1;
			// 
			// heightPerLabelLabel
			// 
			this.heightPerLabelLabel.Location = new System.Drawing.Point(195, 25);
			this.heightPerLabelLabel.Name = "heightPerLabelLabel";
			this.heightPerLabelLabel.Size = new System.Drawing.Size(62, 26);
			this.heightPerLabelLabel.TabIndex = 185;
			this.heightPerLabelLabel.Text = "Height per label:";
			// 
			// labelsPerRowUpDown
			// 
			this.labelsPerRowUpDown.Location = new System.Drawing.Point(83, 24);
			this.labelsPerRowUpDown.Name = "labelsPerRowUpDown";
			this.labelsPerRowUpDown.Size = new System.Drawing.Size(53, 21);
			this.labelsPerRowUpDown.TabIndex = 0;
			// 
			// labelsPerRowLabel
			// 
			this.labelsPerRowLabel.Location = new System.Drawing.Point(11, 25);
			this.labelsPerRowLabel.Name = "labelsPerRowLabel";
			this.labelsPerRowLabel.Size = new System.Drawing.Size(64, 26);
			this.labelsPerRowLabel.TabIndex = 183;
			this.labelsPerRowLabel.Text = "Labels per row:";
			// 
			// inch2Label
			// 
			this.inch2Label.AutoSize = true;
			this.inch2Label.Location = new System.Drawing.Point(401, 101);
			this.inch2Label.Name = "inch2Label";
			this.inch2Label.Size = new System.Drawing.Size(21, 13);
			this.inch2Label.TabIndex = 167;
			this.inch2Label.Text = TEXT_INCHES;
			// 
			// inch1Label
			// 
			this.inch1Label.AutoSize = true;
			this.inch1Label.Location = new System.Drawing.Point(401, 72);
			this.inch1Label.Name = "inch1Label";
			this.inch1Label.Size = new System.Drawing.Size(21, 13);
			this.inch1Label.TabIndex = 166;
			this.inch1Label.Text = TEXT_INCHES;
			// 
			// pageHeightUpDown
			// 
			this.pageHeightUpDown.DecimalPlaces = 2;
			this.pageHeightUpDown.Location = new System.Drawing.Point(342, 98);
			this.pageHeightUpDown.Maximum = new System.Decimal(new int[] {
																			 2000,
																			 0,
																			 0,
																			 0});
			this.pageHeightUpDown.Name = "pageHeightUpDown";
			this.pageHeightUpDown.Size = new System.Drawing.Size(53, 21);
			this.pageHeightUpDown.TabIndex = 4;
			// 
			// pageHeightLabel
			// 
			this.pageHeightLabel.Location = new System.Drawing.Point(276, 101);
			this.pageHeightLabel.Name = "pageHeightLabel";
			this.pageHeightLabel.Size = new System.Drawing.Size(58, 13);
			this.pageHeightLabel.TabIndex = 164;
			this.pageHeightLabel.Text = "Height:";
			// 
			// pageWidthUpDown
			// 
			this.pageWidthUpDown.DecimalPlaces = 2;
			this.pageWidthUpDown.Location = new System.Drawing.Point(342, 69);
			this.pageWidthUpDown.Maximum = new System.Decimal(new int[] {
																			2000,
																			0,
																			0,
																			0});
			this.pageWidthUpDown.Name = "pageWidthUpDown";
			this.pageWidthUpDown.Size = new System.Drawing.Size(53, 21);
			this.pageWidthUpDown.TabIndex = 3;
			// 
			// pageWidthLabel
			// 
			this.pageWidthLabel.Location = new System.Drawing.Point(276, 72);
			this.pageWidthLabel.Name = "pageWidthLabel";
			this.pageWidthLabel.Size = new System.Drawing.Size(58, 13);
			this.pageWidthLabel.TabIndex = 162;
			this.pageWidthLabel.Text = "Width:";
			// 
			// paperSizesComboBox
			// 
			this.paperSizesComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.paperSizesComboBox.FormattingEnabled = true;
			this.paperSizesComboBox.Location = new System.Drawing.Point(80, 47);
			this.paperSizesComboBox.Name = "paperSizesComboBox";
			this.paperSizesComboBox.Size = new System.Drawing.Size(152, 21);
			this.paperSizesComboBox.TabIndex = 1;
			this.paperSizesComboBox.SelectedIndexChanged += new System.EventHandler(this.paperSizesComboBox_SelectedIndexChanged);
			// 
			// paperSizeLabel
			// 
			this.paperSizeLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.paperSizeLabel.Location = new System.Drawing.Point(76, 25);
			this.paperSizeLabel.Name = "paperSizeLabel";
			this.paperSizeLabel.Size = new System.Drawing.Size(330, 17);
			this.paperSizeLabel.TabIndex = 161;
			this.paperSizeLabel.Text = "Paper Size";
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
			// queryPanel
			// 
			this.queryPanel.Controls.Add(this.label3);
			this.queryPanel.Controls.Add(this.useSQLQueryCheckBox);
			this.queryPanel.Controls.Add(this.collectionItemFieldListControl);
			this.queryPanel.Controls.Add(this.viewPreviewLinkLabel);
			this.queryPanel.Controls.Add(this.label1);
			this.queryPanel.Controls.Add(this.viewSchemaLinkLabel);
			this.queryPanel.Controls.Add(this.queryTextBox);
			this.queryPanel.Controls.Add(this.queryLabel);
			this.queryPanel.Controls.Add(this.queryPictureBox);
			this.queryPanel.Location = new System.Drawing.Point(20, 76);
			this.queryPanel.Name = "queryPanel";
			this.queryPanel.Size = new System.Drawing.Size(497, 348);
			this.queryPanel.TabIndex = 2;
			this.queryPanel.Visible = false;
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label3.Location = new System.Drawing.Point(76, 38);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(380, 17);
			this.label3.TabIndex = 165;
			this.label3.Text = "Select each field you want to include from the list below.";
			// 
			// useSQLQueryCheckBox
			// 
			this.useSQLQueryCheckBox.AutoSize = true;
			this.useSQLQueryCheckBox.Location = new System.Drawing.Point(78, 326);
			this.useSQLQueryCheckBox.Name = "useSQLQueryCheckBox";
			this.useSQLQueryCheckBox.Size = new System.Drawing.Size(354, 17);
			this.useSQLQueryCheckBox.TabIndex = 1;
			this.useSQLQueryCheckBox.Text = "I want to enter a custom SQL script to populate the label.";
			this.useSQLQueryCheckBox.UseVisualStyleBackColor = true;
			this.useSQLQueryCheckBox.Visible = false;
			this.useSQLQueryCheckBox.CheckedChanged += new System.EventHandler(this.useSQLQueryCheckBox_CheckedChanged);
			// 
			// collectionItemFieldListControl
			// 
			this.collectionItemFieldListControl.BackColor = System.Drawing.Color.Transparent;
			this.collectionItemFieldListControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.collectionItemFieldListControl.Location = new System.Drawing.Point(78, 61);
			this.collectionItemFieldListControl.Name = "collectionItemFieldListControl";
			this.collectionItemFieldListControl.Size = new System.Drawing.Size(403, 230);
			this.collectionItemFieldListControl.TabIndex = 0;
			// 
			// viewPreviewLinkLabel
			// 
			this.viewPreviewLinkLabel.ActiveLinkColor = System.Drawing.SystemColors.Desktop;
			this.viewPreviewLinkLabel.AutoSize = true;
			this.viewPreviewLinkLabel.DisabledLinkColor = System.Drawing.SystemColors.Desktop;
			this.viewPreviewLinkLabel.LinkColor = System.Drawing.SystemColors.Desktop;
			this.viewPreviewLinkLabel.Location = new System.Drawing.Point(73, 306);
			this.viewPreviewLinkLabel.Name = "viewPreviewLinkLabel";
			this.viewPreviewLinkLabel.Size = new System.Drawing.Size(224, 13);
			this.viewPreviewLinkLabel.TabIndex = 1;
			this.viewPreviewLinkLabel.TabStop = true;
			this.viewPreviewLinkLabel.Text = "Preview the data in this query window";
			this.viewPreviewLinkLabel.VisitedLinkColor = System.Drawing.SystemColors.Desktop;
			this.viewPreviewLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.viewPreviewLinkLabel_LinkClicked);
			// 
			// label1
			// 
			this.label1.Location = new System.Drawing.Point(295, 307);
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
			this.viewSchemaLinkLabel.Location = new System.Drawing.Point(313, 306);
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
			this.queryTextBox.Location = new System.Drawing.Point(7, 72);
			this.queryTextBox.Multiline = true;
			this.queryTextBox.Name = "queryTextBox";
			this.queryTextBox.Size = new System.Drawing.Size(69, 214);
			this.queryTextBox.TabIndex = 1;
			this.queryTextBox.Text = "Enter database query...";
			// 
			// queryLabel
			// 
			this.queryLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.queryLabel.Location = new System.Drawing.Point(76, 22);
			this.queryLabel.Name = "queryLabel";
			this.queryLabel.Size = new System.Drawing.Size(350, 17);
			this.queryLabel.TabIndex = 161;
			this.queryLabel.Text = "Choose the fields to printed on this label:";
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
			this.footerPanel.TabIndex = 3;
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
			this.doneButton.Text = BUTTON_CANCEL;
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
			_rapidSpellChecker.AllowMixedCase = false;
			_rapidSpellChecker.CheckCompoundWords = false;
			_rapidSpellChecker.DictFilePath = null;
			_rapidSpellChecker.IgnoreList = ((System.Collections.ArrayList)(resources.GetObject("rapidSpellChecker1.IgnoreList")));
			_rapidSpellChecker.IgnoreRtfCodes = false;
			_rapidSpellChecker.IgnoreURLsAndEmailAddresses = true;
			_rapidSpellChecker.IgnoreWordsWithDigits = true;
			_rapidSpellChecker.IgnoreXML = false;
			_rapidSpellChecker.LanguageParser = Keyoti.RapidSpell.LanguageType.English;
			_rapidSpellChecker.LookIntoHyphenatedText = true;
			_rapidSpellChecker.ShareDictionary = false;
			_rapidSpellChecker.SuggestSplitWords = true;
			_rapidSpellChecker.userDictionary = null;
			_rapidSpellChecker.V2Parser = true;
			_rapidSpellChecker.WarnDuplicates = true;
			this.rapidSpell.RapidSpellChecker = _rapidSpellChecker;
			this.rapidSpell.SeparateHyphenWords = false;
			this.rapidSpell.ShowAddMenuOption = true;
			this.rapidSpell.ShowSuggestionsContextMenu = true;
			this.rapidSpell.SuggestionsMethod = Keyoti.RapidSpell.SuggestionsMethodType.PhoneticSuggestions;
			this.rapidSpell.SuggestSplitWords = true;
			this.rapidSpell.TextComponent = null;
			this.rapidSpell.UnderlineColor = System.Drawing.Color.Red;
			this.rapidSpell.UnderlineStyle = Keyoti.RapidSpell.UnderlineStyle.Wavy;
			this.rapidSpell.UserDictionaryFile = null;
			this.rapidSpell.V2Parser = true;
			// 
			// NewLabelReport
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(501, 473);
			this.Controls.Add(this.footerPanel);
			this.Controls.Add(this.queryPanel);
			this.Controls.Add(this.settingsPanel);
			this.Controls.Add(this.detailsPanel);
			this.Controls.Add(this.headerPanel);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "NewLabelReport";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "NewLabelReport";
			this.headerPanel.ResumeLayout(false);
			this.headerPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.headerPictureBox)).EndInit();
			this.detailsPanel.ResumeLayout(false);
			this.detailsPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.labelsPictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.filePictureBox)).EndInit();
			this.settingsPanel.ResumeLayout(false);
			this.settingsPanel.PerformLayout();
			this.marginsGroupBox.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.gutterUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bottomMarginUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.topMarginUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.rightMarginUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.leftMarginUpDown)).EndInit();
			this.labelsGroupBox.ResumeLayout(false);
			this.labelsGroupBox.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.spacePerLabelUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.heightPerLabelUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.labelsPerRowUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pageHeightUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pageWidthUpDown)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.paperSizePictureBox)).EndInit();
			this.queryPanel.ResumeLayout(false);
			this.queryPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.queryPictureBox)).EndInit();
			this.footerPanel.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// The report ID associated with the new report
		/// </summary>
		public int ID
		{
			// Read after ShowDialog returns; only a completed wizard sets a value other than -1.
			get { return IDOfNewReport; }
		}

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
        #region NewLabelReport constructors

		/// <summary>
		/// Constructor to creates a new instance
		/// </summary>
        public NewLabelReport(Media mediaType)
		{
			// The controls must exist before Open configures them, and mediaType has to be stored
			// before Open runs because Open hands it to the field list control.
			InitializeComponent();

			//save the type of report to create
            this.mediaType = mediaType;

			//initiate wizard
			Open();
		}

		#region Wizard Controls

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
			Cancel();
		}

		#endregion

		#region Settings Controls

		private void measurementComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Values typed in the old unit are discarded rather than converted; page size and
			// margins are then refilled in the new unit, while label height and spacing stay at
			// zero.
			ClearCustomSettings();
			GetPageDimensions();
			GetDefaultPageMargins();
			ToggleMeasurementLabels();
		}

		private void paperSizesComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Refills width and height in the current unit, replacing any custom size typed by
			// hand.
			GetPageDimensions();
		}

		private void defaultSizeRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			ToggleSettingsControls(); //toggle settings controls to reflect choice of default or custom settings
		}

		private void useSQLQueryCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			// The check box starts hidden in the designer, so by default the field list is the
			// mode shown.
			ToggleQueryWindow(); //toggle query window to reflect chosen mode (check box or textbox)
		}

		#endregion

		#region Query Controls

		private void viewSchemaLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			ViewDbSchema();
		}

		private void viewPreviewLinkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			ViewDataPreview();
		}

		#endregion

		#endregion

        #region NewLabelReport methods

		/// <summary>
		/// Opens the wizard
		/// </summary>
		private void Open()
		{
			// try/finally makes sure the busy cursor is cleared even if setup throws.
			try
			{
				//show the busy cursor during form creation
				UI.ShowBusy(true);

				//set the object state
				this.Text = "New Label Report";
				// -1 marks "no report created" until CreateReport succeeds.
				IDOfNewReport = -1;

				//enable spell checking on the name and summary report text boxes
				if(Setting.User.UseSpellChecking)
				{
					//we should use a user dictionary file if one exists
					if(Helper.DoesFileExist(Helper.GetUserDictionaryFilePath()))
						rapidSpell.UserDictionaryFile = Helper.GetUserDictionaryFilePath();

					// Spell checking covers only the name and summary boxes; the query text box is
					// never checked.
					rapidSpell.TextComponents = new IAYTTextBox[] {nameOfReportTextBox, summaryOfReportTextBox};
				}
				else
				{
					// Clearing the list turns off as-you-type checking when the user setting is
					// off.
					rapidSpell.TextComponents = null;
				}

				//prep the details panel
				detailsPanel.Visible = false; //makes sure that the panel is hidden until dock and size are fixed
				// Docking to Fill makes every page panel cover the same client area, so ShowPage
				// can switch pages by visibility alone.
				detailsPanel.Dock = DockStyle.Fill;
							
				//initialize settings panel prior to dock
				if(System.Globalization.RegionInfo.CurrentRegion.IsMetric)
					measurementComboBox.SelectedIndex = 0;
				else
					measurementComboBox.SelectedIndex = 1;
						
				// The unit was chosen just above, before the paper list is filled. Its change
				// handler therefore finds no selected paper, and GetPageDimensions returns without
				// doing anything.
				settingsPanel.Visible = false; //makes sure that the panel is hidden until dock and size are fixed
				settingsPanel.Dock = DockStyle.Fill;	
					
				// Selecting index 0 here raises paperSizesComboBox_SelectedIndexChanged, which
				// fills width and height in the unit already chosen.
				FillListOfPaperKinds();
				// Runs after the unit is set, so the default margins show in centimetres on metric
				// systems and in inches elsewhere.
				GetDefaultPageMargins();

				//prep the query panel
				queryPanel.Visible = false; //makes sure that the panel is hidden until dock and size are fixed
				queryPanel.Dock = DockStyle.Fill;
					
				//size the query box in relation to the field list
				queryTextBox.Location = new Point(78, 61);
				// The text box takes the field list's location and size so the two overlap
				// exactly, and ToggleQueryWindow swaps between them by visibility.
				queryTextBox.Size = collectionItemFieldListControl.Size;
				queryTextBox.Visible = false;
					
				//open field list control for the media type
				collectionItemFieldListControl.Open(mediaType);
					
				//initialize the active page to the first page
				currentPage = Pages.Details;

				//show the page
				ShowPage();
			}
			finally
			{
				//make sure the busy cursor is cleared prior to exit
				UI.ShowBusy(false);
			}
		}

		/// <summary>
		/// Manages the go back action of the wizard
		/// </summary>
		private void LastPage()
		{
			// The order of these two checks matters. From Query the first test fails and the
			// second moves to Settings. If the checks were reversed, a Back from Query would fall
			// through to Details.
			if(currentPage == Pages.Settings) //if were editing settings
				currentPage = Pages.Details; //go back to report details
			if(currentPage == Pages.Query) //if were editing query window information
				currentPage = Pages.Settings; //go back to settings
			ShowPage();
		}

		/// <summary>
		/// Manages the go next action of the wizard
		/// </summary>
		private void NextPage()
		{
			// Only a page that passes ValidatePage advances. On failure the method returns before
			// ShowPage, so the current page stays as it was.
			if(currentPage == Pages.Details) //gathering report-level information
			{
				if(ValidatePage())
					currentPage = Pages.Settings; //move to the settings editor
				else
					return;
			}
			else if(currentPage == Pages.Settings) //gathering information about how to print the label
			{
				if(ValidatePage())
					currentPage = Pages.Query; //move to the query editor
				else
					return;
			}
			else if(currentPage == Pages.Query) //gathering information about query
			{
				// On the last page, a valid query leads to CreateReport, which saves the report
				// and sets DialogResult to OK to close the modal form.
				if(ValidatePage())
					CreateReport(); //save all properties to database
				else
					return;
			}

			// After CreateReport, currentPage is still Query, so this redisplays the Query page.
			// The OK result set earlier is what closes the dialog.
			ShowPage();
		}

		/// <summary>
		/// Sets the result of the modal form and closes it
		/// </summary>
		private void Cancel()
		{
			// doneButton has no DialogResult of its own; Cancel closes the form.
			// Setting None keeps the form open when the user declines.
			if(UI.ShowQueryDialog(QUERY_QUIT) == DialogResult.Yes)
				DialogResult = DialogResult.Cancel;
			else
				DialogResult = DialogResult.None;
		}

		/// <summary>
		/// Validates the current page of the wizard
		/// </summary>
		/// <returns>true if all data on that page is valid, false otherwise</returns>
		private bool ValidatePage()
		{
			// Each branch checks only the fields of the current page and shows the first error it
			// finds.
			decimal amount;
			
			if(currentPage == Pages.Details)
			{
				//a title for the report must be provided to save the report
				if(nameOfReportTextBox.Text == string.Empty)
				{
					// Only an exactly empty name is rejected; a name made only of spaces passes.
					UI.ShowErrorDialog(ERROR_TITLEBLANK);
					return false;
				}
			}
			else if(currentPage == Pages.Settings)
			{
				//page width cannot not be blank
				amount = 0;
				// A NumericUpDown always holds a number, so "blank" here means zero.
				amount = pageWidthUpDown.Value;
				if(amount == 0.00M)
				{
					UI.ShowErrorDialog("Page Width: Field cannot be blank.");
					return false;
				}
						
				//page height cannot not be blank
				amount = pageHeightUpDown.Value;
				if(amount == 0.00M)
				{
					UI.ShowErrorDialog("Page Height: Field cannot be blank.");
					return false;
				}

				//labels per row greater than 0
				amount = labelsPerRowUpDown.Value;
				// This control has no decimal places, so any value below 1 means zero labels
				// across.
				if(amount < 1)
				{
					UI.ShowErrorDialog("Labels per row: Field cannot be blank.");
					return false;
				}

				//height per label greater than 0
				amount = heightPerLabelUpDown.Value;
				// A height of zero is rejected; spacing and margins may stay at zero.
				if(amount <= 0)
				{
					UI.ShowErrorDialog("Height per label: Field cannot be blank.");
					return false;
				}
			}
			else if(currentPage == Pages.Query)
			{
				//the query must be valid to save the report
				StringList listOfErrors = new StringList();
				// Errors gathered by ValidateQuery and Report.ValidateSQLQuery are joined into a
				// single dialog below the heading.
				if(false == ValidateQuery(ref listOfErrors))
				{
					UI.ShowErrorDialog(ERROR_QUERYINVALID + "\r\n\r\n" + listOfErrors.ToString());
					return false;
				}
			}
			
			return true;
		}			

		/// <summary>
		/// Manages the opening and closing of each page in the wizard
		/// </summary>
		private void ShowPage()
		{
			//turn all panels off
			detailsPanel.Visible = false;
			// All panels are hidden first, so exactly one is visible after the checks below, which
			// fixes the overlap created by docking them all to Fill.
			settingsPanel.Visible = false;
			queryPanel.Visible = false;
					
			//make the general button the "cancel" message
			doneButton.Text = BUTTON_CANCEL;

			//handle this page
			if(currentPage == Pages.Details)
			{
				backButton.Enabled = false;
				nextButton.Enabled = true;
				doneButton.Enabled = true;
						
				// Back is disabled because Details is the first page.
				detailsPanel.Visible = true;
			}
			if(currentPage == Pages.Settings)
			{
				// GetPageDimensions below runs every time this page is entered. A width or height
				// typed by hand is therefore replaced by the selected paper's size after a Back
				// and Next.
				backButton.Enabled = true;
				nextButton.Enabled = true;
				doneButton.Enabled = true;

				//show metric or english
				ToggleMeasurementLabels();

				//set the page dimensions on bootup
				GetPageDimensions();

				settingsPanel.Visible = true;
				// Focus goes to the first margin field once the panel is visible.
				leftMarginUpDown.Focus();
			}
			if(currentPage == Pages.Query)
			{
				backButton.Enabled = true;
				nextButton.Enabled = true;
				doneButton.Enabled = true;
				// Next stays enabled on the last page because NextPage uses it to finish and
				// create the report.
				queryPanel.Visible = true;
				queryTextBox.Focus();
			}
		}

		/// <summary>
		/// Toggles the labels on the settings sheet to see whether the fields are
		/// measured in centimeters and inches
		/// </summary>
		private void ToggleMeasurementLabels()
		{
			//SELECTION = CENTIMETER
			if(measurementComboBox.SelectedIndex == 0)
			{
				//page height and width
				inch1Label.Text = TEXT_CENTIMETERES;
				// Index 0 is "Centimeters", matching the item order set in the designer; index 1
				// and any other value show inches.
				inch2Label.Text = TEXT_CENTIMETERES;

				//labels
				inch3Label.Text = TEXT_CENTIMETERES;
				inch4Label.Text = TEXT_CENTIMETERES;

				//margins
				marginsGroupBox.Text = string.Format(TEXT_MARGIN, TEXT_CENTIMETERES);

				//blended settings
				inch3Label.Text = TEXT_CENTIMETERES;
			}
			else //SELECTION = INCH
			{
				//page height and width
				inch1Label.Text = TEXT_INCHES;
				inch2Label.Text = TEXT_INCHES;

				//labels
				inch3Label.Text = TEXT_INCHES;
				inch4Label.Text = TEXT_INCHES;

				//margins
				marginsGroupBox.Text = string.Format(TEXT_MARGIN, TEXT_INCHES);		

				//blended settings
				inch3Label.Text = TEXT_INCHES;
			}
		}

		/// <summary>
		/// Manages the filling of the document kind combo box on the settings page of the wizard
		/// </summary>
		private void FillListOfPaperKinds()
		{
			// Items are appended without clearing, so this relies on being called once, from Open.
			try
			{
				UI.ShowBusy(true);

				//retrieve a list of all paper sizes in the system
				StringList allPaperNames = Report.GetListOfPaperKindNames();
				
				//put all kind names into the combo box
				for(int i=0; i < allPaperNames.Count(); i++)
					paperSizesComboBox.Items.Add(allPaperNames[i]);

				//make sure the first item is selected
				if(paperSizesComboBox.Items.Count > 0)
					paperSizesComboBox.SelectedIndex = 0;
			}
			finally
			{
				//make sure the busy cursor is cleared prior to exit
				UI.ShowBusy(false);
			}
		}

		/// <summary>
		/// Gets the page dimensions of the document when the document kind is chanded
		/// </summary>
		private void GetPageDimensions()
		{
			//no items in the list box
			if(paperSizesComboBox.SelectedItem == null)
				return; //nothing to do


			try
			{
				// SelectedItem was checked above, so paperName cannot come from a null item here.
				UI.ShowBusy(true);

				//get selected kind
				string paperName = paperSizesComboBox.SelectedItem.ToString();
						
				//get actual paper object
				System.Drawing.Printing.PaperSize selectedSize = Report.GetPaperKindByName(paperName);
	
				//a matching size was found
				if(null != selectedSize)
				{
					//set metric or english units for the display
					if(measurementComboBox.SelectedIndex == 0)
					{
						// NumericUpDown rejects values outside its Minimum and Maximum with an
						// exception. Page width and height allow up to 2000 here.
						pageWidthUpDown.Value = System.Convert.ToDecimal(Report.ConvertInchesToCm(selectedSize.Width));
						pageHeightUpDown.Value = System.Convert.ToDecimal(Report.ConvertInchesToCm(selectedSize.Height));
					}
					else
					{
						pageWidthUpDown.Value = System.Convert.ToDecimal(Report.ConvertToInches(selectedSize.Width));
						pageHeightUpDown.Value = System.Convert.ToDecimal(Report.ConvertToInches(selectedSize.Height));
					}
				}
				else
				{		
					//user enterable fields
					pageWidthUpDown.Value = 0;
					// A name with no matching PaperSize leaves zeros, which ValidatePage rejects
					// until the user types a size.
					pageHeightUpDown.Value = 0;
				}
			}
			finally
			{
				//make sure the busy cursor is cleared prior to exit
				UI.ShowBusy(false);
			}		
		}

		/// <summary>
		/// Manages the filling of the margin size textboxes with the default values
		/// </summary>
		private void GetDefaultPageMargins()
		{
			//get the default page margins
			System.Drawing.Printing.Margins defaultMargins = Report.GetDefaultPageMargins();

			//actually found a default margin
			if(defaultMargins != null)
			{
				//set metric or english units for the display
				if(measurementComboBox.SelectedIndex == 0)
				{
					// Same unit choice as GetPageDimensions, with index 0 meaning centimetres. A
					// null margins object leaves the current values as they are.
					leftMarginUpDown.Value = System.Convert.ToDecimal(Report.ConvertInchesToCm(defaultMargins.Left));
					topMarginUpDown.Value = System.Convert.ToDecimal(Report.ConvertInchesToCm(defaultMargins.Top));
					rightMarginUpDown.Value = System.Convert.ToDecimal(Report.ConvertInchesToCm(defaultMargins.Right));
					bottomMarginUpDown.Value = System.Convert.ToDecimal(Report.ConvertInchesToCm(defaultMargins.Bottom));
				}
				else
				{
					leftMarginUpDown.Value = System.Convert.ToDecimal(Report.ConvertToInches(defaultMargins.Left));
					topMarginUpDown.Value = System.Convert.ToDecimal(Report.ConvertToInches(defaultMargins.Top));
					rightMarginUpDown.Value = System.Convert.ToDecimal(Report.ConvertToInches(defaultMargins.Right));
					bottomMarginUpDown.Value = System.Convert.ToDecimal(Report.ConvertToInches(defaultMargins.Bottom));
				}
				// The default margins supply no gutter, so it is reset to zero whenever the
				// defaults are loaded.
				gutterUpDown.Value = 0.00M;
			}
		}

		/// <summary>
		/// Manages the clearing of each modifiable property UI object
		/// </summary>
		private void ClearCustomSettings()
		{
			//size
			pageWidthUpDown.Value = 0;
			// Labels per row is left unchanged, while every measured field is zeroed. After a unit
			// change, label height and spacing stay at zero until the user enters them.
			pageHeightUpDown.Value = 0;

			//labels
			heightPerLabelUpDown.Value = 0;
			spacePerLabelUpDown.Value = 0;

			//margins
			leftMarginUpDown.Value = 0;
			rightMarginUpDown.Value = 0;
			gutterUpDown.Value = 0;
			topMarginUpDown.Value = 0;
			bottomMarginUpDown.Value = 0;
		}

		/// <summary>
		/// Manages the showing/hiding of the default, custom, and dos/win open view of the settings panels
		/// </summary>
		private void ToggleSettingsControls()
		{
		}

		/// <summary>
		/// Toggles the listbox/textbox on the query panel
		/// </summary>
		private void ToggleQueryWindow()
		{
			// The two controls occupy the same rectangle (see Open), so exactly one is visible at
			// a time.
			if(useSQLQueryCheckBox.Checked) //show the text box
			{
				collectionItemFieldListControl.Visible = false;
				queryTextBox.Visible = true;
			}
			else //show the check box
			{
				queryTextBox.Visible = false;
				collectionItemFieldListControl.Visible = true;
			}
		}
				
		/// <summary>
		/// Retrieves the query as either typed into the textbox or built through the field list control
		/// depending what mode has been chosen.
		/// </summary>
		/// <returns>the query formulated by the user through either mode</returns>
		private string GetSQLForQuery()
		{
			// The check box alone decides the query source, so switching modes does not lose the
			// text typed in the other mode.
			if(useSQLQueryCheckBox.Checked)
				return queryTextBox.Text;
			else
				return collectionItemFieldListControl.GetSQLForSelectedColumns();
		}

		/// <summary>
		/// Determines whether the provided query is valid, optionally populating the provided list of errors
		/// </summary>
		/// <param name="listOfErrors">An array list of error messages</param>
		/// <returns>true if the query is valid, false otherwise</returns>
		private bool ValidateQuery(ref StringList listOfErrors)
		{
			// Builds the SQL for the current mode and passes it to the overload, which does the
			// checks.
			return ValidateQuery(GetSQLForQuery(), ref listOfErrors);
		}

		/// <summary>
		/// Determines whether the provided query is valid, optionally populating the provided list of errors
		/// </summary>
		/// <param name="listOfErrors">An array list of error messages</param>
		/// <returns>true if the query is valid, false otherwise</returns>
		private bool ValidateQuery(string SQL, ref StringList listOfErrors)
		{
			//make sure some items have been selected
			if(collectionItemFieldListControl.GetCountOfSelectedColumns() < 1)
			{
				// This check applies even in custom SQL mode: at least one field must be ticked
				// before any query is accepted.
				listOfErrors.Add(ERROR_NOLCOLUMNSSELECTED);
				return false;
			}

			//get SQL for selected columns
			SQL = GetSQLForQuery();

			//validate SQL
			return Report.ValidateSQLQuery(SQL, ref listOfErrors);
		}		

		/// <summary>
		/// Opens the data preview window
		/// </summary>
		private void ViewDataPreview()
		{
			// The query is built once and used for both validation and fetching, so the preview
			// matches what would be saved.
			string SQL = GetSQLForQuery();
			StringList listOfErrors = new StringList();
			System.Data.DataTable dtblData;

			//validate the query and display a message if something about the
			//query causes a problem
			if(false == ValidateQuery(SQL, ref listOfErrors))
			{
				// Validation errors stop the preview before any data is requested.
				UI.ShowErrorDialog(ERROR_QUERYINVALID + "\r\n\r\n" + listOfErrors.ToString());
				return;
			}

			//get preview data in the form of a datatable from the report class
			//error messages are still returned during this assignment
			dtblData = Report.GetPreviewData(SQL, ref listOfErrors);

			//a null table indicates something wrong with the SQL
			if(dtblData == null)
			{
				// GetPreviewData reports failure by returning null and adds its messages to the
				// same list.
				UI.ShowErrorDialog(ERROR_QUERYINVALID + "\r\n\r\n" + listOfErrors.ToString());
				return;
			}

			//show the preview data form to the user
			using(DataPreviewForm dataPreviewForm = new DataPreviewForm(dtblData, mediaType))
			{
				// The using block disposes the preview form as soon as its modal dialog closes.
				dataPreviewForm.ShowDialog();
			}
			// The data table is released after the preview closes; it is not kept between
			// previews.
			dtblData.Dispose();
		}

		/// <summary>
		/// Opens the database schema window
		/// </summary>
		private void ViewDbSchema()
		{
			// The schema HTML is written to a fixed file name in the temp folder, so each view
			// overwrites the previous one.
			string schemaHtml = DatabaseConfig.GetDbSchema();
			// Builds the path by plain concatenation with a backslash separator.
			string filePath = Helper.GetTempFolder() + @"\" + FILE_DBSCHEMAFILE;

			//delete the existing file if it exists
			if(Helper.DoesFileExist(filePath))
				Helper.DeleteFile(filePath);

			//save the html contents of the schema for display
			System.IO.TextWriter textWriter = null;
			try
			{
				// Opening the StreamWriter with only a path creates the file or replaces its
				// contents.
				textWriter = new System.IO.StreamWriter(filePath);
				textWriter.WriteLine(schemaHtml);
				textWriter.Close();
			}
			finally
			{
				// The finally block disposes the writer even if WriteLine throws. Disposing after
				// Close has no further effect.
				if(textWriter != null)
					textWriter.Dispose();
			}

			//display the schema file
			Helper.OpenFile(filePath);
		}

		/// <summary>
		/// Creates the new report object in the data store
		/// </summary>
		private void CreateReport()
		{
			//report properties
			string SQL = GetSQLForQuery();
			// Every value is read straight from the controls; ValidatePage has already checked the
			// pages that led here.
			string title = nameOfReportTextBox.Text;
			string summary = summaryOfReportTextBox.Text;
			bool landscape = false;
			System.Drawing.Printing.PaperSize paperSize = null;
			float pageWidth = 0;
			float pageHeight = 0;
			Margins pageMargins = new Margins();			
			float labelGutter = 0;
			int labelsPerRow = 0;
			float labelHeight = 0;
			float rowSpacing= 0;
	
			//page margins
			pageMargins.Left = (float) leftMarginUpDown.Value;
			pageMargins.Top = (float) topMarginUpDown.Value;
			pageMargins.Right = (float) rightMarginUpDown.Value;
			pageMargins.Bottom = (float) bottomMarginUpDown.Value;
			labelGutter = (float) gutterUpDown.Value;

			//label measurements
			labelsPerRow = System.Convert.ToInt32(labelsPerRowUpDown.Value);
			// Values are still in the unit the user chose and are converted together below.
			labelHeight = (float) heightPerLabelUpDown.Value;
			rowSpacing = (float) spacePerLabelUpDown.Value;
			
			//determine landscape vs. portrait mode
			landscape = false;
			
			//match selected page size name with an available page size object
			string selectedPaper = paperSizesComboBox.SelectedItem.ToString();
			// May be null if the name has no match, while the width and height typed by the user
			// are still passed separately.
			paperSize = Report.GetPaperKindByName(selectedPaper);
	
			//page dimensions
			pageWidth = (float) pageWidthUpDown.Value;
			// The width passed to Report is the printable width. Margins are subtracted in the
			// entered unit before any conversion, e.g. an 8.5 in. page with 0.25 in. left and
			// right margins gives 8.0.
			pageHeight = (float) pageHeightUpDown.Value;
				
			//adjust page width for margins
			pageWidth = pageWidth - (pageMargins.Left + pageMargins.Right);
				
			//convert measurements from centimeters to inches, if needed
			if(measurementComboBox.SelectedIndex == 0)
			{
				// Converting after the subtraction keeps the arithmetic in one unit. For example,
				// 21.59 cm minus 1 cm of margins gives 20.59 cm, which is then converted once.
				// Labels per row is a count and is not converted.
				pageWidth = ActiveReport3.CmToInch(pageWidth);
				pageHeight = ActiveReport3.CmToInch(pageHeight);
				pageMargins.Left = ActiveReport3.CmToInch(pageMargins.Left);
				pageMargins.Top = ActiveReport3.CmToInch(pageMargins.Top);
				pageMargins.Right = ActiveReport3.CmToInch(pageMargins.Right);
				pageMargins.Bottom = ActiveReport3.CmToInch(pageMargins.Bottom);
				labelGutter = ActiveReport3.CmToInch(labelGutter);
				labelHeight = ActiveReport3.CmToInch(labelHeight);
				rowSpacing = ActiveReport3.CmToInch(rowSpacing);
			}

			//create the new report object
			Report labelReport = new Report(title, summary, landscape, paperSize, pageHeight, pageWidth, 
				pageMargins, labelGutter, labelsPerRow, labelHeight, rowSpacing, SQL);

			//save the report to the database
			labelReport.SaveToDatabase(Template.TemplateTypes.Label);

			//launch editing environment
			labelReport.Edit();

			//set the new report identifier
			IDOfNewReport = labelReport.ID;
			// The ID is read before Dispose, after SaveToDatabase and Edit have run.
			labelReport.Dispose();
			
			//close the form
			this.DialogResult = DialogResult.OK;
		}			

		/// <summary>
		/// The indices of available wizard pages
		/// </summary>
		private enum Pages {Details = 0, Query, Settings};

		#endregion

	}
}
