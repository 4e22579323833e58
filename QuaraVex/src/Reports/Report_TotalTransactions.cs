/*
 * Shows a totals report for a chosen date range. The Show click fills four transaction tables and
 * one profit-summary table for the current financial year. The designer binds these tables to the
 * viewer's data sources, and the click then sets company and date parameters on the embedded
 * report and re-renders it. While the Show button has focus, Enter goes to the button; elsewhere
 * it moves focus onward.
 */
using System;
using System.Windows.Forms;
using System.Data.SqlClient;
using QuaraVexPal;
using QuaraVexBal;
using System.Data.OleDb;
using Microsoft.Reporting.WinForms;

namespace QuaraVex.Reports
{
    public partial class Report_TotalTransactions : Form
    {
        /// <summary>
        /// True only while the Show button has focus: its Enter and Leave handlers set it, and
        /// ProcessCmdKey reads it.
        /// </summary>
        bool vf = false;

        PropertyCls Property = new PropertyCls();
        SelectFromMasterList ObjSml = new SelectFromMasterList();
        public Report_TotalTransactions()
        {
            InitializeComponent();
        }

        private void Report_TotalTransactions_Load(object sender, EventArgs e)
        {
            // Once the financial year has ended, both pickers start on its last day; otherwise
            // they keep their default date.
            if (DateTime.Today > Convert.ToDateTime(MyGlobals.G_FYTO))
            {
                dtpFromDate.Text = MyGlobals.G_FYTO;
                dtpToDate.Text = MyGlobals.G_FYTO;
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (vf == false)
            {
                if (msg.WParam.ToInt32() == (int)Keys.Enter)
                {
                    // Enter becomes Tab so the user can step through the fields; returning true
                    // stops further handling of the key.
                    SendKeys.Send("{Tab}");
                    return true;
                }
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            // Turned off so that rows breaking the typed dataset's constraints don't make the
            // fills throw.
            dorraLioDataSet.EnforceConstraints = false;
            this.report_TotalTransactions2TableAdapter.Fill(this.dorraLioDataSet.Report_TotalTransactions2, MyGlobals.G_FY, dtpFromDate.Value.Date, dtpToDate.Value.Date);
            this.report_TotalTransactions3TableAdapter.Fill(this.dorraLioDataSet.Report_TotalTransactions3, MyGlobals.G_FY, dtpFromDate.Value.Date, dtpToDate.Value.Date);
            this.report_TotalTransactions4TableAdapter.Fill(this.dorraLioDataSet.Report_TotalTransactions4, MyGlobals.G_FY, dtpFromDate.Value.Date, dtpToDate.Value.Date);
            this.report_TotalTransactions5TableAdapter.Fill(this.dorraLioDataSet.Report_TotalTransactions5, MyGlobals.G_FY, dtpFromDate.Value.Date, dtpToDate.Value.Date);
            // Here the dates are parsed from the pickers' dd/MM/yyyy text rather than read from
            // Value, so they also carry no time part.
            this.report_ItemWiseProfitSummaryTableAdapter.Fill(this.dataSet_StockPosition.Report_ItemWiseProfitSummary, MyGlobals.G_FY, null, Convert.ToDateTime(dtpFromDate.Text), Convert.ToDateTime(dtpToDate.Text));

            ReportParameter p1 = new ReportParameter("companyname", MyGlobals.G_FIRMNAME);
            ReportParameter p2 = new ReportParameter("address", MyGlobals.G_ADDRESS1);
            ReportParameter p3 = new ReportParameter("address2", MyGlobals.G_ADDRESS2);
            ReportParameter p4 = new ReportParameter("address3", MyGlobals.G_ADDRESS3 + "-" + MyGlobals.G_STATECODE);
            ReportParameter p5 = new ReportParameter("fromdate", dtpFromDate.Value.ToShortDateString());
            ReportParameter p6 = new ReportParameter("todate", dtpToDate.Value.ToShortDateString());
            ReportParameter p7 = new ReportParameter("username", MyGlobals.G_USERNAME);
            // Each name must match a parameter declared in the report definition.
            this.reportViewer1.LocalReport.SetParameters(new ReportParameter[] { p1, p2, p3, p4, p5, p6, p7 });
            this.reportViewer1.RefreshReport();
        }

        private void btnShow_Enter(object sender, EventArgs e)
        {
            vf = true;
        }

        private void btnShow_Leave(object sender, EventArgs e)
        {
            vf = false;
        }
    }
}
