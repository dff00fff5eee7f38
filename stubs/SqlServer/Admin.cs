// Stand-in for Microsoft SQL Server: DDL (tables, indexes, views, procedures, functions) kept in
// SQLite and in each database's catalogue, databases (CREATE, ... FOR ATTACH, DROP, BACKUP, RESTORE,
// USE), logins, DBCC CHECKIDENT and the system procedures the project calls.
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn;

/// <summary>Parsing and naming helpers over ScriptDom.</summary>
static class TSql
{
	public static TSqlScript Parse(string text)
	{
		var parser = new TSql160Parser(true);
		var fragment = parser.Parse(new StringReader(text), out IList<ParseError> errors);
		if (errors.Count > 0)
			throw new SqlError(102, errors[0].Message) { Line = errors[0].Line };
		return (TSqlScript)fragment;
	}

	/// <summary>The T-SQL text of a fragment, from its tokens.</summary>
	public static string TextOf(TSqlFragment fragment)
	{
		var sb = new StringBuilder();
		for (int i = fragment.FirstTokenIndex; i <= fragment.LastTokenIndex; i++) sb.Append(fragment.ScriptTokenStream[i].Text);
		return sb.ToString();
	}

	public static SqlType TypeOf(DataTypeReference reference)
	{
		if (reference == null) return SqlType.NVarCharMax;
		string text = TextOf(reference);
		return SqlType.Parse(text) ?? throw new SqlError(2715, $"Column, parameter, or variable #1: Cannot find data type {text}.");
	}

	/// <summary>"[dbo].[Name]" or "dbo.Name" or "Name" gives "Name".</summary>
	public static string BaseName(string name)
	{
		var parts = new List<string>();
		var current = new StringBuilder();
		bool bracket = false;
		foreach (char c in name.Trim())
		{
			if (c == '[' && !bracket) bracket = true;
			else if (c == ']' && bracket) bracket = false;
			else if (c == '.' && !bracket) { parts.Add(current.ToString()); current.Clear(); }
			else current.Append(c);
		}
		parts.Add(current.ToString());
		return parts[parts.Count - 1].Trim('"');
	}

	public static List<string> Parts(string name)
	{
		var parts = new List<string>();
		var current = new StringBuilder();
		bool bracket = false;
		foreach (char c in name.Trim())
		{
			if (c == '[' && !bracket) bracket = true;
			else if (c == ']' && bracket) bracket = false;
			else if (c == '.' && !bracket) { parts.Add(current.ToString()); current.Clear(); }
			else current.Append(c);
		}
		parts.Add(current.ToString());
		return parts;
	}
}

/// <summary>A column as a CREATE TABLE that SQLite runs writes it.</summary>
sealed class ColumnSpec
{
	public string Name, Declared, Default;
	public bool NotNull, PrimaryKey, Unique, Identity, CaseSensitive;
	public SqlType Type;

	public string Sql()
	{
		// An identity column is always written as INTEGER PRIMARY KEY AUTOINCREMENT, whatever its
		// declared type, so it becomes the table's key. SQL Server keeps the declared type and
		// lets an identity column be a column that is not the key.
		if (Identity) return Translator.Q(Name) + " INTEGER PRIMARY KEY AUTOINCREMENT NOT NULL";
		// String columns compare with SQLite's NOCASE unless their collation names _CS_. NOCASE
		// folds only ASCII letters, unlike SQL Server's case-insensitive collations, which also
		// match accented letters of either case.
		return Translator.Q(Name) + " " + Declared + (PrimaryKey ? " PRIMARY KEY" : "") + (Unique ? " UNIQUE" : "") + (NotNull ? " NOT NULL" : "")
			+ (Default != null ? " DEFAULT " + Default : "") + (Type?.IsString == true ? (CaseSensitive ? " COLLATE BINARY" : " COLLATE NOCASE") : "");
	}
}

sealed partial class Interpreter
{
	static SqlError NotSupported(TSqlStatement statement) =>
		new SqlError(40000, $"{statement.GetType().Name} is not supported by this SQL Server stand-in.");

