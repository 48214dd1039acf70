/*
 * Stand-in for SQL Server: rewrites one T-SQL statement or expression into PostgreSQL text.
 * The statement's tokens are copied with these changes: table hints (WITH (NOLOCK)) dropped,
 * [names] and unquoted names folded to lower case, dbo. dropped, N'' made '', T-SQL types mapped,
 * ISNULL/GETDATE/GETUTCDATE/NEWID/SCOPE_IDENTITY/CONVERT/IIF/COUNT/TOP/IDENTITY rewritten,
 * OPENJSON ... WITH made a subquery over the JSON, output columns keeping the names as written, and
 * variables turned into $n parameters (or into "@name" inside a function translated to PL/pgSQL).
 * String + is a PostgreSQL operator and OBJECT_ID, LEN, DATEADD... are PostgreSQL functions that
 * Engine.Setup creates.
 */
using System.Text;
using Microsoft.SqlServer.TransactSql.ScriptDom;
using Npgsql;
using NpgsqlTypes;

namespace SqlServerStandIn;

sealed class Pg(IList<TSqlParserToken> tk, Func<string, Var> lookup, Engine engine) : TSqlFragmentVisitor
{
    sealed class Rep(int end, Func<string> make) { public int End = end; public Func<string> Make = make; public bool Active; }
    readonly Dictionary<int, List<Rep>> reps = new();
    readonly HashSet<TSqlFragment> typed = new();   // variables whose type PostgreSQL cannot infer where they stand
    readonly Dictionary<TSqlFragment, string> into = new();
    readonly Dictionary<string, string> aliases = new(StringComparer.OrdinalIgnoreCase);
    QuerySpecification top;
    public readonly List<NpgsqlParameter> Params = new();

    static readonly HashSet<string> Reserved = new(("all analyse analyze and any array as asc asymmetric both case cast check collate column " +
        "constraint create current_date current_role current_time current_timestamp current_user default deferrable desc distinct do else " +
        "end except false fetch for foreign from grant group having in initially intersect into lateral leading limit localtime " +
        "localtimestamp not null offset on only or order placing primary references returning select session_user some symmetric table " +
        "then to trailing true union unique user using variadic when where window with").Split(' '));

    public string Statement(TSqlStatement s)
    {
        if (s is SelectStatement ss)
        {
            var q = ss.QueryExpression;
            while (q is BinaryQueryExpression or QueryParenthesisExpression)
                q = q is BinaryQueryExpression b ? b.FirstQueryExpression : ((QueryParenthesisExpression)q).QueryExpression;
            top = q as QuerySpecification;
            if (top != null)
                foreach (var e in top.SelectElements)
                    if (e is SelectScalarExpression { ColumnName: not null } se) aliases[se.ColumnName.Value] = se.ColumnName.Value;
        }
        s.Accept(this);
        return Emit(s.FirstTokenIndex, s.LastTokenIndex).Trim().TrimEnd(';');
    }

    public string Expr(TSqlFragment e) { e.Accept(this); return Emit(e); }

    // ---- replacements, registered while the fragment is visited and applied while it is emitted ----
    void Add(int a, int b, Func<string> f)
    {
        if (!reps.TryGetValue(a, out var l)) reps[a] = l = new List<Rep>();
        l.Add(new Rep(b, f));
    }
    void Add(TSqlFragment f, Func<string> make) => Add(f.FirstTokenIndex, f.LastTokenIndex, make);

    string Emit(TSqlFragment f) => Emit(f.FirstTokenIndex, f.LastTokenIndex);

