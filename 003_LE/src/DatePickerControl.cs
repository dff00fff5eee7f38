/*
 * Collects a year, an optional month and an optional day in three numeric boxes, plus a circa
 * check box and a drop-down calendar. The first two boxes follow the current culture's short date
 * order and the year box is always third. Up and Down keys step a section within its valid range,
 * and two typed digits move focus on. Leaving a box blanks any section that no longer validates.
 * The Ordinal property packs the boxes into one nine-digit number of the form yyyyMMddC and
 * unpacks such a number back into them, rebuilding the cached fields from the boxes on every read.
 */
namespace LE
{
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using System.Reflection;
    using System.Windows.Forms;
    using Janus.Windows.GridEX;
    using Janus.Windows.GridEX.EditControls;

    /// <summary>
    /// The control can be locked in two ways. Disabled keeps the text boxes enabled and only
    /// swallows their key presses, while IsDesigning disables the boxes and the calendar outright
    /// and suspends data binding.
    /// </summary>
    public class DatePickerControl : UserControl
    {
        private CheckBox circaCheckBox;
        private Janus.Windows.CalendarCombo.CalendarCombo calendarCombo;
        private IContainer components = null;
        private bool disabled;
        private NumericEditBox firstSectionTextBox;
        private bool isDesigning = false;
        /// <summary>
        /// Last date taken from the calendar or built by UpdateFromControls; null when no valid
        /// year is entered. UpdateControlsFromDate casts it without a null check, so it must be
        /// assigned before that call.
        /// </summary>
        private Nullable<DateTime> date;
        /// <summary>
        /// Packed value yyyyMMddC. It is -1 after Initialize and 0 once a read finds no valid year;
        /// otherwise it has nine digits, such as 197503001 for March 1975 marked circa.
        /// </summary>
        private int ordinal;
        private NumericEditBox secondSectionTextBox;
        private ToolTip toolTip;
        private const int VALUE_INCREMENTDELTA = 1;
        /// <summary>
        /// Which of Day or Month the first box holds, set from the culture pattern in Initialize.
        /// GetDayControl and GetMonthControl route every read and write through these two fields.
        /// </summary>
        private Constants.DateSection typeOfFirstSection;
        private Constants.DateSection typeOfSecondSection;
        private NumericEditBox yearSectionTextBox;

        public DatePickerControl()
        {
            // InitializeComponent must run first because Initialize writes to the child boxes it
            // creates.
            this.InitializeComponent();
            this.Initialize();
        }

        private void calendarCombo_Enter(object sender, EventArgs e)
        {
            // Refreshes the cache so the calendar opens on what the user typed. A missing month or
            // day falls back to 1, and with no valid year the calendar shows today.
            this.UpdateFromControls();
            Nullable<DateTime> partialDateFromControls = this.GetPartialDateFromControls();
            if (partialDateFromControls.HasValue)
            {
                // The nullable value is formatted with the current culture and parsed back with
                // the same culture.
                this.calendarCombo.Value = DateTime.Parse(partialDateFromControls.ToString());
            }
            else
            {
                this.calendarCombo.Value = DateTime.Today;
            }
        }

        private void calendarCombo_TodayButtonClick(object sender, EventArgs e)
        {
            // Forwards to the value-changed handler so that picking today fills the boxes the same
            // way as picking a day; the circa flag is left as it is.
            this.calendarCombo_ValueChanged(this, null);
        }

        private void calendarCombo_ValueChanged(object sender, EventArgs e)
        {
            // Copies the picked date and writes its day, month and year into whichever boxes hold
            // them, so a full date results even if only a year had been typed.
            this.date = this.calendarCombo.Value;
            this.UpdateControlsFromDate();
        }

        private void ClearCircaFlag()
        {
            this.circaCheckBox.Checked = false;
        }

        private void ClearFirstSection()
        {
            this.firstSectionTextBox.Text = string.Empty;
        }

        private void ClearSecondSection()
        {
            this.secondSectionTextBox.Text = string.Empty;
        }

