/*
 * Represents one reservation of a collection item by a user and holds the static rules for making
 * one. A user may reserve only when three checks pass: their membership role leads to a loan
 * scheme that allows reservations, they are still under that scheme's maximum, and they hold no
 * reservation for the same item. Create and ValidateReservation apply these checks in that order
 * and stop at the first failure. The new-reservation constructor inserts the row through New and
 * then loads it by the returned id. The static helpers each use a short-lived DataObject that is
 * disposed in a finally block.
 */
using System;
using System.Data;

namespace LE
{
	/// <summary>
	/// Summary description for Reservation.
	/// </summary>
	public class Reservation : DataObject
	{

		#region Constants

		public const string	QUERY_REMOVEITEM	 = "Are you sure you want to remove this reservation?";
		public const string QUERY_ADDRESERVATION = "Are you sure you want to add a reservation for this item?";

		//error messages
		public const string ERROR_USERHASRESERVATION	  = "The specified user already has a reservation for this collection item.";
		public const string ERROR_USERNORESERVATION		  = "The loan scheme for this user does not allow for loan reservations.";
		public const string ERROR_USEREXCEEDEDRESERVATIONS= "This user has exceeded the maximum number of reservations allowed.";

		//other strings for use
		public const string TEXT_CREATEDRESERVATION		  = "A reservation for this item has been created.";
		#endregion

		#region Properties

		/// <value>
		/// Unique DB identifier
		/// </value>
		private int IDOfReservation;

		/// <value>
		/// Unique DB identifier
		/// </value>
		public int ID
		{
			get
			{
				return IDOfReservation;
			}
		}
		#endregion

		#region Constructors

		/// <summary>
		/// Constructor for an existing reservation
		/// </summary>
		public Reservation(int ID)
		{
			// Ids below 1 are refused before any query runs, with an exception built by Log for
			// the ID argument.
			if ( ID < 1 )
			{
				ArgumentOutOfRangeException oException = Log.ArgumentOutOfRangeException(null, null, "ID");
				throw oException;
			}

			NewlyCreated		= false;
			IDOfReservation	= ID;
			Open();

		}//end constructor 1 - existing reservation

		/// <summary>
		/// Constructor for a new reservation
		/// </summary>
		public Reservation(int collectionItemID, int userID)
		{
			NewlyCreated = true;
			// New inserts the row and returns its id, or -1 if the insert call fails; Open then
			// loads the reservation under that id.
			IDOfReservation = New(collectionItemID, userID);
			Open();

		}//end constructor 2 - new reservation

		#endregion

		#region Destructor

		/// <summary>
		/// Destructor
		/// </summary>
		~Reservation()
		{
			Dispose(false);
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);

		}

		protected virtual void Dispose(bool isDisposing)
		{
			// The disposed flag makes a second call return at once, so base.Dispose runs only
			// once.
			if ( this.disposed == true ) return;

			//clear/dispose any managed code objects here
			if ( isDisposing == true )
			{
			}

			//clear/dispose any unmanaged code resources here

			base.Dispose(isDisposing);
			this.disposed = true;

		}//end function Dispose

		#endregion

		#region Methods

		private void Open ()
		{
			// Loads the row whose id is IDOfReservation, so that field must be set before this
			// runs.
			AddParameter("@ID", IDOfReservation);
			Open("Reservation_GetByID");

		}//end private function Open

		public int New(int collectionItemID, int userID)
		{
			DataObject oObject = new DataObject();

			try
			{
				oObject.AddParameter ("@CollectionItemID",collectionItemID);
				oObject.AddParameter ("@UserID",userID);
				// The new id comes back through the @ID output parameter into result.
				oObject.AddParameter ("@ID",-1,ParameterDirection.Output);

				int result			  = -1;
				if(oObject.Open("Reservation_Add",ref result) == true)
					return result;

				return -1;
			}
			finally
			{
				oObject.Dispose();
			}

		}//end function New 

		public override bool Remove()
		{
			DataObject oObject = new DataObject();
			try
			{
				oObject.AddParameter("@ID",IDOfReservation);
				// Returns whatever Execute reports for the delete by IDOfReservation.
				return oObject.Execute("Reservation_RemoveByID");
			}
			finally
			{
				oObject.Dispose();
			}

		}//end thunc Remove

		public static int GetIDOfUserForNextReservation(int collectionItemID)
		{
			DataObject oObject = new DataObject();
			
			try
			{
				oObject.AddParameter("@CollectionItemID",collectionItemID);
				oObject.AddParameter("@Result", -1, ParameterDirection.Output);
				
				int result		  = -1;
				if(oObject.Open("Reservation_GetNextUserByCollectionItem",ref result) == true )
				{
					// Any result below 1 is reported as -1, so callers only need to test for -1 to
					// know that no next user was found.
					if ( result < 1 )
						return -1;

					return result;
				}

				return -1;
			}
			finally
			{
				oObject.Dispose();
			}

		}//end function GetIDOfUserForNextReservation

		public static bool DoesUserHaveReservationForCollectionItem(int collectionItemID, int userID)
		{
			DataObject oObject = new DataObject();
			
			try
			{
				oObject.AddParameter("@CollectionItemID",collectionItemID);
				oObject.AddParameter("@UserID",userID);
				oObject.AddParameter("@Result", false, ParameterDirection.Output);
				
				bool result		  = false;
				if(oObject.Open("Reservation_HasUserReservationForCollectionItem",ref result) == true )
				{
					return result;
				}

				return false;
			}
			finally
			{
				oObject.Dispose();
			}

		}//end function DoesUserHaveReservationForCollectionItem

