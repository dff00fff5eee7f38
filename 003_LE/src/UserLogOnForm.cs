/*
 * Asks for a login name and password when the database uses authentication. OK checks the pair
 * through User.Validate, which also refuses inactive or expired accounts; on success the form ends
 * with OK and hands the opened User and the name typed back to the start-up code, otherwise the
 * reasons are shown and the form stays open. The name last used on this computer is filled in.
 */
using System;
using System.Windows.Forms;

namespace LE
{
	public class UserLogOnForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label headerLabel;
		private System.Windows.Forms.Label header2Label;
		private System.Windows.Forms.Label userNameLabel;
		private System.Windows.Forms.TextBox userNameTextBox;
		private System.Windows.Forms.Label passwordLabel;
		private System.Windows.Forms.TextBox passwordTextBox;
		private System.Windows.Forms.GroupBox div1Box;
		private System.Windows.Forms.Button OKButton;
		private System.Windows.Forms.Button cancelButton;

		/// <summary>
		/// The user who logged in; null until OK succeeds.
		/// </summary>
		private User user;

		private System.ComponentModel.IContainer components = null;

		#region Class Interface
		/// <summary>
		/// The login name as typed.
		/// </summary>
		public string UserName
		{
			// Only the name is trimmed, so "  ann " is validated as "ann"; the password is passed
			// exactly as typed.
			get { return this.userNameTextBox.Text.Trim(); }
		}

		/// <summary>
		/// The validated user, opened on its database row.
		/// </summary>
		public User User
		{
			get { return this.user; }
		}
		#endregion

		#region Class Construction
		public UserLogOnForm()
		{
			InitializeComponent();

			this.Text = "Log On";
			this.userNameTextBox.Text = Setting.User.UserName;
			// With a remembered name, the cursor starts in the password box and only the password
			// needs typing.
			if (this.userNameTextBox.Text != string.Empty)
				this.ActiveControl = this.passwordTextBox;
		}
		#endregion

		#region User Interface Methods
		private void OKButton_Click(object sender, System.EventArgs e)
		{
			this.LogOn();
		}
		#endregion

		#region Data Methods
		private void LogOn()
		{
			StringList errors = new StringList();
			// The User is created before the try so it can be disposed after a failed check; on
			// success the form keeps it as its result and does not dispose it.
			User validatedUser = new User();

			try
			{
				UI.ShowBusy(true);

				// Validate fills errors with every reason it refuses the pair, and these are shown
				// together below.
				if (validatedUser.Validate(this.UserName, this.passwordTextBox.Text, ref errors))
				{
					this.user = validatedUser;
					// Setting DialogResult to OK closes the modal form; the return skips the
					// clean-up below, though the finally still clears the busy state.
					this.DialogResult = DialogResult.OK;
					return;
				}
			}
			finally
			{
				UI.ShowBusy(false);
			}

			validatedUser.Dispose();
			UI.ShowErrorDialog(errors.Text);
			this.passwordTextBox.Text = string.Empty;
			this.passwordTextBox.Focus();
			// None keeps the form open for another try after the failed attempt.
			this.DialogResult = DialogResult.None;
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
		/// <summary>
		/// Enter triggers OK through AcceptButton, while Esc or Cancel closes the form with Cancel
		/// and never calls LogOn.
		/// </summary>
		private void InitializeComponent()
		{
			this.headerLabel = new System.Windows.Forms.Label();
			this.header2Label = new System.Windows.Forms.Label();
			this.userNameLabel = new System.Windows.Forms.Label();
			this.userNameTextBox = new System.Windows.Forms.TextBox();
			this.passwordLabel = new System.Windows.Forms.Label();
			this.passwordTextBox = new System.Windows.Forms.TextBox();
			this.div1Box = new System.Windows.Forms.GroupBox();
			this.OKButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// headerLabel
			// 
			this.headerLabel.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.headerLabel.Location = new System.Drawing.Point(16, 14);
			this.headerLabel.Name = "headerLabel";
			this.headerLabel.Size = new System.Drawing.Size(280, 24);
			this.headerLabel.TabIndex = 0;
			this.headerLabel.Text = Constants.APP_PRODUCTNAME;
			// 
			// header2Label
			// 
			this.header2Label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.header2Label.Location = new System.Drawing.Point(16, 40);
			this.header2Label.Name = "header2Label";
			this.header2Label.Size = new System.Drawing.Size(280, 17);
			this.header2Label.TabIndex = 1;
			this.header2Label.Text = "Enter your login name and password.";
			// 
			// userNameLabel
			// 
			this.userNameLabel.AutoSize = true;
			this.userNameLabel.Location = new System.Drawing.Point(16, 72);
			this.userNameLabel.Name = "userNameLabel";
			this.userNameLabel.Size = new System.Drawing.Size(80, 13);
			this.userNameLabel.TabIndex = 2;
			this.userNameLabel.Text = "Login Name:";
			// 
			// userNameTextBox
			// 
			this.userNameTextBox.Location = new System.Drawing.Point(110, 69);
			this.userNameTextBox.Name = "userNameTextBox";
			this.userNameTextBox.Size = new System.Drawing.Size(186, 21);
			this.userNameTextBox.TabIndex = 3;
			// 
			// passwordLabel
			// 
			this.passwordLabel.AutoSize = true;
			this.passwordLabel.Location = new System.Drawing.Point(16, 101);
			this.passwordLabel.Name = "passwordLabel";
			this.passwordLabel.Size = new System.Drawing.Size(67, 13);
			this.passwordLabel.TabIndex = 4;
			this.passwordLabel.Text = "Password:";
			// 
			// passwordTextBox
			// 
			this.passwordTextBox.Location = new System.Drawing.Point(110, 98);
			this.passwordTextBox.Name = "passwordTextBox";
			this.passwordTextBox.PasswordChar = '*';
			this.passwordTextBox.Size = new System.Drawing.Size(186, 21);
			this.passwordTextBox.TabIndex = 5;
			// 
			// div1Box
			// 
			this.div1Box.Location = new System.Drawing.Point(-2, 134);
			this.div1Box.Name = "div1Box";
			this.div1Box.Size = new System.Drawing.Size(320, 4);
			this.div1Box.TabIndex = 6;
			this.div1Box.TabStop = false;
			// 
			// OKButton
			// 
			this.OKButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.OKButton.Location = new System.Drawing.Point(140, 146);
			this.OKButton.Name = "OKButton";
			this.OKButton.Size = new System.Drawing.Size(75, 23);
			this.OKButton.TabIndex = 7;
			this.OKButton.Text = "OK";
			this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cancelButton.Location = new System.Drawing.Point(221, 146);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 23);
			this.cancelButton.TabIndex = 8;
			this.cancelButton.Text = "Cancel";
			// 
			// UserLogOnForm
			// 
			this.AcceptButton = this.OKButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(312, 179);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.OKButton);
			this.Controls.Add(this.div1Box);
			this.Controls.Add(this.passwordTextBox);
			this.Controls.Add(this.passwordLabel);
			this.Controls.Add(this.userNameTextBox);
			this.Controls.Add(this.userNameLabel);
			this.Controls.Add(this.header2Label);
			this.Controls.Add(this.headerLabel);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "UserLogOnForm";
			this.ShowInTaskbar = true;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
