/*
 * Edits one postal address: two address lines, city, state, ZIP code, country, telephone, fax and
 * e-mail, bound straight to the Address row. The address is opened by its ID; -1 means the library
 * has no address yet, and one is then created for it. OK saves the address through Address.Save,
 * Cancel leaves the stored address as it was.
 */
using System;
using System.Windows.Forms;

namespace LE
{
	public class AddressDetailForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label addressLine1Label;
		private System.Windows.Forms.TextBox addressLine1TextBox;
		private System.Windows.Forms.TextBox addressLine2TextBox;
		private System.Windows.Forms.Label cityLabel;
		private System.Windows.Forms.TextBox cityTextBox;
		private System.Windows.Forms.Label stateLabel;
		private System.Windows.Forms.TextBox stateTextBox;
		private System.Windows.Forms.Label zipLabel;
		private System.Windows.Forms.TextBox zipTextBox;
		private System.Windows.Forms.Label countryLabel;
		private System.Windows.Forms.ComboBox countryComboBox;
		private System.Windows.Forms.Label telephoneLabel;
		private System.Windows.Forms.TextBox telephoneTextBox;
		private System.Windows.Forms.Label faxLabel;
		private System.Windows.Forms.TextBox faxTextBox;
		private System.Windows.Forms.Label emailLabel;
		private System.Windows.Forms.TextBox emailTextBox;
		private System.Windows.Forms.GroupBox div1Box;
		private System.Windows.Forms.Button OKButton;
		private System.Windows.Forms.Button cancelButton;

		/// <summary>
		/// This is the row that every edit control is bound to; the form creates it in the
		/// constructor and disposes of it in Dispose.
		/// </summary>
		private Address address;
		/// <summary>
		/// These are the countries offered by the combo, shown by Description and stored as ID in
		/// the address's CountryID; the list is disposed of with the form.
		/// </summary>
		private CodeList listOfCountries;

		private System.ComponentModel.IContainer components = null;

		#region Constructors
		public AddressDetailForm(int ID)
		{
			InitializeComponent();

			// Any ID above zero opens that stored address. Zero or below inserts a new library
			// address through Address_Add, with "New address..." as its first line, and then opens
			// it. That row stays stored even if the user cancels afterwards. If the insert fails,
			// Address.Open throws on the -1 ID.
			if (ID > 0)
				this.address = new Address(ID);
			else
				this.address = new Address(-1, Address.AddressTypes.Library);

			Initialize();
		}
		#endregion

		#region Event handling code
		private void OKButton_Click(object sender, System.EventArgs e)
		{
			Save();
		}
		#endregion

		#region Private methods
		/// <summary>
		/// The country list is opened before it is bound. The busy state covers the whole load, and
		/// the finally clears it even when opening the list or a binding throws.
		/// </summary>
		private void Initialize()
		{
			try
			{
				this.Text = "Address Details";
				UI.ShowBusy(true);

				this.listOfCountries = new CodeList(Code.CodeTypes.Country, new Media("ALL"));
				this.listOfCountries.Open();
				UI.BindToControl(this.listOfCountries, "Description", "ID", this.address, "CountryID", this.countryComboBox);

				UI.BindToControl(this.address, "AddressLine1", this.addressLine1TextBox);
				UI.BindToControl(this.address, "AddressLine2", this.addressLine2TextBox);
				UI.BindToControl(this.address, "City", this.cityTextBox);
				UI.BindToControl(this.address, "State", this.stateTextBox);
				UI.BindToControl(this.address, "ZIP", this.zipTextBox);
				UI.BindToControl(this.address, "Telephone", this.telephoneTextBox);
				UI.BindToControl(this.address, "Fax", this.faxTextBox);
				UI.BindToControl(this.address, "Email", this.emailTextBox);
			}
			finally
			{
				UI.ShowBusy(false);
			}
		}

		/// <summary>
		/// The OK button has no DialogResult of its own, so the dialog closes only when this method
		/// sets OK at its end.
		/// </summary>
		private void Save()
		{
			StringList errorList = new StringList();

			UI.UpdateBoundControl(this.countryComboBox);

			if (this.address.Validate(ref errorList) == false)
			{
				MessageBox.Show("Changes cannot be saved due to errors on this form." + "\r" + "\r" + errorList.Text, "Error(s)");
				// None keeps the dialog open, so the user can correct the fields named in the
				// message and press OK again.
				this.DialogResult = DialogResult.None;
				return;
			}

			try
			{
				UI.ShowBusy(true);
				// Address.Save runs Validate again before it writes the fields through
				// Address_UpdateByID.
				this.address.Save(ref errorList);
			}
			finally
			{
				UI.ShowBusy(false);
			}

			this.DialogResult = DialogResult.OK;
		}
		#endregion

