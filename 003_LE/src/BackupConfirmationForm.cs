/*
 * Shows the outcome of a finished backup. The constructor takes which parts were backed up and
 * each part's error flag and list, hides the panels of parts not backed up, stores the rest, and
 * calls Open to fill the form. Open gives each part a success or error icon and puts its error
 * list in a truncated label, which can be clicked to show the full text. Pressing OK runs the
 * form's own Close, which copies the checkbox into OpenBackupFolder for the caller to read
 * afterwards.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Web;
using System.Windows.Forms;
using System.Runtime.Remoting;



namespace LE
{
	/// <summary>
	/// The Backup Confirmation Form Class
	/// </summary>
	public class BackupConfirmationForm : Form
	{
		private const string TEXT_HELPTOPIC = "BackingUp.html";

		#region Class Members
		private PictureBox headerPictureBox = null;
		private Label headerLabel = null;
		private Button OKButton = null;
		private Label divLabel = null;
		private Label note1Label = null;
		private Label note2Label = null;
		private Label note3Label = null;
		private TipControl tipControl;
		private Label helpLabel = null;
		private CheckBox openBackupFolderCheckBox = null;
		private Panel panel1;
		private Panel mediaFilesPanel;
		private Panel settingsPanel;
		private Panel databasePanel;
		private Label databaseLabel;
		private Label mediaFilesLabel;
		private Label settingsLabel;
		private Label settingsNote1Label;
		private Label databaseNote1Label;
		private Label mediaFilesNote1Label;
		private System.Windows.Forms.ImageList imageList;
		private PictureBox databasePictureBox;
		private PictureBox mediaFilesPictureBox;
		private PictureBox settingsPictureBox;
		private Label backupFailedLabel;
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// The constructor hands in these flags and lists, and only Open reads them. Of the general
		/// pair, only hasError is read, to decide whether the red failure banner shows.
		/// </summary>
		private bool hasError = false;
		private StringList errorList = null;
		private bool hasDatabaseError = false;
		private StringList databaseListError = null;
		private bool hasSettingsError = false;
		private StringList settingsListError = null;
		private bool hasMediaFilesError = false;
		private StringList mediaFilesListError = null;
		#endregion

		#region Public Members
		/// <summary>
		/// This stays true unless Close runs while the checkbox is cleared. The checkbox starts
		/// checked, so the default matches it.
		/// </summary>
		public bool OpenBackupFolder = true;
		#endregion

		#region Windows Dispose 
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing && (components != null) )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		#endregion Windows Dispose

		#region Windows Designer Code 
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BackupConfirmationForm));
			this.headerPictureBox = new System.Windows.Forms.PictureBox();
			this.headerLabel = new System.Windows.Forms.Label();
			this.OKButton = new System.Windows.Forms.Button();
			this.divLabel = new System.Windows.Forms.Label();
			this.note1Label = new System.Windows.Forms.Label();
			this.note2Label = new System.Windows.Forms.Label();
			this.note3Label = new System.Windows.Forms.Label();
			this.helpLabel = new System.Windows.Forms.Label();
			this.openBackupFolderCheckBox = new System.Windows.Forms.CheckBox();
			this.panel1 = new System.Windows.Forms.Panel();
			this.mediaFilesPanel = new System.Windows.Forms.Panel();
			this.mediaFilesLabel = new System.Windows.Forms.Label();
			this.settingsPanel = new System.Windows.Forms.Panel();
			this.settingsLabel = new System.Windows.Forms.Label();
			this.databasePanel = new System.Windows.Forms.Panel();
			this.databaseLabel = new System.Windows.Forms.Label();
			this.databaseNote1Label = new System.Windows.Forms.Label();
			this.settingsNote1Label = new System.Windows.Forms.Label();
			this.mediaFilesNote1Label = new System.Windows.Forms.Label();
			this.imageList = new System.Windows.Forms.ImageList(this.components);
			this.databasePictureBox = new System.Windows.Forms.PictureBox();
			this.settingsPictureBox = new System.Windows.Forms.PictureBox();
			this.mediaFilesPictureBox = new System.Windows.Forms.PictureBox();
			this.backupFailedLabel = new System.Windows.Forms.Label();
			this.tipControl = new LE.TipControl();
			((System.ComponentModel.ISupportInitialize)(this.headerPictureBox)).BeginInit();
			this.panel1.SuspendLayout();
			this.mediaFilesPanel.SuspendLayout();
			this.settingsPanel.SuspendLayout();
			this.databasePanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.databasePictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.settingsPictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.mediaFilesPictureBox)).BeginInit();
			this.SuspendLayout();
			// 
			// headerPictureBox
			// 
			this.headerPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("headerPictureBox.Image")));
			this.headerPictureBox.Location = new System.Drawing.Point(19, 14);
			this.headerPictureBox.Name = "headerPictureBox";
			this.headerPictureBox.Size = new System.Drawing.Size(32, 32);
			this.headerPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.headerPictureBox.TabIndex = 32;
			this.headerPictureBox.TabStop = false;
			// 
			// headerLabel
			// 
			this.headerLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.headerLabel.Location = new System.Drawing.Point(72, 14);
			this.headerLabel.Name = "headerLabel";
			this.headerLabel.Size = new System.Drawing.Size(350, 14);
			this.headerLabel.TabIndex = 38;
			this.headerLabel.Text = "The backup has finished.";
			// 
			// OKButton
			// 
			this.OKButton.DialogResult = System.Windows.Forms.DialogResult.No;
			this.OKButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.OKButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.OKButton.Location = new System.Drawing.Point(389, 285);
			this.OKButton.Name = "OKButton";
			this.OKButton.Size = new System.Drawing.Size(87, 29);
			this.OKButton.TabIndex = 1;
			this.OKButton.Text = "OK";
			this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
			// 
			// divLabel
			// 
			this.divLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.divLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.divLabel.Location = new System.Drawing.Point(-7, 322);
			this.divLabel.Name = "divLabel";
			this.divLabel.Size = new System.Drawing.Size(518, 2);
			this.divLabel.TabIndex = 41;
			// 
			// note1Label
			// 
			this.note1Label.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.note1Label.Location = new System.Drawing.Point(15, 334);
			this.note1Label.Name = "note1Label";
			this.note1Label.Size = new System.Drawing.Size(407, 24);
			this.note1Label.TabIndex = 42;
			this.note1Label.Text = "This backup has only made a copy of the personal settings for ";
			// 
			// note2Label
			// 
			this.note2Label.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.note2Label.Location = new System.Drawing.Point(15, 345);
			this.note2Label.Name = "note2Label";
			this.note2Label.Size = new System.Drawing.Size(90, 13);
			this.note2Label.TabIndex = 43;
			this.note2Label.Text = "this machine";
			// 
			// note3Label
			// 
			this.note3Label.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.note3Label.Location = new System.Drawing.Point(100, 345);
			this.note3Label.Name = "note3Label";
			this.note3Label.Size = new System.Drawing.Size(12, 18);
			this.note3Label.TabIndex = 44;
			this.note3Label.Text = ".";
			// 
			// helpLabel
			// 
			this.helpLabel.BackColor = System.Drawing.SystemColors.Control;
			this.helpLabel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.helpLabel.Font = new System.Drawing.Font("Verdana", 8.25F, ((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Underline)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.helpLabel.Location = new System.Drawing.Point(13, 364);
			this.helpLabel.Name = "helpLabel";
			this.helpLabel.Size = new System.Drawing.Size(401, 15);
			this.helpLabel.TabIndex = 47;
			this.helpLabel.Text = "Click here to read how to make effective backups.";
			this.helpLabel.Click += new System.EventHandler(this.helpLabel_Click);
			// 
			// openBackupFolderCheckBox
			// 
			this.openBackupFolderCheckBox.BackColor = System.Drawing.SystemColors.Info;
			this.openBackupFolderCheckBox.Checked = true;
			this.openBackupFolderCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.openBackupFolderCheckBox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.openBackupFolderCheckBox.Location = new System.Drawing.Point(86, 253);
			this.openBackupFolderCheckBox.Name = "openBackupFolderCheckBox";
			this.openBackupFolderCheckBox.Size = new System.Drawing.Size(368, 21);
			this.openBackupFolderCheckBox.TabIndex = 49;
			this.openBackupFolderCheckBox.Text = "Show me the backup folder, so I can verify its contents.";
			this.openBackupFolderCheckBox.UseVisualStyleBackColor = false;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.mediaFilesPanel);
			this.panel1.Controls.Add(this.settingsPanel);
			this.panel1.Controls.Add(this.databasePanel);
			this.panel1.Location = new System.Drawing.Point(76, 51);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(399, 174);
			this.panel1.TabIndex = 50;
			// 
			// mediaFilesPanel
			// 
			this.mediaFilesPanel.Controls.Add(this.mediaFilesPictureBox);
			this.mediaFilesPanel.Controls.Add(this.mediaFilesNote1Label);
			this.mediaFilesPanel.Controls.Add(this.mediaFilesLabel);
			this.mediaFilesPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.mediaFilesPanel.Location = new System.Drawing.Point(0, 116);
			this.mediaFilesPanel.Name = "mediaFilesPanel";
			this.mediaFilesPanel.Size = new System.Drawing.Size(399, 58);
			this.mediaFilesPanel.TabIndex = 2;
			// 
			// mediaFilesLabel
			// 
			this.mediaFilesLabel.AutoSize = true;
			this.mediaFilesLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.mediaFilesLabel.Location = new System.Drawing.Point(25, 6);
			this.mediaFilesLabel.Name = "mediaFilesLabel";
			this.mediaFilesLabel.Size = new System.Drawing.Size(84, 13);
			this.mediaFilesLabel.TabIndex = 2;
			this.mediaFilesLabel.Text = "Media Files:";
			// 
			// settingsPanel
			// 
			this.settingsPanel.Controls.Add(this.settingsPictureBox);
			this.settingsPanel.Controls.Add(this.settingsNote1Label);
			this.settingsPanel.Controls.Add(this.settingsLabel);
			this.settingsPanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.settingsPanel.Location = new System.Drawing.Point(0, 58);
			this.settingsPanel.Name = "settingsPanel";
			this.settingsPanel.Size = new System.Drawing.Size(399, 58);
			this.settingsPanel.TabIndex = 1;
			// 
			// settingsLabel
			// 
			this.settingsLabel.AutoSize = true;
			this.settingsLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.settingsLabel.Location = new System.Drawing.Point(25, 6);
			this.settingsLabel.Name = "settingsLabel";
			this.settingsLabel.Size = new System.Drawing.Size(64, 13);
			this.settingsLabel.TabIndex = 1;
			this.settingsLabel.Text = "Settings:";
			// 
			// databasePanel
			// 
			this.databasePanel.Controls.Add(this.databasePictureBox);
			this.databasePanel.Controls.Add(this.databaseNote1Label);
			this.databasePanel.Controls.Add(this.databaseLabel);
			this.databasePanel.Dock = System.Windows.Forms.DockStyle.Top;
			this.databasePanel.Location = new System.Drawing.Point(0, 0);
			this.databasePanel.Name = "databasePanel";
			this.databasePanel.Size = new System.Drawing.Size(399, 58);
			this.databasePanel.TabIndex = 0;
			// 
			// databaseLabel
			// 
			this.databaseLabel.AutoSize = true;
			this.databaseLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.databaseLabel.Location = new System.Drawing.Point(25, 6);
			this.databaseLabel.Name = "databaseLabel";
			this.databaseLabel.Size = new System.Drawing.Size(72, 13);
			this.databaseLabel.TabIndex = 0;
			this.databaseLabel.Text = "Database:";
			// 
			// databaseNote1Label
			// 
			this.databaseNote1Label.AutoEllipsis = true;
			this.databaseNote1Label.Cursor = System.Windows.Forms.Cursors.Hand;
			this.databaseNote1Label.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.databaseNote1Label.Location = new System.Drawing.Point(24, 23);
			this.databaseNote1Label.Name = "databaseNote1Label";
			this.databaseNote1Label.Size = new System.Drawing.Size(363, 30);
			this.databaseNote1Label.TabIndex = 1;
			this.databaseNote1Label.Text = "Database_#1:";
			this.databaseNote1Label.Click += new System.EventHandler(this.databaseNote1Label_Click);
			// 
			// settingsNote1Label
			// 
			this.settingsNote1Label.AutoEllipsis = true;
			this.settingsNote1Label.Cursor = System.Windows.Forms.Cursors.Hand;
			this.settingsNote1Label.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.settingsNote1Label.Location = new System.Drawing.Point(24, 23);
			this.settingsNote1Label.Name = "settingsNote1Label";
			this.settingsNote1Label.Size = new System.Drawing.Size(363, 30);
			this.settingsNote1Label.TabIndex = 3;
			this.settingsNote1Label.Text = "Settings_#1:";
			this.settingsNote1Label.Click += new System.EventHandler(this.settingsNote1Label_Click);
			// 
			// mediaFilesNote1Label
			// 
			this.mediaFilesNote1Label.AutoEllipsis = true;
			this.mediaFilesNote1Label.Cursor = System.Windows.Forms.Cursors.Hand;
			this.mediaFilesNote1Label.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.mediaFilesNote1Label.Location = new System.Drawing.Point(24, 23);
			this.mediaFilesNote1Label.Name = "mediaFilesNote1Label";
			this.mediaFilesNote1Label.Size = new System.Drawing.Size(363, 30);
			this.mediaFilesNote1Label.TabIndex = 5;
			this.mediaFilesNote1Label.Text = "Media Files_#1:";
			this.mediaFilesNote1Label.Click += new System.EventHandler(this.mediaFilesNote1Label_Click);
			// 
			// imageList
			// 
			this.imageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList.ImageStream")));
			this.imageList.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList.Images.SetKeyName(0, "sucess16x16 24-bit.png");
			this.imageList.Images.SetKeyName(1, "error116x16 24-bit.png");
			// 
			// databasePictureBox
			// 
			this.databasePictureBox.Location = new System.Drawing.Point(4, 6);
			this.databasePictureBox.Name = "databasePictureBox";
			this.databasePictureBox.Size = new System.Drawing.Size(16, 16);
			this.databasePictureBox.TabIndex = 51;
			this.databasePictureBox.TabStop = false;
			// 
			// settingsPictureBox
			// 
			this.settingsPictureBox.Location = new System.Drawing.Point(4, 6);
			this.settingsPictureBox.Name = "settingsPictureBox";
			this.settingsPictureBox.Size = new System.Drawing.Size(16, 16);
			this.settingsPictureBox.TabIndex = 52;
			this.settingsPictureBox.TabStop = false;
			// 
			// mediaFilesPictureBox
			// 
			this.mediaFilesPictureBox.Location = new System.Drawing.Point(4, 6);
			this.mediaFilesPictureBox.Name = "mediaFilesPictureBox";
			this.mediaFilesPictureBox.Size = new System.Drawing.Size(16, 16);
			this.mediaFilesPictureBox.TabIndex = 53;
			this.mediaFilesPictureBox.TabStop = false;
			// 
			// backupFailedLabel
			// 
			this.backupFailedLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.backupFailedLabel.ForeColor = System.Drawing.Color.Red;
			this.backupFailedLabel.Location = new System.Drawing.Point(73, 29);
			this.backupFailedLabel.Name = "backupFailedLabel";
			this.backupFailedLabel.Size = new System.Drawing.Size(350, 14);
			this.backupFailedLabel.TabIndex = 51;
			this.backupFailedLabel.Text = "BACKUP FAILED WITH ERRORS";
			this.backupFailedLabel.Visible = false;
			// 
			// tipControl
			// 
			this.tipControl.BackColor = System.Drawing.Color.Transparent;
			this.tipControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tipControl.Location = new System.Drawing.Point(76, 231);
			this.tipControl.Name = "tipControl";
			this.tipControl.Size = new System.Drawing.Size(400, 46);
			this.tipControl.TabIndex = 46;
			this.tipControl.TipText = "You should confirm that data files and documents are present.";
			// 
			// BackupConfirmationForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(499, 389);
			this.Controls.Add(this.backupFailedLabel);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.openBackupFolderCheckBox);
			this.Controls.Add(this.helpLabel);
			this.Controls.Add(this.tipControl);
			this.Controls.Add(this.note2Label);
			this.Controls.Add(this.note3Label);
			this.Controls.Add(this.note1Label);
			this.Controls.Add(this.divLabel);
			this.Controls.Add(this.OKButton);
			this.Controls.Add(this.headerLabel);
			this.Controls.Add(this.headerPictureBox);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "BackupConfirmationForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "BackupConfirmationForm";
			((System.ComponentModel.ISupportInitialize)(this.headerPictureBox)).EndInit();
			this.panel1.ResumeLayout(false);
			this.mediaFilesPanel.ResumeLayout(false);
			this.mediaFilesPanel.PerformLayout();
			this.settingsPanel.ResumeLayout(false);
			this.settingsPanel.PerformLayout();
			this.databasePanel.ResumeLayout(false);
			this.databasePanel.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.databasePictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.settingsPictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.mediaFilesPictureBox)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion Windows Designer Code

		#region Constructors
		public BackupConfirmationForm(bool backupDb, bool backupSettings, bool backupMediaFile, 
						bool hasError, StringList errorList,
						bool hasDatabaseError, StringList databaseListError, 
						bool hasSettingsError, StringList settingsListError,
						bool hasMediaFilesError, StringList mediaFilesListError)
		{
			InitializeComponent();

			// Hide title panel (if required)
			if (!backupDb) databasePanel.Visible = false; 
			// The panels dock to the top, so hiding one moves the panels below it up instead of
			// leaving a gap.
			if (!backupSettings) settingsPanel.Visible = false; 
			if (!backupMediaFile) mediaFilesPanel.Visible = false; 
 
			this.hasError = hasError;
			this.errorList = errorList;
			this.hasDatabaseError = hasDatabaseError;
			this.databaseListError = databaseListError;
			this.hasSettingsError = hasSettingsError;
			this.settingsListError = settingsListError;
			this.hasMediaFilesError = hasMediaFilesError;
			this.mediaFilesListError = mediaFilesListError;

			// This must run after the fields above are set, because Open reads them to choose the
			// icons and label text.
			Open();
		}
		#endregion

		#region Events

		//===========
		// helpLabel_Click
		//===========
		private void helpLabel_Click(object sender, System.EventArgs e)
		{
			Helper.OpenHelpTopic(this, TEXT_HELPTOPIC);
		}

		//===========
		// databaseNote1Label_Click
		//===========
		private void databaseNote1Label_Click(object sender, System.EventArgs e)
		{
			// The note labels cut long text with an ellipsis, so clicking one shows the whole
			// error list in a separate modal MessageForm.
			MessageForm messageForm = new MessageForm();
			messageForm.Message = databaseNote1Label.Text;
			messageForm.ShowDialog();
			messageForm.Dispose();
		}

		//===========
		// settingsNote1Label_Click
		//===========
		private void settingsNote1Label_Click(object sender, System.EventArgs e)
		{
			MessageForm messageForm = new MessageForm();
			messageForm.Message = settingsNote1Label.Text;
			messageForm.ShowDialog();
			messageForm.Dispose();
		}

		//===========
		// mediaFilesNote1Label_Click
		//===========
		private void mediaFilesNote1Label_Click(object sender, System.EventArgs e)
		{
			MessageForm messageForm = new MessageForm();
			messageForm.Message = mediaFilesNote1Label.Text;
			messageForm.ShowDialog();
			messageForm.Dispose();
		}
				
		//===========
		// OKButton_Click
		//===========
		private void OKButton_Click(object sender, System.EventArgs e)
		{
			// This calls the class's own Close, which hides Form.Close and only records the
			// checkbox. When the form is shown with ShowDialog, the button's DialogResult of No is
			// what dismisses it.
			Close();
		}
		#endregion

		#region Methods 
		//===========
		// Open
		//===========
		private void Open()
		{
			try
			{
				UI.ShowBusy(true);

				this.Text = "Backup Confirmation";

				backupFailedLabel.Visible = false;
				// Every part starts with image 0, whose key names the success icon. Only a set
				// error flag swaps in image 1, the error icon, so a part whose flag is clear
				// always shows success.
				databasePictureBox.Image = imageList.Images[0];
				settingsPictureBox.Image = imageList.Images[0];
				mediaFilesPictureBox.Image = imageList.Images[0];

				//--- hasError
				if (hasError) 
					backupFailedLabel.Visible = true;

				//--- hasDatabaseError
				if (hasDatabaseError) 
					databasePictureBox.Image = imageList.Images[1];
				// The label text is set whether or not the flag is set, so a part with no error
				// still shows whatever its list's ToString returns.
				databaseNote1Label.Text = databaseListError.ToString();

				//--- hasSettingsError
				if (hasSettingsError) 
					settingsPictureBox.Image = imageList.Images[1];
				settingsNote1Label.Text = settingsListError.ToString();

				//--- hasMediaFilesError
				if (hasMediaFilesError) 
					mediaFilesPictureBox.Image = imageList.Images[1];
				mediaFilesNote1Label.Text = mediaFilesListError.ToString();
			}
			finally
			{
				// The finally block turns the busy indicator off even if filling the form throws.
				UI.ShowBusy(false);
			}
		}
		#endregion

		private void Close()
		{
			if (openBackupFolderCheckBox.Checked)
				OpenBackupFolder = true;
			else
				OpenBackupFolder = false;
		}
	}
}
