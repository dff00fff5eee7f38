/*
 * Lists the current user's favourites lists sorted by name, and creates, renames or removes a list
 * by ID through a short-lived Favorite. These calls change only the database; the loaded rows stay
 * as they were until Refresh runs the query again.
 */
using System;
using System.Windows;
using System.Windows.Forms;
using System.Reflection;

namespace LE
{
    public class FavoritesList : DataObject
    {
        #region IDataObject methods
        public override bool Open()
        {
            int userID = Security.User.GetFieldAsInt("ID");

            AddParameter("@UserID",userID);
            return Open("Favorite_ListByUserID", "Name");
        }

        public override bool Refresh()
        {
            // Cleared so the query gets a single @UserID, not a second copy of the one from Open.
            Parameters.Clear();

            int userID = Security.User.GetFieldAsInt("ID");

            AddParameter("@UserID", userID);

            return base.Refresh();
        }

        public bool Remove(int ID)
        {
            // -1 is refused because Favorite(-1) would create a new list rather than load one.
            if (ID == -1)
            {
                ArgumentOutOfRangeException e = Log.ArgumentOutOfRangeException(GetType(), MethodBase.GetCurrentMethod(), "ID");
                throw e;
            }
            using (Favorite f = new Favorite(ID))
                return f.Remove();
        }
        #endregion

        public const string TEXT_NEWFAVORITELIST = "New Favorites List";
        public const string TEXT_FAVORITELISTNAME = "Name of list:";

        public int New(string nameOfList)
        {
            // Blank or whitespace names get the default name; a null name throws at Trim.
            if(nameOfList.Trim() == string.Empty)
                nameOfList = TEXT_NEWFAVORITELIST;

            using (Favorite f = new Favorite(nameOfList))
                return f.ID;
        }

        public bool Update(int ID, string nameOfList)
        {
            // Favorite(-1) creates a new list, so an ID of -1 here creates a list and then renames
            // it.
            using (Favorite l = new Favorite(ID))
            {
                // The error list is created only to satisfy Save and isn't passed back; the caller
                // sees only Save's result.
                StringList list = new StringList();
                l.SetFieldValue("Name", nameOfList);
                return l.Save(ref list);
            }
        }
    }
}
