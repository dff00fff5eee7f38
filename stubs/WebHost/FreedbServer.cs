/*
 * Stand-in for a FreeDB (CDDB) server reached over HTTP at /~cddb/cddb.cgi (freedb.freedb.org):
 * cmd=cddb query <discid> <ntrks> <offsets...> <nsecs> and cmd=cddb read <category> <discid>, with the
 * hello and proto fields, answered at protocol level 6 from the albums of the catalogue. Each album's
 * disc holds its tracks one after another from frame 150 (Item.DiscOffsets), which gives its disc ID.
 * A query whose disc ID is an album's is an exact match (200, or 210 for several); a disc with the same
 * number of tracks and each start within two seconds is an inexact match (211); otherwise 202.
 */
using System;
using System.Linq;
using System.Text;

namespace WebHost
{
	public class FreedbServer
	{
		private const string CATEGORY = "misc";

		private readonly Catalogue catalogue;

		public FreedbServer(Catalogue catalogue)
		{
			this.catalogue = catalogue;
		}

		public Response Answer(Request request)
		{
			string command = request.Method == "POST" ? System.Web.HttpUtility.ParseQueryString(request.BodyText)["cmd"] : request.QueryValues["cmd"];
			string[] words = (command ?? string.Empty).Split(' ', StringSplitOptions.RemoveEmptyEntries);
			string reply;
			if (words.Length >= 5 && words[0] == "cddb" && words[1] == "query")
				reply = Query(words);
			else if (words.Length == 4 && words[0] == "cddb" && words[1] == "read")
				reply = Read(words[2], words[3]);
			else
				reply = "500 Unrecognized command.\n";
			return Response.Text(reply, "text/plain; charset=utf-8");
		}

		private string Query(string[] words)
		{
			string discId = words[2].ToLowerInvariant();
			int count = int.Parse(words[3]);
			int[] offsets = words.Skip(4).Take(count).Select(int.Parse).ToArray();

			Item[] exact = Albums().Where(item => item.DiscId == discId).ToArray();
			if (exact.Length == 1)
				return "200 " + Line(exact[0]) + "\n";
			if (exact.Length > 1)
				return "210 Found exact matches, list follows (until terminating `.')\n" + string.Concat(exact.Select(item => Line(item) + "\n")) + ".\n";

			Item[] close = Albums().Where(item => item.Tracks.Length == count &&
				item.DiscOffsets.Take(count).Zip(offsets, (a, b) => Math.Abs(a - b) <= 150).All(near => near)).ToArray();
			if (close.Length > 0)
				return "211 Found inexact matches, list follows (until terminating `.')\n" + string.Concat(close.Select(item => Line(item) + "\n")) + ".\n";
			return "202 No match found.\n";
		}

		private string Read(string category, string discId)
		{
			Item album = Albums().FirstOrDefault(item => item.DiscId == discId.ToLowerInvariant());
			if (album == null)
				return "401 " + category + " " + discId + " No such CD entry in database.\n";
			int[] offsets = album.DiscOffsets;
			StringBuilder entry = new StringBuilder("210 " + CATEGORY + " " + album.DiscId + " CD database entry follows (until terminating `.')\n");
			entry.Append("# xmcd\n#\n# Track frame offsets:\n");
			for (int i = 0; i < album.Tracks.Length; i++)
				entry.Append("#\t" + offsets[i] + "\n");
			entry.Append("#\n# Disc length: " + offsets[album.Tracks.Length] / 75 + " seconds\n#\n");
			entry.Append("DISCID=" + album.DiscId + "\nDTITLE=" + album.FirstArtist + " / " + album.Title + "\n");
			entry.Append("DYEAR=" + (album.Date ?? string.Empty).Split('-')[0] + "\n");
			for (int i = 0; i < album.Tracks.Length; i++)
				entry.Append("TTITLE" + i + "=" + album.Tracks[i].Title + "\n");
			entry.Append("EXTD=\n");
			for (int i = 0; i < album.Tracks.Length; i++)
				entry.Append("EXTT" + i + "=\n");
			entry.Append("PLAYORDER=\n.\n");
			return entry.ToString();
		}

		private System.Collections.Generic.IEnumerable<Item> Albums()
		{
			return catalogue.OfType("MUSIC").Where(item => item.Tracks.Length > 0);
		}

		private static string Line(Item item)
		{
			return CATEGORY + " " + item.DiscId + " " + item.FirstArtist + " / " + item.Title;
		}
	}
}
