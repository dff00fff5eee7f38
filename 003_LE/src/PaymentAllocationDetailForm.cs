/*
 * Edits one PaymentAllocation record, which is either loaded by ID or created under a parent
 * payment, and binds its Paid field to the amount box. When the form opens, and whenever the
 * charge changes, it fills two tips from the record: the parent payment's unallocated amount and
 * the chosen charge's unpaid balance. Both are computed by passing this allocation's ID to the
 * payment and charge objects. Picking a charge goes through a charge list dialog, which writes
 * AllocatedToID and refreshes the description and balance. OK validates before saving and keeps
 * the dialog open on errors. Cancel removes a record flagged NewlyCreated.
 */
#region Using Directives

using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

#endregion

namespace LE {
	/// <summary>
	/// A dialog window allowing the user to edit details for an allocation.
	/// </summary>
	public class PaymentAllocationDetailForm : Form {
		#region Declarations

		/// <summary>
		/// Both templates use the c specifier, so amounts are formatted as currency in the current
		/// culture.
		/// </summary>
		private const string TEXT_UNPAIDCHARGE = "From the cost of {0:c}, excluding this allocation, {1:c} is unpaid.";
		private const string TEXT_MAXIMUMALLOCATION = "A maximum of {0:c} can be allocated with this payment.";
		#endregion
		#region Private Fields

		/// <summary>
		/// Owned by this form and disposed in Dispose; every display method reads ParentID or
		/// AllocatedToID from it.
		/// </summary>
		private PaymentAllocation	paymentAllocation;
		/// <summary>
		/// Passed to UserChargeListForm when the user picks a charge.
		/// </summary>
		private int					IDOfUser;
		/// <summary>
		/// Set once Cancel has run, so closing the form after the Cancel button does not run it again.
		/// </summary>
		private bool				cancelled;

		#endregion


		#region Properties

		/// <summary>
		/// Gets the ID of this allocation that was edited using this dialog.
		/// </summary>
		public int ID {
			// Also used internally as the argument to GetUnallocatedAmount and
			// GetRemainingBalanceForCharge.
			get {
				return paymentAllocation.ID;
			}
		}

		#endregion


		#region Constructors

		/// <summary>
		/// Creates a new instance of this class.
		/// </summary>
		public PaymentAllocationDetailForm() {
			// Required for Windows Forms Designer support
			InitializeComponent();
		}

		/// <summary>
		/// Creates a new instance of this class used to create or edit an allocation.
		/// </summary>
		public PaymentAllocationDetailForm(int ID, int userID, int parentPaymentID) : this() {
			// An ID of -1 creates a new allocation under parentPaymentID; any other ID loads an
			// existing record, and parentPaymentID is then unused.
			if (ID == -1) {
				paymentAllocation = new PaymentAllocation(parentPaymentID, -1);
			}
			else {
				paymentAllocation = new PaymentAllocation(ID);
			}

			IDOfUser = userID;
			// Must run after paymentAllocation is assigned, because Open binds to it and reads its
			// fields.
			Open();
		}

		#endregion

		#region Events

		private void paymentValueTextBox_Leave(object sender, System.EventArgs e) {
			
		}


		private void editButton_Click(object sender, System.EventArgs e) {
			EditCharge();
		}

		/// <summary>
		/// Occurs when the OK button is clicked.
		/// </summary>
		/// <param name="sender">The object raising the event.</param>
		/// <param name="e">Additional information about the event.</param>
		private void OKButton_Click(object sender, EventArgs e) {
			// Save sets DialogResult to OK, which closes the dialog, or to None when
			// validation fails.
			Save(); 
		}

		/// <summary>
		/// Occurs when the Cancel button is clicked.
		/// </summary>
		/// <param name="sender">The object raising the event.</param>
		/// <param name="e">Additional information about the event.</param>
		private void cancelButton_Click(object sender, EventArgs e) {
			// The button's DialogResult of Cancel closes the dialog once this returns.
			Cancel();
		}

		/// <summary>
		/// Any close that is not an OK, such as the title-bar close box, runs the same cleanup as
		/// the Cancel button.
		/// </summary>
		protected override void OnFormClosed(FormClosedEventArgs e) {
			if (DialogResult != DialogResult.OK) Cancel();
			base.OnFormClosed(e);
		}

		#endregion

		#region Methods


