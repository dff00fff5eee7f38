// Stand-in for the Janus WinForms controls: the text boxes of Janus.Windows.GridEX.EditControls.
using System;
using System.Globalization;
using System.Windows.Forms;

namespace Janus.Windows.GridEX.EditControls
{
	/// <summary>A text box with Janus text alignment.</summary>
	public class EditBox : TextBox
	{
		private TextAlignment textAlignment;

		public TextAlignment TextAlignment
		{
			get { return textAlignment; }
			set
			{
				textAlignment = value;
				TextAlign = EditBox.Align(value);
			}
		}

		internal static HorizontalAlignment Align(TextAlignment alignment)
		{
			return alignment == TextAlignment.Center ? HorizontalAlignment.Center
				: alignment == TextAlignment.Far ? HorizontalAlignment.Right : HorizontalAlignment.Left;
		}
	}

	/// <summary>
	/// A text box for a number. Value reads the text as the ValueType's number (an empty box gives
	/// 0 for the ZeroValue and ConvertToZero null behaviours, else DBNull) and setting it shows the
	/// number in the box. Keys other than digits, sign and separators are refused.
	/// </summary>
	public class NumericEditBox : TextBox
	{
		private TextAlignment textAlignment;

		public NumericEditValueType ValueType { get; set; }

		public NumericEditNullBehavior NullBehavior { get; set; }

		public NumericEditFormatMask FormatMask { get; set; }

		public string FormatString { get; set; }

		/// <summary>Decimal places shown; -1 leaves the number as it is.</summary>
		public int DecimalDigits { get; set; } = -1;

		public TriState AllowParentheses { get; set; }

		public TextAlignment TextAlignment
		{
			get { return textAlignment; }
			set
			{
				textAlignment = value;
				TextAlign = EditBox.Align(value);
			}
		}

		public object Value
		{
			get
			{
				string digits = string.Empty;
				NumberFormatInfo format = NumberFormatInfo.CurrentInfo;
				foreach (char c in Text)
					if (char.IsDigit(c) || c == '-' || format.NumberDecimalSeparator.IndexOf(c) >= 0)
						digits += c;
				decimal number;
				if (!decimal.TryParse(digits, NumberStyles.Number, format, out number))
				{
					if (NullBehavior != NumericEditNullBehavior.ZeroValue && NullBehavior != NumericEditNullBehavior.ConvertToZero)
						return DBNull.Value;
					number = 0;
				}
				if (IsWhole) return ValueType == NumericEditValueType.Byte ? (object)(byte)number : (int)number;
				if (IsDouble) return (double)number;
				return number;
			}
			set
			{
				if (value == null || value == DBNull.Value)
				{
					Text = string.Empty;
					return;
				}
				decimal number = Convert.ToDecimal(value, CultureInfo.CurrentCulture);
				if (IsWhole)
					Text = decimal.Truncate(number).ToString(CultureInfo.CurrentCulture);
				else if (FormatMask == NumericEditFormatMask.FormatString && !string.IsNullOrEmpty(FormatString))
					Text = number.ToString(FormatString, CultureInfo.CurrentCulture);
				else if (FormatMask == NumericEditFormatMask.Currency || FormatMask == NumericEditFormatMask.CurrencySymbol)
					Text = number.ToString("C", CultureInfo.CurrentCulture);
				else
					Text = number.ToString(DecimalDigits >= 0 ? "F" + DecimalDigits : "G", CultureInfo.CurrentCulture);
			}
		}

		private bool IsWhole
		{
			get
			{
				return ValueType == NumericEditValueType.Int32 || ValueType == NumericEditValueType.Integer
					|| ValueType == NumericEditValueType.Byte || ValueType == NumericEditValueType.WholeFormat;
			}
		}

		private bool IsDouble
		{
			get
			{
				return ValueType == NumericEditValueType.@double || ValueType == NumericEditValueType.Double2
					|| ValueType == NumericEditValueType.DoublePositiveWithPlusSign;
			}
		}

		protected override void OnKeyPress(KeyPressEventArgs e)
		{
			NumberFormatInfo format = NumberFormatInfo.CurrentInfo;
			string c = e.KeyChar.ToString();
			if (!char.IsControl(e.KeyChar) && !char.IsDigit(e.KeyChar) && c != "-" && c != "+"
				&& (IsWhole || (c != format.NumberDecimalSeparator && c != format.NumberGroupSeparator)))
				e.Handled = true;
			base.OnKeyPress(e);
		}
	}
}
