// Stand-in for Microsoft SQL Server: turns the parsed T-SQL of SELECT, INSERT, UPDATE, DELETE and
// of expressions into SQLite SQL. Names lose their dbo. and [db].[dbo]. prefixes, TOP becomes LIMIT,
// variables become @parameters, and the built-in functions, + on text and dates, LIKE classes and
// case-insensitive text comparison go through the functions that Functions registers.
using System.Globalization;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn;

sealed class Translator
{
	readonly Interpreter interpreter;
	readonly Database db;
	/// <summary>Tables of the FROM clauses in scope, innermost last: (exposed name, table or null).</summary>
	readonly List<List<(string exposed, string table)>> scopes = new List<List<(string, string)>>();
	/// <summary>True when the statement reads the server-level views (logins, databases).</summary>
	public bool NeedsServerTables;
	/// <summary>The static type of each output column, by the name it gets in SQLite.</summary>
	public Dictionary<string, SqlType> ColumnTypes = new Dictionary<string, SqlType>(StringComparer.OrdinalIgnoreCase);

	public Translator(Interpreter interpreter, Database db) { this.interpreter = interpreter; this.db = db; }

	static SqlError Unsupported(TSqlFragment f) =>
		new SqlError(40000, $"{f.GetType().Name} is not supported by this SQL Server stand-in (line {f.StartLine}).");

	public static string Q(string name) => "[" + name + "]";
	public static string Literal(string s) => "'" + s.Replace("'", "''") + "'";

	// ---------------------------------------------------------------- tables

	/// <summary>A table name as SQLite knows it: dbo. and database prefixes dropped, catalogue views renamed.</summary>
	public string TableName(SchemaObjectName name)
	{
		string schema = name.SchemaIdentifier?.Value;
		string baseName = name.BaseIdentifier.Value;
		if (schema != null && schema.Equals("sys", StringComparison.OrdinalIgnoreCase))
		{
			if (baseName.Equals("server_principals", StringComparison.OrdinalIgnoreCase) || baseName.Equals("databases", StringComparison.OrdinalIgnoreCase))
				NeedsServerTables = true;
			return "sys." + baseName.ToLowerInvariant();
		}
		if (schema != null && schema.Equals("INFORMATION_SCHEMA", StringComparison.OrdinalIgnoreCase))
			return "INFORMATION_SCHEMA." + baseName.ToUpperInvariant();
		// Every schema but sys and INFORMATION_SCHEMA is dropped with the database part, so dbo.T
		// and sales.T are one table here, while SQL Server keeps them apart.
		return baseName;
	}

	string TableRef(TableReference reference, List<(string, string)> scope)
	{
		switch (reference)
		{
			case NamedTableReference named:
			{
				// Table hints such as NOLOCK are not read, so they have no effect here.
				string table = TableName(named.SchemaObject);
				string exposed = named.Alias?.Value ?? named.SchemaObject.BaseIdentifier.Value;
				scope.Add((exposed, table));
				return Q(table) + (named.Alias != null || table != exposed ? " AS " + Q(exposed) : "");
			}
			case QualifiedJoin join:
			{
				string left = TableRef(join.FirstTableReference, scope);
				string right = TableRef(join.SecondTableReference, scope);
				string kind = join.QualifiedJoinType switch
				{
					QualifiedJoinType.LeftOuter => "LEFT JOIN", QualifiedJoinType.RightOuter => "RIGHT JOIN",
					QualifiedJoinType.FullOuter => "FULL JOIN", _ => "JOIN"
				};
				return left + " " + kind + " " + right + " ON " + Cond(join.SearchCondition);
			}
			// Only CROSS JOIN is taken; CROSS APPLY and OUTER APPLY throw here, though SQL Server
			// runs them.
			case UnqualifiedJoin cross when cross.UnqualifiedJoinType == UnqualifiedJoinType.CrossJoin:
				return TableRef(cross.FirstTableReference, scope) + " CROSS JOIN " + TableRef(cross.SecondTableReference, scope);
			case QueryDerivedTable derived:
			{
				string inner = Query(derived.QueryExpression);
				scope.Add((derived.Alias.Value, null));
				return "(" + inner + ") AS " + Q(derived.Alias.Value);
			}
			case JoinParenthesisTableReference parenthesis:
				return "(" + TableRef(parenthesis.Join, scope) + ")";
			default:
				throw Unsupported(reference);
		}
	}

	string From(FromClause from, List<(string, string)> scope) =>
		from == null ? "" : " FROM " + string.Join(", ", from.TableReferences.Select(t => TableRef(t, scope)));

	// ---------------------------------------------------------------- queries

	/// <summary>A query; with assign, its SELECT @x = ... elements become plain columns.</summary>
	public string Query(QueryExpression query, bool assign = false)
	{
		string sql;
		switch (query)
		{
			case QuerySpecification spec: sql = Specification(spec, assign); break;
			case BinaryQueryExpression binary:
			{
				string op = binary.BinaryQueryExpressionType switch
				{
					BinaryQueryExpressionType.Union => binary.All ? "UNION ALL" : "UNION",
					BinaryQueryExpressionType.Except => "EXCEPT", _ => "INTERSECT"
				};
				sql = Member(binary.FirstQueryExpression, assign) + " " + op + " " + Member(binary.SecondQueryExpression, false);
				break;
			}
			case QueryParenthesisExpression parenthesis: sql = Query(parenthesis.QueryExpression, assign); break;
			default: throw Unsupported(query);
		}
		if (query is not QuerySpecification) sql += OrderAndLimit(query, null);
		return sql;
	}

