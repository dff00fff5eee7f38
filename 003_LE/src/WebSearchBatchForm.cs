/*
 * Takes a batch of codes (ISBN, UPC or barcodes) to search for, one or more a line. The codes held
 * before are shown again; OK hands back the non-blank lines through ListOfCodes, one a line, which
 * WebSearch.AddCodesFromDelimitedString splits again. An empty list drops the batch.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LE
{
	public class WebSearchBatchForm : Form
	{
		private Label promptLabel;
		private TextBox codesTextBox;
		private Button OKButton;
		private Button cancelButton;

		/// <summary>
		/// The codes entered, one a line; empty when none was.
		/// </summary>
		public string ListOfCodes
		{
			get
			{
				StringList codes = new StringList();
				foreach (string line in this.codesTextBox.Lines)
					if (line.Trim() != string.Empty)
						codes.Add(line.Trim());
				return codes.ToString();
			}
		}

		public WebSearchBatchForm(string listOfCodes)
		{
			InitializeComponent();
			this.codesTextBox.Text = listOfCodes;
		}

		private void InitializeComponent()
		{
			this.promptLabel = new Label();
			this.codesTextBox = new TextBox();
			this.OKButton = new Button();
			this.cancelButton = new Button();
			this.SuspendLayout();
			// 
			// promptLabel
			// 
			this.promptLabel.Location = new Point(16, 12);
			this.promptLabel.Name = "promptLabel";
			this.promptLabel.Size = new Size(320, 30);
			this.promptLabel.Text = "Enter the codes of the items to find, such as ISBN, LCCN or barcodes, one on each line:";
			// 
			// codesTextBox
			// 
			this.codesTextBox.AcceptsReturn = true;
			this.codesTextBox.Location = new Point(16, 46);
			this.codesTextBox.Multiline = true;
			this.codesTextBox.Name = "codesTextBox";
			this.codesTextBox.ScrollBars = ScrollBars.Vertical;
			this.codesTextBox.Size = new Size(320, 200);
			this.codesTextBox.TabIndex = 0;
			// 
			// OKButton
			// 
			this.OKButton.DialogResult = DialogResult.OK;
			this.OKButton.FlatStyle = FlatStyle.System;
			this.OKButton.Location = new Point(180, 258);
			this.OKButton.Name = "OKButton";
			this.OKButton.Size = new Size(75, 25);
			this.OKButton.TabIndex = 1;
			this.OKButton.Text = "OK";
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = DialogResult.Cancel;
			this.cancelButton.FlatStyle = FlatStyle.System;
			this.cancelButton.Location = new Point(261, 258);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new Size(75, 25);
			this.cancelButton.TabIndex = 2;
			this.cancelButton.Text = "Cancel";
			// 
			// WebSearchBatchForm
			// 
			this.CancelButton = this.cancelButton;
			this.ClientSize = new Size(352, 295);
			this.Controls.Add(this.promptLabel);
			this.Controls.Add(this.codesTextBox);
			this.Controls.Add(this.OKButton);
			this.Controls.Add(this.cancelButton);
			this.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "WebSearchBatchForm";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Batch of codes";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
