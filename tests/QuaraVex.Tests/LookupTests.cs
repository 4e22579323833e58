using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using QuaraVexBal;
using Xunit;

namespace QuaraVex.Tests
{
    /// <summary>
    /// The item, HSN, group and bill lookups and the batch and pending-bill pickers: each lists,
    /// narrows on the text typed into its search box, and hands the picked row to its caller as the
    /// caller reads it; Esc hands back nothing.
    /// </summary>
    [Collection("database")]
    public class LookupTests
    {
        /// <summary>
        /// Static because OnDialog and Rethrow are static. It holds what the posted action threw
        /// inside the dialog's message loop until Rethrow reports it on the test's side.
        /// </summary>
        private static Exception failure;

        public LookupTests()
        {
            // Every test signs in afresh, and a failed start stops the test before any form opens.
            Assert.True(Program.Start("ADMIN"));
            // Rethrow requires Dialogs.Messages to be empty, so each test starts from a reset.
            Dialogs.Reset();
            // The field is shared by all tests in the class, so an earlier test's failure must not
            // surface here.
            failure = null;
        }

        /// <summary>
        /// Drives the next modal T as a user would, posted to its message loop so that a message box
        /// it raises is answered (and recorded) meanwhile; Rethrow then fails the test on what went
        /// wrong in it.
        /// </summary>
        private static void OnDialog<T>(Action<T> act) where T : Form
        {
            // Posting waits until ShowDialog's loop is running. An inline call would run the
            // action before the dialog is shown and would block that loop.
            Dialogs.OnModal<T>(f => f.BeginInvoke((MethodInvoker)delegate
            {
                // An exception thrown here would escape into the modal loop, so it is kept for
                // Rethrow. Closing a form the action left open lets ShowDialog return instead of
                // hanging the test.
                try { act(f); }
                catch (Exception e) { failure = e; }
                finally { if (f.Visible) f.Close(); }
            }));
        }

        private static void Rethrow()
        {
            // Lets anything still posted run before the checks.
            Application.DoEvents();
            if (failure != null)
                throw new Exception("in the dialog", failure);
            // A lookup is expected to pick without raising any message box. A message recorded
            // while the dialog ran fails the test.
            Assert.Empty(Dialogs.Messages);
        }

        private static void Sql(string sql)
        {
            // Each statement here writes exactly one row. Any other count, as from a duplicate
            // key, fails at once.
            Assert.Equal(1, connect.ddlOperation(sql));
        }

        private static string[] Column(Form f, string column)
        {
            // The grid's rows in display order, so this shows what narrowing has left.
            return Dialogs.Field<DataGridView>(f, "dataGridView1").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[column].Value.ToString()).ToArray();
        }

        private static void Type(Form f, string text)
        {
            // Setting Text raises TextChanged as typing does, and the dialog narrows on that.
            Dialogs.Field<TextBox>(f, "txtSearchStr").Text = text;
        }

        private static void PressInSearchBox(Form f, Keys key)
        {
            // Runs the form's own KeyDown handler, so the key takes the same path as a real
            // keypress.
            Dialogs.Call(f, "txtSearchStr_KeyDown", Dialogs.Field<TextBox>(f, "txtSearchStr"), new KeyEventArgs(key));
        }

        private static void PressOnGrid(Form f, Keys key)
        {
            Dialogs.Call(f, "dataGridView1_KeyDown", Dialogs.Field<DataGridView>(f, "dataGridView1"), new KeyEventArgs(key));
        }

        private static void DoubleClickRow(Form f, int row)
        {
            DataGridView grid = Dialogs.Field<DataGridView>(f, "dataGridView1");
            // The current cell must be a visible one; WinForms refuses a hidden cell as
            // CurrentCell.
            grid.CurrentCell = grid[grid.Columns.Cast<DataGridViewColumn>().First(c => c.Visible).Index, row];
            // A click count of 2 makes this a double click.
            Dialogs.Call(f, "dataGridView1_MouseDoubleClick", grid, new MouseEventArgs(MouseButtons.Left, 2, 0, 0, 0));
        }

