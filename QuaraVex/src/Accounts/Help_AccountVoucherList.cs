/*
 * Shows the current financial year's account vouchers from ObjSml.Accounts_VoucherList in a grid,
 * with six search boxes under the grid that filter the list. The constructors and every search
 * box's TextChanged call DisplayVoucherList, which sends the search column and text from the
 * form's fields to the data layer and rebinds the grid to the result. SelectionChanged keeps
 * v_VoucherNo and v_VoucherDate in step with the current row. The key and double-click handlers
 * close the form after writing to v_KeyPressed how it was closed, so the caller can read all three
 * public fields once the form has closed.
 */
using System;
using System.Windows.Forms;
using System.Data;

using QuaraVexPal;
using QuaraVexBal;

namespace QuaraVex.Accounts
{
    public partial class Help_AccountVoucherList : Form
    {
        /// <summary>
        /// Replaced on each load, and the grid is bound to its first table.
        /// </summary>
        private DataSet ds = new DataSet();
        private PropertyCls Property = new PropertyCls();
        private SelectFromMasterList ObjSml = new SelectFromMasterList();

        public DateTime v_VoucherDate;
        /// <summary>
        /// Set to "ENTER", "ESCAPE" or "DOUBLECLICK" just before Close, and stays empty if the form
        /// closes by any other path.
        /// </summary>
        public string v_KeyPressed = String.Empty;
        public string v_VoucherNo = String.Empty;

        /// <summary>
        /// Holds one column name only, so just the search box edited last filters the list and the
        /// text in the other boxes is ignored.
        /// </summary>
        private string v_SearchColumnName = String.Empty;
        private string v_SearchString = String.Empty;

        /// <summary>
        /// Sent to the data layer as PASSEDFROM, and left empty by the parameterless constructor.
        /// </summary>
        private string v_passedfrom = String.Empty;
        
        public Help_AccountVoucherList()
        {
            InitializeComponent();
            // Loading here fills the grid before the form is shown, so an empty result shows its
            // message box before the form appears.
            DisplayVoucherList();            
        }

        public Help_AccountVoucherList(string p_PassedFrom)
        {
            InitializeComponent();
            v_passedfrom = p_PassedFrom;
            DisplayVoucherList();
        }
                
        /// <summary>
        /// Builds the query properties from the form's fields, fetches the voucher list and binds
        /// its first table. When no rows come back, the grid and title keep the previous load's
        /// rows and count, and the message appears again on each keystroke that finds nothing.
        /// </summary>
        private void DisplayVoucherList()
        {
            try
            {   
                Property.FY = MyGlobals.G_FY;
                Property.PASSEDFROM = v_passedfrom;
                // An empty or all-space column name falls back to VOUCHERNO, as on the first load.
                // For example "  " trims to length 0, so "VOUCHERNO" is sent.
                Property.SEARCHCOLUMN = v_SearchColumnName.Trim().Length !=0 ? v_SearchColumnName.Trim() :"VOUCHERNO";
                Property.SEARCHSTRING = v_SearchString;

                ds = ObjSml.Accounts_VoucherList(Property);
                
                if (ds.Tables[0].Rows.Count > 0)
                {                    
                    // For example, 12 rows gives the title "Account Voucher List  (12 Records)".
                    Text = "Account Voucher List  (" + ds.Tables[0].Rows.Count + " Records)";
                    dataGridView1.DataSource = ds.Tables[0];                   
                }
                else
                {
                    System.Windows.Forms.MessageBox.Show("Extended Help is not Available");
                }
            }
            catch (Exception ex)
            {
                // Any failure, including one from the data layer, shows the full exception text,
                // and the form stays open.
                System.Windows.Forms.MessageBox.Show(ex.ToString());
            }            
        }

        /// <summary>
        /// Read-only access to the date of the last row selected.
        /// </summary>
        internal DateTime _voucharDate
        {
            get { return v_VoucherDate; }
        }

        private void dataGridView1_KeyDown(object sender, KeyEventArgs e)
        {
            WhatToDoOnKeyDownPressedonGridView(e.KeyCode.ToString());
        }   

        private void dataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            if (dataGridView1.Rows != null && dataGridView1.Rows.Count > 0)
            {
                // Cells are found by column name, so renaming the VOUCHERNO or TRANSDATE designer
                // columns breaks this lookup. The date goes through a string, so
                // Convert.ToDateTime parses it with the current culture.
                v_VoucherNo = dataGridView1.CurrentRow.Cells["VOUCHERNO"].Value.ToString(); 
                v_VoucherDate = Convert.ToDateTime(dataGridView1.CurrentRow.Cells["TRANSDATE"].Value.ToString());
            }
        }

