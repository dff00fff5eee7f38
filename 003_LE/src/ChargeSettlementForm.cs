/*
 * Settles a charge on the spot, for instance an overdue fee at check-in or a membership fee. It
 * shows who owes what for which charge and how much of it is still to pay, and offers that amount
 * for today's date. OK records the payment and allocates it to the charge through
 * Payment.CreatePaymentAndAllocation; an amount above what is owed leaves the rest of the payment
 * unallocated on the member's account. Cancel records nothing.
 */
using System;
using System.Data.SqlTypes;
using System.Windows.Forms;

namespace LE
{
	public class ChargeSettlementForm : System.Windows.Forms.Form
	{
		private const string TEXT_DETAILS = "{0}\r\n{1}\r\nCost: {2:c}    Still to pay: {3:c}";

		private System.Windows.Forms.Label headerLabel;
		private System.Windows.Forms.Label detailsLabel;
		private System.Windows.Forms.Label dateLabel;
		private System.Windows.Forms.DateTimePicker dateTimePicker;
		private System.Windows.Forms.Label amountLabel;
		private System.Windows.Forms.NumericUpDown amountNumericUpDown;
		private System.Windows.Forms.GroupBox div1Box;
		private System.Windows.Forms.Button OKButton;
		private System.Windows.Forms.Button cancelButton;

		/// <summary>
		/// Filled by GetDetails in Initialize and passed to the payment, so the payment goes on the
		/// account of the charge's user.
		/// </summary>
		private int IDOfCharge;
		private int IDOfUser;

		private System.ComponentModel.IContainer components = null;

		#region Constructors
		public ChargeSettlementForm(int chargeID)
		{
			InitializeComponent();

			this.IDOfCharge = chargeID;
			Initialize();
		}
		#endregion

		#region Event handling code
		/// <summary>
		/// OKButton has no DialogResult of its own, so the form closes only when Save sets OK.
		/// </summary>
		private void OKButton_Click(object sender, System.EventArgs e)
		{
			Save();
		}
		#endregion

		#region Private methods
		private void Initialize()
		{
			this.Text = "Settle Charge";

			string nameOfUser = string.Empty;
			string description = string.Empty;
			decimal cost = 0;
			decimal remaining = 0;

			// The charge supplies only the values shown, and the using block disposes it straight
			// after.
			using (Charge charge = new Charge(this.IDOfCharge))
			{
				charge.GetDetails(ref this.IDOfUser, ref nameOfUser, ref description, ref cost);
				remaining = charge.GetRemainingBalanceForCharge(-1);
			}

			this.detailsLabel.Text = string.Format(TEXT_DETAILS, nameOfUser, description, cost, remaining);
			// NumericUpDown throws when given a value below its Minimum of 0, so a negative
			// remaining balance offers 0. For a cost of 10.00 with 12.50 paid, the remaining -2.50
			// shows as 0.
			this.amountNumericUpDown.Value = Math.Max(remaining, 0);
			this.dateTimePicker.Value = DateTime.Today;
		}

