/*
 * Keeps Picture objects of one kind (artist, character, collection, collection item, user) in a
 * list. Initialize with a parent ID loads that parent's pictures through Picture_ListByParentID;
 * with -1 the list starts empty and serves as a thumbnail cache that the list views fill through
 * Add(Picture) and look up by parent with GetIndexByParentID. The four-argument Add stores a new
 * picture of the list's parent through Picture_Add, and GetMainPicture loads a parent's main
 * picture. Disposing the list disposes its pictures.
 */
using System;
using System.Collections;
using System.Data;

namespace LE
{
	/// <summary>
	/// A list of pictures.
	/// </summary>
	public class PictureList : CollectionBase, IDisposable
	{
		#region Variables

		private int parentID;
		private Picture.PictureTypes pictureType;
		private Picture.ThumbnailSizes sizeOfThumbs;
		private bool disposed = false;

		#endregion

		#region Properties

		public Picture.PictureTypes PictureType
		{
			get { return pictureType; }
		}

		public Picture.ThumbnailSizes SizeOfThumbs
		{
			get { return sizeOfThumbs; }
		}

		public Picture this[int index]
		{
			get { return (Picture)List[index]; }
		}

		#endregion

		#region Constructors

		public PictureList()
		{
			parentID = -1;
			pictureType = Picture.PictureTypes.CollectionItem;
			sizeOfThumbs = Picture.ThumbnailSizes.Large;
		}

		/// <summary>
		/// Loads the pictures of the parent.
		/// </summary>
		public PictureList(int parentID, Picture.PictureTypes pictureType)
		{
			Initialize(parentID, pictureType, Picture.ThumbnailSizes.Large);
		}

		public void Dispose()
		{
			if (disposed)
				return;
			foreach (Picture picture in List)
				picture.Dispose();
			List.Clear();
			disposed = true;
			GC.SuppressFinalize(this);
		}

		#endregion

		#region Methods

		/// <summary>
		/// Empties the list and sets its parent, kind and thumbnail size. For a parent other than -1
		/// the parent's pictures are loaded.
		/// </summary>
		public void Initialize(int parentID, Picture.PictureTypes pictureType, Picture.ThumbnailSizes sizeOfThumbs)
		{
			foreach (Picture picture in List)
				picture.Dispose();
			List.Clear();

			this.parentID = parentID;
			this.pictureType = pictureType;
			this.sizeOfThumbs = sizeOfThumbs;

			if (parentID == -1)
				return;

			using (DataObject data = new DataObject())
			{
				data.AddParameter("@ParentID", parentID);
				data.AddParameter("@Type", pictureType.ToString());
				data.Open("Picture_ListByParentID");

				for (int i = 0; i < data.Count; i++)
				{
					Picture picture = new Picture(data.GetFieldAsInt(i, "ID"));
					picture.SizeOfThumbnail = sizeOfThumbs;
					List.Add(picture);
				}
			}
		}

		/// <summary>
		/// Adds a picture that is already loaded, such as a thumbnail for the cache.
		/// </summary>
		public int Add(Picture picture)
		{
			return List.Add(picture);
		}

		/// <summary>
		/// Stores a new picture of the list's parent, whose file is in the media folder, and adds it
		/// to the list. Returns false when the picture could not be stored.
		/// </summary>
		public bool Add(Picture.PictureTypes type, string description, string nameOfFile, bool isMainPicture)
		{
			Picture picture = new Picture(nameOfFile);
			picture.SizeOfThumbnail = sizeOfThumbs;
			picture.GetPicture();

			int ID = -1;
			using (DataObject data = new DataObject())
			{
				data.AddParameter("@ParentID", parentID);
				data.AddParameter("@Type", type.ToString());
				data.AddParameter("@Description", description);
				data.AddParameter("@NameOfFile", nameOfFile);
				data.AddParameter("@IsMainPicture", isMainPicture);
				data.AddParameter("@Orientation", picture.GetOrdinalFromOrientation(picture.GetOrientationOfPicture()));
				data.AddParameter("@ID", -1, ParameterDirection.Output);
				data.Open("Picture_Add", ref ID);
			}

			if (ID < 1)
			{
				picture.Dispose();
				return false;
			}

			picture.ID = ID;
			picture.ParentID = parentID;
			picture.Type = type.ToString();
			picture.Description = description;
			picture.IsMainPicture = isMainPicture;
			List.Add(picture);
			return true;
		}

		public void Remove(Picture picture)
		{
			List.Remove(picture);
		}

		/// <summary>
		/// The index of the first picture of the parent, or -1.
		/// </summary>
		public int GetIndexByParentID(int parentID)
		{
			for (int i = 0; i < List.Count; i++)
			{
				if (((Picture)List[i]).ParentID == parentID)
					return i;
			}
			return -1;
		}

		/// <summary>
		/// Loads the main picture of the parent, or returns null when it has none. The caller
		/// disposes it.
		/// </summary>
		public Picture GetMainPicture(int parentID, Picture.PictureTypes pictureType)
		{
			using (DataObject data = new DataObject())
			{
				data.AddParameter("@ParentID", parentID);
				data.AddParameter("@Type", pictureType.ToString());
				data.Open("Picture_GetMainPictureByParentID");

				if (data.Count < 1)
					return null;
				return new Picture(data.GetFieldAsInt("ID"));
			}
		}

		#endregion
	}
}
