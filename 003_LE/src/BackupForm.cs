/*
 * Backs up or restores the three parts of a library, in the mode its caller passes as BackupType:
 * the database, the settings (the personal settings folder) and the media files (the Media folder
 * of the shared folder). All three go to, or come from, one folder: the database as a SQL Server
 * backup file named after the database, the settings under "Settings" and the media under "Media".
 * A backup writes the database through BACKUP DATABASE, records the date and folder in the user
 * settings, and shows the outcome of each part in a BackupConfirmationForm. A restore runs RESTORE
 * DATABASE from the master database, copies the folders back and then restarts the program, since
 * everything it holds in memory is out of date.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.IO;
using System.Windows.Forms;

namespace LE
{
	/// <summary>
	/// Its caller chooses the mode through the constructor. OK validates the input and then runs
	/// Backup or Restore, and each of those sets DialogResult itself. A backup closes the form with
	/// OK only when no part reported an error. A failed restore closes it with Cancel, and a
	/// successful restore restarts the program.
	/// </summary>
	public class BackupForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Whether the form writes a backup or reads one back.
		/// </summary>
		public enum BackupType
		{
			Backup,
			Restore
		}

		private const string TEXT_HELPTOPIC = "BackingUp.html";
		/// <summary>
		/// The backup folder uses these subfolder names: Backup writes to them and Restore reads
		/// from them, so renaming either stops older backups from being restored.
		/// </summary>
		private const string TEXT_SETTINGSFOLDER = "Settings";
		private const string TEXT_MEDIAFOLDER = "Media";
		private const string TEXT_BACKUPEXTENSION = ".bak";
		/// <summary>
		/// CopyFolder skips a file of this name at any depth and compares the name without regard
		/// to case.
		/// </summary>
		private const string FILENAME_LOG = "AppLog.txt";
		/// <summary>
		/// WITH INIT overwrites any backup sets already in the file, so the .bak holds only the
		/// latest backup.
		/// </summary>
		private const string SQL_BACKUPDATABASE = "BACKUP DATABASE @Database TO DISK = @Path WITH INIT";
		/// <summary>
		/// WITH REPLACE lets SQL Server overwrite the existing database of that name.
		/// </summary>
		private const string SQL_RESTOREDATABASE = "RESTORE DATABASE @Database FROM DISK = @Path WITH REPLACE";
		private const string QUERY_RESTORE = "Restoring replaces the selected parts of your library with the contents of the backup.\r\nAll changes made since the backup was made will be lost.\r\n\r\nDo you want to continue?";
		private const string TEXT_RESTORECOMPLETE = "The restore is complete. The program will now restart.";
		private const string ERROR_RESTOREFAILED = "The restore could not be completed:\r\n\r\n";
		private const string ERROR_NOFOLDER = "Folder: Field cannot be blank.";
		private const string ERROR_NOTHINGSELECTED = "Select at least one part of your library.";
		private const string ERROR_NODATABASEBACKUP = "The folder does not hold a database backup: ";

		private System.Windows.Forms.Panel headerPanel;
		private System.Windows.Forms.Label headerLabel;
		private System.Windows.Forms.Label header2Label;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.Label folderLabel;
		private System.Windows.Forms.TextBox folderTextBox;
		private System.Windows.Forms.Button browseButton;
		private System.Windows.Forms.Label partsLabel;
		private System.Windows.Forms.CheckBox databaseCheckBox;
		private System.Windows.Forms.CheckBox settingsCheckBox;
		private System.Windows.Forms.CheckBox mediaFilesCheckBox;
		private System.Windows.Forms.LinkLabel helpLinkLabel;
		private System.Windows.Forms.GroupBox div1Box;
		private System.Windows.Forms.Button OKButton;
		private System.Windows.Forms.Button cancelButton;

		/// <summary>
		/// This is set once in the constructor. It decides the captions, whether the browse dialog
		/// offers New Folder, and which method OK runs.
		/// </summary>
		private BackupType typeOfBackup;

		private System.ComponentModel.IContainer components = null;

		#region Class Construction
		/// <summary>
		/// InitializeComponent must run first, because the captions below are set on controls it
		/// creates. The folder defaults to the one last recorded by a successful backup; otherwise
		/// it is "&lt;product name&gt; Backup" under the user's documents folder.
		/// </summary>
		public BackupForm(BackupType backupType)
		{
			InitializeComponent();

			this.typeOfBackup = backupType;

			if (this.typeOfBackup == BackupType.Backup)
			{
				this.Text = "Backup";
				this.headerLabel.Text = "Backup";
				this.header2Label.Text = "Copy your database, settings and media files to a folder.";
				this.OKButton.Text = "Backup";
			}
			else
			{
				this.Text = "Restore";
				this.headerLabel.Text = "Restore";
				this.header2Label.Text = "Replace your library with the contents of a backup folder.";
				this.OKButton.Text = "Restore";
			}

			if (!string.IsNullOrEmpty(Setting.User.BackupFolder))
				this.folderTextBox.Text = Setting.User.BackupFolder;
			else
				this.folderTextBox.Text = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), Constants.APP_PRODUCTNAME + " Backup");
		}
		#endregion

		#region User Interface Methods
		private void browseButton_Click(object sender, System.EventArgs e)
		{
			using (FolderBrowserDialog dialog = new FolderBrowserDialog())
			{
				dialog.SelectedPath = this.folderTextBox.Text;
				// A new folder is offered only for a backup, since a restore must read a folder
				// that already holds one.
				dialog.ShowNewFolderButton = (this.typeOfBackup == BackupType.Backup);

				if (dialog.ShowDialog(this) == DialogResult.OK)
					this.folderTextBox.Text = dialog.SelectedPath;
			}
		}

		private void helpLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			Helper.OpenHelpTopic(this, TEXT_HELPTOPIC);
		}

		private void OKButton_Click(object sender, System.EventArgs e)
		{
			// OKButton has no DialogResult of its own, so setting None keeps the dialog open for
			// corrections. Only the DialogResult set by Backup or Restore closes the form.
			if (!this.IsInputValid())
			{
				this.DialogResult = DialogResult.None;
				return;
			}

			if (this.typeOfBackup == BackupType.Backup)
				this.Backup();
			else
				this.Restore();
		}
		#endregion

		#region Data Methods
		/// <summary>
		/// All errors are collected before one dialog shows them. The database-file check runs only
		/// when the other checks passed and only for a restore that includes the database.
		/// </summary>
		private bool IsInputValid()
		{
			StringList errors = new StringList();

			if (this.folderTextBox.Text.Trim() == string.Empty)
				errors.Add(ERROR_NOFOLDER);

			if (!this.databaseCheckBox.Checked && !this.settingsCheckBox.Checked && !this.mediaFilesCheckBox.Checked)
				errors.Add(ERROR_NOTHINGSELECTED);

			if (errors.Count() == 0 && this.typeOfBackup == BackupType.Restore && this.databaseCheckBox.Checked
				&& !File.Exists(GetDatabaseBackupPath(this.folderTextBox.Text.Trim())))
				errors.Add(ERROR_NODATABASEBACKUP + GetDatabaseBackupPath(this.folderTextBox.Text.Trim()));

			if (errors.Count() > 0)
			{
				UI.ShowErrorDialog("Changes cannot be saved due to errors on this form.\r\n\r\n" + errors.Text);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Each part keeps its own error list, so the confirmation form can report them separately.
		/// An exception outside those lists, such as from creating the folder, goes to errorList
		/// and skips the parts after it.
		/// </summary>
		private void Backup()
		{
			string folder = this.folderTextBox.Text.Trim();
			StringList errorList = new StringList();
			StringList databaseErrors = new StringList();
			StringList settingsErrors = new StringList();
			StringList mediaFilesErrors = new StringList();

			try
			{
				UI.ShowBusy(true);

				if (!Helper.DoesFolderExist(folder))
					Helper.CreateFolder(folder);

				// The settings held in memory are written first, so the copy holds them.
				Setting.Save();

				if (this.databaseCheckBox.Checked)
					RunDatabaseCommand(SQL_BACKUPDATABASE, GetDatabaseBackupPath(folder), false, ref databaseErrors);

				if (this.settingsCheckBox.Checked)
					CopyFolder(Helper.GetPersonalSettingsFolder(), Path.Combine(folder, TEXT_SETTINGSFOLDER), ref settingsErrors);

				if (this.mediaFilesCheckBox.Checked)
					CopyFolder(Helper.GetMediaFolder(), Path.Combine(folder, TEXT_MEDIAFOLDER), ref mediaFilesErrors);
			}
			catch (Exception ex)
			{
				errorList.Add(ex.Message);
			}
			finally
			{
				UI.ShowBusy(false);
			}

			bool hasError = errorList.Count() > 0 || databaseErrors.Count() > 0 || settingsErrors.Count() > 0 || mediaFilesErrors.Count() > 0;

			// A backup with any error leaves the last-run date and the default folder unchanged.
			if (!hasError)
			{
				Setting.User.LastBackupRun = DateTime.Today;
				Setting.User.BackupFolder = folder;
			}

			using (BackupConfirmationForm form = new BackupConfirmationForm(this.databaseCheckBox.Checked, this.settingsCheckBox.Checked, this.mediaFilesCheckBox.Checked,
				hasError, errorList,
				databaseErrors.Count() > 0, databaseErrors,
				settingsErrors.Count() > 0, settingsErrors,
				mediaFilesErrors.Count() > 0, mediaFilesErrors))
			{
				form.ShowDialog(this);

				// The folder is checked again because the user may ask to open it after a failure.
				if (form.OpenBackupFolder && Helper.DoesFolderExist(folder))
					Helper.OpenFile(folder);
			}

			this.DialogResult = hasError ? DialogResult.Cancel : DialogResult.OK;
		}

		/// <summary>
		/// Declining the question keeps the form open. Unlike Backup, all parts share one error
		/// list. A settings or media part whose subfolder is missing from the backup is skipped
		/// without an error.
		/// </summary>
		private void Restore()
		{
			if (UI.ShowQueryDialog(QUERY_RESTORE) != DialogResult.Yes)
			{
				this.DialogResult = DialogResult.None;
				return;
			}

			string folder = this.folderTextBox.Text.Trim();
			StringList errors = new StringList();

			try
			{
				UI.ShowBusy(true);

				// A database failure is only recorded, so the folder copies still run afterwards.
				if (this.databaseCheckBox.Checked)
					RunDatabaseCommand(SQL_RESTOREDATABASE, GetDatabaseBackupPath(folder), true, ref errors);

				if (this.settingsCheckBox.Checked && Helper.DoesFolderExist(Path.Combine(folder, TEXT_SETTINGSFOLDER)))
					CopyFolder(Path.Combine(folder, TEXT_SETTINGSFOLDER), Helper.GetPersonalSettingsFolder(), ref errors);

				// GetMediaFolder is empty when the shared folder has no Media folder to restore into.
				if (this.mediaFilesCheckBox.Checked && Helper.GetMediaFolder() != string.Empty && Helper.DoesFolderExist(Path.Combine(folder, TEXT_MEDIAFOLDER)))
					CopyFolder(Path.Combine(folder, TEXT_MEDIAFOLDER), Helper.GetMediaFolder(), ref errors);
			}
			finally
			{
				UI.ShowBusy(false);
			}

			if (errors.Count() > 0)
			{
				UI.ShowErrorDialog(ERROR_RESTOREFAILED + errors.Text);
				this.DialogResult = DialogResult.Cancel;
				return;
			}

			// The running program holds data and settings from before the restore, so it starts
			// again without saving them over the restored ones.
			UI.ShowMessageDialog(TEXT_RESTORECOMPLETE);
			Application.Restart();
			// Exit(0) ends this process at once instead of returning to the code that showed the
			// dialog.
			Environment.Exit(0);
		}

		/// <summary>
		/// The backup file of the database in the given folder, named after the database.
		/// </summary>
		private static string GetDatabaseBackupPath(string folder)
		{
			// The file name comes from the connection string's InitialCatalog. For example,
			// catalog Library and folder D:\Backup give D:\Backup\Library.bak.
			SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(Helper.GetDatabaseConnectionString());
			return Path.Combine(folder, builder.InitialCatalog + TEXT_BACKUPEXTENSION);
		}

		/// <summary>
		/// Runs BACKUP or RESTORE for the program's database with the file path as a parameter. A
		/// restore connects to master, since a database in use cannot be replaced, and clears the
		/// connection pool first so that no pooled connection keeps the database open.
		/// </summary>
		private static bool RunDatabaseCommand(string SQL, string path, bool useMaster, ref StringList errors)
		{
			SqlConnectionStringBuilder builder = new SqlConnectionStringBuilder(Helper.GetDatabaseConnectionString());
			// The name is read before InitialCatalog is switched, so @Database still names the
			// program's database while the connection goes to master.
			string database = builder.InitialCatalog;

			if (useMaster)
			{
				SqlConnection.ClearAllPools();
				builder.InitialCatalog = "master";
			}

			try
			{
				using (SqlConnection connection = new SqlConnection(builder.ConnectionString))
				using (SqlCommand command = new SqlCommand(SQL, connection))
				{
					command.CommandType = CommandType.Text;
					// Zero removes the time limit, since a large backup or restore can run past
					// the default of 30 seconds.
					command.CommandTimeout = 0;
					// The name and path are passed as parameters, so quotes in either need no
					// escaping in the SQL text.
					command.Parameters.AddWithValue("@Database", database);
					command.Parameters.AddWithValue("@Path", path);
					connection.Open();
					command.ExecuteNonQuery();
				}
				return true;
			}
			catch (Exception ex)
			{
				// A failure is logged and added to the caller's list instead of being thrown, so
				// the caller goes on with the other parts.
				Log.AddMessage(ex.Message);
				errors.Add(ex.Message);
				return false;
			}
		}

		/// <summary>
		/// Copies a folder with its subfolders, overwriting files of the same name. The program's
		/// log, which the running program holds open, is left out. Each file that cannot be copied
		/// adds an error and the copy goes on.
		/// </summary>
		private static void CopyFolder(string source, string destination, ref StringList errors)
		{
			// A missing source copies nothing and adds no error.
			if (!Directory.Exists(source))
				return;

			// CreateDirectory also creates any missing parent folders and does nothing when the
			// folder already exists.
			Directory.CreateDirectory(destination);

			foreach (string file in Directory.GetFiles(source))
			{
				// Only the file name is compared, so a file with the log's name is skipped in
				// every subfolder too.
				if (string.Compare(Path.GetFileName(file), FILENAME_LOG, true) == 0)
					continue;
				try
				{
					// The final true overwrites files of the same name in the destination.
					File.Copy(file, Path.Combine(destination, Path.GetFileName(file)), true);
				}
				catch (Exception ex)
				{
					errors.Add(Path.GetFileName(file) + ": " + ex.Message);
				}
			}

			// Recursion mirrors each subfolder under the destination; for example, source\Pictures
			// is copied to destination\Pictures with the same rules.
			foreach (string folder in Directory.GetDirectories(source))
				CopyFolder(folder, Path.Combine(destination, Path.GetFileName(folder)), ref errors);
		}
		#endregion

		#region Clean Up
		/// <summary>
		/// components is disposed only when disposing and when it exists. The base Form disposes
		/// the controls in its Controls collection.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();

			base.Dispose(disposing);
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// The three part check boxes start checked. The window title, header text and OK caption
		/// are left for the constructor to fill. OK is the AcceptButton, and Cancel is the
		/// CancelButton with DialogResult Cancel.
		/// </summary>
		private void InitializeComponent()
		{
			this.headerPanel = new System.Windows.Forms.Panel();
			this.headerLabel = new System.Windows.Forms.Label();
			this.header2Label = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.folderLabel = new System.Windows.Forms.Label();
			this.folderTextBox = new System.Windows.Forms.TextBox();
			this.browseButton = new System.Windows.Forms.Button();
			this.partsLabel = new System.Windows.Forms.Label();
			this.databaseCheckBox = new System.Windows.Forms.CheckBox();
			this.settingsCheckBox = new System.Windows.Forms.CheckBox();
			this.mediaFilesCheckBox = new System.Windows.Forms.CheckBox();
			this.helpLinkLabel = new System.Windows.Forms.LinkLabel();
			this.div1Box = new System.Windows.Forms.GroupBox();
			this.OKButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.headerPanel.SuspendLayout();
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
			this.headerPanel.Size = new System.Drawing.Size(424, 64);
			this.headerPanel.TabIndex = 0;
			// 
			// headerLabel
			// 
			this.headerLabel.Font = new System.Drawing.Font("Verdana", 20.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.headerLabel.Location = new System.Drawing.Point(14, 4);
			this.headerLabel.Name = "headerLabel";
			this.headerLabel.Size = new System.Drawing.Size(400, 36);
			this.headerLabel.TabIndex = 0;
			// 
			// header2Label
			// 
			this.header2Label.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.header2Label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.header2Label.Location = new System.Drawing.Point(16, 40);
			this.header2Label.Name = "header2Label";
			this.header2Label.Size = new System.Drawing.Size(400, 17);
			this.header2Label.TabIndex = 1;
			// 
			// groupBox1
			// 
			this.groupBox1.Location = new System.Drawing.Point(0, 60);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(440, 4);
			this.groupBox1.TabIndex = 2;
			this.groupBox1.TabStop = false;
			// 
			// folderLabel
			// 
			this.folderLabel.AutoSize = true;
			this.folderLabel.Location = new System.Drawing.Point(16, 80);
			this.folderLabel.Name = "folderLabel";
			this.folderLabel.TabIndex = 1;
			this.folderLabel.Text = "Folder:";
			// 
			// folderTextBox
			// 
			this.folderTextBox.Location = new System.Drawing.Point(16, 98);
			this.folderTextBox.Name = "folderTextBox";
			this.folderTextBox.Size = new System.Drawing.Size(310, 21);
			this.folderTextBox.TabIndex = 2;
			// 
			// browseButton
			// 
			this.browseButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.browseButton.Location = new System.Drawing.Point(332, 97);
			this.browseButton.Name = "browseButton";
			this.browseButton.Size = new System.Drawing.Size(75, 23);
			this.browseButton.TabIndex = 3;
			this.browseButton.Text = "Browse...";
			this.browseButton.Click += new System.EventHandler(this.browseButton_Click);
			// 
			// partsLabel
			// 
			this.partsLabel.AutoSize = true;
			this.partsLabel.Location = new System.Drawing.Point(16, 132);
			this.partsLabel.Name = "partsLabel";
			this.partsLabel.TabIndex = 4;
			this.partsLabel.Text = "Include:";
			// 
			// databaseCheckBox
			// 
			this.databaseCheckBox.Checked = true;
			this.databaseCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.databaseCheckBox.Location = new System.Drawing.Point(30, 152);
			this.databaseCheckBox.Name = "databaseCheckBox";
			this.databaseCheckBox.Size = new System.Drawing.Size(300, 20);
			this.databaseCheckBox.TabIndex = 5;
			this.databaseCheckBox.Text = "Database";
			// 
			// settingsCheckBox
			// 
			this.settingsCheckBox.Checked = true;
			this.settingsCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.settingsCheckBox.Location = new System.Drawing.Point(30, 174);
			this.settingsCheckBox.Name = "settingsCheckBox";
			this.settingsCheckBox.Size = new System.Drawing.Size(300, 20);
			this.settingsCheckBox.TabIndex = 6;
			this.settingsCheckBox.Text = "Settings";
			// 
			// mediaFilesCheckBox
			// 
			this.mediaFilesCheckBox.Checked = true;
			this.mediaFilesCheckBox.CheckState = System.Windows.Forms.CheckState.Checked;
			this.mediaFilesCheckBox.Location = new System.Drawing.Point(30, 196);
			this.mediaFilesCheckBox.Name = "mediaFilesCheckBox";
			this.mediaFilesCheckBox.Size = new System.Drawing.Size(300, 20);
			this.mediaFilesCheckBox.TabIndex = 7;
			this.mediaFilesCheckBox.Text = "Media files (pictures and documents)";
			// 
			// helpLinkLabel
			// 
			this.helpLinkLabel.AutoSize = true;
			this.helpLinkLabel.Location = new System.Drawing.Point(16, 240);
			this.helpLinkLabel.Name = "helpLinkLabel";
			this.helpLinkLabel.TabIndex = 10;
			this.helpLinkLabel.TabStop = true;
			this.helpLinkLabel.Text = "Help";
			this.helpLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.helpLinkLabel_LinkClicked);
			// 
			// div1Box
			// 
			this.div1Box.Location = new System.Drawing.Point(-2, 226);
			this.div1Box.Name = "div1Box";
			this.div1Box.Size = new System.Drawing.Size(440, 4);
			this.div1Box.TabIndex = 11;
			this.div1Box.TabStop = false;
			// 
			// OKButton
			// 
			this.OKButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.OKButton.Location = new System.Drawing.Point(251, 236);
			this.OKButton.Name = "OKButton";
			this.OKButton.Size = new System.Drawing.Size(75, 23);
			this.OKButton.TabIndex = 8;
			this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cancelButton.Location = new System.Drawing.Point(332, 236);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 23);
			this.cancelButton.TabIndex = 9;
			this.cancelButton.Text = "Cancel";
			// 
			// BackupForm
			// 
			this.AcceptButton = this.OKButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(424, 269);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.OKButton);
			this.Controls.Add(this.div1Box);
			this.Controls.Add(this.helpLinkLabel);
			this.Controls.Add(this.mediaFilesCheckBox);
			this.Controls.Add(this.settingsCheckBox);
			this.Controls.Add(this.databaseCheckBox);
			this.Controls.Add(this.partsLabel);
			this.Controls.Add(this.browseButton);
			this.Controls.Add(this.folderTextBox);
			this.Controls.Add(this.folderLabel);
			this.Controls.Add(this.headerPanel);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "BackupForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.headerPanel.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
