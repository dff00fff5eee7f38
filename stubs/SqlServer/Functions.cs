// Stand-in for Microsoft SQL Server: the T-SQL built-in functions and operators that SQLite lacks
// or does differently (LIKE with [..] classes, + on text and dates, CONVERT styles, DATEADD,
// SCOPE_IDENTITY, object_id ...), and user functions, registered on each database's connection.
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;

namespace SqlServerStandIn;

/// <summary>
/// Registers T-SQL scalar functions on a database's SQLite connection. Each wrapper turns DBNull
/// arguments into null, runs the C# implementation and converts the result back with
/// SqlType.ToSqlite. Before rethrowing any exception, it stores it in Sqlite.Pending. User
/// functions from db.FunctionNames are registered under a udf_ prefix and are run by the
/// Interpreter.
/// </summary>
static class Functions
{
	static readonly Regex datePattern = new Regex(@"^\d{4}-\d\d-\d\d \d\d:\d\d:\d\d\.\d\d\d$", RegexOptions.Compiled);
	static readonly Dictionary<string, Regex> likeCache = new Dictionary<string, Regex>();

	public static void Register(Database db)
	{
		void Add(string name, Func<object[], object> function) =>
			db.Connection.CreateFunction<object>(name, args =>
			{
				try
				{
					for (int i = 0; i < args.Length; i++) if (args[i] is DBNull) args[i] = null;
					return SqlType.ToSqlite(function(args));
				}
				catch (Exception e)
				{
					Sqlite.Pending = e;
					throw;
				}
			}, false);

		Add("tsql_like", a => a[0] == null || a[1] == null ? null : Like(SqlType.ToText(a[0]), SqlType.ToText(a[1]), a.Length > 2 ? a[2] as string : null) ? 1L : 0L);
		Add("tsql_add", a => AddValues(a[0], a[1]));
		Add("tsql_sub", a => Subtract(a[0], a[1]));
		Add("tsql_coerce", a => SqlType.ToSqlite(SqlType.Parse((string)a[0]).Convert(AsValue(a[1]), false)));
		Add("tsql_convert", a => Convert((string)a[0], a[1], a.Length > 2 && a[2] != null ? (long)a[2] : -1));
		Add("tsql_getdate", a => SqlType.ToSqlite(DateTime.Now));
		Add("tsql_getutcdate", a => SqlType.ToSqlite(DateTime.UtcNow));
		Add("tsql_dateadd", a => a[1] == null || a[2] == null ? null : SqlType.ToSqlite(DateAdd((string)a[0], System.Convert.ToDouble(a[1], CultureInfo.InvariantCulture), ToDate(a[2]))));
		Add("tsql_datediff", a => a[1] == null || a[2] == null ? null : DateDiff((string)a[0], ToDate(a[1]), ToDate(a[2])));
		Add("tsql_datepart", a => a[1] == null ? null : DatePart((string)a[0], ToDate(a[1])));
		Add("tsql_len", a => a[0] == null ? null : (long)SqlType.ToText(a[0]).TrimEnd(' ').Length);
		Add("tsql_charindex", a =>
		{
			if (a[0] == null || a[1] == null) return null;
			string find = SqlType.ToText(a[0]), text = SqlType.ToText(a[1]);
			int start = a.Length > 2 && a[2] != null ? Math.Max(0, (int)(long)a[2] - 1) : 0;
			if (start > text.Length) return 0L;
			return (long)(text.IndexOf(find, start, StringComparison.OrdinalIgnoreCase) + 1);
		});
		Add("tsql_left", a => a[0] == null || a[1] == null ? null : Left(SqlType.ToText(a[0]), (long)a[1]));
		Add("tsql_right", a =>
		{
			if (a[0] == null || a[1] == null) return null;
			string text = SqlType.ToText(a[0]);
			int n = (int)Math.Min(text.Length, Math.Max(0, (long)a[1]));
			return text.Substring(text.Length - n);
		});
		Add("tsql_replicate", a => a[0] == null || a[1] == null ? null : string.Concat(Enumerable.Repeat(SqlType.ToText(a[0]), (int)Math.Max(0, (long)a[1]))));
		Add("tsql_floor", a => a[0] is double d ? Math.Floor(d) : a[0]);
		Add("tsql_ceiling", a => a[0] is double d ? Math.Ceiling(d) : a[0]);
		Add("tsql_divisor", a => a[0] is long l && l == 0 || a[0] is double d && d == 0 ? throw new SqlError(8134, "Divide by zero error encountered.") : a[0]);
		Add("tsql_newid", a => Guid.NewGuid().ToString("D").ToUpperInvariant());
		Add("tsql_scope_identity", a => Interpreter.Current?.Frame.ScopeIdentity);
		Add("tsql_identity", a => Interpreter.Current?.Session.Identity);
		Add("tsql_rowcount", a => (long)(Interpreter.Current?.RowCount ?? 0));
		Add("tsql_error", a => (long)(Interpreter.Current?.Error ?? 0));
		Add("db_name", a => db.Name);
		Add("object_id", a =>
		{
			if (a[0] == null) return null;
			string name = TSql.BaseName(SqlType.ToText(a[0]));
			return db.Object(name)?.id;
		});
		Add("tsql_typename", a => a[0] == null ? null : ((string)a[0]).Equals("INTEGER", StringComparison.OrdinalIgnoreCase) ? "int"
			: Regex.Replace(((string)a[0]).ToLowerInvariant(), @"\(.*$", "").Trim('[', ']', ' '));
		Add("tsql_typelength", a =>
		{
			SqlType type = SqlType.Parse(a[0] as string);
			return type == null || !(type.IsString || type.IsBinary) ? null : type.IsLong ? (type.Length == -1 && type.Kind != TypeKind.NText && type.Kind != TypeKind.Text ? -1L : 1073741823L) : type.Length;
		});
		foreach (string name in db.FunctionNames()) RegisterUserFunction(db, name);
	}

