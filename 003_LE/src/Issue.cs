/*
 * Lists the issues of one periodical subscription through the SerialIssue_ListBySubscriptionID
 * procedure, keyed by the subscription ID. SerialIssue only holds the texts for the remove prompt
 * and its error. The list loads as soon as it is built. Open and Refresh both supply
 * @SubscriptionID, and the received-issue count is read from the subscription record itself.
 */
using System.Data.SqlClient;

namespace LE
{
	#region Issue
	public class SerialIssue : DataObject
	{
		public const string QUERY_REMOVEISSUE = "Would you like to remove this serial issue?";
		public const string ERROR_CANTDELETEISSUE = "This item cannot be removed because it is associated with entries in your database.";

		public SerialIssue() { }
	}
	#endregion
	#region IssueList
	public class SerialIssuelist : DataObject
	{
		/// <summary>
		/// Changing this through ParentSubscriptionID only takes effect at the next Open or
		/// Refresh.
		/// </summary>
		int IDOfParentSubscription;
		public int ParentSubscriptionID { get { return IDOfParentSubscription; } set { IDOfParentSubscription = value; } }

		public SerialIssuelist(int subscriptionID)
		{
			IDOfParentSubscription = subscriptionID;
			//fetch the data when this object is created.
			Open();
		}

		public override bool Open()
		{
			ClearParameters();
			AddParameter("@SubscriptionID", this.IDOfParentSubscription);
			return Open("SerialIssue_ListBySubscriptionID", "SerialIssue");
		}

		#region Update
		public override bool Refresh()
		{
			// Clearing first leaves only the one @SubscriptionID added here, using the current
			// subscription ID.
			ClearParameters();
			AddParameter("@SubscriptionID", this.IDOfParentSubscription);
			return base.Refresh();
		}
		#endregion

		/// <summary>
		/// Returns the number of received issues.
		/// </summary>
		/// <remarks>
		/// This might be an expensive operation because it has to go to the database and retreive data all over again
		/// </remarks>
		public int GetCountOfReceivedIssues()
		{
			//fetch back the subscription entry and retreive the number of received issues
			using (Subscription SubScription = new Subscription(IDOfParentSubscription))
				return SubScription.GetFieldAsInt("IssuesReceived");
		}
	}
	#endregion
}
