/*
 * Holds one in-memory table inside a DataSet. The table is filled by running a stored procedure or
 * SQL text against SQL Server, opening a new connection for each call, and the current query name
 * says which table every accessor uses. Parameters added with AddParameter stay in a shared list
 * and go with every later Open, Execute or ExecuteSQL until ClearParameters is called, so callers
 * add parameters first and then run the command. Once a sort field is set, the object is in sorted
 * mode: Count, the typed getters and setters and FindRow then address rows by their position in
 * the table's DefaultView instead of in Rows. Static helpers read or write one column of one row
 * by ID and read the current membership role's permission flags, and the XML methods load and save
 * the whole DataSet.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;

namespace LE
{
	/// <summary>
	/// Subclasses override the virtual Open, New, Validate, Save, Remove and Empty. Here those
	/// members only return fixed results, and some of them mark Setting.IsDirty.
	/// </summary>
	public class DataObject : IDisposable
	{
		/// <summary>
		/// Keyword used by the string overload of FindRow to build a starts-with filter for
		/// DataTable.Select.
		/// </summary>
		private const string SQL_LIKE = "LIKE";
		public const string SQL_GETCOLUMNVALUE = "SELECT ID, @COLUMN FROM @TABLE WHERE ID = @ID";
		public const string SQL_SETCOLUMNVALUE = "UPDATE @TABLE SET @COLUMN = @VALUE WHERE ID = @ID";

		/// <summary>
		/// Set after the first Dispose, so a second call or the finalizer returns at once.
		/// </summary>
		protected bool disposed;
		/// <summary>
		/// Name of the DataTable that all accessors read and write. The stored-procedure Open also
		/// uses it as the procedure name, so the DataSet can hold several tables while only this
		/// one is current.
		/// </summary>
		protected string nameOfQuery;
		protected DataSet dataSet;
		/// <summary>
		/// A SqlParameter can be in only one command's Parameters collection at a time. For that
		/// reason every command method clears its command's collection in finally, which lets these
		/// same objects be added to the next command.
		/// </summary>
		protected ParameterList listOfParameters;
		/// <summary>
		/// Sort expression given to DefaultView.Sort. It can name several columns or use DESC,
		/// because it is passed on unchanged.
		/// </summary>
		protected string sortedByField;
		/// <summary>
		/// Once true, nothing in this class sets it back to false. From then on, row indexes
		/// everywhere mean positions in the DefaultView order.
		/// </summary>
		private bool sorted;
		private bool newlyCreated;					// Indicates whether the object has been freshly created or has been retrieved 
		protected string filter;
		protected bool isValidated;
		/// <summary>
		/// Set by Refresh and by IsModified = true, and cleared by IsModified = false. While set,
		/// IsModified reports true even when no row holds a pending change.
		/// </summary>
		protected bool hasBeenRefreshed;

		#region -PUBLIC PROPERTIES-
		public string QueryName { get { return nameOfQuery; } }
		/// <summary>
		/// In sorted mode this returns the DataView, so a bound control shows the sort order and
		/// binds to plain column names. Otherwise it returns the whole DataSet, and binding members
		/// need the "query.field" form from GetDataBindingName. The type is object because the two
		/// cases return different types.
		/// </summary>
		public object DataSet
		{
			get
			{
				if(this.sorted)
					return this.dataSet.Tables[this.nameOfQuery].DefaultView;
				else 
					return this.dataSet;
			}
		}
		public ParameterList Parameters { get { return listOfParameters; } }
		/// <summary>
		/// The setter only records the field and switches on sorted mode. The view gets this sort
		/// expression on the next stored-procedure Open, or at once through Sort.
		/// </summary>
		public string SortField 
		{ 
			get { return this.sortedByField; } 
			set 
			{ 
				this.sortedByField = value;
				this.sorted = true;
			}
		}
		/// <summary>
		/// The DataTableCollection indexer returns null for a name it does not hold, so this is
		/// null until a table with the current name is filled or added.
		/// </summary>
		public DataTable Query { get { return dataSet.Tables[this.nameOfQuery]; }	}
		public bool NewlyCreated { get { return this.newlyCreated; }	 set { this.newlyCreated = value; }	}
		/// <summary>
		/// Reports the view's RowFilter only in sorted mode. Nothing in this class sets a
		/// RowFilter.
		/// </summary>
		public string Filter
		{
			get 
			{
				if(this.sorted)
					return this.dataSet.Tables[this.nameOfQuery].DefaultView.RowFilter;
				else
					return string.Empty;
			}
		}
		/// <summary>
		/// In sorted mode this counts the rows the view shows: the default view leaves out deleted
		/// rows and applies any RowFilter. Otherwise it counts every entry in Rows, including rows
		/// marked deleted. All index checks in the getters and setters compare against this number.
		/// </summary>
		public int Count
		{
			get 
			{
				if((dataSet == null) || (this.nameOfQuery.Length == 0))
				{
					InvalidOperationException invalidOperationException = 
						Log.InvalidOperationException(GetType(), MethodBase.GetCurrentMethod(), "dataSet");
					throw invalidOperationException;
				}
				if(this.sorted)
					return this.dataSet.Tables[this.nameOfQuery].DefaultView.Count;
				else
				{
					// If no table has the current name the result is -1. Every index check then
					// fails; for example, index 0 is rejected because 0 >= -1.
					if(this.dataSet.Tables[this.nameOfQuery] != null)
						return this.dataSet.Tables[this.nameOfQuery].Rows.Count;
					else
						return -1;
				}
			}
		}
		public bool IsValidated { get { return this.isValidated; }	}
		/// <summary>
		/// Returns true when any table in the DataSet has uncommitted row changes, or after a
		/// Refresh or an explicit set to true.
		/// </summary>
		public bool IsModified
		{
			get
			{
				if ((this.dataSet.HasChanges()) || (this.hasBeenRefreshed))
					return true;
				else
					return false;
			}
			set
			{
				// Setting true has an effect only when the table has an "IsModified" column and a
				// row. It then writes true into that column of row 0, which is itself a row change,
				// and sets the refreshed flag. Without that column or row the assignment does
				// nothing.
				if (value)
				{
					if (dataSet.Tables[nameOfQuery].Columns.Contains("IsModified") && Count > 0)
					{
						this.SetFieldValue("IsModified", true);
						this.hasBeenRefreshed = true;
					}
				}
				else
				{
					// Setting false commits every pending change in every table, so RejectChanges
					// can no longer bring back the old values. It also clears the refreshed flag.
					this.dataSet.AcceptChanges();
					this.hasBeenRefreshed = false;
				}
			}
		}
		#endregion

		#region -CONSTRUCTORS/DESTRUCTORS-
		/// <summary>
		/// The query name starts empty, so the field accessors throw InvalidOperationException
		/// until Open, OpenSQLCommand or AddTable(DataTable) sets a name.
		/// </summary>
		public DataObject()
		{
			dataSet							= new DataSet();
			listOfParameters	= new ParameterList();
			this.sorted							= false;
			sortedByField				= "";
			newlyCreated				= false;
			this.isValidated				= false;
			this.hasBeenRefreshed = false;
			this.nameOfQuery		= string.Empty;
		}

		/// <summary>
		/// Only records the name. Nothing is loaded until an Open call is made, and the
		/// parameterless Open here returns false.
		/// </summary>
		public DataObject(string queryName)
		{
			dataSet							= new DataSet();
			listOfParameters	= new ParameterList();
			this.sorted							= false;
			sortedByField				= "";
			newlyCreated				= false;
			this.isValidated				= false;
			this.hasBeenRefreshed = false;
			nameOfQuery					= queryName;
		}

		/// <summary>
		/// Passes false, so the finalizer only sets the disposed flag and leaves the managed
		/// DataSet to the garbage collector.
		/// </summary>
		~DataObject()
		{
			this.Dispose(false);		// Passing true clears the managed resources too
		}

		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// A subclass that overrides this should call the base version so the DataSet is released
		/// exactly once.
		/// </summary>
		protected virtual void Dispose(bool isDisposing)
		{
			if(this.disposed)
				return;
			if(isDisposing)
			{
				if(dataSet != null)
					dataSet.Dispose();
			}
			this.disposed = true;
		}
		#endregion

		#region -STATIC METHODS-
		public static StringList GetListOfColumnsForTable(string table)
		{
			StringList list = new StringList();
			DataObject dataObject = new DataObject();
			try
			{
				dataObject.AddParameter("@Table", table);
				dataObject.Open("Database_GetListOfColumnsForTable");

				for (int counter = 0; counter < dataObject.Count; ++counter)
					if (dataObject.GetFieldAsString(counter, "Name") != "ID")
						list.Add(dataObject.GetFieldAsString(counter, "Name"));
			}
			finally
			{
				if (dataObject != null) dataObject.Dispose();
			}
			return list;
		} // end of GetListOfColumnsForTable

		/// <summary>
		/// Fills a table named queryToGetValue with the built SELECT, sorts it by ID, and returns
		/// row 0's column as a string, with NULL read as an empty string. For example, table
		/// "dbo.Customer", column "Name" and ID 7 give SELECT ID, [Name] FROM [dbo].[Customer]
		/// WHERE ID = 7. If no row has that ID, Count is 0 and reading row 0 throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		public static object GetColumnValue(string table, string column, int ID)
		{
			object columnValue;
			using (DataObject dataObject = new DataObject())
			{
				string sql = BuildColumnSql(SQL_GETCOLUMNVALUE, table, column, ID);

				dataObject.OpenSQLCommand("queryToGetValue", sql, "ID");
				columnValue = dataObject.GetFieldAsString(column);
			}
			return columnValue;
		} // end of GetColumnValue

		/// <summary>
		/// An empty or all-whitespace value returns true and sends nothing to the database. A null
		/// value throws NullReferenceException at ToString. The value is sent as a string parameter
		/// and SQL Server converts it to the column's type. The result is true from ExecuteSQL, or
		/// the SqlException it rethrows.
		/// </summary>
		public static bool SetColumnValue(string table, string column, object value, int ID)
		{
			DataObject dataObject;

			if (value.ToString().Trim() == string.Empty) return true;

			dataObject = new DataObject();
			try
			{
				// Matches only the exact spellings "False" and "True" that bool.ToString produces,
				// so a bit column receives 0 or 1. For example, true becomes "True", then 1, then
				// the parameter text "1", while the text "true" passes through unchanged.
				if (value.ToString() == bool.FalseString) value = 0;
				if (value.ToString() == bool.TrueString) value = 1;

				string sql = BuildColumnSql(SQL_SETCOLUMNVALUE, table, column, ID);

				dataObject.AddParameter("@VALUE", value.ToString());

				return dataObject.ExecuteSQL(sql);
			}
			finally
			{
				if (dataObject != null) dataObject.Dispose();
			}
		} // end of SetColumnValue

		/// <summary>
		/// The match evaluator replaces every token in a single pass, so text put in for one token
		/// is never scanned again for another. Table and column names go through QuoteName, and the
		/// ID becomes its decimal text.
		/// </summary>
		private static string BuildColumnSql(string sql, string table, string column, int ID)
		{
			return Regex.Replace(sql, "@TABLE|@COLUMN|@ID", match =>
				match.Value == "@TABLE" ? QuoteName(table) :
				match.Value == "@COLUMN" ? QuoteName(column) :
				ID.ToString());
		}

		/// <summary>
		/// Splits on dots so a schema-qualified name is quoted part by part, and doubles any
		/// closing bracket inside a part. For example, "dbo.Order]s" becomes "[dbo].[Order]]s]". A
		/// dot meant to be part of one identifier is also split.
		/// </summary>
		private static string QuoteName(string name)
		{
			string[] parts = name.Split('.');
			for (int index = 0; index < parts.Length; ++index)
				parts[index] = "[" + parts[index].Replace("]", "]]") + "]";
			return string.Join(".", parts);
		}

		/// <summary>
		/// Runs any SQL text on its own connection and returns the first result set as a new
		/// DataTable. The adapter opens and closes the connection itself. On any exception the
		/// message is added to listOfErrors and null is returned instead of throwing, so callers
		/// must check for null and must pass a list that is not null.
		/// </summary>
		public static DataTable OpenQuery(string querText, ref StringList listOfErrors)
		{
			SqlCommand sqlCommand = null;
			SqlDataAdapter sqlDataAdapter = null;
			SqlConnection sqlConnection	= new SqlConnection(Helper.GetDatabaseConnectionString());

			try
			{
				sqlCommand = new SqlCommand("query", sqlConnection);
				sqlCommand.CommandType = CommandType.Text;
				sqlCommand.CommandText = querText;
				
				sqlDataAdapter = new SqlDataAdapter(sqlCommand);
				DataTable resultSet = new DataTable();
				sqlDataAdapter.Fill(resultSet);
						
				return resultSet;
			}
			catch (Exception exception)
			{
				listOfErrors.Add(exception.Message);
				return null;
			}
			finally
			{
				if (sqlCommand != null) sqlCommand.Dispose();
				if (sqlDataAdapter != null) sqlDataAdapter.Dispose();
				if (sqlConnection != null) sqlConnection.Dispose();
			}
		} // end of OpenQuery

		/// <summary>
		/// Each permission check returns one named boolean flag read through
		/// Security.MembershipRole.GetFieldAsBool.
		/// </summary>
		public static bool CanAdd()
		{
			return Security.MembershipRole.GetFieldAsBool("AllowAddNew");
		}

		public static bool CanBrowse()
		{
			return Security.MembershipRole.GetFieldAsBool("AllowBrowse");
		}

		public static bool CanEdit()
		{
			return Security.MembershipRole.GetFieldAsBool("AllowEdit");
		}

		/// <summary>
		/// Reads the AllowEdit flag, so this check returns the same answer as CanEdit.
		/// </summary>
		public static bool CanRemove()
		{
			return Security.MembershipRole.GetFieldAsBool("AllowEdit");
		}
		#endregion

		#region -VIRTUAL METHODS-
		/// <summary>
		/// Returns false here. A subclass overrides it to load its own query with its own
		/// parameters.
		/// </summary>
		public virtual bool Open()
		{
			return false;
		}
		#endregion

		#region -OPEN METHODS-
		/// <summary>
		/// An empty sort field throws ArgumentNullException before any database call. The sort
		/// settings are stored before the fill, so the stored-procedure Open sets the primary key
		/// on the view's table and applies the sort once the rows are loaded.
		/// </summary>
		public bool Open(string queryName, string sortField)
		{
			// Public function to be called when a SortField has to be passed in 
			if(sortField == string.Empty)
			{
				ArgumentNullException argumentNullException = 
					Log.ArgumentNullException(GetType(), MethodBase.GetCurrentMethod(), "sortField");
				throw argumentNullException;
			}
			this.sortedByField = sortField;
			this.sorted = true;

			return Open(queryName);
		}

		/// <summary>
		/// Runs the stored procedure named queryName with the current parameter list and fills a
		/// table with the same name. When that table already has the ID primary key, Fill updates
		/// rows whose IDs match and adds new ones, but keeps rows that no longer come back; Refresh
		/// empties the table first for that reason. SqlExceptions are logged and rethrown, and
		/// other exceptions pass through without logging.
		/// </summary>
		public bool Open(string queryName)
		{
			// Open data set - pass query name to call stored procedure on database
			if(queryName == string.Empty)
			{
				ArgumentNullException argumentNullException = 
					Log.ArgumentNullException(GetType(), MethodBase.GetCurrentMethod(), "queryName");
				throw argumentNullException;
			}
			SqlConnection sqlConnection 	= null;
			SqlCommand sqlCommand 				= null;
			SqlDataAdapter sqlDataAdapter = null;

			try
			{
				this.nameOfQuery			= queryName;
				// Create connection
				sqlConnection 				= new SqlConnection(Helper.GetDatabaseConnectionString());
				// Create command
				sqlCommand						= new SqlCommand(this.nameOfQuery, sqlConnection);
				sqlCommand.CommandType	= CommandType.StoredProcedure;

				// Add parameters
				for(int parameter = 0; parameter < listOfParameters.Count; ++parameter)
					sqlCommand.Parameters.Add(listOfParameters[parameter]);

				// Create the data adapter and data set
				sqlDataAdapter = new SqlDataAdapter(sqlCommand);
				// Fill opens the closed connection itself and closes it again when it finishes.
				sqlDataAdapter.Fill(dataSet, this.nameOfQuery );

				// ID becomes the table's single-column primary key. The result must have an ID
				// column with unique values, or assigning the key throws. DefaultView.Table is the
				// same table, so both branches set the same key, and only the sorted branch also
				// applies the sort.
				DataColumn[] primaryKey = new DataColumn[1];

				if(this.sorted)
				{
					primaryKey[0] = this.dataSet.Tables[this.nameOfQuery].DefaultView.Table.Columns["ID"];
					this.dataSet.Tables[this.nameOfQuery].DefaultView.Table.PrimaryKey = primaryKey;
					this.Sort( sortedByField );
				}
				else
				{
					primaryKey[0] = this.dataSet.Tables[this.nameOfQuery].Columns["ID"];
					this.dataSet.Tables[this.nameOfQuery].PrimaryKey = primaryKey;
				}

				return true;
			}
			catch(SqlException sqlException) 
			{
				Log.SqlException(sqlException);
				throw sqlException;
			}
			finally
			{
				if(sqlConnection != null)
					sqlConnection.Dispose();
				if(sqlCommand != null)
				{
					// Clearing detaches the shared SqlParameter objects so the next command can
					// add them again.
					sqlCommand.Parameters.Clear();
					sqlCommand.Dispose();
				}
				if(sqlDataAdapter != null)
					sqlDataAdapter.Dispose();
			}
		}

		/// <summary>
		/// All typed return-value overloads call the object overload and convert the string it
		/// returns. That string is empty when the output parameter was NULL. Convert.ToBoolean,
		/// ToDecimal and ToDateTime throw FormatException on an empty string, so only the int
		/// overload turns a NULL output into a plain value.
		/// </summary>
		public bool Open(string queryName, ref string returnValue)
		{
			object myReturnValue = returnValue;

			bool retVal = this.Open(queryName, ref myReturnValue);

			if(retVal)
				returnValue = Convert.ToString(myReturnValue);
			else 
				returnValue = string.Empty;

			return retVal;
		}

		/// <summary>
		/// An output of "42" gives 42, and a NULL output, which arrives as "", gives 0.
		/// </summary>
		public bool Open(string queryName, ref int returnValue)
		{
			object myReturnValue = returnValue;

			if(this.Open(queryName, ref myReturnValue))
			{
				if(Convert.ToString(myReturnValue) != string.Empty)
					returnValue = Convert.ToInt32(myReturnValue);
				else
					returnValue = 0;
				return true;
			}
			else
			{
				returnValue = -1;
				return false;
			}
		}

		public bool Open(string queryName, ref bool returnValue)
		{
			object myReturnValue = returnValue;

			bool retVal = this.Open(queryName, ref myReturnValue);

			if(retVal)
				returnValue = Convert.ToBoolean(myReturnValue);
			else
				returnValue = false;

			return retVal;
		}

		/// <summary>
		/// The value is written with Convert.ToString and read back with Convert.ToDecimal, both
		/// using the current culture, so the decimal separator matches on the way back.
		/// </summary>
		public bool Open(string queryName, ref decimal returnValue)
		{
			object myReturnValue = returnValue;

			bool retVal = this.Open(queryName, ref myReturnValue);

			if(retVal)
				returnValue = Convert.ToDecimal(myReturnValue);
			else
				returnValue = 0;

			return retVal;
		}

		/// <summary>
		/// The output passes through its current-culture string form, which keeps whole seconds and
		/// drops fractions. The SqlDateTime conversion throws for dates before 1753.
		/// </summary>
		public bool Open(string queryName, ref SqlDateTime returnValue)
		{
			object myReturnValue = returnValue;

			bool retVal = this.Open(queryName, ref myReturnValue);

			if(retVal)
				returnValue = (SqlDateTime) Convert.ToDateTime(myReturnValue);
			else 
				returnValue = SqlDateTime.Null;

			return retVal;
		}

		/// <summary>
		/// Runs the procedure for its side effects and reads back the last parameter in the list
		/// whose direction is exactly Output; InputOutput and ReturnValue parameters are not picked
		/// up. If there is none, it throws ArgumentNullException before the connection opens. The
		/// connection string comes from Setting.Database.ConnectionString, while the other methods
		/// use Helper.
		/// </summary>
		public bool Open(string queryName, ref object returnValue)
		{
			if(queryName == string.Empty)
			{
				ArgumentNullException argumentNullException = 
					Log.ArgumentNullException(GetType(), MethodBase.GetCurrentMethod(), "queryName");
				throw argumentNullException;
			}
			SqlConnection sqlConnection	= null;
			SqlCommand sqlCommand 			= null;
			// returnValue is a ref parameter, so the caller's variable already holds "" even if a
			// later step throws.
			returnValue = "";

			try
			{
				// Create connection
				sqlConnection 				= new SqlConnection(Setting.Database.ConnectionString);
				// Create command
				sqlCommand						= new SqlCommand(queryName, sqlConnection);
				sqlCommand.CommandType	= CommandType.StoredProcedure;
				// Add parameters
				string outputParameterName = "";
				for(int parameter = 0; parameter < listOfParameters.Count; ++parameter)
				{
					sqlCommand.Parameters.Add(listOfParameters[parameter]);
					if(listOfParameters[parameter].Direction == ParameterDirection.Output)
						outputParameterName = listOfParameters[parameter].ParameterName;
				}
				if(outputParameterName == "")
				{
					ArgumentNullException argumentNullException = 
						Log.ArgumentNullException(GetType(), MethodBase.GetCurrentMethod(), "outputParameterName");
					throw argumentNullException;
				}
				// ExecuteScalar, unlike Fill, needs a connection that is already open. Output
				// parameter values can be read once the call returns.
				sqlCommand.Connection.Open();
				sqlCommand.ExecuteScalar();
				if(sqlCommand.Parameters[outputParameterName].Value != DBNull.Value)
					returnValue = Convert.ToString(sqlCommand.Parameters[outputParameterName].Value);
				else
					returnValue = "";
				sqlCommand.Connection.Close();
				return true;
			}
			catch(SqlException sqlException)
			{
				Log.SqlException(sqlException);
				throw sqlException;
			}
			finally
			{
				if(sqlCommand != null)
				{
					sqlCommand.Parameters.Clear(); 
					sqlCommand.Dispose();
				}
				if(sqlConnection != null)
					sqlConnection.Dispose();
			}
		}

		/// <summary>
		/// Runs SQL text and fills a table named queryName; the SqlCommand's name argument is
		/// replaced by CommandText. The rows of the previously current table are removed first, but
		/// that table stays in the DataSet. An empty sortField sets no primary key and no sort, and
		/// leaves sorted mode as it was.
		/// </summary>
		public bool OpenSQLCommand(string queryName, string sqlCommandText, string sortField)
		{
			if(sqlCommandText == string.Empty)
			{
				ArgumentNullException argumentNullException = 
					Log.ArgumentNullException(GetType(), MethodBase.GetCurrentMethod(), "sqlText");
				throw argumentNullException;
			}
			SqlConnection sqlConnection 	= null;
			SqlCommand sqlCommand 				= null;
			SqlDataAdapter sqlDataAdapter = null;

			try
			{
				// The previous name must already be a table in the DataSet. Otherwise the indexer
				// returns null and Clear throws. A new object with an empty name skips this step.
				if(this.nameOfQuery != string.Empty)
					this.dataSet.Tables[this.nameOfQuery].Clear();

				this.nameOfQuery	= queryName;
				sortedByField = sortField;

				// Create connection
				sqlConnection 				= new SqlConnection(Helper.GetDatabaseConnectionString());
				// Create command
				sqlCommand						= new SqlCommand(this.nameOfQuery, sqlConnection);
				sqlCommand.CommandType	= CommandType.Text;
				sqlCommand.CommandText	= sqlCommandText;

				// Add parameters
				for(int parameter = 0; parameter < listOfParameters.Count; ++parameter)
					sqlCommand.Parameters.Add(listOfParameters[parameter]);

				// Create the data adapter and data set
				sqlDataAdapter = new SqlDataAdapter(sqlCommand);
				sqlDataAdapter.Fill(dataSet, this.nameOfQuery);

				if(this.sortedByField != string.Empty)
				{
					DataColumn[] primaryKey = new DataColumn[1];
					primaryKey[0] = this.dataSet.Tables[this.nameOfQuery].DefaultView.Table.Columns["ID"];
					this.dataSet.Tables[this.nameOfQuery].DefaultView.Table.PrimaryKey = primaryKey;
					this.Sort( this.sortedByField );
				}
				
				return true;
			}
			catch(SqlException sqlException)
			{
				Log.SqlException(sqlException);
				throw sqlException;
			}
			finally
			{
				if(sqlConnection != null)
					sqlConnection.Dispose();
				if(sqlCommand != null)
				{
					sqlCommand.Parameters.Clear();
					sqlCommand.Dispose();
				}
				if(sqlDataAdapter != null)
					sqlDataAdapter.Dispose();
			}
		}
		#endregion

		#region -EXECUTE METHODS-
		/// <summary>
		/// Runs a stored procedure that returns no rows, using the current parameter list, and sets
		/// Setting.IsDirty only after it succeeds. A SqlException is logged and rethrown and leaves
		/// IsDirty unchanged. A null name throws NullReferenceException at Trim.
		/// </summary>
		public bool Execute(string queryName)
		{
			if(queryName.Trim().Length == 0)
			{
				ArgumentNullException argumentNullException = 
					Log.ArgumentNullException(GetType(), MethodBase.GetCurrentMethod(), "queryName");
				throw argumentNullException;
			}
			SqlConnection sqlConnection 	= null;
			SqlCommand sqlCommand 				= null;

			try
			{
				// Create connnection
				sqlConnection 				= new SqlConnection(Helper.GetDatabaseConnectionString());
				// Create command
				sqlCommand						= new SqlCommand(queryName, sqlConnection);
				sqlCommand.CommandType	= CommandType.StoredProcedure;

				// Add parameters
				for(int parameter = 0; parameter < listOfParameters.Count; ++parameter)
				{
					sqlCommand.Parameters.Add(listOfParameters[parameter]);
				}

				sqlCommand.Connection.Open();
				sqlCommand.ExecuteNonQuery();
				sqlCommand.Connection.Close();
				Setting.IsDirty = true;
				return true;
			}
			catch(SqlException sqlException)
			{
				Log.SqlException(sqlException);
				throw sqlException;
			}
			finally
			{
				if(sqlConnection != null)
					sqlConnection.Dispose();
				if(sqlCommand != null)
				{
					sqlCommand.Parameters.Clear();
					sqlCommand.Dispose();
				}
			}
		}

		public bool ExecuteSQL(string query)
		{
			if(query.Trim().Length == 0)
			{
				ArgumentNullException argumentNullException = 
					Log.ArgumentNullException(GetType(), MethodBase.GetCurrentMethod(), "query");
				throw argumentNullException;
			}
			SqlConnection sqlConnection	= null;
			SqlCommand sqlCommand 			= null;

			try
			{
				sqlConnection 				= new SqlConnection(Helper.GetDatabaseConnectionString());
				sqlCommand						= new SqlCommand(query, sqlConnection);
				sqlCommand.CommandType	= CommandType.Text;

				// Add parameters
				for(int parameter = 0; parameter < listOfParameters.Count; ++parameter)
					sqlCommand.Parameters.Add(listOfParameters[parameter]);

				sqlCommand.Connection.Open();
				sqlCommand.ExecuteNonQuery();
				sqlCommand.Connection.Close();
				Setting.IsDirty = true;
				return true;
			}
			catch(SqlException sqlException)
			{
				Log.SqlException(sqlException);
				throw sqlException;
			}
			finally
			{
				if(sqlConnection != null)
					sqlConnection.Dispose();
				if(sqlCommand != null)
				{
					sqlCommand.Parameters.Clear();
					sqlCommand.Dispose();
				}
			}
		}
		#endregion

		#region -XML-
		/// <summary>
		/// A missing file returns false without touching the data. Otherwise every row and every
		/// table is removed before the schema is loaded, so a schema that fails to load returns
		/// false and leaves the DataSet empty.
		/// </summary>
		public bool ReadSchema(string schemaFile)
		{
			try
			{
				if(File.Exists(schemaFile) == false)
					return false;
				dataSet.Clear();
				dataSet.Tables.Clear();
				dataSet.ReadXmlSchema(schemaFile);
				return true;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Both XML methods first set the DataSet's Locale to the invariant culture, which stays in
		/// force and controls string comparison and sorting in its tables. ReadXml merges into
		/// existing tables and does not change the current query name, so the accessors reach a
		/// table from the file only if its name matches that name.
		/// </summary>
		public bool OpenFromXML(string xmlFile)
		{
			if(File.Exists(xmlFile) == false)
				return false;
			else
			{
				dataSet.Locale = CultureInfo.InvariantCulture;
				try
				{
					dataSet.ReadXml(xmlFile);
				}
				catch
				{
					return false;
				}
				return true;
			}
		}

		/// <summary>
		/// WriteXml with a file name writes data without a schema. To restore with the same column
		/// types, call ReadSchema before OpenFromXML.
		/// </summary>
		public bool WriteToXML(string xmlFile)
		{
			dataSet.Locale = CultureInfo.InvariantCulture;
			try
			{
				dataSet.WriteXml(xmlFile);
			}
			catch(Exception)
			{
				return false;
			}
			return true;
		}
		#endregion

		#region -USER METHODS-
		/// <summary>
		/// Removes every row from the current table but keeps its columns and primary key. Does
		/// nothing when the DataSet holds no tables.
		/// </summary>
		public virtual void Empty()
		{
			if(dataSet.Tables.Count > 0)
				dataSet.Tables[this.nameOfQuery].Clear();
		}

		/// <summary>
		/// Always reloads through the stored-procedure Open, with the current name as the procedure
		/// name and the current parameters. The refreshed flag is set before the reload, so
		/// IsModified reports true even if Open throws. DataTable.Clear removes rows outright
		/// rather than marking them deleted, so the emptying is not counted as a change.
		/// </summary>
		public virtual bool Refresh()
		{
			Empty();
			hasBeenRefreshed = true;
			return Open(this.nameOfQuery);
		}

		/// <summary>
		/// Applies the expression to the view at once and switches on sorted mode. For example,
		/// with rows "Cid" and "Ann", Sort("Name") makes index 0 refer to "Ann" in every later
		/// accessor call.
		/// </summary>
		public bool Sort(string fieldName)
		{
			if(fieldName.Trim().Length == 0)
			{
				ArgumentNullException argumentNullException = 
					Log.ArgumentNullException(GetType(), MethodBase.GetCurrentMethod(), "fieldName");
				throw argumentNullException;
			}
			if((dataSet == null) || (this.nameOfQuery.Length == 0))
			{
				ArgumentNullException argumentNullException = 
					Log.ArgumentNullException(GetType(), MethodBase.GetCurrentMethod(), "dataSet");
				throw argumentNullException;
			}
		
			this.sortedByField							= fieldName;
			this.sorted										= true;
			this.dataSet.Tables[nameOfQuery].DefaultView.Sort = sortedByField;

			return true;
		}

		/// <summary>
		/// The base versions of New, Save and Remove mark Setting.IsDirty. New returns 0, and Save
		/// and Remove return false.
		/// </summary>
		public virtual int New()
		{
			Setting.IsDirty = true;
			return 0;
		}

		public virtual bool Validate(ref StringList errorList)
		{
			return true;
		}

		public virtual bool Save(ref StringList errorList)
		{
			Setting.IsDirty = true;
			return false;
		}

		public virtual bool Remove()
		{
			Setting.IsDirty = true;
			return false;
		}
		/// <summary>
		/// This method is meant to be used when the object being deleted has any dependent objects.
		/// </summary>
		public virtual bool Remove(ref StringList listOfErrors)
		{
			Setting.IsDirty = true;
			return false;
		}

		/// <summary>
		/// Unlike the other Remove overloads, this one leaves Setting.IsDirty unchanged.
		/// </summary>
		public virtual bool Remove(bool deleteLinkedFile)
		{
			return false;
		}

		/// <summary>
		/// Removes all tables but keeps the query name, so the accessors fail until a table with
		/// that name is added again.
		/// </summary>
		public bool ClearSchema()
		{
			dataSet.Tables.Clear();
			return true;
		}
	
		/// <summary>
		/// Makes the added table current. The collection throws if the table already belongs to
		/// another DataSet or its name is already present.
		/// </summary>
		public bool AddTable(DataTable table)
		{
			this.nameOfQuery = table.TableName;
			dataSet.Tables.Add(table);
			return true;
		}

		/// <summary>
		/// Adds an empty table without changing the current query name.
		/// </summary>
		public bool AddTable(string tableName)
		{
			dataSet.Tables.Add(tableName);
			return true;
		}

		/// <summary>
		/// Creates a table named after the current query when the DataSet has none. A column name
		/// that already exists is skipped without error, and the result is always true.
		/// </summary>
		public bool AddColumn(string columnName, Type dataType)
		{
			if(dataSet.Tables.Count < 1)
				AddTable(this.nameOfQuery);
			if(dataSet.Tables[this.nameOfQuery].Columns.Contains(columnName) == false)
				dataSet.Tables[this.nameOfQuery].Columns.Add(columnName, dataType);
			return true;
		}

		/// <summary>
		/// Returns a detached row with the current table's columns. Pass it to AddNewRow to insert
		/// that very row.
		/// </summary>
		public DataRow NewRow()
		{
			return dataSet.Tables[this.nameOfQuery].NewRow();
		}

		/// <summary>
		/// ImportRow copies the row and keeps its values and row state, which suits rows from
		/// another table. AddNewRow instead inserts the row object itself as Added.
		/// </summary>
		public bool AddRow(DataRow row)
		{
			dataSet.Tables[this.nameOfQuery].ImportRow(row);
			return true;
		}

		public bool AddNewRow(DataRow row)
		{
			dataSet.Tables[this.nameOfQuery].Rows.Add(row);
			return true;
		}

		/// <summary>
		/// Commits pending changes in every table. RejectChanges restores the last committed values
		/// and removes rows added since then.
		/// </summary>
		public void AcceptChanges()
		{
			if(dataSet == null)
			{
				ArgumentNullException argumentNullException = 
					Log.ArgumentNullException(GetType(), MethodBase.GetCurrentMethod(), "dataSet");
				throw argumentNullException;
			}
			dataSet.AcceptChanges();
		}

		public void RejectChanges()
		{
			if(dataSet == null)
			{
				ArgumentNullException argumentNullException = 
					Log.ArgumentNullException(GetType(), MethodBase.GetCurrentMethod(), "dataSet");
				throw argumentNullException;
			}
			dataSet.RejectChanges();
		}
		#endregion

		#region -GENERIC OPERATIONS-
		// For databinding
		public string GetDataBindingName(string fieldName)
		{
			if (this.sorted)
				return fieldName;
			else
				return this.nameOfQuery + "." + fieldName;
		}
		#endregion

		#region -USER OPERATIONS-
		
		/// <summary>
		/// Parameters pile up across calls until ClearParameters. In ADO.NET, DBNull.Value sends
		/// SQL NULL, while a null value leaves the parameter without a value.
		/// </summary>
		public void AddParameter(string name, object value)
		{
			SqlParameter sqlParameter = new SqlParameter (name, value);
			sqlParameter.Direction	= ParameterDirection.Input;
			listOfParameters.Add(sqlParameter);
		}

		/// <summary>
		/// Use ParameterDirection.Output for the value that the ref overloads of Open read back.
		/// </summary>
		public void AddParameter(string name, object value, ParameterDirection direction)
		{
			SqlParameter sqlParameter = new SqlParameter (name, value);
			sqlParameter.Direction = direction;
			listOfParameters.Add(sqlParameter);
		}

		/// <summary>
		/// Needed between commands that take different parameters, because the list outlives each
		/// call.
		/// </summary>
		public void ClearParameters()
		{
			listOfParameters.Clear();
		}

		#endregion

		#region -UTILITY METHODS-
		/// <summary>
		/// For example, ("ArgumentNullException", "Open", "queryName") on a subclass named Customer
		/// gives "ArgumentNullException : [Customer] : [Open] : [queryName].". A blank member or
		/// property name is written as "null", and a null argument throws at Trim.
		/// </summary>
		protected string BuildException(string typeOfException, string memberName, string propertyName)
		{
			string message;

			if(memberName.Trim().Length == 0) memberName = "null";
			if(propertyName.Trim().Length == 0) propertyName = "null";

			message = typeOfException + " : ";
			message = message + "[" + this.GetType().Name + "] : ";
			message = message + "[" + memberName + "] : ";
			message = message + "[" +  propertyName + "].";

			return message;
		}
		#endregion

		#region -USER VALUE-TYPE METHODS-
		// Generic operations
		public bool IsFieldNull(string fieldName)
		{
			return IsFieldInQueryNull(0, fieldName);
		}
		// Stateful operations
		public bool IsFieldNull(int rowIndex, string fieldName)
		{
			return IsFieldInQueryNull(rowIndex, fieldName);
		}
		// Operational operations
		protected bool IsFieldInQueryNull(int rowIndex, string fieldName)
		{
			if( (this.dataSet == null) || (this.nameOfQuery.Length == 0) )
			{
				InvalidOperationException invalidOperationException = 
					Log.InvalidOperationException(GetType(), MethodBase.GetCurrentMethod(), "dataSet");
				throw invalidOperationException;
			}
			if(fieldName.Trim().Length == 0)
			{
				ArgumentNullException argumentNullException = 
					Log.ArgumentNullException(GetType(), MethodBase.GetCurrentMethod(), "fieldName");
				throw argumentNullException;
			}
			if( (rowIndex < 0) || (rowIndex >= this.Count) )
			{
				ArgumentOutOfRangeException argumentOutOfRangeException = 
					Log.ArgumentOutOfRangeException(GetType(), MethodBase.GetCurrentMethod(), "rowIndex");
				throw argumentOutOfRangeException;
			}
			if(sorted)
			{
				if(this.dataSet.Tables[this.nameOfQuery].DefaultView[rowIndex].Row[fieldName] == Convert.DBNull)
					return true;
				else
					return false;
			}
			else
			{
				if(this.dataSet.Tables[this.nameOfQuery].Rows[rowIndex][fieldName] == Convert.DBNull)
					return true;
				else
					return false;
			}
		}
		#endregion

		#region -GETTING AND SETTING USER OBJECT FIELDS-
		// GETTING

		// Generic operations
		public DataRow GetRow(int rowIndex)
		{
			return GetRowInQuery(rowIndex);
		}
		// Operational Operations
		protected DataRow GetRowInQuery(int rowIndex)
		{
			if( (this.dataSet == null) || (this.nameOfQuery.Length == 0) )
			{
				InvalidOperationException invalidOperationException = 
					Log.InvalidOperationException(GetType(), MethodBase.GetCurrentMethod(), "dataSet");
				throw invalidOperationException;
			}
			if( (rowIndex < 0) || (rowIndex >= this.Count) )
			{
				ArgumentOutOfRangeException argumentOutOfRangeException = 
					Log.ArgumentOutOfRangeException(GetType(), MethodBase.GetCurrentMethod(), "rowIndex");
				throw argumentOutOfRangeException;
			}
			if(this.sorted)
			{
				if(dataSet.Tables[this.nameOfQuery].DefaultView[rowIndex].Row == null)
					return null;
				else
					return dataSet.Tables[this.nameOfQuery].DefaultView[rowIndex].Row;
			}
			else
			{
				if(dataSet.Tables[this.nameOfQuery].Rows[rowIndex] == null)
					return null;
				else
					return dataSet.Tables[this.nameOfQuery].Rows[rowIndex];
			}
		}
		// Generic operations
		public object GetField(string fieldName)
		{
			return GetFieldInQuery(0, fieldName);
		}
		// Stateful operations
		public object GetField(int rowIndex, string fieldName)
		{
			return GetFieldInQuery(rowIndex, fieldName);
		}
		// Operational Operations
		protected object GetFieldInQuery(int rowIndex, string fieldName)
		{
			if( (this.dataSet == null) || (this.nameOfQuery.Length == 0) )
			{
				InvalidOperationException invalidOperationException = 
					Log.InvalidOperationException(GetType(), MethodBase.GetCurrentMethod(), "dataSet");
				throw invalidOperationException;
			}
			if(fieldName.Trim().Length == 0)
			{
				ArgumentNullException argumentNullException = 
					Log.ArgumentNullException(GetType(), MethodBase.GetCurrentMethod(), "fieldName");
				throw argumentNullException;
			}
			if( (rowIndex < 0) || (rowIndex >= this.Count) )
			{
				ArgumentOutOfRangeException argumentOutOfRangeException = 
					Log.ArgumentOutOfRangeException(GetType(), MethodBase.GetCurrentMethod(), "rowIndex");
				throw argumentOutOfRangeException;
			}
			if(this.sorted)
			{
				if(this.dataSet.Tables[this.nameOfQuery].DefaultView[rowIndex].Row[fieldName] == Convert.DBNull)
					return DBNull.Value;
				else
					return this.dataSet.Tables[this.nameOfQuery].DefaultView[rowIndex].Row[fieldName];
			}
			else
			{
				if(this.dataSet.Tables[this.nameOfQuery].Rows[rowIndex][fieldName] == Convert.DBNull)
					return DBNull.Value;
				else
					return this.dataSet.Tables[this.nameOfQuery].Rows[rowIndex][fieldName];
			}
		}
		// Generic operations
		public int GetFieldAsInt(string fieldName)
		{
			return GetFieldInQueryAsInt(0, fieldName);
		}
		// Stateful operations
		public int GetFieldAsInt(int rowIndex, string fieldName)
		{
			return GetFieldInQueryAsInt(rowIndex, fieldName);
		}
		// Operational Operations
		protected int GetFieldInQueryAsInt(int rowIndex, string fieldName)
		{
			if( (this.dataSet == null) || (this.nameOfQuery.Length == 0) )
			{
				InvalidOperationException invalidOperationException = 
					Log.InvalidOperationException(GetType(), MethodBase.GetCurrentMethod(), "dataSet");
				throw invalidOperationException;
			}
			if(fieldName.Trim().Length == 0)
			{
				ArgumentNullException argumentNullException = 
					Log.ArgumentNullException(GetType(), MethodBase.GetCurrentMethod(), "fieldName");
				throw argumentNullException;
			}
			if( (rowIndex < 0) || (rowIndex >= this.Count) )
			{
				ArgumentOutOfRangeException argumentOutOfRangeException = 
					Log.ArgumentOutOfRangeException(GetType(), MethodBase.GetCurrentMethod(), "rowIndex");
				throw argumentOutOfRangeException;
			}
			if(this.sorted)
			{
				if(this.dataSet.Tables[this.nameOfQuery].DefaultView[rowIndex].Row[fieldName] == Convert.DBNull)
					return -1;
				else
					return Convert.ToInt32(this.dataSet.Tables[this.nameOfQuery].DefaultView[rowIndex].Row[fieldName]);
			}
			else
			{
				if(this.dataSet.Tables[this.nameOfQuery].Rows[rowIndex][fieldName] == Convert.DBNull)
					return -1;
				else
					return Convert.ToInt32(this.dataSet.Tables[this.nameOfQuery].Rows[rowIndex][fieldName]);
			}
		}
		// Generic operations
		public string GetFieldAsString(string fieldName)
		{
			return GetFieldInQueryAsString(0, fieldName);
		}
		// Stateful operations
		public string GetFieldAsString(int rowIndex, string fieldName)
		{
			return GetFieldInQueryAsString(rowIndex, fieldName);
		}
		// Operational Operations
		protected string GetFieldInQueryAsString(int rowIndex, string fieldName)
		{
			if( (this.dataSet == null) || (this.nameOfQuery.Length == 0) )
			{
				InvalidOperationException invalidOperationException = 
					Log.InvalidOperationException(GetType(), MethodBase.GetCurrentMethod(), "dataSet");
				throw invalidOperationException;
			}
			if( (rowIndex < 0) || (rowIndex >= this.Count) )
			{
				ArgumentOutOfRangeException argumentOutOfRangeException = 
					Log.ArgumentOutOfRangeException(GetType(), MethodBase.GetCurrentMethod(), "rowIndex");
				throw argumentOutOfRangeException;
			}
			if(fieldName.Trim().Length == 0)
			{
				ArgumentNullException argumentNullException = 
					Log.ArgumentNullException(GetType(), MethodBase.GetCurrentMethod(), "fieldName");
				throw argumentNullException;
			}
			if(this.sorted)
			{
				if(this.dataSet.Tables[this.nameOfQuery].DefaultView[rowIndex].Row[fieldName] == Convert.DBNull)
					return string.Empty;
				else
					return Convert.ToString(this.dataSet.Tables[this.nameOfQuery].DefaultView[rowIndex].Row[fieldName]);
			}
			else
			{
				if(this.dataSet.Tables[this.nameOfQuery].Rows[rowIndex][fieldName] == Convert.DBNull)
					return string.Empty;
				else
					return Convert.ToString(this.dataSet.Tables[this.nameOfQuery].Rows[rowIndex][fieldName]);
			}
		}
		// Generic operations
		public decimal GetFieldAsDecimal(string fieldName)
		{
			return GetFieldInQueryAsDecimal(0, fieldName);
		}
		// Stateful operations
		public decimal GetFieldAsDecimal(int rowIndex, string fieldName)
		{
			return GetFieldInQueryAsDecimal(rowIndex, fieldName);
		}
		// Operational Operations
		protected decimal GetFieldInQueryAsDecimal(int rowIndex, string fieldName)
		{
			if( (this.dataSet == null) || (this.nameOfQuery.Length == 0) )
			{
				InvalidOperationException invalidOperationException = 
					Log.InvalidOperationException(GetType(), MethodBase.GetCurrentMethod(), "dataSet");
				throw invalidOperationException;
			}
			if( (rowIndex < 0) || (rowIndex >= this.Count) )
			{
				ArgumentOutOfRangeException argumentOutOfRangeException = 
					Log.ArgumentOutOfRangeException(GetType(), MethodBase.GetCurrentMethod(), "rowIndex");
				throw argumentOutOfRangeException;
			}
			if(fieldName.Trim().Length == 0)
			{
				ArgumentNullException argumentNullException = 
					Log.ArgumentNullException(GetType(), MethodBase.GetCurrentMethod(), "fieldName");
				throw argumentNullException;
			}
			if(this.sorted)
			{
				if(this.dataSet.Tables[this.nameOfQuery].DefaultView[rowIndex].Row[fieldName] == Convert.DBNull)
					return new decimal(0);
				else
					return decimal.Parse( this.dataSet.Tables[this.nameOfQuery].DefaultView[rowIndex].Row[fieldName].ToString() );
			}
			else
			{
				if(this.dataSet.Tables[this.nameOfQuery].Rows[rowIndex][fieldName] == Convert.DBNull)
					return new decimal(0);
				else
					return decimal.Parse( this.dataSet.Tables[this.nameOfQuery].Rows[rowIndex][fieldName].ToString() );
			}
		}
		// Generic operations
		public SqlDateTime GetFieldAsDateTime(string fieldName)
		{
			return GetFieldInQueryAsDateTime(0, fieldName);
		}
		// Stateful operations
		public SqlDateTime GetFieldAsDateTime(int rowIndex, string fieldName)
		{
			return GetFieldInQueryAsDateTime(rowIndex, fieldName);
		}
		// Operational Operations
		protected SqlDateTime GetFieldInQueryAsDateTime(int rowIndex, string fieldName)
		{
			if( (this.dataSet == null) || (this.nameOfQuery.Length == 0) )
			{
				InvalidOperationException invalidOperationException = 
					Log.InvalidOperationException(GetType(), MethodBase.GetCurrentMethod(), "dataSet");
				throw invalidOperationException;
			}
			if( (rowIndex < 0) || (rowIndex >= this.Count) )
			{
				ArgumentOutOfRangeException argumentOutOfRangeException = 
					Log.ArgumentOutOfRangeException(GetType(), MethodBase.GetCurrentMethod(), "rowIndex");
				throw argumentOutOfRangeException;
			}
			if(fieldName.Trim().Length == 0)
			{
				ArgumentNullException argumentNullException = 
					Log.ArgumentNullException(GetType(), MethodBase.GetCurrentMethod(), "fieldName");
				throw argumentNullException;
			}
			if(this.sorted)
			{
				if(this.dataSet.Tables[this.nameOfQuery].DefaultView[rowIndex].Row[fieldName] == Convert.DBNull)
					return SqlDateTime.Null;
				else
				{
					DateTime dateTime = (DateTime) this.dataSet.Tables[this.nameOfQuery].DefaultView[rowIndex].Row[fieldName];
					return new SqlDateTime(dateTime.Year, dateTime.Month, dateTime.Day, dateTime.Hour, dateTime.Minute, 0);
				}
			}
			else
			{
				if(this.dataSet.Tables[this.nameOfQuery].Rows[rowIndex][fieldName] == Convert.DBNull)
					return SqlDateTime.Null;
				else
				{
					DateTime dateTime = (DateTime) this.dataSet.Tables[this.nameOfQuery].Rows[rowIndex][fieldName];
					return new SqlDateTime(dateTime.Year, dateTime.Month, dateTime.Day, dateTime.Hour, dateTime.Minute, 0);
				}
			}
		}
		// Generic operations
		public bool GetFieldAsBool(string fieldName)
		{
			return GetFieldInQueryAsBool(0, fieldName);
		}
		// Stateful operations
		public bool GetFieldAsBool(int rowIndex, string fieldName)
		{
			return GetFieldInQueryAsBool(rowIndex, fieldName);
		}
		// Operational Operations
		protected bool GetFieldInQueryAsBool(int rowIndex, string fieldName)
		{
			if( (this.dataSet == null) || (this.nameOfQuery.Length == 0) )
			{
				InvalidOperationException invalidOperationException = 
					Log.InvalidOperationException(GetType(), MethodBase.GetCurrentMethod(), "dataSet");
				throw invalidOperationException;
			}
			if( (rowIndex < 0) || (rowIndex >= this.Count) )
			{
				ArgumentOutOfRangeException argumentOutOfRangeException = 
					Log.ArgumentOutOfRangeException(GetType(), MethodBase.GetCurrentMethod(), "rowIndex");
				throw argumentOutOfRangeException;
			}
			if(fieldName.Trim().Length == 0)
			{
				ArgumentNullException argumentNullException = 
					Log.ArgumentNullException(GetType(), MethodBase.GetCurrentMethod(), "fieldName");
				throw argumentNullException;
			}
			if(this.sorted)
			{
				if(this.dataSet.Tables[this.nameOfQuery].DefaultView[rowIndex].Row[fieldName] == Convert.DBNull)
					return false;
				else
					return Convert.ToBoolean(this.dataSet.Tables[this.nameOfQuery].DefaultView[rowIndex].Row[fieldName]);
			}
			else
			{
				if(this.dataSet.Tables[this.nameOfQuery].Rows[rowIndex][fieldName] == Convert.DBNull)
					return false;
				else
					return Convert.ToBoolean(this.dataSet.Tables[this.nameOfQuery].Rows[rowIndex][fieldName]);
			}
		}

		// SETTING
		// Generic operations
		public bool SetFieldValue(string fieldName, int fieldValue)
		{
			return SetFieldInQueryAsInt(0, fieldName, fieldValue);
		}
		// Stateful operations
		public bool SetFieldValue(int rowIndex, string fieldName, int fieldValue)
		{
			return SetFieldInQueryAsInt(rowIndex, fieldName, fieldValue);
		}
		// Operational Operations
		protected bool SetFieldInQueryAsInt(int rowIndex, string fieldName, int fieldValue)
		{
			try
			{
				if( (this.dataSet == null) || (this.nameOfQuery.Length == 0) )
				{
					InvalidOperationException invalidOperationException = 
						Log.InvalidOperationException(GetType(), MethodBase.GetCurrentMethod(), "dataSet");
					throw invalidOperationException;
				}
				if( (rowIndex < 0) || (rowIndex >= this.Count) )
				{
					ArgumentOutOfRangeException argumentOutOfRangeException = 
						Log.ArgumentOutOfRangeException(GetType(), MethodBase.GetCurrentMethod(), "rowIndex");
					throw argumentOutOfRangeException;
				}
				if(fieldName.Trim().Length == 0)
				{
					ArgumentNullException argumentNullException = 
						Log.ArgumentNullException(GetType(), MethodBase.GetCurrentMethod(), "fieldName");
					throw argumentNullException;
				}
				if(Helper.IsValidInt(fieldValue) == false)
				{
					ArgumentException argumentException = 
						Log.ArgumentException("DataObject:SetFieldInQueryAsInt:fieldValue");
					throw argumentException;
				}
				if(this.sorted)
					this.dataSet.Tables[this.nameOfQuery].DefaultView[rowIndex].Row[fieldName] = fieldValue;
				else
					this.dataSet.Tables[this.nameOfQuery].Rows[rowIndex][fieldName] = fieldValue;
				return true;
			}
			finally
			{
			}
		}
		// Generic operations
		public bool SetFieldValue(string fieldName, string fieldValue)
		{
			return SetFieldInQueryAsString(0, fieldName, fieldValue);
		}
		// Stateful operations
		public bool SetFieldValue(int rowIndex, string fieldName, string fieldValue)
		{
			return SetFieldInQueryAsString(rowIndex, fieldName, fieldValue);
		}
		// Operational Operations
		private bool SetFieldInQueryAsString(int rowIndex, string fieldName, string fieldValue)
		{
			try
			{
				if( (this.dataSet == null) || (this.nameOfQuery.Length == 0) )
				{
					InvalidOperationException invalidOperationException = 
						Log.InvalidOperationException(GetType(), MethodBase.GetCurrentMethod(), "dataSet");
					throw invalidOperationException;
				}
				if( (rowIndex < 0) || (rowIndex >= this.Count) )
				{
					ArgumentOutOfRangeException argumentOutOfRangeException = 
						Log.ArgumentOutOfRangeException(GetType(), MethodBase.GetCurrentMethod(), "rowIndex");
					throw argumentOutOfRangeException;
				}
				if(fieldName.Trim().Length == 0)
				{
					ArgumentNullException argumentNullException = 
						Log.ArgumentNullException(GetType(), MethodBase.GetCurrentMethod(), "fieldName");
					throw argumentNullException;
				}
				if(sorted)
					this.dataSet.Tables[this.nameOfQuery].DefaultView[rowIndex].Row[fieldName] = fieldValue;
				else
					this.dataSet.Tables[this.nameOfQuery].Rows[rowIndex][fieldName] = fieldValue;
				return true;
			}
			finally
			{
			}
		}
		// Generic operations
		public bool SetFieldValue(string fieldName, decimal fieldValue)
		{
			return SetFieldInQueryAsDecimal(0, fieldName, fieldValue);
		}
		// Stateful operations
		public bool SetFieldValue(int rowIndex, string fieldName, decimal fieldValue)
		{
			return SetFieldInQueryAsDecimal(rowIndex, fieldName, fieldValue);
		}
		// Operational Operations
		private bool SetFieldInQueryAsDecimal(int rowIndex, string fieldName, decimal fieldValue)
		{
			try
			{
				if( (this.dataSet == null) || (this.nameOfQuery.Length == 0) )
				{
					InvalidOperationException invalidOperationException = 
						Log.InvalidOperationException(GetType(), MethodBase.GetCurrentMethod(), "dataSet");
					throw invalidOperationException;
				}
				if( (rowIndex < 0) || (rowIndex >= this.Count) )
				{
					ArgumentOutOfRangeException argumentOutOfRangeException = 
						Log.ArgumentOutOfRangeException(GetType(), MethodBase.GetCurrentMethod(), "rowIndex");
					throw argumentOutOfRangeException;
				}
				if(fieldName.Trim().Length == 0)
				{
					ArgumentNullException argumentNullException = 
						Log.ArgumentNullException(GetType(), MethodBase.GetCurrentMethod(), "fieldName");
					throw argumentNullException;
				}
				if(Helper.IsValidDecimal(fieldValue) == false)
				{
					ArgumentException argumentException = 
						Log.ArgumentException("DataObject:SetFieldInQueryAsDecimal:fieldValue");
					throw argumentException;
				}
				if(this.sorted)
					this.dataSet.Tables[this.nameOfQuery].DefaultView[rowIndex].Row[fieldName] = fieldValue;
				else
					this.dataSet.Tables[this.nameOfQuery].Rows[rowIndex][fieldName] = fieldValue;
				return true;
			}
			finally
			{
			}
		}
		// Generic operations
		public bool SetFieldValue(string fieldName, SqlDateTime fieldValue)
		{
			return SetFieldInQueryAsDateTime(0, fieldName, fieldValue);
		}
		// Stateful operations
		public bool SetFieldValue(int rowIndex, string fieldName, SqlDateTime fieldValue)
		{
			return SetFieldInQueryAsDateTime(rowIndex, fieldName, fieldValue);
		}
		// Operational Operations
		private bool SetFieldInQueryAsDateTime(int rowIndex, string fieldName, SqlDateTime fieldValue)
		{
			try
			{
				if( (this.dataSet == null) || (this.nameOfQuery.Length == 0) )
				{
					InvalidOperationException invalidOperationException = 
						Log.InvalidOperationException(GetType(), MethodBase.GetCurrentMethod(), "dataSet");
					throw invalidOperationException;
				}
				if( (rowIndex < 0) || (rowIndex >= this.Count) )
				{
					ArgumentOutOfRangeException argumentOutOfRangeException = 
						Log.ArgumentOutOfRangeException(GetType(), MethodBase.GetCurrentMethod(), "rowIndex");
					throw argumentOutOfRangeException;
				}
				if(fieldName.Trim().Length == 0)
				{
					ArgumentNullException argumentNullException = 
						Log.ArgumentNullException(GetType(), MethodBase.GetCurrentMethod(), "fieldName");
					throw argumentNullException;
				}
				if(Helper.IsValidDate(fieldValue) == false)
				{
					ArgumentException argumentException = 
						Log.ArgumentException("DataObject:SetFieldInQueryAsDateTime:fieldValue");
					throw argumentException;
				}
				if(this.sorted)
					this.dataSet.Tables[this.nameOfQuery].DefaultView[rowIndex].Row[fieldName] = fieldValue.Value;
				else
					this.dataSet.Tables[this.nameOfQuery].Rows[rowIndex][fieldName] = fieldValue.Value;
				return true;
			}
			finally
			{
			}
		}
		// Generic operations
		public bool SetFieldValue(string fieldName, bool fieldValue)
		{
			return SetFieldInQueryAsBool(0, fieldName, fieldValue);
		}
		// Stateful operations
		public bool SetFieldValue(int rowIndex, string fieldName, bool fieldValue)
		{
			return SetFieldInQueryAsBool(rowIndex, fieldName, fieldValue);
		}
		// Operational Operations
		private bool SetFieldInQueryAsBool(int rowIndex, string fieldName, bool fieldValue)
		{
			try
			{
				if( (this.dataSet == null) || (this.nameOfQuery.Length == 0) )
				{
					InvalidOperationException invalidOperationException = 
						Log.InvalidOperationException(GetType(), MethodBase.GetCurrentMethod(), "dataSet");
					throw invalidOperationException;
				}
				if( (rowIndex < 0) || (rowIndex >= this.Count) )
				{
					ArgumentOutOfRangeException argumentOutOfRangeException = 
						Log.ArgumentOutOfRangeException(GetType(), MethodBase.GetCurrentMethod(), "rowIndex");
					throw argumentOutOfRangeException;
				}
				if(fieldName.Trim().Length == 0)
				{
					ArgumentNullException argumentNullException = 
						Log.ArgumentNullException(GetType(), MethodBase.GetCurrentMethod(), "fieldName");
					throw argumentNullException;
				}
				if(this.sorted)
					this.dataSet.Tables[this.nameOfQuery].DefaultView[rowIndex].Row[fieldName] = fieldValue;
				else
					this.dataSet.Tables[this.nameOfQuery].Rows[rowIndex][fieldName] = fieldValue;
				return true;
			}
			finally
			{
			}
		}

		// Generic operations
		public bool SetFieldValueToNull(string fieldName)
		{
			return SetFieldInQueryToNull(0, fieldName);
		}
		// Stateful operations
		public bool SetFieldValueToNull(int rowIndex, string fieldName)
		{
			return SetFieldInQueryToNull(rowIndex, fieldName);
		}
		// Operational Operations
		protected bool SetFieldInQueryToNull(int rowIndex, string fieldName)
		{
			try
			{
				if( (this.dataSet == null) || (this.nameOfQuery.Length == 0) )
				{
					InvalidOperationException invalidOperationException = 
						Log.InvalidOperationException(GetType(), MethodBase.GetCurrentMethod(), "dataSet");
					throw invalidOperationException;
				}
				if( (rowIndex < 0) || (rowIndex >= this.Count) )
				{
					ArgumentOutOfRangeException argumentOutOfRangeException = 
						Log.ArgumentOutOfRangeException(GetType(), MethodBase.GetCurrentMethod(), "rowIndex");
					throw argumentOutOfRangeException;
				}
				if(fieldName.Trim().Length == 0)
				{
					ArgumentNullException argumentNullException = 
						Log.ArgumentNullException(GetType(), MethodBase.GetCurrentMethod(), "fieldName");
					throw argumentNullException;
				}
				if(this.sorted)
					this.dataSet.Tables[this.nameOfQuery].DefaultView[rowIndex].Row[fieldName] = Convert.DBNull;
				else
					this.dataSet.Tables[this.nameOfQuery].Rows[rowIndex][fieldName] = Convert.DBNull;
				return true;
			}
			finally
			{
			}
		}

		/// <summary>
		/// Works on the first table in the DataSet, which is the current one only if it was added
		/// first. It compares each column's original and current text, so a value changed and then
		/// set back counts as unchanged, whereas DataSet.HasChanges, used by IsModified, still
		/// reports it. Added rows have no original version and deleted rows no current one, so both
		/// count as changed unless every value's text is empty. The scan does not stop at the first
		/// difference.
		/// </summary>
		public bool HasChanges()
		{
			bool hasChanges				= false;
			string origValue, currValue;

			foreach (DataRow row in dataSet.Tables[0].Rows)
				foreach (DataColumn column in dataSet.Tables[0].Columns)
				{
					origValue		= string.Empty;
					currValue		= string.Empty;
					if (row.HasVersion(DataRowVersion.Original)) origValue = row[column, DataRowVersion.Original].ToString();
					if (row.HasVersion(DataRowVersion.Current)) currValue = row[column, DataRowVersion.Current].ToString();
					if (origValue != currValue)	hasChanges = true;
				}
			return hasChanges;
		}
		#endregion

		#region -SEARCH ALGORITHMS-
		/// <summary>
		/// An empty value returns -1 without searching. Otherwise this finds the first row whose
		/// column starts with the escaped value, takes that row's exact text and ID, and returns
		/// the row's view position through the object overload with "ID". That overload throws
		/// unless sorted mode is on.
		/// </summary>
		public int FindRow(string columnName, string value)
		{
			if((dataSet == null) || (this.nameOfQuery.Length == 0))
			{
				InvalidOperationException invalidOperationException = 
					Log.InvalidOperationException(GetType(), MethodBase.GetCurrentMethod(), "dataSet");
				throw invalidOperationException;
			}
			if(columnName == string.Empty)
			{
				ArgumentNullException argumentNullException = 
					Log.ArgumentNullException(GetType(), MethodBase.GetCurrentMethod(), "columnName");
				throw argumentNullException;
			}
			if(value == string.Empty)
				return -1;

			int row							= -1;
			DataRow[] arrayRows = null;
			string foundValue;
			string foundSortField;
			int foundRowID;

			value = Helper.GetEscapedSQL(value);
			// With column "Name" and value "Sm", the filter becomes Name LIKE 'Sm%'. Whether
			// letter case matters follows the table's CaseSensitive setting.
			arrayRows	= dataSet.Tables[this.nameOfQuery].Select(columnName + " " + SQL_LIKE + " '" + value + "%'");
			if(arrayRows.Length > 0)
			{
				// The cast needs the column to hold strings, or it throws InvalidCastException.
				foundValue						= (string)arrayRows[0][columnName];
				foundSortField				= dataSet.Tables[this.nameOfQuery].DefaultView.Sort;
				// The view is sorted by the searched column only for this Find, and the earlier
				// sort expression is put back straight after, before the ID lookup.
				dataSet.Tables[this.nameOfQuery].DefaultView.Sort	= columnName;
				row								= dataSet.Tables[this.nameOfQuery].DefaultView.Find(foundValue);
				foundRowID						= GetFieldAsInt(row, "ID");
				dataSet.Tables[this.nameOfQuery].DefaultView.Sort	= foundSortField;
				// foundRowID is an int, so the call binds to the object overload, which turns the
				// ID into a position under the restored sort.
				row								= FindRow("ID", foundRowID);
			}
			return row;
		}

		/// <summary>
		/// Returns the view position, under the current sort field, of the row whose ID equals
		/// value, so value must convert to an int. For example, sorted by Name with rows (3, Ann),
		/// (5, Bob), (9, Bob): sorting by ID finds 9; its Name is Bob; re-sorting by Name finds a
		/// Bob row, and the forward scan stops at the Bob row whose ID is 9. At the end the view's
		/// sort is always the stored sort field.
		/// </summary>
		public int FindRow(string indexedFieldName, object value)
		{
			if( (this.dataSet == null)  || (this.nameOfQuery.Length == 0) )
			{
				InvalidOperationException invalidOperationException = 
					Log.InvalidOperationException(GetType(), MethodBase.GetCurrentMethod(), "dataSet");
				throw invalidOperationException;
			}
			if(value == null)
			{
				ArgumentNullException argumentNullException = 
					Log.ArgumentNullException(GetType(), MethodBase.GetCurrentMethod(), "value");
				throw argumentNullException;
			}
			if(sorted == false)
			{
				InvalidOperationException invalidOperationException = 
					Log.InvalidOperationException(GetType(), MethodBase.GetCurrentMethod(), "Cannot call 'GetRow' on an unsorted object.");
				throw invalidOperationException;
			}

			int row							= -1;
			string foundValue;
			int findFirstIndex;
			int found;
		
			// Find the row of the known value - this may not be unique
			this.dataSet.Tables[this.nameOfQuery].DefaultView.Sort			= indexedFieldName;
			// DataView.Find needs the Sort set just above. It returns -1 when no row matches, and
			// value must suit the column's type.
			row								= dataSet.Tables[this.nameOfQuery].DefaultView.Find(value);
			if(row >= 0)
			{
				// Get the unit sorted field value at the row - this is always unique - so find the row
				foundValue					= dataSet.Tables[this.nameOfQuery].DefaultView[row][this.sortedByField].ToString();
				this.dataSet.Tables[this.nameOfQuery].DefaultView.Sort			= this.sortedByField;
				findFirstIndex				= this.dataSet.Tables[this.nameOfQuery].DefaultView.Find(foundValue);
				if(findFirstIndex > -1)
				{
					// The scan starts at the index Find returned and moves forward through rows
					// with the same sort value until the IDs match. Without a match, row keeps the
					// position found under the indexed-field order.
					for(found = findFirstIndex; found < this.dataSet.Tables[this.nameOfQuery].DefaultView.Count; ++found)
						if(Convert.ToInt32(this.dataSet.Tables[this.nameOfQuery].DefaultView[found]["ID"]) == Convert.ToInt32(value))
						{
							row		= found;
							break;
						}
				}
			}
			else
				this.dataSet.Tables[this.nameOfQuery].DefaultView.Sort			= this.sortedByField;
			return row;
		}
		#endregion
		
	}
}
