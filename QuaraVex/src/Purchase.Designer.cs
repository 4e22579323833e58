namespace QuaraVex
{
    partial class Purchase
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Purchase));
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.txtPurchAmt = new System.Windows.Forms.TextBox();
            this.txtInvAmt = new System.Windows.Forms.TextBox();
            this.txtDiscAmt = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.txtOpBalAmt = new System.Windows.Forms.TextBox();
            this.txtAddress2 = new System.Windows.Forms.TextBox();
            this.txtAddress1 = new System.Windows.Forms.TextBox();
            this.txtAccountName = new System.Windows.Forms.TextBox();
            this.txtAccountCode = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.txtBillno = new System.Windows.Forms.TextBox();
            this.lblTaxAmt2 = new System.Windows.Forms.Label();
            this.txtSGSTAMT = new System.Windows.Forms.TextBox();
            this.txtCGSTAMT = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtgstin = new System.Windows.Forms.TextBox();
            this.btnAutoItemHelpYN = new System.Windows.Forms.Button();
            this.dtpTransdate = new System.Windows.Forms.DateTimePicker();
            this.label1 = new System.Windows.Forms.Label();
            this.txtOthAmt = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txtIGSTAMT = new System.Windows.Forms.TextBox();
            this.txtAddress3 = new System.Windows.Forms.TextBox();
            this.txtstatename = new System.Windows.Forms.TextBox();
            this.txtstatecode = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtInvoiceno = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.dtpInvoicedate = new System.Windows.Forms.DateTimePicker();
            this.ITEMCODE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ITEMNAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.MRP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PurchRate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SALERATE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.QTY = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DISCperc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DISCAMT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gst = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CGST = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CGSTAMT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SGST = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SGSTAMT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IGST = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IGSTAMT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AMOUNT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mrg = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ITEMCODE,
            this.ITEMNAME,
            this.MRP,
            this.PurchRate,
            this.SALERATE,
            this.QTY,
            this.DISCperc,
            this.DISCAMT,
            this.gst,
            this.CGST,
            this.CGSTAMT,
            this.SGST,
            this.SGSTAMT,
            this.IGST,
            this.IGSTAMT,
            this.AMOUNT,
            this.mrg});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(224)))), ((int)(((byte)(192)))));
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.Location = new System.Drawing.Point(1, 73);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(1004, 435);
            this.dataGridView1.TabIndex = 20;
            this.dataGridView1.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellEndEdit);
            this.dataGridView1.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellEnter);
            this.dataGridView1.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridView1_DataError);
            this.dataGridView1.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dataGridView1_RowPostPaint);
            this.dataGridView1.Enter += new System.EventHandler(this.dataGridView1_Enter);
            this.dataGridView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridView1_KeyDown);
            this.dataGridView1.Leave += new System.EventHandler(this.dataGridView1_Leave);
            // 
            // txtPurchAmt
            // 
            this.txtPurchAmt.BackColor = System.Drawing.Color.White;
            this.txtPurchAmt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtPurchAmt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtPurchAmt.Location = new System.Drawing.Point(711, 513);
            this.txtPurchAmt.Name = "txtPurchAmt";
            this.txtPurchAmt.ReadOnly = true;
            this.txtPurchAmt.Size = new System.Drawing.Size(100, 20);
            this.txtPurchAmt.TabIndex = 40;
            this.txtPurchAmt.TabStop = false;
            this.txtPurchAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtInvAmt
            // 
            this.txtInvAmt.BackColor = System.Drawing.Color.White;
            this.txtInvAmt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtInvAmt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtInvAmt.Location = new System.Drawing.Point(905, 570);
            this.txtInvAmt.Name = "txtInvAmt";
            this.txtInvAmt.ReadOnly = true;
            this.txtInvAmt.Size = new System.Drawing.Size(100, 20);
            this.txtInvAmt.TabIndex = 48;
            this.txtInvAmt.TabStop = false;
            this.txtInvAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtDiscAmt
            // 
            this.txtDiscAmt.BackColor = System.Drawing.Color.White;
            this.txtDiscAmt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDiscAmt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDiscAmt.Location = new System.Drawing.Point(711, 533);
            this.txtDiscAmt.Name = "txtDiscAmt";
            this.txtDiscAmt.ReadOnly = true;
            this.txtDiscAmt.Size = new System.Drawing.Size(100, 20);
            this.txtDiscAmt.TabIndex = 42;
            this.txtDiscAmt.TabStop = false;
            this.txtDiscAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(622, 517);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(85, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "Purchase Amt";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(622, 537);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(82, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "Discount Amt";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(816, 574);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(74, 13);
            this.label4.TabIndex = 9;
            this.label4.Text = "Invoice Amt";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            this.label24.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label24.ForeColor = System.Drawing.Color.Black;
            this.label24.Location = new System.Drawing.Point(769, 603);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(219, 14);
            this.label24.TabIndex = 222;
            this.label24.Text = "  © 1998 -2025  Contoso Corporation";
            // 
            // statusStrip1
            // 
            this.statusStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(128)))));
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 598);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1006, 22);
            this.statusStrip1.TabIndex = 221;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(0, 17);
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnCancel.ForeColor = System.Drawing.Color.Black;
            this.btnCancel.Location = new System.Drawing.Point(409, 568);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 64;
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
            this.btnDelete.Location = new System.Drawing.Point(492, 568);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 66;
            this.btnDelete.Text = "&Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            this.btnDelete.Enter += new System.EventHandler(this.btnCancel_Enter);
            this.btnDelete.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnDelete_KeyDown);
            this.btnDelete.Leave += new System.EventHandler(this.btnCancel_Leave);
            // 
            // btnSave
            // 
            this.btnSave.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnSave.ForeColor = System.Drawing.Color.Black;
            this.btnSave.Location = new System.Drawing.Point(326, 568);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 62;
            this.btnSave.Text = "&Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnSave.Enter += new System.EventHandler(this.btnCancel_Enter);
            this.btnSave.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnSave_KeyDown);
            this.btnSave.Leave += new System.EventHandler(this.btnCancel_Leave);
            // 
            // txtOpBalAmt
            // 
            this.txtOpBalAmt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOpBalAmt.Location = new System.Drawing.Point(497, 26);
            this.txtOpBalAmt.Name = "txtOpBalAmt";
            this.txtOpBalAmt.ReadOnly = true;
            this.txtOpBalAmt.Size = new System.Drawing.Size(113, 20);
            this.txtOpBalAmt.TabIndex = 250;
            this.txtOpBalAmt.TabStop = false;
            this.txtOpBalAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtAddress2
            // 
            this.txtAddress2.BackColor = System.Drawing.Color.White;
            this.txtAddress2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAddress2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAddress2.ForeColor = System.Drawing.Color.Blue;
            this.txtAddress2.Location = new System.Drawing.Point(172, 46);
            this.txtAddress2.MaxLength = 35;
            this.txtAddress2.Name = "txtAddress2";
            this.txtAddress2.ReadOnly = true;
            this.txtAddress2.Size = new System.Drawing.Size(184, 20);
            this.txtAddress2.TabIndex = 12;
            this.txtAddress2.TabStop = false;
            // 
            // txtAddress1
            // 
            this.txtAddress1.BackColor = System.Drawing.Color.White;
            this.txtAddress1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAddress1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAddress1.ForeColor = System.Drawing.Color.Blue;
            this.txtAddress1.Location = new System.Drawing.Point(172, 26);
            this.txtAddress1.MaxLength = 35;
            this.txtAddress1.Name = "txtAddress1";
            this.txtAddress1.ReadOnly = true;
            this.txtAddress1.Size = new System.Drawing.Size(325, 20);
            this.txtAddress1.TabIndex = 10;
            this.txtAddress1.TabStop = false;
            // 
            // txtAccountName
            // 
            this.txtAccountName.BackColor = System.Drawing.Color.White;
            this.txtAccountName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAccountName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAccountName.ForeColor = System.Drawing.Color.Blue;
            this.txtAccountName.Location = new System.Drawing.Point(172, 6);
            this.txtAccountName.MaxLength = 35;
            this.txtAccountName.Name = "txtAccountName";
            this.txtAccountName.ReadOnly = true;
            this.txtAccountName.Size = new System.Drawing.Size(210, 20);
            this.txtAccountName.TabIndex = 8;
            this.txtAccountName.TabStop = false;
            // 
            // txtAccountCode
            // 
            this.txtAccountCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAccountCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAccountCode.Location = new System.Drawing.Point(65, 46);
            this.txtAccountCode.MaxLength = 10;
            this.txtAccountCode.Name = "txtAccountCode";
            this.txtAccountCode.Size = new System.Drawing.Size(107, 20);
            this.txtAccountCode.TabIndex = 6;
            this.txtAccountCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtAccountCode_KeyDown);
            this.txtAccountCode.Leave += new System.EventHandler(this.txtAccountCode_Leave);
            this.txtAccountCode.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtAccountCode_MouseDoubleClick);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(4, 9);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(36, 13);
            this.label6.TabIndex = 244;
            this.label6.Text = "Billno";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(4, 49);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(51, 13);
            this.label5.TabIndex = 243;
            this.label5.Text = "Supplier";
            // 
            // txtBillno
            // 
            this.txtBillno.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBillno.Location = new System.Drawing.Point(65, 6);
            this.txtBillno.Name = "txtBillno";
            this.txtBillno.Size = new System.Drawing.Size(107, 20);
            this.txtBillno.TabIndex = 2;
            this.txtBillno.Enter += new System.EventHandler(this.txtBillno_Enter);
            this.txtBillno.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBillno_KeyDown);
            this.txtBillno.Leave += new System.EventHandler(this.txtBillno_Leave);
            this.txtBillno.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtBillno_MouseDoubleClick);
            // 
            // lblTaxAmt2
            // 
            this.lblTaxAmt2.AutoSize = true;
            this.lblTaxAmt2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTaxAmt2.ForeColor = System.Drawing.Color.Black;
            this.lblTaxAmt2.Location = new System.Drawing.Point(622, 577);
            this.lblTaxAmt2.Name = "lblTaxAmt2";
            this.lblTaxAmt2.Size = new System.Drawing.Size(65, 13);
            this.lblTaxAmt2.TabIndex = 260;
            this.lblTaxAmt2.Text = "SGST Amt";
            // 
            // txtSGSTAMT
            // 
            this.txtSGSTAMT.BackColor = System.Drawing.Color.White;
            this.txtSGSTAMT.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSGSTAMT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSGSTAMT.Location = new System.Drawing.Point(711, 573);
            this.txtSGSTAMT.MaxLength = 12;
            this.txtSGSTAMT.Name = "txtSGSTAMT";
            this.txtSGSTAMT.ReadOnly = true;
            this.txtSGSTAMT.Size = new System.Drawing.Size(100, 20);
            this.txtSGSTAMT.TabIndex = 46;
            this.txtSGSTAMT.TabStop = false;
            this.txtSGSTAMT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtCGSTAMT
            // 
            this.txtCGSTAMT.BackColor = System.Drawing.Color.White;
            this.txtCGSTAMT.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCGSTAMT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCGSTAMT.Location = new System.Drawing.Point(711, 553);
            this.txtCGSTAMT.MaxLength = 12;
            this.txtCGSTAMT.Name = "txtCGSTAMT";
            this.txtCGSTAMT.ReadOnly = true;
            this.txtCGSTAMT.Size = new System.Drawing.Size(100, 20);
            this.txtCGSTAMT.TabIndex = 44;
            this.txtCGSTAMT.TabStop = false;
            this.txtCGSTAMT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.ForeColor = System.Drawing.Color.Black;
            this.label11.Location = new System.Drawing.Point(622, 557);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(65, 13);
            this.label11.TabIndex = 257;
            this.label11.Text = "CGST Amt";
            // 
            // txtgstin
            // 
            this.txtgstin.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtgstin.Location = new System.Drawing.Point(382, 6);
            this.txtgstin.Name = "txtgstin";
            this.txtgstin.ReadOnly = true;
            this.txtgstin.Size = new System.Drawing.Size(114, 20);
            this.txtgstin.TabIndex = 267;
            this.txtgstin.TabStop = false;
            this.txtgstin.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // btnAutoItemHelpYN
            // 
            this.btnAutoItemHelpYN.Location = new System.Drawing.Point(877, 49);
            this.btnAutoItemHelpYN.Name = "btnAutoItemHelpYN";
            this.btnAutoItemHelpYN.Size = new System.Drawing.Size(108, 23);
            this.btnAutoItemHelpYN.TabIndex = 9;
            this.btnAutoItemHelpYN.TabStop = false;
            this.btnAutoItemHelpYN.Text = "&Auto item help OFF";
            this.btnAutoItemHelpYN.UseVisualStyleBackColor = true;
            this.btnAutoItemHelpYN.Click += new System.EventHandler(this.btnAutoItemHelpYN_Click);
            // 
            // dtpTransdate
            // 
            this.dtpTransdate.CustomFormat = "dd/MM/yyyy";
            this.dtpTransdate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpTransdate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTransdate.Location = new System.Drawing.Point(65, 26);
            this.dtpTransdate.Name = "dtpTransdate";
            this.dtpTransdate.Size = new System.Drawing.Size(107, 20);
            this.dtpTransdate.TabIndex = 4;
            this.dtpTransdate.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(4, 29);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(51, 13);
            this.label1.TabIndex = 466;
            this.label1.Text = "Date";
            // 
            // txtOthAmt
            // 
            this.txtOthAmt.BackColor = System.Drawing.Color.White;
            this.txtOthAmt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtOthAmt.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtOthAmt.Location = new System.Drawing.Point(905, 550);
            this.txtOthAmt.MaxLength = 12;
            this.txtOthAmt.Name = "txtOthAmt";
            this.txtOthAmt.Size = new System.Drawing.Size(100, 20);
            this.txtOthAmt.TabIndex = 467;
            this.txtOthAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.ForeColor = System.Drawing.Color.Black;
            this.label12.Location = new System.Drawing.Point(816, 554);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(63, 13);
            this.label12.TabIndex = 468;
            this.label12.Text = "Other Amt";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(816, 534);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(61, 13);
            this.label7.TabIndex = 470;
            this.label7.Text = "IGST Amt";
            // 
            // txtIGSTAMT
            // 
            this.txtIGSTAMT.BackColor = System.Drawing.Color.White;
            this.txtIGSTAMT.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtIGSTAMT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtIGSTAMT.Location = new System.Drawing.Point(905, 530);
            this.txtIGSTAMT.MaxLength = 12;
            this.txtIGSTAMT.Name = "txtIGSTAMT";
            this.txtIGSTAMT.ReadOnly = true;
            this.txtIGSTAMT.Size = new System.Drawing.Size(100, 20);
            this.txtIGSTAMT.TabIndex = 469;
            this.txtIGSTAMT.TabStop = false;
            this.txtIGSTAMT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtAddress3
            // 
            this.txtAddress3.BackColor = System.Drawing.Color.White;
            this.txtAddress3.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAddress3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAddress3.ForeColor = System.Drawing.Color.Blue;
            this.txtAddress3.Location = new System.Drawing.Point(356, 46);
            this.txtAddress3.MaxLength = 35;
            this.txtAddress3.Name = "txtAddress3";
            this.txtAddress3.ReadOnly = true;
            this.txtAddress3.Size = new System.Drawing.Size(254, 20);
            this.txtAddress3.TabIndex = 249;
            this.txtAddress3.TabStop = false;
            // 
            // txtstatename
            // 
            this.txtstatename.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtstatename.Location = new System.Drawing.Point(638, 46);
            this.txtstatename.MaxLength = 35;
            this.txtstatename.Name = "txtstatename";
            this.txtstatename.ReadOnly = true;
            this.txtstatename.Size = new System.Drawing.Size(118, 20);
            this.txtstatename.TabIndex = 472;
            this.txtstatename.TabStop = false;
            // 
            // txtstatecode
            // 
            this.txtstatecode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtstatecode.Location = new System.Drawing.Point(610, 46);
            this.txtstatecode.MaxLength = 35;
            this.txtstatecode.Name = "txtstatecode";
            this.txtstatecode.ReadOnly = true;
            this.txtstatecode.Size = new System.Drawing.Size(28, 20);
            this.txtstatecode.TabIndex = 471;
            this.txtstatecode.TabStop = false;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.ForeColor = System.Drawing.Color.Black;
            this.label8.Location = new System.Drawing.Point(622, 9);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(60, 13);
            this.label8.TabIndex = 473;
            this.label8.Text = "Invoice No";
            // 
            // txtInvoiceno
            // 
            this.txtInvoiceno.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtInvoiceno.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtInvoiceno.Location = new System.Drawing.Point(692, 6);
            this.txtInvoiceno.MaxLength = 15;
            this.txtInvoiceno.Name = "txtInvoiceno";
            this.txtInvoiceno.Size = new System.Drawing.Size(107, 20);
            this.txtInvoiceno.TabIndex = 7;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Location = new System.Drawing.Point(622, 29);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(65, 13);
            this.label9.TabIndex = 474;
            this.label9.Text = "Invoice Date";
            // 
            // dtpInvoicedate
            // 
            this.dtpInvoicedate.CustomFormat = "dd/MM/yyyy";
            this.dtpInvoicedate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpInvoicedate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpInvoicedate.Location = new System.Drawing.Point(692, 26);
            this.dtpInvoicedate.Name = "dtpInvoicedate";
            this.dtpInvoicedate.Size = new System.Drawing.Size(107, 20);
            this.dtpInvoicedate.TabIndex = 8;
            // 
            // ITEMCODE
            // 
            this.ITEMCODE.DataPropertyName = "ITEMCODE";
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.White;
            this.ITEMCODE.DefaultCellStyle = dataGridViewCellStyle3;
            this.ITEMCODE.Frozen = true;
            this.ITEMCODE.HeaderText = "ItemCode";
            this.ITEMCODE.Name = "ITEMCODE";
            this.ITEMCODE.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ITEMCODE.Width = 60;
            // 
            // ITEMNAME
            // 
            this.ITEMNAME.DataPropertyName = "ITEMNAME";
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.White;
            this.ITEMNAME.DefaultCellStyle = dataGridViewCellStyle4;
            this.ITEMNAME.Frozen = true;
            this.ITEMNAME.HeaderText = "ItemName";
            this.ITEMNAME.Name = "ITEMNAME";
            this.ITEMNAME.ReadOnly = true;
            this.ITEMNAME.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ITEMNAME.Width = 170;
            // 
            // MRP
            // 
            this.MRP.DataPropertyName = "MRP";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.White;
            this.MRP.DefaultCellStyle = dataGridViewCellStyle5;
            this.MRP.HeaderText = "MRP";
            this.MRP.Name = "MRP";
            this.MRP.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.MRP.Width = 60;
            // 
            // PurchRate
            // 
            this.PurchRate.DataPropertyName = "PurchRate";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.White;
            this.PurchRate.DefaultCellStyle = dataGridViewCellStyle6;
            this.PurchRate.HeaderText = "PurchRate";
            this.PurchRate.Name = "PurchRate";
            this.PurchRate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.PurchRate.Width = 60;
            // 
            // SALERATE
            // 
            this.SALERATE.DataPropertyName = "SALERATE";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.White;
            this.SALERATE.DefaultCellStyle = dataGridViewCellStyle7;
            this.SALERATE.HeaderText = "SaleRate";
            this.SALERATE.Name = "SALERATE";
            this.SALERATE.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.SALERATE.Width = 60;
            // 
            // QTY
            // 
            this.QTY.DataPropertyName = "QTY";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.White;
            this.QTY.DefaultCellStyle = dataGridViewCellStyle8;
            this.QTY.HeaderText = "Qty";
            this.QTY.Name = "QTY";
            this.QTY.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.QTY.Width = 60;
            // 
            // DISCperc
            // 
            this.DISCperc.DataPropertyName = "DISCperc";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.White;
            this.DISCperc.DefaultCellStyle = dataGridViewCellStyle9;
            this.DISCperc.HeaderText = "Disc%";
            this.DISCperc.Name = "DISCperc";
            this.DISCperc.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DISCperc.Width = 40;
            // 
            // DISCAMT
            // 
            this.DISCAMT.DataPropertyName = "DISCAMT";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle10.BackColor = System.Drawing.Color.White;
            this.DISCAMT.DefaultCellStyle = dataGridViewCellStyle10;
            this.DISCAMT.HeaderText = "DiscAmt";
            this.DISCAMT.Name = "DISCAMT";
            this.DISCAMT.ReadOnly = true;
            this.DISCAMT.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DISCAMT.Width = 55;
            // 
            // gst
            // 
            this.gst.DataPropertyName = "gst";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle11.BackColor = System.Drawing.Color.White;
            this.gst.DefaultCellStyle = dataGridViewCellStyle11;
            this.gst.HeaderText = "GST%";
            this.gst.Name = "gst";
            this.gst.ReadOnly = true;
            this.gst.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.gst.Width = 40;
            // 
            // CGST
            // 
            this.CGST.DataPropertyName = "CGST";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle12.BackColor = System.Drawing.Color.White;
            this.CGST.DefaultCellStyle = dataGridViewCellStyle12;
            this.CGST.HeaderText = "CGST%";
            this.CGST.Name = "CGST";
            this.CGST.ReadOnly = true;
            this.CGST.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CGST.Width = 40;
            // 
            // CGSTAMT
            // 
            this.CGSTAMT.DataPropertyName = "CGSTAMT";
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle13.BackColor = System.Drawing.Color.White;
            this.CGSTAMT.DefaultCellStyle = dataGridViewCellStyle13;
            this.CGSTAMT.HeaderText = "CGSTAmt";
            this.CGSTAMT.Name = "CGSTAMT";
            this.CGSTAMT.ReadOnly = true;
            this.CGSTAMT.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CGSTAMT.Width = 55;
            // 
            // SGST
            // 
            this.SGST.DataPropertyName = "SGST";
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle14.BackColor = System.Drawing.Color.White;
            this.SGST.DefaultCellStyle = dataGridViewCellStyle14;
            this.SGST.HeaderText = "SGST%";
            this.SGST.Name = "SGST";
            this.SGST.ReadOnly = true;
            this.SGST.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.SGST.Width = 40;
            // 
            // SGSTAMT
            // 
            this.SGSTAMT.DataPropertyName = "SGSTAMT";
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle15.BackColor = System.Drawing.Color.White;
            this.SGSTAMT.DefaultCellStyle = dataGridViewCellStyle15;
            this.SGSTAMT.HeaderText = "SGSTAmt";
            this.SGSTAMT.Name = "SGSTAMT";
            this.SGSTAMT.ReadOnly = true;
            this.SGSTAMT.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.SGSTAMT.Width = 55;
            // 
            // IGST
            // 
            this.IGST.DataPropertyName = "IGST";
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle16.BackColor = System.Drawing.Color.White;
            this.IGST.DefaultCellStyle = dataGridViewCellStyle16;
            this.IGST.HeaderText = "IGST%";
            this.IGST.Name = "IGST";
            this.IGST.ReadOnly = true;
            this.IGST.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.IGST.Width = 40;
            // 
            // IGSTAMT
            // 
            this.IGSTAMT.DataPropertyName = "IGSTAMT";
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle17.BackColor = System.Drawing.Color.White;
            this.IGSTAMT.DefaultCellStyle = dataGridViewCellStyle17;
            this.IGSTAMT.HeaderText = "IGSTAmt";
            this.IGSTAMT.Name = "IGSTAMT";
            this.IGSTAMT.ReadOnly = true;
            this.IGSTAMT.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.IGSTAMT.Width = 55;
            // 
            // AMOUNT
            // 
            this.AMOUNT.DataPropertyName = "AMOUNT";
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle18.BackColor = System.Drawing.Color.White;
            this.AMOUNT.DefaultCellStyle = dataGridViewCellStyle18;
            this.AMOUNT.HeaderText = "Amount";
            this.AMOUNT.Name = "AMOUNT";
            this.AMOUNT.ReadOnly = true;
            this.AMOUNT.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.AMOUNT.Width = 65;
            // 
            // mrg
            // 
            this.mrg.DataPropertyName = "mrg";
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle19.BackColor = System.Drawing.Color.White;
            this.mrg.DefaultCellStyle = dataGridViewCellStyle19;
            this.mrg.HeaderText = "Mrg%";
            this.mrg.Name = "mrg";
            this.mrg.ReadOnly = true;
            this.mrg.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.mrg.Visible = false;
            this.mrg.Width = 40;
            // 
            // Purchase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.ClientSize = new System.Drawing.Size(1006, 620);
            this.Controls.Add(this.dtpInvoicedate);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.txtInvoiceno);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.txtstatename);
            this.Controls.Add(this.txtstatecode);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtIGSTAMT);
            this.Controls.Add(this.txtOthAmt);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.dtpTransdate);
            this.Controls.Add(this.btnAutoItemHelpYN);
            this.Controls.Add(this.txtgstin);
            this.Controls.Add(this.lblTaxAmt2);
            this.Controls.Add(this.txtSGSTAMT);
            this.Controls.Add(this.txtCGSTAMT);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.txtOpBalAmt);
            this.Controls.Add(this.txtAddress3);
            this.Controls.Add(this.txtAddress2);
            this.Controls.Add(this.txtAddress1);
            this.Controls.Add(this.txtAccountName);
            this.Controls.Add(this.txtAccountCode);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.txtBillno);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.label24);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.txtDiscAmt);
            this.Controls.Add(this.txtInvAmt);
            this.Controls.Add(this.txtPurchAmt);
            this.Controls.Add(this.dataGridView1);
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(1, 51);
            this.MaximizeBox = false;
            this.Name = "Purchase";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Purchase";
            this.Load += new System.EventHandler(this.Purchase_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.TextBox txtPurchAmt;
        private System.Windows.Forms.TextBox txtInvAmt;
        private System.Windows.Forms.TextBox txtDiscAmt;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.TextBox txtOpBalAmt;
        private System.Windows.Forms.TextBox txtAddress2;
        private System.Windows.Forms.TextBox txtAddress1;
        private System.Windows.Forms.TextBox txtAccountName;
        private System.Windows.Forms.TextBox txtAccountCode;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtBillno;
        private System.Windows.Forms.Label lblTaxAmt2;
        private System.Windows.Forms.TextBox txtSGSTAMT;
        private System.Windows.Forms.TextBox txtCGSTAMT;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TextBox txtgstin;
        private System.Windows.Forms.Button btnAutoItemHelpYN;
        private System.Windows.Forms.DateTimePicker dtpTransdate;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtOthAmt;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtIGSTAMT;
        private System.Windows.Forms.TextBox txtAddress3;
        private System.Windows.Forms.TextBox txtstatename;
        private System.Windows.Forms.TextBox txtstatecode;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TextBox txtInvoiceno;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.DateTimePicker dtpInvoicedate;
        private System.Windows.Forms.DataGridViewTextBoxColumn ITEMCODE;
        private System.Windows.Forms.DataGridViewTextBoxColumn ITEMNAME;
        private System.Windows.Forms.DataGridViewTextBoxColumn MRP;
        private System.Windows.Forms.DataGridViewTextBoxColumn PurchRate;
        private System.Windows.Forms.DataGridViewTextBoxColumn SALERATE;
        private System.Windows.Forms.DataGridViewTextBoxColumn QTY;
        private System.Windows.Forms.DataGridViewTextBoxColumn DISCperc;
        private System.Windows.Forms.DataGridViewTextBoxColumn DISCAMT;
        private System.Windows.Forms.DataGridViewTextBoxColumn gst;
        private System.Windows.Forms.DataGridViewTextBoxColumn CGST;
        private System.Windows.Forms.DataGridViewTextBoxColumn CGSTAMT;
        private System.Windows.Forms.DataGridViewTextBoxColumn SGST;
        private System.Windows.Forms.DataGridViewTextBoxColumn SGSTAMT;
        private System.Windows.Forms.DataGridViewTextBoxColumn IGST;
        private System.Windows.Forms.DataGridViewTextBoxColumn IGSTAMT;
        private System.Windows.Forms.DataGridViewTextBoxColumn AMOUNT;
        private System.Windows.Forms.DataGridViewTextBoxColumn mrg;
    }
}
