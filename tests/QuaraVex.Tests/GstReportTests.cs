using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using QuaraVex.Reports;
using QuaraVexBal;
using Xunit;

namespace QuaraVex.Tests
{
    /// <summary>
    /// The GST Sales and GST Purchase reports (&amp;E-Filling) and the Purchase/SRV Register (&amp;Reports):
    /// their pivots and totals, the Excel export, the prints and the bills opened from their rows.
    /// </summary>
    [Collection("database")]
    public class GstReportTests
    {
        private static readonly DateTime Day1 = new DateTime(2020, 6, 10), Day2 = new DateTime(2020, 6, 11);
        private readonly SqlServerFixture server;

        public GstReportTests(SqlServerFixture server)
        {
            this.server = server;
        }

        /// <summary>
        /// A new shop with items at 5% and 12% GST (bought at 60 and 120), a customer and a supplier with
        /// a GSTIN.
        /// </summary>
        private void StartFresh()
        {
            server.StartFresh();
            Assert.True(Program.Start("ADMIN"));
            Dialogs.Reset();
            // Each of the eight statements inserts one row, and the count is their sum.
            Assert.Equal(8, connect.ddlOperation(
                "INSERT INTO ItemGroups (ItemGroup, ItemGroupName) VALUES ('GSG', 'GST report goods') " +
                "INSERT INTO ItemMaster (ItemCode, ItemName, ItemGroup, gst, cess, mrg) VALUES ('GSI5', 'Rice', 'GSG', 5, 0, 25) " +
                "INSERT INTO ItemMaster (ItemCode, ItemName, ItemGroup, gst, cess, mrg) VALUES ('GSI12', 'Ghee', 'GSG', 12, 0, 25) " +
                "INSERT INTO Stockmaster (fy, Itemcode, Mrp, PurchRate, gst) VALUES ('20', 'GSI5', 100, 60, 5) " +
                "INSERT INTO Stockmaster (fy, Itemcode, Mrp, PurchRate, gst) VALUES ('20', 'GSI12', 200, 120, 12) " +
                "INSERT INTO Stockmaster (fy, Itemcode, Mrp, PurchRate, gst) VALUES ('19', 'GSI5', 100, 60, 5) " +
                "INSERT INTO AccountMaster (AccountCode, AccountName, Address1, StateCode, gstin, ActGroupCode) VALUES ('GSCUST', 'Ganga Stores', 'Lucknow', '09', '09ABCDE1234F1Z5', '100206') " +
                "INSERT INTO AccountMaster (AccountCode, AccountName, Address1, StateCode, gstin, ActGroupCode) VALUES ('GSSUPG', 'Yamuna Foods', 'Kanpur', '09', '09PQRST6789K1Z2', '500102')"));
        }