	void Administer(TSqlStatement statement)
	{
		switch (statement)
		{
			case UseStatement use:
			{
				string name = use.DatabaseName.Value;
				Database db = Session.Server.GetDatabase(name)
					?? throw new SqlError(911, $"Database '{name}' does not exist. Make sure that the name is entered correctly.");
				string old = Session.DatabaseName;
				Session.DatabaseName = db.Name;
				Output.DatabaseChanged(db.Name, old);
				break;
			}
			case CreateTableStatement create: CreateTable(create); break;
			case AlterTableAddTableElementStatement add: AlterTableAdd(add); break;
			case AlterTableDropTableElementStatement drop: AlterTableDrop(drop); break;
			case AlterTableAlterColumnStatement alter:
			{
				string table = ExistingTable(alter.SchemaObjectName);
				SqlType type = TSql.TypeOf(alter.DataType);
				Rebuild(table, specs =>
				{
					ColumnSpec spec = specs.FirstOrDefault(s => s.Name.Equals(alter.ColumnIdentifier.Value, StringComparison.OrdinalIgnoreCase))
						?? throw new SqlError(4924, $"ALTER TABLE ALTER COLUMN failed because column '{alter.ColumnIdentifier.Value}' does not exist in table '{table}'.");
					spec.Type = type;
					spec.Declared = type.Declared;
					if (alter.AlterTableAlterColumnOption == AlterTableAlterColumnOption.NotNull) spec.NotNull = true;
					if (alter.AlterTableAlterColumnOption == AlterTableAlterColumnOption.Null) spec.NotNull = false;
				}, null);
				break;
			}
			// Constraint changes and ALTER TABLE ... SET are accepted here and change nothing. SQL
			// Server would enable, disable or check the constraints and apply the table options.
			case AlterTableConstraintModificationStatement: case AlterTableSetStatement: break;
			case DropTableStatement drop:
				foreach (SchemaObjectName name in drop.Objects)
				{
					string table = Db.Table(name.BaseIdentifier.Value)?.Name;
					if (table == null)
					{
						if (drop.IsIfExists) continue;
						throw new SqlError(3701, $"Cannot drop the table '{name.BaseIdentifier.Value}', because it does not exist or you do not have permission.");
					}
					Db.Exec("DROP TABLE " + Translator.Q(table));
					Db.RemoveObject(table);
				}
				break;
			case TruncateTableStatement truncate:
			{
				string table = ExistingTable(truncate.TableName);
				// Deleting the sqlite_sequence row makes numbering start again at 1, even for a
				// table created with another seed. SQL Server restarts a truncated table's
				// identity at its seed.
				Db.Exec("DELETE FROM " + Translator.Q(table) + "; DELETE FROM sqlite_sequence WHERE name = " + Translator.Literal(table));
				break;
			}
			case CreateIndexStatement index:
			{
				string table = ExistingTable(index.OnName);
				Db.Exec("CREATE " + (index.Unique ? "UNIQUE " : "") + "INDEX " + Translator.Q(table + "$" + index.Name.Value) + " ON " + Translator.Q(table)
					+ " (" + string.Join(", ", index.Columns.Select(c => Translator.Q(c.Column.MultiPartIdentifier.Identifiers.Last().Value)
						+ (c.SortOrder == SortOrder.Descending ? " DESC" : ""))) + ")");
				Db.Changed();
				break;
			}
			case DropIndexStatement dropIndex:
				foreach (DropIndexClauseBase clause in dropIndex.DropIndexClauses)
				{
					string name = clause is DropIndexClause c ? c.Object.BaseIdentifier.Value + "$" + c.Index.Value
						: clause is BackwardsCompatibleDropIndexClause b ? b.Index.BaseIdentifier.Value + "$" + b.Index.ChildIdentifier.Value : null;
					// IF EXISTS is always added, so dropping an index that does not exist passes
					// silently in this stub. SQL Server raises error 3701 unless the statement
					// says IF EXISTS.
					if (name != null) Db.Exec("DROP INDEX IF EXISTS " + Translator.Q(name));
				}
				Db.Changed();
				break;
			case ViewStatementBody view:
			{
				string name = view.SchemaObjectName.BaseIdentifier.Value;
				bool exists = Db.Object(name) != null;
				if (view is CreateViewStatement && exists) throw AlreadyExists(name);
				string sql = new Translator(this, Db).Query(view.SelectStatement.QueryExpression);
				if (exists) { Db.Exec("DROP VIEW IF EXISTS " + Translator.Q(name)); Db.RemoveObject(name); }
				Db.Exec("CREATE VIEW " + Translator.Q(name) + " AS " + sql);
				Db.AddObject(name, "V", TSql.TextOf(view));
				break;
			}
			case ProcedureStatementBody procedure: Define(procedure.ProcedureReference.Name.BaseIdentifier.Value, "P", procedure, procedure is AlterProcedureStatement, procedure is CreateOrAlterProcedureStatement); break;
			case FunctionStatementBody function: Define(function.Name.BaseIdentifier.Value, "FN", function, function is AlterFunctionStatement, function is CreateOrAlterFunctionStatement); break;
			case DropObjectsStatement dropObjects:
				foreach (SchemaObjectName name in dropObjects.Objects)
				{
					string kind = dropObjects is DropViewStatement ? "view" : dropObjects is DropFunctionStatement ? "function" : "procedure";
					var entry = Db.Object(name.BaseIdentifier.Value);
					if (entry == null || entry.Value.type != (kind == "view" ? "V" : kind == "function" ? "FN" : "P"))
					{
						if (dropObjects.IsIfExists) continue;
						throw new SqlError(3701, $"Cannot drop the {kind} '{name.BaseIdentifier.Value}', because it does not exist or you do not have permission.");
					}
					if (kind == "view") Db.Exec("DROP VIEW " + Translator.Q(entry.Value.name));
					Db.RemoveObject(entry.Value.name);
				}
				break;
			case CreateDatabaseStatement createDatabase: CreateDatabase(createDatabase); break;
			case DropDatabaseStatement dropDatabase:
				foreach (Identifier name in dropDatabase.Databases)
				{
					if (name.Value.Equals(Session.DatabaseName, StringComparison.OrdinalIgnoreCase))
						throw new SqlError(3702, $"Cannot drop database \"{name.Value}\" because it is currently in use.");
					if (!Session.Server.Exists(name.Value) && dropDatabase.IsIfExists) continue;
					Session.Server.DropDatabase(name.Value);
				}
				break;
			// ALTER DATABASE is accepted with no effect, unlike SQL Server, which applies the
			// options or file changes.
			case AlterDatabaseStatement: break;
			case CreateLoginStatement login:
			{
				// Only logins with a password are recorded. Other CREATE LOGIN forms, such as FROM
				// WINDOWS, succeed here without creating anything, where SQL Server would create
				// the login.
				if (login.Source is PasswordCreateLoginSource password)
				{
					string database = password.Options.OfType<IdentifierPrincipalOption>().FirstOrDefault(o => o.OptionKind == PrincipalOptionKind.DefaultDatabase)?.Identifier.Value;
					Session.Server.AddLogin(login.Name.Value, password.Password.Value, database);
				}
				break;
			}
			case BackupDatabaseStatement backup:
			{
				Database db = DatabaseNamed(NameOf(backup.DatabaseName));
				string path = OutputPath(SqlType.ToText(Evaluate(backup.Devices[0].PhysicalDevice, out _)));
				// An existing file is deleted first, so each backup replaces the last one. SQL
				// Server by default (NOINIT) appends a new backup set to the media. The file
				// written here is an SQLite copy of the database, which only this stub's RESTORE
				// reads.
				if (File.Exists(path)) File.Delete(path);
				db.Exec("VACUUM INTO " + Translator.Literal(path));
				Output.Message(3014, $"BACKUP DATABASE successfully processed for database '{db.Name}'.");
				break;
			}
			case RestoreStatement restore:
			{
				if (restore.Kind != RestoreStatementKind.Database) throw NotSupported(restore);
				string name = NameOf(restore.DatabaseName);
				string path = ResolvePath(SqlType.ToText(Evaluate(restore.Devices[0].PhysicalDevice, out _)));
				if (path == null || !IsSqliteFile(path))
					throw new SqlError(3241, $"The media family on device '{path}' is incorrectly formed. SQL Server cannot process this media family.");
				if (name.Equals(Session.DatabaseName, StringComparison.OrdinalIgnoreCase))
					throw new SqlError(3101, "Exclusive access could not be obtained because the database is in use.");
				if (Session.Server.Exists(name)) Session.Server.DropDatabase(name);
				File.Copy(path, Session.Server.FileOf(name));
				Session.Server.GetDatabase(name);
				Output.Message(3014, $"RESTORE DATABASE successfully processed for database '{name}'.");
				break;
			}
			case DbccStatement dbcc: Dbcc(dbcc); break;
			default:
				throw NotSupported(statement);
		}
	}

