/*
 * Loads, edits, validates, saves, imports, copies and deletes one print-media catalogue record,
 * and renders it as HTML. Every constructor ends in Open, which builds the lookup and link lists
 * and then loads the record row through PrintItem_GetByID. When a record must be created, New runs
 * before Open, and the import path then applies the imported values over the opened record. The
 * UpdateXxx methods turn text typed into a lookup box into a foreign key. Save folds the modified
 * link lists into text fields and sends every field, with the ToHTML output, to
 * PrintItem_UpdateByID. Serial issues are tied to a subscription: New draws the next volume and
 * issue, while Save and Remove raise or lower that subscription's received-issue count.
 */
namespace LE
{
	using System;
	using System.Data;

	/// <summary>
	/// Each instance holds one PrintItem row, read through the base class's field accessors, plus
	/// the lists it needs. The lists exist only after Open has run, which every constructor does,
	/// and Dispose releases them.
	/// </summary>
	public class PrintItem : CollectionItem
	{
		/// <summary>
		/// Database ID of the wrapped row. The import constructor first sets it to -1, then
		/// replaces it with a matched, copied or newly added ID before Open loads the row.
		/// </summary>
		private int IDOfPrintItem;
		/// <summary>
		/// The lookup lists from here on serve two jobs: the UpdateXxx methods check typed text
		/// against them, and ToHTML turns stored IDs into display text through them. All are
		/// created by Open and released by Dispose, so they are null until Open runs.
		/// </summary>
		private CodeList listOfStatus;
		private ArtistLinkList listOfLinkedArtists;
		private CategoryLinkList listOfLinkedCategories;
		private SeriesList listOfSeries;
		private CodeList listOfFormats;
		private CodeList listOfPaperTypes;
		private CodeList listOfTypeFaces;
		private CodeList listOfCaseTypes;
		private CodeList listOfFileFormats;
		private PublisherList listOfPublishers;
		private PrinterList listOfPrinters;
		private CodeList listOfPublicationCountries;
		private CodeList listOfLanguages;
		private PublisherList listOfOriginalPublishers;
		private CodeList listOfOriginalPublicationCountries;
		private PrinterList listOfOriginalPrinters;
		private CodeList listOfOriginalLanguages;
		private SeriesList listOfOriginalSeries;
		private CodeList listOfPurchaseCurrencies;
		private CodeList listOfPurchaseVendors;
		private CodeList listOfAppraisers;
		private CodeList listOfInsurers;
		private CodeList listOfCoverPriceCurrencies;
		private CodeList listOfConditions;
		private CodeList listOfCoverConditions;
		private CodeList listOfStorages;
		/// <summary>
		/// These lists are bound to this item's ID. Save writes the modified ones into summary text
		/// fields, and their IsModified flags drive both HasItemDataChanged and the early return in
		/// Save.
		/// </summary>
		private CollectionSubItemList listOfSubItems;
		private CharacterLinkList listOfLinkedCharacters;
		private CollectionItemContentList listOfContentItems;
		private SubscriptionList listOfSubscriptions;
		private UsageHistoryList listOfUsageHistory;
		private AwardList listOfAwards;
		private ReviewList listOfReviews;
		private CollectionList listOfCollections;
		private CodeList listOfLocations;
		private LoanSchemeList listOfLoanSchemes;
		private CollectionItemCopyList listOfCopies;
		private CollectionItemLoanList listOfLoans;
		private DocumentLinkList listOfLinkedDocuments;
		private ExtraItemLinkList listOfLinkedExtraItems;
		private CodeList listOfUserPick1;
		private CodeList listOfUserPick2;
		private CodeList listOfUserPick3;
		private CodeList listOfUserPick4;
		private CodeList listOfUserPick5;
		/// <summary>
		/// Title given to a record created by New when it is not a copy of another item.
		/// </summary>
		private string TEXT_NEWITEM = "New print item...";

		/// <summary>
		/// Setting ID only changes the in-memory value. Save and Remove use it as it stands, while
		/// the lists built by Open keep the ID they were created with.
		/// </summary>
		public int ID { get { return IDOfPrintItem; } set { IDOfPrintItem = value;} }
		public CodeList ListOfStatus { get { return listOfStatus; } }
		public ArtistLinkList ListOfLinkedArtists { get { return listOfLinkedArtists; } }
		public CategoryLinkList ListOfLinkedCategories { get { return listOfLinkedCategories; } }
		public SeriesList ListOfSeries { get { return listOfSeries; } }
		public CodeList ListOfFormats { get { return listOfFormats; } }
		public CodeList ListOfPaperTypes { get { return listOfPaperTypes; } }
		public CodeList ListOfTypeFaces { get { return listOfTypeFaces; } }
		public CodeList ListOfCaseTypes { get { return listOfCaseTypes; } }
		public CodeList ListOfFileFormats { get { return listOfFileFormats; } }
		public PublisherList ListOfPublishers { get { return listOfPublishers; } }
		public PrinterList ListOfPrinters { get { return listOfPrinters; } }
		public CodeList ListOfPublicationCountries { get { return listOfPublicationCountries; } }
		public CodeList ListOfLanguages { get { return listOfLanguages; } }
		public PublisherList ListOfOriginalPublishers { get { return listOfOriginalPublishers; } }
		public CodeList ListOfOriginalPublicationCountries { get { return listOfOriginalPublicationCountries; } }
		public PrinterList ListOfOriginalPrinters { get { return listOfOriginalPrinters; } }
		public CodeList ListOfOriginalLanguages { get { return listOfOriginalLanguages; } }
		public SeriesList ListOfOriginalSeries { get { return listOfOriginalSeries; } }
		public CodeList ListOfPurchaseCurrencies { get { return listOfPurchaseCurrencies; } }
		public CodeList ListOfPurchaseVendors { get { return listOfPurchaseVendors; } }
		public CodeList ListOfAppraisers { get { return listOfAppraisers; } }
		public CodeList ListOfInsurers { get { return listOfInsurers; } }
		public CodeList ListOfCoverPriceCurrencies { get { return listOfCoverPriceCurrencies; } }
		public CodeList ListOfConditions { get { return listOfConditions; } }
		public CodeList ListOfCoverConditions { get { return listOfCoverConditions; } }
		public CodeList ListOfStorages { get { return listOfStorages; } }
		public CollectionSubItemList ListOfSubItems { get { return listOfSubItems; } }
		public CharacterLinkList ListOfLinkedCharacters { get { return listOfLinkedCharacters; } }
		public CollectionItemContentList ListOfContentItems { get { return listOfContentItems; } }
		public SubscriptionList ListOfSubscriptions { get { return listOfSubscriptions; } }
		public UsageHistoryList ListOfUsageHistory { get { return listOfUsageHistory; } }
		public AwardList ListOfAwards { get { return listOfAwards; } }
		public ReviewList ListOfReviews { get { return listOfReviews; } }
		public CollectionList ListOfCollections { get { return listOfCollections; } }
		public CodeList ListOfLocations { get { return listOfLocations; } }
		public LoanSchemeList ListOfLoanSchemes { get { return listOfLoanSchemes; } }
		public CollectionItemCopyList ListOfCopies { get { return listOfCopies; } }
		public CollectionItemLoanList ListOfLoans { get { return listOfLoans; } }
		public DocumentLinkList ListOfLinkedDocuments { get { return listOfLinkedDocuments; } }
		public ExtraItemLinkList ListOfLinkedExtraItems { get { return listOfLinkedExtraItems; } }
		public CodeList ListOfUserPick1 { get { return listOfUserPick1; } }
		public CodeList ListOfUserPick2 { get { return listOfUserPick2; } }
		public CodeList ListOfUserPick3 { get { return listOfUserPick3; } }
		public CodeList ListOfUserPick4 { get { return listOfUserPick4; } }
		public CodeList ListOfUserPick5 { get { return listOfUserPick5; } }

		/// <summary>
		/// Opens an existing print item, given its ID
		/// </summary>
		/// <param name="ID">Ordinal value indicating print item's ID in the database</param>
		public PrintItem(int ID) : base(ID)
		{
			// Opening an existing record leaves NewlyCreated false, so Save never adds a serial
			// issue to a subscription's count for it.
			NewlyCreated = false;
			IDOfPrintItem = ID;

			Open();
		}

		/// <summary>
		/// Creates a new print item, given the parent ID of the print item
		/// </summary>
		/// <param name="ID">ID of the print item</param>
		/// <param name="parentID">Parent ID of the print item</param>
		/// <param name="isCopy">True if this print item is a copy of another item</param>
		/// <param name="subscriptionID">ID of subscription from which new serial is to be created</param>
		/// <param name="collectionItemCopyObject">object containing all the booleans to guide the copy process</param>
		/// <param name="isTemplate">True if current print item is a template (not logged)</param>
		public PrintItem(int ID, int parentID, bool isCopy, int subscriptionID, CollectionItemCopyObject collectionItemCopyObject, bool isTemplate) : base(ID)
		{
			// NewlyCreated is set before New runs, and Save later uses it to decide whether a
			// serial created from a subscription raises that subscription's received-issue count.
			// If New reports failure it returns -1, and Open then loads using that ID.
			NewlyCreated = true;

			IDOfPrintItem = New(parentID, isCopy, subscriptionID, collectionItemCopyObject, isTemplate);

			Open();
		}

