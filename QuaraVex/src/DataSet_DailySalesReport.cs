using System;
using System.Data;

namespace QuaraVex
{
    /// <summary>
    /// The typed DataSet of the sales invoice and the daily sales reports: one table for each of the
    /// procedures Sales_SalesDetails2, Sales_GSTBreakup, Report_DailySalesReport, Report_VatBreakupSales
    /// and Report_DailySalesReportSummary.
    /// </summary>
    public class DataSet_DailySalesReport : DataSet
    {
        /// <summary>
        /// Each table is created once here and kept both in Tables and in its property, so the two
        /// always refer to the same instance.
        /// </summary>
        public DataSet_DailySalesReport()
        {
            DataSetName = "DataSet_DailySalesReport";
            // Tables are added in this order, so Tables[0] is Sales_SalesDetails2 and Tables[4] is
            // Report_DailySalesReportSummary. Any lookup by position depends on this order.
            Tables.Add(Sales_SalesDetails2 = new Sales_SalesDetails2DataTable());
            Tables.Add(Sales_GSTBreakup = new Sales_GSTBreakupDataTable());
            Tables.Add(Report_DailySalesReport = new Report_DailySalesReportDataTable());
            Tables.Add(Report_VatBreakupSales = new Report_VatBreakupSalesDataTable());
            Tables.Add(Report_DailySalesReportSummary = new Report_DailySalesReportSummaryDataTable());
        }

        /// <summary>
        /// Only the constructor assigns these. Removing a table from Tables would leave its
        /// property pointing at a detached table.
        /// </summary>
        public Sales_SalesDetails2DataTable Sales_SalesDetails2 { get; private set; }
        public Sales_GSTBreakupDataTable Sales_GSTBreakup { get; private set; }
        public Report_DailySalesReportDataTable Report_DailySalesReport { get; private set; }
        public Report_VatBreakupSalesDataTable Report_VatBreakupSales { get; private set; }
        public Report_DailySalesReportSummaryDataTable Report_DailySalesReportSummary { get; private set; }

        /// <summary>
        /// The name passed to the base constructor is the table's name within Tables. Adding two
        /// tables with one name to this DataSet throws DuplicateNameException.
        /// </summary>
        public class Sales_SalesDetails2DataTable : DataTable { public Sales_SalesDetails2DataTable() : base("Sales_SalesDetails2") { } }
        public class Sales_GSTBreakupDataTable : DataTable { public Sales_GSTBreakupDataTable() : base("Sales_GSTBreakup") { } }
        public class Report_DailySalesReportDataTable : DataTable { public Report_DailySalesReportDataTable() : base("Report_DailySalesReport") { } }
        public class Report_VatBreakupSalesDataTable : DataTable { public Report_VatBreakupSalesDataTable() : base("Report_VatBreakupSales") { } }
        public class Report_DailySalesReportSummaryDataTable : DataTable { public Report_DailySalesReportSummaryDataTable() : base("Report_DailySalesReportSummary") { } }
    }
}

namespace QuaraVex.DataSet_DailySalesReportTableAdapters
{
    public class Sales_SalesDetails2TableAdapter : ReportTableAdapter
    {
        /// <summary>
        /// Selects one bill by its FY and bill number, both sent as strings.
        /// </summary>
        public int Fill(DataSet_DailySalesReport.Sales_SalesDetails2DataTable p_Table, string p_FY, string p_Billno)
        {
            return Fill(p_Table, Parameter("@P_FY", DbType.String, p_FY), Parameter("@P_Billno", DbType.String, p_Billno));
        }
    }

    public class Sales_GSTBreakupTableAdapter : ReportTableAdapter
    {
        public int Fill(DataSet_DailySalesReport.Sales_GSTBreakupDataTable p_Table, string p_FY, string p_Billno)
        {
            return Fill(p_Table, Parameter("@P_FY", DbType.String, p_FY), Parameter("@P_Billno", DbType.String, p_Billno));
        }
    }

    public class Report_DailySalesReportTableAdapter : ReportTableAdapter
    {
        /// <summary>
        /// Takes the same five parameters as the VAT breakup adapter below, so one set of filter
        /// values can fill both tables. Either date may be null.
        /// </summary>
        public int Fill(DataSet_DailySalesReport.Report_DailySalesReportDataTable p_Table, string p_FY, string p_AccountCode, DateTime? p_DT1, DateTime? p_DT2, string p_UserId)
        {
            return Fill(p_Table, Parameter("@P_FY", DbType.String, p_FY), Parameter("@P_ACCOUNTCODE", DbType.String, p_AccountCode),
                        Parameter("@P_DT1", DbType.DateTime, p_DT1), Parameter("@P_DT2", DbType.DateTime, p_DT2), Parameter("@P_USERID", DbType.String, p_UserId));
        }
    }

    public class Report_VatBreakupSalesTableAdapter : ReportTableAdapter
    {
        public int Fill(DataSet_DailySalesReport.Report_VatBreakupSalesDataTable p_Table, string p_FY, string p_AccountCode, DateTime? p_DT1, DateTime? p_DT2, string p_UserId)
        {
            return Fill(p_Table, Parameter("@P_FY", DbType.String, p_FY), Parameter("@P_ACCOUNTCODE", DbType.String, p_AccountCode),
                        Parameter("@P_DT1", DbType.DateTime, p_DT1), Parameter("@P_DT2", DbType.DateTime, p_DT2), Parameter("@P_USERID", DbType.String, p_UserId));
        }
    }

    public class Report_DailySalesReportSummaryTableAdapter : ReportTableAdapter
    {
        /// <summary>
        /// Unlike the two adapters above, this one is filtered by report type instead of account
        /// and user.
        /// </summary>
        public int Fill(DataSet_DailySalesReport.Report_DailySalesReportSummaryDataTable p_Table, string p_FY, string p_ReportType, DateTime? p_DT1, DateTime? p_DT2)
        {
            return Fill(p_Table, Parameter("@P_FY", DbType.String, p_FY), Parameter("@P_REPORTTYPE", DbType.String, p_ReportType),
                        Parameter("@P_DT1", DbType.DateTime, p_DT1), Parameter("@P_DT2", DbType.DateTime, p_DT2));
        }
    }
}
