/*
 * Shows a searchable list of sales bills from ObjSml.Lov_Sales for the current financial year and
 * reports which bill the user picked. On load the list is fetched and the row matching p_BillNo,
 * if any, is selected. Every change to the search box text refetches the list with that text as
 * the search key. Keys typed while the grid has focus are copied into the search box, and Up/Down
 * in the search box are passed on to the grid, so the user can type and move without switching
 * focus. Enter, Escape or a double-click closes the form, leaving v_KeyPressed and v_Billno for
 * the code that opened it.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using QuaraVexPal;
using QuaraVexBal;

namespace QuaraVex
{
    public partial class Help_Sales : Form
    {
        /// <summary>
        /// Keys code of the last key handled by the grid; for letters, digits, Backspace and Space
        /// these values equal the ASCII codes tested below.
        /// </summary>
        int ascii = 0;
        /// <summary>
        /// Reset on each grid key press and set only when the search text was edited, so focus
        /// moves to the search box only then.
        /// </summary>
        bool v_txtSearchStrChanged = false;

        /// <summary>
        /// Holds "ENTER", "ESCAPE" or "DOUBLECLICK" after the form closes, and stays empty if it
        /// was closed any other way.
        /// </summary>
        public string v_KeyPressed = string.Empty;
        /// <summary>
        /// Bill number of the grid's current row, refreshed on each selection change.
        /// </summary>
        public string v_Billno = string.Empty;
   
        public string p_BillNo = string.Empty;

        PropertyCls Property = new PropertyCls();
        SelectFromMasterList ObjSml = new SelectFromMasterList();
       
        public Help_Sales()
        {
            InitializeComponent();
        }

        /// <summary>
        /// p_topn is passed to the query as TOPN and p_billno names the bill to preselect; the
        /// parameterless constructor leaves TOPN at 0 and nothing preselected.
        /// </summary>
        public Help_Sales(int p_topn, string p_billno)
        {
            InitializeComponent();

            p_BillNo = p_billno;
            p_Topn = p_topn;
        }

        private void Help_SalesMaster_Load(object sender, EventArgs e)
        {
            PopulateSalesList();
            FindSalesListInGrid();
        }

        private int p_Topn;

        private void PopulateSalesList()
        {
            DataTable dt = new DataTable();

            Property.FY = MyGlobals.G_FY;
            Property.TOPN = p_Topn;
            Property.SEARCHKEY = txtSearchStr.Text;

            // When the query returns no rows, the title and grid keep what they showed before.
            dt = this.ObjSml.Lov_Sales(Property);
            if (dt.Rows.Count > 0)
            {
                this.Text = "Help SalesMaster  (" + dt.Rows.Count + " Records)";
                this.dataGridView1.DataSource = dt;
            }
        }

        private void FindSalesListInGrid()
        {
            if (!string.IsNullOrEmpty(p_BillNo))
            {
                if (dataGridView1.Rows.Count > 0)
                {
                    for (int i = 0; i < dataGridView1.Rows.Count; i++)
                    {
                        // Compares case-insensitively and stops at the first matching row.
                        if (dataGridView1.Rows[i].Cells["BILLNO"].Value.ToString().ToUpper() == p_BillNo.ToUpper())
                        {
                            dataGridView1.Rows[i].Selected = true;
                            this.dataGridView1.CurrentCell = dataGridView1["BILLNO", i];
                            break;
                        }
                    }
                }
            }
        }

        private void dgvSalesMasterList_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                e.Handled = true;
                v_KeyPressed = "ENTER";
                this.Close();
            }
            else
                if (e.KeyCode == Keys.Escape)
                {
                    v_KeyPressed = "ESCAPE";
                    this.Close();
                }
                else
                {
                    v_txtSearchStrChanged = false;

                    // Digit keys are named D0 to D9, so the second character of the name is the
                    // digit: Keys.D7 gives "D7" and appends "7", while a letter key appends its
                    // one-letter name. Each assignment to txtSearchStr.Text raises TextChanged,
                    // which requeries the list.
                    ascii = Convert.ToInt32(e.KeyCode);

                    if (ascii == 8)
                    { 
                        // Backspace
                        if (txtSearchStr.Text.Trim().Length > 0)
                        {
                            // Removes the last character; if the text is empty or only spaces it
                            // is left unchanged.
                            txtSearchStr.Text = txtSearchStr.Text.Substring(0, txtSearchStr.Text.Length - 1);
                            v_txtSearchStrChanged = true;
                        }
                    }
                    else
                        if (ascii == 32)
                        {
                            // Spacebar
                            txtSearchStr.Text = txtSearchStr.Text + " ";
                            v_txtSearchStrChanged = true;
                        }
                        else
                            if (ascii >= 65 && ascii <= 90)
                            {
                                // A to Z 
                                txtSearchStr.Text = txtSearchStr.Text + e.KeyCode.ToString();
                                v_txtSearchStrChanged = true;
                            }
                            else
                                if (ascii >= 48 && ascii <= 57)
                                {
                                    // 0 to 9
                                    txtSearchStr.Text = txtSearchStr.Text + e.KeyCode.ToString().Substring(1,1);
                                    v_txtSearchStrChanged = true;
                                }

                    if (v_txtSearchStrChanged)
                    {
                        txtSearchStr.Focus();
                        // Puts the caret after the trimmed text, so further typing continues at
                        // the end.
                        this.txtSearchStr.Select(txtSearchStr.Text.Trim().Length, 0);
                    }
                }
        }

        private void dgvSalesMasterList_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                if (dataGridView1.Rows.Count > 0 && dataGridView1.CurrentRow != null)
                {
                    // Any exception raised while reading the cell is shown in a message box rather
                    // than thrown.
                    v_Billno = dataGridView1.CurrentRow.Cells["Billno"].Value.ToString();
                }
            }
            catch (Exception ed)
            {
                MessageBox.Show(ed.Message.ToString());
            }
        }

        private void dgvSalesMasterList_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            v_KeyPressed = "DOUBLECLICK";
            this.Close();
        }

        private void txtSearchStr_TextChanged(object sender, EventArgs e)
        {
            // Runs on every text change, including each character the grid forwards.
            PopulateSalesList();
        }

        private void txtSearchStr_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    v_KeyPressed = "ENTER";
                    this.Close();
                }
                else
                {
                    if (e.KeyCode == Keys.Escape)
                    {
                        v_KeyPressed = "ESCAPE";
                        this.Close();
                    }
                    else
                    {
                        if (e.KeyCode == Keys.Up)
                        {
                            dataGridView1.Focus();
                            // SendKeys delivers the arrow to the grid once it has focus, moving
                            // its selection one row; letters typed there come back to this box
                            // through the grid's key handler.
                            SendKeys.Send("{UP}");
                        }
                        else
                        {
                            if (e.KeyCode == Keys.Down)
                            {
                                dataGridView1.Focus();
                                SendKeys.Send("{DOWN}");
                            }
                        }
                    }
                }
            }
            catch (Exception d)
            {
                MessageBox.Show(d.Message.ToString());
            }
        }
    }
}
