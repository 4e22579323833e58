/*
 * Tests the Sales screen by opening it from the main menu and driving its controls and private
 * handlers through Dialogs, then reading back SalesMaster, History, Stockmaster, AccountLedger and
 * the configuration table. The constructor gives each test a fresh database logged in as ADMIN,
 * with three items, four stock batches and two customers in different states. Helpers type into
 * grid cells by calling the CellEndEdit handler, raise the Leave handlers in the order a user
 * would, queue handlers for modal pickers before the keystroke that opens them, and queue the
 * answer to the print question before a save. Dialogs.Messages and Dialogs.Answers carry the
 * message texts and answers between the helpers and the assertions.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Microsoft.Reporting.WinForms;
using QuaraVex.Reports;
using QuaraVexBal;
using Xunit;

namespace QuaraVex.Tests
{
    /// <summary>
    /// Sales bills through the Sales screen as the menu opens it: lines, taxes and totals, the save
    /// with its stock and ledger, reopening, update and delete, the bill lookup, the batch picker
    /// and the invoice. The items and customers these tests make have codes starting S9; every
    /// test starts on a fresh database, so bill numbers start at 1.
    /// </summary>
    [Collection("database")]
    public class SalesTests : IDisposable
    {
        /// <summary>
        /// OpenSales sets this and Dispose closes it. A test that opens the screen twice must
        /// dispose the first menu itself.
        /// </summary>
        private MainMenu menu;

        /// <summary>
        /// xUnit builds a new instance for each test, so each test runs this reset and seeding. S9A
        /// has 10 at MRP 118. S9B has two batches of 5, at MRP 105 (basic 100) and MRP 110 (basic
        /// 104.7619, which with 5% tax makes 110.00). S9C has none.
        /// </summary>
        public SalesTests(SqlServerFixture server)
        {
            server.StartFresh();
            Assert.True(Program.Start("ADMIN"));
            Dialogs.Reset();
            Sql("INSERT INTO ItemGroups (ItemGroup, ItemGroupName) VALUES ('S9G', 'S9 GROUP')");
            Sql("INSERT INTO ItemMaster (ItemCode, ItemName, ItemGroup, gst, cess, mrg) VALUES ('S9A', 'S9 SOAP', 'S9G', 18, 0, 10)");
            Sql("INSERT INTO ItemMaster (ItemCode, ItemName, ItemGroup, gst, cess, mrg) VALUES ('S9B', 'S9 RICE', 'S9G', 5, 0, 8)");
            Sql("INSERT INTO ItemMaster (ItemCode, ItemName, ItemGroup, gst, cess, mrg) VALUES ('S9C', 'S9 OIL', 'S9G', 5, 0, 8)");
            Stock("S9A", 118, 80, 18, 118, 100, 10);
            Stock("S9B", 105, 70, 5, 105, 100, 5);
            Stock("S9B", 110, 75, 5, 110, 104.7619m, 5);
            Stock("S9C", 210, 150, 5, 210, 200, 0);
            // State 09 and state 27 are the two sides the tests check: CGST and SGST are expected
            // for S9IN and IGST for S9OUT. The mobile number lets a later test find S9IN by
            // number.
            Sql("INSERT INTO AccountMaster (AccountCode, AccountName, Address1, StateCode, ActGroupCode) VALUES ('S9IN', 'S9 LOCAL TRADERS', 'MAIN ROAD', '09', '100206')");
            Sql("INSERT INTO AccountMaster (AccountCode, AccountName, Address1, StateCode, ActGroupCode) VALUES ('S9OUT', 'S9 BOMBAY STORES', 'MARINE LINES', '27', '100206')");
            Sql("INSERT INTO AccountDetails (ACCOUNTCODE, MOBILENO) VALUES ('S9IN', '9876543210')");
        }

        public void Dispose()
        {
            // ToList copies the open forms first, because disposing a form removes it from
            // Application.OpenForms while the loop would still be enumerating it.
            foreach (Form form in Application.OpenForms.OfType<Sales>().ToList())
                form.Dispose();
            if (menu != null)
                menu.Dispose();
        }

        private static void Sql(string sql)
        {
            // Each seeding statement must affect exactly one row.
            Assert.Equal(1, connect.ddlOperation(sql));
        }

        /// <summary>A batch of an item with its opening quantity, as ItemMaster keeps it.</summary>
        private static void Stock(string item, decimal mrp, decimal purchrate, decimal gst, decimal salerate, decimal basicrate, decimal qty)
        {
            // InvariantCulture keeps a decimal point in the SQL whatever the machine's culture is.
            // {6} is used twice, so the opening and balance quantities start equal.
            Sql(string.Format(System.Globalization.CultureInfo.InvariantCulture,
                "INSERT INTO Stockmaster (fy, Itemcode, Mrp, PurchRate, gst, cess, mrg, Salerate, Basicrate, OQty, BQty, EffDate) VALUES ('20', '{0}', {1}, {2}, {3}, 0, 0, {4}, {5}, {6}, {6}, '20200401')",
                item, mrp, purchrate, gst, salerate, basicrate, qty));
        }

        private static DataTable Query(string sql)
        {
            return connect.selectQryDt(sql);
        }

        private static decimal Value(string sql)
        {
            // The first column of the first row is returned; a query with no rows throws instead
            // of giving zero.
            return Convert.ToDecimal(Query(sql).Rows[0][0]);
        }

        private static decimal Ledger(string bill, string account, string ttype)
        {
            // ISNULL turns "no matching ledger line" into 0, so a missing posting reads as a zero
            // amount. Only fy '20' lines passed from SALE count.
            return Value("SELECT ISNULL(SUM(Amount), 0) FROM AccountLedger WHERE FY = '20' AND VOUCHERNO = '" + bill + "' AND PassedFrom = 'SALE' AND AccountCode = '" + account + "' AND TType = '" + ttype + "'");
        }

        private static decimal BalanceQty(string item, decimal mrp)
        {
            // The MRP selects one batch of the item, since S9B has two.
            return Value("SELECT BQty FROM Stockmaster WHERE fy = '20' AND Itemcode = '" + item + "' AND Mrp = " + mrp);
        }

        /// <summary>Opens the screen as "&amp;Transactions / &amp;Sales" does; the bill number field has the focus.</summary>
        private Sales OpenSales()
        {
            // Each call replaces the menu field. The assertion after the clicks makes sure opening
            // the screen raised no message, and Single fails if more than one Sales form is open.
            menu = new MainMenu();
            menu.Show();
            ToolStripMenuItem transactions = Dialogs.Field<MenuStrip>(menu, "menuStrip").Items.Cast<ToolStripMenuItem>().Single(i => i.Text == "&Transactions");
            transactions.PerformClick();
            transactions.DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == "&Sales").PerformClick();
            Assert.Empty(Dialogs.Messages);
            return Application.OpenForms.OfType<Sales>().Single();
        }

        private static T Control<T>(Sales form, string name)
        {
            return Dialogs.Field<T>(form, name);
        }

        private static string Text(Sales form, string name)
        {
            return Control<Control>(form, name).Text;
        }

        private static DataGridView Grid(Sales form)
        {
            return Control<DataGridView>(form, "dataGridView1");
        }

        /// <summary>Types a value into a cell of the grid and leaves it.</summary>
        private static void Type(Sales form, int row, string column, object value)
        {
            // Setting a cell's Value from code does not end an edit, so the CellEndEdit handler is
            // called directly with that column's index. This is what makes the screen look up the
            // item and recompute the line.
            DataGridView grid = Grid(form);
            grid.Focus();
            grid.CurrentCell = grid[column, row];
            grid.CurrentCell.Value = value;
            Dialogs.Call(form, "dataGridView1_CellEndEdit", grid, new DataGridViewCellEventArgs(grid.Columns[column].Index, row));
        }

        private static string Cell(Sales form, int row, string column)
        {
            // EditedFormattedValue gives the text as the grid shows it, so numbers are compared in
            // their display format, such as "105.00".
            return Grid(form)[column, row].EditedFormattedValue.ToString();
        }

        /// <summary>The header of a bill: date and customer, typed and left as a user does.</summary>
        private static void Header(Sales form, DateTime date, string account)
        {
            // The date's Leave handler runs before the account's; the account's Leave fills the
            // name, address and state code that the later tax split depends on.
            Control<DateTimePicker>(form, "dtpTransdate").Value = date;
            Dialogs.Raise(form, "dtpTransdate_Leave");
            Control<TextBox>(form, "txtAccountCode").Text = account;
            Dialogs.Raise(form, "txtAccountCode_Leave");
        }

        /// <summary>Picks row <paramref name="row"/> of the next batch picker with Enter.</summary>
        private static void PickBatch(int row)
        {
            // The handler only applies to the next StockSales shown modally, so it must be queued
            // before the keystroke that opens the picker. Enter on the SALERATE cell of the given
            // row chooses that batch.
            Dialogs.OnModal<StockSales>(f =>
            {
                DataGridView grid = Dialogs.Field<DataGridView>(f, "dataGridView1");
                grid.CurrentCell = grid["SALERATE", row];
                Dialogs.Call(f, "dataGridView1_KeyDown", grid, new KeyEventArgs(Keys.Return));
            });
        }

        private static void Save(Sales form, DialogResult print)
        {
            // Exactly one message, the print question, must come from a save. The queued answer
            // replies to it, and Yes goes on to open the invoice preview.
            Dialogs.Messages.Clear();
            Dialogs.Answers.Enqueue(print);
            Dialogs.Raise(form, "btnSave_Click");
            Assert.Equal(new[] { "Print Bill ? " }, Dialogs.Messages);
            Dialogs.Messages.Clear();
        }

        private static void Open(Sales form, string bill)
        {
            // Leaving the bill number field is what loads the bill.
            Control<TextBox>(form, "txtBillno").Text = bill;
            Dialogs.Raise(form, "txtBillno_Leave");
        }

        /// <summary>
        /// Bill 1 for the in-state customer on credit: 2 soaps at 100 + 18% less 10%, and 3 bags of
        /// rice from the first of its two batches at 100 + 5%.
        /// </summary>
        private static void TypeFirstBill(Sales form)
        {
            Header(form, new DateTime(2020, 6, 1), "S9IN");
            // Index 1 is the credit payment type, which shows as "Credit" when the bill is
            // reopened.
            Control<ComboBox>(form, "ddlPymtType").SelectedIndex = 1;
            Dialogs.Raise(form, "ddlPymtType_SelectionChangeCommitted");
            // The code is typed in lower case and still finds S9A.
            Type(form, 0, "ITEMCODE", "s9a");
            Type(form, 0, "QTY", 2);
            Type(form, 0, "DISCperc", 10m);
            // The picker is queued before S9B is typed, because only S9B has two batches; row 0 is
            // its MRP 105 batch.
            PickBatch(0);
            Type(form, 1, "ITEMCODE", "S9B");
            Type(form, 1, "QTY", 3);
        }

        [Fact]
        public void ABillOfTwoItemsForAnInStateCustomerIsSavedWithItsTaxesStockAndLedger()
        {
            Sales form = OpenSales();
            Assert.Equal("1", Text(form, "txtBillno"));
            Assert.Equal("CASH", Text(form, "txtAccountCode"));
            TypeFirstBill(form);
            Assert.Equal("S9 LOCAL TRADERS", Text(form, "txtAccountName"));
            Assert.Equal("S9 RICE", Cell(form, 1, "ITEMNAME"));
            Assert.Equal("105.00", Cell(form, 1, "mrp"));
            // Soap: 200 less 20, CGST and SGST 9% each of 180. Rice: 300, 2.5% each.
            Assert.Equal(new[] { "16.20", "16.20", "0.00", "212.40" }, new[] { "CGSTAMT", "SGSTAMT", "IGSTAMT", "AMOUNT" }.Select(c => Cell(form, 0, c)));
            Assert.Equal(new[] { "7.50", "7.50", "0.00", "315.00" }, new[] { "CGSTAMT", "SGSTAMT", "IGSTAMT", "AMOUNT" }.Select(c => Cell(form, 1, c)));
            // The screen shows 527.00, while SalesMaster keeps BillAmt 527.40 and RndAmt 527.
            Assert.Equal(new[] { "500.00", "20.00", "23.70", "23.70", "0.00", "527.00" },
                         new[] { "txtSaleAmt", "txtDiscAmt", "txtCGSTAMT", "txtSGSTAMT", "txtIGSTAMT", "txtBillAmt" }.Select(c => Text(form, c)));

            Save(form, DialogResult.No);

            DataRow bill = Query("SELECT * FROM SalesMaster WHERE FY = '20' AND Billno = '1'").Rows[0];
            Assert.Equal("S9IN C", bill["Accountcode"] + " " + bill["PymtType"]);
            Assert.Equal(new[] { 500m, 20m, 23.70m, 23.70m, 0m, 527.40m, 527m, 2m },
                         new[] { "SaleAmt", "DiscAmt", "cgstamt", "sgstamt", "igstamt", "BillAmt", "RndAmt", "Itcount" }.Select(c => Convert.ToDecimal(bill[c])));
            Assert.Equal(new DateTime(2020, 6, 1), Convert.ToDateTime(bill["Transdate"]).Date);
            DataTable lines = Query("SELECT ItemCode, Mrp, Qty, Amount FROM History WHERE FY = '20' AND Billno = '1' AND Ttype = 'S' ORDER BY Ordinalno");
            Assert.Equal(new[] { "S9A 118.00 2.000 212.40", "S9B 105.00 3.000 315.00" }, lines.Rows.Cast<DataRow>().Select(r => string.Join(" ", r.ItemArray)));
            // S9A goes from 10 to 8 and the MRP 105 batch of S9B from 5 to 2; the MRP 110 batch is
            // untouched.
            Assert.Equal(8m, BalanceQty("S9A", 118));
            Assert.Equal(2m, BalanceQty("S9B", 105));
            Assert.Equal(5m, BalanceQty("S9B", 110));
            // Debits are 527 + 20 + 0.40 = 547.40 and credits are 500 + 23.70 + 23.70 = 547.40,
            // which the zero sum below confirms.
            Assert.Equal(527m, Ledger("1", "S9IN", "D"));
            Assert.Equal(500m, Ledger("1", "SALE", "C"));
            Assert.Equal(20m, Ledger("1", "DISC", "D"));
            Assert.Equal(23.70m, Ledger("1", "CGST", "C"));
            Assert.Equal(23.70m, Ledger("1", "SGST", "C"));
            Assert.Equal(0.40m, Ledger("1", "ROUNDOFF", "D"));
            Assert.Equal(0m, Value("SELECT SUM(CASE WHEN TType = 'D' THEN Amount ELSE -Amount END) FROM AccountLedger WHERE VOUCHERNO = '1'"));
            // The last sale date is kept as text in dd-MMM-yyyy form.
            Assert.Equal("01-Jun-2020", Query("SELECT CFGVARVALUE FROM DrarobexConfig WHERE CFGVARNAME = 'LTD_SALES'").Rows[0][0]);

            // The screen is ready for the next bill.
            Assert.Equal("2", Text(form, "txtBillno"));
            Assert.Equal("", Cell(form, 0, "ITEMCODE"));
        }
        [Fact]
        public void AnItemCodeTypedIntoTheGridAndTabbedOutOfFillsTheLineAndKeepsTheBill()
        {
            Sales form = OpenSales();
            Header(form, new DateTime(2020, 6, 1), "CASH");
            DataGridView grid = Grid(form);
            grid.Focus();
            grid.CurrentCell = grid["ITEMCODE", 0];
            // Here the cell is edited through its editing control rather than through Type.
            // NotifyCurrentCellDirty marks the cell changed so that the grid commits the text when
            // Tab arrives.
            grid.BeginEdit(true);
            grid.EditingControl.Text = "S9A";
            grid.NotifyCurrentCellDirty(true);
            // The Tab key as the grid takes it: the edit ends, the item is looked up, the next cell is current.
            typeof(DataGridView).GetMethod("ProcessDialogKey", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(grid, new object[] { Keys.Tab });
            Assert.Empty(Dialogs.Messages);
            // S9A has a single batch, so no picker opens, and the quantity defaults to 1.
            Assert.Equal(new[] { "S9A", "S9 SOAP", "118.00", "1" }, new[] { "ITEMCODE", "ITEMNAME", "mrp", "QTY" }.Select(c => Cell(form, 0, c)));
            Assert.Equal("CASH", Text(form, "txtAccountName"));
            Assert.Equal("01/06/2020", Text(form, "dtpTransdate"));
        }

        [Fact]
        public void ABillIsFoundThroughF1AndReopensAsItWasSaved()
        {
            Sales form = OpenSales();
            TypeFirstBill(form);
            Save(form, DialogResult.No);

            string[] listed = null;
            // The list is captured inside the handler, because the picker only exists while it is
            // shown modally.
            Dialogs.OnModal<Help_Sales>(f =>
            {
                DataGridView list = Dialogs.Field<DataGridView>(f, "dataGridView1");
                listed = list.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["BILLNO"].Value + " " + r.Cells["AccountName"].Value).ToArray();
                list.CurrentCell = list["BILLNO", 0];
                Dialogs.Call(f, "dgvSalesMasterList_KeyDown", list, new KeyEventArgs(Keys.Return));
            });
            // F1 on the bill number field opens the picker queued above.
            Dialogs.Call(form, "txtBillno_KeyDown", form, new KeyEventArgs(Keys.F1));
            Assert.Equal(new[] { "1 S9 LOCAL TRADERS" }, listed);
            Assert.Equal("1", Text(form, "txtBillno"));
            Dialogs.Raise(form, "txtBillno_Leave");

            Assert.Empty(Dialogs.Messages);
            // A reopened bill turns the save button into &Update and enables Delete.
            Assert.Equal(new[] { "S9IN", "S9 LOCAL TRADERS", "MAIN ROAD", "09", "01/06/2020", "Credit", "&Update" },
                         new[] { "txtAccountCode", "txtAccountName", "txtAddress1", "txtstatecode", "dtpTransdate", "ddlPymtType", "btnSave" }.Select(c => Text(form, c)));
            Assert.True(Control<Button>(form, "btnDelete").Enabled);
            Assert.Equal(new[] { "S9A", "S9 SOAP", "2", "10.000", "212.40" }, new[] { "ITEMCODE", "ITEMNAME", "QTY", "DISCperc", "AMOUNT" }.Select(c => Cell(form, 0, c)));
            Assert.Equal(new[] { "S9B", "105.00", "3", "7.50", "315.00" }, new[] { "ITEMCODE", "mrp", "QTY", "CGSTAMT", "AMOUNT" }.Select(c => Cell(form, 1, c)));
            Assert.Equal("", Cell(form, 2, "ITEMCODE"));
            Assert.Equal(new[] { "500.00", "20.00", "23.70", "23.70", "0.00", "527.00" },
                         new[] { "txtSaleAmt", "txtDiscAmt", "txtCGSTAMT", "txtSGSTAMT", "txtIGSTAMT", "txtBillAmt" }.Select(c => Text(form, c)));
        }

        [Fact]
        public void ABillOpenedFromAnotherScreenShowsThatBill()
        {
            Sales form = OpenSales();
            TypeFirstBill(form);
            Save(form, DialogResult.No);

            // As VatSalesReport's drill-down opens it: the bill number field gets the focus first.
            Sales called = new Sales("1");
            called.Show();
            Dialogs.Raise(called, "txtBillno_Enter");
            Assert.Equal("1", Text(called, "txtBillno"));
            Dialogs.Raise(called, "txtBillno_Leave");
            Assert.Equal("S9 LOCAL TRADERS", Text(called, "txtAccountName"));
            Assert.Equal("S9B", Cell(called, 1, "ITEMCODE"));
            Assert.Equal("527.00", Text(called, "txtBillAmt"));
            Assert.False(Control<Button>(called, "btnSave").Enabled);
        }

        [Fact]
        public void AnUpdateReplacesTheBillsStockAndLedgerAndADeleteReversesThem()
        {
            Sales form = OpenSales();
            TypeFirstBill(form);
            Save(form, DialogResult.No);

            Open(form, "1");
            // Only the soap quantity changes, from 2 to 1.
            Type(form, 0, "QTY", 1);
            Save(form, DialogResult.No);
            // Soap: 100 less 10, 8.10 CGST and SGST; rice as before. 421.20 is rounded to 421.
            Assert.Equal(new[] { 400m, 10m, 15.60m, 421.20m, 421m }, new[] { "SaleAmt", "DiscAmt", "cgstamt", "BillAmt", "RndAmt" }
                         .Select(c => Value("SELECT " + c + " FROM SalesMaster WHERE Billno = '1'")));
            Assert.Equal(2m, Value("SELECT COUNT(*) FROM History WHERE Billno = '1'"));
            // S9A reads 9, not 7: the update puts back the first save's 2 before taking 1.
            Assert.Equal(9m, BalanceQty("S9A", 118));
            Assert.Equal(2m, BalanceQty("S9B", 105));
            Assert.Equal(421m, Ledger("1", "S9IN", "D"));
            Assert.Equal(400m, Ledger("1", "SALE", "C"));
            Assert.Equal(0.20m, Ledger("1", "ROUNDOFF", "D"));
            // The update keeps one bill and two lines, so they are replaced rather than added.
            Assert.Equal(1m, Value("SELECT COUNT(*) FROM SalesMaster"));

            Open(form, "1");
            Dialogs.Answers.Enqueue(DialogResult.Yes);
            // The queued Yes answers the delete question.
            Dialogs.Raise(form, "btnDelete_Click");
            Assert.Equal(new[] { "Delete invoice ?" }, Dialogs.Messages);
            // The SalesMaster row stays, with its rounded amount zeroed, while History and the
            // ledger are emptied and both batches return to 10 and 5.
            Assert.Equal(0m, Value("SELECT RndAmt FROM SalesMaster WHERE Billno = '1'"));
            Assert.Equal(0m, Value("SELECT COUNT(*) FROM History"));
            Assert.Equal(10m, BalanceQty("S9A", 118));
            Assert.Equal(5m, BalanceQty("S9B", 105));
            Assert.Equal(0m, Value("SELECT COUNT(*) FROM AccountLedger"));
        }

        [Fact]
        public void AFreightTypoSavesNothingAndACessItemsBillCreditsItsCess()
        {
            Sql("INSERT INTO ItemMaster (ItemCode, ItemName, ItemGroup, gst, cess, mrg) VALUES ('S9D', 'S9 COLA', 'S9G', 5, 1, 8)");
            Sql("INSERT INTO Stockmaster (fy, Itemcode, Mrp, PurchRate, gst, cess, mrg, Salerate, Basicrate, OQty, BQty, EffDate) VALUES ('20', 'S9D', 106, 80, 5, 1, 0, 106, 100, 5, 5, '20200401')");
            Sales form = OpenSales();
            Header(form, new DateTime(2020, 6, 1), "S9IN");
            Control<ComboBox>(form, "ddlPymtType").SelectedIndex = 1;
            Dialogs.Raise(form, "ddlPymtType_SelectionChangeCommitted");
            Type(form, 0, "ITEMCODE", "S9D");
            Type(form, 0, "QTY", 1);
            // The freight text holds a letter O rather than a zero, which the calculation rejects.
            Control<TextBox>(form, "txtFrtAmt").Text = "5O";
            Dialogs.Messages.Clear();
            // The calculation's error is answered; a print question, which must not come, is refused.
            Dialogs.Answers.Enqueue(DialogResult.None);
            Dialogs.Answers.Enqueue(DialogResult.No);
            Dialogs.Raise(form, "btnSave_Click");
            Assert.Single(Dialogs.Messages);
            // The unused No is cleared so that it cannot answer a later question.
            Dialogs.Answers.Clear();
            Assert.Equal(0m, Value("SELECT COUNT(*) FROM SalesMaster"));

            Control<TextBox>(form, "txtFrtAmt").Text = "";
            Save(form, DialogResult.No);
            // 100 + 2.50 CGST + 2.50 SGST + 1.00 cess.
            Assert.Equal(106m, Ledger("1", "S9IN", "D"));
            Assert.Equal(1m, Ledger("1", "CESS", "C"));
            Assert.Equal(0m, Value("SELECT SUM(CASE WHEN TType = 'D' THEN Amount ELSE -Amount END) FROM AccountLedger WHERE VOUCHERNO = '1'"));
        }

        [Fact]
        public void AnOutOfStateCustomerIsChargedIgstAndAnInStateOneFoundByMobileCgstAndSgst()
        {
            Sales form = OpenSales();
            Control<DateTimePicker>(form, "dtpTransdate").Value = new DateTime(2020, 6, 1);
            // The account picker is queued before F1. Its search for "S9 BOMBAY" with Enter
            // chooses S9OUT.
            Dialogs.OnModal<Help_AccountList>(f =>
            {
                Dialogs.Field<TextBox>(f, "txtSearchStr").Text = "S9 BOMBAY";
                Dialogs.Call(f, "txtSearchStr_KeyDown", f, new KeyEventArgs(Keys.Return));
            });
            Dialogs.Call(form, "txtAccountCode_KeyDown", form, new KeyEventArgs(Keys.F1));
            Assert.Equal("S9OUT", Text(form, "txtAccountCode"));
            Dialogs.Raise(form, "txtAccountCode_Leave");
            Assert.Equal("27", Text(form, "txtstatecode"));

            Dialogs.OnModal<Help_Items>(f =>
            {
                Dialogs.Field<TextBox>(f, "txtSearchStr").Text = "S9 SOAP";
                Dialogs.Call(f, "txtSearchStr_KeyDown", f, new KeyEventArgs(Keys.Return));
            });
            Grid(form).Focus();
            Grid(form).CurrentCell = Grid(form)["ITEMCODE", 0];
            Dialogs.Call(form, "dataGridView1_KeyDown", form, new KeyEventArgs(Keys.F1));
            // IGST is 18% of 100 = 18 for one soap, with nothing under CGST.
            Assert.Equal(new[] { "S9A", "118.00", "1", "18.00", "0.00", "118.00" }, new[] { "ITEMCODE", "mrp", "QTY", "IGSTAMT", "CGSTAMT", "AMOUNT" }.Select(c => Cell(form, 0, c)));
            // Passing the account field again keeps the out-of-state split.
            Dialogs.Raise(form, "txtAccountCode_Leave");
            Type(form, 0, "QTY", 2);
            // Two soaps give 200, with IGST 36, totalling 236.
            Assert.Equal(new[] { "36.00", "0.00", "236.00" }, new[] { "IGSTAMT", "CGSTAMT", "AMOUNT" }.Select(c => Cell(form, 0, c)));
            Save(form, DialogResult.No);
            Assert.Equal(36m, Value("SELECT igstamt FROM SalesMaster WHERE Billno = '1'"));
            Assert.Equal(36m, Ledger("1", "IGST", "C"));

            // The next bill: the customer is found by the mobile number, which fills the name first.
            Dialogs.Raise(form, "txtBillno_Enter");
            Assert.Equal("2", Text(form, "txtBillno"));
            Control<DateTimePicker>(form, "dtpTransdate").Value = new DateTime(2020, 6, 2);
            Control<TextBox>(form, "txtMobileno").Text = "9876543210";
            Dialogs.Raise(form, "txtMobileno_Leave");
            Assert.Equal("S9 LOCAL TRADERS", Text(form, "txtAccountName"));
            Dialogs.Raise(form, "txtAccountCode_Leave");
            Type(form, 0, "ITEMCODE", "S9A");
            Type(form, 0, "QTY", 2);
            // The same two soaps for S9IN split 36 into CGST 18 and SGST 18.
            Assert.Equal(new[] { "0.00", "18.00", "18.00", "236.00" }, new[] { "IGSTAMT", "CGSTAMT", "SGSTAMT", "AMOUNT" }.Select(c => Cell(form, 0, c)));
        }

        [Fact]
        public void TheInvoicePreviewHoldsTheBillsRowsAndTheAmountInWords()
        {
            Sales form = OpenSales();
            TypeFirstBill(form);
            string shown = null;
            // The preview's text is read inside the handler, which then closes the form so that
            // the save can finish.
            Dialogs.OnModal<Report_SalesInvoice>(f =>
            {
                shown = Dialogs.Field<ReportViewer>(f, "reportViewer1").Controls[0].Text;
                f.Close();
            });
            Save(form, DialogResult.Yes);

            string[] lines = shown.Split(new[] { Environment.NewLine }, StringSplitOptions.None);
            Assert.Contains("firmname: Northwind Retail Co.", lines);
            // The amount in words begins with a space, so two spaces follow the colon.
            Assert.Contains("amtinwords:  Five Hundred Twenty Seven Only", lines);
            // Each invoice row starts with the bill number 1, and the soap row ends with the
            // rounded 527.
            Assert.Single(lines, l => l.StartsWith("1 ") && l.Contains("S9 LOCAL TRADERS") && l.Contains("S9 SOAP") && l.Contains("212.40") && l.EndsWith("527"));
            Assert.Single(lines, l => l.StartsWith("1 ") && l.Contains("S9 RICE") && l.Contains("315.00"));
            // The tax summary: 180 taxed at 18%, 300 at 5%.
            Assert.Single(lines, l => System.Text.RegularExpressions.Regex.IsMatch(l, @"^18\.00\s+180\.00\s+16\.20\s+16\.20\s+0\.00$"));
            Assert.Single(lines, l => System.Text.RegularExpressions.Regex.IsMatch(l, @"^5\.00\s+300\.00\s+7\.50\s+7\.50\s+0\.00$"));
        }

        [Fact]
        public void AnUnknownItemCodeOrAnItemWithNoStockLeftIsRefused()
        {
            Sales form = OpenSales();
            Header(form, new DateTime(2020, 6, 1), "CASH");
            Type(form, 0, "ITEMCODE", "S9X");
            // An unknown code gives one message and clears the cell.
            Assert.Equal(new[] { "Invalid Item Code" }, Dialogs.Messages);
            Assert.Equal("", Cell(form, 0, "ITEMCODE"));

            // All ten soaps go on one bill; the next bill finds none.
            Type(form, 0, "ITEMCODE", "S9A");
            Type(form, 0, "QTY", 10);
            Save(form, DialogResult.No);
            Assert.Equal(0m, BalanceQty("S9A", 118));
            // Save has cleared the messages, so the next assertion sees only the new one.
            Header(form, new DateTime(2020, 6, 1), "CASH");
            Type(form, 0, "ITEMCODE", "S9A");
            // Once the balance is 0, no batch offers a rate, and the MRP stays empty.
            Assert.Equal(new[] { "Rate not found" }, Dialogs.Messages);
            Assert.Equal("", Cell(form, 0, "mrp"));
        }

        [Fact]
        public void CreditIsRefusedForTheCashCustomer()
        {
            Sales form = OpenSales();
            Header(form, new DateTime(2020, 6, 1), "CASH");
            Control<ComboBox>(form, "ddlPymtType").SelectedIndex = 1;
            Dialogs.Raise(form, "ddlPymtType_SelectionChangeCommitted");
            Assert.Equal(new[] { "Cannot select credit for cash sales" }, Dialogs.Messages);
            // The refused choice falls back to Cash.
            Assert.Equal("Cash", Text(form, "ddlPymtType"));
        }

        [Fact]
        public void ABillOlderThanTheLastSaleIsLockedForAUserOtherThanAdmin()
        {
            Sales form = OpenSales();
            TypeFirstBill(form);
            Save(form, DialogResult.No);
            Header(form, new DateTime(2020, 6, 5), "CASH");
            Type(form, 0, "ITEMCODE", "S9A");
            Type(form, 0, "QTY", 1);
            Save(form, DialogResult.No);
            // The second bill, dated 5 June, moves the last sale date on from 1 June.
            Assert.Equal("05-Jun-2020", Query("SELECT CFGVARVALUE FROM DrarobexConfig WHERE CFGVARNAME = 'LTD_SALES'").Rows[0][0]);
            form.Dispose();
            menu.Dispose();

            // The clerk is a non-admin, active user with a single UserRights row.
            Sql("INSERT INTO UserMaster (UserID, UserName, adminyn, ActiveYN) VALUES ('S9CLERK', 'Counter clerk', 'N', 'Y')");
            Sql("INSERT INTO UserRights (USERID, MENUID) VALUES ('S9CLERK', 43)");
            Assert.True(Program.Start("S9CLERK"));
            form = OpenSales();
            Open(form, "1");
            // Bill 1 is dated 1 June, before the last sale date, so for this user it opens
            // read-only with save and delete disabled.
            Assert.False(Control<Button>(form, "btnSave").Enabled);
            Assert.False(Control<Button>(form, "btnDelete").Enabled);
            Assert.True(Grid(form).ReadOnly);
            Assert.EndsWith("-Unauthorised Access-Bill locked for editing", form.Text);
            Dialogs.Raise(form, "txtBillno_Enter");
            Open(form, "2");
            // Bill 2 is dated on the last sale date itself and stays editable.
            Assert.True(Control<Button>(form, "btnSave").Enabled);
            Assert.False(Grid(form).ReadOnly);
        }

        [Fact]
        public void TheBatchPickerOffersTheItemsBatchesAndTheCustomersLastRateIsReused()
        {
            Sales form = OpenSales();
            Header(form, new DateTime(2020, 6, 1), "S9IN");
            string[] batches = null;
            // The handler records each batch's MRP and balance, then picks row 1, the MRP 110
            // batch.
            Dialogs.OnModal<StockSales>(f =>
            {
                DataGridView grid = Dialogs.Field<DataGridView>(f, "dataGridView1");
                batches = grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["mrp"].FormattedValue + " " + r.Cells["BQTY"].FormattedValue).ToArray();
                grid.CurrentCell = grid["SALERATE", 1];
                Dialogs.Call(f, "dataGridView1_KeyDown", grid, new KeyEventArgs(Keys.Return));
            });
            Type(form, 0, "ITEMCODE", "S9B");
            Assert.Equal(new[] { "105.00 5.000", "110.00 5.000" }, batches);
            // The basic rate 104.7619 shows as 104.76.
            Assert.Equal(new[] { "110.00", "75.000", "110.00", "104.76", "1" }, new[] { "mrp", "PurchRate", "SALERATE", "BASICRATE", "QTY" }.Select(c => Cell(form, 0, c)));
            // F1 on the rate picks again: the first batch, sold to this customer at 95 before tax.
            PickBatch(0);
            Grid(form).CurrentCell = Grid(form)["SALERATE", 0];
            Dialogs.Call(form, "dataGridView1_KeyDown", form, new KeyEventArgs(Keys.F1));
            // A basic rate of 95 at 5% makes a sale rate of 95 × 1.05 = 99.75.
            Type(form, 0, "BASICRATE", 95m);
            Assert.Equal("99.75", Cell(form, 0, "SALERATE"));
            Save(form, DialogResult.No);
            // The MRP 105 batch drops from 5 to 4.
            Assert.Equal(4m, BalanceQty("S9B", 105));

            Header(form, new DateTime(2020, 6, 2), "S9IN");
            PickBatch(1);
            Type(form, 0, "ITEMCODE", "S9B");
            // On the MRP 110 batch the stock rate of 110 applies, because the customer's earlier
            // rate was given on the other batch.
            Assert.Equal(new[] { "110.00", "110.00" }, new[] { "mrp", "SALERATE" }.Select(c => Cell(form, 0, c)));
            PickBatch(0);
            Grid(form).CurrentCell = Grid(form)["SALERATE", 0];
            Dialogs.Call(form, "dataGridView1_KeyDown", form, new KeyEventArgs(Keys.F1));
            // Picking the MRP 105 batch again brings back 95 before tax and 99.75 with tax, the
            // rates of this customer's last sale on that batch.
            Assert.Equal(new[] { "105.00", "99.75", "95.00" }, new[] { "mrp", "SALERATE", "BASICRATE" }.Select(c => Cell(form, 0, c)));
        }
    }
}