	/// <summary>A database named by an identifier, a literal or a variable.</summary>
	string NameOf(IdentifierOrValueExpression name) =>
		name.Identifier != null ? name.Identifier.Value : SqlType.ToText(Evaluate(name.ValueExpression, out _));

	static SqlError AlreadyExists(string name) => new SqlError(2714, $"There is already an object named '{name}' in the database.");

	Database DatabaseNamed(string name) => Session.Server.GetDatabase(name)
		?? throw new SqlError(911, $"Database '{name}' does not exist. Make sure that the name is entered correctly.");

	string ExistingTable(SchemaObjectName name) =>
		Db.Table(new Translator(this, Db).TableName(name))?.Name ?? throw new SqlError(4902, $"Cannot find the object \"{name.BaseIdentifier.Value}\" because it does not exist or you do not have permissions.");

	/// <summary>CREATE/ALTER PROCEDURE and FUNCTION: the text goes into the catalogue.</summary>
	void Define(string name, string type, TSqlStatement statement, bool alter, bool createOrAlter)
	{
		var entry = Db.Object(name);
		if (entry != null && !alter && !createOrAlter) throw AlreadyExists(name);
		if (entry == null && alter) throw new SqlError(208, $"Invalid object name '{name}'.");
		string text = TSql.TextOf(statement);
		if (entry != null) Db.RemoveObject(name);
		Db.AddObject(name, type, text);
		if (type == "FN") Functions.RegisterUserFunction(Db, name);
	}

