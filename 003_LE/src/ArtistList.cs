/*
 * Loads the artists for one media type, filtered by two leading-letter patterns and sorted by last
 * name, and gives a list view their display names and thumbnails. Thumbnails load lazily:
 * GetThubnailOfArtist answers from a small cache keyed by artist ID, and on a miss it starts a
 * background fetch through the base class. That fetch finds the artist's main picture, caches it
 * and raises the completion event so the view can ask again. The computed PictureFilename column
 * records progress for each row and is read and written under a lock.
 */
using System;
using System.Data;
using System.Drawing;
using System.Reflection;
using System.Web;

namespace LE
{
	/// <summary>
	/// ArtistList provides filter-based access to information about artist
	/// related to literary work
	/// </summary>
	public class ArtistList : AsyncDataObject
	{
		//
		// VARS
		//

		private Media typeOfMedia;
		/// <summary>
		/// Leading-letter patterns for the name filter; Open and Refresh append % to each.
		/// </summary>
		private string firstAlphaGroup;
		private string secondAlphaGroup;
		/// <summary>
		/// Small thumbnails of artist pictures, found by the artist ID stored as each picture's
		/// ParentID.
		/// </summary>
		private PictureList cacheOfArtistThumbnails;
	
		//
		// PROPERTIES
		//

		public Media Media
		{
			get { return this.typeOfMedia; }
			set { this.typeOfMedia = value; }
		}
		public string FirstAlphaGroup
		{
			get { return this.firstAlphaGroup; }
			set { this.firstAlphaGroup = value; }
		}
		public string SecondAlphaGroup
		{
			get { return this.secondAlphaGroup; }
			set { this.secondAlphaGroup = value; }
		}

		//
		// METHHODS
		//

		#region CONSTRUCTION and DESTRUCTION
		
		//------------------------------------------------------------------------------
		public ArtistList(Media media)
			:base()
		{
			if (media == null)
				throw Log.ArgumentNullException(
					GetType()
					, MethodBase.GetCurrentMethod()
					, "media");

			// By default the first filter is the all-groups constant and the second is empty, so
			// the second pattern is just %.
			this.FirstAlphaGroup = LE.Constants.ALPHAGROUP_ALL;
			this.SecondAlphaGroup = "";
			this.typeOfMedia = media;
			this.SortField = "LastName";
			this.cacheOfArtistThumbnails = new PictureList();
			this.cacheOfArtistThumbnails.Initialize(
				-1
				, Picture.PictureTypes.User
				, Picture.ThumbnailSizes.Small);

			Open();
		}
		//------------------------------------------------------------------------------
		protected override void Dispose(bool isDisposing)
		{
			if (disposed == true) return;

			disposed = true;

			if (isDisposing == true)
			{
				if (this.cacheOfArtistThumbnails != null)
					this.cacheOfArtistThumbnails.Dispose();
			}

			base.Dispose(isDisposing);
		}
		#endregion CONSTRUCTION and DESTRUCTION
		
		#region OVERRIDE DATAOBJECT METHODS
		//------------------------------------------------------------------------------
		public override bool Open()
		{
			// Each group gets a trailing %; for example, FirstAlphaGroup B gives the pattern B%.
			AddParameter("@AlphaFilter1", this.FirstAlphaGroup + "%");
			AddParameter("@AlphaFilter2", this.SecondAlphaGroup + "%");
			AddParameter("@MediaTypeID", this.typeOfMedia.ID);
			// After loading, two computed columns are added. PictureFilename is empty until looked
			// up, then holds a filename or the text null for an artist with no usable picture.
			// FullName is filled on demand by GetFullName.
			Open("Artist_List", this.SortField);

			// this is a calculated field that must be added/created at this point
			AddColumn("PictureFilename", typeof(string));
			AddColumn("FullName", typeof(string));

			return true;
		}
		//------------------------------------------------------------------------------
		public override bool Refresh()
		{
			// The old parameters are cleared so the filters, which may have changed since Open,
			// are not added twice.
			Parameters.Clear();

			AddParameter("@AlphaFilter1", this.FirstAlphaGroup + "%");
			AddParameter("@AlphaFilter2", this.SecondAlphaGroup + "%");
			AddParameter("@MediaTypeID", this.typeOfMedia.ID);

			return base.Refresh();
		}
		//------------------------------------------------------------------------------
		public bool Remove(int ID)
		{
			// Returns Artist.Remove's answer, which is false while the artist still has links or
			// reviews.
			using(Artist artist = new Artist(ID))
			{
				return artist.Remove();
			}
		}
		#endregion OVERRIDE DATAOBJECT METHODS

