/*
 * The one door to the program's settings. Global is the catalogue-wide AppSetting row in the
 * database, User the current user's UserSetting file with its suggestion lists, and Database the
 * connection read from the program's connection file. Each part is loaded on first use, so the
 * user settings can be read at start-up before the database connection has been checked.
 * GlobalMediaType is the media type the collection view shows, and IsDirty records that data has
 * been written since start-up. Save writes the global settings, once loaded, to the database and
 * the user settings back to their files.
 */
using System;

namespace LE
{
	/// <summary>
	/// Static access to the settings.
	/// </summary>
	public class Setting
	{
		#region Variables

		private static AppSetting global;
		private static UserSetting user;
		private static DatabaseConfig database;
		private static Media globalMediaType;
		private static bool isDirty;

		#endregion

		#region Properties

		public static AppSetting Global
		{
			get
			{
				if (global == null)
					global = new AppSetting();
				return global;
			}
		}

		public static UserSetting User
		{
			get
			{
				if (user == null)
				{
					user = new UserSetting();
					user.LoadSuggestionLists();
				}
				return user;
			}
		}

		public static DatabaseConfig Database
		{
			get
			{
				if (database == null)
				{
					database = new DatabaseConfig();
					database.Open();
				}
				return database;
			}
		}

		/// <summary>
		/// ALL until the collection view or the welcome form sets a type.
		/// </summary>
		public static Media GlobalMediaType
		{
			get
			{
				if (globalMediaType == null)
					globalMediaType = new Media(Media.MediaTypes.ALL);
				return globalMediaType;
			}
			set { globalMediaType = value; }
		}

		public static bool IsDirty
		{
			get { return isDirty; }
			set { isDirty = value; }
		}

		#endregion

		#region Methods

		/// <summary>
		/// Writes the global settings, when they have been loaded, and the user settings and
		/// suggestion lists to their files.
		/// </summary>
		public static bool Save()
		{
			bool saved = global == null || global.Save();
			return User.Save() && saved;
		}

		#endregion
	}
}
