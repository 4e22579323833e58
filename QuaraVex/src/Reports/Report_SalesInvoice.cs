/*
 * Shows a sales invoice for one bill number. The form fills two typed tables for the current
 * financial year and that bill, and passes the firm details and the bill amount in words as report
 * parameters. It then renders the embedded RDLC report in print layout. When the second
 * constructor argument is "Print", it sends the report to the printer and closes itself.
 */
using QuaraVex.Reports.Extensions;
using QuaraVexBal;
using QuaraVexPal;
using Microsoft.Reporting.WinForms;
using System;
using System.ComponentModel;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace QuaraVex.Reports
{
    public partial class Report_SalesInvoice : Form
    {
        string x_billno;
        /// <summary>
        /// Compared, after Trim, against "Print" at the end of Load.
        /// </summary>
        string x_radiobutton;
        public Report_SalesInvoice(string p_billno,string p_radiobutton)
        {
            InitializeComponent();
            x_billno = p_billno;
            x_radiobutton = p_radiobutton;
        }

        private void Report_SalesInvoice_Load(object sender, EventArgs e)
        {
            // Both fills must run before the parameters are built, because the amount-in-words
            // parameter reads row 0 of the details table.
            this.sales_SalesDetails2TableAdapter.Fill(this.dataSet_DailySalesReport.Sales_SalesDetails2, MyGlobals.G_FY, x_billno);
            this.sales_GSTBreakupTableAdapter.Fill(this.dataSet_DailySalesReport.Sales_GSTBreakup, MyGlobals.G_FY, x_billno);

            ReportParameter p1 = new ReportParameter("firmname", MyGlobals.G_FIRMNAME);
            ReportParameter p2 = new ReportParameter("address1", MyGlobals.G_ADDRESS1);
            ReportParameter p3 = new ReportParameter("address2", MyGlobals.G_ADDRESS2);
            ReportParameter p4 = new ReportParameter("address3", MyGlobals.G_ADDRESS3);
            ReportParameter p5 = new ReportParameter("statecode", MyGlobals.G_STATECODE);
            ReportParameter p6 = new ReportParameter("gstin", MyGlobals.G_GSTIN);
            ReportParameter p7 = new ReportParameter("phoneno", MyGlobals.G_PHONENO);
            ReportParameter p8 = new ReportParameter("username", MyGlobals.G_USERNAME);
            // The rndamt of the first detail row is converted to words. If the bill has no rows, "
            // Zero Only" is used instead.
            ReportParameter p9 = new ReportParameter("amtinwords", dataSet_DailySalesReport.Sales_SalesDetails2.Rows.Count > 0
                                                    ? Utility.Number2WordsConverter(Convert.ToDecimal(dataSet_DailySalesReport.Sales_SalesDetails2.Rows[0]["rndamt"].ToString()))
                                                    : " Zero Only");
            // Report parameter values are passed as strings, so the line count is given as "25".
            ReportParameter p10 = new ReportParameter("lineperpage", "25");
            reportViewer1.LocalReport.SetParameters(new ReportParameterCollection { p1, p2, p3, p4, p5, p6, p7, p8, p9,p10 });

            System.Drawing.Printing.PageSettings ps = new System.Drawing.Printing.PageSettings();
            // Set the desired page size settings>>
            ps.PaperSize = reportViewer1.LocalReport.GetDefaultPageSettings().PaperSize;
            ps.PaperSize.Height = 700;
            reportViewer1.LocalReport.DisplayName = "SalesInvoice";
            this.reportViewer1.SetDisplayMode(DisplayMode.PrintLayout);
            this.reportViewer1.ZoomMode = ZoomMode.PageWidth;
            this.reportViewer1.ZoomPercent = 50;
            // Renders the report with the filled data and the parameters set above.
            this.reportViewer1.RefreshReport();
            if (x_radiobutton.Trim() == "Print")
            {
                // In Print mode the form closes right after printing, so the viewer never stays
                // open.
                reportViewer1.LocalReport.Print();
                this.Close();
            }
        }
    }
}
