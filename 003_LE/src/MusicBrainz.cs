/*
 * Queries the public MusicBrainz web service over HTTP for album releases and their tracks, and
 * parses each XML reply straight into a DataSet. Lookup searches by artist and title and picks a
 * single matching release, GetTracksByID fetches the track table of one release, and
 * GetTimeForTrackByTitle reads a duration from such a table. Both network calls use the helper's
 * proxy when it is enabled. They also turn any exception into a message in the caller's error list
 * instead of throwing. The two static methods only build page addresses from templates and make no
 * request.
 */
using System;
using System.Data;

namespace LE
{
	/// <summary>
	/// Get details from MusicBrainz album search and website.
	/// http://musicbrainz.org/xsd/mmd_2.0_rc7.rng
	/// http://musicbrainz.org/ws/1/release/?type=xml&artist=pink+floyd&title=wall (DOESN'T SORT RESULTS BY YEAR)
	/// or
	/// http://musicbrainz.org/ws/1/release/?debug=2&artist=pink%20floyd&title=wall&type=xml&limit=5 (SORTS RESULTS BY YEAR)
	/// http://musicbrainz.org/ws/1/release/3978926e-78e8-4972-94b6-b3e8b8e98a02.html?type=xml&inc=releaseevents+discs+tracks+artist-rels+label-rels
	/// </summary>
	public class MusicBrainz
	{
		#region URLS
		private const string QUERY_TEXT =	"http://musicbrainz.org/ws/1/release/?type=xml&artist=@ARTIST&title=@TITLE";
		private const string GET_TEXT = 	"http://musicbrainz.org/ws/1/release/@MUSICBRAINZID?type=xml&inc=tracks";
		private const string URL_TEXT = 	"http://musicbrainz.org/release/@MUSICBRAINZID.html";
		private const string SEARCH_TEXT =  "http://musicbrainz.org/search/textsearch.html?query=@TITLE&type=release&limit=&handlearguments=1";
		public const string SOURCENAME_TEXT = "musicbrainz.org";
		#endregion
		#region Errors
		private const string ERROR_CONNECTIONFAILED = "Unable to query MusicBrainz database:";
		public const string ERROR_RETRIEVEFAILED = "Unable to retrieve album details automatically, try searching by the 'Search by title' option.";
		#endregion
		#region Constructor
		public MusicBrainz()
		{
		}	
		#endregion
		/// <summary>
		/// This will query the internet for the specified album details.
		/// </summary>
		/// <param name="artist">The artist of the album</param>
		/// <param name="title">The title of the album</param>
		/// <param name="isExactMatch">TRUE if the album returned is an exact match; FALSE otherwise.</param>
		/// <param name="matchedResult">If an exact match is found this is the row that contains the exact match</param>
		/// <param name="allResults">Returns the data table containing the results</param>
		/// <param name="errors">If an error occurs this will contain the error</param>
		/// <returns>TRUE if at least one album was returned, else FALSE</returns>
		public bool Lookup(string artist, string title, ref bool isExactMatch, ref DataRow matchedResult, ref DataTable allResults, ref StringList errors)
		{
			// If either the artist or the title is blank after trimming, the method returns false
			// without making any request.
			artist = artist.Trim();
			title = title.Trim();

			if((artist != string.Empty) && (title != string.Empty))
			{
				// Reserved and non-ASCII characters are percent-encoded and spaces become '+',
				// e.g. 'pink floyd' becomes 'pink+floyd'.
				string areaTitle = Uri.EscapeDataString(artist).Replace("%20", "+");
				string albumTitle = Uri.EscapeDataString(title).Replace("%20", "+");

				string queryString = QUERY_TEXT;
				queryString = queryString.Replace("@ARTIST", areaTitle);
				queryString = queryString.Replace("@TITLE", albumTitle);

				DataSet results = new DataSet();
				DataTable releases = null;
				try
				{
					System.Net.HttpWebRequest webRequest = System.Net.WebRequest.Create(queryString) as System.Net.HttpWebRequest;

					if(Helper.UseProxySettings())
						webRequest.Proxy = Helper.GetProxySettings();

					using(System.Net.HttpWebResponse response = webRequest.GetResponse() as System.Net.HttpWebResponse)
					{
						// ReadXml infers one table per element name, so releases arrive in a table
						// called release.
						results.ReadXml(response.GetResponseStream());

						if(results.Tables.Count > 0)
						{
							if(results.Tables.Contains("release") == false)
							{
								return false;
							}

							releases = results.Tables["release"];

							if(releases.Rows.Count < 1)
							{
								return false;
							}

							// A reply without an asin column counts as no result, even when
							// releases were found.
							if(releases.Columns.Contains("asin") == false)
							{
								return false;
							}

							string asin = string.Empty;
							isExactMatch = false;

							// A single release is taken as the match without comparing titles.
							// Otherwise the first row whose Title equals the trimmed title,
							// ignoring case, wins.
							if(releases.Rows.Count == 1)
							{
								isExactMatch = true;
								matchedResult = releases.Rows[0];
							}
							else
							{
								foreach(DataRow dr in releases.Rows)
								{
									if(title.ToUpper() == dr["Title"].ToString().ToUpper())
									{
										isExactMatch = true;
										matchedResult = dr;
										break;
									}
								}
							}

							// allResults is set only when no exact match was found, and
							// matchedResult is then left as the caller passed it.
							if(isExactMatch == false)
							{
								allResults = releases;
							}

							return true;
						}
						else
							return false;
					}
				}
				catch(Exception ex)
				{
					// Any failure in the request, the response or the XML is reported through
					// errors and becomes false.
					errors.Add(ERROR_CONNECTIONFAILED + "\r\n" + ex.Message);

					return false;
				}
				finally
				{
					if(releases != null)
						releases.Dispose();

					if(results != null)
						results.Dispose();
				}
			}
			else
				return false;
		}
		/// <summary>
		/// This will return the tracks for the specified MusicBrainz release.
		/// </summary>
		/// <param name="musicBrainzID">The id of the MusicBrainz release for which to query</param>
		/// <param name="tracks">Returns the tracks for the specified release</param>
		/// <param name="errors">If an error occurs this will contain the error</param>
		/// <returns>TRUE if at least one track was returned, else FALSE</returns>
		public bool GetTracksByID(string musicBrainzID, ref DataTable tracks, ref StringList errors)
		{
			// The ID is substituted unescaped into the address template.
			string queryString = GET_TEXT;
			queryString = queryString.Replace("@MUSICBRAINZID", musicBrainzID);

			DataSet results = new DataSet();
			try
			{
				System.Net.HttpWebRequest webRequest = System.Net.WebRequest.Create(queryString) as System.Net.HttpWebRequest;

				if(Helper.UseProxySettings())
					webRequest.Proxy = Helper.GetProxySettings();

				using(System.Net.HttpWebResponse response = webRequest.GetResponse() as System.Net.HttpWebResponse)
				{
					results.ReadXml(response.GetResponseStream());

					if(results.Tables.Count > 0)
					{
						// A missing or empty Track table means no tracks and returns false. tracks
						// is assigned before the row check, so it can hold an empty table when
						// false is returned.
						if(results.Tables.Contains("Track") == false)
							return false;

						tracks = results.Tables["Track"];

						if(tracks.Rows.Count < 1)
						{
							return false;
						}
					}
					else
						return false;
				}
			}
			catch(Exception ex)
			{
				errors.Add(ERROR_CONNECTIONFAILED + "\r\n" + ex.Message);

				return false;
			}
			finally
			{
				if(results != null)
					results.Dispose();
			}

			return true;		
		}
		/// <summary>
		/// This will return the time as a value for the specified track from the specified tracks.
		/// </summary>
		/// <param name="title">The title of the track for which to obtain teh time</param>
		/// <param name="tracks">Data in this DataTable will be used in order to query which track is required</param>
		/// <returns>If OK will return a time as a value (ie. hhmmss); if errors -1</returns>
		public int GetTimeForTrackByTitle(string title, ref DataTable tracks)
		{
			// Returns -1 in these cases: the table is null or empty, no title matches (ignoring
			// case), the duration is not an integer, the hours exceed 60, or the helper returns
			// zero or less.
			if(tracks == null)
				return -1;

			if(tracks.Rows.Count<1)
				return -1;

			foreach(DataRow trackRow in tracks.Rows)
			{
				if(trackRow["title"].ToString().ToUpper() == title.ToUpper())
				{
					// The duration is treated as milliseconds. Seconds, minutes and hours are
					// split from it in turn, and each later step subtracts what the earlier steps
					// took.
					Int32 trackDuration = 0;

					if(Int32.TryParse(trackRow["duration"].ToString(),out trackDuration))
					{
						double seconds = 0;

						Int32 milliseconds = trackDuration;
						Int32 s = 1000;
						double ms = 0.075;

						seconds = Math.Round(milliseconds * ms) % 75;
						double temp = seconds / ms;

						double minutes = Math.Round((milliseconds - temp) / s) % 60;

						double hours = Math.Round((milliseconds - temp - (minutes * s)) / 60000);

						if(hours > 60)
							return -1;

						// The seconds computed above only feed the minutes and hours steps; the
						// helper receives 0, then hours, then minutes.
						int duration = Helper.GetOrdinalFromTimeSections(0,Convert.ToInt32(hours),Convert.ToInt32(minutes));

						if(duration > 0)
							return duration;
						else
							return -1;
					}
				}
			}

			return -1;
		}
		/// <summary>
		/// Returns a URL for the albumPurchaseIdentifier
		/// </summary>
		/// <param name="musicBrainzID">The albumPurchaseIdentifier to generate the URL for</param>
		/// <returns></returns>
		public static string GetURLForID(string musicBrainzID)
		{
			// A blank ID gives an empty string rather than an address.
			if(musicBrainzID.Trim() == string.Empty)
				return string.Empty;

			string urlString = URL_TEXT;

			urlString = urlString.Replace("@MUSICBRAINZID", musicBrainzID);

			return urlString;
		}
		/// <summary>
		/// Returns a search string for the title
		/// </summary>
		/// <param name="title">The title to generate the seach string.</param>
		/// <returns></returns>
		public static string GetSearchForTitle(string title)
		{
			// Spaces become '+' before punctuation is stripped, and a title that ends up blank
			// gives an empty string.
			title = title.Replace(" ","+");
			title = Helper.StripPunctuation(title);

			if(title.Trim() == string.Empty)
				return string.Empty;

			string urlString = SEARCH_TEXT;

			urlString = urlString.Replace("@TITLE", title);

			return urlString;
		}
	}
}
