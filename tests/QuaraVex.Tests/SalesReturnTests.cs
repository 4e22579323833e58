using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using QuaraVexBal;
using Xunit;

namespace QuaraVex.Tests
{
    /// <summary>
    /// The Sales Return screen as "&amp;Transactions / &amp;Sales Return" opens it: a return against a sale,
    /// its stock and ledger, the lookup of earlier returns, update, delete, the lock and the print. The items and
    /// customers these tests make have codes starting T10; each sale is of 3 pieces at 100 + 18% GST.
    /// </summary>
    [Collection("database")]
    public class SalesReturnTests
    {
        /// <summary>
        /// There is no fresh database here. Sale clears the rows of its own code, and each test
        /// uses a different T10 code.
        /// </summary>
        public SalesReturnTests()
        {
            Assert.True(Program.Start("ADMIN"));
            Dialogs.Reset();
        }

        private static void Sql(string sql)
        {
            Assert.True(connect.ddlOperation(sql) > 0, sql);
        }

        private static object Value(string sql)
        {
            return connect.selectQryDt(sql).Rows[0][0];
        }

        /// <summary>
        /// A customer with the credit limit given (one above 0 buys on credit) and a credit sale to it of 3
        /// pieces of a new item, written as Sales_Insert, Sales_InsertHistory and Sales_UpdateStock_Forward
        /// leave them; the batch keeps 7 of the 10 bought. Returns the bill number.
        /// </summary>
        private static string Sale(string code, decimal maxCrdAmt)
        {
            // The sale's bill number is the customer code with S appended.
            string bill = code + "S";
            // Deletes run dependents first and masters last, and are not asserted because the rows
            // exist only after an earlier run.
            connect.ddlOperation("DELETE FROM AccountLedger WHERE AccountCode = '" + code + "'");
            connect.ddlOperation("DELETE FROM History WHERE ItemCode = '" + code + "'");
            connect.ddlOperation("DELETE FROM SalesReturn WHERE Accountcode = '" + code + "'");
            connect.ddlOperation("DELETE FROM SalesMaster WHERE Accountcode = '" + code + "'");
            connect.ddlOperation("DELETE FROM Stockmaster WHERE Itemcode = '" + code + "'");
            connect.ddlOperation("DELETE FROM ItemMaster WHERE ItemCode = '" + code + "'");
            connect.ddlOperation("DELETE FROM AccountMaster WHERE AccountCode = '" + code + "'");
            // Not asserted: after the first test the group is already there.
            connect.ddlOperation("INSERT INTO ItemGroups (ItemGroup, ItemGroupName) VALUES ('T10', 'T10 GROUP')");
            Sql("INSERT INTO ItemMaster (ItemCode, ItemName, ItemGroup, gst) VALUES ('" + code + "', '" + code + " SOAP', 'T10', 18)");
            Sql("INSERT INTO AccountMaster (AccountCode, AccountName, StateCode, ActGroupCode, MaxCrdAmt) VALUES ('" + code + "', '" + code + " TRADERS', '09', '100206', " + maxCrdAmt + ")");
            // Bought 10, sold 3, so 7 remain. Basic rate 100, sale rate 118 = 100 + 18%.
            Sql("INSERT INTO Stockmaster (fy, Itemcode, Mrp, PurchRate, gst, Salerate, Basicrate, PQty, SQty, BQty) VALUES ('20', '" + code + "', 130, 80, 18, 118, 100, 10, 3, 7)");
            // 3 × 100 = 300. CGST and SGST are 9% of 300 = 27 each, and the bill is 300 + 54 =
            // 354.
            Sql("INSERT INTO SalesMaster (FY, Billno, Transdate, PymtType, Accountcode, Accountname, SaleAmt, DiscAmt, cgstamt, sgstamt, igstamt, BillAmt, RndAmt, Itcount, Userid) " +
                "VALUES ('20', '" + bill + "', '20200510', 'C', '" + code + "', '" + code + " TRADERS', 300, 0, 27, 27, 0, 354, 354, 1, 'ADMIN')");
            Sql("INSERT INTO History (FY, Billno, Transdate, Ttype, AccountCode, ItemCode, Mrp, PurchRate, SaleRate, BasicRate, Qty, DiscPerc, DiscAmt, gst, cgst, cgstamt, sgst, sgstamt, igst, igstamt, Amount, Ordinalno, UserID) " +
                "VALUES ('20', '" + bill + "', '20200510', 'S', '" + code + "', '" + code + "', 130, 80, 118, 100, 3, 0, 0, 18, 9, 27, 9, 27, 0, 0, 354, 1, 'ADMIN')");
            return bill;
        }

