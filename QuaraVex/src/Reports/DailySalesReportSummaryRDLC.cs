/*
 * Shows a daily sales summary in a report viewer docked across a fixed-size form.
 * InitializeComponent points a binding source at the summary table of a typed dataset and hands
 * that binding source to the embedded rdlc. The constructors store a report type and a date range.
 * On Load, a table adapter fills the table for that type and range, then company header and date
 * parameters are set and the report is rendered.
 */
namespace QuaraVex.Reports
{
    using System;
    using System.Windows.Forms;

    using System.Data;
    using Microsoft.Reporting.WinForms;
    using QuaraVexBal;
    using QuaraVex;
    using QuaraVexPal;

    public class DailySalesReportSummaryRDLC : System.Windows.Forms.Form
    {
        private Microsoft.Reporting.WinForms.ReportViewer reportViewer1;
        
        
        private DataSet_DailySalesReport dataSet_DailySalesReport;
        
        private System.Windows.Forms.BindingSource reportDailySalesReportSummaryBindingSource;
        
        private QuaraVex.DataSet_DailySalesReportTableAdapters.Report_DailySalesReportSummaryTableAdapter report_DailySalesReportSummaryTableAdapter;
        
        /// <summary>
        /// The report reads rows through this binding source under the name "DataSet1", which must
        /// match the dataset name inside the embedded rdlc.
        /// </summary>
        private System.Windows.Forms.BindingSource Report_DailySalesReportSummaryBindingSource;
        
        /// <summary>
        /// Written only by the constructors and read once in Load, where they filter the fill and
        /// become the date parameters.
        /// </summary>
        private string v_reporttype; private DateTime v_dt1; private DateTime v_dt2;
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
        
        /// <summary>
        /// Load is wired here, so a constructor must call this first. The dataset and binding
        /// sources sit between BeginInit and EndInit, so their DataMember and DataSource settings
        /// take effect together.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource1 = new Microsoft.Reporting.WinForms.ReportDataSource();
            this.reportViewer1 = new Microsoft.Reporting.WinForms.ReportViewer();
            this.dataSet_DailySalesReport = new QuaraVex.DataSet_DailySalesReport();
            this.reportDailySalesReportSummaryBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.report_DailySalesReportSummaryTableAdapter = new QuaraVex.DataSet_DailySalesReportTableAdapters.Report_DailySalesReportSummaryTableAdapter();
            this.Report_DailySalesReportSummaryBindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dataSet_DailySalesReport)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportDailySalesReportSummaryBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Report_DailySalesReportSummaryBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // reportViewer1
            // 
            this.reportViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            reportDataSource1.Name = "DataSet1";
            reportDataSource1.Value = this.Report_DailySalesReportSummaryBindingSource;
            this.reportViewer1.LocalReport.DataSources.Add(reportDataSource1);
            this.reportViewer1.LocalReport.ReportEmbeddedResource = "QuaraVex.Reports.Report_DailySalesReportSummary.rdlc";
            this.reportViewer1.Location = new System.Drawing.Point(0, 0);
            this.reportViewer1.Name = "reportViewer1";
            this.reportViewer1.Size = new System.Drawing.Size(873, 620);
            this.reportViewer1.TabIndex = 0;
            // 
            // dataSet_DailySalesReport
            // 
            this.dataSet_DailySalesReport.DataSetName = "DataSet_DailySalesReport";
            this.dataSet_DailySalesReport.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // reportDailySalesReportSummaryBindingSource
            // 
            this.reportDailySalesReportSummaryBindingSource.DataMember = "Report_DailySalesReportSummary";
            this.reportDailySalesReportSummaryBindingSource.DataSource = this.dataSet_DailySalesReport;
            // 
            // report_DailySalesReportSummaryTableAdapter
            // 
            this.report_DailySalesReportSummaryTableAdapter.ClearBeforeFill = true;
            // 
            // Report_DailySalesReportSummaryBindingSource
            // 
            this.Report_DailySalesReportSummaryBindingSource.DataMember = "Report_DailySalesReportSummary";
            this.Report_DailySalesReportSummaryBindingSource.DataSource = this.dataSet_DailySalesReport;
            // 
            // DailySalesReportSummaryRDLC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(873, 620);
            this.Controls.Add(this.reportViewer1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "DailySalesReportSummaryRDLC";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Daily Sales Report Summary";
            this.Load += new System.EventHandler(this.DailySalesReportSummaryRDLC_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataSet_DailySalesReport)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportDailySalesReportSummaryBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Report_DailySalesReportSummaryBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// From the menu: today's bills of every type, or the last day's once the financial year
        /// has ended.
        /// </summary>
        public DailySalesReportSummaryRDLC()
        {
            InitializeComponent();
            // Both dates get the same day. For example, if G_FYTO converts to the end of last
            // March and today falls after it, the range is that single day; otherwise it is today.
            // v_reporttype stays null here.
            v_dt1 = v_dt2 = DateTime.Today > Convert.ToDateTime(MyGlobals.G_FYTO) ? Convert.ToDateTime(MyGlobals.G_FYTO) : DateTime.Today;
        }

        public DailySalesReportSummaryRDLC(string p_reporttype, DateTime p_dt1, DateTime p_dt2)
        {
            // The arguments are stored as given, with no check that p_dt1 is not later than p_dt2.
            InitializeComponent(); v_reporttype = p_reporttype;  v_dt1 = p_dt1;  v_dt2 = p_dt2;
        }

        private void DailySalesReportSummaryRDLC_Load(object sender, EventArgs e)
        {
            // Rows are limited to the global financial year as well as the type and dates.
            // ClearBeforeFill is set, so each fill replaces the table's rows rather than adding to
            // them.
            this.report_DailySalesReportSummaryTableAdapter.Fill(this.dataSet_DailySalesReport.Report_DailySalesReportSummary, QuaraVexBal.MyGlobals.G_FY, v_reporttype, v_dt1, v_dt2);

            // These names have to match parameters declared in the rdlc.
            ReportParameter myCompanyParam = new ReportParameter("CompanyName", MyGlobals.G_FIRMNAME);
            ReportParameter myAddressParam = new ReportParameter("Address", MyGlobals.G_ADDRESS1);
            ReportParameter myAddress2Param = new ReportParameter("Address2", MyGlobals.G_ADDRESS2);
            // An empty third address line still shows the hyphen before the state code.
            ReportParameter myAddress3Param = new ReportParameter("Address3", MyGlobals.G_ADDRESS3 + "-" + MyGlobals.G_STATECODE);
            // ToString uses the current culture and keeps the time part.
            ReportParameter fromdateParam = new ReportParameter("fromdate", v_dt1.ToString());
            ReportParameter todateParam = new ReportParameter("todate", v_dt2.ToString());
            // The parameters are set before the refresh, so the header shows the current firm and
            // dates.
            this.reportViewer1.LocalReport.SetParameters(new ReportParameter[] { myCompanyParam, myAddressParam, myAddress2Param, myAddress3Param, fromdateParam, todateParam });
            this.reportViewer1.LocalReport.Refresh();

            // Print layout and page-width zoom are set before RefreshReport, which starts the
            // render.
            this.reportViewer1.SetDisplayMode(DisplayMode.PrintLayout);
            this.reportViewer1.ZoomMode = ZoomMode.PageWidth;
            this.reportViewer1.RefreshReport();
        }
    }
}