        /// <summary>
        /// The sales as the Sales screen's procedures write them: bill 1 to CASH (no GSTIN) and bill 2
        /// to the customer on day 1, bill 3 to the customer on day 2, bill 4 in July, and last year's
        /// bill 1.
        /// </summary>
        private void StartWithSales()
        {
            StartFresh();
            string history = "INSERT INTO History (FY, Billno, Transdate, Ttype, AccountCode, ItemCode, Mrp, PurchRate, SaleRate, BasicRate, mrg, Qty, DiscPerc, DiscAmt, CD1, CD1Amt, gst, cgst, cgstamt, sgst, sgstamt, igst, igstamt, cess, cessamt, Amount, Ordinalno, UserID) VALUES ";
            string master = "INSERT INTO SalesMaster (FY, Billno, Transdate, PymtType, Accountcode, Accountname, gstin, SaleAmt, DiscAmt, cgstamt, sgstamt, igstamt, cessamt, BillAmt, RndAmt, Itcount, Userid) VALUES ";
            // Twelve single-row inserts. Bill 1 is rice 5 × 80 = 400 with 20 GST, and ghee 2 × 150
            // − 10 discount = 290 with 35 GST. Bill 2 is rice 80 with 4 GST; bill 3 is ghee 150
            // with 18 GST. Year 19's bill 1 on day 1 and bill 4 in July must stay out of the
            // period's totals.
            Assert.Equal(12, connect.ddlOperation(
                master + "('20', '1', '20200610', 'P', 'CASH', 'CASH', NULL, 690, 10, 27.5, 27.5, 0, 0, 745, 745, 2, 'ADMIN') " +
                history + "('20', '1', '20200610', 'S', 'CASH', 'GSI5', 100, 60, 84, 80, 25, 5, 0, 0, 0, 0, 5, 2.5, 10, 2.5, 10, 0, 0, 0, 0, 420, 1, 'ADMIN') " +
                history + "('20', '1', '20200610', 'S', 'CASH', 'GSI12', 200, 120, 168, 150, 25, 2, 0, 10, 0, 0, 12, 6, 17.5, 6, 17.5, 0, 0, 0, 0, 325, 2, 'ADMIN') " +
                master + "('20', '2', '20200610', 'C', 'GSCUST', 'Ganga Stores', '09ABCDE1234F1Z5', 80, 0, 2, 2, 0, 0, 84, 84, 1, 'ADMIN') " +
                history + "('20', '2', '20200610', 'S', 'GSCUST', 'GSI5', 100, 60, 84, 80, 25, 1, 0, 0, 0, 0, 5, 2.5, 2, 2.5, 2, 0, 0, 0, 0, 84, 1, 'ADMIN') " +
                master + "('20', '3', '20200611', 'C', 'GSCUST', 'Ganga Stores', '09ABCDE1234F1Z5', 150, 0, 9, 9, 0, 0, 168, 168, 1, 'ADMIN') " +
                history + "('20', '3', '20200611', 'S', 'GSCUST', 'GSI12', 200, 120, 168, 150, 25, 1, 0, 0, 0, 0, 12, 6, 9, 6, 9, 0, 0, 0, 0, 168, 1, 'ADMIN') " +
                master + "('20', '4', '20200701', 'P', 'CASH', 'CASH', NULL, 80, 0, 2, 2, 0, 0, 84, 84, 1, 'ADMIN') " +
                history + "('20', '4', '20200701', 'S', 'CASH', 'GSI5', 100, 60, 84, 80, 25, 1, 0, 0, 0, 0, 5, 2.5, 2, 2.5, 2, 0, 0, 0, 0, 84, 1, 'ADMIN') " +
                master + "('19', '1', '20200610', 'P', 'CASH', 'CASH', NULL, 999, 0, 0, 0, 0, 0, 999, 999, 1, 'ADMIN') " +
                history + "('19', '1', '20200610', 'S', 'CASH', 'GSI5', 100, 60, 84, 80, 25, 1, 0, 0, 0, 0, 5, 2.5, 2, 2.5, 2, 0, 0, 0, 0, 84, 1, 'ADMIN') " +
                // A sale that carries the number of the first purchase bill.
                history + "('20', 'PUR20-0001', '20200610', 'S', 'CASH', 'GSI12', 200, 120, 168, 150, 25, 3, 0, 0, 0, 0, 12, 6, 27, 6, 27, 0, 0, 0, 0, 504, 1, 'ADMIN')"));
        }

        /// <summary>
        /// The purchases, typed into the Purchase screen: PUR20-0001 from the registered supplier (rice
        /// and ghee) and PUR20-0002 from the unregistered one (rice) on day 1, PUR20-0003 from the
        /// registered supplier (ghee) on day 2.
        /// </summary>
        private void StartWithPurchases()
        {
            StartWithSales();
            // The supplier without a GSTIN, typed into Account Master with the GSTIN left blank.
            Form accounts = Dialogs.OpenFromMenu<Form>("&Account Master");
            // Queued answers are used in the order the screen asks. This one Yes is for the
            // account screen's question.
            Dialogs.Answers.Enqueue(DialogResult.Yes);
            Dialogs.Field<TextBox>(accounts, "txtAccountCode").Text = "GSSUPN";
            // Raised by hand, because setting Text in code does not fire Leave.
            Dialogs.Raise(accounts, "txtAccountCode_Leave");
            Dialogs.Field<TextBox>(accounts, "txtAccountName").Text = "Village Dairy";
            Dialogs.Field<TextBox>(accounts, "txtAddress1").Text = "Unnao";
            Dialogs.Field<ComboBox>(accounts, "ddlStateCode").SelectedValue = "09";
            Dialogs.Field<ComboBox>(accounts, "ddlActGroupCode").SelectedValue = "500102";
            Dialogs.Raise(accounts, "btnSave_Click");
            Assert.Equal("Account created successfully", Dialogs.Messages.Last());
            accounts.Dispose();
            Purchase form = Dialogs.OpenFromMenu<Purchase>("&Purchase");
            // Lines are item, MRP, purchase rate and quantity. PUR20-0001 is rice 10 × 60 = 600
            // with 30 GST and ghee 2 × 120 = 240 with 28.80. PUR20-0002 is rice 5 × 60 = 300 with
            // 15. PUR20-0003 is ghee 120 with 14.40.
            EnterPurchase(form, Day1, "GSSUPG", "YF-101", new object[] { "GSI5", 100m, 60m, 10m }, new object[] { "GSI12", 200m, 120m, 2m });
            EnterPurchase(form, Day1, "GSSUPN", "VD-7", new object[] { "GSI5", 100m, 60m, 5m });
            EnterPurchase(form, Day2, "GSSUPG", "YF-102", new object[] { "GSI12", 200m, 120m, 1m });
            // Questions are recorded among the messages too, so the first two are the account
            // screen's question and its success message.
            Assert.Equal(new[] { "Purchase saved successfully", "Purchase saved successfully", "Purchase saved successfully" }, Dialogs.Messages.Skip(2));
            // Cleared so that each test asserts only the messages its own steps produce.
            Dialogs.Messages.Clear();
            form.Dispose();
        }