        private static Form Open()
        {
            Form form = Dialogs.OpenFromMenu<Form>("&Sales Return");
            // Raised by hand, as the focus landing on the bill number field would raise it.
            Dialogs.Raise(form, "txtBillno_Enter");
            return form;
        }

        private static DataGridView Grid(Form form)
        {
            return Dialogs.Field<DataGridView>(form, "dataGridView1");
        }

        /// <summary>Types a cell of the first line and ends its edit, as leaving the cell does.</summary>
        private static void Type(Form form, string column, object value)
        {
            DataGridView grid = Grid(form);
            grid.CurrentCell = grid[column, 0];
            // Setting Value in code does not end an edit, so CellEndEdit is called with the cell's
            // column index.
            grid.CurrentCell.Value = value;
            Dialogs.Call(form, "dataGridView1_CellEndEdit", grid, new DataGridViewCellEventArgs(grid.Columns[column].Index, 0));
        }

        /// <summary>The customer's code, typed and left.</summary>
        private static void Customer(Form form, string code)
        {
            Dialogs.Field<TextBox>(form, "txtAccountCode").Text = code;
            Dialogs.Raise(form, "txtAccountCode_Leave");
        }

        /// <summary>The item on the first line, with the sale picked from StockSalesReturn (the given bill is offered first).</summary>
        private static void Item(Form form, string code, string bill)
        {
            // The handler is queued first, because typing the item code below opens the sale
            // picker.
            Dialogs.OnModal<StockSalesReturn>(f =>
            {
                DataGridView picker = Dialogs.Field<DataGridView>(f, "dataGridView1");
                Assert.Equal(bill, picker.CurrentRow.Cells["BILLNO"].Value);
                Dialogs.Call(f, "dataGridView1_KeyDown", f, new KeyEventArgs(Keys.Return));
            });
            Type(form, "ITEMCODE", code);
        }

        /// <summary>Saves, answering the saved message and the print prompt.</summary>
        private static void Save(Form form, DialogResult print)
        {
            // Answers are used in order: the first for the saved message, the second for the print
            // prompt.
            Dialogs.Answers.Enqueue(DialogResult.None);
            Dialogs.Answers.Enqueue(print);
            Dialogs.Raise(form, "btnSave_Click");
        }

        /// <summary>A new return of 2 of the 3 sold to the customer, saved without printing; its number.</summary>
        private static string Return(Form form, string code, string bill)
        {
            Customer(form, code);
            Item(form, code, bill);
            Type(form, "QTY", 2m);
            Save(form, DialogResult.No);
            Assert.Contains("SalesReturn saved successfully", Dialogs.Messages);
            // Reads back the return's number, the first SalesReturn row of this customer.
            return Value("SELECT Billno FROM SalesReturn WHERE Accountcode = '" + code + "'").ToString();
        }

        private static decimal Stock(string code, string column)
        {
            return Convert.ToDecimal(Value("SELECT " + column + " FROM Stockmaster WHERE Itemcode = '" + code + "'"));
        }

        private static string[] Ledger(string rtn)
        {
            return connect.selectQryDt("SELECT AccountCode, TType, Amount FROM AccountLedger WHERE FY = '20' AND VOUCHERNO = '" + rtn + "' AND PassedFrom = 'SALERTN' ORDER BY AccountCode")
                .Rows.Cast<DataRow>().Select(r => r[0] + " " + r[1] + " " + Convert.ToDecimal(r[2]).ToString("0.00")).ToArray();
        }