        /// <summary>
        /// A double-click anywhere on the grid closes with whatever row was current last.
        /// </summary>
        private void dataGridView1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            v_KeyPressed = "DOUBLECLICK";
            Close();
        }        

        private void txtSearchVoucherNo_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            v_KeyPressed = "DOUBLECLICK";
            Close();
        }

        private void txtSearchVoucherDate_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            v_KeyPressed = "DOUBLECLICK";
            Close();
        }

        private void txtSearchAccountCode_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            v_KeyPressed = "DOUBLECLICK";
            Close();
        }

        private void txtSearchAccountName_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            v_KeyPressed = "DOUBLECLICK";
            Close();
        }

        private void txtSearchAmount_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            v_KeyPressed = "DOUBLECLICK";
            Close();
        }

        private void txtSearchDescription_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            v_KeyPressed = "DOUBLECLICK";
            Close();
        }
               
        /// <summary>
        /// Each keystroke runs a new query against the data layer.
        /// </summary>
        private void txtSearchVoucherNo_TextChanged(object sender, EventArgs e)
        {
            v_SearchColumnName = "VOUCHERNO";
            v_SearchString = txtSearchVoucherNo.Text;
            DisplayVoucherList();
        }

        private void txtSearchVoucherDate_TextChanged(object sender, EventArgs e)
        {
            v_SearchColumnName = "TRANSDATE";
            v_SearchString = txtSearchVoucherDate.Text;
            DisplayVoucherList();
        }

        private void txtSearchAccountCode_TextChanged(object sender, EventArgs e)
        {
            v_SearchColumnName = "ACCOUNTCODE";
            v_SearchString = txtSearchAccountCode.Text;
            DisplayVoucherList();
        }

        private void txtSearchAccountName_TextChanged(object sender, EventArgs e)
        {
            v_SearchColumnName = "ACCOUNTNAME";
            v_SearchString = txtSearchAccountName.Text;
            DisplayVoucherList();
        }

        private void txtSearchAmount_TextChanged(object sender, EventArgs e)
        {
            v_SearchColumnName = "AMOUNT";
            v_SearchString = txtSearchAmount.Text;
            DisplayVoucherList();
        }
        
        private void txtSearchVoucherNo_KeyDown(object sender, KeyEventArgs e)
        {
            WhatToDoOnKeyDownPressedonSearchString(e.KeyCode.ToString());
        }

        private void txtSearchDescription_TextChanged(object sender, EventArgs e)
        {
            v_SearchColumnName = "NARRATION";
            v_SearchString = txtSearchDescription.Text;
            DisplayVoucherList();
        }

        private void txtSearchVoucherDate_KeyDown(object sender, KeyEventArgs e)
        {
            WhatToDoOnKeyDownPressedonSearchString(e.KeyCode.ToString());
        }

        private void txtSearchAccountCode_KeyDown(object sender, KeyEventArgs e)
        {
            WhatToDoOnKeyDownPressedonSearchString(e.KeyCode.ToString());
        }

        private void txtSearchAccountName_KeyDown(object sender, KeyEventArgs e)
        {
            WhatToDoOnKeyDownPressedonSearchString(e.KeyCode.ToString());
        }

        private void txtSearchAmount_KeyDown(object sender, KeyEventArgs e)
        {
            WhatToDoOnKeyDownPressedonSearchString(e.KeyCode.ToString());
        }

        private void txtSearchDescription_KeyDown(object sender, KeyEventArgs e)
        {
            WhatToDoOnKeyDownPressedonSearchString(e.KeyCode.ToString());
        }

        /// <summary>
        /// Up and Down both move focus to the grid and then send it a Down keystroke, so either key
        /// leaves the search box and moves the selection down. Enter's key code prints as "Return",
        /// which is why it is compared with Keys.Return.
        /// </summary>
        private void WhatToDoOnKeyDownPressedonSearchString(string p_KeyPressed)
        {
            if (p_KeyPressed.ToUpper().Trim() == "UP" ||
                p_KeyPressed.ToUpper().Trim() == "DOWN")
            {
                dataGridView1.Focus();
                SendKeys.Send("{DOWN}");
            }
            else if (p_KeyPressed.ToUpper().Trim() == Keys.Return.ToString().ToUpper())
            {
                v_KeyPressed = "ENTER";
                Close();
            }
            else if (p_KeyPressed.ToUpper().Trim() == "ESCAPE")
            {
                v_KeyPressed = "ESCAPE";
                Close();
            }
            else if (p_KeyPressed.ToUpper().Trim() == "TAB")
            {
                // Tab moves focus into the grid without closing the form.
                dataGridView1.Select();
                dataGridView1.Focus();
            }
        }

        /// <summary>
        /// Up and Down are not handled here, so the grid moves between rows on its own.
        /// </summary>
        private void WhatToDoOnKeyDownPressedonGridView(string p_KeyPressed)
        {
            if (p_KeyPressed.ToUpper().Trim() == Keys.Return.ToString().ToUpper())
            {
                v_KeyPressed = "ENTER";
                Close();
            }
            else if (p_KeyPressed.ToUpper().Trim() == "ESCAPE")
            {
                v_KeyPressed = "ESCAPE";
                Close();
            }
            else if (p_KeyPressed.ToUpper().Trim() == "TAB")
            {
                // Tab from the grid always returns to the voucher number box, whichever box was
                // used before.
                if(dataGridView1.Focused)
                {
                    txtSearchVoucherNo.Select();
                    txtSearchVoucherNo.Focus();
                }   
            }
        }
        
        private void Help_AccountVoucherList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                v_KeyPressed = "ESCAPE";
                Close();
            }
        }

        /// <summary>
        /// The loop recolours every row each time any single cell is formatted, not just the cell
        /// being formatted. Only the exact text "Pending" counts as unposted, and any other value
        /// marks both PostedYN and PostedOn green.
        /// </summary>
        private void dataGridView1_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            foreach (DataGridViewRow row in dataGridView1.Rows)
            {
                if (row.Cells["PostedYN"].Value.ToString() == "Pending")
                {   
                    row.Cells["PostedYN"].Style.ForeColor = System.Drawing.Color.Red;
                }
                else
                {
                    row.Cells["PostedYN"].Style.ForeColor = System.Drawing.Color.Green;
                    row.Cells["PostedOn"].Style.ForeColor = System.Drawing.Color.Green;
                }
            }
        }
   }
}
