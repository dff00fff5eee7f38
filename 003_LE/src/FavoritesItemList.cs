/*
 * Loads the entries of one favourites list ordered by ItemIndex, adds a PictureFilename column to
 * each row and keeps a cache of thumbnails. GetThumbnailOfCollectionItem returns a cached picture
 * when there is one; otherwise it starts a fetch, on another thread or inline, and returns null,
 * so the caller asks again later. A fetch passes the shared fetchingForRowIndex through Fetch,
 * which calls QueryForThumbnailPath and then LoadThumbnailIntoCache. PictureFilename is empty when
 * no lookup has been done yet, holds a path once one is found, or holds the text "null" when the
 * item has no picture. The reorder methods write each new ItemIndex to the in-memory row and save
 * it per entry through FavoriteItem.UpdateIndex. FavoriteListID must be set before Open or
 * Refresh.
 */
using System;
using System.Windows;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Reflection;

namespace LE
{
    public class FavoritesItemList : AsyncDataObject
    {
        private int	    IDOfFavoriteList;
        private bool    fetchPicturesInThreads = true;

        /// <summary>
        /// Created again on every Open and disposed by Dispose.
        /// </summary>
        public PictureList cacheOfCollectionItemThumbnails;

        #region properties
        public bool FetchPicturesInThreads
        {
            get
            {
                return fetchPicturesInThreads;
            }
            set
            {
                fetchPicturesInThreads = value;
            }
        }
        public int	FavoriteListID
		{
			get
			{
				return IDOfFavoriteList;
			}
            set
            {
                IDOfFavoriteList = value;
            }
		}
		#endregion

        public FavoritesItemList()
        {
        }

        protected override void Dispose(bool isDisposing)
        {
            // The flag stops a second Dispose from disposing the cache twice.
            if (disposed == true)
                return;

            disposed = true;

            if (isDisposing == true)
            {
                // free managed resources
                if (cacheOfCollectionItemThumbnails != null)
                    cacheOfCollectionItemThumbnails.Dispose();
            }

            // finally, call our base class method
            base.Dispose(isDisposing);
        }

        #region IDataObject methods
        public override bool Open()
        {
            // The old cache is disposed before it is replaced, so its pictures are released.
            if (cacheOfCollectionItemThumbnails != null)
                cacheOfCollectionItemThumbnails.Dispose();
            cacheOfCollectionItemThumbnails = new PictureList();
            // LoadThumbnailIntoCache copies this cache's thumbnail size onto every picture it
            // adds.
            cacheOfCollectionItemThumbnails.Initialize(-1, Picture.PictureTypes.CollectionItem, Picture.ThumbnailSizes.Large);

            Parameters.Clear();
            AddParameter("@FavoriteID",IDOfFavoriteList);
            Open("FavoriteItem_List", "ItemIndex");

            // The column is added after the load, so rows start with no path;
            // QueryForThumbnailPath treats an empty value as not yet looked up.
            AddColumn("PictureFilename", typeof(string));

            return true;
        }

        public override bool Refresh()
        {
            // Cleared so the query gets a single @FavoriteID, not a second copy of the one from
            // Open.
            Parameters.Clear();

            AddParameter("@FavoriteID", IDOfFavoriteList);

            return base.Refresh();
        }

        public bool Remove(int ID)
        {
            return false;
        }

        public int Add(int collectionItemID)
        {
            if (collectionItemID == -1)
            {
                ArgumentOutOfRangeException e = Log.ArgumentOutOfRangeException(GetType(), MethodBase.GetCurrentMethod(), "collectionItemID");
                throw e;
            }

            // The new entry is inserted and disposed at once; this list's loaded rows don't change
            // until Refresh.
            using (FavoriteItem item = new FavoriteItem(IDOfFavoriteList, collectionItemID))
                return item.ID;
        }
        #endregion

