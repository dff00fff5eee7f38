using System.ServiceModel;
using System.Windows.Forms;

namespace LE
{
    // ****************************************************************************
    // ** 
    // ** Class:	    ToDoList
    // ** 
    // ** Purpose:     Contains a list of todos
    // **
    // ****************************************************************************
    public class ToDoList : DataObject
    {
        #region "Class-level Variables"
        bool showAllItems = false;      // Used to determine whether or not this object shows complete todos.
        #endregion

        #region "Properties"
        public bool ShowAllItems
        {
            get
            {
               return showAllItems;
            }
            set
            {
                showAllItems = value;
            }
        }
        #endregion

        public override bool Open() 
        {
            // Prepare sort information
            int userID = Security.User.GetFieldAsInt("ID");

            // Create parameters...
            AddParameter("@UserID", userID);
            AddParameter("@ShowAll", showAllItems);

            // Get data...
            bool opened = Open("ToDo_ListByUserID", "DueDate");
            
            // Finished...
            return opened;
        }

        public override bool Refresh()
        {
            // Create parameters...
            Parameters.Clear();
            // Parameters were cleared just above so that only the current user's ID and flag are
            // sent, not values left over from Open or an earlier refresh.
            int userID = Security.User.GetFieldAsInt("ID");
            AddParameter("@UserID", userID);
            AddParameter("@ShowAll", showAllItems);

            return base.Refresh();
        }

        public bool Remove(int ID)
        {
            using (ToDo todoToRemove = new ToDo(ID))
            {
                return todoToRemove.Remove();
            }
        }
    }
}