		private void Save()
		{
			StringList errors = new StringList();
			bool isSaved;

			try
			{
				UI.ShowBusy(true);
				// Only the date part of the picker is kept, converted to SqlDateTime for the
				// database call. The amount is passed as typed.
				isSaved = Payment.CreatePaymentAndAllocation(this.IDOfCharge, this.IDOfUser, (SqlDateTime)this.dateTimePicker.Value.Date, this.amountNumericUpDown.Value, ref errors);
			}
			finally
			{
				UI.ShowBusy(false);
			}

			if (!isSaved)
			{
				UI.ShowErrorDialog("Changes cannot be saved due to errors on this form.\r\n\r\n" + errors.Text);
				// None keeps the dialog open with the entered date and amount, so the user can
				// change them and retry.
				this.DialogResult = DialogResult.None;
				return;
			}

			// Setting OK closes the modal dialog and tells the caller a payment was recorded.
			this.DialogResult = DialogResult.OK;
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

		#region Designer Generated code
		private void InitializeComponent()
		{
			this.headerLabel = new System.Windows.Forms.Label();
			this.detailsLabel = new System.Windows.Forms.Label();
			this.dateLabel = new System.Windows.Forms.Label();
			this.dateTimePicker = new System.Windows.Forms.DateTimePicker();
			this.amountLabel = new System.Windows.Forms.Label();
			this.amountNumericUpDown = new System.Windows.Forms.NumericUpDown();
			this.div1Box = new System.Windows.Forms.GroupBox();
			this.OKButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.amountNumericUpDown)).BeginInit();
			this.SuspendLayout();
			// 
			// headerLabel
			// 
			this.headerLabel.AutoSize = true;
			this.headerLabel.Location = new System.Drawing.Point(16, 14);
			this.headerLabel.Name = "headerLabel";
			this.headerLabel.TabIndex = 20;
			this.headerLabel.Text = "Record a payment for this charge:";
			// 
			// detailsLabel
			// 
			this.detailsLabel.ForeColor = System.Drawing.SystemColors.ControlDarkDark;
			this.detailsLabel.Location = new System.Drawing.Point(16, 36);
			this.detailsLabel.Name = "detailsLabel";
			this.detailsLabel.Size = new System.Drawing.Size(340, 48);
			this.detailsLabel.TabIndex = 21;
			this.detailsLabel.UseMnemonic = false;
			// 
			// dateLabel
			// 
			this.dateLabel.AutoSize = true;
			this.dateLabel.Location = new System.Drawing.Point(16, 97);
			this.dateLabel.Name = "dateLabel";
			this.dateLabel.TabIndex = 22;
			this.dateLabel.Text = "Date:";
			// 
			// dateTimePicker
			// 
			this.dateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dateTimePicker.Location = new System.Drawing.Point(140, 94);
			this.dateTimePicker.Name = "dateTimePicker";
			this.dateTimePicker.Size = new System.Drawing.Size(110, 21);
			this.dateTimePicker.TabIndex = 0;
			// 
			// amountLabel
			// 
			this.amountLabel.AutoSize = true;
			this.amountLabel.Location = new System.Drawing.Point(16, 126);
			this.amountLabel.Name = "amountLabel";
			this.amountLabel.TabIndex = 23;
			this.amountLabel.Text = "Amount Paid:";
			// 
			// amountNumericUpDown
			// 
			this.amountNumericUpDown.DecimalPlaces = 2;
			this.amountNumericUpDown.Location = new System.Drawing.Point(140, 123);
			this.amountNumericUpDown.Maximum = new decimal(new int[] {
			1000000,
			0,
			0,
			0});
			this.amountNumericUpDown.Name = "amountNumericUpDown";
			this.amountNumericUpDown.Size = new System.Drawing.Size(110, 21);
			this.amountNumericUpDown.TabIndex = 1;
			this.amountNumericUpDown.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
			// 
			// div1Box
			// 
			this.div1Box.Location = new System.Drawing.Point(0, 158);
			this.div1Box.Name = "div1Box";
			this.div1Box.Size = new System.Drawing.Size(380, 4);
			this.div1Box.TabIndex = 24;
			this.div1Box.TabStop = false;
			// 
			// OKButton
			// 
			this.OKButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.OKButton.Location = new System.Drawing.Point(200, 170);
			this.OKButton.Name = "OKButton";
			this.OKButton.Size = new System.Drawing.Size(75, 25);
			this.OKButton.TabIndex = 2;
			this.OKButton.Text = "OK";
			this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cancelButton.Location = new System.Drawing.Point(281, 170);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 25);
			this.cancelButton.TabIndex = 3;
			this.cancelButton.Text = "Cancel";
			// 
			// ChargeSettlementForm
			// 
			this.AcceptButton = this.OKButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(372, 205);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.OKButton);
			this.Controls.Add(this.div1Box);
			this.Controls.Add(this.amountNumericUpDown);
			this.Controls.Add(this.amountLabel);
			this.Controls.Add(this.dateTimePicker);
			this.Controls.Add(this.dateLabel);
			this.Controls.Add(this.detailsLabel);
			this.Controls.Add(this.headerLabel);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ChargeSettlementForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			((System.ComponentModel.ISupportInitialize)(this.amountNumericUpDown)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
