using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using QuaraVex.Efiling;
using QuaraVexBal;
using Xunit;

namespace QuaraVex.Tests
{
    /// <summary>
    /// GSTR-1 and GSTR-2 as "&amp;E-Filling" opens them: a month's tables from Efile_GSTR1 and Efile_GSTR2 and
    /// their export through the Excel stand-in. The shop is in state 09; the month is June 2020, with a bill of
    /// July that stays out. Items, HSN codes and parties have codes starting GS.
    /// </summary>
    [Collection("database")]
    public class GstrTests
    {
        public GstrTests(SqlServerFixture server)
        {
            server.StartFresh();
            Assert.True(Program.Start("ADMIN"));
            Dialogs.Reset();
            Sql("INSERT INTO ItemGroups (ItemGroup, ItemGroupName) VALUES ('GSG', 'GST goods')");
            Sql("INSERT INTO CommodityMaster (hsncode, hsndesc) VALUES ('GSH0', 'Vegetables')");
            Sql("INSERT INTO CommodityMaster (hsncode, hsndesc) VALUES ('GSH1', 'Soap')");
            Sql("INSERT INTO CommodityMaster (hsncode, hsndesc) VALUES ('GSH2', 'Rice')");
            Sql("INSERT INTO ItemMaster (ItemCode, ItemName, ItemGroup, hsncode, Uom, gst) VALUES ('GSI0', 'Onion', 'GSG', 'GSH0', 'KGS', 0)");
            Sql("INSERT INTO ItemMaster (ItemCode, ItemName, ItemGroup, hsncode, Uom, gst) VALUES ('GSI1', 'Bath soap', 'GSG', 'GSH1', 'NOS', 18)");
            Sql("INSERT INTO ItemMaster (ItemCode, ItemName, ItemGroup, hsncode, Uom, gst) VALUES ('GSI2', 'Basmati rice', 'GSG', 'GSH2', 'KGS', 5)");
            Sql("INSERT INTO Stockmaster (fy, Itemcode, Mrp, PurchRate, gst) VALUES ('20', 'GSI0', 40, 20, 0)");
            Sql("INSERT INTO Stockmaster (fy, Itemcode, Mrp, PurchRate, gst) VALUES ('20', 'GSI1', 130, 80, 18)");
            // 200 × 40.04 = 8008, the taxable value June's rice purchase shows.
            Sql("INSERT INTO Stockmaster (fy, Itemcode, Mrp, PurchRate, gst) VALUES ('20', 'GSI2', 60, 40.04, 5)");
        }

        private static void Sql(string sql)
        {
            // The statement is the assertion's message, so a failing insert names itself.
            Assert.True(connect.ddlOperation(sql) > 0, sql);
        }

        private static void Account(string code, string name, string state, string gstin, string group)
        {
            // A null GSTIN is written as SQL NULL.
            Sql("INSERT INTO AccountMaster (AccountCode, AccountName, StateCode, gstin, ActGroupCode) VALUES ('" + code + "', '" + name + "', '" + state + "', " +
                (gstin == null ? "NULL" : "'" + gstin + "'") + ", '" + group + "')");
        }

        /// <summary>A History line as the Sales, SalesReturn and Purchase procedures write it: Amount is the line's value with its tax.</summary>
        private static void Line(string ttype, string bill, string billno2, string date, string account, string item, decimal mrp, decimal purchRate, decimal rate,
                                 decimal qty, decimal gst, decimal cgstamt, decimal igstamt, decimal amount, int ordinal)
        {
            decimal half = gst / 2;
            // SaleRate is Amount over Qty to two places, e.g. 1180 / 10 = 118. With no IGST, the
            // CGST and SGST rates are half the GST rate each and both amounts take cgstamt.
            // Otherwise the IGST rate is the whole GST rate.
            Sql("INSERT INTO History (FY, Billno, Billno2, Transdate, Ttype, AccountCode, ItemCode, Mrp, PurchRate, SaleRate, BasicRate, Qty, DiscPerc, DiscAmt, gst, cgst, cgstamt, sgst, sgstamt, igst, igstamt, Amount, Ordinalno, UserID) " +
                "VALUES ('20', '" + bill + "', " + (billno2 == null ? "NULL" : "'" + billno2 + "'") + ", '" + date + "', '" + ttype + "', '" + account + "', '" + item + "', " + mrp + ", " + purchRate + ", " +
                Math.Round(amount / qty, 2) + ", " + rate + ", " + qty + ", 0, 0, " + gst + ", " + (igstamt == 0 ? half : 0) + ", " + cgstamt + ", " + (igstamt == 0 ? half : 0) + ", " + cgstamt + ", " +
                (igstamt == 0 ? 0 : gst) + ", " + igstamt + ", " + amount + ", " + ordinal + ", 'ADMIN')");
        }

