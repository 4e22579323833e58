using System;
using System.Data;
using System.Windows.Forms;
using QuaraVex.Accounts;
using QuaraVexBal;
using QuaraVexPal;
using Xunit;

namespace QuaraVex.Tests
{
    /// <summary>
    /// The Purchase and Contra screens, driven as a user would from the menu: a purchase bill
    /// brings in stock and credits its supplier, a contra voucher moves money between cash and bank.
    /// Each test starts on a new shop's database, whose bill and voucher numbers the screens give.
    /// </summary>
    [Collection("database")]
    public class PurchaseContraTests
    {
        public PurchaseContraTests(SqlServerFixture server)
        {
            server.StartFresh();
            Assert.True(Program.Start("ADMIN"));
            Dialogs.Reset();
            // The inserts are guarded, so a database that already holds these rows does not fail
            // the constructor.
            connect.ddlOperation("IF NOT EXISTS (SELECT * FROM AccountMaster WHERE AccountCode = 'S7SUP') INSERT INTO AccountMaster (AccountCode, AccountName, Address1, StateCode, ActGroupCode) VALUES ('S7SUP', 'SUPPLY HOUSE', 'MILL ROAD', '09', '500102')");
            connect.ddlOperation("IF NOT EXISTS (SELECT * FROM AccountMaster WHERE AccountCode = 'S7MUM') INSERT INTO AccountMaster (AccountCode, AccountName, StateCode, ActGroupCode) VALUES ('S7MUM', 'MUMBAI TRADERS', '27', '500102')");
            connect.ddlOperation("IF NOT EXISTS (SELECT * FROM AccountMaster WHERE AccountCode = 'S7BANK') INSERT INTO AccountMaster (AccountCode, AccountName, StateCode, ActGroupCode) VALUES ('S7BANK', 'STATE BANK', '09', '100201')");
            connect.ddlOperation("IF NOT EXISTS (SELECT * FROM ItemGroups WHERE ItemGroup = 'S7G') INSERT INTO ItemGroups VALUES ('S7G', 'S7 GOODS')");
        }

        private static string Item(string code, decimal gst)
        {
            connect.ddlOperation("INSERT INTO ItemMaster (ItemCode, ItemName, ItemGroup, gst, cess, mrg) VALUES ('" + code + "', 'ITEM " + code + "', 'S7G', " + gst + ", 0, 10)");
            return code;
        }

        private static decimal Scalar(string sql)
        {
            object value = connect.selectQryDt(sql).Rows[0][0];
            // A SUM over no rows comes back as DBNull; reading it as 0 lets a test assert that a
            // deleted bill left nothing behind. Rows[0] still needs one row, so a query without an
            // aggregate throws on a missing row.
            return value == DBNull.Value ? 0 : Convert.ToDecimal(value);
        }

        private static decimal Stock(string item, decimal mrp, decimal purchRate)
        {
            // There is no SUM here, so the batch row must exist. A 0 from this helper means the
            // row is still there with nothing in hand. Batches are keyed by MRP and purchase rate,
            // so a line typed at other rates lands on another row.
            return Scalar("SELECT BQty FROM Stockmaster WHERE fy = '20' AND Itemcode = '" + item + "' AND Mrp = " + mrp + " AND PurchRate = " + purchRate);
        }

        private static decimal Ledger(string account, string billno, string ttype)
        {
            return Scalar("SELECT SUM(Amount) FROM AccountLedger WHERE AccountCode = '" + account + "' AND VOUCHERNO = '" + billno + "' AND TType = '" + ttype + "'");
        }

        /// <summary>A new bill from the supplier, with its lines typed in; returns its number.</summary>
        private static string EnterBill(Purchase form, string supplier, string invoiceno, params object[][] lines)
        {
            Dialogs.Raise(form, "txtBillno_Enter");
            Dialogs.Raise(form, "txtBillno_Leave");
            Dialogs.Field<TextBox>(form, "txtAccountCode").Text = supplier;
            // Leaving the code loads the supplier, whose state decides between IGST and CGST.
            Dialogs.Raise(form, "txtAccountCode_Leave");
            Dialogs.Field<TextBox>(form, "txtInvoiceno").Text = invoiceno;
            Dialogs.Field<DateTimePicker>(form, "dtpInvoicedate").Value = new DateTime(2021, 3, 29);
            for (int i = 0; i < lines.Length; i++)
            {
                // Cells are filled in the order a user types them, so each cell's checks see the
                // cells before it.
                Dialogs.Cell(form, i, "ITEMCODE", lines[i][0]);
                Dialogs.Cell(form, i, "MRP", lines[i][1]);
                Dialogs.Cell(form, i, "PurchRate", lines[i][2]);
                Dialogs.Cell(form, i, "QTY", lines[i][3]);
            }
            return Dialogs.Field<TextBox>(form, "txtBillno").Text;
        }

