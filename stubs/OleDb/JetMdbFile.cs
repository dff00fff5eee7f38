/*
 * Stand-in for the Jet 4.0 OLE DB provider: an Access .mdb database, read through Debian's
 * mdbtools. mdb-tables lists the tables, mdb-schema gives the column types and mdb-export the rows
 * (as CSV, where an unquoted empty value is null). Each table is read once per connection.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;

namespace System.Data.OleDb
{
	internal class JetMdbFile : IJetTables
	{
		private const string DATEFORMAT = "%Y-%m-%d %H:%M:%S";

		private string path;
		private List<string> tableNames;
		private Dictionary<string, DataTable> tables = new Dictionary<string, DataTable>(StringComparer.OrdinalIgnoreCase);

		internal JetMdbFile(string path)
		{
			this.path = path;
		}

		public DataTable GetTable(string name)
		{
			DataTable table;
			// A table read once stays cached here, so a later change to the file is not seen
			// through this object; the Jet provider reads the file again for each query.
			if (tables.TryGetValue(name, out table))
				return table;

			if (tableNames == null)
				tableNames = new List<string>(Run("mdb-tables", "-1", path).Split(new[] { '\n', '\r' }, StringSplitOptions.RemoveEmptyEntries));
			string tableName = tableNames.Find(t => t.Equals(name, StringComparison.OrdinalIgnoreCase));
			if (tableName == null)
				throw new InvalidOperationException("The Microsoft Jet database engine cannot find the input table or query '" + name + "'. Make sure it exists and that its name is spelled correctly.");

			Dictionary<string, Type> types = ReadColumnTypes(tableName);
			string csv = Run("mdb-export", "-D", DATEFORMAT, "-T", DATEFORMAT, "-b", "strip", path, tableName);
			List<List<KeyValuePair<string, bool>>> records = SplitCsv(csv);

			table = new DataTable(tableName);
			if (records.Count > 0)
			{
				foreach (KeyValuePair<string, bool> header in records[0])
				{
					Type type;
					table.Columns.Add(header.Key, types.TryGetValue(header.Key, out type) ? type : typeof(string));
				}
			}
			for (int r = 1; r < records.Count; r++)
			{
				DataRow row = table.NewRow();
				for (int i = 0; i < records[r].Count && i < table.Columns.Count; i++)
				{
					KeyValuePair<string, bool> value = records[r][i];
					if (value.Key.Length > 0 || value.Value)
						row[i] = ToValue(value.Key, table.Columns[i].DataType);
				}
				table.Rows.Add(row);
			}
			tables[name] = table;
			return table;
		}

		/// <summary>
		/// The column types of a table, from its CREATE TABLE in mdb-schema's Access dialect.
		/// </summary>
		private Dictionary<string, Type> ReadColumnTypes(string tableName)
		{
			Dictionary<string, Type> types = new Dictionary<string, Type>(StringComparer.OrdinalIgnoreCase);
			string schema = Run("mdb-schema", "-T", tableName, "--no-not-null", "--no-default-values", "--no-indexes", "--no-relations", "--no-comments", path, "access");
			foreach (Match column in Regex.Matches(schema, @"^\t\[?(.+?)\]?\t+([A-Za-z][A-Za-z/ ]*)", RegexOptions.Multiline))
			{
				string access = column.Groups[2].Value.Trim();
				// A column of any type not matched below, such as OLE Object, comes back as a
				// string here, with its binary data taken out by mdb-export's "-b strip"; the Jet
				// provider gives such a column as a byte array.
				Type type = typeof(string);
				if (access.StartsWith("Boolean"))
					type = typeof(bool);
				else if (access.StartsWith("Byte"))
					type = typeof(byte);
				else if (access.StartsWith("Integer"))
					type = typeof(short);
				else if (access.StartsWith("Long Integer"))
					type = typeof(int);
				else if (access.StartsWith("Currency") || access.StartsWith("Numeric"))
					type = typeof(decimal);
				else if (access.StartsWith("Single"))
					type = typeof(float);
				else if (access.StartsWith("Double"))
					type = typeof(double);
				else if (access.StartsWith("DateTime"))
					type = typeof(DateTime);
				types[column.Groups[1].Value] = type;
			}
			return types;
		}

		private static object ToValue(string text, Type type)
		{
			if (type == typeof(bool))
				return text == "1" || text.Equals("TRUE", StringComparison.OrdinalIgnoreCase);
			if (type == typeof(DateTime))
				return DateTime.ParseExact(text, "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
			if (type == typeof(string))
				return text;
			return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Splits mdb-export's CSV into records of (value, quoted) pairs.
		/// </summary>
		private static List<List<KeyValuePair<string, bool>>> SplitCsv(string csv)
		{
			List<List<KeyValuePair<string, bool>>> records = new List<List<KeyValuePair<string, bool>>>();
			List<KeyValuePair<string, bool>> record = new List<KeyValuePair<string, bool>>();
			StringBuilder value = new StringBuilder();
			bool quoted = false;
			bool wasQuoted = false;
			for (int i = 0; i < csv.Length; i++)
			{
				char c = csv[i];
				if (quoted)
				{
					if (c == '"' && i + 1 < csv.Length && csv[i + 1] == '"')
					{
						value.Append(c);
						i++;
					}
					else if (c == '"')
						quoted = false;
					else
						value.Append(c);
				}
				else if (c == '"')
					quoted = wasQuoted = true;
				else if (c == ',' || c == '\n')
				{
					record.Add(new KeyValuePair<string, bool>(value.ToString(), wasQuoted));
					value.Clear();
					wasQuoted = false;
					if (c == '\n')
					{
						records.Add(record);
						record = new List<KeyValuePair<string, bool>>();
					}
				}
				else if (c != '\r')
					value.Append(c);
			}
			return records;
		}

		/// <summary>
		/// Runs an mdbtools program and returns what it writes; a failure throws with its message.
		/// </summary>
		private static string Run(string program, params string[] arguments)
		{
			StringBuilder line = new StringBuilder();
			foreach (string argument in arguments)
				line.Append(" \"" + argument.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"");

			ProcessStartInfo start = new ProcessStartInfo(program, line.ToString());
			start.UseShellExecute = false;
			start.RedirectStandardOutput = true;
			start.RedirectStandardError = true;
			start.StandardOutputEncoding = Encoding.UTF8;
			start.EnvironmentVariables["LC_NUMERIC"] = "C";
			using (Process process = Process.Start(start))
			{
				System.Threading.Tasks.Task<string> error = process.StandardError.ReadToEndAsync();
				string output = process.StandardOutput.ReadToEnd();
				process.WaitForExit();
				if (process.ExitCode != 0)
					throw new InvalidOperationException(program + ": " + error.Result.Trim());
				return output;
			}
		}
	}
}