	string Member(QueryExpression query, bool assign) =>
		query is QuerySpecification spec && spec.OrderByClause == null && spec.TopRowFilter == null ? Specification(spec, assign)
			: "SELECT * FROM (" + Query(query, assign) + ")";

	string Specification(QuerySpecification spec, bool assign)
	{
		var scope = new List<(string, string)>();
		scopes.Add(scope);
		try
		{
			string from = From(spec.FromClause, scope);
			var elements = new List<string>();
			int index = 0;
			foreach (SelectElement element in spec.SelectElements)
			{
				switch (element)
				{
					case SelectStarExpression star:
						elements.Add(star.Qualifier == null ? "*" : Q(star.Qualifier.Identifiers.Last().Value) + ".*");
						break;
					case SelectScalarExpression scalar:
					{
						string name = scalar.ColumnName?.Value ?? (scalar.Expression is ColumnReferenceExpression c && c.ColumnType == ColumnType.Regular
							? c.MultiPartIdentifier.Identifiers.Last().Value : "__c" + index);
						if (scopes.Count == 1) ColumnTypes[name] = TypeOf(scalar.Expression);
						elements.Add(Expr(scalar.Expression) + " AS " + Q(name));
						break;
					}
					case SelectSetVariable set when assign:
						elements.Add(Expr(set.Expression) + " AS " + Q("__a" + index));
						break;
					default:
						throw new SqlError(141, "A SELECT statement that assigns a value to a variable must not be combined with data-retrieval operations.");
				}
				index++;
			}
			string sql = "SELECT " + (spec.UniqueRowFilter == UniqueRowFilter.Distinct ? "DISTINCT " : "") + string.Join(", ", elements) + from;
			if (spec.WhereClause != null) sql += " WHERE " + Cond(spec.WhereClause.SearchCondition);
			// Only plain expressions group; ROLLUP, CUBE and GROUPING SETS throw here, though SQL
			// Server supports them.
			if (spec.GroupByClause != null)
				sql += " GROUP BY " + string.Join(", ", spec.GroupByClause.GroupingSpecifications.Select(g =>
					g is ExpressionGroupingSpecification e ? Expr(e.Expression) : throw Unsupported(g)));
			if (spec.HavingClause != null) sql += " HAVING " + Cond(spec.HavingClause.SearchCondition);
			return sql + OrderAndLimit(spec, spec.TopRowFilter);
		}
		finally { scopes.RemoveAt(scopes.Count - 1); }
	}

	string OrderAndLimit(QueryExpression query, TopRowFilter top)
	{
		string sql = "";
		if (query.OrderByClause != null)
			sql += " ORDER BY " + string.Join(", ", query.OrderByClause.OrderByElements.Select(o =>
				Expr(o.Expression) + (o.SortOrder == SortOrder.Descending ? " DESC" : "")));
		if (top != null)
		{
			// TOP PERCENT throws here and WITH TIES is not read, so tied rows past the limit are
			// cut, while SQL Server supports both.
			if (top.Percent) throw Unsupported(top);
			sql += " LIMIT " + Expr(top.Expression);
		}
		if (query.OffsetClause != null) sql += (top == null ? " LIMIT " + Expr(query.OffsetClause.FetchExpression) : "") + " OFFSET " + Expr(query.OffsetClause.OffsetExpression);
		return sql;
	}

	// ---------------------------------------------------------------- data changes

	public string Insert(InsertSpecification spec, out TableInfo table)
	{
		if (spec.Target is not NamedTableReference target) throw Unsupported(spec.Target);
		string name = TableName(target.SchemaObject);
		table = db.Table(name) ?? throw new SqlError(208, $"Invalid object name '{target.SchemaObject.BaseIdentifier.Value}'.");
		TableInfo info = table;
		List<ColumnInfo> columns = spec.Columns.Count > 0
			? spec.Columns.Select(c => info.Find(c.MultiPartIdentifier.Identifiers.Last().Value)
				?? throw new SqlError(207, $"Invalid column name '{c.MultiPartIdentifier.Identifiers.Last().Value}'.")).ToList()
			: table.Columns.Where(c => !c.Identity).ToList();
		string head = "INSERT INTO " + Q(table.Name);
		switch (spec.InsertSource)
		{
			case ValuesInsertSource values when values.IsDefaultValues:
				return head + " DEFAULT VALUES";
			case ValuesInsertSource values:
			{
				var rows = new List<string>();
				List<ColumnInfo> used = columns;
				foreach (RowValue row in values.RowValues)
				{
					if (row.ColumnValues.Count != columns.Count)
						throw new SqlError(row.ColumnValues.Count > columns.Count ? 110 : 109, row.ColumnValues.Count > columns.Count
							? "There are fewer columns in the INSERT statement than values specified in the VALUES clause. The number of values in the VALUES clause must match the number of columns specified in the INSERT statement."
							: "There are more columns in the INSERT statement than values specified in the VALUES clause. The number of values in the VALUES clause must match the number of columns specified in the INSERT statement.");
					var items = new List<string>();
					used = new List<ColumnInfo>();
					for (int i = 0; i < columns.Count; i++)
					{
						if (row.ColumnValues[i] is DefaultLiteral) continue;
						used.Add(columns[i]);
						items.Add(Coerce(columns[i].Type, row.ColumnValues[i]));
					}
					rows.Add("(" + string.Join(", ", items) + ")");
				}
				if (used.Count == 0) return head + " DEFAULT VALUES";
				return head + " (" + string.Join(", ", used.Select(c => Q(c.Name))) + ") VALUES " + string.Join(", ", rows);
			}
			case SelectInsertSource select:
				return head + " (" + string.Join(", ", columns.Select(c => Q(c.Name))) + ") " + Query(select.Select);
			default:
				throw Unsupported(spec.InsertSource);
		}
	}

