/*
 * A whole-number field of a web search result, such as the edition or the number of pages. The
 * value is set from the result's text, where text that is not a whole number gives 0, and read back
 * as a number.
 */
using System;
using System.Windows.Forms;

namespace LE
{
	public class WebImportNumericControl : WebImportFieldControl
	{
		private NumericUpDown valueNumericUpDown;

		public object Value
		{
			get { return Convert.ToInt32(valueNumericUpDown.Value); }
			set
			{
				int number;
				if (!int.TryParse(Convert.ToString(value), out number) || number < 0)
					number = 0;
				valueNumericUpDown.Value = Math.Min(number, (int)valueNumericUpDown.Maximum);
			}
		}

		public WebImportNumericControl()
		{
			this.valueNumericUpDown = new NumericUpDown();
			this.valueNumericUpDown.Name = "valueNumericUpDown";
			this.valueNumericUpDown.Maximum = 99999;
			this.valueNumericUpDown.Width = 80;
			AddValueControl(this.valueNumericUpDown, false);
		}
	}
}
