using System;
using System.Data;
using System.Windows.Forms;
using QuaraVexPal;
using QuaraVexBal;

namespace QuaraVex
{
    /// <summary>
    /// Pick-list of HSN codes, opened with F1 from CommodityMaster and ItemMaster. The caller reads
    /// v_KeyPressed and v_Commcode in its Closing handler.
    /// </summary>
    public partial class Help_CommCodes : Form
    {
        int ascii = 0;
        bool v_txtSearchStrChanged = false;

        /// <summary>
        /// Set to "ENTER", "ESCAPE" or "DOUBLECLICK" just before closing.
        /// </summary>
        public string v_KeyPressed = string.Empty;
        public string v_Commcode = string.Empty;

        string p_Commcode = string.Empty;

        PropertyCls Property = new PropertyCls();
        SelectFromMasterList ObjSml = new SelectFromMasterList();

        /// <summary>
        /// The code typed in the caller's field becomes the current row when it is in the list.
        /// </summary>
        public Help_CommCodes(string p_commcode)
        {
            InitializeComponent();

            p_Commcode = p_commcode;
        }

        private void Help_CommCodes_Load(object sender, EventArgs e)
        {
            PopulateCommCodes();
            FindCommCodeInGrid();
        }

        private void PopulateCommCodes()
        {
            DataTable dt = new DataTable();

            Property.SEARCHSTRING = txtSearchStr.Text;

            dt = this.ObjSml.Lov_CommCodes(Property);
            // As in Help_Sales, a search that matches nothing leaves the last list on screen.
            if (dt.Rows.Count > 0)
            {
                this.Text = "Help HSN Codes  (" + dt.Rows.Count + " Records)";
                this.dataGridView1.DataSource = dt;
            }
        }

        private void FindCommCodeInGrid()
        {
            if (!string.IsNullOrEmpty(p_Commcode))
            {
                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                {
                    if (dataGridView1.Rows[i].Cells["HSNCODE"].Value.ToString().ToUpper() == p_Commcode.Trim().ToUpper())
                    {
                        dataGridView1.Rows[i].Selected = true;
                        this.dataGridView1.CurrentCell = dataGridView1["HSNCODE", i];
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
                    v_Commcode = dataGridView1.CurrentRow.Cells["HSNCODE"].Value.ToString();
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
            PopulateCommCodes();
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
