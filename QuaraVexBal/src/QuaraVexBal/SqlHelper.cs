using System;
using System.Data;
using System.Data.SqlClient;

namespace QuaraVexBal
{
    /// <summary>
    /// Runs a stored procedure or a text command and returns what it gives, as a DataSet, a
    /// DataTable or an open reader. The connection may come as a SqlConnection or as the raw
    /// connection string.
    /// </summary>
    public static class SqlHelper
    {
        /// <summary>
        /// Every result set of the command, one table each. The adapter opens and closes the
        /// connection.
        /// </summary>
        public static DataSet ExecuteDataset(SqlConnection p_Connection, CommandType p_CommandType, string p_CommandText, params SqlParameter[] p_Parameters)
        {
            DataSet ds = new DataSet();
            using (SqlDataAdapter adapter = new SqlDataAdapter(CreateCommand(p_Connection, p_CommandType, p_CommandText, p_Parameters)))
            {
                adapter.Fill(ds);
            }
            return ds;
        }

        public static DataSet ExecuteDataset(string p_ConnectionString, CommandType p_CommandType, string p_CommandText, params SqlParameter[] p_Parameters)
        {
            return ExecuteDataset(new SqlConnection(p_ConnectionString), p_CommandType, p_CommandText, p_Parameters);
        }

        /// <summary>
        /// The first result set of the command.
        /// </summary>
        public static DataTable ExecuteDataTable(SqlConnection p_Connection, CommandType p_CommandType, string p_CommandText, params SqlParameter[] p_Parameters)
        {
            DataTable dt = new DataTable();
            using (SqlDataAdapter adapter = new SqlDataAdapter(CreateCommand(p_Connection, p_CommandType, p_CommandText, p_Parameters)))
            {
                adapter.Fill(dt);
            }
            return dt;
        }

        public static DataTable ExecuteDataTable(string p_ConnectionString, CommandType p_CommandType, string p_CommandText, params SqlParameter[] p_Parameters)
        {
            return ExecuteDataTable(new SqlConnection(p_ConnectionString), p_CommandType, p_CommandText, p_Parameters);
        }

        /// <summary>
        /// Opens the connection and returns the reader still open over it. Closing the reader
        /// closes the connection.
        /// </summary>
        public static SqlDataReader ExecuteReader(SqlConnection p_Connection, CommandType p_CommandType, string p_CommandText, params SqlParameter[] p_Parameters)
        {
            SqlCommand cmd = CreateCommand(p_Connection, p_CommandType, p_CommandText, p_Parameters);
            p_Connection.Open();
            return cmd.ExecuteReader(CommandBehavior.CloseConnection);
        }

        private static SqlCommand CreateCommand(SqlConnection p_Connection, CommandType p_CommandType, string p_CommandText, SqlParameter[] p_Parameters)
        {
            SqlCommand cmd = new SqlCommand(p_CommandText, p_Connection);
            cmd.CommandType = p_CommandType;
            cmd.Parameters.AddRange(p_Parameters);
            return cmd;
        }
    }
}