	/// <summary>A value written to a column of the given type, converted the way SQL Server converts it.</summary>
	public string Coerce(SqlType target, ScalarExpression value)
	{
		string sql = Expr(value);
		if (target == null || value is NullLiteral || value is ColumnReferenceExpression) return sql;
		SqlType source = TypeOf(value);
		bool same = source != null && (target.IsInteger && source.IsInteger && target.Kind != TypeKind.Bit
			|| target.Kind == TypeKind.Bit && (source.Kind == TypeKind.Bit || value is IntegerLiteral i && (i.Value == "0" || i.Value == "1"))
			|| target.IsNumeric && !target.IsInteger && target.Kind != TypeKind.Bit && source.IsNumeric
			|| target.IsDate && source.IsDate
			|| target.IsBinary && source.IsBinary
			|| target.IsString && source.IsString && value is StringLiteral s && (target.IsLong || s.Value.Length <= target.Length));
		return same ? sql : "tsql_coerce(" + Literal(target.ToString()) + ", " + sql + ")";
	}

	public string Update(UpdateSpecification spec, out TableInfo table)
	{
		// An UPDATE's TOP clause is not read, so every matching row changes, while SQL Server
		// changes only that many.
		if (spec.Target is not NamedTableReference target) throw Unsupported(spec.Target);
		var scope = new List<(string, string)>();
		scopes.Add(scope);
		try
		{
			string targetName = target.SchemaObject.BaseIdentifier.Value, alias = null, from = "";
			bool viaRowid = false;
			if (spec.FromClause != null)
			{
				var references = spec.FromClause.TableReferences.ToList();
				var own = references.OfType<NamedTableReference>().FirstOrDefault(r =>
					(r.Alias?.Value ?? r.SchemaObject.BaseIdentifier.Value).Equals(targetName, StringComparison.OrdinalIgnoreCase));
				if (own != null)
				{
					references.Remove(own);
					alias = own.Alias?.Value;
					targetName = TableName(own.SchemaObject);
					scope.Add((alias ?? own.SchemaObject.BaseIdentifier.Value, targetName));
					if (references.Count > 0) from = " FROM " + string.Join(", ", references.Select(r => TableRef(r, scope)));
				}
				else
				{
					viaRowid = true;
					from = From(spec.FromClause, scope);
				}
			}
			else
			{
				targetName = TableName(target.SchemaObject);
				scope.Add((target.SchemaObject.BaseIdentifier.Value, targetName));
			}
			table = db.Table(targetName) ?? throw new SqlError(208, $"Invalid object name '{targetName}'.");
			TableInfo info = table;
			var sets = new List<string>();
			foreach (SetClause clause in spec.SetClauses)
			{
				if (clause is not AssignmentSetClause assignment || assignment.Column == null) throw Unsupported(clause);
				string columnName = assignment.Column.MultiPartIdentifier.Identifiers.Last().Value;
				ColumnInfo column = info.Find(columnName) ?? throw new SqlError(207, $"Invalid column name '{columnName}'.");
				string value = assignment.AssignmentKind == AssignmentKind.Equals ? Coerce(column.Type, assignment.NewValue)
					: Arithmetic(assignment.AssignmentKind switch
					{
						AssignmentKind.AddEquals => BinaryExpressionType.Add, AssignmentKind.SubtractEquals => BinaryExpressionType.Subtract,
						AssignmentKind.MultiplyEquals => BinaryExpressionType.Multiply, AssignmentKind.DivideEquals => BinaryExpressionType.Divide,
						_ => throw Unsupported(clause)
					}, assignment.Column, assignment.NewValue);
				sets.Add(Q(column.Name) + " = " + value);
			}
			string where = spec.WhereClause != null ? Cond(spec.WhereClause.SearchCondition) : null;
			string sql = "UPDATE " + Q(table.Name) + (alias != null ? " AS " + Q(alias) : "") + " SET " + string.Join(", ", sets);
			if (viaRowid)
				return sql + " WHERE rowid IN (SELECT " + Q(target.SchemaObject.BaseIdentifier.Value) + ".rowid" + from + (where != null ? " WHERE " + where : "") + ")";
			return sql + from + (where != null ? " WHERE " + where : "");
		}
		finally { scopes.RemoveAt(scopes.Count - 1); }
	}

