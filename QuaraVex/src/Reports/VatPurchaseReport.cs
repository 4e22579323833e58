/*
 * Builds a GST purchase report for the current financial year and shows it in a grid. It can show
 * one row per purchase bill or one row per day, with a purchase-amount and GST-amount column pair
 * for each distinct combined GST rate in the period. ShowReport first queries the rates, then the
 * grouped amounts, and pivots them into a new table that ends in a totals row. The Excel and Print
 * buttons are enabled only after a successful show, and both work from the grid as it stands.
 * Printing writes a text file through the shared writer field by calling PrintHead, PrintHeading
 * and PrintDetails in that order. In bill-wise mode a grid row opens in the purchase form, and
 * closing that form reruns the report at the same row.
 */
using System;
using System.Data;
using System.Windows.Forms;
using QuaraVexBal;
using QuaraVexPal;
using Microsoft.Office.Interop.Excel;
using DataTable = System.Data.DataTable;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;

namespace QuaraVex.Reports
{
    public partial class VatPurchaseReport : Form
    {
        /// <summary>
        /// When false, ProcessCmdKey turns Enter into Tab. It is set true while the grid or one of
        /// the three buttons has focus, so Enter reaches those controls.
        /// </summary>
        bool vf = false;
        /// <summary>
        /// Index of the grid row opened for editing. ObjPurch_Closing hands it back to ShowReport
        /// so the refreshed grid reselects that row.
        /// </summary>
        int v_StartRownum = 0;
        string v_SqlQuery = string.Empty;   
        DataSet ds = new DataSet();
        DataSet dsCompany = new DataSet();
        DataSet dsTradeTax = new DataSet();
        /// <summary>
        /// Property and ObjSml serve the account-code lookup in txtAccountCode_Leave; ObjSqlHelp
        /// runs the report queries.
        /// </summary>
        PropertyCls Property = new PropertyCls();
        SelectFromMasterList ObjSml = new SelectFromMasterList();
        SqlHelp ObjSqlHelp = new SqlHelp();

        /// <summary>
        /// Print layout state: v_len is the width of the column header line set by PrintHead, lctr
        /// counts detail lines since the last page heading, and pctr is the current page number.
        /// </summary>
        int v_len, lctr, pctr = 1;
        /// <summary>
        /// v_head1 holds the column header line and v_hl a rule of '=' of the same width; v_dline
        /// is a scratch buffer for each line written.
        /// </summary>
        string v_head1, v_hl, v_dline, v_prnfilename;
        /// <summary>
        /// Shared by PrintHeading and PrintDetails; btnPrint_Click must open it before calling
        /// either of them.
        /// </summary>
        StreamWriter sw;

