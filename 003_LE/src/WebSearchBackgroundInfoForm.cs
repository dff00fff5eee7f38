/*
 * Tells the user, before a web search that runs in the background, that the wizard is minimised
 * while it searches and can be restored from its icon in the notification area. Ticking the check
 * box turns the notice off through the user setting ShowNotificationForBackgroundWebSearches.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LE
{
	public class WebSearchBackgroundInfoForm : Form
	{
		private Label messageLabel;
		private CheckBox hideNoticeCheckBox;
		private Button OKButton;

		public WebSearchBackgroundInfoForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Enter and Esc also run this handler, because the form uses the OK button as both its
		/// accept and cancel button. The setting is only ever switched off here, so an unticked box
		/// leaves it as it was.
		/// </summary>
		private void OKButton_Click(object sender, EventArgs e)
		{
			if (this.hideNoticeCheckBox.Checked)
				Setting.User.ShowNotificationForBackgroundWebSearches = false;
		}

		private void InitializeComponent()
		{
			this.messageLabel = new Label();
			this.hideNoticeCheckBox = new CheckBox();
			this.OKButton = new Button();
			this.SuspendLayout();
			// 
			// messageLabel
			// 
			this.messageLabel.Location = new Point(16, 15);
			this.messageLabel.Name = "messageLabel";
			this.messageLabel.Size = new Size(330, 60);
			this.messageLabel.Text = "The search will now run in the background and this window will be minimised. " +
				"To view the search, click on its icon in the notification area of the taskbar.";
			// 
			// hideNoticeCheckBox
			// 
			this.hideNoticeCheckBox.AutoSize = true;
			this.hideNoticeCheckBox.Location = new Point(17, 85);
			this.hideNoticeCheckBox.Name = "hideNoticeCheckBox";
			this.hideNoticeCheckBox.TabIndex = 1;
			this.hideNoticeCheckBox.Text = "Do not show this message again.";
			// 
			// OKButton
			// 
			this.OKButton.DialogResult = DialogResult.OK;
			this.OKButton.FlatStyle = FlatStyle.System;
			this.OKButton.Location = new Point(271, 110);
			this.OKButton.Name = "OKButton";
			this.OKButton.Size = new Size(75, 25);
			this.OKButton.TabIndex = 0;
			this.OKButton.Text = "OK";
			this.OKButton.Click += new EventHandler(this.OKButton_Click);
			// 
			// WebSearchBackgroundInfoForm
			// 
			this.AcceptButton = this.OKButton;
			this.CancelButton = this.OKButton;
			this.ClientSize = new Size(362, 147);
			this.Controls.Add(this.messageLabel);
			this.Controls.Add(this.hideNoticeCheckBox);
			this.Controls.Add(this.OKButton);
			this.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "WebSearchBackgroundInfoForm";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Import items from the web";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
