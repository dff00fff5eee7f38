/*
 * One entry in a favourites list, held as a database row. Constructing with an item ID loads that
 * row; constructing with a list ID and a collection item ID inserts a new entry and keeps the
 * returned ID without loading the row. Remove and the static UpdateIndex each use a short-lived
 * DataObject, so this object's parameters and loaded data are untouched. UpdateIndex works from an
 * ID alone, which lets a list reorder entries without building instances.
 */
using System;
using System.Data;
using System.Windows;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Reflection;

namespace LE
{
    public class FavoriteItem : AsyncDataObject
    {				
        private int	IDOfFavoriteItem;

        public int ID
        {
            get
            {
                return IDOfFavoriteItem;
            }
        }
		
		public FavoriteItem(int ID)
		{
			// The row already exists; Open throws if the given ID is -1.
			NewlyCreated = false;
			IDOfFavoriteItem = ID;
            Open();
        }

        public FavoriteItem(int favoriteListID, int collectionItemID)
        {
            // -1 stands for no ID in both arguments.
            if (favoriteListID == -1)
            {
                ArgumentOutOfRangeException e = Log.ArgumentOutOfRangeException(GetType(), MethodBase.GetCurrentMethod(), "favoriteListID");
                throw e;
            }

            if (collectionItemID == -1)
            {
                ArgumentOutOfRangeException e = Log.ArgumentOutOfRangeException(GetType(), MethodBase.GetCurrentMethod(), "collectionItemID");
                throw e;
            }

            NewlyCreated = true;
            // If the insert fails, New returns -1 and this instance holds -1, so a later Open
            // throws.
            IDOfFavoriteItem = New(favoriteListID, collectionItemID);
        }

		public override bool Open()
		{
			if(IDOfFavoriteItem == -1)
            {
                InvalidOperationException e = Log.InvalidOperationException(GetType(), MethodBase.GetCurrentMethod(), "IDOfFavoriteItem");
                throw e;
            }
			
			AddParameter("@ID",IDOfFavoriteItem);
			
			return Open("FavoriteItem_GetByID");
        }

        public int New(int favoriteListID, int collectionItemID)
        {
            DataObject d = new DataObject();

            try
            {
                d.AddParameter("@FavoriteID", favoriteListID);
                d.AddParameter("@CollectionItemID", collectionItemID);
                d.AddParameter("@ID", -1, ParameterDirection.Output);
                int result = -1;

                // The output ID is returned only when Open reports success; otherwise -1.
                if (d.Open("FavoriteItem_Add", ref result) == true)
                    return result;

                return -1;
            }
            finally
            {
                d.Dispose();
            }		
        }

        /// <summary>
        /// Deletes the row by ID; this object's loaded fields are not cleared.
        /// </summary>
        public override bool Remove()
        {
            DataObject d = new DataObject();

            try
            {
                d.AddParameter("@ID", ID);

                return d.Execute("FavoriteItem_RemoveByID");
            }
            finally
            {
                d.Dispose();
            }
        }

        /// <summary>
        /// Writes the database only; the caller must update any in-memory copy of ItemIndex itself,
        /// as FavoritesItemList does.
        /// </summary>
        public static bool UpdateIndex(int ID, int newIndex)
        {
            using (DataObject d = new DataObject())
            {
                d.AddParameter("@ID", ID);
                d.AddParameter("@ItemIndex", newIndex);
                return d.Execute("FavoriteItem_UpdateIndex");
            }
		}

        #region constants
        public const string QUERY_REMOVEITEM = "Would you like to remove this item?";
        public const string ERROR_ITEMALREADYEXISTS = "The selected item is already part of this favorites list.";
        #endregion
    }
}