		#region Dispose
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
					components.Dispose();

				// Bindings are cleared before the address and the country list are disposed of, so
				// no control stays bound to an object being disposed.
				UI.ClearDataBindings(this);

				if (this.address != null)
					this.address.Dispose();
				if (this.listOfCountries != null)
					this.listOfCountries.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Windows Form Designer generated code
		/// <summary>
		/// Cancel is both the form's CancelButton and a DialogResult.Cancel button, so Esc or a
		/// click closes without saving. Tab stops run 0 to 10 through the inputs and buttons;
		/// labels take 20 and up.
		/// </summary>
		private void InitializeComponent()
		{
			this.addressLine1Label = new System.Windows.Forms.Label();
			this.addressLine1TextBox = new System.Windows.Forms.TextBox();
			this.addressLine2TextBox = new System.Windows.Forms.TextBox();
			this.cityLabel = new System.Windows.Forms.Label();
			this.cityTextBox = new System.Windows.Forms.TextBox();
			this.stateLabel = new System.Windows.Forms.Label();
			this.stateTextBox = new System.Windows.Forms.TextBox();
			this.zipLabel = new System.Windows.Forms.Label();
			this.zipTextBox = new System.Windows.Forms.TextBox();
			this.countryLabel = new System.Windows.Forms.Label();
			this.countryComboBox = new System.Windows.Forms.ComboBox();
			this.telephoneLabel = new System.Windows.Forms.Label();
			this.telephoneTextBox = new System.Windows.Forms.TextBox();
			this.faxLabel = new System.Windows.Forms.Label();
			this.faxTextBox = new System.Windows.Forms.TextBox();
			this.emailLabel = new System.Windows.Forms.Label();
			this.emailTextBox = new System.Windows.Forms.TextBox();
			this.div1Box = new System.Windows.Forms.GroupBox();
			this.OKButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// addressLine1Label
			// 
			this.addressLine1Label.AutoSize = true;
			this.addressLine1Label.Location = new System.Drawing.Point(16, 16);
			this.addressLine1Label.Name = "addressLine1Label";
			this.addressLine1Label.TabIndex = 20;
			this.addressLine1Label.Text = "Address:";
			// 
			// addressLine1TextBox
			// 
			this.addressLine1TextBox.Location = new System.Drawing.Point(100, 13);
			this.addressLine1TextBox.Name = "addressLine1TextBox";
			this.addressLine1TextBox.Size = new System.Drawing.Size(240, 21);
			this.addressLine1TextBox.TabIndex = 0;
			// 
			// addressLine2TextBox
			// 
			this.addressLine2TextBox.Location = new System.Drawing.Point(100, 40);
			this.addressLine2TextBox.Name = "addressLine2TextBox";
			this.addressLine2TextBox.Size = new System.Drawing.Size(240, 21);
			this.addressLine2TextBox.TabIndex = 1;
			// 
			// cityLabel
			// 
			this.cityLabel.AutoSize = true;
			this.cityLabel.Location = new System.Drawing.Point(16, 70);
			this.cityLabel.Name = "cityLabel";
			this.cityLabel.TabIndex = 21;
			this.cityLabel.Text = "City:";
			// 
			// cityTextBox
			// 
			this.cityTextBox.Location = new System.Drawing.Point(100, 67);
			this.cityTextBox.Name = "cityTextBox";
			this.cityTextBox.Size = new System.Drawing.Size(240, 21);
			this.cityTextBox.TabIndex = 2;
			// 
			// stateLabel
			// 
			this.stateLabel.AutoSize = true;
			this.stateLabel.Location = new System.Drawing.Point(16, 97);
			this.stateLabel.Name = "stateLabel";
			this.stateLabel.TabIndex = 22;
			this.stateLabel.Text = "State:";
			// 
			// stateTextBox
			// 
			this.stateTextBox.Location = new System.Drawing.Point(100, 94);
			this.stateTextBox.Name = "stateTextBox";
			this.stateTextBox.Size = new System.Drawing.Size(120, 21);
			this.stateTextBox.TabIndex = 3;
			// 
			// zipLabel
			// 
			this.zipLabel.AutoSize = true;
			this.zipLabel.Location = new System.Drawing.Point(16, 124);
			this.zipLabel.Name = "zipLabel";
			this.zipLabel.TabIndex = 23;
			this.zipLabel.Text = "ZIP Code:";
			// 
			// zipTextBox
			// 
			this.zipTextBox.Location = new System.Drawing.Point(100, 121);
			this.zipTextBox.Name = "zipTextBox";
			this.zipTextBox.Size = new System.Drawing.Size(120, 21);
			this.zipTextBox.TabIndex = 4;
			// 
			// countryLabel
			// 
			this.countryLabel.AutoSize = true;
			this.countryLabel.Location = new System.Drawing.Point(16, 151);
			this.countryLabel.Name = "countryLabel";
			this.countryLabel.TabIndex = 24;
			this.countryLabel.Text = "Country:";
			// 
			// countryComboBox
			// 
			this.countryComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.countryComboBox.Location = new System.Drawing.Point(100, 148);
			this.countryComboBox.Name = "countryComboBox";
			this.countryComboBox.Size = new System.Drawing.Size(240, 21);
			this.countryComboBox.TabIndex = 5;
			// 
			// telephoneLabel
			// 
			this.telephoneLabel.AutoSize = true;
			this.telephoneLabel.Location = new System.Drawing.Point(16, 186);
			this.telephoneLabel.Name = "telephoneLabel";
			this.telephoneLabel.TabIndex = 25;
			this.telephoneLabel.Text = "Telephone:";
			// 
			// telephoneTextBox
			// 
			this.telephoneTextBox.Location = new System.Drawing.Point(100, 183);
			this.telephoneTextBox.Name = "telephoneTextBox";
			this.telephoneTextBox.Size = new System.Drawing.Size(160, 21);
			this.telephoneTextBox.TabIndex = 6;
			// 
			// faxLabel
			// 
			this.faxLabel.AutoSize = true;
			this.faxLabel.Location = new System.Drawing.Point(16, 213);
			this.faxLabel.Name = "faxLabel";
			this.faxLabel.TabIndex = 26;
			this.faxLabel.Text = "Fax:";
			// 
			// faxTextBox
			// 
			this.faxTextBox.Location = new System.Drawing.Point(100, 210);
			this.faxTextBox.Name = "faxTextBox";
			this.faxTextBox.Size = new System.Drawing.Size(160, 21);
			this.faxTextBox.TabIndex = 7;
			// 
			// emailLabel
			// 
			this.emailLabel.AutoSize = true;
			this.emailLabel.Location = new System.Drawing.Point(16, 240);
			this.emailLabel.Name = "emailLabel";
			this.emailLabel.TabIndex = 27;
			this.emailLabel.Text = "E-mail:";
			// 
			// emailTextBox
			// 
			this.emailTextBox.Location = new System.Drawing.Point(100, 237);
			this.emailTextBox.Name = "emailTextBox";
			this.emailTextBox.Size = new System.Drawing.Size(240, 21);
			this.emailTextBox.TabIndex = 8;
			// 
			// div1Box
			// 
			this.div1Box.Location = new System.Drawing.Point(0, 272);
			this.div1Box.Name = "div1Box";
			this.div1Box.Size = new System.Drawing.Size(370, 4);
			this.div1Box.TabIndex = 28;
			this.div1Box.TabStop = false;
			// 
			// OKButton
			// 
			this.OKButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.OKButton.Location = new System.Drawing.Point(184, 284);
			this.OKButton.Name = "OKButton";
			this.OKButton.Size = new System.Drawing.Size(75, 25);
			this.OKButton.TabIndex = 9;
			this.OKButton.Text = "OK";
			this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cancelButton.Location = new System.Drawing.Point(265, 284);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 25);
			this.cancelButton.TabIndex = 10;
			this.cancelButton.Text = "Cancel";
			// 
			// AddressDetailForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(358, 319);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.OKButton);
			this.Controls.Add(this.div1Box);
			this.Controls.Add(this.emailTextBox);
			this.Controls.Add(this.emailLabel);
			this.Controls.Add(this.faxTextBox);
			this.Controls.Add(this.faxLabel);
			this.Controls.Add(this.telephoneTextBox);
			this.Controls.Add(this.telephoneLabel);
			this.Controls.Add(this.countryComboBox);
			this.Controls.Add(this.countryLabel);
			this.Controls.Add(this.zipTextBox);
			this.Controls.Add(this.zipLabel);
			this.Controls.Add(this.stateTextBox);
			this.Controls.Add(this.stateLabel);
			this.Controls.Add(this.cityTextBox);
			this.Controls.Add(this.cityLabel);
			this.Controls.Add(this.addressLine2TextBox);
			this.Controls.Add(this.addressLine1TextBox);
			this.Controls.Add(this.addressLine1Label);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "AddressDetailForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