		#region STATIC METHODS
		//------------------------------------------------------------------------------
		static public System.Windows.Forms.AutoCompleteStringCollection 
			GetListOfArtistsByName(string artistName)
		{
			// Blank input throws; otherwise runs of spaces are collapsed before the search.
			if (artistName == string.Empty)
				throw Log.ArgumentNullException(null, null, "artistName");

			// remove any multiple spaces from the string...
			artistName = LE.Helper.TrimWhiteSpace(artistName);

			DataObject data = new DataObject();
			try
			{
				// The busy indicator is switched on inside try, so the finally block always
				// switches it off and disposes the query, even if the search throws.
				UI.ShowBusy(true);

				data.AddParameter("@LastName", artistName);
				data.Open("Artist_SearchByName", "LastName");

				string name = "";
				System.Windows.Forms.AutoCompleteStringCollection matchList =
					new System.Windows.Forms.AutoCompleteStringCollection();

				for(int li=0; li < data.Count; li++)
				{

					name = LE.Helper.GetFullNameForDisplay(
						data.GetFieldAsString(li, "LastName")
						, data.GetFieldAsString(li, "FirstName"));

					matchList.Add(name);
				}

				return matchList;
			}
			finally
			{
				data.Dispose();
				UI.ShowBusy(false);
			}
		}
		#endregion STATIC METHODS

