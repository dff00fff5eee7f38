/*
 * Holds one to-do record for the current user and writes it back through stored procedures.
 * Constructing with -1 or with a subject first inserts a new row via New, and Open then loads that
 * row by ID; any other ID just loads the existing row. Save validates, clamps the completion
 * percentage and updates the row through a separate data object. Remove deletes the row by ID. The
 * static checks read flags from the current user's membership role.
 */
using System;
using System.Reflection;
using System.Data;
using System.ServiceModel;
using System.Windows.Forms;

namespace LE
{
    // ****************************************************************************
    // ** 
    // ** Class:	    ToDo
    // ** 
    // ** Purpose:     Contains information about a todo.
    // **
    // ****************************************************************************
    internal class ToDo : DataObject
    {
        #region "Constants"
        // Query Constants...
        public const string QUERY_REMOVETODOITEM = "Would you like to remove this item?";

        // Error Constants...
        public const string ERROR_CANTDELETETODOITEM = "This item cannot be removed because it is associated with entries in your database.";
        #endregion

        #region "Class-level Variables"
        /// <summary>
        /// Database ID of the row; -1 means no row exists, and Open refuses that value.
        /// </summary>
        private int IDOfToDo;
        #endregion

        #region "Properties"
        public int ID
        {
            get
            {
                return IDOfToDo;
            }
        }
        #endregion

        #region "Local Constants"
        /// <summary>
        /// Subject given to a new row when the caller supplies an empty one.
        /// </summary>
        private string TEXT_NEWTODOITEM = "New todo...";
        #endregion

        public ToDo(int ID)
        {
            // -1 asks for a new row. New itself returns -1 if the insert fails, and in that case
            // the Open call below throws.
            if (ID == -1)
            {
                NewlyCreated = true;
                IDOfToDo = New(string.Empty);
            }
            else
            {
                NewlyCreated = false;
                IDOfToDo = ID;
            }
            
            Open();
        }

        public ToDo(string subject)
        {
            NewlyCreated = true;
            IDOfToDo = New(subject);
            Open();
        }
   
        public override bool Open()
        {
            // Reached when New failed to return an ID, so there is no row to load.
            if (IDOfToDo == -1)
            {
                InvalidOperationException e = Log.InvalidOperationException(GetType(), MethodInfo.GetCurrentMethod(), "IDOfCollection");
                throw e;
            }
            AddParameter("@ID", IDOfToDo);
            return Open("ToDo_GetByID");
        }            

        // ****************************************************************************
        // ** 
        // ** Function:    Validate
        // **
        // ** Parameters:  errorList - a string that this class will return with all the error
        // **                          descriptions that were encountered when the class tried 
        // **                          to validate the fields.        
        // **             
        // ** Notes:       This function validates all the fields in this collection
        // **
        // ****************************************************************************
        public override bool Validate(ref StringList errorList)
        {
            // Clear the error list...
            errorList.Clear();

            // Initialize...
            bool valid = true;

            // Validate...
            if (GetFieldAsString("Subject").Trim().Length == 0)
            {
                // A subject made only of whitespace counts as blank because it is trimmed before
                // the length check.
                errorList.Add("Subject: Field cannot be blank.");
                valid = false;
            }

            // Finished - Set validated flag...
            isValidated = valid;

            // Finished...
            return valid;
        }

        // ****************************************************************************
        // ** 
        // ** Function:    Save
        // **
        // ** Parameters:  errorList - a string that this method will update if it encountered any 
        // **                          errors when saving
        // **
        // ****************************************************************************
        public override bool Save(ref StringList errorList)
        {
            //********************
            // Validate 
            //********************
            if (!Validate(ref errorList))
            {
                // Returning here skips the update and leaves errorList holding only the messages
                // from this validation, since Validate clears it first.
                return false;
            }

            //********************
            // Save...
            //********************
            DataObject myDataObject;
            bool success;

            // The update parameters go on a separate data object, which the finally block disposes
            // whether or not the update succeeds.
            myDataObject = new DataObject();

            try
            {
                // Setup...
                myDataObject.AddParameter("@ID", IDOfToDo);
                myDataObject.AddParameter("@UserID", GetField("UserID"));
                myDataObject.AddParameter("@DueDate", GetField("DueDate"));
                myDataObject.AddParameter("@Subject", GetField("Subject"));
                myDataObject.AddParameter("@Details", GetField("Details"));
                myDataObject.AddParameter("@Priority", GetField("Priority"));

                // Make sure the percent complete is not below zero...
                success = (GetFieldAsInt("PercentComplete") >= 0);
                // A negative percentage is written back to the field as 0, so the check below sees
                // 0. For example, -5 becomes 0 and is saved as 0 percent, not complete.
                if (!success) SetFieldValue("PercentComplete", 0);

               // Make sure the percent complete is less than 100%...
               success = (GetFieldAsInt("PercentComplete") < 100);
                // Any value of 100 or more is saved as 100 percent with IsComplete true. For
                // example, 150 is sent as 100 and complete, while 99 is sent as 99 and not
                // complete.
                if (!success)
                {
                    myDataObject.AddParameter("@IsComplete", true);
                    myDataObject.AddParameter("@PercentComplete", 100);
                }
                else
                {
                    myDataObject.AddParameter("@PercentComplete", GetField("PercentComplete"));
                    myDataObject.AddParameter("@IsComplete", false);
                }

                // Save...
                return myDataObject.Execute("ToDo_UpdateByID");
            }
            finally
            {
                myDataObject.Dispose();
            }
        }

        public int New(string subject)
        {
            DataObject myDataObject = new DataObject();

            try
            {
                // Setup...
                int userID = Security.User.GetFieldAsInt("ID");
                myDataObject.AddParameter("@UserID", userID);

                // Only add subject if it has some text in it...
                if (subject != string.Empty) myDataObject.AddParameter("@Subject", subject);
                else myDataObject.AddParameter("@Subject", TEXT_NEWTODOITEM);

                myDataObject.AddParameter("@ID", -1, ParameterDirection.Output);

                // Save...
                int newID = -1;
                if (myDataObject.Open("ToDo_Add", ref newID))
                {
                    return newID;
                }

                // -1 signals that the insert failed; the constructors pass it on to Open, which
                // then throws.
                return -1;
            }
            finally
            {
                myDataObject.Dispose();
            }
        }

        public override bool Remove()
        {
            DataObject myDataObject = new DataObject();

            try
            {
                // Setup...
                myDataObject.AddParameter("@ID", ID);
                // Deletion uses the ID alone, and the stored procedure call's result is returned
                // as it comes.
                return myDataObject.Execute("ToDo_RemoveByID");
            }
            finally
            {
                myDataObject.Dispose();
            }
        }
        
        #region "Static methods"
        public static bool CanAdd()
        {
            return Security.MembershipRole.GetFieldAsBool("AllowAddNew");
        }

        public static bool CanEdit()
        {
            return Security.MembershipRole.GetFieldAsBool("AllowEdit");
        }

        public static bool CanRemove()
        {
            // Removal is permitted by the same AllowEdit flag that governs editing; no separate
            // flag is read here.
            return Security.MembershipRole.GetFieldAsBool("AllowEdit");
        }
        #endregion
    }
}
