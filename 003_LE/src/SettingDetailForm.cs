/*
 * Lets the user view and change collection-wide values in Setting.Global and per-user values in
 * Setting.User through a seven-tab modal dialog. The constructor builds the controls, then
 * Initialize loads them, mostly by binding each control to a named setting field through
 * UI.BindToControl. Radio-button pairs, the shared folder path and the CD drive letter are not
 * bound: they are set by hand and copied back in Save. Checkbox handlers enable or disable the
 * controls that depend on them, and Initialize calls each handler once after loading so the
 * enabled state matches the stored values. Some buttons open sub-dialogs that write lists straight
 * into Setting.Global. OK runs Save, which validates and keeps the dialog open on errors, while
 * Cancel calls Cancel on both setting objects.
 */
using System;
using System.IO;
using System.ServiceModel;
using System.ServiceProcess;
using System.Security.Principal;
using System.Windows.Forms;

namespace LE
{
	/// <summary>
	/// Dialog for editing the global and user settings of the application.
	/// </summary>
	public class SettingDetailForm : Form
	{
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.Button OKButton;
		private System.Windows.Forms.TabControl tabControl;
		private System.Windows.Forms.TabPage editingTabPage;
		private System.Windows.Forms.CheckBox useSpellCheckingCheckBox;
		private System.Windows.Forms.Label editingHeaderLabel;
		private System.Windows.Forms.TabPage documentsTabPage;
		private System.Windows.Forms.Label documentsHeaderLabel;
		private System.Windows.Forms.Label sharedFolderPathLabel;
		private System.Windows.Forms.TextBox sharedFolderPathTextBox;
		private Janus.Windows.EditControls.UIButton browseSharedFolderPathButton;
		private System.Windows.Forms.ToolTip toolTip;
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog;
		private System.Windows.Forms.Label sharedFolderPath2Label;
		private System.Windows.Forms.Button openMediaFolderButton;
		private System.Windows.Forms.CheckBox shiftArticlesCheckBox;
		private System.Windows.Forms.TextBox articlesTextBox;
		private System.Windows.Forms.Label shiftArticlesLabel;
		private Janus.Windows.EditControls.UIButton editArticlesButton;
        private System.Windows.Forms.CheckBox capitalizeItemCheckBox;
        private System.Windows.Forms.RadioButton titleCaseCapitalizationradioButton;
        private System.Windows.Forms.RadioButton simpleCapitalizationRadioButton;
        private System.Windows.Forms.Label titleCaseLabel;
        private System.Windows.Forms.Label simpleLabel;
        private System.Windows.Forms.Button accessionNumbersButton;
        private System.Windows.Forms.CheckBox autoGenerateNumbersCheckBox;
        private System.Windows.Forms.TabPage devicesTabPage;
        private System.Windows.Forms.Label devicesHeaderLabel;
        private System.Windows.Forms.CheckBox convertBarcodesCheckBox;
        private System.Windows.Forms.Label barcodeLabel;
        private System.Windows.Forms.PictureBox documentsPictureBox;
        private System.Windows.Forms.PictureBox editingPictureBox;
        private System.Windows.Forms.PictureBox devicesPictureBox;
		private System.Windows.Forms.TabPage libraryTabPage;
        private System.Windows.Forms.Button editHolidaysButton;
        private System.Windows.Forms.Label holidayLabel;
        private System.Windows.Forms.Label holidayHeaderLabel;
        private Keyoti.RapidSpell.RapidSpellAsYouType rapidSpell;
		private System.Windows.Forms.TabPage internetTabPage;
		private System.Windows.Forms.PictureBox internetPictureBox;
		private System.Windows.Forms.Label proxyServerLabel;
		private System.Windows.Forms.Label internetHeaderLabel;
		private System.Windows.Forms.TextBox proxyServerTextBox;
		private System.Windows.Forms.Label authenticationLabel;
		private System.Windows.Forms.NumericUpDown proxyPortNumericUpDown;
		private System.Windows.Forms.Label proxyPortLabel;
		private System.Windows.Forms.RadioButton useDefaultProxyCredentialsRadioButton;
		private System.Windows.Forms.TextBox proxyPasswordTextBox;
		private System.Windows.Forms.Label proxyPasswordLabel;
		private System.Windows.Forms.TextBox proxyUsernameTextBox;
		private System.Windows.Forms.Label proxyUsernameLabel;
		private System.Windows.Forms.RadioButton useCustomProxyCredentialsRadioButton;
		private System.Windows.Forms.CheckBox userProxyServerCheckBox;
		private System.Windows.Forms.Button editAddressButton;
		private System.Windows.Forms.Label addressHeaderLabel;
		private System.Windows.Forms.Label addressLabel;
		private System.Windows.Forms.TabPage mailTabPage;
		private System.Windows.Forms.PictureBox mailPictureBox;
		private System.Windows.Forms.Label emailPasswordLabel;
		private System.Windows.Forms.Label emailUsernameLabel;
		private System.Windows.Forms.Label SMTPHostLabel;
		private System.Windows.Forms.Label emailLabel;
		private System.Windows.Forms.Label emailPortLabel;
		private System.Windows.Forms.NumericUpDown emailPortNumericUpDown;
		private System.Windows.Forms.CheckBox emailUseSSLCheckBox;
		private System.Windows.Forms.CheckBox userEmailSettingsCheckBox;
		private System.Windows.Forms.TextBox emailUsernameTextBox;
		private System.Windows.Forms.TextBox emailAddressTextBox;
		private System.Windows.Forms.TextBox SMTPTextBox;
		private System.Windows.Forms.TextBox emailPasswordTextBox;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TabPage generalTabPage;
		private Keyoti.RapidSpell.AYTTextBox nameTextBox;
		private System.Windows.Forms.Label libraryNameLabel;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.PictureBox pictureBox1;
		private EditBoxControl keywordsTextBox;
		private System.Windows.Forms.Label keywordsLabel;
		private System.Windows.Forms.Label keywords2Label;
		private System.Windows.Forms.Label profileLabel;
		private System.Windows.Forms.RadioButton privateLibraryRadioButton;
		private System.Windows.Forms.Label profile2label;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.RadioButton publicLibraryRadioButton;
		private System.Windows.Forms.PictureBox libraryPictureBox;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Button openPersonalFolderButton;
		private System.Windows.Forms.Label personalFolderPath2Label;
		private System.Windows.Forms.Label personalFolderPathLabel;
		private Janus.Windows.EditControls.UIButton browseCDDriveLetterButton;
		private System.Windows.Forms.Label CDRomDrive1Label;
		private System.Windows.Forms.Label CDRomDrive2Label;
		private System.Windows.Forms.Label CDRomDrive3Label;
		private System.Windows.Forms.TextBox CDDriveLetterTextBox;
		private const string TEXT_ARTISTNUMBERHELPTOPIC = "AutomaticArtistIndexNumbering.html";
		private System.Windows.Forms.CheckBox autoGenerateIndexsForArtistsCheckBox;
		private System.Windows.Forms.Label indexOrderLabel;
        private System.Windows.Forms.HelpProvider helpProvider1;
		/// <summary>
		/// Help page name passed to Helper.OpenHelpTopic by the Help button.
		/// </summary>
		private const string TEXT_HELPTOPIC = "Overview9.html";
		private System.Windows.Forms.Button helpButton;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Label label1;
		private Janus.Windows.EditControls.UIButton editCapitalsExceptionsButton;
		private System.Windows.Forms.TextBox capitalsExceptionsTextBox;
		private System.Windows.Forms.CheckBox hideTabsForCopiesCheckBox;
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Label copiesLabel;
		private System.Windows.Forms.Label expandCategoriesLabel;
		private System.Windows.Forms.CheckBox expandCategoriesForItemsCheckBox;

		/// <summary>
		/// Disposes the designer container and then clears the form's data bindings before the base
		/// class runs its own disposal.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && ( components != null ) )
			{
				components.Dispose();
			}

