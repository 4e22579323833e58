using System;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using QuaraVex.Reports;
using QuaraVexBal;
using QuaraVexPal;
using Xunit;

namespace QuaraVex.Tests
{
    /// <summary>
    /// The reports shown through the report viewer, opened as the menu opens them, over two days of
    /// trade at the end of the year: purchases typed into the Purchase screen, sales bills written as
    /// Sales_Insert, Sales_InsertHistory and Sales_UpdateStock_Forward write them (the Sales screen's
    /// procedures are not on main yet), a purchase return and a sales return. Each test starts on a
    /// new shop's database, whose bill numbers the screens give.
    /// </summary>
    [Collection("database")]
    public class ReportTests
    {
        private static readonly DateTime Day1 = new DateTime(2021, 3, 30), Day2 = new DateTime(2021, 3, 31);

        public ReportTests(SqlServerFixture server)
        {
            server.StartFresh();
            Assert.True(Program.Start("ADMIN"));
            Dialogs.Reset();
            // Ten rows: one user, three accounts, two groups, three items and one opening stock
            // row.
            Assert.Equal(10, connect.ddlOperation(
                "INSERT INTO UserMaster (UserID, UserName, adminyn, ActiveYN) VALUES ('CLERK', 'COUNTER CLERK', 'N', 'Y') " +
                "INSERT INTO AccountMaster (AccountCode, AccountName, StateCode, gstin, ActGroupCode) VALUES ('RPSUP', 'REGISTERED SUPPLIER', '09', '09ABCDE1234F1Z5', '500102') " +
                "INSERT INTO AccountMaster (AccountCode, AccountName, StateCode, ActGroupCode) VALUES ('RPSUPN', 'LOCAL SUPPLIER', '09', '500102') " +
                "INSERT INTO AccountMaster (AccountCode, AccountName, StateCode, ActGroupCode) VALUES ('RPCUST', 'CREDIT CUSTOMER', '09', '100206') " +
                "INSERT INTO ItemGroups VALUES ('RPG1', 'SOAPS') INSERT INTO ItemGroups VALUES ('RPG2', 'OILS') " +
                "INSERT INTO ItemMaster (ItemCode, ItemName, ItemGroup, gst, cess, mrg) VALUES ('RPA', 'BATH SOAP', 'RPG1', 5, 0, 10) " +
                "INSERT INTO ItemMaster (ItemCode, ItemName, ItemGroup, gst, cess, mrg) VALUES ('RPB', 'HERBAL SOAP', 'RPG1', 12, 0, 10) " +
                "INSERT INTO ItemMaster (ItemCode, ItemName, ItemGroup, gst, cess, mrg) VALUES ('RPC', 'MUSTARD OIL', 'RPG2', 5, 0, 10) " +
                // The year's opening stock of the soap, as Item Master writes it.
                "INSERT INTO Stockmaster (fy, Itemcode, Mrp, PurchRate, gst, cess, Salerate, Basicrate, BQty, OQty, PQty, PRQty, SQty, SRQty) VALUES ('20', 'RPA', 100, 60, 5, 0, 94.5, 90, 10, 10, 0, 0, 0, 0)"));

            Purchase purchase = Dialogs.OpenFromMenu<Purchase>("&Purchase");
            // 20 x 60 at 5% and 4 x 150 at 12%: 1800 + 66 CGST + 66 SGST = 1932.
            EnterBill(purchase, Day1, "RPSUP", new object[] { "RPA", 100m, 60m, 20m }, new object[] { "RPB", 200m, 150m, 4m });
            Assert.Equal("1932.00", Dialogs.Field<TextBox>(purchase, "txtInvAmt").Text);
            EnterBill(purchase, Day2, "RPSUPN", new object[] { "RPC", 50m, 30m, 10m });
            purchase.Dispose();
            // Exactly two messages, so any other dialog during the two saves fails this.
            Assert.Equal(new[] { "Purchase saved successfully", "Purchase saved successfully" }, Dialogs.Messages);

            // Day 1: 5 soaps at 80 for cash. Day 2: on credit by the clerk, 2 soaps at 90 less 10 and a herbal
            // soap at 180, with 5 of freight (380.10 + 5 = 385.10, rounded to 385); 3 oils at 40 for cash.
            Sale("1", Day1, "P", "CASH", "ADMIN", 0, new object[] { "RPA", 100m, 60m, 80m, 5m, 0m, 5m });
            Sale("2", Day2, "C", "RPCUST", "CLERK", 5, new object[] { "RPA", 100m, 60m, 90m, 2m, 10m, 5m }, new object[] { "RPB", 200m, 150m, 180m, 1m, 0m, 12m });
            Sale("3", Day2, "P", "CASH", "ADMIN", 0, new object[] { "RPC", 50m, 30m, 40m, 3m, 0m, 5m });
            // Day 2: a herbal soap goes back to its supplier and a bath soap comes back from the cash customer.
            Assert.Equal(6, connect.ddlOperation(
                "INSERT INTO PurchaseReturn (FY, Billno, Transdate, Accountcode, Purchamt, Discamt, cgstamt, sgstamt, igstamt, Othamt, Invamt, ItCount, Userid) VALUES ('20', '1', '20210331', 'RPSUP', 150, 0, 9, 9, 0, 0, 168, 1, 'ADMIN') " +
                "INSERT INTO History (FY, Billno, Billno2, Transdate, Ttype, AccountCode, ItemCode, Mrp, PurchRate, SaleRate, BasicRate, Qty, DiscAmt, gst, cgst, cgstamt, sgst, sgstamt, igst, igstamt, Amount, Ordinalno, UserID) " +
                "VALUES ('20', '1', 'PUR20-0001', '20210331', 'T', 'RPSUP', 'RPB', 200, 150, 0, 0, 1, 0, 12, 6, 9, 6, 9, 0, 0, 168, 1, 'ADMIN') " +
                "UPDATE Stockmaster SET PRQty = PRQty + 1, BQty = BQty - 1 WHERE fy = '20' AND Itemcode = 'RPB' " +
                "INSERT INTO SalesReturn (FY, Billno, Transdate, PymtType, Accountcode, Accountname, SaleAmt, DiscAmt, cgstamt, sgstamt, igstamt, BillAmt, RndAmt, Itcount, Userid) VALUES ('20', '1', '20210331', 'P', 'CASH', 'CASH', 80, 0, 2, 2, 0, 84, 84, 1, 'ADMIN') " +
                "INSERT INTO History (FY, Billno, Billno2, Transdate, Ttype, AccountCode, ItemCode, Mrp, PurchRate, SaleRate, BasicRate, Qty, DiscAmt, gst, cgst, cgstamt, sgst, sgstamt, igst, igstamt, Amount, Ordinalno, UserID) " +
                "VALUES ('20', '1', '1', '20210331', 'R', 'CASH', 'RPA', 100, 60, 84, 80, 1, 0, 5, 2.5, 2, 2.5, 2, 0, 0, 84, 1, 'ADMIN') " +
                "UPDATE Stockmaster SET SRQty = SRQty + 1, BQty = BQty + 1 WHERE fy = '20' AND Itemcode = 'RPA' AND PurchRate = 60"));
        }