		/// <summary>
		/// imports an item into the database
		/// </summary>
		/// <param name="importObject">object containing all the values to be imported</param>
		/// <param name="listOfErrors">out list of errors encountered, if any</param>
		public PrintItem(CollectionItemImportObject importObject, ref StringList listOfErrors) : base(-1)
		{
			// ID of this print item...
			IDOfPrintItem = -1;
			// The base constructor has already run with -1 when this check fails, so the exception
			// leaves an object that holds no row.
			if (importObject == null)
			{
				ArgumentNullException e = Log.ArgumentNullException(this.GetType(), System.Reflection.MethodBase.GetCurrentMethod(), "importObject");
				throw e;
			}

			// A comparison field turns the import into an update-or-insert. An empty value, or
			// "None" in any letter case, skips matching and always leads to a new record. For
			// example, "none" upper-cases to "NONE", which equals "None".ToUpper(), so no lookup
			// is done.
			if (importObject.ComparisonField != string.Empty && importObject.ComparisonField.ToUpper() != "None".ToUpper())
			{
				// The literal "ISBN" is replaced with the Name of a DatabaseField built for it, so
				// the property lookup and the field search below use that name instead of the
				// label.
				if (importObject.ComparisonField == "ISBN")
				{
					DatabaseField databaseField = new DatabaseField(importObject.ComparisonField, false);
					importObject.ComparisonField = databaseField.Name;
				}

				// Because of this upper-casing, GetPropertyByName and GetItemIDForFieldValue both
				// receive the upper-case form of the field name.
				importObject.ComparisonField = importObject.ComparisonField.ToUpper();
				CollectionItemImportProperty property = null;
				property = importObject.GetPropertyByName(importObject.ComparisonField);
				// A property that is missing, or whose value is empty, counts as no match.
				// Otherwise GetItemIDForFieldValue gives the ID of the record whose field holds
				// the imported value, and -1 means none was found.
				if (property != null && !string.IsNullOrEmpty(property.Value))
					IDOfPrintItem = GetItemIDForFieldValue(importObject.ComparisonField, property.Value);
				else
					IDOfPrintItem = -1;
			}
			else
				IDOfPrintItem = -1;

			// IDOfPrintItem is -1 when comparison field is not checked, or value is not found. new item will be created
			if (IDOfPrintItem == -1)
			{
				// No match: a fresh record is added that is not a serial, not a template and has
				// no parent, and it is marked as new.
				NewlyCreated = true;
				IDOfPrintItem = New(-1, false, -1, null, false);
			}
			else
			{
				// Match found. With CreateAsCopyItem, a new record is added as a copy whose parent
				// is the matched item, and New takes the title from it. Without CreateAsCopyItem,
				// the matched record itself is overwritten and stays marked as not new.
				if (importObject.CreateAsCopyItem)
				{
					IDOfPrintItem = New(IDOfPrintItem, true, -1, null, false);
					NewlyCreated = true;
				}
				else
					NewlyCreated = false;
			}

			// Open must run before the import values are applied, because the refreshes below work
			// on the lists that Open creates.
			Open();
				
			// The shared import routine receives the PRINT media, the resolved ID and listOfErrors
			// by reference, so any errors it records reach the caller.
			Media mediaType = new Media("PRINT");

			// now do the actual update, using the static method of collection item...
			UpdateFromImportObject(importObject, IDOfPrintItem, mediaType, ref listOfErrors);

			// The artist, category and document lists are reloaded so they include links written
			// by the import. They are then flagged as modified so that the next Save rewrites the
			// Artists, Categories and Documents summary fields. Any exception raised here is
			// caught and dropped, and the import that already ran stays in place.
			try
			{
				listOfLinkedArtists.Refresh();
				listOfLinkedArtists.IsModified = true;
				listOfLinkedCategories.Refresh();
				listOfLinkedCategories.IsModified = true;

				listOfLinkedDocuments.Refresh();
				listOfLinkedDocuments.IsModified = true;
			}
			catch
			{
			}


		}
		/// <summary>
		/// On the finalizer path, false is passed so that none of the list objects are touched,
		/// because during finalization they may already have been finalized.
		/// </summary>
		~PrintItem()
		{
			Dispose(false);
		}
		/// <summary>
		/// Explicit disposal releases every list and then stops the finalizer from running a second
		/// pass.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		/// <summary>
		/// The disposed flag makes repeated calls do nothing. Each list is null-checked because
		/// Open may not have been reached, for example when the import constructor threw on a null
		/// importObject. The base class is disposed last, and the flag is set only after that.
		/// </summary>
		protected override void Dispose(bool isDisposing)
		{
			if (disposed) return;

			if (isDisposing)
			{
				if (listOfStatus != null) listOfStatus.Dispose();
				if (listOfSeries != null) listOfSeries.Dispose();
				if (listOfLinkedArtists != null) listOfLinkedArtists.Dispose();
				if (listOfLinkedCategories != null) listOfLinkedCategories.Dispose();
				if (ListOfFormats != null) ListOfFormats.Dispose();
				if (listOfPaperTypes != null) listOfPaperTypes.Dispose();
				if (listOfTypeFaces != null) listOfTypeFaces.Dispose();
				if (listOfCaseTypes != null) listOfCaseTypes.Dispose();
				if (listOfFileFormats != null) listOfFileFormats.Dispose();
				if (listOfPublishers != null) listOfPublishers.Dispose();
				if (listOfPublicationCountries != null) listOfPublicationCountries.Dispose();
				if (listOfPrinters != null) listOfPrinters.Dispose();
				if (listOfLanguages != null) listOfLanguages.Dispose();
				if (listOfOriginalPublishers != null) listOfOriginalPublishers.Dispose();
				if (listOfOriginalPublicationCountries != null) listOfOriginalPublicationCountries.Dispose();
				if (listOfOriginalLanguages != null) listOfOriginalLanguages.Dispose();
				if (listOfOriginalPrinters != null) listOfOriginalPrinters.Dispose();
				if (listOfOriginalSeries != null) listOfOriginalSeries.Dispose();
				if (listOfPurchaseCurrencies != null) listOfPurchaseCurrencies.Dispose();
				if (listOfCoverPriceCurrencies != null) listOfCoverPriceCurrencies.Dispose();
				if (listOfPurchaseVendors != null) listOfPurchaseVendors.Dispose();
				if (listOfAppraisers != null) listOfAppraisers.Dispose();
				if (listOfInsurers != null) listOfInsurers.Dispose();
				if (listOfConditions != null) listOfConditions.Dispose();
				if (listOfCoverConditions != null) listOfCoverConditions.Dispose();
				if (listOfStorages != null) listOfStorages.Dispose();
				if (listOfSubItems != null) listOfSubItems.Dispose();
				if (listOfLinkedCharacters != null) listOfLinkedCharacters.Dispose();
				if (ListOfContentItems != null) ListOfContentItems.Dispose();
				if (listOfSubscriptions != null) listOfSubscriptions.Dispose();
				if (listOfUsageHistory != null) listOfUsageHistory.Dispose();
				if (listOfAwards != null) listOfAwards.Dispose();
				if (listOfReviews != null) listOfReviews.Dispose();
				if (listOfCollections != null) listOfCollections.Dispose();
				if (listOfLocations != null) listOfLocations.Dispose();
				if (listOfLoanSchemes != null) listOfLoanSchemes.Dispose();
				if (listOfCopies != null) listOfCopies.Dispose();
				if (listOfLoans != null) listOfLoans.Dispose();
				if (listOfLinkedDocuments != null) listOfLinkedDocuments.Dispose();
				if (listOfLinkedExtraItems != null) listOfLinkedExtraItems.Dispose();
				if (listOfUserPick1 != null) listOfUserPick1.Dispose();
				if (listOfUserPick2 != null) listOfUserPick2.Dispose();
				if (listOfUserPick3 != null) listOfUserPick3.Dispose();
				if (listOfUserPick4 != null) listOfUserPick4.Dispose();
				if (listOfUserPick5 != null) listOfUserPick5.Dispose();
			}

			base.Dispose(isDisposing);
			disposed = true;
		}
		/// <summary>
		/// Lets base-class code that works on any collection item get this record's ID.
		/// </summary>
		public override int GetIDOfItem()
		{
			return ID;
		}
		/// <summary>
		/// Builds every list first, then loads the row, then adds the IsModified column. Lists
		/// given "ALL" hold codes for every media type; the others hold only PRINT codes. Each
		/// UpdateXxx method searches the list for its own field, so changing a media argument here
		/// changes which typed values count as already known. Lists built with IDOfPrintItem are
		/// tied to the ID held at this moment.
		/// </summary>
		private void Open()
		{
			// Two media objects are used: PRINT for codes specific to print items, and ALL for
			// code types shared by every kind of item.
			Media mediaType = new Media("PRINT");
			Media all =  new Media("ALL");

			/*
			 * Code Lists
			 * */
			listOfStatus = new CodeList(Code.CodeTypes.Status, all);
			listOfStatus.Open(); // NOTE: we want all the codes, not just those used by PRINT media

			// Series, publisher and printer lists, and the lists bound to the item, are only
			// constructed here, with no Open call, unlike the CodeList lookups.
			listOfSeries = new SeriesList(mediaType);
			listOfLinkedArtists = new ArtistLinkList(IDOfPrintItem, ArtistLink.ArtistTypes.CollectionItem);
			listOfLinkedCategories = new CategoryLinkList(IDOfPrintItem);
			listOfFormats = new CodeList(Code.CodeTypes.Format, mediaType);
			listOfFormats.Open();
			listOfPaperTypes = new CodeList(Code.CodeTypes.PaperType, mediaType);
			listOfPaperTypes.Open();
			listOfTypeFaces = new CodeList(Code.CodeTypes.TypeFace, mediaType);
			listOfTypeFaces.Open();
			listOfCaseTypes = new CodeList(Code.CodeTypes.CaseType, mediaType);
			listOfCaseTypes.Open();
			listOfFileFormats = new CodeList(Code.CodeTypes.FileFormat, mediaType);
			listOfFileFormats.Open();
			listOfPublishers = new PublisherList(mediaType);
			listOfPrinters = new PrinterList(mediaType);
			listOfPublicationCountries = new CodeList(Code.CodeTypes.Country, all);
			listOfPublicationCountries.Open(); // NOTE: we want all the codes, not just those used by PRINT media
			listOfLanguages = new CodeList(Code.CodeTypes.Language, all);
			listOfLanguages.Open(); // NOTE: we want all the codes, not just those used by PRINT media
			listOfOriginalPublishers = new PublisherList(mediaType);
			listOfOriginalPublicationCountries = new CodeList(Code.CodeTypes.Country, all);
			listOfOriginalPublicationCountries.Open(); // NOTE: we want all the codes, not just those used by PRINT media
			listOfOriginalPrinters = new PrinterList(mediaType);
			listOfOriginalLanguages = new CodeList(Code.CodeTypes.Language, all);
			listOfOriginalLanguages.Open(); // NOTE: we want all the codes, not just those used by PRINT media
			listOfOriginalSeries = new SeriesList(mediaType);
			listOfPurchaseCurrencies = new CodeList(Code.CodeTypes.Currency, all);
			listOfPurchaseCurrencies.Open(); // NOTE: we want all the codes, not just those used by PRINT media
			listOfCoverPriceCurrencies = new CodeList(Code.CodeTypes.Currency, all);
			listOfCoverPriceCurrencies.Open(); // NOTE: we want all the codes, not just those used by PRINT media
			listOfPurchaseVendors = new CodeList(Code.CodeTypes.Vendor, all);
			listOfPurchaseVendors.Open(); // NOTE: we want all the codes, not just those used by PRINT media
			listOfAppraisers = new CodeList(Code.CodeTypes.Appraiser, mediaType);
			listOfAppraisers.Open();
			listOfInsurers = new CodeList(Code.CodeTypes.Insurer, mediaType);
			listOfInsurers.Open();
			listOfConditions = new CodeList(Code.CodeTypes.Condition, mediaType);
			listOfConditions.Open();
			listOfCoverConditions = new CodeList(Code.CodeTypes.CoverCondition, mediaType);
			listOfCoverConditions.Open();
			listOfStorages = new CodeList(Code.CodeTypes.Storage, mediaType);
			listOfStorages.Open();
			// These lists take IDOfPrintItem, so they hold this record's sub-items, characters,
			// contents, subscriptions, usage history, awards, reviews and extras.
			listOfSubItems = new CollectionSubItemList(IDOfPrintItem);
			listOfLinkedCharacters = new CharacterLinkList(IDOfPrintItem, CharacterLink.CharacterTypes.CollectionItem);
			listOfContentItems = new CollectionItemContentList(IDOfPrintItem, mediaType);
			listOfSubscriptions = new SubscriptionList(IDOfPrintItem);
			listOfUsageHistory = new UsageHistoryList(IDOfPrintItem);
			listOfAwards = new AwardList(IDOfPrintItem, Award.AwardTypes.CollectionItem);
			listOfReviews = new ReviewList(IDOfPrintItem);
			listOfLinkedExtraItems = new ExtraItemLinkList(IDOfPrintItem);
			// Collections and loan schemes are not filtered by media or item. ToHTML uses them to
			// show the names behind CollectionID and LoanSchemeID.
			listOfCollections = new CollectionList();
			listOfCollections.Open();
			listOfLocations = new CodeList(Code.CodeTypes.Location, all);
			listOfLocations.Open(); // NOTE: we want all the codes, not just those used by PRINT media
			listOfLoanSchemes = new LoanSchemeList();
			listOfCopies = new CollectionItemCopyList(IDOfPrintItem);
			// Loans are constructed for this item with -1 and false as the other arguments. ToHTML
			// reads Name and DueDate from this list for the @LOANED_TO token.
			listOfLoans = new CollectionItemLoanList(IDOfPrintItem, -1, false);
			listOfLinkedDocuments = new DocumentLinkList(IDOfPrintItem, DocumentLink.DocumentTypes.CollectionItem);
			listOfUserPick1 = new CodeList(Code.CodeTypes.User1, mediaType);
			listOfUserPick1.Open();
			listOfUserPick2 = new CodeList(Code.CodeTypes.User2, mediaType);
			listOfUserPick2.Open();
			listOfUserPick3 = new CodeList(Code.CodeTypes.User3, mediaType);
			listOfUserPick3.Open();
			listOfUserPick4 = new CodeList(Code.CodeTypes.User4, mediaType);
			listOfUserPick4.Open();
			listOfUserPick5 = new CodeList(Code.CodeTypes.User5, mediaType);
			listOfUserPick5.Open();

			/*
			 * Main Database Object
			 * */
			AddParameter("@ID", IDOfPrintItem);
			// Loads the record row with the @ID parameter added just above, so that parameter must
			// be in place before this call.
			Open("PrintItem_GetByID");

			// The IsModified column is added to the loaded data after the row has been read, so it
			// is not one of the columns read from the database.
			AddColumn("IsModified", typeof(bool));
		}
		#region	"Update"
		/// <summary>
		/// Turns text typed into the status box into StatusID. Nothing happens when the field is
		/// unset (-1) and the box is empty, when the box is blank, or when the trimmed text already
		/// matches a Description in listOfStatus. Only unmatched text reaches Code.GetOrAddCode,
		/// and the ID it returns is stored. Example: with "Available" in the list, typing
		/// "Available" leaves StatusID alone, while typing "Withdrawn" stores the ID returned for
		/// it. A returned -1 sets StatusID to null.
		/// </summary>
		public void UpdateStatus(string controlText, Media mediaType)
		{
			if (GetFieldAsInt("StatusID") == -1 && controlText.Trim() == string.Empty)
				return; // nothing to update

			if (controlText.Trim() != string.Empty)
			{
				// check to see if list contains and item with description equal to value in the box
				if (listOfStatus.FindRow("Description", controlText.Trim()) != -1)
					return; // nothing to update
			}
			else // if its empty set the field to null
				return;

			// Status codes are resolved under the ALL media, which matches the ALL list built by
			// Open. The mediaType argument is not used by this method.
			Media all = new Media("ALL");
			int codeID = Code.GetOrAddCode(Code.CodeTypes.Status, controlText, all);

			if (codeID != -1)
				SetFieldValue("StatusID", codeID);
			else
				SetFieldValueToNull("StatusID");
		}
		/// <summary>
		/// Same pattern as UpdateStatus, but for SeriesID. It matches on the Name column of
		/// listOfSeries and resolves unmatched text through Series.GetOrAddSeries with the caller's
		/// media.
		/// </summary>
		public void UpdateSeries(string controlText, Media mediaType)
		{
			if (GetFieldAsInt("SeriesID") == -1 && controlText.Trim() == string.Empty)
				return; // nothing to update

			if (controlText.Trim() != string.Empty)
			{
				// check to see if list contains and item with description equal to value in the box
				if (listOfSeries.FindRow("Name", controlText.Trim()) != -1)
					return; // nothing to update
			}
			else // if its empty set the field to null
				return;

			int objectID = Series.GetOrAddSeries(controlText, mediaType);

			if (objectID != -1)
				SetFieldValue("SeriesID", objectID);
			else
				SetFieldValueToNull("SeriesID");
		}
		/// <summary>
		/// Same pattern for FormatID. Unmatched text is resolved as a Format code under the
		/// caller's mediaType, which lines up with the PRINT-only format list.
		/// </summary>
		public void UpdateFormat(string controlText, Media mediaType)
		{
			if (GetFieldAsInt("FormatID") == -1 && controlText.Trim() == string.Empty)
				return; // nothing to update

			if (controlText.Trim() != string.Empty)
			{
				// check to see if list contains and item with description equal to value in the box
				if (listOfFormats.FindRow("Description", controlText.Trim()) != -1)
					return; // nothing to update
			}
			else // if its empty set the field to null
				return;

			int formatID = Code.GetOrAddCode(Code.CodeTypes.Format, controlText, mediaType);

			if (formatID != -1)
				SetFieldValue("FormatID", formatID);
			else
				SetFieldValueToNull("FormatID");

		}
		/// <summary>
		/// Same pattern for PaperTypeID. Paper type codes are resolved under the caller's media,
		/// not ALL.
		/// </summary>
		public void UpdatePaperType(string controlText, Media mediaType)
		{
			if (GetFieldAsInt("PaperTypeID") == -1 && controlText.Trim() == string.Empty)
				return; // nothing to update

			if (controlText.Trim() != string.Empty)
			{
				// check to see if list contains and item with description equal to value in the box
				if (listOfPaperTypes.FindRow("Description", controlText.Trim()) != -1)
					return; // nothing to update
			}
			else // if its empty set the field to null
				return;

			int paperTypeID = Code.GetOrAddCode(Code.CodeTypes.PaperType, controlText, mediaType);

			if (paperTypeID != -1)
				SetFieldValue("PaperTypeID", paperTypeID);
			else
				SetFieldValueToNull("PaperTypeID");

		}
		/// <summary>
		/// Same pattern for TypeFaceID, checking listOfTypeFaces by Description.
		/// </summary>
		public void UpdateTypeFace(string controlText, Media mediaType)
		{
			if (GetFieldAsInt("TypeFaceID") == -1 && controlText.Trim() == string.Empty)
				return; // nothing to update

			if (controlText.Trim() != string.Empty)
			{
				// check to see if list contains and item with description equal to value in the box
				if (listOfTypeFaces.FindRow("Description", controlText.Trim()) != -1)
					return; // nothing to update
			}
			else // if its empty set the field to null
				return;

			int typeFaceID = Code.GetOrAddCode(Code.CodeTypes.TypeFace, controlText, mediaType);

			if (typeFaceID != -1)
				SetFieldValue("TypeFaceID", typeFaceID);
			else
				SetFieldValueToNull("TypeFaceID");
		}
		public void UpdateFileFormat(string controlText, Media mediaType)
		{
			if (GetFieldAsInt("FileFormatID") == -1 && controlText.Trim() == string.Empty)
				return; // nothing to update

			if (controlText.Trim() != string.Empty)
			{
				// check to see if list contains and item with description equal to value in the box
				if (listOfFileFormats.FindRow("Description", controlText.Trim()) != -1)
					return; // nothing to update
			}
			else // if its empty set the field to null
				return;

			int fileFormatID = Code.GetOrAddCode(Code.CodeTypes.FileFormat, controlText, mediaType);

			if (fileFormatID != -1)
				SetFieldValue("FileFormatID", fileFormatID);
			else
				SetFieldValueToNull("FileFormatID");

		}
		/// <summary>
		/// Same pattern for CaseTypeID, resolved under the caller's media.
		/// </summary>
		public void UpdateCaseType(string controlText, Media mediaType)
		{
			if (GetFieldAsInt("CaseTypeID") == -1 && controlText.Trim() == string.Empty)
				return; // nothing to update

			if (controlText.Trim() != string.Empty)
			{
				// check to see if list contains and item with description equal to value in the box
				if (listOfCaseTypes.FindRow("Description", controlText.Trim()) != -1)
					return; // nothing to update
			}
			else // if its empty set the field to null
				return;

			int caseTypeID = Code.GetOrAddCode(Code.CodeTypes.CaseType, controlText, mediaType);

			if (caseTypeID != -1)
				SetFieldValue("CaseTypeID", caseTypeID);
			else
				SetFieldValueToNull("CaseTypeID");
		}
		/// <summary>
		/// Same pattern for PublisherID. It matches the Name column of listOfPublishers and
		/// resolves unmatched names through Publisher.GetOrAddPublisher.
		/// </summary>
		public void UpdatePublisher(string controlText, Media mediaType)
		{
			if (GetFieldAsInt("PublisherID") == -1 && controlText.Trim() == string.Empty)
				return; // nothing to update

			if (controlText.Trim() != string.Empty)
			{
				// check to see if list contains and item with description equal to value in the box
				if (listOfPublishers.FindRow("Name", controlText.Trim()) != -1)
					return; // nothing to update
			}
			else // if its empty set the field to null
				return;

			int publisherID = Publisher.GetOrAddPublisher(controlText, mediaType);

			if (publisherID != -1)
				SetFieldValue("PublisherID", publisherID);
			else
				SetFieldValueToNull("PublisherID");
		}
		/// <summary>
		/// Same pattern for CountryOfPublicationID. Countries are resolved under ALL, matching the
		/// ALL country list.
		/// </summary>
		public void UpdatePublicationCountry(string controlText, Media mediaType)
		{
			if (GetFieldAsInt("CountryOfPublicationID") == -1 && controlText.Trim() == string.Empty)
				return; // nothing to update

			if (controlText.Trim() != string.Empty)
			{
				// check to see if list contains and item with description equal to value in the box
				if (listOfPublicationCountries.FindRow("Description", controlText.Trim()) != -1)
					return; // nothing to update
			}
			else // if its empty set the field to null
				return;

			Media all = new Media("ALL");
			int countryID = Code.GetOrAddCode(Code.CodeTypes.Country, controlText, all);

			if (countryID != -1)
				SetFieldValue("CountryOfPublicationID", countryID);
			else
				SetFieldValueToNull("CountryOfPublicationID");
		}
		/// <summary>
		/// Same pattern for PrinterID. It matches on Name and resolves unmatched names through
		/// Printer.GetOrAddPrinter with the caller's media.
		/// </summary>
		public void UpdatePrinter(string controlText, Media mediaType)
		{
			if (GetFieldAsInt("PrinterID") == -1 && controlText.Trim() == string.Empty)
				return; // nothing to update

			if (controlText.Trim() != string.Empty)
			{
				// check to see if list contains and item with description equal to value in the box
				if (listOfPrinters.FindRow("Name", controlText.Trim()) != -1)
					return; // nothing to update
			}
			else // if its empty set the field to null
				return;

			int printerID = Printer.GetOrAddPrinter(controlText, mediaType);

			if (printerID != -1)
				SetFieldValue("PrinterID", printerID);
			else
				SetFieldValueToNull("PrinterID");
		}
		/// <summary>
		/// Same pattern for LanguageID. Languages are resolved under ALL, like the language list
		/// built in Open.
		/// </summary>
		public void UpdateLanguage(string controlText, Media mediaType)
		{
			if (GetFieldAsInt("LanguageID") == -1 && controlText.Trim() == string.Empty)
				return; // nothing to update

			if (controlText.Trim() != string.Empty)
			{
				// check to see if list contains and item with description equal to value in the box
				if (listOfLanguages.FindRow("Description", controlText.Trim()) != -1)
					return; // nothing to update
			}
			else // if its empty set the field to null
				return;

			Media all = new Media("ALL");
			int languageID = Code.GetOrAddCode(Code.CodeTypes.Language, controlText, all);

			if (languageID != -1)
				SetFieldValue("LanguageID", languageID);
			else
				SetFieldValueToNull("LanguageID");
		}
		/// <summary>
		/// Resolves text through the same Publisher.GetOrAddPublisher call as UpdatePublisher, but
		/// checks listOfOriginalPublishers and stores the result in OriginalPublisherID.
		/// </summary>
		public void UpdateOriginalPublisher(string controlText, Media mediaType)
		{
			if (GetFieldAsInt("OriginalPublisherID") == -1 && controlText.Trim() == string.Empty)
				return; // nothing to update

			if (controlText.Trim() != string.Empty)
			{
				// check to see if list contains and item with description equal to value in the box
				if (listOfOriginalPublishers.FindRow("Name", controlText.Trim()) != -1)
					return; // nothing to update
			}
			else // if its empty set the field to null
				return;

			int publisherID = Publisher.GetOrAddPublisher(controlText, mediaType);

			if (publisherID != -1)
				SetFieldValue("OriginalPublisherID", publisherID);
			else
				SetFieldValueToNull("OriginalPublisherID");
		}
		/// <summary>
		/// Same pattern as UpdatePublicationCountry, but it checks the original-country list and
		/// writes OriginalCountryOfPublicationID.
		/// </summary>
		public void UpdateOriginalPublicationCountry(string controlText, Media mediaType)
		{
			if (GetFieldAsInt("OriginalCountryOfPublicationID") == -1 && controlText.Trim() == string.Empty)
				return; // nothing to update

			if (controlText.Trim() != string.Empty)
			{
				// check to see if list contains and item with description equal to value in the box
				if (listOfOriginalPublicationCountries.FindRow("Description", controlText.Trim()) != -1)
					return; // nothing to update
			}
			else // if its empty set the field to null
				return;

			Media all = new Media("ALL");
			int countryID = Code.GetOrAddCode(Code.CodeTypes.Country, controlText, all);

			if (countryID != -1)
				SetFieldValue("OriginalCountryOfPublicationID", countryID);
			else
				SetFieldValueToNull("OriginalCountryOfPublicationID");
		}
		/// <summary>
		/// Same pattern as UpdatePrinter, but it checks listOfOriginalPrinters and writes
		/// OriginalPrinterID.
		/// </summary>
		public void UpdateOriginalPrinter(string controlText, Media mediaType)
		{
			if (GetFieldAsInt("OriginalPrinterID") == -1 && controlText.Trim() == string.Empty)
				return; // nothing to update

			if (controlText.Trim() != string.Empty)
			{
				// check to see if list contains and item with description equal to value in the box
				if (listOfOriginalPrinters.FindRow("Name", controlText.Trim()) != -1)
					return; // nothing to update
			}
			else // if its empty set the field to null
				return;

			int printerID = Printer.GetOrAddPrinter(controlText, mediaType);

			if (printerID != -1)
				SetFieldValue("OriginalPrinterID", printerID);
			else
				SetFieldValueToNull("OriginalPrinterID");
		}
		/// <summary>
		/// Same pattern as UpdateLanguage, resolved under ALL, but writing OriginalLanguageID.
		/// </summary>
		public void UpdateOriginalLanguage(string controlText, Media mediaType)
		{
			if (GetFieldAsInt("OriginalLanguageID") == -1 && controlText.Trim() == string.Empty)
				return; // nothing to update

			if (controlText.Trim() != string.Empty)
			{
				// check to see if list contains and item with description equal to value in the box
				if (listOfOriginalLanguages.FindRow("Description", controlText.Trim()) != -1)
					return; // nothing to update
			}
			else // if its empty set the field to null
				return;

			Media all = new Media("ALL");
			int languageID = Code.GetOrAddCode(Code.CodeTypes.Language, controlText, all);

			if (languageID != -1)
				SetFieldValue("OriginalLanguageID", languageID);
			else
				SetFieldValueToNull("OriginalLanguageID");
		}
		/// <summary>
		/// Same pattern as UpdateSeries, but it checks listOfOriginalSeries by Name and writes
		/// OriginalSeriesID.
		/// </summary>
		public void UpdateOriginalSeries(string controlText, Media mediaType)
		{
			if (GetFieldAsInt("OriginalSeriesID") == -1 && controlText.Trim() == string.Empty)
				return; // nothing to update

			if (controlText.Trim() != string.Empty)
			{
				// check to see if list contains and item with description equal to value in the box
				if (listOfOriginalSeries.FindRow("Name", controlText.Trim()) != -1)
					return; // nothing to update
			}
			else // if its empty set the field to null
				return;

			int OriginalSeriesID = Series.GetOrAddSeries(controlText, mediaType);

			if (OriginalSeriesID != -1)
				SetFieldValue("OriginalSeriesID", OriginalSeriesID);
			else
				SetFieldValueToNull("OriginalSeriesID");
		}