        [Fact]
        public void AReturnOfPartOfASalePutsThatStockBackAndCreditsTheCustomer()
        {
            string bill = Sale("T10A", 5000);
            Form form = Open();
            // Shop 1 is selected when the screen opens.
            Assert.Equal("1", Dialogs.Field<ComboBox>(form, "ddlShopno").SelectedValue);
            Customer(form, "T10A");
            // A credit limit above 0 makes the return Credit.
            Assert.Equal("Credit", Dialogs.Field<ComboBox>(form, "ddlPymtType").SelectedItem);
            Item(form, "T10A", bill);
            DataGridViewRow line = Grid(form).Rows[0];
            Assert.Equal(bill, line.Cells["Billno2"].Value);
            Assert.Equal(3m, Convert.ToDecimal(line.Cells["BilledQty"].Value));
            Assert.Equal(100m, Convert.ToDecimal(line.Cells["BASICRATE"].Value));
            Type(form, "QTY", 2m);
            // 2 × 100 = 200, plus 18% = 236.
            Assert.Equal("236.00", Dialogs.Field<TextBox>(form, "txtBillAmt").Text);
            Save(form, DialogResult.No);
            Assert.Equal(new[] { "SalesReturn saved successfully", "Print Sales Return ? " }, Dialogs.Messages.ToArray());

            string rtn = Value("SELECT Billno FROM SalesReturn WHERE Accountcode = 'T10A'").ToString();
            // 7 + 2 returned = 9. SRQty counts the 2 returned.
            Assert.Equal(9m, Stock("T10A", "BQty"));
            Assert.Equal(2m, Stock("T10A", "SRQty"));
            // This reverses the sale: SALE is debited 200, CGST and SGST 18 each, and the customer
            // is credited 236.
            Assert.Equal(new[] { "CGST D 18.00", "SALE D 200.00", "SGST D 18.00", "T10A C 236.00" }, Ledger(rtn));
            // The return's History row (Ttype R) keeps the sale's bill number in Billno2.
            Assert.Equal(bill, Value("SELECT Billno2 FROM History WHERE Ttype = 'R' AND Billno = '" + rtn + "' AND ItemCode = 'T10A'"));
            Assert.Equal(1, Convert.ToInt32(Value("SELECT Itcount FROM SalesReturn WHERE Billno = '" + rtn + "'")));
            form.Dispose();
        }

        [Fact]
        public void MoreThanWasSoldIsRefusedAndAnEarlierReturnCounts()
        {
            string bill = Sale("T10B", 5000);
            Form form = Open();
            Return(form, "T10B", bill);

            form.Dispose();
            form = Open();
            Customer(form, "T10B");
            Item(form, "T10B", bill);
            // After the earlier return of 2, only 1 of the 3 sold can still be returned.
            Assert.Equal(1m, Convert.ToDecimal(Grid(form).Rows[0].Cells["BilledQty"].Value));
            Type(form, "QTY", 2m);
            Assert.Equal("Party cannot return more than purchased Qty 1.000", Dialogs.Messages.Last());
            // The refused quantity clears the line's rate and leaves the total at 0.00.
            Assert.Equal(DBNull.Value, Grid(form).Rows[0].Cells["BASICRATE"].Value);
            Assert.Equal("0.00", Dialogs.Field<TextBox>(form, "txtBillAmt").Text);
            form.Dispose();
        }

