/*
 * Brings an existing database schema and its reference data up to date, and can also wipe the
 * catalogue data. Small helpers check the system catalog for a table, column, procedure or
 * function before acting, so each add, drop or rename can be rerun safely. Names and values are
 * spliced into SQL templates by string replacement, while existence checks pass real parameters.
 * Instance helpers catch failures and record them in listOfErrors, tagged with currentStep.
 * NextStep advances that step and raises OnStep with it.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace LE
{
    public partial class DatabaseUpdate
    {
        /// <summary>
        /// Returns false instead of throwing, so one failed step does not stop the steps after it.
        /// </summary>
        private bool ExecuteSQL(string SQL)
        {
            using (DataObject d = new DataObject())
            {
                try
                {
                    return d.ExecuteSQL(SQL);
                }
                catch (Exception ex)
                {
                    listOfErrors.Add("Task " + currentStep.ToString() + ":" + ex.Message);
                    return false;
                }
            }
        }

        private bool ExecuteSQL(string SQL, Dictionary<string, string> values)
        {
            DataObject d = new DataObject();
            try
            {
                foreach (string currentKey in values.Keys)
                {
                    d.AddParameter(currentKey, values[currentKey]);
                }
                return d.ExecuteSQL(SQL);
            }
            catch (Exception ex)
            {
                listOfErrors.Add("Task " + currentStep.ToString() + ":" + ex.Message);
                return false;
            }
            finally
            {
                if (d != null) d.Dispose();
            }
        }

        /// <summary>
        /// values must be a complete comma-separated VALUES list in the order of the thirteen
        /// listed columns, since it is pasted in as is. The insert runs only when no WebSource row
        /// carries the given UID.
        /// </summary>
        private string GetSQLForNewWebSource(string guid, string values)
        {
            string result = " DECLARE @Count int SELECT @Count = Count(ID) FROM WebSource WHERE UID = '@GUID' PRINT @Count IF @Count < 1 BEGIN \tINSERT INTO WebSource \t(UID, MediaTypeID, Code, Name, Description, Host, Port, DatabaseName, Password, Timeout, IsZ3950, IsSystem, IsEnabled) \tVALUES(@VALUES) END";

            result = result.Replace("@GUID", guid);
            result = result.Replace("@VALUES", values);

            return result;
        }

        /// <summary>
        /// Static, so failures are not added to listOfErrors. The first exception ends the run and
        /// returns false, and tables already emptied stay empty. The per-statement results of
        /// ExecuteSQL are ignored.
        /// </summary>
        public static bool EmptyDatabase()
        {
            using (DataObject d = new DataObject())
            {
                try
                {
                    d.ExecuteSQL(QUERY_EMPTYDATABASEOFCOLLECCTIONITEMS);
                    d.ExecuteSQL(QUERY_EMPTYDATABASEOFARTIST);
                    d.ExecuteSQL(QUERY_EMPTYDATABASEOFARTISTLINKS);
                    d.ExecuteSQL(QUERY_EMPTYDATABASEOFCATEGORY);
                    d.ExecuteSQL(QUERY_EMPTYDATABASEOFCATEGORYLINK);
                    d.ExecuteSQL(QUERY_EMPTYDATABASEOFCODE);
                    d.ExecuteSQL(QUERY_EMPTYDATABASEOFDOCUMENT);
                    d.ExecuteSQL(QUERY_EMPTYDATABASEOFPICTURE);
                    d.ExecuteSQL(QUERY_EMPTYDATABASEOFPRINTER);
                    d.ExecuteSQL(QUERY_EMPTYDATABASEOFPUBLISHER);
                    d.ExecuteSQL(QUERY_EMPTYDATABASEOFREVIEW);
                    d.ExecuteSQL(QUERY_EMPTYDATABASEOFSERIES);
                    d.ExecuteSQL(QUERY_EMPTYACCESSIONNUMBERS);
                    d.ExecuteSQL(QUERY_EMPTYDATABASEOFUSERTRANS);
                    return true;
                }
                catch (Exception)
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// Deletes every DatabaseField row, so SetTagForDatabaseField matches nothing until rows
        /// are added again.
        /// </summary>
        private void EmptyListOfDatabaseFields()
        {
            ExecuteSQL("Delete FROM DatabaseField");
        }

        /// <summary>
        /// Unlike ExecuteSQL, this method does not catch errors, so a failing lookup throws to the
        /// caller.
        /// </summary>
        private bool DoesTableExist(string tableName)
        {
            DataObject d = new DataObject();
            try
            {
                string SQL = QUERY_FINDTABLE;

                d.AddParameter("@TABLENAME", tableName);

                d.OpenSQLCommand("QueryToFindTable", SQL, "Count");
                int retVal = d.GetFieldAsInt("Count");
                if (retVal > 0) return true;
                return false;
            }
            finally
            {
                if (d != null) d.Dispose();
            }
        }

        /// <summary>
        /// When the table already exists the SQL is not run and true is returned, so a changed
        /// definition never alters an existing table.
        /// </summary>
        private bool AddTable(string tableName, string SQL)
        {
            if (DoesTableExist(tableName)) return true;
            return ExecuteSQL(SQL);
        }

        /// <summary>
        /// A missing table counts as success, so the call can be repeated.
        /// </summary>
        private bool DropTable(string tableName)
        {
            if (DoesTableExist(tableName) == false)
                return true;

            string SQL = QUERY_DROPTABLE;
            SQL = SQL.Replace("@TABLENAME", tableName);

            return ExecuteSQL(SQL);
        }

        private bool DoesColumnExist(string tableName, string columnName)
        {
            DataObject d = new DataObject();
            try
            {
                string SQL = QUERY_FINDCOLUMN;

                d.AddParameter("@TABLENAME", tableName);
                d.AddParameter("@COLUMNNAME", columnName);

                d.OpenSQLCommand("QueryToFindColumn", SQL, "Count");
                int retVal = d.GetFieldAsInt("Count");
                if (retVal > 0) return true;
                return false;
            }
            finally
            {
                if (d != null) d.Dispose();
            }
        }

        /// <summary>
        /// Example: ("Book", "Notes", "nvarchar(50)", true) builds " ALTER TABLE [Book] ADD Notes
        /// nvarchar(50) null ". With false, the nullability slot is left empty.
        /// </summary>
        private bool AddColumn(string tableName, string columnName, string dataType, bool allowNull)
        {
            if (DoesColumnExist(tableName, columnName))return true;

            string SQL = QUERY_ADDCOLUMN;
            SQL = SQL.Replace("@TABLENAME", tableName);
            SQL = SQL.Replace("@COLUMNNAME", columnName);
            SQL = SQL.Replace("@DATATYPE", dataType);
            if (allowNull)
                SQL = SQL.Replace("@ISNULL", "null");
            else
                SQL = SQL.Replace("@ISNULL", string.Empty);

            return ExecuteSQL(SQL);
        }

        /// <summary>
        /// tableName and columnName are used only for the existence check. SQL must add that same
        /// column, or every rerun will execute it again.
        /// </summary>
        private bool AddColumn(string tableName, string columnName, string SQL)
        {
            if (DoesColumnExist(tableName, columnName)) return true;
            return ExecuteSQL(SQL);
        }

        private bool DropColumn(string tableName, string columnName)
        {
            if (DoesColumnExist(tableName, columnName) == false)
                return true;

            string SQL = QUERY_DROPCOLUMN;
            SQL = SQL.Replace("@TABLENAME", tableName);
            SQL = SQL.Replace("@COLUMNNAME", columnName);

            return ExecuteSQL(SQL);
        }

        private bool RenameColumn(string tableName, string columnName, string newColumnName)
        {
            if (DoesColumnExist(tableName, columnName) == false)
                return true;

            string SQL = QUERY_RENAMECOLUMN;
            SQL = SQL.Replace("@TABLENAME", tableName);
            SQL = SQL.Replace("@COLUMNNAME", columnName);
            SQL = SQL.Replace("@NEWCOLUMNNAME", newColumnName);
            return ExecuteSQL(SQL);
        }

        private bool DoesSprocExist(string sprocName)
        {
            DataObject d = new DataObject();
            try
            {
                string strSQL = QUERY_FINDSPROC;

                d.AddParameter("@SPROCNAME", sprocName);

                d.OpenSQLCommand("QueryToFindSproc", strSQL, "Count");
                int retVal = d.GetFieldAsInt("Count");
                if (retVal > 0) return true;
                return false;
            }
            finally
            {
                if (d != null) d.Dispose();
            }
        }

        /// <summary>
        /// The procedure is always dropped and recreated, so the latest definition replaces any
        /// older one. The result of the drop is ignored, and only the create decides the return
        /// value.
        /// </summary>
        private bool AddSproc(string sprocName, string SQL)
        {
            DropSproc(sprocName);

            return ExecuteSQL(SQL);
        }

        private bool DropSproc(string sprocName)
        {
            if (DoesSprocExist(sprocName) == false)
                return true;

            string strSQL = QUERY_DROPSPROC;

            //Drop the sproc
            strSQL = strSQL.Replace("@SPROCNAME", sprocName);

            return ExecuteSQL(strSQL);
        }

        private bool DoesFuncExist(string funcName)
        {
            DataObject d = new DataObject();
            try
            {
                string strSQL = QUERY_FINDFUNC;

                d.AddParameter("@FUNCNAME", funcName);

                d.OpenSQLCommand("QueryToFindFunc", strSQL, "Count");
                int retVal = d.GetFieldAsInt("Count");
                if (retVal > 0) return true;
                return false;
            }
            finally
            {
                if (d != null) d.Dispose();
            }
        }

        /// <summary>
        /// DropFunc repeats the existence check, so a function that does not exist costs only an
        /// extra lookup.
        /// </summary>
        private bool AddFunc(string funcName, string SQL)
        {
            //Drop the func first if it exists
            if (DoesFuncExist(funcName))
                DropFunc(funcName);

            return ExecuteSQL(SQL);
        }

        private bool DropFunc(string funcName)
        {
            if (DoesFuncExist(funcName) == false)
                return true;

            //Drop the func
            string strSQL = QUERY_DROPFUNC;
            strSQL = strSQL.Replace("@FUNCNAME", funcName);

            return ExecuteSQL(strSQL);
        }

        /// <summary>
        /// Single quotes are doubled, so O'Brien becomes O''Brien inside the literal. A null type
        /// or description is passed to String.Replace as null, which removes the placeholder and
        /// leaves an empty string literal.
        /// </summary>
        private bool AddCode(int mediaTypeID, string type, string description)
        {
            string SQL = QUERY_ADDCODE;
            SQL = SQL.Replace("@MEDIATYPEID", mediaTypeID.ToString());
            SQL = SQL.Replace("@TYPE", type == null ? null : type.Replace("'", "''"));
            SQL = SQL.Replace("@DESCRIPTION", description == null ? null : description.Replace("'", "''"));

            return ExecuteSQL(SQL);
        }

        private bool SetTagForDatabaseField(string fieldName, string tagName)
        {
            string SQL = QUERY_UPDATEFIELDTAG;
            SQL = SQL.Replace("@TAGNAME", tagName == null ? null : tagName.Replace("'", "''"));
            SQL = SQL.Replace("@NAME", fieldName == null ? null : fieldName.Replace("'", "''"));
            return ExecuteSQL(SQL);
        }

        /// <summary>
        /// Any version part that GetAppVersion leaves unset is written as -1. The update has no
        /// WHERE clause, so it stamps every Setting row.
        /// </summary>
        private void UpdateDatabaseVersion()
        {
            int major = -1;
            int minor = -1;
            int build = -1;
            Helper.GetAppVersion(this.GetType(), ref major, ref minor, ref build);

            string SQL = QUERY_UPDATEVERSION;
            SQL = SQL.Replace("@MAJORVERSION", major.ToString());
            SQL = SQL.Replace("@MINORVERSION", minor.ToString());
            SQL = SQL.Replace("@BUILDVERSION", build.ToString());
            ExecuteSQL(SQL);
        }

        /// <summary>
        /// The counter is incremented before OnStep is raised, so the first call reports 1. When
        /// nobody has subscribed, the count still advances.
        /// </summary>
        private void NextStep()
        {
            currentStep++;
            if (onStep != null) onStep(currentStep, countOfSteps, TEXT_TASK + " " + currentStep.ToString());
        }
    }
}