	// ---------------------------------------------------------------- tables

	ColumnSpec Spec(ColumnDefinition definition, List<string> primaryKey)
	{
		// Computed columns are refused, although SQL Server supports them.
		if (definition.ComputedColumnExpression != null)
			throw new SqlError(40000, "Computed columns are not supported by this SQL Server stand-in.");
		SqlType type = TSql.TypeOf(definition.DataType);
		var spec = new ColumnSpec
		{
			Name = definition.ColumnIdentifier.Value, Type = type, Declared = type.Declared, Identity = definition.IdentityOptions != null,
			NotNull = definition.Constraints.OfType<NullableConstraintDefinition>().Any(c => !c.Nullable),
			CaseSensitive = definition.Collation?.Value.Contains("_CS_", StringComparison.OrdinalIgnoreCase) == true
		};
		foreach (UniqueConstraintDefinition unique in definition.Constraints.OfType<UniqueConstraintDefinition>())
			if (unique.IsPrimaryKey) primaryKey.Add(spec.Name); else spec.Unique = true;
		if (definition.DefaultConstraint != null) spec.Default = "(" + new Translator(this, Db).Expr(definition.DefaultConstraint.Expression) + ")";
		return spec;
	}

	static string CreateSql(string table, List<ColumnSpec> specs, List<string> primaryKey, List<List<string>> uniques)
	{
		var items = new List<string>();
		bool identityKey = primaryKey.Count == 1 && specs.Any(s => s.Identity && s.Name.Equals(primaryKey[0], StringComparison.OrdinalIgnoreCase));
		foreach (ColumnSpec spec in specs)
		{
			spec.PrimaryKey = !identityKey && primaryKey.Count == 1 && !specs.Any(s => s.Identity) && spec.Name.Equals(primaryKey[0], StringComparison.OrdinalIgnoreCase);
			items.Add(spec.Sql());
		}
		if (primaryKey.Count > 0 && !identityKey && !specs.Any(s => s.PrimaryKey))
			items.Add((specs.Any(s => s.Identity) ? "UNIQUE (" : "PRIMARY KEY (") + string.Join(", ", primaryKey.Select(Translator.Q)) + ")");
		foreach (List<string> unique in uniques) items.Add("UNIQUE (" + string.Join(", ", unique.Select(Translator.Q)) + ")");
		return "CREATE TABLE " + Translator.Q(table) + " (" + string.Join(", ", items) + ")";
	}

	void CreateTable(CreateTableStatement create)
	{
		string name = new Translator(this, Db).TableName(create.SchemaObjectName);
		// Temporary tables (# names) are refused, although SQL Server creates them in tempdb.
		if (name.StartsWith("#")) throw new SqlError(40000, "Temporary tables are not supported by this SQL Server stand-in.");
		if (Db.Object(name) != null || Db.Table(name) != null) throw AlreadyExists(name);
		var primaryKey = new List<string>();
		var specs = create.Definition.ColumnDefinitions.Select(d => Spec(d, primaryKey)).ToList();
		var uniques = new List<List<string>>();
		foreach (ConstraintDefinition constraint in create.Definition.TableConstraints)
			if (constraint is UniqueConstraintDefinition unique)
			{
				var columns = unique.Columns.Select(c => c.Column.MultiPartIdentifier.Identifiers.Last().Value).ToList();
				if (unique.IsPrimaryKey) primaryKey.AddRange(columns); else uniques.Add(columns);
			}
			else if (constraint is DefaultConstraintDefinition def && def.Column != null)
			{
				ColumnSpec spec = specs.FirstOrDefault(s => s.Name.Equals(def.Column.Value, StringComparison.OrdinalIgnoreCase));
				if (spec != null) spec.Default = "(" + new Translator(this, Db).Expr(def.Expression) + ")";
			}
		Db.Exec(CreateSql(name, specs, primaryKey, uniques));
		ColumnDefinition identity = create.Definition.ColumnDefinitions.FirstOrDefault(d => d.IdentityOptions?.IdentitySeed != null);
		if (identity != null)
		{
			long seed = Convert.ToInt64(Evaluate(identity.IdentityOptions.IdentitySeed, out _), CultureInfo.InvariantCulture);
			if (seed != 1) Db.Exec($"INSERT INTO sqlite_sequence (name, seq) VALUES ({Translator.Literal(name)}, {seed - 1})");
		}
		Db.AddObject(name, "U", null);
	}

