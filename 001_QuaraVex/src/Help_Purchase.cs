using System;
using System.Data;
using System.Windows.Forms;
using QuaraVexPal;
using QuaraVexBal;

namespace QuaraVex
{
    public partial class Help_Purchase : Form
    {
        int ascii = 0;
        bool v_txtSearchStrChanged = false;

        /// <summary>
        /// Set to "ENTER", "ESCAPE" or "DOUBLECLICK" just before closing.
        /// </summary>
        public string v_KeyPressed = string.Empty;
        public string v_Billno = string.Empty;

        public string p_BillNo = string.Empty;

        PropertyCls Property = new PropertyCls();
        SelectFromMasterList ObjSml = new SelectFromMasterList();

        public Help_Purchase(string p_billno)
        {
            InitializeComponent();

            p_BillNo = p_billno;
        }

        private void Help_Purchase_Load(object sender, EventArgs e)
        {
            PopulatePurchaseList();
            FindPurchaseListInGrid();
        }

        private void PopulatePurchaseList()
        {
            DataTable dt = new DataTable();

            Property.FY = MyGlobals.G_FY;
            Property.SEARCHKEY = txtSearchStr.Text;

            dt = this.ObjSml.Lov_Purchase(Property);
            if (dt.Rows.Count > 0)
            {
                this.Text = "Help PurchaseMaster  (" + dt.Rows.Count + " Records)";
                this.dataGridView1.DataSource = dt;
            }
        }

        private void FindPurchaseListInGrid()
        {
            if (!string.IsNullOrEmpty(p_BillNo))
            {
                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                {
                    if (dataGridView1.Rows[i].Cells["BILLNO"].Value.ToString().ToUpper() == p_BillNo.ToUpper())
                    {
                        dataGridView1.Rows[i].Selected = true;
                        this.dataGridView1.CurrentCell = dataGridView1["BILLNO", i];
                        break;
                    }
                }
            }
        }

        private void dgvPurchaseMasterList_KeyDown(object sender, KeyEventArgs e)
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
                    ascii = Convert.ToInt32(e.KeyCode);

                    if (ascii == 8)
                    {
                        // Backspace
                        if (txtSearchStr.Text.Trim().Length > 0)
                        {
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

        private void dgvPurchaseMasterList_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                if (dataGridView1.CurrentRow != null)
                {
                    v_Billno = dataGridView1.CurrentRow.Cells["BILLNO"].Value.ToString();
                }
            }
            catch (Exception ed)
            {
                MessageBox.Show(ed.Message.ToString());
            }
        }

        private void dgvPurchaseMasterList_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            v_KeyPressed = "DOUBLECLICK";
            this.Close();
        }

        private void txtSearchStr_TextChanged(object sender, EventArgs e)
        {
            PopulatePurchaseList();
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
                else if (e.KeyCode == Keys.Escape)
                {
                    v_KeyPressed = "ESCAPE";
                    this.Close();
                }
                else if (e.KeyCode == Keys.Up)
                {
                    dataGridView1.Focus();
                    SendKeys.Send("{UP}");
                }
                else if (e.KeyCode == Keys.Down)
                {
                    dataGridView1.Focus();
                    SendKeys.Send("{DOWN}");
                }
            }
            catch (Exception d)
            {
                MessageBox.Show(d.Message.ToString());
            }
        }
    }
}
