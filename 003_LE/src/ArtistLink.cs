/*
 * Links one artist to a parent item (a collection item or a piece of its content) with a role, a
 * role type and an optional position in the artist list. The first constructor inserts a link row
 * through New and loads it. The second only loads an existing row. Save writes the loaded fields
 * back after Validate, which also asks the database whether the index is already taken. The role
 * helpers turn combo box text into code IDs and record a default role type for each role.
 * GetNextIndex and IsIndexValid read ParentID and Type from the loaded row, so they need Open to
 * have run first.
 */
using System.Data;

namespace LE
{
	/// <summary>
	/// Summary description for ArtistLink.
	/// </summary>
	public class ArtistLink : DataObject
	{
		#region Constants
		public const string		QUERY_REMOVELINK		= "Would you like to remove the link with this artist?";
	
		public const string		ERORR_INDEXINUSE		= "An item with this index already exists.";
		public const string		ERORR_INDEXINVALID		= "Must be greater than zero.";
	
		public const string		QUERY_REINDEXLIST		= "Do you want to re-order each artist's index in this list sequentially?";

		public const string		TEXT_UPDATEARTIST		= "Updating artist links...";
		#endregion

		#region enumerations
		public enum ArtistTypes
		{
			CollectionItem,
			CollectionItemContent,
		};
		#endregion

		#region singular
		//this item's ID.
		private int IDOfArtistLink;
		public int ID { get { return IDOfArtistLink; } }
		#endregion

		#region constructor/destructors
		/// <summary>
		/// The row is inserted and then opened, and only after that can GetNextIndex read its
		/// ParentID and Type. The generated index is set only in memory and is written to the
		/// database when Save runs.
		/// </summary>
		public ArtistLink(int artistID, int parentID, int roleID, ArtistTypes artistType)
		{
			NewlyCreated = true;
			IDOfArtistLink = New(artistID, parentID, roleID, artistType);
			Open();

			//if the global setting for auto genrating indexes is on, generate the next index for the artist.
			if(Setting.Global.AutoGenerateArtistIndexes) SetFieldValue("IndexInList", GetNextIndex());
		}

		/// <summary>
		/// An ID of -1 returns at once without calling Open, so the object holds no row and
		/// NewlyCreated keeps its default.
		/// </summary>
		public ArtistLink(int ID)
		{
			if(ID == -1) return;
			NewlyCreated = false;
			IDOfArtistLink = ID;
			Open();
		}
		#endregion

		#region database manipulation functions
		public override bool Open()
		{
			AddParameter("@ID", IDOfArtistLink);
			return Open("ArtistLink_GetByID");
		}

		/// <summary>
		/// This does nothing when no role is stored and the text is blank. Otherwise the text is
		/// resolved to a code ID, and a result of -1 clears RoleID to null.
		/// </summary>
		public void UpdateRole(Media mediaType, string controlText)
		{
			//the id is set or there is a value.
			if((GetFieldAsInt("RoleID") != -1 || controlText.Trim() != string.Empty))
			{
				int newRoleID = UI.UpdateFieldForBoundComboControl(Code.CodeTypes.Role, controlText, mediaType);
				if(newRoleID != -1) SetFieldValue("RoleID", newRoleID);
				else SetFieldValueToNull("RoleID");
			}
		}

		/// <summary>
		/// After RoleTypeID is stored, that type is also recorded as the default for the current
		/// role. The record is updated if one exists and added if not. Clearing the type to null
		/// returns before that step.
		/// </summary>
		public void UpdateRoleType(Media mediaType, string controlText)
		{
			//the id is set or there is a value.
			if((GetFieldAsInt("RoleTypeID") != -1 || controlText.Trim() != string.Empty))
			{
				int newRoleTypeID = UI.UpdateFieldForBoundComboControl(Code.CodeTypes.RoleType, controlText, mediaType);
				if(newRoleTypeID != -1) SetFieldValue("RoleTypeID", newRoleTypeID);
				else
				{
					SetFieldValueToNull("RoleTypeID");
					return;
				}

				//is there a role?
				if(GetFieldAsInt("RoleID") != -1 || controlText.Trim() != string.Empty)
				{
					int roleID = GetFieldAsInt("RoleID");
					if(DoesTypeForRoleExist(roleID)) UpdateDefaultTypeForRole(roleID, newRoleTypeID);
					else AddDefaultTypeForRole(roleID, newRoleTypeID);
				}
			}
		}

		public bool DoesTypeForRoleExist(int roleID)
		{
			bool linkExists = false;

			using(DataObject doesTypeForRoleExistStoredProcedure = new DataObject())
			{
				doesTypeForRoleExistStoredProcedure.AddParameter("@RoleID", roleID);
				doesTypeForRoleExistStoredProcedure.AddParameter("@Result", false, ParameterDirection.Output);
				if(doesTypeForRoleExistStoredProcedure.Open("ArtistRoleLink_DoesLinkExistForRole", ref linkExists))
					return linkExists;
				else return false;
			}
		}

