// Stand-in for Microsoft SQL Server: the server's state. One SQLite file per database in the data
// folder, the logins file, and each database's catalogue of tables, procedures and functions.
using System.Security.Cryptography;
using System.Text;
using Microsoft.Data.Sqlite;
using Microsoft.SqlServer.TransactSql.ScriptDom;
using SQLitePCL;

namespace SqlServerStandIn;

/// <summary>A SQL login: its password hash, default database and server roles.</summary>
sealed class Login
{
	public string Name, Salt, Hash, DefaultDatabase = "master", Roles = "";

	public static string HashOf(string salt, string password) =>
		Convert.ToBase64String(SHA256.HashData(Encoding.UTF8.GetBytes(salt + "\n" + password)));

	public bool Checks(string password) => Hash == HashOf(Salt, password ?? "");
}

sealed class Server
{
	public readonly string DataFolder;
	/// <summary>Every request runs under this lock: one statement at a time, as SQLite needs.</summary>
	public readonly object Sync = new object();
	readonly Dictionary<string, Database> open = new Dictionary<string, Database>(StringComparer.OrdinalIgnoreCase);
	readonly List<Login> logins = new List<Login>();
	readonly string loginsFile;

	public Server(string dataFolder, string saPassword)
	{
		DataFolder = Path.GetFullPath(dataFolder);
		Directory.CreateDirectory(DataFolder);
		loginsFile = Path.Combine(DataFolder, "logins.txt");
		var sa = new Login { Name = "sa", Salt = "sa", Roles = "sysadmin" };
		sa.Hash = Login.HashOf(sa.Salt, saPassword);
		logins.Add(sa);
		if (File.Exists(loginsFile))
			foreach (string line in File.ReadAllLines(loginsFile))
			{
				string[] f = line.Split('\t');
				// A line named sa is skipped, so sa's password comes from the command line on each
				// start and is not kept with the other logins as SQL Server keeps it.
				if (f.Length >= 5 && !f[0].Equals("sa", StringComparison.OrdinalIgnoreCase))
					logins.Add(new Login { Name = f[0], Salt = f[1], Hash = f[2], DefaultDatabase = f[3], Roles = f[4] });
			}
		if (!File.Exists(FileOf("master"))) CreateDatabase("master");
	}

	public string FileOf(string database) => Path.Combine(DataFolder, database + ".sqlite");

	public IEnumerable<string> DatabaseNames() =>
		Directory.GetFiles(DataFolder, "*.sqlite").Select(f => Path.GetFileNameWithoutExtension(f)).OrderBy(n => n);

	public bool Exists(string name) => DatabaseNames().Any(n => n.Equals(name, StringComparison.OrdinalIgnoreCase));

	/// <summary>The database by name, opened on first use; null when there is none.</summary>
	public Database GetDatabase(string name)
	{
		if (open.TryGetValue(name, out Database db)) return db;
		string stored = DatabaseNames().FirstOrDefault(n => n.Equals(name, StringComparison.OrdinalIgnoreCase));
		if (stored == null) return null;
		db = new Database(this, stored);
		db.Open();
		open[stored] = db;
		return db;
	}

	public Database CreateDatabase(string name)
	{
		if (Exists(name)) throw new SqlError(1801, $"Database '{name}' already exists. Choose a different database name.");
		File.WriteAllBytes(FileOf(name), Array.Empty<byte>());
		return GetDatabase(name);
	}

	public void CloseDatabase(string name)
	{
		if (open.Remove(name, out Database db)) db.Close();
		SqliteConnection.ClearAllPools();
	}

	public void DropDatabase(string name)
	{
		if (!Exists(name)) throw new SqlError(3701, $"Cannot drop the database '{name}', because it does not exist or you do not have permission.");
		string stored = DatabaseNames().First(n => n.Equals(name, StringComparison.OrdinalIgnoreCase));
		CloseDatabase(stored);
		foreach (string suffix in new[] { "", "-wal", "-shm" })
			File.Delete(FileOf(stored) + suffix);
	}

	public IReadOnlyList<Login> Logins => logins;

	public Login FindLogin(string name) => logins.FirstOrDefault(l => l.Name.Equals(name, StringComparison.OrdinalIgnoreCase));

