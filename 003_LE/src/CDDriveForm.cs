/*
 * Lets the user pick the CD drive that audio CDs are scanned from, out of the CD drives of this
 * machine; the drive given is selected at the start. OK hands back the letter through DriveLetter,
 * empty when no drive was chosen.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LE
{
	public class CDDriveForm : Form
	{
		private Label promptLabel;
		private ComboBox driveComboBox;
		private Button OKButton;
		private Button cancelButton;

		public string DriveLetter
		{
			// Read from the combo box at the moment of the call, so it reflects the last
			// selection; with nothing selected it gives an empty string.
			get { return this.driveComboBox.SelectedItem == null ? string.Empty : this.driveComboBox.SelectedItem.ToString(); }
		}

		public CDDriveForm(string driveLetter)
		{
			InitializeComponent();

			foreach (char letter in LE.Ripper.CDDrive.GetCDDriveLetters())
				this.driveComboBox.Items.Add(letter.ToString());

			int index = this.driveComboBox.FindStringExact(driveLetter.Trim());
			// A letter not in the list falls back to the first drive; with no drives the index
			// stays -1 and nothing is selected. For drives D and E, a given "E " trims to "E" and
			// selects index 1.
			if (index == -1 && this.driveComboBox.Items.Count > 0)
				index = 0;
			this.driveComboBox.SelectedIndex = index;
		}

		private void InitializeComponent()
		{
			this.promptLabel = new Label();
			this.driveComboBox = new ComboBox();
			this.OKButton = new Button();
			this.cancelButton = new Button();
			this.SuspendLayout();
			// 
			// promptLabel
			// 
			this.promptLabel.Location = new Point(16, 15);
			this.promptLabel.Name = "promptLabel";
			this.promptLabel.Size = new Size(180, 17);
			this.promptLabel.Text = "CD drive for audio CDs:";
			// 
			// driveComboBox
			// 
			this.driveComboBox.DropDownStyle = ComboBoxStyle.DropDownList;
			this.driveComboBox.Location = new Point(200, 12);
			this.driveComboBox.Name = "driveComboBox";
			this.driveComboBox.Size = new Size(60, 21);
			this.driveComboBox.TabIndex = 0;
			// 
			// OKButton
			// 
			this.OKButton.DialogResult = DialogResult.OK;
			this.OKButton.FlatStyle = FlatStyle.System;
			this.OKButton.Location = new Point(104, 50);
			this.OKButton.Name = "OKButton";
			this.OKButton.Size = new Size(75, 25);
			this.OKButton.TabIndex = 1;
			this.OKButton.Text = "OK";
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = DialogResult.Cancel;
			this.cancelButton.FlatStyle = FlatStyle.System;
			this.cancelButton.Location = new Point(185, 50);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new Size(75, 25);
			this.cancelButton.TabIndex = 2;
			this.cancelButton.Text = "Cancel";
			// 
			// CDDriveForm
			// 
			this.AcceptButton = this.OKButton;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new Size(276, 87);
			this.Controls.Add(this.promptLabel);
			this.Controls.Add(this.driveComboBox);
			this.Controls.Add(this.OKButton);
			this.Controls.Add(this.cancelButton);
			this.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "CDDriveForm";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "CD Drive";
			this.ResumeLayout(false);
		}
	}
}