        [Fact]
        public void F1OnTheHsnCodeOfCommodityMasterListsNarrowsAndFillsThePick()
        {
            // The "L5" prefix keeps these rows apart from others in the shared database. The full
            // list is therefore checked with Contains, not Equal.
            Sql("INSERT INTO CommodityMaster (hsncode, hsndesc) VALUES ('L5H01', 'L5 TEA LEAVES')");
            Sql("INSERT INTO CommodityMaster (hsncode, hsndesc) VALUES ('L5H02', 'L5 COFFEE BEANS')");
            CommodityMaster form = new CommodityMaster();
            form.Show();
            TextBox code = Dialogs.Field<TextBox>(form, "txtHSNCODE");

            string[] listed = null, narrowed = null;
            OnDialog<Help_CommCodes>(f =>
            {
                listed = Column(f, "HSNCODE");
                Type(f, "COFFEE");
                narrowed = Column(f, "HSNCODE");
                // Enter in the search box picks the single row the narrowing left.
                PressInSearchBox(f, Keys.Return);
            });
            // F1 opens Help_CommCodes modally. The handler returns only after OnDialog's action
            // has closed it.
            Dialogs.Call(form, "txtCommCode_KeyDown", code, new KeyEventArgs(Keys.F1));
            Rethrow();

            Assert.Contains("L5H01", listed);
            Assert.Contains("L5H02", listed);
            // "COFFEE" matches only a description, yet the narrowed list shows its code, L5H02.
            Assert.Equal(new[] { "L5H02" }, narrowed);
            Assert.Equal("L5H02", code.Text);
            form.Dispose();
        }

        [Fact]
        public void EscOnTheHsnListLeavesCommodityMastersCodeAsTyped()
        {
            Sql("INSERT INTO CommodityMaster (hsncode, hsndesc) VALUES ('L5H03', 'L5 SUGAR')");
            CommodityMaster form = new CommodityMaster();
            form.Show();
            TextBox code = Dialogs.Field<TextBox>(form, "txtHSNCODE");
            code.Text = "L5H0";

            string picked = null;
            OnDialog<Help_CommCodes>(f =>
            {
                PressOnGrid(f, Keys.Escape);
                picked = f.v_KeyPressed;
            });
            Dialogs.Call(form, "txtCommCode_KeyDown", code, new KeyEventArgs(Keys.F1));
            Rethrow();

            Assert.Equal("ESCAPE", picked);
            // Esc must leave the partial code "L5H0" exactly as typed, not cleared.
            Assert.Equal("L5H0", code.Text);
            form.Dispose();
        }