        private static void Reopen(Purchase form, string billno)
        {
            Dialogs.Field<TextBox>(form, "txtBillno").Text = billno;
            // Leaving the number loads the saved bill and turns Save into &Update.
            Dialogs.Raise(form, "txtBillno_Leave");
        }

        [Fact]
        public void APurchaseBillAddsItsStockCreditsTheSupplierAndReopensByItsNumber()
        {
            string newItem = Item("S7A1", 12), stockedItem = Item("S7A2", 5);
            connect.ddlOperation("INSERT INTO Stockmaster (fy, Itemcode, Mrp, PurchRate, Salerate, BQty, OQty) VALUES ('20', 'S7A2', 60, 40, 55, 5, 5)");
            Purchase form = Dialogs.OpenFromMenu<Purchase>("&Purchase");
            string billno = EnterBill(form, "S7SUP", "INV-A", new object[] { newItem, 150m, 100.5m, 3m }, new object[] { stockedItem, 60m, 40m, 10m });
            // 3 x 100.50 at 12% and 10 x 40 at 5%: 701.50 + 2 x 28.09 = 757.68, rounded to 758.
            Assert.Equal("758.00", Dialogs.Field<TextBox>(form, "txtInvAmt").Text);
            Dialogs.Call(form, "btnSave_Click", form, EventArgs.Empty);

            Assert.Equal(new[] { "Purchase saved successfully" }, Dialogs.Messages);
            Assert.Equal(3m, Stock(newItem, 150, 100.5m));
            // The line matches the existing batch's MRP and rate, so 5 in hand + 10 bought = 15 on
            // that one row.
            Assert.Equal(15m, Stock(stockedItem, 60, 40));
            Assert.Equal(758m, Ledger("S7SUP", billno, "C"));
            Assert.Equal(701.5m, Ledger("PURCH", billno, "D"));
            // Every debit on the bill together balances the supplier's 758 credit. Purchases take
            // 701.50, tax 56.18 and round-off 0.32.
            Assert.Equal(758m, Scalar("SELECT SUM(Amount) FROM AccountLedger WHERE VOUCHERNO = '" + billno + "' AND TType = 'D'"));
            // History gets one 'P' row per bill line.
            Assert.Equal(2m, Scalar("SELECT COUNT(*) FROM History WHERE Billno = '" + billno + "' AND Ttype = 'P'"));

            Reopen(form, billno);
            DataGridView grid = Dialogs.Field<DataGridView>(form, "dataGridView1");
            Assert.Equal("&Update", Dialogs.Field<Button>(form, "btnSave").Text);
            Assert.Equal("S7SUP", Dialogs.Field<TextBox>(form, "txtAccountCode").Text);
            Assert.Equal("INV-A", Dialogs.Field<TextBox>(form, "txtInvoiceno").Text);
            Assert.Equal(newItem, grid["ITEMCODE", 0].Value);
            Assert.Equal(stockedItem, grid["ITEMCODE", 1].Value);
            Assert.Equal(10m, Convert.ToDecimal(grid["QTY", 1].Value));
            Assert.Equal("758.00", Dialogs.Field<TextBox>(form, "txtInvAmt").Text);
            form.Dispose();
        }

        [Fact]
        public void EditingABillMovesTheStockAndTheLedgerAndDeletingReversesThem()
        {
            string item = Item("S7B1", 12);
            Purchase form = Dialogs.OpenFromMenu<Purchase>("&Purchase");
            string billno = EnterBill(form, "S7SUP", "INV-B", new object[] { item, 120m, 80m, 5m });
            Dialogs.Call(form, "btnSave_Click", form, EventArgs.Empty);
            // 5 x 80 = 400, plus 12% 48 = 448, with no round-off.
            Assert.Equal(448m, Ledger("S7SUP", billno, "C"));

            // The loaded line's quantity typed as the user does: under Mono the grid's Enter runs again as the
            // cell's edit begins, and the edit stays on the line the user chose.
            Reopen(form, billno);
            DataGridView grid = Dialogs.Field<DataGridView>(form, "dataGridView1");
            grid.Focus();
            grid.CurrentCell = grid["QTY", 0];
            grid.BeginEdit(true);
            Assert.Equal(0, grid.CurrentCell.RowIndex);
            grid.EditingControl.Text = "2";
            grid.EndEdit();
            Dialogs.Call(form, "btnSave_Click", form, EventArgs.Empty);
            Assert.Contains("Purchase updated successfully", Dialogs.Messages);
            // This is 2, not 7: the edit replaced the saved quantity instead of adding to it.
            Assert.Equal(2m, Stock(item, 120, 80));
            // 2 x 80 = 160, plus 12% 19.20 = 179.20, rounded down to 179.
            Assert.Equal(179m, Ledger("S7SUP", billno, "C"));
            Assert.Equal(160m, Ledger("PURCH", billno, "D"));

            Reopen(form, billno);
            // The delete asks for confirmation first; the queued Yes lets it go ahead.
            Dialogs.Answers.Enqueue(DialogResult.Yes);
            Dialogs.Call(form, "btnDelete_Click", form, EventArgs.Empty);
            Assert.Contains("Purchase deleted successfully", Dialogs.Messages);
            // Deleting takes the batch back to 0 but keeps its row; the Stock query would throw if
            // the row were gone.
            Assert.Equal(0m, Stock(item, 120, 80));
            Assert.Equal(0m, Scalar("SELECT COUNT(*) FROM AccountLedger WHERE VOUCHERNO = '" + billno + "'"));
            Assert.Equal(0m, Scalar("SELECT COUNT(*) FROM History WHERE Billno = '" + billno + "'"));
            form.Dispose();
        }

