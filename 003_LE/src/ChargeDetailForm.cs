/*
 * Edits one charge on a member's account: what it is for, its date, the date it is due and its
 * cost, bound to the Charge row, with the amount already paid against it shown below. Built with
 * a charge ID it edits that charge; built with a user ID and -1 it creates a blank charge for that
 * user first. OK validates and saves the charge, which also works out again whether it is settled;
 * Cancel removes a charge that this form created.
 */
using System;
using System.Windows.Forms;

namespace LE
{
	public class ChargeDetailForm : System.Windows.Forms.Form
	{
		private const string TEXT_ALLOCATED = "Paid against this charge: {0:c}";

		private System.Windows.Forms.Label descriptionLabel;
		private System.Windows.Forms.TextBox descriptionTextBox;
		private System.Windows.Forms.Label dateLabel;
		private Janus.Windows.CalendarCombo.CalendarCombo startDateCalendarCombo;
		private System.Windows.Forms.Label dueDateLabel;
		private Janus.Windows.CalendarCombo.CalendarCombo dueDateCalendarCombo;
		private System.Windows.Forms.Label costLabel;
		private NumericTextBoxControl costTextBox;
		private System.Windows.Forms.Label allocatedLabel;
		private System.Windows.Forms.GroupBox div1Box;
		private System.Windows.Forms.Button OKButton;
		private System.Windows.Forms.Button cancelButton;

		/// <summary>
		/// The bound record, set by either data constructor, owned by this form and disposed in
		/// Dispose.
		/// </summary>
		private Charge charge;

		private System.ComponentModel.IContainer components = null;

		#region Public fields
		/// <summary>
		/// For a form built with a user ID, this is the ID of the charge the form created, which
		/// lets the caller find it after OK.
		/// </summary>
		public int ID
		{
			get { return this.charge.ID; }
		}
		#endregion

		#region Constructors
		/// <summary>
		/// Only builds the controls and leaves charge unset; both other constructors chain here
		/// before setting it, so use one of them.
		/// </summary>
		public ChargeDetailForm()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Edits an existing charge.
		/// </summary>
		public ChargeDetailForm(int ID) : this()
		{
			this.charge = new Charge(ID);
			Initialize();
		}

		/// <summary>
		/// Creates a blank charge for the user and edits it; the second argument only selects this
		/// constructor.
		/// </summary>
		public ChargeDetailForm(int userID, int parameter) : this()
		{
			this.charge = new Charge(userID, -1);
			Initialize();
		}
		#endregion

		#region Event handling code
		/// <summary>
		/// OKButton has no DialogResult in the designer, so the form stays open until Save sets OK.
		/// </summary>
		private void OKButton_Click(object sender, System.EventArgs e)
		{
			Save();
		}

		private void cancelButton_Click(object sender, System.EventArgs e)
		{
			Cancel();
		}

		/// <summary>
		/// Any close that is not an OK, such as the title-bar close box, runs the same cleanup as
		/// the Cancel button.
		/// </summary>
		protected override void OnFormClosed(FormClosedEventArgs e)
		{
			if (this.DialogResult != DialogResult.OK) this.Cancel();
			base.OnFormClosed(e);
		}
		#endregion

		#region Private methods
		/// <summary>
		/// Binds each control to a Charge field so values flow both ways, then fills the paid
		/// amount once; that label does not change while the user edits the cost.
		/// </summary>
		private void Initialize()
		{
			try
			{
				this.Text = "Charge Details";
				UI.ShowBusy(true);

				UI.BindToControl(this.charge, "Description", this.descriptionTextBox);
				UI.BindToControl(this.charge, "StartDate", this.startDateCalendarCombo);
				UI.BindToControl(this.charge, "DueDate", this.dueDateCalendarCombo);
				UI.BindToControl(this.charge, "Cost", this.costTextBox);

				// The {0:c} format shows the amount as currency in the current culture, for
				// example "Paid against this charge: $12.50".
				this.allocatedLabel.Text = string.Format(TEXT_ALLOCATED, this.charge.GetAllocatedAmount());
			}
			finally
			{
				UI.ShowBusy(false);
			}
		}

		private void Save()
		{
			// Runs before Validate so the charge is checked against the cost the control shows.
			UI.UpdateBoundControl(this.costTextBox.Control);

			StringList errors = new StringList();

			if (!this.charge.Validate(ref errors))
			{
				UI.ShowErrorDialog("Changes cannot be saved due to errors on this form.\r\r" + errors.Text);
				// None keeps the dialog open so the user can correct the fields and press OK
				// again.
				this.DialogResult = DialogResult.None;
				return;
			}

			try
			{
				// The finally block clears the busy state even if saving throws.
				UI.ShowBusy(true);
				this.charge.Save(ref errors);
			}
			finally
			{
				UI.ShowBusy(false);
			}

			// Closing with OK makes OnFormClosed skip Cancel, so a charge created here is kept.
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
			StringList messages = new StringList();
			// Only a charge this form created is removed. The messages from Remove are collected
			// but not shown.
			if (this.charge.NewlyCreated) this.charge.Remove(ref messages);
		}
		#endregion

		#region Clean Up
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
					components.Dispose();

