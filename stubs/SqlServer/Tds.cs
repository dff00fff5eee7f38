// Stand-in for Microsoft SQL Server: the TDS wire format (MS-TDS) that SqlClient speaks. Packets,
// the tokens of a reply (column metadata, rows, done, errors, return values, environment changes)
// and the typed values of RPC parameters. Encryption is not supported (pre-login says so).
using System.Buffers.Binary;
using System.Net.Sockets;
using System.Text;

namespace SqlServerStandIn;

static class TdsType
{
	public const byte Null = 0x1F, Int1 = 0x30, Bit = 0x32, Int2 = 0x34, Int4 = 0x38, DateTim4 = 0x3A, Flt4 = 0x3B,
		Money = 0x3C, DateTime = 0x3D, Flt8 = 0x3E, Money4 = 0x7A, Int8 = 0x7F, Guid = 0x24, IntN = 0x26,
		Decimal = 0x37, Numeric = 0x3F, BitN = 0x68, DecimalN = 0x6A, NumericN = 0x6C, FltN = 0x6D, MoneyN = 0x6E,
		DateTimN = 0x6F, DateN = 0x28, TimeN = 0x29, DateTime2N = 0x2A, DateTimeOffsetN = 0x2B, Char = 0x2F,
		VarChar = 0x27, Binary = 0x2D, VarBinary = 0x25, BigVarBinary = 0xA5, BigVarChar = 0xA7, BigBinary = 0xAD,
		BigChar = 0xAF, NVarChar = 0xE7, NChar = 0xEF, Image = 0x22, Text = 0x23, NText = 0x63, Xml = 0xF1;
}

/// <summary>Reads whole messages from the client and writes replies split into packets.</summary>
sealed class TdsStream
{
	readonly NetworkStream stream;
	readonly byte[] header = new byte[8];
	public int PacketSize = 4096;
	public ushort Spid;

	public TdsStream(NetworkStream stream) { this.stream = stream; }

	/// <summary>Returns the message type and its payload, or type 0 when the client has gone.</summary>
	public (byte type, byte status, byte[] payload) ReadMessage()
	{
		var payload = new MemoryStream();
		byte type = 0, firstStatus = 0;
		bool first = true;
		while (true)
		{
			if (!ReadExactly(header, 8)) return (0, 0, null);
			int length = BinaryPrimitives.ReadUInt16BigEndian(header.AsSpan(2));
			if (first) { type = header[0]; firstStatus = header[1]; first = false; }
			byte[] body = new byte[length - 8];
			if (!ReadExactly(body, body.Length)) return (0, 0, null);
			payload.Write(body, 0, body.Length);
			if ((header[1] & 0x01) != 0) break;
		}
		return (type, firstStatus, payload.ToArray());
	}

	bool ReadExactly(byte[] buffer, int count)
	{
		int read = 0;
		while (read < count)
		{
			int n = stream.Read(buffer, read, count - read);
			if (n <= 0) return false;
			read += n;
		}
		return true;
	}

	public void WriteMessage(byte type, byte[] data, int length)
	{
		int max = PacketSize - 8, offset = 0;
		byte packetId = 1;
		var packet = new byte[PacketSize];
		do
		{
			int chunk = Math.Min(max, length - offset);
			packet[0] = type;
			packet[1] = (byte)(offset + chunk >= length ? 0x01 : 0x00);
			BinaryPrimitives.WriteUInt16BigEndian(packet.AsSpan(2), (ushort)(chunk + 8));
			BinaryPrimitives.WriteUInt16BigEndian(packet.AsSpan(4), Spid);
			packet[6] = packetId++;
			packet[7] = 0;
			Buffer.BlockCopy(data, offset, packet, 8, chunk);
			stream.Write(packet, 0, chunk + 8);
			offset += chunk;
		} while (offset < length);
		stream.Flush();
	}
}

/// <summary>Little-endian reader over a request payload.</summary>
sealed class TdsReader
{
	readonly byte[] data;
	public int Position;

	public TdsReader(byte[] data, int position = 0) { this.data = data; Position = position; }

