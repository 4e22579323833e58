/*
 * Produces a GST sales report for the financial year held in MyGlobals.G_FY. ShowReport first
 * reads the distinct combined CGST, SGST and IGST rates in the date range, then runs a day-wise or
 * bill-wise query and pivots it into a grid. The grid has a sale and a tax column per rate, row
 * totals and a closing total row. The bound grid feeds both outputs: Excel hands it to
 * Utility.Export2Excel, while Print lays it out as paged fixed-width text sent to the default
 * printer. Enter or double-click on a bill row opens that bill, and closing it reruns ShowReport
 * at the same row.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using QuaraVexBal;
using QuaraVexPal;

namespace QuaraVex.Reports
{
    public partial class VatSalesReport : Form
    {
        #region "Variables & Constants"
        /// <summary>
        /// Index of the grid row whose bill was opened, handed back to ShowReport when the Sales
        /// dialog closes so the reloaded grid reselects it.
        /// </summary>
        private int v_StartRownum;
        
        /// <summary>
        /// Width in characters of the printed header line, set by PrintHead; headings are centred
        /// within it and the rule line and page-continuation note are sized by it.
        /// </summary>
        private int v_len;
        /// <summary>
        /// Detail lines written on the current printed page; PrintHeading resets it to 0 and
        /// PrintDetails starts a new page when it reaches 55.
        /// </summary>
        private int lctr;
        /// <summary>
        /// Printed column header row, built by PrintHead from the grid's column names.
        /// </summary>
        private string v_head1;
        /// <summary>
        /// A row of '=' as long as the header line, written around the header, before the total row
        /// and at each page end.
        /// </summary>
        private string v_hl;
        private string v_dline;
        /// <summary>
        /// Path of the text file the print run writes and then sends to the printer; the name
        /// depends only on the user ID, so each run overwrites that user's previous file.
        /// </summary>
        private string v_prnfilename;
        /// <summary>
        /// Writer shared by PrintHeading and PrintDetails; btnPrint_Click opens it before they run
        /// and closes it afterwards.
        /// </summary>
        private System.IO.StreamWriter sw;
        /// <summary>
        /// True while the grid or a button has focus; ProcessCmdKey turns Enter into Tab only while
        /// it is false.
        /// </summary>
        private bool vf = false;
        /// <summary>
        /// Current printed page number; PrintHead sets it to 1 and each page break increments it
        /// before the heading is reprinted.
        /// </summary>
        private int pctr = 1;
        /// <summary>
        /// ShowReport reuses this buffer, first for the rate query and then for the data query.
        /// </summary>
        private string v_SqlQuery = string.Empty;
        DataSet ds = new DataSet();
        DataSet dsCompany = new DataSet();
        DataSet dsTradeTax = new DataSet();
        /// <summary>
        /// Parameter holder filled in txtAccountCode_Leave for the account lookup that ObjSml
        /// performs.
        /// </summary>
        PropertyCls Property = new PropertyCls();
        SelectFromMasterList ObjSml = new SelectFromMasterList();
        /// <summary>
        /// Runs ShowReport's SQL and returns the results as DataTables.
        /// </summary>
        SqlHelp ObjSqlHelp = new SqlHelp();
        #endregion

        #region "Constructor"
        public VatSalesReport()
        {
            InitializeComponent();
        }
        #endregion

        #region "Methods"
        /// <summary>
        /// Clears the focus flag and unbinds the grid, then selects Bill Wise Details in the mode
        /// list.
        /// </summary>
        private void Reset()
        {
            vf = false;
            dataGridView1.DataSource = null;
            ddlSummaryYN.SelectedIndex = 0;
        }

        /// <summary>
        /// Doubles each single quote so the value can sit inside a quoted SQL literal, so AB'C
        /// becomes AB''C; a null value becomes an empty string.
        /// </summary>
        private static string SqlText(string p_Value)
        {
            return p_Value == null ? string.Empty : p_Value.Replace("'", "''");
        }
        #endregion

        #region "Events"
        private void btnShow_Click(object sender, EventArgs e)
        {
            // A fresh Show starts the selection at the first row.
            ShowReport(0);            
        }

        /// <summary>
        /// Rebuilds the grid from two queries using the current filter controls; p_StartingRownum
        /// is the row to select afterwards. Excel and Print are enabled only when the rate query
        /// returns rows; otherwise a message is shown and the grid stays empty.
        /// </summary>
        private void ShowReport(int p_StartingRownum)
        {
            dataGridView1.DataSource = null;
            // The rate list fixes the pivot's columns: each distinct sum of the three GST rates,
            // nulls counted as 0 and cast to two decimals. For example, cgst 2.5 and sgst 2.5 give
            // 5.00, which later names the columns SALE5.00% and GST5.00%.
            v_SqlQuery = "SELECT DISTINCT cast(ISNULL(H.cgst, 0) + ISNULL(H.sgst, 0) + ISNULL(H.igst, 0) as decimal(6,2)) gst";
            v_SqlQuery += " FROM HISTORY H join ITEMMASTER I ON H.ITEMCODE=I.ITEMCODE ";
            v_SqlQuery += " JOIN SALESMASTER S ON H.BILLNO = S.BILLNO  and h.fy=s.fy";
            v_SqlQuery += " WHERE TTYPE ='S' and s.fy='" + MyGlobals.G_FY + "'";
            // Style 102 turns each stored date into a yyyy.mm.dd string, and the picker values are
            // formatted the same way, so the text comparison follows date order, ignores time of
            // day and includes both end dates.
            v_SqlQuery = v_SqlQuery + " AND CONVERT(VARCHAR(20),H.TRANSDATE,102) BETWEEN '" + Convert.ToDateTime(dtpFromDate.Text).ToString("yyyy.MM.dd") + "' AND '" + Convert.ToDateTime(dtpToDate.Text).ToString("yyyy.MM.dd") + "'";
            if (txtAccountCode.Text.Trim().Length != 0)
                v_SqlQuery += " AND H.ACCOUNTCODE='" + SqlText(txtAccountCode.Text) + "'";
            v_SqlQuery += " ORDER BY gst";
            // Only year, dates and account filter this list; the bill-type choice is applied to
            // the data query alone.
            DataTable dtgst = ObjSqlHelp.U_ExecuteQueryDataTable(v_SqlQuery);
            if (dtgst.Rows.Count > 0)
            {
                // Index 1 is Day Wise Summary: one row per date and combined rate, with the
                // taxable amount (rate times quantity less discount) and the summed tax amounts.
                if (ddlSummaryYN.SelectedIndex == 1)
                {
                    v_SqlQuery = " SELECT H.TRANSDATE";
                    v_SqlQuery += "      ,cast(ISNULL(H.cgst, 0) + ISNULL(H.sgst, 0) + ISNULL(H.igst, 0) as decimal(6,2)) AS gst";
                    v_SqlQuery += "      ,cast(SUM((basicrate * qty )-isnull(h.DiscAmt,0)) as decimal(9,2))AMOUNT";
                    v_SqlQuery += "      ,SUM(ISNULL(H.cgstamt, 0) + ISNULL(H.sgstamt, 0)+ ISNULL(H.igstamt, 0)) AS GSTAmt";
                    v_SqlQuery += " FROM HISTORY H JOIN ITEMMASTER I ON H.ITEMCODE=I.ITEMCODE AND H.TTYPE='S' ";
                    v_SqlQuery += " JOIN SALESMASTER S ON H.BILLNO=S.BILLNO  and h.fy=s.fy";
                    v_SqlQuery += " JOIN ACCOUNTMASTER A ON S.ACCOUNTCODE=A.ACCOUNTCODE ";
                    v_SqlQuery += " WHERE TTYPE ='S' and h.fy='" + MyGlobals.G_FY + "'";
                    v_SqlQuery = v_SqlQuery + " AND CONVERT(VARCHAR(20),H.TRANSDATE,102) BETWEEN  '" + Convert.ToDateTime(dtpFromDate.Text).ToString("yyyy.MM.dd") + "' AND '" + Convert.ToDateTime(dtpToDate.Text).ToString("yyyy.MM.dd") + "'";
                    if (txtAccountCode.Text.Trim().Length != 0)
                        v_SqlQuery += " AND H.ACCOUNTCODE='" + SqlText(txtAccountCode.Text) + "'";
                    // Bill type is judged by the account: GST Bills keeps accounts with a GSTIN,
                    // Non-GST Bills those without, and All Bills adds no condition.
                    if (ddlbilltype.SelectedIndex == 1) v_SqlQuery += " AND a.GSTIN is not null";
                    else if (ddlbilltype.SelectedIndex == 2) v_SqlQuery += " AND a.GSTIN is null";
                    v_SqlQuery += " GROUP BY H.TRANSDATE";
                    v_SqlQuery += "         ,ISNULL(H.cgst, 0) + ISNULL(H.sgst, 0)+ ISNULL(H.igst, 0)";
                    // Ordering by date keeps each day's rows together, which the pivot loop below
                    // depends on.
                    v_SqlQuery += " ORDER BY H.TRANSDATE,ISNULL(H.cgst, 0) + ISNULL(H.sgst, 0)+ ISNULL(H.igst, 0)";
                }
                else
                {
                    // Bill-wise detail: one row per bill and rate, with the account name followed
                    // by its non-blank address lines, joined by commas.
                    v_SqlQuery = " SELECT H.TRANSDATE";
                    v_SqlQuery += "       ,H.BILLNO";
                    v_SqlQuery += "       ,A.ACCOUNTNAME + LTRIM(CASE WHEN LEN(LTRIM(RTRIM(ISNULL(A.ADDRESS1, '')))) = 0 THEN ' ' ELSE ',' + ISNULL(A.ADDRESS1, '') END) +";
                    v_SqlQuery += "        LTRIM(CASE WHEN LEN(LTRIM(RTRIM(ISNULL(A.ADDRESS2, '')))) <> 0 THEN ',' + ISNULL(A.ADDRESS2, '') ELSE ' ' END) ACCOUNTNAME";
                    v_SqlQuery += "       ,A.GSTIN";
                    v_SqlQuery += "       ,cast(ISNULL(H.cgst, 0) + ISNULL(H.sgst, 0) + ISNULL(H.igst, 0) as decimal(6,2)) AS gst";
                    v_SqlQuery += "       ,cast(SUM((basicrate * qty )-isnull(h.DiscAmt,0)) as decimal(9,2))AMOUNT";
                    v_SqlQuery += "       ,SUM(ISNULL(H.cgstamt, 0) + ISNULL(H.sgstamt, 0)+ ISNULL(H.igstamt, 0)) AS GSTAmt";
                    v_SqlQuery += " FROM HISTORY H JOIN ITEMMASTER I ON H.ITEMCODE=I.ITEMCODE AND H.TTYPE='S' ";
                    v_SqlQuery += " JOIN SALESMASTER S ON H.BILLNO=S.BILLNO  and h.fy=s.fy";
                    v_SqlQuery += " JOIN ACCOUNTMASTER A ON S.ACCOUNTCODE=A.ACCOUNTCODE ";
                    v_SqlQuery += " WHERE TTYPE ='S' and h.fy='" + MyGlobals.G_FY + "'";
                    if (txtAccountCode.Text.Trim().Length != 0)
                        v_SqlQuery += " AND H.ACCOUNTCODE='" + SqlText(txtAccountCode.Text) + "'";
                    if (ddlbilltype.SelectedIndex == 1) v_SqlQuery += " AND a.GSTIN is not null";
                    else if (ddlbilltype.SelectedIndex == 2) v_SqlQuery += " AND a.GSTIN is null";
                    v_SqlQuery = v_SqlQuery + " AND CONVERT(VARCHAR(20),H.TRANSDATE,102) BETWEEN  '" + Convert.ToDateTime(dtpFromDate.Text).ToString("yyyy.MM.dd") + "' AND '" + Convert.ToDateTime(dtpToDate.Text).ToString("yyyy.MM.dd") + "'";
                    if (txtAccountCode.Text.Trim().Length != 0)
                        v_SqlQuery += " AND H.ACCOUNTCODE='" + SqlText(txtAccountCode.Text) + "'";
                    v_SqlQuery += " GROUP BY H.TRANSDATE";
                    v_SqlQuery += "       ,H.BILLNO";
                    v_SqlQuery += "       ,A.ACCOUNTNAME";
                    v_SqlQuery += "       ,A.ADDRESS1";
                    v_SqlQuery += "       ,A.ADDRESS2";
                    v_SqlQuery += "       ,A.GSTIN";
                    v_SqlQuery += "       ,ISNULL(H.cgst, 0) + ISNULL(H.sgst, 0)+ ISNULL(H.igst, 0)";
                    // Ordering by date and bill number keeps each bill's rows adjacent for the
                    // pivot loop.
                    v_SqlQuery += " ORDER BY H.TRANSDATE,H.BILLNO";
                }
                DataTable dtdata = ObjSqlHelp.U_ExecuteQueryDataTable(v_SqlQuery);

                string[] strgst = new string[dtgst.Rows.Count];
                for (int c = 0; c < dtgst.Rows.Count; c++)
                {
                    strgst[c] = dtgst.Rows[c]["gst"].ToString();
                }
                if (ddlSummaryYN.SelectedIndex == 1)
                {
                    // Pivoted layout: TRANSDATE, then a SALE/GST pair for each rate in ascending
                    // order, then TOTSALAMT and TOTGSTAMT. With rates 5.00 and 12.00 that makes
                    // seven columns, with SALE5.00% at index 1 and its GST column right after it
                    // at index 2.
                    DataTable dttable = new DataTable();
                    dttable.Columns.Add("TRANSDATE", typeof(DateTime));
                    for (int t = 0; t < dtgst.Rows.Count; t++)
                    {
                        dttable.Columns.Add("SALE" + dtgst.Rows[t]["gst"].ToString() + "%", typeof(decimal));
                        dttable.Columns.Add("GST" + dtgst.Rows[t]["gst"].ToString() + "%", typeof(decimal));
                    }
                    dttable.Columns.Add("TOTSALAMT", typeof(decimal));
                    dttable.Columns.Add("TOTGSTAMT", typeof(decimal));
                    decimal decsalamt = 0;
                    decimal decgstamt = 0;
                    // Running column totals indexed like the table's columns; index 0 stays unused
                    // and the last two slots collect the grand totals.
                    Decimal[] decTotTax = new decimal[dttable.Columns.Count];
                    // Each pass of the outer loop builds one output row for one date.
                    for (int i = 0; i < dtdata.Rows.Count; i++)
                    {
                        decsalamt = 0;
                        decgstamt = 0;
                        dttable.Rows.Add();
                        dttable.Rows[dttable.Rows.Count - 1]["TRANSDATE"] = dtdata.Rows[i]["TRANSDATE"].ToString();
                        // The inner loop advances j and i together over rows with the same date.
                        // On the first differing row it breaks with i already on that row, and the
                        // i-- below cancels the outer increment so that row starts the next group.
                        // With dates D1, D1, D2, the first pass consumes rows 0 and 1 and the next
                        // pass starts at row 2.
                        for (int j = i; j < dtdata.Rows.Count; j++, i++)
                        {
                            if (dtdata.Rows[j]["TRANSDATE"].ToString() != dttable.Rows[dttable.Rows.Count-1]["TRANSDATE"].ToString())
                                break;
                            // Finds the SALE column for this row's rate and fills it and the tax
                            // column beside it; a rate with no matching column adds nothing.
                            for (int col = 1; col < dttable.Columns.Count; col++)
                            {
                                if (dttable.Columns[col].ToString() == ("SALE" + dtdata.Rows[i]["gst"].ToString() + "%"))
                                {
                                    dttable.Rows[dttable.Rows.Count - 1][col] = Convert.ToDecimal(dtdata.Rows[j]["AMOUNT"].ToString());
                                    dttable.Rows[dttable.Rows.Count - 1][col + 1] = Convert.ToDecimal(dtdata.Rows[j]["GSTAMT"].ToString());
                                    decsalamt += Convert.ToDecimal(dtdata.Rows[j]["AMOUNT"].ToString());
                                    decgstamt += Convert.ToDecimal(dtdata.Rows[j]["GSTAMT"].ToString());
                                    decTotTax[col] += Convert.ToDecimal(dtdata.Rows[j]["AMOUNT"].ToString());
                                    decTotTax[col + 1] += Convert.ToDecimal(dtdata.Rows[j]["GSTAMT"].ToString());
                                    decTotTax[decTotTax.Length - 2] += Convert.ToDecimal(dtdata.Rows[j]["AMOUNT"].ToString());
                                    decTotTax[decTotTax.Length - 1] += Convert.ToDecimal(dtdata.Rows[j]["GSTAMT"].ToString());
                                    break;
                                }
                            }
                        }
                        // The last two cells of the row get the day's totals across all rates.
                        dttable.Rows[dttable.Rows.Count - 1][dttable.Columns.Count - 2] = decsalamt;
                        dttable.Rows[dttable.Rows.Count - 1][dttable.Columns.Count - 1] = decgstamt;
                        i--;
                    }
                    //for total row
                    dttable.Rows.Add();
                    // The closing row copies the accumulated totals; its date cell is left empty.
                    for (int t = 1; t < dttable.Columns.Count; t++)
                    {
                        dttable.Rows[dttable.Rows.Count - 1][t] = decTotTax[t];
                    }
                    dataGridView1.DataSource = dttable;

                    // Rows.Count - 1 is the total row, since AllowUserToAddRows is false and no
                    // new-row placeholder follows it.
                    dataGridView1.Rows[dataGridView1.Rows.Count - 1].DefaultCellStyle.BackColor = Color.LightYellow;
                    dataGridView1.Rows[dataGridView1.Rows.Count - 1].DefaultCellStyle.ForeColor = Color.Red;

                    // Freezing the date column keeps it visible while the rate columns scroll
                    // sideways.
                    dataGridView1.Columns["TRANSDATE"].Frozen = true;

                    for (int i = 1; i < dataGridView1.Columns.Count; i++)
                    {
                        dataGridView1.Columns[i].Width = 65;
                        dataGridView1.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleLeft;
                        dataGridView1.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
                    }
                    for (int i = 0; i < dataGridView1.Columns.Count; i++)
                    {
                        dataGridView1.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                        
                    }
                    dataGridView1.Columns["TRANSDATE"].Width = 75;
                    dataGridView1.Columns["TRANSDATE"].HeaderText = "SaleDate";
                    dataGridView1.Columns["TRANSDATE"].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleCenter;
                }
                else//for bill wise detail
                {
                    // Same pivot keyed on bill number: the first four columns describe the bill,
                    // so rate columns start at index 4, and the totals and formatting loops below
                    // start there too.
                    DataTable dttable = new DataTable();
                    dttable.Columns.Add("BILLNO", typeof(string));
                    dttable.Columns.Add("TRANSDATE", typeof(DateTime));
                    dttable.Columns.Add("ACCOUNTNAME", typeof(string));
                    dttable.Columns.Add("GSTIN", typeof(string));
                    for (int t = 0; t < dtgst.Rows.Count; t++)
                    {
                        dttable.Columns.Add("SALE" + dtgst.Rows[t]["gst"].ToString() + "%", typeof(decimal));
                        dttable.Columns.Add("GST" + dtgst.Rows[t]["gst"].ToString() + "%", typeof(decimal));
                    }
                    dttable.Columns.Add("TOTSALAMT", typeof(decimal));
                    dttable.Columns.Add("TOTGSTAMT", typeof(decimal));
                    decimal decsalamt = 0;
                    decimal decgstamt = 0;
                    Decimal[] decTotTax = new decimal[dttable.Columns.Count];
                    for (int i = 0; i < dtdata.Rows.Count; i++)
                    {
                        decsalamt = 0;
                        decgstamt = 0;
                        dttable.Rows.Add();
                        dttable.Rows[dttable.Rows.Count - 1]["BILLNO"] = dtdata.Rows[i]["BILLNO"].ToString();
                        dttable.Rows[dttable.Rows.Count - 1]["TRANSDATE"] = dtdata.Rows[i]["TRANSDATE"].ToString();
                        dttable.Rows[dttable.Rows.Count - 1]["ACCOUNTNAME"] = dtdata.Rows[i]["ACCOUNTNAME"].ToString();
                        dttable.Rows[dttable.Rows.Count - 1]["GSTIN"] = dtdata.Rows[i]["GSTIN"].ToString();

                        // Groups by BILLNO the same way the summary groups by date: i moves with
                        // j, and the i-- after the loop returns it to the first row of the next
                        // bill.
                        for (int j = i; j < dtdata.Rows.Count; j++, i++)
                        {
                            if (dtdata.Rows[j]["BILLNO"].ToString() != dttable.Rows[dttable.Rows.Count-1]["BILLNO"].ToString())
                                break;
                            for (int col = 1; col < dttable.Columns.Count; col++)
                            {
                                if (dttable.Columns[col].ToString() == ("SALE" + dtdata.Rows[i]["gst"].ToString() + "%"))
                                {
                                    dttable.Rows[dttable.Rows.Count - 1][col] = Convert.ToDecimal(dtdata.Rows[j]["AMOUNT"].ToString());
                                    dttable.Rows[dttable.Rows.Count - 1][col + 1] = Convert.ToDecimal(dtdata.Rows[j]["GSTAMT"].ToString());
                                    decsalamt += Convert.ToDecimal(dtdata.Rows[j]["AMOUNT"].ToString());
                                    decgstamt += Convert.ToDecimal(dtdata.Rows[j]["GSTAMT"].ToString());
                                    decTotTax[col] += Convert.ToDecimal(dtdata.Rows[j]["AMOUNT"].ToString());
                                    decTotTax[col + 1] += Convert.ToDecimal(dtdata.Rows[j]["GSTAMT"].ToString());
                                    decTotTax[decTotTax.Length - 2] += Convert.ToDecimal(dtdata.Rows[j]["AMOUNT"].ToString());
                                    decTotTax[decTotTax.Length - 1] += Convert.ToDecimal(dtdata.Rows[j]["GSTAMT"].ToString());
                                    break;
                                }
                            }
                        }
                        dttable.Rows[dttable.Rows.Count - 1][dttable.Columns.Count - 2] = decsalamt;
                        dttable.Rows[dttable.Rows.Count - 1][dttable.Columns.Count - 1] = decgstamt;
                        i--;
                    }
                    //for total row
                    dttable.Rows.Add();
                    // OpenSaleBill2Edit refuses to open this row.
                    dttable.Rows[dttable.Rows.Count - 1]["BILLNO"] = "Total";
                    // Columns 0 to 3 carry no totals; the Total label sits in BILLNO and amounts
                    // start at the first rate column.
                    for (int t = 4; t < dttable.Columns.Count; t++)
                    {
                        dttable.Rows[dttable.Rows.Count - 1][t] = decTotTax[t];
                    }
                    dataGridView1.DataSource = dttable;

                    dataGridView1.Rows[dataGridView1.Rows.Count - 1].DefaultCellStyle.BackColor = Color.LightYellow;
                    dataGridView1.Rows[dataGridView1.Rows.Count - 1].DefaultCellStyle.ForeColor = Color.Red;

                    // Freezing GSTIN pins all four descriptive columns, since a frozen column also
                    // freezes every column to its left.
                    dataGridView1.Columns["GSTIN"].Frozen = true;

                    // Amount columns are right-aligned at a fixed width.
                    for (int i = 4; i < dataGridView1.Columns.Count; i++)
                    {
                        dataGridView1.Columns[i].Width = 75;
                        dataGridView1.Columns[i].HeaderCell.Style.Alignment = DataGridViewContentAlignment.MiddleRight;
                        dataGridView1.Columns[i].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    }
                    for (int i = 0; i < dataGridView1.Columns.Count; i++)
                    {
                        dataGridView1.Columns[i].SortMode = DataGridViewColumnSortMode.NotSortable;
                    }
                    dataGridView1.Columns["BILLNO"].Width = 75;
                    dataGridView1.Columns["TRANSDATE"].Width = 75;
                    dataGridView1.Columns["ACCOUNTNAME"].Width = 150;
                    dataGridView1.Columns["GSTIN"].Width = 115;
                    dataGridView1.Columns["TRANSDATE"].HeaderText = "SaleDate";
                }
                // p_StartingRownum is 0 on the first show, and the edited row's index after a bill
                // edit. An index beyond the reloaded grid falls back to the first row.
                if (p_StartingRownum >= dataGridView1.Rows.Count) p_StartingRownum = 0;
                // The grid always holds at least the total row at this point, so index 0 exists.
                dataGridView1.Rows[p_StartingRownum].Selected = true;

                // Setting CurrentCell scrolls that row into view and makes it the row
                // OpenSaleBill2Edit reads.
                dataGridView1.CurrentCell = dataGridView1[0, p_StartingRownum];
                btnExcel.Enabled = true;
                btnPrint.Enabled = true;
            }
            else
            {
                // Reached when no sale matches the year, range and account; the grid was already
                // cleared at the start.
                MessageBox.Show("No data found for selected criteria", "message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                dtpFromDate.Focus();
            }
        }

        /// <summary>
        /// Exports the grid as it stands into C:\ASPLREPORTS\GST_Reports, creating that folder if
        /// needed.
        /// </summary>
        private void btnExcel_Click(object sender, EventArgs e)
        {
            string strExcelFile = string.Empty;

            string v_Path = @"C:\ASPLREPORTS\GST_Reports";
            if (!System.IO.Directory.Exists(v_Path))
            {
                System.IO.Directory.CreateDirectory(v_Path);
            }

            // The three heading lines are: the title with the firm's GSTIN when set; the firm name
            // and address; then the account, mode and date range.
            string[] strHeading = new string[3];
            strHeading[0] = "GST SALES REPORT";
            if (MyGlobals.G_GSTIN.Length != 0)
                strHeading[0] += " [GSTIN " + MyGlobals.G_GSTIN + "]";
            strHeading[1] = MyGlobals.G_FIRMNAME + " " + MyGlobals.G_ADDRESS1 + " " + MyGlobals.G_ADDRESS2;
            strHeading[2] = string.Empty;

            if (!string.IsNullOrEmpty(txtAccountCode.Text.Trim()))
                strHeading[2] += " Account :" + txtAccountName.Text;

            if (ddlSummaryYN.SelectedIndex == 1)
                strHeading[2] += "Day wise summary";
            else
                strHeading[2] += "Bill wise detail";

            strHeading[2] += " from " + dtpFromDate.Text.Trim() + " - " + dtpToDate.Text.Trim();

            // The name joins GSTSales_, both dates written as day, abbreviated month and
            // four-digit year, and _Summary or _BillWise; no extension is added here.
            strExcelFile = v_Path + "\\GSTSales_" +
                Convert.ToDateTime(dtpFromDate.Text).ToString("ddMMMyyyy") + "_" + Convert.ToDateTime(dtpToDate.Text).ToString("ddMMMyyyy");

            if (ddlSummaryYN.SelectedIndex == 1)
                strExcelFile += "_Summary";
            else
                strExcelFile += "_BillWise";            

            Utility.Export2Excel(dataGridView1, (string[])strHeading, strExcelFile, "GST SALES", progressBar1);
        }

        /// <summary>
        /// Builds the printed header from the grid's column names, each right-aligned in 11
        /// characters after a '|', and derives the line width from it. Bill-wise mode starts with
        /// fixed 10, 8, 29 and 15-character fields that match PrintDetails' padding. With two
        /// rates, the prefix is 65 characters plus six 12-character columns, so v_len is 137.
        /// </summary>
        private void PrintHead()
        {
            pctr = 1;
            if (ddlSummaryYN.SelectedIndex == 0)
            {
                v_head1 = "BILLNO    |INV DATE|PARTY NAME                   |GSTIN          ";
                for (int i = 4; i < dataGridView1.Columns.Count; i++)
                {
                    v_head1 += "|" + dataGridView1.Columns[i].Name.PadLeft(11, ' ');
                }
            }
            else
            {
                // Summary mode starts with an 8-character date field and then lists every column
                // after TRANSDATE.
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
        /// Writes the page heading: firm name, address lines, the title with the date range, and
        /// the account and bill-type filter, each centred in v_len. The column header follows
        /// between two rule lines. It resets lctr, so each page's line count starts after the
        /// heading.
        /// </summary>
        private void PrintHeading()
        {
            // A \x0F control character opens the first line; from page 2 on, the page number
            // precedes the firm name.
            v_dline = "\x0F " + "";
            if (pctr > 1)
                v_dline += "Pg " + pctr.ToString();
            // Centring pads to half the spare width plus the text length: a 20-character firm name
            // in a 137-character line gets 117 / 2 = 58 leading spaces.
            v_dline += (MyGlobals.G_FIRMNAME).PadLeft(((v_len - MyGlobals.G_FIRMNAME.Length) / 2) + MyGlobals.G_FIRMNAME.Length, ' ');
            sw.WriteLine(v_dline);
            v_dline = MyGlobals.G_ADDRESS1;
            if (MyGlobals.G_ADDRESS2.Length != 0)
            {
                v_dline += ", " + MyGlobals.G_ADDRESS2;
            }
            if (MyGlobals.G_ADDRESS3.Length != 0)
            {
                v_dline += ", " + MyGlobals.G_ADDRESS3;
            }
            v_dline = v_dline.PadLeft(((v_len - v_dline.Length) / 2) + v_dline.Length, ' ');
            sw.WriteLine(v_dline);
            v_dline = "GST Sales Report";
            if (MyGlobals.G_GSTIN.Length != 0)
                v_dline += " [GSTIN " + MyGlobals.G_GSTIN + "]";
            v_dline += " from :";
            v_dline += dtpFromDate.Value.ToString("dd.MM.yyyy") + " - " + dtpToDate.Value.ToString("dd.MM.yyyy");
            v_dline = v_dline.PadLeft(((v_len - v_dline.Length) / 2) + v_dline.Length, ' ');
            sw.WriteLine(v_dline);

            v_dline = "Account(s) : " + (txtAccountCode.Text.Trim().Length != 0 ? txtAccountName.Text : "All");
            v_dline += "Bill Type :" + (ddlbilltype.SelectedIndex == 0 ? "All bill types" : ddlbilltype.Text);
            v_dline = v_dline.PadLeft(((v_len - v_dline.Length) / 2) + v_dline.Length, ' ');
            sw.WriteLine(v_dline);

            sw.WriteLine(v_hl);
            sw.WriteLine(v_head1);
            sw.WriteLine(v_hl);
            lctr = 0;
        }
        /// <summary>
        /// Writes each grid row as a fixed-width line in the same field order as the header, so
        /// amounts line up under their column names.
        /// </summary>
        private void PrintDetails()
        {
            if (ddlSummaryYN.SelectedIndex == 0)
            {
                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                {
                    // The last grid row is the total row, set off by a rule line.
                    if (i == (dataGridView1.Rows.Count - 1)) 
                    {
                        sw.WriteLine(v_hl);
                    }
                    v_dline = dataGridView1.Rows[i].Cells["BILLNO"].Value.ToString().PadRight(10, ' ');
                    // The total row has an empty date cell, which prints as eight blanks; other
                    // dates print as dd/MM/yy, also eight characters.
                    v_dline += "|" + (dataGridView1.Rows[i].Cells["TRANSDATE"].Value.ToString().Trim().Length != 0 ? Convert.ToDateTime(dataGridView1.Rows[i].Cells["TRANSDATE"].Value.ToString()).ToString("dd/MM/yy") : "").PadRight(8, ' ');
                    // The party name is padded and then cut to exactly 29 characters, so longer
                    // names do not shift later columns.
                    v_dline += "|" + dataGridView1.Rows[i].Cells["ACCOUNTNAME"].Value.ToString().PadRight(29, ' ').Substring(0,29);
                    v_dline += "|";
                    // A blank GSTIN prints as 15 spaces to keep the following columns aligned; a
                    // present one is written as stored.
                    v_dline += dataGridView1.Rows[i].Cells["GSTIN"].Value.ToString().Trim().Length != 0 ? dataGridView1.Rows[i].Cells["GSTIN"].Value.ToString() : "".PadLeft(15, ' ');
                    for (int col = 4; col < dataGridView1.Columns.Count; col++)
                    {
                        v_dline += "|";
                        // Empty cells, such as a rate the bill did not use, print as blanks;
                        // values are right-aligned in 11 characters.
                        v_dline += (dataGridView1.Rows[i].Cells[col].Value.ToString().Trim().Length != 0 ? dataGridView1.Rows[i].Cells[col].Value.ToString() : "").PadLeft(11, ' ');
                    }

                    sw.WriteLine(v_dline);
                    // After 55 detail lines the page closes with a rule, a right-aligned
                    // continuation note and a form feed. PrintHeading then starts the next page
                    // and sets lctr back to 0.
                    if ((lctr = lctr + 1) >= 55)
                    {
                        pctr = pctr + 1;
                        sw.WriteLine(v_hl);
                        v_dline = "Cont'd to Pg " + Convert.ToString(pctr);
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
                    if (i == (dataGridView1.Rows.Count - 1))
                    {
                        sw.WriteLine(v_hl);
                        // The total row has no date, so the word Total fills the 8-character date
                        // field.
                        v_dline += "Total".PadRight(8, ' ');
                    }
                    else
                    {
                        v_dline += Convert.ToDateTime(dataGridView1.Rows[i].Cells["transdate"].Value.ToString()).ToString("dd/MM/yy");
                    }
                    
                    for (int col = 1; col < dataGridView1.Columns.Count; col++)
                    {
                        v_dline += "|";
                        v_dline += (dataGridView1.Rows[i].Cells[col].Value.ToString().Trim().Length != 0 ? dataGridView1.Rows[i].Cells[col].Value.ToString() : "").PadLeft(11, ' ');
                    }

                    sw.WriteLine(v_dline);
                    if ((lctr = lctr + 1) >= 55)
                    {
                        pctr = pctr + 1;
                        sw.WriteLine(v_hl);
                        v_dline = "Cont'd to Pg " + Convert.ToString(pctr);
                        sw.WriteLine(v_dline.PadLeft(v_len, ' '));
                        sw.WriteLine("\x0C");
                        PrintHeading();
                    }
                }
            }
            // The report ends with a rule and a form feed to eject the last page.
            sw.WriteLine(v_hl);
            sw.WriteLine("\x0C");
        }
        /// <summary>
        /// Order matters: PrintHead sets the width, header and page number that PrintHeading uses,
        /// and PrintHeading zeroes the line count that PrintDetails checks. The file is closed
        /// before RawPrinterHelper sends it to the default printer, and any failure shows the
        /// exception message.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                // C:\ASPLREPORTS is not created here; if it is missing, the writer constructor
                // throws and the catch reports it.
                v_prnfilename = "C:\\ASPLREPORTS\\GSTSalesReport_" + MyGlobals.G_USERID + ".txt";
                sw = new System.IO.StreamWriter(v_prnfilename);
                PrintHead();
                PrintHeading();
                PrintDetails();
                sw.Close(); sw.Dispose();
                RawPrinterHelper.SendFileToPrinter(MyGlobals.G_DEFAULTPRN, v_prnfilename);
                MessageBox.Show("Report sent to printer");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Closes the writer when an exception left it open.
                if (sw != null && sw.BaseStream != null) sw.Close();
            }
        }

        /// <summary>
        /// While vf is false (focus in a filter field), Enter is turned into Tab and moves to the
        /// next control. On the grid or a button, Enter passes through so it can open a bill or
        /// press the button.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (!(vf) && msg.WParam.ToInt32() == (int)Keys.Enter)
            {
                SendKeys.Send("{Tab}");
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void dataGridView1_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // Draws a 1-based row number in the row header, zero-padded to the digit count of the
            // row total: with 120 rows, row 7 shows 007.
            string strRowNumber = (e.RowIndex + 1).ToString();
            while (strRowNumber.Length < dataGridView1.RowCount.ToString().Length)
            {
                
                strRowNumber = "0" + strRowNumber;
                
            }
            SizeF size = e.Graphics.MeasureString(strRowNumber, this.Font);
            // The header only ever widens, to the text width plus 20 pixels, so the number fits
            // when drawn 15 pixels in.
            if (dataGridView1.RowHeadersWidth < (int)(size.Width + 20)) dataGridView1.RowHeadersWidth = (int)(size.Width + 20);
            Brush b = SystemBrushes.ControlText;
            e.Graphics.DrawString(strRowNumber, this.Font, b, e.RowBounds.Location.X + 15, e.RowBounds.Location.Y + ((e.RowBounds.Height - size.Height) / 2));
        }

        /// <summary>
        /// Escape closes the form; Enter opens the current bill only in bill-wise mode, since
        /// summary rows have no BILLNO column.
        /// </summary>
        private void dataGridView1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
            else if (e.KeyCode == Keys.Return)
            {
                if (ddlSummaryYN.SelectedIndex == 0)
                    OpenSaleBill2Edit();
            }
        }

        /// <summary>
        /// Opens the current row's bill in the Sales form as a modal dialog and remembers the row
        /// index for the reload.
        /// </summary>
        private void OpenSaleBill2Edit()
        {
            string strBillno = dataGridView1.CurrentRow.Cells["BILLNO"].Value.ToString();
            // Every row but the "Total" row opens its bill.
            if (strBillno != "Total")
            {
                v_StartRownum = dataGridView1.CurrentRow.Index;
                Sales objSales = new Sales(strBillno);
                // Hooking Closing makes the report rerun once the bill form closes, so any edit
                // shows up in the figures.
                objSales.Closing += new CancelEventHandler(objSales_Closing);
                objSales.ShowDialog();
            }
            else
            {
                MessageBox.Show("Please select proper billno", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }
        /// <summary>
        /// Reruns both queries with whatever filters the controls hold now and reselects the saved
        /// row, falling back to the first row if the grid got shorter.
        /// </summary>
        void objSales_Closing(object sender, CancelEventArgs e)
        {
            ShowReport(v_StartRownum);
        }

        /// <summary>
        /// Focus on the grid lets Enter reach KeyDown instead of becoming Tab.
        /// </summary>
        private void dataGridView1_Enter(object sender, EventArgs e)
        {
            vf = true;
        }

        private void dataGridView1_Leave(object sender, EventArgs e)
        {
            vf = false;
        }

        /// <summary>
        /// Double-click behaves like Enter: only bill-wise rows open a bill.
        /// </summary>
        private void dataGridView1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (ddlSummaryYN.SelectedIndex == 0)
                OpenSaleBill2Edit();
        }

        /// <summary>
        /// Opens the account picker modally, seeded with the code typed so far.
        /// </summary>
        private void DisplayAccounts()
        {
            Help_AccountList objAccountHelpList = new Help_AccountList(this.txtAccountCode.Text, null);
            objAccountHelpList.Closing += new CancelEventHandler(objAccountHelpList_Closing);
            objAccountHelpList.ShowDialog();
        }
        /// <summary>
        /// Only an Enter or double-click choice copies the picked code; the Tab sent afterwards
        /// moves focus on, so txtAccountCode_Leave looks up and shows the name.
        /// </summary>
        protected void objAccountHelpList_Closing(object sender, EventArgs e)
        {
            Help_AccountList objAccountHelpList = (Help_AccountList)sender;
            if (objAccountHelpList.v_KeyPressed == "ENTER" || objAccountHelpList.v_KeyPressed == "DOUBLECLICK")
            {
                txtAccountCode.Text = objAccountHelpList.v_AccountCode;
                SendKeys.Send("{TAB}");
            }
        }

        /// <summary>
        /// Checks the code against the account details for the current year. A hit shows the name
        /// and first address line; a miss warns and returns focus; a blank code just clears the
        /// name.
        /// </summary>
        private void txtAccountCode_Leave(object sender, EventArgs e)
        {
            txtAccountName.Text = string.Empty;
            if (txtAccountCode.Text.Trim().Length != 0)
            {
                DataTable dtacc = new DataTable();
                Property.FY = MyGlobals.G_FY;
                Property.ACCOUNTCODE = txtAccountCode.Text;
                // Lookup parameters are the financial year, the code and the year's start date.
                Property.XDT1 = Convert.ToDateTime(MyGlobals.G_FYFROM);
                dtacc = ObjSml.Common_AccountDetails(Property);
                if (dtacc.Rows.Count > 0)
                {
                    txtAccountName.Text = dtacc.Rows[0]["ACCOUNTNAME"].ToString() + "," + dtacc.Rows[0]["ADDRESS1"].ToString();
                }
                else
                {
                    MessageBox.Show("Invalid Account Code", "Press F1 for Help", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    txtAccountCode.Focus();
                }
            }
            else
            {
                txtAccountName.Text = string.Empty;
            }
        }

        /// <summary>
        /// F1 opens the account picker, Escape closes the form, and Up arrow sends Shift+Tab back
        /// to the previous control.
        /// </summary>
        private void txtAccountCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode.ToString() == "F1")
            {
                this.DisplayAccounts();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
            else if (e.KeyCode == Keys.Up)
            {
                SendKeys.Send("+{tab}");
            }
        }

        /// <summary>
        /// Shared with all three buttons, so Enter on Show, Print or Excel presses the button
        /// instead of tabbing.
        /// </summary>
        private void btnExcel_Enter(object sender, EventArgs e)
        {
            vf = true;
        }

        private void btnExcel_Leave(object sender, EventArgs e)
        {
            vf = false;
        }

        /// <summary>
        /// The form opens in Day Wise Summary mode with All Bills selected.
        /// </summary>
        private void VatSalesReport_Load(object sender, EventArgs e)
        {
            ddlSummaryYN.SelectedIndex = 1;
            ddlbilltype.SelectedIndex = 0;
        }

        private void txtAccountCode_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            DisplayAccounts();
        }
        #endregion
    }
}
