// Stand-in for Microsoft SQL Server (not the real server): the table catalog and DDL. A table's columns live in
// SQLite's own schema (the declared type keeps the T-SQL type, e.g. "numeric(13,2)" or "int identity(1,1)");
// constraint names live in __tsql_constraints. ALTER TABLE ADD CONSTRAINT and other changes SQLite cannot
// make in place rebuild the table: copy rows aside, drop, create with the new definition, copy back.
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn.Engine
{
    sealed class ColumnInfo
    {
        public string Name;
        public TsType Type;
        public string Decl;          // declared type as stored in SQLite
        public bool NotNull, Identity;
        public long Seed = 1, Increment = 1;
        public string DefaultSql;    // SQLite expression, or null
    }

    sealed class ConstraintInfo
    {
        public string Name, Table, Kind;   // Kind: PRIMARY KEY, UNIQUE, FOREIGN KEY, or FOREIGN KEY NOCHECK while disabled
        public string[] Cols, RefCols;
        public string RefTable, OnUpdate, OnDelete;
    }

    sealed class TableInfo
    {
        public string Name;
        public bool Temp;
        public string Raw;           // the table's name in SQLite
        public string SqlName => (Temp ? "temp." : "main.") + Session.Q(Raw);
        public List<ColumnInfo> Cols = new List<ColumnInfo>();
        public List<ConstraintInfo> Constraints = new List<ConstraintInfo>();
        public ColumnInfo Col(string name) => Cols.FirstOrDefault(c => c.Name.Equals(name, StringComparison.OrdinalIgnoreCase));
        public ConstraintInfo Pk => Constraints.FirstOrDefault(c => c.Kind == "PRIMARY KEY");
        public IEnumerable<ConstraintInfo> Fks => Constraints.Where(c => c.Kind == "FOREIGN KEY");
    }

    partial class Session
    {
        readonly Dictionary<string, TableInfo> tables = new Dictionary<string, TableInfo>(StringComparer.OrdinalIgnoreCase);
        long tablesVersion = -1;

        public static string Q(string name) => "\"" + name.Replace("\"", "\"\"") + "\"";

        /// <summary>The SQLite name of a temporary table (#t) or table variable (@t) of this session.</summary>
        string TempName(string name) => name.StartsWith("@") ? "@" + frame.Depth + "_" + name.Substring(1) : name;

        /// <summary>Looks a table up by its T-SQL name (schema and database parts already dropped).</summary>
        public TableInfo FindTable(string name, bool required = true)
        {
            if (tablesVersion != engine.SchemaVersion) { tables.Clear(); tablesVersion = engine.SchemaVersion; }
            bool temp = name[0] == '#' || name[0] == '@' || name[0] == '$';
            string key = temp ? TempName(name) : name;
            if (tables.TryGetValue(key, out var t)) return t;
            string schema = temp ? "temp" : "main";
            var found = Scalar("SELECT name FROM " + schema + ".sqlite_master WHERE type='table' AND name=@n COLLATE NOCASE", P("@n", key)) as string;
            if (found == null)
            {
                if (!required) return null;
                if (name.StartsWith("@")) throw new SqlError(1087, "Must declare the table variable \"" + name + "\".");
                throw new SqlError(208, "Invalid object name '" + name + "'.");
            }
            t = new TableInfo { Name = temp ? name : found, Temp = temp, Raw = found };
            foreach (var r in Rows("PRAGMA " + schema + ".table_info(" + Q(found) + ")"))
            {
                string decl = (string)r[2] ?? "";
                var c = new ColumnInfo { Name = (string)r[1], Decl = decl, Type = TsType.Parse(decl) ?? TsType.VarChar(-1), NotNull = (long)r[3] != 0, DefaultSql = r[4] as string };
                var m = Regex.Match(decl, @"identity\s*(?:\(\s*(-?\d+)\s*,\s*(-?\d+)\s*\))?", RegexOptions.IgnoreCase);
                if (m.Success) { c.Identity = true; if (m.Groups[1].Success) { c.Seed = long.Parse(m.Groups[1].Value); c.Increment = long.Parse(m.Groups[2].Value); } }
                t.Cols.Add(c);
            }
            if (!temp)
                foreach (var r in Rows("SELECT name, kind, cols, reftbl, refcols, onupd, ondel FROM __tsql_constraints WHERE tbl=@t COLLATE NOCASE ORDER BY rowid", P("@t", found)))
                    t.Constraints.Add(new ConstraintInfo
                    {
                        Name = (string)r[0], Table = found, Kind = (string)r[1], Cols = ((string)r[2]).Split(','),
                        RefTable = r[3] as string, RefCols = (r[4] as string)?.Split(','), OnUpdate = r[5] as string, OnDelete = r[6] as string
                    });
            tables[key] = t;
            return t;
        }

        void SchemaChanged() { engine.BumpSchema(); tables.Clear(); }

        /// <summary>Whether a table, procedure or constraint of that name exists (names share one namespace).</summary>
        public string ObjectType(string name)
        {
            if (name.StartsWith("#")) return FindTable(name, false) != null ? "U" : null;
            if (Scalar("SELECT 1 FROM sqlite_master WHERE type='table' AND name=@n COLLATE NOCASE", P("@n", name)) != null) return "U";
            if (Scalar("SELECT 1 FROM __tsql_procs WHERE name=@n COLLATE NOCASE", P("@n", name)) != null) return "P";
            var k = Scalar("SELECT kind FROM __tsql_constraints WHERE name=@n COLLATE NOCASE", P("@n", name)) as string;
            return k == null ? null : k == "PRIMARY KEY" ? "PK" : k == "UNIQUE" ? "UQ" : "F";
        }

        public static int ObjectId(string name)
        {
            int h = 17;
            foreach (char ch in name.ToLowerInvariant()) h = unchecked(h * 31 + ch);
            return (h & 0x3FFFFFFF) | 0x10000;
        }

        // ---- CREATE TABLE ----

        string ColumnSql(ColumnInfo c)
        {
            var sb = new StringBuilder(Q(c.Name) + " " + c.Decl);
            if (c.Type.IsString) sb.Append(" COLLATE TS");
            if (c.NotNull) sb.Append(" NOT NULL");
            if (c.DefaultSql != null) sb.Append(" DEFAULT " + c.DefaultSql);
            return sb.ToString();
        }

        string CreateSql(TableInfo t)
        {
            var parts = t.Cols.Select(ColumnSql).ToList();
            foreach (var k in t.Constraints.Where(x => x.Kind != NoCheck))
            {
                string s = "CONSTRAINT " + Q(k.Name) + " " + k.Kind + " (" + string.Join(", ", k.Cols.Select(Q)) + ")";
                if (k.Kind == "FOREIGN KEY")
                {
                    s += " REFERENCES " + Q(k.RefTable) + " (" + string.Join(", ", k.RefCols.Select(Q)) + ")";
                    if (k.OnUpdate != null) s += " ON UPDATE " + k.OnUpdate;
                    if (k.OnDelete != null) s += " ON DELETE " + k.OnDelete;
                }
                parts.Add(s);
            }
            return "CREATE " + (t.Temp ? "TEMP " : "") + "TABLE " + t.SqlName + " (" + string.Join(", ", parts) + ")";
        }

        ColumnInfo ColumnFromDefinition(ColumnDefinition d)
        {
            var type = Translator.TypeOf(d.DataType);
            var c = new ColumnInfo { Name = d.ColumnIdentifier.Value, Type = type, Decl = type.Decl() };
            if (d.IdentityOptions != null)
            {
                c.Identity = c.NotNull = true;
                if (d.IdentityOptions.IdentitySeed != null)
                {
                    c.Seed = Convert.ToInt64(Eval(d.IdentityOptions.IdentitySeed, null));
                    c.Increment = Convert.ToInt64(Eval(d.IdentityOptions.IdentityIncrement, null));
                }
                c.Decl += " identity(" + c.Seed + "," + c.Increment + ")";
            }
            foreach (var k in d.Constraints)
                if (k is NullableConstraintDefinition n) c.NotNull = !n.Nullable;
                else if (k is UniqueConstraintDefinition u && u.IsPrimaryKey) c.NotNull = true;
            if (d.DefaultConstraint != null)
            {
                var v = new Translator(this, ddl: true).Scalar(d.DefaultConstraint.Expression, null);
                c.DefaultSql = "(" + v.Sql + ")";
            }
            return c;
        }

        ConstraintInfo ConstraintFromDefinition(ConstraintDefinition k, string table, string column)
        {
            string name = k.ConstraintIdentifier?.Value;
            switch (k)
            {
                case UniqueConstraintDefinition u:
                    var cols = u.Columns.Count > 0 ? u.Columns.Select(c => Last(c.Column.MultiPartIdentifier)).ToArray() : new[] { column };
                    return new ConstraintInfo { Name = name ?? (u.IsPrimaryKey ? "PK__" : "UQ__") + table + "__" + Math.Abs(ObjectId(table + string.Join("", cols) + DateTime.Now.Ticks) % 100000000),
                        Table = table, Kind = u.IsPrimaryKey ? "PRIMARY KEY" : "UNIQUE", Cols = cols };
                case ForeignKeyConstraintDefinition f:
                    var fcols = f.Columns.Count > 0 ? f.Columns.Select(c => c.Value).ToArray() : new[] { column };
                    return new ConstraintInfo { Name = name ?? "FK__" + table + "__" + fcols[0] + "__" + Math.Abs(ObjectId(table + DateTime.Now.Ticks) % 100000000),
                        Table = table, Kind = "FOREIGN KEY", Cols = fcols, RefTable = f.ReferenceTableName.BaseIdentifier.Value,
                        RefCols = f.ReferencedTableColumns.Count > 0 ? f.ReferencedTableColumns.Select(c => c.Value).ToArray() : null,
                        OnUpdate = Action(f.UpdateAction), OnDelete = Action(f.DeleteAction) };
                default: return null;   // CHECK and other constraints are accepted and not enforced
            }
        }

        static string Action(DeleteUpdateAction a) => a switch
        {
            DeleteUpdateAction.Cascade => "CASCADE", DeleteUpdateAction.SetNull => "SET NULL", DeleteUpdateAction.SetDefault => "SET DEFAULT", _ => null
        };

        public static string Last(MultiPartIdentifier m) => m.Identifiers[m.Identifiers.Count - 1].Value;

        void CreateTable(CreateTableStatement st)
        {
            string name = st.SchemaObjectName.BaseIdentifier.Value;
            bool temp = name.StartsWith("#");
            if (temp ? FindTable(name, false) != null : ObjectType(name) != null)
                throw new SqlError(2714, "There is already an object named '" + name + "' in the database.");
            var t = new TableInfo { Name = name, Temp = temp, Raw = temp ? TempName(name) : name };
            DefineTable(t, st.Definition);
            CreateTableRaw(t);
        }

        void DefineTable(TableInfo t, TableDefinition def, bool existingData = false)
        {
            int before = t.Constraints.Count;
            foreach (var d in def.ColumnDefinitions)
            {
                if (t.Col(d.ColumnIdentifier.Value) != null)
                    throw new SqlError(2705, "Column names in each table must be unique. Column name '" + d.ColumnIdentifier.Value + "' in table '" + t.Name + "' is specified more than once.");
                var c = ColumnFromDefinition(d);
                t.Cols.Add(c);
                foreach (var k in d.Constraints)
                    if (ConstraintFromDefinition(k, t.Name, c.Name) is ConstraintInfo ci) t.Constraints.Add(ci);
            }
            foreach (var k in def.TableConstraints)
                if (ConstraintFromDefinition(k, t.Name, null) is ConstraintInfo ci) t.Constraints.Add(ci);
            foreach (var k in t.Constraints.Skip(before).ToList()) CheckConstraint(t, k, existingData);
        }

        void CreateTableRaw(TableInfo t)
        {
            Exec(CreateSql(t));
            if (!t.Temp) SaveConstraints(t.Constraints);
            else
            {
                tempTables.Add(t.Name);
                if (!t.Name.StartsWith("@")) frame.Temps.Add(t.Name);
            }
            SchemaChanged();
        }

        void SaveConstraints(IEnumerable<ConstraintInfo> list)
        {
            foreach (var k in list)
                Exec("INSERT INTO __tsql_constraints(name, tbl, kind, cols, reftbl, refcols, onupd, ondel) VALUES (@a,@b,@c,@d,@e,@f,@g,@h)",
                    P("@a", k.Name), P("@b", k.Table), P("@c", k.Kind), P("@d", string.Join(",", k.Cols)), P("@e", k.RefTable),
                    P("@f", k.RefCols == null ? null : string.Join(",", k.RefCols)), P("@g", k.OnUpdate), P("@h", k.OnDelete));
        }

        /// <summary>Checks a new constraint's definition (and, when the table has rows, its data) like SQL Server.</summary>
        void CheckConstraint(TableInfo t, ConstraintInfo k, bool existingData)
        {
            if (!t.Temp && (ObjectType(k.Name) != null || t.Constraints.Count(x => x.Name.Equals(k.Name, StringComparison.OrdinalIgnoreCase)) > 1))
                throw new SqlError(2714, "There is already an object named '" + k.Name + "' in the database.");
            for (int i = 0; i < k.Cols.Length; i++)
            {
                var c = t.Col(k.Cols[i]) ?? throw new SqlError(1911, "Column name '" + k.Cols[i] + "' does not exist in the target table or view.");
                k.Cols[i] = c.Name;
            }
            if (k.Kind == "PRIMARY KEY")
            {
                if (t.Constraints.Count(x => x.Kind == "PRIMARY KEY") > 1)
                    throw new SqlError(1779, "Table '" + t.Name + "' already has a primary key defined on it.");
                foreach (var cn in k.Cols)
                    if (!t.Col(cn).NotNull)
                        throw new SqlError(8111, "Cannot define PRIMARY KEY constraint on nullable column '" + cn + "' in table '" + t.Name + "'.");
            }
            if (k.Kind != "FOREIGN KEY")
            {
                if (!existingData) return;
                string cols = string.Join(", ", k.Cols.Select(Q));
                var dup = Rows("SELECT " + cols + " FROM " + t.SqlName + " GROUP BY " + cols + " HAVING count(*) > 1 LIMIT 1").FirstOrDefault();
                if (dup != null)
                    throw new SqlError(1505, "The CREATE UNIQUE INDEX statement terminated because a duplicate key was found for the object name 'dbo." + t.Name
                        + "' and the index name '" + k.Name + "'. The duplicate key value is (" + string.Join(", ", dup.Select(v => Conv.ToText(v, null) ?? "<NULL>")) + ").");
                return;
            }
            var parent = k.RefTable.Equals(t.Name, StringComparison.OrdinalIgnoreCase) ? t : FindTable(k.RefTable, false)
                ?? throw new SqlError(1767, "Foreign key '" + k.Name + "' references invalid table '" + k.RefTable + "'.");
            k.RefTable = parent.Name;
            if (k.RefCols == null)
            {
                var pk = parent.Pk ?? throw new SqlError(1773, "Foreign key '" + k.Name + "' has implicit reference to object '" + parent.Name + "' which does not have a primary key defined on it.");
                k.RefCols = (string[])pk.Cols.Clone();
            }
            if (k.RefCols.Length != k.Cols.Length)
                throw new SqlError(8139, "Number of referencing columns in foreign key differs from number of referenced columns, table '" + t.Name + "'.");
            for (int i = 0; i < k.RefCols.Length; i++)
            {
                var pc = parent.Col(k.RefCols[i]) ?? throw new SqlError(1770, "Foreign key '" + k.Name + "' references invalid column '" + k.RefCols[i] + "' in referenced table '" + parent.Name + "'.");
                var cc = t.Col(k.Cols[i]);
                // All string types match one another, and int, smallint and tinyint share one
                // Kind, so pairs such as nvarchar and varchar or int and smallint pass here; SQL
                // Server rejects them with 1778.
                if (pc.Type.Kind != cc.Type.Kind && !(pc.Type.IsString && cc.Type.IsString) || pc.Type.Kind == SqlType.Decimal && (pc.Type.Precision != cc.Type.Precision || pc.Type.Scale != cc.Type.Scale))
                    throw new SqlError(1778, "Column '" + parent.Name + "." + pc.Name + "' is not the same data type as referencing column '" + t.Name + "." + cc.Name + "' in foreign key '" + k.Name + "'.");
                k.RefCols[i] = pc.Name;
            }
            // Only PRIMARY KEY and UNIQUE constraints count as candidate keys here; a unique index
            // made with CREATE UNIQUE INDEX does not, though SQL Server accepts one.
            if (!parent.Constraints.Any(x => x.Kind != "FOREIGN KEY" && x.Cols.Length == k.RefCols.Length && x.Cols.All(c => k.RefCols.Contains(c, StringComparer.OrdinalIgnoreCase))))
                throw new SqlError(1776, "There are no primary or candidate keys in the referenced table '" + parent.Name + "' that match the referencing column list in the foreign key '" + k.Name + "'.");
            if (!existingData) return;
            string where = string.Join(" AND ", k.Cols.Select(c => "c." + Q(c) + " IS NOT NULL"));
            string match = string.Join(" AND ", k.Cols.Select((c, i) => "p." + Q(k.RefCols[i]) + " = c." + Q(c)));
            if (Scalar("SELECT 1 FROM " + t.SqlName + " c WHERE " + where + " AND NOT EXISTS (SELECT 1 FROM " + parent.SqlName + " p WHERE " + match + ") LIMIT 1") != null)
                throw new SqlError(547, "The ALTER TABLE statement conflicted with the FOREIGN KEY constraint \"" + k.Name + "\". The conflict occurred in database \""
                    + engine.DatabaseName + "\", table \"dbo." + parent.Name + "\", column '" + k.RefCols[0] + "'.");
        }

        // ---- ALTER TABLE ----

        void AlterTableAdd(AlterTableAddTableElementStatement st)
        {
            string name = st.SchemaObjectName.BaseIdentifier.Value;
            var t = FindTable(name, false) ?? throw new SqlError(4902, "Cannot find the object \"" + name + "\" because it does not exist or you do not have permissions.");
            var def = st.Definition;
            var copy = Clone(t);
            bool hasRows = Scalar("SELECT 1 FROM " + t.SqlName + " LIMIT 1") != null;
            DefineTable(copy, def, hasRows);
            var newCols = copy.Cols.Skip(t.Cols.Count).ToList();
            var newKeys = copy.Constraints.Skip(t.Constraints.Count).ToList();
            foreach (var c in newCols)
                if (c.NotNull && c.DefaultSql == null && !c.Identity && hasRows)
                    throw new SqlError(4901, "ALTER TABLE only allows columns to be added that can contain nulls, or have a DEFAULT definition specified, or the column being added is an identity or timestamp column, or alternatively if none of the previous conditions are satisfied the table must be empty to allow addition of this column. Column '" + c.Name + "' cannot be added to non-empty table '" + t.Name + "' because it does not satisfy these conditions.");
            if (newKeys.Count == 0 && newCols.All(c => !c.Identity && !c.NotNull && c.DefaultSql == null))
            {
                foreach (var c in newCols) Exec("ALTER TABLE " + t.SqlName + " ADD COLUMN " + ColumnSql(c));
                SchemaChanged();
                return;
            }
            Rebuild(t, copy, newKeys);
        }

        const string NoCheck = "FOREIGN KEY NOCHECK";

        /// <summary>ALTER TABLE NOCHECK CONSTRAINT disables a foreign key: it stays in the catalog but leaves the table's
        /// definition, so nothing enforces it. CHECK CONSTRAINT enables it again without checking the rows already there.</summary>
        void AlterConstraint(AlterTableConstraintModificationStatement st)
        {
            string name = st.SchemaObjectName.BaseIdentifier.Value;
            var t = FindTable(name, false) ?? throw new SqlError(4902, "Cannot find the object \"" + name + "\" because it does not exist or you do not have permissions.");
            var copy = Clone(t);
            var changed = new List<ConstraintInfo>();
            foreach (var n in st.ConstraintNames)
            {
                var k = copy.Constraints.FirstOrDefault(x => x.Name.Equals(n.Value, StringComparison.OrdinalIgnoreCase) && x.Kind.StartsWith("FOREIGN KEY"))
                    ?? throw new SqlError(4917, "Constraint '" + n.Value + "' does not exist.");
                // Only the enforcement keyword is read, so WITH CHECK CHECK CONSTRAINT also skips
                // the rows already there; SQL Server checks them in that case and fails with 547.
                k.Kind = st.ConstraintEnforcement == ConstraintEnforcement.NoCheck ? NoCheck : "FOREIGN KEY";
                changed.Add(k);
            }
            Rebuild(t, copy, changed);
        }

        static TableInfo Clone(TableInfo t) => new TableInfo
        {
            Name = t.Name, Temp = t.Temp, Raw = t.Raw, Cols = t.Cols.ToList(),
            Constraints = t.Constraints.Select(k => new ConstraintInfo { Name = k.Name, Table = k.Table, Kind = k.Kind, Cols = (string[])k.Cols.Clone(),
                RefCols = (string[])k.RefCols?.Clone(), RefTable = k.RefTable, OnUpdate = k.OnUpdate, OnDelete = k.OnDelete }).ToList()
        };

        void AlterTableDrop(AlterTableDropTableElementStatement st)
        {
            string name = st.SchemaObjectName.BaseIdentifier.Value;
            var t = FindTable(name, false) ?? throw new SqlError(4902, "Cannot find the object \"" + name + "\" because it does not exist or you do not have permissions.");
            var copy = Clone(t);
            foreach (var e in st.AlterTableDropTableElements)
            {
                string n = e.Name.Value;
                if (e.TableElementType == TableElementType.Column)
                {
                    var c = copy.Col(n) ?? throw new SqlError(4924, "ALTER TABLE DROP COLUMN failed because column '" + n + "' does not exist in table '" + t.Name + "'.");
                    var k = copy.Constraints.FirstOrDefault(x => x.Cols.Contains(c.Name, StringComparer.OrdinalIgnoreCase));
                    if (k != null) throw new SqlError(5074, "The object '" + k.Name + "' is dependent on column '" + c.Name + "'.");
                    copy.Cols.Remove(c);
                }
                else
                {
                    var k = copy.Constraints.FirstOrDefault(x => x.Name.Equals(n, StringComparison.OrdinalIgnoreCase));
                    if (k == null)
                    {
                        if (e.IsIfExists) continue;
                        throw new SqlError(3728, "'" + n + "' is not a constraint.");
                    }
                    // Only a PRIMARY KEY is protected here; SQL Server also refuses to drop a
                    // UNIQUE constraint that a foreign key references.
                    if (k.Kind != "FOREIGN KEY" && Scalar("SELECT 1 FROM __tsql_constraints WHERE kind='FOREIGN KEY' AND reftbl=@t COLLATE NOCASE AND tbl<>@t COLLATE NOCASE", P("@t", t.Name)) != null && k.Kind == "PRIMARY KEY")
                        throw new SqlError(3725, "The constraint '" + k.Name + "' is being referenced by a foreign key constraint.");
                    copy.Constraints.Remove(k);
                }
            }
            Rebuild(t, copy, new List<ConstraintInfo>());
        }

        void AlterColumn(AlterTableAlterColumnStatement st)
        {
            string name = st.SchemaObjectName.BaseIdentifier.Value;
            var t = FindTable(name, false) ?? throw new SqlError(4902, "Cannot find the object \"" + name + "\" because it does not exist or you do not have permissions.");
            var copy = Clone(t);
            var old = copy.Col(st.ColumnIdentifier.Value) ?? throw new SqlError(4924, "ALTER TABLE ALTER COLUMN failed because column '" + st.ColumnIdentifier.Value + "' does not exist in table '" + t.Name + "'.");
            var type = st.DataType != null ? Translator.TypeOf(st.DataType) : old.Type;
            var c = new ColumnInfo { Name = old.Name, Type = type, Decl = type.Decl(), NotNull = old.NotNull, DefaultSql = old.DefaultSql };
            if (st.AlterTableAlterColumnOption == AlterTableAlterColumnOption.NoOptionDefined) c.NotNull = false;
            if (st.AlterTableAlterColumnOption == AlterTableAlterColumnOption.NotNull) c.NotNull = true;
            copy.Cols[copy.Cols.IndexOf(old)] = c;
            if (c.NotNull && Scalar("SELECT 1 FROM " + t.SqlName + " WHERE " + Q(c.Name) + " IS NULL LIMIT 1") != null)
                throw new SqlError(515, "Cannot insert the value NULL into column '" + c.Name + "', table '" + engine.DatabaseName + ".dbo." + t.Name + "'; column does not allow nulls. UPDATE fails.");
            Rebuild(t, copy, new List<ConstraintInfo>());
        }

        /// <summary>Replaces table t by definition n, keeping the rows of the columns both have.</summary>
        void Rebuild(TableInfo t, TableInfo n, List<ConstraintInfo> added)
        {
            bool own = !SqliteInTx;
            var indexes = Rows("SELECT sql FROM " + (t.Temp ? "temp" : "main") + ".sqlite_master WHERE type='index' AND tbl_name=@t COLLATE NOCASE AND sql IS NOT NULL", P("@t", t.Raw))
                .Select(r => (string)r[0]).ToList();
            string common = string.Join(", ", n.Cols.Where(c => t.Col(c.Name) != null).Select(c => Q(c.Name)));
            Exec(own ? "PRAGMA foreign_keys=OFF" : "PRAGMA defer_foreign_keys=ON");
            try
            {
                if (own) Exec("BEGIN IMMEDIATE");
                try
                {
                    Exec("DROP TABLE IF EXISTS temp.__rebuild");
                    Exec("CREATE TEMP TABLE __rebuild AS SELECT * FROM " + t.SqlName);
                    Exec("DROP TABLE " + t.SqlName);
                    Exec(CreateSql(n));
                    if (common.Length > 0) Exec("INSERT INTO " + n.SqlName + " (" + common + ") SELECT " + common + " FROM temp.__rebuild");
                    Exec("DROP TABLE temp.__rebuild");
                    foreach (var ix in indexes) Exec(ix);
                    if (!t.Temp)
                    {
                        Exec("DELETE FROM __tsql_constraints WHERE tbl=@t COLLATE NOCASE", P("@t", t.Name));
                        SaveConstraints(n.Constraints);
                    }
                    if (own)
                    {
                        if (Rows("PRAGMA foreign_key_check(" + Q(t.Raw) + ")").Count > 0 && added.Count == 0)
                            throw new SqlError(547, "The ALTER TABLE statement conflicted with a FOREIGN KEY constraint.");
                        Exec("COMMIT");
                    }
                }
                catch { if (own) TryExec("ROLLBACK"); throw; }
            }
            finally
            {
                Exec(own ? "PRAGMA foreign_keys=ON" : "PRAGMA defer_foreign_keys=OFF");
                SchemaChanged();
            }
        }

        void DropTable(DropTableStatement st)
        {
            foreach (var o in st.Objects)
            {
                string name = o.BaseIdentifier.Value;
                var t = FindTable(name, false);
                if (t == null)
                {
                    if (st.IsIfExists) continue;
                    throw new SqlError(3701, "Cannot drop the table '" + name + "', because it does not exist or you do not have permission.");
                }
                if (!t.Temp)
                {
                    var child = Scalar("SELECT name FROM __tsql_constraints WHERE kind='FOREIGN KEY' AND reftbl=@t COLLATE NOCASE AND tbl<>@t COLLATE NOCASE", P("@t", t.Name)) as string;
                    if (child != null) throw new SqlError(3726, "Could not drop object '" + t.Name + "' because it is referenced by a FOREIGN KEY constraint.");
                }
                Exec("DROP TABLE " + t.SqlName);
                if (!t.Temp) Exec("DELETE FROM __tsql_constraints WHERE tbl=@t COLLATE NOCASE", P("@t", t.Name));
                tempTables.Remove(t.Name);
                SchemaChanged();
            }
        }

        void CreateIndex(CreateIndexStatement st)
        {
            var t = FindTable(st.OnName.BaseIdentifier.Value);
            string name = (t.Temp ? "" : t.Name + "$") + st.Name.Value;
            if (Scalar("SELECT 1 FROM " + (t.Temp ? "temp" : "main") + ".sqlite_master WHERE type='index' AND name=@n COLLATE NOCASE", P("@n", name)) != null)
                throw new SqlError(1913, "The operation failed because an index or statistics with name '" + st.Name.Value + "' already exists on table '" + t.Name + "'.");
            var cols = st.Columns.Select(c => (t.Col(Last(c.Column.MultiPartIdentifier)) ?? throw new SqlError(1911, "Column name '" + Last(c.Column.MultiPartIdentifier) + "' does not exist in the target table or view.")).Name);
            Exec("CREATE " + (st.Unique ? "UNIQUE " : "") + "INDEX " + (t.Temp ? "temp." : "") + Q(name) + " ON " + Q(t.Raw) + " (" + string.Join(", ", cols.Select(Q)) + ")");
            SchemaChanged();
        }

        // ---- system views: materialized into temp tables when a statement names them ----

        public string SystemView(string schema, string name)
        {
            string key = (schema + "." + name).ToLowerInvariant();
            string[] cols; IEnumerable<object[]> rows;
            var tablesList = Rows("SELECT name FROM main.sqlite_master WHERE type='table' AND name NOT LIKE '__tsql%' AND name NOT LIKE 'sqlite%' ORDER BY name").Select(r => (string)r[0]).ToList();
            var procs = Rows("SELECT name FROM __tsql_procs ORDER BY name").Select(r => (string)r[0]).ToList();
            switch (key)
            {
                case "information_schema.tables":
                    cols = new[] { "TABLE_CATALOG nvarchar(128)", "TABLE_SCHEMA nvarchar(128)", "TABLE_NAME nvarchar(128)", "TABLE_TYPE varchar(10)" };
                    rows = tablesList.Select(n => new object[] { engine.DatabaseName, "dbo", n, "BASE TABLE" });
                    break;
                case "information_schema.columns":
                    cols = new[] { "TABLE_CATALOG nvarchar(128)", "TABLE_SCHEMA nvarchar(128)", "TABLE_NAME nvarchar(128)", "COLUMN_NAME nvarchar(128)", "ORDINAL_POSITION int",
                        "COLUMN_DEFAULT nvarchar(4000)", "IS_NULLABLE varchar(3)", "DATA_TYPE nvarchar(128)", "CHARACTER_MAXIMUM_LENGTH int", "NUMERIC_PRECISION int", "NUMERIC_SCALE int" };
                    rows = tablesList.SelectMany(n => FindTable(n).Cols.Select((c, i) => new object[] {
                        engine.DatabaseName, "dbo", n, c.Name, (long)(i + 1), c.DefaultSql, c.NotNull ? "NO" : "YES", c.Type.Name,
                        c.Type.IsString || c.Type.Kind == SqlType.VarBinary ? (object)(long)c.Type.Length : null,
                        c.Type.Kind == SqlType.Decimal ? (long)c.Type.Precision : c.Type.Kind == SqlType.Int ? (c.Type.Name == "smallint" ? 5L : c.Type.Name == "tinyint" ? 3L : 10L) : c.Type.Kind == SqlType.BigInt ? 19L : c.Type.Kind == SqlType.Float ? 53L : null,
                        c.Type.Kind == SqlType.Decimal ? (long)c.Type.Scale : c.Type.IsInteger && c.Type.Kind != SqlType.Bit ? 0L : null }));
                    break;
                case "information_schema.routines":
                    cols = new[] { "ROUTINE_CATALOG nvarchar(128)", "ROUTINE_SCHEMA nvarchar(128)", "ROUTINE_NAME nvarchar(128)", "ROUTINE_TYPE nvarchar(20)" };
                    rows = procs.Select(n => new object[] { engine.DatabaseName, "dbo", n, "PROCEDURE" });
                    break;
                case "information_schema.table_constraints":
                    cols = new[] { "CONSTRAINT_NAME nvarchar(128)", "TABLE_NAME nvarchar(128)", "CONSTRAINT_TYPE varchar(11)" };
                    // kind is copied as stored, so a disabled foreign key shows as FOREIGN KEY
                    // NOCHECK, where SQL Server shows FOREIGN KEY.
                    rows = Rows("SELECT name, tbl, kind FROM __tsql_constraints");
                    break;
                // These views list only user tables and procedures; SQL Server's sys.objects and
                // sysobjects also list constraints and system objects.
                case "sys.tables": case "sys.procedures": case "sys.objects": case "dbo.sysobjects": case ".sysobjects":
                    cols = new[] { "name nvarchar(128)", "object_id int", "id int", "type char(2)", "xtype char(2)", "type_desc nvarchar(60)", "schema_id int" };
                    var all = (key != "sys.procedures" ? tablesList.Select(n => (n, "U", "USER_TABLE")) : Enumerable.Empty<(string, string, string)>())
                        .Concat(key != "sys.tables" ? procs.Select(n => (n, "P", "SQL_STORED_PROCEDURE")) : Enumerable.Empty<(string, string, string)>());
                    rows = all.Select(o => new object[] { o.Item1, (long)ObjectId(o.Item1), (long)ObjectId(o.Item1), o.Item2, o.Item2, o.Item3, 1L }).ToList();
                    break;
                default: return null;
            }
            string tname = "temp." + Q("$" + key);
            Exec("DROP TABLE IF EXISTS " + tname);
            Exec("CREATE TEMP TABLE " + Q("$" + key) + " (" + string.Join(", ", cols.Select(c => Q(c.Split(' ')[0]) + " " + c.Split(' ')[1] + (c.Contains("char") ? " COLLATE TS" : ""))) + ")");
            foreach (var r in rows.ToList())
                Exec("INSERT INTO " + tname + " VALUES (" + string.Join(",", r.Select((_, i) => "@p" + i)) + ")", r.Select((v, i) => P("@p" + i, v)).ToArray());
            tables.Remove("$" + key);
            return "$" + key;
        }
    }
}
