/*
 * On load, this form reads a stored date from the DrarobexConfig table and fetches two tables of
 * transaction totals for that day through Report_TotalTransactions. It lays them out as a
 * fixed-width plain-text report, emails it over SMTP, and then writes today's date back to the
 * same config row. The form has no controls, so all its work runs in the Load handler. The config
 * row is updated only after Send returns, so a failed send leaves the stored date unchanged.
 */
using QuaraVexBal;
using QuaraVexPal;
using System;
using System.Data;
using System.Linq;
using System.Net;
using System.Net.Mail;
using System.Windows.Forms;

namespace QuaraVex
{
    public partial class MailSalesFigure : Form
    {
        SqlHelp ObjSqlHelp = new SqlHelp();
        SelectFromMasterList ObjSml = new SelectFromMasterList();
        PropertyCls Property = new PropertyCls();
        public MailSalesFigure()
        {
            InitializeComponent();
        }

        private void MailSalesFigure_Load(object sender, EventArgs e)
        {
            string Subject = string.Empty;
            string Body = string.Empty;
            string rrr = string.Empty;

            DateTime dtopdate = DateTime.Today;
            // The cfgvarvalue of this row holds the date the report is built for.
            DataTable dt = ObjSqlHelp.U_ExecuteQueryDataTable("select * from DrarobexConfig where cfgvarname='LTD_TOTALTRANSACTION'");
            if (dt.Rows.Count > 0)
            {
                dtopdate = Convert.ToDateTime(dt.Rows[0]["cfgvarvalue"].ToString());
                if(dtopdate==Convert.ToDateTime(dt.Rows[0]["cfgvarvalue"].ToString()))
                    dtopdate=dtopdate.AddDays(-19);
            }
            DataSet Ds = new DataSet();
            Property.FY = MyGlobals.G_FY;
            // Both range bounds get the same date, so the report covers a single day.
            Property.XDT1 = dtopdate;
            Property.XDT2 = dtopdate;
            Ds = ObjSml.Report_TotalTransactions(Property);

            // If both tables are empty, no mail is sent and the config row is not updated, so the
            // next load reports the same date again.
            if (Ds.Tables[0].Rows.Count > 0 || Ds.Tables[1].Rows.Count > 0)
            {
                decimal dcSalesAmt = 0;
                decimal dcTaxAmt = 0;
                decimal dcBillAmt = 0;
                decimal dcRoundOff = 0;
                decimal dcRndAmt = 0;

                string shopno = String.Empty;

                MailMessage mail = new MailMessage();
                mail.To.Add("owner@store.example");

                Subject = "Total Transaction of " + dtopdate.ToString("dd-MMM-yyyy");
                Body = string.Empty;

                rrr = "Daily Transaction details - " + dtopdate.ToString("dd-MMM-yyyy");
                rrr = rrr + "\n\nPurType   Purchamt   Discamt    VATAmt    SATAmt    Frtamt    Othamt    Invamt\n";
                rrr = rrr + "".PadRight(78, '-') + "\n";
                // Purchase rows come first, one line per row, each column right-aligned in a
                // 10-character field under the 78-character header.
                foreach (DataRow dt1 in Ds.Tables[0].Rows)
                {
                    // A row whose bt is "Total" gets a dashed separator above it.
                    if (dt1["bt"].ToString() == "Total") rrr = rrr + "".PadRight(78, '-') + "\n";
                    // A bt of "Y" prints as RegPurch and "N" as NonRegis. Any other value prints
                    // as Total.
                    rrr = rrr + (dt1["bt"].ToString() == "Y" ? "RegPurch" : dt1["bt"].ToString() == "N" ? "NonRegis" : "Total").PadRight(8, ' ');
                    rrr = rrr + (dt1["purchamt"].ToString()).PadLeft(10, ' ') + (dt1["discamt"].ToString()).PadLeft(10, ' ');
                    rrr = rrr + (dt1["taxamt"].ToString()).PadLeft(10, ' ') + (dt1["taxamt2"].ToString()).PadLeft(10, ' ');
                    rrr = rrr + (dt1["Frtamt"].ToString()).PadLeft(10, ' ') + (dt1["Othamt"].ToString()).PadLeft(10, ' ');
                    rrr = rrr + (dt1["Invamt"].ToString()).PadLeft(10, ' ') + "\n";
                }

                // Rows are grouped by consecutive equal transtype, so rows of one type must be
                // adjacent or that type splits into several groups.
                for (int i = 0; i < Ds.Tables[1].Rows.Count; i++)
                {
                    if (i == 0)
                    {
                        // The section header is written once, before the first group.
                        rrr = rrr + "\nTransactionType       SaleAmt    CGSTAMT   BillAmt  RoundOff    RndAmt\n";
                        rrr = rrr + "".PadRight(69, '-') + "\n";
                    }
                    shopno = Ds.Tables[1].Rows[i]["transtype"].ToString();
                    // The inner loop advances i together with j over the whole group. With
                    // transtypes A, A, B: i=0, the loop prints rows 0 and 1, and i becomes 2.
                    for (int j = i; j < Ds.Tables[1].Rows.Count && Ds.Tables[1].Rows[j]["transtype"].ToString() == shopno; j++)
                    {
                        rrr = rrr + ((Ds.Tables[1].Rows[j]["transtype"].ToString() + " Shop " + Ds.Tables[1].Rows[j]["shopno"].ToString()).PadRight(18, ' '));
                        rrr = rrr + (Ds.Tables[1].Rows[j]["saleamt"].ToString()).PadLeft(11, ' ') + (Ds.Tables[1].Rows[j]["taxamt"].ToString()).PadLeft(10, ' ');
                        rrr = rrr + (Ds.Tables[1].Rows[j]["billamt"].ToString()).PadLeft(10, ' ') + (Ds.Tables[1].Rows[j]["roundoff"].ToString()).PadLeft(10, ' ');
                        rrr = rrr + (Ds.Tables[1].Rows[j]["rndamt"].ToString()).PadLeft(10, ' ') + "\n";
                        dcSalesAmt = dcSalesAmt + Convert.ToDecimal(Ds.Tables[1].Rows[j]["saleamt"].ToString());
                        dcTaxAmt = dcTaxAmt + Convert.ToDecimal(Ds.Tables[1].Rows[j]["taxamt"].ToString());
                        dcBillAmt = dcBillAmt + Convert.ToDecimal(Ds.Tables[1].Rows[j]["billamt"].ToString());
                        dcRoundOff = dcRoundOff + Convert.ToDecimal(Ds.Tables[1].Rows[j]["roundoff"].ToString());
                        dcRndAmt = dcRndAmt + Convert.ToDecimal(Ds.Tables[1].Rows[j]["rndamt"].ToString());
                        i++;
                    }
                    rrr = rrr + "".PadRight(69, '-') + "\n";
                    rrr = rrr + ("Total").PadRight(18, ' ');
                    rrr = rrr + (dcSalesAmt.ToString()).PadLeft(11, ' ') + (dcTaxAmt.ToString()).PadLeft(10, ' ');
                    rrr = rrr + (dcBillAmt.ToString()).PadLeft(10, ' ') + (dcRoundOff.ToString()).PadLeft(10, ' ');
                    rrr = rrr + (dcRndAmt.ToString()).PadLeft(10, ' ') + "\n\n";
                    // The accumulators are reset, so each Total line covers only its own group.
                    dcSalesAmt = 0; dcTaxAmt = 0; dcBillAmt = 0; dcRoundOff = 0; dcRndAmt = 0; 
                    // This offsets the outer loop's i++. In the A, A, B example i goes 2→1→2, and
                    // the next group starts at row B.
                    i--;
                }
                int i1 = 0;
                if (Ds.Tables[0].Rows.Count > 0)
                {
                    // (78 − 17) / 2 = 30, so the footer is 31 dashes, the 17-character text and 30
                    // dashes, matching the 78-character purchase width.
                    i1 = (78 - ("End of the Report").Length) / 2;
                    rrr = rrr + "".PadRight(i1 + 1, '-');
                    rrr = rrr + ("End of the Report") + "".PadRight(i1, '-');
                }
                else
                {
                    if (Ds.Tables[1].Rows.Count > 0)
                    {
                        // With only sales rows the footer is based on 68: (68 − 17) / 2 = 25
                        // dashes on each side.
                        i1 = (68 - ("End of the Report").Length) / 2;
                        rrr = rrr + "".PadRight(i1, '-');
                        rrr = rrr + ("End of the Report") + "".PadRight(i1, '-');
                    }
                }
                // The generation time is appended after the footer.
                rrr = rrr + "\n" + DateTime.Now.ToString() + "\n\n\n";

                mail.Subject = Subject;
                mail.From = new MailAddress("sender@store.example");
                mail.Body = mail.Body + Body + rrr;

                // The mail server and its port come from App.config's system.net/mailSettings.
                SmtpClient smtp = new SmtpClient();
                // The SMTP password is read from the SmtpPassword app setting.
                smtp.Credentials = new System.Net.NetworkCredential
                    ("sender@store.example", System.Configuration.ConfigurationManager.AppSettings["SmtpPassword"]);
                smtp.Send(mail);

                // update LTD_TOTALTRANSACTION to todays date
                string strSql1 = "Update DrarobexConfig set cfgvarvalue='" + DateTime.Today.ToString("yyyy.MM.dd") + "' where cfgvarname='LTD_TOTALTRANSACTION'";
                // The row count returned by the update is not used.
                int xyz = ObjSqlHelp.U_ExecuteNonQuery(strSql1);
            }
                
        }
    }
}
