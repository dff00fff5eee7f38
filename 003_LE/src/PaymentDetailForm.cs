/*
 * Edits one payment's date and amount, binds them to the calendar combo and numeric box, and shows
 * the payment's allocation list. Both numbered constructors set the Payment, then call Initialize,
 * which locks the allocation list and shows the save tip while the payment is new. SavePayment
 * checks the input and saves, then unlocks allocations; the OK button, the tip and the save icon
 * all go through it. Cancel removes the payment if it is still marked new.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlTypes;


namespace LE
{
	public class PaymentDetailForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.PictureBox		paymentPictureBox;
		private System.Windows.Forms.Label			paymentValueLabel;
		private Janus.Windows.CalendarCombo.CalendarCombo startDateCalendarCombo;
		private System.Windows.Forms.Label			dateLabel;
		private NumericTextBoxControl				paymentValueTextBox;
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.Button OKButton;
		private System.Windows.Forms.GroupBox div1Box;
		private System.Windows.Forms.Label allocationsLabel;
		private PaymentAllocationListControl paymentAllocationListControl;
		private System.Windows.Forms.Label allocations2Label;
		private System.Windows.Forms.Label dividerLabel;
		private TipControl tipControl;
		private System.Windows.Forms.PictureBox savePictureBox;
		
		/// <summary>
		/// The payment being edited, shared by every method and disposed along with the form; the
		/// parameterless constructor leaves it unset.
		/// </summary>
		private Payment payment;
		/// <summary>
		/// Set once Cancel has run, so closing the form after the Cancel button does not run it again.
		/// </summary>
		private bool cancelled;

		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if (disposing)
				if(components != null)
				{
					components.Dispose();
				}
			if (payment != null) payment.Dispose();
			base.Dispose( disposing );
		}

		#region Designer Generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PaymentDetailForm));
			this.paymentPictureBox = new System.Windows.Forms.PictureBox();
			this.paymentValueLabel = new System.Windows.Forms.Label();
			this.startDateCalendarCombo = new Janus.Windows.CalendarCombo.CalendarCombo();
			this.dateLabel = new System.Windows.Forms.Label();
			this.cancelButton = new System.Windows.Forms.Button();
			this.OKButton = new System.Windows.Forms.Button();
			this.div1Box = new System.Windows.Forms.GroupBox();
			this.allocationsLabel = new System.Windows.Forms.Label();
			this.allocations2Label = new System.Windows.Forms.Label();
			this.dividerLabel = new System.Windows.Forms.Label();
			this.savePictureBox = new System.Windows.Forms.PictureBox();
			this.tipControl = new TipControl();
			this.paymentAllocationListControl = new PaymentAllocationListControl();
			this.paymentValueTextBox = new NumericTextBoxControl();
			((System.ComponentModel.ISupportInitialize)(this.paymentPictureBox)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.savePictureBox)).BeginInit();
			this.SuspendLayout();
			// 
			// paymentPictureBox
			// 
			this.paymentPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("paymentPictureBox.Image")));
			this.paymentPictureBox.Location = new System.Drawing.Point(16, 16);
			this.paymentPictureBox.Name = "paymentPictureBox";
			this.paymentPictureBox.Size = new System.Drawing.Size(32, 32);
			this.paymentPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.paymentPictureBox.TabIndex = 1;
			this.paymentPictureBox.TabStop = false;
			// 
			// paymentValueLabel
			// 
			this.paymentValueLabel.AutoSize = true;
			this.paymentValueLabel.BackColor = System.Drawing.Color.Transparent;
			this.paymentValueLabel.Location = new System.Drawing.Point(65, 65);
			this.paymentValueLabel.Name = "paymentValueLabel";
			this.paymentValueLabel.Size = new System.Drawing.Size(125, 13);
			this.paymentValueLabel.TabIndex = 120;
			this.paymentValueLabel.Text = "Amount of Payment:";
			// 
			// startDateCalendarCombo
			// 
			this.startDateCalendarCombo.DropDownCalendar.FirstMonth = new System.DateTime(2006, 12, 1, 0, 0, 0, 0);
			this.startDateCalendarCombo.DropDownCalendar.Name = "";
			this.startDateCalendarCombo.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
			this.startDateCalendarCombo.IsNullDate = true;
			this.startDateCalendarCombo.Location = new System.Drawing.Point(68, 35);
			this.startDateCalendarCombo.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
			this.startDateCalendarCombo.Name = "startDateCalendarCombo";
			this.startDateCalendarCombo.SecondIncrement = 3;
			this.startDateCalendarCombo.Size = new System.Drawing.Size(112, 21);
			this.startDateCalendarCombo.TabIndex = 0;
			// 
			// dateLabel
			// 
			this.dateLabel.AutoSize = true;
			this.dateLabel.BackColor = System.Drawing.Color.Transparent;
			this.dateLabel.Location = new System.Drawing.Point(65, 16);
			this.dateLabel.Name = "dateLabel";
			this.dateLabel.Size = new System.Drawing.Size(39, 13);
			this.dateLabel.TabIndex = 128;
			this.dateLabel.Text = "Date:";
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cancelButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.cancelButton.Location = new System.Drawing.Point(300, 355);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 25);
			this.cancelButton.TabIndex = 4;
			this.cancelButton.Text = "Cancel";
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// OKButton
			// 
			this.OKButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.OKButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.OKButton.Location = new System.Drawing.Point(219, 355);
			this.OKButton.Name = "OKButton";
			this.OKButton.Size = new System.Drawing.Size(75, 25);
			this.OKButton.TabIndex = 3;
			this.OKButton.Text = "OK";
			this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
			// 
			// div1Box
			// 
			this.div1Box.Location = new System.Drawing.Point(-5, 343);
			this.div1Box.Name = "div1Box";
			this.div1Box.Size = new System.Drawing.Size(402, 4);
			this.div1Box.TabIndex = 131;
			this.div1Box.TabStop = false;
			// 
			// allocationsLabel
			// 
			this.allocationsLabel.AutoSize = true;
			this.allocationsLabel.BackColor = System.Drawing.Color.Transparent;
			this.allocationsLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.allocationsLabel.Location = new System.Drawing.Point(65, 136);
			this.allocationsLabel.Name = "allocationsLabel";
			this.allocationsLabel.Size = new System.Drawing.Size(83, 13);
			this.allocationsLabel.TabIndex = 134;
			this.allocationsLabel.Text = "Allocations:";
			// 
			// allocations2Label
			// 
			this.allocations2Label.Location = new System.Drawing.Point(65, 152);
			this.allocations2Label.Name = "allocations2Label";
			this.allocations2Label.Size = new System.Drawing.Size(298, 30);
			this.allocations2Label.TabIndex = 143;
			this.allocations2Label.Text = "Add or edit allocations made from this payment against charges.";
			// 
			// dividerLabel
			// 
			this.dividerLabel.BackColor = System.Drawing.Color.Transparent;
			this.dividerLabel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.dividerLabel.Location = new System.Drawing.Point(69, 121);
			this.dividerLabel.Name = "dividerLabel";
			this.dividerLabel.Size = new System.Drawing.Size(306, 2);
			this.dividerLabel.TabIndex = 145;
			// 
			// savePictureBox
			// 
			this.savePictureBox.Image = ((System.Drawing.Image)(resources.GetObject("savePictureBox.Image")));
			this.savePictureBox.Location = new System.Drawing.Point(347, 95);
			this.savePictureBox.Name = "savePictureBox";
			this.savePictureBox.Size = new System.Drawing.Size(16, 16);
			this.savePictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.savePictureBox.TabIndex = 147;
			this.savePictureBox.TabStop = false;
			this.savePictureBox.Visible = false;
			this.savePictureBox.Click += new System.EventHandler(this.tipControl_Click);
			// 
			// tipControl
			// 
			this.tipControl.BackColor = System.Drawing.Color.Transparent;
			this.tipControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tipControl.Location = new System.Drawing.Point(200, 63);
			this.tipControl.Name = "tipControl";
			this.tipControl.Size = new System.Drawing.Size(169, 52);
			this.tipControl.TabIndex = 146;
			this.tipControl.TipText = "Click here to save before making allocations with this payment.";
			this.tipControl.Visible = false;
			this.tipControl.OnTipClicked += new TipControl.OnTipClickedDelegate(this.tipControl_OnTipClicked);
			// 
			// paymentAllocationListControl
			// 
			this.paymentAllocationListControl.BackColor = System.Drawing.Color.Transparent;
			this.paymentAllocationListControl.Disabled = false;
			this.paymentAllocationListControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.paymentAllocationListControl.Location = new System.Drawing.Point(65, 184);
			this.paymentAllocationListControl.Name = "paymentAllocationListControl";
			this.paymentAllocationListControl.Size = new System.Drawing.Size(313, 148);
			this.paymentAllocationListControl.TabIndex = 2;
			// 
			// paymentValueTextBox
			// 
			this.paymentValueTextBox.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.paymentValueTextBox.BackColor = System.Drawing.Color.Transparent;
			this.paymentValueTextBox.Disabled = false;
			this.paymentValueTextBox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.paymentValueTextBox.Format = Janus.Windows.GridEX.NumericEditValueType.Decimal;
			this.paymentValueTextBox.IsDesigning = false;
			this.paymentValueTextBox.Location = new System.Drawing.Point(65, 81);
			this.paymentValueTextBox.Name = "paymentValueTextBox";
			this.paymentValueTextBox.Size = new System.Drawing.Size(78, 27);
			this.paymentValueTextBox.TabIndex = 1;
			// 
			// PaymentDetailForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(391, 388);
			this.Controls.Add(this.savePictureBox);
			this.Controls.Add(this.tipControl);
			this.Controls.Add(this.dividerLabel);
			this.Controls.Add(this.allocations2Label);
			this.Controls.Add(this.paymentAllocationListControl);
			this.Controls.Add(this.allocationsLabel);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.OKButton);
			this.Controls.Add(this.div1Box);
			this.Controls.Add(this.paymentValueTextBox);
			this.Controls.Add(this.startDateCalendarCombo);
			this.Controls.Add(this.dateLabel);
			this.Controls.Add(this.paymentValueLabel);
			this.Controls.Add(this.paymentPictureBox);
			this.Cursor = System.Windows.Forms.Cursors.Default;
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PaymentDetailForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "PaymentDetailForm";
			((System.ComponentModel.ISupportInitialize)(this.paymentPictureBox)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.savePictureBox)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		#region Public fields

		/// <summary>
		/// Reads straight from the payment, so it needs one of the constructors that set it.
		/// </summary>
		public int ID
		{
			get {return payment.ID;}
		}

		#endregion

		public PaymentDetailForm()
		{
			InitializeComponent();
		}

		public PaymentDetailForm(int ID) : this()
		{
			payment = new Payment(ID);

			Initialize();
		}

		public PaymentDetailForm(int userID, int parameter) : this()
		{
			payment = new Payment(userID, -1);

			Initialize();
		}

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
			if (DialogResult != DialogResult.OK) Cancel();
			base.OnFormClosed(e);
		}

		private void tipControl_OnTipClicked()
		{
			SavePayment();
		}

		private void tipControl_Click(object sender, System.EventArgs e)
		{
			SavePayment();
		}

		private void Initialize()
		{
			try
			{
				// Window Title
				this.Text = "Payment Details";

				UI.ShowBusy(true);

				// A new payment can't take allocations yet, so the list stays locked until a save,
				// and the tip and icon offer that save.
				if (payment.NewlyCreated)
				{
					paymentAllocationListControl.Disabled = true;

					tipControl.Visible = true;
					savePictureBox.Visible = true;
				}
				else
				{
					paymentAllocationListControl.Disabled = false;

					tipControl.Visible = false;
					savePictureBox.Visible = false;
				}

				UI.BindToControl(payment, "StartDate", startDateCalendarCombo);

				UI.BindToControl(payment, "Cost", paymentValueTextBox);

				// Loads allocations for this payment's ID, so the payment must be set first.
				paymentAllocationListControl.Initialize(ID);
			}
			finally
			{
				UI.ShowBusy(false);
			}
		}

		private void Save()
		{
			if (SavePayment()) DialogResult = DialogResult.OK;
		}

		private bool SavePayment()
		{
			// Pushes the typed amount into the payment so that checking and saving use the current
			// value.
			UI.UpdateBoundControl(paymentValueTextBox.Control);

			StringList errors = new StringList();
			bool ok = payment.Validate(ref errors);

			if (!ok)
			{
				UI.ShowErrorDialog("Changes cannot be saved due to errors on this form.\r\r" + errors.Text);
				// Clearing the result keeps the dialog open when OK started the save.
				DialogResult = DialogResult.None;
				return false;
			}

			ok = payment.Save(ref errors);

			if (ok)
			{
				paymentAllocationListControl.Disabled = false;

				// Once this is false, Cancel no longer removes the saved payment.
				payment.NewlyCreated = false;

				tipControl.Visible = false;
				savePictureBox.Visible = false;

				return true;
			}

			UI.ShowErrorDialog("Changes cannot be saved.\r\r" + errors.Text);
			DialogResult = DialogResult.None;
			return false;
		}

		private void Cancel()
		{
			if (cancelled) return;
			cancelled = true;
			StringList messages = new StringList();
			// Only a payment never saved from this dialog is removed; after a successful
			// SavePayment, Cancel just closes the dialog.
			if (payment.NewlyCreated && !payment.Remove(ref messages))		// Remove an uncommited newly created payment
				UI.ShowErrorDialog("The new payment could not be removed.\r\r" + messages.Text);
		}
	}

}
