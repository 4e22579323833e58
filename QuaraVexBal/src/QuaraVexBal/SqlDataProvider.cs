using System;
using System.Data;
using System.Data.SqlClient;

namespace QuaraVexBal
{
    /// <summary>
    /// Builds the connections and parameters that SelectFromMasterList and MenuAndRight hand to
    /// SqlHelper.
    /// </summary>
    public class SqlDataProvider
    {
        /// <summary>
        /// A new connection, not yet opened; SqlHelper opens it for the call and closes it again.
        /// </summary>
        public SqlConnection CreateConnection(string p_ConnectionString)
        {
            return new SqlConnection(p_ConnectionString);
        }

        /// <summary>
        /// The value travels as the given DbType and is converted when the command runs. A null
        /// value stays null, so SqlClient leaves the parameter out and the procedure's default
        /// applies.
        /// </summary>
        public SqlParameter CreateInitializedParameter(string p_ParameterName, DbType p_DbType, object p_Value)
        {
            SqlParameter parameter = new SqlParameter();
            parameter.ParameterName = p_ParameterName;
            parameter.DbType = p_DbType;
            parameter.Value = p_Value;
            return parameter;
        }
    }
}