		public void UpdateDefaultTypeForRole(int roleID, int roleTypeID)
		{
			// Role IDs below 1, including the -1 read back for a missing role, write nothing.
			// AddDefaultTypeForRole applies the same check.
			if(roleID < 1) return;
			DataObject updateDefaultRoleStoredProcedure = new DataObject();
			try
			{
				updateDefaultRoleStoredProcedure.AddParameter("@RoleID", roleID);
				updateDefaultRoleStoredProcedure.AddParameter("@RoleTypeID", roleTypeID);

				updateDefaultRoleStoredProcedure.Execute("ArtistRoleLink_UpdateByID");
			}
			finally
			{
				updateDefaultRoleStoredProcedure.Dispose();
			}
		}

		public void AddDefaultTypeForRole(int roleID, int roleTypeID)
		{
			if(roleID < 1) return;
			DataObject updateDefaultRoleStoredProcedure = new DataObject();
			try
			{
				updateDefaultRoleStoredProcedure.AddParameter("@RoleID", roleID);
				updateDefaultRoleStoredProcedure.AddParameter("@RoleTypeID", roleTypeID);
		
				updateDefaultRoleStoredProcedure.AddParameter("@ID", -1, ParameterDirection.Output);
				
				updateDefaultRoleStoredProcedure.Execute("ArtistRoleLink_Add");
			}
			finally
			{
				updateDefaultRoleStoredProcedure.Dispose();
			}
		}

		/// <summary>
		/// validates the data in the data set.
		/// </summary>
		/// <param name="errorList">list of strings describing the validation error</param>
		/// <returns>true if all the data is valid</returns>
		public override bool Validate(ref StringList errorList)
		{
			errorList.Clear(); 
			bool isDataValid = true;
			if(GetFieldAsInt("ArtistID") == -1)
			{
				errorList.Add("Artist: Field cannot be blank.");
				isDataValid = false;
			}

			// An empty index is allowed and means the link has no position. A non-empty index must
			// be at least 1.
			if((GetFieldAsString("IndexInList") != string.Empty) && (GetFieldAsInt("IndexInList") < 1))
			{
				errorList.Add("Index in list: Must be greater than zero.");
				isDataValid = false;
			}

			// IsIndexValid asks the database about the index for this parent, type and artist. A
			// false answer adds a duplicate-index error, even when the index is empty.
			if(!IsIndexValid())
			{
				errorList.Add("Index in list: An item with this index already exists.");
				isDataValid = false;
			}

			isValidated = isDataValid;
			return isDataValid;
		}

		public override bool Save(ref StringList errorList)
		{
			//validate the values
			if(!Validate(ref errorList)) return false;

			using(DataObject updateArtistLinkStoredProcedure = new DataObject())
			{
				updateArtistLinkStoredProcedure.AddParameter("@ID", IDOfArtistLink);
				updateArtistLinkStoredProcedure.AddParameter("@ArtistID", GetFieldAsInt("ArtistID"));
				updateArtistLinkStoredProcedure.AddParameter("@RoleID", GetFieldAsInt("RoleID"));
				updateArtistLinkStoredProcedure.AddParameter("@RoleTypeID", GetFieldAsInt("RoleTypeID"));
				updateArtistLinkStoredProcedure.AddParameter("@ParentID", GetFieldAsInt("ParentID"));
				
				// An index of zero or less, or an empty one, is saved as database null, so links
				// without a position stay unnumbered.
				if(GetFieldAsInt("IndexInList") > 0) updateArtistLinkStoredProcedure.AddParameter("@IndexInList", GetFieldAsInt("IndexInList"));
				else updateArtistLinkStoredProcedure.AddParameter("@IndexInList", System.DBNull.Value);

				return updateArtistLinkStoredProcedure.Execute("ArtistLink_UpdateByID");
			}
		}

		public int New(int artistID, int parentID, int roleID, ArtistTypes artistType)
		{
			DataObject artistLinkStoredProcedure = new DataObject();
			try
			{
				artistLinkStoredProcedure.AddParameter("@ArtistID", artistID);
				artistLinkStoredProcedure.AddParameter("@ParentID", parentID);
				// A role ID of zero or less is stored as null, matching the -1 that
				// AddArtistAndLink passes when no role text was given.
				if(roleID > 0) artistLinkStoredProcedure.AddParameter("@RoleID", roleID);
				else artistLinkStoredProcedure.AddParameter("@RoleID", System.DBNull.Value);
				// The type is sent as the enum name in upper case, such as COLLECTIONITEM or
				// COLLECTIONITEMCONTENT, and ArtistLinkList sends the same form.
				artistLinkStoredProcedure.AddParameter("@Type", artistType.ToString().ToUpper());
			
				artistLinkStoredProcedure.AddParameter("@ID", -1, ParameterDirection.Output);
				
				int newID = -1;
				artistLinkStoredProcedure.Open("ArtistLink_Add", ref newID);
				return newID;
			}
			finally
			{
				artistLinkStoredProcedure.Dispose();
			}
		}

