// Stand-in for Microsoft SQL Server (not the real server): one client connection. Owns a SQLite connection,
// the transaction state (@@TRANCOUNT over SQLite BEGIN IMMEDIATE / SAVEPOINT), the session settings, and runs
// batches and procedure calls by interpreting T-SQL control flow statement by statement.
using System.Globalization;
using Microsoft.Data.Sqlite;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn.Engine
{
    sealed class Var
    {
        public TsType Type;
        public object Value;
        public bool IsTable;
    }

    sealed class Frame
    {
        public Frame Parent;
        public int Depth;
        public string Proc;
        public object ReturnValue;
        public readonly Dictionary<string, Var> Vars = new Dictionary<string, Var>(StringComparer.OrdinalIgnoreCase);
        public readonly List<string> Temps = new List<string>();
    }

    enum Flow { Next, Break, Continue, Return }

    /// <summary>A SQLite constraint failure, refined into SQL Server's message by the statement that caused it.</summary>
    sealed class ConstraintError : SqlError
    {
        public int Extended;
        public ConstraintError(int ext, string msg) : base(2627, msg) { Extended = ext; }
    }

    sealed partial class Session : ISession
    {
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        readonly SqlEngine engine;
        readonly SqliteConnection conn;
        Frame frame = new Frame();
        readonly HashSet<string> tempTables = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        readonly HashSet<string> identityInsert = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        bool noCount;
        readonly HashSet<string> userSavepoints = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        int savepoints;

        public SqlError FunctionError, CaughtError;
        public string DateOrder = "mdy";
        public DateTime Now = DateTime.Now;
        public long RowCount;
        public object LastIdentity, ScopeIdentity;
        public int TranCount, LastErrorNumber, Spid;
        public int NestLevel => frame.Depth;
        public string DatabaseName => engine.DatabaseName;

        public Session(SqlEngine engine, int spid)
        {
            this.engine = engine;
            Spid = spid;
            conn = new SqliteConnection(engine.ConnectionString);
            conn.Open();
            Functions.Register(conn, this);
            Exec("PRAGMA foreign_keys=ON");
            Exec("PRAGMA busy_timeout=60000");
        }

        // ================= SQLite helpers =================

        public static KeyValuePair<string, object> P(string n, object v) => new KeyValuePair<string, object>(n, v);

        SqliteCommand Cmd(string sql, IEnumerable<KeyValuePair<string, object>> ps)
        {
            var c = conn.CreateCommand();
            c.CommandText = sql;
            c.CommandTimeout = 60;
            if (ps != null) foreach (var p in ps) c.Parameters.AddWithValue(p.Key, p.Value ?? DBNull.Value);
            return c;
        }

        SqlError Map(SqliteException e)
        {
            if (FunctionError != null) { var f = FunctionError; FunctionError = null; return f; }
            string m = e.Message;
            int q = m.IndexOf("'"), qe = m.LastIndexOf("'");
            string inner = q >= 0 && qe > q ? m.Substring(q + 1, qe - q - 1) : m;
            if (e.SqliteErrorCode == 19) return new ConstraintError(e.SqliteExtendedErrorCode, inner);
            // SQLite busy or locked errors, raised after the 60-second busy timeout, become error
            // 1222. SQL Server by default waits for a lock without limit and reports deadlocks as
            // error 1205.
            if (e.SqliteErrorCode == 5 || e.SqliteErrorCode == 6) return new SqlError(1222, "Lock request time out period exceeded.");
            if (inner.StartsWith("no such table: ")) return new SqlError(208, "Invalid object name '" + inner.Substring(15).Replace("main.", "") + "'.");
            if (inner.StartsWith("no such column: ")) return new SqlError(207, "Invalid column name '" + inner.Substring(16) + "'.");
            return new SqlError(50000, "SQL Server stand-in (SQLite): " + inner);
        }

        public List<object[]> Rows(string sql, IEnumerable<KeyValuePair<string, object>> ps)
        {
            try
            {
                using var c = Cmd(sql, ps);
                using var r = c.ExecuteReader();
                var list = new List<object[]>();
                while (r.Read())
                {
                    var row = new object[r.FieldCount];
                    for (int i = 0; i < row.Length; i++) row[i] = r.IsDBNull(i) ? null : r.GetValue(i);
                    list.Add(row);
                }
                return list;
            }
            catch (SqliteException e) { throw Map(e); }
        }
        public List<object[]> Rows(string sql, params KeyValuePair<string, object>[] ps) => Rows(sql, (IEnumerable<KeyValuePair<string, object>>)ps);

        public object Scalar(string sql, params KeyValuePair<string, object>[] ps) => Rows(sql, ps).FirstOrDefault()?[0];
        public object ScalarSql(string sql, Dictionary<string, object> ps = null) => Rows(sql, ps).FirstOrDefault()?[0];

        public int Exec(string sql, IEnumerable<KeyValuePair<string, object>> ps)
        {
            try { using var c = Cmd(sql, ps); return c.ExecuteNonQuery(); }
            catch (SqliteException e) { throw Map(e); }
        }
        public int Exec(string sql, params KeyValuePair<string, object>[] ps) => Exec(sql, (IEnumerable<KeyValuePair<string, object>>)ps);
        void TryExec(string sql) { try { Exec(sql); } catch (SqlError) { } }

        bool SqliteInTx => SQLitePCL.raw.sqlite3_get_autocommit(conn.Handle) == 0;

        /// <summary>Runs a statement so that it has all its effect or none: its own write transaction, or a savepoint.</summary>
        void Atomic(Action a)
        {
            if (SqliteInTx)
            {
                string sp = "s" + (++savepoints);
                Exec("SAVEPOINT " + sp);
                try { a(); Exec("RELEASE " + sp); }
                catch { TryExec("ROLLBACK TO " + sp); TryExec("RELEASE " + sp); throw; }
                finally { savepoints--; }
            }
            else
            {
                Exec("BEGIN IMMEDIATE");
                try { a(); Exec("COMMIT"); }
                catch { TryExec("ROLLBACK"); throw; }
            }
        }

        // ================= transactions =================

        public bool InTransaction => TranCount > 0;

        public void Begin()
        {
            if (TranCount == 0 && !SqliteInTx) Exec("BEGIN IMMEDIATE");
            TranCount++;
        }

        public void Commit()
        {
            if (TranCount == 0) throw new SqlError(3902, "The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION.");
            if (--TranCount == 0 && SqliteInTx) Exec("COMMIT");
        }

        public void Rollback()
        {
            if (SqliteInTx) TryExec("ROLLBACK");
            TranCount = 0;
            tables.Clear();
        }

        public void Reset()
        {
            Rollback();
            foreach (var r in Rows("SELECT name FROM temp.sqlite_master WHERE type='table'")) TryExec("DROP TABLE IF EXISTS temp." + Q((string)r[0]));
            userSavepoints.Clear();
            tempTables.Clear();
            identityInsert.Clear();
            frame = new Frame();
            noCount = false; DateOrder = "mdy";
            RowCount = 0; LastIdentity = ScopeIdentity = null; CaughtError = null; LastErrorNumber = 0;
            tables.Clear();
        }

        public void Dispose()
        {
            try { Rollback(); } catch (SqlError) { }
            conn.Dispose();
        }

        // ================= entry points =================

        public void ExecuteBatch(string sql, IReadOnlyList<Parameter> parameters, IResultSink sink)
        {
            Guard(() =>
            {
                Now = DateTime.Now;
                var statements = engine.Parse(sql);
                var f = new Frame { Parent = frame, Depth = frame.Depth };
                foreach (var p in parameters ?? Array.Empty<Parameter>())
                    f.Vars[p.Name.StartsWith("@") ? p.Name : "@" + p.Name] = new Var { Type = Conv.TypeOfParameter(p), Value = Conv.ToDb(p.Value) };
                RunFrame(f, statements, sink, false);
                foreach (var p in parameters ?? Array.Empty<Parameter>())
                    if (p.Output && f.Vars.TryGetValue(p.Name.StartsWith("@") ? p.Name : "@" + p.Name, out var v)) p.Value = Conv.ToClient(v.Value, v.Type);
            });
        }

        public int ExecuteProcedure(string name, IReadOnlyList<Parameter> parameters, IResultSink sink)
        {
            int rc = 0;
            Guard(() =>
            {
                Now = DateTime.Now;
                string n = name.Split('.').Last().Trim('[', ']');
                if (n.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
                {
                    var ps = parameters ?? Array.Empty<Parameter>();
                    string text = ps.Count > 0 ? ps[0].Value as string : "";
                    var rest = ps.Skip(ps.Count > 1 && !(ps[1].Name ?? "").Equals("@params", StringComparison.OrdinalIgnoreCase) ? 1 : 2).Where(p => !string.IsNullOrEmpty(p.Name)).ToList();
                    ExecuteBatch(text, rest, sink);
                    return;
                }
                var args = (parameters ?? Array.Empty<Parameter>()).Select(p => new Arg
                {
                    Name = string.IsNullOrEmpty(p.Name) ? null : p.Name.StartsWith("@") ? p.Name : "@" + p.Name,
                    Value = Conv.ToDb(p.Value), Type = Conv.TypeOfParameter(p), Output = p.Output, Client = p
                }).ToList();
                rc = CallProcedure(n, args, sink);
            });
            return rc;
        }

        void Guard(Action a)
        {
            try { a(); }
            catch (SqlError e) { LastErrorNumber = e.Number; FunctionError = null; throw; }
            catch (SqliteException e) { var m = Map(e); LastErrorNumber = m.Number; throw m; }
            catch (Exception e) when (e is InvalidCastException || e is FormatException || e is OverflowException || e is ArgumentException || e is InvalidOperationException || e is NullReferenceException || e is IndexOutOfRangeException || e is KeyNotFoundException)
            {
                LastErrorNumber = 50000;
                throw new SqlError(50000, "SQL Server stand-in internal error: " + e.Message);
            }
        }

        sealed class Arg
        {
            public string Name;
            public object Value;
            public TsType Type;
            public bool Output, Default;
            public Parameter Client;
            public string OutVar;
        }

        void RunFrame(Frame f, IList<TSqlStatement> statements, IResultSink sink, bool isProc)
        {
            var saved = frame;
            frame = f;
            try
            {
                foreach (var st in statements)
                    if (Run(st, sink) == Flow.Return) break;
            }
            finally
            {
                foreach (var t in f.Temps)
                    if (isProc || t.StartsWith("@")) { TryExec("DROP TABLE IF EXISTS temp." + Q(t.StartsWith("@") ? "@" + f.Depth + "_" + t.Substring(1) : t)); tempTables.Remove(t); }
                frame = saved;
                tables.Clear();
            }
        }

        int CallProcedure(string name, List<Arg> args, IResultSink sink)
        {
            var proc = engine.GetProcedure(this, name) ?? throw new SqlError(2812, "Could not find stored procedure '" + name + "'.");
            if (frame.Depth >= 32) throw new SqlError(217, "Maximum stored procedure, function, trigger, or view nesting level exceeded (limit 32).");
            var f = new Frame { Parent = frame, Depth = frame.Depth + 1, Proc = proc.ProcedureReference.Name.BaseIdentifier.Value };
            int pos = 0;
            var used = new HashSet<Arg>();
            foreach (var a in args.Where(a => a.Name != null))
                if (!proc.Parameters.Any(p => p.VariableName.Value.Equals(a.Name, StringComparison.OrdinalIgnoreCase)))
                    throw new SqlError(8145, a.Name + " is not a parameter for procedure " + f.Proc + ".");
            if (args.Count(a => a.Name == null) > proc.Parameters.Count)
                throw new SqlError(8144, "Procedure or function " + f.Proc + " has too many arguments specified.");
            foreach (var p in proc.Parameters)
            {
                string pn = p.VariableName.Value;
                var type = Translator.TypeOf(p.DataType);
                var a = args.FirstOrDefault(x => x.Name != null && x.Name.Equals(pn, StringComparison.OrdinalIgnoreCase))
                        ?? (pos < args.Count && args[pos].Name == null ? args[pos] : null);
                if (a != null && a.Name == null) pos++;
                object v;
                if (a != null && !a.Default) { v = Conv.Convert(a.Value, a.Type, type, 0, false, DateOrder); used.Add(a); }
                else if (p.Value != null) v = Conv.Convert(Eval(p.Value, null, out var dt), dt, type, 0, false, DateOrder);
                else throw new SqlError(201, "Procedure or function '" + f.Proc + "' expects parameter '" + pn + "', which was not supplied.");
                f.Vars[pn] = new Var { Type = type, Value = v };
                if (a != null) a.OutVar = pn;
            }
            object savedScope = ScopeIdentity;
            bool savedNoCount = noCount;
            RunFrame(f, proc.StatementList?.Statements ?? (IList<TSqlStatement>)new List<TSqlStatement>(), sink, true);
            noCount = savedNoCount;
            ScopeIdentity = savedScope;
            foreach (var a in args.Where(a => a.Output && a.OutVar != null))
            {
                var v = f.Vars[a.OutVar];
                a.Value = v.Value; a.Type = v.Type;
                if (a.Client != null) a.Client.Value = Conv.ToClient(v.Value, v.Type);
            }
            return f.ReturnValue == null ? 0 : Convert.ToInt32(f.ReturnValue, Inv);
        }

        // ================= variables and evaluation =================

        public Var Var(string name)
        {
            if (frame.Vars.TryGetValue(name, out var v)) return v;
            throw new SqlError(137, "Must declare the scalar variable \"" + name + "\".");
        }

        public object Eval(ScalarExpression e, Scope scope, out TsType type)
        {
            var tr = new Translator(this);
            var x = tr.Scalar(e, scope ?? new Scope(null));
            type = x.Type;
            return x.HasConst ? x.Const : ScalarSql("SELECT " + x.Sql, tr.Params);
        }
        public object Eval(ScalarExpression e, Scope scope) => Eval(e, scope, out _);

        bool EvalBool(BooleanExpression b)
        {
            var tr = new Translator(this);
            string sql = tr.Bool(b, new Scope(null));
            return Convert.ToInt64(ScalarSql("SELECT CASE WHEN " + sql + " THEN 1 ELSE 0 END", tr.Params)) == 1;
        }

        void Assign(string name, AssignmentKind kind, object value, TsType type)
        {
            var v = Var(name);
            if (kind != AssignmentKind.Equals)
            {
                object cur = v.Value;
                if (cur == null || value == null) value = null;
                else if (kind == AssignmentKind.AddEquals && v.Type.IsString) value = Conv.ToText(cur, v.Type) + Conv.ToText(value, type);
                else
                {
                    decimal a = Conv.ToDecimal(cur), b = Conv.ToDecimal(value);
                    if ((kind == AssignmentKind.DivideEquals || kind == AssignmentKind.ModEquals) && b == 0) throw new SqlError(8134, "Divide by zero error encountered.");
                    decimal r = kind switch
                    {
                        AssignmentKind.AddEquals => a + b, AssignmentKind.SubtractEquals => a - b, AssignmentKind.MultiplyEquals => a * b,
                        AssignmentKind.DivideEquals => v.Type.IsInteger ? decimal.Truncate(a / b) : a / b, AssignmentKind.ModEquals => a % b,
                        _ => throw new SqlError(40000, "The SQL Server stand-in does not support this assignment operator.")
                    };
                    value = (double)r;
                    type = null;
                }
            }
            v.Value = Conv.Convert(value, type, v.Type, 0, false, DateOrder);
        }

        // ================= statements =================

        Flow Run(TSqlStatement st, IResultSink sink)
        {
            Now = DateTime.Now;
            try { return RunStatement(st, sink); }
            catch (SqlError e) when (!e.Data.Contains("placed"))
            {
                e.Data["placed"] = true;
                e.Line = st.StartLine;
                e.Procedure = frame.Proc ?? "";
                throw;
            }
        }

        Flow RunBlock(IEnumerable<TSqlStatement> list, IResultSink sink)
        {
            foreach (var s in list)
            {
                var f = Run(s, sink);
                if (f != Flow.Next) return f;
            }
            return Flow.Next;
        }

        void Done(IResultSink sink, StatementKind kind, long? n) => sink.Done(kind, noCount ? null : n);

        Flow RunStatement(TSqlStatement st, IResultSink sink)
        {
            switch (st)
            {
                case SelectStatement s: RunSelect(s, sink); break;
                case InsertStatement s: RunInsert(s, sink); break;
                case UpdateStatement s: RunUpdate(s, sink); break;
                case DeleteStatement s: RunDelete(s, sink); break;
                case BeginEndBlockStatement b: return RunBlock(b.StatementList.Statements, sink);
                case IfStatement s:
                    if (EvalBool(s.Predicate)) return Run(s.ThenStatement, sink);
                    return s.ElseStatement != null ? Run(s.ElseStatement, sink) : Flow.Next;
                case WhileStatement w:
                    while (EvalBool(w.Predicate))
                    {
                        var f = Run(w.Statement, sink);
                        if (f == Flow.Break) break;
                        if (f == Flow.Return) return f;
                    }
                    break;
                case BreakStatement _: return Flow.Break;
                case ContinueStatement _: return Flow.Continue;
                case ReturnStatement r:
                    frame.ReturnValue = r.Expression == null ? 0L : Conv.Convert(Eval(r.Expression, null, out var rt), rt, TsType.Int) ?? 0L;
                    return Flow.Return;
                case DeclareVariableStatement d:
                    foreach (var el in d.Declarations)
                    {
                        var type = Translator.TypeOf(el.DataType);
                        // Declaring the same name again in one frame reuses the variable silently.
                        // SQL Server rejects a second DECLARE of a name in a batch with error 134.
                        if (!frame.Vars.TryGetValue(el.VariableName.Value, out var v)) frame.Vars[el.VariableName.Value] = v = new Var { Type = type };
                        if (el.Value != null) v.Value = Conv.Convert(Eval(el.Value, null, out var vt), vt, type, 0, false, DateOrder);
                    }
                    break;
                case DeclareTableVariableStatement dt:
                {
                    string n = dt.Body.VariableName.Value;
                    if (frame.Vars.ContainsKey(n)) break;   // declared once, as if at compile time (e.g. inside a WHILE)
                    var t = new TableInfo { Name = n, Temp = true, Raw = TempName(n) };
                    DefineTable(t, dt.Body.Definition);
                    TryExec("DROP TABLE IF EXISTS temp." + Q(t.Raw));
                    CreateTableRaw(t);
                    frame.Vars[n] = new Var { IsTable = true };
                    frame.Temps.Add(n);
                    break;
                }
                case SetVariableStatement sv:
                {
                    if (sv.Expression == null) throw new SqlError(40000, "The SQL Server stand-in does not support cursors.");
                    var val = Eval(sv.Expression, null, out var t);
                    Assign(sv.Variable.Name, sv.AssignmentKind, val, t);
                    RowCount = 1;
                    break;
                }
                // PRINT is evaluated only for its errors, and no message reaches the sink. SQL
                // Server sends the text to the client as an informational message.
                case PrintStatement p: Eval(p.Expression, null); break;
                case RaiseErrorStatement re: RaiseError(re); break;
                case ThrowStatement th:
                    if (th.ErrorNumber == null)
                    {
                        if (CaughtError == null) throw new SqlError(10704, "To rethrow an error, a THROW statement must be used inside a CATCH block.");
                        throw CaughtError;
                    }
                    throw new SqlError(Convert.ToInt32(Eval(th.ErrorNumber, null), Inv), Conv.ToText(Eval(th.Message, null), null))
                    { State = Convert.ToByte(Eval(th.State, null), Inv) };
                case TryCatchStatement tc:
                {
                    try { return RunBlock(tc.TryStatements.Statements, sink); }
                    catch (SqlError e)
                    {
                        var prev = CaughtError;
                        CaughtError = e;
                        LastErrorNumber = e.Number;
                        try { return RunBlock(tc.CatchStatements.Statements, sink); }
                        finally { CaughtError = prev; }
                    }
                }
                case ExecuteStatement ex: RunExecute(ex.ExecuteSpecification, sink); break;
                case BeginTransactionStatement _:
                    if (TranCount == 0) { Begin(); sink.Transaction(TransactionEvent.Begin); } else TranCount++;
                    break;
                case CommitTransactionStatement _:
                    Commit();
                    if (TranCount == 0) sink.Transaction(TransactionEvent.Commit);
                    break;
                case RollbackTransactionStatement rb:
                {
                    string sp = rb.Name?.Value;
                    if (TranCount == 0) throw new SqlError(3903, "The ROLLBACK TRANSACTION request has no corresponding BEGIN TRANSACTION.");
                    if (sp != null && userSavepoints.Contains(sp)) { Exec("ROLLBACK TO " + Q("u_" + sp)); break; }
                    // A name that is not a savepoint rolls back everything here. SQL Server raises
                    // error 6401 unless the name is that of the outermost transaction.
                    Rollback();
                    sink.Transaction(TransactionEvent.Rollback);
                    break;
                }
                case SaveTransactionStatement sv:
                    if (TranCount == 0) throw new SqlError(628, "Cannot issue SAVE TRANSACTION when there is no active transaction.");
                    Exec("SAVEPOINT " + Q("u_" + sv.Name.Value));
                    userSavepoints.Add(sv.Name.Value);
                    break;
                case PredicateSetStatement ps:
                    // Only NOCOUNT is kept. Other predicate options such as ANSI_NULLS or
                    // QUOTED_IDENTIFIER have no effect here, unlike in SQL Server.
                    if ((ps.Options & SetOptions.NoCount) != 0) noCount = ps.IsOn;
                    break;
                case SetCommandStatement sc:
                    foreach (var c in sc.Commands)
                        if (c is GeneralSetCommand g && g.CommandType == GeneralSetCommandType.DateFormat)
                        {
                            string v = (g.Parameter as Literal)?.Value ?? Conv.ToText(Eval(g.Parameter, null), null);
                            v = v.ToLowerInvariant();
                            if (v != "mdy" && v != "dmy" && v != "ymd" && v != "ydm" && v != "myd" && v != "dym") throw new SqlError(2741, "SET DATEFORMAT date order '" + v + "' is invalid.");
                            DateOrder = v;
                        }
                    break;
                case SetIdentityInsertStatement si:
                {
                    var t = FindTable(si.Table.BaseIdentifier.Value);
                    if (si.IsOn) identityInsert.Add(t.Name); else identityInsert.Remove(t.Name);
                    break;
                }
                // SET ROWCOUNT does not limit rows here, and USE does not switch databases. SQL
                // Server applies both.
                case SetTransactionIsolationLevelStatement _: case UseStatement _: case SetRowCountStatement _: case SetStatisticsStatement _: case SetOnOffStatement _:
                    break;
                case CreateTableStatement ct: Atomic(() => CreateTable(ct)); Done(sink, StatementKind.Other, null); break;
                case AlterTableAddTableElementStatement at: Ddl(() => AlterTableAdd(at)); Done(sink, StatementKind.Other, null); break;
                case AlterTableDropTableElementStatement ad: Ddl(() => AlterTableDrop(ad)); Done(sink, StatementKind.Other, null); break;
                case AlterTableAlterColumnStatement ac: Ddl(() => AlterColumn(ac)); Done(sink, StatementKind.Other, null); break;
                case AlterTableConstraintModificationStatement cm: Ddl(() => AlterConstraint(cm)); Done(sink, StatementKind.Other, null); break;
                case DropTableStatement dt: Atomic(() => DropTable(dt)); Done(sink, StatementKind.Other, null); break;
                case TruncateTableStatement tt: Atomic(() => Truncate(tt)); Done(sink, StatementKind.Other, null); break;
                case CreateIndexStatement ci: Atomic(() => CreateIndex(ci)); Done(sink, StatementKind.Other, null); break;
                // Nothing is dropped in SQLite, so the index stays in place. SQL Server removes
                // it.
                case DropIndexStatement _: Done(sink, StatementKind.Other, null); break;
                case ProcedureStatementBody pb: Atomic(() => engine.SaveProcedure(this, pb)); Done(sink, StatementKind.Other, null); break;
                case DropProcedureStatement dp: Atomic(() => engine.DropProcedures(this, dp)); Done(sink, StatementKind.Other, null); break;
                case TSqlStatement other when other.GetType().Name.StartsWith("Set"):
                    break;   // other SET options (TEXTSIZE, LANGUAGE, DATEFIRST, LOCK_TIMEOUT, ...) are accepted and ignored
                default:
                    throw new SqlError(40000, "The SQL Server stand-in does not support the statement " + st.GetType().Name.Replace("Statement", "") + ".");
            }
            return Flow.Next;
        }

        /// <summary>DDL that may rebuild a table: outside a transaction the rebuild manages its own.</summary>
        void Ddl(Action a)
        {
            if (SqliteInTx) Atomic(a);
            else a();
        }

        void RaiseError(RaiseErrorStatement re)
        {
            var first = Eval(re.FirstParameter, null);
            int severity = Convert.ToInt32(Eval(re.SecondParameter, null) ?? 16L, Inv);
            int state = Convert.ToInt32(Eval(re.ThirdParameter, null) ?? 1L, Inv);
            int number = 50000;
            string msg;
            if (first is long id) { number = (int)id; msg = "Error " + id + "."; }
            else
            {
                msg = Conv.ToText(first, null) ?? "";
                var args = re.OptionalParameters.Select(p => Eval(p, null)).ToList();
                int ai = 0;
                // Flags, width and precision are matched but not applied, and %x, %o and %u get
                // the value's plain text. SQL Server's RAISERROR formats each argument by its
                // specification.
                msg = System.Text.RegularExpressions.Regex.Replace(msg, @"%[-+ 0#]*(\d+|\*)?(?:\.(\d+))?(?:h|l)?([sdiuxXo])", m =>
                {
                    if (ai >= args.Count) return "(null)";
                    var v = args[ai++];
                    return v == null ? "(null)" : Conv.ToText(v, null);
                });
            }
            // Severity 10 or lower returns with the message dropped. SQL Server delivers it to the
            // client as an informational message.
            if (severity <= 10) return;
            throw new SqlError(number, msg) { Severity = (byte)Math.Min(severity, 25), State = (byte)Math.Max(0, Math.Min(state, 255)) };
        }

        void RunExecute(ExecuteSpecification spec, IResultSink sink)
        {
            switch (spec.ExecutableEntity)
            {
                case ExecutableProcedureReference pr:
                {
                    string name = pr.ProcedureReference.ProcedureReference != null
                        ? pr.ProcedureReference.ProcedureReference.Name.BaseIdentifier.Value
                        : Conv.ToText(Eval(pr.ProcedureReference.ProcedureVariable, null), null).Split('.').Last().Trim('[', ']');
                    var args = new List<Arg>();
                    foreach (var p in pr.Parameters)
                    {
                        var a = new Arg { Name = p.Variable?.Name, Output = p.IsOutput };
                        if (p.ParameterValue is DefaultLiteral) a.Default = true;
                        else if (p.ParameterValue is ColumnReferenceExpression cr && cr.MultiPartIdentifier?.Identifiers.Count == 1)
                        { a.Value = Session.Last(cr.MultiPartIdentifier); a.Type = TsType.VarChar(-1); }   // EXEC p abc  (an unquoted string)
                        else a.Value = Eval(p.ParameterValue, null, out a.Type);
                        args.Add(a);
                    }
                    int rc;
                    if (name.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase)) rc = ExecSql(args, sink);
                    else rc = CallProcedure(name, args, sink);
                    for (int i = 0; i < args.Count; i++)
                        if (args[i].Output && pr.Parameters[i].ParameterValue is VariableReference vr && args[i].OutVar != null)
                            Assign(vr.Name, AssignmentKind.Equals, args[i].Value, args[i].Type);
                    if (spec.Variable != null) Assign(spec.Variable.Name, AssignmentKind.Equals, (long)rc, TsType.Int);
                    break;
                }
                case ExecutableStringList sl:
                {
                    string text = string.Concat(sl.Strings.Select(x => Conv.ToText(Eval(x, null), null)));
                    var f = new Frame { Parent = frame, Depth = frame.Depth + 1, Proc = frame.Proc };
                    RunFrame(f, engine.Parse(text), sink, false);
                    break;
                }
                default: throw new SqlError(40000, "The SQL Server stand-in does not support this EXECUTE form.");
            }
        }

        /// <summary>EXEC sp_executesql @stmt, N'@a int, ...', @a = 1, ... inside a batch or procedure.</summary>
        int ExecSql(List<Arg> args, IResultSink sink)
        {
            string text = Conv.ToText(args[0].Value, null);
            var f = new Frame { Parent = frame, Depth = frame.Depth + 1, Proc = frame.Proc };
            if (args.Count > 1 && args[1].Value is string decl && decl.Trim().Length > 0)
            {
                var d = engine.Parse("DECLARE " + decl).OfType<DeclareVariableStatement>().SelectMany(x => x.Declarations).ToList();
                int pos = 2;
                foreach (var el in d)
                {
                    var type = Translator.TypeOf(el.DataType);
                    var a = args.Skip(2).FirstOrDefault(x => x.Name != null && x.Name.Equals(el.VariableName.Value, StringComparison.OrdinalIgnoreCase))
                            ?? (pos < args.Count && args[pos].Name == null ? args[pos++] : null);
                    f.Vars[el.VariableName.Value] = new Var { Type = type, Value = a == null ? null : Conv.Convert(a.Value, a.Type, type, 0, false, DateOrder) };
                    if (a != null) a.OutVar = el.VariableName.Value;
                }
            }
            RunFrame(f, engine.Parse(text), sink, false);
            foreach (var a in args.Where(x => x.Output && x.OutVar != null)) { a.Value = f.Vars[a.OutVar].Value; a.Type = f.Vars[a.OutVar].Type; }
            return 0;
        }
    }
}
