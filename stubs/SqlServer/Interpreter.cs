// Stand-in for Microsoft SQL Server: runs T-SQL batches and stored procedures. Control flow and
// variables (DECLARE, SET, SELECT @x =, IF, WHILE, RETURN, EXEC with OUTPUT, PRINT) run here;
// queries and data changes run in SQLite through the Translator.
using System.Globalization;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn;

/// <summary>What a client connection keeps between requests.</summary>
sealed class Session
{
	public Server Server;
	public string LoginName = "sa", LoginDatabase = "master", DatabaseName = "master";
	public bool NoCount;
	public object Identity;
	public int Spid, TranCount;

	public Database Database => Server.GetDatabase(DatabaseName)
		?? throw new SqlError(911, $"Database '{DatabaseName}' does not exist. Make sure that the name is entered correctly.");
}

sealed class Variable
{
	public string Name;
	public SqlType Type;
	public object Value;
}

/// <summary>The variables of one batch or procedure call, and its SCOPE_IDENTITY().</summary>
sealed class Frame
{
	public readonly Dictionary<string, Variable> Variables = new Dictionary<string, Variable>(StringComparer.OrdinalIgnoreCase);
	public object ScopeIdentity;
	public object ReturnValue;
	public string Procedure = "";
	public int Depth;
}

/// <summary>Where results and messages go: the TDS reply, or nowhere.</summary>
interface IOutput
{
	void Result(List<Column> columns, List<object[]> rows);
	void Done(ushort command, long count, bool counted, bool inProcedure);
	void Message(int number, string text);
	void DatabaseChanged(string newName, string oldName);
}

sealed class NoOutput : IOutput
{
	public void Result(List<Column> columns, List<object[]> rows) { }
	public void Done(ushort command, long count, bool counted, bool inProcedure) { }
	public void Message(int number, string text) { }
	public void DatabaseChanged(string newName, string oldName) { }
}

/// <summary>An argument of a procedure call: by position or name, maybe OUTPUT.</summary>
sealed class Argument
{
	public string Name;
	public object Value;
	public bool Supplied = true, Output;
	public object OutputValue;
}

enum Flow { Normal, Break, Continue, Return }

sealed partial class Interpreter
{
	[ThreadStatic] public static Interpreter Current;
	public readonly Session Session;
	public readonly IOutput Output;
	public Frame Frame = new Frame();
	public int RowCount, Error;
	/// <summary>True while serving an RPC: statements then end with DONEINPROC.</summary>
	public bool InRpc;

	public Interpreter(Session session, IOutput output) { Session = session; Output = output; }

	public Database Db => Session.Database;

	public Variable Variable(string name)
	{
		if (Frame.Variables.TryGetValue(name, out Variable variable)) return variable;
		throw new SqlError(137, $"Must declare the scalar variable \"{name}\".");
	}

	/// <summary>Runs a T-SQL batch in a fresh frame (or the given one, for sp_executesql).</summary>
	public void RunBatch(string text, Frame frame = null)
	{
		TSqlScript script = TSql.Parse(text);
		Frame saved = Frame;
		// One frame serves every GO-separated batch of the script, and a RETURN in one batch skips
		// the rest. In SQL Server each batch starts with no variables and RETURN leaves only its
		// own batch, so a variable declared before a GO stays visible here, where SQL Server
		// reports it as undeclared.
		Frame = frame ?? new Frame();
		Interpreter outer = Current;
		Current = this;
		try
		{
			foreach (TSqlBatch batch in script.Batches)
				foreach (TSqlStatement statement in batch.Statements)
					if (Execute(statement) == Flow.Return) return;
		}
		finally
		{
			Frame = saved;
			Current = outer;
		}
	}

	Flow Run(StatementList list)
	{
		if (list == null) return Flow.Normal;
		foreach (TSqlStatement statement in list.Statements)
		{
			Flow flow = Execute(statement);
			if (flow != Flow.Normal) return flow;
		}
		return Flow.Normal;
	}

	Flow Execute(TSqlStatement statement)
	{
		try
		{
			return ExecuteStatement(statement);
		}
		catch (SqlError error)
		{
			if (error.Line == 0) { error.Line = statement.StartLine; error.Procedure = Frame.Procedure; }
			// Error is assigned here only when a statement fails and keeps its value after later
			// statements succeed. SQL Server resets @@ERROR to 0 after each statement that
			// succeeds.
			Error = error.Number;
			throw;
		}
	}

