/*
 * Looks up a CD's artist and album title through the Freedb helper library. Lookup sets up the
 * helper with the proxy when proxy settings are in use, the user name limited to 10, and fixed
 * host, client and version values. It then runs the query and copies artist and title from
 * whichever result matches the reply code. Every failure adds a message to errors and returns
 * false instead of throwing.
 */
using System;
using Freedb;

namespace LE
{
	public class FreeDb
	{
		#region Constants

		private const string ERROR_CDUNAVAILABLE = "Unable to access the CD Drive:";
		public const string ERROR_RETRIEVEFAILED = "Unable to retrieve the album title. "
			+ "The item might be unavailable or try again later.";

		private const string TEXT_USERNAME = "test";
		private const string TEXT_HOST = "mediahost.example";
		private const string TEXT_CLIENT = "LibraryExpress";
		private const string TEXT_VERSION = "1.0";

		#endregion

		#region Constructor

		public FreeDb()
		{  
		}

		#endregion

		#region Methods

		public bool Lookup(string query, ref string artist, ref string title, ref StringList errors)
		{
			try
			{
				// Init Result
				QueryResult queryResult = default(QueryResult);
				QueryResultCollection queryResults = default(QueryResultCollection);
				string result = string.Empty;

				// Init the freedb class
				FreedbHelper helper = new FreedbHelper();

				// Set the proxy to be used for querying freedb.org (optional)
				// Proxy defaults to null.
				if (Helper.UseProxySettings())
					helper.Proxy = Helper.GetProxySettings();

				// Set user name
				string userName = Setting.User.UserName;
				userName = Helper.GetTrimmedString(userName, 10, false);
				helper.UserName = userName;

				// Set host
				helper.Hostname = TEXT_HOST;

				// Set client
				helper.ClientName = TEXT_CLIENT;

				// Set version
				helper.Version = TEXT_VERSION;

				// From the return value of the query a reply object should be built to determin if the it was successfull

				result = helper.Query(query, ref queryResult, ref queryResults);

				// Retrieve Title
				if (result == "210" ||
					result == "211")
				{
					// For replies 210 and 211 the match comes from the collection, and only its
					// first entry is used.
					artist = queryResults[0].Artist;
					title = queryResults[0].Title;
				}
				else if (result == "200")
				{
					// For reply 200 the match is the single queryResult.
					artist = queryResult.Artist;
					title = queryResult.Title;
				}
				else
				{
					// Any other reply code counts as a failed lookup, and artist and title are
					// left unchanged.
					errors.Add(ERROR_RETRIEVEFAILED);
					return false;
				}
			}
			catch (Exception ex)
			{
				// Exceptions are caught here, and their message is added to the generic error
				// after a line break.
				errors.Add(ERROR_RETRIEVEFAILED + "\r\n" + ex.Message);
				return false;
			}

			return true;
		}
		#endregion
	}
}
