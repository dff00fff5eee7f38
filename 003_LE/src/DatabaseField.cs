/*
 * Holds one media field's definition and moves it between the application and SQL Server. A field
 * is loaded either by name or by ID, each through its own stored procedure; the procedure fills a
 * DataSet and the first row is copied into the private fields. The parameterless constructor
 * instead sets empty strings and -1 markers, for callers that fill the properties one by one.
 * Callers edit the custom name, hint and range settings, then call Save, which runs Validate first
 * and writes only those editable values back by ID.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace LE
{
	public class DatabaseField
	{
		public const string QUERY_RESTOREVALUES = "Are you sure you want to restore the default values for this field?";

		private int IDOfField;
		private string name, customName, defaultName;
		private string dataType, subType;
		private int length;
		/// <summary>
		/// An empty joinTableName marks a plain column; GetFieldName switches on it.
		/// </summary>
		private string joinTableName, joinTableField;
		private string mediaType;
		private int mediaTypeID;
		private string customMediaTypeName;
		private string customHint, defaultHint;
		/// <summary>
		/// useCustomValidation turns on the min/max checks in Validate; allowBlank starts true and
		/// is saved as is.
		/// </summary>
		private bool isCalculated,
			useCustomValidation,
			allowBlank;
		/// <summary>
		/// Range bounds default to -1; Validate compares them only when custom validation is on and
		/// the data type matches.
		/// </summary>
		private int minIntValue,
			maxIntValue;
		private decimal minDecimalValue,
			maxDecimalValue;
		private string tagName;

		public int ID
		{
			get { return IDOfField; }
			set { IDOfField = value; }
		}

		public string Name
		{
			get { return name; }
			set { name = value; }
		}

		public string CustomName
		{
			get { return customName; }
			set { customName = value; }
		}

		public string DefaultName
		{
			get { return defaultName; }
			set { defaultName = value; }
		}

		public string DataType
		{
			get { return dataType; }
			set { dataType = value; }
		}

		public string SubType
		{
			get { return subType; }
			set { subType = value; }
		}

		public int Length
		{
			get { return length; }
			set { length = value; }
		}

		public string JoinTableName
		{
			get { return joinTableName; }
			set { joinTableName = value; }
		}

		public string JoinTableField
		{
			get { return joinTableField; }
			set { joinTableField = value; }
		}

		public string MediaType
		{
			get { return mediaType; }
			set { mediaType = value; }
		}

		public int MediaTypeID
		{
			get { return mediaTypeID; }
			set { mediaTypeID = value; }
		}

		public string CustomMediaTypeName
		{
			get { return customMediaTypeName; }
			set { customMediaTypeName = value; }
		}

		public string CustomHint
		{
			get { return customHint; }
			set { customHint = value; }
		}

		public string DefaultHint
		{
			get { return defaultHint; }
			set { defaultHint = value; }
		}

		public bool IsCalculated
		{
			get { return isCalculated; }
			set { isCalculated = value; }
		}

		public bool UseCustomValidation
		{
			get { return useCustomValidation; }
			set { useCustomValidation = value; }
		}

		public bool AllowBlank
		{
			get { return allowBlank; }
			set { allowBlank = value; }
		}

		public int MinIntValue
		{
			get { return minIntValue; }
			set { minIntValue = value; }
		}

		public int MaxIntValue
		{
			get { return maxIntValue; }
			set { maxIntValue = value; }
		}

		public decimal MinDecimalValue
		{
			get { return minDecimalValue; }
			set { minDecimalValue = value; }
		}

		public decimal MaxDecimalValue
		{
			get { return maxDecimalValue; }
			set { maxDecimalValue = value; }
		}

		public string TagName
		{
			get { return tagName; }
			set { tagName = value; }
		}

		/// <summary>
		/// Empty strings and -1 markers mean a field built here and filled through setters never
		/// holds null strings.
		/// </summary>
		public DatabaseField()
		{
			IDOfField = -1;
			mediaType = string.Empty;
			mediaTypeID = -1;
			customMediaTypeName = string.Empty;
			name = string.Empty;
			customName = string.Empty;
			defaultName = string.Empty;
			customHint = string.Empty;
			defaultHint = string.Empty;
			dataType = string.Empty;
			subType = string.Empty;
			length = 0;
			joinTableName = string.Empty;
			joinTableField = string.Empty;
			isCalculated = false;
			useCustomValidation = false;
			allowBlank = true;
			minIntValue = -1;
			maxIntValue = -1;
			minDecimalValue = -1;
			maxDecimalValue = -1;
			tagName = string.Empty;
		}

		/// <summary>
		/// Passes true for searchBySystemName; the two-argument overload lets the caller choose the
		/// flag.
		/// </summary>
		public DatabaseField(string columnName)
		{
			OpenByName(columnName, true);
		}

		public DatabaseField(string columnName, bool searchBySystemName)
		{
			OpenByName(columnName, searchBySystemName);
		}

		/// <summary>
		/// Runs DatabaseField_GetByName with the name and search flag and copies the first returned
		/// row into the fields. If no row comes back nothing is assigned, and because these
		/// constructors skip the parameterless one, strings stay null and numbers zero. NULL text
		/// columns become empty strings through DBNull's ToString; only Length is checked for NULL,
		/// and it falls back to 0.
		/// </summary>
		private void OpenByName(string columnName, bool searchBySystemName)
		{
			SqlConnection cnn = null;
			SqlCommand cmd = null;
			SqlDataAdapter da = null;
			Helper helper;
			SqlParameter prm;
			DataSet ds;
			DataRow dRow;

			try
			{
				helper = new Helper();
				cnn = new SqlConnection(Helper.GetDatabaseConnectionString());
				cmd = new SqlCommand("DatabaseField_GetByName", cnn);
				cmd.CommandType = CommandType.StoredProcedure;

				prm = new SqlParameter();
				prm.ParameterName = "@Name";
				prm.Value = columnName;
				prm.Direction = ParameterDirection.Input;
				cmd.Parameters.Add(prm);

				prm = new SqlParameter();
				prm.ParameterName = "@SearchBySystemName";
				prm.Value = searchBySystemName;
				prm.Direction = ParameterDirection.Input;
				cmd.Parameters.Add(prm);

				da = new SqlDataAdapter(cmd);
				ds = new DataSet();
				// Fill opens and closes the connection itself, so no explicit Open is needed.
				da.Fill(ds, "DatabaseField_GetByName");

				if (ds.Tables["DatabaseField_GetByName"].Rows.Count > 0)
				{
					dRow = ds.Tables["DatabaseField_GetByName"].Rows[0];

					IDOfField = Convert.ToInt32(dRow["ID"]);
					mediaType = dRow["MediaType"].ToString();
					mediaTypeID = Convert.ToInt32(dRow["MediaTypeID"]);
					customMediaTypeName = dRow["CustomMediaTypeName"].ToString();
					name = dRow["Name"].ToString();
					defaultName = dRow["DefaultName"].ToString();
					customName = dRow["CustomName"].ToString();
					customHint = dRow["CustomHint"].ToString();
					defaultHint = dRow["DefaultHint"].ToString();
					dataType = dRow["DataType"].ToString();
					subType = dRow["SubType"].ToString();
					if (dRow["Length"] != DBNull.Value)
						length = Convert.ToInt32(dRow["Length"]);
					else
						length = 0;
					joinTableName = dRow["JoinTableName"].ToString();
					joinTableField = dRow["JoinTableField"].ToString();
					isCalculated = Convert.ToBoolean(dRow["IsCalculated"]);
					useCustomValidation = Convert.ToBoolean(dRow["UseCustomValidation"]);
					allowBlank = Convert.ToBoolean(dRow["AllowBlank"]);
					minIntValue = Convert.ToInt32(dRow["MinIntValue"]);
					maxIntValue = Convert.ToInt32(dRow["MaxIntValue"]);
					minDecimalValue = Convert.ToDecimal(dRow["MinDecimalValue"]);
					maxDecimalValue = Convert.ToDecimal(dRow["MaxDecimalValue"]);
					tagName = dRow["TagName"].ToString();
				}
			}
			finally
			{
				// Runs even when Fill throws, so the connection, command and adapter are always
				// released.
				if (cnn != null)
					cnn.Dispose();
	
				if (cmd != null)
					cmd.Dispose();
	
				if (da != null)
					da.Dispose();
			}
		}

		/// <summary>
		/// Same load as OpenByName but keyed by ID through DatabaseField_GetByID; an unknown ID
		/// leaves the fields unassigned in the same way.
		/// </summary>
		public DatabaseField(int ID)
		{
			SqlConnection cnn = null;
			SqlCommand cmd = null;
			SqlDataAdapter da = null;
			Helper helper;
			SqlParameter prm;
			DataSet ds;
			DataRow dRow;

			try
			{
				helper = new Helper();
				cnn = new SqlConnection(Helper.GetDatabaseConnectionString());
				cmd = new SqlCommand("DatabaseField_GetByID", cnn);
				cmd.CommandType = CommandType.StoredProcedure;

				prm = new SqlParameter();
				prm.ParameterName = "@ID";
				prm.Value = ID;
				prm.Direction = ParameterDirection.Input;
				cmd.Parameters.Add(prm);

				da = new SqlDataAdapter(cmd);
				ds = new DataSet();
				da.Fill(ds, "DatabaseField_GetByID");

				if (ds.Tables["DatabaseField_GetByID"].Rows.Count > 0)
				{
					dRow = ds.Tables["DatabaseField_GetByID"].Rows[0];

					IDOfField = Convert.ToInt32(dRow["ID"]);
					mediaType = dRow["MediaType"].ToString();
					customMediaTypeName = dRow["CustomMediaTypeName"].ToString();
					mediaTypeID = Convert.ToInt32(dRow["MediaTypeID"]);
					name = dRow["Name"].ToString();
					defaultName = dRow["DefaultName"].ToString();
					customName = dRow["CustomName"].ToString();
					customHint = dRow["CustomHint"].ToString();
					defaultHint = dRow["DefaultHint"].ToString();
					dataType = dRow["DataType"].ToString();
					subType = dRow["SubType"].ToString();
					if (dRow["Length"] != DBNull.Value)
						length = Convert.ToInt32(dRow["Length"]);
					else
						length = 0;
					joinTableName = dRow["JoinTableName"].ToString();
					joinTableField = dRow["JoinTableField"].ToString();
					isCalculated = Convert.ToBoolean(dRow["IsCalculated"]);
					useCustomValidation = Convert.ToBoolean(dRow["UseCustomValidation"]);
					allowBlank = Convert.ToBoolean(dRow["AllowBlank"]);
					minIntValue = Convert.ToInt32(dRow["MinIntValue"]);
					maxIntValue = Convert.ToInt32(dRow["MaxIntValue"]);
					minDecimalValue = Convert.ToDecimal(dRow["MinDecimalValue"]);
					maxDecimalValue = Convert.ToDecimal(dRow["MaxDecimalValue"]);
					tagName = dRow["TagName"].ToString();
				}
			}
			finally
			{
				if (cnn != null)
					cnn.Dispose();

				if (cmd != null)
					cmd.Dispose();

				if (da != null)
					da.Dispose();
			}
		}

		/// <summary>
		/// Returns the system name for a plain column and the custom name once a join table is set.
		/// For example, a joinTableName of "" gives Name, and any other value gives CustomName. A
		/// null joinTableName is not equal to "", so it also gives CustomName.
		/// </summary>
		public string GetFieldName()
		{
			string ret = "";

			if (joinTableName == "")
				ret = name;
			else
				ret = customName;

			return ret;
		}

		/// <summary>
		/// Clears errorList and then runs every check instead of stopping at the first, so the
		/// caller gets all messages at once. The bounds must be strictly ordered: for the int type
		/// with custom validation on, min 10 and max 10 adds an error, while min 10 and max 11
		/// passes. Range checks are skipped entirely when useCustomValidation is false.
		/// </summary>
		public bool Validate(ref StringList errorList)
		{
			errorList.Clear();

			bool isValid = true;

			if (useCustomValidation)
			{
				if (DataType == Constants.DATATYPE_INT)
				{
					if (maxIntValue <= minIntValue)
					{
						errorList.Add("Custom field validation: The maximum value must be greater than the minimum value");
						isValid = false;
					}
				}

				if (DataType == Constants.DATATYPE_DECIMAL)
				{
					if (maxDecimalValue <= minDecimalValue)
					{
						errorList.Add("Custom field validation: The maximum value must be greater than the minimum value");
						isValid = false;
					}
				}
			}

			// Trim makes a name of only spaces count as blank; this check runs whether or not
			// custom validation is on.
			if (customName == null || customName.Trim() == string.Empty)
			{
				errorList.Add("Name: Field cannot be blank.");
				isValid = false;
			}

			return isValid;
		}

		/// <summary>
		/// Returns false before touching the database when Validate fails, and leaves the messages
		/// in errorList. Only the editable values are sent, keyed by IDOfField; name, data type,
		/// length and join details are not written here. The result is whatever Execute reports,
		/// and the DataObject is disposed even if Execute throws.
		/// </summary>
		public bool Save(ref StringList errorList)
		{
			if (Validate(ref errorList) == false)
				return false;

			DataObject obj = new DataObject();

			try
			{
				obj.AddParameter("@ID", IDOfField);
				obj.AddParameter("@Name", customName);
				obj.AddParameter("@Hint", customHint);
				obj.AddParameter("@UseCustomValidation", useCustomValidation);
				obj.AddParameter("@AllowBlank", allowBlank);
				obj.AddParameter("@MinIntValue", minIntValue);
				obj.AddParameter("@MaxIntValue", maxIntValue);
				obj.AddParameter("@MinDecimalValue", minDecimalValue);
				obj.AddParameter("@MaxDecimalValue", maxDecimalValue);

				return obj.Execute("DatabaseField_UpdateByID");
			}
			finally
			{
				obj.Dispose();
			}
		}
	}
}
