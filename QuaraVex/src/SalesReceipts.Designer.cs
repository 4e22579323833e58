namespace QuaraVex
{
    partial class SalesReceipts
    {
        #region Windows Form Designer generated code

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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            this.txtReceiptno = new System.Windows.Forms.TextBox();
            this.dtpTransdate = new System.Windows.Forms.DateTimePicker();
            this.txtPymtDesc = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtPymtMode = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtMultiBillAmt = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.txtTotalRtpAmt = new System.Windows.Forms.TextBox();
            this.txtTotalDiscAmt = new System.Windows.Forms.TextBox();
            this.txtTotalAmt = new System.Windows.Forms.TextBox();
            this.dtpRcptDate = new System.Windows.Forms.DateTimePicker();
            this.txtChequeno = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.btnAutoAccountHelpYN = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnAutoBillnoHelpYN = new System.Windows.Forms.Button();
            this.dtpPostedOn = new System.Windows.Forms.DateTimePicker();
            this.cbPostedYN = new System.Windows.Forms.CheckBox();
            this.txtCGSTAmt = new System.Windows.Forms.TextBox();
            this.txtSGSTAmt = new System.Windows.Forms.TextBox();
            this.txtIGSTAmt = new System.Windows.Forms.TextBox();
            this.AccountCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AccountName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.billno = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.transdate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.billamt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PayedAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Receiptamt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cgstamt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sgstamt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IGSTAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DiscAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BalanceAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // txtReceiptno
            // 
            this.txtReceiptno.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtReceiptno.Location = new System.Drawing.Point(83, 3);
            this.txtReceiptno.Name = "txtReceiptno";
            this.txtReceiptno.Size = new System.Drawing.Size(112, 20);
            this.txtReceiptno.TabIndex = 2;
            this.txtReceiptno.Enter += new System.EventHandler(this.txtReceiptno_Enter);
            this.txtReceiptno.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtReceiptno_KeyDown);
            this.txtReceiptno.Leave += new System.EventHandler(this.txtReceiptno_Leave);
            this.txtReceiptno.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtReceiptno_MouseDoubleClick);
            // 
            // dtpTransdate
            // 
            this.dtpTransdate.CustomFormat = "dd/MM/yyyy";
            this.dtpTransdate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpTransdate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTransdate.Location = new System.Drawing.Point(195, 3);
            this.dtpTransdate.Name = "dtpTransdate";
            this.dtpTransdate.Size = new System.Drawing.Size(109, 20);
            this.dtpTransdate.TabIndex = 4;
            this.dtpTransdate.Leave += new System.EventHandler(this.SalesReceipts_Load);
            // 
            // txtPymtDesc
            // 
            this.txtPymtDesc.BackColor = System.Drawing.Color.White;
            this.txtPymtDesc.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPymtDesc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPymtDesc.ForeColor = System.Drawing.Color.Blue;
            this.txtPymtDesc.Location = new System.Drawing.Point(195, 24);
            this.txtPymtDesc.MaxLength = 35;
            this.txtPymtDesc.Name = "txtPymtDesc";
            this.txtPymtDesc.ReadOnly = true;
            this.txtPymtDesc.Size = new System.Drawing.Size(357, 20);
            this.txtPymtDesc.TabIndex = 10;
            this.txtPymtDesc.TabStop = false;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label7.Location = new System.Drawing.Point(5, 6);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(61, 13);
            this.label7.TabIndex = 274;
            this.label7.Text = "Receipt No";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(5, 28);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(60, 13);
            this.label1.TabIndex = 276;
            this.label1.Text = "Pymt Mode";
            // 
            // txtPymtMode
            // 
            this.txtPymtMode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtPymtMode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPymtMode.Location = new System.Drawing.Point(83, 24);
            this.txtPymtMode.MaxLength = 10;
            this.txtPymtMode.Name = "txtPymtMode";
            this.txtPymtMode.Size = new System.Drawing.Size(112, 20);
            this.txtPymtMode.TabIndex = 8;
            this.txtPymtMode.Text = "CASH";
            this.txtPymtMode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtPymtMode_KeyDown);
            this.txtPymtMode.Leave += new System.EventHandler(this.txtPymtMode_Leave);
            this.txtPymtMode.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtPymtMode_MouseDoubleClick);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label2.Location = new System.Drawing.Point(5, 48);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(60, 13);
            this.label2.TabIndex = 278;
            this.label2.Text = "MultiBillAmt";
            // 
            // txtMultiBillAmt
            // 
            this.txtMultiBillAmt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMultiBillAmt.Location = new System.Drawing.Point(83, 44);
            this.txtMultiBillAmt.Name = "txtMultiBillAmt";
            this.txtMultiBillAmt.Size = new System.Drawing.Size(112, 20);
            this.txtMultiBillAmt.TabIndex = 12;
            this.txtMultiBillAmt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMultiBillAmt_KeyPress);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label3.Location = new System.Drawing.Point(198, 48);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(61, 13);
            this.label3.TabIndex = 280;
            this.label3.Text = "Cheque No";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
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
            this.AccountCode,
            this.AccountName,
            this.billno,
            this.transdate,
            this.billamt,
            this.PayedAmt,
            this.Receiptamt,
            this.cgstamt,
            this.sgstamt,
            this.IGSTAmt,
            this.DiscAmt,
            this.BalanceAmt});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.Location = new System.Drawing.Point(0, 64);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridView1.Size = new System.Drawing.Size(962, 505);
            this.dataGridView1.TabIndex = 50;
            this.dataGridView1.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellEndEdit);
            this.dataGridView1.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellEnter);
            this.dataGridView1.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseDoubleClick);
            this.dataGridView1.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_RowEnter);
            this.dataGridView1.Enter += new System.EventHandler(this.dataGridView1_Enter);
            this.dataGridView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridView1_KeyDown);
            // 
            // txtTotalRtpAmt
            // 
            this.txtTotalRtpAmt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTotalRtpAmt.Location = new System.Drawing.Point(543, 584);
            this.txtTotalRtpAmt.Name = "txtTotalRtpAmt";
            this.txtTotalRtpAmt.ReadOnly = true;
            this.txtTotalRtpAmt.Size = new System.Drawing.Size(67, 20);
            this.txtTotalRtpAmt.TabIndex = 282;
            this.txtTotalRtpAmt.TabStop = false;
            this.txtTotalRtpAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtTotalDiscAmt
            // 
            this.txtTotalDiscAmt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTotalDiscAmt.Location = new System.Drawing.Point(811, 584);
            this.txtTotalDiscAmt.Name = "txtTotalDiscAmt";
            this.txtTotalDiscAmt.ReadOnly = true;
            this.txtTotalDiscAmt.Size = new System.Drawing.Size(67, 20);
            this.txtTotalDiscAmt.TabIndex = 284;
            this.txtTotalDiscAmt.TabStop = false;
            this.txtTotalDiscAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtTotalAmt
            // 
            this.txtTotalAmt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtTotalAmt.Location = new System.Drawing.Point(878, 584);
            this.txtTotalAmt.Name = "txtTotalAmt";
            this.txtTotalAmt.ReadOnly = true;
            this.txtTotalAmt.Size = new System.Drawing.Size(67, 20);
            this.txtTotalAmt.TabIndex = 285;
            this.txtTotalAmt.TabStop = false;
            this.txtTotalAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // dtpRcptDate
            // 
            this.dtpRcptDate.CustomFormat = "dd/MM/yyyy";
            this.dtpRcptDate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpRcptDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpRcptDate.Location = new System.Drawing.Point(413, 44);
            this.dtpRcptDate.Name = "dtpRcptDate";
            this.dtpRcptDate.Size = new System.Drawing.Size(139, 20);
            this.dtpRcptDate.TabIndex = 16;
            // 
            // txtChequeno
            // 
            this.txtChequeno.BackColor = System.Drawing.Color.White;
            this.txtChequeno.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtChequeno.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtChequeno.ForeColor = System.Drawing.Color.Blue;
            this.txtChequeno.Location = new System.Drawing.Point(260, 44);
            this.txtChequeno.MaxLength = 35;
            this.txtChequeno.Name = "txtChequeno";
            this.txtChequeno.Size = new System.Drawing.Size(82, 20);
            this.txtChequeno.TabIndex = 14;
            this.txtChequeno.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtChequeno_KeyPress);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label6.Location = new System.Drawing.Point(348, 48);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(61, 13);
            this.label6.TabIndex = 288;
            this.label6.Text = "Cheque No";
            // 
            // btnAutoAccountHelpYN
            // 
            this.btnAutoAccountHelpYN.Location = new System.Drawing.Point(1, 583);
            this.btnAutoAccountHelpYN.Name = "btnAutoAccountHelpYN";
            this.btnAutoAccountHelpYN.Size = new System.Drawing.Size(150, 23);
            this.btnAutoAccountHelpYN.TabIndex = 289;
            this.btnAutoAccountHelpYN.TabStop = false;
            this.btnAutoAccountHelpYN.Text = "&Auto fill AccountCode : ON";
            this.btnAutoAccountHelpYN.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAutoAccountHelpYN.UseVisualStyleBackColor = true;
            this.btnAutoAccountHelpYN.Click += new System.EventHandler(this.btnAutoItemHelpYN_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnCancel.ForeColor = System.Drawing.Color.Black;
            this.btnCancel.Location = new System.Drawing.Point(377, 583);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 292;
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
            this.btnDelete.Location = new System.Drawing.Point(452, 583);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 294;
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
            this.btnSave.Location = new System.Drawing.Point(302, 583);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 290;
            this.btnSave.Text = "&Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnSave.Enter += new System.EventHandler(this.btnCancel_Enter);
            this.btnSave.Leave += new System.EventHandler(this.btnCancel_Leave);
            // 
            // btnAutoBillnoHelpYN
            // 
            this.btnAutoBillnoHelpYN.Location = new System.Drawing.Point(154, 583);
            this.btnAutoBillnoHelpYN.Name = "btnAutoBillnoHelpYN";
            this.btnAutoBillnoHelpYN.Size = new System.Drawing.Size(129, 23);
            this.btnAutoBillnoHelpYN.TabIndex = 293;
            this.btnAutoBillnoHelpYN.TabStop = false;
            this.btnAutoBillnoHelpYN.Text = "Auto display &Billno : ON";
            this.btnAutoBillnoHelpYN.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnAutoBillnoHelpYN.UseVisualStyleBackColor = true;
            this.btnAutoBillnoHelpYN.Click += new System.EventHandler(this.btnAutoBillnoHelpYN_Click);
            // 
            // dtpPostedOn
            // 
            this.dtpPostedOn.CustomFormat = "dd/MM/yyyy";
            this.dtpPostedOn.Enabled = false;
            this.dtpPostedOn.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpPostedOn.Location = new System.Drawing.Point(631, 24);
            this.dtpPostedOn.Name = "dtpPostedOn";
            this.dtpPostedOn.Size = new System.Drawing.Size(100, 20);
            this.dtpPostedOn.TabIndex = 20;
            this.dtpPostedOn.TabStop = false;
            // 
            // cbPostedYN
            // 
            this.cbPostedYN.AutoSize = true;
            this.cbPostedYN.Enabled = false;
            this.cbPostedYN.Location = new System.Drawing.Point(566, 26);
            this.cbPostedYN.Name = "cbPostedYN";
            this.cbPostedYN.Size = new System.Drawing.Size(65, 17);
            this.cbPostedYN.TabIndex = 18;
            this.cbPostedYN.TabStop = false;
            this.cbPostedYN.Text = "Pending";
            this.cbPostedYN.UseVisualStyleBackColor = true;
            // 
            // txtCGSTAmt
            // 
            this.txtCGSTAmt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCGSTAmt.Location = new System.Drawing.Point(610, 584);
            this.txtCGSTAmt.Name = "txtCGSTAmt";
            this.txtCGSTAmt.ReadOnly = true;
            this.txtCGSTAmt.Size = new System.Drawing.Size(67, 20);
            this.txtCGSTAmt.TabIndex = 295;
            this.txtCGSTAmt.TabStop = false;
            this.txtCGSTAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtSGSTAmt
            // 
            this.txtSGSTAmt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSGSTAmt.Location = new System.Drawing.Point(677, 584);
            this.txtSGSTAmt.Name = "txtSGSTAmt";
            this.txtSGSTAmt.ReadOnly = true;
            this.txtSGSTAmt.Size = new System.Drawing.Size(67, 20);
            this.txtSGSTAmt.TabIndex = 296;
            this.txtSGSTAmt.TabStop = false;
            this.txtSGSTAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtIGSTAmt
            // 
            this.txtIGSTAmt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtIGSTAmt.Location = new System.Drawing.Point(744, 584);
            this.txtIGSTAmt.Name = "txtIGSTAmt";
            this.txtIGSTAmt.ReadOnly = true;
            this.txtIGSTAmt.Size = new System.Drawing.Size(67, 20);
            this.txtIGSTAmt.TabIndex = 297;
            this.txtIGSTAmt.TabStop = false;
            this.txtIGSTAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // AccountCode
            // 
            this.AccountCode.DataPropertyName = "AccountCode";
            this.AccountCode.HeaderText = "A/c Code";
            this.AccountCode.Name = "AccountCode";
            this.AccountCode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.AccountCode.Width = 60;
            // 
            // AccountName
            // 
            this.AccountName.DataPropertyName = "AccountName";
            this.AccountName.HeaderText = "AccountName";
            this.AccountName.Name = "AccountName";
            this.AccountName.ReadOnly = true;
            this.AccountName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.AccountName.Width = 151;
            // 
            // billno
            // 
            this.billno.DataPropertyName = "billno";
            this.billno.HeaderText = "BillNo";
            this.billno.Name = "billno";
            this.billno.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.billno.Width = 78;
            // 
            // transdate
            // 
            this.transdate.DataPropertyName = "transdate";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.transdate.DefaultCellStyle = dataGridViewCellStyle4;
            this.transdate.HeaderText = "BillDate";
            this.transdate.Name = "transdate";
            this.transdate.ReadOnly = true;
            this.transdate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.transdate.Width = 78;
            // 
            // billamt
            // 
            this.billamt.DataPropertyName = "billamt";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.billamt.DefaultCellStyle = dataGridViewCellStyle5;
            this.billamt.HeaderText = "BillAmt";
            this.billamt.Name = "billamt";
            this.billamt.ReadOnly = true;
            this.billamt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.billamt.Width = 65;
            // 
            // PayedAmt
            // 
            this.PayedAmt.DataPropertyName = "PayedAmt";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.PayedAmt.DefaultCellStyle = dataGridViewCellStyle6;
            this.PayedAmt.HeaderText = "PayedAmt";
            this.PayedAmt.Name = "PayedAmt";
            this.PayedAmt.ReadOnly = true;
            this.PayedAmt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.PayedAmt.Width = 67;
            // 
            // Receiptamt
            // 
            this.Receiptamt.DataPropertyName = "Receiptamt";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Receiptamt.DefaultCellStyle = dataGridViewCellStyle7;
            this.Receiptamt.HeaderText = "ReceiptAmt";
            this.Receiptamt.Name = "Receiptamt";
            this.Receiptamt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Receiptamt.Width = 67;
            // 
            // cgstamt
            // 
            this.cgstamt.DataPropertyName = "cgstamt";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.cgstamt.DefaultCellStyle = dataGridViewCellStyle8;
            this.cgstamt.HeaderText = "CGSTAmt";
            this.cgstamt.Name = "cgstamt";
            this.cgstamt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cgstamt.Width = 67;
            // 
            // sgstamt
            // 
            this.sgstamt.DataPropertyName = "sgstamt";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.sgstamt.DefaultCellStyle = dataGridViewCellStyle9;
            this.sgstamt.HeaderText = "SGSTAmt";
            this.sgstamt.Name = "sgstamt";
            this.sgstamt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.sgstamt.Width = 67;
            // 
            // IGSTAmt
            // 
            this.IGSTAmt.DataPropertyName = "IGSTAmt";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.IGSTAmt.DefaultCellStyle = dataGridViewCellStyle10;
            this.IGSTAmt.HeaderText = "IGSTAmt";
            this.IGSTAmt.Name = "IGSTAmt";
            this.IGSTAmt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.IGSTAmt.Width = 67;
            // 
            // DiscAmt
            // 
            this.DiscAmt.DataPropertyName = "DiscAmt";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.DiscAmt.DefaultCellStyle = dataGridViewCellStyle11;
            this.DiscAmt.HeaderText = "DiscAmt";
            this.DiscAmt.Name = "DiscAmt";
            this.DiscAmt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DiscAmt.Width = 67;
            // 
            // BalanceAmt
            // 
            this.BalanceAmt.DataPropertyName = "Balanceamt";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.BalanceAmt.DefaultCellStyle = dataGridViewCellStyle12;
            this.BalanceAmt.HeaderText = "BalanceAmt";
            this.BalanceAmt.Name = "BalanceAmt";
            this.BalanceAmt.ReadOnly = true;
            this.BalanceAmt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.BalanceAmt.Width = 67;
            // 
            // SalesReceipts
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.ClientSize = new System.Drawing.Size(962, 616);
            this.Controls.Add(this.txtIGSTAmt);
            this.Controls.Add(this.txtSGSTAmt);
            this.Controls.Add(this.txtCGSTAmt);
            this.Controls.Add(this.dtpPostedOn);
            this.Controls.Add(this.cbPostedYN);
            this.Controls.Add(this.btnAutoBillnoHelpYN);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.btnAutoAccountHelpYN);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtChequeno);
            this.Controls.Add(this.dtpRcptDate);
            this.Controls.Add(this.txtTotalAmt);
            this.Controls.Add(this.txtTotalDiscAmt);
            this.Controls.Add(this.txtTotalRtpAmt);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtMultiBillAmt);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtPymtMode);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtPymtDesc);
            this.Controls.Add(this.dtpTransdate);
            this.Controls.Add(this.txtReceiptno);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Location = new System.Drawing.Point(1, 51);
            this.Name = "SalesReceipts";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Sales Receipts";
            this.Load += new System.EventHandler(this.SalesReceipts_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion

        private System.Windows.Forms.TextBox txtReceiptno;
        private System.Windows.Forms.DateTimePicker dtpTransdate;
        private System.Windows.Forms.TextBox txtPymtDesc;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtPymtMode;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtMultiBillAmt;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.TextBox txtTotalRtpAmt;
        private System.Windows.Forms.TextBox txtTotalDiscAmt;
        private System.Windows.Forms.TextBox txtTotalAmt;
        private System.Windows.Forms.DateTimePicker dtpRcptDate;
        private System.Windows.Forms.TextBox txtChequeno;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button btnAutoAccountHelpYN;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnAutoBillnoHelpYN;
        private System.Windows.Forms.DateTimePicker dtpPostedOn;
        private System.Windows.Forms.CheckBox cbPostedYN;
        private System.Windows.Forms.TextBox txtCGSTAmt;
        private System.Windows.Forms.TextBox txtSGSTAmt;
        private System.Windows.Forms.TextBox txtIGSTAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn AccountCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn AccountName;
        private System.Windows.Forms.DataGridViewTextBoxColumn billno;
        private System.Windows.Forms.DataGridViewTextBoxColumn transdate;
        private System.Windows.Forms.DataGridViewTextBoxColumn billamt;
        private System.Windows.Forms.DataGridViewTextBoxColumn PayedAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn Receiptamt;
        private System.Windows.Forms.DataGridViewTextBoxColumn cgstamt;
        private System.Windows.Forms.DataGridViewTextBoxColumn sgstamt;
        private System.Windows.Forms.DataGridViewTextBoxColumn IGSTAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn DiscAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn BalanceAmt;
    }
}
