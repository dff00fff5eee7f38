/*
 * Shows a long message, such as a list of errors or the summary of the active filters, in a
 * read-only text box that scrolls and can be copied from. Callers set Message, and may set Text for
 * the caption, before calling ShowDialog.
 */
using System;
using System.Windows.Forms;

namespace LE
{
	/// <summary>
	/// Closes through its single OK button, which the designer code makes both the accept and the
	/// cancel button, so Enter, Escape and a click on it all end the dialog with DialogResult.OK.
	/// </summary>
	public class MessageForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.TextBox messageTextBox;
		private System.Windows.Forms.Button OKButton;

		private System.ComponentModel.IContainer components = null;

		#region Class Interface
		/// <summary>
		/// The text shown in the form.
		/// </summary>
		public string Message
		{
			// Reads and writes the text box directly; the constructor has already built it, so a
			// value can be set any time before ShowDialog.
			get { return this.messageTextBox.Text; }
			set { this.messageTextBox.Text = value; }
		}
		#endregion

		#region Class Construction
		public MessageForm()
		{
			InitializeComponent();

			// Product name is the default caption; a caller setting Text afterwards replaces it.
			this.Text = Constants.APP_PRODUCTNAME;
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
		private void InitializeComponent()
		{
			this.messageTextBox = new System.Windows.Forms.TextBox();
			this.OKButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// messageTextBox
			// 
			this.messageTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.messageTextBox.BackColor = System.Drawing.SystemColors.Window;
			this.messageTextBox.Location = new System.Drawing.Point(12, 12);
			this.messageTextBox.Multiline = true;
			this.messageTextBox.Name = "messageTextBox";
			this.messageTextBox.ReadOnly = true;
			this.messageTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.messageTextBox.Size = new System.Drawing.Size(396, 218);
			this.messageTextBox.TabIndex = 1;
			// 
			// OKButton
			// 
			this.OKButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.OKButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.OKButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.OKButton.Location = new System.Drawing.Point(333, 240);
			this.OKButton.Name = "OKButton";
			this.OKButton.Size = new System.Drawing.Size(75, 23);
			this.OKButton.TabIndex = 0;
			this.OKButton.Text = "OK";
			// 
			// MessageForm
			// 
			this.AcceptButton = this.OKButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.OKButton;
			this.ClientSize = new System.Drawing.Size(420, 273);
			this.Controls.Add(this.OKButton);
			this.Controls.Add(this.messageTextBox);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.MinimizeBox = false;
			this.MinimumSize = new System.Drawing.Size(300, 200);
			this.Name = "MessageForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
