/*
 * Stand-in for the Jet 4.0 OLE DB provider: the part of Jet SQL that the import jobs send. A
 * SELECT of * or of [alias.]columns, FROM one or more tables with aliases (joined by the WHERE),
 * WHERE comparisons joined by AND, of columns, numbers, 'text' and parameters (@name or ?, bound by
 * position), and ORDER BY columns ASC or DESC. Text compares without regard to case, and a Yes/No
 * value compares as -1 or 0, as in Jet.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;

namespace System.Data.OleDb
{
	/// <summary>
	/// Parse breaks the text into tokens with one pattern and rejects any character that pattern
	/// cannot match at the current position. ParseSelect then walks the tokens with small cursor
	/// helpers and fills the column, table, condition and order lists, numbering each parameter
	/// mark in the order it meets them. Run later ties each named column to a table index and a
	/// DataColumn. It filters each table by the conditions that touch only that table, builds every
	/// combination of the remaining rows, and keeps the combinations the other conditions pass. It
	/// then sorts them and copies the chosen columns into a new DataTable. A parsed query stores no
	/// rows, so Run can be called again with other parameter values.
	/// </summary>
	internal class JetSelect
	{
		private static readonly Regex tokenPattern = new Regex(@"\s*(\[(?:[^\]]|\]\])*\]|'(?:[^']|'')*'|@\w+|\?|\d+(?:\.\d+)?|\w+|<>|<=|>=|[=<>,.*])", RegexOptions.Compiled);

		private List<string> tokens = new List<string>();
		private int position;
		private int parameterCount;

		private List<Operand> columns;
		private List<string[]> tables = new List<string[]>();
		private List<Operand[]> conditions = new List<Operand[]>();
		private List<KeyValuePair<Operand, bool>> order = new List<KeyValuePair<Operand, bool>>();

		/// <summary>
		/// A column (Table, Name), a constant (Value) or a parameter (ParameterIndex); for a
		/// condition, Name of the middle element holds the operator.
		/// </summary>
		private class Operand
		{
			public string Table;
			public string Name;
			public object Value;
			public int ParameterIndex = -1;
			public int TableIndex;
			public DataColumn Column;
		}

		internal static JetSelect Parse(string sql)
		{
			JetSelect select = new JetSelect();
			string rest = sql.Trim().TrimEnd(';');
			int at = 0;
			while (at < rest.Length)
			{
				Match match = tokenPattern.Match(rest, at);
				if (!match.Success || match.Index != at)
					throw select.SyntaxError();
				select.tokens.Add(match.Groups[1].Value);
				at += match.Length;
			}
			select.ParseSelect();
			return select;
		}

		private void ParseSelect()
		{
			Expect("SELECT");
			if (Accept("*"))
				columns = null;
			else
			{
				columns = new List<Operand>();
				do
					columns.Add(ParseColumn());
				while (Accept(","));
			}

			Expect("FROM");
			do
			{
				string table = Identifier(Next());
				string alias = table;
				if (position < tokens.Count && IsName(tokens[position]) && !IsKeyword(tokens[position]))
					alias = Identifier(Next());
				tables.Add(new string[] { table, alias });
			}
			while (Accept(","));

			if (Accept("WHERE"))
			{
				do
				{
					Operand left = ParseOperand();
					string op = Next();
					if (!new[] { "=", "<>", "<", ">", "<=", ">=" }.Contains(op))
						throw SyntaxError();
					conditions.Add(new Operand[] { left, new Operand { Name = op }, ParseOperand() });
				}
				while (Accept("AND"));
			}

			if (Accept("ORDER"))
			{
				Expect("BY");
				do
				{
					Operand column = ParseColumn();
					bool descending = Accept("DESC");
					if (!descending)
						Accept("ASC");
					order.Add(new KeyValuePair<Operand, bool>(column, descending));
				}
				while (Accept(","));
			}

			if (position < tokens.Count)
				throw SyntaxError();
		}

		private Operand ParseOperand()
		{
			string token = Peek();
			if (token.StartsWith("@") || token == "?")
			{
				position++;
				return new Operand { ParameterIndex = parameterCount++ };
			}
			if (token.StartsWith("'"))
			{
				position++;
				return new Operand { Value = token.Substring(1, token.Length - 2).Replace("''", "'") };
			}
			if (char.IsDigit(token[0]))
			{
				position++;
				return new Operand { Value = decimal.Parse(token, CultureInfo.InvariantCulture) };
			}
			return ParseColumn();
		}

		private Operand ParseColumn()
		{
			string name = Identifier(Next());
			if (Accept("."))
				return new Operand { Table = name, Name = Identifier(Next()) };
			return new Operand { Name = name };
		}

		/// <summary>
		/// Runs the query over the connection's tables: conditions on one table filter it before
		/// the tables are joined, the others filter the joined rows.
		/// </summary>
		internal DataTable Run(IJetTables source, List<OleDbParameter> parameters)
		{
			List<DataTable> data = new List<DataTable>();
			foreach (string[] table in tables)
				data.Add(source.GetTable(table[0]));

			List<Operand> all = new List<Operand>();
			foreach (Operand[] condition in conditions)
				all.AddRange(new[] { condition[0], condition[2] });
			all.AddRange(order.Select(o => o.Key));
			if (columns != null)
				all.AddRange(columns);
			foreach (Operand operand in all)
				Resolve(operand, data);

			List<IEnumerable<DataRow>> filtered = new List<IEnumerable<DataRow>>();
			for (int t = 0; t < data.Count; t++)
			{
				int table = t;
				List<Operand[]> own = conditions.Where(c => OnlyTable(c, table)).ToList();
				filtered.Add(data[t].Rows.Cast<DataRow>().Where(row => own.All(c => Test(c, new[] { row }, table, parameters))).ToList());
			}

			List<DataRow[]> joined = new List<DataRow[]> { new DataRow[0] };
			foreach (IEnumerable<DataRow> rows in filtered)
				joined = joined.SelectMany(combination => rows.Select(row => combination.Concat(new[] { row }).ToArray())).ToList();
			List<Operand[]> across = conditions.Where(c => !Enumerable.Range(0, data.Count).Any(t => OnlyTable(c, t))).ToList();
			joined = joined.Where(rows => across.All(c => Test(c, rows, -1, parameters))).ToList();

			if (order.Count > 0)
			{
				joined.Sort((a, b) =>
				{
					foreach (KeyValuePair<Operand, bool> key in order)
					{
						int compared = Compare(Value(key.Key, a, -1, parameters), Value(key.Key, b, -1, parameters));
						if (compared != 0)
							return key.Value ? -compared : compared;
					}
					return 0;
				});
			}

			List<Operand> output = columns;
			if (output == null)
			{
				output = new List<Operand>();
				for (int t = 0; t < data.Count; t++)
					foreach (DataColumn column in data[t].Columns)
						output.Add(new Operand { Name = column.ColumnName, TableIndex = t, Column = column });
			}

			DataTable result = new DataTable();
			foreach (Operand column in output)
			{
				string name = column.Column.ColumnName;
				if (result.Columns.Contains(name))
					name = tables[column.TableIndex][1] + "." + name;
				result.Columns.Add(name, column.Column.DataType);
			}
			foreach (DataRow[] rows in joined)
				result.Rows.Add(output.Select(c => rows[c.TableIndex][c.Column]).ToArray());
			return result;
		}

		private void Resolve(Operand operand, List<DataTable> data)
		{
			if (operand.Name == null || operand.ParameterIndex >= 0 || operand.Value != null)
				return;
			for (int t = 0; t < data.Count; t++)
			{
				bool tableMatches = operand.Table == null
					|| string.Equals(operand.Table, tables[t][1], StringComparison.OrdinalIgnoreCase)
					|| string.Equals(operand.Table, tables[t][0], StringComparison.OrdinalIgnoreCase);
				if (tableMatches && data[t].Columns.Contains(operand.Name))
				{
					operand.TableIndex = t;
					operand.Column = data[t].Columns[operand.Name];
					return;
				}
			}
			throw new InvalidOperationException("No value given for one or more required parameters: '" + (operand.Table == null ? "" : operand.Table + ".") + operand.Name + "' is not a column.");
		}

		private static bool OnlyTable(Operand[] condition, int table)
		{
			return (condition[0].Column == null || condition[0].TableIndex == table)
				&& (condition[2].Column == null || condition[2].TableIndex == table)
				&& (condition[0].Column != null || condition[2].Column != null);
		}

		/// <summary>
		/// rows holds one row of each table, or, with table set, the one row of that table.
		/// </summary>
		private static object Value(Operand operand, DataRow[] rows, int table, List<OleDbParameter> parameters)
		{
			if (operand.ParameterIndex >= 0)
			{
				if (operand.ParameterIndex >= parameters.Count)
					throw new InvalidOperationException("No value given for one or more required parameters.");
				return parameters[operand.ParameterIndex].Value ?? DBNull.Value;
			}
			if (operand.Column == null)
				return operand.Value;
			return rows[table >= 0 ? 0 : operand.TableIndex][operand.Column];
		}

		private static bool Test(Operand[] condition, DataRow[] rows, int table, List<OleDbParameter> parameters)
		{
			object left = Value(condition[0], rows, table, parameters);
			object right = Value(condition[2], rows, table, parameters);
			if (left == DBNull.Value || right == DBNull.Value)
				return false;
			int result = Compare(left, right);
			switch (condition[1].Name)
			{
				case "=": return result == 0;
				case "<>": return result != 0;
				case "<": return result < 0;
				case ">": return result > 0;
				case "<=": return result <= 0;
				default: return result >= 0;
			}
		}

		/// <summary>
		/// Numbers (and Yes/No as -1/0) compare as numbers, dates as dates, anything else as text
		/// without regard to case; empty values come first.
		/// </summary>
		private static int Compare(object a, object b)
		{
			if (a == DBNull.Value || b == DBNull.Value)
				return (a == DBNull.Value ? 0 : 1) - (b == DBNull.Value ? 0 : 1);
			if (a is bool)
				a = (bool)a ? -1 : 0;
			if (b is bool)
				b = (bool)b ? -1 : 0;

			decimal x, y;
			// When one side is a number and the other is text that does not parse as one, the
			// values drop through to the case-insensitive text comparison at the end, whereas Jet
			// reports a data type mismatch in criteria expression.
			if (IsNumber(a) || IsNumber(b))
			{
				if (decimal.TryParse(Convert.ToString(a, CultureInfo.InvariantCulture), NumberStyles.Float, CultureInfo.InvariantCulture, out x)
					&& decimal.TryParse(Convert.ToString(b, CultureInfo.InvariantCulture), NumberStyles.Float, CultureInfo.InvariantCulture, out y))
					return x.CompareTo(y);
			}
			if (a is DateTime && b is DateTime)
				return ((DateTime)a).CompareTo((DateTime)b);
			return string.Compare(Convert.ToString(a, CultureInfo.InvariantCulture), Convert.ToString(b, CultureInfo.InvariantCulture), StringComparison.OrdinalIgnoreCase);
		}

		private static bool IsNumber(object value)
		{
			return value is int || value is short || value is byte || value is long || value is decimal || value is double || value is float;
		}

		private string Next()
		{
			if (position >= tokens.Count)
				throw SyntaxError();
			return tokens[position++];
		}

		private string Peek()
		{
			if (position >= tokens.Count)
				throw SyntaxError();
			return tokens[position];
		}

		private bool Accept(string token)
		{
			if (position < tokens.Count && string.Equals(tokens[position], token, StringComparison.OrdinalIgnoreCase))
			{
				position++;
				return true;
			}
			return false;
		}

		private void Expect(string token)
		{
			if (!Accept(token))
				throw SyntaxError();
		}

		private static bool IsName(string token)
		{
			return token.StartsWith("[") || Regex.IsMatch(token, @"^[A-Za-z_]\w*$");
		}

		private static bool IsKeyword(string token)
		{
			return new[] { "WHERE", "ORDER", "AND" }.Contains(token.ToUpperInvariant());
		}

		private string Identifier(string token)
		{
			if (token.StartsWith("["))
				return token.Substring(1, token.Length - 2).Replace("]]", "]");
			if (!IsName(token))
				throw SyntaxError();
			return token;
		}

		private Exception SyntaxError()
		{
			return new InvalidOperationException("Syntax error in query: this stand-in of the Jet provider reads only the SELECT statements of LE's import jobs.");
		}
	}
}
