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
    /// The Account Ledger and the Trial Balance, opened from their menu rows, over postings made through
    /// the screens on a fresh database: customer L14CUST (opening balance 250 Dr) buys on credit bill 1
    /// (527) on 01/06/2020 through Sales, pays 300 of it through Sales Receipts, and Journal 1 debits
    /// it 100 against DISC, both on the year end the screens propose (31/03/2021).
    /// </summary>
    [Collection("database")]
    public class LedgerTests : IDisposable
    {
        public LedgerTests(SqlServerFixture server)
        {
            // Each test posts the same bill, receipt and journal, all numbered 1, so the database
            // is started fresh every time rather than shared.
            server.StartFresh();
            Assert.True(Program.Start("ADMIN"));
            // Clears queued dialog answers and recorded messages so each test sees only its own.
            Dialogs.Reset();
            Sql("INSERT INTO ItemGroups (ItemGroup, ItemGroupName) VALUES ('L14G', 'L14 GROUP')");
            Sql("INSERT INTO ItemMaster (ItemCode, ItemName, ItemGroup, gst, cess, mrg) VALUES ('S9A', 'L14 SOAP', 'L14G', 18, 0, 10)");
            Sql("INSERT INTO ItemMaster (ItemCode, ItemName, ItemGroup, gst, cess, mrg) VALUES ('S9B', 'L14 RICE', 'L14G', 5, 0, 8)");
            Sql("INSERT INTO Stockmaster (fy, Itemcode, Mrp, PurchRate, gst, cess, mrg, Salerate, Basicrate, OQty, BQty, EffDate) VALUES ('20', 'S9A', 118, 80, 18, 0, 0, 118, 100, 10, 10, '20200401')");
            Sql("INSERT INTO Stockmaster (fy, Itemcode, Mrp, PurchRate, gst, cess, mrg, Salerate, Basicrate, OQty, BQty, EffDate) VALUES ('20', 'S9B', 105, 70, 5, 0, 0, 105, 100, 5, 5, '20200401')");
            // A second rice batch: 104.7619 × 1.05 ≈ 110.00, matching its Mrp and Salerate.
            Sql("INSERT INTO Stockmaster (fy, Itemcode, Mrp, PurchRate, gst, cess, mrg, Salerate, Basicrate, OQty, BQty, EffDate) VALUES ('20', 'S9B', 110, 75, 5, 0, 0, 110, 104.7619, 5, 5, '20200401')");
            Sql("INSERT INTO AccountMaster (AccountCode, AccountName, Address1, StateCode, ActGroupCode) VALUES ('L14CUST', 'L14 GANESH STORES', 'STATION ROAD', '09', '100206')");
            // BAL1 for FY '20' becomes the 250.00 Dr opening row dated 01-04-2020.
            Sql("INSERT INTO AccountBalances (FY, ACCOUNTCODE, BAL1) VALUES ('20', 'L14CUST', 250)");
        }

        public void Dispose()
        {
            // Export windows left open would make Workbook() find more than one, so they are
            // closed after each test and also midway through the print test.
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                if (form.Text.StartsWith("Excel - "))
                    form.Dispose();
        }

        private static void Sql(string sql)
        {
            // Every seed statement must affect exactly one row, so a failed insert stops the test
            // here rather than showing up later as a wrong balance.
            Assert.Equal(1, connect.ddlOperation(sql));
        }

        private static DataGridView Grid(Form form, string name = "dataGridView1")
        {
            return Dialogs.Field<DataGridView>(form, name);
        }

        /// <summary>A cell of the Sales grid typed and left, as SalesTests types it.</summary>
        private static void TypeSale(Form form, int row, string column, object value)
        {
            DataGridView grid = Grid(form);
            grid.Focus();
            grid.CurrentCell = grid[column, row];
            grid.CurrentCell.Value = value;
            Dialogs.Call(form, "dataGridView1_CellEndEdit", grid, new DataGridViewCellEventArgs(grid.Columns[column].Index, row));
        }

        /// <summary>Bill 1 on credit: 2 soaps at 100 + 18% less 10% and 3 bags of rice at 100 + 5%, 527 in all.</summary>
        private static void Sale()
        {
            Form form = Dialogs.OpenFromMenu<Form>("&Sales");
            Dialogs.Field<DateTimePicker>(form, "dtpTransdate").Value = new DateTime(2020, 6, 1);
            Dialogs.Raise(form, "dtpTransdate_Leave");
            Dialogs.Field<TextBox>(form, "txtAccountCode").Text = "L14CUST";
            Dialogs.Raise(form, "txtAccountCode_Leave");
            Dialogs.Field<ComboBox>(form, "ddlPymtType").SelectedIndex = 1;
            Dialogs.Raise(form, "ddlPymtType_SelectionChangeCommitted");
            TypeSale(form, 0, "ITEMCODE", "S9A");
            TypeSale(form, 0, "QTY", 2);
            TypeSale(form, 0, "DISCperc", 10m);
            Dialogs.OnModal<StockSales>(f =>
            {
                DataGridView batches = Grid(f);
                batches.CurrentCell = batches["SALERATE", 0];
                Dialogs.Call(f, "dataGridView1_KeyDown", batches, new KeyEventArgs(Keys.Return));
            });
            TypeSale(form, 1, "ITEMCODE", "S9B");
            TypeSale(form, 1, "QTY", 3);
            // Soap is 2 × 100 = 200, less 10% = 180, plus 18% = 212.40. Rice is 3 × 105 = 315. The
            // asserted bill amount is 527.00.
            Assert.Equal("527.00", Dialogs.Field<TextBox>(form, "txtBillAmt").Text);
            // Declines the print prompt; the prompt text is still recorded as the last message.
            Dialogs.Answers.Enqueue(DialogResult.No);
            Dialogs.Raise(form, "btnSave_Click");
            Assert.Equal("Print Bill ? ", Dialogs.Messages.Last());
            form.Dispose();
        }

        /// <summary>Receipt 1 in cash: 300 of bill 1, picked from the customer's pending bills.</summary>
        private static void Receipt()
        {
            Form form = Dialogs.OpenFromMenu<Form>("&Sales Receipts");
            DataGridView grid = Grid(form);
            Dialogs.Type(form, "txtReceiptno", "1");
            Dialogs.Type(form, "txtPymtMode", "CASH");
            Dialogs.Type(grid, "AccountCode", 0, "L14CUST");
            Dialogs.OnModal<SalesReceipts_PendingsBills>(f =>
            {
                Grid(f).CurrentCell = Grid(f)["BILLNO", 0];
                Dialogs.Call(f, "dataGridView1_KeyDown", f, new KeyEventArgs(Keys.Enter));
            });
            // Starting and ending an edit on the bill number cell raises the grid's end-edit
            // handling for the bill chosen in the pending-bills dialog, before the amount is
            // typed.
            grid.CurrentCell = grid["billno", 0];
            grid.BeginEdit(true);
            grid.EndEdit();
            Dialogs.Type(grid, "Receiptamt", 0, "300");
            Dialogs.Raise(form, "btnSave_Click");
            Assert.Equal("Receipt saved successfully", Dialogs.Messages.Last());
            form.Dispose();
        }

        /// <summary>Journal 1: L14CUST Dr 100, DISC Cr 100.</summary>
        private static void JournalVoucher()
        {
            Form form = Dialogs.OpenFromMenu<Form>("&Journal");
            DataGridView grid = Grid(form);
            // Pending window messages from opening the form are processed before the proposed
            // voucher number is read.
            Application.DoEvents();
            Assert.Equal("1", Dialogs.Field<TextBox>(form, "txtVoucherNo").Text);
            Dialogs.Field<TextBox>(form, "txtVoucherNo").Focus();
            Application.DoEvents();
            TypeSale(form, 0, "ACCOUNTCODE", "L14CUST");
            TypeSale(form, 0, "TTYPE", "D");
            TypeSale(form, 0, "AMOUNTDEBIT", "100");
            TypeSale(form, 0, "NARRATION", "RATE DIFFERENCE BILL 1");
            TypeSale(form, 1, "ACCOUNTCODE", "DISC");
            TypeSale(form, 1, "TTYPE", "C");
            TypeSale(form, 1, "AMOUNTCREDIT", "100");
            Assert.Equal("100.00", Dialogs.Field<TextBox>(form, "txtAmountCredit").Text);
            Dialogs.Raise(form, "btnSave_Click");
            form.Dispose();
            // One ledger row is posted for each journal line.
            Assert.Equal(2, connect.selectQryDt("SELECT COUNT(*) FROM AccountLedger WHERE FY = '20' AND PassedFrom = 'JOURNAL' AND VOUCHERNO = '1'").Rows[0][0]);
        }

        private static Form Ledger()
        {
            Sale();
            Receipt();
            JournalVoucher();
            // Earlier screens leave messages behind, so they are cleared; the later Assert.Empty
            // then checks only messages raised by showing the ledger.
            Dialogs.Messages.Clear();
            Form form = Dialogs.OpenFromMenu<Form>("&Account Ledger");
            Dialogs.Type(form, "txtAccountCode", "L14CUST");
            Assert.Equal("L14 GANESH STORES", Dialogs.Field<TextBox>(form, "txtAccountName").Text);
            Dialogs.Field<Button>(form, "btnShow").PerformClick();
            Assert.Empty(Dialogs.Messages);
            return form;
        }

        private static string[] Rows(DataGridView grid, params string[] columns)
        {
            return grid.Rows.Cast<DataGridViewRow>().Where(r => !r.IsNewRow)
                .Select(r => string.Join("|", columns.Select(c => r.Cells[c].FormattedValue.ToString().Trim()))).ToArray();
        }

        /// <summary>
        /// Running balance: 250 + 527 = 777, + 100 = 877, − 300 = 577 Dr. The closing debit 877
        /// includes the opening 250. Journal and receipt share the date 31-03-2021, so this order
        /// also fixes how ties on the same date are listed.
        /// </summary>
        private static readonly string[] LedgerRows =
        {
            "||01-04-2020|Opening Balance|250.00||250.00 Dr",
            "SALE|1|01-06-2020|By Sales Billno 1|527.00||777.00 Dr",
            "JOURNAL|1|31-03-2021|RATE DIFFERENCE BILL 1|100.00||877.00 Dr",
            "SALESRECEIPT|1|31-03-2021|By SalesRcptno 1/1||300.00|577.00 Dr",
            "||||||",
            "|||Closing Balance|877.00|300.00|577.00 Dr",
        };

        private static string[] LedgerOnScreen(Form form)
        {
            // The first column is kept whole. Among the rest, index 1 is TRANSDATE, which is cut
            // to 10 characters so that "31-03-2021 00:00:00" compares as "31-03-2021".
            return Rows(Grid(form), "PASSEDFROM", "Voucherno", "TRANSDATE", "NARRATION", "DEBIT", "CREDIT", "BALANCE")
                .Select(r => r.Substring(0, r.IndexOf('|') + 1) + string.Join("|", r.Split('|').Skip(1).Select((v, i) => i == 1 && v.Length > 10 ? v.Substring(0, 10) : v)))
                .ToArray();
        }

        [Fact]
        public void TheCustomersLedgerShowsTheOpeningBalanceThePostingsWithTheirRunningBalanceAndTheClosingBalance()
        {
            Form form = Ledger();
            Assert.Equal(LedgerRows, LedgerOnScreen(form));
            form.Dispose();
        }

        [Fact]
        public void TheTrialBalanceBalancesAndItsDebtorsGroupIsTheLedgersClosingBalance()
        {
            Ledger().Dispose();
            Form form = Dialogs.OpenFromMenu<Form>("&Trial Balance");
            Dialogs.Field<Button>(form, "btnShow").PerformClick();
            DataGridView groups = Grid(form);
            // The trial balance must balance: the Total row's debits equal its credits.
            DataGridViewRow total = groups.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["ActGroupName"].Value.ToString() == "Total");
            Assert.Equal(Convert.ToDecimal(total.Cells["DebitAmt"].Value), Convert.ToDecimal(total.Cells["CreditAmt"].Value));
            DataGridViewRow debtors = groups.Rows.Cast<DataGridViewRow>().Single(r => r.Cells["ActGroupCode"].Value.ToString() == "100206");
            // The group balance must equal the ledger's closing 577.00 Dr.
            Assert.Equal("577.00 Dr", debtors.Cells["BalanceAmt"].Value.ToString());

            // Into the group's accounts, then into the customer's ledger.
            groups.CurrentCell = debtors.Cells["ActGroupName"];
            Dialogs.Call(form, "dataGridView1_KeyDown", groups, new KeyEventArgs(Keys.Return));
            DataGridView accounts = Grid(form, "dataGridView2");
            Assert.True(accounts.Visible);
            // Debit here is 527 + 100 = 627; unlike the ledger's closing row, it leaves out the
            // opening 250. With one account, the total row repeats the account row.
            Assert.Equal(new[] { "100206|L14CUST|250.00|627.00|300.00|577.00 Dr", "||250.00|627.00|300.00|577.00 Dr" },
                         Rows(accounts, "ActGroupCode2", "AccountCode2", "Openamt2", "debitamt2", "CreditAmt2", "BalanceAmt2").Where(r => r.Trim('|').Length > 0).ToArray());
            string[] ledger = null;
            // The handler is set up before the keypress that opens the modal ledger, because the
            // modal blocks until the handler closes it.
            Dialogs.OnModal<Accounts.AccountLedger>(f =>
            {
                Dialogs.Field<Button>(f, "btnShow").PerformClick();
                ledger = LedgerOnScreen(f);
                f.Close();
            });
            accounts.CurrentCell = accounts["AccountName2", 0];
            Dialogs.Call(form, "dataGridView2_KeyDown", accounts, new KeyEventArgs(Keys.Return));
            Assert.Equal(LedgerRows, ledger);
            form.Dispose();
        }

        [Fact]
        public void AJournalLineOpensItsJournalOnThatLineAndTheLedgerShowsAgainWhenItCloses()
        {
            Form form = Ledger();
            DataGridView grid = Grid(form);
            string[] lines = null;
            int line = -1;
            Dialogs.OnModal<Accounts.Journal>(f =>
            {
                Dialogs.Raise(f, "txtVoucherNo_Leave");
                DataGridView journal = Grid(f);
                lines = Rows(journal, "ACCOUNTCODE", "TTYPE", "AMOUNTDEBIT", "AMOUNTCREDIT").Where(r => r.Trim('|').Length > 0).ToArray();
                line = journal.CurrentCell.RowIndex;
                Assert.Equal("AMOUNTDEBIT", journal.Columns[journal.CurrentCell.ColumnIndex].Name);
                f.Close();
            });
            // Row 2 is the journal line, after the opening and sale rows.
            grid.CurrentCell = grid["NARRATION", 2];
            Dialogs.Call(form, "dataGridView1_KeyDown", grid, new KeyEventArgs(Keys.Enter));
            Assert.Empty(Dialogs.Messages);
            Assert.Equal(new[] { "L14CUST|D|100.00|", "DISC|C||100.00" }, lines);
            // The journal opens on the L14CUST line, row 0, which is the line posted to this
            // ledger.
            Assert.Equal(0, line);
            Assert.Equal(LedgerRows, LedgerOnScreen(form));
            form.Dispose();
        }

        [Fact]
        public void TheLedgerAndTheTrialBalancePrintAndExportTheRowsOnScreen()
        {
            // Each run gets its own spool folder, so the file counts below see only this test's
            // prints.
            string spool = Path.Combine(Path.GetTempPath(), "quaravex-spool-" + Guid.NewGuid().ToString("N"));
            Environment.SetEnvironmentVariable("QUARAVEX_SPOOL", spool);
            try
            {
                Form form = Ledger();
                // Accepts the print prompt so the report is written to the spool.
                Dialogs.Answers.Enqueue(DialogResult.Yes);
                Dialogs.Field<Button>(form, "btnPrint").PerformClick();
                string print = File.ReadAllText(Directory.GetFiles(spool).Single());
                Assert.Contains("Account Ledger (L14 GANESH STORES)", print);
                Assert.Contains("JOURNAL   |1         |31-03-2021|RATE DIFFERENCE BILL 1", print);
                // Amounts are right-aligned in fixed-width columns; the blank between the bars is
                // the empty credit column.
                foreach (string amount in new[] { "250.00 Dr", "|       527.00|             |       777.00 Dr", "877.00 Dr", "|       300.00|       577.00 Dr" })
                    Assert.Contains(amount, print);
                Assert.Matches(@"Closing Balance\s+577\.00 Dr", print);

                Dialogs.Field<Button>(form, "btnExcel").PerformClick();
                string book = Workbook();
                Assert.Contains("ACCOUNT LEDGER:L14 GANESH STORES", book);
                Assert.Contains("SALESRECEIPT\t1\t", book);
                // Exported rows are tab-separated.
                Assert.Contains("Closing Balance\t877.00\t300.00\t577.00 Dr", book);
                form.Dispose();
                Dispose();

                form = Dialogs.OpenFromMenu<Form>("&Trial Balance");
                Dialogs.Field<Button>(form, "btnShow").PerformClick();
                Dialogs.Answers.Enqueue(DialogResult.Yes);
                Dialogs.Field<Button>(form, "btnPrint").PerformClick();
                // The newest file is the trial balance print; the ledger print written earlier is
                // the other one.
                print = File.ReadAllText(Directory.GetFiles(spool).OrderBy(f => File.GetLastWriteTime(f)).Last());
                Assert.Equal(2, Directory.GetFiles(spool).Length);
                foreach (DataGridViewRow row in Grid(form).Rows)
                    if (row.Cells["ActGroupCode"].Value.ToString().Length != 0)
                        Assert.Contains(row.Cells["ActGroupName"].Value.ToString(), print);
                Assert.Contains("SUNDRY DEBTORS", print);
                Dialogs.Field<Button>(form, "btnExcel").PerformClick();
                book = Workbook();
                Assert.Contains("Trial Balance as on 31/03/2021", book);
                Assert.Contains("100206\tSUNDRY DEBTORS\t250.00\t627.00\t300.00\t577.00 Dr", book);
                form.Dispose();
            }
            finally
            {
                // Clears the variable and removes the folder even on failure, so later tests do
                // not print into it.
                Environment.SetEnvironmentVariable("QUARAVEX_SPOOL", null);
                if (Directory.Exists(spool))
                    Directory.Delete(spool, true);
            }
        }

        /// <summary>The text of the workbook the Excel stand-in shows.</summary>
        private static string Workbook()
        {
            Form window = Application.OpenForms.Cast<Form>().Single(f => f.Text.StartsWith("Excel - "));
            return window.Controls.OfType<TextBox>().Single().Text;
        }
    }
}
