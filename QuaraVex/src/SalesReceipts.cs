/*
 * Runs a sales receipt entry screen: the user picks or types a receipt number, a cash or bank
 * account and the bills being paid, and the grid below holds one row per bill with its receipt,
 * discount and tax amounts. Leaving the receipt number loads an existing receipt through ObjSml,
 * or keeps a blank 50-row table for a new one. Grid edits look up accounts and bills, refill the
 * row and call RowCalculations, which keeps the balance column and the footer totals current. Save
 * and Delete both end in WriteSalesReceipt, which writes master, detail and ledger rows inside one
 * SQL transaction. The fields x_Recno, v_KeyPressed and the running totals are shared state read
 * across these handlers, so the order in which they are set matters.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;

using QuaraVexPal;
using QuaraVexBal;

namespace QuaraVex
{
    public partial class SalesReceipts : Form
    {
        #region "Constructors and Variables"
        /// <summary>
        /// Placeholder connection; WriteSalesReceipt replaces it with a fresh one from
        /// MyGlobals.G_Conn() before each save, and InsertLedger and InsertLedgerReverse use
        /// whatever it holds at that moment.
        /// </summary>
        private SqlConnection Conn = new SqlConnection();

        /// <summary>
        /// Parameter bag shared by every lookup; each caller sets only the fields its query needs,
        /// so values such as FY, BILLNO or XDT1 can remain from an earlier call.
        /// </summary>
        PropertyCls Property = new PropertyCls();
        SelectFromMasterList ObjSml = new SelectFromMasterList();
        SqlHelp ObjSqlHelp = new SqlHelp();

        private IContainer components = null;

        /// <summary>
        /// Number of blank rows a new grid gets, and the target size used when padding a loaded
        /// receipt.
        /// </summary>
        private int v_maxrows = 50;
        /// <summary>
        /// True while Save, Cancel or Delete has focus; ProcessCmdKey reads it to decide whether
        /// Enter becomes Tab.
        /// </summary>
        private bool vf = false;
        /// <summary>
        /// Set false only when WriteSalesReceipt catches an exception, which suppresses its success
        /// messages.
        /// </summary>
        private bool _Success = true;
        /// <summary>
        /// When true, entering the receipt box does not reset the form and Save/Delete do not move
        /// focus back to it.
        /// </summary>
        private bool _CalledRoutine = false;
        /// <summary>
        /// Set when the grid gains focus and cleared by Reset; CellEnter does nothing until it is
        /// set, so grid rebinding during a reset does not open lookup dialogs.
        /// </summary>
        private bool _DataGridActive = false;

        /// <summary>
        /// Upper-cased KeyData of the last key pressed in the grid, e.g. "TAB", "DOWN" or "PAGEUP";
        /// CellEnter reads it to tell arrow navigation from forward entry.
        /// </summary>
        private string v_KeyPressed = string.Empty;
        /// <summary>
        /// Scratch string reused for three purposes: the exclusion list in ExcludeBillnos, the
        /// current bill number in a detail narration and the comma list in the master narration.
        /// </summary>
        private string v_billnos = string.Empty;
        /// <summary>
        /// Account code as it stood when the user entered the code cell, compared in CellEndEdit to
        /// detect a changed code.
        /// </summary>
        private string o_AccoutCode = string.Empty;

        /// <summary>
        /// Save mode: 0 is a new receipt, 1 an existing receipt loaded from the database, 2 a
        /// delete in progress. WriteSalesReceipt picks numbering, ledger reversal, stored procedure
        /// and message from it.
        /// </summary>
        private int x_Recno;
        /// <summary>
        /// Reused counter: padding-row count when loading, and the rows-affected result of the most
        /// recent ExecuteNonQuery during a save.
        /// </summary>
        private int v_Count;

        /// <summary>
        /// Per-row scratch amounts, overwritten for each grid row in RowCalculations,
        /// WriteSalesReceipt and CellEndEdit.
        /// </summary>
        private decimal v_BillAmt;
        private decimal v_PayedAmt;
        private decimal v_ReceiptAmt;
        private decimal v_cgstamt;
        private decimal v_sgstamt;
        private decimal v_igstamt;
        private decimal v_DiscAmt;
        private decimal v_BalanceAmt;

        /// <summary>
        /// Receipt-wide totals; RowCalculations rebuilds them from the grid and WriteSalesReceipt
        /// rereads them from the footer boxes before writing the master row.
        /// </summary>
        private decimal x_MultiBillAmt;
        private decimal x_ReceiptAmt;
        private decimal x_cgstamt;
        private decimal x_sgstamt;
        private decimal x_igstamt;
        private decimal x_DiscAmt;

        /// <summary>
        /// Transaction opened in WriteSalesReceipt and attached to every command run by it,
        /// InsertLedger and InsertLedgerReverse so they commit or roll back together.
        /// </summary>
        private SqlTransaction Tran;
        #endregion

        #region "SalesReceipts"
        /// <summary>
        /// Builds the controls and wires the handlers declared in the designer part.
        /// </summary>
        public SalesReceipts()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Disposes the designer component container when the form is disposed explicitly, then
        /// lets the base form release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the empty grid source: twelve typed columns matching the grid's columns, plus
        /// v_maxrows blank rows so the user has ready rows to type into without adding any.
        /// </summary>
        private DataTable InitDataGridView1()
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("accountcode", System.Type.GetType("System.String"));
            dt.Columns.Add("accountname", System.Type.GetType("System.String"));
            dt.Columns.Add("billno", System.Type.GetType("System.String"));
            dt.Columns.Add("transdate", System.Type.GetType("System.DateTime"));
            dt.Columns.Add("billamt", System.Type.GetType("System.Decimal"));
            dt.Columns.Add("payedamt", System.Type.GetType("System.Decimal"));
            dt.Columns.Add("receiptamt", System.Type.GetType("System.Decimal"));
            dt.Columns.Add("cgstamt", System.Type.GetType("System.Decimal"));
            dt.Columns.Add("sgstamt", System.Type.GetType("System.Decimal"));
            dt.Columns.Add("igstamt", System.Type.GetType("System.Decimal"));
            dt.Columns.Add("discamt", System.Type.GetType("System.Decimal"));
            dt.Columns.Add("balanceamt", System.Type.GetType("System.Decimal"));
            // Each blank row has all columns null, which the grid shows as empty cells; code
            // elsewhere treats a row as used only once its bill number is non-blank.
            for (int i = 0; i < v_maxrows; i++)
            {
                DataRow dr = dt.NewRow();
                dt.Rows.Add(dr);
            }
            return dt;
        }
        #endregion

        #region "Reset, NextReceiptno, Receiptno_Enter, Receiptno_Leave"
        /// <summary>
        /// Returns the form to a new-receipt state: mode 0, a fresh blank grid, the default CASH
        /// payment account and cleared totals and cheque fields. Transaction and cheque dates are
        /// left as they are.
        /// </summary>
        private void Reset()
        {
            x_Recno = 0;
            _DataGridActive = false;
            // Rebinding raises grid cell events; clearing _DataGridActive just before it keeps
            // CellEnter from opening the pending-bills dialog here.
            dataGridView1.DataSource = InitDataGridView1();
            txtPymtMode.Text = "CASH";
            txtPymtDesc.Text = string.Empty;
            txtMultiBillAmt.Text = string.Empty;
            txtChequeno.Text = string.Empty;
            txtTotalRtpAmt.Text = string.Empty;
            txtTotalDiscAmt.Text = string.Empty;
            txtTotalAmt.Text = string.Empty;
            cbPostedYN.Checked = false;
            cbPostedYN.Text = "Pending";
        }

        /// <summary>
        /// Asks the database for the next receipt number of the current financial year; returns an
        /// empty string when the query yields no row.
        /// </summary>
        private string NextReceiptno()
        {
            DataTable dt = new DataTable();
            Property.FY = MyGlobals.G_FY;
            dt = ObjSml.SalesReceipts_NextReceiptno(Property);
            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0]["RECEIPTNO"].ToString();
            }
            else
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Each time the receipt box gains focus (unless _CalledRoutine is set) the form is cleared
        /// and a new number proposed, so returning here after Save, Delete or Cancel always starts
        /// a fresh receipt.
        /// </summary>
        private void txtReceiptno_Enter(object sender, EventArgs e)
        {
            if (!_CalledRoutine)
            {
                Reset();
                txtReceiptno.Text = NextReceiptno();
                // Moves the caret to the end of the proposed number so the user can edit or accept
                // it.
                SendKeys.Send("{End}");
            }
        }

        /// <summary>
        /// Loads the receipt whose number was typed or chosen. Table 0 holds the header and table 1
        /// the bill rows; with no header row the form stays in new mode (x_Recno 0) and keeps the
        /// blank grid from Reset.
        /// </summary>
        private void txtReceiptno_Leave(object sender, EventArgs e)
        {
            x_Recno = 0;
            cbPostedYN.Checked = false;
            cbPostedYN.Text = "Pending";
            Property.FY = MyGlobals.G_FY;
            Property.RECEIPTNO = txtReceiptno.Text;
            DataSet ds = ObjSml.SalesReceipts_ReceiptDetails(Property);
            if (ds.Tables[0].Rows.Count > 0)
            {
                // Marks the receipt as existing, so the next save reverses its old ledger entries
                // and updates rather than inserts.
                x_Recno = 1;
                // Only the exact value "Y" counts as posted; anything else, including null, shows
                // as Pending.
                cbPostedYN.Checked = ((ds.Tables[0].Rows[0]["postedyn"].ToString() == "Y") ? true : false);
                cbPostedYN.Text = ds.Tables[0].Rows[0]["postedyn"].ToString() == "Y" ? "Posted" : "Pending";
                dtpPostedOn.Text = ds.Tables[0].Rows[0]["postedon"].ToString();
                dtpTransdate.Text = ds.Tables[0].Rows[0]["transdate"].ToString();
                txtPymtMode.Text = ds.Tables[0].Rows[0]["pymtmode"].ToString();
                txtMultiBillAmt.Text = ds.Tables[0].Rows[0]["multibillamt"].ToString();
                txtChequeno.Text = ds.Tables[0].Rows[0]["chequeno"].ToString();

                // The cheque receipt date is applied only when the column holds a value; otherwise
                // the picker keeps its current date.
                if (ds.Tables[0].Rows[0]["ChequeRcptDate"].ToString().Length != 0)
                    dtpRcptDate.Text = ds.Tables[0].Rows[0]["ChequeRcptDate"].ToString();

                // Detail Records
                if (ds.Tables[1].Rows.Count > 0)
                {
                    // Pads the loaded rows with blank ones: 12 loaded rows get 38 blanks for a
                    // total of 50, while 60 loaded rows (already at or over v_maxrows) get 5 extra
                    // blanks, giving 65.
                    v_Count = (ds.Tables[1].Rows.Count < v_maxrows) ? v_maxrows - ds.Tables[1].Rows.Count : 5;
                    for (int i = 0; i < v_Count; i++) ds.Tables[1].Rows.Add();
                    dataGridView1.DataSource = ds.Tables[1];
                    // Recomputes balances and totals from the loaded amounts, since the footer
                    // boxes were cleared by Reset.
                    RowCalculations();
                }
                // Queues five Tab presses to move focus past the header fields after a receipt is
                // loaded.
                SendKeys.Send("{tab 5}");
            }
        }
        #endregion

        #region "txtPymtMode_KeyDown"
        /// <summary>
        /// F1 opens the account list for the payment account; Escape closes the whole form.
        /// </summary>
        private void txtPymtMode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
                DisplayAccounts();
            else if (e.KeyCode == Keys.Escape)
                Close();
        }

        /// <summary>
        /// Opens the account list as a modal dialog. Its starting text and filter string depend on
        /// whether the payment-mode box or a grid cell is active, so the same method serves both
        /// places.
        /// </summary>
        private void DisplayAccounts()
        {
            // The grid branch reads CurrentCell, so calling this while the grid has no current
            // cell would throw.
            Help_AccountList ObjAcList = new Help_AccountList(this.ActiveControl.Name == "txtPymtMode" ? txtPymtMode.Text : dataGridView1.CurrentCell.EditedFormattedValue.ToString(), this.ActiveControl.Name == "txtPymtMode" ? "100201','100202" : "100206");
            // Result is read in the Closing handler rather than after ShowDialog, so the choice is
            // applied while the dialog is still closing.
            ObjAcList.Closing += new System.ComponentModel.CancelEventHandler(objAccountHelpList_Closing);
            ObjAcList.ShowDialog();
        }

        /// <summary>
        /// Applies the account chosen in the list, but only when it was confirmed by Enter or
        /// double-click; any other way of closing leaves the field untouched.
        /// </summary>
        protected void objAccountHelpList_Closing(object sender, System.EventArgs e)
        {
            Help_AccountList ObjAcList = (Help_AccountList)sender;
            if (ObjAcList.v_KeyPressed == "ENTER" || ObjAcList.v_KeyPressed == "DOUBLECLICK")
            {
                if (this.ActiveControl.Name == "txtPymtMode")
                    txtPymtMode.Text = ObjAcList.v_AccountCode;
                else if (dataGridView1.Columns[dataGridView1.CurrentCell.ColumnIndex].Name == "AccountCode")
                {
                    // F2 is queued to put the grid cell into edit mode so the following Tab ends
                    // an edit and raises CellEndEdit, which looks up the account name.
                    SendKeys.Send("{F2}");
                    dataGridView1.CurrentRow.Cells["ACCOUNTCODE"].Value = ObjAcList.v_AccountCode;
                }
                // Tab moves on from the filled field, which runs the validation tied to leaving it
                // (txtPymtMode_Leave or CellEndEdit).
                SendKeys.Send("{TAB}");
            }
        }
        #endregion

        #region "txtPymtMode_Leave"
        /// <summary>
        /// Validates the payment account when the box loses focus: an unknown code shows an error
        /// and sends focus back, and a code whose group is not accepted is reset to CASH. An empty
        /// box skips all checks.
        /// </summary>
        private void txtPymtMode_Leave(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtPymtMode.Text))
            {
                try
                {
                    DataTable dt = new DataTable();
                    Property.ACCOUNTCODE = txtPymtMode.Text;
                    // Convert.ToDateTime on the picker text can throw for an unparsable date; the
                    // catch below shows that message instead of crashing.
                    Property.XDT1 = Convert.ToDateTime(dtpTransdate.Text);
                    dt = ObjSml.Common_AccountDetails(Property);
                    DataTable ds = ObjSml.Accounts_OpeningBalance(Property);
                    if (dt.Rows.Count > 0)
                    {
                        txtPymtDesc.Text = dt.Rows[0]["ACCOUNTNAME"].ToString();
                        // The group code is accepted when its text occurs anywhere inside the
                        // combined string of the two allowed codes.
                        if (!"100201100202".Contains(dt.Rows[0]["ACTGROUPCODE"].ToString()))
                        {
                            MessageBox.Show("Only CASH/BANK transaction is allowed", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                            txtPymtMode.Text = "CASH";
                        }
                    }
                    else
                    {
                        MessageBox.Show("Invalid Account Code", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        // Shift+Tab returns focus to the payment box so the user can correct the
                        // code.
                        SendKeys.Send("+{TAB}");
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                }
            }
        }
        #endregion

        #region "btnAutoItemHelpYN_Click"
        /// <summary>
        /// Toggles the auto-fill of account codes by rewriting the button caption; RowEnter and
        /// CellEndEdit read the caption's "ON" text as the setting, so the caption is the only
        /// store of this flag.
        /// </summary>
        private void btnAutoItemHelpYN_Click(object sender, EventArgs e)
        {
            if (btnAutoAccountHelpYN.Text.Contains("ON"))
                btnAutoAccountHelpYN.Text = btnAutoAccountHelpYN.Text.Replace("ON", "OFF");
            else
                btnAutoAccountHelpYN.Text = btnAutoAccountHelpYN.Text.Replace("OFF", "ON");

            // Focus goes back to the grid so the toggle does not interrupt data entry.
            dataGridView1.Focus();
        }
        #endregion

        #region "DisplayPendingBills"
        /// <summary>
        /// Fetches the unpaid bills of the current row's account up to the transaction date,
        /// leaving out bills already entered for that account, and opens the selection dialog only
        /// when at least one bill is returned.
        /// </summary>
        private void DisplayPendingBills()
        {
            Property.FY = MyGlobals.G_FY;
            Property.BILLNO = ExcludeBillnos();
            Property.ACCOUNTCODE = dataGridView1.CurrentRow.Cells["ACCOUNTCODE"].EditedFormattedValue.ToString();
            Property.XDT1 = dtpTransdate.Value.Date;
            DataTable dt = ObjSml.SalesReceipts_PendingBills(Property);
            if (dt.Rows.Count > 0)
            {
                // The current bill number, if any, is passed to the dialog; a blank cell passes
                // null.
                SalesReceipts_PendingsBills ObjPendingBills = new SalesReceipts_PendingsBills(dt, ((dataGridView1.CurrentRow.Cells["BILLNO"].EditedFormattedValue.ToString().Trim().Length != 0) ? dataGridView1.CurrentRow.Cells["BILLNO"].EditedFormattedValue.ToString() : null));
                ObjPendingBills.Closing += new System.ComponentModel.CancelEventHandler(ObjPendingBills_Closing);
                ObjPendingBills.ShowDialog();
            }
        }

        /// <summary>
        /// Writes the bill chosen in the dialog into the current row and moves on; cancelling
        /// leaves the row unchanged.
        /// </summary>
        private void ObjPendingBills_Closing(object sender, System.EventArgs e)
        {
            dataGridView1.Focus();
            SalesReceipts_PendingsBills ObjPendingBills = (SalesReceipts_PendingsBills)sender;
            if (ObjPendingBills.v_KeyPressed == "ENTER" || ObjPendingBills.v_KeyPressed == "DOUBLECLICK")
            {
                // F2 starts editing so the queued Tab commits the bill number and raises
                // CellEndEdit, which fetches bill amount, date and balance; the four Tabs then
                // move focus along the row.
                SendKeys.Send("{f2}");
                dataGridView1.CurrentRow.Cells["BILLNO"].Value = ObjPendingBills.v_billno;
                SendKeys.Send("{TAB 4}");
            }
        }
        #endregion

        #region "RowCalculations"
        /// <summary>
        /// Recomputes every used row's balance and the footer totals. A row counts only when its
        /// bill number is non-blank, and blank amount cells count as 0. Example: bill 1000, paid
        /// 200, receipt 500, discount 50, CGST 9, SGST 9, IGST 0 gives balance 1000-200-500-50-9-9
        /// = 232.00.
        /// </summary>
        private void RowCalculations()
        {
            try
            {
                v_Count = 0;
                x_cgstamt = x_sgstamt = x_igstamt = x_DiscAmt = x_ReceiptAmt = 0;
                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                {
                    if (dataGridView1.Rows[i].Cells["BILLNO"].EditedFormattedValue.ToString().Trim().Length != 0)
                    {
                        v_BillAmt = Convert.ToDecimal((dataGridView1.Rows[i].Cells["BILLAMT"].EditedFormattedValue.ToString().Trim().Length != 0) ? dataGridView1.Rows[i].Cells["BILLAMT"].EditedFormattedValue.ToString() : "0");
                        v_PayedAmt = Convert.ToDecimal((dataGridView1.Rows[i].Cells["PAYEDAMT"].EditedFormattedValue.ToString().Trim().Length != 0) ? dataGridView1.Rows[i].Cells["PAYEDAMT"].EditedFormattedValue.ToString() : "0");
                        v_ReceiptAmt = Convert.ToDecimal((dataGridView1.Rows[i].Cells["RECEIPTAMT"].EditedFormattedValue.ToString().Trim().Length != 0) ? dataGridView1.Rows[i].Cells["RECEIPTAMT"].EditedFormattedValue.ToString() : "0");
                        v_cgstamt = Convert.ToDecimal((dataGridView1.Rows[i].Cells["cgstamt"].EditedFormattedValue.ToString().Trim().Length != 0) ? dataGridView1.Rows[i].Cells["cgstamt"].EditedFormattedValue.ToString() : "0");
                        v_sgstamt = Convert.ToDecimal((dataGridView1.Rows[i].Cells["sgstamt"].EditedFormattedValue.ToString().Trim().Length != 0) ? dataGridView1.Rows[i].Cells["sgstamt"].EditedFormattedValue.ToString() : "0");
                        v_igstamt = Convert.ToDecimal((dataGridView1.Rows[i].Cells["igstamt"].EditedFormattedValue.ToString().Trim().Length != 0) ? dataGridView1.Rows[i].Cells["igstamt"].EditedFormattedValue.ToString() : "0");
                        v_DiscAmt = Convert.ToDecimal((dataGridView1.Rows[i].Cells["DISCAMT"].EditedFormattedValue.ToString().Trim().Length != 0) ? dataGridView1.Rows[i].Cells["DISCAMT"].EditedFormattedValue.ToString() : "0");
                        dataGridView1.Rows[i].Cells["BALANCEAMT"].Value = (v_BillAmt - v_PayedAmt - v_ReceiptAmt - v_DiscAmt-v_cgstamt-v_sgstamt-v_igstamt).ToString("0.00");
                        x_ReceiptAmt += v_ReceiptAmt;
                        x_cgstamt += v_cgstamt;
                        x_sgstamt += v_sgstamt;
                        x_igstamt += v_igstamt;
                        x_DiscAmt += v_DiscAmt;
                    }
                }
                // When every amount on the receipt is zero the multi-bill amount is cleared, so an
                // emptied receipt no longer spreads that amount onto new bills.
                if (x_ReceiptAmt + x_DiscAmt + x_cgstamt + x_sgstamt + x_igstamt == 0) txtMultiBillAmt.Text = string.Empty;
                txtTotalRtpAmt.Text = x_ReceiptAmt.ToString("0.00");
                txtTotalDiscAmt.Text = x_DiscAmt.ToString("0.00");
                txtCGSTAmt.Text = x_cgstamt.ToString("0.00");
                txtSGSTAmt.Text = x_sgstamt.ToString("0.00");
                txtIGSTAmt.Text = x_igstamt.ToString("0.00");
                // The grand total is receipt plus all three taxes plus discount; WriteSalesReceipt
                // posts this same sum as debits.
                txtTotalAmt.Text = (x_ReceiptAmt + x_cgstamt + x_sgstamt + x_igstamt+ x_DiscAmt).ToString("0.00");
                // Caches the multi-bill amount parsed from its box; a non-numeric entry makes
                // Convert throw and lands in the catch below.
                x_MultiBillAmt = Convert.ToDecimal((txtMultiBillAmt.Text.Trim().Length != 0) ? txtMultiBillAmt.Text : "0");
            }
            catch (Exception Ex)
            {
                // A non-numeric amount in any used row stops the recalculation here, leaving
                // earlier footer values in place.
                MessageBox.Show(Ex.Message, "Error Occured While Calculating Row", MessageBoxButtons.OK, MessageBoxIcon.Stop);
            }
        }
        #endregion

        #region "btnSave_Click, btnDelete_Click"
        /// <summary>
        /// Saves the receipt, then returns focus to the receipt box, whose Enter handler clears the
        /// form for the next receipt.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            WriteSalesReceipt();
            if (!_CalledRoutine) txtReceiptno.Focus();
        }

        /// <summary>
        /// Deletes by zeroing every used row's amounts and saving in mode 2: WriteSalesReceipt then
        /// reverses the old ledger entries, updates the master with zero totals and skips the
        /// detail and ledger inserts.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            DialogResult d = MessageBox.Show("Delete this sales receipt ? ", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
            if (d == DialogResult.Yes)
            {
                // Mode 2 must be set before WriteSalesReceipt runs, since that method reads
                // x_Recno to choose its steps and message.
                x_Recno = 2;
                txtMultiBillAmt.Text = string.Empty;
                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                {
                    if (dataGridView1.Rows[i].Cells["BILLNO"].EditedFormattedValue.ToString().Trim().Length != 0)
                    {
                        dataGridView1.Rows[i].Cells["RECEIPTAMT"].Value = 0;
                        dataGridView1.Rows[i].Cells["CGSTAMT"].Value = 0;
                        dataGridView1.Rows[i].Cells["SGSTAMT"].Value = 0;
                        dataGridView1.Rows[i].Cells["IGSTAMT"].Value = 0;
                        dataGridView1.Rows[i].Cells["DISCAMT"].Value = 0;
                    }
                }
                WriteSalesReceipt();
            }
            if (!_CalledRoutine) txtReceiptno.Focus();
        }
        #endregion

        #region "WriteSalesReceipt, InsertLedger, InsertLedgerReverse"
        /// <summary>
        /// Writes the whole receipt in one transaction. The order is: refresh totals, open
        /// connection, get a number (new) or reverse old ledger entries (existing), write the
        /// master row, then insert one detail row and one credit entry per bill, and finally the
        /// debit entries for the receipt totals. Any exception rolls all of it back.
        /// </summary>
        private void WriteSalesReceipt()
        {
            // Running line number for detail rows; only rows actually written get a number, so
            // blank rows leave no gaps.
            Int32 x_OrdinalNo = 0;

            _Success = true;
            // Recalculating first keeps the footer boxes, which are read back below, consistent
            // with the grid.
            RowCalculations();
            Conn = MyGlobals.G_Conn();
            try
            {
                Conn.Open();
                Tran = Conn.BeginTransaction();

                // A new receipt takes a freshly fetched number at save time, which can differ from
                // the one shown when the form was cleared.
                if (x_Recno == 0)
                    txtReceiptno.Text = NextReceiptno();
                else
                    InsertLedgerReverse();

                // Totals are reread from the footer boxes RowCalculations just filled, not
                // recomputed from the grid.
                x_ReceiptAmt = Convert.ToDecimal((txtTotalRtpAmt.Text.Trim().Length != 0) ? txtTotalRtpAmt.Text : "0");
                x_cgstamt = Convert.ToDecimal((txtCGSTAmt.Text.Trim().Length != 0) ? txtCGSTAmt.Text : "0");
                x_sgstamt = Convert.ToDecimal((txtSGSTAmt.Text.Trim().Length != 0) ? txtSGSTAmt.Text : "0");
                x_igstamt = Convert.ToDecimal((txtIGSTAmt.Text.Trim().Length != 0) ? txtIGSTAmt.Text : "0");

                x_DiscAmt = Convert.ToDecimal((txtTotalDiscAmt.Text.Trim().Length != 0) ? txtTotalDiscAmt.Text : "0");
                // New receipts insert the master row; existing and deleted ones update it.
                SqlCommand cmd = new SqlCommand((x_Recno == 0) ? "SalesReceipts_InsertMaster" : "SalesReceipts_UpdateMaster", Conn);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add("@P_FY", SqlDbType.VarChar).Value = MyGlobals.G_FY;
                cmd.Parameters.Add("@P_Receiptno", SqlDbType.VarChar).Value = txtReceiptno.Text;
                cmd.Parameters.Add("@P_Transdate", SqlDbType.DateTime).Value = dtpTransdate.Value.Date;
                cmd.Parameters.Add("@P_PymtMode", SqlDbType.VarChar).Value = (txtPymtMode.Text.Trim().Length != 0) ? txtPymtMode.Text : "CASH";
                cmd.Parameters.Add("@P_MultiBillAmt", SqlDbType.Decimal).Value = x_MultiBillAmt;
                // A blank cheque number is sent as null.
                cmd.Parameters.Add("@P_Chequeno", SqlDbType.VarChar).Value = (txtChequeno.Text.Trim().Length != 0) ? txtChequeno.Text : null;
                cmd.Parameters.Add("@P_ChequeRcptDate", SqlDbType.DateTime).Value = dtpRcptDate.Value.Date;
                cmd.Parameters.Add("@P_ReceiptAmt", SqlDbType.Decimal).Value = x_ReceiptAmt;
                cmd.Parameters.Add("@P_cgstAmt", SqlDbType.Decimal).Value = x_cgstamt;
                cmd.Parameters.Add("@P_sgstAmt", SqlDbType.Decimal).Value = x_sgstamt;
                cmd.Parameters.Add("@P_igstAmt", SqlDbType.Decimal).Value = x_igstamt;
                cmd.Parameters.Add("@P_DiscAmt", SqlDbType.Decimal).Value = x_DiscAmt;
                cmd.Parameters.Add("@P_UserID", SqlDbType.VarChar).Value = MyGlobals.G_USERID;
                cmd.Transaction = Tran;
                v_Count = cmd.ExecuteNonQuery();
                // Details and ledger lines are written only when the master command reported
                // affected rows and the receipt is not being deleted.
                if (v_Count > 0 && x_Recno != 2)
                {
                    #region "Save SalesReceipt Details (Child Table)"
                    for (int i = 0; i < dataGridView1.Rows.Count; i++)
                    {
                        if (dataGridView1.Rows[i].Cells["BILLNO"].EditedFormattedValue.ToString().Trim().Length != 0)
                        {
                            v_billnos = dataGridView1.Rows[i].Cells["BILLNO"].EditedFormattedValue.ToString();
                            v_ReceiptAmt = Convert.ToDecimal((dataGridView1.Rows[i].Cells["RECEIPTAMT"].EditedFormattedValue.ToString().Trim().Length != 0) ? dataGridView1.Rows[i].Cells["RECEIPTAMT"].EditedFormattedValue.ToString() : "0");
                            v_cgstamt = Convert.ToDecimal((dataGridView1.Rows[i].Cells["cgstamt"].EditedFormattedValue.ToString().Trim().Length != 0) ? dataGridView1.Rows[i].Cells["cgstamt"].EditedFormattedValue.ToString() : "0");
                            v_sgstamt = Convert.ToDecimal((dataGridView1.Rows[i].Cells["sgstamt"].EditedFormattedValue.ToString().Trim().Length != 0) ? dataGridView1.Rows[i].Cells["sgstamt"].EditedFormattedValue.ToString() : "0");
                            v_igstamt = Convert.ToDecimal((dataGridView1.Rows[i].Cells["igstamt"].EditedFormattedValue.ToString().Trim().Length != 0) ? dataGridView1.Rows[i].Cells["igstamt"].EditedFormattedValue.ToString() : "0");
                            v_DiscAmt = Convert.ToDecimal((dataGridView1.Rows[i].Cells["DISCAMT"].EditedFormattedValue.ToString().Trim().Length != 0) ? dataGridView1.Rows[i].Cells["DISCAMT"].EditedFormattedValue.ToString() : "0");
                            // Used rows whose five amounts are all zero are skipped, so a bill
                            // left at zero creates neither a detail row nor a ledger entry.
                            if (v_ReceiptAmt != 0 || v_DiscAmt != 0 || v_cgstamt != 0 || v_sgstamt != 0 || v_igstamt != 0)
                            {
                                cmd = new SqlCommand("SalesReceipts_InsertDetails", Conn);
                                cmd.CommandType = CommandType.StoredProcedure;
                                cmd.Parameters.Add("@P_FY", SqlDbType.VarChar).Value = MyGlobals.G_FY;
                                cmd.Parameters.Add("@P_Receiptno", SqlDbType.VarChar).Value = txtReceiptno.Text;
                                cmd.Parameters.Add("@P_AccountCode", SqlDbType.VarChar).Value = dataGridView1.Rows[i].Cells["ACCOUNTCODE"].EditedFormattedValue.ToString();
                                cmd.Parameters.Add("@P_Billno", SqlDbType.VarChar).Value = dataGridView1.Rows[i].Cells["BILLNO"].EditedFormattedValue.ToString();
                                cmd.Parameters.Add("@P_ReceiptAmt", SqlDbType.Decimal).Value = v_ReceiptAmt;
                                cmd.Parameters.Add("@P_cgstAmt", SqlDbType.Decimal).Value = v_cgstamt;
                                cmd.Parameters.Add("@P_sgstAmt", SqlDbType.Decimal).Value = v_sgstamt;
                                cmd.Parameters.Add("@P_igstAmt", SqlDbType.Decimal).Value = v_igstamt;
                                cmd.Parameters.Add("@P_DiscAmt", SqlDbType.Decimal).Value = v_DiscAmt;
                                cmd.Parameters.Add("@P_Ordinalno", SqlDbType.Int).Value = ++x_OrdinalNo;
                                cmd.Transaction = Tran;
                                v_Count = cmd.ExecuteNonQuery();
                                // Credits the row's account with everything settled on that bill.
                                // Example: receipt 500, discount 20, no tax gives a credit of 520
                                // narrated with the receipt and bill numbers.
                                InsertLedger(txtReceiptno.Text, dataGridView1.Rows[i].Cells["ACCOUNTCODE"].EditedFormattedValue.ToString(), "C", (v_ReceiptAmt+v_DiscAmt+v_cgstamt+v_sgstamt+v_igstamt), "By SalesRcptno " + txtReceiptno.Text + "/" + v_billnos);
                            }
                        }
                    }

                    //Master Record
                    if (x_ReceiptAmt + x_cgstamt + x_sgstamt + x_igstamt + x_DiscAmt != 0)
                    {
                        // Builds a comma list of every bill number on the grid for the
                        // payment-account narration.
                        v_billnos = string.Empty;
                        for (int i = 0; i < dataGridView1.Rows.Count; i++)
                        {
                            if (dataGridView1.Rows[i].Cells["BILLNO"].EditedFormattedValue.ToString().Trim().Length != 0)
                            {
                                if (v_billnos.Length > 0) v_billnos = v_billnos + ",";
                                v_billnos = v_billnos + dataGridView1.Rows[i].Cells["BILLNO"].EditedFormattedValue.ToString().Trim();
                            }
                        }
                        // Debits the payment account with the receipt total, then one debit per
                        // nonzero tax and discount total. With rows of 500+20 discount and 300,
                        // credits are 520 and 300 and debits are 800 to the payment account and 20
                        // to DISC, so both sides equal 820.
                        InsertLedger(txtReceiptno.Text, txtPymtMode.Text, "D", x_ReceiptAmt, "By SalesRcptno " + txtReceiptno.Text + "/" + v_billnos);
                        if (x_cgstamt != 0) InsertLedger(txtReceiptno.Text, "CGST", "D", x_cgstamt, "By SalesRcptno " + txtReceiptno.Text);
                        if (x_sgstamt != 0) InsertLedger(txtReceiptno.Text, "SGST", "D", x_sgstamt, "By SalesRcptno " + txtReceiptno.Text);
                        if (x_igstamt != 0) InsertLedger(txtReceiptno.Text, "IGST", "D", x_igstamt, "By SalesRcptno " + txtReceiptno.Text);
                        if (x_DiscAmt != 0) InsertLedger(txtReceiptno.Text, "DISC", "D", x_DiscAmt, "By SalesRcptno " + txtReceiptno.Text);
                    }
                }
                #endregion
                // Commit happens only after every command above succeeded; nothing is kept if any
                // of them failed.
                Tran.Commit();
            }
            catch (Exception ex)
            {
                // Rollback is attempted only while the transaction is still bound to a connection.
                if (Tran != null && Tran.Connection != null) Tran.Rollback();
                _Success = false;
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // The connection is closed on both the success and failure paths.
                if (Conn.State == ConnectionState.Open)
                {
                    Conn.Close();
                }
                if (_Success)
                {
                    // v_Count here holds the result of the last command run, which may be the
                    // master, a detail or a ledger insert, so the new-receipt message depends on
                    // that last command affecting rows.
                    if (v_Count > 0 && x_Recno == 0)
                    {
                        MessageBox.Show("Receipt saved successfully", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    if (x_Recno == 1)
                    {
                        MessageBox.Show("Receipt updated successfully", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else if (x_Recno == 2)
                    {
                        MessageBox.Show("Receipt deleted successfully", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
        }

        /// <summary>
        /// Adds one ledger line through the forward-posting procedure, inside the current
        /// transaction. The first argument goes to the voucher number, and every caller passes the
        /// receipt number there; the payment account is always sent as the counter account.
        /// </summary>
        private void InsertLedger(string v_billno, string v_AccountCode, string v_ttype, decimal v_ReceiptAmt, string v_description)
        {
            SqlCommand cmd = new SqlCommand("LedgerInsert_Forward", Conn);
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.Add("@P_FY", SqlDbType.VarChar).Value = MyGlobals.G_FY;
            cmd.Parameters.Add("@P_TRANSDATE", SqlDbType.DateTime).Value = dtpTransdate.Text;
            cmd.Parameters.Add("@P_VOUCHERNO", SqlDbType.VarChar).Value = v_billno;
            cmd.Parameters.Add("@P_pACCOUNTCODE", SqlDbType.VarChar).Value = txtPymtMode.Text;
            cmd.Parameters.Add("@P_ACCOUNTCODE", SqlDbType.VarChar).Value = v_AccountCode;
            cmd.Parameters.Add("@P_TTYPE", SqlDbType.VarChar).Value = v_ttype;
            cmd.Parameters.Add("@P_AMOUNT", SqlDbType.Decimal).Value = v_ReceiptAmt;
            cmd.Parameters.Add("@P_NARRATION", SqlDbType.VarChar).Value = v_description;
            // Entries are written as already posted, dated on the transaction date.
            cmd.Parameters.Add("@P_POSTEDYN", SqlDbType.VarChar).Value = "Y";
            cmd.Parameters.Add("@P_POSTEDON", SqlDbType.DateTime).Value = dtpTransdate.Value.Date;
            cmd.Parameters.Add("@P_PASSEDFROM", SqlDbType.VarChar).Value = "SALESRECEIPT";
            cmd.Parameters.Add("@P_USERID", SqlDbType.VarChar).Value = MyGlobals.G_USERID;
            cmd.Transaction = Tran;
            // Overwrites the shared v_Count, which WriteSalesReceipt later reads for its success
            // message.
            v_Count = cmd.ExecuteNonQuery();
        }

        /// <summary>
        /// Removes or offsets this receipt's earlier ledger lines through the reverse procedure,
        /// keyed by year, receipt number and the SALESRECEIPT source, before an existing receipt is
        /// rewritten.
        /// </summary>
        private void InsertLedgerReverse()
        {
            SqlCommand cmd = new SqlCommand("LedgerInsert_Reverse", Conn);
            cmd.CommandType = CommandType.StoredProcedure;
            cmd.Parameters.Add("@P_FY", SqlDbType.VarChar).Value = MyGlobals.G_FY;
            cmd.Parameters.Add("@P_VOUCHERNO", SqlDbType.VarChar).Value = txtReceiptno.Text;
            cmd.Parameters.Add("@P_PASSEDFROM", SqlDbType.VarChar).Value = "SALESRECEIPT";
            cmd.Transaction = Tran;
            v_Count = cmd.ExecuteNonQuery();
        }
        #endregion

        #region "ExcludeBillnos"
        /// <summary>
        /// Collects the bill numbers already entered for the current row's account, joined by
        /// "','", so the pending-bill query can leave them out. Example: bills B1 and B2 give
        /// B1','B2; the current row's own bill is included.
        /// </summary>
        private string ExcludeBillnos()
        {
            v_billnos = string.Empty;
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                if (dataGridView1.Rows[i].Cells["ACCOUNTCODE"].EditedFormattedValue.ToString() == dataGridView1.CurrentRow.Cells["ACCOUNTCODE"].EditedFormattedValue.ToString())
                {
                    if (dataGridView1.Rows[i].Cells["BILLNO"].EditedFormattedValue.ToString().Trim().Length != 0)
                    {
                        if (v_billnos.Length > 0) v_billnos = v_billnos + "','";
                        v_billnos = v_billnos + dataGridView1.Rows[i].Cells["BILLNO"].EditedFormattedValue.ToString().Trim();
                    }
                }
            }
            return v_billnos;
        }
        #endregion

        #region "dataGridView1_Events"
        /// <summary>
        /// Marks the grid as active so CellEnter starts reacting.
        /// </summary>
        private void dataGridView1_Enter(object sender, EventArgs e)
        {
            _DataGridActive = true;
            dataGridView1.Focus();
        }

        /// <summary>
        /// Double-clicking an account cell opens the account list; double-clicking a bill cell
        /// opens the pending bills, but only once the row has an account code.
        /// </summary>
        private void dataGridView1_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (dataGridView1.Columns[e.ColumnIndex].Name.ToUpper() == "ACCOUNTCODE")
                DisplayAccounts();
            else if (dataGridView1.Columns[e.ColumnIndex].Name.ToUpper() == "BILLNO" && dataGridView1.CurrentRow.Cells["accountcode"].EditedFormattedValue.ToString().Trim().Length != 0)
                DisplayPendingBills();
        }

        /// <summary>
        /// Handles grid shortcuts and records the key in v_KeyPressed before anything else, so
        /// CellEnter can see how the user moved.
        /// </summary>
        private void dataGridView1_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                v_KeyPressed = e.KeyData.ToString().ToUpper();

                // F1 opens the account list only for the code column, and only when the
                // upper-cased user id occurs within the text ADMIN.
                if (e.KeyCode == Keys.F1 && ("admin").ToUpper().Contains(MyGlobals.G_USERID.ToUpper()) &&
                    (dataGridView1.Columns[dataGridView1.CurrentCell.ColumnIndex].Name == "ITEMCODE" || (dataGridView1.Columns[dataGridView1.CurrentCell.ColumnIndex].Name.ToUpper() == "ACCOUNTCODE")))
                {
                    DisplayAccounts();
                }
                else if (e.KeyCode == Keys.Escape && dataGridView1.CurrentCell.ColumnIndex > 0)
                {
                    // First Escape jumps back to the row's first column; a second Escape from
                    // there leaves the grid for the Save button.
                    dataGridView1.CurrentCell = dataGridView1[0, dataGridView1.CurrentRow.Index];
                }
                else if (e.KeyCode == Keys.Escape && dataGridView1.CurrentCell.ColumnIndex == 0)
                {
                    btnSave.Focus();
                }
                else if (!(e.KeyCode == Keys.Down && dataGridView1.CurrentRow.Index < dataGridView1.Rows.Count - 1))
                {
                    // Everything below is skipped for a Down press that still has a row beneath
                    // it, so plain downward movement never opens dialogs.
                    if (e.KeyCode == Keys.F1 && dataGridView1.Columns[dataGridView1.CurrentCell.ColumnIndex].Name.ToUpper() == "BILLNO")
                    {
                        DisplayPendingBills();
                    }
                    else if (dataGridView1.Columns[dataGridView1.CurrentCell.ColumnIndex].Name.ToUpper() == "RECEIPTAMT" && 
                        string.IsNullOrEmpty(dataGridView1.CurrentCell.EditedFormattedValue.ToString().Trim()) &&
                        (v_KeyPressed == "TAB" || v_KeyPressed == "ENTER" || v_KeyPressed == "RIGHT"))
                    {
                        // Tab, Enter or Right on an empty receipt amount queues two Tabs, skipping
                        // ahead past the next columns.
                        SendKeys.Send("{TAB 2}");
                    }
                }
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
            }
        }

        /// <summary>
        /// On entering a cell, remembers the account code for change detection, or auto-opens the
        /// pending-bill list for an empty bill cell when that option is ON and the last key was not
        /// Up, Down, PageUp or Next.
        /// </summary>
        private void dataGridView1_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (_DataGridActive && dataGridView1.Columns[e.ColumnIndex].Name.ToUpper() == "ACCOUNTCODE")
            {
                o_AccoutCode = dataGridView1.CurrentCell.EditedFormattedValue.ToString();
            }
            else if (_DataGridActive && dataGridView1.Columns[e.ColumnIndex].Name.ToUpper() == "BILLNO")
            {
                if (btnAutoBillnoHelpYN.Text.Contains("ON") && string.IsNullOrEmpty(dataGridView1.CurrentCell.EditedFormattedValue.ToString().Trim())
                        && v_KeyPressed != "UP" && v_KeyPressed != "DOWN" && v_KeyPressed != "PAGEUP" && v_KeyPressed != "NEXT")
                {
                    DisplayPendingBills();
                }
              }
        }

        /// <summary>
        /// Validates the cell just edited. A changed account code clears the rest of the row and
        /// looks up the name; a bill number is checked against the row's account and, when it
        /// matches, fills its amounts. Finally any change to an amount column refreshes the totals.
        /// </summary>
        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridView1.Columns[e.ColumnIndex].Name.ToUpper() == "ACCOUNTCODE")
            {
                if (dataGridView1.CurrentCell.EditedFormattedValue.ToString().Trim().ToUpper() != o_AccoutCode.ToUpper())
                {
                    // Column 0 is the account code, so starting at 1 clears the name, bill and
                    // amounts while keeping the new code.
                    for (int j = 1; j < dataGridView1.Columns.Count; j++)
                        dataGridView1.CurrentRow.Cells[j].Value = System.DBNull.Value;
                }

                // When auto-fill is ON and this row's code equals the code in the row above, the
                // name is copied from that row instead of queried.
                if (e.RowIndex > 0 && !string.IsNullOrEmpty(dataGridView1.Rows[e.RowIndex].Cells["accountcode"].EditedFormattedValue.ToString().Trim()) &&
                    !string.IsNullOrEmpty(dataGridView1.Rows[e.RowIndex - 1].Cells["accountcode"].EditedFormattedValue.ToString().Trim()) &&
                    btnAutoAccountHelpYN.Text.Contains("ON") &&
                    dataGridView1.Rows[e.RowIndex].Cells["accountcode"].Value == dataGridView1.Rows[e.RowIndex - 1].Cells["accountcode"].EditedFormattedValue.ToString())
                {
                    dataGridView1.CurrentRow.Cells["ACCOUNTNAME"].Value = dataGridView1.Rows[e.RowIndex - 1].Cells["accountname"].EditedFormattedValue.ToString();
                    SendKeys.Send("{TAB}");
                }
                else
                {
                    Property.FY = MyGlobals.G_FY;
                    Property.ACCOUNTCODE = dataGridView1.CurrentCell.EditedFormattedValue.ToString();
                    DataTable dt = ObjSml.Common_AccountDetails(Property);
                    if (dt.Rows.Count > 0)
                    {
                        dataGridView1.CurrentRow.Cells["ACCOUNTNAME"].Value = dt.Rows[0]["ACCOUNTNAME"].ToString();
                        SendKeys.Send("{TAB}");
                    }
                    else
                    {
                        MessageBox.Show("Invalid Account Code", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                        // An unknown code empties the whole row, code included, and Shift+Tab
                        // returns to the code cell.
                        for (int j = 0; j < dataGridView1.Columns.Count; j++)
                            dataGridView1.CurrentRow.Cells[j].Value = System.DBNull.Value;
                        SendKeys.Send("+{TAB}");
                    }
                }
            }
            else if (dataGridView1.Columns[e.ColumnIndex].Name.ToUpper() == "BILLNO")
            {
                if (string.IsNullOrEmpty(dataGridView1.CurrentCell.EditedFormattedValue.ToString().Trim()))
                {
                    // Clearing the bill number empties from column 2 on, keeping the account code
                    // and name, then steps back.
                    for (int j = 2; j < dataGridView1.Columns.Count; j++)
                        dataGridView1.CurrentRow.Cells[j].Value = System.DBNull.Value;
                    SendKeys.Send("+{TAB}");
                }
                else
                {
                    Property.BILLNO = dataGridView1.CurrentCell.EditedFormattedValue.ToString();
                    Property.RECEIPTNO = txtReceiptno.Text;
                    Property.XDT1 = dtpTransdate.Value.Date;
                    DataTable dt = ObjSml.SalesReceipts_BillDetails(Property);
                    // A bill that belongs to another account is refused and the whole row is
                    // cleared; a bill number the query does not find leaves the row untouched.
                    if (dt.Rows.Count > 0 && dt.Rows[0]["accountcode"].ToString().Trim().ToUpper() != dataGridView1.CurrentRow.Cells["ACCOUNTCODE"].EditedFormattedValue.ToString().Trim().ToUpper())
                    {
                        MessageBox.Show("Bill doesnot belong to " + dataGridView1.CurrentRow.Cells["ACCOUNTNAME"].EditedFormattedValue.ToString() + ".\nBill belongs to " + dt.Rows[0]["accountname"].ToString());
                        for (int j = 0; j < dataGridView1.Columns.Count; j++)
                            dataGridView1.CurrentRow.Cells[j].Value = System.DBNull.Value;
                    }
                    else if (dt.Rows.Count > 0)
                    {
                        dataGridView1.CurrentRow.Cells["billamt"].Value = Convert.ToDecimal(dt.Rows[0]["billamt"].ToString());
                        // The bill date is stored as dd/MM/yyyy text, matching the format of the
                        // date pickers.
                        dataGridView1.CurrentRow.Cells["transdate"].Value = Convert.ToDateTime(dt.Rows[0]["transdate"].ToString()).ToString("dd/MM/yyyy");
                        dataGridView1.CurrentRow.Cells["payedamt"].Value = Convert.ToDecimal(dt.Rows[0]["payedamt"].ToString());
                        dataGridView1.CurrentRow.Cells["receiptamt"].Value = Convert.ToDecimal(dt.Rows[0]["receiptamt"].ToString());
                        dataGridView1.CurrentRow.Cells["discamt"].Value = Convert.ToDecimal(dt.Rows[0]["discamt"].ToString());
                        dataGridView1.CurrentRow.Cells["balanceamt"].Value = Convert.ToDecimal(dt.Rows[0]["balanceamt"].ToString());
                        v_BillAmt = Convert.ToDecimal((dataGridView1.CurrentRow.Cells["BILLAMT"].EditedFormattedValue.ToString().Trim().Length == 0) ? "0" : dataGridView1.CurrentRow.Cells["BILLAMT"].EditedFormattedValue.ToString().Trim());
                        v_PayedAmt = Convert.ToDecimal((dataGridView1.CurrentRow.Cells["PAYEDAMT"].EditedFormattedValue.ToString().Trim().Length == 0) ? "0" : dataGridView1.CurrentRow.Cells["PAYEDAMT"].EditedFormattedValue.ToString().Trim());
                        v_ReceiptAmt = Convert.ToDecimal((dataGridView1.CurrentRow.Cells["RECEIPTAMT"].EditedFormattedValue.ToString().Trim().Length == 0) ? "0" : dataGridView1.CurrentRow.Cells["RECEIPTAMT"].EditedFormattedValue.ToString().Trim());
                        v_BalanceAmt = Convert.ToDecimal((dataGridView1.CurrentRow.Cells["BALANCEAMT"].EditedFormattedValue.ToString().Trim().Length == 0) ? "0" : dataGridView1.CurrentRow.Cells["BALANCEAMT"].EditedFormattedValue.ToString().Trim());
                        v_cgstamt = Convert.ToDecimal((dataGridView1.CurrentRow.Cells["cgstamt"].EditedFormattedValue.ToString().Trim().Length != 0) ? dataGridView1.CurrentRow.Cells["cgstamt"].EditedFormattedValue.ToString() : "0");
                        v_sgstamt = Convert.ToDecimal((dataGridView1.CurrentRow.Cells["sgstamt"].EditedFormattedValue.ToString().Trim().Length != 0) ? dataGridView1.CurrentRow.Cells["sgstamt"].EditedFormattedValue.ToString() : "0");
                        v_igstamt = Convert.ToDecimal((dataGridView1.CurrentRow.Cells["igstamt"].EditedFormattedValue.ToString().Trim().Length != 0) ? dataGridView1.CurrentRow.Cells["igstamt"].EditedFormattedValue.ToString() : "0");
                        v_DiscAmt = Convert.ToDecimal((dataGridView1.CurrentRow.Cells["DISCAMT"].EditedFormattedValue.ToString().Trim().Length == 0) ? "0" : dataGridView1.CurrentRow.Cells["DISCAMT"].EditedFormattedValue.ToString().Trim());
                        x_MultiBillAmt = Convert.ToDecimal((txtMultiBillAmt.Text.Trim().Length != 0) ? txtMultiBillAmt.Text : "0");
                        //Multi Bill Amt Option
                        if (x_MultiBillAmt != 0 && v_ReceiptAmt == 0 && v_DiscAmt == 0 && v_cgstamt == 0 && v_sgstamt == 0 && v_igstamt == 0)
                        {
                            decimal x_TotAmt = 0;
                            for (int i = 0; i < dataGridView1.RowCount; i++)
                            {
                                v_ReceiptAmt = Convert.ToDecimal((dataGridView1.Rows[i].Cells["RECEIPTAMT"].EditedFormattedValue.ToString().Trim().Length == 0) ? "0" : dataGridView1.Rows[i].Cells["RECEIPTAMT"].EditedFormattedValue.ToString().Trim());
                                v_cgstamt = Convert.ToDecimal((dataGridView1.Rows[i].Cells["cgstamt"].EditedFormattedValue.ToString().Trim().Length != 0) ? dataGridView1.Rows[i].Cells["cgstamt"].EditedFormattedValue.ToString() : "0");
                                v_sgstamt = Convert.ToDecimal((dataGridView1.Rows[i].Cells["sgstamt"].EditedFormattedValue.ToString().Trim().Length != 0) ? dataGridView1.Rows[i].Cells["sgstamt"].EditedFormattedValue.ToString() : "0");
                                v_igstamt = Convert.ToDecimal((dataGridView1.Rows[i].Cells["igstamt"].EditedFormattedValue.ToString().Trim().Length != 0) ? dataGridView1.Rows[i].Cells["igstamt"].EditedFormattedValue.ToString() : "0");
                                v_DiscAmt = Convert.ToDecimal((dataGridView1.Rows[i].Cells["DISCAMT"].EditedFormattedValue.ToString().Trim().Length == 0) ? "0" : dataGridView1.Rows[i].Cells["DISCAMT"].EditedFormattedValue.ToString().Trim());
                                // Sums receipt plus discount over all rows, including the current
                                // one whose amounts were just fetched; taxes are read but not
                                // added.
                                x_TotAmt =x_TotAmt+ v_ReceiptAmt + v_DiscAmt;
                            }
                            // Gives the row what is left of the multi-bill amount, capped at the
                            // bill's balance. Example: multi 1000, rows already 700, balance 500
                            // gives min(300, 500) = 300; with rows at or above 1000 the row gets
                            // 0.
                            v_ReceiptAmt = (x_TotAmt < x_MultiBillAmt) ? ((x_MultiBillAmt-x_TotAmt) < v_BalanceAmt) ? x_MultiBillAmt-x_TotAmt : v_BalanceAmt : 0;
                            dataGridView1.CurrentRow.Cells["RECEIPTAMT"].Value = v_ReceiptAmt.ToString("0.00");
                            RowCalculations();
                        }
                    }
                }
            }
            // The upper-cased column name is tested as a substring of the joined amount names, so
            // receipt, discount and the three tax columns trigger a refresh.
            if ("RECEIPTAMTDISCAMTCGSTAMTSGSTAMTIGSTAMT".Contains(dataGridView1.Columns[e.ColumnIndex].Name.ToUpper()))
            {
                RowCalculations();
            }
        }
        #endregion

        #region "btnCancel_Click"
        /// <summary>
        /// Cancel discards the entry by moving focus to the receipt box, whose Enter handler resets
        /// the form.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            txtReceiptno.Focus();
        }
        #endregion

        #region "ProcessCmdKey"
        /// <summary>
        /// Turns Enter into Tab across the form so Enter moves between fields; while vf is set (a
        /// Save, Cancel or Delete button has focus) Enter goes through normally and presses that
        /// button.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (!vf)
            {
                // WParam carries the virtual key of the message, so this compares the raw key code
                // with Enter.
                if (msg.WParam.ToInt32() == (int)Keys.Enter)
                {
                    SendKeys.Send("{Tab}");
                    return true;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion

        #region "txtReceiptno_Events"
        /// <summary>
        /// Double-click and F1 both open the receipt list for choosing an existing receipt.
        /// </summary>
        private void txtReceiptno_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            DisplaySalesReceipt();
        }

        private void txtReceiptno_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                DisplaySalesReceipt();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Opens the receipt list modally with the typed number as its starting text; the choice is
        /// applied in the Closing handler.
        /// </summary>
        private void DisplaySalesReceipt()
        {
            Help_SalesReceipts ObjSalesReceipts = new Help_SalesReceipts(txtReceiptno.Text);
            ObjSalesReceipts.Closing += new System.ComponentModel.CancelEventHandler(ObjSalesReceipts_Closing);
            ObjSalesReceipts.ShowDialog();
        }

        /// <summary>
        /// Puts the confirmed receipt number into the box, then two Tabs leave it so
        /// txtReceiptno_Leave loads that receipt.
        /// </summary>
        private void ObjSalesReceipts_Closing(object sender, System.EventArgs e)
        {
            Help_SalesReceipts ObjSalesReceipts = (Help_SalesReceipts)sender;
            if (ObjSalesReceipts.v_KeyPressed == "ENTER" || ObjSalesReceipts.v_KeyPressed == "DOUBLECLICK")
            {
                SendKeys.Send("{f2}");
                txtReceiptno.Text = ObjSalesReceipts.v_Receiptno;
                SendKeys.Send("{TAB 2}");
            }
        }
        #endregion

        /// <summary>
        /// Double-click on the payment box opens the same account list as F1.
        /// </summary>
        private void txtPymtMode_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            DisplayAccounts();
        }

        /// <summary>
        /// With auto-fill ON, entering an empty row directly under a filled one copies the account
        /// code from above; F2 first puts the cell into edit mode so the copied code gets validated
        /// when the edit ends.
        /// </summary>
        private void dataGridView1_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > 0 && string.IsNullOrEmpty(dataGridView1.Rows[e.RowIndex].Cells["accountcode"].EditedFormattedValue.ToString().Trim()) &&
                !string.IsNullOrEmpty(dataGridView1.Rows[e.RowIndex - 1].Cells["accountcode"].EditedFormattedValue.ToString().Trim()) &&
                btnAutoAccountHelpYN.Text.Contains("ON"))
            {
                SendKeys.Send("{F2}");
                dataGridView1.Rows[e.RowIndex].Cells["accountcode"].Value = dataGridView1.Rows[e.RowIndex - 1].Cells["accountcode"].EditedFormattedValue.ToString();
            }
        }

        /// <summary>
        /// Accepts only digits, Backspace (char 8) and the decimal point; a second point is still
        /// accepted and would fail later parsing.
        /// </summary>
        private void txtMultiBillAmt_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsNumber(e.KeyChar) && e.KeyChar != (char)8 && e.KeyChar.ToString() != ".")
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Cheque numbers accept digits and Backspace only.
        /// </summary>
        private void txtChequeno_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsNumber(e.KeyChar) && e.KeyChar != (char)8)
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Toggles automatic display of pending bills by rewriting the caption; CellEnter reads the
        /// "ON" text as the setting.
        /// </summary>
        private void btnAutoBillnoHelpYN_Click(object sender, EventArgs e)
        {
            if (btnAutoBillnoHelpYN.Text.Contains("ON"))
                btnAutoBillnoHelpYN.Text = btnAutoBillnoHelpYN.Text.Replace("ON", "OFF");
            else
                btnAutoBillnoHelpYN.Text = btnAutoBillnoHelpYN.Text.Replace("OFF", "ON");

            dataGridView1.Focus();
        }

        /// <summary>
        /// Runs on form load and again whenever the transaction date picker loses focus, since its
        /// Leave event is wired here too.
        /// </summary>
        private void SalesReceipts_Load(object sender, EventArgs e)
        {
            Utility.KeepGridFocus(dataGridView1);
            // Once the financial year has ended, a transaction date beyond the year end is pulled
            // back to the year end date; within the year dates are left alone.
            if (DateTime.Today > Convert.ToDateTime(MyGlobals.G_FYTO) && dtpTransdate.Value.Date > Convert.ToDateTime(MyGlobals.G_FYTO))
            {
                dtpTransdate.Text = MyGlobals.G_FYTO;
            }
        }

        /// <summary>
        /// Shared by Save, Cancel and Delete: while one of them has focus, Enter reaches the button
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
    }
}
