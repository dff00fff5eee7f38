/*
 * Checks whether members and collection items may take part in a loan, works out dates for new
 * loans, records check-outs and check-ins, and prices late returns. An instance wraps one loan
 * record loaded by id. Almost every helper is static and uses a short-lived DataObject: it adds
 * named parameters, calls one stored procedure, and reads either a field of the result row or an
 * output parameter. The validation helpers add a message to the caller's StringList and return
 * false at the first rule that fails, so each call adds at most one message. Fee, renewal and user
 * lookups go through Loan_GetCurrentLoanForCollectionItem, so they refer to whatever loan that
 * procedure reports as current at the time of the call.
 */
using System;
using System.Collections;
using System.Data.SqlTypes;

using Janus.Windows.GridEX;

namespace LE
{
	/// <summary>
	/// Wrapper of a Loan record. Provides the functions to access/edit the information
	/// contained in a loan record, remove the loan record from the database, and 
	/// query for the status of a loan.
	/// </summary>
	public class Loan : DataObject
	{
        #region Constants and Types
        //error strings
        private const string ERROR_LOANHASCHARGE = "A charge has been placed against this loan.";

        /// <summary>
        /// The private messages are only added by the checks in this class; the public ones further
        /// down can also be read from outside it.
        /// </summary>
        private const string ERROR_INVALIDSTATUS = "The user does not have a status of 'Active'.";
        private const string ERROR_INVALIDMEMBERSHIPROLE = "The user does not have a membership role.";
        /// <summary>
        /// Takes two format arguments: the membership date first, then the loan date.
        /// </summary>
        private const string ERROR_MEMBERSHIPSTART = "The user's membership start date of {0} is after the loan date of {1}.";
        private const string ERROR_MEMBERSHIPEND = "The user's membership end date of {0} is on or before the loan date of {1}.";
        private const string ERROR_MEMBERSHIPROLEXPIRED = "The validity of this membership role has expired.";
        private const string ERROR_MEMBERSHIPEXPIRED = "The membership for this account has expired.";
        private const string ERROR_INVALIDLOANSCHEME = "The membership role this user belongs to does not have a loan scheme.";
        private const string ERROR_USERNOTALLOWEDTOLOAN = "The loan scheme defined for this user's membership role does not allow loans.";
        private const string ERROR_ITEMNOTALLOWEDTOLOAN = "The loan scheme defined for this collection item does not allow loans.";

        public const string ERROR_ITEMONLOAN = "The collection item is already on loan.";
		public const string ERROR_ITEMNOTLOANED = "The collection item is not currently on loan.";
        public const string ERROR_CANNOTCHECKINLOAN = "Only the original user or an administrator can check in a loan.";
        public const string ERROR_ONRESERVATION = "There is a prior reservation placed on this collection item by another user.";
        public const string ERROR_MAXNOOFLOANS = "The user has exceeded their maximum number of concurrent loans.";
        public const string ERROR_MAXOVERDUEDAYS = "The user cannot make futher loans as the maximum number of days overdue for a current loan(s) has been exceeded.";
        public const string ERROR_INVALIDSTARTDATE = "The start date cannot be after the due date.";
        public const string ERROR_INVALIDDUEDATE = "The due date cannot be before the start date.";
        public const string ERROR_CONFLICTEDDATES = "The specified dates conflict with an existing loan's dates.";
        public const string ERROR_INVALIDRETURNDATE = "The returned date cannot be before the start date.";

        private const string ERROR_RENEWALSAMEUSER = "Loans can only be renewed to the original user associated with the loan.";
        private const string ERROR_RENEWALSDISALLOWED = "The loan scheme assoicated with this loan does not allow renewals.";
        private const string ERROR_RENEWALOVERDUE = "Overdue loan cannot be renewed.";
        private const string ERROR_RENEWALSEXCEEDED = "The maximum number of renewels for this loan has been exceeded.";

        /// <summary>
        /// Heading for a list of reasons; it ends with a colon so the collected error messages can
        /// follow it.
        /// </summary>
        public const string ERROR_NEWERROR = "The loan could not be created for the following reason(s):";
		/// <summary>
		/// The \r\n splits the message over two lines; Remove adds it when the loan has no return
		/// date.
		/// </summary>
		public const string ERROR_CANNOTREMOVE = "This loan cannot be removed because it is active.\r\nThe item should be checked in before the record can be deleted.";
		
		public const string QUERY_CANCELLOAN = "A loan is being edited, cancel anyway?";
		/// <summary>
		/// Four literals are joined into one prompt; the extra \r\n before the question leaves a
		/// blank line between the explanation and the question.
		/// </summary>
		public const string QUERY_REMOVELOAN = "This action will remove the record of this loan from the database.\r\n" +
												"This is only advisable if the entry was created in error.\r\n" +
												"Otherwise, use check in and check out to manage loans.\r\n" +
												"\r\nAre you sure you want to DELETE this loan?";
		public const string QUERY_CLOSE = "Are you sure you want to close?";

        public enum LoanTypes { CheckIn, CheckOut, History }

        /// <summary>
        /// CanUserHaveLoan compares this with exact, case-sensitive string equality against the
        /// status code's Description, so a description such as 'active' fails the check.
        /// </summary>
        private const string TEXT_ACTIVESTATUS = "Active";
        /// <summary>
        /// {0} is the number of days and {1} is TEXT_LOANUSER or TEXT_LOANCOLLECTIONITEM; for
        /// example, 14 and 'user' give 'The loan period is 14 day(s) as defined by the user's loan
        /// scheme.'
        /// </summary>
        private const string TEXT_LOANPERIOD = "The loan period is {0} day(s) as defined by the {1}'s loan scheme.";
        private const string TEXT_ADJUSTEDTOHOLIDAYS = "The due date has been adjusted for holidays.";
        private const string TEXT_LOANUSER = "user";
        private const string TEXT_LOANCOLLECTIONITEM = "collection item";
        /// <summary>
        /// {0} is the title, {1} the start date as a short date string and {2} the due date in
        /// SqlDateTime.ToSqlString form, as NewCheckOut fills them.
        /// </summary>
        public const string TEXT_LOANDETAILS = "{0} loaned from {1} to {2}.";
        public const string TEXT_FEEISUNSETTLED = "Overdue fee is unsettled.";

        /// <summary>
        /// {0} is the title, {1} the days overdue and {2} the per-day rate from the loan's
        /// OverdueFeeRate; the rate uses plain decimal formatting, so it has no currency symbol.
        /// </summary>
        public const string TEXT_FEEDESCRIPTION = "Overdue fee for '{0}', returned {1} day(s) late at {2} per day.";
        public const string TEXT_COPIESFORLOAN = "There are {0} copies of this item available for loan.";
        #endregion Constants

        #region Private Data
		/// <summary>
		/// Key of the wrapped loan record; it is set once in the constructor and is always at least
		/// 1.
		/// </summary>
		private int IDOfLoan;
		#endregion Private Data
		
		#region Properties
		/// <summary>Gets the id associated with this entry.</summary>
		public int ID
		{
			get	{ return this.IDOfLoan; }
		}
		#endregion Properties
		
