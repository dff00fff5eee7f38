// Stand-in for Microsoft SQL Server: the T-SQL data types, their conversions, and how their values
// are kept in SQLite (integers, reals, text, blobs; datetime as 'yyyy-MM-dd HH:mm:ss.fff' text).
using System.Globalization;
using System.Text.RegularExpressions;

namespace SqlServerStandIn;

enum TypeKind
{
	Bit, TinyInt, SmallInt, Int, BigInt, SmallMoney, Money, Decimal, Real, Float,
	SmallDateTime, Date, DateTime, DateTime2, Time,
	Char, VarChar, NChar, NVarChar, Text, NText, Binary, VarBinary, Image, UniqueIdentifier
}

/// <summary>
/// A T-SQL data type: its kind, its length in characters or bytes (-1 for max) and, for decimal,
/// its precision and scale.
/// </summary>
sealed class SqlType
{
	public readonly TypeKind Kind;
	public readonly int Length;
	public readonly byte Precision;
	public readonly byte Scale;

	public static readonly SqlType Int = new SqlType(TypeKind.Int);
	public static readonly SqlType BigInt = new SqlType(TypeKind.BigInt);
	public static readonly SqlType Bit = new SqlType(TypeKind.Bit);
	public static readonly SqlType Float = new SqlType(TypeKind.Float);
	public static readonly SqlType Money = new SqlType(TypeKind.Money);
	public static readonly SqlType DateTime = new SqlType(TypeKind.DateTime);
	public static readonly SqlType NVarChar = new SqlType(TypeKind.NVarChar, 4000);
	public static readonly SqlType NVarCharMax = new SqlType(TypeKind.NVarChar, -1);
	public static readonly SqlType VarBinaryMax = new SqlType(TypeKind.VarBinary, -1);
	public static readonly SqlType Guid = new SqlType(TypeKind.UniqueIdentifier);
	public static readonly SqlType Identity = new SqlType(TypeKind.Decimal, 0, 38, 0);

	public SqlType(TypeKind kind, int length = 0, byte precision = 0, byte scale = 0)
	{
		Kind = kind; Length = length; Precision = precision; Scale = scale;
	}

	public bool IsString => Kind >= TypeKind.Char && Kind <= TypeKind.NText;
	public bool IsBinary => Kind >= TypeKind.Binary && Kind <= TypeKind.Image;
	public bool IsInteger => Kind <= TypeKind.BigInt;
	public bool IsNumeric => Kind <= TypeKind.Float;
	public bool IsDate => Kind >= TypeKind.SmallDateTime && Kind <= TypeKind.Time;
	public bool IsLong => Kind == TypeKind.Text || Kind == TypeKind.NText || Kind == TypeKind.Image || Length == -1;

	/// <summary>Data type precedence: the higher one wins in an expression of two types.</summary>
	public int Rank => Kind switch
	{
		TypeKind.DateTime2 => 30, TypeKind.DateTime => 29, TypeKind.SmallDateTime => 28, TypeKind.Date => 27, TypeKind.Time => 26,
		TypeKind.Float => 25, TypeKind.Real => 24, TypeKind.Decimal => 23, TypeKind.Money => 22, TypeKind.SmallMoney => 21,
		TypeKind.BigInt => 20, TypeKind.Int => 19, TypeKind.SmallInt => 18, TypeKind.TinyInt => 17, TypeKind.Bit => 16,
		TypeKind.NText => 15, TypeKind.Text => 14, TypeKind.Image => 13, TypeKind.UniqueIdentifier => 12,
		TypeKind.NVarChar => 11, TypeKind.NChar => 10, TypeKind.VarChar => 9, TypeKind.Char => 8, _ => 7
	};

	public static SqlType Higher(SqlType a, SqlType b) => a == null ? b : b == null ? a : (b.Rank > a.Rank ? b : a);