	public static void RegisterUserFunction(Database db, string name) =>
		db.Connection.CreateFunction<object>("udf_" + name.ToLowerInvariant(), args =>
		{
			try
			{
				for (int i = 0; i < args.Length; i++) if (args[i] is DBNull) args[i] = null;
				return SqlType.ToSqlite(Interpreter.CallFunction(db, name, args));
			}
			catch (Exception e)
			{
				Sqlite.Pending = e;
				throw;
			}
		}, false);

	/// <summary>A SQLite value with date text read back as a date.</summary>
	static object AsValue(object value) =>
		value is string s && datePattern.IsMatch(s) && SqlType.TryParseDate(s, out DateTime d) ? d : value;

	static DateTime ToDate(object value) => (DateTime)SqlType.DateTime.Convert(AsValue(value));

	/// <summary>T-SQL LIKE: % _ [abc] [a-z] [^a-z], ignoring case as the default collation does.</summary>
	public static bool Like(string value, string pattern, string escape)
	{
		string key = pattern + "\u0001" + escape;
		Regex regex;
		lock (likeCache)
			if (!likeCache.TryGetValue(key, out regex))
			{
				var sb = new StringBuilder("^");
				for (int i = 0; i < pattern.Length; i++)
				{
					char c = pattern[i];
					if (escape != null && escape.Length == 1 && c == escape[0] && i + 1 < pattern.Length) sb.Append(Regex.Escape(pattern[++i].ToString()));
					else if (c == '%') sb.Append(".*");
					else if (c == '_') sb.Append('.');
					else if (c == '[')
					{
						int end = pattern.IndexOf(']', i + 1);
						if (end < 0) { sb.Append("\\["); continue; }
						string set = pattern.Substring(i + 1, end - i - 1);
						bool negate = set.StartsWith("^");
						if (negate) set = set.Substring(1);
						sb.Append('[').Append(negate ? "^" : "").Append(set.Replace("\\", "\\\\").Replace("[", "\\[")).Append(']');
						i = end;
					}
					else sb.Append(Regex.Escape(c.ToString()));
				}
				sb.Append('$');
				regex = new Regex(sb.ToString(), RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.CultureInvariant);
				if (likeCache.Count > 2000) likeCache.Clear();
				likeCache[key] = regex;
			}
		return regex.IsMatch(value);
	}

