/*
 * Edits one library holiday, which is one of three kinds: a day of every week, a day of every
 * year (month and day) or one fixed date. A radio button picks the kind and enables its controls.
 * The constructor opens the Holiday by ID, or creates one for -1, and fills the controls from its
 * Type, Day, Month and Year fields. OK hands the kind and the date parts to Holiday.Save, which
 * builds the ordinal the holiday list sorts and draws by. Cancel removes a holiday that this form
 * created.
 */
using System;
using System.Windows.Forms;

namespace LE
{
	public class HolidayDetailForm : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label holidayLabel;
		private System.Windows.Forms.RadioButton dayRadioButton;
		private System.Windows.Forms.ComboBox dayOfWeekComboBox;
		private System.Windows.Forms.RadioButton annualRadioButton;
		private System.Windows.Forms.ComboBox monthComboBox;
		private System.Windows.Forms.ComboBox dayOfMonthComboBox;
		private System.Windows.Forms.RadioButton fixedRadioButton;
		private System.Windows.Forms.DateTimePicker fixedDateTimePicker;
		private System.Windows.Forms.GroupBox div1Box;
		private System.Windows.Forms.Button OKButton;
		private System.Windows.Forms.Button cancelButton;

		/// <summary>
		/// Opened or created in the constructor, read by Initialize and Save, removed by Cancel
		/// when it is new, and disposed with the form.
		/// </summary>
		private Holiday holiday;

		private System.ComponentModel.IContainer components = null;

		#region Class Properties
		/// <summary>
		/// The ID of the holiday edited, which the caller can read after OK.
		/// </summary>
		public int ID
		{
			get { return this.holiday.ID; }
		}
		#endregion

		#region Constructors
		/// <summary>
		/// Edits the holiday with the given ID, or a new holiday when ID is -1.
		/// </summary>
		public HolidayDetailForm(int ID)
		{
			InitializeComponent();

			this.holiday = new Holiday(ID);
			Initialize();
		}
		#endregion

		#region Event handling code
		private void radioButton_CheckedChanged(object sender, System.EventArgs e)
		{
			ToggleControls();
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
			if (this.DialogResult != DialogResult.OK) this.Cancel();
			base.OnFormClosed(e);
		}
		#endregion

		#region Private methods
		/// <summary>
		/// Weekdays are listed from Monday, so the list index plus one is the day number the holiday
		/// stores; months and days of the month are numbered the same way.
		/// </summary>
		private void Initialize()
		{
			this.Text = "Holiday Details";

			// The lists must be filled before the SelectedIndex assignments below, which index
			// into them.
			this.dayOfWeekComboBox.Items.AddRange(Holiday.GetListODays().ToArray());
			this.monthComboBox.Items.AddRange(Holiday.GetListOfMonths().ToArray());
			this.dayOfMonthComboBox.Items.AddRange(Holiday.GetListODaysOfMonth().ToArray());

			int day = this.holiday.GetFieldAsInt("Day");
			int month = this.holiday.GetFieldAsInt("Month");
			int year = this.holiday.GetFieldAsInt("Year");
			Holiday.HolidayTypes type = Holiday.GetHolidayTypeFromOrdinal(this.holiday.GetFieldAsInt("Type"));

			// Defaults come first so every kind's controls show something: Monday, and today for
			// the rest; on the 15th of March the month list gets index 2 and the day list index
			// 14.
			this.dayOfWeekComboBox.SelectedIndex = 0;
			this.monthComboBox.SelectedIndex = DateTime.Today.Month - 1;
			this.dayOfMonthComboBox.SelectedIndex = DateTime.Today.Day - 1;
			this.fixedDateTimePicker.Value = DateTime.Today;

			// A new holiday opens as an annual one on today's month and day. For a stored holiday,
			// values out of range leave the defaults; year > 0 and DaysInMonth keep new DateTime
			// from throwing, so a fixed holiday stored as day 31 of month 2 shows today.
			if (this.holiday.NewlyCreated)
				type = Holiday.HolidayTypes.Annual;
			else if (type == Holiday.HolidayTypes.Day && day >= 1 && day <= 7)
				this.dayOfWeekComboBox.SelectedIndex = day - 1;
			else if (type == Holiday.HolidayTypes.Annual && month >= 1 && month <= 12 && day >= 1 && day <= 31)
			{
				this.monthComboBox.SelectedIndex = month - 1;
				this.dayOfMonthComboBox.SelectedIndex = day - 1;
			}
			else if (type == Holiday.HolidayTypes.Fixed && year > 0 && month >= 1 && month <= 12 && day >= 1 && day <= DateTime.DaysInMonth(year, month))
				this.fixedDateTimePicker.Value = new DateTime(year, month, day);

			// When Type matches none of the kinds, no button is checked and Save takes its last
			// branch, the fixed date.
			this.dayRadioButton.Checked = (type == Holiday.HolidayTypes.Day);
			this.annualRadioButton.Checked = (type == Holiday.HolidayTypes.Annual);
			this.fixedRadioButton.Checked = (type == Holiday.HolidayTypes.Fixed);

			// Setting Checked raises CheckedChanged only on a change, so the controls are enabled
			// here as well.
			ToggleControls();
		}