        private static void EnterBill(Purchase form, DateTime day, string supplier, params object[][] lines)
        {
            // Entering and leaving the bill number box has the screen give the next bill number.
            Dialogs.Raise(form, "txtBillno_Enter");
            Dialogs.Raise(form, "txtBillno_Leave");
            Dialogs.Field<DateTimePicker>(form, "dtpTransdate").Value = day;
            Dialogs.Field<TextBox>(form, "txtAccountCode").Text = supplier;
            Dialogs.Raise(form, "txtAccountCode_Leave");
            Dialogs.Field<TextBox>(form, "txtInvoiceno").Text = "INV-" + supplier;
            DataGridView grid = Dialogs.Field<DataGridView>(form, "dataGridView1");
            for (int i = 0; i < lines.Length; i++)
                foreach (var cell in new[] { Tuple.Create("ITEMCODE", 0), Tuple.Create("MRP", 1), Tuple.Create("PurchRate", 2), Tuple.Create("QTY", 3) })
                {
                    grid.CurrentCell = grid[cell.Item1, i];
                    grid.CurrentCell.Value = lines[i][cell.Item2];
                    // Setting Value in code does not raise CellEndEdit, so it is called by hand
                    // after each cell, in the order the cells are typed.
                    Dialogs.Call(form, "dataGridView1_CellEndEdit", grid, new DataGridViewCellEventArgs(grid.Columns[cell.Item1].Index, i));
                }
            Dialogs.Call(form, "btnSave_Click", form, EventArgs.Empty);
        }