	Flow ExecuteStatement(TSqlStatement statement)
	{
		switch (statement)
		{
			case BeginEndBlockStatement block: return Run(block.StatementList);
			case IfStatement ifStatement:
				return Condition(ifStatement.Predicate) ? Execute(ifStatement.ThenStatement)
					: ifStatement.ElseStatement != null ? Execute(ifStatement.ElseStatement) : Flow.Normal;
			case WhileStatement loop:
				while (Condition(loop.Predicate))
				{
					Flow flow = Execute(loop.Statement);
					if (flow == Flow.Break) break;
					if (flow == Flow.Return) return flow;
				}
				return Flow.Normal;
			case BreakStatement: return Flow.Break;
			case ContinueStatement: return Flow.Continue;
			case ReturnStatement ret:
				if (ret.Expression != null) Frame.ReturnValue = Evaluate(ret.Expression, out _);
				return Flow.Return;
			case DeclareVariableStatement declare:
				foreach (DeclareVariableElement element in declare.Declarations)
				{
					string name = element.VariableName.Value;
					if (Frame.Variables.ContainsKey(name))
						throw new SqlError(134, $"The variable name '{name}' has already been declared. Variable names must be unique within a query batch or stored procedure.");
					var variable = new Variable { Name = name, Type = TSql.TypeOf(element.DataType) };
					Frame.Variables[name] = variable;
					if (element.Value != null) variable.Value = variable.Type.Convert(Evaluate(element.Value, out _));
				}
				RowCount = 0;
				return Flow.Normal;
			case SetVariableStatement set:
			{
				if (set.Expression == null) throw new SqlError(40000, "This form of SET is not supported by this SQL Server stand-in.");
				Variable variable = Variable(set.Variable.Name);
				object value = Evaluate(set.Expression, out _);
				if (set.AssignmentKind != AssignmentKind.Equals) value = Combine(set.AssignmentKind, variable.Value, value);
				variable.Value = variable.Type.Convert(value);
				RowCount = 1;
				return Flow.Normal;
			}
			case PredicateSetStatement predicate:
				// Only the NOCOUNT flag is acted on. Other options in the same statement, such as
				// ANSI_NULLS or QUOTED_IDENTIFIER, are accepted with no effect, while SQL Server
				// changes query behaviour for them.
				if (predicate.Options.HasFlag(SetOptions.NoCount)) Session.NoCount = predicate.IsOn;
				return Flow.Normal;
			// These SET statements are accepted and ignored. In SQL Server, SET ROWCOUNT n caps
			// the rows a statement returns or changes, and SET IDENTITY_INSERT ON permits explicit
			// values in an identity column. Here neither has any effect.
			case SetIdentityInsertStatement: case SetTextSizeStatement: case SetCommandStatement: case SetOnOffStatement:
			case SetTransactionIsolationLevelStatement: case SetRowCountStatement: case SetErrorLevelStatement:
				return Flow.Normal;
			case SelectStatement select: Select(select); return Flow.Normal;
			case InsertStatement insert:
			{
				TableInfo target = null;
				string sql = Translate(t => t.Insert(insert.InsertSpecification, out target), out Translator tr);
				RawResult result = Run(sql, tr);
				if (result.Changes > 0 && target?.Identity != null)
				{
					object id = SQLitePCL.raw.sqlite3_last_insert_rowid(Db.Handle);
					Frame.ScopeIdentity = id;
					Session.Identity = id;
				}
				Changed(TokenWriter.CmdInsert, result.Changes);
				return Flow.Normal;
			}
			case UpdateStatement update:
			{
				string sql = Translate(t => t.Update(update.UpdateSpecification, out _), out Translator tr);
				Changed(TokenWriter.CmdUpdate, Run(sql, tr).Changes);
				return Flow.Normal;
			}
			case DeleteStatement delete:
			{
				string sql = Translate(t => t.Delete(delete.DeleteSpecification, out _), out Translator tr);
				Changed(TokenWriter.CmdDelete, Run(sql, tr).Changes);
				return Flow.Normal;
			}
			case PrintStatement print:
				Output.Message(0, SqlType.ToText(Evaluate(print.Expression, out _)) ?? "");
				return Flow.Normal;
			case ExecuteStatement execute: Exec(execute.ExecuteSpecification); return Flow.Normal;
			case RaiseErrorStatement raise:
			{
				string message = SqlType.ToText(Evaluate(raise.FirstParameter, out _)) ?? "";
				var args = raise.OptionalParameters.Select(p => Evaluate(p, out _)).ToArray();
				int argument = 0;
				// Each matched specifier is replaced by the argument's plain text, with its flags
				// and width dropped. SQL Server's RAISERROR applies them, so %5d pads the value to
				// five characters there but not here.
				message = System.Text.RegularExpressions.Regex.Replace(message, "%[-+ #0]*\\d*[dislxXuo]", m => SqlType.ToText(argument < args.Length ? args[argument++] : null) ?? "(null)");
				long severity = Convert.ToInt64(Evaluate(raise.SecondParameter, out _), CultureInfo.InvariantCulture);
				if (severity <= 10) { Output.Message(50000, message); return Flow.Normal; }
				// Severity is capped at 18. In SQL Server, severities 19 and above require WITH
				// LOG, and 20 and above end the connection, which never happens here.
				throw new SqlError(50000, message, (byte)Math.Min(severity, 18));
			}
			case BeginTransactionStatement:
				if (Session.TranCount++ == 0) Db.Exec("SAVEPOINT tsql_transaction");
				return Flow.Normal;
			case CommitTransactionStatement:
				if (Session.TranCount == 0) throw new SqlError(3902, "The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION.");
				if (--Session.TranCount == 0) Db.Exec("RELEASE tsql_transaction");
				return Flow.Normal;
			case RollbackTransactionStatement:
				if (Session.TranCount == 0) throw new SqlError(3903, "The ROLLBACK TRANSACTION request has no corresponding BEGIN TRANSACTION.");
				Session.TranCount = 0;
				Db.Exec("ROLLBACK TO tsql_transaction; RELEASE tsql_transaction");
				return Flow.Normal;
			default:
				Administer(statement);
				return Flow.Normal;
		}
	}

