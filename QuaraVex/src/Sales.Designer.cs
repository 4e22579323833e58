namespace QuaraVex
{
    partial class Sales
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle30 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Sales));
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.ITEMCODE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ITEMNAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.hsncode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mrp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PurchRate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SALERATE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BASICRATE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.QTY = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DISCperc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DISCAMT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cd1amt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gst = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CGST = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CGSTAMT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SGST = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SGSTAMT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IGST = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.IGSTAMT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cess = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cessamt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mrg = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AMOUNT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.txtSaleAmt = new System.Windows.Forms.TextBox();
            this.txtBillAmt = new System.Windows.Forms.TextBox();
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
            this.txtAddress3 = new System.Windows.Forms.TextBox();
            this.txtAddress2 = new System.Windows.Forms.TextBox();
            this.txtAddress1 = new System.Windows.Forms.TextBox();
            this.txtAccountName = new System.Windows.Forms.TextBox();
            this.txtAccountCode = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.txtSGSTAMT = new System.Windows.Forms.TextBox();
            this.txtCGSTAMT = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.txtgstin = new System.Windows.Forms.TextBox();
            this.ddlPymtType = new System.Windows.Forms.ComboBox();
            this.txtRemarks = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.txtIGSTAMT = new System.Windows.Forms.TextBox();
            this.rbtDOSPrint = new System.Windows.Forms.RadioButton();
            this.rbtnDirectPrint = new System.Windows.Forms.RadioButton();
            this.txtCD1Amt = new System.Windows.Forms.TextBox();
            this.txtCD1 = new System.Windows.Forms.TextBox();
            this.lblTaxAmt2 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txtCESSAMT = new System.Windows.Forms.TextBox();
            this.txtMobileno = new System.Windows.Forms.TextBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtSearchStr = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.txtFrtAmt = new System.Windows.Forms.TextBox();
            this.txtCD2Amt = new System.Windows.Forms.TextBox();
            this.txtCD2 = new System.Windows.Forms.TextBox();
            this.lblCD2Perc = new System.Windows.Forms.Label();
            this.txtBillno = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.dtpTransdate = new System.Windows.Forms.DateTimePicker();
            this.rbtnDisplayPrint = new System.Windows.Forms.RadioButton();
            this.txtstatecode = new System.Windows.Forms.TextBox();
            this.txtstatename = new System.Windows.Forms.TextBox();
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
            this.hsncode,
            this.mrp,
            this.PurchRate,
            this.SALERATE,
            this.BASICRATE,
            this.QTY,
            this.DISCperc,
            this.DISCAMT,
            this.cd1amt,
            this.gst,
            this.CGST,
            this.CGSTAMT,
            this.SGST,
            this.SGSTAMT,
            this.IGST,
            this.IGSTAMT,
            this.cess,
            this.cessamt,
            this.mrg,
            this.AMOUNT});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.Location = new System.Drawing.Point(0, 64);
            this.dataGridView1.Name = "dataGridView1";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dataGridView1.Size = new System.Drawing.Size(1050, 430);
            this.dataGridView1.TabIndex = 30;
            this.dataGridView1.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellEndEdit);
            this.dataGridView1.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellEnter);
            this.dataGridView1.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseDoubleClick);
            this.dataGridView1.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridView1_EditingControlShowing);
            this.dataGridView1.RowEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_RowEnter);
            this.dataGridView1.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dataGridView1_RowPostPaint);
            this.dataGridView1.Enter += new System.EventHandler(this.dataGridView1_Enter);
            this.dataGridView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridView1_KeyDown);
            this.dataGridView1.Leave += new System.EventHandler(this.dataGridView1_Leave);
            // 
            // ITEMCODE
            // 
            this.ITEMCODE.DataPropertyName = "ITEMCODE";
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.White;
            this.ITEMCODE.DefaultCellStyle = dataGridViewCellStyle8;
            this.ITEMCODE.Frozen = true;
            this.ITEMCODE.HeaderText = "ItemCode";
            this.ITEMCODE.Name = "ITEMCODE";
            this.ITEMCODE.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ITEMCODE.Width = 115;
            // 
            // ITEMNAME
            // 
            this.ITEMNAME.DataPropertyName = "ITEMNAME";
            dataGridViewCellStyle13.BackColor = System.Drawing.Color.White;
            this.ITEMNAME.DefaultCellStyle = dataGridViewCellStyle13;
            this.ITEMNAME.Frozen = true;
            this.ITEMNAME.HeaderText = "ItemName";
            this.ITEMNAME.Name = "ITEMNAME";
            this.ITEMNAME.ReadOnly = true;
            this.ITEMNAME.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ITEMNAME.Width = 225;
            // 
            // hsncode
            // 
            this.hsncode.DataPropertyName = "hsncode";
            this.hsncode.HeaderText = "hsncode";
            this.hsncode.Name = "hsncode";
            this.hsncode.ReadOnly = true;
            this.hsncode.Visible = false;
            // 
            // mrp
            // 
            this.mrp.DataPropertyName = "mrp";
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.mrp.DefaultCellStyle = dataGridViewCellStyle14;
            this.mrp.HeaderText = "MRP";
            this.mrp.Name = "mrp";
            this.mrp.ReadOnly = true;
            this.mrp.Width = 70;
            // 
            // PurchRate
            // 
            this.PurchRate.DataPropertyName = "PurchRate";
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle15.BackColor = System.Drawing.Color.White;
            this.PurchRate.DefaultCellStyle = dataGridViewCellStyle15;
            this.PurchRate.HeaderText = "PurchRate";
            this.PurchRate.Name = "PurchRate";
            this.PurchRate.ReadOnly = true;
            this.PurchRate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.PurchRate.Visible = false;
            this.PurchRate.Width = 70;
            // 
            // SALERATE
            // 
            this.SALERATE.DataPropertyName = "SALERATE";
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle16.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle16.Format = "N2";
            dataGridViewCellStyle16.NullValue = null;
            this.SALERATE.DefaultCellStyle = dataGridViewCellStyle16;
            this.SALERATE.HeaderText = "SaleRate";
            this.SALERATE.Name = "SALERATE";
            this.SALERATE.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.SALERATE.Width = 80;
            // 
            // BASICRATE
            // 
            this.BASICRATE.DataPropertyName = "BASICRATE";
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle17.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle17.Format = "N2";
            dataGridViewCellStyle17.NullValue = null;
            this.BASICRATE.DefaultCellStyle = dataGridViewCellStyle17;
            this.BASICRATE.HeaderText = "BasicRate";
            this.BASICRATE.Name = "BASICRATE";
            this.BASICRATE.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.BASICRATE.Width = 80;
            // 
            // QTY
            // 
            this.QTY.DataPropertyName = "QTY";
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle18.BackColor = System.Drawing.Color.White;
            dataGridViewCellStyle18.Format = "N0";
            dataGridViewCellStyle18.NullValue = null;
            this.QTY.DefaultCellStyle = dataGridViewCellStyle18;
            this.QTY.HeaderText = "Qty";
            this.QTY.Name = "QTY";
            this.QTY.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.QTY.Width = 70;
            // 
            // DISCperc
            // 
            this.DISCperc.DataPropertyName = "DISCperc";
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle19.BackColor = System.Drawing.Color.White;
            this.DISCperc.DefaultCellStyle = dataGridViewCellStyle19;
            this.DISCperc.HeaderText = "Disc%";
            this.DISCperc.Name = "DISCperc";
            this.DISCperc.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DISCperc.Width = 60;
            // 
            // DISCAMT
            // 
            this.DISCAMT.DataPropertyName = "DISCAMT";
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle20.BackColor = System.Drawing.Color.White;
            this.DISCAMT.DefaultCellStyle = dataGridViewCellStyle20;
            this.DISCAMT.HeaderText = "DiscAmt";
            this.DISCAMT.Name = "DISCAMT";
            this.DISCAMT.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DISCAMT.Width = 70;
            // 
            // cd1amt
            // 
            this.cd1amt.DataPropertyName = "cd1amt";
            this.cd1amt.HeaderText = "CDAmt";
            this.cd1amt.Name = "cd1amt";
            this.cd1amt.Visible = false;
            this.cd1amt.Width = 70;
            // 
            // gst
            // 
            this.gst.DataPropertyName = "gst";
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle21.BackColor = System.Drawing.Color.White;
            this.gst.DefaultCellStyle = dataGridViewCellStyle21;
            this.gst.HeaderText = "GST%";
            this.gst.Name = "gst";
            this.gst.ReadOnly = true;
            this.gst.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.gst.Width = 80;
            // 
            // CGST
            // 
            this.CGST.DataPropertyName = "CGST";
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle22.BackColor = System.Drawing.Color.White;
            this.CGST.DefaultCellStyle = dataGridViewCellStyle22;
            this.CGST.HeaderText = "CGST%";
            this.CGST.Name = "CGST";
            this.CGST.ReadOnly = true;
            this.CGST.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CGST.Visible = false;
            this.CGST.Width = 60;
            // 
            // CGSTAMT
            // 
            this.CGSTAMT.DataPropertyName = "CGSTAMT";
            dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle23.BackColor = System.Drawing.Color.White;
            this.CGSTAMT.DefaultCellStyle = dataGridViewCellStyle23;
            this.CGSTAMT.HeaderText = "CGSTAmt";
            this.CGSTAMT.Name = "CGSTAMT";
            this.CGSTAMT.ReadOnly = true;
            this.CGSTAMT.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CGSTAMT.Visible = false;
            this.CGSTAMT.Width = 80;
            // 
            // SGST
            // 
            this.SGST.DataPropertyName = "SGST";
            dataGridViewCellStyle24.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle24.BackColor = System.Drawing.Color.White;
            this.SGST.DefaultCellStyle = dataGridViewCellStyle24;
            this.SGST.HeaderText = "SGST%";
            this.SGST.Name = "SGST";
            this.SGST.ReadOnly = true;
            this.SGST.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.SGST.Visible = false;
            this.SGST.Width = 60;
            // 
            // SGSTAMT
            // 
            this.SGSTAMT.DataPropertyName = "SGSTAMT";
            dataGridViewCellStyle25.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle25.BackColor = System.Drawing.Color.White;
            this.SGSTAMT.DefaultCellStyle = dataGridViewCellStyle25;
            this.SGSTAMT.HeaderText = "SGSTAmt";
            this.SGSTAMT.Name = "SGSTAMT";
            this.SGSTAMT.ReadOnly = true;
            this.SGSTAMT.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.SGSTAMT.Visible = false;
            this.SGSTAMT.Width = 80;
            // 
            // IGST
            // 
            this.IGST.DataPropertyName = "IGST";
            dataGridViewCellStyle26.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle26.BackColor = System.Drawing.Color.White;
            this.IGST.DefaultCellStyle = dataGridViewCellStyle26;
            this.IGST.HeaderText = "IGST%";
            this.IGST.Name = "IGST";
            this.IGST.ReadOnly = true;
            this.IGST.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.IGST.Visible = false;
            this.IGST.Width = 60;
            // 
            // IGSTAMT
            // 
            this.IGSTAMT.DataPropertyName = "IGSTAMT";
            dataGridViewCellStyle27.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle27.BackColor = System.Drawing.Color.White;
            this.IGSTAMT.DefaultCellStyle = dataGridViewCellStyle27;
            this.IGSTAMT.HeaderText = "IGSTAmt";
            this.IGSTAMT.Name = "IGSTAMT";
            this.IGSTAMT.ReadOnly = true;
            this.IGSTAMT.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.IGSTAMT.Visible = false;
            this.IGSTAMT.Width = 80;
            // 
            // cess
            // 
            this.cess.DataPropertyName = "cess";
            dataGridViewCellStyle28.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.cess.DefaultCellStyle = dataGridViewCellStyle28;
            this.cess.HeaderText = "Cess%";
            this.cess.Name = "cess";
            this.cess.ReadOnly = true;
            this.cess.Width = 60;
            // 
            // cessamt
            // 
            this.cessamt.DataPropertyName = "cessamt";
            dataGridViewCellStyle29.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.cessamt.DefaultCellStyle = dataGridViewCellStyle29;
            this.cessamt.HeaderText = "CessAmt";
            this.cessamt.Name = "cessamt";
            this.cessamt.ReadOnly = true;
            this.cessamt.Visible = false;
            this.cessamt.Width = 70;
            // 
            // mrg
            // 
            this.mrg.DataPropertyName = "mrg";
            this.mrg.HeaderText = "Mrg%";
            this.mrg.Name = "mrg";
            this.mrg.ReadOnly = true;
            this.mrg.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.mrg.Visible = false;
            this.mrg.Width = 55;
            // 
            // AMOUNT
            // 
            this.AMOUNT.DataPropertyName = "AMOUNT";
            dataGridViewCellStyle30.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle30.BackColor = System.Drawing.Color.White;
            this.AMOUNT.DefaultCellStyle = dataGridViewCellStyle30;
            this.AMOUNT.HeaderText = "Amount";
            this.AMOUNT.Name = "AMOUNT";
            this.AMOUNT.ReadOnly = true;
            this.AMOUNT.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.AMOUNT.Width = 80;
            // 
            // txtSaleAmt
            // 
            this.txtSaleAmt.BackColor = System.Drawing.Color.White;
            this.txtSaleAmt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSaleAmt.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSaleAmt.Location = new System.Drawing.Point(755, 495);
            this.txtSaleAmt.Name = "txtSaleAmt";
            this.txtSaleAmt.ReadOnly = true;
            this.txtSaleAmt.Size = new System.Drawing.Size(120, 22);
            this.txtSaleAmt.TabIndex = 40;
            this.txtSaleAmt.TabStop = false;
            this.txtSaleAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtBillAmt
            // 
            this.txtBillAmt.BackColor = System.Drawing.Color.White;
            this.txtBillAmt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBillAmt.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBillAmt.Location = new System.Drawing.Point(930, 583);
            this.txtBillAmt.Name = "txtBillAmt";
            this.txtBillAmt.ReadOnly = true;
            this.txtBillAmt.Size = new System.Drawing.Size(120, 22);
            this.txtBillAmt.TabIndex = 62;
            this.txtBillAmt.TabStop = false;
            this.txtBillAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtDiscAmt
            // 
            this.txtDiscAmt.BackColor = System.Drawing.Color.White;
            this.txtDiscAmt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtDiscAmt.Enabled = false;
            this.txtDiscAmt.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDiscAmt.Location = new System.Drawing.Point(755, 517);
            this.txtDiscAmt.Name = "txtDiscAmt";
            this.txtDiscAmt.ReadOnly = true;
            this.txtDiscAmt.Size = new System.Drawing.Size(120, 22);
            this.txtDiscAmt.TabIndex = 42;
            this.txtDiscAmt.TabStop = false;
            this.txtDiscAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(698, 498);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 13);
            this.label2.TabIndex = 7;
            this.label2.Text = "SaleAmt";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.ForeColor = System.Drawing.Color.Black;
            this.label3.Location = new System.Drawing.Point(698, 520);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(53, 13);
            this.label3.TabIndex = 8;
            this.label3.Text = "DiscAmt";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.ForeColor = System.Drawing.Color.Red;
            this.label4.Location = new System.Drawing.Point(879, 587);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(45, 13);
            this.label4.TabIndex = 9;
            this.label4.Text = "BillAmt";
            // 
            // label24
            // 
            this.label24.AutoSize = true;
            this.label24.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.label24.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label24.ForeColor = System.Drawing.Color.Black;
            this.label24.Location = new System.Drawing.Point(816, 611);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(216, 14);
            this.label24.TabIndex = 222;
            this.label24.Text = "  © 1998 -2025  Contoso Systems";
            // 
            // statusStrip1
            // 
            this.statusStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 607);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1051, 22);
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
            this.btnCancel.Location = new System.Drawing.Point(484, 584);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 21);
            this.btnCancel.TabIndex = 102;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.btnCancel.Enter += new System.EventHandler(this.btnCancel_Enter);
            this.btnCancel.KeyDown += new System.Windows.Forms.KeyEventHandler(this.btnCancel_KeyDown);
            this.btnCancel.Leave += new System.EventHandler(this.btnCancel_Leave);
            // 
            // btnDelete
            // 
            this.btnDelete.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.btnDelete.ForeColor = System.Drawing.Color.Black;
            this.btnDelete.Location = new System.Drawing.Point(567, 584);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 21);
            this.btnDelete.TabIndex = 104;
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
            this.btnSave.Location = new System.Drawing.Point(401, 584);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 21);
            this.btnSave.TabIndex = 100;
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
            this.txtOpBalAmt.Location = new System.Drawing.Point(553, 21);
            this.txtOpBalAmt.Name = "txtOpBalAmt";
            this.txtOpBalAmt.ReadOnly = true;
            this.txtOpBalAmt.Size = new System.Drawing.Size(159, 20);
            this.txtOpBalAmt.TabIndex = 14;
            this.txtOpBalAmt.TabStop = false;
            // 
            // txtAddress3
            // 
            this.txtAddress3.BackColor = System.Drawing.Color.White;
            this.txtAddress3.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAddress3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAddress3.ForeColor = System.Drawing.Color.Blue;
            this.txtAddress3.Location = new System.Drawing.Point(553, 41);
            this.txtAddress3.MaxLength = 35;
            this.txtAddress3.Name = "txtAddress3";
            this.txtAddress3.Size = new System.Drawing.Size(159, 20);
            this.txtAddress3.TabIndex = 22;
            this.txtAddress3.TabStop = false;
            // 
            // txtAddress2
            // 
            this.txtAddress2.BackColor = System.Drawing.Color.White;
            this.txtAddress2.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAddress2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAddress2.ForeColor = System.Drawing.Color.Blue;
            this.txtAddress2.Location = new System.Drawing.Point(394, 41);
            this.txtAddress2.MaxLength = 35;
            this.txtAddress2.Name = "txtAddress2";
            this.txtAddress2.Size = new System.Drawing.Size(159, 20);
            this.txtAddress2.TabIndex = 20;
            this.txtAddress2.TabStop = false;
            // 
            // txtAddress1
            // 
            this.txtAddress1.BackColor = System.Drawing.Color.White;
            this.txtAddress1.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAddress1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAddress1.ForeColor = System.Drawing.Color.Blue;
            this.txtAddress1.Location = new System.Drawing.Point(155, 41);
            this.txtAddress1.MaxLength = 35;
            this.txtAddress1.Name = "txtAddress1";
            this.txtAddress1.Size = new System.Drawing.Size(239, 20);
            this.txtAddress1.TabIndex = 18;
            this.txtAddress1.TabStop = false;
            // 
            // txtAccountName
            // 
            this.txtAccountName.BackColor = System.Drawing.Color.White;
            this.txtAccountName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAccountName.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAccountName.ForeColor = System.Drawing.Color.Blue;
            this.txtAccountName.Location = new System.Drawing.Point(155, 21);
            this.txtAccountName.MaxLength = 35;
            this.txtAccountName.Name = "txtAccountName";
            this.txtAccountName.Size = new System.Drawing.Size(239, 20);
            this.txtAccountName.TabIndex = 10;
            this.txtAccountName.TabStop = false;
            this.txtAccountName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtAccountName_KeyDown);
            // 
            // txtAccountCode
            // 
            this.txtAccountCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAccountCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtAccountCode.Location = new System.Drawing.Point(55, 21);
            this.txtAccountCode.MaxLength = 10;
            this.txtAccountCode.Name = "txtAccountCode";
            this.txtAccountCode.Size = new System.Drawing.Size(100, 20);
            this.txtAccountCode.TabIndex = 8;
            this.txtAccountCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtAccountCode_KeyDown);
            this.txtAccountCode.Leave += new System.EventHandler(this.txtAccountCode_Leave);
            this.txtAccountCode.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtAccountCode_MouseDoubleClick);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.ForeColor = System.Drawing.Color.Black;
            this.label5.Location = new System.Drawing.Point(4, 23);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(40, 13);
            this.label5.TabIndex = 243;
            this.label5.Text = "Sale to";
            // 
            // txtSGSTAMT
            // 
            this.txtSGSTAMT.BackColor = System.Drawing.Color.White;
            this.txtSGSTAMT.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSGSTAMT.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSGSTAMT.Location = new System.Drawing.Point(755, 583);
            this.txtSGSTAMT.MaxLength = 12;
            this.txtSGSTAMT.Name = "txtSGSTAMT";
            this.txtSGSTAMT.ReadOnly = true;
            this.txtSGSTAMT.Size = new System.Drawing.Size(120, 22);
            this.txtSGSTAMT.TabIndex = 50;
            this.txtSGSTAMT.TabStop = false;
            this.txtSGSTAMT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtCGSTAMT
            // 
            this.txtCGSTAMT.BackColor = System.Drawing.Color.White;
            this.txtCGSTAMT.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCGSTAMT.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCGSTAMT.Location = new System.Drawing.Point(755, 561);
            this.txtCGSTAMT.MaxLength = 12;
            this.txtCGSTAMT.Name = "txtCGSTAMT";
            this.txtCGSTAMT.ReadOnly = true;
            this.txtCGSTAMT.Size = new System.Drawing.Size(120, 22);
            this.txtCGSTAMT.TabIndex = 48;
            this.txtCGSTAMT.TabStop = false;
            this.txtCGSTAMT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.ForeColor = System.Drawing.Color.Black;
            this.label11.Location = new System.Drawing.Point(698, 564);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(40, 13);
            this.label11.TabIndex = 257;
            this.label11.Text = "CGST";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Black;
            this.label1.Location = new System.Drawing.Point(4, 44);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(30, 13);
            this.label1.TabIndex = 264;
            this.label1.Text = "Pymt";
            // 
            // txtgstin
            // 
            this.txtgstin.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtgstin.Location = new System.Drawing.Point(394, 21);
            this.txtgstin.Name = "txtgstin";
            this.txtgstin.ReadOnly = true;
            this.txtgstin.Size = new System.Drawing.Size(159, 20);
            this.txtgstin.TabIndex = 12;
            this.txtgstin.TabStop = false;
            // 
            // ddlPymtType
            // 
            this.ddlPymtType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddlPymtType.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.ddlPymtType.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ddlPymtType.FormattingEnabled = true;
            this.ddlPymtType.Items.AddRange(new object[] {
            "Cash",
            "Credit",
            "Card"});
            this.ddlPymtType.Location = new System.Drawing.Point(55, 41);
            this.ddlPymtType.Name = "ddlPymtType";
            this.ddlPymtType.Size = new System.Drawing.Size(100, 21);
            this.ddlPymtType.TabIndex = 16;
            this.ddlPymtType.TabStop = false;
            this.ddlPymtType.SelectionChangeCommitted += new System.EventHandler(this.ddlPymtType_SelectionChangeCommitted);
            // 
            // txtRemarks
            // 
            this.txtRemarks.BackColor = System.Drawing.Color.White;
            this.txtRemarks.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtRemarks.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtRemarks.Location = new System.Drawing.Point(0, 514);
            this.txtRemarks.Multiline = true;
            this.txtRemarks.Name = "txtRemarks";
            this.txtRemarks.Size = new System.Drawing.Size(291, 91);
            this.txtRemarks.TabIndex = 34;
            this.txtRemarks.TabStop = false;
            this.txtRemarks.Visible = false;
            this.txtRemarks.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtRemarks_KeyDown);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label9.ForeColor = System.Drawing.Color.Black;
            this.label9.Location = new System.Drawing.Point(698, 586);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(40, 13);
            this.label9.TabIndex = 468;
            this.label9.Text = "SGST";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.ForeColor = System.Drawing.Color.Black;
            this.label12.Location = new System.Drawing.Point(879, 499);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(36, 13);
            this.label12.TabIndex = 473;
            this.label12.Text = "IGST";
            // 
            // txtIGSTAMT
            // 
            this.txtIGSTAMT.BackColor = System.Drawing.Color.White;
            this.txtIGSTAMT.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtIGSTAMT.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtIGSTAMT.Location = new System.Drawing.Point(930, 495);
            this.txtIGSTAMT.MaxLength = 12;
            this.txtIGSTAMT.Name = "txtIGSTAMT";
            this.txtIGSTAMT.ReadOnly = true;
            this.txtIGSTAMT.Size = new System.Drawing.Size(120, 22);
            this.txtIGSTAMT.TabIndex = 52;
            this.txtIGSTAMT.TabStop = false;
            this.txtIGSTAMT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // rbtDOSPrint
            // 
            this.rbtDOSPrint.AutoSize = true;
            this.rbtDOSPrint.Enabled = false;
            this.rbtDOSPrint.Location = new System.Drawing.Point(401, 541);
            this.rbtDOSPrint.Name = "rbtDOSPrint";
            this.rbtDOSPrint.Size = new System.Drawing.Size(72, 17);
            this.rbtDOSPrint.TabIndex = 66;
            this.rbtDOSPrint.Text = "DOS Print";
            this.rbtDOSPrint.UseVisualStyleBackColor = true;
            this.rbtDOSPrint.Visible = false;
            // 
            // rbtnDirectPrint
            // 
            this.rbtnDirectPrint.AutoSize = true;
            this.rbtnDirectPrint.Location = new System.Drawing.Point(401, 507);
            this.rbtnDirectPrint.Name = "rbtnDirectPrint";
            this.rbtnDirectPrint.Size = new System.Drawing.Size(49, 17);
            this.rbtnDirectPrint.TabIndex = 64;
            this.rbtnDirectPrint.Text = "Print ";
            this.rbtnDirectPrint.UseVisualStyleBackColor = true;
            // 
            // txtCD1Amt
            // 
            this.txtCD1Amt.BackColor = System.Drawing.Color.Snow;
            this.txtCD1Amt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCD1Amt.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCD1Amt.ForeColor = System.Drawing.Color.Red;
            this.txtCD1Amt.Location = new System.Drawing.Point(806, 539);
            this.txtCD1Amt.MaxLength = 12;
            this.txtCD1Amt.Name = "txtCD1Amt";
            this.txtCD1Amt.ReadOnly = true;
            this.txtCD1Amt.Size = new System.Drawing.Size(69, 22);
            this.txtCD1Amt.TabIndex = 46;
            this.txtCD1Amt.TabStop = false;
            this.txtCD1Amt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtCD1
            // 
            this.txtCD1.BackColor = System.Drawing.Color.Snow;
            this.txtCD1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCD1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCD1.ForeColor = System.Drawing.Color.Red;
            this.txtCD1.Location = new System.Drawing.Point(755, 539);
            this.txtCD1.MaxLength = 12;
            this.txtCD1.Name = "txtCD1";
            this.txtCD1.Size = new System.Drawing.Size(51, 22);
            this.txtCD1.TabIndex = 44;
            this.txtCD1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCD1.Leave += new System.EventHandler(this.txtCD1_Leave);
            // 
            // lblTaxAmt2
            // 
            this.lblTaxAmt2.AutoSize = true;
            this.lblTaxAmt2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTaxAmt2.ForeColor = System.Drawing.Color.Black;
            this.lblTaxAmt2.Location = new System.Drawing.Point(698, 542);
            this.lblTaxAmt2.Name = "lblTaxAmt2";
            this.lblTaxAmt2.Size = new System.Drawing.Size(33, 13);
            this.lblTaxAmt2.TabIndex = 476;
            this.lblTaxAmt2.Text = "CD%";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(879, 520);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(34, 13);
            this.label7.TabIndex = 483;
            this.label7.Text = "Cess";
            // 
            // txtCESSAMT
            // 
            this.txtCESSAMT.BackColor = System.Drawing.Color.White;
            this.txtCESSAMT.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCESSAMT.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCESSAMT.Location = new System.Drawing.Point(930, 517);
            this.txtCESSAMT.MaxLength = 12;
            this.txtCESSAMT.Name = "txtCESSAMT";
            this.txtCESSAMT.ReadOnly = true;
            this.txtCESSAMT.Size = new System.Drawing.Size(120, 22);
            this.txtCESSAMT.TabIndex = 54;
            this.txtCESSAMT.TabStop = false;
            this.txtCESSAMT.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtMobileno
            // 
            this.txtMobileno.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtMobileno.Location = new System.Drawing.Point(249, 1);
            this.txtMobileno.MaxLength = 10;
            this.txtMobileno.Name = "txtMobileno";
            this.txtMobileno.Size = new System.Drawing.Size(145, 20);
            this.txtMobileno.TabIndex = 6;
            this.txtMobileno.Text = "Mobile no";
            this.txtMobileno.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtMobileno_KeyPress);
            this.txtMobileno.Leave += new System.EventHandler(this.txtMobileno_Leave);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(0, 520);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(0, 13);
            this.label10.TabIndex = 486;
            // 
            // txtSearchStr
            // 
            this.txtSearchStr.BackColor = System.Drawing.Color.Cyan;
            this.txtSearchStr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSearchStr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSearchStr.Location = new System.Drawing.Point(0, 494);
            this.txtSearchStr.Name = "txtSearchStr";
            this.txtSearchStr.Size = new System.Drawing.Size(291, 20);
            this.txtSearchStr.TabIndex = 32;
            this.txtSearchStr.Text = "Search Item";
            this.txtSearchStr.TextChanged += new System.EventHandler(this.txtSearchStr_TextChanged);
            this.txtSearchStr.Enter += new System.EventHandler(this.txtSearchKey_Enter);
            this.txtSearchStr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSearchStr_KeyDown);
            this.txtSearchStr.Leave += new System.EventHandler(this.txtSearchKey_Leave);
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.label13.Location = new System.Drawing.Point(1, 524);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(50, 13);
            this.label13.TabIndex = 487;
            this.label13.Text = "F1 - Help";
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.label14.Location = new System.Drawing.Point(1, 537);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(83, 13);
            this.label14.TabIndex = 488;
            this.label14.Text = "F3 - Item Master";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.label15.Location = new System.Drawing.Point(1, 550);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(85, 13);
            this.label15.TabIndex = 489;
            this.label15.Text = "F5 - Search Item";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.label16.Location = new System.Drawing.Point(1, 563);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(146, 13);
            this.label16.TabIndex = 490;
            this.label16.Text = "F10 -Edit Qty on previous row";
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.BackColor = System.Drawing.Color.Transparent;
            this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label17.Location = new System.Drawing.Point(879, 564);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(46, 13);
            this.label17.TabIndex = 499;
            this.label17.Text = "Freight";
            // 
            // txtFrtAmt
            // 
            this.txtFrtAmt.BackColor = System.Drawing.SystemColors.Window;
            this.txtFrtAmt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtFrtAmt.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtFrtAmt.ForeColor = System.Drawing.Color.Black;
            this.txtFrtAmt.Location = new System.Drawing.Point(930, 561);
            this.txtFrtAmt.MaxLength = 12;
            this.txtFrtAmt.Name = "txtFrtAmt";
            this.txtFrtAmt.Size = new System.Drawing.Size(120, 22);
            this.txtFrtAmt.TabIndex = 60;
            this.txtFrtAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtFrtAmt.Leave += new System.EventHandler(this.txtCD1_Leave);
            // 
            // txtCD2Amt
            // 
            this.txtCD2Amt.BackColor = System.Drawing.Color.White;
            this.txtCD2Amt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCD2Amt.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCD2Amt.ForeColor = System.Drawing.Color.Black;
            this.txtCD2Amt.Location = new System.Drawing.Point(981, 539);
            this.txtCD2Amt.MaxLength = 12;
            this.txtCD2Amt.Name = "txtCD2Amt";
            this.txtCD2Amt.ReadOnly = true;
            this.txtCD2Amt.Size = new System.Drawing.Size(69, 22);
            this.txtCD2Amt.TabIndex = 58;
            this.txtCD2Amt.TabStop = false;
            this.txtCD2Amt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // txtCD2
            // 
            this.txtCD2.BackColor = System.Drawing.SystemColors.Window;
            this.txtCD2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtCD2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtCD2.ForeColor = System.Drawing.Color.Black;
            this.txtCD2.Location = new System.Drawing.Point(930, 539);
            this.txtCD2.MaxLength = 12;
            this.txtCD2.Name = "txtCD2";
            this.txtCD2.Size = new System.Drawing.Size(51, 22);
            this.txtCD2.TabIndex = 56;
            this.txtCD2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCD2.Leave += new System.EventHandler(this.txtCD1_Leave);
            // 
            // lblCD2Perc
            // 
            this.lblCD2Perc.AutoSize = true;
            this.lblCD2Perc.BackColor = System.Drawing.Color.Transparent;
            this.lblCD2Perc.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold);
            this.lblCD2Perc.Location = new System.Drawing.Point(879, 542);
            this.lblCD2Perc.Name = "lblCD2Perc";
            this.lblCD2Perc.Size = new System.Drawing.Size(44, 13);
            this.lblCD2Perc.TabIndex = 503;
            this.lblCD2Perc.Text = "CD 2%";
            // 
            // txtBillno
            // 
            this.txtBillno.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtBillno.Location = new System.Drawing.Point(55, 1);
            this.txtBillno.Name = "txtBillno";
            this.txtBillno.Size = new System.Drawing.Size(100, 20);
            this.txtBillno.TabIndex = 2;
            this.txtBillno.Enter += new System.EventHandler(this.txtBillno_Enter);
            this.txtBillno.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtBillno_KeyDown);
            this.txtBillno.Leave += new System.EventHandler(this.txtBillno_Leave);
            this.txtBillno.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtBillno_MouseDoubleClick);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(4, 5);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(37, 13);
            this.label6.TabIndex = 244;
            this.label6.Text = "Inv no";
            // 
            // dtpTransdate
            // 
            this.dtpTransdate.CustomFormat = "dd/MM/yyyy";
            this.dtpTransdate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.dtpTransdate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpTransdate.Location = new System.Drawing.Point(155, 1);
            this.dtpTransdate.Name = "dtpTransdate";
            this.dtpTransdate.Size = new System.Drawing.Size(94, 20);
            this.dtpTransdate.TabIndex = 4;
            this.dtpTransdate.Leave += new System.EventHandler(this.dtpTransdate_Leave);
            // 
            // rbtnDisplayPrint
            // 
            this.rbtnDisplayPrint.AutoSize = true;
            this.rbtnDisplayPrint.Checked = true;
            this.rbtnDisplayPrint.Location = new System.Drawing.Point(401, 524);
            this.rbtnDisplayPrint.Name = "rbtnDisplayPrint";
            this.rbtnDisplayPrint.Size = new System.Drawing.Size(95, 17);
            this.rbtnDisplayPrint.TabIndex = 65;
            this.rbtnDisplayPrint.TabStop = true;
            this.rbtnDisplayPrint.Text = "Display && Print ";
            this.rbtnDisplayPrint.UseVisualStyleBackColor = true;
            // 
            // txtstatecode
            // 
            this.txtstatecode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtstatecode.Location = new System.Drawing.Point(831, 41);
            this.txtstatecode.Name = "txtstatecode";
            this.txtstatecode.ReadOnly = true;
            this.txtstatecode.Size = new System.Drawing.Size(40, 20);
            this.txtstatecode.TabIndex = 26;
            this.txtstatecode.TabStop = false;
            this.txtstatecode.Visible = false;
            // 
            // txtstatename
            // 
            this.txtstatename.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtstatename.Location = new System.Drawing.Point(712, 41);
            this.txtstatename.Name = "txtstatename";
            this.txtstatename.ReadOnly = true;
            this.txtstatename.Size = new System.Drawing.Size(119, 20);
            this.txtstatename.TabIndex = 24;
            this.txtstatename.TabStop = false;
            this.txtstatename.Visible = false;
            // 
            // Sales
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.ClientSize = new System.Drawing.Size(1051, 629);
            this.Controls.Add(this.txtstatename);
            this.Controls.Add(this.txtstatecode);
            this.Controls.Add(this.rbtnDisplayPrint);
            this.Controls.Add(this.txtCD2Amt);
            this.Controls.Add(this.txtCD2);
            this.Controls.Add(this.lblCD2Perc);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.txtFrtAmt);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.txtSearchStr);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.txtMobileno);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtCESSAMT);
            this.Controls.Add(this.txtCD1Amt);
            this.Controls.Add(this.txtCD1);
            this.Controls.Add(this.lblTaxAmt2);
            this.Controls.Add(this.rbtnDirectPrint);
            this.Controls.Add(this.rbtDOSPrint);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.txtIGSTAMT);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.dtpTransdate);
            this.Controls.Add(this.ddlPymtType);
            this.Controls.Add(this.txtgstin);
            this.Controls.Add(this.label1);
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
            this.Controls.Add(this.txtBillAmt);
            this.Controls.Add(this.txtSaleAmt);
            this.Controls.Add(this.txtRemarks);
            this.Controls.Add(this.dataGridView1);
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(1, 51);
            this.MaximizeBox = false;
            this.Name = "Sales";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Sales";
            this.Load += new System.EventHandler(this.Sales_Load);
            this.Leave += new System.EventHandler(this.txtCD1_Leave);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.TextBox txtSaleAmt;
        private System.Windows.Forms.TextBox txtBillAmt;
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
        private System.Windows.Forms.TextBox txtAddress3;
        private System.Windows.Forms.TextBox txtAddress2;
        private System.Windows.Forms.TextBox txtAddress1;
        private System.Windows.Forms.TextBox txtAccountName;
        private System.Windows.Forms.TextBox txtAccountCode;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtSGSTAMT;
        private System.Windows.Forms.TextBox txtCGSTAMT;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtgstin;
        private System.Windows.Forms.ComboBox ddlPymtType;
        private System.Windows.Forms.TextBox txtRemarks;
        private System.Windows.Forms.DataGridViewTextBoxColumn TAXAMT;
        private System.Windows.Forms.DataGridViewTextBoxColumn TAXAMT2;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtIGSTAMT;
        private System.Windows.Forms.RadioButton rbtDOSPrint;
        private System.Windows.Forms.RadioButton rbtnDirectPrint;
        private System.Windows.Forms.TextBox txtCD1Amt;
        private System.Windows.Forms.TextBox txtCD1;
        private System.Windows.Forms.Label lblTaxAmt2;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtCESSAMT;
        private System.Windows.Forms.TextBox txtMobileno;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtSearchStr;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.TextBox txtFrtAmt;
        private System.Windows.Forms.TextBox txtCD2Amt;
        private System.Windows.Forms.TextBox txtCD2;
        private System.Windows.Forms.Label lblCD2Perc;
        private System.Windows.Forms.TextBox txtBillno;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.DateTimePicker dtpTransdate;
        private System.Windows.Forms.RadioButton rbtnDisplayPrint;
        private System.Windows.Forms.DataGridViewTextBoxColumn ITEMCODE;
        private System.Windows.Forms.DataGridViewTextBoxColumn ITEMNAME;
        private System.Windows.Forms.DataGridViewTextBoxColumn hsncode;
        private System.Windows.Forms.DataGridViewTextBoxColumn mrp;
        private System.Windows.Forms.DataGridViewTextBoxColumn PurchRate;
        private System.Windows.Forms.DataGridViewTextBoxColumn SALERATE;
        private System.Windows.Forms.DataGridViewTextBoxColumn BASICRATE;
        private System.Windows.Forms.DataGridViewTextBoxColumn QTY;
        private System.Windows.Forms.DataGridViewTextBoxColumn DISCperc;
        private System.Windows.Forms.DataGridViewTextBoxColumn DISCAMT;
        private System.Windows.Forms.DataGridViewTextBoxColumn cd1amt;
        private System.Windows.Forms.DataGridViewTextBoxColumn gst;
        private System.Windows.Forms.DataGridViewTextBoxColumn CGST;
        private System.Windows.Forms.DataGridViewTextBoxColumn CGSTAMT;
        private System.Windows.Forms.DataGridViewTextBoxColumn SGST;
        private System.Windows.Forms.DataGridViewTextBoxColumn SGSTAMT;
        private System.Windows.Forms.DataGridViewTextBoxColumn IGST;
        private System.Windows.Forms.DataGridViewTextBoxColumn IGSTAMT;
        private System.Windows.Forms.DataGridViewTextBoxColumn cess;
        private System.Windows.Forms.DataGridViewTextBoxColumn cessamt;
        private System.Windows.Forms.DataGridViewTextBoxColumn mrg;
        private System.Windows.Forms.DataGridViewTextBoxColumn AMOUNT;
        private System.Windows.Forms.TextBox txtstatecode;
        private System.Windows.Forms.TextBox txtstatename;
    }
}