		public static bool CanUserMakeReservations(int userID)
		{
			//get the membership role for the user
			int membershipRoleID;
			// The answer follows the chain from User to MembershipRole to LoanScheme. A missing
			// role or scheme id (below 1) means the user cannot reserve.
			using (User user = new User(userID)) 
			{
				membershipRoleID = user.GetFieldAsInt("MembershipRoleID");
			}

			if ( membershipRoleID < 1)
				return false;

			//get the loan schemeID for the membership role
			int loanSchemeID;
			using (MembershipRole role = new MembershipRole(membershipRoleID))
			{
				loanSchemeID = role.GetFieldAsInt("LoanSchemeID");
			}

			if ( loanSchemeID < 1 )
				return false;

			//get the maxNoOfReservations
			using (LoanScheme oScheme = new LoanScheme(loanSchemeID))
			{
				return oScheme.GetFieldAsBool("AllowReservations");
			}

		}//end method CanUserMakeReservations

		public static bool HasUserExceededMaxNoOfReservations(int userID)
		{
			//get the membership role for the user
			int membershipRoleID;
			using (User user = new User(userID)) 
			{
				membershipRoleID = user.GetFieldAsInt("MembershipRoleID");
			}

			if ( membershipRoleID < 1 )
				return false;

			//get the loan schemeID for the membership role
			int loanSchemeID;
			using (MembershipRole role = new MembershipRole(membershipRoleID))
			{
				loanSchemeID = role.GetFieldAsInt("LoanSchemeID");
			}

			if ( loanSchemeID < 1)
				return false;

			//get the maxNoOfReservations
			int maxNoOfReservations;
			using (LoanScheme oScheme = new LoanScheme(loanSchemeID))
			{
				maxNoOfReservations = oScheme.GetFieldAsInt("MaxNoOfReservations");
			}

			// A scheme with no positive maximum counts as not exceeded, the same as a user without
			// a role or scheme, so the limit check lets them through.
			if ( maxNoOfReservations < 1 )
				return false;

			//get how many the user has
			DataObject oObject = new DataObject();
			try
			{
				oObject.AddParameter("@UserID", userID);
				oObject.AddParameter("@Result", 0, ParameterDirection.Output);
				int result		  = 0;
				if(oObject.Open("Reservation_GetCountByUserID",ref result) == true )
				{
					// Reaching the maximum counts as exceeded: with a maximum of 3, a count of 2
					// gives false and a count of 3 gives true. A failed count query gives false.
					if ( result < maxNoOfReservations )
						return false;
					
					return true;
				}

				return false;
			}
			finally
			{
				oObject.Dispose();
			}

		}//end function HasUserExceededMaxNoOfReservations

		public static bool ValidateReservation(int collectionItemID, int userID, ref StringList listOfErrors)
		{
			//1. first check to see if the user has a membership type that allows
			//		them to make a reservation
			if ( CanUserMakeReservations(userID) == false )
			{
				// Only the first failing check adds a message, so listOfErrors gets at most one
				// entry per call. The list must not be null.
				listOfErrors.Add(ERROR_USERNORESERVATION);
				return false;
			}
			//2. now see if the user has exceeded their max no reservations
			else if ( HasUserExceededMaxNoOfReservations(userID) == true )
			{
				listOfErrors.Add(ERROR_USEREXCEEDEDRESERVATIONS);
				return false;
			}
			//3. now check to see if the user has a reservation for this item
			else if ( DoesUserHaveReservationForCollectionItem(collectionItemID, userID) == true )
			{
				listOfErrors.Add(ERROR_USERHASRESERVATION);
				return false;
			}

			//ok if made it here then the reservation can take place
			return true;

		}//end method ValidateReservation

		public static bool RemoveCurrentReservation(int collectionItemID, int userID)
		{
			DataObject oObject = new DataObject();
			try
			{
				oObject.AddParameter("@CollectionItemID",collectionItemID);
				oObject.AddParameter("@UserID",userID);
				// Removes by the item and user pair rather than by reservation id.
				return oObject.Execute("Reservation_RemoveByUserID");
			}
			finally
			{
				oObject.Dispose();
			}

		}//end function RemoveCurrentReservation

		public static int Create(int CollectionItemID, int userID, ref StringList errorList)
		{
			//1. first check to see if the user has a membership type that allows
			//		them to make a reservation
			if ( CanUserMakeReservations(userID) == false )
			{
				errorList.Add(ERROR_USERNORESERVATION);
				return -1;
			}
			//2. now see if the user has exceeded their max no reservations
			else if ( HasUserExceededMaxNoOfReservations(userID) == true )
			{
				errorList.Add(ERROR_USEREXCEEDEDRESERVATIONS);
				return -1;
			}
			//3. now check to see if the user has a reservation for this item
			else if ( DoesUserHaveReservationForCollectionItem(CollectionItemID, userID) == true )
			{
				errorList.Add(ERROR_USERHASRESERVATION);
				return -1;
			}

			//if made it here then create the reservation...
			using ( Reservation reservation = new Reservation(CollectionItemID, userID))
			{
				// The checks repeat those in ValidateReservation. If all pass, the reservation is
				// inserted and loaded, and its id is read before the using block disposes it.
				return reservation.ID;
			}

		}//end function Create

		#endregion

	}//end class Reservation

}//end namespace definition
