/*
 * Each Charge wraps one database row, which Open loads through Charge_GetByID by IDOfCharge. The
 * constructors either open an existing ID or first insert a row through New and then open it, so
 * the ID is always set before Open runs. Save validates, recomputes IsSettled from the
 * allocations, copies that status to the parent user transaction, and writes the row. Allocated
 * amount, remaining balance and settled status all come from Cost and the
 * PaymentAllocation_GetTotalAllocatedToChargeID total, where an allocation ID of -1 means none is
 * excluded. Remove refuses while any payment allocation still points at the charge.
 */
using System;
using System.Data;
using System.Reflection;

namespace LE
{
	/// <summary>
	/// Summary description for Charge.
	/// </summary>
	internal class Charge: DataObject
	{
		#region Members	

		/// <summary>
		/// Validate reports this with the prefix "Cost of Charge: ".
		/// </summary>
		private const string ERROR_CHARGELESSTHANALLOCATED = "The cost of this charge cannot be less than the total already allocated against it.";		
		public const string QUERY_REMOVE = "Are you sure you want to remove this item?";			
		/// <summary>
		/// Remove adds this when allocations still reference the charge.
		/// </summary>
		private const string ERROR_CANNOTREMOVE = "All allocations associated with the charge must be deleted before the charge can be removed.";
					
		// VARIABLE: IDOfCharge
		// This will store the ID of the charge in the table
		private int IDOfCharge;	

		#endregion

		#region Constructors/Destructors/Dispose stuff		

		// PUBLIC CONSTRUCTOR: Charge(int ID)
		// This is the default constructor that is used to open a Charge from a charge ID
		public Charge(int ID)
		{
			// Open reads by IDOfCharge, so the ID must be assigned before this call.
			NewlyCreated = false;
			IDOfCharge = ID;
			Open();
		}

		// PUBLIC CONSTRUCTOR: Charge(int parentID, int userID, string description, DateTime date, decimal cost)		
		public Charge(int parentID, int userID, string description, System.Data.SqlTypes.SqlDateTime date, decimal cost)
		{	
			NewlyCreated = true;
			// New returns -1 when Charge_Add fails, and the -1 guard in Open then throws, so a
			// failed insert surfaces as an exception from this constructor.
			IDOfCharge = New(parentID, userID, description, date, cost);
			Open();
		}

		/// <summary>
		/// Inserts a blank row with parent -1, an empty description, today's date and a cost of 0,
		/// then opens it.
		/// </summary>
		public Charge(int userID, int parameter)
		{
			NewlyCreated = true;
			// The -1 parent makes Save skip the parent settled-status update for this charge.
			IDOfCharge = New(-1, userID, string.Empty, System.DateTime.Today, 0);
			Open();
		}

		// PUBLIC CONSTRUCTOR: ~Charge()
		// The Deconstructor, just calls Dispose(false)
		~Charge()
		{
			Dispose(false);
		}
		