				// Bindings are cleared before the charge is disposed below, so no control still
				// points at the disposed record.
				UI.ClearDataBindings(this);
			}
			if (this.charge != null) this.charge.Dispose();
			base.Dispose(disposing);
		}
		#endregion

		#region Designer Generated code
		private void InitializeComponent()
		{
			this.descriptionLabel = new System.Windows.Forms.Label();
			this.descriptionTextBox = new System.Windows.Forms.TextBox();
			this.dateLabel = new System.Windows.Forms.Label();
			this.startDateCalendarCombo = new Janus.Windows.CalendarCombo.CalendarCombo();
			this.dueDateLabel = new System.Windows.Forms.Label();
			this.dueDateCalendarCombo = new Janus.Windows.CalendarCombo.CalendarCombo();
			this.costLabel = new System.Windows.Forms.Label();
			this.costTextBox = new NumericTextBoxControl();
			this.allocatedLabel = new System.Windows.Forms.Label();
			this.div1Box = new System.Windows.Forms.GroupBox();
			this.OKButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// descriptionLabel
			// 
			this.descriptionLabel.AutoSize = true;
			this.descriptionLabel.Location = new System.Drawing.Point(16, 16);
			this.descriptionLabel.Name = "descriptionLabel";
			this.descriptionLabel.TabIndex = 20;
			this.descriptionLabel.Text = "Description:";
			// 
			// descriptionTextBox
			// 
			this.descriptionTextBox.Location = new System.Drawing.Point(110, 13);
			this.descriptionTextBox.Name = "descriptionTextBox";
			this.descriptionTextBox.Size = new System.Drawing.Size(250, 21);
			this.descriptionTextBox.TabIndex = 0;
			// 
			// dateLabel
			// 
			this.dateLabel.AutoSize = true;
			this.dateLabel.Location = new System.Drawing.Point(16, 45);
			this.dateLabel.Name = "dateLabel";
			this.dateLabel.TabIndex = 21;
			this.dateLabel.Text = "Date:";
			// 
			// startDateCalendarCombo
			// 
			this.startDateCalendarCombo.IsNullDate = true;
			this.startDateCalendarCombo.Location = new System.Drawing.Point(110, 42);
			this.startDateCalendarCombo.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
			this.startDateCalendarCombo.Name = "startDateCalendarCombo";
			this.startDateCalendarCombo.Size = new System.Drawing.Size(130, 21);
			this.startDateCalendarCombo.TabIndex = 1;
			// 
			// dueDateLabel
			// 
			this.dueDateLabel.AutoSize = true;
			this.dueDateLabel.Location = new System.Drawing.Point(16, 74);
			this.dueDateLabel.Name = "dueDateLabel";
			this.dueDateLabel.TabIndex = 22;
			this.dueDateLabel.Text = "Due Date:";
			// 
			// dueDateCalendarCombo
			// 
			this.dueDateCalendarCombo.IsNullDate = true;
			this.dueDateCalendarCombo.Location = new System.Drawing.Point(110, 71);
			this.dueDateCalendarCombo.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
			this.dueDateCalendarCombo.Name = "dueDateCalendarCombo";
			this.dueDateCalendarCombo.Nullable = true;
			this.dueDateCalendarCombo.Size = new System.Drawing.Size(130, 21);
			this.dueDateCalendarCombo.TabIndex = 2;
			// 
			// costLabel
			// 
			this.costLabel.AutoSize = true;
			this.costLabel.Location = new System.Drawing.Point(16, 103);
			this.costLabel.Name = "costLabel";
			this.costLabel.TabIndex = 23;
			this.costLabel.Text = "Cost:";
			// 
			// costTextBox
			// 
			this.costTextBox.Disabled = false;
			this.costTextBox.Format = Janus.Windows.GridEX.NumericEditValueType.Decimal;
			this.costTextBox.IsDesigning = false;
			this.costTextBox.Location = new System.Drawing.Point(110, 100);
			this.costTextBox.Name = "costTextBox";
			this.costTextBox.Size = new System.Drawing.Size(100, 21);
			this.costTextBox.TabIndex = 3;
			// 
			// allocatedLabel
			// 
			this.allocatedLabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.allocatedLabel.Location = new System.Drawing.Point(110, 128);
			this.allocatedLabel.Name = "allocatedLabel";
			this.allocatedLabel.Size = new System.Drawing.Size(250, 17);
			this.allocatedLabel.TabIndex = 24;
			// 
			// div1Box
			// 
			this.div1Box.Location = new System.Drawing.Point(0, 154);
			this.div1Box.Name = "div1Box";
			this.div1Box.Size = new System.Drawing.Size(390, 4);
			this.div1Box.TabIndex = 25;
			this.div1Box.TabStop = false;
			// 
			// OKButton
			// 
			this.OKButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.OKButton.Location = new System.Drawing.Point(204, 166);
			this.OKButton.Name = "OKButton";
			this.OKButton.Size = new System.Drawing.Size(75, 25);
			this.OKButton.TabIndex = 4;
			this.OKButton.Text = "OK";
			this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cancelButton.Location = new System.Drawing.Point(285, 166);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 25);
			this.cancelButton.TabIndex = 5;
			this.cancelButton.Text = "Cancel";
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// ChargeDetailForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(376, 201);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.OKButton);
			this.Controls.Add(this.div1Box);
			this.Controls.Add(this.allocatedLabel);
			this.Controls.Add(this.costTextBox);
			this.Controls.Add(this.costLabel);
			this.Controls.Add(this.dueDateCalendarCombo);
			this.Controls.Add(this.dueDateLabel);
			this.Controls.Add(this.startDateCalendarCombo);
			this.Controls.Add(this.dateLabel);
			this.Controls.Add(this.descriptionTextBox);
			this.Controls.Add(this.descriptionLabel);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ChargeDetailForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
