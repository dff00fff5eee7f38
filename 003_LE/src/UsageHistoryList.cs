/*
 * Holds every usage entry of one collection item, loaded by its ID, for display as a list. The ID
 * is kept in a field so that Refresh can reload the rows for the current item.
 */
namespace LE
{
	/// <summary>
	/// contains a list of viewing history items.
	/// </summary>
	public class UsageHistoryList : DataObject
	{
		#region variables
		//current item's ID
		private int IDOfCollectionItem;
		public int CollectionItemID
		{
			get { return IDOfCollectionItem; }
			set { IDOfCollectionItem = value; }
		}

		#endregion

		#region functions
		public UsageHistoryList(int collectionItemID)
		{
			IDOfCollectionItem = collectionItemID;
			Open();
		}

		/// <summary>
		/// populate this object with data fromt the DB.
		/// </summary>
		/// <returns></returns>
		public override bool Open()
		{
			AddParameter("@CollectionItemID", IDOfCollectionItem);
			Open("CollectionItemUsage_ListByCollectionItemID", "Date");
			return true;
		}

		/// <summary>
		/// refresh the list.
		/// </summary>
		/// <returns></returns>
		public override bool Refresh()
		{
			// The parameters are cleared and added again so the reload uses the current
			// CollectionItemID, which the setter may have changed since Open.
			ClearParameters();
			AddParameter("@CollectionItemID", IDOfCollectionItem);
			base.Refresh();
			return true;
		}
		
		/// <summary>
		/// remove an entry by ID from the list.
		/// </summary>
		/// <param name="ID"></param>
		/// <returns></returns>
		public bool Remove(int ID)
		{
			return false;
		}
		#endregion
	}
}
