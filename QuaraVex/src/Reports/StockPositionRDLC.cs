/*
 * Fills a typed stock-position table and shows it in an embedded RDLC report viewer. A constructor
 * stores the filters (item code, shop, item group, date range and an integer mode) in fields. When
 * the form loads, the table adapter fills the table with those filters plus the global financial
 * year. The viewer is already bound to that table, so it then only needs header and date
 * parameters and a redraw. The fields must therefore be set before the form is shown.
 */
#region Using Directives
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using QuaraVexBal;
#endregion

namespace QuaraVex.Reports
{
    /// <summary>
    /// Shows the stock-position report for one item, shop and item group over a date range, using
    /// the current financial year.
    /// </summary>
    public class StockPositionRDLC : Form
    {
        #region Fields (6)

        int v_computeon;
        string v_itemcode;
        string v_itemgroup;
        string v_shopno;
        /// <summary>
        /// Both dates go to Fill as the range filter and are also shown on the report as fromdate
        /// and todate.
        /// </summary>
        DateTime v_dt1;
        DateTime v_dt2;

        #endregion Fields

        /// <summary>
        /// From the menu: today's stock of every item, group and shop, or the last day's once the
        /// financial year has ended.
        /// </summary>
        public StockPositionRDLC()
        {
            InitializeComponent();
            // Clamps both dates to the financial-year end: if that end was last week, both become
            // that end date; if it is still ahead, both become today.
            v_dt1 = v_dt2 = DateTime.Today > Convert.ToDateTime(MyGlobals.G_FYTO) ? Convert.ToDateTime(MyGlobals.G_FYTO) : DateTime.Today;
        }

