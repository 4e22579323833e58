using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using QuaraVexBal;

namespace QuaraVex
{
    /// <summary>
    /// What the typed TableAdapters of the report DataSets share: Fill runs the stored procedure that
    /// has the table's name, with the arguments the form passes, on the ConnectionString setting. The
    /// table takes its columns from the procedure's result the first time it fills.
    /// </summary>
    public class ReportTableAdapter : Component
    {
        SqlDataProvider dd = new SqlDataProvider();

        public ReportTableAdapter()
        {
            ClearBeforeFill = true;
        }

        /// <summary>
        /// When true, Fill empties the table first; otherwise the procedure's rows are added to those
        /// already there.
        /// </summary>
        public bool ClearBeforeFill { get; set; }

        /// <summary>A null value is not sent, so the procedure's default applies.</summary>
        protected SqlParameter Parameter(string p_Name, DbType p_DbType, object p_Value)
        {
            return dd.CreateInitializedParameter(p_Name, p_DbType, p_Value);
        }

        protected int Fill(DataTable p_Table, params SqlParameter[] p_Parameters)
        {
            if (ClearBeforeFill)
                p_Table.Clear();
            using (SqlDataAdapter adapter = new SqlDataAdapter(p_Table.TableName, dd.CreateConnection(Utility.AppConnection)))
            {
                adapter.SelectCommand.CommandType = CommandType.StoredProcedure;
                adapter.SelectCommand.Parameters.AddRange(p_Parameters);
                return adapter.Fill(p_Table);
            }
        }
    }
}
