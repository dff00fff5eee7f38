/*
 * Holds one periodical subscription row of a collection item and the rules around it. Before
 * saving, it validates the start date, frequency, issue count and duration. It refuses to remove a
 * subscription that serial issues still refer to, and it provides helpers that count issues, test
 * completion and work out the next volume and issue due. Instance methods work on the loaded row
 * through the DataObject field getters and send updates through short-lived DataObject helpers.
 * The static methods open their own helper per call and throw when given -1 as the subscription
 * ID. Open also creates the frequency list that Validate consults, so Validate must follow Open.
 */
using System;
using System.Data;
using System.Reflection;

namespace LE
{
	/// <summary>
	/// Summary description for Subscription.
	/// </summary>
	internal class Subscription : DataObject
	{
		#region Alert Messages
		public const string QUERY_REMOVESUBSCRIPTION = "Would you like to remove this subscription?";
		public const string ERROR_CANTDELETESUBSCRIPTION = "This item cannot be removed because it is associated with entries in your database.";
		public const string QUERY_SUSCRIPTIONCOMPLETE = "This subscription is complete, are you sure you want to add a new issue?";
		#endregion
		#region Enums
		/// <summary>
		/// How the subscription should be calculated.
		/// </summary>
		public enum SubscriptionDuration
		{
			/// <summary>
			/// Calculate subscription in months.
			/// </summary>
			Months,
			/// <summary>
			/// Calculate subscription in weeks.
			/// </summary>
			Weeks,
			/// <summary>
			/// No subscription is specified.
			/// </summary>
			None
		};
		#endregion
		#region Variables
		/// <summary>
		/// Created afresh on every Open and disposed in Dispose(true); Validate reads it to compare
		/// duration types.
		/// </summary>
		FrequencyList listOfFrequencies;
		private int IDOfSubscription;
		#endregion
        #region Properties
        /// <summary>
        /// A list of frequencies.
        /// </summary>
        public FrequencyList ListOfFrequencies
        {
            get
            {
                return listOfFrequencies;
            }
        }
		/// <summary>
		/// Gets the ID of the subscription.
		/// </summary>
		public int ID
		{
			get
			{
				return IDOfSubscription;
			}
		}
		#endregion
        #region Constructor
		/// <summary>
		/// Subscription constructor for new subscription.
		/// </summary>
		/// <param name="ID">Not used; a new subscription is created.</param>
		/// <param name="collectionItemID">The ID of the collection item the subscription will be added to.</param>
		/// <returns></returns>
		public Subscription(Int32 ID, Int32 collectionItemID)
		{
			// The ID argument is ignored: a new row is always inserted for collectionItemID and
			// then loaded.
			NewlyCreated = true;

			IDOfSubscription = New(collectionItemID);

			Open();
		}
		/// <summary>
		/// Subscription constructor.
		/// </summary>
		/// <param name="ID">The ID of the subscription</param>
		/// <returns></returns>
		public Subscription(Int32 ID)
		{
			if(ID != -1)	// If new then don't open (open was done during Insert)
			{
				NewlyCreated = false;

				IDOfSubscription = ID;

				Open();
			}
		}
        /// <summary>
        /// Subscription dispose.
        /// </summary>
        ~Subscription()
        {
            // A finalizer call passes false, so only the base cleanup runs and the frequency list,
            // a managed object, is left alone.
            Dispose(false);
        }
        /// <summary>
        /// Subscription dispose.
        /// </summary>
        public new void Dispose()
        {
            Dispose(true);
            // After an explicit dispose the finalizer is no longer needed, so it is suppressed.
            GC.SuppressFinalize(this);
        }
        /// <summary>
        /// Releases any unmanaged resources used.
        /// </summary>
        /// <param name="isDisposing">If true then disposing; if false the  finalizing.</param>
        protected new virtual void Dispose(bool isDisposing)
        {
            // The disposed flag makes repeated calls harmless; it is set only after the base
            // cleanup has run.
            if (disposed == true)
                return;

            if (isDisposing == true)
            {
                if (listOfFrequencies != null)
                    listOfFrequencies.Dispose();
            }

            base.Dispose(isDisposing);

            disposed = true;
        }
		#endregion
		#region Methods
        /// <summary>
        /// Opens the current record in the dataset.
        /// </summary>
        /// <returns>bool</returns>
        public override bool Open()
        {
            // Replaced on every Open, before the row is read.
            listOfFrequencies = new FrequencyList();

            AddParameter("@ID", IDOfSubscription);
			
            return Open("Subscription_GetByID");
        }
        /// <summary>
        /// Checks fields are valid.
        /// </summary>
        /// <param name="errorList">If errors are found this will contain the errors</param>
        /// <returns>
        /// TRUE if valid; else FALSE
        /// </returns>
        public override bool Validate(ref StringList errorList)
        {
            // Clears the caller's list first, so it ends up holding only this validation's
            // messages.
            errorList.Clear();

            bool isValid = true;

            if(GetFieldAsString("StartDate").Trim().Length == 0)
            {
                errorList.Add("Start Date: Field cannot be blank.");
                isValid = false;
            }

            // A blank value and a value below 1 both count as missing, e.g. a FrequencyID of 0.
            if((GetFieldAsString("FrequencyID").Trim().Length == 0) || (GetFieldAsInt("FrequencyID") < 1))
            {
                errorList.Add("Publication frequency: Field cannot be blank.");
                isValid = false;
            }

            if((GetFieldAsString("Issues").Trim().Length == 0) || (GetFieldAsInt("Issues") < 1))
            {
                errorList.Add("No. of issues for subscription: Field cannot be blank.");
                isValid = false;
            }

            // Duration and DurationType are required only when the subscription is measured by
            // time.
            if(GetFieldAsBool("SubscriptionByDuration") == true)
            {
                if(GetFieldAsInt("Duration") < 1)
                {
                    errorList.Add("Time of duration: Field cannot be blank.");
                    isValid = false;
                }

                if(GetFieldAsString("DurationType").Trim().Length == 0)
                {
                    errorList.Add("Type of duration for the subscription: Field cannot be blank.");
                    isValid = false;
                }
            }

            if(GetFieldAsBool("SubscriptionByDuration") == true)
            {
                // The list is sorted by ID so FindRow can locate the chosen frequency, and the
                // caller's sort order is then put back.
                string currentSortString = ListOfFrequencies.SortField;
                ListOfFrequencies.Sort("ID");
                int index = ListOfFrequencies.FindRow("ID", GetFieldAsInt("FrequencyID"));
                string stringValue = ListOfFrequencies.GetFieldAsString(index, "DurationType");
                ListOfFrequencies.Sort(currentSortString);

                // The frequency's duration type is upper-cased and compared against the
                // subscription's stored DurationType.
                if(stringValue.ToUpper() != GetFieldAsString("DurationType"))
                {
                    errorList.Add("Type of duration for publication and subscription fields must match.");
                    isValid = false;
                }
            }

            // Records the outcome in the base field isValidated as well as returning it.
            isValidated = isValid;

            return isValid;
        }
        /// <summary>
        /// Update subscription details in the database.
        /// </summary>
        /// <returns>
        /// TRUE if successful else FALSE
        /// </returns>
        public override bool Save(ref StringList errorList)
        {
            // Nothing is written unless Validate passes, and errorList then holds the reasons.
            if(Validate(ref errorList) == false)
                return false;

            DataObject SUBUpdate = new DataObject();

            try
            {
                SUBUpdate.AddParameter("@ID", IDOfSubscription);
                SUBUpdate.AddParameter("@StartDate", GetField("StartDate"));
                SUBUpdate.AddParameter("@IssuesPerVolume", GetField("IssuesPerVolume"));
                SUBUpdate.AddParameter("@Cost", GetField("Cost"));
                SUBUpdate.AddParameter("@DeliveryDay", GetField("DeliveryDay"));
                SUBUpdate.AddParameter("@FrequencyID", GetField("FrequencyID"));
                SUBUpdate.AddParameter("@SubscriptionByDuration", GetField("SubscriptionByDuration"));
                SUBUpdate.AddParameter("@Duration", GetField("Duration"));
                SUBUpdate.AddParameter("@DurationType", GetField("DurationType"));

				// All editable fields go out in a single update, so a field left out of this list
				// would not be saved.
				SUBUpdate.AddParameter("@Issues", GetField("Issues"));

                return SUBUpdate.Execute("Subscription_UpdateByID");
            }
            finally
            {
                SUBUpdate.Dispose();
            }
        }
        /// <summary>
        /// Creates a new subscription.
        /// </summary>
        /// <param name="collectionItemID">The ID of the collection item the subscription will be added to</param>
        /// <returns>
        /// ID of the new subscription
        /// </returns>
        public Int32 New(Int32 collectionItemID)
        {
            DataObject SUBAdd = new DataObject();

            try
            {
                SUBAdd.AddParameter("@CollectionItemID", collectionItemID);
                // The output parameter is seeded with -1; the new key comes back through newID.
                SUBAdd.AddParameter("@ID", -1, ParameterDirection.Output);

                Int32 newID = -1;
                SUBAdd.Open("Subscription_Add", ref newID);

                return newID;
            }
            finally
            {
                SUBAdd.Dispose();
            }
        }
        /// <summary>
        /// Removes subscription.
        /// </summary>
        /// <returns>
        /// TRUE if successful else FALSE
        /// </returns>
        public override bool Remove()
        {
            // Removal is refused, returning false, while any serial issue still refers to this
            // subscription. The count comes back through the @TotalCount output parameter.
            Int32 count = 0;

            DataObject SUBRemove = new DataObject();

            try
            {
                //Check if serial issue is associated with subscription.
                SUBRemove.AddParameter("@SubscriptionID",this.ID,ParameterDirection.Input);
                SUBRemove.AddParameter("@TotalCount", -1, ParameterDirection.Output);

                SUBRemove.Open("SerialIssue_GetCountBySubscriptionID", ref count);

                if(count > 0)
                    return false;
            }
            finally
            {
                SUBRemove.Dispose();
            }

            // The delete runs through a second helper, only after the first has been disposed.
            DataObject sub = new DataObject();
            
            try
            {
                sub.AddParameter("@ID", IDOfSubscription);

                return sub.Execute("Subscription_RemoveByID");
            }
            finally
            {
                sub.Dispose();
            }
        }
		/// <summary>
		/// Return the enum element which matches the parameter.
		/// </summary>
		/// <param name="subscriptionPeriodPeriod">String containing subscription value</param>
		/// <returns></returns>
		private SubscriptionDuration GetSubscriptionPeriodFromString(string subscriptionPeriodPeriod)
		{
			// An empty string throws. Any text other than months or weeks, ignoring case, gives
			// None.
			if (subscriptionPeriodPeriod == string.Empty)
			{
				InvalidOperationException ioException = Log.InvalidOperationException(GetType(),MethodInfo.GetCurrentMethod(),"subscriptionPeriodPeriod");
				throw ioException;
			}

			if(subscriptionPeriodPeriod.ToUpper()==SubscriptionDuration.Months.ToString().ToUpper())
				return SubscriptionDuration.Months;

			if(subscriptionPeriodPeriod.ToUpper()==SubscriptionDuration.Weeks.ToString().ToUpper())
				return SubscriptionDuration.Weeks;

			return SubscriptionDuration.None;
		}
		/// <summary>
		/// Calculate how many issues for a subscription.
		/// </summary>
		/// <param name="frequency">Value for the release frequency of the collection item</param>
		/// <param name="period">Value for the length of the subscription (ie. period in days, weeks, months)</param>
		/// <param name="duration">String value indicating the untis of the period field</param>
		/// <remarks>A value is returned if subscription is defined by an amount; i.e. '1' - (1 on 'Subscription Duration:' field), if subscription is defined by time i.e. '2 weeks','3 months' then no issues is returned.</remarks>
		/// <returns>Integer containing count of issues for subscription</returns>
		public int CalculateIssueForSubscriptiion(decimal frequency, int period, string duration)
		{
			// A period below 1 or an empty duration gives -1 before the string is parsed, so the
			// empty-string throw in GetSubscriptionPeriodFromString is never reached from here.
			if((period < 1) || (duration == string.Empty))
				return -1;

			SubscriptionDuration subscriptionPeriod = GetSubscriptionPeriodFromString(duration);

			// By months, the issue count is the period divided by the frequency rounded to an
			// integer, e.g. 12 months at frequency 2 gives 6. A frequency below 1 gives -1.
			if(subscriptionPeriod == SubscriptionDuration.Months)
			{
				if(frequency < 1)
					return -1;

				return period / Convert.ToInt32(frequency);
			}
			else
			{
				// Weeks and unrecognised units share this branch: the issue count is period times
				// frequency, converted to an integer. With a fractional frequency an odd period is
				// first reduced by one, e.g. 5 weeks at 0.5 gives 4 * 0.5 = 2, while 3 weeks at 2
				// gives 6.
				if((period % 2 != 0) && (frequency < 1))
					period = period - 1;

				return Convert.ToInt32(((decimal)period * frequency));
			}
		}
		/// <summary>
		/// Determines if the selected subscription is complete.
		/// </summary>
		/// <param name="subscriptionID">The ID of the subscription to determine status from.</param>
		/// <returns>
		/// True if complete else false
		/// </returns>
        public static bool IsSubscriptionComplete(Int32 subscriptionID)
        {
            // -1 throws instead of querying.
            if (subscriptionID == -1)
            {
                InvalidOperationException ioException = Log.InvalidOperationException(null,null, "subscriptionID");
                throw ioException;
            }

            DataObject data = new DataObject();

            try
            {
                data.AddParameter("@ID", subscriptionID);
                // The procedure returns the target issue count and the count received so far in
                // one row.
                data.Open("Subscription_GetCountOfIssuesReceived");

                if (data.Count > 0)
                {
                    int countOfIssues = data.GetFieldAsInt("Issues");
                    int countOfrecordedIssues = data.GetFieldAsInt("IssuesReceived");

                    // Complete once the received issues reach or pass the target, e.g. 12 of 12.
                    // If no row comes back, the subscription counts as not complete.
                    if (countOfrecordedIssues >= countOfIssues)
                        return true;
                    else
                        return false;
                }
                else
                {
                    return false;
                }
            }
            finally
            {
                data.Dispose();
            }
        }
        /// <summary>
        /// Determines if the issue already exists against the subscription.
        /// </summary>
        /// <param name="subscriptionID">The ID of the subscription</param>
        /// <param name="collectionItemID">The ID of the collection item the issue is associated with</param>
        /// <param name="volume">The volume of the issue for which to determine if already exists</param>
        /// <param name="issue">The issue to determine if already exists</param>
        /// <returns>TRUE if already exists; FALSE if it does not.</returns>
        public static bool DoesCopyOfIssueAlreadyExist(Int32 subscriptionID, Int32 collectionItemID, int volume, int issue)
        {
            if (subscriptionID == -1)
            {
                InvalidOperationException ioException = Log.InvalidOperationException(null,null, "subscriptionID");
                throw ioException;
            }

            DataObject data = new DataObject();

            try
            {
                data.AddParameter("@SubscriptionID", subscriptionID);
                data.AddParameter("@Volume", volume);
                data.AddParameter("@Issue", issue);
                data.AddParameter("@ID", collectionItemID);

                // Any positive NumberOfIssueCopies counts as already existing, and no row counts
                // as not existing.
                data.Open("SerialIssue_GetCountOfReceivedIssues");

                if (data.Count > 0)
                {
					int countOfCopies = data.GetFieldAsInt("NumberOfIssueCopies");

					if(countOfCopies > 0)
						return true;
					else
						return false;
                }
                else
                {
                    return false;
                }
            }
            finally
            {
                data.Dispose();
            }
        }
		/// <summary>
		/// Increase the count of issues received by one.
		/// </summary>
		/// <param name="subscriptionID">The ID of the subscription for which to update the record</param>
		/// <param name="countOfCopies">The count of copies of the issue in the database, usually 1 but can be more and unlimited 0, in which case the subscription count of received issues should not be set.</param>
		/// <returns>True if successful</returns>
        public static bool AlterCountOfIssuesReceivedForSubscription(Int32 subscriptionID, int countOfCopies)
        {
            if (subscriptionID == -1)
            {
                InvalidOperationException ioException = Log.InvalidOperationException(null, null, "subscriptionID");
                throw ioException;
            }

            DataObject data = new DataObject();

            try
            {
                data.AddParameter("@ID", subscriptionID);
                data.AddParameter("@CountOfCopies", countOfCopies);

                // The method returns true once this call completes without throwing.
                data.Execute("Subscription_UpdateCountOfIssuesReceived");

                return true;
            }
            finally
            {
                data.Dispose();
            }
        }
        /// <summary>
        /// Gets the next issue and volume for the specfied subscription.
        /// </summary>
        /// <param name="subscriptionID">The ID of the subscription</param>
        /// <param name="volume">The volume the next issue is to be added to</param>
        /// <param name="issue">Then next issue</param>
        /// <returns>TRUE if successful else FALSE</returns>
        public static bool GetNextIssueForSubscription(Int32 subscriptionID, ref Int32 volume, ref Int32 issue)
        {
            if (subscriptionID == -1)
            {
                InvalidOperationException ioException = Log.InvalidOperationException(null, null, "subscriptionID");
                throw ioException;
            }

            DataObject data = new DataObject();

            try
            {
                data.AddParameter("@SubscriptionID", subscriptionID);
                // Reads the latest volume and issue recorded for the subscription, together with
                // IssuesPerVolume.
                data.Open("SerialIssue_GetIssueCountForVolumeBySubscriptionID");

                if (data.Count > 0)
                {
                    volume = data.GetFieldAsInt("Volume");
                    issue = data.GetFieldAsInt("Issue");
	
					// The next issue follows the latest one; past the volume size it wraps to
					// issue 1 of the next volume. For example, volume 2 issue 12 with 12 issues
					// per volume gives volume 3 issue 1.
					issue = issue + 1;

					int issuesPerVolume = data.GetFieldAsInt("IssuesPerVolume");

					if(issue > issuesPerVolume)
					{
						issue = 1;
						volume = volume + 1;
					}
				}

				// With no row, volume and issue keep the caller's values. Either way both are
				// raised to at least 1, so a caller passing zeros gets volume 1 issue 1.
				if(volume < 1)
					volume = 1;

				if(issue < 1)
					issue = 1;

               // Always true once the query has run.
               return true;
            }
            finally
            {
                data.Dispose();
            }
        }
        #endregion
    }
}