        /// <summary>A sales bill as the Sales screen saves it; each line is item, MRP, purchase rate, basic rate, quantity, discount, GST %.</summary>
        private static void Sale(string billno, DateTime day, string pymtType, string account, string user, decimal frtAmt, params object[][] lines)
        {
            // SQL Server reads a yyyyMMdd literal as the same date under any language or date
            // format setting.
            string sql = "", d = "'" + day.ToString("yyyyMMdd") + "'";
            decimal saleAmt = 0, discAmt = 0, halfTax = 0;
            for (int i = 0; i < lines.Length; i++)
            {
                decimal mrp = (decimal)lines[i][1], purchRate = (decimal)lines[i][2], basicRate = (decimal)lines[i][3], qty = (decimal)lines[i][4], disc = (decimal)lines[i][5], gst = (decimal)lines[i][6];
                // Each line's CGST, which equals its SGST, is half the GST on the net of discount,
                // rounded to 2 places. The bath soaps on bill 2 give (90 x 2 - 10) x 5 / 200 =
                // 4.25.
                decimal tax = Math.Round((basicRate * qty - disc) * gst / 200, 2);
                saleAmt += basicRate * qty; discAmt += disc; halfTax += tax;
                sql += "INSERT INTO History (FY, Billno, Transdate, Ttype, AccountCode, ItemCode, Mrp, PurchRate, SaleRate, BasicRate, Qty, DiscAmt, CD1Amt, gst, cgst, cgstamt, sgst, sgstamt, igst, igstamt, Amount, Ordinalno, UserID) " +
                       "VALUES ('20', '" + billno + "', " + d + ", 'S', '" + account + "', '" + lines[i][0] + "', " + mrp + ", " + purchRate + ", " + Math.Round(basicRate * (100 + gst) / 100, 2) + ", " + basicRate + ", " + qty + ", " + disc + ", 0, " +
                       gst + ", " + gst / 2 + ", " + tax + ", " + gst / 2 + ", " + tax + ", 0, 0, " + (basicRate * qty - disc + 2 * tax) + ", " + (i + 1) + ", '" + user + "') " +
                       "UPDATE Stockmaster SET SQty = ISNULL(SQty, 0) + " + qty + ", BQty = ISNULL(BQty, 0) - " + qty + " WHERE fy = '20' AND Itemcode = '" + lines[i][0] + "' AND Mrp = " + mrp + " AND PurchRate = " + purchRate + " ";
            }
            // On bill 2, 360 - 10 + 2 x 15.05 = 380.10. Freight stays out of BillAmt and only
            // enters the rounded amount: 380.10 + 5 = 385.10, which gives 385.
            decimal billAmt = saleAmt - discAmt + 2 * halfTax;
            sql += "INSERT INTO SalesMaster (FY, Billno, Transdate, PymtType, Accountcode, Accountname, SaleAmt, DiscAmt, cgstamt, sgstamt, igstamt, cessamt, cd1, cd1amt, cd2, cd2amt, FrtAmt, BillAmt, RndAmt, Itcount, Userid) " +
                   "VALUES ('20', '" + billno + "', " + d + ", '" + pymtType + "', '" + account + "', '" + account + "', " + saleAmt + ", " + discAmt + ", " + halfTax + ", " + halfTax + ", 0, 0, 0, 0, 0, 0, " + frtAmt + ", " +
                   billAmt + ", " + Math.Round(billAmt + frtAmt, MidpointRounding.AwayFromZero) + ", " + lines.Length + ", '" + user + "') " +
                   "INSERT INTO SalesRemarks (Billno) VALUES ('" + billno + "')";
            // Each line adds one History insert and one Stockmaster update, and the SalesMaster
            // and SalesRemarks rows add two more. The count holds only if every update finds
            // exactly one stock row for the item, MRP and purchase rate.
            Assert.Equal(2 * lines.Length + 2, connect.ddlOperation(sql));
        }

        private static string Shown(Form form, string viewer)
        {
            return Dialogs.Field<ReportViewer>(form, viewer).Controls[0].Text;
        }

        private static string[][] Rows(string shown, string dataSet)
        {
            return ReportViewerTests.Rows(shown, dataSet);
        }