    string Emit(int from, int to)
    {
        var sb = new StringBuilder();
        for (int i = from; i <= to; i++)
        {
            if (reps.TryGetValue(i, out var list))
            {
                Rep r = null;
                foreach (var x in list) if (x.End <= to && !x.Active && (r == null || x.End > r.End)) r = x;
                if (r != null)
                {
                    r.Active = true;
                    try { sb.Append(r.Make()); } finally { r.Active = false; }
                    i = r.End; continue;
                }
            }
            var t = tk[i];
            string up = t.Text.ToUpperInvariant();
            // CLUSTERED, NONCLUSTERED and ROWGUIDCOL are dropped, so no clustered index is built
            // and no column is marked as the row GUID, unlike SQL Server.
            if (up is "ROWGUIDCOL" or "NONCLUSTERED" or "CLUSTERED") continue;
            switch (t.TokenType)
            {
                case TSqlTokenType.Identifier or TSqlTokenType.QuotedIdentifier:
                    string raw = Unquote(t);
                    if (raw.Equals("dbo", StringComparison.OrdinalIgnoreCase) && i < to && tk[i + 1].TokenType == TSqlTokenType.Dot) { i++; continue; }
                    sb.Append(Ident(raw, t.TokenType == TSqlTokenType.QuotedIdentifier, tk[Next(i)].TokenType == TSqlTokenType.LeftParenthesis));
                    break;
                case TSqlTokenType.UnicodeStringLiteral: sb.Append(t.Text, 1, t.Text.Length - 1); break;
                default:
                    // COLLATE and its collation name are skipped, so the expression keeps its
                    // default comparison rather than the named collation SQL Server applies.
                    if (up == "COLLATE") { i = Next(i); continue; }
                    sb.Append(t.Text);
                    // T-SQL allows INSERT without INTO and DELETE without FROM
                    if (up == "INSERT" && tk[Next(i)].Text.ToUpperInvariant() != "INTO") sb.Append(" INTO");
                    if (up == "DELETE" && tk[Next(i)].Text.ToUpperInvariant() != "FROM") sb.Append(" FROM");
                    break;
            }
        }
        return sb.ToString();
    }

    int Next(int i) { do i++; while (i < tk.Count && IsBlank(tk[i])); return Math.Min(i, tk.Count - 1); }
    int Prev(int i) { do i--; while (i > 0 && IsBlank(tk[i])); return i; }
    static bool IsBlank(TSqlParserToken t) => t.TokenType is TSqlTokenType.WhiteSpace or TSqlTokenType.SingleLineComment or TSqlTokenType.MultilineComment;
    static string Unquote(TSqlParserToken t) => t.TokenType != TSqlTokenType.QuotedIdentifier ? t.Text
        : t.Text[0] == '[' ? t.Text[1..^1].Replace("]]", "]") : t.Text[1..^1].Replace("\"\"", "\"");

    /// <summary>A T-SQL name as PostgreSQL sees it: folded to lower case, quoted where needed.</summary>
    public static string Ident(string raw, bool quoted = false, bool call = false)
    {
        string n = raw.ToLowerInvariant();
        bool plain = n.Length > 0 && (char.IsLetter(n[0]) || n[0] == '_') && n.All(c => char.IsLetterOrDigit(c) || c == '_');
        return quoted || !plain || Reserved.Contains(n) && !call ? "\"" + n.Replace("\"", "\"\"") + "\"" : n;
    }
    static string Exact(string name) => "\"" + name.Replace("\"", "\"\"") + "\"";

    /// <summary>Adds a parameter holding a value; strings go as untyped text so PostgreSQL converts them where they are used.</summary>
    public string Param(object value, string cast = null)
    {
        Params.Add(value is byte[] b ? new NpgsqlParameter { NpgsqlDbType = NpgsqlDbType.Bytea, Value = b }
            : new NpgsqlParameter { NpgsqlDbType = NpgsqlDbType.Unknown, Value = value == null ? DBNull.Value : Engine.ToText(value) });
        return cast == null ? "$" + Params.Count : $"(${Params.Count}::{cast})";
    }