        private static void EnterPurchase(Purchase form, DateTime day, string supplier, string invoiceno, params object[][] lines)
        {
            // Entering and then leaving the bill number box comes first, as for a user tabbing in.
            // The three saves come out numbered PUR20-0001 to PUR20-0003.
            Dialogs.Raise(form, "txtBillno_Enter");
            Dialogs.Raise(form, "txtBillno_Leave");
            Dialogs.Field<DateTimePicker>(form, "dtpTransdate").Value = day;
            Dialogs.Field<TextBox>(form, "txtAccountCode").Text = supplier;
            // Leave runs the supplier lookup; it is not raised by setting Text.
            Dialogs.Raise(form, "txtAccountCode_Leave");
            Dialogs.Field<TextBox>(form, "txtInvoiceno").Text = invoiceno;
            // The invoice date is the day before the receipt, so the reports show 09/06/2020 for
            // day 1's bills.
            Dialogs.Field<DateTimePicker>(form, "dtpInvoicedate").Value = day.AddDays(-1);
            DataGridView grid = Dialogs.Field<DataGridView>(form, "dataGridView1");
            for (int i = 0; i < lines.Length; i++)
            {
                string[] columns = { "ITEMCODE", "MRP", "PurchRate", "QTY" };
                for (int c = 0; c < columns.Length; c++)
                {
                    // Cells are filled in typing order, item code first.
                    grid.CurrentCell = grid[columns[c], i];
                    grid.CurrentCell.Value = lines[i][c];
                    // Assigning Value in code does not raise CellEndEdit, so it is called after
                    // every cell to run the screen's per-cell handling.
                    Dialogs.Call(form, "dataGridView1_CellEndEdit", grid, new DataGridViewCellEventArgs(grid.Columns[columns[c]].Index, i));
                }
            }
            Dialogs.Call(form, "btnSave_Click", form, EventArgs.Empty);
        }

        /// <summary>Opens a screen as the menu does: its MenuMaster row names the form to load.</summary>
        /// <summary>Sets the period, the bill type and the layout, then presses Show.</summary>
        private static DataGridView Show(Form form, DateTime from, DateTime to, int billType, int summary)
        {
            Dialogs.Field<DateTimePicker>(form, "dtpFromDate").Value = from;
            Dialogs.Field<DateTimePicker>(form, "dtpToDate").Value = to;
            // Bill type 0 is all bills, 1 those of accounts with a GSTIN, and 2 the others. Layout
            // 1 is the day-wise summary and 0 is bill by bill.
            Dialogs.Field<ComboBox>(form, "ddlbilltype").SelectedIndex = billType;
            Dialogs.Field<ComboBox>(form, "ddlSummaryYN").SelectedIndex = summary;
            Dialogs.Raise(form, "btnShow_Click");
            return Dialogs.Field<DataGridView>(form, "dataGridView1");
        }

