using System;
using System.Data;

namespace QuaraVex
{
    /// <summary>
    /// The typed DataSet of the Total Transactions report, named "DORRALIODataSet": one table for each
    /// of the procedures Report_TotalTransactions2 to 5.
    /// </summary>
    public class LorbeVikDataSet : DataSet
    {
        public LorbeVikDataSet()
        {
            // This name differs from the class name and matches the adapter namespace below; it is
            // also the name the set reports, e.g. as the root element when written as XML.
            DataSetName = "DORRALIODataSet";
            // Each table is created and stored in its property inside the Add call, so the
            // properties always point at the tables held in Tables; their setters are private and
            // used only here.
            Tables.Add(Report_TotalTransactions2 = new Report_TotalTransactions2DataTable());
            Tables.Add(Report_TotalTransactions3 = new Report_TotalTransactions3DataTable());
            Tables.Add(Report_TotalTransactions4 = new Report_TotalTransactions4DataTable());
            Tables.Add(Report_TotalTransactions5 = new Report_TotalTransactions5DataTable());
        }

        public Report_TotalTransactions2DataTable Report_TotalTransactions2 { get; private set; }
        public Report_TotalTransactions3DataTable Report_TotalTransactions3 { get; private set; }
        public Report_TotalTransactions4DataTable Report_TotalTransactions4 { get; private set; }
        public Report_TotalTransactions5DataTable Report_TotalTransactions5 { get; private set; }

        /// <summary>
        /// The name passed to the base becomes the table name; one DataSet throws on two tables
        /// with the same name, so each class needs its own.
        /// </summary>
        public class Report_TotalTransactions2DataTable : DataTable { public Report_TotalTransactions2DataTable() : base("Report_TotalTransactions2") { } }
        public class Report_TotalTransactions3DataTable : DataTable { public Report_TotalTransactions3DataTable() : base("Report_TotalTransactions3") { } }
        public class Report_TotalTransactions4DataTable : DataTable { public Report_TotalTransactions4DataTable() : base("Report_TotalTransactions4") { } }
        public class Report_TotalTransactions5DataTable : DataTable { public Report_TotalTransactions5DataTable() : base("Report_TotalTransactions5") { } }
    }
}

namespace QuaraVex.DORRALIODataSetTableAdapters
{
    /// <summary>The period's purchases by bill type.</summary>
    public class Report_TotalTransactions2TableAdapter : ReportTableAdapter
    {
        public int Fill(LorbeVikDataSet.Report_TotalTransactions2DataTable p_Table, string p_FY, DateTime? p_DT1, DateTime? p_DT2)
        {
            // All four adapters pass the same three parameters in this order; both dates may be
            // null and go to Parameter as given.
            return Fill(p_Table, Parameter("@P_FY", DbType.String, p_FY), Parameter("@P_DT1", DbType.DateTime, p_DT1), Parameter("@P_DT2", DbType.DateTime, p_DT2));
        }
    }

    /// <summary>The period's sales by transaction type.</summary>
    public class Report_TotalTransactions3TableAdapter : ReportTableAdapter
    {
        public int Fill(LorbeVikDataSet.Report_TotalTransactions3DataTable p_Table, string p_FY, DateTime? p_DT1, DateTime? p_DT2)
        {
            return Fill(p_Table, Parameter("@P_FY", DbType.String, p_FY), Parameter("@P_DT1", DbType.DateTime, p_DT1), Parameter("@P_DT2", DbType.DateTime, p_DT2));
        }
    }

    /// <summary>The period's sales returns by transaction type.</summary>
    public class Report_TotalTransactions4TableAdapter : ReportTableAdapter
    {
        public int Fill(LorbeVikDataSet.Report_TotalTransactions4DataTable p_Table, string p_FY, DateTime? p_DT1, DateTime? p_DT2)
        {
            return Fill(p_Table, Parameter("@P_FY", DbType.String, p_FY), Parameter("@P_DT1", DbType.DateTime, p_DT1), Parameter("@P_DT2", DbType.DateTime, p_DT2));
        }
    }

    /// <summary>The period's purchase returns by bill type.</summary>
    public class Report_TotalTransactions5TableAdapter : ReportTableAdapter
    {
        public int Fill(LorbeVikDataSet.Report_TotalTransactions5DataTable p_Table, string p_FY, DateTime? p_DT1, DateTime? p_DT2)
        {
            return Fill(p_Table, Parameter("@P_FY", DbType.String, p_FY), Parameter("@P_DT1", DbType.DateTime, p_DT1), Parameter("@P_DT2", DbType.DateTime, p_DT2));
        }
    }
}
