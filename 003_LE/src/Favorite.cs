/*
 * One favourites list held as a database row. The ID constructor loads an existing list, or
 * creates one with a default name when given -1; the name constructor always creates one; both
 * then call Open, so a new list is loaded right after its insert. New reads the current user's ID
 * from Security.User and returns the ID from the procedure's output parameter. Save runs Validate,
 * which has no checks, then writes the loaded Name field back by ID.
 */
using System.Data;

namespace LE
{
    class Favorite : DataObject
    {				
        private int IDOfFavorite;

        public int ID
        {
            get
            {
                return IDOfFavorite;
            }
        }

        #region constants
        public const string QUERTY_REMOCEFAVORITELIST = "Are you sure you want to remove this list?";
        #endregion
        /// <summary>
        /// Used only by the ID constructor; FavoritesList uses its own default name for blank
        /// names.
        /// </summary>
        private string TEXT_NEWFAVORITELIST = "New favorite list...";

        public Favorite(int ID)
        {
            // -1 stands for no list, so a new one is created.
            if (ID == -1)
            {
                NewlyCreated = true;
                IDOfFavorite = New(TEXT_NEWFAVORITELIST);
            }
            else
            {
                NewlyCreated = false;
                IDOfFavorite = ID;
            }

            Open();
        }

        public Favorite(string nameOfList)
        {
            NewlyCreated = true;
            IDOfFavorite = New(nameOfList);

            Open();
        }
		
		#region IDataObject methods
		public override bool Open()
		{
			AddParameter("@ID",IDOfFavorite);
			return Open("Favorite_GetByID");
		}

        public override bool Validate(ref StringList errorList)
        {
            errorList.Clear();
            
            bool valid = true;

            // No checks are made, so validation always passes.
            isValidated = valid;

            return valid;
        }

        public override bool Save(ref StringList errorList)
        {
            if (!Validate(ref errorList) == true)
                return false;

            DataObject d = new DataObject();

            try
            {
                d.AddParameter("@ID", IDOfFavorite);
                // Name is read from the loaded row, so a caller sets it with SetFieldValue before
                // Save, as FavoritesList.Update does.
                d.AddParameter("@Name", GetField("Name"));
                return d.Execute("Favorite_UpdateByID");
            }
            finally
            {
                d.Dispose();
            }		
        }

        /// <summary>
        /// creates a new favorites list for the current user
        /// </summary>
        public int New(string nameOfList)
        {
            DataObject d = new DataObject();

            try
            {
                int userID = Security.User.GetFieldAsInt("ID");

                d.AddParameter("@UserID", userID);
                d.AddParameter("@Name", nameOfList);
                d.AddParameter("@ID", -1, ParameterDirection.Output);

                int result = -1;
                // Open's success flag isn't checked; the caller gets whatever ID comes back
                // through the output parameter.
                d.Open("Favorite_Add", ref result);

                return result;
            }
            finally
            {
                d.Dispose();
            }		
        }

        public override bool Remove()
        {
            DataObject d = new DataObject();

            try
            {
                d.AddParameter("@ID", ID);

                // Deletes the list by ID; this object's loaded fields are kept.
                return d.Execute("Favorite_RemoveByID");
            }
            finally
            {
                d.Dispose();
            }
        }
        #endregion
    }
}
