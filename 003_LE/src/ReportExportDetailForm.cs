/*
 * Asks how a report is to be exported: as a PDF document, a web page or a rich text document, and
 * to which file. The file name follows the chosen format's extension. OK ends the dialog with
 * ExportType and Filename for the report viewer to export to.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace LE
{
	public class ReportExportDetailForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label formatLabel;
		private System.Windows.Forms.RadioButton pdfRadioButton;
		private System.Windows.Forms.RadioButton htmlRadioButton;
		private System.Windows.Forms.RadioButton rtfRadioButton;
		private System.Windows.Forms.Label filenameLabel;
		private System.Windows.Forms.TextBox filenameTextBox;
		private System.Windows.Forms.Button browseButton;
		private System.Windows.Forms.GroupBox div1Box;
		private System.Windows.Forms.Button OKButton;
		private System.Windows.Forms.Button cancelButton;

		private System.ComponentModel.IContainer components = null;

		#region Class Properties
		/// <summary>
		/// The format chosen.
		/// </summary>
		public Report.ExportTypes ExportType
		{
			// HTML and RTF are tested first and PDF is the fallback, so any state with neither of
			// those checked reads as PDF.
			get
			{
				if (this.htmlRadioButton.Checked) return Report.ExportTypes.HTM;
				if (this.rtfRadioButton.Checked) return Report.ExportTypes.RTF;
				return Report.ExportTypes.PDF;
			}
		}

		/// <summary>
		/// The full path of the file to export to.
		/// </summary>
		public string Filename
		{
			// Trimmed, so a box of only spaces counts as blank for the OK check and is skipped by
			// the extension change and by the browse dialog's folder.
			get { return this.filenameTextBox.Text.Trim(); }
		}
		#endregion

		#region Constructors
		public ReportExportDetailForm()
		{
			InitializeComponent();

			this.Text = "Export Report";
			// The starting name ends in .pdf to match pdfRadioButton, which InitializeComponent
			// sets checked.
			this.filenameTextBox.Text = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), "Report.pdf");
		}
		#endregion

		#region Event handling code
		/// <summary>
		/// Gives the file name the extension of the format just chosen.
		/// </summary>
		private void formatRadioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			// A switch raises this for the button losing and the one gaining the check, and a
			// repeat gives the same result: C:\Docs\Report.pdf with RTF chosen becomes
			// C:\Docs\Report.rtf, and a bare Report gains .rtf.
			if (this.Filename != string.Empty)
				this.filenameTextBox.Text = Path.ChangeExtension(this.Filename, GetExtension());
		}

		private void browseButton_Click(object sender, System.EventArgs e)
		{
			using (SaveFileDialog dialog = new SaveFileDialog())
			{
				// The extension and the filter both follow the current format, so the dialog
				// offers only that one file type.
				dialog.DefaultExt = GetExtension();
				dialog.Filter = GetFilter();
				// The dialog gets the name part alone and the folder separately, and the folder
				// only when a name exists.
				dialog.FileName = Path.GetFileName(this.Filename);
				if (this.Filename != string.Empty)
					dialog.InitialDirectory = Path.GetDirectoryName(this.Filename);

				if (dialog.ShowDialog(this) == DialogResult.OK)
					this.filenameTextBox.Text = dialog.FileName;
			}
		}

		private void OKButton_Click(object sender, System.EventArgs e)
		{
			if (this.Filename == string.Empty)
			{
				UI.ShowErrorDialog("Changes cannot be saved due to errors on this form.\r\n\r\nFile: Field cannot be blank.");
				// OKButton has no DialogResult from the designer, so this handler decides it; None
				// keeps the dialog open after the error so a name can be entered.
				this.DialogResult = DialogResult.None;
			}
			else
				this.DialogResult = DialogResult.OK;
		}
		#endregion

		#region Private methods
		/// <summary>
		/// Extensions come back without a dot, which is how Path.ChangeExtension and
		/// SaveFileDialog.DefaultExt both take them.
		/// </summary>
		private string GetExtension()
		{
			if (this.ExportType == Report.ExportTypes.HTM) return "htm";
			if (this.ExportType == Report.ExportTypes.RTF) return "rtf";
			return "pdf";
		}

		private string GetFilter()
		{
			if (this.ExportType == Report.ExportTypes.HTM) return "Web pages (*.htm)|*.htm";
			if (this.ExportType == Report.ExportTypes.RTF) return "Rich text documents (*.rtf)|*.rtf";
			return "PDF documents (*.pdf)|*.pdf";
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
			this.formatLabel = new System.Windows.Forms.Label();
			this.pdfRadioButton = new System.Windows.Forms.RadioButton();
			this.htmlRadioButton = new System.Windows.Forms.RadioButton();
			this.rtfRadioButton = new System.Windows.Forms.RadioButton();
			this.filenameLabel = new System.Windows.Forms.Label();
			this.filenameTextBox = new System.Windows.Forms.TextBox();
			this.browseButton = new System.Windows.Forms.Button();
			this.div1Box = new System.Windows.Forms.GroupBox();
			this.OKButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// formatLabel
			// 
			this.formatLabel.AutoSize = true;
			this.formatLabel.Location = new System.Drawing.Point(16, 14);
			this.formatLabel.Name = "formatLabel";
			this.formatLabel.TabIndex = 10;
			this.formatLabel.Text = "Export as:";
			// 
			// pdfRadioButton
			// 
			this.pdfRadioButton.Checked = true;
			this.pdfRadioButton.Location = new System.Drawing.Point(30, 34);
			this.pdfRadioButton.Name = "pdfRadioButton";
			this.pdfRadioButton.Size = new System.Drawing.Size(250, 20);
			this.pdfRadioButton.TabIndex = 0;
			this.pdfRadioButton.TabStop = true;
			this.pdfRadioButton.Text = "PDF document (*.pdf)";
			this.pdfRadioButton.CheckedChanged += new System.EventHandler(this.formatRadioButton_CheckedChanged);
			// 
			// htmlRadioButton
			// 
			this.htmlRadioButton.Location = new System.Drawing.Point(30, 56);
			this.htmlRadioButton.Name = "htmlRadioButton";
			this.htmlRadioButton.Size = new System.Drawing.Size(250, 20);
			this.htmlRadioButton.TabIndex = 1;
			this.htmlRadioButton.Text = "Web page (*.htm)";
			this.htmlRadioButton.CheckedChanged += new System.EventHandler(this.formatRadioButton_CheckedChanged);
			// 
			// rtfRadioButton
			// 
			this.rtfRadioButton.Location = new System.Drawing.Point(30, 78);
			this.rtfRadioButton.Name = "rtfRadioButton";
			this.rtfRadioButton.Size = new System.Drawing.Size(250, 20);
			this.rtfRadioButton.TabIndex = 2;
			this.rtfRadioButton.Text = "Rich text document (*.rtf)";
			this.rtfRadioButton.CheckedChanged += new System.EventHandler(this.formatRadioButton_CheckedChanged);
			// 
			// filenameLabel
			// 
			this.filenameLabel.AutoSize = true;
			this.filenameLabel.Location = new System.Drawing.Point(16, 110);
			this.filenameLabel.Name = "filenameLabel";
			this.filenameLabel.TabIndex = 11;
			this.filenameLabel.Text = "File:";
			// 
			// filenameTextBox
			// 
			this.filenameTextBox.Location = new System.Drawing.Point(16, 128);
			this.filenameTextBox.Name = "filenameTextBox";
			this.filenameTextBox.Size = new System.Drawing.Size(300, 21);
			this.filenameTextBox.TabIndex = 3;
			// 
			// browseButton
			// 
			this.browseButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.browseButton.Location = new System.Drawing.Point(322, 127);
			this.browseButton.Name = "browseButton";
			this.browseButton.Size = new System.Drawing.Size(75, 23);
			this.browseButton.TabIndex = 4;
			this.browseButton.Text = "Browse...";
			this.browseButton.Click += new System.EventHandler(this.browseButton_Click);
			// 
			// div1Box
			// 
			this.div1Box.Location = new System.Drawing.Point(0, 164);
			this.div1Box.Name = "div1Box";
			this.div1Box.Size = new System.Drawing.Size(420, 4);
			this.div1Box.TabIndex = 12;
			this.div1Box.TabStop = false;
			// 
			// OKButton
			// 
			this.OKButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.OKButton.Location = new System.Drawing.Point(241, 176);
			this.OKButton.Name = "OKButton";
			this.OKButton.Size = new System.Drawing.Size(75, 25);
			this.OKButton.TabIndex = 5;
			this.OKButton.Text = "Export";
			this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cancelButton.Location = new System.Drawing.Point(322, 176);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 25);
			this.cancelButton.TabIndex = 6;
			this.cancelButton.Text = "Cancel";
			// 
			// ReportExportDetailForm
			// 
			this.AcceptButton = this.OKButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(412, 211);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.OKButton);
			this.Controls.Add(this.div1Box);
			this.Controls.Add(this.browseButton);
			this.Controls.Add(this.filenameTextBox);
			this.Controls.Add(this.filenameLabel);
			this.Controls.Add(this.rtfRadioButton);
			this.Controls.Add(this.htmlRadioButton);
			this.Controls.Add(this.pdfRadioButton);
			this.Controls.Add(this.formatLabel);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ReportExportDetailForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