	public void AddLogin(string name, string password, string defaultDatabase)
	{
		if (FindLogin(name) != null) throw new SqlError(15025, $"The server principal '{name}' already exists.");
		string salt = Convert.ToBase64String(RandomNumberGenerator.GetBytes(12));
		logins.Add(new Login { Name = name, Salt = salt, Hash = Login.HashOf(salt, password), DefaultDatabase = defaultDatabase ?? "master" });
		SaveLogins();
	}

	public void SaveLogins() =>
		File.WriteAllLines(loginsFile, logins.Skip(1).Select(l => string.Join('\t', l.Name, l.Salt, l.Hash, l.DefaultDatabase, l.Roles)));
}

/// <summary>A column as the catalogue knows it.</summary>
sealed class ColumnInfo
{
	public string Name, Default;
	public SqlType Type;
	public bool NotNull, PrimaryKey, Identity;
}

sealed class TableInfo
{
	public string Name;
	public List<ColumnInfo> Columns = new List<ColumnInfo>();
	public ColumnInfo Identity => Columns.FirstOrDefault(c => c.Identity);
	public ColumnInfo Find(string name) => Columns.FirstOrDefault(c => c.Name.Equals(name, StringComparison.OrdinalIgnoreCase));
}

/// <summary>A parameter of a stored procedure or function.</summary>
sealed class RoutineParameter
{
	public string Name;
	public SqlType Type;
	public ScalarExpression Default;
	public bool Output;
}

/// <summary>A stored procedure or scalar function, parsed from the text the catalogue keeps.</summary>
sealed class Routine
{
	public string Name;
	public bool IsFunction;
	public List<RoutineParameter> Parameters = new List<RoutineParameter>();
	public StatementList Body;
	public SqlType ReturnType;
}

sealed class Database
{
	public readonly Server Server;
	public string Name;
	public SqliteConnection Connection;
	public sqlite3 Handle;
	/// <summary>Bumped by every change of schema; cached translations of older versions are dropped.</summary>
	public int SchemaVersion;
	readonly Dictionary<string, TableInfo> tables = new Dictionary<string, TableInfo>(StringComparer.OrdinalIgnoreCase);
	readonly Dictionary<string, Routine> routines = new Dictionary<string, Routine>(StringComparer.OrdinalIgnoreCase);

	public Database(Server server, string name) { Server = server; Name = name; }

	public string FilePath => Server.FileOf(Name);