	public bool AtEnd => Position >= data.Length;
	public byte Byte() => data[Position++];
	public ushort UShort() { var v = BinaryPrimitives.ReadUInt16LittleEndian(data.AsSpan(Position)); Position += 2; return v; }
	public uint UInt() { var v = BinaryPrimitives.ReadUInt32LittleEndian(data.AsSpan(Position)); Position += 4; return v; }
	public int Int() { var v = BinaryPrimitives.ReadInt32LittleEndian(data.AsSpan(Position)); Position += 4; return v; }
	public ulong ULong() { var v = BinaryPrimitives.ReadUInt64LittleEndian(data.AsSpan(Position)); Position += 8; return v; }
	public byte[] Bytes(int n) { var b = data.AsSpan(Position, n).ToArray(); Position += n; return b; }
	public string Unicode(int chars) { var s = Encoding.Unicode.GetString(data, Position, chars * 2); Position += chars * 2; return s; }
	public string BVarChar() => Unicode(Byte());
	public string UsVarChar() => Unicode(UShort());

	/// <summary>Skips ALL_HEADERS (TDS 7.2 and later) at the start of a batch or RPC request.</summary>
	public void SkipAllHeaders()
	{
		// The headers are skipped unread, so a transaction descriptor in them has no effect here,
		// while SQL Server uses it to place the request in the client's open transaction.
		uint total = BinaryPrimitives.ReadUInt32LittleEndian(data.AsSpan(Position));
		if (total >= 4 && total <= data.Length - Position) Position += (int)total;
	}