	static readonly Regex typePattern = new Regex(@"^\s*\[?(?:dbo\]?\.\[?)?([a-z0-9_ ]+?)\]?\s*(?:\(\s*(max|-1|\d+)\s*(?:,\s*(\d+)\s*)?\))?\s*$", RegexOptions.IgnoreCase | RegexOptions.Compiled);
	static readonly Dictionary<string, SqlType> parsed = new Dictionary<string, SqlType>(StringComparer.OrdinalIgnoreCase);

	/// <summary>
	/// Reads a type as written in T-SQL or as SQLite keeps a column's declared type, for example
	/// "nvarchar(50)", "[decimal](18, 2)", "INTEGER". Returns null for a name it does not know.
	/// </summary>
	public static SqlType Parse(string text)
	{
		if (string.IsNullOrWhiteSpace(text)) return null;
		lock (parsed)
			if (parsed.TryGetValue(text, out SqlType known)) return known;
		Match m = typePattern.Match(text);
		if (!m.Success) return null;
		string name = m.Groups[1].Value.Trim().ToLowerInvariant();
		int length = m.Groups[2].Success ? (m.Groups[2].Value.ToLowerInvariant() == "max" ? -1 : int.Parse(m.Groups[2].Value)) : 0;
		int scale = m.Groups[3].Success ? int.Parse(m.Groups[3].Value) : 0;
		// datetimeoffset becomes datetime2 and loses its offset. timestamp and rowversion become
		// varbinary(1), not SQL Server's automatically set 8-byte binary. xml and sql_variant
		// become ntext and nvarchar(max), so they lose their SQL Server behaviour.
		SqlType type = name switch
		{
			"int" or "integer" => Int,
			"bigint" => BigInt,
			"smallint" => new SqlType(TypeKind.SmallInt),
			"tinyint" => new SqlType(TypeKind.TinyInt),
			"bit" => Bit,
			"decimal" or "numeric" or "dec" => new SqlType(TypeKind.Decimal, 0, (byte)(length == 0 ? 18 : length), (byte)scale),
			"money" => Money,
			"smallmoney" => new SqlType(TypeKind.SmallMoney),
			"float" or "double" or "double precision" => Float,
			"real" => new SqlType(TypeKind.Real),
			"datetime" => DateTime,
			"smalldatetime" => new SqlType(TypeKind.SmallDateTime),
			"date" => new SqlType(TypeKind.Date),
			"datetime2" or "datetimeoffset" => new SqlType(TypeKind.DateTime2),
			"time" => new SqlType(TypeKind.Time),
			"char" or "character" => new SqlType(TypeKind.Char, length == 0 ? 1 : length),
			"varchar" => new SqlType(TypeKind.VarChar, length == 0 ? 1 : length),
			"nchar" => new SqlType(TypeKind.NChar, length == 0 ? 1 : length),
			"nvarchar" or "sysname" => new SqlType(TypeKind.NVarChar, name == "sysname" ? 128 : length == 0 ? 1 : length),
			"text" => new SqlType(TypeKind.Text, -1),
			"ntext" or "xml" => new SqlType(TypeKind.NText, -1),
			"binary" => new SqlType(TypeKind.Binary, length == 0 ? 1 : length),
			"varbinary" or "timestamp" or "rowversion" => new SqlType(TypeKind.VarBinary, length == 0 ? 1 : length),
			"image" => new SqlType(TypeKind.Image, -1),
			"uniqueidentifier" => Guid,
			"sql_variant" => NVarCharMax,
			_ => null
		};
		lock (parsed) parsed[text] = type;
		return type;
	}

	/// <summary>The type as a SQLite column declares it: (max) is written (-1), which SQLite's grammar takes.</summary>
	public string Declared => ToString().Replace("(max)", "(-1)");

	public override string ToString()
	{
		string name = Kind.ToString().ToLowerInvariant();
		if (Kind == TypeKind.Decimal) return $"decimal({Precision},{Scale})";
		if ((IsString || IsBinary) && Kind != TypeKind.Text && Kind != TypeKind.NText && Kind != TypeKind.Image)
			return name + "(" + (Length == -1 ? "max" : Length.ToString()) + ")";
		return name;
	}

