using System;
using System.Data;
using System.Windows.Forms;

namespace QuaraVex
{
    /// <summary>
    /// Pick-list of the purchases of an item from the return's party (PurchaseReturn_ItemPurchased),
    /// opened by PurchaseReturn on an item line. The caller reads v_KeyPressed and the d_ fields of
    /// the picked purchase after the form closes.
    /// </summary>
    public partial class StockPurchaseReturn : Form
    {
        /// <summary>
        /// Set to "DOUBLECLICK", "ENTER" or "ESCAPE" by the close handlers.
        /// </summary>
        public string v_KeyPressed = string.Empty;
        public string d_billno = string.Empty;
        public string d_Transdate = string.Empty;
        public decimal d_PurchRate, d_SaleRate, d_BasicRate, d_PurchQty, d_BQty, d_GST;
        decimal x_purchrate;

        /// <summary>
        /// The table needs the columns named by the grid's DataPropertyNames. The return's own
        /// bill number is not needed here; the purchase with the purchase rate given becomes the
        /// current row.
        /// </summary>
        public StockPurchaseReturn(DataTable dt, string p_billno, decimal p_purchrate)
        {
            InitializeComponent();
            x_purchrate = p_purchrate;
            dataGridView1.DataSource = dt;
            InitialRowinGrid();
        }

        private void InitialRowinGrid()
        {
            if (x_purchrate != 0)
            {
                for (int ro = 0; ro < dataGridView1.Rows.Count; ro++)
                {
                    if (Convert.ToDecimal(dataGridView1.Rows[ro].Cells["PurchRate"].Value) == x_purchrate)
                    {
                        dataGridView1.Rows[ro].Selected = true;
                        dataGridView1.CurrentCell = dataGridView1["BILLNO", ro];
                        break;
                    }
                }
            }
        }

        private void dataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                if (dataGridView1.CurrentRow != null && dataGridView1.Rows.Count > 0)
                {
                    DataGridViewRow row = dataGridView1.CurrentRow;
                    d_billno = row.Cells["BILLNO"].Value.ToString();
                    d_Transdate = row.Cells["Transdate"].Value.ToString();
                    d_PurchRate = Convert.ToDecimal(row.Cells["PurchRate"].Value);
                    d_SaleRate = Convert.ToDecimal(row.Cells["SALERATE"].Value);
                    d_BasicRate = Convert.ToDecimal(row.Cells["BASICRATE"].Value);
                    d_PurchQty = Convert.ToDecimal(row.Cells["PurchQty"].Value);
                    d_BQty = Convert.ToDecimal(row.Cells["BQTY"].Value);
                    d_GST = Convert.ToDecimal(row.Cells["gst"].Value);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void dataGridView1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            v_KeyPressed = "DOUBLECLICK";
            Close();
        }

        private void dataGridView1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                v_KeyPressed = "ENTER";
                Close();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                v_KeyPressed = "ESCAPE";
                Close();
            }
        }
    }
}
