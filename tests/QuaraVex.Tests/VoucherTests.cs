using System;
using System.Data;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using QuaraVex.Accounts;
using QuaraVexBal;
using Xunit;

namespace QuaraVex.Tests
{
    /// <summary>
    /// The Journal, Payments, Receipts and Contra vouchers, driven from the menu as a user would: a
    /// voucher posts its legs to the ledger, reopens by its number or through the voucher list, and
    /// Delete reverses it. The accounts these tests make have codes starting T13.
    /// </summary>
    [Collection("database")]
    public class VoucherTests
    {
        /// <summary>
        /// xUnit builds a new instance for every test, so this runs before each one, against a
        /// database the "database" collection shares.
        /// </summary>
        public VoucherTests()
        {
            Assert.True(Program.Start("ADMIN"));
            // Clears recorded messages and queued answers left by the previous test.
            Dialogs.Reset();
            Account("T13RENT", "T13 SHOP RENT", "400200");
            Account("T13WAGE", "T13 WAGES", "400200");
            Account("T13BANK", "T13 UNION BANK", "100201");
            Account("T13SUP", "T13 WHOLESALERS", "500102");
            Account("T13CUS", "T13 RAMA STORES", "100206");
        }

        private static void Account(string code, string name, string group)
        {
            // IF NOT EXISTS lets every test add the same accounts again; an existing code keeps
            // its name and group.
            connect.ddlOperation("IF NOT EXISTS (SELECT * FROM AccountMaster WHERE AccountCode = '" + code + "') INSERT INTO AccountMaster (AccountCode, AccountName, StateCode, ActGroupCode) VALUES ('" + code + "', '" + name + "', '09', '" + group + "')");
        }

        private static DataTable Ledger(string passedfrom, string voucherno)
        {
            // FY '20' is the year Start opens. Where two rows share an Ordinalno, TType DESC puts
            // 'D' before 'C'.
            return connect.selectQryDt("SELECT AccountCode, TType, Amount, TransID, AccountCode2, TRANSDATE, PostedYN FROM AccountLedger WHERE FY = '20' AND PassedFrom = '" + passedfrom + "' AND VOUCHERNO = '" + voucherno + "' ORDER BY Ordinalno, TType DESC");
        }

        private static decimal Sum(DataTable ledger, string ttype)
        {
            return ledger.Rows.Cast<DataRow>().Where(r => r["TType"].ToString() == ttype).Sum(r => Convert.ToDecimal(r["Amount"]));
        }

        private static string NewVoucher(Form form)
        {
            // Entering the number box proposes the next free number, which becomes this voucher's
            // number.
            Dialogs.Raise(form, "txtVoucherNo_Enter");
            return Dialogs.Field<TextBox>(form, "txtVoucherNo").Text;
        }

        private static void Reopen(Form form, string voucherno)
        {
            Dialogs.Field<TextBox>(form, "txtVoucherNo").Text = voucherno;
            // Leaving the box with an existing number loads that voucher.
            Dialogs.Raise(form, "txtVoucherNo_Leave");
        }

        /// <summary>Fires a control's event as Windows Forms does, reaching the handlers the designer wired.</summary>
        private static void Fire(Control control, string onEvent, EventArgs e)
        {
            // The protected On* methods raise the event to its subscribers; a misspelled name
            // returns null and throws here.
            typeof(Control).GetMethod(onEvent, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { e });
        }

        private static Journal EnterJournal(decimal rent, decimal wages, out string voucherno)
        {
            Journal form = Dialogs.OpenFromMenu<Journal>("&Journal");
            voucherno = NewVoucher(form);
            Dialogs.Cell(form, 0, "ACCOUNTCODE", "T13RENT");
            Dialogs.Cell(form, 0, "TTYPE", "D");
            Dialogs.Cell(form, 0, "AMOUNTDEBIT", rent);
            // Typed in lower case on purpose; the ledger check below expects it stored as T13WAGE.
            Dialogs.Cell(form, 1, "ACCOUNTCODE", "t13wage");
            Dialogs.Cell(form, 1, "TTYPE", "D");
            Dialogs.Cell(form, 1, "AMOUNTDEBIT", wages);
            Dialogs.Cell(form, 2, "ACCOUNTCODE", "T13BANK");
            Dialogs.Cell(form, 2, "NARRATION", "RENT AND WAGES");
            // A credit line takes the amount that balances the debits above it.
            Dialogs.Cell(form, 2, "TTYPE", "C");
            return form;
        }