    // ---- types ----
    public static string MapType(DataTypeReference t)
    {
        var ps = (t as SqlDataTypeReference)?.Parameters;
        string name = t.Name.BaseIdentifier.Value.ToLowerInvariant();
        if (name is "decimal" or "numeric") return ps?.Count > 0 ? $"numeric({ps[0].Value},{(ps.Count > 1 ? ps[1].Value : "0")})" : "numeric(18,0)";
        // Only decimal and numeric keep their size: nvarchar(50) becomes citext of any length and
        // stores a longer value that SQL Server rejects.
        return MapType(name);
    }
    /// <summary>
    /// bit becomes smallint, which keeps any number, where SQL Server stores 1 for any nonzero
    /// value; rowversion becomes plain bytea that nothing fills.
    /// </summary>
    public static string MapType(string name) => name switch
    {
        "int" or "smallint" or "tinyint" => "integer",
        "bigint" => "bigint",
        "bit" => "smallint",
        "decimal" or "numeric" => "numeric",
        "money" => "numeric(19,4)",
        "smallmoney" => "numeric(10,4)",
        "float" => "double precision",
        "real" => "real",
        "char" or "nchar" or "varchar" or "nvarchar" or "text" or "ntext" or "sysname" or "xml" => "citext",
        "datetime" or "smalldatetime" or "datetime2" => "timestamp",
        "date" => "date",
        "time" => "time",
        "datetimeoffset" => "timestamptz",
        "uniqueidentifier" => "uuid",
        "binary" or "varbinary" or "image" or "rowversion" or "timestamp" => "bytea",
        _ => name,
    };

    static string DatePart(string p) => p.ToLowerInvariant() switch
    {
        "yy" or "yyyy" or "year" => "year", "qq" or "q" or "quarter" => "quarter", "mm" or "m" or "month" => "month",
        "dy" or "y" or "dayofyear" => "doy", "dd" or "d" or "day" => "day", "wk" or "ww" or "week" => "week",
        "dw" or "weekday" => "dow", "hh" or "hour" => "hour", "mi" or "n" or "minute" => "minute",
        "ss" or "s" or "second" => "second", "ms" or "millisecond" => "millisecond", var x => x,
    };

    // ---- the rewrites ----
    public override void Visit(NamedTableReference n)
    {
        // Table hints are removed, so WITH (NOLOCK) reads only committed rows and lock hints take
        // no lock, unlike SQL Server.
        if (n.TableHints.Count == 0) return;
        int a = Prev(n.TableHints[0].FirstTokenIndex), b = Next(n.TableHints[^1].LastTokenIndex);
        if (tk[Prev(a)].TokenType == TSqlTokenType.With) a = Prev(a);
        Add(a, b, () => " ");
    }

    public override void Visit(SqlDataTypeReference t) => Add(t, () => MapType(t));
    public override void Visit(UserDataTypeReference t) => Add(t, () => MapType(t));
    public override void Visit(ColumnDefinition c)
    {
        // Seed and increment are not kept, so IDENTITY(100,5) counts from 1 by 1, and explicit
        // values go in without SET IDENTITY_INSERT, unlike SQL Server.
        if (c.IdentityOptions != null) Add(c.IdentityOptions, () => "GENERATED BY DEFAULT AS IDENTITY");
    }
    public override void Visit(CreateTableStatement c)
    {
        if (c.SchemaObjectName.BaseIdentifier.Value.StartsWith('#')) Add(c.FirstTokenIndex, c.FirstTokenIndex, () => "CREATE TEMP");
    }
    public override void Visit(UniqueConstraintDefinition u)
    {
        foreach (var c in u.Columns) Add(c, () => Emit(c.Column)); // no ASC/DESC in PostgreSQL key lists
    }

