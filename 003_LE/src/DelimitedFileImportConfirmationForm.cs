/*
 * Asks, before an import that was set to empty the catalogue first, whether the catalogue really
 * is to be emptied: items, artists, categories, codes, documents, pictures, printers and
 * publishers are all removed. It offers a backup first. EmptyDatabase is true only when the user
 * chose to empty the catalogue; otherwise the import adds to what is there.
 */
using System;
using System.Windows.Forms;

namespace LE
{
	/// <summary>
	/// Clicking emptyButton, which has DialogResult Yes, sets emptyDatabase to true and closes the
	/// dialog. Clicking keepButton, which has DialogResult No, clears it. Escape also clears it,
	/// because keepButton is the CancelButton. The flag starts false, so any other way of closing
	/// leaves the catalogue in place. The backup link opens a modal BackupForm only when the
	/// membership allows AllowEditSettings. Otherwise it shows an error and the dialog stays open.
	/// After a backup the user still has to pick one of the two buttons.
	/// </summary>
	public class DelimitedFileImportConfirmationForm : System.Windows.Forms.Form
	{
		private const string TEXT_WARNING = "You have chosen to remove everything from your catalogue before importing: all items, artists, categories, codes, documents, pictures, printers and publishers will be removed. This cannot be undone.\r\n\r\nDo you want to empty your catalogue now?";

		private System.Windows.Forms.Label headerLabel;
		private System.Windows.Forms.Label warningLabel;
		private System.Windows.Forms.LinkLabel backupLinkLabel;
		private System.Windows.Forms.GroupBox div1Box;
		private System.Windows.Forms.Button emptyButton;
		private System.Windows.Forms.Button keepButton;

		/// <summary>
		/// The caller reads this flag and not the dialog result; it holds whichever of the two
		/// buttons was clicked last.
		/// </summary>
		private bool emptyDatabase;

		private System.ComponentModel.IContainer components = null;

		#region Class Properties
		/// <summary>
		/// True when the user chose to empty the catalogue.
		/// </summary>
		public bool EmptyDatabase
		{
			get { return this.emptyDatabase; }
		}
		#endregion

		#region Constructors
		public DelimitedFileImportConfirmationForm()
		{
			InitializeComponent();

			this.Text = "Confirm Import";
			this.warningLabel.Text = TEXT_WARNING;
			this.emptyDatabase = false;
		}
		#endregion

		#region Event handling code
		private void emptyButton_Click(object sender, System.EventArgs e)
		{
			this.emptyDatabase = true;
		}

		private void keepButton_Click(object sender, System.EventArgs e)
		{
			this.emptyDatabase = false;
		}

		private void backupLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// The check runs on each click; without the permission the method returns before any
			// backup form is built.
			if (!Security.MembershipRole.GetFieldAsBool("AllowEditSettings"))
			{
				UI.ShowErrorDialog("Your membership does not have permission to perform this action.");
				return;
			}

			// The backup dialog is owned by this dialog and disposed on return, and the
			// confirmation dialog stays open afterwards.
			using (BackupForm backupForm = new BackupForm(BackupForm.BackupType.Backup))
			{
				backupForm.ShowDialog(this);
			}
		}
		#endregion

		#region Dispose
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
			this.warningLabel = new System.Windows.Forms.Label();
			this.backupLinkLabel = new System.Windows.Forms.LinkLabel();
			this.div1Box = new System.Windows.Forms.GroupBox();
			this.emptyButton = new System.Windows.Forms.Button();
			this.keepButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// headerLabel
			// 
			this.headerLabel.Font = new System.Drawing.Font("Verdana", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.headerLabel.Location = new System.Drawing.Point(16, 14);
			this.headerLabel.Name = "headerLabel";
			this.headerLabel.Size = new System.Drawing.Size(390, 24);
			this.headerLabel.TabIndex = 10;
			this.headerLabel.Text = "Empty the catalogue?";
			// 
			// warningLabel
			// 
			this.warningLabel.Location = new System.Drawing.Point(16, 46);
			this.warningLabel.Name = "warningLabel";
			this.warningLabel.Size = new System.Drawing.Size(390, 84);
			this.warningLabel.TabIndex = 11;
			// 
			// backupLinkLabel
			// 
			this.backupLinkLabel.AutoSize = true;
			this.backupLinkLabel.Location = new System.Drawing.Point(16, 136);
			this.backupLinkLabel.Name = "backupLinkLabel";
			this.backupLinkLabel.TabIndex = 2;
			this.backupLinkLabel.TabStop = true;
			this.backupLinkLabel.Text = "Make a backup first";
			this.backupLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.backupLinkLabel_LinkClicked);
			// 
			// div1Box
			// 
			this.div1Box.Location = new System.Drawing.Point(0, 162);
			this.div1Box.Name = "div1Box";
			this.div1Box.Size = new System.Drawing.Size(430, 4);
			this.div1Box.TabIndex = 12;
			this.div1Box.TabStop = false;
			// 
			// emptyButton
			// 
			this.emptyButton.DialogResult = System.Windows.Forms.DialogResult.Yes;
			this.emptyButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.emptyButton.Location = new System.Drawing.Point(196, 174);
			this.emptyButton.Name = "emptyButton";
			this.emptyButton.Size = new System.Drawing.Size(120, 25);
			this.emptyButton.TabIndex = 1;
			this.emptyButton.Text = "Empty Catalogue";
			this.emptyButton.Click += new System.EventHandler(this.emptyButton_Click);
			// 
			// keepButton
			// 
			this.keepButton.DialogResult = System.Windows.Forms.DialogResult.No;
			this.keepButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.keepButton.Location = new System.Drawing.Point(322, 174);
			this.keepButton.Name = "keepButton";
			this.keepButton.Size = new System.Drawing.Size(84, 25);
			this.keepButton.TabIndex = 0;
			this.keepButton.Text = "Keep Items";
			this.keepButton.Click += new System.EventHandler(this.keepButton_Click);
			// 
			// DelimitedFileImportConfirmationForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.keepButton;
			this.ClientSize = new System.Drawing.Size(422, 209);
			this.Controls.Add(this.keepButton);
			this.Controls.Add(this.emptyButton);
			this.Controls.Add(this.div1Box);
			this.Controls.Add(this.backupLinkLabel);
			this.Controls.Add(this.warningLabel);
			this.Controls.Add(this.headerLabel);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DelimitedFileImportConfirmationForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
