/*
 * Edits one web source: its name, description and whether it is searched, and for a Z39.50
 * catalogue the host, port, database, password and timeout. A constructor either adds a new
 * catalogue for a media type or loads an existing source by ID; a store source keeps its connection
 * fields disabled, as it has none. OK validates and saves, keeping the dialog open on errors;
 * Cancel removes a source this dialog added.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LE
{
	/// <summary>
	/// Dialog over one WebSource. The public constructors set the source and bind it, OK saves it,
	/// and every other way of closing goes through the Cancel cleanup.
	/// </summary>
	public class WebSourceDetailForm : Form
	{
		/// <summary>
		/// Set by each public constructor before Open binds it. The form owns it and disposes it
		/// with itself.
		/// </summary>
		private WebSource webSource;

		private Label nameLabel;
		private TextBox nameTextBox;
		private Label descriptionLabel;
		private TextBox descriptionTextBox;
		private Label hostLabel;
		private TextBox hostTextBox;
		private Label portLabel;
		private NumericUpDown portNumericUpDown;
		private Label databaseNameLabel;
		private TextBox databaseNameTextBox;
		private Label passwordLabel;
		private TextBox passwordTextBox;
		private Label timeoutLabel;
		private NumericUpDown timeoutNumericUpDown;
		private CheckBox isEnabledCheckBox;
		private Button OKButton;
		private Button cancelButton;

		/// <summary>
		/// The chained private constructor builds the controls first, so Open can bind the new
		/// source to them.
		/// </summary>
		public WebSourceDetailForm(Media mediaType) : this()
		{
			this.webSource = new WebSource(mediaType);
			Open();
		}

		public WebSourceDetailForm(int ID) : this()
		{
			this.webSource = new WebSource(ID);
			Open();
		}

		/// <summary>
		/// Private, so every form gets its source from a public constructor. On its own it only
		/// creates the controls.
		/// </summary>
		private WebSourceDetailForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// The OK button has no DialogResult of its own, so the form stays open unless Save sets
		/// DialogResult to OK.
		/// </summary>
		private void OKButton_Click(object sender, EventArgs e)
		{
			Save();
		}

		/// <summary>
		/// Set once the cleanup has run, so closing the form after the Cancel button does not run it again.
		/// </summary>
		private bool cancelled;

		private void cancelButton_Click(object sender, EventArgs e)
		{
			if (this.cancelled) return;
			this.cancelled = true;
			// Only a source that reports NewlyCreated is removed, so cancelling an edit of a
			// source loaded by ID leaves that stored source in place.
			if (this.webSource.NewlyCreated)
				this.webSource.Remove();
		}

		/// <summary>
		/// Any close that is not an OK, such as the title-bar close box, runs the same cleanup as
		/// the Cancel button.
		/// </summary>
		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			// DialogResult becomes OK only after a successful Save, so a failed save followed by
			// the close box still runs the cleanup.
			if (this.DialogResult != DialogResult.OK) cancelButton_Click(this, EventArgs.Empty);
			base.OnFormClosed(e);
		}

		/// <summary>
		/// Binds each control to the property of the same name, then enables the connection
		/// controls by the IsZ3950 field. ShowBusy(false) runs in finally even if a binding throws.
		/// </summary>
		private void Open()
		{
			try
			{
				UI.ShowBusy(true);
				UI.BindToControl(this.webSource, "Name", this.nameTextBox);
				UI.BindToControl(this.webSource, "Description", this.descriptionTextBox);
				UI.BindToControl(this.webSource, "Host", this.hostTextBox);
				UI.BindToControl(this.webSource, "Port", this.portNumericUpDown);
				UI.BindToControl(this.webSource, "DatabaseName", this.databaseNameTextBox);
				UI.BindToControl(this.webSource, "Password", this.passwordTextBox);
				UI.BindToControl(this.webSource, "Timeout", this.timeoutNumericUpDown);
				UI.BindToControl(this.webSource, "IsEnabled", this.isEnabledCheckBox);

				// When IsZ3950 is false, host, port, database, password and timeout stay bound but
				// disabled.
				bool isZ3950 = this.webSource.GetFieldAsBool("IsZ3950");
				this.hostTextBox.Enabled = isZ3950;
				this.portNumericUpDown.Enabled = isZ3950;
				this.databaseNameTextBox.Enabled = isZ3950;
				this.passwordTextBox.Enabled = isZ3950;
				this.timeoutNumericUpDown.Enabled = isZ3950;
			}
			finally
			{
				UI.ShowBusy(false);
			}
		}

		private void Save()
		{
			StringList errors = new StringList();
			// Assigned inside try. If Save throws, finally clears the busy state and the exception
			// leaves before isSaved is read.
			bool isSaved;
			try
			{
				UI.ShowBusy(true);
				isSaved = this.webSource.Save(ref errors);
			}
			finally
			{
				UI.ShowBusy(false);
			}

			if (!isSaved)
			{
				UI.ShowErrorDialog("Changes cannot be saved due to errors on this form.\r\n\r\n" + errors.Text);
				// None cancels the close that OK would start, so the user can correct the fields
				// and press OK again.
				this.DialogResult = DialogResult.None;
			}
			else
				this.DialogResult = DialogResult.OK;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.webSource != null)
				this.webSource.Dispose();
			base.Dispose(disposing);
		}

		/// <summary>
		/// Adds a label and its field on the next row.
		/// </summary>
		private void AddRow(Label label, Control field, string text, int row)
		{
			// Rows are 28 pixels apart, with the field 3 pixels above its label. For example, row
			// 2 puts the label at y 72 and the field at y 69.
			label.Location = new Point(16, 16 + row * 28);
			label.Size = new Size(110, 17);
			label.Text = text;
			field.Location = new Point(130, 13 + row * 28);
			// TabIndex equals the row, so tabbing runs down rows 0 to 6, then to the check box
			// (7), OK (8) and Cancel (9).
			field.TabIndex = row;
			field.Width = 200;
			this.Controls.Add(label);
			this.Controls.Add(field);
		}

		/// <summary>
		/// Port is capped at 65535 and timeout at 3600 seconds. The check box at y 212 follows the
		/// last row, whose field sits at y 181.
		/// </summary>
		private void InitializeComponent()
		{
			this.nameLabel = new Label();
			this.nameTextBox = new TextBox();
			this.descriptionLabel = new Label();
			this.descriptionTextBox = new TextBox();
			this.hostLabel = new Label();
			this.hostTextBox = new TextBox();
			this.portLabel = new Label();
			this.portNumericUpDown = new NumericUpDown();
			this.databaseNameLabel = new Label();
			this.databaseNameTextBox = new TextBox();
			this.passwordLabel = new Label();
			this.passwordTextBox = new TextBox();
			this.timeoutLabel = new Label();
			this.timeoutNumericUpDown = new NumericUpDown();
			this.isEnabledCheckBox = new CheckBox();
			this.OKButton = new Button();
			this.cancelButton = new Button();
			this.SuspendLayout();

			this.portNumericUpDown.Maximum = 65535;
			this.timeoutNumericUpDown.Maximum = 3600;
			this.passwordTextBox.UseSystemPasswordChar = true;
			AddRow(this.nameLabel, this.nameTextBox, "Name:", 0);
			AddRow(this.descriptionLabel, this.descriptionTextBox, "Description:", 1);
			AddRow(this.hostLabel, this.hostTextBox, "Host:", 2);
			AddRow(this.portLabel, this.portNumericUpDown, "Port:", 3);
			AddRow(this.databaseNameLabel, this.databaseNameTextBox, "Database:", 4);
			AddRow(this.passwordLabel, this.passwordTextBox, "Password:", 5);
			AddRow(this.timeoutLabel, this.timeoutNumericUpDown, "Timeout (sec.):", 6);
			// 
			// isEnabledCheckBox
			// 
			this.isEnabledCheckBox.AutoSize = true;
			this.isEnabledCheckBox.Location = new Point(130, 212);
			this.isEnabledCheckBox.Name = "isEnabledCheckBox";
			this.isEnabledCheckBox.TabIndex = 7;
			this.isEnabledCheckBox.Text = "Search this source";
			// 
			// OKButton
			// 
			this.OKButton.FlatStyle = FlatStyle.System;
			this.OKButton.Location = new Point(174, 246);
			this.OKButton.Name = "OKButton";
			this.OKButton.Size = new Size(75, 25);
			this.OKButton.TabIndex = 8;
			this.OKButton.Text = "OK";
			this.OKButton.Click += new EventHandler(this.OKButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = DialogResult.Cancel;
			this.cancelButton.FlatStyle = FlatStyle.System;
			this.cancelButton.Location = new Point(255, 246);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new Size(75, 25);
			this.cancelButton.TabIndex = 9;
			this.cancelButton.Text = "Cancel";
			this.cancelButton.Click += new EventHandler(this.cancelButton_Click);
			// 
			// WebSourceDetailForm
			// 
			this.AcceptButton = this.OKButton;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new Size(346, 283);
			this.Controls.Add(this.isEnabledCheckBox);
			this.Controls.Add(this.OKButton);
			this.Controls.Add(this.cancelButton);
			this.Font = new Font("Verdana", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "WebSourceDetailForm";
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Web Source Details";
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