        private static void ShowProfit(Report_ItemWiseProfit form, DateTime from, DateTime to, bool itemWise)
        {
            Dialogs.Field<DateTimePicker>(form, "dtpFromDate").Value = from;
            Dialogs.Field<DateTimePicker>(form, "dtpToDate").Value = to;
            Dialogs.Field<RadioButton>(form, itemWise ? "rbtnItemWiseDetails" : "rbtnDayWiseSummary").Checked = true;
            Dialogs.Raise(form, "btnShow_Click");
        }

        [Fact]
        public void ItemWiseProfitShowsEachItemsSaleLessPurchaseValueAndByDayForAShopAndPeriod()
        {
            Report_ItemWiseProfit form = Dialogs.OpenFromMenu<Report_ItemWiseProfit>("&Item Wise Profit");
            ComboBox shops = Dialogs.Field<ComboBox>(form, "ddlShopno");
            Assert.Equal(2, shops.Items.Count);
            Assert.Equal("Northwind Retail Co.", shops.Text);
            Assert.Equal("31/03/2021", Dialogs.Field<DateTimePicker>(form, "dtpToDate").Text);

            // The margin column is profit over purchase value, 150 / 420 = 35.71 for the bath
            // soap. The sales return is not taken off the sale value of 570.
            ShowProfit(form, Day1, Day2, true);
            string shown = Shown(form, "reportViewer1");
            Assert.True(Dialogs.Field<ReportViewer>(form, "reportViewer1").Visible);
            Assert.Contains("CompanyName: Northwind Retail Co.", shown);
            Assert.Contains("fromdate: 30/03/2021", shown);
            Assert.Contains("todate: 31/03/2021", shown);
            Assert.Contains("username: ADMINISTRATOR", shown);
            Assert.Contains("shopname: Northwind Retail Co.", shown);
            // 7 soaps bought at 60 sold for 400 + 170; a herbal soap 150 against 180; 3 oils 90 against 120.
            Assert.Equal(new[] { new[] { "RPA", "BATH SOAP", "7.000", "420.00", "570.00", "150.00", "35.71" },
                                 new[] { "RPB", "HERBAL SOAP", "1.000", "150.00", "180.00", "30.00", "20.00" },
                                 new[] { "RPC", "MUSTARD OIL", "3.000", "90.00", "120.00", "30.00", "33.33" } },
                         Rows(shown, "DataSet1"));

            ShowProfit(form, Day1, Day2, false);
            shown = Shown(form, "reportViewer2");
            // The day-wise summary is drawn in reportViewer2, and showing it hides reportViewer1.
            Assert.False(Dialogs.Field<ReportViewer>(form, "reportViewer1").Visible);
            // Day 1 is 5 x 60 = 300 against 400. Day 2 is 120 + 150 + 90 = 360 against 470, and
            // 110 / 360 = 30.56.
            Assert.Equal(new[] { new[] { Day1.ToString(), "300.00", "400.00", "100.00", "33.33" },
                                 new[] { Day2.ToString(), "360.00", "470.00", "110.00", "30.56" } },
                         Rows(shown, "DataSet1"));

            // The second day alone, over all shops.
            shops.SelectedIndex = 0;
            ShowProfit(form, Day2, Day2, true);
            shown = Shown(form, "reportViewer1");
            Assert.Contains("shopname: All Shops", shown);
            // On Day 2 alone, 2 soaps at 60 cost 120 and sold for 170, so 50 / 120 = 41.67.
            Assert.Equal(new[] { "RPA", "BATH SOAP", "2.000", "120.00", "170.00", "50.00", "41.67" }, Rows(shown, "DataSet1")[0]);
            Assert.Equal(3, Rows(shown, "DataSet1").Length);
            form.Dispose();
        }