        private static void Bill(string bill, string date, string account, string name, string gstin, decimal billAmt)
        {
            // RndAmt equals BillAmt, so these bills carry no round-off.
            Sql("INSERT INTO SalesMaster (FY, Billno, Transdate, PymtType, Accountcode, Accountname, gstin, BillAmt, RndAmt, Userid) VALUES ('20', '" + bill + "', '" + date + "', 'C', '" +
                account + "', '" + name + "', " + (gstin == null ? "NULL" : "'" + gstin + "'") + ", " + billAmt + ", " + billAmt + ", 'ADMIN')");
        }

        /// <summary>
        /// June's sales: bill 1 to a registered customer of the shop's state (soap and rice, 1000 taxable at each
        /// rate), bill 2 a cash bill (rice 200, onions 90 at no tax), bill 3 a large bill to an unregistered
        /// customer of Maharashtra (soap, 300000 taxable), bill 4 a small one to the same customer (soap, 1000);
        /// return 1 takes back one soap of bill 1. Bill 5, in July, stays out.
        /// </summary>
        private static void MonthOfSales()
        {
            Account("GSREG", "Registered Traders", "09", "09AAACR1234K1Z5", "100206");
            Account("GSINT", "Mumbai Buyer", "27", null, "100206");
            // Soap 10 × 100 = 1000 with 90 + 90, and rice 20 × 50 = 1000 with 25 + 25: 1180 + 1050
            // = 2230.
            Bill("1", "20200605", "GSREG", "Registered Traders", "09AAACR1234K1Z5", 2230);
            Line("S", "1", null, "20200605", "GSREG", "GSI1", 130, 80, 100, 10, 18, 90, 0, 1180, 1);
            Line("S", "1", null, "20200605", "GSREG", "GSI2", 60, 40.04m, 50, 20, 5, 25, 0, 1050, 2);
            // Rice 200 with 5 + 5, and onions 90 untaxed: 210 + 90 = 300.
            Bill("2", "20200610", "CASH", "CASH", null, 300);
            Line("S", "2", null, "20200610", "CASH", "GSI2", 60, 40.04m, 50, 4, 5, 5, 0, 210, 1);
            Line("S", "2", null, "20200610", "CASH", "GSI0", 40, 20, 30, 3, 0, 0, 0, 90, 2);
            // 2500 × 120 = 300000, with 54000 IGST.
            Bill("3", "20200615", "GSINT", "Mumbai Buyer", null, 354000);
            Line("S", "3", null, "20200615", "GSINT", "GSI1", 130, 80, 120, 2500, 18, 0, 54000, 354000, 1);
            // 1000 with 180 IGST, giving 1180.
            Bill("4", "20200620", "GSINT", "Mumbai Buyer", null, 1180);
            Line("S", "4", null, "20200620", "GSINT", "GSI1", 130, 80, 100, 10, 18, 0, 180, 1180, 1);
            Bill("5", "20200702", "GSREG", "Registered Traders", "09AAACR1234K1Z5", 1180);
            Line("S", "5", null, "20200702", "GSREG", "GSI1", 130, 80, 100, 10, 18, 90, 0, 1180, 1);
            Sql("INSERT INTO SalesReturn (FY, Billno, Transdate, PymtType, Accountcode, Accountname, BillAmt, RndAmt, Userid) VALUES ('20', '1', '20200625', 'C', 'GSREG', 'Registered Traders', 118, 118, 'ADMIN')");
            // Billno2 ties the return to bill 1. It takes back one soap: 100 with 9 + 9.
            Line("R", "1", "1", "20200625", "GSREG", "GSI1", 130, 80, 100, 1, 18, 9, 0, 118, 1);
        }

