namespace QuaraVex.Efiling
{
    partial class Report_GSTR2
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle20 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle21 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle22 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle23 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle24 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle25 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle26 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle27 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle28 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle29 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Report_GSTR2));
            this.label1 = new System.Windows.Forms.Label();
            this.ddlMonth = new System.Windows.Forms.ComboBox();
            this.btnShow = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabHSN = new System.Windows.Forms.TabPage();
            this.dataGridViewHSN = new System.Windows.Forms.DataGridView();
            this.hsn_hsncode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HSN_hsndesc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.hsn_UQC = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.hsn_TotalQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.hsn_TotalValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.hsn_TaxableValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.hsn_igstamt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.hsn_cgstamt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.hsn_sgstamt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.hsn_cessamt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabHSNDetails = new System.Windows.Forms.TabPage();
            this.dataGridViewHSNDetails = new System.Windows.Forms.DataGridView();
            this.AccountName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GSTIN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PurchaseNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PurchaseDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InvoiceNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InvoiceDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.hsncode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Rate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cases = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.qty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TaxableValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DISCAMT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cgstamt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sgstamt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IGSTAMT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cessamt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cessamt2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TotalValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RndDiff = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnExcel = new System.Windows.Forms.Button();
            this.ProgressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.tssLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.backgroundWorker1 = new System.ComponentModel.BackgroundWorker();
            this.tabControl1.SuspendLayout();
            this.tabHSN.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewHSN)).BeginInit();
            this.tabHSNDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewHSNDetails)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(4, 14);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(37, 13);
            this.label1.TabIndex = 250;
            this.label1.Text = "Month";
            // 
            // ddlMonth
            // 
            this.ddlMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddlMonth.FormattingEnabled = true;
            this.ddlMonth.Location = new System.Drawing.Point(41, 10);
            this.ddlMonth.Name = "ddlMonth";
            this.ddlMonth.Size = new System.Drawing.Size(112, 21);
            this.ddlMonth.TabIndex = 2;
            this.ddlMonth.SelectionChangeCommitted += new System.EventHandler(this.ddlMonth_SelectionChangeCommitted);
            // 
            // btnShow
            // 
            this.btnShow.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnShow.Location = new System.Drawing.Point(153, 9);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new System.Drawing.Size(75, 23);
            this.btnShow.TabIndex = 4;
            this.btnShow.Text = "&Show";
            this.btnShow.UseVisualStyleBackColor = true;
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabHSN);
            this.tabControl1.Controls.Add(this.tabHSNDetails);
            this.tabControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControl1.Location = new System.Drawing.Point(0, 40);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1091, 604);
            this.tabControl1.TabIndex = 20;
            // 
            // tabHSN
            // 
            this.tabHSN.Controls.Add(this.dataGridViewHSN);
            this.tabHSN.Location = new System.Drawing.Point(4, 22);
            this.tabHSN.Name = "tabHSN";
            this.tabHSN.Size = new System.Drawing.Size(1083, 578);
            this.tabHSN.TabIndex = 9;
            this.tabHSN.Text = "HSN";
            this.tabHSN.UseVisualStyleBackColor = true;
            // 
            // dataGridViewHSN
            // 
            this.dataGridViewHSN.AllowUserToAddRows = false;
            this.dataGridViewHSN.AllowUserToDeleteRows = false;
            this.dataGridViewHSN.AllowUserToResizeColumns = false;
            this.dataGridViewHSN.AllowUserToResizeRows = false;
            this.dataGridViewHSN.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewHSN.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewHSN.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewHSN.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.hsn_hsncode,
            this.HSN_hsndesc,
            this.hsn_UQC,
            this.hsn_TotalQty,
            this.hsn_TotalValue,
            this.hsn_TaxableValue,
            this.hsn_igstamt,
            this.hsn_cgstamt,
            this.hsn_sgstamt,
            this.hsn_cessamt});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewHSN.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewHSN.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewHSN.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewHSN.Name = "dataGridViewHSN";
            this.dataGridViewHSN.ReadOnly = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewHSN.RowHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dataGridViewHSN.Size = new System.Drawing.Size(1083, 578);
            this.dataGridViewHSN.TabIndex = 0;
            this.dataGridViewHSN.TabStop = false;
            this.dataGridViewHSN.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dataGridViewHSN_RowPostPaint);
            // 
            // hsn_hsncode
            // 
            this.hsn_hsncode.DataPropertyName = "hsncode";
            this.hsn_hsncode.HeaderText = "HSN";
            this.hsn_hsncode.Name = "hsn_hsncode";
            this.hsn_hsncode.ReadOnly = true;
            this.hsn_hsncode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.hsn_hsncode.Width = 80;
            // 
            // HSN_hsndesc
            // 
            this.HSN_hsndesc.DataPropertyName = "hsndesc";
            this.HSN_hsndesc.HeaderText = "Description";
            this.HSN_hsndesc.Name = "HSN_hsndesc";
            this.HSN_hsndesc.ReadOnly = true;
            this.HSN_hsndesc.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.HSN_hsndesc.Width = 150;
            // 
            // hsn_UQC
            // 
            this.hsn_UQC.DataPropertyName = "UQC";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.hsn_UQC.DefaultCellStyle = dataGridViewCellStyle4;
            this.hsn_UQC.HeaderText = "UQC";
            this.hsn_UQC.Name = "hsn_UQC";
            this.hsn_UQC.ReadOnly = true;
            this.hsn_UQC.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.hsn_UQC.Width = 50;
            // 
            // hsn_TotalQty
            // 
            this.hsn_TotalQty.DataPropertyName = "TotalQty";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.hsn_TotalQty.DefaultCellStyle = dataGridViewCellStyle5;
            this.hsn_TotalQty.HeaderText = "TotalQty";
            this.hsn_TotalQty.Name = "hsn_TotalQty";
            this.hsn_TotalQty.ReadOnly = true;
            this.hsn_TotalQty.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.hsn_TotalQty.Width = 70;
            // 
            // hsn_TotalValue
            // 
            this.hsn_TotalValue.DataPropertyName = "TotalValue";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.hsn_TotalValue.DefaultCellStyle = dataGridViewCellStyle6;
            this.hsn_TotalValue.HeaderText = "TotalValue";
            this.hsn_TotalValue.Name = "hsn_TotalValue";
            this.hsn_TotalValue.ReadOnly = true;
            this.hsn_TotalValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.hsn_TotalValue.Width = 80;
            // 
            // hsn_TaxableValue
            // 
            this.hsn_TaxableValue.DataPropertyName = "TaxableValue";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.hsn_TaxableValue.DefaultCellStyle = dataGridViewCellStyle7;
            this.hsn_TaxableValue.HeaderText = "TaxableValue";
            this.hsn_TaxableValue.Name = "hsn_TaxableValue";
            this.hsn_TaxableValue.ReadOnly = true;
            this.hsn_TaxableValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.hsn_TaxableValue.Width = 80;
            // 
            // hsn_igstamt
            // 
            this.hsn_igstamt.DataPropertyName = "igstamt";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.hsn_igstamt.DefaultCellStyle = dataGridViewCellStyle8;
            this.hsn_igstamt.HeaderText = "IntegratedTax";
            this.hsn_igstamt.Name = "hsn_igstamt";
            this.hsn_igstamt.ReadOnly = true;
            this.hsn_igstamt.Width = 80;
            // 
            // hsn_cgstamt
            // 
            this.hsn_cgstamt.DataPropertyName = "cgstamt";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.hsn_cgstamt.DefaultCellStyle = dataGridViewCellStyle9;
            this.hsn_cgstamt.HeaderText = "CentralTax";
            this.hsn_cgstamt.Name = "hsn_cgstamt";
            this.hsn_cgstamt.ReadOnly = true;
            this.hsn_cgstamt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.hsn_cgstamt.Width = 80;
            // 
            // hsn_sgstamt
            // 
            this.hsn_sgstamt.DataPropertyName = "sgstamt";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.hsn_sgstamt.DefaultCellStyle = dataGridViewCellStyle10;
            this.hsn_sgstamt.HeaderText = "State/UTTax";
            this.hsn_sgstamt.Name = "hsn_sgstamt";
            this.hsn_sgstamt.ReadOnly = true;
            this.hsn_sgstamt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.hsn_sgstamt.Width = 80;
            // 
            // hsn_cessamt
            // 
            this.hsn_cessamt.DataPropertyName = "cessamt";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.hsn_cessamt.DefaultCellStyle = dataGridViewCellStyle11;
            this.hsn_cessamt.HeaderText = "CessAmount";
            this.hsn_cessamt.Name = "hsn_cessamt";
            this.hsn_cessamt.ReadOnly = true;
            this.hsn_cessamt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.hsn_cessamt.Width = 80;
            // 
            // tabHSNDetails
            // 
            this.tabHSNDetails.Controls.Add(this.statusStrip1);
            this.tabHSNDetails.Controls.Add(this.dataGridViewHSNDetails);
            this.tabHSNDetails.Location = new System.Drawing.Point(4, 22);
            this.tabHSNDetails.Name = "tabHSNDetails";
            this.tabHSNDetails.Padding = new System.Windows.Forms.Padding(3);
            this.tabHSNDetails.Size = new System.Drawing.Size(1083, 578);
            this.tabHSNDetails.TabIndex = 10;
            this.tabHSNDetails.Text = "HSNDetails";
            this.tabHSNDetails.UseVisualStyleBackColor = true;
            // 
            // dataGridViewHSNDetails
            // 
            this.dataGridViewHSNDetails.AllowUserToAddRows = false;
            this.dataGridViewHSNDetails.AllowUserToDeleteRows = false;
            this.dataGridViewHSNDetails.AllowUserToResizeColumns = false;
            this.dataGridViewHSNDetails.AllowUserToResizeRows = false;
            this.dataGridViewHSNDetails.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle12.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle12.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle12.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle12.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle12.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewHSNDetails.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle12;
            this.dataGridViewHSNDetails.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewHSNDetails.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.AccountName,
            this.GSTIN,
            this.PurchaseNo,
            this.PurchaseDate,
            this.InvoiceNo,
            this.InvoiceDate,
            this.hsncode,
            this.Rate,
            this.Cases,
            this.qty,
            this.TaxableValue,
            this.DISCAMT,
            this.cgstamt,
            this.sgstamt,
            this.IGSTAMT,
            this.cessamt,
            this.cessamt2,
            this.TotalValue,
            this.RndDiff});
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle13.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle13.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle13.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle13.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle13.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewHSNDetails.DefaultCellStyle = dataGridViewCellStyle13;
            this.dataGridViewHSNDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewHSNDetails.Location = new System.Drawing.Point(3, 3);
            this.dataGridViewHSNDetails.Name = "dataGridViewHSNDetails";
            this.dataGridViewHSNDetails.ReadOnly = true;
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle14.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle14.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle14.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle14.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle14.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle14.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewHSNDetails.RowHeadersDefaultCellStyle = dataGridViewCellStyle14;
            this.dataGridViewHSNDetails.Size = new System.Drawing.Size(1077, 572);
            this.dataGridViewHSNDetails.TabIndex = 1;
            this.dataGridViewHSNDetails.TabStop = false;
            // 
            // AccountName
            // 
            this.AccountName.DataPropertyName = "AccountName";
            this.AccountName.HeaderText = "PurchasedFrom";
            this.AccountName.Name = "AccountName";
            this.AccountName.ReadOnly = true;
            this.AccountName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.AccountName.Visible = false;
            // 
            // GSTIN
            // 
            this.GSTIN.DataPropertyName = "GSTIN";
            this.GSTIN.HeaderText = "GSTIN";
            this.GSTIN.Name = "GSTIN";
            this.GSTIN.ReadOnly = true;
            this.GSTIN.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.GSTIN.Visible = false;
            this.GSTIN.Width = 115;
            // 
            // PurchaseNo
            // 
            this.PurchaseNo.DataPropertyName = "billno";
            this.PurchaseNo.HeaderText = "PurchaseNo";
            this.PurchaseNo.Name = "PurchaseNo";
            this.PurchaseNo.ReadOnly = true;
            this.PurchaseNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.PurchaseNo.Width = 75;
            // 
            // PurchaseDate
            // 
            this.PurchaseDate.DataPropertyName = "transdate";
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.PurchaseDate.DefaultCellStyle = dataGridViewCellStyle15;
            this.PurchaseDate.HeaderText = "ReceiptDate";
            this.PurchaseDate.Name = "PurchaseDate";
            this.PurchaseDate.ReadOnly = true;
            this.PurchaseDate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.PurchaseDate.Visible = false;
            this.PurchaseDate.Width = 75;
            // 
            // InvoiceNo
            // 
            this.InvoiceNo.DataPropertyName = "Invoiceno";
            this.InvoiceNo.HeaderText = "InvoiceNo";
            this.InvoiceNo.Name = "InvoiceNo";
            this.InvoiceNo.ReadOnly = true;
            this.InvoiceNo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // InvoiceDate
            // 
            this.InvoiceDate.DataPropertyName = "InvoiceDate";
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.InvoiceDate.DefaultCellStyle = dataGridViewCellStyle16;
            this.InvoiceDate.HeaderText = "InvoiceDate";
            this.InvoiceDate.Name = "InvoiceDate";
            this.InvoiceDate.ReadOnly = true;
            this.InvoiceDate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.InvoiceDate.Width = 75;
            // 
            // hsncode
            // 
            this.hsncode.DataPropertyName = "hsncode";
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.hsncode.DefaultCellStyle = dataGridViewCellStyle17;
            this.hsncode.HeaderText = "HSN/SAC";
            this.hsncode.Name = "hsncode";
            this.hsncode.ReadOnly = true;
            this.hsncode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.hsncode.Width = 65;
            // 
            // Rate
            // 
            this.Rate.DataPropertyName = "gst";
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Rate.DefaultCellStyle = dataGridViewCellStyle18;
            this.Rate.HeaderText = "GST%";
            this.Rate.Name = "Rate";
            this.Rate.ReadOnly = true;
            this.Rate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Rate.Width = 45;
            // 
            // Cases
            // 
            this.Cases.DataPropertyName = "Cases";
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Cases.DefaultCellStyle = dataGridViewCellStyle19;
            this.Cases.HeaderText = "Cases";
            this.Cases.Name = "Cases";
            this.Cases.ReadOnly = true;
            this.Cases.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Cases.Width = 70;
            // 
            // qty
            // 
            this.qty.DataPropertyName = "qty";
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.qty.DefaultCellStyle = dataGridViewCellStyle20;
            this.qty.HeaderText = "Qty";
            this.qty.Name = "qty";
            this.qty.ReadOnly = true;
            this.qty.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.qty.Width = 55;
            // 
            // TaxableValue
            // 
            this.TaxableValue.DataPropertyName = "TaxableValue";
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.TaxableValue.DefaultCellStyle = dataGridViewCellStyle21;
            this.TaxableValue.HeaderText = "TaxableValue";
            this.TaxableValue.Name = "TaxableValue";
            this.TaxableValue.ReadOnly = true;
            this.TaxableValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.TaxableValue.Visible = false;
            this.TaxableValue.Width = 70;
            // 
            // DISCAMT
            // 
            this.DISCAMT.DataPropertyName = "discamt";
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.DISCAMT.DefaultCellStyle = dataGridViewCellStyle22;
            this.DISCAMT.HeaderText = "DiscAmt";
            this.DISCAMT.Name = "DISCAMT";
            this.DISCAMT.ReadOnly = true;
            this.DISCAMT.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DISCAMT.Width = 70;
            // 
            // cgstamt
            // 
            this.cgstamt.DataPropertyName = "cgstamt";
            dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.cgstamt.DefaultCellStyle = dataGridViewCellStyle23;
            this.cgstamt.HeaderText = "CGSTAmt";
            this.cgstamt.Name = "cgstamt";
            this.cgstamt.ReadOnly = true;
            this.cgstamt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cgstamt.Width = 70;
            // 
            // sgstamt
            // 
            this.sgstamt.DataPropertyName = "sgstamt";
            dataGridViewCellStyle24.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.sgstamt.DefaultCellStyle = dataGridViewCellStyle24;
            this.sgstamt.HeaderText = "SGSTAmt";
            this.sgstamt.Name = "sgstamt";
            this.sgstamt.ReadOnly = true;
            this.sgstamt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.sgstamt.Width = 70;
            // 
            // IGSTAMT
            // 
            this.IGSTAMT.DataPropertyName = "IGSTAMT";
            dataGridViewCellStyle25.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.IGSTAMT.DefaultCellStyle = dataGridViewCellStyle25;
            this.IGSTAMT.HeaderText = "IGSTAmt";
            this.IGSTAMT.Name = "IGSTAMT";
            this.IGSTAMT.ReadOnly = true;
            this.IGSTAMT.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.IGSTAMT.Width = 70;
            // 
            // cessamt
            // 
            this.cessamt.DataPropertyName = "cessamt";
            dataGridViewCellStyle26.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.cessamt.DefaultCellStyle = dataGridViewCellStyle26;
            this.cessamt.HeaderText = "CessAmt";
            this.cessamt.Name = "cessamt";
            this.cessamt.ReadOnly = true;
            this.cessamt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cessamt.Width = 65;
            // 
            // cessamt2
            // 
            this.cessamt2.DataPropertyName = "cessamt2";
            dataGridViewCellStyle27.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.cessamt2.DefaultCellStyle = dataGridViewCellStyle27;
            this.cessamt2.HeaderText = "CessAmt2";
            this.cessamt2.Name = "cessamt2";
            this.cessamt2.ReadOnly = true;
            this.cessamt2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cessamt2.Width = 65;
            // 
            // TotalValue
            // 
            this.TotalValue.DataPropertyName = "totalvalue";
            dataGridViewCellStyle28.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.TotalValue.DefaultCellStyle = dataGridViewCellStyle28;
            this.TotalValue.HeaderText = "TotalValue";
            this.TotalValue.Name = "TotalValue";
            this.TotalValue.ReadOnly = true;
            this.TotalValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.TotalValue.Width = 70;
            // 
            // RndDiff
            // 
            this.RndDiff.DataPropertyName = "RndDiff";
            dataGridViewCellStyle29.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.RndDiff.DefaultCellStyle = dataGridViewCellStyle29;
            this.RndDiff.HeaderText = "RndDiff";
            this.RndDiff.Name = "RndDiff";
            this.RndDiff.ReadOnly = true;
            this.RndDiff.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.RndDiff.Width = 50;
            // 
            // btnExcel
            // 
            this.btnExcel.Enabled = false;
            this.btnExcel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExcel.Location = new System.Drawing.Point(236, 9);
            this.btnExcel.Name = "btnExcel";
            this.btnExcel.Size = new System.Drawing.Size(75, 23);
            this.btnExcel.TabIndex = 6;
            this.btnExcel.Text = "&Excel";
            this.btnExcel.UseVisualStyleBackColor = true;
            this.btnExcel.Click += new System.EventHandler(this.button1_Click);
            // 
            // ProgressBar1
            // 
            this.ProgressBar1.BackColor = System.Drawing.Color.Yellow;
            this.ProgressBar1.Name = "ProgressBar1";
            this.ProgressBar1.Size = new System.Drawing.Size(300, 16);
            // 
            // tssLabel1
            // 
            this.tssLabel1.BackColor = System.Drawing.Color.LightGray;
            this.tssLabel1.Name = "tssLabel1";
            this.tssLabel1.Size = new System.Drawing.Size(180, 17);
            this.tssLabel1.Text = "GSTR2 is being exported to excel.";
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ProgressBar1,
            this.tssLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(3, 553);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1077, 22);
            this.statusStrip1.TabIndex = 14;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // backgroundWorker1
            // 
            this.backgroundWorker1.WorkerReportsProgress = true;
            this.backgroundWorker1.WorkerSupportsCancellation = true;
            // 
            // Report_GSTR2
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1089, 644);
            this.Controls.Add(this.btnExcel);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.btnShow);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.ddlMonth);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(1, 51);
            this.Name = "Report_GSTR2";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "GSTR-2";
            this.Load += new System.EventHandler(this.Report_GSTR3b_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabHSN.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewHSN)).EndInit();
            this.tabHSNDetails.ResumeLayout(false);
            this.tabHSNDetails.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewHSNDetails)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnShow;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabHSN;
        private System.Windows.Forms.DataGridView dataGridViewHSN;
        private System.Windows.Forms.DataGridViewTextBoxColumn hsn_hsncode;
        private System.Windows.Forms.DataGridViewTextBoxColumn HSN_hsndesc;
        private System.Windows.Forms.DataGridViewTextBoxColumn hsn_UQC;
        private System.Windows.Forms.DataGridViewTextBoxColumn hsn_TotalQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn hsn_TotalValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn hsn_TaxableValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn hsn_igstamt;
        private System.Windows.Forms.DataGridViewTextBoxColumn hsn_cgstamt;
        private System.Windows.Forms.DataGridViewTextBoxColumn hsn_sgstamt;
        private System.Windows.Forms.DataGridViewTextBoxColumn hsn_cessamt;
        private System.Windows.Forms.Button btnExcel;
        private System.Windows.Forms.TabPage tabHSNDetails;
        private System.Windows.Forms.DataGridView dataGridViewHSNDetails;
        private System.Windows.Forms.DataGridViewTextBoxColumn AccountName;
        private System.Windows.Forms.DataGridViewTextBoxColumn GSTIN;
        private System.Windows.Forms.DataGridViewTextBoxColumn PurchaseNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn PurchaseDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn InvoiceNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn InvoiceDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn hsncode;
        private System.Windows.Forms.DataGridViewTextBoxColumn Rate;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cases;
        private System.Windows.Forms.DataGridViewTextBoxColumn qty;
        private System.Windows.Forms.DataGridViewTextBoxColumn TaxableValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn DISCAMT;
        private System.Windows.Forms.DataGridViewTextBoxColumn cgstamt;
        private System.Windows.Forms.DataGridViewTextBoxColumn sgstamt;
        private System.Windows.Forms.DataGridViewTextBoxColumn IGSTAMT;
        private System.Windows.Forms.DataGridViewTextBoxColumn cessamt;
        private System.Windows.Forms.DataGridViewTextBoxColumn cessamt2;
        private System.Windows.Forms.DataGridViewTextBoxColumn TotalValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn RndDiff;
        public System.Windows.Forms.ComboBox ddlMonth;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripProgressBar ProgressBar1;
        private System.Windows.Forms.ToolStripStatusLabel tssLabel1;
        public System.ComponentModel.BackgroundWorker backgroundWorker1;
    }
}