		/// <summary>
		/// Same pattern for PurchaseCurrencyID. Currencies are resolved under ALL, so purchase and
		/// cover-price currencies come from one shared code set.
		/// </summary>
		public void UpdatePurchaseCurrency(string controlText, Media mediaType)
		{
			if (GetFieldAsInt("PurchaseCurrencyID") == -1 && controlText.Trim() == string.Empty)
				return; // nothing to update

			if (controlText.Trim() != string.Empty)
			{
				// check to see if list contains and item with description equal to value in the box
				if (listOfPurchaseCurrencies.FindRow("Description", controlText.Trim()) != -1)
					return; // nothing to update
			}
			else // if its empty set the field to null
				return;

			Media all = new Media("ALL");
			int purchaseCurrencyID = Code.GetOrAddCode(Code.CodeTypes.Currency, controlText, all);

			if (purchaseCurrencyID != -1)
				SetFieldValue("PurchaseCurrencyID", purchaseCurrencyID);
			else
				SetFieldValueToNull("PurchaseCurrencyID");
		}
		/// <summary>
		/// Same pattern for CoverPriceCurrencyID. It resolves through the same ALL currency codes
		/// as the purchase currency.
		/// </summary>
		public void UpdateCoverPriceCurrency(string controlText, Media mediaType)
		{
			if (GetFieldAsInt("CoverPriceCurrencyID") == -1 && controlText.Trim() == string.Empty)
				return; // nothing to update

			if (controlText.Trim() != string.Empty)
			{
				// check to see if list contains and item with description equal to value in the box
				if (listOfCoverPriceCurrencies.FindRow("Description", controlText.Trim()) != -1)
					return; // nothing to update
			}
			else // if its empty set the field to null
				return;

			Media all = new Media("ALL");
			int coverPriceCurrencyID = Code.GetOrAddCode(Code.CodeTypes.Currency, controlText, all);

			if (coverPriceCurrencyID != -1)
				SetFieldValue("CoverPriceCurrencyID", coverPriceCurrencyID);
			else
				SetFieldValueToNull("CoverPriceCurrencyID");
		}
		/// <summary>
		/// Same pattern for PurchaseVendorID. Vendors are resolved under ALL, like
		/// listOfPurchaseVendors.
		/// </summary>
		public void UpdatePurchaseVendor(string controlText, Media mediaType)
		{
			if (GetFieldAsInt("PurchaseVendorID") == -1 && controlText.Trim() == string.Empty)
				return; // nothing to update

			if (controlText.Trim() != string.Empty)
			{
				// check to see if list contains and item with description equal to value in the box
				if (listOfPurchaseVendors.FindRow("Description", controlText.Trim()) != -1)
					return; // nothing to update
			}
			else // if its empty set the field to null
				return;

			Media all = new Media("ALL");
			int purchaseVendorID = Code.GetOrAddCode(Code.CodeTypes.Vendor, controlText, all);

			if (purchaseVendorID != -1)
				SetFieldValue("PurchaseVendorID", purchaseVendorID);
			else
				SetFieldValueToNull("PurchaseVendorID");
		}
		/// <summary>
		/// Same pattern for AppraiserID. Appraiser codes are resolved under the caller's media.
		/// </summary>
		public void UpdateAppraiser(string controlText, Media mediaType)
		{
			if (GetFieldAsInt("AppraiserID") == -1 && controlText.Trim() == string.Empty)
				return; // nothing to update

			if (controlText.Trim() != string.Empty)
			{
				// check to see if list contains and item with description equal to value in the box
				if (listOfAppraisers.FindRow("Description", controlText.Trim()) != -1)
					return; // nothing to update
			}
			else // if its empty set the field to null
				return;

			int appraiserID = Code.GetOrAddCode(Code.CodeTypes.Appraiser, controlText, mediaType);

			if (appraiserID != -1)
				SetFieldValue("AppraiserID", appraiserID);
			else
				SetFieldValueToNull("AppraiserID");
		}
		/// <summary>
		/// Same pattern for InsurerID, resolved under the caller's media.
		/// </summary>
		public void UpdateInsurer(string controlText, Media mediaType)
		{
			if (GetFieldAsInt("InsurerID") == -1 && controlText.Trim() == string.Empty)
				return; // nothing to update

			if (controlText.Trim() != string.Empty)
			{
				// check to see if list contains and item with description equal to value in the box
				if (listOfInsurers.FindRow("Description", controlText.Trim()) != -1)
					return; // nothing to update
			}
			else // if its empty set the field to null
				return;

			int insurerID = Code.GetOrAddCode(Code.CodeTypes.Insurer, controlText, mediaType);

			if (insurerID != -1)
				SetFieldValue("InsurerID", insurerID);
			else
				SetFieldValueToNull("InsurerID");
		}
		