	public void Open()
	{
		Connection = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = FilePath, Pooling = false }.ToString());
		Connection.Open();
		Handle = Connection.Handle;
		Exec("PRAGMA journal_mode = WAL; PRAGMA synchronous = NORMAL;" +
			"CREATE TABLE IF NOT EXISTS __objects (id INTEGER PRIMARY KEY AUTOINCREMENT, name TEXT NOT NULL COLLATE NOCASE UNIQUE," +
			" type TEXT NOT NULL, definition TEXT, created TEXT)");
		Functions.Register(this);
		// Every object reports schema dbo, schema_id 1 and uid 1. Any type other than U, P or FN
		// is described as VIEW. sysfiles lists only the one SQLite file, whereas SQL Server also
		// lists the log file.
		Exec(@"CREATE TEMP VIEW sysobjects AS SELECT name, id, type AS xtype, type, 1 AS uid, 0 AS parent_obj, created AS crdate, 0 AS category FROM main.__objects;
CREATE TEMP VIEW [sys.objects] AS SELECT name, id AS object_id, 1 AS schema_id, type,
 CASE type WHEN 'U' THEN 'USER_TABLE' WHEN 'P' THEN 'SQL_STORED_PROCEDURE' WHEN 'FN' THEN 'SQL_SCALAR_FUNCTION' ELSE 'VIEW' END AS type_desc,
 created AS create_date, created AS modify_date FROM main.__objects;
CREATE TEMP VIEW syscolumns AS SELECT c.name AS name, o.id AS id, c.cid + 1 AS colid, tsql_typename(c.type) AS typename,
 tsql_typelength(c.type) AS length, CASE WHEN c.""notnull"" THEN 0 ELSE 1 END AS isnullable
 FROM main.__objects o JOIN pragma_table_info(o.name) c WHERE o.type IN ('U', 'V');
CREATE TEMP VIEW [INFORMATION_SCHEMA.TABLES] AS SELECT db_name() AS TABLE_CATALOG, 'dbo' AS TABLE_SCHEMA, name AS TABLE_NAME,
 CASE type WHEN 'V' THEN 'VIEW' ELSE 'BASE TABLE' END AS TABLE_TYPE FROM main.__objects WHERE type IN ('U', 'V');
CREATE TEMP VIEW [INFORMATION_SCHEMA.COLUMNS] AS SELECT db_name() AS TABLE_CATALOG, 'dbo' AS TABLE_SCHEMA, o.name AS TABLE_NAME,
 c.name AS COLUMN_NAME, c.cid + 1 AS ORDINAL_POSITION, '(' || c.dflt_value || ')' AS COLUMN_DEFAULT,
 CASE WHEN c.""notnull"" THEN 'NO' ELSE 'YES' END AS IS_NULLABLE, tsql_typename(c.type) AS DATA_TYPE,
 tsql_typelength(c.type) AS CHARACTER_MAXIMUM_LENGTH FROM main.__objects o JOIN pragma_table_info(o.name) c WHERE o.type IN ('U', 'V');
CREATE TEMP VIEW [INFORMATION_SCHEMA.ROUTINES] AS SELECT db_name() AS ROUTINE_CATALOG, 'dbo' AS ROUTINE_SCHEMA, name AS ROUTINE_NAME,
 CASE type WHEN 'P' THEN 'PROCEDURE' ELSE 'FUNCTION' END AS ROUTINE_TYPE, definition AS ROUTINE_DEFINITION FROM main.__objects WHERE type IN ('P', 'FN');
CREATE TEMP VIEW sysfiles AS SELECT 1 AS fileid, 1 AS groupid, db_name() AS name, file AS filename FROM pragma_database_list WHERE name = 'main';
CREATE TEMP TABLE [sys.server_principals] (name nvarchar(128), principal_id int, type char(1), type_desc nvarchar(60), is_disabled bit, default_database_name nvarchar(128));
CREATE TEMP TABLE [sys.databases] (name nvarchar(128), database_id int, create_date datetime, state_desc nvarchar(60), compatibility_level tinyint);");
	}

	public void Close()
	{
		Connection?.Close();
		Connection?.Dispose();
		Connection = null;
	}

	/// <summary>Runs SQLite statements that take no parameters and return nothing.</summary>
	public void Exec(string sql)
	{
		Sqlite.Pending = null;
		if (raw.sqlite3_exec(Handle, sql) != raw.SQLITE_OK) throw Sqlite.Failure(Handle);
	}

	public void Changed()
	{
		SchemaVersion++;
		tables.Clear();
		routines.Clear();
	}

	/// <summary>Fills the server-level catalogue views (logins, databases) before a query reads them.</summary>
	public void FillServerTables()
	{
		Exec("DELETE FROM temp.[sys.server_principals]; DELETE FROM temp.[sys.databases];");
		int id = 1;
		// sa is principal 1 and later logins take 2, 3 and on in list order, while the sysadmin
		// role row below is given a fixed 3. is_disabled is 0 for every login.
		foreach (Login login in Server.Logins)
			Sqlite.Run(this, "INSERT INTO temp.[sys.server_principals] VALUES (@n, @i, 'S', 'SQL_LOGIN', 0, @d)",
				p => p == "@n" ? login.Name : p == "@i" ? (object)(long)id++ : login.DefaultDatabase);
		Sqlite.Run(this, "INSERT INTO temp.[sys.server_principals] VALUES ('sysadmin', 3, 'R', 'SERVER_ROLE', 0, NULL)", null);
		id = 1;
		// database_id follows the alphabetical order of the .sqlite files, counting from 1. So
		// master is 1 only when no name sorts before it, unlike SQL Server, where master is always
		// 1. tempdb, model and msdb are not listed, and state_desc and compatibility_level are
		// fixed.
		foreach (string name in Server.DatabaseNames())
			Sqlite.Run(this, "INSERT INTO temp.[sys.databases] VALUES (@n, @i, @c, 'ONLINE', 100)",
				p => p == "@n" ? name : p == "@i" ? (object)(long)id++ : File.GetCreationTime(Server.FileOf(name)));
	}

	/// <summary>A catalogue entry: (id, name, type, definition), or null.</summary>
	public (long id, string name, string type, string definition)? Object(string name)
	{
		var result = Sqlite.Run(this, "SELECT id, name, type, definition FROM __objects WHERE name = @n", p => name);
		if (result.Rows.Count == 0) return null;
		object[] row = result.Rows[0];
		return ((long)row[0], (string)row[1], (string)row[2], row[3] as string);
	}

	public void AddObject(string name, string type, string definition)
	{
		Sqlite.Run(this, "INSERT INTO __objects (name, type, definition, created) VALUES (@n, @t, @d, @c)",
			p => p == "@n" ? name : p == "@t" ? type : p == "@d" ? definition : DateTime.Now);
		Changed();
	}

	public void RemoveObject(string name)
	{
		Sqlite.Run(this, "DELETE FROM __objects WHERE name = @n", p => name);
		Changed();
	}

	public void RenameObject(string name, string newName)
	{
		Sqlite.Run(this, "UPDATE __objects SET name = @m WHERE name = @n", p => p == "@n" ? name : newName);
		Changed();
	}

	/// <summary>A table's (or view's) columns, or null when there is no such table.</summary>
	public TableInfo Table(string name)
	{
		if (tables.TryGetValue(name, out TableInfo table)) return table;
		var master = Sqlite.Run(this, "SELECT name, sql FROM sqlite_master WHERE type IN ('table', 'view') AND name = @n COLLATE NOCASE" +
			" UNION ALL SELECT name, sql FROM sqlite_temp_master WHERE type IN ('table', 'view') AND name = @n COLLATE NOCASE", p => name);
		if (master.Rows.Count == 0) { tables[name] = null; return null; }
		table = new TableInfo { Name = (string)master.Rows[0][0] };
		bool autoIncrement = (master.Rows[0][1] as string ?? "").Contains("AUTOINCREMENT", StringComparison.OrdinalIgnoreCase);
		var info = Sqlite.Run(this, "SELECT name, type, \"notnull\", dflt_value, pk FROM pragma_table_info(@n)", p => table.Name);
		foreach (object[] row in info.Rows)
		{
			var column = new ColumnInfo
			{
				Name = (string)row[0], Type = SqlType.Parse(row[1] as string),
				NotNull = (long)row[2] != 0, Default = Parenthesized(row[3] as string), PrimaryKey = (long)row[4] != 0
			};
			// Only an INTEGER primary key in a table whose SQL contains AUTOINCREMENT counts as
			// identity. SQL Server allows IDENTITY on any integer or scale-0 decimal column,
			// whether it is a key or not.
			column.Identity = autoIncrement && column.PrimaryKey && "INTEGER".Equals(row[1] as string, StringComparison.OrdinalIgnoreCase);
			table.Columns.Add(column);
		}
		tables[name] = table;
		return table;
	}

	static string Parenthesized(string text) => text == null || text.StartsWith("(") && text.EndsWith(")") ? text : "(" + text + ")";

	/// <summary>A stored procedure or function by name, parsed once; null when there is none.</summary>
	public Routine Routine(string name)
	{
		if (routines.TryGetValue(name, out Routine routine)) return routine;
		var entry = Object(name);
		if (entry == null || (entry.Value.type != "P" && entry.Value.type != "FN")) return null;
		TSqlStatement statement = TSql.Parse(entry.Value.definition).Batches.SelectMany(b => b.Statements).First();
		routine = new Routine { Name = entry.Value.name };
		if (statement is ProcedureStatementBody procedure)
		{
			routine.Body = procedure.StatementList;
			foreach (ProcedureParameter p in procedure.Parameters)
				routine.Parameters.Add(new RoutineParameter
				{
					Name = p.VariableName.Value, Type = TSql.TypeOf(p.DataType), Default = p.Value,
					Output = p.Modifier == ParameterModifier.Output
				});
		}
		else if (statement is FunctionStatementBody function)
		{
			routine.IsFunction = true;
			routine.Body = function.StatementList;
			// Table-valued functions raise error 40000 here, though SQL Server supports them.
			routine.ReturnType = function.ReturnType is ScalarFunctionReturnType scalar ? TSql.TypeOf(scalar.DataType)
				: throw new SqlError(40000, $"Function '{name}': only scalar functions are supported by this stand-in.");
			foreach (ProcedureParameter p in function.Parameters)
				routine.Parameters.Add(new RoutineParameter { Name = p.VariableName.Value, Type = TSql.TypeOf(p.DataType), Default = p.Value });
		}
		routines[name] = routine;
		return routine;
	}

	public IEnumerable<string> FunctionNames() =>
		Sqlite.Run(this, "SELECT name FROM __objects WHERE type = 'FN'", null).Rows.Select(r => (string)r[0]).ToList();
}

