/*
 * Holds a description and a URL for a web search link; the constructor sets both, and each is
 * exposed as a read-write property with no checks.
 */
namespace LE
{
	/// <summary>
	/// A described link used for web searches.
	/// </summary>
	public class WebSearchLink
	{

		#region Properties

		private string description;

		private string url;

		public string Description
		{
			get
			{
				return description;
			}
			set
			{
				description = value;
			}
		}//end property Description

		public string URL
		{
			get
			{
				return url;
			}
			set
			{
				url = value;
			}
		}//end property URL

		#endregion

		#region Constructors

		public WebSearchLink(string description, string url)
		{
			this.description = description;
			this.url = url;

		}//end constructor 1

		#endregion

	}//end class WebSearchLink

}//end namespace definition
