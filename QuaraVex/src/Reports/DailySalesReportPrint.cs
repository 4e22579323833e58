/*
 * Shows a daily sales report in a ReportViewer. A constructor stores the account code, user id and
 * date range. On Load the form fills the sales table and the VAT breakup table of one typed
 * dataset, filtered by the financial year and those values. It then passes the firm heading, the
 * dates and the user names as report parameters, and renders the embedded report at page width in
 * print layout.
 */
using Microsoft.Reporting.WinForms;
using System;
using System.Windows.Forms;
using QuaraVexBal;

namespace QuaraVex.Reports
{
    public partial class DailySalesReportPrint : Form
    {
        string v_accountcode;
        string v_userid;
        DateTime v_dt1;
        DateTime v_dt2;
        /// <summary>
        /// From the menu: today's bills of every account and user, or the last day's once the
        /// financial year has ended.
        /// </summary>
        public DailySalesReportPrint()
        {
            InitializeComponent();
            // If today is after G_FYTO, both dates become G_FYTO, otherwise both are today; the
            // account code and user id stay null and go to both fills as null.
            v_dt1 = v_dt2 = DateTime.Today > Convert.ToDateTime(MyGlobals.G_FYTO) ? Convert.ToDateTime(MyGlobals.G_FYTO) : DateTime.Today;
        }

        public DailySalesReportPrint(string p_accountcode, DateTime p_dt1, DateTime p_dt2, 
            string p_userid)
        {
            InitializeComponent();
            v_accountcode = p_accountcode;
            v_dt1 = p_dt1;
            v_dt2 = p_dt2;
            v_userid = p_userid;
        }

        private void DailySalesReportPrint_Load(object sender, EventArgs e)
        {
            // Turned off before the fills so that rows breaking the typed tables' constraints do
            // not make Fill throw.
            dataSet_DailySalesReport.EnforceConstraints = false;
            this.report_DailySalesReportTableAdapter.Fill(dataSet_DailySalesReport.Report_DailySalesReport,
                MyGlobals.G_FY, v_accountcode, v_dt1, v_dt2,v_userid);
            this.report_VatBreakupSalesTableAdapter.Fill(dataSet_DailySalesReport.Report_VatBreakupSales,
                MyGlobals.G_FY, v_accountcode, v_dt1, v_dt2, v_userid);


            ReportParameter param1 = new ReportParameter("CompanyName", MyGlobals.G_FIRMNAME);
            ReportParameter param2 = new ReportParameter("Address", MyGlobals.G_ADDRESS1);
            ReportParameter param3 = new ReportParameter("Address2", MyGlobals.G_ADDRESS2);
            // Third address line and state code are joined with a hyphen.
            ReportParameter param4 = new ReportParameter("Address3", MyGlobals.G_ADDRESS3 + "-" +
                MyGlobals.G_STATECODE);
            ReportParameter param5 = new ReportParameter("fromdate", v_dt1.ToString());
            ReportParameter param6 = new ReportParameter("todate", v_dt2.ToString());
            ReportParameter param7 = new ReportParameter("userid",MyGlobals.G_USERID);
            // Blank when the logged-in user is ADMIN in any case, such as "admin"; otherwise the
            // filter user id, which is null from the menu constructor.
            ReportParameter param8 = new ReportParameter("username", 
                (MyGlobals.G_USERID.ToUpper()=="ADMIN" ? "" : v_userid));
            this.reportViewer1.LocalReport.SetParameters( new ReportParameter[] { param1 ,param2, 
                param3,param4,param5,param6,param7,param8});
            
            this.reportViewer1.LocalReport.Refresh();
            this.reportViewer1.SetDisplayMode(DisplayMode.PrintLayout);
            this.reportViewer1.ZoomMode = ZoomMode.PageWidth;
            // Draws the report from the tables filled and the parameters set above.
            this.reportViewer1.RefreshReport();
        }
    }
}