	void Changed(ushort command, int count)
	{
		RowCount = count;
		Output.Done(command, count, !Session.NoCount, InRpc || Frame.Depth > 0);
	}

	static object Combine(AssignmentKind kind, object current, object value) => kind switch
	{
		AssignmentKind.AddEquals => Functions.AddValues(SqlType.ToSqlite(current), SqlType.ToSqlite(value)),
		AssignmentKind.SubtractEquals => Functions.Subtract(SqlType.ToSqlite(current), SqlType.ToSqlite(value)),
		_ => throw new SqlError(40000, "This compound assignment is not supported by this SQL Server stand-in.")
	};

	string Translate(Func<Translator, string> build, out Translator translator)
	{
		translator = new Translator(this, Db);
		return build(translator);
	}

	/// <summary>Runs translated SQL, binding @variables from the current frame.</summary>
	RawResult Run(string sql, Translator translator)
	{
		Database db = Db;
		if (translator.NeedsServerTables) db.FillServerTables();
		return Sqlite.Run(db, sql, name => Variable(name).Value);
	}

	// ---------------------------------------------------------------- SELECT

	void Select(SelectStatement select)
	{
		if (select.Into != null) throw new SqlError(40000, "SELECT INTO is not supported by this SQL Server stand-in.");
		QueryExpression query = select.QueryExpression;
		var spec = query as QuerySpecification;
		if (spec != null && spec.SelectElements.Any(e => e is SelectSetVariable))
		{
			string assignSql = Translate(t => t.Query(query, assign: true), out Translator assignTranslator);
			RawResult assigned = Run(assignSql, assignTranslator);
			RowCount = assigned.Rows.Count;
			if (assigned.Rows.Count == 0) return;
			object[] last = assigned.Rows[assigned.Rows.Count - 1];
			for (int i = 0; i < spec.SelectElements.Count; i++)
			{
				var set = (SelectSetVariable)spec.SelectElements[i];
				Variable variable = Variable(set.Variable.Name);
				object value = last[i];
				if (set.AssignmentKind != AssignmentKind.Equals) value = Combine(set.AssignmentKind, variable.Value, value);
				variable.Value = variable.Type.Convert(value);
			}
			return;
		}
		string sql = Translate(t => t.Query(query), out Translator translator);
		RawResult result = Run(sql, translator);
		var columns = new List<Column>();
		for (int i = 0; i < result.Names.Length; i++)
		{
			string name = result.Names[i];
			SqlType type = SqlType.Parse(result.DeclTypes[i]);
			if (type == null) translator.ColumnTypes.TryGetValue(name, out type);
			type ??= TypeOfValues(result.Rows, i);
			columns.Add(new Column(name.StartsWith("__c") ? "" : name, type));
		}
		Send(columns, result.Rows);
		RowCount = result.Rows.Count;
		Output.Done(TokenWriter.CmdSelect, result.Rows.Count, !Session.NoCount, InRpc || Frame.Depth > 0);
	}

