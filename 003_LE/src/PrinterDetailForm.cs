/*
 * Edits one Printer in a fixed dialog. A constructor either loads an existing printer by ID or
 * creates one for a media type, and Open binds its name, address, web site and e-mail to the
 * controls, with its media type shown in a disabled combo box. OK validates and saves the printer
 * held in the field; Save resets DialogResult to None when validation fails so the form stays
 * open. Cancel removes a printer that this form created.
 */
using System;
using System.Windows.Forms;

namespace LE
{
	/// <summary>
	/// Every control except the media type is bound to the Printer held in the field, and Save
	/// reads nothing from the controls itself; it only validates and stores that object. Whether
	/// the dialog closes is decided through DialogResult: Save sets OK on success or None on
	/// failure, and every other close goes through Cancel, which a flag limits to one run. The
	/// parameterless constructor only builds the controls; the other two chain to it and then load
	/// or create the printer.
	/// </summary>
	public class PrinterDetailForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label mediaTypeLabel;
		private System.Windows.Forms.ComboBox mediaTypeComboBox;
		private System.Windows.Forms.Label nameLabel;
		private System.Windows.Forms.TextBox nameTextBox;
		private System.Windows.Forms.Label addressLabel;
		private System.Windows.Forms.TextBox addressTextBox;
		private System.Windows.Forms.Label websiteLabel;
		private System.Windows.Forms.TextBox websiteTextBox;
		private System.Windows.Forms.Label emailLabel;
		private System.Windows.Forms.TextBox emailTextBox;
		private System.Windows.Forms.GroupBox div1Box;
		private System.Windows.Forms.Button OKButton;
		private System.Windows.Forms.Button cancelButton;

		private Printer printer;
		private MediaList listOfMediaTypes;

		private System.ComponentModel.IContainer components = null;

		#region Class Properties
		/// <summary>
		/// The ID of the printer, also for a new printer after the dialog closes.
		/// </summary>
		public int ID
		{
			// Needs a form made by one of the two loading constructors, since the parameterless
			// one leaves printer null.
			get { return this.printer.ID; }
		}
		#endregion

		#region Constructors
		/// <summary>
		/// Edits an existing printer.
		/// </summary>
		public PrinterDetailForm(int ID) : this()
		{
			// Runs after this() has created the controls, which Initialize then binds to the
			// loaded printer.
			this.printer = new Printer(ID);
			Initialize();
		}

		/// <summary>
		/// Creates a new printer of the given media type and edits it.
		/// </summary>
		public PrinterDetailForm(Media mediaType) : this()
		{
			// The check comes before any printer is created, so throwing here leaves nothing for
			// Cancel to remove.
			if (mediaType == null)
			{
				ArgumentNullException ex = Log.ArgumentNullException(this.GetType(), System.Reflection.MethodBase.GetCurrentMethod(), "mediaType");
				throw ex;
			}

			// Cancel checks NewlyCreated on this object to decide whether to remove it again.
			this.printer = new Printer(mediaType);
			Initialize();
		}

		public PrinterDetailForm() : base()
		{
			InitializeComponent();
		}
		#endregion

		#region Event handling code
		private void OKButton_Click(object sender, System.EventArgs e)
		{
			// The OK button has no DialogResult of its own, so the dialog closes only when Save
			// sets one.
			Save();
		}

		private void cancelButton_Click(object sender, System.EventArgs e)
		{
			// The button's DialogResult of Cancel then closes the dialog, and OnFormClosed calls
			// Cancel a second time, which the cancelled flag turns into a no-op.
			Cancel();
		}

