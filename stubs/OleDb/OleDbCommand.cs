/*
 * Stand-in for the Jet 4.0 OLE DB provider: a command holds the SELECT and its parameters, which
 * are bound by position, in the order they were added, to the @names or ? marks of the text.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace System.Data.OleDb
{
	public sealed class OleDbCommand : IDisposable
	{
		private string commandText;
		private OleDbConnection connection;
		private List<OleDbParameter> parameters = new List<OleDbParameter>();

		public OleDbCommand(string commandText, OleDbConnection connection)
		{
			this.commandText = commandText;
			this.connection = connection;
		}

		public List<OleDbParameter> Parameters
		{
			get { return parameters; }
		}

		public void Dispose()
		{
		}

		internal DataTable Execute()
		{
			return connection.Query(commandText, parameters);
		}
	}

	public sealed class OleDbParameter
	{
		private string parameterName = string.Empty;
		private object value;
		private ParameterDirection direction = ParameterDirection.Input;

		public string ParameterName
		{
			get { return parameterName; }
			set { parameterName = value; }
		}

		public object Value
		{
			get { return value; }
			set { this.value = value; }
		}

		public ParameterDirection Direction
		{
			get { return direction; }
			set { direction = value; }
		}
	}

	public sealed class OleDbDataAdapter : IDisposable
	{
		private OleDbCommand selectCommand;

		public OleDbDataAdapter(OleDbCommand selectCommand)
		{
			this.selectCommand = selectCommand;
		}

		/// <summary>
		/// Adds the rows of the query to the table, and the columns it lacks; returns the row count.
		/// </summary>
		public int Fill(DataTable dataTable)
		{
			DataTable result = selectCommand.Execute();
			dataTable.Load(result.CreateDataReader());
			return result.Rows.Count;
		}

		public void Dispose()
		{
		}
	}
}
