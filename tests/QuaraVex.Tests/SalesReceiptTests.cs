using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using QuaraVexBal;
using QuaraVexPal;
using Xunit;

namespace QuaraVex.Tests
{
    /// <summary>
    /// Sales Receipts, opened from its menu row and typed into as a user does, on a fresh database:
    /// customer T11CUST has credit bills 1 (1000) and 2 (500), a cash bill 3 and a bill carried in
    /// AccountPendings; T11OTHER has credit bill 4. The bills are written as Sales_Insert writes a
    /// credit bill (SalesMaster with PymtType C and its rounded amount).
    /// </summary>
    [Collection("database")]
    public class SalesReceiptTests
    {
        /// <summary>
        /// Every test starts on a fresh database, so the screen's first suggested receipt number is
        /// 1.
        /// </summary>
        public SalesReceiptTests(SqlServerFixture server)
        {
            server.StartFresh();
            Assert.True(Program.Start("ADMIN"));
            Dialogs.Reset();
            Sql("INSERT INTO AccountMaster (AccountCode, AccountName, StateCode, ActGroupCode) VALUES ('T11CUST', 'T11 RAMESH TRADERS', '09', '100206')");
            Sql("INSERT INTO AccountMaster (AccountCode, AccountName, StateCode, ActGroupCode) VALUES ('T11OTHER', 'T11 SURESH STORES', '09', '100206')");
            Bill("1", "20200510", "C", "T11CUST", "T11 RAMESH TRADERS", 1000);
            Bill("2", "20200612", "C", "T11CUST", "T11 RAMESH TRADERS", 500);
            // Bill 3 is written with PymtType P rather than C, so it is never among the customer's
            // pending bills.
            Bill("3", "20200613", "P", "T11CUST", "T11 RAMESH TRADERS", 700);
            // Bill 4 belongs to the other customer; it is used to check that another customer's
            // bill is refused.
            Bill("4", "20200614", "C", "T11OTHER", "T11 SURESH STORES", 800);
            // A carried bill of 250 with 50 already received, so it is offered with a balance of
            // 200 (OB7=200.00).
            Sql("INSERT INTO AccountPendings (FY, AccountCode, Billno, TransDate, BillAmt, ReceiptAmt, UserID) VALUES ('19', 'T11CUST', 'OB7', '20200301', 250, 50, 'ADMIN')");
        }

        private static void Sql(string sql)
        {
            // ddlOperation returns the rows written. An insert that writes nothing fails the test,
            // with the SQL as the message.
            Assert.True(connect.ddlOperation(sql) > 0, sql);
        }

        private static void Bill(string billno, string date, string pymttype, string code, string name, decimal amount)
        {
            // BillAmt and RndAmt are both the amount, so these bills carry no rounding difference.
            Sql("INSERT INTO SalesMaster (FY, Billno, Transdate, PymtType, Accountcode, Accountname, SaleAmt, DiscAmt, cgstamt, sgstamt, igstamt, cessamt, BillAmt, RndAmt, Itcount, Userid, Lupdate) " +
                "VALUES ('20', '" + billno + "', '" + date + "', '" + pymttype + "', '" + code + "', '" + name + "', " + amount + ", 0, 0, 0, 0, 0, " + amount + ", " + amount + ", 1, 'ADMIN', '" + date + "')");
        }

        private static DataGridView Grid(Form form)
        {
            return Dialogs.Field<DataGridView>(form, "dataGridView1");
        }

        private static string Text(Form form, string control)
        {
            return Dialogs.Field<TextBox>(form, control).Text;
        }

        /// <summary>F2 and Tab on the current cell: its value is committed as typed.</summary>
        private static void Commit(DataGridView grid)
        {
            // Beginning and ending the edit commits the value the cell already holds, and its
            // end-edit handling runs as if it had been typed.
            grid.BeginEdit(true);
            grid.EndEdit();
        }

        private static string[] PendingBills(string account)
        {
            PropertyCls Property = new PropertyCls();
            Property.FY = "20";
            // An empty bill number asks for every pending bill of the account.
            Property.BILLNO = "";
            Property.ACCOUNTCODE = account;
            Property.XDT1 = new DateTime(2021, 3, 31);
            // Each row becomes "Billno=Balance" with two decimals, so order and amounts compare as
            // plain strings.
            return new SelectFromMasterList().SalesReceipts_PendingBills(Property).Rows.Cast<DataRow>()
                .Select(r => r["Billno"] + "=" + Convert.ToDecimal(r["BalanceAmt"]).ToString("0.00")).ToArray();
        }

