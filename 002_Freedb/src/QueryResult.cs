/*
 * One match from a CDDB query reply: the category, disc ID, artist and title of a line such as
 * "rock 7a0b8c0a Artist / Title". The line is split at its first two spaces and then at the first
 * " / "; a title without that separator leaves the artist empty.
 */
namespace Freedb
{
	public class QueryResult
	{
		private string category;
		private string discid;
		private string artist;
		private string title;

		public string Category
		{
			get
			{
				return category;
			}
		}

		public string Discid
		{
			get
			{
				return discid;
			}
		}

		public string Artist
		{
			get
			{
				return artist;
			}
		}

		public string Title
		{
			get
			{
				return title;
			}
		}

		/// <summary>
		/// Reads one match line, without its reply code.
		/// </summary>
		public QueryResult(string line)
		{
			string[] parts = line.Trim().Split(new char[] { ' ' }, 3);
			category = parts[0];
			discid = parts.Length > 1 ? parts[1] : string.Empty;
			string rest = parts.Length > 2 ? parts[2] : string.Empty;

			int separator = rest.IndexOf(" / ");
			if (separator < 0)
			{
				artist = string.Empty;
				title = rest.Trim();
			}
			else
			{
				artist = rest.Substring(0, separator).Trim();
				title = rest.Substring(separator + 3).Trim();
			}
		}
	}
}
