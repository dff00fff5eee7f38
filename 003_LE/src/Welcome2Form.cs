/*
 * The welcome page shown once the main window is up after a first run, and again from Help >
 * Welcome. It points a new user at the ways of learning the program: the walkthrough of its main
 * screens, the video tutorials on the product site and the help file.
 */
using System;
using System.Windows.Forms;

namespace LE
{
	/// <summary>
	/// Three link labels lead to the walkthrough, the tutorials and the help file. Close is both
	/// AcceptButton and CancelButton, so Enter and Escape each close the page with DialogResult.OK.
	/// </summary>
	public class Welcome2Form : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Panel headerPanel;
		private System.Windows.Forms.Label headerLabel;
		private System.Windows.Forms.Label header2Label;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.LinkLabel tourLinkLabel;
		private System.Windows.Forms.Label tourLabel;
		private System.Windows.Forms.LinkLabel tutorialsLinkLabel;
		private System.Windows.Forms.Label tutorialsLabel;
		private System.Windows.Forms.LinkLabel helpLinkLabel;
		private System.Windows.Forms.Label helpLabel;
		private System.Windows.Forms.GroupBox div1Box;
		private System.Windows.Forms.Button closeButton;

		private System.ComponentModel.IContainer components = null;

		#region Class Construction
		/// <summary>
		/// The designer leaves the title and header blank; both are filled here from the product
		/// name constant.
		/// </summary>
		public Welcome2Form()
		{
			InitializeComponent();

			this.Text = "Welcome";
			this.headerLabel.Text = "Welcome to " + Constants.APP_PRODUCTNAME;
		}
		#endregion