        private void ClearYearSection()
        {
            this.yearSectionTextBox.Text = string.Empty;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private NumericEditBox GetDayControl()
        {
            // Returns null when neither section type is Day.
            NumericEditBox firstSectionTextBox = null;
            if (this.typeOfFirstSection == Constants.DateSection.Day)
            {
                firstSectionTextBox = this.firstSectionTextBox;
            }
            else if (this.typeOfSecondSection == Constants.DateSection.Day)
            {
                firstSectionTextBox = this.secondSectionTextBox;
            }
            return firstSectionTextBox;
        }

        private int GetDay()
        {
            NumericEditBox dayControl = this.GetDayControl();
            // Blank and unparseable text both yield -1, the sentinel every getter here uses for a
            // missing part.
            if (dayControl.Text.Trim() == string.Empty)
            {
                return -1;
            }
            try
            {
                return Convert.ToInt32(dayControl.Text);
            }
            catch
            {
                return -1;
            }

        }

        private NumericEditBox GetMonthControl()
        {
            NumericEditBox firstSectionTextBox = null;
            if (this.typeOfFirstSection == Constants.DateSection.Month)
            {
                firstSectionTextBox = this.firstSectionTextBox;
            }
            else if (this.typeOfSecondSection == Constants.DateSection.Month)
            {
                firstSectionTextBox = this.secondSectionTextBox;
            }
            return firstSectionTextBox;
        }

        private int GetMonth()
        {
            // Text is parsed only after IsMonthValid accepts it, so -1 means blank or out of
            // range.
            if (!this.IsMonthValid())
            {
                return -1;
            }
            NumericEditBox monthControl = this.GetMonthControl();

            return Convert.ToInt32(monthControl.Text);
        }

        /// <summary>
        /// Tries the most complete date first, then falls back to the first of the month or the
        /// first of January. For example, year 1975, month 3 and a blank day give 1 March 1975, and
        /// a missing or out-of-range year gives null.
        /// </summary>
        public Nullable<DateTime> GetPartialDateFromControls()
        {
            if ((this.IsYearValid() && this.IsMonthValid()) && this.IsDayValid())
            {
                return new DateTime?(new DateTime(this.GetYear(), this.GetMonth(), this.GetDay()));
            }
            if (this.IsYearValid() && this.IsMonthValid())
            {
                return new DateTime?(new DateTime(this.GetYear(), this.GetMonth(), 1));
            }
            if (this.IsYearValid())
            {
                return new DateTime?(new DateTime(this.GetYear(), 1, 1));
            }
            return null;

        }

        private int GetYear()
        {
            if (!this.IsYearValid())
            {
                return -1;
            }
            // Parsed only after IsYearValid confirms the value lies in 1000 through 9999.
            return Convert.ToInt32(this.yearSectionTextBox.Text);
        }

        /// <summary>
        /// Each branch reads the current value, applies delta and writes the result back. If the
        /// result fails its validity check, the old value is written again, so stepping stops at
        /// the ends of the range instead of wrapping. For example, Up on day 31 in a 31-day month
        /// gives 32, which fails IsDayValid and reverts to 31.
        /// </summary>
        private void IncrementSection(Constants.DateSection section, int delta)
        {
            if (section == Constants.DateSection.Day)
            {
                int day = this.GetDay();
                if (this.IsMonthValid() && this.IsYearValid())
                {
                    // A blank day becomes 1 once month and year are valid. Because day was already
                    // read as -1, the first key press only seeds the box and the next press steps
                    // it.
                    if (this.GetDayControl().Text == string.Empty)
                    {
                        this.GetDayControl().Text = 1.ToString();
                    }
                }

                if (day != -1)
                {
                    day += delta;
                    this.GetDayControl().Text = day.ToString();
                    if (!IsDayValid())
                    {
                        day -= delta;
                        this.GetDayControl().Text = day.ToString();
                    }
                }
            }

            if (section == Constants.DateSection.Month)
            {
                int month = this.GetMonth();
                // A blank month is seeded with 1, the lowest value IsMonthValid accepts, and
                // Down from 1 reverts because 0 fails.
                if (month == -1)
                {
                    if (this.GetMonthControl().Text == string.Empty) this.GetMonthControl().Text = 1.ToString();
                }
                if (month != -1)
                {
                    month += delta;
                    this.GetMonthControl().Text = month.ToString();

                    if (!IsMonthValid())
                    {
                        month -= delta;
                        this.GetMonthControl().Text = month.ToString();
                    }
                }
            }

            if (section == Constants.DateSection.Year)
            {
                int year = this.GetYear();
                // A blank year is seeded with 1000, the lowest value IsYearValid accepts.
                // Non-blank text below 1000 makes GetYear return -1 and is left untouched.
                if (year == -1)
                {
                    if (this.yearSectionTextBox.Text == string.Empty) this.yearSectionTextBox.Text = Constants.VALUE_MINYEAR.ToString();
                }
                if (year != -1)
                {
                    year += delta;

                    this.yearSectionTextBox.Text = year.ToString();
                    if (!IsYearValid())
                    {
                        year -= delta;
                        this.yearSectionTextBox.Text = year.ToString();
                    }
                }
            }
        }

        private void Initialize()
        {
            this.typeOfFirstSection = Constants.DateSection.Blank;
            this.typeOfSecondSection = Constants.DateSection.Blank;
            // The short date pattern is split on the culture's separator, and only the first two
            // parts go to Helper.ParseDateElement; for example, M/d/yyyy splits into M, d and
            // yyyy, and yyyy is not used. A leading year part is skipped.
            string dateSeparator = CultureInfo.CurrentCulture.DateTimeFormat.DateSeparator;
            char[] separator = dateSeparator.ToCharArray();
            string[] strArray = CultureInfo.CurrentCulture.DateTimeFormat.ShortDatePattern.Split(separator);
            int firstIndex = 0;
            Constants.DateSection leadingSection = Helper.ParseDateElement(strArray[0]);
            if (leadingSection != Constants.DateSection.Day && leadingSection != Constants.DateSection.Month) firstIndex = 1;
            this.typeOfFirstSection = Helper.ParseDateElement(strArray[firstIndex]);
            this.typeOfSecondSection = Helper.ParseDateElement(strArray[firstIndex + 1]);
            this.firstSectionTextBox.Text = "";
            this.secondSectionTextBox.Text = "";
            this.yearSectionTextBox.Text = "";
            this.ClearCircaFlag();
            this.circaCheckBox.Checked = false;
            // -1 marks an ordinal that was never set; the Ordinal getter replaces it on the first
            // read.
            this.ordinal = -1;
            this.date = null;
        }

        /// <summary>
        /// Besides layout, this sets up what the handlers rely on. The day and month boxes hold at
        /// most two digits and the year box four, which is why the key-up handlers test for the
        /// caret at position 2. All three boxes share one KeyDown handler that honours Disabled,
        /// and tabbing skips the calendar because its TabStop is off.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            this.calendarCombo = new Janus.Windows.CalendarCombo.CalendarCombo();
            this.firstSectionTextBox = new Janus.Windows.GridEX.EditControls.NumericEditBox();
            this.secondSectionTextBox = new Janus.Windows.GridEX.EditControls.NumericEditBox();
            this.yearSectionTextBox = new Janus.Windows.GridEX.EditControls.NumericEditBox();
            this.circaCheckBox = new System.Windows.Forms.CheckBox();
            this.toolTip = new System.Windows.Forms.ToolTip(this.components);
            this.SuspendLayout();
            //
            // calendarCombo
            //
            this.calendarCombo.DropDownCalendar.FirstMonth = new System.DateTime(2006, 12, 1, 0, 0, 0, 0);
            this.calendarCombo.DropDownCalendar.Name = "";
            this.calendarCombo.DropDownCalendar.VisualStyle = Janus.Windows.CalendarCombo.VisualStyle.Office2003;
            this.calendarCombo.Location = new System.Drawing.Point(90, 3);
            this.calendarCombo.Name = "calendarCombo";
            this.calendarCombo.Size = new System.Drawing.Size(18, 21);
            this.calendarCombo.TabIndex = 5;
            this.calendarCombo.TabStop = false;
            this.calendarCombo.Value = new System.DateTime(1968, 2, 21, 0, 0, 0, 0);
            this.calendarCombo.Enter += new System.EventHandler(this.calendarCombo_Enter);
            this.calendarCombo.ValueChanged += new System.EventHandler(this.calendarCombo_ValueChanged);
            this.calendarCombo.TodayButtonClick += new System.EventHandler(this.calendarCombo_TodayButtonClick);
            //
            // firstSectionTextBox
            //
            this.firstSectionTextBox.Location = new System.Drawing.Point(3, 3);
            this.firstSectionTextBox.MaxLength = 2;
            this.firstSectionTextBox.Name = "firstSectionTextBox";
            this.firstSectionTextBox.NullBehavior = Janus.Windows.GridEX.NumericEditNullBehavior.TreatAsBlank;
            this.firstSectionTextBox.Size = new System.Drawing.Size(24, 21);
            this.firstSectionTextBox.TabIndex = 0;
            this.firstSectionTextBox.Text = "0";
            this.firstSectionTextBox.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.firstSectionTextBox.ValueType = Janus.Windows.GridEX.NumericEditValueType.Byte;
            this.firstSectionTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.firstSectionTextBox_KeyUp);
            this.firstSectionTextBox.Leave += new System.EventHandler(this.firstSectionTextBox_Leave);
            this.firstSectionTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.firstSectionTextBox_KeyDown);
            //
            // secondSectionTextBox
            //
            this.secondSectionTextBox.Location = new System.Drawing.Point(28, 3);
            this.secondSectionTextBox.MaxLength = 2;
            this.secondSectionTextBox.Name = "secondSectionTextBox";
            this.secondSectionTextBox.NullBehavior = Janus.Windows.GridEX.NumericEditNullBehavior.TreatAsBlank;
            this.secondSectionTextBox.Size = new System.Drawing.Size(24, 21);
            this.secondSectionTextBox.TabIndex = 1;
            this.secondSectionTextBox.Text = "0";
            this.secondSectionTextBox.TextAlignment = Janus.Windows.GridEX.TextAlignment.Center;
            this.secondSectionTextBox.ValueType = Janus.Windows.GridEX.NumericEditValueType.Byte;
            this.secondSectionTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.secondSectionTextBox_KeyUp);
            this.secondSectionTextBox.Leave += new System.EventHandler(this.secondSectionTextBox_Leave);
            this.secondSectionTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.firstSectionTextBox_KeyDown);
            //
            // yearSectionTextBox
            //
            this.yearSectionTextBox.FormatString = "0000";
            this.yearSectionTextBox.Location = new System.Drawing.Point(53, 3);
            this.yearSectionTextBox.MaxLength = 4;
            this.yearSectionTextBox.Name = "yearSectionTextBox";
            this.yearSectionTextBox.NullBehavior = Janus.Windows.GridEX.NumericEditNullBehavior.TreatAsBlank;
            this.yearSectionTextBox.Size = new System.Drawing.Size(36, 21);
            this.yearSectionTextBox.TabIndex = 2;
            this.yearSectionTextBox.Text = "0000";
            this.yearSectionTextBox.TextAlignment = Janus.Windows.GridEX.TextAlignment.Near;
            this.yearSectionTextBox.ValueType = Janus.Windows.GridEX.NumericEditValueType.Int32;
            this.yearSectionTextBox.KeyUp += new System.Windows.Forms.KeyEventHandler(this.yearSectionTextBox_KeyUp);
            this.yearSectionTextBox.Leave += new System.EventHandler(this.yearSectionTextBox_Leave);
            this.yearSectionTextBox.KeyDown += new System.Windows.Forms.KeyEventHandler(this.firstSectionTextBox_KeyDown);
            //
            // circaCheckBox
            //
            this.circaCheckBox.AutoSize = true;
            this.circaCheckBox.Location = new System.Drawing.Point(115, 7);
            this.circaCheckBox.Name = "circaCheckBox";
            this.circaCheckBox.Size = new System.Drawing.Size(15, 14);
            this.circaCheckBox.TabIndex = 6;
            this.toolTip.SetToolTip(this.circaCheckBox, "Circa?");
            this.circaCheckBox.UseVisualStyleBackColor = true;
            //
            // DatePickerControl
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.Transparent;
            this.Controls.Add(this.circaCheckBox);
            this.Controls.Add(this.yearSectionTextBox);
            this.Controls.Add(this.secondSectionTextBox);
            this.Controls.Add(this.firstSectionTextBox);
            this.Controls.Add(this.calendarCombo);
            this.DoubleBuffered = true;
            this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(204)));
            this.Name = "DatePickerControl";
            this.Size = new System.Drawing.Size(135, 27);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private void firstSectionTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Suppressing the key press keeps typed characters out of the box while Disabled is
            // set, even though the box itself stays enabled.
            if (disabled) e.SuppressKeyPress = true;
        }

        private void firstSectionTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            // Up and Down step whichever section kind this box holds, and Delete blanks it.
            if (e.KeyCode == Keys.Up) IncrementSection(typeOfFirstSection, 1);
            if (e.KeyCode == Keys.Down) IncrementSection(typeOfFirstSection, -1);
            if (e.KeyCode == Keys.Delete) ClearFirstSection();

            // With MaxLength 2, a caret at position 2 means two digits were typed, and focus moves
            // on only if that section is valid. Because IsDayValid needs a valid month and year, a
            // day box placed before the month does not auto-advance until those are filled.
            if (firstSectionTextBox.SelectionStart == 2)
            {
                bool moveFocus = true;
                if (typeOfFirstSection == Constants.DateSection.Day)
                {
                    if (!IsDayValid()) moveFocus = false;
                }
                if (typeOfFirstSection == Constants.DateSection.Month)
                {
                    if (!IsMonthValid()) moveFocus = false;
                }
                if (moveFocus) secondSectionTextBox.Focus();
            }
        }

        private void firstSectionTextBox_Leave(object sender, EventArgs e)
        {
            // Leaving the box runs Validate, which checks the year first and blanks the first
            // failing section.
            Validate(typeOfFirstSection);
        }

        /// <summary>
        /// Follows isDesigning. While designing, the three boxes and the calendar are disabled and
        /// binding is suspended through UI.SuspendBinding; otherwise both are restored. The circa
        /// box is not changed here.
        /// </summary>
        public void toggleDesigningState()
        {
            if (isDesigning)
            {
                this.firstSectionTextBox.Enabled = false;
                this.secondSectionTextBox.Enabled = false;
                this.yearSectionTextBox.Enabled = false;
                this.calendarCombo.Enabled = false;
                UI.SuspendBinding(this);
            }
            else
            {
                this.firstSectionTextBox.Enabled = true;
                this.secondSectionTextBox.Enabled = true;
                this.yearSectionTextBox.Enabled = true;
                this.calendarCombo.Enabled = true;
                UI.ResumeBinding(this);
            }
        }

        private void secondSectionTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up) IncrementSection(typeOfSecondSection, 1);
            if (e.KeyCode == Keys.Down) IncrementSection(typeOfSecondSection, -1);
            if (e.KeyCode == Keys.Delete) ClearSecondSection();

            // Same auto-advance rule as the first box, moving on to the year box.
            if (secondSectionTextBox.SelectionStart == 2)
            {
                bool moveFocus = true;
                if (typeOfSecondSection == Constants.DateSection.Day)
                {
                    if (!IsDayValid()) moveFocus = false;
                }
                if (typeOfSecondSection == Constants.DateSection.Month)
                {
                    if (!IsMonthValid()) moveFocus = false;
                }
                if (moveFocus) yearSectionTextBox.Focus();
            }
        }

        private void secondSectionTextBox_Leave(object sender, EventArgs e)
        {
            Validate(typeOfSecondSection);
        }

        /// <summary>
        /// Builds the ordinal as text: a four-digit year, a two-digit month or 00, a two-digit day
        /// or 00 when the day is blank or invalid, then 1 or 0 for circa. For example, 21 February
        /// 1968 without circa gives 196802210. With no valid year, date becomes null and ordinal
        /// becomes 0.
        /// </summary>
        private void UpdateFromControls()
        {
            if (!this.IsYearValid())
            {
                this.date = null;
                this.ordinal = 0;
            }
            else
            {
                this.date = this.GetPartialDateFromControls();
                string str = string.Format("{0:0000}", this.GetYear());
                if (GetMonth() != -1)
                    str = str + string.Format("{0:00}", this.GetMonth());
                else
                    str = str + string.Format("{0:00}", 0);
                if ((this.GetDay() != -1) && this.IsDayValid())
                    str = str + string.Format("{0:00}", this.GetDay());
                else
                    str = str + string.Format("{0:00}", 0);
                if (this.circaCheckBox.Checked)
                    str += "1";
                else
                    str += "0";
                // The largest string this can build is 999912311, which still fits in an int.
                this.ordinal = Convert.ToInt32(str);

            }
        }

        private void yearSectionTextBox_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up) IncrementSection(Constants.DateSection.Year, 1);
            if (e.KeyCode == Keys.Down) IncrementSection(Constants.DateSection.Year, -1);
            // The year box does not auto-advance because it is the last input in the row.
            if (e.KeyCode == Keys.Delete) ClearYearSection();
        }

        private void yearSectionTextBox_Leave(object sender, EventArgs e)
        {
            Validate(Constants.DateSection.Year);

            // A blank year, whether left so by the user or cleared by Validate, also blanks day
            // and month, so neither ever stands without a year.
            if (yearSectionTextBox.Text == string.Empty)
            {
                this.GetDayControl().Text = string.Empty;
                this.GetMonthControl().Text = string.Empty;
            }
        }

        /// <summary>
        /// Disables the calendar and the circa box directly; the text boxes stay enabled and only
        /// their key presses are suppressed by the shared KeyDown handler.
        /// </summary>
        public bool Disabled
        {
            get
            {
                return this.disabled;
            }
            set
            {
                this.disabled = value;
                this.calendarCombo.Enabled = !value;
                this.circaCheckBox.Enabled = !value;
            }
        }

        /// <summary>
        /// A day counts only when month and year are also valid and the day lies between 1 and the
        /// length of that month. For example, 29 in month 2 of 1900 fails because DaysInMonth
        /// returns 28, while 29 in 2000 passes.
        /// </summary>
        private bool IsDayValid()
        {
            bool isValid = true;
            if (!this.IsMonthValid())
            {
                return false;
            }
            if (!this.IsYearValid())
            {
                return false;
            }
            NumericEditBox dayControl = this.GetDayControl();
            if (dayControl.Text.Trim() == string.Empty)
            {
                return false;
            }
            int day = this.GetDay();
            int month = this.GetMonth();
            int year = this.GetYear();
            if (month != -1)
            {
                int daysInMonth = DateTime.DaysInMonth(year, month);
                if (day < Constants.VALUE_MINDAY)
                {
                    isValid = false;
                }
                if (day > daysInMonth)
                {
                    isValid = false;
                }
            }
            else
            {
                isValid = false;
            }
            if (day < Constants.VALUE_MINDAY)
            {
                isValid = false;
            }
            if (day > Constants.VALUE_MAXDAY)
            {
                isValid = false;
            }
            return isValid;

        }

        /// <summary>
        /// Accepts 1 through 12; a blank box is invalid.
        /// </summary>
        private bool IsMonthValid()
        {
            bool isValid = true;
            NumericEditBox monthControl = this.GetMonthControl();
            if (monthControl.Text.Trim() == string.Empty) return false;
            var month = Convert.ToInt32(monthControl.Text);
            if (month < 1) isValid = false;
            if (month > Constants.VALUE_MAXMONTH) isValid = false;
            return isValid;
        }

        /// <summary>
        /// Only years 1000 through 9999 pass; blank or non-numeric text is caught and treated as
        /// invalid.
        /// </summary>
        private bool IsYearValid()
        {
            bool isValid = true;
            try
            {
                int year = Convert.ToInt32(yearSectionTextBox.Text);
                if (year < Constants.VALUE_MINYEAR) isValid = false;
                if (year > Constants.VALUE_MAXYEAR) isValid = false;
            }
            catch
            {
                isValid = false;
            }
            return isValid;
        }

        /// <summary>
        /// Checks year, then month, then day, and stops at the first failure after blanking that
        /// section, so a bad year leaves month and day as they are. Focus returns to the year or
        /// day box only when that box is the one being left. Returns true only when all three parts
        /// form a valid full date.
        /// </summary>
        private bool Validate(Constants.DateSection validatingSection)
        {
            if (!this.IsYearValid())
            {
                if (this.yearSectionTextBox.Text != string.Empty)
                {
                    this.yearSectionTextBox.Text = string.Empty;
                    if (validatingSection == Constants.DateSection.Year)
                    {
                        this.yearSectionTextBox.Focus();
                    }
                }
                return false;
            }
            if (!this.IsMonthValid())
            {
                if (this.GetMonthControl().Text != string.Empty)
                {
                    GetMonthControl().Text = string.Empty;
                    if (validatingSection == Constants.DateSection.Month)
                    {
                        this.GetMonthControl().Focus();
                    }
                }
                return false;
            }
            if (this.IsDayValid()) return true;

            if (this.GetDayControl().Text != string.Empty)
            {
                this.GetDayControl().Text = string.Empty;
                if (validatingSection == Constants.DateSection.Day)
                {
                    this.GetDayControl().Focus();
                }
            }
            else
            {
                GetDayControl().Text = string.Empty;
            }
            return false;
        }

        public bool IsDesigning
        {
            get
            {
                return this.isDesigning;
            }
            set
            {
                this.isDesigning = value;
                // Setting the property immediately re-applies the enabled state through
                // toggleDesigningState.
                this.toggleDesigningState();
            }
        }

        public int Ordinal
        {
            get
            {
                // Every read rebuilds the number from the boxes, so it reflects current typing
                // rather than the last value set.
                this.UpdateFromControls();
                return this.ordinal;
            }
            set
            {
                // Setting -1 is ignored and leaves the boxes as they are. Any other value is
                // applied only if Helper.IsValidDate accepts it and is otherwise dropped without
                // notice.
                if (value != -1)
                {
                    if (value.ToString() == string.Empty)
                    {
                        throw Log.ArgumentOutOfRangeException(this.GetType(), MethodBase.GetCurrentMethod(), string.Format("Property '{0}' set with invalid value.", "Ordinal"));
                    }
                    if (Helper.IsValidDate(value))
                    {
                        this.ordinal = value;
                        this.UpdateControlsFromOrdinal();
                    }
                }
            }
        }

        /// <summary>
        /// Writes each part into the box whose section kind matches, then returns focus to the
        /// first box.
        /// </summary>
        private void UpdateControlsFromDate()
        {
            if (this.typeOfFirstSection == Constants.DateSection.Day)
            {
                this.firstSectionTextBox.Text = ((DateTime)this.date).Day.ToString();
            }
            if (this.typeOfFirstSection == Constants.DateSection.Month)
            {
                this.firstSectionTextBox.Text = ((DateTime)this.date).Month.ToString();
            }
            if (this.typeOfSecondSection == Constants.DateSection.Day)
            {
                this.secondSectionTextBox.Text = ((DateTime)this.date).Day.ToString();
            }
            if (this.typeOfSecondSection == Constants.DateSection.Month)
            {
                this.secondSectionTextBox.Text = ((DateTime)this.date).Month.ToString();
            }
            this.yearSectionTextBox.Text = this.date.Value.Year.ToString();
            this.firstSectionTextBox.Focus();
        }

        private void UpdateControlsFromOrdinal()
        {
            // Decodes by position: characters 0 to 3 are the year, 4 and 5 the month, 6 and 7 the
            // day, and 8 the circa digit. All boxes are cleared first, so a value that is not nine
            // digits, such as 0, leaves the control blank.
            string str = this.ordinal.ToString();
            this.ClearFirstSection();
            this.ClearSecondSection();
            this.ClearYearSection();
            this.ClearCircaFlag();
            if (str.Length == 9)
            {
                string sectionText = string.Empty;
                if (this.typeOfFirstSection == Constants.DateSection.Day)
                {
                    sectionText = str.Substring(6, 2);
                }
                if (this.typeOfFirstSection == Constants.DateSection.Month)
                {
                    sectionText = str.Substring(4, 2);
                }
                // A 00 month or day leaves its box blank, so 197500000 shows only the year 1975.
                if (Convert.ToInt32(sectionText) > 0)
                    this.firstSectionTextBox.Text = sectionText;
                sectionText = string.Empty;
                if (this.typeOfSecondSection == Constants.DateSection.Day)
                {
                    sectionText = str.Substring(6, 2);
                }
                if (this.typeOfSecondSection == Constants.DateSection.Month)
                {
                    sectionText = str.Substring(4, 2);
                }
                if (Convert.ToInt32(sectionText) > 0)
                    this.secondSectionTextBox.Text = sectionText;
                this.yearSectionTextBox.Text = str.Substring(0, 4);
                sectionText = str.Substring(8, 1);
                // Any nonzero last digit marks the date as circa.
                if (Convert.ToInt32(sectionText) > 0)
                    this.circaCheckBox.Checked = true;
                else
                    this.circaCheckBox.Checked = false;
            }
        }
    }
}
