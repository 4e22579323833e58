using System;
using System.Data;
using System.Windows.Forms;

namespace QuaraVex
{
    /// <summary>
    /// Pick-list of the sales of an item to the return's party (SalesReturn_ItemPurchased), opened
    /// by SalesReturn on an item line. The caller reads v_KeyPressed and the d_ fields of the
    /// picked sale after the form closes.
    /// </summary>
    public partial class StockSalesReturn : Form
    {
        /// <summary>
        /// Set to "DOUBLECLICK", "ENTER" or "ESCAPE" by the close handlers.
        /// </summary>
        public string v_KeyPressed = string.Empty;
        public string d_billno = string.Empty;
        public string d_Transdate = string.Empty;
        /// <summary>"Cash" or "Credit", as SalesReturn's payment list holds them.</summary>
        public string d_pymttype = string.Empty;
        public decimal d_PurchRate, d_SaleRate, d_BasicRate, d_BilledQty, d_GST;
        decimal x_purchrate;

        /// <summary>
        /// The table needs the columns named by the grid's DataPropertyNames. The return's own
        /// bill number is not needed here; the sale with the purchase rate given becomes the
        /// current row.
        /// </summary>
        public StockSalesReturn(DataTable dt, string p_billno, decimal p_purchrate)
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
                    // SalesMaster keeps P for cash; SalesReturn shows any other type as Credit.
                    d_pymttype = row.Cells["PymtType"].Value.ToString() == "P" ? "Cash" : "Credit";
                    d_PurchRate = Convert.ToDecimal(row.Cells["PurchRate"].Value);
                    d_SaleRate = Convert.ToDecimal(row.Cells["SALERATE"].Value);
                    d_BasicRate = Convert.ToDecimal(row.Cells["BASICRATE"].Value);
                    d_BilledQty = Convert.ToDecimal(row.Cells["BilledQty"].Value);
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