        private static object[][] Rows(DataGridView grid)
        {
            // Decimals are written to two places and dates day first. Other values, DBNull and
            // integers included, are compared as they stand.
            return ((DataTable)grid.DataSource).Rows.Cast<DataRow>().Select(r => r.ItemArray.Select(v => v is DateTime ? ((DateTime)v).ToString("dd-MM-yyyy") : v is decimal ? ((decimal)v).ToString("0.00") : v).ToArray()).ToArray();
        }

        private static T ShowMonth<T>(int month) where T : Form, new()
        {
            T form = new T();
            form.Show();
            // Index 0 is January.
            Dialogs.Field<ComboBox>(form, "ddlMonth").SelectedIndex = month - 1;
            // SelectionChangeCommitted fires only on a user's choice, not on setting
            // SelectedIndex, so it is raised by hand.
            Dialogs.Raise(form, "ddlMonth_SelectionChangeCommitted");
            Dialogs.Raise(form, "btnShow_Click");
            return form;
        }

        /// <summary>The workbook the Excel stand-in saved, sheet by sheet: each sheet's name, then its rows.</summary>
        private static string[] ReadBack(string file)
        {
            string[] lines = File.ReadAllLines(file);
            File.Delete(file);
            return lines;
        }

        private static string[] Sheet(string[] book, string name)
        {
            // A sheet ends at its first empty line.
            return book.SkipWhile(l => l != "[" + name + "]").Skip(1).TakeWhile(l => l.Length > 0).ToArray();
        }

