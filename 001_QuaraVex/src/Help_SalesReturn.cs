using System;
using System.Data;
using System.Windows.Forms;
using QuaraVexPal;
using QuaraVexBal;

namespace QuaraVex
{
    /// <summary>
    /// Pick-list of the year's sales returns, opened with F1 on SalesReturn's bill number. The
    /// caller reads v_KeyPressed and v_Billno in its Closing handler.
    /// </summary>
    public partial class Help_SalesReturn : Form
    {
        int ascii = 0;
        bool v_txtSearchStrChanged = false;

        /// <summary>
        /// Set to "ENTER", "ESCAPE" or "DOUBLECLICK" just before closing.
        /// </summary>
        public string v_KeyPressed = string.Empty;
        public string v_Billno = string.Empty;

        string p_Key = string.Empty;

        PropertyCls Property = new PropertyCls();
        SelectFromMasterList ObjSml = new SelectFromMasterList();

        /// <summary>
        /// The bill number given becomes the current row when it is in the list. Lov_SalesReturn
        /// takes only the year and the search text, so the shop and the row count are not sent.
        /// </summary>
        public Help_SalesReturn(string p_shopno, int p_topn, string p_billno)
        {
            InitializeComponent();

            p_Key = p_billno;
        }

        private void Help_SalesReturn_Load(object sender, EventArgs e)
        {
            PopulateList();
            FindKeyInGrid();
        }

        private void PopulateList()
        {
            DataTable dt = new DataTable();

            Property.FY = MyGlobals.G_FY;
            Property.SEARCHKEY = txtSearchStr.Text;

            dt = this.ObjSml.Lov_SalesReturn(Property);
            // As in Help_Sales, a search that matches nothing leaves the last list on screen.
            if (dt.Rows.Count > 0)
            {
                this.Text = "Help SalesReturn  (" + dt.Rows.Count + " Records)";
                this.dataGridView1.DataSource = dt;
            }
        }

        private void FindKeyInGrid()
        {
            if (!string.IsNullOrEmpty(p_Key))
            {
                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                {
                    if (dataGridView1.Rows[i].Cells["BILLNO"].Value.ToString().ToUpper() == p_Key.Trim().ToUpper())
                    {
                        dataGridView1.Rows[i].Selected = true;
                        this.dataGridView1.CurrentCell = dataGridView1["BILLNO", i];
                        break;
                    }
                }
            }
        }

        private void dataGridView1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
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

                    // Letters, digits, space and Backspace typed on the grid go to the search box.
                    ascii = Convert.ToInt32(e.KeyCode);

                    if (ascii == 8)
                    {
                        if (txtSearchStr.Text.Trim().Length > 0)
                        {
                            txtSearchStr.Text = txtSearchStr.Text.Substring(0, txtSearchStr.Text.Length - 1);
                            v_txtSearchStrChanged = true;
                        }
                    }
                    else
                        if (ascii == 32)
                        {
                            txtSearchStr.Text = txtSearchStr.Text + " ";
                            v_txtSearchStrChanged = true;
                        }
                        else
                            if (ascii >= 65 && ascii <= 90)
                            {
                                txtSearchStr.Text = txtSearchStr.Text + e.KeyCode.ToString();
                                v_txtSearchStrChanged = true;
                            }
                            else
                                if (ascii >= 48 && ascii <= 57)
                                {
                                    txtSearchStr.Text = txtSearchStr.Text + e.KeyCode.ToString().Substring(1, 1);
                                    v_txtSearchStrChanged = true;
                                }

                    if (v_txtSearchStrChanged)
                    {
                        txtSearchStr.Focus();
                        this.txtSearchStr.Select(txtSearchStr.Text.Trim().Length, 0);
                    }
                }
        }

        private void dataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                if (dataGridView1.Rows.Count > 0 && dataGridView1.CurrentRow != null)
                {
                    v_Billno = dataGridView1.CurrentRow.Cells["BILLNO"].Value.ToString();
                }
            }
            catch (Exception ed)
            {
                MessageBox.Show(ed.Message.ToString());
            }
        }

        private void dataGridView1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            v_KeyPressed = "DOUBLECLICK";
            this.Close();
        }

        private void txtSearchStr_TextChanged(object sender, EventArgs e)
        {
            PopulateList();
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
