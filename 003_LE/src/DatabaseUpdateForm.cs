/*
 * Brings the database up to the version of this program. The constructor reads the version of
 * the database (Setting_GetVersionNumber) and of the program (its assembly version), both as
 * five-digit numbers such as 10030. The start-up code asks IsSoftwareVersionOutOfDate and
 * ShouldRunUpdates and shows the form only when updates are due. The Update button runs
 * DatabaseUpdate.RunUpdates on a background worker; each OnStep event of the update moves the
 * progress bar. The dialog ends with OK when every update ran, and ShouldRestart then tells the
 * caller whether the program must start again.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace LE
{
	public class DatabaseUpdateForm : System.Windows.Forms.Form
	{
		private const string TEXT_UPDATEREQUIRED = "The " + Constants.APP_PRODUCTNAME + " database must be updated from version {0} to version {1} before the program can start.\r\n\r\nIt is recommended that you make a backup of your database before you update it.";
		private const string TEXT_UPDATING = "Updating the database, please wait...";
		private const string TEXT_STEP = "Step {0} of {1}: {2}";
		private const string ERROR_UPDATEFAILED = "The database could not be updated.";

		private System.Windows.Forms.Label headerLabel;
		private System.Windows.Forms.Label messageLabel;
		private System.Windows.Forms.ProgressBar progressBar;
		private System.Windows.Forms.Label stepLabel;
		private System.Windows.Forms.GroupBox div1Box;
		private System.Windows.Forms.Button updateButton;
		private System.Windows.Forms.Button cancelButton;
		private System.ComponentModel.BackgroundWorker backgroundWorker;

		/// <summary>
		/// Version of the database as read when the form was built; -1 when it cannot be read.
		/// </summary>
		private int databaseVersion;
		/// <summary>
		/// Version of this program, from its assembly.
		/// </summary>
		private int softwareVersion;
		private DatabaseUpdate databaseUpdate;
		/// <summary>
		/// Result of RunUpdates, set by the worker and read when it completes.
		/// </summary>
		private bool isUpdated;

		private System.ComponentModel.IContainer components = null;

		#region Class Interface
		/// <summary>
		/// True when the last update routine that ran asks for the program to start again.
		/// </summary>
		public bool ShouldRestart
		{
			get { return this.databaseUpdate.ShouldRestart; }
		}

		/// <summary>
		/// True when the database was written by a later version of the program than this one.
		/// </summary>
		public bool IsSoftwareVersionOutOfDate()
		{
			return this.databaseVersion > this.softwareVersion;
		}

		/// <summary>
		/// True when the database is older than this program, so its updates must run first.
		/// </summary>
		public bool ShouldRunUpdates()
		{
			return this.databaseVersion != -1 && this.databaseVersion < this.softwareVersion;
		}
		#endregion

		#region Class Construction
		public DatabaseUpdateForm()
		{
			InitializeComponent();

			this.databaseVersion = Helper.GetDatabaseVersion();
			this.softwareVersion = Helper.GetAppVersion(this.GetType());
			this.databaseUpdate = new DatabaseUpdate();

			this.Text = "Database Update";
			this.messageLabel.Text = string.Format(TEXT_UPDATEREQUIRED, Helper.GetFormattedAppVersion(this.databaseVersion), Helper.GetFormattedAppVersion(this.softwareVersion));
		}
		#endregion

		#region User Interface Methods
		private void updateButton_Click(object sender, System.EventArgs e)
		{
			this.RunUpdates();
		}

		/// <summary>
		/// The form cannot be closed while the update is running.
		/// </summary>
		private void DatabaseUpdateForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (this.backgroundWorker.IsBusy)
				e.Cancel = true;
		}

		/// <summary>
		/// Raised on the worker's thread by DatabaseUpdate.NextStep, so the step is handed on to the
		/// form's thread through ReportProgress.
		/// </summary>
		private void databaseUpdate_OnStep(int currentStep, int countOfSteps, String text)
		{
			this.backgroundWorker.ReportProgress(0, new object[] { currentStep, countOfSteps, text });
		}

		private void backgroundWorker_DoWork(object sender, DoWorkEventArgs e)
		{
			this.isUpdated = this.databaseUpdate.RunUpdates(this.databaseVersion);
		}

		private void backgroundWorker_ProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			object[] step = (object[])e.UserState;
			int currentStep = (int)step[0];
			int countOfSteps = (int)step[1];

			if (countOfSteps > 0)
			{
				this.progressBar.Maximum = countOfSteps;
				this.progressBar.Value = Math.Min(Math.Max(currentStep, 0), countOfSteps);
			}
			this.stepLabel.Text = string.Format(TEXT_STEP, currentStep, countOfSteps, step[2]);
		}

		private void backgroundWorker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			UI.ShowBusy(false);
			this.databaseUpdate.OnStep -= new DatabaseUpdate.OnStepDelegate(this.databaseUpdate_OnStep);

			if (e.Error == null && this.isUpdated)
			{
				this.DialogResult = DialogResult.OK;
				return;
			}

			// The errors are logged and shown; the dialog then ends with Cancel, which stops the
			// program.
			string errors = (e.Error != null) ? e.Error.Message : this.databaseUpdate.ListOfErrors.Text;
			Log.AddMessage(ERROR_UPDATEFAILED + "\r\n" + errors);
			UI.ShowErrorDialog(ERROR_UPDATEFAILED + "\r\n\r\n" + errors);
			this.DialogResult = DialogResult.Cancel;
		}
		#endregion

		#region Data Methods
		private void RunUpdates()
		{
			this.updateButton.Enabled = false;
			this.cancelButton.Enabled = false;
			this.stepLabel.Text = TEXT_UPDATING;
			UI.ShowBusy(true);

			this.databaseUpdate.OnStep += new DatabaseUpdate.OnStepDelegate(this.databaseUpdate_OnStep);
			this.backgroundWorker.RunWorkerAsync();
		}
		#endregion

		#region Clean Up
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();

			base.Dispose(disposing);
		}
		#endregion

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.headerLabel = new System.Windows.Forms.Label();
			this.messageLabel = new System.Windows.Forms.Label();
			this.progressBar = new System.Windows.Forms.ProgressBar();
			this.stepLabel = new System.Windows.Forms.Label();
			this.div1Box = new System.Windows.Forms.GroupBox();
			this.updateButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.backgroundWorker = new System.ComponentModel.BackgroundWorker();
			this.SuspendLayout();
			// 
			// headerLabel
			// 
			this.headerLabel.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.headerLabel.Location = new System.Drawing.Point(16, 14);
			this.headerLabel.Name = "headerLabel";
			this.headerLabel.Size = new System.Drawing.Size(400, 24);
			this.headerLabel.TabIndex = 0;
			this.headerLabel.Text = "Database Update";
			// 
			// messageLabel
			// 
			this.messageLabel.Location = new System.Drawing.Point(16, 48);
			this.messageLabel.Name = "messageLabel";
			this.messageLabel.Size = new System.Drawing.Size(400, 74);
			this.messageLabel.TabIndex = 1;
			// 
			// progressBar
			// 
			this.progressBar.Location = new System.Drawing.Point(16, 130);
			this.progressBar.Name = "progressBar";
			this.progressBar.Size = new System.Drawing.Size(400, 18);
			this.progressBar.TabIndex = 2;
			// 
			// stepLabel
			// 
			this.stepLabel.AutoEllipsis = true;
			this.stepLabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.stepLabel.Location = new System.Drawing.Point(16, 154);
			this.stepLabel.Name = "stepLabel";
			this.stepLabel.Size = new System.Drawing.Size(400, 17);
			this.stepLabel.TabIndex = 3;
			this.stepLabel.UseMnemonic = false;
			// 
			// div1Box
			// 
			this.div1Box.Location = new System.Drawing.Point(-2, 180);
			this.div1Box.Name = "div1Box";
			this.div1Box.Size = new System.Drawing.Size(440, 4);
			this.div1Box.TabIndex = 4;
			this.div1Box.TabStop = false;
			// 
			// updateButton
			// 
			this.updateButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.updateButton.Location = new System.Drawing.Point(260, 192);
			this.updateButton.Name = "updateButton";
			this.updateButton.Size = new System.Drawing.Size(75, 23);
			this.updateButton.TabIndex = 5;
			this.updateButton.Text = "Update";
			this.updateButton.Click += new System.EventHandler(this.updateButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cancelButton.Location = new System.Drawing.Point(341, 192);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 23);
			this.cancelButton.TabIndex = 6;
			this.cancelButton.Text = "Cancel";
			// 
			// backgroundWorker
			// 
			this.backgroundWorker.WorkerReportsProgress = true;
			this.backgroundWorker.DoWork += new System.ComponentModel.DoWorkEventHandler(this.backgroundWorker_DoWork);
			this.backgroundWorker.ProgressChanged += new System.ComponentModel.ProgressChangedEventHandler(this.backgroundWorker_ProgressChanged);
			this.backgroundWorker.RunWorkerCompleted += new System.ComponentModel.RunWorkerCompletedEventHandler(this.backgroundWorker_RunWorkerCompleted);
			// 
			// DatabaseUpdateForm
			// 
			this.AcceptButton = this.updateButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(432, 225);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.updateButton);
			this.Controls.Add(this.div1Box);
			this.Controls.Add(this.stepLabel);
			this.Controls.Add(this.progressBar);
			this.Controls.Add(this.messageLabel);
			this.Controls.Add(this.headerLabel);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DatabaseUpdateForm";
			this.ShowInTaskbar = true;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.DatabaseUpdateForm_FormClosing);
			this.ResumeLayout(false);

		}
		#endregion
	}
}
