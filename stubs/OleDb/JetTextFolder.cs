/*
 * Stand-in for the Jet 4.0 OLE DB provider: the text driver. A folder is the database and each
 * delimited file in it a table. The file's section of Schema.ini in the folder, when there is one,
 * gives the header row (ColNameHeader), the delimiter (Format: Delimited(x), TabDelimited or
 * CSVDelimited), the text qualifier (TextDelimiter, " by default, or none) and the character set
 * (CharacterSet: ANSI, OEM, Unicode or a code page number; a byte order mark wins); otherwise the
 * connection's HDR and FMT do. Columns are named from the header row, or F1, F2 and so on, and
 * every value is read as text (an empty value as null), so DateTimeFormat and DecimalSymbol change
 * nothing here.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Text;

namespace System.Data.OleDb
{
	internal class JetTextFolder : IJetTables
	{
		private string folder;
		private string extendedProperties;

		internal JetTextFolder(string folder, string extendedProperties)
		{
			this.folder = folder;
			this.extendedProperties = extendedProperties;
		}

		public DataTable GetTable(string name)
		{
			string path = Path.Combine(folder, name);
			if (!File.Exists(path))
				throw new FileNotFoundException("The Microsoft Jet database engine could not find the object '" + name + "'.", path);

			Dictionary<string, string> settings = ReadSettings(name);
			bool hasHeader = settings["ColNameHeader"].Equals("true", StringComparison.OrdinalIgnoreCase)
				|| settings["ColNameHeader"].Equals("yes", StringComparison.OrdinalIgnoreCase);
			char delimiter = GetDelimiter(settings["Format"]);
			string qualifier = settings["TextDelimiter"];
			char? textQualifier = qualifier.Equals("none", StringComparison.OrdinalIgnoreCase) || qualifier.Length == 0 ? (char?)null : qualifier[0];

			string text;
			using (StreamReader reader = new StreamReader(path, GetEncoding(settings["CharacterSet"]), true))
				text = reader.ReadToEnd();
			List<List<string>> records = Split(text, delimiter, textQualifier);

			DataTable table = new DataTable(name);
			int columnCount = 0;
			foreach (List<string> record in records)
				columnCount = Math.Max(columnCount, record.Count);
			for (int i = 0; i < columnCount; i++)
			{
				string columnName = hasHeader && records.Count > 0 && i < records[0].Count ? records[0][i] : null;
				if (string.IsNullOrEmpty(columnName) || table.Columns.Contains(columnName))
					columnName = "F" + (i + 1);
				table.Columns.Add(columnName, typeof(string));
			}
			for (int r = hasHeader ? 1 : 0; r < records.Count; r++)
			{
				DataRow row = table.NewRow();
				for (int i = 0; i < records[r].Count; i++)
				{
					if (records[r][i].Length > 0)
						row[i] = records[r][i];
				}
				table.Rows.Add(row);
			}
			return table;
		}

		/// <summary>
		/// The connection's HDR and FMT, overridden by the file's section of Schema.ini.
		/// </summary>
		private Dictionary<string, string> ReadSettings(string fileName)
		{
			Dictionary<string, string> settings = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
			settings["ColNameHeader"] = "true";
			settings["Format"] = "CSVDelimited";
			settings["TextDelimiter"] = "\"";
			settings["CharacterSet"] = "ANSI";
			foreach (string property in extendedProperties.Split(';'))
			{
				string[] pair = property.Split(new[] { '=' }, 2);
				if (pair.Length < 2)
					continue;
				if (pair[0].Trim().Equals("HDR", StringComparison.OrdinalIgnoreCase))
					settings["ColNameHeader"] = pair[1].Trim();
				if (pair[0].Trim().Equals("FMT", StringComparison.OrdinalIgnoreCase))
					settings["Format"] = pair[1].Trim();
			}

			string schemaPath = Path.Combine(folder, "Schema.ini");
			if (!File.Exists(schemaPath))
				return settings;

			bool inSection = false;
			foreach (string line in File.ReadAllLines(schemaPath))
			{
				string trimmed = line.Trim();
				if (trimmed.StartsWith("[") && trimmed.EndsWith("]"))
					inSection = trimmed.Substring(1, trimmed.Length - 2).Trim().Equals(fileName, StringComparison.OrdinalIgnoreCase);
				else if (inSection && trimmed.Contains("="))
				{
					string[] pair = trimmed.Split(new[] { '=' }, 2);
					settings[pair[0].Trim()] = pair[1].Trim();
				}
			}
			return settings;
		}

		private static char GetDelimiter(string format)
		{
			if (format.Equals("TabDelimited", StringComparison.OrdinalIgnoreCase))
				return '\t';
			int open = format.IndexOf('(');
			int close = format.LastIndexOf(')');
			if (open >= 0 && close > open + 1)
				return format[open + 1];
			return ',';
		}

		private static Encoding GetEncoding(string characterSet)
		{
			int codePage;
			if (characterSet.Equals("Unicode", StringComparison.OrdinalIgnoreCase))
				return Encoding.Unicode;
			if (characterSet.Equals("OEM", StringComparison.OrdinalIgnoreCase))
				return Encoding.GetEncoding(437);
			if (int.TryParse(characterSet, out codePage))
				return Encoding.GetEncoding(codePage);
			return Encoding.GetEncoding(1252);
		}

		/// <summary>
		/// Splits the text into records of values. A qualified value may hold delimiters, line
		/// breaks and doubled qualifiers; spaces around a value outside the qualifiers are dropped,
		/// and blank lines are skipped.
		/// </summary>
		private static List<List<string>> Split(string text, char delimiter, char? qualifier)
		{
			List<List<string>> records = new List<List<string>>();
			List<string> record = new List<string>();
			StringBuilder value = new StringBuilder();
			bool quoted = false;
			bool wasQuoted = false;
			int i = 0;
			while (i <= text.Length)
			{
				char c = i < text.Length ? text[i] : '\n';
				if (quoted)
				{
					if (c == qualifier && i + 1 < text.Length && text[i + 1] == qualifier)
					{
						value.Append(c);
						i++;
					}
					else if (c == qualifier)
						quoted = false;
					else
						value.Append(c);
				}
				else if (c == qualifier && value.ToString().Trim().Length == 0 && !wasQuoted)
				{
					value.Clear();
					quoted = true;
					wasQuoted = true;
				}
				else if (c == delimiter || c == '\n' || c == '\r')
				{
					record.Add(wasQuoted ? value.ToString() : value.ToString().Trim(' ', '\t'));
					value.Clear();
					wasQuoted = false;
					if (c != delimiter)
					{
						if (c == '\r' && i + 1 < text.Length && text[i + 1] == '\n')
							i++;
						if (record.Count > 1 || record[0].Length > 0)
							records.Add(record);
						record = new List<string>();
					}
				}
				else if (!wasQuoted)
					value.Append(c);
				i++;
			}
			return records;
		}
	}
}