	/// <summary>Reads a TYPE_INFO and the value after it, as in an RPC parameter.</summary>
	public (SqlType type, object value) TypedValue()
	{
		byte t = Byte();
		switch (t)
		{
			case TdsType.Null: return (SqlType.Int, null);
			case TdsType.Int1: return (SqlType.Parse("tinyint"), (long)Byte());
			case TdsType.Bit: return (SqlType.Bit, Byte() != 0 ? 1L : 0L);
			case TdsType.Int2: return (SqlType.Parse("smallint"), (long)(short)UShort());
			case TdsType.Int4: return (SqlType.Int, (long)Int());
			case TdsType.Int8: return (SqlType.BigInt, (long)ULong());
			case TdsType.Flt4: return (SqlType.Parse("real"), (double)BitConverter.Int32BitsToSingle(Int()));
			case TdsType.Flt8: return (SqlType.Float, BitConverter.Int64BitsToDouble((long)ULong()));
			case TdsType.Money: return (SqlType.Money, ReadMoney(8));
			// Four-byte money is typed money here, where SQL Server types it smallmoney.
			case TdsType.Money4: return (SqlType.Money, ReadMoney(4));
			case TdsType.DateTime: return (SqlType.DateTime, ReadDateTime(8));
			// Four-byte datetime is typed datetime here, where SQL Server types it smalldatetime.
			case TdsType.DateTim4: return (SqlType.DateTime, ReadDateTime(4));
			case TdsType.IntN:
			{
				Byte(); int n = Byte();
				if (n == 0) return (SqlType.Int, null);
				// A one- or two-byte IntN is typed int here, while SQL Server keeps it as tinyint
				// or smallint.
				return (n == 8 ? SqlType.BigInt : SqlType.Int, n == 1 ? Byte() : n == 2 ? (short)UShort() : n == 4 ? Int() : (long)ULong());
			}
			case TdsType.BitN: { Byte(); int n = Byte(); return (SqlType.Bit, n == 0 ? null : Byte() != 0 ? 1L : 0L); }
			case TdsType.FltN:
			{
				Byte(); int n = Byte();
				return (SqlType.Float, n == 0 ? null : n == 4 ? (double)BitConverter.Int32BitsToSingle(Int()) : BitConverter.Int64BitsToDouble((long)ULong()));
			}
			case TdsType.MoneyN: { Byte(); int n = Byte(); return (SqlType.Money, n == 0 ? null : ReadMoney(n)); }
			case TdsType.DateTimN: { Byte(); int n = Byte(); return (SqlType.DateTime, n == 0 ? null : ReadDateTime(n)); }
			case TdsType.Guid: { Byte(); int n = Byte(); return (SqlType.Guid, n == 0 ? null : new Guid(Bytes(16))); }
			case TdsType.DecimalN: case TdsType.NumericN: case TdsType.Decimal: case TdsType.Numeric:
			{
				Byte(); byte precision = Byte(), scale = Byte();
				int n = Byte();
				var type = new SqlType(TypeKind.Decimal, 0, precision, scale);
				if (n == 0) return (type, null);
				bool positive = Byte() == 1;
				var magnitude = new System.Numerics.BigInteger(Bytes(n - 1), isUnsigned: true);
				decimal value = (decimal)magnitude / (decimal)System.Numerics.BigInteger.Pow(10, scale);
				return (type, positive ? value : -value);
			}
			case TdsType.DateN: { int n = Byte(); return (SqlType.Parse("date"), n == 0 ? null : ReadDate()); }
			case TdsType.TimeN:
			{
				byte scale = Byte(); int n = Byte();
				return (SqlType.Parse("time"), n == 0 ? null : new DateTime(1900, 1, 1) + ReadTime(n, scale));
			}
			case TdsType.DateTime2N: case TdsType.DateTimeOffsetN:
			{
				byte scale = Byte(); int n = Byte();
				if (n == 0) return (SqlType.Parse("datetime2"), null);
				// The offset in minutes is added to the stored UTC time and then dropped, so 10:00
				// UTC at +120 arrives as a datetime2 of 12:00, while SQL Server keeps a
				// datetimeoffset with its offset.
				int timeLength = n - 3 - (t == TdsType.DateTimeOffsetN ? 2 : 0);
				TimeSpan time = ReadTime(timeLength, scale);
				DateTime value = ReadDate() + time;
				if (t == TdsType.DateTimeOffsetN) value = value.AddMinutes((short)UShort());
				return (SqlType.Parse("datetime2"), value);
			}
			case TdsType.NVarChar: case TdsType.NChar: case TdsType.BigVarChar: case TdsType.BigChar:
			case TdsType.BigVarBinary: case TdsType.BigBinary:
			{
				int max = UShort();
				bool unicode = t == TdsType.NVarChar || t == TdsType.NChar;
				bool binary = t == TdsType.BigVarBinary || t == TdsType.BigBinary;
				// The five collation bytes are skipped and non-Unicode text is read as Latin-1,
				// where SQL Server decodes it with the collation's code page.
				if (!binary) Bytes(5);
				byte[] bytes;
				if (max == 0xFFFF) bytes = ReadPlp();
				else { int n = UShort(); bytes = n == 0xFFFF ? null : Bytes(n); }
				// varchar and char parameters are typed nvarchar here, and char and binary lose
				// their fixed length, while SQL Server keeps the declared type.
				SqlType type = max == 0xFFFF ? (binary ? SqlType.VarBinaryMax : SqlType.NVarCharMax)
					: new SqlType(binary ? TypeKind.VarBinary : TypeKind.NVarChar, Math.Max(1, unicode ? max / 2 : max));
				if (bytes == null) return (type, null);
				return (type, binary ? bytes : unicode ? Encoding.Unicode.GetString(bytes) : Encoding.Latin1.GetString(bytes));
			}
			case TdsType.NText: case TdsType.Text: case TdsType.Image: case TdsType.Xml:
			{
				if (t == TdsType.Xml) { if (Byte() != 0) { BVarChar(); BVarChar(); UsVarChar(); } return (SqlType.NVarCharMax, Decode(ReadPlp(), true)); }
				UInt();
				if (t != TdsType.Image) Bytes(5);
				uint n = UInt();
				byte[] bytes = n == 0xFFFFFFFF ? null : Bytes((int)n);
				if (t == TdsType.Image) return (SqlType.Parse("image"), bytes);
				return (t == TdsType.NText ? SqlType.Parse("ntext") : SqlType.Parse("text"), Decode(bytes, t == TdsType.NText));
			}
			case TdsType.VarChar: case TdsType.Char: case TdsType.VarBinary: case TdsType.Binary:
			{
				Byte(); int n = Byte();
				bool binary = t == TdsType.VarBinary || t == TdsType.Binary;
				byte[] bytes = n == 0 ? null : Bytes(n);
				// Short legacy text and binary parameters are typed nvarchar(max) or
				// varbinary(max) here, not at their declared length as in SQL Server.
				return (binary ? SqlType.VarBinaryMax : SqlType.NVarCharMax, binary ? bytes : Decode(bytes, false));
			}
			default:
				throw new SqlError(8016, $"The incoming tabular data stream (TDS) remote procedure call (RPC) protocol stream is incorrect. Data type 0x{t:X2} is unknown.");
		}
	}

