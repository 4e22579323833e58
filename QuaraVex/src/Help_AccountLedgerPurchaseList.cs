using System;
using System.Data;
using System.Windows.Forms;
using QuaraVexPal;
using QuaraVexBal;

namespace QuaraVex
{
    public partial class Help_AccountLedgerPurchaseList : Form
    {
        /// <summary>
        /// Set to "ENTER", "ESCAPE" or "DOUBLECLICK" just before closing. v_Billno and v_fy are
        /// the bill of the current row and the financial year it belongs to.
        /// </summary>
        public string v_KeyPressed = string.Empty;
        public string v_Billno = string.Empty;
        public string v_fy = string.Empty;

        string p_VoucherNo, p_ExcludedBillnos, p_AccountCode, p_TransId;
        DateTime p_Date;

        PropertyCls Property = new PropertyCls();
        SelectFromMasterList ObjSml = new SelectFromMasterList();

        /// <summary>
        /// Lists the supplier's purchase bills up to the voucher date that no other payment has
        /// taken, leaving out the bills already on the voucher (p_excludedbillnos, written as
        /// a','b). The row of p_transid, the bill on the caller's row, is selected when listed.
        /// </summary>
        public Help_AccountLedgerPurchaseList(string p_voucherno, string p_excludedbillnos, string p_accountcode, string p_transid, DateTime p_date)
        {
            InitializeComponent();

            p_VoucherNo = p_voucherno;
            p_ExcludedBillnos = p_excludedbillnos;
            p_AccountCode = p_accountcode;
            p_TransId = p_transid;
            p_Date = p_date;
        }

        private void Help_AccountLedgerPurchaseList_Load(object sender, EventArgs e)
        {
            DataTable dt = new DataTable();

            Property.FY = MyGlobals.G_FY;
            Property.ACCOUNTCODE = p_AccountCode;
            Property.XDT1 = p_Date;
            Property.BILLNO = p_ExcludedBillnos;
            Property.VOUCHERNO = p_VoucherNo;

            dt = this.ObjSml.Lov_AccountLedgerPurchaseList(Property);
            this.Text = "Pending Purchase Bills of " + p_AccountCode + "  (" + dt.Rows.Count + " Records)";
            this.dataGridView1.DataSource = dt;

            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                if (dataGridView1.Rows[i].Cells["BILLNO"].Value.ToString() == p_TransId)
                {
                    this.dataGridView1.CurrentCell = dataGridView1["BILLNO", i];
                    break;
                }
            }
        }

        private void dataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            if (dataGridView1.CurrentRow != null)
            {
                v_Billno = dataGridView1.CurrentRow.Cells["BILLNO"].Value.ToString();
                v_fy = dataGridView1.CurrentRow.Cells["FY"].Value.ToString();
            }
        }

        private void dataGridView1_KeyDown(object sender, KeyEventArgs e)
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
        }

        private void dataGridView1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            v_KeyPressed = "DOUBLECLICK";
            this.Close();
        }
    }
}