    public override void Visit(FunctionCall f)
    {
        switch (f.FunctionName.Value.ToLowerInvariant())
        {
            case "isnull": Add(f.FunctionName, () => "coalesce"); break;
            // localtimestamp stays fixed for the whole PostgreSQL transaction, where SQL Server's
            // GETDATE moves on between statements.
            case "getdate" or "sysdatetime": Add(f, () => "localtimestamp"); break;
            case "getutcdate" or "sysutcdatetime": Add(f, () => "(now() at time zone 'utc')"); break;
            case "newid": Add(f, () => "gen_random_uuid()"); break;
            // lastval() spans every scope of the session and fails before any sequence is used,
            // where SCOPE_IDENTITY keeps to its scope and gives NULL.
            case "scope_identity": Add(f, () => "lastval()"); break;
            case "count": Add(f, () => "(" + Emit(f) + ")::integer"); break;
            case "error_message": Add(f, () => Param(engine?.LastError?.Message, "text")); break;
            case "error_number": Add(f, () => Param(engine?.LastError?.Number ?? 0, "integer")); break;
            case "dateadd" or "datediff" or "datepart" or "datename":
                {
                    int k = Next(Next(f.FunctionName.LastTokenIndex)); // the date part, after the parenthesis
                    Add(k, k, () => "'" + DatePart(Unquote(tk[k])) + "'");
                    break;
                }
        }
    }
    // OPENJSON(@json) WITH (col type '$.path', ...) j: one row per element of the array (or the one object)
    public override void Visit(OpenJsonTableReference o) => Add(o, () =>
    {
        var cols = o.SchemaDeclarationItems.Select(i =>
        {
            var c = i.ColumnDefinition;
            var keys = ((i.Mapping as StringLiteral)?.Value ?? "$." + c.ColumnIdentifier.Value).Replace("lax ", "").Replace("strict ", "").TrimStart('$', '.').Split('.');
            string get = keys.Length == 1 ? $"e->>'{keys[0].Replace("'", "''")}'" : $"e#>>'{{{string.Join(",", keys).Replace("'", "''")}}}'";
            string type = MapType(c.DataType);
            return (type == "smallint" ? $"(({get})::boolean)::integer::smallint" : $"({get})::{type}") + " AS " + Ident(c.ColumnIdentifier.Value);
        });
        return $"(SELECT {string.Join(", ", cols)} FROM openjson_rows({Emit(o.Variable)}) e) {Ident(o.Alias?.Value ?? "openjson")}";
    });
    // ScriptDom leaves the EXISTS keyword out of ExistsPredicate: emitted alone it is put back, within
    // a longer range the keyword's own token is passed over
    public override void Visit(ExistsPredicate e)
    {
        Add(e, () => "EXISTS " + Emit(e));
        if (tk[Prev(e.FirstTokenIndex)].Text.Equals("EXISTS", StringComparison.OrdinalIgnoreCase)) Add(Prev(e.FirstTokenIndex), e.LastTokenIndex, () => Emit(e));
    }
    public override void Visit(ConvertCall c) => Add(c, () => $"CAST({Emit(c.Parameter)} AS {MapType(c.DataType)})");
    public override void Visit(IIfCall c) => Add(c, () => $"CASE WHEN {Emit(c.Predicate)} THEN {Emit(c.ThenExpression)} ELSE {Emit(c.ElseExpression)} END");

    public override void Visit(QuerySpecification q)
    {
        if (q.TopRowFilter != null)
        {
            Add(q.TopRowFilter, () => " ");
            // Only the count is kept: TOP PERCENT limits to that many rows and WITH TIES is
            // ignored, unlike SQL Server.
            Add(q, () => Emit(q) + " LIMIT " + Emit(q.TopRowFilter.Expression));
        }
        // inside a function, SELECT @a = x, @b = y FROM ... becomes SELECT x, y INTO "@a", "@b" FROM ...
        if (lookup == null && q.SelectElements.Count > 0 && q.SelectElements.All(e => e is SelectSetVariable))
            into[q.SelectElements[^1]] = " INTO " + string.Join(", ", q.SelectElements.Select(e => Ident(((SelectSetVariable)e).Variable.Name, true)));
        if (q == top && q.OrderByClause != null)
            foreach (var o in q.OrderByClause.OrderByElements)
                if (o.Expression is ColumnReferenceExpression { MultiPartIdentifier.Count: 1 } c && aliases.TryGetValue(c.MultiPartIdentifier[0].Value, out var a))
                    Add(c, () => Exact(a));
    }
    public override void Visit(SelectSetVariable s) => Add(s, () => Emit(s.Expression) + into.GetValueOrDefault(s, ""));

    public override void Visit(SelectScalarExpression s)
    {
        typed.Add(s.Expression);
        if (top == null || !top.SelectElements.Contains(s)) return;
        // keep the column names as written: PostgreSQL would fold them to lower case
        string name = s.ColumnName?.Value ?? (s.Expression as ColumnReferenceExpression)?.MultiPartIdentifier?.Identifiers[^1].Value;
        if (name != null) Add(s, () => Emit(s.Expression) + " AS " + Exact(name));
    }

