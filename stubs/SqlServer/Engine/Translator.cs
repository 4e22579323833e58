// Stand-in for Microsoft SQL Server (not the real server): translates T-SQL queries and expressions (ScriptDom
// trees) into SQLite SQL, resolving table and column names itself and inferring each expression's T-SQL type,
// so results come back typed, strings concatenate, text compares case-insensitively and dates compare as dates.
// Variables are bound as SQLite parameters with their current values (statements are translated just before
// they run).
using System.Globalization;
using System.Text;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn.Engine
{
    sealed class Expr
    {
        public string Sql;
        public TsType Type;
        public bool IsColumn, HasConst;
        public object Const;
    }

    sealed class OutCol
    {
        public string Name, SqlName;
        public TsType Type;
    }

    sealed class Src
    {
        public string Alias;
        public TableInfo Table;
        public List<OutCol> Cols;
    }

    sealed class Scope
    {
        public Scope Parent;
        public List<Src> Srcs = new List<Src>();
        public Dictionary<string, List<OutCol>> Ctes;
        public List<OutCol> Outputs;
        public Scope(Scope parent) { Parent = parent; }
        public List<OutCol> Cte(string name)
        {
            for (var s = this; s != null; s = s.Parent)
                if (s.Ctes != null && s.Ctes.TryGetValue(name, out var c)) return c;
            return null;
        }
    }

    sealed class Query
    {
        public string Sql;
        public List<OutCol> Cols = new List<OutCol>();
        public List<(string Var, AssignmentKind Kind)> Assign;
    }

    sealed class Translator
    {
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        readonly Session s;
        readonly bool ddl;
        public readonly Dictionary<string, object> Params = new Dictionary<string, object>();
        int counter;

        public Translator(Session session, bool ddl = false) { s = session; this.ddl = ddl; }

        static string Q(string n) => Session.Q(n);
        static SqlError Unsupported(TSqlFragment f) => new SqlError(40000, "The SQL Server stand-in does not support " + f.GetType().Name.Replace("Expression", "").Replace("Statement", "") + " here.");

        string Param(object v)
        {
            if (ddl) return Literal(v);
            string n = "@p" + (++counter);
            Params[n] = v;
            return n;
        }

        static string Literal(object v) => v switch
        {
            null => "NULL",
            string t => "'" + t.Replace("'", "''") + "'",
            double d => d.ToString("R", Inv),
            byte[] b => "X'" + Convert.ToHexString(b) + "'",
            _ => Convert.ToString(v, Inv)
        };

        Expr Const(object v, TsType t) => new Expr { Sql = v is long || v == null ? Literal(v) : Param(v), Type = t, HasConst = true, Const = v };

        public static TsType TypeOf(DataTypeReference d, int defaultLength = 1)
        {
            string name; var args = new List<int>();
            if (d is SqlDataTypeReference sd)
            {
                name = sd.SqlDataTypeOption.ToString();
                foreach (var p in sd.Parameters) args.Add(p is MaxLiteral ? -1 : int.Parse(p.Value, Inv));
            }
            else if (d is UserDataTypeReference ud) name = ud.Name.BaseIdentifier.Value;
            else throw new SqlError(2715, "Column, parameter, or variable: Cannot find data type.");
            bool sized = name.EndsWith("char", StringComparison.OrdinalIgnoreCase) || name.EndsWith("binary", StringComparison.OrdinalIgnoreCase);
            return TsType.Of(name, args.Count > 0 ? args[0] : sized ? defaultLength : null, args.Count > 1 ? args[1] : null);
        }

        // ================= queries =================

        /// <summary>WITH clause: registers the CTEs in the scope and returns the SQLite prefix.</summary>
        public string With(WithCtesAndXmlNamespaces w, Scope scope)
        {
            if (w == null || w.CommonTableExpressions.Count == 0) return "";
            scope.Ctes ??= new Dictionary<string, List<OutCol>>(StringComparer.OrdinalIgnoreCase);
            var parts = new List<string>();
            foreach (var c in w.CommonTableExpressions)
            {
                string name = c.ExpressionName.Value;
                var renames = c.Columns.Select(x => x.Value).ToArray();
                List<OutCol> Named(List<OutCol> cols) => renames.Length == 0 ? cols
                    : renames.Length != cols.Count ? throw new SqlError(8158, "'" + name + "' has more columns than were specified in the column list.")
                    : cols.Select((x, i) => new OutCol { Name = renames[i], SqlName = renames[i], Type = x.Type }).ToList();
                if (c.QueryExpression is BinaryQueryExpression b)
                    scope.Ctes[name] = Named(QueryExpr(Leftmost(b), new Scope(scope), null).Cols);
                var q = QueryExpr(c.QueryExpression, new Scope(scope), null);
                scope.Ctes[name] = Named(q.Cols);
                parts.Add(Q(name) + " (" + string.Join(", ", scope.Ctes[name].Select(x => Q(x.SqlName))) + ") AS (" + q.Sql + ")");
            }
            return "WITH RECURSIVE " + string.Join(", ", parts) + " ";
        }

        static QueryExpression Leftmost(QueryExpression q)
        {
            while (true)
                if (q is BinaryQueryExpression b) q = b.FirstQueryExpression;
                else if (q is QueryParenthesisExpression p) q = p.QueryExpression;
                else return q;
        }

        public Query Select(SelectStatement st, Scope scope)
        {
            string with = With(st.WithCtesAndXmlNamespaces, scope);
            var q = QueryExpr(st.QueryExpression, scope, null);
            q.Sql = with + q.Sql;
            return q;
        }

        public Query QueryExpr(QueryExpression qe, Scope outer, string[] renames)
        {
            Query q;
            switch (qe)
            {
                case QuerySpecification spec: q = Spec(spec, outer); break;
                case QueryParenthesisExpression p:
                    q = QueryExpr(p.QueryExpression, outer, null);
                    if (p.OrderByClause != null || p.OffsetClause != null)
                    {
                        q.Sql = "SELECT * FROM (" + q.Sql + ")" + CompoundOrder(p.OrderByClause, p.OffsetClause, q.Cols);
                    }
                    break;
                case BinaryQueryExpression b:
                {
                    var l = QueryExpr(b.FirstQueryExpression, outer, null);
                    var r = QueryExpr(b.SecondQueryExpression, outer, null);
                    if (l.Cols.Count != r.Cols.Count)
                        throw new SqlError(205, "All queries combined using a UNION, INTERSECT or EXCEPT operator must have an equal number of expressions in their target lists.");
                    string op = b.BinaryQueryExpressionType switch { BinaryQueryExpressionType.Except => "EXCEPT", BinaryQueryExpressionType.Intersect => "INTERSECT", _ => "UNION" } + (b.All ? " ALL" : "");
                    string ls = Wrap(l.Sql, b.FirstQueryExpression, false), rs = Wrap(r.Sql, b.SecondQueryExpression, true);
                    q = new Query { Sql = ls + " " + op + " " + rs };
                    for (int i = 0; i < l.Cols.Count; i++)
                        q.Cols.Add(new OutCol { Name = l.Cols[i].Name, SqlName = l.Cols[i].SqlName, Type = TsType.Common(l.Cols[i].Type, r.Cols[i].Type) });
                    if (b.OrderByClause != null || b.OffsetClause != null) q.Sql += CompoundOrder(b.OrderByClause, b.OffsetClause, q.Cols);
                    break;
                }
                default: throw Unsupported(qe);
            }
            if (renames != null)
            {
                if (renames.Length != q.Cols.Count) throw new SqlError(8158, "The derived table or common table expression has more columns than were specified in the column list.");
                var names = string.Join(", ", q.Cols.Select((c, i) => Q(c.SqlName) + " AS " + Q(renames[i])));
                q.Sql = "SELECT " + names + " FROM (" + q.Sql + ")";
                q.Cols = q.Cols.Select((c, i) => new OutCol { Name = renames[i], SqlName = renames[i], Type = c.Type }).ToList();
            }
            return q;
        }

        static string Wrap(string sql, QueryExpression e, bool right)
        {
            bool needs = e is QueryParenthesisExpression || e is QuerySpecification qs && (qs.OrderByClause != null || qs.TopRowFilter != null || qs.OffsetClause != null)
                || right && e is BinaryQueryExpression || e is BinaryQueryExpression bq && (bq.OrderByClause != null || bq.OffsetClause != null);
            return needs ? "SELECT * FROM (" + sql + ")" : sql;
        }

        string CompoundOrder(OrderByClause ob, OffsetClause off, List<OutCol> cols)
        {
            var sb = new StringBuilder();
            if (ob != null)
            {
                var terms = new List<string>();
                foreach (var e in ob.OrderByElements)
                {
                    string t;
                    if (e.Expression is IntegerLiteral il) t = il.Value;
                    else if (e.Expression is ColumnReferenceExpression cr && cols.FirstOrDefault(c => c.Name.Equals(Session.Last(cr.MultiPartIdentifier), StringComparison.OrdinalIgnoreCase)) is OutCol oc)
                        t = Q(oc.SqlName) + (oc.Type != null && oc.Type.IsString ? " COLLATE TS" : "");
                    else throw new SqlError(104, "ORDER BY items must appear in the select list if the statement contains a UNION, INTERSECT or EXCEPT operator.");
                    terms.Add(t + (e.SortOrder == SortOrder.Descending ? " DESC" : ""));
                }
                sb.Append(" ORDER BY " + string.Join(", ", terms));
            }
            if (off != null) sb.Append(" LIMIT " + Scalar(off.FetchExpression, null).Sql + " OFFSET " + Scalar(off.OffsetExpression, null).Sql);
            return sb.ToString();
        }

        Query Spec(QuerySpecification qs, Scope outer)
        {
            var scope = new Scope(outer);
            var q = new Query();
            string from = qs.FromClause != null ? " FROM " + string.Join(", ", qs.FromClause.TableReferences.Select(t => TableRef(t, scope))) : "";
            var items = new List<string>();
            foreach (var el in qs.SelectElements)
            {
                switch (el)
                {
                    case SelectStarExpression star:
                        string qual = star.Qualifier != null ? star.Qualifier.Identifiers.Last().Value : null;
                        var srcs = scope.Srcs.Where(x => qual == null || x.Alias.Equals(qual, StringComparison.OrdinalIgnoreCase) || x.Table != null && x.Table.Name.Equals(qual, StringComparison.OrdinalIgnoreCase)).ToList();
                        if (srcs.Count == 0) throw new SqlError(qual == null ? 263 : 4104, qual == null ? "Must specify table to select from." : "The multi-part identifier \"" + qual + "\" could not be bound.");
                        foreach (var src in srcs)
                            foreach (var c in src.Cols)
                            {
                                items.Add(Q(src.Alias) + "." + Q(c.SqlName) + " AS " + Q(c.Name));
                                q.Cols.Add(new OutCol { Name = c.Name, SqlName = c.Name, Type = c.Type });
                            }
                        break;
                    case SelectScalarExpression se:
                    {
                        var e = Scalar(se.Expression, scope);
                        string name = se.ColumnName?.Value ?? (se.Expression is ColumnReferenceExpression cr ? Session.Last(cr.MultiPartIdentifier) : "");
                        string sqlName = name.Length > 0 && !q.Cols.Any(c => c.SqlName.Equals(name, StringComparison.OrdinalIgnoreCase)) ? name : "_c" + q.Cols.Count;
                        items.Add(e.Sql + (qs.UniqueRowFilter == UniqueRowFilter.Distinct && e.Type != null && e.Type.IsString && !e.IsColumn ? " COLLATE TS" : "") + " AS " + Q(sqlName));
                        q.Cols.Add(new OutCol { Name = name, SqlName = sqlName, Type = e.Type });
                        break;
                    }
                    case SelectSetVariable sv:
                    {
                        var e = Scalar(sv.Expression, scope);
                        items.Add(e.Sql + " AS " + Q("_c" + q.Cols.Count));
                        q.Cols.Add(new OutCol { Name = "", SqlName = "_c" + q.Cols.Count, Type = e.Type });
                        (q.Assign ??= new List<(string, AssignmentKind)>()).Add((sv.Variable.Name, sv.AssignmentKind));
                        break;
                    }
                    default: throw Unsupported(el);
                }
            }
            if (q.Assign != null && q.Assign.Count != q.Cols.Count)
                throw new SqlError(141, "A SELECT statement that assigns a value to a variable must not be combined with data-retrieval operations.");
            var sb = new StringBuilder("SELECT ");
            if (qs.UniqueRowFilter == UniqueRowFilter.Distinct) sb.Append("DISTINCT ");
            sb.Append(string.Join(", ", items)).Append(from);
            if (qs.WhereClause != null) sb.Append(" WHERE " + Bool(qs.WhereClause.SearchCondition, scope));
            if (qs.GroupByClause != null)
            {
                var g = new List<string>();
                foreach (var gs in qs.GroupByClause.GroupingSpecifications)
                {
                    if (gs is not ExpressionGroupingSpecification eg) throw Unsupported(gs);
                    var e = Scalar(eg.Expression, scope);
                    g.Add(e.Sql + (e.Type != null && e.Type.IsString && !e.IsColumn ? " COLLATE TS" : ""));
                }
                sb.Append(" GROUP BY " + string.Join(", ", g));
            }
            if (qs.HavingClause != null) sb.Append(" HAVING " + Bool(qs.HavingClause.SearchCondition, scope));
            if (qs.OrderByClause != null)
            {
                scope.Outputs = q.Cols;
                var terms = new List<string>();
                foreach (var e in qs.OrderByClause.OrderByElements)
                {
                    string t;
                    OutCol alias = e.Expression is ColumnReferenceExpression cr && cr.MultiPartIdentifier.Identifiers.Count == 1
                        ? q.Cols.FirstOrDefault(c => c.Name.Equals(cr.MultiPartIdentifier.Identifiers[0].Value, StringComparison.OrdinalIgnoreCase)) : null;
                    if (alias != null) t = Q(alias.SqlName) + (alias.Type != null && alias.Type.IsString ? " COLLATE TS" : "");
                    else if (e.Expression is IntegerLiteral il)
                    {
                        int i = int.Parse(il.Value, Inv);
                        if (i < 1 || i > q.Cols.Count) throw new SqlError(108, "The ORDER BY position number " + i + " is out of range of the number of items in the select list.");
                        t = Q(q.Cols[i - 1].SqlName) + (q.Cols[i - 1].Type != null && q.Cols[i - 1].Type.IsString ? " COLLATE TS" : "");
                    }
                    else
                    {
                        var x = Scalar(e.Expression, scope);
                        t = x.Sql + (x.Type != null && x.Type.IsString && !x.IsColumn ? " COLLATE TS" : "");
                    }
                    terms.Add(t + (e.SortOrder == SortOrder.Descending ? " DESC" : ""));
                }
                sb.Append(" ORDER BY " + string.Join(", ", terms));
            }
            if (qs.TopRowFilter != null)
            {
                if (qs.TopRowFilter.Percent)
                    sb.Append(" LIMIT (SELECT CAST((count(*) * " + Scalar(qs.TopRowFilter.Expression, scope).Sql + " + 99) / 100 AS INTEGER)" + from + (qs.WhereClause != null ? " WHERE " + Bool(qs.WhereClause.SearchCondition, scope) : "") + ")");
                else sb.Append(" LIMIT " + Scalar(qs.TopRowFilter.Expression, scope).Sql);
            }
            else if (qs.OffsetClause != null)
                sb.Append(" LIMIT " + (qs.OffsetClause.FetchExpression != null ? Scalar(qs.OffsetClause.FetchExpression, scope).Sql : "-1") + " OFFSET " + Scalar(qs.OffsetClause.OffsetExpression, scope).Sql);
            q.Sql = sb.ToString();
            return q;
        }

        /// <summary>A FROM item: adds its sources to the scope and returns its SQLite text.</summary>
        public string TableRef(TableReference t, Scope scope)
        {
            switch (t)
            {
                case NamedTableReference n:
                {
                    string name = n.SchemaObject.BaseIdentifier.Value, schema = n.SchemaObject.SchemaIdentifier?.Value;
                    string alias = n.Alias?.Value ?? name;
                    if (schema == null && scope.Cte(name) is List<OutCol> cte)
                    {
                        scope.Srcs.Add(new Src { Alias = alias, Cols = cte });
                        return Q(name) + " AS " + Q(alias);
                    }
                    TableInfo ti = null;
                    if (schema != null && !schema.Equals("dbo", StringComparison.OrdinalIgnoreCase) || schema == null && name.Equals("sysobjects", StringComparison.OrdinalIgnoreCase))
                    {
                        string v = s.SystemView(schema ?? "", name);
                        if (v != null) ti = s.FindTable(v);
                    }
                    ti ??= s.FindTable(name);
                    scope.Srcs.Add(new Src { Alias = alias, Table = ti, Cols = ti.Cols.Select(c => new OutCol { Name = c.Name, SqlName = c.Name, Type = c.Type }).ToList() });
                    return ti.SqlName + " AS " + Q(alias);
                }
                case VariableTableReference vt:
                {
                    var ti = s.FindTable(vt.Variable.Name);
                    string alias = vt.Alias?.Value ?? vt.Variable.Name;
                    scope.Srcs.Add(new Src { Alias = alias, Table = ti, Cols = ti.Cols.Select(c => new OutCol { Name = c.Name, SqlName = c.Name, Type = c.Type }).ToList() });
                    return ti.SqlName + " AS " + Q(alias);
                }
                case QualifiedJoin j:
                {
                    string l = TableRef(j.FirstTableReference, scope), r = TableRef(j.SecondTableReference, scope);
                    string kind = j.QualifiedJoinType switch
                    {
                        QualifiedJoinType.LeftOuter => "LEFT JOIN", QualifiedJoinType.RightOuter => "RIGHT JOIN", QualifiedJoinType.FullOuter => "FULL JOIN", _ => "JOIN"
                    };
                    return l + " " + kind + " " + r + " ON " + Bool(j.SearchCondition, scope);
                }
                case UnqualifiedJoin u:
                    if (u.UnqualifiedJoinType != UnqualifiedJoinType.CrossJoin) throw new SqlError(40000, "The SQL Server stand-in does not support CROSS/OUTER APPLY.");
                    return TableRef(u.FirstTableReference, scope) + " CROSS JOIN " + TableRef(u.SecondTableReference, scope);
                case JoinParenthesisTableReference p:
                    return "(" + TableRef(p.Join, scope) + ")";
                case QueryDerivedTable d:
                {
                    var q = QueryExpr(d.QueryExpression, scope.Parent, d.Columns.Count > 0 ? d.Columns.Select(c => c.Value).ToArray() : null);
                    string alias = d.Alias?.Value ?? "_d" + (++counter);
                    scope.Srcs.Add(new Src { Alias = alias, Cols = q.Cols });
                    return "(" + q.Sql + ") AS " + Q(alias);
                }
                case InlineDerivedTable v:
                {
                    var names = v.Columns.Select(c => c.Value).ToList();
                    var rows = new List<string>();
                    List<TsType> types = null;
                    foreach (var row in v.RowValues)
                    {
                        var es = row.ColumnValues.Select(x => Scalar(x, scope.Parent)).ToList();
                        types = types == null ? es.Select(x => x.Type).ToList() : types.Select((x, i) => TsType.Common(x, es[i].Type)).ToList();
                        rows.Add("SELECT " + string.Join(", ", es.Select((x, i) => x.Sql + " AS " + Q(i < names.Count ? names[i] : "_c" + i))));
                    }
                    string alias = v.Alias.Value;
                    scope.Srcs.Add(new Src { Alias = alias, Cols = types.Select((x, i) => new OutCol { Name = names[i], SqlName = names[i], Type = x }).ToList() });
                    return "(" + string.Join(" UNION ALL ", rows) + ") AS " + Q(alias);
                }
                default: throw Unsupported(t);
            }
        }

        // ================= boolean expressions =================

        static string CompareOp(BooleanComparisonType t) => t switch
        {
            BooleanComparisonType.Equals => "=", BooleanComparisonType.GreaterThan => ">", BooleanComparisonType.LessThan => "<",
            BooleanComparisonType.GreaterThanOrEqualTo => ">=", BooleanComparisonType.LessThanOrEqualTo => "<=",
            BooleanComparisonType.NotGreaterThan => "<=", BooleanComparisonType.NotLessThan => ">=", _ => "<>"
        };

        /// <summary>Makes b comparable with a: strings compared with dates become dates.</summary>
        Expr Coerce(Expr b, Expr a)
        {
            if (a.Type?.Kind == SqlType.DateTime && b.Type != null && b.Type.IsString)
            {
                if (b.HasConst) return Const(b.Const == null ? null : Conv.Convert(b.Const, b.Type, TsType.DateTime, 0, false, s.DateOrder), TsType.DateTime);
                return new Expr { Sql = "tdt(" + b.Sql + ")", Type = TsType.DateTime };
            }
            return b;
        }

        static bool Textual(Expr a, Expr b) => (a.Type == null || a.Type.IsString) && (b.Type == null || b.Type.IsString) && (a.Type != null || b.Type != null);

        public string Bool(BooleanExpression b, Scope scope)
        {
            switch (b)
            {
                case BooleanComparisonExpression c:
                {
                    var l = Scalar(c.FirstExpression, scope);
                    var r = Scalar(c.SecondExpression, scope);
                    r = Coerce(r, l); l = Coerce(l, r);
                    return "(" + l.Sql + " " + CompareOp(c.ComparisonType) + " " + r.Sql + (Textual(l, r) ? " COLLATE TS" : "") + ")";
                }
                case BooleanBinaryExpression bb:
                    return "(" + Bool(bb.FirstExpression, scope) + (bb.BinaryExpressionType == BooleanBinaryExpressionType.And ? " AND " : " OR ") + Bool(bb.SecondExpression, scope) + ")";
                case BooleanNotExpression n: return "(NOT " + Bool(n.Expression, scope) + ")";
                case BooleanParenthesisExpression p: return Bool(p.Expression, scope);
                case BooleanIsNullExpression isn: return "(" + Scalar(isn.Expression, scope).Sql + (isn.IsNot ? " IS NOT NULL)" : " IS NULL)");
                case BooleanTernaryExpression t:
                {
                    var x = Scalar(t.FirstExpression, scope);
                    var lo = Coerce(Scalar(t.SecondExpression, scope), x);
                    var hi = Coerce(Scalar(t.ThirdExpression, scope), x);
                    string col = Textual(x, lo) ? " COLLATE TS" : "";
                    return "(" + x.Sql + col + (t.TernaryExpressionType == BooleanTernaryExpressionType.NotBetween ? " NOT" : "") + " BETWEEN " + lo.Sql + " AND " + hi.Sql + ")";
                }
                case LikePredicate lp:
                {
                    var x = Scalar(lp.FirstExpression, scope);
                    var p = Scalar(lp.SecondExpression, scope);
                    string esc = lp.EscapeExpression != null ? ", " + Scalar(lp.EscapeExpression, scope).Sql : "";
                    return "(" + (lp.NotDefined ? "NOT " : "") + "tlike(" + x.Sql + ", " + p.Sql + esc + "))";
                }
                case InPredicate ip:
                {
                    var x = Scalar(ip.Expression, scope);
                    string list;
                    bool text = x.Type == null || x.Type.IsString;
                    if (ip.Subquery != null)
                    {
                        var q = QueryExpr(ip.Subquery.QueryExpression, scope, null);
                        list = q.Sql;
                        text &= q.Cols[0].Type == null || q.Cols[0].Type.IsString;
                    }
                    else
                    {
                        var vals = ip.Values.Select(v => Coerce(Scalar(v, scope), x)).ToList();
                        text &= vals.All(v => v.Type == null || v.Type.IsString);
                        list = string.Join(", ", vals.Select(v => v.Sql));
                    }
                    return "(" + x.Sql + (text && x.Type != null ? " COLLATE TS" : "") + (ip.NotDefined ? " NOT IN (" : " IN (") + list + "))";
                }
                case ExistsPredicate ep:
                    return "EXISTS (" + QueryExpr(ep.Subquery.QueryExpression, scope, null).Sql + ")";
                case SubqueryComparisonPredicate sc:
                {
                    var x = Scalar(sc.Expression, scope);
                    var q = QueryExpr(sc.Subquery.QueryExpression, scope, null);
                    string op = CompareOp(sc.ComparisonType), col = "_s." + Q(q.Cols[0].SqlName);
                    if (sc.SubqueryComparisonPredicateType == SubqueryComparisonPredicateType.All)
                        return "(NOT EXISTS (SELECT 1 FROM (" + q.Sql + ") AS _s WHERE NOT (" + x.Sql + " " + op + " " + col + ")))";
                    return "(EXISTS (SELECT 1 FROM (" + q.Sql + ") AS _s WHERE " + x.Sql + " " + op + " " + col + "))";
                }
                default: throw Unsupported(b);
            }
        }

        // ================= scalar expressions =================

        public Expr Scalar(ScalarExpression e, Scope scope)
        {
            switch (e)
            {
                case IntegerLiteral i:
                    long l = long.Parse(i.Value, Inv);
                    // An integer literal above the int range is typed bigint in this stub, unlike
                    // SQL Server, which types such a constant as decimal.
                    return Const(l, l > int.MaxValue ? TsType.BigInt : TsType.Int);
                case NumericLiteral n:
                {
                    string v = n.Value.TrimStart('+');
                    int dot = v.IndexOf('.');
                    int scale = dot < 0 ? 0 : v.Length - dot - 1, digits = v.Replace(".", "").TrimStart('0', '-').Length;
                    // The value is held as a double, so digits beyond about 15 significant places
                    // are lost, unlike SQL Server, which keeps a decimal constant exact.
                    return Const(double.Parse(v, Inv), TsType.Decimal(Math.Max(digits, scale), scale));
                }
                case RealLiteral r: return Const(double.Parse(r.Value, Inv), TsType.Float);
                case MoneyLiteral m: return Const(double.Parse(m.Value.TrimStart('$'), Inv), TsType.Decimal(19, 4));
                case StringLiteral st:
                    return new Expr { Sql = Literal(st.Value), Type = st.IsNational ? TsType.NVarChar(Math.Max(1, st.Value.Length)) : TsType.VarChar(Math.Max(1, st.Value.Length)), HasConst = true, Const = st.Value };
                case NullLiteral _: return Const(null, null);
                case BinaryLiteral bl:
                    string hex = bl.Value.StartsWith("0x", StringComparison.OrdinalIgnoreCase) ? bl.Value.Substring(2) : bl.Value;
                    return Const(Convert.FromHexString(hex.Length % 2 == 1 ? "0" + hex : hex), TsType.Of("varbinary", Math.Max(1, hex.Length / 2), null));
                case DefaultLiteral _: throw new SqlError(40000, "DEFAULT is only supported in INSERT VALUES.");
                case VariableReference v:
                {
                    var var = s.Var(v.Name);
                    if (var.IsTable) throw new SqlError(137, "Must declare the scalar variable \"" + v.Name + "\".");
                    return new Expr { Sql = var.Value is long ? Literal(var.Value) : Param(var.Value), Type = var.Type, HasConst = true, Const = var.Value };
                }
                case GlobalVariableExpression g: return Global(g.Name);
                case ColumnReferenceExpression c: return Column(c, scope);
                case ParenthesisExpression p:
                {
                    var x = Scalar(p.Expression, scope);
                    return new Expr { Sql = "(" + x.Sql + ")", Type = x.Type, HasConst = x.HasConst, Const = x.Const, IsColumn = x.IsColumn };
                }
                case UnaryExpression u:
                {
                    var x = Scalar(u.Expression, scope);
                    if (u.UnaryExpressionType == UnaryExpressionType.Positive) return x;
                    if (x.HasConst && x.Const is long cl && u.UnaryExpressionType == UnaryExpressionType.Negative) return Const(-cl, x.Type);
                    if (x.HasConst && x.Const is double cd && u.UnaryExpressionType == UnaryExpressionType.Negative) return Const(-cd, x.Type);
                    return new Expr { Sql = (u.UnaryExpressionType == UnaryExpressionType.Negative ? "(-" : "(~") + x.Sql + ")", Type = x.Type };
                }
                case BinaryExpression b: return Binary(b, scope);
                case FunctionCall f: return Function(f, scope);
                case LeftFunctionCall lf: return Call("tleft", lf.Parameters, scope, t => t[0]);
                case RightFunctionCall rf: return Call("tright", rf.Parameters, scope, t => t[0]);
                case CastCall cc: return Cast(Scalar(cc.Parameter, scope), TypeOf(cc.DataType, 30), null, false);
                case ConvertCall cv: return Cast(Scalar(cv.Parameter, scope), TypeOf(cv.DataType, 30), cv.Style == null ? null : Scalar(cv.Style, scope), false);
                case TryCastCall tc: return Cast(Scalar(tc.Parameter, scope), TypeOf(tc.DataType, 30), null, true);
                case TryConvertCall tv: return Cast(Scalar(tv.Parameter, scope), TypeOf(tv.DataType, 30), tv.Style == null ? null : Scalar(tv.Style, scope), true);
                case SearchedCaseExpression sc:
                {
                    var sb = new StringBuilder("(CASE");
                    TsType t = null;
                    foreach (var w in sc.WhenClauses)
                    {
                        var th = Scalar(w.ThenExpression, scope);
                        t = TsType.Common(t, th.Type);
                        sb.Append(" WHEN " + Bool(w.WhenExpression, scope) + " THEN " + th.Sql);
                    }
                    if (sc.ElseExpression != null) { var el = Scalar(sc.ElseExpression, scope); t = TsType.Common(t, el.Type); sb.Append(" ELSE " + el.Sql); }
                    return new Expr { Sql = sb.Append(" END)").ToString(), Type = t };
                }
                case SimpleCaseExpression sc:
                {
                    var input = Scalar(sc.InputExpression, scope);
                    var sb = new StringBuilder("(CASE " + input.Sql + (input.Type != null && input.Type.IsString ? " COLLATE TS" : ""));
                    TsType t = null;
                    foreach (var w in sc.WhenClauses)
                    {
                        var th = Scalar(w.ThenExpression, scope);
                        t = TsType.Common(t, th.Type);
                        sb.Append(" WHEN " + Coerce(Scalar(w.WhenExpression, scope), input).Sql + " THEN " + th.Sql);
                    }
                    if (sc.ElseExpression != null) { var el = Scalar(sc.ElseExpression, scope); t = TsType.Common(t, el.Type); sb.Append(" ELSE " + el.Sql); }
                    return new Expr { Sql = sb.Append(" END)").ToString(), Type = t };
                }
                case CoalesceExpression co:
                {
                    var xs = co.Expressions.Select(x => Scalar(x, scope)).ToList();
                    var t = xs.Aggregate((TsType)null, (a, x) => TsType.Common(a, x.Type));
                    return new Expr { Sql = "coalesce(" + string.Join(", ", xs.Select(x => Coerce(x, new Expr { Type = t }).Sql)) + ")", Type = t };
                }
                case NullIfExpression ni:
                {
                    var a = Scalar(ni.FirstExpression, scope);
                    var b = Coerce(Scalar(ni.SecondExpression, scope), a);
                    return new Expr { Sql = "nullif(" + a.Sql + ", " + b.Sql + (Textual(a, b) ? " COLLATE TS" : "") + ")", Type = a.Type };
                }
                case IIfCall iif:
                {
                    var a = Scalar(iif.ThenExpression, scope);
                    var b = Scalar(iif.ElseExpression, scope);
                    return new Expr { Sql = "(CASE WHEN " + Bool(iif.Predicate, scope) + " THEN " + a.Sql + " ELSE " + b.Sql + " END)", Type = TsType.Common(a.Type, b.Type) };
                }
                case ScalarSubquery sq:
                {
                    var q = QueryExpr(sq.QueryExpression, scope, null);
                    if (q.Cols.Count != 1) throw new SqlError(116, "Only one expression can be specified in the select list when the subquery is not introduced with EXISTS.");
                    return new Expr { Sql = "(" + q.Sql + ")", Type = q.Cols[0].Type };
                }
                case ParameterlessCall pc:
                    if (pc.ParameterlessCallType == ParameterlessCallType.CurrentTimestamp) return Now();
                    // Every other parameterless call, such as USER, SESSION_USER or SYSTEM_USER,
                    // gives the fixed 'dbo' here, unlike SQL Server, which returns the current
                    // user or login.
                    return Const("dbo", TsType.NVarChar(128));
                default: throw Unsupported(e);
            }
        }

        Expr Now() => ddl ? new Expr { Sql = "strftime('%Y-%m-%d %H:%M:%f','now','localtime')", Type = TsType.DateTime }
            : new Expr { Sql = Param(s.Now.ToString(Conv.DateFormat, Inv)), Type = TsType.DateTime };

        Expr Global(string name)
        {
            switch (name.ToUpperInvariant())
            {
                case "@@ROWCOUNT": return Const(s.RowCount, TsType.Int);
                case "@@IDENTITY": return Const(s.LastIdentity, TsType.Decimal(38, 0));
                case "@@TRANCOUNT": return Const((long)s.TranCount, TsType.Int);
                case "@@ERROR": return Const((long)s.LastErrorNumber, TsType.Int);
                // Always -1 in this stub, unlike SQL Server, where it reports the outcome of the
                // last cursor FETCH (0 on success).
                case "@@FETCH_STATUS": return Const(-1L, TsType.Int);
                case "@@SPID": return Const((long)s.Spid, TsType.Int);
                // Fixed at 7 in this stub, unlike SQL Server, where SET DATEFIRST and the session
                // language change it.
                case "@@DATEFIRST": return Const(7L, TsType.Int);
                case "@@NESTLEVEL": return Const((long)s.NestLevel, TsType.Int);
                // A fixed string in this stub, not the running server's version text.
                case "@@VERSION": return Const("Microsoft SQL Server 2019 (stand-in over SQLite)", TsType.NVarChar(300));
                case "@@SERVERNAME": return Const(Environment.MachineName, TsType.NVarChar(128));
                case "@@LANGUAGE": return Const("us_english", TsType.NVarChar(128));
                default: throw new SqlError(137, "Must declare the scalar variable \"" + name + "\".");
            }
        }

        Expr Column(ColumnReferenceExpression c, Scope scope)
        {
            if (c.ColumnType != ColumnType.Regular || c.MultiPartIdentifier == null) throw Unsupported(c);
            var ids = c.MultiPartIdentifier.Identifiers;
            string col = ids[ids.Count - 1].Value, qual = ids.Count >= 2 ? ids[ids.Count - 2].Value : null;
            bool qualFound = false;
            for (var sc = scope; sc != null; sc = sc.Parent)
            {
                Src found = null; OutCol oc = null;
                foreach (var src in sc.Srcs)
                {
                    if (qual != null && !src.Alias.Equals(qual, StringComparison.OrdinalIgnoreCase) && !(src.Table != null && src.Table.Name.Equals(qual, StringComparison.OrdinalIgnoreCase)))
                        continue;
                    qualFound = true;
                    var m = src.Cols.FirstOrDefault(x => x.Name.Equals(col, StringComparison.OrdinalIgnoreCase));
                    if (m == null) continue;
                    if (found != null) throw new SqlError(209, "Ambiguous column name '" + col + "'.");
                    found = src; oc = m;
                }
                if (found != null) return new Expr { Sql = Q(found.Alias) + "." + Q(oc.SqlName), Type = oc.Type, IsColumn = true };
                if (qualFound) break;
            }
            if (qual != null && !qualFound) throw new SqlError(4104, "The multi-part identifier \"" + string.Join(".", ids.Select(x => x.Value)) + "\" could not be bound.");
            throw new SqlError(207, "Invalid column name '" + col + "'.");
        }

        static TsType Arith(TsType a, TsType b, BinaryExpressionType op)
        {
            if (a == null || b == null) return a ?? b;
            if (a.Kind == SqlType.Float || b.Kind == SqlType.Float) return TsType.Float;
            if (a.Kind == SqlType.DateTime) return a;
            if (b.Kind == SqlType.DateTime) return b;
            if (a.IsString && !b.IsString) return b;
            if (b.IsString && !a.IsString) return a;
            if (a.IsInteger && b.IsInteger) return a.Kind == SqlType.BigInt || b.Kind == SqlType.BigInt ? TsType.BigInt : TsType.Int;
            if (a.Kind != SqlType.Decimal && !a.IsInteger || b.Kind != SqlType.Decimal && !b.IsInteger) return TsType.Common(a, b);
            TsType x = a.AsDecimal(), y = b.AsDecimal();
            int p1 = x.Precision, s1 = x.Scale, p2 = y.Precision, s2 = y.Scale;
            switch (op)
            {
                case BinaryExpressionType.Multiply: return TsType.Decimal(p1 + p2 + 1, s1 + s2);
                case BinaryExpressionType.Divide: { int sc = Math.Max(6, s1 + p2 + 1); return TsType.Decimal(p1 - s1 + s2 + sc, sc); }
                case BinaryExpressionType.Modulo: return TsType.Decimal(Math.Min(p1 - s1, p2 - s2) + Math.Max(s1, s2), Math.Max(s1, s2));
                default: { int sc = Math.Max(s1, s2); return TsType.Decimal(Math.Max(p1 - s1, p2 - s2) + sc + 1, sc); }
            }
        }

        Expr Binary(BinaryExpression b, Scope scope)
        {
            var l = Scalar(b.FirstExpression, scope);
            var r = Scalar(b.SecondExpression, scope);
            var t = Arith(l.Type, r.Type, b.BinaryExpressionType);
            bool ls = l.Type != null && l.Type.IsString, rs = r.Type != null && r.Type.IsString;
            switch (b.BinaryExpressionType)
            {
                case BinaryExpressionType.Add:
                    if (ls && rs || ls && r.Type == null || rs && l.Type == null)
                    {
                        var lt = l.Type ?? r.Type; var rt = r.Type ?? l.Type;
                        var st = new TsType { Kind = lt.Kind == SqlType.NVarChar || rt.Kind == SqlType.NVarChar ? SqlType.NVarChar : SqlType.VarChar, Name = lt.Kind == SqlType.NVarChar || rt.Kind == SqlType.NVarChar ? "nvarchar" : "varchar",
                            Length = lt.Length < 0 || rt.Length < 0 || lt.Length + rt.Length > 8000 ? -1 : lt.Length + rt.Length };
                        return new Expr { Sql = "(" + l.Sql + " || " + r.Sql + ")", Type = st };
                    }
                    if (l.Type?.Kind == SqlType.DateTime && r.Type != null && r.Type.IsNumber) return new Expr { Sql = "tdateadd('day', " + r.Sql + ", " + l.Sql + ")", Type = l.Type };
                    if (l.Type != null && l.Type.IsNumber && r.Type != null && r.Type.IsNumber) return new Expr { Sql = "(" + l.Sql + " + " + r.Sql + ")", Type = t };
                    return new Expr { Sql = "tadd(" + l.Sql + ", " + r.Sql + ")", Type = t };
                case BinaryExpressionType.Subtract:
                    if (l.Type?.Kind == SqlType.DateTime && r.Type != null && r.Type.IsNumber) return new Expr { Sql = "tdateadd('day', -(" + r.Sql + "), " + l.Sql + ")", Type = l.Type };
                    return new Expr { Sql = "(" + l.Sql + " - " + r.Sql + ")", Type = t };
                case BinaryExpressionType.Multiply: return new Expr { Sql = "(" + l.Sql + " * " + r.Sql + ")", Type = t };
                case BinaryExpressionType.Divide:
                    int mode = t == null ? -1 : t.IsInteger ? 1 : 0;
                    return new Expr { Sql = "tdiv(" + l.Sql + ", " + r.Sql + ", " + mode + ")", Type = t };
                case BinaryExpressionType.Modulo: return new Expr { Sql = "tmod(" + l.Sql + ", " + r.Sql + ")", Type = t };
                case BinaryExpressionType.BitwiseAnd: return new Expr { Sql = "(" + l.Sql + " & " + r.Sql + ")", Type = t };
                case BinaryExpressionType.BitwiseOr: return new Expr { Sql = "(" + l.Sql + " | " + r.Sql + ")", Type = t };
                default: return new Expr { Sql = "((" + l.Sql + " | " + r.Sql + ") - (" + l.Sql + " & " + r.Sql + "))", Type = t };
            }
        }

        Expr Cast(Expr x, TsType to, Expr style, bool tryIt)
        {
            if (style != null && !style.HasConst) throw new SqlError(40000, "The SQL Server stand-in needs a constant CONVERT style.");
            int st = style == null || style.Const == null ? 0 : Convert.ToInt32(style.Const, Inv);
            if (x.HasConst)
            {
                try { return Const(Conv.Convert(x.Const, x.Type, to, st, false, s.DateOrder), to); }
                catch (SqlError) when (tryIt) { return Const(null, to); }
            }
            if (x.Type != null && x.Type.Kind == to.Kind && (to.IsInteger || to.Kind == SqlType.Float || to.Kind == SqlType.DateTime && to.Name == "datetime")) return new Expr { Sql = x.Sql, Type = to };
            return new Expr { Sql = "tcast(" + x.Sql + ", " + Literal(x.Type?.Decl() ?? "") + ", " + Literal(to.Decl()) + ", " + st + ", " + (tryIt ? 1 : 0) + ")", Type = to };
        }

        Expr Call(string fn, IList<ScalarExpression> args, Scope scope, Func<TsType[], TsType> type)
        {
            var xs = args.Select(a => Scalar(a, scope)).ToList();
            return new Expr { Sql = fn + "(" + string.Join(", ", xs.Select(x => x.Sql)) + ")", Type = type(xs.Select(x => x.Type).ToArray()) };
        }

        static string DatePartArg(ScalarExpression e) => e switch
        {
            ColumnReferenceExpression c => Session.Last(c.MultiPartIdentifier),
            Literal sl => sl.Value,
            _ => throw new SqlError(1023, "Invalid parameter 1 specified for datepart (" + e.GetType().Name + ").")
        };

        string ConstString(ScalarExpression e, Scope scope)
        {
            var x = Scalar(e, scope);
            if (!x.HasConst) throw new SqlError(40000, "The SQL Server stand-in needs a constant or variable argument here.");
            return Conv.ToText(x.Const, x.Type);
        }

        Expr Function(FunctionCall f, Scope scope)
        {
            string name = f.FunctionName.Value.ToUpperInvariant();
            var args = f.Parameters;
            void Need(int min, int max)
            {
                if (args.Count < min || args.Count > max)
                    throw new SqlError(174, "The " + name.ToLowerInvariant() + " function requires " + min + " argument(s).");
            }
            Expr A(int i) => Scalar(args[i], scope);
            TsType StrType(TsType t) => t != null && t.IsString ? t : TsType.VarChar(8000);
            if (f.OverClause != null) return Window(f, name, scope);
            switch (name)
            {
                case "COUNT": case "COUNT_BIG": case "SUM": case "AVG": case "MIN": case "MAX": case "STDEV": case "VAR": case "STRING_AGG":
                {
                    bool distinct = f.UniqueRowFilter == UniqueRowFilter.Distinct;
                    if (name.StartsWith("COUNT") && args.Count == 1 && args[0] is ColumnReferenceExpression star && star.ColumnType == ColumnType.Wildcard)
                        return new Expr { Sql = "count(*)", Type = name == "COUNT" ? TsType.Int : TsType.BigInt };
                    var x = A(0);
                    string d = distinct ? "DISTINCT " : "";
                    switch (name)
                    {
                        case "COUNT": return new Expr { Sql = "count(" + d + x.Sql + ")", Type = TsType.Int };
                        case "COUNT_BIG": return new Expr { Sql = "count(" + d + x.Sql + ")", Type = TsType.BigInt };
                        case "SUM":
                            return new Expr { Sql = "sum(" + d + x.Sql + ")", Type = x.Type == null ? null : x.Type.Kind == SqlType.Decimal ? TsType.Decimal(38, x.Type.Scale)
                                : x.Type.IsInteger ? (x.Type.Kind == SqlType.BigInt ? TsType.BigInt : TsType.Int) : TsType.Float };
                        case "AVG":
                            if (x.Type != null && x.Type.IsInteger) return new Expr { Sql = "CAST(avg(" + d + x.Sql + ") AS INTEGER)", Type = x.Type.Kind == SqlType.BigInt ? TsType.BigInt : TsType.Int };
                            return new Expr { Sql = "avg(" + d + x.Sql + ")", Type = x.Type?.Kind == SqlType.Decimal ? TsType.Decimal(38, Math.Max((int)x.Type.Scale, 6)) : TsType.Float };
                        case "STRING_AGG": return new Expr { Sql = "group_concat(" + x.Sql + ", " + A(1).Sql + ")", Type = TsType.VarChar(-1) };
                        case "STDEV": case "VAR":
                            string v = "((sum(" + x.Sql + "*" + x.Sql + ") - sum(" + x.Sql + ")*sum(" + x.Sql + ")/count(" + x.Sql + "))/(count(" + x.Sql + ")-1))";
                            return new Expr { Sql = name == "VAR" ? v : "tsqrt(" + v + ")", Type = TsType.Float };
                        default:
                            return new Expr { Sql = name.ToLowerInvariant() + "(" + d + x.Sql + (x.Type != null && x.Type.IsString && !x.IsColumn ? " COLLATE TS" : "") + ")", Type = x.Type };
                    }
                }
                case "ISNULL":
                {
                    Need(2, 2);
                    var a = A(0); var b = Coerce(A(1), a);
                    return new Expr { Sql = "ifnull(" + a.Sql + ", " + b.Sql + ")", Type = a.Type ?? b.Type };
                }
                case "LEN":
                {
                    var x = A(0);
                    if (x.Type != null && !x.Type.IsString) x = Cast(x, TsType.VarChar(8000), null, false);
                    return new Expr { Sql = "length(rtrim(" + x.Sql + "))", Type = TsType.Int };
                }
                // SQLite's length() counts characters for text, so N'ab' gives 2 here, unlike SQL
                // Server, which counts bytes and gives 4.
                case "DATALENGTH": return Call("length", args, scope, t => TsType.Int);
                case "UPPER": case "LOWER": case "LTRIM": case "RTRIM": case "TRIM":
                {
                    var x = A(0);
                    if (x.Type != null && !x.Type.IsString) x = Cast(x, TsType.VarChar(8000), null, false);
                    return new Expr { Sql = name.ToLowerInvariant() + "(" + x.Sql + ")", Type = StrType(x.Type) };
                }
                case "SUBSTRING": Need(3, 3); return Call("substr", args, scope, t => StrType(t[0]));
                case "LEFT": return Call("tleft", args, scope, t => StrType(t[0]));
                case "RIGHT": return Call("tright", args, scope, t => StrType(t[0]));
                case "REPLACE": Need(3, 3); return Call("treplace", args, scope, t => TsType.VarChar(-1));
                case "CHARINDEX": return Call("tcharindex", args, scope, t => TsType.Int);
                case "PATINDEX": return Call("tpatindex", args, scope, t => TsType.Int);
                case "REPLICATE": return Call("treplicate", args, scope, t => TsType.VarChar(-1));
                case "SPACE": return new Expr { Sql = "treplicate(' ', " + A(0).Sql + ")", Type = TsType.VarChar(8000) };
                case "STUFF": return Call("tstuff", args, scope, t => TsType.VarChar(-1));
                case "REVERSE": return Call("treverse", args, scope, t => StrType(t[0]));
                case "CONCAT": return Call("tconcat", args, scope, t => TsType.VarChar(-1));
                case "STR": return Call("tstr", args, scope, t => TsType.VarChar(10));
                case "CHAR": case "NCHAR": return Call("char", args, scope, t => TsType.VarChar(1));
                case "ASCII": case "UNICODE": return Call("unicode", args, scope, t => TsType.Int);
                case "ROUND":
                    return Call("tround", args, scope, t => t[0]?.Kind == SqlType.Decimal ? TsType.Decimal(Math.Min(38, t[0].Precision + 1), t[0].Scale) : t[0]);
                case "ABS": return Call("abs", args, scope, t => t[0]);
                case "FLOOR": return Call("tfloor", args, scope, t => t[0]?.Kind == SqlType.Decimal ? TsType.Decimal(t[0].Precision, 0) : t[0]);
                case "CEILING": return Call("tceiling", args, scope, t => t[0]?.Kind == SqlType.Decimal ? TsType.Decimal(t[0].Precision, 0) : t[0]);
                case "POWER": return Call("tpower", args, scope, t => t[0]?.Kind == SqlType.Decimal ? TsType.Decimal(38, t[0].Scale) : t[0]);
                case "SQRT": return Call("tsqrt", args, scope, t => TsType.Float);
                case "SIGN": return Call("tsign", args, scope, t => t[0]);
                case "PI": return Const(Math.PI, TsType.Float);
                case "RAND": return new Expr { Sql = "trand()", Type = TsType.Float };
                case "NEWID": return new Expr { Sql = "tnewid()", Type = TsType.Of("uniqueidentifier", null, null) };
                // SYSDATETIME is typed datetime here, unlike SQL Server, which returns
                // datetime2(7).
                case "GETDATE": case "SYSDATETIME": case "CURRENT_TIMESTAMP": return Now();
                case "GETUTCDATE": case "SYSUTCDATETIME": return Const(DateTime.UtcNow.ToString(Conv.DateFormat, Inv), TsType.DateTime);
                case "DATEADD":
                {
                    Need(3, 3);
                    var d = A(2);
                    return new Expr { Sql = "tdateadd(" + Literal(Functions.Part(DatePartArg(args[0]))) + ", " + A(1).Sql + ", " + d.Sql + ")", Type = TsType.DateTime };
                }
                case "DATEDIFF":
                    Need(3, 3);
                    return new Expr { Sql = "tdatediff(" + Literal(Functions.Part(DatePartArg(args[0]))) + ", " + A(1).Sql + ", " + A(2).Sql + ")", Type = TsType.Int };
                case "DATEPART":
                    return new Expr { Sql = "tdatepart(" + Literal(Functions.Part(DatePartArg(args[0]))) + ", " + A(1).Sql + ")", Type = TsType.Int };
                case "DATENAME":
                    return new Expr { Sql = "tdatename(" + Literal(Functions.Part(DatePartArg(args[0]))) + ", " + A(1).Sql + ")", Type = TsType.NVarChar(30) };
                case "YEAR": case "MONTH": case "DAY":
                    return new Expr { Sql = "tdatepart(" + Literal(name.ToLowerInvariant()) + ", " + A(0).Sql + ")", Type = TsType.Int };
                case "EOMONTH": return Call("teomonth", args, scope, t => TsType.Of("date", null, null));
                case "DATEFROMPARTS": return Call("tdatefromparts", args, scope, t => TsType.Of("date", null, null));
                case "ISNUMERIC": return Call("tisnumeric", args, scope, t => TsType.Int);
                case "ISDATE": return Call("tisdate", args, scope, t => TsType.Int);
                case "OBJECT_ID":
                {
                    string n = ConstString(args[0], scope);
                    string want = args.Count > 1 ? ConstString(args[1], scope)?.Trim().ToUpperInvariant() : null;
                    // Only the last dotted part is kept, so the schema and database parts are
                    // ignored, unlike SQL Server, which resolves them.
                    n = n?.Split('.').Last().Trim('[', ']');
                    string type = n == null ? null : s.ObjectType(n);
                    return Const(type != null && (want == null || want == type) ? (object)(long)Session.ObjectId(n) : null, TsType.Int);
                }
                case "COL_LENGTH":
                {
                    var t = s.FindTable(ConstString(args[0], scope).Split('.').Last().Trim('[', ']'), false);
                    var c = t?.Col(ConstString(args[1], scope));
                    return Const(c == null ? null : (object)(long)c.Type.ByteLength(), TsType.Int);
                }
                // Always NULL in this stub, unlike SQL Server, which returns the name of the
                // object with that id.
                case "OBJECT_NAME": return Const(null, TsType.NVarChar(128));
                case "DB_NAME": return Const(s.DatabaseName, TsType.NVarChar(128));
                // A fixed 5 in this stub, unlike SQL Server, which returns the current database's
                // actual id.
                case "DB_ID": return Const(5L, TsType.Int);
                case "SCOPE_IDENTITY": return Const(s.ScopeIdentity, TsType.Decimal(38, 0));
                case "IDENT_CURRENT":
                {
                    var t = s.FindTable(ConstString(args[0], scope).Split('.').Last(), false);
                    var c = t?.Cols.FirstOrDefault(x => x.Identity);
                    // This gives the largest identity value still in the table, unlike SQL Server,
                    // which returns the last value generated even if those rows were deleted.
                    return Const(c == null ? null : s.ScalarSql("SELECT max(" + Q(c.Name) + ") FROM " + t.SqlName), TsType.Decimal(38, 0));
                }
                // A fixed 'dbo' in this stub, unlike SQL Server, which returns the actual login or
                // user name.
                case "SUSER_SNAME": case "SUSER_NAME": case "USER_NAME": case "CURRENT_USER": return Const("dbo", TsType.NVarChar(128));
                case "HOST_NAME": return Const(Environment.MachineName, TsType.NVarChar(128));
                // Always empty in this stub, unlike SQL Server, which returns the application name
                // the client connection set.
                case "APP_NAME": return Const("", TsType.NVarChar(128));
                case "ERROR_MESSAGE": return Const(s.CaughtError?.Message, TsType.NVarChar(4000));
                case "ERROR_NUMBER": return Const(s.CaughtError == null ? null : (object)(long)s.CaughtError.Number, TsType.Int);
                case "ERROR_SEVERITY": return Const(s.CaughtError == null ? null : (object)(long)s.CaughtError.Severity, TsType.Int);
                case "ERROR_STATE": return Const(s.CaughtError == null ? null : (object)(long)s.CaughtError.State, TsType.Int);
                case "ERROR_LINE": return Const(s.CaughtError == null ? null : (object)(long)s.CaughtError.Line, TsType.Int);
                case "ERROR_PROCEDURE": return Const(s.CaughtError?.Procedure, TsType.NVarChar(128));
                case "SERVERPROPERTY":
                {
                    string prop = ConstString(args[0], scope) ?? "";
                    // Fixed values in this stub rather than the running server's properties.
                    object v = prop.ToLowerInvariant() switch
                    {
                        "productversion" => "15.0.2000.5", "edition" => "Developer Edition (64-bit)", "engineedition" => 3L, "productlevel" => "RTM",
                        "servername" or "machinename" => Environment.MachineName, "collation" => "SQL_Latin1_General_CP1_CI_AS", _ => null
                    };
                    return Const(v, v is long ? TsType.Int : TsType.NVarChar(128));
                }
                case "FORMAT":
                {
                    var x = A(0);
                    return new Expr { Sql = "tformat(" + x.Sql + ", " + Literal(x.Type?.Decl() ?? "") + ", " + A(1).Sql + ")", Type = TsType.NVarChar(4000) };
                }
                // Never -1 in this stub, unlike SQL Server, which returns -1 when an open
                // transaction can no longer be committed.
                case "XACT_STATE": return Const(s.TranCount > 0 ? 1L : 0L, TsType.Int);
                default: throw new SqlError(195, "'" + f.FunctionName.Value + "' is not a recognized built-in function name.");
            }
        }

        Expr Window(FunctionCall f, string name, Scope scope)
        {
            var o = f.OverClause;
            var parts = new List<string>();
            if (o.Partitions.Count > 0) parts.Add("PARTITION BY " + string.Join(", ", o.Partitions.Select(p => { var x = Scalar(p, scope); return x.Sql + (x.Type != null && x.Type.IsString && !x.IsColumn ? " COLLATE TS" : ""); })));
            if (o.OrderByClause != null)
                parts.Add("ORDER BY " + string.Join(", ", o.OrderByClause.OrderByElements.Select(e => { var x = Scalar(e.Expression, scope); return x.Sql + (x.Type != null && x.Type.IsString ? " COLLATE TS" : "") + (e.SortOrder == SortOrder.Descending ? " DESC" : ""); })));
            string over = " OVER (" + string.Join(" ", parts) + ")";
            switch (name)
            {
                case "ROW_NUMBER": case "RANK": case "DENSE_RANK":
                    return new Expr { Sql = name.ToLowerInvariant() + "()" + over, Type = TsType.BigInt };
                case "NTILE": case "LAG": case "LEAD": case "FIRST_VALUE": case "LAST_VALUE":
                    return Call(name.ToLowerInvariant(), f.Parameters, scope, t => name == "NTILE" ? TsType.BigInt : t[0]).Also(x => x.Sql += over);
                case "COUNT":
                    bool star = f.Parameters.Count == 1 && f.Parameters[0] is ColumnReferenceExpression cr && cr.ColumnType == ColumnType.Wildcard;
                    return new Expr { Sql = "count(" + (star ? "*" : Scalar(f.Parameters[0], scope).Sql) + ")" + over, Type = TsType.Int };
                case "SUM": case "AVG": case "MIN": case "MAX":
                    var x = Scalar(f.Parameters[0], scope);
                    var t = name == "MIN" || name == "MAX" ? x.Type : x.Type?.Kind == SqlType.Decimal ? TsType.Decimal(38, name == "AVG" ? Math.Max(6, (int)x.Type.Scale) : x.Type.Scale)
                        : x.Type != null && x.Type.IsInteger ? x.Type : TsType.Float;
                    return new Expr { Sql = (name == "AVG" && t.IsInteger ? "CAST(avg(" + x.Sql + ")" + over + " AS INTEGER)" : name.ToLowerInvariant() + "(" + x.Sql + ")" + over), Type = t };
                default: throw new SqlError(4109, "Windowed function " + name + " is not supported by the SQL Server stand-in.");
            }
        }
    }

    static class Ext
    {
        public static T Also<T>(this T x, Action<T> a) { a(x); return x; }
    }
}