		/// <summary>
		/// Any close that is not an OK, such as the title-bar close box, runs the same cleanup as
		/// the Cancel button.
		/// </summary>
		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			// DialogResult is OK only after Save has validated and stored the printer, so a stored
			// new printer is kept.
			if (this.DialogResult != DialogResult.OK) this.Cancel();
			base.OnFormClosed(e);
		}
		#endregion

		#region Private methods
		private void Initialize()
		{
			try
			{
				this.Text = "Printer Details";
				// The finally block clears the busy state even when Open throws.
				UI.ShowBusy(true);
				Open();
			}
			finally
			{
				UI.ShowBusy(false);
			}
		}

		private void Open()
		{
			this.listOfMediaTypes = new MediaList(true);
			// The disabled combo box lists each media type by CustomName and is linked through ID
			// to the printer's MediaTypeID, so the type stays as loaded or given.
			UI.BindToControl(this.listOfMediaTypes, "CustomName", "ID", this.printer, "MediaTypeID", this.mediaTypeComboBox);

			UI.BindToControl(this.printer, "Name", this.nameTextBox);
			UI.BindToControl(this.printer, "Address", this.addressTextBox);
			UI.BindToControl(this.printer, "Website", this.websiteTextBox);
			UI.BindToControl(this.printer, "Email", this.emailTextBox);
		}

		private void Save()
		{
			StringList requiredFieldsIncompleteList = new StringList();

			// Validate fills the list with the incomplete fields, whose Text is shown below the
			// message.
			if (this.printer.Validate(ref requiredFieldsIncompleteList) == false)
			{
				MessageBox.Show("Changes cannot be saved due to errors on this form." + "\r" + "\r" + requiredFieldsIncompleteList.Text, "Error(s)");
				// None keeps the modal dialog open so the user can correct the fields.
				this.DialogResult = DialogResult.None;
				return;
			}

			try
			{
				UI.ShowBusy(true);
				this.printer.Save(ref requiredFieldsIncompleteList);
			}
			finally
			{
				UI.ShowBusy(false);
			}

			// Setting OK closes the modal dialog and makes OnFormClosed skip Cancel.
			this.DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Set once Cancel has run, so closing the form after the Cancel button does not run it again.
		/// </summary>
		private bool cancelled;

		private void Cancel()
		{
			if (this.cancelled) return;
			this.cancelled = true;
			// Only a printer this form created is removed; an existing printer is left in place.
			if (this.printer.NewlyCreated == true) { this.printer.Remove(); }
		}
		#endregion

		#region Dispose
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
					components.Dispose();

				// Bindings are cleared before the printer they point to is disposed.
				UI.ClearDataBindings(this);

				if (this.printer != null)
					this.printer.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.mediaTypeLabel = new System.Windows.Forms.Label();
			this.mediaTypeComboBox = new System.Windows.Forms.ComboBox();
			this.nameLabel = new System.Windows.Forms.Label();
			this.nameTextBox = new System.Windows.Forms.TextBox();
			this.addressLabel = new System.Windows.Forms.Label();
			this.addressTextBox = new System.Windows.Forms.TextBox();
			this.websiteLabel = new System.Windows.Forms.Label();
			this.websiteTextBox = new System.Windows.Forms.TextBox();
			this.emailLabel = new System.Windows.Forms.Label();
			this.emailTextBox = new System.Windows.Forms.TextBox();
			this.div1Box = new System.Windows.Forms.GroupBox();
			this.OKButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// mediaTypeLabel
			// 
			this.mediaTypeLabel.AutoSize = true;
			this.mediaTypeLabel.Location = new System.Drawing.Point(16, 14);
			this.mediaTypeLabel.Name = "mediaTypeLabel";
			this.mediaTypeLabel.TabIndex = 10;
			this.mediaTypeLabel.Text = "Media Type:";
			// 
			// mediaTypeComboBox
			// 
			this.mediaTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.mediaTypeComboBox.Enabled = false;
			this.mediaTypeComboBox.Location = new System.Drawing.Point(16, 32);
			this.mediaTypeComboBox.Name = "mediaTypeComboBox";
			this.mediaTypeComboBox.Size = new System.Drawing.Size(130, 21);
			this.mediaTypeComboBox.TabIndex = 5;
			// 
			// nameLabel
			// 
			this.nameLabel.AutoSize = true;
			this.nameLabel.Location = new System.Drawing.Point(16, 62);
			this.nameLabel.Name = "nameLabel";
			this.nameLabel.TabIndex = 11;
			this.nameLabel.Text = "Name:";
			// 
			// nameTextBox
			// 
			this.nameTextBox.Location = new System.Drawing.Point(16, 80);
			this.nameTextBox.Name = "nameTextBox";
			this.nameTextBox.Size = new System.Drawing.Size(290, 21);
			this.nameTextBox.TabIndex = 0;
			// 
			// addressLabel
			// 
			this.addressLabel.AutoSize = true;
			this.addressLabel.Location = new System.Drawing.Point(16, 110);
			this.addressLabel.Name = "addressLabel";
			this.addressLabel.TabIndex = 12;
			this.addressLabel.Text = "Address:";
			// 
			// addressTextBox
			// 
			this.addressTextBox.AcceptsReturn = true;
			this.addressTextBox.Location = new System.Drawing.Point(16, 128);
			this.addressTextBox.Multiline = true;
			this.addressTextBox.Name = "addressTextBox";
			this.addressTextBox.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
			this.addressTextBox.Size = new System.Drawing.Size(290, 64);
			this.addressTextBox.TabIndex = 1;
			// 
			// websiteLabel
			// 
			this.websiteLabel.AutoSize = true;
			this.websiteLabel.Location = new System.Drawing.Point(16, 200);
			this.websiteLabel.Name = "websiteLabel";
			this.websiteLabel.TabIndex = 13;
			this.websiteLabel.Text = "Web Site:";
			// 
			// websiteTextBox
			// 
			this.websiteTextBox.Location = new System.Drawing.Point(16, 218);
			this.websiteTextBox.Name = "websiteTextBox";
			this.websiteTextBox.Size = new System.Drawing.Size(290, 21);
			this.websiteTextBox.TabIndex = 2;
			// 
			// emailLabel
			// 
			this.emailLabel.AutoSize = true;
			this.emailLabel.Location = new System.Drawing.Point(16, 248);
			this.emailLabel.Name = "emailLabel";
			this.emailLabel.TabIndex = 14;
			this.emailLabel.Text = "E-mail:";
			// 
			// emailTextBox
			// 
			this.emailTextBox.Location = new System.Drawing.Point(16, 266);
			this.emailTextBox.Name = "emailTextBox";
			this.emailTextBox.Size = new System.Drawing.Size(290, 21);
			this.emailTextBox.TabIndex = 3;
			// 
			// div1Box
			// 
			this.div1Box.Location = new System.Drawing.Point(0, 302);
			this.div1Box.Name = "div1Box";
			this.div1Box.Size = new System.Drawing.Size(330, 4);
			this.div1Box.TabIndex = 15;
			this.div1Box.TabStop = false;
			// 
			// OKButton
			// 
			this.OKButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.OKButton.Location = new System.Drawing.Point(150, 314);
			this.OKButton.Name = "OKButton";
			this.OKButton.Size = new System.Drawing.Size(75, 25);
			this.OKButton.TabIndex = 6;
			this.OKButton.Text = "OK";
			this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cancelButton.Location = new System.Drawing.Point(231, 314);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 25);
			this.cancelButton.TabIndex = 7;
			this.cancelButton.Text = "Cancel";
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// PrinterDetailForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(322, 349);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.OKButton);
			this.Controls.Add(this.div1Box);
			this.Controls.Add(this.emailTextBox);
			this.Controls.Add(this.emailLabel);
			this.Controls.Add(this.websiteTextBox);
			this.Controls.Add(this.websiteLabel);
			this.Controls.Add(this.addressTextBox);
			this.Controls.Add(this.addressLabel);
			this.Controls.Add(this.nameTextBox);
			this.Controls.Add(this.nameLabel);
			this.Controls.Add(this.mediaTypeComboBox);
			this.Controls.Add(this.mediaTypeLabel);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PrinterDetailForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