	/// <summary>
	/// Rebuilds a table with changed columns (SQLite cannot alter a column or its default in
	/// place): new table, rows copied, old table dropped, indexes and identity seed kept.
	/// Columns in nullColumns are new ones that existing rows get as NULL.
	/// </summary>
	void Rebuild(string table, Action<List<ColumnSpec>> change, HashSet<string> nullColumns)
	{
		TableInfo info = Db.Table(table);
		var specs = info.Columns.Select(c => new ColumnSpec
		{
			Name = c.Name, Type = c.Type, Declared = c.Type?.Declared ?? "", NotNull = c.NotNull && !c.Identity, Default = c.Default, Identity = c.Identity
		}).ToList();
		var primaryKey = info.Columns.Where(c => c.PrimaryKey).Select(c => c.Name).ToList();
		var old = specs.Select(s => s.Name).ToList();
		var uniques = new List<List<string>>();
		foreach (object[] row in Sqlite.Run(Db, "SELECT name FROM pragma_index_list(@t) WHERE origin = 'u'", p => table).Rows)
			uniques.Add(Sqlite.Run(Db, "SELECT name FROM pragma_index_info(@i)", p => row[0]).Rows.Select(r => (string)r[0]).ToList());
		var indexes = Sqlite.Run(Db, "SELECT sql FROM sqlite_master WHERE type = 'index' AND tbl_name = @t AND sql IS NOT NULL", p => table).Rows.Select(r => (string)r[0]).ToList();
		var sequence = Sqlite.Run(Db, "SELECT seq FROM sqlite_sequence WHERE name = @t", p => table).Rows.Select(r => r[0]).FirstOrDefault();
		change(specs);
		var kept = specs.Where(s => old.Contains(s.Name, StringComparer.OrdinalIgnoreCase)).Select(s => Translator.Q(s.Name)).ToList();
		var nulls = specs.Where(s => nullColumns != null && nullColumns.Contains(s.Name)).Select(s => Translator.Q(s.Name)).ToList();
		string temporary = "__rebuild_" + table;
		var sql = new StringBuilder("SAVEPOINT rebuild; ");
		sql.Append(CreateSql(temporary, specs, primaryKey.Where(k => specs.Any(s => s.Name.Equals(k, StringComparison.OrdinalIgnoreCase))).ToList(), uniques)).Append("; ");
		sql.Append($"INSERT INTO {Translator.Q(temporary)} ({string.Join(", ", kept.Concat(nulls))}) SELECT {string.Join(", ", kept.Concat(nulls.Select(n => "NULL")))} FROM {Translator.Q(table)}; ");
		sql.Append($"DROP TABLE {Translator.Q(table)}; ALTER TABLE {Translator.Q(temporary)} RENAME TO {Translator.Q(table)}; ");
		foreach (string index in indexes) sql.Append(index).Append("; ");
		if (sequence != null) sql.Append($"UPDATE sqlite_sequence SET seq = {sequence} WHERE name = {Translator.Literal(table)}; ");
		sql.Append("RELEASE rebuild");
		try { Db.Exec(sql.ToString()); }
		catch (SqlError error)
		{
			Db.Exec("ROLLBACK TO rebuild; RELEASE rebuild");
			if (error.Message.Contains("NOT NULL"))
				throw new SqlError(4901, "ALTER TABLE only allows columns to be added that can contain nulls, or have a DEFAULT definition specified, or the column being added is an identity or timestamp column, or alternatively if none of the previous conditions are satisfied the table must be empty to allow addition of this column.");
			throw;
		}
		Db.Changed();
	}

