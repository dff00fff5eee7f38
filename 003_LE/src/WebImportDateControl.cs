/*
 * A date field of a web search result, held as the date ordinal the program stores (see
 * Helper.GetOrdinalFromDateParts) and shown in the program's own date control.
 */
namespace LE
{
	public class WebImportDateControl : WebImportFieldControl
	{
		private DatePickerControl valueDatePicker;

		public int Value
		{
			get { return valueDatePicker.Ordinal; }
			set { valueDatePicker.Ordinal = value; }
		}

		public WebImportDateControl()
		{
			this.valueDatePicker = new DatePickerControl();
			this.valueDatePicker.Name = "valueDatePicker";
			AddValueControl(this.valueDatePicker, false);
		}
	}
}
