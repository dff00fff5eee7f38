/*
 * Loads a user's renewal details into the controls when the form is built, then turns the edited
 * date and cost into a renewal charge when OK is clicked. The constructor runs Open, which fills
 * the controls from User.GetRenewalDetails and keeps the current end date in a field.
 * OKButton_Click runs Save, which passes that stored end date back with the edited values. Save
 * leaves IDOfCharge as the new charge ID on success or -1 on failure. Cancel resets IDOfCharge to
 * -1.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data.SqlTypes;
using Janus.Windows.GridEX;


namespace LE
{
    /// <summary>
    /// Summary description for UserMembershipRenewalDetailForm.
    /// </summary>
    public class UserMembershipRenewalDetailForm : Form
    {
        #region Class Constants
        /// <summary>
        /// For example, an end date of 5 Aug 2007 and a renewal period of 12 fill this as "The
        /// current membership ends on 8/5/2007. The renewal period is for 12 month(s)." The date
        /// format follows the current culture.
        /// </summary>
        private const string TEXT_CURRENTENDATE = "The current membership ends on {0}. The renewal period is for {1} month(s).";

        #endregion Class Constants


        private System.Windows.Forms.PictureBox headerPictureBox;
		private System.Windows.Forms.Label renewalDateLabel;
		private System.Windows.Forms.Button cancelButton;
		private System.Windows.Forms.Button OKButton;
		private System.Windows.Forms.GroupBox div1Box;
        private Janus.Windows.CalendarCombo.CalendarCombo renewalDateTimePicker;
		private System.Windows.Forms.Label fromDateLabel;
        private NumericTextBoxControl costTextBox;
        private System.Windows.Forms.Label costLabel;
        private TipControl tipControl;

        #region Instance Vars
        private int IDOfUser;
        /// <summary>
        /// -1 means no charge was created. It is set in the constructor, by Cancel, and by a failed
        /// create.
        /// </summary>
        private int IDOfCharge;

        /// <summary>
        /// Filled on load and sent to CreateMembershipRenewalCharge unchanged, so the charge starts
        /// from the end date that was shown.
        /// </summary>
        private System.Data.SqlTypes.SqlDateTime currentEndDate;

        #endregion Instance Vars


        #region Instance Properties
        /// <summary>
        /// Callers read this after the dialog closes. It is not -1 only when Save succeeded.
        /// </summary>
        public int ChargeID
        {
            get
            {
                return this.IDOfCharge;
            }
        }
        #endregion Instance Properties

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// The fields are set before Open because Open reads IDOfUser. InitializeComponent must run
        /// first because Open writes to the controls.
        /// </summary>
        public UserMembershipRenewalDetailForm( int userID )
        {
            this.IDOfCharge = -1;

            this.IDOfUser = userID;

            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();

            this.Open();
        }

        private void OKButton_Click(object sender, System.EventArgs e)
        {
            this.Save();
        }

        private void cancelButton_Click(object sender, System.EventArgs e)
        {
            Close();
        }


        private void Open()
        {
            try
            {
                this.Text = "User Membership Renewal Details";

                this.GetRenewlDetails();

                UI.ShowBusy( true );
            }
            finally
            {
                UI.ShowBusy( false );
            }
        }

        /// <summary>
        /// GetRenewalDetails must give both dates a value, because reading .Value on
        /// SqlDateTime.Null throws.
        /// </summary>
        private void GetRenewlDetails()
        {
            decimal Cost = 0;
            int RenewalPeriod = 0;

            // Initialized
            this.currentEndDate = System.Data.SqlTypes.SqlDateTime.Null;

            System.Data.SqlTypes.SqlDateTime NewEndDate = System.Data.SqlTypes.SqlDateTime.Null;

            using ( User e = new User( this.IDOfUser ) )
            {
                e.GetRenewalDetails( ref Cost, ref RenewalPeriod, ref this.currentEndDate, ref NewEndDate );

                // Set controls.
                renewalDateTimePicker.Value = NewEndDate.Value;

                this.fromDateLabel.Text = string.Format( TEXT_CURRENTENDATE, this.currentEndDate.Value.ToShortDateString(), RenewalPeriod );
                // Written with the current culture, which is the same culture Convert.ToDecimal
                // uses in Save, so the value converts back unchanged.
                this.costTextBox.Text = Cost.ToString();
            }
        }


        private void Save()
        {
            // Get the values from the controls.
            System.Data.SqlTypes.SqlDateTime renewalDate = (System.Data.SqlTypes.SqlDateTime) this.renewalDateTimePicker.Value;

            // Text that is not a number makes Convert.ToDecimal throw a FormatException.
            decimal Cost = System.Convert.ToDecimal( this.costTextBox.Text );

            // Initialized
            StringList errorLog = new StringList();

            // Create the membership renewal charge.
            using ( User e = new User( this.IDOfUser ) )
            {
                this.IDOfCharge = e.CreateMembershipRenewalCharge( this.currentEndDate, renewalDate, Cost, ref errorLog );

                // CreateMembershipRenewalCharge returns -1 when it fails and fills errorLog with
                // the reasons.
                if ( ! this.IDOfCharge.Equals( -1 ) )
                {
                    this.DialogResult = DialogResult.OK;
                }
                else
                {
                    UI.ShowErrorDialog( "Changes cannot be saved due to errors on this form.\r\n\r\n" + errorLog.ToString() );

                    // Setting None here
                    // keeps the dialog open so the user can correct the values and try again.
                    DialogResult = DialogResult.None;
                }
            }
        }

        private void Close ()
        {
            // Clear the return variable.
            this.IDOfCharge = -1;

            // Setting DialogResult on a modal form closes it. The cancel button also has Cancel as
            // its DialogResult in the designer.
            this.DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
        {
            if( disposing && components != null )
            {
                components.Dispose();
            }

            // This runs whether disposing is true or false.
            UI.ClearDataBindings( this );

            base.Dispose( disposing );
        }

        #region Windows Form Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UserMembershipRenewalDetailForm));
            this.headerPictureBox = new System.Windows.Forms.PictureBox();
            this.renewalDateLabel = new System.Windows.Forms.Label();
            this.cancelButton = new System.Windows.Forms.Button();
            this.OKButton = new System.Windows.Forms.Button();
            this.div1Box = new System.Windows.Forms.GroupBox();
            this.renewalDateTimePicker = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.fromDateLabel = new System.Windows.Forms.Label();
            this.costLabel = new System.Windows.Forms.Label();
            this.tipControl = new TipControl();
            this.costTextBox = new NumericTextBoxControl();
            ((System.ComponentModel.ISupportInitialize)(this.headerPictureBox)).BeginInit();
            this.SuspendLayout();
            // 
            // headerPictureBox
            // 
            this.headerPictureBox.Image = ((System.Drawing.Image)(resources.GetObject("headerPictureBox.Image")));
            this.headerPictureBox.Location = new System.Drawing.Point(16, 16);
            this.headerPictureBox.Name = "headerPictureBox";
            this.headerPictureBox.Size = new System.Drawing.Size(32, 32);
            this.headerPictureBox.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.headerPictureBox.TabIndex = 120;
            this.headerPictureBox.TabStop = false;
            // 
            // renewalDateLabel
            // 
            this.renewalDateLabel.AutoSize = true;
            this.renewalDateLabel.BackColor = System.Drawing.Color.Transparent;
            this.renewalDateLabel.Location = new System.Drawing.Point(65, 16);
            this.renewalDateLabel.Name = "renewalDateLabel";
            this.renewalDateLabel.Size = new System.Drawing.Size(96, 13);
            this.renewalDateLabel.TabIndex = 126;
            this.renewalDateLabel.Text = "Renew to Date:";
            // 
            // cancelButton
            // 
            this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cancelButton.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cancelButton.Location = new System.Drawing.Point(265, 222);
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
            this.OKButton.Location = new System.Drawing.Point(184, 222);
            this.OKButton.Name = "OKButton";
            this.OKButton.Size = new System.Drawing.Size(75, 25);
            this.OKButton.TabIndex = 2;
            this.OKButton.Text = "OK";
            this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
            // 
            // div1Box
            // 
            this.div1Box.Location = new System.Drawing.Point(-5, 210);
            this.div1Box.Name = "div1Box";
            this.div1Box.Size = new System.Drawing.Size(363, 4);
            this.div1Box.TabIndex = 129;
            this.div1Box.TabStop = false;
            // 
            // renewalDateTimePicker
            // 
            // 
            // renewalDateTimePicker.DropDownCalendar
            // 
            this.renewalDateTimePicker.DropDownCalendar.FirstMonth = new System.DateTime(2006, 12, 1, 0, 0, 0, 0);
            this.renewalDateTimePicker.DropDownCalendar.Name = "";
            this.renewalDateTimePicker.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            this.renewalDateTimePicker.Location = new System.Drawing.Point(65, 35);
            this.renewalDateTimePicker.MinDate = new System.DateTime(1900, 1, 1, 0, 0, 0, 0);
            this.renewalDateTimePicker.Name = "renewalDateTimePicker";
            this.renewalDateTimePicker.Nullable = true;
            this.renewalDateTimePicker.SecondIncrement = 3;
            this.renewalDateTimePicker.Size = new System.Drawing.Size(115, 21);
            this.renewalDateTimePicker.TabIndex = 0;
            this.renewalDateTimePicker.Value = new System.DateTime(2007, 8, 5, 0, 0, 0, 0);
            // 
            // fromDateLabel
            // 
            this.fromDateLabel.ForeColor = System.Drawing.SystemColors.Desktop;
            this.fromDateLabel.Location = new System.Drawing.Point(65, 65);
            this.fromDateLabel.Name = "fromDateLabel";
            this.fromDateLabel.Size = new System.Drawing.Size(275, 32);
            this.fromDateLabel.TabIndex = 131;
            this.fromDateLabel.Text = "[CURRENT MEMBERSHIP EXPIRY DATE]";
            // 
            // costLabel
            // 
            this.costLabel.AutoSize = true;
            this.costLabel.BackColor = System.Drawing.Color.Transparent;
            this.costLabel.Location = new System.Drawing.Point(65, 105);
            this.costLabel.Name = "costLabel";
            this.costLabel.Size = new System.Drawing.Size(38, 13);
            this.costLabel.TabIndex = 140;
            this.costLabel.Text = "Cost:";
            // 
            // tipControl
            // 
            this.tipControl.BackColor = System.Drawing.Color.Transparent;
            this.tipControl.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tipControl.Location = new System.Drawing.Point(68, 156);
            this.tipControl.Name = "tipControl";
            this.tipControl.Size = new System.Drawing.Size(272, 40);
            this.tipControl.TabIndex = 141;
            this.tipControl.TipText = "These values are determined by the user\'s memebership role.";
            // 
            // costTextBox
            // 
            this.costTextBox.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.costTextBox.BackColor = System.Drawing.Color.Transparent;
            this.costTextBox.Disabled = false;
            this.costTextBox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.costTextBox.Format = Janus.Windows.GridEX.NumericEditValueType.Dollar;
            this.costTextBox.IsDesigning = false;
            this.costTextBox.Location = new System.Drawing.Point(65, 121);
            this.costTextBox.Name = "costTextBox";
            this.costTextBox.Size = new System.Drawing.Size(115, 27);
            this.costTextBox.TabIndex = 1;
            // 
            // UserMembershipRenewalDetailForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(356, 255);
            this.Controls.Add(this.tipControl);
            this.Controls.Add(this.costTextBox);
            this.Controls.Add(this.costLabel);
            this.Controls.Add(this.fromDateLabel);
            this.Controls.Add(this.renewalDateTimePicker);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.OKButton);
            this.Controls.Add(this.div1Box);
            this.Controls.Add(this.renewalDateLabel);
            this.Controls.Add(this.headerPictureBox);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "UserMembershipRenewalDetailForm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "UserMembershipRenewalDetailForm";
            ((System.ComponentModel.ISupportInitialize)(this.headerPictureBox)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