        [Fact]
        public void AJournalOfTwoDebitsAndOneCreditPostsThreeBalancedLinesAndDeleteReversesIt()
        {
            string voucherno;
            Journal form = EnterJournal(300, 200, out voucherno);
            DataGridView grid = Dialogs.Field<DataGridView>(form, "dataGridView1");
            Assert.Equal("T13 WAGES", grid["ACCOUNTNAME", 1].Value);
            // 300 + 200 = 500 is the credit that balances the two debits.
            Assert.Equal(500m, Convert.ToDecimal(grid["AMOUNTCREDIT", 2].Value));
            Assert.Equal("500.00", Dialogs.Field<TextBox>(form, "txtAmountCredit").Text);
            Dialogs.Raise(form, "btnSave_Click");

            DataTable ledger = Ledger("JOURNAL", voucherno);
            Assert.Equal(new[] { "T13RENT D 300.00", "T13WAGE D 200.00", "T13BANK C 500.00" },
                ledger.Rows.Cast<DataRow>().Select(r => r["AccountCode"] + " " + r["TType"] + " " + r["Amount"]).ToArray());
            Assert.Equal(Sum(ledger, "D"), Sum(ledger, "C"));
            // The expected date is G_FYTO, the year's last day, whatever day the test runs.
            Assert.Equal(new DateTime(2021, 3, 31), Convert.ToDateTime(ledger.Rows[0]["TRANSDATE"]));

            Reopen(form, voucherno);
            Assert.Equal("&Update", Dialogs.Field<Button>(form, "btnSave").Text);
            Assert.Equal("T13RENT", grid["ACCOUNTCODE", 0].Value);
            Assert.Equal("RENT AND WAGES", grid["NARRATION", 2].Value);
            Assert.True(Dialogs.Field<Button>(form, "btnDelete").Enabled);
            // No answer is queued: Journal deletes with no question or message, unlike Contra
            // below.
            Dialogs.Raise(form, "btnDelete_Click");
            Assert.Equal(0, Ledger("JOURNAL", voucherno).Rows.Count);
            Assert.Empty(Dialogs.Messages);
            form.Dispose();
        }

        [Fact]
        public void AnAccountTypedIntoTheJournalGridStaysWhenItsCellEditorCloses()
        {
            Journal form = Dialogs.OpenFromMenu<Journal>("&Journal");
            NewVoucher(form);
            DataGridView grid = Dialogs.Field<DataGridView>(form, "dataGridView1");
            grid.Focus();
            grid.CurrentCell = grid["ACCOUNTCODE", 0];
            grid.BeginEdit(true);
            grid.EditingControl.Text = "T13RENT";
            // EndEdit closes the editing control; the value and the looked-up name must survive
            // that.
            grid.EndEdit();
            Assert.Equal("T13RENT", grid["ACCOUNTCODE", 0].Value);
            Assert.Equal("T13 SHOP RENT", grid["ACCOUNTNAME", 0].Value);
            form.Dispose();
        }

        [Fact]
        public void AnUnbalancedJournalIsRefused()
        {
            string voucherno;
            Journal form = EnterJournal(300, 200, out voucherno);
            // Overwriting the balancing 500 with 450 leaves the voucher 50 short, so nothing may
            // be posted.
            Dialogs.Cell(form, 2, "AMOUNTCREDIT", 450m);
            Dialogs.Raise(form, "btnSave_Click");
            Assert.Equal(new[] { "Total Debit Amount Should be Equal to Total Credit Amount" }, Dialogs.Messages);
            Assert.Equal(0, Ledger("JOURNAL", voucherno).Rows.Count);
            form.Dispose();
        }

        [Fact]
        public void ANewJournalsDateProposesTheNumberAgainAndDoubleClickingItOpensTheVoucherList()
        {
            string saved;
            Journal form = EnterJournal(100, 50, out saved);
            Dialogs.Raise(form, "btnSave_Click");
            TextBox number = Dialogs.Field<TextBox>(form, "txtVoucherNo");
            DateTimePicker date = Dialogs.Field<DateTimePicker>(form, "dtpTransdate");

            // A loaded voucher keeps its number when the date is left.
            Reopen(form, saved);
            Fire(date, "OnLeave", EventArgs.Empty);
            Assert.Equal(saved, number.Text);
            // A new one is given the next number again.
            NewVoucher(form);
            // "1" is a stale value; leaving the date must replace it. If saved is "7", the box
            // must show "8".
            number.Text = "1";
            Fire(date, "OnLeave", EventArgs.Empty);
            Assert.Equal((Convert.ToInt32(saved) + 1).ToString(), number.Text);

            bool listed = false;
            // The handler must be registered before the action that opens the modal list; Escape
            // closes it without choosing a voucher.
            Dialogs.OnModal<Help_AccountVoucherList>(f => { listed = true; Dialogs.Call(f, "dataGridView1_KeyDown", f, new KeyEventArgs(Keys.Escape)); });
            Fire(date, "OnMouseDoubleClick", new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0));
            Assert.True(listed);
            form.Dispose();
        }