		public void UpdateCondition(string controlText, Media mediaType)
		{
			if (GetFieldAsInt("ConditionID") == -1 && controlText.Trim() == string.Empty)
				return; // nothing to update

			if (controlText.Trim() != string.Empty)
			{
				// check to see if list contains and item with description equal to value in the box
				if (listOfConditions.FindRow("Description", controlText.Trim()) != -1)
					return; // nothing to update
			}
			else // if its empty set the field to null
				return;

			int conditionID = Code.GetOrAddCode(Code.CodeTypes.Condition, controlText, mediaType);

			if (conditionID != -1)
				SetFieldValue("ConditionID", conditionID);
			else
				SetFieldValueToNull("ConditionID");
		}
		/// <summary>
		/// Same pattern for CoverConditionID, which has its own code type separate from
		/// ConditionID.
		/// </summary>
		public void UpdateCoverCondition(string controlText, Media mediaType)
		{
			if (GetFieldAsInt("CoverConditionID") == -1 && controlText.Trim() == string.Empty)
				return; // nothing to update

			if (controlText.Trim() != string.Empty)
			{
				// check to see if list contains and item with description equal to value in the box
				if (listOfCoverConditions.FindRow("Description", controlText.Trim()) != -1)
					return; // nothing to update
			}
			else // if its empty set the field to null
				return;

			int coverConditionID = Code.GetOrAddCode(Code.CodeTypes.CoverCondition, controlText, mediaType);

			if (coverConditionID != -1)
				SetFieldValue("CoverConditionID", coverConditionID);
			else
				SetFieldValueToNull("CoverConditionID");
		}
		
		/// <summary>
		/// Same pattern for StorageID, resolved under the caller's media.
		/// </summary>
		public void UpdateStorage(string controlText, Media mediaType)
		{
			if (GetFieldAsInt("StorageID") == -1 && controlText.Trim() == string.Empty)
				return; // nothing to update

			if (controlText.Trim() != string.Empty)
			{
				// check to see if list contains and item with description equal to value in the box
				if (listOfStorages.FindRow("Description", controlText.Trim()) != -1)
					return; // nothing to update
			}
			else // if its empty set the field to null
				return;

			int storageID = Code.GetOrAddCode(Code.CodeTypes.Storage, controlText, mediaType);

			if (storageID != -1)
				SetFieldValue("StorageID", storageID);
			else
				SetFieldValueToNull("StorageID");
		}

		/// <summary>
		/// Same pattern for LocationID. Locations are resolved under ALL, matching the ALL location
		/// list.
		/// </summary>
		public void UpdateLocation(string controlText, Media mediaType)
		{
			if (GetFieldAsInt("LocationID") == -1 && controlText.Trim() == string.Empty)
				return; // nothing to update

			if (controlText.Trim() != string.Empty)
			{
				// check to see if list contains and item with description equal to value in the box
				if (listOfLocations.FindRow("Description", controlText.Trim()) != -1)
					return; // nothing to update
			}
			else // if its empty set the field to null
				return;

			Media all = new Media("ALL");
			int storageID = Code.GetOrAddCode(Code.CodeTypes.Location, controlText, all);

			if (storageID != -1)
				SetFieldValue("LocationID", storageID);
			else
				SetFieldValueToNull("LocationID");
		}
		
		/// <summary>
		/// Same pattern for UserPick1ID. The search goes through the ListOfUserPick1 property,
		/// which returns listOfUserPick1, and codes are resolved as User1 under the caller's media.
		/// </summary>
		public void UpdateUserPick1(string controlText, Media mediaType)
		{
			if (GetFieldAsInt("UserPick1ID") == -1 && controlText.Trim() == string.Empty)
				return; // nothing to update

			if (controlText.Trim() != string.Empty)
			{
				// check to see if list contains and item with description equal to value in the box
				if (ListOfUserPick1.FindRow("Description", controlText.Trim()) != -1)
					return; // nothing to update
			}
			else // if its empty set the field to null
				return;

			int storageID = Code.GetOrAddCode(Code.CodeTypes.User1, controlText, mediaType);

			if (storageID != -1)
				SetFieldValue("UserPick1ID", storageID);
			else
				SetFieldValueToNull("UserPick1ID");
		}
		/// <summary>
		/// Same pattern for UserPick2ID with User2 codes.
		/// </summary>
		public void UpdateUserPick2(string controlText, Media mediaType)
		{
			if (GetFieldAsInt("UserPick2ID") == -1 && controlText.Trim() == string.Empty)
				return; // nothing to update

			if (controlText.Trim() != string.Empty)
			{
				// check to see if list contains and item with description equal to value in the box
				if (ListOfUserPick2.FindRow("Description", controlText.Trim()) != -1)
					return; // nothing to update
			}
			else // if its empty set the field to null
				return;

			int storageID = Code.GetOrAddCode(Code.CodeTypes.User2, controlText, mediaType);

			if (storageID != -1)
				SetFieldValue("UserPick2ID", storageID);
			else
				SetFieldValueToNull("UserPick2ID");
		}
		/// <summary>
		/// Same pattern for UserPick3ID with User3 codes.
		/// </summary>
		public void UpdateUserPick3(string controlText, Media mediaType)
		{
			if (GetFieldAsInt("UserPick3ID") == -1 && controlText.Trim() == string.Empty)
				return; // nothing to update

			if (controlText.Trim() != string.Empty)
			{
				// check to see if list contains and item with description equal to value in the box
				if (ListOfUserPick3.FindRow("Description", controlText.Trim()) != -1)
					return; // nothing to update
			}
			else // if its empty set the field to null
				return;

			int storageID = Code.GetOrAddCode(Code.CodeTypes.User3, controlText, mediaType);

			if (storageID != -1)
				SetFieldValue("UserPick3ID", storageID);
			else
				SetFieldValueToNull("UserPick3ID");
		}
		/// <summary>
		/// Same pattern for UserPick4ID with User4 codes.
		/// </summary>
		public void UpdateUserPick4(string controlText, Media mediaType)
		{
			if (GetFieldAsInt("UserPick4ID") == -1 && controlText.Trim() == string.Empty)
				return; // nothing to update

			if (controlText.Trim() != string.Empty)
			{
				// check to see if list contains and item with description equal to value in the box
				if (ListOfUserPick4.FindRow("Description", controlText.Trim()) != -1)
					return; // nothing to update
			}
			else // if its empty set the field to null
				return;

			int storageID = Code.GetOrAddCode(Code.CodeTypes.User4, controlText, mediaType);

			if (storageID != -1)
				SetFieldValue("UserPick4ID", storageID);
			else
				SetFieldValueToNull("UserPick4ID");
		}
		/// <summary>
		/// Same pattern for UserPick5ID with User5 codes.
		/// </summary>
		public void UpdateUserPick5(string controlText, Media mediaType)
		{
			if (GetFieldAsInt("UserPick5ID") == -1 && controlText.Trim() == string.Empty)
				return; // nothing to update

			if (controlText.Trim() != string.Empty)
			{
				// check to see if list contains and item with description equal to value in the box
				if (ListOfUserPick5.FindRow("Description", controlText.Trim()) != -1)
					return; // nothing to update
			}
			else // if its empty set the field to null
				return;

			int storageID = Code.GetOrAddCode(Code.CodeTypes.User5, controlText, mediaType);

			if (storageID != -1)
				SetFieldValue("UserPick5ID", storageID);
			else
				SetFieldValueToNull("UserPick5ID");
		}

		#endregion

