/*
 * Checks the product's update server for a newer version of the program. The server keeps a plain
 * text version file: its first line is the newest version as a five-digit number such as 10031
 * (1.00.31, the form Helper.GetAppVersion gives), its second line the address of the download page,
 * and each further line one change in that version. CheckForUpdate reads the file and says whether
 * its version is newer than this program's; the start-up check calls it without showing the form.
 * Shown as a dialog, the form runs the check itself and offers the download page.
 */
using System;
using System.Drawing;
using System.Net;
using System.Windows.Forms;

namespace LE
{
	public class AppUpdateForm : Form
	{
		public const string TEXT_UPDATEURL = "http://www.product-site.example/update/version.txt";
		private const string TEXT_NEWVERSION = "Version {0} of " + Constants.APP_PRODUCTNAME + " is available; you are using version {1}. It brings these changes:";
		private const string TEXT_NONEWVERSION = "You are using the latest version of " + Constants.APP_PRODUCTNAME + " ({0}).";
		private const string ERROR_CHECKFAILED = "Unable to check for updates. The update server may be unavailable or you may not be connected to the internet.";

		private string downloadURL = string.Empty;
		private int latestVersion = -1;

		private Label messageLabel;
		private TextBox changesTextBox;
		private Button downloadButton;
		private Button closeButton;

		public AppUpdateForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Reads the version file; true when it names a newer version, whose changes are then in
		/// changeList. Nothing is downloaded by the check, so filesDownloaded is 0. isInit says the
		/// check runs on the first start, which makes it whatever the time since the last check.
		/// False when the server cannot be read.
		/// </summary>
		public bool CheckForUpdate(ref StringList changeList, ref int filesDownloaded, bool isInit)
		{
			filesDownloaded = 0;
			string[] lines;
			try
			{
				using (WebClient client = new WebClient())
				{
					if (Helper.UseProxySettings())
						client.Proxy = Helper.GetProxySettings();
					lines = client.DownloadString(TEXT_UPDATEURL).Replace("\r\n", "\n").Split('\n');
				}
				latestVersion = Convert.ToInt32(lines[0].Trim());
			}
			catch (Exception e)
			{
				Log.AddException("AppUpdateForm:CheckForUpdate", e);
				return false;
			}

			downloadURL = lines.Length > 1 ? lines[1].Trim() : string.Empty;
			changeList.Clear();
			for (int i = 2; i < lines.Length; i++)
				if (lines[i].Trim() != string.Empty)
					changeList.Add(lines[i].Trim());

			return latestVersion > Helper.GetAppVersion(GetType());
		}

		private void AppUpdateForm_Shown(object sender, EventArgs e)
		{
			StringList changeList = new StringList();
			int filesDownloaded = -1;
			bool isUpdateAvailable;
			try
			{
				UI.ShowBusy(true);
				Application.DoEvents();
				isUpdateAvailable = CheckForUpdate(ref changeList, ref filesDownloaded, false);
			}
			finally
			{
				UI.ShowBusy(false);
			}

			string currentVersion = Helper.GetFormattedAppVersion(Helper.GetAppVersion(GetType()));
			if (latestVersion == -1)
				this.messageLabel.Text = ERROR_CHECKFAILED;
			else if (isUpdateAvailable)
			{
				this.messageLabel.Text = string.Format(TEXT_NEWVERSION, Helper.GetFormattedAppVersion(latestVersion), currentVersion);
				this.changesTextBox.Text = changeList.ToString();
				this.changesTextBox.Visible = true;
				this.downloadButton.Enabled = downloadURL != string.Empty;
			}
			else
				this.messageLabel.Text = string.Format(TEXT_NONEWVERSION, currentVersion);
		}

		private void downloadButton_Click(object sender, EventArgs e)
		{
			Helper.OpenFile(downloadURL);
		}

		private void InitializeComponent()
		{
			this.messageLabel = new Label();
			this.changesTextBox = new TextBox();
			this.downloadButton = new Button();
			this.closeButton = new Button();
			this.SuspendLayout();
			// 
			// messageLabel
			// 
			this.messageLabel.Location = new Point(16, 15);
			this.messageLabel.Name = "messageLabel";
			this.messageLabel.Size = new Size(400, 45);
			this.messageLabel.Text = "Checking for updates...";
			// 
			// changesTextBox
			// 
			this.changesTextBox.Location = new Point(16, 64);
			this.changesTextBox.Multiline = true;
			this.changesTextBox.Name = "changesTextBox";
			this.changesTextBox.ReadOnly = true;
			this.changesTextBox.ScrollBars = ScrollBars.Vertical;
			this.changesTextBox.Size = new Size(400, 150);
			this.changesTextBox.TabStop = false;
			this.changesTextBox.Visible = false;
			// 
			// downloadButton
			// 
			this.downloadButton.Enabled = false;
			this.downloadButton.FlatStyle = FlatStyle.System;
			this.downloadButton.Location = new Point(260, 226);
			this.downloadButton.Name = "downloadButton";
			this.downloadButton.Size = new Size(75, 25);
			this.downloadButton.TabIndex = 0;
			this.downloadButton.Text = "Download";
			this.downloadButton.Click += new EventHandler(this.downloadButton_Click);
			// 
			// closeButton
			// 
			this.closeButton.DialogResult = DialogResult.Cancel;
			this.closeButton.FlatStyle = FlatStyle.System;
			this.closeButton.Location = new Point(341, 226);
			this.closeButton.Name = "closeButton";
			this.closeButton.Size = new Size(75, 25);
			this.closeButton.TabIndex = 1;
			this.closeButton.Text = "Close";
			// 
			// AppUpdateForm
			// 
			this.CancelButton = this.closeButton;
			this.ClientSize = new Size(432, 263);
			this.Controls.Add(this.messageLabel);
			this.Controls.Add(this.changesTextBox);
			this.Controls.Add(this.downloadButton);
			this.Controls.Add(this.closeButton);
			this.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AppUpdateForm";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Check for Updates";
			this.Shown += new EventHandler(this.AppUpdateForm_Shown);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