	/// <summary>+ when the types are known only at run time: numbers add, text joins, a date moves by days.</summary>
	public static object AddValues(object a, object b)
	{
		if (a == null || b == null) return null;
		if (a is byte[] ba && b is byte[] bb) return ba.Concat(bb).ToArray();
		if (a is string sa && b is string sb)
		{
			// Two text values where the first looks like a date and the second parses as a number
			// add days here, because SQLite keeps dates as text; SQL Server always concatenates
			// two character values.
			if (datePattern.IsMatch(sa) && !datePattern.IsMatch(sb) && double.TryParse(sb, NumberStyles.Float, CultureInfo.InvariantCulture, out double days)) return SqlType.ToSqlite(ToDate(sa).AddDays(days));
			return sa + sb;
		}
		if (a is string da && datePattern.IsMatch(da)) return SqlType.ToSqlite(ToDate(da).AddDays(ToDouble(b)));
		if (b is string db && datePattern.IsMatch(db)) return SqlType.ToSqlite(ToDate(db).AddDays(ToDouble(a)));
		if (a is long la && b is long lb) return la + lb;
		if (a is string || b is string)
		{
			object na = Numeric(a), nb = Numeric(b);
			if (na is long x && nb is long y) return x + y;
			return ToDouble(na) + ToDouble(nb);
		}
		return ToDouble(a) + ToDouble(b);
	}

	public static object Subtract(object a, object b)
	{
		if (a == null || b == null) return null;
		if (a is string da && datePattern.IsMatch(da))
		{
			if (b is string db && datePattern.IsMatch(db)) return SqlType.ToSqlite(new DateTime(1900, 1, 1) + (ToDate(da) - ToDate(db)));
			return SqlType.ToSqlite(ToDate(da).AddDays(-ToDouble(b)));
		}
		object na = Numeric(a), nb = Numeric(b);
		if (na is long x && nb is long y) return x - y;
		return ToDouble(na) - ToDouble(nb);
	}

	static object Numeric(object value)
	{
		if (value is string s)
		{
			if (long.TryParse(s.Trim(), NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out long l)) return l;
			if (double.TryParse(s.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out double d)) return d;
			throw new SqlError(245, $"Conversion failed when converting the nvarchar value '{s}' to data type int.");
		}
		return value;
	}

	static double ToDouble(object value) => value switch
	{
		long l => l,
		double d => d,
		string s => System.Convert.ToDouble(Numeric(s), CultureInfo.InvariantCulture),
		_ => 0
	};

	static string Left(string text, long n) => text.Substring(0, (int)Math.Min(text.Length, Math.Max(0, n)));

	/// <summary>CAST and CONVERT: the value in the target type as SQLite keeps it; style picks date text.</summary>
	public static object Convert(string typeName, object value, long style)
	{
		SqlType type = SqlType.Parse(typeName) ?? throw new SqlError(243, $"Type {typeName} is not a defined system type.");
		if (value == null) return null;
		object source = AsValue(value);
		if (type.IsString && source is DateTime date)
		{
			string text = FormatDate(date, style);
			return type.Length > 0 && text.Length > type.Length ? text.Substring(0, type.Length) : text;
		}
		if (type.IsDate && source is string s && style > 0 && !datePattern.IsMatch(s))
		{
			string[] formats = (style % 100) switch
			{
				3 => new[] { "dd/MM/yyyy", "dd/MM/yy", "d/M/yyyy" }, 4 => new[] { "dd.MM.yyyy", "dd.MM.yy" }, 5 => new[] { "dd-MM-yyyy", "dd-MM-yy" },
				_ => Array.Empty<string>()
			};
			if (DateTime.TryParseExact(s.Trim(), formats, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out DateTime parsed)) source = parsed;
		}
		if (type.IsString && source is string str && type.Length > 0 && str.Length > type.Length) return str.Substring(0, type.Length);
		if (type.IsString && source is long l) return l.ToString(CultureInfo.InvariantCulture);
		return SqlType.ToSqlite(type.Convert(source));
	}

