/*
 * Runs a three-page first-run wizard (Welcome, Profile, Finish) in one form. currentPage picks the
 * page, NextPage moves it forward, and ShowPage makes only that page's panel visible. The
 * media-type combo is bound in Open, and its change handler stays off until binding is done.
 * Reaching the Finish page saves the settings and rebuilds previews on the UI thread, calling
 * Application.DoEvents so the window keeps repainting. The form then closes and the database is
 * marked as initialized, unless a name could not be saved: then the Welcome page shows again.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace LE
{
    public class WelcomeForm : System.Windows.Forms.Form
    {
        #region "	Controls Declaration	"
        //System
        private System.Windows.Forms.Panel headerPanel;
        private System.Windows.Forms.Label div2Label;
        private System.Windows.Forms.Panel footerPanel;
        private System.Windows.Forms.Button backButton;
        private System.Windows.Forms.Button nextButton;
        private System.Windows.Forms.Button doneButton;
        private System.Windows.Forms.Label divLabel;
        private System.Windows.Forms.PictureBox hearerPictureBox;
        private System.Windows.Forms.Panel welcomePanel;

        //Welcome
        private Janus.Windows.ExplorerBar.ExplorerBar explorerBar; //Used for aesthetics 

        private System.Windows.Forms.PictureBox welcomePictureBox;
        private System.Windows.Forms.PictureBox appIconPictureBox;
        private System.Windows.Forms.TextBox collectionNameTextBox;
        private System.Windows.Forms.Label collectionNameLabel;
        private System.Windows.Forms.TextBox nameTextBox;
        private System.Windows.Forms.Label nameLabel;
        private System.Windows.Forms.Label welcome2Label;

        //Finish
        private System.Windows.Forms.Panel finishPanel;
        private Janus.Windows.ExplorerBar.ExplorerBar explorerBar1;
        private System.Windows.Forms.ProgressBar progressBar;
        private System.Windows.Forms.PictureBox statusPictureBox;
        private System.Windows.Forms.Label applyingSettingsLabel;
        private System.Windows.Forms.Label rebuildingPreviewdLabel;

        //Profile
        private System.Windows.Forms.Panel profilePanel;
        private Janus.Windows.ExplorerBar.ExplorerBar explorerBar2;
        private System.Windows.Forms.RadioButton publicProfileRadioButton;
        private System.Windows.Forms.RadioButton privateProfileRadioButton;
        private System.Windows.Forms.Label profileHeaderLabel;
        private System.Windows.Forms.RadioButton chooseCollectionTypeRadioButton;
        private System.Windows.Forms.RadioButton allCollectionTypeRadioButton;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ImageList imageList;
        private System.Windows.Forms.PictureBox mediaTypePictureBox;
        private System.Windows.Forms.ComboBox mediaTypeComboBox;
        #endregion //Controls

        #region "	Constants	"
        /// <summary>
        /// Filled with the screen name in Open, for example "Guest" becomes "Guest's Collection".
        /// </summary>
        private const string TEXT_COLLECTIONAME = "{0}'s Collection";
        /// <summary>
        /// NextPage shows this when neither profile radio button is checked as the wizard leaves
        /// the Profile page.
        /// </summary>
        private const string ERROR_PROFILE = "Please specify the purpose of your collection.";
        #endregion

        #region "	Attributes	"
        /// <summary>
        /// NextPage only ever moves this forward, from Welcome to Profile and then to Finish;
        /// ApplyCustomNames sets it back to Welcome when a name cannot be saved.
        /// </summary>
        private Pages currentPage = Pages.Welcome;
        /// <summary>
        /// Set to Media("ALL") in Open and then replaced by the combo's selected item;
        /// ApplyCustomNames sets it back to "ALL" when the all-types radio button is checked.
        /// </summary>
        private Media mediaType;
        private MediaList listOfMediaTypes;
        /// <summary>
        /// Stays false while the combo is being bound and its first index is set, so
        /// SelectedIndexChanged does not read SelectedItem too early.
        /// </summary>
        private bool isMediaTypeInitialized = false;
        private enum Pages { Welcome = 0, Profile, Finish }
        #endregion

        #region "	Constuctor	"
        public WelcomeForm()
        {
            // Must run before Open, because Open reads and changes the controls it creates.
            InitializeComponent();
            Open();
        }
        #endregion

        #region "	Form Methods	"
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// The panels are placed apart here at design size, but Open docks all three to Fill and
        /// ShowPage decides which one is visible.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WelcomeForm));
            this.headerPanel = new System.Windows.Forms.Panel();
            this.hearerPictureBox = new System.Windows.Forms.PictureBox();
            this.div2Label = new System.Windows.Forms.Label();
            this.footerPanel = new System.Windows.Forms.Panel();
            this.divLabel = new System.Windows.Forms.Label();
            this.backButton = new System.Windows.Forms.Button();
            this.nextButton = new System.Windows.Forms.Button();
            this.doneButton = new System.Windows.Forms.Button();
            this.welcomePanel = new System.Windows.Forms.Panel();
            this.explorerBar = new Janus.Windows.ExplorerBar.ExplorerBar();
            this.welcomePictureBox = new System.Windows.Forms.PictureBox();
            this.appIconPictureBox = new System.Windows.Forms.PictureBox();
            this.collectionNameTextBox = new System.Windows.Forms.TextBox();
            this.collectionNameLabel = new System.Windows.Forms.Label();
            this.nameTextBox = new System.Windows.Forms.TextBox();
            this.nameLabel = new System.Windows.Forms.Label();
            this.welcome2Label = new System.Windows.Forms.Label();
            this.finishPanel = new System.Windows.Forms.Panel();
            this.explorerBar1 = new Janus.Windows.ExplorerBar.ExplorerBar();
            this.applyingSettingsLabel = new System.Windows.Forms.Label();
            this.rebuildingPreviewdLabel = new System.Windows.Forms.Label();
            this.statusPictureBox = new System.Windows.Forms.PictureBox();
            this.progressBar = new System.Windows.Forms.ProgressBar();
            this.profilePanel = new System.Windows.Forms.Panel();
            this.explorerBar2 = new Janus.Windows.ExplorerBar.ExplorerBar();
            this.publicProfileRadioButton = new System.Windows.Forms.RadioButton();
            this.privateProfileRadioButton = new System.Windows.Forms.RadioButton();
            this.profileHeaderLabel = new System.Windows.Forms.Label();
            this.allCollectionTypeRadioButton = new System.Windows.Forms.RadioButton();
            this.chooseCollectionTypeRadioButton = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.imageList = new System.Windows.Forms.ImageList(this.components);
            this.mediaTypePictureBox = new System.Windows.Forms.PictureBox();
            this.mediaTypeComboBox = new System.Windows.Forms.ComboBox();
            System.Windows.Forms.Label welcomeLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label finishLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label lendableLibaryLabel = new System.Windows.Forms.Label();
            System.Windows.Forms.Label label3 = new System.Windows.Forms.Label();
            System.Windows.Forms.Label profile2Label = new System.Windows.Forms.Label();
            this.headerPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.hearerPictureBox)).BeginInit();
            this.footerPanel.SuspendLayout();
            this.welcomePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.explorerBar)).BeginInit();
            this.explorerBar.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.welcomePictureBox)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.appIconPictureBox)).BeginInit();
            this.finishPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.explorerBar1)).BeginInit();
            this.explorerBar1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statusPictureBox)).BeginInit();
            this.profilePanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.explorerBar2)).BeginInit();
            this.explorerBar2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mediaTypePictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // welcomeLabel
            // 
            welcomeLabel.BackColor = System.Drawing.Color.Transparent;
            welcomeLabel.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            welcomeLabel.Location = new System.Drawing.Point(36, 43);
            welcomeLabel.Name = "welcomeLabel";
            welcomeLabel.Size = new System.Drawing.Size(453, 16);
            welcomeLabel.TabIndex = 144;
            welcomeLabel.Text = "Before starting, lets customize a few settings to suit your preferences.";
            // 
            // finishLabel
            // 
            finishLabel.BackColor = System.Drawing.Color.Transparent;
            finishLabel.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            finishLabel.Location = new System.Drawing.Point(36, 43);
            finishLabel.Name = "finishLabel";
            finishLabel.Size = new System.Drawing.Size(453, 16);
            finishLabel.TabIndex = 144;
            finishLabel.Text = "Please wait a moment while the software is configured.";
            // 
            // lendableLibaryLabel
            // 
            lendableLibaryLabel.BackColor = System.Drawing.Color.Transparent;
            lendableLibaryLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            lendableLibaryLabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            lendableLibaryLabel.Location = new System.Drawing.Point(34, 40);
            lendableLibaryLabel.Name = "label2";
            lendableLibaryLabel.Size = new System.Drawing.Size(401, 16);
            lendableLibaryLabel.TabIndex = 147;
            lendableLibaryLabel.Text = "I don\'t need advanced user and loan management features.";
            // 
            // label3
            // 
            label3.BackColor = System.Drawing.Color.Transparent;
            label3.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            label3.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
            label3.Location = new System.Drawing.Point(34, 77);
            label3.Name = "label4";
            label3.Size = new System.Drawing.Size(396, 16);
            label3.TabIndex = 149;
            label3.Text = "I need access to advanced user and loan management features. ";
            // 
            // profile2Label
            // 
            profile2Label.Anchor = (System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left));
            profile2Label.BackColor = System.Drawing.Color.Transparent;
            profile2Label.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            profile2Label.Location = new System.Drawing.Point(25, 228);
            profile2Label.Name = "profile2Label";
            profile2Label.Size = new System.Drawing.Size(437, 28);
            profile2Label.TabIndex = 150;
            profile2Label.Text = "Don\'t worry if you change your mind, you can switch your profile from the setting" +
                "s screen at any time.";
            // 
            // headerPanel
            // 
            this.headerPanel.BackColor = System.Drawing.Color.White;
            this.headerPanel.Controls.Add(this.hearerPictureBox);
            this.headerPanel.Controls.Add(this.div2Label);
            this.headerPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.headerPanel.Location = new System.Drawing.Point(0, 0);
            this.headerPanel.Name = "headerPanel";
            this.headerPanel.Size = new System.Drawing.Size(642, 70);
            this.headerPanel.TabIndex = 7;
            // 
            // hearerPictureBox
            // 
            this.hearerPictureBox.Dock = System.Windows.Forms.DockStyle.Fill;
            this.hearerPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("hearerPictureBox.Image")));
            this.hearerPictureBox.Location = new System.Drawing.Point(0, 0);
            this.hearerPictureBox.Name = "hearerPictureBox";
            this.hearerPictureBox.Size = new System.Drawing.Size(642, 68);
            this.hearerPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.hearerPictureBox.TabIndex = 4;
            this.hearerPictureBox.TabStop = false;
            // 
            // div2Label
            // 
            this.div2Label.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.div2Label.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.div2Label.Location = new System.Drawing.Point(0, 68);
            this.div2Label.Name = "div2Label";
            this.div2Label.Size = new System.Drawing.Size(642, 2);
            this.div2Label.TabIndex = 3;
            // 
            // footerPanel
            // 
            this.footerPanel.Controls.Add(this.divLabel);
            this.footerPanel.Controls.Add(this.backButton);
            this.footerPanel.Controls.Add(this.nextButton);
            this.footerPanel.Controls.Add(this.doneButton);
            this.footerPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.footerPanel.Location = new System.Drawing.Point(0, 423);
            this.footerPanel.Name = "footerPanel";
            this.footerPanel.Size = new System.Drawing.Size(642, 44);
            this.footerPanel.TabIndex = 8;
            // 
            // divLabel
            // 
            this.divLabel.Anchor = (System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right));
            this.divLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.divLabel.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.divLabel.Location = new System.Drawing.Point(-3, 2);
            this.divLabel.Name = "divLabel";
            this.divLabel.Size = new System.Drawing.Size(649, 2);
            this.divLabel.TabIndex = 5;
            // 
            // backButton
            // 
            this.backButton.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.backButton.Enabled = false;
            this.backButton.Location = new System.Drawing.Point(384, 13);
            this.backButton.Name = "backButton";
            this.backButton.Size = new System.Drawing.Size(75, 23);
            this.backButton.TabIndex = 0;
            this.backButton.Text = "Back";
            this.backButton.UseVisualStyleBackColor = true;
            // 
            // nextButton
            // 
            this.nextButton.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.nextButton.Location = new System.Drawing.Point(465, 13);
            this.nextButton.Name = "nextButton";
            this.nextButton.Size = new System.Drawing.Size(75, 23);
            this.nextButton.TabIndex = 1;
            this.nextButton.Text = "Next";
            this.nextButton.UseVisualStyleBackColor = true;
            this.nextButton.Click += new System.EventHandler(this.nextButton_Click);
            // 
            // doneButton
            // 
            this.doneButton.Anchor = (System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right));
            this.doneButton.Enabled = false;
            this.doneButton.Location = new System.Drawing.Point(550, 13);
            this.doneButton.Name = "doneButton";
            this.doneButton.Size = new System.Drawing.Size(75, 23);
            this.doneButton.TabIndex = 2;
            this.doneButton.Text = "Cancel";
            this.doneButton.UseVisualStyleBackColor = true;
            // 
            // welcomePanel
            // 
            this.welcomePanel.Controls.Add(this.explorerBar);
            this.welcomePanel.Location = new System.Drawing.Point(12, 76);
            this.welcomePanel.Name = "welcomePanel";
            this.welcomePanel.Size = new System.Drawing.Size(475, 228);
            this.welcomePanel.TabIndex = 147;
            // 
            // explorerBar
            // 
            this.explorerBar.BackgroundFormatStyle.BackColor = System.Drawing.Color.White;
            this.explorerBar.BackgroundFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(240)))), ((System.Int32)(((System.Byte)(237)))), ((System.Int32)(((System.Byte)(224)))));
            this.explorerBar.BorderStyle = Janus.Windows.ExplorerBar.BorderStyle.NoBorder;
            this.explorerBar.Controls.Add(welcomeLabel);
            this.explorerBar.Controls.Add(this.welcomePictureBox);
            this.explorerBar.Controls.Add(this.appIconPictureBox);
            this.explorerBar.Controls.Add(this.collectionNameTextBox);
            this.explorerBar.Controls.Add(this.collectionNameLabel);
            this.explorerBar.Controls.Add(this.nameTextBox);
            this.explorerBar.Controls.Add(this.nameLabel);
            this.explorerBar.Controls.Add(this.welcome2Label);
            this.explorerBar.Dock = System.Windows.Forms.DockStyle.Fill;
            this.explorerBar.Location = new System.Drawing.Point(0, 0);
            this.explorerBar.Name = "explorerBar";
            this.explorerBar.Size = new System.Drawing.Size(475, 228);
            this.explorerBar.TabIndex = 10;
            this.explorerBar.ThemedAreas = Janus.Windows.ExplorerBar.ThemedArea.None;
            this.explorerBar.VisualStyle = Janus.Windows.ExplorerBar.VisualStyle.Office2003;
            // 
            // welcomePictureBox
            // 
            this.welcomePictureBox.BackColor = System.Drawing.Color.Transparent;
            this.welcomePictureBox.Image = ((System.Drawing.Image)(resources.GetObject("welcomePictureBox.Image")));
            this.welcomePictureBox.Location = new System.Drawing.Point(32, 11);
            this.welcomePictureBox.Name = "welcomePictureBox";
            this.welcomePictureBox.Size = new System.Drawing.Size(120, 35);
            this.welcomePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.welcomePictureBox.TabIndex = 143;
            this.welcomePictureBox.TabStop = false;
            // 
            // appIconPictureBox
            // 
            this.appIconPictureBox.BackColor = System.Drawing.Color.Transparent;
            this.appIconPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("appIconPictureBox.Image")));
            this.appIconPictureBox.Location = new System.Drawing.Point(33, 96);
            this.appIconPictureBox.Name = "appIconPictureBox";
            this.appIconPictureBox.Size = new System.Drawing.Size(128, 128);
            this.appIconPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.appIconPictureBox.TabIndex = 139;
            this.appIconPictureBox.TabStop = false;
            // 
            // collectionNameTextBox
            // 
            this.collectionNameTextBox.Location = new System.Drawing.Point(190, 200);
            this.collectionNameTextBox.Name = "collectionNameTextBox";
            this.collectionNameTextBox.Size = new System.Drawing.Size(188, 21);
            this.collectionNameTextBox.TabIndex = 1;
            // 
            // collectionNameLabel
            // 
            this.collectionNameLabel.AutoSize = true;
            this.collectionNameLabel.BackColor = System.Drawing.Color.Transparent;
            this.collectionNameLabel.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.collectionNameLabel.ForeColor = System.Drawing.SystemColors.WindowText;
            this.collectionNameLabel.Location = new System.Drawing.Point(185, 174);
            this.collectionNameLabel.Name = "collectionNameLabel";
            this.collectionNameLabel.Size = new System.Drawing.Size(266, 14);
            this.collectionNameLabel.TabIndex = 137;
            this.collectionNameLabel.Text = "What do you want to call your collection?";
            // 
            // nameTextBox
            // 
            this.nameTextBox.Location = new System.Drawing.Point(191, 126);
            this.nameTextBox.Name = "nameTextBox";
            this.nameTextBox.Size = new System.Drawing.Size(188, 21);
            this.nameTextBox.TabIndex = 0;
            // 
            // nameLabel
            // 
            this.nameLabel.AutoSize = true;
            this.nameLabel.BackColor = System.Drawing.Color.Transparent;
            this.nameLabel.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.nameLabel.ForeColor = System.Drawing.SystemColors.WindowText;
            this.nameLabel.Location = new System.Drawing.Point(185, 102);
            this.nameLabel.Name = "nameLabel";
            this.nameLabel.Size = new System.Drawing.Size(289, 14);
            this.nameLabel.TabIndex = 135;
            this.nameLabel.Text = "What do you want your screen name to be? ";
            // 
            // welcome2Label
            // 
            this.welcome2Label.BackColor = System.Drawing.Color.Transparent;
            this.welcome2Label.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.welcome2Label.Location = new System.Drawing.Point(36, 59);
            this.welcome2Label.Name = "welcome2Label";
            this.welcome2Label.Size = new System.Drawing.Size(436, 16);
            this.welcome2Label.TabIndex = 134;
            this.welcome2Label.Text = "You will be able to amend your choices, if change your mind later.";
            // 
            // finishPanel
            // 
            this.finishPanel.Controls.Add(this.explorerBar1);
            this.finishPanel.Location = new System.Drawing.Point(517, 76);
            this.finishPanel.Name = "finishPanel";
            this.finishPanel.Size = new System.Drawing.Size(369, 213);
            this.finishPanel.TabIndex = 148;
            // 
            // explorerBar1
            // 
            this.explorerBar1.BackgroundFormatStyle.BackColor = System.Drawing.Color.White;
            this.explorerBar1.BackgroundFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(240)))), ((System.Int32)(((System.Byte)(237)))), ((System.Int32)(((System.Byte)(224)))));
            this.explorerBar1.BorderStyle = Janus.Windows.ExplorerBar.BorderStyle.NoBorder;
            this.explorerBar1.Controls.Add(this.applyingSettingsLabel);
            this.explorerBar1.Controls.Add(this.rebuildingPreviewdLabel);
            this.explorerBar1.Controls.Add(this.statusPictureBox);
            this.explorerBar1.Controls.Add(finishLabel);
            this.explorerBar1.Controls.Add(this.progressBar);
            this.explorerBar1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.explorerBar1.Location = new System.Drawing.Point(0, 0);
            this.explorerBar1.Name = "explorerBar1";
            this.explorerBar1.Size = new System.Drawing.Size(369, 213);
            this.explorerBar1.TabIndex = 11;
            this.explorerBar1.ThemedAreas = Janus.Windows.ExplorerBar.ThemedArea.None;
            this.explorerBar1.VisualStyle = Janus.Windows.ExplorerBar.VisualStyle.Office2003;
            // 
            // applyingSettingsLabel
            // 
            this.applyingSettingsLabel.AutoSize = true;
            this.applyingSettingsLabel.BackColor = System.Drawing.Color.Transparent;
            this.applyingSettingsLabel.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.applyingSettingsLabel.Location = new System.Drawing.Point(68, 70);
            this.applyingSettingsLabel.Name = "applyingSettingsLabel";
            this.applyingSettingsLabel.Size = new System.Drawing.Size(178, 14);
            this.applyingSettingsLabel.TabIndex = 150;
            this.applyingSettingsLabel.Text = "Applying personal settings.";
            // 
            // rebuildingPreviewdLabel
            // 
            this.rebuildingPreviewdLabel.AutoSize = true;
            this.rebuildingPreviewdLabel.BackColor = System.Drawing.Color.Transparent;
            this.rebuildingPreviewdLabel.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.rebuildingPreviewdLabel.Location = new System.Drawing.Point(68, 89);
            this.rebuildingPreviewdLabel.Name = "rebuildingPreviewdLabel";
            this.rebuildingPreviewdLabel.Size = new System.Drawing.Size(173, 14);
            this.rebuildingPreviewdLabel.TabIndex = 151;
            this.rebuildingPreviewdLabel.Text = "Rebuilding preview pages.";
            // 
            // statusPictureBox
            // 
            this.statusPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("statusPictureBox.Image")));
            this.statusPictureBox.Location = new System.Drawing.Point(55, 70);
            this.statusPictureBox.Name = "statusPictureBox";
            this.statusPictureBox.Size = new System.Drawing.Size(6, 11);
            this.statusPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.statusPictureBox.TabIndex = 149;
            this.statusPictureBox.TabStop = false;
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(61, 165);
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(376, 23);
            this.progressBar.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            this.progressBar.TabIndex = 146;
            this.progressBar.Value = 10;
            // 
            // profilePanel
            // 
            this.profilePanel.Controls.Add(this.explorerBar2);
            this.profilePanel.Location = new System.Drawing.Point(84, 124);
            this.profilePanel.Name = "profilePanel";
            this.profilePanel.Size = new System.Drawing.Size(475, 253);
            this.profilePanel.TabIndex = 149;
            // 
            // explorerBar2
            // 
            this.explorerBar2.BackgroundFormatStyle.BackColor = System.Drawing.Color.White;
            this.explorerBar2.BackgroundFormatStyle.BackColorGradient = System.Drawing.Color.FromArgb(((System.Int32)(((System.Byte)(240)))), ((System.Int32)(((System.Byte)(237)))), ((System.Int32)(((System.Byte)(224)))));
            this.explorerBar2.BorderStyle = Janus.Windows.ExplorerBar.BorderStyle.NoBorder;
            this.explorerBar2.Controls.Add(this.groupBox2);
            this.explorerBar2.Controls.Add(this.groupBox1);
            this.explorerBar2.Controls.Add(profile2Label);
            this.explorerBar2.Controls.Add(this.profileHeaderLabel);
            this.explorerBar2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.explorerBar2.Location = new System.Drawing.Point(0, 0);
            this.explorerBar2.Name = "explorerBar2";
            this.explorerBar2.Size = new System.Drawing.Size(475, 253);
            this.explorerBar2.TabIndex = 10;
            this.explorerBar2.ThemedAreas = Janus.Windows.ExplorerBar.ThemedArea.None;
            this.explorerBar2.VisualStyle = Janus.Windows.ExplorerBar.VisualStyle.Office2003;
            // 
            // publicProfileRadioButton
            // 
            this.publicProfileRadioButton.AutoSize = true;
            this.publicProfileRadioButton.BackColor = System.Drawing.Color.Transparent;
            this.publicProfileRadioButton.Checked = true;
            this.publicProfileRadioButton.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.publicProfileRadioButton.Location = new System.Drawing.Point(18, 58);
            this.publicProfileRadioButton.Name = "publicProfileRadioButton";
            this.publicProfileRadioButton.Size = new System.Drawing.Size(238, 18);
            this.publicProfileRadioButton.TabIndex = 1;
            this.publicProfileRadioButton.TabStop = true;
            this.publicProfileRadioButton.Text = "Public or shared access collection.";
            this.publicProfileRadioButton.UseVisualStyleBackColor = false;
            // 
            // privateProfileRadioButton
            // 
            this.privateProfileRadioButton.AutoSize = true;
            this.privateProfileRadioButton.BackColor = System.Drawing.Color.Transparent;
            this.privateProfileRadioButton.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.privateProfileRadioButton.Location = new System.Drawing.Point(18, 21);
            this.privateProfileRadioButton.Name = "privateProfileRadioButton";
            this.privateProfileRadioButton.Size = new System.Drawing.Size(146, 18);
            this.privateProfileRadioButton.TabIndex = 0;
            this.privateProfileRadioButton.TabStop = true;
            this.privateProfileRadioButton.Text = "Personal collection.";
            this.privateProfileRadioButton.UseVisualStyleBackColor = false;
            // 
            // profileHeaderLabel
            // 
            this.profileHeaderLabel.AutoSize = true;
            this.profileHeaderLabel.BackColor = System.Drawing.Color.Transparent;
            this.profileHeaderLabel.Font = new System.Drawing.Font("Verdana", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.profileHeaderLabel.ForeColor = System.Drawing.SystemColors.WindowText;
            this.profileHeaderLabel.Location = new System.Drawing.Point(34, 15);
            this.profileHeaderLabel.Name = "profileHeaderLabel";
            this.profileHeaderLabel.Size = new System.Drawing.Size(258, 25);
            this.profileHeaderLabel.TabIndex = 135;
            this.profileHeaderLabel.Text = "About your collection...";
            // 
            // allCollectionTypeRadioButton
            // 
            this.allCollectionTypeRadioButton.AutoSize = true;
            this.allCollectionTypeRadioButton.BackColor = System.Drawing.Color.Transparent;
            this.allCollectionTypeRadioButton.Checked = true;
            this.allCollectionTypeRadioButton.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.allCollectionTypeRadioButton.Location = new System.Drawing.Point(18, 20);
            this.allCollectionTypeRadioButton.Name = "allCollectionTypeRadioButton";
            this.allCollectionTypeRadioButton.Size = new System.Drawing.Size(298, 18);
            this.allCollectionTypeRadioButton.TabIndex = 0;
            this.allCollectionTypeRadioButton.TabStop = true;
            this.allCollectionTypeRadioButton.Text = "I want to catalog books, music and movies.";
            this.allCollectionTypeRadioButton.UseVisualStyleBackColor = false;
            // 
            // chooseCollectionTypeRadioButton
            // 
            this.chooseCollectionTypeRadioButton.AutoSize = true;
            this.chooseCollectionTypeRadioButton.BackColor = System.Drawing.Color.Transparent;
            this.chooseCollectionTypeRadioButton.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.chooseCollectionTypeRadioButton.Location = new System.Drawing.Point(18, 41);
            this.chooseCollectionTypeRadioButton.Name = "chooseCollectionTypeRadioButton";
            this.chooseCollectionTypeRadioButton.Size = new System.Drawing.Size(274, 18);
            this.chooseCollectionTypeRadioButton.TabIndex = 1;
            this.chooseCollectionTypeRadioButton.Text = "I only want to catalog this type of item:";
            this.chooseCollectionTypeRadioButton.UseVisualStyleBackColor = false;
            this.chooseCollectionTypeRadioButton.CheckedChanged += new System.EventHandler(this.radioButton2_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.BackColor = System.Drawing.Color.Transparent;
            this.groupBox1.Controls.Add(this.mediaTypePictureBox);
            this.groupBox1.Controls.Add(this.mediaTypeComboBox);
            this.groupBox1.Controls.Add(this.allCollectionTypeRadioButton);
            this.groupBox1.Controls.Add(this.chooseCollectionTypeRadioButton);
            this.groupBox1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBox1.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.groupBox1.Location = new System.Drawing.Point(26, 45);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(434, 68);
            this.groupBox1.TabIndex = 154;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "What kind of items are in your collection?";
            // 
            // groupBox2
            // 
            this.groupBox2.BackColor = System.Drawing.Color.Transparent;
            this.groupBox2.Controls.Add(this.privateProfileRadioButton);
            this.groupBox2.Controls.Add(lendableLibaryLabel);
            this.groupBox2.Controls.Add(this.publicProfileRadioButton);
            this.groupBox2.Controls.Add(label3);
            this.groupBox2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.groupBox2.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.groupBox2.Location = new System.Drawing.Point(26, 120);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(435, 98);
            this.groupBox2.TabIndex = 155;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Which type of collection do you have?";
            // 
            // imageList
            // 
            this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
            this.imageList.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList.Images.SetKeyName(0, "All.png");
            this.imageList.Images.SetKeyName(1, "book2.png");
            this.imageList.Images.SetKeyName(2, "Music(2).png");
            this.imageList.Images.SetKeyName(3, "Movie(2).png");
            // 
            // mediaTypePictureBox
            // 
            this.mediaTypePictureBox.Location = new System.Drawing.Point(300, 42);
            this.mediaTypePictureBox.Name = "mediaTypePictureBox";
            this.mediaTypePictureBox.Size = new System.Drawing.Size(24, 24);
            this.mediaTypePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.mediaTypePictureBox.TabIndex = 163;
            this.mediaTypePictureBox.TabStop = false;
            // 
            // mediaTypeComboBox
            // 
            this.mediaTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mediaTypeComboBox.Enabled = false;
            this.mediaTypeComboBox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.mediaTypeComboBox.Location = new System.Drawing.Point(332, 40);
            this.mediaTypeComboBox.Name = "mediaTypeComboBox";
            this.mediaTypeComboBox.Size = new System.Drawing.Size(65, 21);
            this.mediaTypeComboBox.TabIndex = 2;
            this.mediaTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.mediaTypeComboBox_SelectedIndexChanged);
            // 
            // WelcomeForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(642, 467);
            this.ControlBox = false;
            this.Controls.Add(this.profilePanel);
            this.Controls.Add(this.finishPanel);
            this.Controls.Add(this.welcomePanel);
            this.Controls.Add(this.footerPanel);
            this.Controls.Add(this.headerPanel);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "WelcomeForm";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Welcome to Library Express";
            this.Activated += new System.EventHandler(this.WelcomeForm_Activated);
            this.headerPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.hearerPictureBox)).EndInit();
            this.footerPanel.ResumeLayout(false);
            this.welcomePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.explorerBar)).EndInit();
            this.explorerBar.ResumeLayout(false);
            this.explorerBar.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.welcomePictureBox)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.appIconPictureBox)).EndInit();
            this.finishPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.explorerBar1)).EndInit();
            this.explorerBar1.ResumeLayout(false);
            this.explorerBar1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.statusPictureBox)).EndInit();
            this.profilePanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.explorerBar2)).EndInit();
            this.explorerBar2.ResumeLayout(false);
            this.explorerBar2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mediaTypePictureBox)).EndInit();
            this.ResumeLayout(false);
        }

        private void WelcomeForm_Activated(object sender, System.EventArgs e)
        {
            // Activated fires each time the form regains focus, so focus goes back to the name box
            // every time.
            this.nameTextBox.Focus();
        }

        private void mediaTypeComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            if (!isMediaTypeInitialized) return;

            UpdateMediaType();
        }

        private void radioButton2_CheckedChanged(object sender, System.EventArgs e)
        {
            // The combo is usable only while the choose-type option is selected; the designer
            // leaves it disabled to match the default all-types choice.
            this.mediaTypeComboBox.Enabled = this.chooseCollectionTypeRadioButton.Checked;
        }

        private void nextButton_Click(object sender, System.EventArgs e)
        {
            NextPage();
        }

        #endregion //Form

        #region "	Commands 	"
        private void Open()
        {
            // Shrinks the window from the designer's 642x467 client area to the wizard's working
            // size.
            this.Size = new Size(510, 410);
            welcomePanel.Dock = DockStyle.Fill;
            finishPanel.Dock = DockStyle.Fill;
            profilePanel.Dock = DockStyle.Fill;

            // The Windows user name is the default screen name; the collection name is built from
            // it once and does not follow later edits.
            nameTextBox.Text = Environment.UserName;
            collectionNameTextBox.Text = string.Format(TEXT_COLLECTIONAME, nameTextBox.Text);

            isMediaTypeInitialized = false;
            listOfMediaTypes = new MediaList(false);
            mediaType = new Media("ALL");            
            UI.BindToControl(listOfMediaTypes, "CustomName", "ID", null, string.Empty, mediaTypeComboBox);
            // Needs at least three bound items, otherwise setting the index throws
            // ArgumentOutOfRangeException.
            mediaTypeComboBox.SelectedIndex = 2;
            isMediaTypeInitialized = true;
            UpdateMediaTypeImage();
            // Replaces the "ALL" placeholder with the item at index 2, so the icon and the stored
            // default match the combo.
            UpdateMediaType();
            ShowPage();
        }

        private void NextPage()
        {
            if (currentPage == Pages.Welcome) currentPage = Pages.Profile;
            else if (currentPage == Pages.Profile)
            {
                // Only a second click arrives here; the Profile page's choices are checked before
                // moving on to Finish.
                if (!privateProfileRadioButton.Checked && !publicProfileRadioButton.Checked)
                {
                    UI.ShowErrorDialog(ERROR_PROFILE);
                    publicProfileRadioButton.Focus();
                    return;
                }
                currentPage = Pages.Finish;
            }

            ShowPage();
        }

        /// <summary>
        /// Hides all panels and then shows one, so only a single page is ever visible.
        /// </summary>
        private void ShowPage()
        {
            welcomePanel.Visible = false;
            finishPanel.Visible = false;
            profilePanel.Visible = false;

            if (currentPage == Pages.Welcome) welcomePanel.Visible = true;
            if (currentPage == Pages.Profile) profilePanel.Visible = true;
            if (currentPage == Pages.Finish)
            {
                finishPanel.Visible = true;
                // Runs synchronously; if it throws, Close and SetDbInitialized are skipped, so
                // first-run setup stays unmarked.
                ApplySettings();
                // A name that could not be saved has sent the wizard back to the Welcome page.
                if (currentPage != Pages.Finish)
                {
                    ShowPage();
                    return;
                }
                Application.DoEvents();
                Close();
                // Runs after Close, so the flag is set only once the settings have been applied
                // and the form has been asked to close.
                Setting.Global.SetDbInitialized();
            }
        }

        /// <summary>
        /// Works through two steps; each step bolds its label, moves the status marker beside it
        /// and pumps messages so the change paints before the blocking work starts.
        /// </summary>
        private void ApplySettings()
        {
            Font boldFond = new Font(applyingSettingsLabel.Font.Name, applyingSettingsLabel.Font.Size, FontStyle.Bold);
            Font regularFont = new Font(applyingSettingsLabel.Font.Name, applyingSettingsLabel.Font.Size, FontStyle.Regular);
            Font originalApplyingFont = applyingSettingsLabel.Font;
            Font originalRebuildingFont = rebuildingPreviewdLabel.Font;

            try
            {
                progressBar.Enabled = true;               
                // Moves the marker to 1 pixel below the label's top so it lines up with the text.
                statusPictureBox.Top = applyingSettingsLabel.Top + 1;
                applyingSettingsLabel.Font = boldFond;
                nextButton.Enabled = false;
                Application.DoEvents();
                ApplyCustomNames();
                if (currentPage != Pages.Finish) return;
                // Keeps each step visible for at least a second, even when the work finishes at
                // once.
                Thread.Sleep(1000);

                applyingSettingsLabel.Font = regularFont;
                Application.DoEvents();
                statusPictureBox.Top = rebuildingPreviewdLabel.Top + 1;
                rebuildingPreviewdLabel.Font = boldFond;
                Application.DoEvents();
                RebuildPreviews();
                Thread.Sleep(1000);
                rebuildingPreviewdLabel.Font = regularFont;
                statusPictureBox.Visible = false;
                progressBar.Enabled = false;
                progressBar.Visible = false;
            }
            finally
            {
                applyingSettingsLabel.Font = originalApplyingFont;
                rebuildingPreviewdLabel.Font = originalRebuildingFont;
                boldFond.Dispose();
                regularFont.Dispose();
                // Runs even if a step throws, so the Next button is never left disabled.
                nextButton.Enabled = true;
            }
        }

        /// <summary>
        /// Writes the screen name and collection name to the records with key 1, then saves the
        /// profile, the shared-folder path and the media type in the settings. The chosen media
        /// type is also used to save a collection view. A name that cannot be saved shows its errors
        /// and sends the wizard back to the Welcome page, and nothing after it is saved.
        /// </summary>
        private void ApplyCustomNames()
        {
            User user = null;
            Collection collection = null;

            try
            {

                user = new User(1);
                // The same text is used as both the login name and the first name.
                user.SetFieldValue("LoginName", this.nameTextBox.Text);
                user.SetFieldValue("FirstName", this.nameTextBox.Text);
                StringList errors = new StringList();
                if (!user.Save(ref errors))
                {
                    UI.ShowErrorDialog(errors.Text);
                    currentPage = Pages.Welcome;
                    return;
                }

                collection = new Collection(1);
                collection.SetFieldValue("Name", this.collectionNameTextBox.Text);
                errors = new StringList();
                if (!collection.Save(ref errors))
                {
                    UI.ShowErrorDialog(errors.Text);
                    currentPage = Pages.Welcome;
                    return;
                }


                Setting.User.PathOfSharedFolder = Helper.GetCommonSettingsFolder();
                // Choosing a public or shared collection turns the lending-library features on,
                // and choosing a personal one turns them off.
                Setting.Global.IsLendingLibrary = publicProfileRadioButton.Checked;

                // For example, with the choose-type option selected and MUSIC in the combo,
                // mediaType stays MUSIC; with all types selected, the combo's value is ignored.
                if (this.allCollectionTypeRadioButton.Checked)  mediaType = new Media("ALL");
                Setting.GlobalMediaType = this.mediaType;

                CollectionView2 cv = new CollectionView2(mediaType);
                cv.Save();
                cv.Dispose();
            }
            finally
            {
                // Both records are disposed even when a save throws, and the null checks cover a
                // failure before either one is created.
                if (user != null) user.Dispose();
                if (collection != null) collection.Dispose();
            }
        }

        /// <summary>
        /// Rebuilds preview templates for PRINT, MOVIE and MUSIC in turn, using the same subscribe,
        /// update and dispose pattern for each.
        /// </summary>
        private void RebuildPreviews()
        {
            Media mt = new Media("PRINT");
            TemplateList templates = new TemplateList(Template.TemplateTypes.Preview, mt);

            try
            {
                Application.DoEvents();
                templates.OnItemPreviewdUpdatedEvent += new TemplateList.OnItemPreviewdUpdatedDelegate(UpdateProgress);
                templates.UpdatePreviewForItems();
            }
            finally
            {
                if (templates != null) templates.Dispose();
                // Unsubscribing with a new delegate instance works because delegates compare equal
                // when their target and method match.
                templates.OnItemPreviewdUpdatedEvent -= new TemplateList.OnItemPreviewdUpdatedDelegate(UpdateProgress);
            }

            mt = new Media("MOVIE");
            templates = new TemplateList(Template.TemplateTypes.Preview, mt);

            try
            {
                Application.DoEvents();
                templates.OnItemPreviewdUpdatedEvent += new TemplateList.OnItemPreviewdUpdatedDelegate(UpdateProgress);
                templates.UpdatePreviewForItems();
            }
            finally
            {
                if (templates != null) templates.Dispose();
                templates.OnItemPreviewdUpdatedEvent -= new TemplateList.OnItemPreviewdUpdatedDelegate(UpdateProgress);
            }

            mt = new Media("MUSIC");
            templates = new TemplateList(Template.TemplateTypes.Preview, mt);

            try
            {
                Application.DoEvents();
                templates.OnItemPreviewdUpdatedEvent += new TemplateList.OnItemPreviewdUpdatedDelegate(UpdateProgress);
                templates.UpdatePreviewForItems();
            }
            finally
            {
                if (templates != null) templates.Dispose();
                templates.OnItemPreviewdUpdatedEvent -= new TemplateList.OnItemPreviewdUpdatedDelegate(UpdateProgress);
            }

        }

        /// <summary>
        /// The progress text is ignored; the handler only pumps messages so the marquee bar and the
        /// window keep responding during long updates.
        /// </summary>
        private void UpdateProgress(string progress)
        {
            Application.DoEvents();
        }

        private void UpdateMediaType()
        {
            // The cast needs every bound item to be a Media.
            this.mediaType = (Media)this.mediaTypeComboBox.SelectedItem;
            UpdateMediaTypeImage();
        }

        /// <summary>
        /// Image indexes follow the imageList key order (1 book, 2 music, 3 movie); any other name,
        /// such as ALL, leaves the current image unchanged.
        /// </summary>
        private void UpdateMediaTypeImage()
        {
            if (this.mediaType.Name == "PRINT") this.mediaTypePictureBox.Image = this.imageList.Images[1];
            if (this.mediaType.Name == "MUSIC") this.mediaTypePictureBox.Image = this.imageList.Images[2];
            if (this.mediaType.Name == "MOVIE") this.mediaTypePictureBox.Image = this.imageList.Images[3];
        }
        #endregion //Commands

    }
}