        /// <summary>
        /// Help_Items is driven here as its callers, ItemMaster, Sales, SalesReturn and PurchaseReturn,
        /// open it.
        /// </summary>
        [Fact]
        public void ItemListStartsOnTheCallersRateNarrowsOnTypingAndReturnsThePickedRate()
        {
            Sql("INSERT INTO ItemGroups (ItemGroup, ItemGroupName) VALUES ('L5G', 'L5 GROCERY')");
            Sql("INSERT INTO ItemMaster (ItemCode, ItemName, ItemGroup, hsncode, gst, cess) VALUES ('L5I01', 'L5 GREEN TEA', 'L5G', NULL, 5, 0)");
            Sql("INSERT INTO ItemMaster (ItemCode, ItemName, ItemGroup, hsncode, gst, cess) VALUES ('L5I02', 'L5 BLACK TEA', 'L5G', NULL, 12, 1)");
            // Two rates for L5I01. Basic rate is sale rate without the 5% GST: 95 / 1.05 ≈ 90.4762
            // and 110 / 1.05 ≈ 104.7619.
            Sql("INSERT INTO Stockmaster (fy, Itemcode, Mrp, PurchRate, gst, cess, Salerate, Basicrate) VALUES ('20', 'L5I01', 100, 80, 5, 0, 95, 90.4762)");
            Sql("INSERT INTO Stockmaster (fy, Itemcode, Mrp, PurchRate, gst, cess, Salerate, Basicrate) VALUES ('20', 'L5I01', 120, 96, 5, 0, 110, 104.7619)");

            Help_Items first = null;
            string[] narrowed = null;
            OnDialog<Help_Items>(f =>
            {
                first = f;
                // Opened on MRP 120 and purchase rate 96, the list starts on the second rate row,
                // not the first.
                Assert.Equal(new object[] { "L5I01", 120m, 96m, 110m, 104.7619m }, new object[] { f.v_ItemCode, f.d_Mrp, f.d_PurchRate, f.d_SaleRate, f.d_BasicRate });
                // Letters typed on the grid go to the search box.
                PressOnGrid(f, Keys.B);
                // "B" then "L" build "BL" in the search box, which matches only L5 BLACK TEA.
                PressOnGrid(f, Keys.L);
                narrowed = Column(f, "ITEMCODE");
                PressOnGrid(f, Keys.Return);
            });
            new Help_Items("L5I01", 120m, 96m).ShowDialog();
            Rethrow();

            Assert.Equal("BL", Dialogs.Field<TextBox>(first, "txtSearchStr").Text);
            Assert.Equal(new[] { "L5I02" }, narrowed);
            Assert.Equal("ENTER", first.v_KeyPressed);
            // L5I02 has no Stockmaster row, so its rates come back as 0. Its NULL hsncode comes
            // back as "". GST 12 and cess 1 come from ItemMaster.
            Assert.Equal(new object[] { "L5I02", "L5 BLACK TEA", "", 0m, 0m, 0m, 12m, 1m },
                         new object[] { first.v_ItemCode, first.d_ItemName, first.d_hsncode, first.d_Mrp, first.d_PurchRate, first.d_SaleRate, first.d_GST, first.d_CESS });

            Help_Items second = null;
            OnDialog<Help_Items>(f =>
            {
                second = f;
                Type(f, "L5 GREEN");
                // Compared as 0.00 text so the decimal scale the grid holds does not matter. Both
                // rates of L5I01 are listed, MRP 100 first.
                Assert.Equal(new[] { "100.00", "120.00" }, Column(f, "mrp").Select(m => Convert.ToDecimal(m).ToString("0.00")).ToArray());
                DoubleClickRow(f, 0);
            });
            // Opened on the code alone, so row 0 is the MRP 100 rate.
            new Help_Items("L5I01").ShowDialog();
            Rethrow();
            // The pick returns that row's whole rate: 100, 80 and 95, with GST 5.
            Assert.Equal(new object[] { "DOUBLECLICK", "L5I01", 100m, 80m, 95m, 5m }, new object[] { second.v_KeyPressed, second.v_ItemCode, second.d_Mrp, second.d_PurchRate, second.d_SaleRate, second.d_GST });
        }

        /// <summary>Driven as its caller, ItemGroups, opens it.</summary>
        [Fact]
        public void ItemGroupListNarrowsAndReturnsThePickedGroup()
        {
            Sql("INSERT INTO ItemGroups (ItemGroup, ItemGroupName) VALUES ('L5G1', 'L5 DAIRY')");
            Sql("INSERT INTO ItemGroups (ItemGroup, ItemGroupName) VALUES ('L5G2', 'L5 BAKERY')");

            Help_ItemGroups dialog = new Help_ItemGroups("L5G2");
            string current = null;
            string[] listed = null, narrowed = null;
            OnDialog<Help_ItemGroups>(f =>
            {
                // Read before any pick: the group the dialog was opened on.
                current = f.v_ItemGroup;
                listed = Column(f, "ITEMGROUP");
                Type(f, "DAIRY");
                narrowed = Column(f, "ITEMGROUP");
                PressInSearchBox(f, Keys.Return);
            });
            dialog.ShowDialog();
            Rethrow();

            Assert.Equal("L5G2", current);
            Assert.Contains("L5G1", listed);
            Assert.Equal(new[] { "L5G1" }, narrowed);
            Assert.Equal(new[] { "ENTER", "L5G1" }, new[] { dialog.v_KeyPressed, dialog.v_ItemGroup });
        }

