/*
 * Wraps one category link row, which is reached only through stored procedures: CategoryLink_Add
 * creates it, CategoryLink_GetByID loads it into the inherited fields, CategoryLink_UpdateByID
 * saves it and CategoryLink_RemoveByID deletes it. The two-argument constructor inserts a new link
 * and then opens it, while the one-argument constructor opens an existing ID. Save always
 * validates first, and each write uses its own DataObject, which is disposed in a finally block.
 */
using System.Data;
using System.Windows.Forms;

namespace LE
{
    /// <summary>
    /// Represents a link to a category on an item in a collection.
    /// </summary>
	class CategoryLink : DataObject
    {
        #region Stubs

		public const string QUERY_REMOVELINK = "Would you like to remove the link with this category?";
		public const string TEXT_UPDATECATEGORY = "Updating category links...";

        #endregion

		#region Member variables

        /// <summary>
        /// The ID of the category link.
        /// </summary>
        private int IDOfCategoryLink;

		#endregion

        /// <summary>
        /// Gets the ID of the category link.
        /// </summary>
        public int ID
        {
            get {	return IDOfCategoryLink;    }
        }

        /// <summary>
        /// Creates a category link object with newly defined values.
        /// </summary>
        public CategoryLink(int categoryID, int collectionItemID)
        {
            NewlyCreated = true;
            // The insert runs before Open so that IDOfCategoryLink already holds the key the
            // database returned when the row is loaded.
            IDOfCategoryLink = New(categoryID, collectionItemID);
            Open();
        }

        /// <summary>
        /// Creates a category link object based on an existing category link.
        /// </summary>
        public CategoryLink(int ID)
        {
			// An ID of -1 means no link: the object is left unopened, and NewlyCreated is not set
			// here.
			if (ID == -1) return;

            NewlyCreated = false;
            IDOfCategoryLink = ID;
            Open();
        }

        /// <summary>
        /// Opens a category from the categoryLink table.
        /// </summary>
        public override bool Open()
        {
            // get the category
            AddParameter("@ID", IDOfCategoryLink);
            // @ID is added to this object's own parameters just before Open runs the procedure
            // that fills the fields.
            return Open("CategoryLink_GetByID");
        }

        /// <summary>
        /// Validates the fields associated with this category link.
        /// </summary>
        /// <param name="errorList">The list of errors encountered.</param>
        /// <returns>True if everything validates fine and false otherwise.</returns>
        public override bool Validate(ref StringList errorList)
        {
            // The caller's list is emptied first, so afterwards it holds only this link's errors;
            // a CategoryID of -1 from GetFieldAsInt is the only failure checked.
            errorList.Clear();
            bool valid = true;

            // validate the category
            if (GetFieldAsInt("CategoryID") == -1) { errorList.Add("Category: Fields cannot both be blank."); valid = false; }
            
            // isValidated keeps the outcome on the base object.
            isValidated = valid;
            return valid;
        }

        /// <summary>
        /// Saves the category to the database.
        /// </summary>
        public override bool Save(ref StringList errorList)
        {
            // Nothing is written when validation fails, and errorList then carries the reasons.
            if (!Validate(ref errorList)) return false;

            #region Save the category

			DataObject data = new DataObject();
			try
			{
				// save the category link
				data.AddParameter("@ID", IDOfCategoryLink);
				data.AddParameter("@CategoryID", GetFieldAsInt("CategoryID"));
				data.AddParameter("@Details", GetFieldAsString("Details"));
				data.AddParameter("@CollectionItemID", GetFieldAsString("CollectionItemID"));
				return data.Execute("CategoryLink_UpdateByID");
			}
			finally
			{
				data.Dispose();
			}

            #endregion
        }

        /// <summary>
        /// Creates a new database entry for a category link.
        /// </summary>
        /// <param name="categoryID">The category's ID.</param>
        /// <param name="collectionItemID">The item's ID.</param>
        /// <returns>The ID of the category's link.</returns>
        public int New(int categoryID, int collectionItemID)
        {
			DataObject data = new DataObject();
			try
			{
				// add the category link
				data.AddParameter("@CategoryID", categoryID);
				data.AddParameter("@CollectionItemID", collectionItemID);
				// @ID is declared as an output parameter, and Open hands the generated key back
				// through its ref argument, which starts at -1.
				data.AddParameter("@ID", -1, ParameterDirection.Output);

				// we need to retrieve the ID
				int ID = -1;
				data.Open("CategoryLink_Add", ref ID);

				return ID;
			}
			finally
			{
				data.Dispose();
			}
        }

        /// <summary>
        /// Removes this category link from the database.
        /// </summary>
        public override bool Remove()
        {
			// Deletes by IDOfCategoryLink only; the fields already loaded in memory are left as
			// they are.
			DataObject data = new DataObject();
			try
			{
				// remove the category link
				data.AddParameter("@ID", IDOfCategoryLink);
				return data.Execute("CategoryLink_RemoveByID");
			}
			finally
			{
				data.Dispose();
			}
        }
    }
}
