/*
 * Keeps a user list loaded through the base data object, filtered by two initial-letter groups and
 * an inactive flag that are sent as query parameters on Open and Refresh. Two columns are added
 * after the query and filled per row on demand: FullName on first request, and PictureFilename by
 * a background fetch. A thumbnail request that misses the cache starts one asynchronous fetch.
 * That fetch looks up the file name, loads the picture into a small cache, and marks rows with no
 * picture as "null" so they are not looked up again. Row fields are read and written under a lock
 * on the list while this work runs.
 */
using System;
using System.ServiceProcess;
using System.Collections.Generic;
using System.ServiceModel;
using System.Windows.Forms;

using System.Drawing;
using System.Drawing.Printing;
using Janus.Windows.CalendarCombo;
using Janus.Windows.EditControls;
using Janus.Windows.GridEX;
using Janus.Windows.UI;
using Janus.Windows.UI.CommandBars;
using Keyoti.RapidSpell;


using ActiveReports = DataDynamics.ActiveReports;

namespace LE
{
    public class UserList : AsyncDataObject
    {
        private string firstAlphaGroup;
        public string FirstAlphaGroup
        {
            get { return firstAlphaGroup; }
            set { firstAlphaGroup = value; }
        }

        private string secondAlphaGroup;
        public string SecondAlphaGroup
        {
            get { return secondAlphaGroup; }
            set { secondAlphaGroup = value; }
        }

        private bool showInactive;
        public bool ShowInactive
        {
            get { return showInactive; }
            set { showInactive = value; }
        }

        /// <summary>
        /// Holds loaded small thumbnails matched by the user ID stored as each picture's ParentID;
        /// it is trimmed in GetThubnailOfUser by dropping the entry at index 0.
        /// </summary>
        private PictureList cacheOfUserThumbnails;

        public UserList()
            : base()
        {
            // The constructor opens the list at once, so these defaults form the filter of the
            // first query; the empty second group is sent as just "%".
            FirstAlphaGroup   = Constants.ALPHAGROUP_ALL;
            SecondAlphaGroup  = "" ;
            SortField         = "LastName";
            ShowInactive      = false;
            cacheOfUserThumbnails = new PictureList();

            cacheOfUserThumbnails.Initialize(-1, Picture.PictureTypes.Artist, Picture.ThumbnailSizes.Small);

            Open();
        }

        protected override void Dispose(bool isDisposing)
        {
            // The flag stops the cleanup from running twice, and the thumbnail cache is only
            // disposed on an explicit dispose.
            if (disposed)
                return;

            disposed = true;

            if (isDisposing)
            {
                if (cacheOfUserThumbnails != null) cacheOfUserThumbnails.Dispose();
            }

            base.Dispose(isDisposing);
        }

        public override bool Open()
        {
            // Each letter group gets a trailing %, so group "B" is sent as "B%" and an empty group
            // as "%".
            AddParameter("@AlphaFilter1", FirstAlphaGroup + "%");
            AddParameter("@AlphaFilter2", SecondAlphaGroup + "%");
            AddParameter("@ShowInactive", ShowInactive);

            Open("User_List",SortField);

            // These columns are added after the query and start without values; GetFullName and
            // the thumbnail lookup fill them per row on demand.
            AddColumn("PictureFilename", typeof(string));
            AddColumn("FullName", typeof(string));

            return true;
        }

        public override bool Refresh()
        {
            // Clears the earlier parameters first, so the reload runs with only the current filter
            // values.
            Parameters.Clear();

            AddParameter("@AlphaFilter1", FirstAlphaGroup + "%");
            AddParameter("@AlphaFilter2", SecondAlphaGroup + "%");
            AddParameter("@ShowInactive", ShowInactive);

            return base.Refresh();
        }

        public bool Remove(int ID)
        {
            // Deletes through a User object built from the ID; this list's own rows are not
            // changed here, and Refresh reloads them.
            User user = new User(ID);
            
            return user.Remove();
        }

        public static AutoCompleteStringCollection GetListOfUsersByName(string userName)
        {
            // An empty name is rejected with the logged exception before the busy indicator or any
            // query starts.
            if (userName == String.Empty)
            {
                ArgumentNullException e = Log.ArgumentNullException(null, null, "userName");
                throw e;
            }

            userName = Helper.TrimWhiteSpace(userName);

            DataObject data = new DataObject();
            try
            {
                // The busy indicator is switched off and the query object disposed in the finally
                // block, also when the query throws.
                UI.ShowBusy(true);

                data.AddParameter("@LastName", userName);
                data.Open("User_SearchByName", "LastName");

                string     userItem         = String.Empty;
                AutoCompleteStringCollection    usersResults = new AutoCompleteStringCollection();

                // Each row becomes one suggestion built from last and first name, in LastName sort
                // order.
                for (int row = 0; row < data.Count; row++)
                {
                    userItem = Helper.GetFullName(data.GetFieldAsString(row, "LastName"), data.GetFieldAsString(row, "FirstName"));

                    usersResults.Add(userItem);
                }

                return usersResults;
            }
            finally
            {
                data.Dispose();
                UI.ShowBusy(false);
            }
        }