        /// <summary>
        /// These values only filter the data fill on Load; nothing reads them earlier.
        /// </summary>
        public StockPositionRDLC(string p_itemcode, DateTime p_dt1, DateTime p_dt2, string p_shopno, string p_itemgroup, int p_computeon)
        {
            InitializeComponent();
            v_shopno = p_shopno;
            v_itemcode = p_itemcode;
            v_itemgroup = p_itemgroup;
            v_dt1 = p_dt1;
            v_dt2 = p_dt2;
            v_computeon = p_computeon;
        }
        protected override void Dispose(bool disposing)
        {
            // components owns the binding sources created in InitializeComponent, so disposing it
            // releases them along with the form.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The viewer's data source "DataSet1" reads Report_StockPositionBindingSource, which
        /// points straight at the Report_StockPosition table, so whatever Fill puts in that table
        /// is what the report draws. ClearBeforeFill makes each Fill replace earlier rows instead
        /// of appending.
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            Microsoft.Reporting.WinForms.ReportDataSource reportDataSource1 = new Microsoft.Reporting.WinForms.ReportDataSource();
            this.reportViewer1 = new Microsoft.Reporting.WinForms.ReportViewer();
            this.dataSet_StockPosition = new QuaraVex.DataSet_StockPosition();
            this.dataSetStockPositionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.reportStockPositionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.report_StockPositionTableAdapter = new QuaraVex.DataSet_StockPositionTableAdapters.Report_StockPositionTableAdapter();
            this.Report_StockPositionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dataSet_StockPosition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetStockPositionBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportStockPositionBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.Report_StockPositionBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // reportViewer1
            // 
            this.reportViewer1.Dock = System.Windows.Forms.DockStyle.Fill;
            reportDataSource1.Name = "DataSet1";
            reportDataSource1.Value = this.Report_StockPositionBindingSource;
            this.reportViewer1.LocalReport.DataSources.Add(reportDataSource1);
            this.reportViewer1.LocalReport.ReportEmbeddedResource = "QuaraVex.Reports.Report_StockReport.rdlc";
            this.reportViewer1.Location = new System.Drawing.Point(0, 0);
            this.reportViewer1.Name = "reportViewer1";
            this.reportViewer1.Size = new System.Drawing.Size(956, 620);
            this.reportViewer1.TabIndex = 502;
            // 
            // dataSet_StockPosition
            // 
            this.dataSet_StockPosition.DataSetName = "DataSet_StockPosition";
            this.dataSet_StockPosition.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // dataSetStockPositionBindingSource
            // 
            this.dataSetStockPositionBindingSource.DataSource = this.dataSet_StockPosition;
            this.dataSetStockPositionBindingSource.Position = 0;
            // 
            // reportStockPositionBindingSource
            // 
            this.reportStockPositionBindingSource.DataMember = "Report_StockPosition";
            this.reportStockPositionBindingSource.DataSource = this.dataSetStockPositionBindingSource;
            // 
            // report_StockPositionTableAdapter
            // 
            this.report_StockPositionTableAdapter.ClearBeforeFill = true;
            // 
            // Report_StockPositionBindingSource
            // 
            this.Report_StockPositionBindingSource.DataMember = "Report_StockPosition";
            this.Report_StockPositionBindingSource.DataSource = this.dataSet_StockPosition;
            // 
            // StockPositionRDLC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(956, 620);
            this.Controls.Add(this.reportViewer1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Name = "StockPositionRDLC";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Stock Position";
            this.Load += new System.EventHandler(this.StockPositionRDLC_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataSet_StockPosition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetStockPositionBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportStockPositionBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.Report_StockPositionBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        private void StockPositionRDLC_Load(object sender, System.EventArgs e)
        {
            // Filtering happens on Load, so the fields must be set first. With the parameterless
            // constructor the codes stay null and computeon stays 0.
            this.report_StockPositionTableAdapter.Fill(dataSet_StockPosition.Report_StockPosition,
                                                        MyGlobals.G_FY,v_itemcode, v_dt1, v_dt2,v_shopno, v_itemgroup, v_computeon);


            
            Microsoft.Reporting.WinForms.ReportParameter rptParam =
             new Microsoft.Reporting.WinForms.ReportParameter("CompanyName", MyGlobals.G_FIRMNAME);
            Microsoft.Reporting.WinForms.ReportParameter rptParam2 =
             new Microsoft.Reporting.WinForms.ReportParameter("Address", MyGlobals.G_ADDRESS1);
            Microsoft.Reporting.WinForms.ReportParameter rptParam3 =
             new Microsoft.Reporting.WinForms.ReportParameter("Address2", MyGlobals.G_ADDRESS2);
            // Joins the third address line and the state code with a hyphen; a null address line
            // still gives a string that starts with the hyphen.
            Microsoft.Reporting.WinForms.ReportParameter rptParam4 =
             new Microsoft.Reporting.WinForms.ReportParameter("Address3", MyGlobals.G_ADDRESS3 + "-" + MyGlobals.G_STATECODE);

            // The dates are passed as text, so their format follows the current culture.
            Microsoft.Reporting.WinForms.ReportParameter rptParam5 =
             new Microsoft.Reporting.WinForms.ReportParameter("fromdate", v_dt1.ToString());
            Microsoft.Reporting.WinForms.ReportParameter rptParam6 =
             new Microsoft.Reporting.WinForms.ReportParameter("todate", v_dt2.ToString());

            // These names must match the parameters declared in Report_StockReport.rdlc, or
            // SetParameters rejects the call.
            reportViewer1.LocalReport.SetParameters(new Microsoft.Reporting.WinForms.ReportParameter[] { rptParam, rptParam2, rptParam3, rptParam4, rptParam5, rptParam6 });
            // RefreshReport makes the viewer process and draw the report using the data just
            // filled and the parameters just set.
            reportViewer1.LocalReport.Refresh();
            this.reportViewer1.RefreshReport();


        }


        private Microsoft.Reporting.WinForms.ReportViewer reportViewer1;
        private System.Windows.Forms.BindingSource Report_StockPositionBindingSource;
        private DataSet_StockPosition dataSet_StockPosition;
        private System.Windows.Forms.BindingSource dataSetStockPositionBindingSource;
        private System.Windows.Forms.BindingSource reportStockPositionBindingSource;
        private QuaraVex.DataSet_StockPositionTableAdapters.Report_StockPositionTableAdapter report_StockPositionTableAdapter;
        private System.ComponentModel.IContainer components = null;
    }
}
