/*
 * Runs a four-page wizard that writes the records listed in a caller's grid to a delimited text
 * file. The constructor collects the record IDs from that grid into a DelimitedFileExport object.
 * The form then keeps every later step on that one object: field choices, delimiter, qualifier,
 * tab flag, yes/no format and file name all go to it before its Export call. Moving between pages
 * is driven by currentPage: NextPage validates and advances, and ShowPage shows the matching panel
 * and runs that page's work. The export runs on the UI thread, and Application.DoEvents lets
 * progress updates and a Cancel click get through while it runs.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace LE
{
	/// <summary>
	/// The wizard dialog; Open in the constructor and one DelimitedFileExport instance hold all
	/// state for the life of the form.
	/// </summary>
	public class DelimitedFileExportForm : Form
	{
		#region Constants
		private const string BUTTON_CANCEL							= "Cancel";
		/// <summary>
		/// Besides being the button caption, this text marks a completed, uncancelled export, which
		/// is what Close checks before closing with OK.
		/// </summary>
		private const string BUTTON_FINISH							= "Finish";
		private const string ERROR_EXPORTBLANK						= @"An export filename must be specified.";
		private const string ERROR_DELIMITERBLANK					= @"The delimiter character for the import file cannot be blank.";
		private const string ERROR_QUALIIFERANDDELIMITERSAME		= @"The qualifier and delimiter cannot be the same character.";
		private const string QUERY_RESTOREDEFAULTS					= @"Are you sure you want to restore the default layout settings?";
		private const string TEXT_EXPORTCOPMLETE					= @"Export complete.";
		private const string TEXT_EXPORTCANCELLED					= @"Export cancelled.";
		private const string QUERY_CANCEL							= @"Exporting is in progress, cancel?";
		private const string QUERY_QUIT								= @"The task is not complete, quit anyway?";

		/// <summary>
		/// Declared in wizard order; NextPage and LastPage move along it by explicit comparisons,
		/// not by numeric value.
		/// </summary>
		private enum Pages
		{
			SelectFile,
			FieldMapping,
			FileLayout,
			Progress
		}
		#endregion

		#region Variables
		private System.Windows.Forms.Panel headerPanel;
		private System.Windows.Forms.Label div2Label;
		private System.Windows.Forms.Label header2Label;
		private System.Windows.Forms.PictureBox headerPictureBox;
		private System.Windows.Forms.Label header1Label;
		private System.Windows.Forms.Panel selectFilePanel;
		private System.Windows.Forms.Label itemFooter3Label;
		private System.Windows.Forms.Label itemFooter2Label;
		private System.Windows.Forms.Label itemFooter1Label;
		private Janus.Windows.EditControls.UIButton browseFileButton;
		private System.Windows.Forms.Label browswImportFileLabel;
		private System.Windows.Forms.Label item2Label;
		private System.Windows.Forms.TextBox exportFileTextBox;
		private System.Windows.Forms.PictureBox filePictureBox;
		private System.Windows.Forms.Label itemLabel;
		private System.Windows.Forms.Panel footerPanel;
		private System.Windows.Forms.Button backButton;
		private System.Windows.Forms.Button nextButton;
		private System.Windows.Forms.Button doneButton;
		private System.Windows.Forms.Label divLabel;
		private System.Windows.Forms.Panel fieldMappingPanel;
		private System.Windows.Forms.Label fieldMappingLabel;
		private Janus.Windows.GridEX.GridEX fieldMappingGrid;
		private System.Windows.Forms.PictureBox fileMappingPictureBox;
		private System.Windows.Forms.SaveFileDialog saveFileDialog;
		private System.Windows.Forms.Panel fileLayoutPanel;
		private System.Windows.Forms.Button restoreDefaultsButton;
		private System.Windows.Forms.Label qualifierExample7Label;
		private System.Windows.Forms.Label qualifierExample6Label;
		private System.Windows.Forms.Label qualifierExample5Label;
		private System.Windows.Forms.Label qualifierExample4Label;
		private System.Windows.Forms.Label qualifierExample3Label;
		private System.Windows.Forms.Label qualifierExample2Label;
		private System.Windows.Forms.Label qualifierExample1Label;
		private System.Windows.Forms.Label qualifier2Label;
		private System.Windows.Forms.TextBox qualifierTextBox;
		private System.Windows.Forms.Label qualifierLabel;
		private System.Windows.Forms.Label qualifierHeaderLabel;
		private System.Windows.Forms.Label delimiterExample3Label;
		private System.Windows.Forms.Label delimiterExample2Label;
		private System.Windows.Forms.Label delimiterExample1Label;
		private System.Windows.Forms.Label delimiter2Label;
		private System.Windows.Forms.TextBox delimiterTextBox;
		private System.Windows.Forms.Label delimiterLabel;
		private System.Windows.Forms.Label delimiterHeaderLabel;
		private System.Windows.Forms.PictureBox fileLayoutPictureBox;
		private System.Windows.Forms.Label fileLayoutLabel;
		private System.Windows.Forms.Panel progressPanel;
		private System.Windows.Forms.Label error2label;
		private System.Windows.Forms.Label exportProgress2Label;
		private System.Windows.Forms.ProgressBar progressBar;
		private System.Windows.Forms.Label exportProgress1Label;
		private System.Windows.Forms.PictureBox importProgressPictureBox;
		private System.Windows.Forms.Label error1label;
		private System.Windows.Forms.CheckBox tabCheckBox;
		private System.Windows.Forms.Label logicalFormat2Label;
		private System.Windows.Forms.ComboBox logicalFormatComboBox;
		private System.Windows.Forms.Label logicalFormat1Label;

		/// <summary>
		/// Drives ShowPage, ValidatePage, NextPage, LastPage and Close; only those methods and Open
		/// assign it.
		/// </summary>
		private Pages currentPage;
		/// <summary>
		/// Kept so the field list and the export can both be built for the same media type.
		/// </summary>
		private Media mediaType;
		/// <summary>
		/// Created once in Open from the grid's record IDs; ShowPage, Export and Close all use this
		/// same instance.
		/// </summary>
		private DelimitedFileExport delimitedFileExport;
		#endregion

		#region Constructors
		protected override void Dispose(bool disposing)
		{
			if(disposing && (components != null))
			{
				components.Dispose();
			}

			// This remove references to data sources.
			UI.ClearDataBindings(this);

			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DelimitedFileExportForm));
			Janus.Windows.GridEX.GridEXLayout fieldMappingGrid_DesignTimeLayout = new Janus.Windows.GridEX.GridEXLayout();
			this.headerPanel = new System.Windows.Forms.Panel();
			this.div2Label = new System.Windows.Forms.Label();
			this.header2Label = new System.Windows.Forms.Label();
			this.headerPictureBox = new System.Windows.Forms.PictureBox();
			this.header1Label = new System.Windows.Forms.Label();
			this.selectFilePanel = new System.Windows.Forms.Panel();
			this.itemFooter3Label = new System.Windows.Forms.Label();
			this.itemFooter2Label = new System.Windows.Forms.Label();
			this.itemFooter1Label = new System.Windows.Forms.Label();
			this.browseFileButton = new Janus.Windows.EditControls.UIButton();
			this.browswImportFileLabel = new System.Windows.Forms.Label();
			this.item2Label = new System.Windows.Forms.Label();
			this.exportFileTextBox = new System.Windows.Forms.TextBox();
			this.filePictureBox = new System.Windows.Forms.PictureBox();
			this.itemLabel = new System.Windows.Forms.Label();
			this.footerPanel = new System.Windows.Forms.Panel();
			this.backButton = new System.Windows.Forms.Button();
			this.nextButton = new System.Windows.Forms.Button();
			this.doneButton = new System.Windows.Forms.Button();
			this.divLabel = new System.Windows.Forms.Label();
			this.fieldMappingPanel = new System.Windows.Forms.Panel();
			this.fieldMappingLabel = new System.Windows.Forms.Label();
			this.fieldMappingGrid = new Janus.Windows.GridEX.GridEX();
			this.fileMappingPictureBox = new System.Windows.Forms.PictureBox();
			this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.fileLayoutPanel = new System.Windows.Forms.Panel();
			this.logicalFormat2Label = new System.Windows.Forms.Label();
			this.logicalFormatComboBox = new System.Windows.Forms.ComboBox();
			this.logicalFormat1Label = new System.Windows.Forms.Label();
			this.tabCheckBox = new System.Windows.Forms.CheckBox();
			this.restoreDefaultsButton = new System.Windows.Forms.Button();
			this.qualifierExample7Label = new System.Windows.Forms.Label();
			this.qualifierExample6Label = new System.Windows.Forms.Label();
			this.qualifierExample5Label = new System.Windows.Forms.Label();
			this.qualifierExample4Label = new System.Windows.Forms.Label();
			this.qualifierExample3Label = new System.Windows.Forms.Label();
			this.qualifierExample2Label = new System.Windows.Forms.Label();
			this.qualifierExample1Label = new System.Windows.Forms.Label();
			this.qualifier2Label = new System.Windows.Forms.Label();
			this.qualifierTextBox = new System.Windows.Forms.TextBox();
			this.qualifierLabel = new System.Windows.Forms.Label();
			this.qualifierHeaderLabel = new System.Windows.Forms.Label();
			this.delimiterExample3Label = new System.Windows.Forms.Label();
			this.delimiterExample2Label = new System.Windows.Forms.Label();
			this.delimiterExample1Label = new System.Windows.Forms.Label();
			this.delimiter2Label = new System.Windows.Forms.Label();
			this.delimiterTextBox = new System.Windows.Forms.TextBox();
			this.delimiterLabel = new System.Windows.Forms.Label();
			this.delimiterHeaderLabel = new System.Windows.Forms.Label();
			this.fileLayoutPictureBox = new System.Windows.Forms.PictureBox();
			this.fileLayoutLabel = new System.Windows.Forms.Label();
			this.progressPanel = new System.Windows.Forms.Panel();
			this.error2label = new System.Windows.Forms.Label();
			this.exportProgress2Label = new System.Windows.Forms.Label();
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.exportProgress1Label = new System.Windows.Forms.Label();
			this.importProgressPictureBox = new System.Windows.Forms.PictureBox();
			this.error1label = new System.Windows.Forms.Label();
			this.headerPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.headerPictureBox)).BeginInit();
			this.selectFilePanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.filePictureBox)).BeginInit();
			this.footerPanel.SuspendLayout();
			this.fieldMappingPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fieldMappingGrid)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.fileMappingPictureBox)).BeginInit();
			this.fileLayoutPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.fileLayoutPictureBox)).BeginInit();
			this.progressPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.importProgressPictureBox)).BeginInit();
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
			this.headerPanel.TabIndex = 12;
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
			this.header2Label.Font = new System.Drawing.Font("Verdana", 8.25F);
			this.header2Label.Location = new System.Drawing.Point(24, 35);
			this.header2Label.Name = "header2Label";
			this.header2Label.RightToLeft = System.Windows.Forms.RightToLeft.No;
			this.header2Label.Size = new System.Drawing.Size(404, 26);
			this.header2Label.TabIndex = 2;
			this.header2Label.Text = "This wizard will export the details of collection items to a delimited file which" +
    " can be read by 3rd party applications.";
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
			this.header1Label.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold);
			this.header1Label.Location = new System.Drawing.Point(17, 12);
			this.header1Label.Name = "header1Label";
			this.header1Label.Size = new System.Drawing.Size(290, 14);
			this.header1Label.TabIndex = 0;
			this.header1Label.Text = "Export collection item data to delimited file";
			// 
			// selectFilePanel
			// 
			this.selectFilePanel.Controls.Add(this.itemFooter3Label);
			this.selectFilePanel.Controls.Add(this.itemFooter2Label);
			this.selectFilePanel.Controls.Add(this.itemFooter1Label);
			this.selectFilePanel.Controls.Add(this.browseFileButton);
			this.selectFilePanel.Controls.Add(this.browswImportFileLabel);
			this.selectFilePanel.Controls.Add(this.item2Label);
			this.selectFilePanel.Controls.Add(this.exportFileTextBox);
			this.selectFilePanel.Controls.Add(this.filePictureBox);
			this.selectFilePanel.Controls.Add(this.itemLabel);
			this.selectFilePanel.Location = new System.Drawing.Point(27, 76);
			this.selectFilePanel.Name = "selectFilePanel";
			this.selectFilePanel.Size = new System.Drawing.Size(497, 334);
			this.selectFilePanel.TabIndex = 13;
			this.selectFilePanel.Visible = false;
			// 
			// itemFooter3Label
			// 
			this.itemFooter3Label.Location = new System.Drawing.Point(332, 302);
			this.itemFooter3Label.Name = "itemFooter3Label";
			this.itemFooter3Label.Size = new System.Drawing.Size(87, 17);
			this.itemFooter3Label.TabIndex = 125;
			this.itemFooter3Label.Text = "to continue.";
			this.itemFooter3Label.Visible = false;
			// 
			// itemFooter2Label
			// 
			this.itemFooter2Label.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
			this.itemFooter2Label.Location = new System.Drawing.Point(283, 302);
			this.itemFooter2Label.Name = "itemFooter2Label";
			this.itemFooter2Label.Size = new System.Drawing.Size(52, 17);
			this.itemFooter2Label.TabIndex = 124;
			this.itemFooter2Label.Text = "\"Next\"";
			this.itemFooter2Label.Visible = false;
			// 
			// itemFooter1Label
			// 
			this.itemFooter1Label.Location = new System.Drawing.Point(80, 302);
			this.itemFooter1Label.Name = "itemFooter1Label";
			this.itemFooter1Label.Size = new System.Drawing.Size(209, 17);
			this.itemFooter1Label.TabIndex = 123;
			this.itemFooter1Label.Text = "After choosing the import file, click ";
			this.itemFooter1Label.Visible = false;
			// 
			// browseFileButton
			// 
			this.browseFileButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.browseFileButton.ButtonStyle = Janus.Windows.EditControls.ButtonStyle.Ellipsis;
			this.browseFileButton.Location = new System.Drawing.Point(438, 269);
			this.browseFileButton.Name = "browseFileButton";
			this.browseFileButton.ShowFocusRectangle = false;
			this.browseFileButton.Size = new System.Drawing.Size(21, 23);
			this.browseFileButton.TabIndex = 1;
			this.browseFileButton.ToolTipText = "Edit";
			this.browseFileButton.Click += new System.EventHandler(this.browseFileButton_Click);
			// 
			// browswImportFileLabel
			// 
			this.browswImportFileLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
			this.browswImportFileLabel.Location = new System.Drawing.Point(79, 237);
			this.browswImportFileLabel.Name = "browswImportFileLabel";
			this.browswImportFileLabel.Size = new System.Drawing.Size(396, 30);
			this.browswImportFileLabel.TabIndex = 121;
			this.browswImportFileLabel.Text = "Click the button below to choose where to create the export file:";
			// 
			// item2Label
			// 
			this.item2Label.Location = new System.Drawing.Point(76, 65);
			this.item2Label.Name = "item2Label";
			this.item2Label.Size = new System.Drawing.Size(425, 56);
			this.item2Label.TabIndex = 118;
			this.item2Label.Text = "The data that will be exported is the current list of items displayed on the main" +
    " screen. Create or edit a filter to change the list of items to be exported.";
			// 
			// exportFileTextBox
			// 
			this.exportFileTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.exportFileTextBox.Location = new System.Drawing.Point(82, 270);
			this.exportFileTextBox.Name = "exportFileTextBox";
			this.exportFileTextBox.Size = new System.Drawing.Size(351, 21);
			this.exportFileTextBox.TabIndex = 0;
			this.exportFileTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.importFileTextBox_KeyPress);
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
			// itemLabel
			// 
			this.itemLabel.Location = new System.Drawing.Point(76, 26);
			this.itemLabel.Name = "itemLabel";
			this.itemLabel.Size = new System.Drawing.Size(388, 30);
			this.itemLabel.TabIndex = 2;
			this.itemLabel.Text = "Many software packages can import data from files in a delimited format.";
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
			this.footerPanel.TabIndex = 14;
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
			this.doneButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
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
			// fieldMappingPanel
			// 
			this.fieldMappingPanel.Controls.Add(this.fieldMappingLabel);
			this.fieldMappingPanel.Controls.Add(this.fieldMappingGrid);
			this.fieldMappingPanel.Controls.Add(this.fileMappingPictureBox);
			this.fieldMappingPanel.Location = new System.Drawing.Point(534, 76);
			this.fieldMappingPanel.Name = "fieldMappingPanel";
			this.fieldMappingPanel.Size = new System.Drawing.Size(520, 334);
			this.fieldMappingPanel.TabIndex = 16;
			this.fieldMappingPanel.Visible = false;
			// 
			// fieldMappingLabel
			// 
			this.fieldMappingLabel.Location = new System.Drawing.Point(76, 24);
			this.fieldMappingLabel.Name = "fieldMappingLabel";
			this.fieldMappingLabel.Size = new System.Drawing.Size(435, 30);
			this.fieldMappingLabel.TabIndex = 105;
			this.fieldMappingLabel.Text = "Choose the fields for each collection item to be included in the export file.";
			// 
			// fieldMappingGrid
			// 
			this.fieldMappingGrid.AllowColumnDrag = false;
			this.fieldMappingGrid.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.fieldMappingGrid.ColumnAutoResize = true;
			fieldMappingGrid_DesignTimeLayout.LayoutString = resources.GetString("fieldMappingGrid_DesignTimeLayout.LayoutString");
			this.fieldMappingGrid.DesignTimeLayout = fieldMappingGrid_DesignTimeLayout;
			this.fieldMappingGrid.FocusCellFormatStyle.BackColor = System.Drawing.SystemColors.Highlight;
			this.fieldMappingGrid.FocusCellFormatStyle.ForeColor = System.Drawing.SystemColors.HighlightText;
			this.fieldMappingGrid.FocusStyle = Janus.Windows.GridEX.FocusStyle.Solid;
			this.fieldMappingGrid.Font = new System.Drawing.Font("Verdana", 8.25F);
			this.fieldMappingGrid.GridLines = Janus.Windows.GridEX.GridLines.None;
			this.fieldMappingGrid.GroupByBoxVisible = false;
			this.fieldMappingGrid.Location = new System.Drawing.Point(79, 55);
			this.fieldMappingGrid.Name = "fieldMappingGrid";
			this.fieldMappingGrid.Size = new System.Drawing.Size(425, 245);
			this.fieldMappingGrid.TabIndex = 0;
			// 
			// fileMappingPictureBox
			// 
			this.fileMappingPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("fileMappingPictureBox.Image")));
			this.fileMappingPictureBox.Location = new System.Drawing.Point(21, 25);
			this.fileMappingPictureBox.Name = "fileMappingPictureBox";
			this.fileMappingPictureBox.Size = new System.Drawing.Size(32, 32);
			this.fileMappingPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.fileMappingPictureBox.TabIndex = 30;
			this.fileMappingPictureBox.TabStop = false;
			// 
			// saveFileDialog
			// 
			this.saveFileDialog.Filter = "Delimited Files|*.csv;*.txt|All Files|*.*";
			// 
			// fileLayoutPanel
			// 
			this.fileLayoutPanel.Controls.Add(this.logicalFormat2Label);
			this.fileLayoutPanel.Controls.Add(this.logicalFormatComboBox);
			this.fileLayoutPanel.Controls.Add(this.logicalFormat1Label);
			this.fileLayoutPanel.Controls.Add(this.tabCheckBox);
			this.fileLayoutPanel.Controls.Add(this.restoreDefaultsButton);
			this.fileLayoutPanel.Controls.Add(this.qualifierExample7Label);
			this.fileLayoutPanel.Controls.Add(this.qualifierExample6Label);
			this.fileLayoutPanel.Controls.Add(this.qualifierExample5Label);
			this.fileLayoutPanel.Controls.Add(this.qualifierExample4Label);
			this.fileLayoutPanel.Controls.Add(this.qualifierExample3Label);
			this.fileLayoutPanel.Controls.Add(this.qualifierExample2Label);
			this.fileLayoutPanel.Controls.Add(this.qualifierExample1Label);
			this.fileLayoutPanel.Controls.Add(this.qualifier2Label);
			this.fileLayoutPanel.Controls.Add(this.qualifierTextBox);
			this.fileLayoutPanel.Controls.Add(this.qualifierLabel);
			this.fileLayoutPanel.Controls.Add(this.qualifierHeaderLabel);
			this.fileLayoutPanel.Controls.Add(this.delimiterExample3Label);
			this.fileLayoutPanel.Controls.Add(this.delimiterExample2Label);
			this.fileLayoutPanel.Controls.Add(this.delimiterExample1Label);
			this.fileLayoutPanel.Controls.Add(this.delimiter2Label);
			this.fileLayoutPanel.Controls.Add(this.delimiterTextBox);
			this.fileLayoutPanel.Controls.Add(this.delimiterLabel);
			this.fileLayoutPanel.Controls.Add(this.delimiterHeaderLabel);
			this.fileLayoutPanel.Controls.Add(this.fileLayoutPictureBox);
			this.fileLayoutPanel.Controls.Add(this.fileLayoutLabel);
			this.fileLayoutPanel.Location = new System.Drawing.Point(8, 416);
			this.fileLayoutPanel.Name = "fileLayoutPanel";
			this.fileLayoutPanel.Size = new System.Drawing.Size(520, 334);
			this.fileLayoutPanel.TabIndex = 17;
			this.fileLayoutPanel.Visible = false;
			// 
			// logicalFormat2Label
			// 
			this.logicalFormat2Label.AutoSize = true;
			this.logicalFormat2Label.Location = new System.Drawing.Point(76, 175);
			this.logicalFormat2Label.Name = "logicalFormat2Label";
			this.logicalFormat2Label.Size = new System.Drawing.Size(52, 13);
			this.logicalFormat2Label.TabIndex = 149;
			this.logicalFormat2Label.Text = "Format:";
			// 
			// logicalFormatComboBox
			// 
			this.logicalFormatComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.logicalFormatComboBox.FormattingEnabled = true;
			this.logicalFormatComboBox.Items.AddRange(new object[] {
            "True - False",
            "Y - N",
            "Yes - No",
            "1 - 0"});
			this.logicalFormatComboBox.Location = new System.Drawing.Point(149, 172);
			this.logicalFormatComboBox.Name = "logicalFormatComboBox";
			this.logicalFormatComboBox.Size = new System.Drawing.Size(101, 21);
			this.logicalFormatComboBox.TabIndex = 3;
			// 
			// logicalFormat1Label
			// 
			this.logicalFormat1Label.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
			this.logicalFormat1Label.Location = new System.Drawing.Point(76, 152);
			this.logicalFormat1Label.Name = "logicalFormat1Label";
			this.logicalFormat1Label.Size = new System.Drawing.Size(402, 17);
			this.logicalFormat1Label.TabIndex = 147;
			this.logicalFormat1Label.Text = "Export logical field values format as:";
			// 
			// tabCheckBox
			// 
			this.tabCheckBox.AutoSize = true;
			this.tabCheckBox.Location = new System.Drawing.Point(180, 127);
			this.tabCheckBox.Name = "tabCheckBox";
			this.tabCheckBox.Size = new System.Drawing.Size(47, 17);
			this.tabCheckBox.TabIndex = 2;
			this.tabCheckBox.Text = "Tab";
			this.tabCheckBox.UseVisualStyleBackColor = true;
			// 
			// restoreDefaultsButton
			// 
			this.restoreDefaultsButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.restoreDefaultsButton.Location = new System.Drawing.Point(381, 207);
			this.restoreDefaultsButton.Name = "restoreDefaultsButton";
			this.restoreDefaultsButton.Size = new System.Drawing.Size(123, 23);
			this.restoreDefaultsButton.TabIndex = 5;
			this.restoreDefaultsButton.Text = "Restore Defaults";
			this.restoreDefaultsButton.UseVisualStyleBackColor = true;
			this.restoreDefaultsButton.Click += new System.EventHandler(this.restoreDefaultsButton_Click);
			// 
			// qualifierExample7Label
			// 
			this.qualifierExample7Label.AutoSize = true;
			this.qualifierExample7Label.BackColor = System.Drawing.Color.Transparent;
			this.qualifierExample7Label.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
			this.qualifierExample7Label.ForeColor = System.Drawing.SystemColors.Desktop;
			this.qualifierExample7Label.Location = new System.Drawing.Point(495, 127);
			this.qualifierExample7Label.Name = "qualifierExample7Label";
			this.qualifierExample7Label.Size = new System.Drawing.Size(14, 13);
			this.qualifierExample7Label.TabIndex = 146;
			this.qualifierExample7Label.Text = "\"";
			this.qualifierExample7Label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// qualifierExample6Label
			// 
			this.qualifierExample6Label.AutoSize = true;
			this.qualifierExample6Label.Location = new System.Drawing.Point(401, 127);
			this.qualifierExample6Label.Name = "qualifierExample6Label";
			this.qualifierExample6Label.Size = new System.Drawing.Size(100, 13);
			this.qualifierExample6Label.TabIndex = 145;
			this.qualifierExample6Label.Text = "Charles Dickens";
			// 
			// qualifierExample5Label
			// 
			this.qualifierExample5Label.AutoSize = true;
			this.qualifierExample5Label.BackColor = System.Drawing.Color.Transparent;
			this.qualifierExample5Label.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
			this.qualifierExample5Label.ForeColor = System.Drawing.SystemColors.Desktop;
			this.qualifierExample5Label.Location = new System.Drawing.Point(392, 127);
			this.qualifierExample5Label.Name = "qualifierExample5Label";
			this.qualifierExample5Label.Size = new System.Drawing.Size(14, 13);
			this.qualifierExample5Label.TabIndex = 144;
			this.qualifierExample5Label.Text = "\"";
			this.qualifierExample5Label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// qualifierExample4Label
			// 
			this.qualifierExample4Label.AutoSize = true;
			this.qualifierExample4Label.Location = new System.Drawing.Point(386, 127);
			this.qualifierExample4Label.Name = "qualifierExample4Label";
			this.qualifierExample4Label.Size = new System.Drawing.Size(11, 13);
			this.qualifierExample4Label.TabIndex = 143;
			this.qualifierExample4Label.Text = ",";
			// 
			// qualifierExample3Label
			// 
			this.qualifierExample3Label.AutoSize = true;
			this.qualifierExample3Label.BackColor = System.Drawing.Color.Transparent;
			this.qualifierExample3Label.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
			this.qualifierExample3Label.ForeColor = System.Drawing.SystemColors.Desktop;
			this.qualifierExample3Label.Location = new System.Drawing.Point(377, 127);
			this.qualifierExample3Label.Name = "qualifierExample3Label";
			this.qualifierExample3Label.Size = new System.Drawing.Size(14, 13);
			this.qualifierExample3Label.TabIndex = 142;
			this.qualifierExample3Label.Text = "\"";
			this.qualifierExample3Label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// qualifierExample2Label
			// 
			this.qualifierExample2Label.AutoSize = true;
			this.qualifierExample2Label.Location = new System.Drawing.Point(267, 127);
			this.qualifierExample2Label.Name = "qualifierExample2Label";
			this.qualifierExample2Label.Size = new System.Drawing.Size(115, 13);
			this.qualifierExample2Label.TabIndex = 141;
			this.qualifierExample2Label.Text = "Great Expectations";
			// 
			// qualifierExample1Label
			// 
			this.qualifierExample1Label.AutoSize = true;
			this.qualifierExample1Label.BackColor = System.Drawing.Color.Transparent;
			this.qualifierExample1Label.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
			this.qualifierExample1Label.ForeColor = System.Drawing.SystemColors.Desktop;
			this.qualifierExample1Label.Location = new System.Drawing.Point(258, 127);
			this.qualifierExample1Label.Name = "qualifierExample1Label";
			this.qualifierExample1Label.Size = new System.Drawing.Size(14, 13);
			this.qualifierExample1Label.TabIndex = 140;
			this.qualifierExample1Label.Text = "\"";
			this.qualifierExample1Label.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			// 
			// qualifier2Label
			// 
			this.qualifier2Label.AutoSize = true;
			this.qualifier2Label.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
			this.qualifier2Label.Location = new System.Drawing.Point(229, 127);
			this.qualifier2Label.Name = "qualifier2Label";
			this.qualifier2Label.Size = new System.Drawing.Size(31, 13);
			this.qualifier2Label.TabIndex = 137;
			this.qualifier2Label.Text = "e.g.";
			// 
			// qualifierTextBox
			// 
			this.qualifierTextBox.Location = new System.Drawing.Point(149, 124);
			this.qualifierTextBox.MaxLength = 1;
			this.qualifierTextBox.Name = "qualifierTextBox";
			this.qualifierTextBox.Size = new System.Drawing.Size(22, 21);
			this.qualifierTextBox.TabIndex = 1;
			this.qualifierTextBox.Text = "\"";
			this.qualifierTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.qualifierTextBox.WordWrap = false;
			this.qualifierTextBox.TextChanged += new System.EventHandler(this.QualifierChanged);
			// 
			// qualifierLabel
			// 
			this.qualifierLabel.AutoSize = true;
			this.qualifierLabel.Location = new System.Drawing.Point(76, 127);
			this.qualifierLabel.Name = "qualifierLabel";
			this.qualifierLabel.Size = new System.Drawing.Size(60, 13);
			this.qualifierLabel.TabIndex = 135;
			this.qualifierLabel.Text = "Qualifier:";
			// 
			// qualifierHeaderLabel
			// 
			this.qualifierHeaderLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
			this.qualifierHeaderLabel.Location = new System.Drawing.Point(76, 105);
			this.qualifierHeaderLabel.Name = "qualifierHeaderLabel";
			this.qualifierHeaderLabel.Size = new System.Drawing.Size(402, 17);
			this.qualifierHeaderLabel.TabIndex = 134;
			this.qualifierHeaderLabel.Text = "Which character encloses each element of data(optional)?";
			// 
			// delimiterExample3Label
			// 
			this.delimiterExample3Label.AutoSize = true;
			this.delimiterExample3Label.Location = new System.Drawing.Point(385, 81);
			this.delimiterExample3Label.Name = "delimiterExample3Label";
			this.delimiterExample3Label.Size = new System.Drawing.Size(110, 13);
			this.delimiterExample3Label.TabIndex = 131;
			this.delimiterExample3Label.Text = "\"Charles Dickens\"";
			// 
			// delimiterExample2Label
			// 
			this.delimiterExample2Label.AutoSize = true;
			this.delimiterExample2Label.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
			this.delimiterExample2Label.ForeColor = System.Drawing.SystemColors.Desktop;
			this.delimiterExample2Label.Location = new System.Drawing.Point(379, 81);
			this.delimiterExample2Label.Name = "delimiterExample2Label";
			this.delimiterExample2Label.Size = new System.Drawing.Size(11, 13);
			this.delimiterExample2Label.TabIndex = 130;
			this.delimiterExample2Label.Text = ",";
			this.delimiterExample2Label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// delimiterExample1Label
			// 
			this.delimiterExample1Label.AutoSize = true;
			this.delimiterExample1Label.Location = new System.Drawing.Point(259, 81);
			this.delimiterExample1Label.Name = "delimiterExample1Label";
			this.delimiterExample1Label.Size = new System.Drawing.Size(125, 13);
			this.delimiterExample1Label.TabIndex = 129;
			this.delimiterExample1Label.Text = "\"Great Expectations\"";
			// 
			// delimiter2Label
			// 
			this.delimiter2Label.AutoSize = true;
			this.delimiter2Label.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
			this.delimiter2Label.Location = new System.Drawing.Point(229, 81);
			this.delimiter2Label.Name = "delimiter2Label";
			this.delimiter2Label.Size = new System.Drawing.Size(31, 13);
			this.delimiter2Label.TabIndex = 128;
			this.delimiter2Label.Text = "e.g.";
			// 
			// delimiterTextBox
			// 
			this.delimiterTextBox.Location = new System.Drawing.Point(149, 78);
			this.delimiterTextBox.MaxLength = 1;
			this.delimiterTextBox.Name = "delimiterTextBox";
			this.delimiterTextBox.Size = new System.Drawing.Size(22, 21);
			this.delimiterTextBox.TabIndex = 0;
			this.delimiterTextBox.Text = ",";
			this.delimiterTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.delimiterTextBox.WordWrap = false;
			this.delimiterTextBox.TextChanged += new System.EventHandler(this.DelimiterChanged);
			// 
			// delimiterLabel
			// 
			this.delimiterLabel.AutoSize = true;
			this.delimiterLabel.Location = new System.Drawing.Point(76, 81);
			this.delimiterLabel.Name = "delimiterLabel";
			this.delimiterLabel.Size = new System.Drawing.Size(64, 13);
			this.delimiterLabel.TabIndex = 126;
			this.delimiterLabel.Text = "Delimiter:";
			// 
			// delimiterHeaderLabel
			// 
			this.delimiterHeaderLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
			this.delimiterHeaderLabel.Location = new System.Drawing.Point(76, 59);
			this.delimiterHeaderLabel.Name = "delimiterHeaderLabel";
			this.delimiterHeaderLabel.Size = new System.Drawing.Size(380, 17);
			this.delimiterHeaderLabel.TabIndex = 121;
			this.delimiterHeaderLabel.Text = "Which character separates each element of data?";
			// 
			// fileLayoutPictureBox
			// 
			this.fileLayoutPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("fileLayoutPictureBox.Image")));
			this.fileLayoutPictureBox.Location = new System.Drawing.Point(21, 25);
			this.fileLayoutPictureBox.Name = "fileLayoutPictureBox";
			this.fileLayoutPictureBox.Size = new System.Drawing.Size(32, 32);
			this.fileLayoutPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.fileLayoutPictureBox.TabIndex = 30;
			this.fileLayoutPictureBox.TabStop = false;
			// 
			// fileLayoutLabel
			// 
			this.fileLayoutLabel.Location = new System.Drawing.Point(76, 26);
			this.fileLayoutLabel.Name = "fileLayoutLabel";
			this.fileLayoutLabel.Size = new System.Drawing.Size(388, 30);
			this.fileLayoutLabel.TabIndex = 2;
			this.fileLayoutLabel.Text = "The contents of this import file will be read and imported using these layout set" +
    "tings:";
			// 
			// progressPanel
			// 
			this.progressPanel.Controls.Add(this.error2label);
			this.progressPanel.Controls.Add(this.exportProgress2Label);
			this.progressPanel.Controls.Add(this.progressBar);
			this.progressPanel.Controls.Add(this.exportProgress1Label);
			this.progressPanel.Controls.Add(this.importProgressPictureBox);
			this.progressPanel.Controls.Add(this.error1label);
			this.progressPanel.Location = new System.Drawing.Point(535, 416);
			this.progressPanel.Name = "progressPanel";
			this.progressPanel.Size = new System.Drawing.Size(520, 334);
			this.progressPanel.TabIndex = 18;
			this.progressPanel.Visible = false;
			// 
			// error2label
			// 
			this.error2label.Cursor = System.Windows.Forms.Cursors.Hand;
			this.error2label.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Underline);
			this.error2label.ForeColor = System.Drawing.SystemColors.Desktop;
			this.error2label.Location = new System.Drawing.Point(79, 108);
			this.error2label.Name = "error2label";
			this.error2label.Size = new System.Drawing.Size(397, 87);
			this.error2label.TabIndex = 128;
			this.error2label.Text = "ERROR";
			this.error2label.Visible = false;
			// 
			// exportProgress2Label
			// 
			this.exportProgress2Label.Font = new System.Drawing.Font("Verdana", 8.25F);
			this.exportProgress2Label.Location = new System.Drawing.Point(76, 39);
			this.exportProgress2Label.Name = "exportProgress2Label";
			this.exportProgress2Label.Size = new System.Drawing.Size(380, 17);
			this.exportProgress2Label.TabIndex = 124;
			this.exportProgress2Label.Text = "Item...";
			// 
			// progressBar
			// 
			this.progressBar.Location = new System.Drawing.Point(79, 60);
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(385, 23);
			this.progressBar.TabIndex = 0;
			// 
			// exportProgress1Label
			// 
			this.exportProgress1Label.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold);
			this.exportProgress1Label.Location = new System.Drawing.Point(76, 23);
			this.exportProgress1Label.Name = "exportProgress1Label";
			this.exportProgress1Label.Size = new System.Drawing.Size(380, 17);
			this.exportProgress1Label.TabIndex = 121;
			this.exportProgress1Label.Text = "Importing item 0 of 0.";
			// 
			// importProgressPictureBox
			// 
			this.importProgressPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("importProgressPictureBox.Image")));
			this.importProgressPictureBox.Location = new System.Drawing.Point(21, 25);
			this.importProgressPictureBox.Name = "importProgressPictureBox";
			this.importProgressPictureBox.Size = new System.Drawing.Size(32, 32);
			this.importProgressPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.importProgressPictureBox.TabIndex = 30;
			this.importProgressPictureBox.TabStop = false;
			// 
			// error1label
			// 
			this.error1label.Location = new System.Drawing.Point(78, 92);
			this.error1label.Name = "error1label";
			this.error1label.Size = new System.Drawing.Size(320, 30);
			this.error1label.TabIndex = 125;
			this.error1label.Text = "There were error(s) while exporting items to file.";
			this.error1label.Visible = false;
			// 
			// DelimitedFileExportForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.doneButton;
			this.ClientSize = new System.Drawing.Size(531, 437);
			this.Controls.Add(this.progressPanel);
			this.Controls.Add(this.fileLayoutPanel);
			this.Controls.Add(this.fieldMappingPanel);
			this.Controls.Add(this.footerPanel);
			this.Controls.Add(this.selectFilePanel);
			this.Controls.Add(this.headerPanel);
			this.Font = new System.Drawing.Font("Verdana", 8.25F);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DelimitedFileExportForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "DelimitedFileExportForm";
			this.headerPanel.ResumeLayout(false);
			this.headerPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.headerPictureBox)).EndInit();
			this.selectFilePanel.ResumeLayout(false);
			this.selectFilePanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.filePictureBox)).EndInit();
			this.footerPanel.ResumeLayout(false);
			this.fieldMappingPanel.ResumeLayout(false);
			this.fieldMappingPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.fieldMappingGrid)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fileMappingPictureBox)).EndInit();
			this.fileLayoutPanel.ResumeLayout(false);
			this.fileLayoutPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.fileLayoutPictureBox)).EndInit();
			this.progressPanel.ResumeLayout(false);
			this.progressPanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.importProgressPictureBox)).EndInit();
			this.ResumeLayout(false);
		}

		private System.ComponentModel.IContainer components = null;

		public DelimitedFileExportForm(Media mediaType, Janus.Windows.GridEX.GridEX grid)
		{
			// Controls must exist before Open, which reads and sets them.
			InitializeComponent();
			// Close sets the result itself: a result on the button would close the form first
			this.doneButton.DialogResult = System.Windows.Forms.DialogResult.None;

			this.mediaType													= mediaType;

			Open(grid);
		}
		#endregion

		#region Events Handlers
		private void backButton_Click(object sender, EventArgs e)
		{
			LastPage();
		}

		private void nextButton_Click(object sender, EventArgs e)
		{
			NextPage();
		}

		private void doneButton_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void importFileTextBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
			e.Handled														= true;
		}

		private void browseFileButton_Click(object sender, System.EventArgs e)
		{
			OpenImportFile();
		}
		#endregion

		#region Support Methods
		/// <summary>
		/// Reads the grid only once, so later filtering on the main screen does not change what
		/// this dialog exports.
		/// </summary>
		private void Open(Janus.Windows.GridEX.GridEX grid)
		{
			try
			{
				UI.ShowBusy(true);

				this.Text													= "Export Data to File";

				List<int> ids												= new List<int>();

				for(int i = 0; i < grid.RowCount; i++)
				{
					Janus.Windows.GridEX.GridEXRow row						= grid.GetRow(i);

					// Group and other non-record rows have no DataRowView, so only Record rows are
					// read for an "ID".
					if(row.RowType == Janus.Windows.GridEX.RowType.Record)
					{
						DataRowView rowDataview								= (DataRowView)row.DataRow;
						int						id								= Convert.ToInt32(rowDataview["ID"]);

						ids.Add(id);
					}
				}

				delimitedFileExport											= new DelimitedFileExport(ids);

				// Move controls to position.
				selectFilePanel.Visible										= false;
				// The designer spreads the panels across a large canvas; docking each to Fill
				// stacks them in one place so ShowPage can switch between them by visibility
				// alone.
				selectFilePanel.Dock										= DockStyle.Fill;

				fieldMappingPanel.Visible									= false;
				fieldMappingPanel.Dock										= DockStyle.Fill;

				fileLayoutPanel.Visible										= false;
				fileLayoutPanel.Dock										= DockStyle.Fill;

				progressPanel.Visible										= false;
				progressPanel.Dock											= DockStyle.Fill;

				// Fills the layout controls and sets the combo to index 0 before the first page is
				// shown, so Export never finds SelectedIndex at -1.
				RestoreDefaults();

				currentPage													= Pages.SelectFile;

				ShowPage();
			}
			finally
			{
				UI.ShowBusy(false);
			}
		}

		/// <summary>
		/// Back from Progress goes straight to FieldMapping, skipping FileLayout. On SelectFile
		/// nothing changes, and the Back button is disabled there anyway.
		/// </summary>
		private void LastPage()
		{
			if(currentPage == Pages.FieldMapping)
				currentPage													= Pages.SelectFile;
			else if(currentPage == Pages.FileLayout)
				currentPage													= Pages.FieldMapping;
			else if(currentPage == Pages.Progress)
				currentPage													= Pages.FieldMapping;

			ShowPage();
		}

		/// <summary>
		/// Each forward step validates the page being left before it moves. On Progress no branch
		/// matches, so ShowPage re-shows that page and runs Export again; the Next button is
		/// disabled there, which normally prevents this.
		/// </summary>
		private void NextPage()
		{
			if(currentPage == Pages.SelectFile)
			{
				if(!ValidatePage())
					return;

				currentPage													= Pages.FieldMapping;
			}
			else if(currentPage == Pages.FieldMapping)
			{
				if(!ValidatePage())
					return;

				currentPage													= Pages.FileLayout;
			}
			else if(currentPage == Pages.FileLayout)
			{
				if(!ValidatePage())
					return;

				currentPage													= Pages.Progress;
			}

			ShowPage();
		}

		/// <summary>
		/// Shows the first problem found and returns false, so NextPage stays on the current page.
		/// Pages with no checks return true.
		/// </summary>
		private bool ValidatePage()
		{
			if(currentPage == Pages.SelectFile)
			{
				if(exportFileTextBox.Text == string.Empty)
				{
					UI.ShowErrorDialog(ERROR_EXPORTBLANK);
					return false;
				}
			}
			else if(currentPage == Pages.FieldMapping)
			{
				StringList error											= new StringList();

				if(!delimitedFileExport.ValidateFieldMappings(fieldMappingGrid, ref error))
				{
					UI.ShowErrorDialog(error.Text);
					return false;
				}
			}
			else if(currentPage == Pages.FileLayout)
			{
				if(delimiterTextBox.Text == string.Empty)
				{
					UI.ShowErrorDialog(ERROR_DELIMITERBLANK);
					return false;
				}

				// Both boxes hold at most one character, so a plain string compare suffices; for
				// example "," in both is rejected. An empty qualifier passes because the delimiter
				// was already found non-empty.
				if(delimiterTextBox.Text == qualifierTextBox.Text)
				{
					UI.ShowErrorDialog(ERROR_QUALIIFERANDDELIMITERSAME);
					return false;
				}
			}

			return true;
		}

		private void ShowPage()
		{
			// Set everything to off.
			selectFilePanel.Visible											= false;
			fieldMappingPanel.Visible										= false;
			fileLayoutPanel.Visible											= false;
			progressPanel.Visible											= false;

			// Resetting the caption on every page means that, after a completed export, going Back
			// loses the Finish state and Close will ask again.
			doneButton.Text													= BUTTON_CANCEL;

			// Show the current Page.
			if(currentPage == Pages.SelectFile)
			{
				backButton.Enabled											= false;
				nextButton.Enabled											= true;
				doneButton.Enabled											= true;
				selectFilePanel.Visible										= true;
			}
			if(currentPage == Pages.FieldMapping)
			{
				backButton.Enabled											= true;
				nextButton.Enabled											= true;
				doneButton.Enabled											= true;
				fieldMappingPanel.Visible									= true;

				// Runs on every visit to this page: the field list is rebuilt, rebound and given
				// its default column selection each time.
				GetListOfDatabaseFields();
				fieldMappingGrid.Focus();
			}
			if(currentPage == Pages.FileLayout)
			{
				backButton.Enabled											= true;
				nextButton.Enabled											= true;
				doneButton.Enabled											= true;
				fileLayoutPanel.Visible										= true;
			}
			if(currentPage == Pages.Progress)
			{
				backButton.Enabled											= true;
				nextButton.Enabled											= false;
				doneButton.Enabled											= true;
				error1label.Visible											= false;
				error2label.Visible											= false;
				progressPanel.Visible										= true;

				// Runs synchronously inside ShowPage, so re-entering this page, for example via
				// Back and Next, runs a new export.
				Export();
			}
		}

		/// <summary>
		/// Called from the Done/Cancel button. That button carries no DialogResult, so the value
		/// set here decides: None keeps the dialog open and OK closes it.
		/// </summary>
		private void Close()
		{
			if(currentPage == Pages.Progress && !delimitedFileExport.IsExporting && doneButton.Text == BUTTON_FINISH)
				DialogResult												= System.Windows.Forms.DialogResult.OK;
			else
			{
				// Covers every page before Progress, and a cancelled export on Progress, since
				// Finish is set only after an uncancelled run.
				if(!delimitedFileExport.IsExporting)
				{
					if(UI.ShowQueryDialog(QUERY_QUIT) == System.Windows.Forms.DialogResult.Yes)
						DialogResult										= System.Windows.Forms.DialogResult.OK;
					else
						DialogResult										= System.Windows.Forms.DialogResult.None;
				}
				else if(delimitedFileExport.IsExporting)
				{
					// Reached only while Export is on the call stack, through the DoEvents in
					// OnItemExported. Setting IsCancelled asks the running export to stop, and
					// None keeps the form open so Export can finish updating the labels.
					if(UI.ShowQueryDialog(QUERY_CANCEL) == System.Windows.Forms.DialogResult.Yes)
					{
						delimitedFileExport.IsCancelled						= true;
						DialogResult										= System.Windows.Forms.DialogResult.None;
					}
					else
						DialogResult										= System.Windows.Forms.DialogResult.None;
				}
			}
		}

		/// <summary>
		/// The text box rejects typed keys, so this dialog is the only way the export path gets
		/// filled in.
		/// </summary>
		private void OpenImportFile()
		{
			if(saveFileDialog.ShowDialog() == DialogResult.OK)
				exportFileTextBox.Text										= saveFileDialog.FileName;
		}
		#endregion

		#region Methods
		/// <summary>
		/// Keeps the sample line's separator matching whatever single character is typed.
		/// </summary>
		private void DelimiterChanged(object sender, EventArgs e)
		{
			delimiterExample2Label.Text										= delimiterTextBox.Text;
		}

		/// <summary>
		/// The four labels are the quote marks around the two sample values, so all of them follow
		/// the chosen qualifier, including when it is cleared.
		/// </summary>
		private void QualifierChanged(object sender, EventArgs e)
		{
			qualifierExample1Label.Text										= qualifierTextBox.Text;
			qualifierExample3Label.Text										= qualifierTextBox.Text;
			qualifierExample5Label.Text										= qualifierTextBox.Text;
			qualifierExample7Label.Text										= qualifierTextBox.Text;
		}

		private void GetListOfDatabaseFields()
		{
			delimitedFileExport.FillListOfDatabaseFields(mediaType);

			fieldMappingGrid.SetDataBinding(delimitedFileExport.ListOfDatabaseFields, string.Empty);

			delimitedFileExport.SelectDefaultColumns(fieldMappingGrid);
		}

		private void restoreDefaultsButton_Click(object sender, System.EventArgs e)
		{
			if(UI.ShowQueryDialog(QUERY_RESTOREDEFAULTS) == DialogResult.No)
				return;

			RestoreDefaults();
		}

		private void RestoreDefaults()
		{
			// Restore Default Layout settings.
			delimiterTextBox.Text											= ",";
			qualifierTextBox.Text											= "\"";
			tabCheckBox.Checked												= false;
			logicalFormatComboBox.SelectedIndex								= 0;
		}

		#region Export
		/// <summary>
		/// Lets the progress panel paint before the long synchronous export begins.
		/// </summary>
		private void Export()
		{
			Application.DoEvents();

			try
			{
				StringList							errors								= new StringList();

				// Set the Export settings.
				delimitedFileExport.FillListOfDatabaseExportFields(fieldMappingGrid);

				delimitedFileExport.Delimiter										= delimiterTextBox.Text;
				delimitedFileExport.Qualifier										= qualifierTextBox.Text;
				delimitedFileExport.IsTabQualifier									= tabCheckBox.Checked;
				delimitedFileExport.ExportFilename									= exportFileTextBox.Text;
				// Indexes match the order of the combo's Items: 0 True - False, 1 Y - N, 2 Yes -
				// No, 3 1 - 0.
				if(logicalFormatComboBox.SelectedIndex == 0)
					delimitedFileExport.LogicalFormat								= DelimitedFileExport.LogicalValueFormat.TrueFalse;
				if(logicalFormatComboBox.SelectedIndex == 1)
					delimitedFileExport.LogicalFormat								= DelimitedFileExport.LogicalValueFormat.YN;
				if(logicalFormatComboBox.SelectedIndex == 2)
					delimitedFileExport.LogicalFormat								= DelimitedFileExport.LogicalValueFormat.YesNo;
				if(logicalFormatComboBox.SelectedIndex == 3)
					delimitedFileExport.LogicalFormat								= DelimitedFileExport.LogicalValueFormat.ZeroOne;

				// Hook up export notifications.
				delimitedFileExport.OnItemExported						+= new DelimitedFileExport.OnItemExportedDelegate(OnItemExported);

				// Start the export.
				delimitedFileExport.Export(mediaType, ref errors);

				// Update the progress bar.
				progressBar.Value										= 0;

				// Update the progress label.
				if(delimitedFileExport.IsCancelled)
					exportProgress1Label.Text							= TEXT_EXPORTCANCELLED;
				else
				{
					// The Finish caption is set only when the run was not cancelled; Close relies
					// on this to end with OK without asking.
					exportProgress1Label.Text							= TEXT_EXPORTCOPMLETE;
					doneButton.Text										= BUTTON_FINISH;
				}

				exportProgress2Label.Text								= string.Empty;

				// Errors do not stop the Finish caption; a run with errors still counts as
				// complete.
				if(errors.Count() > 0)
				{	
					error1label.Visible									= true;
					error2label.Text									= errors.Text;
					error2label.Visible									= true;
				}
			}
			finally
			{
				// Detaching here, even when Export throws, stops a later run from firing
				// OnItemExported twice per item. Removing works because delegates built on the
				// same target and method compare equal.
				delimitedFileExport.OnItemExported						-= new DelimitedFileExport.OnItemExportedDelegate(OnItemExported);
			}
		}

		/// <summary>
		/// Called by the export for each item. The designer leaves the progress bar at its default
		/// 0 to 100 range, so a progress value outside it makes the assignment throw.
		/// </summary>
		private void OnItemExported(string title, string status, int progress)
		{
			// Pumps pending messages so the labels repaint and a Cancel click can reach Close
			// while the export is still running.
			Application.DoEvents();

			exportProgress1Label.Text										= status;
			exportProgress2Label.Text										= title;
			progressBar.Value												= progress;
		}
		#endregion

		#endregion
	}
}
