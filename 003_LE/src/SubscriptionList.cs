/*
 * Loads the subscriptions of one collection item, newest start date first. It keeps the item ID so
 * that Refresh can run the same query again. Remove goes through Subscription, so the check for
 * linked serial issues still applies.
 */
using System;
using System.Data;
using System.ComponentModel;

namespace LE
{
	/// <summary>
	/// Summary description for SubscriptionList.
	/// </summary>
	public class SubscriptionList : DataObject
	{
		#region Variables
		/// <summary>
		/// Open runs only once, in the constructor, so a change to ParentCollectionItemID takes
		/// effect on the next Refresh.
		/// </summary>
		private Int32 IDOfParentCollectionItem = -1;
		#endregion
		#region Properties
		public Int32 ParentCollectionItemID
		{
			get
			{
				return IDOfParentCollectionItem;
			}
			set
			{
				IDOfParentCollectionItem = value;
			}
		}
		#endregion
		#region Constructor
		public SubscriptionList(Int32 collectionItemID)
		{
			IDOfParentCollectionItem = collectionItemID;

			Open();
		}
		#endregion
		#region Methods
		/// <summary>
		/// Get list of subscriptions attached to the indicated ID.
		/// </summary>
		/// <returns>DataTable containing the list of subscriptions</returns>
        public override bool Open()
        {
            AddParameter("@CollectionItemID", IDOfParentCollectionItem);

			Open("Subscription_ListByCollectionItemID", "StartDate DESC");

			return true;
		}
        /// <summary>
        /// Refreshes the data source of the current dataset.
        /// </summary>
        /// <returns>bool</returns>
        public override bool Refresh()
        {
            // Clears the parameters from the previous load so @CollectionItemID is sent only once.
            ClearParameters();

            AddParameter("@CollectionItemID", IDOfParentCollectionItem);

            base.Refresh();

            return true;
        }
		/// <summary>
		/// Removes the subscription for the specified ID.
		/// </summary>
		/// <param name="ID">The ID of the subscription</param>
		/// <returns>TRUE if successful, else FALSE if not.</returns>
		public bool Remove(Int32 ID)
		{
			// The subscription row is loaded first and the object is disposed whatever Remove
			// returns. False means serial issues still refer to the subscription or the delete
			// failed.
			using(Subscription subscription = new Subscription(ID))
			{
				return subscription.Remove();
			}
		}
		#endregion
	}
}
