/*
 * Wraps one artist record: loading or creating it, editing its coded fields, validating it, saving
 * it and deleting it through stored procedures. Both constructors end in Open. Open loads the row
 * and builds the award, document and code lists that the editing screen binds to. The create-new
 * constructor first inserts a placeholder row through New, and Open then gives it the next
 * accession code. The UpdateX methods turn combo-box text into code IDs on the loaded row, and
 * Save validates before writing every field back in one call.
 */
using System;
using System.Data;
using System.Web;

namespace LE
{
	/// <summary>
	/// Provides information and method access for artists of literary work
	/// </summary>
	public class Artist : DataObject
	{
		//
		// CONSTS
		//

		public const string ERROR_CANTDELETEARTIST = "This item cannot be removed because it is associated with entries in your database.";
		/// <summary>
		/// Placeholder last name given to rows inserted by New; HasArtistNameChanged treats a name
		/// equal to it as never having changed.
		/// </summary>
		private string TEXT_NEWARTIST = "New artist...";
		public const string QUERY_ADDARTIST = "Do you want to create a new artist '{0} {1}'?";

		//
		// VARS
		//

		private string originalName = string.Empty;
		private int IDOfArtist;
		private Media mediaTypeOfArtist;
		private MediaList listOfMediaTypes;
		private CodeList listOfRoles;
		private CodeList listOfGenders;
		private CodeList listOfGroups;
		private CodeList listOfNationalities;
		private CodeList listOfLanguages;
		private DocumentLinkList listOfLinkedDocuments;
		private AwardList listOfAwards;


		//
		// PROPERTIES
		//

		public int ID
		{
			get { return IDOfArtist; }
		}
		public Media MediaTypeOfArtist
		{
			get { return this.mediaTypeOfArtist; }
			set { this.mediaTypeOfArtist = value; }
		}
		public string FullName
		{
			get 
			{
				string fullName = LE.Helper.GetFullName(
					GetFieldAsString("LastName")
					, GetFieldAsString("FirstName"));
				return fullName;
			}
		}
		public MediaList ListOfMediaTypes
		{
			get { return this.listOfMediaTypes; }
		}
		public CodeList ListOfRoles
		{
			get { return this.listOfRoles; }
		}
		public CodeList ListOfGenders
		{
			get { return this.listOfGenders; }
		}
		public CodeList ListOfGroups
		{
			get { return this.listOfGroups; }
		}
		public CodeList ListOfNationalities
		{
			get { return this.listOfNationalities; }
		}
		public CodeList ListOfLanguages
		{
			get { return this.listOfLanguages; }
		}
		public DocumentLinkList ListOfLinkedDocuments
		{
			get { return this.listOfLinkedDocuments; }
		}
		public AwardList ListOfAwards
		{
			get { return this.listOfAwards; }
		}

		//
		// METHODS
		//

		#region CONSTRUCTION and DESTRUCTION

		//------------------------------------------------------------------------------
		public Artist(Media mediaType, int ID)
		{
			// The media type must be set before New runs, because New reads its ID for the
			// inserted row; Open later replaces it with the stored MediaTypeID.
			this.mediaTypeOfArtist = mediaType;

			this.NewlyCreated = true;

			// IDOfArtist holds the output ID from the insert, or -1 when the insert reports
			// failure.
			this.IDOfArtist = New();

			Open();
		}
		//------------------------------------------------------------------------------
		public Artist(int ID)
		{
			this.NewlyCreated = false;

			this.IDOfArtist = ID;

			Open();
		}
		//------------------------------------------------------------------------------
		~Artist()
		{
			Dispose(false);
		}
		//------------------------------------------------------------------------------
		public new void Dispose()
		{
			Dispose(true);
			// This object will be cleaned up by the Dispose method.
			// Therefore, you should call GC.SupressFinalize to
			// take this object off the finalization queue 
			// and prevent finalization code for this object
			// from executing a second time.
			GC.SuppressFinalize(this); 
		}
		//------------------------------------------------------------------------------
		protected new virtual void Dispose(bool isDisposing)
		{
			// Once disposed is set, further calls do nothing.
			if (disposed == true) return;

			// The owned lists are disposed only on an explicit Dispose and not from the finalizer,
			// since other managed objects may already have been finalized by then.
			if (isDisposing == true)
			{
				if (this.listOfRoles != null)
					this.listOfRoles.Dispose();
				if (this.listOfGenders != null)
					this.listOfGenders.Dispose();
				if (this.listOfGroups != null)
					this.listOfGroups.Dispose();
				if (this.listOfNationalities != null)
					this.listOfNationalities.Dispose();
				if (this.listOfLanguages != null)
					this.listOfLanguages.Dispose();
				if (this.listOfAwards != null)
					this.listOfAwards.Dispose();
				if (this.listOfLinkedDocuments != null)
					this.listOfLinkedDocuments.Dispose();
			}

			base.Dispose(isDisposing);

			disposed = true;
		}
		#endregion CONSTRUCTION and DESTRUCTION

