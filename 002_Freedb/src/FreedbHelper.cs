/*
 * Client of a FreeDB (CDDB) server over HTTP. Query sends the "cddb query" command through the
 * server's cgi address, as "cmd=cddb+query+<discid>+<ntrks>+<offsets>+<nsecs>" with the hello
 * fields (user name, host name, client name and version) and protocol level 6, and reads the reply:
 * 200 gives one exact match, 210 and 211 a list of matches ended by a line holding a single ".",
 * and any other code no match. The reply code is returned as text.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Web;

namespace Freedb
{
	public class FreedbHelper
	{
		/// <summary>
		/// The cgi address of the FreeDB server every command goes to.
		/// </summary>
		public const string TEXT_SERVERURL = "http://freedb.freedb.org/~cddb/cddb.cgi";
		private const int PROTOCOL_LEVEL = 6;

		private WebProxy proxy;
		private string userName = string.Empty;
		private string hostname = string.Empty;
		private string clientName = string.Empty;
		private string version = string.Empty;

		/// <summary>
		/// Proxy for the requests; null sends them through the default proxy of the system.
		/// </summary>
		public WebProxy Proxy
		{
			get { return proxy; }
			set { proxy = value; }
		}

		public string UserName
		{
			get { return userName; }
			set { userName = value; }
		}

		/// <summary>
		/// Host name sent in the hello fields.
		/// </summary>
		public string Hostname
		{
			get { return hostname; }
			set { hostname = value; }
		}

		public string ClientName
		{
			get { return clientName; }
			set { clientName = value; }
		}

		public string Version
		{
			get { return version; }
			set { version = value; }
		}

		public FreedbHelper()
		{
		}

		/// <summary>
		/// Runs "cddb query" for a disc query string ("discid ntrks offset... nsecs"). Code 200 fills
		/// queryResult; 210 and 211 fill queryResults. Returns the reply code.
		/// </summary>
		public string Query(string query, ref QueryResult queryResult, ref QueryResultCollection queryResults)
		{
			string[] reply = Call("cddb query " + query.Trim());
			string code = GetReplyCode(reply[0]);

			if (code == "200")
			{
				queryResult = new QueryResult(reply[0].Substring(3));
			}
			else if (code == "210" || code == "211")
			{
				queryResults = new QueryResultCollection();
				for (int i = 1; i < reply.Length; i++)
				{
					if (reply[i].Trim() == ".")
						break;
					if (reply[i].Trim() != string.Empty)
						queryResults.Add(new QueryResult(reply[i]));
				}
			}

			return code;
		}

		/// <summary>
		/// Sends one command and returns the lines of the reply.
		/// </summary>
		private string[] Call(string command)
		{
			string hello = string.Join(" ", new string[] { userName, hostname, clientName, version });
			string url = TEXT_SERVERURL + "?cmd=" + HttpUtility.UrlEncode(command) +
				"&hello=" + HttpUtility.UrlEncode(hello) + "&proto=" + PROTOCOL_LEVEL.ToString();

			HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
			if (proxy != null)
				request.Proxy = proxy;

			string text;
			using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
			using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
				text = reader.ReadToEnd();

			string[] lines = text.Replace("\r\n", "\n").Split('\n');
			if (lines[0].Trim().Length < 3)
				throw new InvalidDataException("The FreeDB server sent no reply code.");
			return lines;
		}

		private static string GetReplyCode(string line)
		{
			return line.Trim().Substring(0, 3);
		}
	}
}