	public const string DateFormat = "yyyy-MM-dd HH:mm:ss.fff";
	static readonly string[] dateFormats =
	{
		"yyyy-MM-dd HH:mm:ss.fff", "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm", "yyyy-MM-dd", "yyyy-MM-ddTHH:mm:ss",
		"yyyy-MM-ddTHH:mm:ss.FFFFFFF", "yyyyMMdd", "yyyyMMdd HH:mm", "yyyyMMdd HH:mm:ss", "yyyyMMdd HH:mm:ss.FFF", "yyyy-MM-dd HH:mm:ss.FFFFFFF"
	};

	/// <summary>Reads date text the way SQL Server does under us_english (month before day).</summary>
	public static bool TryParseDate(string text, out System.DateTime value)
	{
		text = text.Trim();
		if (System.DateTime.TryParseExact(text, dateFormats, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out value)) return true;
		return System.DateTime.TryParse(text, CultureInfo.InvariantCulture, DateTimeStyles.AllowWhiteSpaces, out value);
	}

	static readonly System.DateTime baseDate = new System.DateTime(1900, 1, 1);

	static SqlError ConversionFailed(object value, SqlType to)
	{
		string from = value is string ? "nvarchar" : value is byte[] ? "varbinary" : value is System.DateTime ? "datetime" : "numeric";
		if (to.IsDate && value is string)
			return new SqlError(241, "Conversion failed when converting date and/or time from character string.");
		return new SqlError(245, $"Conversion failed when converting the {from} value '{Display(value)}' to data type {to.Kind.ToString().ToLowerInvariant()}.");
	}

	static string Display(object value) => value is byte[] b ? "0x" + System.Convert.ToHexString(b) : System.Convert.ToString(value, CultureInfo.InvariantCulture);

