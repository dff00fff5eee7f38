/*
 * Represents one lock row and the static helpers that query locks by type and object. The full
 * constructor calls New at once, which runs Lock_Add and keeps the ID it produces. The ID-only
 * constructor touches nothing and exists so Remove can run Lock_RemoveByID. Lock types travel to
 * the database as their upper-cased enum names.
 */
using System;

namespace LE
{
	public class Lock : DataObject
	{
		#region Constants

		public const string QUERY_REMOVELOCK = "Would you like to remove this lock?";

		public const string ERROR_CANTDELETELOCK = "Unable to remove the selected lock.";
		public const string ERROR_QUERYITEMLOCKED = "This item cannot be edited because it is locked by another user.\r\n\r\nWould you like to view the lock for this item?";
		public const string ERROR_CANNOTVIEWLOCK = "This item cannot be opened because it is locked by another user.\r\nIf necessary, consult an administrator for the software to clear the lock.";

		#endregion

		#region DataFields - Private

		private int IDOfLock;
		public int ID { get { return IDOfLock; } }
				
		#endregion

		#region Constructor & Destructor

		public Lock(LockTypes lockType, int userID, int objectID, System.DateTime dateStamp)
		{
			New(lockType, userID, objectID, dateStamp);
		}

		/// <summary>
		/// Loads nothing from the database; use it only to call Remove on an existing lock ID.
		/// </summary>
		public Lock(int ID)
		{
			IDOfLock = ID;
		}

		#endregion

		#region Public
		
		public int New(LockTypes lockType, int userID, int objectID, System.DateTime dateStamp)
		{
			DataObject dataObject = new DataObject();

			try
			{
				dataObject.AddParameter("@Type", GetLockTypeAsString(lockType));
				dataObject.AddParameter("@UserID", userID);
				dataObject.AddParameter("@ObjectID", objectID);
				dataObject.AddParameter("@DateStamp", dateStamp);
				dataObject.AddParameter("@ID", -1, System.Data.ParameterDirection.Output);
		    
				// IDOfLock is passed by reference so Open can write the new ID into it over the -1
				// given to @ID; New returns whatever it holds afterwards.
				dataObject.Open("Lock_Add", ref IDOfLock);

				return IDOfLock;
			}
			finally
			{
				dataObject.Dispose();
			}
		}

		#region Overridden Methods

		public override bool Remove()
		{
			DataObject dataObject = new DataObject();
            
			try
			{
				dataObject.AddParameter("@ID", IDOfLock);
    
				return dataObject.Execute("Lock_RemoveByID");
			}
			finally
			{
				dataObject.Dispose();
			}
		}

		#endregion

		#endregion

		#region Public Static

		public static string GetLockTypeAsString(LockTypes lockType)
		{
			return lockType.ToString().ToUpper();
		}

		/// <summary>
		/// Matches case-insensitively by upper-casing both sides, so "artist" and "ARTIST" both
		/// give Artist; any other string gives None.
		/// </summary>
		public static LockTypes GetLockTypeFromString(string lockType)
		{
			if (lockType.ToUpper() == LockTypes.CollectionItem.ToString().ToUpper())
				return LockTypes.CollectionItem;
			else if (lockType.ToUpper() == LockTypes.Character.ToString().ToUpper())
				return LockTypes.Character;
			else if (lockType.ToUpper() == LockTypes.Artist.ToString().ToUpper())
				return LockTypes.Artist;
			else if (lockType.ToUpper() == LockTypes.User.ToString().ToUpper())
				return LockTypes.User;
			else
				return LockTypes.None;
		}

		public static bool DoesLockExistForItem(LockTypes lockType, int objectID)
		{
			DataObject dataObject = new DataObject();

			try
			{
				dataObject.AddParameter("@Type", GetLockTypeAsString(lockType));
				dataObject.AddParameter("@ObjectID", objectID);
				dataObject.AddParameter("@Result", false, System.Data.ParameterDirection.Output);
		    
				bool result = false;
		    
				// The @Result output reaches result only when Open reports success; a failed Open
				// counts as no lock.
				if (dataObject.Open("Lock_DoesExistForItem", ref result))
					return result;
				else
					return false;
			}
			finally
			{
				dataObject.Dispose();
			}
		}

		public static Lock AddLock(LockTypes type, int itemID)
		{
			// The lock carries the ID field of Security.User and a local-time stamp, and the
			// constructor writes it to the database immediately.
			return new Lock(type, Security.User.GetFieldAsInt("ID"), itemID, System.DateTime.Now);
		}

		#endregion

		#region Types

		/// <summary>
		/// Members are stored as upper-cased names, so renaming one changes the stored text and
		/// stops GetLockTypeFromString and LockList.GetObjectName from matching existing rows.
		/// </summary>
		public enum LockTypes
		{
			Artist,
			Character,
			CollectionItem,
			None,
			User
		}

		#endregion
	}
}
