/*
 * Loads all artist links of one parent item and type, and adds a FullName column and an IsModified
 * column to the rows. Rows can be removed, added through AddArtistAndLink, moved with ShiftItems
 * and numbered in order with ReIndexItemsInList. Those methods write to the database by link ID
 * and do not reload the rows, so Refresh is needed to see the changes. ToString and
 * ToDisplayString join the artists' names into one line. The static UpdateLinksForArtist uses
 * ToString to rewrite the artist text of every collection item linked to a given artist.
 */
namespace LE
{
	/// <summary>
	/// Summary description for ArtistLinkList.
	/// </summary>
	public class ArtistLinkList : DataObject
	{
		#region variables
		//parent ID item.
		private int IDOfParent;
		public int ParentID
		{
			get { return IDOfParent; }
			set { IDOfParent = value; }
		}

		//type of the artist links.
		private ArtistLink.ArtistTypes typeOfArtist;
		public ArtistLink.ArtistTypes ArtistType
		{
			get { return typeOfArtist; }
			set { typeOfArtist = value; }
		}
		#endregion

		#region constructor/destructor
		public ArtistLinkList(int parentID, ArtistLink.ArtistTypes artistType)
		{
			IDOfParent = parentID;
			typeOfArtist = artistType;
			Open();
		}
		#endregion

		#region database 'fun'
		/// <summary>
		/// populate this data object from the DB.
		/// </summary>
		/// <returns>true if the data was retrieved</returns>
		public override bool Open()
		{
			AddParameter("@ParentID", IDOfParent);
			string type = typeOfArtist.ToString().ToUpper();
			AddParameter("@Type", type);
			// The FullName and IsModified columns are added after the query, so they exist only in
			// memory, and FullName must be filled from the loaded name fields.
			Open("ArtistLink_ListByParentItemID", "LastName");
			AddColumn("FullName", typeof(string));

			FillFullNameFields();

			AddColumn("IsModified", typeof(bool));
			IsModified = false;
			return true;
		}

		/// <summary>
		/// refresh this object by the paramters set to it.
		/// </summary>
		/// <returns>true if the data was refreshed</returns>
		public override bool Refresh()
		{
			// The parameters are cleared and added again so the reload uses the current ParentID
			// and ArtistType. FullName is filled again afterwards for the reloaded rows.
			ClearParameters();
			AddParameter("@ParentID", IDOfParent);
			string type = typeOfArtist.ToString().ToUpper();
			AddParameter("@Type", type);
			base.Refresh();
			FillFullNameFields();
			return true;
		}
		
		/// <summary>
		/// Removes the specified ID from the list
		/// </summary>
		/// <param name="ID"></param>
		public bool Remove(int ID)
		{
			// This deletes the link row in the database through a separately opened ArtistLink.
			// The rows loaded in this list are left unchanged.
			using(ArtistLink artist = new ArtistLink(ID))
			{
				return artist.Remove();
			}
		}

		/// <summary>
		/// fill the full name field for each item on the list.
		/// </summary>
		private void FillFullNameFields()
		{
			for(int item=0; item<Count; item++)
			{
				string fullName = Helper.GetFullName(GetFieldAsString(item, "LastName"), GetFieldAsString(item, "FirstName"));
				SetFieldValue(item, "FullName", fullName);
			}
		}
		#endregion

		#region custom functions
		/// <summary>
		/// insert the specified artist and create/update the link with the parent item.
		/// </summary>
		public void AddArtistAndLink(string artistName, string role, Media mediaType)
		{
			string artist = artistName;
			//check to see if the artist exists
			if(artist.Trim() == string.Empty) return;
			
			//add the artist or update anything that is missing
			int addedID = Artist.GetOrAddArtist(artist, role, mediaType);
			Artist artistRecord = new Artist(addedID);

			//pass the necessary fields to the artist roleID.
			int containerRole = -1;
			if(role.Trim() != string.Empty)
				containerRole = UI.UpdateFieldForBoundComboControl(Code.CodeTypes.Role, role, mediaType);

			ArtistLink artistLink = new ArtistLink(addedID, IDOfParent, containerRole, typeOfArtist);
		}

		/// <summary>
		/// shift an item.
		/// </summary>
		/// <param name="originalIndex"></param>
		/// <param name="newIndex"></param>
		public void ShiftItems(int originalIndex, int newIndex)
		{
			//indexes must exist.
			if(originalIndex < 0 || newIndex < 0) return;

			//indexes too large.
			if(originalIndex > Count || newIndex > Count) return;

			// the indexes are IndexInList values, so the rows are put in that order
			Sort("IndexInList");

			//copy the item
			if(originalIndex > newIndex)
			{
				for(int index=newIndex-1; index < originalIndex-1; index++)
					UpdateItemIndex(index, index+1);

				UpdateItemIndex(originalIndex-1, newIndex-1);
			}
			else
			{
				for(int index=originalIndex; index < newIndex; index++)
					UpdateItemIndex(index, index-1);

				UpdateItemIndex(originalIndex-1, newIndex-1);
			}
		}