		/// <summary>
		/// Opens an allocation.
		/// </summary>
		private void Open() {
			try {
				// Display form title
				Text = "Payment Allocation Details";

				// Bind form fields
				UI.BindToControl(paymentAllocation, "Paid", this.paymentValueTextBox.Control);


				UI.ShowBusy(true);

				// Both tips are computed from the record as loaded; the maximum is shown only
				// here, not refreshed when the charge changes.
				DisplayMaximumAllocation();
				DisplayDescriptionForCharge();
			}
			finally {
				UI.ShowBusy(false);
			}
		}

		private void EditCharge() {
			// The using block disposes the list form after it closes, whichever button was
			// pressed.
			using (UserChargeListForm userChargeListForm = new UserChargeListForm(IDOfUser)) {
				if (userChargeListForm.ShowDialog() == DialogResult.OK) {
					// An ID of -1 means no charge was chosen, so the current one is kept even on
					// OK.
					if (userChargeListForm.ID != -1) {
						UpdateAllocatedToCharge(userChargeListForm.ID);
					}
				}
			}
	  
		}


		private void UpdateAllocatedToCharge(int parentChargeID) {

			if (parentChargeID == -1) return;
			
			paymentAllocation.SetFieldValue("AllocatedToID", parentChargeID);

			DisplayDescriptionForCharge();
		}

		private void DisplayMaximumAllocation() {
			decimal max = 0;

			// ParentID names the payment this allocation draws from.
			int workID = paymentAllocation.GetFieldAsInt("ParentID");

			// Calculate the maximum amount for this allocation
			using (Payment payment = new Payment(workID)) {
				max = payment.GetUnallocatedAmount(ID);
			}

			maximumAllocationLabelTipControl.TipText = String.Format(TEXT_MAXIMUMALLOCATION, max);
			maximumAllocationLabelTipControl.Visible = true;
		}

		private void DisplayDescriptionForCharge() {
			try {
				UI.ShowBusy(true);

				int workID = paymentAllocation.GetFieldAsInt("AllocatedToID");

				// Only a positive charge ID leads to a Charge lookup and a balance refresh.
				if (workID < 1) {
					descriptionTextBoxControl.Text = "None";
				}
				else {
					using (Charge charge = new Charge(workID)) {
						descriptionTextBoxControl.Text	 = charge.GetFieldAsString("Description");
					}

					// Runs after the description so both reflect the same AllocatedToID.
					DisplayBalanceRemainingForCharge();

				}
			}
			finally {
				UI.ShowBusy(false);
			}
		}


		private void DisplayBalanceRemainingForCharge() {
			try {
				UI.ShowBusy(true);

				int workID = paymentAllocation.GetFieldAsInt("AllocatedToID");

				if (workID == -1) {
					balanceForChargeTipControl.Visible = false;
					return;
				}

				decimal remainingBalance	= 0;
				decimal ChargeCost			= 0;

				// Calculate the remaining balance
				using (Charge charge = new Charge(workID)) {
					// For a Cost of 50 and a remaining balance of 20, the tip reads "From the cost
					// of $50.00, excluding this allocation, $20.00 is unpaid." under a US culture.
					remainingBalance	= charge.GetRemainingBalanceForCharge(ID);
					ChargeCost			= charge.GetFieldAsDecimal("Cost");
				}

				balanceForChargeTipControl.TipText = String.Format(TEXT_UNPAIDCHARGE, ChargeCost, remainingBalance);
				balanceForChargeTipControl.Visible = true;
			}
			finally {
				UI.ShowBusy(false);
			}
		}

		/// <summary>
		/// Saves changes to an allocation.
		/// </summary>
		private void Save() {

			// Create error list
			StringList errors = new StringList();

			// Validate fields on form
			if (!paymentAllocation.Validate(ref errors)) {
				// The blank lines separate the heading from the error list gathered by Validate.
				UI.ShowErrorDialog("Changes cannot be saved due to errors on this form.\r\r" + errors.Text);
				// Setting None keeps the dialog open,
				// leaving the user's edits in place.
				DialogResult = DialogResult.None;
				return;
			}

			// Save the form
			if (!paymentAllocation.Save(ref errors)) {
				UI.ShowErrorDialog("Changes cannot be saved due to errors on this form.\r\r" + errors.Text);
				DialogResult = DialogResult.None;
				return;
			}
			// Reached only after the save succeeds; this closes the dialog with OK so the caller
			// can read ID.
			DialogResult = DialogResult.OK;
		}