/// <summary>A query's result as SQLite gives it.</summary>
sealed class RawResult
{
	public string[] Names;
	public string[] DeclTypes;
	public List<object[]> Rows = new List<object[]>();
	public int Changes;
}

/// <summary>Runs single SQLite statements through the native API, binding @names by callback.</summary>
static class Sqlite
{
	/// <summary>An exception thrown inside a function that SQLite called; rethrown after the step fails.</summary>
	[ThreadStatic] public static Exception Pending;

	public static Exception Failure(sqlite3 db)
	{
		Exception pending = Pending;
		Pending = null;
		if (pending != null) return pending;
		string message = raw.sqlite3_errmsg(db).utf8_to_string();
		if (message.StartsWith("no such table: ")) return new SqlError(208, $"Invalid object name '{message.Substring(15)}'.");
		if (message.StartsWith("no such column: ")) return new SqlError(207, $"Invalid column name '{message.Substring(16)}'.");
		if (message.StartsWith("ambiguous column name: ")) return new SqlError(209, $"Ambiguous column name '{message.Substring(23)}'.");
		// SQL Server's message names the constraint, the table and the duplicate key; here
		// SQLite's text is appended instead.
		if (message.StartsWith("UNIQUE constraint failed")) return new SqlError(2627, "Violation of UNIQUE KEY constraint. Cannot insert duplicate key. (" + message + ")", 14);
		if (message.StartsWith("NOT NULL constraint failed: "))
			return new SqlError(515, $"Cannot insert the value NULL into column '{message.Substring(message.LastIndexOf('.') + 1)}'; column does not allow nulls. INSERT fails.");
		// Every other SQLite failure comes out as number 40000 with SQLite's own message, not as
		// the matching SQL Server error.
		return new SqlError(40000, message);
	}

