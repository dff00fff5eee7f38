/*
 * Stores one usage entry (a viewing, reading or listening record) for a collection item and
 * handles adding, loading, checking, saving and removing it through stored procedures. Both
 * constructors end by calling Open, which loads the row for IDOfUsage into this object's own data
 * set. Save and Remove do not use that data set; each builds a separate DataObject for its stored
 * procedure and disposes it afterwards. The static helper returns the latest usage date for an
 * item without creating an entry. The constants hold the prompts and form headings used for each
 * media kind.
 */
using System.Data;

namespace LE
{
	/// <summary>
	/// Summary description for UsageHistory.
	/// </summary>
	public class UsageHistory: DataObject
	{
		#region Constants
		public const string QUERY_REMOVEUSAGEITEM = "Would you like to remove this item?";
		public const string ERROR_CANTDELETEUSAGEITEM = "This item cannot be removed because it is associated with entries in your database.";
		
		public const string FORMHEADER_PRINTITEM = "Reading History.";
		public const string HEADER_PRINTITEM = "Manage the details of each time the item has been read.";
		
		public const string FORMHEADER_MUSICITEM = "Listening History.";
		public const string HEADER_MUSICITEM = "Manage the details of each time the item has been listened to.";

		public const string FORMHEADER_MOVIEITEM = "Viewing History.";
		public const string HEADER_MOVIEITEM = "Manage the details of each time the item has been viewed.";
		#endregion

		#region singular
		private int IDOfUsage;
		public int ID { get { return IDOfUsage; } }
		#endregion

		#region constructor/destructor
		/// <summary>
		/// Placeholder comment that New stores on every inserted row, so a new entry starts with
		/// this text rather than an empty comment.
		/// </summary>
		private string TEXT_NEWUSAGE = "New comment...";

		public UsageHistory(int ID)
		{
			NewlyCreated = false;
			IDOfUsage = ID;
			Open();
		}

		/// <summary>
		/// Inserts a new row for the collection item through New and then loads it by the returned
		/// ID; NewlyCreated is true here and false in the other constructor.
		/// </summary>
		public UsageHistory(int ID, int collectionItemID)
		{
			NewlyCreated = true;
			IDOfUsage = New(collectionItemID);
			Open();
		}
		#endregion

		#region data manipulation functions
		public override bool Open()
		{
			AddParameter("@ID", IDOfUsage);
			return Open("CollectionItemUsage_GetByID");
		}

		/// <summary>
		/// validates the data in the data set.
		/// </summary>
		/// <param name="errorList">list of strings describing the validation error</param>
		/// <returns>true if all the data is valid</returns>
		public override bool Validate(ref StringList errorList)
		{
			errorList.Clear(); 
			bool isDataValid = true;
			// The date is held as a number, so a blank value or any value below 1 is rejected; for
			// example, 0 fails this check.
			if(GetFieldAsString("Date") == string.Empty || GetFieldAsInt("Date") < 1)
			{
				errorList.Add("Date: Field cannot be blank.");
				isDataValid = false;
			}

			isValidated = isDataValid;
			return isDataValid;
		}

		/// <summary>
		/// save the usage entry to the database
		/// </summary>
		/// <param name="errorList">list of strings describing the error</param>
		/// <returns>true if the entry was updated</returns>
		public override bool Save(ref StringList errorList)
		{
			// Nothing is written unless Validate passes; the messages it collected are left in
			// errorList for the caller.
			if(!Validate(ref errorList)) return false;
			DataObject updateStoredProcedure = new DataObject();
			try
			{
				updateStoredProcedure.AddParameter("@ID", IDOfUsage);
				updateStoredProcedure.AddParameter("@Date", GetField("Date"));
				updateStoredProcedure.AddParameter("@Comment", GetField("Comment"));
				updateStoredProcedure.AddParameter("@Rating", GetField("Rating"));
		
				return updateStoredProcedure.Execute("CollectionItemUsage_UpdateByID");
			}
			finally
			{
				updateStoredProcedure.Dispose();
			}
		}

		/// <summary>
		/// add a usage entry for a collection item to the database
		/// </summary>
		/// <param name="collectionItemID">ID of the collection item</param>
		/// <returns>the ID of the new entry</returns>
		public int New(int collectionItemID)
		{
			DataObject updateStoredProcedure = new DataObject();
			try
			{
				updateStoredProcedure.AddParameter("@CollectionItemID", collectionItemID);
				updateStoredProcedure.AddParameter("@Comment", TEXT_NEWUSAGE);
		
				// The new row's ID comes back through this output parameter, and newID starts at
				// -1, so -1 is returned if the call leaves it unset.
				updateStoredProcedure.AddParameter("@ID", -1, ParameterDirection.Output);
				
				int newID = -1;
				updateStoredProcedure.Open("CollectionItemUsage_Add", ref newID);
				return newID;
			}
			finally
			{
				updateStoredProcedure.Dispose();
			}
		}

		/// <summary>
		/// remove an entry.
		/// </summary>
		/// <returns>true if the entry was removed</returns>
		public override bool Remove()
		{
			DataObject updateStoredProcedure = new DataObject();
			try
			{
				updateStoredProcedure.AddParameter("@ID", IDOfUsage);

				return updateStoredProcedure.Execute("CollectionItemUsage_RemoveByID");
			}
			finally
			{
				updateStoredProcedure.Dispose();
			}
		}
		#endregion

		#region static functions
		public static int GetMostRecentDateForCollectionItem(int collectionItemID)
		{
			using(DataObject lastUsageStoredProcedure = new DataObject())
			{
				lastUsageStoredProcedure.AddParameter("@ID", collectionItemID);
				int max = -1;
				if(lastUsageStoredProcedure.Open("CollectionItemUsage_GetLastByCollectionItemID"))
				{
					// A missing result or a LastDate of zero or less both give -1; for example, 0
					// is returned as -1 and a positive date is returned unchanged.
					max = lastUsageStoredProcedure.GetFieldAsInt("LastDate");
					if(max > 0) return max;
					return -1;
				}
				else return -1;
			}
		}
		#endregion
	}
}