        /// <summary>Driven as its caller, Sales, opens it.</summary>
        [Fact]
        public void SalesBillListShowsTheYearsLatestBillsFirstAndReturnsThePick()
        {
            Sql("INSERT INTO SalesMaster (FY, Billno, Transdate, PymtType, Accountcode, Accountname, SaleAmt, cgstamt, sgstamt, BillAmt, Itcount) VALUES ('20', 'L5S1', '20200410', 'P', 'CASH', 'L5 RAMESH', 100, 2.5, 2.5, 105, 1)");
            Sql("INSERT INTO SalesMaster (FY, Billno, Transdate, PymtType, Accountcode, Accountname, SaleAmt, cgstamt, sgstamt, BillAmt, Itcount) VALUES ('20', 'L5S2', '20200502', 'C', 'CASH', 'L5 SURESH', 200, 5, 5, 210, 2)");
            // This FY '19' bill also matches "L5 ", yet the list must leave it out.
            Sql("INSERT INTO SalesMaster (FY, Billno, Transdate, PymtType, Accountcode, Accountname, BillAmt) VALUES ('19', 'L5S0', '20190502', 'P', 'CASH', 'L5 LAST YEAR', 50)");

            Help_Sales dialog = new Help_Sales(300, string.Empty);
            string[] bills = null, dates = null, gst = null;
            OnDialog<Help_Sales>(f =>
            {
                Type(f, "L5 ");
                bills = Column(f, "BILLNO");
                dates = Column(f, "TransDate");
                // GSTAMT is cgst plus sgst: 5 + 5 = 10 for L5S2 and 2.5 + 2.5 = 5 for L5S1.
                gst = Column(f, "GSTAMT").Select(m => Convert.ToDecimal(m).ToString("0.00")).ToArray();
                // Narrowing also works on the account name: "L5 RAM" leaves only L5S1.
                Type(f, "L5 RAM");
                PressInSearchBox(f, Keys.Return);
            });
            dialog.ShowDialog();
            Rethrow();

            // Latest first: L5S2 of 2 May comes before L5S1 of 10 April.
            Assert.Equal(new[] { "L5S2", "L5S1" }, bills);
            // Transdate stored as 20200502 is shown as 02/05/2020.
            Assert.Equal(new[] { "02/05/2020", "10/04/2020" }, dates);
            Assert.Equal(new[] { "10.00", "5.00" }, gst);
            Assert.Equal(new[] { "ENTER", "L5S1" }, new[] { dialog.v_KeyPressed, dialog.v_Billno });
        }

        /// <summary>Driven as its caller, SalesReturn, opens it.</summary>
        [Fact]
        public void SalesReturnListStartsOnTheGivenBillAndReturnsThePick()
        {
            Sql("INSERT INTO SalesReturn (FY, Billno, Transdate, PymtType, Accountcode, Accountname, BillAmt, Itcount) VALUES ('20', 'L5R1', '20200411', 'P', 'CASH', 'L5 RAMESH', 105, 1)");
            Sql("INSERT INTO SalesReturn (FY, Billno, Transdate, PymtType, Accountcode, Accountname, BillAmt, Itcount) VALUES ('20', 'L5R2', '20200412', 'P', 'CASH', 'L5 SURESH', 210, 2)");

            Help_SalesReturn dialog = new Help_SalesReturn("1", 100, "L5R1");
            string current = null;
            string[] narrowed = null;
            OnDialog<Help_SalesReturn>(f =>
            {
                current = f.v_Billno;
                // Narrows on the account name, which leaves L5R2 only.
                Type(f, "L5 SUR");
                narrowed = Column(f, "BILLNO");
                DoubleClickRow(f, 0);
            });
            dialog.ShowDialog();
            Rethrow();

            Assert.Equal("L5R1", current);
            Assert.Equal(new[] { "L5R2" }, narrowed);
            Assert.Equal(new[] { "DOUBLECLICK", "L5R2" }, new[] { dialog.v_KeyPressed, dialog.v_Billno });
        }

        /// <summary>Driven as its caller, SalesReceipts, opens it.</summary>
        [Fact]
        public void SalesReceiptListNarrowsOnTheNumberAndReturnsThePick()
        {
            Sql("INSERT INTO ReceiptMaster (FY, Receiptno, Transdate, PymtMode, ReceiptAmt, DiscAmt) VALUES ('20', 'L5C1', '20200413', 'CASH', 500, 0)");
            Sql("INSERT INTO ReceiptMaster (FY, Receiptno, Transdate, PymtMode, ReceiptAmt, DiscAmt) VALUES ('20', 'L5C2', '20200414', 'CASH', 700, 5)");

            Help_SalesReceipts dialog = new Help_SalesReceipts(string.Empty);
            string[] listed = null, narrowed = null;
            OnDialog<Help_SalesReceipts>(f =>
            {
                listed = Column(f, "RECEIPTNO");
                Type(f, "L5C1");
                narrowed = Column(f, "RECEIPTNO");
                PressInSearchBox(f, Keys.Return);
            });
            dialog.ShowDialog();
            Rethrow();

            Assert.Contains("L5C2", listed);
            Assert.Equal(new[] { "L5C1" }, narrowed);
            Assert.Equal(new[] { "ENTER", "L5C1" }, new[] { dialog.v_KeyPressed, dialog.v_Receiptno });
        }

