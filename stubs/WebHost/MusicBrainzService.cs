/*
 * Stand-in for the MusicBrainz web service, version 1 (musicbrainz.org/ws/1), and its release pages:
 * /ws/1/release/?type=xml&artist=<a>&title=<t> lists the albums of the catalogue whose artist and title
 * hold the terms, /ws/1/release/<id>?type=xml&inc=tracks gives one album with its tracks (durations in
 * milliseconds), both in the ws/1 XML (metadata, release-list, release with id, title, asin). The page
 * addresses /release/<id>.html and /search/textsearch.html answer with plain pages.
 */
using System.Linq;
using System.Web;
using System.Xml.Linq;

namespace WebHost
{
	/// <summary>
	/// Serves the ws/1 release search and lookup and two HTML pages from the catalogue's MUSIC
	/// items, matched by their MusicBrainz id; Xml wraps each XML answer in an mmd-1.0 metadata
	/// root.
	/// </summary>
	public class MusicBrainzService
	{
		private static readonly XNamespace Mmd = "http://musicbrainz.org/ns/mmd-1.0#";

		private readonly Catalogue catalogue;

		public MusicBrainzService(Catalogue catalogue)
		{
			this.catalogue = catalogue;
		}

		public Response Answer(Request request)
		{
			if (request.Path == "/ws/1/release/" || request.Path == "/ws/1/release")
			{
				string artist = request.QueryValues["artist"] ?? string.Empty;
				string title = request.QueryValues["title"] ?? string.Empty;
				Item[] found = catalogue.OfType("MUSIC").Where(item =>
					(artist.Trim().Length == 0 || Catalogue.MatchesAny(item.Artists, artist)) &&
					(title.Trim().Length == 0 || Catalogue.Matches(item.Title, title))).ToArray();
				return Xml(new XElement(Mmd + "release-list", new XAttribute("count", found.Length), new XAttribute("offset", 0),
					found.Select(item => new XElement(Mmd + "release", new XAttribute("id", item.MusicBrainz), new XAttribute("type", "Album Official"),
						new XElement(Mmd + "title", item.Title),
						new XElement(Mmd + "artist", new XElement(Mmd + "name", item.FirstArtist)),
						new XElement(Mmd + "asin", item.Asin),
						new XElement(Mmd + "track-list", new XAttribute("count", item.Tracks.Length))))));
			}

			if (request.Path.StartsWith("/ws/1/release/"))
			{
				string id = request.Path.Substring("/ws/1/release/".Length).Trim('/');
				Item album = Find(id);
				if (album == null)
					return Response.NotFound(request);
				return Xml(new XElement(Mmd + "release", new XAttribute("id", album.MusicBrainz), new XAttribute("type", "Album Official"),
					new XElement(Mmd + "title", album.Title),
					new XElement(Mmd + "asin", album.Asin),
					new XElement(Mmd + "track-list", album.Tracks.Select((track, index) =>
						new XElement(Mmd + "track", new XAttribute("id", album.MusicBrainz.Substring(0, 24) + (index + 1).ToString("x12")),
							new XElement(Mmd + "title", track.Title),
							new XElement(Mmd + "duration", track.Seconds * 1000))))));
			}

			if (request.Path.StartsWith("/release/") && request.Path.EndsWith(".html"))
			{
				Item album = Find(request.Path.Substring("/release/".Length, request.Path.Length - "/release/".Length - ".html".Length));
				if (album != null)
					return Response.Html(album.Title, "<h1>" + HttpUtility.HtmlEncode(album.Title) + "</h1>\n<p>" + HttpUtility.HtmlEncode(album.FirstArtist) + "</p>\n<ol>" +
						string.Concat(album.Tracks.Select(track => "<li>" + HttpUtility.HtmlEncode(track.Title) + " (" + track.Length + ")</li>")) + "</ol>");
			}

			if (request.Path == "/search/textsearch.html")
			{
				string terms = request.QueryValues["query"] ?? string.Empty;
				return Response.Html("Release search", "<h1>Releases for \"" + HttpUtility.HtmlEncode(terms) + "\"</h1>\n" + string.Concat(
					catalogue.OfType("MUSIC").Where(item => Catalogue.Matches(item.Title, terms)).Select(item =>
						"<p><a href=\"/release/" + item.MusicBrainz + ".html\">" + HttpUtility.HtmlEncode(item.Title) + "</a> by " + HttpUtility.HtmlEncode(item.FirstArtist) + "</p>\n")));
			}
			return Response.NotFound(request);
		}

		private Item Find(string id)
		{
			return catalogue.OfType("MUSIC").FirstOrDefault(item => item.MusicBrainz == id);
		}

		private static Response Xml(XElement content)
		{
			XDocument document = new XDocument(new XDeclaration("1.0", "UTF-8", null), new XElement(Mmd + "metadata", content));
			return Response.Text(document.Declaration + "\n" + document.Root.ToString(), "text/xml; charset=utf-8");
		}
	}
}