	/// <summary>Converts SQLite's values to the columns' types and sends them.</summary>
	public void Send(List<Column> columns, List<object[]> rows)
	{
		foreach (object[] row in rows)
			for (int i = 0; i < columns.Count; i++)
				row[i] = ToClient(columns[i].Type, row[i]);
		for (int i = 0; i < columns.Count; i++)
		{
			SqlType type = columns[i].Type;
			int longest = rows.Select(r => r[i] is string s ? s.Length : r[i] is byte[] b ? b.Length : 0).DefaultIfEmpty(0).Max();
			if ((type.IsString || type.IsBinary) && !type.IsLong && longest > type.Length)
				type = new SqlType(type.IsString ? TypeKind.NVarChar : TypeKind.VarBinary, longest > (type.IsString ? 4000 : 8000) ? -1 : longest);
			columns[i].Type = TokenWriter.WireType(type, null);
		}
		Output.Result(columns, rows);
	}

	static object ToClient(SqlType type, object value)
	{
		if (value == null) return null;
		if (type.IsString) return SqlType.ToText(value);
		return type.Convert(value);
	}

	static SqlType TypeOfValues(List<object[]> rows, int column)
	{
		SqlType type = null;
		foreach (object[] row in rows)
		{
			object value = row[column];
			if (value == null) continue;
			SqlType valueType = value is string ? SqlType.NVarCharMax : SqlType.OfValue(value);
			if (type == null || valueType.Kind == TypeKind.NVarChar || valueType.Rank > type.Rank && type.Kind != TypeKind.NVarChar) type = valueType;
		}
		return type ?? SqlType.Int;
	}

	// ---------------------------------------------------------------- expressions

	/// <summary>The value of an expression: literals and variables here, anything else through SQLite.</summary>
	public object Evaluate(ScalarExpression expression, out SqlType type)
	{
		switch (expression)
		{
			case NullLiteral: type = null; return null;
			case IntegerLiteral integer: type = SqlType.Int; return long.Parse(integer.Value, CultureInfo.InvariantCulture);
			case StringLiteral text: type = SqlType.NVarChar; return text.Value;
			case IdentifierLiteral identifier: type = SqlType.NVarChar; return identifier.Value;
			case VariableReference reference:
			{
				Variable variable = Variable(reference.Name);
				type = variable.Type;
				return variable.Value;
			}
			case ParenthesisExpression parenthesis: return Evaluate(parenthesis.Expression, out type);
			case FunctionCall call when call.CallTarget == null && call.Parameters.Count == 0 && call.FunctionName.Value.Equals("SCOPE_IDENTITY", StringComparison.OrdinalIgnoreCase):
				type = SqlType.Identity;
				return Frame.ScopeIdentity;
		}
		string sql = Translate(t => "SELECT " + t.Expr(expression), out Translator translator);
		type = translator.TypeOf(expression);
		object value = Run(sql, translator).Rows[0][0];
		return type != null && value != null && !type.IsString ? type.Convert(value) : value;
	}

	bool Condition(BooleanExpression condition)
	{
		string sql = Translate(t => "SELECT CASE WHEN " + t.Cond(condition) + " THEN 1 ELSE 0 END", out Translator translator);
		return (long)Run(sql, translator).Rows[0][0] == 1;
	}

	// ---------------------------------------------------------------- EXEC

	void Exec(ExecuteSpecification spec)
	{
		if (spec.ExecutableEntity is ExecutableStringList strings)
		{
			string text = string.Concat(strings.Strings.Select(s => SqlType.ToText(Evaluate(s, out _))));
			RunBatch(text);
			return;
		}
		var procedure = (ExecutableProcedureReference)spec.ExecutableEntity;
		string name = procedure.ProcedureReference.ProcedureVariable != null
			? SqlType.ToText(Variable(procedure.ProcedureReference.ProcedureVariable.Name).Value)
			: procedure.ProcedureReference.ProcedureReference.Name.BaseIdentifier.Value;
		var arguments = new List<Argument>();
		foreach (ExecuteParameter parameter in procedure.Parameters)
		{
			var argument = new Argument { Name = parameter.Variable?.Name, Output = parameter.IsOutput };
			if (parameter.ParameterValue is DefaultLiteral) argument.Supplied = false;
			else argument.Value = Evaluate(parameter.ParameterValue, out _);
			arguments.Add(argument);
		}
		int status = Call(name, arguments);
		for (int i = 0; i < arguments.Count; i++)
			if (arguments[i].Output && procedure.Parameters[i].ParameterValue is VariableReference target)
			{
				Variable variable = Variable(target.Name);
				variable.Value = variable.Type.Convert(arguments[i].OutputValue);
			}
		if (spec.Variable != null) Variable(spec.Variable.Name).Value = (long)status;
	}

