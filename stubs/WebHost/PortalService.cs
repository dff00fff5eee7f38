/*
 * Stand-in for the collection portal's web services and pages (www.service.example,
 * www.collections.example), SOAP 1.1 document/literal in the namespace http://tempuri.org/:
 *  - /Authentication/Authentication.svc, the sign-in: Login(username, password) answers a User
 *    (UserID, Username) for any name with a password, and nothing otherwise; GetCollections(userID)
 *    answers the user's one collection (PartitionKey, RowKey, Name, UserID, Username).
 *  - /Azure/AzureCloudStorage.svc, the storage: AddCollectionItem(item, search, collection) keeps the item
 *    in DATA/portal/<collection>/<row key>.xml and answers it with its new RowKey and ItemKey;
 *    AddImageToCollectionItem(partitionKey, itemKey, rowKey, extension, content) keeps the picture and
 *    answers its address (/Pictures/<collection>/<row key>.<extension> here); UpdateCollectionItem(item)
 *    and UpdateReview(review) replace the kept item or review and answer true.
 *  - the pages: /Pictures/... gives a kept picture, and the portal's collection page
 *    (Collections.aspx#&Collection=..&Item=..) lists the kept items.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Web;
using System.Xml.Linq;

namespace WebHost
{
	public class PortalService
	{
		private static readonly XNamespace Soap = "http://schemas.xmlsoap.org/soap/envelope/";
		private static readonly XNamespace Tempuri = "http://tempuri.org/";
		private const string HOST = "www.service.example";

		private readonly string folder;

		public PortalService(string folder)
		{
			this.folder = folder;
		}

		/// <summary>
		/// The portal's answer, or null when the request is not for the portal.
		/// </summary>
		public Response Answer(Request request)
		{
			if (request.Host == HOST && request.Method == "POST" && request.Path.EndsWith(".svc"))
			{
				XElement operation = XDocument.Parse(request.BodyText).Root.Element(Soap + "Body").Elements().First();
				object result = Operation(operation.Name.LocalName, operation);
				XElement reply = new XElement(Tempuri + (operation.Name.LocalName + "Response"));
				if (result != null)
					reply.Add(new XElement(Tempuri + (operation.Name.LocalName + "Result"), result));
				XDocument envelope = new XDocument(new XElement(Soap + "Envelope", new XAttribute(XNamespace.Xmlns + "s", Soap), new XElement(Soap + "Body", reply)));
				return Response.Text(envelope.ToString(SaveOptions.DisableFormatting), "text/xml; charset=utf-8");
			}

			if (request.Host == HOST && request.Path.StartsWith("/Pictures/"))
			{
				string file = Path.Combine(folder, Path.Combine(request.Path.Substring("/Pictures/".Length).Split('/').Select(Path.GetFileName).ToArray()));
				return File.Exists(file) ? new Response { ContentType = "image/" + Path.GetExtension(file).TrimStart('.'), Body = File.ReadAllBytes(file) } : Response.NotFound(request);
			}

			if (request.Host == "www.collections.example")
			{
				StringBuilder page = new StringBuilder("<h1>Collections</h1>\n");
				if (Directory.Exists(folder))
					foreach (string file in Directory.GetFiles(folder, "*.xml", SearchOption.AllDirectories).Where(name => !name.EndsWith("-review.xml")))
					{
						XElement item = XElement.Load(file);
						page.Append("<p>" + HttpUtility.HtmlEncode(Path.GetFileName(Path.GetDirectoryName(file))) + ": " + HttpUtility.HtmlEncode(Child(item, "Title")) +
							" by " + HttpUtility.HtmlEncode(Child(item, "Artist")) + " (" + HttpUtility.HtmlEncode(Child(item, "RowKey")) + ")</p>\n");
					}
				return Response.Html("Collections", page.ToString());
			}
			return null;
		}

		private object Operation(string name, XElement operation)
		{
			switch (name)
			{
				case "Login":
					string username = Child(operation, "username");
					if (username.Length == 0 || Child(operation, "password").Length == 0)
						return null;
					return new object[] { new XElement(Tempuri + "UserID", UserID(username)), new XElement(Tempuri + "Username", username) };

				case "GetCollections":
					string userID = Child(operation, "userID");
					return new XElement(Tempuri + "Collection",
						new XElement(Tempuri + "PartitionKey", userID),
						new XElement(Tempuri + "RowKey", "collection"),
						new XElement(Tempuri + "Name", "My collection"),
						new XElement(Tempuri + "UserID", userID),
						new XElement(Tempuri + "Username", userID.StartsWith("user-") ? userID.Substring("user-".Length) : userID));

				case "AddCollectionItem":
					XElement item = new XElement(Tempuri + "item", operation.Element(Tempuri + "item").Elements());
					Set(item, "PartitionKey", Child(operation.Element(Tempuri + "collection"), "PartitionKey"));
					Set(item, "RowKey", Guid.NewGuid().ToString("N"));
					Set(item, "ItemKey", Guid.NewGuid().ToString("N"));
					Keep(item, Child(item, "RowKey") + ".xml");
					return item.Elements();

				case "AddImageToCollectionItem":
					string picture = Path.GetFileName(Child(operation, "partitionKey")) + "/" + Path.GetFileName(Child(operation, "rowKey")) + "." + Path.GetFileName(Child(operation, "extension"));
					Directory.CreateDirectory(Path.Combine(folder, Path.GetDirectoryName(picture)));
					File.WriteAllBytes(Path.Combine(folder, picture), Convert.FromBase64String(Child(operation, "content")));
					return "http://" + HOST + "/Pictures/" + picture;

				case "UpdateCollectionItem":
					XElement updated = operation.Element(Tempuri + "item");
					Keep(updated, Child(updated, "RowKey") + ".xml");
					return "true";

				case "UpdateReview":
					XElement review = operation.Element(Tempuri + "review");
					Keep(review, Child(review, "RowKey") + "-review.xml");
					return "true";
			}
			throw new InvalidOperationException("The portal stand-in has no operation " + name + ".");
		}

		/// <summary>
		/// Keeps an item or review in the folder of its collection (its PartitionKey).
		/// </summary>
		private void Keep(XElement element, string name)
		{
			string collection = Path.Combine(folder, Path.GetFileName(Child(element, "PartitionKey")));
			Directory.CreateDirectory(collection);
			element.Save(Path.Combine(collection, Path.GetFileName(name)));
		}

		private static string UserID(string username)
		{
			return "user-" + new string(username.ToLowerInvariant().Where(char.IsLetterOrDigit).ToArray());
		}

		private static string Child(XElement parent, string name)
		{
			XElement child = parent == null ? null : parent.Element(Tempuri + name);
			return child == null ? string.Empty : child.Value;
		}

		private static void Set(XElement parent, string name, string value)
		{
			XElement child = parent.Element(Tempuri + name);
			if (child == null)
				parent.AddFirst(new XElement(Tempuri + name, value));
			else
				child.Value = value;
		}
	}
}
