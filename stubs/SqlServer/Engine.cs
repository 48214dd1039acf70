/*
 * Stand-in for SQL Server: runs the T-SQL of one client connection on PostgreSQL. Statements that
 * PostgreSQL can run are rewritten by Pg and sent to it; the rest is carried out here: DECLARE, SET
 * and SELECT @v =, IF/ELSE, WHILE, BEGIN/END, TRY/CATCH, EXEC of procedures (positional and named
 * arguments, OUTPUT) and of strings, RETURN, RAISERROR/THROW, transactions, CREATE/ALTER/DROP
 * PROCEDURE (kept as text in the table tsql_modules and interpreted when called) and
 * CREATE/ALTER/DROP FUNCTION (translated to PL/pgSQL).
 */
using System.Collections.Concurrent;
using System.Globalization;
using Microsoft.SqlServer.TransactSql.ScriptDom;
using Npgsql;

namespace SqlServerStandIn;

sealed class TsqlError(int number, string message, byte cls = 16) : Exception(message)
{
    public int Number = number; public byte Class = cls; public string Proc;
}
sealed class Var(string type, object value) { public string Type = type; public object Value = value; }
sealed class Scope() : Dictionary<string, Var>(StringComparer.OrdinalIgnoreCase);
sealed class Arg(string name, object value, bool output) { public string Name = name, Param; public object Value = value; public bool Output = output; }
sealed class ReturnSignal(int status) : Exception { public int Status = status; }
sealed class LoopSignal(bool brk) : Exception { public bool Break = brk; }

sealed class Engine(string connectionString) : IDisposable
{
    static readonly ConcurrentDictionary<string, ProcedureStatementBody> Procs = new();
    static readonly ConcurrentDictionary<string, string> Names = new(); // column names as created, by their folded name
    readonly NpgsqlConnection pg = Open(connectionString);
    Wr w; bool rpc, nocount; int depth; long tranId;
    public int RowCount, TranCount;
    public TsqlError LastError;

    static NpgsqlConnection Open(string cs) { var c = new NpgsqlConnection(cs); c.Open(); return c; }
    public void Dispose() => pg.Dispose();

