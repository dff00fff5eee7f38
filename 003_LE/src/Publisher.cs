/*
 * Loads, creates, validates, saves and deletes one publisher record through stored procedures.
 * Every constructor ends in Open, which needs a valid IDOfPublisher, so a new publisher is first
 * inserted by New under a placeholder name and only then loaded. Save re-validates before writing
 * the fields back by ID, and Remove first counts the catalogue items that use the publisher.
 * GetOrAddPublisher combines the name lookup with creation and returns an ID or -1.
 */
using System;
using System.Data;
using System.Windows.Forms;

namespace LE {
    /// <summary>
    /// Represents publisher of media contained in user's library
    /// </summary>
    public class Publisher : DataObject {
        /// <summary>
        /// Prompt and refusal texts for callers; Remove itself just returns false when items still
        /// use the publisher.
        /// </summary>
        public const string QUERY_REMOVEPUBLISHER = "Would you like to remove this publisher?";
        public const string ERROR_CANTDELETEPUBLISHER = "This item cannot be removed because it is associated with entries in your database.";
        private int IDOfPublisher;
        private Media mediaTypeOfPublisher;
        public int ID { get { return IDOfPublisher; } }
        public Media MediaTypeOfPublisher { get { return mediaTypeOfPublisher; } set { mediaTypeOfPublisher = value; } }
        private string TEXT_NEWPUBLISHER = "New item...";
        /// <summary>
        /// Constructor: allocates a new publisher object
        /// </summary>
        public Publisher(Media mediaType) {
            if ( mediaType == null ) {
                ArgumentNullException A = Log.ArgumentNullException(GetType(), System.Reflection.MethodBase.GetCurrentMethod(), "mediaType");
                throw A;
            }
            mediaTypeOfPublisher = mediaType;
            NewlyCreated = true;
            // New inserts the row first so Open has an ID to load; if the insert fails New returns
            // -1 and Open throws InvalidOperationException.
            IDOfPublisher = New();
            Open();
        }
        /// <summary>
        /// Constructor: opens a publisher by its ID
        /// </summary>
        public Publisher(int ID) {
            // Only -1 is rejected, because this class uses it to mean no publisher; any other
            // value goes straight to Open.
            if ( ID == -1 ) {
                ArgumentOutOfRangeException A = Log.ArgumentOutOfRangeException(GetType(), System.Reflection.MethodBase.GetCurrentMethod(), "ID");
                throw A;
            }
            NewlyCreated = false;
            IDOfPublisher = ID;
            Open();
        }
        public Publisher(string name) {
            if ( name == string.Empty ) {
                ArgumentNullException A = Log.ArgumentNullException(GetType(), System.Reflection.MethodBase.GetCurrentMethod(), "name");
                throw A;
            }
            int returnVal = -1;
            using ( DataObject D = new DataObject() ) {
                // Trimmed as Save trims it, so a name with surrounding spaces finds the row saved
                // without them; no media type is passed to the lookup.
                name = name.Trim();
                D.AddParameter("@Name", name);
                D.AddParameter("@ID", -1, ParameterDirection.Output);
                D.Open("Publisher_GetByName", ref returnVal);
            }
            // A positive output ID means a match; otherwise ID becomes -1 and nothing is opened,
            // which GetOrAddPublisher checks.
            if ( returnVal > 0 ) {
                NewlyCreated = false;
                IDOfPublisher = returnVal;
                Open();
            } else
                IDOfPublisher = -1;
        }
        public override bool Open() {
            // -1 comes from a failed insert or an unmatched name lookup, so there is no row to
            // load.
            if ( IDOfPublisher == -1 ) {
                InvalidOperationException A = Log.InvalidOperationException(GetType(), System.Reflection.MethodBase.GetCurrentMethod(), "IDOfPublisher");
                throw A;
            }
            AddParameter("@ID", IDOfPublisher);
            Open("Publisher_GetByID");
            return true;
        }
        public override bool Validate(ref StringList errorList) {
            // Cleared first so errors from an earlier call don't carry over; a valid publisher
            // leaves the list empty.
            errorList.Clear();
            bool valid = true;
            //in name?
            if ( GetFieldAsString("Name").Trim().Length == 0 ) {
                errorList.Add("Name: Field cannot be blank.");
                valid = false;
            }
            isValidated = valid;
            return valid;
        }
        public override bool Save(ref StringList errorList) {
            // A blank or whitespace-only name returns false here with the error in errorList, and
            // nothing is written.
            if ( !Validate(ref errorList) )
                return false;
            using ( DataObject D = new DataObject() ) {
                D.AddParameter("@ID", IDOfPublisher);
                // Taken from the loaded fields rather than MediaTypeOfPublisher, so setting that
                // property alone does not change the saved media type.
                D.AddParameter("@MediaTypeID", GetFieldAsInt("MediaTypeID"));
                D.AddParameter("@Address", GetFieldAsString("Address"));
                string name = GetFieldAsString("Name").Trim();
                D.AddParameter("@Name", name);
                D.AddParameter("@Website", GetFieldAsString("Website"));
                D.AddParameter("@Email", GetFieldAsString("Email"));
                return D.Execute("Publisher_UpdateByID");
            }
        }
        public override int New() {
            using ( DataObject D = new DataObject() ) {
                D.AddParameter("@MediaTypeID", mediaTypeOfPublisher.ID);
                D.AddParameter("@Name", TEXT_NEWPUBLISHER);
                D.AddParameter("@ID", -1, ParameterDirection.Output);
                int returnVal = -1;
                // The new ID arrives through the @ID output parameter; -1 if the procedure call
                // fails.
                if ( D.Open("Publisher_Add", ref returnVal) )
                    return returnVal;
                else
                    return -1;
            }
        }
        public override bool Remove() {
            int count = 0;
            using ( DataObject D = new DataObject() ) {
                D.AddParameter("@PublisherID", ID, ParameterDirection.Input);
                D.AddParameter("@TotalCount", -1, ParameterDirection.Output);
                // Any referencing item, for example a count of 3, makes Remove return false before
                // the delete procedure runs.
                D.Open("CollectionItem_GetCountByPublisherID", ref count);
                if ( count > 0 )
                    return false;
            } // using
            using ( DataObject D = new DataObject() ) {
                D.AddParameter("@ID", ID);
                return D.Execute("Publisher_RemoveByID");
            }
        }
        /// <summary>
        /// Add a new publisher, if necessary
        /// </summary>
        /// <returns>The ID of the publisher, or -1 if error</returns>
        public static int GetOrAddPublisher(string name, Media mediaType) {
            // Null, empty or whitespace-only names give -1 before any lookup; an existing publisher
            // is reused and only an unmatched name creates one.
            if ( string.IsNullOrEmpty(name) || name.Trim().Length == 0 )
                return -1;
            Publisher publisher = new Publisher(name);
            if ( publisher.ID == -1 ) {
                if ( name != string.Empty ) {
                    // Creating inserts a placeholder row under mediaType, renames it and saves; a
                    // failed save returns -1.
                    publisher = new Publisher(mediaType);
                    publisher.SetFieldValue("Name", name);
                    StringList sl = new StringList();
                    if ( publisher.Save(ref sl) )
                        return publisher.ID;
                    else
                        return -1;
                } else
                    return -1;
            }
            return publisher.ID;
        }
    }
}
