/*
 * The rest of the client of the store's product service (schema 2009-07-01) beside the port type in
 * CA.cs: the client class, the message types of the port type's operations, and the request and
 * reply classes with the members the five store sources use. All five sources use this one
 * namespace, as every country site speaks the same schema. ItemSearch and ItemLookup are the calls
 * the program makes; the message types of the other operations carry no members.
 */
using System.ServiceModel;
using System.Xml.Serialization;

namespace LE.AmazonCA
{
	/// <summary>
	/// Client of the port type; binding and address come from the caller.
	/// </summary>
	public partial class AWSECommerceServicePortTypeClient : ClientBase<AWSECommerceServicePortType>
	{
		/// <summary>
		/// The binding and endpoint are passed in rather than read from configuration, so one
		/// client class can reach any of the service's country addresses.
		/// </summary>
		public AWSECommerceServicePortTypeClient(System.ServiceModel.Channels.Binding binding, EndpointAddress remoteAddress)
			: base(binding, remoteAddress)
		{
		}

		/// <summary>
		/// The search is wrapped in the unwrapped message type, sent over the channel, and the body
		/// member of the reply is handed back. A SOAP fault from the server surfaces as an
		/// exception from the channel call instead of a reply.
		/// </summary>
		public ItemSearchResponse ItemSearch(ItemSearch ItemSearch1)
		{
			return base.Channel.ItemSearch(new ItemSearchRequest1(ItemSearch1)).ItemSearchResponse;
		}

		/// <summary>
		/// This works the same way as ItemSearch: wrap the lookup, call the channel, and return the
		/// reply's body member.
		/// </summary>
		public ItemLookupResponse ItemLookup(ItemLookup ItemLookup1)
		{
			return base.Channel.ItemLookup(new ItemLookupRequest1(ItemLookup1)).ItemLookupResponse;
		}
	}

	#region Message types
	[MessageContract(IsWrapped = false)]
	public partial class ItemSearchRequest1
	{
		/// <summary>
		/// With IsWrapped false, this member is written as the SOAP body itself, with no extra
		/// wrapper element. Its namespace must match the service's schema for the server to
		/// recognise the request.
		/// </summary>
		[MessageBodyMember(Namespace = "http://webservices.amazon.com/AWSECommerceService/2009-07-01", Order = 0)]
		public ItemSearch ItemSearch;

		public ItemSearchRequest1()
		{
		}

		public ItemSearchRequest1(ItemSearch ItemSearch)
		{
			this.ItemSearch = ItemSearch;
		}
	}

	[MessageContract(IsWrapped = false)]
	public partial class ItemSearchResponse1
	{
		/// <summary>
		/// This is filled from the reply body when its root element matches ItemSearchResponse in
		/// the same namespace; ItemSearch returns only this field.
		/// </summary>
		[MessageBodyMember(Namespace = "http://webservices.amazon.com/AWSECommerceService/2009-07-01", Order = 0)]
		public ItemSearchResponse ItemSearchResponse;
	}

	[MessageContract(IsWrapped = false)]
	public partial class ItemLookupRequest1
	{
		[MessageBodyMember(Namespace = "http://webservices.amazon.com/AWSECommerceService/2009-07-01", Order = 0)]
		public ItemLookup ItemLookup;

		public ItemLookupRequest1()
		{
		}

		public ItemLookupRequest1(ItemLookup ItemLookup)
		{
			this.ItemLookup = ItemLookup;
		}
	}

	[MessageContract(IsWrapped = false)]
	public partial class ItemLookupResponse1
	{
		/// <summary>
		/// The lookup reply body lands here, and ItemLookup returns it.
		/// </summary>
		[MessageBodyMember(Namespace = "http://webservices.amazon.com/AWSECommerceService/2009-07-01", Order = 0)]
		public ItemLookupResponse ItemLookupResponse;
	}