        #region thumbnail manipulation functions
        public void FetchAllThumbnails()
        {
            if (Count < 1)
                return;

            // Threaded fetching is turned off and not restored, so every later call to
            // GetThumbnailOfCollectionItem also loads inline.
            FetchPicturesInThreads = false;
            for (int i = 0; i < Count; ++i)
                GetThumbnailOfCollectionItem(i);
        }

        public System.Drawing.Image GetThumbnailOfCollectionItem(int rowIndex)
        {
            if (rowIndex == 1)
                UI.ShowBusy(false);

            if (rowIndex >= Count)
                return null;
            
            string thumbnailPath = GetFieldAsString(rowIndex, "PictureFilename");
            // "null" marks a row already found to have no picture, so no lookup is repeated.
            if (thumbnailPath == "null")
                return null;

            
            // Cached pictures are keyed by the entry's ID column, which LoadThumbnailIntoCache
            // stores as ParentID.
            int cacheIndex = cacheOfCollectionItemThumbnails.GetIndexByParentID(GetFieldAsInt(rowIndex, "ID"));
            if (cacheIndex != -1)
                return cacheOfCollectionItemThumbnails[cacheIndex].GetPicture();

            // Only one fetch runs at a time; while one is running, callers get null and must ask
            // again.
            if (IsBusyFetching == true)
                return null;

            if (fetchPicturesInThreads == true)
                DoAsyncFetch(rowIndex);
            else
            {
                // The inline path uses the same shared row index that Fetch reads.
                fetchingForRowIndex = rowIndex;
                Fetch();
            }

            // Keeps the cache near 20 pictures by dropping the oldest: with 21 cached, entry 0
            // goes and 20 remain.
            lock (this)
            {
                if (cacheOfCollectionItemThumbnails.Count > Constants.VALUE_MAXCACHE)
                    cacheOfCollectionItemThumbnails.Remove(cacheOfCollectionItemThumbnails[0]);
            }

            // Null is returned even after an inline fetch has cached the picture; the next call
            // finds it in the cache.
            return null;
        }

        public override void Fetch()
        {
            // -1 means no row has been requested.
            if (fetchingForRowIndex == -1)
                return;

            string thumbnailPath = string.Empty;

            thumbnailPath = QueryForThumbnailPath(fetchingForRowIndex);
            if (thumbnailPath == "null" || thumbnailPath == string.Empty)
            {
                fetchingForRowIndex = -1;
                return;
            }

            LoadThumbnailIntoCache(fetchingForRowIndex, thumbnailPath);
            
            // Reset before FetchComplete, so the next request starts from no row.
            fetchingForRowIndex = -1;

            FetchComplete();
        }

        private string QueryForThumbnailPath(int rowIndex)
        {
            if (rowIndex > Count)
                return string.Empty;

            string thumbnailPath = string.Empty;
            // Row reads and writes are made under lock(this), the same lock LoadThumbnailIntoCache
            // holds.
            lock (this)
            {
                thumbnailPath = GetFieldAsString(rowIndex, "PictureFilename");
            }
            if (thumbnailPath == "null")
                return string.Empty;

            // An empty value means no lookup yet: the main picture is queried by the collection
            // item ID and the result is stored in the row, either the filename or "null" when
            // there is none, so later calls read it from the row.
            if (thumbnailPath == string.Empty)
            {
                // The database call runs outside the lock, so the row table isn't held while it
                // waits.
                using (DataObject d = new DataObject())
                {
                    d.AddParameter("@ParentID", GetFieldAsInt(rowIndex, "CollectionItemID"));
                    d.AddParameter("@Type", Picture.PictureTypes.CollectionItem.ToString());
                    d.Open("Picture_GetMainPictureByParentID");
                    thumbnailPath = string.Empty;

                    //LOCK THIS AREA
                    lock (this)
                    {
                        if (d.Count > 0)
                        {
                            thumbnailPath = d.GetFieldAsString("NameOfFile");
                            if (thumbnailPath != string.Empty)
                                SetFieldValue(rowIndex, "PictureFilename", thumbnailPath);
                            else
                            {
                                SetFieldValue(rowIndex, "PictureFilename", "null");
                            }
                        }
                        else
                        {
                            SetFieldValue(rowIndex, "PictureFilename", "null");
                        }
                    }

                    return thumbnailPath;
                }
            }

            return thumbnailPath;
        }