	/// <summary>
	/// Converts a value (null, long, int, double, decimal, string, byte[], DateTime, bool, Guid) to
	/// this type's value: long for integers and bit, decimal, double, DateTime, string, byte[] or
	/// Guid. Throws the SQL Server conversion errors. With truncate, strings are cut to the length
	/// as a variable assignment does; without it a too long string is an error.
	/// </summary>
	public object Convert(object value, bool truncate = true)
	{
		if (value == null || value is DBNull) return null;
		switch (Kind)
		{
			case TypeKind.Bit:
				if (value is string bs)
				{
					bs = bs.Trim();
					if (bs.Equals("true", StringComparison.OrdinalIgnoreCase)) return 1L;
					if (bs.Equals("false", StringComparison.OrdinalIgnoreCase)) return 0L;
				}
				return ToDecimal(value) != 0 ? 1L : 0L;
			case TypeKind.TinyInt: case TypeKind.SmallInt: case TypeKind.Int: case TypeKind.BigInt:
			{
				long result;
				if (value is long l) result = l;
				else if (value is string s)
				{
					s = s.Trim();
					if (s.Length == 0) result = 0;
					else if (!long.TryParse(s, NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out result)) throw ConversionFailed(value, this);
				}
				else if (value is System.DateTime d) result = (long)Math.Round((d - baseDate).TotalDays);
				else result = (long)Math.Truncate(ToDecimal(value));
				long min = Kind == TypeKind.TinyInt ? 0 : Kind == TypeKind.SmallInt ? short.MinValue : Kind == TypeKind.Int ? int.MinValue : long.MinValue;
				long max = Kind == TypeKind.TinyInt ? 255 : Kind == TypeKind.SmallInt ? short.MaxValue : Kind == TypeKind.Int ? int.MaxValue : long.MaxValue;
				if (result < min || result > max)
					throw new SqlError(8115, $"Arithmetic overflow error converting expression to data type {Kind.ToString().ToLowerInvariant()}.");
				return result;
			}
			case TypeKind.Decimal: case TypeKind.Money: case TypeKind.SmallMoney:
			{
				// Only Scale is applied. A value with more integer digits than Precision allows,
				// such as 12345 into decimal(3,0), gives no error 8115 here, as it does in SQL
				// Server.
				decimal d = ToDecimal(value);
				return Math.Round(d, Kind == TypeKind.Decimal ? Scale : 4, MidpointRounding.AwayFromZero);
			}
			// real values stay double precision here instead of being narrowed to SQL Server's
			// four-byte real.
			case TypeKind.Float: case TypeKind.Real:
				if (value is double dbl) return dbl;
				if (value is string fs)
				{
					if (double.TryParse(fs.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out double parsedDouble)) return parsedDouble;
					throw ConversionFailed(value, this);
				}
				return (double)ToDecimal(value);
			case TypeKind.SmallDateTime: case TypeKind.Date: case TypeKind.DateTime: case TypeKind.DateTime2: case TypeKind.Time:
			{
				System.DateTime d;
				if (value is System.DateTime dt) d = dt;
				else if (value is string ds)
				{
					if (ds.Trim().Length == 0) d = baseDate;
					else if (!TryParseDate(ds, out d)) throw ConversionFailed(value, this);
				}
				else if (value is double days) d = baseDate.AddDays(days);
				else if (value is long || value is int || value is decimal) d = baseDate.AddDays((double)ToDecimal(value));
				else throw ConversionFailed(value, this);
				// Numbers are turned into date and time values above, though SQL Server refuses
				// explicit conversion from int to date or time. smalldatetime accepts all of 2079,
				// though SQL Server's range ends on 6 June 2079. Error 242 names nvarchar whatever
				// the source type.
				if (Kind == TypeKind.DateTime && d.Year < 1753 || Kind == TypeKind.SmallDateTime && (d.Year < 1900 || d.Year > 2079))
					throw new SqlError(242, "The conversion of a nvarchar data type to a datetime data type resulted in an out-of-range value.");
				if (Kind == TypeKind.Date) return d.Date;
				if (Kind == TypeKind.Time) return baseDate + d.TimeOfDay;
				if (Kind == TypeKind.SmallDateTime) return d.Date.AddMinutes(Math.Round(d.TimeOfDay.TotalMinutes));
				return Kind == TypeKind.DateTime ? RoundToDateTime(d) : d;
			}
			case TypeKind.UniqueIdentifier:
				if (value is Guid) return value;
				if (value is byte[] gb && gb.Length == 16) return new Guid(gb);
				if (System.Guid.TryParse(System.Convert.ToString(value, CultureInfo.InvariantCulture).Trim(), out Guid g)) return g;
				throw ConversionFailed(value, this);
			case TypeKind.Binary: case TypeKind.VarBinary: case TypeKind.Image:
			{
				byte[] bytes = value is byte[] b ? b : value is string str ? System.Text.Encoding.Unicode.GetBytes(str)
					: value is Guid gg ? gg.ToByteArray() : throw ConversionFailed(value, this);
				// binary(n) values shorter than n are not padded with zero bytes as SQL Server
				// pads them.
				if (Length > 0 && bytes.Length > Length)
				{
					if (!truncate) throw new SqlError(8152, "String or binary data would be truncated.");
					bytes = bytes.AsSpan(0, Length).ToArray();
				}
				return bytes;
			}
			default:
			{
				string text = ToText(value);
				// char(n) and nchar(n) values shorter than n are not padded with spaces as SQL
				// Server pads them.
				if (Length > 0 && text.Length > Length)
				{
					if (!truncate) throw new SqlError(8152, "String or binary data would be truncated.");
					text = text.Substring(0, Length);
				}
				return text;
			}
		}
	}

