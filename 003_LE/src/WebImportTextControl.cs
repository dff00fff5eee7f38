/*
 * A text field of a web search result, editable before the import; a multi-line field grows with
 * the control's height.
 */
using System.Windows.Forms;

namespace LE
{
	public class WebImportTextControl : WebImportFieldControl
	{
		private TextBox valueTextBox;

		public string Value
		{
			get { return valueTextBox.Text; }
			set { valueTextBox.Text = value; }
		}

		public bool IsMulitLine
		{
			get { return valueTextBox.Multiline; }
			set
			{
				valueTextBox.Multiline = value;
				valueTextBox.ScrollBars = value ? ScrollBars.Vertical : ScrollBars.None;
				valueTextBox.Height = value ? this.Height - 8 : valueTextBox.PreferredHeight;
				valueTextBox.Anchor = value ? valueTextBox.Anchor | AnchorStyles.Bottom : valueTextBox.Anchor & ~AnchorStyles.Bottom;
			}
		}

		public WebImportTextControl()
		{
			this.valueTextBox = new TextBox();
			this.valueTextBox.Name = "valueTextBox";
			AddValueControl(this.valueTextBox, true);
		}
	}
}
