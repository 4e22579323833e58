/*
 * Runs a journal voucher entry form on an editable grid of account lines. Each line carries a
 * Dr/Cr type and a debit or credit amount, and the form saves them as one voucher of ledger rows
 * inside a single SQL transaction. Typing a voucher number and leaving the box loads an existing
 * voucher and switches the form to update mode. Saving first reverses the stored voucher, then
 * posts the non-zero grid rows again, and deleting only reverses. The constructor with arguments
 * opens the form from another screen: it pre-fills the voucher and scrolls to the matching line,
 * and that mode also changes numbering, cancel and close behaviour throughout.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Configuration;
using QuaraVexBal;
using QuaraVexPal;

namespace QuaraVex.Accounts
{
    public class Journal : Form
    {
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtVoucherNo;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.TextBox txtAmountDebit;
        private System.Windows.Forms.TextBox txtOpBalaAmt;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.TextBox txtAmountCredit;
        private System.Windows.Forms.Label lblNarration;
        private System.Windows.Forms.DateTimePicker dtpTransdate;
        private System.Windows.Forms.DataGridViewTextBoxColumn ACCOUNTCODE;
        private System.Windows.Forms.DataGridViewTextBoxColumn ACCOUNTNAME;
        private System.Windows.Forms.DataGridViewTextBoxColumn TTYPE;
        private System.Windows.Forms.DataGridViewTextBoxColumn AMOUNTDEBIT;
        private System.Windows.Forms.DataGridViewTextBoxColumn AMOUNTCREDIT;
        private System.Windows.Forms.DataGridViewTextBoxColumn NARRATION;

        /// <summary>
        /// One connection built from the ConnectionString app setting, opened and closed by each
        /// WriteJournal call.
        /// </summary>
        private SqlConnection Conn = new SqlConnection(ConfigurationManager.AppSettings["ConnectionString"]);
        private SqlHelp ObjSqlHelp = new SqlHelp();
        /// <summary>
        /// A single parameter object shared by every lookup and reused between calls, so each
        /// caller sets the fields it needs just before the call.
        /// </summary>
        private PropertyCls Property = new PropertyCls();
        private SelectFromMasterList ObjSml = new SelectFromMasterList();

        private bool _InsertOn = false;
        /// <summary>
        /// True while one of the three buttons has focus, so ProcessCmdKey lets Enter click the
        /// button instead of turning it into Tab.
        /// </summary>
        private bool vf = false;
        /// <summary>
        /// Set only by the argument constructor; it suppresses Reset and voucher renumbering and
        /// makes Save, Delete and Cancel close the form.
        /// </summary>
        private bool v_CalledRoutine = false;
        private bool _Success = true;

        /// <summary>
        /// Voucher state read by WriteJournal: 0 means a new voucher, 1 an existing one loaded in
        /// txtVoucherNo_Leave, and 2 a delete request.
        /// </summary>
        private int x_Recno = 0;
        /// <summary>
        /// Number of blank rows a new grid gets, and the minimum row count a loaded voucher is
        /// padded up to.
        /// </summary>
        private int v_maxrows = 25;
        private int v_Count = 0;
        /// <summary>
        /// Index of the loaded row that matches the caller's account, type and amount; it stays 0
        /// on a new form when no row matches.
        /// </summary>
        private int v_StartingRownum = 0;

        private string v_Ttype = string.Empty;
        /// <summary>
        /// Account code in the cell when it was entered, so CellEndEdit can tell whether the user
        /// changed it.
        /// </summary>
        private string v_AccountCode = string.Empty;
        private string v_AccountID2 = string.Empty;
        private string v_ButtonPressed = string.Empty;
        private string v_ProcedureName = string.Empty;
        /// <summary>
        /// Records which header control had focus when voucher help opened; any non-empty value
        /// stops dtpTransdate_Leave from renumbering.
        /// </summary>
        private string v_HelpInvokedAtTextBox = string.Empty;
        private string v_LastKeyPressed  = string.Empty;

        private DateTime v_Transdate;
        private decimal v_TransAmt = 0;
        private decimal v_Amount = 0;
        /// <summary>
        /// Running totals rebuilt from the grid by CalculateRows; TTYPE auto-fill and the Save
        /// balance check read them.
        /// </summary>
        private decimal x_AmountDebit = 0;
        private decimal x_AmountCredit = 0;
        private SqlTransaction Tran;

        public Journal()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Called-mode constructor: Reset runs before v_CalledRoutine is set, so the grid and date
        /// start fresh, and the given voucher date then overrides the default date. The account,
        /// type and amount are kept only so txtVoucherNo_Leave can locate the caller's line once
        /// the voucher loads.
        /// </summary>
        public Journal(DateTime p_VoucherDate,string p_Voucherno, string P_ACCOUNTCODE, string p_ttype, decimal p_transamt)
        {
            InitializeComponent();
            Reset();
            v_CalledRoutine = true;
            txtVoucherNo.Text = p_Voucherno;
            dtpTransdate.Value = p_VoucherDate;
            v_AccountID2 = P_ACCOUNTCODE;
            v_Ttype = p_ttype;
            v_TransAmt = p_transamt;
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
        /// <summary>
        /// Builds the controls and wires their events. The three buttons share the btnCancel Enter
        /// and Leave handlers that toggle vf. The ACCOUNTCODE column takes at most 10 characters
        /// and TTYPE at most 1, and ACCOUNTNAME is read-only.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtVoucherNo = new System.Windows.Forms.TextBox();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.txtAmountDebit = new System.Windows.Forms.TextBox();
            this.txtOpBalaAmt = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.ACCOUNTCODE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ACCOUNTNAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TTYPE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AMOUNTDEBIT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AMOUNTCREDIT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NARRATION = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtAmountCredit = new System.Windows.Forms.TextBox();
            this.lblNarration = new System.Windows.Forms.Label();
            this.dtpTransdate = new System.Windows.Forms.DateTimePicker();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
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
            this.label1.Location = new System.Drawing.Point(5, 32);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(73, 13);
            this.label1.TabIndex = 20;
            this.label1.Text = "Voucher Date";
            // 
            // txtVoucherNo
            // 
            this.txtVoucherNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtVoucherNo.Location = new System.Drawing.Point(84, 9);
            this.txtVoucherNo.Name = "txtVoucherNo";
            this.txtVoucherNo.Size = new System.Drawing.Size(100, 20);
            this.txtVoucherNo.TabIndex = 2;
            this.txtVoucherNo.Click += new System.EventHandler(this.txtVoucherNo_Click);
            this.txtVoucherNo.Enter += new System.EventHandler(this.txtVoucherNo_Enter);
            this.txtVoucherNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtVoucherNo_KeyDown);
            this.txtVoucherNo.Leave += new System.EventHandler(this.txtVoucherNo_Leave);
            this.txtVoucherNo.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtVoucherNo_MouseDoubleClick);
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnCancel.ForeColor = System.Drawing.Color.Black;
            this.btnCancel.Location = new System.Drawing.Point(784, 596);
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
            this.btnDelete.Location = new System.Drawing.Point(867, 596);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 56;
            this.btnDelete.Text = "&Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            this.btnDelete.Enter += new System.EventHandler(this.btnCancel_Enter);
            this.btnDelete.Leave += new System.EventHandler(this.btnCancel_Leave);
            // 
            // btnSave
            // 
            this.btnSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnSave.ForeColor = System.Drawing.Color.Black;
            this.btnSave.Location = new System.Drawing.Point(701, 596);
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
            // txtAmountDebit
            // 
            this.txtAmountDebit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txtAmountDebit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAmountDebit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAmountDebit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.txtAmountDebit.Location = new System.Drawing.Point(462, 597);
            this.txtAmountDebit.Name = "txtAmountDebit";
            this.txtAmountDebit.ReadOnly = true;
            this.txtAmountDebit.Size = new System.Drawing.Size(100, 20);
            this.txtAmountDebit.TabIndex = 229;
            this.txtAmountDebit.TabStop = false;
            this.txtAmountDebit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtOpBalaAmt
            // 
            this.txtOpBalaAmt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txtOpBalaAmt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtOpBalaAmt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOpBalaAmt.ForeColor = System.Drawing.Color.Red;
            this.txtOpBalaAmt.Location = new System.Drawing.Point(119, 597);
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
            this.label3.Location = new System.Drawing.Point(5, 601);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(108, 13);
            this.label3.TabIndex = 231;
            this.label3.Text = "Act Opening Balance";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(326, 601);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(130, 13);
            this.label5.TabIndex = 232;
            this.label5.Text = "Total Debit/Credit Amount";
            // 
            // dataGridView1
            // 
            this.dataGridView1.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ACCOUNTCODE,
            this.ACCOUNTNAME,
            this.TTYPE,
            this.AMOUNTDEBIT,
            this.AMOUNTCREDIT,
            this.NARRATION});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.Location = new System.Drawing.Point(0, 58);
            this.dataGridView1.Name = "dataGridView1";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView1.RowHeadersWidth = 45;
            this.dataGridView1.Size = new System.Drawing.Size(1016, 522);
            this.dataGridView1.TabIndex = 10;
            this.dataGridView1.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellEndEdit);
            this.dataGridView1.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellEnter);
            this.dataGridView1.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseDoubleClick);
            this.dataGridView1.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridView1_EditingControlShowing);
            this.dataGridView1.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dataGridView1_RowPostPaint);
            this.dataGridView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridView1_KeyDown);
            // 
            // ACCOUNTCODE
            // 
            this.ACCOUNTCODE.DataPropertyName = "ACCOUNTCODE";
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.White;
            this.ACCOUNTCODE.DefaultCellStyle = dataGridViewCellStyle4;
            this.ACCOUNTCODE.HeaderText = "ACCOUNTCODE";
            this.ACCOUNTCODE.MaxInputLength = 10;
            this.ACCOUNTCODE.Name = "ACCOUNTCODE";
            this.ACCOUNTCODE.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // ACCOUNTNAME
            // 
            this.ACCOUNTNAME.DataPropertyName = "ACCOUNTNAME";
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.White;
            this.ACCOUNTNAME.DefaultCellStyle = dataGridViewCellStyle5;
            this.ACCOUNTNAME.HeaderText = "AccountName";
            this.ACCOUNTNAME.Name = "ACCOUNTNAME";
            this.ACCOUNTNAME.ReadOnly = true;
            this.ACCOUNTNAME.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ACCOUNTNAME.Width = 279;
            // 
            // TTYPE
            // 
            this.TTYPE.DataPropertyName = "TTYPE";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.White;
            this.TTYPE.DefaultCellStyle = dataGridViewCellStyle6;
            this.TTYPE.HeaderText = "Dr/Cr";
            this.TTYPE.MaxInputLength = 1;
            this.TTYPE.Name = "TTYPE";
            this.TTYPE.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.TTYPE.Width = 40;
            // 
            // AMOUNTDEBIT
            // 
            this.AMOUNTDEBIT.DataPropertyName = "AMOUNTDEBIT";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.White;
            this.AMOUNTDEBIT.DefaultCellStyle = dataGridViewCellStyle7;
            this.AMOUNTDEBIT.HeaderText = "DebitAmount";
            this.AMOUNTDEBIT.Name = "AMOUNTDEBIT";
            this.AMOUNTDEBIT.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // AMOUNTCREDIT
            // 
            this.AMOUNTCREDIT.DataPropertyName = "AMOUNTCREDIT";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.White;
            this.AMOUNTCREDIT.DefaultCellStyle = dataGridViewCellStyle8;
            this.AMOUNTCREDIT.HeaderText = "CreditAmount";
            this.AMOUNTCREDIT.Name = "AMOUNTCREDIT";
            this.AMOUNTCREDIT.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // NARRATION
            // 
            this.NARRATION.DataPropertyName = "NARRATION";
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.White;
            this.NARRATION.DefaultCellStyle = dataGridViewCellStyle9;
            this.NARRATION.HeaderText = "Narration";
            this.NARRATION.Name = "NARRATION";
            this.NARRATION.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.NARRATION.Width = 334;
            // 
            // txtAmountCredit
            // 
            this.txtAmountCredit.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txtAmountCredit.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtAmountCredit.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAmountCredit.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.txtAmountCredit.Location = new System.Drawing.Point(562, 597);
            this.txtAmountCredit.Name = "txtAmountCredit";
            this.txtAmountCredit.ReadOnly = true;
            this.txtAmountCredit.Size = new System.Drawing.Size(100, 20);
            this.txtAmountCredit.TabIndex = 235;
            this.txtAmountCredit.TabStop = false;
            this.txtAmountCredit.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblNarration
            // 
            this.lblNarration.AutoSize = true;
            this.lblNarration.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblNarration.ForeColor = System.Drawing.Color.Blue;
            this.lblNarration.Location = new System.Drawing.Point(874, 42);
            this.lblNarration.Name = "lblNarration";
            this.lblNarration.Size = new System.Drawing.Size(121, 13);
            this.lblNarration.TabIndex = 236;
            this.lblNarration.Text = "F12 - Copy last narration";
            this.lblNarration.Visible = false;
            // 
            // dtpTransdate
            // 
            this.dtpTransdate.CustomFormat = "dd/MM/yyyy";
            this.dtpTransdate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTransdate.Location = new System.Drawing.Point(84, 29);
            this.dtpTransdate.Name = "dtpTransdate";
            this.dtpTransdate.Size = new System.Drawing.Size(100, 20);
            this.dtpTransdate.TabIndex = 4;
            this.dtpTransdate.Leave += new System.EventHandler(this.dtpTransdate_Leave);
            this.dtpTransdate.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.dtpTransdate_MouseDoubleClick);
            // 
            // Journal
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.ClientSize = new System.Drawing.Size(1016, 630);
            this.Controls.Add(this.dtpTransdate);
            this.Controls.Add(this.lblNarration);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.txtAmountCredit);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtOpBalaAmt);
            this.Controls.Add(this.txtAmountDebit);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtVoucherNo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Location = new System.Drawing.Point(1, 51);
            this.Name = "Journal";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Journal";
            this.Load += new System.EventHandler(this.Journal_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region
        /// <summary>
        /// Builds an unbound table whose column names match the grid columns' DataPropertyName
        /// values, then adds v_maxrows empty rows. With 25 rows the user gets 25 blank lines.
        /// Binding this table clears any voucher shown before.
        /// </summary>
        private DataTable InitdataGridView1()
        {
            DataTable tmpTable = new DataTable();
            tmpTable.Columns.Add("ACCOUNTCODE", typeof(System.String));
            tmpTable.Columns.Add("ACCOUNTNAME", typeof(System.String));
            tmpTable.Columns.Add("TTYPE", typeof(System.String));
            tmpTable.Columns.Add("AMOUNTDEBIT", typeof(System.Decimal));
            tmpTable.Columns.Add("AMOUNTCREDIT", typeof(System.Decimal));
            tmpTable.Columns.Add("NARRATION", typeof(System.String));

            for (int i = 0; i < v_maxrows; i++)
            {
                DataRow tmpRow = tmpTable.NewRow();
                tmpTable.Rows.Add(tmpRow);
            }
            return tmpTable;
        }

        /// <summary>
        /// Returns the form to a new-voucher state: update mode off, Delete disabled, totals blank
        /// and an empty grid.
        /// </summary>
        private void Reset()
        {
            this.x_Recno = 0;
            this.dataGridView1.DataSource = this.InitdataGridView1();
            this.lblNarration.Visible = false;
            this.txtAmountDebit.Text = string.Empty;
            this.txtAmountCredit.Text = string.Empty;
            this.btnSave.Enabled = true;
            this.btnDelete.Enabled = false;
            this.btnSave.Text = "&Save";
            // Uses today's date when it lies inside the financial year from G_FYFROM to G_FYTO.
            // Otherwise it uses the year's end date, so a date after the year end is pulled back
            // to G_FYTO.
            this.dtpTransdate.Value = ((DateTime.Today < Convert.ToDateTime(MyGlobals.G_FYFROM) || DateTime.Today > Convert.ToDateTime(MyGlobals.G_FYTO)) ? Convert.ToDateTime(MyGlobals.G_FYTO) : System.DateTime.Today);
        }

        /// <summary>
        /// Returns "1" in called mode or when the lookup returns no rows. Otherwise it returns the
        /// VOUCHERNO of the first row that Accounts_MaxVoucherNo gives back for this financial year
        /// and JOURNAL.
        /// </summary>
        private string NextVoucherNo()
        {
            int tmpRecCount = 1;
            if (!v_CalledRoutine)
            {
                Property.FY = MyGlobals.G_FY;
                Property.PASSEDFROM = "JOURNAL";
                DataTable dt = ObjSml.Accounts_MaxVoucherNo(Property);
                if (dt.Rows.Count > 0)
                    tmpRecCount = Convert.ToInt32(dt.Rows[0]["VOUCHERNO"].ToString());
            }
            return tmpRecCount.ToString();
        }

        private void Journal_Load(object sender, EventArgs e)
        {
            Utility.KeepGridFocus(dataGridView1);
            // Sends End when the form opens standalone; called mode skips this so the preset
            // voucher stays as it is.
            if (!v_CalledRoutine)
                SendKeys.Send("{END}");
        }

        /// <summary>
        /// F1 opens voucher help, Escape closes the form, and Enter is recorded as "ENTER". Every
        /// other key is recorded by its uppercased key name.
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
                this.Close();
            }
            else if (e.KeyCode == Keys.Enter)
            {
                v_LastKeyPressed = "ENTER";
            }
        }

        /// <summary>
        /// Message parameter 13 is the Enter key code. Outside the buttons, Enter is turned into
        /// Tab so it moves between fields; the override returns true to mark the key handled.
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
        /// Starts at column 1 so the account code in column 0 is kept while the rest of the current
        /// row is set to DBNull.
        /// </summary>
        private void InitDataGridView1Row()
        {
            for (int i = 1; i < dataGridView1.ColumnCount; i++)
            {
                this.dataGridView1.CurrentRow.Cells[i].Value = DBNull.Value;
            }
        }

        private void dataGridView1_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (dataGridView1.Columns[e.ColumnIndex].Name == "ACCOUNTCODE")
            {
                DisplayAccounts();
            }
        }

        /// <summary>
        /// Grid shortcuts: F1 opens account help and F3 opens the account master for the typed
        /// code, both only in the account code column. F12 copies the row above's narration, and
        /// only from the second row on.
        /// </summary>
        private void dataGridView1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1 && dataGridView1.Columns[dataGridView1.CurrentCell.ColumnIndex].Name == "ACCOUNTCODE")
            {
                DisplayAccounts();
            }
            else if (e.KeyCode == Keys.F3 && dataGridView1.Columns[dataGridView1.CurrentCell.ColumnIndex].Name == "ACCOUNTCODE")
            {
                AccountMaster objAccDetails = new AccountMaster(dataGridView1.CurrentCell.EditedFormattedValue.ToString());
                objAccDetails.ShowDialog();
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
            else if (dataGridView1.Columns[dataGridView1.CurrentCell.ColumnIndex].Name == "ACCOUNTCODE" && !(string.IsNullOrEmpty(dataGridView1.CurrentCell.EditedFormattedValue.ToString())))
            {
                Property.FY = MyGlobals.G_FY;
                Property.ACCOUNTCODE = dataGridView1.CurrentCell.EditedFormattedValue.ToString();
                Property.XDT1 = Convert.ToDateTime(this.dtpTransdate.Text);
                DataTable dt = ObjSml.Accounts_OpeningBalance(Property);
                if (dt.Rows.Count > 0)
                {
                    // Shows the magnitude with a side label taken from the sign: -1500 is shown as
                    // "1500 Cr", and 1500 or 0 as "... Dr".
                    txtOpBalaAmt.Text = Math.Abs(Convert.ToDecimal(dt.Rows[0]["OPBALAMT"].ToString())).ToString() + " " + ((Convert.ToDecimal(dt.Rows[0]["OPBALAMT"].ToString()) < 0) ? "Cr" : "Dr");
                }
            }
        }

        /// <summary>
        /// Runs when a cell edit is committed, and each column follows its own rule. Account code
        /// looks up the account, TTYPE locks the opposite amount column and may auto-balance, and
        /// each amount column refreshes the totals.
        /// </summary>
        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridView1.Columns[e.ColumnIndex].Name == "ACCOUNTCODE")
            {
                // A changed code that is now blank clears the whole row. A changed non-blank code
                // clears only the name, which the lookup below fills in again.
                if (dataGridView1.CurrentCell.EditedFormattedValue.ToString() != v_AccountCode && dataGridView1.CurrentCell.EditedFormattedValue.ToString().Trim().Length == 0)
                {
                    this.InitDataGridView1Row();
                }
                else if (dataGridView1.CurrentCell.EditedFormattedValue.ToString() != v_AccountCode && dataGridView1.CurrentCell.EditedFormattedValue.ToString().Trim().Length != 0)
                {
                    dataGridView1.CurrentRow.Cells["AccountName"].Value = DBNull.Value;
                }
                // Uppercases the code and fetches the account details and the opening balance as
                // of the voucher date. Tab is sent only when the account exists, so an unknown
                // code keeps focus in the cell.
                if (!(string.IsNullOrEmpty(dataGridView1.CurrentCell.EditedFormattedValue.ToString())))
                {
                    dataGridView1.CurrentCell.Value = dataGridView1.CurrentCell.EditedFormattedValue.ToString().ToUpper();
                    DataTable dt = new DataTable();
                    DataTable dt1 = new DataTable();
                    Property.FY = MyGlobals.G_FY;
                    Property.ACCOUNTCODE = dataGridView1.CurrentCell.EditedFormattedValue.ToString();
                    Property.XDT1 = Convert.ToDateTime(this.dtpTransdate.Text);
                    dt = ObjSml.Common_AccountDetails(Property);
                    dt1 = ObjSml.Accounts_OpeningBalance(Property);
                    if (dt.Rows.Count > 0)
                    {
                        dataGridView1.CurrentRow.Cells["ACCOUNTNAME"].Value = dt.Rows[0]["ACCOUNTNAME"].ToString();
                        // The shown name is ACCOUNTNAME with ADDRESS1 appended directly, with no
                        // separator between them.
                        dataGridView1.CurrentRow.Cells["ACCOUNTNAME"].Value = dataGridView1.CurrentRow.Cells["ACCOUNTNAME"].Value + dt.Rows[0]["ADDRESS1"].ToString();

                        if (dt1.Rows.Count > 0)
                        {
                            txtOpBalaAmt.Text = Math.Abs(Convert.ToDecimal(dt1.Rows[0]["OPBALAMT"].ToString())).ToString() + " " + ((Convert.ToDecimal(dt1.Rows[0]["OPBALAMT"].ToString()) < 0) ? "Cr" : "Dr");
                        }
                        System.Windows.Forms.SendKeys.Send("{TAB}");
                    }
                }
            }
            else if (dataGridView1.Columns[e.ColumnIndex].Name == "TTYPE")
            {
                dataGridView1.CurrentCell.Value = dataGridView1.CurrentCell.EditedFormattedValue.ToString().ToUpper();
                // The KeyPress filter allows only C or D, so an empty cell is the usual reason
                // this message appears; the cell is then cleared.
                if (!(dataGridView1.CurrentCell.EditedFormattedValue.ToString().Contains("D")) && !(dataGridView1.CurrentCell.EditedFormattedValue.ToString().Contains("C")))
                {
                    System.Windows.Forms.MessageBox.Show("'D' for Debit\n" + "'C' for Credit", "Enter transaction type", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    dataGridView1.CurrentCell.Value = DBNull.Value;
                }
                else if (dataGridView1.CurrentCell.EditedFormattedValue.ToString().Contains("D"))
                {
                    dataGridView1.CurrentRow.Cells["AMOUNTDEBIT"].ReadOnly = false;
                    dataGridView1.CurrentRow.Cells["AMOUNTCREDIT"].ReadOnly = true;
                    dataGridView1.CurrentRow.Cells["AMOUNTCREDIT"].Value = DBNull.Value;
                    CalculateRows();
                    // Auto-balance: when credits exceed debits and this row's debit is blank or
                    // zero, the gap is filled in. For example, credits of 500 and debits of 200
                    // put 300 in this row's debit, and the totals are recalculated.
                    if (x_AmountCredit > x_AmountDebit && Convert.ToDecimal(dataGridView1.CurrentRow.Cells["AMOUNTDEBIT"].EditedFormattedValue.ToString().Trim().Length != 0 ? dataGridView1.CurrentRow.Cells["AMOUNTDEBIT"].EditedFormattedValue.ToString() : "0") == 0)
                    {
                        SendKeys.Send("{F2}");
                        dataGridView1.CurrentRow.Cells["AMOUNTDEBIT"].Value = x_AmountCredit - x_AmountDebit;
                        CalculateRows();
                    }
                }
                else if (dataGridView1.CurrentCell.EditedFormattedValue.ToString().Contains("C"))
                {
                    dataGridView1.CurrentRow.Cells["AMOUNTDEBIT"].ReadOnly = true;
                    dataGridView1.CurrentRow.Cells["AMOUNTCREDIT"].ReadOnly = false;
                    dataGridView1.CurrentRow.Cells["AMOUNTDEBIT"].Value = DBNull.Value;
                    CalculateRows();
                    // Mirror of the debit case: debits of 800 against credits of 300 put 500 into
                    // a blank credit. Unlike the debit branch, this branch then tabs on.
                    if (x_AmountDebit > x_AmountCredit && Convert.ToDecimal(dataGridView1.CurrentRow.Cells["AMOUNTCREDIT"].EditedFormattedValue.ToString().Trim().Length != 0 ? dataGridView1.CurrentRow.Cells["AMOUNTCREDIT"].EditedFormattedValue.ToString() : "0") == 0)
                    {
                        SendKeys.Send("{F2}");
                        dataGridView1.CurrentRow.Cells["AMOUNTCREDIT"].Value = x_AmountDebit - x_AmountCredit;
                        CalculateRows();
                    }
                    System.Windows.Forms.SendKeys.Send("{tab}");
                }
            }
            else if (dataGridView1.Columns[e.ColumnIndex].Name == "AMOUNTDEBIT")
            {
                CalculateRows();
                System.Windows.Forms.SendKeys.Send("{tab}");
            }
            else if (dataGridView1.Columns[e.ColumnIndex].Name == "AMOUNTCREDIT")
            {
                CalculateRows();
            }
        }

        /// <summary>
        /// Recomputes both totals over every grid row with a non-blank account code, counting blank
        /// amounts as 0. It uses EditedFormattedValue, so a value still being typed counts. For
        /// example, a debit of 100 and credits of 60 and 40 show 100.00 and 100.00.
        /// </summary>
        private void CalculateRows()
        {
            x_AmountDebit = x_AmountCredit = 0;
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                if (!(string.IsNullOrEmpty(dataGridView1.Rows[i].Cells["ACCOUNTCODE"].EditedFormattedValue.ToString().Trim())))
                {
                    x_AmountDebit += Convert.ToDecimal(dataGridView1.Rows[i].Cells["AMOUNTDEBIT"].EditedFormattedValue.ToString().Trim().Length != 0 ? dataGridView1.Rows[i].Cells["AMOUNTDEBIT"].EditedFormattedValue.ToString() : "0");
                    x_AmountCredit += Convert.ToDecimal(dataGridView1.Rows[i].Cells["AMOUNTCREDIT"].EditedFormattedValue.ToString().Trim().Length != 0 ? dataGridView1.Rows[i].Cells["AMOUNTCREDIT"].EditedFormattedValue.ToString() : "0");
                }
            }
            txtAmountDebit.Text = x_AmountDebit.ToString("0.00");
            txtAmountCredit.Text = x_AmountCredit.ToString("0.00");
        }

        /// <summary>
        /// Posts the voucher in a single transaction. It reverses the stored rows first whenever
        /// x_Recno is not 0, then posts again only for 0 or 1. Any exception sets _Success to false
        /// and shows the message, and the connection is closed in every case.
        /// </summary>
        private void WriteJournal()
        {
            _Success = true;
            v_Transdate = Convert.ToDateTime(dtpTransdate.Text);

            int x_ordinalno = 0;
            try
            {
                Conn.Open();
                Tran = Conn.BeginTransaction();

                // For an update (1) or delete (2), LedgerInsert_Reverse runs for this year,
                // voucher number and JOURNAL before anything is posted again.
                if (x_Recno != 0)
                {
                    SqlCommand cmd2 = new SqlCommand("LedgerInsert_Reverse", Conn);
                    cmd2.CommandType = CommandType.StoredProcedure;
                    cmd2.Parameters.Add("@P_FY", SqlDbType.VarChar).Value = MyGlobals.G_FY;
                    cmd2.Parameters.Add("@P_VOUCHERNO", SqlDbType.VarChar).Value = txtVoucherNo.Text;
                    cmd2.Parameters.Add("@P_PASSEDFROM", SqlDbType.VarChar).Value = "JOURNAL";
                    cmd2.Transaction = Tran;
                    v_Count = cmd2.ExecuteNonQuery();
                }
                if (x_Recno == 0 || x_Recno == 1)
                {
                    // Only a new voucher takes a fresh number, and it takes it at save time, so
                    // the number shown while typing can change here.
                    if (x_Recno == 0)
                        txtVoucherNo.Text = NextVoucherNo();
                    for (int i = 0; i < dataGridView1.Rows.Count; i++)
                    {
                        // Rows with a blank account code or a blank type fall through the empty
                        // statements and are not posted.
                        if (string.IsNullOrEmpty(dataGridView1.Rows[i].Cells["ACCOUNTCODE"].EditedFormattedValue.ToString().Trim())) ;
                        else
                        {
                            if (string.IsNullOrEmpty(dataGridView1.Rows[i].Cells["TTYPE"].EditedFormattedValue.ToString().Trim())) ;
                            else
                            {
                                if (dataGridView1.Rows[i].Cells["TTYPE"].EditedFormattedValue.ToString() == "D")
                                    v_Amount = Convert.ToDecimal(dataGridView1.Rows[i].Cells["AMOUNTDEBIT"].EditedFormattedValue.ToString().Trim().Length != 0 ? dataGridView1.Rows[i].Cells["AMOUNTDEBIT"].EditedFormattedValue.ToString() : "0");
                                else if (dataGridView1.Rows[i].Cells["TTYPE"].EditedFormattedValue.ToString() == "C")
                                    v_Amount = Convert.ToDecimal(dataGridView1.Rows[i].Cells["AMOUNTCREDIT"].EditedFormattedValue.ToString().Trim().Length != 0 ? dataGridView1.Rows[i].Cells["AMOUNTCREDIT"].EditedFormattedValue.ToString() : "0");

                                // Rows with a zero amount are skipped before the ordinal is
                                // incremented. Ordinals therefore stay consecutive: when grid rows
                                // 0, 2 and 3 are posted, they get 1, 2 and 3.
                                if (v_Amount == 0) continue;
                                SqlCommand cmd1 = new SqlCommand("LedgerInsert_Forward", Conn);
                                cmd1.CommandType = CommandType.StoredProcedure;
                                cmd1.Parameters.Add("@P_FY", SqlDbType.VarChar).Value = MyGlobals.G_FY;
                                cmd1.Parameters.Add("@P_TRANSDATE", SqlDbType.DateTime).Value = v_Transdate;
                                cmd1.Parameters.Add("@P_VOUCHERNO", SqlDbType.VarChar).Value = txtVoucherNo.Text;
                                cmd1.Parameters.Add("@P_PACCOUNTCODE", SqlDbType.VarChar).Value = dataGridView1.Rows[i].Cells["ACCOUNTCODE"].EditedFormattedValue.ToString();
                                cmd1.Parameters.Add("@P_ACCOUNTCODE", SqlDbType.VarChar).Value = dataGridView1.Rows[i].Cells["ACCOUNTCODE"].EditedFormattedValue.ToString();
                                cmd1.Parameters.Add("@P_TTYPE", SqlDbType.VarChar).Value = dataGridView1.Rows[i].Cells["TTYPE"].EditedFormattedValue.ToString();
                                cmd1.Parameters.Add("@P_AMOUNT", SqlDbType.Decimal).Value = (v_Amount != 0) ? v_Amount : 0;
                                // A blank narration is sent as null rather than an empty string.
                                cmd1.Parameters.Add("@P_NARRATION", SqlDbType.VarChar).Value = (dataGridView1.Rows[i].Cells["NARRATION"].EditedFormattedValue.ToString().Trim().Length != 0 ? dataGridView1.Rows[i].Cells["NARRATION"].EditedFormattedValue.ToString() : null);
                                cmd1.Parameters.Add("@P_POSTEDYN", SqlDbType.VarChar).Value = "Y";
                                // Posted-on is the voucher date text, not the current time.
                                cmd1.Parameters.Add("@P_POSTEDON", SqlDbType.DateTime).Value = dtpTransdate.Text;
                                cmd1.Parameters.Add("@P_PASSEDFROM", SqlDbType.VarChar).Value = "JOURNAL";
                                cmd1.Parameters.Add("@P_Ordinalno", SqlDbType.Int).Value = ++x_ordinalno;
                                cmd1.Parameters.Add("@P_USERID", SqlDbType.VarChar).Value = MyGlobals.G_USERID;
                                cmd1.Transaction = Tran;
                                v_Count = cmd1.ExecuteNonQuery();
                            }
                        }
                    }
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
            // x_Recno = 2 makes WriteJournal reverse the loaded voucher and post nothing.
            x_Recno = 2;
            // After a delete the form closes in called mode and otherwise goes back to the voucher
            // number box, whether or not the delete succeeded.
            WriteJournal();
            if (v_CalledRoutine)
                this.Close();
            else
                this.txtVoucherNo.Focus();
        }

        /// <summary>
        /// Saves only when total debit equals total credit. A new voucher with both totals zero is
        /// refused. A loaded voucher with zero totals still goes to WriteJournal, which then only
        /// reverses it.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            this._Success = true;
            CalculateRows();
            if (x_AmountCredit != x_AmountDebit)
            {
                _Success = false;
                System.Windows.Forms.MessageBox.Show("Total Debit Amount Should be Equal to Total Credit Amount", "Entry Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.dataGridView1.Select();
            }
            else if (x_AmountDebit == 0 && x_AmountCredit == 0 && x_Recno == 0)
                System.Windows.Forms.MessageBox.Show("Cannot save null enteries", "Entry Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            else
                WriteJournal();

            // The form closes (called mode) or goes back to the voucher box only when validation
            // and posting both succeeded; on failure it stays open with the data intact.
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
                // Up on the Save button sends Shift+Tab to move focus back one control.
                SendKeys.Send("+{TAB}");
            }
        }

        /// <summary>
        /// Records which header control opened the help before showing the list. The Closing
        /// handler then copies the chosen voucher back into the form.
        /// </summary>
        private void DisplayVoucherList()
        {
            // Focused is compared through its string form, which gives "TRUE" when the control has
            // focus.
            if (dtpTransdate.Focused.ToString().ToUpper() == "TRUE")
            {
                v_HelpInvokedAtTextBox = "VOUCHERDATE";
            }
            else if (this.txtVoucherNo.Focused.ToString().ToUpper() == "TRUE")
            {
                v_HelpInvokedAtTextBox = "VOUCHERNO";
            }
            else
            {
                v_HelpInvokedAtTextBox = string.Empty;
            }
            Help_AccountVoucherList voucherList = new Help_AccountVoucherList("JOURNAL");
            voucherList.Closing += new CancelEventHandler(objVoucherList_Closing);
            voucherList.ShowDialog();
        }

        protected void objVoucherList_Closing(object sender, EventArgs e)
        {
            Help_AccountVoucherList closingForm = (Help_AccountVoucherList)sender;
            // Only a choice made with Enter or a double click is copied; any other close leaves
            // the fields unchanged. The three Tabs move focus onward so the header's Leave
            // handlers run.
            if (closingForm.v_KeyPressed == "ENTER" || closingForm.v_KeyPressed == "DOUBLECLICK")
            {
                dtpTransdate.Value = closingForm._voucharDate;
                txtVoucherNo.Text = closingForm.v_VoucherNo;
                SendKeys.Send("{tab 3}");
            }
        }

        private void txtVoucherNo_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            DisplayVoucherList();
        }

        /// <summary>
        /// Showing the F12 hint on rows after the first matches the F12 rule in
        /// dataGridView1_KeyDown, which needs a row above.
        /// </summary>
        private void dataGridView1_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridView1.Columns[dataGridView1.CurrentCell.ColumnIndex].Name.ToUpper() != "NARRATION")
            {
                lblNarration.Visible = false;
            }

            if (dataGridView1.Columns[dataGridView1.CurrentCell.ColumnIndex].Name.ToUpper() == "ACCOUNTCODE")
            {
                // Saves the code as it was on entry and clears the balance box, which keystrokes
                // or the CellEndEdit lookup fill in again.
                v_AccountCode = dataGridView1.CurrentCell.EditedFormattedValue.ToString();
                txtOpBalaAmt.Text = string.Empty;
            }
            else if (e.RowIndex > 0 && dataGridView1.Columns[dataGridView1.CurrentCell.ColumnIndex].Name.ToUpper() == "NARRATION")
            {
                lblNarration.Visible = true;
            }
        }

        /// <summary>
        /// Hooks the TTYPE character filter onto the editing TextBox each time that column's editor
        /// is shown.
        /// </summary>
        private void dataGridView1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            if (dataGridView1.Columns[dataGridView1.CurrentCell.ColumnIndex].Name == "TTYPE")
            {
                if (e.Control is TextBox)
                {
                    TextBox txtbox = e.Control as TextBox;
                    txtbox.KeyPress += new KeyPressEventHandler(innerTextBox_KeyPress);
                }
            }
        }

        /// <summary>
        /// The column is checked again here, so the filter has no effect if the same editing
        /// control is used for another column. In TTYPE, any character other than c, C, d or D is
        /// swallowed, including control characters such as Backspace.
        /// </summary>
        private void innerTextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (dataGridView1.Columns[dataGridView1.CurrentCell.ColumnIndex].Name == "TTYPE")
            {
                char ch = e.KeyChar;
                if (ch.ToString().ToUpper() != "C" && ch.ToString().ToUpper() != "D")
                {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Draws row numbers in the row header, zero-padded to the digit count of RowCount, so 25
        /// rows show 01 to 25. The header is widened to the text width plus 20 when it is narrower,
        /// and it is never made smaller here.
        /// </summary>
        private void dataGridView1_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            String RowIndex = (e.RowIndex + 1).ToString();
            while (RowIndex.Length < dataGridView1.RowCount.ToString().Length)
            {
                RowIndex = "0" + RowIndex;
            }
            SizeF s = e.Graphics.MeasureString(RowIndex, this.Font);
            if (dataGridView1.RowHeadersWidth < (int)(s.Width + 20)) dataGridView1.RowHeadersWidth = (int)(s.Width + 20);
            Brush brush = SystemBrushes.ControlText;
            e.Graphics.DrawString(RowIndex, this.Font, brush, e.RowBounds.Location.X + 15, e.RowBounds.Location.Y + (e.RowBounds.Height - s.Height) / 2.0F);
        }

        /// <summary>
        /// Standalone, Cancel moves focus back through the date so the header handlers run again.
        /// In called mode it just closes the form.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (!(v_CalledRoutine))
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
        /// Clicking the voucher box clears the grid. When standalone it also fills in a fresh
        /// number and moves the caret to the end.
        /// </summary>
        private void txtVoucherNo_Click(object sender, EventArgs e)
        {
            this.dataGridView1.DataSource = this.InitdataGridView1();
            if (!(v_CalledRoutine))
            {
                txtVoucherNo.Text = NextVoucherNo();
                System.Windows.Forms.SendKeys.Send("{end}");
            }
        }

        /// <summary>
        /// Normalises the date text with Utility.DateValidation. A new standalone voucher is
        /// renumbered unless voucher help has been used.
        /// </summary>
        private void dtpTransdate_Leave(object sender, EventArgs e)
        {
            this.dtpTransdate.Text = Utility.DateValidation(this.dtpTransdate.Text);
            if (!(v_CalledRoutine) && string.IsNullOrEmpty(v_HelpInvokedAtTextBox) && x_Recno == 0)
                 txtVoucherNo.Text = NextVoucherNo();
        }

        private void dtpTransdate_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            DisplayVoucherList();
        }

        /// <summary>
        /// Opens account help seeded with the typed code. The Closing handler writes the chosen
        /// code into the current cell, and F2 is sent first so the cell is in edit mode.
        /// </summary>
        private void DisplayAccounts()
        {
            Help_AccountList accList = new Help_AccountList(dataGridView1.CurrentCell.EditedFormattedValue.ToString(), null);
            accList.Closing += new CancelEventHandler(objAccountHelpList_Closing);
            accList.ShowDialog();
        }

        protected void objAccountHelpList_Closing(object sender, EventArgs e)
        {
            Help_AccountList formClosing = (Help_AccountList)sender;
            if (formClosing.v_KeyPressed == "ENTER" || formClosing.v_KeyPressed == "DOUBLECLICK")
            {
                SendKeys.Send("{F2}");
                dataGridView1.CurrentCell.Value = formClosing.v_AccountCode;
            }
            // Tab is sent whatever the user chose, so CellEndEdit runs and looks up the selected
            // or existing code.
            SendKeys.Send("{TAB}");
        }

        /// <summary>
        /// Loads an existing voucher for this year, date, number and JOURNAL. It counts as found
        /// only when at least two tables come back and the first has rows; then x_Recno becomes 1,
        /// the stored date replaces the picker's, and Save reads Update.
        /// </summary>
        private void txtVoucherNo_Leave(object sender, EventArgs e)
        {
            if (!(string.IsNullOrEmpty(this.txtVoucherNo.Text)))
            {
                DataSet ds = new DataSet();
                x_Recno = 0;
                Property.FY = MyGlobals.G_FY;
                Property.TRANSDATE = Convert.ToDateTime(dtpTransdate.Text);
                Property.VOUCHERNO = txtVoucherNo.Text;
                Property.PASSEDFROM = "JOURNAL";
                ds = ObjSml.Accounts_VoucherDetails2(Property);
                if (ds.Tables.Count > 1 && ds.Tables[0].Rows.Count > 0)
                {
                    x_Recno = 1;
                    dtpTransdate.Text = Convert.ToDateTime(ds.Tables[0].Rows[0]["TRANSDATE"].ToString()).ToString("dd/MM/yyyy");
                    if (ds.Tables[1].Rows.Count > 0)
                    {
                        // In called mode, finds the first line whose account, type and amount
                        // match the caller's, and stops at the first match.
                        if (!(string.IsNullOrEmpty(v_AccountID2)))
                        {
                            for (int i = 0; i < ds.Tables[1].Rows.Count; i++)
                            {
                                if (ds.Tables[1].Rows[i]["AccountCode"].ToString() == v_AccountID2 && ds.Tables[1].Rows[i]["ttype"].ToString() == v_Ttype)
                                {
                                    if (v_Ttype == "D" && Convert.ToDecimal(ds.Tables[1].Rows[i]["AMOUNTDEBIT"].ToString()) == v_TransAmt)
                                    {
                                        v_StartingRownum = i;
                                        break;
                                    }
                                    else if (v_Ttype == "C" && Convert.ToDecimal(ds.Tables[1].Rows[i]["AMOUNTCREDIT"].ToString()) == v_TransAmt)
                                    {
                                        v_StartingRownum = i;
                                        break;
                                    }
                                }
                            }
                        }
                        // Pads the loaded lines with blank rows: 3 lines get 22 more to reach 25,
                        // while 25 or more lines get just one more.
                        v_Count = (ds.Tables[1].Rows.Count < (v_maxrows ) ? v_maxrows - ds.Tables[1].Rows.Count : 1);
                        for (int i = 0; i < v_Count; i++)
                        {
                            ds.Tables[1].Rows.Add();
                        }
                        dataGridView1.DataSource = ds.Tables[1];
                        if (v_CalledRoutine)
                        {
                            // Scrolls to the matched line and puts the current cell on its debit
                            // or credit amount, based on the caller's type.
                            dataGridView1.FirstDisplayedScrollingRowIndex = v_StartingRownum;
                            dataGridView1.CurrentCell = dataGridView1[((v_Ttype == "D") ? "AMOUNTDEBIT" : "AMOUNTCREDIT"), v_StartingRownum];
                            dataGridView1.Columns[(v_Ttype == "D") ? "AMOUNTDEBIT" : "AMOUNTCREDIT"].Selected = true;
                        }
                    }
                    btnSave.Text = "&Update";
                    btnDelete.Enabled = true;
                }
                // Totals are recalculated whether or not a voucher was found, so a new number
                // shows the totals of the rows already in the grid.
                CalculateRows();
            }
        }

        /// <summary>
        /// Entering the voucher box standalone clears the form and fills in the next number. This
        /// Reset also drops a voucher that was loaded before.
        /// </summary>
        private void txtVoucherNo_Enter(object sender, EventArgs e)
        {
            if (!(v_CalledRoutine))
            {
                Reset();
                txtVoucherNo.Text = NextVoucherNo();
                System.Windows.Forms.SendKeys.Send("{end}");
            }
        }
        #endregion
    }
}