        /// <summary>Driven as its caller, PurchaseReturn, opens it.</summary>
        [Fact]
        public void PurchaseReturnListNarrowsOnTheSupplierAndReturnsThePick()
        {
            Sql("INSERT INTO AccountMaster (AccountCode, AccountName, ActGroupCode) VALUES ('L5SUP1', 'L5 WHOLESALE TRADERS', '500102')");
            Sql("INSERT INTO AccountMaster (AccountCode, AccountName, ActGroupCode) VALUES ('L5SUP2', 'L5 FARM SUPPLIES', '500102')");
            // A purchase return holds only the account code. The name the list shows and narrows
            // on comes from AccountMaster.
            Sql("INSERT INTO PurchaseReturn (FY, Billno, Transdate, Accountcode, Purchamt, Invamt, ItCount) VALUES ('20', 'L5P1', '20200415', 'L5SUP1', 300, 315, 1)");
            Sql("INSERT INTO PurchaseReturn (FY, Billno, Transdate, Accountcode, Purchamt, Invamt, ItCount) VALUES ('20', 'L5P2', '20200416', 'L5SUP2', 400, 420, 2)");

            Help_PurchaseReturn dialog = new Help_PurchaseReturn(string.Empty);
            string[] names = null;
            OnDialog<Help_PurchaseReturn>(f =>
            {
                Type(f, "FARM");
                names = Column(f, "AccountName");
                PressOnGrid(f, Keys.Return);
            });
            dialog.ShowDialog();
            Rethrow();

            Assert.Equal(new[] { "L5 FARM SUPPLIES" }, names);
            Assert.Equal(new[] { "ENTER", "L5P2" }, new[] { dialog.v_KeyPressed, dialog.v_Billno });
        }

        /// <summary>
        /// The sales of the item to the party, as SalesReturn passes them (SalesReturn_ItemPurchased).
        /// </summary>
        [Fact]
        public void SalesReturnPickerStartsOnTheLinesRateAndReturnsThePickedSale()
        {
            // Built by hand with the columns the picker reads, so the names must match those
            // SalesReturn passes.
            DataTable dt = new DataTable();
            foreach (string c in new[] { "Billno", "Transdate", "PymtType" })
                dt.Columns.Add(c, typeof(string));
            foreach (string c in new[] { "PurchRate", "SALERATE", "BASICRATE", "BilledQty", "gst" })
                dt.Columns.Add(c, typeof(decimal));
            dt.Rows.Add("L5S1", "10/04/2020", "P", 80m, 95m, 90.48m, 3m, 5m);
            dt.Rows.Add("L5S2", "02/05/2020", "C", 96m, 110m, 104.76m, 2m, 12m);

            // A purchase rate of 96 puts the picker on the L5S2 row, so Enter with no move returns
            // it.
            StockSalesReturn dialog = new StockSalesReturn(dt, "L5R9", 96m);
            OnDialog<StockSalesReturn>(f => PressOnGrid(f, Keys.Return));
            dialog.ShowDialog();
            Rethrow();
            // PymtType "C" is handed back as "Credit" and "P" as "Cash".
            Assert.Equal(new object[] { "ENTER", "L5S2", "02/05/2020", "Credit", 96m, 110m, 104.76m, 2m, 12m },
                         new object[] { dialog.v_KeyPressed, dialog.d_billno, dialog.d_Transdate, dialog.d_pymttype, dialog.d_PurchRate, dialog.d_SaleRate, dialog.d_BasicRate, dialog.d_BilledQty, dialog.d_GST });

            // A rate of 0 matches no row, and the picker starts on row 0.
            dialog = new StockSalesReturn(dt, "L5R9", 0m);
            OnDialog<StockSalesReturn>(f => DoubleClickRow(f, 0));
            dialog.ShowDialog();
            Rethrow();
            Assert.Equal(new object[] { "DOUBLECLICK", "L5S1", "Cash", 80m, 3m }, new object[] { dialog.v_KeyPressed, dialog.d_billno, dialog.d_pymttype, dialog.d_PurchRate, dialog.d_BilledQty });
        }

