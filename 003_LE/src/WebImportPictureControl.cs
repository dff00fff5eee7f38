/*
 * Shows a picture, given through the write-only Picture property, next to a caption label.
 * Clicking the picture writes it to a file with a fixed name in the folder from
 * Helper.GetTempFolder. If that file then exists, it is handed to Helper.OpenFile. The constructor
 * clears the image, so the control starts empty until a picture is assigned.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Runtime.Remoting;

using DORBENIX;

namespace LE
{
	public class WebImportPictureControl : System.Windows.Forms.UserControl
	{
		#region Initialise
		/// <summary>
		/// Every view writes to this same name, so each click reuses one temp file instead of
		/// adding new ones.
		/// </summary>
		private const string FILENAME_TEMP = "LE_aeg5ky2.jpg";

		private System.Windows.Forms.Label fieldLabel;
		private System.Windows.Forms.Label hintLabel;
		private System.Windows.Forms.Panel borderPanel;
		private System.Windows.Forms.PictureBox pictureBox;

		public string FieldName
			{ get { return fieldLabel.Text; } set { fieldLabel.Text = value; } }
		/// <summary>
		/// A null value is ignored, so this setter never clears a picture already shown; only Open
		/// clears it.
		/// </summary>
		public Image Picture
			{ set { if (value != null) pictureBox.Image = value; } }

		private System.ComponentModel.IContainer components = null;
		public WebImportPictureControl()
		{
			InitializeComponent();
			Open();
		} // New

		private void pictureBox_Click(object sender, System.EventArgs e)
		{
			ViewPicture();
		} // pictureBox_Click
		#endregion

		#region Locals
		private void Open()
		{
			pictureBox.Image = null;
		} // Open

		private void ViewPicture()
		{
			// With no picture set there is nothing to save or open.
			if (pictureBox.Image == null)
				return;
			
			string filename = Helper.GetTempFolder() + "\\" + FILENAME_TEMP;
			pictureBox.Image.Save(filename);
			// The open step is skipped when the save left no file behind.
			if (Helper.DoesFileExist(filename))
				Helper.OpenFile(filename);
		} // ViewPicture
		#endregion

		#region Component Designer generated code
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		} // Dispose

		#region Windows Form Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() 
		{
			this.fieldLabel = new System.Windows.Forms.Label();
			this.hintLabel = new System.Windows.Forms.Label();
			this.borderPanel = new System.Windows.Forms.Panel();
			this.pictureBox = new System.Windows.Forms.PictureBox();
			this.borderPanel.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox)).BeginInit();
			this.SuspendLayout();
			// 
			// fieldLabel
			// 
			this.fieldLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.fieldLabel.Location = new System.Drawing.Point(14, 4);
			this.fieldLabel.Name = "fieldLabel";
			this.fieldLabel.Size = new System.Drawing.Size(71, 30);
			this.fieldLabel.TabIndex = 1;
			this.fieldLabel.Text = "Cover Picture:";
			// 
			// hintLabel
			// 
			this.hintLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Italic, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.hintLabel.ForeColor = System.Drawing.SystemColors.AppWorkspace;
			this.hintLabel.Location = new System.Drawing.Point(207, 4);
			this.hintLabel.Name = "hintLabel";
			this.hintLabel.Size = new System.Drawing.Size(144, 46);
			this.hintLabel.TabIndex = 2;
			this.hintLabel.Text = "Click to view the picture full size.";
			// 
			// borderPanel
			// 
			this.borderPanel.BackColor = System.Drawing.SystemColors.AppWorkspace;
			this.borderPanel.Controls.Add(this.pictureBox);
			this.borderPanel.Location = new System.Drawing.Point(99, 5);
			this.borderPanel.Name = "borderPanel";
			this.borderPanel.Size = new System.Drawing.Size(92, 87);
			this.borderPanel.TabIndex = 4;
			// 
			// pictureBox
			// 
			this.pictureBox.BackColor = System.Drawing.SystemColors.Window;
			this.pictureBox.Cursor = System.Windows.Forms.Cursors.Hand;
			this.pictureBox.Location = new System.Drawing.Point(1, 1);
			this.pictureBox.Name = "pictureBox";
			this.pictureBox.Size = new System.Drawing.Size(89, 84);
			this.pictureBox.TabIndex = 6;
			this.pictureBox.TabStop = false;
			this.pictureBox.Click += new System.EventHandler(this.pictureBox_Click);
			// 
			// WebImportPictureControl
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackColor = System.Drawing.SystemColors.Window;
			this.Controls.Add(this.borderPanel);
			this.Controls.Add(this.hintLabel);
			this.Controls.Add(this.fieldLabel);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Name = "WebImportPictureControl";
			this.Size = new System.Drawing.Size(351, 94);
			this.borderPanel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
			this.ResumeLayout(false);

		} // InitializeComponent
		#endregion
		#endregion
	} // WebImportPictureControl
} // LE