    /// <summary>Creates in PostgreSQL what the rewritten T-SQL relies on.</summary>
    public static void Setup(string cs)
    {
        using var c = Open(cs);
        // In this setup, object_id ignores its type argument and col_length gives 1 instead of the
        // column's length in bytes. datediff counts days for every unit other than year, month,
        // hour, minute and second, so it does not count week boundaries as SQL Server does.
        using var cmd = new NpgsqlCommand(@"
CREATE EXTENSION IF NOT EXISTS citext;
CREATE TABLE IF NOT EXISTS tsql_modules (name text PRIMARY KEY, body text NOT NULL);
CREATE TABLE IF NOT EXISTS tsql_names (name text PRIMARY KEY, original text NOT NULL);
DO $$ BEGIN CREATE OPERATOR + (LEFTARG = text, RIGHTARG = text, FUNCTION = textcat); EXCEPTION WHEN duplicate_function THEN NULL; END $$;
DO $$ BEGIN CREATE CAST (integer AS citext) WITH INOUT AS IMPLICIT; EXCEPTION WHEN duplicate_object THEN NULL; END $$;
DO $$ BEGIN CREATE CAST (bigint AS citext) WITH INOUT AS IMPLICIT; EXCEPTION WHEN duplicate_object THEN NULL; END $$;
DO $$ BEGIN CREATE CAST (uuid AS citext) WITH INOUT AS IMPLICIT; EXCEPTION WHEN duplicate_object THEN NULL; END $$;
CREATE OR REPLACE FUNCTION object_id(n text, t text DEFAULT NULL) RETURNS integer LANGUAGE sql STABLE AS $$
  SELECT coalesce(to_regclass(quote_ident(x))::oid::integer, (SELECT 1 FROM tsql_modules WHERE name = x),
    (SELECT min(oid)::integer FROM pg_proc WHERE proname = x AND pronamespace = 'public'::regnamespace))
  FROM (SELECT lower(regexp_replace(regexp_replace(n, '^(tempdb\.\.|\[?dbo\]?\.)', '', 'i'), '[\[\]]', '', 'g')) AS x) s $$;
CREATE OR REPLACE FUNCTION col_length(t text, c text) RETURNS integer LANGUAGE sql STABLE AS $$
  SELECT 1 FROM pg_attribute WHERE attrelid = to_regclass(quote_ident(lower(regexp_replace(t, '^\[?dbo\]?\.', '', 'i'))))
    AND attname = lower(c) AND NOT attisdropped $$;
CREATE OR REPLACE FUNCTION openjson_rows(j text) RETURNS SETOF json LANGUAGE sql IMMUTABLE AS $$
  SELECT e FROM json_array_elements(CASE json_typeof(j::json) WHEN 'array' THEN j::json ELSE json_build_array(j::json) END) e WHERE j IS NOT NULL $$;
CREATE OR REPLACE FUNCTION len(s text) RETURNS integer LANGUAGE sql IMMUTABLE AS $$ SELECT length(rtrim(s)) $$;
CREATE OR REPLACE FUNCTION charindex(f text, s text) RETURNS integer LANGUAGE sql IMMUTABLE AS $$ SELECT strpos(s, f) $$;
CREATE OR REPLACE FUNCTION dateadd(p text, n double precision, d timestamp) RETURNS timestamp LANGUAGE sql IMMUTABLE AS $$
  SELECT CASE p WHEN 'quarter' THEN d + (n * 3 || ' month')::interval WHEN 'doy' THEN d + (n || ' day')::interval
    WHEN 'dow' THEN d + (n || ' day')::interval ELSE d + (n || ' ' || p)::interval END $$;
CREATE OR REPLACE FUNCTION datediff(p text, a timestamp, b timestamp) RETURNS integer LANGUAGE sql IMMUTABLE AS $$
  SELECT (CASE p WHEN 'year' THEN date_part('year', b) - date_part('year', a)
    WHEN 'month' THEN (date_part('year', b) - date_part('year', a)) * 12 + date_part('month', b) - date_part('month', a)
    WHEN 'hour' THEN floor(extract(epoch FROM date_trunc('hour', b) - date_trunc('hour', a)) / 3600)
    WHEN 'minute' THEN floor(extract(epoch FROM date_trunc('minute', b) - date_trunc('minute', a)) / 60)
    WHEN 'second' THEN floor(extract(epoch FROM date_trunc('second', b) - date_trunc('second', a)))
    ELSE b::date - a::date END)::integer $$;
CREATE OR REPLACE FUNCTION datepart(p text, d timestamp) RETURNS integer LANGUAGE sql IMMUTABLE AS $$
  SELECT (CASE p WHEN 'dow' THEN date_part('dow', d) + 1 ELSE date_part(p, d) END)::integer $$;
CREATE OR REPLACE FUNCTION year(d timestamp) RETURNS integer LANGUAGE sql IMMUTABLE AS $$ SELECT date_part('year', d)::integer $$;
CREATE OR REPLACE FUNCTION month(d timestamp) RETURNS integer LANGUAGE sql IMMUTABLE AS $$ SELECT date_part('month', d)::integer $$;
CREATE OR REPLACE FUNCTION day(d timestamp) RETURNS integer LANGUAGE sql IMMUTABLE AS $$ SELECT date_part('day', d)::integer $$;", c);
        cmd.ExecuteNonQuery();
        c.ReloadTypes(); // citext may be new
        using var r = new NpgsqlCommand("SELECT name, original FROM tsql_names", c).ExecuteReader();
        while (r.Read()) Names[r.GetString(0)] = r.GetString(1);
    }

    // ---- requests ----
    public void Batch(string text, Wr reply)
    {
        w = reply; rpc = false; depth = 0;
        ushort status = 0;
        try { RunText(text, new Scope()); }
        catch (ReturnSignal) { }
        catch (Exception e) { w.Error(AsError(e)); status = 2; }
        w.Done(0xFD, status, 0, 0);
    }

    public void Rpc(string name, List<RpcParam> ps, Wr reply, bool last)
    {
        w = reply; rpc = true; depth = 0;
        ushort status = 0;
        try
        {
            Scope sc; int ret = 0;
            var args = new List<Arg>();
            if (name.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
            {
                int first = ps.Count > 1 && ps[1].Name == "" ? 2 : 1;
                args = ps.Skip(first).Select(p => new Arg(p.Name, p.Value, p.Output)).ToList();
                sc = ExecSql(ToText(ps[0].Value), first == 2 ? ToText(ps[1].Value) : "", args);
            }
            else
            {
                args = ps.Select(p => new Arg(p.Name == "" ? null : p.Name, p.Value, p.Output)).ToList();
                (ret, sc) = CallProc(name, args);
            }
            w.ReturnStatus(ret);
            int skip = ps.Count - args.Count;
            for (int i = 0; i < args.Count; i++)
                if (args[i].Output)
                    w.ReturnValue(i + skip, ps[i + skip].Name, ps[i + skip].Type, sc.GetValueOrDefault(args[i].Param ?? "")?.Value);
        }
        catch (Exception e) { w.Error(AsError(e)); status = 2; }
        w.Done(0xFE, (ushort)(status | (last ? 0 : 1)), 0, 0);
    }

    public void TransactionRequest(int type, Wr reply)
    {
        w = reply; ushort status = 0;
        try
        {
            switch (type)
            {
                case 5: Begin(); break;
                case 7: Commit(); break;
                case 8: Rollback(); break;
                case 9: break; // save point: not used by the program
                default: throw new TsqlError(50000, $"Transaction request {type} is not supported by this stand-in.");
            }
        }
        catch (Exception e) { w.Error(AsError(e)); status = 2; }
        w.Done(0xFD, status, 0, 0);
    }

    /// <summary>A pooled connection is handed to a new user: its transaction and SET options go.</summary>
    public void Reset()
    {
        // Only the open transaction and NOCOUNT are reset here, while SQL Server's connection
        // reset also drops the session's temporary tables.
        if (TranCount > 0) { Sql("ROLLBACK"); TranCount = 0; }
        nocount = false;
    }

    /// <summary>
    /// Errors missing from this mapping become 50000 and keep PostgreSQL's message text, so they
    /// carry neither SQL Server's number nor its wording.
    /// </summary>
    static TsqlError AsError(Exception e) => e switch
    {
        TsqlError t => t,
        PostgresException p => new TsqlError(p.SqlState switch
        {
            "23505" => 2627, "23502" => 515, "23503" => 547, "42P01" => 208, "42703" => 207, "42883" => 4121,
            "42P07" or "42723" => 2714, "22P02" or "22007" or "22003" => 245, "22012" => 8134, "42601" => 102, _ => 50000,
        }, p.MessageText),
        _ => new TsqlError(50000, e.Message),
    };

    // ---- running T-SQL ----
    void RunText(string text, Scope sc)
    {
        var script = (TSqlScript)new TSql170Parser(true).Parse(new StringReader(text), out var errors);
        if (errors.Count > 0) throw new TsqlError(102, errors[0].Message);
        // Batches separated by GO run one after another, and each later batch gets new variables;
        // SQL Server itself does not split a request on GO, which only client tools treat as a
        // separator.
        for (int i = 0; i < script.Batches.Count; i++)
            foreach (var s in script.Batches[i].Statements) Exec(s, i == 0 ? sc : new Scope());
    }

    Scope ExecSql(string text, string decl, List<Arg> args)
    {
        var sc = new Scope();
        if (decl != "")
        {
            var p = (ProcedureStatementBody)((TSqlScript)new TSql170Parser(true).Parse(new StringReader("CREATE PROCEDURE p " + decl + " AS RETURN"), out _)).Batches[0].Statements[0];
            var positional = new Queue<Arg>(args.Where(x => x.Name == null));
            foreach (var d in p.Parameters)
            {
                var a = args.FirstOrDefault(x => d.VariableName.Value.Equals(x.Name, StringComparison.OrdinalIgnoreCase))
                    ?? (positional.Count > 0 ? positional.Dequeue() : null);
                if (a != null) a.Param = d.VariableName.Value;
                sc[d.VariableName.Value] = new Var(TypeName(d.DataType), Coerce(a?.Value, TypeName(d.DataType)));
            }
        }
        depth++;
        try { RunText(text, sc); } catch (ReturnSignal) { } finally { depth--; }
        return sc;
    }

    Var Lookup(Scope sc, string name) =>
        sc.TryGetValue(name, out var v) ? v : throw new TsqlError(137, $"Must declare the scalar variable \"{name}\".");
    void Assign(Scope sc, string name, object value) { var v = Lookup(sc, name); v.Value = Coerce(value, v.Type); }
    static string TypeName(DataTypeReference t) => t.Name.BaseIdentifier.Value.ToLowerInvariant();
    static string Name(SchemaObjectName n) => n.BaseIdentifier.Value.ToLowerInvariant();
    Pg Translator(TSqlFragment f, Scope sc) => new(f.ScriptTokenStream, n => Lookup(sc, n), this);

    void Exec(TSqlStatement s, Scope sc)
    {
        switch (s)
        {
            case DeclareVariableStatement d:
                foreach (var v in d.Declarations)
                    sc[v.VariableName.Value] = new Var(TypeName(v.DataType), v.Value == null ? null : Coerce(Eval(v.Value, sc), TypeName(v.DataType)));
                break;
            case SetVariableStatement sv: Assign(sc, sv.Variable.Name, Eval(sv.Expression, sc)); break;
            case IfStatement i:
                if (Test(i.Predicate, sc)) Exec(i.ThenStatement, sc);
                else if (i.ElseStatement != null) Exec(i.ElseStatement, sc);
                break;
            case WhileStatement wh:
                while (Test(wh.Predicate, sc))
                    try { Exec(wh.Statement, sc); }
                    catch (LoopSignal l) { if (l.Break) break; }
                break;
            case BreakStatement: throw new LoopSignal(true);
            case ContinueStatement: throw new LoopSignal(false);
            case BeginEndBlockStatement b: foreach (var x in b.StatementList.Statements) Exec(x, sc); break;
            case TryCatchStatement tc:
                try { foreach (var x in tc.TryStatements.Statements) Exec(x, sc); }
                catch (Exception e) when (e is TsqlError or PostgresException)
                {
                    LastError = AsError(e);
                    foreach (var x in tc.CatchStatements.Statements) Exec(x, sc);
                }
                break;
            case ReturnStatement r: throw new ReturnSignal(r.Expression == null ? 0 : Convert.ToInt32(Eval(r.Expression, sc)));
            case RaiseErrorStatement re:
                {
                    int sev = Convert.ToInt32(Eval(re.SecondParameter, sc));
                    // Unlike SQL Server, RAISERROR of severity 10 or lower is dropped instead of
                    // being sent as an informational message. The number is 50000 even for a
                    // message id, and no %s or %d arguments are put into the text.
                    if (sev > 10) throw new TsqlError(50000, ToText(Eval(re.FirstParameter, sc)), (byte)sev);
                    break;
                }
            case ThrowStatement th:
                // LastError stays set after its CATCH block ends, so a bare THROW later in the
                // session rethrows it, where SQL Server allows a bare THROW only inside CATCH;
                // numbered THROW here also accepts numbers below 50000, which SQL Server rejects.
                if (th.ErrorNumber == null) throw LastError ?? new TsqlError(10704, "To rethrow an error, a THROW statement must be used inside a CATCH block.");
                throw new TsqlError(Convert.ToInt32(Eval(th.ErrorNumber, sc)), ToText(Eval(th.Message, sc)));
            case PredicateSetStatement ps:
                // Only NOCOUNT takes effect, and options such as XACT_ABORT are accepted and
                // ignored, so an error never dooms the transaction as XACT_ABORT ON does in SQL
                // Server.
                if ((ps.Options & SetOptions.NoCount) != 0) nocount = ps.IsOn;
                break;
            // These are skipped, unlike SQL Server: PRINT sends no message, USE keeps the
            // database, and isolation level and IDENTITY_INSERT have no effect.
            case SetTransactionIsolationLevelStatement or SetIdentityInsertStatement or PrintStatement or UseStatement: break;
            case BeginTransactionStatement: Begin(); break;
            case CommitTransactionStatement: Commit(); break;
            case RollbackTransactionStatement: Rollback(); break;
            case ExecuteStatement ex: Execute(ex.ExecuteSpecification, sc); break;
            case ProcedureStatementBody p: SaveProc(p); break;
            case DropProcedureStatement dp:
                foreach (var o in dp.Objects)
                {
                    Procs.TryRemove(Name(o), out _);
                    if (Sql("DELETE FROM tsql_modules WHERE name = $1", Name(o)).Affected == 0 && !dp.IsIfExists)
                        throw new TsqlError(3701, $"Cannot drop the procedure '{o.BaseIdentifier.Value}', because it does not exist or you do not have permission.");
                }
                break;
            case FunctionStatementBody f:
                {
                    string sql = SqlServerStandIn.Pg.Function(f);
                    // A plain ALTER FUNCTION of a missing function succeeds here because it just
                    // drops nothing and creates, where SQL Server reports an error.
                    if (f is not CreateFunctionStatement) DropFunction(Name(f.Name));
                    Sql(sql);
                    break;
                }
            case DropFunctionStatement df:
                foreach (var o in df.Objects)
                    if (DropFunction(Name(o)) == 0 && !df.IsIfExists)
                        throw new TsqlError(3701, $"Cannot drop the function '{o.BaseIdentifier.Value}', because it does not exist or you do not have permission.");
                break;
            case SelectStatement ss when ss.QueryExpression is QuerySpecification q && q.SelectElements.Count > 0 && q.SelectElements[0] is SelectSetVariable:
                {
                    var t = Translator(ss, sc);
                    var r = Sql(t.Statement(ss), t.Params);
                    if (r.Rows.Count > 0)
                        for (int i = 0; i < q.SelectElements.Count; i++) Assign(sc, ((SelectSetVariable)q.SelectElements[i]).Variable.Name, r.Rows[^1][i]);
                    RowCount = r.Rows.Count;
                    break;
                }
            default: RunPlain(s, sc); break;
        }
    }

    void RunPlain(TSqlStatement s, Scope sc)
    {
        var t = Translator(s, sc);
        var r = Sql(t.Statement(s), t.Params);
        var cols = (s as CreateTableStatement)?.Definition.ColumnDefinitions ?? (s as AlterTableAddTableElementStatement)?.Definition.ColumnDefinitions;
        foreach (var c in cols ?? new List<ColumnDefinition>())
            if (c.ColumnIdentifier.Value is var n && n != n.ToLowerInvariant())
            {
                Names[n.ToLowerInvariant()] = n;
                Sql("INSERT INTO tsql_names VALUES ($1, $2) ON CONFLICT (name) DO UPDATE SET original = excluded.original", n.ToLowerInvariant(), n);
            }
        byte token = depth > 0 || rpc ? (byte)0xFF : (byte)0xFD;
        ushort cmd = s switch { SelectStatement => 0xC1, InsertStatement => 0xC3, DeleteStatement => 0xC4, UpdateStatement => 0xC5, _ => 0 };
        if (r.Cols != null)
        {
            w.ColMetadata(r.Cols);
            foreach (var row in r.Rows) w.Row(r.Cols, row);
            RowCount = r.Rows.Count;
        }
        else RowCount = Math.Max(r.Affected, 0);
        bool count = !nocount && (r.Cols != null || r.Affected >= 0);
        w.Done(token, (ushort)(1 | (count ? 0x10 : 0)), cmd, RowCount);
    }

    object Eval(ScalarExpression e, Scope sc)
    {
        switch (e)
        {
            case NullLiteral: return null;
            case IntegerLiteral i: return long.TryParse(i.Value, out var n) && n is >= int.MinValue and <= int.MaxValue ? (int)n : decimal.Parse(i.Value, CultureInfo.InvariantCulture);
            case NumericLiteral d: return decimal.Parse(d.Value, NumberStyles.Float, CultureInfo.InvariantCulture);
            case StringLiteral s: return s.Value;
            case VariableReference v: return Lookup(sc, v.Name).Value;
            case ParenthesisExpression p: return Eval(p.Expression, sc);
        }
        var t = Translator(e, sc);
        return Sql("SELECT " + t.Expr(e), t.Params).Rows[0][0];
    }

    bool Test(BooleanExpression b, Scope sc)
    {
        var t = Translator(b, sc);
        return Convert.ToInt32(Sql("SELECT CASE WHEN " + t.Expr(b) + " THEN 1 ELSE 0 END", t.Params).Rows[0][0]) == 1;
    }

    // ---- procedures ----
    void Execute(ExecuteSpecification spec, Scope sc)
    {
        if (spec.ExecutableEntity is ExecutableStringList sl)
        {
            RunText(string.Concat(sl.Strings.Select(x => ToText(Eval(x, sc)))), new Scope());
            return;
        }
        var pr = (ExecutableProcedureReference)spec.ExecutableEntity;
        string name = pr.ProcedureReference.ProcedureReference?.Name.BaseIdentifier.Value ?? ToText(Eval(pr.ProcedureReference.ProcedureVariable, sc));
        var args = pr.Parameters.Select(a => new Arg(a.Variable?.Name, a.ParameterValue is DefaultLiteral ? DBNull.Value : Eval(a.ParameterValue, sc), a.IsOutput)).ToList();
        Scope psc; int status = 0;
        if (name.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
        {
            bool decl = args.Count > 1 && args[1].Name == null;
            psc = ExecSql(ToText(args[0].Value), decl ? ToText(args[1].Value) : "", args.Skip(decl ? 2 : 1).ToList());
        }
        else
            (status, psc) = CallProc(name, args);
        for (int i = 0; i < args.Count; i++)
            if (args[i].Output && pr.Parameters[i].ParameterValue is VariableReference target && args[i].Param != null)
                Assign(sc, target.Name, psc[args[i].Param].Value);
        if (spec.Variable != null) Assign(sc, spec.Variable.Name, status);
    }

    (int Status, Scope Scope) CallProc(string rawName, List<Arg> args)
    {
        // Schema and database parts are dropped, so same-named procedures in different schemas
        // share one entry, unlike SQL Server.
        string name = rawName.Split('.')[^1].Trim('[', ']').ToLowerInvariant();
        var p = LoadProc(name);
        var sc = new Scope();
        int pos = 0;
        foreach (var d in p.Parameters)
        {
            string pn = d.VariableName.Value, type = TypeName(d.DataType);
            var a = args.FirstOrDefault(x => x.Name != null && x.Name.Equals(pn, StringComparison.OrdinalIgnoreCase));
            if (a == null && pos < args.Count && args[pos].Name == null) a = args[pos++];
            object v;
            if (a != null && a.Value is not DBNull) v = a.Value;
            else if (a?.Value is DBNull || d.Value != null) v = d.Value == null ? null : Eval(d.Value, sc);
            else throw new TsqlError(201, $"Procedure or function '{rawName}' expects parameter '{pn}', which was not supplied.") { Proc = rawName };
            if (a != null) a.Param = pn;
            sc[pn] = new Var(type, Coerce(v, type));
        }
        var extra = args.FirstOrDefault(a => a.Param == null);
        if (extra != null)
            throw new TsqlError(extra.Name == null ? 8144 : 8145, extra.Name == null ? $"Procedure or function {rawName} has too many arguments specified."
                : $"{extra.Name} is not a parameter for procedure {rawName}.") { Proc = rawName };
        int status = 0;
        bool outerNocount = nocount; // SET options made in a procedure end with it
        depth++;
        try { foreach (var s in p.StatementList?.Statements ?? new List<TSqlStatement>()) Exec(s, sc); }
        catch (ReturnSignal r) { status = r.Status; }
        catch (TsqlError e) { e.Proc ??= rawName; throw; }
        finally { depth--; nocount = outerNocount; }
        return (status, sc);
    }

    ProcedureStatementBody LoadProc(string name)
    {
        if (Procs.TryGetValue(name, out var p)) return p;
        var r = Sql("SELECT body FROM tsql_modules WHERE name = $1", name);
        if (r.Rows.Count == 0) throw new TsqlError(2812, $"Could not find stored procedure '{name}'.");
        var script = (TSqlScript)new TSql170Parser(true).Parse(new StringReader((string)r.Rows[0][0]), out _);
        return Procs[name] = (ProcedureStatementBody)script.Batches[0].Statements[0];
    }

    void SaveProc(ProcedureStatementBody p)
    {
        string name = Name(p.ProcedureReference.Name);
        string text = string.Concat(Enumerable.Range(p.FirstTokenIndex, p.LastTokenIndex - p.FirstTokenIndex + 1).Select(i => p.ScriptTokenStream[i].Text));
        // ALTER PROCEDURE of a missing procedure inserts it here, while SQL Server reports the
        // object as missing.
        string sql = p is CreateProcedureStatement
            ? "INSERT INTO tsql_modules (name, body) VALUES ($1, $2)"
            : "INSERT INTO tsql_modules (name, body) VALUES ($1, $2) ON CONFLICT (name) DO UPDATE SET body = excluded.body";
        try { Sql(sql, name, text); }
        catch (TsqlError e) when (e.Number == 2627) { throw new TsqlError(2714, $"There is already an object named '{p.ProcedureReference.Name.BaseIdentifier.Value}' in the database."); }
        Procs.TryRemove(name, out _);
    }

    int DropFunction(string name)
    {
        var r = Sql("SELECT oid::regprocedure::text FROM pg_proc WHERE proname = $1 AND pronamespace = 'public'::regnamespace", name);
        foreach (var row in r.Rows) Sql("DROP FUNCTION " + row[0]);
        return r.Rows.Count;
    }

    // ---- transactions ----
    byte[] Descriptor => BitConverter.GetBytes(tranId);
    void Begin()
    {
        if (TranCount++ > 0) return;
        Sql("BEGIN"); tranId++;
        w.EnvChange(8, Descriptor, Array.Empty<byte>());
    }
    void Commit()
    {
        if (TranCount == 0) throw new TsqlError(3902, "The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION.");
        if (--TranCount > 0) return;
        Sql("COMMIT");
        w.EnvChange(9, Array.Empty<byte>(), Descriptor);
    }
    void Rollback()
    {
        if (TranCount == 0) throw new TsqlError(3903, "The ROLLBACK TRANSACTION request has no corresponding BEGIN TRANSACTION.");
        TranCount = 0;
        Sql("ROLLBACK");
        w.EnvChange(10, Array.Empty<byte>(), Descriptor);
    }

    // ---- PostgreSQL ----
    sealed record Result(List<(string Name, TdsType Type)> Cols, List<object[]> Rows, int Affected);

    Result Sql(string sql, params object[] values) =>
        Sql(sql, values.Select(v => new NpgsqlParameter { Value = v }).ToList());

    /// <summary>Runs one PostgreSQL statement; inside a transaction a failed statement is undone alone, as in SQL Server.</summary>
    Result Sql(string sql, List<NpgsqlParameter> ps)
    {
        bool sp = TranCount > 0 && sql is not ("BEGIN" or "COMMIT" or "ROLLBACK");
        if (sp) Raw("SAVEPOINT tsql");
        try
        {
            using var cmd = new NpgsqlCommand(sql, pg);
            cmd.Parameters.AddRange(ps.ToArray());
            Result res;
            using (var r = cmd.ExecuteReader())
            {
                if (r.FieldCount == 0) res = new Result(null, new List<object[]>(), r.RecordsAffected);
                else
                {
                    var rows = new List<object[]>();
                    while (r.Read())
                    {
                        var row = new object[r.FieldCount];
                        r.GetValues(row);
                        for (int i = 0; i < row.Length; i++) if (row[i] is DBNull) row[i] = null;
                        rows.Add(row);
                    }
                    res = new Result(Enumerable.Range(0, r.FieldCount).Select(i => (r.GetName(i) == "?column?" ? "" : Names.GetValueOrDefault(r.GetName(i), r.GetName(i)), ColType(r.GetDataTypeName(i), i, rows))).ToList(), rows, rows.Count);
                }
            }
            if (sp) Raw("RELEASE SAVEPOINT tsql");
            return res;
        }
        catch (Exception e) when (e is PostgresException or NpgsqlException or InvalidCastException or OverflowException)
        {
            if (sp) Raw("ROLLBACK TO SAVEPOINT tsql");
            Console.Error.WriteLine($"{e.Message}\n  in: {sql}");
            throw AsError(e);
        }
    }

    void Raw(string sql) { using var c = new NpgsqlCommand(sql, pg); c.ExecuteNonQuery(); }

    /// <summary>
    /// smallint is reported as bit and every date or timestamp as datetime, which can differ from
    /// the type SQL Server would send.
    /// </summary>
    static TdsType ColType(string pgType, int i, List<object[]> rows) => System.Text.RegularExpressions.Regex.Replace(pgType, @"\([^)]*\)", "") switch
    {
        "integer" => TdsType.Int(4),
        "bigint" => TdsType.Int(8),
        "smallint" or "boolean" => TdsType.Bit,
        "numeric" => TdsType.Decimal((byte)Math.Min(38, rows.Select(r => r[i] is decimal d ? (int)d.Scale : 0).DefaultIfEmpty(0).Max())),
        "double precision" => TdsType.Float,
        "real" => TdsType.Real,
        "uuid" => TdsType.Guid,
        "date" or "timestamp without time zone" or "timestamp with time zone" => TdsType.DateTime,
        "bytea" => rows.Any(r => r[i] is byte[] { Length: > 8000 }) ? TdsType.VarBinaryMax : TdsType.VarBinary,
        _ => rows.Any(r => r[i] != null && ToText(r[i]).Length > 4000) ? TdsType.NVarCharMax : TdsType.NVarChar,
    };

    // ---- values ----
    public static string ToText(object v) => v switch
    {
        null or DBNull => null,
        string s => s,
        bool b => b ? "1" : "0",
        DateTime d => d.ToString("yyyy-MM-dd HH:mm:ss.ffffff", CultureInfo.InvariantCulture),
        Guid g => g.ToString().ToUpperInvariant(),
        byte[] b => "0x" + Convert.ToHexString(b),
        IFormattable f => f.ToString(null, CultureInfo.InvariantCulture),
        _ => v.ToString(),
    };

    /// <summary>Converts a value to a T-SQL type, as assigning it to a variable of that type does.</summary>
    public static object Coerce(object v, string type)
    {
        if (v == null || v is DBNull) return null;
        var ci = CultureInfo.InvariantCulture;
        try
        {
            switch (type)
            {
                // smallint and tinyint get no range check, so 300 is accepted here where SQL
                // Server reports an overflow.
                case "int" or "smallint" or "tinyint": return v is string s ? int.Parse(s.Trim(), ci) : v is bool b ? (b ? 1 : 0) : Convert.ToInt32(Math.Truncate(Convert.ToDecimal(v, ci)));
                case "bigint": return v is string s2 ? long.Parse(s2.Trim(), ci) : v is bool b2 ? (b2 ? 1L : 0L) : Convert.ToInt64(Math.Truncate(Convert.ToDecimal(v, ci)));
                case "bit": return v is string s3 ? s3.Trim() is "1" || s3.Trim().Equals("true", StringComparison.OrdinalIgnoreCase) : v is bool b3 ? b3 : Convert.ToDecimal(v, ci) != 0;
                case "decimal" or "numeric" or "money" or "smallmoney": return v is string s4 ? decimal.Parse(s4.Trim(), NumberStyles.Float, ci) : v is bool b4 ? (b4 ? 1m : 0m) : Convert.ToDecimal(v, ci);
                case "float" or "real": return v is string s5 ? double.Parse(s5.Trim(), ci) : Convert.ToDouble(v, ci);
                case "datetime" or "smalldatetime" or "datetime2": return v is DateTime d ? d : DateTime.Parse(ToText(v), ci);
                case "date": return (v is DateTime d2 ? d2 : DateTime.Parse(ToText(v), ci)).Date;
                case "uniqueidentifier": return v is Guid g ? g : Guid.Parse(ToText(v));
                case "binary" or "varbinary" or "image": return v as byte[] ?? throw new FormatException();
                // Declared lengths are not applied; SQL Server cuts 'abcdef' assigned to
                // varchar(3) down to 'abc'.
                case "char" or "nchar" or "varchar" or "nvarchar" or "text" or "ntext" or "sysname" or "xml": return ToText(v);
                default: return v;
            }
        }
        catch (Exception e) when (e is FormatException or InvalidCastException or OverflowException)
        {
            // Every type gets error 245, while SQL Server uses other numbers for some, such as 241
            // for dates.
            throw new TsqlError(245, $"Conversion failed when converting the value '{ToText(v)}' to data type {type}.");
        }
    }
}