		/// <summary>
		/// Cancels changes to an allocation.
		/// </summary>
		private void Cancel() {
			if (cancelled) return;
			cancelled = true;
			// Check if allocation was just created
			if (paymentAllocation.NewlyCreated) {
				// Remove the new allocation
				paymentAllocation.Remove();
			}
		}

		#endregion


		#region Release Resources

		/// <summary>
		/// paymentAllocation is disposed whether or not disposing is true, and bindings are cleared
		/// before the base class tears down the controls.
		/// </summary>
		protected override void Dispose(bool disposing) {
			if (disposing && (components != null)) {
				components.Dispose();
			}

			// Dispose of object allocation(s)
			if (paymentAllocation != null) paymentAllocation.Dispose();

			// Remove data bindings
			UI.ClearDataBindings(this);

			base.Dispose(disposing);
		}

		#endregion

		#region Component Designer generated code

		private System.Windows.Forms.Button	cancelButton;
		private System.Windows.Forms.Button	OKButton;
		private System.Windows.Forms.GroupBox	div1Box;
		private System.Windows.Forms.PictureBox allocationPictureBox;
		private System.Windows.Forms.Label paymentValueLabel;
		private NumericTextBoxControl paymentValueTextBox;
		private System.Windows.Forms.Label alloctionLabel;
		private TextBoxControl descriptionTextBoxControl;
		private Janus.Windows.EditControls.UIButton editButton;
		/// <summary>
		/// Both tips start hidden in the designer and become visible only after their text has been
		/// filled.
		/// </summary>
		private TipControl maximumAllocationLabelTipControl;
		private TipControl balanceForChargeTipControl;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent() {
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PaymentAllocationDetailForm));
			this.cancelButton = new System.Windows.Forms.Button();
			this.OKButton = new System.Windows.Forms.Button();
			this.div1Box = new System.Windows.Forms.GroupBox();
			this.allocationPictureBox = new System.Windows.Forms.PictureBox();
			this.paymentValueLabel = new System.Windows.Forms.Label();
			this.alloctionLabel = new System.Windows.Forms.Label();
			this.editButton = new Janus.Windows.EditControls.UIButton();
			this.balanceForChargeTipControl = new LE.TipControl();
			this.maximumAllocationLabelTipControl = new LE.TipControl();
			this.descriptionTextBoxControl = new LE.TextBoxControl();
			this.paymentValueTextBox = new LE.NumericTextBoxControl();
			((System.ComponentModel.ISupportInitialize)(this.allocationPictureBox)).BeginInit();
			this.SuspendLayout();
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cancelButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cancelButton.Location = new System.Drawing.Point(258, 231);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 25);
			this.cancelButton.TabIndex = 3;
			this.cancelButton.Text = "Cancel";
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// OKButton
			// 
			this.OKButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.OKButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.OKButton.Location = new System.Drawing.Point(177, 231);
			this.OKButton.Name = "OKButton";
			this.OKButton.Size = new System.Drawing.Size(75, 25);
			this.OKButton.TabIndex = 2;
			this.OKButton.Text = "OK";
			this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
			// 
			// div1Box
			// 
			this.div1Box.Location = new System.Drawing.Point(-42, 219);
			this.div1Box.Name = "div1Box";
			this.div1Box.Size = new System.Drawing.Size(398, 4);
			this.div1Box.TabIndex = 134;
			this.div1Box.TabStop = false;
			// 
			// allocationPictureBox
			// 
			this.allocationPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("allocationPictureBox.Image")));
			this.allocationPictureBox.Location = new System.Drawing.Point(16, 16);
			this.allocationPictureBox.Name = "allocationPictureBox";
			this.allocationPictureBox.Size = new System.Drawing.Size(32, 32);
			this.allocationPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.allocationPictureBox.TabIndex = 136;
			this.allocationPictureBox.TabStop = false;
			// 
			// paymentValueLabel
			// 
			this.paymentValueLabel.AutoSize = true;
			this.paymentValueLabel.BackColor = System.Drawing.Color.Transparent;
			this.paymentValueLabel.Location = new System.Drawing.Point(65, 16);
			this.paymentValueLabel.Name = "paymentValueLabel";
			this.paymentValueLabel.Size = new System.Drawing.Size(130, 13);
			this.paymentValueLabel.TabIndex = 138;
			this.paymentValueLabel.Text = "Amount of Allocation:";
			// 
			// alloctionLabel
			// 
			this.alloctionLabel.AutoSize = true;
			this.alloctionLabel.BackColor = System.Drawing.Color.Transparent;
			this.alloctionLabel.Location = new System.Drawing.Point(65, 85);
			this.alloctionLabel.Name = "alloctionLabel";
			this.alloctionLabel.Size = new System.Drawing.Size(79, 13);
			this.alloctionLabel.TabIndex = 140;
			this.alloctionLabel.Text = "Allocated to:";
			// 
			// editButton
			// 
			this.editButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.editButton.ButtonStyle = Janus.Windows.EditControls.ButtonStyle.Borderless;
			this.editButton.Location = new System.Drawing.Point(311, 104);
			this.editButton.Name = "editButton";
			this.editButton.ShowFocusRectangle = false;
			this.editButton.Size = new System.Drawing.Size(21, 23);
			this.editButton.TabIndex = 2;
			this.editButton.ToolTipText = "Edit";
			this.editButton.Click += new System.EventHandler(this.editButton_Click);
			// 
			// balanceForChargeTipControl
			// 
			this.balanceForChargeTipControl.BackColor = System.Drawing.Color.Transparent;
			this.balanceForChargeTipControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.balanceForChargeTipControl.Location = new System.Drawing.Point(69, 169);
			this.balanceForChargeTipControl.Name = "balanceForChargeTipControl";
			this.balanceForChargeTipControl.Size = new System.Drawing.Size(234, 42);
			this.balanceForChargeTipControl.TabIndex = 144;
			this.balanceForChargeTipControl.TipText = "Text for tip goes here...";
			this.balanceForChargeTipControl.Visible = false;
			// 
			// maximumAllocationLabelTipControl
			// 
			this.maximumAllocationLabelTipControl.BackColor = System.Drawing.Color.Transparent;
			this.maximumAllocationLabelTipControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.maximumAllocationLabelTipControl.Location = new System.Drawing.Point(136, 36);
			this.maximumAllocationLabelTipControl.Name = "maximumAllocationLabelTipControl";
			this.maximumAllocationLabelTipControl.Size = new System.Drawing.Size(197, 42);
			this.maximumAllocationLabelTipControl.TabIndex = 143;
			this.maximumAllocationLabelTipControl.TipText = "Text for tip goes here...";
			this.maximumAllocationLabelTipControl.Visible = false;
			// 
			// descriptionTextBoxControl
			// 
			this.descriptionTextBoxControl.BackColor = System.Drawing.Color.Transparent;
			this.descriptionTextBoxControl.Disabled = true;
			this.descriptionTextBoxControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.descriptionTextBoxControl.IsDesigning = false;
			this.descriptionTextBoxControl.Location = new System.Drawing.Point(67, 102);
			this.descriptionTextBoxControl.Multiline = true;
			this.descriptionTextBoxControl.Name = "descriptionTextBoxControl";
			this.descriptionTextBoxControl.Size = new System.Drawing.Size(240, 67);
			this.descriptionTextBoxControl.TabIndex = 1;
			// 
			// paymentValueTextBox
			// 
			this.paymentValueTextBox.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.paymentValueTextBox.BackColor = System.Drawing.Color.Transparent;
			this.paymentValueTextBox.Disabled = false;
			this.paymentValueTextBox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.paymentValueTextBox.Format = Janus.Windows.GridEX.NumericEditValueType.Currency;
			this.paymentValueTextBox.IsDesigning = false;
			this.paymentValueTextBox.Location = new System.Drawing.Point(67, 32);
			this.paymentValueTextBox.Name = "paymentValueTextBox";
			this.paymentValueTextBox.Size = new System.Drawing.Size(63, 27);
			this.paymentValueTextBox.TabIndex = 0;
			this.paymentValueTextBox.Leave += new System.EventHandler(this.paymentValueTextBox_Leave);
			// 
			// PaymentAllocationDetailForm
			// 
			this.ClientSize = new System.Drawing.Size(349, 261);
			this.Controls.Add(this.balanceForChargeTipControl);
			this.Controls.Add(this.maximumAllocationLabelTipControl);
			this.Controls.Add(this.editButton);
			this.Controls.Add(this.descriptionTextBoxControl);
			this.Controls.Add(this.alloctionLabel);
			this.Controls.Add(this.paymentValueTextBox);
			this.Controls.Add(this.paymentValueLabel);
			this.Controls.Add(this.allocationPictureBox);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.OKButton);
			this.Controls.Add(this.div1Box);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "PaymentAllocationDetailForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			((System.ComponentModel.ISupportInitialize)(this.allocationPictureBox)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
	}
}
