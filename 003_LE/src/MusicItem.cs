/*
 * Holds one music record of a collection as a CollectionItem, together with about forty lookup and
 * link lists used for editing, saving and display. Each constructor first settles the record Id,
 * either by taking it, by creating a row through New, or by matching imported data. Only then does
 * it call Open, which builds every list from that Id and loads the row. The UpdateX methods turn
 * typed text into lookup Ids, and Validate checks the row. Save folds the modified link lists into
 * text fields and writes everything in one update call, including the HTML built by ToHTML. Remove
 * refuses items that are locked, loaned or have sub items.
 */
using System;
using System.Text;
using System.Windows.Forms;
using System.Data;

namespace LE
{
	/// <summary>
	/// Contains the attributes and behaviours of a Music Item.
	/// </summary>
	public class MusicItem : CollectionItem
	{
		/// <summary>
		/// Database Id of this record. Every per-item list built in Open is keyed on it, so it must
		/// hold its final value before Open runs. During import, -1 marks that no existing record
		/// matched and a new one has to be created.
		/// </summary>
		private int IDOfMusicItem = 0;

		/// <summary>
		/// Every list field starts null and is filled by Open, which every constructor calls, so
		/// all of them are set once construction returns. Lists built with a code type act as
		/// lookup tables: the UpdateX methods search their Description or Name, and ToHTML shows it
		/// for an Id.
		/// </summary>
		private CodeList listOfStatus = null;
		/// <summary>
		/// Artist links for this item. When its IsModified flag is set, Save writes its text form
		/// into the Artists field, and the import constructor reloads it and sets that flag.
		/// </summary>
		private ArtistLinkList listOfLinkedArtists = null;
		/// <summary>
		/// Category links for this item. Save collates them into the Categories field, which is
		/// what ToHTML prints for LIST_OF_CATEGORIES.
		/// </summary>
		private CategoryLinkList listOfLinkedCategories = null;
		private SeriesList listOfSeries = null;
		private CodeList listOfFormats = null;
		private CodeList listOfStudios = null;
		private CodeList listOfVenues = null;
		private CodeList listOfTours = null;
		/// <summary>
		/// Audio track links keyed on this item's Id. When modified, Save stores their text in the
		/// AudioTracks field, and ToHTML prints that field rather than this list.
		/// </summary>
		private AudioTrackLinkList listOfAudioTracks = null;
		private CodeList listOfCaseTypes = null;
		private CodeList listOfFileFormats = null;
		/// <summary>
		/// Publisher lookup searched by Name. It is a separate instance from
		/// listOfOriginalPublishers, although both are built for the music media type.
		/// </summary>
		private PublisherList listOfPublishers = null;
		private CodeList listOfPublicationCountries = null;
		private CodeList listOfLanguages = null;
		private CodeList listOfAgeRatings = null;
		/// <summary>
		/// Kept apart from listOfPublishers so that OriginalPublisherID is matched and displayed
		/// against its own list instance.
		/// </summary>
		private PublisherList listOfOriginalPublishers = null;
		private CodeList listOfOriginalPublicationCountries = null;
		private CodeList listOfOriginalLanguages = null;
		private SeriesList listOfOriginalSeries = null;
		/// <summary>
		/// The purchase and cover price currency lists are two separate Currency code lists under
		/// the ALL media type, each serving only its own Id field.
		/// </summary>
		private CodeList listOfPurchaseCurrencies = null;
		private CodeList listOfPurchaseVendors = null;
		private CodeList listOfAppraisers = null;
		private CodeList listOfInsurers = null;
		private CodeList listOfCoverPriceCurrencies = null;
		private CodeList listOfConditions = null;
		private CodeList listOfCoverConditions = null;
		private CodeList listOfStorages = null;
		/// <summary>
		/// Sub items, content items, awards and reviews are per-item lists. A set modified flag on
		/// any of them forces a save, and Save copies their text into SubItems, Contents, Awards
		/// and OtherReviews.
		/// </summary>
		private CollectionSubItemList listOfSubItems = null;
		private CollectionItemContentList listOfContentItems = null;
		/// <summary>
		/// Usage history keyed on this item. It is built and disposed with the others but takes no
		/// part in the modified checks of Save.
		/// </summary>
		private UsageHistoryList listOfUsageHistory = null;
		private AwardList listOfAwards = null;
		private ReviewList listOfReviews = null;
		private CollectionList listOfCollections = null;
		private CodeList listOfLocations = null;
		/// <summary>
		/// Built with no item Id, unlike the copy and loan lists next to it. ToHTML uses it to look
		/// up the Name for LoanSchemeID.
		/// </summary>
		private LoanSchemeList listOfLoanSchemes = null;
		/// <summary>
		/// Only the number of copies is stored: when this list is modified, Save writes its Count
		/// into the Copies field.
		/// </summary>
		private CollectionItemCopyList listOfCopies = null;
		/// <summary>
		/// Loans for this item. ToHTML reads Name and DueDate from it when the item is flagged as
		/// loaned and the layout asks for the loaned-to text.
		/// </summary>
		private CollectionItemLoanList listOfLoans = null;
		/// <summary>
		/// Document links for this item. Save collates them into the Documents field, while ToHTML
		/// also renders them live as hyperlinks.
		/// </summary>
		private DocumentLinkList listOfLinkedDocuments = null;
		private ExtraItemLinkList listOfLinkedExtraItems = null;
		/// <summary>
		/// The five user pick lists back UserPick1ID to UserPick5ID. They are opened with code
		/// types User1 to User5 for music only.
		/// </summary>
		private CodeList listOfUserPick1 = null;
		private CodeList listOfUserPick2 = null;
		private CodeList listOfUserPick3 = null;
		private CodeList listOfUserPick4 = null;
		private CodeList listOfUserPick5 = null;

		/// <summary>
		/// Gets the Id of the Music item.
		/// </summary>
		/// <value>The Id of the Music item.</value>
		public int ID
		{
			get { return IDOfMusicItem; }
			// Setting the Id changes the record used by later saves and removals. It does not
			// rebuild the lists that Open keyed on the previous value.
			set { IDOfMusicItem = value; }
		}

		/// <summary>
		/// Gets the list of statuses for the music item.
		/// </summary>
		/// <value>The list of statuses for the music item.</value>
		public CodeList ListOfStatus { get { return listOfStatus; } }
		
		/// <summary>
		/// Gets the linked list of artists for the music item.
		/// </summary>
		/// <value>The linked list of artists for the music item.</value>
		public ArtistLinkList ListOfLinkedArtists { get { return listOfLinkedArtists; } }
		
	/// <summary>
		/// Gets the linked list of categories for the music item.
		/// </summary>
		/// <value>The linked list of categories for the music item.</value>
	public CategoryLinkList ListOfLinkedCategories { get { return listOfLinkedCategories; } }
		
		/// <summary>
		/// Gets the list of series for the music item.
		/// </summary>
		/// <value>The list of series for the music item.</value>
		public SeriesList ListOfSeries { get { return listOfSeries; } }
	
		/// <summary>
		/// Gets the list of formats for the music item.
		/// </summary>
		/// <value>The list of formats for the music item.</value>
		public CodeList ListOfFormats { get { return listOfFormats; } }
		
		/// <summary>
		/// Gets the list of studios for the music item.
		/// </summary>
		/// <value>The list of studios for the music item.</value>
		public CodeList ListOfStudios { get { return listOfStudios; } }		
		
		/// <summary>
		/// Gets the list of venues for the music item.
		/// </summary>
		/// <value>The list of venues for the music item.</value>
		public CodeList ListOfVenues { get { return listOfVenues; } }		
		
		/// <summary>
		/// Gets the list of tours for the music item.
		/// </summary>
		/// <value>The list of tours for the music item.</value>
		public CodeList ListOfTours { get { return listOfTours; } }		
		
		/// <summary>
		/// Gets the linked list of audio tracks for the music item.
		/// </summary>
		/// <value>The linked list of audio tracks for the music item.</value>
		public AudioTrackLinkList ListOfAudioTracks { get { return listOfAudioTracks; } }
		
		/// <summary>
		/// Gets the list of case types for the music item.
		/// </summary>
		/// <value>The list of case types for the music item.</value>
		public CodeList ListOfCaseTypes { get { return listOfCaseTypes; } }		
		
		/// <summary>
		/// Gets the list of file formats for the music item.
		/// </summary>
		/// <value>The list of file formats for the music item.</value>
		public CodeList ListOfFileFormats { get { return listOfFileFormats; } }			
		
		/// <summary>
		/// Gets the list of publishers for the music item.
		/// </summary>
		/// <value>The list of publishers for the music item.</value>
		public PublisherList ListOfPublishers { get { return listOfPublishers; } }		
		
		/// <summary>
		/// Gets the list of publication countries for the music item.
		/// </summary>
		/// <value>The list of publication countries for the music item.</value>
		public CodeList ListOfPublicationCountries { get { return listOfPublicationCountries; } }		
		
		/// <summary>
		/// Gets the list of languages for the music item.
		/// </summary>
		/// <value>The list of languages for the music item.</value>
		public CodeList ListOfLanguages { get { return listOfLanguages; } }		
		
		/// <summary>
		/// Gets the list of age ratings for the music item.
		/// </summary>
		/// <value>The list of age ratings for the music item.</value>
		public CodeList ListOfAgeRatings { get { return listOfAgeRatings; } }		
	
		/// <summary>
		/// Gets the list of original publishers for the music item.
		/// </summary>
		/// <value>The list of original publishers for the music item.</value>
		public PublisherList ListOfOriginalPublishers { get { return listOfOriginalPublishers; } }		
		
		/// <summary>
		/// Gets the list of original publication countries for the music item.
		/// </summary>
		/// <value>The list of original publication countries for the music item.</value>
		public CodeList ListOfOriginalPublicationCountries { get { return listOfOriginalPublicationCountries; } }		
		
		/// <summary>
		/// Gets the list of original languages for the music item.
		/// </summary>
		/// <value>The list of original languages for the music item.</value>
		public CodeList ListOfOriginalLanguages { get { return listOfOriginalLanguages; } }		

		/// <summary>
		/// Gets the list of original series for the music item.
		/// </summary>
		/// <value>The list of original series for the music item.</value>
		public SeriesList ListOfOriginalSeries { get { return listOfOriginalSeries; } }		
		
		/// <summary>
		/// Gets the list of purchase currencies for the music item.
		/// </summary>
		/// <value>The list of purchase currencies for the music item.</value>
		public CodeList ListOfPurchaseCurrencies { get { return listOfPurchaseCurrencies; } }			

		/// <summary>
		/// Gets the list of purchase vendors for the music item.
		/// </summary>
		/// <value>The list of purchase vendors for the music item.</value>
		public CodeList ListOfPurchaseVendors { get { return listOfPurchaseVendors; } }					
		
		/// <summary>
		/// Gets the list of appraisers for the music item.
		/// </summary>
		/// <value>The list of appraisers for the music item.</value>
		public CodeList ListOfAppraisers { get { return listOfAppraisers; } }							

		/// <summary>
		/// Gets the list of insurers for the music item.
		/// </summary>
		/// <value>The list of insurers for the music item.</value>
		public CodeList ListOfInsurers { get { return listOfInsurers; } }							

		/// <summary>
		/// Gets the list of cover price currencies for the music item.
		/// </summary>
		/// <value>The list of cover price currencies for the music item.</value>
		public CodeList ListOfCoverPriceCurrencies { get { return listOfCoverPriceCurrencies; } }			
		
		/// <summary>
		/// Gets the list of conditions for the music item.
		/// </summary>
		/// <value>The list of conditions for the music item.</value>
		public CodeList ListOfConditions { get { return listOfConditions; } }		
		
		/// <summary>
		/// Gets the list of cover conditions for the music item.
		/// </summary>
		/// <value>The list of cover conditions for the music item.</value>
		public CodeList ListOfCoverConditions { get { return listOfCoverConditions; } }		
		
		/// <summary>
		/// Gets the list of storages for the music item.
		/// </summary>
		/// <value>The list of storages for the music item.</value>
		public CodeList ListOfStorages { get { return listOfStorages; } }	
		
		/// <summary>
		/// Gets the list of subitems for the music item.
		/// </summary>
		/// <value>The list of subitems for the music item.</value>
		public CollectionSubItemList ListOfSubItems { get { return listOfSubItems; } }
	
		/// <summary>
		/// Gets the list of content items for the music item.
		/// </summary>
		/// <value>The list of content items for the music item.</value>
		public CollectionItemContentList ListOfContentItems { get { return listOfContentItems; } }

		/// <summary>
		/// Gets the list of usage history for the music item.
		/// </summary>
		/// <value>The list of usage historys for the music item.</value>
		public UsageHistoryList ListOfUsageHistory { get { return listOfUsageHistory; } }
		
		/// <summary>
		/// Gets the linked list of awards won.
		/// </summary>
		/// <value>The linked list of awards won.</value>
		public AwardList ListOfAwards { get { return listOfAwards; } }
		
		/// <summary>
		/// Gets the linked list of reviews for the music item.
		/// </summary>
		/// <value>The linked list of reviews for the music item.</value>
		public ReviewList ListOfReviews { get { return listOfReviews; } }

		/// <summary>
		/// Gets the list of collections to which the music item belongs.
		/// </summary>
		/// <value>The list of collections to which the music item belongs.</value>
		public CollectionList ListOfCollections { get { return listOfCollections; } }		
		
		/// <summary>
		/// Gets the list of locations in which the music item can be stored.
		/// </summary>
		/// <value>The list of locations in which the music item can be stored.</value>
		public CodeList ListOfLocations { get { return listOfLocations; } }	
		
		/// <summary>
		/// Gets the list of loan schemes available for the music item.
		/// </summary>
		/// <value>The list of loan schemes available for the music item.</value>
		public LoanSchemeList ListOfLoanSchemes { get { return listOfLoanSchemes; } }		
		
		/// <summary>
		/// Gets the list of copies of the music item.
		/// </summary>
		/// <value>The list of copies of the music item.</value>
		public CollectionItemCopyList ListOfCopies { get { return listOfCopies; } }		
	
		/// <summary>
		/// Gets the list of loans on the music item.
		/// </summary>
		/// <value>The list of loans on the music item.</value>
		public CollectionItemLoanList ListOfLoans { get { return listOfLoans; } }		
		
		/// <summary>
		/// Gets the linked list of documents relating to the music item.
		/// </summary>
		/// <value>The linked list of documents relating to the music item.</value>
		public DocumentLinkList ListOfLinkedDocuments { get { return listOfLinkedDocuments; } }

		/// <summary>
		/// Gets the linked list of extra items relating to the music item.
		/// </summary>
		/// <value>The linked list of extra items relating to the music item.</value>
		public ExtraItemLinkList ListOfLinkedExtraItems { get { return listOfLinkedExtraItems; } }

		/// <summary>
		/// Gets the list of user-picks for the music item.
		/// </summary>
		/// <value>The list of user-picks for the music item.</value>
		public CodeList ListOfUserPick1 { get { return listOfUserPick1; } }										
								 
