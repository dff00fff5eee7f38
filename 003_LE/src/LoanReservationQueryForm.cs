/*
 * Modal dialog shown when an item is loaned to someone who is not next in the reservation queue.
 * Three radio buttons choose Proceed, Discard or ViewList, and the caller reads the choice from
 * Action. The Proceed button's DialogResult of OK closes a dialog opened with ShowDialog. Its
 * click handler first copies the checked option into reservationAction.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace LE
{
	public class LoanReservationQueryForm : System.Windows.Forms.Form
	{
		private LoanReservationQueryForm.ReservationAction	reservationAction;
		private System.Windows.Forms.Label headerLabel;
		private System.Windows.Forms.PictureBox headerPictureBox;
		private System.Windows.Forms.Panel copyFilePanel;
		private System.Windows.Forms.RadioButton discardRadioButton;
		private System.Windows.Forms.RadioButton proceedRadioButton;
		private System.Windows.Forms.RadioButton viewListRadioButton;
		private System.Windows.Forms.GroupBox divBox2;
        private Button proceedButton;
		
		/// <summary>
		/// Until the Proceed click, this holds the Proceed default set by Open.
		/// </summary>
		public LoanReservationQueryForm.ReservationAction Action { get {return reservationAction;} }

		#region Component Designer generated code

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;

		#endregion

		public LoanReservationQueryForm()
		{
			InitializeComponent();
			Open();
		}

        private void proceedButton_Click(object sender, EventArgs e)
        {
            Close();
        }
        

        /// <summary>
        /// The finally block makes the second ShowBusy call run even if setup throws.
        /// </summary>
        private void Open()
		{
			try 
			{
				UI.ShowBusy(true);
				this.Text = "Loan Reservation";

				reservationAction = ReservationAction.Proceed;
            
			}
			finally
			{
				UI.ShowBusy(false);
			}
							
		}

		/// <summary>
		/// This private method hides Form.Close and does not close the window. All three radio
		/// buttons sit in one panel, so at most one is checked and at most one branch assigns. If
		/// none is checked, Proceed stays.
		/// </summary>
		private void Close()
		{
			if (proceedRadioButton.Checked == true)		
				reservationAction = ReservationAction.Proceed;
					
			if (discardRadioButton.Checked == true)		
				reservationAction = ReservationAction.Discard;
				
			if (viewListRadioButton.Checked == true)		
				reservationAction = ReservationAction.ViewList;

		}

    	/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
				if (components != null)
					components.Dispose();
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(LoanReservationQueryForm));
			this.headerLabel = new System.Windows.Forms.Label();
			this.headerPictureBox = new System.Windows.Forms.PictureBox();
			this.copyFilePanel = new System.Windows.Forms.Panel();
			this.viewListRadioButton = new System.Windows.Forms.RadioButton();
			this.discardRadioButton = new System.Windows.Forms.RadioButton();
			this.proceedRadioButton = new System.Windows.Forms.RadioButton();
			this.divBox2 = new System.Windows.Forms.GroupBox();
            this.proceedButton = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.headerPictureBox)).BeginInit();
			this.copyFilePanel.SuspendLayout();
			this.SuspendLayout();
			// 
			// headerLabel
			// 
			this.headerLabel.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.headerLabel.Location = new System.Drawing.Point(16, 18);
			this.headerLabel.Name = "headerLabel";
			this.headerLabel.Size = new System.Drawing.Size(323, 31);
			this.headerLabel.TabIndex = 108;
			this.headerLabel.Text = "The user selected is not the next person due to be loaned this collection item.";
			// 
			// headerPictureBox
			// 
			this.headerPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("headerPictureBox.Image")));
			this.headerPictureBox.Location = new System.Drawing.Point(15, 52);
			this.headerPictureBox.Name = "headerPictureBox";
			this.headerPictureBox.Size = new System.Drawing.Size(32, 32);
			this.headerPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
			this.headerPictureBox.TabIndex = 109;
			this.headerPictureBox.TabStop = false;
			// 
			// copyFilePanel
			// 
			this.copyFilePanel.Controls.Add(this.viewListRadioButton);
			this.copyFilePanel.Controls.Add(this.discardRadioButton);
			this.copyFilePanel.Controls.Add(this.proceedRadioButton);
			this.copyFilePanel.Location = new System.Drawing.Point(53, 52);
			this.copyFilePanel.Name = "copyFilePanel";
			this.copyFilePanel.Size = new System.Drawing.Size(286, 83);
			this.copyFilePanel.TabIndex = 119;
			// 
			// viewListRadioButton
			// 
			this.viewListRadioButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.viewListRadioButton.Location = new System.Drawing.Point(9, 58);
			this.viewListRadioButton.Name = "viewListRadioButton";
			this.viewListRadioButton.Size = new System.Drawing.Size(277, 20);
			this.viewListRadioButton.TabIndex = 2;
			this.viewListRadioButton.Text = "View the list of reservations?";
			this.viewListRadioButton.UseVisualStyleBackColor = true;
			// 
			// discardRadioButton
			// 
			this.discardRadioButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.discardRadioButton.Location = new System.Drawing.Point(9, 22);
			this.discardRadioButton.Name = "discardRadioButton";
			this.discardRadioButton.Size = new System.Drawing.Size(277, 35);
			this.discardRadioButton.TabIndex = 1;
			this.discardRadioButton.Text = "Discard this user, and select the next user from the reservation list?";
			this.discardRadioButton.UseVisualStyleBackColor = true;
			// 
			// proceedRadioButton
			// 
			this.proceedRadioButton.Checked = true;
			this.proceedRadioButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.proceedRadioButton.Location = new System.Drawing.Point(9, 1);
			this.proceedRadioButton.Name = "proceedRadioButton";
			this.proceedRadioButton.Size = new System.Drawing.Size(287, 22);
			this.proceedRadioButton.TabIndex = 0;
			this.proceedRadioButton.TabStop = true;
			this.proceedRadioButton.Text = "Proceed anyway?";
			this.proceedRadioButton.UseVisualStyleBackColor = true;
			// 
			// divBox2
			// 
			this.divBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.divBox2.Location = new System.Drawing.Point(-177, 148);
			this.divBox2.Name = "divBox2";
			this.divBox2.Size = new System.Drawing.Size(717, 4);
			this.divBox2.TabIndex = 120;
			this.divBox2.TabStop = false;
			// 
			// proceedButton
			// 
			this.proceedButton.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.proceedButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.proceedButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.proceedButton.Location = new System.Drawing.Point(272, 160);
			this.proceedButton.Name = "proceedButton";
			this.proceedButton.Size = new System.Drawing.Size(75, 25);
			this.proceedButton.TabIndex = 3;
			this.proceedButton.Text = "Proceed";
			this.proceedButton.Click += new System.EventHandler(this.proceedButton_Click);
			// 
			// LoanReservationQueryForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(363, 193);
			this.Controls.Add(this.proceedButton);
			this.Controls.Add(this.divBox2);
			this.Controls.Add(this.copyFilePanel);
			this.Controls.Add(this.headerPictureBox);
			this.Controls.Add(this.headerLabel);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "LoanReservationQueryForm";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "LoanReservationQueryForm";
			((System.ComponentModel.ISupportInitialize)(this.headerPictureBox)).EndInit();
			this.copyFilePanel.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		/// <summary>
		/// Discard is 0, the enum's default value. Open sets Proceed explicitly, so Action reports
		/// Discard only when Discard is chosen.
		/// </summary>
		public enum ReservationAction {Discard = 0, Proceed = 1, ViewList = 2} ;

    }
}