    public override void Visit(AssignmentSetClause a)
    {
        if (a.Column?.MultiPartIdentifier?.Count > 1) Add(a.Column, () => Ident(a.Column.MultiPartIdentifier.Identifiers[^1].Value));
    }

    public override void Visit(BinaryExpression b) { typed.Add(b.FirstExpression); typed.Add(b.SecondExpression); }
    public override void Visit(UnaryExpression u) => typed.Add(u.Expression);
    public override void Visit(BooleanIsNullExpression b) => typed.Add(b.Expression);

    public override void Visit(VariableReference v) => Add(v, () =>
    {
        if (lookup == null) return Ident(v.Name, true);
        var x = lookup(v.Name);
        return Param(x.Value, typed.Contains(v) ? MapType(x.Type) : null);
    });

    public override void Visit(GlobalVariableExpression g) => Add(g, () => g.Name.ToLowerInvariant() switch
    {
        "@@identity" => "lastval()",
        "@@rowcount" => Param(engine.RowCount, "integer"),
        "@@trancount" => Param(engine.TranCount, "integer"),
        "@@error" => "0",
        "@@servername" => Param(Environment.MachineName, "text"),
        "@@spid" => "pg_backend_pid()",
        "@@version" => "version()",
        _ => throw new TsqlError(137, $"Must declare the scalar variable \"{g.Name}\"."),
    });

    // ---- scalar functions, translated to PL/pgSQL ----
    /// <summary>CREATE FUNCTION for PostgreSQL from a T-SQL scalar function (DECLARE, SET, SELECT @v =, IF, WHILE, RETURN).</summary>
    public static string Function(FunctionStatementBody f)
    {
        // Table-valued functions are refused here, though SQL Server accepts them.
        if (f.ReturnType is not ScalarFunctionReturnType r) throw new TsqlError(50000, "Only scalar functions are supported by this stand-in.");
        var pg = new Pg(f.ScriptTokenStream, null, null);
        f.StatementList.Accept(pg);
        var decls = new StringBuilder(); var body = new StringBuilder();
        pg.Body(f.StatementList.Statements, decls, body);
        string ps = string.Join(", ", f.Parameters.Select(p => Ident(p.VariableName.Value, true) + " " + MapType(p.DataType)));
        return $"CREATE FUNCTION {Ident(f.Name.BaseIdentifier.Value)}({ps}) RETURNS {MapType(r.DataType)} LANGUAGE plpgsql AS $tsql$\nDECLARE\n{decls}BEGIN\n{body}END $tsql$";
    }

    void Body(IEnumerable<TSqlStatement> ss, StringBuilder decls, StringBuilder b)
    {
        foreach (var s in ss)
            switch (s)
            {
                case DeclareVariableStatement d:
                    foreach (var v in d.Declarations)
                    {
                        decls.Append($"{Ident(v.VariableName.Value, true)} {MapType(v.DataType)};\n");
                        if (v.Value != null) b.Append($"{Ident(v.VariableName.Value, true)} := {Emit(v.Value)};\n");
                    }
                    break;
                case SetVariableStatement sv: b.Append($"{Ident(sv.Variable.Name, true)} := {Emit(sv.Expression)};\n"); break;
                case BeginEndBlockStatement be: Body(be.StatementList.Statements, decls, b); break;
                case ReturnStatement rt: b.Append($"RETURN {Emit(rt.Expression)};\n"); break;
                case IfStatement i:
                    b.Append($"IF {Emit(i.Predicate)} THEN\n");
                    Body(new[] { i.ThenStatement }, decls, b);
                    if (i.ElseStatement != null) { b.Append("ELSE\n"); Body(new[] { i.ElseStatement }, decls, b); }
                    b.Append("END IF;\n");
                    break;
                case WhileStatement w:
                    b.Append($"WHILE {Emit(w.Predicate)} LOOP\n"); Body(new[] { w.Statement }, decls, b); b.Append("END LOOP;\n");
                    break;
                case PredicateSetStatement: break;
                default: b.Append(Emit(s).Trim().TrimEnd(';')).Append(";\n"); break;
            }
    }
}
