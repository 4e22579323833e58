/*
 * Sales return entry form: the user picks a shop and a return number, confirms the party account,
 * and fills a grid of returned items, each matched to a purchase the party made and capped at the
 * purchased quantity. Validation and lookups happen in grid and leave handlers, and many of them
 * move focus with queued keystrokes; ProcessCmdKey turns Enter into Tab, so the order of fields
 * drives when a return is loaded or an account is looked up. RowCalculations rebuilds row amounts
 * and the x_ totals, splitting GST into CGST and SGST or booking it as IGST depending on the
 * party's state. WriteSalesReturn stores everything in one SQL transaction, choosing its steps
 * from x_Recno. btnSave_Click can then print the stored return as a two-copy text file sent raw to
 * the printer.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using QuaraVexBal;
using QuaraVexPal;
using System.Drawing;
using System.IO;
using System.Linq;

namespace QuaraVex
{   
    public partial class SalesReturn : Form
    {
        /// <summary>
        /// Connection used by WriteSalesReturn and the insert helpers; WriteSalesReturn replaces it
        /// with a fresh one from MyGlobals.G_Conn() on each save, so the helpers only work while
        /// that save holds it open.
        /// </summary>
        SqlConnection Conn = new SqlConnection();
        /// <summary>
        /// Transaction that every command of one save is enlisted in; InsertLedger,
        /// InsertLedgerReverse and InsertSalesintoHistory read it, so they may only be called
        /// between BeginTransaction and Commit inside WriteSalesReturn.
        /// </summary>
        SqlTransaction Tran;
        /// <summary>
        /// Single parameter object reused by every lookup; each caller sets only the fields it
        /// needs, so values such as BILLNO or XDT1 left by an earlier call stay in place for the
        /// next one.
        /// </summary>
        PropertyCls Property = new PropertyCls();
        SelectFromMasterList ObjSml = new SelectFromMasterList();
        SqlHelp ObjSqlHelp = new SqlHelp();
        /// <summary>
        /// While false, ProcessCmdKey turns every Enter into a Tab; the shared Enter handler of the
        /// Save, Delete and Cancel buttons sets it true so Enter reaches the focused button, and
        /// their shared Leave handler clears it.
        /// </summary>
        bool vf = false;
        /// <summary>
        /// Set when the party's state code differs from MyGlobals.G_STATECODE; RowCalculations then
        /// books the whole GST rate as IGST instead of splitting it into CGST and SGST.
        /// </summary>
        bool x_ExUP = false;
        /// <summary>
        /// One-shot flag: the first time the grid is entered for a loaded return, focus jumps to
        /// the first blank row after the loaded items; Reset arms it again.
        /// </summary>
        bool x_ftimedvg = true;

        int rights_add;
        int rights_edit;
        int rights_delete;
        int rights_noofdays;   
            
        /// <summary>
        /// True when the form is opened through the three-argument constructor; in that mode
        /// txtBillno_Enter does not reset the form, Save and Cancel close it, and a loaded return
        /// is shown with Save and Delete disabled.
        /// </summary>
        bool v_CalledRoutine = false;

        /// <summary>
        /// Number of rows a new return offers; a loaded return is padded up to this count, or given
        /// two extra rows when it already has this many or more.
        /// </summary>
        const int v_maxrows = 25;
        /// <summary>
        /// Last-transaction cutoff; txtBillno_Leave overwrites it from the stored configuration
        /// value before comparing it with the return's date.
        /// </summary>
        DateTime v_Ltd = Convert.ToDateTime(DateTime.Today.Date);
        TimeSpan v_daysdiff;
        
        /// <summary>
        /// Outcome flag shared by WriteSalesReturn and txtAccountCode_Leave; each sets it to true
        /// before its own checks, so its value only means something right after the method that set
        /// it.
        /// </summary>
        bool _Success = true;        
        string X_accountcode = string.Empty;

        /// <summary>
        /// Mode of the current return: 0 for a new one, 1 after txtBillno_Leave loaded an existing
        /// one, 2 while DeleteSales is deleting; WriteSalesReturn picks its reverse, insert or
        /// update, and forward steps from this value.
        /// </summary>
        int x_Recno;
        /// <summary>
        /// Rows affected by the most recent command, overwritten by every ExecuteNonQuery;
        /// txtBillno_Leave also reuses it as the count of blank rows to append. The saved message
        /// in WriteSalesReturn tests the value left by the last command run.
        /// </summary>
        int v_Count;
        int x_ItCount;
        bool _DataGridActive = false;   // Used to disable automatic item help display after the datagridview loses focus
        bool _LockedYN = false;         // Used to lock billing if already adjusted
        /// <summary>
        /// Upper-cased KeyData text of the last key seen by the grid or the account fields, such as
        /// TAB, ENTER, or "SHIFTKEY, SHIFT" when only Shift was pressed; focus and leave handlers
        /// use it to tell how focus arrived or left.
        /// </summary>
        string v_KeyPressed = string.Empty;
        /// <summary>
        /// Item code the row held when its item code cell was entered; dataGridView1_CellEndEdit
        /// compares the new code with it to decide whether the rest of the row must be cleared.
        /// </summary>
        string O_ItemCode = string.Empty;

        /// <summary>
        /// Per-row working values written in turn by RowCalculations, PrintDetails and the quantity
        /// check; none of these methods relies on what they hold between calls.
        /// </summary>
        decimal v_srate;
        decimal v_brate;
        decimal v_BilledQty;
        decimal v_Qty;
        decimal v_DiscPerc;
        decimal v_DiscAmt;
        decimal v_GST;
        decimal v_GSTAMT;
        decimal v_CGST;
        decimal v_CGSTAMT;
        decimal v_SGST;
        decimal v_SGSTAMT;
        decimal v_IGST;
        decimal v_IGSTAMT;
        decimal v_Amount;
        /// <summary>
        /// Return totals summed by RowCalculations and read by WriteSalesReturn, the ledger
        /// postings and the printed footer, so RowCalculations must run before any of them;
        /// x_RndAmt is x_BillAmt rounded to whole currency units.
        /// </summary>
        decimal x_SaleAmt;
        decimal x_DiscAmt;
        decimal x_CGSTAMT;
        decimal x_SGSTAMT;
        decimal x_IGSTAMT;
        decimal x_BillAmt;
        decimal x_RndAmt;
                
        string v_ButtonPressed = string.Empty;
        string v_ProcedureName;
        /// <summary>
        /// Item code to focus after a called-mode load, null otherwise; PrintHeading also stores
        /// its page label text here when printing beyond the first page.
        /// </summary>
        string v_ItemCode_Parameterized = null;

        // Printing variables - starts with v_
        int pctr = 1;
        /// <summary>
        /// Width of one printed copy, taken from the length of the column heading line; every
        /// centred or padded line of the print is sized to it.
        /// </summary>
        int v_len;
        /// <summary>
        /// Lines printed on the current page, reset by PrintHeading and compared with v_PgLength to
        /// break pages.
        /// </summary>
        int lctr;
        int v_PgLength = 19;    // Adjust here for 15/17/21 items      
        string v_head1;
        string v_head2;
        string v_head3;
        string v_head4;
        string v_head5;
        string v_head6;
        string v_head7;
        string v_head8;
        /// <summary>
        /// Full-width rule lines of '=' and '-' built by PrintHead from v_len.
        /// </summary>
        string v_hl;
        string v_hll;
        /// <summary>
        /// Working buffers reused for each printed line; v_dline2 holds only the customer-copy
        /// title.
        /// </summary>
        string v_dline;
        string v_dline2;
        string v_prnfilename;
        /// <summary>
        /// Writer for the print file; opened in btnSave_Click and closed there after PrintDetails,
        /// so the print methods may only run in between.
        /// </summary>
        System.IO.StreamWriter sw;

        public SalesReturn()
        {
            InitializeComponent();
        }


        /// <summary>
        /// Opens an existing return from another screen for viewing, then queues keystrokes so the
        /// normal leave handlers load it.
        /// </summary>
        public SalesReturn(string p_shopno, string p_billno, string p_itemcode)
        {
            InitializeComponent();

            // Reset runs while v_CalledRoutine is still false, so grid and fields start exactly as
            // for a new return before called mode is switched on.
            Reset();

            v_CalledRoutine = true;
            ddlShopno.SelectedValue = p_shopno;
            txtBillno.Text = p_billno;
            // Kept until txtBillno_Leave has bound the lines; that handler then moves the current
            // cell to this item.
            v_ItemCode_Parameterized = p_itemcode;

            // Five queued Enter presses, each turned into a Tab by ProcessCmdKey, walk focus out
            // of the bill number field so txtBillno_Leave loads this return; they are processed
            // only once the form's message loop runs.
            SendKeys.Send("{ENTER 5}");
        }

        /// <summary>
        /// Builds the blank line table the grid binds to: one column per grid DataPropertyName and
        /// v_maxrows empty rows, so the user types into existing rows.
        /// </summary>
        DataTable InitSalesReturn()
        {
            DataTable dt = new DataTable();

            dt.Columns.Add("ItemCode", typeof(string));
            dt.Columns.Add("ItemName", typeof(string));
            dt.Columns.Add("Billno2", typeof(string));
            dt.Columns.Add("Transdate", typeof(string));
            dt.Columns.Add("PurchRate", typeof(decimal));
            dt.Columns.Add("SaleRate", typeof(decimal));
            dt.Columns.Add("BasicRate", typeof(decimal));
            dt.Columns.Add("BilledQty", typeof(decimal));
            dt.Columns.Add("Qty", typeof(decimal));
            dt.Columns.Add("DiscPerc", typeof(decimal));
            dt.Columns.Add("DiscAmt", typeof(decimal));
            dt.Columns.Add("GST", typeof(decimal));
            dt.Columns.Add("CGST", typeof(decimal));
            dt.Columns.Add("CGSTAMT", typeof(decimal));
            dt.Columns.Add("SGST", typeof(decimal));
            dt.Columns.Add("SGSTAMT", typeof(decimal));
            dt.Columns.Add("IGST", typeof(decimal));
            dt.Columns.Add("IGSTAMT", typeof(decimal));
            dt.Columns.Add("Amount", typeof(decimal));
            
            // Each new row starts with every value DBNull, which the grid shows as blank and which
            // the parsing code elsewhere treats as zero.
            for (int i = 0; i < v_maxrows; i++)
            {
                DataRow dr = dt.NewRow();

                dt.Rows.Add(dr);
            }

            return dt;
        }

        /// <summary>
        /// Returns the form to a fresh return: mode 0, item count 0, a new blank grid, the CASH
        /// account with Cash payment, and party and total fields cleared.
        /// </summary>
        private void Reset()
        {
            x_Recno = 0;
            x_ItCount = 0;
            x_ftimedvg = true;
            _LockedYN = false;
            X_accountcode = string.Empty;

            // Assigning a new table discards any rows of a previously loaded return.
            dataGridView1.DataSource = InitSalesReturn();

            ddlPymtType.SelectedIndex = 0;
            // CASH is the default party; txtAccountCode_Leave looks it up like any other code.
            txtAccountCode.Text = "CASH";
            txtAccountName.Text = string.Empty;
            txtAddress1.Text = string.Empty;
            txtAddress2.Text = string.Empty;
            txtAddress3.Text = string.Empty;
            txtAccountName.ReadOnly = true;
            txtTin.Text = string.Empty;

            txtOpBalAmt.Text = string.Empty;
            txtSaleAmt.Text = string.Empty;
            txtDiscAmt.Text = string.Empty;
            txtCGSTAMT.Text = string.Empty;
            txtSGSTAMT.Text = string.Empty;
            txtBillAmt.Text = string.Empty;
            
            btnSave.Enabled = true;
            btnDelete.Enabled = true;

            dataGridView1.ReadOnly = false;
            
            // Outside called mode a new return can only be saved; Delete is enabled only once
            // txtBillno_Leave loads an existing return.
            if (!v_CalledRoutine)
            {
                btnSave.Enabled = true;
                btnDelete.Enabled = false;
                btnSave.Text = "&Save";
            }
        }

        // Pull Next Order No 
        private string NextSalesReturnno()
        {
            // Asks the database for the next return number in the current financial year; returns
            // an empty string when no row comes back.
            DataTable dt = new DataTable();

            Property.FY = MyGlobals.G_FY;

            dt = ObjSml.SalesReturn_NextBillno(Property);

            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0]["BILLNO"].ToString();
            }
            else
            {
                return string.Empty;
            }
        }

        private void SalesReturn_Load(object sender, EventArgs e)
        {
            // The selected shop number is compared with item and bill shops and sent with every
            // save, so the list is bound on load.
            ddlShopno.DataSource = ObjSml.Lov_Shops(Property);
            ddlShopno.ValueMember = "shopno";
            ddlShopno.DisplayMember = "shopname";
            if (!v_CalledRoutine)
            {
                // On a normal open, focus moves on into the next field with the cursor at its end;
                // called mode drives focus with its own keystrokes instead.
                SendKeys.Send("{tab}{end}");                      
            }

            // When today is past the end of the financial year, the date is pinned to the year's
            // last day so a new return still falls inside that year.
            if(DateTime.Today > Convert.ToDateTime(MyGlobals.G_FYTO) )
                dtpTransdate.Text = MyGlobals.G_FYTO;
        }

        private void txtTransdate_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            DisplaySalesReturn();
        }

        /// <summary>
        /// Opens the return list for the selected shop; the handler attached to its Closing event
        /// copies the choice back.
        /// </summary>
        private void DisplaySalesReturn()
        {
            Help_SalesReturn objSalesReturn = new Help_SalesReturn(ddlShopno.SelectedValue.ToString(),100,string.Empty);
            objSalesReturn.Closing += new System.ComponentModel.CancelEventHandler(ObjSalesReturn_Closing);
            objSalesReturn.ShowDialog();
        }

        /// <summary>
        /// On Enter or double-click in the list, puts the chosen number in the bill field and sends
        /// three Enters, which ProcessCmdKey turns into Tabs so txtBillno_Leave loads that return.
        /// </summary>
        protected void ObjSalesReturn_Closing(object sender, EventArgs e)
        {
            Help_SalesReturn si = (Help_SalesReturn)sender;

            if ((si.v_KeyPressed == "ENTER" || si.v_KeyPressed == "DOUBLECLICK"))
            {
                txtBillno.Text = si.v_Billno;
                SendKeys.Send("{enter 3}");
            }
        }

        /// <summary>
        /// Blanks every cell of the current row except column 0, the item code, so purchase data of
        /// a previous item does not stay behind.
        /// </summary>
        void InitDataGridView1()
        {
            for (int i = 1; i < dataGridView1.ColumnCount; i++)
            {
                dataGridView1.CurrentRow.Cells[i].Value = System.DBNull.Value;
            }
        }

        /// <summary>
        /// Validates a finished cell edit: an item code is checked against the item master and the
        /// party's purchases, and a quantity is checked against the purchased quantity before
        /// totals are recomputed.
        /// </summary>
        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (dataGridView1.Columns[e.ColumnIndex].Name == "ITEMCODE")
                {
                    // When the code was changed from a non-empty earlier code, the old row
                    // contents are cleared first; typing into an empty row clears nothing.
                    if (dataGridView1.CurrentCell.EditedFormattedValue.ToString().ToUpper() != O_ItemCode)
                    {
                        if (!string.IsNullOrEmpty(O_ItemCode))
                        {
                            InitDataGridView1();
                        }
                    }
                    if (!string.IsNullOrEmpty(dataGridView1.CurrentRow.Cells["ITEMCODE"].EditedFormattedValue.ToString().Trim()))
                    {

                        DataTable dt1 = new DataTable();

                        dataGridView1.CurrentCell.Value = dataGridView1.CurrentCell.EditedFormattedValue.ToString().ToUpper();

                        // The item lookup is made as of the return date shown in the date picker.
                        Property.XDT1 = Convert.ToDateTime(dtpTransdate.Text);
                        Property.ITEMCODE = dataGridView1.CurrentCell.EditedFormattedValue.ToString();

                        dt1 = ObjSml.Common_ItemDetails(Property);
                        if (dt1.Rows.Count > 0)
                        {
                            dataGridView1.CurrentRow.Cells["ITEMNAME"].Value = dt1.Rows[0]["ITEMNAME"].ToString();

                            // GST comes from the item master only when the row has none or zero,
                            // so a rate already filled from the chosen purchase is kept.
                            if(Convert.ToDecimal(dataGridView1.CurrentRow.Cells["gst"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.CurrentRow.Cells["gst"].Value : "0") == 0 )
                            {
                                dataGridView1.CurrentRow.Cells["gst"].Value = Convert.ToDecimal(dt1.Rows[0]["gst"].ToString().Trim().Length > 0 ? dt1.Rows[0]["gst"].ToString() : "0");
                            }

                            // Items of another shop are refused: code, name and all tax rates are
                            // cleared again.
                            if (dt1.Rows[0]["shopno"].ToString() != ddlShopno.SelectedValue.ToString())
                            {
                                MessageBox.Show("Item does not belong to your shop", "Message", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                dataGridView1.CurrentRow.Cells["ITEMCODE"].Value = System.DBNull.Value;
                                dataGridView1.CurrentRow.Cells["ITEMNAME"].Value = System.DBNull.Value;
                                dataGridView1.CurrentRow.Cells["gst"].Value = System.DBNull.Value;
                                dataGridView1.CurrentRow.Cells["CGST"].Value = System.DBNull.Value;
                                dataGridView1.CurrentRow.Cells["SGST"].Value = System.DBNull.Value;
                                dataGridView1.CurrentRow.Cells["IGST"].Value = System.DBNull.Value;
                            }
                            else
                            {
                                // A valid item of this shop goes on to the purchase picker, which
                                // fills the purchase bill, rates and purchased quantity.
                                DisplayStockReturn();
                            }
                        }
                        else
                        {
                            MessageBox.Show("Invalid Item Code", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            dataGridView1.CurrentRow.Cells["ITEMCODE"].Value = System.DBNull.Value;
                        }
                    }
                }
                else if (dataGridView1.Columns[e.ColumnIndex].Name == "QTY" && !string.IsNullOrEmpty(dataGridView1.CurrentRow.Cells["QTY"].EditedFormattedValue.ToString().Trim()))
                {
                    // Blank quantities count as 0. Example: purchased 5 and returning 7 is refused
                    // and the row cleared; returning 5 or less is accepted; a return of 0 passes
                    // the check.
                    v_BilledQty = Convert.ToDecimal(dataGridView1.CurrentRow.Cells["BILLEDQTY"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.CurrentRow.Cells["BILLEDQTY"].EditedFormattedValue.ToString() : "0");
                    v_Qty = Convert.ToDecimal(dataGridView1.CurrentRow.Cells["QTY"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.CurrentRow.Cells["QTY"].EditedFormattedValue.ToString() : "0");
                    
                    if( v_Qty != 0 && v_Qty > v_BilledQty )
                    {
                        MessageBox.Show("Party cannot return more than purchased Qty " + v_BilledQty.ToString(), "Stop", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        InitDataGridView1();
                        // Home sends the current cell back to the item code column of the cleared
                        // row.
                        SendKeys.Send("{home}");
                    }
                    else
                    {
                        // Four Tabs move focus further along the row after an accepted quantity.
                        SendKeys.Send("{TAB 4}");
                    }
                }
                
                // Totals are recomputed after an edit of the quantity column so the row amount and
                // the footer boxes follow it.
                if( dataGridView1.Columns[e.ColumnIndex].Name == "QTY" || dataGridView1.Columns[e.ColumnIndex].Name.Contains("DISCPERC"))
                { 
                    RowCalculations();
                }
            }
            catch (System.Exception excep)
            {
                MessageBox.Show(excep.Message, "error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }

        }

        /// <summary>
        /// Records the item code present on entry and, when automatic item help is on, opens the
        /// item list for an empty item code cell.
        /// </summary>
        private void dataGridView1_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (dataGridView1.Columns[e.ColumnIndex].Name.Contains("ITEMCODE"))
                {
                    if (dataGridView1.CurrentCell.ColumnIndex < 12)
                    {
                        O_ItemCode = dataGridView1.CurrentRow.Cells["ITEMCODE"].EditedFormattedValue.ToString().ToUpper();       // HOLDS THE PREVIOUS CONTENTS OF ITEMCODE - FOR EDITING
                    }

                    // Opens the list only while the grid holds focus, the toggle button's text
                    // contains ON and the last key was not vertical navigation, so moving up and
                    // down through blank rows does not pop the list.
                    if (_DataGridActive)
                    {
                        if ((dataGridView1.Columns[e.ColumnIndex].Name == "ITEMCODE" && btnAutoItemHelpYN.Text.Contains("ON") && (string.IsNullOrEmpty(dataGridView1.CurrentCell.EditedFormattedValue.ToString().Trim())) && v_KeyPressed != "UP" && v_KeyPressed != "DOWN" && v_KeyPressed != "PAGEUP" && v_KeyPressed != "NEXT"))
                            DisplayItems();
                    }
                }
            }
            catch (Exception excep)
            {
                MessageBox.Show(excep.Message);
            }
        }

        /// <summary>
        /// When focus leaves the quantity column of a row whose amount is still blank, totals are
        /// computed so that row gets its amount.
        /// </summary>
        private void dataGridView1_CellLeave(object sender, DataGridViewCellEventArgs e)
        {          
            try
            {
                if ((string.IsNullOrEmpty(dataGridView1.Rows[e.RowIndex].Cells["AMOUNT"].EditedFormattedValue.ToString())) && (dataGridView1.Columns[e.ColumnIndex].Name == "QTY" || dataGridView1.Columns[e.ColumnIndex].Name.Contains("DISCPERC")))
                {
                    RowCalculations();
                }
            }
            catch (Exception excep)
            {
                MessageBox.Show(excep.Message);
            }
        }

        /// <summary>
        /// Raised when a typed value cannot be stored in the bound column, for example letters in a
        /// decimal column; Esc cancels the edit and restores the previous value.
        /// </summary>
        private void dataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            MessageBox.Show("Improper input", "Input error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            SendKeys.Send("{ESC}");
        }

        /// <summary>
        /// Keeps the user out of the grid until an account code is present, and on the first entry
        /// for a loaded return puts focus on the first free row.
        /// </summary>
        private void dataGridView1_Enter(object sender, EventArgs e)
        {
            try
            {
                if (string.IsNullOrEmpty(txtAccountCode.Text))
                {
                    MessageBox.Show("Enter a valid account code", "Message", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    txtAccountCode.Focus();
                }
                else
                {
                    _DataGridActive = true;

                    if (x_ftimedvg && x_Recno == 1 && x_ItCount > 0)
                    {
                        x_ftimedvg = false;
                        // Loaded items occupy rows 0 to x_ItCount-1, so column 0 of row x_ItCount
                        // is the first blank row; with 3 loaded items it is row 3.
                        dataGridView1.CurrentCell = dataGridView1[0, x_ItCount];
                    }
                }
            }
            catch (Exception excep)
            {
                MessageBox.Show(excep.Message);
            }
        }

        /// <summary>
        /// Keyboard routing in the grid: help keys, opening the purchase picker, Esc navigation and
        /// quantity moves; v_KeyPressed is recorded first for the other handlers.
        /// </summary>
        private void dataGridView1_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                v_KeyPressed = e.KeyData.ToString().ToUpper();

                if (e.KeyCode == Keys.F1 && dataGridView1.Columns[dataGridView1.CurrentCell.ColumnIndex].Name.ToUpper().Contains("ITEMCODE"))
                {
                    DisplayItems();
                }
                else if (e.KeyCode == Keys.F3 && "admin".ToUpper().Contains(MyGlobals.G_USERID.ToUpper()) && (dataGridView1.Columns[dataGridView1.CurrentCell.ColumnIndex].Name == "ITEMCODE" || dataGridView1.Columns[dataGridView1.CurrentCell.ColumnIndex].Name == "SALERATE"))
                {
                    // F3 opens the item master for the row's code and purchase rate, a blank rate
                    // as 0; it is accepted only when the upper-cased user id is contained in the
                    // text ADMIN.
                    ItemMaster ItemMaster = new ItemMaster(dataGridView1.CurrentRow.Cells["ITEMCODE"].EditedFormattedValue.ToString(), 0, Convert.ToDecimal(dataGridView1.CurrentRow.Cells["purchRATE"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.CurrentRow.Cells["purchRATE"].EditedFormattedValue.ToString() : "0"));
                    ItemMaster.Closing += new System.ComponentModel.CancelEventHandler(ObjItemMaster_Closing);
                    ItemMaster.ShowDialog();
                }
                else if (dataGridView1.Columns[dataGridView1.CurrentCell.ColumnIndex].Name.ToUpper().Contains("ITEMCODE") && (!string.IsNullOrEmpty(dataGridView1.CurrentCell.EditedFormattedValue.ToString().Trim())) && (v_KeyPressed == "TAB" || v_KeyPressed == "ENTER" || v_KeyPressed == "RIGHT"))
                {
                    // Leaving a filled item code with Tab, Enter or Right opens the purchase
                    // picker for it.
                    DisplayStockReturn();
                }
                else if (e.KeyCode == Keys.Escape && dataGridView1.CurrentCell.ColumnIndex > 0)
                {
                    // Esc away from column 0 returns to the row's item code; Esc on the item code
                    // leaves the grid for the Save button.
                    dataGridView1.CurrentCell = dataGridView1[0, dataGridView1.CurrentRow.Index];
                }
                else if (e.KeyCode == Keys.Escape && dataGridView1.CurrentCell.ColumnIndex == 0)
                {
                    btnSave.Focus();
                    btnSave.Select();
                }
                else if (e.KeyCode == Keys.Up && dataGridView1.CurrentRow.Index == 0)
                {
                }
                else if (e.KeyCode == Keys.Down && dataGridView1.CurrentRow.Index < (dataGridView1.Rows.Count - 1))
                {
                    // When the row below is blank in this column, Home moves to its item code so
                    // entry starts there.
                    if (string.IsNullOrEmpty(dataGridView1.Rows[dataGridView1.CurrentRow.Index + 1].Cells[dataGridView1.CurrentCell.ColumnIndex].EditedFormattedValue.ToString()))
                        SendKeys.Send("{HOME}");
                }
                else if (dataGridView1.Columns[dataGridView1.CurrentCell.ColumnIndex].Name.ToUpper() == "QTY" && (v_KeyPressed == "TAB" || v_KeyPressed == "ENTER" || v_KeyPressed == "RIGHT"))
                {
                    // From the quantity column, Tab, Enter or Right jump four cells along the row.
                    SendKeys.Send("{TAB 4}");
                }
            }
            catch (Exception excep)
            {
                MessageBox.Show(excep.Message);
            }
        }

        private void dataGridView1_Leave(object sender, EventArgs e)
        {
            try
            {
                // Leaving with Up keeps automatic item help armed; any other exit turns it off
                // until the grid is entered again.
                if (v_KeyPressed != "UP")
                {
                    _DataGridActive = false;
                }
            }
            catch (Exception excep)
            {
                MessageBox.Show(excep.Message);
            }
        }

        /// <summary>
        /// Display the row Number on the Row Header
        /// </summary>
        private void dataGridView1_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // Draws the 1-based row number in the header, zero-padded to the digit count of
            // RowCount: with 25 rows, the first row shows 01.
            string rowIdx = (e.RowIndex + 1).ToString();

            while (rowIdx.Length < dataGridView1.RowCount.ToString().Length)
            {
                rowIdx = "0" + rowIdx;
            }

            SizeF size = e.Graphics.MeasureString(rowIdx, this.Font);

            // The header only ever widens, to the text width plus 20 pixels.
            if (dataGridView1.RowHeadersWidth < (int)(size.Width + 20))
                dataGridView1.RowHeadersWidth = (int)(size.Width + 20);

            Brush b = SystemBrushes.ControlText;

            // The number is drawn 15 pixels in from the row's left edge and centred vertically.
            e.Graphics.DrawString(rowIdx, this.Font, b, e.RowBounds.Location.X + 15, e.RowBounds.Location.Y + ((e.RowBounds.Height - size.Height) / 2));
        }

        /// <summary>
        /// Fills the shared parameters with the bill, the item code of row r, the account and the
        /// date, and runs the same purchase lookup as DisplayStockReturn.
        /// </summary>
        private void DisplayStockReturnViewOnly(int r,int c)
        {
            try
            {
                DataTable dt = new DataTable();

                 Property.FY = MyGlobals.G_FY;
                 Property.BILLNO = txtBillno.Text;
                 Property.ITEMCODE = dataGridView1.Rows[r].Cells["itemcode"].EditedFormattedValue.ToString();
                 Property.ACCOUNTCODE = txtAccountCode.Text;
                 Property.XDT1 = Convert.ToDateTime(dtpTransdate.Text);            
               
                 dt = ObjSml.SalesReturn_ItemPurchased(Property);
        }
            catch (Exception excep)
            {
                MessageBox.Show(excep.Message);
            }
        }

        /// <summary>
        /// Looks up the party's purchases of the current item for this shop, bill, account and
        /// date, and either rejects the item or lets the user pick one purchase.
        /// </summary>
        private void DisplayStockReturn()
        {
            try
            {
                DataTable dt = new DataTable();

                Property.FY = MyGlobals.G_FY;
                Property.BILLNO = txtBillno.Text;
                Property.SHOPNO = ddlShopno.SelectedValue.ToString();
                Property.ITEMCODE = dataGridView1.CurrentCell.EditedFormattedValue.ToString();
                Property.ACCOUNTCODE = txtAccountCode.Text;
                Property.XDT1 = Convert.ToDateTime(dtpTransdate.Text);

                dt = ObjSml.SalesReturn_ItemPurchased(Property);

                if (dt.Rows.Count == 0)
                {
                    MessageBox.Show("Party has not purchased this item", "message", MessageBoxButtons.OK, MessageBoxIcon.Hand);

                    // On the item code column the rest of the row is blanked and Shift+Tab moves
                    // back off the refused entry.
                    if (dataGridView1.Columns[dataGridView1.CurrentCell.ColumnIndex].Name.ToUpper() == "ITEMCODE")
                    {
                        for (int i = 1; i < dataGridView1.ColumnCount; i++)
                        {
                            dataGridView1.CurrentRow.Cells[i].Value = System.DBNull.Value;
                        }

                        SendKeys.Send("+{tab}");
                    }
                }
                else if (dt.Rows.Count > 0)
                {   
                    // The picker gets the purchases found, the return number and the row's current
                    // purchase rate, a blank rate as 0.
                    StockSalesReturn ObjStock = new StockSalesReturn(dt,txtBillno.Text, Convert.ToDecimal(dataGridView1.CurrentRow.Cells["PurchRate"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.CurrentRow.Cells["PurchRate"].EditedFormattedValue.ToString() : "0"));
                    ObjStock.Closing += new System.ComponentModel.CancelEventHandler(ObjStock_Closing);
                    ObjStock.ShowDialog();
                }
            }
            catch (Exception excep)
            {
                MessageBox.Show(excep.Message);
            }
        }

        /// <summary>
        /// Copies the chosen purchase into the current row when the user confirmed with Enter or
        /// double-click.
        /// </summary>
        protected void ObjStock_Closing(object sender, EventArgs e)
        {   
            try
            {
                StockSalesReturn si = (StockSalesReturn)sender;

                if ((si.v_KeyPressed == "ENTER" || si.v_KeyPressed == "DOUBLECLICK"))
                {
                    // Nothing changes when the picked purchase rate is 0 or equals the row's
                    // current rate, so picking the same line again on a filled row leaves it as it
                    // is.
                    if (si.d_PurchRate != 0 && Convert.ToDecimal(dataGridView1.CurrentRow.Cells["PurchRate"].Value.ToString().Trim().Length > 0 ? dataGridView1.CurrentRow.Cells["PurchRate"].Value.ToString() : "0") != si.d_PurchRate)
                    {
                        // Every row after the first must come from the same bill as row 0: with
                        // row 0 on bill S12, picking a purchase on bill S15 for row 2 is refused
                        // and Esc cancels it.
                        if (dataGridView1.CurrentRow.Index > 0 && dataGridView1.Rows[0].Cells["Billno2"].EditedFormattedValue.ToString() != si.d_billno)
                        {
                            MessageBox.Show("MRN allowed only for sales billno " + dataGridView1.Rows[0].Cells["Billno2"].EditedFormattedValue.ToString(),"message", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            SendKeys.Send("{esc}");
                        }
                        else
                        {

                            // Only the first row sets the payment type, to that of the original
                            // bill.
                            if (dataGridView1.CurrentRow.Index == 0 && ddlPymtType.SelectedItem.ToString() != si.d_pymttype)
                            {
                                ddlPymtType.SelectedItem = si.d_pymttype;
                            }

                            // F2 and the later Tabs are queued keystrokes, processed after these
                            // assignments: the cell enters edit mode, then focus moves four cells
                            // along the row.
                            SendKeys.Send("{F2}");
                            dataGridView1.CurrentRow.Cells["Billno2"].Value = si.d_billno;
                            dataGridView1.CurrentRow.Cells["transdate"].Value = si.d_Transdate;
                            dataGridView1.CurrentRow.Cells["PurchRate"].Value = si.d_PurchRate;
                            dataGridView1.CurrentRow.Cells["SALERATE"].Value = si.d_SaleRate;
                            dataGridView1.CurrentRow.Cells["BASICRATE"].Value = si.d_BasicRate;
                            dataGridView1.CurrentRow.Cells["BILLEDQTY"].Value = si.d_BilledQty;
                            dataGridView1.CurrentRow.Cells["gst"].Value = si.d_GST;              
                            
                            SendKeys.Send("{TAB 4}");
                        }
                    }
                }

            }
            catch (System.Exception excep)
            {
                MessageBox.Show(excep.Message);
            }
        }

        /// <summary>
        /// Recomputes every row with an item code and the return totals, writing both back to the
        /// grid and the total boxes; the save, ledger and print steps read the totals it leaves in
        /// the x_ fields.
        /// </summary>
        private void RowCalculations()
        {
            try
            {
                // Totals and the item count restart from zero, so the result depends only on the
                // grid as it stands.
                x_SaleAmt = x_DiscAmt = x_CGSTAMT = x_SGSTAMT = x_IGSTAMT = x_BillAmt = x_RndAmt = 0;

                x_ItCount = 0;

                for (int r = 0; r < dataGridView1.RowCount; r++)
                {
                    if (!string.IsNullOrEmpty(dataGridView1.Rows[r].Cells["ITEMCODE"].EditedFormattedValue.ToString().Trim()))                     
                    {
                        x_ItCount++;

                        // Blank cells count as 0; text that is not a number throws and is reported
                        // by the catch below.
                        v_brate = Convert.ToDecimal(dataGridView1.Rows[r].Cells["BASICRATE"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.Rows[r].Cells["BASICRATE"].EditedFormattedValue.ToString() : "0");
                        v_DiscPerc = Convert.ToDecimal(dataGridView1.Rows[r].Cells["DISCPERC"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.Rows[r].Cells["DISCPERC"].EditedFormattedValue : "0");
                        v_DiscAmt = Convert.ToDecimal(dataGridView1.Rows[r].Cells["DISCAMT"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.Rows[r].Cells["DISCAMT"].EditedFormattedValue : "0");
                        v_GST = Convert.ToDecimal(dataGridView1.Rows[r].Cells["gst"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.Rows[r].Cells["gst"].EditedFormattedValue : "0");
                        v_Qty = Convert.ToDecimal(dataGridView1.Rows[r].Cells["QTY"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.Rows[r].Cells["QTY"].EditedFormattedValue.ToString() : "0");

                        // Example for a GST rate of 12: a party in another state gets IGST 12, a
                        // party in the home state gets CGST 6 and SGST 6.
                        if (x_ExUP == true)
                        {
                            v_IGST = v_GST;
                            v_CGST = v_SGST = 0;
                        }
                        else
                        {
                            v_CGST = v_GST / 2;
                            v_SGST = v_GST / 2;
                            v_IGST = 0;
                        }

                        // Example: Qty 2 at rate 150 gives 300.00; with no discount and CGST 6,
                        // SGST 6 each tax is 18.00 and the row amount becomes 336.00.
                        v_Amount = System.Math.Round(v_Qty * v_brate, 2);

                        // With a zero discount percent, the row's existing discount amount is kept
                        // and still subtracted.
                        if (v_DiscPerc != 0)
                        {
                            v_DiscAmt =  System.Math.Round(v_Amount * v_DiscPerc / 100 , 2);
                        }
                        // Each tax is rounded to 2 decimals per row before it is added to the
                        // totals.
                        v_CGSTAMT = System.Math.Round((v_Amount - v_DiscAmt) * v_CGST / 100,2);
                        v_SGSTAMT = System.Math.Round((v_Amount - v_DiscAmt) * v_SGST / 100,2);
                        v_IGSTAMT = System.Math.Round((v_Amount - v_DiscAmt) * v_IGST / 100,2);

                        x_SaleAmt = x_SaleAmt + v_Amount;
                        x_DiscAmt = x_DiscAmt + v_DiscAmt;
                        x_CGSTAMT = x_CGSTAMT + v_CGSTAMT;
                        x_SGSTAMT = x_SGSTAMT + v_SGSTAMT;
                        x_IGSTAMT = x_IGSTAMT + v_IGSTAMT;

                        v_Amount = v_Amount - v_DiscAmt + v_CGSTAMT + v_SGSTAMT + v_IGSTAMT;

                        dataGridView1.Rows[r].Cells["AMOUNT"].Value = System.Math.Round(v_Amount,2).ToString("0.00");
                        dataGridView1.Rows[r].Cells["DISCAMT"].Value = v_DiscAmt.ToString("0.00");
                        dataGridView1.Rows[r].Cells["CGST"].Value = v_CGST.ToString("0.00");
                        dataGridView1.Rows[r].Cells["SGST"].Value = v_SGST.ToString("0.00");
                        dataGridView1.Rows[r].Cells["IGST"].Value = v_IGST.ToString("0.00");
                        dataGridView1.Rows[r].Cells["CGSTAMT"].Value = v_CGSTAMT.ToString("0.00");
                        dataGridView1.Rows[r].Cells["SGSTAMT"].Value = v_SGSTAMT.ToString("0.00");
                        dataGridView1.Rows[r].Cells["IGSTAMT"].Value = v_IGSTAMT.ToString("0.00");
                        
                    }
                }

                // The unrounded bill stays in x_BillAmt for the round-off posting.
                x_BillAmt = x_SaleAmt - x_DiscAmt + x_CGSTAMT + x_SGSTAMT + x_IGSTAMT;
                // Math.Round on a decimal with no mode rounds halves to even: 336.49 gives 336,
                // 336.50 gives 336 and 337.50 gives 338.
                x_RndAmt = System.Math.Round(x_BillAmt,0);

                txtSaleAmt.Text = x_SaleAmt.ToString("0.00");
                txtDiscAmt.Text = x_DiscAmt.ToString("0.00");
                txtCGSTAMT.Text = x_CGSTAMT.ToString("0.00");
                txtSGSTAMT.Text = x_SGSTAMT.ToString("0.00");
                txtIGSTAMT.Text = x_IGSTAMT.ToString("0.00");
                // The bill total box shows the rounded amount.
                txtBillAmt.Text = x_RndAmt.ToString("0.00");
            }
            catch (Exception excep)
            {
                MessageBox.Show(excep.Message, "Error Occured While Calculating Row", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// Makes Enter behave as Tab across the whole form unless a button has focus, so data entry
        /// moves field to field; 13 is the virtual-key code of Enter.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
           
            if (!vf)
            {
                if (msg.WParam.ToInt32() == 13)
                {
                    SendKeys.Send("{Tab}");
                    return true;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Recomputes totals, saves, offers to print, then returns to a fresh return or closes in
        /// called mode.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Totals are rebuilt from the grid first because WriteSalesReturn saves the x_ fields,
            // not the text boxes.
            RowCalculations();

            if (WriteSalesReturn())
            {
                DialogResult result = MessageBox.Show("Print Sales Return ? ", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

                if (result == DialogResult.Yes)
                {
                    // The print file name carries the upper-cased user id, so each user writes to
                    // their own file and overwrites their previous print.
                    v_prnfilename = "C:\\ASPLREPORTS\\SalesReturn_" + MyGlobals.G_USERID.ToUpper() + ".TXT";

                    sw = new System.IO.StreamWriter(v_prnfilename);

                    DataSet ds = new DataSet();

                    Property.FY = MyGlobals.G_FY;
                    // txtBillno already holds the number assigned during the insert, so the print
                    // fetches the return as stored.
                    Property.BILLNO = txtBillno.Text;

                    ds = ObjSml.SalesReturn_SalesDetails(Property);

                    // Nothing is written when the return has no header row; the empty file is
                    // still sent to the printer.
                    if (ds.Tables[0].Rows.Count > 0)
                    {
                        PrintHead();
                        PrintHeading();
                        PrintDetails(ds);
                    }

                    sw.Close();
                    sw.Dispose();

                    // The raw text, control characters included, goes to the printer named in
                    // MyGlobals.G_DEFAULTPRN.
                    RawPrinterHelper.SendFileToPrinter(MyGlobals.G_DEFAULTPRN, v_prnfilename);
                }
            }
            else
            {
                MessageBox.Show("SalesReturn could not be saved - Reason may be it a blank Sales return", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            // Focusing the bill field resets the form and fetches the next number through
            // txtBillno_Enter; the Tab then runs txtBillno_Leave.
            if (!v_CalledRoutine)
            {
                txtBillno.Focus();
                SendKeys.Send("{tab}");
            }
            else
            {
                this.Close();
            }
        }

        /// <summary>
        /// Saves the current mode in one transaction: for update or delete the earlier ledger and
        /// stock effects are reversed, the header is inserted or updated, for insert or update the
        /// lines, stock and ledger are written forward, and two configuration values are stored;
        /// any error rolls the whole save back.
        /// </summary>
        private bool WriteSalesReturn()
        {
            _Success = true;
            Conn = MyGlobals.G_Conn();
            
            try
            {
                _Success = true;

                // A new return with a zero sale amount is not saved, and false is returned without
                // opening the connection.
                if (x_Recno == 0 && x_SaleAmt == 0)
                {
                    _Success = false;
                }
                else
                {
                    Conn.Open();
                    Tran = Conn.BeginTransaction();

                    // Update and delete first undo the ledger lines and stock movement recorded
                    // under this return number, so the forward steps below start from a clean
                    // state.
                    if (x_Recno == 1 || x_Recno == 2)       // Updating | Deleting - Reverse back changes made except for ASPLCONFIG
                    {
                        InsertLedgerReverse();

                        //Update Stock table
                        SqlCommand cmd = new SqlCommand("SalesReturn_UpdateStock_Reverse", Conn);
                        cmd.CommandType = CommandType.StoredProcedure;

                        cmd.Parameters.Add("@P_FY", SqlDbType.VarChar).Value = MyGlobals.G_FY;
                        cmd.Parameters.Add("@P_Billno", SqlDbType.VarChar).Value = txtBillno.Text;

                        cmd.Transaction = Tran;
                        v_Count = cmd.ExecuteNonQuery();
                    }

                    v_ProcedureName = "SalesReturn_Insert";

                    // Updates and deletes both use the update procedure; a delete sends the zero
                    // totals left by DeleteSales.
                    if (x_Recno != 0)
                    {
                        v_ProcedureName = "SalesReturn_Update";
                    }

                    SqlCommand sc = new SqlCommand(v_ProcedureName, Conn);
                    sc.CommandType = CommandType.StoredProcedure;

                    // Common to both Insert & Update         
                    sc.Parameters.Add("@P_FY", SqlDbType.VarChar).Value = MyGlobals.G_FY;
                    sc.Parameters.Add("@P_SHOPNO", SqlDbType.Int).Value = ddlShopno.SelectedValue;
                    sc.Parameters.Add("@P_Billno", SqlDbType.VarChar).Value = txtBillno.Text;
                    sc.Parameters.Add("@P_Transdate", SqlDbType.DateTime).Value = dtpTransdate.Text;
                    sc.Parameters.Add("@P_AccountCode", SqlDbType.VarChar).Value = txtAccountCode.Text;
                    sc.Parameters.Add("@P_AccountName", SqlDbType.VarChar).Value = txtAccountName.Text;
                    // Payment index 0 (Cash) is stored as P, index 1 (Credit) as C, any other
                    // index as S.
                    sc.Parameters.Add("@P_PymtTYPE", SqlDbType.VarChar, 1).Value = ddlPymtType.SelectedIndex == 0 ? "P" : (ddlPymtType.SelectedIndex == 1 ? "C" : "S");
                    sc.Parameters.Add("@P_SaleAmt", SqlDbType.Decimal).Value = x_SaleAmt;
                    sc.Parameters.Add("@P_DiscAmt", SqlDbType.Decimal).Value = x_DiscAmt;
                    sc.Parameters.Add("@P_CGSTAMT", SqlDbType.Decimal).Value = x_CGSTAMT;
                    sc.Parameters.Add("@P_SGSTAMT", SqlDbType.Decimal).Value = x_SGSTAMT;
                    sc.Parameters.Add("@P_IGSTAMT", SqlDbType.Decimal).Value = x_IGSTAMT;
                    sc.Parameters.Add("@P_BillAmt", SqlDbType.Decimal).Value = x_BillAmt;
                    sc.Parameters.Add("@P_ItCount", SqlDbType.Int).Value = x_ItCount;
                    sc.Parameters.Add("@P_UserID", SqlDbType.VarChar).Value = MyGlobals.G_USERID;
                    sc.Transaction = Tran;

                    v_Count = sc.ExecuteNonQuery();

                    // For a new return the number assigned inside the transaction is read back
                    // into txtBillno, so the history, stock and ledger steps and the later print
                    // use it.
                    if (v_Count > 0 && x_Recno == 0)
                    {
                        SqlCommand cmd = new SqlCommand("Select Billno from TempBillno",Conn);
                        cmd.Transaction = Tran;
                        txtBillno.Text = cmd.ExecuteScalar().ToString();
                    }

                    // A delete stops after the reversal and header update, so no lines, stock or
                    // ledger entries are written back.
                    if (x_Recno == 0 || x_Recno == 1)       // Inserting or Updating
                    {
                        InsertSalesintoHistory();

                        //Insert or Update Stock table
                        SqlCommand cmd = new SqlCommand("SalesReturn_UpdateStock_Forward", Conn);
                        cmd.CommandType = CommandType.StoredProcedure;

                        cmd.Parameters.Add("@P_FY", SqlDbType.VarChar).Value = MyGlobals.G_FY;
                        cmd.Parameters.Add("@P_Billno", SqlDbType.VarChar).Value = txtBillno.Text;

                        cmd.Transaction = Tran;
                        v_Count = cmd.ExecuteNonQuery();

                        // Ledger postings come after history and stock, using the final return
                        // number and the totals in the x_ fields.
                        InsertLedgerForward();
                    }

                    // Remembers the shop this user last saved from, under a variable name built
                    // from the user id.
                    SqlCommand cmd3;

                    cmd3 = new SqlCommand("DrarobexConfig_VairableUpdate", Conn);
                    cmd3.CommandType = CommandType.StoredProcedure;

                    cmd3.Parameters.Add("@P_CFGVARNAME", SqlDbType.VarChar, 255).Value = "LSS_" + MyGlobals.G_USERID;
                    cmd3.Parameters.Add("@P_CFGVARVALUE", SqlDbType.VarChar, 255).Value = ddlShopno.SelectedValue.ToString();

                    cmd3.Transaction = Tran;
                    v_Count = cmd3.ExecuteNonQuery();

                    SqlCommand cmd4;

                    cmd4 = new SqlCommand("DrarobexConfig_VairableUpdate", Conn);
                    cmd4.CommandType = CommandType.StoredProcedure;

                    cmd4.Parameters.Add("@P_CFGVARNAME", SqlDbType.VarChar, 255).Value = "LTD_SALESRTN";

                    // Stores the last sales return date, today when the picker shows today and
                    // otherwise the picked date, as day, month name and year; txtBillno_Leave
                    // reads it back as the editing cutoff for other users than ADMIN.
                    cmd4.Parameters.Add("@P_CFGVARVALUE", SqlDbType.VarChar, 255).Value =  (dtpTransdate.Value.Date == DateTime.Today ? DateTime.Now.Date : dtpTransdate.Value).ToString("dd-MMM-yyyy");

                    cmd4.Transaction = Tran;
                    v_Count = cmd4.ExecuteNonQuery();

                    Tran.Commit();
                }
            }
            catch (System.Exception excep)
            {
                // A transaction's Connection is null once it has completed, so rollback is only
                // tried on a live one, including when the failure came before BeginTransaction and
                // Tran still refers to an earlier save.
                if (Tran != null && Tran.Connection != null) Tran.Rollback();
                _Success = false;
                MessageBox.Show(excep.Message);
            }
            finally
            {

                if (Conn.State == ConnectionState.Open)
                {
                    Conn.Close();
                }

                // The saved message needs v_Count from the last command run, the last-date update,
                // to be positive.
                if (_Success == true)
                {
                    if (v_Count > 0 && x_Recno == 0)
                    {
                        MessageBox.Show("SalesReturn saved successfully", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                    if (x_Recno == 1)
                    {
                        MessageBox.Show("SalesReturn updated successfully", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);

                    }
                    else if (x_Recno == 2)
                    {
                        MessageBox.Show("SalesReturn deleted successfully", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }

            return _Success;
        }
        /// <summary>
        /// Writes one history line per grid row whose quantity is above 0, numbered in grid order.
        /// </summary>
        private void InsertSalesintoHistory()
        {
            int v_Ordinalno=0;

            for (int i = 0; i < this.dataGridView1.Rows.Count; i++)
            {
                // Rows with blank or zero quantity are skipped and do not use up an ordinal: with
                // quantities only on rows 0 and 2, they get ordinals 1 and 2.
                if (Convert.ToDecimal(dataGridView1.Rows[i].Cells["QTY"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.Rows[i].Cells["QTY"].EditedFormattedValue.ToString().Trim() : "0") > 0)
                {
                    SqlCommand cmd = new SqlCommand("SalesReturn_InsertHistory", Conn);
                    cmd.CommandType = CommandType.StoredProcedure;

                    cmd.Parameters.Add("@P_FY", SqlDbType.VarChar).Value = MyGlobals.G_FY;
                    cmd.Parameters.Add("@P_SHOPNO", SqlDbType.Int).Value = ddlShopno.SelectedValue;
                    cmd.Parameters.Add("@P_Billno", SqlDbType.VarChar).Value = txtBillno.Text;
                    cmd.Parameters.Add("@P_Billno2", SqlDbType.VarChar).Value = dataGridView1.Rows[i].Cells["BILLNO2"].EditedFormattedValue.ToString();
                    cmd.Parameters.Add("@P_Transdate", SqlDbType.DateTime).Value = Convert.ToDateTime(dtpTransdate.Text);
                    cmd.Parameters.Add("@P_AccountCode", SqlDbType.VarChar).Value = txtAccountCode.Text;
                    cmd.Parameters.Add("@P_ItemCode", SqlDbType.VarChar).Value = dataGridView1.Rows[i].Cells["ITEMCODE"].EditedFormattedValue.ToString();
                    cmd.Parameters.Add("@P_PurchRate", SqlDbType.Decimal).Value = Convert.ToDecimal(dataGridView1.Rows[i].Cells["PurchRate"].Value.ToString().Trim().Trim());
                    cmd.Parameters.Add("@P_SaleRate", SqlDbType.Decimal).Value = Convert.ToDecimal(dataGridView1.Rows[i].Cells["SALERATE"].Value.ToString().Trim().Length > 0 ? dataGridView1.Rows[i].Cells["SALERATE"].Value.ToString().Trim() : "0");
                    cmd.Parameters.Add("@P_BasicRate", SqlDbType.Decimal).Value = Convert.ToDecimal(dataGridView1.Rows[i].Cells["BASICRATE"].Value.ToString().Trim().Length > 0 ? dataGridView1.Rows[i].Cells["BASICRATE"].Value.ToString().Trim() : "0");
                    cmd.Parameters.Add("@P_Qty", SqlDbType.Decimal).Value = Convert.ToDecimal(dataGridView1.Rows[i].Cells["QTY"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.Rows[i].Cells["QTY"].EditedFormattedValue.ToString() : "0");
                    cmd.Parameters.Add("@P_DiscPerc", SqlDbType.Decimal).Value = Convert.ToDecimal(dataGridView1.Rows[i].Cells["DISCPERC"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.Rows[i].Cells["DISCPERC"].EditedFormattedValue.ToString() : "0");
                    cmd.Parameters.Add("@P_DiscAmt", SqlDbType.Decimal).Value = Convert.ToDecimal(dataGridView1.Rows[i].Cells["DISCAMT"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.Rows[i].Cells["DISCAMT"].EditedFormattedValue.ToString() : "0");
                    cmd.Parameters.Add("@P_GST", SqlDbType.Decimal).Value = Convert.ToDecimal(dataGridView1.Rows[i].Cells["gst"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.Rows[i].Cells["gst"].EditedFormattedValue.ToString() : "0");
                    cmd.Parameters.Add("@P_CGST", SqlDbType.Decimal).Value = Convert.ToDecimal(dataGridView1.Rows[i].Cells["Cgst"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.Rows[i].Cells["Cgst"].EditedFormattedValue.ToString() : "0");
                    cmd.Parameters.Add("@P_CGSTAMT", SqlDbType.Decimal).Value = Convert.ToDecimal(dataGridView1.Rows[i].Cells["CGSTAMT"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.Rows[i].Cells["CGSTAMT"].EditedFormattedValue.ToString() : "0");
                    cmd.Parameters.Add("@P_SGST", SqlDbType.Decimal).Value = Convert.ToDecimal(dataGridView1.Rows[i].Cells["SGST"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.Rows[i].Cells["SGST"].EditedFormattedValue.ToString() : "0");
                    cmd.Parameters.Add("@P_SGSTAMT", SqlDbType.Decimal).Value = Convert.ToDecimal(dataGridView1.Rows[i].Cells["SGSTAMT"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.Rows[i].Cells["SGSTAMT"].EditedFormattedValue.ToString() : "0");
                    cmd.Parameters.Add("@P_IGST", SqlDbType.Decimal).Value = Convert.ToDecimal(dataGridView1.Rows[i].Cells["IGST"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.Rows[i].Cells["IGST"].EditedFormattedValue.ToString() : "0");
                    cmd.Parameters.Add("@P_IGSTAMT", SqlDbType.Decimal).Value = Convert.ToDecimal(dataGridView1.Rows[i].Cells["IGSTAMT"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.Rows[i].Cells["IGSTAMT"].EditedFormattedValue.ToString() : "0");
                    cmd.Parameters.Add("@P_Amount", SqlDbType.Decimal).Value = Convert.ToDecimal(dataGridView1.Rows[i].Cells["AMOUNT"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.Rows[i].Cells["AMOUNT"].EditedFormattedValue.ToString() : "0");
                    cmd.Parameters.Add("@P_UserId", SqlDbType.VarChar).Value = MyGlobals.G_USERID;
                    cmd.Parameters.Add("@P_Ordinalno", SqlDbType.Int).Value = ++v_Ordinalno;
                    cmd.Transaction = Tran;
                    v_Count = cmd.ExecuteNonQuery();
                }
            }
        }

        /// <summary>
        /// Posts the return's double-entry lines; nothing is posted when the sale amount is 0, as
        /// in a delete.
        /// </summary>
        private void InsertLedgerForward()
        {
            if (x_SaleAmt != 0)
            {
                // The party, or CASH for a Cash return, is credited with the rounded bill; sales
                // and each tax are debited, discount is credited.
                InsertLedger(txtBillno.Text, ddlPymtType.SelectedItem.ToString().ToUpper() != "CASH" ? txtAccountCode.Text : "CASH", "C", x_RndAmt, "By SalesReturn no " + txtBillno.Text);
                InsertLedger(txtBillno.Text, "SALE", "D", x_SaleAmt, "By SalesReturn no " + txtBillno.Text);

                if (x_DiscAmt != 0)
                {
                    InsertLedger(txtBillno.Text, "DISCPERC", "C", x_DiscAmt, "By SalesReturn no " + txtBillno.Text);
                }
                if (x_CGSTAMT != 0)
                    InsertLedger(txtBillno.Text, "CGST", "D", x_CGSTAMT, "By SalesReturn no " + txtBillno.Text);

                if (x_SGSTAMT != 0)
                    InsertLedger(txtBillno.Text, "SGST", "D", x_SGSTAMT, "By SalesReturn no " + txtBillno.Text);

                if (x_IGSTAMT != 0)
                    InsertLedger(txtBillno.Text, "IGST", "D", x_IGSTAMT, "By SalesReturn no " + txtBillno.Text);

                //  RoundOff
                if (x_RndAmt - x_BillAmt != 0)
                {
                    // Round-off balances the entries, since debits of sale plus taxes less credits
                    // of rounded bill plus discount equal x_BillAmt minus x_RndAmt. Example: sale
                    // 300.00 and tax 36.40 give a bill of 336.40 rounded to 336, leaving 0.40 more
                    // debit, so ROUNDOFF is credited 0.40; a bill of 336.60 rounded to 337 debits
                    // ROUNDOFF 0.40.
                    if (x_RndAmt - x_BillAmt < 0)
                    {
                        InsertLedger(txtBillno.Text, "ROUNDOFF", "C", Math.Abs(x_RndAmt - x_BillAmt), "By SalesReturn no " + txtBillno.Text);
                    }
                    else
                    {
                        InsertLedger(txtBillno.Text, "ROUNDOFF", "D", Math.Abs(x_RndAmt - x_BillAmt), "By SalesReturn no " + txtBillno.Text);
                    }
                }
            }
        }

        /// <summary>
        /// Adds one posted ledger line for this voucher, dated with the return date and tagged
        /// SALERTN; InsertLedgerReverse finds the lines to undo by year, voucher number and this
        /// tag.
        /// </summary>
        private void InsertLedger(string v_billno, string v_AccountCode, string v_ttype, decimal v_amount, string v_description)
        {
            SqlCommand cmd = new SqlCommand("LedgerInsert_Forward", Conn);

            cmd.CommandType = CommandType.StoredProcedure;

            cmd.Parameters.Add("@P_FY", SqlDbType.VarChar).Value = MyGlobals.G_FY;
            cmd.Parameters.Add("@P_TRANSDATE", SqlDbType.DateTime).Value = dtpTransdate.Text;
            cmd.Parameters.Add("@P_VOUCHERNO", SqlDbType.VarChar).Value = v_billno;
            cmd.Parameters.Add("@P_ACCOUNTCODE", SqlDbType.VarChar).Value = v_AccountCode;
            cmd.Parameters.Add("@P_TTYPE", SqlDbType.VarChar).Value = v_ttype;
            cmd.Parameters.Add("@P_AMOUNT", SqlDbType.Decimal).Value = v_amount;
            cmd.Parameters.Add("@P_NARRATION", SqlDbType.VarChar).Value = v_description;
            cmd.Parameters.Add("@P_POSTEDYN", SqlDbType.VarChar).Value = "Y";
            cmd.Parameters.Add("@P_POSTEDON", SqlDbType.DateTime).Value = dtpTransdate.Text;
            cmd.Parameters.Add("@P_PASSEDFROM", SqlDbType.VarChar).Value = "SALERTN";
            cmd.Parameters.Add("@P_USERID", SqlDbType.VarChar).Value = MyGlobals.G_USERID;
            cmd.Transaction = Tran;

            v_Count = cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Reverses the ledger lines posted for the current return number, identified by year,
        /// voucher number and the SALERTN tag.
        /// </summary>
        private void InsertLedgerReverse()
        {
            SqlCommand cmd = new SqlCommand("LedgerInsert_Reverse", Conn);

            cmd.CommandType = CommandType.StoredProcedure;

            cmd.Parameters.Add("@P_FY", SqlDbType.VarChar).Value = MyGlobals.G_FY;
            cmd.Parameters.Add("@P_VOUCHERNO", SqlDbType.VarChar).Value = txtBillno.Text;
            cmd.Parameters.Add("@P_PASSEDFROM", SqlDbType.VarChar).Value = "SALERTN";
            
            cmd.Transaction = Tran;

            v_Count = cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Opens the item list seeded with the current cell text; the Closing handler puts the
        /// choice into the cell.
        /// </summary>
        private void DisplayItems()
        {
            Help_Items objItemList = new Help_Items(dataGridView1.CurrentCell.EditedFormattedValue.ToString());
            objItemList.Closing += new System.ComponentModel.CancelEventHandler(objItemList_Closing);
            objItemList.ShowDialog();
        }

        protected void objItemList_Closing(object sender, EventArgs e)
        {
            Help_Items si = (Help_Items)sender;

            // F2 and Tab are queued and processed after the assignment; the Tab ends the edit so
            // dataGridView1_CellEndEdit validates the chosen code.
            if ((si.v_KeyPressed == "ENTER" || si.v_KeyPressed == "DOUBLECLICK"))
            {
                SendKeys.Send("{F2}");
                dataGridView1.CurrentCell.Value = si.v_ItemCode.ToUpper();
                SendKeys.Send("{TAB}");
            }
        }
        
        protected void ObjItemMaster_Closing(object sender, EventArgs e)
        {
            ItemMaster si = (ItemMaster)sender;

            // A new item created in the item master is put into the cell and two Tabs move on.
            if (!string.IsNullOrEmpty(si.v_NewItemcode))
            {
                SendKeys.Send("{F2}");
                this.dataGridView1.CurrentCell.Value = si.v_NewItemcode;
                SendKeys.Send("{TAB 2}");
            }
        }

        /// <summary>
        /// Shared Enter handler of the Save, Delete and Cancel buttons; lets Enter reach the button
        /// instead of being turned into Tab.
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
        /// Outside called mode, focusing the bill field discards the entry through txtBillno_Enter.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (!v_CalledRoutine)
                txtBillno.Focus();
            else
                this.Close();
        }

        /// <summary>
        /// Deletes the loaded return after confirmation by zeroing its lines and saving in mode 2,
        /// which reverses its ledger and stock and updates the header with zero totals.
        /// </summary>
        private void DeleteSales()
        {
            DialogResult result = MessageBox.Show("Delete invoice ?", "Confirm deletion", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

            if (result == DialogResult.Yes)
            {
                x_Recno = 2;

                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                {
                    // Rows with a purchase rate are those filled from a purchase; their quantity
                    // is blanked so RowCalculations gives zero totals.
                    if (!string.IsNullOrEmpty(dataGridView1.Rows[i].Cells["PurchRate"].EditedFormattedValue.ToString().Trim()))
                    {
                        dataGridView1.Rows[i].Cells["QTY"].Value = System.DBNull.Value;
                    }
                }

                RowCalculations();
                WriteSalesReturn();
            }

            // Focus returns to the bill field, which resets the form for a new return.
            txtBillno.Focus();
        }

        // No validations for deleting Sales - Otherwise the stuff will remain in the database
        private void btnDelete_Click(object sender, EventArgs e)
        {
            DeleteSales();
        }

        private void btnSave_KeyDown(object sender, KeyEventArgs e)
        {
            // Up moves back one field; Esc closes only in called mode.
            if (e.KeyCode == Keys.Up)
                SendKeys.Send("+{TAB}");
            else if (e.KeyCode == Keys.Escape && v_CalledRoutine)
                this.Close();
        }

        private void btnCancel_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
                SendKeys.Send("+{TAB}");
            else if (e.KeyCode == Keys.Escape && v_CalledRoutine)
                this.Close();
        }

        private void btnDelete_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter on the focused Delete button runs the delete.
            if (e.KeyCode == Keys.Return)
            {
                DeleteSales();
            }
            else if (e.KeyCode == Keys.Up)
                SendKeys.Send("+{TAB}");
            else if (e.KeyCode == Keys.Escape && v_CalledRoutine)
                this.Close();
        }

        private void txtTransdate_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Lets through digits, backspace (char 8) and the separators '.', '-' and '/'; every
            // other character is swallowed.
            if (Char.IsNumber(e.KeyChar) || e.KeyChar == 8 || e.KeyChar.ToString() == "." || e.KeyChar.ToString() == "-" || e.KeyChar.ToString() == "/")
            {
                // allow numeric kneys
            }
            else
            {
                e.Handled = true;
            }
        }


        private void txtBillno_KeyDown(object sender, KeyEventArgs e)
        {
            // Esc closes the form; F1 opens the return list.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
            else if (e.KeyCode == Keys.F1)
            {
                DisplaySalesReturn();
            }
        }

        private void txtAccountName_KeyDown(object sender, KeyEventArgs e)
        {
            v_KeyPressed = e.KeyData.ToString().ToUpper();

            if (e.KeyCode == Keys.Up)
            {
                SendKeys.Send("+{TAB}");
            }
            else if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }

        }

        private void txtAccountCode_KeyDown(object sender, KeyEventArgs e)
        {
            // Recorded for txtAccountCode_Leave, which skips its lookup when only Shift was
            // pressed.
            v_KeyPressed = e.KeyData.ToString().ToUpper();

            if (e.KeyCode == Keys.F1)
            {
                DisplayAccounts();
            }
            else if (e.KeyCode == Keys.F3 && "admin".ToUpper().Contains(MyGlobals.G_USERID.ToUpper()))
            {
                // F3 opens the account master for the typed code, only for user ids contained in
                // the text ADMIN.
                AccountMaster objaccountmst = new AccountMaster(txtAccountCode.Text);
                objaccountmst.ShowDialog();
            }
            else if (e.KeyCode == Keys.Up)
            {
                // Up leaves backwards; the name field is taken out of the tab order first so
                // Shift+Tab skips it.
                txtAccountName.TabStop = false;
                SendKeys.Send("+{TAB}");
            }
            else if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }

        }

        private void txtAccountCode_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            DisplayAccounts();
        }

        /// <summary>
        /// Opens the account list seeded with the typed code and the fixed filter value shown; the
        /// Closing handler copies back the choice.
        /// </summary>
        private void DisplayAccounts()
        {
             Help_AccountList objAccountList = new Help_AccountList(txtAccountCode.Text, "100206");
             objAccountList.Closing += new System.ComponentModel.CancelEventHandler(objAccountHelpList_Closing);
             objAccountList.ShowDialog();
        }
        protected void objAccountHelpList_Closing(object sender, EventArgs e)
        {
            Help_AccountList si = (Help_AccountList)sender;
            if ((si.v_KeyPressed == "ENTER" || si.v_KeyPressed == "DOUBLECLICK"))
            {
                // The Tab moves focus off the code field, so txtAccountCode_Leave looks up the
                // chosen account.
                txtAccountCode.Text = si.v_AccountCode;
                SendKeys.Send("{TAB}");
            }
        }

        /// <summary>
        /// Looks up the typed account, fills party details, chooses the tax split and payment type,
        /// and refuses blocked or unknown accounts.
        /// </summary>
        private void txtAccountCode_Leave(object sender, EventArgs e)
        {
            // Leaving backwards with Shift+Tab skips the lookup.
            if (v_KeyPressed != "SHIFTKEY, SHIFT")
            {
                _Success = true;
                if (!string.IsNullOrEmpty(txtAccountCode.Text))
                {
                    try
                    {
                        DataTable dtaccount = new DataTable();

                        Property.FY = MyGlobals.G_FY;
                        Property.ACCOUNTCODE = txtAccountCode.Text;
                        Property.XDT1 = Convert.ToDateTime(dtpTransdate.Text);

                        dtaccount = ObjSml.Common_AccountDetails(Property);
                        DataTable dtOpBal = ObjSml.Accounts_OpeningBalance(Property);

                        if (dtaccount.Rows.Count > 0)
                        {
                            // On a loaded Cash return with account CASH the stored customer name
                            // is kept instead of being replaced by the master name.
                            if ((x_Recno != 0 && ddlPymtType.SelectedIndex == 0 && txtAccountCode.Text.ToUpper().Trim() == "CASH") == false) // Prevents while updation
                            {
                            txtAccountName.Text = dtaccount.Rows[0]["ACCOUNTNAME"].ToString();
                            }
                            txtAddress1.Text = dtaccount.Rows[0]["ADDRESS1"].ToString();
                            txtAddress2.Text = dtaccount.Rows[0]["ADDRESS2"].ToString();
                            txtAddress3.Text = dtaccount.Rows[0]["ADDRESS3"].ToString();

                            txtstatecode.Text = dtaccount.Rows[0]["STATECODE"].ToString();
                            txtstatename.Text = dtaccount.Rows[0]["STATENAME"].ToString();
                            txtTin.Text = dtaccount.Rows[0]["GSTIN"].ToString();

                            txtCCNO.Text = dtaccount.Rows[0]["CCNO"].ToString();

                            // A party outside the home state switches tax to IGST; the grid is
                            // recalculated at once because the split changes every row.
                            if (txtstatecode.Text.ToUpper() != MyGlobals.G_STATECODE.ToUpper())
                                x_ExUP = true;
                            else
                                x_ExUP = false;

                            RowCalculations();

                            if (dtOpBal.Rows.Count > 0)
                            {
                                // Shown as the absolute amount with Cr when negative and Dr
                                // otherwise: -1500 shows as 1500 Cr.
                                txtOpBalAmt.Text = Math.Abs(Convert.ToDecimal(dtOpBal.Rows[0]["OPBALAMT"].ToString())).ToString() + " " + (Convert.ToDecimal(dtOpBal.Rows[0]["OPBALAMT"].ToString()) < 0 ? "Cr" : "Dr");
                            }

                            if (dtaccount.Rows[0]["ACCOUNTSTATUS"].ToString() == "Block CreditCard")
                            {
                                _Success = false;
                                MessageBox.Show("Credit purchase not allowed", "Credit card blocked", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            }

                            if (_Success == true)
                            {
                                // CASH, or any account without a card number, is forced to Cash
                                // payment; for CASH the name becomes editable so a walk-in
                                // customer's name can be typed.
                                if (txtAccountCode.Text == "CASH" || txtCCNO.Text.Trim().Length == 0)
                                {
                                    ddlPymtType.SelectedIndex = 0;
                                    ddlPymtType.Enabled = false;
                                    txtAccountName.ReadOnly = false;

                                    if (txtAccountCode.Text == "CASH")
                                    {
                                        txtAccountName.Focus();
                                        SendKeys.Send("{END}");
                                    }
                                    else
                                    {
                                        MessageBox.Show("Credit purchase not allowed", "Credit card no not available", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                        SendKeys.Send("{tab}");
                                    }
                                }
                                else
                                {

                                    // Here the card number is non-empty, so Credit is selected and
                                    // the user may change it.
                                    ddlPymtType.SelectedIndex = txtCCNO.Text.Trim().Length == 0 ? 0 : 1;
                                    ddlPymtType.Enabled = true;
                                    txtAccountName.ReadOnly = true;
                                }
                            }
                        }
                        else
                        {
                            // An unknown code falls back to CASH and focus moves back with
                            // Shift+Tab.
                            MessageBox.Show("Invalid Account Code", "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                            txtAccountCode.Text = "CASH";
                            SendKeys.Send("+{TAB}");
                        }
                    }
                    catch (Exception excep)
                    {
                        MessageBox.Show(excep.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }
                    finally
                    {
                        // A failed check keeps focus on the account code.
                        if (_Success == false)
                        {
                            txtAccountCode.Focus();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Each time the bill field is entered outside called mode, the form is reset and offered
        /// the next free number, so leaving it untouched starts a new return.
        /// </summary>
        private void txtBillno_Enter(object sender, EventArgs e)
        {
            if (!v_CalledRoutine)
            {
                Reset();
                txtBillno.Text = NextSalesReturnno();
                
                // End puts the cursor after the number unless focus arrived with Shift+Tab.
                if (v_KeyPressed != "SHIFTKEY, SHIFT")
                    SendKeys.Send("{end}");
            }
        }

        /// <summary>
        /// Loads the return whose number was typed, with table 0 as the header and table 1 as the
        /// lines; an unknown number is replaced by the next free number and the form stays a new
        /// return.
        /// </summary>
        private void txtBillno_Leave(object sender, EventArgs e)
        {
            try
            {
                _LockedYN = false;

                DataSet ds = new DataSet();
                DataTable dtconfig = new DataTable();

                Property.FY = MyGlobals.G_FY;
                Property.BILLNO = txtBillno.Text;
                Property.CFGVARNAME = "LTD_SALESRTN";

                ds = ObjSml.SalesReturn_SalesDetails(Property);
                dtconfig = ObjSml.DrarobexConfig_VariableDetails(Property);

                if (ds.Tables[0].Rows.Count > 0)
                {
                    // A return of another shop is refused and replaced by the next free number.
                    if (ds.Tables[0].Rows[0]["shopno"].ToString() != ddlShopno.SelectedValue.ToString())
                    {
                        MessageBox.Show("You are selecting billno of other shop", "Unauthorised Access", MessageBoxButtons.OK, MessageBoxIcon.Hand);

                        txtBillno.Text = NextSalesReturnno();
                    }
                    else
                    {
                        x_Recno = 1; // Updating existing
                        X_accountcode = ds.Tables[0].Rows[0]["ACCOUNTCODE"].ToString();

                        _LockedYN = (ds.Tables[0].Rows[0]["LOCKEDYN"].ToString() == "Y") ? true : false;

                        dtpTransdate.Value = Convert.ToDateTime(ds.Tables[0].Rows[0]["TRANSDATE"].ToString());
                        txtAccountCode.Text = ds.Tables[0].Rows[0]["ACCOUNTCODE"].ToString();
                        txtAccountName.Text = ds.Tables[0].Rows[0]["ACCOUNTNAME"].ToString();

                        txtAddress1.Text = ds.Tables[0].Rows[0]["ADDRESS1"].ToString();
                        txtAddress2.Text = ds.Tables[0].Rows[0]["ADDRESS2"].ToString();
                        txtAddress3.Text = ds.Tables[0].Rows[0]["ADDRESS3"].ToString();
                        txtstatecode.Text = ds.Tables[0].Rows[0]["statecode"].ToString();
                        txtstatename.Text = ds.Tables[0].Rows[0]["statename"].ToString();

                        // A stored P shows as Cash, any other code as Credit.
                        ddlPymtType.SelectedItem = ds.Tables[0].Rows[0]["PYMTTYPE"].ToString() == "P" ? "Cash" : "Credit";

                        if (txtstatecode.Text.ToUpper() != MyGlobals.G_STATECODE.ToUpper())
                            x_ExUP = true;
                        else
                            x_ExUP = false;

                        // A blank ITCOUNT counts as 0; dataGridView1_Enter uses this count to find
                        // the first blank row.
                        x_ItCount = Convert.ToInt32(ds.Tables[0].Rows[0]["ITCOUNT"].ToString().Trim().Length > 0 ? ds.Tables[0].Rows[0]["ITCOUNT"].ToString() : "0");

                        //  DISPLAY OPENING BALANCE        
                        Property.XDT1 = this.dtpTransdate.Value;
                        // Opening balance of the return's party as of the return date.
                        Property.ACCOUNTCODE = ds.Tables[0].Rows[0]["ACCOUNTCODE"].ToString();

                        DataTable dtOpBal = ObjSml.Accounts_OpeningBalance(Property);

                        if (dtOpBal.Rows.Count > 0)
                            txtOpBalAmt.Text = Math.Abs(Convert.ToDecimal(dtOpBal.Rows[0]["OPBALAMT"].ToString())).ToString() + " " + (Convert.ToDecimal(dtOpBal.Rows[0]["OPBALAMT"].ToString()) < 0 ? "Cr" : "Dr");

                        // Example: 3 stored lines get 22 blank rows, filling the grid to 25; 30
                        // stored lines get 2 blank rows.
                        if (ds.Tables[1].Rows.Count < v_maxrows) // Add rows to the END of the DataTable
                        {
                            this.v_Count = v_maxrows - ds.Tables[1].Rows.Count;
                        }
                        else
                        {
                            this.v_Count = 2;
                        }

                        for (int r = 0; r < this.v_Count; r++)
                        {
                            ds.Tables[1].Rows.Add();
                        }

                        dataGridView1.DataSource = ds.Tables[1];

                        btnSave.Text = "&Update";
                        btnDelete.Enabled = true;

                        // In called mode the loaded return is view only.
                        if (v_CalledRoutine)
                        {
                            btnSave.Enabled = false;
                            btnDelete.Enabled = false;
                        }

                        // Totals are recomputed from the bound lines rather than taken from the
                        // header.
                        RowCalculations();

                        // The first stored line with the requested item code becomes the current
                        // cell.
                        if (v_ItemCode_Parameterized != null)
                        {
                            for (int r = 0; r < ds.Tables[1].Rows.Count; r++)
                            {
                                if (ds.Tables[1].Rows[r]["ITEMCODE"].ToString() == v_ItemCode_Parameterized)
                                {
                                    int v_row = r;
                                    dataGridView1.CurrentCell = dataGridView1["ITEMCODE", v_row];
                                    break;
                                }
                            }
                        }

                        // For users other than ADMIN, a return dated before the stored last-return
                        // date is locked: with the cutoff 2 days after the return date, Save and
                        // Delete are disabled and the grid becomes read-only; a return on the
                        // cutoff date stays editable.
                        if(MyGlobals.G_USERID.ToUpper() != "ADMIN" && dtconfig.Rows.Count > 0)
                        {
                            v_Ltd = Convert.ToDateTime(dtconfig.Rows[0]["cfgvarvalue"].ToString());
                            v_daysdiff = v_Ltd - Convert.ToDateTime(dtpTransdate.Text);

                            if(v_daysdiff.Days > 0 )
                            {
                                btnSave.Enabled = false;
                                btnDelete.Enabled = false;
                                dataGridView1.ReadOnly = true;
                                this.Text = this.Text + "-Unauthorised Access-SalesReturn/MRN locked for editing";
                            }
                        }

                    }
                }
                else
                {
                    txtBillno.Text = NextSalesReturnno();
                }
            }
            catch (Exception excep)
            {
                MessageBox.Show(excep.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void txtBillno_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            DisplaySalesReturn();
        }

        private void dtpTransdate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
            else if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            {
                // Up and Down move back a field instead of changing the date.
                e.Handled = true;
                SendKeys.Send("+{TAB}");
            }
        }

        private void txtOthAmt_Leave(object sender, EventArgs e)
        {
            RowCalculations();
        }

        private void txtOthAmt_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                SendKeys.Send("+{TAB}");
            }
        }

        /// <summary>
        /// Flips the button text between ON and OFF; dataGridView1_CellEnter reads this text to
        /// decide whether to open the item list automatically.
        /// </summary>
        private void btnAutoItemHelpYN_Click(object sender, EventArgs e)
        {
            if (btnAutoItemHelpYN.Text.Contains("ON"))
                btnAutoItemHelpYN.Text = btnAutoItemHelpYN.Text.Replace("ON", "OFF");
            else
                btnAutoItemHelpYN.Text = btnAutoItemHelpYN.Text.Replace("OFF", "ON");

        }

        private void ddlShopno_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // A new shop choice fetches the next return number again.
            txtBillno.Text = NextSalesReturnno();
        }

        private void txtRemarks_KeyDown(object sender, KeyEventArgs e)
        {
            // Esc or Enter jumps straight to the Save button.
            if (e.KeyCode == Keys.Escape || e.KeyCode == Keys.Return)
                btnSave.Focus();
        }

        /// <summary>
        /// Starts a print: page 1, the column heading, and its length as the width of each copy,
        /// with rule lines of the same width.
        /// </summary>
        void PrintHead()
        {

            pctr = 1;

            v_head1 = "Sr Item Name           ReturnQty      Rate  GST%  GSTAmt     Amount";

            v_len = v_head1.Length;
            v_hl = "=".PadRight(v_len, '=');
            v_hll = "-".PadRight(v_len, '-');
        }

        /// <summary>
        /// Writes the page heading, each line twice side by side: office copy on the left, customer
        /// copy on the right, separated by " | ".
        /// </summary>
        void PrintHeading()
        {
            v_dline = "Sales Return Invoice (Office Copy)";
            // Centring pads left to half the free space plus the text length, then right to the
            // full width; with width 20 and an 8-character title the text gets 6 spaces before and
            // 6 after.
            v_dline = v_dline.PadLeft((((v_len - v_dline.Length) / 2) + v_dline.Length), ' ');
            v_dline = v_dline.PadRight(v_len, ' ');

            // From page 2 on, the first characters of the centred title are replaced by "Pg n",
            // keeping the line at full width.
            if (pctr > 1)
            {
                v_ItemCode_Parameterized = "Pg " + pctr.ToString();
                v_dline = v_dline.Substring(v_ItemCode_Parameterized.Length, (v_dline.Length - v_ItemCode_Parameterized.Length));
                v_dline = v_ItemCode_Parameterized + v_dline;
            }

            v_dline2 = "Sales Return Invoice (Customer Copy)";
            v_dline2 = v_dline2.PadLeft((((v_len - v_dline2.Length) / 2) + v_dline2.Length), ' ');
            v_dline2 = v_dline2.PadRight(v_len, ' ');

            if (pctr > 1)
            {
                v_ItemCode_Parameterized = "Pg " + pctr.ToString();
                v_dline2 = v_dline2.Substring(v_ItemCode_Parameterized.Length, (v_dline2.Length - v_ItemCode_Parameterized.Length));
                v_dline2 = v_ItemCode_Parameterized + v_dline2;
            }

            // The line starts with printer control characters that go unchanged into the raw file.
            sw.WriteLine("\x0F \u001BE" + v_dline + "|" + v_dline2);

            v_dline = MyGlobals.G_FIRMNAME.PadLeft(((v_len - MyGlobals.G_FIRMNAME.Length) / 2 + MyGlobals.G_FIRMNAME.Length), ' ');
            v_dline = v_dline.PadRight(v_len, ' ');
            sw.WriteLine(v_dline + " | " + v_dline);

            // The firm's address parts are joined with commas, skipping empty ones, and the state
            // code is appended after a dash.
            v_dline = MyGlobals.G_ADDRESS1.Trim();

            if (MyGlobals.G_ADDRESS2.Trim().Length > 0)
            {
                v_dline = v_dline + ", " + MyGlobals.G_ADDRESS2.Trim();
            }
            if (MyGlobals.G_ADDRESS3.Trim().Length > 0)
            {
                v_dline = v_dline + ", " + MyGlobals.G_ADDRESS3.Trim();
            }

            v_dline = v_dline + "-" + MyGlobals.G_STATECODE;
            v_dline = v_dline.PadLeft(((v_len - v_dline.Length) / 2 + v_dline.Length), ' ');
            v_dline = v_dline.PadRight(v_len, ' ');
            sw.WriteLine(v_dline + " | " + v_dline);

            v_dline = "GSTIN " + MyGlobals.G_GSTIN; 

            if (MyGlobals.G_PHONENO.ToString().Trim().Length > 0)
            {
                v_dline = v_dline + ", Phone " + MyGlobals.G_PHONENO;
            }
            v_dline = v_dline.PadLeft(((v_len - v_dline.Length) / 2 + v_dline.Length), ' ');
            v_dline = v_dline.PadRight(v_len, ' ');
            sw.WriteLine(v_dline + " | " + v_dline);

            sw.WriteLine("\u001BF" + v_hll + " | " + v_hll);
            // Return number, Cash or Credit memo and shop on the left, date on the right, with
            // control sequences around the values.
            v_dline = (("MRN  No : \u001BE" + txtBillno.Text).PadRight(25, ' ') + (ddlPymtType.SelectedItem.ToString() == "Cash" ? "CASH MEMO" : "CREDIT MEMO") + "/Shop no " + ddlShopno.SelectedValue.ToString()).PadRight(31, ' ') +
                 "\u001BF" + ("Date : \u001BE" + dtpTransdate.Text + "\u001BF").PadLeft(29, ' ');
            sw.WriteLine(v_dline + " | " + v_dline);

            // Party line: CASH with a name containing CASH prints Cash Sales; CASH with another
            // name prints that name followed by (CashSales); any other account prints code and
            // name.
            v_dline = "Emp  No : \u001BE" + (txtAccountCode.Text.ToUpper() == "CASH" && txtAccountName.Text.ToUpper().Contains("CASH") ? "Cash Sales" : (txtAccountCode.Text.ToUpper() == "CASH" ? txtAccountName.Text.Trim() + "(CashSales)" : txtAccountCode.Text + " " + txtAccountName.Text + "\u001BF")).PadRight(42, ' ') +
                     ("Card : \u001BE" + txtCCNO.Text + "\u001BF").PadRight(21, ' ');
            sw.WriteLine(v_dline + " | " + v_dline);

            sw.WriteLine(v_hll + " | " + v_hll);
            sw.WriteLine("\u001BE" + v_head1 + " | " + v_head1 + "\u001BF");
            sw.WriteLine(v_hll + " | " + v_hll);
            // The page's line count restarts after the heading.
            lctr = 0;
        }

        /// <summary>
        /// Prints one line per item with a return quantity, followed by a blank line and the
        /// original purchase line, breaking pages by v_PgLength, then the totals footer.
        /// </summary>
        void PrintDetails(DataSet ds)
        {
            int sr = 0;

            for (int i = 0; i < ds.Tables[1].Rows.Count; i++)
            {
                // Lines without an item code or with zero quantity are skipped and take no serial
                // number.
                if (string.IsNullOrEmpty(ds.Tables[1].Rows[i]["ITEMCODE"].ToString().Trim())) continue;

                if (Convert.ToDecimal(ds.Tables[1].Rows[i]["QTY"].ToString().Trim().Length > 0 ? (ds.Tables[1].Rows[i]["QTY"].ToString()) : "0") == 0) continue;

                sr++;

                v_brate = Convert.ToDecimal(ds.Tables[1].Rows[i]["BASICRATE"].ToString().Trim().Length > 0 ? ds.Tables[1].Rows[i]["BASICRATE"].ToString() : "0");
                v_BilledQty = Convert.ToDecimal(ds.Tables[1].Rows[i]["BilledQTY"].ToString().Trim().Length > 0 ? ds.Tables[1].Rows[i]["BilledQTY"].ToString() : "0");
                v_Qty = Convert.ToDecimal(ds.Tables[1].Rows[i]["QTY"].ToString().Trim().Length > 0 ? ds.Tables[1].Rows[i]["QTY"].ToString() : "0");
                v_DiscPerc = Convert.ToDecimal(ds.Tables[1].Rows[i]["DISCPERC"].ToString().Trim().Length > 0 ? ds.Tables[1].Rows[i]["DISCPERC"].ToString() : "0");
                v_DiscAmt = Convert.ToDecimal(ds.Tables[1].Rows[i]["DISCAMT"].ToString().Trim().Length > 0 ? ds.Tables[1].Rows[i]["DISCAMT"].ToString() : "0");
                v_CGST = Convert.ToDecimal(ds.Tables[1].Rows[i]["Cgst"].ToString().Trim().Length > 0 ? ds.Tables[1].Rows[i]["Cgst"].ToString() : "0");
                v_CGSTAMT = Convert.ToDecimal(ds.Tables[1].Rows[i]["CGSTAMT"].ToString().Trim().Length > 0 ? ds.Tables[1].Rows[i]["CGSTAMT"].ToString() : "0");

                v_SGST = Convert.ToDecimal(ds.Tables[1].Rows[i]["SGST"].ToString().Trim().Length > 0 ? ds.Tables[1].Rows[i]["SGST"].ToString() : "0");
                v_SGSTAMT = Convert.ToDecimal(ds.Tables[1].Rows[i]["SGSTAMT"].ToString().Trim().Length > 0 ? ds.Tables[1].Rows[i]["SGSTAMT"].ToString() : "0");

                v_IGST = Convert.ToDecimal(ds.Tables[1].Rows[i]["IGST"].ToString().Trim().Length > 0 ? ds.Tables[1].Rows[i]["IGST"].ToString() : "0");
                v_IGSTAMT = Convert.ToDecimal(ds.Tables[1].Rows[i]["IGSTAMT"].ToString().Trim().Length > 0 ? ds.Tables[1].Rows[i]["IGSTAMT"].ToString() : "0");

                v_Amount = Convert.ToDecimal(ds.Tables[1].Rows[i]["AMOUNT"].ToString().Trim().Length > 0 ? ds.Tables[1].Rows[i]["AMOUNT"].ToString() : "0");

                v_dline = (sr.ToString().PadRight(3, ' '));
                // Item names are cut or padded to 20 characters.
                v_dline = v_dline + ds.Tables[1].Rows[i]["ITEMNAME"].ToString().PadRight(30, ' ').Substring(0, 20) + " ";
                v_dline = v_dline + (v_Qty != 0 ? v_Qty.ToString().PadLeft(8, ' ') : "".PadLeft(8, ' ')) + " ";
                v_dline = v_dline + (v_brate != 0 ? v_brate.ToString().PadLeft(9, ' ') : "".PadLeft(9, ' ')) + " ";
                // The printed GST% and GST amount are the sums of the three tax parts, whichever
                // of them apply.
                v_dline = v_dline + (v_CGST + v_SGST + v_IGST != 0 ? (v_CGST + v_SGST + v_IGST).ToString().PadLeft(5, ' ') : "0.00".PadLeft(5, ' ')) + " ";
                v_dline = v_dline + (v_CGSTAMT + v_SGSTAMT + v_IGSTAMT != 0 ? (v_CGSTAMT + v_SGSTAMT + v_IGSTAMT).ToString().PadLeft(8, ' ') : "0.00".PadLeft(8, ' ')) + " ";
                v_dline = v_dline + (v_Amount != 0 ? v_Amount.ToString().PadLeft(9, ' ') : "".PadLeft(9, ' '));

                sw.WriteLine(v_dline + " | " + v_dline);
                lctr = lctr + 1;
                // Each item uses 3 lines and the check runs after its first line: with v_PgLength
                // 19, the 7th item's first line makes the count 19 and breaks the page, so its
                // other two lines start the next page with the count at 2.
                if (lctr >= v_PgLength)
                {
                    pctr++;
                    sw.WriteLine(v_hl + " | " + v_hl);
                    v_dline = "Cont'd to Pg " + pctr.ToString();
                    sw.WriteLine(v_dline.PadLeft(v_len) + "   " + v_dline.PadLeft(v_len, ' '));

                    // Give some FORM FEED to remaining lines of the page
                    for (int r = 0; r < 5; r++)
                    {
                        sw.WriteLine();
                    }

                    PrintHeading();
                }
                sw.WriteLine("".PadRight(68) + "|" + "".PadRight(68, ' '));
                v_dline = ("   Org Purchased Qty " + v_BilledQty.ToString().PadLeft(10, ' ').Trim() + " on Invno " + ds.Tables[1].Rows[i]["Billno2"].ToString() + "/" + "Dt " + Convert.ToDateTime(ds.Tables[1].Rows[i]["Transdate"].ToString()).ToString("dd.MMM.yyyy")).PadRight(67,' ');
                sw.WriteLine(v_dline + " | " + v_dline);
                lctr = lctr + 2;
            }

            // Lines holding only the separator fill the page up to v_PgLength so the footer lands
            // at the same place; nothing is added when the count already reached it.
            for (int r = lctr; r < v_PgLength; r++)
            {
                sw.WriteLine("|".PadLeft(69));
            }

            sw.WriteLine(v_hl + " | " + v_hl);
            // Footer totals come from the form's x_ fields computed before the save, not from the
            // fetched data.
            v_dline = ("Sale Amt " + x_SaleAmt.ToString()).PadRight(26,' ');
            v_dline = v_dline + ("GST Amt " + (x_CGSTAMT + x_SGSTAMT + x_IGSTAMT).ToString()).PadRight(25,' ');
            v_dline = v_dline + ("Bill Amt " + " " + x_RndAmt.ToString("0.00")).PadLeft(16,' ');

            sw.WriteLine("\u001BE" + v_dline + " | " + v_dline + "\u001BF");
            sw.WriteLine(v_hl + " | " + v_hl);
            sw.WriteLine(DateTime.Now.ToString().PadRight(67, ' ') + " | " + DateTime.Now.ToString());
            // Signature line with the logged-in user's name right-aligned.
            v_dline = "Customer's Signature    Authorised Signatory" + (MyGlobals.G_USERNAME.ToString().PadLeft(23,' '));
            sw.WriteLine(v_dline + " | " + v_dline);

            sw.WriteLine();
            sw.WriteLine("");
        }
    }

}
