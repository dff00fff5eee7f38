/*
 * Loads one user's saved filters from the database and deletes saved filters by key. The
 * constructor stores the user ID and calls Open at once. Refresh rebinds the same @UserID before
 * reloading through the base class.
 */
namespace LE
{
	/// <summary>
	/// Summary description for EditorFilterList.
	/// </summary>
	public class UserFilterList : DataObject
	{

		// ******************************************************************************
		// DATA DECLARATION
		// ******************************************************************************
		public const string ERROR_CANTDELETEFILTER		= "This item cannot be removed because it is associated with entries in your database.";
		public const string QUERY_REMOVEFILTER			= "Would you like to remove this filter?";
		public const string ERROR_CANTDELETEACTIVEFILTER= "The active filter cannot be removed.\r\nClear the active filter and then try again.";

		private int		IDOfUser;
		/// <summary>
		/// Changing UserID does not reload the list. The new value is used on the next Open or
		/// Refresh.
		/// </summary>
		public  int		UserID
		{
			get {
				return IDOfUser;
			}
			set {
				IDOfUser	= value;
			}
		}

		/// <summary>
		/// Constructor
		/// </summary>
		public UserFilterList(int userID)
		{
			IDOfUser			= userID;
			Open();
		}

		public override bool Open()
		{
			AddParameter("@UserID",IDOfUser);

			Open("Filter_ListByUserID","Name");

			return(true);
		}

		public override bool Refresh()
		{
			// Parameters are cleared first so that exactly one @UserID, the current one, is passed
			// to the reload.
			ClearParameters();
			AddParameter("@UserID",IDOfUser);

			return(base.Refresh());
		}

		/// <summary>
		/// Remove a filter from a database
		/// </summary>
		/// <param name="ID"></param>
		public bool	Remove(int ID)
		{
			// The delete runs on its own DataObject, leaving this list's parameters and loaded
			// rows untouched. Call Refresh to see the removal.
			using(DataObject deleteQuery = new DataObject())
			{
				deleteQuery.AddParameter("@ID",ID);
				deleteQuery.Execute("Filter_RemoveByID");
			}
			return(true);
		}
	}
}
