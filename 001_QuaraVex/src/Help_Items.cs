using System;
using System.Data;
using System.Windows.Forms;
using QuaraVexPal;
using QuaraVexBal;

namespace QuaraVex
{
    /// <summary>
    /// Pick-list of items with their rates of the year, opened with F1 from ItemMaster, Sales,
    /// SalesReturn and PurchaseReturn. The caller reads v_KeyPressed and v_ItemCode, and Sales also
    /// the d_ fields of the picked rate, in its Closing handler.
    /// </summary>
    public partial class Help_Items : Form
    {
        int ascii = 0;
        bool v_txtSearchStrChanged = false;

        /// <summary>
        /// Set to "ENTER", "ESCAPE" or "DOUBLECLICK" just before closing.
        /// </summary>
        public string v_KeyPressed = string.Empty;
        public string v_ItemCode = string.Empty;
        public string d_ItemName = string.Empty;
        public string d_hsncode = string.Empty;
        public decimal d_Mrp, d_PurchRate, d_SaleRate, d_BasicRate, d_GST, d_CESS;

        string p_ItemCode = string.Empty;
        decimal p_Mrp, p_PurchRate;

        PropertyCls Property = new PropertyCls();
        SelectFromMasterList ObjSml = new SelectFromMasterList();

        /// <summary>
        /// The code typed in the caller's cell becomes the current row when it is in the list.
        /// </summary>
        public Help_Items(string p_itemcode)
        {
            InitializeComponent();

            p_ItemCode = p_itemcode;
        }

        /// <summary>
        /// As above; with a purchase rate other than 0 the row of that item, MRP and purchase rate
        /// becomes the current row.
        /// </summary>
        public Help_Items(string p_itemcode, decimal p_mrp, decimal p_purchrate)
        {
            InitializeComponent();

            p_ItemCode = p_itemcode;
            p_Mrp = p_mrp;
            p_PurchRate = p_purchrate;
        }

        private void Help_Items_Load(object sender, EventArgs e)
        {
            PopulateItemList();
            FindItemInGrid();
        }

        private void PopulateItemList()
        {
            DataTable dt = new DataTable();

            Property.FY = MyGlobals.G_FY;
            Property.SEARCHKEY = txtSearchStr.Text;

            dt = this.ObjSml.Lov_Items(Property);
            // As in Help_Sales, a search that matches nothing leaves the last list on screen.
            if (dt.Rows.Count > 0)
            {
                this.Text = "Help Items  (" + dt.Rows.Count + " Records)";
                this.dataGridView1.DataSource = dt;
            }
        }

        private void FindItemInGrid()
        {
            if (!string.IsNullOrEmpty(p_ItemCode))
            {
                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                {
                    if (dataGridView1.Rows[i].Cells["ITEMCODE"].Value.ToString().ToUpper() == p_ItemCode.Trim().ToUpper()
                        && (p_PurchRate == 0 || (Convert.ToDecimal(dataGridView1.Rows[i].Cells["mrp"].Value) == p_Mrp
                                                 && Convert.ToDecimal(dataGridView1.Rows[i].Cells["PurchRate"].Value) == p_PurchRate)))
                    {
                        dataGridView1.Rows[i].Selected = true;
                        this.dataGridView1.CurrentCell = dataGridView1["ITEMCODE", i];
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
                    DataGridViewRow row = dataGridView1.CurrentRow;
                    v_ItemCode = row.Cells["ITEMCODE"].Value.ToString();
                    d_ItemName = row.Cells["ITEMNAME"].Value.ToString();
                    d_hsncode = row.Cells["HSNCODE"].Value.ToString();
                    d_Mrp = Convert.ToDecimal(row.Cells["mrp"].Value);
                    d_PurchRate = Convert.ToDecimal(row.Cells["PurchRate"].Value);
                    d_SaleRate = Convert.ToDecimal(row.Cells["SALERATE"].Value);
                    d_BasicRate = Convert.ToDecimal(row.Cells["BASICRATE"].Value);
                    d_GST = Convert.ToDecimal(row.Cells["gst"].Value);
                    d_CESS = Convert.ToDecimal(row.Cells["cess"].Value);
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
            PopulateItemList();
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
