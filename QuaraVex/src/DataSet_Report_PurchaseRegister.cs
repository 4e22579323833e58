using System;
using System.Data;

namespace QuaraVex
{
    /// <summary>The typed DataSet of the purchase register's laser print: the table of the procedure Report_PurchRegister.</summary>
    public class DataSet_Report_PurchaseRegister : DataSet
    {
        /// <summary>
        /// The DataSet has a single table, so Tables[0] is always Report_PurchRegister.
        /// </summary>
        public DataSet_Report_PurchaseRegister()
        {
            DataSetName = "DataSet_Report_PurchaseRegister";
            Tables.Add(Report_PurchRegister = new Report_PurchRegisterDataTable());
        }

        public Report_PurchRegisterDataTable Report_PurchRegister { get; private set; }

        public class Report_PurchRegisterDataTable : DataTable { public Report_PurchRegisterDataTable() : base("Report_PurchRegister") { } }
    }
}

namespace QuaraVex.DataSet_Report_PurchaseRegisterTableAdapters
{
    /// <summary>A null account covers every supplier.</summary>
    public class Report_PurchRegisterTableAdapter : ReportTableAdapter
    {
        /// <summary>
        /// Both ends of the date range are nullable, and each is sent as DbType.DateTime.
        /// </summary>
        public int Fill(DataSet_Report_PurchaseRegister.Report_PurchRegisterDataTable p_Table, string p_FY, string p_AccountCode, DateTime? p_DT1, DateTime? p_DT2)
        {
            return Fill(p_Table, Parameter("@P_FY", DbType.String, p_FY), Parameter("@P_ACCOUNTCODE", DbType.String, p_AccountCode),
                        Parameter("@P_DT1", DbType.DateTime, p_DT1), Parameter("@P_DT2", DbType.DateTime, p_DT2));
        }
    }
}
