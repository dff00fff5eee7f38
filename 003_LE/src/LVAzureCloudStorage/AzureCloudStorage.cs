/*
 * Client of the portal's storage web service, a SOAP 1.1 service (document/literal, wrapped, in the
 * namespace http://tempuri.org/) whose address is the setting
 * LE_LVAzureCloudStorage_AzureCloudStorage. It adds an item to a user's collection, stores the
 * item's cover picture and returns its address, updates an item and stores an item's review. The
 * update calls answer with two flags: whether the owner's row and whether the item were updated.
 */
using System.Web.Services;
using System.Web.Services.Protocols;
using System.Xml.Serialization;

namespace LE.LVAzureCloudStorage
{
	[WebServiceBinding(Name = "BasicHttpBinding_IAzureCloudStorage", Namespace = "http://tempuri.org/")]
	public partial class AzureCloudStorage : SoapHttpClientProtocol
	{
		/// <summary>
		/// Reads the service address from the application settings whenever a client is
		/// constructed, so every call made through this instance goes to that address.
		/// </summary>
		public AzureCloudStorage()
		{
			this.Url = global::LE.Properties.Settings.Default.LE_LVAzureCloudStorage_AzureCloudStorage;
		}

		/// <summary>
		/// Invoke writes the arguments as child elements of the request wrapper, in parameter
		/// order, and returns an array of the response values; index 0 holds the stored item that
		/// the service returns.
		/// </summary>
		[SoapDocumentMethod("http://tempuri.org/IAzureCloudStorage/AddCollectionItem", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/")]
		public CollectionItem AddCollectionItem(CollectionItem item, SearchItem search, Collection collection)
		{
			return (CollectionItem)this.Invoke("AddCollectionItem", new object[] { item, search, collection })[0];
		}

		/// <summary>
		/// The picture bytes travel base64-encoded inside the XML body. The three keys pick the
		/// item, and the extension goes with the content; element 0 of the reply is the picture's
		/// address as a string.
		/// </summary>
		[SoapDocumentMethod("http://tempuri.org/IAzureCloudStorage/AddImageToCollectionItem", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/")]
		public string AddImageToCollectionItem(string partitionKey, string itemKey, string rowKey, string extension, [XmlElement(DataType = "base64Binary")] byte[] content)
		{
			return (string)this.Invoke("AddImageToCollectionItem", new object[] { partitionKey, itemKey, rowKey, extension, content })[0];
		}

		/// <summary>
		/// The reply values come back in the order of the out parameters: results[0] fills the
		/// first flag and results[1] fills the second.
		/// </summary>
		[SoapDocumentMethod("http://tempuri.org/IAzureCloudStorage/UpdateCollectionItem", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/")]
		public void UpdateCollectionItem(CollectionItem item, out bool UpdateCollectionItemResult, [XmlIgnore] out bool UpdateCollectionItemResultSpecified)
		{
			object[] results = this.Invoke("UpdateCollectionItem", new object[] { item });
			UpdateCollectionItemResult = (bool)results[0];
			UpdateCollectionItemResultSpecified = (bool)results[1];
		}

		/// <summary>
		/// Follows the same pattern as UpdateCollectionItem: the review is sent, and the two values
		/// in the reply fill the out flags in order.
		/// </summary>
		[SoapDocumentMethod("http://tempuri.org/IAzureCloudStorage/UpdateReview", RequestNamespace = "http://tempuri.org/", ResponseNamespace = "http://tempuri.org/")]
		public void UpdateReview(Review review, out bool UpdateReviewResult, [XmlIgnore] out bool UpdateReviewResultSpecified)
		{
			object[] results = this.Invoke("UpdateReview", new object[] { review });
			UpdateReviewResult = (bool)results[0];
			UpdateReviewResultSpecified = (bool)results[1];
		}
	}

	[XmlType(Namespace = "http://tempuri.org/")]
	public partial class CollectionItem
	{
		public string PartitionKey { get; set; }
		public string RowKey { get; set; }
		public string ItemKey { get; set; }
		public string ASIN { get; set; }
		public string Title { get; set; }
		public string Artist { get; set; }
		public string ShortReview { get; set; }
		public string Review { get; set; }
		public string CoverImageURL { get; set; }
		/// <summary>
		/// XmlSerializer writes LastUsed only when LastUsedSpecified is true, so a date set without
		/// the flag is not sent. On reading, the flag shows whether the element was present.
		/// </summary>
		public System.DateTime LastUsed { get; set; }
		[XmlIgnore]
		public bool LastUsedSpecified { get; set; }
		/// <summary>
		/// Rating is written only when RatingSpecified is true. Leaving the flag false sends no
		/// rating at all, which is not the same as sending a rating of 0.
		/// </summary>
		public int Rating { get; set; }
		[XmlIgnore]
		public bool RatingSpecified { get; set; }
		/// <summary>
		/// Type and IsFavorite follow the same Specified rule. String members have no flag, and a
		/// null string is simply left out of the request.
		/// </summary>
		public int Type { get; set; }
		[XmlIgnore]
		public bool TypeSpecified { get; set; }
		public bool IsFavorite { get; set; }
		[XmlIgnore]
		public bool IsFavoriteSpecified { get; set; }
	}

	[XmlType(Namespace = "http://tempuri.org/")]
	public partial class SearchItem
	{
		/// <summary>
		/// Carries only the title and artist to AddCollectionItem.
		/// </summary>
		public string Title { get; set; }
		public string Artist { get; set; }
	}

	[XmlType(Namespace = "http://tempuri.org/")]
	public partial class Collection
	{
		/// <summary>
		/// This class is separate from LE.LVAuthenticationService.Collection even though it has the
		/// same members. A collection obtained from that service must be copied field by field
		/// before it can be passed to AddCollectionItem.
		/// </summary>
		public string PartitionKey { get; set; }
		public string RowKey { get; set; }
		public string Name { get; set; }
		public string UserID { get; set; }
		public string Username { get; set; }
	}

	[XmlType(Namespace = "http://tempuri.org/")]
	public partial class Review
	{
		/// <summary>
		/// The review text in Details is sent to UpdateReview, and PartitionKey and RowKey pick the
		/// row it belongs to.
		/// </summary>
		public string PartitionKey { get; set; }
		public string RowKey { get; set; }
		public string Details { get; set; }
	}
}
