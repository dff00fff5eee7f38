// Stand-in for Microsoft SQL Server: one client connection. Pre-login (no encryption), login with
// SQL authentication, then SQL batches and RPC calls, each answered with one reply message.
using System.Buffers.Binary;
using System.Net.Sockets;
using System.Text;

namespace SqlServerStandIn;

sealed class Connection : IOutput
{
	static int nextSpid = 51;
	readonly TcpClient client;
	readonly TdsStream tds;
	readonly Server server;
	readonly TokenWriter writer = new TokenWriter();
	readonly Session session;
	public static bool Trace;

	public Connection(TcpClient client, Server server)
	{
		this.client = client;
		this.server = server;
		client.NoDelay = true;
		tds = new TdsStream(client.GetStream()) { Spid = (ushort)Interlocked.Increment(ref nextSpid) };
		session = new Session { Server = server, Spid = tds.Spid };
	}

	public void Serve()
	{
		try
		{
			while (true)
			{
				var (type, status, payload) = tds.ReadMessage();
				if (payload == null) return;
				writer.Clear();
				switch (type)
				{
					case 0x12: PreLogin(); continue;
					case 0x10: if (!Login(payload)) { Send(); return; } break;
					case 0x01: Request(status, () => Batch(payload)); break;
					case 0x03: Request(status, () => Rpc(payload)); break;
					case 0x06: writer.Done(TokenWriter.TokenDone, TokenWriter.DoneAttention, 0, 0); break;
					default:
						writer.Message(true, 40000, 16, $"TDS message type 0x{type:X2} is not supported by this SQL Server stand-in.", "", 1);
						writer.Done(TokenWriter.TokenDone, TokenWriter.DoneError, 0, 0);
						break;
				}
				Send();
			}
		}
		catch (IOException) { }
		catch (ObjectDisposedException) { }
		finally
		{
			// A transaction left open by a client that went away is rolled back.
			if (session.TranCount > 0)
				lock (server.Sync)
					try { session.Database.Exec("ROLLBACK TO tsql_transaction; RELEASE tsql_transaction"); } catch (SqlError) { }
			client.Close();
		}
	}

	void Send() => tds.WriteMessage(0x04, writer.GetBuffer(), writer.Length);

	void PreLogin()
	{
		// VERSION 10.50.1600, ENCRYPTION = not supported, INSTOPT, MARS off.
		byte[][] options = { new byte[] { 10, 50, 0x06, 0x40, 0, 0 }, new byte[] { 0x02 }, new byte[] { 0 }, new byte[] { 0 } };
		byte[] tokens = { 0, 1, 2, 4 };
		var data = new MemoryStream();
		int offset = options.Length * 5 + 1;
		for (int i = 0; i < options.Length; i++)
		{
			data.WriteByte(tokens[i]);
			data.WriteByte((byte)(offset >> 8)); data.WriteByte((byte)offset);
			data.WriteByte(0); data.WriteByte((byte)options[i].Length);
			offset += options[i].Length;
		}
		data.WriteByte(0xFF);
		foreach (byte[] option in options) data.Write(option);
		byte[] bytes = data.ToArray();
		tds.WriteMessage(0x04, bytes, bytes.Length);
	}

	bool Login(byte[] p)
	{
		string Field(int at)
		{
			int offset = BinaryPrimitives.ReadUInt16LittleEndian(p.AsSpan(at)), count = BinaryPrimitives.ReadUInt16LittleEndian(p.AsSpan(at + 2));
			return Encoding.Unicode.GetString(p, offset, count * 2);
		}
		uint version = BinaryPrimitives.ReadUInt32LittleEndian(p.AsSpan(4));
		int packetSize = (int)BinaryPrimitives.ReadUInt32LittleEndian(p.AsSpan(8));
		bool integrated = (p[25] & 0x80) != 0;
		string user = Field(40), database = Field(68);
		int passwordOffset = BinaryPrimitives.ReadUInt16LittleEndian(p.AsSpan(44)), passwordLength = BinaryPrimitives.ReadUInt16LittleEndian(p.AsSpan(46)) * 2;
		var password = new byte[passwordLength];
		for (int i = 0; i < passwordLength; i++)
		{
			byte b = (byte)(p[passwordOffset + i] ^ 0xA5);
			password[i] = (byte)((b >> 4) | (b << 4));
		}
		// Windows (integrated) authentication is always refused here with error 18456, unlike SQL
		// Server, which accepts it on servers set up for it.
		Login login = integrated ? null : server.FindLogin(user);
		lock (server.Sync)
		{
			if (login == null || !login.Checks(Encoding.Unicode.GetString(password)))
			{
				writer.Message(true, 18456, 14, integrated ? "Login failed. The login is from an untrusted domain and cannot be used with Windows authentication."
					: $"Login failed for user '{user}'.", "", 1);
				writer.Done(TokenWriter.TokenDone, TokenWriter.DoneError, 0, 0);
				return false;
			}
			if (string.IsNullOrEmpty(database)) database = login.DefaultDatabase;
			Database db = server.GetDatabase(database);
			if (db == null)
			{
				writer.Message(true, 4060, 11, $"Cannot open database \"{database}\" requested by the login. The login failed.", "", 1);
				writer.Message(true, 18456, 14, $"Login failed for user '{user}'.", "", 1);
				writer.Done(TokenWriter.TokenDone, TokenWriter.DoneError, 0, 0);
				return false;
			}
			session.LoginName = login.Name;
			session.LoginDatabase = session.DatabaseName = db.Name;
		}
		writer.EnvChange(1, session.DatabaseName, "master");
		writer.Message(false, 5701, 0, $"Changed database context to '{session.DatabaseName}'.", "", 1);
		writer.EnvChangeCollation();
		writer.EnvChange(2, "us_english", "");
		writer.Message(false, 5703, 0, "Changed language setting to us_english.", "", 1);
		if (version > 0x74000004 || version < 0x72000000) version = 0x74000004;
		byte[] ack = BitConverter.GetBytes(version);
		Array.Reverse(ack);
		writer.LoginAck(ack);
		if (packetSize >= 512 && packetSize <= 32767) tds.PacketSize = packetSize;
		writer.EnvChange(4, tds.PacketSize.ToString(), "4096");
		writer.Done(TokenWriter.TokenDone, 0, 0, 0);
		return true;
	}