	static string FormatDate(DateTime d, long style)
	{
		// Styles not listed, such as 0 and 100, fall back to SqlType.ToText. SQL Server formats
		// styles 0 and 100 as abbreviated month name, day, year and a 12-hour time with AM or PM.
		string format = style switch
		{
			1 => "MM/dd/yy", 101 => "MM/dd/yyyy", 2 => "yy.MM.dd", 102 => "yyyy.MM.dd", 3 => "dd/MM/yy", 103 => "dd/MM/yyyy",
			4 => "dd.MM.yy", 104 => "dd.MM.yyyy", 5 => "dd-MM-yy", 105 => "dd-MM-yyyy", 6 => "dd MMM yy", 106 => "dd MMM yyyy",
			7 => "MMM dd, yy", 107 => "MMM dd, yyyy", 8 or 108 => "HH:mm:ss", 10 => "MM-dd-yy", 110 => "MM-dd-yyyy",
			11 => "yy/MM/dd", 111 => "yyyy/MM/dd", 12 => "yyMMdd", 112 => "yyyyMMdd", 20 or 120 => "yyyy-MM-dd HH:mm:ss",
			21 or 121 => "yyyy-MM-dd HH:mm:ss.fff", 126 => "yyyy-MM-ddTHH:mm:ss.fff", _ => null
		};
		return format == null ? SqlType.ToText(d) : d.ToString(format, CultureInfo.InvariantCulture);
	}

	static string Part(string part) => part.ToLowerInvariant() switch
	{
		"year" or "yy" or "yyyy" => "year", "quarter" or "qq" or "q" => "quarter", "month" or "mm" or "m" => "month",
		"dayofyear" or "dy" or "y" => "dayofyear", "day" or "dd" or "d" => "day", "week" or "wk" or "ww" => "week",
		"weekday" or "dw" or "w" => "weekday", "hour" or "hh" => "hour", "minute" or "mi" or "n" => "minute",
		"second" or "ss" or "s" => "second", "millisecond" or "ms" => "millisecond",
		_ => throw new SqlError(155, $"'{part}' is not a recognized datepart option.")
	};

	static DateTime DateAdd(string part, double n, DateTime d)
	{
		int whole = (int)Math.Truncate(n);
		return Part(part) switch
		{
			"year" => d.AddYears(whole), "quarter" => d.AddMonths(3 * whole), "month" => d.AddMonths(whole),
			"week" => d.AddDays(7 * whole), "hour" => d.AddHours(whole), "minute" => d.AddMinutes(whole),
			"second" => d.AddSeconds(whole), "millisecond" => d.AddMilliseconds(whole), _ => d.AddDays(whole)
		};
	}

	static long DateDiff(string part, DateTime a, DateTime b)
	{
		DateTime sunday = new DateTime(1899, 12, 31);
		return Part(part) switch
		{
			"year" => b.Year - a.Year,
			"quarter" => (b.Year - a.Year) * 4 + (b.Month - 1) / 3 - (a.Month - 1) / 3,
			"month" => (b.Year - a.Year) * 12 + b.Month - a.Month,
			"week" => (long)Math.Floor((b.Date - sunday).TotalDays / 7) - (long)Math.Floor((a.Date - sunday).TotalDays / 7),
			"hour" => (long)(Math.Floor(b.Ticks / (double)TimeSpan.TicksPerHour) - Math.Floor(a.Ticks / (double)TimeSpan.TicksPerHour)),
			"minute" => (long)(Math.Floor(b.Ticks / (double)TimeSpan.TicksPerMinute) - Math.Floor(a.Ticks / (double)TimeSpan.TicksPerMinute)),
			"second" => (long)(Math.Floor(b.Ticks / (double)TimeSpan.TicksPerSecond) - Math.Floor(a.Ticks / (double)TimeSpan.TicksPerSecond)),
			"millisecond" => (long)(b - a).TotalMilliseconds,
			_ => (b.Date - a.Date).Days
		};
	}

	/// <summary>
	/// Week and weekday always take Sunday as the first day, which matches SQL Server only under
	/// its us_english default of SET DATEFIRST 7. This stub takes no DATEFIRST setting, so week
	/// numbers and weekday values do not follow a changed setting as they would in SQL Server.
	/// </summary>
	static long DatePart(string part, DateTime d) => Part(part) switch
	{
		"year" => d.Year, "quarter" => (d.Month - 1) / 3 + 1, "month" => d.Month, "dayofyear" => d.DayOfYear,
		"week" => (d.DayOfYear + (int)new DateTime(d.Year, 1, 1).DayOfWeek - 1) / 7 + 1, "weekday" => (int)d.DayOfWeek + 1,
		"hour" => d.Hour, "minute" => d.Minute, "second" => d.Second, "millisecond" => d.Millisecond, _ => d.Day
	};
}
