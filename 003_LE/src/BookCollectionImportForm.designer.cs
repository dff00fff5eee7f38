using System;
using System.Data;
using System.Windows.Forms;

namespace LE
{
    public class BookCollectionImportForm : System.Windows.Forms.Form
    {
        #region Private Constants

        //
        // dialog buttons
        //
        private const string   BUTTON_CANCEL                = "Cancel";
        private const string   BUTTON_FINISH                = "Finish";

        //
        // queries
        //
        private const string   QUERY_CANCEL                 = "Importing is in progress, cancel?";
        private const string   QUERY_QUIT                   = "The task is not complete, quit anyway?";

        //
        // errors
        //
        private const string   ERROR_IMPORTABLANK           = "A Book Collection database file must be specified.";

        //
        // status text
        //
        private const string   TEXT_IMPORTCOPMLETE          = "Import complete.";
        private const string   TEXT_IMPORTCANCELLED         = "Import cancelled.";

        #endregion

        #region Private Enumerations

        //
        // identifies wizard pages
        //
        private enum Pages
        {
            SelectFile                  = 0,
            Progress
        }

        #endregion

        #region General Form Methods

            /// <summary>
            /// Clear up resources
            /// </summary>
            protected override void Dispose( bool disposing )
            {
                //
                // clean up data binding
                //
                if ( disposing && (components != null) )
                {
                    components.Dispose();
                }

                UI.ClearDataBindings(this);

                base.Dispose( disposing );
            }