        [Fact]
        public void AJournalFoundThroughTheVoucherListLoads()
        {
            string voucherno;
            Journal form = EnterJournal(120, 80, out voucherno);
            Dialogs.Raise(form, "btnSave_Click");
            NewVoucher(form);

            string posted = null;
            Dialogs.OnModal<Help_AccountVoucherList>(f =>
            {
                DataGridView list = Dialogs.Field<DataGridView>(f, "dataGridView1");
                // First throws if the saved voucher is missing from the list.
                DataGridViewRow row = list.Rows.Cast<DataGridViewRow>().First(r => r.Cells["VOUCHERNO"].Value.ToString() == voucherno);
                list.CurrentCell = row.Cells["VOUCHERNO"];
                posted = row.Cells["PostedYN"].Value.ToString();
                Dialogs.Call(f, "dataGridView1_KeyDown", f, new KeyEventArgs(Keys.Return));
            });
            // F1 opens the list; Return copies the chosen number back, and Leave then loads it.
            Dialogs.Call(form, "txtVoucherNo_KeyDown", form, new KeyEventArgs(Keys.F1));
            Assert.Equal("Posted", posted);
            Assert.Equal(voucherno, Dialogs.Field<TextBox>(form, "txtVoucherNo").Text);
            Dialogs.Raise(form, "txtVoucherNo_Leave");

            DataGridView grid = Dialogs.Field<DataGridView>(form, "dataGridView1");
            Assert.Equal("&Update", Dialogs.Field<Button>(form, "btnSave").Text);
            Assert.Equal(new[] { "T13RENT", "T13WAGE", "T13BANK" }, Enumerable.Range(0, 3).Select(i => grid["ACCOUNTCODE", i].Value.ToString()).ToArray());
            // 120 + 80 = 200 is the debit total.
            Assert.Equal("200.00", Dialogs.Field<TextBox>(form, "txtAmountDebit").Text);
            form.Dispose();
        }

        [Fact]
        public void AJournalOpenedFromALedgerLineSelectsThatLine()
        {
            string voucherno;
            Journal form = EnterJournal(70, 30, out voucherno);
            Dialogs.Raise(form, "btnSave_Click");
            form.Dispose();

            // The form is called as if from the T13BANK credit line of 100 (70 + 30), which is the
            // third grid row.
            Journal called = new Journal(new DateTime(2021, 3, 31), voucherno, "T13BANK", "C", 100m);
            called.Show();
            Dialogs.Raise(called, "txtVoucherNo_Leave");
            DataGridView grid = Dialogs.Field<DataGridView>(called, "dataGridView1");
            Assert.Equal(2, grid.CurrentCell.RowIndex);
            Assert.Equal("AMOUNTCREDIT", grid.Columns[grid.CurrentCell.ColumnIndex].Name);
            called.Dispose();
        }

