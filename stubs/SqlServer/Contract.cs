// Stand-in for Microsoft SQL Server (not the real server): the contract between the TDS front end
// (Tds/, Program.cs) and the T-SQL engine over SQLite (Engine/).
using System.Collections.Generic;

namespace SqlServerStandIn
{
    public enum SqlType { Bit, Int, BigInt, Float, Decimal, DateTime, VarChar, NVarChar, VarBinary }

    /// <summary>A result column, or the declared type of a parameter.</summary>
    public sealed class Column
    {
        public string Name;
        public SqlType Type;
        /// <summary>VarChar, NVarChar, VarBinary: the declared length (characters or bytes); -1 for max.</summary>
        public int Length;
        public byte Precision;
        public byte Scale;
    }

    public sealed class Parameter
    {
        /// <summary>With the leading @, as the client sent it.</summary>
        public string Name;
        public SqlType Type;
        /// <summary>null for NULL; otherwise bool, int, long, double, decimal, DateTime, string or byte[].</summary>
        public object Value;
        public bool Output;
    }

    public enum StatementKind { Select, Insert, Update, Delete, Other }

    public enum TransactionEvent { Begin, Commit, Rollback }

    /// <summary>Receives what a batch or a procedure produces, in order.</summary>
    public interface IResultSink
    {
        /// <summary>One result set. Values: null (NULL), bool, int, long, double, decimal, DateTime, string, byte[].</summary>
        void Rows(Column[] columns, IReadOnlyList<object[]> rows);
        /// <summary>After each statement that SQL Server reports with a DONE token; rowCount null when it has none.</summary>
        void Done(StatementKind kind, long? rowCount);
        /// <summary>BEGIN TRAN / COMMIT / ROLLBACK run as T-SQL changed the session's transaction.</summary>
        void Transaction(TransactionEvent e);
    }

    /// <summary>An error as SQL Server reports it; the front end sends it as an ERROR token.</summary>
    public class SqlError : System.Exception
    {
        public int Number;
        public byte Severity = 16;
        public byte State = 1;
        public string Procedure = "";
        public int Line = 1;
        public SqlError(int number, string message) : base(message) { Number = number; }
    }

    /// <summary>One per data file; Open may be called from several threads.</summary>
    public interface IEngine
    {
        ISession Open();
    }

    /// <summary>One per client connection; used by one thread at a time.</summary>
    public interface ISession : System.IDisposable
    {
        /// <summary>A SQL batch (no parameters), or the statement of sp_executesql with its parameters.</summary>
        void ExecuteBatch(string sql, IReadOnlyList<Parameter> parameters, IResultSink sink);
        /// <summary>An RPC call of a stored procedure by name; returns the procedure's return status.</summary>
        int ExecuteProcedure(string name, IReadOnlyList<Parameter> parameters, IResultSink sink);
        void Begin();
        void Commit();
        void Rollback();
        bool InTransaction { get; }
        /// <summary>The RESETCONNECTION flag of a pooled connection: roll back, drop temporary tables, clear session state.</summary>
        void Reset();
    }
}
