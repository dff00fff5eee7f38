/*
 * Stand-in for the Jet 4.0 OLE DB provider (System.Data.OleDb with Microsoft.Jet.OLEDB.4.0), which
 * Mono does not implement, for LE's two import jobs. These sources are compiled into LE, where they
 * take the place of System.Data's OleDb types. Only the members DelimitedFileImport and
 * BookCollectionImport call are here. A connection string whose Extended Properties name "Text"
 * opens a folder of delimited text files (read as the Schema.ini beside them describes); any other
 * opens an Access .mdb file, read through Debian's mdbtools.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.IO;

namespace System.Data.OleDb
{
	public sealed class OleDbConnection : IDisposable
	{
		private string connectionString;
		private IJetTables tables;

		public OleDbConnection(string connectionString)
		{
			this.connectionString = connectionString;
		}

		/// <summary>
		/// Checks that the folder or the database file of the connection string exists.
		/// </summary>
		public void Open()
		{
			DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
			builder.ConnectionString = connectionString;
			string dataSource = builder.ContainsKey("Data Source") ? Convert.ToString(builder["Data Source"]) : string.Empty;
			string extendedProperties = builder.ContainsKey("Extended Properties") ? Convert.ToString(builder["Extended Properties"]) : string.Empty;

			if (extendedProperties.Split(';')[0].Trim().Equals("Text", StringComparison.OrdinalIgnoreCase))
			{
				if (!Directory.Exists(dataSource))
					throw new DirectoryNotFoundException("'" + dataSource + "' is not a valid path.");
				tables = new JetTextFolder(dataSource, extendedProperties);
			}
			else
			{
				if (!File.Exists(dataSource))
					throw new FileNotFoundException("Could not find file '" + dataSource + "'.", dataSource);
				tables = new JetMdbFile(dataSource);
			}
		}

		public void Dispose()
		{
			tables = null;
		}

		/// <summary>
		/// Runs a SELECT; a connection that is not open is opened for the query and closed after.
		/// </summary>
		internal DataTable Query(string sql, List<OleDbParameter> parameters)
		{
			bool wasOpen = tables != null;
			if (!wasOpen)
				Open();
			try
			{
				return JetSelect.Parse(sql).Run(tables, parameters);
			}
			finally
			{
				if (!wasOpen)
					Dispose();
			}
		}
	}

	/// <summary>
	/// The tables a connection reads, by name.
	/// </summary>
	internal interface IJetTables
	{
		DataTable GetTable(string name);
	}
}