	public string Delete(DeleteSpecification spec, out TableInfo table)
	{
		if (spec.Target is not NamedTableReference target) throw Unsupported(spec.Target);
		if (spec.TopRowFilter != null) throw Unsupported(spec.TopRowFilter);
		var scope = new List<(string, string)>();
		scopes.Add(scope);
		try
		{
			string where;
			if (spec.FromClause != null)
			{
				string from = From(spec.FromClause, scope);
				string exposed = target.SchemaObject.BaseIdentifier.Value;
				string real = scope.FirstOrDefault(s => s.Item1.Equals(exposed, StringComparison.OrdinalIgnoreCase)).Item2 ?? TableName(target.SchemaObject);
				table = db.Table(real) ?? throw new SqlError(208, $"Invalid object name '{exposed}'.");
				where = spec.WhereClause != null ? " WHERE " + Cond(spec.WhereClause.SearchCondition) : "";
				return "DELETE FROM " + Q(table.Name) + " WHERE rowid IN (SELECT " + Q(exposed) + ".rowid" + from + where + ")";
			}
			string name = TableName(target.SchemaObject);
			table = db.Table(name) ?? throw new SqlError(208, $"Invalid object name '{target.SchemaObject.BaseIdentifier.Value}'.");
			scope.Add((target.Alias?.Value ?? target.SchemaObject.BaseIdentifier.Value, name));
			where = spec.WhereClause != null ? " WHERE " + Cond(spec.WhereClause.SearchCondition) : "";
			return "DELETE FROM " + Q(table.Name) + where;
		}
		finally { scopes.RemoveAt(scopes.Count - 1); }
	}

	// ---------------------------------------------------------------- conditions

	public string Cond(BooleanExpression condition)
	{
		switch (condition)
		{
			case BooleanComparisonExpression compare:
			{
				string op = compare.ComparisonType switch
				{
					BooleanComparisonType.Equals => "=", BooleanComparisonType.NotEqualToBrackets => "<>",
					BooleanComparisonType.NotEqualToExclamation => "<>", BooleanComparisonType.GreaterThan => ">",
					BooleanComparisonType.LessThan => "<", BooleanComparisonType.GreaterThanOrEqualTo => ">=",
					BooleanComparisonType.LessThanOrEqualTo => "<=", BooleanComparisonType.NotLessThan => ">=",
					BooleanComparisonType.NotGreaterThan => "<=", _ => throw Unsupported(compare)
				};
				return Compare(compare.FirstExpression, op, compare.SecondExpression);
			}
			case BooleanBinaryExpression binary:
				return "(" + Cond(binary.FirstExpression) + (binary.BinaryExpressionType == BooleanBinaryExpressionType.And ? " AND " : " OR ") + Cond(binary.SecondExpression) + ")";
			case BooleanNotExpression not:
				return "NOT (" + Cond(not.Expression) + ")";
			case BooleanParenthesisExpression parenthesis:
				return "(" + Cond(parenthesis.Expression) + ")";
			case BooleanIsNullExpression isNull:
				return Expr(isNull.Expression) + (isNull.IsNot ? " IS NOT NULL" : " IS NULL");
			case LikePredicate like:
				return (like.NotDefined ? "NOT " : "") + "tsql_like(" + Expr(like.FirstExpression) + ", " + Expr(like.SecondExpression)
					+ (like.EscapeExpression != null ? ", " + Expr(like.EscapeExpression) : "") + ")";
			case InPredicate inPredicate:
			{
				string list = inPredicate.Subquery != null ? Query(inPredicate.Subquery.QueryExpression)
					: string.Join(", ", inPredicate.Values.Select(v => Expr(v)));
				SqlType type = TypeOf(inPredicate.Expression);
				string collate = inPredicate.Expression is not ColumnReferenceExpression && (type == null || type.IsString) ? " COLLATE NOCASE" : "";
				return Expr(inPredicate.Expression) + collate + (inPredicate.NotDefined ? " NOT IN (" : " IN (") + list + ")";
			}
			case ExistsPredicate exists:
				return "EXISTS (" + Query(exists.Subquery.QueryExpression) + ")";
			case BooleanTernaryExpression ternary:
				return Expr(ternary.FirstExpression) + (ternary.TernaryExpressionType == BooleanTernaryExpressionType.NotBetween ? " NOT BETWEEN " : " BETWEEN ")
					+ Expr(ternary.SecondExpression) + " AND " + Expr(ternary.ThirdExpression);
			default:
				throw Unsupported(condition);
		}
	}

	/// <summary>
	/// A comparison. Date text on one side and a date on the other is read as a date; text that
	/// no column collates is compared ignoring case, as SQL Server's default collation does.
	/// </summary>
	string Compare(ScalarExpression left, string op, ScalarExpression right)
	{
		SqlType lt = TypeOf(left), rt = TypeOf(right);
		string a = Expr(left), b = Expr(right);
		// Text compared with a date or a uniqueidentifier is read as one, as SQL Server converts it.
		static bool Converts(SqlType t) => t != null && (t.IsDate || t.Kind == TypeKind.UniqueIdentifier);
		if (Converts(lt) && rt != null && rt.IsString) b = "tsql_coerce(" + Literal(lt.IsDate ? "datetime" : "uniqueidentifier") + ", " + b + ")";
		else if (Converts(rt) && lt != null && lt.IsString) a = "tsql_coerce(" + Literal(rt.IsDate ? "datetime" : "uniqueidentifier") + ", " + a + ")";
		bool text = (lt == null || lt.IsString) && (rt == null || rt.IsString);
		// NOCASE folds only ASCII letters and counts trailing spaces, so 'É' differs from 'é' and
		// 'a' from 'a ', both pairs that SQL Server's default collation treats as equal.
		if (text && left is not ColumnReferenceExpression && right is not ColumnReferenceExpression) b += " COLLATE NOCASE";
		return a + " " + op + " " + b;
	}