	/// <summary>Runs a request under the server lock; a reset flag first restores the login's state.</summary>
	void Request(byte status, Action body)
	{
		// Every request takes the one server-wide lock, so sessions run one at a time in this
		// stub, unlike SQL Server, which runs requests from different sessions at the same time.
		lock (server.Sync)
		{
			// Both reset bits (0x08 resets, and 0x10 resets but keeps the transaction) roll back
			// an open transaction here, unlike SQL Server, which keeps the transaction for the
			// 0x10 form. Only the database, NOCOUNT, identity and transaction count are restored.
			if ((status & 0x18) != 0)
			{
				if (session.TranCount > 0) { try { session.Database.Exec("ROLLBACK TO tsql_transaction; RELEASE tsql_transaction"); } catch (SqlError) { } }
				session.DatabaseName = session.LoginDatabase;
				session.NoCount = false;
				session.Identity = null;
				session.TranCount = 0;
				writer.EnvChangeResetAck();
			}
			try { body(); }
			catch (SqlError error) { Fail(error); }
			catch (Exception exception)
			{
				Console.Error.WriteLine(exception);
				Fail(new SqlError(40000, "Internal error in the SQL Server stand-in: " + exception.Message));
			}
			finally { Interpreter.Current = null; }
		}
	}

	bool inRpc;

	void Fail(SqlError error)
	{
		if (Trace || error.Number != 2812) Console.Error.WriteLine($"sqlserver: error {error.Number}: {error.Message}");
		writer.Message(true, error.Number, error.Class, error.Message, error.Procedure, Math.Max(1, error.Line));
		writer.Done(inRpc ? TokenWriter.TokenDoneProc : TokenWriter.TokenDone, TokenWriter.DoneError, 0, 0);
	}

	void Batch(byte[] payload)
	{
		inRpc = false;
		var reader = new TdsReader(payload);
		reader.SkipAllHeaders();
		string text = Encoding.Unicode.GetString(payload, reader.Position, payload.Length - reader.Position);
		if (Trace) Console.Error.WriteLine("batch: " + text);
		var interpreter = new Interpreter(session, this);
		interpreter.RunBatch(text);
		writer.Done(TokenWriter.TokenDone, 0, 0, 0);
	}

	void Rpc(byte[] payload)
	{
		inRpc = true;
		var reader = new TdsReader(payload);
		reader.SkipAllHeaders();
		int length = reader.UShort();
		string name;
		if (length == 0xFFFF)
		{
			int id = reader.UShort();
			// Only procedure id 10 is accepted here. SQL Server also accepts its other well-known
			// ids, such as those for sp_prepare and sp_execute, which here fail with error 40000.
			name = id == 10 ? "sp_executesql" : throw new SqlError(40000, $"RPC procedure id {id} is not supported by this SQL Server stand-in.");
		}
		else name = reader.Unicode(length);
		reader.UShort();
		var arguments = new List<Argument>();
		var types = new List<SqlType>();
		var names = new List<string>();
		while (!reader.AtEnd)
		{
			string parameter = reader.BVarChar();
			byte flags = reader.Byte();
			var (type, value) = reader.TypedValue();
			names.Add(parameter);
			types.Add(type);
			arguments.Add(new Argument { Name = parameter.Length == 0 ? null : parameter, Value = value, Output = (flags & 0x01) != 0, Supplied = (flags & 0x02) == 0 });
		}
		if (Trace) Console.Error.WriteLine("rpc: " + name + " " + string.Join(", ", arguments.Select(a => a.Name + "=" + a.Value)));
		var interpreter = new Interpreter(session, this) { InRpc = true };
		Interpreter.Current = interpreter;
		int status = interpreter.Call(name, arguments);
		writer.ReturnStatus(status);
		for (int i = 0; i < arguments.Count; i++)
			if (arguments[i].Output)
				writer.ReturnValue(i, names[i], types[i], types[i].Convert(arguments[i].OutputValue));
		writer.Done(TokenWriter.TokenDoneProc, 0, 0, 0);
	}

	// IOutput: statements write their results straight into the reply.
	public void Result(List<Column> columns, List<object[]> rows)
	{
		writer.ColMetadata(columns);
		foreach (object[] row in rows) writer.Row(columns, row);
	}

	public void Done(ushort command, long count, bool counted, bool inProcedure) =>
		writer.Done(inProcedure ? TokenWriter.TokenDoneInProc : TokenWriter.TokenDone,
			(ushort)(TokenWriter.DoneMore | (counted ? TokenWriter.DoneCount : 0)), command, count);

	public void Message(int number, string text) => writer.Message(false, number, 0, text, "", 1);

	public void DatabaseChanged(string newName, string oldName)
	{
		writer.EnvChange(1, newName, oldName);
		writer.Message(false, 5701, 0, $"Changed database context to '{newName}'.", "", 1);
	}
}
