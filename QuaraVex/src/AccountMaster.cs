using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using QuaraVexBal;
using QuaraVexPal;

namespace QuaraVex
{
    public partial class AccountMaster : Form
    {
        PropertyCls Property = new PropertyCls(); SelectFromMasterList ObjSml = new SelectFromMasterList();
        SqlConnection Conn; SqlTransaction Tran = null; int v_Count, x_Recno = 0;
        Boolean _Success = true; Boolean vf = false;
        Boolean v_CalledRoutine = false; DialogResult v_DialogResult;

        public AccountMaster()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Opened with F3 from another screen for the code typed there. The Tab press leaves the
        /// code box, which runs the lookup. Save, Delete and Cancel close the form instead of
        /// resetting it.
        /// </summary>
        public AccountMaster(string p_accountcode)
        {
            InitializeComponent();
            v_CalledRoutine = true;
            txtAccountCode.Text = p_accountcode;
            SendKeys.Send("{tab}");
        }

        private void AccountMaster_Load(object sender, EventArgs e)
        {
            Property.SEARCHKEY = string.Empty;
            ddlStateCode.DataSource = ObjSml.Lov_StateList(Property);
            ddlActGroupCode.DataSource = ObjSml.Lov_AccountGroups(Property);
            // When the form is opened with a code, Reset is skipped so the prefilled code is not
            // cleared; a new account still starts in the firm's own state.
            if (v_CalledRoutine == false)
            {
                Reset();
            }
            else ddlStateCode.SelectedValue = MyGlobals.G_STATECODE;
        }

        /// <summary>
        /// Back to a new account (x_Recno 0): empty boxes, the firm's own state, today's start date.
        /// </summary>
        void Reset()
        {
            x_Recno = 0; _Success = true;
            Utility.ClearTexBoxes(this);
            ddlStateCode.SelectedValue = MyGlobals.G_STATECODE;
            dtpStartDate.Value = DateTime.Today;
            btnSave.Text = "&Save"; btnDelete.Enabled = false;
            txtAccountCode.Focus();
        }

        private void txtAccountCode_Enter(object sender, EventArgs e)
        {
            if (v_CalledRoutine == false)
            {
                Reset();
            }
        }