		private void ToggleControls()
		{
			this.dayOfWeekComboBox.Enabled = this.dayRadioButton.Checked;
			this.monthComboBox.Enabled = this.annualRadioButton.Checked;
			this.dayOfMonthComboBox.Enabled = this.annualRadioButton.Checked;
			this.fixedDateTimePicker.Enabled = this.fixedRadioButton.Checked;
		}

		private void Save()
		{
			StringList errorList = new StringList();
			bool isSaved;

			try
			{
				// The finally clears the busy state even when Holiday.Save throws; the exception
				// then leaves the form.
				UI.ShowBusy(true);

				// Unused parts are passed as 0: a weekly holiday has no month or year, an annual
				// one no year. List indexes become 1-based numbers, so month index 2 and day index
				// 14 save as day 15, month 3.
				if (this.dayRadioButton.Checked)
					isSaved = this.holiday.Save(Holiday.HolidayTypes.Day, this.dayOfWeekComboBox.SelectedIndex + 1, 0, 0, ref errorList);
				else if (this.annualRadioButton.Checked)
					isSaved = this.holiday.Save(Holiday.HolidayTypes.Annual, this.dayOfMonthComboBox.SelectedIndex + 1, this.monthComboBox.SelectedIndex + 1, 0, ref errorList);
				else
				{
					DateTime date = this.fixedDateTimePicker.Value;
					isSaved = this.holiday.Save(Holiday.HolidayTypes.Fixed, date.Day, date.Month, date.Year, ref errorList);
				}
			}
			finally
			{
				UI.ShowBusy(false);
			}

			if (!isSaved)
			{
				MessageBox.Show("Changes cannot be saved due to errors on this form." + "\r" + "\r" + errorList.Text, "Error(s)");
				// OKButton has no DialogResult of its own, so None keeps the dialog open for the
				// user to correct the form and try again.
				this.DialogResult = DialogResult.None;
				return;
			}

			// With OK set, OnFormClosed skips Cancel, so a new holiday is kept.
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
			// Only a holiday this form created is removed; one opened by ID is not.
			if (this.holiday.NewlyCreated == true) { this.holiday.Remove(); }
		}
		#endregion

		#region Dispose
		protected override void Dispose(bool disposing)
		{
			// The holiday is disposed only on an explicit dispose, together with the components.
			if (disposing)
			{
				if (components != null)
					components.Dispose();

				if (this.holiday != null)
					this.holiday.Dispose();
			}
			base.Dispose(disposing);
		}
		#endregion