	void AlterTableAdd(AlterTableAddTableElementStatement add)
	{
		string table = ExistingTable(add.SchemaObjectName);
		TableDefinition definition = add.Definition;
		foreach (ColumnDefinition column in definition.ColumnDefinitions)
		{
			if (Db.Table(table).Find(column.ColumnIdentifier.Value) != null)
				throw new SqlError(2705, $"Column names in each table must be unique. Column name '{column.ColumnIdentifier.Value}' in table '{table}' is specified more than once.");
			var primaryKey = new List<string>();
			ColumnSpec spec = Spec(column, primaryKey);
			if (spec.Default == null && !spec.NotNull && !spec.Identity && !spec.Unique && primaryKey.Count == 0)
			{
				Db.Exec("ALTER TABLE " + Translator.Q(table) + " ADD COLUMN " + spec.Sql());
				Db.Changed();
			}
			else
			{
				bool existingGetNull = !spec.NotNull && column.DefaultConstraint?.WithValues != true;
				Rebuild(table, specs => specs.Add(spec), existingGetNull ? new HashSet<string>(StringComparer.OrdinalIgnoreCase) { spec.Name } : null);
			}
		}
		foreach (ConstraintDefinition constraint in definition.TableConstraints)
			switch (constraint)
			{
				case DefaultConstraintDefinition def:
				{
					string value = "(" + new Translator(this, Db).Expr(def.Expression) + ")";
					Rebuild(table, specs =>
					{
						ColumnSpec spec = specs.FirstOrDefault(s => s.Name.Equals(def.Column.Value, StringComparison.OrdinalIgnoreCase))
							?? throw new SqlError(1752, $"Column '{def.Column.Value}' in table '{table}' is invalid for creating a default constraint.");
						spec.Default = value;
					}, null);
					break;
				}
				case UniqueConstraintDefinition unique:
				{
					string name = table + "$" + (unique.ConstraintIdentifier?.Value ?? Guid.NewGuid().ToString("N"));
					Db.Exec("CREATE UNIQUE INDEX IF NOT EXISTS " + Translator.Q(name) + " ON " + Translator.Q(table)
						+ " (" + string.Join(", ", unique.Columns.Select(c => Translator.Q(c.Column.MultiPartIdentifier.Identifiers.Last().Value))) + ")");
					Db.Changed();
					break;
				}
			}
	}

	void AlterTableDrop(AlterTableDropTableElementStatement drop)
	{
		string table = ExistingTable(drop.SchemaObjectName);
		foreach (AlterTableDropTableElement element in drop.AlterTableDropTableElements)
		{
			// Dropping a constraint is skipped silently, unlike SQL Server, which removes it. An
			// element of unspecified type that names no column is also taken as a constraint and
			// skipped.
			if (element.TableElementType == TableElementType.Constraint || element.TableElementType == TableElementType.NotSpecified && Db.Table(table).Find(element.Name.Value) == null)
				continue;
			ColumnInfo column = Db.Table(table).Find(element.Name.Value);
			if (column == null)
			{
				if (element.IsIfExists) continue;
				throw new SqlError(4924, $"ALTER TABLE DROP COLUMN failed because column '{element.Name.Value}' does not exist in table '{table}'.");
			}
			try { Db.Exec("ALTER TABLE " + Translator.Q(table) + " DROP COLUMN " + Translator.Q(column.Name)); Db.Changed(); }
			catch (SqlError) { Rebuild(table, specs => specs.RemoveAll(s => s.Name.Equals(column.Name, StringComparison.OrdinalIgnoreCase)), null); }
		}
	}

	void Dbcc(DbccStatement dbcc)
	{
		if (dbcc.Command == DbccCommand.CheckIdent)
		{
			string table = Db.Table(TSql.BaseName(SqlType.ToText(dbcc.Literals[0].Value is IdentifierLiteral id ? id.Value : Evaluate(dbcc.Literals[0].Value, out _))))?.Name
				?? throw new SqlError(2501, "Cannot find a table or object with that name. Check the system catalog.");
			if (Db.Table(table).Identity == null) throw new SqlError(7997, $"'{table}' does not contain an identity column.");
			object current = Sqlite.Run(Db, "SELECT seq FROM sqlite_sequence WHERE name = @t", p => table).Rows.Select(r => r[0]).FirstOrDefault();
			Output.Message(7998, $"Checking identity information: current identity value '{current ?? "NULL"}'.");
			string option = dbcc.Literals.Count > 1 && dbcc.Literals[1].Value is IdentifierLiteral o ? o.Value : "RESEED";
			if (option.Equals("RESEED", StringComparison.OrdinalIgnoreCase))
			{
				object value = dbcc.Literals.Count > 2 ? Evaluate(dbcc.Literals[2].Value, out _)
					: Sqlite.Run(Db, $"SELECT max({Translator.Q(Db.Table(table).Identity.Name)}) FROM {Translator.Q(table)}", null).Rows[0][0] ?? 0L;
				Sqlite.Run(Db, "DELETE FROM sqlite_sequence WHERE name = @t", p => table);
				Sqlite.Run(Db, "INSERT INTO sqlite_sequence (name, seq) VALUES (@t, @v)", p => p == "@t" ? table : value);
			}
		}
		Output.Message(2528, "DBCC execution completed. If DBCC printed error messages, contact your system administrator.");
	}

	// ---------------------------------------------------------------- databases

