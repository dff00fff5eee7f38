/*
 * Holds the SqlParameters that a DataObject sends with each stored procedure or SQL command. The
 * same parameter objects go with every later command until Clear is called.
 */
using System;
using System.Collections;
using System.Data.SqlClient;

namespace LE
{
	/// <summary>
	/// A list of SqlParameters.
	/// </summary>
	public class ParameterList : CollectionBase
	{
		public SqlParameter this[int index]
		{
			get { return (SqlParameter)List[index]; }
			set { List[index] = value; }
		}

		public int Add(SqlParameter parameter)
		{
			return List.Add(parameter);
		}
	}
}
