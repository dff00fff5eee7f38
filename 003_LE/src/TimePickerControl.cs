/*
 * Lets the user enter a duration in three numeric boxes for hours, minutes and seconds, and
 * exposes it as one integer, Ordinal. Reading Ordinal packs the boxes into the form 1HHHMMSS, and
 * writing it unpacks the digits back into the boxes. Up and Down keys step a box by one and undo
 * the step when the new text fails validation. Delete clears a box, and leaving a box clears it if
 * its text is invalid. While IsDesigning is set, the boxes are switched off and data binding is
 * suspended.
 */
using System;
using Janus.Windows.EditControls;
using Janus.Windows.GridEX;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;

namespace LE
{
	/// <summary>
	/// A user control whose three NumericEditBox fields are created, and wired to the key and leave
	/// handlers below, in InitializeComponent.
	/// </summary>
	public class TimePickerControl : System.Windows.Forms.UserControl
	{
        /// <summary>
        /// Selects which of the three boxes IncrementSection and Validate work on.
        /// </summary>
        public enum TimeSection
        {
            Hour = 0,
            Minute = 1,
            Second = 2
        };

	    #region Private Member Variables

        /// <summary>
        /// Step applied by one Up key press; Down applies its negative.
        /// </summary>
        private const int VALUE_INCREMENTDELTA = 1;

	    /// <summary> 
	    /// Required designer variable.
	    /// </summary>
	    private System.ComponentModel.IContainer components = null;
        private Janus.Windows.GridEX.EditControls.NumericEditBox minutesTextBox;
        private Janus.Windows.GridEX.EditControls.NumericEditBox hoursTextBox;
        private Janus.Windows.GridEX.EditControls.NumericEditBox secondsTextBox;
        private System.Windows.Forms.Label div1label;
        private System.Windows.Forms.Label div2label;
        private bool isDesigning = false;
        /// <summary>
        /// Only read by the shared KeyDown handler to block typing; the boxes themselves stay
        /// enabled.
        /// </summary>
        private bool disabled;
        /// <summary>
        /// Holds the packed 1HHHMMSS value; -1 means no value has been set.
        /// </summary>
        private int ordinal;
        /// <summary>
        /// Holds the same number as ordinal after each read of Ordinal, or null before the first
        /// read.
        /// </summary>
        private Nullable<int> time;

	    #endregion
		
		#region Construction/Destruction

		public TimePickerControl()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();

            //initialize the internal state variables
            Initialize();

		}
		
