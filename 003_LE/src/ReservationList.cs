/*
 * Lists reservations either for one collection item across all users or for one user across all
 * items. The choice depends on whether the collection-item id is -1. The constructor stores both
 * ids and opens at once, and Refresh makes the same choice when it adds its parameter again.
 */
namespace LE
{
	/// <summary>
	/// Summary description for ReservationList.
	/// </summary>
	public class ReservationList : DataObject
	{

		#region Properties

		/// <value>
		/// Indicates the ParentID of the CollectionItemID
		/// </value>
		private int IDOfParentCollectionItem;

		/// <value>
		/// Indicates the ParentID of the UserID
		/// </value>
		private int IDOfParentUser;

		/// <value>
		/// Indicates the ParentID of the CollectionItemID
		/// </value>
		public int ParentCollectionItemID
		{
			get
			{
				return IDOfParentCollectionItem;
			}
			set
			{
				IDOfParentCollectionItem = value;
			}
		}//end property ParentCollectionItemID

		/// <value>
		/// Indicates the ParentID of the UserID
		/// </value>
		public int ParentUserID
		{
			get
			{
				return IDOfParentUser;
			}
			set
			{
				IDOfParentUser = value;
			}
		}//end property ParentUserID

		#endregion

		#region Constructors

		public ReservationList(int collectionItemID, int userID)
		{
			IDOfParentCollectionItem		= collectionItemID;
			IDOfParentUser					= userID;
			Open();

		}//end constructor 1

		#endregion

		#region Methods

		public override bool Open()
		{
			bool opened;
			//we are interested in the reservations for one COLLECTIONITEM
			//across ALL users...
			if ( IDOfParentCollectionItem != -1)
			{
				// Any collection-item id other than -1 wins, so (17, 42) lists item 17's
				// reservations and ignores user 42, while (-1, 42) lists user 42's reservations.
				AddParameter("@CollectionItemID", IDOfParentCollectionItem);

				opened = Open("Reservation_ListByCollectionItem","ID");
			}
			else //we are interested in the reservations for one PERSON (a.k.a. user)
					//across ALL COLLECTIONITEMs
			{
				AddParameter("@UserID", IDOfParentUser);

				opened = Open("Reservation_ListByUser","Title");
			}

			return opened;

		}//end function Open

		public override bool Refresh()
		{
			ClearParameters();
			if ( IDOfParentCollectionItem != -1)
				AddParameter("@CollectionItemID", IDOfParentCollectionItem);
			else
				AddParameter("@UserID", IDOfParentUser);
					
			base.Refresh();
			return true;

		}//end function Refresh

		public bool Remove(int ID)
		{
			// The Reservation constructor throws for an ID below 1 and loads the row before Remove
			// deletes it by that ID.
			Reservation oObject = new Reservation(ID);

			return oObject.Remove();

		}//end function Remove

		#endregion

	}//end class ReservationList

}//end namespace definition