        private static string[] Ledger(string receiptno)
        {
            // Sorting by TType descending puts debits before credits, then by account and amount,
            // so the expected arrays have a fixed order.
            return connect.selectQryDt("SELECT AccountCode, TType, Amount FROM AccountLedger WHERE FY = '20' AND VOUCHERNO = '" + receiptno + "' AND PassedFrom = 'SALESRECEIPT' ORDER BY TType DESC, AccountCode, Amount")
                .Rows.Cast<DataRow>().Select(r => r[0] + " " + r[1] + " " + Convert.ToDecimal(r[2]).ToString("0.00")).ToArray();
        }

        /// <summary>
        /// Receipt 1 by hand: the customer typed, bill 1 picked from the pending bills that open on
        /// the empty bill cell, paid 990 with a discount of 10; on the next row the account comes
        /// from the row above and bill 2 is typed, paid 200.
        /// </summary>
        private static Form NewReceipt()
        {
            Form form = Dialogs.OpenFromMenu<Form>("&Sales Receipts");
            DataGridView grid = Grid(form);
            // The database is fresh, so the suggested number is 1.
            Assert.Equal("1", Text(form, "txtReceiptno"));
            Dialogs.Type(form, "txtReceiptno", "1");
            Dialogs.Type(form, "txtPymtMode", "CASH");
            Assert.Equal("CASH", Text(form, "txtPymtDesc"));

            Dialogs.Type(grid, "AccountCode", 0, "T11CUST");
            Assert.Equal("T11 RAMESH TRADERS", grid["AccountName", 0].Value);
            string[] offered = null;
            // The handler is queued before the picker opens. Making the empty bill cell current, a
            // few lines below, is what opens the pending-bills picker.
            Dialogs.OnModal<SalesReceipts_PendingsBills>(f =>
            {
                DataGridView bills = Grid(f);
                offered = bills.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["BILLNO"].Value + "=" + Convert.ToDecimal(r.Cells["BalanceAmt"].Value).ToString("0.00")).ToArray();
                // Row 1 is bill 1, because the carried bill OB7 is listed first.
                bills.CurrentCell = bills["BILLNO", 1];
                Dialogs.Call(f, "dataGridView1_KeyDown", f, new KeyEventArgs(Keys.Enter));
            });
            grid.CurrentCell = grid["billno", 0];
            // OB7 shows 250 less the 50 received. Cash bill 3 and the other customer's bill 4 are
            // absent.
            Assert.Equal(new[] { "OB7=200.00", "1=1000.00", "2=500.00" }, offered);
            // Commit the picked bill number so that the bill amount and balance are filled from
            // it.
            Commit(grid);
            Assert.Equal(1000m, grid["billamt", 0].Value);
            Assert.Equal(1000m, grid["BalanceAmt", 0].Value);
            Dialogs.Type(grid, "Receiptamt", 0, "990");
            // 990 received plus a discount of 10 settles the bill of 1000, so the balance is 0.
            Dialogs.Type(grid, "DiscAmt", 0, "10");
            Assert.Equal(0m, grid["BalanceAmt", 0].Value);

            // Moving to the next row's account cell copies the account from the row above.
            grid.CurrentCell = grid["AccountCode", 1];
            Assert.Equal("T11CUST", grid["AccountCode", 1].Value);
            Commit(grid);
            Assert.Equal("T11 RAMESH TRADERS", grid["AccountName", 1].Value);
            // The picker opens again on the empty bill cell. Escape closes it without a choice, so
            // bill 2 is typed by hand.
            Dialogs.OnModal<SalesReceipts_PendingsBills>(f => Dialogs.Call(f, "dataGridView1_KeyDown", f, new KeyEventArgs(Keys.Escape)));
            Dialogs.Type(grid, "billno", 1, "2");
            Assert.Equal(500m, grid["billamt", 1].Value);
            Dialogs.Type(grid, "Receiptamt", 1, "200");
            // Received 990 + 200 = 1190, discount 10, and the total is 1190 + 10 = 1200.
            Assert.Equal("1190.00", Text(form, "txtTotalRtpAmt"));
            Assert.Equal("10.00", Text(form, "txtTotalDiscAmt"));
            Assert.Equal("1200.00", Text(form, "txtTotalAmt"));

            Dialogs.Raise(form, "btnSave_Click");
            Assert.Equal("Receipt saved successfully", Dialogs.Messages.Last());
            return form;
        }