        [Fact]
        public void APaymentSettlingAPurchaseBillPostsBothLegsReopensWithItsRowsAndDeleteReversesIt()
        {
            // The bill is removed first so that reruns do not leave two bills with the same
            // number.
            connect.ddlOperation("DELETE FROM PurchaseMaster WHERE Billno = 'T13PUR001'");
            connect.ddlOperation("INSERT INTO PurchaseMaster (FY, Billno, Transdate, Accountcode, Invoiceno, Invoicedate, Invamt) VALUES ('20', 'T13PUR001', '20210310', 'T13SUP', 'INV77', '20210309', 1180)");
            Payments form = Dialogs.OpenFromMenu<Payments>("&Payments");
            string voucherno = NewVoucher(form);
            Assert.Equal("CASH", Dialogs.Field<TextBox>(form, "txtAccountCode").Text);
            Dialogs.Raise(form, "txtAccountCode_Leave");
            Assert.Equal("CASH", Dialogs.Field<TextBox>(form, "txtAccountName").Text);
            Dialogs.Cell(form, 0, "ACCOUNTCODE", "T13SUP");

            DataGridView grid = Dialogs.Field<DataGridView>(form, "dataGridView1");
            // The current cell must be TRANSID for F1 to open the purchase bill list.
            grid.CurrentCell = grid["TRANSID", 0];
            Dialogs.OnModal<Help_AccountLedgerPurchaseList>(f =>
            {
                DataGridView bills = Dialogs.Field<DataGridView>(f, "dataGridView1");
                bills.CurrentCell = bills.Rows.Cast<DataGridViewRow>().First(r => r.Cells["BILLNO"].Value.ToString() == "T13PUR001").Cells["BILLNO"];
                Dialogs.Call(f, "dataGridView1_KeyDown", f, new KeyEventArgs(Keys.Return));
            });
            Dialogs.Call(form, "dataGridView1_KeyDown", grid, new KeyEventArgs(Keys.F1));
            Assert.Equal("T13PUR001", grid["TRANSID", 0].Value);
            Assert.Equal(1180m, Convert.ToDecimal(grid["AMOUNT", 0].Value));
            // In a format string, '/' becomes the current culture's date separator, so the
            // expected text is built the same way.
            string narration = "SRV 001,Dt " + new DateTime(2021, 3, 10).ToString("dd/MM/yy") + ",Invno INV77,Dt " + new DateTime(2021, 3, 9).ToString("dd/MM/yy");
            Assert.Equal(narration, grid["NARRATION", 0].Value);
            Dialogs.Raise(form, "btnSave_Click");
            Assert.Equal(new[] { "Voucher created successfully" }, Dialogs.Messages);

            // Paid from CASH, both legs are posted.
            DataTable ledger = Ledger("PAYMENTS", voucherno);
            // The debit leg has an empty AccountCode2, hence two spaces; the credit leg names the
            // supplier.
            Assert.Equal(new[] { "T13SUP D 1180.00 T13PUR001  Y", "CASH C 1180.00 T13PUR001 T13SUP Y" },
                ledger.Rows.Cast<DataRow>().Select(r => r["AccountCode"] + " " + r["TType"] + " " + r["Amount"] + " " + r["TransID"] + " " + r["AccountCode2"] + " " + r["PostedYN"]).ToArray());

            NewVoucher(form);
            Reopen(form, voucherno);
            Assert.Equal("&Update", Dialogs.Field<Button>(form, "btnSave").Text);
            Assert.Equal("CASH", Dialogs.Field<TextBox>(form, "txtAccountCode").Text);
            Assert.Equal(new object[] { "T13SUP", "T13 WHOLESALERS", 1180m, "T13PUR001", narration },
                new[] { "ACCOUNTCODE", "ACCOUNTNAME", "AMOUNT", "TRANSID", "NARRATION" }.Select(c => grid[c, 0].Value).ToArray());
            Assert.Equal("1180.00", Dialogs.Field<TextBox>(form, "txtTotalPymtAmt").Text);

            Dialogs.Raise(form, "btnDelete_Click");
            Assert.Equal("Voucher deleted successfully", Dialogs.Messages.Last());
            Assert.Equal(0, Ledger("PAYMENTS", voucherno).Rows.Count);
            form.Dispose();
        }

        [Fact]
        public void AReceiptPostsBothLegsOnItsDateReopensWithItsRowsAndDeleteReversesIt()
        {
            Receipts form = Dialogs.OpenFromMenu<Receipts>("&Receipts");
            string voucherno = NewVoucher(form);
            TextBox mode = Dialogs.Field<TextBox>(form, "txtAccountCode");
            mode.Text = "T13BANK";
            Dialogs.Raise(form, "txtAccountCode_Leave");
            Assert.Equal("T13 UNION BANK", Dialogs.Field<TextBox>(form, "txtAccountName").Text);
            Dialogs.Cell(form, 0, "ACCOUNTCODE", "T13CUS");
            // Only the Dr side of the opening balance is checked, not its amount.
            Assert.EndsWith(" Dr", Dialogs.Field<TextBox>(form, "txtOpBalaAmt2").Text);
            Dialogs.Cell(form, 0, "AMOUNT", "1000");
            Dialogs.Cell(form, 0, "NARRATION", "CHEQUE 4411");
            Assert.Equal("1000.00", Dialogs.Field<TextBox>(form, "txtTotalPymtAmt").Text);
            Dialogs.Raise(form, "btnSave_Click");
            Assert.Empty(Dialogs.Messages);

            DataTable ledger = Ledger("RECEIPTS", voucherno);
            Assert.Equal(new[] { "T13BANK D 1000.00", "T13CUS C 1000.00" },
                ledger.Rows.Cast<DataRow>().Select(r => r["AccountCode"] + " " + r["TType"] + " " + r["Amount"]).ToArray());
            Assert.All(ledger.Rows.Cast<DataRow>(), r => Assert.Equal(new DateTime(2021, 3, 31), Convert.ToDateTime(r["TRANSDATE"])));

            Reopen(form, voucherno);
            DataGridView grid = Dialogs.Field<DataGridView>(form, "dataGridView1");
            Assert.Equal("T13BANK", mode.Text);
            Assert.Equal(new object[] { "T13CUS", "T13 RAMA STORES", 1000m, "CHEQUE 4411" },
                new[] { "ACCOUNTCODE", "ACCOUNTNAME", "AMOUNT", "NARRATION" }.Select(c => grid[c, 0].Value).ToArray());
            Assert.True(Dialogs.Field<Button>(form, "btnDelete").Enabled);

            Dialogs.Raise(form, "btnDelete_Click");
            Assert.Equal(0, Ledger("RECEIPTS", voucherno).Rows.Count);
            form.Dispose();
        }

