/*
 * A running-time field of a web search result, held as the time ordinal the program stores (see
 * Helper.GetOrdinalFromTimeSections) and shown in the program's own time control.
 */
namespace LE
{
	public class WebImportTimeControl : WebImportFieldControl
	{
		private TimePickerControl valueTimePicker;

		public int Value
		{
			get { return valueTimePicker.Ordinal; }
			set { valueTimePicker.Ordinal = value; }
		}

		public WebImportTimeControl()
		{
			this.valueTimePicker = new TimePickerControl();
			this.valueTimePicker.Name = "valueTimePicker";
			AddValueControl(this.valueTimePicker, false);
		}
	}
}