        [Fact]
        public void Gstr1PutsEachBillOfTheMonthInItsSectionAndExportsTheSevenTables()
        {
            MonthOfSales();
            Report_GSTR1 form = ShowMonth<Report_GSTR1>(6);
            Assert.Empty(Dialogs.Messages);
            Assert.True(Dialogs.Field<Button>(form, "btnExcel").Enabled);

            // B2B: the registered customer's bill, by rate; July's bill stays out.
            Assert.Equal(new[] { new object[] { "09AAACR1234K1Z5", "Registered Traders", "1", "05-06-2020", "2230.00", "09-Uttar Pradesh", "N", DBNull.Value, "Regular", DBNull.Value, "5.00", "1000.00", "0.00" },
                                 new object[] { "09AAACR1234K1Z5", "Registered Traders", "1", "05-06-2020", "2230.00", "09-Uttar Pradesh", "N", DBNull.Value, "Regular", DBNull.Value, "18.00", "1000.00", "0.00" } },
                         Rows(Dialogs.Field<DataGridView>(form, "dataGridViewB2B")));
            // B2CL: only the unregistered interstate bill above the limit.
            Assert.Equal(new[] { new object[] { "3", "15-06-2020", "354000.00", "27-Maharashtra", DBNull.Value, "18.00", "300000.00", "0.00", DBNull.Value, "N" } },
                         Rows(Dialogs.Field<DataGridView>(form, "dataGridViewB2CL")));
            // B2CS: the cash bill and the small interstate bill, by place of supply and rate.
            Assert.Equal(new[] { new object[] { "OE", "09-Uttar Pradesh", DBNull.Value, "0.00", "90.00", "0.00", DBNull.Value },
                                 new object[] { "OE", "09-Uttar Pradesh", DBNull.Value, "5.00", "200.00", "0.00", DBNull.Value },
                                 new object[] { "OE", "27-Maharashtra", DBNull.Value, "18.00", "1000.00", "0.00", DBNull.Value } },
                         Rows(Dialogs.Field<DataGridView>(form, "dataGridViewB2CS")));
            // CDNR: the return of the registered customer's bill.
            Assert.Equal(new[] { new object[] { "09AAACR1234K1Z5", "Registered Traders", "1", "05-06-2020", "1", "25-06-2020", "C", "01-Sales Return", "09-Uttar Pradesh", "118.00", DBNull.Value, "18.00", "100.00", "0.00", "N" } },
                         Rows(Dialogs.Field<DataGridView>(form, "dataGridViewCDNR")));
            // HSN: the month's sales by HSN code; their taxable values add up to those of B2B, B2CL and B2CS.
            object[][] hsn = Rows(Dialogs.Field<DataGridView>(form, "dataGridViewHSN"));
            // Soap quantity is 10 + 2500 + 10 = 2520, value 1180 + 354000 + 1180 = 356360, taxable
            // 302000, and IGST 54000 + 180; the returned soap is not taken off. Rice is 20 + 4,
            // value 1050 + 210, taxable 1200, and CGST 25 + 5.
            Assert.Equal(new[] { new object[] { "GSH0", "Vegetables", "KGS", "3.00", "90.00", "90.00", "0.00", "0.00", "0.00", "0.00" },
                                 new object[] { "GSH1", "Soap", "NOS", "2520.00", "356360.00", "302000.00", "54180.00", "90.00", "90.00", "0.00" },
                                 new object[] { "GSH2", "Rice", "KGS", "24.00", "1260.00", "1200.00", "0.00", "30.00", "30.00", "0.00" } }, hsn);
            // B2B 2000, B2CL 300000 and B2CS 90 + 200 + 1000 = 1290 make 303290, the same as 90 +
            // 302000 + 1200.
            Assert.Equal(2000m + 300000m + 1290m, hsn.Sum(r => decimal.Parse((string)r[5])));
            // Only the cash bill's onions, 90, are untaxed.
            Assert.Equal(new[] { new object[] { "Intra-State supplies to unregistered persons", "90.00", "0.00", "0.00" } },
                         Rows(Dialogs.Field<DataGridView>(form, "dataGridViewEXEMP")));
            // Invoices run from 1 to 4 because July's bill 5 is out. The counts are integers and
            // the bounds are strings.
            Assert.Equal(new[] { new object[] { "Invoices for outward supply", "1", "4", 4, 0 }, new object[] { "Credit Note", "1", "1", 1, 0 } },
                         Rows(Dialogs.Field<DataGridView>(form, "dataGridViewDOCS")));

            Dialogs.Raise(form, "button1_Click");
            // The name is built from the month's name and the year.
            string file = @"c:\asplreports\GST_Reports\GSTR1_June2020.xls";
            Assert.Equal(new[] { "Excel file created as " + file }, Dialogs.Messages);
            string[] book = ReadBack(file);
            Assert.Equal(new[] { "[b2b]", "[b2cl]", "[b2cs]", "[cdnr]", "[hsn]", "[exemp]", "[docs]" }, book.Where(l => l.StartsWith("[")).ToArray());
            // Dates are written with their time of day.
            Assert.Equal(new[] { "GSTIN\tReceiverName\tInvNumber\tInvDate\tInvValue\tPlaceOfSupply\tRevCharge\tApplicablePercOfTaxRate\tInvoiceType\tE-ComGSTIN\tGSTRate%\tTaxableValue\tCessAmount",
                                 "09AAACR1234K1Z5\tRegistered Traders\t1\t05-06-2020 00:00:00\t2230.00\t09-Uttar Pradesh\tN\t\tRegular\t\t5.00\t1000.00\t0.00",
                                 "09AAACR1234K1Z5\tRegistered Traders\t1\t05-06-2020 00:00:00\t2230.00\t09-Uttar Pradesh\tN\t\tRegular\t\t18.00\t1000.00\t0.00" }, Sheet(book, "b2b"));
            Assert.Equal(new[] { "InvNumber\tInvDate\tInvAmt\tPlaceOfSupply\tApplicable%TaxRate\tRate\tTaxableValue\tCessAmt\tECommerceGSTIN\tSalefromBondedWH",
                                 "3\t15-06-2020 00:00:00\t354000.00\t27-Maharashtra\t\t18.00\t300000.00\t0.00\t\tN" }, Sheet(book, "b2cl"));
            // b2cs holds a header and three rows; cdnr and exemp each hold a header and one row.
            Assert.Equal(4, Sheet(book, "b2cs").Length);
            Assert.Equal(2, Sheet(book, "cdnr").Length);
            // Quantities go out with three places.
            Assert.Equal(new[] { "HSN\tDescription\tUQC\tTotalQty\tTotalValue\tTaxableValue\tIntegratedTax\tCentralTax\tState/UTTax\tCessAmount",
                                 "GSH0\tVegetables\tKGS\t3.000\t90.00\t90.00\t0.00\t0.00\t0.00\t0.00",
                                 "GSH1\tSoap\tNOS\t2520.000\t356360.00\t302000.00\t54180.00\t90.00\t90.00\t0.00",
                                 "GSH2\tRice\tKGS\t24.000\t1260.00\t1200.00\t0.00\t30.00\t30.00\t0.00" }, Sheet(book, "hsn"));
            Assert.Equal(2, Sheet(book, "exemp").Length);
            Assert.Equal(new[] { "NatureofDocument\tSrNoFrom\tSrNoTo\tTotalNumber\tCancelled", "Invoices for outward supply\t1\t4\t4\t0", "Credit Note\t1\t1\t1\t0" }, Sheet(book, "docs"));
            Assert.True(Dialogs.Field<Button>(form, "btnShow").Enabled);
            form.Dispose();
        }

