/*
 * Stand-in for the IMDb web site (imdb.com, www.imdb.com): the title search page
 * /find?s=all&q=<terms>, which lists each film of the catalogue whose title holds the terms as an
 * entry link <A href="/title/<id>/">Title (year)</A>, and a title page /title/<id>/ for each film.
 */
using System.Linq;
using System.Text;
using System.Web;

namespace WebHost
{
	public class ImdbSite
	{
		private readonly Catalogue catalogue;

		public ImdbSite(Catalogue catalogue)
		{
			this.catalogue = catalogue;
		}

		public Response Answer(Request request)
		{
			if (request.Path == "/find")
			{
				string terms = request.QueryValues["q"] ?? string.Empty;
				StringBuilder page = new StringBuilder("<h1>Search results for \"" + HttpUtility.HtmlEncode(terms) + "\"</h1>\n");
				Item[] found = catalogue.OfType("MOVIE").Where(item => Catalogue.Matches(item.Title, terms)).ToArray();
				if (found.Length == 0)
					page.Append("<p>No Matches.</p>");
				else
				{
					page.Append("<p><b>Titles</b></p>\n<table>\n");
					foreach (Item item in found)
						page.Append("<tr><td><A href=\"/title/" + item.Imdb + "/\">" + HttpUtility.HtmlEncode(item.Title) + " (" + item.Year + ")</A></td></tr>\n");
					page.Append("</table>");
				}
				return Response.Html("IMDb Search", page.ToString());
			}

			string[] parts = request.Path.Split('/', System.StringSplitOptions.RemoveEmptyEntries);
			if (parts.Length == 2 && parts[0] == "title")
			{
				Item film = catalogue.OfType("MOVIE").FirstOrDefault(item => item.Imdb == parts[1]);
				if (film != null)
					return Response.Html(film.Title + " (" + film.Year + ")",
						"<h1>" + HttpUtility.HtmlEncode(film.Title) + " (" + film.Year + ")</h1>\n" +
						"<p>Directed by " + HttpUtility.HtmlEncode(string.Join(", ", film.Directors)) + "</p>\n" +
						"<p>Cast: " + HttpUtility.HtmlEncode(string.Join(", ", film.Artists)) + "</p>\n" +
						"<p>" + film.RunningTime + " min, " + HttpUtility.HtmlEncode(film.Language) + "</p>\n" +
						"<p>" + HttpUtility.HtmlEncode(film.Summary) + "</p>");
			}
			return Response.NotFound(request);
		}
	}
}
