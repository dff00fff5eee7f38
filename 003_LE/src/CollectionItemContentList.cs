/*
 * Loads every content record of one collection item and handles the list as a whole. Open and
 * Refresh query by the parent's ID. Remove deletes one record by loading a full
 * CollectionItemContent first. ShiftItems and UpdateItemIndex move one item, and
 * ReIndexItemsInList renumbers all items; both treat row positions as 0-based and store
 * IndexInItem as 1-based. Both write only to the database, so rows read later come from the last
 * Open or Refresh. ToString and ToHTMLTable render the rows in their current order.
 */
using System;
using System.Reflection;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace LE
{
	/// <summary>
	/// 	<para>A specific implementation of the DataList object that lists a collection of collection item contents that have links to a parent collection item.</para>
	/// 	<para>Collection items are linked to their parent container, which is typically an album. The objects in this list are typically used to dislpay the
	///		relationship that a collection item has with the contents such that one might use it to display a list of track information for a CD.</para>
	/// </summary>
    public class CollectionItemContentList : DataObject
    {
        public const string QUERY_REINDEXLIST = "Do you want to re-order each item's index in this list sequentially?";
		// --- Integer value to hold passed in colletion item ID
        private int IDOfCollectionItem;
		// ---
		private Media mediaTypeOfParentItem;

		/// <summary>
		/// 	Gets and returns the ID of the parent item.
		/// </summary>
        public int CollectionItemID { get { return IDOfCollectionItem; } set { IDOfCollectionItem = value; } }
		/// <summary>
		/// 	Media type of collection.
		/// </summary>
		public Media MediaTypeOfParentItem { get { return mediaTypeOfParentItem; } set { mediaTypeOfParentItem = value; } }


		/// <summary>
		/// 	Default list constructor.
		/// </summary>
		/// <param name="collectionItemID">ID of the parent collection item.</param>
        public CollectionItemContentList(int collectionItemID, Media mediaType)
		{
			// ---
			if(mediaType == null)
			{
				// The media type is checked before anything is stored, because Remove passes it to
				// every CollectionItemContent it builds.
				ArgumentNullException e = Log.ArgumentNullException(GetType(), MethodBase.GetCurrentMethod(), "mediaType");
				throw(e);
			}
			// ---
			mediaTypeOfParentItem = mediaType;
			// --- Otherwise, set value
            IDOfCollectionItem = collectionItemID;
			// --- Call the open method
			Open();
		}
		/// <summary>
		/// 	Overrides default Open method to implement list arrangement activity
		/// </summary>
		/// <returns>True if the data object opens successfully.</returns>
		public override bool Open()
		{
			// The parent ID is the only filter, so the list holds every content row of that
			// collection item.
			AddParameter("@CollectionItemID", IDOfCollectionItem);
			// IndexInItem is passed along with the procedure name. ReIndexItemsInList numbers rows
			// by their position in this list, so the row order here becomes the stored order.
			Open("CollectionItemContent_ListByCollectionItemID", "IndexInItem");
			// --- 
			return true;
		}
		/// <summary>
		/// 	Repopulates settings based on parameters settings and current settings.
		/// </summary>
		/// <returns>True if function completes succesfully.</returns>
		public override bool Refresh()
		{
			// ---
			ClearParameters();
			// ---
			AddParameter("@CollectionItemID", IDOfCollectionItem);
			// ---
			base.Refresh();
			// Parameters are cleared first so repeated refreshes send a single @CollectionItemID.
			// The method returns true whatever base.Refresh does.
			return true;
		}
		/// <summary>
		/// 	Removes an item from the database. Can be an object that has been validated, but which has not yet 
		/// 	been saved as well. Assumes that the this has been retrieved from the database and have never been removed.
		/// </summary>
		public bool Remove(int ID)
		{
			// Builds a full CollectionItemContent, which runs its Open with all its code list
			// queries, only to delete by ID. The using block disposes it afterwards.
			using(CollectionItemContent i = new CollectionItemContent(ID, mediaTypeOfParentItem))
			{
				return i.Remove();
			}
		}
		/// <summary>
		/// 	Manipulates the index on objects within this list
		/// </summary>
		/// <param name="originalIndex">The index that the item being manipulated beganw with.</param>
		/// <param name="newIndex">The index that the item being manipulated eventually ended with.</param>
		public void ShiftItems(int originalIndex, int newIndex)
		{
			// --- Validate
			if(originalIndex < 0 || newIndex < 0)
				return;
			// The arguments are 1-based positions, so a value equal to Count is allowed.
			if(originalIndex > this.Count || newIndex > this.Count)
				return;
			// ---
			if(originalIndex > newIndex)
			{
				// Moving up shifts each row in between one position later, then places the moved
				// row. For example, originalIndex 3 and newIndex 1 give row 0 the index 2, row 1
				// the index 3, and row 2 the index 1.
				for(int i = (newIndex - 1); i < (originalIndex - 1); i++)
				{
					UpdateItemIndex((i), ((i) + 1));
				}
				UpdateItemIndex(originalIndex - 1, newIndex - 1);
			}
			else
			{
				// Moving down stores each row from originalIndex up to newIndex - 1 one position
				// earlier, then gives row originalIndex - 1 the index newIndex.
				for(int i = (originalIndex); i < newIndex; i++)
				{
					UpdateItemIndex((i), ((i) - 1));
				}
				UpdateItemIndex(originalIndex - 1, newIndex - 1);
			}
		}
		// ---
		private void UpdateItemIndex(int currentIndex, int newIndex)
		{
			// currentIndex is a 0-based row in this list, and the stored value is newIndex + 1.
			DataObject updateHelper = new DataObject();
			try
			{
				// ---
				int id = GetFieldAsInt(currentIndex, "ID");
				// ---
				updateHelper.AddParameter("@ID", id);
				// Converts the 0-based target back to the 1-based IndexInItem.
				updateHelper.AddParameter("@IndexInItem", newIndex + 1);
				// ---
				updateHelper.Execute("CollectionItemContent_UpdateIndexByID");
			}catch(Exception x){ x.ToString();}
			finally
			{
				// Any exception from the row lookup or the update is caught and discarded, so one
				// failed step does not stop the rest of ShiftItems.
				updateHelper.Dispose();
			}
		}
		// ---
		public void ReIndexItemsInList()
		{
			// ---
			if(Count < 1)
				return;
			// ---
			DataObject updateHelper = new DataObject();
			// Renumbers rows to 1..Count in list order. Only rows whose stored index differs are
			// updated; for example, stored values 1, 3, 4 lead to updates of the second and third
			// rows to 2 and 3.
			try
			{
				// --- Update DB
				for(int i = 0; i < Count; i++)
				{
					// ---
					int id = GetFieldAsInt(i, "ID");
					// ---
					if(GetFieldAsInt(i, "IndexInItem") != (i+1))
					{
						// The single helper is reused on each pass, so it is cleared first to
						// avoid sending the previous row's @ID and @IndexInItem again.
						updateHelper.ClearParameters();
						updateHelper.AddParameter("@ID", id);
						updateHelper.AddParameter("@IndexInItem", i + 1);
						updateHelper.Execute("CollectionItemContent_UpdateIndexByID");
					}
				}
			}
			finally
			{
				// The helper is disposed once, after the whole loop, even if an update throws.
				updateHelper.Dispose();
			}
		}
		/// <summary>
		/// 	Overrides default ToString() method. Returns a comma delimited list of this object.
		/// </summary>
		/// <returns>Comma delimited string of objects in list.</returns>
		public override string ToString()
		{
			// --- Form string value of list of items
			string returnValue = string.Empty;
			// An empty list returns an empty string.
			for(int i = 0; i < Count; i++)
			{
				// The separator goes only between titles, never before the first or after the
				// last.
				if(i > 0)
					returnValue += Setting.Global.ItemSeparator;
				// Titles are joined in the list's current row order.
				returnValue += GetFieldAsString(i, "Title");
			}
			return returnValue;
		}
		/// <summary>
		/// 	Returns list of contents in HTML format for emailing to customer or in other cases.
		/// </summary>
		/// <returns>A string representing the list in HTML format.</returns>
		public string ToHTMLTable()
		{
			// --- If empty, bail out
			if(Count < 1)
				return string.Empty;
			// ---
			string returnValue = "<table border=\"0\" width=\"95%\">";
			// ---
			for(int i = 0; i < this.Count; i++)
			{
				// --- Open tag
				returnValue += "<tr>";
				// Each row has two cells: the stored IndexInItem in the boldBody class, then the
				// title in the back class.
				returnValue += "<td align=\"left\">";
				returnValue += "<p class=\"boldBody\" align=\"left\">";
				// ---
				returnValue += GetFieldAsString(i, "IndexInItem");
				// ---
				returnValue += "</p>";
				returnValue += "</td>";
				returnValue += "<td align=\"left\">";
				// The title is appended to the markup as stored.
				returnValue += "<p class=\"back\" align=\"left\">";
				// ---
				returnValue += GetFieldAsString(i, "Title");
				// ---
				returnValue += "</p>";
				returnValue += "</td>";
				returnValue += "</tr>";
			}
			// ---
			returnValue += "</table>";
			// An empty list returns an empty string rather than an empty table.
			return returnValue;
		}
    }
}