        /// <summary>
        /// June's purchases: PUR20-0001 from a supplier of the shop's state (soap 8000 and rice 8008 taxable,
        /// 17848.40 rounded to 17848), PUR20-0002 from one of Maharashtra (soap 800 + IGST); July's PUR20-0003 stays out.
        /// </summary>
        private static void MonthOfPurchases()
        {
            Account("GSSUP", "Local Wholesale", "09", "09AABCS1234L1Z2", "500102");
            Account("GSOUT", "Mumbai Mills", "27", "27AABCO1234M1Z9", "500102");
            Sql("INSERT INTO PurchaseMaster (FY, Billno, Transdate, Accountcode, Invoiceno, Invoicedate, Purchamt, Discamt, cgstamt, sgstamt, igstamt, Othamt, Invamt) " +
                "VALUES ('20', 'PUR20-0001', '20200603', 'GSSUP', 'INV-11', '20200601', 16008, 0, 920.20, 920.20, 0, -0.40, 17848)");
            // Soap 100 × 100 = 8000 with 720 + 720, giving 9440.
            Line("P", "PUR20-0001", null, "20200603", "GSSUP", "GSI1", 130, 80, 100, 100, 18, 720, 0, 9440, 1);
            // Rice's taxable 8008 is Amount less its taxes, 8408.40 − 2 × 200.20, and not
            // BasicRate × Qty = 10000. Invamt 17848 against 17848.40 gives Othamt −0.40.
            Line("P", "PUR20-0001", null, "20200603", "GSSUP", "GSI2", 60, 40.04m, 50, 200, 5, 200.20m, 0, 8408.40m, 2);
            Sql("INSERT INTO PurchaseMaster (FY, Billno, Transdate, Accountcode, Invoiceno, Invoicedate, Purchamt, Discamt, cgstamt, sgstamt, igstamt, Othamt, Invamt) " +
                "VALUES ('20', 'PUR20-0002', '20200620', 'GSOUT', 'M-7', '20200618', 800, 0, 0, 0, 144, 0, 944)");
            // 800 with 144 IGST, giving 944.
            Line("P", "PUR20-0002", null, "20200620", "GSOUT", "GSI1", 130, 80, 100, 10, 18, 0, 144, 944, 1);
            Sql("INSERT INTO PurchaseMaster (FY, Billno, Transdate, Accountcode, Invoiceno, Invoicedate, Purchamt, Invamt) VALUES ('20', 'PUR20-0003', '20200701', 'GSSUP', 'INV-12', '20200701', 400, 472)");
            Line("P", "PUR20-0003", null, "20200701", "GSSUP", "GSI1", 130, 80, 100, 5, 18, 36, 0, 472, 1);
        }

