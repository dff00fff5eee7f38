/*
 * Holds one movie record from the database and runs its whole life cycle. Every constructor ends
 * in Open, which loads about forty lookup and link lists and then the item's own row. Before that,
 * the constructor opens an existing ID, creates a row through New (optionally from a parent or
 * template), or matches or creates one from import data. Form code then calls the Update methods
 * to turn typed combo box text into lookup IDs, Validate to check fields, and Save to flatten
 * modified link lists into text fields and pass every field to a stored procedure. ToHTML fills a
 * template from the same fields and lists, and Remove refuses locked, loaned or parent items.
 */
namespace LE {
    using System;
    using System.Data;
    using System.Collections;
    using System.Drawing;
    using System.Text;
    using System.Reflection;
    using System.IO;
    using System.Drawing.Imaging;
    
    /// <summary>
    /// A single movie in the collection.
    /// </summary>
    public class MovieItem : CollectionItem {
        /// <summary>
        /// The string constants that contain several role names with the assumption
        /// that the role is applied to an artist such as 'Actor' and 'Director'.
        /// </summary>
        public static string TEXT_DEFAULTACTORROLE = "Actor";
        /// <summary>
        /// These role and role-type names are public static fields, not constants, so an assignment
        /// anywhere changes them for every MovieItem at once.
        /// </summary>
        public static string TEXT_DEFAULTACTORROLETYLE = "Cast";
        public static string TEXT_DEFAULTDIRECTORROLE = "Director";
        public static string TEXT_DEFAULTDIRECTORROLETYLE = "Crew";
        
        /// <summary>
        /// Holds the ID in the database of this object.
        /// </summary>
        private int IDOfMovieItem;
        /// <summary>
        /// Gets or sets the ID in the database of this object.
        /// </summary>
        public int ID {
            // IDOfMovieItem is the key that every link list, the row query, Save and Remove use.
            // It is set by the constructors before Open runs.
            get {
                return IDOfMovieItem;
            }
            // Assigning here changes only the stored number; nothing is reloaded. Save and Remove
            // pass this value as @ID, so whatever is assigned becomes the row they act on.
            set {
                IDOfMovieItem = value;
            }
        }

        /// <summary>
        /// Holds the <code>Code</code> list of items that represent statuses.
        /// </summary>
        private CodeList listOfStatus;
        /// <summary>
        /// Returns the <code>Code</code> list of items that represent statuses.
        /// </summary>
        public CodeList ListOfStatus {
            // Loaded in Open under the all-media type, so statuses are shared across media.
            // UpdateStatus matches typed text against its Description column, and ToHTML resolves
            // StatusID through it.
            get {
                return listOfStatus;
            }
        }

        /// <summary>
        /// Holds the <code>ArtistLinkList</code> list of Artist links.
        /// </summary>
        private ArtistLinkList listOfLinkedArtists;
        /// <summary>
        /// Returns the <code>ArtistLinkList</code> list of Artist links.
        /// </summary>
        public ArtistLinkList ListOfLinkedArtists {
            // Built in Open from this item's ID with no separate Open call. When it is modified,
            // Save writes its ToString text into the Artists field, while ToHTML uses its
            // ToDisplayString instead.
            get {
                return listOfLinkedArtists;
            }
        }

        /// <summary>
        /// Holds the <code>CategoryLinkList</code> list of Category links.
        /// </summary>
        private CategoryLinkList listOfLinkedCategories;
        /// <summary>
        /// Returns the <code>CategoryLinkList</code> list of Category links.
        /// </summary>
        public CategoryLinkList ListOfLinkedCategories {
            // Keyed on this item's ID. When it is modified, its text goes into the Categories
            // field on Save, and ToHTML shows that stored field rather than reading the list.
            get {
                return listOfLinkedCategories;
            }
        }

        /// <summary>
        /// Holds the <code>MovieSeries</code> object.
        /// </summary>
        private SeriesList listOfSeries;
        /// <summary>
        /// Returns the <code>MovieSeries</code> object associated with this movie.
        /// </summary>
        public SeriesList ListOfSeries {
            // Built for the movie media type. UpdateSeries matches typed text against its Name
            // column, and ToHTML resolves SeriesID through the same column.
            get {
                return listOfSeries;
            }
        }

        /// <summary>
        /// Holds the <code>Format</code> list of Format objects.
        /// </summary>
        private CodeList listOfFormats;
        /// <summary>
        /// Returns  a <code>Format</code> list of objects that represent 
        /// formats that can be associated with a movie.
        /// </summary>
        public CodeList ListOfFormats {
            // Opened for the movie media type. FormatID is resolved through its Description
            // column, both when UpdateFormat checks typed text and when ToHTML fills the @FORMAT
            // token.
            get {
                return listOfFormats;
            }
        }

        /// <summary>
        /// Holds the <code>VideoStandard</code> object.
        /// </summary>
        private CodeList listOfVideoStandards;
        /// <summary>
        /// Returns a <code>VideoStandard</code> list of objects that represent 
        /// video standards that can be associated with a movie.
        /// </summary>
        public CodeList ListOfVideoStandards {
            // Backs the VideoStandardID field. UpdateVideoStandard searches it by Description, and
            // ToHTML uses it for @VIDEO_STANDARD.
            get {
                return listOfVideoStandards;
            }
        }

        /// <summary>
        /// Holds the <code>VideoColor</code> object.
        /// </summary>
        private CodeList listOfVideoColors;
        /// <summary>
        /// Returns a <code>VideoColor</code> list of objects that represent 
        /// video colors that can be associated with a movie.
        /// </summary>
        public CodeList ListOfVideoColors {
            // Filled from the Color code type, and it backs the VideoColorFormatID field used by
            // UpdateVideoColor and the @COLOR token.
            get {
                return listOfVideoColors;
            }
        }

        /// <summary>
        /// Holds the <code>AspectRatio</code> object.
        /// </summary>
        private CodeList listOfAspectRatios;
        /// <summary>
        /// Returns a <code>AspectRatio</code> list of objects that represent 
        /// aspect ratios that can be associated with a movie.
        /// </summary>
        public CodeList ListOfAspectRatios {
            // Backs VideoAspectRatioID. Its rows are loaded in Open under the movie media type and
            // searched by Description.
            get {
                return listOfAspectRatios;
            }
        }

        /// <summary>
        /// Holds the <code>DiscLayer</code> list of DiscLayers objects.
        /// </summary>
        private CodeList listOfDiscLayers;
        /// <summary>
        /// Returns a <code>DiscLayer</code> list of objects that represent 
        /// disc layers that can be associated with a movie.
        /// </summary>
        public CodeList ListOfDiscLayers {
            // Filled from the DiscLayers code type, and it backs DiscLayerFormatID for both
            // UpdateDiscLayers and the @DISCLAYERS token.
            get {
                return listOfDiscLayers;
            }
        }
        
        /// <summary>
        /// Holds the <code>AudioTrackLinkList</code> list of AudioTrack links.
        /// </summary>
        private AudioTrackLinkList listOfAudioTracks;
        /// <summary>
        /// Returns the <code>AudioTrackLinkList</code> list of AudioTrack links.
        /// </summary>
        public AudioTrackLinkList ListOfAudioTracks {
            // Holds this item's audio track links. When modified, Save writes its ToString text
            // into the AudioTracks field, and that stored field is what ToHTML shows.
            get {
                return listOfAudioTracks;
            }
        }

        /// <summary>
        /// Holds the <code>CaseType</code> list of CaseTypes objects.
        /// </summary>
        private CodeList listOfCaseTypes;
        /// <summary>
        /// Returns  a <code>CaseType</code> list of objects that represent 
        /// case types that can be associated with a movie.
        /// </summary>
        public CodeList ListOfCaseTypes {
            // Backs CaseTypeID. UpdateCaseType creates new case type codes under the caller's
            // media type.
            get {
                return listOfCaseTypes;
            }
        }

        /// <summary>
        /// Holds the <code>FileFormat</code> list of FileFormats objects.
        /// </summary>
        private CodeList listOfFileFormats;
        /// <summary>
        /// Returns  a <code>FileFormat</code> list of objects that represent 
        /// file formats that can be associated with a movie.
        /// </summary>
        public CodeList ListOfFileFormats {
            // Backs FileFormatID, loaded under the movie media type and searched by Description.
            get {
                return listOfFileFormats;
            }
        }

        /// <summary>
        /// Holds the <code>Publisher</code> list of publisher objects.
        /// </summary>
        private PublisherList listOfPublishers;
        /// <summary>
        /// Returns  a publisher for this object.
        /// </summary>
        public PublisherList ListOfPublishers {
            // Publishers for the movie media type, matched by Name. A separate PublisherList
            // instance with the same media type serves the original publisher field.
            get {
                return listOfPublishers;
            }
        }

        /// <summary>
        /// Holds the <code>PublicationCountry</code> list of publication country objects.
        /// </summary>
        private CodeList listOfPublicationCountries;
        /// <summary>
        /// Returns  the publication country for this object.
        /// </summary>
        public CodeList ListOfPublicationCountries {
            // Opened under the all-media type. A second list with the same code type and media
            // type backs the original country field, so the two are filled by separate queries.
            get {
                return listOfPublicationCountries;
            }
        }

        /// <summary>
        /// Holds the <code>Region</code> list of Regions objects.
        /// </summary>
        private CodeList listOfRegions;
        /// <summary>
        /// Returns  a <code>Region</code> list of objects that represent 
        /// regions that can be associated with a movie.
        /// </summary>
        public CodeList ListOfRegions {
            // Regions are loaded under the movie media type and back RegionID.
            get {
                return listOfRegions;
            }
        }

        /// <summary>
        /// Holds the <code>Language</code> list of Languages objects.
        /// </summary>
        private CodeList listOfLanguages;
        /// <summary>
        /// Returns  a <code>Language</code> list of objects that represent 
        /// languages that can be associated with a movie.
        /// </summary>
        public CodeList ListOfLanguages {
            // Languages are loaded under the all-media type and back LanguageID. A separate list
            // backs OriginalLanguageID.
            get {
                return listOfLanguages;
            }
        }

        /// <summary>
        /// Holds the <code>SubTitleLanguageLinkList</code> list of subtitle language links.
        /// </summary>
        private SubTitleLanguageLinkList listOfSubTitleLanguages;
        /// <summary>
        /// Returns the list of languages for subtitles for this item.
        /// </summary>
        public SubTitleLanguageLinkList ListOfSubTitleLanguages {
            // Keyed on this item's ID. ToHTML writes its ToString text directly, and Save copies
            // the same text into the SubTitles field only when the list is modified.
            get {
                return listOfSubTitleLanguages;
            }
        }

        /// <summary>
        /// Holds the <code>AgeRating</code> list of age rating objects.
        /// </summary>
        private CodeList listOfAgeRatings;
        /// <summary>
        /// Returns the list of age ratings for this item.
        /// </summary>
        public CodeList ListOfAgeRatings {
            // Age ratings are loaded under the movie media type and back AgeRatingID.
            get {
                return listOfAgeRatings;
            }
        }

        /// <summary>
        /// Holds the <code>Publisher</code> list of publisher objects.
        /// </summary>
        private PublisherList listOfOriginalPublishers;
        /// <summary>
        /// Returns  a original publisher for this object.
        /// </summary>
        public PublisherList ListOfOriginalPublishers {
            // A separate instance from ListOfPublishers with the same movie media type, used only
            // to check and display OriginalPublisherID.
            get {
                return listOfOriginalPublishers;
            }
        }

        /// <summary>
        /// Holds the <code>PublicationCountry</code> list of publication country objects.
        /// </summary>
        private CodeList listOfOriginalPublicationCountries;
        /// <summary>
        /// Returns  the publication country for this object.
        /// </summary>
        public CodeList ListOfOriginalPublicationCountries {
            // Backs OriginalCountryOfPublicationID and holds the same all-media country codes as
            // ListOfPublicationCountries.
            get {
                return listOfOriginalPublicationCountries;
            }
        }

        /// <summary>
        /// Holds the <code>Language</code> list of Languages objects.
        /// </summary>
        private CodeList listOfOriginalLanguages;
        /// <summary>
        /// Returns  a <code>Language</code> list of objects that represent 
        /// languages that can be associated with a movie.
        /// </summary>
        public CodeList ListOfOriginalLanguages {
            // Backs OriginalLanguageID with the all-media language codes.
            get {
                return listOfOriginalLanguages;
            }
        }

        /// <summary>
        /// Holds the <code>MovieSeries</code> object.
        /// </summary>
        private SeriesList listOfOriginalSeries;
        /// <summary>
        /// Returns the <code>MovieSeries</code> object associated with this movie.
        /// </summary>
        public SeriesList ListOfOriginalSeries {
            // A separate SeriesList for the movie type that backs OriginalSeriesID and is matched
            // by Name.
            get {
                return listOfOriginalSeries;
            }
        }

        /// <summary>
        /// Holds the <code>PurchaseCurrencies</code> list of currency objects.
        /// </summary>
        private CodeList listOfPurchaseCurrencies;
        /// <summary>
        /// Returns  the list of purchase currencies for this object.
        /// </summary>
        public CodeList ListOfPurchaseCurrencies {
            // Loaded separately from ListOfCoverPriceCurrencies, although both come from the
            // Currency code type under the all-media type. Each list backs its own ID field.
            get {
                return listOfPurchaseCurrencies;
            }
        }

        /// <summary>
        /// Holds the <code>PurchaseVendor</code> list of the purchase vendors.
        /// </summary>
        private CodeList listOfPurchaseVendors;
        /// <summary>
        /// Returns  a <code>PurchaseVendor</code> list of objects that represent 
        /// the purchase vendors that can be associated with this item
        /// </summary>
        public CodeList ListOfPurchaseVendors {
            // Vendors are loaded under the all-media type and back PurchaseVendorID.
            get {
                return listOfPurchaseVendors;
            }
        }

        /// <summary>
        /// Holds the <code>Appraiser</code> list of the appraisers.
        /// </summary>
        private CodeList listOfAppraisers;
        /// <summary>
        /// Returns  a <code>Appraiser</code> list of objects that represent 
        /// the appraisers that can be associated with this item
        /// </summary>
        public CodeList ListOfAppraisers {
            // Opened under the movie media type, while UpdateAppraiser creates new appraiser codes
            // under the all-media type.
            get {
                return listOfAppraisers;
            }
        }

        /// <summary>
        /// Holds the <code>Insurer</code> list of the Insurers.
        /// </summary>
        private CodeList listOfInsurers;
        /// <summary>
        /// Returns  a <code>Insurer</code> list of objects that represent 
        /// the insurers that can be associated with this item
        /// </summary>
        public CodeList ListOfInsurers {
            // Opened under the movie media type, while UpdateInsurer creates new insurer codes
            // under the all-media type.
            get {
                return listOfInsurers;
            }
        }

        /// <summary>
        /// Holds the list of cover price currency objects.
        /// </summary>
        private CodeList listOfCoverPriceCurrencies;
        /// <summary>
        /// Returns  the list of Cover Price Currencies for this object.
        /// </summary>
        public CodeList ListOfCoverPriceCurrencies {
            // Backs CoverPriceCurrencyID, with currency codes loaded under the all-media type.
            get {
                return listOfCoverPriceCurrencies;
            }
        }

        /// <summary>
        /// Holds the <code>Conditions</code> list of Condition objects.
        /// </summary>
        private CodeList listOfConditions;
        /// <summary>
        /// Returns  the list of conditions for this object.
        /// </summary>
        public CodeList ListOfConditions {
            // Backs ConditionID, with codes loaded under the movie media type.
            get {
                return listOfConditions;
            }
        }

        /// <summary>
        /// Holds the <code>CoverCondition</code> list of Condition objects.
        /// </summary>
        private CodeList listOfCoverConditions;
        /// <summary>
        /// Returns  the list of cover conditions for this object.
        /// </summary>
        public CodeList ListOfCoverConditions {
            // Backs CoverConditionID, loaded from its own code type and kept separate from
            // ListOfConditions.
            get {
                return listOfCoverConditions;
            }
        }

        /// <summary>
        /// Holds the <code>Storage</code> list of Storage objects.
        /// </summary>
        private CodeList listOfStorages;
        /// <summary>
        /// Returns  the list of storages for this object.
        /// </summary>
        public CodeList ListOfStorages {
            // Backs StorageID, with codes loaded under the movie media type.
            get {
                return listOfStorages;
            }
        }

        /// <summary>
        /// Holds the <code>CollectionSubItemList</code> list of CollectionSubItem items.
        /// </summary>
        private CollectionSubItemList listOfSubItems;
        /// <summary>
        /// Returns the <code>CollectionSubItemList</code> list of CollectionSubItem items.
        /// </summary>
        public CollectionSubItemList ListOfSubItems {
            // Sub items for this item. Its modified flag feeds HasItemDataChanged and Save, and
            // Save writes its text into the SubItems field.
            get {
                return listOfSubItems;
            }
        }

        /// <summary>
        /// Holds the <code>CharacterLinkList</code> list of Character links.
        /// </summary>
        private CharacterLinkList listOfLinkedCharacters;
        /// <summary>
        /// Returns the <code>CharacterLinkList</code> list of Character links.
        /// </summary>
        public CharacterLinkList ListOfLinkedCharacters {
            // Character links for this item. When modified, Save writes its text into the
            // Characters field, which feeds @LIST_OF_CHARACTERS.
            get {
                return listOfLinkedCharacters;
            }
        }

