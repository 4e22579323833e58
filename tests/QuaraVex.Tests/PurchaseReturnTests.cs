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
    /// The Purchase Return screen as the menu opens it: the purchases it returns from are made on the
    /// Purchase screen; a return takes that stock back out and debits the supplier. Each test starts
    /// on a new shop's database, whose bill and return numbers the screens give.
    /// </summary>
    [Collection("database")]
    public class PurchaseReturnTests
    {
        public PurchaseReturnTests(SqlServerFixture server)
        {
            server.StartFresh();
            Assert.True(Program.Start("ADMIN"));
            Dialogs.Reset();
            connect.ddlOperation("INSERT INTO AccountMaster (AccountCode, AccountName, Address1, StateCode, gstin, ActGroupCode) VALUES ('S12SUP', 'LOCAL WHOLESALE', 'MILL ROAD', '09', '09AAACL1234F1Z5', '500102')");
            connect.ddlOperation("INSERT INTO AccountMaster (AccountCode, AccountName, StateCode, gstin, ActGroupCode) VALUES ('S12MUM', 'MUMBAI TRADERS', '27', '27AAACM9876K1Z2', '500102')");
            connect.ddlOperation("INSERT INTO ItemGroups VALUES ('S12G', 'S12 GOODS')");
        }

        private static string Item(string code, decimal gst)
        {
            connect.ddlOperation("INSERT INTO ItemMaster (ItemCode, ItemName, ItemGroup, gst, cess, mrg) VALUES ('" + code + "', 'ITEM " + code + "', 'S12G', " + gst + ", 0, 10)");
            return code;
        }

        private static decimal Scalar(string sql)
        {
            object value = connect.selectQryDt(sql).Rows[0][0];
            return value == DBNull.Value ? 0 : Convert.ToDecimal(value);
        }

        private static decimal Stock(string item)
        {
            // The sum is over every batch of the item, so it gives the item's whole stock.
            return Scalar("SELECT SUM(BQty) FROM Stockmaster WHERE fy = '20' AND Itemcode = '" + item + "'");
        }

        private static decimal Ledger(string account, string billno, string ttype)
        {
            // Return and purchase numbers can coincide: the first return here is numbered 1.
            // Filtering by PURCHRTN keeps the purchase's own entries out.
            return Scalar("SELECT SUM(Amount) FROM AccountLedger WHERE PassedFrom = 'PURCHRTN' AND AccountCode = '" + account + "' AND VOUCHERNO = '" + billno + "' AND TType = '" + ttype + "'");
        }

        /// <summary>A purchase bill of one line saved on the Purchase screen; returns its number.</summary>
        private static string Purchase(string supplier, string invoiceno, string item, decimal mrp, decimal purchRate, decimal qty)
        {
            Purchase form = Dialogs.OpenFromMenu<Purchase>("&Purchase");
            Dialogs.Raise(form, "txtBillno_Enter");
            Dialogs.Raise(form, "txtBillno_Leave");
            Dialogs.Field<TextBox>(form, "txtAccountCode").Text = supplier;
            Dialogs.Raise(form, "txtAccountCode_Leave");
            Dialogs.Field<TextBox>(form, "txtInvoiceno").Text = invoiceno;
            Dialogs.Cell(form, 0, "ITEMCODE", item);
            Dialogs.Cell(form, 0, "MRP", mrp);
            Dialogs.Cell(form, 0, "PurchRate", purchRate);
            Dialogs.Cell(form, 0, "QTY", qty);
            string billno = Dialogs.Field<TextBox>(form, "txtBillno").Text;
            Dialogs.Call(form, "btnSave_Click", form, EventArgs.Empty);
            form.Dispose();
            // Clearing here leaves each test's message checks only the return's own messages.
            Dialogs.Messages.Clear();
            return billno;
        }

        /// <summary>Types the item on a return line and picks, in StockPurchaseReturn, the purchase with that bill number.</summary>
        private static void ReturnLine(PurchaseReturn form, int row, string item, string purchaseBillno)
        {
            string[] listed = null;
            // Typing the item opens the list of its purchases, so the handler is set up before the
            // item cell is typed.
            Dialogs.OnModal<StockPurchaseReturn>(f =>
            {
                DataGridView picker = Dialogs.Field<DataGridView>(f, "dataGridView1");
                listed = new string[picker.Rows.Count];
                for (int i = 0; i < picker.Rows.Count; i++)
                {
                    listed[i] = picker["BILLNO", i].Value.ToString();
                    // If no row matches, the default row is picked, and the check after the typing
                    // fails.
                    if (listed[i] == purchaseBillno)
                        picker.CurrentCell = picker["BILLNO", i];
                }
                Dialogs.Call(f, "dataGridView1_KeyDown", picker, new KeyEventArgs(Keys.Return));
            });
            Dialogs.Cell(form, row, "ITEMCODE", item);
            // The wanted purchase must have been listed for the item.
            Assert.Contains(purchaseBillno, listed);
        }

        private static PurchaseReturn NewReturn(string supplier)
        {
            PurchaseReturn form = Dialogs.OpenFromMenu<PurchaseReturn>("Pur&chase Return");
            Dialogs.Raise(form, "txtBillno_Enter");
            Dialogs.Raise(form, "txtBillno_Leave");
            Dialogs.Field<TextBox>(form, "txtAccountCode").Text = supplier;
            Dialogs.Raise(form, "txtAccountCode_Leave");
            return form;
        }

        private static void Reopen(PurchaseReturn form, string billno)
        {
            Dialogs.Raise(form, "txtBillno_Enter");
            Dialogs.Field<TextBox>(form, "txtBillno").Text = billno;
            Dialogs.Raise(form, "txtBillno_Leave");
        }

        /// <summary>A saved return of 3 of the 10 bought on a new purchase of S12A at 100.50 + 12% from the local supplier.</summary>
        private static string SavedReturn(out PurchaseReturn form, out string item)
        {
            return SavedReturn("S12SUP", "INV-A", "S12A", 12, 150m, 100.5m, 10m, out form, out item);
        }

        /// <summary>A saved return of 3 of the qty bought on a new purchase of the item at the rate + its GST from the supplier.</summary>
        private static string SavedReturn(string supplier, string invoiceno, string code, decimal gst, decimal mrp, decimal purchRate, decimal qty, out PurchaseReturn form, out string item)
        {
            item = Item(code, gst);
            string purchase = Purchase(supplier, invoiceno, item, mrp, purchRate, qty);
            form = NewReturn(supplier);
            ReturnLine(form, 0, item, purchase);
            Dialogs.Cell(form, 0, "QTY", 3m);
            string billno = Dialogs.Field<TextBox>(form, "txtBillno").Text;
            // The answers are used in order: OK for the saved message, then No to "Print Purchase
            // Return ?".
            Dialogs.Answers.Enqueue(DialogResult.OK);
            Dialogs.Answers.Enqueue(DialogResult.No);
            Dialogs.Call(form, "btnSave_Click", form, EventArgs.Empty);
            return billno;
        }

        [Fact]
        public void AReturnOfPartOfAPurchaseTakesItsStockOutAndDebitsTheSupplierTheRoundedAmount()
        {
            PurchaseReturn form;
            string item;
            string billno = SavedReturn(out form, out item);

            // On a new database the first return is numbered 1.
            Assert.Equal("1", billno);
            // 3 x 100.50 = 301.50 + 2 x 6% 18.09 = 337.68, rounded to 338.
            Assert.Equal(new[] { "PurchaseReturn saved successfully", "Print Purchase Return ? " }, Dialogs.Messages);
            Assert.Equal("338.00", Dialogs.Field<TextBox>(form, "txtInvAmt").Text);
            // 10 bought - 3 returned = 7.
            Assert.Equal(7m, Stock(item));
            // PRQty counts the 3 returned against the batch.
            Assert.Equal(3m, Scalar("SELECT PRQty FROM Stockmaster WHERE Itemcode = '" + item + "'"));
            // The 338 debit balances 301.50 purchases, two tax credits of 18.09 each and 0.32
            // round-off.
            Assert.Equal(338m, Ledger("S12SUP", billno, "D"));
            Assert.Equal(301.5m, Ledger("PURCH", billno, "C"));
            Assert.Equal(18.09m, Ledger("CGST", billno, "C"));
            // 338 - 337.68 = 0.32. On a return it is credited, opposite to the purchase's
            // round-off debit.
            Assert.Equal(0.32m, Ledger("ROUNDOFF", billno, "C"));
            Assert.Equal(338m, Scalar("SELECT Invamt FROM PurchaseReturn WHERE Billno = '" + billno + "'"));
            // Othamt keeps the same round-off.
            Assert.Equal(0.32m, Scalar("SELECT Othamt FROM PurchaseReturn WHERE Billno = '" + billno + "'"));
            // The date of the last saved return is kept in config, and the lock test moves it
            // forward.
            Assert.Equal("31-Mar-2021", connect.selectQryDt("SELECT CFGVARVALUE FROM DrarobexConfig WHERE CFGVARNAME = 'LTD_PURCHASERTN'").Rows[0][0]);
            form.Dispose();
        }

        [Fact]
        public void NoMoreCanGoBackThanWasBoughtOnTheBillOrIsStillInStock()
        {
            string item = Item("S12B", 5);
            string first = Purchase("S12SUP", "INV-B1", item, 60m, 40m, 4m);
            string second = Purchase("S12SUP", "INV-B2", item, 60m, 40m, 6m);
            PurchaseReturn form = NewReturn("S12SUP");

            ReturnLine(form, 0, item, first);
            Dialogs.Cell(form, 0, "QTY", 5m);
            // The first bill bought only 4, so 5 is refused.
            Assert.Equal(new[] { "You cannot return more than 4.000 units to party" }, Dialogs.Messages);

            // Of the 10 in stock, 8 leave as a sale would take them.
            connect.ddlOperation("UPDATE Stockmaster SET BQty = 2, SQty = 8 WHERE Itemcode = '" + item + "'");
            ReturnLine(form, 1, item, second);
            Dialogs.Cell(form, 1, "QTY", 3m);
            // The second bill had 6, but only 2 are still in stock, so the smaller limit of 2
            // wins.
            Assert.Equal("You cannot return more than 2.000 units to party", Dialogs.Messages.Last());
            form.Dispose();
        }

        [Fact]
        public void AReopenedReturnTakesANewQuantityOnItsLineAndDeletingItReversesEverything()
        {
            PurchaseReturn form;
            string item;
            string billno = SavedReturn(out form, out item);
            Dialogs.Messages.Clear();

            Reopen(form, billno);
            DataGridView grid = Dialogs.Field<DataGridView>(form, "dataGridView1");
            Assert.Equal("&Update", Dialogs.Field<Button>(form, "btnSave").Text);
            Assert.Equal("INV-A", grid["invoiceno", 0].Value);
            // Tab on the loaded line's item picks its purchase again; 5 of the 10 may now go back.
            grid.CurrentCell = grid["ITEMCODE", 0];
            Dialogs.OnModal<StockPurchaseReturn>(f => Dialogs.Call(f, "dataGridView1_KeyDown", f, new KeyEventArgs(Keys.Return)));
            Dialogs.Call(form, "dataGridView1_KeyDown", grid, new KeyEventArgs(Keys.Tab));
            Dialogs.Cell(form, 0, "QTY", 5m);
            Dialogs.Answers.Enqueue(DialogResult.OK);
            Dialogs.Answers.Enqueue(DialogResult.No);
            Dialogs.Call(form, "btnSave_Click", form, EventArgs.Empty);
            Assert.Equal("PurchaseReturn updated successfully", Dialogs.Messages.First());
            // 10 - 5 = 5: the 3 returned before were put back before the new 5 went out.
            Assert.Equal(5m, Stock(item));
            // 502.50 + 2 x 30.15 = 562.80, rounded to 563.
            Assert.Equal(563m, Ledger("S12SUP", billno, "D"));

            Reopen(form, billno);
            Dialogs.Answers.Enqueue(DialogResult.Yes);
            Dialogs.Call(form, "btnDelete_Click", form, EventArgs.Empty);
            Assert.Equal("PurchaseReturn deleted successfully", Dialogs.Messages.Last());
            // Deleting the return brings all 10 back.
            Assert.Equal(10m, Stock(item));
            Assert.Equal(0m, Scalar("SELECT PRQty FROM Stockmaster WHERE Itemcode = '" + item + "'"));
            Assert.Equal(0m, Scalar("SELECT COUNT(*) FROM AccountLedger WHERE PassedFrom = 'PURCHRTN' AND VOUCHERNO = '" + billno + "'"));
            Assert.Equal(0m, Scalar("SELECT COUNT(*) FROM History WHERE Ttype = 'T' AND Billno = '" + billno + "'"));
            Assert.Equal(0m, Scalar("SELECT Invamt FROM PurchaseReturn WHERE Billno = '" + billno + "'"));
            form.Dispose();
        }

        [Fact]
        public void AnOutOfStateSuppliersReturnIsIgstBeforeAndAfterReopeningAndF1FindsIt()
        {
            PurchaseReturn form;
            string item;
            string billno = SavedReturn("S12MUM", "INV-C", "S12C", 18, 99m, 33.33m, 6m, out form, out item);
            // 99.99 + 18% IGST 18.00 = 117.99, rounded to 118.
            Assert.Equal(18m, Ledger("IGST", billno, "C"));
            Assert.Equal(0m, Ledger("CGST", billno, "C"));

            // F1 on the number lists the returns; the pick is loaded as the Tab out of the number does.
            Dialogs.Raise(form, "txtBillno_Enter");
            Dialogs.Call(form, "txtBillno_KeyDown", form, new KeyEventArgs(Keys.F1));
            // This help window is found among the open forms. Single fails if none or more than
            // one is open.
            Help_PurchaseReturn help = Application.OpenForms.OfType<Help_PurchaseReturn>().Single();
            // The returns are searched by the supplier's name.
            Dialogs.Field<TextBox>(help, "txtSearchStr").Text = "MUMBAI";
            Dialogs.Call(help, "dataGridView1_KeyDown", help, new KeyEventArgs(Keys.Return));
            Assert.Equal(billno, Dialogs.Field<TextBox>(form, "txtBillno").Text);
            // Leaving the number loads the picked return, as a Tab out of it would.
            Dialogs.Raise(form, "txtBillno_Leave");

            Assert.Equal("S12MUM", Dialogs.Field<TextBox>(form, "txtAccountCode").Text);
            // The GSTIN is loaded from the supplier's master row.
            Assert.Equal("27AAACM9876K1Z2", Dialogs.Field<TextBox>(form, "txtgstin").Text);
            Assert.Equal("18.00", Dialogs.Field<TextBox>(form, "txtIGSTAMT").Text);
            Assert.Equal("0.00", Dialogs.Field<TextBox>(form, "txtCGSTAMT").Text);
            Assert.Equal("118.00", Dialogs.Field<TextBox>(form, "txtInvAmt").Text);
            form.Dispose();
        }

        [Fact]
        public void AReturnPrintsOnThePrinterAndABlankOneIsNotSaved()
        {
            string spool = Path.Combine(Path.GetTempPath(), "quaravex-spool-" + Guid.NewGuid().ToString("N"));
            // Printing goes to files in a new temp directory, and the test reads them back as the
            // job.
            Environment.SetEnvironmentVariable("QUARAVEX_SPOOL", spool);
            try
            {
                string item = Item("S12D", 12);
                string purchase = Purchase("S12SUP", "INV-D", item, 150m, 100.5m, 10m);
                PurchaseReturn form = NewReturn("S12SUP");
                ReturnLine(form, 0, item, purchase);
                Dialogs.Cell(form, 0, "QTY", 3m);
                Dialogs.Answers.Enqueue(DialogResult.OK);
                // Yes to the print question this time, so the return is printed.
                Dialogs.Answers.Enqueue(DialogResult.Yes);
                Dialogs.Call(form, "btnSave_Click", form, EventArgs.Empty);

                // Single requires exactly one print job.
                string job = File.ReadAllText(Directory.GetFiles(spool).Single());
                Assert.Contains("Purchase Return Invoice", job);
                // The return number follows a control code in the job text.
                Assert.Contains("PurchRtnNo : \u001bE1", job);
                Assert.Contains("ITEM S12D", job);
                Assert.Contains("INV-D", job);
                Assert.Contains("338.00", job);

                Dialogs.Messages.Clear();
                form.Dispose();
                form = NewReturn("S12SUP");
                Dialogs.Call(form, "btnSave_Click", form, EventArgs.Empty);
                Assert.Equal(new[] { "Purchase Return could not be saved - Reason may be it a blank purchase return" }, Dialogs.Messages);
                // The blank return adds nothing, so only the first return is in the table.
                Assert.Equal(1m, Scalar("SELECT COUNT(*) FROM PurchaseReturn"));
                form.Dispose();
            }
            finally
            {
                // The variable is cleared and the spool is removed, so later tests do not print
                // there.
                Environment.SetEnvironmentVariable("QUARAVEX_SPOOL", null);
                if (Directory.Exists(spool))
                    Directory.Delete(spool, true);
            }
        }

        [Fact]
        public void AnotherUserCannotChangeAReturnDatedBeforeTheLastSavedOne()
        {
            PurchaseReturn form;
            string item;
            string billno = SavedReturn(out form, out item);
            form.Dispose();
            // Moving the last-saved return date forward makes this return older than the latest.
            connect.ddlOperation("UPDATE DrarobexConfig SET CFGVARVALUE = '01-Apr-2021' WHERE CFGVARNAME = 'LTD_PURCHASERTN'");
            // adminyn 'N' gives a second user without admin rights.
            connect.ddlOperation("INSERT INTO UserMaster (UserID, UserName, adminyn, ActiveYN) VALUES ('CLERK', 'Counter clerk', 'N', 'Y')");
            Assert.True(Program.Start("CLERK"));

            form = Dialogs.OpenFromMenu<PurchaseReturn>("Pur&chase Return");
            Reopen(form, billno);
            Assert.False(Dialogs.Field<Button>(form, "btnSave").Enabled);
            Assert.False(Dialogs.Field<Button>(form, "btnDelete").Enabled);
            Assert.True(Dialogs.Field<DataGridView>(form, "dataGridView1").ReadOnly);
            Assert.EndsWith("PurchaseReturn locked for editing", form.Text);
            form.Dispose();
        }
    }
}