			// Runs on every Dispose call, whether disposing is true or false, so the bindings made
			// in Initialize are cleared for both paths.
			UI.ClearDataBindings(this);
			
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SettingDetailForm));
            Keyoti.RapidSpell.RapidSpellChecker rapidSpellChecker1 = new Keyoti.RapidSpell.RapidSpellChecker();
            this.cancelButton = new System.Windows.Forms.Button();
            this.OKButton = new System.Windows.Forms.Button();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.generalTabPage = new System.Windows.Forms.TabPage();
            this.label4 = new System.Windows.Forms.Label();
            this.publicLibraryRadioButton = new System.Windows.Forms.RadioButton();
            this.profile2label = new System.Windows.Forms.Label();
            this.profileLabel = new System.Windows.Forms.Label();
            this.privateLibraryRadioButton = new System.Windows.Forms.RadioButton();
            this.keywords2Label = new System.Windows.Forms.Label();
            this.keywordsTextBox = new LE.EditBoxControl();
            this.keywordsLabel = new System.Windows.Forms.Label();
            this.nameTextBox = new Keyoti.RapidSpell.AYTTextBox();
            this.libraryNameLabel = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            this.libraryTabPage = new System.Windows.Forms.TabPage();
            this.label5 = new System.Windows.Forms.Label();
            this.libraryPictureBox = new System.Windows.Forms.PictureBox();
            this.addressLabel = new System.Windows.Forms.Label();
            this.addressHeaderLabel = new System.Windows.Forms.Label();
            this.editAddressButton = new System.Windows.Forms.Button();
            this.holidayHeaderLabel = new System.Windows.Forms.Label();
            this.holidayLabel = new System.Windows.Forms.Label();
            this.editHolidaysButton = new System.Windows.Forms.Button();
            this.editingTabPage = new System.Windows.Forms.TabPage();
            this.expandCategoriesLabel = new System.Windows.Forms.Label();
            this.expandCategoriesForItemsCheckBox = new System.Windows.Forms.CheckBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.copiesLabel = new System.Windows.Forms.Label();
            this.hideTabsForCopiesCheckBox = new System.Windows.Forms.CheckBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.editCapitalsExceptionsButton = new Janus.Windows.EditControls.UIButton();
            this.capitalsExceptionsTextBox = new System.Windows.Forms.TextBox();
            this.indexOrderLabel = new System.Windows.Forms.Label();
            this.autoGenerateIndexsForArtistsCheckBox = new System.Windows.Forms.CheckBox();
            this.editingPictureBox = new System.Windows.Forms.PictureBox();
            this.autoGenerateNumbersCheckBox = new System.Windows.Forms.CheckBox();
            this.accessionNumbersButton = new System.Windows.Forms.Button();
            this.titleCaseLabel = new System.Windows.Forms.Label();
            this.simpleLabel = new System.Windows.Forms.Label();
            this.titleCaseCapitalizationradioButton = new System.Windows.Forms.RadioButton();
            this.simpleCapitalizationRadioButton = new System.Windows.Forms.RadioButton();
            this.capitalizeItemCheckBox = new System.Windows.Forms.CheckBox();
            this.shiftArticlesLabel = new System.Windows.Forms.Label();
            this.editArticlesButton = new Janus.Windows.EditControls.UIButton();
            this.shiftArticlesCheckBox = new System.Windows.Forms.CheckBox();
            this.articlesTextBox = new System.Windows.Forms.TextBox();
            this.editingHeaderLabel = new System.Windows.Forms.Label();
            this.useSpellCheckingCheckBox = new System.Windows.Forms.CheckBox();
            this.documentsTabPage = new System.Windows.Forms.TabPage();
            this.openPersonalFolderButton = new System.Windows.Forms.Button();
            this.personalFolderPath2Label = new System.Windows.Forms.Label();
            this.personalFolderPathLabel = new System.Windows.Forms.Label();
            this.documentsPictureBox = new System.Windows.Forms.PictureBox();
            this.openMediaFolderButton = new System.Windows.Forms.Button();
            this.sharedFolderPath2Label = new System.Windows.Forms.Label();
            this.browseSharedFolderPathButton = new Janus.Windows.EditControls.UIButton();
            this.sharedFolderPathLabel = new System.Windows.Forms.Label();
            this.sharedFolderPathTextBox = new System.Windows.Forms.TextBox();
            this.documentsHeaderLabel = new System.Windows.Forms.Label();
            this.devicesTabPage = new System.Windows.Forms.TabPage();
            this.CDRomDrive3Label = new System.Windows.Forms.Label();
            this.CDDriveLetterTextBox = new System.Windows.Forms.TextBox();
            this.CDRomDrive2Label = new System.Windows.Forms.Label();
            this.browseCDDriveLetterButton = new Janus.Windows.EditControls.UIButton();
            this.CDRomDrive1Label = new System.Windows.Forms.Label();
            this.devicesPictureBox = new System.Windows.Forms.PictureBox();
            this.convertBarcodesCheckBox = new System.Windows.Forms.CheckBox();
            this.barcodeLabel = new System.Windows.Forms.Label();
            this.devicesHeaderLabel = new System.Windows.Forms.Label();
            this.internetTabPage = new System.Windows.Forms.TabPage();
            this.userProxyServerCheckBox = new System.Windows.Forms.CheckBox();
            this.proxyPasswordTextBox = new System.Windows.Forms.TextBox();
            this.proxyPasswordLabel = new System.Windows.Forms.Label();
            this.proxyUsernameTextBox = new System.Windows.Forms.TextBox();
            this.proxyUsernameLabel = new System.Windows.Forms.Label();
            this.useCustomProxyCredentialsRadioButton = new System.Windows.Forms.RadioButton();
            this.useDefaultProxyCredentialsRadioButton = new System.Windows.Forms.RadioButton();
            this.authenticationLabel = new System.Windows.Forms.Label();
            this.proxyPortNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.proxyPortLabel = new System.Windows.Forms.Label();
            this.proxyServerTextBox = new System.Windows.Forms.TextBox();
            this.proxyServerLabel = new System.Windows.Forms.Label();
            this.internetHeaderLabel = new System.Windows.Forms.Label();
            this.internetPictureBox = new System.Windows.Forms.PictureBox();
            this.mailTabPage = new System.Windows.Forms.TabPage();
            this.label3 = new System.Windows.Forms.Label();
            this.emailPasswordTextBox = new System.Windows.Forms.TextBox();
            this.emailUsernameTextBox = new System.Windows.Forms.TextBox();
            this.emailAddressTextBox = new System.Windows.Forms.TextBox();
            this.SMTPTextBox = new System.Windows.Forms.TextBox();
            this.userEmailSettingsCheckBox = new System.Windows.Forms.CheckBox();
            this.emailUseSSLCheckBox = new System.Windows.Forms.CheckBox();
            this.emailPortLabel = new System.Windows.Forms.Label();
            this.emailPortNumericUpDown = new System.Windows.Forms.NumericUpDown();
            this.emailLabel = new System.Windows.Forms.Label();
            this.emailPasswordLabel = new System.Windows.Forms.Label();
            this.emailUsernameLabel = new System.Windows.Forms.Label();
            this.SMTPHostLabel = new System.Windows.Forms.Label();
            this.mailPictureBox = new System.Windows.Forms.PictureBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.folderBrowserDialog = new System.Windows.Forms.FolderBrowserDialog();
            this.rapidSpell = new Keyoti.RapidSpell.RapidSpellAsYouType(this.components);
            this.helpProvider1 = new System.Windows.Forms.HelpProvider();
            this.helpButton = new System.Windows.Forms.Button();
            this.tabControl.SuspendLayout();
            this.generalTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.libraryTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.libraryPictureBox)).BeginInit();
            this.editingTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.editingPictureBox)).BeginInit();
            this.documentsTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.documentsPictureBox)).BeginInit();
            this.devicesTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.devicesPictureBox)).BeginInit();
            this.internetTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.proxyPortNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.internetPictureBox)).BeginInit();
            this.mailTabPage.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.emailPortNumericUpDown)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.mailPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // cancelButton
            // 
            this.cancelButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cancelButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.cancelButton.Location = new System.Drawing.Point(357, 392);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 25);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
            // 
            // OKButton
            // 
            this.OKButton.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.OKButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.OKButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.OKButton.Location = new System.Drawing.Point(276, 392);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(75, 25);
            this.OKButton.TabIndex = 1;
            this.OKButton.Text = "OK";
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.generalTabPage);
            this.tabControl.Controls.Add(this.libraryTabPage);
            this.tabControl.Controls.Add(this.editingTabPage);
            this.tabControl.Controls.Add(this.documentsTabPage);
            this.tabControl.Controls.Add(this.devicesTabPage);
            this.tabControl.Controls.Add(this.internetTabPage);
            this.tabControl.Controls.Add(this.mailTabPage);
            this.tabControl.Location = new System.Drawing.Point(16, 16);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(418, 369);
            this.tabControl.TabIndex = 0;
            // 
            // generalTabPage
            // 
            this.generalTabPage.Controls.Add(this.label4);
            this.generalTabPage.Controls.Add(this.publicLibraryRadioButton);
            this.generalTabPage.Controls.Add(this.profile2label);
            this.generalTabPage.Controls.Add(this.profileLabel);
            this.generalTabPage.Controls.Add(this.privateLibraryRadioButton);
            this.generalTabPage.Controls.Add(this.keywords2Label);
            this.generalTabPage.Controls.Add(this.keywordsTextBox);
            this.generalTabPage.Controls.Add(this.keywordsLabel);
            this.generalTabPage.Controls.Add(this.nameTextBox);
            this.generalTabPage.Controls.Add(this.libraryNameLabel);
            this.generalTabPage.Controls.Add(this.label2);
            this.generalTabPage.Controls.Add(this.pictureBox1);
            this.generalTabPage.Location = new System.Drawing.Point(4, 22);
            this.generalTabPage.Name = "generalTabPage";
            this.generalTabPage.Size = new System.Drawing.Size(410, 343);
            this.generalTabPage.TabIndex = 6;
            this.generalTabPage.Text = "General";
            this.generalTabPage.UseVisualStyleBackColor = true;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label4.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label4.Location = new System.Drawing.Point(75, 273);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(262, 13);
            this.label4.TabIndex = 125;
            this.label4.Text = "(User && loan mangement features required.)";
            // 
            // publicLibraryRadioButton
            // 
            this.publicLibraryRadioButton.AutoSize = true;
            this.publicLibraryRadioButton.Location = new System.Drawing.Point(59, 255);
            this.publicLibraryRadioButton.Name = "publicLibraryRadioButton";
            this.publicLibraryRadioButton.Size = new System.Drawing.Size(170, 17);
            this.publicLibraryRadioButton.TabIndex = 3;
            this.publicLibraryRadioButton.TabStop = true;
            this.publicLibraryRadioButton.Text = "This is a public collection.";
            this.publicLibraryRadioButton.UseVisualStyleBackColor = true;
            // 
            // profile2label
            // 
            this.profile2label.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.profile2label.Location = new System.Drawing.Point(57, 200);
            this.profile2label.Name = "profile2label";
            this.profile2label.Size = new System.Drawing.Size(322, 29);
            this.profile2label.TabIndex = 123;
            this.profile2label.Text = "Chooisng a option will optimize the software with only those features relevant to" +
                " your profile.";
            // 
            // profileLabel
            // 
            this.profileLabel.AutoSize = true;
            this.profileLabel.BackColor = System.Drawing.Color.Transparent;
            this.profileLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.profileLabel.Location = new System.Drawing.Point(57, 185);
            this.profileLabel.Name = "profileLabel";
            this.profileLabel.Size = new System.Drawing.Size(54, 13);
            this.profileLabel.TabIndex = 122;
            this.profileLabel.Text = "Profile:";
            // 
            // privateLibraryRadioButton
            // 
            this.privateLibraryRadioButton.AutoSize = true;
            this.privateLibraryRadioButton.Location = new System.Drawing.Point(59, 230);
            this.privateLibraryRadioButton.Name = "privateLibraryRadioButton";
            this.privateLibraryRadioButton.Size = new System.Drawing.Size(177, 17);
            this.privateLibraryRadioButton.TabIndex = 2;
            this.privateLibraryRadioButton.TabStop = true;
            this.privateLibraryRadioButton.Text = "This is a private collection.";
            this.privateLibraryRadioButton.UseVisualStyleBackColor = true;
            // 
            // keywords2Label
            // 
            this.keywords2Label.AutoSize = true;
            this.keywords2Label.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.keywords2Label.Location = new System.Drawing.Point(57, 125);
            this.keywords2Label.Name = "keywords2Label";
            this.keywords2Label.Size = new System.Drawing.Size(308, 13);
            this.keywords2Label.TabIndex = 120;
            this.keywords2Label.Text = "Define the main categories && interests of the library.";
            // 
            // keywordsTextBox
            // 
            this.keywordsTextBox.AllowBrowsing = true;
            this.keywordsTextBox.AllowEditing = false;
            this.keywordsTextBox.BackColor = System.Drawing.Color.Transparent;
            this.keywordsTextBox.Disabled = false;
            this.keywordsTextBox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(204)));
            this.keywordsTextBox.IsDesigning = false;
            this.keywordsTextBox.Location = new System.Drawing.Point(57, 143);
            this.keywordsTextBox.Name = "keywordsTextBox";
            this.keywordsTextBox.ReadOnly = true;
            this.keywordsTextBox.Size = new System.Drawing.Size(326, 27);
            this.keywordsTextBox.TabIndex = 1;
            this.keywordsTextBox.OnButtonClickedEvent += new LE.EditBoxControl.OnButtonClickedDelegate(this.keywordsTextBox_OnButtonClickedEvent);
            // 
            // keywordsLabel
            // 
            this.keywordsLabel.AutoSize = true;
            this.keywordsLabel.BackColor = System.Drawing.Color.Transparent;
            this.keywordsLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.keywordsLabel.Location = new System.Drawing.Point(57, 108);
            this.keywordsLabel.Name = "keywordsLabel";
            this.keywordsLabel.Size = new System.Drawing.Size(74, 13);
            this.keywordsLabel.TabIndex = 119;
            this.keywordsLabel.Text = "Keywords:";
            // 
            // nameTextBox
            // 
            this.nameTextBox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.nameTextBox.Location = new System.Drawing.Point(60, 74);
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.ShowCutCopyPasteContextMenu = true;
            this.nameTextBox.Size = new System.Drawing.Size(319, 21);
            this.nameTextBox.TabIndex = 0;
            // 
            // libraryNameLabel
            // 
            this.libraryNameLabel.AutoSize = true;
            this.libraryNameLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.libraryNameLabel.Location = new System.Drawing.Point(57, 56);
            this.libraryNameLabel.Name = "libraryNameLabel";
            this.libraryNameLabel.Size = new System.Drawing.Size(45, 13);
            this.libraryNameLabel.TabIndex = 18;
            this.libraryNameLabel.Text = "Name:";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(57, 16);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(308, 26);
            this.label2.TabIndex = 15;
            this.label2.Text = "Use the fields below to customize the details of this library.";
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = ((System.Drawing.Image)(resources.GetObject("pictureBox1.Image")));
            this.pictureBox1.Location = new System.Drawing.Point(16, 16);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(32, 32);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.pictureBox1.TabIndex = 13;
            this.pictureBox1.TabStop = false;
            // 
            // libraryTabPage
            // 
            this.libraryTabPage.Controls.Add(this.label5);
            this.libraryTabPage.Controls.Add(this.libraryPictureBox);
            this.libraryTabPage.Controls.Add(this.addressLabel);
            this.libraryTabPage.Controls.Add(this.addressHeaderLabel);
            this.libraryTabPage.Controls.Add(this.editAddressButton);
            this.libraryTabPage.Controls.Add(this.holidayHeaderLabel);
            this.libraryTabPage.Controls.Add(this.holidayLabel);
            this.libraryTabPage.Controls.Add(this.editHolidaysButton);
            this.libraryTabPage.Location = new System.Drawing.Point(4, 22);
            this.libraryTabPage.Name = "libraryTabPage";
            this.libraryTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.libraryTabPage.Size = new System.Drawing.Size(410, 343);
            this.libraryTabPage.TabIndex = 3;
            this.libraryTabPage.Text = "Library";
            this.libraryTabPage.UseVisualStyleBackColor = true;
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(57, 16);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(318, 26);
            this.label5.TabIndex = 26;
            this.label5.Text = "Use the fields below to customize the details of this library.";
            // 
            // libraryPictureBox
            // 
            this.libraryPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("libraryPictureBox.Image")));
            this.libraryPictureBox.Location = new System.Drawing.Point(16, 16);
            this.libraryPictureBox.Name = "libraryPictureBox";
            this.libraryPictureBox.Size = new System.Drawing.Size(32, 32);
            this.libraryPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.libraryPictureBox.TabIndex = 25;
            this.libraryPictureBox.TabStop = false;
            // 
            // addressLabel
            // 
            this.addressLabel.Location = new System.Drawing.Point(56, 182);
            this.addressLabel.Name = "addressLabel";
            this.addressLabel.Size = new System.Drawing.Size(317, 15);
            this.addressLabel.TabIndex = 24;
            this.addressLabel.Text = "Correspondence address for library.";
            // 
            // addressHeaderLabel
            // 
            this.addressHeaderLabel.AutoSize = true;
            this.addressHeaderLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.addressHeaderLabel.Location = new System.Drawing.Point(57, 166);
            this.addressHeaderLabel.Name = "addressHeaderLabel";
            this.addressHeaderLabel.Size = new System.Drawing.Size(64, 13);
            this.addressHeaderLabel.TabIndex = 22;
            this.addressHeaderLabel.Text = "Address:";
            // 
            // editAddressButton
            // 
            this.editAddressButton.Location = new System.Drawing.Point(57, 203);
            this.editAddressButton.Name = "editAddressButton";
            this.editAddressButton.Size = new System.Drawing.Size(75, 23);
            this.editAddressButton.TabIndex = 21;
            this.editAddressButton.Text = "Address";
            this.editAddressButton.UseVisualStyleBackColor = true;
            this.editAddressButton.Click += new System.EventHandler(this.editAddressButton_Click);
            // 
            // holidayHeaderLabel
            // 
            this.holidayHeaderLabel.AutoSize = true;
            this.holidayHeaderLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.holidayHeaderLabel.Location = new System.Drawing.Point(57, 63);
            this.holidayHeaderLabel.Name = "holidayHeaderLabel";
            this.holidayHeaderLabel.Size = new System.Drawing.Size(67, 13);
            this.holidayHeaderLabel.TabIndex = 20;
            this.holidayHeaderLabel.Text = "Holidays:";
            // 
            // holidayLabel
            // 
            this.holidayLabel.Location = new System.Drawing.Point(56, 80);
            this.holidayLabel.Name = "holidayLabel";
            this.holidayLabel.Size = new System.Drawing.Size(317, 29);
            this.holidayLabel.TabIndex = 15;
            this.holidayLabel.Text = "Click to define the holidays for this library. These settings determine the calcu" +
                "lation of lending dates.";
            // 
            // editHolidaysButton
            // 
            this.editHolidaysButton.Location = new System.Drawing.Point(58, 117);
            this.editHolidaysButton.Name = "editHolidaysButton";
            this.editHolidaysButton.Size = new System.Drawing.Size(75, 23);
            this.editHolidaysButton.TabIndex = 1;
            this.editHolidaysButton.Text = "Holidays";
            this.editHolidaysButton.UseVisualStyleBackColor = true;
            this.editHolidaysButton.Click += new System.EventHandler(this.editHolidaysButton_Click);
            // 
            // editingTabPage
            // 
            this.editingTabPage.AutoScroll = true;
            this.editingTabPage.Controls.Add(this.expandCategoriesLabel);
            this.editingTabPage.Controls.Add(this.expandCategoriesForItemsCheckBox);
            this.editingTabPage.Controls.Add(this.panel1);
            this.editingTabPage.Controls.Add(this.copiesLabel);
            this.editingTabPage.Controls.Add(this.hideTabsForCopiesCheckBox);
            this.editingTabPage.Controls.Add(this.label6);
            this.editingTabPage.Controls.Add(this.label1);
            this.editingTabPage.Controls.Add(this.editCapitalsExceptionsButton);
            this.editingTabPage.Controls.Add(this.capitalsExceptionsTextBox);
            this.editingTabPage.Controls.Add(this.indexOrderLabel);
            this.editingTabPage.Controls.Add(this.autoGenerateIndexsForArtistsCheckBox);
            this.editingTabPage.Controls.Add(this.editingPictureBox);
            this.editingTabPage.Controls.Add(this.autoGenerateNumbersCheckBox);
            this.editingTabPage.Controls.Add(this.accessionNumbersButton);
            this.editingTabPage.Controls.Add(this.titleCaseLabel);
            this.editingTabPage.Controls.Add(this.simpleLabel);
            this.editingTabPage.Controls.Add(this.titleCaseCapitalizationradioButton);
            this.editingTabPage.Controls.Add(this.simpleCapitalizationRadioButton);
            this.editingTabPage.Controls.Add(this.capitalizeItemCheckBox);
            this.editingTabPage.Controls.Add(this.shiftArticlesLabel);
            this.editingTabPage.Controls.Add(this.editArticlesButton);
            this.editingTabPage.Controls.Add(this.shiftArticlesCheckBox);
            this.editingTabPage.Controls.Add(this.articlesTextBox);
            this.editingTabPage.Controls.Add(this.editingHeaderLabel);
            this.editingTabPage.Controls.Add(this.useSpellCheckingCheckBox);
            this.editingTabPage.Location = new System.Drawing.Point(4, 22);
            this.editingTabPage.Name = "editingTabPage";
            this.editingTabPage.Padding = new System.Windows.Forms.Padding(3);
            this.editingTabPage.Size = new System.Drawing.Size(410, 343);
            this.editingTabPage.TabIndex = 0;
            this.editingTabPage.Text = "Editing";
            this.editingTabPage.UseVisualStyleBackColor = true;
            // 
            // expandCategoriesLabel
            // 
            this.expandCategoriesLabel.AutoSize = true;
            this.expandCategoriesLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.expandCategoriesLabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.expandCategoriesLabel.Location = new System.Drawing.Point(76, 396);
            this.expandCategoriesLabel.Name = "expandCategoriesLabel";
            this.expandCategoriesLabel.Size = new System.Drawing.Size(271, 13);
            this.expandCategoriesLabel.TabIndex = 149;
            this.expandCategoriesLabel.Text = "List the full hierarchy of names for categories.";
            // 
            // expandCategoriesForItemsCheckBox
            // 
            this.expandCategoriesForItemsCheckBox.AutoSize = true;
            this.expandCategoriesForItemsCheckBox.Location = new System.Drawing.Point(60, 379);
            this.expandCategoriesForItemsCheckBox.Name = "expandCategoriesForItemsCheckBox";
            this.expandCategoriesForItemsCheckBox.Size = new System.Drawing.Size(273, 17);
            this.expandCategoriesForItemsCheckBox.TabIndex = 13;
            this.expandCategoriesForItemsCheckBox.Text = "Show expanded categories for items in list.";
            this.expandCategoriesForItemsCheckBox.UseVisualStyleBackColor = true;
            // 
            // panel1
            // 
            this.panel1.Location = new System.Drawing.Point(23, 414);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(353, 13);
            this.panel1.TabIndex = 147;
            // 
            // copiesLabel
            // 
            this.copiesLabel.AutoSize = true;
            this.copiesLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.copiesLabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.copiesLabel.Location = new System.Drawing.Point(77, 358);
            this.copiesLabel.Name = "copiesLabel";
            this.copiesLabel.Size = new System.Drawing.Size(269, 13);
            this.copiesLabel.TabIndex = 146;
            this.copiesLabel.Text = "Hide tabs with duplicate data fields for copies.";
            // 
            // hideTabsForCopiesCheckBox
            // 
            this.hideTabsForCopiesCheckBox.AutoSize = true;
            this.hideTabsForCopiesCheckBox.Location = new System.Drawing.Point(61, 341);
            this.hideTabsForCopiesCheckBox.Name = "hideTabsForCopiesCheckBox";
            this.hideTabsForCopiesCheckBox.Size = new System.Drawing.Size(225, 17);
            this.hideTabsForCopiesCheckBox.TabIndex = 12;
            this.hideTabsForCopiesCheckBox.Text = "Hide duplicate data for copy items.";
            this.hideTabsForCopiesCheckBox.UseVisualStyleBackColor = true;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.label6.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.label6.Location = new System.Drawing.Point(196, 219);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(186, 13);
            this.label6.TabIndex = 145;
            this.label6.Text = "(leave original alphabetic case)";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(77, 219);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(134, 14);
            this.label1.TabIndex = 144;
            this.label1.Text = "Except these words:";
            // 
            // editCapitalsExceptionsButton
            // 
            this.editCapitalsExceptionsButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.editCapitalsExceptionsButton.ButtonStyle = Janus.Windows.EditControls.ButtonStyle.NoBorders;
            this.editCapitalsExceptionsButton.Location = new System.Drawing.Point(358, 238);
            this.editCapitalsExceptionsButton.Name = "editCapitalsExceptionsButton";
            this.editCapitalsExceptionsButton.ShowFocusRectangle = false;
            this.editCapitalsExceptionsButton.Size = new System.Drawing.Size(21, 23);
            this.editCapitalsExceptionsButton.TabIndex = 8;
            this.editCapitalsExceptionsButton.ToolTipText = "Edit";
            this.editCapitalsExceptionsButton.Click += new System.EventHandler(this.editCapitalsExceptionsButton_Click);
            // 
            // capitalsExceptionsTextBox
            // 
            this.capitalsExceptionsTextBox.Location = new System.Drawing.Point(79, 239);
            this.capitalsExceptionsTextBox.Name = "capitalsExceptionsTextBox";
            this.capitalsExceptionsTextBox.ReadOnly = true;
            this.capitalsExceptionsTextBox.Size = new System.Drawing.Size(276, 21);
            this.capitalsExceptionsTextBox.TabIndex = 7;
            // 
            // indexOrderLabel
            // 
            this.indexOrderLabel.AutoSize = true;
            this.indexOrderLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.indexOrderLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.indexOrderLabel.ForeColor = System.Drawing.SystemColors.Desktop;
            this.indexOrderLabel.Location = new System.Drawing.Point(346, 315);
            this.indexOrderLabel.Name = "indexOrderLabel";
            this.indexOrderLabel.Size = new System.Drawing.Size(23, 13);
            this.indexOrderLabel.TabIndex = 141;
            this.indexOrderLabel.Text = "(?)";
            this.toolTip.SetToolTip(this.indexOrderLabel, "If this item has multiple artists, this number defines the order in which the ar" +
                    "tists\' names are listed on the main screen.");
            this.indexOrderLabel.Visible = false;
            this.indexOrderLabel.Click += new System.EventHandler(this.indexOrderLabel_Click);
            // 
            // autoGenerateIndexsForArtistsCheckBox
            // 
            this.autoGenerateIndexsForArtistsCheckBox.AutoSize = true;
            this.autoGenerateIndexsForArtistsCheckBox.Location = new System.Drawing.Point(61, 313);
            this.autoGenerateIndexsForArtistsCheckBox.Name = "autoGenerateIndexsForArtistsCheckBox";
            this.autoGenerateIndexsForArtistsCheckBox.Size = new System.Drawing.Size(291, 17);
            this.autoGenerateIndexsForArtistsCheckBox.TabIndex = 11;
            this.autoGenerateIndexsForArtistsCheckBox.Text = "Automatically assign index to artists for items.";
            this.autoGenerateIndexsForArtistsCheckBox.UseVisualStyleBackColor = true;
            // 
            // editingPictureBox
            // 
            this.editingPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("editingPictureBox.Image")));
            this.editingPictureBox.Location = new System.Drawing.Point(16, 16);
            this.editingPictureBox.Name = "editingPictureBox";
            this.editingPictureBox.Size = new System.Drawing.Size(32, 32);
            this.editingPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.editingPictureBox.TabIndex = 11;
            this.editingPictureBox.TabStop = false;
            // 
            // autoGenerateNumbersCheckBox
            // 
            this.autoGenerateNumbersCheckBox.Location = new System.Drawing.Point(62, 268);
            this.autoGenerateNumbersCheckBox.Name = "autoGenerateNumbersCheckBox";
            this.autoGenerateNumbersCheckBox.Size = new System.Drawing.Size(245, 38);
            this.autoGenerateNumbersCheckBox.TabIndex = 9;
            this.autoGenerateNumbersCheckBox.Text = "Automatically generate code numbers for items.";
            this.autoGenerateNumbersCheckBox.UseVisualStyleBackColor = true;
            this.autoGenerateNumbersCheckBox.CheckedChanged += new System.EventHandler(this.autoGenerateNumbersCheckBox_CheckedChanged);
            // 
            // accessionNumbersButton
            // 
            this.accessionNumbersButton.Location = new System.Drawing.Point(313, 276);
            this.accessionNumbersButton.Name = "accessionNumbersButton";
            this.accessionNumbersButton.Size = new System.Drawing.Size(69, 23);
            this.accessionNumbersButton.TabIndex = 10;
            this.accessionNumbersButton.Text = "Settings";
            this.accessionNumbersButton.UseVisualStyleBackColor = true;
            this.accessionNumbersButton.Click += new System.EventHandler(this.accessionNumbersButton_Click);
            // 
            // titleCaseLabel
            // 
            this.titleCaseLabel.AutoSize = true;
            this.titleCaseLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.titleCaseLabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.titleCaseLabel.Location = new System.Drawing.Point(165, 197);
            this.titleCaseLabel.Name = "titleCaseLabel";
            this.titleCaseLabel.Size = new System.Drawing.Size(164, 13);
            this.titleCaseLabel.TabIndex = 10;
            this.titleCaseLabel.Text = "e.g. \"An Atlas of the World\"";
            // 
            // simpleLabel
            // 
            this.simpleLabel.AutoSize = true;
            this.simpleLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.simpleLabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.simpleLabel.Location = new System.Drawing.Point(150, 173);
            this.simpleLabel.Name = "simpleLabel";
            this.simpleLabel.Size = new System.Drawing.Size(161, 13);
            this.simpleLabel.TabIndex = 9;
            this.simpleLabel.Text = "e.g. \"An atlas of the world\"";
            // 
            // titleCaseCapitalizationradioButton
            // 
            this.titleCaseCapitalizationradioButton.AutoSize = true;
            this.titleCaseCapitalizationradioButton.Location = new System.Drawing.Point(80, 195);
            this.titleCaseCapitalizationradioButton.Name = "titleCaseCapitalizationradioButton";
            this.titleCaseCapitalizationradioButton.Size = new System.Drawing.Size(91, 17);
            this.titleCaseCapitalizationradioButton.TabIndex = 6;
            this.titleCaseCapitalizationradioButton.TabStop = true;
            this.titleCaseCapitalizationradioButton.Text = "Title case...";
            this.titleCaseCapitalizationradioButton.UseVisualStyleBackColor = true;
            // 
            // simpleCapitalizationRadioButton
            // 
            this.simpleCapitalizationRadioButton.AutoSize = true;
            this.simpleCapitalizationRadioButton.Location = new System.Drawing.Point(80, 171);
            this.simpleCapitalizationRadioButton.Name = "simpleCapitalizationRadioButton";
            this.simpleCapitalizationRadioButton.Size = new System.Drawing.Size(76, 17);
            this.simpleCapitalizationRadioButton.TabIndex = 5;
            this.simpleCapitalizationRadioButton.TabStop = true;
            this.simpleCapitalizationRadioButton.Text = "Simple...";
            this.simpleCapitalizationRadioButton.UseVisualStyleBackColor = true;
            // 
            // capitalizeItemCheckBox
            // 
            this.capitalizeItemCheckBox.AutoSize = true;
            this.capitalizeItemCheckBox.Location = new System.Drawing.Point(61, 148);
            this.capitalizeItemCheckBox.Name = "capitalizeItemCheckBox";
            this.capitalizeItemCheckBox.Size = new System.Drawing.Size(147, 17);
            this.capitalizeItemCheckBox.TabIndex = 4;
            this.capitalizeItemCheckBox.Text = "Capitalize item titles:";
            this.capitalizeItemCheckBox.UseVisualStyleBackColor = true;
            this.capitalizeItemCheckBox.CheckedChanged += new System.EventHandler(this.capitalizeItemCheckBox_CheckedChanged);
            // 
            // shiftArticlesLabel
            // 
            this.shiftArticlesLabel.AutoSize = true;
            this.shiftArticlesLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.shiftArticlesLabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            this.shiftArticlesLabel.Location = new System.Drawing.Point(77, 99);
            this.shiftArticlesLabel.Name = "shiftArticlesLabel";
            this.shiftArticlesLabel.Size = new System.Drawing.Size(161, 13);
            this.shiftArticlesLabel.TabIndex = 5;
            this.shiftArticlesLabel.Text = "e.g. \"Tale of Two Cities, A\"";
            // 
            // editArticlesButton
            // 
            this.editArticlesButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.editArticlesButton.ButtonStyle = Janus.Windows.EditControls.ButtonStyle.NoBorders;
            this.editArticlesButton.Location = new System.Drawing.Point(358, 117);
            this.editArticlesButton.Name = "editArticlesButton";
            this.editArticlesButton.ShowFocusRectangle = false;
            this.editArticlesButton.Size = new System.Drawing.Size(21, 23);
            this.editArticlesButton.TabIndex = 3;
            this.editArticlesButton.ToolTipText = "Edit";
            this.editArticlesButton.Click += new System.EventHandler(this.editArticlesButton_Click);
            // 
            // shiftArticlesCheckBox
            // 
            this.shiftArticlesCheckBox.AutoSize = true;
            this.shiftArticlesCheckBox.Location = new System.Drawing.Point(60, 81);
            this.shiftArticlesCheckBox.Name = "shiftArticlesCheckBox";
            this.shiftArticlesCheckBox.Size = new System.Drawing.Size(232, 17);
            this.shiftArticlesCheckBox.TabIndex = 1;
            this.shiftArticlesCheckBox.Text = "Shift words to end of the item titles:";
            this.shiftArticlesCheckBox.UseVisualStyleBackColor = true;
            this.shiftArticlesCheckBox.CheckedChanged += new System.EventHandler(this.shiftArticlesCheckBox_CheckedChanged);
            // 
            // articlesTextBox
            // 
            this.articlesTextBox.Location = new System.Drawing.Point(79, 118);
            this.articlesTextBox.Name = "articlesTextBox";
            this.articlesTextBox.ReadOnly = true;
            this.articlesTextBox.Size = new System.Drawing.Size(276, 21);
            this.articlesTextBox.TabIndex = 2;
            // 
            // editingHeaderLabel
            // 
            this.editingHeaderLabel.Location = new System.Drawing.Point(57, 17);
            this.editingHeaderLabel.Name = "editingHeaderLabel";
            this.editingHeaderLabel.Size = new System.Drawing.Size(269, 26);
            this.editingHeaderLabel.TabIndex = 4;
            this.editingHeaderLabel.Text = "Use the fields below to customize the settings for the application.";
            // 
            // useSpellCheckingCheckBox
            // 
            this.useSpellCheckingCheckBox.AutoSize = true;
            this.useSpellCheckingCheckBox.Location = new System.Drawing.Point(61, 57);
            this.useSpellCheckingCheckBox.Name = "useSpellCheckingCheckBox";
            this.useSpellCheckingCheckBox.Size = new System.Drawing.Size(169, 17);
            this.useSpellCheckingCheckBox.TabIndex = 0;
            this.useSpellCheckingCheckBox.Text = "Use inline spell checking.";
            this.useSpellCheckingCheckBox.UseVisualStyleBackColor = true;
            // 
            // documentsTabPage
            // 
            this.documentsTabPage.Controls.Add(this.openPersonalFolderButton);
            this.documentsTabPage.Controls.Add(this.personalFolderPath2Label);
            this.documentsTabPage.Controls.Add(this.personalFolderPathLabel);
            this.documentsTabPage.Controls.Add(this.documentsPictureBox);
            this.documentsTabPage.Controls.Add(this.openMediaFolderButton);
            this.documentsTabPage.Controls.Add(this.sharedFolderPath2Label);
            this.documentsTabPage.Controls.Add(this.browseSharedFolderPathButton);
            this.documentsTabPage.Controls.Add(this.sharedFolderPathLabel);
            this.documentsTabPage.Controls.Add(this.sharedFolderPathTextBox);
            this.documentsTabPage.Controls.Add(this.documentsHeaderLabel);
            this.documentsTabPage.Location = new System.Drawing.Point(4, 22);
            this.documentsTabPage.Name = "documentsTabPage";
            this.documentsTabPage.Size = new System.Drawing.Size(410, 343);
            this.documentsTabPage.TabIndex = 1;
            this.documentsTabPage.Text = "Documents";
            this.documentsTabPage.UseVisualStyleBackColor = true;
            // 
            // openPersonalFolderButton
            // 
            this.openPersonalFolderButton.Location = new System.Drawing.Point(284, 252);
            this.openPersonalFolderButton.Name = "openPersonalFolderButton";
            this.openPersonalFolderButton.Size = new System.Drawing.Size(66, 25);
            this.openPersonalFolderButton.TabIndex = 3;
            this.openPersonalFolderButton.Text = "Browse";
            this.openPersonalFolderButton.UseVisualStyleBackColor = true;
            this.openPersonalFolderButton.Click += new System.EventHandler(this.openPersonalFolderButton_Click);
            // 
            // personalFolderPath2Label
            // 
            this.personalFolderPath2Label.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.personalFolderPath2Label.Location = new System.Drawing.Point(56, 221);
            this.personalFolderPath2Label.Name = "personalFolderPath2Label";
            this.personalFolderPath2Label.Size = new System.Drawing.Size(294, 26);
            this.personalFolderPath2Label.TabIndex = 14;
            this.personalFolderPath2Label.Text = "Your own settings and configuration choices are stored in this folder:";
            // 
            // personalFolderPathLabel
            // 
            this.personalFolderPathLabel.AutoSize = true;
            this.personalFolderPathLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.personalFolderPathLabel.Location = new System.Drawing.Point(56, 204);
            this.personalFolderPathLabel.Name = "personalFolderPathLabel";
            this.personalFolderPathLabel.Size = new System.Drawing.Size(125, 13);
            this.personalFolderPathLabel.TabIndex = 13;
            this.personalFolderPathLabel.Text = "Personal Settings:";
            // 
            // documentsPictureBox
            // 
            this.documentsPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("documentsPictureBox.Image")));
            this.documentsPictureBox.Location = new System.Drawing.Point(16, 16);
            this.documentsPictureBox.Name = "documentsPictureBox";
            this.documentsPictureBox.Size = new System.Drawing.Size(32, 32);
            this.documentsPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.documentsPictureBox.TabIndex = 12;
            this.documentsPictureBox.TabStop = false;
            // 
            // openMediaFolderButton
            // 
            this.openMediaFolderButton.Location = new System.Drawing.Point(284, 157);
            this.openMediaFolderButton.Name = "openMediaFolderButton";
            this.openMediaFolderButton.Size = new System.Drawing.Size(66, 25);
            this.openMediaFolderButton.TabIndex = 2;
            this.openMediaFolderButton.Text = "Browse";
            this.openMediaFolderButton.UseVisualStyleBackColor = true;
            this.openMediaFolderButton.Click += new System.EventHandler(this.openMediaFolderButton_Click);
            // 
            // sharedFolderPath2Label
            // 
            this.sharedFolderPath2Label.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.sharedFolderPath2Label.Location = new System.Drawing.Point(57, 73);
            this.sharedFolderPath2Label.Name = "sharedFolderPath2Label";
            this.sharedFolderPath2Label.Size = new System.Drawing.Size(244, 26);
            this.sharedFolderPath2Label.TabIndex = 10;
            this.sharedFolderPath2Label.Text = "Shared data, such as media files, are stored in this folder:";
            // 
            // browseSharedFolderPathButton
            // 
            this.browseSharedFolderPathButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.browseSharedFolderPathButton.ButtonStyle = Janus.Windows.EditControls.ButtonStyle.NoBorders;
            this.browseSharedFolderPathButton.Location = new System.Drawing.Point(356, 104);
            this.browseSharedFolderPathButton.Name = "browseSharedFolderPathButton";
            this.browseSharedFolderPathButton.ShowFocusRectangle = false;
            this.browseSharedFolderPathButton.Size = new System.Drawing.Size(21, 23);
            this.browseSharedFolderPathButton.TabIndex = 1;
            this.browseSharedFolderPathButton.ToolTipText = "Edit";
            this.browseSharedFolderPathButton.Click += new System.EventHandler(this.browseSharedFolderPathButton_Click);
            // 
            // sharedFolderPathLabel
            // 
            this.sharedFolderPathLabel.AutoSize = true;
            this.sharedFolderPathLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.sharedFolderPathLabel.Location = new System.Drawing.Point(57, 56);
            this.sharedFolderPathLabel.Name = "sharedFolderPathLabel";
            this.sharedFolderPathLabel.Size = new System.Drawing.Size(149, 13);
            this.sharedFolderPathLabel.TabIndex = 9;
            this.sharedFolderPathLabel.Text = "Path of shared folder:";
            // 
            // sharedFolderPathTextBox
            // 
            this.sharedFolderPathTextBox.Location = new System.Drawing.Point(59, 105);
            this.sharedFolderPathTextBox.Multiline = true;
            this.sharedFolderPathTextBox.Name = "sharedFolderPathTextBox";
            this.sharedFolderPathTextBox.Size = new System.Drawing.Size(291, 46);
            this.sharedFolderPathTextBox.TabIndex = 0;
            this.sharedFolderPathTextBox.TextChanged += new System.EventHandler(this.sharedFolderPathTextBox_TextChanged);
            this.sharedFolderPathTextBox.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.sharedFolderPathTextBox_KeyPress);
            // 
            // documentsHeaderLabel
            // 
            this.documentsHeaderLabel.Location = new System.Drawing.Point(57, 17);
            this.documentsHeaderLabel.Name = "documentsHeaderLabel";
            this.documentsHeaderLabel.Size = new System.Drawing.Size(255, 26);
            this.documentsHeaderLabel.TabIndex = 5;
            this.documentsHeaderLabel.Text = "Use the fields below to customize how documents are managed by the appliction.";
            // 
            // devicesTabPage
            // 
            this.devicesTabPage.Controls.Add(this.CDRomDrive3Label);
            this.devicesTabPage.Controls.Add(this.CDDriveLetterTextBox);
            this.devicesTabPage.Controls.Add(this.CDRomDrive2Label);
            this.devicesTabPage.Controls.Add(this.browseCDDriveLetterButton);
            this.devicesTabPage.Controls.Add(this.CDRomDrive1Label);
            this.devicesTabPage.Controls.Add(this.devicesPictureBox);
            this.devicesTabPage.Controls.Add(this.convertBarcodesCheckBox);
            this.devicesTabPage.Controls.Add(this.barcodeLabel);
            this.devicesTabPage.Controls.Add(this.devicesHeaderLabel);
            this.devicesTabPage.Location = new System.Drawing.Point(4, 22);
            this.devicesTabPage.Name = "devicesTabPage";
            this.devicesTabPage.Size = new System.Drawing.Size(410, 343);
            this.devicesTabPage.TabIndex = 2;
            this.devicesTabPage.Text = "Devices";
            this.devicesTabPage.UseVisualStyleBackColor = true;
            // 
            // CDRomDrive3Label
            // 
            this.CDRomDrive3Label.AutoSize = true;
            this.CDRomDrive3Label.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.CDRomDrive3Label.Location = new System.Drawing.Point(58, 171);
            this.CDRomDrive3Label.Name = "CDRomDrive3Label";
            this.CDRomDrive3Label.Size = new System.Drawing.Size(89, 13);
            this.CDRomDrive3Label.TabIndex = 16;
            this.CDRomDrive3Label.Text = "Drive Letter:";
            // 
            // CDDriveLetterTextBox
            // 
            this.CDDriveLetterTextBox.Location = new System.Drawing.Point(154, 169);
            this.CDDriveLetterTextBox.MaxLength = 1;
            this.CDDriveLetterTextBox.Name = "CDDriveLetterTextBox";
            this.CDDriveLetterTextBox.Size = new System.Drawing.Size(22, 21);
            this.CDDriveLetterTextBox.TabIndex = 15;
            this.CDDriveLetterTextBox.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // CDRomDrive2Label
            // 
            this.CDRomDrive2Label.Location = new System.Drawing.Point(58, 140);
            this.CDRomDrive2Label.Name = "CDRomDrive2Label";
            this.CDRomDrive2Label.Size = new System.Drawing.Size(311, 26);
            this.CDRomDrive2Label.TabIndex = 14;
            this.CDRomDrive2Label.Text = "Library Express can catalog music CDs by scanning their contents.";
            // 
            // browseCDDriveLetterButton
            // 
            this.browseCDDriveLetterButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.browseCDDriveLetterButton.ButtonStyle = Janus.Windows.EditControls.ButtonStyle.NoBorders;
            this.browseCDDriveLetterButton.Location = new System.Drawing.Point(181, 168);
            this.browseCDDriveLetterButton.Name = "browseCDDriveLetterButton";
            this.browseCDDriveLetterButton.ShowFocusRectangle = false;
            this.browseCDDriveLetterButton.Size = new System.Drawing.Size(21, 23);
            this.browseCDDriveLetterButton.TabIndex = 2;
            this.browseCDDriveLetterButton.ToolTipText = "Edit";
            this.browseCDDriveLetterButton.Click += new System.EventHandler(this.browseCDDriveButton_Click);
            // 
            // CDRomDrive1Label
            // 
            this.CDRomDrive1Label.AutoSize = true;
            this.CDRomDrive1Label.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.CDRomDrive1Label.Location = new System.Drawing.Point(57, 123);
            this.CDRomDrive1Label.Name = "CDRomDrive1Label";
            this.CDRomDrive1Label.Size = new System.Drawing.Size(101, 13);
            this.CDRomDrive1Label.TabIndex = 12;
            this.CDRomDrive1Label.Text = "CD-Rom Drive:";
            // 
            // devicesPictureBox
            // 
            this.devicesPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("devicesPictureBox.Image")));
            this.devicesPictureBox.Location = new System.Drawing.Point(16, 16);
            this.devicesPictureBox.Name = "devicesPictureBox";
            this.devicesPictureBox.Size = new System.Drawing.Size(32, 32);
            this.devicesPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.devicesPictureBox.TabIndex = 11;
            this.devicesPictureBox.TabStop = false;
            // 
            // convertBarcodesCheckBox
            // 
            this.convertBarcodesCheckBox.Location = new System.Drawing.Point(64, 74);
            this.convertBarcodesCheckBox.Name = "convertBarcodesCheckBox";
            this.convertBarcodesCheckBox.Size = new System.Drawing.Size(319, 31);
            this.convertBarcodesCheckBox.TabIndex = 0;
            this.convertBarcodesCheckBox.Text = "Where applicable, support conversion of barcodes to legacy ISBN 10 numbers.";
            this.convertBarcodesCheckBox.UseVisualStyleBackColor = true;
            // 
            // barcodeLabel
            // 
            this.barcodeLabel.AutoSize = true;
            this.barcodeLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.barcodeLabel.Location = new System.Drawing.Point(57, 56);
            this.barcodeLabel.Name = "barcodeLabel";
            this.barcodeLabel.Size = new System.Drawing.Size(120, 13);
            this.barcodeLabel.TabIndex = 10;
            this.barcodeLabel.Text = "Barcode scanner:";
            // 
            // devicesHeaderLabel
            // 
            this.devicesHeaderLabel.Location = new System.Drawing.Point(57, 17);
            this.devicesHeaderLabel.Name = "devicesHeaderLabel";
            this.devicesHeaderLabel.Size = new System.Drawing.Size(326, 26);
            this.devicesHeaderLabel.TabIndex = 5;
            this.devicesHeaderLabel.Text = "Use the fields below to customize the settings for attached hardwares devices.";
            // 
            // internetTabPage
            // 
            this.internetTabPage.Controls.Add(this.userProxyServerCheckBox);
            this.internetTabPage.Controls.Add(this.proxyPasswordTextBox);
            this.internetTabPage.Controls.Add(this.proxyPasswordLabel);
            this.internetTabPage.Controls.Add(this.proxyUsernameTextBox);
            this.internetTabPage.Controls.Add(this.proxyUsernameLabel);
            this.internetTabPage.Controls.Add(this.useCustomProxyCredentialsRadioButton);
            this.internetTabPage.Controls.Add(this.useDefaultProxyCredentialsRadioButton);
            this.internetTabPage.Controls.Add(this.authenticationLabel);
            this.internetTabPage.Controls.Add(this.proxyPortNumericUpDown);
            this.internetTabPage.Controls.Add(this.proxyPortLabel);
            this.internetTabPage.Controls.Add(this.proxyServerTextBox);
            this.internetTabPage.Controls.Add(this.proxyServerLabel);
            this.internetTabPage.Controls.Add(this.internetHeaderLabel);
            this.internetTabPage.Controls.Add(this.internetPictureBox);
            this.internetTabPage.Location = new System.Drawing.Point(4, 22);
            this.internetTabPage.Name = "internetTabPage";
            this.internetTabPage.Size = new System.Drawing.Size(410, 343);
            this.internetTabPage.TabIndex = 4;
            this.internetTabPage.Text = "Internet";
            this.internetTabPage.UseVisualStyleBackColor = true;
            // 
            // userProxyServerCheckBox
            // 
            this.userProxyServerCheckBox.AutoSize = true;
            this.userProxyServerCheckBox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.userProxyServerCheckBox.Location = new System.Drawing.Point(60, 58);
            this.userProxyServerCheckBox.Name = "userProxyServerCheckBox";
            this.userProxyServerCheckBox.Size = new System.Drawing.Size(143, 17);
            this.userProxyServerCheckBox.TabIndex = 0;
            this.userProxyServerCheckBox.Text = "Use proxy server:";
            this.userProxyServerCheckBox.UseVisualStyleBackColor = true;
            this.userProxyServerCheckBox.CheckedChanged += new System.EventHandler(this.userProxyServerCheckBox_CheckedChanged);
            // 
            // proxyPasswordTextBox
            // 
            this.proxyPasswordTextBox.Location = new System.Drawing.Point(151, 237);
            this.proxyPasswordTextBox.Name = "proxyPasswordTextBox";
            this.proxyPasswordTextBox.Size = new System.Drawing.Size(161, 21);
            this.proxyPasswordTextBox.TabIndex = 6;
            this.proxyPasswordTextBox.UseSystemPasswordChar = true;
            // 
            // proxyPasswordLabel
            // 
            this.proxyPasswordLabel.AutoSize = true;
            this.proxyPasswordLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.proxyPasswordLabel.Location = new System.Drawing.Point(75, 240);
            this.proxyPasswordLabel.Name = "proxyPasswordLabel";
            this.proxyPasswordLabel.Size = new System.Drawing.Size(66, 13);
            this.proxyPasswordLabel.TabIndex = 28;
            this.proxyPasswordLabel.Text = "Password:";
            // 
            // proxyUsernameTextBox
            // 
            this.proxyUsernameTextBox.Location = new System.Drawing.Point(151, 204);
            this.proxyUsernameTextBox.Name = "proxyUsernameTextBox";
            this.proxyUsernameTextBox.Size = new System.Drawing.Size(161, 21);
            this.proxyUsernameTextBox.TabIndex = 5;
            // 
            // proxyUsernameLabel
            // 
            this.proxyUsernameLabel.AutoSize = true;
            this.proxyUsernameLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.proxyUsernameLabel.Location = new System.Drawing.Point(75, 207);
            this.proxyUsernameLabel.Name = "proxyUsernameLabel";
            this.proxyUsernameLabel.Size = new System.Drawing.Size(70, 13);
            this.proxyUsernameLabel.TabIndex = 26;
            this.proxyUsernameLabel.Text = "Username:";
            // 
            // useCustomProxyCredentialsRadioButton
            // 
            this.useCustomProxyCredentialsRadioButton.AutoSize = true;
            this.useCustomProxyCredentialsRadioButton.Location = new System.Drawing.Point(60, 180);
            this.useCustomProxyCredentialsRadioButton.Name = "useCustomProxyCredentialsRadioButton";
            this.useCustomProxyCredentialsRadioButton.Size = new System.Drawing.Size(162, 17);
            this.useCustomProxyCredentialsRadioButton.TabIndex = 4;
            this.useCustomProxyCredentialsRadioButton.TabStop = true;
            this.useCustomProxyCredentialsRadioButton.Text = "Use custom credentials:";
            this.useCustomProxyCredentialsRadioButton.UseVisualStyleBackColor = true;
            this.useCustomProxyCredentialsRadioButton.CheckedChanged += new System.EventHandler(this.useDefaultProxyCredentialsRadioButton_CheckedChanged);
            // 
            // useDefaultProxyCredentialsRadioButton
            // 
            this.useDefaultProxyCredentialsRadioButton.AutoSize = true;
            this.useDefaultProxyCredentialsRadioButton.Location = new System.Drawing.Point(60, 157);
            this.useDefaultProxyCredentialsRadioButton.Name = "useDefaultProxyCredentialsRadioButton";
            this.useDefaultProxyCredentialsRadioButton.Size = new System.Drawing.Size(208, 17);
            this.useDefaultProxyCredentialsRadioButton.TabIndex = 3;
            this.useDefaultProxyCredentialsRadioButton.TabStop = true;
            this.useDefaultProxyCredentialsRadioButton.Text = "Use default credentials for user.";
            this.useDefaultProxyCredentialsRadioButton.UseVisualStyleBackColor = true;
            this.useDefaultProxyCredentialsRadioButton.CheckedChanged += new System.EventHandler(this.useDefaultProxyCredentialsRadioButton_CheckedChanged);
            // 
            // authenticationLabel
            // 
            this.authenticationLabel.AutoSize = true;
            this.authenticationLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.authenticationLabel.Location = new System.Drawing.Point(57, 137);
            this.authenticationLabel.Name = "authenticationLabel";
            this.authenticationLabel.Size = new System.Drawing.Size(93, 13);
            this.authenticationLabel.TabIndex = 23;
            this.authenticationLabel.Text = "Authentication:";
            // 
            // proxyPortNumericUpDown
            // 
            this.proxyPortNumericUpDown.Location = new System.Drawing.Point(330, 104);
            this.proxyPortNumericUpDown.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.proxyPortNumericUpDown.Name = "proxyPortNumericUpDown";
            this.proxyPortNumericUpDown.Size = new System.Drawing.Size(51, 21);
            this.proxyPortNumericUpDown.TabIndex = 2;
            // 
            // proxyPortLabel
            // 
            this.proxyPortLabel.AutoSize = true;
            this.proxyPortLabel.Location = new System.Drawing.Point(327, 85);
            this.proxyPortLabel.Name = "proxyPortLabel";
            this.proxyPortLabel.Size = new System.Drawing.Size(35, 13);
            this.proxyPortLabel.TabIndex = 21;
            this.proxyPortLabel.Text = "Port:";
            // 
            // proxyServerTextBox
            // 
            this.proxyServerTextBox.Location = new System.Drawing.Point(60, 104);
            this.proxyServerTextBox.Name = "proxyServerTextBox";
            this.proxyServerTextBox.Size = new System.Drawing.Size(252, 21);
            this.proxyServerTextBox.TabIndex = 1;
            // 
            // proxyServerLabel
            // 
            this.proxyServerLabel.AutoSize = true;
            this.proxyServerLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.proxyServerLabel.Location = new System.Drawing.Point(57, 85);
            this.proxyServerLabel.Name = "proxyServerLabel";
            this.proxyServerLabel.Size = new System.Drawing.Size(51, 13);
            this.proxyServerLabel.TabIndex = 19;
            this.proxyServerLabel.Text = "Server:";
            // 
            // internetHeaderLabel
            // 
            this.internetHeaderLabel.Location = new System.Drawing.Point(57, 16);
            this.internetHeaderLabel.Name = "internetHeaderLabel";
            this.internetHeaderLabel.Size = new System.Drawing.Size(322, 32);
            this.internetHeaderLabel.TabIndex = 13;
            this.internetHeaderLabel.Text = "If you access the internet via a proxy server and want to use web enabled featur" +
                "es, complete these fields:";
            // 
            // internetPictureBox
            // 
            this.internetPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("internetPictureBox.Image")));
            this.internetPictureBox.Location = new System.Drawing.Point(16, 16);
            this.internetPictureBox.Name = "internetPictureBox";
            this.internetPictureBox.Size = new System.Drawing.Size(32, 32);
            this.internetPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.internetPictureBox.TabIndex = 12;
            this.internetPictureBox.TabStop = false;
            // 
            // mailTabPage
            // 
            this.mailTabPage.Controls.Add(this.label3);
            this.mailTabPage.Controls.Add(this.emailPasswordTextBox);
            this.mailTabPage.Controls.Add(this.emailUsernameTextBox);
            this.mailTabPage.Controls.Add(this.emailAddressTextBox);
            this.mailTabPage.Controls.Add(this.SMTPTextBox);
            this.mailTabPage.Controls.Add(this.userEmailSettingsCheckBox);
            this.mailTabPage.Controls.Add(this.emailUseSSLCheckBox);
            this.mailTabPage.Controls.Add(this.emailPortLabel);
            this.mailTabPage.Controls.Add(this.emailPortNumericUpDown);
            this.mailTabPage.Controls.Add(this.emailLabel);
            this.mailTabPage.Controls.Add(this.emailPasswordLabel);
            this.mailTabPage.Controls.Add(this.emailUsernameLabel);
            this.mailTabPage.Controls.Add(this.SMTPHostLabel);
            this.mailTabPage.Controls.Add(this.mailPictureBox);
            this.mailTabPage.Location = new System.Drawing.Point(4, 22);
            this.mailTabPage.Name = "mailTabPage";
            this.mailTabPage.Size = new System.Drawing.Size(410, 343);
            this.mailTabPage.TabIndex = 5;
            this.mailTabPage.Text = "E-Mail";
            this.mailTabPage.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(57, 17);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(324, 26);
            this.label3.TabIndex = 31;
            this.label3.Text = "To enable e-mail enabled features, such as loan management, complete these field" +
                "s:";
            // 
            // emailPasswordTextBox
            // 
            this.emailPasswordTextBox.Location = new System.Drawing.Point(240, 199);
            this.emailPasswordTextBox.Name = "emailPasswordTextBox";
            this.emailPasswordTextBox.Size = new System.Drawing.Size(141, 21);
            this.emailPasswordTextBox.TabIndex = 4;
            this.emailPasswordTextBox.UseSystemPasswordChar = true;
            // 
            // emailUsernameTextBox
            // 
            this.emailUsernameTextBox.Location = new System.Drawing.Point(60, 199);
            this.emailUsernameTextBox.Name = "emailUsernameTextBox";
            this.emailUsernameTextBox.Size = new System.Drawing.Size(141, 21);
            this.emailUsernameTextBox.TabIndex = 3;
            // 
            // emailAddressTextBox
            // 
            this.emailAddressTextBox.Location = new System.Drawing.Point(60, 151);
            this.emailAddressTextBox.Name = "emailAddressTextBox";
            this.emailAddressTextBox.Size = new System.Drawing.Size(321, 21);
            this.emailAddressTextBox.TabIndex = 2;
            // 
            // SMTPTextBox
            // 
            this.SMTPTextBox.Location = new System.Drawing.Point(60, 103);
            this.SMTPTextBox.Name = "SMTPTextBox";
            this.SMTPTextBox.Size = new System.Drawing.Size(321, 21);
            this.SMTPTextBox.TabIndex = 1;
            // 
            // userEmailSettingsCheckBox
            // 
            this.userEmailSettingsCheckBox.AutoSize = true;
            this.userEmailSettingsCheckBox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.userEmailSettingsCheckBox.Location = new System.Drawing.Point(60, 58);
            this.userEmailSettingsCheckBox.Name = "userEmailSettingsCheckBox";
            this.userEmailSettingsCheckBox.Size = new System.Drawing.Size(156, 17);
            this.userEmailSettingsCheckBox.TabIndex = 0;
            this.userEmailSettingsCheckBox.Text = "Use E-mail settings:";
            this.userEmailSettingsCheckBox.UseVisualStyleBackColor = true;
            this.userEmailSettingsCheckBox.CheckedChanged += new System.EventHandler(this.userEmailSettingsCheckBox_CheckedChanged);
            // 
            // emailUseSSLCheckBox
            // 
            this.emailUseSSLCheckBox.AutoSize = true;
            this.emailUseSSLCheckBox.Location = new System.Drawing.Point(239, 255);
            this.emailUseSSLCheckBox.Name = "emailUseSSLCheckBox";
            this.emailUseSSLCheckBox.Size = new System.Drawing.Size(96, 17);
            this.emailUseSSLCheckBox.TabIndex = 6;
            this.emailUseSSLCheckBox.Text = "Enables SSL";
            this.emailUseSSLCheckBox.UseVisualStyleBackColor = true;
            // 
            // emailPortLabel
            // 
            this.emailPortLabel.AutoSize = true;
            this.emailPortLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.emailPortLabel.Location = new System.Drawing.Point(57, 233);
            this.emailPortLabel.Name = "emailPortLabel";
            this.emailPortLabel.Size = new System.Drawing.Size(92, 13);
            this.emailPortLabel.TabIndex = 27;
            this.emailPortLabel.Text = "Port(Optional):";
            // 
            // emailPortNumericUpDown
            // 
            this.emailPortNumericUpDown.Location = new System.Drawing.Point(60, 252);
            this.emailPortNumericUpDown.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            this.emailPortNumericUpDown.Name = "emailPortNumericUpDown";
            this.emailPortNumericUpDown.Size = new System.Drawing.Size(51, 21);
            this.emailPortNumericUpDown.TabIndex = 5;
            // 
            // emailLabel
            // 
            this.emailLabel.AutoSize = true;
            this.emailLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.emailLabel.Location = new System.Drawing.Point(57, 132);
            this.emailLabel.Name = "emailLabel";
            this.emailLabel.Size = new System.Drawing.Size(128, 13);
            this.emailLabel.TabIndex = 25;
            this.emailLabel.Text = "Your E-mail Address:";
            // 
            // emailPasswordLabel
            // 
            this.emailPasswordLabel.AutoSize = true;
            this.emailPasswordLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.emailPasswordLabel.Location = new System.Drawing.Point(237, 180);
            this.emailPasswordLabel.Name = "emailPasswordLabel";
            this.emailPasswordLabel.Size = new System.Drawing.Size(66, 13);
            this.emailPasswordLabel.TabIndex = 23;
            this.emailPasswordLabel.Text = "Password:";
            // 
            // emailUsernameLabel
            // 
            this.emailUsernameLabel.AutoSize = true;
            this.emailUsernameLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.emailUsernameLabel.Location = new System.Drawing.Point(57, 180);
            this.emailUsernameLabel.Name = "emailUsernameLabel";
            this.emailUsernameLabel.Size = new System.Drawing.Size(70, 13);
            this.emailUsernameLabel.TabIndex = 21;
            this.emailUsernameLabel.Text = "Username:";
            // 
            // SMTPHostLabel
            // 
            this.SMTPHostLabel.AutoSize = true;
            this.SMTPHostLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.SMTPHostLabel.Location = new System.Drawing.Point(57, 84);
            this.SMTPHostLabel.Name = "SMTPHostLabel";
            this.SMTPHostLabel.Size = new System.Drawing.Size(86, 13);
            this.SMTPHostLabel.TabIndex = 19;
            this.SMTPHostLabel.Text = "SMTP Server:";
            // 
            // mailPictureBox
            // 
            this.mailPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("mailPictureBox.Image")));
            this.mailPictureBox.Location = new System.Drawing.Point(16, 16);
            this.mailPictureBox.Name = "mailPictureBox";
            this.mailPictureBox.Size = new System.Drawing.Size(32, 32);
            this.mailPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.mailPictureBox.TabIndex = 12;
            this.mailPictureBox.TabStop = false;
            // 
            // folderBrowserDialog
            // 
            this.folderBrowserDialog.Description = "Browse for the folder where the shared application data is stored:";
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
            this.rapidSpell.SuggestionsMethod = Keyoti.RapidSpell.SuggestionsMethodType.Hybrid;
            this.rapidSpell.SuggestSplitWords = true;
            this.rapidSpell.TextComponent = null;
            this.rapidSpell.UnderlineColor = System.Drawing.Color.Red;
            this.rapidSpell.UnderlineStyle = Keyoti.RapidSpell.UnderlineStyle.Squiggle;
            this.rapidSpell.UserDictionaryFile = null;
            this.rapidSpell.V2Parser = true;
            // 
            // helpButton
            // 
            this.helpButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.helpButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.helpButton.Location = new System.Drawing.Point(16, 392);
            this.helpButton.Name = "helpButton";
            this.helpButton.Size = new System.Drawing.Size(75, 25);
            this.helpButton.TabIndex = 17;
            this.helpButton.TabStop = false;
            this.helpButton.Text = "Help";
            this.helpButton.Click += new System.EventHandler(this.helpButton_Click);
            // 
            // SettingDetailForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(448, 424);
            this.Controls.Add(this.helpButton);
            this.Controls.Add(this.tabControl);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.OKButton);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingDetailForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "SettingDetailForm";
            this.tabControl.ResumeLayout(false);
            this.generalTabPage.ResumeLayout(false);
            this.generalTabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.libraryTabPage.ResumeLayout(false);
            this.libraryTabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.libraryPictureBox)).EndInit();
            this.editingTabPage.ResumeLayout(false);
            this.editingTabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.editingPictureBox)).EndInit();
            this.documentsTabPage.ResumeLayout(false);
            this.documentsTabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.documentsPictureBox)).EndInit();
            this.devicesTabPage.ResumeLayout(false);
            this.devicesTabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.devicesPictureBox)).EndInit();
            this.internetTabPage.ResumeLayout(false);
            this.internetTabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.proxyPortNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.internetPictureBox)).EndInit();
            this.mailTabPage.ResumeLayout(false);
            this.mailTabPage.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.emailPortNumericUpDown)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.mailPictureBox)).EndInit();
            this.ResumeLayout(false);

		}
		#endregion

		#region Private Declarations

		/// <summary>
		/// The tool tip and the RapidSpell as-you-type component are created with this container,
		/// so disposing it in Dispose also disposes them.
		/// </summary>
		private System.ComponentModel.IContainer components = null;	//Conatains any components used on this screen

		#endregion

        #region Constructor

		public SettingDetailForm()
		{
			// Must run first, because Initialize reads and binds controls that only exist once
			// InitializeComponent has created them.
			InitializeComponent();
			Initialize();
		}

		#endregion

		#region Events

		private void helpButton_Click(object sender, System.EventArgs e)
		{
            Helper.OpenHelpTopic(this, TEXT_HELPTOPIC);
		}

        /// <summary>
        /// The keywords box is read-only with editing turned off, so its button is the only way
        /// this form changes the keywords.
        /// </summary>
        private void keywordsTextBox_OnButtonClickedEvent()
        {
            EditKeywords();
        }

        /// <summary>
        /// The dialog result is not read, and this form does not touch any setting here.
        /// </summary>
        private void editHolidaysButton_Click(object sender, System.EventArgs e)
        {
            using (HolidayListForm frm = new HolidayListForm())
                frm.ShowDialog();
        }

		private void editAddressButton_Click(object sender, System.EventArgs e)
		{
			// Looks up the library's address record; EditKeywords passes the same parent ID of -1
			// for the library's keywords.
			int addressID = Address.GetIDFromParentID(-1, Address.AddressTypes.Library);

			using (AddressDetailForm frm = new AddressDetailForm(addressID))
				frm.ShowDialog();
		}

        private void editArticlesButton_Click(object sender, System.EventArgs e)
        {
            using (ShiftWordListForm frm = new ShiftWordListForm(ShiftWordListForm.WordType.ShiftWords))
            {
                // Only an OK result writes the list, and it goes straight into Setting.Global, the
                // same object that Save later validates and saves and that Cancel calls Cancel on.
                if (frm.ShowDialog() == DialogResult.OK)
                    Setting.Global.TitleShiftWords = frm.ListOfWords;
            }
        }

        /// <summary>
        /// Ignores its arguments, so Initialize can call it with null to sync the edit button with
        /// the loaded checkbox value.
        /// </summary>
        private void shiftArticlesCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.shiftArticlesCheckBox.Checked)
                this.editArticlesButton.Enabled = true;
            else
                this.editArticlesButton.Enabled = false;
        }

		private void editCapitalsExceptionsButton_Click(object sender, System.EventArgs e)
		{
			using (ShiftWordListForm frm = new ShiftWordListForm(ShiftWordListForm.WordType.ExcludeFromCapitalsWords))
			{
				frm.Type = ShiftWordListForm.WordType.ExcludeFromCapitalsWords;
				// As with the title shift words, only OK writes the list into Setting.Global.
				if (frm.ShowDialog() == DialogResult.OK)
					Setting.Global.ExcludedCapitalizedWords = frm.ListOfWords;
			}
		}

        /// <summary>
        /// All four capitalisation controls follow the checkbox together; Initialize calls this
        /// with null arguments after binding.
        /// </summary>
        private void capitalizeItemCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.capitalizeItemCheckBox.Checked)
            {
                this.simpleCapitalizationRadioButton.Enabled = true;
                this.titleCaseCapitalizationradioButton.Enabled = true;
				this.capitalsExceptionsTextBox.Enabled = true;
				this.editCapitalsExceptionsButton.Enabled = true;
            }
            else
            {
                this.simpleCapitalizationRadioButton.Enabled = false;
                this.titleCaseCapitalizationradioButton.Enabled = false;
				this.capitalsExceptionsTextBox.Enabled = false;
				this.editCapitalsExceptionsButton.Enabled = false;
            }
        }

        /// <summary>
        /// Keeps the number-settings button usable only while automatic code numbers are switched
        /// on.
        /// </summary>
        private void autoGenerateNumbersCheckBox_CheckedChanged(object sender, System.EventArgs e)
        {
            if (this.autoGenerateNumbersCheckBox.Checked)
                this.accessionNumbersButton.Enabled = true;
            else
                this.accessionNumbersButton.Enabled = false;
        }

        private void accessionNumbersButton_Click(object sender, System.EventArgs e)
        {
            using (AccessionNumberForm frm = new AccessionNumberForm())
                frm.ShowDialog();
        }

        private void indexOrderLabel_Click(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Marking every key press as handled discards typed characters, so the path is normally
        /// changed through the browse button rather than by typing.
        /// </summary>
        private void sharedFolderPathTextBox_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
        {
            e.Handled = true;
        }

        /// <summary>
        /// The tool tip mirrors the full path, and it is refreshed whenever the text is set,
        /// including the assignment in Initialize.
        /// </summary>
        private void sharedFolderPathTextBox_TextChanged(object sender, System.EventArgs e)
        {
            toolTip.SetToolTip(this.sharedFolderPathTextBox, sharedFolderPathTextBox.Text);
        }

        /// <summary>
        /// The dialog opens at the current path only if that folder exists; otherwise it opens at
        /// its own default location.
        /// </summary>
        private void browseSharedFolderPathButton_Click(object sender, System.EventArgs e)
        {
            //Show the folder browser area to allow user to browse for a new folder.
            if (Helper.DoesFolderExist(sharedFolderPathTextBox.Text))
                folderBrowserDialog.SelectedPath = sharedFolderPathTextBox.Text;

            if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
            {
                // Answering Yes asks Helper to create the shared settings folder in the chosen
                // location; answering No skips creation but still goes on to the check below.
                if (UI.ShowQueryDialog("Do you want to use the specified location as the shared folder for Library Express?" +
                    "\r\n\r\nIf you proceed, all files and documents assoicated with items will be stored in this location.") == DialogResult.Yes)
                    Helper.CreateSharedSettingsFolder(folderBrowserDialog.SelectedPath);

                // The choice is accepted only if a media folder exists there afterwards. For
                // example, a folder that already had one is accepted even after a No, while a
                // folder where creation failed is rejected.
                if (Helper.DoesMediaFolderExistinFolder(folderBrowserDialog.SelectedPath))
                {
                    this.sharedFolderPathTextBox.Text = folderBrowserDialog.SelectedPath;
                    OKButton.Enabled = true;
                }
                else
                {
                    UI.ShowErrorDialog("Failed to initialize the specfied location as the shared folder for Library Express." +
                        "\r\n\r\nCheck you have necessary permissions to write to this location and try again.");

                    // OK stays disabled until a later browse picks a valid folder, so a rejected
                    // path cannot be saved.
                    OKButton.Enabled = false;
                }
            }
        }

        private void openMediaFolderButton_Click(object sender, System.EventArgs e)
        {
            // Does nothing when the current path is not an existing folder.
            if (Helper.DoesFolderExist(sharedFolderPathTextBox.Text))
                Helper.OpenFileWithArgs("Explorer.exe", this.sharedFolderPathTextBox.Text);
        }

        private void openPersonalFolderButton_Click(object sender, System.EventArgs e)
        {
            // Unlike the shared folder button, this one opens Explorer without checking that the
            // folder exists.
            Helper.OpenFileWithArgs("Explorer.exe", Helper.GetPersonalSettingsFolder());
        }

        private void browseCDDriveButton_Click(object sender, System.EventArgs e)
        {
            string driveLetter = CDDriveLetterTextBox.Text;

            // The current letter is passed in, and the box changes only on OK with a non-empty
            // letter. For example, if the box holds "D" and the drive dialog returns an empty
            // letter, "D" stays.
            using (CDDriveForm frm = new CDDriveForm(driveLetter))
                if (frm.ShowDialog() == DialogResult.OK)
                    if (frm.DriveLetter != string.Empty)
                        this.CDDriveLetterTextBox.Text = frm.DriveLetter;


		}

		private void userProxyServerCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			ToggleProxyControls();
		}

		/// <summary>
		/// Both credential radio buttons are wired to this handler, so it runs for the button being
		/// cleared and for the one being checked. Because it reads only the default button's state,
		/// both calls give the same result.
		/// </summary>
		private void useDefaultProxyCredentialsRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			this.proxyUsernameTextBox.Enabled = !this.useDefaultProxyCredentialsRadioButton.Checked;
			this.proxyPasswordTextBox.Enabled = !this.useDefaultProxyCredentialsRadioButton.Checked;
		}

		private void userEmailSettingsCheckBox_CheckedChanged(object sender, System.EventArgs e)
		{
			ToggleEMailControls();
		}

		/// <summary>
		/// Save sets DialogResult to OK, which closes the dialog, or DialogResult
		/// to None on a validation failure.
		/// </summary>
		private void OKButton_Click(object sender, System.EventArgs e)
		{
			Save();
		}

		private void cancelButton_Click(object sender, System.EventArgs e)
		{
			// Calls Cancel on both setting objects so that changes made through bindings and
			// sub-dialogs can be dropped.
			Cancel();
		}

		#endregion
		
		#region Private Methods
		
		/// <summary>
		/// Sets up the default state of all controls and populates them with their 
		/// appropriate data values.
		/// </summary>
		private void Initialize()
		{
			// The finally block clears the busy indicator even if loading a setting throws.
			try
			{
				this.Text = "Settings";

				UI.ShowBusy(true);

				//If spellchecking is enabled, bind the name field to the RapidSpell
				//control.
                if (Setting.User.UseSpellChecking)
                {
					// A user dictionary is attached only if its file exists; spell checking covers
					// the name box alone.
					if (Helper.DoesFileExist(Helper.GetUserDictionaryFilePath()))
						rapidSpell.UserDictionaryFile = Helper.GetUserDictionaryFilePath();

					rapidSpell.TextComponents = new Keyoti.RapidSpell.IAYTTextBox[] { nameTextBox };
                }
                else
					rapidSpell.TextComponents = null;

				UI.BindToControl(Setting.Global, "Name", nameTextBox);
				if (Setting.Global.GetFieldAsBool("IsLendingLibrary"))
				{
					publicLibraryRadioButton.Checked = true;
				}
				else
				{
					privateLibraryRadioButton.Checked = true;
					// A private collection drops the Library and E-Mail tabs for the life of this
					// dialog. Switching the profile radio buttons later does not bring them back,
					// because they have no handler.
					tabControl.TabPages.Remove(libraryTabPage);
					tabControl.TabPages.Remove(mailTabPage);
				}
				UI.BindToControl(Setting.Global, "Keywords", keywordsTextBox);

				UI.BindToControl(Setting.User, "UseSpellChecker", useSpellCheckingCheckBox);
				UI.BindToControl(Setting.Global, "UseShiftWordsForTitle", shiftArticlesCheckBox);
				UI.BindToControl(Setting.Global, "TitleShiftWords", articlesTextBox);
				// Called after the binding so the edit button's enabled state matches the loaded
				// checkbox value.
				shiftArticlesCheckBox_CheckedChanged(this, null);
				UI.BindToControl(Setting.Global, "UseCapitalsForTitle", capitalizeItemCheckBox);
				// The capitalisation mode is a radio pair rather than a bound field, so it is set
				// from UseSimpleCapitals here and read back in Save.
				if (Setting.Global.GetFieldAsBool("UseSimpleCapitals"))
                    this.simpleCapitalizationRadioButton.Checked = true;
                else
                    this.titleCaseCapitalizationradioButton.Checked = true;
				UI.BindToControl(Setting.Global, "ExcludedCapitalizedWords", capitalsExceptionsTextBox);
				// Called after both the checkbox binding and the radio choice, so all four
				// controls start in the right state.
				capitalizeItemCheckBox_CheckedChanged(this, null);
                UI.BindToControl(Setting.Global, "AutoGenerateCodeNumbers", autoGenerateNumbersCheckBox);
                autoGenerateNumbersCheckBox_CheckedChanged(this, null);
                UI.BindToControl(Setting.Global, "AutoGenerateIndexForArtistList", this.autoGenerateIndexsForArtistsCheckBox);
                UI.BindToControl(Setting.Global, "HideTabsForCopies", this.hideTabsForCopiesCheckBox);
                UI.BindToControl(Setting.Global, "ShowExpandedCategories", this.expandCategoriesForItemsCheckBox);

				// The shared folder path and the CD drive letter are copied, not bound, and are
				// written back by Save through SetFieldValue.
				this.sharedFolderPathTextBox.Text = Setting.User.PathOfSharedFolder;
                UI.BindToControl(Setting.Global, "AutoConvertISBNNumbers", this.convertBarcodesCheckBox);

				this.CDDriveLetterTextBox.Text = Setting.User.CDRomDriveLetter;
                
                UI.BindToControl(Setting.Global, "UseProxyServer", this.userProxyServerCheckBox);
				UI.BindToControl(Setting.Global, "ProxyServer", this.proxyServerTextBox);
				UI.BindToControl(Setting.Global, "ProxyPort", this.proxyPortNumericUpDown);
				// The credential radio button must be set before ToggleProxyControls runs, because
				// that method reads the default button to decide whether username and password are
				// enabled.
				if (Setting.Global.GetFieldAsBool("UseDefaultProxyCredentials"))
					this.useDefaultProxyCredentialsRadioButton.Checked = true;
				else
					this.useCustomProxyCredentialsRadioButton.Checked =  true;
				UI.BindToControl(Setting.Global, "ProxyUserName", this.proxyUsernameTextBox);
				UI.BindToControl(Setting.Global, "ProxyPassword", this.proxyPasswordTextBox);
				// Runs after all proxy bindings so the enabled state reflects the loaded values.
				ToggleProxyControls();

                UI.BindToControl(Setting.Global, "UseEmailSettings", this.userEmailSettingsCheckBox);
				UI.BindToControl(Setting.Global, "EmailSMTPServer", this.SMTPTextBox);
				UI.BindToControl(Setting.Global, "EmailAddress", this.emailAddressTextBox);
				UI.BindToControl(Setting.Global, "EmailUserName", this.emailUsernameTextBox);
				UI.BindToControl(Setting.Global, "EmailPassword", this.emailPasswordTextBox);
				UI.BindToControl(Setting.Global, "EmailPort", this.emailPortNumericUpDown);
				UI.BindToControl(Setting.Global, "UseEmailSSL", this.emailUseSSLCheckBox);
                // Runs after the e-mail checkbox is bound, so the six fields start enabled only
                // when e-mail settings are in use.
                ToggleEMailControls();
            }
			finally
			{
				UI.ShowBusy(false);
			}
		}

		/// <summary>
		/// Server, port and both radio buttons follow the proxy checkbox, and username and password
		/// also need custom credentials. For example, proxy on with default credentials enables
		/// server, port and the radios but leaves username and password disabled.
		/// </summary>
		private void ToggleProxyControls()
		{
			this.proxyServerTextBox.Enabled = this.userProxyServerCheckBox.Checked;
			this.proxyPortNumericUpDown.Enabled = this.userProxyServerCheckBox.Checked;

			this.useDefaultProxyCredentialsRadioButton.Enabled = this.userProxyServerCheckBox.Checked;
			this.useCustomProxyCredentialsRadioButton.Enabled = this.userProxyServerCheckBox.Checked;
			this.proxyUsernameTextBox.Enabled = this.userProxyServerCheckBox.Checked && !this.useDefaultProxyCredentialsRadioButton.Checked;
			this.proxyPasswordTextBox.Enabled = this.userProxyServerCheckBox.Checked && !this.useDefaultProxyCredentialsRadioButton.Checked;
		}

		/// <summary>
		/// All six e-mail controls follow the single checkbox, with no further conditions.
		/// </summary>
		private void ToggleEMailControls()
		{
			this.SMTPTextBox.Enabled = this.userEmailSettingsCheckBox.Checked;
			this.emailAddressTextBox.Enabled = this.userEmailSettingsCheckBox.Checked;
			this.emailUsernameTextBox.Enabled = this.userEmailSettingsCheckBox.Checked;
			this.emailPasswordTextBox.Enabled = this.userEmailSettingsCheckBox.Checked;
			this.emailPortNumericUpDown.Enabled = this.userEmailSettingsCheckBox.Checked;
			this.emailUseSSLCheckBox.Enabled = this.userEmailSettingsCheckBox.Checked;
		}

        private void EditKeywords()
        {
            // The dialog result is stored but never checked, so the keyword list is copied into
            // Setting.Global whether the dialog ends with OK or not.
            using (KeywordListForm frm = new KeywordListForm(-1, KeywordLink.Types.Library))
            {
                DialogResult result = frm.ShowDialog();

                Setting.Global.Keywords = frm.ListOfKeywordStrings;
            }
        }
		
        /// <summary>
        /// First copies the values of unbound controls into the settings, then validates
        /// Setting.Global, and only on success saves Global and updates and saves User.
        /// </summary>
        private void Save()
		{
			if (this.publicLibraryRadioButton.Checked)
				Setting.Global.IsLendingLibrary = true;
			else
				Setting.Global.IsLendingLibrary = false;

            if (this.simpleCapitalizationRadioButton.Checked)
                Setting.Global.UseSimpleCapitals = true;
            else
                Setting.Global.UseSimpleCapitals = false;

			// User values are set by field name through SetFieldValue, while the Global values
			// above use properties.
			Setting.User.SetFieldValue("PathOfSharedFolder", this.sharedFolderPathTextBox.Text);
			Setting.User.SetFieldValue("CDRomDriveLetter", this.CDDriveLetterTextBox.Text);

			if (this.useDefaultProxyCredentialsRadioButton.Checked)
				Setting.Global.UseDefaultProxyCredentials = true;
			else
				Setting.Global.UseDefaultProxyCredentials = false;

			StringList validationList = new StringList();
			// Validation fills validationList with the messages that are shown to the user when it
			// returns false.
			if (!Setting.Global.Validate(ref validationList))
			{
				UI.ShowErrorDialog("Changes cannot be saved due to errors on this form.\r\n" +
					validationList.ToString());

				// Setting DialogResult to None keeps the dialog open. Nothing is saved, but the
				// values already copied into Setting.Global and Setting.User stay in memory until
				// the next Save or Cancel.
				this.DialogResult = DialogResult.None;
				return;
			}

            // Runs only after validation passes, in the order Global save, User update, User save.
            Setting.Global.Save();
			Setting.User.Update();
			Setting.User.Save();
			this.DialogResult = DialogResult.OK;
		}
		
		private void Cancel()
		{
            // Both objects are cancelled in turn, Global first and then User.
            Setting.Global.Cancel();
			Setting.User.Cancel();
		}
        #endregion
	}
}
