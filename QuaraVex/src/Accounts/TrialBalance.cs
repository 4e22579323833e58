/*
 * Builds a trial balance as on the chosen date at two levels: a consolidated grid of account-group
 * figures and, on drill-down, a per-account grid for the selected group. The visible grid can be
 * exported or printed. ShowdataGridView1 queries the group figures and appends a Total row. Enter
 * or double-click on a group row calls ShowdataGridView2, which queries account balances, inserts
 * a subtotal after each group and swaps the grids; Escape swaps back, and opening an account shows
 * the AccountLedger dialog, whose closing rebuilds the account grid. Running totals, saved row
 * numbers and print layout strings are fields shared by these methods, so printing relies on the
 * totals left by the last query.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using QuaraVexPal;
using QuaraVexBal;

namespace QuaraVex.Accounts
{
    public partial class TrialBalance : Form
    {
        /// <summary>
        /// Index of the group row last drilled into in grid1; ShowdataGridView2 reads its group
        /// code and Escape from grid2 scrolls back to it.
        /// </summary>
        private int v_dataGridView1_Rownum = 0;
        /// <summary>
        /// Row of grid2 from which an account ledger was opened, so the grid can be rebuilt and
        /// returned to that row when the ledger closes.
        /// </summary>
        private int v_dataGridView2_Rownum = 0;
        /// <summary>
        /// Per-row amounts parsed from the current table or grid row; reused as scratch by the
        /// display and print loops, so after a loop they hold the last row's values.
        /// </summary>
        private decimal v_openamt = 0, v_debitamt = 0, v_creditamt = 0, v_balanceamt = 0;
        /// <summary>
        /// Running totals over all rows. ShowdataGridView1 and ShowdataGridView2 each zero and
        /// refill them, and PrintDetails2 prints them as its footer, so printed totals reflect
        /// whichever query ran last.
        /// </summary>
        private decimal x_openamt = 0, x_debitamt = 0, x_creditamt = 0, x_balanceamt = 0;

        /// <summary>
        /// Totals for the group being summed in ShowdataGridView2, zeroed at the start of each
        /// group.
        /// </summary>
        private decimal x_Group_openamt = 0, x_Group_debitamt = 0, x_Group_creditamt = 0, x_Group_balanceamt = 0;
        /// <summary>
        /// True while focus is on a grid or a button, whose Enter and Leave handlers set and clear
        /// it; while false, ProcessCmdKey turns Enter into Tab.
        /// </summary>
        private bool vf = false;
        /// <summary>
        /// Print layout state: v_len is the header width used for centring, lctr counts lines
        /// written on the current page and pctr is the page number.
        /// </summary>
        private int v_len = 0, lctr = 0,pctr=1;
        /// <summary>
        /// Set by PrintHead: the column header, a full-width '=' rule and a '-' rule with '+' at
        /// column breaks; v_dline holds the line being built.
        /// </summary>
        private string v_head1, v_hl, v_hl2, v_dline;
        /// <summary>
        /// Code and name of the group being summed; the name labels the inserted subtotal row.
        /// </summary>
        private string v_ActGroupCode, v_ActGroupName;
        private string v_prnfilename, v_SelectedPrinter;
        private string v_firmname, v_address1, v_address2, v_address3;
        /// <summary>
        /// Writer for the print file, opened in btnPrint_Click and shared by the print methods,
        /// which must all run before it is closed.
        /// </summary>
        StreamWriter sw;
        /// <summary>
        /// PrintHead sets this so that only the first heading of the account-level report gets the
        /// leading control character.
        /// </summary>
        bool v_compressftime = true;
        /// <summary>
        /// Upper-cased text of the last key pressed in either grid; 'ESCAPE' makes
        /// ShowdataGridView1 re-show the existing grid instead of querying again.
        /// </summary>
        private string v_KeyPressed = string.Empty;
        /// <summary>
        /// Parameter object filled with year, dates and group code before each report query.
        /// </summary>
        PropertyCls Property = new PropertyCls();
        SelectFromMasterList ObjSml = new SelectFromMasterList();
        public TrialBalance()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Returns an empty table with six string columns for grid1; binding it clears the grid.
        /// </summary>
        private DataTable InitdataGridView1()
        {
            DataTable table = new DataTable
            {
                Columns = 
                {
                    {"ActGroupCode",typeof(string)},
                    {"ActGroupName",typeof(string)},
                    {"OpenAmt",typeof(string)},
                    {"Debitamt",typeof(string)},
                    {"CreditAmt",typeof(string)},
                    {"BalanceAmt",typeof(string)}
                }
            };
            return table;
        }
        /// <summary>
        /// Empty eight-column table for grid2; binding it clears the account-level grid.
        /// </summary>
        private DataTable InitdataGridView2()
        {
            DataTable table = new DataTable
            {
                Columns = 
                {
                     {"ActGroupCode",typeof(string)},
                    {"ActGroupName",typeof(string)},
                    {"AccountCode",typeof(string)},
                    {"AccountName",typeof(string)},
                    {"OpenAmt",typeof(string)},
                    {"Debitamt",typeof(string)},
                    {"CreditAmt",typeof(string)},
                    {"BalanceAmt",typeof(string)}
                }
            };
            return table;
        }
        /// <summary>
        /// Clears both grids, shows the group level and disables Excel until a query fills grid1.
        /// </summary>
        private void Reset()
        {
            dataGridView1.DataSource=InitdataGridView1();
            dataGridView2.DataSource = InitdataGridView2();
            dataGridView1.Visible = true;
            dataGridView2.Visible = false;
            btnExcel.Enabled = false;
        }
        private void TrialBalance_Load(object sender, EventArgs e)
        {
            // The title is built before the date passes through Utility.DateValidation, so it
            // shows the picker's first value; ShowdataGridView1 rebuilds it on each query.
            this.Text = "Trial Balance - " + MyGlobals.G_FIRMNAME + " " + Convert.ToDateTime(MyGlobals.G_FYFROM).ToString("dd.MM.yyyy") + " - " + dtpToDate.Value.ToString("dd.MM.yyyy");
            Reset();
            dtpToDate.Text = Utility.DateValidation(dtpToDate.Text);
        }
   
        private void dtpToDate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }  
        }
     
        /// <summary>
        /// Picking a date clears both grids and queries again at once, without pressing Show.
        /// </summary>
        private void dtpToDate_CloseUp(object sender, EventArgs e)
        {
            Reset();
            ShowdataGridView1(0,string.Empty);
        }
      
     
        private void btnShow_Enter(object sender, EventArgs e)
        {
            vf = true;
        }
        private void btnShow_Leave(object sender, EventArgs e)
        {
            vf = false;
        }
        private void btnShow_Click(object sender, EventArgs e)
        {
            ShowdataGridView1(0,string.Empty);
        }
        private void btnExcel_Click(object sender, EventArgs e)
        {
            // Three sheet header lines: firm name, the first two address lines joined by a space,
            // and the title with the picker's text as date.
            string[] v_HeaderText = { string.Empty, string.Empty, string.Empty };
            v_HeaderText[0] = MyGlobals.G_FIRMNAME;
            v_HeaderText[1] = MyGlobals.G_ADDRESS1+ " "+ MyGlobals.G_ADDRESS2;
            v_HeaderText[2] = "Trial Balance as on " + dtpToDate.Text;
            // Exports whichever grid is visible, so the sheet matches the level on screen.
            Utility.Export2Excel1(dataGridView1.Visible ? dataGridView1 : dataGridView2, true, v_HeaderText[0], v_HeaderText[1], v_HeaderText[2], progressBar1);
        }

        /// <summary>
        /// Double-click drills into the current group row, as Enter does in the key handler.
        /// </summary>
        private void dataGridView1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            if (dataGridView1.Rows.Count > 0)
            {
                v_dataGridView1_Rownum = dataGridView1.CurrentRow.Index;
                ShowdataGridView2(0);
            }
        }
    
        private void dataGridView1_KeyDown(object sender, KeyEventArgs e)
        {
            // Stored so ShowdataGridView1 can tell a plain Escape from other keys.
            v_KeyPressed =e.KeyData.ToString().ToUpper();

            if (e.KeyCode == Keys.Escape)
            {
                 Close();
            }
            else if (e.KeyCode == Keys.Return)
            {
                if (dataGridView1.Rows.Count > 0)
                {
                    v_dataGridView1_Rownum = dataGridView1.CurrentRow.Index;
                    ShowdataGridView2(0);
                }
            }
            else if (e.KeyCode == Keys.Down)
            {
                // Queues an Up keystroke when Down is pressed on a row past the first whose group
                // code is empty, such as the blank spacer or the Total row.
                if (dataGridView1.CurrentRow.Index != 0)
                {
                    if (string.IsNullOrEmpty(dataGridView1.CurrentRow.Cells["ActGroupCode"].Value.ToString()))
                    {
                        SendKeys.Send("{UP}");
                    }
                }
            }
        }
        /// <summary>
        /// A p_KeyPressed of 'ESCAPE' only re-shows grid1 at p_StartingRownum without querying; any
        /// other value reloads the figures. KeyData text includes modifiers, so Shift+Escape gives
        /// 'ESCAPE, SHIFT' and reloads from the top.
        /// </summary>
        private void ShowdataGridView1(int p_StartingRownum, string p_KeyPressed)
        {
            if (p_KeyPressed == "ESCAPE")
            {
                dataGridView1.Visible = true;
                dataGridView2.Visible = false;

                // Scrolls the saved row to the top, then selects it and makes it current so the
                // next Enter drills into it again.
                dataGridView1.FirstDisplayedScrollingRowIndex = p_StartingRownum;
                dataGridView1.Rows[p_StartingRownum].Selected = true;
                dataGridView1.CurrentCell = dataGridView1[0, p_StartingRownum];
            }
            else
            {
                this.Text = "Trial Balance - " + MyGlobals.G_FIRMNAME + " " + Convert.ToDateTime(MyGlobals.G_FYFROM).ToString("dd.MM.yyyy") + " - " + dtpToDate.Value.ToString("dd.MM.yyyy");
                dataGridView1.Visible = true;
                dataGridView2.Visible = false;
                dataGridView1.DataSource=InitdataGridView1();
                DataTable dt = new DataTable();
                string v_balanceamtstr = string.Empty;
                int I;
                // Zeroed here because ShowdataGridView2 and PrintDetails also write these totals.
                x_openamt = 0; x_debitamt = 0; x_creditamt = 0; x_balanceamt = 0;

                // The period runs from the financial-year start in MyGlobals to the picker date.
                Property.FY = MyGlobals.G_FY;
                Property.XDT1 = Convert.ToDateTime(MyGlobals.G_FYFROM);
                Property.XDT2 = Convert.ToDateTime(dtpToDate.Text);

                // The returned table must have OPENAMT, DEBITAMT, CREDITAMT, ACTGROUPNAME and
                // BALANCEAMT columns, which are read and written below by those names.
                dt = ObjSml.Report_TrialBalanceConsolidated(Property);
                if (dt.Rows.Count > 0)
                {
                    for (I = 0; I < dt.Rows.Count; I++)
                    {
                        v_openamt = v_debitamt = v_creditamt = 0;

                        // A blank or whitespace amount counts as 0; a DBNull cell converts to an
                        // empty string and so also counts as 0.
                        v_openamt = Convert.ToDecimal(dt.Rows[I]["OPENAMT"].ToString().Trim().Length != 0 ? dt.Rows[I]["OPENAMT"].ToString() : "0");
                        v_debitamt = Convert.ToDecimal(dt.Rows[I]["DEBITAMT"].ToString().Trim().Length != 0 ? dt.Rows[I]["DEBITAMT"].ToString() : "0");
                        v_creditamt = Convert.ToDecimal(dt.Rows[I]["CREDITAMT"].ToString().Trim().Length != 0 ? dt.Rows[I]["CREDITAMT"].ToString() : "0");

                        x_openamt += v_openamt != 0 ? v_openamt : 0;
                        x_debitamt += v_debitamt != 0 ? v_debitamt : 0;
                        x_creditamt += v_creditamt != 0 ? v_creditamt : 0;
                        x_balanceamt += (v_debitamt - v_creditamt);
                    }
                    // The displayed amount and its Dr/Cr suffix both include opening amounts. For
                    // example, open 500, debit 100, credit 300 gives "300" with the suffix "Dr".
                    v_balanceamtstr = Convert.ToString(Math.Abs(x_openamt + x_debitamt - x_creditamt)).ToString();
                    v_balanceamtstr += (x_openamt + x_debitamt - x_creditamt) >= 0? " Dr" : " Cr";
                    // Two rows are appended: a blank spacer, then the Total row, which is last and
                    // so the row PrintDetails ends on.
                    dt.Rows.Add();
                    dt.Rows.Add();
                    dt.Rows[dt.Rows.Count - 1]["ACTGROUPNAME"] = "Total";
                    dt.Rows[dt.Rows.Count - 1]["OPENAMT"] = x_openamt.ToString();
                    dt.Rows[dt.Rows.Count - 1]["DEBITAMT"] = x_debitamt.ToString();
                    dt.Rows[dt.Rows.Count - 1]["CREDITAMT"] = x_creditamt.ToString();
                    dt.Rows[dt.Rows.Count - 1]["BALANCEAMT"] = v_balanceamtstr;

                    dataGridView1.DataSource = dt;

                    if (dt.Rows.Count > 0)
                    {
                        // Colours row 0's debit cell red if it holds a value, otherwise its credit
                        // cell, plus its balance; then every amount cell of the Total row.
                        if (!string.IsNullOrEmpty(dataGridView1.Rows[0].Cells["DEBITAMT"].Value.ToString().Trim()))
                        {
                            dataGridView1.Rows[0].Cells["DEBITAMT"].Style.ForeColor = System.Drawing.Color.Red;
                        }
                        else
                        {
                            dataGridView1.Rows[0].Cells["CREDITAMT"].Style.ForeColor = System.Drawing.Color.Red;
                        }
                        dataGridView1.Rows[0].Cells["BALANCEAMT"].Style.ForeColor = System.Drawing.Color.Red;

                        dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells["ACTGROUPNAME"].Style.ForeColor = System.Drawing.Color.Red;
                        dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells["OPENAMT"].Style.ForeColor = System.Drawing.Color.Red;
                        dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells["DEBITAMT"].Style.ForeColor = System.Drawing.Color.Red;
                        dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells["CREDITAMT"].Style.ForeColor = System.Drawing.Color.Red;
                        dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells["BALANCEAMT"].Style.ForeColor = System.Drawing.Color.Red;

                        // A zero start row means a fresh query: focus the grid, enable Excel and
                        // send Right to move the cursor off the first column. Other start rows
                        // return to a saved position.
                        if (p_StartingRownum == 0)
                        {
                            dataGridView1.Focus();
                            btnExcel.Enabled = true;
                            SendKeys.Send("{right}");
                        }
                        else
                        {
                            dataGridView1.FirstDisplayedScrollingRowIndex = p_StartingRownum;
                            dataGridView1.Rows[p_StartingRownum].Selected = true;
                            dataGridView1.CurrentCell = dataGridView1[0, p_StartingRownum];
                        }
                    }
                }
                else
                    MessageBox.Show("No Data Found");
            }
            // Runs on both branches and after 'No Data Found', so focus always ends in grid1.
            dataGridView1.Select();
            dataGridView1.Focus();
        }
        /// <summary>
        /// Fills grid2 with account balances for the group in grid1's saved row, inserting a 'Total
        /// - name' row after each group's run of rows. A nonzero p_StartingRownum restores that
        /// scroll position when rebuilding after the ledger closes.
        /// </summary>
        private void ShowdataGridView2(int p_StartingRownum)
        {
            x_Group_openamt = x_Group_debitamt = x_Group_creditamt = x_Group_balanceamt = 0;
            x_openamt = x_debitamt = x_creditamt = x_balanceamt = 0;

            dataGridView2.DataSource = InitdataGridView2();

            DataTable dt = new DataTable();
            Property.FY = MyGlobals.G_FY;
            // An empty group code, as on the Total or spacer row, is passed as null rather than an
            // empty string; a Grand Total row is then added at the end.
            Property.ACTGROUPCODE = dataGridView1.Rows[v_dataGridView1_Rownum].Cells["ActGroupCode"].Value.ToString().Length != 0 ? dataGridView1.Rows[v_dataGridView1_Rownum].Cells["ActGroupCode"].Value.ToString() : null;
            Property.XDT1 = Convert.ToDateTime(MyGlobals.G_FYFROM);
            Property.XDT2 = Convert.ToDateTime(dtpToDate.Text);
            // The loop below treats each unbroken run of equal ActGroupCode values as one group,
            // so the rows must come grouped by code.
            dt = ObjSml.Report_AccountGroupBalances(Property);

            for (int I = 0; I < dt.Rows.Count; I++)
            {
                x_Group_openamt = x_Group_debitamt = x_Group_creditamt = x_Group_balanceamt = 0;
                v_ActGroupCode = dt.Rows[I]["ActGroupCode"].ToString();
                v_ActGroupName = dt.Rows[I]["ActGroupName"].ToString();

                for (int j = I; j < dt.Rows.Count; j++, I++)
                {
                    if (dt.Rows[j]["ActGroupCode"].ToString() != v_ActGroupCode)
                        break;

                    v_openamt = Convert.ToDecimal(dt.Rows[I]["OPENAMT"].ToString().Trim().Length != 0 ? dt.Rows[I]["OPENAMT"].ToString() : "0");
                    v_debitamt = Convert.ToDecimal(dt.Rows[I]["DEBITAMT"].ToString().Trim().Length != 0 ? dt.Rows[I]["DEBITAMT"].ToString() : "0");
                    v_creditamt = Convert.ToDecimal(dt.Rows[I]["CREDITAMT"].ToString().Trim().Length != 0 ? dt.Rows[I]["CREDITAMT"].ToString() : "0");
                    // Each account balance includes its opening amount: open 500, debit 100,
                    // credit 300 gives 300, shown as '300 Dr' on its group's subtotal if it is the
                    // only account in that group.
                    v_balanceamt = v_openamt + v_debitamt - v_creditamt;
                    x_openamt += v_openamt;
                    x_debitamt += v_debitamt;
                    x_creditamt += v_creditamt;
                    x_balanceamt += v_balanceamt;

                    x_Group_openamt += v_openamt;
                    x_Group_debitamt += v_debitamt;
                    x_Group_creditamt += v_creditamt;
                    x_Group_balanceamt += v_balanceamt;
                }
                // A group whose four totals are all zero gets no subtotal row.
                if (x_Group_openamt != 0 || x_Group_debitamt != 0 || x_Group_creditamt != 0 || x_Group_balanceamt != 0)
                {
                    DataRow drow = dt.NewRow();
                    // InsertAt at Count appends, so the last group's subtotal lands at the end.
                    // The new row's ActGroupCode stays empty, which keeps Enter and double-click
                    // from opening a ledger on it.
                    dt.Rows.InsertAt(drow, I);
                    dt.Rows[I]["ActGroupName"] = "Total - " + v_ActGroupName;
                    dt.Rows[I]["OPENAMT"] = x_Group_openamt.ToString();
                    dt.Rows[I]["DEBITAMT"] = x_Group_debitamt.ToString();
                    dt.Rows[I]["CREDITAMT"] = x_Group_creditamt.ToString();
                    dt.Rows[I]["BALANCEAMT"] = Math.Abs(x_Group_balanceamt).ToString() + (x_Group_balanceamt >= 0 ? " Dr" : " Cr"); 
                }
                else
                {
                    // Nothing was inserted, so step back one; the outer I++ then lands on the next
                    // group's first row instead of skipping it.
                    I--;
                }
            }
            // Only a drill from an empty-code row adds a Grand Total over every account row summed
            // above.
            if (string.IsNullOrEmpty(dataGridView1.Rows[dataGridView1.CurrentRow.Index].Cells["ActGroupCode"].Value.ToString().Trim()))
            {
                dt.Rows.Add();
                dt.Rows[dt.Rows.Count - 1]["ActGroupName"] = "Grand Total";
                dt.Rows[dt.Rows.Count - 1]["OPENAMT"] = x_openamt.ToString();
                dt.Rows[dt.Rows.Count - 1]["DEBITAMT"] = x_debitamt.ToString();
                dt.Rows[dt.Rows.Count - 1]["CREDITAMT"] = x_creditamt.ToString();
                dt.Rows[dt.Rows.Count - 1]["BALANCEAMT"] = Math.Abs(x_balanceamt).ToString() + (x_balanceamt >= 0 ? " Dr" : " Cr");
              
            }
            dataGridView2.DataSource = dt;

            for(int I = 0;I<dataGridView2.Rows.Count;I++)
            {
                if (dataGridView2.Rows[I].Cells["ActGroupName2"].EditedFormattedValue.ToString() == "Group Total")
                {
                    dataGridView2.Rows[I].DefaultCellStyle.BackColor = Color.Bisque;
                    dataGridView2.Rows[I].DefaultCellStyle.ForeColor = Color.Red;
                }
            }
            // The Grand Total row is the last row; highlight it.
            if (string.IsNullOrEmpty(dataGridView1.Rows[dataGridView1.CurrentRow.Index].Cells["ActGroupCode"].Value.ToString().Trim()))
            {
                dataGridView2.Rows[dataGridView2.Rows.Count - 1].DefaultCellStyle.BackColor = Color.LightGoldenrodYellow;
                dataGridView2.Rows[dataGridView2.Rows.Count - 1].DefaultCellStyle.ForeColor = Color.DarkRed;
            }
           
            dataGridView2.Visible = true;
            dataGridView1.Visible = false;

            dataGridView2.Select();
            if (p_StartingRownum != 0)
            {
                // Column 1 is used because column 0 (ActGroupCode2) is hidden, and a hidden cell
                // cannot be made current.
                dataGridView2.FirstDisplayedScrollingRowIndex = p_StartingRownum;
                dataGridView2.Rows[p_StartingRownum].Selected = true;
                dataGridView2.CurrentCell = dataGridView2[1, p_StartingRownum];
            }
            // Moves the cursor two cells to the right.
            SendKeys.Send("{right 2}");
        }

        private void dataGridView2_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // Subtotal and Grand Total rows have an empty group code and are skipped; only account
            // rows open a ledger.
            if (!string.IsNullOrEmpty(dataGridView2.CurrentRow.Cells["ActGroupCode2"].Value.ToString().Trim()))
            {
                v_dataGridView2_Rownum = dataGridView2.CurrentRow.Index;
                // The ledger gets the account code and the same period as the trial balance:
                // financial-year start to the picker date.
                AccountLedger objLedger = new AccountLedger(dataGridView2.CurrentRow.Cells["AccountCode2"].Value.ToString(), Convert.ToDateTime(MyGlobals.G_FYFROM), Convert.ToDateTime(dtpToDate.Text));
                // A handler is attached to each new ledger so that closing it rebuilds grid2 with
                // fresh figures.
                objLedger.Closing += new CancelEventHandler(objLedger_Closing);
                objLedger.ShowDialog();
            }
        }
        
        private void dataGridView2_KeyDown(object sender, KeyEventArgs e)
        {
            v_KeyPressed = e.KeyData.ToString().ToUpper();

            if (e.KeyCode == Keys.Escape)
            {
                dtpToDate.Enabled = true;
                btnShow.Enabled = true;
                this.ControlBox = true;
                // v_KeyPressed is 'ESCAPE' for a plain Escape, so grid1 is re-shown at the group
                // row drilled from, without a new query.
                ShowdataGridView1(v_dataGridView1_Rownum, v_KeyPressed);
            }
            else if (e.KeyCode == Keys.Return)
            {
                if (!string.IsNullOrEmpty(dataGridView2.CurrentRow.Cells["ActGroupCode2"].Value.ToString().Trim()))
                {
                    v_dataGridView2_Rownum = dataGridView2.CurrentRow.Index;
                    AccountLedger objLedger = new AccountLedger(dataGridView2.CurrentRow.Cells["AccountCode2"].Value.ToString(), Convert.ToDateTime(MyGlobals.G_FYFROM), Convert.ToDateTime(dtpToDate.Text));
                    objLedger.Closing += new CancelEventHandler(objLedger_Closing);
                    objLedger.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Rebuilds grid2 from the database and scrolls back to the account row the ledger was
        /// opened from.
        /// </summary>
        void objLedger_Closing(object sender, CancelEventArgs e)
        {
            ShowdataGridView2(v_dataGridView2_Rownum);
        }
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Outside the grids and buttons Enter moves focus like Tab and the key is consumed; on
            // them Enter keeps its own handling, such as drilling down in a grid.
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
     

       
        private void btnPrint_Click(object sender, EventArgs e)
        {
            DialogResult result3 = MessageBox.Show("Print Trial Balance ? ", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
            if (result3 == DialogResult.Yes)
            { 
            v_firmname=MyGlobals.G_FIRMNAME;
            v_address1=MyGlobals.G_ADDRESS1;
            v_address2 = MyGlobals.G_ADDRESS2;
            v_address3 =MyGlobals.G_ADDRESS3;

            // One file per user id under a fixed folder; the StreamWriter overwrites any earlier
            // file of that name.
            v_prnfilename = "C:\\ASPLREPORTS\\TrialBalance_" + MyGlobals.G_USERID+".txt";

            sw = new StreamWriter(v_prnfilename);

                // PrintHead must run first: it sets the header, rules and v_len that PrintHeading
                // and the detail methods use. The detail method chosen matches the grid on screen.
                PrintHead();
                PrintHeading();
                if (dataGridView1.Visible)
                    PrintDetails();
                else
                    PrintDetails2();

            sw.Close();

                // Sends the finished file as is to the printer named in MyGlobals.G_DEFAULTPRN.
                RawPrinterHelper.SendFileToPrinter(MyGlobals.G_DEFAULTPRN, v_prnfilename); 
            }
        }
        private void PrintHead()
        {
            pctr = 1;
            if (dataGridView1.Visible)
                v_head1 = "AccountGroup           |  OpeningAmt |    DebitAmt |   CreditAmt |    BalanceAmt";
            else
                v_head1 = "AccountGroup                  | Account| AccountName                           |  OpeningAmt |    DebitAmt |   CreditAmt |    BalanceAmt";
            // v_len, the header's length, is the page width used to centre titles and right-align
            // the page-continuation note.
            v_len = v_head1.Length;
            v_hl = "".PadLeft(v_len, '=');
            if (dataGridView1.Visible)
                v_hl2 = "-----------------------+-------------+-------------+-------------+--------------";
            else
                v_hl2 = "------------------------------+--------+---------------------------------------+-------------+-------------+-------------+--------------";
            v_compressftime = true;
        }
        private void PrintHeading()
        {
            v_dline = string.Empty;
            // Only the first heading of the account-level report gets this control-character
            // prefix; later pages and the group-level report do not.
            if (v_compressftime && !dataGridView1.Visible)
            {
                v_dline = "\x0F ";
                v_compressftime = false;
            }
            // Page numbers appear from page 2 on.
            if(pctr>1)
            {
                v_dline =v_dline+ "Pg "+ pctr.ToString();
            }
            // Centres by left-padding to half the spare width plus the text: with v_len 80 and a
            // 20-character name, PadLeft(50) adds 30 spaces. Text longer than v_len is left
            // unpadded.
            v_dline += v_firmname.PadLeft((v_len - v_firmname.Length) / 2 + v_firmname.Length, ' ');
            sw.WriteLine(v_dline);

            v_dline = v_address1;
            // Address parts 2 and 3 are added only when non-empty, each after a comma.
            if (v_address2.Length != 0)
            {
                v_dline = v_dline + ", " + v_address2;
            }
            if (v_address3.Length != 0)
            {
                v_dline = v_dline + ", " + v_address3;
            }
            v_dline = v_dline.PadLeft((v_len - v_dline.Length) / 2 + v_dline.Length, ' ');
            sw.WriteLine(v_dline);

            v_dline = "Trial Balance" + (dataGridView1.Visible ? "(Consolidated)": "") + " as on " + dtpToDate.Value.ToString("dd.MM.yyyy");
            v_dline = v_dline.PadLeft((v_len - v_dline.Length) / 2 + v_dline.Length, ' ');
            sw.WriteLine(v_dline);
           
            sw.WriteLine(v_hl);
            sw.WriteLine(v_head1);
            sw.WriteLine(v_hl);

            // Six lines were written: firm, address, title, rule, header, rule.
            lctr = 6; 
        }
        private void PrintDetails2()
        {
            for (int I = 0; I < dataGridView2.Rows.Count; I++)
            {
                v_openamt= Convert.ToDecimal(dataGridView2.Rows[I].Cells["OpenAmt2"].Value.ToString().Trim().Length != 0 ? dataGridView2.Rows[I].Cells["OpenAmt2"].Value.ToString() : "0");
                v_debitamt= Convert.ToDecimal(dataGridView2.Rows[I].Cells["DebitAmt2"].Value.ToString().Trim().Length != 0 ? dataGridView2.Rows[I].Cells["DebitAmt2"].Value.ToString() : "0");
                v_creditamt = Convert.ToDecimal(dataGridView2.Rows[I].Cells["CreditAmt2"].Value.ToString().Trim().Length != 0 ? dataGridView2.Rows[I].Cells["CreditAmt2"].Value.ToString() : "0");

                // Group name is padded to 30 but not cut, so a longer name shifts the later
                // columns right; code and account name are padded, then cut to 7 and 38
                // characters.
                v_dline = dataGridView2.Rows[I].Cells["ActGroupname2"].Value.ToString().PadRight(30, ' '); 
                v_dline = v_dline + "| "+dataGridView2.Rows[I].Cells["accountcode2"].Value.ToString().PadRight(10, ' ').Substring(0,7); 
                v_dline = v_dline + "| " + dataGridView2.Rows[I].Cells["Accountname2"].Value.ToString().PadRight(40, ' ').Substring(0, 38);
                // Zero amounts print as blanks, so spacer rows and empty cells leave their columns
                // empty.
                v_dline = v_dline + "|" + (v_openamt != 0 ? v_openamt.ToString() : "").PadLeft(12, ' ')+" |";
                v_dline = v_dline + (v_debitamt != 0 ? v_debitamt.ToString() : "").PadLeft(12, ' ')+" |";
                v_dline = v_dline + (v_creditamt != 0 ? v_creditamt.ToString() : "").PadLeft(12, ' ') + " |"; 
                v_dline = v_dline + dataGridView2.Rows[I].Cells["balanceamt2"].Value.ToString().PadLeft(14, ' '); 
                
                // Group subtotal rows, named 'Total - ...', are framed by '-' rules and add two
                // lines to the count; the Grand Total row does not match and prints plainly.
                if (dataGridView2.Rows[I].Cells["ACTGROUPNAME2"].Value.ToString().Trim().ToUpper().Contains("TOTAL -"))
                {
                    sw.WriteLine(v_hl2);
                    sw.WriteLine(v_dline);
                    sw.WriteLine(v_hl2);
                    lctr+=2;
                }
                else
                {
                    sw.WriteLine(v_dline);
                }
                // At 65 lines the page closes with a rule and a right-aligned 'Cont'd to Pg n'
                // ended by a form feed, then the heading is repeated, which resets lctr to 6.
                if ((lctr = lctr + 1) >= 65)
                {
                    pctr++;
                    sw.WriteLine(v_hl);
                    v_dline = "Cont'd to Pg " + pctr.ToString();
                    sw.WriteLine(v_dline.PadLeft(v_len, ' ') + "\f");
                    PrintHeading();
                }
            }
            sw.WriteLine(v_hl);
            // The bar at column 108 lines up with the separator between the debit and credit
            // columns of the detail lines.
            v_dline = "|".PadLeft(108, ' ');
            sw.WriteLine(v_dline);

            v_dline = "Total".PadLeft(81,' ');
            // Debit and credit figures end at the same columns as in the detail lines; they are
            // the totals left by the last ShowdataGridView2 run, over every account row it summed.
            v_dline = v_dline + x_debitamt.ToString().PadLeft(25, ' ') +" |"+ x_creditamt.ToString().PadLeft(12, ' ');
            sw.WriteLine(v_dline);

            v_dline = "============================================".PadLeft(120, ' ');
            sw.WriteLine(v_dline);

            v_dline = "Closing Balance".PadLeft(91, ' ');

            v_dline += Convert.ToString(Math.Abs(x_balanceamt)).ToString().PadLeft(29, ' ');
            v_dline += x_balanceamt >= 0 ? " Dr" : " Cr";

            // A form feed ends the last page, followed by one more control character.
            sw.WriteLine(v_dline + "\f\x12"); 
        }
        private void PrintDetails()
        {
            for (int I = 0; I < dataGridView1.Rows.Count; I++)
            {
                v_openamt = Convert.ToDecimal(dataGridView1.Rows[I].Cells["OpenAmt"].Value.ToString().Trim().Length != 0 ? dataGridView1.Rows[I].Cells["OpenAmt"].Value.ToString() : "0");
                v_debitamt = Convert.ToDecimal(dataGridView1.Rows[I].Cells["DebitAmt"].Value.ToString().Trim().Length != 0 ? dataGridView1.Rows[I].Cells["DebitAmt"].Value.ToString() : "0");
                v_creditamt = Convert.ToDecimal(dataGridView1.Rows[I].Cells["CreditAmt"].Value.ToString().Trim().Length != 0 ? dataGridView1.Rows[I].Cells["CreditAmt"].Value.ToString() : "0");
              
                v_dline = dataGridView1.Rows[I].Cells["ActGroupname"].Value.ToString().PadRight(23, ' ');
                v_dline = v_dline + "|" + (v_openamt != 0 ? v_openamt.ToString() : "").PadLeft(12, ' ')+" |";
                v_dline = v_dline + (v_debitamt != 0 ? v_debitamt.ToString() : "").PadLeft(12, ' ')+" |";
                v_dline = v_dline + (v_creditamt != 0 ? v_creditamt.ToString() : "").PadLeft(12, ' ') + " |"; 
                v_dline = v_dline + dataGridView1.Rows[I].Cells["balanceamt"].Value.ToString().PadLeft(14, ' ');

                // Rows whose name contains 'TOTAL' get a '-' rule above them and one extra line
                // counted.
                if (dataGridView1.Rows[I].Cells["ACTGROUPNAME"].Value.ToString().Trim().ToUpper().Contains("TOTAL"))
                {
                    sw.WriteLine(v_hl2);
                    sw.WriteLine(v_dline);
                    lctr++;
                }
                else
                {
                    sw.WriteLine(v_dline);
                }
                if ((lctr = lctr + 1) >= 65)
                {
                    pctr++;
                    sw.WriteLine(v_hl);
                    v_dline = "Cont'd to Pg " + pctr.ToString();
                    sw.WriteLine(v_dline.PadLeft(v_len, ' ') + "\f");
                    PrintHeading();
                }
            }
            sw.WriteLine(v_hl);
            // The bar at column 52 sits under the separator between the debit and credit columns.
            v_dline = "|".PadLeft(52, ' ');
            sw.WriteLine(v_dline);

            // The loop ends on the Total row of grid1, so its figures feed the footer.
            if (dataGridView1.Rows.Count > 1)
            {
                x_debitamt = v_debitamt;
                x_creditamt = v_creditamt;
                // Closing Balance here is debit minus credit from the Total row, without the
                // opening amount: debit 100 and credit 300 print '200 Cr'.
                x_balanceamt = x_debitamt - x_creditamt;
            }

            // 'Total' ends at column 26 and the debit figure at column 50, so both figures end
            // where the debit and credit columns of the detail lines end.
            v_dline = "Total".PadLeft(26, ' ');
            v_dline = v_dline + x_debitamt.ToString().PadLeft(24, ' ') +" |"+ x_creditamt.ToString().PadLeft(12, ' ');
            sw.WriteLine(v_dline);

            v_dline = "============================================".PadLeft(65, ' ');
            sw.WriteLine(v_dline);

            v_dline = "Closing Balance".PadLeft(36, ' ');

            v_dline += Convert.ToString(Math.Abs(x_balanceamt)).ToString().PadLeft(28, ' ');
            v_dline +=  x_balanceamt >= 0 ? " Dr" : " Cr";

            sw.WriteLine(v_dline +"\f\x12");
        }
    }
}
