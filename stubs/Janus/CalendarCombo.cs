// Stand-in for the Janus WinForms controls: Janus.Windows.CalendarCombo, on DateTimePicker.
using System;
using System.Globalization;
using System.Windows.Forms;

namespace Janus.Windows.CalendarCombo
{
	public enum VisualStyle { Office2003 }

	/// <summary>Shows the date alone (0), the date and time, or the time.</summary>
	public enum DateFormat { DateTime = 1, Time }

	/// <summary>Settings of the drop-down calendar (kept, not used).</summary>
	public class DropDownCalendarSettings
	{
		public DateTime FirstMonth { get; set; }
		public string Name { get; set; }
		public VisualStyle VisualStyle { get; set; }
	}

	/// <summary>
	/// A date picker. When Nullable it shows a check box: unticked, the date is empty
	/// (IsNullDate, and BindableValue is DBNull). The drop-down has no today button, so
	/// TodayButtonClick is not raised.
	/// </summary>
	public class CalendarCombo : DateTimePicker
	{
		private DateFormat dateFormat;

		public CalendarCombo()
		{
			DropDownCalendar = new DropDownCalendarSettings();
			Format = DateTimePickerFormat.Short;
		}

		public event EventHandler TodayButtonClick;

		public DropDownCalendarSettings DropDownCalendar { get; private set; }

		public DateFormat DateFormat
		{
			get { return dateFormat; }
			set
			{
				dateFormat = value;
				DateTimeFormatInfo format = CultureInfo.CurrentCulture.DateTimeFormat;
				Format = value == 0 ? DateTimePickerFormat.Short : value == DateFormat.Time ? DateTimePickerFormat.Time : DateTimePickerFormat.Custom;
				CustomFormat = format.ShortDatePattern + " " + format.ShortTimePattern;
			}
		}

		public bool Nullable
		{
			get { return ShowCheckBox; }
			set { ShowCheckBox = value; }
		}

		/// <summary>True when the date is empty (only a Nullable picker can be empty).</summary>
		public bool IsNullDate
		{
			get { return ShowCheckBox && !Checked; }
			set { Checked = !value; }
		}

		/// <summary>The date for data binding: DBNull when it is empty.</summary>
		public object BindableValue
		{
			get { return IsNullDate ? (object)DBNull.Value : Value; }
			set
			{
				IsNullDate = value == null || value == DBNull.Value;
				if (!IsNullDate) Value = Convert.ToDateTime(value, CultureInfo.CurrentCulture);
			}
		}

		public bool ShowDropDown
		{
			get { return !ShowUpDown; }
			set { ShowUpDown = !value; }
		}

		public int MinuteIncrement { get; set; }
		public int SecondIncrement { get; set; }
		public bool UseCompatibleTextRendering { get; set; }
	}
}
