using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using QuaraVex.Reports;
using QuaraVexBal;
using Xunit;

namespace QuaraVex.Tests
{
    /// <summary>
    /// The reports shown through the report viewer: the typed DataSets fill from the procedures and the
    /// viewer shows the rows and the parameters of the report definition.
    /// </summary>
    [Collection("database")]
    public class ReportViewerTests
    {
        private readonly SqlServerFixture server;

        public ReportViewerTests(SqlServerFixture server)
        {
            this.server = server;
        }

        /// <summary>
        /// A day's trade: purchases from a registered supplier (with a GSTIN) and an unregistered one,
        /// a cash sale of five items bought at 60 and sold at 80 before tax, and a credit sale.
        /// </summary>
        internal static void AddDayOfTrade(DateTime day)
        {
            string d = "'" + day.ToString("yyyyMMdd") + "'";
            Assert.Equal(16, connect.ddlOperation(
                "INSERT INTO ItemGroups (ItemGroup, ItemGroupName) VALUES ('RVG', 'Report group') " +
                "INSERT INTO CommodityMaster (hsncode, hsndesc) VALUES ('RVH1', 'Report goods') " +
                "INSERT INTO ItemMaster (ItemCode, ItemName, ItemGroup, hsncode, gst) VALUES ('RVI1', 'Report item', 'RVG', 'RVH1', 5) " +
                "INSERT INTO Stockmaster (fy, Itemcode, Mrp, PurchRate, gst) VALUES ('20', 'RVI1', 100, 60, 5) " +
                "INSERT INTO AccountMaster (AccountCode, AccountName, StateCode, gstin, ActGroupCode) VALUES ('RVSUPG', 'Registered supplier', '09', '09ABCDE1234F1Z5', '500102') " +
                "INSERT INTO AccountMaster (AccountCode, AccountName, StateCode, ActGroupCode) VALUES ('RVSUPN', 'Unregistered supplier', '09', '500102') " +
                "INSERT INTO AccountMaster (AccountCode, AccountName, StateCode, ActGroupCode) VALUES ('RVCUST', 'Credit customer', '09', '100206') " +
                "INSERT INTO PurchaseMaster (FY, Billno, Transdate, Accountcode, Purchamt, Discamt, cgstamt, sgstamt, igstamt, Frtamt, Othamt, Invamt) VALUES ('20', 'RVP1', " + d + ", 'RVSUPG', 1000, 10, 45, 45, 0, 5, 0, 1085) " +
                "INSERT INTO PurchaseMaster (FY, Billno, Transdate, Accountcode, Purchamt, Discamt, cgstamt, sgstamt, igstamt, Frtamt, Othamt, Invamt) VALUES ('20', 'RVP2', " + d + ", 'RVSUPN', 200, 0, 0, 0, 0, 0, 0, 200) " +
                "INSERT INTO SalesMaster (FY, Billno, Transdate, PymtType, Accountcode, Accountname, SaleAmt, cgstamt, sgstamt, igstamt, BillAmt, RndAmt, Userid) VALUES ('20', 'RVS1', " + d + ", 'P', 'CASH', 'CASH', 400, 10, 10, 0, 420, 420, 'ADMIN') " +
                "INSERT INTO SalesMaster (FY, Billno, Transdate, PymtType, Accountcode, Accountname, SaleAmt, cgstamt, sgstamt, igstamt, BillAmt, RndAmt, Userid) VALUES ('20', 'RVS2', " + d + ", 'C', 'RVCUST', 'Credit customer', 300, 7.70, 7.70, 0, 315.40, 315, 'ADMIN') " +
                "INSERT INTO History (FY, Billno, Transdate, Ttype, AccountCode, ItemCode, Mrp, PurchRate, SaleRate, BasicRate, Qty, DiscAmt, gst, cgst, cgstamt, sgst, sgstamt, igst, igstamt, Amount, Ordinalno, UserID) " +
                "VALUES ('20', 'RVS1', " + d + ", 'S', 'CASH', 'RVI1', 100, 60, 84, 80, 5, 0, 5, 2.5, 10, 2.5, 10, 0, 0, 420, 1, 'ADMIN') " +
                "INSERT INTO SalesReturn (FY, Billno, Transdate, PymtType, Accountcode, Accountname, SaleAmt, cgstamt, sgstamt, igstamt, BillAmt, RndAmt, Userid) VALUES ('20', 'RVR1', " + d + ", 'P', 'CASH', 'CASH', 80, 2, 2, 0, 84, 84, 'ADMIN') " +
                "INSERT INTO PurchaseReturn (FY, Billno, Transdate, Accountcode, Purchamt, Discamt, cgstamt, sgstamt, igstamt, Frtamt, Othamt, Invamt) VALUES ('20', 'RVPR1', " + d + ", 'RVSUPG', 60, 0, 1.5, 1.5, 0, 0, 0, 63) " +
                "INSERT INTO PurchaseMaster (FY, Billno, Transdate, Accountcode, Purchamt, Invamt) VALUES ('20', 'RVP3', " + "'" + day.AddDays(1).ToString("yyyyMMdd") + "'" + ", 'RVSUPN', 999, 999) " +
                "INSERT INTO PurchaseMaster (FY, Billno, Transdate, Accountcode, Purchamt, Invamt) VALUES ('19', 'RVP1', " + d + ", 'RVSUPN', 888, 888)"));
        }