	// ---------------------------------------------------------------- expressions

	public string Expr(ScalarExpression e)
	{
		switch (e)
		{
			case ColumnReferenceExpression column:
			{
				if (column.ColumnType == ColumnType.Wildcard)
					return column.MultiPartIdentifier == null ? "*" : Q(column.MultiPartIdentifier.Identifiers.Last().Value) + ".*";
				if (column.ColumnType != ColumnType.Regular) throw Unsupported(column);
				var parts = column.MultiPartIdentifier.Identifiers;
				return parts.Count == 1 ? Q(parts[0].Value) : Q(parts[parts.Count - 2].Value) + "." + Q(parts[parts.Count - 1].Value);
			}
			case IntegerLiteral integer: return integer.Value;
			case NumericLiteral numeric: return numeric.Value;
			case RealLiteral real: return real.Value;
			case MoneyLiteral money: return money.Value.TrimStart('$');
			case StringLiteral text: return Literal(text.Value);
			case NullLiteral: return "NULL";
			case BinaryLiteral binary: return "X'" + binary.Value.Substring(2) + (binary.Value.Length % 2 == 1 ? "0" : "") + "'";
			case VariableReference variable:
				interpreter.Variable(variable.Name);
				return variable.Name.ToLowerInvariant();
			case GlobalVariableExpression global:
				// @@DATEFIRST is always 7 and @@VERSION a fixed text here, while SQL Server
				// reports the session's SET DATEFIRST and its own build.
				return global.Name.ToUpperInvariant() switch
				{
					"@@IDENTITY" => "tsql_identity()", "@@ROWCOUNT" => "tsql_rowcount()", "@@ERROR" => "tsql_error()",
					"@@VERSION" => "'Microsoft SQL Server 2008 R2 (stand-in on SQLite)'", "@@SERVERNAME" => "'LE-STANDIN'",
					"@@LANGUAGE" => "'us_english'", "@@TRANCOUNT" => interpreter.Session.TranCount.ToString(), "@@DATEFIRST" => "7",
					"@@SPID" => interpreter.Session.Spid.ToString(),
					_ => throw new SqlError(137, $"Must declare the scalar variable \"{global.Name}\".")
				};
			case ParenthesisExpression parenthesis: return "(" + Expr(parenthesis.Expression) + ")";
			case UnaryExpression unary:
				return unary.UnaryExpressionType switch
				{
					UnaryExpressionType.Negative => "(-" + Expr(unary.Expression) + ")",
					UnaryExpressionType.BitwiseNot => "(~" + Expr(unary.Expression) + ")",
					_ => Expr(unary.Expression)
				};
			case BinaryExpression binary: return Arithmetic(binary.BinaryExpressionType, binary.FirstExpression, binary.SecondExpression);
			case FunctionCall call: return Function(call);
			case LeftFunctionCall left: return "tsql_left(" + Expr(left.Parameters[0]) + ", " + Expr(left.Parameters[1]) + ")";
			case RightFunctionCall right: return "tsql_right(" + Expr(right.Parameters[0]) + ", " + Expr(right.Parameters[1]) + ")";
			case CastCall cast: return "tsql_convert(" + Literal(TSql.TypeOf(cast.DataType).ToString()) + ", " + Expr(cast.Parameter) + ", NULL)";
			case ConvertCall convert:
				return "tsql_convert(" + Literal(TSql.TypeOf(convert.DataType).ToString()) + ", " + Expr(convert.Parameter) + ", "
					+ (convert.Style != null ? Expr(convert.Style) : "NULL") + ")";
			case SearchedCaseExpression searched:
				return "CASE" + string.Concat(searched.WhenClauses.Select(w => " WHEN " + Cond(w.WhenExpression) + " THEN " + Expr(w.ThenExpression)))
					+ (searched.ElseExpression != null ? " ELSE " + Expr(searched.ElseExpression) : "") + " END";
			case SimpleCaseExpression simple:
			{
				SqlType type = TypeOf(simple.InputExpression);
				string collate = type == null || type.IsString ? " COLLATE NOCASE" : "";
				return "CASE " + Expr(simple.InputExpression) + collate + string.Concat(simple.WhenClauses.Select(w => " WHEN " + Expr(w.WhenExpression) + " THEN " + Expr(w.ThenExpression)))
					+ (simple.ElseExpression != null ? " ELSE " + Expr(simple.ElseExpression) : "") + " END";
			}
			case CoalesceExpression coalesce: return "coalesce(" + string.Join(", ", coalesce.Expressions.Select(Expr)) + ")";
			case NullIfExpression nullIf: return "nullif(" + Expr(nullIf.FirstExpression) + ", " + Expr(nullIf.SecondExpression) + ")";
			case IIfCall iif: return "CASE WHEN " + Cond(iif.Predicate) + " THEN " + Expr(iif.ThenExpression) + " ELSE " + Expr(iif.ElseExpression) + " END";
			case ScalarSubquery subquery: return "(" + Query(subquery.QueryExpression) + ")";
			case ParameterlessCall parameterless:
				// Every parameterless call but CURRENT_TIMESTAMP gives the login name, so
				// CURRENT_USER and USER give the login here, where SQL Server gives the database
				// user, such as dbo.
				return parameterless.ParameterlessCallType == ParameterlessCallType.CurrentTimestamp ? "tsql_getdate()" : Literal(interpreter.Session.LoginName);
			default:
				throw Unsupported(e);
		}
	}

