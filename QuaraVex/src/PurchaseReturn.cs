/*
 * Drives a purchase-return entry screen: the user picks or types a return number, chooses the
 * supplier account, fills up to 25 grid rows with items taken from that supplier's earlier
 * purchases, and saves, updates or deletes the return in one SQL transaction. Leaving the
 * bill-number box loads an existing return; leaving the account box loads party details and
 * decides between split CGST/SGST and IGST. Grid edits open stock-selection dialogs whose closing
 * handlers write back rates and the returnable quantity, and RowCalculations then rebuilds every
 * row and the footer totals. WritePurchaseReturn reads those form-level totals and the shared
 * Tran, and can print the saved return as a text file.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using QuaraVexBal;
using QuaraVexPal;

using System.Data.SqlClient;
using System.ComponentModel;
using System.IO;


using Excel = Microsoft.Office.Interop.Excel;
using System.Linq;

namespace QuaraVex
{
    public partial class PurchaseReturn : Form
    {
        /// <summary>
        /// Replaced by a fresh connection at the start of each WritePurchaseReturn; the history and
        /// ledger helpers use this field, so they only work while that method holds it open.
        /// </summary>
        SqlConnection Conn = new SqlConnection();
        /// <summary>
        /// Shared parameter bag for every lookup; each caller overwrites only the fields it needs,
        /// so values such as BILLNO or XDT1 left by an earlier call can still be present.
        /// </summary>
        PropertyCls Property = new PropertyCls();
        SelectFromMasterList ObjSml = new SelectFromMasterList();
        SqlHelp ObjSqlHelp = new SqlHelp();

        /// <summary>
        /// Last transaction date read from configuration in txtBillno_Leave; compared with a loaded
        /// return's date to lock older returns for non-admin users.
        /// </summary>
        DateTime v_Ltd = Convert.ToDateTime(DateTime.Today.Date);
        TimeSpan v_daysdiff;
        /// <summary>
        /// Declared rights fields; none of them is read anywhere in this class.
        /// </summary>
        int rights_add = 0; int rights_edit = 0; int rights_delete = 0; int rights_noofdays = 0;
        /// <summary>
        /// x_Recno selects the save mode: 0 for a new return, 1 for an existing one loaded by
        /// txtBillno_Leave, 2 for a delete. x_ItCount counts grid rows that have an item code.
        /// </summary>
        int x_Recno = 0; int v_Count = 0; int x_ItCount = 0;
        /// <summary>
        /// x_ExUP is true when the party's state code differs from the firm's, which routes all GST
        /// to IGST. vf is true while a button has focus, so ProcessCmdKey lets Enter press it.
        /// </summary>
        bool x_ExUP = false; bool vf = false;
        /// <summary>
        /// Lets dataGridView1_Enter jump to the first empty row only once after each Reset.
        /// </summary>
        bool x_ftimedvg = true;
        /// <summary>
        /// Number of rows a blank grid starts with, and the minimum a loaded return is padded to.
        /// </summary>
        int v_maxrows = 25;
        /// <summary>
        /// True when the form was opened from another screen with a bill number; it then closes
        /// after save or cancel instead of clearing for the next entry.
        /// </summary>
        bool v_CalledRoutine = false;
        string X_accountcode = string.Empty;

        bool _Success = true; bool _DataGridActive = false; bool _LockedYN = false;

        /// <summary>
        /// v_BQty holds the returnable quantity chosen in the last stock dialog; the QTY check in
        /// CellEndEdit compares against it.
        /// </summary>
        decimal v_srate = 0; decimal v_brate = 0; decimal v_BQty = 0; decimal v_Qty = 0; decimal v_PurchQty = 0;
        decimal v_PurchRate = 0;
        decimal v_DiscPerc = 0; decimal v_DiscAmt = 0; decimal v_GST = 0; decimal v_GSTAMT = 0; decimal v_CGST = 0;
        decimal v_SGST = 0; decimal v_CGSTAMT = 0; decimal v_SGSTAMT = 0; decimal v_IGST = 0; decimal v_IGSTAMT = 0;
        decimal v_MrgPerc = 0; decimal v_MrgAmt = 0; decimal v_Amount = 0; decimal v_NetAmt = 0;

        decimal x_PurchAmt = 0; decimal x_DiscAmt = 0; decimal x_CGSTAMT = 0; decimal x_SGSTAMT = 0; decimal x_IGSTAMT = 0;
        decimal x_Otheramt = 0; decimal x_InvAmt = 0; decimal x_RndAmt = 0; string v_KeyPressed = string.Empty;
        /// <summary>
        /// Item code held in the current row when its ITEMCODE cell was entered; CellEndEdit
        /// compares against it to tell whether the code was changed.
        /// </summary>
        string O_ItemCode = string.Empty;
        /// <summary>
        /// v_KeyPressed is the upper-cased KeyData of the last key seen by the grid or the account
        /// boxes, such as "TAB" or "SHIFTKEY, SHIFT"; several handlers branch on it.
        /// </summary>
        string v_ProcedureName = string.Empty; string v_ButtonPressed = string.Empty;
        /// <summary>
        /// Item to place the cursor on after a parameterized load; PrintHeading also reuses this
        /// field for its page label.
        /// </summary>
        string v_ItemCode_Parameterized = null;

        /// <summary>
        /// Print layout state: v_len is the width of the column heading line, lctr counts detail
        /// lines written, pctr is the page number and v_PgLength is the number of detail lines a
        /// page is padded to.
        /// </summary>
        int v_len = 0; int lctr = 0; int pctr = 1; int v_PgLength = 19; string v_head1, v_head2, v_head3, v_head4, v_head5; string v_head6, v_head7, v_head8;
        string v_hl = null; string v_hll = null; string v_dline; string v_dline2;
        string v_prnfilename = null; StreamWriter sw;
        /// <summary>
        /// Transaction opened by WritePurchaseReturn and attached to every command in the history
        /// and ledger helpers, so all postings commit or roll back together.
        /// </summary>
        SqlTransaction Tran;

        public PurchaseReturn()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Opens the form on a given return: after Reset it fills the bill number and queues five
        /// Enter keystrokes, which ProcessCmdKey turns into Tab presses so focus leaves the
        /// bill-number box and txtBillno_Leave loads the return.
        /// </summary>
        public PurchaseReturn(string p_shopno, string p_billno, string p_itemcode)
        {
            InitializeComponent();
            this.Reset();
            v_CalledRoutine = true;
            txtBillno.Text = p_billno; v_ItemCode_Parameterized = p_itemcode;
            System.Windows.Forms.SendKeys.Send("{ENTER 5}");
        }
        /// <summary>
        /// Builds the unbound table that backs a blank grid; its column names line up with the grid
        /// columns' DataPropertyName values, and v_maxrows empty rows are added so the user can
        /// type straight into any of them.
        /// </summary>
        private DataTable InitSalesReturn()
        {
            DataTable tmp = new DataTable();

            tmp.Columns.Add("ItemCode", typeof(String));
            tmp.Columns.Add("ItemName", typeof(String));
            tmp.Columns.Add("Billno2", typeof(String));
            tmp.Columns.Add("Invoiceno", typeof(String));
            tmp.Columns.Add("Transdate", typeof(String));
            tmp.Columns.Add("PurchRate", typeof(Decimal));
            tmp.Columns.Add("SaleRate", typeof(Decimal));
            tmp.Columns.Add("BasicRate", typeof(Decimal));
            tmp.Columns.Add("PurchQty", typeof(Decimal));
            tmp.Columns.Add("Qty", typeof(Decimal));
            tmp.Columns.Add("DiscPerc", typeof(Decimal));
            tmp.Columns.Add("DiscAmt", typeof(Decimal));
            tmp.Columns.Add("GST", typeof(Decimal));
            tmp.Columns.Add("CGST", typeof(Decimal));
            tmp.Columns.Add("CGSTAMT", typeof(Decimal));
            tmp.Columns.Add("SGST", typeof(Decimal));
            tmp.Columns.Add("SGSTAMT", typeof(Decimal));
            tmp.Columns.Add("IGST", typeof(Decimal));
            tmp.Columns.Add("IGSTAMT", typeof(Decimal));
            tmp.Columns.Add("Amount", typeof(Decimal));

            for (int i = 0; i < v_maxrows; i++)
            {
                DataRow dr = tmp.NewRow();
                tmp.Rows.Add(dr);
            }

            return tmp;
        }
        /// <summary>
        /// Returns every field and control to the new-return state, including x_Recno 0 and a fresh
        /// empty grid. In the parameterized mode Delete stays enabled here, and txtBillno_Leave
        /// then sets the buttons.
        /// </summary>
        private void Reset()
        {
            x_Recno = 0; x_ItCount = 0; _LockedYN = false; x_ExUP = false;
            x_ftimedvg = true;
            X_accountcode = string.Empty;
            dataGridView1.DataSource = InitSalesReturn();
            txtAccountCode.Text = string.Empty;
            txtAccountName.Text = String.Empty; txtAddress1.Text = String.Empty; txtAddress2.Text = String.Empty; txtAddress3.Text = String.Empty;
            txtAccountName.ReadOnly = true;
            txtgstin.Text = string.Empty;
            txtOpBalAmt.Text = String.Empty;

            txtBillno.Text = string.Empty; txtDiscAmt.Text = string.Empty;
            txtCGSTAMT.Text = string.Empty; txtSGSTAMT.Text = string.Empty;
            txtInvAmt.Text = String.Empty;
            btnSave.Enabled = true;
            btnDelete.Enabled = true;

            dataGridView1.ReadOnly = false;
            if (v_CalledRoutine == false)
            {
                btnSave.Enabled = true; btnDelete.Enabled = false;
                btnSave.Text = "&Save";
            }
        }
        /// <summary>
        /// Asks for the next return number of the current financial year; yields an empty string
        /// when the lookup returns no row.
        /// </summary>
        private String NextPurchaseReturnno()
        {
            DataTable dt = new DataTable();
            Property.FY = MyGlobals.G_FY;
            dt = ObjSml.PurchaseReturn_NextBillno(Property);
            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0]["BILLNO"].ToString();
            }
            else
            {
                return String.Empty;
            }
        }
        private void PurchaseReturn_Load(object sender, EventArgs e)
        {
            Utility.KeepGridFocus(dataGridView1);
            // When the financial year has ended, the date picker starts at the year's last day
            // instead of today.
            if (DateTime.Today > Convert.ToDateTime(MyGlobals.G_FYTO)) { this.dtpTransdate.Text = MyGlobals.G_FYTO; }
        }
        private void txtTransdate_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.DisplayPurchaseReturn();
        }
        /// <summary>
        /// Opens the return list non-modally, so the form stays usable while it is shown; the
        /// chosen number comes back through ObjPurchaseReturn_Closing.
        /// </summary>
        private void DisplayPurchaseReturn()
        {
            Help_PurchaseReturn dialog = new Help_PurchaseReturn(txtBillno.Text);
            dialog.Closing += new CancelEventHandler(ObjPurchaseReturn_Closing);
            dialog.Show();
        }
        /// <summary>
        /// Only an Enter or double-click in the list copies the chosen number; the three queued
        /// Tabs then move focus on through the header so txtBillno_Leave loads that return.
        /// </summary>
        protected void ObjPurchaseReturn_Closing(object sender, EventArgs e)
        {
            Help_PurchaseReturn dialog = (Help_PurchaseReturn)sender;
            if (dialog.v_KeyPressed == "ENTER" || dialog.v_KeyPressed == "DOUBLECLICK")
            {
                txtBillno.Text = dialog.v_Billno;
                System.Windows.Forms.SendKeys.Send("{tab 3}");
            }
        }
        /// <summary>
        /// Clears every cell of the current row except column 0, which is ITEMCODE, so a new or
        /// changed code starts with no stale rates or taxes.
        /// </summary>
        private void InitDataGridView1()
        {
            for (int I = 1; I < dataGridView1.ColumnCount; I++)
            {
                dataGridView1.CurrentRow.Cells[I].Value = System.DBNull.Value;
            }
        }
        /// <summary>
        /// Runs after a cell edit commits; item codes are validated and looked up, and quantities
        /// are checked against the returnable quantity before totals are rebuilt.
        /// </summary>
        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (dataGridView1.Columns[e.ColumnIndex].Name == "ITEMCODE")
                {
                    // A changed code on a row that already held one clears that row first, so
                    // values from the old item are not kept with the new one.
                    if (dataGridView1.CurrentCell.EditedFormattedValue.ToString().ToUpper() != O_ItemCode)
                    {
                        if (O_ItemCode != String.Empty && !string.IsNullOrEmpty(O_ItemCode)) InitDataGridView1();
                    }
                    if (!string.IsNullOrEmpty(dataGridView1.CurrentRow.Cells["ITEMCODE"].EditedFormattedValue.ToString().Trim()))
                    {
                        DataTable dtbl = new DataTable();
                        // Stored in upper case so comparisons with O_ItemCode, which is
                        // upper-cased too, match.
                        dataGridView1.CurrentCell.Value = dataGridView1.CurrentCell.EditedFormattedValue.ToString().ToUpper();
                        Property.XDT1 = Convert.ToDateTime(dtpTransdate.Text);
                        Property.ITEMCODE = dataGridView1.CurrentCell.EditedFormattedValue.ToString();
                        dtbl = ObjSml.Common_ItemDetails(Property);
                        if (dtbl.Rows.Count > 0)
                        {
                            dataGridView1.CurrentRow.Cells["ITEMNAME"].Value = dtbl.Rows[0]["ITEMNAME"].ToString();
                            // An existing nonzero GST% on the row is kept; only an empty or zero
                            // rate is filled from the item master.
                            if (Convert.ToDecimal(dataGridView1.CurrentRow.Cells["gst"].EditedFormattedValue.ToString().Trim().Length > 0 ?
                                dataGridView1.CurrentRow.Cells["gst"].Value : "0") == 0)
                            {
                                dataGridView1.CurrentRow.Cells["gst"].Value = Convert.ToDecimal(dtbl.Rows[0]["gst"].ToString().Trim().Length > 0 ?
                                    dtbl.Rows[0]["gst"].ToString() : "0");
                            }
                            // Opens the stock dialog, whose closing handler sets the row's rates
                            // and v_BQty from the purchase the user picks.
                            this.DisplayStockReturn();
                        }
                        else
                        {
                            MessageBox.Show("Invalid Item Code", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            dataGridView1.CurrentRow.Cells["ITEMCODE"].Value = System.DBNull.Value;
                        }
                    }
                }
                else if (dataGridView1.Columns[e.ColumnIndex].Name == "QTY")
                {
                    if (!string.IsNullOrEmpty(dataGridView1.CurrentRow.Cells["QTY"].EditedFormattedValue.ToString().Trim()))
                    {
                        v_Qty = Convert.ToDecimal(dataGridView1.CurrentRow.Cells["QTY"].EditedFormattedValue.ToString().Trim().Length > 0 ?
                            dataGridView1.CurrentRow.Cells["QTY"].EditedFormattedValue.ToString() : "0");
                        // Example: with 5 units returnable, typing 7 shows the message, clears the
                        // row and sends Home; typing 3 passes and Tab moves four cells on. A
                        // quantity of 0 is never rejected.
                        if (v_Qty != 0 && v_Qty > v_BQty)
                        {
                            MessageBox.Show("You cannot return more than " + v_BQty.ToString() + " units to party", "Stop", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            this.InitDataGridView1();
                            System.Windows.Forms.SendKeys.Send("{home}");
                        }
                        else
                        {
                            System.Windows.Forms.SendKeys.Send("{TAB 4}");
                        }
                    }
                }
                // Runs after the branch above, so a quantity that was just rejected and cleared is
                // also recalculated, leaving the row with zero values.
                if (dataGridView1.Columns[e.ColumnIndex].Name == "QTY" || dataGridView1.Columns[e.ColumnIndex].Name.Contains("DISCPERC"))
                {
                    this.RowCalculations();
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Records the item code on entry to the code cell and, when auto help is on and the cell
        /// is empty, opens the item list.
        /// </summary>
        private void dataGridView1_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (dataGridView1.Columns[e.ColumnIndex].Name.Contains("ITEMCODE"))
                {
                    if (dataGridView1.CurrentCell.ColumnIndex < 12)
                    {
                        O_ItemCode = Convert.ToString(dataGridView1.CurrentRow.Cells["ITEMCODE"].Value).ToUpper(); // null, not DBNull, while Mono rebinds the grid
                    }
                    if (_DataGridActive == true)
                    {
                        // The button caption is the only record of the auto help state;
                        // btnAutoItemHelpYN_Click toggles "ON" and "OFF" in that text.
                        if (dataGridView1.Columns[e.ColumnIndex].Name == "ITEMCODE" && btnAutoItemHelpYN.Text.Contains("ON"))
                        {
                            // Arriving by arrow or page keys does not open the list, so scrolling
                            // past empty rows stays quiet.
                            if (string.IsNullOrEmpty(dataGridView1.CurrentCell.EditedFormattedValue.ToString().Trim()) && v_KeyPressed != "UP" && v_KeyPressed != "DOWN" && v_KeyPressed != "PAGEUP" && v_KeyPressed != "NEXT")
                                DisplayItems();
                        }
                    }
                }
            }
            catch (Exception err)
            {
                System.Windows.Forms.MessageBox.Show(err.Message);
            }
        }
        private void dataGridView1_CellLeave(object sender, DataGridViewCellEventArgs e)
        {
            try
            {

                // Recalculates only when the row has no amount yet, covering a QTY cell that was
                // left without a committed edit.
                if (string.IsNullOrEmpty((dataGridView1.Rows[e.RowIndex].Cells["AMOUNT"].EditedFormattedValue.ToString())))
                {
                    if (dataGridView1.Columns[e.ColumnIndex].Name == "QTY" || dataGridView1.Columns[e.ColumnIndex].Name.Contains("DISCPERC"))
                    {
                        this.RowCalculations();
                    }
                }
            }
            catch (Exception err)
            {
                System.Windows.Forms.MessageBox.Show(err.Message);
            }
        }
        /// <summary>
        /// A value that does not fit a cell's column type shows one message, and the queued Escape
        /// cancels the pending edit so the old value returns.
        /// </summary>
        private void dataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            System.Windows.Forms.MessageBox.Show("Improper input", "Input error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            System.Windows.Forms.SendKeys.Send("{ESC}");
        }
        /// <summary>
        /// Blocks grid entry until an account code is present, because item lookups and stock
        /// checks need the party.
        /// </summary>
        private void dataGridView1_Enter(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(txtAccountCode.Text))
                {
                    System.Windows.Forms.MessageBox.Show("Enter a valid account code", "Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtAccountCode.Focus();
                }
                else
                {
                    _DataGridActive = true;
                    // On first entry into an existing return, jumps to column 0 of the row just
                    // after the loaded items. Example: with 3 items, x_ItCount is 3 and the cursor
                    // goes to the fourth row.
                    if (x_ftimedvg && x_Recno == 1 && x_ItCount > 0)
                    {
                        x_ftimedvg = false;
                        this.dataGridView1.CurrentCell = this.dataGridView1[0, x_ItCount];
                    }
                }
            }
            catch (Exception err)
            {
                System.Windows.Forms.MessageBox.Show(err.Message);
            }
        }
        /// <summary>
        /// Keyboard routing inside the grid: F1 opens item help, F3 opens item master, Tab, Enter
        /// or Right on a filled code opens the stock dialog, and Escape moves to the first column
        /// and then to Save.
        /// </summary>
        private void dataGridView1_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                // Saved before the branches so CellEnter and dataGridView1_Leave can tell how the
                // cursor moved.
                v_KeyPressed = e.KeyData.ToString().ToUpper();
                if (e.KeyCode == Keys.F1 && dataGridView1.Columns[dataGridView1.CurrentCell.ColumnIndex].Name.ToUpper().Contains("ITEMCODE"))
                {
                    this.DisplayItems();
                }
                else if (e.KeyCode == Keys.F3 && "admin".ToUpper().Contains(MyGlobals.G_USERID.ToUpper()) && (dataGridView1.Columns[dataGridView1.CurrentCell.ColumnIndex].Name == "ITEMCODE" || dataGridView1.Columns[dataGridView1.CurrentCell.ColumnIndex].Name == "SALERATE"))
                {
                    ItemMaster dialog = new ItemMaster(dataGridView1.CurrentRow.Cells["ITEMCODE"].EditedFormattedValue.ToString(),
                        0,
                        Convert.ToDecimal(dataGridView1.CurrentRow.Cells["purchRATE"].EditedFormattedValue.ToString().Trim().Length > 0 ?
                            dataGridView1.CurrentRow.Cells["purchRATE"].EditedFormattedValue.ToString() : "0"));
                    dialog.Closing += new CancelEventHandler(ObjItemMaster_Closing);
                    dialog.ShowDialog();
                }
                else if (dataGridView1.Columns[dataGridView1.CurrentCell.ColumnIndex].Name.ToUpper().Contains("ITEMCODE") && !string.IsNullOrEmpty(dataGridView1.CurrentCell.EditedFormattedValue.ToString().Trim()) && (v_KeyPressed == "TAB" || v_KeyPressed == "ENTER" || v_KeyPressed == "RIGHT"))
                {
                    this.DisplayStockReturn();
                }
                else if (e.KeyCode == Keys.Escape && dataGridView1.CurrentCell.ColumnIndex > 0)
                {
                    // The first Escape goes back to the row's code cell; a second Escape from
                    // there moves to Save.
                    dataGridView1.CurrentCell = dataGridView1[0, dataGridView1.CurrentRow.Index];
                }
                else if (e.KeyCode == Keys.Escape && dataGridView1.CurrentCell.ColumnIndex == 0)
                {
                    btnSave.Focus(); btnSave.Select();
                }
                else if (e.KeyCode == Keys.Up && dataGridView1.CurrentRow.Index == 0)
                {
                }
                else if (e.KeyCode == Keys.Down && dataGridView1.CurrentRow.Index < dataGridView1.Rows.Count - 1)
                {
                    // Moving down into a row whose cell in this column is empty also sends Home,
                    // so entry of a new row starts at the item code.
                    if (string.IsNullOrEmpty(dataGridView1.Rows[dataGridView1.CurrentRow.Index + 1].Cells[dataGridView1.CurrentCell.ColumnIndex].EditedFormattedValue.ToString()))
                        System.Windows.Forms.SendKeys.Send("{HOME}");
                }
                else if (dataGridView1.Columns[dataGridView1.CurrentCell.ColumnIndex].Name.ToUpper() == "QTY" && (v_KeyPressed == "TAB" || v_KeyPressed == "ENTER" || v_KeyPressed == "RIGHT"))
                {
                    // After a quantity, skips four cells ahead past the columns that are not
                    // normally typed into.
                    SendKeys.Send("{TAB 4}");
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }
        private void dataGridView1_Leave(object sender, EventArgs e)
        {
            try
            {
                // Leaving with Up keeps _DataGridActive set, so auto item help still fires on the
                // next entry.
                if (v_KeyPressed != "UP")
                {
                    _DataGridActive = false;
                }
            }
            catch (Exception err)
            {
                System.Windows.Forms.MessageBox.Show(err.Message);
            }
        }
        /// <summary>
        /// Draws a 1-based row number in each row header, zero-padded to the digit count of the row
        /// total. Example: with 25 rows, row 3 shows "03".
        /// </summary>
        private void dataGridView1_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            string RowNoStr = (e.RowIndex + 1).ToString();
            while (RowNoStr.Length < dataGridView1.RowCount.ToString().Length)
            {
                RowNoStr = "0" + RowNoStr;
            }
            SizeF sizef = e.Graphics.MeasureString(RowNoStr, this.Font);
            // Widens the header to fit the text plus 20 pixels, and never narrows it.
            if (dataGridView1.RowHeadersWidth < (int)(sizef.Width + 20.0))
                dataGridView1.RowHeadersWidth = (int)(sizef.Width + 20.0);
            Brush brush = SystemBrushes.ControlText;
            e.Graphics.DrawString(RowNoStr, this.Font, brush, e.RowBounds.Location.X + 15, e.RowBounds.Location.Y + (e.RowBounds.Height - sizef.Height) / 2.0F);
        }
        private void DisplayStockReturnViewOnly(int r, int c)
        {
            try
            {
                DataTable dt = new DataTable();
                Property.FY = MyGlobals.G_FY;
                Property.BILLNO = txtBillno.Text;
                Property.ITEMCODE = dataGridView1.Rows[r].Cells["itemcode"].EditedFormattedValue.ToString();
                Property.ACCOUNTCODE = txtAccountCode.Text;
                Property.XDT1 = Convert.ToDateTime(dtpTransdate.Text);
                dt = ObjSml.PurchaseReturn_ItemPurchased(Property);
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }
        /// <summary>
        /// Finds purchases of the current item from this party for the year up to the return date;
        /// an empty result clears the row, and otherwise the user picks one purchase in a modal
        /// dialog.
        /// </summary>
        private void DisplayStockReturn()
        {
            try
            {
                DataTable dt = new DataTable();
                Property.FY = MyGlobals.G_FY;
                Property.BILLNO = txtBillno.Text;
                Property.ITEMCODE = dataGridView1.CurrentCell.EditedFormattedValue.ToString();
                Property.ACCOUNTCODE = txtAccountCode.Text;
                Property.XDT1 = Convert.ToDateTime(dtpTransdate.Text);
                dt = ObjSml.PurchaseReturn_ItemPurchased(Property);
                if (dt.Rows.Count == 0)
                {
                    MessageBox.Show("Item not purchased from this party", "message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    if (dataGridView1.Columns[dataGridView1.CurrentCell.ColumnIndex].Name.ToUpper() == "ITEMCODE")
                    {
                        for (int I = 1; I < dataGridView1.ColumnCount; I++)
                        {
                            dataGridView1.CurrentRow.Cells[I].Value = System.DBNull.Value;
                        }
                        // Shift+Tab moves the cursor back so the code can be typed again.
                        System.Windows.Forms.SendKeys.Send("+{tab}");
                    }
                }
                else if (dt.Rows.Count > 0)
                {
                    // The row's current purchase rate is passed on; ObjStock_Closing only
                    // overwrites the row when the picked rate differs from it.
                    StockPurchaseReturn d1 = new StockPurchaseReturn(dt, txtBillno.Text,
                        Convert.ToDecimal(dataGridView1.CurrentRow.Cells["PurchRate"].EditedFormattedValue.ToString().Trim().Length > 0 ?
                        dataGridView1.CurrentRow.Cells["PurchRate"].EditedFormattedValue.ToString() : "0"));
                    d1.Closing += new CancelEventHandler(ObjStock_Closing);
                    d1.ShowDialog();
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }
        /// <summary>
        /// Takes the selection from the stock dialog. v_BQty is reset first, so cancelling leaves
        /// zero units returnable and any nonzero quantity is then refused.
        /// </summary>
        protected void ObjStock_Closing(object sender, EventArgs e)
        {
            try
            {
                v_BQty = 0;
                StockPurchaseReturn dialog = (StockPurchaseReturn)sender;
                if (dialog.v_KeyPressed == "ENTER" || dialog.v_KeyPressed == "DOUBLECLICK")
                {
                    v_BQty = dialog.d_BQty;
                    // The purchase details are copied only when the picked rate is nonzero and
                    // differs from the row's rate. Example: a row at 50 and a pick at 48 copies
                    // all values; a pick at 50 copies only v_BQty.
                    if (dialog.d_PurchRate != 0 && Convert.ToDecimal(dataGridView1.CurrentRow.Cells["PurchRate"].Value.ToString().Trim().Length > 0 ?
                        dataGridView1.CurrentRow.Cells["PurchRate"].Value.ToString() : "0") != dialog.d_PurchRate)
                    {
                        // F2 puts the grid into edit mode before the cells are written, as the
                        // other dialog handlers do.
                        System.Windows.Forms.SendKeys.Send("{F2}");
                        dataGridView1.CurrentRow.Cells["Billno2"].Value = dialog.d_billno;
                        dataGridView1.CurrentRow.Cells["transdate"].Value = dialog.d_Transdate;
                        dataGridView1.CurrentRow.Cells["PurchRate"].Value = dialog.d_PurchRate;
                        dataGridView1.CurrentRow.Cells["SALERATE"].Value = dialog.d_SaleRate;
                        dataGridView1.CurrentRow.Cells["BASICRATE"].Value = dialog.d_BasicRate;
                        dataGridView1.CurrentRow.Cells["PURCHQTY"].Value = dialog.d_PurchQty;
                        // GST% from the purchase is taken only while no quantity is entered, so a
                        // row already being returned keeps its rate.
                        if (Convert.ToDecimal(dataGridView1.CurrentRow.Cells["QTY"].EditedFormattedValue.ToString().Trim().Length > 0 ?
                            dataGridView1.CurrentRow.Cells["QTY"].EditedFormattedValue.ToString() : "0") == 0)
                        {
                            dataGridView1.CurrentRow.Cells["gst"].Value = dialog.d_GST;
                        }
                    }
                    // Two Tabs move the cursor on from the code cell towards the quantity.
                    System.Windows.Forms.SendKeys.Send("{TAB 2}");
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }
        private void CalculateSaleRate(int i)
        {
            try
            {
                v_srate = v_PurchRate = v_SGSTAMT = v_CGSTAMT = v_SGST = v_CGST = 0;
                v_PurchRate = Convert.ToDecimal(dataGridView1.CurrentRow.Cells["BASICRATE"].EditedFormattedValue.ToString().Trim().Length > 0 ?
                        dataGridView1.CurrentRow.Cells["BASICRATE"].EditedFormattedValue.ToString().Trim() : "0");
                v_DiscAmt = Convert.ToDecimal(dataGridView1.CurrentRow.Cells["DISCAMT"].EditedFormattedValue.ToString().Trim().Length > 0 ?
                       dataGridView1.CurrentRow.Cells["DISCAMT"].EditedFormattedValue.ToString().Trim() : "0");
                v_CGST = Convert.ToDecimal(dataGridView1.CurrentRow.Cells["gst"].EditedFormattedValue.ToString().Trim().Length > 0 ?
                       dataGridView1.CurrentRow.Cells["gst"].EditedFormattedValue.ToString().Trim() : "0");
                v_SGST = Convert.ToDecimal(dataGridView1.CurrentRow.Cells["TRADETAX2"].EditedFormattedValue.ToString().Trim().Length > 0 ?
                       dataGridView1.CurrentRow.Cells["TRADETAX2"].EditedFormattedValue.ToString().Trim() : "0");
                v_Qty = Convert.ToDecimal(dataGridView1.CurrentRow.Cells["QTY"].EditedFormattedValue.ToString().Trim().Length > 0 ?
                        dataGridView1.CurrentRow.Cells["QTY"].EditedFormattedValue.ToString().Trim() : "0");
                v_Amount = v_PurchRate * v_Qty / 100;
                v_CGSTAMT = v_Amount * v_CGST / 100;
                v_SGSTAMT = v_Amount * v_SGST / 100;
                v_Amount = v_Amount + v_CGSTAMT + v_SGST;
                dataGridView1.CurrentRow.Cells["AMOUNT"].Value = Math.Round(v_Amount, 2);
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "Error in Calculation of Sale Rate", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Rebuilds every row with an item code from its rate, quantity, discount and GST%, writes
        /// the row results back to the grid, and sums them into the x_ totals that the footer, the
        /// save and the printout use.
        /// </summary>
        private void RowCalculations()
        {
            try
            {
                // All totals are zeroed first because they are rebuilt from every row on each
                // call, not adjusted by differences.
                x_ItCount = 0; x_PurchAmt = 0; x_DiscAmt = 0; x_CGSTAMT = 0; x_SGSTAMT = 0; x_IGSTAMT = 0; x_InvAmt = 0; x_RndAmt = 0;
                for (int i = 0; i < dataGridView1.RowCount; i++)
                {
                    if (string.IsNullOrEmpty(dataGridView1.Rows[i].Cells["ITEMCODE"].EditedFormattedValue.ToString().Trim()) == false)
                    {
                        // Counted for every row with a code, even when its quantity is empty or
                        // zero.
                        x_ItCount++;
                        v_PurchRate = Convert.ToDecimal(dataGridView1.Rows[i].Cells["PURCHRATE"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.Rows[i].Cells["PURCHRATE"].EditedFormattedValue.ToString() : "0");
                        v_DiscPerc = Convert.ToDecimal(dataGridView1.Rows[i].Cells["DISCPERC"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.Rows[i].Cells["DISCPERC"].EditedFormattedValue : "0");
                        v_DiscAmt = Convert.ToDecimal(dataGridView1.Rows[i].Cells["DISCAMT"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.Rows[i].Cells["DISCAMT"].EditedFormattedValue : "0");
                        v_GST = Convert.ToDecimal(dataGridView1.Rows[i].Cells["gst"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.Rows[i].Cells["gst"].EditedFormattedValue : "0");
                        v_Qty = Convert.ToDecimal(dataGridView1.Rows[i].Cells["QTY"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.Rows[i].Cells["QTY"].EditedFormattedValue.ToString() : "0");
                        v_Amount = Math.Round(v_Qty * v_PurchRate, 2);
                        // Inter-state parties get all GST as IGST; otherwise GST is split in half.
                        // Example: GST 12 gives CGST 6 and SGST 6 for a local party, or IGST 12
                        // for another state.
                        if (x_ExUP)
                        {
                            v_IGST = v_GST; v_CGST = v_SGST = 0;
                        }
                        else
                        {
                            v_CGST = v_GST / 2; v_SGST = v_GST / 2; v_IGST = 0;
                        }
                        // A nonzero Disc% replaces the amount; with Disc% zero the DISCAMT already
                        // in the cell is used as it stands.
                        if (v_DiscPerc != 0)
                        {
                            v_DiscAmt = Math.Round((v_Amount * v_DiscPerc) / 100, 2);
                        }
                        // Taxes are charged on the amount after discount. Example: qty 2 at 50.00
                        // with 10 percent off and GST 12 local gives 100.00, discount 10.00, CGST
                        // 5.40 and SGST 5.40, so the row amount is 100.80.
                        v_CGSTAMT = Math.Round(((v_Amount - v_DiscAmt) * v_CGST) / 100, 2);
                        v_SGSTAMT = Math.Round(((v_Amount - v_DiscAmt) * v_SGST) / 100, 2);
                        v_IGSTAMT = Math.Round(((v_Amount - v_DiscAmt) * v_IGST) / 100, 2);
                        x_PurchAmt = x_PurchAmt + v_Amount; x_DiscAmt = x_DiscAmt + v_DiscAmt;
                        x_CGSTAMT = x_CGSTAMT + v_CGSTAMT; x_SGSTAMT = x_SGSTAMT + v_SGSTAMT;
                        x_IGSTAMT = x_IGSTAMT + v_IGSTAMT;
                        v_Amount = v_Amount - v_DiscAmt + v_CGSTAMT + v_SGSTAMT + v_IGSTAMT;
                        dataGridView1.Rows[i].Cells["AMOUNT"].Value = Math.Round(v_Amount, 2).ToString("0.00");
                        dataGridView1.Rows[i].Cells["DISCAMT"].Value = v_DiscAmt.ToString("0.00");
                        dataGridView1.Rows[i].Cells["cgst"].Value = v_CGST.ToString("0.00");
                        dataGridView1.Rows[i].Cells["sgst"].Value = v_SGST.ToString("0.00");
                        dataGridView1.Rows[i].Cells["igst"].Value = v_IGST.ToString("0.00");
                        dataGridView1.Rows[i].Cells["CGSTAMT"].Value = v_CGSTAMT.ToString("0.00");
                        dataGridView1.Rows[i].Cells["SGSTAMT"].Value = v_SGSTAMT.ToString("0.00");
                        dataGridView1.Rows[i].Cells["IGSTAMT"].Value = v_IGSTAMT.ToString("0.00");
                    }
                }
                txtPurchAmt.Text = x_PurchAmt.ToString("0.00"); txtDiscAmt.Text = x_DiscAmt.ToString("0.00");
                txtCGSTAMT.Text = x_CGSTAMT.ToString("0.00"); txtSGSTAMT.Text = x_SGSTAMT.ToString("0.00");
                txtIGSTAMT.Text = x_IGSTAMT.ToString("0.00");
                // Each Math.Round call uses .NET's default to-even rounding at midpoints.
                x_InvAmt = x_PurchAmt - x_DiscAmt + x_CGSTAMT + x_SGSTAMT + x_IGSTAMT;
                // The invoice is rounded to whole units and the difference goes to Other Amt.
                // Example: 100.80 rounds to 101.00 with 0.20 as other; 100.50 rounds to 100.00
                // with -0.50.
                x_RndAmt = Math.Round(x_InvAmt, 0);
                txtOthAmt.Text = (x_Otheramt = x_RndAmt - x_InvAmt).ToString("0.00");
                txtInvAmt.Text = x_RndAmt.ToString("0.00");
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "Error occured while calculating row", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// While no button has focus, Enter (message value 13) is turned into Tab, so Enter walks
        /// through the fields. The buttons set vf on entry so Enter reaches them unchanged.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (vf == false)
            {
                if (msg.WParam.ToInt32() == 13)
                {
                    System.Windows.Forms.SendKeys.Send("{Tab}");
                    return true;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        /// <summary>
        /// Recalculates before saving so the saved totals match the grid, then offers to print the
        /// saved return from its stored details.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            RowCalculations();
            if (WritePurchaseReturn())
            {
                DialogResult result = MessageBox.Show("Print Purchase Return ? ", "Confirm",
                   MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                   MessageBoxDefaultButton.Button1);
                if (result == DialogResult.Yes)
                {
                    v_prnfilename = "C:\\ASPLREPORTS\\PurchaseReturn_" + MyGlobals.G_USERID.ToUpper() + ".TXT";
                    // The print file name includes the user id, so each user's printout has its
                    // own file.
                    sw = new StreamWriter(v_prnfilename);
                    DataSet dsBill = new DataSet();
                    Property.FY = MyGlobals.G_FY;
                    Property.BILLNO = txtBillno.Text;
                    dsBill = ObjSml.PurchaseReturn_Details(Property);
                    // Printing needs a stored header row; the file is closed before it is handed
                    // to the raw printer helper.
                    if (dsBill.Tables[0].Rows.Count > 0)
                    {
                        PrintHead();
                        PrintHeading();
                        PrintDetails(dsBill);
                        sw.Close(); sw.Dispose();
                        RawPrinterHelper.SendFileToPrinter(MyGlobals.G_DEFAULTPRN, v_prnfilename);
                    }
                }
            }
            else
            {
                MessageBox.Show("Purchase Return could not be saved - Reason may be it a blank purchase return", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            // Focusing the bill number runs txtBillno_Enter, which clears the form and proposes
            // the next number; the parameterized form closes instead.
            if (v_CalledRoutine == false)
            {
                txtBillno.Focus();
                System.Windows.Forms.SendKeys.Send("{tab}");
            }
            else
            {
                this.Close();
            }
        }
        /// <summary>
        /// Saves the return in one transaction, running the steps that match x_Recno. A new return
        /// gets its number and is inserted; an existing one has its ledger and stock reversed and
        /// its header updated; a delete does only the reversal and the update.
        /// </summary>
        private Boolean WritePurchaseReturn()
        {
            _Success = true;
            Conn = MyGlobals.G_Conn();
            try
            {
                // A new return with zero purchase amount is not written, and the method returns
                // false so the caller shows its blank-return message.
                if (x_Recno != 0 || x_PurchAmt != 0)
                {
                    Conn.Open(); Tran = Conn.BeginTransaction();
                    if (x_Recno == 0)
                    {
                        // The number is fetched inside the transaction, just before insert,
                        // replacing the one proposed when the form was cleared.
                        txtBillno.Text = this.NextPurchaseReturnno();
                    }
                    else if (x_Recno == 1 || x_Recno == 2)
                    {
                        // Reversal comes first so the old postings and stock movement are undone
                        // before the new figures are written.
                        InsertLedgerReverse();
                        SqlCommand Cmd_ReverseStock = new SqlCommand("PurchaseReturn_UpdateStock_Reverse", Conn);
                        Cmd_ReverseStock.CommandType = CommandType.StoredProcedure;
                        Cmd_ReverseStock.Parameters.Add("@P_FY", SqlDbType.VarChar).Value = MyGlobals.G_FY;
                        Cmd_ReverseStock.Parameters.Add("@P_Billno", SqlDbType.VarChar).Value = txtBillno.Text;
                        Cmd_ReverseStock.Transaction = Tran;
                        v_Count = Cmd_ReverseStock.ExecuteNonQuery();
                    }

                    SqlCommand Cmd;
                    if (x_Recno == 0)
                        Cmd = new SqlCommand("PurchaseReturn_Insert", Conn);
                    else
                        Cmd = new SqlCommand("PurchaseReturn_Update", Conn);

                    Cmd.CommandType = CommandType.StoredProcedure;
                    Cmd.Parameters.Add("@P_FY", SqlDbType.VarChar).Value = MyGlobals.G_FY;
                    Cmd.Parameters.Add("@P_Billno", SqlDbType.VarChar).Value = txtBillno.Text;
                    // The picker's text goes straight into the DateTime parameter, so it must be
                    // in a form that SqlClient can convert.
                    Cmd.Parameters.Add("@P_Transdate", SqlDbType.DateTime).Value = dtpTransdate.Text;
                    Cmd.Parameters.Add("@P_AccountCode", SqlDbType.VarChar).Value = txtAccountCode.Text;
                    Cmd.Parameters.Add("@P_gstno", SqlDbType.VarChar).Value = (txtgstin.Text.Trim().Length > 0 ? txtgstin.Text : null);
                    Cmd.Parameters.Add("@P_PurchAmt", SqlDbType.Decimal).Value = x_PurchAmt;
                    Cmd.Parameters.Add("@P_DiscAmt", SqlDbType.Decimal).Value = x_DiscAmt;
                    Cmd.Parameters.Add("@P_CGSTAMT", SqlDbType.Decimal).Value = x_CGSTAMT;
                    Cmd.Parameters.Add("@P_SGSTAMT", SqlDbType.Decimal).Value = x_SGSTAMT;
                    Cmd.Parameters.Add("@P_IGSTAMT", SqlDbType.Decimal).Value = x_IGSTAMT;
                    Cmd.Parameters.Add("@P_OthAmt", SqlDbType.Decimal).Value = x_Otheramt;
                    Cmd.Parameters.Add("@P_InvAmt", SqlDbType.Decimal).Value = x_RndAmt;
                    Cmd.Parameters.Add("@P_ItCount", SqlDbType.Int).Value = x_ItCount;
                    Cmd.Parameters.Add("@P_UserID", SqlDbType.VarChar).Value = MyGlobals.G_USERID;
                    Cmd.Transaction = Tran;
                    v_Count = Cmd.ExecuteNonQuery();
                    // Only saves and updates write line history, stock and ledger again; a delete
                    // leaves the return reversed with the zero totals set by DeletePurchaseReturn.
                    if (x_Recno == 0 || x_Recno == 1)
                    {
                        // History rows go in before the stock update procedure runs for this bill
                        // number.
                        InsertintoHistory();
                        SqlCommand Cmd_UpdateStock = new SqlCommand("PurchaseReturn_UpdateStock_Forward", Conn);
                        Cmd_UpdateStock.CommandType = CommandType.StoredProcedure;
                        Cmd_UpdateStock.Parameters.Add("@P_FY", SqlDbType.VarChar).Value = MyGlobals.G_FY;
                        Cmd_UpdateStock.Parameters.Add("@P_Billno", SqlDbType.VarChar).Value = txtBillno.Text;
                        Cmd_UpdateStock.Transaction = Tran;
                        v_Count = Cmd_UpdateStock.ExecuteNonQuery();

                        InsertLedgerForward();
                    }

                    SqlCommand CmdCfg = new SqlCommand("DrarobexConfig_VairableUpdate", Conn);
                    CmdCfg.CommandType = CommandType.StoredProcedure;
                    CmdCfg.Parameters.Add("@P_CFGVARNAME", SqlDbType.VarChar, 255).Value = "LTD_PURCHASERTN";
                    // Records the last purchase-return date in configuration; a return dated today
                    // stores the current date.
                    CmdCfg.Parameters.Add("@P_CFGVARVALUE", SqlDbType.VarChar, 255).Value = (dtpTransdate.Value.Date == DateTime.Today ? DateTime.Now.Date : dtpTransdate.Value).ToString("dd-MMM-yyyy");
                    CmdCfg.Transaction = Tran;
                    v_Count = CmdCfg.ExecuteNonQuery();

                    Tran.Commit();
                }
                else _Success = false;
            }
            catch (Exception err)
            {
                // Any failure rolls back every step, including the reversal, so the old postings
                // stay in place.
                if (Tran != null && Tran.Connection != null) Tran.Rollback();
                _Success = false;
                MessageBox.Show(err.Message);
            }
            finally
            {
                if (Conn.State == ConnectionState.Open)
                {
                    Conn.Close();
                }
                // v_Count holds the result of the last command, the configuration update, so the
                // new-save message depends on that command only.
                if (_Success)
                {
                    if (v_Count > 0 && x_Recno == 0)
                    {
                        MessageBox.Show("PurchaseReturn saved successfully", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else if (x_Recno == 1)
                    {
                        MessageBox.Show("PurchaseReturn updated successfully", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else if (x_Recno == 2)
                    {
                        MessageBox.Show("PurchaseReturn deleted successfully", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            return _Success;
        }
        /// <summary>
        /// Writes one history row for each grid row whose quantity is above zero, numbering them 1,
        /// 2, 3 in grid order. Example: quantities in rows 1 and 3 only give ordinals 1 and 2.
        /// </summary>
        private void InsertintoHistory()
        {
            int v_ordinalno = 0;
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                if (Convert.ToDecimal(dataGridView1.Rows[i].Cells["QTY"].EditedFormattedValue.ToString().Trim().Length > 0 ?
                        dataGridView1.Rows[i].Cells["QTY"].EditedFormattedValue.ToString().Trim() : "0") > 0)
                {
                    SqlCommand Cmd_InsHist = new SqlCommand("PurchaseReturn_InsertHistory", Conn);
                    Cmd_InsHist.CommandType = CommandType.StoredProcedure;
                    Cmd_InsHist.Parameters.Add("@P_FY", SqlDbType.VarChar).Value = MyGlobals.G_FY;
                    Cmd_InsHist.Parameters.Add("@P_Billno", SqlDbType.VarChar).Value = txtBillno.Text;
                    Cmd_InsHist.Parameters.Add("@P_Billno2", SqlDbType.VarChar).Value = dataGridView1.Rows[i].Cells["BILLNO2"].EditedFormattedValue.ToString();
                    Cmd_InsHist.Parameters.Add("@P_Transdate", SqlDbType.DateTime).Value = Convert.ToDateTime(dtpTransdate.Text);
                    Cmd_InsHist.Parameters.Add("@P_AccountCode", SqlDbType.VarChar).Value = txtAccountCode.Text;
                    Cmd_InsHist.Parameters.Add("@P_ItemCode", SqlDbType.VarChar).Value = dataGridView1.Rows[i].Cells["ITEMCODE"].EditedFormattedValue.ToString();
                    // This value is converted without an empty check, so an empty rate on a row
                    // with a quantity throws, and WritePurchaseReturn then rolls back the whole
                    // save.
                    Cmd_InsHist.Parameters.Add("@P_PurchRate", SqlDbType.Decimal).Value = Convert.ToDecimal(dataGridView1.Rows[i].Cells["PurchRate"].Value.ToString().Trim().Trim());
                    Cmd_InsHist.Parameters.Add("@P_SaleRate", SqlDbType.Decimal).Value = Convert.ToDecimal(dataGridView1.Rows[i].Cells["SALERATE"].Value.ToString().Trim().Length > 0 ? dataGridView1.Rows[i].Cells["SALERATE"].Value.ToString().Trim() : "0");
                    Cmd_InsHist.Parameters.Add("@P_BasicRate", SqlDbType.Decimal).Value = Convert.ToDecimal(dataGridView1.Rows[i].Cells["BASICRATE"].Value.ToString().Trim().Length > 0 ? dataGridView1.Rows[i].Cells["BASICRATE"].Value.ToString().Trim() : "0");
                    Cmd_InsHist.Parameters.Add("@P_Qty", SqlDbType.Decimal).Value = Convert.ToDecimal(dataGridView1.Rows[i].Cells["QTY"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.Rows[i].Cells["QTY"].EditedFormattedValue.ToString() : "0");
                    Cmd_InsHist.Parameters.Add("@P_DiscPerc", SqlDbType.Decimal).Value = Convert.ToDecimal(dataGridView1.Rows[i].Cells["DISCPERC"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.Rows[i].Cells["DISCPERC"].EditedFormattedValue.ToString() : "0");
                    Cmd_InsHist.Parameters.Add("@P_DiscAmt", SqlDbType.Decimal).Value = Convert.ToDecimal(dataGridView1.Rows[i].Cells["DISCAMT"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.Rows[i].Cells["DISCAMT"].EditedFormattedValue.ToString() : "0");
                    Cmd_InsHist.Parameters.Add("@P_GST", SqlDbType.Decimal).Value = Convert.ToDecimal(dataGridView1.Rows[i].Cells["gst"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.Rows[i].Cells["gst"].EditedFormattedValue.ToString() : "0");
                    Cmd_InsHist.Parameters.Add("@P_CGST", SqlDbType.Decimal).Value = Convert.ToDecimal(dataGridView1.Rows[i].Cells["cgst"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.Rows[i].Cells["cgst"].EditedFormattedValue.ToString() : "0");
                    Cmd_InsHist.Parameters.Add("@P_CGSTAMT", SqlDbType.Decimal).Value = Convert.ToDecimal(dataGridView1.Rows[i].Cells["CGSTAMT"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.Rows[i].Cells["CGSTAMT"].EditedFormattedValue.ToString() : "0");
                    Cmd_InsHist.Parameters.Add("@P_SGST", SqlDbType.Decimal).Value = Convert.ToDecimal(dataGridView1.Rows[i].Cells["SGST"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.Rows[i].Cells["SGST"].EditedFormattedValue.ToString() : "0");
                    Cmd_InsHist.Parameters.Add("@P_SGSTAMT", SqlDbType.Decimal).Value = Convert.ToDecimal(dataGridView1.Rows[i].Cells["SGSTAMT"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.Rows[i].Cells["SGSTAMT"].EditedFormattedValue.ToString() : "0");
                    Cmd_InsHist.Parameters.Add("@P_IGST", SqlDbType.Decimal).Value = Convert.ToDecimal(dataGridView1.Rows[i].Cells["IGST"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.Rows[i].Cells["IGST"].EditedFormattedValue.ToString() : "0");
                    Cmd_InsHist.Parameters.Add("@P_IGSTAMT", SqlDbType.Decimal).Value = Convert.ToDecimal(dataGridView1.Rows[i].Cells["IGSTAMT"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.Rows[i].Cells["IGSTAMT"].EditedFormattedValue.ToString() : "0");
                    Cmd_InsHist.Parameters.Add("@P_Amount", SqlDbType.Decimal).Value = Convert.ToDecimal(dataGridView1.Rows[i].Cells["AMOUNT"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.Rows[i].Cells["AMOUNT"].EditedFormattedValue.ToString() : "0");
                    Cmd_InsHist.Parameters.Add("@P_UserId", SqlDbType.VarChar).Value = MyGlobals.G_USERID;
                    Cmd_InsHist.Parameters.Add("@P_Ordinalno", SqlDbType.Int).Value = (v_ordinalno = v_ordinalno + 1);
                    Cmd_InsHist.Transaction = Tran;
                    v_Count = Cmd_InsHist.ExecuteNonQuery();
                }
            }
        }
        /// <summary>
        /// Posts a balanced set of entries: party debit at the rounded total and purchase credit,
        /// plus discount debit, tax credits and round-off entries when they are nonzero. Example:
        /// purchase 100, discount 10, CGST and SGST 5.40 each, round-off 0.20 gives debits 101 + 10
        /// and credits 100 + 5.40 + 5.40 + 0.20, both 111.
        /// </summary>
        private void InsertLedgerForward()
        {
            // Nothing is posted when the purchase total is zero.
            if (x_PurchAmt != 0)
            {
                InsertLedger(txtBillno.Text, txtAccountCode.Text, "D", x_RndAmt, "By PurchaseReturn no " + txtBillno.Text);
                InsertLedger(txtBillno.Text, "PURCH", "C", x_PurchAmt, "By PurchaseReturn no " + txtBillno.Text);
                if (x_DiscAmt != 0)
                {
                    InsertLedger(txtBillno.Text, "DISCPERC", "D", x_DiscAmt, "By PurchaseReturn no " + txtBillno.Text);
                }
                if (x_CGSTAMT != 0)
                {
                    InsertLedger(txtBillno.Text, "CGST", "C", x_CGSTAMT, "By By PurchaseReturn no " + txtBillno.Text);
                }
                if (x_SGSTAMT != 0)
                {
                    InsertLedger(txtBillno.Text, "SGST", "C", x_SGSTAMT, "By By PurchaseReturn no " + txtBillno.Text);
                }
                if (x_IGSTAMT != 0)
                {
                    InsertLedger(txtBillno.Text, "IGST", "C", x_IGSTAMT, "By By PurchaseReturn no " + txtBillno.Text);
                }
                if ((x_RndAmt - x_InvAmt) != 0)
                {
                    // A negative difference means the total was rounded down, so it is posted as a
                    // debit; a positive one is a credit.
                    if ((x_RndAmt - x_InvAmt) < 0)
                    {
                        InsertLedger(txtBillno.Text, "ROUNDOFF", "D", Math.Abs(x_RndAmt - x_InvAmt), "By PurchaseReturn no " + txtBillno.Text);
                    }
                    else
                    {
                        InsertLedger(txtBillno.Text, "ROUNDOFF", "C", Math.Abs(x_RndAmt - x_InvAmt), "By PurchaseReturn no " + txtBillno.Text);
                    }
                }
            }
        }
        /// <summary>
        /// Adds one ledger entry in the open transaction, marked as posted on the return date and
        /// tagged PURCHRTN with the return number as voucher.
        /// </summary>
        private void InsertLedger(string v_billno, string v_AccountCode, string v_ttype, decimal v_amount, string v_description)
        {
            SqlCommand Cmd = new SqlCommand("LedgerInsert_Forward", Conn);
            Cmd.CommandType = CommandType.StoredProcedure;
            Cmd.Parameters.Add("@P_FY", SqlDbType.VarChar).Value = MyGlobals.G_FY;
            Cmd.Parameters.Add("@P_TRANSDATE", SqlDbType.DateTime).Value = dtpTransdate.Text; ;
            Cmd.Parameters.Add("@P_VOUCHERNO", SqlDbType.VarChar).Value = v_billno;
            Cmd.Parameters.Add("@P_ACCOUNTCODE", SqlDbType.VarChar).Value = v_AccountCode;
            Cmd.Parameters.Add("@P_TTYPE", SqlDbType.VarChar).Value = v_ttype;
            Cmd.Parameters.Add("@P_AMOUNT", SqlDbType.Decimal).Value = v_amount;
            Cmd.Parameters.Add("@P_NARRATION", SqlDbType.VarChar).Value = v_description;
            Cmd.Parameters.Add("@P_POSTEDYN", SqlDbType.VarChar).Value = "Y";
            Cmd.Parameters.Add("@P_POSTEDON", SqlDbType.DateTime).Value = dtpTransdate.Text;
            Cmd.Parameters.Add("@P_PASSEDFROM", SqlDbType.VarChar).Value = "PURCHRTN";
            Cmd.Parameters.Add("@P_USERID", SqlDbType.VarChar).Value = MyGlobals.G_USERID;
            Cmd.Transaction = Tran;
            v_Count = Cmd.ExecuteNonQuery();
        }
        /// <summary>
        /// Passes the year, return number and PURCHRTN tag that InsertLedger writes, so the
        /// procedure can find this return's entries.
        /// </summary>
        private void InsertLedgerReverse()
        {
            SqlCommand Cmd = new SqlCommand("LedgerInsert_Reverse", Conn);
            Cmd.CommandType = CommandType.StoredProcedure;
            Cmd.Parameters.Add("@P_FY", SqlDbType.VarChar).Value = MyGlobals.G_FY;
            Cmd.Parameters.Add("@P_VOUCHERNO", SqlDbType.VarChar).Value = txtBillno.Text;
            Cmd.Parameters.Add("@P_PASSEDFROM", SqlDbType.VarChar).Value = "PURCHRTN";
            Cmd.Transaction = Tran;
            v_Count = Cmd.ExecuteNonQuery();
        }
        /// <summary>
        /// Opens modal item help seeded with the cell's text; the pick arrives in
        /// objItemList_Closing.
        /// </summary>
        private void DisplayItems()
        {
            Help_Items dialog = new Help_Items(dataGridView1.CurrentCell.EditedFormattedValue.ToString());
            dialog.Closing += new CancelEventHandler(objItemList_Closing);
            dialog.ShowDialog();
        }
        /// <summary>
        /// F2 opens the cell for editing, the value is set, and Tab commits it so CellEndEdit
        /// validates the code and opens the stock dialog.
        /// </summary>
        protected void objItemList_Closing(object sender, EventArgs e)
        {
            Help_Items dialog = (Help_Items)sender;
            if (dialog.v_KeyPressed == "ENTER" || dialog.v_KeyPressed == "DOUBLECLICK")
            {
                System.Windows.Forms.SendKeys.Send("{F2}");
                dataGridView1.CurrentCell.Value = dialog.v_ItemCode.ToUpper();
                System.Windows.Forms.SendKeys.Send("{TAB}");
            }
        }
        /// <summary>
        /// Only a newly created item code is copied into the cell; the two Tabs commit it and move
        /// on.
        /// </summary>
        protected void ObjItemMaster_Closing(object sender, EventArgs e)
        {
            ItemMaster dialog = (ItemMaster)sender;
            if (!string.IsNullOrEmpty(dialog.v_NewItemcode))
            {
                System.Windows.Forms.SendKeys.Send("{F2}");
                dataGridView1.CurrentCell.Value = dialog.v_NewItemcode;
                System.Windows.Forms.SendKeys.Send("{TAB 2}");
            }
        }
        /// <summary>
        /// Wired to all three buttons' Enter events, so Enter clicks whichever button has focus.
        /// </summary>
        private void btnCancel_Enter(object sender, EventArgs e)
        {
            vf = true;
        }
        private void btnCancel_Leave(object sender, EventArgs e)
        {
            vf = false;
        }
        /// <summary>
        /// Focusing the bill number clears the form through txtBillno_Enter; nothing is written.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (v_CalledRoutine == false) txtBillno.Focus(); else this.Close();
        }
        /// <summary>
        /// Deletes by clearing the quantity of each row that has a purchase rate, recalculating to
        /// zero totals and saving in mode 2, which reverses stock and ledger.
        /// </summary>
        private void DeletePurchaseReturn()
        {
            DialogResult result = MessageBox.Show("Delete this purchase return ?", "Confirm deletion",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                MessageBoxDefaultButton.Button1);

            if (result == DialogResult.Yes)
            {
                x_Recno = 2;
                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                {
                    if (string.IsNullOrEmpty(dataGridView1.Rows[i].Cells["PurchRate"].EditedFormattedValue.ToString().Trim()) == false)
                    {
                        dataGridView1.Rows[i].Cells["QTY"].Value = System.DBNull.Value;
                    }
                }
                this.RowCalculations();
                this.WritePurchaseReturn();
            }
            // Runs whether or not deletion was confirmed; the focus change clears the form through
            // txtBillno_Enter.
            this.txtBillno.Focus();
        }
        private void btnDelete_Click(object sender, EventArgs e)
        {
            this.DeletePurchaseReturn();
        }
        private void btnSave_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                System.Windows.Forms.SendKeys.Send("+{TAB}");
            }
            else if (e.KeyCode == Keys.Escape && v_CalledRoutine)
            {
                this.Close();
            }
        }
        private void btnCancel_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                System.Windows.Forms.SendKeys.Send("+{TAB}");
            }
            else if (e.KeyCode == Keys.Escape && v_CalledRoutine)
            {
                this.Close();
            }
        }
        private void btnDelete_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.DeletePurchaseReturn();
            }
            else if (e.KeyCode == Keys.Up)
            {
                System.Windows.Forms.SendKeys.Send("+{TAB}");
            }
            else if (e.KeyCode == Keys.Escape && v_CalledRoutine)
            {
                this.Close();
            }
        }
        /// <summary>
        /// Lets through digits, Backspace (character 8), '.', '-' and '/'; any other character is
        /// swallowed.
        /// </summary>
        private void txtTransdate_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (char.IsNumber(e.KeyChar) == false && (int)e.KeyChar != 8 && e.KeyChar.ToString() != "." &&
                e.KeyChar.ToString() != "-" && e.KeyChar.ToString() != "/")
            {
                e.Handled = true;
            }
        }
        private void txtBillno_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
            else if (e.KeyCode == Keys.F1)
            {
                this.DisplayPurchaseReturn();
            }
        }
        private void txtAccountName_KeyDown(object sender, KeyEventArgs e)
        {
            v_KeyPressed = e.KeyData.ToString().ToUpper();
            if (e.KeyCode == Keys.Up)
            {
                System.Windows.Forms.SendKeys.Send("+{TAB}");
            }
            else if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }
        /// <summary>
        /// F1 opens account help, F3 opens the account master for matching users, Up moves back and
        /// Escape closes the form.
        /// </summary>
        private void txtAccountCode_KeyDown(object sender, KeyEventArgs e)
        {
            v_KeyPressed = e.KeyData.ToString().ToUpper();
            if (e.KeyCode == Keys.F1)
            {
                this.DisplayAccounts();
            }
            else if (e.KeyCode == Keys.F3 && "admin".ToUpper().Contains(MyGlobals.G_USERID.ToUpper()))
            {
                AccountMaster d1 = new AccountMaster(txtAccountCode.Text);
                d1.ShowDialog();
            }
            else if (e.KeyCode == Keys.Up)
            {
                // Turned off before moving back so Shift+Tab skips the read-only account name box.
                txtAccountName.TabStop = false;
                System.Windows.Forms.SendKeys.Send("+{TAB}");
            }
            else if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }
        private void txtAccountCode_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.DisplayAccounts();
        }
        /// <summary>
        /// Opens modal account help seeded with the typed code and a fixed second argument.
        /// </summary>
        private void DisplayAccounts()
        {
            Help_AccountList dialog = new Help_AccountList(txtAccountCode.Text, "500102");
            dialog.Closing += new CancelEventHandler(objAccountHelpList_Closing);
            dialog.ShowDialog();
        }
        /// <summary>
        /// Only Enter or double-click copies the code; the Tab then leaves the box, so
        /// txtAccountCode_Leave loads the account.
        /// </summary>
        protected void objAccountHelpList_Closing(object sender, EventArgs e)
        {
            Help_AccountList dialog = (Help_AccountList)sender;
            if (dialog.v_KeyPressed == "ENTER" || dialog.v_KeyPressed == "DOUBLECLICK")
            {
                txtAccountCode.Text = dialog.v_AccountCode;
                System.Windows.Forms.SendKeys.Send("{TAB}");
            }
        }
        /// <summary>
        /// Loads the party when focus leaves the code box. It is skipped when the last key recorded
        /// was Shift on its own, as happens when leaving backwards with Shift+Tab.
        /// </summary>
        private void txtAccountCode_Leave(object sender, EventArgs e)
        {
            if (v_KeyPressed != "SHIFTKEY, SHIFT")
            {
                _Success = true;
                if (string.IsNullOrEmpty(txtAccountCode.Text) == false)
                {
                    try
                    {
                        DataTable dtbl = new DataTable();
                        Property.FY = MyGlobals.G_FY;
                        Property.ACCOUNTCODE = txtAccountCode.Text;
                        Property.XDT1 = Convert.ToDateTime(dtpTransdate.Text);
                        dtbl = ObjSml.Common_AccountDetails(Property);
                        DataTable dtbl2 = ObjSml.Accounts_OpeningBalance(Property);
                        if (dtbl.Rows.Count > 0)
                        {
                            txtAccountName.Text = dtbl.Rows[0]["ACCOUNTNAME"].ToString();
                            txtAddress1.Text = dtbl.Rows[0]["ADDRESS1"].ToString();
                            txtAddress2.Text = dtbl.Rows[0]["ADDRESS2"].ToString();
                            txtAddress3.Text = dtbl.Rows[0]["ADDRESS3"].ToString();
                            txtstatecode.Text = dtbl.Rows[0]["STATECODE"].ToString();
                            txtstatename.Text = dtbl.Rows[0]["STATENAME"].ToString();
                            txtgstin.Text = dtbl.Rows[0]["GSTIN"].ToString();
                            // Sets the tax split that RowCalculations uses: a state code unlike
                            // the firm's means IGST only.
                            if (txtstatecode.Text.ToUpper() != MyGlobals.G_STATECODE.ToUpper()) x_ExUP = true; else x_ExUP = false;
                            if (dtbl2.Rows.Count > 0)
                            {
                                // Shown as a positive figure with a side: a negative balance shows
                                // Cr and any other shows Dr. Example: -1500 shows "1500 Cr".
                                txtOpBalAmt.Text = Math.Abs(Convert.ToDecimal(dtbl2.Rows[0]["OPBALAMT"].ToString())) + " "
                                        + (Convert.ToDecimal(dtbl2.Rows[0]["OPBALAMT"].ToString()) < 0 ? "Cr" : "Dr");
                            }
                            // Recalculated at once, since any rows already entered must be split
                            // again for the party's state.
                            RowCalculations();
                        }
                    }
                    catch (Exception err)
                    {
                        MessageBox.Show(err.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    finally
                    {
                        if (_Success == false)
                        {
                            txtAccountCode.Focus();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Each entry into the bill-number box clears the form and proposes the next number, unless
        /// the form was opened with a number. End puts the caret after the text, except when
        /// arriving backwards with Shift+Tab.
        /// </summary>
        private void txtBillno_Enter(object sender, EventArgs e)
        {
            if (v_CalledRoutine == false)
            {
                this.Reset();
                txtBillno.Text = this.NextPurchaseReturnno();
                if (v_KeyPressed != "SHIFTKEY, SHIFT") System.Windows.Forms.SendKeys.Send("{end}");
            }
        }
        /// <summary>
        /// Looks up the typed number: a match loads the header, lines and balance into the form and
        /// switches it to update mode; no match puts the next new number in its place.
        /// </summary>
        private void txtBillno_Leave(object sender, EventArgs e)
        {
            try
            {
                _LockedYN = false;
                DataSet ds = new DataSet();
                DataTable dtbl = new DataTable();
                Property.FY = MyGlobals.G_FY;
                Property.BILLNO = txtBillno.Text;
                Property.CFGVARNAME = "LTD_PURCHASERTN";
                ds = ObjSml.PurchaseReturn_Details(Property);
                dtbl = ObjSml.DrarobexConfig_VariableDetails(Property);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    // Mode 1 tells WritePurchaseReturn to reverse and rewrite this return.
                    x_Recno = 1; X_accountcode = ds.Tables[0].Rows[0]["ACCOUNTCODE"].ToString();
                    _LockedYN = (ds.Tables[0].Rows[0]["LOCKEDYN"].ToString() == "Y" ? true : false);
                    dtpTransdate.Value = Convert.ToDateTime(ds.Tables[0].Rows[0]["TRANSDATE"].ToString());
                    txtAccountCode.Text = ds.Tables[0].Rows[0]["ACCOUNTCODE"].ToString();
                    txtAccountName.Text = ds.Tables[0].Rows[0]["ACCOUNTNAME"].ToString();
                    txtAddress1.Text = ds.Tables[0].Rows[0]["ADDRESS1"].ToString();
                    txtAddress2.Text = ds.Tables[0].Rows[0]["ADDRESS2"].ToString();
                    txtAddress3.Text = ds.Tables[0].Rows[0]["ADDRESS3"].ToString();
                    txtgstin.Text = ds.Tables[0].Rows[0]["GSTIN"].ToString();
                    // Inter-state is decided from the stored state code, as txtAccountCode_Leave
                    // does.
                    x_ExUP = ds.Tables[0].Rows[0]["STATECODE"].ToString().ToUpper() != MyGlobals.G_STATECODE.ToUpper();
                    x_ItCount = Convert.ToInt32(ds.Tables[0].Rows[0]["ITCOUNT"].ToString().Trim().Length > 0 ? ds.Tables[0].Rows[0]["ITCOUNT"].ToString() : "0");
                    //Opening Balance
                    Property.XDT1 = dtpTransdate.Value; Property.ACCOUNTCODE = ds.Tables[0].Rows[0]["ACCOUNTCODE"].ToString();
                    DataTable dt = new DataTable();
                    dt = ObjSml.Accounts_OpeningBalance(Property);
                    if (dt.Rows.Count > 0)
                        txtOpBalAmt.Text = Math.Abs(Convert.ToDecimal(dt.Rows[0]["OPBALAMT"].ToString())) + " "
                        + (Convert.ToDecimal(dt.Rows[0]["OPBALAMT"].ToString()) < 0 ? "Cr" : "Dr");
                    // Blank rows pad a loaded return up to v_maxrows for further entry. Example: 3
                    // lines get 22 blank rows for 25 in all; 30 lines get only 2, for 32.
                    v_Count = ds.Tables[1].Rows.Count < v_maxrows ? v_maxrows - ds.Tables[1].Rows.Count : 2;
                    for (int i = 0; i < v_Count; i++)
                    {
                        ds.Tables[1].Rows.Add();
                    }
                    dataGridView1.DataSource = ds.Tables[1];
                    btnSave.Text = "&Update"; btnDelete.Enabled = true;
                    // A form opened from another screen shows the return read-only as far as
                    // buttons go.
                    if (v_CalledRoutine == true)
                    {
                        btnSave.Enabled = false; btnDelete.Enabled = false;
                    }
                    // Rebuilds totals from the loaded rows so the footer and the x_ fields match
                    // the stored lines.
                    this.RowCalculations();
                    // Puts the cursor on the first row whose code equals the item passed to the
                    // constructor.
                    if (v_ItemCode_Parameterized != null)
                    {
                        for (int p = 0; p < ds.Tables[1].Rows.Count; p++)
                        {
                            if (ds.Tables[1].Rows[p]["ITEMCODE"].ToString() == v_ItemCode_Parameterized)
                            {
                                int I = p; dataGridView1.CurrentCell = dataGridView1["ITEMCODE", I]; break;
                            }
                        }
                    }
                    // For non-admin users, a return dated before the last recorded return date is
                    // locked. Example: last date two days after this return's date gives 2 days,
                    // so save, delete and grid edits are disabled.
                    if (MyGlobals.G_USERID.ToUpper() != "ADMIN")
                    {
                        if (dtbl.Rows.Count > 0)
                        {
                            v_Ltd = Convert.ToDateTime(dtbl.Rows[0]["cfgvarvalue"].ToString());
                            v_daysdiff = v_Ltd - Convert.ToDateTime(dtpTransdate.Text);
                            if (v_daysdiff.Days > 0)
                            {
                                btnSave.Enabled = false; btnDelete.Enabled = false;
                                dataGridView1.ReadOnly = true;
                                this.Text = this.Text + "-Unauthorised Access-PurchaseReturn locked for editing";
                            }
                        }
                    }
                }
                else
                {
                    txtBillno.Text = this.NextPurchaseReturnno();
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void txtBillno_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.DisplayPurchaseReturn();
        }
        private void dtpTransdate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
            else if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            {
                e.Handled = true;
                System.Windows.Forms.SendKeys.Send("+{TAB}");
            }
        }
        private void txtOthAmt_KeyDown(object sender, KeyEventArgs e)
        {
        }
        /// <summary>
        /// Flips "ON" and "OFF" in the caption; CellEnter reads the caption to decide on auto help.
        /// </summary>
        private void btnAutoItemHelpYN_Click(object sender, EventArgs e)
        {
            if (btnAutoItemHelpYN.Text.Contains("ON"))
                btnAutoItemHelpYN.Text = btnAutoItemHelpYN.Text.Replace("ON", "OFF");
            else
                btnAutoItemHelpYN.Text = btnAutoItemHelpYN.Text.Replace("OFF", "ON");
        }
        private void txtRemarks_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape || e.KeyCode == Keys.Return)
            {
                btnSave.Focus();
            }
        }
        /// <summary>
        /// Sets the column heading line; its length becomes the print width, and the two rule lines
        /// are filled to that width.
        /// </summary>
        private void PrintHead()
        {
            pctr = 1; v_head1 = "Sr Item Name                      Invoiceno       RtnQty       Rate      Amount  CGST%  CGSTAmt  SGST%  SGSTAmt  IGST%  IGSTAmt Netmount";
            v_len = v_head1.Length; v_hl = "=".PadRight(v_len, '='); v_hll = "-".PadRight(v_len, '-');
        }
        /// <summary>
        /// Writes the title, firm block and return header, each centred within v_len. The centring
        /// pads left to half the spare width plus the text length. Example: width 40 and a
        /// 23-character title give 8 leading spaces, then right padding to 40.
        /// </summary>
        private void PrintHeading()
        {
            v_dline = "Purchase Return Invoice";
            v_dline = v_dline.PadLeft((v_len - v_dline.Length) / 2 + v_dline.Length, ' ');
            v_dline = v_dline.PadRight(v_len, ' ');
            if (pctr > 1) { v_ItemCode_Parameterized = "Pg " + pctr.ToString(); v_dline = v_dline.Substring(v_ItemCode_Parameterized.Length, v_dline.Length - v_ItemCode_Parameterized.Length); v_dline = v_ItemCode_Parameterized + v_dline; }
            if (pctr > 1) { v_ItemCode_Parameterized = "Pg " + pctr.ToString(); v_dline2 = v_dline2.Substring(v_ItemCode_Parameterized.Length, v_dline2.Length - v_ItemCode_Parameterized.Length); v_dline2 = v_ItemCode_Parameterized + v_dline2; }
            // Starts with character 0x0F and ESC E; in ESC/P, ESC E turns bold on and ESC F, used
            // further on, turns it off.
            sw.WriteLine("\x0F" + " " + ((char)27) + "E" + v_dline);
            v_dline = MyGlobals.G_FIRMNAME.PadLeft((v_len - MyGlobals.G_FIRMNAME.Length) / 2 + MyGlobals.G_FIRMNAME.Length, ' ');
            v_dline = v_dline.PadRight(v_len, ' ');
            sw.WriteLine(v_dline);
            v_dline = MyGlobals.G_ADDRESS1.Trim();
            if (MyGlobals.G_ADDRESS2.Trim().Length > 0) v_dline += ", " + MyGlobals.G_ADDRESS2.Trim();
            if (MyGlobals.G_ADDRESS3.Trim().Length > 0) v_dline += ", " + MyGlobals.G_ADDRESS3.Trim();
            v_dline += "-" + MyGlobals.G_STATECODE;
            v_dline = v_dline.PadLeft((v_len - v_dline.Length) / 2 + v_dline.Length, ' ');
            v_dline = v_dline.PadRight(v_len, ' ');
            sw.WriteLine(v_dline);
            v_dline = "GSTIN " + MyGlobals.G_GSTIN;
            if (MyGlobals.G_PHONENO.ToString().Trim().Length > 0) v_dline += ", Phone " + MyGlobals.G_PHONENO;
            v_dline = v_dline.PadLeft((v_len - v_dline.Length) / 2 + v_dline.Length, ' ');
            v_dline = v_dline.PadRight(v_len, ' ');
            sw.WriteLine(v_dline);
            sw.WriteLine(((char)27) + "F" + v_hll);
            v_dline = ("PurchRtnNo : " + ((char)27) + "E" + txtBillno.Text).PadRight(25, ' ') + ((char)27) + "F" + (("Date : " + ((char)27) + "E" + dtpTransdate.Text + ((char)27) + "F")).PadLeft(29, ' ');
            sw.WriteLine(v_dline);
            v_dline = "AccountCode : " + ((char)27) + "E" + (txtAccountCode.Text.ToUpper() + " " + txtAccountName.Text + ((char)27) + "F").PadRight(42, ' ');
            sw.WriteLine(v_dline);
            v_dline = ("GSTIN       : " + ((char)27) + "E" + txtgstin.Text.ToUpper() + ((char)27) + "F").PadRight(42, ' ');
            sw.WriteLine(v_dline);
            sw.WriteLine(v_hll);
            sw.WriteLine(((char)27) + "E" + v_head1 + ((char)27) + "F");
            // Resets the line count so PrintDetails pads from the start of this page.
            sw.WriteLine(v_hll); lctr = 0;
        }
        /// <summary>
        /// Writes one fixed-width line for each row with an item and a nonzero quantity, numbered
        /// 1, 2, 3 in order, then pads, prints the totals and ends with the print time and
        /// signature line.
        /// </summary>
        private void PrintDetails(DataSet ds)
        {
            int sno = 0;
            for (int i = 0; i < ds.Tables[1].Rows.Count; i++)
            {
                if (string.IsNullOrEmpty(ds.Tables[1].Rows[i]["ITEMCODE"].ToString().Trim()))
                {
                }
                else
                {
                    if (Convert.ToDecimal(ds.Tables[1].Rows[i]["QTY"].ToString().Trim().Length > 0 ? ds.Tables[1].Rows[i]["QTY"].ToString() : "0") == 0)
                    {
                        continue;
                    }
                    sno = sno + 1;
                    v_PurchRate = Convert.ToDecimal(ds.Tables[1].Rows[i]["PURCHRATE"].ToString().Trim().Length > 0 ? ds.Tables[1].Rows[i]["PURCHRATE"].ToString() : "0");
                    v_PurchQty = Convert.ToDecimal(ds.Tables[1].Rows[i]["PURCHQTY"].ToString().Trim().Length > 0 ? ds.Tables[1].Rows[i]["PURCHQTY"].ToString() : "0");
                    v_Qty = Convert.ToDecimal(ds.Tables[1].Rows[i]["QTY"].ToString().Trim().Length > 0 ? ds.Tables[1].Rows[i]["QTY"].ToString() : "0");
                    v_DiscPerc = Convert.ToDecimal(ds.Tables[1].Rows[i]["DISCPERC"].ToString().Trim().Length > 0 ? ds.Tables[1].Rows[i]["DISCPERC"].ToString() : "0");
                    v_DiscAmt = Convert.ToDecimal(ds.Tables[1].Rows[i]["DISCAMT"].ToString().Trim().Length > 0 ? ds.Tables[1].Rows[i]["DISCAMT"].ToString() : "0");
                    v_CGST = Convert.ToDecimal(ds.Tables[1].Rows[i]["cgst"].ToString().Trim().Length > 0 ? ds.Tables[1].Rows[i]["cgst"].ToString() : "0");
                    v_SGST = Convert.ToDecimal(ds.Tables[1].Rows[i]["sgst"].ToString().Trim().Length > 0 ? ds.Tables[1].Rows[i]["sgst"].ToString() : "0");
                    v_IGST = Convert.ToDecimal(ds.Tables[1].Rows[i]["igst"].ToString().Trim().Length > 0 ? ds.Tables[1].Rows[i]["igst"].ToString() : "0");
                    v_CGSTAMT = Convert.ToDecimal(ds.Tables[1].Rows[i]["CGSTAMT"].ToString().Trim().Length > 0 ? ds.Tables[1].Rows[i]["CGSTAMT"].ToString() : "0");
                    v_SGSTAMT = Convert.ToDecimal(ds.Tables[1].Rows[i]["SGSTAMT"].ToString().Trim().Length > 0 ? ds.Tables[1].Rows[i]["SGSTAMT"].ToString() : "0");
                    v_IGSTAMT = Convert.ToDecimal(ds.Tables[1].Rows[i]["IGSTAMT"].ToString().Trim().Length > 0 ? ds.Tables[1].Rows[i]["IGSTAMT"].ToString() : "0");
                    v_Amount = Convert.ToDecimal(ds.Tables[1].Rows[i]["AMOUNT"].ToString().Trim().Length > 0 ? ds.Tables[1].Rows[i]["AMOUNT"].ToString() : "0");
                    v_dline = sno.ToString().PadRight(3, ' ');
                    // Names are padded to 40 and cut to 31 characters, so longer names are
                    // truncated and shorter ones keep the column aligned; invoice numbers are cut
                    // to 13 in the same way.
                    v_dline += ds.Tables[1].Rows[i]["ITEMNAME"].ToString().PadRight(40, ' ').Substring(0, 31);
                    v_dline += ds.Tables[1].Rows[i]["invoiceno"].ToString().PadRight(20, ' ').Substring(0, 13);
                    v_dline += (v_Qty != 0 ? v_Qty.ToString().PadLeft(9, ' ') : "".PadLeft(9, ' '));
                    v_dline += (v_PurchRate != 0 ? v_PurchRate.ToString("0.0000") : "").PadLeft(13, ' ');
                    v_dline += (v_PurchRate * v_Qty != 0 ? (v_PurchRate * v_Qty).ToString("0.000") : "").PadLeft(10, ' ');
                    v_dline += (v_CGST != 0 ? v_CGST.ToString("0.00") : "").PadLeft(7, ' ');
                    v_dline += (v_CGSTAMT != 0 ? v_CGSTAMT.ToString("0.00") : "").PadLeft(9, ' ');
                    v_dline += (v_SGST != 0 ? v_SGST.ToString("0.00") : "").PadLeft(7, ' ');
                    v_dline += (v_SGSTAMT != 0 ? v_SGSTAMT.ToString("0.00") : "").PadLeft(9, ' ');
                    v_dline += (v_IGST != 0 ? v_IGST.ToString("0.00") : "").PadLeft(7, ' ');
                    v_dline += (v_IGSTAMT != 0 ? v_IGSTAMT.ToString("0.00") : "").PadLeft(9, ' ');
                    v_dline += (v_Amount != 0 ? v_Amount.ToString("0.00") : "").PadLeft(9, ' ');
                    sw.WriteLine(v_dline);
                    lctr++;
                }
            }
            // Blank lines fill the page up to v_PgLength detail lines so the totals stay in the
            // same place; beyond 19 items no padding is added.
            for (int c = lctr; c < v_PgLength; c++)
            {
                sw.WriteLine();
            }
            sw.WriteLine(v_hl);
            // Totals come from the form's x_ fields, set by the RowCalculations call in
            // btnSave_Click, not from the stored rows.
            v_dline = ("Total").PadRight(69, ' ');
            v_dline += (x_PurchAmt != 0 ? x_PurchAmt.ToString("0.00") : "").PadLeft(10, ' ');
            v_dline += (x_CGSTAMT != 0 ? x_CGSTAMT.ToString("0.00") : "").PadLeft(16, ' ');
            v_dline += (x_SGSTAMT != 0 ? x_SGSTAMT.ToString("0.00") : "").PadLeft(16, ' ');
            v_dline += (x_IGSTAMT != 0 ? x_IGSTAMT.ToString("0.00") : "").PadLeft(16, ' ');
            v_dline += (x_RndAmt != 0 ? x_RndAmt.ToString("0.00") : "").PadLeft(9, ' ');
            sw.WriteLine(((char)27) + "E" + v_dline + ((char)27) + "F");
            sw.WriteLine(v_hl);
            sw.WriteLine(DateTime.Now.ToString());
            v_dline = "Customer's Signature    Authorised Signatory" + (MyGlobals.G_USERNAME.ToString().PadLeft(23, ' '));
            sw.WriteLine(v_dline);
            sw.WriteLine("");
        }
    }
}