        public string GetFullName(int rowIndex)
        {
            // Rows past the end give an empty name. The built name is stored in FullName, so later
            // calls for the row return it without rebuilding.
            lock (this)
            {
                if (rowIndex >= this.Count) return "";

                string fullname = GetFieldAsString(rowIndex, "FullName");
                if (fullname != String.Empty) return fullname;

                fullname = Helper.GetFullName(GetFieldAsString(rowIndex, "LastName"), GetFieldAsString(rowIndex, "FirstName"));
                SetFieldValue(rowIndex, "FullName", fullname);

                return fullname;
            }
        }

        public Image GetThubnailOfUser(int rowIndex)
        {
            if (rowIndex >= this.Count) return null;

            // The text "null" marks a user known to have no usable picture, so no cache lookup or
            // fetch is made for that row.
            string thumbnailPath;
            int userID;
            lock (this)
            {
                if (rowIndex >= this.Count) return null;
                thumbnailPath = GetFieldAsString(rowIndex, "PictureFilename");
                userID = GetFieldAsInt(rowIndex, "ID");
            }
            if (thumbnailPath == "null") return null;

            //First, see if we have the image in the cache. If so, return it.
            int indexOfCachedItem = cacheOfUserThumbnails.GetIndexByParentID(userID);
            // The cache is searched by user ID rather than row index, so a cached picture is still
            // found after the rows are reordered.
            if (indexOfCachedItem != -1)
                return cacheOfUserThumbnails[indexOfCachedItem].GetPicture();

            //if not in the cache, then get it.
            if (IsBusyFetching) return null;
            // Only one background fetch runs at a time. While one is busy, or right after one
            // starts, the method returns null, and the caller must ask again to get the picture
            // once it is cached.
            DoAsyncFetch(rowIndex);

            // Keeps the cache bounded: once it holds more than 20 pictures, the one at index 0 is
            // dropped each time a new fetch starts.
            lock (this)
            {
                if (cacheOfUserThumbnails.Count > Constants.VALUE_MAXCACHE)
                    cacheOfUserThumbnails.Remove(cacheOfUserThumbnails[0]);
            }

            return null;
        }

        public override void Fetch()
        {
            // A value of -1 means no row is waiting. It is reset to -1 on every exit below, so the
            // next request can start.
            if (fetchingForRowIndex == -1) return;

            string thumbnailPath = "";

            thumbnailPath = QueryForThumbnailPath(fetchingForRowIndex);
            if (thumbnailPath == "null" || thumbnailPath == string.Empty)
            {
                fetchingForRowIndex = -1;
                return;
            }

            LoadThumbnailIntoCache(fetchingForRowIndex, thumbnailPath);

            fetchingForRowIndex = -1;

            // Completion is only signalled when a picture was looked up and loaded; a row with no
            // picture returns before this.
            FetchComplete();
        }

        private string QueryForThumbnailPath(int rowIndex)
        {
            if (rowIndex >= this.Count) return "";

            string thumbnailPath = "";
            // The row is read under the same lock as the writes below and in
            // LoadThumbnailIntoCache, because the list may have been reloaded or updated while
            // this fetch ran.
            lock (this)
            {
                //Check the user list again to see if anyone query'd
                //the db and updated the users listing since we began.
                thumbnailPath = GetFieldAsString(rowIndex, "PictureFilename");
            }
            if (thumbnailPath == "null") return "";

            // An empty column means the row has not been looked up yet, so the main user picture
            // is queried by the user ID.
            if (thumbnailPath == string.Empty)
            {
                DataObject pictureData = new DataObject();

                try
                {
                    pictureData.AddParameter("@ParentID", GetFieldAsInt(rowIndex, "ID"));
                    pictureData.AddParameter("@Type", Picture.PictureTypes.User.ToString());

                    pictureData.Open("Picture_GetMainPictureByParentID");

                    thumbnailPath = "";

                    // Writes the found file name back, or the "null" marker when there is no
                    // picture or its name is empty, so the database is not queried again for this
                    // row.
                    lock (this)
                    {
                        if (pictureData.Count > 0)
                        {
                            thumbnailPath = pictureData.GetFieldAsString("NameOfFile");
                            if (thumbnailPath != string.Empty)
                                SetFieldValue(rowIndex, "PictureFilename", thumbnailPath);
                            else
                                SetFieldValue(rowIndex, "PictureFilename", "null");
                        }
                        else
                            SetFieldValue(rowIndex, "PictureFilename", "null");
                    }

                    return thumbnailPath;
                }
                finally
                {
                    pictureData.Dispose();
                }
            }
            else
                return thumbnailPath;
        }

        private void LoadThumbnailIntoCache(int rowIndex, string filename)
        {
            int ID = -1;

            lock (this)
            {
                ID = GetFieldAsInt(rowIndex, "ID");
                // The cache is checked again under the lock, because another fetch may already
                // have added this user's picture.
                if (cacheOfUserThumbnails.GetIndexByParentID(ID) == -1)
                {
                    Picture smallPicture = new Picture(filename);

                    smallPicture.SizeOfThumbnail = cacheOfUserThumbnails.SizeOfThumbs;
                    smallPicture.ParentID = GetFieldAsInt(rowIndex, "ID");

                    smallPicture.GetPicture(); //This operation can be slow

                    // A file that yields no thumbnail marks the row "null", so GetThubnailOfUser
                    // stops asking for it.
                    if (smallPicture.ThumbnailOfPicture != null)
                    {
                        cacheOfUserThumbnails.Add(smallPicture);
                        SetFieldValue(rowIndex, "PictureFilename", filename);
                    }
                    else
                        SetFieldValue(rowIndex, "PictureFilename", "null");
                }
            }
        }
    }

}
