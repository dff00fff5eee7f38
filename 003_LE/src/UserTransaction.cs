/*
 * Reads and updates user transactions through stored procedures. Each call creates its own
 * DataObject and disposes it in a finally block, even on an early return.
 */
using System;
using System.Data;

namespace LE
{
    public class UserTransaction : DataObject
    {
        public enum UserTransactionTypes
        {
            ALLOC,
            CHRG,
            LOAN,
            NONE,
            PYMT
        }

        /// <summary>
        /// Runs UserTransaction_GetTypeByID with the ID and compares the uppercased Type field with
        /// the enum names, so "pymt" yields PYMT.
        /// </summary>
        public static  UserTransactionTypes GetTypeFromID(int ID)
        {
            string type = string.Empty;
            DataObject dObj = new DataObject();

            try
            {
                dObj.AddParameter("@ID", ID, ParameterDirection.Input);

                // When Open reports false the result is NONE rather than an exception. A row whose
                // type matches no name also yields NONE.
                if (dObj.Open("UserTransaction_GetTypeByID"))
                {
                    type = dObj.GetFieldAsString(@"Type");

                    if (type.ToUpper() == UserTransactionTypes.ALLOC.ToString())
                        return UserTransactionTypes.ALLOC;

                    if (type.ToUpper() == UserTransactionTypes.CHRG.ToString())
                        return UserTransactionTypes.CHRG;

                    if (type.ToUpper() == UserTransactionTypes.LOAN.ToString())
                        return UserTransactionTypes.LOAN;

                    if (type.ToUpper() == UserTransactionTypes.PYMT.ToString())
                        return UserTransactionTypes.PYMT;
                
                    return UserTransactionTypes.NONE;
                }
                else
                    return UserTransactionTypes.NONE;
            }
            finally
            {
                dObj.Dispose();
            }
        }

        /// <summary>
        /// Passes the ID and flag to UserTransaction_SetSettledStatus. Nothing is returned to show
        /// whether a row changed.
        /// </summary>
        public static void SetSettledStatus(int ID, bool isSettled)
        {
            DataObject dObj = new DataObject();

            try
            {
                dObj.AddParameter("@ID", ID);
                dObj.AddParameter("@IsSettled", isSettled);
                dObj.Execute("UserTransaction_SetSettledStatus");
            }
            finally
            {
                dObj.Dispose();
            }
        }
    }
}