        /// <summary>The rows the viewer shows under a data set: the lines after its name and its fields, up to a blank line.</summary>
        private static string[][] Rows(string shown, string dataSet)
        {
            string[] lines = shown.Split(new[] { Environment.NewLine }, StringSplitOptions.None);
            return lines.SkipWhile(l => l != dataSet).Skip(2).TakeWhile(l => l.Length > 0)
                        .Select(l => Regex.Split(l, @"\s{2,}")).ToArray();
        }

        private static Report_TotalTransactions ShowTotalTransactions(DateTime day, out ReportViewer viewer)
        {
            Report_TotalTransactions form = new Report_TotalTransactions();
            form.Show();
            Dialogs.Field<DateTimePicker>(form, "dtpFromDate").Value = day;
            Dialogs.Field<DateTimePicker>(form, "dtpToDate").Value = day;
            Dialogs.Raise(form, "btnShow_Click");
            viewer = Dialogs.Field<ReportViewer>(form, "reportViewer1");
            return form;
        }

        [Fact]
        public void TotalTransactionsShowsTheDaysPurchasesSalesReturnsAndProfit()
        {
            server.StartFresh();
            Assert.True(Program.Start("ADMIN"));
            DateTime day = new DateTime(2020, 6, 15);
            AddDayOfTrade(day);

            ReportViewer viewer;
            Report_TotalTransactions form = ShowTotalTransactions(day, out viewer);
            string shown = viewer.Controls[0].Text;

            Assert.Contains("companyname: Northwind Retail Co.", shown);
            Assert.Contains("fromdate: " + day.ToShortDateString(), shown);
            Assert.Contains("todate: " + day.ToShortDateString(), shown);
            Assert.Contains("username: ADMINISTRATOR", shown);
            // Purchases by bill type, registered first; the next day's bill and last year's bill stay out.
            Assert.Equal(new[] { new[] { "Purchase", "Y", "1000.00", "10.00", "45.00", "45.00", "0.00", "5.00", "0.00", "1085.00" },
                                 new[] { "Purchase", "N", "200.00", "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "200.00" } },
                         Rows(shown, "DataSet2"));
            // Sales by transaction type, with the round-off of each.
            Assert.Equal(new[] { new[] { "Cash", "400.00", "10.00", "10.00", "0.00", "420.00", "0.00", "420" },
                                 new[] { "Credit", "300.00", "7.70", "7.70", "0.00", "315.40", "-0.40", "315" } },
                         Rows(shown, "DataSet3"));
            Assert.Equal(new[] { new[] { "Cash", "80.00", "2.00", "2.00", "0.00", "84.00", "0.00", "84" } }, Rows(shown, "DataSet4"));
            Assert.Equal(new[] { new[] { "Purchase Return", "Y", "60.00", "0.00", "1.50", "1.50", "0.00", "0.00", "0.00", "63.00" } }, Rows(shown, "DataSet5"));
            // Five items bought at 60 and sold at 80: 300 against 400, a profit of 100, 33.33% of cost.
            Assert.Equal(new[] { new[] { day.ToString(), "300.00", "400.00", "100.00", "33.33" } }, Rows(shown, "DataSet1"));

            // Showing another day refills the tables instead of adding to them.
            Dialogs.Field<DateTimePicker>(form, "dtpFromDate").Value = day.AddDays(1);
            Dialogs.Field<DateTimePicker>(form, "dtpToDate").Value = day.AddDays(1);
            Dialogs.Raise(form, "btnShow_Click");
            shown = viewer.Controls[0].Text;
            Assert.Equal(new[] { new[] { "Purchase", "N", "999.00", "0.00", "0.00", "0.00", "0.00", "0.00", "0.00", "999.00" } }, Rows(shown, "DataSet2"));
            Assert.Empty(Rows(shown, "DataSet3"));
            form.Dispose();
        }

        [Fact]
        public void AParameterTheReportDoesNotDeclareIsRefused()
        {
            Assert.True(Program.Start("ADMIN"));
            ReportViewer viewer;
            Report_TotalTransactions form = ShowTotalTransactions(new DateTime(2020, 6, 15), out viewer);
            // This report declares its parameters in lower case; the other reports' "CompanyName" is not one of them.
            Assert.Throws<LocalProcessingException>(() => viewer.LocalReport.SetParameters(new ReportParameter("CompanyName", MyGlobals.G_FIRMNAME)));
            form.Dispose();
        }
    }
}