            /// <summary>
            /// Required method for Designer support - do not modify
            /// the contents of this method with the code editor.
            /// </summary>
            private void InitializeComponent()
            {
                System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BookCollectionImportForm));
                this.headerPanel = new System.Windows.Forms.Panel();
                this.div2Label = new System.Windows.Forms.Label();
                this.header2Label = new System.Windows.Forms.Label();
                this.headerPictureBox = new System.Windows.Forms.PictureBox();
                this.header1Label = new System.Windows.Forms.Label();
                this.selectFilePanel = new System.Windows.Forms.Panel();
                this.itemFooter3Label = new System.Windows.Forms.Label();
                this.itemFooter2Label = new System.Windows.Forms.Label();
                this.itemFooter1Label = new System.Windows.Forms.Label();
                this.assignToCollectionCheckBox = new System.Windows.Forms.CheckBox();
                this.collectionListComboBox = new System.Windows.Forms.ComboBox();
                this.label1 = new System.Windows.Forms.Label();
                this.emptyDatabase2Label = new System.Windows.Forms.Label();
                this.emptyDatabaseCheckBox = new System.Windows.Forms.CheckBox();
                this.emptyDatabase1Label = new System.Windows.Forms.Label();
                this.browseFileButton = new Janus.Windows.EditControls.UIButton();
                this.browswImportFileLabel = new System.Windows.Forms.Label();
                this.item2Label = new System.Windows.Forms.Label();
                this.importFileTextBox = new System.Windows.Forms.TextBox();
                this.filePictureBox = new System.Windows.Forms.PictureBox();
                this.itemLabel = new System.Windows.Forms.Label();
                this.footerPanel = new System.Windows.Forms.Panel();
                this.backButton = new System.Windows.Forms.Button();
                this.nextButton = new System.Windows.Forms.Button();
                this.doneButton = new System.Windows.Forms.Button();
                this.divLabel = new System.Windows.Forms.Label();
                this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
                this.progressPanel = new System.Windows.Forms.Panel();
                this.logFile2label = new System.Windows.Forms.Label();
                this.importProgress2Label = new System.Windows.Forms.Label();
                this.progressBar = new System.Windows.Forms.ProgressBar();
                this.importProgress1Label = new System.Windows.Forms.Label();
                this.importProgressPictureBox = new System.Windows.Forms.PictureBox();
                this.logFile1label = new System.Windows.Forms.Label();
                this.headerPanel.SuspendLayout();
                ((System.ComponentModel.ISupportInitialize)(this.headerPictureBox)).BeginInit();
                this.selectFilePanel.SuspendLayout();
                ((System.ComponentModel.ISupportInitialize)(this.filePictureBox)).BeginInit();
                this.footerPanel.SuspendLayout();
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
                this.header2Label.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.header2Label.Location = new System.Drawing.Point(24, 35);
                this.header2Label.Name = "header2Label";
                this.header2Label.RightToLeft = System.Windows.Forms.RightToLeft.No;
                this.header2Label.Size = new System.Drawing.Size(404, 26);
                this.header2Label.TabIndex = 2;
                this.header2Label.Text = "This wizard will import the details of collection items from an existing Book Col" +
                    "lection database.";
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
                this.header1Label.Size = new System.Drawing.Size(390, 14);
                this.header1Label.TabIndex = 0;
                this.header1Label.Text = "Import collection item data from Book Collection database";
                // 
                // selectFilePanel
                // 
                this.selectFilePanel.Controls.Add(this.itemFooter3Label);
                this.selectFilePanel.Controls.Add(this.itemFooter2Label);
                this.selectFilePanel.Controls.Add(this.itemFooter1Label);
                this.selectFilePanel.Controls.Add(this.assignToCollectionCheckBox);
                this.selectFilePanel.Controls.Add(this.collectionListComboBox);
                this.selectFilePanel.Controls.Add(this.label1);
                this.selectFilePanel.Controls.Add(this.emptyDatabase2Label);
                this.selectFilePanel.Controls.Add(this.emptyDatabaseCheckBox);
                this.selectFilePanel.Controls.Add(this.emptyDatabase1Label);
                this.selectFilePanel.Controls.Add(this.browseFileButton);
                this.selectFilePanel.Controls.Add(this.browswImportFileLabel);
                this.selectFilePanel.Controls.Add(this.item2Label);
                this.selectFilePanel.Controls.Add(this.importFileTextBox);
                this.selectFilePanel.Controls.Add(this.filePictureBox);
                this.selectFilePanel.Controls.Add(this.itemLabel);
                this.selectFilePanel.Location = new System.Drawing.Point(20, 76);
                this.selectFilePanel.Name = "selectFilePanel";
                this.selectFilePanel.Size = new System.Drawing.Size(497, 334);
                this.selectFilePanel.TabIndex = 13;
                this.selectFilePanel.Visible = false;
                // 
                // itemFooter3Label
                // 
                this.itemFooter3Label.Location = new System.Drawing.Point(332, 301);
                this.itemFooter3Label.Name = "itemFooter3Label";
                this.itemFooter3Label.Size = new System.Drawing.Size(87, 17);
                this.itemFooter3Label.TabIndex = 125;
                this.itemFooter3Label.Text = "to continue.";
                this.itemFooter3Label.Visible = false;
                // 
                // itemFooter2Label
                // 
                this.itemFooter2Label.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.itemFooter2Label.Location = new System.Drawing.Point(283, 301);
                this.itemFooter2Label.Name = "itemFooter2Label";
                this.itemFooter2Label.Size = new System.Drawing.Size(52, 17);
                this.itemFooter2Label.TabIndex = 124;
                this.itemFooter2Label.Text = "\"Next\"";
                this.itemFooter2Label.Visible = false;
                // 
                // itemFooter1Label
                // 
                this.itemFooter1Label.Location = new System.Drawing.Point(80, 301);
                this.itemFooter1Label.Name = "itemFooter1Label";
                this.itemFooter1Label.Size = new System.Drawing.Size(209, 17);
                this.itemFooter1Label.TabIndex = 123;
                this.itemFooter1Label.Text = "After choosing the import file, click ";
                this.itemFooter1Label.Visible = false;
                // 
                // assignToCollectionCheckBox
                // 
                this.assignToCollectionCheckBox.AutoSize = true;
                this.assignToCollectionCheckBox.Location = new System.Drawing.Point(80, 128);
                this.assignToCollectionCheckBox.Name = "assignToCollectionCheckBox";
                this.assignToCollectionCheckBox.Size = new System.Drawing.Size(15, 14);
                this.assignToCollectionCheckBox.TabIndex = 0;
                this.assignToCollectionCheckBox.UseVisualStyleBackColor = true;
                this.assignToCollectionCheckBox.CheckedChanged += new System.EventHandler(this.assignToCollectionCheckBox_CheckedChanged);
                // 
                // collectionListComboBox
                // 
                this.collectionListComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
                this.collectionListComboBox.Enabled = false;
                this.collectionListComboBox.FormattingEnabled = true;
                this.collectionListComboBox.Location = new System.Drawing.Point(99, 124);
                this.collectionListComboBox.Name = "collectionListComboBox";
                this.collectionListComboBox.Size = new System.Drawing.Size(232, 21);
                this.collectionListComboBox.TabIndex = 1;
                // 
                // label1
                // 
                this.label1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.label1.Location = new System.Drawing.Point(76, 104);
                this.label1.Name = "label1";
                this.label1.Size = new System.Drawing.Size(380, 17);
                this.label1.TabIndex = 161;
                this.label1.Text = "Assign the imported items to this collection:";
                // 
                // emptyDatabase2Label
                // 
                this.emptyDatabase2Label.Location = new System.Drawing.Point(76, 174);
                this.emptyDatabase2Label.Name = "emptyDatabase2Label";
                this.emptyDatabase2Label.Size = new System.Drawing.Size(432, 26);
                this.emptyDatabase2Label.TabIndex = 160;
                this.emptyDatabase2Label.Text = "You can use this option if you are testing importing data and want to work with a" +
                    "n empty database.";
                // 
                // emptyDatabaseCheckBox
                // 
                this.emptyDatabaseCheckBox.AutoSize = true;
                this.emptyDatabaseCheckBox.Location = new System.Drawing.Point(80, 207);
                this.emptyDatabaseCheckBox.Name = "emptyDatabaseCheckBox";
                this.emptyDatabaseCheckBox.Size = new System.Drawing.Size(361, 17);
                this.emptyDatabaseCheckBox.TabIndex = 2;
                this.emptyDatabaseCheckBox.Text = "Yes, empty the contents of the database before beginning.";
                this.emptyDatabaseCheckBox.UseVisualStyleBackColor = true;
                // 
                // emptyDatabase1Label
                // 
                this.emptyDatabase1Label.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.emptyDatabase1Label.Location = new System.Drawing.Point(76, 156);
                this.emptyDatabase1Label.Name = "emptyDatabase1Label";
                this.emptyDatabase1Label.Size = new System.Drawing.Size(380, 17);
                this.emptyDatabase1Label.TabIndex = 159;
                this.emptyDatabase1Label.Text = "Empty the contents of the database before importing:";
                // 
                // browseFileButton
                // 
                this.browseFileButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
                this.browseFileButton.ButtonStyle = Janus.Windows.EditControls.ButtonStyle.PushButton;
                this.browseFileButton.Location = new System.Drawing.Point(438, 269);
                this.browseFileButton.Name = "browseFileButton";
                this.browseFileButton.ShowFocusRectangle = false;
                this.browseFileButton.Size = new System.Drawing.Size(21, 23);
                this.browseFileButton.TabIndex = 4;
                this.browseFileButton.ToolTipText = "Edit";
                this.browseFileButton.Click += new System.EventHandler(this.browseFileButton_Click);
                // 
                // browswImportFileLabel
                // 
                this.browswImportFileLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.browswImportFileLabel.Location = new System.Drawing.Point(79, 237);
                this.browswImportFileLabel.Name = "browswImportFileLabel";
                this.browswImportFileLabel.Size = new System.Drawing.Size(380, 30);
                this.browswImportFileLabel.TabIndex = 121;
                this.browswImportFileLabel.Text = "Click the button below to browse for an alternative Book Collection file to impor" +
                    "t:";
                // 
                // item2Label
                // 
                this.item2Label.Location = new System.Drawing.Point(76, 44);
                this.item2Label.Name = "item2Label";
                this.item2Label.Size = new System.Drawing.Size(417, 56);
                this.item2Label.TabIndex = 118;
                this.item2Label.Text = resources.GetString("item2Label.Text");
                // 
                // importFileTextBox
                // 
                this.importFileTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
                this.importFileTextBox.Location = new System.Drawing.Point(82, 270);
                this.importFileTextBox.Name = "importFileTextBox";
                this.importFileTextBox.Size = new System.Drawing.Size(351, 21);
                this.importFileTextBox.TabIndex = 3;
                this.importFileTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.importFileTextBox_KeyPress);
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
                this.itemLabel.Text = "Library Express can import data from Book Collection databases.";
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
                // openFileDialog
                // 
                this.openFileDialog.Filter = "Database Files|*.mdb";
                // 
                // progressPanel
                // 
                this.progressPanel.Controls.Add(this.logFile2label);
                this.progressPanel.Controls.Add(this.importProgress2Label);
                this.progressPanel.Controls.Add(this.progressBar);
                this.progressPanel.Controls.Add(this.importProgress1Label);
                this.progressPanel.Controls.Add(this.importProgressPictureBox);
                this.progressPanel.Controls.Add(this.logFile1label);
                this.progressPanel.Location = new System.Drawing.Point(534, 76);
                this.progressPanel.Name = "progressPanel";
                this.progressPanel.Size = new System.Drawing.Size(520, 334);
                this.progressPanel.TabIndex = 17;
                this.progressPanel.Visible = false;
                // 
                // logFile2label
                // 
                this.logFile2label.Cursor = System.Windows.Forms.Cursors.Hand;
                this.logFile2label.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.logFile2label.ForeColor = System.Drawing.SystemColors.Desktop;
                this.logFile2label.Location = new System.Drawing.Point(78, 109);
                this.logFile2label.Name = "logFile2label";
                this.logFile2label.Size = new System.Drawing.Size(390, 182);
                this.logFile2label.TabIndex = 128;
                this.logFile2label.Text = "log file.";
                this.logFile2label.Visible = false;
                // 
                // importProgress2Label
                // 
                this.importProgress2Label.AutoEllipsis = true;
                this.importProgress2Label.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.importProgress2Label.Location = new System.Drawing.Point(76, 40);
                this.importProgress2Label.Name = "importProgress2Label";
                this.importProgress2Label.Size = new System.Drawing.Size(388, 14);
                this.importProgress2Label.TabIndex = 124;
                this.importProgress2Label.Text = "Item...";
                // 
                // progressBar
                // 
                this.progressBar.Location = new System.Drawing.Point(79, 60);
                this.progressBar.Name = "progressBar";
                this.progressBar.Size = new System.Drawing.Size(385, 23);
                this.progressBar.TabIndex = 0;
                // 
                // importProgress1Label
                // 
                this.importProgress1Label.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.importProgress1Label.Location = new System.Drawing.Point(76, 23);
                this.importProgress1Label.Name = "importProgress1Label";
                this.importProgress1Label.Size = new System.Drawing.Size(380, 17);
                this.importProgress1Label.TabIndex = 121;
                this.importProgress1Label.Text = "Importing item 0 of 0.";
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
                // logFile1label
                // 
                this.logFile1label.Location = new System.Drawing.Point(78, 92);
                this.logFile1label.Name = "logFile1label";
                this.logFile1label.Size = new System.Drawing.Size(320, 17);
                this.logFile1label.TabIndex = 125;
                this.logFile1label.Text = "There were errors while importing items from the file.";
                this.logFile1label.Visible = false;
                // 
                // BookCollectionImportForm
                // 
                this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
                this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
                this.CancelButton = this.doneButton;
                this.ClientSize = new System.Drawing.Size(531, 437);
                this.Controls.Add(this.progressPanel);
                this.Controls.Add(this.footerPanel);
                this.Controls.Add(this.selectFilePanel);
                this.Controls.Add(this.headerPanel);
                this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
                this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
                this.MaximizeBox = false;
                this.MinimizeBox = false;
                this.Name = "BookCollectionImportForm";
                this.ShowInTaskbar = false;
                this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
                this.Text = "BookCollectionImportForm";
                this.headerPanel.ResumeLayout(false);
                this.headerPanel.PerformLayout();
                ((System.ComponentModel.ISupportInitialize)(this.headerPictureBox)).EndInit();
                this.selectFilePanel.ResumeLayout(false);
                this.selectFilePanel.PerformLayout();
                ((System.ComponentModel.ISupportInitialize)(this.filePictureBox)).EndInit();
                this.footerPanel.ResumeLayout(false);
                this.progressPanel.ResumeLayout(false);
                this.progressPanel.PerformLayout();
                ((System.ComponentModel.ISupportInitialize)(this.importProgressPictureBox)).EndInit();
                this.ResumeLayout(false);
            }

        #endregion

        #region Private Variables

        /// <summary>
        /// container
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// form members
        /// </summary>
        private bool                isDirty                 = false;
        
        /// <summary>
        /// dialog members
        /// </summary>
        private Pages                               currentPage;

        /// <summary>
        /// import members
        /// </summary>
        private BookCollectionImport bookCollectionImport;

        #endregion

        #region Public Properties

            /// <summary>
            /// determines if data has been imported
            /// </summary>
            public bool IsDirty
            {
                get {return this.isDirty;}
            }

        #endregion

        #region Constructor / Destructor

            /// <summary>
            /// constructor
            /// </summary>
            public BookCollectionImportForm()
            {
                this.InitializeComponent();
                // Close sets the result itself: a result on the button would close the form first
                this.doneButton.DialogResult = DialogResult.None;
                this.Open();
            }

        #endregion

        #region General

            /// <summary>
            /// handles the back button being clicked
            /// </summary>
            private void backButton_Click(object sender, System.EventArgs e)
            {
                //
                // go to the previous page
                //
                this.LastPage();
            }

            /// <summary>
            /// handles the next button being clicked
            /// </summary>

            private void nextButton_Click(object sender, System.EventArgs e)
            {
                //
                // go to the next page
                //
                this.NextPage();
            }

            /// <summary>
            /// handles the done button being clicked
            /// </summary>
            private void doneButton_Click(object sender, System.EventArgs e)
            {
                //
                // close the form
                //
                this.Close();
            }

            /// <summary>
            /// handles user entering text in the import file controk
            /// </summary>
            private void importFileTextBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
            {
                //
                // disable use of anything but browse
                //
                e.Handled = true;
            }

            /// <summary>
            /// handles browse button for the import file being clicked
            /// </summary>
            private void browseFileButton_Click(object sender, System.EventArgs e)
            {
                this.OpenImportFile();
            }

            /// <summary>
            /// handles the assign to collection option being changed
            /// </summary>
            private void assignToCollectionCheckBox_CheckedChanged(object sender, System.EventArgs e)
            {
                this.collectionListComboBox.Enabled = this.assignToCollectionCheckBox.Checked;
            }

            /// <summary>
            /// opens the form
            /// </summary>

            private void Open()
            {
                try
                {
                    //
                    // show hourglass
                    //
                    UI.ShowBusy(true);
                    //
                    // initialize the dialog
                    //
                    this.Text = "Import Data From Book Collection";

                    //
                    // create and initialize objects
                    //
                    
                    this.bookCollectionImport = new BookCollectionImport();

                    //
                    // initialize controls
                    //
                    UI.BindToControl(this.bookCollectionImport.ListOfCollections, "Name", "ID", null, string.Empty, this.collectionListComboBox);

                    //
                    // hideshow panels
                    //
                    this.selectFilePanel.Visible = false;
                    this.selectFilePanel.Dock = DockStyle.Fill;
                    this.progressPanel.Visible = false;
                    this.progressPanel.Dock = DockStyle.Fill;

                    //
                    // initial state
                    //
                    this.isDirty = false;
                    this.currentPage = BookCollectionImportForm.Pages.SelectFile;
                    //
                    // display the initial page
                    //
                    this.ShowPage();
                }
                finally
                {
                    //
                    // restore cursor
                    //
                    UI.ShowBusy(false);
                }
            }

            /// <summary>
            /// goes to the last page
            /// </summary>

            private void LastPage()
            {
                //
                // the page to import
                //
                if (this.currentPage == BookCollectionImportForm.Pages.Progress)
                    this.currentPage = BookCollectionImportForm.Pages.SelectFile;

                //
                // display the page
                //
                this.ShowPage();
            }


            /// <summary>
            /// goes to the next page
            /// </summary>
            private void NextPage()
            {
                //
                // move to the progress page and begin importing
                //
                if (this.currentPage == BookCollectionImportForm.Pages.SelectFile)
                {
                    if (!this.ValidatePage())
                        return;
                        
                    this.currentPage = BookCollectionImportForm.Pages.Progress;
                }

                //
                // display the page
                //
                this.ShowPage();
            }

            /// <summary>
            /// validates the current page
            /// </summary>
            private bool ValidatePage()
            {
                if (this.currentPage == BookCollectionImportForm.Pages.SelectFile)
                {
                    //
                    // an import file must be specified
                    //
                    if (this.importFileTextBox.Text == string.Empty)
                    {
                        UI.ShowErrorDialog(ERROR_IMPORTABLANK);
                        return false;
                    }
                }

                return true;
            }


            /// <summary>
            /// displays the current page
            /// </summary>
            private void ShowPage()
            {
                //
                // leave page
                //
                this.selectFilePanel.Visible = false;
                this.progressPanel.Visible = false;

                //
                // do page specific actions
                //
                this.doneButton.Text = BUTTON_CANCEL;

                //
                // show the file selection page
                //
                if (this.currentPage == BookCollectionImportForm.Pages.SelectFile)
                {
                    //
                    // enable or disable controls
                    //
                    this.backButton.Enabled = false;
                    this.nextButton.Enabled = true;
                    this.doneButton.Enabled = true;

                    //
                    // default to the installed database file
                    //
                    if (this.importFileTextBox.Text == string.Empty)
                        this.importFileTextBox.Text = this.bookCollectionImport.GetBookCollectiomPathFromRegistry();

                    this.selectFilePanel.Visible = true;
                }
                //
                // import progress page
                //
                else if (this.currentPage == BookCollectionImportForm.Pages.Progress)
                {
                    //
                    // enable or disable controls
                    //
                    this.backButton.Enabled = true;
                    this.nextButton.Enabled = false;
                    this.doneButton.Enabled = true;
                    this.logFile1label.Visible = false;
                    this.logFile2label.Visible = false;
                    this.progressPanel.Visible = true;

                    //
                    // do the importing
                    //
                    this.Import();
                }
            }

            /// <summary>
            /// closes the form
            /// </summary>
            private void Close()
            {
                //
                // successful completion
                //
                if (currentPage == BookCollectionImportForm.Pages.Progress && !this.bookCollectionImport.IsImporting && this.doneButton.Text == BookCollectionImportForm.BUTTON_FINISH)
                {
                    this.DialogResult = DialogResult.OK;
                }
                //
                // quit with warning
                //
                else if (!this.bookCollectionImport.IsImporting)
                {
                    //
                    // warn user about leaving
                    //
                    if (UI.ShowQueryDialog(BookCollectionImportForm.QUERY_QUIT) == DialogResult.Yes)
                        this.DialogResult = DialogResult.OK;
                    else
                        this.DialogResult = DialogResult.None;
                }
                //
                // cancel while importing
                //
                else if (this.bookCollectionImport.IsImporting)
                {
                    //
                    // cancel current import
                    //
                    if (UI.ShowQueryDialog(BookCollectionImportForm.QUERY_CANCEL) == DialogResult.Yes)
                    {
                        this.bookCollectionImport.IsCancelled = true;
                        this.DialogResult = DialogResult.None;
                    }
                }
            }

            /// <summary>
            /// opens the import file
            /// </summary>
            private void OpenImportFile()
            {
                if (this.openFileDialog.ShowDialog() == DialogResult.OK)
                    this.importFileTextBox.Text = this.openFileDialog.FileName;
            }



        #endregion

        #region Import

        /// <summary>
        /// Import
        /// </summary>
        private void Import()
        {
            //
            // ensure that the controls are updated
            //
            Application.DoEvents();

            try
            {
                //
                // register for import progress notification
                //
                bookCollectionImport.OnItemImported += new BookCollectionImport.OnItemImportedDelegate(this.OnItemImported);

                //
                // pass parameters to importer
                //
                bookCollectionImport.ImportFilename = this.importFileTextBox.Text;
                bookCollectionImport.EmptyDatabase  = this.emptyDatabaseCheckBox.Checked;

                //
                // disable back button to prevent import from being restarted
                //
                this.backButton.Enabled = false;

                //
                // ensure that no logs are associated with importing
                //
                this.logFile1label.Visible = false;
                this.logFile2label.Visible = false;

                //
                // connect to the import file
                //
                StringList lsErrors = new StringList();
                if (!bookCollectionImport.TestConnection(ref lsErrors))
                {
                    //
                    // if there were errors show them
                    //
                    if (lsErrors.Count() > 0)
                    {
                        //
                        // show log edits
                        //
                        this.logFile1label.Visible = true;
                        this.logFile2label.Visible = true;
                        this.logFile2label.Text = lsErrors.ToString();

                        //
                        // enable back button
                        //
                        this.importProgress1Label.Text = TEXT_IMPORTCANCELLED;
                        this.backButton.Enabled = true;

                        return;
                    }
                }

                //
                // Collection to add to, if any
                //
                if (assignToCollectionCheckBox.Checked && collectionListComboBox.SelectedItem != null)
                {
                    DataRowView collection = (DataRowView)collectionListComboBox.SelectedItem;
                    bookCollectionImport.CollectionID = Convert.ToInt32(collection["ID"]);
                }
                else
                    bookCollectionImport.CollectionID = -1;

                //
                // run the import
                //
                bookCollectionImport.Import(ref lsErrors);

                //
                // reset progress bar
                //
                this.progressBar.Value = 0;

                //
                // show the outcome of the import
                //
                if (bookCollectionImport.IsCancelled)
                {
                    this.importProgress1Label.Text = TEXT_IMPORTCANCELLED;
                    this.backButton.Enabled = true;
                    this.doneButton.Enabled = true;
                }
                else
                {
                    this.importProgress1Label.Text = TEXT_IMPORTCOPMLETE;
                    this.doneButton.Text = BUTTON_FINISH;
                }
                this.importProgress2Label.Text = string.Empty;

                if (bookCollectionImport.IsDebug)
                {
                    using(MessageForm message = new MessageForm())
                    {
                        message.Message = this.bookCollectionImport.DebugOutput.Text;
                        message.ShowDialog();
                    }
                }

                isDirty = true;

            }
            finally
            {
                //
                // unregister for import progress notification
                //
                this.bookCollectionImport.OnItemImported -= new BookCollectionImport.OnItemImportedDelegate(this.OnItemImported);

            }
        }


        #endregion

        #region Import Progress

        /// <summary>
        /// receives import notification from the importer
        /// </summary>
        private void OnItemImported(string title, string status, int progress)
        {
            //
            // ensure that the controls are updated
            //
            Application.DoEvents();
            //
            // update information and progress controles
            //
            this.importProgress1Label.Text  = status;
            this.importProgress2Label.Text  = title;
            this.progressBar.Value          = progress;

        }


        #endregion


        #region Controls

            private Janus.Windows.EditControls.UIButton browseFileButton;
            private System.Windows.Forms.Button backButton;
            private System.Windows.Forms.Button doneButton;
            private System.Windows.Forms.Button nextButton;
            private System.Windows.Forms.CheckBox emptyDatabaseCheckBox;
            private System.Windows.Forms.ComboBox collectionListComboBox;
            private System.Windows.Forms.Label browswImportFileLabel;
            private System.Windows.Forms.Label div2Label;
            private System.Windows.Forms.Label divLabel;
            private System.Windows.Forms.Label emptyDatabase1Label;
            private System.Windows.Forms.Label emptyDatabase2Label;
            private System.Windows.Forms.Label header1Label;
            private System.Windows.Forms.Label header2Label;
            private System.Windows.Forms.Label importProgress1Label;
            private System.Windows.Forms.Label importProgress2Label;
            private System.Windows.Forms.Label item2Label;
            private System.Windows.Forms.Label itemFooter1Label;
            private System.Windows.Forms.Label itemFooter2Label;
            private System.Windows.Forms.Label itemFooter3Label;
            private System.Windows.Forms.Label itemLabel;
            private System.Windows.Forms.Label label1;
            private System.Windows.Forms.Label logFile1label;
            private System.Windows.Forms.Label logFile2label;
            private System.Windows.Forms.OpenFileDialog openFileDialog;
            private System.Windows.Forms.Panel footerPanel;
            private System.Windows.Forms.Panel headerPanel;
            private System.Windows.Forms.Panel progressPanel;
            private System.Windows.Forms.Panel selectFilePanel;
            private System.Windows.Forms.ProgressBar progressBar;
            private System.Windows.Forms.TextBox importFileTextBox;
            private System.Windows.Forms.PictureBox filePictureBox;
            private System.Windows.Forms.PictureBox headerPictureBox;
            private System.Windows.Forms.PictureBox importProgressPictureBox;
            private System.Windows.Forms.CheckBox assignToCollectionCheckBox;

        #endregion


    }
}