        private void txtAccountCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                DisplayAccounts();
            }
        }

        private void txtAccountCode_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            DisplayAccounts();
        }

        void DisplayAccounts()
        {
            Help_AccountList ObjAccountHelpList = new Help_AccountList(txtAccountCode.Text, null);
            ObjAccountHelpList.Closing += new CancelEventHandler(objAccountHelpList_Closing);
            ObjAccountHelpList.ShowDialog();
        }

        void objAccountHelpList_Closing(object sender, CancelEventArgs e)
        {
            Help_AccountList ObjAccountHelpList = (Help_AccountList)sender;
            // Only a choice made with Enter or a double click fills the code. The Tab press then
            // runs the lookup.
            if ((ObjAccountHelpList.v_KeyPressed == "ENTER") || (ObjAccountHelpList.v_KeyPressed == "DOUBLECLICK"))
            {
                txtAccountCode.Text = ObjAccountHelpList.v_AccountCode;
                SendKeys.Send("{TAB}");
            }
        }

        /// <summary>
        /// Sets x_Recno to 0 (insert) by default and to 1 (update) only when the code is found, so
        /// Save picks the stored procedure from what this lookup returned.
        /// </summary>
        private void txtAccountCode_Leave(object sender, EventArgs e)
        {
            x_Recno = 0;
            if (txtAccountCode.Text.Trim().Length != 0)
            {
                Property.FY = MyGlobals.G_FY;
                Property.ACCOUNTCODE = txtAccountCode.Text.Trim();
                DataTable dt = ObjSml.Common_AccountDetails(Property);
                if (dt.Rows.Count > 0)
                {
                    x_Recno = 1;
                    txtAccountName.Text = dt.Rows[0]["ACCOUNTNAME"].ToString();
                    txtAddress1.Text = dt.Rows[0]["ADDRESS1"].ToString();
                    txtAddress2.Text = dt.Rows[0]["ADDRESS2"].ToString();
                    txtAddress3.Text = dt.Rows[0]["ADDRESS3"].ToString();
                    ddlStateCode.SelectedValue = dt.Rows[0]["STATECODE"].ToString();
                    txtGSTIN.Text = dt.Rows[0]["GSTIN"].ToString();
                    ddlActGroupCode.SelectedValue = dt.Rows[0]["ACTGROUPCODE"].ToString();
                    txtMobileno.Text = dt.Rows[0]["mobileno"].ToString();
                    txtMobileno2.Text = dt.Rows[0]["mobileno2"].ToString();
                    txtEmailid.Text = dt.Rows[0]["emailid"].ToString();
                    txtCD1.Text = dt.Rows[0]["CD1"].ToString();
                    txtMaxCrdAmt.Text = dt.Rows[0]["MAXCRDAMT"].ToString();
                    if (dt.Rows[0]["STARTDATE"].ToString().Trim().Length != 0)
                    {
                        dtpStartDate.Value = Convert.ToDateTime(dt.Rows[0]["STARTDATE"]);
                    }
                    // Once an existing account is found, Save runs an update and Delete becomes
                    // available.
                    btnSave.Text = "&Update"; btnDelete.Enabled = true;
                }
                else if ((v_DialogResult = MessageBox.Show("Account Code not found. Add ? ", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2)) == DialogResult.No)
                {
                    // Shift+Tab sends focus back to the code box, whose Enter handler resets the
                    // form.
                    SendKeys.Send("+{TAB}");
                }
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (txtAccountCode.Text.Trim().Length == 0)
            {
                MessageBox.Show("Enter Account Code", "Must Enter mandatory field", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtAccountCode.Focus();
            }
            else if (txtAccountName.Text.Trim().Length == 0)
            {
                MessageBox.Show("Enter Account Name", "Must enter mandatory field", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtAccountName.Focus();
            }
            else
            {
                WriteAccountMaster();
                if (_Success == false)
                {
                    return;
                }
                if (v_CalledRoutine == false)
                {
                    Reset();
                }
                else
                {
                    Close();
                }
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            x_Recno = 2;
            WriteAccountMaster();
            if (v_CalledRoutine == false)
            {
                Reset();
            }
            else
            {
                Close();
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (v_CalledRoutine == false)
            {
                Reset();
            }
            else
            {
                Close();
            }
        }

        /// <summary>
        /// Runs insert, update or delete by x_Recno (0 insert, 1 update, 2 delete) in one
        /// transaction; the procedures write AccountMaster and the account's AccountDetails row
        /// together.
        /// </summary>
        private void WriteAccountMaster()
        {
            _Success = true;
            try
            {
                Conn = MyGlobals.G_Conn(); Conn.Open(); Tran = Conn.BeginTransaction();
                SqlCommand cmd = new SqlCommand(x_Recno == 2 ? "AccountMaster_Delete" : x_Recno == 0 ? "AccountMaster_Insert" : "AccountMaster_Update", Conn);
                cmd.CommandType = CommandType.StoredProcedure;
                cmd.Parameters.Add("@P_AccountCode", SqlDbType.VarChar).Value = txtAccountCode.Text.Trim();
                if (x_Recno != 2)
                {
                    cmd.Parameters.Add("@P_AccountName", SqlDbType.VarChar).Value = txtAccountName.Text.Trim();
                    cmd.Parameters.Add("@P_Address1", SqlDbType.VarChar).Value = txtAddress1.Text.Trim();
                    cmd.Parameters.Add("@P_Address2", SqlDbType.VarChar).Value = txtAddress2.Text.Trim();
                    cmd.Parameters.Add("@P_Address3", SqlDbType.VarChar).Value = txtAddress3.Text.Trim();
                    cmd.Parameters.Add("@P_StateCode", SqlDbType.VarChar).Value = ddlStateCode.SelectedValue;
                    cmd.Parameters.Add("@P_gstin", SqlDbType.VarChar).Value = txtGSTIN.Text.Trim();
                    cmd.Parameters.Add("@P_ActGroupCode", SqlDbType.VarChar).Value = ddlActGroupCode.SelectedValue;
                    // Blank discount and credit limit boxes are sent as zero rather than failing
                    // the decimal conversion.
                    cmd.Parameters.Add("@P_CD1", SqlDbType.Decimal).Value = Convert.ToDecimal(txtCD1.Text.Trim().Length > 0 ? txtCD1.Text : "0");
                    cmd.Parameters.Add("@P_MaxCrdAmt", SqlDbType.Decimal).Value = Convert.ToDecimal(txtMaxCrdAmt.Text.Trim().Length > 0 ? txtMaxCrdAmt.Text : "0");
                    cmd.Parameters.Add("@P_StartDate", SqlDbType.DateTime).Value = dtpStartDate.Value.Date;
                    cmd.Parameters.Add("@P_Mobileno", SqlDbType.VarChar).Value = txtMobileno.Text.Trim();
                    cmd.Parameters.Add("@P_Mobileno2", SqlDbType.VarChar).Value = txtMobileno2.Text.Trim();
                    cmd.Parameters.Add("@P_Emailid", SqlDbType.VarChar).Value = txtEmailid.Text.Trim();
                    cmd.Parameters.Add("@P_UserID", SqlDbType.VarChar).Value = MyGlobals.G_USERID;
                }
                cmd.Transaction = Tran; v_Count = cmd.ExecuteNonQuery();
                Tran.Commit();
            }
            catch (Exception exc)
            {
                if (Tran != null && Tran.Connection != null) Tran.Rollback();
                _Success = false;
                MessageBox.Show(exc.Message);
            }
            finally
            {
                if (Conn.State == ConnectionState.Open)
                {
                    Conn.Close();
                }
                if (_Success == true)
                {
                    if ((v_Count > 0) && (x_Recno == 0))
                    {
                        MessageBox.Show("Account created successfully", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else if (x_Recno == 1)
                    {
                        MessageBox.Show("Account updated successfully", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else if (x_Recno == 2)
                    {
                        MessageBox.Show("Account deleted successfully", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
        }

        private void txtAmount_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits, backspace (char 8) and the decimal point can be typed into the
            // discount and credit limit boxes.
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != 8 && e.KeyChar.ToString() != ".")
            {
                e.Handled = true;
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
        /// Enter works as Tab except while a button has focus (vf), so Enter presses the button.
        /// Esc closes the form from any field.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                Close();
                return true;
            }
            if (vf == false && keyData == Keys.Enter)
            {
                SendKeys.Send("{Tab}");
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