        [Fact]
        public void Gstr2TotalsTheMonthsPurchasesExportsThemAndAMonthChangeClearsBothGrids()
        {
            MonthOfPurchases();
            Report_GSTR2 form = ShowMonth<Report_GSTR2>(6);
            Assert.Empty(Dialogs.Messages);
            DataGridView hsn = Dialogs.Field<DataGridView>(form, "dataGridViewHSN");
            DataGridView details = Dialogs.Field<DataGridView>(form, "dataGridViewHSNDetails");

            // Soap is 100 + 10 = 110, value 9440 + 944 = 10384, taxable 8800. The totals are 310,
            // 18792.40 and 16808.
            Assert.Equal(new[] { new object[] { "GSH1", "Soap", "NOS", "110.00", "10384.00", "8800.00", "144.00", "720.00", "720.00", "0.00" },
                                 new object[] { "GSH2", "Rice", "KGS", "200.00", "8408.40", "8008.00", "0.00", "200.20", "200.20", "0.00" },
                                 new object[] { "Total", DBNull.Value, DBNull.Value, "310.00", "18792.40", "16808.00", "144.00", "920.20", "920.20", "0.00" } }, Rows(hsn));
            // By bill, HSN code and rate; the bill's round-off is on its first row, so the total value and the round-off
            // make up the month's purchases (17848 + 944).
            object[][] rows = Rows(details);
            Assert.Equal(new[] { new object[] { "Local Wholesale", "09AABCS1234L1Z2", "PUR20-0001", "03-06-2020", "INV-11", "01-06-2020", "GSH1", "18.00", "0.00", "100.00", "8000.00", "0.00", "720.00", "720.00", "0.00", "0.00", "0.00", "9440.00", "-0.40" },
                                 new object[] { "Local Wholesale", "09AABCS1234L1Z2", "PUR20-0001", "03-06-2020", "INV-11", "01-06-2020", "GSH2", "5.00", "0.00", "200.00", "8008.00", "0.00", "200.20", "200.20", "0.00", "0.00", "0.00", "8408.40", "0.00" },
                                 new object[] { "Mumbai Mills", "27AABCO1234M1Z9", "PUR20-0002", "20-06-2020", "M-7", "18-06-2020", "GSH1", "18.00", "0.00", "10.00", "800.00", "0.00", "0.00", "0.00", "144.00", "0.00", "0.00", "944.00", "0.00" },
                                 new object[] { DBNull.Value, DBNull.Value, "Total", DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value, DBNull.Value, "310.00", "16808.00", "0.00", "920.20", "920.20", "144.00", "0.00", "0.00", "18792.40", "-0.40" } }, rows);
            // 18792.40 − 0.40 = 18792, which equals 17848 + 944.
            Assert.Equal(17848m + 944m, decimal.Parse((string)rows[3][17]) + decimal.Parse((string)rows[3][18]));

            Dialogs.Raise(form, "button1_Click");
            string file = @"c:\asplreports\GST_Reports\GSTR2_June2020.xls";
            Assert.Equal(new[] { "Excel file created as " + file }, Dialogs.Messages);
            string[] book = ReadBack(file);
            Assert.Equal(new[] { "[hsn]", "[hsndetails]" }, book.Where(l => l.StartsWith("[")).ToArray());
            Assert.Equal(new[] { "HSN\tDescription\tUQC\tTotalQty\tTotalValue\tTaxableValue\tIntegratedTax\tCentralTax\tState/UTTax\tCessAmount",
                                 "GSH1\tSoap\tNOS\t110.000\t10384.00\t8800.00\t144.00\t720.00\t720.00\t0.00",
                                 "GSH2\tRice\tKGS\t200.000\t8408.40\t8008.00\t0.00\t200.20\t200.20\t0.00",
                                 "Total\t\t\t310.000\t18792.40\t16808.00\t144.00\t920.20\t920.20\t0.00" }, Sheet(book, "hsn"));
            string[] sheet = Sheet(book, "hsndetails");
            Assert.Equal("PurchasedFrom\tGSTIN\tPurchaseNo\tReceiptDate\tInvoiceNo\tInvoiceDate\tHSN/SAC\tGST%\tCases\tQty\tTaxableValue\tDiscAmt\tCGSTAmt\tSGSTAmt\tIGSTAmt\tCessAmt\tCessAmt2\tTotalValue\tRndDiff", sheet[0]);
            // A header, three rows and the total.
            Assert.Equal(5, sheet.Length);
            Assert.Equal("\t\tTotal\t\t\t\t\t\t\t310.000\t16808.00\t0.00\t920.20\t920.20\t144.00\t0.00\t0.00\t18792.40\t-0.40", sheet[4]);

            // July: both grids go back to empty, so June's details can't be exported under July's name.
            Dialogs.Field<ComboBox>(form, "ddlMonth").SelectedIndex = 6;
            Dialogs.Raise(form, "ddlMonth_SelectionChangeCommitted");
            Assert.Empty(Rows(hsn));
            Assert.Empty(Rows(details));
            // RowCount is 0, so not even a new-row line is left.
            Assert.Equal(0, details.RowCount);
            Assert.False(Dialogs.Field<Button>(form, "btnExcel").Enabled);
            form.Dispose();
        }
    }
}