		#region User Interface Methods
		private void tourLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// The walkthrough opens modally over this page and is disposed as soon as it closes.
			using (WalkthroughForm form = new WalkthroughForm())
			{
				form.ShowDialog(this);
			}
		}

		private void tutorialsLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			// The about box's web link goes through the same Helper.OpenFile call.
			Helper.OpenFile(Constants.APP_TUTORIALS);
		}

		private void helpLinkLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			Helper.OpenHelpFile();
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
		/// closeButton has TabIndex 0, so it takes focus first; the link labels follow at tab
		/// indices 1, 3 and 5.
		/// </summary>
		private void InitializeComponent()
		{
			this.headerPanel = new System.Windows.Forms.Panel();
			this.headerLabel = new System.Windows.Forms.Label();
			this.header2Label = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.tourLinkLabel = new System.Windows.Forms.LinkLabel();
			this.tourLabel = new System.Windows.Forms.Label();
			this.tutorialsLinkLabel = new System.Windows.Forms.LinkLabel();
			this.tutorialsLabel = new System.Windows.Forms.Label();
			this.helpLinkLabel = new System.Windows.Forms.LinkLabel();
			this.helpLabel = new System.Windows.Forms.Label();
			this.div1Box = new System.Windows.Forms.GroupBox();
			this.closeButton = new System.Windows.Forms.Button();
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
			this.headerPanel.Size = new System.Drawing.Size(444, 64);
			this.headerPanel.TabIndex = 0;
			// 
			// headerLabel
			// 
			this.headerLabel.Font = new System.Drawing.Font("Verdana", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.headerLabel.Location = new System.Drawing.Point(14, 6);
			this.headerLabel.Name = "headerLabel";
			this.headerLabel.Size = new System.Drawing.Size(420, 30);
			this.headerLabel.TabIndex = 0;
			// 
			// header2Label
			// 
			this.header2Label.Font = new System.Drawing.Font("Verdana", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.header2Label.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.header2Label.Location = new System.Drawing.Point(16, 39);
			this.header2Label.Name = "header2Label";
			this.header2Label.Size = new System.Drawing.Size(420, 17);
			this.header2Label.TabIndex = 1;
			this.header2Label.Text = "Find out how to get the most from your catalogue.";
			// 
			// groupBox1
			// 
			this.groupBox1.Location = new System.Drawing.Point(0, 60);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(460, 4);
			this.groupBox1.TabIndex = 2;
			this.groupBox1.TabStop = false;
			// 
			// tourLinkLabel
			// 
			this.tourLinkLabel.AutoSize = true;
			this.tourLinkLabel.Location = new System.Drawing.Point(24, 84);
			this.tourLinkLabel.Name = "tourLinkLabel";
			this.tourLinkLabel.TabIndex = 1;
			this.tourLinkLabel.TabStop = true;
			this.tourLinkLabel.Text = "Take a tour";
			this.tourLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.tourLinkLabel_LinkClicked);
			// 
			// tourLabel
			// 
			this.tourLabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.tourLabel.Location = new System.Drawing.Point(24, 102);
			this.tourLabel.Name = "tourLabel";
			this.tourLabel.Size = new System.Drawing.Size(400, 17);
			this.tourLabel.TabIndex = 2;
			this.tourLabel.Text = "A short walk through the main screens of the program.";
			// 
			// tutorialsLinkLabel
			// 
			this.tutorialsLinkLabel.AutoSize = true;
			this.tutorialsLinkLabel.Location = new System.Drawing.Point(24, 132);
			this.tutorialsLinkLabel.Name = "tutorialsLinkLabel";
			this.tutorialsLinkLabel.TabIndex = 3;
			this.tutorialsLinkLabel.TabStop = true;
			this.tutorialsLinkLabel.Text = "Watch the video tutorials";
			this.tutorialsLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.tutorialsLinkLabel_LinkClicked);
			// 
			// tutorialsLabel
			// 
			this.tutorialsLabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.tutorialsLabel.Location = new System.Drawing.Point(24, 150);
			this.tutorialsLabel.Name = "tutorialsLabel";
			this.tutorialsLabel.Size = new System.Drawing.Size(400, 17);
			this.tutorialsLabel.TabIndex = 4;
			this.tutorialsLabel.Text = "See how to add, find and lend the items of your collection.";
			// 
			// helpLinkLabel
			// 
			this.helpLinkLabel.AutoSize = true;
			this.helpLinkLabel.Location = new System.Drawing.Point(24, 180);
			this.helpLinkLabel.Name = "helpLinkLabel";
			this.helpLinkLabel.TabIndex = 5;
			this.helpLinkLabel.TabStop = true;
			this.helpLinkLabel.Text = "Read the help";
			this.helpLinkLabel.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.helpLinkLabel_LinkClicked);
			// 
			// helpLabel
			// 
			this.helpLabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.helpLabel.Location = new System.Drawing.Point(24, 198);
			this.helpLabel.Name = "helpLabel";
			this.helpLabel.Size = new System.Drawing.Size(400, 17);
			this.helpLabel.TabIndex = 6;
			this.helpLabel.Text = "Every screen and setting of the program explained.";
			// 
			// div1Box
			// 
			this.div1Box.Location = new System.Drawing.Point(-2, 232);
			this.div1Box.Name = "div1Box";
			this.div1Box.Size = new System.Drawing.Size(460, 4);
			this.div1Box.TabIndex = 7;
			this.div1Box.TabStop = false;
			// 
			// closeButton
			// 
			this.closeButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.closeButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.closeButton.Location = new System.Drawing.Point(353, 244);
			this.closeButton.Name = "closeButton";
			this.closeButton.Size = new System.Drawing.Size(75, 23);
			this.closeButton.TabIndex = 0;
			this.closeButton.Text = "Close";
			// 
			// Welcome2Form
			// 
			this.AcceptButton = this.closeButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.closeButton;
			this.ClientSize = new System.Drawing.Size(444, 277);
			this.Controls.Add(this.closeButton);
			this.Controls.Add(this.div1Box);
			this.Controls.Add(this.helpLabel);
			this.Controls.Add(this.helpLinkLabel);
			this.Controls.Add(this.tutorialsLabel);
			this.Controls.Add(this.tutorialsLinkLabel);
			this.Controls.Add(this.tourLabel);
			this.Controls.Add(this.tourLinkLabel);
			this.Controls.Add(this.headerPanel);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "Welcome2Form";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.headerPanel.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