	[MessageContract] public partial class HelpRequest1 { }
	[MessageContract] public partial class HelpResponse1 { }
	[MessageContract] public partial class BrowseNodeLookupRequest1 { }
	[MessageContract] public partial class BrowseNodeLookupResponse1 { }
	[MessageContract] public partial class ListSearchRequest1 { }
	[MessageContract] public partial class ListSearchResponse1 { }
	[MessageContract] public partial class ListLookupRequest1 { }
	[MessageContract] public partial class ListLookupResponse1 { }
	[MessageContract] public partial class CustomerContentSearchRequest1 { }
	[MessageContract] public partial class CustomerContentSearchResponse1 { }
	[MessageContract] public partial class CustomerContentLookupRequest1 { }
	[MessageContract] public partial class CustomerContentLookupResponse1 { }
	[MessageContract] public partial class SimilarityLookupRequest1 { }
	[MessageContract] public partial class SimilarityLookupResponse1 { }
	[MessageContract] public partial class SellerLookupRequest1 { }
	[MessageContract] public partial class SellerLookupResponse1 { }
	[MessageContract] public partial class CartGetRequest1 { }
	[MessageContract] public partial class CartGetResponse1 { }
	[MessageContract] public partial class CartAddRequest1 { }
	[MessageContract] public partial class CartAddResponse1 { }
	[MessageContract] public partial class CartCreateRequest1 { }
	[MessageContract] public partial class CartCreateResponse1 { }
	[MessageContract] public partial class CartModifyRequest1 { }
	[MessageContract] public partial class CartModifyResponse1 { }
	[MessageContract] public partial class CartClearRequest1 { }
	[MessageContract] public partial class CartClearResponse1 { }
	[MessageContract] public partial class TransactionLookupRequest1 { }
	[MessageContract] public partial class TransactionLookupResponse1 { }
	[MessageContract] public partial class SellerListingSearchRequest1 { }
	[MessageContract] public partial class SellerListingSearchResponse1 { }
	[MessageContract] public partial class SellerListingLookupRequest1 { }
	[MessageContract] public partial class SellerListingLookupResponse1 { }
	[MessageContract] public partial class TagLookupRequest1 { }
	[MessageContract] public partial class TagLookupResponse1 { }
	[MessageContract] public partial class VehicleSearchRequest1 { }
	[MessageContract] public partial class VehicleSearchResponse1 { }
	[MessageContract] public partial class VehiclePartSearchRequest1 { }
	[MessageContract] public partial class VehiclePartSearchResponse1 { }
	[MessageContract] public partial class VehiclePartLookupRequest1 { }
	[MessageContract] public partial class VehiclePartLookupResponse1 { }
	[MessageContract] public partial class MultiOperationRequest { }
	[MessageContract] public partial class MultiOperationResponse1 { }
	#endregion

	#region Requests
	[XmlType(AnonymousType = true, Namespace = "http://webservices.amazon.com/AWSECommerceService/2009-07-01")]
	[XmlRoot(Namespace = "http://webservices.amazon.com/AWSECommerceService/2009-07-01", IsNullable = false)]
	public partial class ItemSearch
	{
		/// <summary>
		/// XmlSerializer writes these properties in their declared order, so reordering them
		/// changes the order of elements in the request.
		/// </summary>
		public string AWSAccessKeyId { get; set; }
		public string SubscriptionId { get; set; }
		public string AssociateTag { get; set; }
		/// <summary>
		/// Because this is XmlElement on an array, each entry is written as its own Request element
		/// straight under ItemSearch, with no container element. For example, two requests give two
		/// sibling Request elements.
		/// </summary>
		[XmlElement("Request")]
		public ItemSearchRequest[] Request { get; set; }
	}