        [Fact]
        public void TotalTransactionsShowsThePeriodsPurchasesSalesReturnsAndProfitByDay()
        {
            Report_TotalTransactions form = Dialogs.OpenFromMenu<Report_TotalTransactions>("&Total Transactions");
            // The from date opens on Day 2, so it is moved back to cover both days.
            Assert.Equal(Day2, Dialogs.Field<DateTimePicker>(form, "dtpFromDate").Value.Date);
            Dialogs.Field<DateTimePicker>(form, "dtpFromDate").Value = Day1;
            Dialogs.Raise(form, "btnShow_Click");
            string shown = Shown(form, "reportViewer1");

            Assert.Contains("fromdate: " + Day1.ToShortDateString(), shown);
            Assert.Contains("todate: " + Day2.ToShortDateString(), shown);
            // The registered supplier has a GSTIN and the local one does not, which splits the
            // purchases into the Y and N rows. The local bill is 300 + 7.50 + 7.50 = 315.
            Assert.Equal(new[] { new[] { "Purchase", "Y", "1800.00", "0.00", "66.00", "66.00", "0.00", "0.00", "0.00", "1932.00" },
                                 new[] { "Purchase", "N", "300.00", "0.00", "7.50", "7.50", "0.00", "0.00", "0.00", "315.00" } },
                         Rows(shown, "DataSet2"));
            // The credit bill rounds 380.10 and 5.00 of freight down to 385: a round-off of -0.10.
            Assert.Equal(new[] { new[] { "Cash", "520.00", "13.00", "13.00", "0.00", "546.00", "0.00", "546" },
                                 new[] { "Credit", "360.00", "15.05", "15.05", "0.00", "380.10", "-0.10", "385" } },
                         Rows(shown, "DataSet3"));
            // Only the returned bath soap from the cash customer, 80 + 2 + 2 = 84.
            Assert.Equal(new[] { new[] { "Cash", "80.00", "2.00", "2.00", "0.00", "84.00", "0.00", "84" } }, Rows(shown, "DataSet4"));
            Assert.Equal(new[] { new[] { "Purchase Return", "Y", "150.00", "0.00", "9.00", "9.00", "0.00", "0.00", "0.00", "168.00" } }, Rows(shown, "DataSet5"));
            // The profit section repeats the day-wise figures of Item Wise Profit.
            Assert.Equal(new[] { new[] { Day1.ToString(), "300.00", "400.00", "100.00", "33.33" },
                                 new[] { Day2.ToString(), "360.00", "470.00", "110.00", "30.56" } },
                         Rows(shown, "DataSet1"));

            // The daily mail's call: the first day alone, with the purchases' Total row.
            PropertyCls Property = new PropertyCls();
            Property.FY = "20";
            Property.XDT1 = Property.XDT2 = Day1;
            // With both dates on Day 1 only the registered supplier's purchase falls in range, so
            // the Total row equals its 1932.
            System.Data.DataTable purchases = new SelectFromMasterList().Report_TotalTransactions(Property).Tables[0];
            Assert.Equal(new object[] { "Y", "Total" }, new object[] { purchases.Rows[0]["bt"], purchases.Rows[1]["bt"] });
            Assert.Equal(1932m, purchases.Rows[1]["Invamt"]);
            form.Dispose();
        }

        [Fact]
        public void DailySalesReportShowsTheDaysBillsAndTaxFromTheMenuAndACustomerAndUsersWithArguments()
        {
            DailySalesReportPrint form = Dialogs.OpenFromMenu<DailySalesReportPrint>("&Daily Sales Report");
            string shown = Shown(form, "reportViewer1");
            Assert.Contains("CompanyName: Northwind Retail Co.", shown);
            Assert.Contains("fromdate: " + Day2, shown);
            Assert.Contains("userid: ADMIN", shown);
            Assert.Equal(new[] { new[] { "2", Day2.ToString(), "RPCUST", "Credit", "360.00", "10.00", "15.05", "15.05", "0.00", "380.10", "385", "CLERK" },
                                 new[] { "3", Day2.ToString(), "CASH", "Cash", "120.00", "0.00", "3.00", "3.00", "0.00", "126.00", "126", "ADMIN" } },
                         Rows(shown, "DataSet1"));
            // Tax by rate is taken on the net of discount. At 5% that is 170 + 120 = 290 with 4.25
            // + 3.00 = 7.25 each half, and 12% is the herbal soap alone.
            Assert.Equal(new[] { new[] { "5.00", "290.00", "7.25", "7.25", "0.00" }, new[] { "12.00", "180.00", "10.80", "10.80", "0.00" } },
                         Rows(shown, "DataSet2"));
            form.Dispose();

            // The arguments are account, from date, to date and user. Here that gives ADMIN's cash
            // bills over both days, 1 and 3, with 400 + 120 = 520 at 5%.
            form = new DailySalesReportPrint("CASH", Day1, Day2, "ADMIN");
            form.Show();
            shown = Shown(form, "reportViewer1");
            Assert.Equal(new[] { "1", "3" }, Array.ConvertAll(Rows(shown, "DataSet1"), r => r[0]));
            Assert.Equal(new[] { new[] { "5.00", "520.00", "13.00", "13.00", "0.00" } }, Rows(shown, "DataSet2"));
            form.Dispose();

            // With no account, the clerk's user id alone leaves bill 2.
            form = new DailySalesReportPrint(null, Day1, Day2, "CLERK");
            form.Show();
            Assert.Equal(new[] { "2" }, Array.ConvertAll(Rows(Shown(form, "reportViewer1"), "DataSet1"), r => r[0]));
            form.Dispose();
        }

