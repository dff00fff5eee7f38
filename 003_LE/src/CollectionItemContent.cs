/*
 * Wraps one content record of a collection item, such as a track, and its database row. The first
 * constructor inserts a new row through New and then loads it; the second loads an existing row by
 * ID. Open builds code lists filtered by the parent's media type and the artist, character and
 * document link lists, then fetches the row that every GetField call reads. The Update methods run
 * before Save and turn typed combo text into a code ID. Save always re-runs Validate before
 * sending every field to the update procedure, and CreateCopy builds a second record from this
 * one's values.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Reflection;

namespace LE
{
	/// <summary>
	/// 	<para>Behaves very similar to a SQLDataReader. Is used for displaying the content of a collection item, i.e. every Track on a CD is an instance of this class.
	/// 	Provides SQL query and basic object validation functionality. Deals with database and interface communication, as well as performing array operations for lists.</para>
	/// 	<para>An array of this object is contained within the CollectionItem object to provide for the fact that there might be multiple tracks on a CD. Tracks in the
	/// 	array are indexed in the order that they are entered, starting from 0. Track objects can be reordered within the array using array manipulation techniques.</para>
	/// 	<para>Is used for primary validation of Track objects.</para>
	/// </summary>
    internal class CollectionItemContent : DataObject
    {
        public const string QUERY_REMOVEITEMCONTENT = "Would you like to remove this content?";
        public const string ERORR_INDEXINUSE = "An item with this index already exists.";
		// --- ID of this content
        private int IDOfCollectionItemContent;
		// --- ID of the parent object passed in through constructor call
        private int IDOfParentCollectionItem;
		// ---
		private CodeList listOfContentTypes;
		// --- Media type of the collection item
		private Media mediaTypeOfParentItem;
		// ---
		private ArtistLinkList listOfLinkedArtists;
		// ---
		private CharacterLinkList listOfLinkedCharacters;
		// ---
		private CodeList listOfStyles;
		// ---
		private CodeList listOfAudioFormats;
		// ---
		private CodeList listOfStudios;
		// ---
		private CodeList listOfVenues;
		// ---
		private CodeList listOfTours;
		// ---
		private CodeList listOfMixes;
		// ---
		private DocumentLinkList listOfDocuments;
		// ---
		private CodeList listOfUser1Contents;
		// ---
		private CodeList listOfUser2Contents;

		/// <summary>
		/// 	Retrieves the ID of the current object to other places within code who need to reference its associated database
		/// 	record.
		/// </summary>
		public int ID { get { return IDOfCollectionItemContent; } }
		/// <summary>
		/// 	List of acceptable content types for content based on media type.
		/// </summary>
		public CodeList ListOfContentTypes { get { return listOfContentTypes; } }
		/// <summary>
		/// 	The media type of the parent item.
		/// </summary>
		public Media MediaTypeOfParentItem { get { return mediaTypeOfParentItem; } set { mediaTypeOfParentItem = value; } }
		/// <summary>
		/// 	List of artists linked to the content.
		/// </summary>
		public ArtistLinkList ListOfLinkedArtists { get { return listOfLinkedArtists; } set { listOfLinkedArtists = value; } }
		/// <summary>
		/// 	List of characters linked to the content.
		/// </summary>
		public CharacterLinkList ListOfLinkedCharacters { get { return listOfLinkedCharacters; } set { listOfLinkedCharacters = value; } }
		/// <summary>
		/// 	List of acceptable styles for content, based on media type.
		/// </summary>
		public CodeList ListOfStyles { get { return listOfStyles; } }
		/// <summary>
		/// 	List of acceptable audio formats for content, based on media type.
		/// </summary>
		public CodeList ListOfAudioFormats { get { return listOfAudioFormats; } }
		/// <summary>
		/// 	List of acceptable studios for content, based on media type.
		/// </summary>
		public CodeList ListOfStudios { get { return listOfStudios; } }
		/// <summary>
		/// 	List of acceptable venues for content, based on media type.
		/// </summary>
		public CodeList ListOfVenues { get { return listOfVenues; } }
		/// <summary>
		/// 	List of acceptable tours for content, based on media type.
		/// </summary>
		public CodeList ListOfTours { get { return listOfTours; } }
		/// <summary>
		/// 	List of acceptable mixes for content, based on media type.
		/// </summary>
		public CodeList ListOfMixes { get { return listOfMixes; } }
		/// <summary>
		/// 	List of documents associated with the content record.
		/// </summary>
		public DocumentLinkList ListOfDocuments { get { return listOfDocuments; } }
		/// <summary>
		/// 	List of acceptable user 1 contents for content, based on media type.
		/// </summary>
		public CodeList ListOfUser1Contents { get { return listOfUser1Contents; } }
		/// <summary>
		/// 	List of acceptable user 2 contents for content, based on media type.
		/// </summary>
		public CodeList ListOfUser2Contents { get { return listOfUser2Contents; } }

		// --- Default titles for new content, by media type
		private string TEXT_NEWITEMCONTENT_PRINT = "New content...";
		/// <summary>
		/// New compares the media Name with "PRINT", "MUSIC" and "MOVIE" to choose one of these
		/// titles; any other name gives the new record an empty title.
		/// </summary>
		private string TEXT_NEWITEMCONTENT_MUSIC = "New track...";
		private string TEXT_NEWITEMCONTENT_MOVIE = "New content...";


		/// <summary>
		/// 	Collection item object constructor.
		/// </summary>
        public CollectionItemContent(int collectionItemID, Media mediaType, int indexOfItem)
		{
			// ---
			if(mediaType == null)
			{
				// The check runs before New, so a null media type throws before any row is
				// inserted into the database.
				ArgumentNullException e = Log.ArgumentNullException(GetType(), MethodBase.GetCurrentMethod(), "mediaType");
				throw(e);
			}
			// --- 
			mediaTypeOfParentItem = mediaType;
			// --- Flag new object
			NewlyCreated = true;
			// --- Store ID of parent object
			IDOfParentCollectionItem = collectionItemID;
			// --- Get a new ID for the object
			IDOfCollectionItemContent = New(collectionItemID);
			// --- Initialize the object
			Open();
			// --- Store the requested index; -1 keeps the next index the add procedure gave
			if(indexOfItem != -1)
				SetFieldValue("IndexInItem", indexOfItem);
		}
        /// <summary>
        /// Loads an existing record. The parent ID is not passed in; Open reads it from the row's
        /// CollectionItemID column as its last step.
        /// </summary>
        public CollectionItemContent(int ID, Media mediaType)
		{
			// ---
			if(mediaType == null)
			{
				// Same guard as the other constructor: a null media type throws before Open runs
				// any query.
				ArgumentNullException e = Log.ArgumentNullException(GetType(), MethodBase.GetCurrentMethod(), "mediaType");
				throw(e);
			}
			// ---
			mediaTypeOfParentItem = mediaType;
			// ---
			NewlyCreated = false;
			// --- 
			IDOfCollectionItemContent = ID;
			// ---
			Open();
		}
		/// <summary>
		/// 	Class destructor.
		/// </summary>
		~CollectionItemContent()
		{
			// Passes false, so the child lists are left alone and only base.Dispose(false) runs.
			Dispose(false);
		}
		/// <summary>
		/// 	Disposes of the custom object.
		/// </summary>
		public new void Dispose()
		{
			// Declared with new, so it hides the base Dispose and runs only through a
			// CollectionItemContent reference, as in the using blocks in CreateCopy and
			// CollectionItemContentList.Remove.
			Dispose(true);
			// --- Suppress finalization
			GC.SuppressFinalize(this);
		}
		/// <summary>
		/// 	Disposes of contained objects within the custom one.
		/// </summary>
		protected override void Dispose(bool isDisposing)
		{
			// --- If this object has already been disposed, just return
			if(disposed == true)
				return;
			// --- Otherwise, determine if it currently is being disposed
			if(isDisposing == true)
			{
				// --- Get rid of child objects
				if(listOfLinkedArtists != null)
					listOfLinkedArtists.Dispose();
				// Each list is null-checked because Open can throw on an ID of -1 before any list
				// is created.
				if(listOfLinkedCharacters != null)
					listOfLinkedCharacters.Dispose();
				if(listOfStyles != null)
					listOfStyles.Dispose();
				if(listOfAudioFormats != null)
					listOfAudioFormats.Dispose();
				if(listOfStudios != null)
					listOfStudios.Dispose();
				if(listOfVenues != null)
					listOfVenues.Dispose();
				if(listOfTours != null)
					listOfTours.Dispose();
				if(listOfMixes != null)
					listOfMixes.Dispose();
				if(listOfDocuments != null)
					listOfDocuments.Dispose();
				if(listOfUser1Contents != null)
					listOfUser1Contents.Dispose();
				if(listOfUser2Contents != null)
					listOfUser2Contents.Dispose();
			}
			// --- Call to the other version of Dispose so there is no redundancy in code
			base.Dispose(isDisposing);
			// -- Flag disposed status
			disposed = true;
		}
		/// <summary>
		/// 	Implements abstract Open method seen in DataObject. Retrieves track by ID and sets it to the current instance.
		/// 	<para>Performs basic validation of existance of object in database. Sets the object IsValidated property if the object is valid.</para>
		/// 	<para>Is called within custom constructor prior to object being returned.</para>
		/// </summary>
		/// <returns> True if method is successfull </returns>
		public override bool Open()
		{
			// ---
			if(IDOfCollectionItemContent == -1)
			{
				// New returns -1 when the add procedure fails, so a failed insert surfaces here as
				// an exception from the first constructor.
				InvalidOperationException e = Log.InvalidOperationException(GetType(), MethodBase.GetCurrentMethod(), "IDOfCollectionItemContent");
				throw(e);
			}
			// ---
			listOfContentTypes = new CodeList(Code.CodeTypes.ContentType, mediaTypeOfParentItem);
			// Every code list is built with the parent's media type, so it offers only codes for
			// that media type.
			listOfContentTypes.Open();
			// ---
			listOfLinkedArtists = new ArtistLinkList(IDOfCollectionItemContent, ArtistLink.ArtistTypes.CollectionItemContent);
			// The artist and character links, like the document list below, are keyed on this
			// content's own ID. Neither link list is opened
			// here.
			listOfLinkedCharacters = new CharacterLinkList(IDOfCollectionItemContent, CharacterLink.CharacterTypes.CollectionItemContent);
			// ---
			listOfStyles = new CodeList(Code.CodeTypes.Style, mediaTypeOfParentItem);
			// Each code list is opened right after it is built, so FindRow in the Update methods
			// can search its Description column.
			listOfStyles.Open();
			listOfAudioFormats = new CodeList(Code.CodeTypes.AudioFormat, mediaTypeOfParentItem);
			listOfAudioFormats.Open();
			listOfStudios = new CodeList(Code.CodeTypes.Studio, mediaTypeOfParentItem);
			listOfStudios.Open();
			listOfVenues = new CodeList(Code.CodeTypes.Venue, mediaTypeOfParentItem);
			listOfVenues.Open();
			listOfTours = new CodeList(Code.CodeTypes.Tour, mediaTypeOfParentItem);
			listOfTours.Open();
			listOfMixes = new CodeList(Code.CodeTypes.Mix, mediaTypeOfParentItem);
			listOfMixes.Open();
			// ---
			listOfDocuments = new DocumentLinkList(IDOfCollectionItemContent, DocumentLink.DocumentTypes.CollectionItemContent);
			// ---
			listOfUser1Contents = new CodeList(Code.CodeTypes.UserContent1, mediaTypeOfParentItem);
			// The user content lists back UpdateUser1Content and UpdateUser2Content, which write
			// the UserPick1ID and UserPick2ID fields.
			listOfUser1Contents.Open();
			listOfUser2Contents = new CodeList(Code.CodeTypes.UserContent2, mediaTypeOfParentItem);
			listOfUser2Contents.Open();
			// --- Execute a database query
			AddParameter("@ID", IDOfCollectionItemContent);
			// Runs the procedure with the @ID added just above. The returned row supplies the
			// fields for all later GetField, SetFieldValue and Save calls, so the code lists above
			// are built before the row is read.
			Open("CollectionItemContent_GetByID");
			// --- Set parent ID
			IDOfParentCollectionItem = GetFieldAsInt("CollectionItemID");
			// --- Indicate that method ran successfully
			return true;    
		}
		/// <summary>
		/// 	Used to add a new style code the database, if the user selected a new one. Called just prior to saving the data object.
		/// </summary>
		/// <param name="">Text to check for in the combobox</param>
		/// <returns>void.</returns>
		public void UpdateStyle(String controlText)
		{
			// --- Only run updatefields if the text isn't empty and the current field value
			// --- isn't an actually id of one of the fields
			if(GetFieldAsInt("StyleID") == -1 && controlText.Trim() == String.Empty)
				return;
			// ---
			if(controlText.Trim() != String.Empty)
			{
				// Empty or blank text always returns without a change. Text that matches an
				// existing description also returns and keeps the current StyleID. Only unmatched
				// text reaches UI.UpdateFieldForBoundComboControl. For example, typing "Jazzz"
				// when only "Jazz" exists sets StyleID to the new code's ID, or to null if the
				// call returns -1. The lookup trims the text, but the untrimmed controlText is
				// passed on.
				if(listOfStyles.FindRow("Description", controlText.Trim()) != -1)
					return;
			}
			else
				return;
			// ---
			Int32 idOfNewEntryIfCreated = UI.UpdateFieldForBoundComboControl(Code.CodeTypes.Style, controlText, mediaTypeOfParentItem);
			// ---
			if(idOfNewEntryIfCreated != -1)
				SetFieldValue("StyleID", idOfNewEntryIfCreated);
			else
				SetFieldValueToNull("StyleID");
		}
		/// <summary>
		/// 	Used to add a new audio format code the database, if the user selected a new one. Called just prior to saving the data object.
		/// </summary>
		/// <param name="">Text to check for in the combobox</param>
		/// <returns>void.</returns>
		public void UpdateAudioFormat(String controlText)
		{
			// --- Only run updatefields if the text isn't empty and the current field value
			// --- isn't an actually id of one of the fields
			if(GetFieldAsInt("AudioFormatID") == -1 && controlText.Trim() == String.Empty)
				return;
			// ---
			if(controlText.Trim() != String.Empty)
			{
				// Same flow as UpdateStyle. AudioFormatID changes only when non-blank text matches
				// no description in listOfAudioFormats.
				if(listOfAudioFormats.FindRow("Description", controlText.Trim()) != -1)
					return;
			}
			else
				return;
			// ---
			Int32 idOfNewEntryIfCreated = UI.UpdateFieldForBoundComboControl(Code.CodeTypes.AudioFormat, controlText, mediaTypeOfParentItem);
			// ---
			if(idOfNewEntryIfCreated != -1)
				SetFieldValue("AudioFormatID", idOfNewEntryIfCreated);
			else
				SetFieldValueToNull("AudioFormatID");
		}
		/// <summary>
		/// 	Used to add a new studio code the database, if the user selected a new one. Called just prior to saving the data object.
		/// </summary>
		/// <param name="">Text to check for in the combobox</param>
		/// <returns>void.</returns>
		public void UpdateStudio(String controlText)
		{
			// --- Only run updatefields if the text isn't empty and the current field value
			// --- isn't an actually id of one of the fields
			if(GetFieldAsInt("StudioID") == -1 && controlText.Trim() == String.Empty)
				return;
			// ---
			if(controlText.Trim() != String.Empty)
			{
				// Same flow as UpdateStyle for StudioID. A -1 from the UI helper clears the field
				// to null and does not keep the old ID.
				if(listOfStudios.FindRow("Description", controlText.Trim()) != -1)
					return;
			}
			else
				return;
			// ---
			Int32 idOfNewEntryIfCreated = UI.UpdateFieldForBoundComboControl(Code.CodeTypes.Studio, controlText, mediaTypeOfParentItem);
			// ---
			if(idOfNewEntryIfCreated != -1)
				SetFieldValue("StudioID", idOfNewEntryIfCreated);
			else
				SetFieldValueToNull("StudioID");
		}
		/// <summary>
		/// 	Used to add a new venue code the database, if the user selected a new one. Called just prior to saving the data object.
		/// </summary>
		/// <param name="">Text to check for in the combobox</param>
		/// <returns>void.</returns>
		public void UpdateVenue(String controlText)
		{
			// --- Only run updatefields if the text isn't empty and the current field value
			// --- isn't an actually id of one of the fields
			if(GetFieldAsInt("VenueID") == -1 && controlText.Trim() == String.Empty)
				return;
			// ---
			if(controlText.Trim() != String.Empty)
			{
				// Same flow as UpdateStyle for VenueID, searched in listOfVenues.
				if(listOfVenues.FindRow("Description", controlText.Trim()) != -1)
					return;
			}
			else
				return;
			// ---
			Int32 idOfNewEntryIfCreated = UI.UpdateFieldForBoundComboControl(Code.CodeTypes.Venue, controlText, mediaTypeOfParentItem);
			// ---
			if(idOfNewEntryIfCreated != -1)
				SetFieldValue("VenueID", idOfNewEntryIfCreated);
			else
				SetFieldValueToNull("VenueID");
		}
		/// <summary>
		/// 	Used to add a new tour code the database, if the user selected a new one. Called just prior to saving the data object.
		/// </summary>
		/// <param name="">Text to check for in the combobox</param>
		/// <returns>void.</returns>
		public void UpdateTour(String controlText)
		{
			// --- Only run updatefields if the text isn't empty and the current field value
			// --- isn't an actually id of one of the fields
			if(GetFieldAsInt("TourID") == -1 && controlText.Trim() == String.Empty)
				return;
			// ---
			if(controlText.Trim() != String.Empty)
			{
				// Same flow as UpdateStyle for TourID, searched in listOfTours.
				if(listOfTours.FindRow("Description", controlText.Trim()) != -1)
					return;
			}
			else
				return;
			// ---
			Int32 idOfNewEntryIfCreated = UI.UpdateFieldForBoundComboControl(Code.CodeTypes.Tour, controlText, mediaTypeOfParentItem);
			// ---
			if(idOfNewEntryIfCreated != -1)
				SetFieldValue("TourID", idOfNewEntryIfCreated);
			else
				SetFieldValueToNull("TourID");
		}
		/// <summary>
		/// 	Used to add a new mix code the database, if the user selected a new one. Called just prior to saving the data object.
		/// </summary>
		/// <param name="">Text to check for in the combobox</param>
		/// <returns>void.</returns>
		public void UpdateMix(String controlText)
		{
			// --- Only run updatefields if the text isn't empty and the current field value
			// --- isn't an actually id of one of the fields
			if(GetFieldAsInt("MixID") == -1 && controlText.Trim() == String.Empty)
				return;
			// ---
			if(controlText.Trim() != String.Empty)
			{
				// Same flow as UpdateStyle for MixID, searched in listOfMixes.
				if(listOfMixes.FindRow("Description", controlText.Trim()) != -1)
					return;
			}
			else
				return;
			// ---
			Int32 idOfNewEntryIfCreated = UI.UpdateFieldForBoundComboControl(Code.CodeTypes.Mix, controlText, mediaTypeOfParentItem);
			// ---
			if(idOfNewEntryIfCreated != -1)
				SetFieldValue("MixID", idOfNewEntryIfCreated);
			else
				SetFieldValueToNull("MixID");
		}
		/// <summary>
		/// 	Used to add a new user 1 content code the database, if the user selected a new one. Called just prior to saving the data object.
		/// </summary>
		/// <param name="">Text to check for in the combobox</param>
		/// <returns>void.</returns>
		public void UpdateUser1Content(String controlText)
		{
			// --- Only run updatefields if the text isn't empty and the current field value
			// --- isn't an actually id of one of the fields
			if(GetFieldAsInt("UserPick1ID") == -1 && controlText.Trim() == String.Empty)
				return;
			// ---
			if(controlText.Trim() != String.Empty)
			{
				// The list is listOfUser1Contents, but the field written is UserPick1ID, which
				// Save and CreateCopy also use.
				if(listOfUser1Contents.FindRow("Description", controlText.Trim()) != -1)
					return;
			}
			else
				return;
			// ---
			Int32 idOfNewEntryIfCreated = UI.UpdateFieldForBoundComboControl(Code.CodeTypes.UserContent1, controlText, mediaTypeOfParentItem);
			// ---
			if(idOfNewEntryIfCreated != -1)
				SetFieldValue("UserPick1ID", idOfNewEntryIfCreated);
			else
				SetFieldValueToNull("UserPick1ID");
		}
		/// <summary>
		/// 	Used to add a new user 2 content code the database, if the user selected a new one. Called just prior to saving the data object.
		/// </summary>
		/// <param name="">Text to check for in the combobox</param>
		/// <returns>void.</returns>
		public void UpdateUser2Content(String controlText)
		{
			// --- Only run updatefields if the text isn't empty and the current field value
			// --- isn't an actually id of one of the fields
			if(GetFieldAsInt("UserPick2ID") == -1 && controlText.Trim() == String.Empty)
				return;
			// ---
			if(controlText.Trim() != String.Empty)
			{
				// Same flow as UpdateUser1Content, writing UserPick2ID.
				if(listOfUser2Contents.FindRow("Description", controlText.Trim()) != -1)
					return;
			}
			else
				return;
			// ---
			Int32 idOfNewEntryIfCreated = UI.UpdateFieldForBoundComboControl(Code.CodeTypes.UserContent2, controlText, mediaTypeOfParentItem);
			// ---
			if(idOfNewEntryIfCreated != -1)
				SetFieldValue("UserPick2ID", idOfNewEntryIfCreated);
			else
				SetFieldValueToNull("UserPick2ID");
		}
		/// <summary>
		/// 	Used to add a new content type code the database, if the user selected a new one. Called just prior to saving the data object.
		/// </summary>
		/// <param name="">Text to check for in the combobox</param>
		/// <returns>void.</returns>
		public void UpdateContentType(String controlText, Media mediaType)
		{
			// --- Only run updatefields if the text isn't empty and the current field value
			// --- isn't an actually id of one of the fields
			if(GetFieldAsInt("ContentTypeID") == -1 && controlText.Trim() == String.Empty)
				return;
			// ---
			if(controlText.Trim() != String.Empty)
			{
				// The lookup searches listOfContentTypes, which was built for
				// mediaTypeOfParentItem, but any new code is created for the mediaType argument
				// instead. Mono's combo selects no entry as its name is typed, so the whole name of
				// an entry (FindRow also matches the start of one) sets that entry.
				int row = listOfContentTypes.FindRow("Description", controlText.Trim());
				if(row != -1)
				{
					if(String.Compare(listOfContentTypes.GetFieldAsString(row, "Description"), controlText.Trim(), true) == 0)
						SetFieldValue("ContentTypeID", listOfContentTypes.GetFieldAsInt(row, "ID"));
					return;
				}
			}
			else
				return;
			// ---
			Int32 idOfNewEntryIfCreated = UI.UpdateFieldForBoundComboControl(Code.CodeTypes.ContentType, controlText, mediaType);
			// ---
			if(idOfNewEntryIfCreated != -1)
				SetFieldValue("ContentTypeID", idOfNewEntryIfCreated);
			else
				SetFieldValueToNull("ContentTypeID");
		}
		/// <summary>
		/// 	Used to perform data validation for the entire content record.
		/// </summary>
		/// <param name="errorList">A reference to any errors that might occur in validation.</param>
		/// <returns>True if the data validates.</returns>
		public override bool Validate(ref StringList errorList)
		{
			// --- Clear error list for fresh errors
			errorList.Clear();
			// --- Initialize return value to true
			bool r = true;
			// --- Validate Title
			if(GetFieldAsString("Title").Trim().Length == 0)
			{
				// All three checks always run, so errorList can collect several messages, and r
				// stays false once any check fails.
				errorList.Add("Title: Field cannot be blank.");
				r = false;
			}
			// --- Validate Index In Item
			if(Helper.IsValidInt(GetFieldAsInt("IndexInItem")) == false)
			{
				// The integer read from IndexInItem is judged by Helper.IsValidInt.
				errorList.Add("Index in item: Field must have a valid value.");
				r = false;
			}
			// --- Check that the index isn't already in use
			if(IsIndexValid() == true)
			{
				// IsIndexValid returns the output of the index-in-use procedure, so true here
				// means the index is already taken for this parent.
				errorList.Add("Index in item: An item with this index already exists.");
				r = false;
			}
			// --- Flag object as validated so that object can be saved.
			isValidated = r;
			// ---
			return r;
		}
		/// <summary>
		/// 	Saves the CollectionItemContent object, on the condition that it has been validated.
		/// </summary>
		/// <param name="errorList">A reference to any errors that might occur in validation.</param>
		/// <returns>True if the save happens without error.</returns>
		public override bool Save(ref StringList errorList)
		{
			// --- If the object hasn't been validated...
			if(Validate(ref errorList) == false)
				return false;
			// --- Otherwise, save...
			DataObject saveHelper = new DataObject();
			// A separate helper keeps the update's parameters apart from the @ID already added to
			// this object in Open.
			try
			{
				// The ID comes from the stored field IDOfCollectionItemContent and not from the
				// row's ID column.
				saveHelper.AddParameter("@ID", IDOfCollectionItemContent);
				saveHelper.AddParameter("@IndexInItem", GetField("IndexInItem"));
				saveHelper.AddParameter("@ContentTypeID", GetField("ContentTypeID"));
				saveHelper.AddParameter("@Title", GetField("Title"));
				saveHelper.AddParameter("@Summary", GetField("Summary"));
				saveHelper.AddParameter("@Rating", GetField("Rating"));
				saveHelper.AddParameter("@NoOfPages", GetField("NoOfPages"));
				saveHelper.AddParameter("@RunningTime", GetField("RunningTime"));
				saveHelper.AddParameter("@ElectronicFilename", GetField("ElectronicFilename"));
				// Code IDs are sent as the row holds them, including values set or nulled by the
				// Update methods.
				saveHelper.AddParameter("@StyleID", GetField("StyleID"));
				saveHelper.AddParameter("@AudioFormatID", GetField("AudioFormatID"));
				saveHelper.AddParameter("@RecordedOnDate", GetField("RecordedOnDate"));
				saveHelper.AddParameter("@IsBonus", GetField("IsBonus"));
				saveHelper.AddParameter("@IsDemo", GetField("IsDemo"));
				saveHelper.AddParameter("@IsHidden", GetField("IsHidden"));
				saveHelper.AddParameter("@IsInstrumental", GetField("IsInstrumental"));
				saveHelper.AddParameter("@IsLive", GetField("IsLive"));
				saveHelper.AddParameter("@StudioID", GetField("StudioID"));
				saveHelper.AddParameter("@VenueID", GetField("VenueID"));
				saveHelper.AddParameter("@TourID", GetField("TourID"));
				saveHelper.AddParameter("@MixID", GetField("MixID"));
				saveHelper.AddParameter("@BPM", GetField("BPM"));
				saveHelper.AddParameter("@Lyrics", GetField("Lyrics"));
				saveHelper.AddParameter("@Notes", GetField("Notes"));
				saveHelper.AddParameter("@UserNumber1", GetField("UserNumber1"));
				saveHelper.AddParameter("@UserNumber2", GetField("UserNumber2"));
				saveHelper.AddParameter("@UserText1", GetField("UserText1"));
				saveHelper.AddParameter("@UserText2", GetField("UserText2"));
				saveHelper.AddParameter("@UserDate1", GetField("UserDate1"));
				saveHelper.AddParameter("@UserDate2", GetField("UserDate2"));
				saveHelper.AddParameter("@UserCheck1", GetField("UserCheck1"));
				saveHelper.AddParameter("@UserCheck2", GetField("UserCheck2"));
				saveHelper.AddParameter("@UserPick1ID", GetField("UserPick1ID"));
				saveHelper.AddParameter("@UserPick2ID", GetField("UserPick2ID"));
				// Execute's result becomes Save's result, and the finally block disposes the
				// helper even if Execute throws.
				return saveHelper.Execute("CollectionItemContent_UpdateByID");
			}
			finally
			{
				saveHelper.Dispose();
			}
		}
		/// <summary>
		/// 	Generates a new ID for the database.
		/// </summary>
		/// <returns>A valid object ID or -1.</returns>
		public int New(int collectionItemID)
		{
			// Runs from the first constructor before Open, so no row fields exist yet. Only
			// mediaTypeOfParentItem is set, which is why the constructor assigns it first.
			DataObject newHelper = new DataObject();
			try
			{
				// --- Determines default title
				string newTitle;
				// ---
				if(mediaTypeOfParentItem.Name.ToString() == "PRINT")
					newTitle = TEXT_NEWITEMCONTENT_PRINT;
				else if(mediaTypeOfParentItem.Name.ToString() == "MUSIC")
					newTitle = TEXT_NEWITEMCONTENT_MUSIC;
				else if(mediaTypeOfParentItem.Name.ToString() == "MOVIE")
					newTitle = TEXT_NEWITEMCONTENT_MOVIE;
				else
					newTitle = string.Empty;
				// ---
				newHelper.AddParameter("@Title", newTitle);
				// The new row is tied to its parent through @CollectionItemID.
				newHelper.AddParameter("@CollectionItemID", collectionItemID);
				// @ID is an output parameter; the Open overload with a ref argument copies its
				// value into numberID.
				newHelper.AddParameter("@ID", -1, ParameterDirection.Output);
				int numberID = -1;
				// Returns the generated ID only when Open reports success.
				if(newHelper.Open("CollectionItemContent_Add", ref numberID) == true)
					return numberID;
				// A -1 here makes the following Open throw InvalidOperationException.
				return -1;
			}
			finally
			{
				newHelper.Dispose();
			}
		}
		/// <summary>
		/// 	Calls the database method to remove the record from the database permanently.
		/// </summary>
		/// <returns>True if the method is successful.</returns>
		public override bool Remove()
		{
			// Only the content record's ID is sent to the remove procedure.
			DataObject removeHelper = new DataObject();
			try
			{
				removeHelper.AddParameter("@ID", IDOfCollectionItemContent);
				// The helper's Execute result is passed straight back as Remove's result.
				return removeHelper.Execute("CollectionItemContent_RemoveByID");
			}
			finally
			{
				removeHelper.Dispose();
			}
		}
		// ---
		public bool IsIndexValid()
		{
			// The result is true when the index is in use, and Validate treats true as an error.
			DataObject existsHelper = new DataObject();
			try
			{
				// -----
				existsHelper.AddParameter("@ID", GetFieldAsInt("ID"));
				existsHelper.AddParameter("@CollectionItemID", GetFieldAsInt("CollectionItemID"));
				existsHelper.AddParameter("@IndexInItem", GetFieldAsInt("IndexInItem"));
				// @Result is an output parameter, read back into result by the Open overload
				// below.
				existsHelper.AddParameter("@Result", false, ParameterDirection.Output);
				// ---
				bool result = false;
				// Open's return value is ignored, and only the output value is used.
				existsHelper.Open("CollectionItemContent_IsIndexInUse", ref result);
				// True means the index-in-use procedure found the IndexInItem value taken for this
				// parent.
				return result;
			}
			finally
			{
				existsHelper.Dispose();
			}
		}
		// ---
		public int GetNextIndex(int collectionItemID)
		{
			// Asks the database for the last index used under a parent and returns the next one.
			DataObject existsHelper = new DataObject();
			try
			{
				// -----
				existsHelper.AddParameter("@CollectionItemID", collectionItemID);
				// @Result is an output with a default of -1.
				existsHelper.AddParameter("@Result", -1, ParameterDirection.Output);
				// ---
				int result = -1;
				// Reads the highest stored IndexInItem for the parent into result.
				existsHelper.Open("CollectionItemContent_GetLastIndex", ref result);
				// One past the last index; for example, a last index of 12 gives 13.
				return result + 1;
			}
			finally
			{
				existsHelper.Dispose();
			}
		}
		// ---
		public static bool DoesTrackExist(int collectionItemID, int index)
		{
			// Static, so a caller can test an index without loading a content record.
			DataObject existsHelper = new DataObject();
			try
			{
				// -----
				existsHelper.AddParameter("@ID", -1);
				existsHelper.AddParameter("@CollectionItemID", collectionItemID);
				existsHelper.AddParameter("@IndexInItem", index);
				existsHelper.AddParameter("@Result", false, ParameterDirection.Output);
				// ---
				bool result = false;
				existsHelper.Open("CollectionItemContent_IsIndexInUse", ref result);
				return result;
			}
			finally
			{
				existsHelper.Dispose();
			}
		}
		// ---
		private void CopyCodeField(CollectionItemContent content, string fieldName)
		{
			int value = GetFieldAsInt(fieldName);
			if(value == -1)
				content.SetFieldValueToNull(fieldName);
			else
				content.SetFieldValue(fieldName, value);
		}
		// ---
		public int CreateCopy(string title, bool includeArtists, bool includeCharacters, bool includeDocuments)
		{
			// ---
			int newIndex = GetNextIndex(IDOfParentCollectionItem);
			// Despite its name, resultIndex receives content.ID, the new record's ID, and that ID
			// is what CreateCopy returns.
			int resultIndex = -1;
			// ---
			using(CollectionItemContent content = new CollectionItemContent(this.IDOfParentCollectionItem, this.mediaTypeOfParentItem, newIndex))
			{
				// The constructor has already inserted the new row, so these calls only set values
				// in memory until Save below.
				CopyCodeField(content, "ContentTypeID");
				// The title comes from the argument and not from this record.
				content.SetFieldValue("Title", title);
				content.SetFieldValue("Summary", GetFieldAsString("Summary"));
				// Each field is read with the typed getter that matches its kind and written
				// unchanged; CopyCodeField keeps an empty code ID null rather than -1.
				content.SetFieldValue("Rating", GetFieldAsDecimal("Rating"));
				content.SetFieldValue("NoOfPages", GetFieldAsInt("NoOfPages"));
				content.SetFieldValue("RunningTime", GetFieldAsInt("RunningTime"));
				content.SetFieldValue("ElectronicFilename", GetFieldAsString("ElectronicFilename"));
				CopyCodeField(content, "StyleID");
				CopyCodeField(content, "AudioFormatID");
				content.SetFieldValue("RecordedOnDate", GetFieldAsInt("RecordedOnDate"));
				content.SetFieldValue("IsBonus", GetFieldAsBool("IsBonus"));
				content.SetFieldValue("IsDemo", GetFieldAsBool("IsDemo"));
				content.SetFieldValue("IsHidden", GetFieldAsBool("IsHidden"));
				content.SetFieldValue("IsInstrumental", GetFieldAsBool("IsInstrumental"));
				content.SetFieldValue("IsLive", GetFieldAsBool("IsLive"));
				CopyCodeField(content, "StudioID");
				CopyCodeField(content, "VenueID");
				CopyCodeField(content, "TourID");
				CopyCodeField(content, "MixID");
				content.SetFieldValue("BPM", GetFieldAsInt("BPM"));
				content.SetFieldValue("Lyrics", GetFieldAsString("Lyrics"));
				content.SetFieldValue("Notes", GetFieldAsString("Notes"));
				content.SetFieldValue("UserNumber1", GetFieldAsDecimal("UserNumber1"));
				content.SetFieldValue("UserNumber2", GetFieldAsDecimal("UserNumber2"));
				content.SetFieldValue("UserText1", GetFieldAsString("UserText1"));
				content.SetFieldValue("UserText2", GetFieldAsString("UserText2"));
				content.SetFieldValue("UserDate1", GetFieldAsInt("UserDate1"));
				content.SetFieldValue("UserDate2", GetFieldAsInt("UserDate2"));
				content.SetFieldValue("UserCheck1", GetFieldAsBool("UserCheck1"));
				content.SetFieldValue("UserCheck2", GetFieldAsBool("UserCheck2"));
				CopyCodeField(content, "UserPick1ID");
				CopyCodeField(content, "UserPick2ID");
				StringList saveErrors = new StringList();
				// resultIndex takes the new ID whether or not Save succeeds, because the row
				// already exists.
				content.Save(ref saveErrors);
				resultIndex = content.ID;
			}
			// ---
			if(includeArtists == true)
			{
				// ---
				for(int i = 0; i < listOfLinkedArtists.Count; i++)
				{
					// ---
					int artistID = listOfLinkedArtists.GetFieldAsInt(i, "ArtistID");
					// Each copied link points at the new record's ID in place of the original
					// parent.
					int parentID = resultIndex;
					// RoleID goes to the link constructor as the role, and RoleTypeID is set on
					// the link afterwards.
					int roleTypeID = listOfLinkedArtists.GetFieldAsInt(i, "RoleID");
					int roleSubTypeID = listOfLinkedArtists.GetFieldAsInt(i, "RoleTypeID");
					// ---
					using(ArtistLink currentLink = new ArtistLink(artistID, parentID, roleTypeID, ArtistLink.ArtistTypes.CollectionItemContent))
					{
						// Each link is saved inside its own using block and disposed before the
						// next row.
						currentLink.SetFieldValue("RoleTypeID", roleSubTypeID);
						StringList saveErrors = new StringList();
						currentLink.Save(ref saveErrors);
					}
				}
			}
			// ---
			if(includeCharacters == true)
			{
				// ---
				for(int i = 0; i < listOfLinkedCharacters.Count; i++)
				{
					// ---
					int characterID = listOfLinkedCharacters.GetFieldAsInt(i, "CharacterID");
					// Only the character ID is carried over to the new link.
					int parentID = resultIndex;
					// ---
					using(CharacterLink currentLink = new CharacterLink(characterID, parentID, CharacterLink.CharacterTypes.CollectionItemContent))
					{
						StringList saveErrors = new StringList();
						currentLink.Save(ref saveErrors);
					}
				}
			}
			// ---
			if(includeDocuments == true)
			{
				// ---
				for(int i = 0; i < listOfDocuments.Count; i++)
				{
					// ---
					int parentID = resultIndex;
					// Each document row is recreated as a new link holding the same description
					// and document name.
					string currentDescription = listOfDocuments.GetFieldAsString(i, "Description");
					string currentDocumentName = listOfDocuments.GetFieldAsString(i, "DocumentName");
					// ---
					using(DocumentLink currentLink = new DocumentLink(parentID, DocumentLink.DocumentTypes.CollectionItemContent))
					{
						// The values are set on the new link before its Save.
						currentLink.SetFieldValue("Description", currentDescription);
						currentLink.SetFieldValue("DocumentName", currentDocumentName);
						StringList saveErrors = new StringList();
						currentLink.Save(ref saveErrors);
					}
				}
			}
			// ---
			return resultIndex;
		}
	}
}