	/// <summary>Text of a value as CAST(value AS nvarchar) gives it.</summary>
	public static string ToText(object value)
	{
		switch (value)
		{
			case null: return null;
			case string s: return s;
			// Date, time and datetime2 values all come out in datetime's 'Mon dd yyyy h:mmAM'
			// style. SQL Server casts date to yyyy-MM-dd, time to hh:mm:ss.nnnnnnn and datetime2
			// to yyyy-MM-dd hh:mm:ss.nnnnnnn.
			case System.DateTime d: return d.ToString("MMM dd yyyy h:mmtt", CultureInfo.InvariantCulture).Replace(" 0", "  ");
			case Guid g: return g.ToString("D").ToUpperInvariant();
			case byte[] b: return System.Text.Encoding.Unicode.GetString(b);
			// SQL Server's default cast of float to text keeps at most six significant digits
			// (0.333333 for 1.0E0/3), while the round-trip format here gives them all.
			case double d: return d.ToString("R", CultureInfo.InvariantCulture);
			case bool b: return b ? "1" : "0";
			default: return System.Convert.ToString(value, CultureInfo.InvariantCulture);
		}
	}

	static decimal ToDecimal(object value)
	{
		switch (value)
		{
			case long l: return l;
			case int i: return i;
			case decimal d: return d;
			case double d:
				if (double.IsNaN(d) || Math.Abs(d) > 7.9e28) throw new SqlError(8115, "Arithmetic overflow error converting float to data type numeric.");
				return (decimal)d;
			case bool b: return b ? 1 : 0;
			case string s:
				if (decimal.TryParse(s.Trim(), NumberStyles.Float, CultureInfo.InvariantCulture, out decimal parsedValue)) return parsedValue;
				throw ConversionFailed(value, SqlType.Parse("numeric"));
			default: throw ConversionFailed(value, SqlType.Parse("numeric"));
		}
	}

	/// <summary>datetime keeps time in 1/300 second steps.</summary>
	public static System.DateTime RoundToDateTime(System.DateTime d)
	{
		long ticks = (long)Math.Round(d.TimeOfDay.Ticks / (TimeSpan.TicksPerSecond / 300.0));
		return d.Date.AddTicks((long)Math.Round(ticks * (TimeSpan.TicksPerSecond / 300.0)));
	}

	/// <summary>The value as SQLite keeps it: long, double, string or byte[].</summary>
	public static object ToSqlite(object value)
	{
		switch (value)
		{
			case null: return null;
			case DBNull: return null;
			case long: case double: case string: case byte[]: return value;
			case int i: return (long)i;
			case short s: return (long)s;
			case byte b: return (long)b;
			case bool b: return b ? 1L : 0L;
			case decimal d: return decimal.Truncate(d) == d && Math.Abs(d) < long.MaxValue ? (object)(long)d : (double)d;
			case float f: return (double)f;
			case System.DateTime d: return d.ToString(DateFormat, CultureInfo.InvariantCulture);
			case DateTimeOffset d: return d.DateTime.ToString(DateFormat, CultureInfo.InvariantCulture);
			case TimeSpan t: return (baseDate + t).ToString(DateFormat, CultureInfo.InvariantCulture);
			case Guid g: return g.ToString("D").ToUpperInvariant();
			default: return System.Convert.ToString(value, CultureInfo.InvariantCulture);
		}
	}

	/// <summary>The type a plain value suggests when nothing declares one.</summary>
	public static SqlType OfValue(object value) => value switch
	{
		long l => l >= int.MinValue && l <= int.MaxValue ? Int : BigInt,
		int => Int,
		double => Float,
		decimal => new SqlType(TypeKind.Decimal, 0, 38, 4),
		System.DateTime => DateTime,
		byte[] => VarBinaryMax,
		System.Guid => Guid,
		bool => Bit,
		_ => NVarChar
	};
}

/// <summary>A SQL Server error: number, severity (class) and message, sent as an ERROR token.</summary>
sealed class SqlError : Exception
{
	public readonly int Number;
	public readonly byte Class;
	public int Line;
	public string Procedure = "";

	public SqlError(int number, string message, byte severity = 16) : base(message)
	{
		Number = number; Class = severity;
	}
}