		/// <summary>
		/// Fills errorList with readable messages and returns whether the record may be saved. The
		/// PRINT custom rules run first; if they fail, the method returns at once, so the built-in
		/// checks below add nothing and isValidated keeps its old value. Otherwise every check
		/// runs, so all problems are reported together, and the outcome is stored in isValidated.
		/// </summary>
		public bool Validate(ref StringList errorList, DatabaseFieldList databaseFieldList)
		{
			// clear out error list and set up initial variables...
			errorList.Clear();
			bool isValid = true;

			isValid = ValidateCustomRules(ref errorList, databaseFieldList, "PRINT");
			if (!isValid)
				return isValid;

			// Volume and issue are required only for a serial that belongs to a subscription. A
			// serial with no subscription, or an item not flagged as serial, skips both checks.
			if (GetFieldAsInt("SubscriptionID") != -1 && GetFieldAsBool("IsSerial") == true)
			{
				if (GetFieldAsString("SerialVolume").Trim().Length == 0)
				{
					errorList.Add("Serial vol. no.: Field cannot be blank.");
					isValid = false;
				}

				if (GetFieldAsString("SerialIssue").Trim().Length == 0)
				{
					errorList.Add("Serial issue no. Field cannot be blank.");
					isValid = false;
				}
			}

			// A title made only of whitespace counts as blank, because the text is trimmed before
			// its length is tested.
			if (GetFieldAsString("Title").Trim().Length == 0)
			{
				errorList.Add("Title: Field cannot be blank.");
				isValid = false;
			}

			// Numeric text fields are checked only when they are not blank, so a blank value
			// passes. Otherwise the integer read from the field must pass Helper.IsValidInt.
			if (GetFieldAsString("Edition").Trim().Length != 0 && (Helper.IsValidInt(GetFieldAsInt("Edition")) == false))
			{
				errorList.Add("Edition: Field must have a valid value.");
				isValid = false;
			}

			if (GetFieldAsString("Printing").Trim().Length != 0 && (Helper.IsValidInt(GetFieldAsInt("Printing")) == false))
			{
				errorList.Add("Printing: Field must have a valid value.");
				isValid = false;
			}

			if (GetFieldAsString("UserNumber1").Trim().Length != 0 && (Helper.IsValidInt(GetFieldAsInt("UserNumber1")) == false))
			{
				// Messages for the user number fields use the field's CustomName from
				// DatabaseField, so the label matches the name set up for that field rather than
				// UserNumber1.
				DatabaseField databaseField = new DatabaseField("UserNumber1");
				errorList.Add(databaseField.CustomName + ": Field must have a valid value.");
				isValid = false;
			}

			if (GetFieldAsString("UserNumber2").Trim().Length != 0 && (Helper.IsValidInt(GetFieldAsInt("UserNumber2")) == false))
			{
				DatabaseField databaseField = new DatabaseField("UserNumber2");
				errorList.Add(databaseField.CustomName + ": Field must have a valid value.");
				isValid = false;
			}

			if (GetFieldAsString("UserNumber3").Trim().Length != 0 && (Helper.IsValidInt(GetFieldAsInt("UserNumber3")) == false))
			{
				DatabaseField databaseField = new DatabaseField("UserNumber3");
				errorList.Add(databaseField.CustomName + ": Field must have a valid value.");
				isValid = false;
			}

			if (GetFieldAsString("UserNumber4").Trim().Length != 0 && (Helper.IsValidInt(GetFieldAsInt("UserNumber4")) == false))
			{
				DatabaseField databaseField = new DatabaseField("UserNumber4");
				errorList.Add(databaseField.CustomName + ": Field must have a valid value.");
				isValid = false;
			}

			if (GetFieldAsString("UserNumber5").Trim().Length != 0 && (Helper.IsValidInt(GetFieldAsInt("UserNumber5")) == false))
			{
				DatabaseField databaseField = new DatabaseField("UserNumber5");
				errorList.Add(databaseField.CustomName + ": Field must have a valid value.");
				isValid = false;
			}

			// isValidated records the result of the last complete check.
			isValidated = isValid;
			return isValid;
		}
		/// <summary>
		/// Reports unsaved work: the row's own changes from HasChanges, or any modified link list.
		/// A new serial created from a subscription counts as changed even when nothing was edited,
		/// so callers see it as needing a save, which is where its issue is counted.
		/// </summary>
		public bool HasItemDataChanged()
		{
			bool hasChanged = HasChanges();

			if (NewlyCreated && GetFieldAsInt("SubscriptionID") != -1 && GetFieldAsBool("IsSerial"))
				hasChanged = true;

			// The same lists appear in Save's early-return test, but Save tests the IsModified
			// flag instead of HasChanges.
			if (hasChanged || listOfLinkedArtists.IsModified || listOfLinkedCategories.IsModified ||	listOfSubItems.IsModified ||	
				listOfContentItems.IsModified || listOfLinkedCharacters.IsModified || listOfAwards.IsModified || listOfReviews.IsModified || 
				listOfCopies.IsModified || listOfLinkedDocuments.IsModified || listOfLinkedExtraItems.IsModified)
			{
				return true;
			}
			else
				return false;
		}
		/// <summary>
		/// Returns true without touching the database when neither the record nor any link list is
		/// marked as modified. Otherwise it writes the modified lists into their text fields,
		/// clears every modified flag, applies the title and ISBN rules, and counts a new
		/// subscription issue. It then sends every field, with the rendered HTML, to
		/// PrintItem_UpdateByID and returns that call's result.
		/// </summary>
		public override bool Save(ref StringList errorList)
		{
			if (IsModified == false && listOfLinkedArtists.IsModified == false &&	listOfLinkedCategories.IsModified == false &&	listOfSubItems.IsModified == false && 
				listOfContentItems.IsModified == false &&	listOfLinkedCharacters.IsModified == false && listOfAwards.IsModified == false && 
				listOfReviews.IsModified == false && listOfCopies.IsModified == false && listOfLinkedDocuments.IsModified == false && 
				listOfLinkedExtraItems.IsModified == false)
			{
				return true; // nothing to save, so everything is OK anyway
			}

			// update the multi select list fields
			if (listOfLinkedArtists.IsModified == true)
				SetFieldValue("Artists", listOfLinkedArtists.ToString());

			// As with Artists just above, each modified list is turned into text by ToString and
			// stored in its field, so the summary columns sent below match the links. Lists that
			// are not modified leave their fields as loaded.
			if (listOfLinkedCategories.IsModified == true)
				SetFieldValue("Categories", listOfLinkedCategories.ToString());

			if (listOfSubItems.IsModified == true)
				SetFieldValue("SubItems", listOfSubItems.ToString());

			if (listOfContentItems.IsModified == true)
				SetFieldValue("Contents", listOfContentItems.ToString());

			if (listOfLinkedCharacters.IsModified == true)
				SetFieldValue("Characters", listOfLinkedCharacters.ToString());

			if (listOfAwards.IsModified == true)
				SetFieldValue("Awards", listOfAwards.ToString());

			if (listOfReviews.IsModified == true)
				SetFieldValue("OtherReviews", listOfReviews.ToString());

			if (listOfLinkedDocuments.IsModified == true)
				SetFieldValue("Documents", listOfLinkedDocuments.ToString());

			if (listOfLinkedExtraItems.IsModified == true)
				SetFieldValue("Extras", listOfLinkedExtraItems.ToString());

			if (listOfCopies.IsModified == true)
			{
				// Copies stores a number, not text: for example, three entries in listOfCopies
				// send 3.
				SetFieldValue("Copies", listOfCopies.Count);
			}

			// The DataObject is disposed in the finally block whether the update succeeds, fails
			// or throws.
			DataObject dataObject = new DataObject();
			try
			{
				dataObject.AddParameter("@ID", ID);
				// The ID of the current user and the local time are stored with every save.
				dataObject.AddParameter("@LastEditedByUserID", Security.User.GetFieldAsInt("ID"));
				dataObject.AddParameter("@DateOfLastChange", System.DateTime.Now);

				// The title rules run before the Title parameter is read, so the transformed title
				// is the one stored. Word shifting is applied to both title and subtitle,
				// capitalisation only to the title. When both settings are on, the shift happens
				// first.
				if (Setting.Global.UseShiftWordsForTitle)
				{
					SetFieldValue("Title", Helper.ShiftWordForTitle(GetFieldAsString("Title")));
					SetFieldValue("SubTitle", Helper.ShiftWordForTitle(GetFieldAsString("SubTitle")));
				}
				if (Setting.Global.UseCapitalsForTitle)
					SetFieldValue("Title", Helper.GetCaseForString(GetFieldAsString("Title")));

				dataObject.AddParameter("@Title", GetField("Title"));
				dataObject.AddParameter("@SubTitle", GetField("SubTitle"));
				dataObject.AddParameter("@Code", GetField("Code"));
				dataObject.AddParameter("@StatusID", GetField("StatusID"));

				// Counting happens only while NewlyCreated is true, and only for a serial with a
				// subscription. The subscription's received-issue count rises by one unless
				// DoesCopyOfIssueAlreadyExist finds another item for the same volume and issue. So
				// a second copy of volume 2, issue 3 leaves the count unchanged. Remove does the
				// reverse with -1.
				if (NewlyCreated == true) // AddIssueCounter only if the user has not chosen to do so while entering the serial...
				{
					if (GetFieldAsBool("IsSerial") == true && (GetFieldAsInt("SubscriptionID") != -1))
					{
						int subscriptionID = GetFieldAsInt("SubscriptionID");
						int volumeNo = GetFieldAsInt("SerialVolume");
						int issueNo = GetFieldAsInt("SerialIssue");
						// The item's own ID is passed so that the existence check can set this
						// record apart from other copies of the same issue.
						int itemID = GetFieldAsInt("ID");

						bool doesCopyOfIssueAlreadyExist = Subscription.DoesCopyOfIssueAlreadyExist(subscriptionID, itemID, volumeNo, issueNo);
						if (doesCopyOfIssueAlreadyExist == false)
						{
							Subscription.AlterCountOfIssuesReceivedForSubscription(subscriptionID, 1);
						}
					}
					NewlyCreated = false;
				}


				dataObject.AddParameter("@ASIN", GetField("ASIN"));
				// A barcode recognised by CueCatDecoder.IsCueCat is decoded into the field before
				// it is sent, so the decoded value is what gets stored.
				string barcode = GetFieldAsString("Barcode");
				if(CueCatDecoder.IsCueCat(barcode))
					SetFieldValue("Barcode", CueCatDecoder.Decode(barcode));

				dataObject.AddParameter("@Barcode", GetField("Barcode"));
				// With AutoConvertISBNNumbers on, a valid ISBN-13 typed into the ISBN field is
				// rewritten as ISBN-10 before sending. For example, 9780306406157 becomes
				// 0306406152.
				if (Setting.Global.AutoConvertISBNNumbers && Helper.IsValidISBN13(GetFieldAsString("ISBN")))
					SetFieldValue("ISBN", Helper.ConvertISBN13ToISBN10(GetFieldAsString("ISBN")));

				dataObject.AddParameter("@ISBN", GetField("ISBN"));
				// When ISBN13 is blank and ISBN holds a valid ISBN-10, the ISBN-13 is worked out
				// only for the parameter: 0306406152 sends 9780306406157, while the ISBN13 field
				// in memory stays blank.
				if (Setting.Global.AutoConvertISBNNumbers && GetField("ISBN13").ToString().Trim() == string.Empty && Helper.IsValidISBN10(GetField("ISBN").ToString()))
				{
					string isbn13 = Helper.ConvertISBN10ToISBN13(GetField("ISBN").ToString());
					dataObject.AddParameter("@ISBN13", isbn13);
				}
				else
					dataObject.AddParameter("@ISBN13", GetField("ISBN13"));

				dataObject.AddParameter("@LCCN", GetField("LCCN"));
				dataObject.AddParameter("@SeriesID", GetField("SeriesID"));
				dataObject.AddParameter("@Volume", GetField("Volume"));
				dataObject.AddParameter("@Summary", GetField("Summary"));
				dataObject.AddParameter("@Keywords", GetField("Keywords"));
				dataObject.AddParameter("@Artists", GetField("Artists"));
				dataObject.AddParameter("@Categories", GetField("Categories"));
				dataObject.AddParameter("@Dewey", GetField("Dewey"));
				dataObject.AddParameter("@LCC", GetField("LCC"));
				dataObject.AddParameter("@NoOfPages", GetField("NoOfPages"));
				dataObject.AddParameter("@FormatID", GetField("FormatID"));
				dataObject.AddParameter("@IsSerial", GetField("IsSerial"));
				dataObject.AddParameter("@PaperTypeID", GetField("PaperTypeID"));
				dataObject.AddParameter("@TypeFaceID", GetField("TypeFaceID"));
				dataObject.AddParameter("@Height", GetField("Height"));
				dataObject.AddParameter("@Width", GetField("Width"));
				dataObject.AddParameter("@Depth", GetField("Depth"));
				// Dimensions is not read from its field. CalculateItemDimensions works it out from
				// the height, width and depth read as integers.
				dataObject.AddParameter("@Dimensions", CalculateItemDimensions(GetFieldAsInt("Height"), GetFieldAsInt("Width"), GetFieldAsInt("Depth")));
				dataObject.AddParameter("@IsIllustrated", GetField("IsIllustrated"));
				dataObject.AddParameter("@IsCollectable", GetField("IsCollectable"));
				dataObject.AddParameter("@IsAutographed", GetField("IsAutographed"));
				dataObject.AddParameter("@Dedication", GetField("Dedication"));
				dataObject.AddParameter("@IsElectronic", GetField("IsElectronic"));
				dataObject.AddParameter("@NameOfElectronicFile", GetField("NameOfElectronicFile"));
				dataObject.AddParameter("@FileFormatID", GetField("FileFormatID"));
				dataObject.AddParameter("@RunningTime", GetField("RunningTime"));
				dataObject.AddParameter("@CaseTypeID", GetField("CaseTypeID"));
				dataObject.AddParameter("@NoOfFiles", GetField("NoOfFiles"));
				dataObject.AddParameter("@PublisherID", GetField("PublisherID"));
				dataObject.AddParameter("@DateOfPublication", GetField("DateOfPublication"));
				dataObject.AddParameter("@DateOfCopyright", GetField("DateOfCopyright"));
				dataObject.AddParameter("@CountryOfPublicationID", GetField("CountryOfPublicationID"));
				dataObject.AddParameter("@PrinterID", GetField("PrinterID"));
				dataObject.AddParameter("@LanguageID", GetField("LanguageID"));
				dataObject.AddParameter("@Edition", GetField("Edition"));
				dataObject.AddParameter("@Printing", GetField("Printing"));
				dataObject.AddParameter("@OriginalTitle", GetField("OriginalTitle"));
				dataObject.AddParameter("@OriginalSubTitle", GetField("OriginalSubTitle"));
				dataObject.AddParameter("@OriginalPublisherID", GetField("OriginalPublisherID"));
				dataObject.AddParameter("@OriginalDateOfPublication", GetField("OriginalDateOfPublication"));
				dataObject.AddParameter("@OriginalDateOfCopyright", GetField("OriginalDateOfCopyright"));
				dataObject.AddParameter("@OriginalCountryOfPublicationID", GetField("OriginalCountryOfPublicationID"));
				dataObject.AddParameter("@OriginalPrinterID", GetField("OriginalPrinterID"));
				dataObject.AddParameter("@OriginalLanguageID", GetField("OriginalLanguageID"));
				dataObject.AddParameter("@OriginalSeriesID", GetField("OriginalSeriesID"));
				dataObject.AddParameter("@OriginalVolume", GetField("OriginalVolume"));
				dataObject.AddParameter("@DateOfPurchase", GetField("DateOfPurchase"));
				dataObject.AddParameter("@PurchaseCurrencyID", GetField("PurchaseCurrencyID"));
				dataObject.AddParameter("@CostOfPurchase", GetField("CostOfPurchase"));
				dataObject.AddParameter("@CoverPriceCurrencyID", GetField("CoverPriceCurrencyID"));
				dataObject.AddParameter("@CurrentValue", GetField("CurrentValue"));
				dataObject.AddParameter("@PurchaseVendorID", GetField("PurchaseVendorID"));
				dataObject.AddParameter("@AppraiserID", GetField("AppraiserID"));
				dataObject.AddParameter("@InsurerID", GetField("InsurerID"));
				dataObject.AddParameter("@IsForSale", GetField("IsForSale"));
				dataObject.AddParameter("@DateOfSale", GetField("DateOfSale"));
				dataObject.AddParameter("@CoverPrice", GetField("CoverPrice"));
				dataObject.AddParameter("@SellingPrice", GetField("SellingPrice"));
				dataObject.AddParameter("@ConditionID", GetField("ConditionID"));
				dataObject.AddParameter("@CoverConditionID", GetField("CoverConditionID"));
				dataObject.AddParameter("@StorageID", GetField("StorageID"));
				dataObject.AddParameter("@SubItems", GetField("SubItems"));
				dataObject.AddParameter("@Contents", GetField("Contents"));
				dataObject.AddParameter("@Characters", GetField("Characters"));
				dataObject.AddParameter("@SerialIssue", GetField("SerialIssue"));
				dataObject.AddParameter("@SerialVolume", GetField("SerialVolume"));
				dataObject.AddParameter("@ISSN", GetField("ISSN"));
				dataObject.AddParameter("@Rating", GetField("Rating"));
				dataObject.AddParameter("@IsRead", GetField("IsRead"));
				dataObject.AddParameter("@ReadToPage", GetField("ReadToPage"));
				dataObject.AddParameter("@DateLastRead", GetField("DateLastRead"));
				dataObject.AddParameter("@Awards", GetField("Awards"));
				dataObject.AddParameter("@Review", GetField("Review"));
				dataObject.AddParameter("@OtherReviews", GetField("OtherReviews"));
				dataObject.AddParameter("@CollectionID", GetField("CollectionID"));
				dataObject.AddParameter("@LocationID", GetField("LocationID"));
				dataObject.AddParameter("@Copies", GetField("Copies"));
				dataObject.AddParameter("@LoanSchemeID", GetField("LoanSchemeID"));
				dataObject.AddParameter("@IsTemplate", GetField("IsTemplate"));
				dataObject.AddParameter("@Loans", GetField("Loans"));
				dataObject.AddParameter("@Documents", GetField("Documents"));
				dataObject.AddParameter("@Extras", GetField("Extras"));
				dataObject.AddParameter("@Notes", GetField("Notes"));
				dataObject.AddParameter("@UserNumber1", GetField("UserNumber1"));
				dataObject.AddParameter("@UserNumber2", GetField("UserNumber2"));
				dataObject.AddParameter("@UserNumber3", GetField("UserNumber3"));
				dataObject.AddParameter("@UserNumber4", GetField("UserNumber4"));
				dataObject.AddParameter("@UserNumber5", GetField("UserNumber5"));
				dataObject.AddParameter("@UserText1", GetField("UserText1"));
				dataObject.AddParameter("@UserText2", GetField("UserText2"));
				dataObject.AddParameter("@UserText3", GetField("UserText3"));
				dataObject.AddParameter("@UserText4", GetField("UserText4"));
				dataObject.AddParameter("@UserText5", GetField("UserText5"));
				dataObject.AddParameter("@UserDate1", GetField("UserDate1"));
				dataObject.AddParameter("@UserDate2", GetField("UserDate2"));
				dataObject.AddParameter("@UserDate3", GetField("UserDate3"));
				dataObject.AddParameter("@UserDate4", GetField("UserDate4"));
				dataObject.AddParameter("@UserDate5", GetField("UserDate5"));
				dataObject.AddParameter("@UserPick1ID", GetField("UserPick1ID"));
				dataObject.AddParameter("@UserPick2ID", GetField("UserPick2ID"));
				dataObject.AddParameter("@UserPick3ID", GetField("UserPick3ID"));
				dataObject.AddParameter("@UserPick4ID", GetField("UserPick4ID"));
				dataObject.AddParameter("@UserPick5ID", GetField("UserPick5ID"));
				dataObject.AddParameter("@UserCheck1", GetField("UserCheck1"));
				dataObject.AddParameter("@UserCheck2", GetField("UserCheck2"));
				dataObject.AddParameter("@UserCheck3", GetField("UserCheck3"));
				dataObject.AddParameter("@UserCheck4", GetField("UserCheck4"));
				dataObject.AddParameter("@UserCheck5", GetField("UserCheck5"));
				dataObject.AddParameter("@UserNotes1", GetField("UserNotes1"));
				dataObject.AddParameter("@UserNotes2", GetField("UserNotes2"));
				dataObject.AddParameter("@UserNotes3", GetField("UserNotes3"));
				dataObject.AddParameter("@UserNotes4", GetField("UserNotes4"));
				dataObject.AddParameter("@UserNotes5", GetField("UserNotes5"));
				// The rendered preview is saved with the row, so every save that gets past the
				// early return runs ToHTML, including its template lookup and its reservation and
				// loan lookups.
				dataObject.AddParameter("HTML", this.ToHTML());
				dataObject.AddParameter("@LVKey", GetField("LVKey"));
				dataObject.AddParameter("@LVURL", GetField("LVURL"));


				// Returns whatever the update call reports. Only the summary fields of the
				// item-bound lists are written here; the lists themselves are not saved. All flags
				// are cleared only once the update succeeds.
				bool saved = dataObject.Execute("PrintItem_UpdateByID");
				if (saved)
				{
					IsModified = false;
					listOfLinkedArtists.IsModified = false;
					listOfLinkedCategories.IsModified = false;
					listOfSubItems.IsModified = false;
					listOfContentItems.IsModified = false;
					listOfLinkedCharacters.IsModified = false;
					listOfAwards.IsModified = false;
					listOfReviews.IsModified = false;
					listOfCopies.IsModified = false;
					listOfLinkedDocuments.IsModified = false;
					listOfLinkedExtraItems.IsModified = false;
				}
				return saved;
			}
			finally
			{
				dataObject.Dispose();
			}

		}
		/// <summary>
		/// Fills the Layout of the default PRINT template with this record's values by replacing @
		/// tokens. With no default template the builder stays empty, so every replacement finds
		/// nothing and an empty string is returned. Lookup IDs are shown through the matching
		/// list's Description or Name. Dates and running time are formatted from stored integers,
		/// and multi-line text has its line breaks turned into HTML tags.
		/// </summary>
		public override string ToHTML()
		{
			Media mediaType = new Media("PRINT");

			int templateID = TemplateList.GetDefaultTemplateForMediaType(mediaType);
			System.Text.StringBuilder wholeHTML = new System.Text.StringBuilder();

			if (templateID != -1)
			{
				// The template is disposed as soon as its Layout text has been copied into the
				// builder.
				using (Template template = new Template(templateID))
				{
					wholeHTML.Append(template.GetFieldAsString("Layout"));
				}
			}

			// All later replacements act on this one preview object, and its Document holds the
			// finished text that is returned.
			HTMLItemPreview p = new HTMLItemPreview(wholeHTML);

			// background information...
			p.ReplaceToken("@TITLE", GetFieldAsString("Title"));
			p.ReplaceToken("@SUBTITLE", GetFieldAsString("SubTitle"));
			p.ReplaceToken("@CODE", GetFieldAsString("Code"));
			// ReplaceLookupToken takes the list, the stored ID and the column to show, so @STATUS
			// shows the Description of the status row whose ID equals StatusID.
			p.ReplaceLookupToken("@STATUS", listOfStatus, GetFieldAsInt("StatusID"), "Description");
			p.ReplaceToken("@BARCODE", GetFieldAsString("Barcode"));
			p.ReplaceToken("@ISBN13", GetFieldAsString("ISBN13"));
			p.ReplaceToken("@ISBN", GetFieldAsString("ISBN"));
			p.ReplaceToken("@LCCN", GetFieldAsString("LCCN"));
			p.ReplaceLookupToken("@SERIES", listOfSeries, GetFieldAsInt("SeriesID"), "Name");
			p.ReplaceToken("@VOLUME", GetFieldAsString("Volume"));

			// summary and keywords...
			p.ReplaceToken("@SUMMARY",  Helper.ConvertTextReturnsToHTMLTags(GetFieldAsString("Summary")));
			p.ReplaceToken("@KEYWORDS", GetFieldAsString("Keywords"));

			// artists/categories
			p.ReplaceToken("@LIST_OF_ARTISTS", listOfLinkedArtists.ToDisplayString());
			// Artists come from the live link list's display string, while categories come from
			// the stored Categories text that Save writes, so category links changed since the
			// last save are not shown.
			p.ReplaceToken("@LIST_OF_CATEGORIES", GetFieldAsString("Categories"));

			// Classifications
			p.ReplaceToken("@LCC", GetFieldAsString("LCC"));
			p.ReplaceToken("@DEWEY", GetFieldAsString("Dewey"));

			
			// Physical...
			p.ReplaceToken("@NO_OF_PAGES", GetFieldAsString("NoOfPages"));
			p.ReplaceLookupToken("@FORMAT", listOfFormats, GetFieldAsInt("FormatID"), "Description");
			// Flags are rendered through ReplaceBoolToken, not as raw field text.
			p.ReplaceBoolToken("@IS_SERIAL", GetFieldAsBool("IsSerial"));
			p.ReplaceLookupToken("@PAPER_TYPE", listOfPaperTypes, GetFieldAsInt("PaperTypeID"), "Description");
			p.ReplaceLookupToken("@TYPE_FACE", listOfTypeFaces, GetFieldAsInt("TypeFaceID"), "Description");
			p.ReplaceToken("@DIMENSIONS", GetFieldAsString("Dimensions"));
			p.ReplaceToken("@HEIGHT", GetFieldAsString("Height"));
			p.ReplaceToken("@WIDTH", GetFieldAsString("Width"));
			p.ReplaceToken("@DEPTH", GetFieldAsString("Depth"));
			p.ReplaceBoolToken("@IS_ILLUSTRATED", GetFieldAsBool("IsIllustrated"));
			p.ReplaceBoolToken("@IS_COLLECTABLE", GetFieldAsBool("IsCollectable"));
			p.ReplaceBoolToken("@IS_AUTOGRAPHED", GetFieldAsBool("IsAutographed"));
			p.ReplaceToken("@DEDICATION", Helper.ConvertTextReturnsToHTMLTags(GetFieldAsString("Dedication")));

			// Electronic Media...
			p.ReplaceBoolToken("@IS_ELECTRONIC", GetFieldAsBool("IsElectronic"));
			p.ReplaceToken("@NAME_OF_ELECTRONIC_FILE", GetFieldAsString("NameOfElectronicFile"));
			// The electronic file name feeds three tokens: the raw name, a link built by
			// Document.CreateHTMLLinkForDocument, and an embedded link from
			// Document.EmbedHTMLLinkForDocument.
			p.ReplaceToken("@HYPERLINK_TO_ELECTRONIC_FILE", Document.CreateHTMLLinkForDocument(GetFieldAsString("NameOfElectronicFile")));
			p.ReplaceToken("@PATH_TO_ELECTRONIC_FILE", Document.EmbedHTMLLinkForDocument(GetFieldAsString("NameOfElectronicFile")));

			p.ReplaceLookupToken("@FILE_FORMAT", listOfFileFormats, GetFieldAsInt("FileFormatID"), "Description");
			// RunningTime is stored as an integer and formatted by
			// Helper.GetFormattedTimeFromOrdinal. The date fields below are also integers,
			// formatted by GetFormattedDateFromOrdinal.
			p.ReplaceToken("@RUNNING_TIME", Helper.GetFormattedTimeFromOrdinal(GetFieldAsInt("RunningTime")));
			p.ReplaceLookupToken("@CASE_TYPE", listOfCaseTypes, GetFieldAsInt("CaseTypeID"), "Description");
			p.ReplaceToken("@NO_OF_FILES", GetFieldAsString("NoOfFiles"));

			// Publication Details
			p.ReplaceLookupToken("@PUBLISHER", listOfPublishers, GetFieldAsInt("PublisherID"), "Name");
			p.ReplaceToken("@DATE_OF_PUBLICATION", Helper.GetFormattedDateFromOrdinal(GetFieldAsInt("DateOfPublication")));
			p.ReplaceToken("@DATE_OF_COPYRIGHT", Helper.GetFormattedDateFromOrdinal(GetFieldAsInt("DateOfCopyright")));
			p.ReplaceLookupToken("@COUNTRY_OF_PUBLICATION", listOfPublicationCountries, GetFieldAsInt("CountryOfPublicationID"), "Description");
			p.ReplaceLookupToken("@PRINTER", listOfPrinters, GetFieldAsInt("PrinterID"), "Name");
			p.ReplaceLookupToken("@LANGUAGE", listOfLanguages, GetFieldAsInt("LanguageID"), "Description");
			p.ReplaceToken("@EDITION", GetFieldAsString("Edition"));
			p.ReplaceToken("@PRINTING", GetFieldAsString("Printing"));

			// Original Publication Details
			p.ReplaceToken("@ORIGINAL_TITLE", GetFieldAsString("OriginalTitle"));
			p.ReplaceToken("@ORIGINAL_SUBTITLE", GetFieldAsString("OriginalSubTitle"));
			p.ReplaceLookupToken("@ORIGINAL_PUBLISHER", listOfOriginalPublishers, GetFieldAsInt("OriginalPublisherID"), "Name");
			p.ReplaceToken("@ORIGINAL_DATE_OF_PUBLICATION", Helper.GetFormattedDateFromOrdinal(GetFieldAsInt("OriginalDateOfPublication")));
			p.ReplaceToken("@ORIGINAL_DATE_OF_COPYRIGHT", Helper.GetFormattedDateFromOrdinal(GetFieldAsInt("OriginalDateOfCopyright")));
			p.ReplaceLookupToken("@ORIGINAL_COUNTRY_OF_PUBLICATION", listOfOriginalPublicationCountries, GetFieldAsInt("OriginalCountryOfPublicationID"), "Description");
			p.ReplaceLookupToken("@ORIGINAL_PRINTER", listOfOriginalPrinters, GetFieldAsInt("OriginalPrinterID"), "Name");
			p.ReplaceLookupToken("@ORIGINAL_LANGUAGE", listOfOriginalLanguages, GetFieldAsInt("OriginalLanguageID"), "Description");
			p.ReplaceLookupToken("@ORIGINAL_SERIES", listOfOriginalSeries, GetFieldAsInt("OriginalSeriesID"), "Name");
			p.ReplaceToken("@ORIGINAL_VOLUME", GetFieldAsString("OriginalVolume"));

			// Purchase Details
			p.ReplaceToken("@DATE_OF_PURCHASE", Helper.GetFormattedDateFromOrdinal(GetFieldAsInt("DateOfPurchase")));
			p.ReplaceLookupToken("@PURCHASE_CURRENCY", listOfPurchaseCurrencies, GetFieldAsInt("PurchaseCurrencyID"), "Description");
			p.ReplaceToken("@COST_OF_PURCHASE", GetFieldAsString("CostOfPurchase"));
			p.ReplaceLookupToken("@COVER_PRICE_CURRENCY", listOfCoverPriceCurrencies, GetFieldAsInt("CoverPriceCurrencyID"), "Description");
			p.ReplaceToken("@CURRENT_VALUE", GetFieldAsString("CurrentValue"));
			p.ReplaceLookupToken("@PURCHASE_VENDOR", listOfPurchaseVendors, GetFieldAsInt("PurchaseVendorID"), "Description");
			p.ReplaceLookupToken("@APPRAISER", listOfAppraisers, GetFieldAsInt("AppraiserID"), "Description");
			p.ReplaceLookupToken("@INSURER", listOfInsurers, GetFieldAsInt("InsurerID"), "Description");
			p.ReplaceBoolToken("@IS_FOR_SALE", GetFieldAsBool("IsForSale"));
			p.ReplaceToken("@DATE_OF_SALE", Helper.GetFormattedDateFromOrdinal(GetFieldAsInt("DateOfSale")));
			p.ReplaceToken("@COVER_PRICE", GetFieldAsString("CoverPrice"));
			p.ReplaceToken("@SELLING_PRICE", GetFieldAsString("SellingPrice"));
			p.ReplaceLookupToken("@CONDITION", listOfConditions, GetFieldAsInt("ConditionID"), "Description");
			p.ReplaceLookupToken("@COVER_CONDITION", listOfCoverConditions, GetFieldAsInt("CoverConditionID"), "Description");
			p.ReplaceLookupToken("@STORAGE", listOfStorages, GetFieldAsInt("StorageID"), "Description");

			p.ReplaceToken("@LIST_OF_SUBITEMS", GetFieldAsString("SubItems"));
			p.ReplaceToken("@LIST_OF_CONTENTS", GetFieldAsString("Contents"));
			p.ReplaceToken("@LIST_OF_CHARACTERS", GetFieldAsString("Characters"));

			p.ReplaceToken("@SERIAL_ISSUE", GetFieldAsString("SerialIssue"));
			p.ReplaceToken("@SERIAL_VOLUME", GetFieldAsString("SerialVolume"));
			p.ReplaceToken("@ISSN", GetFieldAsString("ISSN"));

			// Rating is read as a decimal and given to the rating-specific replace method.
			p.ReplaceRatingToken("@RATING", GetFieldAsDecimal("Rating"));
			p.ReplaceBoolToken("@IS_READ", GetFieldAsBool("IsRead"));
			p.ReplaceToken("@READ_TO_PAGE", GetFieldAsString("ReadToPage"));
			p.ReplaceToken("@DATE_LAST_READ", Helper.GetFormattedDateFromOrdinal(GetFieldAsInt("DateLastRead")));

			p.ReplaceToken("@AWARDS", Helper.ConvertTextReturnsToHTMLTags(GetFieldAsString("Awards")));
			p.ReplaceToken("@REVIEW", Helper.ConvertTextReturnsToHTMLTags(GetFieldAsString("Review")));
			p.ReplaceToken("@LIST_OF_REVIEWS", GetFieldAsString("OtherReviews"));

			p.ReplaceLookupToken("@COLLECTION", listOfCollections, GetFieldAsInt("CollectionID"), "Name");
			p.ReplaceLookupToken("@LOCATION", listOfLocations, GetFieldAsInt("LocationID"), "Description");
			p.ReplaceLookupToken("@LOAN_SCHEME", listOfLoanSchemes, GetFieldAsInt("LoanSchemeID"), "Name");
			p.ReplaceToken("@COPIES", GetFieldAsString("Copies"));
			p.ReplaceBoolToken("@IS_COPY", GetFieldAsBool("IsCopy"));
			p.ReplaceBoolToken("@IS_ON_LOAN", GetFieldAsBool("IsLoaned"));
			// Copies available for loan are counted for this item's ID, with false as the second
			// argument.
			p.ReplaceToken("@OTHER_COPIES_FOR_LOAN", CollectionItem.GetFormattedCountCopiesAvailableForLoan(ID, false));

			string loanedToWho = string.Empty;
			// The loan text is built only when the item is on loan and the template contains
			// @LOANED_TO. It is built from the current row of listOfLoans, giving for example
			// "name until due-date.". In every other case the token is replaced with an empty
			// string.
			if (GetFieldAsBool("IsLoaned") == true && p.Document.Contains("@LOANED_TO"))
			{
				if (listOfLoans != null && listOfLoans.Count > 0)
				{
					loanedToWho = listOfLoans.GetFieldAsString("Name") + " until " + listOfLoans.GetFieldAsString("DueDate") + "."; 
				}
			}

			p.ReplaceToken("@LOANED_TO", loanedToWho);

			string listOfReservations = string.Empty;
			int reservationCount = 0;
			// Reservations are loaded only when the template asks for them. Names are joined with
			// commas and blank names are skipped, so the names "A", "" and "B" give "A,B".
			if (p.Document.Contains("@LIST_OF_RESERVATIONS"))
			{
				ReservationList reservationList = new ReservationList(ID, -1);
				if (reservationList != null && reservationList.Count > 0)
				{
					for (int i = 0; i < reservationList.Count; i++)
					{
						if (reservationList.GetFieldAsString(i, "Name") != string.Empty)
						{
							// The comma depends on reservationCount, not on the loop index, so a
							// blank first name does not leave a leading comma.
							if (reservationCount > 0)
								listOfReservations += ",";
							listOfReservations += reservationList.GetFieldAsString(i, "Name");
							reservationCount++;
						}
					}

				}
				reservationList.Dispose();
			}
			// The token is replaced even when no reservations were loaded, so an unused or empty
			// list leaves no @ text behind.
			p.ReplaceToken("@LIST_OF_RESERVATIONS", listOfReservations);
	
			p.ReplaceToken("@LIST_OF_DOCUMENTS", GetFieldAsString("Documents"));
			// Documents appear twice: once as the stored Documents text and once as HTML links
			// built from the live document list.
			p.ReplaceToken("@LIST_OF_HYPERLINKED_DOCUMENTS", ListOfLinkedDocuments.ToHTML());
			p.ReplaceToken("@LIST_OF_EXTRAS", GetFieldAsString("Extras"));
			p.ReplaceToken("@NOTES", Helper.ConvertTextReturnsToHTMLTags(GetFieldAsString("Notes")));

			p.ReplaceToken("@USER_NUMBER_1", GetFieldAsString("UserNumber1"));
			p.ReplaceToken("@USER_NUMBER_2", GetFieldAsString("UserNumber2"));
			p.ReplaceToken("@USER_NUMBER_3", GetFieldAsString("UserNumber3"));
			p.ReplaceToken("@USER_NUMBER_4", GetFieldAsString("UserNumber4"));
			p.ReplaceToken("@USER_NUMBER_5", GetFieldAsString("UserNumber5"));

			p.ReplaceToken("@USER_TEXT_1", GetFieldAsString("UserText1"));
			p.ReplaceToken("@USER_TEXT_2", GetFieldAsString("UserText2"));
			p.ReplaceToken("@USER_TEXT_3", GetFieldAsString("UserText3"));
			p.ReplaceToken("@USER_TEXT_4", GetFieldAsString("UserText4"));
			p.ReplaceToken("@USER_TEXT_5", GetFieldAsString("UserText5"));
		
			p.ReplaceToken("@USER_DATE_1", Helper.GetFormattedDateFromOrdinal(GetFieldAsInt("UserDate1")));
			p.ReplaceToken("@USER_DATE_2", Helper.GetFormattedDateFromOrdinal(GetFieldAsInt("UserDate2")));
			p.ReplaceToken("@USER_DATE_3", Helper.GetFormattedDateFromOrdinal(GetFieldAsInt("UserDate3")));
			p.ReplaceToken("@USER_DATE_4", Helper.GetFormattedDateFromOrdinal(GetFieldAsInt("UserDate4")));
			p.ReplaceToken("@USER_DATE_5", Helper.GetFormattedDateFromOrdinal(GetFieldAsInt("UserDate5")));

			// The user pick tokens show the Description from each pick's own code list, matched on
			// the stored ID.
			p.ReplaceLookupToken("@USER_PICK_1", listOfUserPick1, GetFieldAsInt("UserPick1ID"), "Description");
			p.ReplaceLookupToken("@USER_PICK_2", listOfUserPick2, GetFieldAsInt("UserPick2ID"), "Description");
			p.ReplaceLookupToken("@USER_PICK_3", listOfUserPick3, GetFieldAsInt("UserPick3ID"), "Description");
			p.ReplaceLookupToken("@USER_PICK_4", listOfUserPick4, GetFieldAsInt("UserPick4ID"), "Description");
			p.ReplaceLookupToken("@USER_PICK_5", listOfUserPick5, GetFieldAsInt("UserPick5ID"), "Description");

			p.ReplaceBoolToken("@USER_CHECK_1", GetFieldAsBool("UserCheck1"));
			p.ReplaceBoolToken("@USER_CHECK_2", GetFieldAsBool("UserCheck2"));
			p.ReplaceBoolToken("@USER_CHECK_3", GetFieldAsBool("UserCheck3"));
			p.ReplaceBoolToken("@USER_CHECK_4", GetFieldAsBool("UserCheck4"));
			p.ReplaceBoolToken("@USER_CHECK_5", GetFieldAsBool("UserCheck5"));

			p.ReplaceToken("@USER_NOTES_1", Helper.ConvertTextReturnsToHTMLTags(GetFieldAsString("UserNotes1")));
			p.ReplaceToken("@USER_NOTES_2", Helper.ConvertTextReturnsToHTMLTags(GetFieldAsString("UserNotes2")));
			p.ReplaceToken("@USER_NOTES_3", Helper.ConvertTextReturnsToHTMLTags(GetFieldAsString("UserNotes3")));
			p.ReplaceToken("@USER_NOTES_4", Helper.ConvertTextReturnsToHTMLTags(GetFieldAsString("UserNotes4")));
			p.ReplaceToken("@USER_NOTES_5", Helper.ConvertTextReturnsToHTMLTags(GetFieldAsString("UserNotes5")));

			// IDOfItem is filled from this record's ID when it is below 1, before
			// GetFilenameForDefaultPicture runs.
			if (IDOfItem < 1)
				IDOfItem = IDOfPrintItem;

			// The orientation of the default picture comes back by reference and is used for
			// @PICTURE. @FULL_PICTURE always uses Unknown and @SIZED_PICTURE always uses Custom.
			// When there is no picture, all three tokens are blanked.
			Picture.Orientation imageOrientation = Picture.Orientation.Unknown;
			string picture = GetFilenameForDefaultPicture(ref imageOrientation);
			if (picture != string.Empty)
			{
				p.ReplacePictureToken("@PICTURE", picture, imageOrientation);
				p.ReplacePictureToken("@FULL_PICTURE", picture, Picture.Orientation.Unknown);
				p.ReplacePictureToken("@SIZED_PICTURE", picture, Picture.Orientation.Custom);
			}
			else
			{
				p.ReplaceToken("@PICTURE", string.Empty);
				p.ReplaceToken("@FULL_PICTURE", string.Empty);
				p.ReplaceToken("@SIZED_PICTURE", string.Empty);
			}

			return p.Document;
		}

