/*
 * Wraps one collection record. The constructor either inserts a placeholder row through New() or
 * takes an existing ID, and Open() then loads that row by ID; for a new row it also fills Code
 * with the next accession number. Validate() requires a non-blank Name and rejects IsDefault when
 * a different collection already holds the default flag. Save() runs Validate() before writing
 * every field back, and Remove() first counts the items linked to the collection and deletes it
 * only when that count is zero. Each database step uses its own short-lived DataObject, disposed
 * in a finally block.
 */
using System;
using System.Data;
using System.Reflection;

namespace LE
{
    internal class Collection : DataObject
    {
        // Validation error messages:
        public const string QUERY_REMOVECOLLECTION = "Would you like to remove this collection?";
        public const string ERROR_CANTDELETECOLLECTION = "This item cannot be removed because it is associated with entries in your database.";
        public const string ERROR_DEFAULTALREADYEXISTS = "There is already another item marked as the default collection.";

        /// <summary>
        /// Database key of the loaded row; -1 means there is no row, and Open() refuses that with
        /// an exception.
        /// </summary>
        private int IDOfCollection;
       
        public int ID
        {
            get { return IDOfCollection; }
        }

        #region Dispose() Idiom
        ~Collection() 
        {
            Dispose(false); 
        }

        /// <summary>
        /// Declared with new, so it runs when called through a Collection reference; it disposes
        /// once and stops the finalizer from running later.
        /// </summary>
        public new void Dispose()
        {
            Dispose(true); 
            GC.SuppressFinalize(this);
        }

        protected override void Dispose(bool isDisposing)
        {
            if (disposed)
                return;

            base.Dispose(isDisposing); // dispose of the parent object (the DataObject class)

            disposed = true;
        }
        #endregion

		private string TEXT_NEWCOLLECTION = "New collection...";

        public Collection(int ID)
            :base()
        {
            // An ID of -1 asks for a brand-new record: New() inserts a row and returns its ID, and
            // NewlyCreated later tells Open() to assign an accession code.
            if (ID == -1)
            {
                NewlyCreated = true;
                IDOfCollection = New();
            }

            else
            {
                NewlyCreated = false;
                IDOfCollection = ID;
            }

            // Runs for both paths; if New() failed and returned -1, Open() throws here, so the
            // constructor never produces an object without a row.
            Open();
        }

        public override bool Open()
        {
            if (IDOfCollection == -1)
            {
                InvalidOperationException e = Log.InvalidOperationException(
                    GetType(), MethodBase.GetCurrentMethod(), "IDOfCollection");
                throw e;
            }

            AddParameter("@ID", IDOfCollection);
            Open("Collection_GetByID");

            if (NewlyCreated)
            {
                // Only the in-memory Code changes here; it reaches the database when Save() sends
                // @Code. An empty result leaves the Code loaded from the row untouched.
                string newAccessionNumber = AccessionNumber.GetNextValue(
                    AccessionNumber.AccessionNumberTypes.Collection);
                if (newAccessionNumber != string.Empty)
                    SetFieldValue("Code", newAccessionNumber);
            }

            return true;
        }

        public override bool Validate(ref StringList errorList)
        {
            // Earlier messages are cleared first, so after a call the list holds only this run's
            // errors.
            errorList.Clear();
            bool valid = true;
            int IDOfCurrentDefault;

            // Rules affecting everyone:

            // This item must have a name:
            if (GetFieldAsString("Name").Trim().Length == 0)
            {
                errorList.Add("Name: Field cannot be blank.");
                valid = false;
            }

            // If this item is marked as default ensure the item marked currently as the default collection is this item:
            if (GetFieldAsBool("IsDefault"))
            {
                IDOfCurrentDefault = GetIDOfDefaultCollection();
                // Passes when no default exists (-1) or the default is this row. Example: this row
                // has ID 7; a current default of 3 adds the error, and a current default of 7 does
                // not.
                if ((IDOfCurrentDefault > -1) && (IDOfCurrentDefault != IDOfCollection))
                {
                    errorList.Add("Is default collection: " + ERROR_DEFAULTALREADYEXISTS);
                    valid = false;
                }
            }

            isValidated = valid;
            return valid;
        }

        public override bool Save(ref StringList errorList)
        {
            // Validation fills errorList for the caller and stops the write when any rule fails.
            if (!Validate(ref errorList)) 
                return false;

            DataObject dataObject = new DataObject();

            try
            {
                dataObject.AddParameter("@ID", IDOfCollection);
                dataObject.AddParameter("@Code", GetField("Code"));
                dataObject.AddParameter("@Name", GetField("Name"));
                dataObject.AddParameter("@Description", GetField("Description"));
                dataObject.AddParameter("@IsDefault", GetField("IsDefault"));
                dataObject.AddParameter("@CreatedOnDate", GetField("CreatedOnDate"));
                dataObject.AddParameter("@OwnedByUserID", GetField("OwnedByUserID"));
                dataObject.AddParameter("@ApplyGroupSecurity", GetField("ApplyGroupSecurity"));
                // Every field is sent, so the whole row is rewritten from this object's values;
                // Execute's result becomes the method's result.
                return dataObject.Execute("Collection_UpdateByID");
            }

            finally
            {
                dataObject.Dispose();
            }
        }

        public override int New()
        {
            DataObject dataObject = new DataObject();

            try
            {
                dataObject.AddParameter("@Name", TEXT_NEWCOLLECTION);
                dataObject.AddParameter("@ID", -1, ParameterDirection.Output);
                int collectionID = -1;

                // Any failure of the insert yields -1, which the constructor stores and Open()
                // then rejects.
                if (dataObject.Open("Collection_Add", ref collectionID))
                    return collectionID;
                else
                    return -1;
            }

            finally
            {
                dataObject.Dispose();
            }
        }

        public static int GetIDOfDefaultCollection()
        {
            // Get the ID of the collection which is currently marked as default:
            DataObject dataObject = new DataObject();

            try
            {
                // Retreive the ID of the default collection:
                dataObject.AddParameter("@ID", -1, ParameterDirection.Output);
                int ID = -1;
                if (dataObject.Open("Collection_GetDefaultCollection", ref ID))
                {
                    // A missing or non-positive ID becomes -1, so callers treat every value above
                    // -1 as a real default.
                    if (ID > 0)
                        return ID;
                    else
                        return -1;
                }

                else 
                    return -1;
            }

            finally
            {
                dataObject.Dispose();
            }
        }

        public override bool Remove()
        {
            // Ensure we can safely remove this item:
            int totalCount = 0;
            DataObject dataObject = new DataObject();

            try
            {
                dataObject.AddParameter("@CollectionID", ID, ParameterDirection.Input);
                dataObject.AddParameter("@TotalCount", -1, ParameterDirection.Output);
                dataObject.Open("CollectionItem_GetCountByCollectionID", ref totalCount);
                if (totalCount > 0) return false; // cannot remove a collection if there are items associated with it.
            }

            finally
            {
                dataObject.Dispose();
            }

            // Remove this item from the database:
            DataObject dataObject1 = new DataObject();

            try
            {
                dataObject1.AddParameter("@ID", ID);
                // Reached only when the item count is zero or less; the result of
                // Collection_RemoveByID is returned.
                return dataObject1.Execute("Collection_RemoveByID");
            }

            finally
            {
                dataObject1.Dispose();
            }
        }
    }
}
