/*
 * Loads all transactions for one user through Charge_ListByUserID, newest StartDate first, with
 * the list-all and show-settled flags sent as procedure parameters. Refresh rebuilds the same
 * parameters before reloading, so a change to ShowSettledTransactions takes effect only on the
 * next Refresh. Remove dispatches by transaction type to Charge or Payment, and CalculateBalance
 * reads the balance from the database.
 */
using System.Data;

namespace LE
{
	/// <summary>
	/// Summary description for ChargeList.
	/// </summary>
	public class ChargeList: DataObject
	{
		// VARIABLES: They store the user whose transactions are listed and the list options
		private int IDOfParentUser;
		private bool listAllTransactions;
		private bool showSettledTransactions;

		#region Accessors

		public int UserID
		{
			get {return IDOfParentUser;}
		}

		public bool ShowSettledTransactions
		{
			get { return showSettledTransactions; }
			// Setting this does not reload the list, so call Refresh afterwards.
			set { showSettledTransactions = value; }
		}

		#endregion

		#region Constructors/Destructors

		public ChargeList(int userID, bool listAllTransactions, bool showSettledTransactions)
		{
			IDOfParentUser = userID;
			this.listAllTransactions = listAllTransactions;
			this.showSettledTransactions = showSettledTransactions;
			Open();
		}

		#endregion

		#region Functions
	
		// PUBLIC FUNCTION: bool Open()
		// This function opens the charge list
		public override bool Open()
		{
			AddParameter("@UserID", IDOfParentUser);
			AddParameter("@ListAll", listAllTransactions);
			AddParameter("@ShowSettled", showSettledTransactions);
			// The second argument is the sort order applied to the loaded rows.
			Open("Charge_ListByUserID", "StartDate DESC");
			
			return true;
		}

		public override bool Refresh()
		{
			// Clearing first stops the previous parameters from being sent again.
			this.ClearParameters();
			AddParameter("@UserID", IDOfParentUser);
			AddParameter("@ListAll", listAllTransactions);
			AddParameter("@ShowSettled", showSettledTransactions);
			return base.Refresh();
		}	

		// PUBLIC FUNCTION: bool Remove(int ID, ref StringList listOfErrors)
		// This function removes a charge or payment from the table
		public bool Remove(int ID, ref StringList listOfErrors)
		{
			// Any type other than CHRG or PYMT returns false without adding an error.
			UserTransaction.UserTransactionTypes TransactionType = UserTransaction.GetTypeFromID(ID);
			if (TransactionType == UserTransaction.UserTransactionTypes.CHRG)
			{				
				using (Charge charge = new Charge(ID))
				{
					return charge.Remove(ref listOfErrors);
				}
			}
			else if (TransactionType == UserTransaction.UserTransactionTypes.PYMT)
			{				
				using (Payment payment = new Payment(ID))
				{
					return payment.Remove(ref listOfErrors);
				}
			}

			return false;
		}

		public decimal CalculateBalance()
		{
			decimal balance = 0;

			// Check for a Credit, should return a value less than zero
			DataObject dObj = new DataObject();
			try
			{
				dObj.AddParameter("@UserID", IDOfParentUser, ParameterDirection.Input);
				// If the procedure opens no result, the balance stays 0.
				if (dObj.Open("Charge_GetBalanceByUserID"))
				{
					balance = dObj.GetFieldAsDecimal("Balance");
				}
				return balance;
			}
			finally
			{
				if (dObj != null) dObj.Dispose(); dObj = null;
			}
		}

		#endregion
	}
}