        [Fact]
        public void AFirstPurchaseWithoutASaleRateLeavesItemMastersRateForTheSale()
        {
            string item = Item("S7G1", 18);
            // The batch as Item Master keeps it: MRP 130, bought at 80, sold at 118, none in hand yet.
            connect.ddlOperation("INSERT INTO Stockmaster (fy, Itemcode, Mrp, PurchRate, gst, Salerate, Basicrate, BQty, OQty) VALUES ('20', 'S7G1', 130, 80, 18, 118, 100, 0, 0)");
            Purchase form = Dialogs.OpenFromMenu<Purchase>("&Purchase");
            EnterBill(form, "S7SUP", "INV-G", new object[] { item, 130m, 80m, 4m });
            Assert.Equal("", Dialogs.Field<DataGridView>(form, "dataGridView1")["SALERATE", 0].EditedFormattedValue);
            Dialogs.Call(form, "btnSave_Click", form, EventArgs.Empty);
            form.Dispose();

            Sales sale = Dialogs.OpenFromMenu<Sales>("&Sales");
            Dialogs.Raise(sale, "txtBillno_Enter");
            Dialogs.Cell(sale, 0, "ITEMCODE", item);
            // Opening the sale and typing the item add no message of their own.
            Assert.Equal(new[] { "Purchase saved successfully" }, Dialogs.Messages);
            // The sale takes 118 from the batch, so the blank sale rate on the purchase did not
            // overwrite it.
            Assert.Equal("118.00", Dialogs.Field<DataGridView>(sale, "dataGridView1")["SALERATE", 0].EditedFormattedValue);
            sale.Dispose();
        }

        [Fact]
        public void F1OnTheBillNumberFindsABillBySearchAndVatPurchaseReportsConstructorOpensIt()
        {
            string item = Item("S7C1", 5);
            Purchase form = Dialogs.OpenFromMenu<Purchase>("&Purchase");
            string billno = EnterBill(form, "S7SUP", "INV-C77", new object[] { item, 30m, 20m, 4m });
            Dialogs.Call(form, "btnSave_Click", form, EventArgs.Empty);

            Dialogs.Raise(form, "txtBillno_Enter");
            // The search is typed in the help window that F1 opens. The handler is set up first so
            // it is in place when that window appears.
            Dialogs.OnModal<Help_Purchase>(help =>
            {
                Dialogs.Field<TextBox>(help, "txtSearchStr").Text = "INV-C77";
                // The match is found by the supplier's invoice number, not by the bill number.
                Dialogs.Call(help, "dataGridView1_KeyDown", help, new KeyEventArgs(Keys.Return));
            });
            Dialogs.Call(form, "txtBillno_KeyDown", form, new KeyEventArgs(Keys.F1));
            Assert.Equal(billno, Dialogs.Field<TextBox>(form, "txtBillno").Text);
            form.Dispose();

            // Built with a bill number, the screen opens that bill straight away, the way the VAT
            // purchase report opens it.
            Purchase called = new Purchase(billno);
            called.Show();
            Assert.Equal("INV-C77", Dialogs.Field<TextBox>(called, "txtInvoiceno").Text);
            // 4 x 20 = 80, plus 5% 4.00 = 84.
            Assert.Equal("84.00", Dialogs.Field<TextBox>(called, "txtInvAmt").Text);
            called.Dispose();
        }

