#pragma warning disable 1591

namespace LE.AmazonDE {
    using System.Xml.Serialization;
    using System.Web.Services;
    using LE.AmazonDE;
    using System.ServiceModel;
    using System;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://webservices.amazon.com/AWSECommerceService/2009-07-01", ConfigurationName="AmazonDE.AWSECommerceServicePortType")]
    public interface AWSECommerceServicePortType {
        
        // CODEGEN: Generating message contract since the wrapper name (Help) of message HelpRequest does not match the default value (HelpRequestOperation)
        [System.ServiceModel.OperationContractAttribute(Action="http://soap.amazon.com/Help", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BrowseNode[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TransactionItem[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Property[]))]
        LE.AmazonDE.HelpResponse1 Help(LE.AmazonDE.HelpRequest1 request);
        
        // CODEGEN: Generating message contract since the wrapper name (ItemSearch) of message ItemSearchRequest does not match the default value (ItemSearchOperation)
        [System.ServiceModel.OperationContractAttribute(Action="http://soap.amazon.com/ItemSearch", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BrowseNode[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TransactionItem[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Property[]))]
        LE.AmazonDE.ItemSearchResponse1 ItemSearch(LE.AmazonDE.ItemSearchRequest1 request);
        
        // CODEGEN: Generating message contract since the wrapper name (ItemLookup) of message ItemLookupRequest does not match the default value (ItemLookupOperation)
        [System.ServiceModel.OperationContractAttribute(Action="http://soap.amazon.com/ItemLookup", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BrowseNode[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TransactionItem[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Property[]))]
        LE.AmazonDE.ItemLookupResponse1 ItemLookup(LE.AmazonDE.ItemLookupRequest1 request);
        
        // CODEGEN: Generating message contract since the wrapper name (BrowseNodeLookup) of message BrowseNodeLookupRequest does not match the default value (BrowseNodeLookupOperation)
        [System.ServiceModel.OperationContractAttribute(Action="http://soap.amazon.com/BrowseNodeLookup", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BrowseNode[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TransactionItem[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Property[]))]
        LE.AmazonDE.BrowseNodeLookupResponse1 BrowseNodeLookup(LE.AmazonDE.BrowseNodeLookupRequest1 request);
        
        // CODEGEN: Generating message contract since the wrapper name (ListSearch) of message ListSearchRequest does not match the default value (ListSearchOperation)
        [System.ServiceModel.OperationContractAttribute(Action="http://soap.amazon.com/ListSearch", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BrowseNode[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TransactionItem[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Property[]))]
        LE.AmazonDE.ListSearchResponse1 ListSearch(LE.AmazonDE.ListSearchRequest1 request);
        
        // CODEGEN: Generating message contract since the wrapper name (ListLookup) of message ListLookupRequest does not match the default value (ListLookupOperation)
        [System.ServiceModel.OperationContractAttribute(Action="http://soap.amazon.com/ListLookup", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BrowseNode[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TransactionItem[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Property[]))]
        LE.AmazonDE.ListLookupResponse1 ListLookup(LE.AmazonDE.ListLookupRequest1 request);
        
        // CODEGEN: Generating message contract since the wrapper name (CustomerContentSearch) of message CustomerContentSearchRequest does not match the default value (CustomerContentSearchOperation)
        [System.ServiceModel.OperationContractAttribute(Action="http://soap.amazon.com/CustomerContentSearch", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BrowseNode[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TransactionItem[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Property[]))]
        LE.AmazonDE.CustomerContentSearchResponse1 CustomerContentSearch(LE.AmazonDE.CustomerContentSearchRequest1 request);
        
        // CODEGEN: Generating message contract since the wrapper name (CustomerContentLookup) of message CustomerContentLookupRequest does not match the default value (CustomerContentLookupOperation)
        [System.ServiceModel.OperationContractAttribute(Action="http://soap.amazon.com/CustomerContentLookup", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BrowseNode[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TransactionItem[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Property[]))]
        LE.AmazonDE.CustomerContentLookupResponse1 CustomerContentLookup(LE.AmazonDE.CustomerContentLookupRequest1 request);
        
        // CODEGEN: Generating message contract since the wrapper name (SimilarityLookup) of message SimilarityLookupRequest does not match the default value (SimilarityLookupOperation)
        [System.ServiceModel.OperationContractAttribute(Action="http://soap.amazon.com/SimilarityLookup", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BrowseNode[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TransactionItem[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Property[]))]
        LE.AmazonDE.SimilarityLookupResponse1 SimilarityLookup(LE.AmazonDE.SimilarityLookupRequest1 request);
        
        // CODEGEN: Generating message contract since the wrapper name (SellerLookup) of message SellerLookupRequest does not match the default value (SellerLookupOperation)
        [System.ServiceModel.OperationContractAttribute(Action="http://soap.amazon.com/SellerLookup", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BrowseNode[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TransactionItem[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Property[]))]
        LE.AmazonDE.SellerLookupResponse1 SellerLookup(LE.AmazonDE.SellerLookupRequest1 request);
        
        // CODEGEN: Generating message contract since the wrapper name (CartGet) of message CartGetRequest does not match the default value (CartGetOperation)
        [System.ServiceModel.OperationContractAttribute(Action="http://soap.amazon.com/CartGet", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BrowseNode[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TransactionItem[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Property[]))]
        LE.AmazonDE.CartGetResponse1 CartGet(LE.AmazonDE.CartGetRequest1 request);
        
        // CODEGEN: Generating message contract since the wrapper name (CartAdd) of message CartAddRequest does not match the default value (CartAddOperation)
        [System.ServiceModel.OperationContractAttribute(Action="http://soap.amazon.com/CartAdd", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BrowseNode[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TransactionItem[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Property[]))]
        LE.AmazonDE.CartAddResponse1 CartAdd(LE.AmazonDE.CartAddRequest1 request);
        
        // CODEGEN: Generating message contract since the wrapper name (CartCreate) of message CartCreateRequest does not match the default value (CartCreateOperation)
        [System.ServiceModel.OperationContractAttribute(Action="http://soap.amazon.com/CartCreate", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BrowseNode[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TransactionItem[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Property[]))]
        LE.AmazonDE.CartCreateResponse1 CartCreate(LE.AmazonDE.CartCreateRequest1 request);
        
        // CODEGEN: Generating message contract since the wrapper name (CartModify) of message CartModifyRequest does not match the default value (CartModifyOperation)
        [System.ServiceModel.OperationContractAttribute(Action="http://soap.amazon.com/CartModify", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BrowseNode[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TransactionItem[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Property[]))]
        LE.AmazonDE.CartModifyResponse1 CartModify(LE.AmazonDE.CartModifyRequest1 request);
        
        // CODEGEN: Generating message contract since the wrapper name (CartClear) of message CartClearRequest does not match the default value (CartClearOperation)
        [System.ServiceModel.OperationContractAttribute(Action="http://soap.amazon.com/CartClear", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BrowseNode[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TransactionItem[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Property[]))]
        LE.AmazonDE.CartClearResponse1 CartClear(LE.AmazonDE.CartClearRequest1 request);
        
        // CODEGEN: Generating message contract since the wrapper name (TransactionLookup) of message TransactionLookupRequest does not match the default value (TransactionLookupOperation)
        [System.ServiceModel.OperationContractAttribute(Action="http://soap.amazon.com/TransactionLookup", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BrowseNode[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TransactionItem[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Property[]))]
        LE.AmazonDE.TransactionLookupResponse1 TransactionLookup(LE.AmazonDE.TransactionLookupRequest1 request);
        
        // CODEGEN: Generating message contract since the wrapper name (SellerListingSearch) of message SellerListingSearchRequest does not match the default value (SellerListingSearchOperation)
        [System.ServiceModel.OperationContractAttribute(Action="http://soap.amazon.com/SellerListingSearch", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BrowseNode[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TransactionItem[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Property[]))]
        LE.AmazonDE.SellerListingSearchResponse1 SellerListingSearch(LE.AmazonDE.SellerListingSearchRequest1 request);
        
        // CODEGEN: Generating message contract since the wrapper name (SellerListingLookup) of message SellerListingLookupRequest does not match the default value (SellerListingLookupOperation)
        [System.ServiceModel.OperationContractAttribute(Action="http://soap.amazon.com/SellerListingLookup", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BrowseNode[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TransactionItem[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Property[]))]
        LE.AmazonDE.SellerListingLookupResponse1 SellerListingLookup(LE.AmazonDE.SellerListingLookupRequest1 request);
        
        // CODEGEN: Generating message contract since the wrapper name (TagLookup) of message TagLookupRequest does not match the default value (TagLookupOperation)
        [System.ServiceModel.OperationContractAttribute(Action="http://soap.amazon.com/TagLookup", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BrowseNode[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TransactionItem[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Property[]))]
        LE.AmazonDE.TagLookupResponse1 TagLookup(LE.AmazonDE.TagLookupRequest1 request);
        
        // CODEGEN: Generating message contract since the wrapper name (VehicleSearch) of message VehicleSearchRequest does not match the default value (VehicleSearchOperation)
        [System.ServiceModel.OperationContractAttribute(Action="http://soap.amazon.com/VehicleSearch", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BrowseNode[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TransactionItem[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Property[]))]
        LE.AmazonDE.VehicleSearchResponse1 VehicleSearch(LE.AmazonDE.VehicleSearchRequest1 request);
        
        // CODEGEN: Generating message contract since the wrapper name (VehiclePartSearch) of message VehiclePartSearchRequest does not match the default value (VehiclePartSearchOperation)
        [System.ServiceModel.OperationContractAttribute(Action="http://soap.amazon.com/VehiclePartSearch", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BrowseNode[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TransactionItem[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Property[]))]
        LE.AmazonDE.VehiclePartSearchResponse1 VehiclePartSearch(LE.AmazonDE.VehiclePartSearchRequest1 request);
        
        // CODEGEN: Generating message contract since the wrapper name (VehiclePartLookup) of message VehiclePartLookupRequest does not match the default value (VehiclePartLookupOperation)
        [System.ServiceModel.OperationContractAttribute(Action="http://soap.amazon.com/VehiclePartLookup", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BrowseNode[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TransactionItem[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Property[]))]
        LE.AmazonDE.VehiclePartLookupResponse1 VehiclePartLookup(LE.AmazonDE.VehiclePartLookupRequest1 request);
        
        // CODEGEN: Generating message contract since the wrapper namespace (http://webservices.amazon.com/AWSECommerceService/2009-07-01) of message MultiOperation does not match the default value (http://soap.amazon.com)
        [System.ServiceModel.OperationContractAttribute(Action="http://soap.amazon.com/MultiOperation", ReplyAction="*")]
        [System.ServiceModel.XmlSerializerFormatAttribute()]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(BrowseNode[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(TransactionItem[]))]
        [System.ServiceModel.ServiceKnownTypeAttribute(typeof(Property[]))]
        LE.AmazonDE.MultiOperationResponse1 MultiOperation(LE.AmazonDE.MultiOperationRequest request);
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
}

#pragma warning restore 1591
