/*
 * The about box: product name, program and database versions, the edition of the licence in use,
 * the copyright notice and a link to the product's web site.
 */
using System;
using System.Windows.Forms;

namespace LE
{
	/// <summary>
	/// Every label except the web link is filled at run time from Constants, Helper and License. OK
	/// is both AcceptButton and CancelButton.
	/// </summary>
	public class aboutForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// {0} takes the formatted program version and {1} the version name, so a version 2.1 named
		/// Beta reads "Version 2.1 (Beta)".
		/// </summary>
		private const string TEXT_VERSION = "Version {0} ({1})";
		private const string TEXT_DATABASEVERSION = "Database version {0}";

		private System.Windows.Forms.Label productLabel;
		private System.Windows.Forms.Label versionLabel;
		private System.Windows.Forms.Label databaseVersionLabel;
		private System.Windows.Forms.Label editionLabel;
		private System.Windows.Forms.Label copyrightLabel;
		private System.Windows.Forms.LinkLabel webSiteLinkLabel;
		private System.Windows.Forms.GroupBox div1Box;
		private System.Windows.Forms.Button OKButton;

		private System.ComponentModel.IContainer components = null;

		#region Class Construction
		public aboutForm()
		{
			InitializeComponent();

			this.Text = "About " + Constants.APP_PRODUCTNAME;
			this.productLabel.Text = Constants.APP_PRODUCTNAME;
			// The program version is looked up from this form's type. The database version passes
			// the value from Helper.GetDatabaseVersion to a same-named formatter.
			this.versionLabel.Text = string.Format(TEXT_VERSION, Helper.GetFormattedAppVersion(this.GetType()), Constants.APP_VERSIONANME);
			this.databaseVersionLabel.Text = string.Format(TEXT_DATABASEVERSION, Helper.GetFormattedAppVersion(Helper.GetDatabaseVersion()));
			this.editionLabel.Text = License.GetFormattedEditionForCode(Helper.GetLicenseCode());
			this.copyrightLabel.Text = Constants.APP_COPYRIGHTNOTICE + "\r\n" + Constants.APP_DEVELOPMENTNAME;
		}
		#endregion

		#region User Interface Methods
		private void webSiteLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// Opens whatever text the label shows, so editing the displayed address also changes
			// where the link goes.
			Helper.OpenFile(this.webSiteLinkLabel.Text);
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
		/// Only layout and the web address are set here; the constructor supplies the label texts
		/// after this runs.
		/// </summary>
		private void InitializeComponent()
		{
			this.productLabel = new System.Windows.Forms.Label();
			this.versionLabel = new System.Windows.Forms.Label();
			this.databaseVersionLabel = new System.Windows.Forms.Label();
			this.editionLabel = new System.Windows.Forms.Label();
			this.copyrightLabel = new System.Windows.Forms.Label();
			this.webSiteLinkLabel = new System.Windows.Forms.LinkLabel();
			this.div1Box = new System.Windows.Forms.GroupBox();
			this.OKButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// productLabel
			// 
			this.productLabel.Font = new System.Drawing.Font("Verdana", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.productLabel.Location = new System.Drawing.Point(16, 14);
			this.productLabel.Name = "productLabel";
			this.productLabel.Size = new System.Drawing.Size(330, 30);
			this.productLabel.TabIndex = 0;
			// 
			// versionLabel
			// 
			this.versionLabel.Location = new System.Drawing.Point(18, 54);
			this.versionLabel.Name = "versionLabel";
			this.versionLabel.Size = new System.Drawing.Size(330, 17);
			this.versionLabel.TabIndex = 1;
			// 
			// databaseVersionLabel
			// 
			this.databaseVersionLabel.Location = new System.Drawing.Point(18, 74);
			this.databaseVersionLabel.Name = "databaseVersionLabel";
			this.databaseVersionLabel.Size = new System.Drawing.Size(330, 17);
			this.databaseVersionLabel.TabIndex = 2;
			// 
			// editionLabel
			// 
			this.editionLabel.Location = new System.Drawing.Point(18, 94);
			this.editionLabel.Name = "editionLabel";
			this.editionLabel.Size = new System.Drawing.Size(330, 17);
			this.editionLabel.TabIndex = 3;
			// 
			// copyrightLabel
			// 
			this.copyrightLabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.copyrightLabel.Location = new System.Drawing.Point(18, 124);
			this.copyrightLabel.Name = "copyrightLabel";
			this.copyrightLabel.Size = new System.Drawing.Size(330, 32);
			this.copyrightLabel.TabIndex = 4;
			// 
			// webSiteLinkLabel
			// 
			this.webSiteLinkLabel.Location = new System.Drawing.Point(18, 160);
			this.webSiteLinkLabel.Name = "webSiteLinkLabel";
			this.webSiteLinkLabel.Size = new System.Drawing.Size(330, 17);
			this.webSiteLinkLabel.TabIndex = 5;
			this.webSiteLinkLabel.TabStop = true;
			this.webSiteLinkLabel.Text = "http://www.product-site.example";
			this.webSiteLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.webSiteLinkLabel_LinkClicked);
			// 
			// div1Box
			// 
			this.div1Box.Location = new System.Drawing.Point(-2, 188);
			this.div1Box.Name = "div1Box";
			this.div1Box.Size = new System.Drawing.Size(380, 4);
			this.div1Box.TabIndex = 6;
			this.div1Box.TabStop = false;
			// 
			// OKButton
			// 
			this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OKButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.OKButton.Location = new System.Drawing.Point(273, 200);
			this.OKButton.Name = "OKButton";
			this.OKButton.Size = new System.Drawing.Size(75, 23);
			this.OKButton.TabIndex = 7;
			this.OKButton.Text = "OK";
			// 
			// aboutForm
			// 
			this.AcceptButton = this.OKButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.OKButton;
			this.ClientSize = new System.Drawing.Size(364, 233);
			this.Controls.Add(this.OKButton);
			this.Controls.Add(this.div1Box);
			this.Controls.Add(this.webSiteLinkLabel);
			this.Controls.Add(this.copyrightLabel);
			this.Controls.Add(this.editionLabel);
			this.Controls.Add(this.databaseVersionLabel);
			this.Controls.Add(this.versionLabel);
			this.Controls.Add(this.productLabel);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "aboutForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);

		}
		#endregion
	}
}
