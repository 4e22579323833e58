using System;
using System.Data;
using System.Windows.Forms;

namespace QuaraVex
{
    /// <summary>
    /// Pick-list of a customer's pending bills (SalesReceipts_PendingBills), opened by
    /// SalesReceipts on a row's bill number. The caller reads v_KeyPressed and v_billno after the
    /// form closes.
    /// </summary>
    public partial class SalesReceipts_PendingsBills : Form
    {
        /// <summary>
        /// Set to "DOUBLECLICK", "ENTER" or "ESCAPE" by the close handlers.
        /// </summary>
        public string v_KeyPressed = string.Empty;
        public string v_billno = string.Empty;
        string x_Billno;

        /// <summary>
        /// The table needs the columns named by the grid's DataPropertyNames. The bill number
        /// given (null when the row has none) becomes the current row.
        /// </summary>
        public SalesReceipts_PendingsBills(DataTable dt, string p_billno)
        {
            InitializeComponent();
            x_Billno = p_billno;
            dataGridView1.DataSource = dt;
            InitialRowinGrid();
        }

        private void InitialRowinGrid()
        {
            if (!string.IsNullOrEmpty(x_Billno))
            {
                for (int ro = 0; ro < dataGridView1.Rows.Count; ro++)
                {
                    if (dataGridView1.Rows[ro].Cells["BILLNO"].Value.ToString().ToUpper() == x_Billno.Trim().ToUpper())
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
            if (dataGridView1.CurrentRow != null && dataGridView1.Rows.Count > 0)
            {
                v_billno = dataGridView1.CurrentRow.Cells["BILLNO"].Value.ToString();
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