	static string ParameterName(string name)
	{
		name = name.Trim();
		return name.StartsWith("@") ? name : "@" + name;
	}

	/// <summary>Calls a stored procedure (or a system procedure) and returns its return status.</summary>
	public int Call(string name, List<Argument> arguments)
	{
		name = TSql.BaseName(name);
		if (SystemProcedure(name, arguments, out int systemStatus)) return systemStatus;
		Routine routine = Db.Routine(name) ?? throw new SqlError(2812, $"Could not find stored procedure '{name}'.");
		if (routine.IsFunction) throw new SqlError(2809, $"The request for procedure '{routine.Name}' failed because '{routine.Name}' is a function object.");
		if (Frame.Depth >= 32) throw new SqlError(217, "Maximum stored procedure, function, trigger, or view nesting level exceeded (limit 32).");
		var frame = new Frame { Procedure = routine.Name, Depth = Frame.Depth + 1 };
		var bound = new Argument[routine.Parameters.Count];
		int position = 0;
		foreach (Argument argument in arguments)
		{
			int index;
			if (argument.Name == null)
			{
				if (position >= routine.Parameters.Count) throw new SqlError(8144, $"Procedure or function {routine.Name} has too many arguments specified.");
				index = position++;
			}
			else
			{
				string wanted = ParameterName(argument.Name);
				index = routine.Parameters.FindIndex(p => p.Name.Equals(wanted, StringComparison.OrdinalIgnoreCase));
				if (index < 0) throw new SqlError(8145, $"{wanted} is not a parameter for procedure {routine.Name}.");
			}
			if (argument.Output && !routine.Parameters[index].Output)
				throw new SqlError(8162, $"The formal parameter \"{routine.Parameters[index].Name}\" was not declared as an OUTPUT parameter, but the actual parameter passed in requested output.");
			bound[index] = argument;
		}
		for (int i = 0; i < routine.Parameters.Count; i++)
		{
			RoutineParameter parameter = routine.Parameters[i];
			object value;
			if (bound[i] != null && bound[i].Supplied) value = bound[i].Value;
			else if (parameter.Default != null) value = Evaluate(parameter.Default, out _);
			else throw new SqlError(201, $"Procedure or function '{routine.Name}' expects parameter '{parameter.Name}', which was not supplied.");
			frame.Variables[parameter.Name] = new Variable { Name = parameter.Name, Type = parameter.Type, Value = parameter.Type.Convert(value) };
		}
		Frame saved = Frame;
		bool noCount = Session.NoCount;
		Frame = frame;
		try { Run(routine.Body); }
		finally { Frame = saved; Session.NoCount = noCount; }
		for (int i = 0; i < bound.Length; i++)
			if (bound[i] != null && bound[i].Output) bound[i].OutputValue = frame.Variables[routine.Parameters[i].Name].Value;
		return frame.ReturnValue == null ? 0 : (int)(long)SqlType.Int.Convert(frame.ReturnValue);
	}

	/// <summary>Runs a scalar user function for SQLite, with the interpreter of the statement that calls it.</summary>
	public static object CallFunction(Database db, string name, object[] args)
	{
		Interpreter interpreter = Current ?? throw new SqlError(40000, "A user function was called outside a statement.");
		Routine routine = db.Routine(name) ?? throw new SqlError(4121, $"Cannot find the user-defined function \"dbo.{name}\".");
		if (interpreter.Frame.Depth >= 32) throw new SqlError(217, "Maximum stored procedure, function, trigger, or view nesting level exceeded (limit 32).");
		var frame = new Frame { Procedure = routine.Name, Depth = interpreter.Frame.Depth + 1 };
		for (int i = 0; i < routine.Parameters.Count; i++)
		{
			RoutineParameter parameter = routine.Parameters[i];
			// Arguments beyond those SQLite passes become null, and parameter defaults are not
			// used. SQL Server raises an error when a scalar function gets fewer arguments than it
			// declares.
			object value = i < args.Length ? args[i] : null;
			frame.Variables[parameter.Name] = new Variable { Name = parameter.Name, Type = parameter.Type, Value = parameter.Type.Convert(value) };
		}
		Frame saved = interpreter.Frame;
		interpreter.Frame = frame;
		try { interpreter.Run(routine.Body); }
		finally { interpreter.Frame = saved; }
		return routine.ReturnType.Convert(frame.ReturnValue);
	}
}