		// PUBLIC FUNCTION: Dispose()
		// Implementing Dispose functionality for this pseudo-UTL-like-object
		public new void Dispose()
		{	
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		// PROTECTED FUNCTION: Dispose(bool isDisposing)
		// Dispose the data set provided in the Open function
		protected new virtual void Dispose(bool isDisposing)
		{
			// Returns early on a second call, for example Dispose followed by the finalizer.
			if (disposed) 
			{
				return;
			}

			if (isDisposing) 
			{
			}

			base.Dispose(isDisposing);
			disposed = true;
		}

		#endregion

		#region Functions

		// PUBLIC FUNCTION: bool Open()
		// Opens the charge data row based on the values already set
		public override bool Open()
		{
			// -1 is the value New returns on a failed insert, so opening with it is refused.
			if (IDOfCharge == -1)
			{
				InvalidOperationException ioex = Log.InvalidOperationException(GetType(), MethodBase.GetCurrentMethod(), "IDOfCharge");
				throw ioex;
			}

			// The parameter is queued on this object and consumed by Open(string).
			AddParameter("@ID", IDOfCharge);
			Open("Charge_GetByID");
			return true;
		}
		
		// PUBLIC FUNCTION: bool Validate(ref StringList errorList)
		public override bool Validate(ref StringList errorList)
		{
			// The list is cleared so it holds only this call's errors, and every check runs, so
			// all problems are reported together.
			errorList.Clear();			

			bool isValid = true;

			if (GetFieldAsDecimal("Cost") <= 0)
			{
				errorList.Add("Amount of Allocation: Field cannot both be zero.");
				isValid = false;
			}
			// GetAllocatedAmount queries the database each time it is called. For example, a cost
			// of 50 against 60 allocated fails this check, while a cost of 60 against 60 passes.
			if (GetFieldAsDecimal("Cost") < GetAllocatedAmount())
			{
				errorList.Add("Cost of Charge: " + ERROR_CHARGELESSTHANALLOCATED);
				isValid = false;
			}
			if (Helper.IsNullDate(GetFieldAsDateTime("StartDate")))
			{
				errorList.Add("Date: Field cannot be blank.");
				isValid = false;
			}
			if (string.IsNullOrEmpty(GetFieldAsString("Description")))
			{
				errorList.Add("Description: Field cannot be blank.");
				isValid = false;
			}

			// The outcome is recorded on the base object as well as returned.
			isValidated = isValid;
			return isValid;
		}

		// PUBLIC FUNCTION: bool Save(ref StringList errorList)
		// This function saves the charge data object
		public override bool Save(ref StringList errorList)
		{
			// First we have to validate these items
			if (this.Validate(ref errorList) == false)
			{ 
				// Nothing is written, and errorList holds the reasons.
				return false;
			}

			// Create a dataobject to put this object in the database
			DataObject dObj = new DataObject();
			try
			{
				dObj.AddParameter("@ID", IDOfCharge);
				dObj.AddParameter("@UserID", GetField("UserID"));
				dObj.AddParameter("@Description", GetField("Description"));
				dObj.AddParameter("@StartDate", GetField("StartDate"));
				dObj.AddParameter("@DueDate", GetField("DueDate"));				
				dObj.AddParameter("@Cost", GetField("Cost"));
				
				// IsSettled is recomputed before it is read into @IsSettled, so the saved flag
				// matches the current allocations. A newly created charge keeps the flag as
				// loaded.
				if (NewlyCreated == false)
				{
					this.UpdateSettledStatus();
				}

				dObj.AddParameter("@IsSettled", GetField("IsSettled"));
				
				// ParentID -1 means there is no parent. Otherwise the parent transaction's settled
				// flag is set to this charge's flag.
				if (GetFieldAsInt("ParentID") != -1)
				{
					bool isSettled = GetFieldAsBool("IsSettled");
					int userTransactionID = GetFieldAsInt("ParentID");
					LE.UserTransaction.SetSettledStatus(userTransactionID, isSettled);
				}

				// The parent status is written by the earlier call, separately from this update.
				return dObj.Execute("Charge_UpdateByID");
			}
			finally
			{
				dObj.Dispose();
			}
		}

		// PUBLIC FUNCTION: int New()
		// This function creates a new charge
		public int New(int parentID, int userID, string description, System.Data.SqlTypes.SqlDateTime date, decimal cost)
		{
			DataObject dObj = new DataObject();
			try
			{
				dObj.AddParameter("@ParentID", parentID);
				dObj.AddParameter("@UserID", userID);
				dObj.AddParameter("@Description", description);
				dObj.AddParameter("@Date", date);
				dObj.AddParameter("@Cost", cost);
				// The output parameter receives the new row's ID, which Open passes back through
				// ret.
				dObj.AddParameter("ID", -1, ParameterDirection.Output);
				int ret = -1;
				if (dObj.Open("Charge_Add", ref ret))
				{
					return ret;
				}
				else
				{		
					return -1;
				}
			}
			finally
			{
				dObj.Dispose();
			}
		}
		
		// PUBLIC PROPERTY: int ID
		// This functions returns the ID of this charge.
		public int ID
		{
			get { return IDOfCharge;}
		}

		// PUBLIC FUNCTION: bool Remove(ref StringList listOfErrors)
		// This function removes this charge from the table
		public bool Remove(ref StringList listOfErrors)
		{
			int count = 0;
			
			// Make sure there are no dependent objects on this charge
			DataObject dObj = new DataObject();
			try
			{		
				dObj.AddParameter("@ParentID", ID, ParameterDirection.Input);
				dObj.AddParameter("@TotalCount", -1, ParameterDirection.Output);
				// The count comes back through the @TotalCount output parameter.
				dObj.Open("PaymentAllocation_GetCountByChargeID", ref count);

				// Any allocation blocks removal, and the row is left untouched.
				if (count > 0)
				{
					listOfErrors.Add(Charge.ERROR_CANNOTREMOVE);
					return false;
				}
			}
			finally
			{ 
				dObj.Dispose(); 
			}
		
			DataObject dObj2 = new DataObject();
			try
			{
				dObj2.AddParameter("@ID", ID);	
				return dObj2.Execute("Charge_RemoveByID");
			}
			finally
			{
				dObj2.Dispose();
			}
		}

		#endregion

		/// <summary>
		/// Returns Cost minus every allocation except the given one, so an allocation being edited
		/// is not counted against itself. Example: with a cost of 100 and allocations of 30 and 20,
		/// excluding the 20 gives 100 - 30 = 70.
		/// </summary>
		public decimal GetRemainingBalanceForCharge(int excludeValueForAllocationID)
		{
			decimal allocationTotal = 0.00M;
			decimal chargeTotal = 0.00M;
			
			DataObject dObj = new DataObject();
			try
			{
				dObj.AddParameter("@ParentID", this.ID);								// The Charge's ID
				dObj.AddParameter("@ID", excludeValueForAllocationID);					// Exclude the allocation this user is currently working on...
				dObj.Open("PaymentAllocation_GetTotalAllocatedToChargeID");
				allocationTotal = dObj.GetFieldAsDecimal("Amount");
			}
			finally
			{
				dObj.Dispose();
			}

			// Cost is read from the loaded row, so an unsaved edit to Cost is included.
			chargeTotal = this.GetFieldAsDecimal("Cost");	
			return chargeTotal - allocationTotal;
		}		

		/// <summary>
		/// Passing -1 as the excluded ID totals every allocation.
		/// </summary>
		public decimal GetAllocatedAmount()
		{
			decimal allocationTotal = 0;
			DataObject dObj = new DataObject();
			try
			{
				dObj.AddParameter("@ParentID", ID);
				dObj.AddParameter("@ID", -1);
				dObj.Open("PaymentAllocation_GetTotalAllocatedToChargeID");
				return allocationTotal = dObj.GetFieldAsDecimal("Amount");
			}
			finally
			{
				dObj.Dispose();
			}
		}

		/// <summary>
		/// Requires exact equality: with a cost of 100, an allocated total of 100 is settled, while
		/// 99.99 or 100.01 is not. A cost of 0 or below is never settled.
		/// </summary>
		public bool IsSettled()
		{
			decimal allocationTotal = 0.00M;
			decimal chargeTotal = 0.00M;
			
			DataObject dObj = new DataObject();
			try
			{
				dObj.AddParameter("@ParentID", this.ID);								// The Charge's ID
				dObj.AddParameter("@ID", -1);											// No allocation is excluded
				dObj.Open("PaymentAllocation_GetTotalAllocatedToChargeID");
				allocationTotal = dObj.GetFieldAsDecimal("Amount");
			}
			finally
			{
				dObj.Dispose();
			}

			chargeTotal = this.GetFieldAsDecimal("Cost");

			// Make sure the charge has a cost
			if (chargeTotal <= 0.00M)
			{
				return false;	// There is nothing to settle
			}
				
			// The charge is settled when it is fully allocated
			if (chargeTotal == allocationTotal)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Changes only the in-memory row, and Save persists it.
		/// </summary>
		public void UpdateSettledStatus()
		{
			if (IsSettled())
			{
				SetFieldValue("IsSettled", true);
			}
			else
			{
				SetFieldValue("IsSettled", false);
			}
		}

		public void GetDetails(ref int IDOfUser, ref string nameOfUser, ref string description, ref decimal cost)
		{			
			int userID = GetFieldAsInt("UserID");
			// The User is loaded only for FullName and is disposed before the charge fields are
			// read.
			using (User usr = new User(userID))
			{
				nameOfUser = usr.FullName;
				IDOfUser = userID;
			}
			description = GetFieldAsString("Description");
			cost = GetFieldAsDecimal("Cost");
		}
	}
}
