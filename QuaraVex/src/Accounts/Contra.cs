using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Configuration;
using QuaraVexBal;
using QuaraVexPal;

namespace QuaraVex.Accounts
{
    public class Contra : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtVoucherNo;
        private System.Windows.Forms.DateTimePicker dtpTransdate;
        private System.Windows.Forms.TextBox txtAccountCode;
        private System.Windows.Forms.TextBox txtAccountName;
        private System.Windows.Forms.TextBox txtAccountCode2;
        private System.Windows.Forms.TextBox txtAccountName2;
        private System.Windows.Forms.TextBox txtAmount;
        private System.Windows.Forms.TextBox txtNarration;
        private System.Windows.Forms.TextBox txtOpBalaAmt;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnSave;

        /// <summary>
        /// One connection serves the whole form. WriteContra opens it and always closes it.
        /// </summary>
        private SqlConnection Conn = new SqlConnection(ConfigurationManager.AppSettings["ConnectionString"]);
        private PropertyCls Property = new PropertyCls();
        private SelectFromMasterList ObjSml = new SelectFromMasterList();

        /// <summary>
        /// True while a button has focus, so Enter clicks the button instead of being turned into
        /// Tab.
        /// </summary>
        private bool vf = false;
        private bool v_CalledRoutine = false;
        private bool _Success = true;

        /// <summary>
        /// 0 is a new voucher, 1 an existing voucher loaded for update, and 2 a delete. WriteContra
        /// acts on this value.
        /// </summary>
        private int x_Recno = 0;
        private int v_Count = 0;

        private string v_HelpInvokedAtTextBox = string.Empty;

        private decimal v_Amount = 0;
        /// <summary>
        /// Shared with InsertLedger, which needs it to join the open transaction.
        /// </summary>
        private SqlTransaction Tran;