        /// <summary>
        /// Under the lock, a picture is built only if none is cached for this entry's ID;
        /// GetPicture loads it, and if no thumbnail results the row is marked "null" so it isn't
        /// tried again.
        /// </summary>
        private void LoadThumbnailIntoCache(int rowIndex, string filename)
        {
            int ID = -1;
            lock (this)
            {
                ID = GetFieldAsInt(rowIndex, "ID");

                if (cacheOfCollectionItemThumbnails.GetIndexByParentID(ID) == -1)
                {
                    Picture p = new Picture(filename);
                    p.SizeOfThumbnail = cacheOfCollectionItemThumbnails.SizeOfThumbs;
                    p.ParentID = GetFieldAsInt(rowIndex, "ID");

                    p.GetPicture();
                    if (p.ThumbnailOfPicture != null)
                    {
                        cacheOfCollectionItemThumbnails.Add(p);
                        SetFieldValue(rowIndex, "PictureFilename", filename);
                    }
                    else
                        SetFieldValue(rowIndex, "PictureFilename", "null");
                }
            }
        }
        #endregion

        #region item reindex functions
        /// <summary>
        /// Row positions pick the two entries; each is then found again by ID through FindRow, and
        /// its new ItemIndex is written to the row and saved. The entry from originalIndex gets
        /// newIndex + 1 and the one from newIndex gets originalIndex + 1.
        /// </summary>
        public bool ShiftItemUp(int originalIndex, int newIndex)
        {
            if(originalIndex < 0 || newIndex < 0)
                return false;

            if (originalIndex > Count || newIndex > Count)
                return false;

            //get the items current IDs
            int ID1 = GetFieldAsInt(originalIndex, "ID");
            int ID2 = GetFieldAsInt(newIndex, "ID");
            
            //swap the ItemIndex values in memory fo the GridEx
            int rowIndex = Convert.ToInt32(FindRow("ID", ID1));
            // Each value is written to the row first, then saved; true is returned whatever
            // UpdateIndex reports.
            SetFieldValue(rowIndex, "ItemIndex", newIndex + 1);
            FavoriteItem.UpdateIndex(ID1, newIndex + 1);

            rowIndex = Convert.ToInt32(FindRow("ID", ID2));
            SetFieldValue(rowIndex, "ItemIndex", originalIndex + 1);
            FavoriteItem.UpdateIndex(ID2, originalIndex + 1);
            
            return true;
        }

        /// <summary>
        /// Swaps two neighbours when ItemIndex is row position plus one: originalIndex 2 and
        /// newIndex 3 give the first entry 4 and the second 3, exchanging their former values 3 and
        /// 4. newIndex must be below Count.
        /// </summary>
        public bool ShiftItemDown(int originalIndex, int newIndex)
        {
            if (originalIndex < 0 || newIndex < 0)
                return false;

            if (originalIndex > Count || newIndex > Count - 1)
                return false;

            //get the items current IDs
            int ID1 = GetFieldAsInt(originalIndex, "ID");
            int ID2 = GetFieldAsInt(newIndex, "ID");

            //swap the ItemIndex values in memory fo the GridEx
            int rowIndex = Convert.ToInt32(FindRow("ID", ID1));
            SetFieldValue(rowIndex, "ItemIndex", newIndex + 1);
            FavoriteItem.UpdateIndex(ID1, newIndex + 1);

            rowIndex = Convert.ToInt32(FindRow("ID", ID2));
            SetFieldValue(rowIndex, "ItemIndex", newIndex);
            FavoriteItem.UpdateIndex(ID2, newIndex);

            return true;
        }