        [Fact]
        public void DailySalesSummaryTotalsEachDayFromTheMenuAndOnePaymentTypeWithArguments()
        {
            DailySalesReportSummaryRDLC form = Dialogs.OpenFromMenu<DailySalesReportSummaryRDLC>("&Daily Sales Report-Summary");
            string shown = Shown(form, "reportViewer1");
            Assert.Contains("todate: " + Day2, shown);
            // Day 2's two bills summed: 360 + 120 = 480, 380.10 + 126 = 506.10, and the rounded
            // 385 + 126 = 511.
            Assert.Equal(new[] { new[] { Day2.ToString(), "480.00", "10.00", "18.05", "18.05", "0.00", "506.10", "511" } }, Rows(shown, "DataSet1"));
            form.Dispose();

            // Payment type P keeps the cash bills only, so the credit bill 2 drops out of Day 2.
            form = new DailySalesReportSummaryRDLC("P", Day1, Day2);
            form.Show();
            Assert.Equal(new[] { new[] { Day1.ToString(), "400.00", "0.00", "10.00", "10.00", "0.00", "420.00", "420" },
                                 new[] { Day2.ToString(), "120.00", "0.00", "3.00", "3.00", "0.00", "126.00", "126" } },
                         Rows(Shown(form, "reportViewer1"), "DataSet1"));
            form.Dispose();
        }

        [Fact]
        public void StockPositionIsTheOpeningPlusPurchasesLessSalesAndReturns()
        {
            StockPositionRDLC form = Dialogs.OpenFromMenu<StockPositionRDLC>("&Stock Position");
            string shown = Shown(form, "reportViewer1");
            Assert.Contains("fromdate: " + Day2, shown);
            // The last day: the soap opens at 10 + 20 - 5, sells 2 and takes 1 back.
            Assert.Equal(new[] { new[] { "RPA", "BATH SOAP", "25.000", "0.000", "0.000", "2.000", "1.000", "24.000" },
                                 new[] { "RPB", "HERBAL SOAP", "4.000", "0.000", "1.000", "1.000", "0.000", "2.000" },
                                 new[] { "RPC", "MUSTARD OIL", "0.000", "10.000", "0.000", "3.000", "0.000", "7.000" } },
                         Rows(shown, "DataSet1"));
            form.Dispose();

            // The whole year for the soap group, the bath soap alone, and the herbal soap valued at its purchase rate.
            form = new StockPositionRDLC(null, new DateTime(2020, 4, 1), Day2, "1", "RPG1", 0);
            form.Show();
            Assert.Equal(new[] { new[] { "RPA", "BATH SOAP", "10.000", "20.000", "0.000", "7.000", "1.000", "24.000" },
                                 new[] { "RPB", "HERBAL SOAP", "0.000", "4.000", "1.000", "1.000", "0.000", "2.000" } },
                         Rows(Shown(form, "reportViewer1"), "DataSet1"));
            form.Dispose();
            // The closing 24 agrees with the balance the sale and return statements left in the
            // stock rows.
            Assert.Equal(24m, connect.selectQryDt("SELECT SUM(BQty) FROM Stockmaster WHERE fy = '20' AND Itemcode = 'RPA'").Rows[0][0]);

            // The last argument 1 values the herbal soap at its purchase rate of 150. The 4 bought
            // are 600, the 1 returned and 1 sold are 150 each, and the 2 left are 300.
            form = new StockPositionRDLC("RPB", new DateTime(2020, 4, 1), Day2, null, null, 1);
            form.Show();
            Assert.Equal(new[] { new[] { "RPB", "HERBAL SOAP", "0.000", "600.000", "150.000", "150.000", "0.000", "300.000" } },
                         Rows(Shown(form, "reportViewer1"), "DataSet1"));
            form.Dispose();
        }
    }
}