		/// <summary>Creates a new Loan with the specified id.</summary>
		/// <param name="ID">A valid id.</param>
		public Loan( int ID )
		{
			// Ids below 1 are rejected before any database call. A -1 from
			// GetIDOfCurrentLoanForCollectionItem therefore makes this constructor throw, so
			// callers that pass that result straight in need the item to have a current loan.
			if ( ID < 1 )
			{
				ArgumentOutOfRangeException eArgument = Log.ArgumentOutOfRangeException( null, null, "ID" );
				throw( eArgument );
			}
			
			// The id must be stored before Open, which passes it as the @ID parameter.
			IDOfLoan = ID;
			// Loads the record through Loan_GetByID so that later GetFieldAs... calls on this
			// instance read its fields.
			Open();
		}

		/// <summary>
		/// The finalizer passes false, so only the base class's unmanaged clean-up runs; managed
		/// objects may already have been finalized by then.
		/// </summary>
		~Loan()
		{
			Dispose( false );
		}
		
		/// <summary>Frees resources associated with this loan.</summary>
		public new void Dispose()
		{
			//dispose this instance 
			Dispose( true );
			
			//prevent the garbage collector from calling the destructor
			GC.SuppressFinalize( this );
		}
		
		/// <summary>Frees Unmanaged Resources and disposes of Managed ones if told.</summary>
		/// <param name="isDisposing">Indicates whether this loan is being explicitly disposed.</param>
		protected virtual new void Dispose( bool isDisposing )
		{
			//return if this is an already disposed loan
			if ( !this.disposed )
			{
				//if this is also an explicit dispose, free managed resources as well
				if ( isDisposing )
				{
				    // There are no managed resources to free.
				    
				}
				
				//free unmanaged resources
				base.Dispose( isDisposing );
				
				//note this is now disposed so it won't happen again
				this.disposed = true;
			}
		}

		// Open the loan.
		private void Open()
		{
			// Add the id parameter.
			this.AddParameter( "@ID", IDOfLoan );
			
			// Call the sproc.
			base.Open( "Loan_GetByID" );
		}
		
		/// <summary>Flags the current status of the loan.</summary>
		/// <returns>True if the loan has no return date assigned.</returns>
		public bool IsOnLoan()
		{
		    // A loan counts as active exactly when Helper.IsNullDate finds its ReturnedDate null.
		    return Helper.IsNullDate( this.GetFieldAsDateTime("ReturnedDate" ) );
		}

		/// <summary>Removes this loan from the database.</summary>
		/// <param name="errorList">An ArrayList that stores the error messages.</param>
		/// <returns>True if the loan was successfully removed.</returns>
		public bool Remove( ref StringList errorList )
		{
			// Only proceed if the item that the loan represents isn't on loan.
			if ( this.IsOnLoan() )
			{
                // An active loan is refused before any charge lookup or delete is attempted.
                errorList.Add(ERROR_CANNOTREMOVE);
				return false;
			}
			
			// Filled from the @TotalCount output parameter of Charge_GetCountByLoanID; the -1
			// passed in is only that parameter's starting value.
			int eTotalCount = 0;
			
			//see if there is any charge for this loan
            using (DataObject sdoReproductions = new DataObject())
			{
				// Charges are matched to a loan through @ParentID, which is given this loan's id.
				sdoReproductions.AddParameter( "@ParentID", ID, System.Data.ParameterDirection.Input );
				sdoReproductions.AddParameter( "@TotalCount", -1, System.Data.ParameterDirection.Output );
				sdoReproductions.Open( "Charge_GetCountByLoanID", ref eTotalCount );

				//if there are any pending charges for this loan
				if ( eTotalCount > 0 )
				{
                    // A charge count above zero blocks removal, so a loan that has charges keeps
                    // its record.
                    errorList.Add(ERROR_LOANHASCHARGE);
					return false;
				}
			}
				
			//build the command object
            using (DataObject sdoRemove = new DataObject())
			{
				// Deletes by id through Loan_RemoveByID; the method returns the Execute result
				// directly.
				sdoRemove.AddParameter( "@ID", this.IDOfLoan );
				
				//execute and return the result
                return sdoRemove.Execute("Loan_RemoveByID");
			}
		}
			
		/// <summary>Determines whether the specified collection item has a valid loan scheme.</summary>
		/// <param name="collectionItemID">An int that uniquely identifies a collection item.</param>
		/// <param name="errorList">An ArrayList that stores the error messages.</param>
		/// <returns>True if the item can be loaned.</returns>
		public static bool CanCollectionItemBeLoaned( int collectionItemID, ref StringList errorList )
		{
			// Starts at -1 but is overwritten at once by the item's scheme id.
			int iIDOfLoanScheme = -1;
			bool fAllowsLoan = false;
			string strMsg = string.Empty;

			// get the id of the loanscheme for the collection item
			iIDOfLoanScheme = CollectionItem.GetLoanSchemeID( collectionItemID );

			// if the item does have a loan scheme
			if ( iIDOfLoanScheme > 0 )
			{
				// Cache the loan scheme.
				using ( LoanScheme sLoanScheme = new LoanScheme( iIDOfLoanScheme ) )
				{
					// if the item can't be loaned
					fAllowsLoan = sLoanScheme.GetFieldAsBool( "AllowLoans" );
					// Only the item's own scheme is tested here; CanUserHaveLoan checks the user's
					// role scheme separately.
					if ( !fAllowsLoan )
					{
						errorList.Add(ERROR_ITEMNOTALLOWEDTOLOAN);
						return false;
					}
				}

			}
						
			// An item whose scheme id is 0 or less skips the scheme test and reaches this line, so
			// an item with no scheme counts as loanable.
			return true;
		}

        /// <summary>Determines whether the specified item is currently on loan.</summary>
        /// <param name="collectionItemID">An int that uniquely identifies a collection item.</param>
        /// <returns>True if the collection item is on loan.</returns>
        public static bool IsCollectionItemOnLoan(int collectionItemID)
        {
            // Delegates to CollectionItem; unlike GetIDOfCurrentLoanForCollectionItem, it does not
            // say which loan holds the item.
            return CollectionItem.IsOnLoan(collectionItemID);
        }

		/// <summary>Determines the total count of the copies of the specified collection item
		/// that are available for loan.</summary>
		/// <param name="collectionItemID">An int that uniquely identifies a collection item.</param>
		/// <returns>The total count of the copies of the specified collection item
		/// that are available for loan.</returns>
		public static int GetCountOfCopiesAvailableForLoan( int collectionItemID )
		{
            return CollectionItem.GetCountCopiesAvailableForLoan( collectionItemID );
        }
		
		/// <summary>Determines the id of the current loan for the specified collection item.</summary>
		/// <param name="collectionItemID">An int that uniquely identifies a collection item.</param>
		/// <returns>The id of the current loan for the specified collection item.</returns>
		public static int GetIDOfCurrentLoanForCollectionItem( int collectionItemID )
		{
            using (DataObject sdoLoans = new DataObject())
            {
                sdoLoans.AddParameter("@CollectionItemID", collectionItemID);
                // GetDatesForCurrentLoan calls the same procedure, and both treat an ID field of 1
                // or more as a current loan.
                sdoLoans.Open("Loan_GetCurrentLoanForCollectionItem");

                int iID = sdoLoans.GetFieldAsInt("ID");
                // Any id below 1 becomes -1, so callers only need to test for -1.
                if (iID < 1)
                    return -1;
                else
                    return iID;
            }
		}

