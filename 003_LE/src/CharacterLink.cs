/*
 * Wraps one row that links a character to a parent item, which is either a collection item or a
 * content entry of one. The first constructor inserts the link through CharacterLink_Add, takes
 * the new key from the output @ID parameter and then loads the row. The second constructor loads
 * an existing row by key, or does nothing for -1. Remove deletes only the link row, using a
 * separate short-lived DataObject, so the data already loaded into this instance stays as it was.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace LE
{
	/// <summary>
	/// Summary description for CharacterLink.
	/// </summary>
	public class CharacterLink : DataObject
	{
		#region Alerts
		public const string QUERY_REMOVELINK = "Would you like to remove the link with this character?";
		#endregion
		#region Enumerations
		/// <summary>
		/// The type of character link.
		/// </summary>
		public enum CharacterTypes 
		{
			/// <summary>
			/// The parent character link is a collection item.
			/// </summary>
			CollectionItem,
			/// <summary>
			/// The parent character link is a collection item content.
			/// </summary>
			CollectionItemContent
		};
		#endregion
		#region Variables
		/// <summary>
		/// Holds -1 until a row is created or opened, so Remove on an unopened link sends -1 as the
		/// key.
		/// </summary>
		private int IDOfCharacterLink = -1;
		#endregion
		#region Properties
		/// <summary>
		/// ID of the character link.
		/// </summary>
		public int ID
		{
			get
			{
				return IDOfCharacterLink;
			}
		}
		#endregion
		#region Constructor
		/// <summary>
		/// CharacterLink constructor.
		/// </summary>
		/// <param name="characterID">
		/// The ID of the character within Data Studio.
		/// </param>
		/// <param name="collectionItemID">
		/// The ID of the items parent
		/// </param>
		/// <param name="characterType">
		/// Which item type we are creating the link from
		/// </param>
		/// <returns>Nothing</returns>
		public CharacterLink(int characterID, int collectionItemID, CharacterTypes characterType)
		{
			// Set before the insert, so the object counts as new even though Open below fills it
			// from the database.
			NewlyCreated = true;

			IDOfCharacterLink = New(characterID, collectionItemID, characterType);

			Open();
		}
		/// <summary>
		/// CharacterLink constructor.
		/// </summary>
		/// <param name="ID">
		/// The ID of the character link within the database.
		/// </param>
		/// <returns>Nothing</returns>
		public CharacterLink(Int32 ID)
		{
			if(ID != -1)	// If new then don't open (open was done during Insert)
			{
				NewlyCreated = false;

				IDOfCharacterLink = ID;

				Open();
			}
		}
		#endregion
		#region Methods
		/// <summary>
		/// Opens the current record in the dataset.
		/// </summary>
		/// <returns>bool</returns>
		public override bool Open()
		{
			// The key must be set before this call; both constructors assign it before calling
			// Open.
			AddParameter("@ID", IDOfCharacterLink);

			Open("CharacterLink_GetByID");

			return true;
		}
		/// <summary>
		/// Create a new character.
		/// </summary>
		/// <param name="characterID">
		/// The ID of the character within Data Studio.
		/// </param>
		/// <param name="collectionItemID">
		/// The ID of the characters parent
		/// </param>
		/// <param name="characterType">
		/// Which element in the database this character should be inserted for.
		/// </param>
		/// <returns>
		/// ID of the new character
		/// </returns>
		public Int32 New(Int32 characterID, Int32 collectionItemID, CharacterTypes characterType)
		{
			DataObject Character = new DataObject();

			try
			{
				Character.AddParameter("@CharacterID", characterID);		
				Character.AddParameter("@ParentID", collectionItemID);		
				// The enum name is stored upper-cased, e.g. CollectionItemContent becomes
				// COLLECTIONITEMCONTENT. CharacterLinkList filters by the same conversion, so the
				// two must stay in step.
				Character.AddParameter("@Type", characterType.ToString().ToUpper());	
				// The -1 only seeds the output parameter; the procedure writes the new key, which
				// comes back through newID.
				Character.AddParameter("@ID", -1, ParameterDirection.Output);	

				Int32 newID = -1;

				Character.Open("CharacterLink_Add", ref newID);

				return newID;
			}
			finally
			{
				// Disposed in finally so the helper object is released even when the insert
				// throws.
				Character.Dispose();
			}
		}
		/// <summary>
		/// Removes characterlink from the database.  This does not remove the character from the character table.
		/// </summary>
		/// <returns>
		/// TRUE if successful else FALSE
		/// </returns>
		public override bool Remove()
		{
			// A separate helper is used so the delete does not touch this object's parameters or
			// loaded row.
			DataObject dataObject = new DataObject();

			try
			{
				dataObject.AddParameter("@ID", IDOfCharacterLink);				

				return dataObject.Execute("CharacterLink_RemoveByID");
			}
			finally
			{
				dataObject.Dispose();
			}
		}
		#endregion
	}
}
