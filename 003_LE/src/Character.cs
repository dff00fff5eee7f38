/*
 * Loads, creates, saves and deletes one character record through stored procedures, and holds the
 * lookup lists a character editor needs. Both constructors end in Open, which builds the media,
 * gender, nationality and linked-document lists and loads the row for the held ID. For a new
 * record, Open also fills Code with the next accession number. The media-type constructor first
 * inserts a placeholder row through New, so Open always loads a row that exists. Save writes every
 * editable field back in one update, and Remove deletes only when no character links refer to the
 * record.
 */
using System;
using System.Data;
using System.ComponentModel;

namespace LE
{
	/// <summary>
	/// Summary description for character.
	/// </summary>
	internal class Character : DataObject
	{
		public const string QUERY_REMOVECHARACTER = "Would you like to remove this character?";
		public const string ERROR_CANTDELETECHARACTER = "This item cannot be removed because it is associated with entries in your database.";

		private int IDOfCharacter;
		private Media mediaTypeOfCharacter;

		private MediaList listOfMediaTypes;
		private CodeList listOfGenders;
		private CodeList listOfNationalities;
		private DocumentLinkList listOfLinkedDocuments;

		public int ID
		{
			get { return IDOfCharacter; }
		}
		public Media MediaTypeOfCharacter
		{
			get { return mediaTypeOfCharacter; }
			set { mediaTypeOfCharacter = value; }
		}
		public MediaList ListOfMediaTypes
		{
			get { return listOfMediaTypes; }
			set { listOfMediaTypes = value; }
		}
		public CodeList ListOfGenders
		{
			get { return listOfGenders; }
			set { listOfGenders = value; }
		}
		public CodeList ListOfNationalities
		{
			get { return listOfNationalities; }
			set { listOfNationalities = value; }
		}
		public DocumentLinkList ListOfLinkedDocuments
		{
			get { return listOfLinkedDocuments; }
		}

		/// <summary>
		/// Last name given to the row that New inserts, until the user replaces it.
		/// </summary>
		private string TEXT_NEWCHARACTER = "New character...";

		public Character(Media mediaType)
		{
			if (mediaType == null)
			{
				ArgumentNullException ex = Log.ArgumentNullException(this.GetType()
							, System.Reflection.MethodBase.GetCurrentMethod()
							, "mediaType");
				throw ex;
			}
			mediaTypeOfCharacter = mediaType;
			NewlyCreated = true;
			// New returns -1 if the insert fails, and Open then throws InvalidOperationException
			// instead of loading a missing row.
			IDOfCharacter = New();
			Open();
		}

		/// <summary>
		/// Loads an existing record. The ID is not checked here; only Open rejects the value -1.
		/// </summary>
		public Character(int ID)
		{
			NewlyCreated = false;
			IDOfCharacter = ID;
			Open();
		}

		~Character()		
		{
			Dispose(false);
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool isDisposing)
		{
			if (disposed)
				return;

			// Child lists are disposed only on an explicit Dispose; when called from the
			// finalizer, they may already have been collected.
			if (isDisposing)
			{
				if (listOfGenders != null)
					listOfGenders.Dispose();

				if (listOfNationalities != null)
					listOfNationalities.Dispose();

				if (listOfLinkedDocuments != null)
					listOfLinkedDocuments.Dispose();
			}
			base.Dispose(isDisposing);
			disposed = true;
		}

		public override bool Open()
		{
			if (IDOfCharacter == -1)
			{
				InvalidOperationException ex = Log.InvalidOperationException(this.GetType()
																	, System.Reflection.MethodBase.GetCurrentMethod()
																	, "IDOfCollectionItemContent");
				throw ex;
			}

			// Create a media object for lists, covering all media types
			Media media = new Media("ALL");

			// Lists for initialisation
			listOfMediaTypes = new MediaList(true);							// controlled
			listOfLinkedDocuments = new DocumentLinkList(IDOfCharacter, DocumentLink.DocumentTypes.Character);	// linked documents

			listOfGenders = new CodeList(Code.CodeTypes.Gender, media);
			listOfGenders.Open();

			ListOfNationalities = new CodeList(Code.CodeTypes.Nationality, media);
			ListOfNationalities.Open();

			// Open the character
			AddParameter("@ID",
						IDOfCharacter);
			Open("Character_GetByID");

			if (NewlyCreated)
			{
				// Only records created through the media-type constructor get a code, and an empty
				// result leaves Code as loaded.
				string number = AccessionNumber.GetNextValue(AccessionNumber.AccessionNumberTypes.Character);

				if (number != String.Empty)
					SetFieldValue("Code", number);
			}

			// Replaces the media type passed to the constructor with the one stored in the loaded
			// row.
			mediaTypeOfCharacter = new Media(GetFieldAsInt("MediaTypeID"));

			return true;
		}