		public override bool Remove()
		{
			DataObject artistLinkStoredProcedure = new DataObject();
			try
			{
				artistLinkStoredProcedure.AddParameter("@ID", IDOfArtistLink);

				return artistLinkStoredProcedure.Execute("ArtistLink_RemoveByID");
			}
			finally
			{
				artistLinkStoredProcedure.Dispose();
			}
		}
		#endregion

		#region static functions
		/// <summary>
		/// check if a similar link already exists.  checks based on whether the link will be a duplicate (same
		/// artist, parent, and role ID's).
		/// </summary>
		/// <param name="artistID"></param>
		/// <param name="collectionItemID"></param>
		/// <param name="roleID"></param>
		/// <returns></returns>
		public static bool DoesLinkForArtistExist(int artistID, int collectionItemID, int roleID)
		{
			bool linkExists = false;

			using(DataObject linkForArtistExistsStoredProcedure = new DataObject())
			{
				//set the proper parammeters
				linkForArtistExistsStoredProcedure.AddParameter("@ArtistID", artistID);
				linkForArtistExistsStoredProcedure.AddParameter("@ParentID", collectionItemID);
				linkForArtistExistsStoredProcedure.AddParameter("@RoleID", roleID);

				linkForArtistExistsStoredProcedure.AddParameter("@Result", false, ParameterDirection.Output);

				//check if a link for this artist exists for this item
				linkForArtistExistsStoredProcedure.Open("ArtistLink_DoesLinkExistForItem", ref linkExists);

				// The result is returned whatever Open reports, so it stays false unless the
				// procedure sets it.
				return linkExists;
			}
		}

		public int GetDefaultRoleTypeForRole(int roleID)
		{
			int defaultRoleTypeID = -1;

			using(DataObject getDefaultRoleTypeForRoleStoredProcedure = new DataObject())
			{
				getDefaultRoleTypeForRoleStoredProcedure.AddParameter("@RoleID", roleID);
				getDefaultRoleTypeForRoleStoredProcedure.AddParameter("@Result", -1, ParameterDirection.Output);
				getDefaultRoleTypeForRoleStoredProcedure.Open("ArtistRoleLink_GetRoleTypeByRoleID", ref defaultRoleTypeID);
				// Only positive IDs count as a default role type; anything else gives -1.
				if(defaultRoleTypeID > 0) return defaultRoleTypeID;
				else return -1;
			}
		}

		/// <summary>
		/// get the next highest index number for the item specified in this object's fields.
		/// </summary>
		/// <returns>the next index</returns>
		public int GetNextIndex()
		{
			using(DataObject lastIndexStoredProcedure = new DataObject())
			{
				// The last index is looked up among links with the same parent and type as the
				// loaded row.
				lastIndexStoredProcedure.AddParameter("@ParentID", GetFieldAsString("ParentID"));
				lastIndexStoredProcedure.AddParameter("@Type", GetFieldAsString("Type"));
				lastIndexStoredProcedure.AddParameter("@Result", -1, ParameterDirection.Output);
				
				int lastIndex = -1;
				lastIndexStoredProcedure.Open("ArtistLink_GetLastIndex", ref lastIndex);
				// The result is one past the highest index; for example, a last index of 3 gives
				// 4. If lastIndex stays -1, the result is 0.
				return lastIndex+1;
			}
		}
		
		/// <summary>
		/// checks the index specified against the other items of the same parent.
		/// </summary>
		/// <returns>true if the index is valid</returns>
		public bool IsIndexValid()
		{
			using(DataObject isValidIndexStoredProcedure = new DataObject())
			{
				isValidIndexStoredProcedure.AddParameter("@ParentID", GetFieldAsInt("ParentID"));
				isValidIndexStoredProcedure.AddParameter("@Type", GetFieldAsString("Type"));
				isValidIndexStoredProcedure.AddParameter("@ArtistID", GetFieldAsInt("ArtistID"));
				isValidIndexStoredProcedure.AddParameter("@IndexInList", GetFieldAsInt("IndexInList"));

				isValidIndexStoredProcedure.AddParameter("@Result", false, ParameterDirection.Output);
				
				bool isIndexValid = false;
				// The procedure's output flag is returned as is; it starts false, so a call that
				// sets nothing counts as invalid.
				isValidIndexStoredProcedure.Open("ArtistLink_IsIndexInUse", ref isIndexValid);
				return isIndexValid;
			}
		}
		#endregion
	}
}