        /// <summary>
        /// Exchanges the two entries' places, in memory and in the database: the entry from
        /// originalIndex gets ItemIndex newIndex + 1 and the one from newIndex gets originalIndex + 1,
        /// so originalIndex 1 and newIndex 4 give 5 and 2.
        /// </summary>
        public bool SwapItems(int originalIndex, int newIndex)
        {
            if (originalIndex < 0 || newIndex < 0)
                return false;

            if (originalIndex > Count || newIndex > Count)
                return false;

            //get the items current IDs
            int ID1 = GetFieldAsInt(originalIndex, "ID");
            int ID2 = GetFieldAsInt(newIndex, "ID");

            //swap the ItemIndex values in memory fo the GridEx
            int rowIndex = Convert.ToInt32(FindRow("ID", ID1));
            SetFieldValue(rowIndex, "ItemIndex", newIndex + 1);
            FavoriteItem.UpdateIndex(ID1, newIndex + 1);

            rowIndex = Convert.ToInt32(FindRow("ID", ID2));
            SetFieldValue(rowIndex, "ItemIndex", originalIndex + 1);
            FavoriteItem.UpdateIndex(ID2, originalIndex + 1);

            return true;
        }

        /// <summary>
        /// Moves one entry to newIndex and shifts the entries between by one, with ItemIndex as row
        /// position plus one. Moving up from 4 to 1: rows 1 to 3 go from 2, 3, 4 to 3, 4, 5 and the
        /// moved entry gets 2. Moving down from 1 to 3: rows 2 and 3 go from 3, 4 to 2, 3 and the
        /// moved entry gets 4.
        /// </summary>
        public bool Shift(int originalIndex, int newIndex)
        {
            if (originalIndex < 0 || newIndex < 0)
                return false;

            if (originalIndex >= Count || newIndex >= Count)
                return false;

            //get the items current IDs
            int ID = GetFieldAsInt(originalIndex, "ID");

            // IDs are captured by position first and every row is then found by ID, so the loops
            // don't depend on row positions staying put while ItemIndex values change.
            List<int> listOfIDs = new List<int>();
            for (int i = 0; i < Count; ++i)
                listOfIDs.Add(GetFieldAsInt(i, "ID"));

            if (originalIndex > newIndex)
            {
                for (int j = newIndex; j < originalIndex; ++j)
                {
                    int otherID = listOfIDs[j];
                    int rowIndexer = Convert.ToInt32(FindRow("ID", otherID));
                    int shiftedIndex = GetFieldAsInt(rowIndexer, "ItemIndex") + 1;
                    SetFieldValue(rowIndexer, "ItemIndex", shiftedIndex);
                    FavoriteItem.UpdateIndex(otherID, shiftedIndex);
                }

                int rowIndex = Convert.ToInt32(FindRow("ID", ID));
                SetFieldValue(rowIndex, "ItemIndex", newIndex + 1);
                FavoriteItem.UpdateIndex(ID, newIndex + 1);
            }
            else
            {
                for (int j = originalIndex + 1; j <= newIndex; ++j)
                {
                    int otherID = listOfIDs[j];
                    int rowIndexer = Convert.ToInt32(FindRow("ID", otherID));
                    int shiftedIndex = GetFieldAsInt(rowIndexer, "ItemIndex") - 1;
                    SetFieldValue(rowIndexer, "ItemIndex", shiftedIndex);
                    FavoriteItem.UpdateIndex(otherID, shiftedIndex);
                }

                int rowIndex = Convert.ToInt32(FindRow("ID", ID));
                SetFieldValue(rowIndex, "ItemIndex", newIndex + 1);
                FavoriteItem.UpdateIndex(ID, newIndex + 1);
            }

            return true;
        }
        #endregion 
    }
}
