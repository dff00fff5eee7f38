/*
 * Wraps one loan-scheme row. Given an existing ID, the constructor loads it; given -1, it first
 * inserts a placeholder row through New and then loads that row through Open. Save checks the name
 * and then writes every scheme field through LoanScheme_UpdateByID. Remove refuses deletion while
 * loans or membership roles still count against the scheme. Each database call uses its own
 * DataObject, which a finally block disposes, so early returns still release it.
 */
using System;
using System.Data;

using System.Data.SqlTypes;
using LE;

namespace LE
{
	/// <summary>
	/// Represents an item in the loan schemes list
	/// </summary>
	class LoanScheme : DataObject
	{
		//+ CONSTANTS
		public const string QUERY_REMOVELOANSCHEME = "Would you like to remove this loan scheme?";
		public const string ERROR_CANTDELETELOANSCHEME = "This item cannot be removed because it is associated with entries in your database.";

		//+ ATTRIBUTES
		private int IDOfLoanScheme;
		public int ID 
		{ 
			get{return IDOfLoanScheme;}
		}

		//+ PRIVATE
		private string TEXT_NEWLOANSCHEME = "New loan scheme...";

		/// <summary>
		/// An ID of -1 asks for a new scheme, and if New also yields -1 the following Open throws.
		/// </summary>
		public LoanScheme(int ID)
		{
			if (ID == -1)
			{
				NewlyCreated = true;
				IDOfLoanScheme = this.New();
			}
			else
			{
				NewlyCreated = false;
				IDOfLoanScheme = ID;
			}

			Open();
		}

		public override bool Open()
		{
			//	ERROR: No ID found
			if (IDOfLoanScheme == -1)
			{
				InvalidOperationException err = Log.InvalidOperationException(this.GetType(), System.Reflection.MethodBase.GetCurrentMethod(), "IDOfLoanScheme");
				throw err;
			}

			//	Get all data connected with this object as a dataset
			AddParameter("@ID", IDOfLoanScheme);
			Open("LoanScheme_GetByID");
			return true;
		}

		public override bool Validate(ref StringList errorList)
		{
			// Cleared first so the list holds only this call's errors, and isValidated records the
			// outcome.
			errorList.Clear();

			bool valid = true;
			// A name of only spaces, such as "   ", trims to length zero and fails.
			if (GetFieldAsString("Name").Trim().Length == 0)
			{
				errorList.Add("Name: Field cannot be blank.");
				valid = false;
			}

			this.isValidated = valid;
			return valid;
		}

		/// <summary>
		/// Returns false without touching the database when validation fails; otherwise it returns
		/// the result of the update procedure.
		/// </summary>
		public override bool Save(ref StringList errorList)
		{
			//	Validate data first
			if (Validate(ref errorList) == false)	return false;

			//	Update data in the database
			DataObject query = new DataObject();
			try
			{
				//	Parameters

				query.AddParameter("@ID", IDOfLoanScheme);
				query.AddParameter("@Code", GetField("Code"));
				query.AddParameter("@Name", GetField("Name"));
				query.AddParameter("@Description", GetField("Description"));
				query.AddParameter("@AllowLoans", GetField("AllowLoans"));

				query.AddParameter("@DefaultNoOfDays", GetField("DefaultNoOfDays"));
				query.AddParameter("@DefaultReturnTime", GetField("DefaultReturnTime"));
				query.AddParameter("@ApplyOverdueFees", GetField("ApplyOverdueFees"));
				query.AddParameter("@DailyOverdueFee", GetField("DailyOverdueFee"));

				query.AddParameter("@AllowRenewals", GetField("AllowRenewals"));
				query.AddParameter("@MaxNoOfRenewals", GetField("MaxNoOfRenewals"));
				
				query.AddParameter("@AllowReservations", GetField("AllowReservations"));
				query.AddParameter("@MaxNoOfReservations", GetField("MaxNoOfReservations"));

				query.AddParameter("@MaxNoOfLoans", GetField("MaxNoOfLoans"));
				query.AddParameter("@MaxOverdueDays", GetField("MaxOverdueDays"));

				query.AddParameter("@DefaultNewLoansToToday", GetField("DefaultNewLoansToToday"));			

				//	Run procedure
				return query.Execute("LoanScheme_UpdateByID");
			}
			finally
			{
				query.Dispose();
			}
		}

		public override int New()
		{
			DataObject query = new DataObject();
			try
			{
				query.AddParameter("@Name", TEXT_NEWLOANSCHEME);
				// Output parameter through which LoanScheme_Add reports the new row's ID; the
				// method returns -1 if Open fails.
				query.AddParameter("@ID", -1, ParameterDirection.Output);

				int newID = -1;
				if (query.Open("LoanScheme_Add", ref newID))
					return newID;

				return -1;
			}
			finally
			{
				query.Dispose();
			}
		}

		public override bool Remove()
		{
			//	Validate (ensure there are no Loans or Members assigned to the Loan Scheme)
			int count = 0;
         DataObject query = new DataObject();
			try
			{
				query.AddParameter("@LoanSchemeID", ID, ParameterDirection.Input);
				query.AddParameter("@TotalCount", -1, ParameterDirection.Output);
				// Any loan count above zero ends Remove with false, and the finally block still
				// disposes the query.
				query.Open("Loan_GetCountByLoanSchemeID", ref count);
				if (count > 0) return false;
		
			}
			finally
			{
				query.Dispose();
			}
			// Reset so the loan count is not carried into the membership-role check.
			count = 0;
			DataObject query2 = new DataObject();

			try
			{
				query2.AddParameter("@LoanSchemeID", ID, ParameterDirection.Input);
				query2.AddParameter("@TotalCount", -1, ParameterDirection.Output);
				query2.Open("MembershipRole_GetCountByLoanSchemeID", ref count);
				if (count > 0) return false;
			}
			finally
			{
				query2.Dispose();
			}

			// Reached only when both counts are zero.
			DataObject query3 = new DataObject();
			try
			{
				query3.AddParameter("@ID", IDOfLoanScheme);
				return query3.Execute("LoanScheme_RemoveByID");
			}
			finally
			{
				query3.Dispose();
			}
		}

		/***********	Helper functions	 **********/
		public TimeSpan GetDefaultReturnTime()
		{
			SqlDateTime time = this.GetFieldAsDateTime("DefaultReturnTime");
			// A stored 00:30 has hour 0 and becomes 23:59, and so does a null date, while a stored
			// 17:00 is returned unchanged.
			if (Helper.IsNullDate(time) || time.Value.TimeOfDay.Hours == 0)
				return new TimeSpan(23,59,0);

			return time.Value.TimeOfDay;
		}

	}
}