	[XmlType(Namespace = "http://webservices.amazon.com/AWSECommerceService/2009-07-01")]
	public partial class ItemSearchRequest
	{
		/// <summary>
		/// Null strings are left out of the request XML, so a caller sets only the fields it
		/// searches by, such as Title and SearchIndex.
		/// </summary>
		public string Actor { get; set; }
		public string Artist { get; set; }
		public string Author { get; set; }
		public string Composer { get; set; }
		public string Director { get; set; }
		/// <summary>
		/// The page number is sent as text, so the caller formats it; for example, "2" asks for the
		/// second page of results.
		/// </summary>
		public string ItemPage { get; set; }
		/// <summary>
		/// Each group name becomes a separate ResponseGroup element; the groups asked for decide
		/// which parts of Item come back filled.
		/// </summary>
		[XmlElement("ResponseGroup")]
		public string[] ResponseGroup { get; set; }
		public string SearchIndex { get; set; }
		public string Title { get; set; }
	}

	[XmlType(AnonymousType = true, Namespace = "http://webservices.amazon.com/AWSECommerceService/2009-07-01")]
	[XmlRoot(Namespace = "http://webservices.amazon.com/AWSECommerceService/2009-07-01", IsNullable = false)]
	public partial class ItemLookup
	{
		public string AWSAccessKeyId { get; set; }
		public string SubscriptionId { get; set; }
		public string AssociateTag { get; set; }
		[XmlElement("Request")]
		public ItemLookupRequest[] Request { get; set; }
	}

	[XmlType(Namespace = "http://webservices.amazon.com/AWSECommerceService/2009-07-01")]
	public partial class ItemLookupRequest
	{
		/// <summary>
		/// XmlSerializer writes IdType only when IdTypeSpecified is true. The flag itself is
		/// XmlIgnore and never appears in the XML, so a caller must set both for the id type to be
		/// sent.
		/// </summary>
		public ItemLookupRequestIdType IdType { get; set; }
		[XmlIgnore]
		public bool IdTypeSpecified { get; set; }
		/// <summary>
		/// Each id is written as its own ItemId element, so one request can look up several items
		/// at once.
		/// </summary>
		[XmlElement("ItemId")]
		public string[] ItemId { get; set; }
		[XmlElement("ResponseGroup")]
		public string[] ResponseGroup { get; set; }
		public string SearchIndex { get; set; }
	}

	/// <summary>
	/// Request of the Help operation, which the program does not call.
	/// </summary>
	[XmlType(Namespace = "http://webservices.amazon.com/AWSECommerceService/2009-07-01")]
	public partial class HelpRequest
	{
	}
	#endregion

	#region Replies
	[XmlType(AnonymousType = true, Namespace = "http://webservices.amazon.com/AWSECommerceService/2009-07-01")]
	[XmlRoot(Namespace = "http://webservices.amazon.com/AWSECommerceService/2009-07-01", IsNullable = false)]
	public partial class ItemSearchResponse
	{
		/// <summary>
		/// This holds the server's report on the request; its Errors list is where refusals such as
		/// bad parameters are given.
		/// </summary>
		public OperationRequest OperationRequest { get; set; }
		/// <summary>
		/// Each Items element of the reply adds one entry, in reply order; the array is null when
		/// the reply has none.
		/// </summary>
		[XmlElement("Items")]
		public Items[] Items { get; set; }
	}

	[XmlType(AnonymousType = true, Namespace = "http://webservices.amazon.com/AWSECommerceService/2009-07-01")]
	[XmlRoot(Namespace = "http://webservices.amazon.com/AWSECommerceService/2009-07-01", IsNullable = false)]
	public partial class ItemLookupResponse
	{
		public OperationRequest OperationRequest { get; set; }
		[XmlElement("Items")]
		public Items[] Items { get; set; }
	}

	[XmlType(AnonymousType = true, Namespace = "http://webservices.amazon.com/AWSECommerceService/2009-07-01")]
	public partial class OperationRequest
	{
		/// <summary>
		/// XmlArrayItem reads an Errors container with Error children into this array. When the
		/// container is absent the property stays null, so callers must check it before looping.
		/// </summary>
		[XmlArrayItem("Error", IsNullable = false)]
		public ErrorsError[] Errors { get; set; }
	}

