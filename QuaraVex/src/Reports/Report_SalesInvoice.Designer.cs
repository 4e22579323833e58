namespace QuaraVex.Reports
{
    partial class Report_SalesInvoice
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
            this.components = new System.ComponentModel.Container();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource1 = new Microsoft.Reporting.WinForms.ReportDataSource();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource2 = new Microsoft.Reporting.WinForms.ReportDataSource();
            this.Sales_SalesDetails2BindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dataSet_DailySalesReport = new DataSet_DailySalesReport();
            this.Sales_GSTBreakupBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.reportViewer1 = new Microsoft.Reporting.WinForms.ReportViewer();
            this.salesSalesDetails2BindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.sales_SalesDetails2TableAdapter = new QuaraVex.DataSet_DailySalesReportTableAdapters.Sales_SalesDetails2TableAdapter();
            this.sales_GSTBreakupTableAdapter = new QuaraVex.DataSet_DailySalesReportTableAdapters.Sales_GSTBreakupTableAdapter();
            this.salesGSTBreakupBindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.Sales_SalesDetails2BindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet_DailySalesReport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Sales_GSTBreakupBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.salesSalesDetails2BindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.salesGSTBreakupBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // Sales_SalesDetails2BindingSource
            // 
            this.Sales_SalesDetails2BindingSource.DataMember = "Sales_SalesDetails2";
            this.Sales_SalesDetails2BindingSource.DataSource = this.dataSet_DailySalesReport;
            // 
            // dataSet_DailySalesReport
            // 
            this.dataSet_DailySalesReport.DataSetName = "DataSet_DailySalesReport";
            this.dataSet_DailySalesReport.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // Sales_GSTBreakupBindingSource
            // 
            this.Sales_GSTBreakupBindingSource.DataMember = "Sales_GSTBreakup";
            this.Sales_GSTBreakupBindingSource.DataSource = this.dataSet_DailySalesReport;
            // 
            // reportViewer1
            // 
            this.reportViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            reportDataSource1.Name = "DataSet1";
            reportDataSource1.Value = this.Sales_SalesDetails2BindingSource;
            reportDataSource2.Name = "DataSet2";
            reportDataSource2.Value = this.Sales_GSTBreakupBindingSource;
            this.reportViewer1.LocalReport.DataSources.Add(reportDataSource1);
            this.reportViewer1.LocalReport.DataSources.Add(reportDataSource2);
            this.reportViewer1.LocalReport.ReportEmbeddedResource = "QuaraVex.Reports.Report_SalesInvoice3.rdlc";
            this.reportViewer1.Location = new System.Drawing.Point(0, 0);
            this.reportViewer1.Name = "reportViewer1";
            this.reportViewer1.Size = new System.Drawing.Size(470, 620);
            this.reportViewer1.TabIndex = 0;
            // 
            // salesSalesDetails2BindingSource
            // 
            this.salesSalesDetails2BindingSource.DataMember = "Sales_SalesDetails2";
            this.salesSalesDetails2BindingSource.DataSource = this.dataSet_DailySalesReport;
            // 
            // sales_SalesDetails2TableAdapter
            // 
            this.sales_SalesDetails2TableAdapter.ClearBeforeFill = true;
            // 
            // sales_GSTBreakupTableAdapter
            // 
            this.sales_GSTBreakupTableAdapter.ClearBeforeFill = true;
            // 
            // salesGSTBreakupBindingSource
            // 
            this.salesGSTBreakupBindingSource.DataMember = "Sales_GSTBreakup";
            this.salesGSTBreakupBindingSource.DataSource = this.dataSet_DailySalesReport;
            // 
            // Report_SalesInvoice
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(470, 620);
            this.Controls.Add(this.reportViewer1);
            this.Location = new System.Drawing.Point(1, 51);
            this.Name = "Report_SalesInvoice";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Sales Invoice";
            this.Load += new System.EventHandler(this.Report_SalesInvoice_Load);
            ((System.ComponentModel.ISupportInitialize)(this.Sales_SalesDetails2BindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet_DailySalesReport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Sales_GSTBreakupBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.salesSalesDetails2BindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.salesGSTBreakupBindingSource)).EndInit();
            this.ResumeLayout(false);
        }

        private Microsoft.Reporting.WinForms.ReportViewer reportViewer1;
        private System.Windows.Forms.BindingSource Sales_SalesDetails2BindingSource;
        private DataSet_DailySalesReport dataSet_DailySalesReport;
        private System.Windows.Forms.BindingSource Sales_GSTBreakupBindingSource;
        private System.Windows.Forms.BindingSource salesSalesDetails2BindingSource;
        private QuaraVex.DataSet_DailySalesReportTableAdapters.Sales_SalesDetails2TableAdapter sales_SalesDetails2TableAdapter;
        private QuaraVex.DataSet_DailySalesReportTableAdapters.Sales_GSTBreakupTableAdapter sales_GSTBreakupTableAdapter;
        private System.Windows.Forms.BindingSource salesGSTBreakupBindingSource;
    }
}