		/// <summary>
		/// Always returns an empty string; the preview is built by ToHTML.
		/// </summary>
		public string GetDefaultHTML()
		{
			return string.Empty; // all we need is the collection item html...
		}

		#region Helper Methods


		/// <summary>
		/// adds a new print item
		/// </summary>
		/// <param name="parentID">Parent ID of collection item</param>
		/// <param name="isCopy">True if the new item created is a copy</param>
		/// <param name="subscriptionID">ID of subscription from which the serial will be created</param>
		/// <returns>the ID of the new collection item</returns>
		public int New(int parentID, bool isCopy, int subscriptionID, CollectionItemCopyObject collectionItemCopyObject, bool isTemplate)
		{
			// Adds one print row through PrintItem_Add and returns its ID, or -1 when the call
			// reports failure. A copy takes its parent's title; any other record gets the new-item
			// text. Every new record gets the next accession number as its Code and goes into the
			// default collection. The template copy runs only after a successful add, against the
			// new ID.
			DataObject dataObject = new DataObject();
			try
			{
				Media mediaType = new Media("PRINT");
				// The media type's ID is what the stored procedure receives, so the new row is
				// marked as a PRINT item.
				int mediaTypeID = mediaType.ID;

				dataObject.AddParameter("@MediaTypeID", mediaTypeID);
				dataObject.AddParameter("@CollectionID", Collection.GetIDOfDefaultCollection());
				string title = string.Empty;
	
				if (isCopy == true)
				{
					// The parent is opened only to read its title and is disposed straight away,
					// so parentID must name an existing item when isCopy is true.
					using (CollectionItem ci = new CollectionItem(parentID))
					{
						title = ci.GetTitle();
					}
				}
				else
				{
					// When the record is not a copy, parentID is still passed through below, and
					// the import path passes -1 for it.
					title = this.TEXT_NEWITEM;
				}

				dataObject.AddParameter("@Title", title);

				// Each new record draws the next accession number for collection items and stores
				// it as its Code.
				string acessionNumber = AccessionNumber.GetNextValue(AccessionNumber.AccessionNumberTypes.CollectionItem);
				dataObject.AddParameter("@Code", acessionNumber);
				dataObject.AddParameter("@ParentID", parentID);
				dataObject.AddParameter("@IsCopy", isCopy);
				dataObject.AddParameter("@SubscriptionID", subscriptionID);
				dataObject.AddParameter("@IsTemplate", isTemplate);
				// IsSerial follows the subscription: any ID other than -1 marks the record as a
				// serial.
				if (subscriptionID != -1)
					dataObject.AddParameter("@IsSerial", true);
				else
					dataObject.AddParameter("@IsSerial", false);

				if (subscriptionID != -1)
				{
					int volumeNo = 0;
					int issueNo    = 0;
					// The next volume and issue come back by reference. For example, if the
					// subscription reports volume 4, issue 12, those numbers are stored on the new
					// record, and Validate later requires them to stay filled in.
					Subscription.GetNextIssueForSubscription(subscriptionID, ref volumeNo, ref issueNo);
					dataObject.AddParameter("@SerialVolume", volumeNo);
					dataObject.AddParameter("@SerialIssue", issueNo);
				}
				else
				{
					// Without a subscription, volume and issue are stored as database nulls rather
					// than zero.
					dataObject.AddParameter("@SerialVolume", DBNull.Value);
					dataObject.AddParameter("@SerialIssue", DBNull.Value);
				}

				dataObject.AddParameter("@CreatedByUserID", Security.User.GetFieldAsInt("ID"));
				dataObject.AddParameter("@DateOfLastChange", System.DateTime.Now);
				// The new ID is returned through this output parameter and read back through the
				// out argument of Open.
				dataObject.AddParameter("@ID", -1, ParameterDirection.Output);
				int newCollectionItemID = -1;

				if (dataObject.Open("PrintItem_Add", ref newCollectionItemID))
				{
					// Template values are copied only when a copy object is passed. The
					// constructors for plain and imported records pass null.
					if (collectionItemCopyObject != null)
						CopyValuesFromTemplate(newCollectionItemID, collectionItemCopyObject);
					return newCollectionItemID;
				}
				else
				{
					// Failure returns -1, which the calling constructor then stores as the item's
					// ID before Open runs.
					return -1;
				}

			}
			finally
			{
				dataObject.Dispose();
			}
		}
		/// <summary>
		/// Copies template data into item itemID. A TemplateItemID of -1 means there is no
		/// template, and the method returns true at once. The base class copies the shared fields
		/// first; then, for each flag that is set, the template's artists, categories, documents
		/// and extras are recreated as links on the new item. The method always returns true, and
		/// errors from the individual link saves stay in local lists that are not passed back.
		/// </summary>
		public bool CopyValuesFromTemplate(int itemID, CollectionItemCopyObject collectionItemCopyObject)
		{
			if (collectionItemCopyObject.TemplateItemID == -1)
				return true;

			base.CopyValuesFromTemplate(itemID, collectionItemCopyObject);

			if (collectionItemCopyObject.ShouldCopyArtists == true)
			{
				StringList errorList = new StringList();
				// Each artist link keeps the template's artist, role and IndexInList, so the
				// copied artists keep their order.
				ArtistLinkList artistLinkList = new ArtistLinkList(collectionItemCopyObject.TemplateItemID, ArtistLink.ArtistTypes.CollectionItem);
				for (int i = 0; i < artistLinkList.Count; i++)
				{
					int artistID = artistLinkList.GetFieldAsInt(i, "ArtistID");
					int roleID = artistLinkList.GetFieldAsInt(i, "RoleID");

					using (ArtistLink artistLink = new ArtistLink(artistID, itemID, roleID, ArtistLink.ArtistTypes.CollectionItem))
					{
						artistLink.SetFieldValue("IndexInList", artistLinkList.GetFieldAsInt(i, "IndexInList"));
						artistLink.Save(ref errorList);
					}
				}
				// Each template list is disposed once its rows have been copied.
				artistLinkList.Dispose();
			}

			if (collectionItemCopyObject.ShouldCopyCategories == true)
			{
				CategoryLinkList categoryLinkList = new CategoryLinkList(collectionItemCopyObject.TemplateItemID);
				for (int i = 0; i < categoryLinkList.Count; i++)
				{
					int categoryID = categoryLinkList.GetFieldAsInt(i, "CategoryID");
					// A CategoryLink is constructed for each template category with the new item's
					// ID, then disposed at once.
					using (CategoryLink categoryLink = new CategoryLink(categoryID, itemID))
					{
					}
				}
				categoryLinkList.Dispose();
			}

			if (collectionItemCopyObject.ShouldCopyDocuments == true)
			{
				DocumentLinkList documentLinkList = new DocumentLinkList(collectionItemCopyObject.TemplateItemID, DocumentLink.DocumentTypes.CollectionItem);
				for (int i = 0; i < documentLinkList.Count; i++)
				{
					// Each document link copies only Description and DocumentName onto a new link
					// for the new item.
					using (DocumentLink documentLink = new DocumentLink(itemID, DocumentLink.DocumentTypes.CollectionItem))
					{
						string description = documentLinkList.GetFieldAsString(i, "Description");
						string documentName = documentLinkList.GetFieldAsString(i, "DocumentName");
						documentLink.SetFieldValue("Description", description);
						documentLink.SetFieldValue("DocumentName", documentName);
						StringList errorList = new StringList();
						documentLink.Save(ref errorList);
					}
				}
				documentLinkList.Dispose();
			}

			if (collectionItemCopyObject.ShouldCopyExtras == true)
			{
				ExtraItemLinkList extraItemLinkList = new ExtraItemLinkList(collectionItemCopyObject.TemplateItemID);
				for (int i = 0; i < extraItemLinkList.Count; i++)
				{
					// For each template row, a new extra link is made with -1 as its first
					// argument and the PRINT media, copying ExtraItemID and Description.
					Media mediaType = new Media("PRINT");
					using (ExtraItemLink extraItemLink = new ExtraItemLink(-1, itemID, mediaType))
					{
						int extraItemID = extraItemLinkList.GetFieldAsInt(i, "ExtraItemID");
						string description = extraItemLinkList.GetFieldAsString(i, "Description");
						extraItemLink.SetFieldValue("ExtraItemID", extraItemID);
						extraItemLink.SetFieldValue("Description", description);
						StringList errorList = new StringList();
						extraItemLink.Save(ref errorList);
					}
				}
				extraItemLinkList.Dispose();
			}

			return true;
		}
		#endregion
		/// <summary>
		/// Deletes the record only when it is not locked, not on loan and not the parent of any
		/// sub-item. Each refusal adds one error message and returns false without changing the
		/// database. A serial issue from a subscription lowers that subscription's received-issue
		/// count by one, mirroring Save. The result of PrintItem_RemoveByID is returned.
		/// </summary>
		public override bool Remove(ref StringList listOfErrors)
		{
			// check if item is locked...
			if (Lock.DoesLockExistForItem(Lock.LockTypes.CollectionItem, this.ID))
			{
				// A lock on this item, for example one held by another open editor, blocks the
				// delete before any other check runs.
				listOfErrors.Add(ERROR_CANTDELETELOCKED);
				return false;
			}

			if (IsLoaned) // cant remove a loaned item
			{
				// A loaned item is refused before the database is asked about sub-items.
				listOfErrors.Add(ERROR_CANTDELETELOANED);
				return false;
			}

			// check if item is a parent...
			int totalCount = 0;
			DataObject dataObject = new DataObject();
			try
			{
				dataObject.AddParameter("@ParentCollectionItemID", this.ID, ParameterDirection.Input);
				dataObject.AddParameter("@TotalCount", -1, ParameterDirection.Output);
				// The sub-item count comes back through the @TotalCount output parameter, and any
				// count above zero blocks the delete.
				dataObject.Open("CollectionSubItem_GetCountByParentID", ref totalCount);
				if (totalCount > 0) // cant remove a parent item
				{
					listOfErrors.Add(ERROR_CANTDELETEPARENT);
					return false;
				}

			}
			finally
			{
				dataObject.Dispose();
			}
			// The subscription count is changed before the delete call runs. Deleting the only
			// copy of volume 2, issue 3 lowers the count by one, while deleting one of two copies
			// leaves it alone.
			if (GetFieldAsBool("IsSerial") == true && (GetFieldAsInt("SubscriptionID") != -1))
			{
				int subscriptionID = GetFieldAsInt("SubscriptionID");
				int volumeNo = GetFieldAsInt("SerialVolume");
				int issueNo = GetFieldAsInt("SerialIssue");
				int itemID = GetFieldAsInt("ID");

				bool doesCopyOfIssueAlreadyExist = Subscription.DoesCopyOfIssueAlreadyExist(subscriptionID, itemID, volumeNo, issueNo);
				if (doesCopyOfIssueAlreadyExist == false)
				{
					Subscription.AlterCountOfIssuesReceivedForSubscription(subscriptionID, -1);
				}
			}
			// The delete uses a second DataObject, because the first was disposed in the finally
			// block above.
			DataObject dataObject2 = new DataObject();
			try
			{
				dataObject2.AddParameter("@ID", this.ID);
				// Returns whatever the remove call reports, after the serial count has already
				// been adjusted.
				return dataObject2.Execute("PrintItem_RemoveByID");
			}
			finally
			{
				dataObject2.Dispose();
			}

		}

	}
}