        [Fact]
        public void AReceiptSettlesOneBillFullyAndOneInPartAndPostsTheLedger()
        {
            Form form = NewReceipt();

            // Debits are cash 1190 and discount 10. Credits to the customer are 1000 for bill 1
            // (990 + 10) and 200 for bill 2, so both sides are 1200.
            Assert.Equal(new[] { "CASH D 1190.00", "DISC D 10.00", "T11CUST C 200.00", "T11CUST C 1000.00" }, Ledger("1"));
            // Bill 1 is settled, bill 2 has 500 - 200 = 300 left, and OB7 is unchanged.
            Assert.Equal(new[] { "OB7=200.00", "2=300.00" }, PendingBills("T11CUST"));
            // The screen starts receipt 2, and the customer's bills on offer are what is still unpaid.
            Assert.Equal("2", Text(form, "txtReceiptno"));
            DataGridView grid = Grid(form);
            Dialogs.Type(grid, "AccountCode", 0, "T11CUST");
            string[] offered = null;
            Dialogs.OnModal<SalesReceipts_PendingsBills>(f =>
            {
                // PayedAmt shows what earlier receipts took: 50 on OB7 and 200 on bill 2.
                offered = Grid(f).Rows.Cast<DataGridViewRow>().Select(r => r.Cells["BILLNO"].Value + "=" + r.Cells["PayedAmt"].Value).ToArray();
                Dialogs.Call(f, "dataGridView1_KeyDown", f, new KeyEventArgs(Keys.Escape));
            });
            grid.CurrentCell = grid["billno", 0];
            Assert.Equal(new[] { "OB7=50.00", "2=200.00" }, offered);
            form.Dispose();
        }

        [Fact]
        public void F1ListsTheReceiptsAndOneReopenedShowsItsRowsAndUpdatesThePendingAmounts()
        {
            // The first screen is closed, so the new one suggests receipt 2. F1 then brings back
            // receipt 1.
            NewReceipt().Dispose();
            Form form = Dialogs.OpenFromMenu<Form>("&Sales Receipts");
            DataGridView grid = Grid(form);
            // The help list is answered before F1 opens it; only receipt 1 exists.
            Dialogs.OnModal<Help_SalesReceipts>(f =>
            {
                Assert.Equal(new[] { "1" }, Grid(f).Rows.Cast<DataGridViewRow>().Select(r => r.Cells["RECEIPTNO"].Value.ToString()).ToArray());
                Dialogs.Call(f, "dataGridView1_KeyDown", f, new KeyEventArgs(Keys.Return));
            });
            Dialogs.Call(form, "txtReceiptno_KeyDown", form, new KeyEventArgs(Keys.F1));
            Assert.Equal("1", Text(form, "txtReceiptno"));
            // Leaving the receipt number loads the saved receipt.
            form.SelectNextControl(Dialogs.Field<TextBox>(form, "txtReceiptno"), true, true, true, true);

            Assert.True(Dialogs.Field<CheckBox>(form, "cbPostedYN").Checked);
            Assert.Equal(new DateTime(2021, 3, 31), Dialogs.Field<DateTimePicker>(form, "dtpTransdate").Value.Date);
            Assert.Equal("CASH", Text(form, "txtPymtMode"));
            // On reload, PayedAmt leaves out this receipt's own amounts. Bill 1 shows 1000 with
            // 990 received and 10 discount, so the balance is 0.
            Assert.Equal(new object[] { "T11CUST", "T11 RAMESH TRADERS", "1", 1000m, 0m, 990m, 10m, 0m }, Row(grid, 0));
            // Bill 2 shows 500 with 200 received, so the balance is 300.
            Assert.Equal(new object[] { "T11CUST", "T11 RAMESH TRADERS", "2", 500m, 0m, 200m, 0m, 300m }, Row(grid, 1));
            Assert.Equal("1200.00", Text(form, "txtTotalAmt"));

            // Bill 2 is now paid in full: the update writes the rows and the ledger again.
            Dialogs.Type(grid, "Receiptamt", 1, "500");
            Assert.Equal(0m, grid["BalanceAmt", 1].Value);
            Dialogs.Raise(form, "btnSave_Click");
            Assert.Equal("Receipt updated successfully", Dialogs.Messages.Last());
            // Cash is now 990 + 500 = 1490. The customer is credited 1000 and 500.
            Assert.Equal(new[] { "CASH D 1490.00", "DISC D 10.00", "T11CUST C 500.00", "T11CUST C 1000.00" }, Ledger("1"));
            Assert.Equal(new[] { "OB7=200.00" }, PendingBills("T11CUST"));
            // The receipt total is what was received, 1490; the discount of 10 is not part of it.
            Assert.Equal(1490m, connect.selectQryDt("SELECT ReceiptAmt FROM ReceiptMaster WHERE FY = '20' AND Receiptno = '1'").Rows[0][0]);
            form.Dispose();
        }

