/*
 * The summary of a web search result: a multi-line text field.
 */
namespace LE
{
	public class WebImportSummaryControl : WebImportTextControl
	{
		public WebImportSummaryControl()
		{
			this.Height = 99;
			this.IsMulitLine = true;
		}
	}
}
