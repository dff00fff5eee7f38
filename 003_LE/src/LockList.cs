/*
 * Loads all locks through the Lock_List procedure as soon as it is constructed, and supplies
 * display names and removal for those rows. Removal goes through a Lock built from the ID alone,
 * so no extra load happens.
 */
using System;
using System.Data.SqlClient;

namespace LE
{
	public class LockList : DataObject
	{
		#region Constructor & Destructor
		
		public LockList()
		{
			Open();
		}
		
		#endregion
	
		#region Public

		#region Overridden Methods

		public override bool Open()
		{
			return Open("Lock_List", "LoginName");
		}

		public override bool Refresh()
		{
			return base.Refresh ();
		}

		#endregion
	
		public string GetObjectName(string lockType, int objectID)
		{
			string name = string.Empty;
				
			// Only collection items and users get a name; artist, character and any other type
			// return an empty string.
			if (lockType.ToUpper() == Lock.LockTypes.CollectionItem.ToString().ToUpper())
				name = CollectionItem.GetTitle(objectID);
				
			if (lockType.ToUpper() == Lock.LockTypes.User.ToString().ToUpper())
			{
				User user = null;
				
				try { user = new User(objectID); name = user.FullName; }
				finally { if (user != null) user.Dispose(); }
			}
				
			return name;
		}

		public bool Remove(int ID)
		{
			Lock dataLock  = new Lock(ID);
			return dataLock.Remove();
		}
		
		#endregion

		#region Types
		
		private enum Edition
		{
			Trial,
			Personal,
			Home,
			Professional,
			Community
		}

		#endregion
	}
}