        public Contra()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Opens an existing voucher from another screen (AccountLedger); Contra_Load loads it, and
        /// Save and Cancel close the form.
        /// </summary>
        public Contra(DateTime p_VoucherDate, string p_Voucherno)
        {
            InitializeComponent();
            Reset();
            // When set, NextVoucherNo always returns "1", the voucher number box never resets the
            // form on focus, and Save, Delete and Cancel close the form.
            v_CalledRoutine = true;
            txtVoucherNo.Text = p_Voucherno;
            // The date is set after Reset, which would otherwise replace it with today or the
            // year's last day.
            dtpTransdate.Value = p_VoucherDate;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code
        private void InitializeComponent()
        {
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.txtVoucherNo = new System.Windows.Forms.TextBox();
            this.dtpTransdate = new System.Windows.Forms.DateTimePicker();
            this.txtAccountCode = new System.Windows.Forms.TextBox();
            this.txtAccountName = new System.Windows.Forms.TextBox();
            this.txtAccountCode2 = new System.Windows.Forms.TextBox();
            this.txtAccountName2 = new System.Windows.Forms.TextBox();
            this.txtAmount = new System.Windows.Forms.TextBox();
            this.txtNarration = new System.Windows.Forms.TextBox();
            this.txtOpBalaAmt = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(5, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(61, 13);
            this.label2.TabIndex = 21;
            this.label2.Text = "Voucher ID";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(5, 35);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(73, 13);
            this.label1.TabIndex = 20;
            this.label1.Text = "Voucher Date";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(5, 69);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(73, 13);
            this.label4.TabIndex = 22;
            this.label4.Text = "Deposit to (Dr)";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(5, 95);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(73, 13);
            this.label6.TabIndex = 23;
            this.label6.Text = "Drawn from (Cr)";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(5, 121);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(43, 13);
            this.label7.TabIndex = 24;
            this.label7.Text = "Amount";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(5, 147);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(50, 13);
            this.label8.TabIndex = 25;
            this.label8.Text = "Narration";
            // 
            // txtVoucherNo
            // 
            this.txtVoucherNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtVoucherNo.Location = new System.Drawing.Point(100, 9);
            this.txtVoucherNo.Name = "txtVoucherNo";
            this.txtVoucherNo.Size = new System.Drawing.Size(100, 20);
            this.txtVoucherNo.TabIndex = 2;
            this.txtVoucherNo.Enter += new System.EventHandler(this.txtVoucherNo_Enter);
            this.txtVoucherNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtVoucherNo_KeyDown);
            this.txtVoucherNo.Leave += new System.EventHandler(this.txtVoucherNo_Leave);
            this.txtVoucherNo.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtVoucherNo_MouseDoubleClick);
            // 
            // dtpTransdate
            // 
            this.dtpTransdate.CustomFormat = "dd/MM/yyyy";
            this.dtpTransdate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTransdate.Location = new System.Drawing.Point(100, 32);
            this.dtpTransdate.Name = "dtpTransdate";
            this.dtpTransdate.Size = new System.Drawing.Size(100, 20);
            this.dtpTransdate.TabIndex = 4;
            // 
            // txtAccountCode
            // 
            this.txtAccountCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAccountCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAccountCode.Location = new System.Drawing.Point(100, 66);
            this.txtAccountCode.MaxLength = 10;
            this.txtAccountCode.Name = "txtAccountCode";
            this.txtAccountCode.Size = new System.Drawing.Size(100, 20);
            this.txtAccountCode.TabIndex = 6;
            this.txtAccountCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtAccountCode_KeyDown);
            this.txtAccountCode.Leave += new System.EventHandler(this.txtAccountCode_Leave);
            this.txtAccountCode.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtAccountCode_MouseDoubleClick);
            // 
            // txtAccountName
            // 
            this.txtAccountName.BackColor = System.Drawing.Color.White;
            this.txtAccountName.ForeColor = System.Drawing.Color.Blue;
            this.txtAccountName.Location = new System.Drawing.Point(200, 66);
            this.txtAccountName.Name = "txtAccountName";
            this.txtAccountName.ReadOnly = true;
            this.txtAccountName.Size = new System.Drawing.Size(300, 20);
            this.txtAccountName.TabIndex = 7;
            this.txtAccountName.TabStop = false;
            // 
            // txtAccountCode2
            // 
            this.txtAccountCode2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAccountCode2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAccountCode2.Location = new System.Drawing.Point(100, 92);
            this.txtAccountCode2.MaxLength = 10;
            this.txtAccountCode2.Name = "txtAccountCode2";
            this.txtAccountCode2.Size = new System.Drawing.Size(100, 20);
            this.txtAccountCode2.TabIndex = 8;
            this.txtAccountCode2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtAccountCode_KeyDown);
            this.txtAccountCode2.Leave += new System.EventHandler(this.txtAccountCode_Leave);
            this.txtAccountCode2.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtAccountCode_MouseDoubleClick);
            // 
            // txtAccountName2
            // 
            this.txtAccountName2.BackColor = System.Drawing.Color.White;
            this.txtAccountName2.ForeColor = System.Drawing.Color.Blue;
            this.txtAccountName2.Location = new System.Drawing.Point(200, 92);
            this.txtAccountName2.Name = "txtAccountName2";
            this.txtAccountName2.ReadOnly = true;
            this.txtAccountName2.Size = new System.Drawing.Size(300, 20);
            this.txtAccountName2.TabIndex = 9;
            this.txtAccountName2.TabStop = false;
            // 
            // txtAmount
            // 
            this.txtAmount.Location = new System.Drawing.Point(100, 118);
            this.txtAmount.Name = "txtAmount";
            this.txtAmount.Size = new System.Drawing.Size(100, 20);
            this.txtAmount.TabIndex = 10;
            this.txtAmount.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtNarration
            // 
            this.txtNarration.Location = new System.Drawing.Point(100, 144);
            this.txtNarration.MaxLength = 254;
            this.txtNarration.Name = "txtNarration";
            this.txtNarration.Size = new System.Drawing.Size(400, 20);
            this.txtNarration.TabIndex = 12;
            // 
            // txtOpBalaAmt
            // 
            this.txtOpBalaAmt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txtOpBalaAmt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtOpBalaAmt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOpBalaAmt.ForeColor = System.Drawing.Color.Red;
            this.txtOpBalaAmt.Location = new System.Drawing.Point(119, 187);
            this.txtOpBalaAmt.Name = "txtOpBalaAmt";
            this.txtOpBalaAmt.ReadOnly = true;
            this.txtOpBalaAmt.Size = new System.Drawing.Size(105, 20);
            this.txtOpBalaAmt.TabIndex = 230;
            this.txtOpBalaAmt.TabStop = false;
            this.txtOpBalaAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(5, 191);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(108, 13);
            this.label3.TabIndex = 231;
            this.label3.Text = "Act Opening Balance";
            // 
            // btnSave
            // 
            this.btnSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnSave.ForeColor = System.Drawing.Color.Black;
            this.btnSave.Location = new System.Drawing.Point(260, 186);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 52;
            this.btnSave.Text = "&Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnSave.Enter += new System.EventHandler(this.btnCancel_Enter);
            this.btnSave.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnSave_KeyDown);
            this.btnSave.Leave += new System.EventHandler(this.btnCancel_Leave);
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnCancel.ForeColor = System.Drawing.Color.Black;
            this.btnCancel.Location = new System.Drawing.Point(343, 186);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 54;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.btnCancel.Enter += new System.EventHandler(this.btnCancel_Enter);
            this.btnCancel.Leave += new System.EventHandler(this.btnCancel_Leave);
            // 
            // btnDelete
            // 
            this.btnDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnDelete.ForeColor = System.Drawing.Color.Black;
            this.btnDelete.Location = new System.Drawing.Point(426, 186);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 56;
            this.btnDelete.Text = "&Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            this.btnDelete.Enter += new System.EventHandler(this.btnCancel_Enter);
            this.btnDelete.Leave += new System.EventHandler(this.btnCancel_Leave);
            // 
            // Contra
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.ClientSize = new System.Drawing.Size(520, 220);
            this.Controls.Add(this.txtOpBalaAmt);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtNarration);
            this.Controls.Add(this.txtAmount);
            this.Controls.Add(this.txtAccountName2);
            this.Controls.Add(this.txtAccountCode2);
            this.Controls.Add(this.txtAccountName);
            this.Controls.Add(this.txtAccountCode);
            this.Controls.Add(this.dtpTransdate);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtVoucherNo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Location = new System.Drawing.Point(1, 51);
            this.Name = "Contra";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Contra";
            this.Load += new System.EventHandler(this.Contra_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region
        /// <summary>
        /// Returns the form to a blank new voucher, dated today within the financial year (its last
        /// day after the year has ended).
        /// </summary>
        private void Reset()
        {
            this.x_Recno = 0;
            this.txtAccountCode.Text = string.Empty;
            this.txtAccountName.Text = string.Empty;
            this.txtAccountCode2.Text = string.Empty;
            this.txtAccountName2.Text = string.Empty;
            this.txtAmount.Text = string.Empty;
            this.txtNarration.Text = string.Empty;
            this.txtOpBalaAmt.Text = string.Empty;
            this.btnSave.Enabled = true;
            this.btnDelete.Enabled = false;
            this.btnSave.Text = "&Save";
            // A date before the year's start also gets the last day of the year, since both
            // out-of-range cases choose G_FYTO.
            this.dtpTransdate.Value = ((DateTime.Today < Convert.ToDateTime(MyGlobals.G_FYFROM) || DateTime.Today > Convert.ToDateTime(MyGlobals.G_FYTO)) ? Convert.ToDateTime(MyGlobals.G_FYTO) : System.DateTime.Today);
        }

        private string NextVoucherNo()
        {
            int tmpRecCount = 1;
            if (!v_CalledRoutine)
            {
                Property.FY = MyGlobals.G_FY;
                Property.PASSEDFROM = "CONTRA";
                DataTable dt = ObjSml.Accounts_MaxVoucherNo(Property);
                if (dt.Rows.Count > 0)
                    tmpRecCount = Convert.ToInt32(dt.Rows[0]["VOUCHERNO"].ToString());
            }
            // The value read is returned unchanged. It is "1" when no row comes back or when the
            // form was opened for a given voucher.
            return tmpRecCount.ToString();
        }

        private void Contra_Load(object sender, EventArgs e)
        {
            // End puts the caret after the proposed voucher number. A voucher passed in is loaded
            // at once.
            if (!v_CalledRoutine)
                SendKeys.Send("{END}");
            else
                txtVoucherNo_Leave(sender, e);
        }

        private void txtVoucherNo_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                DisplayVoucherList();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (vf == false)
            {
                // Message parameter 13 is Enter. It moves focus to the next control as Tab would,
                // and returning true stops further handling.
                if (msg.WParam.ToInt32() == 13)
                {
                    System.Windows.Forms.SendKeys.Send("{Tab}");
                    return true;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void txtAccountCode_KeyDown(object sender, KeyEventArgs e)
        {
            // Both account boxes share these handlers. This name tells the help list which box to
            // fill.
            v_HelpInvokedAtTextBox = ((TextBox)sender).Name;
            if (e.KeyCode == Keys.F1)
            {
                DisplayAccounts();
            }
            else if (e.KeyCode == Keys.F3)
            {
                // F3 opens the account master for the typed code and waits until it closes.
                AccountMaster objAccDetails = new AccountMaster(((TextBox)sender).Text);
                objAccDetails.ShowDialog();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        private void txtAccountCode_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            v_HelpInvokedAtTextBox = ((TextBox)sender).Name;
            DisplayAccounts();
        }

        /// <summary>
        /// Both sides of a contra are cash or bank accounts, so the lookup lists only those two
        /// groups.
        /// </summary>
        private void DisplayAccounts()
        {
            // Two group codes go in one string, joined by ','.
            Help_AccountList accList = new Help_AccountList(v_HelpInvokedAtTextBox == "txtAccountCode" ? txtAccountCode.Text : txtAccountCode2.Text, "100201','100202");
            accList.Closing += new CancelEventHandler(objAccountHelpList_Closing);
            accList.ShowDialog();
        }

        protected void objAccountHelpList_Closing(object sender, EventArgs e)
        {
            Help_AccountList formClosing = (Help_AccountList)sender;
            // Only a selection by Enter or double-click copies the code. Tab then fires Leave,
            // which fills the name.
            if (formClosing.v_KeyPressed == "ENTER" || formClosing.v_KeyPressed == "DOUBLECLICK")
            {
                if (v_HelpInvokedAtTextBox == "txtAccountCode")
                    txtAccountCode.Text = formClosing.v_AccountCode;
                else
                    txtAccountCode2.Text = formClosing.v_AccountCode;
                SendKeys.Send("{TAB}");
            }
        }

        /// <summary>
        /// Shows the name and the opening balance of the account just typed, in the name box beside
        /// it.
        /// </summary>
        private void txtAccountCode_Leave(object sender, EventArgs e)
        {
            TextBox txtCode = (TextBox)sender;
            TextBox txtName = (txtCode == txtAccountCode ? txtAccountName : txtAccountName2);
            txtName.Text = string.Empty;
            if (!(string.IsNullOrEmpty(txtCode.Text)))
            {
                Property.FY = MyGlobals.G_FY;
                Property.ACCOUNTCODE = txtCode.Text;
                // The opening balance is taken as of the voucher date.
                Property.XDT1 = Convert.ToDateTime(this.dtpTransdate.Text);
                DataTable dt = ObjSml.Common_AccountDetails(Property);
                DataTable dt1 = ObjSml.Accounts_OpeningBalance(Property);
                if (dt.Rows.Count > 0)
                {
                    txtName.Text = dt.Rows[0]["ACCOUNTNAME"].ToString();
                    if (dt1.Rows.Count > 0)
                    {
                        // A negative balance shows as Cr and any other value as Dr; -1500 shows
                        // "1500 Cr". If no balance row comes back, the previous text stays.
                        txtOpBalaAmt.Text = Math.Abs(Convert.ToDecimal(dt1.Rows[0]["OPBALAMT"].ToString())).ToString() + " " + ((Convert.ToDecimal(dt1.Rows[0]["OPBALAMT"].ToString()) < 0) ? "Cr" : "Dr");
                    }
                }
            }
        }

        /// <summary>
        /// Posts the voucher in one transaction: a loaded voucher's entries are reversed first, then
        /// the amount is debited to the first account and credited to the second, each line naming
        /// the other account. A deleted voucher (x_Recno = 2) is only reversed.
        /// </summary>
        private void WriteContra()
        {
            _Success = true;
            try
            {
                Conn.Open();
                Tran = Conn.BeginTransaction();

                // Old entries are reversed before new ones are written in the same transaction, so
                // an update does not add to the original lines. If an error occurs before Commit,
                // closing the connection rolls the transaction back.
                if (x_Recno != 0)
                {
                    SqlCommand cmd2 = new SqlCommand("LedgerInsert_Reverse", Conn);
                    cmd2.CommandType = CommandType.StoredProcedure;
                    cmd2.Parameters.Add("@P_FY", SqlDbType.VarChar).Value = MyGlobals.G_FY;
                    cmd2.Parameters.Add("@P_VOUCHERNO", SqlDbType.VarChar).Value = txtVoucherNo.Text;
                    cmd2.Parameters.Add("@P_PASSEDFROM", SqlDbType.VarChar).Value = "CONTRA";
                    cmd2.Transaction = Tran;
                    v_Count = cmd2.ExecuteNonQuery();
                }
                if (x_Recno == 0 || x_Recno == 1)
                {
                    // Only a new voucher gets a number, and it is taken inside the transaction.
                    if (x_Recno == 0)
                        txtVoucherNo.Text = NextVoucherNo();
                    InsertLedger(txtAccountCode.Text, "D", txtAccountCode2.Text);
                    InsertLedger(txtAccountCode2.Text, "C", txtAccountCode.Text);
                }
                Tran.Commit();
            }
            catch (Exception ex)
            {
                _Success = false;
                MessageBox.Show(ex.Message);
            }
            finally
            {
                Conn.Close();
            }
        }

        private void InsertLedger(string v_AccountCode, string v_ttype, string v_AccountCode2)
        {
            SqlCommand cmd1 = new SqlCommand("LedgerInsert_Forward", Conn);
            cmd1.CommandType = CommandType.StoredProcedure;
            cmd1.Parameters.Add("@P_FY", SqlDbType.VarChar).Value = MyGlobals.G_FY;
            cmd1.Parameters.Add("@P_TRANSDATE", SqlDbType.DateTime).Value = Convert.ToDateTime(dtpTransdate.Text);
            cmd1.Parameters.Add("@P_VOUCHERNO", SqlDbType.VarChar).Value = txtVoucherNo.Text;
            // This is the second account on both the debit and the credit line.
            cmd1.Parameters.Add("@P_PACCOUNTCODE", SqlDbType.VarChar).Value = txtAccountCode2.Text;
            cmd1.Parameters.Add("@P_ACCOUNTCODE", SqlDbType.VarChar).Value = v_AccountCode;
            cmd1.Parameters.Add("@P_TTYPE", SqlDbType.VarChar).Value = v_ttype;
            cmd1.Parameters.Add("@P_AMOUNT", SqlDbType.Decimal).Value = v_Amount;
            cmd1.Parameters.Add("@P_ACCOUNTCODE2", SqlDbType.VarChar).Value = v_AccountCode2;
            // Narration made only of spaces is sent as null.
            cmd1.Parameters.Add("@P_NARRATION", SqlDbType.VarChar).Value = (txtNarration.Text.Trim().Length != 0 ? txtNarration.Text : null);
            cmd1.Parameters.Add("@P_POSTEDYN", SqlDbType.VarChar).Value = "Y";
            cmd1.Parameters.Add("@P_POSTEDON", SqlDbType.DateTime).Value = dtpTransdate.Text;
            cmd1.Parameters.Add("@P_PASSEDFROM", SqlDbType.VarChar).Value = "CONTRA";
            // Both lines carry ordinal 1.
            cmd1.Parameters.Add("@P_Ordinalno", SqlDbType.Int).Value = 1;
            cmd1.Parameters.Add("@P_USERID", SqlDbType.VarChar).Value = MyGlobals.G_USERID;
            cmd1.Transaction = Tran;
            v_Count = cmd1.ExecuteNonQuery();
        }

        private void btnCancel_Enter(object sender, EventArgs e)
        {
            this.vf = true;
        }

        private void btnCancel_Leave(object sender, EventArgs e)
        {
            this.vf = false;
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            DialogResult result = MessageBox.Show("Delete this voucher ?", "Confirm deletion", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
            if (result == DialogResult.Yes)
            {
                // With 2, WriteContra only reverses the entries. Delete is enabled only once a
                // voucher has been loaded.
                x_Recno = 2;
                WriteContra();
                if (v_CalledRoutine)
                    this.Close();
                else
                    this.txtVoucherNo.Focus();
            }
        }

        /// <summary>
        /// Saving needs both accounts and an amount other than 0.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            this._Success = true;
            // An empty amount counts as 0 and is rejected. Text that is not a number makes
            // Convert.ToDecimal throw.
            v_Amount = Convert.ToDecimal(txtAmount.Text.Trim().Length != 0 ? txtAmount.Text : "0");
            if (v_Amount == 0 || string.IsNullOrEmpty(txtAccountCode.Text) || string.IsNullOrEmpty(txtAccountCode2.Text))
            {
                _Success = false;
                System.Windows.Forms.MessageBox.Show("Cannot save null enteries", "Entry Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            else
                WriteContra();

            // After a failed write _Success is false, so the form keeps its data.
            if (_Success)
            {
                if (v_CalledRoutine)
                    this.Close();
                else
                    this.txtVoucherNo.Focus();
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
                // Up moves back one field by sending Shift+Tab.
                SendKeys.Send("+{TAB}");
            }
        }

        private void DisplayVoucherList()
        {
            Help_AccountVoucherList voucherList = new Help_AccountVoucherList("CONTRA");
            voucherList.Closing += new CancelEventHandler(objVoucherList_Closing);
            voucherList.ShowDialog();
        }

        protected void objVoucherList_Closing(object sender, EventArgs e)
        {
            Help_AccountVoucherList closingForm = (Help_AccountVoucherList)sender;
            if (closingForm.v_KeyPressed == "ENTER" || closingForm.v_KeyPressed == "DOUBLECLICK")
            {
                txtVoucherNo.Text = closingForm.v_VoucherNo;
                // Tab fires txtVoucherNo_Leave, which loads the chosen voucher.
                SendKeys.Send("{tab}");
            }
        }

        private void txtVoucherNo_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            DisplayVoucherList();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Focusing the voucher number fires its Enter handler, which clears the form.
            if (!(v_CalledRoutine))
            {
                txtVoucherNo.Focus();
            }
            else
            {
                this.Close();
            }
        }

        /// <summary>
        /// Looks up the typed voucher number. If it exists, its date, accounts, amount and narration
        /// are shown and the form switches to update mode (x_Recno = 1).
        /// </summary>
        private void txtVoucherNo_Leave(object sender, EventArgs e)
        {
            if (!(string.IsNullOrEmpty(this.txtVoucherNo.Text)))
            {
                DataSet ds = new DataSet();
                // A number that is not found leaves the form in new-voucher mode.
                x_Recno = 0;
                Property.FY = MyGlobals.G_FY;
                // The lookup also uses the date currently in the picker.
                Property.TRANSDATE = Convert.ToDateTime(dtpTransdate.Text);
                Property.VOUCHERNO = txtVoucherNo.Text;
                Property.PASSEDFROM = "CONTRA";
                ds = ObjSml.Accounts_VoucherDetails2(Property);
                // Both result tables are needed: the header and the lines.
                if (ds.Tables.Count > 1 && ds.Tables[0].Rows.Count > 0)
                {
                    x_Recno = 1;
                    dtpTransdate.Value = Convert.ToDateTime(ds.Tables[0].Rows[0]["TRANSDATE"].ToString());
                    for (int i = 0; i < ds.Tables[1].Rows.Count; i++)
                    {
                        // The debit line supplies the first account, the amount and the narration.
                        // Any other type fills the second account.
                        if (ds.Tables[1].Rows[i]["TTYPE"].ToString() == "D")
                        {
                            txtAccountCode.Text = ds.Tables[1].Rows[i]["ACCOUNTCODE"].ToString();
                            txtAccountName.Text = ds.Tables[1].Rows[i]["ACCOUNTNAME"].ToString();
                            txtAmount.Text = ds.Tables[1].Rows[i]["AMOUNTDEBIT"].ToString();
                            txtNarration.Text = ds.Tables[1].Rows[i]["NARRATION"].ToString();
                        }
                        else
                        {
                            txtAccountCode2.Text = ds.Tables[1].Rows[i]["ACCOUNTCODE"].ToString();
                            txtAccountName2.Text = ds.Tables[1].Rows[i]["ACCOUNTNAME"].ToString();
                        }
                    }
                    btnSave.Text = "&Update";
                    btnDelete.Enabled = true;
                }
            }
        }

        private void txtVoucherNo_Enter(object sender, EventArgs e)
        {
            if (!(v_CalledRoutine))
            {
                // Each entry into this box starts a fresh voucher with the next number proposed.
                // Leaving it then looks that number up.
                Reset();
                txtVoucherNo.Text = NextVoucherNo();
                System.Windows.Forms.SendKeys.Send("{end}");
            }
        }
        #endregion
    }
}