		/// <summary>Determines whether the specified loan can be renewed for the specified user.</summary>
		/// <param name="collectionItemID">An int that uniquely identifies a collection item.</param>
		/// <param name="userID">An int that uniquely identifies a user.</param>
		/// <param name="errorList">An ArrayList that stores the error messages.</param>
		/// <returns>True if the specified item on loan can be renewed.</returns>
        public static bool IsCurrentLoanRenewable(int collectionItemID, int userID, SqlDateTime date, ref int IDOfOriginalLoan, ref StringList errorList)
		{
			bool fAllowsRenewals;
			int iIDOfUser, iMaxNoOfRenewals, iIDOfLoanScheme, iLoanNo;

			//retrieve the current loan
			int iID = Loan.GetIDOfCurrentLoanForCollectionItem(collectionItemID);
			// Starts as the current loan's id and is replaced by its ParentID when the current
			// loan is a renewal. If the caller passes this value on to NewCheckOut, every renewal
			// in a chain names the same original: loan 10 renewed as 11 and then as 12 gives both
			// 11 and 12 a ParentID of 10.
			IDOfOriginalLoan = iID;
			
			//create the loan and cache the information for this loan
			using ( Loan sLoan = new Loan( iID ) )
			{
			    // Renewal rules come from the scheme stored on the loan itself, not from the
			    // user's or the item's current scheme.
			    iIDOfLoanScheme = sLoan.GetFieldAsInt("LoanSchemeID");
				iIDOfUser = sLoan.GetFieldAsInt("UserID");
				// A ParentID of -1 marks an original loan; any other value is the original loan
				// that this one renews.
				if ( sLoan.GetFieldAsInt("ParentID") != -1 )
					IDOfOriginalLoan = sLoan.GetFieldAsInt("ParentID");
			
				using ( LoanScheme sLoanScheme = new LoanScheme( iIDOfLoanScheme ) )
				{
				    fAllowsRenewals = sLoanScheme.GetFieldAsBool("AllowRenewals");
					iMaxNoOfRenewals = sLoanScheme.GetFieldAsInt("MaxNoOfRenewals");
				}
			}
			
			
			//if the renewal won't be counted as a new loan
			if ( userID != iIDOfUser )
			{
				// Only the user who holds the loan may renew it, so a different user has to take
				// out a new check-out instead.
				errorList.Add(ERROR_RENEWALSAMEUSER);
				return false;
			}
			
			//if the loan scheme associated with the loan doesn't allow renewals
			if (!fAllowsRenewals)
			{
				errorList.Add(ERROR_RENEWALSDISALLOWED);
				return false;
			}

			//if the item is overdue
			if ( Loan.IsLoanOverdue( collectionItemID, date ) )
			{
				// Being overdue is judged at the supplied date, so a loan that was due yesterday
				// cannot be renewed today.
				errorList.Add(ERROR_RENEWALOVERDUE);
				return false;				
			}

			//if a limit has been imposed
			if ( iMaxNoOfRenewals > 0 )
			{
				//retrieve the no. of renewals (not including the original)
				iLoanNo = Loan.GetCountOfRenewalsForLoan( collectionItemID, IDOfOriginalLoan );
				
				//if the renewal will exceed the limit
				if ( iLoanNo >= iMaxNoOfRenewals )
				{
					// The count does not include the original loan. With MaxNoOfRenewals 2 and
					// renewals 11 and 12 already made, iLoanNo is 2 and a third renewal is
					// refused. A limit of 0 or less skips this test.
					errorList.Add(ERROR_RENEWALSEXCEEDED);
					return false;
				}
			}

			// Reaching this line means the same user, a scheme that allows renewals, a loan that
			// is not overdue, and a count under any limit.
			return true;
		}
			
		/// <summary>Determines whether the specified loan is overdue.</summary>
		/// <param name="collectionItemID">An int that uniquely identifies a collection item.</param>
		/// <param name="date">The date used to determine the loan's status.</param>
		/// <returns>True if the specified loan of the collection item is overdue 
		/// for the date.</returns>
		public static bool IsLoanOverdue( int collectionItemID, SqlDateTime date )
		{
            using (DataObject sdoLoan = new DataObject())
            {
                sdoLoan.AddParameter("@CollectionItemID", collectionItemID);
                sdoLoan.AddParameter("@Date", date);
                sdoLoan.AddParameter("@Result", false, System.Data.ParameterDirection.Output);

                bool fResult = false;
                // Loan_IsOverdueByDate reports through the @Result output parameter; a failed call
                // is treated as not overdue.
                if (sdoLoan.Open("Loan_IsOverdueByDate", ref fResult))
                    return fResult;
                else
                    return false;
            }
		}
			
		/// <summary>Determines the no. of days that the specified loan is overdue.</summary>
		/// <param name="collectionItemID">An int that uniquely identifies a collection item.</param>
		/// <param name="date">The date used to determine the loan's status.</param>
		/// <returns>The no. of days that the specified loan of the collection item is
		/// overdue for the date.</returns>
		public static int GetOverdueDaysForLoan( int collectionItemID, SqlDateTime date )
		{
            using (DataObject sdoLoan = new DataObject())
            {
                sdoLoan.AddParameter("@CollectionItemID", collectionItemID);
                sdoLoan.AddParameter("@Date", date);
                sdoLoan.AddParameter("@Result", -1, System.Data.ParameterDirection.Output);

                int iResult = -1;
                // A failed call returns -1, which GetFeeForOverdueLoan treats like zero because it
                // only charges for one day or more.
                if (sdoLoan.Open("Loan_GetCountOfDaysOverdue", ref iResult))
                    return iResult;
                else
                    return -1;
            }
		}
		
		/// <summary>Determines whether overdue fees should be charged for 
		/// the specified collection item.</summary>
		/// <param name="collectionItemID">An int that uniquely idenitifies a collection item.</param>
		/// <returns>True if overdue fees should be charged.</returns>
		public static bool ShouldPayOverdueFee( int collectionItemID )
		{
			// Opening the Loan below throws when the item has no current loan, because -1 fails
			// the constructor's id check.
			int iIDOfCurrentLoan = Loan.GetIDOfCurrentLoanForCollectionItem(collectionItemID);
			int iIDOfLoanScheme = -1;

			//open the loan to determine the loan scheme
			using ( Loan sLoan = new Loan( iIDOfCurrentLoan ) )
			{
				// The fee flag is read from the scheme the loan was created under; only a stored
				// id of -1 is treated as having no scheme.
				iIDOfLoanScheme = sLoan.GetFieldAsInt("LoanSchemeID");
			}
			
			// If there is no scheme id, return false.
			if ( iIDOfLoanScheme == -1 )
                return false;

			//create a loan scheme to cache the overdue info. for it
			using ( LoanScheme sLoanScheme = new LoanScheme( iIDOfLoanScheme ) )
			{
				// The result is the scheme's ApplyOverdueFees flag; the per-day rate itself is
				// stored on the loan, not read from the scheme.
				return sLoanScheme.GetFieldAsBool("ApplyOverdueFees");
			}
		}
		