		public string GetFullName(int rowIndex)
		{
			if (rowIndex >= this.Count)
				return "";

			// FullName is computed once per row and stored back, so later calls return the stored
			// value.
			string fullName = GetFieldAsString(rowIndex, "FullName");

			if (fullName != string.Empty)
				return fullName;

			fullName = Helper.GetFullName(
				GetFieldAsString(rowIndex, "LastName")
				, GetFieldAsString(rowIndex, "FirstName"));

			SetFieldValue(rowIndex, "FullName", fullName);

			return fullName;
		}
		//------------------------------------------------------------------------------
		public int GetCountOfItemsByArtistID(int artistID)
		{
			// Any count that is not positive is returned as 0.
			int totalCount = 0;
			using(LE.DataObject data = new DataObject())
			{
				data.AddParameter("@ArtistID", artistID, ParameterDirection.Input);
				data.AddParameter("@TotalCount", -1, ParameterDirection.Output);
				data.Open("ArtistLink_GetCountByArtist", ref totalCount);

				if (totalCount > 0)
					return totalCount;
			}

			return 0;
		}
		//------------------------------------------------------------------------------
		public Image GetThubnailOfArtist(int rowIndex)
		{
			if (rowIndex >= this.Count)
				return null;

			string filenameOfLinkedPicture = GetFieldAsString(rowIndex, "PictureFilename");
			// Rows already found to have no picture return null at once, with no new fetch.
			if (filenameOfLinkedPicture == "null")
				return null;

			int indexOfThumbnail = this.cacheOfArtistThumbnails.GetIndexByParentID(
				GetFieldAsInt(rowIndex,"ID"));

			// A cache hit returns the stored picture. On a miss, null is returned now and the
			// picture becomes available after the completion event.
			if (indexOfThumbnail != -1)
				return this.cacheOfArtistThumbnails[indexOfThumbnail].GetPicture();

			// While another row is being fetched, this request is dropped and the caller must ask
			// again later.
			if (IsBusyFetching == true)
				return null;

			// otherwise, go out and fetch...
			DoAsyncFetch(rowIndex);

			// remove old items from cache if it's getting too big...
			lock(this)
			{
				if (this.cacheOfArtistThumbnails.Count > Constants.VALUE_MAXCACHE)
					this.cacheOfArtistThumbnails.Remove(
						this.cacheOfArtistThumbnails[0]);
			}

			return null;
		}
		//------------------------------------------------------------------------------
		public override void Fetch()
		{
			if (fetchingForRowIndex == -1)
				return;

			string filenameOfLinkedPicture = "";

			filenameOfLinkedPicture = QueryForThumbnailPath(fetchingForRowIndex);

			if (filenameOfLinkedPicture == "null" || filenameOfLinkedPicture == string.Empty)
			{
				fetchingForRowIndex = -1;
			}
			else
			{
				LoadThumbnailIntoCache(fetchingForRowIndex, filenameOfLinkedPicture);

				// The busy mark is cleared before the event is raised, so a handler can start the
				// next fetch straight away.
				fetchingForRowIndex = -1;

				FetchComplete();
			}
		}
		//------------------------------------------------------------------------------
		private string QueryForThumbnailPath(int rowIndex)
		{
			// Returns the known filename, or queries the artist's main picture when the column is
			// still empty and records what it finds; otherwise the result is an empty string.
			if (rowIndex > this.Count)
				return "";

			string filenameOfLinkedPicture = "";

			lock(this)
			{
				filenameOfLinkedPicture = GetFieldAsString(rowIndex, "PictureFilename");
			}

			// FIRST, check to see if "null" is the PictureFilename. We use
			// "null" as a "found-nothing" indicator so we don't have to 
			// retry each subsequent time a fetch is needed. If not,
			// look for the main picture for this artist

			if (filenameOfLinkedPicture == "null")
				return "";
			else
			{
				if (filenameOfLinkedPicture == string.Empty)
				{
					using(LE.DataObject data = new DataObject())
					{
						// Get the main picture and add to cache...
						data.AddParameter("@ParentID", GetFieldAsInt(rowIndex, "ID"));
						data.AddParameter("@Type", 
							Picture.PictureTypes.Artist.ToString());
						data.Open("Picture_GetMainPictureByParentID");

						filenameOfLinkedPicture = "";
						// The table is only touched under the lock, since the UI thread may read
						// the same rows at the same time.
						lock(this)
						{
							if (data.Count > 0)
							{
								filenameOfLinkedPicture = data.GetFieldAsString("NameOfFile");

								if (filenameOfLinkedPicture != string.Empty)
									SetFieldValue(
										rowIndex, 
										"PictureFilename", 
										filenameOfLinkedPicture);
								else
									SetFieldValue(rowIndex, "PictureFilename", "null");
							}
							else
								SetFieldValue(rowIndex, "PictureFilename", "null");
						}
						
						return filenameOfLinkedPicture;
					}
				}
				else
					return filenameOfLinkedPicture;
			}
		}
		//------------------------------------------------------------------------------
		void LoadThumbnailIntoCache(int rowIndex, string filename)
		{
			int ID = -1;
			lock(this)
			{
				// The cache is checked again under the lock, so a picture already added for this
				// artist is not loaded twice.
				ID = GetFieldAsInt(rowIndex,"ID");

				if (this.cacheOfArtistThumbnails.GetIndexByParentID(ID) == -1)
				{
					Picture pict = new Picture(filename);
					pict.SizeOfThumbnail = this.cacheOfArtistThumbnails.SizeOfThumbs;
					pict.ParentID = GetFieldAsInt(rowIndex, "ID");
					pict.GetPicture();
			
					// A picture whose thumbnail could not be produced marks the row null, so it is
					// not retried.
					if (pict.ThumbnailOfPicture != null)
					{
						this.cacheOfArtistThumbnails.Add(pict);

						SetFieldValue(rowIndex, "PictureFilename", filename);
					}
					else
						SetFieldValue(rowIndex, "PictureFilename", "null");
				}
			}

		}
	}
}