		/// <summary>
		/// Gets the list of user-picks for the music item.
		/// </summary>
		/// <value>The list of user-picks for the music item.</value>
		public CodeList ListOfUserPick2 { get { return listOfUserPick2; } }										
		
		/// <summary>
		/// Gets the list of user-picks for the music item.
		/// </summary>
		/// <value>The list of user-picks for the music item.</value>
		public CodeList ListOfUserPick3 { get { return listOfUserPick3; } }										
		
		/// <summary>
		/// Gets the list of user-picks for the music item.
		/// </summary>
		/// <value>The list of user-picks for the music item.</value>
		public CodeList ListOfUserPick4 { get { return listOfUserPick4; } }										
		
		/// <summary>
		/// Gets the list of user-picks for the music item.
		/// </summary>
		/// <value>The list of user-picks for the music item.</value>
		public CodeList ListOfUserPick5 { get { return listOfUserPick5; } }										
		
		/// <summary>
		/// Title given to a record created by New when it is not a copy. Copies take the parent
		/// item's title instead.
		/// </summary>
		private string TEXT_NEWITEM = "New music item...";

		/// <summary>
		/// Default constructor. Creates a new Music Item object based on the Id supplied.
		/// </summary>
		/// <param name="ID">The Id of the Music Item to construct.</param>
		public MusicItem(int ID) : base(ID)
		{
			// Loads an existing record. The Id is stored before Open because Open keys every
			// per-item list and the row query on it.
			this.NewlyCreated = false;
			this.IDOfMusicItem = ID;
			this.Open();
		}
		
		/// <summary>
		/// Creates a new Music Item object based on the value supplied. If the Id is zero, a new
		/// item must be created in the database; if it is non-zero, the data should be fetched.
		/// </summary>
		/// <param name="ID">The Id of the Music Item to construct.</param>
		/// <param name="parentID">The Id of the parent records of the item being constructed.</param>
		/// <param name="isCopy">A flag indicating whether or not the item is a copy record.</param>
		/// <param name="isTemplate">A flag indicating whether or not the item is a template.</param>
		public MusicItem(int ID, int parentID, bool isCopy, CollectionItemCopyObject collectionItemCopyObject, bool isTemplate) : base(ID)
		{
			// Creates the row first so that Open has something to load. New returns the fresh Id,
			// or -1 if the insert fails, and any supplied copy object lets New fill fields from a
			// template before the row is read back.
			this.NewlyCreated = true;
			this.IDOfMusicItem = this.New(parentID,isCopy,collectionItemCopyObject,isTemplate);
			Open();
		}
		
		/// <summary>
		/// Creates a new Music Item object based on the import data supplied. Uses the values
		/// in the import object to find a corresponding object in the database and update it,
		/// or, if there is no matching object, to create a new object and update that. Returns
		/// a list of error records via an output parameter.
		/// </summary>
		/// <param name="importObject">The import data to use.</param>
		/// <param name="listOfErrors">The list to populate with any errors.</param>
		public MusicItem(CollectionItemImportObject importObject, ref StringList listOfErrors) : base(-1)
		{
			// The import constructor starts from base(-1) and works out the real Id below. A null
			// import object is logged and thrown before any database work is done.
			if (importObject == null)
			{
				ArgumentNullException e = Log.ArgumentNullException(this.GetType(),System.Reflection.MethodBase.GetCurrentMethod(),"importObject");
					
				throw e;	
			}
			
			// A comparison field is used only when it is non-empty and is not the word None in any
			// letter case. For example, None, none and NONE all skip matching, and the import then
			// always creates a new record.
			if ((importObject.ComparisonField != string.Empty) && (importObject.ComparisonField.ToUpper() != "None".ToUpper()))
			{
				// BARCODE is used exactly as given. Any other name is resolved through
				// DatabaseField and replaced by that object's Name, so the lookup uses the
				// resolved name rather than the caller's text.
				if (importObject.ComparisonField != "BARCODE")
				{
					DatabaseField f = new DatabaseField(importObject.ComparisonField, false);
					importObject.ComparisonField = f.Name;
				}
                
				// The name is upper-cased and written back into the import object. The caller
				// therefore sees the normalised name afterwards, and GetPropertyByName is asked
				// with that form.
				importObject.ComparisonField = importObject.ComparisonField.ToUpper();
				
				CollectionItemImportProperty obj = null;
				
				obj = importObject.GetPropertyByName(importObject.ComparisonField);
				
				// Matching needs a property of that name with a non-empty value, and the value is
				// searched for in the named field. A missing property or a blank value falls
				// through to -1, which forces a new record.
				if ((obj != null) && (!string.IsNullOrEmpty(obj.Value)))
					this.IDOfMusicItem = CollectionItem.GetItemIDForFieldValue(importObject.ComparisonField,obj.Value);
				else
					this.IDOfMusicItem = -1;
			}
			else
				this.IDOfMusicItem = -1;

			// No match leads to a plain new record with parent -1, no copy flag and no template.
			if (this.IDOfMusicItem == -1)
			{
				this.NewlyCreated = true;
				this.IDOfMusicItem = this.New(-1,false,null,false);
			}
			else
			{
				// On a match, CreateAsCopyItem makes a new copy record whose parent is the matched
				// item. For example, a match on Id 42 calls New(42, true, null, false) and
				// continues with the new Id. Without the flag, the matched record itself is
				// updated and NewlyCreated is false.
				if (importObject.CreateAsCopyItem)
				{
					this.IDOfMusicItem = this.New(this.IDOfMusicItem,true,null,false);
					this.NewlyCreated = true;
				}
				else
					this.NewlyCreated = false;
			}
				
			// Open must follow the Id decision so that the lists and the row belong to the record
			// that will receive the import values.
			this.Open();

			Media mediaType = new Media("MUSIC");
			// Import values are applied for the music media type. Problems are appended to the
			// caller's listOfErrors instead of being thrown.
			this.UpdateFromImportObject(importObject,this.IDOfMusicItem,mediaType,ref listOfErrors);
			
			// After the import update, the four link lists are reloaded and flagged modified. The
			// next Save therefore rebuilds the Artists, Categories, AudioTracks and Documents text
			// fields from them. An exception in this block is caught and the item is still
			// returned.
			try
			{
				this.listOfLinkedArtists.Refresh();
				this.listOfLinkedArtists.IsModified = true;
				this.listOfLinkedCategories.Refresh();
				this.listOfLinkedCategories.IsModified = true;
				this.listOfAudioTracks.Refresh();
				this.listOfAudioTracks.IsModified = true;
				this.listOfLinkedDocuments.Refresh();
				this.listOfLinkedDocuments.IsModified = true;
			}
			catch
			{}
		}
	
		/// <summary>
		/// Destructor.
		/// </summary>
		~MusicItem()
        {
            // On the finalizer path, Dispose(false) leaves the owned lists alone and only lets the
            // base class clean up.
            this.Dispose(false);
        }

