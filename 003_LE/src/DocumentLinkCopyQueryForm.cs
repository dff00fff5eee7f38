/*
 * Shows a fixed-size query dialog whose text and icons depend on what kind of item was dragged,
 * and exposes whether the user chose to copy a file. The constructor builds every control through
 * the designer code, then Initialize hides all three variant groups, stacks them at the same
 * positions and shows only the group matching the drag type. The caller shows the dialog, then
 * reads CopyFile.
 */
using System;
using System.Drawing;
using System.Resources;
using System.ComponentModel;
using System.Windows.Forms;

namespace LE
{
	/// <summary>
	/// Summary description for DocumentLinkCopyQueryForm.
	/// </summary>
	public class DocumentLinkCopyQueryForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Shared by the File and EmbeddedObject cases; only Hyperlink uses the other header.
		/// </summary>
		private const string HEADER_COPYFILE = "How do you want to create a link with this file?";
		private const string HEADER_LINKFILE = "Do you want to create a link with this file?";

		private System.Windows.Forms.PictureBox copyFileheaderPictureBox;
		private System.Windows.Forms.Label headerLabel;
		private System.Windows.Forms.GroupBox divBox2;
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.Button OKButton;
		private System.Windows.Forms.PictureBox linkFilePictureBox;
		private System.Windows.Forms.Panel linkFilePanel;
		private System.Windows.Forms.Label linkFileDescriptionLabel;
		private System.Windows.Forms.PictureBox copyObjectPictureBox;
		private System.Windows.Forms.Panel copyObjectPanel;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Panel linkFile2Panel;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Panel copyObject2Panel;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Panel copyFile2Panel;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.PictureBox footerPictureBox;
		private System.Windows.Forms.Panel copyFilePanel;
		private System.Windows.Forms.RadioButton linkFileRadioButton;
		private System.Windows.Forms.RadioButton copyFileRadioButton;

