/*
 * Records payment vouchers. A payment-mode account in txtAccountCode pays each account listed in
 * the grid, and saving writes a debit and a matching credit for every nonzero line through the
 * LedgerInsert_Forward stored procedure inside one SQL transaction. Focus arriving on txtVoucherNo
 * resets the form and proposes a number. Leaving it loads an existing voucher (x_Recno 1), or
 * keeps x_Recno 0 for a new one, and Delete sets 2. WritePayments first reverses the stored
 * voucher when x_Recno is nonzero, then inserts again for 0 or 1. Navigation leans on queued
 * SendKeys, with ProcessCmdKey turning Enter into Tab.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Configuration;
using QuaraVexBal;
using QuaraVexPal;

namespace QuaraVex.Accounts
{
    public partial class Payments : Form
    {
        /// <summary>
        /// True while Save, Cancel or Delete has focus (set and cleared by btnCancel_Enter and
        /// btnCancel_Leave), so ProcessCmdKey lets Enter reach the button instead of turning it
        /// into Tab.
        /// </summary>
        bool vf = false;
        /// <summary>
        /// Set only by the four-argument constructor. When true, entering or clicking txtVoucherNo
        /// neither resets nor renumbers, NextVoucherNo skips its lookup, and Save, Delete and
        /// Cancel close the form.
        /// </summary>
        bool v_CalledRoutine = false;
        /// <summary>
        /// One connection shared by every save; WritePayments opens it and its finally block closes
        /// it, so it is never left open between calls.
        /// </summary>
        private SqlConnection Conn = new SqlConnection(ConfigurationManager.AppSettings["ConnectionString"]);
        /// <summary>
        /// Mode of the form: 0 for a new voucher (Reset, or a voucher number that loads nothing), 1
        /// once txtVoucherNo_Leave finds the voucher, 2 when Delete is pressed. WritePayments and
        /// its result messages branch on it.
        /// </summary>
        private int x_Recno;
        /// <summary>
        /// Reused: holds the row count of the last ExecuteNonQuery in WritePayments, and in
        /// txtVoucherNo_Leave the number of blank rows appended to a loaded voucher.
        /// </summary>
        private int v_Count;
        /// <summary>
        /// Cleared by WritePayments when its catch block runs; btnSave_Click reads it to decide
        /// whether to leave the form.
        /// </summary>
        bool _Success = true;
        /// <summary>
        /// Number of rows in a fresh grid; since users cannot add rows, it caps the lines of a new
        /// voucher, and loaded vouchers are padded up to it.
        /// </summary>
        private int v_maxrows = 25;
        /// <summary>
        /// Kept in a field so the catch block of WritePayments can roll back the transaction begun
        /// in its try block.
        /// </summary>
        private SqlTransaction Tran;
        SqlHelp ObjSqlHelp = new SqlHelp();
        Utility ObjUtility = new Utility();

        PropertyCls Property = new PropertyCls();
        SelectFromMasterList ObjSml = new SelectFromMasterList();
        /// <summary>
        /// TRANSID values of the grid joined by ExcludeBillnos, handed to the purchase list.
        /// </summary>
        String v_billnos = string.Empty;
        /// <summary>
        /// Index of the loaded line whose account and amount match the constructor arguments; left
        /// at 0 when nothing matches, and 0 also means the grid is not scrolled.
        /// </summary>
        int v_StartingRownum;

        /// <summary>
        /// Account code cell text captured when the cell is entered; CellEndEdit compares against
        /// it to tell whether the code changed.
        /// </summary>
        string v_AccountCode = string.Empty;
        /// <summary>
        /// Account code and amount passed to the four-argument constructor, used only to find the
        /// line to scroll to after loading.
        /// </summary>
        string p_AccountCode = string.Empty;
        decimal v_TransAmt;
        /// <summary>
        /// Amount of the grid line currently being written in WritePayments.
        /// </summary>
        decimal v_Amount;
        /// <summary>
        /// Running total built by CalculateRows.
        /// </summary>
        decimal x_Amount;

        public Payments()  //paramerterless constructor of the class
        {
            // No reset happens here; the form gets its initial state when txtVoucherNo receives
            // focus and its Enter handler calls Reset.
            InitializeComponent();
        }

        /// <summary>
        /// Opens the form on a given voucher. After Reset it fills the number and date, remembers
        /// the account and amount of the line to highlight, and marks the form as called so the
        /// voucher box keeps these values.
        /// </summary>
        public Payments(DateTime p_voucherdate, string p_voucherno, string p_accountcode, decimal p_transamt)
        {
            InitializeComponent();
            Reset();
            v_CalledRoutine = true;
            txtVoucherNo.Text = p_voucherno;
            dtpTransdate.Value = p_voucherdate;
            p_AccountCode = p_accountcode;
            v_TransAmt = p_transamt;
            // Queued keystrokes are processed once the form runs its message loop; ProcessCmdKey
            // turns each Enter into Tab, so focus moves on from txtVoucherNo and its Leave handler
            // loads the voucher.
            SendKeys.Send("{enter 5}");

        }
        private string v_ButtonPressed = string.Empty;
        private string v_ProcedureName = string.Empty;
        /// <summary>
        /// "txtAccountCode" when account help was opened from the header box, empty when opened
        /// from the grid; DisplayAccounts and its closing handler use it to choose where the chosen
        /// code goes.
        /// </summary>
        private string v_HelpInvokedAtTextBox = string.Empty;
        /// <summary>
        /// Upper-cased name of the last key pressed in txtVoucherNo, with Up and Return stored as
        /// "UP" and "ENTER".
        /// </summary>
        private string v_LastKeyPressed = string.Empty;
        /// <summary>
        /// Builds the unbound blank lines: seven columns matching the grid's DataPropertyName
        /// values and v_maxrows empty rows. Rebinding to it discards every line on screen.
        /// </summary>
        private DataTable InitdataGridView1()
        {
            DataTable dt = new DataTable();

            dt.Columns.Add("ACCOUNTCODE", typeof(string));
            dt.Columns.Add("ACCOUNTNAME", typeof(string));
            dt.Columns.Add("AMOUNT", typeof(decimal));
            dt.Columns.Add("ACCOUNTCODE2", typeof(string));
            dt.Columns.Add("ACCOUNTNAME2", typeof(string));
            dt.Columns.Add("TRANSID", typeof(string));
            dt.Columns.Add("NARRATION", typeof(string));
            for (int i = 0; i < v_maxrows; i++)
            {
                DataRow dr = dt.NewRow();
                dt.Rows.Add(dr);
            }

            return dt;
        }

        private void Payments_Load(object sender, EventArgs e)
        {
            // Only a queued End key is sent when the form is opened on its own; the called form
            // has already queued its Enter keys in the constructor.
            Utility.KeepGridFocus(dataGridView1);
            if (!v_CalledRoutine)
            {
                System.Windows.Forms.SendKeys.Send("{END}");
            }
        }
        /// <summary>
        /// Returns the form to new-voucher mode: x_Recno 0, a blank grid, cleared name, balance and
        /// total boxes, posting controls unchecked and disabled, Save enabled and Delete disabled.
        /// </summary>
        private void Reset()
        {
            x_Recno = 0;
            dataGridView1.DataSource = this.InitdataGridView1();
            dtpPostedOn.Value = DateTime.Today.Date;
            dtpPostedOn.Enabled = false;
            lblNarration.Visible = false;
            cbPostedYN.Checked = false;
            txtAccountName.Text = string.Empty;
            txtOpBalAmt.Text = string.Empty;
            txtTotalPymtAmt.Text = string.Empty;


            btnSave.Enabled = true;
            btnDelete.Enabled = false;
            btnSave.Text = "&Save";

            // Voucher date defaults to today when today lies inside the financial year G_FYFROM to
            // G_FYTO; otherwise the year's last day is used, e.g. a year that ended before today
            // gives G_FYTO.
            dtpTransdate.Value = DateTime.Today < Convert.ToDateTime(MyGlobals.G_FYFROM) || DateTime.Today > Convert.ToDateTime(MyGlobals.G_FYTO) ? Convert.ToDateTime(MyGlobals.G_FYTO) : DateTime.Today;

            return;
        }

        /// <summary>
        /// Asks Accounts_MaxVoucherNo for the financial year and "PAYMENTS" source and returns the
        /// first row's VOUCHERNO unchanged. Returns "1" when the query gives no rows or the form
        /// was opened for a given voucher.
        /// </summary>
        private string NextVoucherNo()
        {
            int v_vno = 1;
            if (!v_CalledRoutine)
            {
                Property.FY = MyGlobals.G_FY;
                Property.PASSEDFROM = "PAYMENTS";

                DataTable dt = ObjSml.Accounts_MaxVoucherNo(Property);
                if (dt.Rows.Count > 0)
                {
                    v_vno = Convert.ToInt32(dt.Rows[0]["VOUCHERNO"].ToString());

                    // Side effect: a blank payment-mode box is filled with "CASH" whenever a
                    // number is obtained.
                    if (txtAccountCode.Text.Trim().Equals(string.Empty))
                    {
                        txtAccountCode.Text = "CASH";
                    }

                }
            }
            return v_vno.ToString();
        }

        private void txtVoucherNo_KeyDown(object sender, KeyEventArgs e)
        {
            // Keys other than Up and Return are stored by their upper-cased key name, e.g. "F1".
            v_LastKeyPressed = e.KeyCode.ToString().ToUpper();
            if (e.KeyCode == Keys.F1)
            {
                DisplayVoucherList();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
            else if (e.KeyCode == Keys.Up)
            {
                v_LastKeyPressed = "UP";
                // Shift+Tab moves focus back to the previous control.
                SendKeys.Send("+{tab}");
            }
            else if (e.KeyCode == Keys.Return)
            {
                v_LastKeyPressed = "ENTER";
            }
        }

        private void txtVoucherNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only numeric characters and backspace reach the box; Char.IsNumber also accepts
            // other Unicode number characters.
            if (!Char.IsNumber(e.KeyChar) && e.KeyChar != '\b')
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Every Enter becomes a Tab, except while a button holds focus (vf true), where Enter goes
        /// to the button. Returning true marks the key handled so the focused control never
        /// receives it.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (!vf)
            {
                if (msg.WParam.ToInt32() == (int)Keys.Enter)
                {
                    SendKeys.Send("{Tab}");
                    return true;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        private void txtAccountCode_MouseDoubleClick(object sender, MouseEventArgs e)
        {

            v_HelpInvokedAtTextBox = "txtAccountCode";
            DisplayAccounts();
        }

        /// <summary>
        /// Validates the payment-mode account. The code is accepted only when its ACTGROUPCODE is
        /// 100201 or 100202; then its name is shown, and the posting controls are enabled for
        /// 100201 and disabled for 100202. Any other code shows an error, writes "CASH" into the
        /// name box and moves focus back. A lookup exception is shown and not rethrown.
        /// </summary>
        private void txtAccountCode_Leave(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtAccountCode.Text))
            {
                try
                {
                    DataTable dt = new DataTable();
                    Property.FY = MyGlobals.G_FY;
                    Property.ACCOUNTCODE = txtAccountCode.Text;
                    dt = ObjSml.Common_AccountDetails(Property);

                    // Rows.Count is tested first so the row is indexed only when the account
                    // exists.
                    if (dt.Rows.Count > 0 && (dt.Rows[0]["ACTGROUPCODE"].ToString() == "100201" || dt.Rows[0]["ACTGROUPCODE"].ToString() == "100202"))
                    {

                        txtAccountName.Text = dt.Rows[0]["ACCOUNTNAME"].ToString();

                        if (dt.Rows[0]["ACTGROUPCODE"].ToString() == "100202")
                        {
                            cbPostedYN.Enabled = false;
                            dtpPostedOn.Enabled = false;
                        }
                        else if (dt.Rows[0]["ACTGROUPCODE"].ToString() == "100201")
                        {
                            cbPostedYN.Enabled = true;
                            dtpPostedOn.Enabled = true;
                        }

                    }
                    else
                    {
                        MessageBox.Show("Payment can me made through 'CASH' and 'BANK' only", "Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        txtAccountName.Text = "CASH";
                        SendKeys.Send("+{TAB}");
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Message", MessageBoxButtons.OK, MessageBoxIcon.Error);

                }
            }
            else
            {
                // An empty code is refused and focus sent back to the box.
                MessageBox.Show("Invalid CASH/BANK codes", "Mandatory field", MessageBoxButtons.OK, MessageBoxIcon.Error);
                SendKeys.Send("+{TAB}");
            }
        }
        void dataGridView1_Enter(object sender, System.EventArgs e)
        {
            // Clearing the marker makes later account help fill the grid cell rather than the
            // header box.
            v_HelpInvokedAtTextBox = string.Empty;
        }
        /// <summary>
        /// Double-click opens help for the clicked column: Contains("ACCOUNTCODE") matches both
        /// ACCOUNTCODE and ACCOUNTCODE2, and TRANSID opens the purchase list. The narration hint is
        /// hidden when the current cell is not NARRATION.
        /// </summary>
        void dataGridView1_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (dataGridView1.Columns[dataGridView1.CurrentCell.ColumnIndex].Name.ToUpper() != "NARRATION")
            {
                lblNarration.Visible = false;
            }

            if (dataGridView1.Columns[e.ColumnIndex].Name.ToUpper().Contains("ACCOUNTCODE"))
            {
                v_HelpInvokedAtTextBox = string.Empty;
                DisplayAccounts();
            }
            if (dataGridView1.Columns[dataGridView1.CurrentCell.ColumnIndex].Name.ToUpper() == "TRANSID")
            {
                DisplayPurchaseList();

            }

        }
        /// <summary>
        /// The branch order decides each key: F1 opens account or purchase help, F12 in NARRATION
        /// copies the previous row's narration, F3 in ACCOUNTCODE opens AccountMaster on the typed
        /// code, Escape outside ACCOUNTCODE jumps to that row's first account cell while Escape
        /// inside it focuses Save, and any other key in AMOUNT refreshes the total.
        /// </summary>
        void dataGridView1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1 && dataGridView1.Columns[dataGridView1.CurrentCell.ColumnIndex].Name.ToUpper().Contains("ACCOUNTCODE"))
            {
                v_HelpInvokedAtTextBox = string.Empty;
                DisplayAccounts();
            }
            else if (e.KeyCode == Keys.F1 && dataGridView1.Columns[dataGridView1.CurrentCell.ColumnIndex].Name.ToUpper() == "TRANSID")
            {
                DisplayPurchaseList();

            }
            else if (e.KeyCode == Keys.F12 && dataGridView1.Columns[dataGridView1.CurrentCell.ColumnIndex].Name == "NARRATION")
            {
                // The first row has no previous narration to copy, so F12 does nothing there.
                if (dataGridView1.CurrentRow.Index > 0)
                {
                    // EditedFormattedValue gives the text as displayed, including an edit not yet
                    // committed.
                    dataGridView1.CurrentCell.Value = dataGridView1.Rows[dataGridView1.CurrentRow.Index - 1].Cells["NARRATION"].EditedFormattedValue.ToString();
                    SendKeys.Send("{TAB}");
                }
            }
            else if (e.KeyCode == Keys.F3 && dataGridView1.Columns[dataGridView1.CurrentCell.ColumnIndex].Name.ToUpper() == "ACCOUNTCODE")
            {
                AccountMaster AccountMaster = new AccountMaster(dataGridView1.CurrentCell.EditedFormattedValue.ToString());
                AccountMaster.ShowDialog();
            }
            else if (e.KeyCode == Keys.Escape && dataGridView1.Columns[dataGridView1.CurrentCell.ColumnIndex].Name.ToUpper() != "ACCOUNTCODE")
            {
                // Escape in ACCOUNTCODE2 also lands here, because only the exact ACCOUNTCODE name
                // is excluded.
                dataGridView1.CurrentCell = dataGridView1["AccountCode", dataGridView1.CurrentRow.Index];
            }

            else if (e.KeyCode == Keys.Escape)
            {
                btnSave.Focus();
            }

            else if (dataGridView1.Columns[dataGridView1.CurrentCell.ColumnIndex].Name == "AMOUNT")
            {
                CalculateRows();
            }

        }

        /// <summary>
        /// Sets every cell of the current row to DBNull, clearing the whole line at once.
        /// </summary>
        private void InitDataGridView1Row()
        {
            for (int j = 0; j <= dataGridView1.ColumnCount - 1; j++)
            {
                dataGridView1.CurrentRow.Cells[j].Value = System.DBNull.Value;
            }
        }

        /// <summary>
        /// After an account code cell is edited, it clears dependent cells when the code changed,
        /// then looks up the new code and shows its name and address plus its opening balance. An
        /// unknown code is rejected and erased. After an amount edit, it normalizes the value and
        /// refreshes the total.
        /// </summary>
        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridView1.Columns[e.ColumnIndex].Name.ToUpper().Contains("ACCOUNTCODE"))
            {

                // Example: a cell entered holding "A1" and left empty differs from v_AccountCode,
                // so the whole line is cleared; a cell that was empty and stays empty matches and
                // is left alone.
                if (dataGridView1.CurrentCell.EditedFormattedValue.ToString() != v_AccountCode && dataGridView1.CurrentCell.EditedFormattedValue.ToString().Trim().Length == 0)
                {
                    if (dataGridView1.Columns[e.ColumnIndex].Name.ToUpper() == "ACCOUNTCODE")
                    {
                        InitDataGridView1Row();
                        SendKeys.Send("+{TAB}");
                    }
                }
                else if (dataGridView1.CurrentCell.EditedFormattedValue.ToString() != v_AccountCode && v_AccountCode.Length != 0)
                {
                    if (dataGridView1.Columns[e.ColumnIndex].Name.ToUpper() == "ACCOUNTCODE")
                    {
                        dataGridView1.CurrentRow.Cells["AccountName"].Value = DBNull.Value;
                    }
                    else
                    {
                        dataGridView1.CurrentRow.Cells["AccountName2"].Value = DBNull.Value;
                    }
                }

                if (!(string.IsNullOrEmpty((dataGridView1.CurrentCell.EditedFormattedValue.ToString().Trim()))))
                {
                    DataTable dt = new DataTable();
                    DataTable dtOpBal = new DataTable();

                    Property.FY = MyGlobals.G_FY;
                    Property.ACCOUNTCODE = dataGridView1.CurrentCell.EditedFormattedValue.ToString();
                    // XDT1 carries the voucher date into both the account lookup and the
                    // opening-balance lookup.
                    Property.XDT1 = Convert.ToDateTime(dtpTransdate.Text);
                    dt = ObjSml.Common_AccountDetails(Property);
                    dtOpBal = ObjSml.Accounts_OpeningBalance(Property);

                    if (dt.Rows.Count > 0)
                    {
                        // ACCOUNTCODE fills ACCOUNTNAME and ACCOUNTCODE2 fills ACCOUNTNAME2.
                        dataGridView1.CurrentRow.Cells[dataGridView1.Columns[e.ColumnIndex].Name.ToUpper() == "ACCOUNTCODE" ? "ACCOUNTNAME" : "ACCOUNTNAME2"
                                            ].Value = dt.Rows[0]["ACCOUNTNAME"].ToString();

                        DataGridViewCell cell = dataGridView1.CurrentRow.Cells[dataGridView1.Columns[e.ColumnIndex].Name.ToUpper() == "ACCOUNTCODE" ? "ACCOUNTNAME" : "ACCOUNTNAME2"];
                        // ADDRESS1 is appended directly after the name in the same cell.
                        cell.Value += dt.Rows[0]["ADDRESS1"].ToString();


                        // Shows the size of the balance with "Cr" when negative and "Dr"
                        // otherwise, e.g. -1500.00 gives "1500.00 Cr" and 200.00 gives "200.00
                        // Dr".
                        if (dtOpBal.Rows.Count > 0)
                            txtOpBalaAmt2.Text = Math.Abs(Convert.ToDecimal(dtOpBal.Rows[0]["OPBALAMT"].ToString())).ToString() + " " + (Convert.ToDecimal(dtOpBal.Rows[0]["OPBALAMT"].ToString()) < 0 ? "Cr" : "Dr");
                        
                        // A valid code moves focus on to the next cell.
                        SendKeys.Send("{TAB}");
                    }
                    else
                    {
                        MessageBox.Show("Invalid account code", "Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        SendKeys.Send("+{TAB}");
                        // An unknown code is erased so the line cannot be saved with it.
                        dataGridView1.CurrentCell.Value = DBNull.Value;
                    }
                   
                }
            }
            else if (dataGridView1.Columns[e.ColumnIndex].Name == "AMOUNT")
            {
                // Stores the amount as a two-decimal string; blank becomes "0.00" and "12.5"
                // becomes "12.50".
                dataGridView1.CurrentCell.Value = Convert.ToDecimal(dataGridView1.CurrentCell.EditedFormattedValue.ToString().Trim().Length != 0 ? dataGridView1.CurrentCell.EditedFormattedValue.ToString() : "0.00").ToString("0.00");
                CalculateRows();
            }

        }
        /// <summary>
        /// Sums AMOUNT over rows with a nonblank ACCOUNTCODE, taking a blank amount as 0, and
        /// writes the total with two decimals. Example: rows (A, 100), (B, blank) and (no account,
        /// 50) give "100.00".
        /// </summary>
        private void CalculateRows()
        {
            x_Amount = 0;


            for (int v = 0; v < dataGridView1.Rows.Count; ++v)
            {
                if (!(string.IsNullOrEmpty(dataGridView1.Rows[v].Cells["ACCOUNTCODE"].EditedFormattedValue.ToString().Trim())))
                {
                    x_Amount += Convert.ToDecimal(dataGridView1.Rows[v].Cells["AMOUNT"].EditedFormattedValue.ToString().Trim().Length != 0 ? dataGridView1.Rows[v].Cells["AMOUNT"].EditedFormattedValue.ToString() : "0.00");
                }
            }
            txtTotalPymtAmt.Text = x_Amount.ToString("0.00");
        }
        /// <summary>
        /// Saves the voucher in one transaction. Nonzero modes first run LedgerInsert_Reverse for
        /// the year, number and "PAYMENTS" source; modes 0 and 1 then write two
        /// LedgerInsert_Forward calls for each line. Any exception rolls everything back, clears
        /// _Success and shows the message.
        /// </summary>
        private void WritePayments()
        {
            _Success = true;
            try
            {
                int i = 0;
                CalculateRows();

                Conn.Open();
                Tran = Conn.BeginTransaction();

                if (x_Recno != 0) // UPDATE and DELETE
                {
                    SqlCommand command = new SqlCommand("LedgerInsert_Reverse", Conn);
                    command.CommandType = CommandType.StoredProcedure;
                    command.Parameters.Add("@P_FY", SqlDbType.VarChar).Value = MyGlobals.G_FY;
                    command.Parameters.Add("@P_VOUCHERNO", SqlDbType.VarChar).Value = txtVoucherNo.Text;
                    command.Parameters.Add("@P_PASSEDFROM", SqlDbType.VarChar).Value = "PAYMENTS";

                    command.Transaction = Tran;
                    v_Count = command.ExecuteNonQuery();
                }

                // Mode 2 skips this block, so a delete only runs the reverse call.
                if (x_Recno == 0 || x_Recno == 1) // INSERT and UPDATE
                {
                    // A new voucher takes its number at save time, replacing whatever the box
                    // showed.
                    if (x_Recno == 0) txtVoucherNo.Text = NextVoucherNo();

                    for (int iRow = 0; iRow < dataGridView1.Rows.Count; ++iRow)
                    {
                        // Lines without an account code, or with a zero or blank amount, are
                        // skipped and produce no ledger rows.
                        if (!string.IsNullOrEmpty(dataGridView1.Rows[iRow].Cells["ACCOUNTCODE"].EditedFormattedValue.ToString().Trim()))
                        {
                            v_Amount = Convert.ToDecimal(dataGridView1.Rows[iRow].Cells["AMOUNT"].EditedFormattedValue.ToString().Trim().Length != 0 ? dataGridView1.Rows[iRow].Cells["AMOUNT"].EditedFormattedValue.ToString() : "0");
                            if (v_Amount == 0)
                                continue;

                            // DEBIT 

                            SqlCommand command = new SqlCommand("LedgerInsert_Forward", Conn);
                            // The debit goes to the line's account, with P_PACCOUNTCODE naming the
                            // payment-mode account that pays it.
                            command.CommandType = CommandType.StoredProcedure;

                            command.Parameters.Add("@P_FY", SqlDbType.VarChar).Value = MyGlobals.G_FY;
                            command.Parameters.Add("@P_TRANSDATE", SqlDbType.DateTime).Value = Convert.ToDateTime(dtpTransdate.Text);
                            command.Parameters.Add("@P_VOUCHERNO", SqlDbType.VarChar).Value = txtVoucherNo.Text;
                            command.Parameters.Add("@P_PACCOUNTCODE", SqlDbType.VarChar).Value = txtAccountCode.Text;
                            command.Parameters.Add("@P_ACCOUNTCODE", SqlDbType.VarChar).Value = dataGridView1.Rows[iRow].Cells["ACCOUNTCODE"].EditedFormattedValue.ToString();
                            command.Parameters.Add("@P_TTYPE", SqlDbType.VarChar).Value = "D";
                            command.Parameters.Add("@P_AMOUNT", SqlDbType.Decimal).Value = v_Amount != 0 ? v_Amount : 0;
                            command.Parameters.Add("@P_TRANSID", SqlDbType.VarChar).Value = dataGridView1.Rows[iRow].Cells["TRANSID"].EditedFormattedValue.ToString().Trim().Length != 0 ? dataGridView1.Rows[iRow].Cells["TRANSID"].EditedFormattedValue.ToString() : null;
                            command.Parameters.Add("@P_ACCOUNTCODE2", SqlDbType.VarChar).Value = dataGridView1.Rows[iRow].Cells["ACCOUNTCODE2"].EditedFormattedValue.ToString().Length != 0 ? dataGridView1.Rows[iRow].Cells["ACCOUNTCODE2"].EditedFormattedValue.ToString() : null;
                            command.Parameters.Add("@P_NARRATION", SqlDbType.VarChar).Value = dataGridView1.Rows[iRow].Cells["NARRATION"].EditedFormattedValue.ToString().Trim().Length != 0 ? dataGridView1.Rows[iRow].Cells["NARRATION"].EditedFormattedValue.ToString() : null;
                            command.Parameters.Add("@P_PASSEDFROM", SqlDbType.VarChar).Value = "PAYMENTS";
                            // A "CASH" payment mode is always marked posted with the posted-on
                            // date; otherwise an unchecked box gives "N" with the voucher date and
                            // a checked box gives "Y" with the posted-on date.
                            command.Parameters.Add("@P_POSTEDYN", SqlDbType.VarChar).Value = (txtAccountCode.Text.Trim().ToUpper() == "CASH") ? "Y" : (!cbPostedYN.Checked.Equals(true) ? "N" : "Y");
                            command.Parameters.Add("@P_POSTEDON", SqlDbType.DateTime).Value = (txtAccountCode.Text.Trim().ToUpper() == "CASH") ? dtpPostedOn.Text : (!cbPostedYN.Checked.Equals(true) ? dtpTransdate.Text : dtpPostedOn.Text);
                            command.Parameters.Add("@P_Ordinalno", SqlDbType.Int).Value = ++i;
                            command.Parameters.Add("@P_USERID", SqlDbType.VarChar).Value = MyGlobals.G_USERID;

                            command.Transaction = Tran;
                            v_Count = command.ExecuteNonQuery();

                            // CREDIT 

                            SqlCommand command2 = new SqlCommand("LedgerInsert_Forward", Conn);

                            command2.Parameters.Add("@P_FY", SqlDbType.VarChar).Value = MyGlobals.G_FY;
                            command2.CommandType = CommandType.StoredProcedure;
                            command2.Parameters.Add("@P_TRANSDATE", SqlDbType.DateTime).Value = Convert.ToDateTime(dtpTransdate.Text);
                            command2.Parameters.Add("@P_VOUCHERNO", SqlDbType.VarChar).Value = txtVoucherNo.Text;
                            command2.Parameters.Add("@P_PACCOUNTCODE", SqlDbType.VarChar).Value = txtAccountCode.Text;
                            // The credit is posted to the payment-mode account, and ACCOUNTCODE2
                            // records the line's account it paid, whereas the debit carries the
                            // grid's ACCOUNTCODE2.
                            command2.Parameters.Add("@P_ACCOUNTCODE", SqlDbType.VarChar).Value = txtAccountCode.Text;
                            command2.Parameters.Add("@P_TTYPE", SqlDbType.VarChar).Value = "C";
                            command2.Parameters.Add("@P_AMOUNT", SqlDbType.Decimal).Value = v_Amount != 0 ? v_Amount : 0;
                            command2.Parameters.Add("@P_TRANSID", SqlDbType.VarChar).Value = dataGridView1.Rows[iRow].Cells["TRANSID"].EditedFormattedValue.ToString().Trim().Length != 0 ? dataGridView1.Rows[iRow].Cells["TRANSID"].EditedFormattedValue.ToString() : null;
                            command2.Parameters.Add("@P_ACCOUNTCODE2", SqlDbType.VarChar).Value = dataGridView1.Rows[iRow].Cells["ACCOUNTCODE"].EditedFormattedValue.ToString().Length != 0 ? dataGridView1.Rows[iRow].Cells["ACCOUNTCODE"].EditedFormattedValue.ToString() : null;
                            command2.Parameters.Add("@P_NARRATION", SqlDbType.VarChar).Value = dataGridView1.Rows[iRow].Cells["NARRATION"].EditedFormattedValue.ToString().Trim().Length != 0 ? dataGridView1.Rows[iRow].Cells["NARRATION"].EditedFormattedValue.ToString() : null;
                            command2.Parameters.Add("@P_PASSEDFROM", SqlDbType.VarChar).Value = "PAYMENTS";
                            // Like the debit, the credit is marked posted for CASH and otherwise
                            // takes its posted flag and date from the check box.
                            command2.Parameters.Add("@P_POSTEDYN", SqlDbType.VarChar).Value = (txtAccountCode.Text.Trim().ToUpper() == "CASH") ? "Y" : (cbPostedYN.Checked.Equals(true) ? "Y" : "N");
                            command2.Parameters.Add("@P_POSTEDON", SqlDbType.DateTime).Value = (txtAccountCode.Text.Trim().ToUpper() == "CASH") ? dtpPostedOn.Text : (cbPostedYN.Checked ? dtpPostedOn.Text : dtpTransdate.Text);
                            command2.Parameters.Add("@P_Ordinalno", SqlDbType.Int).Value = i;
                            command2.Parameters.Add("@P_USERID", SqlDbType.VarChar).Value = MyGlobals.G_USERID;

                            command2.Transaction = Tran;
                            v_Count = command2.ExecuteNonQuery();
                        }
                    }
                }
                // Commit happens only after every line is written, so a failure on any line leaves
                // nothing stored.
                Tran.Commit();
            }
            catch (Exception ex)
            {
                // Rollback runs only when a transaction exists and is still attached to its
                // connection.
                if (Tran != null && Tran.Connection != null)
                    Tran.Rollback();
                _Success = false;
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Runs whether or not the save failed, so the shared connection is closed before
                // the next call.
                if (Conn.State == ConnectionState.Open)
                {
                    Conn.Close();
                }
                if (_Success)
                {
                    // The "created" message needs the last call to report affected rows; the
                    // "updated" and "deleted" messages depend only on the mode.
                    if (v_Count > 0 && x_Recno == 0)
                    {
                        MessageBox.Show("Voucher created successfully", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    if (x_Recno == 1)
                    {
                        MessageBox.Show("Voucher updated successfully", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else if (x_Recno == 2)
                    {
                        MessageBox.Show("Voucher deleted successfully", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }

                }
            }
        }

        private void btnCancel_Enter(object sender, EventArgs e)
        {
            vf = true;
        }

        private void btnCancel_Leave(object sender, EventArgs e)
        {
            vf = false;
        }

        /// <summary>
        /// Delete is enabled only after a voucher loads. The form closes or returns to the voucher
        /// box whatever the outcome of the write.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // x_Recno = 2 makes WritePayments reverse the loaded voucher and post nothing.
            x_Recno = 2;
            WritePayments();
            if (v_CalledRoutine)
                this.Close();
            else
                txtVoucherNo.Focus();
        }

        /// <summary>
        /// On failure the form keeps its lines so they can be corrected and saved again.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            WritePayments();

            if (_Success)
            {
                if (v_CalledRoutine)
                    this.Close();
                else
                    txtVoucherNo.Focus();
            }

        }

        private void btnSave_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
            else if (e.KeyCode == Keys.Up)
            {
                // Up on the Save button moves focus back like Shift+Tab.
                SendKeys.Send("+{TAB}");
            }

        }

        /// <summary>
        /// Escape closes the form, Up moves back, and F1 opens account help targeted at this box.
        /// </summary>
        private void txtAccountCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
            else if (e.KeyCode == Keys.Up)
            {
                SendKeys.Send("+{TAB}");
            }
            else if (e.KeyCode == Keys.F1)
            {
                v_HelpInvokedAtTextBox = "txtAccountCode";
                DisplayAccounts();
            }

        }
        /// <summary>
        /// Records which header field had focus ("VOUCHERDATE", "VOUCHERNO" or empty), then shows
        /// the "PAYMENTS" voucher list modally; its Closing handler copies the choice back.
        /// </summary>
        private void DisplayVoucherList()
        {
            v_HelpInvokedAtTextBox = dtpTransdate.Focused.ToString().ToUpper() == "TRUE" ? "VOUCHERDATE"
                                                : txtVoucherNo.Focused.ToString().ToUpper() == "TRUE" ? "VOUCHERNO" : string.Empty;
           

            Help_AccountVoucherList objVoucherList = new Help_AccountVoucherList("PAYMENTS");
            objVoucherList.Closing += new System.ComponentModel.CancelEventHandler(objVoucherList_Closing);
            objVoucherList.ShowDialog();

        }
        /// <summary>
        /// On ENTER or double-click in the list, copies the chosen date and number, then three Tabs
        /// move focus on so leaving txtVoucherNo loads the voucher.
        /// </summary>
        protected void objVoucherList_Closing(object sender, EventArgs e)
        {
            Help_AccountVoucherList objVoucherList = (Help_AccountVoucherList)sender;

            if (objVoucherList.v_KeyPressed == "ENTER" || objVoucherList.v_KeyPressed == "DOUBLECLICK")
            {
                dtpTransdate.Value = objVoucherList._voucharDate;
                txtVoucherNo.Text = objVoucherList.v_VoucherNo;
                SendKeys.Send("{tab 3}");
            }

        }

        /// <summary>
        /// Every arrival of focus in a standalone form discards the current lines and proposes a
        /// fresh number.
        /// </summary>
        private void txtVoucherNo_Enter(object sender, EventArgs e)
        {
            if (!v_CalledRoutine)
            {
                Reset();
                txtVoucherNo.Text = NextVoucherNo();
                SendKeys.Send("{end}");
            }
        }

        private void txtVoucherNo_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            DisplayVoucherList();
        }

        /// <summary>
        /// Entering an account column records its text for change detection in CellEndEdit and
        /// clears the balance box. The F12 narration hint appears from the second row on, since the
        /// first row has nothing to copy.
        /// </summary>
        private void dataGridView1_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridView1.Columns[dataGridView1.CurrentCell.ColumnIndex].Name.ToUpper() != "NARRATION")
            {
                lblNarration.Visible = false;
            }
            if (dataGridView1.Columns[dataGridView1.CurrentCell.ColumnIndex].Name.ToUpper().Contains("ACCOUNTCODE"))
            {
                v_AccountCode = dataGridView1.CurrentCell.EditedFormattedValue.ToString();
                txtOpBalaAmt2.Text = string.Empty;
            }
            else if (e.RowIndex > 0 && dataGridView1.Columns[dataGridView1.CurrentCell.ColumnIndex].Name.ToUpper() == "NARRATION")
            {
                lblNarration.Visible = true;
            }

        }

        /// <summary>
        /// With the 25-row grid every number pads to two digits, e.g. row index 4 shows "05"; a
        /// loaded voucher of 100 or more rows pads to three.
        /// </summary>
        private void dataGridView1_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // This event handler manually draws each of the row numbers when called

            // The row number will be represented visually starting from '1' instead of '0'
            string RowNumber = (e.RowIndex + 1).ToString();

            // The row number will be displayed in the format '001' or '010' or '100'
            // instead of '1' or '10' or '100'
            while (RowNumber.Length < dataGridView1.RowCount.ToString().Length) RowNumber = "0" + RowNumber;

            // Measure the string to size the row header
            SizeF size = e.Graphics.MeasureString(RowNumber, this.Font);

            // If the row header is not wide enough to fit the string, widen it
            if (dataGridView1.RowHeadersWidth < (int)(size.Width + 20)) dataGridView1.RowHeadersWidth = (int)(size.Width + 20);

            // The default color that strings are displayed in
            Brush Shader = SystemBrushes.ControlText;

            // e.RowBounds.Location.X gives the x coordinate of the row header 
            // e.RowBounds.Location.Y gives the y coordinate of the row header
            // (e.RowBounds.Height - size.Height) / 2) gives the y coordinate position for a vertically
            // centered string inside the row header 
            e.Graphics.DrawString(RowNumber, this.Font, Shader, e.RowBounds.Location.X + 15, e.RowBounds.Location.Y + ((e.RowBounds.Height - size.Height) / 2));


        }


        /// <summary>
        /// Standalone, focus goes to the date and then Tab into the voucher box, whose Enter
        /// handler resets; a called form just closes.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (!v_CalledRoutine)
            {
                dtpTransdate.Focus();
                SendKeys.Send("{tab}{END}");
            }
            else
            {
                this.Close();
            }
        }

        /// <summary>
        /// A click while the box already has focus rebinds blank lines and renumbers, since the
        /// Enter handler does not fire again.
        /// </summary>
        private void txtVoucherNo_Click(object sender, EventArgs e)
        {
            dataGridView1.DataSource = this.InitdataGridView1();
            if (!v_CalledRoutine)
            {
                txtVoucherNo.Text = NextVoucherNo();
                SendKeys.Send("{end}");
            }
        }

        private void DisplayAccounts()
        {
            // The header box seeds the list with its own text and passes the two group codes
            // accepted by txtAccountCode_Leave, joined by an inner quote-comma-quote; the grid
            // passes its cell text and null.
            Help_AccountList objAccountHelpList = new Help_AccountList(v_HelpInvokedAtTextBox == "txtAccountCode" ? txtAccountCode.Text : dataGridView1.CurrentCell.EditedFormattedValue.ToString(), v_HelpInvokedAtTextBox == "txtAccountCode" ? "100201','100202" : null);
            objAccountHelpList.Closing += new System.ComponentModel.CancelEventHandler(objAccountHelpList_Closing);
            objAccountHelpList.ShowDialog();

        }
        /// <summary>
        /// When a code is chosen, F2 and Tab are queued around the assignment: F2 puts a grid cell
        /// in edit mode and the later Tab ends the edit, so CellEndEdit or the box's Leave handler
        /// validates the chosen code.
        /// </summary>
        protected void objAccountHelpList_Closing(object sender, EventArgs e)
        {
            Help_AccountList objAccountHelpList = (Help_AccountList)sender;

            if (objAccountHelpList.v_KeyPressed == "ENTER" || objAccountHelpList.v_KeyPressed == "DOUBLECLICK")
            {
                SendKeys.Send("{F2}");
                if (v_HelpInvokedAtTextBox == "txtAccountCode")
                    txtAccountCode.Text = objAccountHelpList.v_AccountCode;
                else
                    dataGridView1.CurrentCell.Value = objAccountHelpList.v_AccountCode;
                SendKeys.Send("{TAB}");
            }

        }

        /// <summary>
        /// Opens the purchase list only when the current line has an account. It passes the voucher
        /// number, the TRANSID values already on other lines, the account, the current TRANSID and
        /// the voucher date; v_billnos is refreshed as the argument is built.
        /// </summary>
        private void DisplayPurchaseList()
        {
            if (dataGridView1.CurrentRow.Cells["accountcode"].EditedFormattedValue.ToString().Trim().Length != 0)
            {
                Help_AccountLedgerPurchaseList objPurchaseList = new Help_AccountLedgerPurchaseList(txtVoucherNo.Text, v_billnos = this.ExcludeBillnos(), dataGridView1.CurrentRow.Cells["accountcode"].EditedFormattedValue.ToString(), dataGridView1.CurrentRow.Cells["transid"].EditedFormattedValue.ToString(), Convert.ToDateTime(dtpTransdate.Text));
                objPurchaseList.Closing += new System.ComponentModel.CancelEventHandler(ObjPurchaseList_Closing);
                objPurchaseList.ShowDialog();
            }

        }

        /// <summary>
        /// For a chosen bill, it stores the bill number in the cell and fills the line's amount and
        /// narration from the purchase details. When those return no row, it uses the
        /// accountpendings table instead; when neither has the bill, only the number is set.
        /// </summary>
        protected void ObjPurchaseList_Closing(object sender, EventArgs e)
        {
            Help_AccountLedgerPurchaseList objPurchaseList = (Help_AccountLedgerPurchaseList)sender;

            if (objPurchaseList.v_Billno.Length > 0 && (objPurchaseList.v_KeyPressed == "ENTER" || objPurchaseList.v_KeyPressed == "DOUBLECLICK"))
            {
                SendKeys.Send("{f2}");
                dataGridView1.CurrentCell.Value = objPurchaseList.v_Billno;
                DataSet ds = new DataSet();
                Property.FY = objPurchaseList.v_fy;
                Property.BILLNO = objPurchaseList.v_Billno;
                ds = ObjSml.Purchase_PurchDetails(Property);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    DateTime v_db = Convert.ToDateTime(ds.Tables[0].Rows[0]["TRANSDATE"].ToString());
                    DateTime v_di = Convert.ToDateTime(ds.Tables[0].Rows[0]["INVOICEDATE"].ToString());
                    // Amount comes from INVAMT, with a blank value taken as 0.00.
                    dataGridView1.CurrentRow.Cells["amount"].Value = Convert.ToDecimal(ds.Tables[0].Rows[0]["INVAMT"].ToString().Trim().Length != 0 ? ds.Tables[0].Rows[0]["INVAMT"].ToString() : "0.00");
                    DataGridViewCell cell = dataGridView1.CurrentRow.Cells["narration"];
                    // Narration reads "SRV <bill>,Dt dd/MM/yy,Invno <invoice>,Dt dd/MM/yy" and
                    // drops the first six characters of the bill number; the accountpendings
                    // branch keeps the full number.
                    cell.Value = "SRV " + objPurchaseList.v_Billno.Substring(6) + ",Dt " + v_db.ToString("dd/MM/yy") + ",Invno " + ds.Tables[0].Rows[0]["INVOICENO"].ToString() + ",Dt " + v_di.ToString("dd/MM/yy");
                    // Two Tabs move focus past the filled cells.
                    SendKeys.Send("{tab 2}");
                }
                else
                {
                    DataTable dtdaybooks;
                    dtdaybooks = new DataTable();
                    // The bill number is inserted into the query text with each single quote
                    // doubled.
                    dtdaybooks = ObjSqlHelp.U_ExecuteQueryDataTable("Select * from accountpendings where billno='" + objPurchaseList.v_Billno.Replace("'", "''") + "'");
                    if (dtdaybooks.Rows.Count > 0)
                    {
                        DateTime v_db = Convert.ToDateTime(dtdaybooks.Rows[0]["TRANSDATE"].ToString());
                        DateTime v_di = Convert.ToDateTime(dtdaybooks.Rows[0]["INVOICEDATE"].ToString());
                        dataGridView1.CurrentRow.Cells["amount"].Value = Convert.ToDecimal(dtdaybooks.Rows[0]["billamt"].ToString().Trim().Length != 0 ? dtdaybooks.Rows[0]["billamt"].ToString() : "0.00");
                        DataGridViewCell cell = dataGridView1.CurrentRow.Cells["narration"];
                        cell.Value = "SRV " + objPurchaseList.v_Billno + ",Dt " + v_db.ToString("dd/MM/yy") + ",Invno " + dtdaybooks.Rows[0]["INVOICENO"].ToString() + ",Dt " + v_di.ToString("dd/MM/yy");
                        SendKeys.Send("{tab 2}");
                    }
                }
            }

        }

        /// <summary>
        /// With auto fill ON, entering an empty row right after a filled one copies that row's
        /// account code into it, e.g. moving from row 1 "X" to empty row 2 gives row 2 "X". F2
        /// starts the edit and Tab ends it so CellEndEdit looks up the name.
        /// </summary>
        private void dataGridView1_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex > 0 && string.IsNullOrEmpty((dataGridView1.Rows[e.RowIndex].Cells["accountcode"].EditedFormattedValue.ToString().Trim())) && !(string.IsNullOrEmpty((dataGridView1.Rows[e.RowIndex - 1].Cells["accountcode"].EditedFormattedValue.ToString().Trim())))
                && btnAutoAccountHelpYN.Text.Contains("ON"))
            {
                SendKeys.Send("{F2}");
                dataGridView1.Rows[e.RowIndex].Cells["accountcode"].Value = dataGridView1.Rows[e.RowIndex - 1].Cells["accountcode"].EditedFormattedValue.ToString();
                SendKeys.Send("{tab}");
            }

        }

        /// <summary>
        /// The ON/OFF state lives only in the button caption; RowEnter reads it with a
        /// case-sensitive Contains("ON"), which the lowercase letters of "AccountCode" never match.
        /// </summary>
        private void btnAutoAccountHelpYN_Click(object sender, EventArgs e)
        {
            if (btnAutoAccountHelpYN.Text.Contains("ON"))
                btnAutoAccountHelpYN.Text = btnAutoAccountHelpYN.Text.Replace("ON", "OFF");
            else
                btnAutoAccountHelpYN.Text = btnAutoAccountHelpYN.Text.Replace("OFF", "ON");

            // Focus goes back to the grid so entry continues there.
            dataGridView1.Focus();
        }
        /// <summary>
        /// Joins the nonblank TRANSID values of all rows with "','", e.g. "B1','B2"; gives an empty
        /// string when none are set.
        /// </summary>
        private string ExcludeBillnos()
        {
            v_billnos = string.Empty;
            for (int iRow = 0; iRow < dataGridView1.Rows.Count; ++iRow)
            {
                if (dataGridView1.Rows[iRow].Cells["TRANSID"].EditedFormattedValue.ToString().Trim().Length != 0)
                {
                    if (v_billnos.Length > 0)
                        v_billnos += "','";

                    v_billnos += dataGridView1.Rows[iRow].Cells["TRANSID"].EditedFormattedValue.ToString().Trim();
                }
            }
            return v_billnos;
        }

        /// <summary>
        /// Looks up the voucher by year, number, "PAYMENTS" source and TTYPE "D". A result with at
        /// least two tables and a header row switches to update mode: the header fills the payment
        /// account, posting state and dates, and the second table becomes the grid. The total is
        /// recalculated either way.
        /// </summary>
        private void txtVoucherNo_Leave(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(txtVoucherNo.Text))
            {
                DataSet ds = new DataSet();
                x_Recno = 0;
                Property.FY = MyGlobals.G_FY;
                Property.VOUCHERNO = txtVoucherNo.Text;
                Property.PASSEDFROM = "PAYMENTS";
                Property.TTYPE = "D";

                ds = ObjSml.Accounts_VoucherDetails(Property);

                if (ds.Tables.Count > 1 && ds.Tables[0].Rows.Count > 0)
                {
                    x_Recno = 1;
                    txtAccountCode.Text = ds.Tables[0].Rows[0]["PACCOUNTCODE"].ToString();
                    // The check box caption shows "Posted" or "Pending" to match the stored flag.
                    cbPostedYN.Checked = ds.Tables[0].Rows[0]["Postedyn"].ToString() == "Y" ? true : false;
                    cbPostedYN.Text = ds.Tables[0].Rows[0]["Postedyn"].ToString() == "Y" ? "Posted" : "Pending";
                    dtpPostedOn.Value = Convert.ToDateTime(ds.Tables[0].Rows[0]["POSTEDON"].ToString());
                    dtpTransdate.Value = Convert.ToDateTime(ds.Tables[0].Rows[0]["TRANSDATE"].ToString()).Date;

                    if (ds.Tables[1].Rows.Count > 0)
                    {
                        if (!string.IsNullOrEmpty(p_AccountCode))
                        {
                            for (int i = 0; i < ds.Tables[1].Rows.Count; ++i)
                            {
                                // The first line whose account and amount equal the constructor
                                // arguments becomes the row to show.
                                if (ds.Tables[1].Rows[i]["AccountCode"].ToString() == p_AccountCode && Convert.ToDecimal(ds.Tables[1].Rows[i]["AMOUNT"].ToString()) == v_TransAmt)
                                {
                                    v_StartingRownum = i;
                                    break;
                                }
                            }
                        }
                        // Pads the lines: fewer than 25 get blanks up to 25, e.g. 3 lines gain 22;
                        // 25 or more gain one.
                        v_Count = ds.Tables[1].Rows.Count < v_maxrows ? v_maxrows - ds.Tables[1].Rows.Count : 1;
                        for (int i = 0; i < v_Count; ++i)
                        {
                            ds.Tables[1].Rows.Add();
                        }
                        dataGridView1.DataSource = ds.Tables[1];
                        // Only a called form with a match beyond the first line scrolls to it and
                        // selects its AMOUNT cell (column index 2).
                        if (v_CalledRoutine && v_StartingRownum != 0)
                        {
                            dataGridView1.FirstDisplayedScrollingRowIndex = v_StartingRownum;
                            dataGridView1.CurrentCell = dataGridView1[2, v_StartingRownum == 0 ? dataGridView1.Rows.Count - 1 : v_StartingRownum];
                            dataGridView1.Columns["Amount"].Selected = true;
                        }
                    }
                    btnSave.Text = "&Update";
                    btnDelete.Enabled = true;
                }
                // Refreshes the total whether or not a voucher was loaded.
                CalculateRows();
            }
        }

        /// <summary>
        /// Checking the box enables the posted-on date and tabs into it; unchecking leaves the date
        /// picker as it is.
        /// </summary>
        private void cbPostedYN_CheckedChanged(object sender, EventArgs e)
        {
            if (cbPostedYN.Checked)
            {
                dtpPostedOn.Enabled = true;
                dtpPostedOn.TabStop = true;
                System.Windows.Forms.SendKeys.Send("{tab}");
            }
        }



    }
}
