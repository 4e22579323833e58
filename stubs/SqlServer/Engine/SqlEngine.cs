// Stand-in for Microsoft SQL Server (not the real server): PLACEHOLDER engine that passes SQL to SQLite
// unchanged. The T-SQL engine replaces this file; the class name and constructor stay.
using System.Collections.Generic;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn.Engine
{
    public sealed class SqlEngine : IEngine
    {
        readonly string connectionString;
        public SqlEngine(string dataFile) { connectionString = "Data Source=" + dataFile; }
        public ISession Open() { return new PassThroughSession(connectionString); }
    }

    sealed class PassThroughSession : ISession
    {
        readonly SqliteConnection conn;
        SqliteTransaction tx;
        public PassThroughSession(string cs) { conn = new SqliteConnection(cs); conn.Open(); }
        public bool InTransaction => tx != null;
        public void Begin() { tx = conn.BeginTransaction(); }
        public void Commit() { tx.Commit(); tx = null; }
        public void Rollback() { tx?.Rollback(); tx = null; }
        public void Reset() { Rollback(); }
        public void Dispose() { Rollback(); conn.Dispose(); }
        public int ExecuteProcedure(string name, IReadOnlyList<Parameter> parameters, IResultSink sink)
        { throw new SqlError(2812, "Could not find stored procedure '" + name + "'."); }
        public void ExecuteBatch(string sql, IReadOnlyList<Parameter> parameters, IResultSink sink)
        {
            using var cmd = conn.CreateCommand();
            cmd.Transaction = tx;
            cmd.CommandText = sql;
            foreach (var p in parameters) cmd.Parameters.AddWithValue(p.Name, p.Value ?? System.DBNull.Value);
            try
            {
                using var r = cmd.ExecuteReader();
                do
                {
                    if (r.FieldCount == 0) continue;
                    var cols = new Column[r.FieldCount];
                    var rows = new List<object[]>();
                    while (r.Read())
                    {
                        var row = new object[r.FieldCount];
                        for (int i = 0; i < row.Length; i++) row[i] = r.IsDBNull(i) ? null : r.GetValue(i);
                        rows.Add(row);
                    }
                    for (int i = 0; i < cols.Length; i++)
                    {
                        var t = SqlType.NVarChar;
                        foreach (var row in rows)
                            if (row[i] is long) { t = SqlType.BigInt; break; }
                            else if (row[i] is double) { t = SqlType.Float; break; }
                            else if (row[i] is byte[]) { t = SqlType.VarBinary; break; }
                            else if (row[i] != null) break;
                        cols[i] = new Column { Name = r.GetName(i), Type = t, Length = 4000 };
                    }
                    sink.Rows(cols, rows);
                    sink.Done(StatementKind.Select, rows.Count);
                } while (r.NextResult());
                if (r.RecordsAffected >= 0) sink.Done(StatementKind.Other, r.RecordsAffected);
            }
            catch (SqliteException e) { throw new SqlError(50000, e.Message); }
        }
    }
}