		/// <summary>Determines the fee that should be charged for an overdue 
		/// version of the specified collection item.</summary>
		/// <param name="collectionItemID">An int that uniquely identifies a collection item.</param>
		/// <param name="date">The date used to determine the overdue fee.</param>
		/// <returns>A decimal representing the fee that should be charged to a user
		/// for holding an overdue copy of the collection item.</returns>
		public static decimal GetFeeForOverdueLoan( int collectionItemID, SqlDateTime date )
		{
			//determine the number of days overdue the item is
			int iDaysOverdue = Loan.GetOverdueDaysForLoan( collectionItemID, date );

			//if the item isn't overdue, return
			if ( iDaysOverdue < 1 )
                return new decimal(0);

			// The loan is only opened once the item is known to be overdue, so a loan with no
			// overdue days costs no further lookups.
			int iIDOfCurrentLoan = Loan.GetIDOfCurrentLoanForCollectionItem(collectionItemID);
			// Example: 3 days overdue at a rate of 0.75 gives 3 × 0.75 = 2.25, which Helper.Round
			// keeps at two decimal places.
			decimal fFeeFactor = new decimal(0);

			//open the loan to determine the fee factor
			using ( Loan sLoan = new Loan( iIDOfCurrentLoan ) )
			{
				// The rate NewCheckOut copied onto the loan from the scheme's DailyOverdueFee is
				// used, so later changes to the scheme do not alter this loan's fee.
				fFeeFactor = sLoan.GetFieldAsDecimal("OverdueFeeRate");
			}

			//calculate the overdue charge for the item
			return Helper.Round( (decimal)iDaysOverdue * fFeeFactor, 2 );
		}

		/// <summary>Determines the no. of renewals that have been created for the specified loan.</summary>
		/// <param name="collectionItemID">An int that uniquely idenitifies a collection item.</param>
		/// <param name="originalloanID">An int that uniquely identifies a loan.</param>
		/// <returns>An int that is the no. of renewals created for the specified loan.</returns>
		public static int GetCountOfRenewalsForLoan( int collectionItemID, int originalloanID )
		{
            using (DataObject sdoLoan = new DataObject())
            {
                sdoLoan.AddParameter("@CollectionItemID", collectionItemID);
                sdoLoan.AddParameter("@ParentID", originalloanID);
                sdoLoan.AddParameter("@Result", 0, System.Data.ParameterDirection.Output);

                int iResult = -1;
                // Renewals are counted against the original loan's id through @ParentID, which is
                // why IsCurrentLoanRenewable works out that id first. Returns -1 if the call
                // fails.
                if (sdoLoan.Open("Loan_GetCountOfRenewalsForLoan", ref iResult))
                    return iResult;
                else
                    return -1;
            }
		}

		/// <summary>Determines the user id of the user that checked out a particular 
		/// collection item (Note this is not necessarily the user that checked it in).</summary>
		/// <param name="collectionItemID">An int that uniquely identifies a collection item.</param>
		/// <returns>An int that is the id of the user that checked out the collection item.</returns>
		public static int GetUserIDForLoan( int collectionItemID )
		{
			// Get the loan id for the current loan for the collection item.
			int iID = Loan.GetIDOfCurrentLoanForCollectionItem(collectionItemID);
			
			// Open the loan, and get the user id.
			using ( Loan sLoan = new Loan( iID ) )
				return sLoan.GetFieldAsInt("UserID");
		}
		
		/// <summary>Determines whether a specified user can have a further loan.</summary>
		/// <param name="userID">An int that uniquely identifies a user.</param>
		/// <param name="startDate">The start date to check for overdue loans.</param>
		/// <param name="errorList">A string pointer.</param>
		/// <returns>True if the user can have a loan.</returns>
		public static bool CanUserHaveLoan( int userID, DateTime startDate, ref StringList errorList )
		{
			// The -1 and null defaults are overwritten from the user record; a user without a
			// status then fails the first check.
			int iUserStatusID = -1;
			int iUserMembershipRoleID = -1;
			SqlDateTime dtUserMembershipEnd = SqlDateTime.Null;
			
			int iIDOfLoanScheme = -1;
			bool fMembershipRoleHasExpiry = false;
			SqlDateTime dtMembershipRoleExpiry = SqlDateTime.Null;
			
			bool fAllowsLoans = false;
			
			string strMsg = string.Empty;

			
			// get the user
            using (DataObject sUser = User.GetUser(userID))
            {
                // The user record is read once and released before any rule is tested.
                iUserStatusID = sUser.GetFieldAsInt("StatusID");
                iUserMembershipRoleID = sUser.GetFieldAsInt("MembershipRoleID");
                // EndDate is the end of the membership; a null value means the membership has no
                // end and skips the expiry test.
                dtUserMembershipEnd = sUser.GetFieldAsDateTime("EndDate");
			}

			// if the user doesn't have a valid id
			if ( iUserStatusID < 1 )
			{
                // A status id below 1 means the user has no status at all, and it gets the same
                // message as an inactive status.
                errorList.Add(ERROR_INVALIDSTATUS);
				return false;
			}

			// get the status
            using (Code sCode = new Code(iUserStatusID))
			{
				// if the user doesn't have an active status
				string strStatus = sCode.GetFieldAsString("Description");
                // The status is decided by the code's description text, so any description other
                // than exactly 'Active' blocks the loan.
                if (strStatus != TEXT_ACTIVESTATUS)
                {
                    errorList.Add(ERROR_INVALIDSTATUS);
                    return false;
                }
			}

			//if user membership has expired
			if (!dtUserMembershipEnd.IsNull && dtUserMembershipEnd < DateTime.Today)
			{
                // Expiry is judged against today, not against startDate. An EndDate of today
                // passes, because only dates before today fail.
                errorList.Add(ERROR_MEMBERSHIPEXPIRED);
				return false;
			}
			
			// if the user doesn't have a valid membershiprole
			if ( iUserMembershipRoleID < 1 )
			{
                // This runs after the status and expiry checks, so a user who is both inactive and
                // without a role sees only the status message.
                errorList.Add(ERROR_INVALIDMEMBERSHIPROLE);
				return false;
			}
			
			// get the loan period for the user's membership role
            using (MembershipRole sMembershipRole = new MembershipRole(iUserMembershipRoleID))
			{
				iIDOfLoanScheme = sMembershipRole.GetFieldAsInt("LoanSchemeID");
				fMembershipRoleHasExpiry = sMembershipRole.GetFieldAsBool("HasExpiryDate");
				dtMembershipRoleExpiry = sMembershipRole.GetFieldAsDateTime("ExpiryDate");
			}
			
			// if the user's membershiprole doesn't have a valid loan scheme
			if ( iIDOfLoanScheme < 1 )
			{
                // A role without a scheme blocks loans here; GetDueDateForNewLoan copes with that
                // case by falling back to the item's scheme.
                errorList.Add(ERROR_INVALIDLOANSCHEME);
				return false;
			}
			
			//if the membershiprole has an expiry date
			if ( fMembershipRoleHasExpiry && !dtMembershipRoleExpiry.IsNull)
			{
				//if the membershiprole has expired
				if (dtMembershipRoleExpiry.Value <= DateTime.Today )
				{
                    // Unlike the membership end test, this one uses <=, so a role whose expiry
                    // date is today has already expired, while one expiring tomorrow passes.
                    errorList.Add(ERROR_MEMBERSHIPROLEXPIRED);
					return false;
				}
			}
			
			// Setup the stuff.
			int iMaxNoOfLoans = -1;
			// Holds the scheme's MaxOverdueDays, read below; -1 or 0 skips the overdue test.
			int iMaxLoanDays = -1;

			// View the loan scheme.
			using ( LoanScheme sLoanScheme = new LoanScheme( iIDOfLoanScheme ) )
			{
				// Get the values.
				fAllowsLoans = sLoanScheme.GetFieldAsBool( "AllowLoans" );
				// These limits come only from the user's role scheme; the item's scheme plays no
				// part in them.
				iMaxNoOfLoans = sLoanScheme.GetFieldAsInt( "MaxNoOfLoans" );
				iMaxLoanDays = sLoanScheme.GetFieldAsInt( "MaxOverdueDays" );

                // AllowLoans is tested inside the using block, so the scheme is disposed when this
                // early return leaves it.
                if (!fAllowsLoans)
                {
                    errorList.Add(ERROR_USERNOTALLOWEDTOLOAN);
                    return false;
                }
			}

			// if there's a limit on the number of days the user can be overdue
			if ( iMaxLoanDays > 0 )
			{
				// Find the count of loans the user has that are overdue from today based on the maxovderduedays config.
				int iCountOfOverdueLoans = Loan.GetCountOfOverdueLoans( userID, startDate, iMaxLoanDays );
					
				// If we're overdue by too many days.
				if ( iCountOfOverdueLoans > 0 )
				{
                    // A single loan counted by GetCountOfOverdueLoans blocks every new loan, even
                    // when all the user's other loans are on time.
                    errorList.Add(ERROR_MAXOVERDUEDAYS);
					return false;
				}
			}
			
			// If there is a limit imposed on the no. of loans a user can have.
			if ( iMaxNoOfLoans > 0 )
			{
				// Find the number of loans the user already has.
				int iActiveLoanCount = GetCountOfLoansForUser( userID );
					
				// If the user has too many loans.
				if ( iActiveLoanCount >= iMaxNoOfLoans )
				{
                    // Because the test is >=, the limit is the total number of loans a user may
                    // hold: with MaxNoOfLoans 3 and 3 active loans, a fourth is refused.
                    errorList.Add(ERROR_MAXNOOFLOANS);
					return false;
				}
			}
				
			// The order of the checks decides which single message is shown: status, membership
			// end, role, scheme, role expiry, loan permission, overdue days, then loan count.
			return true;
		}		