		private void UpdateItemIndex(int currentIndex, int newIndex)
		{
			DataObject updateItemIndex = new DataObject();
			try
			{
				int id = GetFieldAsInt(currentIndex, "ID");
				
				//update the ID.
				updateItemIndex.AddParameter("@ID", id);
				// Row positions start at 0 while IndexInList starts at 1, so one is added; for
				// example, newIndex 0 is stored as 1.
				updateItemIndex.AddParameter("@IndexInList", newIndex+1);

				updateItemIndex.Execute("ArtistLink_UpdateIndexByID");
			}
			catch(System.Exception e)
			{e.ToString();}
			finally
			{
				updateItemIndex.Dispose();
			}
		}

		/// <summary>
		/// assign linear indexes to the items in the list without edit anything that looks fine already.
		/// </summary>
		public void ReIndexItemsInList()
		{
			if(Count < 1) return;

			DataObject updateItemIndex = new DataObject();
			try
			{
				for(int index=0; index<Count; index++)
				{
					int currentID = GetFieldAsInt(index, "ID");
					
					// Only rows whose index differs from their position plus one are written; for
					// example, row 2 must hold 3. This numbers the rows in their current order.
					if(GetFieldAsInt(index, "IndexInList") != index+1)
					{
						// One DataObject is reused for every update, so the previous row's
						// parameters must be removed before the next ones are added.
						updateItemIndex.ClearParameters();

						//update the ID.
						updateItemIndex.AddParameter("@ID", currentID);
						updateItemIndex.AddParameter("@IndexInList", index+1);

						updateItemIndex.Execute("ArtistLink_UpdateIndexByID");
					}
				}
			}
			finally
			{
				updateItemIndex.Dispose();
			}
		}

		/// <summary>
		/// returns true if any of the items in this list has assigned indexes.
		/// </summary>
		/// <returns></returns>
		public bool HasIndexes()
		{
			bool hasIndex = false;
			for(int id=0; id<Count; id++)
			{
				if(GetFieldAsString(id, "IndexInList") != string.Empty)
				{
					hasIndex = true;
					break;
				}
			}

			return hasIndex;
		}
		
		/// <summary>
		/// display this list as a string in the order and style specified by the global setting object.
		/// </summary>
		public override string ToString()
		{
			//sort the list if there are any indexes.
			bool hasValues = false;
			for(int id=0; id<Count; id++)
			{
				if(GetFieldAsInt(id, "IndexInList") > 0)
				{
					hasValues = true;
					break;
				}
			}
			// The rows are sorted by index only when some index is positive; otherwise they stay
			// in loaded order. The sort changes the row order that later position-based calls on
			// this object use.
			if(hasValues)
			{
				Sort("IndexInList");
			}

			string list = string.Empty;
			for(int id=0; id<Count; id++)
			{
				// The separator goes only between names, so one artist gives a bare name and an
				// empty list gives an empty string.
				if(id > 0) list += Setting.Global.ItemSeparator;
				list += Helper.GetFullName(GetFieldAsString(id, "LastName"),
											  GetFieldAsString(id, "FirstName"),
											  GetFieldAsString(id, "MiddleName"));
			}

			return list;
		}

		/// <summary>
		/// display this list as a string in the order and style specified by the global setting object.
		/// </summary>
		public string ToDisplayString()
		{
			// Unlike ToString, this does not sort and uses the display form of each name.
			string list = string.Empty;
			for(int id=0; id<Count; id++)
			{
				if(id > 0) list += Setting.Global.ItemSeparator;
				list += Helper.GetFullNameForDisplay(GetFieldAsString(id, "LastName"),
					GetFieldAsString(id, "FirstName"),
					GetFieldAsString(id, "MiddleName"));
			}

			return list;
		}
		#endregion
		#region static functions
		/// <summary>
		/// update collection items linked to this artist.
		/// </summary>
		public static void UpdateLinksForArtist(int artistID)
		{
			DataObject getCollectionItemsLinkedToArtist = new DataObject();
			try
			{
				getCollectionItemsLinkedToArtist.AddParameter("@ArtistID", artistID);
				getCollectionItemsLinkedToArtist.Open("ArtistLink_ListCollectionItemsByArtistID");

				//update each collection item link with the current artists.
				for(int index=0; index<getCollectionItemsLinkedToArtist.Count; index++)
				{
					DataObject updateCollectionItemStoredProc = new DataObject();
					try
					{
						//set the full artist list, update the link.
						int id = getCollectionItemsLinkedToArtist.GetFieldAsInt(index, "CollectionItemID");
						updateCollectionItemStoredProc.AddParameter("@ID", id);

						string artists = string.Empty;
						// A new list is opened for each linked item, of type CollectionItem only,
						// and its ToString result becomes that item's stored Artists text.
						using(ArtistLinkList artistList = new ArtistLinkList(id, ArtistLink.ArtistTypes.CollectionItem))
						{
							artists = artistList.ToString();
						}
						updateCollectionItemStoredProc.AddParameter("@Artists", artists);
						updateCollectionItemStoredProc.Execute("CollectionItem_UpdateArtistsByID");
					}
					finally
					{
						updateCollectionItemStoredProc.Dispose();
					}
				}
			}
			finally
			{
				getCollectionItemsLinkedToArtist.Dispose();
			}
		}
		#endregion
	}
}