		#region Windows Form Designer generated code
		private void InitializeComponent()
		{
			this.holidayLabel = new System.Windows.Forms.Label();
			this.dayRadioButton = new System.Windows.Forms.RadioButton();
			this.dayOfWeekComboBox = new System.Windows.Forms.ComboBox();
			this.annualRadioButton = new System.Windows.Forms.RadioButton();
			this.monthComboBox = new System.Windows.Forms.ComboBox();
			this.dayOfMonthComboBox = new System.Windows.Forms.ComboBox();
			this.fixedRadioButton = new System.Windows.Forms.RadioButton();
			this.fixedDateTimePicker = new System.Windows.Forms.DateTimePicker();
			this.div1Box = new System.Windows.Forms.GroupBox();
			this.OKButton = new System.Windows.Forms.Button();
			this.cancelButton = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// holidayLabel
			// 
			this.holidayLabel.AutoSize = true;
			this.holidayLabel.Location = new System.Drawing.Point(16, 14);
			this.holidayLabel.Name = "holidayLabel";
			this.holidayLabel.TabIndex = 20;
			this.holidayLabel.Text = "The library is closed:";
			// 
			// dayRadioButton
			// 
			this.dayRadioButton.Location = new System.Drawing.Point(24, 40);
			this.dayRadioButton.Name = "dayRadioButton";
			this.dayRadioButton.Size = new System.Drawing.Size(110, 20);
			this.dayRadioButton.TabIndex = 0;
			this.dayRadioButton.Text = "Every week on";
			this.dayRadioButton.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
			// 
			// dayOfWeekComboBox
			// 
			this.dayOfWeekComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.dayOfWeekComboBox.Location = new System.Drawing.Point(140, 39);
			this.dayOfWeekComboBox.Name = "dayOfWeekComboBox";
			this.dayOfWeekComboBox.Size = new System.Drawing.Size(120, 21);
			this.dayOfWeekComboBox.TabIndex = 1;
			// 
			// annualRadioButton
			// 
			this.annualRadioButton.Location = new System.Drawing.Point(24, 72);
			this.annualRadioButton.Name = "annualRadioButton";
			this.annualRadioButton.Size = new System.Drawing.Size(110, 20);
			this.annualRadioButton.TabIndex = 2;
			this.annualRadioButton.Text = "Every year on";
			this.annualRadioButton.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
			// 
			// monthComboBox
			// 
			this.monthComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.monthComboBox.Location = new System.Drawing.Point(140, 71);
			this.monthComboBox.Name = "monthComboBox";
			this.monthComboBox.Size = new System.Drawing.Size(120, 21);
			this.monthComboBox.TabIndex = 3;
			// 
			// dayOfMonthComboBox
			// 
			this.dayOfMonthComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.dayOfMonthComboBox.Location = new System.Drawing.Point(266, 71);
			this.dayOfMonthComboBox.Name = "dayOfMonthComboBox";
			this.dayOfMonthComboBox.Size = new System.Drawing.Size(50, 21);
			this.dayOfMonthComboBox.TabIndex = 4;
			// 
			// fixedRadioButton
			// 
			this.fixedRadioButton.Location = new System.Drawing.Point(24, 104);
			this.fixedRadioButton.Name = "fixedRadioButton";
			this.fixedRadioButton.Size = new System.Drawing.Size(110, 20);
			this.fixedRadioButton.TabIndex = 5;
			this.fixedRadioButton.Text = "Only on";
			this.fixedRadioButton.CheckedChanged += new System.EventHandler(this.radioButton_CheckedChanged);
			// 
			// fixedDateTimePicker
			// 
			this.fixedDateTimePicker.Format = System.Windows.Forms.DateTimePickerFormat.Long;
			this.fixedDateTimePicker.Location = new System.Drawing.Point(140, 103);
			this.fixedDateTimePicker.Name = "fixedDateTimePicker";
			this.fixedDateTimePicker.Size = new System.Drawing.Size(176, 21);
			this.fixedDateTimePicker.TabIndex = 6;
			// 
			// div1Box
			// 
			this.div1Box.Location = new System.Drawing.Point(0, 140);
			this.div1Box.Name = "div1Box";
			this.div1Box.Size = new System.Drawing.Size(340, 4);
			this.div1Box.TabIndex = 21;
			this.div1Box.TabStop = false;
			// 
			// OKButton
			// 
			this.OKButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.OKButton.Location = new System.Drawing.Point(160, 152);
			this.OKButton.Name = "OKButton";
			this.OKButton.Size = new System.Drawing.Size(75, 25);
			this.OKButton.TabIndex = 7;
			this.OKButton.Text = "OK";
			this.OKButton.Click += new System.EventHandler(this.OKButton_Click);
			// 
			// cancelButton
			// 
			this.cancelButton.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.cancelButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.cancelButton.Location = new System.Drawing.Point(241, 152);
			this.cancelButton.Name = "cancelButton";
			this.cancelButton.Size = new System.Drawing.Size(75, 25);
			this.cancelButton.TabIndex = 8;
			this.cancelButton.Text = "Cancel";
			this.cancelButton.Click += new System.EventHandler(this.cancelButton_Click);
			// 
			// HolidayDetailForm
			// 
			this.AcceptButton = this.OKButton;
			this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.CancelButton = this.cancelButton;
			this.ClientSize = new System.Drawing.Size(332, 187);
			this.Controls.Add(this.cancelButton);
			this.Controls.Add(this.OKButton);
			this.Controls.Add(this.div1Box);
			this.Controls.Add(this.fixedDateTimePicker);
			this.Controls.Add(this.fixedRadioButton);
			this.Controls.Add(this.dayOfMonthComboBox);
			this.Controls.Add(this.monthComboBox);
			this.Controls.Add(this.annualRadioButton);
			this.Controls.Add(this.dayOfWeekComboBox);
			this.Controls.Add(this.dayRadioButton);
			this.Controls.Add(this.holidayLabel);
			this.Font = new System.Drawing.Font("Verdana", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "HolidayDetailForm";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