        /// <summary>The grid as the user reads it: a row of cell texts per row, dates day first.</summary>
        private static string[][] Rows(DataGridView grid)
        {
            // Dates get a fixed invariant format so the expected strings do not depend on the
            // machine's culture.
            return grid.Rows.Cast<DataGridViewRow>()
                       .Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => c.Value is DateTime ? ((DateTime)c.Value).ToString("dd/MM/yyyy", CultureInfo.InvariantCulture) : Convert.ToString(c.Value)).ToArray())
                       .ToArray();
        }

        private static string[] Headers(DataGridView grid)
        {
            return grid.Columns.Cast<DataGridViewColumn>().Select(c => c.HeaderText).ToArray();
        }

        /// <summary>The grid's rows as the export writes them: cell texts joined by tabs.</summary>
        private static string[] ExportedRows(DataGridView grid)
        {
            return grid.Rows.Cast<DataGridViewRow>().Select(r => string.Join("\t", r.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value)))).ToArray();
        }

        /// <summary>Runs a print handler with the spooler writing to a fresh folder; gives the one document printed.</summary>
        private static string Printed(Form form, string handler)
        {
            string spool = Path.Combine(Path.GetTempPath(), "quaravex-spool-" + Guid.NewGuid().ToString("N"));
            // Resetting the variable in finally keeps later prints out of this folder even when
            // the handler throws.
            Environment.SetEnvironmentVariable("QUARAVEX_SPOOL", spool);
            try
            {
                Dialogs.Raise(form, handler);
                // Single fails unless exactly one document was printed.
                return File.ReadAllText(Directory.GetFiles(spool).Single());
            }
            finally
            {
                Environment.SetEnvironmentVariable("QUARAVEX_SPOOL", null);
                // The folder may not exist if nothing was printed.
                if (Directory.Exists(spool))
                    Directory.Delete(spool, true);
            }
        }

        [Fact]
        public void GstSalesShowsTheDayWiseAndBillWisePivotsWithTheirTotals()
        {
            StartWithSales();
            VatSalesReport form = Dialogs.OpenFromMenu<VatSalesReport>("&GST Sales");

            // The screen opens on the day-wise summary of all bills: a sale and GST column per rate.
            DataGridView grid = Show(form, Day1, Day2, 0, 1);
            Assert.Equal(new[] { "SaleDate", "SALE5.00%", "GST5.00%", "SALE12.00%", "GST12.00%", "TOTSALAMT", "TOTGSTAMT" }, Headers(grid));
            // Day 1 at 5% is bill 1's 400 plus bill 2's 80, giving 480, with GST 20 + 4 = 24. Day
            // 1 at 12% is bill 1's 290 with 35. Year 19's bill, July's bill and the 504 sale
            // numbered PUR20-0001 all stay out, so day 1 at 12% remains 290. The last row totals
            // the days and has no date.
            Assert.Equal(new[] { new[] { "10/06/2020", "480.00", "24.00", "290.00", "35.00", "770.00", "59.00" },
                                 new[] { "11/06/2020", "", "", "150.00", "18.00", "150.00", "18.00" },
                                 new[] { "", "480.00", "24.00", "440.00", "53.00", "920.00", "77.00" } }, Rows(grid));

            // GST bills are those of accounts with a GSTIN; the other rate's columns stay, empty.
            grid = Show(form, Day1, Day2, 1, 1);
            // Only bills 2 and 3 appear: 80 + 150 = 230, with GST 4 + 18 = 22.
            Assert.Equal(new[] { new[] { "10/06/2020", "80.00", "4.00", "", "", "80.00", "4.00" },
                                 new[] { "11/06/2020", "", "", "150.00", "18.00", "150.00", "18.00" },
                                 new[] { "", "80.00", "4.00", "150.00", "18.00", "230.00", "22.00" } }, Rows(grid));
            grid = Show(form, Day1, Day2, 2, 1);
            // Only the CASH bill 1 appears. Day 2 has no row at all rather than an empty one.
            Assert.Equal(new[] { new[] { "10/06/2020", "400.00", "20.00", "290.00", "35.00", "690.00", "55.00" },
                                 new[] { "", "400.00", "20.00", "290.00", "35.00", "690.00", "55.00" } }, Rows(grid));

            // Bill by bill, with the party and its GSTIN.
            grid = Show(form, Day1, Day2, 0, 0);
            Assert.Equal(new[] { "BILLNO", "SaleDate", "ACCOUNTNAME", "GSTIN", "SALE5.00%", "GST5.00%", "SALE12.00%", "GST12.00%", "TOTSALAMT", "TOTGSTAMT" }, Headers(grid));
            // A party shows as its name and Address1 joined by a comma.
            Assert.Equal(new[] { new[] { "1", "10/06/2020", "CASH", "", "400.00", "20.00", "290.00", "35.00", "690.00", "55.00" },
                                 new[] { "2", "10/06/2020", "Ganga Stores,Lucknow", "09ABCDE1234F1Z5", "80.00", "4.00", "", "", "80.00", "4.00" },
                                 new[] { "3", "11/06/2020", "Ganga Stores,Lucknow", "09ABCDE1234F1Z5", "", "", "150.00", "18.00", "150.00", "18.00" },
                                 new[] { "Total", "", "", "", "480.00", "24.00", "440.00", "53.00", "920.00", "77.00" } }, Rows(grid));

            // One account, chosen by its code.
            Dialogs.Field<TextBox>(form, "txtAccountCode").Text = "GSCUST";
            Dialogs.Raise(form, "txtAccountCode_Leave");
            Assert.Equal("Ganga Stores,Lucknow", Dialogs.Field<TextBox>(form, "txtAccountName").Text);
            grid = Show(form, Day1, Day2, 0, 0);
            Assert.Equal(new[] { "2", "3", "Total" }, Rows(grid).Select(r => r[0]).ToArray());
            // Neither the lookup nor the show left a message.
            Assert.Empty(Dialogs.Messages);

            // A period without sales shows a message.
            Show(form, new DateTime(2020, 5, 1), new DateTime(2020, 5, 31), 0, 1);
            Assert.Equal(new[] { "No data found for selected criteria" }, Dialogs.Messages);
            form.Dispose();
        }

        [Fact]
        public void GstSalesExportsTheGridToExcelAndPrintsIt()
        {
            StartWithSales();
            VatSalesReport form = Dialogs.OpenFromMenu<VatSalesReport>("&GST Sales");
            DataGridView grid = Show(form, Day1, Day2, 0, 0);

            // The file name carries the period and the layout, and has no extension.
            string file = @"C:\ASPLREPORTS\GST_Reports\GSTSales_10Jun2020_11Jun2020_BillWise";
            Dialogs.Raise(form, "btnExcel_Click");
            Assert.Equal(new[] { "Excel file created as " + file }, Dialogs.Messages);
            string[] sheet = File.ReadAllLines(file);
            File.Delete(file);
            Assert.Equal("[GST SALES]", sheet[0]);
            Assert.Equal("Bill wise detail from 10/06/2020 - 11/06/2020", sheet[3].Trim());
            Assert.Equal(string.Join("\t", Headers(grid)), sheet[5]);
            Assert.Equal(ExportedRows(grid), sheet.Skip(6).Take(grid.Rows.Count).ToArray());
            // A blank line closes the sheet.
            Assert.Equal("", sheet[6 + grid.Rows.Count]);

            // The print: condensed, a line per bill, the total under a rule, a form feed at the end.
            string printed = Printed(form, "btnPrint_Click");
            string[] lines = printed.Split(new[] { Environment.NewLine }, StringSplitOptions.None);
            Assert.StartsWith("\x0F", printed);
            // Columns have fixed widths: bill number 10, date 8, party 29, GSTIN 15, and amounts
            // right-aligned in 11.
            Assert.Contains("BILLNO    |INV DATE|PARTY NAME                   |GSTIN          |  SALE5.00%|   GST5.00%| SALE12.00%|  GST12.00%|  TOTSALAMT|  TOTGSTAMT", lines);
            Assert.Contains("2         |" + Day1.ToString("dd/MM/yy") + "|Ganga Stores,Lucknow         |09ABCDE1234F1Z5|      80.00|       4.00|           |           |      80.00|       4.00", lines);
            Assert.Contains("Total     |        |                             |               |     480.00|      24.00|     440.00|      53.00|     920.00|      77.00", lines);
            // The text ends with a newline, so the last split piece is empty and the form feed is
            // the piece before it.
            Assert.Equal("\x0C", lines[lines.Length - 2]);
            Assert.Equal("Report sent to printer", Dialogs.Messages.Last());
            form.Dispose();
        }

        [Fact]
        public void GstPurchaseCountsEveryBillOfADateAndRateInItsCell()
        {
            StartWithPurchases();
            VatPurchaseReport form = Dialogs.OpenFromMenu<VatPurchaseReport>("&GST Purchase");

            // Day 1 has two bills of rice at 5%: both are in the cell and in the totals.
            DataGridView grid = Show(form, Day1, Day2, 0, 1);
            Assert.Equal(new[] { "PurchDate", "PUR5.00%", "GST5.00%", "PUR12.00%", "GST12.00%", "TOTPURAMT", "TOTGSTAMT" }, Headers(grid));
            // Day 1 at 5% is 600 + 300 = 900 with 30 + 15 = 45 GST; at 12% it is 240 with 28.80.
            // Day 2 is ghee 120 with 14.40. The totals are 1260 and 88.20.
            Assert.Equal(new[] { new[] { "10/06/2020", "900.00", "45.00", "240.00", "28.80", "1140.00", "73.80" },
                                 new[] { "11/06/2020", "", "", "120.00", "14.40", "120.00", "14.40" },
                                 new[] { "", "900.00", "45.00", "360.00", "43.20", "1260.00", "88.20" } }, Rows(grid));

            grid = Show(form, Day1, Day2, 1, 1);
            // PUR20-0002 drops out, so day 1 at 5% is 600 with 30.
            Assert.Equal(new[] { new[] { "10/06/2020", "600.00", "30.00", "240.00", "28.80", "840.00", "58.80" },
                                 new[] { "11/06/2020", "", "", "120.00", "14.40", "120.00", "14.40" },
                                 new[] { "", "600.00", "30.00", "360.00", "43.20", "960.00", "73.20" } }, Rows(grid));
            // The bill type narrows the rates too: the unregistered supplier sold rice only.
            grid = Show(form, Day1, Day2, 2, 1);
            Assert.Equal(new[] { "PurchDate", "PUR5.00%", "GST5.00%", "TOTPURAMT", "TOTGSTAMT" }, Headers(grid));
            Assert.Equal(new[] { new[] { "10/06/2020", "300.00", "15.00", "300.00", "15.00" },
                                 new[] { "", "300.00", "15.00", "300.00", "15.00" } }, Rows(grid));

            grid = Show(form, Day1, Day2, 0, 0);
            Assert.Equal(new[] { "BILLNO", "PurchDate", "INVOICENO", "INVOICEDATE", "ACCOUNTNAME", "GSTIN", "PUR5.00%", "GST5.00%", "PUR12.00%", "GST12.00%", "TOTPURAMT", "TOTGSTAMT" }, Headers(grid));
            // The unregistered supplier's GSTIN cell is blank.
            Assert.Equal(new[] { new[] { "PUR20-0001", "10/06/2020", "YF-101", "09/06/2020", "Yamuna Foods,Kanpur", "09PQRST6789K1Z2", "600.00", "30.00", "240.00", "28.80", "840.00", "58.80" },
                                 new[] { "PUR20-0002", "10/06/2020", "VD-7", "09/06/2020", "Village Dairy,Unnao", "", "300.00", "15.00", "", "", "300.00", "15.00" },
                                 new[] { "PUR20-0003", "11/06/2020", "YF-102", "10/06/2020", "Yamuna Foods,Kanpur", "09PQRST6789K1Z2", "", "", "120.00", "14.40", "120.00", "14.40" },
                                 new[] { "Total", "", "", "", "", "", "900.00", "45.00", "360.00", "43.20", "1260.00", "88.20" } }, Rows(grid));

            Dialogs.Field<TextBox>(form, "txtAccountCode").Text = "GSSUPN";
            Dialogs.Raise(form, "txtAccountCode_Leave");
            Assert.Equal("Village Dairy,Unnao", Dialogs.Field<TextBox>(form, "txtAccountName").Text);
            grid = Show(form, Day1, Day2, 0, 0);
            // Only that supplier's bill and the total row remain.
            Assert.Equal(new[] { "PUR20-0002", "Total" }, Rows(grid).Select(r => r[0]).ToArray());
            Assert.Empty(Dialogs.Messages);
            form.Dispose();
        }

        [Fact]
        public void GstPurchaseExportsTheDayWiseSummaryToExcelAndPrintsIt()
        {
            StartWithPurchases();
            VatPurchaseReport form = Dialogs.OpenFromMenu<VatPurchaseReport>("&GST Purchase");
            DataGridView grid = Show(form, Day1, Day2, 0, 1);

            string file = @"C:\ASPLREPORTS\GST_Reports\GSTPurch_10Jun2020_11Jun2020_Summary";
            Dialogs.Raise(form, "btnExcel_Click");
            Assert.Equal(new[] { "Excel file created as " + file }, Dialogs.Messages);
            string[] sheet = File.ReadAllLines(file);
            File.Delete(file);
            Assert.Equal("[GST PURCHASE]", sheet[0]);
            Assert.Equal(string.Join("\t", Headers(grid)), sheet[5]);
            Assert.Equal(ExportedRows(grid), sheet.Skip(6).Take(grid.Rows.Count).ToArray());

            string[] lines = Printed(form, "btnPrint_Click").Split(new[] { Environment.NewLine }, StringSplitOptions.None);
            Assert.Contains(Day1.ToString("dd/MM/yy") + "|     900.00|      45.00|     240.00|      28.80|    1140.00|      73.80", lines);
            Assert.Contains("Total   |     900.00|      45.00|     360.00|      43.20|    1260.00|      88.20", lines);
            form.Dispose();
        }

        [Fact]
        public void APurchaseOpenedFromItsRowShowsTheReportAgainWhenItCloses()
        {
            StartWithPurchases();
            VatPurchaseReport form = Dialogs.OpenFromMenu<VatPurchaseReport>("&GST Purchase");
            DataGridView grid = Show(form, Day1, Day2, 0, 0);

            // Return on the third row opens PUR20-0003 in the Purchase screen; closing it shows the report again on that row.
            string opened = null;
            // The handler runs when the Purchase screen is shown modally. It notes the invoice
            // number and closes the screen so that KeyDown can return.
            Dialogs.OnModal<Purchase>(purchase => { opened = Dialogs.Field<TextBox>(purchase, "txtInvoiceno").Text; purchase.Close(); });
            // Column 0, row 2 is PUR20-0003's row.
            grid.CurrentCell = grid[0, 2];
            Dialogs.Call(form, "dataGridView1_KeyDown", grid, new KeyEventArgs(Keys.Return));
            Assert.Equal("YF-102", opened);
            // The report was shown again: still three bills and the total, with the current row
            // kept.
            Assert.Equal(4, grid.Rows.Count);
            Assert.Equal(2, grid.CurrentCell.RowIndex);

            // The total row has no bill to open.
            grid.CurrentCell = grid[0, 3];
            Dialogs.Call(form, "dataGridView1_KeyDown", grid, new KeyEventArgs(Keys.Return));
            Assert.Equal(new[] { "Please select proper billno" }, Dialogs.Messages);

            // A later Show of a shorter period starts on its first row.
            grid = Show(form, Day2, Day2, 0, 0);
            Assert.Equal(new[] { "PUR20-0003", "Total" }, Rows(grid).Select(r => r[0]).ToArray());
            Assert.Equal(0, grid.CurrentCell.RowIndex);
            form.Dispose();
        }

        private static DataGridView ShowRegister(PurchaseRegister form, DateTime from, DateTime to)
        {
            Dialogs.Field<DateTimePicker>(form, "dtpFromDate").Value = from;
            Dialogs.Field<DateTimePicker>(form, "dtpToDate").Value = to;
            Dialogs.Raise(form, "btnShow_Click");
            return Dialogs.Field<DataGridView>(form, "dataGridView1");
        }

        [Fact]
        public void ThePurchaseRegisterListsThePeriodsBillsOnScreenAndInItsReport()
        {
            StartWithPurchases();
            PurchaseRegister form = Dialogs.OpenFromMenu<PurchaseRegister>("&Purchase Register");
            DataGridView grid = ShowRegister(form, Day1, Day2);
            // Columns are picked by name, so the check holds whatever other columns the grid has
            // and whatever their order.
            string[] columns = { "billno", "Transdate", "AccountName", "Invoiceno", "InvoiceDate", "Purchamt", "DiscAmt", "GSTAMT", "OthAmt", "InvAmt" };
            // OthAmt is the round-off to the invoice amount: 898.80 → 899 gives 0.20, and 134.40 →
            // 134 gives −0.40. The totals are 1260, 88.20, −0.20 and 1348. Account names carry no
            // address in this grid.
            Assert.Equal(new[] { new[] { "PUR20-0001", "10/06/2020", "Yamuna Foods", "YF-101", "09/06/2020", "840.00", "0.00", "58.80", "0.20", "899.00" },
                                 new[] { "PUR20-0002", "10/06/2020", "Village Dairy", "VD-7", "09/06/2020", "300.00", "0.00", "15.00", "0.00", "315.00" },
                                 new[] { "PUR20-0003", "11/06/2020", "Yamuna Foods", "YF-102", "10/06/2020", "120.00", "0.00", "14.40", "-0.40", "134.00" },
                                 new[] { "Total", "", "", "", "", "1260.00", "0.00", "88.20", "-0.20", "1348.00" } },
                         Rows(grid).Select(r => columns.Select(c => r[grid.Columns[c].Index]).ToArray()).ToArray());

            // One supplier, chosen by its code.
            Dialogs.Field<TextBox>(form, "txtAccountCode").Text = "GSSUPN";
            Dialogs.Raise(form, "txtAccountCode_Leave");
            Assert.Equal("Village Dairy,Unnao", Dialogs.Field<TextBox>(form, "txtAccountName").Text);
            grid = ShowRegister(form, Day1, Day2);
            Assert.Equal(new[] { "PUR20-0002", "Total" }, Rows(grid).Select(r => r[grid.Columns["billno"].Index]).ToArray());

            // The laser print: the report definition over the typed DataSet, in the viewer.
            Dialogs.Raise(form, "button1_Click");
            Microsoft.Reporting.WinForms.ReportViewer viewer = Dialogs.Field<Microsoft.Reporting.WinForms.ReportViewer>(form, "reportViewer1");
            Assert.True(viewer.Visible);
            // The viewer's first control holds the rendered text.
            string shown = viewer.Controls[0].Text;
            // The heading shows the from-date as the picker displays it.
            Assert.Contains("Fromdate: " + Dialogs.Field<DateTimePicker>(form, "dtpFromDate").Text, shown);
            Assert.Contains("PUR20-0002", shown);
            // The supplier chosen on screen also narrows the printed report.
            Assert.DoesNotContain("PUR20-0001", shown);
            Assert.Empty(Dialogs.Messages);
            form.Dispose();
        }

        [Fact]
        public void ThePurchaseRegisterPrintsATaggedBillWithItsGstBreakUp()
        {
            StartWithPurchases();
            PurchaseRegister form = Dialogs.OpenFromMenu<PurchaseRegister>("&Purchase Register");
            DataGridView grid = ShowRegister(form, Day1, Day2);
            // Return tags the first bill; the sale carrying its number stays out of its break-up.
            grid.CurrentCell = grid[1, 0];
            Dialogs.Call(form, "dataGridView1_KeyDown", grid, new KeyEventArgs(Keys.Return));
            // Two Yes answers, one for the SRV question and one for the purchase question, in that
            // order.
            Dialogs.Answers.Enqueue(DialogResult.Yes);
            Dialogs.Answers.Enqueue(DialogResult.Yes);
            string printed = Printed(form, "btnPrint_Click");
            Assert.Equal(new[] { "Print SRV ? ", "Print Purchase ?" }, Dialogs.Messages);

            string[] lines = printed.Split(new[] { Environment.NewLine }, StringSplitOptions.None);
            Assert.Contains(lines, l => l.StartsWith("SRV No   : PUR20-0001"));
            Assert.Contains(lines, l => l.StartsWith("  1 |GSI5      |Rice"));
            Assert.Contains(lines, l => l.StartsWith("  2 |GSI12     |Ghee"));
            // The 5% line is 600 + 30 = 630 with 15 and 15 beside it. The 12% line is 240 + 28.80
            // = 268.80 with 14.40 twice. The 504 ghee sale under the same number is not added to
            // 12%.
            Assert.Equal(new[] { "           5.00     630.00       0.00      15.00      15.00       0.00",
                                 "          12.00     268.80       0.00      14.40      14.40       0.00" },
                         lines.SkipWhile(l => !l.StartsWith("BreakUp")).Skip(1).TakeWhile(l => !l.StartsWith("=")).ToArray());
            // The receipt fills its 36-line page, no more, before the form feed.
            Assert.Equal(36, Array.FindIndex(lines, l => l.StartsWith("\f")));
            // Only the tagged bill is printed.
            Assert.DoesNotContain("PUR20-0002", printed);
            form.Dispose();
        }
    }
}
