namespace QuaraVex.Reports
{
    partial class DailySalesReportPrint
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
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource1 = new Microsoft.Reporting.WinForms.ReportDataSource();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource2 = new Microsoft.Reporting.WinForms.ReportDataSource();
            this.reportViewer1 = new Microsoft.Reporting.WinForms.ReportViewer();
            this.Report_DailySalesReportBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dataSet_DailySalesReport = new QuaraVex.DataSet_DailySalesReport();
            this.Report_VatBreakupSalesBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.reportDailySalesReportBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.report_DailySalesReportTableAdapter = new QuaraVex.DataSet_DailySalesReportTableAdapters.Report_DailySalesReportTableAdapter();
            this.dataSet_DailySalesReport1 = new QuaraVex.DataSet_DailySalesReport();
            this.reportVatBreakupSalesBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.report_VatBreakupSalesTableAdapter = new QuaraVex.DataSet_DailySalesReportTableAdapters.Report_VatBreakupSalesTableAdapter();
            ((System.ComponentModel.ISupportInitialize)(this.Report_DailySalesReportBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet_DailySalesReport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Report_VatBreakupSalesBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportDailySalesReportBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet_DailySalesReport1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportVatBreakupSalesBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // reportViewer1
            // 
            this.reportViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            reportDataSource1.Name = "DataSet1";
            reportDataSource1.Value = this.Report_DailySalesReportBindingSource;
            reportDataSource2.Name = "DataSet2";
            reportDataSource2.Value = this.Report_VatBreakupSalesBindingSource;
            this.reportViewer1.LocalReport.DataSources.Add(reportDataSource1);
            this.reportViewer1.LocalReport.DataSources.Add(reportDataSource2);
            this.reportViewer1.LocalReport.ReportEmbeddedResource = "QuaraVex.Reports.Report_DailySalesReport.rdlc";
            this.reportViewer1.Location = new System.Drawing.Point(0, 0);
            this.reportViewer1.Name = "reportViewer1";
            this.reportViewer1.Size = new System.Drawing.Size(945, 620);
            this.reportViewer1.TabIndex = 0;
            // 
            // Report_DailySalesReportBindingSource
            // 
            this.Report_DailySalesReportBindingSource.DataMember = "Report_DailySalesReport";
            this.Report_DailySalesReportBindingSource.DataSource = this.dataSet_DailySalesReport;
            // 
            // dataSet_DailySalesReport
            // 
            this.dataSet_DailySalesReport.DataSetName = "DataSet_DailySalesReport";
            this.dataSet_DailySalesReport.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // Report_VatBreakupSalesBindingSource
            // 
            this.Report_VatBreakupSalesBindingSource.DataMember = "Report_VatBreakupSales";
            this.Report_VatBreakupSalesBindingSource.DataSource = this.dataSet_DailySalesReport;
            // 
            // reportDailySalesReportBindingSource
            // 
            this.reportDailySalesReportBindingSource.DataMember = "Report_DailySalesReport";
            this.reportDailySalesReportBindingSource.DataSource = this.dataSet_DailySalesReport;
            // 
            // report_DailySalesReportTableAdapter
            // 
            this.report_DailySalesReportTableAdapter.ClearBeforeFill = true;
            // 
            // dataSet_DailySalesReport1
            // 
            this.dataSet_DailySalesReport1.DataSetName = "DataSet_DailySalesReport";
            this.dataSet_DailySalesReport1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // reportVatBreakupSalesBindingSource
            // 
            this.reportVatBreakupSalesBindingSource.DataMember = "Report_VatBreakupSales";
            this.reportVatBreakupSalesBindingSource.DataSource = this.dataSet_DailySalesReport1;
            // 
            // report_VatBreakupSalesTableAdapter
            // 
            this.report_VatBreakupSalesTableAdapter.ClearBeforeFill = true;
            // 
            // DailySalesReportPrint
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(945, 620);
            this.Controls.Add(this.reportViewer1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "DailySalesReportPrint";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Daily Sales Report";
            this.Load += new System.EventHandler(this.DailySalesReportPrint_Load);
            ((System.ComponentModel.ISupportInitialize)(this.Report_DailySalesReportBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet_DailySalesReport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Report_VatBreakupSalesBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportDailySalesReportBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet_DailySalesReport1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportVatBreakupSalesBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Microsoft.Reporting.WinForms.ReportViewer reportViewer1;
        private QuaraVex.DataSet_DailySalesReport dataSet_DailySalesReport;
        private System.Windows.Forms.BindingSource Report_DailySalesReportBindingSource;
        private System.Windows.Forms.BindingSource reportDailySalesReportBindingSource;
        private QuaraVex.DataSet_DailySalesReportTableAdapters.Report_DailySalesReportTableAdapter report_DailySalesReportTableAdapter;
        private System.Windows.Forms.BindingSource Report_VatBreakupSalesBindingSource;
        private QuaraVex.DataSet_DailySalesReport dataSet_DailySalesReport1;
        private System.Windows.Forms.BindingSource reportVatBreakupSalesBindingSource;
        private QuaraVex.DataSet_DailySalesReportTableAdapters.Report_VatBreakupSalesTableAdapter report_VatBreakupSalesTableAdapter;
    }
}
