/*
 * Loads the list of collections into a table, adds two working columns, and serves each row's
 * thumbnail on demand. GetThubnailOfCollection checks a small picture cache and, on a miss, starts
 * a fetch either on the async base or inline; Fetch then looks up the picture file, loads it into
 * the cache and signals completion, so the image appears on a later call. The shared field
 * fetchingForRowIndex names the row being fetched and is -1 when idle, and table reads and writes
 * during a fetch are taken under lock(this). In the PictureFilename column, empty means not yet
 * looked up, the text "null" means no picture, and anything else is the file name.
 */
using System;
using System.Collections.Generic;
using System.Drawing;

namespace LE
{
    public class CollectionList : AsyncDataObject
    {
        // A cache for storing thumbnails of collections we've already found:
        public PictureList cacheOfCollectionThumbnails;
        /// <summary>
        /// True makes cache misses fetch on the async base; FetchAllThumbnails sets it false and
        /// never sets it back.
        /// </summary>
        private bool fetchPicturesInThreads = true;
        public bool FetchPicturesInThreads
        {
            get { return fetchPicturesInThreads; }
            set { fetchPicturesInThreads = value; }
        }

        public CollectionList()
            : base()
        {
            cacheOfCollectionThumbnails = new PictureList();
            cacheOfCollectionThumbnails.Initialize(-1, Picture.PictureTypes.Collection,
                Picture.ThumbnailSizes.Small);

            Open();
        }

        #region Dispose() Idiom
        protected override void Dispose(bool isDisposing)
        {
            if (disposed)
                return;

            // Set before the cleanup, so a second call returns at once and the cache is disposed
            // only once.
            disposed = true;

            if (isDisposing)
            {
                if (cacheOfCollectionThumbnails != null)
                    cacheOfCollectionThumbnails.Dispose();
            }

            base.Dispose(isDisposing);
        }
        #endregion

        public override bool Open()
        {
            // The two added columns start empty for every row; GetUserFullName and the thumbnail
            // code fill them lazily.
            base.Open("Collection_List", "Name");

            // Add some new fields to this list:
            AddColumn("FullName", typeof(String));
            AddColumn("PictureFilename", typeof(String));

            return true;
        }

        public override bool Refresh()
        {
            return base.Refresh(); // call the base's open function and it'll call our Open functions.
        }

        public bool Remove(int ID)
        {
            // Attempt to remove this item from the database:
            using (Collection collection = new Collection(ID))
            {
                // Builds a Collection for the ID, which loads its row, and relies on
                // Collection.Remove refusing when items still belong to it; the list itself is not
                // refreshed here.
                return collection.Remove();
            }
        }

        public string GetUserFullName(int rowIndex)
        {
            if (rowIndex >= Count)
                return "";

            string fullName = GetFieldAsString(rowIndex, "FullName");

            // If we've already generated / stored the full name then send it back, 
            // otherwise generate it now:
            if (fullName != string.Empty)
                return fullName;

            fullName = Helper.GetFullName(GetFieldAsString(rowIndex, "LastName"),
                GetFieldAsString(rowIndex, "FirstName"));

            // Store this full name so the next time we try to use this function (which
            // could be thousands of times with a lot of users)---we don't have to
            // regenerate the full name:
            SetFieldValue(rowIndex, "FullName", fullName);

            return fullName;
        }

        public void FetchAllThumbnails()
        {
            if (Count < 1)
                return;

            FetchPicturesInThreads = false;

            // Go through the entire list and ensure thumbnails are loaded for each item:
            for (int n = 0; n < Count; n++)
            {
                // With threads off, each call loads its picture before returning, and the eviction
                // after each fetch keeps the cache at 20 entries, so with more rows only the
                // latest thumbnails remain cached.
                GetThubnailOfCollection(n);
            }
        }