		/// <summary>
		/// Turns text typed in the nationality box into an ID. Blank text returns with nothing
		/// changed, and so does text that matches an existing description after trimming. For
		/// example, " Irish " leaves NationalityID untouched when "Irish" is already listed.
		/// Otherwise UI.UpdateFieldForBoundComboControl supplies an ID for the text, and the field
		/// is set to that ID, or to null when it returns -1.
		/// </summary>
		public void UpdateNationality(string controlText)
		{
			if (GetFieldAsInt("NationalityID") == -1 && controlText.Trim() == String.Empty)
				return;

			if (controlText.Trim() != String.Empty)
			{
				if (listOfNationalities.FindRow("Description", controlText.Trim()) != -1)
					return;
			}
			else
				return;

			// Create a media object
			Media mediaObject = new Media("ALL");

			// Check if we need to update the nationality list
			int IDOfNationality = UI.UpdateFieldForBoundComboControl(
														Code.CodeTypes.Nationality
														, controlText
														, mediaObject);
			if (IDOfNationality != -1)
				SetFieldValue("NationalityID", IDOfNationality);
			else
				SetFieldValueToNull("NationalityID");
		}

		#region Inherited methods
		public override bool Validate(ref StringList errorList)
		{
			// No rule can fail here, so the list is always emptied and the result is always true.
			errorList.Clear();
			bool valid = true;

			isValidated = valid;
			return valid;
		}
		public override bool Save(ref StringList errorList)
		{
			if (!Validate(ref errorList))
				return false;

			using (DataObject obj = new DataObject())
			{
				obj.AddParameter("@ID"							, IDOfCharacter);
				obj.AddParameter("@MediaTypeID"					, GetField("MediaTypeID"));
				obj.AddParameter("@Code"						, GetField("Code"));
				obj.AddParameter("@FirstName"					, GetField("FirstName"));
				obj.AddParameter("@MiddleName"					, GetField("MiddleName"));
				obj.AddParameter("@LastName"					, GetField("LastName"));
				obj.AddParameter("@BirthName"					, GetField("BirthName"));
				obj.AddParameter("@GenderID"					, GetField("GenderID"));
				obj.AddParameter("@NationalityID"				, GetField("NationalityID"));
				obj.AddParameter("@Description"					, GetField("Description"));
				obj.AddParameter("@Biography"					, GetField("Biography"));
				obj.AddParameter("@Notes"						, GetField("Notes"));
				// Fields are read from the loaded row, so values changed through SetFieldValue,
				// such as Code and NationalityID, are written by this update.
				return obj.Execute("Character_UpdateByID");
			};
		}
		public override int New()
		{
			using (DataObject obj = new DataObject())
			{
				// Pass parameters
				obj.AddParameter("@MediaTypeID"					, mediaTypeOfCharacter.ID);
				obj.AddParameter("@LastName"					, TEXT_NEWCHARACTER);
				// The new row's ID comes back through this output parameter; if the call fails, -1
				// is returned.
				obj.AddParameter("@ID"							, -1, ParameterDirection.Output);
				int ID = -1;
				bool success = obj.Open("Character_Add", ref ID);
				return (success) ? ID : -1;
			};
		}
		public override bool Remove()
		{
			int count = 0;

			using (DataObject obj = new DataObject())
			{
				// Pass parameters
				obj.AddParameter("@CharacterID"					, ID, ParameterDirection.Input);
				obj.AddParameter("@TotalCount"					, -1, ParameterDirection.Output);
				if (!obj.Open("CharacterLink_GetCountByCharacter", ref count))
					return false;
			};

			// Any reference blocks deletion: a count of 2 returns false and removes nothing.
			if (count > 0)
				return false;

			using (DataObject obj2 = new DataObject())
			{
				obj2.AddParameter("@ID"							, ID);
				return obj2.Execute("Character_RemoveByID");
			};
		}
		#endregion
	}
}