	[XmlType(AnonymousType = true, Namespace = "http://webservices.amazon.com/AWSECommerceService/2009-07-01")]
	public partial class ErrorsError
	{
		public string Code { get; set; }
		public string Message { get; set; }
	}

	[XmlType(AnonymousType = true, Namespace = "http://webservices.amazon.com/AWSECommerceService/2009-07-01")]
	public partial class Items
	{
		/// <summary>
		/// Repeated Item elements are collected into this array, one entry per product found, in
		/// reply order.
		/// </summary>
		[XmlElement("Item")]
		public Item[] Item { get; set; }
	}

	[XmlType(Namespace = "http://webservices.amazon.com/AWSECommerceService/2009-07-01")]
	public partial class Item
	{
		public string ASIN { get; set; }
		public string DetailPageURL { get; set; }
		/// <summary>
		/// MediumImage, EditorialReviews, BrowseNodes and Tracks stay null unless the response
		/// groups asked for return them.
		/// </summary>
		public Image MediumImage { get; set; }
		public ItemAttributes ItemAttributes { get; set; }
		[XmlArrayItem("EditorialReview", IsNullable = false)]
		public EditorialReview[] EditorialReviews { get; set; }
		public BrowseNodes BrowseNodes { get; set; }
		/// <summary>
		/// The container element is Tracks and each child Disc becomes one TracksDisc, so a
		/// two-disc album gives an array of two.
		/// </summary>
		[XmlArrayItem("Disc", IsNullable = false)]
		public TracksDisc[] Tracks { get; set; }
	}

	[XmlType(Namespace = "http://webservices.amazon.com/AWSECommerceService/2009-07-01")]
	public partial class Image
	{
		public string URL { get; set; }
	}

	[XmlType(AnonymousType = true, Namespace = "http://webservices.amazon.com/AWSECommerceService/2009-07-01")]
	public partial class ItemAttributes
	{
		/// <summary>
		/// Repeated elements are gathered into arrays. For example, two Artist elements in a reply
		/// give Artist an array of length 2 in reply order.
		/// </summary>
		[XmlElement("Actor")]
		public string[] Actor { get; set; }
		[XmlElement("Artist")]
		public string[] Artist { get; set; }
		/// <summary>
		/// Numeric and date-like values such as NumberOfPages, ReleaseDate and EAN are kept as
		/// text, so parsing and any failure on odd formats are left to the caller.
		/// </summary>
		public string AspectRatio { get; set; }
		public string AudienceRating { get; set; }
		[XmlElement("Author")]
		public string[] Author { get; set; }
		public string Binding { get; set; }
		public string DeweyDecimalNumber { get; set; }
		[XmlElement("Director")]
		public string[] Director { get; set; }
		public string EAN { get; set; }
		public string Edition { get; set; }
		[XmlElement("Format")]
		public string[] Format { get; set; }
		public string ISBN { get; set; }
		public ItemAttributesItemDimensions ItemDimensions { get; set; }
		/// <summary>
		/// A Languages container with Language children is read into this array; each entry carries
		/// a name and a type.
		/// </summary>
		[XmlArrayItem("Language", IsNullable = false)]
		public ItemAttributesLanguage[] Languages { get; set; }
		/// <summary>
		/// Amount is text, not a number, so the caller reads it together with CurrencyCode.
		/// </summary>
		public Price ListPrice { get; set; }
		public string NumberOfPages { get; set; }
		public string ProductGroup { get; set; }
		public string PublicationDate { get; set; }
		public string Publisher { get; set; }
		public string RegionCode { get; set; }
		public string ReleaseDate { get; set; }
		public DecimalWithUnits RunningTime { get; set; }
		public string Studio { get; set; }
		public string Title { get; set; }
		public string UPC { get; set; }
	}

