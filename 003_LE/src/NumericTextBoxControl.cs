/*
 * Wraps one Janus NumericEditBox in a user control and exposes its value type, its text and the
 * box itself. Setting Format stores the value type on the inner box and then calls SetFormat,
 * which picks the mask and decimal places for that type, so whole numbers show plain and decimal
 * amounts show two places. The Disabled flag blocks typing through the KeyDown handler, while
 * IsDesigning disables the inner box outright.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

/*=================================================
 *	CLASS: NumericTextBoxControl
=================================================*/
namespace LE
{
	public class NumericTextBoxControl : System.Windows.Forms.UserControl
	{
        private const string VALUE_INTMASK = "0";
        /// <summary>
        /// Format string used for Decimal values, so an amount of 5 is shown as 5.00.
        /// </summary>
        private const string VALUE_DECIMALMASK = "0.00";
        /// <summary>
        /// When true, every key press in the box is swallowed by textBox_KeyDown, yet the box stays
        /// enabled and focusable, unlike with IsDesigning.
        /// </summary>
        private bool disabled = false;
        private Janus.Windows.GridEX.EditControls.NumericEditBox textBox;
        #region Properties

        public bool IsDesigning
        {
            get
            {
                return isDesigning;
            }
            set
            {
                isDesigning = value;
                // The new state is applied at once: true disables the inner box and false enables
                // it again.
                toggleDesigningState();
            }
        }

        public bool Disabled
        {
            get { return disabled; }
            set { disabled = value; }
        }

        public Janus.Windows.GridEX.EditControls.NumericEditBox Control
        {
            get { return textBox; }
        }
         
        public Janus.Windows.GridEX.NumericEditValueType Format
        {
            get { return textBox.ValueType; }
            set
            {
                // The value type must be stored before SetFormat runs, because SetFormat branches
                // on textBox.ValueType.
                textBox.ValueType = value;  
                SetFormat();
            }
        }

        /// <summary>
        /// Hides the control's own Text, so callers read and write the inner box's text directly.
        /// </summary>
        public new string Text
        {
            get
            {
                return textBox.Text;
            }
            set
            {
                textBox.Text = value;
            }
        }

        #endregion
        private bool isDesigning = false;

		private System.ComponentModel.IContainer components = null;

        /*===========================================================
		 *  NumericTextBoxControl constructor
		===========================================================*/
		public NumericTextBoxControl()
		{
			InitializeComponent();
		}

        /*===========================================================
         *  textBox_KeyDown 
        ===========================================================*/
        private void textBox_KeyDown(object sender, 
             KeyEventArgs e)
        {
            // Setting SuppressKeyPress also stops the matching KeyPress, so no character reaches
            // the box.
            if (disabled)
                e.SuppressKeyPress = true;

        }
        /*===========================================================
        *  toggleDesigningState 
        ===========================================================*/
        public void toggleDesigningState()
        {
            if (isDesigning)
                textBox.Enabled = false;
            else
                textBox.Enabled = true;
        }
        /*=====================================================================
            FUNCTION:     SetFormat
            USED:             Perform data editing and formatting functions
        =======================================================================*/
        public void SetFormat()
        {
            // Only Int32 and Decimal are handled; any other value type leaves the mask, format
            // string and digits unchanged. The designer sets Int32 without calling this method, so
            // these settings take effect only once Format is set or SetFormat is called.
            if (textBox.ValueType ==    //if value is integer
                    Janus.Windows.GridEX.NumericEditValueType.Int32)
            {
                textBox.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.Numeric;
                textBox.FormatString = String.Empty;
                textBox.DecimalDigits = -1; //no decimal
            }

            else if (textBox.ValueType ==     //if value is decimal
                    Janus.Windows.GridEX.NumericEditValueType.Decimal)
            {
                textBox.FormatMask = Janus.Windows.GridEX.NumericEditFormatMask.FormatString;
                textBox.FormatString = VALUE_DECIMALMASK;
                textBox.DecimalDigits = 2;  //2 decimals
            }
        }

		/*===========================================================
		 *  Finalize resources
		===========================================================*/
		protected override void Dispose( bool disposing )
		{
			if( disposing )
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
            this.textBox = new Janus.Windows.GridEX.EditControls.NumericEditBox();
            this.SuspendLayout();
            // 
            // textBox
            // 
            this.textBox.AllowParentheses = Janus.Windows.GridEX.TriState.False;
            this.textBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.textBox.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.textBox.Location = new System.Drawing.Point(3, 3);
            this.textBox.Name = "textBox";
            this.textBox.NullBehavior = Janus.Windows.GridEX.NumericEditNullBehavior.EmptyString;
            this.textBox.Size = new System.Drawing.Size(56, 21);
            this.textBox.TabIndex = 1;
            this.textBox.TextAlignment = Janus.Windows.GridEX.TextAlignment.Far;
            this.textBox.ValueType = Janus.Windows.GridEX.NumericEditValueType.Int32;
            this.textBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBox_KeyDown);
            // 
            // NumericTextBoxControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.textBox);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "NumericTextBoxControl";
            this.Size = new System.Drawing.Size(62, 27);
            this.ResumeLayout(false);
            this.PerformLayout();

		}
		#endregion
	}
}