        private static object[] Row(DataGridView grid, int row)
        {
            // Cells go into an object array, so strings and decimals compare against the expected
            // row in one Assert.
            return new[] { "AccountCode", "AccountName", "billno", "billamt", "PayedAmt", "Receiptamt", "DiscAmt", "BalanceAmt" }
                .Select(c => grid[c, row].Value is decimal ? (object)Convert.ToDecimal(grid[c, row].Value) : grid[c, row].Value).ToArray();
        }

        [Fact]
        public void AReceiptDateInsideTheClosedYearStaysWhenTheDateIsLeft()
        {
            Form form = Dialogs.OpenFromMenu<Form>("&Sales Receipts");
            DateTimePicker date = Dialogs.Field<DateTimePicker>(form, "dtpTransdate");
            Assert.Equal(new DateTime(2021, 3, 31), date.Value.Date);
            // The picker has the focus first, so moving to the next control runs its leave
            // handling.
            date.Focus();
            date.Value = new DateTime(2020, 6, 15);
            form.SelectNextControl(date, true, true, true, true);
            Assert.Equal(new DateTime(2020, 6, 15), date.Value.Date);
            form.Dispose();
        }

        [Fact]
        public void DeletingAReceiptLeavesItsBillsPendingAgain()
        {
            Form form = NewReceipt();
            // The receipt number is typed again so the saved receipt is the one deleted.
            Dialogs.Type(form, "txtReceiptno", "1");
            // Yes answers the delete confirmation.
            Dialogs.Answers.Enqueue(DialogResult.Yes);
            Dialogs.Raise(form, "btnDelete_Click");
            Assert.Equal("Receipt deleted successfully", Dialogs.Messages.Last());
            Assert.Empty(Ledger("1"));
            // All three bills are pending again at their full balances.
            Assert.Equal(new[] { "OB7=200.00", "1=1000.00", "2=500.00" }, PendingBills("T11CUST"));
            // The ReceiptMaster row stays, with its amount set to 0.
            Assert.Equal(0m, connect.selectQryDt("SELECT ReceiptAmt FROM ReceiptMaster WHERE FY = '20' AND Receiptno = '1'").Rows[0][0]);
            form.Dispose();
        }

        [Fact]
        public void AnotherCustomersBillIsRefusedAndARowWithoutABillIsNotWritten()
        {
            Form form = Dialogs.OpenFromMenu<Form>("&Sales Receipts");
            DataGridView grid = Grid(form);
            // After this click the test types bill numbers with no picker answered.
            Dialogs.Field<Button>(form, "btnAutoBillnoHelpYN").PerformClick();
            Dialogs.Type(form, "txtReceiptno", "1");

            // Another customer's bill clears the row.
            Dialogs.Type(grid, "AccountCode", 0, "T11CUST");
            Dialogs.Type(grid, "billno", 0, "4");
            Assert.Equal("Bill doesnot belong to T11 RAMESH TRADERS.\nBill belongs to T11 SURESH STORES", Dialogs.Messages.Last());
            // The refused bill leaves the bill cell empty.
            Assert.Equal(DBNull.Value, grid["billno", 0].Value);

            // A row without a bill counts for nothing and is not written.
            Dialogs.Type(grid, "AccountCode", 0, "T11CUST");
            // This row has an amount but no bill, so the total below is 500, not 600.
            Dialogs.Type(grid, "Receiptamt", 0, "100");
            Dialogs.Type(grid, "AccountCode", 1, "T11CUST");
            Dialogs.Type(grid, "billno", 1, "2");
            Dialogs.Type(grid, "Receiptamt", 1, "500");
            Assert.Equal("500.00", Text(form, "txtTotalRtpAmt"));
            Dialogs.Raise(form, "btnSave_Click");
            Assert.Equal("Receipt saved successfully", Dialogs.Messages.Last());
            Assert.Equal(new[] { "CASH D 500.00", "T11CUST C 500.00" }, Ledger("1"));
            // Only the row with a bill is written.
            Assert.Equal(1, connect.selectQryDt("SELECT COUNT(*) FROM ReceiptDetails").Rows[0][0]);
            form.Dispose();
        }

        [Fact]
        public void OnlyACashOrBankAccountTakesTheReceipt()
        {
            Form form = Dialogs.OpenFromMenu<Form>("&Sales Receipts");
            // A customer account is not cash or bank, so the field goes back to CASH.
            Dialogs.Type(form, "txtPymtMode", "T11CUST");
            Assert.Equal("Only CASH/BANK transaction is allowed", Dialogs.Messages.Last());
            Assert.Equal("CASH", Text(form, "txtPymtMode"));
            Dialogs.Type(form, "txtPymtMode", "CDCARD");
            Assert.Equal("CARD PAYMENTS", Text(form, "txtPymtDesc"));
            form.Dispose();
        }
    }
}