	public static RawResult Run(Database db, string sql, Func<string, object> bind, bool wantRows = true)
	{
		Pending = null;
		if (raw.sqlite3_prepare_v2(db.Handle, sql, out sqlite3_stmt stmt) != raw.SQLITE_OK)
		{
			stmt?.Dispose();
			throw Failure(db.Handle);
		}
		using (stmt)
		{
			int count = raw.sqlite3_bind_parameter_count(stmt);
			for (int i = 1; i <= count; i++)
			{
				object value = SqlType.ToSqlite(bind(raw.sqlite3_bind_parameter_name(stmt, i).utf8_to_string()));
				switch (value)
				{
					case null: raw.sqlite3_bind_null(stmt, i); break;
					case long l: raw.sqlite3_bind_int64(stmt, i, l); break;
					case double d: raw.sqlite3_bind_double(stmt, i, d); break;
					case byte[] b: raw.sqlite3_bind_blob(stmt, i, b); break;
					default: raw.sqlite3_bind_text(stmt, i, (string)value); break;
				}
			}
			var result = new RawResult();
			int columns = raw.sqlite3_column_count(stmt);
			result.Names = new string[columns];
			result.DeclTypes = new string[columns];
			for (int i = 0; i < columns; i++)
			{
				result.Names[i] = raw.sqlite3_column_name(stmt, i).utf8_to_string();
				result.DeclTypes[i] = raw.sqlite3_column_decltype(stmt, i).utf8_to_string();
			}
			int rc;
			while ((rc = raw.sqlite3_step(stmt)) == raw.SQLITE_ROW)
			{
				if (!wantRows) continue;
				var row = new object[columns];
				for (int i = 0; i < columns; i++)
					row[i] = raw.sqlite3_column_type(stmt, i) switch
					{
						raw.SQLITE_INTEGER => raw.sqlite3_column_int64(stmt, i),
						raw.SQLITE_FLOAT => raw.sqlite3_column_double(stmt, i),
						raw.SQLITE_TEXT => raw.sqlite3_column_text(stmt, i).utf8_to_string(),
						raw.SQLITE_BLOB => raw.sqlite3_column_blob(stmt, i).ToArray(),
						_ => null
					};
				result.Rows.Add(row);
			}
			if (rc != raw.SQLITE_DONE) throw Failure(db.Handle);
			result.Changes = raw.sqlite3_changes(db.Handle);
			return result;
		}
	}
}
