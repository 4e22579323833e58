namespace QuaraVex.Accounts
{
    partial class Payments
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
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
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            this.txtOpBalAmt = new System.Windows.Forms.TextBox();
            this.txtAccountName = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.txtAccountCode = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.ACCOUNTCODE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ACCOUNTNAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AMOUNT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AccountCode2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ACCOUNTNAME2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TRANSID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NARRATION = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtVoucherNo = new System.Windows.Forms.TextBox();
            this.txtTotalPymtAmt = new System.Windows.Forms.TextBox();
            this.txtOpBalaAmt2 = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.lblNarration = new System.Windows.Forms.Label();
            this.btnAutoAccountHelpYN = new System.Windows.Forms.Button();
            this.dtpTransdate = new System.Windows.Forms.DateTimePicker();
            this.cbPostedYN = new System.Windows.Forms.CheckBox();
            this.dtpPostedOn = new System.Windows.Forms.DateTimePicker();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // txtOpBalAmt
            // 
            this.txtOpBalAmt.Location = new System.Drawing.Point(445, 42);
            this.txtOpBalAmt.Name = "txtOpBalAmt";
            this.txtOpBalAmt.ReadOnly = true;
            this.txtOpBalAmt.Size = new System.Drawing.Size(98, 20);
            this.txtOpBalAmt.TabIndex = 18;
            this.txtOpBalAmt.TabStop = false;
            this.txtOpBalAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtAccountName
            // 
            this.txtAccountName.Location = new System.Drawing.Point(180, 42);
            this.txtAccountName.Name = "txtAccountName";
            this.txtAccountName.ReadOnly = true;
            this.txtAccountName.Size = new System.Drawing.Size(265, 20);
            this.txtAccountName.TabIndex = 17;
            this.txtAccountName.TabStop = false;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(5, 45);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(60, 13);
            this.label4.TabIndex = 22;
            this.label4.Text = "Pymt Mode";
            // 
            // txtAccountCode
            // 
            this.txtAccountCode.BackColor = System.Drawing.Color.White;
            this.txtAccountCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAccountCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAccountCode.Location = new System.Drawing.Point(80, 42);
            this.txtAccountCode.Name = "txtAccountCode";
            this.txtAccountCode.Size = new System.Drawing.Size(100, 20);
            this.txtAccountCode.TabIndex = 10;
            this.txtAccountCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtAccountCode_KeyDown);
            this.txtAccountCode.Leave += new System.EventHandler(this.txtAccountCode_Leave);
            this.txtAccountCode.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtAccountCode_MouseDoubleClick);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(5, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(64, 13);
            this.label2.TabIndex = 21;
            this.label2.Text = "Voucher No";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(5, 26);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(73, 13);
            this.label1.TabIndex = 20;
            this.label1.Text = "Voucher Date";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ACCOUNTCODE,
            this.ACCOUNTNAME,
            this.AMOUNT,
            this.AccountCode2,
            this.ACCOUNTNAME2,
            this.TRANSID,
            this.NARRATION});
            this.dataGridView1.Location = new System.Drawing.Point(1, 67);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersWidth = 45;
            this.dataGridView1.Size = new System.Drawing.Size(1014, 508);
            this.dataGridView1.TabIndex = 20;
            this.dataGridView1.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellEndEdit);
            this.dataGridView1.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellEnter);
            this.dataGridView1.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseDoubleClick);
            this.dataGridView1.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_RowEnter);
            this.dataGridView1.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dataGridView1_RowPostPaint);
            this.dataGridView1.Enter += new System.EventHandler(this.dataGridView1_Enter);
            this.dataGridView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridView1_KeyDown);
            // 
            // ACCOUNTCODE
            // 
            this.ACCOUNTCODE.DataPropertyName = "ACCOUNTCODE";
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.White;
            this.ACCOUNTCODE.DefaultCellStyle = dataGridViewCellStyle1;
            this.ACCOUNTCODE.HeaderText = "AccountCode";
            this.ACCOUNTCODE.MaxInputLength = 10;
            this.ACCOUNTCODE.Name = "ACCOUNTCODE";
            this.ACCOUNTCODE.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ACCOUNTCODE.Width = 75;
            // 
            // ACCOUNTNAME
            // 
            this.ACCOUNTNAME.DataPropertyName = "ACCOUNTNAME";
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            this.ACCOUNTNAME.DefaultCellStyle = dataGridViewCellStyle2;
            this.ACCOUNTNAME.HeaderText = "AccountName";
            this.ACCOUNTNAME.Name = "ACCOUNTNAME";
            this.ACCOUNTNAME.ReadOnly = true;
            this.ACCOUNTNAME.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ACCOUNTNAME.Width = 224;
            // 
            // AMOUNT
            // 
            this.AMOUNT.DataPropertyName = "AMOUNT";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            this.AMOUNT.DefaultCellStyle = dataGridViewCellStyle3;
            this.AMOUNT.HeaderText = "Amount";
            this.AMOUNT.Name = "AMOUNT";
            this.AMOUNT.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.AMOUNT.Width = 70;
            // 
            // AccountCode2
            // 
            this.AccountCode2.DataPropertyName = "AccountCode2";
            this.AccountCode2.HeaderText = "AccountCode2";
            this.AccountCode2.Name = "AccountCode2";
            this.AccountCode2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.AccountCode2.Width = 75;
            // 
            // ACCOUNTNAME2
            // 
            this.ACCOUNTNAME2.DataPropertyName = "ACCOUNTNAME2";
            this.ACCOUNTNAME2.HeaderText = "AccountName";
            this.ACCOUNTNAME2.Name = "ACCOUNTNAME2";
            this.ACCOUNTNAME2.ReadOnly = true;
            this.ACCOUNTNAME2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ACCOUNTNAME2.Width = 172;
            // 
            // TRANSID
            // 
            this.TRANSID.DataPropertyName = "TRANSID";
            this.TRANSID.HeaderText = "TransID";
            this.TRANSID.Name = "TRANSID";
            this.TRANSID.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.TRANSID.Width = 75;
            // 
            // NARRATION
            // 
            this.NARRATION.DataPropertyName = "NARRATION";
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.White;
            this.NARRATION.DefaultCellStyle = dataGridViewCellStyle4;
            this.NARRATION.HeaderText = "Narration";
            this.NARRATION.Name = "NARRATION";
            this.NARRATION.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.NARRATION.Width = 259;
            // 
            // txtVoucherNo
            // 
            this.txtVoucherNo.BackColor = System.Drawing.Color.White;
            this.txtVoucherNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtVoucherNo.Location = new System.Drawing.Point(80, 2);
            this.txtVoucherNo.Name = "txtVoucherNo";
            this.txtVoucherNo.Size = new System.Drawing.Size(100, 20);
            this.txtVoucherNo.TabIndex = 2;
            this.txtVoucherNo.Click += new System.EventHandler(this.txtVoucherNo_Click);
            this.txtVoucherNo.Enter += new System.EventHandler(this.txtVoucherNo_Enter);
            this.txtVoucherNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtVoucherNo_KeyDown);
            this.txtVoucherNo.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtVoucherNo_KeyPress);
            this.txtVoucherNo.Leave += new System.EventHandler(this.txtVoucherNo_Leave);
            this.txtVoucherNo.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtVoucherNo_MouseDoubleClick);
            // 
            // txtTotalPymtAmt
            // 
            this.txtTotalPymtAmt.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txtTotalPymtAmt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtTotalPymtAmt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTotalPymtAmt.ForeColor = System.Drawing.Color.Blue;
            this.txtTotalPymtAmt.Location = new System.Drawing.Point(453, 595);
            this.txtTotalPymtAmt.Name = "txtTotalPymtAmt";
            this.txtTotalPymtAmt.ReadOnly = true;
            this.txtTotalPymtAmt.Size = new System.Drawing.Size(100, 20);
            this.txtTotalPymtAmt.TabIndex = 229;
            this.txtTotalPymtAmt.TabStop = false;
            this.txtTotalPymtAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtOpBalaAmt2
            // 
            this.txtOpBalaAmt2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.txtOpBalaAmt2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtOpBalaAmt2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOpBalaAmt2.ForeColor = System.Drawing.Color.Blue;
            this.txtOpBalaAmt2.Location = new System.Drawing.Point(124, 595);
            this.txtOpBalaAmt2.Name = "txtOpBalaAmt2";
            this.txtOpBalaAmt2.ReadOnly = true;
            this.txtOpBalaAmt2.Size = new System.Drawing.Size(100, 20);
            this.txtOpBalaAmt2.TabIndex = 230;
            this.txtOpBalaAmt2.TabStop = false;
            this.txtOpBalaAmt2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(5, 599);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(108, 13);
            this.label3.TabIndex = 231;
            this.label3.Text = "Act Opening Balance";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(326, 599);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(114, 13);
            this.label5.TabIndex = 232;
            this.label5.Text = "Total Payment Amount";
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnCancel.ForeColor = System.Drawing.Color.Black;
            this.btnCancel.Location = new System.Drawing.Point(685, 594);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 242;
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
            this.btnDelete.Location = new System.Drawing.Point(768, 594);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 243;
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
            this.btnSave.Location = new System.Drawing.Point(602, 594);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 241;
            this.btnSave.Text = "&Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnSave.Enter += new System.EventHandler(this.btnCancel_Enter);
            this.btnSave.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnSave_KeyDown);
            this.btnSave.Leave += new System.EventHandler(this.btnCancel_Leave);
            // 
            // lblNarration
            // 
            this.lblNarration.AutoSize = true;
            this.lblNarration.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.lblNarration.ForeColor = System.Drawing.Color.Blue;
            this.lblNarration.Location = new System.Drawing.Point(859, 49);
            this.lblNarration.Name = "lblNarration";
            this.lblNarration.Size = new System.Drawing.Size(121, 13);
            this.lblNarration.TabIndex = 244;
            this.lblNarration.Text = "F12 - Copy last narration";
            this.lblNarration.Visible = false;
            // 
            // btnAutoAccountHelpYN
            // 
            this.btnAutoAccountHelpYN.Location = new System.Drawing.Point(859, 23);
            this.btnAutoAccountHelpYN.Name = "btnAutoAccountHelpYN";
            this.btnAutoAccountHelpYN.Size = new System.Drawing.Size(156, 23);
            this.btnAutoAccountHelpYN.TabIndex = 290;
            this.btnAutoAccountHelpYN.TabStop = false;
            this.btnAutoAccountHelpYN.Text = "&Auto fill AccountCode : ON";
            this.btnAutoAccountHelpYN.UseVisualStyleBackColor = true;
            this.btnAutoAccountHelpYN.Click += new System.EventHandler(this.btnAutoAccountHelpYN_Click);
            // 
            // dtpTransdate
            // 
            this.dtpTransdate.CustomFormat = "dd/MM/yyyy";
            this.dtpTransdate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTransdate.Location = new System.Drawing.Point(80, 22);
            this.dtpTransdate.Name = "dtpTransdate";
            this.dtpTransdate.Size = new System.Drawing.Size(100, 20);
            this.dtpTransdate.TabIndex = 8;
            // 
            // cbPostedYN
            // 
            this.cbPostedYN.AutoSize = true;
            this.cbPostedYN.Location = new System.Drawing.Point(187, 4);
            this.cbPostedYN.Name = "cbPostedYN";
            this.cbPostedYN.Size = new System.Drawing.Size(65, 17);
            this.cbPostedYN.TabIndex = 4;
            this.cbPostedYN.Text = "Pending";
            this.cbPostedYN.UseVisualStyleBackColor = true;
            this.cbPostedYN.CheckedChanged += new System.EventHandler(this.cbPostedYN_CheckedChanged);
            // 
            // dtpPostedOn
            // 
            this.dtpPostedOn.CustomFormat = "dd/MM/yyyy";
            this.dtpPostedOn.Enabled = false;
            this.dtpPostedOn.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpPostedOn.Location = new System.Drawing.Point(251, 2);
            this.dtpPostedOn.Name = "dtpPostedOn";
            this.dtpPostedOn.Size = new System.Drawing.Size(100, 20);
            this.dtpPostedOn.TabIndex = 6;
            // 
            // Payments
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.ClientSize = new System.Drawing.Size(1016, 630);
            this.Controls.Add(this.dtpPostedOn);
            this.Controls.Add(this.cbPostedYN);
            this.Controls.Add(this.dtpTransdate);
            this.Controls.Add(this.btnAutoAccountHelpYN);
            this.Controls.Add(this.lblNarration);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtOpBalaAmt2);
            this.Controls.Add(this.txtTotalPymtAmt);
            this.Controls.Add(this.txtOpBalAmt);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtAccountCode);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.txtVoucherNo);
            this.Controls.Add(this.txtAccountName);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Location = new System.Drawing.Point(1, 51);
            this.Name = "Payments";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Payments";
            this.Load += new System.EventHandler(this.Payments_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox txtOpBalAmt;
        private System.Windows.Forms.TextBox txtAccountName;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtAccountCode;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.TextBox txtVoucherNo;
        private System.Windows.Forms.TextBox txtTotalPymtAmt;
        private System.Windows.Forms.TextBox txtOpBalaAmt2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.DataGridViewTextBoxColumn ACCOUNTCODE;
        private System.Windows.Forms.DataGridViewTextBoxColumn ACCOUNTNAME;
        private System.Windows.Forms.DataGridViewTextBoxColumn AMOUNT;
        private System.Windows.Forms.DataGridViewTextBoxColumn AccountCode2;
        private System.Windows.Forms.DataGridViewTextBoxColumn ACCOUNTNAME2;
        private System.Windows.Forms.DataGridViewTextBoxColumn TRANSID;
        private System.Windows.Forms.DataGridViewTextBoxColumn NARRATION;
        private System.Windows.Forms.Label lblNarration;
        private System.Windows.Forms.Button btnAutoAccountHelpYN;
        private System.Windows.Forms.DateTimePicker dtpTransdate;
        private System.Windows.Forms.CheckBox cbPostedYN;
        private System.Windows.Forms.DateTimePicker dtpPostedOn;
    }
}