		/// <summary>Determines the no of active loans a user is currently involved in.</summary>
		/// <param name="userID">An int that uniquely identifies a user.</param>
		/// <returns>An int that indicates the number of active loans the user has.</returns>
		public static int GetCountOfLoansForUser( int userID )
		{
            using (DataObject sdoLoan = new DataObject())
            {
                sdoLoan.AddParameter("@UserID", userID);
                sdoLoan.AddParameter("@Result", 0, System.Data.ParameterDirection.Output);

                int iResult = -1;
                // Counts the user's active loans through Loan_GetActiveCountByUserID, or returns
                // -1 if the call fails.
                if (sdoLoan.Open("Loan_GetActiveCountByUserID", ref iResult))
                    return iResult;
                else
                    return -1;
            }
		}		
		
		/// <summary>Determines the no of active loans a user is currently overdue on
		/// by a specified no of days maximum.</summary>
		/// <param name="userID">An int that uniquely identifies a user.</param>
		/// <param name="currentDate">The date from which overdue days should be calculated.</param>
		/// <param name="maxNoOfDays">An int that specifies the maximum no of days the
		/// users' current loans can be overdue by for them to continue to loan.</param>
		/// <returns>An int that indicates the number of active loans the user has.</returns>
		public static int GetCountOfOverdueLoans( int userID, DateTime currentDate, int maxNoOfDays )
		{
            using (DataObject sdoLoan = new DataObject())
            {
                sdoLoan.AddParameter("@UserID", userID);
                sdoLoan.AddParameter("@NoOfDays", maxNoOfDays);
                // CanUserHaveLoan passes the proposed loan's start date here, so overdue days are
                // measured up to that date rather than to today.
                sdoLoan.AddParameter("@CurrentDate", currentDate);
                sdoLoan.AddParameter("@Result", 0, System.Data.ParameterDirection.Output);

                int iResult = -1;
                // Returns the procedure's count for this user, day limit and date, or -1 if the
                // call fails.
                if (sdoLoan.Open("Loan_GetCountOfOverdueByDaysForUserID", ref iResult))
                    return iResult;
                else
                    return -1;
            }
		}

		/// <summary>Determines the start date that will be applied to a new loan.</summary>
		/// <param name="collectionItemID">An int that uniquely identifies a collection item.</param>
		/// <returns>The start date that will be applied to the new loan.</returns>
		public static SqlDateTime GetStartDateForNewLoan( int collectionItemID )
		{
            // Default the date.
            using (DataObject sdoLoan = new DataObject())
            {
                // The item's most recent return, if there is one, decides when the next loan
                // starts.
                sdoLoan.AddParameter("@CollectionItemID", collectionItemID);
                sdoLoan.Open("Loan_GetLastReturnedDateByCollectionItem");
				
				SqlDateTime dtReturned = sdoLoan.GetFieldAsDateTime("ReturnedDate");
				
				// The seconds are set to 59 and milliseconds are dropped, so the new start falls
				// later in the same minute as the return: a return at 14:30:12 gives a start of
				// 14:30:59.
				if ( !Helper.IsNullDate( dtReturned ) )
				{
					return new SqlDateTime( dtReturned.Value.Year,
										    dtReturned.Value.Month,
										    dtReturned.Value.Day,
										    dtReturned.Value.Hour,
										    dtReturned.Value.Minute,
										    59 );	
				}
				
            }
			
			// With no earlier return, the loan starts at midnight today, because DateTime.Today
			// has no time part.
			return new SqlDateTime(DateTime.Today);
		}
		
