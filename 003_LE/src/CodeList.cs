/*
 * Loads the codes of one type for one media type into the inherited data set, or loads ID and one
 * named column from another table. Open and Refresh both reset the parameters and send the
 * upper-cased type and the media type ID, so the same list can be reloaded. Remove passes a single
 * ID to Code, so the in-use check there applies.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;

namespace LE
{
	public class CodeList:DataObject
	{
        private Code.CodeTypes typeOfCode;
        private Media mediaTypeOfCode;

		public Code.CodeTypes TypeOfCode
		{	
			get { return typeOfCode;}
			set { typeOfCode = value; }			
		}
        
        public Media MediaType
        {
            get { return mediaTypeOfCode; }
            set { mediaTypeOfCode = value; }
        }

        // Stored procedures and parameters
        #region Local private variable for storing SQL components


        private String SQL_SELECT = "SELECT ";
		private String SQL_FROM = " FROM ";		
		private String SQL_OR = " OR ";
		private String SQL_WHERE = " WHERE ";
		private String SQL_ORDER = " ORDER BY ";				
		private String SQL_CODETABLE = "Code";
		private String SQL_COLLECTION = "Collection";
        private String SQL_LOANSCHEME = "LoanScheme";
        private String SQL_MEDIATYPEID = "MediaTypeID";
		private String SQL_ID = "ID ";
		private String SQL_COMMA = " , ";		
		#endregion

		public CodeList(Code.CodeTypes codeType, Media mediaType)
		{
            if (codeType.ToString() == string.Empty)
            {
                ArgumentNullException exception =
                    Log.ArgumentNullException(this.GetType(), System.Reflection.MethodBase.GetCurrentMethod(), "codeType");
                throw exception;
            }

            if (mediaType == null)
            {
                ArgumentNullException exception =
                    Log.ArgumentNullException(this.GetType(), System.Reflection.MethodBase.GetCurrentMethod(), "mediaType");
                throw exception;
            }            

			// Constraints on the inherited data set are turned off before any table is loaded into
			// it.
			dataSet.EnforceConstraints = false;
			typeOfCode = codeType;
            mediaTypeOfCode = mediaType;
		}

		#region Functions
		/// <summary>
		/// Pulls records from the specified database table and places them in the dataTable
		/// </summary>
		/// <returns>True or False for success of query.</returns>
		public override bool Open()
		{
			// Clears the rows of the last query's table, when one has been run, so a reopen starts
			// from an empty table.
			if (nameOfQuery != String.Empty)
				dataSet.Tables[nameOfQuery].Clear();
            
			// Parameters from an earlier call are dropped before the two below are added.
			this.ClearParameters();

			//Add type of code to Parameters list
            AddParameter("@Type", typeOfCode.ToString().ToUpper());
            AddParameter("@MediaTypeID", mediaTypeOfCode.ID);
            return Open("Code_ListByType", "Description");
			
		}
		
		public bool OpenFilteredCodes(string tableName, string fieldName)
		{
			// Table names are compared case-insensitively; "code" in any case uses the stored
			// procedure.
			if (tableName.ToUpper() == SQL_CODETABLE.ToUpper())
				return Open();
			else
			{
				string quotedField = QuoteIdentifier(fieldName);
				string sqlSelect = SQL_SELECT + " " + SQL_ID + SQL_COMMA + " " + quotedField;
				string sqlFrom = SQL_FROM + QuoteIdentifier(tableName) + " ";
				string sqlWhere = String.Empty;
                // Collection and LoanScheme are read without a media filter. Other tables return
                // rows of this media type plus rows with MediaTypeID 1. Example: table Location,
                // field Name and media ID 3 give SELECT ID , [Name] FROM [Location] WHERE
                // (MediaTypeID = 3 OR MediaTypeID = 1) ORDER BY [Name].
                if (tableName.ToUpper() != SQL_COLLECTION.ToUpper() && tableName.ToUpper() != SQL_LOANSCHEME.ToUpper())
                {
                    sqlWhere = SQL_WHERE + "(" + SQL_MEDIATYPEID + " = " + mediaTypeOfCode.ID.ToString();
                    sqlWhere += SQL_OR + SQL_MEDIATYPEID + " = 1)";
                }                
				string sqlOrder = SQL_ORDER + quotedField + " ";

				string sqlCommand = sqlSelect + sqlFrom + sqlWhere + sqlOrder;

				return OpenSQLCommand("Code_ListByType", sqlCommand, fieldName);
			}
		}

		/// <summary>
		/// SqlCommandBuilder wraps the name in square brackets and doubles any closing bracket
		/// inside it.
		/// </summary>
		private static string QuoteIdentifier(string name)
		{
			using (SqlCommandBuilder builder = new SqlCommandBuilder())
			{
				return builder.QuoteIdentifier(name);
			}
		}

		public override bool Refresh()
		{
			// The same two parameters as in Open are rebuilt before the base refresh.
			ClearParameters();

			AddParameter("@Type", typeOfCode.ToString().ToUpper());
            AddParameter("@MediaTypeID", mediaTypeOfCode.ID);
			return base.Refresh();
		}

		/// <summary>
		/// Removes the code record with the given ID from the database.
		/// </summary>
		/// <returns>True if the code was removed.</returns>
		public bool Remove(int ID)
		{
			// Loads the code by ID, lets its Remove run the in-use check, and disposes it
			// afterwards. False means the code is still used or a delete step failed.
			using (Code rec = new Code(ID))
			{
				return rec.Remove();
			}
		}
		#endregion
	}
}