        [Fact]
        public void ASupplierFromAnotherStateIsChargedIgst()
        {
            string item = Item("S7D1", 18);
            Purchase form = Dialogs.OpenFromMenu<Purchase>("&Purchase");
            // S7MUM has a different StateCode from S7SUP, which is why this bill is charged IGST.
            string billno = EnterBill(form, "S7MUM", "INV-D", new object[] { item, 99m, 33.33m, 3m });
            Dialogs.Call(form, "btnSave_Click", form, EventArgs.Empty);

            // 99.99 + 18% IGST 18.00 = 117.99, rounded to 118: 0.01 of round-off is debited.
            Assert.Equal(18m, Ledger("IGST", billno, "D"));
            // An IGST bill puts nothing on the CGST ledger.
            Assert.Equal(0m, Ledger("CGST", billno, "D"));
            Assert.Equal(0.01m, Ledger("ROUNDOFF", billno, "D"));
            Assert.Equal(118m, Ledger("S7MUM", billno, "C"));
            form.Dispose();
        }

        [Fact]
        public void ABlankBillOrALineWithoutItsRatesIsNotSaved()
        {
            string item = Item("S7E1", 5);
            Purchase form = Dialogs.OpenFromMenu<Purchase>("&Purchase");
            EnterBill(form, "S7SUP", "INV-E", new object[] { item, 0m, 10m, 2m });
            // The MRP and rate checks run while the line is typed, before any save.
            Assert.Contains("Enter the MRP and purchase rate of the item", Dialogs.Messages);
            Dialogs.Call(form, "btnSave_Click", form, EventArgs.Empty);
            // The refused line leaves the bill empty, so the save reports a blank bill.
            Assert.Contains("Purchase could not be saved - Reason may be it a blank purchase bill", Dialogs.Messages);
            Assert.Equal(0m, Scalar("SELECT COUNT(*) FROM History WHERE ItemCode = '" + item + "'"));
            form.Dispose();
        }

        [Fact]
        public void AContraVoucherMovesTheAmountBetweenTheTwoLedgersAndReopensByItsNumber()
        {
            Contra form = Dialogs.OpenFromMenu<Contra>("&Contra");
            Dialogs.Raise(form, "txtVoucherNo_Enter");
            string voucherno = Dialogs.Field<TextBox>(form, "txtVoucherNo").Text;
            TextBox bank = Dialogs.Field<TextBox>(form, "txtAccountCode"), cash = Dialogs.Field<TextBox>(form, "txtAccountCode2");
            bank.Text = "S7BANK";
            // One Leave handler serves both code boxes and tells them apart by the sender.
            Dialogs.Call(form, "txtAccountCode_Leave", bank, EventArgs.Empty);
            cash.Text = "CASH";
            Dialogs.Call(form, "txtAccountCode_Leave", cash, EventArgs.Empty);
            Assert.Equal("STATE BANK", Dialogs.Field<TextBox>(form, "txtAccountName").Text);
            Dialogs.Field<TextBox>(form, "txtAmount").Text = "2500";
            Dialogs.Field<TextBox>(form, "txtNarration").Text = "CASH DEPOSITED";
            Dialogs.Call(form, "btnSave_Click", form, EventArgs.Empty);

            // The first account is debited and the second is credited with the same 2500.
            Assert.Equal(2500m, Scalar("SELECT SUM(Amount) FROM AccountLedger WHERE PassedFrom = 'CONTRA' AND VOUCHERNO = '" + voucherno + "' AND AccountCode = 'S7BANK' AND TType = 'D'"));
            Assert.Equal(2500m, Scalar("SELECT SUM(Amount) FROM AccountLedger WHERE PassedFrom = 'CONTRA' AND VOUCHERNO = '" + voucherno + "' AND AccountCode = 'CASH' AND TType = 'C'"));
            PropertyCls Property = new PropertyCls();
            Property.FY = "20"; Property.ACCOUNTCODE = "S7BANK"; Property.XDT1 = new DateTime(2021, 4, 1);
            // The bank has no other entries, so its opening balance from XDT1 is just this
            // voucher's debit.
            Assert.Equal(2500m, Convert.ToDecimal(new SelectFromMasterList().Accounts_OpeningBalance(Property).Rows[0]["OPBALAMT"]));
            form.Dispose();

            // Built with a date and a voucher number, the screen loads that voucher for update.
            Contra reopened = new Contra(new DateTime(2021, 3, 31), voucherno);
            reopened.Show();
            Assert.Equal("S7BANK", Dialogs.Field<TextBox>(reopened, "txtAccountCode").Text);
            Assert.Equal("CASH", Dialogs.Field<TextBox>(reopened, "txtAccountCode2").Text);
            Assert.Equal(2500m, Convert.ToDecimal(Dialogs.Field<TextBox>(reopened, "txtAmount").Text));
            Assert.Equal("CASH DEPOSITED", Dialogs.Field<TextBox>(reopened, "txtNarration").Text);
            Assert.Equal("&Update", Dialogs.Field<Button>(reopened, "btnSave").Text);
            reopened.Dispose();
        }
    }
}
