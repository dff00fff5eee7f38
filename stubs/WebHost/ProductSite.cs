/*
 * Stand-in for the product's own web site and the other web pages the program opens or reads:
 *  - the update check, /update/version.txt on www.product-site.example: the version file (version.txt in
 *    the data folder, else beside this program): the newest version as a five-digit number (10031 for
 *    1.00.31), the address of the download page, then one line per change;
 *  - the feedback questionnaire, /feedback1.aspx?Q1=..&Q5=.. on www.survey-host.example, whose answers
 *    are added to DATA/feedback.txt;
 *  - cover pictures on any host (an address ending in .jpg, .jpeg, .gif, .png or .bmp): a placeholder
 *    cover (cover.jpg);
 *  - item pages of the store (/dp/<ASIN>) and every other page: a plain page naming what it stands for.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Web;

namespace WebHost
{
	public class ProductSite
	{
		private readonly Catalogue catalogue;
		private readonly string data;
		private readonly string home;

		public ProductSite(Catalogue catalogue, string data, string home)
		{
			this.catalogue = catalogue;
			this.data = data;
			this.home = home;
		}

		public Response Answer(Request request)
		{
			string path = request.Path.ToLowerInvariant();
			if (request.Host == "www.product-site.example" && path == "/update/version.txt")
			{
				string file = Path.Combine(data, "version.txt");
				return Response.Text(File.ReadAllText(File.Exists(file) ? file : Path.Combine(home, "version.txt")), "text/plain; charset=utf-8");
			}

			if (request.Host == "www.survey-host.example" && path == "/feedback1.aspx")
			{
				StringBuilder answers = new StringBuilder(DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
				foreach (string key in request.QueryValues.AllKeys)
					answers.Append("\t" + key + "=" + request.QueryValues[key]);
				lock (this)
					File.AppendAllText(Path.Combine(data, "feedback.txt"), answers + "\n");
				return Response.Html("Feedback", "<p>Thank you for your answers.</p>");
			}

			if (new[] { ".jpg", ".jpeg", ".gif", ".png", ".bmp" }.Any(path.EndsWith))
				return new Response { ContentType = "image/jpeg", Body = File.ReadAllBytes(Path.Combine(home, "cover.jpg")) };

			if (request.Host.StartsWith("www.amazon.") && path.StartsWith("/dp/"))
			{
				Item item = catalogue.Items.FirstOrDefault(entry => entry.Asin == request.Path.Substring(4).Trim('/'));
				if (item != null)
					return Response.Html(item.Title, "<h1>" + HttpUtility.HtmlEncode(item.Title) + "</h1>\n<p>" + HttpUtility.HtmlEncode(string.Join(", ", item.Artists)) +
						"</p>\n<p>" + HttpUtility.HtmlEncode(item.Summary) + "</p>\n<img src=\"" + HttpUtility.HtmlAttributeEncode(item.Picture) + "\">");
			}

			return Response.Html(request.Host, "<p>Stand-in page for " + HttpUtility.HtmlEncode(request.Url) + ".</p>");
		}
	}
}
