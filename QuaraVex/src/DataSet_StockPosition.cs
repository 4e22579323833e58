using System;
using System.Data;

namespace QuaraVex
{
    /// <summary>
    /// The typed DataSet of the item-wise profit and stock position reports: one table for each of the
    /// procedures Report_ItemWiseProfit, Report_ItemWiseProfitSummary and Report_StockPosition.
    /// </summary>
    public class DataSet_StockPosition : DataSet
    {
        public DataSet_StockPosition()
        {
            DataSetName = "DataSet_StockPosition";
            // Tables are added in this order: Tables[0] is item-wise profit, [1] its summary and
            // [2] stock position.
            Tables.Add(Report_ItemWiseProfit = new Report_ItemWiseProfitDataTable());
            Tables.Add(Report_ItemWiseProfitSummary = new Report_ItemWiseProfitSummaryDataTable());
            Tables.Add(Report_StockPosition = new Report_StockPositionDataTable());
        }

        public Report_ItemWiseProfitDataTable Report_ItemWiseProfit { get; private set; }
        public Report_ItemWiseProfitSummaryDataTable Report_ItemWiseProfitSummary { get; private set; }
        public Report_StockPositionDataTable Report_StockPosition { get; private set; }

        public class Report_ItemWiseProfitDataTable : DataTable { public Report_ItemWiseProfitDataTable() : base("Report_ItemWiseProfit") { } }
        public class Report_ItemWiseProfitSummaryDataTable : DataTable { public Report_ItemWiseProfitSummaryDataTable() : base("Report_ItemWiseProfitSummary") { } }
        public class Report_StockPositionDataTable : DataTable { public Report_StockPositionDataTable() : base("Report_StockPosition") { } }
    }
}

namespace QuaraVex.DataSet_StockPositionTableAdapters
{
    /// <summary>A null shop covers every shop.</summary>
    public class Report_ItemWiseProfitTableAdapter : ReportTableAdapter
    {
        /// <summary>
        /// Takes the same parameters in the same order as the summary adapter below, so one set of
        /// filter values fills both tables.
        /// </summary>
        public int Fill(DataSet_StockPosition.Report_ItemWiseProfitDataTable p_Table, string p_FY, string p_Shopno, DateTime? p_DT1, DateTime? p_DT2)
        {
            return Fill(p_Table, Parameter("@P_FY", DbType.String, p_FY), Parameter("@P_SHOPNO", DbType.String, p_Shopno),
                        Parameter("@P_DT1", DbType.DateTime, p_DT1), Parameter("@P_DT2", DbType.DateTime, p_DT2));
        }
    }

    /// <summary>A null shop covers every shop.</summary>
    public class Report_ItemWiseProfitSummaryTableAdapter : ReportTableAdapter
    {
        public int Fill(DataSet_StockPosition.Report_ItemWiseProfitSummaryDataTable p_Table, string p_FY, string p_Shopno, DateTime? p_DT1, DateTime? p_DT2)
        {
            return Fill(p_Table, Parameter("@P_FY", DbType.String, p_FY), Parameter("@P_SHOPNO", DbType.String, p_Shopno),
                        Parameter("@P_DT1", DbType.DateTime, p_DT1), Parameter("@P_DT2", DbType.DateTime, p_DT2));
        }
    }

    public class Report_StockPositionTableAdapter : ReportTableAdapter
    {
        /// <summary>
        /// Seven values are passed in the order of this method's arguments. p_CalculateOn is the
        /// only one that is neither a string nor a date, and it is sent as DbType.Decimal. Any of
        /// the dates or p_CalculateOn may be null.
        /// </summary>
        public int Fill(DataSet_StockPosition.Report_StockPositionDataTable p_Table, string p_FY, string p_ItemCode, DateTime? p_DT1, DateTime? p_DT2,
                        string p_Shopno, string p_ItemGroup, decimal? p_CalculateOn)
        {
            return Fill(p_Table, Parameter("@P_FY", DbType.String, p_FY), Parameter("@P_ITEMCODE", DbType.String, p_ItemCode),
                        Parameter("@P_DT1", DbType.DateTime, p_DT1), Parameter("@P_DT2", DbType.DateTime, p_DT2), Parameter("@P_SHOPNO", DbType.String, p_Shopno),
                        Parameter("@P_ITEMGROUP", DbType.String, p_ItemGroup), Parameter("@P_CalculateOn", DbType.Decimal, p_CalculateOn));
        }
    }
}
