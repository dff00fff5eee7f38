#pragma warning disable 1591

namespace LE.AmazonCA {
    using System.Xml.Serialization;
    using System.Web.Services;
    using LE.AmazonCA;
    using System.ServiceModel;
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://webservices.amazon.com/AWSECommerceService/2009-07-01", ConfigurationName="AmazonCA.AWSECommerceServicePortType")]
    public interface AWSECommerceServicePortType {
        
        // CODEGEN: Generating message contract since the wrapper name (Help) of message HelpRequest does not match the default value (HelpRequestOperation)
        [System.ServiceModel.OperationContractAttribute(Action="http://soap.amazon.com/Help", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BrowseNode[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TransactionItem[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Property[]))]
        LE.AmazonCA.HelpResponse1 Help(LE.AmazonCA.HelpRequest1 request);
        
        // CODEGEN: Generating message contract since the wrapper name (ItemSearch) of message ItemSearchRequest does not match the default value (ItemSearchOperation)
        [System.ServiceModel.OperationContractAttribute(Action="http://soap.amazon.com/ItemSearch", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BrowseNode[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TransactionItem[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Property[]))]
        LE.AmazonCA.ItemSearchResponse1 ItemSearch(LE.AmazonCA.ItemSearchRequest1 request);
        
        // CODEGEN: Generating message contract since the wrapper name (ItemLookup) of message ItemLookupRequest does not match the default value (ItemLookupOperation)
        [System.ServiceModel.OperationContractAttribute(Action="http://soap.amazon.com/ItemLookup", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BrowseNode[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TransactionItem[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Property[]))]
        LE.AmazonCA.ItemLookupResponse1 ItemLookup(LE.AmazonCA.ItemLookupRequest1 request);
        
        // CODEGEN: Generating message contract since the wrapper name (BrowseNodeLookup) of message BrowseNodeLookupRequest does not match the default value (BrowseNodeLookupOperation)
        [System.ServiceModel.OperationContractAttribute(Action="http://soap.amazon.com/BrowseNodeLookup", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BrowseNode[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TransactionItem[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Property[]))]
        LE.AmazonCA.BrowseNodeLookupResponse1 BrowseNodeLookup(LE.AmazonCA.BrowseNodeLookupRequest1 request);
        
        // CODEGEN: Generating message contract since the wrapper name (ListSearch) of message ListSearchRequest does not match the default value (ListSearchOperation)
        [System.ServiceModel.OperationContractAttribute(Action="http://soap.amazon.com/ListSearch", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BrowseNode[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TransactionItem[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Property[]))]
        LE.AmazonCA.ListSearchResponse1 ListSearch(LE.AmazonCA.ListSearchRequest1 request);
        
        // CODEGEN: Generating message contract since the wrapper name (ListLookup) of message ListLookupRequest does not match the default value (ListLookupOperation)
        [System.ServiceModel.OperationContractAttribute(Action="http://soap.amazon.com/ListLookup", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BrowseNode[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TransactionItem[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Property[]))]
        LE.AmazonCA.ListLookupResponse1 ListLookup(LE.AmazonCA.ListLookupRequest1 request);
        
        // CODEGEN: Generating message contract since the wrapper name (CustomerContentSearch) of message CustomerContentSearchRequest does not match the default value (CustomerContentSearchOperation)
        [System.ServiceModel.OperationContractAttribute(Action="http://soap.amazon.com/CustomerContentSearch", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BrowseNode[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TransactionItem[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Property[]))]
        LE.AmazonCA.CustomerContentSearchResponse1 CustomerContentSearch(LE.AmazonCA.CustomerContentSearchRequest1 request);
        
        // CODEGEN: Generating message contract since the wrapper name (CustomerContentLookup) of message CustomerContentLookupRequest does not match the default value (CustomerContentLookupOperation)
        [System.ServiceModel.OperationContractAttribute(Action="http://soap.amazon.com/CustomerContentLookup", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BrowseNode[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TransactionItem[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Property[]))]
        LE.AmazonCA.CustomerContentLookupResponse1 CustomerContentLookup(LE.AmazonCA.CustomerContentLookupRequest1 request);
        
        // CODEGEN: Generating message contract since the wrapper name (SimilarityLookup) of message SimilarityLookupRequest does not match the default value (SimilarityLookupOperation)
        [System.ServiceModel.OperationContractAttribute(Action="http://soap.amazon.com/SimilarityLookup", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BrowseNode[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TransactionItem[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Property[]))]
        LE.AmazonCA.SimilarityLookupResponse1 SimilarityLookup(LE.AmazonCA.SimilarityLookupRequest1 request);
        
        // CODEGEN: Generating message contract since the wrapper name (SellerLookup) of message SellerLookupRequest does not match the default value (SellerLookupOperation)
        [System.ServiceModel.OperationContractAttribute(Action="http://soap.amazon.com/SellerLookup", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BrowseNode[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TransactionItem[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Property[]))]
        LE.AmazonCA.SellerLookupResponse1 SellerLookup(LE.AmazonCA.SellerLookupRequest1 request);
        
        // CODEGEN: Generating message contract since the wrapper name (CartGet) of message CartGetRequest does not match the default value (CartGetOperation)
        [System.ServiceModel.OperationContractAttribute(Action="http://soap.amazon.com/CartGet", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BrowseNode[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TransactionItem[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Property[]))]
        LE.AmazonCA.CartGetResponse1 CartGet(LE.AmazonCA.CartGetRequest1 request);
        
        // CODEGEN: Generating message contract since the wrapper name (CartAdd) of message CartAddRequest does not match the default value (CartAddOperation)
        [System.ServiceModel.OperationContractAttribute(Action="http://soap.amazon.com/CartAdd", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BrowseNode[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TransactionItem[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Property[]))]
        LE.AmazonCA.CartAddResponse1 CartAdd(LE.AmazonCA.CartAddRequest1 request);
        
        // CODEGEN: Generating message contract since the wrapper name (CartCreate) of message CartCreateRequest does not match the default value (CartCreateOperation)
        [System.ServiceModel.OperationContractAttribute(Action="http://soap.amazon.com/CartCreate", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BrowseNode[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TransactionItem[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Property[]))]
        LE.AmazonCA.CartCreateResponse1 CartCreate(LE.AmazonCA.CartCreateRequest1 request);
        
        // CODEGEN: Generating message contract since the wrapper name (CartModify) of message CartModifyRequest does not match the default value (CartModifyOperation)
        [System.ServiceModel.OperationContractAttribute(Action="http://soap.amazon.com/CartModify", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BrowseNode[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TransactionItem[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Property[]))]
        LE.AmazonCA.CartModifyResponse1 CartModify(LE.AmazonCA.CartModifyRequest1 request);
        
        // CODEGEN: Generating message contract since the wrapper name (CartClear) of message CartClearRequest does not match the default value (CartClearOperation)
        [System.ServiceModel.OperationContractAttribute(Action="http://soap.amazon.com/CartClear", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BrowseNode[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TransactionItem[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Property[]))]
        LE.AmazonCA.CartClearResponse1 CartClear(LE.AmazonCA.CartClearRequest1 request);
        
        // CODEGEN: Generating message contract since the wrapper name (TransactionLookup) of message TransactionLookupRequest does not match the default value (TransactionLookupOperation)
        [System.ServiceModel.OperationContractAttribute(Action="http://soap.amazon.com/TransactionLookup", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BrowseNode[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TransactionItem[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Property[]))]
        LE.AmazonCA.TransactionLookupResponse1 TransactionLookup(LE.AmazonCA.TransactionLookupRequest1 request);
        
        // CODEGEN: Generating message contract since the wrapper name (SellerListingSearch) of message SellerListingSearchRequest does not match the default value (SellerListingSearchOperation)
        [System.ServiceModel.OperationContractAttribute(Action="http://soap.amazon.com/SellerListingSearch", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BrowseNode[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TransactionItem[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Property[]))]
        LE.AmazonCA.SellerListingSearchResponse1 SellerListingSearch(LE.AmazonCA.SellerListingSearchRequest1 request);
        
        // CODEGEN: Generating message contract since the wrapper name (SellerListingLookup) of message SellerListingLookupRequest does not match the default value (SellerListingLookupOperation)
        [System.ServiceModel.OperationContractAttribute(Action="http://soap.amazon.com/SellerListingLookup", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BrowseNode[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TransactionItem[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Property[]))]
        LE.AmazonCA.SellerListingLookupResponse1 SellerListingLookup(LE.AmazonCA.SellerListingLookupRequest1 request);
        
        // CODEGEN: Generating message contract since the wrapper name (TagLookup) of message TagLookupRequest does not match the default value (TagLookupOperation)
        [System.ServiceModel.OperationContractAttribute(Action="http://soap.amazon.com/TagLookup", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BrowseNode[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TransactionItem[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Property[]))]
        LE.AmazonCA.TagLookupResponse1 TagLookup(LE.AmazonCA.TagLookupRequest1 request);
        
        // CODEGEN: Generating message contract since the wrapper name (VehicleSearch) of message VehicleSearchRequest does not match the default value (VehicleSearchOperation)
        [System.ServiceModel.OperationContractAttribute(Action="http://soap.amazon.com/VehicleSearch", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BrowseNode[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TransactionItem[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Property[]))]
        LE.AmazonCA.VehicleSearchResponse1 VehicleSearch(LE.AmazonCA.VehicleSearchRequest1 request);
        
        // CODEGEN: Generating message contract since the wrapper name (VehiclePartSearch) of message VehiclePartSearchRequest does not match the default value (VehiclePartSearchOperation)
        [System.ServiceModel.OperationContractAttribute(Action="http://soap.amazon.com/VehiclePartSearch", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BrowseNode[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TransactionItem[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Property[]))]
        LE.AmazonCA.VehiclePartSearchResponse1 VehiclePartSearch(LE.AmazonCA.VehiclePartSearchRequest1 request);
        
        // CODEGEN: Generating message contract since the wrapper name (VehiclePartLookup) of message VehiclePartLookupRequest does not match the default value (VehiclePartLookupOperation)
        [System.ServiceModel.OperationContractAttribute(Action="http://soap.amazon.com/VehiclePartLookup", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BrowseNode[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TransactionItem[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Property[]))]
        LE.AmazonCA.VehiclePartLookupResponse1 VehiclePartLookup(LE.AmazonCA.VehiclePartLookupRequest1 request);
        
        // CODEGEN: Generating message contract since the wrapper namespace (http://webservices.amazon.com/AWSECommerceService/2009-07-01) of message MultiOperation does not match the default value (http://soap.amazon.com)
        [System.ServiceModel.OperationContractAttribute(Action="http://soap.amazon.com/MultiOperation", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BrowseNode[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TransactionItem[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Property[]))]
        LE.AmazonCA.MultiOperationResponse1 MultiOperation(LE.AmazonCA.MultiOperationRequest request);
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4016")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://webservices.amazon.com/AWSECommerceService/2009-07-01")]
    public enum Condition {
        
        /// <remarks/>
        All,
        
        /// <remarks/>
        New,
        
        /// <remarks/>
        Used,
        
        /// <remarks/>
        Collectible,
        
        /// <remarks/>
        Refurbished,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4016")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://webservices.amazon.com/AWSECommerceService/2009-07-01")]
    public enum DeliveryMethod {
        
        /// <remarks/>
        Ship,
        
        /// <remarks/>
        ISPU,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4016")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://webservices.amazon.com/AWSECommerceService/2009-07-01")]
    public enum HelpRequestHelpType {
        
        /// <remarks/>
        Operation,
        
        /// <remarks/>
        ResponseGroup,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4016")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://webservices.amazon.com/AWSECommerceService/2009-07-01")]
    public enum ItemLookupRequestIdType {
        
        /// <remarks/>
        ASIN,
        
        /// <remarks/>
        UPC,
        
        /// <remarks/>
        SKU,
        
        /// <remarks/>
        EAN,
        
        /// <remarks/>
        ISBN,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4016")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://webservices.amazon.com/AWSECommerceService/2009-07-01")]
    public enum ItemSearchRequestAvailability {
        
        /// <remarks/>
        Available,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4016")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://webservices.amazon.com/AWSECommerceService/2009-07-01")]
    public enum ListListType {
        
        /// <remarks/>
        WishList,
        
        /// <remarks/>
        WeddingRegistry,
        
        /// <remarks/>
        BabyRegistry,
        
        /// <remarks/>
        Listmania,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4016")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://webservices.amazon.com/AWSECommerceService/2009-07-01")]
    public enum ListLookupRequestListType {
        
        /// <remarks/>
        WishList,
        
        /// <remarks/>
        Listmania,
        
        /// <remarks/>
        WeddingRegistry,
        
        /// <remarks/>
        BabyRegistry,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4016")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://webservices.amazon.com/AWSECommerceService/2009-07-01")]
    public enum ListSearchRequestListType {
        
        /// <remarks/>
        WishList,
        
        /// <remarks/>
        WeddingRegistry,
        
        /// <remarks/>
        BabyRegistry,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4016")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://webservices.amazon.com/AWSECommerceService/2009-07-01")]
    public enum RelatedItemsRelationship {
        
        /// <remarks/>
        Parents,
        
        /// <remarks/>
        Children,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4016")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://webservices.amazon.com/AWSECommerceService/2009-07-01")]
    public enum SellerListingLookupRequestIdType {
        
        /// <remarks/>
        Exchange,
        
        /// <remarks/>
        Listing,
        
        /// <remarks/>
        ASIN,
        
        /// <remarks/>
        SKU,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4016")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://webservices.amazon.com/AWSECommerceService/2009-07-01")]
    public enum SellerListingSearchRequestOfferStatus {
        
        /// <remarks/>
        Open,
        
        /// <remarks/>
        Closed,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4016")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://webservices.amazon.com/AWSECommerceService/2009-07-01")]
    public enum SimilarityLookupRequestSimilarityType {
        
        /// <remarks/>
        Intersection,
        
        /// <remarks/>
        Random,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4016")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://webservices.amazon.com/AWSECommerceService/2009-07-01")]
    public enum TagTagType {
        
        /// <remarks/>
        Item,
        
        /// <remarks/>
        ListmaniaList,
        
        /// <remarks/>
        Guide,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4016")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://webservices.amazon.com/AWSECommerceService/2009-07-01")]
    public enum CartModifyRequestItemAction {
        
        /// <remarks/>
        MoveToCart,
        
        /// <remarks/>
        SaveForLater,
    }

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4016")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://webservices.amazon.com/AWSECommerceService/2009-07-01")]
    public enum AudienceRating {
        
        /// <remarks/>
        G,
        
        /// <remarks/>
        PG,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("PG-13")]
        PG13,
        
        /// <remarks/>
        R,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("NC-17")]
        NC17,
        
        /// <remarks/>
        NR,
        
        /// <remarks/>
        Unrated,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("6")]
        Item6,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("12")]
        Item12,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("16")]
        Item16,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("18")]
        Item18,
        
        /// <remarks/>
        FamilyViewing,
    }
}

#pragma warning restore 1591