        /// <summary>
        /// Holds the <code>CollectionItemContentList</code> list of content items.
        /// </summary>
        private CollectionItemContentList listOfContentItems;
        /// <summary>
        /// Returns the <code>CollectionItemContentList</code> list of content items.
        /// </summary>
        public CollectionItemContentList ListOfContentItems {
            // Built from this item's ID and the movie media type. When modified, Save stores its
            // text in the Contents field.
            get {
                return listOfContentItems;
            }
        }

        /// <summary>
        /// Holds the <code>UsageHistoryList</code> list of usage history objects.
        /// </summary>
        private UsageHistoryList listOfUsageHistory;
        /// <summary>
        /// Returns  a <code>UsageHistoryList</code> list that represent an item's usage.
        /// </summary>
        public UsageHistoryList ListOfUsageHistory {
            // Usage history is loaded for the item but takes no part in HasItemDataChanged or
            // Save.
            get {
                return listOfUsageHistory;
            }
        }
        
        /// <summary>
        /// Holds the <code>AwardList</code> list of Award links.
        /// </summary>
        private AwardList listOfAwards;
        /// <summary>
        /// Returns the <code>AwardList</code> list of Award links.
        /// </summary>
        public AwardList ListOfAwards {
            // Awards keyed on this item. Save puts their text into the Awards field, and ToHTML
            // renders that field with line breaks turned into HTML tags.
            get {
                return listOfAwards;
            }
        }

        /// <summary>
        /// Holds the <code>ReviewList</code> list of ReviewLinks items.
        /// </summary>
        private ReviewList listOfReviews;
        /// <summary>
        /// Returns the <code>ReviewList</code> list of ReviewLink items.
        /// </summary>
        public ReviewList ListOfReviews {
            // Reviews keyed on this item. Save stores their text in the OtherReviews field, which
            // ToHTML shows as @LIST_OF_REVIEWS.
            get {
                return listOfReviews;
            }
        }
        
        /// <summary>
        /// Holds the <code>CollectionList</code> object.
        /// </summary>
        private CollectionList listOfCollections;
        /// <summary>
        /// Returns the <code>CollectionList</code> object associated with this movie.
        /// </summary>
        public CollectionList ListOfCollections {
            // Lists every collection, with no item or media filter. ToHTML resolves CollectionID
            // through its Name column.
            get {
                return listOfCollections;
            }
        }

        /// <summary>
        /// Holds the <code>Location</code> list of location objects.
        /// </summary>
        private CodeList listOfLocations;
        /// <summary>
        /// Returns  a <code>Location</code> list of objects that represent 
        /// locations that can be associated with a movie.
        /// </summary>
        public CodeList ListOfLocations {
            // Locations are loaded under the all-media type and back LocationID.
            get {
                return listOfLocations;
            }
        }
        
        /// <summary>
        /// Holds the <code>LoanSchemeList</code> object.
        /// </summary>
        private LoanSchemeList listOfLoanSchemes;
        /// <summary>
        /// Returns the <code>LoanSchemeList</code> object associated with this movie.
        /// </summary>
        public LoanSchemeList ListOfLoanSchemes {
            // Built without an Open call in this class. ToHTML resolves LoanSchemeID through its
            // Name column.
            get {
                return listOfLoanSchemes;
            }
        }

        /// <summary>
        /// Holds the <code>CollectionItemCopyList</code> list of CollectionItemCopies items.
        /// </summary>
        private CollectionItemCopyList listOfCopies;
        /// <summary>
        /// Returns the <code>CollectionItemCopyList</code> list of CollectionItemCopies items.
        /// </summary>
        public CollectionItemCopyList ListOfCopies {
            // Copies of this item. Save stores only its row count in the Copies field, not a text
            // form of the list.
            get {
                return listOfCopies;
            }
        }

        /// <summary>
        /// Holds the <code>CollectionItemLoanList</code> list of CollectionItemLoans items.
        /// </summary>
        private CollectionItemLoanList listOfLoans;
        /// <summary>
        /// Returns the <code>CollectionItemLoanList</code> list of CollectionItemLoans items.
        /// </summary>
        public CollectionItemLoanList ListOfLoans {
            // Built with this item's ID, -1 and false. ToHTML reads Name and DueDate from it for
            // @LOANED_TO, and it is not part of the modified checks.
            get {
                return listOfLoans;
            }
        }

        /// <summary>
        /// Holds the <code>DocumentLinkList</code> list of Document links.
        /// </summary>
        private DocumentLinkList listOfLinkedDocuments;
        /// <summary>
        /// Returns the <code>DocumentLinkList</code> list of Document links.
        /// </summary>
        public DocumentLinkList ListOfLinkedDocuments {
            // Document links for this item. When modified, their text goes to the Documents field,
            // and ToHTML also renders the live list as hyperlinks.
            get {
                return listOfLinkedDocuments;
            }
        }
        
        /// <summary>
        /// Holds the <code>ExtraItemLinkList</code> list of ExtraItem links.
        /// </summary>
        private ExtraItemLinkList listOfLinkedExtraItems;
        /// <summary>
        /// Returns the <code>ExtraItemLinkList</code> list of ExtraItem links.
        /// </summary>
        public ExtraItemLinkList ListOfLinkedExtraItems {
            // Extra item links for this item. When modified, their text goes into the Extras field
            // on Save.
            get {
                return listOfLinkedExtraItems;
            }
        }

        /// <summary>
        /// Holds the <code>UserPick1</code> list of UserPick1 objects.
        /// </summary>
        private CodeList listOfUserPick1;
        /// <summary>
        /// Returns  a <code>UserPick1</code> list of objects that represent 
        /// UserPick1 that can be associated with a movie.
        /// </summary>
        public CodeList ListOfUserPick1 {
            // All five user pick lists are opened under the movie media type and are matched by
            // Description in their Update methods.
            get {
                return listOfUserPick1;
            }
        }

        /// <summary>
        /// Holds the <code>UserPick2</code> list of UserPick2 objects.
        /// </summary>
        private CodeList listOfUserPick2;
        /// <summary>
        /// Returns  a <code>UserPick2</code> list of objects that represent 
        /// UserPick2 that can be associated with a movie.
        /// </summary>
        public CodeList ListOfUserPick2 {
            get {
                return listOfUserPick2;
            }
        }

        /// <summary>
        /// Holds the <code>UserPick3</code> list of UserPick3 objects.
        /// </summary>
        private CodeList listOfUserPick3;
        /// <summary>
        /// Returns  a <code>UserPick3</code> list of objects that represent 
        /// UserPick3 that can be associated with a movie.
        /// </summary>
        public CodeList ListOfUserPick3 {
            get {
                return listOfUserPick3;
            }
        }

        /// <summary>
        /// Holds the <code>UserPick4</code> list of UserPick4 objects.
        /// </summary>
        private CodeList listOfUserPick4;
        /// <summary>
        /// Returns  a <code>UserPick4</code> list of objects that represent 
        /// UserPick4 that can be associated with a movie.
        /// </summary>
        public CodeList ListOfUserPick4 {
            get {
                return listOfUserPick4;
            }
        }

        /// <summary>
        /// Holds the <code>UserPick5</code> list of UserPick5 objects.
        /// </summary>
        private CodeList listOfUserPick5;
        /// <summary>
        /// Returns  a <code>UserPick5</code> list of objects that represent 
        /// UserPick5 that can be associated with a movie.
        /// </summary>
        public CodeList ListOfUserPick5 {
            get {
                return listOfUserPick5;
            }
        }
        
        /// <summary>
        /// The string constant to be displayed for new item values.
        /// </summary>
        private string TEXT_NEWITEM = "New movie item...";
  
