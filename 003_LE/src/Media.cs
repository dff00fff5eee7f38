/*
 * A media type of the catalogue: ALL, PRINT, MUSIC or MOVIE, as the rows of the Media table hold
 * them (ALL is 1, PRINT 2, MUSIC 3 and MOVIE 4). A Media is made from its system name or its ID
 * and loads the row through Media_GetByName or Media_GetByID. Name is the system name that the
 * code compares with the MediaTypes constants, and CustomName the caption shown to the user. When
 * no row matches, ID stays -1 and the names keep what the constructor was given.
 */
using System;

namespace LE
{
	/// <summary>
	/// A media type.
	/// </summary>
	public class Media
	{
		/// <summary>
		/// The system names of the media types.
		/// </summary>
		public class MediaTypes
		{
			public const string ALL = "ALL";
			public const string PRINT = "PRINT";
			public const string MUSIC = "MUSIC";
			public const string MOVIE = "MOVIE";
		}

		#region Variables

		private int IDOfMedia;
		private string name;
		private string customName;

		#endregion

		#region Properties

		public int ID
		{
			get { return IDOfMedia; }
		}

		public string Name
		{
			get { return name; }
		}

		public string CustomName
		{
			get { return customName; }
		}

		#endregion

		#region Constructors

		/// <summary>
		/// Loads the media type with the given system name, such as "ALL" or "MUSIC".
		/// </summary>
		public Media(string nameOfMedia)
		{
			if (nameOfMedia == null)
				throw Log.ArgumentNullException(GetType(), System.Reflection.MethodBase.GetCurrentMethod(), "nameOfMedia");

			IDOfMedia = -1;
			name = nameOfMedia.ToUpper();
			customName = nameOfMedia;

			using (DataObject data = new DataObject())
			{
				data.AddParameter("@Name", name);
				data.Open("Media_GetByName");
				Read(data, 0);
			}
		}

		/// <summary>
		/// Loads the media type with the given ID.
		/// </summary>
		public Media(int ID)
		{
			IDOfMedia = -1;
			name = string.Empty;
			customName = string.Empty;

			using (DataObject data = new DataObject())
			{
				data.AddParameter("@ID", ID);
				data.Open("Media_GetByID");
				Read(data, 0);
			}
		}

		/// <summary>
		/// Takes the media type from one row of a list that MediaList has loaded.
		/// </summary>
		internal Media(DataObject list, int rowIndex)
		{
			Read(list, rowIndex);
		}

		#endregion

		private void Read(DataObject data, int rowIndex)
		{
			if (data.Count <= rowIndex)
				return;

			IDOfMedia = data.GetFieldAsInt(rowIndex, "ID");
			name = data.GetFieldAsString(rowIndex, "Name");
			customName = data.GetFieldAsString(rowIndex, "CustomName");
		}

		public override string ToString()
		{
			return customName;
		}
	}
}