        /// <summary>
        /// The purchases of the item from the party, as PurchaseReturn passes them
        /// (PurchaseReturn_ItemPurchased).
        /// </summary>
        [Fact]
        public void PurchaseReturnPickerReturnsThePickedPurchaseAndEscReturnsNothing()
        {
            DataTable dt = new DataTable();
            foreach (string c in new[] { "Billno", "Transdate" })
                dt.Columns.Add(c, typeof(string));
            foreach (string c in new[] { "PurchRate", "SALERATE", "BASICRATE", "PurchQty", "BQTY", "gst" })
                dt.Columns.Add(c, typeof(decimal));
            dt.Rows.Add("L5B1", "05/04/2020", 80m, 95m, 90.48m, 10m, 4m, 5m);
            dt.Rows.Add("L5B2", "06/04/2020", 96m, 110m, 104.76m, 6m, 6m, 5m);

            // The rate 80 starts the picker on L5B1, but the double click on row 1 still picks
            // L5B2.
            StockPurchaseReturn dialog = new StockPurchaseReturn(dt, "L5PR9", 80m);
            OnDialog<StockPurchaseReturn>(f => DoubleClickRow(f, 1));
            dialog.ShowDialog();
            Rethrow();
            Assert.Equal(new object[] { "DOUBLECLICK", "L5B2", "06/04/2020", 96m, 110m, 104.76m, 6m, 6m, 5m },
                         new object[] { dialog.v_KeyPressed, dialog.d_billno, dialog.d_Transdate, dialog.d_PurchRate, dialog.d_SaleRate, dialog.d_BasicRate, dialog.d_PurchQty, dialog.d_BQty, dialog.d_GST });

            dialog = new StockPurchaseReturn(dt, "L5PR9", 80m);
            OnDialog<StockPurchaseReturn>(f => PressOnGrid(f, Keys.Escape));
            dialog.ShowDialog();
            Rethrow();
            // Only the key is checked after Esc: the d_ fields carry no pick.
            Assert.Equal("ESCAPE", dialog.v_KeyPressed);
        }

        /// <summary>
        /// The pending bills as SalesReceipts passes them (SalesReceipts_PendingBills).
        /// </summary>
        [Fact]
        public void PendingBillsPickerStartsOnTheRowsBillAndReturnsThePickedBill()
        {
            DataTable dt = new DataTable();
            foreach (string c in new[] { "Billno", "TransDate" })
                dt.Columns.Add(c, typeof(string));
            foreach (string c in new[] { "BillAmt", "PayedAmt", "BalanceAmt" })
                dt.Columns.Add(c, typeof(decimal));
            dt.Rows.Add("L5S1", "10/04/2020", 105m, 0m, 105m);
            dt.Rows.Add("L5S2", "02/05/2020", 210m, 10m, 200m);

            // Opened on L5S2, so Enter returns that bill without any move.
            SalesReceipts_PendingsBills dialog = new SalesReceipts_PendingsBills(dt, "L5S2");
            OnDialog<SalesReceipts_PendingsBills>(f => PressOnGrid(f, Keys.Return));
            dialog.ShowDialog();
            Rethrow();
            Assert.Equal(new[] { "ENTER", "L5S2" }, new[] { dialog.v_KeyPressed, dialog.v_billno });

            // With no bill given, the pick follows the row clicked.
            dialog = new SalesReceipts_PendingsBills(dt, null);
            OnDialog<SalesReceipts_PendingsBills>(f => DoubleClickRow(f, 0));
            dialog.ShowDialog();
            Rethrow();
            Assert.Equal(new[] { "DOUBLECLICK", "L5S1" }, new[] { dialog.v_KeyPressed, dialog.v_billno });
        }
    }
}