		#region OVERRIDE DATAOBJECT METHODS
		//------------------------------------------------------------------------------
		void Open()
		{
			// The award and document lists are keyed by the artist ID alone and need nothing from
			// the loaded row.
			this.listOfAwards = new AwardList(
				this.IDOfArtist
				, Award.AwardTypes.Artist);
			
			this.listOfLinkedDocuments = new DocumentLinkList(
				this.IDOfArtist
				, DocumentLink.DocumentTypes.Artist);

			AddParameter("@ID", this.IDOfArtist);

			Open("Artist_GetByID");

			// Only a newly inserted artist gets the next accession number as its Code, and only
			// when the generator returns a non-empty value; an empty value leaves Code as stored.
			if (this.NewlyCreated == true)
			{
				string accessionNumber = AccessionNumber.GetNextValue(
					AccessionNumber.AccessionNumberTypes.Artist);

				if (accessionNumber != string.Empty)
					SetFieldValue("Code", accessionNumber);
			}

			// The stored MediaTypeID replaces any media passed to the constructor, so the group
			// and role lists below are filtered by what the row actually holds.
			this.mediaTypeOfArtist = new Media(GetFieldAsInt("MediaTypeID"));

			Media all = new Media("ALL");

			this.listOfMediaTypes = new MediaList(true);

			this.listOfGroups = new CodeList(Code.CodeTypes.Group, this.mediaTypeOfArtist);
			this.listOfGroups.Open();

			this.listOfRoles = new CodeList(Code.CodeTypes.Role, this.mediaTypeOfArtist);
			this.listOfRoles.Open();

			// Genders, nationalities and languages use the ALL media type, so the same lists serve
			// every medium.
			this.listOfGenders = new CodeList(Code.CodeTypes.Gender, all);
			this.listOfGenders.Open();

			this.listOfNationalities = new CodeList(Code.CodeTypes.Nationality, all);
			this.listOfNationalities.Open();

			this.listOfLanguages = new CodeList(Code.CodeTypes.Language, all);
			this.listOfLanguages.Open();

			// Captured last, after any Code change, as the baseline that HasArtistNameChanged
			// compares against.
			this.originalName = this.FullName;
		}
		//------------------------------------------------------------------------------
		public override int New()
		{
			// Inserts a minimal row with only the media type and the placeholder last name; the
			// new ID comes back through the @ID output parameter, and -1 is returned if the call
			// reports failure.
			using(LE.DataObject data = new DataObject())
			{
				data.AddParameter("@MediaTypeID", this.mediaTypeOfArtist.ID);
				data.AddParameter("@LastName", TEXT_NEWARTIST);
				data.AddParameter("@ID", -1, ParameterDirection.Output);

				int newID = -1;

				if (data.Open("Artist_Add", ref newID) == true)
					return newID;

				return -1;
			}
		}
		//------------------------------------------------------------------------------
		public void UpdateGroup(string controlText)
		{
			// Empty text clears GroupID. Other text is resolved against the group codes for the
			// row's stored media type, and a result of -1 also clears the field rather than
			// storing -1.
			int ID = -1;
			if (controlText != string.Empty)
			{
				Media media = new Media(GetFieldAsInt("MediaTypeID"));
				ID = UI.UpdateFieldForBoundComboControl(Code.CodeTypes.Group, controlText, media);
			}
			else
				ID = -1;

			if (ID != -1)
				SetFieldValue("GroupID", ID);
			else
				SetFieldValueToNull("GroupID");
		}
		//------------------------------------------------------------------------------
		public void UpdateRole(string controlText)
		{
			int ID = -1;
			if (controlText != string.Empty)
			{
				Media media = new Media(GetFieldAsInt("MediaTypeID"));
				ID = UI.UpdateFieldForBoundComboControl(Code.CodeTypes.Role, controlText, media);
			}
			else
				ID = -1;

			if (ID != -1)
				SetFieldValue("DefaultRoleID", ID);
			else
				SetFieldValueToNull("DefaultRoleID");
		}
		//------------------------------------------------------------------------------
		public void UpdateNationality(string controlText)
		{
			// Same pattern as UpdateGroup, but nationality codes are looked up under the ALL media
			// type.
			int ID = -1;
			if (controlText != string.Empty)
			{
				Media media = new Media("ALL");
				ID = UI.UpdateFieldForBoundComboControl(Code.CodeTypes.Nationality, controlText, media);
			}
			else
				ID = -1;

			if (ID != -1)
				SetFieldValue("NationalityID", ID);
			else
				SetFieldValueToNull("NationalityID");
		}
		//------------------------------------------------------------------------------
		public void UpdateLanguage(string controlText)
		{
			int ID = -1;
			if (controlText != string.Empty)
			{
				Media media = new Media("ALL");
				ID = UI.UpdateFieldForBoundComboControl(Code.CodeTypes.Language, controlText, media);
			}
			else
				ID = -1;

			if (ID != -1)
				SetFieldValue("LanguageID", ID);
			else
				SetFieldValueToNull("LanguageID");
		}
		//------------------------------------------------------------------------------
		public override bool Validate(ref StringList errorList)
		{
			// The list is cleared first, so after a call it holds only this run's messages.
			errorList.Clear();

			bool isOK = true;

			// LastName cannot be null

			if (GetFieldAsString("LastName").Trim().Length == 0)
			{
				errorList.Add("Last Name: Field cannot be blank.");
				isOK = false;
			}

			this.isValidated = isOK;

			return isOK;
		}
		//------------------------------------------------------------------------------
		public override bool Save(ref StringList errorList)
		{
			// Nothing is written when validation fails; errorList then says why.
			if (Validate(ref errorList) == false)
				return false;

			using(DataObject data = new DataObject())
			{
				data.AddParameter("@ID", this.IDOfArtist);
				data.AddParameter("@MediaTypeID", GetField("MediaTypeID"));
				data.AddParameter("@Code", GetField("Code"));
				data.AddParameter("@FirstName", GetField("FirstName"));
				data.AddParameter("@LastName", GetField("LastName"));
				data.AddParameter("@MiddleName", GetField("MiddleName"));
				data.AddParameter("@BirthName", GetField("BirthName"));

				data.AddParameter("@GroupID", GetField("GroupID"));
				data.AddParameter("@DateOfBirth", GetField("DateOfBirth"));
				data.AddParameter("@DateOfDeath", GetField("DateOfDeath"));
				data.AddParameter("@GenderID", GetField("GenderID"));
				data.AddParameter("@NationalityID", GetField("NationalityID"));
				data.AddParameter("@LanguageID", GetField("LanguageID"));
				data.AddParameter("@DefaultRoleID", GetField("DefaultRoleID"));
				data.AddParameter("@Biography", GetField("Biography"));
				data.AddParameter("@Notes", GetField("Notes"));

				return data.Execute("Artist_UpdateByID");
			}
		}
		//------------------------------------------------------------------------------
		public override bool Remove()
		{
			// check to make sure there are no associated TextMedia items

			using(LE.DataObject data = new DataObject())
			{
				// Deletion is refused while any artist link or any review still refers to this
				// artist: the method returns false and the row stays. Links are checked first,
				// then reviews, and Artist_RemoveByID runs only when both counts are zero.
				int totalCount = 0;
				data.AddParameter("@ArtistID", this.ID, ParameterDirection.Input);
				data.AddParameter("@TotalCount", -1, ParameterDirection.Output);
				data.Open("ArtistLink_GetCountByArtist", ref totalCount);

				if (totalCount > 0)
					return false;
			}

			// check to make sure there are no associated reviews
			using(LE.DataObject data = new DataObject())
			{
				int totalCount = 0;
				data.AddParameter("@ArtistID", this.ID, ParameterDirection.Input);
				data.AddParameter("@TotalCount", -1, ParameterDirection.Output);
				data.Open("Review_GetCountByArtistID", ref totalCount);
				if (totalCount > 0)
					return false;
			}

			// if no associations exist, remove this item
			using(LE.DataObject data = new DataObject())
			{
				data.AddParameter("@ID", this.IDOfArtist);
				return data.Execute("Artist_RemoveByID");
			}
		}
		#endregion OVERRIDE DATAOBJECT METHODS