        /// <summary>
        /// Holds the media type object for the all/none type of lookup lists.
        /// </summary>
        private Media mediaTypeOfAll;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="ID">The ID of this object.</param>
        public MovieItem (int ID) : base (ID) {
            // Opens an existing item. The row is not new, so NewlyCreated is false, and Open loads
            // the lists and the row for the given ID.
            NewlyCreated = false;
            IDOfMovieItem = ID;
            Open ();
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="ID">The ID of this object.</param>
        /// <param name="parentID">The ID of the collection item template to use.</param>
        /// <param name="isCopy">A flag that is set if to copy this new item.</param>
        /// <returns>A new ID for this item.</returns>
        public MovieItem (int ID, int parentID, bool isCopy, CollectionItemCopyObject collectionItemCopyObject, bool isTemplate) : base (ID) {
            // Creates the database row first through New and keeps the returned ID. If New returns
            // -1, Open then runs with -1 as the key.
            NewlyCreated = true;
            IDOfMovieItem = New (parentID, isCopy, collectionItemCopyObject, isTemplate);
            Open ();
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="importObject">A populated import data object.</param>
        /// <param name="listOfErrors">An optional string list to place error messages in.</param>
        public MovieItem (CollectionItemImportObject importObject, ref StringList listOfErrors) : base (-1) {
            // importObject is required. The exception is built by Log.ArgumentNullException and
            // then thrown.
            if (importObject == null) {
                ArgumentNullException e = Log.ArgumentNullException (GetType (), MethodBase.GetCurrentMethod (), 
                    "importObject");
                throw e;
            }

            // See if we can get a unique field to check if this item exists or not.
            if (importObject.ComparisonField != string.Empty && importObject.ComparisonField.ToUpper () != 
                "None".ToUpper ()) {
                // Resolve the comparison field through its database field unless it is the barcode.
                if (importObject.ComparisonField != "BARCODE") {
                    // Any name other than exactly BARCODE is looked up as a DatabaseField and
                    // replaced by that field's Name. The test is case sensitive, so a lower-case
                    // barcode name also goes through the lookup.
                    DatabaseField databaseField = new DatabaseField (importObject.ComparisonField, false);
                    importObject.ComparisonField = databaseField.Name;
                }
                // The upper-cased name is used both for GetPropertyByName and for
                // GetItemIDForFieldValue, so the import's casing of the field name does not matter
                // after this point.
                importObject.ComparisonField = importObject.ComparisonField.ToUpper ();
                CollectionItemImportProperty importProperty = null;
                importProperty = importObject.GetPropertyByName (importObject.ComparisonField);
                // A missing property or a blank value cannot identify an existing item, so it
                // counts as not found. For example, an import row whose barcode value is empty
                // always creates a new item.
                if (importProperty != null && !string.IsNullOrEmpty (importProperty.Value))
                    IDOfMovieItem = CollectionItem.GetItemIDForFieldValue (importObject.ComparisonField, 
                        importProperty.Value);
                else
                    IDOfMovieItem = -1;
            }
            else
                IDOfMovieItem = -1;
            // -1 means no match or no usable comparison field. In that case a fresh row is created
            // with no parent, no copy flag, no copy object and no template flag.
            if (IDOfMovieItem == -1) {
                // Did not find the item, so create a new one.
                NewlyCreated = true;
                IDOfMovieItem = New (-1, false, null, false);
            }
            else {
                // Found the item, so see if we just want to update the title or an actual copy.
                if (importObject.CreateAsCopyItem) {
                    // We want to create a new item as a copy so create a new base object and copy the values to it.
                    IDOfMovieItem = New (IDOfMovieItem, true, null, false);
                    // The matched ID was passed to New as the parent with the copy flag set. The
                    // item now loaded is a new copy row, and the matched item is left untouched.
                    NewlyCreated = true;
                }
                else
                    NewlyCreated = false;
            }
            // Open must run before UpdateFromImportObject so that the row and lists exist to
            // receive the imported values. It uses whichever ID the branches above settled on.
            Open ();
            Media mediaType = new Media ("MOVIE");
            // listOfErrors is passed by reference so that the import step can add messages to the
            // caller's list.
            UpdateFromImportObject (importObject, IDOfMovieItem, mediaType, ref listOfErrors);
            // Each link list is refreshed to reflect what the import stored, then flagged as
            // modified, so a later Save writes its text into the item's fields although no form
            // edited it. Any exception here is swallowed, leaving the lists that refreshed before
            // the failure.
            try {
                listOfLinkedArtists.Refresh ();
                listOfLinkedArtists.IsModified = true;
                listOfLinkedCategories.Refresh ();
                listOfLinkedCategories.IsModified = true;
                listOfAudioTracks.Refresh ();
                listOfAudioTracks.IsModified = true;
                ListOfSubTitleLanguages.Refresh ();
                ListOfSubTitleLanguages.IsModified = true;
                listOfLinkedDocuments.Refresh ();
                listOfLinkedDocuments.IsModified = true;
            }
            catch {
            }
        }
        
        /// <summary>
        /// Destructor.
        /// </summary>
        ~MovieItem () {
            // Do not re-create Dispose clean-up code here.
            Dispose (false);
        }
    
        /// <summary>
        /// Disposes of the resources (other than memory) used by the class instance.
        /// Because the class supports IDisposeable, the using clause can be used on
        /// instances of this object to make sure it is properly disposed of.
        /// </summary>
        public void Dispose () {
            // Disposes the lists and base resources, then removes the object from the finalization
            // queue so the finalizer does not run again.
            Dispose (true);
            GC.SuppressFinalize (this);         // Takes this object off the finalization queue
                                                // and prevents finalization code for this object 
                                                // from executing a second time.
        }
       
        /// <summary>
        /// Disposes of the resources (other than memory) used by the class instance.
        /// Because the class supports IDisposeable, the using clause can be used on
        /// instances of this object to make sure it is properly disposed of.
        /// </summary>
        protected override void Dispose (bool isDisposing) {
            // The disposed flag makes repeated calls return at once. It is set only after the base
            // class has disposed.
            if (disposed == true)
                return;
            // Lists are disposed only on an explicit Dispose call. When called from the finalizer,
            // only the base class disposal runs.
            if (isDisposing) {
                // Release managed resources.
                if (listOfStatus != null)
                    listOfStatus.Dispose ();
                if (listOfSeries != null)
                    listOfSeries.Dispose ();
                if (listOfLinkedArtists != null)
                    listOfLinkedArtists.Dispose ();
                if (listOfLinkedCategories != null)
                    listOfLinkedCategories.Dispose ();
                if (listOfFormats != null)
                    listOfFormats.Dispose ();
                if (listOfVideoStandards != null)
                    listOfVideoStandards.Dispose ();
                if (listOfVideoColors != null)
                    listOfVideoColors.Dispose ();
                // The aspect ratio, disc layer and content lists are reached through their
                // properties, which return the same fields.
                if (ListOfAspectRatios != null)
                    ListOfAspectRatios.Dispose ();
                if (ListOfDiscLayers != null)
                    ListOfDiscLayers.Dispose ();
                if (listOfAudioTracks != null)
                    listOfAudioTracks.Dispose ();
                if (listOfCaseTypes != null)
                    listOfCaseTypes.Dispose ();
                if (listOfFileFormats != null)
                    listOfFileFormats.Dispose ();
                if (listOfPublishers != null)
                    listOfPublishers.Dispose ();
                if (listOfPublicationCountries != null)
                    listOfPublicationCountries.Dispose ();
                if (listOfLanguages != null)
                    listOfLanguages.Dispose ();
                if (listOfSubTitleLanguages != null)
                    listOfSubTitleLanguages.Dispose ();
                if (listOfRegions != null)
                    listOfRegions.Dispose ();
                if (listOfAgeRatings != null)
                    listOfAgeRatings.Dispose ();
                if (listOfOriginalPublishers != null)
                    listOfOriginalPublishers.Dispose ();
                if (listOfOriginalPublicationCountries != null)
                    listOfOriginalPublicationCountries.Dispose ();
                if (listOfOriginalLanguages != null)
                    listOfOriginalLanguages.Dispose ();
                if (listOfOriginalSeries != null)
                    listOfOriginalSeries.Dispose ();
                if (listOfPurchaseCurrencies != null)
                    listOfPurchaseCurrencies.Dispose ();
                if (listOfCoverPriceCurrencies != null)
                    listOfCoverPriceCurrencies.Dispose ();
                if (listOfPurchaseVendors != null)
                    listOfPurchaseVendors.Dispose ();
                if (listOfAppraisers != null)
                    listOfAppraisers.Dispose ();
                if (listOfInsurers != null)
                    listOfInsurers.Dispose ();
                if (listOfConditions != null)
                    listOfConditions.Dispose ();
                if (listOfCoverConditions != null)
                    listOfCoverConditions.Dispose ();
                if (listOfStorages != null)
                    listOfStorages.Dispose ();
                if (listOfSubItems != null)
                    listOfSubItems.Dispose ();
                if (listOfLinkedCharacters != null)
                    listOfLinkedCharacters.Dispose ();
                if (ListOfContentItems != null)
                    ListOfContentItems.Dispose ();
                if (listOfUsageHistory != null)
                    listOfUsageHistory.Dispose ();
                if (listOfAwards != null)
                    listOfAwards.Dispose ();
                if (listOfReviews != null)
                    listOfReviews.Dispose ();
                if (listOfCollections != null)
                    listOfCollections.Dispose ();
                if (listOfLocations != null)
                    listOfLocations.Dispose ();
                if (listOfLoanSchemes != null)
                    listOfLoanSchemes.Dispose ();
                if (listOfCopies != null)
                    listOfCopies.Dispose ();
                if (listOfLoans != null)
                    listOfLoans.Dispose ();
                if (listOfLinkedDocuments != null)
                    listOfLinkedDocuments.Dispose ();
                if (listOfLinkedExtraItems != null)
                    listOfLinkedExtraItems.Dispose ();
                if (listOfUserPick1 != null)
                    listOfUserPick1.Dispose ();
                if (listOfUserPick2 != null)
                    listOfUserPick2.Dispose ();
                if (listOfUserPick3 != null)
                    listOfUserPick3.Dispose ();
                if (listOfUserPick4 != null)
                    listOfUserPick4.Dispose ();
                if (listOfUserPick5 != null)
                    listOfUserPick5.Dispose ();
            }
            // Base disposal runs after the lists on both the explicit and the finalizer path.
            base.Dispose (isDisposing);
            disposed = true;         
        }

        /// <summary>
        /// Gives base-class code this item's ID, which is the movie ID set by the constructors.
        /// </summary>
        public override int GetIDOfItem () {
            return ID;
        }

        //------------------------------------------------------------
        private void Open () {
            // Get the MEDIA type.
            Media mediaType = new Media ("MOVIE");
            // Get the media type object for the all/none type of lookup lists.
            mediaTypeOfAll = new Media ("ALL");

            // Get the list of statuses and load them.
            listOfStatus = new CodeList (Code.CodeTypes.Status, mediaTypeOfAll);
            // Open is called by every constructor after IDOfMovieItem is set, because the link
            // lists and the final row query take that ID. Code lists are filled at once by their
            // Open calls, while link lists are only constructed here.
            listOfStatus.Open ();

            // Get the list of series.
            listOfSeries = new SeriesList (mediaType);
            // Get the list of linked artist associations for this item.
            listOfLinkedArtists = new ArtistLinkList (IDOfMovieItem, ArtistLink.ArtistTypes.CollectionItem);
            // Get the list of categories associations for this item.
            listOfLinkedCategories = new CategoryLinkList (IDOfMovieItem);

            // Get the list of formats and load them.
            listOfFormats = new CodeList (Code.CodeTypes.Format, mediaType);
            // Formats, like most item-specific codes, use the movie media type. The shared ones
            // (statuses, countries, languages, currencies, vendors and locations) use
            // mediaTypeOfAll.
            listOfFormats.Open ();

            // Get the list of video standards and load them.
            listOfVideoStandards = new CodeList (Code.CodeTypes.VideoStandard, mediaType);
            listOfVideoStandards.Open ();

            // Get the list of video color formats and load them.
            listOfVideoColors = new CodeList (Code.CodeTypes.Color, mediaType);
            listOfVideoColors.Open ();

            // Get the list of aspect ratios and load them.
            listOfAspectRatios = new CodeList (Code.CodeTypes.AspectRatio, mediaType);
            listOfAspectRatios.Open ();

            // Get the list of disc layers and load them.
            listOfDiscLayers = new CodeList (Code.CodeTypes.DiscLayers, mediaType);
            listOfDiscLayers.Open ();

            // Get the list of audio tracks.
            listOfAudioTracks = new AudioTrackLinkList (IDOfMovieItem);

            // Get the list of case types and load them.
            listOfCaseTypes = new CodeList (Code.CodeTypes.CaseType, mediaType);
            listOfCaseTypes.Open ();

            // Get the list of file formats and load them.
            listOfFileFormats = new CodeList (Code.CodeTypes.FileFormat, mediaType);
            listOfFileFormats.Open ();

            // Get the list of publishers.
            listOfPublishers = new PublisherList (mediaType);

            // Get the list of publication countries and load them.
            listOfPublicationCountries = new CodeList (Code.CodeTypes.Country, mediaTypeOfAll);
            // Two country lists are loaded from the same code type, one for each country field, so
            // each is a full query of its own.
            listOfPublicationCountries.Open ();

            // Get the list of languages and load them.
            listOfLanguages = new CodeList (Code.CodeTypes.Language, mediaTypeOfAll);
            listOfLanguages.Open ();

            // Get the list of subtitles and languages.
            listOfSubTitleLanguages = new SubTitleLanguageLinkList (IDOfMovieItem);

            // Get the list of regions and load them.
            listOfRegions = new CodeList (Code.CodeTypes.Region, mediaType);
            listOfRegions.Open ();

            // Get the list of age ratings and load them.
            listOfAgeRatings = new CodeList (Code.CodeTypes.AgeRating, mediaType);
            listOfAgeRatings.Open ();

            // Get the original list of publishers.
            listOfOriginalPublishers = new PublisherList (mediaType);

            // Get the list of publication countries and load them.
            listOfOriginalPublicationCountries = new CodeList (Code.CodeTypes.Country, mediaTypeOfAll);
            listOfOriginalPublicationCountries.Open ();

            // Get the list of languages and load them.
            listOfOriginalLanguages = new CodeList (Code.CodeTypes.Language, mediaTypeOfAll);
            listOfOriginalLanguages.Open ();

            // Get the original list of series.
            listOfOriginalSeries = new SeriesList (mediaType);

            // Get the list of purchase currencies and load them.
            listOfPurchaseCurrencies = new CodeList (Code.CodeTypes.Currency, mediaTypeOfAll);
            // Purchase and cover price currencies are two separately loaded lists of the same
            // all-media currency codes.
            listOfPurchaseCurrencies.Open ();
            // Get the list of cover price currencies and load them.
            listOfCoverPriceCurrencies = new CodeList (Code.CodeTypes.Currency, mediaTypeOfAll);
            listOfCoverPriceCurrencies.Open ();

            // Get the list of purchase vendors and load them.
            listOfPurchaseVendors = new CodeList (Code.CodeTypes.Vendor, mediaTypeOfAll);
            listOfPurchaseVendors.Open ();

            // Get the list of appraisers and load them.
            listOfAppraisers = new CodeList (Code.CodeTypes.Appraiser, mediaType);
            // Appraisers and insurers are loaded under the movie media type here.
            listOfAppraisers.Open ();

            // Get the list of Insurers and load them.
            listOfInsurers = new CodeList (Code.CodeTypes.Insurer, mediaType);
            listOfInsurers.Open ();

            // Get the list of conditions and load them.
            listOfConditions = new CodeList (Code.CodeTypes.Condition, mediaType);
            listOfConditions.Open ();

            // Get the list of cover conditions and load them.
            listOfCoverConditions = new CodeList (Code.CodeTypes.CoverCondition, mediaType);
            listOfCoverConditions.Open ();

            // Get the list of storages and load them.
            listOfStorages = new CodeList (Code.CodeTypes.Storage, mediaType);
            listOfStorages.Open ();
            // Get the list of SubItems for this item.
            listOfSubItems = new CollectionSubItemList (IDOfMovieItem);
            // Get the list of linked characters for this item.
            listOfLinkedCharacters = new CharacterLinkList (IDOfMovieItem, CharacterLink.CharacterTypes.CollectionItem);
            // Get the list of contents for this item.
            listOfContentItems = new CollectionItemContentList (IDOfMovieItem, mediaType);
            // Get the list of UsageHistories for this item.
            listOfUsageHistory = new UsageHistoryList (IDOfMovieItem);

            // Get the list of awards for this item.
            listOfAwards = new AwardList (IDOfMovieItem, Award.AwardTypes.CollectionItem);
            // Get the list of reviews for this item.
            listOfReviews = new ReviewList (IDOfMovieItem);
            // Get the list of extra item for this item.
            listOfLinkedExtraItems = new ExtraItemLinkList (IDOfMovieItem);

            // Get the list of collections and load them.
            listOfCollections = new CollectionList ();
            // Collections are opened with no media or item filter.
            listOfCollections.Open ();

            // Get the list of locations and load them.
            listOfLocations = new CodeList (Code.CodeTypes.Location, mediaTypeOfAll);
            listOfLocations.Open ();

            // Get the list of loan schemes.
            listOfLoanSchemes = new LoanSchemeList ();

            // Get the list of copies.
            listOfCopies = new CollectionItemCopyList (IDOfMovieItem);

            // Get the list of loans.
            listOfLoans = new CollectionItemLoanList (IDOfMovieItem, -1, false);

            // Get the list of linked documents.
            listOfLinkedDocuments = new DocumentLinkList (IDOfMovieItem, DocumentLink.DocumentTypes.CollectionItem);

            // Get the list of userpick1 and load them.
            listOfUserPick1 = new CodeList (Code.CodeTypes.User1, mediaType);
            listOfUserPick1.Open ();

            // Get the list of userpick2 and load them.
            listOfUserPick2 = new CodeList (Code.CodeTypes.User2, mediaType);
            listOfUserPick2.Open ();

            // Get the list of userpick3 and load them.
            listOfUserPick3 = new CodeList (Code.CodeTypes.User3, mediaType);
            listOfUserPick3.Open ();

            // Get the list of userpick4 and load them.
            listOfUserPick4 = new CodeList (Code.CodeTypes.User4, mediaType);
            listOfUserPick4.Open ();

            // Get the list of userpick5 and load them.
            listOfUserPick5 = new CodeList (Code.CodeTypes.User5, mediaType);
            listOfUserPick5.Open ();

            // Get this object's properties from the database.
            AddParameter ("@ID", IDOfMovieItem);
            // The item's own row is loaded last, after all lists exist, by the row procedure with
            // @ID set to this item's ID.
            Open ("MovieItem_GetByID");
            // A bool IsModified column is added to the loaded data after the row query has run.
            AddColumn ("IsModified", typeof(bool));
        }
        
        //------------------------------------------------------------
        /// <summary>
        /// Updates the status object for this item, adding a new object if needed.
        /// </summary>
        /// <param name="controlText">The text that is in the status <code>MoreComboBox</code>.</param>
        /// <param name="mediaType">A <code>Media</code> object that represents the media type to filter results with.</param>
        public void UpdateStatus (string controlText, Media mediaType) {
            // Blank or whitespace text never changes StatusID: the first test returns when there
            // is no ID, and the else branch returns when there is one. Text that matches an
            // existing Description after trimming also returns, so only new text reaches
            // GetOrAddCode.
            int codeID;

            // If the value hasn't changed and we already have an ID value, no nothing.
            if (GetFieldAsInt ("StatusID") == -1 && controlText.Trim () == string.Empty)
                return;
            // See if something has actually changed in the display.
            if (controlText.Trim () != string.Empty) {
                // FindRow returns -1 when no row matches; any other value means the text is an
                // existing status. For example, typing an existing status returns here, while
                // typing a new word goes on to create a code.
                if (listOfStatus.FindRow ("Description", controlText.Trim ()) != -1)
                    return;
            }
            else
                return;
            // See if it exists, and if not, create a new code for this text.
            codeID = Code.GetOrAddCode (Code.CodeTypes.Status, controlText, mediaTypeOfAll);
            // GetOrAddCode receives the untrimmed text and the all-media type, matching how the
            // status list was loaded. A result of -1 is stored as a database null, not as -1.
            if (codeID != -1)
                SetFieldValue ("StatusID", codeID);
            else
                SetFieldValueToNull ("StatusID");
        }

        //------------------------------------------------------------
        /// <summary>
        /// Updates the series object for this item, adding a new object if needed.
        /// </summary>
        /// <param name="controlText">The text that is in the Series <code>MoreComboBox</code>.</param>
        /// <param name="mediaType">A <code>Media</code> object that represents the media type to filter results with.</param>
        public void UpdateSeries (string controlText, Media mediaType) {
            // Same rule as the code lookups: blank text and text equal to an existing series Name
            // both return with SeriesID unchanged.
            int seriesID;

            // If the value hasn't changed and we already have an ID value, no nothing.
            if (GetFieldAsInt ("SeriesID") == -1 && controlText.Trim () == string.Empty)
                return;
            // See if something has actually changed in the display.
            if (controlText.Trim () != string.Empty) {
                // Series are matched on the Name column, not Description.
                if (listOfSeries.FindRow ("Name", controlText.Trim ()) != -1)
                    return;
            }
            else
                return;
            // See if it exists, and if not, create a new seriesID for this text.
            seriesID = Series.GetOrAddSeries (controlText, mediaType);
            // Series.GetOrAddSeries uses the caller's media type. A -1 result nulls SeriesID
            // instead of storing -1.
            if (seriesID != -1)
                SetFieldValue ("SeriesID", seriesID);
            else
                SetFieldValueToNull ("SeriesID");
        }

        //------------------------------------------------------------
        /// <summary>
        /// Updates the format object for this item, adding a new object if needed.
        /// </summary>
        /// <param name="controlText">The text that is in the format <code>MoreComboBox</code>.</param>
        /// <param name="mediaType">A <code>Media</code> object that represents the media type to filter results with.</param>
        public void UpdateFormat (string controlText, Media mediaType) {
            // Blank text leaves FormatID as it is, whether or not it already holds an ID.
            int codeID;

            // If the value hasn't changed and we already have an ID value, no nothing.
            if (GetFieldAsInt ("FormatID") == -1 && controlText.Trim () == string.Empty)
                return;
            // See if something has actually changed in the display.
            if (controlText.Trim () != string.Empty) {
                // Text equal to an existing format Description returns here without writing
                // FormatID.
                if (listOfFormats.FindRow ("Description", controlText.Trim ()) != -1)
                    return;
            }
            else
                return;
            // See if it exists, and if not, create a new code for this text.
            codeID = Code.GetOrAddCode (Code.CodeTypes.Format, controlText, mediaType);
            // New format codes are created under the caller's media type. A failed add (-1) clears
            // FormatID to null.
            if (codeID != -1)
                SetFieldValue ("FormatID", codeID);
            else
                SetFieldValueToNull ("FormatID");
        }

        //------------------------------------------------------------
        /// <summary>
        /// Updates the video standard object for this item, adding a new object if needed.
        /// </summary>
        /// <param name="controlText">The text that is in the video standard <code>MoreComboBox</code>.</param>
        /// <param name="mediaType">A <code>Media</code> object that represents the media type to filter results with.</param>
        public void UpdateVideoStandard (string controlText, Media mediaType) {
            // Only non-blank text that matches no existing video standard gets past these checks.
            int codeID;

            // If the value hasn't changed and we already have an ID value, no nothing.
            if (GetFieldAsInt ("VideoStandardID") == -1 && controlText.Trim () == string.Empty)
                return;
            // See if something has actually changed in the display.
            if (controlText.Trim () != string.Empty) {
                // A match on Description returns early and leaves VideoStandardID unchanged.
                if (listOfVideoStandards.FindRow ("Description", controlText.Trim ()) != -1)
                    return;
            }
            else
                return;
            // See if it exists, and if not, create a new code for this text.
            codeID = Code.GetOrAddCode (Code.CodeTypes.VideoStandard, controlText, mediaType);
            // The new code's ID is stored in VideoStandardID, or null when GetOrAddCode returns
            // -1.
            if (codeID != -1)
                SetFieldValue ("VideoStandardID", codeID);
            else
                SetFieldValueToNull ("VideoStandardID");
        }

        //------------------------------------------------------------
        /// <summary>
        /// Updates the video color object for this item, adding a new object if needed.
        /// </summary>
        /// <param name="controlText">The text that is in the video color <code>MoreComboBox</code>.</param>
        /// <param name="mediaType">A <code>Media</code> object that represents the media type to filter results with.</param>
        public void UpdateVideoColor (string controlText, Media mediaType) {
            // The field involved is VideoColorFormatID, and the list searched is the Color code
            // list.
            int codeID;

            // If the value hasn't changed and we already have an ID value, no nothing.
            if (GetFieldAsInt ("VideoColorFormatID") == -1 && controlText.Trim () == string.Empty)
                return;
            // See if something has actually changed in the display.
            if (controlText.Trim () != string.Empty) {
                // Text already present in the color list returns here without any write.
                if (listOfVideoColors.FindRow ("Description", controlText.Trim ()) != -1)
                    return;
            }
            else
                return;
            // See if it exists, and if not, create a new code for this text.
            codeID = Code.GetOrAddCode (Code.CodeTypes.Color, controlText, mediaType);
            // New codes are added as the Color code type under the caller's media type. A result
            // of -1 nulls VideoColorFormatID.
            if (codeID != -1)
                SetFieldValue ("VideoColorFormatID", codeID);
            else
                SetFieldValueToNull ("VideoColorFormatID");
        }

        //------------------------------------------------------------
        /// <summary>
        /// Updates the aspect ratio object for this item, adding a new object if needed.
        /// </summary>
        /// <param name="controlText">The text that is in the aspect ratio <code>MoreComboBox</code>.</param>
        /// <param name="mediaType">A <code>Media</code> object that represents the media type to filter results with.</param>
        public void UpdateAspectRatio (string controlText, Media mediaType) {
            // The aspect ratio is stored in VideoAspectRatioID. Blank text never changes it.
            int codeID;

            // If the value hasn't changed and we already have an ID value, no nothing.
            if (GetFieldAsInt ("VideoAspectRatioID") == -1 && controlText.Trim () == string.Empty)
                return;
            // See if something has actually changed in the display.
            if (controlText.Trim () != string.Empty) {
                // An existing aspect ratio Description ends the method here.
                if (listOfAspectRatios.FindRow ("Description", controlText.Trim ()) != -1)
                    return;
            }
            else
                return;
            // See if it exists, and if not, create a new code for this text.
            codeID = Code.GetOrAddCode (Code.CodeTypes.AspectRatio, controlText, mediaType);
            // New aspect ratios are created under the caller's media type. -1 becomes a null
            // VideoAspectRatioID.
            if (codeID != -1)
                SetFieldValue ("VideoAspectRatioID", codeID);
            else
                SetFieldValueToNull ("VideoAspectRatioID");
        }

        //------------------------------------------------------------
        /// <summary>
        /// Updates the disc layers object for this item, adding a new object if needed.
        /// </summary>
        /// <param name="controlText">The text that is in the disc layers <code>MoreComboBox</code>.</param>
        /// <param name="mediaType">A <code>Media</code> object that represents the media type to filter results with.</param>
        public void UpdateDiscLayers (string controlText, Media mediaType) {
            // The disc layer value is kept in DiscLayerFormatID, and blank text leaves it alone.
            int codeID;

            // If the value hasn't changed and we already have an ID value, no nothing.
            if (GetFieldAsInt ("DiscLayerFormatID") == -1 && controlText.Trim () == string.Empty)
                return;
            // See if something has actually changed in the display.
            if (controlText.Trim () != string.Empty) {
                // Text matching a loaded disc layer returns without any change.
                if (listOfDiscLayers.FindRow ("Description", controlText.Trim ()) != -1)
                    return;
            }
            else
                return;
            // See if it exists, and if not, create a new code for this text.
            codeID = Code.GetOrAddCode (Code.CodeTypes.DiscLayers, controlText, mediaType);
            // Adds a DiscLayers code under the caller's media type, and nulls the field if the add
            // yields -1.
            if (codeID != -1)
                SetFieldValue ("DiscLayerFormatID", codeID);
            else
                SetFieldValueToNull ("DiscLayerFormatID");
        }

        //------------------------------------------------------------
        /// <summary>
        /// Updates the file format object for this item, adding a new object if needed.
        /// </summary>
        /// <param name="controlText">The text that is in the File format <code>MoreComboBox</code>.</param>
        /// <param name="mediaType">A <code>Media</code> object that represents the media type to filter results with.</param>
        public void UpdateFileFormat (string controlText, Media mediaType) {
            // FileFormatID follows the same pattern: no change for blank text or a known
            // description.
            int codeID;

            // If the value hasn't changed and we already have an ID value, no nothing.
            if (GetFieldAsInt ("FileFormatID") == -1 && controlText.Trim () == string.Empty)
                return;
            // See if something has actually changed in the display.
            if (controlText.Trim () != string.Empty) {
                // A known file format Description returns here.
                if (listOfFileFormats.FindRow ("Description", controlText.Trim ()) != -1)
                    return;
            }
            else
                return;
            // See if it exists, and if not, create a new code for this text.
            codeID = Code.GetOrAddCode (Code.CodeTypes.FileFormat, controlText, mediaType);
            // New file formats use the caller's media type. -1 stores null in FileFormatID.
            if (codeID != -1)
                SetFieldValue ("FileFormatID", codeID);
            else
                SetFieldValueToNull ("FileFormatID");
        }

        //------------------------------------------------------------
        /// <summary>
        /// Updates the Case Type object for this item, adding a new object if needed.
        /// </summary>
        /// <param name="controlText">The text that is in the case type <code>MoreComboBox</code>.</param>
        /// <param name="mediaType">A <code>Media</code> object that represents the media type to filter results with.</param>
        public void UpdateCaseType (string controlText, Media mediaType) {
            // CaseTypeID is changed only by non-blank text that is not already a case type.
            int codeID;

            // If the value hasn't changed and we already have an ID value, no nothing.
            if (GetFieldAsInt ("CaseTypeID") == -1 && controlText.Trim () == string.Empty)
                return;
            // See if something has actually changed in the display.
            if (controlText.Trim () != string.Empty) {
                // Existing case type text returns without a write.
                if (listOfCaseTypes.FindRow ("Description", controlText.Trim ()) != -1)
                    return;
            }
            else
                return;
            // See if it exists, and if not, create a new code for this text.
            codeID = Code.GetOrAddCode (Code.CodeTypes.CaseType, controlText, mediaType);
            // The code is added under the caller's media type. -1 clears CaseTypeID to null.
            if (codeID != -1)
                SetFieldValue ("CaseTypeID", codeID);
            else
                SetFieldValueToNull ("CaseTypeID");
        }

        //------------------------------------------------------------
        /// <summary>
        /// Updates the publisher object for this item, adding a new object if needed.
        /// </summary>
        /// <param name="controlText">The text that is in the Publisher <code>MoreComboBox</code>.</param>
        /// <param name="mediaType">A <code>Media</code> object that represents the media type to filter results with.</param>
        public void UpdatePublisher (string controlText, Media mediaType) {
            // Publishers are checked by Name in the publisher list. Blank text never alters
            // PublisherID.
            int publisherID;

            // If the value hasn't changed and we already have an ID value, no nothing.
            if (GetFieldAsInt ("PublisherID") == -1 && controlText.Trim () == string.Empty)
                return;
            // See if something has actually changed in the display.
            if (controlText.Trim () != string.Empty) {
                // A matching publisher Name returns early.
                if (listOfPublishers.FindRow ("Name", controlText.Trim ()) != -1)
                    return;
            }
            else
                return;
            // See if it exists, and if not, create a new publisherID for this text.
            publisherID = Publisher.GetOrAddPublisher (controlText, mediaType);
            // Publisher.GetOrAddPublisher uses the caller's media type. -1 nulls PublisherID.
            if (publisherID != -1)
                SetFieldValue ("PublisherID", publisherID);
            else
                SetFieldValueToNull ("PublisherID");
        }

        //------------------------------------------------------------
        /// <summary>
        /// Updates the publication country object for this item, adding a new object if needed.
        /// </summary>
        /// <param name="controlText">The text that is in the publication country <code>MoreComboBox</code>.</param>
        /// <param name="mediaType">A <code>Media</code> object that represents the media type to filter results with.</param>
        public void UpdatePublicationCountry (string controlText, Media mediaType) {
            // The publication country is held in CountryOfPublicationID. Blank text returns on
            // both branches.
            int codeID;

            // If the value hasn't changed and we already have an ID value, no nothing.
            if (GetFieldAsInt ("CountryOfPublicationID") == -1 && controlText.Trim () == string.Empty)
                return;
            // See if something has actually changed in the display.
            if (controlText.Trim () != string.Empty) {
                // A country already in the all-media list returns without change.
                if (listOfPublicationCountries.FindRow ("Description", controlText.Trim ()) != -1)
                    return;
            }
            else
                return;
            // See if it exists, and if not, create a new code for this text.
            codeID = Code.GetOrAddCode (Code.CodeTypes.Country, controlText, mediaTypeOfAll);
            // New countries go under mediaTypeOfAll, matching the list loaded in Open. -1 nulls
            // the field.
            if (codeID != -1)
                SetFieldValue ("CountryOfPublicationID", codeID);
            else
                SetFieldValueToNull ("CountryOfPublicationID");
        }

        //------------------------------------------------------------
        /// <summary>
        /// Updates the region object for this item, adding a new object if needed.
        /// </summary>
        /// <param name="controlText">The text that is in the Region <code>MoreComboBox</code>.</param>
        /// <param name="mediaType">A <code>Media</code> object that represents the media type to filter results with.</param>
        public void UpdateRegion (string controlText, Media mediaType) {
            // RegionID changes only for new, non-blank region text.
            int codeID;

            // If the value hasn't changed and we already have an ID value, no nothing.
            if (GetFieldAsInt ("RegionID") == -1 && controlText.Trim () == string.Empty)
                return;
            // See if something has actually changed in the display.
            if (controlText.Trim () != string.Empty) {
                // A region already loaded by Description returns here.
                if (listOfRegions.FindRow ("Description", controlText.Trim ()) != -1)
                    return;
            }
            else
                return;
            // See if it exists, and if not, create a new code for this text.
            codeID = Code.GetOrAddCode (Code.CodeTypes.Region, controlText, mediaType);
            // New regions use the caller's media type. -1 stores null in RegionID.
            if (codeID != -1)
                SetFieldValue ("RegionID", codeID);
            else
                SetFieldValueToNull ("RegionID");
        }

        //------------------------------------------------------------
        /// <summary>
        /// Updates the Language object for this item, adding a new object if needed.
        /// </summary>
        /// <param name="controlText">The text that is in the Language <code>MoreComboBox</code>.</param>
        /// <param name="mediaType">A <code>Media</code> object that represents the media type to filter results with.</param>
        public void UpdateLanguage (string controlText, Media mediaType) {
            // LanguageID is left unchanged by blank text or an existing language.
            int codeID;

            // If the value hasn't changed and we already have an ID value, no nothing.
            if (GetFieldAsInt ("LanguageID") == -1 && controlText.Trim () == string.Empty)
                return;
            // See if something has actually changed in the display.
            if (controlText.Trim () != string.Empty) {
                // Matching is against the all-media language list loaded in Open.
                if (listOfLanguages.FindRow ("Description", controlText.Trim ()) != -1)
                    return;
            }
            else
                return;
            // See if it exists, and if not, create a new code for this text.
            codeID = Code.GetOrAddCode (Code.CodeTypes.Language, controlText, mediaTypeOfAll);
            // New languages go under mediaTypeOfAll. A -1 result clears LanguageID.
            if (codeID != -1)
                SetFieldValue ("LanguageID", codeID);
            else
                SetFieldValueToNull ("LanguageID");
        }

        //------------------------------------------------------------
        /// <summary>
        /// Updates the Age Rating object for this item, adding a new object if needed.
        /// </summary>
        /// <param name="controlText">The text that is in the Age Rating <code>MoreComboBox</code>.</param>
        /// <param name="mediaType">A <code>Media</code> object that represents the media type to filter results with.</param>
        public void UpdateAgeRating (string controlText, Media mediaType) {
            // AgeRatingID follows the same guards: blank text and known ratings both return.
            int codeID;

            // If the value hasn't changed and we already have an ID value, no nothing.
            if (GetFieldAsInt ("AgeRatingID") == -1 && controlText.Trim () == string.Empty)
                return;
            // See if something has actually changed in the display.
            if (controlText.Trim () != string.Empty) {
                // An existing age rating Description stops the update.
                if (listOfAgeRatings.FindRow ("Description", controlText.Trim ()) != -1)
                    return;
            }
            else
                return;
            // See if it exists, and if not, create a new code for this text.
            codeID = Code.GetOrAddCode (Code.CodeTypes.AgeRating, controlText, mediaType);
            // New ratings use the caller's media type. -1 becomes null.
            if (codeID != -1)
                SetFieldValue ("AgeRatingID", codeID);
            else
                SetFieldValueToNull ("AgeRatingID");
        }
        
        //------------------------------------------------------------
        /// <summary>
        /// Updates the publisher object for this item, adding a new object if needed.
        /// </summary>
        /// <param name="controlText">The text that is in the Original Publisher <code>MoreComboBox</code>.</param>
        /// <param name="mediaType">A <code>Media</code> object that represents the media type to filter results with.</param>
        public void UpdateOriginalPublisher (string controlText, Media mediaType) {
            // The original publisher uses its own list instance but the same Name matching as
            // UpdatePublisher.
            int publisherID;

            // If the value hasn't changed and we already have an ID value, no nothing.
            if (GetFieldAsInt ("OriginalPublisherID") == -1 && controlText.Trim () == string.Empty)
                return;
            // See if something has actually changed in the display.
            if (controlText.Trim () != string.Empty) {
                // A Name already in the original publisher list returns without a write.
                if (listOfOriginalPublishers.FindRow ("Name", controlText.Trim ()) != -1)
                    return;
            }
            else
                return;
            // See if it exists, and if not, create a new publisherID for this text.
            publisherID = Publisher.GetOrAddPublisher (controlText, mediaType);
            // The publisher is added under the caller's media type. -1 nulls OriginalPublisherID.
            if (publisherID != -1)
                SetFieldValue ("OriginalPublisherID", publisherID);
            else
                SetFieldValueToNull ("OriginalPublisherID");
        }

        //------------------------------------------------------------
        /// <summary>
        /// Updates the publication country object for this item, adding a new object if needed.
        /// </summary>
        /// <param name="controlText">The text that is in the Original publication country <code>MoreComboBox</code>.</param>
        /// <param name="mediaType">A <code>Media</code> object that represents the media type to filter results with.</param>
        public void UpdateOriginalPublicationCountry (string controlText, Media mediaType) {
            // OriginalCountryOfPublicationID is untouched by blank text or a known country.
            int codeID;

            // If the value hasn't changed and we already have an ID value, no nothing.
            if (GetFieldAsInt ("OriginalCountryOfPublicationID") == -1 && controlText.Trim () == string.Empty)
                return;
            // See if something has actually changed in the display.
            if (controlText.Trim () != string.Empty) {
                // Matching uses the separate original country list.
                if (listOfOriginalPublicationCountries.FindRow ("Description", controlText.Trim ()) != -1)
                    return;
            }
            else
                return;
            // See if it exists, and if not, create a new code for this text.
            codeID = Code.GetOrAddCode (Code.CodeTypes.Country, controlText, mediaTypeOfAll);
            // New countries go under mediaTypeOfAll. -1 stores null.
            if (codeID != -1)
                SetFieldValue ("OriginalCountryOfPublicationID", codeID);
            else
                SetFieldValueToNull ("OriginalCountryOfPublicationID");
        }

        //------------------------------------------------------------
        /// <summary>
        /// Updates the language object for this item, adding a new object if needed.
        /// </summary>
        /// <param name="controlText">The text that is in the Language <code>MoreComboBox</code>.</param>
        /// <param name="mediaType">A <code>Media</code> object that represents the media type to filter results with.</param>
        public void UpdateOriginalLanguage (string controlText, Media mediaType) {
            // OriginalLanguageID follows the same guards as LanguageID but checks its own list.
            int codeID;

            // If the value hasn't changed and we already have an ID value, no nothing.
            if (GetFieldAsInt ("OriginalLanguageID") == -1 && controlText.Trim () == string.Empty)
                return;
            // See if something has actually changed in the display.
            if (controlText.Trim () != string.Empty) {
                // A language already in the original language list returns here.
                if (listOfOriginalLanguages.FindRow ("Description", controlText.Trim ()) != -1)
                    return;
            }
            else
                return;
            // See if it exists, and if not, create a new code for this text.
            codeID = Code.GetOrAddCode (Code.CodeTypes.Language, controlText, mediaTypeOfAll);
            // New languages use mediaTypeOfAll. -1 clears OriginalLanguageID.
            if (codeID != -1)
                SetFieldValue ("OriginalLanguageID", codeID);
            else
                SetFieldValueToNull ("OriginalLanguageID");
        }

        //------------------------------------------------------------
        /// <summary>
        /// Updates the series object for this item, adding a new object if needed.
        /// </summary>
        /// <param name="controlText">The text that is in the Series <code>MoreComboBox</code>.</param>
        /// <param name="mediaType">A <code>Media</code> object that represents the media type to filter results with.</param>
        public void UpdateOriginalSeries (string controlText, Media mediaType) {
            // OriginalSeriesID changes only for non-blank text that is not already a series Name.
            int seriesID;

            // If the value hasn't changed and we already have an ID value, no nothing.
            if (GetFieldAsInt ("OriginalSeriesID") == -1 && controlText.Trim () == string.Empty)
                return;
            // See if something has actually changed in the display.
            if (controlText.Trim () != string.Empty) {
                // Matching is by Name in the original series list.
                if (listOfOriginalSeries.FindRow ("Name", controlText.Trim ()) != -1)
                    return;
            }
            else
                return;
            // See if it exists, and if not, create a new seriesID for this text.
            seriesID = Series.GetOrAddSeries (controlText, mediaType);
            // Series.GetOrAddSeries uses the caller's media type. -1 nulls OriginalSeriesID.
            if (seriesID != -1)
                SetFieldValue ("OriginalSeriesID", seriesID);
            else
                SetFieldValueToNull ("OriginalSeriesID");
        }

        //------------------------------------------------------------
        /// <summary>
        /// Updates the Currency object for this item, adding a new object if needed.
        /// </summary>
        /// <param name="controlText">The text that is in the Currency <code>MoreComboBox</code>.</param>
        /// <param name="mediaType">A <code>Media</code> object that represents the media type to filter results with.</param>
        public void UpdatePurchaseCurrency (string controlText, Media mediaType) {
            // PurchaseCurrencyID is left alone by blank text or an existing currency.
            int codeID;

            // If the value hasn't changed and we already have an ID value, no nothing.
            if (GetFieldAsInt ("PurchaseCurrencyID") == -1 && controlText.Trim () == string.Empty)
                return;
            // See if something has actually changed in the display.
            if (controlText.Trim () != string.Empty) {
                // Matching uses the purchase currency list's Description column.
                if (listOfPurchaseCurrencies.FindRow ("Description", controlText.Trim ()) != -1)
                    return;
            }
            else
                return;
            // See if it exists, and if not, create a new code for this text.
            codeID = Code.GetOrAddCode (Code.CodeTypes.Currency, controlText, mediaTypeOfAll);
            // New currencies go under mediaTypeOfAll. -1 stores null.
            if (codeID != -1)
                SetFieldValue ("PurchaseCurrencyID", codeID);
            else
                SetFieldValueToNull ("PurchaseCurrencyID");
        }

        //------------------------------------------------------------
        /// <summary>
        /// Updates the cover price currency object for this item, adding a new object if needed.
        /// </summary>
        /// <param name="controlText">The text that is in the cover price currency <code>MoreComboBox</code>.</param>
        /// <param name="mediaType">A <code>Media</code> object that represents the media type to filter results with.</param>
        public void UpdateCoverPriceCurrency (string controlText, Media mediaType) {
            // CoverPriceCurrencyID uses its own currency list but the same guards.
            int codeID;

            // If the value hasn't changed and we already have an ID value, no nothing.
            if (GetFieldAsInt ("CoverPriceCurrencyID") == -1 && controlText.Trim () == string.Empty)
                return;
            // See if something has actually changed in the display.
            if (controlText.Trim () != string.Empty) {
                // A currency already in the cover price list returns here.
                if (listOfCoverPriceCurrencies.FindRow ("Description", controlText.Trim ()) != -1)
                    return;
            }
            else
                return;
            // See if it exists, and if not, create a new code for this text.
            codeID = Code.GetOrAddCode (Code.CodeTypes.Currency, controlText, mediaTypeOfAll);
            // New currencies use mediaTypeOfAll. A -1 result nulls the field.
            if (codeID != -1)
                SetFieldValue ("CoverPriceCurrencyID", codeID);
            else
                SetFieldValueToNull ("CoverPriceCurrencyID");
        }

        //------------------------------------------------------------
        /// <summary>
        /// Updates the purchase vendor object for this item, adding a new object if needed.
        /// </summary>
        /// <param name="controlText">The text that is in the purchase vendor <code>MoreComboBox</code>.</param>
        /// <param name="mediaType">A <code>Media</code> object that represents the media type to filter results with.</param>
        public void UpdatePurchaseVendor (string controlText, Media mediaType) {
            // PurchaseVendorID changes only for non-blank text that names no loaded vendor.
            int codeID;

            // If the value hasn't changed and we already have an ID value, no nothing.
            if (GetFieldAsInt ("PurchaseVendorID") == -1 && controlText.Trim () == string.Empty)
                return;
            // See if something has actually changed in the display.
            if (controlText.Trim () != string.Empty) {
                // A known vendor Description returns without a write.
                if (listOfPurchaseVendors.FindRow ("Description", controlText.Trim ()) != -1)
                    return;
            }
            else
                return;
            // See if it exists, and if not, create a new vendor ID for this text.
            codeID = Code.GetOrAddCode (Code.CodeTypes.Vendor, controlText, mediaTypeOfAll);
            // New vendors are added under mediaTypeOfAll. -1 clears the field.
            if (codeID != -1)
                SetFieldValue ("PurchaseVendorID", codeID);
            else
                SetFieldValueToNull ("PurchaseVendorID");
        }

        //------------------------------------------------------------
        /// <summary>
        /// Updates the Appraiser object for this item, adding a new object if needed.
        /// </summary>
        /// <param name="controlText">The text that is in the Appraiser <code>MoreComboBox</code>.</param>
        /// <param name="mediaType">A <code>Media</code> object that represents the media type to filter results with.</param>
        public void UpdateAppraiser (string controlText, Media mediaType) {
            // AppraiserID follows the usual guards against its movie-type list.
            int codeID;

            // If the value hasn't changed and we already have an ID value, no nothing.
            if (GetFieldAsInt ("AppraiserID") == -1 && controlText.Trim () == string.Empty)
                return;
            // See if something has actually changed in the display.
            if (controlText.Trim () != string.Empty) {
                // A loaded appraiser Description returns here.
                if (listOfAppraisers.FindRow ("Description", controlText.Trim ()) != -1)
                    return;
            }
            else
                return;
            // See if it exists, and if not, create a new code for this text.
            codeID = Code.GetOrAddCode (Code.CodeTypes.Appraiser, controlText, mediaTypeOfAll);
            // New appraisers are created under mediaTypeOfAll, not the movie type the list was
            // loaded with. -1 stores null.
            if (codeID != -1)
                SetFieldValue ("AppraiserID", codeID);
            else
                SetFieldValueToNull ("AppraiserID");
        }

        //------------------------------------------------------------
        /// <summary>
        /// Updates the Insurer object for this item, adding a new object if needed.
        /// </summary>
        /// <param name="controlText">The text that is in the Insurer <code>MoreComboBox</code>.</param>
        /// <param name="mediaType">A <code>Media</code> object that represents the media type to filter results with.</param>
        public void UpdateInsurer (string controlText, Media mediaType) {
            // InsurerID follows the same pattern as AppraiserID.
            int codeID;

            // If the value hasn't changed and we already have an ID value, no nothing.
            if (GetFieldAsInt ("InsurerID") == -1 && controlText.Trim () == string.Empty)
                return;
            // See if something has actually changed in the display.
            if (controlText.Trim () != string.Empty) {
                // A loaded insurer Description returns without a change.
                if (listOfInsurers.FindRow ("Description", controlText.Trim ()) != -1)
                    return;
            }
            else
                return;
            // See if it exists, and if not, create a new code for this text.
            codeID = Code.GetOrAddCode (Code.CodeTypes.Insurer, controlText, mediaTypeOfAll);
            // New insurers go under mediaTypeOfAll. -1 nulls InsurerID.
            if (codeID != -1)
                SetFieldValue ("InsurerID", codeID);
            else
                SetFieldValueToNull ("InsurerID");
        }

        //------------------------------------------------------------
        /// <summary>
        /// Updates the Condition object for this item, adding a new object if needed.
        /// </summary>
        /// <param name="controlText">The text that is in the Condition <code>MoreComboBox</code>.</param>
        /// <param name="mediaType">A <code>Media</code> object that represents the media type to filter results with.</param>
        public void UpdateCondition (string controlText, Media mediaType) {
            // ConditionID changes only for new, non-blank condition text.
            int codeID;

            // If the value hasn't changed and we already have an ID value, no nothing.
            if (GetFieldAsInt ("ConditionID") == -1 && controlText.Trim () == string.Empty)
                return;
            // See if something has actually changed in the display.
            if (controlText.Trim () != string.Empty) {
                // An existing condition Description returns here.
                if (listOfConditions.FindRow ("Description", controlText.Trim ()) != -1)
                    return;
            }
            else
                return;
            // See if it exists, and if not, create a new code for this text.
            codeID = Code.GetOrAddCode (Code.CodeTypes.Condition, controlText, mediaType);
            // New conditions use the caller's media type. -1 clears ConditionID.
            if (codeID != -1)
                SetFieldValue ("ConditionID", codeID);
            else
                SetFieldValueToNull ("ConditionID");
        }

        //------------------------------------------------------------
        /// <summary>
        /// Updates the cover Condition object for this item, adding a new object if needed.
        /// </summary>
        /// <param name="controlText">The text that is in the cover condition <code>MoreComboBox</code>.</param>
        /// <param name="mediaType">A <code>Media</code> object that represents the media type to filter results with.</param>
        public void UpdateCoverCondition (string controlText, Media mediaType) {
            // CoverConditionID is checked against its own cover condition list.
            int codeID;

            // If the value hasn't changed and we already have an ID value, no nothing.
            if (GetFieldAsInt ("CoverConditionID") == -1 && controlText.Trim () == string.Empty)
                return;
            // See if something has actually changed in the display.
            if (controlText.Trim () != string.Empty) {
                // A known cover condition returns without a write.
                if (listOfCoverConditions.FindRow ("Description", controlText.Trim ()) != -1)
                    return;
            }
            else
                return;
            // See if it exists, and if not, create a new code for this text.
            codeID = Code.GetOrAddCode (Code.CodeTypes.CoverCondition, controlText, mediaType);
            // A CoverCondition code is added under the caller's media type. -1 becomes null.
            if (codeID != -1)
                SetFieldValue ("CoverConditionID", codeID);
            else
                SetFieldValueToNull ("CoverConditionID");
        }

        //------------------------------------------------------------
        /// <summary>
        /// Updates the Storage object for this item, adding a new object if needed.
        /// </summary>
        /// <param name="controlText">The text that is in the Storage <code>MoreComboBox</code>.</param>
        /// <param name="mediaType">A <code>Media</code> object that represents the media type to filter results with.</param>
        public void UpdateStorage (string controlText, Media mediaType) {
            // StorageID is left unchanged by blank text or a known storage.
            int codeID;

            // If the value hasn't changed and we already have an ID value, no nothing.
            if (GetFieldAsInt ("StorageID") == -1 && controlText.Trim () == string.Empty)
                return;
            // See if something has actually changed in the display.
            if (controlText.Trim () != string.Empty) {
                // A matching storage Description returns here.
                if (listOfStorages.FindRow ("Description", controlText.Trim ()) != -1)
                    return;
            }
            else
                return;
            // See if it exists, and if not, create a new code for this text.
            codeID = Code.GetOrAddCode (Code.CodeTypes.Storage, controlText, mediaType);
            // New storages use the caller's media type. -1 nulls StorageID.
            if (codeID != -1)
                SetFieldValue ("StorageID", codeID);
            else
                SetFieldValueToNull ("StorageID");
        }

        //------------------------------------------------------------
        /// <summary>
        /// Updates the location object for this item, adding a new object if needed.
        /// </summary>
        /// <param name="controlText">The text that is in the location <code>MoreComboBox</code>.</param>
        /// <param name="mediaType">A <code>Media</code> object that represents the media type to filter results with.</param>
        public void UpdateLocation (string controlText, Media mediaType) {
            // LocationID changes only for non-blank text that is not already a location.
            int codeID;

            // If the value hasn't changed and we already have an ID value, no nothing.
            if (GetFieldAsInt ("LocationID") == -1 && controlText.Trim () == string.Empty)
                return;
            // See if something has actually changed in the display.
            if (controlText.Trim () != string.Empty) {
                // Matching is against the all-media location list.
                if (listOfLocations.FindRow ("Description", controlText.Trim ()) != -1)
                    return;
            }
            else
                return;
            // See if it exists, and if not, create a new location ID for this text.
            codeID = Code.GetOrAddCode (Code.CodeTypes.Location, controlText, mediaTypeOfAll);
            // New locations go under mediaTypeOfAll. -1 stores null in LocationID.
            if (codeID != -1)
                SetFieldValue ("LocationID", codeID);
            else
                SetFieldValueToNull ("LocationID");
        }
        //------------------------------------------------------------
        /// <summary>
        /// Updates the user pick 1 object for this item, adding a new object if needed.
        /// </summary>
        /// <param name="controlText">The text that is in the UserPick1 <code>MoreComboBox</code>.</param>
        /// <param name="mediaType">A <code>Media</code> object that represents the media type to filter results with.</param>
        public void UpdateUserPick1 (string controlText, Media mediaType) {
            // UserPick1ID follows the same guards as the other lookups.
            int codeID;

            // If the value hasn't changed and we already have an ID value, no nothing.
            if (GetFieldAsInt ("UserPick1ID") == -1 && controlText.Trim () == string.Empty)
                return;
            // See if something has actually changed in the display.
            if (controlText.Trim () != string.Empty) {
                // Reached through the property, which returns the same list field.
                if (ListOfUserPick1.FindRow ("Description", controlText.Trim ()) != -1)
                    return;
            }
            else
                return;
            // See if it exists, and if not, create a new code for this text.
            codeID = Code.GetOrAddCode (Code.CodeTypes.User1, controlText, mediaType);
            // A User1 code is added under the caller's media type. -1 clears UserPick1ID.
            if (codeID != -1)
                SetFieldValue ("UserPick1ID", codeID);
            else
                SetFieldValueToNull ("UserPick1ID");
        }

        //------------------------------------------------------------
        /// <summary>
        /// Updates the user pick 2 object for this item, adding a new object if needed.
        /// </summary>
        /// <param name="controlText">The text that is in the UserPick2 <code>MoreComboBox</code>.</param>
        /// <param name="mediaType">A <code>Media</code> object that represents the media type to filter results with.</param>
        public void UpdateUserPick2 (string controlText, Media mediaType) {
            // UserPick2ID is untouched by blank text or an existing pick.
            int codeID;

            // If the value hasn't changed and we already have an ID value, no nothing.
            if (GetFieldAsInt ("UserPick2ID") == -1 && controlText.Trim () == string.Empty)
                return;
            // See if something has actually changed in the display.
            if (controlText.Trim () != string.Empty) {
                if (ListOfUserPick2.FindRow ("Description", controlText.Trim ()) != -1)
                    return;
            }
            else
                return;
            // See if it exists, and if not, create a new code for this text.
            codeID = Code.GetOrAddCode (Code.CodeTypes.User2, controlText, mediaType);
            // A User2 code is added under the caller's media type. -1 stores null.
            if (codeID != -1)
                SetFieldValue ("UserPick2ID", codeID);
            else
                SetFieldValueToNull ("UserPick2ID");
        }

        //------------------------------------------------------------
        /// <summary>
        /// Updates the user pick 3 object for this item, adding a new object if needed.
        /// </summary>
        /// <param name="controlText">The text that is in the UserPick3 <code>MoreComboBox</code>.</param>
        /// <param name="mediaType">A <code>Media</code> object that represents the media type to filter results with.</param>
        public void UpdateUserPick3 (string controlText, Media mediaType) {
            // UserPick3ID is untouched by blank text or an existing pick.
            int codeID;

            // If the value hasn't changed and we already have an ID value, no nothing.
            if (GetFieldAsInt ("UserPick3ID") == -1 && controlText.Trim () == string.Empty)
                return;
            // See if something has actually changed in the display.
            if (controlText.Trim () != string.Empty) {
                if (ListOfUserPick3.FindRow ("Description", controlText.Trim ()) != -1)
                    return;
            }
            else
                return;
            // See if it exists, and if not, create a new code for this text.
            codeID = Code.GetOrAddCode (Code.CodeTypes.User3, controlText, mediaType);
            // A User3 code is added under the caller's media type. -1 stores null.
            if (codeID != -1)
                SetFieldValue ("UserPick3ID", codeID);
            else
                SetFieldValueToNull ("UserPick3ID");
        }

        //------------------------------------------------------------
        /// <summary>
        /// Updates the user pick 4 object for this item, adding a new object if needed.
        /// </summary>
        /// <param name="controlText">The text that is in the UserPick4 <code>MoreComboBox</code>.</param>
        /// <param name="mediaType">A <code>Media</code> object that represents the media type to filter results with.</param>
        public void UpdateUserPick4 (string controlText, Media mediaType) {
            // UserPick4ID is untouched by blank text or an existing pick.
            int codeID;

            // If the value hasn't changed and we already have an ID value, no nothing.
            if (GetFieldAsInt ("UserPick4ID") == -1 && controlText.Trim () == string.Empty)
                return;
            // See if something has actually changed in the display.
            if (controlText.Trim () != string.Empty) {
                if (ListOfUserPick4.FindRow ("Description", controlText.Trim ()) != -1)
                    return;
            }
            else
                return;
            // See if it exists, and if not, create a new code for this text.
            codeID = Code.GetOrAddCode (Code.CodeTypes.User4, controlText, mediaType);
            // A User4 code is added under the caller's media type. -1 stores null.
            if (codeID != -1)
                SetFieldValue ("UserPick4ID", codeID);
            else
                SetFieldValueToNull ("UserPick4ID");
        }

        //------------------------------------------------------------
        /// <summary>
        /// Updates the user pick 5 object for this item, adding a new object if needed.
        /// </summary>
        /// <param name="controlText">The text that is in the UserPick5 <code>MoreComboBox</code>.</param>
        /// <param name="mediaType">A <code>Media</code> object that represents the media type to filter results with.</param>
        public void UpdateUserPick5 (string controlText, Media mediaType) {
            // UserPick5ID is untouched by blank text or an existing pick.
            int codeID;

            // If the value hasn't changed and we already have an ID value, no nothing.
            if (GetFieldAsInt ("UserPick5ID") == -1 && controlText.Trim () == string.Empty)
                return;
            // See if something has actually changed in the display.
            if (controlText.Trim () != string.Empty) {
                if (ListOfUserPick5.FindRow ("Description", controlText.Trim ()) != -1)
                    return;
            }
            else
                return;
            // See if it exists, and if not, create a new code for this text.
            codeID = Code.GetOrAddCode (Code.CodeTypes.User5, controlText, mediaType);
            // A User5 code is added under the caller's media type. -1 stores null.
            if (codeID != -1)
                SetFieldValue ("UserPick5ID", codeID);
            else
                SetFieldValueToNull ("UserPick5ID");
        }

        /// <summary>
        /// Checks if the destination object contains valid data and allows proper
        /// storage of the values.
        /// </summary>
        /// <param name="errorList">An ArrayList of error string to append to.</param>
        /// <param name="databaseFieldList">A DatabaseFieldList list object to use.</param>
        /// <returns>True or false if the data is valid.</returns>
        public bool Validate (ref StringList errorList, DatabaseFieldList databaseFieldList) {
            // Runs the custom rules for the MOVIE type first, then the built-in checks. Built-in
            // failures are all collected in errorList rather than stopping at the first.
            DatabaseField databaseField;

            // The caller's list is cleared on every call, so it holds only this run's messages.
            errorList.Clear ();
            bool isDataValid = true;
            // If the custom rules fail, the method returns at once: built-in messages are not
            // added and isValidated keeps its previous value.
            isDataValid = ValidateCustomRules (ref errorList, databaseFieldList, "MOVIE");
            if (!isDataValid)
                return isDataValid;
            // Title is the only required field. A title made only of spaces fails because it is
            // trimmed first.
            if (GetFieldAsString ("Title").Trim ().Length == 0) {
                errorList.Add ("Title: Field cannot be blank.");
                isDataValid = false;
            }
            // A user number is checked only when its text is non-blank, and then the value from
            // GetFieldAsInt must pass Helper.IsValidInt. Blank user numbers are allowed.
            if (GetFieldAsString ("UserNumber1").Trim ().Length > 0 && !Helper.IsValidInt (GetFieldAsInt (
                "UserNumber1"))) {
                // The message uses the field's CustomName from DatabaseField instead of the column
                // name.
                databaseField = new DatabaseField ("UserNumber1");
                errorList.Add (databaseField.CustomName + ": Field must have a valid value.");
                isDataValid = false;
            }
            if (GetFieldAsString ("UserNumber2").Trim ().Length > 0 && !Helper.IsValidInt (GetFieldAsInt (
                "UserNumber2"))) {
                databaseField = new DatabaseField ("UserNumber2");
                errorList.Add (databaseField.CustomName + ": Field must have a valid value.");
                isDataValid = false;
            }
            if (GetFieldAsString ("UserNumber3").Trim ().Length > 0 && !Helper.IsValidInt (GetFieldAsInt (
                "UserNumber3"))) {
                databaseField = new DatabaseField ("UserNumber3");
                errorList.Add (databaseField.CustomName + ": Field must have a valid value.");
                isDataValid = false;
            }
            if (GetFieldAsString ("UserNumber4").Trim ().Length > 0 && !Helper.IsValidInt (GetFieldAsInt (
                "UserNumber4"))) {
                databaseField = new DatabaseField ("UserNumber4");
                errorList.Add (databaseField.CustomName + ": Field must have a valid value.");
                isDataValid = false;
            }
            if (GetFieldAsString ("UserNumber5").Trim ().Length > 0 && !Helper.IsValidInt (GetFieldAsInt (
                "UserNumber5"))) {
                databaseField = new DatabaseField ("UserNumber5");
                errorList.Add (databaseField.CustomName + ": Field must have a valid value.");
                isDataValid = false;
            }
            // isValidated records the outcome of the last run that got past the custom rules.
            isValidated = isDataValid;
            return isDataValid;
        }

        public bool HasItemDataChanged () {
            // True when the row reports changes through HasChanges or any link list that Save
            // writes is modified. Usage history and loans are not tested. Save itself tests
            // IsModified rather than HasChanges.
            if (HasChanges () || listOfAudioTracks.IsModified ||
                listOfLinkedArtists.IsModified || listOfLinkedCategories.IsModified ||
                listOfSubTitleLanguages.IsModified || listOfSubItems.IsModified ||
                listOfContentItems.IsModified || listOfLinkedCharacters.IsModified ||
                listOfAwards.IsModified || listOfReviews.IsModified || listOfCopies.IsModified ||
                listOfLinkedDocuments.IsModified || listOfLinkedExtraItems.IsModified)
                return true;
            else
                return false;
        }

        //------------------------------------------------------------
        /// <summary>
        /// Performs the saving of an object and database management if needed.
        /// The method first determines that the object is indeed dirty before
        /// committing any actual work.
        /// </summary>
        /// <param name="errorList">An string list of errors to fill.</param>
        /// <returns>True or false on the outcome of the save.</returns>
        public override bool Save (ref StringList errorList) {
            // Returns true without touching the database when nothing is modified. Otherwise it
            // writes modified lists into fields, normalizes title and barcode, sends every field
            // to MovieItem_UpdateByID, and clears all flags when that update succeeds.
            DataObject dataObject;

            // Only commit changes if we have changes.
            if (!(IsModified || listOfAudioTracks.IsModified ||
                listOfLinkedArtists.IsModified || listOfLinkedCategories.IsModified ||
                listOfSubTitleLanguages.IsModified || listOfSubItems.IsModified ||
                listOfContentItems.IsModified || listOfLinkedCharacters.IsModified ||
                listOfAwards.IsModified || listOfReviews.IsModified || listOfCopies.IsModified ||
                listOfLinkedDocuments.IsModified || listOfLinkedExtraItems.IsModified))
                return true;

            // Each modified link list is flattened into its text field before the parameters are
            // read, so the procedure gets the current list contents. An unmodified list leaves its
            // field as loaded.
            if (listOfAudioTracks.IsModified)
                SetFieldValue ("AudioTracks", listOfAudioTracks.ToString ());
            if (listOfLinkedArtists.IsModified)
                SetFieldValue ("Artists", listOfLinkedArtists.ToString ());
            if (listOfLinkedCategories.IsModified)
                SetFieldValue ("Categories", listOfLinkedCategories.ToString ());
            if (listOfSubItems.IsModified)
                SetFieldValue ("SubItems", listOfSubItems.ToString ());
            // Subtitle languages go into the SubTitles field, which is also sent as @SubTitles.
            if (listOfSubTitleLanguages.IsModified)
                SetFieldValue("SubTitles", listOfSubTitleLanguages.ToString());
            if (listOfContentItems.IsModified)
                SetFieldValue ("Contents", listOfContentItems.ToString ());
            if (listOfLinkedCharacters.IsModified)
                SetFieldValue ("Characters", listOfLinkedCharacters.ToString ());
            if (listOfAwards.IsModified)
                SetFieldValue ("Awards", listOfAwards.ToString ());
            // Review links go into OtherReviews, which is a separate field from Review.
            if (listOfReviews.IsModified)
                SetFieldValue ("OtherReviews", listOfReviews.ToString ());
            if (listOfLinkedDocuments.IsModified)
                SetFieldValue ("Documents", listOfLinkedDocuments.ToString ());
            if (listOfLinkedExtraItems.IsModified)
                SetFieldValue ("Extras", listOfLinkedExtraItems.ToString ());
            // Copies stores the number of copy rows, not a list text; for example, three copies
            // store 3.
            if (listOfCopies.IsModified)
                SetFieldValue ("Copies", listOfCopies.Count);

            dataObject = new DataObject ();
            try {
                // The database DataObject collects one parameter per field and is disposed in
                // finally.
                dataObject.AddParameter ("@ID", ID);
                // The current user's ID and the local time are recorded as last editor and time of
                // change.
                dataObject.AddParameter ("@LastEditedByUserID", Security.User.GetFieldAsInt ("ID"));
                dataObject.AddParameter ("@DateOfLastChange", DateTime.Now);
                // With the shift-word setting on, Title and SubTitle are rewritten in the object
                // itself, not just in the parameters, so later reads of those fields see the
                // changed text.
                if (Setting.Global.UseShiftWordsForTitle)
                {
                    SetFieldValue("Title", Helper.ShiftWordForTitle(GetFieldAsString("Title")));
                    SetFieldValue("SubTitle", Helper.ShiftWordForTitle(GetFieldAsString("SubTitle")));
                }
                // Capitalization runs after word shifting and applies only to Title.
                if (Setting.Global.UseCapitalsForTitle)
                    SetFieldValue ("Title", Helper.GetCaseForString (GetFieldAsString ("Title")));
                dataObject.AddParameter ("@Title", GetField ("Title"));
                dataObject.AddParameter ("@SubTitle", GetField ("SubTitle"));
                dataObject.AddParameter ("@Code", GetField ("Code"));
                dataObject.AddParameter ("@StatusID", GetField ("StatusID"));
                dataObject.AddParameter ("@ASIN", GetField ("ASIN"));
                // If CueCatDecoder.IsCueCat recognizes the stored barcode, the field is replaced
                // by the decoded value before it is sent, so the object keeps the decoded form
                // too.
                string barcode = GetFieldAsString ("Barcode");
                if (CueCatDecoder.IsCueCat (barcode))
                    SetFieldValue("Barcode", CueCatDecoder.Decode(barcode));
                dataObject.AddParameter ("@Barcode", GetField ("Barcode"));
                dataObject.AddParameter ("@CatalogNo", GetField ("CatalogNo"));
                dataObject.AddParameter ("@IMDbID", GetField ("IMDbID"));
                dataObject.AddParameter ("@DiscNo", GetField ("DiscNo"));
                dataObject.AddParameter ("@LCCN", GetField ("LCCN"));
                dataObject.AddParameter ("@SeriesID", GetField ("SeriesID"));
                dataObject.AddParameter ("@Summary", GetField ("Summary"));
                dataObject.AddParameter ("@Keywords", GetField ("Keywords"));
                dataObject.AddParameter ("@Artists", GetField ("Artists"));
                dataObject.AddParameter ("@Categories", GetField ("Categories"));
                dataObject.AddParameter ("@Dewey", GetField ("Dewey"));
                dataObject.AddParameter ("@LCC", GetField ("LCC"));
                dataObject.AddParameter ("@FormatID", GetField ("FormatID"));
                dataObject.AddParameter ("@VideoStandardID", GetField ("VideoStandardID"));
                dataObject.AddParameter ("@VideoColorFormatID", GetField ("VideoColorFormatID"));
                dataObject.AddParameter ("@VideoAspectRatioID", GetField ("VideoAspectRatioID"));
                dataObject.AddParameter ("@DiscLayerFormatID", GetField ("DiscLayerFormatID"));
                dataObject.AddParameter ("@Height", GetField ("Height"));
                dataObject.AddParameter ("@Width", GetField ("Width"));
                dataObject.AddParameter ("@Depth", GetField ("Depth"));
                // Dimensions is computed at save time from the integer height, width and depth, so
                // the object's own Dimensions field is not what is sent.
                dataObject.AddParameter ("@Dimensions", CalculateItemDimensions (GetFieldAsInt ("Height"), 
                    GetFieldAsInt ("Width"), GetFieldAsInt ("Depth")));
                dataObject.AddParameter ("@AudioTracks", GetField ("AudioTracks"));
                dataObject.AddParameter ("@IsDirectorsCut", GetField ("IsDirectorsCut"));
                dataObject.AddParameter ("@IsSpecialEdition", GetField ("IsSpecialEdition"));
                dataObject.AddParameter ("@IsCollectable", GetField ("IsCollectable"));
                dataObject.AddParameter ("@IsAutographed", GetField ("IsAutographed"));
                dataObject.AddParameter ("@IsElectronic", GetField ("IsElectronic"));
                dataObject.AddParameter ("@NameOfElectronicFile", GetField ("NameOfElectronicFile"));
                dataObject.AddParameter ("@FileFormatID", GetField ("FileFormatID"));
                dataObject.AddParameter ("@RunningTime", GetField ("RunningTime"));
                dataObject.AddParameter ("@CaseTypeID", GetField ("CaseTypeID"));
                dataObject.AddParameter ("@NoOfFiles", GetField ("NoOfFiles"));
                dataObject.AddParameter ("@PublisherID", GetField ("PublisherID"));
                dataObject.AddParameter ("@DateOfPublication", GetField ("DateOfPublication"));
                dataObject.AddParameter ("@DateOfCopyright", GetField ("DateOfCopyright"));
                dataObject.AddParameter ("@CountryOfPublicationID", GetField ("CountryOfPublicationID"));
                dataObject.AddParameter ("@RegionID", GetField ("RegionID"));
                dataObject.AddParameter ("@LanguageID", GetField ("LanguageID"));
                dataObject.AddParameter ("@SubTitles", GetField ("SubTitles"));
                dataObject.AddParameter ("@AgeRatingID", GetField ("AgeRatingID"));
                dataObject.AddParameter ("@OriginalTitle", GetField ("OriginalTitle"));
                dataObject.AddParameter ("@OriginalSubTitle", GetField ("OriginalSubTitle"));
                dataObject.AddParameter ("@OriginalPublisherID", GetField ("OriginalPublisherID"));
                dataObject.AddParameter ("@OriginalDateOfPublication", GetField ("OriginalDateOfPublication"));
                dataObject.AddParameter ("@OriginalDateOfCopyright", GetField ("OriginalDateOfCopyright"));
                dataObject.AddParameter ("@OriginalCountryOfPublicationID", 
                    GetField ("OriginalCountryOfPublicationID"));
                dataObject.AddParameter ("@OriginalLanguageID", GetField ("OriginalLanguageID"));
                dataObject.AddParameter ("@OriginalSeriesID", GetField ("OriginalSeriesID"));
                dataObject.AddParameter ("@DateOfPurchase", GetField ("DateOfPurchase"));
                dataObject.AddParameter ("@PurchaseCurrencyID", GetField ("PurchaseCurrencyID"));
                dataObject.AddParameter ("@CostOfPurchase", GetField ("CostOfPurchase"));
                dataObject.AddParameter ("@CoverPriceCurrencyID", GetField ("CoverPriceCurrencyID"));
                dataObject.AddParameter ("@CurrentValue", GetField ("CurrentValue"));
                dataObject.AddParameter ("@PurchaseVendorID", GetField ("PurchaseVendorID"));
                dataObject.AddParameter ("@AppraiserID", GetField ("AppraiserID"));
                dataObject.AddParameter ("@InsurerID", GetField ("InsurerID"));
                dataObject.AddParameter ("@IsForSale", GetField ("IsForSale"));
                dataObject.AddParameter ("@DateOfSale", GetField ("DateOfSale"));
                dataObject.AddParameter ("@CoverPrice", GetField ("CoverPrice"));
                dataObject.AddParameter ("@SellingPrice", GetField ("SellingPrice"));
                dataObject.AddParameter ("@ConditionID", GetField ("ConditionID"));
                dataObject.AddParameter ("@CoverConditionID", GetField ("CoverConditionID"));
                dataObject.AddParameter ("@StorageID", GetField ("StorageID"));
                dataObject.AddParameter ("@SubItems", GetField ("SubItems"));
                dataObject.AddParameter ("@Contents", GetField ("Contents"));
                dataObject.AddParameter ("@Characters", GetField ("Characters"));
                dataObject.AddParameter ("@Rating", GetField ("Rating"));
                dataObject.AddParameter ("@IsRead", GetField ("IsRead"));
                dataObject.AddParameter ("@WatchedTo", GetField ("WatchedTo"));
                dataObject.AddParameter ("@DateLastRead", GetField ("DateLastRead"));
                dataObject.AddParameter ("@IMDbRating", GetField ("IMDbRating"));
                dataObject.AddParameter ("@Awards", GetField ("Awards"));
                dataObject.AddParameter ("@Review", GetField ("Review"));
                dataObject.AddParameter ("@OtherReviews", GetField ("OtherReviews"));
                dataObject.AddParameter ("@CollectionID", GetField ("CollectionID"));
                dataObject.AddParameter ("@LocationID", GetField ("LocationID"));
                dataObject.AddParameter ("@Copies", GetField ("Copies"));
                dataObject.AddParameter ("@LoanSchemeID", GetField ("LoanSchemeID"));
                dataObject.AddParameter ("@IsTemplate", GetField ("IsTemplate"));
                dataObject.AddParameter ("@Loans", GetField ("Loans"));
                dataObject.AddParameter ("@Documents", GetField ("Documents"));
                dataObject.AddParameter ("@Extras", GetField ("Extras"));
                dataObject.AddParameter ("@Notes", GetField ("Notes"));
                dataObject.AddParameter ("@UserNumber1", GetField ("UserNumber1"));
                dataObject.AddParameter ("@UserNumber2", GetField ("UserNumber2"));
                dataObject.AddParameter ("@UserNumber3", GetField ("UserNumber3"));
                dataObject.AddParameter ("@UserNumber4", GetField ("UserNumber4"));
                dataObject.AddParameter ("@UserNumber5", GetField ("UserNumber5"));
                dataObject.AddParameter ("@UserText1", GetField ("UserText1"));
                dataObject.AddParameter ("@UserText2", GetField ("UserText2"));
                dataObject.AddParameter ("@UserText3", GetField ("UserText3"));
                dataObject.AddParameter ("@UserText4", GetField ("UserText4"));
                dataObject.AddParameter ("@UserText5", GetField ("UserText5"));
                dataObject.AddParameter ("@UserDate1", GetField ("UserDate1"));
                dataObject.AddParameter ("@UserDate2", GetField ("UserDate2"));
                dataObject.AddParameter ("@UserDate3", GetField ("UserDate3"));
                dataObject.AddParameter ("@UserDate4", GetField ("UserDate4"));
                dataObject.AddParameter ("@UserDate5", GetField ("UserDate5"));
                dataObject.AddParameter ("@UserPick1ID", GetField ("UserPick1ID"));
                dataObject.AddParameter ("@UserPick2ID", GetField ("UserPick2ID"));
                dataObject.AddParameter ("@UserPick3ID", GetField ("UserPick3ID"));
                dataObject.AddParameter ("@UserPick4ID", GetField ("UserPick4ID"));
                dataObject.AddParameter ("@UserPick5ID", GetField ("UserPick5ID"));
                dataObject.AddParameter ("@UserCheck1", GetField ("UserCheck1"));
                dataObject.AddParameter ("@UserCheck2", GetField ("UserCheck2"));
                dataObject.AddParameter ("@UserCheck3", GetField ("UserCheck3"));
                dataObject.AddParameter ("@UserCheck4", GetField ("UserCheck4"));
                dataObject.AddParameter ("@UserCheck5", GetField ("UserCheck5"));
                dataObject.AddParameter ("@UserNotes1", GetField ("UserNotes1"));
                dataObject.AddParameter ("@UserNotes2", GetField ("UserNotes2"));
                dataObject.AddParameter ("@UserNotes3", GetField ("UserNotes3"));
                dataObject.AddParameter ("@UserNotes4", GetField ("UserNotes4"));
                dataObject.AddParameter ("@UserNotes5", GetField ("UserNotes5"));
                // ToHTML runs after the title and barcode were normalized, so the stored HTML
                // matches the saved values. It also opens the template and may read reservations.
                dataObject.AddParameter ("HTML", ToHTML ());
                dataObject.AddParameter ("@LVKey", GetField ("LVKey"));
                dataObject.AddParameter ("@LVURL", GetField ("LVURL"));
                // Returns the procedure's result. The DataObject is disposed in finally whether
                // Execute returns or throws. Modified flags are cleared only after a successful
                // update.
                bool result = dataObject.Execute ("MovieItem_UpdateByID");
                if (result) {
                    IsModified = false;
                    listOfAudioTracks.IsModified = false;
                    listOfLinkedArtists.IsModified = false;
                    listOfLinkedCategories.IsModified = false;
                    listOfSubTitleLanguages.IsModified = false;
                    listOfSubItems.IsModified = false;
                    listOfContentItems.IsModified = false;
                    listOfLinkedCharacters.IsModified = false;
                    listOfAwards.IsModified = false;
                    listOfReviews.IsModified = false;
                    listOfCopies.IsModified = false;
                    listOfLinkedDocuments.IsModified = false;
                    listOfLinkedExtraItems.IsModified = false;
                }
                return result;
            }
            finally {
                dataObject.Dispose ();
            }
        }

        /// <summary>
        /// Returns an HTML representation of this item.
        /// </summary>
        /// <returns>A string with the HTML.</returns>
        public override string ToHTML () {
            // The layout comes from the default movie template. When there is none, templateID is
            // -1 and the builder stays empty, so the replacements below work on an empty layout.
            Media mediaTypeOfMovie = new Media ("MOVIE");
            int templateID = TemplateList.GetDefaultTemplateForMediaType (mediaTypeOfMovie);
            StringBuilder stringBuilder = new StringBuilder ();
            if (templateID != -1) {
                // The template is disposed as soon as its Layout text has been copied into the
                // builder.
                using (Template template = new Template (templateID)) {
                    stringBuilder.Append (template.GetFieldAsString ("Layout"));
                }
            }

            // Each token is replaced with a field value, a lookup value found by ID in a loaded
            // list, a formatted bool, rating, date or time, or text with line breaks converted to
            // HTML.
            HTMLItemPreview previewDocument = new HTMLItemPreview (stringBuilder);
            previewDocument.ReplaceToken ("@TITLE", GetFieldAsString ("Title"));
            previewDocument.ReplaceToken ("@SUBTITLE", GetFieldAsString ("SubTitle"));
            previewDocument.ReplaceToken ("@CODE", GetFieldAsString ("Code"));
            // ReplaceLookupToken takes the list, the stored ID and the column to show. Most codes
            // show Description, while series, publishers, collections and loan schemes show Name.
            previewDocument.ReplaceLookupToken ("@STATUS", listOfStatus, GetFieldAsInt ("StatusID"), "Description");
            previewDocument.ReplaceToken ("@BARCODE", GetFieldAsString ("Barcode"));
            previewDocument.ReplaceToken ("@CATALOG_NO", GetFieldAsString ("CatalogNo"));
            previewDocument.ReplaceToken ("@IMDB_ID", GetFieldAsString ("IMDbID"));
            previewDocument.ReplaceToken ("@DISCNO", GetFieldAsString ("DiscNo"));
            previewDocument.ReplaceLookupToken ("@SERIES", listOfSeries, GetFieldAsInt ("SeriesID"), "Name");
            // Line breaks in Summary become HTML tags. Awards, Review, Notes and the user notes
            // get the same treatment.
            previewDocument.ReplaceToken ("@SUMMARY", Helper.ConvertTextReturnsToHTMLTags 
                (GetFieldAsString ("Summary")));
            previewDocument.ReplaceToken ("@KEYWORDS", GetFieldAsString ("Keywords"));
            // Artists come from the live link list's display string. Categories, audio tracks, sub
            // items and similar lists come from their stored text fields.
            previewDocument.ReplaceToken ("@LIST_OF_ARTISTS", listOfLinkedArtists.ToDisplayString ());
            previewDocument.ReplaceToken ("@LIST_OF_CATEGORIES", GetFieldAsString ("Categories"));
            previewDocument.ReplaceToken ("@LCC", GetFieldAsString ("LCC"));
            previewDocument.ReplaceToken ("@DEWEY", GetFieldAsString ("Dewey"));
            previewDocument.ReplaceLookupToken ("@FORMAT", listOfFormats, GetFieldAsInt ("FormatID"),
                "Description");
            previewDocument.ReplaceLookupToken("@VIDEO_STANDARD", listOfVideoStandards,
                GetFieldAsInt("VideoStandardID"), "Description");
            previewDocument.ReplaceLookupToken("@COLOR", listOfVideoColors,
                GetFieldAsInt("VideoColorFormatID"), "Description");
            previewDocument.ReplaceLookupToken("@ASPECTRATIO", listOfAspectRatios,
                GetFieldAsInt("VideoAspectRatioID"), "Description");
            previewDocument.ReplaceLookupToken ("@DISCLAYERS", listOfDiscLayers,
                GetFieldAsInt ("DiscLayerFormatID"), "Description");
            previewDocument.ReplaceToken ("@DIMENSIONS", GetFieldAsString ("Dimensions"));
            previewDocument.ReplaceToken ("@HEIGHT", GetFieldAsString ("Height"));
            previewDocument.ReplaceToken ("@WIDTH", GetFieldAsString ("Width"));
            previewDocument.ReplaceToken ("@DEPTH", GetFieldAsString ("Depth"));
            previewDocument.ReplaceToken ("@LIST_OF_AUDIOTRACKS", GetFieldAsString ("AudioTracks"));
            previewDocument.ReplaceBoolToken ("@IS_DIRECTORSCUT", GetFieldAsBool ("IsDirectorsCut"));
            previewDocument.ReplaceBoolToken ("@IS_SPECIAL_EDITION", GetFieldAsBool ("IsSpecialEdition"));
            previewDocument.ReplaceBoolToken ("@IS_COLLECTABLE", GetFieldAsBool ("IsCollectable"));
            previewDocument.ReplaceBoolToken ("@IS_AUTOGRAPHED", GetFieldAsBool ("IsAutographed"));
            previewDocument.ReplaceBoolToken ("@IS_ELECTRONIC", GetFieldAsBool ("IsElectronic"));
            previewDocument.ReplaceToken ("@NAME_OF_ELECTRONIC_FILE", GetFieldAsString 
                ("NameOfElectronicFile"));
            // The same electronic file name feeds three tokens: the raw name, a link from
            // Document.CreateHTMLLinkForDocument and an embedded link from
            // Document.EmbedHTMLLinkForDocument.
            previewDocument.ReplaceToken ("@HYPERLINK_TO_ELECTRONIC_FILE", Document.CreateHTMLLinkForDocument(GetFieldAsString
                ("NameOfElectronicFile")));
            previewDocument.ReplaceToken ("@PATH_TO_ELECTRONIC_FILE", Document.EmbedHTMLLinkForDocument(GetFieldAsString
                ("NameOfElectronicFile")));
            previewDocument.ReplaceLookupToken ("@FILE_FORMAT", listOfFileFormats, GetFieldAsInt ("FileFormatID"),
                "Description");
            // RunningTime is stored as an integer and formatted by
            // Helper.GetFormattedTimeFromOrdinal.
            previewDocument.ReplaceToken ("@RUNNING_TIME", Helper.GetFormattedTimeFromOrdinal (
                GetFieldAsInt ("RunningTime")));
            previewDocument.ReplaceLookupToken ("@CASE_TYPE", listOfCaseTypes, GetFieldAsInt ("CaseTypeID"), 
                "Description");
            previewDocument.ReplaceToken ("@NO_OF_FILES", GetFieldAsString ("NoOfFiles"));
            previewDocument.ReplaceLookupToken ("@PUBLISHER", listOfPublishers, GetFieldAsInt ("PublisherID"), 
                "Name");
            previewDocument.ReplaceToken ("@DATE_OF_PUBLICATION", Helper.GetFormattedDateFromOrdinal (
                GetFieldAsInt ("DateOfPublication")));
            previewDocument.ReplaceToken ("@DATE_OF_COPYRIGHT", Helper.GetFormattedDateFromOrdinal (
                GetFieldAsInt ("DateOfCopyright")));
            previewDocument.ReplaceLookupToken ("@COUNTRY_OF_PUBLICATION", listOfPublicationCountries, 
                GetFieldAsInt ("CountryOfPublicationID"), "Description");
            previewDocument.ReplaceLookupToken ("@REGION", listOfRegions, GetFieldAsInt ("RegionID"), 
                "Description");
            previewDocument.ReplaceLookupToken ("@LANGUAGE", listOfLanguages, GetFieldAsInt ("LanguageID"),
                "Description");
            // Subtitle languages use the list's ToString directly, not the stored SubTitles field.
            previewDocument.ReplaceToken("@LIST_OF_SUBTITLE_LANGUAGES", ListOfSubTitleLanguages.ToString());
            previewDocument.ReplaceLookupToken ("@AGERATING", listOfAgeRatings, GetFieldAsInt ("AgeRatingID"), 
                "Description");
            previewDocument.ReplaceToken ("@ORIGINAL_TITLE", GetFieldAsString ("OriginalTitle"));
            previewDocument.ReplaceToken ("@ORIGINAL_SUBTITLE", GetFieldAsString ("OriginalSubTitle"));
            previewDocument.ReplaceLookupToken ("@ORIGINAL_PUBLISHER", listOfOriginalPublishers, 
                GetFieldAsInt ("OriginalPublisherID"), "Name");
            previewDocument.ReplaceToken ("@ORIGINAL_DATE_OF_PUBLICATION", Helper.GetFormattedDateFromOrdinal (
                GetFieldAsInt ("OriginalDateOfPublication")));
            previewDocument.ReplaceToken ("@ORIGINAL_DATE_OF_COPYRIGHT", Helper.GetFormattedDateFromOrdinal (
                GetFieldAsInt ("OriginalDateOfCopyright")));
            previewDocument.ReplaceLookupToken ("@ORIGINAL_COUNTRY_OF_PUBLICATION", listOfOriginalPublicationCountries,
                GetFieldAsInt ("OriginalCountryOfPublicationID"), "Description");
            previewDocument.ReplaceLookupToken ("@ORIGINAL_LANGUAGE", listOfOriginalLanguages, 
                GetFieldAsInt ("OriginalLanguageID"), "Description");
            previewDocument.ReplaceLookupToken ("@ORIGINAL_SERIES", listOfOriginalSeries, 
                GetFieldAsInt ("OriginalSeriesID"), "Name");
            previewDocument.ReplaceToken ("@ORIGINAL_VOLUME", GetFieldAsString ("OriginalVolume"));
            previewDocument.ReplaceToken ("@DATE_OF_PURCHASE", Helper.GetFormattedDateFromOrdinal (
                GetFieldAsInt ("DateOfPurchase")));
            previewDocument.ReplaceLookupToken ("@PURCHASE_CURRENCY", listOfPurchaseCurrencies, 
                GetFieldAsInt ("PurchaseCurrencyID"), "Description");
            previewDocument.ReplaceToken ("@COST_OF_PURCHASE", GetFieldAsString ("CostOfPurchase"));
            previewDocument.ReplaceLookupToken ("@COVER_PRICE_CURRENCY", listOfCoverPriceCurrencies, 
                GetFieldAsInt ("CoverPriceCurrencyID"), "Description");
            previewDocument.ReplaceToken ("@CURRENT_VALUE", GetFieldAsString ("CurrentValue"));
            previewDocument.ReplaceLookupToken ("@PURCHASE_VENDOR", listOfPurchaseVendors, 
                GetFieldAsInt ("PurchaseVendorID"), "Description");
            previewDocument.ReplaceLookupToken ("@APPRAISER", listOfAppraisers, GetFieldAsInt ("AppraiserID"), 
                "Description");
            previewDocument.ReplaceLookupToken ("@INSURER", listOfInsurers, GetFieldAsInt ("InsurerID"),
                "Description");
            previewDocument.ReplaceToken ("@DATE_OF_SALE", Helper.GetFormattedDateFromOrdinal (
                GetFieldAsInt ("DateOfSale")));
            previewDocument.ReplaceToken ("@COVER_PRICE", GetFieldAsString ("CoverPrice"));
            previewDocument.ReplaceToken ("@SELLING_PRICE", GetFieldAsString ("SellingPrice"));
            previewDocument.ReplaceLookupToken ("@CONDITION", listOfConditions, GetFieldAsInt ("ConditionID"), 
                "Description");
            previewDocument.ReplaceLookupToken ("@COVER_CONDITION", listOfCoverConditions, 
                GetFieldAsInt ("CoverConditionID"), "Description");
            previewDocument.ReplaceLookupToken ("@STORAGE", listOfStorages, GetFieldAsInt ("StorageID"),
                "Description");
            previewDocument.ReplaceToken ("@LIST_OF_SUBITEMS", GetFieldAsString ("SubItems"));
            previewDocument.ReplaceToken ("@LIST_OF_CONTENTS", GetFieldAsString ("Contents"));
            previewDocument.ReplaceToken ("@LIST_OF_CHARACTERS", GetFieldAsString ("Characters"));
            // Rating and IMDbRating are read as decimals and rendered by ReplaceRatingToken.
            previewDocument.ReplaceRatingToken ("@RATING", GetFieldAsDecimal ("Rating"));
            previewDocument.ReplaceBoolToken ("@IS_READ", GetFieldAsBool ("IsRead"));
            previewDocument.ReplaceToken ("@WATCHED_TO", GetFieldAsString ("WatchedTo"));
            previewDocument.ReplaceToken ("@DATE_LAST_READ", Helper.GetFormattedDateFromOrdinal (
                GetFieldAsInt ("DateLastRead")));
            previewDocument.ReplaceRatingToken ("@IMDB_RATING", GetFieldAsDecimal ("IMDbRating"));
            previewDocument.ReplaceToken ("@AWARDS", Helper.ConvertTextReturnsToHTMLTags (
                GetFieldAsString ("Awards")));
            previewDocument.ReplaceToken ("@REVIEW", Helper.ConvertTextReturnsToHTMLTags 
                (GetFieldAsString ("Review")));
            previewDocument.ReplaceToken ("@LIST_OF_REVIEWS", GetFieldAsString ("OtherReviews"));
            previewDocument.ReplaceLookupToken ("@COLLECTION", listOfCollections, GetFieldAsInt ("CollectionID"),
                "Name");
            previewDocument.ReplaceLookupToken ("@LOCATION", listOfLocations, GetFieldAsInt ("LocationID"), 
                "Description");
            previewDocument.ReplaceLookupToken ("@LOANSCHEME", listOfLoanSchemes, GetFieldAsInt ("LoanSchemeID"), 
                "Name");
            previewDocument.ReplaceToken ("@COPIES", GetFieldAsString ("Copies"));
            // IsCopy and IsLoaned are rendered through ReplaceBoolToken like the other flags.
            previewDocument.ReplaceBoolToken ("@IS_COPY", GetFieldAsBool ("IsCopy"));
            previewDocument.ReplaceBoolToken ("@IS_ON_LOAN", GetFieldAsBool ("IsLoaned"));
            // The count of copies available for loan is formatted by CollectionItem for this
            // item's ID, with false as the second argument.
            previewDocument.ReplaceToken ("@OTHER_COPIES_FOR_LOAN", CollectionItem.GetFormattedCountCopiesAvailableForLoan(ID, false));
            // The loan text is built only when the item is loaned and the layout contains
            // @LOANED_TO. Otherwise the token is replaced with an empty string.
            string loanedTo = string.Empty;
            if (GetFieldAsBool("IsLoaned") && previewDocument.Document.Contains("@LOANED_TO"))
            {
                if (listOfLoans != null && listOfLoans.Count > 0)
                {
                    // The text is the loan's Name, the word until, the DueDate and a full stop,
                    // giving for example Name until DueDate. with both values as GetFieldAsString
                    // returns them.
                    loanedTo = listOfLoans.GetFieldAsString("Name") + " until " + listOfLoans.GetFieldAsString("DueDate") + ".";
                }
            }
            previewDocument.ReplaceToken("@LOANED_TO", loanedTo);
            string reservations = string.Empty;
            int reservationCount = 0;
            // The reservation list is read only when the layout uses @LIST_OF_RESERVATIONS;
            // otherwise the token becomes an empty string.
            if (previewDocument.Document.Contains("@LIST_OF_RESERVATIONS"))
            {
                ReservationList listOfReservations = new ReservationList(ID, -1);
                if (listOfReservations != null && listOfReservations.Count > 0)
                {
                    // Names are joined by a bare comma with no space, and blank names are skipped
                    // without leaving a gap; for example, names X, blank and Y give X,Y.
                    for (int i = 0; i < listOfReservations.Count; i++)
                    {
                        if (listOfReservations.GetFieldAsString(i, "Name") != string.Empty)
                        {
                            if (reservationCount > 0)
                                reservations += ",";
                            reservations += listOfReservations.GetFieldAsString(i, "Name");
                            reservationCount++;
                        }
                    }
                }
                listOfReservations.Dispose();
            }
            previewDocument.ReplaceToken("@LIST_OF_RESERVATIONS", reservations);
            previewDocument.ReplaceToken ("@LIST_OF_DOCUMENTS", GetFieldAsString ("Documents"));
            // The hyperlinked document list comes from the live DocumentLinkList, while
            // @LIST_OF_DOCUMENTS uses the stored Documents text.
            previewDocument.ReplaceToken("@HYPERLINKED_LIST_OF_DOCUMENTS", ListOfLinkedDocuments.ToHTML());
            previewDocument.ReplaceToken ("@LIST_OF_EXTRAS", GetFieldAsString ("Extras"));
            previewDocument.ReplaceToken ("@NOTES", Helper.ConvertTextReturnsToHTMLTags (GetFieldAsString ("Notes")));
            // User numbers and texts are inserted as raw field text with no formatting.
            previewDocument.ReplaceToken ("@USER_NUMBER_1", GetFieldAsString ("UserNumber1"));
            previewDocument.ReplaceToken ("@USER_NUMBER_2", GetFieldAsString ("UserNumber2"));
            previewDocument.ReplaceToken ("@USER_NUMBER_3", GetFieldAsString ("UserNumber3"));
            previewDocument.ReplaceToken ("@USER_NUMBER_4", GetFieldAsString ("UserNumber4"));
            previewDocument.ReplaceToken ("@USER_NUMBER_5", GetFieldAsString ("UserNumber5"));
            previewDocument.ReplaceToken ("@USER_TEXT_1", GetFieldAsString ("UserText1"));
            previewDocument.ReplaceToken ("@USER_TEXT_2", GetFieldAsString ("UserText2"));
            previewDocument.ReplaceToken ("@USER_TEXT_3", GetFieldAsString ("UserText3"));
            previewDocument.ReplaceToken ("@USER_TEXT_4", GetFieldAsString ("UserText4"));
            previewDocument.ReplaceToken ("@USER_TEXT_5", GetFieldAsString ("UserText5"));
            previewDocument.ReplaceToken ("@USER_DATE_1", Helper.GetFormattedDateFromOrdinal (
                GetFieldAsInt ("UserDate1")));
            previewDocument.ReplaceToken ("@USER_DATE_2", Helper.GetFormattedDateFromOrdinal (
                GetFieldAsInt ("UserDate2")));
            previewDocument.ReplaceToken ("@USER_DATE_3", Helper.GetFormattedDateFromOrdinal (
                GetFieldAsInt ("UserDate3")));
            previewDocument.ReplaceToken ("@USER_DATE_4", Helper.GetFormattedDateFromOrdinal (
                GetFieldAsInt ("UserDate4")));
            previewDocument.ReplaceToken ("@USER_DATE_5", Helper.GetFormattedDateFromOrdinal (
                GetFieldAsInt ("UserDate5")));
            previewDocument.ReplaceLookupToken ("@USER_PICK_1", listOfUserPick1, 
                GetFieldAsInt ("UserPick1ID"), "Description");
            previewDocument.ReplaceLookupToken ("@USER_PICK_2", listOfUserPick2,
                GetFieldAsInt ("UserPick2ID"), "Description");
            previewDocument.ReplaceLookupToken ("@USER_PICK_3", listOfUserPick3,
                GetFieldAsInt ("UserPick3ID"), "Description");
            previewDocument.ReplaceLookupToken ("@USER_PICK_4", listOfUserPick4,
                GetFieldAsInt ("UserPick4ID"), "Description");
            previewDocument.ReplaceLookupToken ("@USER_PICK_5", listOfUserPick5,
                GetFieldAsInt ("UserPick5ID"), "Description");
            // User checks are rendered as booleans through ReplaceBoolToken.
            previewDocument.ReplaceBoolToken ("@USER_CHECK_1", GetFieldAsBool ("UserCheck1"));
            previewDocument.ReplaceBoolToken ("@USER_CHECK_2", GetFieldAsBool ("UserCheck2"));
            previewDocument.ReplaceBoolToken ("@USER_CHECK_3", GetFieldAsBool ("UserCheck3"));
            previewDocument.ReplaceBoolToken ("@USER_CHECK_4", GetFieldAsBool ("UserCheck4"));
            previewDocument.ReplaceBoolToken ("@USER_CHECK_5", GetFieldAsBool ("UserCheck5"));
            previewDocument.ReplaceToken ("@USER_NOTES_1", Helper.ConvertTextReturnsToHTMLTags (
                GetFieldAsString ("UserNotes1")));
            previewDocument.ReplaceToken ("@USER_NOTES_2", Helper.ConvertTextReturnsToHTMLTags (
                GetFieldAsString ("UserNotes2")));
            previewDocument.ReplaceToken ("@USER_NOTES_3", Helper.ConvertTextReturnsToHTMLTags (
                GetFieldAsString ("UserNotes3")));
            previewDocument.ReplaceToken ("@USER_NOTES_4", Helper.ConvertTextReturnsToHTMLTags (
                GetFieldAsString ("UserNotes4")));
            previewDocument.ReplaceToken ("@USER_NOTES_5", Helper.ConvertTextReturnsToHTMLTags (
                GetFieldAsString ("UserNotes5")));
            // The picture lookup below uses IDOfItem, so it is filled from this item's ID when it
            // is not yet positive.
            if (IDOfItem < 1)
                IDOfItem = IDOfMovieItem;
            // GetFilenameForDefaultPicture returns the file name and sets the orientation through
            // its ref argument. @PICTURE uses that orientation, while @FULL_PICTURE is always
            // given Unknown.
            Picture.Orientation orientation = Picture.Orientation.Unknown;
            string pictureFilename = GetFilenameForDefaultPicture (ref orientation);
            if (pictureFilename != string.Empty) {
                previewDocument.ReplacePictureToken ("@PICTURE", pictureFilename, orientation);
                previewDocument.ReplacePictureToken ("@FULL_PICTURE", pictureFilename, 
                    Picture.Orientation.Unknown);
            }
            else {
                // Without a default picture, both picture tokens are blanked so no token text
                // stays in the output.
                previewDocument.ReplaceToken ("@PICTURE", string.Empty);
                previewDocument.ReplaceToken ("@FULL_PICTURE", string.Empty);
            }

            return previewDocument.Document;
        }

        /// <summary>
        /// Returns the default HTML representation of this item, which is empty.
        /// </summary>
        /// <returns>An empty string.</returns>
        public string GetDefaultHTML () {
            // Always an empty string, whatever the item's state.
            return string.Empty;
        }

        //------------------------------------------------------------
        /// <summary>
        /// Creates a new movie item using the default movie collection.
        /// <param name="parentID">The ID of the collection item template to use.</param>
        /// <param name="isCopy">A flag that is set if to copy this new item.</param>
        /// <param name="collectionItemCopyObject">Copy object with preferences.</param>
        /// <param name="isTemplate">A flag to set if this is to be a template item.</param>
        /// </summary>
        /// <returns>A new ID for this item.</returns>
        public int New (int parentID, bool isCopy, CollectionItemCopyObject collectionItemCopyObject, bool isTemplate) {
            // Inserts a bare row through MovieItem_Add and returns the ID from its output
            // parameter, or -1 when the call fails. The DataObject is disposed in finally on both
            // paths.
            DataObject dataObject = new DataObject ();
            try {
                // Force the media object to ensure the correct ID is returned.
                Media mediaTypeOfMovie = new Media ("MOVIE");
                int mediaTypeID = mediaTypeOfMovie.ID;
                dataObject.AddParameter ("@MediaTypeID", mediaTypeID);
                // New rows always go into the default collection.
                dataObject.AddParameter ("@CollectionID", Collection.GetIDOfDefaultCollection ());
                string title = string.Empty;
                // A copy takes its parent's title through a temporary CollectionItem that is
                // disposed straight after. Any other new item gets the TEXT_NEWITEM placeholder.
                if (isCopy) {
                    // Get the title of the original item if we are copying.
                    using (CollectionItem collectionItem = new CollectionItem (parentID))
                        title = collectionItem.GetTitle ();
                }
                else
                    title = TEXT_NEWITEM;
                dataObject.AddParameter ("@Title", title);
                // A new accession number is taken on every call and stored as the Code, copies
                // included.
                string accessionNumber = AccessionNumber.GetNextValue (AccessionNumber.AccessionNumberTypes.CollectionItem);
                dataObject.AddParameter ("@Code", accessionNumber);
                // parentID is passed as given, which is -1 when there is no parent.
                dataObject.AddParameter ("@ParentID", parentID);
                dataObject.AddParameter ("@IsCopy", isCopy);
                dataObject.AddParameter ("@IsTemplate", isTemplate);
                dataObject.AddParameter ("@CreatedByUserID", Security.User.GetFieldAsInt ("ID"));
                dataObject.AddParameter ("@DateOfLastChange", DateTime.Now);
                // newMovieItemID receives the generated ID through the ref argument of Open.
                dataObject.AddParameter ("@ID", -1, ParameterDirection.Output);
                int newMovieItemID = -1;
                if (dataObject.Open ("MovieItem_Add", ref newMovieItemID)) {
                    // Template values are copied only after a successful insert and only when a
                    // copy object was supplied. The result of CopyValuesFromTemplate is not used.
                    if (collectionItemCopyObject != null)
                        CopyValuesFromTemplate (newMovieItemID, collectionItemCopyObject);
                    return newMovieItemID;
                }
                return -1;
            }
            finally {
                dataObject.Dispose ();
            }
        }

        /// <summary>
        /// Copy the specified collection item copy object.
        /// </summary>
        /// <param name="itemID">Collection item identifier.</param>
        /// <param name="collectionItemCopyObject">Collection item copy object.</param>
        public bool CopyValuesFromTemplate (int itemID, CollectionItemCopyObject collectionItemCopyObject) {
            // Nothing to copy without a template item.
            if (collectionItemCopyObject.TemplateItemID == -1)
                return true;

            // collectionItemCopyObject must not be null. Base fields are copied first, then each
            // chosen group of links is re-created on itemID, each group driven by its own Should
            // flag.
            base.CopyValuesFromTemplate (itemID, collectionItemCopyObject);
            if (collectionItemCopyObject.ShouldCopyArtists) {
                // For each template artist link, a new ArtistLink is constructed with the same
                // artist and role for itemID. The using block is empty, so nothing is set or saved
                // after construction.
                ArtistLinkList templateArtistLinks = new ArtistLinkList (collectionItemCopyObject.TemplateItemID, 
                    ArtistLink.ArtistTypes.CollectionItem);
                for (int i = 0; i < templateArtistLinks.Count; i++) {
                    int artistID = templateArtistLinks.GetFieldAsInt (i, "ArtistID");
                    int roleID = templateArtistLinks.GetFieldAsInt (i, "RoleID");
                    using (ArtistLink artistLink = new ArtistLink (artistID, itemID, roleID, 
                        ArtistLink.ArtistTypes.CollectionItem)) {
                    }
                }
                templateArtistLinks.Dispose ();
            }
            
            // Categories are handled the same way: one CategoryLink is constructed per template
            // category for itemID, with nothing done afterwards.
            if (collectionItemCopyObject.ShouldCopyCategories) {
                CategoryLinkList templateCategoryLinks = new CategoryLinkList (collectionItemCopyObject.TemplateItemID);
                for (int i = 0; i < templateCategoryLinks.Count; i++) {
                    int categoryID = templateCategoryLinks.GetFieldAsInt (i, "CategoryID");
                    using (CategoryLink categoryLink = new CategoryLink (categoryID, itemID)) {
                    }
                }
                templateCategoryLinks.Dispose ();
            }
            
            if (collectionItemCopyObject.ShouldCopyDocuments) {
                // Documents are copied by value. Each new DocumentLink for itemID gets the
                // template's Description and DocumentName and is saved with a fresh error list,
                // whose messages are not checked.
                DocumentLinkList templateDocumentLinks = new DocumentLinkList (
                    collectionItemCopyObject.TemplateItemID, DocumentLink.DocumentTypes.CollectionItem);
                for (int i = 0; i < templateDocumentLinks.Count; i++) {
                    using (DocumentLink documentLink = new DocumentLink (itemID, 
                        DocumentLink.DocumentTypes.CollectionItem)) {
                        string localTemplateDescription = templateDocumentLinks.GetFieldAsString (i, "Description");
                        string localTemplateDocumentName = templateDocumentLinks.GetFieldAsString (i, "DocumentName");
                        documentLink.SetFieldValue ("Description", localTemplateDescription);
                        documentLink.SetFieldValue ("DocumentName", localTemplateDocumentName);
                        StringList errorList = new StringList ();
                        documentLink.Save (ref errorList);
                    }
                }
                templateDocumentLinks.Dispose ();
            }
            
            if (collectionItemCopyObject.ShouldCopyExtras) {
                ExtraItemLinkList templateExtraLinks = new ExtraItemLinkList (collectionItemCopyObject.TemplateItemID);
                for (int i = 0; i < templateExtraLinks.Count; i++) {
                    // A Media object is built on each pass. Each new ExtraItemLink has ID -1 for
                    // itemID, receives the template's ExtraItemID and Description, and is saved.
                    Media mediaType = new Media ("MOVIE");
                    using (ExtraItemLink extraLink = new ExtraItemLink (-1, itemID, mediaType)) {
                        int extraItemID = templateExtraLinks.GetFieldAsInt (i, "ExtraItemID");
                        string description = templateExtraLinks.GetFieldAsString (i, "Description");
                        extraLink.SetFieldValue ("ExtraItemID", extraItemID);
                        extraLink.SetFieldValue ("Description", description);
                        StringList errorList = new StringList ();
                        extraLink.Save (ref errorList);
                    }
                }
                templateExtraLinks.Dispose ();
            }
            // Returns true whatever the individual saves report.
            return true;
        }

        //------------------------------------------------------------
        /// <summary>
        /// Called to do additional cleanup of other objects directly related to this
        /// one. It is important to perform cascaded deletes in this step before
        /// calling the base delete function, otherwise no data references to 
        /// this object will be available through the Global object.
        /// </summary>
        /// <param name="listOfErrors">A StringList object to place error messages in.</param>
        /// <returns>True or false depending on the outcome. False stops the delete
        /// process and rolls back all changes.</returns>
        public override bool Remove (ref StringList listOfErrors) {
            // Deletion stops at the first blocking condition and reports it in listOfErrors: a
            // lock on the item, then an active loan, then sub items that name this item as parent.
            // Only then is MovieItem_RemoveByID called.
            int totalCount = 0;
            DataObject cascadeProperty;

            // Can't delete the item if it's locked.
            if (Lock.DoesLockExistForItem (Lock.LockTypes.CollectionItem, ID)) {
                // The error text constants come from the base class.
                listOfErrors.Add (ERROR_CANTDELETELOCKED);
                return false;
            }
            // IsLoaned is inherited; a loaned item cannot be removed.
            if (IsLoaned) {
                listOfErrors.Add (ERROR_CANTDELETELOANED);
                return false;
            }

            // Can't delete the item if it's a parent.
            cascadeProperty = new DataObject ();
            try {
                // The number of sub items whose parent is this item comes back through @TotalCount
                // into totalCount. For example, two sub items give 2 and block deletion, while 0
                // lets it continue.
                cascadeProperty.AddParameter ("@ParentCollectionItemID", ID, ParameterDirection.Input);
                cascadeProperty.AddParameter ("@TotalCount", -1, ParameterDirection.Output);
                cascadeProperty.Open ("CollectionSubItem_GetCountByParentID", ref totalCount);
                if (totalCount > 0) {
                    listOfErrors.Add (ERROR_CANTDELETEPARENT);
                    return false;
                }
            }
            finally {
                cascadeProperty.Dispose ();
            }

            // A fresh DataObject is used for the delete, so no parameters from the count query
            // carry over.
            cascadeProperty = new DataObject ();
            try {
                cascadeProperty.AddParameter ("@ID", ID);
                // Returns the delete procedure's own result.
                return cascadeProperty.Execute ("MovieItem_RemoveByID");
            }
            finally {
                cascadeProperty.Dispose ();
            }
        }
    }
}
