/*
 * Turns a search term into an IMDb find address, and converts IMDb title links to bare IDs and
 * back again. The constructor that takes a search term also sets the header texts, the link name
 * and the title-link pattern.
 */
using System;
using System.Web;

namespace LE
{
	#region Website & HTMLWebsite
	public class IMDbWebSource : HTMLWebSource
	{
		//http://imdb.com/find?s=all&q={0}&x=0&y=0 <-- general search, used to find Ids for our movies

		public const string TEXT_URL = "http://imdb.com/find?s=all&q={0}&x=0&y=0";  //{0} = search terms

		//<A href="/title/tt0078630/">The Star Wars Holiday Special (1978)</A> <-- format of an IMDb Movie Title Entry

		public const string TEXT_PATTERN = "<A href=\"/title/";
		
		//http://imdb.com/title/tt0078630/ <-- direct URL to an IMDB movie entry

		
		public const string TEXT_LINK = "http://imdb.com/title/";
		public const string TEXT_LINK2 = "http://www.imdb.com/title/";

		public IMDbWebSource() { }

		public IMDbWebSource(string searchTerm)
		{
			HeaderLabel1 = "To associate this item with an entry on the IMDb website, tick the check box next to an item listed below.";
			HeaderLabel2 = "To view more details for an item double click.";
			DocumentLinkName = "IMDb Web Page";

			this.searchTerm = searchTerm;

			// The search term goes into the {0} slot URL-encoded.
			this.webURL = string.Format(TEXT_URL, HttpUtility.UrlEncode(searchTerm));
			this.pattern = TEXT_PATTERN;
		}

		public override string ParseIDFromLink(string link) 
		{
			string linkBase = TEXT_LINK; //should be http://imdb.com/title/

			// Links on both the bare host and the www host are accepted. If neither prefix
			// matches, the empty string tells the caller this is not a title link.
			if (!link.StartsWith(linkBase)) //We have another IMDb Website Format
				linkBase = TEXT_LINK2; 

			if(!link.StartsWith(linkBase))
				return ""; //Not a link we care about

			link = link.Replace(linkBase,"");
			link = link.Replace("/",""); //Strip out everything but the IMDb ID

			return link;
		}

		public static string GetWebPageURLFromID(string URL)
		{
			return IMDbWebSource.TEXT_LINK + URL;
		}

	}
	#endregion

}