	string Arithmetic(BinaryExpressionType kind, ScalarExpression left, ScalarExpression right)
	{
		SqlType lt = TypeOf(left), rt = TypeOf(right);
		string a = Expr(left), b = Expr(right);
		bool numeric = lt != null && lt.IsNumeric && rt != null && rt.IsNumeric;
		switch (kind)
		{
			case BinaryExpressionType.Add:
				if (numeric) return "(" + a + " + " + b + ")";
				if (lt != null && lt.IsString && rt != null && rt.IsString) return "(" + a + " || " + b + ")";
				return "tsql_add(" + a + ", " + b + ")";
			case BinaryExpressionType.Subtract: return numeric ? "(" + a + " - " + b + ")" : "tsql_sub(" + a + ", " + b + ")";
			// SQLite turns an integer overflow into a floating result, where SQL Server raises an
			// arithmetic overflow error.
			case BinaryExpressionType.Multiply: return "(" + a + " * " + b + ")";
			case BinaryExpressionType.Divide: return "(" + a + " / tsql_divisor(" + b + "))";
			case BinaryExpressionType.Modulo: return "(" + a + " % tsql_divisor(" + b + "))";
			case BinaryExpressionType.BitwiseAnd: return "(" + a + " & " + b + ")";
			case BinaryExpressionType.BitwiseOr: return "(" + a + " | " + b + ")";
			default: return "((" + a + " | " + b + ") - (" + a + " & " + b + "))";
		}
	}

	static string PartName(ScalarExpression e) =>
		e is ColumnReferenceExpression c ? Literal(c.MultiPartIdentifier.Identifiers.Last().Value) : e is Literal l ? Literal(l.Value) : throw Unsupported(e);

	string Function(FunctionCall call)
	{
		string name = call.FunctionName.Value.ToUpperInvariant();
		var p = call.Parameters;
		string Arg(int i) => Expr(p[i]);
		string Args() => string.Join(", ", p.Select(Expr));
		if (call.CallTarget != null)
		{
			if (call.CallTarget is not MultiPartIdentifierCallTarget) throw Unsupported(call);
			return UserFunction(call);
		}
		switch (name)
		{
			case "COUNT" when p.Count == 1 && p[0] is ColumnReferenceExpression { ColumnType: ColumnType.Wildcard }: return "count(*)";
			// An OVER clause is not read, so a windowed SUM or COUNT becomes a plain aggregate
			// here, while SQL Server computes it for each row.
			case "COUNT": case "SUM": case "MIN": case "MAX": case "COUNT_BIG":
				return (name == "COUNT_BIG" ? "count" : name.ToLowerInvariant()) + "(" + (call.UniqueRowFilter == UniqueRowFilter.Distinct ? "DISTINCT " : "") + Arg(0) + ")";
			case "AVG":
			{
				string avg = "avg(" + (call.UniqueRowFilter == UniqueRowFilter.Distinct ? "DISTINCT " : "") + Arg(0) + ")";
				return TypeOf(p[0])?.IsInteger == true ? "CAST(" + avg + " AS INTEGER)" : avg;
			}
			case "ISNULL": return "ifnull(" + Args() + ")";
			case "GETDATE": case "SYSDATETIME": case "CURRENT_TIMESTAMP": return "tsql_getdate()";
			case "GETUTCDATE": case "SYSUTCDATETIME": return "tsql_getutcdate()";
			case "DATEADD": return "tsql_dateadd(" + PartName(p[0]) + ", " + Arg(1) + ", " + Arg(2) + ")";
			case "DATEDIFF": return "tsql_datediff(" + PartName(p[0]) + ", " + Arg(1) + ", " + Arg(2) + ")";
			case "DATEPART": return "tsql_datepart(" + PartName(p[0]) + ", " + Arg(1) + ")";
			case "YEAR": case "MONTH": case "DAY": return "tsql_datepart('" + name.ToLowerInvariant() + "', " + Arg(0) + ")";
			case "LEN": return "tsql_len(" + Arg(0) + ")";
			// SQLite counts the bytes of the text as stored, UTF-8 by default, so N'abc' gives 3
			// here and 6 in SQL Server.
			case "DATALENGTH": return "length(CAST(" + Arg(0) + " AS BLOB))";
			// SQLite's upper and lower change only ASCII letters, its round takes a negative
			// length as 0 so ROUND(1234, -2) stays 1234 rather than 1200, and a third ROUND
			// argument is dropped, so ROUND(2.56, 1, 1) rounds to 2.6 where SQL Server truncates
			// to 2.5.
			case "UPPER": case "LOWER": case "LTRIM": case "RTRIM": case "REPLACE": case "ABS": case "ROUND": case "TRIM": case "UNICODE":
				return name.ToLowerInvariant() + "(" + string.Join(", ", p.Take(name == "ROUND" ? 2 : p.Count).Select(Expr)) + ")";
			// SQLite's substr counts a negative start from the right, so SUBSTRING('abc', -1, 3)
			// gives 'c' here and 'a' in SQL Server.
			case "SUBSTRING": return "substr(" + Args() + ")";
			case "CHARINDEX": return "tsql_charindex(" + Args() + ")";
			case "REPLICATE": return "tsql_replicate(" + Args() + ")";
			case "SPACE": return "tsql_replicate(' ', " + Arg(0) + ")";
			// SQLite's char takes any Unicode code point, so CHAR(300) gives a character here
			// where SQL Server returns NULL.
			case "CHAR": case "NCHAR": return "char(" + Arg(0) + ")";
			case "FLOOR": return "tsql_floor(" + Arg(0) + ")";
			case "CEILING": return "tsql_ceiling(" + Arg(0) + ")";
			case "NEWID": return "tsql_newid()";
			case "SCOPE_IDENTITY": return "tsql_scope_identity()";
			case "IDENT_CURRENT": return "(SELECT seq FROM sqlite_sequence WHERE name = " + Arg(0) + " COLLATE NOCASE)";
			case "OBJECT_ID": return "object_id(" + Arg(0) + ")";
			case "DB_NAME": return "db_name()";
			// USER_NAME and CURRENT_USER give the login name here, not the database user that SQL
			// Server returns.
			case "SUSER_SNAME": case "USER_NAME": case "SUSER_NAME": case "CURRENT_USER": return Literal(interpreter.Session.LoginName);
			// Only digits, '.', '+' and '-' count, so '1e5' and '$1' give 0 here and 1 in SQL
			// Server.
			case "ISNUMERIC": return "(CASE WHEN CAST(" + Arg(0) + " AS TEXT) GLOB '*[0-9]*' AND CAST(" + Arg(0) + " AS TEXT) NOT GLOB '*[^0-9.+-]*' THEN 1 ELSE 0 END)";
			default:
				throw new SqlError(195, $"'{call.FunctionName.Value}' is not a recognized built-in function name.");
		}
	}

