/*
 * Loads every character link of one parent and one link type, with names read from the LastName,
 * FirstName and MiddleName columns. The parent ID and type are kept in fields so that Refresh can
 * rebuild the same query, which means a change to ParentID or CharacterType only takes effect on
 * the next Refresh. ToString joins the full names for display, and Remove deletes a single link by
 * its key.
 */
using System;
using System.Data;
using System.ComponentModel;


namespace LE
{
	/// <summary>
	/// CharacterLinkList class.
	/// </summary>
	public class CharacterLinkList : DataObject
	{
		#region Variables
		private Int32 IDOfParentItem = -1;
		private CharacterLink.CharacterTypes typeOfCharacter;
		#endregion
		#region Properties
		public Int32 ParentID
		{
			get
			{
				return IDOfParentItem;
			}
			set
			{
				IDOfParentItem = value;
			}
		}
		/// <summary>
		/// Specifies the type of the link between the parent and it's characters.
		/// </summary>
		public CharacterLink.CharacterTypes CharacterType
		{
			get
			{
				return typeOfCharacter;
			}
			set
			{
				typeOfCharacter = value;
			}
		}
		#endregion
		#region Constructor
		/// <summary>
		/// CharacterLinkList constructor.
		/// </summary>
		/// <returns>
		/// Nothing
		/// </returns>
		public CharacterLinkList(Int32 parentID, CharacterLink.CharacterTypes characterType)
		{
			IDOfParentItem = parentID;
			typeOfCharacter = characterType;
			
			Open();
		}
		#endregion
		#region Methods
		/// <summary>
		/// Get list of characters attached to the indicated ID.
		/// </summary>
		/// <returns>
		/// DataTable containing the list of characters
		/// </returns>
		public override bool Open()
		{
			AddParameter("@ParentID", IDOfParentItem);
			// Upper-cased enum name, the same form CharacterLink.New stores, e.g. COLLECTIONITEM.
			string characterType = typeOfCharacter.ToString().ToUpper();
			AddParameter("@Type", characterType);
			// LastName is passed as the sort column.
			Open("CharacterLink_ListByParentItemID", "LastName");

			// FullName is added empty after loading; nothing here fills it, and ToString builds
			// the names itself.
			AddColumn("FullName", typeof(String));

			return true;
		}
		/// <summary>
		/// Refreshes the data source of the current dataset.
		/// </summary>
		/// <returns>
		/// bool
		/// </returns>
		public override bool Refresh()
		{
			// Drops the parameters added by the previous Open or Refresh, so base.Refresh runs
			// with one @ParentID and one @Type.
			ClearParameters();

			AddParameter("@ParentID", IDOfParentItem);
			string characterType = typeOfCharacter.ToString().ToUpper();
			AddParameter("@Type", characterType);

			base.Refresh();

			return true;
		}
		/// <summary>
		/// Removes the character link for the character with the specified ID.
		/// </summary>
		/// <param name="ID">The ID of the character link.</param>
		/// <returns>TRUE if successful, else FALSE if not.</returns>
		public bool Remove(Int32 ID)
		{
			// Constructing the link loads its row before the delete, and the using block disposes
			// it whatever Remove returns.
			using(CharacterLink characterLink = new CharacterLink(ID))
			{
				return characterLink.Remove();
			}
		}
		/// <summary>
		/// Converts to characters and returns as a string.
		/// </summary>
		/// <returns>
		/// String containing all the characters in the character link
		/// </returns>
		public override string ToString()
		{
			// An empty list gives an empty string. With two rows the result is the first name,
			// then ItemSeparator, then the second name, with no separator before the first.
			string characters = string.Empty;

			for(Int32 i = 0; i < Count; i++)
			{
				if(i > 0)
					characters += Setting.Global.ItemSeparator;

				characters += Helper.GetFullName(GetFieldAsString(i, "LastName"), GetFieldAsString(i, "FirstName"), GetFieldAsString(i, "MiddleName"));
			}

			return characters;
		}
		#endregion

	}
}