	static bool IsSqliteFile(string path)
	{
		using var stream = File.OpenRead(path);
		var header = new byte[16];
		return stream.Read(header, 0, 16) == 16 && Encoding.ASCII.GetString(header) == "SQLite format 3\0";
	}

	/// <summary>A Windows-style path the client names, found on this machine: backslashes and case forgiven.</summary>
	static string ResolvePath(string path)
	{
		if (File.Exists(path)) return path;
		string unix = path.Replace('\\', '/');
		if (File.Exists(unix)) return unix;
		string current = unix.StartsWith("/") ? "/" : Directory.GetCurrentDirectory();
		foreach (string part in unix.Split('/', StringSplitOptions.RemoveEmptyEntries))
		{
			if (!Directory.Exists(current)) return null;
			string match = Directory.EnumerateFileSystemEntries(current).FirstOrDefault(e => Path.GetFileName(e).Equals(part, StringComparison.OrdinalIgnoreCase));
			if (match == null) return null;
			current = match;
		}
		return File.Exists(current) ? current : null;
	}

	static string OutputPath(string path)
	{
		string directory = Path.GetDirectoryName(path);
		if (string.IsNullOrEmpty(directory) || Directory.Exists(directory)) return path;
		return path.Replace('\\', '/');
	}

	/// <summary>
	/// CREATE DATABASE, and ... FOR ATTACH of a file: an SQLite file is copied in; a file of T-SQL
	/// text (the base database as LE ships it) is run into the new database, batch by batch at GO.
	/// </summary>
	void CreateDatabase(CreateDatabaseStatement create)
	{
		string name = create.DatabaseName.Value;
		Server server = Session.Server;
		if (server.Exists(name)) throw new SqlError(1801, $"Database '{name}' already exists. Choose a different database name.");
		if (create.AttachMode == AttachMode.None)
		{
			server.CreateDatabase(name);
			return;
		}
		string given = create.FileGroups.SelectMany(g => g.FileDeclarations).SelectMany(f => f.Options).OfType<FileNameFileDeclarationOption>()
			.Select(o => o.OSFileName.Value).FirstOrDefault() ?? throw NotSupported(create);
		string path = ResolvePath(given)
			?? throw new SqlError(5120, $"Unable to open the physical file \"{given}\". Operating system error 2: \"2(The system cannot find the file specified.)\".");
		if (IsSqliteFile(path))
		{
			File.Copy(path, server.FileOf(name));
			server.GetDatabase(name);
			return;
		}
		string script = File.ReadAllText(path);
		server.CreateDatabase(name);
		var session = new Session { Server = server, DatabaseName = name, LoginName = Session.LoginName, Spid = Session.Spid };
		var interpreter = new Interpreter(session, new NoOutput());
		int start = 0, firstLine = 1;
		try
		{
			foreach (Match go in Regex.Matches(script + "\nGO", @"^[ \t]*GO[ \t]*;?[ \t]*\r?$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
			{
				string batch = script.Substring(start, Math.Min(go.Index, script.Length) - start);
				if (batch.Trim().Length > 0) interpreter.RunBatch(batch);
				firstLine += batch.Count(c => c == '\n');
				start = Math.Min(go.Index + go.Length, script.Length);
			}
		}
		catch (SqlError error)
		{
			server.DropDatabase(name);
			throw new SqlError(error.Number, $"Attaching '{given}' failed at its line {firstLine + Math.Max(1, error.Line) - 1}: {error.Message}");
		}
	}

	// ---------------------------------------------------------------- system procedures

	bool SystemProcedure(string name, List<Argument> arguments, out int status)
	{
		status = 0;
		string Text(int i) => i < arguments.Count ? SqlType.ToText(arguments[i].Value) : null;
		switch (name.ToLowerInvariant())
		{
			case "sp_executesql":
			{
				string text = Text(0) ?? throw new SqlError(201, "Procedure or function 'sp_executesql' expects parameter '@statement', which was not supplied.");
				var frame = new Frame { Depth = Frame.Depth + 1 };
				var declared = new List<(Variable variable, bool output)>();
				string parameters = Text(1);
				if (!string.IsNullOrWhiteSpace(parameters))
				{
					var script = TSql.Parse("DECLARE " + Regex.Replace(parameters, @"\s+(output|out)\b", "", RegexOptions.IgnoreCase));
					var outputs = new HashSet<string>(Regex.Matches(parameters, @"(@\w+)[^,]*?\s(?:output|out)\b", RegexOptions.IgnoreCase).Select(m => m.Groups[1].Value), StringComparer.OrdinalIgnoreCase);
					foreach (DeclareVariableElement element in ((DeclareVariableStatement)script.Batches[0].Statements[0]).Declarations)
					{
						var variable = new Variable { Name = element.VariableName.Value, Type = TSql.TypeOf(element.DataType) };
						frame.Variables[variable.Name] = variable;
						declared.Add((variable, outputs.Contains(variable.Name)));
					}
				}
				int position = 0;
				foreach (Argument argument in arguments.Skip(2))
				{
					int index = argument.Name == null ? position++ : declared.FindIndex(d => d.variable.Name.Equals(ParameterName(argument.Name), StringComparison.OrdinalIgnoreCase));
					if (index < 0 || index >= declared.Count) continue;
					declared[index].variable.Value = argument.Supplied ? declared[index].variable.Type.Convert(argument.Value) : null;
				}
				RunBatch(text, frame);
				foreach (Argument argument in arguments.Skip(2).Where(a => a.Output && a.Name != null))
					if (frame.Variables.TryGetValue(ParameterName(argument.Name), out Variable variable)) argument.OutputValue = variable.Value;
				return true;
			}
			case "sp_rename":
			{
				List<string> parts = TSql.Parts(Text(0) ?? "");
				string newName = Text(1), kind = (Text(2) ?? "OBJECT").ToUpperInvariant();
				if (kind == "COLUMN")
				{
					TableInfo table = parts.Count >= 2 ? Db.Table(parts[parts.Count - 2]) : null;
					ColumnInfo column = table?.Find(parts[parts.Count - 1]);
					if (column == null) throw new SqlError(15248, "Either the parameter @objname is ambiguous or the claimed @objtype (COLUMN) is wrong.");
					Db.Exec($"ALTER TABLE {Translator.Q(table.Name)} RENAME COLUMN {Translator.Q(column.Name)} TO {Translator.Q(newName)}");
					Db.Changed();
				}
				else
				{
					var entry = Db.Object(parts[parts.Count - 1]) ?? throw new SqlError(15225, $"No item by the name of '{Text(0)}' could be found in the current database '{Db.Name}', given that @itemtype was input as '(null)'.");
					if (entry.type == "U" || entry.type == "V") Db.Exec($"ALTER TABLE {Translator.Q(entry.name)} RENAME TO {Translator.Q(newName)}");
					Db.RenameObject(entry.name, newName);
				}
				Output.Message(15477, "Caution: Changing any part of an object name could break scripts and stored procedures.");
				return true;
			}
			case "sp_helpdb":
			{
				string only = Text(0);
				if (only != null && !Session.Server.Exists(only))
					throw new SqlError(15010, $"The database '{only}' does not exist. Supply a valid database name. To see available databases, use sys.databases.");
				var columns = new List<Column>
				{
					new Column("name", SqlType.Parse("nvarchar(128)")), new Column("db_size", SqlType.Parse("nvarchar(13)")),
					new Column("owner", SqlType.Parse("nvarchar(128)")), new Column("dbid", SqlType.Parse("smallint")),
					new Column("created", SqlType.Parse("nvarchar(11)")), new Column("status", SqlType.Parse("nvarchar(600)")),
					new Column("compatibility_level", SqlType.Parse("tinyint"))
				};
				var rows = new List<object[]>();
				int dbid = 1;
				foreach (string database in Session.Server.DatabaseNames())
				{
					string file = Session.Server.FileOf(database);
					if (only == null || database.Equals(only, StringComparison.OrdinalIgnoreCase))
						rows.Add(new object[]
						{
							database, (new FileInfo(file).Length / 1048576.0).ToString("0.00", CultureInfo.InvariantCulture).PadLeft(10) + " MB", "sa", (long)dbid,
							File.GetCreationTime(file).ToString("MMM dd yyyy", CultureInfo.InvariantCulture),
							"Status=ONLINE, Updateability=READ_WRITE, UserAccess=MULTI_USER, Recovery=SIMPLE, Version=661, Collation=SQL_Latin1_General_CP1_CI_AS, SQLSortOrder=52",
							100L
						});
					dbid++;
				}
				Send(columns, rows);
				Output.Done(TokenWriter.CmdSelect, rows.Count, !Session.NoCount, true);
				return true;
			}
			case "sp_addsrvrolemember":
			{
				Login login = Session.Server.FindLogin(Text(0) ?? "") ?? throw new SqlError(15007, $"'{Text(0)}' is not a valid login or you do not have permission.");
				string role = Text(1) ?? "";
				// Any role name is accepted and stored. SQL Server rejects a name that is not a
				// server role.
				if (!login.Roles.Split(',').Contains(role, StringComparer.OrdinalIgnoreCase))
					login.Roles = login.Roles.Length == 0 ? role : login.Roles + "," + role;
				Session.Server.SaveLogins();
				return true;
			}
			default:
				return false;
		}
	}
}