        [Fact]
        public void AReturnFoundThroughF1ShowsTheSameAndUpdatesItsStockAndLedger()
        {
            string bill = Sale("T10C", 5000);
            Form form = Open();
            string rtn = Return(form, "T10C", bill);
            form.Dispose();

            form = Open();
            Dialogs.OnModal<Help_SalesReturn>(f =>
            {
                DataGridView list = Dialogs.Field<DataGridView>(f, "dataGridView1");
                // Other returns may already be listed on this shared database, so the row of this
                // return is chosen by number.
                list.CurrentCell = list.Rows.Cast<DataGridViewRow>().First(r => r.Cells["BILLNO"].Value.ToString() == rtn).Cells["BILLNO"];
                Dialogs.Call(f, "dataGridView1_KeyDown", f, new KeyEventArgs(Keys.Return));
            });
            Dialogs.Call(form, "txtBillno_KeyDown", form, new KeyEventArgs(Keys.F1));
            Assert.Equal(rtn, Dialogs.Field<TextBox>(form, "txtBillno").Text);
            Dialogs.Raise(form, "txtBillno_Leave");
            Assert.Equal("&Update", Dialogs.Field<Button>(form, "btnSave").Text);
            Assert.Equal("T10C", Dialogs.Field<TextBox>(form, "txtAccountCode").Text);
            Assert.Equal("Credit", Dialogs.Field<ComboBox>(form, "ddlPymtType").SelectedItem);
            // One line, as saved.
            Assert.Equal(1, Dialogs.Field<int>(form, "x_ItCount"));
            DataGridViewRow line = Grid(form).Rows[0];
            Assert.Equal("T10C", line.Cells["ITEMCODE"].Value);
            Assert.Equal(bill, line.Cells["Billno2"].Value);
            Assert.Equal(2m, Convert.ToDecimal(line.Cells["QTY"].Value));
            Assert.Equal("236.00", Dialogs.Field<TextBox>(form, "txtBillAmt").Text);

            // The loaded line's quantity typed as the user does: under Mono the grid's Enter runs again as the
            // cell's edit begins, and the edit stays on the line the user chose.
            DataGridView grid = Grid(form);
            grid.Focus();
            grid.CurrentCell = grid["QTY", 0];
            grid.BeginEdit(true);
            // The edit stays on row 0 even though the grid's Enter runs again.
            Assert.Equal(0, grid.CurrentCell.RowIndex);
            grid.EditingControl.Text = "1";
            grid.EndEdit();
            Dialogs.Answers.Enqueue(DialogResult.None);
            Dialogs.Answers.Enqueue(DialogResult.No);
            Dialogs.Raise(form, "btnSave_Click");
            Assert.Contains("SalesReturn updated successfully", Dialogs.Messages);
            // 7 + 1 = 8. The update replaces the earlier 2; it does not add to them.
            Assert.Equal(8m, Stock("T10C", "BQty"));
            Assert.Equal(1m, Stock("T10C", "SRQty"));
            // 1 × 100 = 100, CGST and SGST 9 each, and the customer is credited 118.
            Assert.Equal(new[] { "CGST D 9.00", "SALE D 100.00", "SGST D 9.00", "T10C C 118.00" }, Ledger(rtn));
            form.Dispose();
        }

        [Fact]
        public void ADeletedReturnIsReversed()
        {
            string bill = Sale("T10D", 5000);
            Form form = Open();
            string rtn = Return(form, "T10D", bill);
            // Loading the return enables the delete.
            Dialogs.Field<TextBox>(form, "txtBillno").Text = rtn;
            Dialogs.Raise(form, "txtBillno_Leave");

            Dialogs.Answers.Enqueue(DialogResult.Yes);
            Dialogs.Raise(form, "btnDelete_Click");
            Assert.Equal("SalesReturn deleted successfully", Dialogs.Messages.Last());
            // Stock is back to 7 and SRQty to 0.
            Assert.Equal(7m, Stock("T10D", "BQty"));
            Assert.Equal(0m, Stock("T10D", "SRQty"));
            Assert.Empty(Ledger(rtn));
            Assert.Equal(0, Convert.ToInt32(Value("SELECT COUNT(*) FROM History WHERE Ttype = 'R' AND Billno = '" + rtn + "'")));
            // The SalesReturn row stays, with BillAmt set to 0.
            Assert.Equal(0m, Convert.ToDecimal(Value("SELECT BillAmt FROM SalesReturn WHERE Billno = '" + rtn + "'")));
            form.Dispose();
        }