	[XmlType(AnonymousType = true, Namespace = "http://webservices.amazon.com/AWSECommerceService/2009-07-01")]
	public partial class ItemAttributesItemDimensions
	{
		public DecimalWithUnits Height { get; set; }
		public DecimalWithUnits Length { get; set; }
		public DecimalWithUnits Width { get; set; }
	}

	[XmlType(AnonymousType = true, Namespace = "http://webservices.amazon.com/AWSECommerceService/2009-07-01")]
	public partial class ItemAttributesLanguage
	{
		public string Name { get; set; }
		public string Type { get; set; }
	}

	[XmlType(Namespace = "http://webservices.amazon.com/AWSECommerceService/2009-07-01")]
	public partial class DecimalWithUnits
	{
		/// <summary>
		/// Units comes from the attribute and Value from the element text. For example, RunningTime
		/// with Units "minutes" and text 95 gives Units "minutes" and Value 95. Text that is not a
		/// decimal makes deserialization of the whole reply throw.
		/// </summary>
		[XmlAttribute]
		public string Units { get; set; }
		[XmlText]
		public decimal Value { get; set; }
	}

	[XmlType(Namespace = "http://webservices.amazon.com/AWSECommerceService/2009-07-01")]
	public partial class Price
	{
		public string Amount { get; set; }
		public string CurrencyCode { get; set; }
	}

	[XmlType(AnonymousType = true, Namespace = "http://webservices.amazon.com/AWSECommerceService/2009-07-01")]
	public partial class EditorialReview
	{
		public string Source { get; set; }
		public string Content { get; set; }
	}

	[XmlType(AnonymousType = true, Namespace = "http://webservices.amazon.com/AWSECommerceService/2009-07-01")]
	public partial class BrowseNodes
	{
		[XmlElement("BrowseNode")]
		public BrowseNode[] BrowseNode { get; set; }
	}

	[XmlType(Namespace = "http://webservices.amazon.com/AWSECommerceService/2009-07-01")]
	public partial class BrowseNode
	{
		/// <summary>
		/// BrowseNodeId is kept as text even where it holds digits.
		/// </summary>
		public string BrowseNodeId { get; set; }
		public string Name { get; set; }
		/// <summary>
		/// Ancestors holds further BrowseNode objects, each of which may have its own Ancestors, so
		/// walking a category path means following this chain until it is null.
		/// </summary>
		[XmlArrayItem("BrowseNode", IsNullable = false)]
		public BrowseNode[] Ancestors { get; set; }
	}

	[XmlType(AnonymousType = true, Namespace = "http://webservices.amazon.com/AWSECommerceService/2009-07-01")]
	public partial class TracksDisc
	{
		[XmlElement("Track")]
		public TracksDiscTrack[] Track { get; set; }
		/// <summary>
		/// This is the disc's Number attribute; the Track elements nested in that disc fill the
		/// Track array.
		/// </summary>
		[XmlAttribute]
		public string Number { get; set; }
	}

	[XmlType(AnonymousType = true, Namespace = "http://webservices.amazon.com/AWSECommerceService/2009-07-01")]
	public partial class TracksDiscTrack
	{
		/// <summary>
		/// Number is read from the attribute and Value from the element text. For example, a Track
		/// with Number "1" and text "Intro" gives Number "1" and Value "Intro".
		/// </summary>
		[XmlAttribute]
		public string Number { get; set; }
		[XmlText]
		public string Value { get; set; }
	}

	/// <summary>
	/// Known to the port type's operations; the program reads none of its members.
	/// </summary>
	[XmlType(Namespace = "http://webservices.amazon.com/AWSECommerceService/2009-07-01")]
	public partial class TransactionItem
	{
	}

	[XmlType(Namespace = "http://webservices.amazon.com/AWSECommerceService/2009-07-01")]
	public partial class Property
	{
	}
	#endregion
}