		/// <summary>Determines the due date that will be applied to a new loan based on the loan scheme
		/// associated with the users' membership role.</summary>
		/// <param name="startDate">The start date for the new loan.</param>
		/// <param name="userID">An int that uniquely identifies a user.</param>
		/// <param name="collectionItemID">An int that uniquely identifies a collection item.</param>
		/// <param name="details">A StringList that stores the strings details of the loan.</param>
		/// <returns>The due date that will be applied to the new loan.</returns>
		public static SqlDateTime GetDueDateForNewLoan( SqlDateTime startDate, int userID, int collectionItemID, ref StringList details )
		{
			// Days and return time stay 0 if neither the user's role nor the item has a scheme;
			// the due date then equals the start date, with the time set to midnight.
			int iIDOfLoanScheme = 0, iIDOfMembershipRole = 0, iNoOfDaysForLoan = 0;
			TimeSpan tsDefaultReturnTime = TimeSpan.Zero;
			string str = string.Empty;
			
            // The role's scheme is read first and the item's scheme second, so an item scheme
            // overrides the role's days, return time and message.
            using (DataObject sUser = User.GetUser(userID))
                iIDOfMembershipRole = sUser.GetFieldAsInt("MembershipRoleID");
			
            using (MembershipRole sMembershipRole = new MembershipRole(iIDOfMembershipRole))
                iIDOfLoanScheme = sMembershipRole.GetFieldAsInt("LoanSchemeID");
			
			//if the user membershiprole has a loan scheme,
			if ( iIDOfLoanScheme > 0 )
			{
				//open the loanscheme
				using ( LoanScheme sLoanScheme = new LoanScheme( iIDOfLoanScheme ) )
				{
					//get the no of days and time to return
					iNoOfDaysForLoan = sLoanScheme.GetFieldAsInt("DefaultNoOfDays");
					// Only the hours and minutes of this value are used when the due date is
					// built.
					tsDefaultReturnTime = sLoanScheme.GetDefaultReturnTime();
					// Overwritten below if the item has its own scheme, so only one period message
					// is added to details.
					str = string.Format(TEXT_LOANPERIOD,iNoOfDaysForLoan.ToString(),TEXT_LOANUSER);
				}
			}
			
			//attempt to find a loan scheme for the item
			iIDOfLoanScheme = CollectionItem.GetLoanSchemeID(collectionItemID);

			//if the item has a loan scheme,
			if ( iIDOfLoanScheme > 0 )
			{
				// GetLoanSchemeForLoan uses the same precedence, item first, so the scheme stored
				// on the loan is the one that set its period.
				using ( LoanScheme sLoanScheme = new LoanScheme( iIDOfLoanScheme ) )
				{
					//get the no of days and the time to return for this item
					iNoOfDaysForLoan = sLoanScheme.GetFieldAsInt("DefaultNoOfDays");
					tsDefaultReturnTime = sLoanScheme.GetDefaultReturnTime();					
					str = string.Format(TEXT_LOANPERIOD,iNoOfDaysForLoan.ToString(),TEXT_LOANCOLLECTIONITEM);
				}
			}

			//add the string to the arraylist
			details.Add(str);

			//adjust the start date
			startDate = (SqlDateTime)startDate.Value.AddDays( Convert.ToDouble( iNoOfDaysForLoan ) );

			//make sure there are no holidays
			SqlDateTime dtNewDueDate = Loan.AdjustDueDateForHolidays(startDate);
			
			//if the holiday was applied
			if ( startDate.Value != dtNewDueDate.Value )
			{
				//add the adjust for holidays
				details.Add(TEXT_ADJUSTEDTOHOLIDAYS);
			}
			
			//setup the returnd ate
			dtNewDueDate = new SqlDateTime(dtNewDueDate.Value.Year, 
										   dtNewDueDate.Value.Month, 
										   dtNewDueDate.Value.Day, 
										   tsDefaultReturnTime.Hours, 
										   tsDefaultReturnTime.Minutes, 
										   0);

			// Example: a start of 10:15 on a Friday with 7 days gives the next Friday at 10:15. If
			// Friday is a weekly holiday, the date moves to Saturday and the holiday note is
			// added. With a return time of 17:00, the result is Saturday 17:00:00.
			return dtNewDueDate;
		}
		
		/// <summary>Determines the loan scheme that should be applied to a new loan for the specified users' role.</summary>
		/// <param name="collectionItemID">An int that uniquely identifies a collection item.</param>
		/// <param name="userID">An int that uniquely identifies a user.</param>
		/// <returns>An int that uniquely identifies a loan scheme.</returns>
		public static int GetLoanSchemeForLoan(int collectionItemID, int userID)
		{
			int iIDOfMembershipRole=0;
			int iLoanSchemeID=0;

			//attempt to find a loan scheme for the item
			CollectionItemFactory ciFactory = new CollectionItemFactory();
			// The item's own scheme wins; the user's role scheme is used only when the item has
			// none, meaning an id of 0 or below.
			using (CollectionItem sdoCI = ciFactory.GetObjectForItem(collectionItemID))
				iLoanSchemeID = sdoCI.GetFieldAsInt("LoanSchemeID");

			//if the item doesn't have a loan scheme
			if ( iLoanSchemeID <= 0 )
			{
				//find the users' membership role
                using (User sUser = new User(userID))
                    iIDOfMembershipRole = sUser.GetFieldAsInt("MembershipRoleID");

				//find the membership role's loan scheme
                using (MembershipRole sMembership = new MembershipRole(iIDOfMembershipRole))
				    iLoanSchemeID = sMembership.GetFieldAsInt("LoanSchemeID");
			}

			// If there is no loan scheme, return -1.
			if ( iLoanSchemeID <= 0 )
				return -1;

			// Return the loanscheme.
			return iLoanSchemeID;
		}
		
		/// <summary>Ensures that a specified due date falls correctly
		/// around holidays.</summary>
		/// <param name="dueDate">The due date(s) for holidays.</param>
		/// <returns>A new SqlDateTime that is the result of dueDate adjusted to the correct value.</returns>
		public static SqlDateTime AdjustDueDateForHolidays( SqlDateTime dueDate )
		{
			//open the holidays
			using ( HolidayList sHolidays = new HolidayList() )
			{
				//for each holiday,
				for ( int i = 0; i < sHolidays.Count; i++ )
				{
					//get the type
					int iType = sHolidays.GetFieldAsInt( i, "Type" );
				
					//if this due date is on a weekly holiday
					if ( iType == 0 )
					{
						//find the day of the week for the duedate
						int iDayOfWeekForDueDate = Helper.GetDayNumberFromDayOfWeek( dueDate.Value.DayOfWeek ); 
					
						//if they match,
						if ( iDayOfWeekForDueDate == sHolidays.GetFieldAsInt( i, "Day" ) )
						{
							//the duedate falls on a holiday.. so try again with a new due date
							dueDate = AdjustDueDateForHolidays( (SqlDateTime)dueDate.Value.AddDays(1) );
							// Each match restarts the whole holiday scan for the next day by
							// recursion, and break ends this scan, so a run of holidays is skipped
							// in full: weekly holidays on Saturday and Sunday move a Saturday date
							// to Monday. The holiday list must leave at least one weekday free, or
							// the recursion never ends.
							break;
						}
					}
				
					//if this due date is on an annual holiday
					if ( iType == 1 )
					{
						//find the date for the duedate
						int iDayOfMonthForDueDate = dueDate.Value.Day;
						// Annual rows ignore the year, so they match the same day and month in
						// every year.
						int iMonthOfYearForDueDate = dueDate.Value.Month;
					
						//if they match,
						if (iDayOfMonthForDueDate == sHolidays.GetFieldAsInt( i, "Day" ) &&
							iMonthOfYearForDueDate == sHolidays.GetFieldAsInt( i, "Month" ))
						{
							//the duedate falls on a holiday.. so try again with a new due date
							dueDate = Loan.AdjustDueDateForHolidays( (SqlDateTime)dueDate.Value.AddDays(1) );
							break;
						}
					}
				
					//if this due date is on a one-off holiday
					if ( iType == 2 )
					{
						//find the date for the duedate
						int iDay = sHolidays.GetFieldAsInt(i,"Day");
						int iMonth = sHolidays.GetFieldAsInt(i,"Month");
						int iYear = sHolidays.GetFieldAsInt(i,"Year");

						// One-off rows build a full date at midnight; the SqlDateTime constructor
						// throws if the stored day, month and year do not form a valid date in its
						// range.
						SqlDateTime dtForeignHoliday = new SqlDateTime( iYear, iMonth, iDay );
					
						//if they match,
						if ( dueDate.Value == dtForeignHoliday.Value )
						{
							//the duedate falls on a holiday.. so try again with a new due date
							dueDate = Loan.AdjustDueDateForHolidays( (SqlDateTime)dueDate.Value.AddDays(1) );
							// The equality test includes the time of day, so it only matches a due
							// date at exactly midnight on that day, such as one built from a
							// DateTime.Today start.
							break;
						}
					}
				}
			}
			
			//return the correct duedate
			return dueDate;
		}

