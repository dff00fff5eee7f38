/*
 * Shows a modal confirmation before a bulk change to collection items; the caller sets
 * CountOfItems and reads the DialogResult, which Proceed sets to OK and Cancel sets to Cancel.
 * Open fills in the title and the item count. It runs once from the constructor, while the count
 * is still 0, and again on Shown, so the text reflects a count set before the dialog appears. The
 * backup link opens a backup dialog, but only for memberships that may edit settings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LE
{
	/// <summary>
	/// Summary description for CollectionItemReplaceConfirmationForm.
	/// </summary>
	public class CollectionItemReplaceConfirmationForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label headerLabel;
		private System.Windows.Forms.PictureBox headerPictureBox;
		private System.Windows.Forms.Label detailsLabel;
		private System.Windows.Forms.Label divLabel;
		private System.Windows.Forms.PictureBox footerPictureBox;
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.Button OKButton;
		private System.Windows.Forms.Label footer3Label;
		private System.Windows.Forms.LinkLabel footer2Label;
		private System.Windows.Forms.Label footerLabel;
		private System.ComponentModel.IContainer components = null;

		#region Constants
		/// <summary>
		/// The {0} placeholder takes countOfItems; for example, 12 gives "There are 12 items marked
		/// to be processed."
		/// </summary>
		private const string TEXT_DETAILS = "There are {0} items marked to be processed.";
		#endregion

		#region Member vars
		private int countOfItems;
		#endregion

		public CollectionItemReplaceConfirmationForm()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

			// Add any constructor code after InitializeComponent call
			Open();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CollectionItemReplaceConfirmationForm));
			this.headerLabel = new System.Windows.Forms.Label();
			this.headerPictureBox = new System.Windows.Forms.PictureBox();
			this.detailsLabel = new System.Windows.Forms.Label();
			this.divLabel = new System.Windows.Forms.Label();
			this.footerPictureBox = new System.Windows.Forms.PictureBox();
			this.cancelButton = new System.Windows.Forms.Button();
			this.OKButton = new System.Windows.Forms.Button();
			this.footer3Label = new System.Windows.Forms.Label();
			this.footer2Label = new System.Windows.Forms.LinkLabel();
			this.footerLabel = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.headerPictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.footerPictureBox)).BeginInit();
			this.SuspendLayout();
			// 
			// headerLabel
			// 
			this.headerLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.headerLabel.Location = new System.Drawing.Point(16, 16);
			this.headerLabel.Name = "headerLabel";
			this.headerLabel.Size = new System.Drawing.Size(331, 30);
			this.headerLabel.TabIndex = 0;
			this.headerLabel.Text = "Do you want to proceed with the action for the selected items?";
			// 
			// headerPictureBox
			// 
			this.headerPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("headerPictureBox.Image")));
			this.headerPictureBox.Location = new System.Drawing.Point(16, 51);
			this.headerPictureBox.Name = "headerPictureBox";
			this.headerPictureBox.Size = new System.Drawing.Size(32, 32);
			this.headerPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.headerPictureBox.TabIndex = 2;
			this.headerPictureBox.TabStop = false;
			// 
			// detailsLabel
			// 
			this.detailsLabel.AutoSize = true;
			this.detailsLabel.Location = new System.Drawing.Point(62, 54);
			this.detailsLabel.Name = "detailsLabel";
			this.detailsLabel.Size = new System.Drawing.Size(215, 13);
			this.detailsLabel.TabIndex = 3;
			this.detailsLabel.Text = "There are xx items to be processed.";
			// 
			// divLabel
			// 
			this.divLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.divLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.divLabel.Location = new System.Drawing.Point(0, 136);
			this.divLabel.Name = "divLabel";
			this.divLabel.Size = new System.Drawing.Size(380, 2);
			this.divLabel.TabIndex = 4;
			// 
			// footerPictureBox
			// 
			this.footerPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("footerPictureBox.Image")));
			this.footerPictureBox.Location = new System.Drawing.Point(16, 149);
			this.footerPictureBox.Name = "footerPictureBox";
			this.footerPictureBox.Size = new System.Drawing.Size(32, 32);
			this.footerPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.footerPictureBox.TabIndex = 5;
			this.footerPictureBox.TabStop = false;
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cancelButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cancelButton.Location = new System.Drawing.Point(277, 95);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 25);
			this.cancelButton.TabIndex = 1;
			this.cancelButton.Text = "Cancel";
			// 
			// OKButton
			// 
			this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OKButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.OKButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.OKButton.Location = new System.Drawing.Point(196, 95);
			this.OKButton.Name = "OKButton";
			this.OKButton.Size = new System.Drawing.Size(75, 25);
			this.OKButton.TabIndex = 0;
			this.OKButton.Text = "Proceed";
			// 
			// footer3Label
			// 
			this.footer3Label.Location = new System.Drawing.Point(165, 166);
			this.footer3Label.Name = "footer3Label";
			this.footer3Label.Size = new System.Drawing.Size(197, 14);
			this.footer3Label.TabIndex = 19;
			this.footer3Label.Text = "of your data before proceeding.";
			// 
			// footer2Label
			// 
			this.footer2Label.ActiveLinkColor = System.Drawing.SystemColors.Desktop;
			this.footer2Label.AutoSize = true;
			this.footer2Label.DisabledLinkColor = System.Drawing.SystemColors.Desktop;
			this.footer2Label.LinkColor = System.Drawing.SystemColors.Desktop;
			this.footer2Label.Location = new System.Drawing.Point(120, 165);
			this.footer2Label.Name = "footer2Label";
			this.footer2Label.Size = new System.Drawing.Size(48, 13);
			this.footer2Label.TabIndex = 18;
			this.footer2Label.TabStop = true;
			this.footer2Label.Text = "backup";
			this.footer2Label.VisitedLinkColor = System.Drawing.SystemColors.Desktop;
			this.footer2Label.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.footer2Label_LinkClicked);
			// 
			// footerLabel
			// 
			this.footerLabel.Location = new System.Drawing.Point(62, 152);
			this.footerLabel.Name = "footerLabel";
			this.footerLabel.Size = new System.Drawing.Size(294, 29);
			this.footerLabel.TabIndex = 17;
			this.footerLabel.Text = "As the changes made are not reversible, consider making a ";
			// 
			// CollectionItemReplaceConfirmationForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(368, 194);
			this.Controls.Add(this.footer3Label);
			this.Controls.Add(this.footer2Label);
			this.Controls.Add(this.footerLabel);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.OKButton);
			this.Controls.Add(this.footerPictureBox);
			this.Controls.Add(this.divLabel);
			this.Controls.Add(this.detailsLabel);
			this.Controls.Add(this.headerPictureBox);
			this.Controls.Add(this.headerLabel);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CollectionItemReplaceConfirmationForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "CollectionItemReplaceConfirmationForm";
			this.Shown += new System.EventHandler(this.CollectionItemReplaceConfirmationForm_Shown);
			((System.ComponentModel.ISupportInitialize)(this.headerPictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.footerPictureBox)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#region Properties
		/// <summary>
		/// Write-only, and it reaches the label only when Open next runs, which the Shown handler
		/// does, so it must be set before the dialog is shown.
		/// </summary>
		public int CountOfItems
		{
			set
			{
				countOfItems = value;
			}
		}
		#endregion

		#region Event handlers
		private void CollectionItemReplaceConfirmationForm_Shown(object sender, System.EventArgs e)
		{
			Open();
		}

		private void footer2Label_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			Backup();
		}
		#endregion

		#region Misc methods
		/// <summary>
		/// Prepare form for use.
		/// </summary>
		private void Open()
		{
			// Initialize dialog.
			this.Text = "Confirmation for Collection Items";
			detailsLabel.Text = string.Format(TEXT_DETAILS, countOfItems);
		}

		private void Backup()
		{			
			// Permission comes from the membership role's AllowEditSettings field; without it an
			// error dialog appears and no backup starts.
			if (!Security.MembershipRole.GetFieldAsBool("AllowEditSettings"))
			{
				UI.ShowErrorDialog("Your membership does not have permission to perform this action.");
			}
			else
			{
				// Shown modally over this dialog and disposed by the using block when it closes;
				// its result is not checked.
				using (BackupForm backupForm = new BackupForm(BackupForm.BackupType.Backup))
				{
					backupForm.ShowDialog();
				}
			}		
		}
		#endregion
	}
}