        [Fact]
        public void AReturnDatedBeforeTheLastOneIsLockedForAnotherUser()
        {
            string bill = Sale("T10G", 5000);
            Form form = Open();
            // The first return is dated earlier than the screen's default date; the second return,
            // below, takes the default.
            Dialogs.Field<DateTimePicker>(form, "dtpTransdate").Value = new DateTime(2021, 3, 15);
            string rtn = Return(form, "T10G", bill);
            form.Dispose();
            form = Open();
            Customer(form, "T10G");
            Item(form, "T10G", bill);
            Type(form, "QTY", 1m);
            Save(form, DialogResult.No);
            // The lock date is the later of the two returns, kept in dd-MMM-yyyy form.
            Assert.Equal("31-Mar-2021", Value("SELECT CFGVARVALUE FROM DrarobexConfig WHERE CFGVARNAME = 'LTD_SALESRTN'"));
            form.Dispose();

            // Not asserted: the user may remain from an earlier run.
            connect.ddlOperation("INSERT INTO UserMaster (UserID, UserName, adminyn, ActiveYN) VALUES ('T10CLERK', 'Counter clerk', 'N', 'Y')");
            Assert.True(Program.Start("T10CLERK"));
            form = Open();
            Dialogs.Field<TextBox>(form, "txtBillno").Text = rtn;
            Dialogs.Raise(form, "txtBillno_Leave");
            Assert.Equal("T10G", Dialogs.Field<TextBox>(form, "txtAccountCode").Text);
            // For a user other than ADMIN, a return dated before the lock date opens read-only.
            Assert.False(Dialogs.Field<Button>(form, "btnSave").Enabled);
            Assert.False(Dialogs.Field<Button>(form, "btnDelete").Enabled);
            Assert.True(Grid(form).ReadOnly);
            Assert.EndsWith("-Unauthorised Access-SalesReturn/MRN locked for editing", form.Text);
            form.Dispose();
        }

        [Fact]
        public void ACustomerWithoutACreditLimitReturnsForCash()
        {
            // A credit limit of 0 refuses credit and falls back to Cash.
            string bill = Sale("T10E", 0);
            Form form = Open();
            Customer(form, "T10E");
            Assert.Equal("Credit purchase not allowed", Dialogs.Messages.Last());
            Assert.Equal("Cash", Dialogs.Field<ComboBox>(form, "ddlPymtType").SelectedItem);
            form.Dispose();
        }

        [Fact]
        public void ThePrintHoldsTheReturnsLinesAndReachesThePrinter()
        {
            // A spool directory unique to this run, so the only print job found in it is this
            // test's.
            string spool = Path.Combine(Path.GetTempPath(), "quaravex-spool-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("QUARAVEX_SPOOL", spool);
            try
            {
                string bill = Sale("T10F", 5000);
                Form form = Open();
                Customer(form, "T10F");
                Item(form, "T10F", bill);
                Type(form, "QTY", 2m);
                Save(form, DialogResult.Yes);
                string rtn = Value("SELECT Billno FROM SalesReturn WHERE Accountcode = 'T10F'").ToString();

                // The print writes this file, named by the user.
                string file = "C:\\ASPLREPORTS\\SalesReturn_ADMIN.TXT";
                string text = File.ReadAllText(file);
                Assert.Contains("MRN  No : \u001BE" + rtn, text);
                Assert.Contains("T10F TRADERS", text);
                Assert.Contains("1  T10F SOAP               2.000  100.0000 18.00    36.00    236.00", text);
                // The original quantity and bill are printed under the line.
                Assert.Contains("Org Purchased Qty 3.000 on Invno " + bill + "/Dt 10.May.2020", text);
                Assert.Contains("Bill Amt  236.00", text);
                string[] jobs = Directory.GetFiles(spool);
                Assert.Single(jobs);
                // The job sent to the printer holds the same bytes as the text file.
                Assert.Equal(File.ReadAllBytes(file), File.ReadAllBytes(jobs[0]));
                form.Dispose();
            }
            finally
            {
                // Cleared in finally, so later tests do not spool even if an Assert fails.
                Environment.SetEnvironmentVariable("QUARAVEX_SPOOL", null);
                if (Directory.Exists(spool))
                    Directory.Delete(spool, true);
            }
        }
    }
}
