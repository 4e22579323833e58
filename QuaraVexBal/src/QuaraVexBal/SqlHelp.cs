using System;
using System.Data;

namespace QuaraVexBal
{
    /// <summary>
    /// Runs the forms' inline SQL through connect's EXECUTE SQL QUERY helpers: each call takes a
    /// fresh connection from the "ConnectionString" setting, and a failure gives an empty table or
    /// 0 rather than an exception.
    /// </summary>
    public class SqlHelp
    {
        /// <summary>
        /// The first result set of the query, or an empty table when the query fails.
        /// </summary>
        public DataTable U_ExecuteQueryDataTable(string p_SqlQuery)
        {
            DataSet ds = connect.U_ExecuteQuery(p_SqlQuery);
            return ds.Tables.Count > 0 ? ds.Tables[0] : new DataTable();
        }

        /// <summary>
        /// Rows affected, run in a transaction of its own; 0 when the statement fails.
        /// </summary>
        public int U_ExecuteNonQuery(string p_SqlQuery)
        {
            return connect.U_ExecuteNonQuery(p_SqlQuery);
        }
    }
}
