/*
 * Stand-in for the ActiveReports report engine: its data side. OleDBDataSource keeps an OLE DB
 * connection string and a query; since the program's OLE DB strings are "Provider=SQLOLEDB.1;"
 * followed by its SqlClient connection string, the query is run through System.Data.SqlClient with
 * the Provider part taken out. Fields hold the values of the record being laid out.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;

namespace DataDynamics.ActiveReports.DataSources
{
	public class OleDBDataSource
	{
		private const string PROVIDER = "Provider";

		public string ConnectionString { get; set; }

		public string SQL { get; set; }

		/// <summary>
		/// Runs SQL against the SQL Server the connection string names and returns its rows.
		/// </summary>
		internal DataTable Fill()
		{
			DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
			builder.ConnectionString = ConnectionString ?? string.Empty;
			builder.Remove(PROVIDER);
			DataTable table = new DataTable();
			using (SqlConnection connection = new SqlConnection(builder.ConnectionString))
			using (SqlDataAdapter adapter = new SqlDataAdapter(SQL, connection))
			{
				adapter.Fill(table);
			}
			return table;
		}
	}
}

namespace DataDynamics.ActiveReports.Data
{
	/// <summary>
	/// One column of the record being laid out.
	/// </summary>
	public class Field
	{
		internal Field(string name)
		{
			Name = name;
		}

		public string Name { get; private set; }

		public object Value { get; set; }
	}

	public class FieldCollection
	{
		private readonly Dictionary<string, Field> fields = new Dictionary<string, Field>(StringComparer.OrdinalIgnoreCase);

		/// <summary>
		/// The field of that name, or null when the data source has no such column.
		/// </summary>
		public Field this[string name]
		{
			get
			{
				Field field;
				return name != null && fields.TryGetValue(name, out field) ? field : null;
			}
		}

		/// <summary>
		/// Makes one field per column, with no value yet.
		/// </summary>
		internal void Reset(DataTable table)
		{
			fields.Clear();
			if (table == null) return;
			foreach (DataColumn column in table.Columns) fields[column.ColumnName] = new Field(column.ColumnName);
		}

		internal void SetRow(DataRow row)
		{
			foreach (Field field in fields.Values) field.Value = row[field.Name];
		}

		/// <summary>
		/// Reads the table a data source stands for: a DataSet's DataMember table (or its first),
		/// a DataTable, a DataView's rows in view order, or an OleDBDataSource's query result.
		/// Null when there is no data source.
		/// </summary>
		internal static DataTable Open(object dataSource, string dataMember)
		{
			if (dataSource == null) return null;
			if (dataSource is DataSources.OleDBDataSource) return ((DataSources.OleDBDataSource)dataSource).Fill();
			if (dataSource is DataTable) return (DataTable)dataSource;
			if (dataSource is DataView) return ((DataView)dataSource).ToTable();
			DataSet dataSet = dataSource as DataSet;
			if (dataSet == null) throw new ArgumentException("Unsupported data source: " + dataSource.GetType().Name);
			if (!string.IsNullOrEmpty(dataMember) && dataSet.Tables.Contains(dataMember)) return dataSet.Tables[dataMember];
			return dataSet.Tables.Count > 0 ? dataSet.Tables[0] : null;
		}
	}
}