	static string Decode(byte[] bytes, bool unicode) => bytes == null ? null : unicode ? Encoding.Unicode.GetString(bytes) : Encoding.Latin1.GetString(bytes);

	byte[] ReadPlp()
	{
		ulong total = ULong();
		if (total == 0xFFFFFFFFFFFFFFFF) return null;
		var result = new MemoryStream();
		while (true)
		{
			uint chunk = UInt();
			if (chunk == 0) break;
			result.Write(data, Position, (int)chunk);
			Position += (int)chunk;
		}
		return result.ToArray();
	}

	decimal ReadMoney(int n)
	{
		long raw = n == 4 ? Int() : ((long)Int() << 32) | UInt();
		return raw / 10000m;
	}

	DateTime ReadDateTime(int n)
	{
		if (n == 4) { int days4 = UShort(); int minutes = UShort(); return new DateTime(1900, 1, 1).AddDays(days4).AddMinutes(minutes); }
		int days = Int(); uint ticks = UInt();
		return new DateTime(1900, 1, 1).AddDays(days).AddTicks((long)Math.Round(ticks * (TimeSpan.TicksPerSecond / 300.0)));
	}

	DateTime ReadDate()
	{
		int days = data[Position] | data[Position + 1] << 8 | data[Position + 2] << 16;
		Position += 3;
		return DateTime.MinValue.AddDays(days);
	}

	TimeSpan ReadTime(int n, byte scale)
	{
		long units = 0;
		for (int i = 0; i < n; i++) units |= (long)data[Position + i] << (8 * i);
		Position += n;
		for (int i = scale; i < 7; i++) units *= 10;
		return TimeSpan.FromTicks(units);
	}
}

/// <summary>A result column: its name and T-SQL type.</summary>
sealed class Column
{
	public string Name;
	public SqlType Type;
	public Column(string name, SqlType type) { Name = name; Type = type; }
}

