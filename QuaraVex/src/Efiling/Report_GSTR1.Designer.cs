namespace QuaraVex.Efiling
{
    partial class Report_GSTR1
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle30 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle31 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle32 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle33 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle34 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle35 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle36 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle37 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle38 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle39 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle40 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle41 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle42 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle43 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle44 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle45 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle46 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle47 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle48 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle49 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle50 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle51 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle52 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle53 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle54 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle55 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle56 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle57 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle58 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Report_GSTR1));
            this.label1 = new System.Windows.Forms.Label();
            this.ddlMonth = new System.Windows.Forms.ComboBox();
            this.btnShow = new System.Windows.Forms.Button();
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabB2B = new System.Windows.Forms.TabPage();
            this.dataGridViewB2B = new System.Windows.Forms.DataGridView();
            this.GSTIN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AccoAccountNameuntName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.INVOICENO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Invoicedate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InvoiceValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PlaceOfSupply = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ReverseCharge = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ApplicablePercOfTaxRate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InvoiceType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ECommerceGSTIN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Rate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TaxableValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cessamt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabB2CL = new System.Windows.Forms.TabPage();
            this.dataGridViewB2CL = new System.Windows.Forms.DataGridView();
            this.b2cl_billno = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.b2cl_Transdate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.b2cl_billamt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bl2cls_PlaceOfSupply = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.b2cl_ApplicablePercOfTaxRate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.b2cl_gst = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.b2cl_taxablevalue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.b2cl_cessamt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.b2cl_ECommerceGSTIN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.b2cl_SalefromBondedWH = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabB2CS = new System.Windows.Forms.TabPage();
            this.dataGridViewB2CS = new System.Windows.Forms.DataGridView();
            this.b2cs_InvType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.b2cs_PlaceOfSupply = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.b2cs_ApplicablePercOfTaxRate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.b2cs_gst = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.b2cs_taxablevalue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.b2cs_cessamt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.b2cs_ECommerceGSTIN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabCDNR = new System.Windows.Forms.TabPage();
            this.dataGridViewCDNR = new System.Windows.Forms.DataGridView();
            this.cdnr_GSTINUINofRecipient = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cdnr_AccountName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cdnr_InvoiceAdvanceReceiptNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cdnr_InvoiceAdvanceReceiptdate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cdnr_NoteRefundVoucherNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cdnr_NoteRefundVoucherdate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cdnr_DocumentType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cdnr_ReasonForIssuingdocument = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cdnr_PlaceOfSupply = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cdnr_NoteRefundVoucherValue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cdnr_ApplicablePercOfTaxRate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cdnr_gst = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cdnr_taxablevalue = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cdnr_cessamt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cdnr_PreGST = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.tabCDNUR = new System.Windows.Forms.TabPage();
            this.tabEXP = new System.Windows.Forms.TabPage();
            this.tabAT = new System.Windows.Forms.TabPage();
            this.tabADJ = new System.Windows.Forms.TabPage();
            this.tabEXEMP = new System.Windows.Forms.TabPage();
            this.dataGridViewEXEMP = new System.Windows.Forms.DataGridView();
            this.exemp_Description = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.exemp_NilRatedSupplies = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.exemp_Exempted = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.exemp_NonGSTsupplies = new System.Windows.Forms.DataGridViewTextBoxColumn();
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
            this.tabDOCS = new System.Windows.Forms.TabPage();
            this.dataGridViewDOCS = new System.Windows.Forms.DataGridView();
            this.NatureofDocument = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SrNoFrom = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SrNoTo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TotalNumber = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Cancelled = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnExcel = new System.Windows.Forms.Button();
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.tabControl1.SuspendLayout();
            this.tabB2B.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewB2B)).BeginInit();
            this.tabB2CL.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewB2CL)).BeginInit();
            this.tabB2CS.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewB2CS)).BeginInit();
            this.tabCDNR.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCDNR)).BeginInit();
            this.tabEXEMP.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewEXEMP)).BeginInit();
            this.tabHSN.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewHSN)).BeginInit();
            this.tabDOCS.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDOCS)).BeginInit();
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
            this.tabControl1.Controls.Add(this.tabB2B);
            this.tabControl1.Controls.Add(this.tabB2CL);
            this.tabControl1.Controls.Add(this.tabB2CS);
            this.tabControl1.Controls.Add(this.tabCDNR);
            this.tabControl1.Controls.Add(this.tabCDNUR);
            this.tabControl1.Controls.Add(this.tabEXP);
            this.tabControl1.Controls.Add(this.tabAT);
            this.tabControl1.Controls.Add(this.tabADJ);
            this.tabControl1.Controls.Add(this.tabEXEMP);
            this.tabControl1.Controls.Add(this.tabHSN);
            this.tabControl1.Controls.Add(this.tabDOCS);
            this.tabControl1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.tabControl1.Location = new System.Drawing.Point(0, 40);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(1006, 604);
            this.tabControl1.TabIndex = 20;
            // 
            // tabB2B
            // 
            this.tabB2B.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tabB2B.Controls.Add(this.dataGridViewB2B);
            this.tabB2B.Location = new System.Drawing.Point(4, 22);
            this.tabB2B.Name = "tabB2B";
            this.tabB2B.Padding = new System.Windows.Forms.Padding(3);
            this.tabB2B.Size = new System.Drawing.Size(998, 578);
            this.tabB2B.TabIndex = 0;
            this.tabB2B.Text = "B2B";
            this.tabB2B.UseVisualStyleBackColor = true;
            // 
            // dataGridViewB2B
            // 
            this.dataGridViewB2B.AllowUserToAddRows = false;
            this.dataGridViewB2B.AllowUserToDeleteRows = false;
            this.dataGridViewB2B.AllowUserToResizeColumns = false;
            this.dataGridViewB2B.AllowUserToResizeRows = false;
            this.dataGridViewB2B.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewB2B.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridViewB2B.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewB2B.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.GSTIN,
            this.AccoAccountNameuntName,
            this.INVOICENO,
            this.Invoicedate,
            this.InvoiceValue,
            this.PlaceOfSupply,
            this.ReverseCharge,
            this.ApplicablePercOfTaxRate,
            this.InvoiceType,
            this.ECommerceGSTIN,
            this.Rate,
            this.TaxableValue,
            this.cessamt});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewB2B.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridViewB2B.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewB2B.Location = new System.Drawing.Point(3, 3);
            this.dataGridViewB2B.Name = "dataGridViewB2B";
            this.dataGridViewB2B.ReadOnly = true;
            this.dataGridViewB2B.Size = new System.Drawing.Size(988, 568);
            this.dataGridViewB2B.TabIndex = 0;
            this.dataGridViewB2B.TabStop = false;
            this.dataGridViewB2B.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dataGridViewB2B_RowPostPaint);
            // 
            // GSTIN
            // 
            this.GSTIN.DataPropertyName = "GSTIN";
            this.GSTIN.Frozen = true;
            this.GSTIN.HeaderText = "GSTIN";
            this.GSTIN.Name = "GSTIN";
            this.GSTIN.ReadOnly = true;
            this.GSTIN.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.GSTIN.Width = 115;
            // 
            // AccoAccountNameuntName
            // 
            this.AccoAccountNameuntName.DataPropertyName = "AccountName";
            this.AccoAccountNameuntName.Frozen = true;
            this.AccoAccountNameuntName.HeaderText = "ReceiverName";
            this.AccoAccountNameuntName.Name = "AccoAccountNameuntName";
            this.AccoAccountNameuntName.ReadOnly = true;
            this.AccoAccountNameuntName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.AccoAccountNameuntName.Width = 150;
            // 
            // INVOICENO
            // 
            this.INVOICENO.DataPropertyName = "billno";
            this.INVOICENO.Frozen = true;
            this.INVOICENO.HeaderText = "InvNumber";
            this.INVOICENO.Name = "INVOICENO";
            this.INVOICENO.ReadOnly = true;
            this.INVOICENO.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.INVOICENO.Width = 79;
            // 
            // Invoicedate
            // 
            this.Invoicedate.DataPropertyName = "transdate";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Invoicedate.DefaultCellStyle = dataGridViewCellStyle3;
            this.Invoicedate.Frozen = true;
            this.Invoicedate.HeaderText = "InvDate";
            this.Invoicedate.Name = "Invoicedate";
            this.Invoicedate.ReadOnly = true;
            this.Invoicedate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Invoicedate.Width = 75;
            // 
            // InvoiceValue
            // 
            this.InvoiceValue.DataPropertyName = "billamt";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.InvoiceValue.DefaultCellStyle = dataGridViewCellStyle4;
            this.InvoiceValue.Frozen = true;
            this.InvoiceValue.HeaderText = "InvValue";
            this.InvoiceValue.Name = "InvoiceValue";
            this.InvoiceValue.ReadOnly = true;
            this.InvoiceValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.InvoiceValue.Width = 80;
            // 
            // PlaceOfSupply
            // 
            this.PlaceOfSupply.DataPropertyName = "PlaceOfSupply";
            this.PlaceOfSupply.HeaderText = "PlaceOfSupply";
            this.PlaceOfSupply.Name = "PlaceOfSupply";
            this.PlaceOfSupply.ReadOnly = true;
            this.PlaceOfSupply.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.PlaceOfSupply.Width = 140;
            // 
            // ReverseCharge
            // 
            this.ReverseCharge.DataPropertyName = "ReverseCharge";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.ReverseCharge.DefaultCellStyle = dataGridViewCellStyle5;
            this.ReverseCharge.HeaderText = "RevCharge";
            this.ReverseCharge.Name = "ReverseCharge";
            this.ReverseCharge.ReadOnly = true;
            this.ReverseCharge.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ReverseCharge.Width = 70;
            // 
            // ApplicablePercOfTaxRate
            // 
            this.ApplicablePercOfTaxRate.DataPropertyName = "ApplicablePercOfTaxRate";
            this.ApplicablePercOfTaxRate.HeaderText = "ApplicablePercOfTaxRate";
            this.ApplicablePercOfTaxRate.Name = "ApplicablePercOfTaxRate";
            this.ApplicablePercOfTaxRate.ReadOnly = true;
            this.ApplicablePercOfTaxRate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ApplicablePercOfTaxRate.Visible = false;
            // 
            // InvoiceType
            // 
            this.InvoiceType.DataPropertyName = "InvoiceType";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.InvoiceType.DefaultCellStyle = dataGridViewCellStyle6;
            this.InvoiceType.HeaderText = "InvoiceType";
            this.InvoiceType.Name = "InvoiceType";
            this.InvoiceType.ReadOnly = true;
            this.InvoiceType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.InvoiceType.Width = 70;
            // 
            // ECommerceGSTIN
            // 
            this.ECommerceGSTIN.DataPropertyName = "ECommerceGSTIN";
            this.ECommerceGSTIN.HeaderText = "E-ComGSTIN";
            this.ECommerceGSTIN.Name = "ECommerceGSTIN";
            this.ECommerceGSTIN.ReadOnly = true;
            this.ECommerceGSTIN.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ECommerceGSTIN.Width = 80;
            // 
            // Rate
            // 
            this.Rate.DataPropertyName = "gst";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Rate.DefaultCellStyle = dataGridViewCellStyle7;
            this.Rate.HeaderText = "GSTRate%";
            this.Rate.Name = "Rate";
            this.Rate.ReadOnly = true;
            this.Rate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Rate.Width = 62;
            // 
            // TaxableValue
            // 
            this.TaxableValue.DataPropertyName = "TaxableValue";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.TaxableValue.DefaultCellStyle = dataGridViewCellStyle8;
            this.TaxableValue.HeaderText = "TaxableValue";
            this.TaxableValue.Name = "TaxableValue";
            this.TaxableValue.ReadOnly = true;
            this.TaxableValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.TaxableValue.Width = 78;
            // 
            // cessamt
            // 
            this.cessamt.DataPropertyName = "cessamt";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.cessamt.DefaultCellStyle = dataGridViewCellStyle9;
            this.cessamt.HeaderText = "CessAmount";
            this.cessamt.Name = "cessamt";
            this.cessamt.ReadOnly = true;
            this.cessamt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cessamt.Width = 78;
            // 
            // tabB2CL
            // 
            this.tabB2CL.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tabB2CL.Controls.Add(this.dataGridViewB2CL);
            this.tabB2CL.Location = new System.Drawing.Point(4, 22);
            this.tabB2CL.Name = "tabB2CL";
            this.tabB2CL.Padding = new System.Windows.Forms.Padding(3);
            this.tabB2CL.Size = new System.Drawing.Size(998, 578);
            this.tabB2CL.TabIndex = 1;
            this.tabB2CL.Text = "B2CL";
            this.tabB2CL.UseVisualStyleBackColor = true;
            // 
            // dataGridViewB2CL
            // 
            this.dataGridViewB2CL.AllowUserToAddRows = false;
            this.dataGridViewB2CL.AllowUserToDeleteRows = false;
            this.dataGridViewB2CL.AllowUserToResizeColumns = false;
            this.dataGridViewB2CL.AllowUserToResizeRows = false;
            this.dataGridViewB2CL.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle10.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle10.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle10.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle10.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle10.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewB2CL.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle10;
            this.dataGridViewB2CL.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewB2CL.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.b2cl_billno,
            this.b2cl_Transdate,
            this.b2cl_billamt,
            this.bl2cls_PlaceOfSupply,
            this.b2cl_ApplicablePercOfTaxRate,
            this.b2cl_gst,
            this.b2cl_taxablevalue,
            this.b2cl_cessamt,
            this.b2cl_ECommerceGSTIN,
            this.b2cl_SalefromBondedWH});
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle11.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle11.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle11.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle11.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle11.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle11.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewB2CL.DefaultCellStyle = dataGridViewCellStyle11;
            this.dataGridViewB2CL.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewB2CL.Location = new System.Drawing.Point(3, 3);
            this.dataGridViewB2CL.Name = "dataGridViewB2CL";
            this.dataGridViewB2CL.ReadOnly = true;
            this.dataGridViewB2CL.Size = new System.Drawing.Size(988, 568);
            this.dataGridViewB2CL.TabIndex = 0;
            this.dataGridViewB2CL.TabStop = false;
            this.dataGridViewB2CL.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dataGridViewB2CL_RowPostPaint);
            // 
            // b2cl_billno
            // 
            this.b2cl_billno.DataPropertyName = "billno";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.b2cl_billno.DefaultCellStyle = dataGridViewCellStyle12;
            this.b2cl_billno.HeaderText = "InvNumber";
            this.b2cl_billno.Name = "b2cl_billno";
            this.b2cl_billno.ReadOnly = true;
            this.b2cl_billno.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.b2cl_billno.Width = 80;
            // 
            // b2cl_Transdate
            // 
            this.b2cl_Transdate.DataPropertyName = "Transdate";
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.b2cl_Transdate.DefaultCellStyle = dataGridViewCellStyle13;
            this.b2cl_Transdate.HeaderText = "InvDate";
            this.b2cl_Transdate.Name = "b2cl_Transdate";
            this.b2cl_Transdate.ReadOnly = true;
            this.b2cl_Transdate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.b2cl_Transdate.Width = 75;
            // 
            // b2cl_billamt
            // 
            this.b2cl_billamt.DataPropertyName = "billamt";
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.b2cl_billamt.DefaultCellStyle = dataGridViewCellStyle14;
            this.b2cl_billamt.HeaderText = "InvAmt";
            this.b2cl_billamt.Name = "b2cl_billamt";
            this.b2cl_billamt.ReadOnly = true;
            this.b2cl_billamt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.b2cl_billamt.Width = 80;
            // 
            // bl2cls_PlaceOfSupply
            // 
            this.bl2cls_PlaceOfSupply.DataPropertyName = "PlaceOfSupply";
            this.bl2cls_PlaceOfSupply.HeaderText = "PlaceOfSupply";
            this.bl2cls_PlaceOfSupply.Name = "bl2cls_PlaceOfSupply";
            this.bl2cls_PlaceOfSupply.ReadOnly = true;
            this.bl2cls_PlaceOfSupply.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.bl2cls_PlaceOfSupply.Width = 150;
            // 
            // b2cl_ApplicablePercOfTaxRate
            // 
            this.b2cl_ApplicablePercOfTaxRate.DataPropertyName = "ApplicablePercOfTaxRate";
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.b2cl_ApplicablePercOfTaxRate.DefaultCellStyle = dataGridViewCellStyle15;
            this.b2cl_ApplicablePercOfTaxRate.HeaderText = "Applicable%TaxRate";
            this.b2cl_ApplicablePercOfTaxRate.Name = "b2cl_ApplicablePercOfTaxRate";
            this.b2cl_ApplicablePercOfTaxRate.ReadOnly = true;
            this.b2cl_ApplicablePercOfTaxRate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.b2cl_ApplicablePercOfTaxRate.Width = 110;
            // 
            // b2cl_gst
            // 
            this.b2cl_gst.DataPropertyName = "gst";
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.b2cl_gst.DefaultCellStyle = dataGridViewCellStyle16;
            this.b2cl_gst.HeaderText = "Rate";
            this.b2cl_gst.Name = "b2cl_gst";
            this.b2cl_gst.ReadOnly = true;
            this.b2cl_gst.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.b2cl_gst.Width = 50;
            // 
            // b2cl_taxablevalue
            // 
            this.b2cl_taxablevalue.DataPropertyName = "taxablevalue";
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.b2cl_taxablevalue.DefaultCellStyle = dataGridViewCellStyle17;
            this.b2cl_taxablevalue.HeaderText = "TaxableValue";
            this.b2cl_taxablevalue.Name = "b2cl_taxablevalue";
            this.b2cl_taxablevalue.ReadOnly = true;
            this.b2cl_taxablevalue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.b2cl_taxablevalue.Width = 80;
            // 
            // b2cl_cessamt
            // 
            this.b2cl_cessamt.DataPropertyName = "cessamt";
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.b2cl_cessamt.DefaultCellStyle = dataGridViewCellStyle18;
            this.b2cl_cessamt.HeaderText = "CessAmt";
            this.b2cl_cessamt.Name = "b2cl_cessamt";
            this.b2cl_cessamt.ReadOnly = true;
            this.b2cl_cessamt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.b2cl_cessamt.Width = 80;
            // 
            // b2cl_ECommerceGSTIN
            // 
            this.b2cl_ECommerceGSTIN.DataPropertyName = "ECommerceGSTIN";
            this.b2cl_ECommerceGSTIN.HeaderText = "ECommerceGSTIN";
            this.b2cl_ECommerceGSTIN.Name = "b2cl_ECommerceGSTIN";
            this.b2cl_ECommerceGSTIN.ReadOnly = true;
            this.b2cl_ECommerceGSTIN.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.b2cl_ECommerceGSTIN.Width = 120;
            // 
            // b2cl_SalefromBondedWH
            // 
            this.b2cl_SalefromBondedWH.DataPropertyName = "SalefromBondedWH";
            this.b2cl_SalefromBondedWH.HeaderText = "SalefromBondedWH";
            this.b2cl_SalefromBondedWH.Name = "b2cl_SalefromBondedWH";
            this.b2cl_SalefromBondedWH.ReadOnly = true;
            this.b2cl_SalefromBondedWH.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.b2cl_SalefromBondedWH.Width = 104;
            // 
            // tabB2CS
            // 
            this.tabB2CS.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.tabB2CS.Controls.Add(this.dataGridViewB2CS);
            this.tabB2CS.Location = new System.Drawing.Point(4, 22);
            this.tabB2CS.Name = "tabB2CS";
            this.tabB2CS.Size = new System.Drawing.Size(998, 578);
            this.tabB2CS.TabIndex = 2;
            this.tabB2CS.Text = "B2CS";
            this.tabB2CS.UseVisualStyleBackColor = true;
            // 
            // dataGridViewB2CS
            // 
            this.dataGridViewB2CS.AllowUserToAddRows = false;
            this.dataGridViewB2CS.AllowUserToDeleteRows = false;
            this.dataGridViewB2CS.AllowUserToResizeColumns = false;
            this.dataGridViewB2CS.AllowUserToResizeRows = false;
            this.dataGridViewB2CS.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle19.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle19.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle19.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle19.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle19.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle19.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewB2CS.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle19;
            this.dataGridViewB2CS.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewB2CS.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.b2cs_InvType,
            this.b2cs_PlaceOfSupply,
            this.b2cs_ApplicablePercOfTaxRate,
            this.b2cs_gst,
            this.b2cs_taxablevalue,
            this.b2cs_cessamt,
            this.b2cs_ECommerceGSTIN});
            dataGridViewCellStyle20.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle20.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle20.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle20.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle20.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle20.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewB2CS.DefaultCellStyle = dataGridViewCellStyle20;
            this.dataGridViewB2CS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewB2CS.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewB2CS.Name = "dataGridViewB2CS";
            dataGridViewCellStyle21.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle21.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle21.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle21.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle21.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle21.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle21.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewB2CS.RowHeadersDefaultCellStyle = dataGridViewCellStyle21;
            this.dataGridViewB2CS.Size = new System.Drawing.Size(994, 574);
            this.dataGridViewB2CS.TabIndex = 0;
            this.dataGridViewB2CS.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dataGridViewB2CS_RowPostPaint);
            // 
            // b2cs_InvType
            // 
            this.b2cs_InvType.DataPropertyName = "InvType";
            dataGridViewCellStyle22.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.b2cs_InvType.DefaultCellStyle = dataGridViewCellStyle22;
            this.b2cs_InvType.HeaderText = "InvType";
            this.b2cs_InvType.Name = "b2cs_InvType";
            this.b2cs_InvType.ReadOnly = true;
            this.b2cs_InvType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.b2cs_InvType.Width = 70;
            // 
            // b2cs_PlaceOfSupply
            // 
            this.b2cs_PlaceOfSupply.DataPropertyName = "PlaceOfSupply";
            this.b2cs_PlaceOfSupply.HeaderText = "PlaceOfSupply";
            this.b2cs_PlaceOfSupply.Name = "b2cs_PlaceOfSupply";
            this.b2cs_PlaceOfSupply.ReadOnly = true;
            this.b2cs_PlaceOfSupply.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.b2cs_PlaceOfSupply.Width = 150;
            // 
            // b2cs_ApplicablePercOfTaxRate
            // 
            this.b2cs_ApplicablePercOfTaxRate.DataPropertyName = "ApplicablePercOfTaxRate";
            this.b2cs_ApplicablePercOfTaxRate.HeaderText = "Applicable%TaxRate";
            this.b2cs_ApplicablePercOfTaxRate.Name = "b2cs_ApplicablePercOfTaxRate";
            this.b2cs_ApplicablePercOfTaxRate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.b2cs_ApplicablePercOfTaxRate.Width = 110;
            // 
            // b2cs_gst
            // 
            this.b2cs_gst.DataPropertyName = "gst";
            dataGridViewCellStyle23.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.b2cs_gst.DefaultCellStyle = dataGridViewCellStyle23;
            this.b2cs_gst.HeaderText = "Rate";
            this.b2cs_gst.Name = "b2cs_gst";
            this.b2cs_gst.ReadOnly = true;
            this.b2cs_gst.Width = 50;
            // 
            // b2cs_taxablevalue
            // 
            this.b2cs_taxablevalue.DataPropertyName = "taxablevalue";
            dataGridViewCellStyle24.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.b2cs_taxablevalue.DefaultCellStyle = dataGridViewCellStyle24;
            this.b2cs_taxablevalue.HeaderText = "TaxableValue";
            this.b2cs_taxablevalue.Name = "b2cs_taxablevalue";
            this.b2cs_taxablevalue.ReadOnly = true;
            this.b2cs_taxablevalue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.b2cs_taxablevalue.Width = 80;
            // 
            // b2cs_cessamt
            // 
            this.b2cs_cessamt.DataPropertyName = "cessamt";
            dataGridViewCellStyle25.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.b2cs_cessamt.DefaultCellStyle = dataGridViewCellStyle25;
            this.b2cs_cessamt.HeaderText = "CessAmt";
            this.b2cs_cessamt.Name = "b2cs_cessamt";
            this.b2cs_cessamt.ReadOnly = true;
            this.b2cs_cessamt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.b2cs_cessamt.Width = 70;
            // 
            // b2cs_ECommerceGSTIN
            // 
            this.b2cs_ECommerceGSTIN.DataPropertyName = "ECommerceGSTIN";
            this.b2cs_ECommerceGSTIN.HeaderText = "ECommerceGSTIN";
            this.b2cs_ECommerceGSTIN.Name = "b2cs_ECommerceGSTIN";
            this.b2cs_ECommerceGSTIN.ReadOnly = true;
            this.b2cs_ECommerceGSTIN.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.b2cs_ECommerceGSTIN.Width = 120;
            // 
            // tabCDNR
            // 
            this.tabCDNR.Controls.Add(this.dataGridViewCDNR);
            this.tabCDNR.Location = new System.Drawing.Point(4, 22);
            this.tabCDNR.Name = "tabCDNR";
            this.tabCDNR.Size = new System.Drawing.Size(998, 578);
            this.tabCDNR.TabIndex = 3;
            this.tabCDNR.Text = "CDNR";
            this.tabCDNR.UseVisualStyleBackColor = true;
            // 
            // dataGridViewCDNR
            // 
            this.dataGridViewCDNR.AllowUserToAddRows = false;
            this.dataGridViewCDNR.AllowUserToDeleteRows = false;
            this.dataGridViewCDNR.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.DisplayedCells;
            this.dataGridViewCDNR.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle26.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle26.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle26.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle26.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle26.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle26.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle26.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewCDNR.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle26;
            this.dataGridViewCDNR.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewCDNR.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cdnr_GSTINUINofRecipient,
            this.cdnr_AccountName,
            this.cdnr_InvoiceAdvanceReceiptNumber,
            this.cdnr_InvoiceAdvanceReceiptdate,
            this.cdnr_NoteRefundVoucherNumber,
            this.cdnr_NoteRefundVoucherdate,
            this.cdnr_DocumentType,
            this.cdnr_ReasonForIssuingdocument,
            this.cdnr_PlaceOfSupply,
            this.cdnr_NoteRefundVoucherValue,
            this.cdnr_ApplicablePercOfTaxRate,
            this.cdnr_gst,
            this.cdnr_taxablevalue,
            this.cdnr_cessamt,
            this.cdnr_PreGST});
            dataGridViewCellStyle27.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle27.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle27.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle27.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle27.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle27.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle27.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewCDNR.DefaultCellStyle = dataGridViewCellStyle27;
            this.dataGridViewCDNR.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewCDNR.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewCDNR.Name = "dataGridViewCDNR";
            dataGridViewCellStyle28.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle28.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle28.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle28.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle28.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle28.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle28.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewCDNR.RowHeadersDefaultCellStyle = dataGridViewCellStyle28;
            this.dataGridViewCDNR.Size = new System.Drawing.Size(998, 578);
            this.dataGridViewCDNR.TabIndex = 20;
            this.dataGridViewCDNR.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dataGridViewCDNR_RowPostPaint);
            // 
            // cdnr_GSTINUINofRecipient
            // 
            this.cdnr_GSTINUINofRecipient.DataPropertyName = "GSTINUINofRecipient";
            this.cdnr_GSTINUINofRecipient.Frozen = true;
            this.cdnr_GSTINUINofRecipient.HeaderText = "GSTINUINofRecipient";
            this.cdnr_GSTINUINofRecipient.Name = "cdnr_GSTINUINofRecipient";
            this.cdnr_GSTINUINofRecipient.ReadOnly = true;
            this.cdnr_GSTINUINofRecipient.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cdnr_GSTINUINofRecipient.Width = 119;
            // 
            // cdnr_AccountName
            // 
            this.cdnr_AccountName.DataPropertyName = "AccountName";
            this.cdnr_AccountName.Frozen = true;
            this.cdnr_AccountName.HeaderText = "ReceiverName";
            this.cdnr_AccountName.Name = "cdnr_AccountName";
            this.cdnr_AccountName.ReadOnly = true;
            this.cdnr_AccountName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cdnr_AccountName.Width = 84;
            // 
            // cdnr_InvoiceAdvanceReceiptNumber
            // 
            this.cdnr_InvoiceAdvanceReceiptNumber.DataPropertyName = "InvoiceAdvanceReceiptNumber";
            this.cdnr_InvoiceAdvanceReceiptNumber.Frozen = true;
            this.cdnr_InvoiceAdvanceReceiptNumber.HeaderText = "InvoiceAdvanceReceiptNumber";
            this.cdnr_InvoiceAdvanceReceiptNumber.Name = "cdnr_InvoiceAdvanceReceiptNumber";
            this.cdnr_InvoiceAdvanceReceiptNumber.ReadOnly = true;
            this.cdnr_InvoiceAdvanceReceiptNumber.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cdnr_InvoiceAdvanceReceiptNumber.Width = 165;
            // 
            // cdnr_InvoiceAdvanceReceiptdate
            // 
            this.cdnr_InvoiceAdvanceReceiptdate.DataPropertyName = "InvoiceAdvanceReceiptdate";
            dataGridViewCellStyle29.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cdnr_InvoiceAdvanceReceiptdate.DefaultCellStyle = dataGridViewCellStyle29;
            this.cdnr_InvoiceAdvanceReceiptdate.HeaderText = "InvoiceAdvanceReceiptdate";
            this.cdnr_InvoiceAdvanceReceiptdate.Name = "cdnr_InvoiceAdvanceReceiptdate";
            this.cdnr_InvoiceAdvanceReceiptdate.ReadOnly = true;
            this.cdnr_InvoiceAdvanceReceiptdate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cdnr_InvoiceAdvanceReceiptdate.Width = 149;
            // 
            // cdnr_NoteRefundVoucherNumber
            // 
            this.cdnr_NoteRefundVoucherNumber.DataPropertyName = "NoteRefundVoucherNumber";
            this.cdnr_NoteRefundVoucherNumber.HeaderText = "NoteRefundVoucherNumber";
            this.cdnr_NoteRefundVoucherNumber.Name = "cdnr_NoteRefundVoucherNumber";
            this.cdnr_NoteRefundVoucherNumber.ReadOnly = true;
            this.cdnr_NoteRefundVoucherNumber.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cdnr_NoteRefundVoucherNumber.Width = 148;
            // 
            // cdnr_NoteRefundVoucherdate
            // 
            this.cdnr_NoteRefundVoucherdate.DataPropertyName = "NoteRefundVoucherdate";
            dataGridViewCellStyle30.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cdnr_NoteRefundVoucherdate.DefaultCellStyle = dataGridViewCellStyle30;
            this.cdnr_NoteRefundVoucherdate.HeaderText = "NoteRefundVoucherdate";
            this.cdnr_NoteRefundVoucherdate.Name = "cdnr_NoteRefundVoucherdate";
            this.cdnr_NoteRefundVoucherdate.ReadOnly = true;
            this.cdnr_NoteRefundVoucherdate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cdnr_NoteRefundVoucherdate.Width = 132;
            // 
            // cdnr_DocumentType
            // 
            this.cdnr_DocumentType.DataPropertyName = "DocumentType";
            dataGridViewCellStyle31.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cdnr_DocumentType.DefaultCellStyle = dataGridViewCellStyle31;
            this.cdnr_DocumentType.HeaderText = "DocumentType";
            this.cdnr_DocumentType.Name = "cdnr_DocumentType";
            this.cdnr_DocumentType.ReadOnly = true;
            this.cdnr_DocumentType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cdnr_DocumentType.Width = 86;
            // 
            // cdnr_ReasonForIssuingdocument
            // 
            this.cdnr_ReasonForIssuingdocument.DataPropertyName = "ReasonForIssuingdocument";
            this.cdnr_ReasonForIssuingdocument.HeaderText = "ReasonForIssuingdocument";
            this.cdnr_ReasonForIssuingdocument.Name = "cdnr_ReasonForIssuingdocument";
            this.cdnr_ReasonForIssuingdocument.ReadOnly = true;
            this.cdnr_ReasonForIssuingdocument.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cdnr_ReasonForIssuingdocument.Width = 145;
            // 
            // cdnr_PlaceOfSupply
            // 
            this.cdnr_PlaceOfSupply.DataPropertyName = "PlaceOfSupply";
            this.cdnr_PlaceOfSupply.HeaderText = "PlaceOfSupply";
            this.cdnr_PlaceOfSupply.Name = "cdnr_PlaceOfSupply";
            this.cdnr_PlaceOfSupply.ReadOnly = true;
            this.cdnr_PlaceOfSupply.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cdnr_PlaceOfSupply.Width = 83;
            // 
            // cdnr_NoteRefundVoucherValue
            // 
            this.cdnr_NoteRefundVoucherValue.DataPropertyName = "NoteRefundVoucherValue";
            dataGridViewCellStyle32.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.cdnr_NoteRefundVoucherValue.DefaultCellStyle = dataGridViewCellStyle32;
            this.cdnr_NoteRefundVoucherValue.HeaderText = "NoteRefundVoucherValue";
            this.cdnr_NoteRefundVoucherValue.Name = "cdnr_NoteRefundVoucherValue";
            this.cdnr_NoteRefundVoucherValue.ReadOnly = true;
            this.cdnr_NoteRefundVoucherValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cdnr_NoteRefundVoucherValue.Width = 138;
            // 
            // cdnr_ApplicablePercOfTaxRate
            // 
            this.cdnr_ApplicablePercOfTaxRate.DataPropertyName = "ApplicablePercOfTaxRate";
            this.cdnr_ApplicablePercOfTaxRate.HeaderText = "Applicable%TaxRate";
            this.cdnr_ApplicablePercOfTaxRate.Name = "cdnr_ApplicablePercOfTaxRate";
            this.cdnr_ApplicablePercOfTaxRate.ReadOnly = true;
            this.cdnr_ApplicablePercOfTaxRate.Width = 130;
            // 
            // cdnr_gst
            // 
            this.cdnr_gst.DataPropertyName = "gst";
            dataGridViewCellStyle33.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.cdnr_gst.DefaultCellStyle = dataGridViewCellStyle33;
            this.cdnr_gst.HeaderText = "Rate";
            this.cdnr_gst.Name = "cdnr_gst";
            this.cdnr_gst.ReadOnly = true;
            this.cdnr_gst.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cdnr_gst.Width = 36;
            // 
            // cdnr_taxablevalue
            // 
            this.cdnr_taxablevalue.DataPropertyName = "taxablevalue";
            dataGridViewCellStyle34.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.cdnr_taxablevalue.DefaultCellStyle = dataGridViewCellStyle34;
            this.cdnr_taxablevalue.HeaderText = "TaxableValue";
            this.cdnr_taxablevalue.Name = "cdnr_taxablevalue";
            this.cdnr_taxablevalue.ReadOnly = true;
            this.cdnr_taxablevalue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cdnr_taxablevalue.Width = 78;
            // 
            // cdnr_cessamt
            // 
            this.cdnr_cessamt.DataPropertyName = "cessamt";
            dataGridViewCellStyle35.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.cdnr_cessamt.DefaultCellStyle = dataGridViewCellStyle35;
            this.cdnr_cessamt.HeaderText = "CessAmt";
            this.cdnr_cessamt.Name = "cdnr_cessamt";
            this.cdnr_cessamt.ReadOnly = true;
            this.cdnr_cessamt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cdnr_cessamt.Width = 54;
            // 
            // cdnr_PreGST
            // 
            this.cdnr_PreGST.DataPropertyName = "pregst";
            dataGridViewCellStyle36.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.cdnr_PreGST.DefaultCellStyle = dataGridViewCellStyle36;
            this.cdnr_PreGST.HeaderText = "PreGST";
            this.cdnr_PreGST.Name = "cdnr_PreGST";
            this.cdnr_PreGST.ReadOnly = true;
            this.cdnr_PreGST.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cdnr_PreGST.Width = 51;
            // 
            // tabCDNUR
            // 
            this.tabCDNUR.Location = new System.Drawing.Point(4, 22);
            this.tabCDNUR.Name = "tabCDNUR";
            this.tabCDNUR.Size = new System.Drawing.Size(998, 578);
            this.tabCDNUR.TabIndex = 4;
            this.tabCDNUR.Text = "CDNUR";
            this.tabCDNUR.UseVisualStyleBackColor = true;
            // 
            // tabEXP
            // 
            this.tabEXP.Location = new System.Drawing.Point(4, 22);
            this.tabEXP.Name = "tabEXP";
            this.tabEXP.Size = new System.Drawing.Size(998, 578);
            this.tabEXP.TabIndex = 5;
            this.tabEXP.Text = "EXP";
            this.tabEXP.UseVisualStyleBackColor = true;
            // 
            // tabAT
            // 
            this.tabAT.Location = new System.Drawing.Point(4, 22);
            this.tabAT.Name = "tabAT";
            this.tabAT.Size = new System.Drawing.Size(998, 578);
            this.tabAT.TabIndex = 6;
            this.tabAT.Text = "AT";
            this.tabAT.UseVisualStyleBackColor = true;
            // 
            // tabADJ
            // 
            this.tabADJ.Location = new System.Drawing.Point(4, 22);
            this.tabADJ.Name = "tabADJ";
            this.tabADJ.Size = new System.Drawing.Size(998, 578);
            this.tabADJ.TabIndex = 7;
            this.tabADJ.Text = "ADJ";
            this.tabADJ.UseVisualStyleBackColor = true;
            // 
            // tabEXEMP
            // 
            this.tabEXEMP.Controls.Add(this.dataGridViewEXEMP);
            this.tabEXEMP.Location = new System.Drawing.Point(4, 22);
            this.tabEXEMP.Name = "tabEXEMP";
            this.tabEXEMP.Size = new System.Drawing.Size(998, 578);
            this.tabEXEMP.TabIndex = 8;
            this.tabEXEMP.Text = "EXEMP";
            this.tabEXEMP.UseVisualStyleBackColor = true;
            // 
            // dataGridViewEXEMP
            // 
            this.dataGridViewEXEMP.AllowUserToAddRows = false;
            this.dataGridViewEXEMP.AllowUserToDeleteRows = false;
            this.dataGridViewEXEMP.AllowUserToResizeColumns = false;
            this.dataGridViewEXEMP.AllowUserToResizeRows = false;
            this.dataGridViewEXEMP.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle37.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle37.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle37.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle37.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle37.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle37.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle37.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewEXEMP.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle37;
            this.dataGridViewEXEMP.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewEXEMP.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.exemp_Description,
            this.exemp_NilRatedSupplies,
            this.exemp_Exempted,
            this.exemp_NonGSTsupplies});
            dataGridViewCellStyle38.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle38.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle38.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle38.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle38.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle38.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle38.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewEXEMP.DefaultCellStyle = dataGridViewCellStyle38;
            this.dataGridViewEXEMP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewEXEMP.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewEXEMP.Name = "dataGridViewEXEMP";
            dataGridViewCellStyle39.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle39.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle39.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle39.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle39.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle39.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle39.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewEXEMP.RowHeadersDefaultCellStyle = dataGridViewCellStyle39;
            this.dataGridViewEXEMP.Size = new System.Drawing.Size(998, 578);
            this.dataGridViewEXEMP.TabIndex = 2;
            this.dataGridViewEXEMP.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dataGridViewEXEMP_RowPostPaint);
            // 
            // exemp_Description
            // 
            this.exemp_Description.DataPropertyName = "Description";
            this.exemp_Description.HeaderText = "Description";
            this.exemp_Description.Name = "exemp_Description";
            this.exemp_Description.ReadOnly = true;
            this.exemp_Description.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.exemp_Description.Width = 300;
            // 
            // exemp_NilRatedSupplies
            // 
            this.exemp_NilRatedSupplies.DataPropertyName = "NilRatedSupplies";
            dataGridViewCellStyle40.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.exemp_NilRatedSupplies.DefaultCellStyle = dataGridViewCellStyle40;
            this.exemp_NilRatedSupplies.HeaderText = "Nil Rated Supplies";
            this.exemp_NilRatedSupplies.Name = "exemp_NilRatedSupplies";
            this.exemp_NilRatedSupplies.ReadOnly = true;
            this.exemp_NilRatedSupplies.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // exemp_Exempted
            // 
            this.exemp_Exempted.DataPropertyName = "Exempted";
            dataGridViewCellStyle41.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.exemp_Exempted.DefaultCellStyle = dataGridViewCellStyle41;
            this.exemp_Exempted.HeaderText = "Exempted";
            this.exemp_Exempted.Name = "exemp_Exempted";
            this.exemp_Exempted.ReadOnly = true;
            this.exemp_Exempted.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // exemp_NonGSTsupplies
            // 
            this.exemp_NonGSTsupplies.DataPropertyName = "NonGSTsupplies";
            dataGridViewCellStyle42.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.exemp_NonGSTsupplies.DefaultCellStyle = dataGridViewCellStyle42;
            this.exemp_NonGSTsupplies.HeaderText = "NonGSTsupplies";
            this.exemp_NonGSTsupplies.Name = "exemp_NonGSTsupplies";
            this.exemp_NonGSTsupplies.ReadOnly = true;
            this.exemp_NonGSTsupplies.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // tabHSN
            // 
            this.tabHSN.Controls.Add(this.dataGridViewHSN);
            this.tabHSN.Location = new System.Drawing.Point(4, 22);
            this.tabHSN.Name = "tabHSN";
            this.tabHSN.Size = new System.Drawing.Size(998, 578);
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
            dataGridViewCellStyle43.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle43.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle43.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle43.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle43.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle43.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle43.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewHSN.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle43;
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
            dataGridViewCellStyle44.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle44.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle44.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle44.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle44.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle44.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle44.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewHSN.DefaultCellStyle = dataGridViewCellStyle44;
            this.dataGridViewHSN.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewHSN.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewHSN.Name = "dataGridViewHSN";
            this.dataGridViewHSN.ReadOnly = true;
            dataGridViewCellStyle45.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle45.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle45.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle45.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle45.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle45.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle45.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewHSN.RowHeadersDefaultCellStyle = dataGridViewCellStyle45;
            this.dataGridViewHSN.Size = new System.Drawing.Size(998, 578);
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
            dataGridViewCellStyle46.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.hsn_UQC.DefaultCellStyle = dataGridViewCellStyle46;
            this.hsn_UQC.HeaderText = "UQC";
            this.hsn_UQC.Name = "hsn_UQC";
            this.hsn_UQC.ReadOnly = true;
            this.hsn_UQC.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.hsn_UQC.Width = 50;
            // 
            // hsn_TotalQty
            // 
            this.hsn_TotalQty.DataPropertyName = "TotalQty";
            dataGridViewCellStyle47.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.hsn_TotalQty.DefaultCellStyle = dataGridViewCellStyle47;
            this.hsn_TotalQty.HeaderText = "TotalQty";
            this.hsn_TotalQty.Name = "hsn_TotalQty";
            this.hsn_TotalQty.ReadOnly = true;
            this.hsn_TotalQty.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.hsn_TotalQty.Width = 70;
            // 
            // hsn_TotalValue
            // 
            this.hsn_TotalValue.DataPropertyName = "TotalValue";
            dataGridViewCellStyle48.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.hsn_TotalValue.DefaultCellStyle = dataGridViewCellStyle48;
            this.hsn_TotalValue.HeaderText = "TotalValue";
            this.hsn_TotalValue.Name = "hsn_TotalValue";
            this.hsn_TotalValue.ReadOnly = true;
            this.hsn_TotalValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.hsn_TotalValue.Width = 80;
            // 
            // hsn_TaxableValue
            // 
            this.hsn_TaxableValue.DataPropertyName = "TaxableValue";
            dataGridViewCellStyle49.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.hsn_TaxableValue.DefaultCellStyle = dataGridViewCellStyle49;
            this.hsn_TaxableValue.HeaderText = "TaxableValue";
            this.hsn_TaxableValue.Name = "hsn_TaxableValue";
            this.hsn_TaxableValue.ReadOnly = true;
            this.hsn_TaxableValue.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.hsn_TaxableValue.Width = 80;
            // 
            // hsn_igstamt
            // 
            this.hsn_igstamt.DataPropertyName = "igstamt";
            dataGridViewCellStyle50.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.hsn_igstamt.DefaultCellStyle = dataGridViewCellStyle50;
            this.hsn_igstamt.HeaderText = "IntegratedTax";
            this.hsn_igstamt.Name = "hsn_igstamt";
            this.hsn_igstamt.ReadOnly = true;
            this.hsn_igstamt.Width = 80;
            // 
            // hsn_cgstamt
            // 
            this.hsn_cgstamt.DataPropertyName = "cgstamt";
            dataGridViewCellStyle51.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.hsn_cgstamt.DefaultCellStyle = dataGridViewCellStyle51;
            this.hsn_cgstamt.HeaderText = "CentralTax";
            this.hsn_cgstamt.Name = "hsn_cgstamt";
            this.hsn_cgstamt.ReadOnly = true;
            this.hsn_cgstamt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.hsn_cgstamt.Width = 80;
            // 
            // hsn_sgstamt
            // 
            this.hsn_sgstamt.DataPropertyName = "sgstamt";
            dataGridViewCellStyle52.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.hsn_sgstamt.DefaultCellStyle = dataGridViewCellStyle52;
            this.hsn_sgstamt.HeaderText = "State/UTTax";
            this.hsn_sgstamt.Name = "hsn_sgstamt";
            this.hsn_sgstamt.ReadOnly = true;
            this.hsn_sgstamt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.hsn_sgstamt.Width = 80;
            // 
            // hsn_cessamt
            // 
            this.hsn_cessamt.DataPropertyName = "cessamt";
            dataGridViewCellStyle53.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.hsn_cessamt.DefaultCellStyle = dataGridViewCellStyle53;
            this.hsn_cessamt.HeaderText = "CessAmount";
            this.hsn_cessamt.Name = "hsn_cessamt";
            this.hsn_cessamt.ReadOnly = true;
            this.hsn_cessamt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.hsn_cessamt.Width = 80;
            // 
            // tabDOCS
            // 
            this.tabDOCS.Controls.Add(this.dataGridViewDOCS);
            this.tabDOCS.Location = new System.Drawing.Point(4, 22);
            this.tabDOCS.Name = "tabDOCS";
            this.tabDOCS.Size = new System.Drawing.Size(998, 578);
            this.tabDOCS.TabIndex = 10;
            this.tabDOCS.Text = "DOCS";
            this.tabDOCS.UseVisualStyleBackColor = true;
            // 
            // dataGridViewDOCS
            // 
            this.dataGridViewDOCS.AllowUserToAddRows = false;
            this.dataGridViewDOCS.AllowUserToDeleteRows = false;
            this.dataGridViewDOCS.AllowUserToResizeColumns = false;
            this.dataGridViewDOCS.AllowUserToResizeRows = false;
            this.dataGridViewDOCS.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle54.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle54.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle54.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle54.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle54.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle54.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle54.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewDOCS.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle54;
            this.dataGridViewDOCS.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridViewDOCS.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.NatureofDocument,
            this.SrNoFrom,
            this.SrNoTo,
            this.TotalNumber,
            this.Cancelled});
            dataGridViewCellStyle55.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle55.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle55.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle55.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle55.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle55.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle55.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridViewDOCS.DefaultCellStyle = dataGridViewCellStyle55;
            this.dataGridViewDOCS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dataGridViewDOCS.Location = new System.Drawing.Point(0, 0);
            this.dataGridViewDOCS.Name = "dataGridViewDOCS";
            dataGridViewCellStyle56.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle56.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle56.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle56.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle56.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle56.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle56.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewDOCS.RowHeadersDefaultCellStyle = dataGridViewCellStyle56;
            this.dataGridViewDOCS.Size = new System.Drawing.Size(998, 578);
            this.dataGridViewDOCS.TabIndex = 1;
            this.dataGridViewDOCS.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dataGridViewDOCS_RowPostPaint);
            // 
            // NatureofDocument
            // 
            this.NatureofDocument.DataPropertyName = "NatureofDocument";
            this.NatureofDocument.HeaderText = "NatureofDocument";
            this.NatureofDocument.Name = "NatureofDocument";
            this.NatureofDocument.ReadOnly = true;
            this.NatureofDocument.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.NatureofDocument.Width = 200;
            // 
            // SrNoFrom
            // 
            this.SrNoFrom.DataPropertyName = "SrNoFrom";
            this.SrNoFrom.HeaderText = "SrNoFrom";
            this.SrNoFrom.Name = "SrNoFrom";
            this.SrNoFrom.ReadOnly = true;
            this.SrNoFrom.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // SrNoTo
            // 
            this.SrNoTo.DataPropertyName = "SrNoTo";
            this.SrNoTo.HeaderText = "SrNoTo";
            this.SrNoTo.Name = "SrNoTo";
            this.SrNoTo.ReadOnly = true;
            this.SrNoTo.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // TotalNumber
            // 
            this.TotalNumber.DataPropertyName = "TotalNumber";
            dataGridViewCellStyle57.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.TotalNumber.DefaultCellStyle = dataGridViewCellStyle57;
            this.TotalNumber.HeaderText = "TotalNumber";
            this.TotalNumber.Name = "TotalNumber";
            this.TotalNumber.ReadOnly = true;
            this.TotalNumber.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // Cancelled
            // 
            this.Cancelled.DataPropertyName = "Cancelled";
            dataGridViewCellStyle58.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Cancelled.DefaultCellStyle = dataGridViewCellStyle58;
            this.Cancelled.HeaderText = "Cancelled";
            this.Cancelled.Name = "Cancelled";
            this.Cancelled.ReadOnly = true;
            this.Cancelled.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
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
            // button2
            // 
            this.button2.Enabled = false;
            this.button2.Location = new System.Drawing.Point(319, 9);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(157, 23);
            this.button2.TabIndex = 251;
            this.button2.TabStop = false;
            this.button2.Text = "direct export to gstr1";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Visible = false;
            this.button2.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // button3
            // 
            this.button3.Enabled = false;
            this.button3.Location = new System.Drawing.Point(484, 9);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(141, 23);
            this.button3.TabIndex = 252;
            this.button3.TabStop = false;
            this.button3.Text = "dgvcopy to gstr1";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Visible = false;
            this.button3.Click += new System.EventHandler(this.button3_Click);
            // 
            // Report_GSTR1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1004, 644);
            this.Controls.Add(this.button3);
            this.Controls.Add(this.button2);
            this.Controls.Add(this.btnExcel);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.btnShow);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.ddlMonth);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(1, 51);
            this.Name = "Report_GSTR1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "GSTR-1";
            this.Load += new System.EventHandler(this.Report_GSTR3b_Load);
            this.tabControl1.ResumeLayout(false);
            this.tabB2B.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewB2B)).EndInit();
            this.tabB2CL.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewB2CL)).EndInit();
            this.tabB2CS.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewB2CS)).EndInit();
            this.tabCDNR.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewCDNR)).EndInit();
            this.tabEXEMP.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewEXEMP)).EndInit();
            this.tabHSN.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewHSN)).EndInit();
            this.tabDOCS.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridViewDOCS)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.ComboBox ddlMonth;
        private System.Windows.Forms.Button btnShow;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabB2B;
        private System.Windows.Forms.TabPage tabB2CL;
        private System.Windows.Forms.DataGridView dataGridViewB2B;
        private System.Windows.Forms.DataGridView dataGridViewB2CL;
        private System.Windows.Forms.TabPage tabB2CS;
        private System.Windows.Forms.DataGridView dataGridViewB2CS;
        private System.Windows.Forms.TabPage tabCDNR;
        private System.Windows.Forms.TabPage tabCDNUR;
        private System.Windows.Forms.TabPage tabEXP;
        private System.Windows.Forms.TabPage tabAT;
        private System.Windows.Forms.TabPage tabADJ;
        private System.Windows.Forms.TabPage tabEXEMP;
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
        private System.Windows.Forms.TabPage tabDOCS;
        private System.Windows.Forms.DataGridView dataGridViewEXEMP;
        private System.Windows.Forms.DataGridView dataGridViewDOCS;
        private System.Windows.Forms.DataGridViewTextBoxColumn NatureofDocument;
        private System.Windows.Forms.DataGridViewTextBoxColumn SrNoFrom;
        private System.Windows.Forms.DataGridViewTextBoxColumn SrNoTo;
        private System.Windows.Forms.DataGridViewTextBoxColumn TotalNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn Cancelled;
        private System.Windows.Forms.DataGridViewTextBoxColumn exemp_Description;
        private System.Windows.Forms.DataGridViewTextBoxColumn exemp_NilRatedSupplies;
        private System.Windows.Forms.DataGridViewTextBoxColumn exemp_Exempted;
        private System.Windows.Forms.DataGridViewTextBoxColumn exemp_NonGSTsupplies;
        private System.Windows.Forms.DataGridView dataGridViewCDNR;
        private System.Windows.Forms.Button btnExcel;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.DataGridViewTextBoxColumn b2cl_billno;
        private System.Windows.Forms.DataGridViewTextBoxColumn b2cl_Transdate;
        private System.Windows.Forms.DataGridViewTextBoxColumn b2cl_billamt;
        private System.Windows.Forms.DataGridViewTextBoxColumn bl2cls_PlaceOfSupply;
        private System.Windows.Forms.DataGridViewTextBoxColumn b2cl_ApplicablePercOfTaxRate;
        private System.Windows.Forms.DataGridViewTextBoxColumn b2cl_gst;
        private System.Windows.Forms.DataGridViewTextBoxColumn b2cl_taxablevalue;
        private System.Windows.Forms.DataGridViewTextBoxColumn b2cl_cessamt;
        private System.Windows.Forms.DataGridViewTextBoxColumn b2cl_ECommerceGSTIN;
        private System.Windows.Forms.DataGridViewTextBoxColumn b2cl_SalefromBondedWH;
        private System.Windows.Forms.DataGridViewTextBoxColumn b2cs_InvType;
        private System.Windows.Forms.DataGridViewTextBoxColumn b2cs_PlaceOfSupply;
        private System.Windows.Forms.DataGridViewTextBoxColumn b2cs_ApplicablePercOfTaxRate;
        private System.Windows.Forms.DataGridViewTextBoxColumn b2cs_gst;
        private System.Windows.Forms.DataGridViewTextBoxColumn b2cs_taxablevalue;
        private System.Windows.Forms.DataGridViewTextBoxColumn b2cs_cessamt;
        private System.Windows.Forms.DataGridViewTextBoxColumn b2cs_ECommerceGSTIN;
        private System.Windows.Forms.DataGridViewTextBoxColumn GSTIN;
        private System.Windows.Forms.DataGridViewTextBoxColumn AccoAccountNameuntName;
        private System.Windows.Forms.DataGridViewTextBoxColumn INVOICENO;
        private System.Windows.Forms.DataGridViewTextBoxColumn Invoicedate;
        private System.Windows.Forms.DataGridViewTextBoxColumn InvoiceValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn PlaceOfSupply;
        private System.Windows.Forms.DataGridViewTextBoxColumn ReverseCharge;
        private System.Windows.Forms.DataGridViewTextBoxColumn ApplicablePercOfTaxRate;
        private System.Windows.Forms.DataGridViewTextBoxColumn InvoiceType;
        private System.Windows.Forms.DataGridViewTextBoxColumn ECommerceGSTIN;
        private System.Windows.Forms.DataGridViewTextBoxColumn Rate;
        private System.Windows.Forms.DataGridViewTextBoxColumn TaxableValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn cessamt;
        private System.Windows.Forms.DataGridViewTextBoxColumn cdnr_GSTINUINofRecipient;
        private System.Windows.Forms.DataGridViewTextBoxColumn cdnr_AccountName;
        private System.Windows.Forms.DataGridViewTextBoxColumn cdnr_InvoiceAdvanceReceiptNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn cdnr_InvoiceAdvanceReceiptdate;
        private System.Windows.Forms.DataGridViewTextBoxColumn cdnr_NoteRefundVoucherNumber;
        private System.Windows.Forms.DataGridViewTextBoxColumn cdnr_NoteRefundVoucherdate;
        private System.Windows.Forms.DataGridViewTextBoxColumn cdnr_DocumentType;
        private System.Windows.Forms.DataGridViewTextBoxColumn cdnr_ReasonForIssuingdocument;
        private System.Windows.Forms.DataGridViewTextBoxColumn cdnr_PlaceOfSupply;
        private System.Windows.Forms.DataGridViewTextBoxColumn cdnr_NoteRefundVoucherValue;
        private System.Windows.Forms.DataGridViewTextBoxColumn cdnr_ApplicablePercOfTaxRate;
        private System.Windows.Forms.DataGridViewTextBoxColumn cdnr_gst;
        private System.Windows.Forms.DataGridViewTextBoxColumn cdnr_taxablevalue;
        private System.Windows.Forms.DataGridViewTextBoxColumn cdnr_cessamt;
        private System.Windows.Forms.DataGridViewTextBoxColumn cdnr_PreGST;
    }
}
