/*
 * Loads the loans of one collection item for one user through a stored procedure, sorted with the
 * newest StartDate first, and removes single loans through Loan objects. The constructor opens the
 * list immediately, so the three fields must be set first. Changing a property only affects the
 * next Refresh, which rebuilds the parameters from the current field values.
 */
namespace LE
{
	public class CollectionItemLoanList : DataObject
	{
		private int IDOfCollectionItem;
		private int IDOfUser;
		private bool showAllLoans;

		#region Class Methods
		public CollectionItemLoanList(int collectionItemID, int userID, bool showAllLoans)
		{
			this.IDOfCollectionItem = collectionItemID;
			this.IDOfUser = userID;
			this.showAllLoans = showAllLoans;
			Open();
		}
		#endregion

		#region Properties
		public int CollectionItemID
		{
			get{ return IDOfCollectionItem; }
			set{ IDOfCollectionItem = value; }
		}

		public int UserID
		{
			get{ return IDOfUser; }
			set{ IDOfUser = value; }
		}

		public bool ShowAllLoans
		{
			get{ return showAllLoans; }
			set{ showAllLoans = value; }
		}
		#endregion

		#region Supporting Members

		public override bool Open()
		{
			this.AddParameter("@CollectionItemID", this.IDOfCollectionItem);
			this.AddParameter("@UserID", this.IDOfUser);
			this.AddParameter("@ShowAll", this.showAllLoans);
			
			this.Open("CollectionItemLoan_ListByCollectionItemID", "StartDate DESC");

			return true;
		}

		public override bool Refresh()
		{
			// Clearing first stops earlier parameters from being added twice when the query runs
			// again.
			this.ClearParameters();
			this.AddParameter("@CollectionItemID", this.IDOfCollectionItem);
			this.AddParameter("@UserID", this.IDOfUser);
			this.AddParameter("@ShowAll", this.showAllLoans);
			
			base.Refresh();
			return true;
		}

		public bool Remove(int ID, ref StringList errorList)
		{
			// The using block disposes the Loan even when Remove throws; errors come back in
			// errorList.
			using(Loan item = new Loan(ID))
			{
				return item.Remove(ref errorList);
			}
		}
		#endregion
	}
}
