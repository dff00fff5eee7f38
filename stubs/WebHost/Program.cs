/*
 * Stand-in for the outside hosts the program names, all on 127.0.0.1:
 *  - the store's product service (webservices.amazon.*, SOAP over HTTPS): AmazonService.cs
 *  - IMDb (imdb.com): ImdbSite.cs
 *  - MusicBrainz (musicbrainz.org/ws/1): MusicBrainzService.cs
 *  - FreeDB (/~cddb/cddb.cgi): FreedbServer.cs
 *  - the portal's sign-in and storage services and its pages (www.service.example, www.collections.example): PortalService.cs
 *  - the program's update check, the feedback questionnaire (www.survey-host.example), cover pictures and
 *    any other page or link: ProductSite.cs
 *  - the mail server: MailServer.cs
 * The program keeps the host names of its code: this server is also its HTTP proxy (HttpServer.cs).
 *
 * Usage: WebHost --port PORT --smtp-port PORT --data FOLDER
 * FOLDER keeps the certificate authority (webhost-ca.crt, for "cert-sync --user"), the feedback answers
 * (feedback.txt), the portal uploads (portal/), the e-mails (mail/) and, when present, the version file
 * of the update check (version.txt, else the one beside this program). The items come from items.json
 * beside this program. For each album it writes the table of contents of its disc to
 * discs/<disc ID>.txt (track start frames, then the lead-out), the file the CD drive stand-in reads as
 * the inserted disc.
 */
using System;
using System.IO;
using System.Threading.Tasks;

namespace WebHost
{
	public static class Program
	{
		public static int Main(string[] args)
		{
			int port = 0, smtpPort = 0;
			string data = null;
			for (int i = 0; i + 1 < args.Length; i += 2)
			{
				if (args[i] == "--port") port = int.Parse(args[i + 1]);
				else if (args[i] == "--smtp-port") smtpPort = int.Parse(args[i + 1]);
				else if (args[i] == "--data") data = Path.GetFullPath(args[i + 1]);
			}
			if (port == 0 || smtpPort == 0 || data == null)
			{
				Console.Error.WriteLine("usage: WebHost --port PORT --smtp-port PORT --data FOLDER");
				return 2;
			}
			Directory.CreateDirectory(data);

			string home = AppContext.BaseDirectory;
			Catalogue catalogue = new Catalogue(Path.Combine(home, "items.json"));
			Directory.CreateDirectory(Path.Combine(data, "discs"));
			foreach (Item album in catalogue.OfType("MUSIC"))
				File.WriteAllText(Path.Combine(data, "discs", album.DiscId + ".txt"),
					"# " + album.FirstArtist + " / " + album.Title + "\n" + string.Join("\n", album.DiscOffsets) + "\n");
			AmazonService amazon = new AmazonService(catalogue);
			ImdbSite imdb = new ImdbSite(catalogue);
			MusicBrainzService musicBrainz = new MusicBrainzService(catalogue);
			FreedbServer freedb = new FreedbServer(catalogue);
			PortalService portal = new PortalService(Path.Combine(data, "portal"));
			ProductSite site = new ProductSite(catalogue, data, home);

			Func<Request, Response> route = request =>
			{
				if (request.Host.StartsWith("webservices.amazon."))
					return amazon.Answer(request);
				if (request.Host == "imdb.com" || request.Host == "www.imdb.com")
					return imdb.Answer(request);
				if (request.Host == "musicbrainz.org" || request.Host == "www.musicbrainz.org")
					return musicBrainz.Answer(request);
				if (request.Path == "/~cddb/cddb.cgi")
					return freedb.Answer(request);
				return portal.Answer(request) ?? site.Answer(request);
			};

			HttpServer http = new HttpServer(port, new Certificates(data), route);
			Task web = http.Run();
			Task mail = new MailServer(Path.Combine(data, "mail")).Start(smtpPort);
			Console.WriteLine("WebHost: HTTP and proxy on 127.0.0.1:" + port + ", SMTP on 127.0.0.1:" + smtpPort + ", data in " + data);
			Task.WaitAny(web, mail);
			(web.IsFaulted ? web : mail).GetAwaiter().GetResult();
			return 1;
		}
	}
}