		/// <summary>Determine the dates of the current loan.  Returns false if there is no current loan.</summary>
		/// <param name="collectionItemID">An int that uniquely identifies a collection item.</param>
		/// <param name="startDate">By reference. Out the start date of the loan.</param>
		/// <param name="dueDate">By reference. Out the due date of the loan.</param>
		/// <returns>True if the current loan was found, and the dates returned.</returns>
		public static bool GetDatesForCurrentLoan( int collectionItemID, ref SqlDateTime startDate, ref SqlDateTime dueDate )
		{
            using (DataObject sdoLoans = new DataObject())
            {
                sdoLoans.AddParameter("@CollectionItemID", collectionItemID);
                sdoLoans.Open("Loan_GetCurrentLoanForCollectionItem");

                // An id above 0 means a current loan was found; otherwise the ref dates keep
                // whatever values the caller passed in.
                if (sdoLoans.GetFieldAsInt("ID") > 0)
                {
                    startDate = sdoLoans.GetFieldAsDateTime("StartDate");
                    dueDate = sdoLoans.GetFieldAsDateTime("DueDate");

                    return true;
                }
                else
                    return false;
            }
		}
		
		/// <summary>Determines whether the specified collection item can be checked out with the specified
		/// start date, due date, and user id.</summary>
		/// <param name="collectionItemID">An int that uniquely identifies a collection item.</param>
		/// <param name="startDate">A datetime that specifies the start date.</param>
		/// <param name="dueDate">A datetime that specifies the due date.</param>
		/// <param name="userID">An int that uniquely identifies a user.</param>
		/// <param name="listOfErrors">An ArrayList that stores the error messages.</param>
		/// <returns>True if the loan is valid and can be created.</returns>
		public static bool ValidateCheckOut(int collectionItemID, SqlDateTime startDate, SqlDateTime dueDate, 
											int userID, ref StringList listOfErrors)
		{
			//if the start date is greater than due date
			if ( startDate.Value > dueDate.Value )
			{
				//add the error
				listOfErrors.Add(ERROR_INVALIDSTARTDATE);
				// The dates are compared including their time parts, so a start equal to the due
				// date passes, which allows a loan of zero length.
				return false;
			}
			
			//if the due date is smaller than the start date
			if ( dueDate.Value < startDate.Value )
			{
				//add the error
				listOfErrors.Add(ERROR_INVALIDDUEDATE);
				return false;
			}

            // If the default date is set to today.
            bool fDefaultToToday = false;
            // The same item-first scheme choice used for new loans decides whether the date
            // conflict test runs.
            int iLoanSchemeID = Loan.GetLoanSchemeForLoan(collectionItemID, userID);
            if (iLoanSchemeID > 0)
            {
                using (LoanScheme sLoanScheme = new LoanScheme(iLoanSchemeID))
                    fDefaultToToday = sLoanScheme.GetFieldAsBool("DefaultNewLoansToToday");
            }
            // When the scheme defaults new loans to today, overlapping dates are not checked at
            // all; otherwise a clash with an existing loan fails validation.
            if (!fDefaultToToday)
            {
                //if the item is already on loan for the given dates
                if(!Loan.ValidateCheckOutDates(collectionItemID, startDate))
                {
                    //add the error
                    listOfErrors.Add(ERROR_CONFLICTEDDATES);
                    return false;
                }
            }
			// Only dates are checked here; user and item eligibility are left to CanUserHaveLoan
			// and CanCollectionItemBeLoaned.
			return true;
		}

		/// <summary>Determines whether a collection item can be checked out for given dates based on existing loans.</summary>
		/// <param name="collectionItemID">An int that uniquely identifies a collection item.</param>
		/// <param name="startDate">A datetime that specifies the start date.</param>
		/// <returns>True if the loan dates are valid and can be checked out.</returns>
		public static bool ValidateCheckOutDates( int collectionItemID, SqlDateTime startDate )
		{
            using (DataObject sdoLoans = new DataObject())
            {
                sdoLoans.AddParameter("@CollectionItemID", collectionItemID);
                sdoLoans.AddParameter("@StartDate", startDate);
                sdoLoans.AddParameter("@Result", false, System.Data.ParameterDirection.Output);

                bool fResult = false;
                // The procedure's @Result is inverted, so a true fResult makes the dates invalid.
                // A failed call also returns false, which blocks the check-out.
                if (sdoLoans.Open("Loan_IsCheckOutValidForDates", ref fResult))
                    return !fResult;
                else
                    return false;
            }
		}