        [Fact]
        public void AContraDepositingCashInTheBankIsDeletedFromItsVoucherList()
        {
            Contra form = Dialogs.OpenFromMenu<Contra>("&Contra");
            string voucherno = NewVoucher(form);
            TextBox bank = Dialogs.Field<TextBox>(form, "txtAccountCode"), cash = Dialogs.Field<TextBox>(form, "txtAccountCode2");
            bank.Text = "T13BANK";
            cash.Text = "CASH";
            Dialogs.Field<TextBox>(form, "txtAmount").Text = "750";
            Dialogs.Raise(form, "btnSave_Click");
            Assert.Equal(new[] { "T13BANK D 750.00", "CASH C 750.00" },
                Ledger("CONTRA", voucherno).Rows.Cast<DataRow>().Select(r => r["AccountCode"] + " " + r["TType"] + " " + r["Amount"]).ToArray());

            NewVoucher(form);
            Dialogs.OnModal<Help_AccountVoucherList>(f =>
            {
                DataGridView list = Dialogs.Field<DataGridView>(f, "dataGridView1");
                list.CurrentCell = list.Rows.Cast<DataGridViewRow>().First(r => r.Cells["VOUCHERNO"].Value.ToString() == voucherno).Cells["VOUCHERNO"];
                // Null event arguments work only while this handler never reads them.
                Dialogs.Call(f, "dataGridView1_MouseDoubleClick", f, null);
            });
            Dialogs.Call(form, "txtVoucherNo_KeyDown", form, new KeyEventArgs(Keys.F1));
            Dialogs.Raise(form, "txtVoucherNo_Leave");
            Assert.Equal("T13BANK", bank.Text);
            // Contra asks for confirmation, so a Yes is queued before Delete.
            Dialogs.Answers.Enqueue(DialogResult.Yes);
            Dialogs.Raise(form, "btnDelete_Click");
            Assert.Equal(0, Ledger("CONTRA", voucherno).Rows.Count);
            form.Dispose();
        }

        [Fact]
        public void PaymentsPostingListsABanksPaymentsWithTheirStatusAndTotal()
        {
            // Voucher 913 is removed first so that reruns list it once.
            connect.ddlOperation("DELETE FROM AccountLedger WHERE PassedFrom = 'PAYMENTS' AND VOUCHERNO = '913'");
            // Both legs are inserted with PostedYN 'N', which the list shows as Pending.
            connect.ddlOperation("EXEC LedgerInsert_Forward '20', '20210315', '913', 'T13BANK', 'T13SUP', 'D', 450, 'CHQ913', NULL, 'CHEQUE 913', 'N', '20210315', 'PAYMENTS', 1, 'ADMIN'");
            connect.ddlOperation("EXEC LedgerInsert_Forward '20', '20210315', '913', 'T13BANK', 'T13BANK', 'C', 450, 'CHQ913', 'T13SUP', 'CHEQUE 913', 'N', '20210315', 'PAYMENTS', 1, 'ADMIN'");
            PaymentsPosting form = new PaymentsPosting();
            form.Show();
            Dialogs.Field<TextBox>(form, "txtAccountCode").Text = "T13BANK";
            Dialogs.Raise(form, "btnShow_Click");
            DataGridView grid = Dialogs.Field<DataGridView>(form, "dataGridView1");
            // The total row has an empty voucher number, so its text starts with a space.
            Assert.Equal(new[] { "913 Pending T13BANK T13 WHOLESALERS CHQ913 450.00", " Total    450.00" },
                grid.Rows.Cast<DataGridViewRow>().Select(r => string.Join(" ", new[] { "Voucherno", "PostedYN", "Payedfromaccountcode", "Payedtoaccountname", "transid", "amount" }.Select(c => r.Cells[c].Value.ToString()))).ToArray());
            form.Dispose();
        }
    }
}
