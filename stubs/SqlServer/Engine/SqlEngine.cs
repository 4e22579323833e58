// Stand-in for Microsoft SQL Server (not the real server): the T-SQL engine over one SQLite data file. Opens a
// session per client connection, parses T-SQL with ScriptDom, and keeps stored procedures (their CREATE text in
// __tsql_procs, parsed once and cached) and constraint names (__tsql_constraints) in the data file.
using Microsoft.Data.Sqlite;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn.Engine
{
    public sealed class SqlEngine : IEngine
    {
        internal readonly string ConnectionString;
        internal readonly string DatabaseName;
        long schemaVersion;
        int nextSpid = 50;
        readonly Dictionary<string, ProcedureStatementBody> procCache = new Dictionary<string, ProcedureStatementBody>();

        public SqlEngine(string dataFile)
        {
            ConnectionString = new SqliteConnectionStringBuilder { DataSource = dataFile, Pooling = false, DefaultTimeout = 60 }.ToString();
            DatabaseName = Path.GetFileNameWithoutExtension(dataFile);
            using var c = new SqliteConnection(ConnectionString);
            c.Open();
            using var cmd = c.CreateCommand();
            cmd.CommandText = "PRAGMA journal_mode=WAL;"
                + "CREATE TABLE IF NOT EXISTS __tsql_procs (name TEXT PRIMARY KEY COLLATE NOCASE, definition TEXT NOT NULL);"
                + "CREATE TABLE IF NOT EXISTS __tsql_constraints (name TEXT PRIMARY KEY COLLATE NOCASE, tbl TEXT NOT NULL COLLATE NOCASE, kind TEXT NOT NULL,"
                + " cols TEXT NOT NULL, reftbl TEXT COLLATE NOCASE, refcols TEXT, onupd TEXT, ondel TEXT);";
            cmd.ExecuteNonQuery();
        }

        public ISession Open() => new Session(this, Interlocked.Increment(ref nextSpid));

        internal long SchemaVersion => Interlocked.Read(ref schemaVersion);
        internal void BumpSchema() => Interlocked.Increment(ref schemaVersion);

        /// <summary>Parses a batch (QUOTED_IDENTIFIER on); a syntax error is SQL Server's error 102.</summary>
        internal IList<TSqlStatement> Parse(string sql)
        {
            var parser = new TSql160Parser(true);
            var fragment = parser.Parse(new StringReader(sql ?? ""), out IList<ParseError> errors);
            // Every parse error comes out as number 102, and only the first one is reported,
            // unlike SQL Server, which also uses other numbers such as 156 for incorrect syntax
            // near a keyword.
            if (errors.Count > 0)
                throw new SqlError(102, errors[0].Message) { Line = errors[0].Line };
            var list = new List<TSqlStatement>();
            foreach (var b in ((TSqlScript)fragment).Batches) list.AddRange(b.Statements);
            return list;
        }

        ProcedureStatementBody ParseProcedure(string text)
        {
            lock (procCache)
                if (procCache.TryGetValue(text, out var p)) return p;
            var parsed = Parse(text).OfType<ProcedureStatementBody>().First();
            lock (procCache) { if (procCache.Count > 500) procCache.Clear(); procCache[text] = parsed; }
            return parsed;
        }

        internal ProcedureStatementBody GetProcedure(Session s, string name)
        {
            var text = s.Scalar("SELECT definition FROM __tsql_procs WHERE name=@n", Session.P("@n", name)) as string;
            return text == null ? null : ParseProcedure(text);
        }

        internal void SaveProcedure(Session s, ProcedureStatementBody pb)
        {
            string name = pb.ProcedureReference.Name.BaseIdentifier.Value;
            string text = pb.ScriptTokenStream != null
                ? string.Concat(pb.ScriptTokenStream.Skip(pb.FirstTokenIndex).Take(pb.LastTokenIndex - pb.FirstTokenIndex + 1).Select(t => t.Text))
                : throw new SqlError(40000, "Procedure text unavailable.");
            bool exists = s.Scalar("SELECT 1 FROM __tsql_procs WHERE name=@n", Session.P("@n", name)) != null;
            if (pb is CreateProcedureStatement && exists || pb is CreateProcedureStatement && s.ObjectType(name) != null)
                throw new SqlError(2714, "There is already an object named '" + name + "' in the database.");
            if (pb is AlterProcedureStatement && !exists)
                throw new SqlError(208, "Invalid object name '" + name + "'.");
            if (pb is CreateOrAlterProcedureStatement && !exists && s.ObjectType(name) != null)
                throw new SqlError(2714, "There is already an object named '" + name + "' in the database.");
            ParseProcedure(text);
            s.Exec("INSERT OR REPLACE INTO __tsql_procs(name, definition) VALUES (@n, @d)", Session.P("@n", name), Session.P("@d", text));
        }

        internal void DropProcedures(Session s, DropProcedureStatement dp)
        {
            foreach (var o in dp.Objects)
            {
                string name = o.BaseIdentifier.Value;
                if (s.Exec("DELETE FROM __tsql_procs WHERE name=@n", Session.P("@n", name)) == 0 && !dp.IsIfExists)
                    throw new SqlError(3701, "Cannot drop the procedure '" + name + "', because it does not exist or you do not have permission.");
            }
        }
    }
}