		/// <summary>Creates a new loan with the specified info.</summary>
		/// <param name="IDOfOriginalLoan">An int that identifies the loan this one renews, if any.</param>
		/// <param name="collectionItemID">An int that uniquely identifies a collection item.</param>
		/// <param name="userID">An int that uniquely identifies a user.</param>
		/// <param name="startDate">The start date for the loan.</param>
		/// <param name="dueDate">The due date for the loan.</param>
		/// <param name="nameOfTitle">The title of the collection item being loaned.</param>
		/// <param name="errorList">An ArrayList that stores the strings error messages.</param>
		/// <returns>An int that uniquely identifies the new loan.</returns>
        public static int NewCheckOut(int IDOfOriginalLoan, int collectionItemID, int userID, SqlDateTime startDate, SqlDateTime dueDate,
            string nameOfTitle, ref StringList errorList)
		{
            using (DataObject sdoLoan = new DataObject())
            {
                //note the parameters
                sdoLoan.AddParameter("@ParentID", IDOfOriginalLoan);
                // A ParentID of -1 is what IsCurrentLoanRenewable reads as an original loan; any
                // other value links this loan to the loan it renews.
                sdoLoan.AddParameter("@CollectionItemID", collectionItemID);
                sdoLoan.AddParameter("@UserID", userID);
                // The scheme is chosen item first, then user role, and stored on the loan; the
                // renewal and fee rules later read it from there.
                int iLoanSchemeID = Loan.GetLoanSchemeForLoan(collectionItemID, userID);
                sdoLoan.AddParameter("@LoanSchemeID", iLoanSchemeID);
                
                //generate the loan details
                string strDetails = string.Format(TEXT_LOANDETAILS, nameOfTitle, startDate.Value.ToShortDateString(), dueDate.ToSqlString());
                // The details mix formats: the start is a culture-dependent short date, while the
                // due date uses ToSqlString, which includes the time.
                sdoLoan.AddParameter("@Details", strDetails);
                sdoLoan.AddParameter("@Title", nameOfTitle);
                
                // Default the values to the loan scheme.
                using (LoanScheme sLoanScheme = new LoanScheme(iLoanSchemeID))
                {
                    // The scheme's DailyOverdueFee is copied onto the loan as OverdueFeeRate,
                    // which fixes the rate for the life of this loan.
                    decimal fOverdueFee = sLoanScheme.GetFieldAsDecimal("DailyOverdueFee");
                    sdoLoan.AddParameter("@OverdueFeeRate", fOverdueFee);
                }

                sdoLoan.AddParameter("@StartDate", startDate);
                sdoLoan.AddParameter("@DueDate", dueDate);

                // The new loan's id comes back through the @ID output parameter; -1 is returned if
                // the call fails.
                sdoLoan.AddParameter("@ID", -1, System.Data.ParameterDirection.Output);
                int iID = -1;
                if (sdoLoan.Open("Loan_CheckOut", ref iID))
                {
                    // Make a check to see if we have created our own reservation
                    // if so remove it as we don't want it to effect others
                    int IDOfUserForNextReservation = Reservation.GetIDOfUserForNextReservation(collectionItemID);
                    // After a successful check-out, a reservation is removed only when the next
                    // one in line belongs to this borrower; reservations by other users stay in
                    // place.
                    if (IDOfUserForNextReservation != -1 && IDOfUserForNextReservation == userID)
                        Reservation.RemoveCurrentReservation(collectionItemID, userID);

                    return iID;
                }
                else
                    return -1;
            }
		}

		/// <summary>Determines whether a loan can be checked in on the specified date.</summary>
		/// <param name="collectionItemID">An int that uniquely identifies a collection item.</param>
		/// <param name="startDate">A datetime that specifies the start date.</param>
		/// <param name="returnedDate">A datetime that specifies the returned date.</param>
		/// <param name="listOfErrors">An ArrayList that stores the error messages.</param>
		/// <returns>True if the loan can be returned on the specified date.</returns>
		public static bool ValidateCheckIn( int collectionItemID, SqlDateTime startDate, SqlDateTime returnedDate, ref StringList listOfErrors )
		{
			//if the returned date is smaller than the start date
			if ( returnedDate.Value < startDate.Value )
			{
				//add the error
				listOfErrors.Add(ERROR_INVALIDRETURNDATE);
				// A return earlier than the start is rejected; a return at exactly the start time
				// passes.
				return false;
			}

            // only the admin or the original user can check in a loan.
            if (!Security.MembershipRole.GetFieldAsBool("AllowManageAllLoans"))
            {
                // Get the user id.
                int IDOfUserForLoan = GetUserIDForLoan(collectionItemID);
                // GetUserIDForLoan opens the item's current loan, so this path throws if the item
                // has no current loan. CanUserCheckIn then compares that loan's user with
                // Security.User.
                if (!CanUserCheckIn(IDOfUserForLoan))
				{
					//add the error
					listOfErrors.Add(ERROR_CANNOTCHECKINLOAN);
					return false;
				}
            }
				
			return true;
		}
        
		/// <summary>Determines whether a given user can check in a loan</summary>
		/// <param name="IDOfUserForLoan">An int that uniquely identifies a user.</param>
		/// <returns>True if loan can be checked in.</returns>
		public static bool CanUserCheckIn(int IDOfUserForLoan)
		{
            // A role with AllowManageAllLoans may check in any loan; otherwise only the user whose
            // id matches the loan's user may.
            if (!Security.MembershipRole.GetFieldAsBool("AllowManageAllLoans"))
            {
                if (Security.User.ID == IDOfUserForLoan)
                    return true;
                else
                    return false;
            }
            return true;
		}
		
		/// <summary>Checks in the current loan of the specified collection item.</summary>
		/// <param name="collectionItemID">An int that uniquely identifies a collection item.</param>
		/// <param name="returnedDate">The date that the loan will be returned on.</param>
		/// <param name="errorList">An ArrayList that stores the strings error messages.</param>
		/// <returns>True if the loan was checked in.</returns>
		public static bool NewCheckIn( int collectionItemID, SqlDateTime returnedDate, ref StringList errorList )
		{
            using (DataObject sdoLoan = new DataObject())
            {
                //note the parameters
                sdoLoan.AddParameter("@CollectionItemID", collectionItemID);
                // Only the item id and the return date are passed; no loan id is given to
                // Loan_CheckIn.
                sdoLoan.AddParameter("@ReturnedDate", returnedDate);

                // Perform the checkin.
                if (sdoLoan.Execute("Loan_CheckIn"))
                    return true;
                else
                    return false;
            }
		}

        /// <summary>Adds an overdue charge for an overdue loan.</summary>
        /// <param name="collectionItemID">An int that uniquely identifies a collection item.</param>
        /// <param name="date">An SqlDateTime that represents the date that the collection item has been returned on.</param>
        /// <param name="description">By Reference. out A description of the charge that was created.</param>
        /// <returns>The id of the charge if it was successfully created.</returns>
        public static int AddChargeForOverdueLoan(int collectionItemID, SqlDateTime date, ref  string description)
        {
            //if there is no fee for an overdue item, return
            if (!Loan.ShouldPayOverdueFee(collectionItemID))
                return -1;

            //get the id of the loan
            int iIDOfLoan = Loan.GetIDOfCurrentLoanForCollectionItem(collectionItemID);

            //calculate the fee for the loan
            decimal fFeeRate = new decimal(0);

            //find the charge for the overdue item
            decimal fCharge = GetFeeForOverdueLoan(collectionItemID, date);

            //find the number of days the loan has been overdue for
            int iDaysOverdue = GetOverdueDaysForLoan(collectionItemID, date);

            //open the loan
            int iUserID = -1;

            //fetch the fee factor and the title of the item for text description
            using (Loan sLoan = new Loan(iIDOfLoan))
            {
                // The description shows the loan's stored rate and the day count used for the
                // charge. For example, a title of 'Atlas' with 3 days at 0.75 gives 'Overdue fee
                // for 'Atlas', returned 3 day(s) late at 0.75 per day.'
                fFeeRate = sLoan.GetFieldAsDecimal("OverdueFeeRate");
                string strTitle = CollectionItem.GetTitle(collectionItemID);
                
                // Note the description.
                description = string.Format(TEXT_FEEDESCRIPTION, strTitle, iDaysOverdue, fFeeRate);

                //determine the user who should be charged
                iUserID = sLoan.GetFieldAsInt("UserID");
            }

            //create the new overdue charge
            using (Charge sCharge = new Charge(iIDOfLoan, iUserID, description, date, fCharge))
                return sCharge.ID;
        }
    }
}
