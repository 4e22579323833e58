namespace QuaraVex.Reports
{
    partial class Report_TotalTransactions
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
            this.components = new System.ComponentModel.Container();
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
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource1 = new Microsoft.Reporting.WinForms.ReportDataSource();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource2 = new Microsoft.Reporting.WinForms.ReportDataSource();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource3 = new Microsoft.Reporting.WinForms.ReportDataSource();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource4 = new Microsoft.Reporting.WinForms.ReportDataSource();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource5 = new Microsoft.Reporting.WinForms.ReportDataSource();
            this.Report_TotalTransactions2BindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dorraLioDataSet = new LorbeVikDataSet();
            this.Report_TotalTransactions3BindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.Report_TotalTransactions4BindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.Report_TotalTransactions5BindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.label7 = new System.Windows.Forms.Label();
            this.dtpToDate = new System.Windows.Forms.DateTimePicker();
            this.dtpFromDate = new System.Windows.Forms.DateTimePicker();
            this.btnShow = new System.Windows.Forms.Button();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.transtype = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.purchamt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DiscAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CGSTAMT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SGSTAMT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.frtamt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.othamt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Invamt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.dataGridView2 = new System.Windows.Forms.DataGridView();
            this.transtype2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.shopno2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SaleAmt2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.taxamt22 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BillAmt2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RoundOff2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.RndAmt2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.reportViewer1 = new Microsoft.Reporting.WinForms.ReportViewer();
            this.reportTotalTransactions2BindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.report_TotalTransactions2TableAdapter = new QuaraVex.DORRALIODataSetTableAdapters.Report_TotalTransactions2TableAdapter();
            this.reportTotalTransactions3BindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.report_TotalTransactions3TableAdapter = new QuaraVex.DORRALIODataSetTableAdapters.Report_TotalTransactions3TableAdapter();
            this.reportTotalTransactions4BindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.report_TotalTransactions4TableAdapter = new QuaraVex.DORRALIODataSetTableAdapters.Report_TotalTransactions4TableAdapter();
            this.reportTotalTransactions5BindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.report_TotalTransactions5TableAdapter = new QuaraVex.DORRALIODataSetTableAdapters.Report_TotalTransactions5TableAdapter();
            this.dataSet_StockPosition = new DataSet_StockPosition();
            this.reportItemWiseProfitSummaryBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.report_ItemWiseProfitSummaryTableAdapter = new QuaraVex.DataSet_StockPositionTableAdapters.Report_ItemWiseProfitSummaryTableAdapter();
            this.Report_ItemWiseProfitSummaryBindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.Report_TotalTransactions2BindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dorraLioDataSet)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Report_TotalTransactions3BindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Report_TotalTransactions4BindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Report_TotalTransactions5BindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportTotalTransactions2BindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportTotalTransactions3BindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportTotalTransactions4BindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportTotalTransactions5BindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet_StockPosition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportItemWiseProfitSummaryBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Report_ItemWiseProfitSummaryBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // Report_TotalTransactions2BindingSource
            // 
            this.Report_TotalTransactions2BindingSource.DataMember = "Report_TotalTransactions2";
            this.Report_TotalTransactions2BindingSource.DataSource = this.dorraLioDataSet;
            // 
            // dorraLioDataSet
            // 
            this.dorraLioDataSet.DataSetName = "DORRALIODataSet";
            this.dorraLioDataSet.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // Report_TotalTransactions3BindingSource
            // 
            this.Report_TotalTransactions3BindingSource.DataMember = "Report_TotalTransactions3";
            this.Report_TotalTransactions3BindingSource.DataSource = this.dorraLioDataSet;
            // 
            // Report_TotalTransactions4BindingSource
            // 
            this.Report_TotalTransactions4BindingSource.DataMember = "Report_TotalTransactions4";
            this.Report_TotalTransactions4BindingSource.DataSource = this.dorraLioDataSet;
            // 
            // Report_TotalTransactions5BindingSource
            // 
            this.Report_TotalTransactions5BindingSource.DataMember = "Report_TotalTransactions5";
            this.Report_TotalTransactions5BindingSource.DataSource = this.dorraLioDataSet;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(4, 7);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(56, 13);
            this.label7.TabIndex = 183;
            this.label7.Text = "Date From";
            // 
            // dtpToDate
            // 
            this.dtpToDate.CustomFormat = "dd/MM/yyyy";
            this.dtpToDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpToDate.Location = new System.Drawing.Point(185, 3);
            this.dtpToDate.Name = "dtpToDate";
            this.dtpToDate.Size = new System.Drawing.Size(107, 20);
            this.dtpToDate.TabIndex = 181;
            // 
            // dtpFromDate
            // 
            this.dtpFromDate.CustomFormat = "dd/MM/yyyy";
            this.dtpFromDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpFromDate.Location = new System.Drawing.Point(75, 3);
            this.dtpFromDate.Name = "dtpFromDate";
            this.dtpFromDate.Size = new System.Drawing.Size(107, 20);
            this.dtpFromDate.TabIndex = 180;
            // 
            // btnShow
            // 
            this.btnShow.Font = new System.Drawing.Font("Georgia", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnShow.Location = new System.Drawing.Point(325, 2);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new System.Drawing.Size(75, 23);
            this.btnShow.TabIndex = 182;
            this.btnShow.Text = "Show";
            this.btnShow.UseVisualStyleBackColor = true;
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            this.btnShow.Enter += new System.EventHandler(this.btnShow_Enter);
            this.btnShow.Leave += new System.EventHandler(this.btnShow_Leave);
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.transtype,
            this.BT,
            this.purchamt,
            this.DiscAmt,
            this.CGSTAMT,
            this.SGSTAMT,
            this.frtamt,
            this.othamt,
            this.Invamt});
            this.dataGridView1.Location = new System.Drawing.Point(1, 28);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(823, 114);
            this.dataGridView1.TabIndex = 184;
            this.dataGridView1.Visible = false;
            // 
            // transtype
            // 
            this.transtype.DataPropertyName = "transtype";
            this.transtype.HeaderText = "TransType";
            this.transtype.Name = "transtype";
            this.transtype.ReadOnly = true;
            this.transtype.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.transtype.Width = 80;
            // 
            // BT
            // 
            this.BT.DataPropertyName = "bt";
            this.BT.HeaderText = "TaxYN";
            this.BT.Name = "BT";
            this.BT.ReadOnly = true;
            this.BT.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.BT.Width = 50;
            // 
            // purchamt
            // 
            this.purchamt.DataPropertyName = "purchamt";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.purchamt.DefaultCellStyle = dataGridViewCellStyle1;
            this.purchamt.HeaderText = "PurchAmt";
            this.purchamt.Name = "purchamt";
            this.purchamt.ReadOnly = true;
            this.purchamt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.purchamt.Width = 90;
            // 
            // DiscAmt
            // 
            this.DiscAmt.DataPropertyName = "DiscAmt";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.DiscAmt.DefaultCellStyle = dataGridViewCellStyle2;
            this.DiscAmt.HeaderText = "DiscAmt";
            this.DiscAmt.Name = "DiscAmt";
            this.DiscAmt.ReadOnly = true;
            this.DiscAmt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DiscAmt.Width = 90;
            // 
            // CGSTAMT
            // 
            this.CGSTAMT.DataPropertyName = "CGSTAMT";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.CGSTAMT.DefaultCellStyle = dataGridViewCellStyle3;
            this.CGSTAMT.HeaderText = "VAT";
            this.CGSTAMT.Name = "CGSTAMT";
            this.CGSTAMT.ReadOnly = true;
            this.CGSTAMT.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CGSTAMT.Width = 90;
            // 
            // SGSTAMT
            // 
            this.SGSTAMT.DataPropertyName = "SGSTAMT";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.SGSTAMT.DefaultCellStyle = dataGridViewCellStyle4;
            this.SGSTAMT.HeaderText = "SAT";
            this.SGSTAMT.Name = "SGSTAMT";
            this.SGSTAMT.ReadOnly = true;
            this.SGSTAMT.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.SGSTAMT.Width = 90;
            // 
            // frtamt
            // 
            this.frtamt.DataPropertyName = "frtamt";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.frtamt.DefaultCellStyle = dataGridViewCellStyle5;
            this.frtamt.HeaderText = "FrghtAmt";
            this.frtamt.Name = "frtamt";
            this.frtamt.ReadOnly = true;
            this.frtamt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.frtamt.Width = 90;
            // 
            // othamt
            // 
            this.othamt.DataPropertyName = "othamt";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.othamt.DefaultCellStyle = dataGridViewCellStyle6;
            this.othamt.HeaderText = "OtherAmt";
            this.othamt.Name = "othamt";
            this.othamt.ReadOnly = true;
            this.othamt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.othamt.Width = 90;
            // 
            // Invamt
            // 
            this.Invamt.DataPropertyName = "Invamt";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Invamt.DefaultCellStyle = dataGridViewCellStyle7;
            this.Invamt.HeaderText = "InvAmt";
            this.Invamt.Name = "Invamt";
            this.Invamt.ReadOnly = true;
            this.Invamt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Invamt.Width = 90;
            // 
            // dataGridView2
            // 
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.AllowUserToDeleteRows = false;
            this.dataGridView2.AllowUserToResizeColumns = false;
            this.dataGridView2.AllowUserToResizeRows = false;
            this.dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.transtype2,
            this.shopno2,
            this.SaleAmt2,
            this.taxamt22,
            this.BillAmt2,
            this.RoundOff2,
            this.RndAmt2});
            this.dataGridView2.Location = new System.Drawing.Point(1, 142);
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.Size = new System.Drawing.Size(823, 264);
            this.dataGridView2.TabIndex = 185;
            this.dataGridView2.Visible = false;
            // 
            // transtype2
            // 
            this.transtype2.DataPropertyName = "transtype";
            this.transtype2.HeaderText = "TransType";
            this.transtype2.Name = "transtype2";
            this.transtype2.ReadOnly = true;
            this.transtype2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.transtype2.Width = 80;
            // 
            // shopno2
            // 
            this.shopno2.DataPropertyName = "shopno";
            this.shopno2.HeaderText = "Shopno";
            this.shopno2.Name = "shopno2";
            this.shopno2.ReadOnly = true;
            this.shopno2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.shopno2.Width = 50;
            // 
            // SaleAmt2
            // 
            this.SaleAmt2.DataPropertyName = "SaleAmt";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.SaleAmt2.DefaultCellStyle = dataGridViewCellStyle8;
            this.SaleAmt2.HeaderText = "SaleAmt";
            this.SaleAmt2.Name = "SaleAmt2";
            this.SaleAmt2.ReadOnly = true;
            this.SaleAmt2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.SaleAmt2.Width = 90;
            // 
            // taxamt22
            // 
            this.taxamt22.DataPropertyName = "CGSTAMT";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.taxamt22.DefaultCellStyle = dataGridViewCellStyle9;
            this.taxamt22.HeaderText = "VAT";
            this.taxamt22.Name = "taxamt22";
            this.taxamt22.ReadOnly = true;
            this.taxamt22.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.taxamt22.Width = 90;
            // 
            // BillAmt2
            // 
            this.BillAmt2.DataPropertyName = "BillAmt";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.BillAmt2.DefaultCellStyle = dataGridViewCellStyle10;
            this.BillAmt2.HeaderText = "FrghtAmt";
            this.BillAmt2.Name = "BillAmt2";
            this.BillAmt2.ReadOnly = true;
            this.BillAmt2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.BillAmt2.Width = 90;
            // 
            // RoundOff2
            // 
            this.RoundOff2.DataPropertyName = "RoundOff";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.RoundOff2.DefaultCellStyle = dataGridViewCellStyle11;
            this.RoundOff2.HeaderText = "RoundOff";
            this.RoundOff2.Name = "RoundOff2";
            this.RoundOff2.ReadOnly = true;
            this.RoundOff2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.RoundOff2.Width = 90;
            // 
            // RndAmt2
            // 
            this.RndAmt2.DataPropertyName = "RndAmt";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.RndAmt2.DefaultCellStyle = dataGridViewCellStyle12;
            this.RndAmt2.HeaderText = "RndAmt";
            this.RndAmt2.Name = "RndAmt2";
            this.RndAmt2.ReadOnly = true;
            this.RndAmt2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.RndAmt2.Width = 90;
            // 
            // reportViewer1
            // 
            reportDataSource1.Name = "DataSet4";
            reportDataSource1.Value = this.Report_TotalTransactions4BindingSource;
            reportDataSource2.Name = "DataSet5";
            reportDataSource2.Value = this.Report_TotalTransactions5BindingSource;
            reportDataSource3.Name = "DataSet2";
            reportDataSource3.Value = this.Report_TotalTransactions2BindingSource;
            reportDataSource4.Name = "DataSet3";
            reportDataSource4.Value = this.Report_TotalTransactions3BindingSource;
            reportDataSource5.Name = "DataSet1";
            reportDataSource5.Value = this.Report_ItemWiseProfitSummaryBindingSource;
            this.reportViewer1.LocalReport.DataSources.Add(reportDataSource1);
            this.reportViewer1.LocalReport.DataSources.Add(reportDataSource2);
            this.reportViewer1.LocalReport.DataSources.Add(reportDataSource3);
            this.reportViewer1.LocalReport.DataSources.Add(reportDataSource4);
            this.reportViewer1.LocalReport.DataSources.Add(reportDataSource5);
            this.reportViewer1.LocalReport.ReportEmbeddedResource = "QuaraVex.Reports.Report_TotalTransactions.rdlc";
            this.reportViewer1.Location = new System.Drawing.Point(0, 28);
            this.reportViewer1.Name = "reportViewer1";
            this.reportViewer1.Size = new System.Drawing.Size(1036, 587);
            this.reportViewer1.TabIndex = 186;
            // 
            // reportTotalTransactions2BindingSource
            // 
            this.reportTotalTransactions2BindingSource.DataMember = "Report_TotalTransactions2";
            this.reportTotalTransactions2BindingSource.DataSource = this.dorraLioDataSet;
            // 
            // report_TotalTransactions2TableAdapter
            // 
            this.report_TotalTransactions2TableAdapter.ClearBeforeFill = true;
            // 
            // reportTotalTransactions3BindingSource
            // 
            this.reportTotalTransactions3BindingSource.DataMember = "Report_TotalTransactions3";
            this.reportTotalTransactions3BindingSource.DataSource = this.dorraLioDataSet;
            // 
            // report_TotalTransactions3TableAdapter
            // 
            this.report_TotalTransactions3TableAdapter.ClearBeforeFill = true;
            // 
            // reportTotalTransactions4BindingSource
            // 
            this.reportTotalTransactions4BindingSource.DataMember = "Report_TotalTransactions4";
            this.reportTotalTransactions4BindingSource.DataSource = this.dorraLioDataSet;
            // 
            // report_TotalTransactions4TableAdapter
            // 
            this.report_TotalTransactions4TableAdapter.ClearBeforeFill = true;
            // 
            // reportTotalTransactions5BindingSource
            // 
            this.reportTotalTransactions5BindingSource.DataMember = "Report_TotalTransactions5";
            this.reportTotalTransactions5BindingSource.DataSource = this.dorraLioDataSet;
            // 
            // report_TotalTransactions5TableAdapter
            // 
            this.report_TotalTransactions5TableAdapter.ClearBeforeFill = true;
            // 
            // dataSet_StockPosition
            // 
            this.dataSet_StockPosition.DataSetName = "DataSet_StockPosition";
            this.dataSet_StockPosition.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // reportItemWiseProfitSummaryBindingSource
            // 
            this.reportItemWiseProfitSummaryBindingSource.DataMember = "Report_ItemWiseProfitSummary";
            this.reportItemWiseProfitSummaryBindingSource.DataSource = this.dataSet_StockPosition;
            // 
            // report_ItemWiseProfitSummaryTableAdapter
            // 
            this.report_ItemWiseProfitSummaryTableAdapter.ClearBeforeFill = true;
            // 
            // Report_ItemWiseProfitSummaryBindingSource
            // 
            this.Report_ItemWiseProfitSummaryBindingSource.DataMember = "Report_ItemWiseProfitSummary";
            this.Report_ItemWiseProfitSummaryBindingSource.DataSource = this.dataSet_StockPosition;
            // 
            // Report_TotalTransactions
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(1036, 616);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.dtpToDate);
            this.Controls.Add(this.dtpFromDate);
            this.Controls.Add(this.btnShow);
            this.Controls.Add(this.reportViewer1);
            this.Controls.Add(this.dataGridView2);
            this.Controls.Add(this.dataGridView1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Location = new System.Drawing.Point(1, 51);
            this.Name = "Report_TotalTransactions";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Report Total Transactions";
            this.Load += new System.EventHandler(this.Report_TotalTransactions_Load);
            ((System.ComponentModel.ISupportInitialize)(this.Report_TotalTransactions2BindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dorraLioDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Report_TotalTransactions3BindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Report_TotalTransactions4BindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Report_TotalTransactions5BindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportTotalTransactions2BindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportTotalTransactions3BindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportTotalTransactions4BindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportTotalTransactions5BindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet_StockPosition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportItemWiseProfitSummaryBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Report_ItemWiseProfitSummaryBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.IO.StreamWriter sw;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.DateTimePicker dtpToDate;
        private System.Windows.Forms.DateTimePicker dtpFromDate;
        private System.Windows.Forms.Button btnShow;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridViewTextBoxColumn transtype;
        private System.Windows.Forms.DataGridViewTextBoxColumn BT;
        private System.Windows.Forms.DataGridViewTextBoxColumn purchamt;
        private System.Windows.Forms.DataGridViewTextBoxColumn DiscAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn CGSTAMT;
        private System.Windows.Forms.DataGridViewTextBoxColumn SGSTAMT;
        private System.Windows.Forms.DataGridViewTextBoxColumn frtamt;
        private System.Windows.Forms.DataGridViewTextBoxColumn othamt;
        private System.Windows.Forms.DataGridViewTextBoxColumn Invamt;
        private System.Windows.Forms.DataGridView dataGridView2;
        private System.Windows.Forms.DataGridViewTextBoxColumn transtype2;
        private System.Windows.Forms.DataGridViewTextBoxColumn shopno2;
        private System.Windows.Forms.DataGridViewTextBoxColumn SaleAmt2;
        private System.Windows.Forms.DataGridViewTextBoxColumn taxamt22;
        private System.Windows.Forms.DataGridViewTextBoxColumn BillAmt2;
        private System.Windows.Forms.DataGridViewTextBoxColumn RoundOff2;
        private System.Windows.Forms.DataGridViewTextBoxColumn RndAmt2;
        private Microsoft.Reporting.WinForms.ReportViewer reportViewer1;
        private System.Windows.Forms.BindingSource Report_TotalTransactions2BindingSource;
        private LorbeVikDataSet dorraLioDataSet;
        private System.Windows.Forms.BindingSource Report_TotalTransactions3BindingSource;
        private System.Windows.Forms.BindingSource reportTotalTransactions2BindingSource;
        private QuaraVex.DORRALIODataSetTableAdapters.Report_TotalTransactions2TableAdapter report_TotalTransactions2TableAdapter;
        private System.Windows.Forms.BindingSource reportTotalTransactions3BindingSource;
        private QuaraVex.DORRALIODataSetTableAdapters.Report_TotalTransactions3TableAdapter report_TotalTransactions3TableAdapter;
        private System.Windows.Forms.BindingSource Report_TotalTransactions4BindingSource;
        private System.Windows.Forms.BindingSource reportTotalTransactions4BindingSource;
        private QuaraVex.DORRALIODataSetTableAdapters.Report_TotalTransactions4TableAdapter report_TotalTransactions4TableAdapter;
        private System.Windows.Forms.BindingSource Report_TotalTransactions5BindingSource;
        private System.Windows.Forms.BindingSource reportTotalTransactions5BindingSource;
        private QuaraVex.DORRALIODataSetTableAdapters.Report_TotalTransactions5TableAdapter report_TotalTransactions5TableAdapter;
        private System.Windows.Forms.BindingSource Report_ItemWiseProfitSummaryBindingSource;
        private DataSet_StockPosition dataSet_StockPosition;
        private System.Windows.Forms.BindingSource reportItemWiseProfitSummaryBindingSource;
        private QuaraVex.DataSet_StockPositionTableAdapters.Report_ItemWiseProfitSummaryTableAdapter report_ItemWiseProfitSummaryTableAdapter;
    }
}
