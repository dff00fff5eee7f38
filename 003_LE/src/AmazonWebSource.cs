/*
 * Base of the store sources, one per country site. It holds what the five share: the account keys
 * (placeholders here; a site needs an account's own keys), the search index and response group
 * names of the product service, the names of the browse-node levels that are left out of or stop a
 * category path, the language type of an original language, and the page counter that the list
 * search raises on each recursive call.
 */
using System.Collections.Generic;

namespace LE
{
	public class AmazonWebSource : WebSource
	{
		#region Account keys
		/// <summary>
		/// Access key ID that signs each request and goes in its AWSAccessKeyId.
		/// </summary>
		protected const string TEXT_PKEY = "AMAZON-ACCESS-KEY-ID";
		/// <summary>
		/// Secret key the request signature is made with.
		/// </summary>
		protected const string TEXT_SKEY = "AMAZON-SECRET-ACCESS-KEY";
		protected const string TEXT_ASSOCID = "AMAZON-ASSOCIATE-TAG";
		protected const string TEXT_SUSCRIPTIONID = "AMAZON-ACCESS-KEY-ID";
		#endregion

		#region Service names
		protected const string TEXT_CATALOGNAMEFORPRINT = "Books";
		protected const string TEXT_CATALOGNAMEFORMUSIC = "Music";
		protected const string TEXT_CATALOGNAMEFORVIDEO = "DVD";
		protected const string TEXT_CATALOGNAMEFORDVD = "DVD";
		protected const string TEXT_MEDIUMRESULTS = "Medium";
		protected const string TEXT_LARGERESULTS = "Large";
		protected const string TEXT_ORIGINALLANGUAGE = "Original Language";

		/// <summary>
		/// Browse-node levels that only group others; they are left out of category paths.
		/// </summary>
		protected const string TEXT_SUBJECTS = "Subjects";
		protected const string TEXT_GENRES = "Genres";
		protected const string TEXT_STYLESCATEGORY = "Styles";
		/// <summary>
		/// Browse nodes of the store's own shelves; a path through them is not a category.
		/// </summary>
		protected const string TEXT_STORESCATEGORY = "Stores";
		protected const string TEXT_CUSTOMSTORESCATEGORY = "Custom Stores";
		#endregion

		protected const string ERROR_NOBARCODEFORITEM = "No barcode could be found for this item.";

		/// <summary>
		/// Result pages fetched so far by the list search; the next page asked for is one more.
		/// </summary>
		protected int countOfRecursiveCalls = 0;

		public AmazonWebSource()
		{
		}

		/// <summary>
		/// Joins a category path with commas, the separator the category import splits on.
		/// </summary>
		protected string GetCategoryListToString(List<string> listOfNames)
		{
			return string.Join(",", listOfNames.ToArray());
		}
	}
}
