/*
 * Asks for one line of text, such as the name of a saved filter or an artist's name. The caller
 * passes the caption, the text to start with, the prompt shown above the box and whether the text
 * is free: free text may be blank and spread over several lines, other text is one line that must
 * not be blank. OK hands the trimmed text back through ItemText.
 */
using System;
using System.Windows.Forms;

namespace LE
{
	public class TextLineDetailForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label promptLabel;
		private System.Windows.Forms.TextBox itemTextBox;
		private System.Windows.Forms.GroupBox div1Box;
		private System.Windows.Forms.Button OKButton;
		private System.Windows.Forms.Button cancelButton;

		/// <summary>
		/// Kept for OKButton_Click, which refuses blank text only when this is false.
		/// </summary>
		private bool isFreeText;

		private System.ComponentModel.IContainer components = null;

		#region Class Properties
		/// <summary>
		/// The text entered, without leading and trailing spaces.
		/// </summary>
		public string ItemText
		{
			// Trimming makes text made only of spaces count as blank. For example, "  Rock  "
			// comes back as "Rock".
			get { return this.itemTextBox.Text.Trim(); }
		}
		#endregion

		#region Constructors
		public TextLineDetailForm(string preStatement, string defaultText, string postStatement, bool isFreeText)
		{
			InitializeComponent();

			this.isFreeText = isFreeText;
			// The first text becomes the window caption and the third becomes the prompt above the
			// box.
			this.Text = preStatement;
			this.promptLabel.Text = postStatement;
			this.itemTextBox.Text = defaultText;

			if (isFreeText)
			{
				this.itemTextBox.Multiline = true;
				this.itemTextBox.AcceptsReturn = true;
				this.itemTextBox.ScrollBars = ScrollBars.Vertical;
				this.itemTextBox.Height = 80;
				// The box grows from 21 to 80, so the form grows by the 59 difference: 115 becomes
				// 174. The divider and the buttons are anchored to the bottom, so they move down
				// with it.
				this.ClientSize = new System.Drawing.Size(this.ClientSize.Width, this.ClientSize.Height + 59);
				// Without an accept button, Enter starts a new line in the box instead of pressing
				// OK.
				this.AcceptButton = null;
			}
		}
		#endregion

		#region Event handling code
		private void OKButton_Click(object sender, System.EventArgs e)
		{
			if (!this.isFreeText && this.ItemText == string.Empty)
			{
				UI.ShowErrorDialog("Changes cannot be saved due to errors on this form.\r\n\r\n" + this.promptLabel.Text.TrimEnd(':') + ": Field cannot be blank.");
				// None keeps the dialog open so the text can be corrected. The OK button has no
				// DialogResult of its own, so this handler alone decides whether the form closes.
				this.DialogResult = DialogResult.None;
			}
			else
				this.DialogResult = DialogResult.OK;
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
			this.promptLabel = new System.Windows.Forms.Label();
			this.itemTextBox = new System.Windows.Forms.TextBox();
			this.div1Box = new System.Windows.Forms.GroupBox();
			this.OKButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// promptLabel
			// 
			this.promptLabel.Location = new System.Drawing.Point(16, 14);
			this.promptLabel.Name = "promptLabel";
			this.promptLabel.Size = new System.Drawing.Size(320, 17);
			this.promptLabel.TabIndex = 2;
			// 
			// itemTextBox
			// 
			this.itemTextBox.Location = new System.Drawing.Point(16, 34);
			this.itemTextBox.Name = "itemTextBox";
			this.itemTextBox.Size = new System.Drawing.Size(320, 21);
			this.itemTextBox.TabIndex = 0;
			// 
			// div1Box
			// 
			this.div1Box.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.div1Box.Location = new System.Drawing.Point(0, 68);
			this.div1Box.Name = "div1Box";
			this.div1Box.Size = new System.Drawing.Size(360, 4);
			this.div1Box.TabIndex = 3;
			this.div1Box.TabStop = false;
			// 
			// OKButton
			// 
			this.OKButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.OKButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.OKButton.Location = new System.Drawing.Point(180, 80);
			this.OKButton.Name = "OKButton";
			this.OKButton.Size = new System.Drawing.Size(75, 25);
			this.OKButton.TabIndex = 1;
			this.OKButton.Text = "OK";
			this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cancelButton.Location = new System.Drawing.Point(261, 80);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 25);
			this.cancelButton.TabIndex = 2;
			this.cancelButton.Text = "Cancel";
			// 
			// TextLineDetailForm
			// 
			this.AcceptButton = this.OKButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(352, 115);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.OKButton);
			this.Controls.Add(this.div1Box);
			this.Controls.Add(this.itemTextBox);
			this.Controls.Add(this.promptLabel);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TextLineDetailForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