/// <summary>Builds the tokens of one reply message (TDS 7.2 and later layout).</summary>
sealed class TokenWriter
{
	readonly MemoryStream buffer = new MemoryStream();
	static readonly byte[] collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };	// SQL_Latin1_General_CP1_CI_AS
	public const ushort CmdSelect = 0xC1, CmdInsert = 0xC3, CmdDelete = 0xC4, CmdUpdate = 0xC5, CmdExec = 0xE0;

	public bool IsEmpty => buffer.Length == 0;
	public byte[] GetBuffer() => buffer.GetBuffer();
	public int Length => (int)buffer.Length;
	public void Clear() => buffer.SetLength(0);

	void B(byte b) => buffer.WriteByte(b);
	void U16(int v) { Span<byte> s = stackalloc byte[2]; BinaryPrimitives.WriteUInt16LittleEndian(s, (ushort)v); buffer.Write(s); }
	void U32(uint v) { Span<byte> s = stackalloc byte[4]; BinaryPrimitives.WriteUInt32LittleEndian(s, v); buffer.Write(s); }
	void I32(int v) => U32((uint)v);
	void U64(ulong v) { Span<byte> s = stackalloc byte[8]; BinaryPrimitives.WriteUInt64LittleEndian(s, v); buffer.Write(s); }
	void Raw(byte[] b) => buffer.Write(b, 0, b.Length);
	void BVarChar(string s) { s ??= ""; B((byte)s.Length); Raw(Encoding.Unicode.GetBytes(s)); }
	void UsVarChar(string s) { s ??= ""; U16(s.Length); Raw(Encoding.Unicode.GetBytes(s)); }

	/// <summary>Writes a token whose body starts with a 2-byte length.</summary>
	void WithLength(byte token, Action body)
	{
		B(token);
		long lengthAt = buffer.Position;
		U16(0);
		body();
		long end = buffer.Position;
		buffer.Position = lengthAt;
		U16((int)(end - lengthAt - 2));
		buffer.Position = end;
	}

	public void EnvChange(byte type, string newValue, string oldValue) =>
		WithLength(0xE3, () => { B(type); BVarChar(newValue); BVarChar(oldValue); });

	public void EnvChangeCollation() => WithLength(0xE3, () => { B(7); B(5); Raw(collation); B(0); });

	public void EnvChangeResetAck() => WithLength(0xE3, () => { B(18); B(0); B(0); });

	public void LoginAck(byte[] tdsVersion) => WithLength(0xAD, () =>
	{
		B(1); Raw(tdsVersion); BVarChar("Microsoft SQL Server"); B(10); B(50); B(0x06); B(0x40);
	});

	public void Message(bool error, int number, byte severity, string text, string procedure, int line) =>
		WithLength(error ? (byte)0xAA : (byte)0xAB, () =>
		{
			I32(number); B(1); B(severity); UsVarChar(text); BVarChar("LE-STANDIN"); BVarChar(procedure); I32(line);
		});

	public void Done(byte token, ushort status, ushort command, long count)
	{
		B(token); U16(status); U16(command); U64((ulong)count);
	}

	public const byte TokenDone = 0xFD, TokenDoneProc = 0xFE, TokenDoneInProc = 0xFF;
	public const ushort DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10, DoneAttention = 0x20;

	public void ReturnStatus(int value) { B(0x79); I32(value); }

	public void ReturnValue(int ordinal, string name, SqlType type, object value)
	{
		B(0xAC); U16(ordinal); BVarChar(name); B(0x01); U32(0); U16(0x0001);
		var column = new Column(name, WireType(type, value));
		TypeInfo(column);
		Value(column, value);
	}

	/// <summary>The type a column goes out as: long text and binary as the max (PLP) forms.</summary>
	public static SqlType WireType(SqlType type, object value)
	{
		if (type.IsString && (type.IsLong || type.Length > 4000 || value is string s && s.Length > 4000)) return SqlType.NVarCharMax;
		if (type.IsBinary && (type.IsLong || type.Length > 8000 || value is byte[] b && b.Length > 8000)) return SqlType.VarBinaryMax;
		return type;
	}

	public void ColMetadata(IList<Column> columns)
	{
		B(0x81); U16(columns.Count);
		foreach (Column column in columns)
		{
			// Every column is flagged nullable with user type 0, whatever the table declares,
			// while SQL Server reports each column's real nullability.
			U32(0); U16(0x0001 | 0x0008);
			TypeInfo(column);
			BVarChar(column.Name);
		}
	}

	void TypeInfo(Column column)
	{
		SqlType t = column.Type;
		switch (t.Kind)
		{
			case TypeKind.Bit: B(TdsType.BitN); B(1); break;
			case TypeKind.TinyInt: B(TdsType.IntN); B(1); break;
			case TypeKind.SmallInt: B(TdsType.IntN); B(2); break;
			case TypeKind.Int: B(TdsType.IntN); B(4); break;
			case TypeKind.BigInt: B(TdsType.IntN); B(8); break;
			// smallmoney goes out as eight-byte money, where SQL Server sends four bytes.
			case TypeKind.Money: case TypeKind.SmallMoney: B(TdsType.MoneyN); B(8); break;
			case TypeKind.Decimal: B(TdsType.DecimalN); B(17); B(Math.Max((byte)1, t.Precision)); B(t.Scale); break;
			// real columns go out as eight-byte float, where SQL Server sends four bytes.
			case TypeKind.Float: case TypeKind.Real: B(TdsType.FltN); B(8); break;
			case TypeKind.UniqueIdentifier: B(TdsType.Guid); B(16); break;
			// date, time, datetime2 and smalldatetime columns all go out as eight-byte datetime,
			// so they round to 1/300 second and years before 1753 fail, while SQL Server sends
			// each in its own wire type.
			case TypeKind.SmallDateTime: case TypeKind.Date: case TypeKind.DateTime: case TypeKind.DateTime2: case TypeKind.Time:
				B(TdsType.DateTimN); B(8); break;
			case TypeKind.Binary: case TypeKind.VarBinary: case TypeKind.Image:
				B(TdsType.BigVarBinary); U16(t.Length == -1 || t.IsLong ? 0xFFFF : Math.Clamp(t.Length, 1, 8000)); break;
			default:
				// Every other kind, text ones included, goes out as nvarchar with the one fixed
				// collation, while SQL Server sends varchar, text and xml in their own wire types
				// and collations.
				B(TdsType.NVarChar); U16(t.Length == -1 || t.IsLong ? 0xFFFF : Math.Clamp(t.Length * 2, 2, 8000)); Raw(collation); break;
		}
	}

	public void Row(IList<Column> columns, object[] values)
	{
		B(0xD1);
		for (int i = 0; i < columns.Count; i++) Value(columns[i], values[i]);
	}

	/// <summary>Writes one value in its column's wire type; the value is already converted to it.</summary>
	void Value(Column column, object value)
	{
		SqlType t = column.Type;
		bool plp = t.Length == -1 || t.IsLong;
		if (value == null)
		{
			if ((t.IsString || t.IsBinary) && plp) U64(0xFFFFFFFFFFFFFFFF);
			else if (t.IsString || t.IsBinary) U16(0xFFFF);
			else B(0);
			return;
		}
		switch (t.Kind)
		{
			case TypeKind.Bit: B(1); B((byte)((long)value != 0 ? 1 : 0)); break;
			case TypeKind.TinyInt: B(1); B((byte)(long)value); break;
			case TypeKind.SmallInt: B(2); U16((ushort)(short)(long)value); break;
			case TypeKind.Int: B(4); I32((int)(long)value); break;
			case TypeKind.BigInt: B(8); U64((ulong)(long)value); break;
			case TypeKind.Money: case TypeKind.SmallMoney:
			{
				long raw = (long)Math.Round((decimal)value * 10000m);
				B(8); I32((int)(raw >> 32)); U32((uint)raw);
				break;
			}
			case TypeKind.Decimal:
			{
				decimal d = Math.Round((decimal)value, t.Scale, MidpointRounding.AwayFromZero);
				var magnitude = System.Numerics.BigInteger.Abs(new System.Numerics.BigInteger(d * Pow10(t.Scale)));
				byte[] bytes = new byte[16];
				magnitude.TryWriteBytes(bytes, out _, isUnsigned: true);
				B(17); B((byte)(d < 0 ? 0 : 1)); Raw(bytes);
				break;
			}
			case TypeKind.Float: case TypeKind.Real: B(8); U64((ulong)BitConverter.DoubleToInt64Bits((double)value)); break;
			case TypeKind.UniqueIdentifier: B(16); Raw(((Guid)value).ToByteArray()); break;
			case TypeKind.SmallDateTime: case TypeKind.Date: case TypeKind.DateTime: case TypeKind.DateTime2: case TypeKind.Time:
			{
				DateTime d = (DateTime)value;
				if (d.Year < 1753) throw new SqlError(242, "The conversion of a datetime2 data type to a datetime data type resulted in an out-of-range value.");
				DateTime rounded = SqlType.RoundToDateTime(d);
				B(8); I32((rounded.Date - new DateTime(1900, 1, 1)).Days);
				U32((uint)Math.Round(rounded.TimeOfDay.Ticks / (TimeSpan.TicksPerSecond / 300.0)));
				break;
			}
			default:
			{
				byte[] bytes = value as byte[] ?? Encoding.Unicode.GetBytes((string)value);
				if (plp)
				{
					U64((ulong)bytes.Length);
					if (bytes.Length > 0) { U32((uint)bytes.Length); Raw(bytes); }
					U32(0);
				}
				else { U16(bytes.Length); Raw(bytes); }
				break;
			}
		}
	}

	static decimal Pow10(int n) { decimal r = 1; for (int i = 0; i < n; i++) r *= 10; return r; }
}