		protected override void Dispose( bool disposing )
		{
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
		
		#endregion
		
		#region Public Properties

        /// <summary>
        /// Setting this applies the new state to the boxes at once through toggleDesigningState.
        /// </summary>
        public bool IsDesigning
        {
            get { return isDesigning; }
            set
            {
                isDesigning = value;
                toggleDesigningState();
            }
        }

        public bool Disabled
        {
            get { return disabled; }
            set { disabled = value; }
        }

        public int Ordinal
        {
            get 
            { 
                // Ordinal is recomputed from the boxes on every read, so typed changes are
                // returned without any explicit commit, and an empty or all-zero entry reads as 0.
                UpdateFromControls();
                return ordinal; 
            }
            set 
            {
                // Assigning -1 is ignored and leaves the boxes as they are, so -1 can stand for no
                // value without clearing the entry.
                if (value != -1)
                {
                    if (value.ToString() == String.Empty)
                    {
                        ArgumentOutOfRangeException e = Log.ArgumentOutOfRangeException(this.GetType(), System.Reflection.MethodBase.GetCurrentMethod(),
                        String.Format("Property '{0}' set with invalid value.", "Ordinal"));
                        throw e;
                    }

                    ordinal = value;
                    UpdateControlsFromOrdinal();   
                }
            }
        }

        #endregion

        #region Private Methods

        private void Initialize()
        {
            // The separator labels take the current culture's time separator instead of the fixed
            // colon set in the designer.
            div1label.Text = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.TimeSeparator;
            div2label.Text = System.Globalization.CultureInfo.CurrentCulture.DateTimeFormat.TimeSeparator;

            // Clears the designer's default text of 0, so a new control starts blank.
            hoursTextBox.Text   = "";
            minutesTextBox.Text = "";
            secondsTextBox.Text = "";

            ordinal = -1;
            time    = null;
        }

        /// <summary>
        /// Update internal time from the hour, minute & second text box contents
        /// </summary>
        private void UpdateFromControls()
        {
            time = GetTimeFromControls();
            // Keeps time and ordinal equal; a blank entry sets both to 0.
            ordinal = Convert.ToInt32(time);
        }

        /// <summary>
        /// Update the hour, minute & second text boxes from the ordinal
        /// </summary>
        private void UpdateControlsFromOrdinal()
        {
            // Worked example: 10010530 splits into hours "001", minutes "05" and seconds "30". The
            // hours are the three digits after the leading 1, and minutes and seconds are the last
            // four digits taken in pairs.
            string s = ordinal.ToString();

            hoursTextBox.Text   = "";
            minutesTextBox.Text = "";
            secondsTextBox.Text = "";

            // A one-digit value leaves all three boxes empty, and a two-digit value goes into the
            // minutes box alone.
            if (s.Length > 1)
            {
                if (s.Length == 2)
                    minutesTextBox.Text = s;
                else
                {
                    hoursTextBox.Text   = s.Substring(1, 3);
                    minutesTextBox.Text = s.Substring(s.Length - 4, 2);
                    secondsTextBox.Text = s.Substring(s.Length - 2, 2);
                }
            }
        }

        private int GetTimeFromControls()
        {
            // Returns 0 when no box holds a valid value, when all boxes are empty, or when the
            // parts sum to zero, so a cleared entry reads as 0 rather than as a packed value.
            if (!IsHoursValid() && !IsMinutesValid() && !IsSecondsValid())
                return 0;

            if (hoursTextBox.Text == String.Empty && minutesTextBox.Text == String.Empty && secondsTextBox.Text == String.Empty)
                return 0;

            if ((Math.Max(GetHours(), 0) + Math.Max(GetMinutes(), 0) + Math.Max(GetSeconds(), 0)) == 0)
                return 0;

            //ordinal format: 1HHHMMSS
            string s = "1";
            // The leading 1 keeps leading zeros inside the number. For example, 1 hour, 5 minutes
            // and 30 seconds give "1" + "001" + "05" + "30" = 10010530, and a part that fails its
            // check becomes zero digits. With three hour digits, the largest result, 19995959,
            // fits in an int.
            if (IsHoursValid())
                s += String.Format("{0:000}", GetHours());
            else
                s += "000";

            if (IsMinutesValid())
            {
                if(GetMinutes() > 0)
                    s += String.Format("{0:00}", GetMinutes());
                else
                    s += "00";
            }
            else
                s += "00";

            if (IsSecondsValid())
            {
                if (GetSeconds() > 0)
                    s += String.Format("{0:00}", GetSeconds());
                else
                    s += "00";
            }
            else
                s += "00";

            return Convert.ToInt32(s);
        }

        /// <summary>
        /// Each getter returns -1 for a box whose text fails its Helper check, so callers can tell
        /// an unusable box from a real 0.
        /// </summary>
        private int GetHours()
        {
            if (!IsHoursValid()) return -1;

            return Convert.ToInt32(hoursTextBox.Text);
        }

        private int GetMinutes()
        {
            if (!IsMinutesValid()) return -1;

            return Convert.ToInt32(minutesTextBox.Text);
        }

        private int GetSeconds()
        {
            if (!IsSecondsValid()) return -1;

            return Convert.ToInt32(secondsTextBox.Text);
        }

        private bool IsHoursValid()
        {
            return Helper.IsHoursValid(hoursTextBox.Text);
        }

        private bool IsMinutesValid()
        {
            return Helper.IsMinutesValid(minutesTextBox.Text);
        }

        private bool IsSecondsValid()
        {
            return Helper.IsSecondsValid(secondsTextBox.Text);
        }

        private void IncrementSection(TimeSection section, int delta)
        {
            if (section == TimeSection.Hour)
            {
                // A box that is empty or invalid is left unchanged, because its getter returns -1.
                int currentHoursValue = GetHours();
                if (currentHoursValue != -1)
                {
                    // The stepped value is written first and then checked by the Helper rule. If
                    // the check fails, the old value is put back, so repeated presses stop at the
                    // edge of the allowed range instead of wrapping.
                    currentHoursValue += delta;
                    hoursTextBox.Text = currentHoursValue.ToString();

                    if (!IsHoursValid())
                    {
                        currentHoursValue -= delta;
                        hoursTextBox.Text = currentHoursValue.ToString();
                    }
                }
            }

            if (section == TimeSection.Minute)
            {
                int currentMinutesValue = GetMinutes();
                if (currentMinutesValue != -1)
                {
                    currentMinutesValue += delta;
                    minutesTextBox.Text = currentMinutesValue.ToString();

                    if (!IsMinutesValid())
                    {
                        currentMinutesValue -= delta;
                        minutesTextBox.Text = currentMinutesValue.ToString();
                    }
                }
            }

            if (section == TimeSection.Second)
            {
                int currentSecondsValue = GetSeconds();
                if (currentSecondsValue != -1)
                {
                    currentSecondsValue += delta;
                    secondsTextBox.Text = currentSecondsValue.ToString();

                    if (!IsSecondsValid())
                    {
                        currentSecondsValue -= delta;
                        secondsTextBox.Text = currentSecondsValue.ToString();
                    }
                }
            }
        }

        /// <summary>
        /// Individual section validation of the current grouping of hour/min/second 
        /// text box's content
        /// </summary>
        /// <param name="validatingSection">validate text box & value corresponding to this section</param>
        private bool Validate(TimeSection validatingSection)
        {
            if (validatingSection == TimeSection.Hour)
            {
                // Leaving a box with text that fails its Helper check clears it, so the box shows
                // blank instead of the rejected value.
                if (!IsHoursValid())
                    hoursTextBox.Text = String.Empty;

                return false;
            }

            if (validatingSection == TimeSection.Minute)
            {
                if (!IsMinutesValid())
                    minutesTextBox.Text = String.Empty;

                return false;
            }

            if (validatingSection == TimeSection.Second)
            {
                if (!IsSecondsValid())
                    secondsTextBox.Text = String.Empty;

                return false;
            }

            return true;
        }

        public void toggleDesigningState()
        {
            // Designing mode disables all three boxes and suspends data binding on the control;
            // turning it off enables them again and resumes binding.
            if (isDesigning)
            {
                hoursTextBox.Enabled = false;
                minutesTextBox.Enabled = false;
                secondsTextBox.Enabled = false;

                UI.SuspendBinding(this);
            }
            else
            {
                hoursTextBox.Enabled = true;
                minutesTextBox.Enabled = true;
                secondsTextBox.Enabled = true;

                UI.ResumeBinding(this);
            }
        }

        #endregion

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
	    private void InitializeComponent()
        {
            this.minutesTextBox = new Janus.Windows.GridEX.EditControls.NumericEditBox();
            this.hoursTextBox = new Janus.Windows.GridEX.EditControls.NumericEditBox();
            this.secondsTextBox = new Janus.Windows.GridEX.EditControls.NumericEditBox();
            this.div1label = new System.Windows.Forms.Label();
            this.div2label = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // minutesTextBox
            // 
            this.minutesTextBox.Location = new System.Drawing.Point(42, 3);
            this.minutesTextBox.MaxLength = 2;
            this.minutesTextBox.Name = "minutesTextBox";
            this.minutesTextBox.NullBehavior = Janus.Windows.GridEX.NumericEditNullBehavior.AssignEmptyString;
            this.minutesTextBox.Size = new System.Drawing.Size(24, 21);
            this.minutesTextBox.TabIndex = 3;
            this.minutesTextBox.Text = "0";
            this.minutesTextBox.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.minutesTextBox.ValueType = Janus.Windows.GridEX.NumericEditValueType.Integer;
            this.minutesTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.minutesTextBox_KeyUp);
            this.minutesTextBox.Leave += new System.EventHandler(this.minutesTextBox_Leave);
            this.minutesTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.hoursTextBox_KeyDown);
            // 
            // hoursTextBox
            // 
            this.hoursTextBox.Location = new System.Drawing.Point(3, 3);
            this.hoursTextBox.MaxLength = 3;
            this.hoursTextBox.Name = "hoursTextBox";
            this.hoursTextBox.NullBehavior = Janus.Windows.GridEX.NumericEditNullBehavior.AssignEmptyString;
            this.hoursTextBox.Size = new System.Drawing.Size(28, 21);
            this.hoursTextBox.TabIndex = 2;
            this.hoursTextBox.Text = "0";
            this.hoursTextBox.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.hoursTextBox.ValueType = Janus.Windows.GridEX.NumericEditValueType.Integer;
            this.hoursTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.hoursTextBox_KeyUp);
            this.hoursTextBox.Leave += new System.EventHandler(this.hoursTextBox_Leave);
            this.hoursTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.hoursTextBox_KeyDown);
            // 
            // secondsTextBox
            // 
            this.secondsTextBox.Location = new System.Drawing.Point(76, 3);
            this.secondsTextBox.MaxLength = 2;
            this.secondsTextBox.Name = "secondsTextBox";
            this.secondsTextBox.NullBehavior = Janus.Windows.GridEX.NumericEditNullBehavior.AssignEmptyString;
            this.secondsTextBox.Size = new System.Drawing.Size(24, 21);
            this.secondsTextBox.TabIndex = 4;
            this.secondsTextBox.Text = "0";
            this.secondsTextBox.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.secondsTextBox.ValueType = Janus.Windows.GridEX.NumericEditValueType.Integer;
            this.secondsTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.secondsTextBox_KeyUp);
            this.secondsTextBox.Leave += new System.EventHandler(this.secondsTextBox_Leave);
            this.secondsTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.hoursTextBox_KeyDown);
            // 
            // div1label
            // 
            this.div1label.Location = new System.Drawing.Point(31, 5);
            this.div1label.Name = "div1label";
            this.div1label.Size = new System.Drawing.Size(8, 13);
            this.div1label.TabIndex = 5;
            this.div1label.Text = ":";
            // 
            // div2label
            // 
            this.div2label.Location = new System.Drawing.Point(66, 6);
            this.div2label.Name = "div2label";
            this.div2label.Size = new System.Drawing.Size(8, 13);
            this.div2label.TabIndex = 6;
            this.div2label.Text = ":";
            // 
            // TimePickerControl
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.div2label);
            this.Controls.Add(this.div1label);
            this.Controls.Add(this.secondsTextBox);
            this.Controls.Add(this.minutesTextBox);
            this.Controls.Add(this.hoursTextBox);
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Name = "TimePickerControl";
            this.Size = new System.Drawing.Size(103, 27);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

		#endregion

        #region Event handlers

        /// <summary>
        /// Suppresses key input while the control is disabled.
        /// </summary>
        private void hoursTextBox_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // This handler is wired to the KeyDown event of all three boxes, so Disabled blocks
            // typing in each of them.
            if (disabled)
                e.SuppressKeyPress = true;
        }

        private void hoursTextBox_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Up and Down step the hour box through IncrementSection, and Delete empties it;
            // acting on KeyUp means each press steps once after the key is released.
            if (e.KeyCode == Keys.Up)
                IncrementSection(TimeSection.Hour, VALUE_INCREMENTDELTA);

            if (e.KeyCode == Keys.Down)
                IncrementSection(TimeSection.Hour, (VALUE_INCREMENTDELTA * -1));

            if (e.KeyCode == Keys.Delete)
                hoursTextBox.Text = String.Empty;

        }

        private void hoursTextBox_Leave(object sender, System.EventArgs e)
        {
            // Validation runs on Leave rather than while typing, so partial text is only cleared
            // once focus moves to another control.
            Validate(TimeSection.Hour);
        }
        
        private void minutesTextBox_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Same key handling as the hour box, applied to minutes.
            if (e.KeyCode == Keys.Up)
                IncrementSection(TimeSection.Minute, VALUE_INCREMENTDELTA);

            if (e.KeyCode == Keys.Down)
                IncrementSection(TimeSection.Minute, (VALUE_INCREMENTDELTA * -1));

            if (e.KeyCode == Keys.Delete)
                minutesTextBox.Text = String.Empty;

        }

        private void minutesTextBox_Leave(object sender, System.EventArgs e)
        {
            // Clears the minutes box on Leave if its text fails validation.
            Validate(TimeSection.Minute);
        }
        
        private void secondsTextBox_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
        {
            // Same key handling as the hour box, applied to seconds.
            if (e.KeyCode == Keys.Up)
                IncrementSection(TimeSection.Second, VALUE_INCREMENTDELTA);

            if (e.KeyCode == Keys.Down)
                IncrementSection(TimeSection.Second, (VALUE_INCREMENTDELTA * -1));

            if (e.KeyCode == Keys.Delete)
                secondsTextBox.Text = String.Empty;

        }

        private void secondsTextBox_Leave(object sender, System.EventArgs e)
        {
            // Clears the seconds box on Leave if its text fails validation.
            Validate(TimeSection.Second);
        }
        #endregion
    }
}