		#region STATIC METHODS
		//------------------------------------------------------------------------
		static public int GetOrAddArtist(string artistName, string role, LE.Media mediaType)
		{
			// An empty name or a missing media type throws before any lookup.
			if (artistName == string.Empty)
				throw Log.ArgumentNullException(null, null, "artistName");

			if (mediaType == null)
				throw Log.ArgumentNullException(null, null, "mediaType");

			// first, check to see if this artist exists...
			// if it does not, add a new one
			string surname = "";
			string forename = "";
			string middlenames = "";
			// DoesArtistExist fills surname, forename and middlenames from the split name. When no
			// match is found, those same parts become the new record's name fields.
			int id = DoesArtistExist(artistName, ref surname, ref forename,ref middlenames);
			if (id == -1)
			{
				// The create-new constructor inserts a placeholder row at once; the name parts
				// then overwrite it and Save writes them back. If validation fails, for example
				// because the split produced an empty surname, id stays -1.
				using(Artist artist = new Artist(mediaType, -1))
				{
					artist.SetFieldValue("LastName", surname);
					artist.SetFieldValue("FirstName", forename);
					artist.SetFieldValue("MiddleName", middlenames);

					// A blank role is skipped, leaving DefaultRoleID as the new row holds it.
					if (role.Trim() != string.Empty)
						artist.UpdateRole(role);

					StringList errorList = new StringList();

					if (artist.Save(ref errorList) == true)
						id = artist.ID;
				}
			}

			return id;
		}
		//------------------------------------------------------------------------
		static public int DoesArtistExist(
			string fullName
			, ref string surname
			, ref string forename
			, ref string middlenames)
		{
			using(LE.DataObject data = new DataObject())
			{
				// Empty input returns -1 without touching the ref outputs.
				if (fullName == string.Empty)
					return -1;

				// Matching uses only surname and forename, so two names that differ only in their
				// middle names resolve to the same artist.
				Helper.SplitName2(fullName, ref surname, ref forename, ref middlenames);

				data.AddParameter("@LastName", surname);
				data.AddParameter("@FirstName", forename);
				data.AddParameter("@ID", -1, ParameterDirection.Output);

				int ID = -1;

				data.Open("Artist_FindByName", ref ID);

				// Any output of zero or below is reported as -1, meaning not found.
				if (ID > 0)
					return ID;

				return -1;
			}
		}
		#endregion STATIC METHODS

		public bool HasArtistNameChanged()
		{
			// A name still equal to the placeholder counts as unchanged. Otherwise, any difference
			// between the current FullName and the one captured at load counts as a change.
			if (this.originalName == TEXT_NEWARTIST)
				return false;

			if (this.originalName != this.FullName)
				return true;

			return false;
		}
	}
}