		/// <summary>
		/// Reads the radio button directly, so the answer is only meaningful after the dialog has
		/// closed. The button starts checked and lives in copyFilePanel, which is shown only for
		/// files, so for links and embedded objects this stays true.
		/// </summary>
		public bool CopyFile
		{
			get{ return copyFileRadioButton.Checked; }
		}
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public DocumentLinkCopyQueryForm(DragObject.DragFileType dragFileType)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			// Must follow InitializeComponent, because it moves and hides controls that only exist
			// once the designer code has created them.
			Initialize(dragFileType);
		}

		/// <summary>
		/// Closing is handled by the button's DialogResult.OK set in the designer, so this handler
		/// adds nothing to the result.
		/// </summary>
		private void OKButton_Click(object sender, System.EventArgs e)
		{
		
		}

		private void Initialize(DragObject.DragFileType dragFileType)
		{
			this.Text = "Document link";
			// Overrides the wide designer ClientSize of 708x382, cutting off the off-screen panels
			// parked at x=380 in the designer layout.
			this.Size = new Size(381, 282);
			// Every variant is hidden and moved onto the same spots (54,40 for text, 56,177 for
			// the lower note, 16,41 for the icon), so whichever group is shown lands in one place.
			copyFilePanel.Visible = false;
			copyFilePanel.Location = new Point(54, 40);

			copyFile2Panel.Visible = false;
			copyFile2Panel.Location = new Point(56, 177);

			copyFileheaderPictureBox.Location = new Point(16, 41);
			copyFileheaderPictureBox.Visible = false;

			linkFilePanel.Visible = false;
			linkFilePanel.Location = new Point(54, 40);

			linkFile2Panel.Visible = false;
			linkFile2Panel.Location = new Point(56, 177);

			linkFilePictureBox.Location = new Point(16, 41);
			linkFilePictureBox.Visible = false;

			copyObjectPanel.Visible = false;
			copyObjectPanel.Location = new Point(54, 40);

			copyObject2Panel.Visible = false;
			copyObject2Panel.Location = new Point(56, 177);

			copyObjectPictureBox.Location = new Point(16, 41);
			copyObjectPictureBox.Visible = false;




			// Separate checks rather than else-if; a drag type matching none of them leaves every
			// variant hidden and keeps the designer header text.
			if (dragFileType == DragObject.DragFileType.File)
			{
				headerLabel.Text = HEADER_COPYFILE;
				copyFilePanel.Visible = true;
				copyFile2Panel.Visible = true;
				copyFileheaderPictureBox.Visible = true;
			}

			if (dragFileType == DragObject.DragFileType.Hyperlink)
			{
				headerLabel.Text = HEADER_LINKFILE;

				linkFilePanel.Visible = true;
				linkFile2Panel.Visible = true;
				linkFilePictureBox.Visible = true;
			}

			if (dragFileType == DragObject.DragFileType.EmbeddedObject)
			{
				headerLabel.Text = HEADER_COPYFILE;

				copyObjectPanel.Visible = true;
				copyObject2Panel.Visible = true;
				copyObjectPictureBox.Visible = true;
			}
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				// components is only created when the designer adds non-control components, so it
				// may still be null here.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DocumentLinkCopyQueryForm));
			this.copyFileheaderPictureBox = new System.Windows.Forms.PictureBox();
			this.headerLabel = new System.Windows.Forms.Label();
			this.copyObjectPanel = new System.Windows.Forms.Panel();
			this.label3 = new System.Windows.Forms.Label();
			this.divBox2 = new System.Windows.Forms.GroupBox();
			this.cancelButton = new System.Windows.Forms.Button();
			this.OKButton = new System.Windows.Forms.Button();
			this.linkFilePictureBox = new System.Windows.Forms.PictureBox();
			this.linkFilePanel = new System.Windows.Forms.Panel();
			this.linkFileDescriptionLabel = new System.Windows.Forms.Label();
			this.copyObjectPictureBox = new System.Windows.Forms.PictureBox();
			this.linkFile2Panel = new System.Windows.Forms.Panel();
			this.label4 = new System.Windows.Forms.Label();
			this.copyObject2Panel = new System.Windows.Forms.Panel();
			this.label1 = new System.Windows.Forms.Label();
			this.copyFile2Panel = new System.Windows.Forms.Panel();
			this.label2 = new System.Windows.Forms.Label();
			this.footerPictureBox = new System.Windows.Forms.PictureBox();
			this.copyFilePanel = new System.Windows.Forms.Panel();
			this.linkFileRadioButton = new System.Windows.Forms.RadioButton();
			this.copyFileRadioButton = new System.Windows.Forms.RadioButton();
			((System.ComponentModel.ISupportInitialize)(this.copyFileheaderPictureBox)).BeginInit();
			this.copyObjectPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.linkFilePictureBox)).BeginInit();
			this.linkFilePanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.copyObjectPictureBox)).BeginInit();
			this.linkFile2Panel.SuspendLayout();
			this.copyObject2Panel.SuspendLayout();
			this.copyFile2Panel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.footerPictureBox)).BeginInit();
			this.copyFilePanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// copyFileheaderPictureBox
			// 
			this.copyFileheaderPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("copyFileheaderPictureBox.Image")));
			this.copyFileheaderPictureBox.Location = new System.Drawing.Point(15, 41);
			this.copyFileheaderPictureBox.Name = "copyFileheaderPictureBox";
			this.copyFileheaderPictureBox.Size = new System.Drawing.Size(32, 32);
			this.copyFileheaderPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.copyFileheaderPictureBox.TabIndex = 105;
			this.copyFileheaderPictureBox.TabStop = false;
			// 
			// headerLabel
			// 
			this.headerLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.headerLabel.Location = new System.Drawing.Point(16, 18);
			this.headerLabel.Name = "headerLabel";
			this.headerLabel.Size = new System.Drawing.Size(311, 18);
			this.headerLabel.TabIndex = 107;
			this.headerLabel.Text = "How do you want to create a link with this file?";
			// 
			// copyObjectPanel
			// 
			this.copyObjectPanel.Controls.Add(this.label3);
			this.copyObjectPanel.Location = new System.Drawing.Point(380, 84);
			this.copyObjectPanel.Name = "copyObjectPanel";
			this.copyObjectPanel.Size = new System.Drawing.Size(302, 61);
			this.copyObjectPanel.TabIndex = 113;
			// 
			// label3
			// 
			this.label3.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label3.Location = new System.Drawing.Point(8, 3);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(291, 56);
			this.label3.TabIndex = 108;
			this.label3.Text = "A copy of this file will be created in your media folder, it will not be a link t" +
				"o the original file on the web page. This means the file will always be availabl" +
				"e, even if you are not connected.";
			// 
			// divBox2
			// 
			this.divBox2.Anchor = (System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right;
			this.divBox2.Location = new System.Drawing.Point(-3, 167);
			this.divBox2.Name = "divBox2";
			this.divBox2.Size = new System.Drawing.Size(717, 4);
			this.divBox2.TabIndex = 109;
			this.divBox2.TabStop = false;
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cancelButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cancelButton.Location = new System.Drawing.Point(283, 128);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 25);
			this.cancelButton.TabIndex = 3;
			this.cancelButton.Text = "Cancel";
			// 
			// OKButton
			// 
			this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OKButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.OKButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.OKButton.Location = new System.Drawing.Point(202, 128);
			this.OKButton.Name = "OKButton";
			this.OKButton.Size = new System.Drawing.Size(75, 25);
			this.OKButton.TabIndex = 2;
			this.OKButton.Text = "OK";
			this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
			// 
			// linkFilePictureBox
			// 
			this.linkFilePictureBox.Image = ((System.Drawing.Image)(resources.GetObject("linkFilePictureBox.Image")));
			this.linkFilePictureBox.Location = new System.Drawing.Point(16, 82);
			this.linkFilePictureBox.Name = "linkFilePictureBox";
			this.linkFilePictureBox.Size = new System.Drawing.Size(32, 32);
			this.linkFilePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.linkFilePictureBox.TabIndex = 110;
			this.linkFilePictureBox.TabStop = false;
			// 
			// linkFilePanel
			// 
			this.linkFilePanel.Controls.Add(this.linkFileDescriptionLabel);
			this.linkFilePanel.Location = new System.Drawing.Point(380, 11);
			this.linkFilePanel.Name = "linkFilePanel";
			this.linkFilePanel.Size = new System.Drawing.Size(302, 62);
			this.linkFilePanel.TabIndex = 111;
			// 
			// linkFileDescriptionLabel
			// 
			this.linkFileDescriptionLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.linkFileDescriptionLabel.Location = new System.Drawing.Point(8, 3);
			this.linkFileDescriptionLabel.Name = "linkFileDescriptionLabel";
			this.linkFileDescriptionLabel.Size = new System.Drawing.Size(291, 56);
			this.linkFileDescriptionLabel.TabIndex = 108;
			this.linkFileDescriptionLabel.Text = "This item will be stored as a link to a resource on the internet, not a copy of t" +
				"he resource itself. This means when the link is opened the most current version " +
				"of the resource will be displayed.";
			// 
			// copyObjectPictureBox
			// 
			this.copyObjectPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("copyObjectPictureBox.Image")));
			this.copyObjectPictureBox.Location = new System.Drawing.Point(16, 120);
			this.copyObjectPictureBox.Name = "copyObjectPictureBox";
			this.copyObjectPictureBox.Size = new System.Drawing.Size(32, 32);
			this.copyObjectPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.copyObjectPictureBox.TabIndex = 112;
			this.copyObjectPictureBox.TabStop = false;
			// 
			// linkFile2Panel
			// 
			this.linkFile2Panel.Controls.Add(this.label4);
			this.linkFile2Panel.Location = new System.Drawing.Point(53, 245);
			this.linkFile2Panel.Name = "linkFile2Panel";
			this.linkFile2Panel.Size = new System.Drawing.Size(323, 62);
			this.linkFile2Panel.TabIndex = 114;
			// 
			// label4
			// 
			this.label4.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label4.Location = new System.Drawing.Point(8, 8);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(308, 53);
			this.label4.TabIndex = 109;
			this.label4.Text = "If you prefer, you can create a link to the file instead from within your browser" +
				", drag the original link that pointed to the file onto this document list.";
			// 
			// copyObject2Panel
			// 
			this.copyObject2Panel.Controls.Add(this.label1);
			this.copyObject2Panel.Location = new System.Drawing.Point(53, 315);
			this.copyObject2Panel.Name = "copyObject2Panel";
			this.copyObject2Panel.Size = new System.Drawing.Size(323, 62);
			this.copyObject2Panel.TabIndex = 115;
			// 
			// label1
			// 
			this.label1.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label1.Location = new System.Drawing.Point(8, 8);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(309, 53);
			this.label1.TabIndex = 109;
			this.label1.Text = "If you prefer, you can create a link to the file instead, from within your browse" +
				"r, drag the original link that pointed to the file onto this document list.";
			// 
			// copyFile2Panel
			// 
			this.copyFile2Panel.Controls.Add(this.label2);
			this.copyFile2Panel.Location = new System.Drawing.Point(56, 181);
			this.copyFile2Panel.Name = "copyFile2Panel";
			this.copyFile2Panel.Size = new System.Drawing.Size(323, 53);
			this.copyFile2Panel.TabIndex = 116;
			// 
			// label2
			// 
			this.label2.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.label2.Location = new System.Drawing.Point(8, 8);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(308, 41);
			this.label2.TabIndex = 108;
			this.label2.Text = "The first option is recommended because the file will still be available if the original is lost, and also can be shared with other users.";
			// 
			// footerPictureBox
			// 
			this.footerPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("footerPictureBox.Image")));
			this.footerPictureBox.Location = new System.Drawing.Point(16, 182);
			this.footerPictureBox.Name = "footerPictureBox";
			this.footerPictureBox.Size = new System.Drawing.Size(32, 32);
			this.footerPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.footerPictureBox.TabIndex = 117;
			this.footerPictureBox.TabStop = false;
			// 
			// copyFilePanel
			// 
			this.copyFilePanel.Controls.Add(this.linkFileRadioButton);
			this.copyFilePanel.Controls.Add(this.copyFileRadioButton);
			this.copyFilePanel.Location = new System.Drawing.Point(64, 41);
			this.copyFilePanel.Name = "copyFilePanel";
			this.copyFilePanel.Size = new System.Drawing.Size(302, 70);
			this.copyFilePanel.TabIndex = 118;
			// 
			// linkFileRadioButton
			// 
			this.linkFileRadioButton.AutoSize = true;
			this.linkFileRadioButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.linkFileRadioButton.Location = new System.Drawing.Point(9, 45);
			this.linkFileRadioButton.Name = "linkFileRadioButton";
			this.linkFileRadioButton.Size = new System.Drawing.Size(234, 17);
			this.linkFileRadioButton.TabIndex = 1;
			this.linkFileRadioButton.Text = "Link to the file in its current location.";
			this.linkFileRadioButton.UseVisualStyleBackColor = true;
			// 
			// copyFileRadioButton
			// 
			this.copyFileRadioButton.Checked = true;
			this.copyFileRadioButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.copyFileRadioButton.Location = new System.Drawing.Point(9, 10);
			this.copyFileRadioButton.Name = "copyFileRadioButton";
			this.copyFileRadioButton.Size = new System.Drawing.Size(287, 31);
			this.copyFileRadioButton.TabIndex = 0;
			this.copyFileRadioButton.TabStop = true;
			this.copyFileRadioButton.Text = "Create a copy of the file in my media folder.";
			this.copyFileRadioButton.UseVisualStyleBackColor = true;
			// 
			// DocumentLinkCopyQueryForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Control;
			this.ClientSize = new System.Drawing.Size(708, 382);
			this.Controls.Add(this.copyFilePanel);
			this.Controls.Add(this.footerPictureBox);
			this.Controls.Add(this.copyFile2Panel);
			this.Controls.Add(this.copyObject2Panel);
			this.Controls.Add(this.linkFile2Panel);
			this.Controls.Add(this.copyObjectPanel);
			this.Controls.Add(this.copyObjectPictureBox);
			this.Controls.Add(this.linkFilePanel);
			this.Controls.Add(this.linkFilePictureBox);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.OKButton);
			this.Controls.Add(this.divBox2);
			this.Controls.Add(this.headerLabel);
			this.Controls.Add(this.copyFileheaderPictureBox);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "DocumentLinkCopyQueryForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "DocumentLinkCopyQueryForm";
			((System.ComponentModel.ISupportInitialize)(this.copyFileheaderPictureBox)).EndInit();
			this.copyObjectPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.linkFilePictureBox)).EndInit();
			this.linkFilePanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.copyObjectPictureBox)).EndInit();
			this.linkFile2Panel.ResumeLayout(false);
			this.copyObject2Panel.ResumeLayout(false);
			this.copyFile2Panel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.footerPictureBox)).EndInit();
			this.copyFilePanel.ResumeLayout(false);
			this.copyFilePanel.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