        /// <summary>
        /// Releases all of the resources used by the object.
        /// </summary>
        public new void Dispose()
        {
            // Declared with new, so this runs only through a MusicItem-typed reference. It and the
            // finalizer both end in the Dispose(bool) override, and SuppressFinalize stops the
            // finalizer from running that cleanup a second time.
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases all of the resources used by the object.
        /// </summary>
        /// <param name="isDisposing">A flag indicating if the object is being disposed.</param>
        protected override void Dispose(bool isDisposing)
        {
            // The disposed flag turns repeat calls into no-ops. The base cleanup and the flag are
            // reached on both the explicit and the finalizer paths.
            if (this.disposed != true)
            {
                // Only an explicit dispose touches the lists, because during finalisation other
                // managed objects may already have been finalised.
                if (isDisposing == true)
                {
                    // Each list is checked for null so that disposal does not depend on every list
                    // having been built.
                    if (listOfStatus != null)
						listOfStatus.Dispose();

					if (listOfSeries != null)
						listOfSeries.Dispose();

					if (listOfLinkedArtists != null)
						listOfLinkedArtists.Dispose();
						
					if (listOfLinkedCategories != null)
						listOfLinkedCategories.Dispose();

					if (this.listOfFormats != null)
						this.listOfFormats.Dispose();
						
					if (this.listOfStudios != null)
						this.listOfStudios.Dispose();

					if (this.listOfVenues != null)
						this.listOfVenues.Dispose();
						
					if (this.listOfTours != null)
						this.listOfTours.Dispose();
						
					if (this.listOfAudioTracks != null)
						this.listOfAudioTracks.Dispose();
						
					if (this.listOfCaseTypes != null)
						this.listOfCaseTypes.Dispose();
						
					if (this.listOfFileFormats != null)
						this.listOfFileFormats.Dispose();
						
					if (this.listOfPublishers != null)
						this.listOfPublishers.Dispose();
						
					if (this.listOfPublicationCountries != null)
						this.listOfPublicationCountries.Dispose();

					if (this.listOfLanguages != null)
						this.listOfLanguages.Dispose();

					if (this.listOfAgeRatings != null)
						this.listOfAgeRatings.Dispose();
						
					if (this.listOfOriginalPublishers != null)
						this.listOfOriginalPublishers.Dispose();

					if (this.listOfOriginalPublicationCountries != null)
						this.listOfOriginalPublicationCountries.Dispose();
					
					if (this.listOfOriginalLanguages != null)
						this.listOfOriginalLanguages.Dispose();	
					
					if (this.listOfOriginalSeries != null)
						this.listOfOriginalSeries.Dispose();
					
					if (this.listOfPurchaseCurrencies != null)
						this.listOfPurchaseCurrencies.Dispose();
						
					if (this.listOfCoverPriceCurrencies != null)
						this.listOfCoverPriceCurrencies.Dispose();

					if (this.listOfPurchaseVendors != null)
						this.listOfPurchaseVendors.Dispose();
						
					if (this.listOfAppraisers != null)
						this.listOfAppraisers.Dispose();

					if (this.listOfInsurers != null)
						this.listOfInsurers.Dispose();
						
					if (this.listOfConditions != null)
						this.listOfConditions.Dispose();

					if (this.listOfCoverConditions != null)
						this.listOfCoverConditions.Dispose();

					if (this.listOfStorages != null)
						this.listOfStorages.Dispose();						
					
					if (this.listOfSubItems != null)
						this.listOfSubItems.Dispose();

					if (this.ListOfContentItems != null)
						this.ListOfContentItems.Dispose();

					if (this.listOfUsageHistory != null)
						this.listOfUsageHistory.Dispose();

					if (this.listOfAwards != null)
						this.listOfAwards.Dispose();						
						
					if (this.listOfReviews != null)
						this.listOfReviews.Dispose();

					if (this.listOfCollections != null)
						this.listOfCollections.Dispose();						
					
					if (this.listOfLocations != null)
						this.listOfLocations.Dispose();

					if (this.listOfLoanSchemes != null)
						this.listOfLoanSchemes.Dispose();

					if (this.listOfCopies != null)
						this.listOfCopies.Dispose();						
					
					if (this.listOfLoans != null)
						this.listOfLoans.Dispose();

					if (this.listOfLinkedDocuments != null)
						this.listOfLinkedDocuments.Dispose();

					if (this.listOfLinkedExtraItems != null)
						this.listOfLinkedExtraItems.Dispose();

					if (this.listOfUserPick1 != null)
						this.listOfUserPick1.Dispose();

					if (this.listOfUserPick2 != null)
						this.listOfUserPick2.Dispose();

					if (this.listOfUserPick3 != null)
						this.listOfUserPick3.Dispose();
						
					if (this.listOfUserPick4 != null)
						this.listOfUserPick4.Dispose();

					if (this.listOfUserPick5 != null)
						this.listOfUserPick5.Dispose();
				}

				// MUST ALWAYS CALL BASE CLASS TO CLEAN UP
				base.Dispose(isDisposing);

				// Note disposing has been done.
				disposed = true;
            }
		}

		/// <summary>
		/// Returns the Id of the music item.
		/// </summary>
		/// <returns>The Id of the music item.</returns>
		public override int GetIDOfItem()
		{
			// Gives callers of the base class the music record Id held in IDOfMusicItem, through
			// the ID property.
			return this.ID;
		}
		
		/// <summary>
		/// Opens up the music item record from the database and places it into the internal DataSet.
		/// </summary>
		private void Open()
		{
			// Two media filters are used. Music-only applies to lists specific to this media; ALL
			// applies to shared lists such as status, countries, languages, currencies, vendors
			// and locations.
			Media mediaTypeMusicOnly = new Media("MUSIC");
			Media mediaTypeAll = new Media("ALL");

			// Code lookup lists are loaded at once with Open, so the UpdateX methods can search
			// their Description column straight away.
			this.listOfStatus = new CodeList(Code.CodeTypes.Status,mediaTypeAll);
			this.listOfStatus.Open();
			
			// Series and publisher lists are built without a separate Open call. UpdateSeries and
			// UpdatePublisher search them by Name.
			this.listOfSeries = new SeriesList(mediaTypeMusicOnly);
			
			// Per-item link lists take IDOfMusicItem, which is why every constructor settles the
			// Id before calling this method.
			this.listOfLinkedArtists = new ArtistLinkList(IDOfMusicItem,ArtistLink.ArtistTypes.CollectionItem);
			this.listOfLinkedCategories = new CategoryLinkList(IDOfMusicItem);
							
			this.listOfFormats = new CodeList(Code.CodeTypes.Format,mediaTypeMusicOnly);
			this.listOfFormats.Open();
			
			this.listOfStudios = new CodeList(Code.CodeTypes.Studio,mediaTypeMusicOnly);
			this.listOfStudios.Open();

			this.listOfVenues = new CodeList(Code.CodeTypes.Venue,mediaTypeMusicOnly);
			this.listOfVenues.Open();

			this.listOfTours = new CodeList(Code.CodeTypes.Tour,mediaTypeMusicOnly);
			this.listOfTours.Open();

			this.listOfAudioTracks = new AudioTrackLinkList(IDOfMusicItem);
									
			this.listOfCaseTypes = new CodeList(Code.CodeTypes.CaseType,mediaTypeMusicOnly);
			this.listOfCaseTypes.Open();

			this.listOfFileFormats = new CodeList(Code.CodeTypes.FileFormat,mediaTypeMusicOnly);
			this.listOfFileFormats.Open();

			this.listOfPublishers = new PublisherList(mediaTypeMusicOnly);
									
			// Countries and languages use the ALL filter for both the current and the original
			// fields. Their UpdateX methods register new codes under ALL as well.
			this.listOfPublicationCountries = new CodeList(Code.CodeTypes.Country,mediaTypeAll);
			this.listOfPublicationCountries.Open();

			this.listOfLanguages = new CodeList(Code.CodeTypes.Language,mediaTypeAll);
			this.listOfLanguages.Open();

			this.listOfAgeRatings = new CodeList(Code.CodeTypes.AgeRating,mediaTypeMusicOnly);
			this.listOfAgeRatings.Open();

			this.listOfOriginalPublishers = new PublisherList(mediaTypeMusicOnly);

			this.listOfOriginalPublicationCountries = new CodeList(Code.CodeTypes.Country,mediaTypeAll);
			this.listOfOriginalPublicationCountries.Open();

			this.listOfOriginalLanguages = new CodeList(Code.CodeTypes.Language,mediaTypeAll);
			this.listOfOriginalLanguages.Open();

			this.listOfOriginalSeries = new SeriesList(mediaTypeMusicOnly);
									
			// Purchase and cover price currencies are two separate list instances over the same
			// Currency codes, one for each Id field.
			this.listOfPurchaseCurrencies = new CodeList(Code.CodeTypes.Currency,mediaTypeAll);
			this.listOfPurchaseCurrencies.Open();

			this.listOfCoverPriceCurrencies = new CodeList(Code.CodeTypes.Currency,mediaTypeAll);
			this.listOfCoverPriceCurrencies.Open();

			this.listOfPurchaseVendors = new CodeList(Code.CodeTypes.Vendor,mediaTypeAll);
			this.listOfPurchaseVendors.Open();

			this.listOfAppraisers = new CodeList(Code.CodeTypes.Appraiser,mediaTypeMusicOnly);
			this.listOfAppraisers.Open();

			this.listOfInsurers = new CodeList(Code.CodeTypes.Insurer,mediaTypeMusicOnly);
			this.listOfInsurers.Open();

			this.listOfConditions = new CodeList(Code.CodeTypes.Condition,mediaTypeMusicOnly);
			this.listOfConditions.Open();

			this.listOfCoverConditions = new CodeList(Code.CodeTypes.CoverCondition,mediaTypeMusicOnly);
			this.listOfCoverConditions.Open();

			this.listOfStorages = new CodeList(Code.CodeTypes.Storage,mediaTypeMusicOnly);
			this.listOfStorages.Open();
			
			// Sub items, content items and usage history are keyed on this item, and the content
			// items are also filtered to music.
			this.listOfSubItems = new CollectionSubItemList(IDOfMusicItem);
			
			this.listOfContentItems = new CollectionItemContentList(IDOfMusicItem,mediaTypeMusicOnly);
			this.listOfUsageHistory = new UsageHistoryList(IDOfMusicItem);
			
			// Awards use the CollectionItem award type, the same owner kind passed to the artist
			// and document link lists.
			this.listOfAwards = new AwardList(IDOfMusicItem,Award.AwardTypes.CollectionItem);
			this.listOfReviews = new ReviewList(IDOfMusicItem);
			this.listOfLinkedExtraItems = new ExtraItemLinkList(IDOfMusicItem);

			// The collection list is not filtered by item or media. ToHTML uses it to turn
			// CollectionID into a Name.
			this.listOfCollections = new CollectionList();
			this.listOfCollections.Open();

			this.listOfLocations = new CodeList(Code.CodeTypes.Location,mediaTypeAll);
			this.listOfLocations.Open();

			this.listOfLoanSchemes = new LoanSchemeList();

			// Copies and loans are keyed on this item. The copy count later feeds the Copies field
			// in Save.
			this.listOfCopies = new CollectionItemCopyList(IDOfMusicItem);
			this.listOfLoans = new CollectionItemLoanList(IDOfMusicItem,-1,false);

			this.listOfLinkedDocuments = new DocumentLinkList(IDOfMusicItem,DocumentLink.DocumentTypes.CollectionItem);

			this.listOfUserPick1 = new CodeList(Code.CodeTypes.User1,mediaTypeMusicOnly);
			this.listOfUserPick1.Open();
									
			this.listOfUserPick2 = new CodeList(Code.CodeTypes.User2,mediaTypeMusicOnly);
			this.listOfUserPick2.Open();
									
			this.listOfUserPick3 = new CodeList(Code.CodeTypes.User3,mediaTypeMusicOnly);
			this.listOfUserPick3.Open();
									
			this.listOfUserPick4 = new CodeList(Code.CodeTypes.User4,mediaTypeMusicOnly);
			this.listOfUserPick4.Open();
									
			this.listOfUserPick5 = new CodeList(Code.CodeTypes.User5,mediaTypeMusicOnly);
			this.listOfUserPick5.Open();

			// Set up command and parameters, and execute it.
			this.AddParameter("@ID",this.IDOfMusicItem);
			// The row is fetched only after all lists exist, using the @ID parameter added just
			// above. The IsModified column is added to the loaded data afterwards.
			this.Open("MusicItem_GetByID");
			this.AddColumn("IsModified",typeof(bool));
		}

		/// <summary>
		/// Updates the status with the supplied value. If the value is not empty
		/// and has no entry in the list of status, the entry is retrieved or
		/// created and the item is set to it.
		/// </summary>
		/// <param name="controlText">The value to update the status with.</param>
		/// <param name="mediaType">The media type to set the status for.</param> 
		public void UpdateStatus(string controlText, Media mediaType)
		{
			// Does nothing when the field reads -1 and the text is blank. Blank text with a status
			// already set also returns, so clearing the box does not clear StatusID. Text that
			// matches a Description in listOfStatus leaves the field as it is; only unmatched text
			// is looked up or added and then assigned. controlText must not be null, since Trim is
			// called on it. For example, with Owned in the list, typing Owned changes nothing,
			// while typing Wanted stores the Id of a new or existing Wanted code.
			if (this.GetFieldAsInt("StatusID")!=-1 ||
				controlText.Trim() != string.Empty)
			{
				if (controlText.Trim()!=string.Empty)
				{
					if (this.listOfStatus.FindRow("Description",controlText.Trim()) == -1)
					{
						// Only do this if the item isn't in the database already
						Media mediaTypeAll = new Media("ALL");
						
						// New status codes are registered under the ALL media type, the same
						// filter listOfStatus was opened with. The untrimmed text is what gets
						// passed on.
						int id = Code.GetOrAddCode(Code.CodeTypes.Status,controlText,mediaTypeAll);
		
						// An Id of -1 from GetOrAddCode sets the field to null instead of storing
						// -1.
						if (id != -1)
							this.SetFieldValue("StatusID",id);
						else
							this.SetFieldValueToNull("StatusID");
					}
				}
				else
					return;
			}
		}

		/// <summary>
		/// Updates the series with the supplied value. If the value is not empty
		/// and has no entry in the list of series, the entry is retrieved or
		/// created and the item is set to it.
		/// </summary>
		/// <param name="controlText">The value to update the series with.</param>
		/// <param name="mediaType">The media type to set the series for.</param> 
		public void UpdateSeries(string controlText, Media mediaType)
		{
			// Same rule as UpdateStatus, except that the series list is matched by Name. A missing
			// series is created for the supplied media type through Series.GetOrAddSeries.
			if (this.GetFieldAsInt("SeriesID")!=-1 ||
				controlText.Trim() != string.Empty)
			{
				if (controlText.Trim()!=string.Empty)
				{
					if (this.listOfSeries.FindRow("Name",controlText.Trim()) == -1)
					{
						// Only do this if the item isn't in the database already
						int id = Series.GetOrAddSeries(controlText,mediaType);
		
						if (id != -1)
							this.SetFieldValue("SeriesID",id);
						else
							this.SetFieldValueToNull("SeriesID");
					}
				}
				else
					return;
			}
		}

		/// <summary>
		/// Updates the format with the supplied value. If the value is not empty
		/// and has no entry in the list of formats, the entry is retrieved or
		/// created and the item is set to it.
		/// </summary>
		/// <param name="controlText">The value to update the format with.</param>
		/// <param name="mediaType">The media type to set the format for.</param> 
		public void UpdateFormat(string controlText, Media mediaType)
		{
			// FormatID follows the same pattern. Trimmed text is compared with Description in
			// listOfFormats, and an unmatched value is passed to Code.GetOrAddCode with the
			// caller's media type; the returned Id, or null for -1, is stored.
			if (this.GetFieldAsInt("FormatID")!=-1 ||
				controlText.Trim() != string.Empty)
			{
				if (controlText.Trim()!=string.Empty)
				{
					if (this.listOfFormats.FindRow("Description",controlText.Trim()) == -1)
					{
						// Only do this if the item isn't in the database already
						int id = Code.GetOrAddCode(Code.CodeTypes.Format,controlText,mediaType);
		
						if (id != -1)
							this.SetFieldValue("FormatID",id);
						else
							this.SetFieldValueToNull("FormatID");
					}
				}
				else
					return;			
			}
		}

		/// <summary>
		/// Updates the studio with the supplied value. If the value is not empty
		/// and has no entry in the list of studios, the entry is retrieved or
		/// created and the item is set to it.
		/// </summary>
		/// <param name="controlText">The value to update the studio with.</param>
		/// <param name="mediaType">The media type to set the studio for.</param> 
		public void UpdateStudio(string controlText, Media mediaType)
		{
			// StudioID is handled like FormatID. A studio code is created for the supplied media
			// type only when the trimmed text is not already in listOfStudios.
			if (this.GetFieldAsInt("StudioID")!=-1 ||
				controlText.Trim() != string.Empty)
			{
				if (controlText.Trim()!=string.Empty)
				{
					if (this.listOfStudios.FindRow("Description",controlText.Trim()) == -1)
					{
						// Only do this if the item isn't in the database already
						int id = Code.GetOrAddCode(Code.CodeTypes.Studio,controlText,mediaType);
		
						if (id != -1)
							this.SetFieldValue("StudioID",id);
						else
							this.SetFieldValueToNull("StudioID");
					}
				}
				else
					return;
			}
		}

		/// <summary>
		/// Updates the venue with the supplied value. If the value is not empty
		/// and has no entry in the list of venues, the entry is retrieved or
		/// created and the item is set to it.
		/// </summary>
		/// <param name="controlText">The value to update the venue with.</param>
		/// <param name="mediaType">The media type to set the venue for.</param> 
		public void UpdateVenue(string controlText, Media mediaType)
		{
			// VenueID works the same way against listOfVenues. Typing an existing venue's
			// Description leaves the field unchanged.
			if (this.GetFieldAsInt("VenueID")!=-1 ||
				controlText.Trim() != string.Empty)
			{
				if (controlText.Trim()!=string.Empty)
				{
					if (this.listOfVenues.FindRow("Description",controlText.Trim()) == -1)
					{
						// Only do this if the item isn't in the database already
						int id = Code.GetOrAddCode(Code.CodeTypes.Venue,controlText,mediaType);
		
						if (id != -1)
							this.SetFieldValue("VenueID",id);
						else
							this.SetFieldValueToNull("VenueID");
					}
				}
				else
					return;
			}
		}

		/// <summary>
		/// Updates the tour with the supplied value. If the value is not empty
		/// and has no entry in the list of tours, the entry is retrieved or
		/// created and the item is set to it.
		/// </summary>
		/// <param name="controlText">The value to update the tour with.</param>
		/// <param name="mediaType">The media type to set the tour for.</param> 
		public void UpdateTour(string controlText, Media mediaType)
		{
			// TourID works the same way against listOfTours, with new tour codes created for the
			// supplied media type.
			if (this.GetFieldAsInt("TourID")!=-1 ||
				controlText.Trim() != string.Empty)
			{
				if (controlText.Trim()!=string.Empty)
				{
					if (this.listOfTours.FindRow("Description",controlText.Trim()) == -1)
					{
						// Only do this if the item isn't in the database already
						int id = Code.GetOrAddCode(Code.CodeTypes.Tour,controlText,mediaType);
		
						if (id != -1)
							this.SetFieldValue("TourID",id);
						else
							this.SetFieldValueToNull("TourID");
					}
				}
				else
					return;
			}
		}

		/// <summary>
		/// Updates the file format with the supplied value. If the value is not empty
		/// and has no entry in the list of file formats, the entry is retrieved or
		/// created and the item is set to it.
		/// </summary>
		/// <param name="controlText">The value to update the fileFormat with.</param>
		/// <param name="mediaType">The media type to set the fileFormat for.</param> 
		public void UpdateFileFormat(string controlText, Media mediaType)
		{
			// FileFormatID works the same way against listOfFileFormats. A blank entry never
			// clears an existing file format.
			if (this.GetFieldAsInt("FileFormatID")!=-1 ||
				controlText.Trim() != string.Empty)
			{
				if (controlText.Trim()!=string.Empty)
				{
					if (this.listOfFileFormats.FindRow("Description",controlText.Trim()) == -1)
					{
						// Only do this if the item isn't in the database already
						int id = Code.GetOrAddCode(Code.CodeTypes.FileFormat,controlText,mediaType);
		
						if (id != -1)
							this.SetFieldValue("FileFormatID",id);
						else
							this.SetFieldValueToNull("FileFormatID");
					}
				}
				else
					return;			
			}
		}

		/// <summary>
		/// Updates the case type with the supplied value. If the value is not empty
		/// and has no entry in the list of case types, the entry is retrieved or
		/// created and the item is set to it.
		/// </summary>
		/// <param name="controlText">The value to update the casetype with.</param>
		/// <param name="mediaType">The media type to set the casetype for.</param> 
		public void UpdateCaseType(string controlText, Media mediaType)
		{
			// CaseTypeID works the same way against listOfCaseTypes, with new case type codes
			// created for the supplied media type.
			if (this.GetFieldAsInt("CaseTypeID")!=-1 ||
				controlText.Trim() != string.Empty)
			{
				if (controlText.Trim()!=string.Empty)
				{
					if (this.listOfCaseTypes.FindRow("Description",controlText.Trim()) == -1)
					{
						// Only do this if the item isn't in the database already
						int id = Code.GetOrAddCode(Code.CodeTypes.CaseType,controlText,mediaType);
		
						if (id != -1)
							this.SetFieldValue("CaseTypeID",id);
						else
							this.SetFieldValueToNull("CaseTypeID");
					}
				}
				else
					return;			
			}
		}

		/// <summary>
		/// Updates the publisher with the supplied value. If the value is not empty
		/// and has no entry in the list of publishers, the entry is retrieved or
		/// created and the item is set to it.
		/// </summary>
		/// <param name="controlText">The value to update the publisher with.</param>
		/// <param name="mediaType">The media type to set the publisher for.</param> 
		public void UpdatePublisher(string controlText, Media mediaType)
		{
			// Publishers are matched by Name in listOfPublishers. A missing one comes from
			// Publisher.GetOrAddPublisher for the supplied media type, and -1 nulls PublisherID.
			if (this.GetFieldAsInt("PublisherID")!=-1 ||
				controlText.Trim() != string.Empty)
			{
				if (controlText.Trim()!=string.Empty)
				{
					if (this.listOfPublishers.FindRow("Name",controlText.Trim()) == -1)
					{
						// Only do this if the item isn't in the database already
						int id = Publisher.GetOrAddPublisher(controlText,mediaType);
		
						if (id != -1)
							this.SetFieldValue("PublisherID",id);
						else
							this.SetFieldValueToNull("PublisherID");
					}
				}
				else
					return;
			}
		}

		/// <summary>
		/// Updates the publication country with the supplied value. If the value is not empty
		/// and has no entry in the list of publication countries, the entry is retrieved or
		/// created and the item is set to it.
		/// </summary>
		/// <param name="controlText">The value to update the publication country with.</param>
		/// <param name="mediaType">The media type to set the publication country for.</param> 
		public void UpdatePublicationCountry(string controlText, Media mediaType)
		{
			// Countries are searched in listOfPublicationCountries. Unlike most lookups, a new
			// country is registered under ALL regardless of the media type passed in, matching
			// that list's filter.
			if (this.GetFieldAsInt("CountryOfPublicationID")!=-1 ||
				controlText.Trim() != string.Empty)
			{
				if (controlText.Trim()!=string.Empty)
				{
					if (this.listOfPublicationCountries.FindRow("Description",controlText.Trim()) == -1)
					{
						// Only do this if the item isn't in the database already
						Media mediaTypeAll = new Media("ALL");
						
						int id = Code.GetOrAddCode(Code.CodeTypes.Country,controlText,mediaTypeAll);
		
						if (id != -1)
							this.SetFieldValue("CountryOfPublicationID",id);
						else
							this.SetFieldValueToNull("CountryOfPublicationID");
					}
				}
				else
					return;
			}
		}

		/// <summary>
		/// Updates the language with the supplied value. If the value is not empty
		/// and has no entry in the list of languages, the entry is retrieved or
		/// created and the item is set to it.
		/// </summary>
		/// <param name="controlText">The value to update the language with.</param>
		/// <param name="mediaType">The media type to set the language for.</param> 
		public void UpdateLanguage(string controlText, Media mediaType)
		{
			// LanguageID follows the country rule. New language codes go under ALL, like the list
			// they are searched in.
			if (this.GetFieldAsInt("LanguageID")!=-1 ||
				controlText.Trim() != string.Empty)
			{
				if (controlText.Trim()!=string.Empty)
				{
					if (this.listOfLanguages.FindRow("Description",controlText.Trim()) == -1)
					{
						// Only do this if the item isn't in the database already
						Media mediaTypeAll = new Media("ALL");
		
						int id = Code.GetOrAddCode(Code.CodeTypes.Language,controlText,mediaTypeAll);
		
						if (id != -1)
							this.SetFieldValue("LanguageID",id);
						else
							this.SetFieldValueToNull("LanguageID");
					}
				}
				else
					return;
			}
		}

		/// <summary>
		/// Updates the age rating with the supplied value. If the value is not empty
		/// and has no entry in the list of age ratings, the entry is retrieved or
		/// created and the item is set to it.
		/// </summary>
		/// <param name="controlText">The value to update the ageRating with.</param>
		/// <param name="mediaType">The media type to set the ageRating for.</param> 
		public void UpdateAgeRating(string controlText, Media mediaType)
		{
			// AgeRatingID works the same way against listOfAgeRatings, with new ratings created
			// for the supplied media type.
			if (this.GetFieldAsInt("AgeRatingID") != -1 ||
				controlText.Trim() != string.Empty)
			{
				if (controlText.Trim()!=string.Empty)
				{
					if (this.listOfAgeRatings.FindRow("Description",controlText.Trim()) == -1)
					{
						// Only do this if the item isn't in the database already
						int id = Code.GetOrAddCode(Code.CodeTypes.AgeRating,controlText,mediaType);
		
						if (id != -1)
							this.SetFieldValue("AgeRatingID",id);
						else
							this.SetFieldValueToNull("AgeRatingID");
					}
				}
				else
					return;			
			}
		}

		/// <summary>
		/// Updates the original publisher with the supplied value. If the value is not empty
		/// and has no entry in the list of original publishers, the entry is retrieved or
		/// created and the item is set to it.
		/// </summary>
		/// <param name="controlText">The value to update the originalPublisher with.</param>
		/// <param name="mediaType">The media type to set the originalPublisher for.</param> 
		public void UpdateOriginalPublisher(string controlText, Media mediaType)
		{
			// OriginalPublisherID uses the same publisher rule, but searches
			// listOfOriginalPublishers, the second publisher list instance.
			if (this.GetFieldAsInt("OriginalPublisherID")!=-1 ||
				controlText.Trim() != string.Empty)
			{
				if (controlText.Trim()!=string.Empty)
				{
					if (this.listOfOriginalPublishers.FindRow("Name",controlText.Trim()) == -1)
					{
						// Only do this if the item isn't in the database already
						int id = Publisher.GetOrAddPublisher(controlText,mediaType);
		
						if (id != -1)
							this.SetFieldValue("OriginalPublisherID",id);
						else
							this.SetFieldValueToNull("OriginalPublisherID");
					}
				}
				else
					return;
			}
		}

		/// <summary>
		/// Updates the original publication country with the supplied value. If the value is not empty
		/// and has no entry in the list of original publication countries, the entry is retrieved or
		/// created and the item is set to it.
		/// </summary>
		/// <param name="controlText">The value to update the originalPublicationCountry with.</param>
		/// <param name="mediaType">The media type to set the originalPublicationCountry for.</param> 
		public void UpdateOriginalPublicationCountry(string controlText, Media mediaType)
		{
			// OriginalCountryOfPublicationID follows the country rule, with new codes under ALL,
			// and searches its own country list.
			if (this.GetFieldAsInt("OriginalCountryOfPublicationID")!=-1 ||
				controlText.Trim() != string.Empty)
			{
				if (controlText.Trim()!=string.Empty)
				{
					if (this.listOfOriginalPublicationCountries.FindRow("Description",controlText.Trim()) == -1)
					{
						// Only do this if the item isn't in the database already
						Media mediaTypeAll = new Media("ALL");
						
						int id = Code.GetOrAddCode(Code.CodeTypes.Country,controlText,mediaTypeAll);
		
						if (id != -1)
							this.SetFieldValue("OriginalCountryOfPublicationID",id);
						else
							this.SetFieldValueToNull("OriginalCountryOfPublicationID");
					}
				}
				else
					return;
			}
		}

		/// <summary>
		/// Updates the original language with the supplied value. If the value is not empty
		/// and has no entry in the list of original languages, the entry is retrieved or
		/// created and the item is set to it.
		/// </summary>
		/// <param name="controlText">The value to update the originalLanguage with.</param>
		/// <param name="mediaType">The media type to set the originalLanguage for.</param> 
		public void UpdateOriginalLanguage(string controlText, Media mediaType)
		{
			// OriginalLanguageID follows the language rule, with new codes under ALL, against
			// listOfOriginalLanguages.
			if (this.GetFieldAsInt("OriginalLanguageID")!=-1 ||
				controlText.Trim() != string.Empty)
			{
				if (controlText.Trim()!=string.Empty)
				{
					if (this.listOfOriginalLanguages.FindRow("Description",controlText.Trim()) == -1)
					{
						// Only do this if the item isn't in the database already
						Media mediaTypeAll = new Media("ALL");
						
						int id = Code.GetOrAddCode(Code.CodeTypes.Language,controlText,mediaTypeAll);
		
						if (id != -1)
							this.SetFieldValue("OriginalLanguageID",id);
						else
							this.SetFieldValueToNull("OriginalLanguageID");
					}
				}
				else
					return;
			}
		}

		/// <summary>
		/// Updates the original series with the supplied value. If the value is not empty
		/// and has no entry in the list of original series, the entry is retrieved or
		/// created and the item is set to it.
		/// </summary>
		/// <param name="controlText">The value to update the originalSeries with.</param>
		/// <param name="mediaType">The media type to set the originalSeries for.</param> 
		public void UpdateOriginalSeries(string controlText, Media mediaType)
		{
			// OriginalSeriesID follows the series rule, matching by Name in listOfOriginalSeries
			// and creating series for the supplied media type.
			if (this.GetFieldAsInt("OriginalSeriesID")!=-1 ||
				controlText.Trim() != string.Empty)
			{
				if (controlText.Trim()!=string.Empty)
				{
					if (this.listOfOriginalSeries.FindRow("Name",controlText.Trim()) == -1)
					{
						// Only do this if the item isn't in the database already
						int id = Series.GetOrAddSeries(controlText,mediaType);
		
						if (id != -1)
							this.SetFieldValue("OriginalSeriesID",id);
						else
							this.SetFieldValueToNull("OriginalSeriesID");
					}
				}
				else
					return;
			}
		}
		
		/// <summary>
		/// Updates the purchase currency with the supplied value. If the value is not empty
		/// and has no entry in the list of purchase currencies, the entry is retrieved or
		/// created and the item is set to it.
		/// </summary>
		/// <param name="controlText">The value to update the purchaseCurrency with.</param>
		/// <param name="mediaType">The media type to set the purchaseCurrency for.</param> 
		public void UpdatePurchaseCurrency(string controlText, Media mediaType)
		{
			// PurchaseCurrencyID searches the purchase currency list, and new currencies are
			// registered under ALL.
			if (this.GetFieldAsInt("PurchaseCurrencyID")!=-1 ||
				controlText.Trim() != string.Empty)
			{
				if (controlText.Trim()!=string.Empty)
				{
					if (this.listOfPurchaseCurrencies.FindRow("Description",controlText.Trim()) == -1)
					{
						// Only do this if the item isn't in the database already
						Media mediaTypeAll = new Media("ALL");
						
						int id = Code.GetOrAddCode(Code.CodeTypes.Currency,controlText,mediaTypeAll);
		
						if (id != -1)
							this.SetFieldValue("PurchaseCurrencyID",id);
						else
							this.SetFieldValueToNull("PurchaseCurrencyID");
					}
				}
				else
					return;
			}
		}
		
		/// <summary>
		/// Updates the cover price currency with the supplied value. If the value is not empty
		/// and has no entry in the list of cover price currencies, the entry is retrieved or
		/// created and the item is set to it.
		/// </summary>
		/// <param name="controlText">The value to update the coverPriceCurrency with.</param>
		/// <param name="mediaType">The media type to set the coverPriceCurrency for.</param> 
		public void UpdateCoverPriceCurrency(string controlText, Media mediaType)
		{
			// CoverPriceCurrencyID uses the same currency rule against its own list instance, so
			// each currency field is matched separately.
			if (this.GetFieldAsInt("CoverPriceCurrencyID")!=-1 ||
				controlText.Trim() != string.Empty)
			{
				if (controlText.Trim()!=string.Empty)
				{
					if (this.listOfCoverPriceCurrencies.FindRow("Description",controlText.Trim()) == -1)
					{
						// Only do this if the item isn't in the database already
						Media mediaTypeAll = new Media("ALL");
						
						int id = Code.GetOrAddCode(Code.CodeTypes.Currency,controlText,mediaTypeAll);
		
						if (id != -1)
							this.SetFieldValue("CoverPriceCurrencyID",id);
						else
							this.SetFieldValueToNull("CoverPriceCurrencyID");
					}
				}
				else
					return;
			}
		}
		
		/// <summary>
		/// Updates the purchase vendor with the supplied value. If the value is not empty
		/// and has no entry in the list of purchase vendors, the entry is retrieved or
		/// created and the item is set to it.
		/// </summary>
		/// <param name="controlText">The value to update the purchaseVendor with.</param>
		/// <param name="mediaType">The media type to set the purchaseVendor for.</param> 
		public void UpdatePurchaseVendor(string controlText, Media mediaType)
		{
			// PurchaseVendorID works like the currencies, with new vendor codes registered under
			// ALL.
			if (this.GetFieldAsInt("PurchaseVendorID")!=-1 ||
				controlText.Trim() != string.Empty)
			{
				if (controlText.Trim()!=string.Empty)
				{
					if (this.listOfPurchaseVendors.FindRow("Description",controlText.Trim()) == -1)
					{
						// Only do this if the item isn't in the database already
						Media mediaTypeAll = new Media("ALL");
						
						int id = Code.GetOrAddCode(Code.CodeTypes.Vendor,controlText,mediaTypeAll);
		
						if (id != -1)
							this.SetFieldValue("PurchaseVendorID",id);
						else
							this.SetFieldValueToNull("PurchaseVendorID");
					}
				}
				else
					return;
			}
		}

		/// <summary>
		/// Updates the appraiser with the supplied value. If the value is not empty
		/// and has no entry in the list of appraisers, the entry is retrieved or
		/// created and the item is set to it.
		/// </summary>
		/// <param name="controlText">The value to update the appraiser with.</param>
		/// <param name="mediaType">The media type to set the appraiser for.</param> 
		public void UpdateAppraiser(string controlText, Media mediaType)
		{
			// AppraiserID works the same way against listOfAppraisers, with new appraisers created
			// for the supplied media type.
			if (this.GetFieldAsInt("AppraiserID")!=-1 ||
				controlText.Trim() != string.Empty)
			{
				if (controlText.Trim()!=string.Empty)
				{
					if (this.listOfAppraisers.FindRow("Description",controlText.Trim()) == -1)
					{
						// Only do this if the item isn't in the database already
						int id = Code.GetOrAddCode(Code.CodeTypes.Appraiser,controlText,mediaType);
		
						if (id != -1)
							this.SetFieldValue("AppraiserID",id);
						else
							this.SetFieldValueToNull("AppraiserID");
					}
				}
				else
					return;
			}
		}
		
		/// <summary>
		/// Updates the insurer with the supplied value. If the value is not empty
		/// and has no entry in the list of insurers, the entry is retrieved or
		/// created and the item is set to it.
		/// </summary>
		/// <param name="controlText">The value to update the insurer with.</param>
		/// <param name="mediaType">The media type to set the insurer for.</param> 
		public void UpdateInsurer(string controlText, Media mediaType)
		{
			// InsurerID works the same way against listOfInsurers, with new insurers created for
			// the supplied media type.
			if (this.GetFieldAsInt("InsurerID")!=-1 ||
				controlText.Trim() != string.Empty)
			{
				if (controlText.Trim()!=string.Empty)
				{
					if (this.listOfInsurers.FindRow("Description",controlText.Trim()) == -1)
					{
						// Only do this if the item isn't in the database already
						int id = Code.GetOrAddCode(Code.CodeTypes.Insurer,controlText,mediaType);
		
						if (id != -1)
							this.SetFieldValue("InsurerID",id);
						else
							this.SetFieldValueToNull("InsurerID");
					}
				}
				else
					return;
			}
		}
		
		/// <summary>
		/// Updates the condition with the supplied value. If the value is not empty
		/// and has no entry in the list of conditions, the entry is retrieved or
		/// created and the item is set to it.
		/// </summary>
		/// <param name="controlText">The value to update the condition with.</param>
		/// <param name="mediaType">The media type to set the condition for.</param> 
		public void UpdateCondition(string controlText, Media mediaType)
		{
			// ConditionID works the same way against listOfConditions. Known text leaves the Id
			// unchanged, and new text creates a condition code.
			if (this.GetFieldAsInt("ConditionID")!=-1 ||
				controlText.Trim() != string.Empty)
			{
				if (controlText.Trim()!=string.Empty)
				{
					if (this.listOfConditions.FindRow("Description",controlText.Trim()) == -1)
					{
						// Only do this if the item isn't in the database already
						int id = Code.GetOrAddCode(Code.CodeTypes.Condition,controlText,mediaType);
		
						if (id != -1)
							this.SetFieldValue("ConditionID",id);
						else
							this.SetFieldValueToNull("ConditionID");
					}
				}
				else
					return;
			}
		}
		
		/// <summary>
		/// Updates the cover condition with the supplied value. If the value is not empty
		/// and has no entry in the list of cover conditions, the entry is retrieved or
		/// created and the item is set to it.
		/// </summary>
		/// <param name="controlText">The value to update the coverCondition with.</param>
		/// <param name="mediaType">The media type to set the coverCondition for.</param> 
		public void UpdateCoverCondition(string controlText, Media mediaType)
		{
			// CoverConditionID works the same way against listOfCoverConditions, which is separate
			// from the item condition list.
			if (this.GetFieldAsInt("CoverConditionID")!=-1 ||
				controlText.Trim() != string.Empty)
			{
				if (controlText.Trim()!=string.Empty)
				{
					if (this.listOfCoverConditions.FindRow("Description",controlText.Trim()) == -1)
					{
						// Only do this if the item isn't in the database already
						int id = Code.GetOrAddCode(Code.CodeTypes.CoverCondition,controlText,mediaType);
		
						if (id != -1)
							this.SetFieldValue("CoverConditionID",id);
						else
							this.SetFieldValueToNull("CoverConditionID");
					}
				}
				else
					return;
			}
		}

		/// <summary>
		/// Updates the storage with the supplied value. If the value is not empty
		/// and has no entry in the list of storages, the entry is retrieved or
		/// created and the item is set to it.
		/// </summary>
		/// <param name="controlText">The value to update the storage with.</param>
		/// <param name="mediaType">The media type to set the storage for.</param> 
		public void UpdateStorage(string controlText, Media mediaType)
		{
			// StorageID works the same way against listOfStorages, with new storage codes created
			// for the supplied media type.
			if (this.GetFieldAsInt("StorageID")!=-1 ||
				controlText.Trim() != string.Empty)
			{
				if (controlText.Trim()!=string.Empty)
				{
					if (this.listOfStorages.FindRow("Description",controlText.Trim()) == -1)
					{
						// Only do this if the item isn't in the database already
						int id = Code.GetOrAddCode(Code.CodeTypes.Storage,controlText,mediaType);
		
						if (id != -1)
							this.SetFieldValue("StorageID",id);
						else
							this.SetFieldValueToNull("StorageID");
					}
				}
				else
					return;
			}
		}

		/// <summary>
		/// Updates the location with the supplied value. If the value is not empty
		/// and has no entry in the list of locations, the entry is retrieved or
		/// created and the item is set to it.
		/// </summary>
		/// <param name="controlText">The value to update the location with.</param>
		/// <param name="mediaType">The media type to set the location for.</param> 
		public void UpdateLocation(string controlText, Media mediaType)
		{
			// LocationID searches listOfLocations, and new locations are registered under ALL like
			// the list itself.
			if (this.GetFieldAsInt("LocationID")!=-1 ||
				controlText.Trim() != string.Empty)
			{
				if (controlText.Trim()!=string.Empty)
				{
					if (this.listOfLocations.FindRow("Description",controlText.Trim()) == -1)
					{
						// Only do this if the item isn't in the database already
						Media mediaTypeAll = new Media("ALL");
				
						int id = Code.GetOrAddCode(Code.CodeTypes.Location,controlText,mediaTypeAll);
		
						if (id != -1)
							this.SetFieldValue("LocationID",id);
						else
							this.SetFieldValueToNull("LocationID");
					}
				}
				else
					return;
			}
		}

		/// <summary>
		/// Updates the UserPick1 with the supplied value. If the value is not empty
		/// and has no entry in the list of User Pick1s, the entry is retrieved or
		/// created and the item is set to it.
		/// </summary>
		/// <param name="controlText">The value to update the userPick1 with.</param>
		/// <param name="mediaType">The media type to set the userPick1 for.</param> 
		public void UpdateUserPick1(string controlText, Media mediaType)
		{
			// The user pick methods search through the public ListOfUserPick properties, which
			// return the same lists as the fields, and create codes of type User1 to User5 for the
			// supplied media type.
			if (this.GetFieldAsInt("UserPick1ID")!=-1 ||
				controlText.Trim() != string.Empty)
			{
				if (controlText.Trim()!=string.Empty)
				{
					if (this.ListOfUserPick1.FindRow("Description",controlText.Trim()) == -1)
					{
						// Only do this if the item isn't in the database already
						int id = Code.GetOrAddCode(Code.CodeTypes.User1,controlText,mediaType);
		
						if (id != -1)
							this.SetFieldValue("UserPick1ID",id);
						else
							this.SetFieldValueToNull("UserPick1ID");
					}
				}
				else
					return;
			}
		}
		
		/// <summary>
		/// Updates the UserPick2 with the supplied value. If the value is not empty
		/// and has no entry in the list of User Pick2s, the entry is retrieved or
		/// created and the item is set to it.
		/// </summary>
		/// <param name="controlText">The value to update the userPick2 with.</param>
		/// <param name="mediaType">The media type to set the userPick2 for.</param> 
		public void UpdateUserPick2(string controlText, Media mediaType)
		{
			// Same rule for UserPick2ID with code type User2.
			if (this.GetFieldAsInt("UserPick2ID")!=-1 ||
				controlText.Trim() != string.Empty)
			{
				if (controlText.Trim()!=string.Empty)
				{
					if (this.ListOfUserPick2.FindRow("Description",controlText.Trim()) == -1)
					{
						// Only do this if the item isn't in the database already
						int id = Code.GetOrAddCode(Code.CodeTypes.User2,controlText,mediaType);
		
						if (id != -1)
							this.SetFieldValue("UserPick2ID",id);
						else
							this.SetFieldValueToNull("UserPick2ID");
					}
				}
				else
					return;
			}
		}
		
		/// <summary>
		/// Updates the UserPick3 with the supplied value. If the value is not empty
		/// and has no entry in the list of User Pick3s, the entry is retrieved or
		/// created and the item is set to it.
		/// </summary>
		/// <param name="controlText">The value to update the userPick3 with.</param>
		/// <param name="mediaType">The media type to set the userPick3 for.</param> 
		public void UpdateUserPick3(string controlText, Media mediaType)
		{
			// Same rule for UserPick3ID with code type User3.
			if (this.GetFieldAsInt("UserPick3ID")!=-1 ||
				controlText.Trim() != string.Empty)
			{
				if (controlText.Trim()!=string.Empty)
				{
					if (this.ListOfUserPick3.FindRow("Description",controlText.Trim()) == -1)
					{
						// Only do this if the item isn't in the database already
						int id = Code.GetOrAddCode(Code.CodeTypes.User3,controlText,mediaType);
		
						if (id != -1)
							this.SetFieldValue("UserPick3ID",id);
						else
							this.SetFieldValueToNull("UserPick3ID");
					}
				}
				else
					return;
			}
		}
		
		/// <summary>
		/// Updates the UserPick4 with the supplied value. If the value is not empty
		/// and has no entry in the list of User Pick4s, the entry is retrieved or
		/// created and the item is set to it.
		/// </summary>
		/// <param name="controlText">The value to update the userPick4 with.</param>
		/// <param name="mediaType">The media type to set the userPick4 for.</param> 
		public void UpdateUserPick4(string controlText, Media mediaType)
		{
			// Same rule for UserPick4ID with code type User4.
			if (this.GetFieldAsInt("UserPick4ID")!=-1 ||
				controlText.Trim() != string.Empty)
			{
				if (controlText.Trim()!=string.Empty)
				{
					if (this.ListOfUserPick4.FindRow("Description",controlText.Trim()) == -1)
					{
						// Only do this if the item isn't in the database already
						int id = Code.GetOrAddCode(Code.CodeTypes.User4,controlText,mediaType);
		
						if (id != -1)
							this.SetFieldValue("UserPick4ID",id);
						else
							this.SetFieldValueToNull("UserPick4ID");
					}
				}
				else
					return;
			}
		}

		/// <summary>
		/// Updates the UserPick5 with the supplied value. If the value is not empty
		/// and has no entry in the list of User Pick5s, the entry is retrieved or
		/// created and the item is set to it.
		/// </summary>
		/// <param name="controlText">The value to update the userPick5 with.</param>
		/// <param name="mediaType">The media type to set the userPick5 for.</param> 
		public void UpdateUserPick5(string controlText, Media mediaType)
		{
			// Same rule for UserPick5ID with code type User5.
			if (this.GetFieldAsInt("UserPick5ID")!=-1 ||
				controlText.Trim() != string.Empty)
			{
				if (controlText.Trim()!=string.Empty)
				{
					if (this.ListOfUserPick5.FindRow("Description",controlText.Trim()) == -1)
					{
						// Only do this if the item isn't in the database already
						int id = Code.GetOrAddCode(Code.CodeTypes.User5,controlText,mediaType);
		
						if (id != -1)
							this.SetFieldValue("UserPick5ID",id);
						else
							this.SetFieldValueToNull("UserPick5ID");
					}
				}
				else
					return;
			}
		}

		/// <summary>
		/// Validates the contents of the music item ready for saving to the database.
		/// </summary>
		/// <param name="errorList">A list of errors to be populated should the music item not validate.</param>
		/// <param name="databaseFieldList">The list of fields to validate.</param>
		/// <returns>True if the item validates; otherwise, returns false.</returns>
		public bool Validate(ref StringList errorList,DatabaseFieldList databaseFieldList)
		{
			// Clears the caller's list first, so it holds only the errors from this run.
			errorList.Clear();
			
			bool r = true;
			
			// Always do the custom rules first, even if they get overridden below.
			r = this.ValidateCustomRules(ref errorList,databaseFieldList,"MUSIC");
			
			// Addititional field validation behaviours go here
			if (r)
			{
				// The built-in checks run only when the custom MUSIC rules pass; otherwise the
				// method returns false with only the custom errors. A title of only spaces counts
				// as blank, for example '   ' trims to length 0 and adds the error.
				if (this.GetFieldAsString("Title").Trim().Length == 0)
				{
					errorList.Add("Title: Field cannot be blank.");
					r = false;
				}
				
				// Blank user numbers are allowed. A non-blank one is read back as an int and
				// passed to Helper.IsValidInt, and a false result adds an error headed with the
				// field's CustomName rather than the raw column name.
				if ((this.GetFieldAsString("UserNumber1").Trim().Length != 0) &&
					(Helper.IsValidInt(this.GetFieldAsInt("UserNumber1"))==false))
				{
					DatabaseField fieldObj = new DatabaseField("UserNumber1");
					errorList.Add(fieldObj.CustomName + ": Field must have a valid value.");
					r = false;
				}
				
				// UserNumber2 to UserNumber5 repeat the same check, each adding its own message,
				// so several errors can be reported in one call.
				if ((this.GetFieldAsString("UserNumber2").Trim().Length != 0) &&
					(Helper.IsValidInt(this.GetFieldAsInt("UserNumber2"))==false))
				{
					DatabaseField fieldObj = new DatabaseField("UserNumber2");
					errorList.Add(fieldObj.CustomName + ": Field must have a valid value.");
					r = false;
				}
				
				if ((this.GetFieldAsString("UserNumber3").Trim().Length != 0) &&
					(Helper.IsValidInt(this.GetFieldAsInt("UserNumber3"))==false))
				{
					DatabaseField fieldObj = new DatabaseField("UserNumber3");
					errorList.Add(fieldObj.CustomName + ": Field must have a valid value.");
					r = false;
				}
				
				if ((this.GetFieldAsString("UserNumber4").Trim().Length != 0) &&
					(Helper.IsValidInt(this.GetFieldAsInt("UserNumber4"))==false))
				{
					DatabaseField fieldObj = new DatabaseField("UserNumber4");
					errorList.Add(fieldObj.CustomName + ": Field must have a valid value.");
					r = false;
				}
				
				if ((this.GetFieldAsString("UserNumber5").Trim().Length != 0) &&
					(Helper.IsValidInt(this.GetFieldAsInt("UserNumber5"))==false))
				{
					DatabaseField fieldObj = new DatabaseField("UserNumber5");
					errorList.Add(fieldObj.CustomName + ": Field must have a valid value.");
					r = false;
				}
				
				// The result is recorded in isValidated only here, after every built-in check has
				// run.
				this.isValidated = r;
				
				return r;
			}
			
			return r;
		}
		
		/// <summary>
		/// Checks the contents of the item to determine whether any data that
		/// requires the music item to be saved has changed.
		/// </summary>
		/// <returns>True if any data that requires the music item to be saved has changed;
		/// otherwise, returns false.</returns>
		public bool HasItemDataChanged()
		{
			// Starts from HasChanges on the row data. Even when that is false, any of the ten
			// tracked lists with IsModified set makes the result true.
			bool r = this.HasChanges();
		
			if ((!r) &&
				(!this.listOfAudioTracks.IsModified) &&
				(!this.listOfLinkedArtists.IsModified) &&
				(!this.listOfLinkedCategories.IsModified) &&
				(!this.listOfSubItems.IsModified) &&
				(!this.listOfContentItems.IsModified) &&
				(!this.listOfAwards.IsModified) &&
				(!this.listOfReviews.IsModified) &&
				(!this.listOfCopies.IsModified) &&
				(!this.listOfLinkedDocuments.IsModified) &&
				(!this.listOfLinkedExtraItems.IsModified))
				return false;
			
			return true;
		}

		/// <summary>
		/// Saves the content of the music item to the database.
		/// </summary>
		/// <param name="errorList">The list to populate in the event of an error.</param>
		/// <returns>True if the music item was written to the database correctly; otherwise, returns false.</returns>
		public override bool Save(ref StringList errorList)
		{
			// Returns true without touching the database when neither the item's IsModified flag
			// nor any of the ten tracked lists is set. Validate is separate and is not called
			// here.
			if (!this.IsModified &&
				(!this.listOfAudioTracks.IsModified) &&
				(!this.listOfLinkedArtists.IsModified) &&
				(!this.listOfLinkedCategories.IsModified) &&
				(!this.listOfSubItems.IsModified) &&
				(!this.listOfContentItems.IsModified) &&
				(!this.listOfAwards.IsModified) &&
				(!this.listOfReviews.IsModified) &&
				(!this.listOfCopies.IsModified) &&
				(!this.listOfLinkedDocuments.IsModified) &&
				(!this.listOfLinkedExtraItems.IsModified))
				return true;

			// Collate linked lists etc.
			if (this.listOfAudioTracks.IsModified)
				this.SetFieldValue("AudioTracks",this.listOfAudioTracks.ToString());
			
			// Each modified link list is turned into text with ToString and stored in its own
			// field, so the update below writes what the lists hold. An unmodified list leaves its
			// field as loaded.
			if (this.listOfLinkedArtists.IsModified)
				this.SetFieldValue("Artists",this.listOfLinkedArtists.ToString());

			if (this.listOfLinkedCategories.IsModified)
				this.SetFieldValue("Categories",this.listOfLinkedCategories.ToString());
				
			if (this.listOfSubItems.IsModified)
				this.SetFieldValue("SubItems",this.listOfSubItems.ToString());
			
			if (this.listOfContentItems.IsModified)
			    this.SetFieldValue("Contents",this.listOfContentItems.ToString());
				
			if (this.listOfAwards.IsModified)
				this.SetFieldValue("Awards",this.listOfAwards.ToString());
				
			if (this.listOfReviews.IsModified)
				this.SetFieldValue("OtherReviews",this.listOfReviews.ToString());

			if (this.listOfLinkedDocuments.IsModified)
				this.SetFieldValue("Documents",this.listOfLinkedDocuments.ToString());

			if (this.listOfLinkedExtraItems.IsModified)
				this.SetFieldValue("Extras",this.listOfLinkedExtraItems.ToString());

			// Copies stores a count, not text: three entries in listOfCopies put 3 into the field.
			if (this.listOfCopies.IsModified)
				this.SetFieldValue("Copies",this.listOfCopies.Count);

			// A separate DataObject carries the update parameters, and the finally block disposes
			// it whether Execute returns or throws.
			DataObject objData = new DataObject();
			
			try
			{
				objData.AddParameter("@ID",this.ID);
				// Records the signed-in user's ID and the current local time as the last edit.
				objData.AddParameter("@LastEditedByUserID",Security.User.GetFieldAsInt("ID"));
				objData.AddParameter("@DateOfLastChange",DateTime.Now);
				
				// Set the content -based caseing for the title field
				if (Setting.Global.UseShiftWordsForTitle)
				{
					// The shift-word step applies to both Title and SubTitle and is written back
					// into the row. The stored value and the HTML built later therefore use the
					// adjusted text.
					this.SetFieldValue("Title",Helper.ShiftWordForTitle(this.GetFieldAsString("Title")));
					this.SetFieldValue("SubTitle",Helper.ShiftWordForTitle(this.GetFieldAsString("SubTitle")));
				}
				
				// Capitalisation runs after the shift-word step and only on Title. With both
				// settings on, the title gets both changes in that order, while SubTitle gets only
				// the first.
				if (Setting.Global.UseCapitalsForTitle)
					this.SetFieldValue("Title",Helper.GetCaseForString(this.GetFieldAsString("Title")));
					
				// Title and SubTitle are read only after those changes, so the database receives
				// the adjusted text.
				objData.AddParameter("@Title",this.GetField("Title"));
				objData.AddParameter("@SubTitle",this.GetField("SubTitle"));
				objData.AddParameter("@Code",this.GetField("Code"));
				objData.AddParameter("@StatusID",this.GetField("StatusID"));
				objData.AddParameter("@ASIN",this.GetField("ASIN"));
				objData.AddParameter("@FreeDbID",this.GetField("FreeDbID"));
				objData.AddParameter("@MusicbrainzID",this.GetField("MusicbrainzID"));
				
				// A barcode recognised as CueCat scanner output is decoded and written back into
				// the row before its parameter is added. Any other barcode is sent as typed.
				string barcodeStr = this.GetFieldAsString("Barcode");
				
				if (CueCatDecoder.IsCueCat(barcodeStr))
					this.SetFieldValue("Barcode",CueCatDecoder.Decode(barcodeStr));
				
				objData.AddParameter("@Barcode",this.GetField("Barcode"));
				objData.AddParameter("@CatalogNo",this.GetField("CatalogNo"));
				objData.AddParameter("@DiscNo",this.GetField("DiscNo"));
				objData.AddParameter("@LCCN",this.GetField("LCCN"));
				objData.AddParameter("@SeriesID",this.GetField("SeriesID"));
				objData.AddParameter("@Summary",this.GetField("Summary"));
				objData.AddParameter("@Keywords",this.GetField("Keywords"));
				// Artists and Categories carry the text collated above whenever their link lists
				// were modified.
				objData.AddParameter("@Artists",this.GetField("Artists"));
				objData.AddParameter("@Categories",this.GetField("Categories"));
				objData.AddParameter("@Dewey",this.GetField("Dewey"));
				objData.AddParameter("@LCC",this.GetField("LCC"));
				objData.AddParameter("@FormatID",this.GetField("FormatID"));
				objData.AddParameter("@StudioID",this.GetField("StudioID"));
				objData.AddParameter("@VenueID",this.GetField("VenueID"));
				objData.AddParameter("@TourID",this.GetField("TourID"));
				objData.AddParameter("@Height",this.GetField("Height"));
				objData.AddParameter("@Width",this.GetField("Width"));
				objData.AddParameter("@Depth",this.GetField("Depth"));
				// Dimensions is not read from the row but is worked out here from Height, Width
				// and Depth by CalculateItemDimensions.
				objData.AddParameter("@Dimensions",this.CalculateItemDimensions(this.GetFieldAsInt("Height"),this.GetFieldAsInt("Width"),this.GetFieldAsInt("Depth")));
				objData.AddParameter("@AudioTracks",this.GetField("AudioTracks"));
				objData.AddParameter("@IsBootleg",this.GetField("IsBootleg"));
				objData.AddParameter("@IsCompilation",this.GetField("IsCompilation"));
				objData.AddParameter("@IsDemo",this.GetField("IsDemo"));
				objData.AddParameter("@IsInstrumental",this.GetField("IsInstrumental"));
				objData.AddParameter("@IsLive",this.GetField("IsLive"));
				objData.AddParameter("@IsPromo",this.GetField("IsPromo"));
				objData.AddParameter("@IsSoundtrack",this.GetField("IsSoundtrack"));
				objData.AddParameter("@IsRemastered",this.GetField("IsRemastered"));
				objData.AddParameter("@IsCollectable",this.GetField("IsCollectable"));
				objData.AddParameter("@IsAutographed",this.GetField("IsAutographed"));
				objData.AddParameter("@IsElectronic",this.GetField("IsElectronic"));
				objData.AddParameter("@NameOfElectronicFile",this.GetField("NameOfElectronicFile"));
				objData.AddParameter("@FileFormatID",this.GetField("FileFormatID"));
				objData.AddParameter("@RunningTime",this.GetField("RunningTime"));
				objData.AddParameter("@CaseTypeID",this.GetField("CaseTypeID"));
				objData.AddParameter("@NoOfFiles",this.GetField("NoOfFiles"));
				objData.AddParameter("@PublisherID",this.GetField("PublisherID"));
				objData.AddParameter("@DateOfPublication",this.GetField("DateOfPublication"));
				objData.AddParameter("@DateOfCopyright",this.GetField("DateOfCopyright"));
				objData.AddParameter("@CountryOfPublicationID",this.GetField("CountryOfPublicationID"));
				objData.AddParameter("@LanguageID",this.GetField("LanguageID"));
				objData.AddParameter("@SubTitles",this.GetField("SubTitles"));
				objData.AddParameter("@AgeRatingID",this.GetField("AgeRatingID"));
				objData.AddParameter("@IsFirstPressing",this.GetField("IsFirstPressing"));
				objData.AddParameter("@IsReissue",this.GetField("IsReissue"));
				objData.AddParameter("@OriginalTitle",this.GetField("OriginalTitle"));
				objData.AddParameter("@OriginalSubTitle",this.GetField("OriginalSubTitle"));
				objData.AddParameter("@OriginalPublisherID",this.GetField("OriginalPublisherID"));
				objData.AddParameter("@OriginalDateOfPublication",this.GetField("OriginalDateOfPublication"));
				objData.AddParameter("@OriginalDateOfCopyright",this.GetField("OriginalDateOfCopyright"));
				objData.AddParameter("@OriginalCountryOfPublicationID",this.GetField("OriginalCountryOfPublicationID"));
				objData.AddParameter("@OriginalLanguageID",this.GetField("OriginalLanguageID"));
				objData.AddParameter("@OriginalSeriesID",this.GetField("OriginalSeriesID"));
				objData.AddParameter("@DateOfPurchase",this.GetField("DateOfPurchase"));
				objData.AddParameter("@PurchaseCurrencyID",this.GetField("PurchaseCurrencyID"));
				objData.AddParameter("@CostOfPurchase",this.GetField("CostOfPurchase"));
				objData.AddParameter("@CoverPriceCurrencyID",this.GetField("CoverPriceCurrencyID"));
				objData.AddParameter("@CurrentValue",this.GetField("CurrentValue"));
				objData.AddParameter("@PurchaseVendorID",this.GetField("PurchaseVendorID"));
				objData.AddParameter("@AppraiserID",this.GetField("AppraiserID"));
				objData.AddParameter("@InsurerID",this.GetField("InsurerID"));
				objData.AddParameter("@IsForSale",this.GetField("IsForSale"));
				objData.AddParameter("@DateOfSale",this.GetField("DateOfSale"));
				objData.AddParameter("@CoverPrice",this.GetField("CoverPrice"));
				objData.AddParameter("@SellingPrice",this.GetField("SellingPrice"));
				objData.AddParameter("@ConditionID",this.GetField("ConditionID"));
				objData.AddParameter("@CoverConditionID",this.GetField("CoverConditionID"));
				objData.AddParameter("@StorageID",this.GetField("StorageID"));
				objData.AddParameter("@SubItems",this.GetField("SubItems"));
				objData.AddParameter("@Contents",this.GetField("Contents"));
				objData.AddParameter("@Characters",this.GetField("Characters"));
				objData.AddParameter("@Rating",this.GetField("Rating"));
				objData.AddParameter("@IsRead",this.GetField("IsRead"));
				objData.AddParameter("@ListenedTo",this.GetField("ListenedTo"));
				objData.AddParameter("@DateLastRead",this.GetField("DateLastRead"));
				objData.AddParameter("@Awards",this.GetField("Awards"));
				objData.AddParameter("@Review",this.GetField("Review"));
				objData.AddParameter("@OtherReviews",this.GetField("OtherReviews"));
				objData.AddParameter("@CollectionID",this.GetField("CollectionID"));
				objData.AddParameter("@LocationID",this.GetField("LocationID"));
				// Copies holds the count stored above if listOfCopies was modified; otherwise the
				// loaded value is sent.
				objData.AddParameter("@Copies",this.GetField("Copies"));
				objData.AddParameter("@LoanSchemeID",this.GetField("LoanSchemeID"));
				objData.AddParameter("@IsTemplate",this.GetField("IsTemplate"));
				objData.AddParameter("@Loans",this.GetField("Loans"));
				objData.AddParameter("@Documents",this.GetField("Documents"));
				objData.AddParameter("@Extras",this.GetField("Extras"));
				objData.AddParameter("@Notes",this.GetField("Notes"));
				objData.AddParameter("@UserNumber1",this.GetField("UserNumber1"));
				objData.AddParameter("@UserNumber2",this.GetField("UserNumber2"));
				objData.AddParameter("@UserNumber3",this.GetField("UserNumber3"));
				objData.AddParameter("@UserNumber4",this.GetField("UserNumber4"));
				objData.AddParameter("@UserNumber5",this.GetField("UserNumber5"));
				objData.AddParameter("@UserText1",this.GetField("UserText1"));
				objData.AddParameter("@UserText2",this.GetField("UserText2"));
				objData.AddParameter("@UserText3",this.GetField("UserText3"));
				objData.AddParameter("@UserText4",this.GetField("UserText4"));
				objData.AddParameter("@UserText5",this.GetField("UserText5"));
				objData.AddParameter("@UserDate1",this.GetField("UserDate1"));
				objData.AddParameter("@UserDate2",this.GetField("UserDate2"));
				objData.AddParameter("@UserDate3",this.GetField("UserDate3"));
				objData.AddParameter("@UserDate4",this.GetField("UserDate4"));
				objData.AddParameter("@UserDate5",this.GetField("UserDate5"));
				objData.AddParameter("@UserPick1ID",this.GetField("UserPick1ID"));
				objData.AddParameter("@UserPick2ID",this.GetField("UserPick2ID"));
				objData.AddParameter("@UserPick3ID",this.GetField("UserPick3ID"));
				objData.AddParameter("@UserPick4ID",this.GetField("UserPick4ID"));
				objData.AddParameter("@UserPick5ID",this.GetField("UserPick5ID"));
				objData.AddParameter("@UserCheck1",this.GetField("UserCheck1"));
				objData.AddParameter("@UserCheck2",this.GetField("UserCheck2"));
				objData.AddParameter("@UserCheck3",this.GetField("UserCheck3"));
				objData.AddParameter("@UserCheck4",this.GetField("UserCheck4"));
				objData.AddParameter("@UserCheck5",this.GetField("UserCheck5"));
				objData.AddParameter("@UserNotes1",this.GetField("UserNotes1"));
				objData.AddParameter("@UserNotes2",this.GetField("UserNotes2"));
				objData.AddParameter("@UserNotes3",this.GetField("UserNotes3"));
				objData.AddParameter("@UserNotes4",this.GetField("UserNotes4"));
				objData.AddParameter("@UserNotes5",this.GetField("UserNotes5"));
				// The HTML is rendered at save time from the current row, so it reflects the title
				// and barcode changes made earlier in this method.
				objData.AddParameter("HTML",this.ToHTML());
				objData.AddParameter("@LVKey",this.GetField("LVKey"));
				objData.AddParameter("@LVURL",this.GetField("LVURL"));

				// The result of the update procedure is the method's result.
				bool saved = objData.Execute("MusicItem_UpdateByID");

				// All dirty flags are cleared once the update succeeds, so a second Save straight
				// after returns true at the early check.
				if (saved)
				{
					this.IsModified = false;
					this.listOfAudioTracks.IsModified = false;
					this.listOfLinkedArtists.IsModified = false;
					this.listOfLinkedCategories.IsModified = false;
					this.listOfSubItems.IsModified = false;
					this.listOfContentItems.IsModified = false;
					this.listOfAwards.IsModified = false;
					this.listOfReviews.IsModified = false;
					this.listOfCopies.IsModified = false;
					this.listOfLinkedDocuments.IsModified = false;
					this.listOfLinkedExtraItems.IsModified = false;
				}

				return saved;
			}
			finally
			{
				objData.Dispose();
			}
		}

		/// <summary>
		/// Returns the HTML representation of the music item based on the associated media type's default template.
		/// </summary>
		/// <returns>A string containing the HTML representation of the music item.</returns>
		public override string ToHTML()
		{
			// Looks up the default template for music. A result of -1 means there is none, and the
			// layout then stays empty for every replacement below.
			Media mediaType = new Media("MUSIC");
			int templateId = TemplateList.GetDefaultTemplateForMediaType(mediaType);
			
			StringBuilder layout = new StringBuilder();
			
			if (templateId != -1)
			{
				// The template is opened only to copy its Layout text, and the using block
				// disposes it straight after.
				using (Template t = new Template(templateId))
				{
					layout.Append(t.GetFieldAsString("Layout"));
				}
			}
						
			// Plain tokens take field text, lookup tokens turn an Id into the Description or Name
			// from the matching list, and bool tokens take a flag.
			HTMLItemPreview doc = new HTMLItemPreview(layout);
				
			doc.ReplaceToken("@TITLE",this.GetFieldAsString("Title"));
			doc.ReplaceToken("@SUBTITLE",this.GetFieldAsString("SubTitle"));
			doc.ReplaceToken("@CODE",this.GetFieldAsString("Code"));
			// StatusID is resolved through listOfStatus, so the status shows as its Description
			// text rather than its number.
			doc.ReplaceLookupToken("@STATUS",this.listOfStatus,this.GetFieldAsInt("StatusID"),"Description");
			doc.ReplaceToken("@BARCODE",this.GetFieldAsString("Barcode"));
			doc.ReplaceToken("@CATALOG_NO",this.GetFieldAsString("CatalogNo"));
			doc.ReplaceToken("@FREEDB_ID",this.GetFieldAsString("FreeDbID"));
			doc.ReplaceToken("@MUSICBRAINZ_ID",this.GetFieldAsString("MusicBrainzID"));
			doc.ReplaceToken("@DISC_NO",this.GetFieldAsString("DiscNo"));
			doc.ReplaceLookupToken("@SERIES",this.listOfSeries,this.GetFieldAsInt("SeriesID"),"Name");
			// Summary and the other free-text fields pass through
			// Helper.ConvertTextReturnsToHTMLTags, so line breaks typed by the user carry into the
			// HTML.
			doc.ReplaceToken("@SUMMARY",Helper.ConvertTextReturnsToHTMLTags(this.GetFieldAsString("Summary")));
			doc.ReplaceToken("@KEYWORDS",this.GetFieldAsString("Keywords"));
			// Artists are taken from the live link list. LIST_OF_CATEGORIES, by contrast, reads
			// the Categories field that Save fills from the category list.
			doc.ReplaceToken("@LIST_OF_ARTISTS",this.listOfLinkedArtists.ToDisplayString());
			doc.ReplaceToken("@LIST_OF_CATEGORIES",this.GetFieldAsString("Categories"));
			doc.ReplaceToken("@LCC",this.GetFieldAsString("LCC"));
			doc.ReplaceToken("@DEWEY",this.GetFieldAsString("Dewey"));
			doc.ReplaceLookupToken("@FORMAT",this.listOfFormats,this.GetFieldAsInt("FormatID"),"Description");
			doc.ReplaceLookupToken("@STUDIO",this.listOfStudios,this.GetFieldAsInt("StudioID"),"Description");
			doc.ReplaceLookupToken("@VENUE",this.listOfVenues,this.GetFieldAsInt("VenueID"),"Description");
			doc.ReplaceLookupToken("@TOUR",this.listOfTours,this.GetFieldAsInt("TourID"),"Description");
			doc.ReplaceToken("@DIMENSIONS",this.GetFieldAsString("Dimensions"));
			doc.ReplaceToken("@HEIGHT",this.GetFieldAsString("Height"));
			doc.ReplaceToken("@WIDTH",this.GetFieldAsString("Width"));
			doc.ReplaceToken("@DEPTH",this.GetFieldAsString("Depth"));			
			// LIST_OF_AUDIOTRACKS prints the AudioTracks field collated by Save, not the audio
			// track list itself.
			doc.ReplaceToken("@LIST_OF_AUDIOTRACKS",this.GetFieldAsString("AudioTracks"));
			doc.ReplaceBoolToken("@IS_BOOTLEG",this.GetFieldAsBool("IsBootleg"));
			doc.ReplaceBoolToken("@IS_COMPILATION",this.GetFieldAsBool("IsCompilation"));
			doc.ReplaceBoolToken("@IS_DEMO",this.GetFieldAsBool("IsDemo"));
			doc.ReplaceBoolToken("@IS_INSTRUMENTAL",this.GetFieldAsBool("IsInstrumental"));
			doc.ReplaceBoolToken("@IS_LIVE",this.GetFieldAsBool("IsLive"));
			doc.ReplaceBoolToken("@IS_PROMO",this.GetFieldAsBool("IsPromo"));
			doc.ReplaceBoolToken("@IS_SOUNDTRACK",this.GetFieldAsBool("IsSoundtrack"));
			doc.ReplaceBoolToken("@IS_REMASTERED",this.GetFieldAsBool("IsRemastered"));
			doc.ReplaceBoolToken("@IS_COLLECTABLE",this.GetFieldAsBool("IsCollectable"));
			doc.ReplaceBoolToken("@IS_AUTOGRAPHED",this.GetFieldAsBool("IsAutographed"));
			doc.ReplaceBoolToken("@IS_ELECTRONIC",this.GetFieldAsBool("IsElectronic"));
			doc.ReplaceToken("@NAME_OF_ELECTRONIC_FILE",this.GetFieldAsString("NameOfElectronicFile"));
			// The electronic file name feeds three tokens: the plain name, a hyperlink from
			// Document.CreateHTMLLinkForDocument and an embedded link from
			// Document.EmbedHTMLLinkForDocument.
			doc.ReplaceToken("@HYPERLINK_TO_ELECTRONIC_FILE",Document.CreateHTMLLinkForDocument(this.GetFieldAsString("NameOfElectronicFile")));
			doc.ReplaceToken("@PATH_TO_ELECTRONIC_FILE",Document.EmbedHTMLLinkForDocument(this.GetFieldAsString("NameOfElectronicFile")));
			doc.ReplaceLookupToken("@FILE_FORMAT",this.listOfFileFormats,this.GetFieldAsInt("FileFormatID"),"Description");
			// RunningTime is stored as an int and formatted by Helper.GetFormattedTimeFromOrdinal
			// for display.
			doc.ReplaceToken("@RUNNING_TIME",Helper.GetFormattedTimeFromOrdinal(this.GetFieldAsInt("RunningTime")));
			doc.ReplaceLookupToken("@CASE_TYPE",this.listOfCaseTypes,this.GetFieldAsInt("CaseTypeID"),"Description");
			doc.ReplaceToken("@NO_OF_FILES",this.GetFieldAsString("NoOfFiles"));
			doc.ReplaceLookupToken("@PUBLISHER",this.listOfPublishers,this.GetFieldAsInt("PublisherID"),"Name");
			doc.ReplaceToken("@DATE_OF_PUBLICATION",Helper.GetFormattedDateFromOrdinal(this.GetFieldAsInt("DateOfPublication")));
			doc.ReplaceToken("@DATE_OF_COPYRIGHT",Helper.GetFormattedDateFromOrdinal(this.GetFieldAsInt("DateOfCopyright")));
			doc.ReplaceLookupToken("@COUNTRY_OF_PUBLICATION",this.listOfPublicationCountries,this.GetFieldAsInt("CountryOfPublicationID"),"Description");
			doc.ReplaceLookupToken("@LANGUAGE",this.listOfLanguages,this.GetFieldAsInt("LanguageID"),"Description");
			doc.ReplaceLookupToken("@AGERATING",this.listOfAgeRatings,this.GetFieldAsInt("AgeRatingID"),"Description");
			doc.ReplaceBoolToken("@IS_FIRST_PRESSING",this.GetFieldAsBool("IsFirstPressing"));
			doc.ReplaceBoolToken("@IS_REISSUE",this.GetFieldAsBool("IsReissue"));
			doc.ReplaceToken("@ORIGINAL_TITLE",this.GetFieldAsString("OriginalTitle"));
			doc.ReplaceToken("@ORIGINAL_SUBTITLE",this.GetFieldAsString("OriginalSubTitle"));
			doc.ReplaceLookupToken("@ORIGINAL_PUBLISHER",this.listOfOriginalPublishers,this.GetFieldAsInt("OriginalPublisherID"),"Name");
			doc.ReplaceToken("@ORIGINAL_DATE_OF_PUBLICATION",Helper.GetFormattedDateFromOrdinal(this.GetFieldAsInt("OriginalDateOfPublication")));
			doc.ReplaceToken("@ORIGINAL_DATE_OF_COPYRIGHT",Helper.GetFormattedDateFromOrdinal(this.GetFieldAsInt("OriginalDateOfCopyright")));
			doc.ReplaceLookupToken("@ORIGINAL_COUNTRY_OF_PUBLICATION",this.listOfOriginalPublicationCountries,this.GetFieldAsInt("OriginalCountryOfPublicationID"),"Description");
			doc.ReplaceLookupToken("@ORIGINAL_LANGUAGE",this.listOfOriginalLanguages,this.GetFieldAsInt("OriginalLanguageID"),"Description");
			doc.ReplaceLookupToken("@ORIGINAL_SERIES",this.listOfOriginalSeries,this.GetFieldAsInt("OriginalSeriesID"),"Name");
			doc.ReplaceToken("@ORIGINAL_VOLUME",this.GetFieldAsString("OriginalVolume"));
			doc.ReplaceToken("@DATE_OF_PURCHASE",Helper.GetFormattedDateFromOrdinal(this.GetFieldAsInt("DateOfPurchase")));
			doc.ReplaceLookupToken("@PURCHASE_CURRENCY",this.listOfPurchaseCurrencies,this.GetFieldAsInt("PurchaseCurrencyID"),"Description");
			doc.ReplaceToken("@COST_OF_PURCHASE",this.GetFieldAsString("CostOfPurchase"));
			doc.ReplaceLookupToken("@COVER_PRICE_CURRENCY",this.listOfCoverPriceCurrencies,this.GetFieldAsInt("CoverPriceCurrencyID"),"Description");
			doc.ReplaceToken("@CURRENT_VALUE",this.GetFieldAsString("CurrentValue"));
			doc.ReplaceLookupToken("@PURCHASE_VENDOR",this.listOfPurchaseVendors,this.GetFieldAsInt("PurchaseVendorID"),"Description");
			doc.ReplaceLookupToken("@APPRAISER",this.listOfAppraisers,this.GetFieldAsInt("AppraiserID"),"Description");
			doc.ReplaceLookupToken("@INSURER",this.listOfInsurers,this.GetFieldAsInt("InsurerID"),"Description");
			doc.ReplaceToken("@DATE_OF_SALE",Helper.GetFormattedDateFromOrdinal(this.GetFieldAsInt("DateOfSale")));
			doc.ReplaceToken("@COVER_PRICE",this.GetFieldAsString("CoverPrice"));
			doc.ReplaceToken("@SELLING_PRICE",this.GetFieldAsString("SellingPrice"));
			doc.ReplaceLookupToken("@CONDITION",this.listOfConditions,this.GetFieldAsInt("ConditionID"),"Description");
			doc.ReplaceLookupToken("@COVER_CONDITION",this.listOfCoverConditions,this.GetFieldAsInt("CoverConditionID"),"Description");
			doc.ReplaceLookupToken("@STORAGE",this.listOfStorages,this.GetFieldAsInt("StorageID"),"Description");
			doc.ReplaceToken("@LIST_OF_SUBITEMS",this.GetFieldAsString("SubItems"));
			doc.ReplaceToken("@LIST_OF_CONTENTS",this.GetFieldAsString("Contents"));
			doc.ReplaceToken("@LIST_OF_CHARACTERS",this.GetFieldAsString("Characters"));
			// LIST_OF_TRACKS is an HTML table built straight from listOfContentItems, while
			// LIST_OF_CONTENTS above shows the collated Contents field.
			doc.ReplaceToken("@LIST_OF_TRACKS",this.listOfContentItems.ToHTMLTable());
			// Rating is read as a decimal and handed to ReplaceRatingToken for its own rendering.
			doc.ReplaceRatingToken("@RATING",this.GetFieldAsDecimal("Rating"));
			doc.ReplaceBoolToken("@IS_READ",this.GetFieldAsBool("IsRead"));
			doc.ReplaceToken("@LISTENED_TO",this.GetFieldAsString("ListenedTo"));
			doc.ReplaceToken("@DATE_LAST_READ",Helper.GetFormattedDateFromOrdinal(this.GetFieldAsInt("DateLastRead")));
			doc.ReplaceToken("@AWARDS",Helper.ConvertTextReturnsToHTMLTags(this.GetFieldAsString("Awards")));
			doc.ReplaceToken("@REVIEW",Helper.ConvertTextReturnsToHTMLTags(this.GetFieldAsString("Review")));
			doc.ReplaceToken("@LIST_OF_REVIEWS",this.GetFieldAsString("OtherReviews"));
			doc.ReplaceLookupToken("@COLLECTION",this.listOfCollections,this.GetFieldAsInt("CollectionID"),"Name");
			doc.ReplaceLookupToken("@LOCATION",this.listOfLocations,this.GetFieldAsInt("LocationID"),"Description");
			doc.ReplaceLookupToken("@LOANSCHEME",this.listOfLoanSchemes,this.GetFieldAsInt("LoanSchemeID"),"Name");
			doc.ReplaceToken("@COPIES",this.GetFieldAsString("Copies"));
			doc.ReplaceBoolToken("@IS_COPY",this.GetFieldAsBool("IsCopy"));
			doc.ReplaceBoolToken("@IS_ON_LOAN",this.GetFieldAsBool("IsLoaned"));
			doc.ReplaceToken("@OTHER_COPIES_FOR_LOAN",CollectionItem.GetFormattedCountCopiesAvailableForLoan(this.ID,false));
			
			// The loaned-to text stays empty unless IsLoaned is set and the layout contains
			// @LOANED_TO, so loans are not read for templates that never show them.
			string whoLoanedTo = string.Empty;
			
			if ((GetFieldAsBool("IsLoaned")) && (doc.Document.Contains("@LOANED_TO")))
			{
				if ((this.listOfLoans != null) && (this.listOfLoans.Count > 0))
				{
					// Built from the loan list's Name and DueDate as they read. For example, name
					// N and due date D give 'N until D.' with a closing full stop.
					whoLoanedTo = listOfLoans.GetFieldAsString("Name") + " until " + listOfLoans.GetFieldAsString("DueDate") + ".";
				}
			}
			
			// The token is replaced in every case, with an empty string when no loan text was
			// built.
			doc.ReplaceToken("@LOANED_TO",whoLoanedTo);

			string listOfReservations = string.Empty;
			int listOfReservationsCounter = 0;

			// Reservations are queried only when the layout contains the token, which saves a
			// database read otherwise.
			if (doc.Document.Contains("@LIST_OF_RESERVATIONS"))
			{
				ReservationList reservations = new ReservationList(this.ID,-1);
							
				if ((reservations != null) && (reservations.Count > 0))
				{
					for (int i=0;i<reservations.Count;i++)
					{
						// Blank names are skipped, and a comma goes in only after the first
						// written name. For example, names A, blank, B give A,B with no spaces and
						// no stray commas.
						if (reservations.GetFieldAsString(i,"Name") != string.Empty)
						{
							if (listOfReservationsCounter > 0)
								listOfReservations +=",";
							
							listOfReservations += reservations.GetFieldAsString(i,"Name");
							listOfReservationsCounter++;
						}
					}
				}

				reservations.Dispose();
			}
			
			doc.ReplaceToken("@LIST_OF_RESERVATIONS",listOfReservations);

			doc.ReplaceToken("@LIST_OF_DOCUMENTS",this.GetFieldAsString("Documents"));
			// The hyperlinked document list comes from the live document link list, unlike
			// LIST_OF_DOCUMENTS, which reads the collated Documents field.
			doc.ReplaceToken("@HYPERLINKED_LIST_OF_DOCUMENTS",this.ListOfLinkedDocuments.ToHTML());
			doc.ReplaceToken("@LIST_OF_EXTRAS",this.GetFieldAsString("Extras"));
			doc.ReplaceToken("@NOTES",Helper.ConvertTextReturnsToHTMLTags(this.GetFieldAsString("Notes")));
			doc.ReplaceToken("@USER_NUMBER_1",this.GetFieldAsString("UserNumber1"));
			doc.ReplaceToken("@USER_NUMBER_2",this.GetFieldAsString("UserNumber2"));
			doc.ReplaceToken("@USER_NUMBER_3",this.GetFieldAsString("UserNumber3"));
			doc.ReplaceToken("@USER_NUMBER_4",this.GetFieldAsString("UserNumber4"));
			doc.ReplaceToken("@USER_NUMBER_5",this.GetFieldAsString("UserNumber5"));
			doc.ReplaceToken("@USER_TEXT_1",this.GetFieldAsString("UserText1"));
			doc.ReplaceToken("@USER_TEXT_2",this.GetFieldAsString("UserText2"));
			doc.ReplaceToken("@USER_TEXT_3",this.GetFieldAsString("UserText3"));
			doc.ReplaceToken("@USER_TEXT_4",this.GetFieldAsString("UserText4"));
			doc.ReplaceToken("@USER_TEXT_5",this.GetFieldAsString("UserText5"));				
			doc.ReplaceToken("@USER_DATE_1",Helper.GetFormattedDateFromOrdinal(this.GetFieldAsInt("UserDate1")));
			doc.ReplaceToken("@USER_DATE_2",Helper.GetFormattedDateFromOrdinal(this.GetFieldAsInt("UserDate2")));
			doc.ReplaceToken("@USER_DATE_3",Helper.GetFormattedDateFromOrdinal(this.GetFieldAsInt("UserDate3")));
			doc.ReplaceToken("@USER_DATE_4",Helper.GetFormattedDateFromOrdinal(this.GetFieldAsInt("UserDate4")));
			doc.ReplaceToken("@USER_DATE_5",Helper.GetFormattedDateFromOrdinal(this.GetFieldAsInt("UserDate5")));
			// User picks go through the public ListOfUserPick properties, which hand back the same
			// lists as the fields.
			doc.ReplaceLookupToken("@USER_PICK_1",this.ListOfUserPick1,this.GetFieldAsInt("UserPick1ID"),"Description");
			doc.ReplaceLookupToken("@USER_PICK_2",this.ListOfUserPick2,this.GetFieldAsInt("UserPick2ID"),"Description");
			doc.ReplaceLookupToken("@USER_PICK_3",this.ListOfUserPick3,this.GetFieldAsInt("UserPick3ID"),"Description");
			doc.ReplaceLookupToken("@USER_PICK_4",this.ListOfUserPick4,this.GetFieldAsInt("UserPick4ID"),"Description");
			doc.ReplaceLookupToken("@USER_PICK_5",this.ListOfUserPick5,this.GetFieldAsInt("UserPick5ID"),"Description");
			doc.ReplaceBoolToken("@USER_CHECK_1",this.GetFieldAsBool("UserCheck1"));
			doc.ReplaceBoolToken("@USER_CHECK_2",this.GetFieldAsBool("UserCheck2"));
			doc.ReplaceBoolToken("@USER_CHECK_3",this.GetFieldAsBool("UserCheck3"));
			doc.ReplaceBoolToken("@USER_CHECK_4",this.GetFieldAsBool("UserCheck4"));
			doc.ReplaceBoolToken("@USER_CHECK_5",this.GetFieldAsBool("UserCheck5"));
			doc.ReplaceToken("@USER_NOTES_1",Helper.ConvertTextReturnsToHTMLTags(this.GetFieldAsString("UserNotes1")));
			doc.ReplaceToken("@USER_NOTES_2",Helper.ConvertTextReturnsToHTMLTags(this.GetFieldAsString("UserNotes2")));
			doc.ReplaceToken("@USER_NOTES_3",Helper.ConvertTextReturnsToHTMLTags(this.GetFieldAsString("UserNotes3")));
			doc.ReplaceToken("@USER_NOTES_4",Helper.ConvertTextReturnsToHTMLTags(this.GetFieldAsString("UserNotes4")));
			doc.ReplaceToken("@USER_NOTES_5",Helper.ConvertTextReturnsToHTMLTags(this.GetFieldAsString("UserNotes5")));
			
			if (this.IDOfItem < 1) // This can be true if the recordset contained the LoanID / ReservationID records.
				this.IDOfItem = this.IDOfMusicItem;
			
			// GetFilenameForDefaultPicture fills orient by reference. @PICTURE uses that
			// orientation, while @FULL_PICTURE is always drawn with Unknown orientation.
			Picture.Orientation orient = Picture.Orientation.Unknown;
			
			string fileName = this.GetFilenameForDefaultPicture(ref orient);
			
			// An empty file name means there is no default picture, and both picture tokens are
			// then cleared.
			if (fileName != string.Empty)
			{
				doc.ReplacePictureToken("@PICTURE",fileName,orient);
				doc.ReplacePictureToken("@FULL_PICTURE",fileName,Picture.Orientation.Unknown);
			}
			else
			{
				doc.ReplaceToken("@PICTURE",string.Empty);
				doc.ReplaceToken("@FULL_PICTURE",string.Empty);
			}

			// The finished HTML is also what Save stores through its HTML parameter.
			return doc.Document;
		}
	
		/// <summary>
		/// Returns the default HTML output for music items. Since there is no default,
		/// always returns an empty string.
		/// </summary>
		public string GetDefaultHTML()
		{
			return string.Empty;
		}

		/// <summary>
		/// Creates a new music item record in the database, optionally as a copy of a
		/// parent item, and copies values from a template if one is supplied.
		/// </summary>
		/// <param name="parentID">The Id of the parent item, if any.</param>
		/// <param name="isCopy">A flag indicating whether or not to create a copy record.</param>
		/// <param name="collectionItemCopyObject">The template copy settings, if any.</param>
		/// <param name="isTemplate">A flag indicating whether or not the item is a template.</param>
		/// <returns>The database Id of the new item instance.</returns>
		public int New(int parentID,bool isCopy,CollectionItemCopyObject collectionItemCopyObject, bool isTemplate)
		{
			// Disposed in the finally block on every path, including the return of -1.
			DataObject objData = new DataObject();
			
			try
			{
				Media mediaType = new Media("MUSIC");
				
				// The music media type Id and the default collection set the new row's type and
				// starting collection.
				int mediaTypeId = mediaType.ID;
				
		    	objData.AddParameter("@MediaTypeID",mediaTypeId);
				objData.AddParameter("@CollectionID",Collection.GetIDOfDefaultCollection());
		
				string title = string.Empty;
				
				// A copy takes its title from the parent item, which is opened only to read it and
				// is disposed even if GetTitle throws. Any other new record is titled with
				// TEXT_NEWITEM.
				if (isCopy)
				{
					CollectionItem item = new CollectionItem(parentID);

					try
					{
						title = item.GetTitle();
					}
					finally
					{
						if (item != null)
							item.Dispose();
					}
				}
				else
					title = this.TEXT_NEWITEM;

				objData.AddParameter("@Title",title);
				
				// Takes the next accession number for collection items as the Code of the new row,
				// before the insert is run.
				string code = AccessionNumber.GetNextValue(AccessionNumber.AccessionNumberTypes.CollectionItem);
		
				objData.AddParameter("@Code",code);
				// ParentID is sent even when isCopy is false; the import constructor passes -1
				// there.
				objData.AddParameter("@ParentID",parentID);
				objData.AddParameter("@IsCopy",isCopy);
				objData.AddParameter("@IsTemplate",isTemplate);
				objData.AddParameter("@CreatedByUserID",Security.User.GetFieldAsInt("ID"));
				objData.AddParameter("@DateOfLastChange",DateTime.Now);
				// The @ID output parameter starts at -1 and brings back the Id assigned by
				// MusicItem_Add.
				objData.AddParameter("@ID",-1,ParameterDirection.Output);
		
				int newID = -1;
		
				// On success, template values are copied onto the new row before the Id is
				// returned, so the caller's later Open reads them too. On failure, -1 comes back
				// and no copy is attempted.
				if (objData.Open("MusicItem_Add",ref newID))
				{
					// A null copy object skips template copying. CopyValuesFromTemplate itself
					// also does nothing when TemplateItemID is -1.
					if (collectionItemCopyObject != null)
						this.CopyValuesFromTemplate(newID,collectionItemCopyObject);
					
					return newID;
				}
				else
					return -1;
			}
			finally
			{
				objData.Dispose();
			}
		}
		
		/// <summary>
		/// Copies specific values from the template objects specified, if any.
		/// </summary>
		/// <param name="itemID">The Id of the item to copy the values to.</param>
		/// <param name="collectionItemCopyObject">The template item and the data items to copy.</param>
		/// <returns>True if the copy succeeded; otherwise, false.</returns>
		public bool CopyValuesFromTemplate(int itemID,CollectionItemCopyObject collectionItemCopyObject)
		{
			// A TemplateItemID of -1 means there is no template, and the method returns true
			// without changes. The object itself must not be null, because its TemplateItemID is
			// read at once.
			if (collectionItemCopyObject.TemplateItemID == -1)
				return true;
			
			// Copy Singular Fields
			base.CopyValuesFromTemplate(itemID,collectionItemCopyObject);
					
			// Copy Artists
			if (collectionItemCopyObject.ShouldCopyArtists)
			{
				// Each artist link of the template is recreated for the new item with the same
				// artist Id and role Id.
				ArtistLinkList list = new ArtistLinkList(collectionItemCopyObject.TemplateItemID,ArtistLink.ArtistTypes.CollectionItem);
				
				for (int i=0;i<list.Count;i++)
				{
					int artistID = list.GetFieldAsInt(i,"ArtistID");
					int roleID = list.GetFieldAsInt(i,"RoleID");

					using (ArtistLink link = new ArtistLink(artistID,itemID,roleID,ArtistLink.ArtistTypes.CollectionItem))
					{
						// Nothing more to do - object is saved automatically to the database once it constructs. - Always do this.
					}
				}
				
				list.Dispose();
			}
			
			// Copy Categories
			if (collectionItemCopyObject.ShouldCopyCategories)
			{
				// Categories are copied by Id only, with one new CategoryLink per template row.
				CategoryLinkList list = new CategoryLinkList(collectionItemCopyObject.TemplateItemID);
				
				for (int i=0;i<list.Count;i++)
				{
					int categoryID = list.GetFieldAsInt(i,"CategoryID");
					
					using (CategoryLink link = new CategoryLink(categoryID,itemID))
					{
						// Nothing more to do - object is saved automatically to the database once it constructs. - Always do this.
					}
				}
				
				list.Dispose();
			}
							
			// Copy Documents
			if (collectionItemCopyObject.ShouldCopyDocuments)
			{
				// Document links are rebuilt rather than shared. Each new link gets the template
				// row's Description and DocumentName and is saved against the new item.
				DocumentLinkList list = new DocumentLinkList(collectionItemCopyObject.TemplateItemID,DocumentLink.DocumentTypes.CollectionItem);
				
				for (int i=0;i<list.Count;i++)
				{
					using (DocumentLink link = new DocumentLink(itemID,DocumentLink.DocumentTypes.CollectionItem))
					{
						string description = list.GetFieldAsString(i,"Description");
						string documentName = list.GetFieldAsString(i,"DocumentName");
						
						link.SetFieldValue("Description",description);
						link.SetFieldValue("DocumentName",documentName);
						
						// Each save gets its own fresh error list, which is not passed back to the
						// caller.
						StringList errors = new StringList();
						link.Save(ref errors);
					}
				}
				
				list.Dispose();
			}

			// Copy Extras
			if (collectionItemCopyObject.ShouldCopyExtras)
			{
				ExtraItemLinkList list = new ExtraItemLinkList(collectionItemCopyObject.TemplateItemID);
				
				for (int i=0;i<list.Count;i++)
				{
					// Extras are copied as new links created with Id -1 and the music media type.
					// Each carries the template's ExtraItemID and Description before it is saved.
					Media mediaType = new Media("MUSIC");
					
					using (ExtraItemLink link = new ExtraItemLink(-1,itemID,mediaType))
					{
						int extraItemID = list.GetFieldAsInt(i,"ExtraItemID");
						string description = list.GetFieldAsString(i,"Description");
						
						link.SetFieldValue("ExtraItemID",extraItemID);
						link.SetFieldValue("Description",description);
						
						StringList errors = new StringList();
						link.Save(ref errors);
					}
				}
				
				list.Dispose();
			}

			// Every path that runs to the end returns true.
			return true;
		}

		/// <summary>
		/// Removes the music item from the database.
		/// </summary>
		/// <param name="listOfErrors">The list to populate with an error, if there is one.</param>
		/// <returns>True if the music item removed correctly; otherwise, returns false.</returns>
		public override bool Remove(ref StringList listOfErrors)
		{
			// Checks run in order, and the first failure stops the removal with one message: a
			// lock on this item, then an active loan, then any sub items that name it as parent.
			if (Lock.DoesLockExistForItem(Lock.LockTypes.CollectionItem,this.ID))
			{
				listOfErrors.Add(ERROR_CANTDELETELOCKED);
				return false;
			}
			
			if (IsLoaned == true)
			{
				listOfErrors.Add(ERROR_CANTDELETELOANED);
				return false;
			}

			// total is filled through the @TotalCount output parameter of
			// CollectionSubItem_GetCountByParentID.
			int total = 0;
			
			DataObject objData1 = new DataObject();
			
			try
			{
				objData1.AddParameter("@ParentCollectionItemID",this.ID,ParameterDirection.Input);
				objData1.AddParameter("@TotalCount",-1,ParameterDirection.Output);
						
				objData1.Open("CollectionSubItem_GetCountByParentID",ref total);
				// Any count above zero, even a single sub item, blocks removal, so the parent is
				// kept while sub items refer to it.
				if (total > 0)
				{
					listOfErrors.Add(ERROR_CANTDELETEPARENT);
					return false;
				}
			}
			finally
			{
				objData1.Dispose();
			}

			// The delete runs only after all three checks pass, and its success flag is returned.
			DataObject objData = new DataObject();
			
			try
			{
				objData.AddParameter("@ID",this.ID);

				return objData.Execute("MusicItem_RemoveByID");
			}
			finally
			{
				objData.Dispose();
			}
		}
		

	}
}
