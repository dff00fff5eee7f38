/*
 * Shows a modal Yes/No prompt asking whether to convert a barcode to a 10-digit ISBN, with a
 * checkbox to stop future prompts. The Yes and No buttons carry DialogResult values, so a caller
 * using ShowDialog reads the answer from the result. Only the Yes click runs the private Close,
 * which writes the checkbox state to the setting.
 */
namespace LE
{
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	public class ISBNConvertQueryForm : Form
	{
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		public ISBNConvertQueryForm()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			Open();
		}

		private void OKButton_Click(object sender, System.EventArgs e)
		{
			Close();
		}
		#region Form Functions ======================================================
		private void Open()
		{
			try	
			{
				UI.ShowBusy(true);
				// Replaces the designer's title with the caption shown to the user.
				this.Text = "Convert Barcode";
			}
			finally
			{
				UI.ShowBusy(false);
			}
		}
		/// <summary>
		/// This member hides Form.Close and does not close the window; the window closes because
		/// OKButton's DialogResult ends the modal loop.
		/// </summary>
		private void Close()
		{
			// Only the Yes path reaches here, so choosing No leaves the setting unchanged: a
			// ticked box stores false and an unticked box stores true.
			if (hideReminderCheckBox.Checked == true)
				Setting.Global.AutoConvertISBNNumbers = false;
			else
				Setting.Global.AutoConvertISBNNumbers = true;
		}
		#endregion

		#region Windows Form Designer generated code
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
		}
		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ISBNConvertQueryForm));
			this.headerPictureBox = new System.Windows.Forms.PictureBox();
			this.header5Label = new System.Windows.Forms.Label();
			this.header4Label = new System.Windows.Forms.Label();
			this.header3Label = new System.Windows.Forms.Label();
			this.header6Label = new System.Windows.Forms.Label();
			this.header2Label = new System.Windows.Forms.Label();
			this.headerLabel = new System.Windows.Forms.Label();
			this.hideReminderCheckBox = new System.Windows.Forms.CheckBox();
			this.cancelButton = new System.Windows.Forms.Button();
			this.OKButton = new System.Windows.Forms.Button();
			this.divLabel = new System.Windows.Forms.Label();
			((System.ComponentModel.ISupportInitialize)(this.headerPictureBox)).BeginInit();
			this.SuspendLayout();
			// 
			// headerPictureBox
			// 
			this.headerPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("headerPictureBox.Image")));
			this.headerPictureBox.Location = new System.Drawing.Point(16, 15);
			this.headerPictureBox.Name = "headerPictureBox";
			this.headerPictureBox.Size = new System.Drawing.Size(32, 32);
			this.headerPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.headerPictureBox.TabIndex = 32;
			this.headerPictureBox.TabStop = false;
			// 
			// header5Label
			// 
			this.header5Label.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.header5Label.Location = new System.Drawing.Point(285, 46);
			this.header5Label.Name = "header5Label";
			this.header5Label.Size = new System.Drawing.Size(51, 16);
			this.header5Label.TabIndex = 44;
			this.header5Label.Text = "before";
			// 
			// header4Label
			// 
			this.header4Label.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.header4Label.Location = new System.Drawing.Point(137, 46);
			this.header4Label.Name = "header4Label";
			this.header4Label.Size = new System.Drawing.Size(157, 16);
			this.header4Label.TabIndex = 46;
			this.header4Label.Text = "If the item was published ";
			// 
			// header3Label
			// 
			this.header3Label.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.header3Label.Location = new System.Drawing.Point(109, 46);
			this.header3Label.Name = "header3Label";
			this.header3Label.Size = new System.Drawing.Size(36, 14);
			this.header3Label.TabIndex = 47;
			this.header3Label.Text = "Yes";
			// 
			// header6Label
			// 
			this.header6Label.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.header6Label.Location = new System.Drawing.Point(63, 61);
			this.header6Label.Name = "header6Label";
			this.header6Label.Size = new System.Drawing.Size(90, 16);
			this.header6Label.TabIndex = 45;
			this.header6Label.Text = "January 2007.";
			// 
			// header2Label
			// 
			this.header2Label.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.header2Label.Location = new System.Drawing.Point(62, 46);
			this.header2Label.Name = "header2Label";
			this.header2Label.Size = new System.Drawing.Size(52, 16);
			this.header2Label.TabIndex = 43;
			this.header2Label.Text = "Choose";
			// 
			// headerLabel
			// 
			this.headerLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.headerLabel.Location = new System.Drawing.Point(62, 15);
			this.headerLabel.Name = "headerLabel";
			this.headerLabel.Size = new System.Drawing.Size(286, 29);
			this.headerLabel.TabIndex = 42;
			this.headerLabel.Text = "Would you like to convert this barcode to a 10 digit ISBN number?";
			// 
			// hideReminderCheckBox
			// 
			this.hideReminderCheckBox.AutoSize = true;
			this.hideReminderCheckBox.Location = new System.Drawing.Point(17, 129);
			this.hideReminderCheckBox.Name = "hideReminderCheckBox";
			this.hideReminderCheckBox.Size = new System.Drawing.Size(205, 17);
			this.hideReminderCheckBox.TabIndex = 51;
			this.hideReminderCheckBox.Text = "Do not show this prompt again.";
			this.hideReminderCheckBox.UseVisualStyleBackColor = true;
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.No;
			this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cancelButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cancelButton.Location = new System.Drawing.Point(277, 84);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 25);
			this.cancelButton.TabIndex = 49;
			this.cancelButton.Text = "No";
			// 
			// OKButton
			// 
			this.OKButton.DialogResult = System.Windows.Forms.DialogResult.Yes;
			this.OKButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.OKButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.OKButton.Location = new System.Drawing.Point(196, 84);
			this.OKButton.Name = "OKButton";
			this.OKButton.Size = new System.Drawing.Size(75, 25);
			this.OKButton.TabIndex = 48;
			this.OKButton.Text = "Yes";
			this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
			// 
			// divLabel
			// 
			this.divLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.divLabel.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.divLabel.Location = new System.Drawing.Point(-6, 118);
			this.divLabel.Name = "divLabel";
			this.divLabel.Size = new System.Drawing.Size(380, 2);
			this.divLabel.TabIndex = 50;

			// 
			// ISBNConvertQueryForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(368, 153);
			this.Controls.Add(this.hideReminderCheckBox);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.OKButton);
			this.Controls.Add(this.divLabel);
			this.Controls.Add(this.header5Label);
			this.Controls.Add(this.header4Label);
			this.Controls.Add(this.header3Label);
			this.Controls.Add(this.header6Label);
			this.Controls.Add(this.header2Label);
			this.Controls.Add(this.headerLabel);
			this.Controls.Add(this.headerPictureBox);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ISBNConvertQueryForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "ISBNConvertQueryForm";
			((System.ComponentModel.ISupportInitialize)(this.headerPictureBox)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
		#endregion

		#region Private Forms Fields
		private System.Windows.Forms.PictureBox headerPictureBox;
		private System.Windows.Forms.Label header5Label;
		private System.Windows.Forms.Label header4Label;
		private System.Windows.Forms.Label header3Label;
		private System.Windows.Forms.Label header6Label;
		private System.Windows.Forms.Label header2Label;
		private System.Windows.Forms.Label headerLabel;
		private System.Windows.Forms.CheckBox hideReminderCheckBox;
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.Button OKButton;
		private System.Windows.Forms.Label divLabel;
		#endregion
	}
}
