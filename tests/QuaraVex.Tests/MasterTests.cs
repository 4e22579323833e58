/*
 * Drives the Item Groups, HSN Master and Item Master screens through the main menu, then checks
 * two things: the message box texts that Dialogs records, and the rows read back through
 * connect.selectQryDt. Each test gets a fresh instance. Its constructor starts the program as
 * ADMIN, clears the Dialogs queues and shows a MainMenu. Dispose then disposes every form still
 * open. Answers to message boxes and handlers for modal forms must be queued before the action
 * that opens them, because Dialogs answers them from inside the modal loop. The xUnit "database"
 * collection keeps these tests from running in parallel with others in that collection.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using QuaraVexBal;
using Xunit;

namespace QuaraVex.Tests
{
    /// <summary>
    /// Item Groups, HSN Master and Item Master, opened from the Master menu and driven as a user
    /// drives them: typing into their boxes and grid cells, tabbing out, ticking, pressing buttons.
    /// </summary>
    [Collection("database")]
    public class MasterTests : IDisposable
    {
        /// <summary>
        /// The main menu shown for this test; Open finds the Master menu through its private
        /// menuStrip.
        /// </summary>
        private readonly MainMenu menu;

        /// <summary>
        /// Dialogs.Reset runs after a successful start so this test begins with no messages,
        /// answers or modal handlers left over from an earlier one. It also starts the answering
        /// timer on this thread, once per thread.
        /// </summary>
        public MasterTests()
        {
            Assert.True(Program.Start("ADMIN"));
            Dialogs.Reset();
            menu = new MainMenu();
            menu.Show();
        }

        /// <summary>
        /// The ToList copy lets disposed forms drop out of Application.OpenForms without changing
        /// the collection being looped over.
        /// </summary>
        public void Dispose()
        {
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList())
                form.Dispose();
        }

        /// <summary>
        /// The first item of the menu strip is taken as the Master menu, and it is clicked so that
        /// its drop-down is opened. The entry is matched on its exact text, mnemonic ampersand
        /// included, and First throws when none matches. Last returns the newest open form of type
        /// T, which is the one this click opened when an earlier one is still open.
        /// </summary>
        private T Open<T>(string menuText) where T : Form
        {
            ToolStripMenuItem master = (ToolStripMenuItem)Dialogs.Field<MenuStrip>(menu, "menuStrip").Items[0];
            master.PerformClick();
            master.DropDownItems.Cast<ToolStripItem>().First(item => item.Text == menuText).PerformClick();
            Pump();
            return Application.OpenForms.OfType<T>().Last();
        }

        /// <summary>
        /// Returns the first column of the first row, or null when the query returns no rows. The
        /// tests assert null to show a row is gone.
        /// </summary>
        private static object Scalar(string sql)
        {
            DataTable dt = connect.selectQryDt(sql);
            return dt.Rows.Count > 0 ? dt.Rows[0][0] : null;
        }

        /// <summary>Lets the screen handle what it queued (the keys it sends itself), as its message loop does.</summary>
        private static void Pump()
        {
            // Several rounds let a message that is posted while another is being handled also run
            // before the helper returns.
            for (int i = 0; i < 5; i++)
                Application.DoEvents();
        }

        /// <summary>Types into a box and tabs out of it.</summary>
        private static void Enter(Form form, string box, string text)
        {
            // Focus and a pump come first so the box's enter handling runs before the text is set.
            // SelectNextControl then moves on as Tab would, so the box's leave and validation
            // logic runs, including the code lookup the screens do on leaving.
            TextBox control = Dialogs.Field<TextBox>(form, box);
            control.Focus();
            Pump();
            control.Text = text;
            form.SelectNextControl(control, true, true, true, true);
            Pump();
        }

        /// <summary>
        /// Focusing the button first makes the previously focused box lose focus and run its leave
        /// logic, as a mouse click on the button would.
        /// </summary>
        private static void Click(Form form, string button)
        {
            Button control = Dialogs.Field<Button>(form, button);
            control.Focus();
            Pump();
            control.PerformClick();
            Pump();
        }

        /// <summary>Types into a grid cell and leaves the edit.</summary>
        private static void Type(DataGridView grid, int row, string column, string text)
        {
            // BeginEdit returns false when the cell cannot be edited. The column name is the
            // assert message, so a failure names the cell. EndEdit commits the typed text and ends
            // the edit as leaving the cell does.
            grid.Focus();
            grid.CurrentCell = grid[column, row];
            Pump();
            Assert.True(grid.BeginEdit(true), column);
            grid.EditingControl.Text = text;
            grid.EndEdit();
            Pump();
        }

        /// <summary>Clicks a check box cell.</summary>
        private static void Tick(DataGridView grid, int row, string column)
        {
            // OnCellContentClick is protected, so it is invoked by reflection to raise
            // CellContentClick for the check box cell, as a mouse click on it would.
            grid.Focus();
            grid.CurrentCell = grid[column, row];
            Pump();
            typeof(DataGridView).GetMethod("OnCellContentClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { new DataGridViewCellEventArgs(grid.CurrentCell.ColumnIndex, row) });
            Pump();
        }

        /// <summary>Selects a grid row and presses Del.</summary>
        private static void DeleteRow(Form form, DataGridView grid, int row)
        {
            // The current cell is put on column 0 of the row and the row is also selected before
            // the screen's KeyDown handler is called directly with Delete.
            grid.Focus();
            grid.CurrentCell = grid[0, row];
            grid.Rows[row].Selected = true;
            Pump();
            Dialogs.Call(form, "dataGridView1_KeyDown", grid, new KeyEventArgs(Keys.Delete));
            Pump();
        }

        private static System.Collections.Generic.IEnumerable<Control> All(Control c)
        {
            // Depth first: each child control is followed by all of its descendants. It finds the
            // Open button anywhere inside the file dialog's form.
            return c.Controls.Cast<Control>().SelectMany(x => new[] { x }.Concat(All(x)));
        }

        /// <summary>F1 in a code box: the lookup list opens, the text is typed into its search box and Enter picks.</summary>
        private static void PickFromList<T>(Form form, string box, string handler, string text) where T : Form
        {
            // The handler is queued before F1 because the lookup list is shown modally from inside
            // the F1 handler call. The Dialogs timer runs the handler inside that modal loop.
            // BeginInvoke defers the search and the Enter key to the list's own message loop,
            // after the tick returns.
            Dialogs.OnModal<T>(list => list.BeginInvoke((MethodInvoker)delegate
            {
                TextBox search = Dialogs.Field<TextBox>(list, "txtSearchStr");
                search.Text = text;
                Dialogs.Call(list, "txtSearchStr_KeyDown", search, new KeyEventArgs(Keys.Return));
            }));
            Dialogs.Field<TextBox>(form, box).Focus();
            Pump();
            // The F1 handler returns once the modal list has been dealt with. Tabbing out
            // afterwards lets the box's leave logic load whatever code the pick put into it.
            Dialogs.Call(form, handler, Dialogs.Field<TextBox>(form, box), new KeyEventArgs(Keys.F1));
            form.SelectNextControl(Dialogs.Field<TextBox>(form, box), true, true, true, true);
            Pump();
        }

        private static int Row(DataGridView grid, string itemCode)
        {
            // Matches on the cell's string form and throws when no row carries the code.
            return grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells["itemcode"].Value.ToString() == itemCode).Index;
        }

        /// <summary>
        /// The Yes answers the question that the screen raises when the typed code is unknown. The
        /// name is set without tabbing, since only the code box's leave logic matters here.
        /// </summary>
        private void NewGroup(string code, string name)
        {
            ItemGroups form = Open<ItemGroups>("&Item Groups");
            Dialogs.Answers.Enqueue(DialogResult.Yes);
            Enter(form, "txtItemGroup", code);
            Dialogs.Field<TextBox>(form, "txtItemGroupName").Text = name;
            Click(form, "btnSave");
            form.Close();
        }

        /// <summary>Starts a new item in Item Master: code, name, group and GST.</summary>
        private ItemMaster StartItem(string code, string name, string group)
        {
            // The prompt text is asserted so a code that already exists fails here rather than
            // later. The group is chosen by SelectedValue, so the combo's value is the group code.
            // GST 18 and txtmrg 10 are set directly, and the form is returned unsaved so callers
            // can add rate rows first.
            ItemMaster form = Open<ItemMaster>("Item Mas&ter");
            Dialogs.Answers.Enqueue(DialogResult.Yes);
            Enter(form, "txtItemCode", code);
            Assert.Equal("Item Code not found. Add ? ", Dialogs.Messages.Last());
            Dialogs.Field<TextBox>(form, "txtItemName").Text = name;
            Dialogs.Field<ComboBox>(form, "ddlItemGroup").SelectedValue = group;
            Dialogs.Field<TextBox>(form, "txtGST").Text = "18";
            Dialogs.Field<TextBox>(form, "txtmrg").Text = "10";
            return form;
        }

        /// <summary>Types a rate row: MRP, purchase rate, (GST from the header), sale rate typed by hand, opening quantity.</summary>
        private static void TypeRate(DataGridView grid, int row, string mrp, string purchRate, string saleRate, string openingQty)
        {
            // The gst cell is only made current, not typed into, because its value comes from the
            // header GST. "M" in AM goes before the sale rate, matching the summary's hand-typed
            // sale rate.
            Type(grid, row, "mrp", mrp);
            Type(grid, row, "PurchRate", purchRate);
            grid.CurrentCell = grid["gst", row];
            Type(grid, row, "AM", "M");
            Type(grid, row, "SALERATE", saleRate);
            if (openingQty != null)
                Type(grid, row, "OQTY", openingQty);
        }

        /// <summary>
        /// A null MRP leaves the grid without any rate row.
        /// </summary>
        private void NewItem(string code, string name, string group, string mrp, string purchRate, string saleRate)
        {
            ItemMaster form = StartItem(code, name, group);
            if (mrp != null)
                TypeRate(Dialogs.Field<DataGridView>(form, "dataGridView1"), 0, mrp, purchRate, saleRate, null);
            Click(form, "btnSave");
            Assert.Equal("Item created successfully", Dialogs.Messages.Last());
            form.Close();
        }

        /// <summary>
        /// Tagging rows in the MTGB grid moves items from MTGA into MTGB. That leaves MTGA empty,
        /// so its delete succeeds. Along the way, an edited sale rate is saved to Stockmaster and
        /// the group is found again through the F1 lookup list.
        /// </summary>
        [Fact]
        public void AGroupGetsTwoItemsTaggedAndIsFoundAgainWithThem()
        {
            NewGroup("MTGA", "MASTER TESTS A");
            NewGroup("MTGB", "MASTER TESTS B");
            // The brush has no rate row yet: its MRP and purchase rate come back empty.
            NewItem("MTA1", "Tagged soap", "MTGA", "50", "40", "45");
            NewItem("MTA2", "Tagged brush", "MTGA", null, null, null);

            ItemGroups form = Open<ItemGroups>("&Item Groups");
            Enter(form, "txtItemGroup", "MTGB");
            Assert.Equal("MASTER TESTS B", Dialogs.Field<TextBox>(form, "txtItemGroupName").Text);
            Assert.Equal("&Update", Dialogs.Field<Button>(form, "btnSave").Text);
            DataGridView grid = Dialogs.Field<DataGridView>(form, "dataGridView1");
            Tick(grid, Row(grid, "MTA1"), "tag");
            Type(grid, Row(grid, "MTA1"), "salerate", "48");
            // F5 goes to the search box; typing a name finds the item.
            grid.Focus();
            Dialogs.Call(form, "dataGridView1_KeyDown", grid, new KeyEventArgs(Keys.F5));
            Dialogs.Field<TextBox>(form, "txtSearchStr").Text = "brush";
            // Setting the search text alone makes the matching row current; no key is sent to the
            // search box.
            Assert.Equal("MTA2", grid.CurrentRow.Cells["itemcode"].Value);
            Tick(grid, grid.CurrentRow.Index, "tag");
            Click(form, "btnSave");
            Assert.Equal("Data successfully updated", Dialogs.Messages.Last());
            Assert.Equal(48m, Scalar("SELECT Salerate FROM Stockmaster WHERE Itemcode = 'MTA1'"));

            PickFromList<Help_ItemGroups>(form, "txtItemGroup", "txtItemGroup_KeyDown", "TESTS B");
            Assert.Equal("MTGB", Dialogs.Field<TextBox>(form, "txtItemGroup").Text);
            // Only the first two rows are compared, sorted, because their order in the grid is not
            // part of what is checked.
            Assert.Equal(new[] { "MTA1", "MTA2" }, grid.Rows.Cast<DataGridViewRow>().Take(2).Select(r => r.Cells["itemcode"].Value.ToString()).OrderBy(c => c));
            Assert.True(grid.Rows.Cast<DataGridViewRow>().Take(2).All(r => r.Cells["tag"].EditedFormattedValue.Equals(true)));
            Assert.Equal(2, Scalar("SELECT COUNT(*) FROM ItemMaster WHERE ItemGroup = 'MTGB'"));

            // The group they left is empty now, and goes.
            Enter(form, "txtItemGroup", "MTGA");
            Click(form, "btnDelete");
            Assert.Null(Scalar("SELECT ItemGroup FROM ItemGroups WHERE ItemGroup = 'MTGA'"));
        }

        /// <summary>
        /// Saving with no code is refused, and so is saving with a code but no name; neither stores
        /// a group. The Yes before MTGE accepts adding the new code.
        /// </summary>
        [Fact]
        public void AGroupNeedsACodeAndANameAndAnExistingCodeIsNotAddedAgain()
        {
            NewGroup("MTGD", "MASTER TESTS D");
            ItemGroups form = Open<ItemGroups>("&Item Groups");
            Click(form, "btnSave");
            Assert.Equal("Enter Item Group Code", Dialogs.Messages.Last());
            Dialogs.Answers.Enqueue(DialogResult.Yes);
            Enter(form, "txtItemGroup", "MTGE");
            Click(form, "btnSave");
            Assert.Equal("Enter Item Group Description", Dialogs.Messages.Last());
            Assert.Null(Scalar("SELECT ItemGroup FROM ItemGroups WHERE ItemGroup = 'MTGE'"));

            // An existing code is found and updated, not added a second time.
            int messages = Dialogs.Messages.Count;
            Enter(form, "txtItemGroup", "MTGD");
            // An unchanged message count shows that no "add?" question was raised, so MTGD was
            // loaded as an existing group.
            Assert.Equal(messages, Dialogs.Messages.Count);
            Dialogs.Field<TextBox>(form, "txtItemGroupName").Text = "MASTER TESTS D RENAMED";
            Click(form, "btnSave");
            Assert.Equal(1, Scalar("SELECT COUNT(*) FROM ItemGroups WHERE ItemGroup = 'MTGD'"));
            Assert.Equal("MASTER TESTS D RENAMED", Scalar("SELECT ItemGroupName FROM ItemGroups WHERE ItemGroup = 'MTGD'"));

            // A group still holding items is refused.
            NewItem("MTD1", "Group held", "MTGD", null, null, null);
            // NewItem opened and closed its own Item Master while this form stayed open. Entering
            // MTGD again reloads it before the delete, which is refused because MTD1 is in the
            // group.
            Enter(form, "txtItemGroup", "MTGD");
            Click(form, "btnDelete");
            Assert.Equal(1, Scalar("SELECT COUNT(*) FROM ItemGroups WHERE ItemGroup = 'MTGD'"));
        }

        /// <summary>
        /// Creates HSN 3306 and gives it to MTH1 by tagging the item's row. Then a code carried by
        /// no item is deleted while a carried one stays. Last, Item Master shows the description
        /// and clears an unknown code.
        /// </summary>
        [Fact]
        public void AnHsnCodeIsGivenToAnItem()
        {
            NewGroup("MTGH", "MASTER TESTS H");
            NewItem("MTH1", "Toothpaste 150g", "MTGH", null, null, null);

            CommodityMaster form = Open<CommodityMaster>("&HSN Master");
            Dialogs.Answers.Enqueue(DialogResult.Yes);
            Enter(form, "txtHSNCODE", "3306");
            Dialogs.Field<TextBox>(form, "txtHSNDesc").Text = "Oral hygiene preparations";
            Click(form, "btnSave");
            Assert.Equal("HSN created successfully", Dialogs.Messages.Last());

            Enter(form, "txtHSNCODE", "3306");
            Assert.Equal("Oral hygiene preparations", Dialogs.Field<TextBox>(form, "txtHSNDesc").Text);
            DataGridView grid = Dialogs.Field<DataGridView>(form, "dataGridView1");
            Dialogs.Field<TextBox>(form, "txtSearchStr").Text = "TOOTH";
            Assert.Equal("MTH1", grid.CurrentRow.Cells["itemcode"].Value);
            // This screen's check box column is named "Tag", with a capital, unlike "tag" on Item
            // Groups.
            Tick(grid, grid.CurrentRow.Index, "Tag");
            Click(form, "btnSave");
            Assert.Equal("HSN updated successfully", Dialogs.Messages.Last());
            Assert.Equal("3306", Scalar("SELECT hsncode FROM ItemMaster WHERE ItemCode = 'MTH1'"));

            // A code no item carries goes; one an item carries stays.
            Dialogs.Answers.Enqueue(DialogResult.Yes);
            Enter(form, "txtHSNCODE", "3307");
            Dialogs.Field<TextBox>(form, "txtHSNDesc").Text = "Shaving preparations";
            Click(form, "btnSave");
            Enter(form, "txtHSNCODE", "3307");
            Click(form, "btnDelete");
            Assert.Equal("HSN deleted successfully", Dialogs.Messages.Last());
            Assert.Null(Scalar("SELECT hsncode FROM CommodityMaster WHERE hsncode = '3307'"));
            Enter(form, "txtHSNCODE", "3306");
            Click(form, "btnDelete");
            Assert.Equal("3306", Scalar("SELECT hsncode FROM CommodityMaster WHERE hsncode = '3306'"));

            // Item Master shows the code's description, and refuses a code that is not in the master.
            ItemMaster item = Open<ItemMaster>("Item Mas&ter");
            // No answer is queued, since MTH1 exists and no "add?" question comes.
            Enter(item, "txtItemCode", "MTH1");
            Assert.Equal("Oral hygiene preparations", Dialogs.Field<TextBox>(item, "txtHSNDESC").Text);
            Enter(item, "txtHSNCODE", "9999");
            Assert.Equal("Invalid HSN Code", Dialogs.Messages.Last());
            Assert.Equal("", Dialogs.Field<TextBox>(item, "txtHSNCODE").Text);
        }

        /// <summary>
        /// Row 1 is the grid's new row, which exists once row 0 has been typed into.
        /// </summary>
        [Fact]
        public void AnItemWithTwoRatesIsSavedReloadedTrimmedAndDeleted()
        {
            NewGroup("MTGI", "MASTER TESTS I");
            ItemMaster form = StartItem("MTI1", "Bath soap 100g", "MTGI");
            DataGridView grid = Dialogs.Field<DataGridView>(form, "dataGridView1");
            TypeRate(grid, 0, "40", "30", "38", "12");
            TypeRate(grid, 1, "45", "32", "44", null);
            // The GST typed in the header reaches the rate rows.
            Assert.Equal(18m, grid["gst", 1].Value);
            // A cess typed wrong fails the save and keeps what was typed.
            Dialogs.Field<TextBox>(form, "txtcess").Text = "1x";
            Click(form, "btnSave");
            // The cess "1x" makes the save fail: no ItemMaster row is written, and the typed name
            // and rates stay on the form.
            Assert.Equal(0, Scalar("SELECT COUNT(*) FROM ItemMaster WHERE ItemCode = 'MTI1'"));
            Assert.Equal("Bath soap 100g", Dialogs.Field<TextBox>(form, "txtItemName").Text);
            // Only the first two characters are compared, since the formatted value may carry
            // decimals after the 45.
            Assert.Equal("45", grid["mrp", 1].EditedFormattedValue.ToString().Substring(0, 2));
            Dialogs.Field<TextBox>(form, "txtcess").Text = "";
            Click(form, "btnSave");
            Assert.Equal("Item created successfully", Dialogs.Messages.Last());

            PickFromList<Help_Items>(form, "txtItemCode", "txtItemCode_KeyDown", "Bath soap");
            Assert.Equal("MTI1", Dialogs.Field<TextBox>(form, "txtItemCode").Text);
            Assert.Equal("Bath soap 100g", Dialogs.Field<TextBox>(form, "txtItemName").Text);
            Assert.Equal("&Update", Dialogs.Field<Button>(form, "btnSave").Text);
            // Values come back with the scales read from the database. BQTY equals OQTY (12)
            // because nothing has moved against the rate.
            Assert.Equal("40.00|30.000|38.00|12.000|12.000", string.Join("|", new[] { "mrp", "PurchRate", "SALERATE", "OQTY", "BQTY" }.Select(c => grid[c, 0].Value)));
            // 37.2881 matches the sale rate 44 divided by 1.18, that is with 18 percent GST taken
            // out, to four places.
            Assert.Equal("45.00|32.000|44.00|37.2881", string.Join("|", new[] { "mrp", "PurchRate", "SALERATE", "BASICRATE" }.Select(c => grid[c, 1].Value)));
            // Row 2 is the grid's empty new row.
            Assert.Equal(DBNull.Value, grid["mrp", 2].Value);

            Dialogs.Answers.Enqueue(DialogResult.Yes);
            DeleteRow(form, grid, 1);
            Assert.Equal("Rate Deleted Successfully", Dialogs.Messages.Last());
            // After the delete, row 1 holds DBNull, so the deleted rate's row has left the grid
            // and the empty new row moved up.
            Assert.Equal(DBNull.Value, grid["mrp", 1].Value);
            Assert.Equal(1, Scalar("SELECT COUNT(*) FROM Stockmaster WHERE Itemcode = 'MTI1'"));

            Dialogs.Answers.Enqueue(DialogResult.Yes);
            Click(form, "btnDelete");
            Assert.Equal("Item deleted successfully", Dialogs.Messages.Last());
            Assert.Equal(0, Scalar("SELECT COUNT(*) FROM ItemMaster WHERE ItemCode = 'MTI1'"));
            Assert.Equal(0, Scalar("SELECT COUNT(*) FROM Stockmaster WHERE Itemcode = 'MTI1'"));
        }

        /// <summary>
        /// Stockmaster is changed directly so the first rate shows two sold (SQty 2, BQty -2). A
        /// second rate with no movement is inserted alongside it.
        /// </summary>
        [Fact]
        public void ARateThatHasMovedIsNotRemoved()
        {
            NewGroup("MTGM", "MASTER TESTS M");
            NewItem("MTM1", "Moved soap", "MTGM", "40", "30", "38");
            // Two sold from that rate; a second rate has not moved.
            connect.ddlOperation("UPDATE Stockmaster SET SQty = 2, BQty = -2 WHERE Itemcode = 'MTM1'");
            connect.ddlOperation("INSERT INTO Stockmaster (fy, Itemcode, Mrp, PurchRate, Salerate, BQty, OQty) VALUES ('20', 'MTM1', 45, 32, 44, 0, 0)");

            ItemMaster form = Open<ItemMaster>("Item Mas&ter");
            Enter(form, "txtItemCode", "MTM1");
            DataGridView grid = Dialogs.Field<DataGridView>(form, "dataGridView1");
            // Exactly two rate rows are expected at indexes 0 and 1, so 1 - moved below is the
            // other rate's row.
            int moved = grid.Rows.Cast<DataGridViewRow>().First(r => 40m.Equals(r.Cells["mrp"].Value)).Index;
            // The moved rate selected while the current cell stands on the other one.
            grid.Focus();
            grid.CurrentCell = grid[0, 1 - moved];
            grid.ClearSelection();
            grid.Rows[moved].Selected = true;
            Dialogs.Call(form, "dataGridView1_KeyDown", grid, new KeyEventArgs(Keys.Delete));
            Pump();
            // The current row's rate has not moved, so the refusal shows the Delete handler acted
            // on the selected row, and both rows stay.
            Assert.Equal("Child record available against this rate", Dialogs.Messages.Last());
            Assert.Equal(2, Scalar("SELECT COUNT(*) FROM Stockmaster WHERE Itemcode = 'MTM1'"));
            Assert.Equal(40m, grid["mrp", moved].Value);
        }

        [Fact]
        public void APictureIsKeptAcrossAnUpdateAndNotPassedToTheNextItem()
        {
            // A 16 by 12 PNG written to the temp folder; its byte length is compared with what the
            // Images table stores.
            string file = Path.Combine(Path.GetTempPath(), "quaravex-mtp1.png");
            using (Bitmap bitmap = new Bitmap(16, 12))
                bitmap.Save(file, ImageFormat.Png);
            NewGroup("MTGP", "MASTER TESTS P");
            ItemMaster form = StartItem("MTP1", "Pictured soap", "MTGP");
            Dialogs.Field<TextBox>(form, "txtcess").Text = "1";
            Dialogs.Field<OpenFileDialog>(form, "dialog").FileName = file;
            // The file dialog opens on the file; its Open button is pressed.
            Dialogs.OnModal<Form>(dialog => All(dialog).OfType<Button>().Single(b => b.Text == "Open").PerformClick());
            Click(form, "btnImage");
            Click(form, "btnSave");
            // Equal lengths show the file's bytes were stored as they are.
            Assert.Equal(new FileInfo(file).Length, Convert.ToInt64(Scalar("SELECT DATALENGTH(ImageData) FROM Images WHERE ItemCode = 'MTP1'")));

            // Reloaded, renamed and updated without picking the picture again: it stays.
            Enter(form, "txtItemCode", "MTP1");
            PictureBox picture = Dialogs.Field<PictureBox>(form, "PictureBox1");
            Assert.Equal(new Size(16, 12), picture.Image.Size);
            Dialogs.Field<TextBox>(form, "txtItemName").Text = "Pictured soap 75g";
            Click(form, "btnSave");
            Assert.Equal("Item updated successfully", Dialogs.Messages.Last());
            Assert.Equal(new FileInfo(file).Length, Convert.ToInt64(Scalar("SELECT DATALENGTH(ImageData) FROM Images WHERE ItemCode = 'MTP1'")));

            // A double click shows it in the Images viewer.
            Enter(form, "txtItemCode", "MTP1");
            Size shown = Size.Empty;
            // The viewer is modal, so the queued handler records the shown image's size and closes
            // it, letting the double-click handler return.
            Dialogs.OnModal<Images>(viewer => { shown = viewer.Controls.OfType<PictureBox>().Single().Image.Size; viewer.Close(); });
            Dialogs.Call(form, "PictureBox1_MouseDoubleClick", picture, new MouseEventArgs(MouseButtons.Left, 2, 5, 5, 0));
            Assert.Equal(new Size(16, 12), shown);

            // Cancelled, the next new item starts without the picture or the cess.
            Click(form, "btnCancel");
            Dialogs.Answers.Enqueue(DialogResult.Yes);
            Enter(form, "txtItemCode", "MTP2");
            Assert.Null(picture.Image);
            Assert.Equal("", Dialogs.Field<TextBox>(form, "txtcess").Text);
            Dialogs.Field<TextBox>(form, "txtItemName").Text = "Plain soap";
            Click(form, "btnSave");
            Assert.Equal("Item created successfully", Dialogs.Messages.Last());
            Assert.Equal(0, Scalar("SELECT COUNT(*) FROM Images WHERE ItemCode = 'MTP2'"));

            // Removed and saved, the picture is gone.
            Enter(form, "txtItemCode", "MTP1");
            Click(form, "btnRemoveImage");
            Click(form, "btnSave");
            Assert.Equal(0, Scalar("SELECT COUNT(*) FROM Images WHERE ItemCode = 'MTP1'"));
        }

        /// <summary>
        /// Built with a code and two zeros, the way Sales, SalesReturn and PurchaseReturn open it.
        /// After the save, the form's v_NewItemcode, read in its Closing event, holds the new code.
        /// No GST is set, unlike StartItem.
        /// </summary>
        [Fact]
        public void ANewItemMadeFromABillLineIsHandedBack()
        {
            NewGroup("MTGC", "MASTER TESTS C");
            // As Sales, SalesReturn and PurchaseReturn open it with F3 on a line that has a new code.
            ItemMaster form = new ItemMaster("MTC1", 0, 0);
            string handedBack = null;
            // The code is captured in Closing, while the form still exists, because the save is
            // expected to close it; the assert on Visible checks that.
            form.Closing += delegate { handedBack = form.v_NewItemcode; };
            form.Show();
            Dialogs.Answers.Enqueue(DialogResult.Yes);
            Enter(form, "txtItemCode", "MTC1");
            Assert.Equal("Item Code not found. Add ? ", Dialogs.Messages.Last());
            Dialogs.Field<TextBox>(form, "txtItemName").Text = "Billed soap";
            Dialogs.Field<ComboBox>(form, "ddlItemGroup").SelectedValue = "MTGC";
            TypeRate(Dialogs.Field<DataGridView>(form, "dataGridView1"), 0, "20", "15", "18", null);
            Click(form, "btnSave");
            Assert.Equal("Item created successfully", Dialogs.Messages.Last());
            Assert.Equal("MTC1", handedBack);
            Assert.False(form.Visible);
            Assert.Equal("MTGC", Scalar("SELECT ItemGroup FROM ItemMaster WHERE ItemCode = 'MTC1'"));
        }
    }
}
