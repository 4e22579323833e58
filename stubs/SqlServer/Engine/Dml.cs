// Stand-in for Microsoft SQL Server (not the real server): SELECT (results, SELECT INTO, SELECT @v = ...) and
// INSERT / UPDATE / DELETE / TRUNCATE. The rows to write are computed by SQLite, then converted and checked in
// C# against the target columns (type conversion, truncation, NOT NULL, foreign keys, identity) so errors carry
// SQL Server's numbers and messages; each statement is atomic.
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn.Engine
{
    sealed partial class Session
    {
        string Db => engine.DatabaseName;

        static Column[] Columns(List<OutCol> cols, List<object[]> rows, out TsType[] types)
        {
            types = new TsType[cols.Count];
            var result = new Column[cols.Count];
            for (int i = 0; i < cols.Count; i++)
            {
                types[i] = cols[i].Type ?? Conv.InferType(rows.Select(r => r[i]));
                result[i] = types[i].ToColumn(cols[i].Name);
            }
            return result;
        }

        void RunSelect(SelectStatement st, IResultSink sink)
        {
            var tr = new Translator(this);
            var q = tr.Select(st, new Scope(null));
            if (st.Into != null) { SelectInto(st.Into.BaseIdentifier.Value, q, tr, sink); return; }
            var rows = Rows(q.Sql, tr.Params);
            if (q.Assign != null)
            {
                foreach (var r in rows)
                    for (int i = 0; i < q.Assign.Count; i++) Assign(q.Assign[i].Var, q.Assign[i].Kind, r[i], q.Cols[i].Type);
                RowCount = rows.Count;
                return;
            }
            var cols = Columns(q.Cols, rows, out var types);
            var output = new List<object[]>(rows.Count);
            foreach (var r in rows)
            {
                var o = new object[r.Length];
                for (int i = 0; i < r.Length; i++) o[i] = Conv.ToClient(r[i], types[i]);
                output.Add(o);
            }
            RowCount = rows.Count;
            sink.Rows(cols, output);
            Done(sink, StatementKind.Select, rows.Count);
        }

        void SelectInto(string name, Query q, Translator tr, IResultSink sink)
        {
            Atomic(() =>
            {
                var rows = Rows(q.Sql, tr.Params);
                bool temp = name.StartsWith("#");
                if (temp ? FindTable(name, false) != null : ObjectType(name) != null)
                    throw new SqlError(2714, "There is already an object named '" + name + "' in the database.");
                Columns(q.Cols, rows, out var types);
                var t = new TableInfo { Name = name, Temp = temp, Raw = name };
                for (int i = 0; i < q.Cols.Count; i++)
                {
                    if (q.Cols[i].Name.Length == 0) throw new SqlError(1038, "An object or column name is missing or empty. For SELECT INTO statements, verify each column has a name.");
                    t.Cols.Add(new ColumnInfo { Name = q.Cols[i].Name, Type = types[i], Decl = types[i].Decl() });
                }
                CreateTableRaw(t);
                InsertRows(t, t.Cols, rows, types, "INSERT");
                RowCount = rows.Count;
            });
            Done(sink, StatementKind.Insert, RowCount);
        }

        TableInfo Target(TableReference t) => t switch
        {
            NamedTableReference n => FindTable(n.SchemaObject.BaseIdentifier.Value),
            VariableTableReference v => FindTable(v.Variable.Name),
            _ => throw new SqlError(40000, "The SQL Server stand-in does not support this INSERT/UPDATE/DELETE target.")
        };

        static readonly object DefaultMarker = new object();

        void RunInsert(InsertStatement st, IResultSink sink)
        {
            var spec = st.InsertSpecification;
            // OUTPUT and OUTPUT INTO are rejected here, although SQL Server supports them on
            // INSERT, UPDATE and DELETE.
            if (spec.OutputClause != null || spec.OutputIntoClause != null) throw new SqlError(40000, "The SQL Server stand-in does not support OUTPUT clauses.");
            var tr = new Translator(this);
            var scope = new Scope(null);
            string with = tr.With(st.WithCtesAndXmlNamespaces, scope);
            var t = Target(spec.Target);
            // With IDENTITY_INSERT on and no column list, this stub expects a value for the
            // identity column. SQL Server rejects that case with error 8101, because it requires
            // an explicit column list.
            var cols = spec.Columns.Count > 0
                ? spec.Columns.Select(c => t.Col(Last(c.MultiPartIdentifier)) ?? throw new SqlError(207, "Invalid column name '" + Last(c.MultiPartIdentifier) + "'.")).ToList()
                : t.Cols.Where(c => !c.Identity || identityInsert.Contains(t.Name)).ToList();
            var ident = cols.FirstOrDefault(c => c.Identity);
            if (ident != null && !identityInsert.Contains(t.Name))
                throw new SqlError(544, "Cannot insert explicit value for identity column in table '" + t.Name + "' when IDENTITY_INSERT is set to OFF.");
            List<object[]> rows = new List<object[]>();
            TsType[] types = new TsType[cols.Count];
            switch (spec.InsertSource)
            {
                case ValuesInsertSource v:
                    if (v.IsDefaultValues) { cols.Clear(); rows.Add(new object[0]); break; }
                    foreach (var rv in v.RowValues)
                    {
                        if (rv.ColumnValues.Count != cols.Count)
                            throw new SqlError(rv.ColumnValues.Count > cols.Count ? 110 : 109, rv.ColumnValues.Count > cols.Count
                                ? "There are fewer columns in the INSERT statement than values specified in the VALUES clause. The number of values in the VALUES clause must match the number of columns specified in the INSERT statement."
                                : "There are more columns in the INSERT statement than values specified in the VALUES clause. The number of values in the VALUES clause must match the number of columns specified in the INSERT statement.");
                        var row = new object[cols.Count];
                        var exprs = new List<(int, Expr)>();
                        var rtr = new Translator(this);
                        for (int i = 0; i < cols.Count; i++)
                        {
                            if (rv.ColumnValues[i] is DefaultLiteral) { row[i] = DefaultMarker; continue; }
                            var e = rtr.Scalar(rv.ColumnValues[i], scope);
                            types[i] = rows.Count == 0 ? e.Type : TsType.Common(types[i], e.Type);
                            if (e.HasConst) row[i] = e.Const; else exprs.Add((i, e));
                        }
                        if (exprs.Count > 0)
                        {
                            var vals = Rows(with + "SELECT " + string.Join(", ", exprs.Select(x => x.Item2.Sql)), rtr.Params)[0];
                            for (int k = 0; k < exprs.Count; k++) row[exprs[k].Item1] = vals[k];
                        }
                        rows.Add(row);
                    }
                    break;
                case SelectInsertSource s:
                {
                    var q = tr.QueryExpr(s.Select, scope, null);
                    if (q.Cols.Count != cols.Count)
                        throw new SqlError(120, "The select list for the INSERT statement contains " + (q.Cols.Count < cols.Count ? "fewer" : "more") + " items than the insert list. The number of SELECT values must match the number of INSERT columns.");
                    rows = Rows(with + q.Sql, tr.Params);
                    types = q.Cols.Select(c => c.Type).ToArray();
                    break;
                }
                case ExecuteInsertSource ex:
                {
                    var cap = new CaptureSink();
                    RunExecute(ex.Execute, cap);
                    foreach (var (c, r) in cap.Sets)
                    {
                        if (c.Length != cols.Count) throw new SqlError(213, "Column name or number of supplied values does not match table definition.");
                        types = c.Select(x => TsType.Of(x.Type == SqlType.Decimal ? "decimal" : x.Type.ToString(), x.Type == SqlType.Decimal ? x.Precision : x.Length, x.Scale)).ToArray();
                        rows.AddRange(r.Select(x => x.Select(Conv.ToDb).ToArray()));
                    }
                    break;
                }
            }
            Atomic(() => InsertRows(t, cols, rows, types, "INSERT"));
            RowCount = rows.Count;
            Done(sink, StatementKind.Insert, rows.Count);
        }

        sealed class CaptureSink : IResultSink
        {
            public readonly List<(Column[], IReadOnlyList<object[]>)> Sets = new List<(Column[], IReadOnlyList<object[]>)>();
            public void Rows(Column[] columns, IReadOnlyList<object[]> rows) => Sets.Add((columns, rows));
            public void Done(StatementKind kind, long? rowCount) { }
            public void Transaction(TransactionEvent e) { }
        }

        SqlError NullError(ColumnInfo c, TableInfo t, string verb) =>
            new SqlError(515, "Cannot insert the value NULL into column '" + c.Name + "', table '" + (t.Temp ? "tempdb.dbo." : Db + ".dbo.") + t.Name + "'; column does not allow nulls. " + verb + " fails.");

        object Store(object v, TsType from, ColumnInfo c, TableInfo t, string verb)
        {
            var r = Conv.Convert(v, from, c.Type, 0, true, DateOrder);
            if (r == null && c.NotNull) throw NullError(c, t, verb);
            return r;
        }

        /// <summary>Checks that each foreign key of t finds its parent row for the given column values.</summary>
        void CheckParents(TableInfo t, Func<string, (bool, object)> value, string verb, IEnumerable<string> changed = null)
        {
            foreach (var fk in t.Fks)
            {
                if (changed != null && !fk.Cols.Any(c => changed.Contains(c, StringComparer.OrdinalIgnoreCase))) continue;
                var vals = fk.Cols.Select(value).ToList();
                if (vals.Any(x => !x.Item1 || x.Item2 == null)) continue;
                var parent = FindTable(fk.RefTable);
                var where = string.Join(" AND ", fk.RefCols.Select((c, i) => Q(c) + " = @k" + i));
                if (Scalar("SELECT 1 FROM " + parent.SqlName + " WHERE " + where + " LIMIT 1", vals.Select((x, i) => P("@k" + i, x.Item2)).ToArray()) == null)
                    throw new SqlError(547, "The " + verb + " statement conflicted with the FOREIGN KEY constraint \"" + fk.Name + "\". The conflict occurred in database \""
                        + Db + "\", table \"dbo." + parent.Name + "\", column '" + fk.RefCols[0] + "'.");
            }
        }

        SqlError KeyError(ConstraintError e, TableInfo t, Func<string, object> value, string verb, string rowids = null, IEnumerable<KeyValuePair<string, object>> ps = null)
        {
            if (e.Extended == 1555 || e.Extended == 2067)
            {
                var k = t.Constraints.Where(x => x.Kind != "FOREIGN KEY").FirstOrDefault(x => x.Cols.All(c => e.Message.Contains("." + c, StringComparison.OrdinalIgnoreCase)))
                        ?? t.Pk;
                // SQL Server's 2601 message also names the unique index and gives the duplicate
                // key value. This stub leaves both out.
                if (k == null) return new SqlError(2601, "Cannot insert duplicate key row in object 'dbo." + t.Name + "' with unique index.");
                return new SqlError(2627, "Violation of " + k.Kind + (k.Kind == "UNIQUE" ? " KEY" : "") + " constraint '" + k.Name + "'. Cannot insert duplicate key in object 'dbo." + t.Name
                    + "'. The duplicate key value is (" + string.Join(", ", k.Cols.Select(c => Conv.ToText(value(c), t.Col(c).Type) ?? "<NULL>")) + ").");
            }
            if (e.Extended == 1299)
            {
                var cn = e.Message.Substring(e.Message.LastIndexOf('.') + 1);
                return NullError(t.Col(cn) ?? new ColumnInfo { Name = cn }, t, verb);
            }
            if (e.Extended == 787) return ReferenceError(t, verb, rowids, ps);
            // SQL Server's CHECK conflict message names the constraint, database, table and
            // column. This stub passes on SQLite's constraint message instead.
            return new SqlError(547, "The " + verb + " statement conflicted with a CHECK constraint (" + e.Message + ").");
        }

        /// <summary>A parent row still referenced by a child (no cascade): names the foreign key whose child rows refer to
        /// the parent rows given by the rowids query.</summary>
        SqlError ReferenceError(TableInfo t, string verb, string rowids, IEnumerable<KeyValuePair<string, object>> ps)
        {
            var fks = Rows("SELECT name, tbl, cols, refcols FROM __tsql_constraints WHERE kind='FOREIGN KEY' AND reftbl=@t COLLATE NOCASE" + (verb == "DELETE" ? " AND ondel IS NULL" : " AND onupd IS NULL"), P("@t", t.Name));
            object[] hit = fks.FirstOrDefault();
            if (rowids != null)
                foreach (var r in fks)
                {
                    string[] cols = ((string)r[2]).Split(','), refs = ((string)r[3]).Split(',');
                    string on = string.Join(" AND ", cols.Select((c, i) => "c." + Q(c) + " = p." + Q(refs[i])));
                    if (Rows("SELECT 1 FROM main." + Q((string)r[1]) + " c JOIN " + t.SqlName + " p ON " + on + " WHERE p.rowid IN (" + rowids + ") LIMIT 1", ps).Count > 0) { hit = r; break; }
                }
            if (hit == null) return new SqlError(547, "The " + verb + " statement conflicted with a FOREIGN KEY constraint.");
            return new SqlError(547, "The " + verb + " statement conflicted with the REFERENCE constraint \"" + hit[0] + "\". The conflict occurred in database \"" + Db
                + "\", table \"dbo." + hit[1] + "\", column '" + ((string)hit[2]).Split(',')[0] + "'.");
        }

        void InsertRows(TableInfo t, List<ColumnInfo> cols, List<object[]> rows, TsType[] types, string verb)
        {
            var ident = t.Cols.FirstOrDefault(c => c.Identity);
            bool autoIdent = ident != null && !cols.Contains(ident);
            long? next = null;
            var commands = new Dictionary<string, Microsoft.Data.Sqlite.SqliteCommand>();
            try
            {
                foreach (var row in rows)
                {
                    var names = new List<ColumnInfo>();
                    var vals = new List<object>();
                    for (int i = 0; i < cols.Count; i++)
                    {
                        if (row[i] == DefaultMarker)
                        {
                            if (cols[i].NotNull && cols[i].DefaultSql == null) throw NullError(cols[i], t, verb);
                            continue;
                        }
                        names.Add(cols[i]);
                        vals.Add(Store(row[i], types[i], cols[i], t, verb));
                    }
                    if (autoIdent)
                    {
                        // Identity values come from the current maximum plus the increment, or the
                        // seed when the table is empty. This stub can therefore reuse values after
                        // rows are deleted, and it restarts at the seed once a table is emptied by
                        // DELETE. SQL Server never does either: it keeps counting from the last
                        // value it generated.
                        next ??= Scalar("SELECT max(" + Q(ident.Name) + ") FROM " + t.SqlName) is object m ? Convert.ToInt64(m) + ident.Increment : ident.Seed;
                        names.Add(ident); vals.Add(next.Value);
                        LastIdentity = ScopeIdentity = (double)next.Value;
                        next += ident.Increment;
                    }
                    foreach (var c in t.Cols)
                        if (c.NotNull && c.DefaultSql == null && !names.Contains(c)) throw NullError(c, t, verb);
                    (bool, object) Val(string cn) { int i = names.FindIndex(x => x.Name.Equals(cn, StringComparison.OrdinalIgnoreCase)); return i < 0 ? (false, null) : (true, vals[i]); }
                    CheckParents(t, Val, verb);
                    string key = string.Join(",", names.Select(n => n.Name));
                    if (!commands.TryGetValue(key, out var cmd))
                    {
                        cmd = Cmd("INSERT INTO " + t.SqlName + (names.Count == 0 ? " DEFAULT VALUES" : " (" + string.Join(", ", names.Select(n => Q(n.Name))) + ") VALUES (" + string.Join(", ", names.Select((_, i) => "@v" + i)) + ")"), null);
                        for (int i = 0; i < names.Count; i++) cmd.Parameters.Add(new Microsoft.Data.Sqlite.SqliteParameter("@v" + i, DBNull.Value));
                        commands[key] = cmd;
                    }
                    for (int i = 0; i < vals.Count; i++) cmd.Parameters[i].Value = vals[i] ?? DBNull.Value;
                    try { cmd.ExecuteNonQuery(); }
                    catch (Microsoft.Data.Sqlite.SqliteException e)
                    {
                        var m = Map(e);
                        if (m is ConstraintError ce) throw KeyError(ce, t, cn => Val(cn).Item2, verb);
                        throw m;
                    }
                }
            }
            finally { foreach (var c in commands.Values) c.Dispose(); }
        }

        /// <summary>UPDATE and DELETE: the target's SQLite alias and FROM text, with the sources in the scope.</summary>
        (TableInfo, string, string) TargetAndFrom(TableReference target, FromClause from, Translator tr, Scope scope)
        {
            string name, alias = null;
            if (target is NamedTableReference nt) { name = nt.SchemaObject.BaseIdentifier.Value; alias = nt.Alias?.Value; }
            else if (target is VariableTableReference vt) { name = vt.Variable.Name; alias = vt.Alias?.Value; }
            else throw new SqlError(40000, "The SQL Server stand-in does not support this UPDATE/DELETE target.");
            if (from != null)
            {
                string sql = string.Join(", ", from.TableReferences.Select(x => tr.TableRef(x, scope)));
                var src = scope.Srcs.FirstOrDefault(x => x.Alias.Equals(name, StringComparison.OrdinalIgnoreCase) && x.Table != null)
                       ?? scope.Srcs.FirstOrDefault(x => x.Table != null && x.Table.Name.Equals(name, StringComparison.OrdinalIgnoreCase));
                if (src != null) return (src.Table, src.Alias, sql);
                var t2 = FindTable(name);
                scope.Srcs.Add(new Src { Alias = alias ?? t2.Name, Table = t2, Cols = t2.Cols.Select(c => new OutCol { Name = c.Name, SqlName = c.Name, Type = c.Type }).ToList() });
                return (t2, alias ?? t2.Name, t2.SqlName + " AS " + Q(alias ?? t2.Name) + ", " + sql);
            }
            var t = FindTable(name);
            scope.Srcs.Add(new Src { Alias = alias ?? name, Table = t, Cols = t.Cols.Select(c => new OutCol { Name = c.Name, SqlName = c.Name, Type = c.Type }).ToList() });
            return (t, alias ?? name, t.SqlName + " AS " + Q(alias ?? name));
        }

        void RunUpdate(UpdateStatement st, IResultSink sink)
        {
            var spec = st.UpdateSpecification;
            if (spec.OutputClause != null || spec.OutputIntoClause != null) throw new SqlError(40000, "The SQL Server stand-in does not support OUTPUT clauses.");
            var tr = new Translator(this);
            var scope = new Scope(null);
            string with = tr.With(st.WithCtesAndXmlNamespaces, scope);
            var (t, alias, from) = TargetAndFrom(spec.Target, spec.FromClause, tr, scope);
            var setCols = new List<ColumnInfo>();
            var vars = new List<(string, AssignmentKind, int)>();
            var exprs = new List<Expr>();
            foreach (var sc in spec.SetClauses)
            {
                if (sc is not AssignmentSetClause a) throw new SqlError(40000, "The SQL Server stand-in does not support this SET clause.");
                Expr e;
                if (a.NewValue is DefaultLiteral)
                    e = new Expr { Sql = a.Column != null ? t.Col(Last(a.Column.MultiPartIdentifier))?.DefaultSql ?? "NULL" : "NULL" };
                else if (a.Column != null && a.AssignmentKind != AssignmentKind.Equals)
                {
                    var op = a.AssignmentKind switch
                    {
                        AssignmentKind.AddEquals => BinaryExpressionType.Add, AssignmentKind.SubtractEquals => BinaryExpressionType.Subtract,
                        AssignmentKind.MultiplyEquals => BinaryExpressionType.Multiply, AssignmentKind.DivideEquals => BinaryExpressionType.Divide,
                        _ => BinaryExpressionType.Modulo
                    };
                    e = tr.Scalar(new BinaryExpression { FirstExpression = a.Column, SecondExpression = a.NewValue, BinaryExpressionType = op }, scope);
                }
                else e = tr.Scalar(a.NewValue, scope);
                exprs.Add(e);
                if (a.Column != null)
                {
                    string cn = Last(a.Column.MultiPartIdentifier);
                    var c = t.Col(cn) ?? throw new SqlError(207, "Invalid column name '" + cn + "'.");
                    if (c.Identity) throw new SqlError(8102, "Cannot update identity column '" + c.Name + "'.");
                    setCols.Add(c);
                }
                else setCols.Add(null);
                if (a.Variable != null) vars.Add((a.Variable.Name, a.Column != null ? AssignmentKind.Equals : a.AssignmentKind, exprs.Count - 1));
            }
            string sql = with + "SELECT " + Q(alias) + ".rowid, " + string.Join(", ", t.Cols.Select(c => Q(alias) + "." + Q(c.Name)))
                + ", " + string.Join(", ", exprs.Select(x => x.Sql)) + " FROM " + from
                + (spec.WhereClause != null ? " WHERE " + WhereOf(spec.WhereClause, tr, scope) : "")
                + (spec.TopRowFilter != null ? " LIMIT " + tr.Scalar(spec.TopRowFilter.Expression, scope).Sql : "");
            int n = 0;
            Atomic(() =>
            {
                var rows = Rows(sql, tr.Params);
                var seen = new HashSet<long>();
                int nc = t.Cols.Count;
                foreach (var r in rows)
                {
                    if (!seen.Add(Convert.ToInt64(r[0]))) continue;
                    var newRow = r.Skip(1).Take(nc).ToArray();
                    var changed = new List<string>();
                    for (int i = 0; i < setCols.Count; i++)
                    {
                        if (setCols[i] == null) continue;
                        int ci = t.Cols.IndexOf(setCols[i]);
                        var v = Store(r[1 + nc + i], exprs[i].Type, setCols[i], t, "UPDATE");
                        if (!Equals(v, newRow[ci])) changed.Add(setCols[i].Name);
                        newRow[ci] = v;
                    }
                    foreach (var (vn, kind, ei) in vars) Assign(vn, kind, setCols[ei] != null ? newRow[t.Cols.IndexOf(setCols[ei])] : r[1 + nc + ei], setCols[ei]?.Type ?? exprs[ei].Type);
                    if (setCols.All(c => c == null)) continue;
                    (bool, object) Val(string cn) { int i = t.Cols.FindIndex(x => x.Name.Equals(cn, StringComparison.OrdinalIgnoreCase)); return (i >= 0, i >= 0 ? newRow[i] : null); }
                    CheckParents(t, Val, "UPDATE", changed);
                    var ps = new List<KeyValuePair<string, object>> { P("@rid", r[0]) };
                    var sets = new List<string>();
                    foreach (var c in setCols.Where(c => c != null).Distinct())
                    {
                        sets.Add(Q(c.Name) + " = @v" + sets.Count);
                        ps.Add(P("@v" + (sets.Count - 1), newRow[t.Cols.IndexOf(c)]));
                    }
                    try { Exec("UPDATE " + t.SqlName + " SET " + string.Join(", ", sets) + " WHERE rowid = @rid", ps); }
                    catch (ConstraintError e) { throw KeyError(e, t, cn => Val(cn).Item2, "UPDATE", "@rid", new[] { P("@rid", r[0]) }); }
                }
                n = seen.Count;
            });
            RowCount = n;
            Done(sink, StatementKind.Update, n);
        }

        static string WhereOf(WhereClause w, Translator tr, Scope scope)
        {
            if (w.SearchCondition == null) throw new SqlError(40000, "The SQL Server stand-in does not support cursors (WHERE CURRENT OF).");
            return tr.Bool(w.SearchCondition, scope);
        }

        void RunDelete(DeleteStatement st, IResultSink sink)
        {
            var spec = st.DeleteSpecification;
            if (spec.OutputClause != null || spec.OutputIntoClause != null) throw new SqlError(40000, "The SQL Server stand-in does not support OUTPUT clauses.");
            var tr = new Translator(this);
            var scope = new Scope(null);
            string with = tr.With(st.WithCtesAndXmlNamespaces, scope);
            var (t, alias, from) = TargetAndFrom(spec.Target, spec.FromClause, tr, scope);
            string ids = "SELECT " + Q(alias) + ".rowid FROM " + from + (spec.WhereClause != null ? " WHERE " + WhereOf(spec.WhereClause, tr, scope) : "")
                  + (spec.TopRowFilter != null ? " LIMIT " + tr.Scalar(spec.TopRowFilter.Expression, scope).Sql : "");
            string sql = spec.WhereClause == null && spec.FromClause == null && spec.TopRowFilter == null && with.Length == 0
                ? "DELETE FROM " + t.SqlName
                : with + "DELETE FROM " + t.SqlName + " WHERE rowid IN (" + ids + ")";
            int n = 0;
            Atomic(() =>
            {
                try { n = Exec(sql, tr.Params); }
                catch (ConstraintError e) { throw KeyError(e, t, c => null, "DELETE", with.Length == 0 ? ids : null, tr.Params); }
            });
            RowCount = n;
            Done(sink, StatementKind.Delete, n);
        }

        void Truncate(TruncateTableStatement st)
        {
            var t = FindTable(st.TableName.BaseIdentifier.Value);
            if (!t.Temp && Scalar("SELECT 1 FROM __tsql_constraints WHERE kind='FOREIGN KEY' AND reftbl=@t COLLATE NOCASE", P("@t", t.Name)) != null)
                throw new SqlError(4712, "Cannot truncate table '" + t.Name + "' because it is being referenced by a FOREIGN KEY constraint.");
            Exec("DELETE FROM " + t.SqlName);
        }
    }
}
