/*
 * Lists purchase bills for one financial year, an optional supplier account and a date range, and
 * gives three outputs from the same filters. ShowReport fills the grid, sums five amount columns
 * into the x_ fields and appends a Total row; the user then tags rows with the checkbox column or
 * Return. btnPrint_Click writes each tagged bill as a fixed-width text receipt by calling
 * PrintHead once, then PrintHeading and PrintDetails per bill. These share the StreamWriter sw,
 * the width v_len and the counters lctr, lctr2, pctr and v_pgcount. The Laser Print button instead
 * fills a typed dataset and renders an embedded RDLC report in a viewer that shares the grid's
 * screen area, and entering the account code or closing a date picker clears the grid.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using QuaraVexPal;
using QuaraVexBal;
using System.Collections.Generic;
using System.ComponentModel;
using Microsoft.Reporting.WinForms;

namespace QuaraVex.Reports
{
    /// <summary>
    /// Purchase register form: filter by supplier and date range, list purchases with totals in a
    /// grid, print tagged receipts as fixed-width text, or show the register report in the report
    /// viewer.
    /// </summary>
    public class PurchaseRegister : Form
    {
        #region Variable Declaration
        /// <summary>
        /// Runs raw SQL text; here it serves only the GST breakup query in PrintDetails.
        /// </summary>
        QuaraVexBal.SqlHelp ObjSqlHelp = new QuaraVexBal.SqlHelp();
        /// <summary>
        /// One instance is reused by every lookup; each caller sets the members its query needs
        /// just before the call.
        /// </summary>
        QuaraVexPal.PropertyCls Property = new QuaraVexPal.PropertyCls();
        /// <summary>
        /// Supplies the account lookup, the register rows and each bill's header and item tables.
        /// </summary>
        QuaraVexBal.SelectFromMasterList ObjSml = new QuaraVexBal.SelectFromMasterList();
       
        /// <summary>
        /// Cycles 1, 2 across receipt headings and is reset to 0 by PrintHead.
        /// </summary>
        int v_pgcount = 0;
        /// <summary>
        /// Width of the column header line, set by PrintHead and used for rules, centering and the
        /// right-aligned "Cont'd" line.
        /// </summary>
        int v_len = 0;
        /// <summary>
        /// lctr counts item rows on the current receipt page and lctr2 counts all physical lines on
        /// it; PrintHeading resets both.
        /// </summary>
        int lctr = 0, lctr2 = 0;
        /// <summary>
        /// v_hl is the rule of v_len '=' signs, v_dline the line being built, and v_prnfilename the
        /// path of the text file being written.
        /// </summary>
        string v_hl, v_dline, v_prnfilename;
        string v_head1;
        /// <summary>
        /// Per-item values that PrintDetails parses for the line being printed; each one is
        /// overwritten on every row.
        /// </summary>
        decimal v_Qty;
        decimal v_PurchRate;
        decimal v_DiscPerc;
        decimal v_DiscAmt;
        decimal v_CGST;
        decimal v_SGST;
        decimal v_IGST;
        decimal v_CGSTAMT;
        decimal v_SGSTAMT;
        decimal v_IGSTAMT;
        decimal v_MrgPerc;
        decimal v_srate;
        decimal v_Amount;

        bool vf = false;    //For Focus Setting
        bool v_compressftime = true; //to check compress setting
        /// <summary>
        /// Page number printed in each heading; it restarts at 1 for every bill and goes up by one
        /// at each page break.
        /// </summary>
        int pctr = 1;
        /// <summary>
        /// v_PgLength is the number of item rows per receipt page, and v_pgLength2 is the total
        /// line count that blank lines pad each page up to.
        /// </summary>
        int v_PgLength = 18, v_pgLength2=36;
        /// <summary>
        /// Sum of the rounded quantity × sale rate over the printed items of one bill; it is reset
        /// at the start of PrintDetails.
        /// </summary>
        decimal x_SaleAmt;
        /// <summary>
        /// Running totals that ShowReport resets, adds up over the returned rows and then writes
        /// into the Total row.
        /// </summary>
        decimal x_Purchamt;
        decimal x_Discamt;
        decimal x_GSTAMT;
        decimal x_CGSTAMT;
        decimal x_SGSTAMT;
        decimal x_IGSTAMT;
        decimal x_Othamt;
        decimal x_Invamt;
        #endregion

        /// <summary>
        /// btnPrint_Click opens and closes this per print run; PrintHeading and PrintDetails write
        /// through it, so they must only run while it is open.
        /// </summary>
        System.IO.StreamWriter sw; // for printing

        #region Designer Fields
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Button btnShow;
        private System.Windows.Forms.DateTimePicker dtpToDate;
        private System.Windows.Forms.DateTimePicker dtpFromDate;
        private System.Windows.Forms.Label lblfdate;
        private System.Windows.Forms.Label lbltotal;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripProgressBar progressBar1;
        private System.Windows.Forms.TextBox txtAccountCode;
        private System.Windows.Forms.Label lblparty;
        private System.Windows.Forms.TextBox txtAccountName;
        private System.Windows.Forms.Label label20;
        private Microsoft.Reporting.WinForms.ReportViewer reportViewer1;
        private System.Windows.Forms.BindingSource Report_PurchRegisterBindingSource;
        private DataSet_Report_PurchaseRegister dataSet_Report_PurchaseRegister;
        private System.Windows.Forms.BindingSource reportPurchRegisterBindingSource;
        private QuaraVex.DataSet_Report_PurchaseRegisterTableAdapters.Report_PurchRegisterTableAdapter report_PurchRegisterTableAdapter;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Button button1;
        private System.Windows.Forms.DataGridViewCheckBoxColumn Tag;
        private System.Windows.Forms.DataGridViewTextBoxColumn billno;
        private System.Windows.Forms.DataGridViewTextBoxColumn PostedYN;
        private System.Windows.Forms.DataGridViewTextBoxColumn Transdate;
        private System.Windows.Forms.DataGridViewTextBoxColumn Accountcode;
        private System.Windows.Forms.DataGridViewTextBoxColumn AccountName;
        private System.Windows.Forms.DataGridViewTextBoxColumn address1;
        private System.Windows.Forms.DataGridViewTextBoxColumn Invoiceno;
        private System.Windows.Forms.DataGridViewTextBoxColumn InvoiceDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn Purchamt;
        private System.Windows.Forms.DataGridViewTextBoxColumn DiscAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn GSTAMT;
        private System.Windows.Forms.DataGridViewTextBoxColumn OthAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn InvAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn ItCount;
        #endregion

        #region Constructor
        public PurchaseRegister()
        {
            InitializeComponent();
        }
        
        #endregion

        #region Windows Form Designer generated code
        /// <summary>
        /// Designer layout. The grid and the report viewer take the same rectangle below the filter
        /// row, and the viewer starts hidden, so only one shows at a time. Grid columns bind by
        /// DataPropertyName, except Tag, which is unbound. Both date pickers and the Show button
        /// share dtpFromDate_KeyDown for key handling. Both pickers also share dtpFromDate_CloseUp.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource1 = new Microsoft.Reporting.WinForms.ReportDataSource();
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PurchaseRegister));
            this.Report_PurchRegisterBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dataSet_Report_PurchaseRegister = new DataSet_Report_PurchaseRegister();
            this.btnShow = new System.Windows.Forms.Button();
            this.dtpToDate = new System.Windows.Forms.DateTimePicker();
            this.dtpFromDate = new System.Windows.Forms.DateTimePicker();
            this.lblfdate = new System.Windows.Forms.Label();
            this.lbltotal = new System.Windows.Forms.Label();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.progressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.txtAccountCode = new System.Windows.Forms.TextBox();
            this.lblparty = new System.Windows.Forms.Label();
            this.txtAccountName = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.reportViewer1 = new Microsoft.Reporting.WinForms.ReportViewer();
            this.reportPurchRegisterBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.report_PurchRegisterTableAdapter = new QuaraVex.DataSet_Report_PurchaseRegisterTableAdapters.Report_PurchRegisterTableAdapter();
            this.btnPrint = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.Tag = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.billno = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PostedYN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Transdate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Accountcode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AccountName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.address1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Invoiceno = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InvoiceDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Purchamt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DiscAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GSTAMT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OthAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InvAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ItCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.button1 = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.Report_PurchRegisterBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet_Report_PurchaseRegister)).BeginInit();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.reportPurchRegisterBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // Report_PurchRegisterBindingSource
            // 
            this.Report_PurchRegisterBindingSource.DataMember = "Report_PurchRegister";
            this.Report_PurchRegisterBindingSource.DataSource = this.dataSet_Report_PurchaseRegister;
            // 
            // dataSet_Report_PurchaseRegister
            // 
            this.dataSet_Report_PurchaseRegister.DataSetName = "DataSet_Report_PurchaseRegister";
            this.dataSet_Report_PurchaseRegister.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // btnShow
            // 
            this.btnShow.Font = new System.Drawing.Font("Georgia", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnShow.Location = new System.Drawing.Point(227, 35);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new System.Drawing.Size(75, 23);
            this.btnShow.TabIndex = 10;
            this.btnShow.Text = "&Show";
            this.btnShow.UseVisualStyleBackColor = true;
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            this.btnShow.Enter += new System.EventHandler(this.btnShow_Enter);
            this.btnShow.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtpFromDate_KeyDown);
            this.btnShow.Leave += new System.EventHandler(this.btnShow_Leave);
            // 
            // dtpToDate
            // 
            this.dtpToDate.CustomFormat = "dd/MM/yyyy";
            this.dtpToDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpToDate.Location = new System.Drawing.Point(91, 44);
            this.dtpToDate.Name = "dtpToDate";
            this.dtpToDate.Size = new System.Drawing.Size(95, 20);
            this.dtpToDate.TabIndex = 3;
            this.dtpToDate.CloseUp += new System.EventHandler(this.dtpFromDate_CloseUp);
            this.dtpToDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtpFromDate_KeyDown);
            // 
            // dtpFromDate
            // 
            this.dtpFromDate.CustomFormat = "dd/MM/yyyy";
            this.dtpFromDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFromDate.Location = new System.Drawing.Point(91, 24);
            this.dtpFromDate.Margin = new System.Windows.Forms.Padding(0, 0, 3, 3);
            this.dtpFromDate.Name = "dtpFromDate";
            this.dtpFromDate.Size = new System.Drawing.Size(95, 20);
            this.dtpFromDate.TabIndex = 2;
            this.dtpFromDate.CloseUp += new System.EventHandler(this.dtpFromDate_CloseUp);
            this.dtpFromDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtpFromDate_KeyDown);
            // 
            // lblfdate
            // 
            this.lblfdate.AutoSize = true;
            this.lblfdate.Font = new System.Drawing.Font("Georgia", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblfdate.Location = new System.Drawing.Point(3, 29);
            this.lblfdate.Name = "lblfdate";
            this.lblfdate.Size = new System.Drawing.Size(68, 15);
            this.lblfdate.TabIndex = 13;
            this.lblfdate.Text = "From Date";
            // 
            // lbltotal
            // 
            this.lbltotal.AutoSize = true;
            this.lbltotal.Location = new System.Drawing.Point(78, 523);
            this.lbltotal.Name = "lbltotal";
            this.lbltotal.Size = new System.Drawing.Size(0, 13);
            this.lbltotal.TabIndex = 24;
            // 
            // statusStrip1
            // 
            this.statusStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.progressBar1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 604);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1046, 22);
            this.statusStrip1.TabIndex = 100;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // progressBar1
            // 
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(100, 16);
            this.progressBar1.Visible = false;
            // 
            // txtAccountCode
            // 
            this.txtAccountCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAccountCode.Location = new System.Drawing.Point(91, 4);
            this.txtAccountCode.MaxLength = 10;
            this.txtAccountCode.Name = "txtAccountCode";
            this.txtAccountCode.Size = new System.Drawing.Size(95, 20);
            this.txtAccountCode.TabIndex = 1;
            this.txtAccountCode.Enter += new System.EventHandler(this.txtAccountCode_Enter);
            this.txtAccountCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtAccountCode_KeyDown);
            this.txtAccountCode.Leave += new System.EventHandler(this.txtAccountCode_Leave);
            this.txtAccountCode.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtAccountCode_MouseDoubleClick);
            // 
            // lblparty
            // 
            this.lblparty.AutoSize = true;
            this.lblparty.Font = new System.Drawing.Font("Georgia", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblparty.Location = new System.Drawing.Point(3, 7);
            this.lblparty.Name = "lblparty";
            this.lblparty.Size = new System.Drawing.Size(85, 15);
            this.lblparty.TabIndex = 139;
            this.lblparty.Text = "Account Code";
            // 
            // txtAccountName
            // 
            this.txtAccountName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAccountName.Location = new System.Drawing.Point(186, 5);
            this.txtAccountName.MaxLength = 10;
            this.txtAccountName.Name = "txtAccountName";
            this.txtAccountName.ReadOnly = true;
            this.txtAccountName.Size = new System.Drawing.Size(333, 20);
            this.txtAccountName.TabIndex = 141;
            this.txtAccountName.TabStop = false;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.label20.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.ForeColor = System.Drawing.Color.Black;
            this.label20.Location = new System.Drawing.Point(773, 608);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(225, 15);
            this.label20.TabIndex = 482;
            this.label20.Text = "© 1998 -2025  Example Systems";
            this.label20.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // reportViewer1
            // 
            reportDataSource1.Name = "DataSet1";
            reportDataSource1.Value = this.Report_PurchRegisterBindingSource;
            this.reportViewer1.LocalReport.DataSources.Add(reportDataSource1);
            this.reportViewer1.LocalReport.ReportEmbeddedResource = "QuaraVex.Reports.Report_PurchaseRegister.rdlc";
            this.reportViewer1.Location = new System.Drawing.Point(0, 67);
            this.reportViewer1.Name = "reportViewer1";
            this.reportViewer1.Size = new System.Drawing.Size(1046, 534);
            this.reportViewer1.TabIndex = 483;
            this.reportViewer1.Visible = false;
            // 
            // reportPurchRegisterBindingSource
            // 
            this.reportPurchRegisterBindingSource.DataMember = "Report_PurchRegister";
            this.reportPurchRegisterBindingSource.DataSource = this.dataSet_Report_PurchaseRegister;
            // 
            // report_PurchRegisterTableAdapter
            // 
            this.report_PurchRegisterTableAdapter.ClearBeforeFill = true;
            // 
            // btnPrint
            // 
            this.btnPrint.Location = new System.Drawing.Point(310, 35);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(75, 23);
            this.btnPrint.TabIndex = 12;
            this.btnPrint.Text = "&Print";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.White;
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
            this.Tag,
            this.billno,
            this.PostedYN,
            this.Transdate,
            this.Accountcode,
            this.AccountName,
            this.address1,
            this.Invoiceno,
            this.InvoiceDate,
            this.Purchamt,
            this.DiscAmt,
            this.GSTAMT,
            this.OthAmt,
            this.InvAmt,
            this.ItCount});
            this.dataGridView1.Location = new System.Drawing.Point(0, 67);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(1046, 534);
            this.dataGridView1.TabIndex = 4;
            this.dataGridView1.Enter += new System.EventHandler(this.dataGridView1_Enter);
            this.dataGridView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridView1_KeyDown);
            this.dataGridView1.Leave += new System.EventHandler(this.dataGridView1_Leave);
            // 
            // Tag
            // 
            this.Tag.FalseValue = "0";
            this.Tag.HeaderText = "Tag";
            this.Tag.IndeterminateValue = "1";
            this.Tag.Name = "Tag";
            this.Tag.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.Tag.TrueValue = "1";
            this.Tag.Width = 35;
            // 
            // billno
            // 
            this.billno.DataPropertyName = "billno";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.billno.DefaultCellStyle = dataGridViewCellStyle2;
            this.billno.HeaderText = "SRVNo";
            this.billno.Name = "billno";
            this.billno.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.billno.Width = 80;
            // 
            // PostedYN
            // 
            this.PostedYN.DataPropertyName = "PostedYN";
            this.PostedYN.HeaderText = "Posted";
            this.PostedYN.Name = "PostedYN";
            this.PostedYN.ReadOnly = true;
            this.PostedYN.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.PostedYN.Visible = false;
            this.PostedYN.Width = 55;
            // 
            // Transdate
            // 
            this.Transdate.DataPropertyName = "Transdate";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Transdate.DefaultCellStyle = dataGridViewCellStyle3;
            this.Transdate.HeaderText = "SRVDate";
            this.Transdate.Name = "Transdate";
            this.Transdate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Transdate.Width = 80;
            // 
            // Accountcode
            // 
            this.Accountcode.DataPropertyName = "Accountcode";
            this.Accountcode.HeaderText = "AccountCode";
            this.Accountcode.Name = "Accountcode";
            this.Accountcode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Accountcode.Visible = false;
            // 
            // AccountName
            // 
            this.AccountName.DataPropertyName = "AccountName";
            this.AccountName.HeaderText = "AccountName";
            this.AccountName.Name = "AccountName";
            this.AccountName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.AccountName.Width = 225;
            // 
            // address1
            // 
            this.address1.DataPropertyName = "address1";
            this.address1.HeaderText = "Address";
            this.address1.Name = "address1";
            this.address1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.address1.Visible = false;
            // 
            // Invoiceno
            // 
            this.Invoiceno.DataPropertyName = "Invoiceno";
            this.Invoiceno.HeaderText = "Invoiceno";
            this.Invoiceno.Name = "Invoiceno";
            this.Invoiceno.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Invoiceno.Width = 80;
            // 
            // InvoiceDate
            // 
            this.InvoiceDate.DataPropertyName = "InvoiceDate";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.InvoiceDate.DefaultCellStyle = dataGridViewCellStyle4;
            this.InvoiceDate.HeaderText = "InvoiceDate";
            this.InvoiceDate.Name = "InvoiceDate";
            this.InvoiceDate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.InvoiceDate.Width = 80;
            // 
            // Purchamt
            // 
            this.Purchamt.DataPropertyName = "Purchamt";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Purchamt.DefaultCellStyle = dataGridViewCellStyle5;
            this.Purchamt.HeaderText = "PurchaseAmt";
            this.Purchamt.Name = "Purchamt";
            this.Purchamt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Purchamt.Width = 80;
            // 
            // DiscAmt
            // 
            this.DiscAmt.DataPropertyName = "DiscAmt";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.DiscAmt.DefaultCellStyle = dataGridViewCellStyle6;
            this.DiscAmt.HeaderText = "DiscAmt";
            this.DiscAmt.Name = "DiscAmt";
            this.DiscAmt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DiscAmt.Width = 60;
            // 
            // GSTAMT
            // 
            this.GSTAMT.DataPropertyName = "GSTAMT";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.GSTAMT.DefaultCellStyle = dataGridViewCellStyle7;
            this.GSTAMT.HeaderText = "GSTAmt";
            this.GSTAMT.Name = "GSTAMT";
            this.GSTAMT.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.GSTAMT.Width = 80;
            // 
            // OthAmt
            // 
            this.OthAmt.DataPropertyName = "OthAmt";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.OthAmt.DefaultCellStyle = dataGridViewCellStyle8;
            this.OthAmt.HeaderText = "OtherAmt";
            this.OthAmt.Name = "OthAmt";
            this.OthAmt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.OthAmt.Width = 70;
            // 
            // InvAmt
            // 
            this.InvAmt.DataPropertyName = "InvAmt";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.InvAmt.DefaultCellStyle = dataGridViewCellStyle9;
            this.InvAmt.HeaderText = "InvoiceAmt";
            this.InvAmt.Name = "InvAmt";
            this.InvAmt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.InvAmt.Width = 80;
            // 
            // ItCount
            // 
            this.ItCount.DataPropertyName = "ItCount";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.ItCount.DefaultCellStyle = dataGridViewCellStyle10;
            this.ItCount.HeaderText = "Items";
            this.ItCount.Name = "ItCount";
            this.ItCount.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ItCount.Width = 35;
            // 
            // button1
            // 
            this.button1.Location = new System.Drawing.Point(393, 35);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(123, 23);
            this.button1.TabIndex = 14;
            this.button1.Text = "&Laser Print";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // PurchaseRegister
            // 
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.ClientSize = new System.Drawing.Size(1046, 626);
            this.Controls.Add(this.button1);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.txtAccountName);
            this.Controls.Add(this.txtAccountCode);
            this.Controls.Add(this.lblparty);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.lbltotal);
            this.Controls.Add(this.btnShow);
            this.Controls.Add(this.dtpToDate);
            this.Controls.Add(this.dtpFromDate);
            this.Controls.Add(this.lblfdate);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.reportViewer1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(1, 51);
            this.MaximizeBox = false;
            this.Name = "PurchaseRegister";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Purchase/SRV Register";
            this.Load += new System.EventHandler(this.PurchaseRegister_Load);
            ((System.ComponentModel.ISupportInitialize)(this.Report_PurchRegisterBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet_Report_PurchaseRegister)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.reportPurchRegisterBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        #region function
        /// <summary>
        /// Blank table shaped like the register, used only to clear the grid.
        /// </summary>
        private DataTable InitPurchaseRegister()
        {
            // The table is returned with no rows, so binding it leaves the grid with its column
            // headers and no data rows.
            DataTable dt = new DataTable
            {
                Columns = { 
                      { "Billno" } 
                    , { "PostedYN" } 
                    , { "Transdate" , typeof(DateTime)} 
                    , { "Accountcode" } 
                    , { "AccountName"  , typeof(decimal) }
                    , { "Address1" , typeof(decimal)}
                    , { "Invoiceno" , typeof(decimal)}
                    , { "InvoiceDate" , typeof(DateTime)}
                    , { "PurchAmt" , typeof(decimal) }
                    , { "DiscAmt" , typeof(decimal) }
                    , { "CGSTAMT" , typeof(decimal) }
                    , { "OthAmt" , typeof(decimal) }
                    , { "InvAmt" , typeof(decimal) }
                    , { "ItCount" , typeof(int) }

                }
            };
            return dt;
        }
        #endregion

        #region Processcmdkey
        /// <summary>
        /// Enter moves to the next control like Tab. This does not happen while the Show button or
        /// the grid has focus (vf true), so there Enter clicks Show or tags the row.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (!vf)
            {
                // WParam carries the key code of the message, so this matches plain Enter;
                // returning true keeps the key from reaching the focused control.
                if (msg.WParam.ToInt32() == (int)Keys.Enter)
                {
                    SendKeys.Send("{Tab}");
                    return true;
                }
            }
            // Every other key, and Enter while vf is true, goes through normal form handling.
            return base.ProcessCmdKey(ref msg, keyData);
        }
        #endregion
   
        #region Account Code Help
        /// <summary>
        /// Opens the account help list modally, seeded with the code typed so far; the chosen code
        /// comes back through objAccountHelpList_Closing.
        /// </summary>
        private void DisplayAccounts()
        {
            Help_AccountList objAccountHelpList = new Help_AccountList(txtAccountCode.Text, null);
            objAccountHelpList.Closing += new CancelEventHandler(objAccountHelpList_Closing);
            objAccountHelpList.ShowDialog();
        }
        /// <summary>
        /// Handles the help list's Closing event. The Tab it sends after copying the code moves
        /// focus out of the code box, so txtAccountCode_Leave then checks the code and fills in the
        /// name.
        /// </summary>
        protected void objAccountHelpList_Closing(object sender, EventArgs e)
        {
            Help_AccountList Frm = ((Help_AccountList)sender);
            // The code is taken only when the help list was closed by Enter or double-click. Any
            // other close leaves the code unchanged.
            if (Frm.v_KeyPressed == "ENTER" || Frm.v_KeyPressed == "DOUBLECLICK")
            {
                txtAccountCode.Text = Frm.v_AccountCode;
                SendKeys.Send("{TAB}");
            }
        }
        #endregion

        #region AccountCode
        /// <summary>
        /// F1 opens the account help, Escape closes the form and Up moves back one control with
        /// Shift+Tab. Enter never reaches here as a key of its own, because ProcessCmdKey has
        /// already turned it into Tab.
        /// </summary>
        private void txtAccountCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode.ToString() == "F1")
            {
                DisplayAccounts();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
            else if (e.KeyCode == Keys.Up)
            {
                SendKeys.Send("+{tab}");
            }
        }
        /// <summary>
        /// Double-click opens the same account help as F1.
        /// </summary>
        private void txtAccountCode_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            DisplayAccounts();
        }
        private void txtAccountCode_Leave(object sender, EventArgs e)
        {
            // A blank code clears the name and means all accounts. A code with no match shows an
            // error and focus goes back to the code box.
            if (txtAccountCode.Text.Trim().Length > 0)
            {
                DataTable dt = new DataTable();

                Property.FY = MyGlobals.G_FY;
                Property.ACCOUNTCODE = txtAccountCode.Text;
                // The account is looked up as of the start of the financial year.
                Property.XDT1 = Convert.ToDateTime(MyGlobals.G_FYFROM);
                // Only the first returned row's ACCOUNTNAME and ADDRESS1 are used.
                dt = ObjSml.Common_AccountDetails(Property);
                if (dt.Rows.Count > 0)
                {
                    // Name and first address line are shown together, separated by a comma.
                    txtAccountName.Text = dt.Rows[0]["ACCOUNTNAME"].ToString()+","+ dt.Rows[0]["ADDRESS1"].ToString();

                }
                else
                {
                    MessageBox.Show("Invalid Account Code", "Press F1 for Help", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Focus is sent back to the code box so the code can be corrected; clearing
                    // the box also passes this check.
                    txtAccountCode.Focus();
                }
            }
            else
            {
                txtAccountName.Text = string.Empty;
            }
        }
        #endregion

        #region Date
        /// <summary>
        /// Shared KeyDown handler for both date pickers and the Show button: Up sends Shift+Tab to
        /// move back one control, and Escape closes the form.
        /// </summary>
        private void dtpFromDate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Up)
            {
                SendKeys.Send("+{tab}");
            }
            else if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }
        private void dtpToDate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == System.Windows.Forms.Keys.Up)
            {
                dtpFromDate.Focus();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }
        #endregion

        #region Show
        /// <summary>
        /// Runs the grid query; pressing Enter on the focused button also clicks it, because vf is
        /// true there.
        /// </summary>
        private void btnShow_Click(object sender, EventArgs e)
        {
            ShowReport();
        }
        /// <summary>
        /// Queries the register for the current filters, totals five amount columns and appends a
        /// Total row before binding. Making the grid visible again undoes an earlier Laser Print
        /// view.
        /// </summary>
        private void ShowReport()
        {
            dataGridView1.Visible = true;
            reportViewer1.Visible = false;

            // The totals are reset before every query, so repeated Show clicks do not accumulate.
            x_Purchamt = x_Discamt = x_GSTAMT = x_Othamt = x_Invamt = 0;
            DataTable dtab = new DataTable();

            Property.FY = MyGlobals.G_FY;                         
            // An empty account code is sent as null rather than an empty string.
            Property.ACCOUNTCODE = txtAccountCode.Text.Trim().Length > 0 ? txtAccountCode.Text : null;           
            // The pickers show dd/MM/yyyy text, and Convert.ToDateTime parses it with the rules of
            // the current culture.
            Property.XDT1 = Convert.ToDateTime(this.dtpFromDate.Text);
            Property.XDT2 = Convert.ToDateTime(this.dtpToDate.Text);

            dtab = ObjSml.Report_PurchRegister(Property);
            // With no rows, the grid keeps whatever it showed before and only a message is shown.
            if (dtab.Rows.Count > 0)
            {
               

                // An amount that reads as empty counts as 0, since DBNull gives an empty string.
                // For example, PURCHAMT values of 100.00, null and 250.50 give x_Purchamt =
                // 350.50.
                for (int i = 0; i < dtab.Rows.Count; i++)
                {
                    x_Purchamt = x_Purchamt + Convert.ToDecimal(dtab.Rows[i]["PURCHAMT"].ToString().Trim().Length  > 0 ? dtab.Rows[i]["PURCHAMT"].ToString() : "0");
                    x_Discamt = x_Discamt +Convert.ToDecimal(dtab.Rows[i]["DISCAMT"].ToString().Trim().Length > 0 ? dtab.Rows[i]["DISCAMT"].ToString() : "0");
                    x_GSTAMT = x_GSTAMT + Convert.ToDecimal(dtab.Rows[i]["GSTAMT"].ToString().Trim().Length > 0 ? dtab.Rows[i]["GSTAMT"].ToString() : "0");
                    x_Othamt = x_Othamt +  Convert.ToDecimal(dtab.Rows[i]["OTHAMT"].ToString().Trim().Length > 0 ? dtab.Rows[i]["OTHAMT"].ToString() : "0");
                    x_Invamt = x_Invamt + Convert.ToDecimal(dtab.Rows[i]["INVAMT"].ToString().Trim().Length > 0 ? dtab.Rows[i]["INVAMT"].ToString() : "0");
                }
                
                // A "Total" row is appended to the same table, so it binds as the last grid row.
                // Its tag cell is unchecked and greyed out so it looks untaggable.
                dtab.Rows.Add();
                dtab.Rows[(int)(dtab.Rows.Count - 1)]["Billno"] = "Total";
                dtab.Rows[(int)(dtab.Rows.Count - 1)]["PURCHAMT"] =x_Purchamt;
                dtab.Rows[(int)(dtab.Rows.Count - 1)]["DISCAMT"] = x_Discamt;
                dtab.Rows[(int)(dtab.Rows.Count - 1)]["GSTAMT"] = x_GSTAMT;
                dtab.Rows[(int)(dtab.Rows.Count - 1)]["OTHAMT"] = x_Othamt;
                dtab.Rows[(int)(dtab.Rows.Count - 1)]["INVAMT"] = x_Invamt;

                dataGridView1.DataSource = dtab;
                // Rows.Count - 1 is the Total row because AllowUserToAddRows is false, so the grid
                // has no blank new row at the end.
                DataGridViewCell cell = dataGridView1.Rows[(int)(dataGridView1.Rows.Count - 1)].Cells["Tag"];
                DataGridViewCheckBoxCell cell2 = cell as DataGridViewCheckBoxCell;

                // Setting the value only clears the box. The cell is not read-only, so the row can
                // still be tagged by a click or by Return.
                cell2.Value = false;
                cell2.FlatStyle = FlatStyle.Flat;
                cell2.Style.ForeColor = Color.DarkGray;

                // Focus on the grid sets vf, so Return then tags rows instead of moving to the
                // next control.
                dataGridView1.Focus();
            }
            else
            {
                MessageBox.Show("No data found the selected criteria", "message", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        /// <summary>
        /// While the Show button has focus, vf makes ProcessCmdKey let Enter through so the key
        /// presses the button.
        /// </summary>
        private void btnShow_Enter(object sender, EventArgs e)
        {
            vf = true;
        }
        /// <summary>
        /// Turns Enter back into Tab once focus leaves the button.
        /// </summary>
        private void btnShow_Leave(object sender, EventArgs e)
        {
            vf = false;
        }
        #endregion

        #region window

        /// <summary>
        /// Otherwise both pickers keep their default value, which is the current date and time.
        /// </summary>
        private void PurchaseRegister_Load(object sender, EventArgs e)
        {
            // Once the financial year has ended, both dates default to its last day, so the
            // default range stays inside the year.
            if (System.DateTime.Today > Convert.ToDateTime(MyGlobals.G_FYTO))
            {
                this.dtpFromDate.Text = MyGlobals.G_FYTO;
                this.dtpToDate.Text = MyGlobals.G_FYTO;
            }

        }

        #endregion

        #region print

        /// <summary>
        /// Writes a text receipt for every tagged grid row, in grid order, into one file, then
        /// offers to send that file raw to the default printer. PrintHead has to run first because
        /// it sets v_len, v_hl and the page state that the per-bill methods rely on.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            DialogResult msgresult;
            msgresult = MessageBox.Show("Print SRV ? ", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);

            if (msgresult == DialogResult.Yes)
            {
                // With an empty grid nothing is written and no file is created; after a filter
                // edit the grid has zero rows too.
                if (dataGridView1.Rows.Count > 0)
                {
                    DataSet ds = new DataSet();
                    // One file per user, overwritten on each print.
                    v_prnfilename = @"C:\ASPLREPORTS\Purchase_" + MyGlobals.G_USERID.ToUpper() + ".TXT";
                    // This constructor creates or overwrites the file, and it throws if the folder
                    // does not exist.
                    sw = new System.IO.StreamWriter(v_prnfilename);
                    PrintHead();
                    for (int i = 0; i < dataGridView1.Rows.Count; i++)
                    {
                        // EditedFormattedValue is used so a tag the user is still editing counts
                        // as well.
                        if (dataGridView1.Rows[i].Cells["tag"].EditedFormattedValue.Equals(true))
                        {
                           
                            Property.FY = MyGlobals.G_FY;
                            Property.BILLNO = dataGridView1.Rows[i].Cells["billno"].Value.ToString();

                            // Tables[0] is read as the bill header, where only row 0 is used, and
                            // Tables[1] as the bill's item lines.
                            ds = ObjSml.Purchase_PurchDetails(Property);
                            // A bill is printed only when both its header table and its item table
                            // have rows. pctr restarts at 1 so each receipt numbers its own pages.
                            if (ds.Tables[0].Rows.Count > 0 && ds.Tables[1].Rows.Count > 0)
                            {
                                pctr = 1;
                                PrintHeading(ds.Tables[0]);
                                PrintDetails(ds.Tables[0], ds.Tables[1]);
                            }
                        }
                    }
                    // A form feed is written when the last heading left v_pgcount at 1.
                    if (v_pgcount == 1) sw.WriteLine("\f");
                    // Closing flushes the writer, so the file is complete before it can be sent to
                    // the printer.
                    sw.Close();
                    sw.Dispose();
                    msgresult = MessageBox.Show("Print Purchase ?", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
                    // The text file is always written first. Sending it to the printer is a
                    // second, separate confirmation.
                    if (msgresult == DialogResult.Yes) RawPrinterHelper.SendFileToPrinter(MyGlobals.G_DEFAULTPRN, v_prnfilename);
                }
            }
        }
        /// <summary>
        /// The header line sets v_len, the width that every rule, centering and right-aligned field
        /// uses. Widening a column here means the detail and filler lines must change to match.
        /// </summary>
        private void PrintHead()
        {
            //0123456789012345678901234567890123456789012345678901234567890123456789012345678901234567890123456789
            v_head1 = "Sr. |ItemCode|Item Description                |PurchQty |PurchRate |  GST% |   GSTAMT |  BillAmt |  Mrg% | SaleRate|   SaleAmt";
            v_len = v_head1.Length;
            // Gives a rule of exactly v_len '=' characters.
            v_hl = "=".PadRight(v_len, '=');

            // The page cycle and the one-time control character are reset once per print run, not
            // once per bill.
            v_pgcount = 0;
            v_compressftime = true;
        }
        /// <summary>
        /// Writes the 10-line heading for one page of a bill from row 0 of its header table. It
        /// prints the title with the page number, then the firm and address centred on v_len, then
        /// the SRV number, date, supplier, address and invoice, then the column header between
        /// rules. It resets the line counters, so it has to run at the start of every page,
        /// including continuation pages from PrintDetails.
        /// </summary>
        private void PrintHeading(DataTable dt)
        {
            v_dline = string.Empty;
            if (v_compressftime)
            {
                // This control character is written only once per print file. v_compressftime is
                // cleared here and reset only in PrintHead.
                v_dline = "\u000F" + " ";
                v_compressftime = false;
            }
            // v_pgcount cycles 1, 2, 1, 2 across headings. btnPrint_Click reads it after the loop
            // to decide whether to write a final form feed.
            if (++v_pgcount > 2)
            {
                v_pgcount = 1;
            }
            v_dline = v_dline + "Pg " + pctr;
            // Centering pads to (room left / 2) plus the text's own length. For example, with
            // v_len 120 and a 20-character title, it pads to 70, giving 50 leading spaces. Integer
            // division drops any odd space.
            v_dline += "Purchase Register".PadLeft((v_len - v_dline.Length - "Purchase Register".Length) / 2 + "Purchase Register".Length, ' ');
            sw.WriteLine(v_dline);

            // The firm name is centred the same way. For v_len 120 and a 30-character name it pads
            // to 75, which gives 45 leading spaces.
            v_dline = MyGlobals.G_FIRMNAME;
            v_dline = v_dline.PadLeft((v_len - v_dline.Length) / 2 + v_dline.Length, ' ');

            sw.WriteLine(v_dline);

            // Blank address parts are left out together with their comma separator.
            v_dline = MyGlobals.G_ADDRESS1.Trim();
            if (MyGlobals.G_ADDRESS2.Trim().Length > 0)
            {
                v_dline = v_dline + ", " + MyGlobals.G_ADDRESS2.Trim();
            }
            if (MyGlobals.G_ADDRESS3.Trim().Length > 0)
            {
                v_dline = v_dline + ", " + MyGlobals.G_ADDRESS3.Trim();
            }
          
            v_dline = v_dline.PadLeft((v_len - v_dline.Length) / 2 + v_dline.Length, ' ');
            sw.WriteLine(v_dline);
            sw.WriteLine(v_hl);

            // The left half is padded to 56 characters and closed with "| ", so the right-hand
            // labels on the next three lines line up under one another.
            v_dline = ("SRV No   : "+ dt.Rows[0]["billno"].ToString()).PadRight(56, ' ') + "| ";
            // The supplier name and code sit between the same opening and closing escape sequences
            // used on the next two lines.
            v_dline = v_dline + "Purchase from  : " + "\u001BE" + dt.Rows[0]["accountname"].ToString() + ", ["+ dt.Rows[0]["accountcode"].ToString() + "]" + "\u001BF";
            sw.WriteLine(v_dline);
           
            // The transaction date is parsed from its string form and written again in dd-MMM-yyyy
            // form.
            v_dline = ("SRV Date : "+Convert.ToDateTime(dt.Rows[0]["transdate"].ToString()).ToString("dd-MMM-yyyy")).PadRight(56, ' ') + "| ";
            // The address is padded and cut to exactly 56 characters before the closing code. This
            // keeps the code and the line width fixed whatever the address length.
            v_dline = v_dline + ("Address        : " + "\u001BE" + dt.Rows[0]["address1"].ToString() + (dt.Rows[0]["address2"].ToString().Length > 0 ? "," + dt.Rows[0]["address2"].ToString() : "") + (dt.Rows[0]["address3"].ToString().Length > 0 ? "," + dt.Rows[0]["address3"].ToString() : "")).PadRight(56, ' ').Substring(0, 56)+ "\u001BF";
            sw.WriteLine(v_dline);

            // A blank 56-character left half keeps the invoice label in the same column as the two
            // lines above.
            v_dline = "".PadRight(56, ' ') + "| ";
            v_dline = v_dline + "Invoice No     : " + "\u001BE" + dt.Rows[0]["invoiceno"].ToString() + " Dated : " + Convert.ToDateTime(dt.Rows[0]["invoicedate"].ToString()).ToString("dd-MMM-yyyy") + "\u001BF";
            sw.WriteLine(v_dline);

            sw.WriteLine(v_hl);
            sw.WriteLine(v_head1);
            sw.WriteLine(v_hl);

            // lctr counts item rows on the current page. lctr2 counts every physical line and
            // starts at 10 because the heading above writes 10 lines: title, firm, address, rule,
            // three SRV lines, rule, column header, rule.
            lctr = 0;
            lctr2 = 10;
        }
        /// <summary>
        /// Prints one bill: the named item lines, page breaks with continuation headings, blank
        /// filler rows, a totals line, a GST breakup and a footer, then pads the page to
        /// v_pgLength2 lines. dt is the header table, of which only row 0 is read, and dt2 is the
        /// item table. lctr and lctr2 must already have been set by PrintHeading.
        /// </summary>
        private void PrintDetails(DataTable dt,DataTable dt2)
        {
            // The serial counts printed items only, so skipped blank-name rows leave no gaps in
            // the numbering.
            int v_srno = 0;
            x_SaleAmt = 0;
            for (int i = 0; i < dt2.Rows.Count; i++)
            {
                // Rows with a blank item name are skipped entirely. They take no serial number and
                // do not count toward the page length.
                if (String.IsNullOrEmpty(dt2.Rows[i]["ITEMNAME"].ToString().Trim()))
                {
                    continue;
                }
                v_srno++;
                lctr2++;
                // An empty field, which is what DBNull gives from ToString, is read as 0. Zero
                // values then print as blank columns instead of "0".
                v_PurchRate = Convert.ToDecimal(dt2.Rows[i]["PURCHRATE"].ToString().Trim().Length > 0 ? dt2.Rows[i]["PURCHRATE"].ToString() : "0");
                v_Qty = Convert.ToDecimal(dt2.Rows[i]["QTY"].ToString().Trim().Length > 0 ? dt2.Rows[i]["QTY"].ToString() : "0");
                v_DiscPerc = Convert.ToDecimal(dt2.Rows[i]["DISCPERC"].ToString().Trim().Length > 0 ? dt2.Rows[i]["DISCPERC"].ToString() : "0");
                v_DiscAmt = Convert.ToDecimal(dt2.Rows[i]["DISCAMT"].ToString().Trim().Length > 0 ? dt2.Rows[i]["DISCAMT"].ToString() : "0");
                v_CGST = Convert.ToDecimal(dt2.Rows[i]["Cgst"].ToString().Trim().Length > 0 ? dt2.Rows[i]["Cgst"].ToString() : "0");
                v_SGST = Convert.ToDecimal(dt2.Rows[i]["SGST"].ToString().Trim().Length > 0 ? dt2.Rows[i]["SGST"].ToString() : "0");
                v_IGST = Convert.ToDecimal(dt2.Rows[i]["IGST"].ToString().Trim().Length > 0 ? dt2.Rows[i]["IGST"].ToString() : "0");
                v_CGSTAMT = Convert.ToDecimal(dt2.Rows[i]["CGSTAMT"].ToString().Trim().Length > 0 ? dt2.Rows[i]["CGSTAMT"].ToString() : "0");
                v_SGSTAMT = Convert.ToDecimal(dt2.Rows[i]["SGSTAMT"].ToString().Trim().Length > 0 ? dt2.Rows[i]["SGSTAMT"].ToString() : "0");
                v_IGSTAMT = Convert.ToDecimal(dt2.Rows[i]["IGSTAMT"].ToString().Trim().Length > 0 ? dt2.Rows[i]["IGSTAMT"].ToString() : "0");
                v_Amount = Convert.ToDecimal(dt2.Rows[i]["AMOUNT"].ToString().Trim().Length > 0 ? dt2.Rows[i]["AMOUNT"].ToString() : "0");

                v_MrgPerc = Convert.ToDecimal(dt2.Rows[i]["mrg"].ToString().Trim().Length > 0 ? dt2.Rows[i]["mrg"].ToString() : "0");
                v_srate = Convert.ToDecimal(dt2.Rows[i]["SALERATE"].ToString().Trim().Length > 0 ? dt2.Rows[i]["SALERATE"].ToString() : "0");

                // The serial is right-aligned in 3 characters; a serial above 999 would be wider.
                v_dline = v_srno.ToString().PadLeft(3, ' ') + " |";
	            // The item code is padded to at least 10 characters but not cut. A longer code
	            // shifts every column after it on that line.
	            v_dline += dt2.Rows[i]["ITEMCODE"].ToString().PadRight(10,' ');
                // The item name is padded and then cut to exactly 30 characters, so unlike the
                // item code a long name cannot push the columns.
                v_dline = v_dline + "|" + dt2.Rows[i]["ITEMNAME"].ToString().PadRight(30, ' ').Substring(0, 30) + "|";
                // Quantity always prints with three decimals, so 2.5 appears as "   2.500". The
                // other amounts print with the scale they arrive with.
                v_dline = v_dline + (v_Qty != 0 ? v_Qty.ToString("0.000").PadLeft(8, ' ') : "".PadLeft(8, ' ')) + " |";
                v_dline = v_dline + (v_PurchRate != 0 ? v_PurchRate.ToString().PadLeft(9, ' ') : "".PadLeft(9, ' ')) + " |";
                // The GST% shown is the sum of the three rates, so CGST 9 + SGST 9 + IGST 0 prints
                // as 18.
                v_dline = v_dline + ((v_CGST + v_SGST + v_IGST) != 0 ? (v_CGST + v_SGST + v_IGST).ToString().PadLeft(6, ' ') : "".PadLeft(6, ' ')) + " |";
                // In the same way, the GST amount is CGSTAMT + SGSTAMT + IGSTAMT for that line.
                v_dline = v_dline + ((v_CGSTAMT + v_SGSTAMT + v_IGSTAMT) != 0 ? (v_CGSTAMT + v_SGSTAMT + v_IGSTAMT).ToString().PadLeft(9, ' ') : "".PadLeft(9, ' ')) + " |";
                v_dline = v_dline + (v_Amount != 0 ? v_Amount.ToString().PadLeft(9, ' ') : "".PadLeft(9, ' ')) + " |";
                v_dline = v_dline + (v_MrgPerc != 0 ? v_MrgPerc.ToString().PadLeft(6, ' ') : "".PadLeft(6, ' ')) + " |";
                v_dline = v_dline + (v_srate != 0 ? v_srate.ToString().PadLeft(8, ' ') : "".PadLeft(8, ' ')) + " |";
                // The sale amount is quantity × sale rate rounded to 2 places. For example, 2.500
                // × 12.35 = 30.875, which prints as 30.88. The same rounded value is added to
                // x_SaleAmt, so the total matches the printed lines.
                v_dline = v_dline + ((v_Qty * v_srate) != 0 ? Math.Round((v_Qty * v_srate) , 2).ToString().PadLeft(10, ' ') : "".PadLeft(10, ' '));

                x_SaleAmt = x_SaleAmt + Math.Round((v_Qty * v_srate) , 2);

                sw.WriteLine(v_dline);
                // A page break happens on the 19th item row, when lctr passes v_PgLength (18). The
                // rule and "Cont'd" lines add 2 to lctr2. Blank lines then fill up to v_pgLength2
                // (36) before the next heading.
                if (++lctr > v_PgLength)
                {
                    // pctr goes up before the "Cont'd" line is written, so that line names the
                    // page that follows.
                    pctr++;
                    sw.WriteLine(v_hl);
                    sw.WriteLine(("Cont'd to Pg " + pctr).PadLeft(v_len, ' '));
                    
                    lctr2 = lctr2 + 2;
                    // At a break on the 19th item, lctr2 is 10 + 19 + 2 = 31, so 5 blank lines
                    // bring the page to 36.
                    for (; lctr2 < v_pgLength2; lctr2++) sw.WriteLine();

                    // PrintHeading resets lctr to 0 and lctr2 to 10, so counting restarts for the
                    // continued page.
                    PrintHeading(dt);
                }
            }
            // Short receipts are filled with empty ruled rows up to v_PgLength. This keeps the
            // totals at the same height on every receipt. If the page is already full, no rows are
            // added.
            for (; lctr < v_PgLength; lctr++)
            {
                // Each filler row also counts as a physical line. For example, 5 items leave lctr
                // at 5, so 13 ruled rows are added. After a break on the last item lctr is 0, so a
                // full 18 filler rows follow on the new page.
                lctr2++;
                sw.WriteLine("    |          |                              |         |          |       |          |          |       |         |");
            }

            sw.WriteLine(v_hl);
            // The item columns of the totals line stay blank; only the GST amount, bill amount and
            // sale amount are filled in.
            v_dline =    "    |Total     |                              |         |          |       |";
            // The totals line takes GST and invoice amounts from the header row, not from the item
            // lines. Only the sale amount is summed from the rows printed above. Convert.ToDecimal
            // on an empty header value throws here, unlike the item fields, which default to "0".
            v_dline = v_dline + (Convert.ToDecimal(dt.Rows[0]["cgstamt"].ToString()) + Convert.ToDecimal(dt.Rows[0]["sgstamt"].ToString())+ Convert.ToDecimal(dt.Rows[0]["igstamt"].ToString())).ToString().PadLeft(9, ' ') + " |";
            v_dline = v_dline + (Convert.ToDecimal(dt.Rows[0]["InvAmt"].ToString())).ToString().PadLeft(9, ' ') + " |       |         |";
            v_dline = v_dline + (x_SaleAmt.ToString().PadLeft(10, ' '));
            sw.WriteLine(v_dline);

            sw.WriteLine(v_hl);
            // Adds 4 lines: the two rules, the totals line and the breakup header.
            lctr2 = lctr2 + 4;
            // othamt is right-aligned inside a 26-character "Round off" field. InvAmt prints here
            // as its stored string, while the totals line above prints it after converting it to
            // decimal.
            sw.WriteLine("BreakUp    GST%   PurchAmt    DISCAMT    GGSTAMT    SGSTAMT    IGSTAMT" + ("Round off" + dt.Rows[0]["othamt"].ToString().PadLeft(6, ' ')).PadLeft(26, ' ') + "Invoice Amt".PadLeft(19, ' ') + dt.Rows[0]["InvAmt"].ToString().PadLeft(11, ' '));

            // This query returns one row per GST rate for the bill, which gives the tax breakup.
            // Single quotes in the bill number are doubled so the string literal stays closed.
            DataTable dbreak = ObjSqlHelp.U_ExecuteQueryDataTable("SELECT BILLNO,SUM(AMOUNT)AMOUNT,SUM(DiscAmt)DISCAMT,GST,SUM(cgstamt)CGSTAMT,"+
                "SUM(SGSTAMT)SGSTAMT,SUM(IGSTAMT)IGSTAMT FROM History WHERE BILLNO='" + dt.Rows[0]["billno"].ToString().Replace("'", "''") + "'  "+
                " and fy='"+MyGlobals.G_FY+"' and TTYPE='P' GROUP BY BILLNO,gst");


            for (int i = 0; i < dbreak.Rows.Count; i++)
            {
                // Each breakup line has a 9-space indent, a 6-character rate and then 11-character
                // right-aligned columns holding the stored values as strings.
                v_dline = "".PadRight(9, ' ');
                v_dline = v_dline + dbreak.Rows[i]["GST"].ToString().PadLeft(6, ' ');
                v_dline = v_dline + dbreak.Rows[i]["AMOUNT"].ToString().PadLeft(11, ' ');
                v_dline = v_dline + dbreak.Rows[i]["DISCAMT"].ToString().PadLeft(11, ' ');
                v_dline = v_dline + dbreak.Rows[i]["CGSTAMT"].ToString().PadLeft(11, ' ');
                v_dline = v_dline + dbreak.Rows[i]["SGSTAMT"].ToString().PadLeft(11, ' ');
                v_dline = v_dline + dbreak.Rows[i]["IGSTAMT"].ToString().PadLeft(11, ' ');

                sw.WriteLine(v_dline);
                lctr2++;
            }

         

            sw.WriteLine(v_hl);
            // The footer is the print time padded to 69 characters, then the user name
            // right-aligned in 57.
            v_dline = DateTime.Now.ToString().PadRight(69, ' ') + MyGlobals.G_USERNAME.PadLeft(57, ' ');
            sw.WriteLine(v_dline);
            // Counts the rule and the footer line.
            lctr2 = lctr2 + 2;


            // The rest of the 36-line page is filled with blank lines, so the next receipt starts
            // on a fresh page. If lctr2 is already at or past 36, nothing is written.
            for (int i = lctr2; i < v_pgLength2; i++)
            {
                lctr2++;
                sw.WriteLine();
            }
        }
        #endregion

        /// <summary>
        /// Runs each time focus enters the code box, not only when the code is edited.
        /// </summary>
        private void txtAccountCode_Enter(object sender, EventArgs e)
        {
            // Binding an empty table clears the grid whenever the filter is edited, so old results
            // are never shown against new criteria.
            dataGridView1.DataSource = InitPurchaseRegister();
        }

      

      

        /// <summary>
        /// Laser Print hides the grid, shows the report viewer and renders the embedded register
        /// report for the current filters. Grid tags play no part here.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            reportViewer1.Visible = true;
            dataGridView1.Visible = false;

            // The report is filled with the same year, account and date filters as the grid query.
            // A blank account code is again passed as null.
            this.report_PurchRegisterTableAdapter.Fill(this.dataSet_Report_PurchaseRegister.Report_PurchRegister,
                MyGlobals.G_FY, 
                txtAccountCode.Text.Trim().Length > 0 ? txtAccountCode.Text : null,
                Convert.ToDateTime(dtpFromDate.Text),
                Convert.ToDateTime(dtpToDate.Text));

            // Parameter names must match those declared in the embedded report, or SetParameters
            // throws.
            Microsoft.Reporting.WinForms.ReportParameter pm1 = new Microsoft.Reporting.WinForms.ReportParameter("CompanyName", MyGlobals.G_FIRMNAME);
            Microsoft.Reporting.WinForms.ReportParameter pm2 = new Microsoft.Reporting.WinForms.ReportParameter("Address", MyGlobals.G_ADDRESS1);
            Microsoft.Reporting.WinForms.ReportParameter pm3 = new Microsoft.Reporting.WinForms.ReportParameter("Address2", MyGlobals.G_ADDRESS2);
            // Address3 is shown with the state code appended after a hyphen.
            Microsoft.Reporting.WinForms.ReportParameter pm4 = new Microsoft.Reporting.WinForms.ReportParameter("Address3", MyGlobals.G_ADDRESS3 + "-" + MyGlobals.G_STATECODE);
            // The date parameters are passed as the pickers' dd/MM/yyyy text, not as DateTime
            // values.
            Microsoft.Reporting.WinForms.ReportParameter pm5 = new Microsoft.Reporting.WinForms.ReportParameter("Fromdate", dtpFromDate.Text);
            Microsoft.Reporting.WinForms.ReportParameter pm6 = new Microsoft.Reporting.WinForms.ReportParameter("Todate", dtpToDate.Text);


            reportViewer1.LocalReport.SetParameters(new Microsoft.Reporting.WinForms.ReportParameter[]{pm1,pm2,pm3,
                pm4,pm5,pm6});
            reportViewer1.LocalReport.Refresh();
            // Print layout at page width shows the pages as they would print; RefreshReport then
            // renders the newly filled data with the parameters set above.
            reportViewer1.SetDisplayMode(Microsoft.Reporting.WinForms.DisplayMode.PrintLayout);
            reportViewer1.ZoomMode = Microsoft.Reporting.WinForms.ZoomMode.PageWidth;
            reportViewer1.RefreshReport();


        }

        /// <summary>
        /// Both pickers' CloseUp events are wired here, so this runs when either calendar drop-down
        /// closes; typing a date does not trigger it.
        /// </summary>
        private void dtpFromDate_CloseUp(object sender, EventArgs e)
        {
            // The grid is cleared after a date is picked, for the same reason as when the account
            // code is entered.
            dataGridView1.DataSource = InitPurchaseRegister();
        }

        private void dataGridView1_KeyDown(object sender, KeyEventArgs e)
        {
            // CurrentRow is null on an empty grid, so keys pressed there are ignored.
            if (dataGridView1.CurrentRow != null)
            {
                // Return tags an untagged row. Any other key, or Return on a tagged row, clears
                // the tag.
                if (e.KeyCode == Keys.Return && dataGridView1.CurrentRow.Cells["tag"].EditedFormattedValue.Equals(false))
                {
                    dataGridView1.CurrentRow.Cells["tag"].Value = true;
                }
                else
                {
                    dataGridView1.CurrentRow.Cells["tag"].Value = false;
                }
            }
        }

      

        /// <summary>
        /// Gives the grid the same Enter handling as the Show button, so Enter is not turned into
        /// Tab while the grid has focus.
        /// </summary>
        private void dataGridView1_Enter(object sender, EventArgs e)
        {
            vf = true;
        }

        private void dataGridView1_Leave(object sender, EventArgs e)
        {
            vf = false;
        }

        /// <summary>
        /// Disposes the designer's component container, which holds both binding sources, before
        /// the base form disposes its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
