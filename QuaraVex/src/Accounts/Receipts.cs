/*
 * A receipt-voucher entry form: the header holds the voucher number, date and the cash or bank
 * account that receives the money, and a 30-row grid lists the accounts money is received from,
 * with amounts and narrations. Saving posts each grid row with an account code and a non-zero
 * amount as a credit to that account and a matching debit to the header account, all inside one
 * SQL transaction; an existing voucher is first reversed, and Delete only reverses. Entering the
 * voucher number resets the form and proposes a number, and leaving it loads that voucher if one
 * exists, which switches x_Recno and the buttons into update mode. The second constructor opens a
 * given voucher by queuing Enter keystrokes, which ProcessCmdKey turns into Tabs, so the same
 * enter and leave handlers run as if a user had typed. Much of the navigation depends on SendKeys,
 * so the tab order and the order in which handlers fire matter.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Configuration;
using System.Data.SqlClient;

using QuaraVexBal;
using QuaraVexPal;


namespace QuaraVex.Accounts
{
    public partial class Receipts : Form
    {
        /// <summary>
        /// Reset and txtVoucherNo_Leave set this to 0, txtVoucherNo_Leave sets it to 1 when the
        /// voucher is found, and btnDelete_Click sets it to 2 just before WriteReceipts reads it.
        /// </summary>
        private int x_Recno = 0;

        /// <summary>
        /// Shared scratch value: the number of blank rows to add to a loaded voucher, and also the
        /// result of each ExecuteNonQuery.
        /// </summary>
        private int v_Count = 0;
        /// <summary>
        /// Index of the loaded row that matches p_AccountCode and v_TransAmt; 0 when there is no
        /// match, which leaves the grid at its default scroll.
        /// </summary>
        private int v_StartingRownum = 0;
        /// <summary>
        /// Number of blank rows in a new grid and the minimum number of rows shown for a loaded
        /// voucher.
        /// </summary>
        private int v_maxrows = 30;

        /// <summary>
        /// True while Save, Cancel or Delete has focus, so that ProcessCmdKey lets Enter press the
        /// button instead of turning it into Tab.
        /// </summary>
        private bool vf = false;
        /// <summary>
        /// True only when the form was opened through the four-argument constructor; it stops Reset
        /// and the voucher-number proposal from overwriting the passed voucher and makes Save,
        /// Delete and Cancel close the form.
        /// </summary>
        private bool v_CalledRoutine = false;
        private DateTime v_Ltd = Convert.ToDateTime(DateTime.Today.Date);
        /// <summary>
        /// Amount passed by the caller; txtVoucherNo_Leave uses it with p_AccountCode to find the
        /// row to scroll to.
        /// </summary>
        private decimal v_TransAmt = 0;
        /// <summary>
        /// Value an account-code cell held when it was entered, set in dataGridView1_CellEnter and
        /// compared in CellEndEdit to tell whether the code was changed or cleared.
        /// </summary>
        private string v_AccountCode = string.Empty;
        private string p_AccountCode = string.Empty;
        private string v_ButtonPressed = string.Empty;
        private string v_ProcedureName = string.Empty;
        /// <summary>
        /// Tells the help-list handlers which field asked for the list: "txtAccountCode" for the
        /// header, empty for a grid cell, or "VOUCHERDATE"/"VOUCHERNO" for the voucher list.
        /// </summary>
        private string v_HelpInvokedAtTextBox = string.Empty;
        private string v_LastKeyPressed = string.Empty;

        private decimal v_Amount = 0;
        private decimal x_Amount = 0;

        /// <summary>
        /// Opened by WriteReceipts and closed in its finally block, so it is only open during a
        /// save or delete.
        /// </summary>
        private SqlConnection Conn = new SqlConnection(System.Configuration.ConfigurationManager.AppSettings["ConnectionString"]);       
        private SqlHelp ObjSqlHelp = new SqlHelp();
        private PropertyCls Property = new PropertyCls();
        private SelectFromMasterList ObjSml = new SelectFromMasterList();
        /// <summary>
        /// Transaction started in WriteReceipts; every reversal and ledger insert runs on it, so
        /// either all of them commit or the catch rolls them back.
        /// </summary>
        private SqlTransaction Tran;

        public Receipts()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Opens a given voucher directly. Reset runs before v_CalledRoutine is set, so its default
        /// date is then overwritten by p_voucherdate. The five queued Enter keys become Tabs in
        /// ProcessCmdKey; because txtVoucherNo_Enter skips its reset in this mode, the passed
        /// number survives, and leaving the field loads the voucher.
        /// </summary>
        public Receipts(DateTime p_voucherdate,string p_voucherno,string p_accountcode,decimal p_transamt)
        {            
            InitializeComponent();
            Reset();

            v_CalledRoutine = true;
            dtpTransdate.Value = p_voucherdate;
            txtVoucherNo.Text = p_voucherno;
            p_AccountCode = p_accountcode;
            v_TransAmt = p_transamt;

            SendKeys.Send("{enter 5}");
        }
        /// <summary>
        /// Builds the empty data source for a new voucher: seven columns whose names match the grid
        /// columns' DataPropertyName, plus v_maxrows blank rows, so the user types into existing
        /// rows instead of adding new ones.
        /// </summary>
        private DataTable InitdataGridView1()
        {
            DataTable x = new DataTable();
            x.Columns.Add("ACCOUNTCODE", typeof(string));
            x.Columns.Add("ACCOUNTNAME", typeof(string));
            x.Columns.Add("AMOUNT", typeof(decimal));
            x.Columns.Add("ACCOUNTCODE2", typeof(string));
            x.Columns.Add("ACCOUNTNAME2", typeof(string));
            x.Columns.Add("TRANSID", typeof(string));
            x.Columns.Add("NARRATION", typeof(string));
            for (int li_cnt = 0; li_cnt < v_maxrows; li_cnt++)
            {
                DataRow dr = x.NewRow();
                x.Rows.Add(dr);
            }
            return x;
        }
        private void Receipts_Load(object sender, EventArgs e)
        {
            Utility.KeepGridFocus(dataGridView1);
            // In standalone mode the queued End key moves the caret to the end of the focused
            // text; a called form skips it so it does not mix with the Enter keys the constructor
            // queued.
            if (!v_CalledRoutine) SendKeys.Send("{END}");
            
        }
        /// <summary>
        /// Puts the form back into new-voucher mode: blank grid, cleared names and totals, Save
        /// enabled as "Save" and Delete disabled.
        /// </summary>
        private void Reset()
        {
            x_Recno = 0;
            dataGridView1.DataSource = InitdataGridView1();
            lblNarration.Visible = false;

            txtAccountName.Text = string.Empty;
            txtOpBalAmt.Text = string.Empty;            
            txtTotalPymtAmt.Text = string.Empty;
            txtOpBalaAmt2.Text = string.Empty;
           


            btnSave.Enabled = true;
            btnDelete.Enabled = false;
            btnSave.Text = "&Save";

            // Today is used only if it lies inside the financial year from MyGlobals; if today is
            // before the year starts or after it ends, the year's end date is used instead.
            dtpTransdate.Value = DateTime.Today >= Convert.ToDateTime(QuaraVexBal.MyGlobals.G_FYFROM) && DateTime.Today <= Convert.ToDateTime(MyGlobals.G_FYTO) ? DateTime.Today : Convert.ToDateTime(MyGlobals.G_FYTO);
        }
        /// <summary>
        /// Returns the VOUCHERNO of the first row from Accounts_MaxVoucherNo for the current year
        /// as a string, or "1" when that lookup returns no rows or when the form was opened for a
        /// given voucher. When a row is found it also puts "CASH" into an empty header account
        /// code.
        /// </summary>
        private string NextVoucherNo()
        {
            Int32 li_maxno = 1;
            if (!v_CalledRoutine)
            {
                Property.FY = MyGlobals.G_FY;
                Property.PASSEDFROM = "RECEIPTS";
                DataTable dt = ObjSml.Accounts_MaxVoucherNo(Property);

                if (dt.Rows.Count > 0)
                {
                    li_maxno = Convert.ToInt32(dt.Rows[0]["VOUCHERNO"].ToString());
                    if (string.IsNullOrEmpty(txtAccountCode.Text.Trim()))
                    {
                        txtAccountCode.Text = "CASH";
                    }
                }

            }
            return li_maxno.ToString();
        }

        /// <summary>
        /// F1 opens the voucher list, Escape closes the form and Up moves focus back one field with
        /// Shift+Tab.
        /// </summary>
        private void txtVoucherNo_KeyDown(object sender, KeyEventArgs e)
        {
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
                SendKeys.Send("+{tab}");
            }
            else if (e.KeyCode == Keys.Return)
            {
                v_LastKeyPressed = "ENTER";
            }
        }
        /// <summary>
        /// Lets through only digits and backspace (character 8), so the voucher number holds only
        /// digits.
        /// </summary>
        private void txtVoucherNo_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsNumber(e.KeyChar) && e.KeyChar != (char)8)
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// Turns Enter into Tab so the form moves from field to field on Enter. While vf is true (a
        /// button has focus) Enter goes to the base handler and presses the button.
        /// </summary>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            if (vf == false)
            {
                if (msg.WParam.ToInt32() == (int)Keys.Enter)
                {
                    System.Windows.Forms.SendKeys.Send("{Tab}");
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
        /// Accepts only an account whose group code is 100201 or 100202 and shows its name. Any
        /// other code, an unknown code or an empty box shows a message and queues Shift+Tab to send
        /// focus back to the field.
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

                    if (dt.Rows.Count > 0 && (dt.Rows[0]["ACTGROUPCODE"].ToString() == "100201" || dt.Rows[0]["ACTGROUPCODE"].ToString() == "100202")) //--CASH,BANK
                    {
                        txtAccountName.Text = dt.Rows[0]["ACCOUNTNAME"].ToString();
                    }
                    else
                    {                       
                        MessageBox.Show("Payment received can be throught 'CASH' and 'BANK' only", "Message", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        SendKeys.Send("+{TAB}");
                    }
                }
                catch (Exception ae)
                {
                    MessageBox.Show(ae.Message, "Message", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
            else
            {               
                MessageBox.Show("Invalid CASH/BANK code", "Mandatory field", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                SendKeys.Send("+{TAB}");
            }
        }
        private void dataGridView1_Enter(object sender, EventArgs e)
        {
            v_HelpInvokedAtTextBox = string.Empty;
        }
        /// <summary>
        /// Double-clicking either account-code column (AccountCode or AccountCode2, since the match
        /// uses Contains) opens the account list for that cell.
        /// </summary>
        private void dataGridView1_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (dataGridView1.Columns[e.ColumnIndex].Name.ToUpper().Contains("ACCOUNTCODE"))
            {
                v_HelpInvokedAtTextBox = string.Empty;
                DisplayAccounts();
            }
        }
        /// <summary>
        /// Keys in the grid: F1 opens the account list and F3 opens AccountMaster for the code
        /// being typed in an account-code column; F12 in NARRATION copies the previous row's
        /// narration and moves on; Escape outside the ACCOUNTCODE column jumps to that row's
        /// account code, and Escape in it moves to Save. Any other key in AMOUNT recalculates the
        /// total.
        /// </summary>
        private void dataGridView1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1 && dataGridView1.Columns[dataGridView1.CurrentCell.ColumnIndex].Name.ToUpper().Contains("ACCOUNTCODE"))
            {
                v_HelpInvokedAtTextBox = string.Empty;
                DisplayAccounts();
            }
            else if (e.KeyCode == Keys.F3 && dataGridView1.Columns[dataGridView1.CurrentCell.ColumnIndex].Name.ToUpper().Contains("ACCOUNTCODE"))
            {
                AccountMaster objMenu = new AccountMaster(dataGridView1.CurrentCell.EditedFormattedValue.ToString());
                objMenu.ShowDialog();
            }
            else if (e.KeyCode == Keys.F12 && dataGridView1.Columns[dataGridView1.CurrentCell.ColumnIndex].Name == "NARRATION" && dataGridView1.CurrentRow.Index > 0)
            {
                dataGridView1.CurrentCell.Value = dataGridView1.Rows[dataGridView1.CurrentRow.Index - 1].Cells["NARRATION"].EditedFormattedValue.ToString();
                SendKeys.Send("{TAB}");
            }
            else if (e.KeyCode == Keys.Escape && dataGridView1.Columns[dataGridView1.CurrentCell.ColumnIndex].Name != "ACCOUNTCODE")
            {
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
        /// Clears every cell of the current row, used when the main account code of a row is
        /// blanked out.
        /// </summary>
        private void InitDataGridView1Row()
        {
            for (int li_cnt = 0; li_cnt < dataGridView1.ColumnCount; li_cnt++)
            {
                dataGridView1.CurrentRow.Cells[li_cnt].Value = DBNull.Value;
            } 
        }
        /// <summary>
        /// Runs after editing a cell. In the ACCOUNTCODE or ACCOUNTCODE2 columns it validates the
        /// code and fills the matching name column; in AMOUNT it normalises the value and refreshes
        /// the total.
        /// </summary>
        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridView1.Columns[e.ColumnIndex].Name.ToUpper().Contains("ACCOUNTCODE"))
            {
                // A code that was cleared: in the main ACCOUNTCODE column the whole row is wiped
                // and focus steps back; clearing ACCOUNTCODE2 only leaves its name to be handled
                // below.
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

                if (!string.IsNullOrEmpty(dataGridView1.CurrentCell.EditedFormattedValue.ToString()))
                {
                    //..Get Account name of the account code entered
                    DataTable dtAccounts = new DataTable();
                    DataTable dtOPBalance = new DataTable();


                    Property.FY = MyGlobals.G_FY;
                    Property.ACCOUNTCODE = dataGridView1.CurrentCell.EditedFormattedValue.ToString();
                    // The transaction date goes with the account lookup, so the opening balance
                    // shown is the one for that date.
                    Property.XDT1 = Convert.ToDateTime(dtpTransdate.Text);
                    dtAccounts = ObjSml.Common_AccountDetails(Property);
                    dtOPBalance = ObjSml.Accounts_OpeningBalance(Property);

                    if (dtAccounts.Rows.Count > 0)
                    {
                        // The name column is chosen by the edited column, ACCOUNTCODE filling
                        // ACCOUNTNAME and ACCOUNTCODE2 filling ACCOUNTNAME2; the next line appends
                        // ADDRESS1 straight after the name with no separator.
                        dataGridView1.CurrentRow.Cells[dataGridView1.Columns[e.ColumnIndex].Name.ToUpper() == "ACCOUNTCODE" ? "ACCOUNTNAME" : "ACCOUNTNAME2"].Value = dtAccounts.Rows[0]["ACCOUNTNAME"].ToString();
                        dataGridView1.CurrentRow.Cells[dataGridView1.Columns[e.ColumnIndex].Name.ToUpper() == "ACCOUNTCODE" ? "ACCOUNTNAME" : "ACCOUNTNAME2"].Value += dtAccounts.Rows[0]["ADDRESS1"].ToString();

                        ////---Get opening balance and display
                       if (dtOPBalance.Rows.Count>0)
                        txtOpBalaAmt2.Text = Math.Abs(Convert.ToDecimal(dtOPBalance.Rows[0]["OPBALAMT"].ToString())).ToString() + " " + ((Convert.ToDecimal(dtOPBalance.Rows[0]["OPBALAMT"].ToString()) < 0) ? "Cr" : "Dr");

                        // Moves on to the next cell once the code is accepted.
                        SendKeys.Send("{TAB}");
                    }
                    else
                    {
                        MessageBox.Show("Invalid account code", "Message", MessageBoxButtons.OK, MessageBoxIcon.Hand);

                        // An unknown code steps focus back and clears the cell so it can be typed
                        // again.
                        SendKeys.Send("+{TAB}");
                        dataGridView1.CurrentCell.Value = DBNull.Value;

                    }
                }
            }
            else if (dataGridView1.Columns[e.ColumnIndex].Name == "AMOUNT")
            {
                // A blank amount becomes 0.00, and any value is stored with two decimals, so
                // "12.5" becomes "12.50".
                dataGridView1.CurrentCell.Value = Convert.ToDecimal(dataGridView1.CurrentCell.EditedFormattedValue.ToString().Trim().Length != 0 ? dataGridView1.CurrentCell.EditedFormattedValue.ToString() : "0.00").ToString("0.00");
                CalculateRows();
            }
        }
        /// <summary>
        /// Sums AMOUNT over rows whose ACCOUNTCODE is not blank, treating a blank amount as 0, and
        /// shows the result with two decimals; for example rows of 100, blank and 50 give "150.00".
        /// EditedFormattedValue is read so a value still being typed is counted.
        /// </summary>
        private void CalculateRows()
        {
            x_Amount = 0;
            for (int li_cnt = 0; li_cnt < dataGridView1.Rows.Count; li_cnt++)
            {
                if (!(string.IsNullOrEmpty(dataGridView1.Rows[li_cnt].Cells["ACCOUNTCODE"].EditedFormattedValue.ToString().Trim())))
                {
                    x_Amount = x_Amount + Convert.ToDecimal(dataGridView1.Rows[li_cnt].Cells["AMOUNT"].EditedFormattedValue.ToString().Trim().Length != 0 ? dataGridView1.Rows[li_cnt].Cells["AMOUNT"].EditedFormattedValue.ToString() : "0.00");
                }
            }
            txtTotalPymtAmt.Text = x_Amount.ToString("0.00");
        }
        /// <summary>
        /// Posts, reposts or deletes the voucher shown, depending on x_Recno, within one
        /// transaction on Conn. Errors are shown in a message box and not rethrown, so callers
        /// carry on the same way after a failure.
        /// </summary>
        private void WriteReceipts()
        {
            try
            {
                                
                Int32 li_corridno = 0;
                // Recomputes the on-screen total before posting.
                CalculateRows();
                Conn.Open();
                Tran = Conn.BeginTransaction();

                if (x_Recno != 0)//--Modify mode - reverse previous entry
                {
                    // Removes the ledger entries already stored under this voucher number for
                    // RECEIPTS, so the rows can be written again (update) or simply dropped
                    // (delete).
                    SqlCommand cmd_rev = new SqlCommand("LedgerInsert_Reverse", Conn);
                    cmd_rev.CommandType = CommandType.StoredProcedure;
                    cmd_rev.Parameters.Add("@P_FY", SqlDbType.VarChar).Value = MyGlobals.G_FY;
                    cmd_rev.Parameters.Add("@P_VOUCHERNO", SqlDbType.VarChar).Value = txtVoucherNo.Text;
                    cmd_rev.Parameters.Add("@P_PASSEDFROM", SqlDbType.VarChar).Value = "RECEIPTS";
                    cmd_rev.Transaction = Tran;
                    v_Count = cmd_rev.ExecuteNonQuery();
                }

                // x_Recno is 0 for a new voucher, 1 for a loaded one and 2 for a delete, which
                // only reverses. A new voucher takes its number from NextVoucherNo just before
                // posting, and an edited voucher keeps the number already shown.
                if (x_Recno == 0 || x_Recno == 1)
                {
                    // A new voucher gets its number only now, when it is posted.
                    if (x_Recno == 0) txtVoucherNo.Text = NextVoucherNo();

                    for (int li_cnt = 0; li_cnt < dataGridView1.Rows.Count; li_cnt++)
                    {
                        if (!string.IsNullOrEmpty(dataGridView1.Rows[li_cnt].Cells["ACCOUNTCODE"].EditedFormattedValue.ToString().Trim()))
                        {
                            // A blank amount counts as 0, and rows with a zero amount are skipped,
                            // so they post nothing and take no ordinal number.
                            v_Amount = Convert.ToDecimal(dataGridView1.Rows[li_cnt].Cells["AMOUNT"].EditedFormattedValue.ToString().Trim().Length != 0 ? dataGridView1.Rows[li_cnt].Cells["AMOUNT"].EditedFormattedValue.ToString() : "0");
                            if (v_Amount == 0) continue;

                            //..Insert into Ledger table
                            SqlCommand cmd = new SqlCommand("LedgerInsert_Forward", Conn);
                            cmd.CommandType = CommandType.StoredProcedure;
                            cmd.Parameters.Add("@P_FY", SqlDbType.VarChar).Value = MyGlobals.G_FY;
                            cmd.Parameters.Add("@P_TRANSDATE", SqlDbType.DateTime).Value = Convert.ToDateTime(dtpTransdate.Text);
                            cmd.Parameters.Add("@P_VOUCHERNO", SqlDbType.VarChar).Value = txtVoucherNo.Text;
                            cmd.Parameters.Add("@P_PACCOUNTCODE", SqlDbType.VarChar).Value = txtAccountCode.Text;
                            cmd.Parameters.Add("@P_ACCOUNTCODE", SqlDbType.VarChar).Value = dataGridView1.Rows[li_cnt].Cells["ACCOUNTCODE"].EditedFormattedValue.ToString();
                            cmd.Parameters.Add("@P_TTYPE", SqlDbType.VarChar).Value = "C";
                            cmd.Parameters.Add("@P_AMOUNT", SqlDbType.Decimal).Value = v_Amount == 0 ? 0 : v_Amount;
                            cmd.Parameters.Add("@P_TRANSID", SqlDbType.VarChar).Value = dataGridView1.Rows[li_cnt].Cells["TRANSID"].EditedFormattedValue.ToString().Trim().Length != 0 ? dataGridView1.Rows[li_cnt].Cells["TRANSID"].EditedFormattedValue.ToString() : null;
                            cmd.Parameters.Add("@P_ACCOUNTCODE2", SqlDbType.VarChar).Value = dataGridView1.Rows[li_cnt].Cells["ACCOUNTCODE2"].EditedFormattedValue.ToString().Length != 0 ? dataGridView1.Rows[li_cnt].Cells["ACCOUNTCODE2"].EditedFormattedValue.ToString() : null;
                            cmd.Parameters.Add("@P_NARRATION", SqlDbType.VarChar).Value = dataGridView1.Rows[li_cnt].Cells["NARRATION"].EditedFormattedValue.ToString().Trim().Length != 0 ? dataGridView1.Rows[li_cnt].Cells["NARRATION"].EditedFormattedValue.ToString() : null;
                            cmd.Parameters.Add("@P_POSTEDYN", SqlDbType.VarChar).Value = "Y";
                            cmd.Parameters.Add("@P_POSTEDON", SqlDbType.DateTime).Value = dtpTransdate.Text;
                            cmd.Parameters.Add("@P_PASSEDFROM", SqlDbType.VarChar).Value = "RECEIPTS";
                            // li_corridno is raised once per posted row, and the debit below
                            // reuses the same value, so both entries of a pair share one ordinal;
                            // posting rows 1 and 3 of the grid gives ordinals 1 and 2.
                            cmd.Parameters.Add("@P_Ordinalno", SqlDbType.Int).Value = ++li_corridno;
                            cmd.Parameters.Add("@P_USERID", SqlDbType.VarChar).Value = MyGlobals.G_USERID;
                            cmd.Transaction = Tran;
                            v_Count = cmd.ExecuteNonQuery();

                            //..Insert into Ledger table
                            SqlCommand cmd1 = new SqlCommand("LedgerInsert_Forward", Conn);
                            cmd1.CommandType = CommandType.StoredProcedure;
                            cmd1.Parameters.Add("@P_FY", SqlDbType.VarChar).Value = MyGlobals.G_FY;
                            cmd1.Parameters.Add("@P_TRANSDATE", SqlDbType.DateTime).Value = Convert.ToDateTime(dtpTransdate.Text);
                            cmd1.Parameters.Add("@P_VOUCHERNO", SqlDbType.VarChar).Value = txtVoucherNo.Text;
                            cmd1.Parameters.Add("@P_PACCOUNTCODE", SqlDbType.VarChar).Value = txtAccountCode.Text;
                            cmd1.Parameters.Add("@P_ACCOUNTCODE", SqlDbType.VarChar).Value = txtAccountCode.Text;
                            cmd1.Parameters.Add("@P_TTYPE", SqlDbType.VarChar).Value = "D";
                            cmd1.Parameters.Add("@P_AMOUNT", SqlDbType.Decimal).Value = v_Amount == 0 ? 0 : v_Amount;
                            cmd1.Parameters.Add("@P_TRANSID", SqlDbType.VarChar).Value = dataGridView1.Rows[li_cnt].Cells["TRANSID"].EditedFormattedValue.ToString().Trim().Length != 0 ? dataGridView1.Rows[li_cnt].Cells["TRANSID"].EditedFormattedValue.ToString() : null;
                            cmd1.Parameters.Add("@P_ACCOUNTCODE2", SqlDbType.VarChar).Value = txtAccountCode.Text;
                            cmd1.Parameters.Add("@P_NARRATION", SqlDbType.VarChar).Value = dataGridView1.Rows[li_cnt].Cells["NARRATION"].EditedFormattedValue.ToString().Trim().Length != 0 ? dataGridView1.Rows[li_cnt].Cells["NARRATION"].EditedFormattedValue.ToString() : null;
                            cmd1.Parameters.Add("@P_POSTEDYN", SqlDbType.VarChar).Value = "Y";
                            cmd1.Parameters.Add("@P_POSTEDON", SqlDbType.DateTime).Value = dtpTransdate.Text;
                            cmd1.Parameters.Add("@P_PASSEDFROM", SqlDbType.VarChar).Value = "RECEIPTS";
                            cmd1.Parameters.Add("@P_Ordinalno", SqlDbType.Int).Value = li_corridno;
                            cmd1.Parameters.Add("@P_USERID", SqlDbType.VarChar).Value = MyGlobals.G_USERID;
                            cmd1.Transaction = Tran;
                            v_Count = cmd1.ExecuteNonQuery();
                        }
                    }
                }
                Tran.Commit();
            }
            catch (Exception ex)
            {
                // Rolls back only when a transaction was started and is still attached to a
                // connection, then shows the error.
                if (Tran != null && Tran.Connection != null) Tran.Rollback();
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Runs on success and failure alike, so the connection never stays open between
                // saves.
                Conn.Close();
            }
        }
        /// <summary>
        /// The Designer attaches this and btnCancel_Leave to Save, Delete and Cancel, so vf tracks
        /// focus on any of the three buttons.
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
        /// The form closes afterwards when it was opened for a given voucher; otherwise focus
        /// returns to the voucher number, whose Enter handler resets the form.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // x_Recno = 2 makes WriteReceipts reverse the loaded voucher and post nothing.
            x_Recno = 2;
            WriteReceipts();
            if (v_CalledRoutine)
                Close();
            else
                txtVoucherNo.Focus();
        }
        /// <summary>
        /// After posting, a called form closes, and otherwise focus goes back to the voucher number
        /// so txtVoucherNo_Enter clears the form for the next voucher.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            WriteReceipts();

            if (v_CalledRoutine)
                Close();
            else
                txtVoucherNo.Focus();
        }
        private void btnSave_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
            else if (e.KeyCode == Keys.Up)
            {
                SendKeys.Send("+{TAB}");
            }
        }
        /// <summary>
        /// Escape closes the form, Up steps back with Shift+Tab, and F1 opens the account list
        /// limited to the cash and bank groups.
        /// </summary>
        private void txtAccountCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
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
        /// Records which field had focus before opening the voucher list, because the closing
        /// handler moves focus by a different number of tabs for each.
        /// </summary>
        private void DisplayVoucherList()
        {
            if (dtpTransdate.Focused.ToString().ToUpper() == "TRUE")
            {
                v_HelpInvokedAtTextBox = "VOUCHERDATE";
            }
            else if (txtVoucherNo.Focused.ToString().ToUpper() == "TRUE")
            {
                v_HelpInvokedAtTextBox = "VOUCHERNO";
            }
            else
            {
                v_HelpInvokedAtTextBox = string.Empty;
            }

            Help_AccountVoucherList objVoucherList = new Help_AccountVoucherList("RECEIPTS");
            objVoucherList.Closing += new System.ComponentModel.CancelEventHandler(objVoucherList_Closing);
            objVoucherList.ShowDialog();
        }
        /// <summary>
        /// Runs when the voucher list closes. On Enter or double-click it copies the chosen date
        /// and number in and queues Tabs; the count depends on which field opened the list. When
        /// the list was opened from the voucher number, leaving that field on the way runs
        /// txtVoucherNo_Leave, which loads the voucher. Any other way of closing just clears
        /// v_HelpInvokedAtTextBox.
        /// </summary>
        protected void objVoucherList_Closing(object sender, EventArgs e)
        {       
            Help_AccountVoucherList objHelp = (Help_AccountVoucherList)sender;

            if (objHelp.v_KeyPressed == "ENTER" || objHelp.v_KeyPressed == "DOUBLECLICK")
            {
                dtpTransdate.Value = objHelp._voucharDate;
                txtVoucherNo.Text = objHelp.v_VoucherNo;
                if (v_HelpInvokedAtTextBox == "VOUCHERDATE")
                    SendKeys.Send("{tab 4}");
                else
                    SendKeys.Send("{tab 3}");
                                    
            }
            else
                v_HelpInvokedAtTextBox = string.Empty; 
        }
        private void txtVoucherNo_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            DisplayVoucherList();
        }
        /// <summary>
        /// Draws row numbers in the row header, zero-padded to the digit count of the row count, so
        /// with 30 rows they read 01 to 30. The header width grows to fit the text plus 20 pixels
        /// but is never made smaller.
        /// </summary>
        private void dataGridView1_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            string x = (e.RowIndex + 1).ToString();
            while (x.Length < dataGridView1.RowCount.ToString().Length)
            {
                x = "0" + x;
            }

            SizeF size = e.Graphics.MeasureString(x, this.Font);
            if (dataGridView1.RowHeadersWidth < (int)(size.Width + 20)) dataGridView1.RowHeadersWidth = (int)(size.Width + 20);

            Brush b = SystemBrushes.ControlText;
            e.Graphics.DrawString(x, this.Font, b, e.RowBounds.Location.X + 15, e.RowBounds.Location.Y + ((e.RowBounds.Height - size.Height) / 2));
        }

        /// <summary>
        /// In standalone mode focus goes to the date picker and Tab and End are queued to continue
        /// along the tab order; a called form simply closes.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (!v_CalledRoutine)
            {                
                dtpTransdate.Focus();
                SendKeys.Send("{tab}{END}");
            }
            else
                Close();
        }
        /// <summary>
        /// Opens the account list seeded with the header code or the text being typed in the
        /// current cell. For the header it passes the two group codes txtAccountCode_Leave accepts,
        /// joined in one string, and for the grid it passes null.
        /// </summary>
        private void DisplayAccounts()
        {
            Help_AccountList objHelp = new Help_AccountList(v_HelpInvokedAtTextBox == "txtAccountCode" ? txtAccountCode.Text : dataGridView1.CurrentCell.EditedFormattedValue.ToString(), v_HelpInvokedAtTextBox == "txtAccountCode" ? "100201','100202" : null);
            objHelp.Closing += new System.ComponentModel.CancelEventHandler(objAccountHelpList_Closing);
            objHelp.ShowDialog();
        }
        /// <summary>
        /// On Enter or double-click it queues F2 so the grid cell is in edit mode, writes the
        /// chosen code into the header box or the current cell, then queues Tab so the usual Leave
        /// or CellEndEdit validation runs and fills in the name.
        /// </summary>
        protected void objAccountHelpList_Closing(object sender, EventArgs e)
        {
            Help_AccountList objHelp = (Help_AccountList)sender;

            if (objHelp.v_KeyPressed == "ENTER" || objHelp.v_KeyPressed == "DOUBLECLICK")
            {
                SendKeys.Send("{F2}");
                if (v_HelpInvokedAtTextBox == "txtAccountCode")
                    txtAccountCode.Text = objHelp.v_AccountCode;
                else
                    dataGridView1.CurrentCell.Value = objHelp.v_AccountCode;

                SendKeys.Send("{TAB}");
            }
        }
        /// <summary>
        /// Clicking the voucher number clears the grid; in standalone mode it also proposes the
        /// next number and moves the caret to its end.
        /// </summary>
        private void txtVoucherNo_Click(object sender, EventArgs e)
        {
            dataGridView1.DataSource = InitdataGridView1();
            if (!v_CalledRoutine)
            {
                txtVoucherNo.Text = NextVoucherNo();
                SendKeys.Send("{end}");
            }
        }

        /// <summary>
        /// Hides the F12 hint outside the narration column and shows it only in narration cells
        /// below the first row. Entering either account-code column saves its current value in
        /// v_AccountCode for CellEndEdit and clears the opening-balance box.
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
        /// Loads the voucher whose number was typed. x_Recno goes back to 0 first, so an unknown
        /// number leaves the form in new-voucher mode with the grid as it was. The lookup must
        /// return at least two tables, header then lines, with a header row for the voucher to
        /// count as found.
        /// </summary>
        private void txtVoucherNo_Leave(object sender, EventArgs e)
        {          
            {
                x_Recno = 0;
                v_StartingRownum = 0;

                DataSet ds = new DataSet();
                Property.FY = MyGlobals.G_FY;
                Property.VOUCHERNO = txtVoucherNo.Text;
                Property.PASSEDFROM = "RECEIPTS";
                Property.TTYPE = "C";
                ds = ObjSml.Accounts_VoucherDetails(Property);

                if (ds.Tables.Count > 1 && ds.Tables[0].Rows.Count > 0)
                {
                    x_Recno = 1;
                    txtAccountCode.Text = ds.Tables[0].Rows[0]["PACCOUNTCODE"].ToString();
                    dtpTransdate.Text = Convert.ToDateTime(ds.Tables[0].Rows[0]["TRANSDATE"].ToString()).ToString("dd/MM/yyyy");                    
                    
                        if (ds.Tables[1].Rows.Count > 0) //---Coadetails
                        {
                            // Only a called form passes an account code; the first line with that
                            // account and exactly v_TransAmt becomes the row to show.
                            if (!string.IsNullOrEmpty(p_AccountCode))
                            {
                                for (int x = 0; x < ds.Tables[1].Rows.Count; x++)
                                {
                                    if (ds.Tables[1].Rows[x]["AccountCode"].ToString() == p_AccountCode && Convert.ToDecimal(ds.Tables[1].Rows[x]["AMOUNT"].ToString()) == v_TransAmt)
                                    {
                                        v_StartingRownum = x;
                                        break;
                                    }
                                }
                            }
                            // Pads the lines up to v_maxrows, or adds one blank row when there are
                            // already 30 or more: 12 lines get 18 blank rows, and 35 lines get 1,
                            // making 36.
                            v_Count = ds.Tables[1].Rows.Count < v_maxrows ? v_maxrows - ds.Tables[1].Rows.Count : 1;
                            for (int x = 0; x < v_Count; x++)
                            {
                                ds.Tables[1].Rows.Add();
                            }

                            dataGridView1.DataSource = ds.Tables[1];

                            // For a called form, scrolls to the matching line, puts the current
                            // cell on it and selects the Amount column; a match in row 0 leaves
                            // the grid as it is.
                            if (v_CalledRoutine && v_StartingRownum != 0)
                            {
                                dataGridView1.FirstDisplayedScrollingRowIndex = v_StartingRownum;
                                dataGridView1.CurrentCell = dataGridView1[0,v_StartingRownum == 0 ? dataGridView1.Rows.Count - 1 : v_StartingRownum];
                                dataGridView1.Columns["Amount"].Selected = true;
                            }
                        }

                    // A loaded voucher switches Save to "Update" and enables Delete; WriteReceipts
                    // then reverses the old entries before posting the grid again.
                    btnSave.Text = "&Update";
                    btnDelete.Enabled = true;                    
                }

                // Runs in both outcomes, so the total always reflects the grid now shown.
                CalculateRows();
            }
        }

        /// <summary>
        /// In standalone mode entering the voucher number starts a fresh voucher: the form is reset
        /// and the next number proposed. A called form keeps the passed number so it can be loaded
        /// when the field is left.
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
        
    }
}
