/*
 * Stand-in for the store's Product Advertising SOAP service (schema 2009-07-01) at
 * https://webservices.amazon.<site>/onca/soap: the ItemSearch and ItemLookup operations, answered from
 * the catalogue. ItemSearch filters by the request's SearchIndex, Title, Author, Artist, Composer, Actor,
 * Director and Keywords, ten items a page (ItemPage); ItemLookup finds items by ASIN, ISBN, UPC or EAN.
 * Elements are written in the order of the schema, which the program's XML serializer keeps to. The
 * signature headers are not checked.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace WebHost
{
	/// <summary>
	/// Parses the SOAP envelope, takes the first element of its body as the operation and answers
	/// each Request part inside it with an Items element. Search keeps the catalogue items that
	/// pass every field the part gives, then returns one page of them. Lookup matches each ItemId
	/// under its IdType. Any other operation gets a SOAP fault with status 500. The host after
	/// "webservices." picks the store's domain, which sets each item's currency and detail page
	/// address.
	/// </summary>
	public class AmazonService
	{
		private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
		private static readonly XNamespace Aws = "http://webservices.amazon.com/AWSECommerceService/2009-07-01";
		private const int PAGE_SIZE = 10;

		private readonly Catalogue catalogue;

		public AmazonService(Catalogue catalogue)
		{
			this.catalogue = catalogue;
		}

		public Response Answer(Request request)
		{
			XElement operation = XDocument.Parse(request.BodyText).Root.Element(Soap + "Body").Elements().First();
			// The shop's own domain (amazon.com, amazon.co.uk, ...) follows "webservices.".
			string site = request.Host.StartsWith("webservices.") ? request.Host.Substring("webservices.".Length) : "amazon.com";
			XElement result;
			if (operation.Name == Aws + "ItemSearch")
				result = new XElement(Aws + "ItemSearchResponse", OperationRequest(),
					operation.Elements(Aws + "Request").Select(part => Search(part, site)));
			else if (operation.Name == Aws + "ItemLookup")
				result = new XElement(Aws + "ItemLookupResponse", OperationRequest(),
					operation.Elements(Aws + "Request").Select(part => Lookup(part, site)));
			else
				result = new XElement(Soap + "Fault", new XElement("faultcode", "soap:Client"),
					new XElement("faultstring", "The stand-in answers ItemSearch and ItemLookup only, not " + operation.Name.LocalName + "."));
			XDocument reply = new XDocument(new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "soap", Soap), new XElement(Soap + "Body", result)));
			Response response = Response.Text(reply.ToString(SaveOptions.DisableFormatting), "text/xml; charset=utf-8");
			if (result.Name == Soap + "Fault")
				response.Status = 500;
			return response;
		}

		private static XElement OperationRequest()
		{
			// RequestProcessingTime is always 0.01 here. The real service reports the time it
			// took.
			return new XElement(Aws + "OperationRequest",
				new XElement(Aws + "RequestId", Guid.NewGuid().ToString()),
				new XElement(Aws + "Arguments", new XElement(Aws + "Argument", new XAttribute("Name", "Service"), new XAttribute("Value", "AWSECommerceService"))),
				new XElement(Aws + "RequestProcessingTime", "0.01"));
		}

		private XElement Search(XElement part, string site)
		{
			string type = TypeOfIndex(Value(part, "SearchIndex"));
			Dictionary<string, Func<Item, string, bool>> filters = new Dictionary<string, Func<Item, string, bool>>
			{
				{ "Title", (item, terms) => Catalogue.Matches(item.Title, terms) },
				{ "Author", (item, terms) => Catalogue.MatchesAny(item.Artists, terms) },
				{ "Artist", (item, terms) => Catalogue.MatchesAny(item.Artists, terms) },
				{ "Composer", (item, terms) => Catalogue.MatchesAny(item.Artists, terms) },
				{ "Actor", (item, terms) => Catalogue.MatchesAny(item.Artists, terms) },
				{ "Director", (item, terms) => Catalogue.MatchesAny(item.Directors, terms) },
				{ "Keywords", (item, terms) => Catalogue.Matches(item.Title + " " + string.Join(" ", item.Artists), terms) },
			};
			List<KeyValuePair<string, Func<Item, string, bool>>> asked = filters.Where(filter => Value(part, filter.Key) != null).ToList();
			if (asked.Count == 0)
				return Items(new Item[0], 0, 0, "AWS.MinimumParameterRequirement",
					"Your request should have at least 1 of the following parameters: Title, Author, Artist, Composer, Actor, Director, Keywords.", site);

			List<Item> found = catalogue.OfType(type).Where(item => asked.All(filter => filter.Value(item, Value(part, filter.Key)))).ToList();
			int page;
			if (!int.TryParse(Value(part, "ItemPage"), out page) || page < 1)
				page = 1;
			int pages = (found.Count + PAGE_SIZE - 1) / PAGE_SIZE;
			if (found.Count == 0)
				return Items(found, 0, 0, "AWS.ECommerceService.NoExactMatches", "We did not find any matches for your request.", site);
			return Items(found.Skip((page - 1) * PAGE_SIZE).Take(PAGE_SIZE), found.Count, pages, null, null, site);
		}

		private XElement Lookup(XElement part, string site)
		{
			string idType = Value(part, "IdType") ?? "ASIN";
			string type = TypeOfIndex(Value(part, "SearchIndex"));
			List<Item> found = new List<Item>();
			List<string> missing = new List<string>();
			foreach (XElement id in part.Elements(Aws + "ItemId"))
			{
				string code = id.Value.Replace("-", string.Empty).Replace(" ", string.Empty).Trim();
				Item match = catalogue.OfType(type).FirstOrDefault(item => HasCode(item, idType, code));
				if (match == null)
					missing.Add(id.Value);
				else
					found.Add(match);
			}
			if (missing.Count > 0)
				return Items(found, found.Count, 1, "AWS.InvalidParameterValue",
					string.Join(",", missing) + " is not a valid value for ItemId. Please change this value and retry your request.", site);
			return Items(found, found.Count, 1, null, null, site);
		}

		private static bool HasCode(Item item, string idType, string code)
		{
			switch (idType)
			{
				case "ISBN": return code == item.Isbn || (code.Length == 13 && code == item.Isbn13);
				case "UPC": return code == item.Upc;
				case "EAN": return code == item.Isbn13 || code == "0" + item.Upc;
				default: return code == item.Asin;
			}
		}

		/// <summary>
		/// Media type of a search index: books, films or music; null (every type) for other indexes.
		/// </summary>
		private static string TypeOfIndex(string index)
		{
			index = (index ?? string.Empty).ToLowerInvariant();
			if (index.Contains("book"))
				return "PRINT";
			if (index.Contains("dvd") || index.Contains("video"))
				return "MOVIE";
			if (index.Contains("music") || index.Contains("classical"))
				return "MUSIC";
			return null;
		}

		private static string Value(XElement part, string name)
		{
			XElement element = part.Element(Aws + name);
			return element == null || element.Value.Trim().Length == 0 ? null : element.Value.Trim();
		}

		private static XElement Items(IEnumerable<Item> items, int total, int pages, string errorCode, string errorMessage, string site)
		{
			XElement request = new XElement(Aws + "Request", new XElement(Aws + "IsValid", "True"));
			if (errorCode != null)
				request.Add(new XElement(Aws + "Errors", new XElement(Aws + "Error",
					new XElement(Aws + "Code", errorCode), new XElement(Aws + "Message", errorMessage))));
			return new XElement(Aws + "Items", request,
				new XElement(Aws + "TotalResults", total),
				new XElement(Aws + "TotalPages", pages),
				items.Select(item => ItemElement(item, site)));
		}

		private static XElement ItemElement(Item item, string site)
		{
			// Every domain other than .co.uk, .ca and .com gets EUR here, so amazon.co.jp prices
			// come out in euros, whereas that store prices in yen.
			string currency = site.EndsWith(".co.uk") ? "GBP" : site.EndsWith(".ca") ? "CAD" : site.EndsWith(".com") ? "USD" : "EUR";
			int cents = (int)(item.Price * 100);
			XElement attributes = new XElement(Aws + "ItemAttributes");
			if (item.Type == "MOVIE")
				attributes.Add(item.Artists.Select(name => new XElement(Aws + "Actor", name)));
			if (item.Type == "MUSIC")
				attributes.Add(item.Artists.Select(name => new XElement(Aws + "Artist", name)));
			// Every film gets the same aspect ratio, audience rating, region code and English
			// subtitles here. The real service gives each item's own values.
			if (item.Type == "MOVIE")
				attributes.Add(new XElement(Aws + "AspectRatio", "1.33:1"), new XElement(Aws + "AudienceRating", "NR"));
			if (item.Type == "PRINT")
				attributes.Add(item.Artists.Select(name => new XElement(Aws + "Author", name)));
			attributes.Add(new XElement(Aws + "Binding", item.Binding));
			attributes.Add(item.Directors.Select(name => new XElement(Aws + "Director", name)));
			attributes.Add(new XElement(Aws + "EAN", item.Type == "PRINT" ? item.Isbn13 : "0" + item.Upc));
			if (item.Type == "MOVIE")
				attributes.Add(item.Formats.Select(format => new XElement(Aws + "Format", format)));
			if (item.Type == "PRINT")
				attributes.Add(new XElement(Aws + "ISBN", item.Isbn));
			attributes.Add(new XElement(Aws + "Label", item.Publisher));
			if (item.Type == "MOVIE")
				attributes.Add(new XElement(Aws + "Languages",
					new XElement(Aws + "Language", new XElement(Aws + "Name", item.Language), new XElement(Aws + "Type", "Original Language")),
					new XElement(Aws + "Language", new XElement(Aws + "Name", "English"), new XElement(Aws + "Type", "Subtitled"))));
			attributes.Add(new XElement(Aws + "ListPrice",
				new XElement(Aws + "Amount", cents),
				new XElement(Aws + "CurrencyCode", currency),
				new XElement(Aws + "FormattedPrice", currency + " " + item.Price.ToString("0.00", CultureInfo.InvariantCulture))));
			attributes.Add(new XElement(Aws + "Manufacturer", item.Publisher));
			if (item.Type == "MUSIC")
				attributes.Add(new XElement(Aws + "NumberOfDiscs", 1));
			if (item.Type == "PRINT")
				attributes.Add(new XElement(Aws + "NumberOfPages", item.Pages));
			attributes.Add(new XElement(Aws + "ProductGroup", item.Type == "PRINT" ? "Book" : item.Type == "MOVIE" ? "DVD" : "Music"));
			if (item.Type == "PRINT")
				attributes.Add(new XElement(Aws + "PublicationDate", item.Date), new XElement(Aws + "Publisher", item.Publisher));
			if (item.Type == "MOVIE")
				attributes.Add(new XElement(Aws + "RegionCode", "1"));
			if (item.Type != "PRINT")
				attributes.Add(new XElement(Aws + "ReleaseDate", item.Date));
			if (item.Type == "MOVIE" && item.RunningTime > 0)
				attributes.Add(new XElement(Aws + "RunningTime", new XAttribute("Units", "minutes"), item.RunningTime));
			attributes.Add(new XElement(Aws + "Studio", item.Publisher));
			attributes.Add(new XElement(Aws + "Title", item.Title));
			if (item.Type != "PRINT")
				attributes.Add(new XElement(Aws + "UPC", item.Upc));

			XElement element = new XElement(Aws + "Item",
				new XElement(Aws + "ASIN", item.Asin),
				new XElement(Aws + "DetailPageURL", "http://www." + site + "/dp/" + item.Asin),
				new XElement(Aws + "MediumImage",
					new XElement(Aws + "URL", item.Picture),
					new XElement(Aws + "Height", new XAttribute("Units", "pixels"), 160),
					new XElement(Aws + "Width", new XAttribute("Units", "pixels"), 120)),
				attributes,
				new XElement(Aws + "EditorialReviews", new XElement(Aws + "EditorialReview",
					new XElement(Aws + "Source", "Product Description"),
					new XElement(Aws + "Content", item.Summary),
					new XElement(Aws + "IsLinkSuppressed", 0))));
			if (item.Tracks.Length > 0)
				element.Add(new XElement(Aws + "Tracks", new XElement(Aws + "Disc", new XAttribute("Number", 1),
					item.Tracks.Select((track, index) => new XElement(Aws + "Track", new XAttribute("Number", index + 1), track.Title)))));
			if (!string.IsNullOrEmpty(item.Category))
				element.Add(new XElement(Aws + "BrowseNodes", BrowseNode(item.Category.Split('/'))));
			return element;
		}

		/// <summary>
		/// The last name of the path as a browse node whose ancestors are the names before it.
		/// </summary>
		private static XElement BrowseNode(string[] path)
		{
			string name = path[path.Length - 1];
			// The real service uses the store's own node numbers. Here each id is a hash of the
			// path text, kept below 10000000, so the same path always gives the same id.
			XElement node = new XElement(Aws + "BrowseNode",
				new XElement(Aws + "BrowseNodeId", string.Join("/", path).Aggregate(17, (hash, c) => (hash * 31 + c) % 10000000)),
				new XElement(Aws + "Name", name));
			if (path.Length > 1)
				node.Add(new XElement(Aws + "Ancestors", BrowseNode(path.Take(path.Length - 1).ToArray())));
			else
				node.Add(new XElement(Aws + "IsCategoryRoot", 1));
			return node;
		}
	}
}
