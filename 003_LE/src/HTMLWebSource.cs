/*
 * A web site searched by reading its HTML page: webURL is the address of the site's search page for
 * the term, and pattern the text that starts each link to an entry, such as "<A href=\"/title/".
 * GetListOfLinks fetches the page and returns every such link, made absolute, with its text;
 * ParseIDFromLink turns a link into the site's own ID and is overridden by each site. The header
 * texts and the document link name are what the scrape dialog and the item shows for the site.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Web;

namespace LE
{
	/// <summary>
	/// One link found on a scraped page: its absolute address and the text shown for it.
	/// </summary>
	public class HTMLWebLink
	{
		private string link;
		private string text;

		public string Link
		{
			get { return link; }
		}

		public string Text
		{
			get { return text; }
		}

		public HTMLWebLink(string link, string text)
		{
			this.link = link;
			this.text = text;
		}
	}

	public class HTMLWebSource : WebSource
	{
		private const string ERROR_PAGEFAILED = "Unable to read the web page:";
		private const string TEXT_HREF = "href=\"";
		private const string TEXT_ENDOFLINK = "</a";

		protected string pattern = string.Empty;
		protected string webURL = string.Empty;
		private string headerLabel1 = string.Empty;
		private string headerLabel2 = string.Empty;
		private string documentLinkName = string.Empty;

		public string HeaderLabel1
		{
			get { return headerLabel1; }
			set { headerLabel1 = value; }
		}

		public string HeaderLabel2
		{
			get { return headerLabel2; }
			set { headerLabel2 = value; }
		}

		/// <summary>
		/// Description given to the document link that an item keeps for the site's page.
		/// </summary>
		public string DocumentLinkName
		{
			get { return documentLinkName; }
			set { documentLinkName = value; }
		}

		public HTMLWebSource()
		{
		}

		/// <summary>
		/// The site's ID in a link; empty when the link is not one of the site's entries.
		/// </summary>
		public virtual string ParseIDFromLink(string link)
		{
			return link;
		}

		/// <summary>
		/// Reads the search page and returns each entry link once, in page order, with the link's
		/// text stripped of markup. The pattern is matched ignoring case, as HTML is. A failed read
		/// adds its reason to errors and returns an empty list.
		/// </summary>
		public List<HTMLWebLink> GetListOfLinks(ref StringList errors)
		{
			List<HTMLWebLink> links = new List<HTMLWebLink>();
			string page;
			try
			{
				HttpWebRequest request = (HttpWebRequest)WebRequest.Create(webURL);
				if (Helper.UseProxySettings())
					request.Proxy = Helper.GetProxySettings();

				using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
				using (StreamReader reader = new StreamReader(response.GetResponseStream()))
					page = reader.ReadToEnd();
			}
			catch (Exception e)
			{
				errors.Add(ERROR_PAGEFAILED + "\r\n" + e.Message);
				return links;
			}

			Uri baseUri = new Uri(webURL);
			int index = page.IndexOf(pattern, StringComparison.OrdinalIgnoreCase);
			while (index >= 0)
			{
				int start = page.IndexOf(TEXT_HREF, index, StringComparison.OrdinalIgnoreCase);
				int end = start < 0 ? -1 : page.IndexOf('"', start + TEXT_HREF.Length);
				int textStart = end < 0 ? 0 : page.IndexOf('>', end) + 1;
				int textEnd = textStart < 1 ? -1 : page.IndexOf(TEXT_ENDOFLINK, textStart, StringComparison.OrdinalIgnoreCase);
				if (textEnd < 0)
					break;
				start += TEXT_HREF.Length;

				string link = new Uri(baseUri, HttpUtility.HtmlDecode(page.Substring(start, end - start))).GetLeftPart(UriPartial.Path);
				string text = HttpUtility.HtmlDecode(Helper.StripHTMLTags(page.Substring(textStart, textEnd - textStart))).Trim();
				if (ParseIDFromLink(link) != string.Empty && !links.Exists(delegate(HTMLWebLink l) { return l.Link == link; }))
					links.Add(new HTMLWebLink(link, text));

				index = page.IndexOf(pattern, textEnd, StringComparison.OrdinalIgnoreCase);
			}

			return links;
		}
	}
}