        public VatPurchaseReport()
        {
            InitializeComponent();
        }
        private void Reset()
        {
            // Clears the grid and the Enter-as-Tab flag and switches the mode back to bill-wise
            // details.
            vf = false; dataGridView1.DataSource = null;
            ddlSummaryYN.SelectedIndex = 0;
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            // Starts the selection at row 0; ObjPurch_Closing calls ShowReport with the saved row
            // instead.
            ShowReport(0);
        }
        private void ShowReport(int p_StartingRownum)
        {
            dataGridView1.DataSource = null;
            // The first query lists each distinct combined rate (cgst + sgst + igst, cast to two
            // decimals) among matching purchases, in ascending order. Each rate later becomes a
            // column pair, so a rate of 18 yields "18.00" and the columns PUR18.00% and GST18.00%.
            v_SqlQuery = "SELECT DISTINCT cast(ISNULL(H.cgst, 0) + ISNULL(H.sgst, 0) + ISNULL(H.igst, 0) as decimal(6,2)) gst";
            v_SqlQuery += " FROM HISTORY H join ITEMMASTER I ON H.ITEMCODE=I.ITEMCODE ";
            v_SqlQuery += " JOIN PurchaseMaster P ON H.BILLNO = P.BILLNO  and h.fy=p.fy";
            v_SqlQuery += " JOIN ACCOUNTMASTER A ON P.ACCOUNTCODE=A.ACCOUNTCODE ";
            v_SqlQuery = v_SqlQuery + " WHERE TTYPE ='P' and h.fy='" + MyGlobals.G_FY + "'";
            // Style 102 renders the date as yyyy.mm.dd text without the time. Compared as a string
            // against the picker dates in the same format, it keeps date order and includes every
            // purchase on both end days.
            v_SqlQuery = v_SqlQuery + " AND CONVERT(VARCHAR(20),H.TRANSDATE,102) BETWEEN '" + Convert.ToDateTime(dtpFromDate.Text).ToString("yyyy.MM.dd") + "' AND '" + Convert.ToDateTime(dtpToDate.Text).ToString("yyyy.MM.dd") + "'";
            if (txtAccountCode.Text.Trim().Length != 0) v_SqlQuery = v_SqlQuery + " AND H.ACCOUNTCODE='" + txtAccountCode.Text.Replace("'", "''") + "'";
            // Bill type index 1 keeps suppliers with a GSTIN and index 2 those without; index 0
            // adds no filter.
            if (ddlbilltype.SelectedIndex == 1) v_SqlQuery += " AND a.GSTIN is not null";
            else if (ddlbilltype.SelectedIndex == 2) v_SqlQuery += " AND a.GSTIN is null";
            v_SqlQuery += " ORDER BY gst";
            var gst_dt = ObjSqlHelp.U_ExecuteQueryDataTable(v_SqlQuery);
            // With no rates there are no matching rows, so the user is told and nothing is bound.
            if (gst_dt.Rows.Count > 0)
            {
                // Day-wise mode returns one row per purchase date and rate. The amount is purchase
                // rate times quantity less discount, summed, and the GST amounts are summed too.
                // Ordering by date keeps each day's rows adjacent, which the pivot loop below
                // depends on.
                if (ddlSummaryYN.SelectedIndex == 1)
                {
                    v_SqlQuery = " SELECT H.TRANSDATE";
                    v_SqlQuery += "      ,cast(ISNULL(H.cgst, 0) + ISNULL(H.sgst, 0) + ISNULL(H.igst, 0) as decimal(6,2)) AS gst";
                    v_SqlQuery += "      ,cast(SUM((h.PurchRate * qty )-isnull(h.DiscAmt,0)) as decimal(9,2))AMOUNT";
                    v_SqlQuery += "      ,SUM(ISNULL(H.cgstamt, 0) + ISNULL(H.sgstamt, 0)+ ISNULL(H.igstamt, 0)) AS GSTAmt";
                    v_SqlQuery += " FROM HISTORY H JOIN ITEMMASTER I ON H.ITEMCODE=I.ITEMCODE ";
                    v_SqlQuery += " JOIN PurchaseMaster P ON H.BILLNO=P.BILLNO  and h.fy=p.fy";
                    v_SqlQuery += " JOIN ACCOUNTMASTER A ON P.ACCOUNTCODE=A.ACCOUNTCODE ";
                    v_SqlQuery = v_SqlQuery + " WHERE TTYPE ='P' and h.fy='" + MyGlobals.G_FY + "'";
                    v_SqlQuery = v_SqlQuery + " AND CONVERT(VARCHAR(20),H.TRANSDATE,102) BETWEEN  '" + Convert.ToDateTime(dtpFromDate.Text).ToString("yyyy.MM.dd") + "' AND '" + Convert.ToDateTime(dtpToDate.Text).ToString("yyyy.MM.dd") + "'";
                    if (txtAccountCode.Text.Trim().Length != 0) v_SqlQuery = v_SqlQuery + " AND H.ACCOUNTCODE='" + txtAccountCode.Text.Replace("'", "''") + "'";
                    if (ddlbilltype.SelectedIndex == 1) v_SqlQuery += " AND a.GSTIN is not null";
                    else if (ddlbilltype.SelectedIndex == 2) v_SqlQuery += " AND a.GSTIN is null";
                    v_SqlQuery += " GROUP BY H.TRANSDATE";
                    v_SqlQuery += "         ,ISNULL(H.cgst, 0) + ISNULL(H.sgst, 0)+ ISNULL(H.igst, 0)";
                    v_SqlQuery += " ORDER BY H.TRANSDATE,ISNULL(H.cgst, 0) + ISNULL(H.sgst, 0)+ ISNULL(H.igst, 0)";
                }
                else
                {
                    // Bill-wise mode returns one row per bill and rate, carrying the bill, invoice
                    // and supplier details. The supplier name is joined with commas to whichever
                    // address lines are not blank. Ordering by date then bill keeps each bill's
                    // rows adjacent for the pivot.
                    v_SqlQuery = " SELECT H.TRANSDATE";
                    v_SqlQuery += "      ,H.BILLNO";
                    v_SqlQuery += "      ,P.INVOICENO";
                    v_SqlQuery += "      ,P.INVOICEDATE";
                    v_SqlQuery += "      ,A.ACCOUNTNAME + LTRIM(CASE WHEN LEN(LTRIM(RTRIM(ISNULL(A.ADDRESS1, '')))) = 0 THEN ' ' ELSE ',' + ISNULL(A.ADDRESS1, '') END) +";
                    v_SqlQuery += "       LTRIM(CASE WHEN LEN(LTRIM(RTRIM(ISNULL(A.ADDRESS2, '')))) <> 0 THEN ',' + ISNULL(A.ADDRESS2, '') ELSE ' ' END) ACCOUNTNAME";
                    v_SqlQuery += "      ,A.GSTIN";
                    v_SqlQuery += "      ,cast(ISNULL(H.cgst, 0) + ISNULL(H.sgst, 0) + ISNULL(H.igst, 0) as decimal(6,2)) AS gst";
                    v_SqlQuery += "      ,cast(SUM((h.PurchRate * qty )-isnull(h.DiscAmt,0)) as decimal(9,2))AMOUNT";
                    v_SqlQuery += "      ,SUM(ISNULL(H.cgstamt, 0) + ISNULL(H.sgstamt, 0)+ ISNULL(H.igstamt, 0)) AS GSTAmt";
                    v_SqlQuery += " FROM HISTORY H JOIN ITEMMASTER I ON H.ITEMCODE=I.ITEMCODE ";
                    v_SqlQuery += " JOIN PurchaseMaster P ON H.BILLNO=P.BILLNO  and h.fy=p.fy";
                    v_SqlQuery += " JOIN ACCOUNTMASTER A ON P.ACCOUNTCODE=A.ACCOUNTCODE ";
                    v_SqlQuery = v_SqlQuery + " WHERE TTYPE ='P' and h.fy='" + MyGlobals.G_FY + "'";
                    if (txtAccountCode.Text.Trim().Length != 0) v_SqlQuery = v_SqlQuery + " AND H.ACCOUNTCODE='" + txtAccountCode.Text.Replace("'", "''") + "'";
                    if (ddlbilltype.SelectedIndex == 1) v_SqlQuery += " AND a.GSTIN is not null";
                    else if (ddlbilltype.SelectedIndex == 2) v_SqlQuery += " AND a.GSTIN is null";
                    v_SqlQuery = v_SqlQuery + " AND CONVERT(VARCHAR(20),H.TRANSDATE,102) BETWEEN  '" + Convert.ToDateTime(dtpFromDate.Text).ToString("yyyy.MM.dd") + "' AND '" + Convert.ToDateTime(dtpToDate.Text).ToString("yyyy.MM.dd") + "'";
                    if (txtAccountCode.Text.Trim().Length != 0) v_SqlQuery = v_SqlQuery + " AND H.ACCOUNTCODE='" + txtAccountCode.Text.Replace("'", "''") + "'";
                    v_SqlQuery += " GROUP BY H.TRANSDATE,H.BILLNO,P.INVOICEDATE";
                    v_SqlQuery += "       ,P.INVOICENO";
                    v_SqlQuery += "       ,A.ACCOUNTNAME";
                    v_SqlQuery += "       ,A.ADDRESS1";
                    v_SqlQuery += "       ,A.ADDRESS2";
                    v_SqlQuery += "       ,A.GSTIN";
                    v_SqlQuery += "       ,ISNULL(H.cgst, 0) + ISNULL(H.sgst, 0)+ ISNULL(H.igst, 0)";
                    v_SqlQuery += " ORDER BY H.TRANSDATE,H.BILLNO";
                }
                var dt = ObjSqlHelp.U_ExecuteQueryDataTable(v_SqlQuery);
                string[] gstcolpref = new string[gst_dt.Rows.Count];
                for (int i = 0; i < gst_dt.Rows.Count; i++)
                {
                    gstcolpref[i] = gst_dt.Rows[i]["gst"].ToString();
                }
                if (ddlSummaryYN.SelectedIndex == 1)
                {
                    // Pivot target: TRANSDATE, then a PUR/GST pair per rate in gst_dt order, then
                    // the two row totals. The tot array is indexed by the same column positions,
                    // so its last two slots hold the grand totals.
                    DataTable dt1 = new DataTable();
                    dt1.Columns.Add("TRANSDATE", typeof(DateTime));
                    for (int i = 0; i < gst_dt.Rows.Count; i++)
                    {
                        dt1.Columns.Add("PUR" + gst_dt.Rows[i]["gst"].ToString() + "%", typeof(decimal));
                        dt1.Columns.Add("GST" + gst_dt.Rows[i]["gst"].ToString() + "%", typeof(decimal));
                    }
                    dt1.Columns.Add("TOTPURAMT", typeof(decimal));
                    dt1.Columns.Add("TOTGSTAMT", typeof(decimal));
                    decimal pamt = 0, gst = 0;
                    var tot = new decimal[dt1.Columns.Count];
                    // Each pass of this loop makes one output row for one date. The inner loop
                    // moves i and j together over all consecutive source rows that share that
                    // date.
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        pamt = 0;
                        gst = 0;
                        dt1.Rows.Add();
                        dt1.Rows[dt1.Rows.Count - 1]["TRANSDATE"] = dt.Rows[i]["TRANSDATE"].ToString();
                        for (int j = i; j < dt.Rows.Count && dt.Rows[j]["TRANSDATE"].ToString() == dt1.Rows[dt1.Rows.Count - 1]["TRANSDATE"].ToString(); j++, i++)
                        {
                            for (int k = 1; k < dt1.Columns.Count; k++)
                            {
                                // Finds the PUR column for this row's rate; its GST partner is
                                // always the next column because each pair was added together. The
                                // cell is assigned rather than added to, since the grouping yields
                                // one row per rate per day.
                                if (dt1.Columns[k].ToString() == "PUR" + dt.Rows[i]["gst"].ToString() + "%")
                                {
                                    dt1.Rows[dt1.Rows.Count - 1][k] = Convert.ToDecimal(dt.Rows[j]["AMOUNT"].ToString());
                                    dt1.Rows[dt1.Rows.Count - 1][k + 1] = Convert.ToDecimal(dt.Rows[j]["GSTAMT"].ToString());
                                    pamt += Convert.ToDecimal(dt.Rows[j]["AMOUNT"].ToString());
                                    gst += Convert.ToDecimal(dt.Rows[j]["GSTAMT"].ToString());
                                    tot[k] += Convert.ToDecimal(dt.Rows[j]["AMOUNT"].ToString());
                                    tot[k + 1] += Convert.ToDecimal(dt.Rows[j]["GSTAMT"].ToString());
                                    // The last two tot slots line up with TOTPURAMT and TOTGSTAMT,
                                    // giving grand totals across all rates.
                                    tot[tot.Length - 2] += Convert.ToDecimal(dt.Rows[j]["AMOUNT"].ToString());
                                    tot[tot.Length - 1] += Convert.ToDecimal(dt.Rows[j]["GSTAMT"].ToString());
                                    break;
                                }
                            }
                        }
                        dt1.Rows[dt1.Rows.Count - 1][dt1.Columns.Count - 2] = pamt;
                        dt1.Rows[dt1.Rows.Count - 1][dt1.Columns.Count - 1] = gst;
                        // The inner loop stops with i on the first row of the next date, and
                        // stepping back one undoes the outer loop's increment. Example: dates A,
                        // A, B leave i = 2 after the inner loop, 1 after this line, and 2 again
                        // for the next pass.
                        i--;
                    }
                    // Totals row: TRANSDATE is left empty and each amount column takes its
                    // accumulated total.
                    dt1.Rows.Add();
                    for (int k = 1; k < dt1.Columns.Count; k++)
                    {
                        dt1.Rows[dt1.Rows.Count - 1][k] = tot[k];
                    }
                    dataGridView1.DataSource = dt1;
                    // With AllowUserToAddRows off, the totals row is the last grid row, so it is
                    // the one highlighted.
                    dataGridView1.Rows[dataGridView1.Rows.Count - 1].DefaultCellStyle.BackColor = Color.LightYellow;
                    dataGridView1.Rows[dataGridView1.Rows.Count - 1].DefaultCellStyle.ForeColor = Color.Red;
                    // Freezing keeps the date column in view while the rate columns scroll
                    // horizontally.
                    dataGridView1.Columns["TRANSDATE"].Frozen = true;
                    for (int colno = 1; colno < dataGridView1.Columns.Count; colno++)
                    {
                        dataGridView1.Columns[colno].Width = 65;
                        dataGridView1.Columns[colno].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                        dataGridView1.Columns[colno].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    }
                    // Sorting is disabled on every column so the totals row stays last.
                    // PrintDetails relies on this when it writes a rule before the final row.
                    for (int i = 0; i < dataGridView1.Columns.Count; i++)
                    {
                        dataGridView1.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }
                    dataGridView1.Columns["TRANSDATE"].Width = 75;
                    dataGridView1.Columns["TRANSDATE"].HeaderText = "PurchDate";
                    dataGridView1.Columns["TRANSDATE"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                }
                else
                {
                    // Same pivot as day-wise, but with six leading descriptive columns. Rate pairs
                    // therefore start at index 6, and the grouping key is BILLNO instead of the
                    // date.
                    DataTable dt1 = new DataTable();
                    dt1.Columns.Add("BILLNO", typeof(string));
                    dt1.Columns.Add("TRANSDATE", typeof(DateTime));
                    dt1.Columns.Add("INVOICENO", typeof(string));
                    dt1.Columns.Add("INVOICEDATE", typeof(DateTime));
                    dt1.Columns.Add("ACCOUNTNAME", typeof(string));
                    dt1.Columns.Add("GSTIN", typeof(string));
                    for (int i = 0; i < gst_dt.Rows.Count; i++)
                    {
                        dt1.Columns.Add("PUR" + gst_dt.Rows[i]["gst"].ToString() + "%", typeof(decimal));
                        dt1.Columns.Add("GST" + gst_dt.Rows[i]["gst"].ToString() + "%", typeof(decimal));
                    }
                    dt1.Columns.Add("TOTPURAMT", typeof(decimal));
                    dt1.Columns.Add("TOTGSTAMT", typeof(decimal));
                    decimal pamt = 0, gst = 0;
                    var tot = new decimal[dt1.Columns.Count];
                    for (int i = 0; i < dt.Rows.Count; i++)
                    {
                        pamt = 0;
                        gst = 0;
                        dt1.Rows.Add();
                        dt1.Rows[dt1.Rows.Count - 1]["BILLNO"] = dt.Rows[i]["BILLNO"].ToString();
                        dt1.Rows[dt1.Rows.Count - 1]["TRANSDATE"] = dt.Rows[i]["TRANSDATE"].ToString();
                        dt1.Rows[dt1.Rows.Count - 1]["INVOICENO"] = dt.Rows[i]["INVOICENO"].ToString();
                        dt1.Rows[dt1.Rows.Count - 1]["INVOICEDATE"] = dt.Rows[i]["INVOICEDATE"].ToString();
                        dt1.Rows[dt1.Rows.Count - 1]["ACCOUNTNAME"] = dt.Rows[i]["ACCOUNTNAME"].ToString();
                        dt1.Rows[dt1.Rows.Count - 1]["GSTIN"] = dt.Rows[i]["GSTIN"].ToString();
                        // Consumes consecutive source rows for the same bill number; i is stepped
                        // back afterwards for the same reason as in the day-wise loop.
                        for (int j = i; j < dt.Rows.Count && dt.Rows[j]["BILLNO"].ToString() == dt1.Rows[dt1.Rows.Count - 1]["BILLNO"].ToString(); j++, i++)
                        {
                            for (int k = 1; k < dt1.Columns.Count; k++)
                            {
                                if (dt1.Columns[k].ToString() == "PUR" + dt.Rows[i]["gst"].ToString() + "%")
                                {
                                    dt1.Rows[dt1.Rows.Count - 1][k] = Convert.ToDecimal(dt.Rows[j]["AMOUNT"].ToString());
                                    dt1.Rows[dt1.Rows.Count - 1][k + 1] = Convert.ToDecimal(dt.Rows[j]["GSTAMT"].ToString());
                                    pamt += Convert.ToDecimal(dt.Rows[j]["AMOUNT"].ToString());
                                    gst += Convert.ToDecimal(dt.Rows[j]["GSTAMT"].ToString());
                                    tot[k] += Convert.ToDecimal(dt.Rows[j]["AMOUNT"].ToString());
                                    tot[k + 1] += Convert.ToDecimal(dt.Rows[j]["GSTAMT"].ToString());
                                    tot[tot.Length - 2] += Convert.ToDecimal(dt.Rows[j]["AMOUNT"].ToString());
                                    tot[tot.Length - 1] += Convert.ToDecimal(dt.Rows[j]["GSTAMT"].ToString());
                                    break;
                                }
                            }
                        }
                        dt1.Rows[dt1.Rows.Count - 1][dt1.Columns.Count - 2] = pamt;
                        dt1.Rows[dt1.Rows.Count - 1][dt1.Columns.Count - 1] = gst;
                        i--;
                    }
                    dt1.Rows.Add();
                    // The "Total" label is five characters long, so OpenSaleBill2Edit rejects this
                    // row, since it accepts only ten-character bill numbers.
                    dt1.Rows[dt1.Rows.Count - 1]["BILLNO"] = "Total";
                    // Totals start at column 6 because the first six columns hold text and dates.
                    for (int k = 6; k < dt1.Columns.Count; k++)
                    {
                        dt1.Rows[dt1.Rows.Count - 1][k] = tot[k];
                    }
                    dataGridView1.DataSource = dt1;
                    dataGridView1.Rows[dataGridView1.Rows.Count - 1].DefaultCellStyle.BackColor = Color.LightYellow;
                    dataGridView1.Rows[dataGridView1.Rows.Count - 1].DefaultCellStyle.ForeColor = Color.Red;
                    // Freezing GSTIN keeps it and every column to its left in view during
                    // horizontal scrolling.
                    dataGridView1.Columns["GSTIN"].Frozen = true;
                    for (int colno = 6; colno < dataGridView1.Columns.Count; colno++)
                    {
                        dataGridView1.Columns[colno].Width = 75;
                        dataGridView1.Columns[colno].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                        dataGridView1.Columns[colno].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    }
                    for (int i = 0; i < dataGridView1.Columns.Count; i++)
                    {
                        dataGridView1.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }
                    dataGridView1.Columns["BILLNO"].Width = 75;
                    dataGridView1.Columns["TRANSDATE"].Width = 75;
                    dataGridView1.Columns["ACCOUNTNAME"].Width = 150;
                    dataGridView1.Columns["GSTIN"].Width = 115;
                    dataGridView1.Columns["TRANSDATE"].HeaderText = "PurchDate";
                }
                // Restores the selection and current cell at the requested row, which is row 0 on
                // a plain Show.
                dataGridView1.Rows[p_StartingRownum].Selected = true;
                dataGridView1.CurrentCell = dataGridView1[0, p_StartingRownum];
                // Export and print stay disabled until a report has been shown, because both read
                // the grid.
                btnExcel.Enabled = true; btnPrint.Enabled = true;
            }
            else
            {
                MessageBox.Show("No data found for selected criteria", "message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                dtpFromDate.Focus();
            }
        }
        private void btnExcel_Click(object sender, EventArgs e)
        {
            string filename = string.Empty;
            string xlpath = @"C:\ASPLREPORTS\GST_Reports";
            if (!System.IO.Directory.Exists(xlpath))
            {
                System.IO.Directory.CreateDirectory(xlpath);
            }
            // Three header lines: the report title with the firm's GSTIN when one is set, the firm
            // name and address, and a line with the account, the mode and the date range.
            string[] arrHeader = new string[3];
            arrHeader[0] = "GST PURCHASE REPORT";
            if (MyGlobals.G_GSTIN.Length != 0)
            {
                arrHeader[0] += " [GSTIN " + MyGlobals.G_GSTIN + "]";
            }

            arrHeader[1] = MyGlobals.G_FIRMNAME + " " + MyGlobals.G_ADDRESS1 + " " + MyGlobals.G_ADDRESS2;
            arrHeader[2] = string.Empty;
            if (!string.IsNullOrEmpty(txtAccountCode.Text.Trim()))
            {
                arrHeader[2] += " Account :" + txtAccountName.Text;
            }
            if (ddlSummaryYN.SelectedIndex == 1)
            {
                arrHeader[2] += "Day wise summary";
            }
            else
            {
                arrHeader[2] += "Bill wise detail";
            }
            arrHeader[2] += " from " + dtpFromDate.Text.Trim() + " - " + dtpToDate.Text.Trim();
            // The file name is the prefix plus both picker dates as two-digit day, abbreviated
            // month name and four-digit year, joined by underscores, then _Summary or _BillWise.
            filename = xlpath + "\\GSTPurch_" + Convert.ToDateTime(dtpFromDate.Text).ToString("ddMMMyyyy") + "_" + Convert.ToDateTime(dtpToDate.Text).ToString("ddMMMyyyy");
            if (ddlSummaryYN.SelectedIndex == 1) filename += "_Summary";
            else filename += "_BillWise";
            // The grid is passed as shown, including its totals row.
            Utility.Export2Excel(dataGridView1, arrHeader, filename, "GST PURCHASE", progressBar1);
        }

        /// <summary>
        /// Builds the column header line from the grid's column names, each padded left to 11 and
        /// preceded by a bar. Every amount column thus takes 12 characters, so two rates (six
        /// amount columns with the totals) add 72 characters. v_len and the rule follow from the
        /// line's length.
        /// </summary>
        private void PrintHead()
        {
            pctr = 1;
            if (ddlSummaryYN.SelectedIndex == 0)
            {
                // These fixed headings are padded to the same field widths that PrintDetails pads
                // each bill-wise row to, so the bars line up.
                v_head1 = "Purchaseno|PurchDate|Invoiceno |InvDate |Supplier Name                |GSTIN          ";
                for (int i = 6; i < dataGridView1.Columns.Count; i++)
                {
                    v_head1 += "|" + dataGridView1.Columns[i].Name.PadLeft(11, ' ');
                }
            }
            else
            {
                // The day-wise header "INV DATE" is eight characters, matching the dd/MM/yy date
                // or padded "Total" that starts each printed row.
                v_head1 = "INV DATE";
                for (int i = 1; i < dataGridView1.Columns.Count; i++)
                {
                    v_head1 += "|" + dataGridView1.Columns[i].Name.PadLeft(11, ' ');
                }
            }
            v_len = v_head1.Length;
            v_hl = "=".PadRight(v_len, '=');
        }
        /// <summary>
        /// Writes the page heading and resets the line counter; it runs once at the start and again
        /// after each page break.
        /// </summary>
        private void PrintHeading()
        {
            v_dline = "\x0F ";
            // From page 2 onward the page number is printed before the firm name.
            if (pctr > 1)
                v_dline = v_dline + "Pg " + pctr.ToString();
            // Centring rule used for each heading line: padding to (v_len - length) / 2 + length
            // puts half the spare width before the text. For example, a 20-character line gets 40
            // leading spaces when v_len is 100. Text wider than v_len is left unpadded.
            v_dline += MyGlobals.G_FIRMNAME.PadLeft(((v_len - MyGlobals.G_FIRMNAME.Length) / 2) + MyGlobals.G_FIRMNAME.Length, ' ');
            sw.WriteLine(v_dline);
            v_dline = MyGlobals.G_ADDRESS1;
            if (MyGlobals.G_ADDRESS2.Length != 0)
            {
                v_dline = v_dline + ", " + MyGlobals.G_ADDRESS2;
            }
            if (MyGlobals.G_ADDRESS3.Length != 0)
            {
                v_dline = v_dline + ", " + MyGlobals.G_ADDRESS3;
            }
            v_dline = v_dline.PadLeft(((v_len - v_dline.Length) / 2) + v_dline.Length, ' ');
            sw.WriteLine(v_dline);
            v_dline = "GST Purchase Report";
            if (MyGlobals.G_GSTIN.Length != 0)
                v_dline = v_dline + " [GSTIN " + MyGlobals.G_GSTIN + "]";
            v_dline = v_dline + " from :";
            v_dline = v_dline + dtpFromDate.Value.ToString("dd.MM.yyyy") + " - " + dtpToDate.Value.ToString("dd.MM.yyyy");
            v_dline = v_dline.PadLeft(((v_len - v_dline.Length) / 2) + v_dline.Length, ' ');
            sw.WriteLine(v_dline);
            // Shows the account name only when a code was entered, otherwise "All"; bill type
            // index 0 prints as all bill types.
            v_dline = "Account(s) : " + (txtAccountCode.Text.Trim().Length != 0 ? txtAccountName.Text : "All");
            v_dline = v_dline + ", " + (ddlbilltype.SelectedIndex == 0 ? "All bill types" : "Bill Type :" + ddlbilltype.Text);
            v_dline = v_dline.PadLeft(((v_len - v_dline.Length) / 2) + v_dline.Length, ' ');
            sw.WriteLine(v_dline);
            sw.WriteLine(v_hl);
            sw.WriteLine(v_head1);
            sw.WriteLine(v_hl);
            lctr = 0;
        }
        /// <summary>
        /// Prints each grid row as a fixed-width line and treats the last row as the totals row by
        /// writing a rule above it. It ends with a closing rule and a form feed.
        /// </summary>
        private void PrintDetails()
        {
            if (ddlSummaryYN.SelectedIndex == 0)
            {
                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                {
                    if (i == dataGridView1.Rows.Count - 1) { sw.WriteLine(v_hl); }
                    v_dline = dataGridView1.Rows[i].Cells["BILLNO"].Value.ToString().PadRight(10, ' ') + "|";
                    // Empty cells, such as the date on the totals row, give blank text, so the
                    // date is formatted only when present. The space before the bar keeps this
                    // field as wide as the PurchDate heading.
                    v_dline += (dataGridView1.Rows[i].Cells["TRANSDATE"].Value.ToString().Trim().Length != 0 ? Convert.ToDateTime(dataGridView1.Rows[i].Cells["TRANSDATE"].Value.ToString()).ToString("dd/MM/yy") : "").PadRight(8, ' ') + " |";
                    // Padding and then taking the first 10 characters forces exactly 10
                    // characters, cutting long invoice numbers; the supplier name gets the same
                    // treatment at 29.
                    v_dline += dataGridView1.Rows[i].Cells["invoiceno"].Value.ToString().PadRight(10, ' ').Substring(0, 10) + "|";
                    v_dline += (dataGridView1.Rows[i].Cells["invoicedate"].Value.ToString().Trim().Length != 0 ? Convert.ToDateTime(dataGridView1.Rows[i].Cells["invoicedate"].Value.ToString()).ToString("dd/MM/yy") : "").PadRight(8, ' ') + "|";
                    v_dline += dataGridView1.Rows[i].Cells["ACCOUNTNAME"].Value.ToString().PadRight(29, ' ').Substring(0, 29) + "|";
                    v_dline += (dataGridView1.Rows[i].Cells["GSTIN"].Value.ToString().Trim().Length != 0 ? dataGridView1.Rows[i].Cells["GSTIN"].Value.ToString() : "".PadLeft(15, ' '));

                    for (int colnum = 6; colnum < dataGridView1.Columns.Count; colnum++)
                    {
                        v_dline += "|";
                        v_dline += (dataGridView1.Rows[i].Cells[colnum].Value.ToString().Trim().Length != 0 ? dataGridView1.Rows[i].Cells[colnum].Value.ToString() : "").PadLeft(11, ' ');
                    }
                    sw.WriteLine(v_dline);
                    // After 55 detail lines since the last heading, the page is closed with a
                    // rule, a right-aligned continuation note and a form feed. PrintHeading then
                    // starts the next page and resets lctr.
                    if (++lctr >= 55)
                    {
                        pctr += 1;
                        sw.WriteLine(v_hl);
                        v_dline = "Cont'd to Pg " + pctr.ToString();
                        sw.WriteLine(v_dline.PadLeft(v_len, ' '));
                        sw.WriteLine("\x0C");
                        PrintHeading();
                    }
                }
            }
            else
            {
                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                {
                    v_dline = string.Empty;
                    if (i == dataGridView1.Rows.Count - 1)
                    {
                        sw.WriteLine(v_hl);
                        // The totals row has no date, so "Total" padded to eight characters takes
                        // its place.
                        v_dline = "Total".PadRight(8, ' ');
                    }
                    else
                    {
                        v_dline += Convert.ToDateTime(dataGridView1.Rows[i].Cells["transdate"].Value.ToString()).ToString("dd/MM/yy");
                    }
                    for (int colnum = 1; colnum < dataGridView1.Columns.Count; colnum++)
                    {
                        v_dline += "|";
                        v_dline += (dataGridView1.Rows[i].Cells[colnum].Value.ToString().Trim().Length != 0 ? dataGridView1.Rows[i].Cells[colnum].Value.ToString() : "").PadLeft(11, ' ');
                    }
                    sw.WriteLine(v_dline);
                    if (++lctr >= 55)
                    {
                        pctr += 1;
                        sw.WriteLine(v_hl);
                        v_dline = "Cont'd to Pg " + pctr.ToString();
                        sw.WriteLine(v_dline.PadLeft(v_len, ' '));
                        sw.WriteLine("\x0C");
                        PrintHeading();
                    }
                }
            }
            sw.WriteLine(v_hl);
            sw.WriteLine("\x0C");
        }
        /// <summary>
        /// Order matters: PrintHead sets the width that PrintHeading and PrintDetails pad to. The
        /// file is closed before it is handed to the printer routine.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // Uses one file per user ID, so each print overwrites that user's previous file.
                v_prnfilename = @"C:\ASPLREPORTS\GSTPurchaseReport_" + MyGlobals.G_USERID + ".txt";
                sw = new StreamWriter(v_prnfilename);
                PrintHead();
                PrintHeading();
                PrintDetails();
                sw.Close();sw.Dispose();
                RawPrinterHelper.SendFileToPrinter(MyGlobals.G_DEFAULTPRN, v_prnfilename);
                MessageBox.Show("Report sent to printer");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // A closed StreamWriter reports a null BaseStream, so this closes the writer only
                // when an exception left it open.
                if (sw != null && sw.BaseStream != null) sw.Close();
            }
        }
        /// <summary>
        /// While vf is false, Enter moves focus to the next control as Tab would; otherwise keys
        /// are handled normally.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (vf == false)
            {
                if (msg.WParam.ToInt32() == (int)Keys.Enter)
                {
                    SendKeys.Send("{Tab}");
                    return true;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        /// <summary>
        /// Draws a 1-based row number in the row header, zero-padded to the digit count of the row
        /// total, so row 5 of 120 shows as "005". The header is widened to fit the text plus 20
        /// pixels but is never narrowed.
        /// </summary>
        private void dataGridView1_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            string rownum = (e.RowIndex + 1).ToString();
            for (; rownum.Length < dataGridView1.RowCount.ToString().Length; rownum = "0" + rownum) ;
            SizeF size = e.Graphics.MeasureString(rownum, this.Font);
            if (dataGridView1.RowHeadersWidth < (int)(size.Width + 20)) dataGridView1.RowHeadersWidth = (int)(size.Width + 20);
            Brush b = SystemBrushes.ControlText;
            e.Graphics.DrawString(rownum, this.Font, b, e.RowBounds.Location.X + 15, e.RowBounds.Location.Y + ((e.RowBounds.Height - size.Height) / 2));
        }

        /// <summary>
        /// Escape closes the form. Enter opens the current bill only in bill-wise mode, since
        /// day-wise rows have no BILLNO column.
        /// </summary>
        private void dataGridView1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            { Close(); }
            else if (e.KeyCode == Keys.Return && ddlSummaryYN.SelectedIndex == 0)
            { OpenSaleBill2Edit(); }
        }
        /// <summary>
        /// Opens the selected bill modally in the purchase form when its number is ten characters
        /// long; the totals row and other lengths get a message instead. The row index is saved
        /// first so the report can return to it.
        /// </summary>
        private void OpenSaleBill2Edit()
        {
            var _SuppInvno = dataGridView1.CurrentRow.Cells["BILLNO"].Value.ToString();
            if (_SuppInvno.Length == 10)
            {
                v_StartRownum = dataGridView1.CurrentRow.Index;
                var objPurch = new Purchase(_SuppInvno);
                objPurch.Closing += new System.ComponentModel.CancelEventHandler(ObjPurch_Closing);
                objPurch.ShowDialog();
            }
            else { MessageBox.Show("Please select proper billno", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information); }
        }
        /// <summary>
        /// Reruns the report when the purchase form closes, so edits show up with the same row
        /// selected.
        /// </summary>
        private void ObjPurch_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        { 
            ShowReport(v_StartRownum); 
        }
        /// <summary>
        /// Lets Enter reach the grid's KeyDown handler instead of being turned into Tab.
        /// </summary>
        private void dataGridView1_Enter(object sender, EventArgs e)
        { vf = true; }
        private void dataGridView1_Leave(object sender, EventArgs e)
        { vf = false; }
        private void dataGridView1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (ddlSummaryYN.SelectedIndex == 0) OpenSaleBill2Edit();
        }
        /// <summary>
        /// Opens the account help list seeded with the typed code; its Closing event returns the
        /// user's choice.
        /// </summary>
        private void DisplayAccounts()
        {
            Help_AccountList objAccountHelpList = new Help_AccountList(txtAccountCode.Text, (string)null);
            objAccountHelpList.Closing += new System.ComponentModel.CancelEventHandler(objAccountHelpList_Closing);
            objAccountHelpList.ShowDialog();
        }
        protected void objAccountHelpList_Closing(Object sender, System.EventArgs e)
        {
            Help_AccountList hl = (Help_AccountList)sender;
            // Only a choice confirmed with Enter or double-click is copied; the Tab keystroke then
            // moves focus on from the code box.
            if (hl.v_KeyPressed == "ENTER" || hl.v_KeyPressed == "DOUBLECLICK")
            {
                txtAccountCode.Text = hl.v_AccountCode;
                SendKeys.Send("{TAB}");
            }
        }
        /// <summary>
        /// Looks up the typed code for the current financial year and shows "name,address1" beside
        /// it. An unknown code raises a message and returns focus to the box. An empty code just
        /// clears the name, and ShowReport then applies no account filter.
        /// </summary>
        private void txtAccountCode_Leave(object sender, EventArgs e)
        {
            txtAccountName.Text = string.Empty;
            if (txtAccountCode.Text.Trim().Length != 0)
            {
                DataTable dt = new DataTable();
                Property.FY = MyGlobals.G_FY;
                Property.ACCOUNTCODE = txtAccountCode.Text;
                Property.XDT1 = Convert.ToDateTime(MyGlobals.G_FYFROM);
                dt = ObjSml.Common_AccountDetails(Property);
                if (dt.Rows.Count > 0)
                {
                    txtAccountName.Text = dt.Rows[0]["ACCOUNTNAME"].ToString() + "," + dt.Rows[0]["ADDRESS1"].ToString();
                }
                else
                {
                    MessageBox.Show("Invalid Account Code", "Press F1 for Help", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtAccountCode.Focus();
                }
            }
            else
            {
                txtAccountName.Text = string.Empty;
            }
        }
        private void txtAccountCode_KeyDown(object sender, KeyEventArgs e)
        {
            // F1 opens the help list, Escape closes the form, and Up moves focus back with
            // Shift+Tab.
            if (e.KeyCode.ToString() == "F1")
            {
                DisplayAccounts();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
            else if (e.KeyCode == Keys.Up)
            {
                SendKeys.Send("+{tab}");
            }
        }

        /// <summary>
        /// Shared by all three buttons so that Enter on them is not turned into Tab.
        /// </summary>
        private void btnExcel_Enter(object sender, EventArgs e)
        {vf = true; }

        private void btnExcel_Leave(object sender, EventArgs e)
        { vf = false; }

        private void txtAccountCode_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            DisplayAccounts();
        }

        /// <summary>
        /// Defaults to all bill types and the day-wise summary.
        /// </summary>
        private void VatPurchaseReport_Load(object sender, EventArgs e)
        {
            ddlbilltype.SelectedIndex = 0;
            ddlSummaryYN.SelectedIndex = 1;
        }
    }
}