        public System.Drawing.Image GetThubnailOfCollection(int rowIndex)
        {
            if (rowIndex == 1)
                UI.ShowBusy(false);
            
            if (rowIndex >= Count)
                return null;

            // Only the text "null" short-circuits; an empty value means the lookup has not
            // happened yet.
            string filename = GetFieldAsString(rowIndex, "PictureFilename");
            
            // If we know for certain this collection has no thumbnail then exit immediately--
            // we're done here.
            if (filename == "null")
                return null;

            // If we've already found this collection's thumbnail then go ahead and load it;
            // looking for the filename and loading it from disk will take operations too so if
            // we look -- and find it not now -- we can just skip onto the next operation.
            int indexInCache = cacheOfCollectionThumbnails.GetIndexByParentID(
                GetFieldAsInt(rowIndex, "ID"));

            // A cache hit returns the image at once without touching the database or the disk.
            if (indexInCache != -1)
                return cacheOfCollectionThumbnails[indexInCache].GetPicture();

            // If we're already busy fetching another thumbnail then exit now-
            // the GUI calls this function 4 to 5 times a second; and when that other operation
            // finishes -- we'll show the image; but in the meantime -- we just skip on over.
            if (IsBusyFetching)
                return null;

            // Fetch the pictures in the background unless we're running 
            // CollectionList.FetchAllThumbnails function---which disables
            // this member var so it can automatically cache pictures in a 
            // linear frashion instead of spawning threads over the top of 
            // eachother
            if (fetchPicturesInThreads)
                DoAsyncFetch(rowIndex);

            else
            {
                // Fetch reads its row from this shared field, so the field must be set before the
                // call.
                fetchingForRowIndex = rowIndex;
                Fetch();
            }

            // Keep the cache small: once it holds more than 20 thumbnails,
            // discard the oldest one.
            lock (this)
            {
                if (cacheOfCollectionThumbnails.Count > Constants.VALUE_MAXCACHE)
                    cacheOfCollectionThumbnails.Remove(cacheOfCollectionThumbnails[0]);
            }

            // Since we're grabbing the image in the background; send null.
            return null;
        }

        public override void Fetch()
        {
            // With no pending row (-1) a call does nothing.
            if (fetchingForRowIndex == -1) return;

            // Loads the requested picture (identified by fetchingForRowIndex) and sets it back into the table.
            string filename = "";

            // Intelligently retrieve only the 1 pictures filename that we'll be loading into memory:
            filename = QueryForThumbnailPath(fetchingForRowIndex);

            // If we know this collection is picture-free then exit:
            if (filename == "null" || filename == string.Empty)
            {
                fetchingForRowIndex = -1;
                return;
            }

            // Actually load the picture into memory/cache:
            LoadThumbnailIntoCache(fetchingForRowIndex, filename);

            // Make the information available to other threads:
            fetchingForRowIndex = -1;

            // Reached only after LoadThumbnailIntoCache, once fetchingForRowIndex is back at -1.
            FetchComplete();
        }

        private string QueryForThumbnailPath(int rowIndex)
        {
            if (rowIndex > Count)
                return "";

            string filename = "";

            // The table is locked while it is read because this can run on a background thread
            // while the UI thread reads the same rows.
            lock (this)
            {
                filename = GetFieldAsString(rowIndex, "PictureFilename");
            }

            if (filename == "null")
                return "";

            if (filename == string.Empty)
            {
                // The database query runs outside the lock; only the result is written back under
                // it.
                using (DataObject dataObject = new DataObject())
                {
                    dataObject.AddParameter("@ParentID", GetFieldAsInt(rowIndex, "ID"));
                    dataObject.AddParameter("@Type", Picture.PictureTypes.Collection.ToString());
                    dataObject.Open("Picture_GetMainPictureByParentID");
                    filename = "";

                    lock (this)
                    {
                        // No picture row and an empty NameOfFile both store the "null" marker, so
                        // this row is not queried again.
                        if (dataObject.Count > 0)
                        {
                            filename = dataObject.GetFieldAsString("NameOfFile");
                            if (filename != string.Empty)
                                SetFieldValue(rowIndex, "PictureFilename", filename);

                            else
                                SetFieldValue(rowIndex, "PictureFilename", "null");
                        }

                        else
                            SetFieldValue(rowIndex, "PictureFilename", "null");
                    }

                    // Returns the found name, or an empty string when none was found.
                    return filename;
                }
            }

            else
                return filename;
        }

        private void LoadThumbnailIntoCache(int rowIndex, string filename)
        {
            int ID = -1;

            lock (this)
            {
                ID = GetFieldAsInt(rowIndex, "ID");

                // If we can see we haven't cached it yet -- do so now (the picture might've
                // been cached by now since we entered a critical block though):
                if (cacheOfCollectionThumbnails.GetIndexByParentID(ID) == -1)
                {
                    Picture picture = new Picture(filename);
                    picture.SizeOfThumbnail = cacheOfCollectionThumbnails.SizeOfThumbs;
                    picture.ParentID = GetFieldAsInt(rowIndex, "ID");
                    // Loads the image so ThumbnailOfPicture can be checked; GetPicture is also
                    // what later cache hits call.
                    picture.GetPicture();

                    // A failed load marks the row "null", so later calls for it return null at
                    // once instead of retrying.
                    if (picture.ThumbnailOfPicture != null)
                    {
                        cacheOfCollectionThumbnails.Add(picture);
                        SetFieldValue(rowIndex, "PictureFilename", filename);
                    }

                    else
                        SetFieldValue(rowIndex, "PictureFilename", "null");
                }
            }
        }
    }
}