	string UserFunction(FunctionCall call)
	{
		Routine routine = db.Routine(call.FunctionName.Value);
		if (routine == null || !routine.IsFunction)
			throw new SqlError(4121, $"Cannot find either column \"dbo\" or the user-defined function or aggregate \"dbo.{call.FunctionName.Value}\", or the name is ambiguous.");
		if (call.Parameters.Count != routine.Parameters.Count)
			throw new SqlError(313, $"An insufficient number of arguments were supplied for the procedure or function dbo.{call.FunctionName.Value}.");
		return "udf_" + routine.Name.ToLowerInvariant() + "(" + string.Join(", ", call.Parameters.Select(Expr)) + ")";
	}

	// ---------------------------------------------------------------- static types

	/// <summary>The type SQL Server would give an expression, or null when it cannot be told here.</summary>
	public SqlType TypeOf(ScalarExpression e)
	{
		switch (e)
		{
			case ColumnReferenceExpression column when column.ColumnType == ColumnType.Regular:
			{
				var parts = column.MultiPartIdentifier.Identifiers;
				string name = parts[parts.Count - 1].Value;
				string qualifier = parts.Count > 1 ? parts[parts.Count - 2].Value : null;
				for (int s = scopes.Count - 1; s >= 0; s--)
					foreach (var (exposed, table) in scopes[s])
					{
						if (qualifier != null && !exposed.Equals(qualifier, StringComparison.OrdinalIgnoreCase)) continue;
						if (table == null) { if (qualifier != null) return null; continue; }
						ColumnInfo info = db.Table(table)?.Find(name);
						if (info != null) return info.Type;
					}
				return null;
			}
			case IntegerLiteral integer:
				// An integer literal above int's range is typed bigint here, while SQL Server
				// types it numeric.
				return long.TryParse(integer.Value, out long l) && l <= int.MaxValue ? SqlType.Int : SqlType.BigInt;
			case NumericLiteral numeric:
			{
				int dot = numeric.Value.IndexOf('.');
				byte scale = (byte)(dot < 0 ? 0 : numeric.Value.Length - dot - 1);
				return new SqlType(TypeKind.Decimal, 0, (byte)Math.Min(38, Math.Max(numeric.Value.Length - 1, scale + 1)), scale);
			}
			case RealLiteral: return SqlType.Float;
			case MoneyLiteral: return SqlType.Money;
			case StringLiteral text: return new SqlType(text.IsNational ? TypeKind.NVarChar : TypeKind.VarChar, Math.Max(1, text.Value.Length));
			case BinaryLiteral: return SqlType.VarBinaryMax;
			case VariableReference variable: return interpreter.Variable(variable.Name).Type;
			case GlobalVariableExpression global:
				return global.Name.ToUpperInvariant() switch
				{
					"@@IDENTITY" => SqlType.Identity, "@@VERSION" or "@@SERVERNAME" or "@@LANGUAGE" => SqlType.NVarChar, _ => SqlType.Int
				};
			case ParenthesisExpression parenthesis: return TypeOf(parenthesis.Expression);
			case UnaryExpression unary: return TypeOf(unary.Expression);
			case BinaryExpression binary:
			{
				SqlType a = TypeOf(binary.FirstExpression), b = TypeOf(binary.SecondExpression);
				if (a == null || b == null) return null;
				if (binary.BinaryExpressionType == BinaryExpressionType.Add && a.IsString && b.IsString) return SqlType.NVarCharMax;
				SqlType higher = SqlType.Higher(a, b);
				if (higher.IsString) return a.IsString ? b : a;
				if (higher.Kind == TypeKind.Bit) return SqlType.Int;
				// Decimal arithmetic always gets precision 38 and the larger scale, so 1.5 * 2.25
				// is decimal(38,2) here, where SQL Server derives precision and scale from the
				// operator.
				return higher.Kind == TypeKind.Decimal ? new SqlType(TypeKind.Decimal, 0, 38, Math.Max(a.Kind == TypeKind.Decimal ? a.Scale : (byte)0, b.Kind == TypeKind.Decimal ? b.Scale : (byte)0)) : higher;
			}
			case FunctionCall call:
			{
				if (call.CallTarget != null) return db.Routine(call.FunctionName.Value)?.ReturnType;
				SqlType first = call.Parameters.Count > 0 ? TypeOf(call.Parameters[0]) : null;
				switch (call.FunctionName.Value.ToUpperInvariant())
				{
					case "COUNT": case "DATEDIFF": case "DATEPART": case "YEAR": case "MONTH": case "DAY": case "LEN": case "CHARINDEX":
					case "OBJECT_ID": case "DATALENGTH": case "ISNUMERIC": case "UNICODE":
						return SqlType.Int;
					case "COUNT_BIG": return SqlType.BigInt;
					case "SUM": case "AVG":
						if (first == null) return null;
						if (first.IsInteger) return first.Kind == TypeKind.BigInt ? SqlType.BigInt : SqlType.Int;
						return first.Kind == TypeKind.Decimal ? new SqlType(TypeKind.Decimal, 0, 38, first.Scale) : first;
					case "MIN": case "MAX": case "ABS": case "ROUND": case "FLOOR": case "CEILING": return first;
					case "ISNULL": return first ?? TypeOf(call.Parameters[1]);
					// DATEADD is typed datetime whatever its date argument, and SYSDATETIME too,
					// while SQL Server returns the argument's type for DATEADD and datetime2 for
					// SYSDATETIME.
					case "GETDATE": case "GETUTCDATE": case "SYSDATETIME": case "DATEADD": return SqlType.DateTime;
					case "SCOPE_IDENTITY": case "IDENT_CURRENT": return SqlType.Identity;
					case "NEWID": return SqlType.Guid;
					case "UPPER": case "LOWER": case "LTRIM": case "RTRIM": case "TRIM": case "REPLACE": case "SUBSTRING":
					case "REPLICATE": case "SPACE": case "CHAR": case "NCHAR": case "DB_NAME": case "SUSER_SNAME": case "USER_NAME":
						return SqlType.NVarChar;
					default: return null;
				}
			}
			case LeftFunctionCall: case RightFunctionCall: return SqlType.NVarChar;
			case CastCall cast: return TSql.TypeOf(cast.DataType);
			case ConvertCall convert: return TSql.TypeOf(convert.DataType);
			case SearchedCaseExpression searched:
				return searched.WhenClauses.Select(w => TypeOf(w.ThenExpression)).Append(searched.ElseExpression != null ? TypeOf(searched.ElseExpression) : null).Aggregate((SqlType)null, SqlType.Higher);
			case SimpleCaseExpression simple:
				return simple.WhenClauses.Select(w => TypeOf(w.ThenExpression)).Append(simple.ElseExpression != null ? TypeOf(simple.ElseExpression) : null).Aggregate((SqlType)null, SqlType.Higher);
			case CoalesceExpression coalesce: return coalesce.Expressions.Select(TypeOf).Aggregate((SqlType)null, SqlType.Higher);
			case NullIfExpression nullIf: return TypeOf(nullIf.FirstExpression);
			case IIfCall iif: return SqlType.Higher(TypeOf(iif.ThenExpression), TypeOf(iif.ElseExpression));
			case ScalarSubquery subquery when subquery.QueryExpression is QuerySpecification spec && spec.SelectElements.Count == 1
				&& spec.SelectElements[0] is SelectScalarExpression only:
			{
				var scope = new List<(string, string)>();
				if (spec.FromClause != null)
					foreach (var named in spec.FromClause.TableReferences.OfType<NamedTableReference>())
						scope.Add((named.Alias?.Value ?? named.SchemaObject.BaseIdentifier.Value, TableName(named.SchemaObject)));
				scopes.Add(scope);
				try { return TypeOf(only.Expression); }
				finally { scopes.RemoveAt(scopes.Count - 1); }
			}
			default: return null;
		}
	}

	/// <summary>A date literal as SQLite keeps dates.</summary>
	public static string DateLiteral(DateTime d) => "'" + d.ToString(SqlType.DateFormat, CultureInfo.InvariantCulture) + "'";
}
