using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

using QuaraVexBal;
using QuaraVexPal;

using System.Data.SqlClient;
using System.ComponentModel;

namespace QuaraVex
{
    public partial class Purchase : Form
    {
        SqlConnection Conn = new SqlConnection();
        PropertyCls Property = new PropertyCls();
        SelectFromMasterList ObjSml = new SelectFromMasterList();

        /// <summary>
        /// x_Recno: 0 new bill, 1 loaded bill, 2 being deleted. v_Count is shared between the row
        /// padding and the last command's row count.
        /// </summary>
        int x_Recno = 0; int v_Count = 0; int x_ItCount = 0;
        /// <summary>
        /// vf is true only while the Cancel button has focus; x_ftimedvg allows one jump to the
        /// first blank row of a loaded bill.
        /// </summary>
        bool x_ExUP = false; bool vf = false; bool x_ftimedvg = true;
        int v_maxrows = 25;
        bool v_CalledRoutine = false;

        bool _Success = true; bool _DataGridActive = false;

        decimal v_Qty = 0; decimal v_Mrp = 0; decimal v_PurchRate = 0;
        decimal v_DiscPerc = 0; decimal v_DiscAmt = 0; decimal v_GST = 0; decimal v_CGST = 0;
        decimal v_SGST = 0; decimal v_CGSTAMT = 0; decimal v_SGSTAMT = 0; decimal v_IGST = 0; decimal v_IGSTAMT = 0;
        decimal v_Amount = 0;

        decimal x_PurchAmt = 0; decimal x_DiscAmt = 0; decimal x_CGSTAMT = 0; decimal x_SGSTAMT = 0; decimal x_IGSTAMT = 0;
        decimal x_InvAmt = 0; decimal x_RndAmt = 0; string v_KeyPressed = string.Empty;
        string O_ItemCode = string.Empty;
        SqlTransaction Tran;

        public Purchase()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Opens a bill from another screen (VatPurchaseReport); Purchase_Load loads it, and Save
        /// or Cancel close the form.
        /// </summary>
        public Purchase(string p_billno)
        {
            InitializeComponent();
            this.Reset();
            v_CalledRoutine = true;
            txtBillno.Text = p_billno;
        }
        private DataTable InitPurchase()
        {
            DataTable tmp = new DataTable();

            tmp.Columns.Add("ItemCode", typeof(String));
            tmp.Columns.Add("ItemName", typeof(String));
            tmp.Columns.Add("Mrp", typeof(Decimal));
            tmp.Columns.Add("PurchRate", typeof(Decimal));
            tmp.Columns.Add("SaleRate", typeof(Decimal));
            tmp.Columns.Add("Qty", typeof(Decimal));
            tmp.Columns.Add("DiscPerc", typeof(Decimal));
            tmp.Columns.Add("DiscAmt", typeof(Decimal));
            tmp.Columns.Add("GST", typeof(Decimal));
            tmp.Columns.Add("CGST", typeof(Decimal));
            tmp.Columns.Add("CGSTAMT", typeof(Decimal));
            tmp.Columns.Add("SGST", typeof(Decimal));
            tmp.Columns.Add("SGSTAMT", typeof(Decimal));
            tmp.Columns.Add("IGST", typeof(Decimal));
            tmp.Columns.Add("IGSTAMT", typeof(Decimal));
            tmp.Columns.Add("Amount", typeof(Decimal));
            tmp.Columns.Add("Mrg", typeof(Decimal));

            // The grid always starts with v_maxrows blank rows.
            for (int i = 0; i < v_maxrows; i++)
            {
                DataRow dr = tmp.NewRow();
                tmp.Rows.Add(dr);
            }

            return tmp;
        }
        private void Reset()
        {
            x_Recno = 0; x_ItCount = 0; x_ExUP = false; x_ftimedvg = true;
            dataGridView1.DataSource = InitPurchase();
            txtAccountCode.Text = string.Empty;
            txtAccountName.Text = String.Empty; txtAddress1.Text = String.Empty; txtAddress2.Text = String.Empty; txtAddress3.Text = String.Empty;
            txtstatecode.Text = String.Empty; txtstatename.Text = String.Empty;
            txtgstin.Text = string.Empty;
            txtOpBalAmt.Text = String.Empty;
            // The invoice date starts equal to the transaction date.
            txtInvoiceno.Text = string.Empty; dtpInvoicedate.Value = dtpTransdate.Value;

            txtBillno.Text = string.Empty; txtPurchAmt.Text = string.Empty; txtDiscAmt.Text = string.Empty;
            txtCGSTAMT.Text = string.Empty; txtSGSTAMT.Text = string.Empty; txtIGSTAMT.Text = string.Empty;
            txtOthAmt.Text = string.Empty; txtInvAmt.Text = String.Empty;
            toolStripStatusLabel1.Text = string.Empty;
            btnSave.Enabled = true; btnDelete.Enabled = false;
            btnSave.Text = "&Save";
            dataGridView1.ReadOnly = false;
        }
        private String NextPurchaseno()
        {
            DataTable dt = new DataTable();
            Property.FY = MyGlobals.G_FY;
            dt = ObjSml.Purchase_NextBillno(Property);
            // An empty string comes back when the year yields no number.
            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0]["BILLNO"].ToString();
            }
            else
            {
                return String.Empty;
            }
        }
        private void Purchase_Load(object sender, EventArgs e)
        {
            Utility.KeepGridFocus(dataGridView1);
            // After the end of the financial year the transaction date is held at the year's last
            // day.
            if (DateTime.Today > Convert.ToDateTime(MyGlobals.G_FYTO)) { this.dtpTransdate.Value = Convert.ToDateTime(MyGlobals.G_FYTO); }
            // Loads the bill passed to the constructor as though the user had left the bill number
            // box.
            if (v_CalledRoutine == true) this.txtBillno_Leave(sender, e);
        }
        private void DisplayPurchase()
        {
            Help_Purchase dialog = new Help_Purchase(txtBillno.Text);
            dialog.Closing += new CancelEventHandler(ObjPurchase_Closing);
            dialog.ShowDialog();
        }
        protected void ObjPurchase_Closing(object sender, EventArgs e)
        {
            Help_Purchase dialog = (Help_Purchase)sender;
            // Only Enter or a double click counts as a choice; any other close leaves the box
            // unchanged.
            if (dialog.v_KeyPressed == "ENTER" || dialog.v_KeyPressed == "DOUBLECLICK")
            {
                txtBillno.Text = dialog.v_Billno;
                // The Tab leaves the bill number box, and txtBillno_Leave then loads the chosen
                // bill.
                System.Windows.Forms.SendKeys.Send("{tab}");
            }
        }
        private void InitDataGridView1()
        {
            // Starts at column 1 so the item code being entered is kept.
            for (int I = 1; I < dataGridView1.ColumnCount; I++)
            {
                dataGridView1.CurrentRow.Cells[I].Value = System.DBNull.Value;
            }
        }
        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (dataGridView1.Columns[e.ColumnIndex].Name == "ITEMCODE")
                {
                    // A changed item code clears the rest of the row, so no rate, tax or amount of
                    // the previous item stays.
                    if (dataGridView1.CurrentCell.EditedFormattedValue.ToString().ToUpper() != O_ItemCode)
                    {
                        if (O_ItemCode != String.Empty && !string.IsNullOrEmpty(O_ItemCode)) InitDataGridView1();
                    }
                    if (!string.IsNullOrEmpty(dataGridView1.CurrentRow.Cells["ITEMCODE"].EditedFormattedValue.ToString().Trim()))
                    {
                        DataTable dtbl = new DataTable();
                        dataGridView1.CurrentCell.Value = dataGridView1.CurrentCell.EditedFormattedValue.ToString().ToUpper();
                        Property.ITEMCODE = dataGridView1.CurrentCell.EditedFormattedValue.ToString();
                        dtbl = ObjSml.Common_ItemDetails(Property);
                        if (dtbl.Rows.Count > 0)
                        {
                            dataGridView1.CurrentRow.Cells["ITEMNAME"].Value = dtbl.Rows[0]["ITEMNAME"].ToString();
                            // The master GST and margin, and the last purchase details, fill in
                            // only while the row's GST is empty or zero, so rates already keyed in
                            // are kept.
                            if (Convert.ToDecimal(dataGridView1.CurrentRow.Cells["gst"].EditedFormattedValue.ToString().Trim().Length > 0 ?
                                dataGridView1.CurrentRow.Cells["gst"].Value : "0") == 0)
                            {
                                dataGridView1.CurrentRow.Cells["gst"].Value = Convert.ToDecimal(dtbl.Rows[0]["gst"].ToString().Trim().Length > 0 ?
                                    dtbl.Rows[0]["gst"].ToString() : "0");
                                dataGridView1.CurrentRow.Cells["mrg"].Value = Convert.ToDecimal(dtbl.Rows[0]["mrg"].ToString().Trim().Length > 0 ?
                                    dtbl.Rows[0]["mrg"].ToString() : "0");
                                this.FindLastPurchase();
                            }
                            this.DisplayStock();
                        }
                        else
                        {
                            MessageBox.Show("Invalid Item Code", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            dataGridView1.CurrentRow.Cells["ITEMCODE"].Value = System.DBNull.Value;
                        }
                    }
                }
                else if (dataGridView1.Columns[e.ColumnIndex].Name == "QTY")
                {
                    v_Qty = Convert.ToDecimal(dataGridView1.CurrentRow.Cells["QTY"].EditedFormattedValue.ToString().Trim().Length > 0 ?
                        dataGridView1.CurrentRow.Cells["QTY"].EditedFormattedValue.ToString() : "0");
                    v_Mrp = Convert.ToDecimal(dataGridView1.CurrentRow.Cells["MRP"].EditedFormattedValue.ToString().Trim().Length > 0 ?
                        dataGridView1.CurrentRow.Cells["MRP"].EditedFormattedValue.ToString() : "0");
                    v_PurchRate = Convert.ToDecimal(dataGridView1.CurrentRow.Cells["PurchRate"].EditedFormattedValue.ToString().Trim().Length > 0 ?
                        dataGridView1.CurrentRow.Cells["PurchRate"].EditedFormattedValue.ToString() : "0");
                    // A nonzero quantity needs both MRP and purchase rate; otherwise the quantity
                    // is cleared and the line adds nothing to the totals.
                    if (v_Qty != 0 && (v_Mrp == 0 || v_PurchRate == 0))
                    {
                        MessageBox.Show("Enter the MRP and purchase rate of the item", "Stop", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        dataGridView1.CurrentRow.Cells["QTY"].Value = System.DBNull.Value;
                    }
                }
                // Only these columns feed the amounts, so only they trigger a recalculation of the
                // whole bill.
                if (dataGridView1.Columns[e.ColumnIndex].Name == "QTY" || dataGridView1.Columns[e.ColumnIndex].Name == "PurchRate" || dataGridView1.Columns[e.ColumnIndex].Name == "DISCperc")
                {
                    this.RowCalculations();
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// A new line takes the MRP, rates and GST of the item's last purchase, which the user may
        /// change for this bill's batch.
        /// </summary>
        private void FindLastPurchase()
        {
            DataTable dt = new DataTable();
            Property.FY = MyGlobals.G_FY;
            Property.ITEMCODE = dataGridView1.CurrentRow.Cells["ITEMCODE"].EditedFormattedValue.ToString();
            Property.XDT1 = Convert.ToDateTime(dtpTransdate.Text);
            dt = ObjSml.Purchase_LastPurchDetails(Property);
            if (dt.Rows.Count > 0)
            {
                dataGridView1.CurrentRow.Cells["MRP"].Value = dt.Rows[0]["MRP"];
                dataGridView1.CurrentRow.Cells["PurchRate"].Value = dt.Rows[0]["PURCHRATE"];
                dataGridView1.CurrentRow.Cells["SALERATE"].Value = dt.Rows[0]["SALERATE"];
                dataGridView1.CurrentRow.Cells["gst"].Value = dt.Rows[0]["GST"];
            }
        }
        private void DisplayStock()
        {
            DataTable dtStock = new DataTable();
            DataTable dtPurchased = new DataTable();
            Property.FY = MyGlobals.G_FY;
            Property.BILLNO = txtBillno.Text;
            Property.ITEMCODE = dataGridView1.CurrentRow.Cells["ITEMCODE"].EditedFormattedValue.ToString();
            Property.XDT1 = Convert.ToDateTime(dtpTransdate.Text);
            dtStock = ObjSml.Purchase_StockinHand(Property);
            dtPurchased = ObjSml.Purchase_StockPurchased(Property);
            toolStripStatusLabel1.Text = "Stock in hand : " + dtStock.Rows[0]["BQTY"].ToString() + "     Purchased this year : " + dtPurchased.Rows[0]["PQTY"].ToString();
        }
        private void dataGridView1_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (dataGridView1.Columns[e.ColumnIndex].Name.Contains("ITEMCODE"))
                {
                    // Stores the code as it stood before editing so CellEndEdit can tell whether
                    // it changed.
                    O_ItemCode = dataGridView1.CurrentRow.Cells["ITEMCODE"].EditedFormattedValue.ToString().ToUpper();
                    // Set only once an account code is present, so item help does not open before
                    // a supplier is chosen.
                    if (_DataGridActive == true)
                    {
                        if (btnAutoItemHelpYN.Text.Contains("ON"))
                        {
                            // Automatic item help opens only on an empty code cell reached by
                            // other than Up, Down, Page Up or Page Down, so moving through rows
                            // does not keep opening it.
                            if (string.IsNullOrEmpty(dataGridView1.CurrentCell.EditedFormattedValue.ToString().Trim()) && v_KeyPressed != "UP" && v_KeyPressed != "DOWN" && v_KeyPressed != "PAGEUP" && v_KeyPressed != "NEXT")
                                DisplayItems();
                        }
                    }
                }
            }
            catch (Exception err)
            {
                System.Windows.Forms.MessageBox.Show(err.Message);
            }
        }
        private void dataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            System.Windows.Forms.MessageBox.Show("Improper input", "Input error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            // Escape cancels the edit so the bad value is not kept in the cell.
            System.Windows.Forms.SendKeys.Send("{ESC}");
        }
        private void dataGridView1_Enter(object sender, EventArgs e)
        {
            try
            {
                // No lines can be entered before a supplier is chosen.
                if (string.IsNullOrEmpty(txtAccountCode.Text))
                {
                    System.Windows.Forms.MessageBox.Show("Enter a valid account code", "Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtAccountCode.Focus();
                }
                else
                {
                    _DataGridActive = true;
                    // On the first entry into a loaded bill the cursor jumps to the first blank
                    // row, column 0, at index x_ItCount. This assumes the stored lines fill the
                    // rows before it.
                    if (x_ftimedvg && x_Recno == 1 && x_ItCount > 0)
                    {
                        x_ftimedvg = false;
                        this.dataGridView1.CurrentCell = this.dataGridView1[0, x_ItCount];
                    }
                }
            }
            catch (Exception err)
            {
                System.Windows.Forms.MessageBox.Show(err.Message);
            }
        }
        private void dataGridView1_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                v_KeyPressed = e.KeyData.ToString().ToUpper();
                if (e.KeyCode == Keys.F1 && dataGridView1.Columns[dataGridView1.CurrentCell.ColumnIndex].Name.ToUpper().Contains("ITEMCODE"))
                {
                    this.DisplayItems();
                }
                else if (e.KeyCode == Keys.Escape && dataGridView1.CurrentCell.ColumnIndex > 0)
                {
                    // Escape goes back to the item code of the same row; from there a second
                    // Escape moves to Save.
                    dataGridView1.CurrentCell = dataGridView1[0, dataGridView1.CurrentRow.Index];
                }
                else if (e.KeyCode == Keys.Escape && dataGridView1.CurrentCell.ColumnIndex == 0)
                {
                    btnSave.Focus(); btnSave.Select();
                }
                else if (e.KeyCode == Keys.Down && dataGridView1.CurrentRow.Index < dataGridView1.Rows.Count - 1)
                {
                    // Moving down into a row whose cell in this column is empty sends Home, taking
                    // the cursor to that row's first column.
                    if (string.IsNullOrEmpty(dataGridView1.Rows[dataGridView1.CurrentRow.Index + 1].Cells[dataGridView1.CurrentCell.ColumnIndex].EditedFormattedValue.ToString()))
                        System.Windows.Forms.SendKeys.Send("{HOME}");
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message);
            }
        }
        private void dataGridView1_Leave(object sender, EventArgs e)
        {
            // Leaving with Up keeps _DataGridActive set.
            if (v_KeyPressed != "UP")
            {
                _DataGridActive = false;
            }
        }
        private void dataGridView1_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            string RowNoStr = (e.RowIndex + 1).ToString();
            // Row numbers are zero-padded to the digit count of RowCount, e.g. 25 rows show 01 to
            // 25.
            while (RowNoStr.Length < dataGridView1.RowCount.ToString().Length)
            {
                RowNoStr = "0" + RowNoStr;
            }
            SizeF sizef = e.Graphics.MeasureString(RowNoStr, this.Font);
            // The header only widens to fit the number plus 20 pixels; it never narrows.
            if (dataGridView1.RowHeadersWidth < (int)(sizef.Width + 20.0))
                dataGridView1.RowHeadersWidth = (int)(sizef.Width + 20.0);
            Brush brush = SystemBrushes.ControlText;
            e.Graphics.DrawString(RowNoStr, this.Font, brush, e.RowBounds.Location.X + 15, e.RowBounds.Location.Y + (e.RowBounds.Height - sizef.Height) / 2.0F);
        }
        private void RowCalculations()
        {
            try
            {
                x_ItCount = 0; x_PurchAmt = 0; x_DiscAmt = 0; x_CGSTAMT = 0; x_SGSTAMT = 0; x_IGSTAMT = 0; x_InvAmt = 0; x_RndAmt = 0;
                for (int i = 0; i < dataGridView1.RowCount; i++)
                {
                    if (string.IsNullOrEmpty(dataGridView1.Rows[i].Cells["ITEMCODE"].EditedFormattedValue.ToString().Trim()) == false)
                    {
                        x_ItCount++;
                        v_PurchRate = Convert.ToDecimal(dataGridView1.Rows[i].Cells["PURCHRATE"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.Rows[i].Cells["PURCHRATE"].EditedFormattedValue.ToString() : "0");
                        v_DiscPerc = Convert.ToDecimal(dataGridView1.Rows[i].Cells["DISCPERC"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.Rows[i].Cells["DISCPERC"].EditedFormattedValue : "0");
                        v_GST = Convert.ToDecimal(dataGridView1.Rows[i].Cells["gst"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.Rows[i].Cells["gst"].EditedFormattedValue : "0");
                        v_Qty = Convert.ToDecimal(dataGridView1.Rows[i].Cells["QTY"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.Rows[i].Cells["QTY"].EditedFormattedValue.ToString() : "0");
                        // Each line is rounded to paise at every step with Math.Round's default
                        // to-even rule. Example: qty 3 at 12.50 gives 37.50; 10% discount gives
                        // 3.75; GST 12 splits into CGST 6 and SGST 6, each 6% of 33.75 = 2.025,
                        // rounded to 2.02; the line amount is 33.75 + 2.02 + 2.02 = 37.79.
                        v_Amount = Math.Round(v_Qty * v_PurchRate, 2);
                        // x_ExUP comes from ShowAccount: an out-of-state supplier carries the
                        // whole GST rate as IGST, any other supplier has it split evenly into CGST
                        // and SGST. Change the supplier and the lines must be recalculated.
                        if (x_ExUP)
                        {
                            v_IGST = v_GST; v_CGST = v_SGST = 0;
                        }
                        else
                        {
                            v_CGST = v_GST / 2; v_SGST = v_GST / 2; v_IGST = 0;
                        }
                        v_DiscAmt = Math.Round((v_Amount * v_DiscPerc) / 100, 2);
                        v_CGSTAMT = Math.Round(((v_Amount - v_DiscAmt) * v_CGST) / 100, 2);
                        v_SGSTAMT = Math.Round(((v_Amount - v_DiscAmt) * v_SGST) / 100, 2);
                        v_IGSTAMT = Math.Round(((v_Amount - v_DiscAmt) * v_IGST) / 100, 2);
                        x_PurchAmt = x_PurchAmt + v_Amount; x_DiscAmt = x_DiscAmt + v_DiscAmt;
                        x_CGSTAMT = x_CGSTAMT + v_CGSTAMT; x_SGSTAMT = x_SGSTAMT + v_SGSTAMT;
                        x_IGSTAMT = x_IGSTAMT + v_IGSTAMT;
                        v_Amount = v_Amount - v_DiscAmt + v_CGSTAMT + v_SGSTAMT + v_IGSTAMT;
                        dataGridView1.Rows[i].Cells["AMOUNT"].Value = Math.Round(v_Amount, 2).ToString("0.00");
                        dataGridView1.Rows[i].Cells["DISCAMT"].Value = v_DiscAmt.ToString("0.00");
                        dataGridView1.Rows[i].Cells["cgst"].Value = v_CGST.ToString("0.00");
                        dataGridView1.Rows[i].Cells["sgst"].Value = v_SGST.ToString("0.00");
                        dataGridView1.Rows[i].Cells["igst"].Value = v_IGST.ToString("0.00");
                        dataGridView1.Rows[i].Cells["CGSTAMT"].Value = v_CGSTAMT.ToString("0.00");
                        dataGridView1.Rows[i].Cells["SGSTAMT"].Value = v_SGSTAMT.ToString("0.00");
                        dataGridView1.Rows[i].Cells["IGSTAMT"].Value = v_IGSTAMT.ToString("0.00");
                    }
                }
                txtPurchAmt.Text = x_PurchAmt.ToString("0.00"); txtDiscAmt.Text = x_DiscAmt.ToString("0.00");
                txtCGSTAMT.Text = x_CGSTAMT.ToString("0.00"); txtSGSTAMT.Text = x_SGSTAMT.ToString("0.00");
                txtIGSTAMT.Text = x_IGSTAMT.ToString("0.00");
                x_InvAmt = x_PurchAmt - x_DiscAmt + x_CGSTAMT + x_SGSTAMT + x_IGSTAMT;
                // The bill is rounded to whole rupees and the difference goes to "other amount".
                // Example: 37.79 becomes 38.00 with 0.21. A total ending in exactly .50 rounds to
                // the even rupee, so 10.50 becomes 10.00 with -0.50.
                x_RndAmt = Math.Round(x_InvAmt, 0);
                txtOthAmt.Text = (x_RndAmt - x_InvAmt).ToString("0.00");
                txtInvAmt.Text = x_RndAmt.ToString("0.00");
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "Error occured while calculating row", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (vf == false)
            {
                // WParam 13 is the Enter key; it moves focus like Tab through the form. While the
                // Cancel button has focus (vf), Enter keeps its normal meaning and presses the
                // button.
                if (msg.WParam.ToInt32() == 13)
                {
                    System.Windows.Forms.SendKeys.Send("{Tab}");
                    return true;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        private void btnSave_Click(object sender, EventArgs e)
        {
            RowCalculations();
            if (WritePurchase() == false)
            {
                MessageBox.Show("Purchase could not be saved - Reason may be it a blank purchase bill", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }

            // Refocusing the bill number runs txtBillno_Enter, which clears the form for the next
            // bill; a form opened for one bill closes instead.
            if (v_CalledRoutine == false)
            {
                txtBillno.Focus();
                System.Windows.Forms.SendKeys.Send("{tab}");
            }
            else
            {
                this.Close();
            }
        }
        /// <summary>
        /// Writes the bill in one transaction. A loaded bill (x_Recno 1) or one being deleted
        /// (x_Recno 2) first has its ledger lines, stock and History lines reversed; the lines on the
        /// grid are then written again, except for a delete.
        /// </summary>
        private Boolean WritePurchase()
        {
            _Success = true;
            Conn = MyGlobals.G_Conn();
            try
            {
                // x_Recno is 0 for a new bill, 1 for a loaded bill and 2 for a delete. A new bill
                // with a zero purchase amount writes nothing and returns false, so a blank bill is
                // never stored.
                if (x_Recno != 0 || x_PurchAmt != 0)
                {
                    Conn.Open(); Tran = Conn.BeginTransaction();
                    if (x_Recno == 0)
                    {
                        // The new number is fetched inside the open transaction, just before the
                        // insert, not the one proposed when the form was reset.
                        txtBillno.Text = this.NextPurchaseno();
                    }
                    else if (x_Recno == 1 || x_Recno == 2)
                    {
                        // The old ledger lines and stock of this bill are reversed before the bill
                        // row is rewritten, so an update replaces the earlier figures rather than
                        // adding to them.
                        InsertLedgerReverse();
                        SqlCommand Cmd_ReverseStock = new SqlCommand("Purchase_UpdateStock_Reverse", Conn);
                        Cmd_ReverseStock.CommandType = CommandType.StoredProcedure;
                        Cmd_ReverseStock.Parameters.Add("@P_FY", SqlDbType.VarChar).Value = MyGlobals.G_FY;
                        Cmd_ReverseStock.Parameters.Add("@P_Billno", SqlDbType.VarChar).Value = txtBillno.Text;
                        Cmd_ReverseStock.Transaction = Tran;
                        v_Count = Cmd_ReverseStock.ExecuteNonQuery();
                    }

                    SqlCommand Cmd;
                    if (x_Recno == 0)
                        Cmd = new SqlCommand("Purchase_Insert", Conn);
                    else
                        Cmd = new SqlCommand("Purchase_Update", Conn);

                    Cmd.CommandType = CommandType.StoredProcedure;
                    Cmd.Parameters.Add("@P_FY", SqlDbType.VarChar).Value = MyGlobals.G_FY;
                    Cmd.Parameters.Add("@P_Billno", SqlDbType.VarChar).Value = txtBillno.Text;
                    Cmd.Parameters.Add("@P_Transdate", SqlDbType.DateTime).Value = dtpTransdate.Text;
                    Cmd.Parameters.Add("@P_AccountCode", SqlDbType.VarChar).Value = txtAccountCode.Text;
                    // An empty GSTIN is passed as null rather than as blank text.
                    Cmd.Parameters.Add("@P_gstno", SqlDbType.VarChar).Value = (txtgstin.Text.Trim().Length > 0 ? txtgstin.Text : null);
                    Cmd.Parameters.Add("@P_Invoiceno", SqlDbType.VarChar).Value = txtInvoiceno.Text;
                    Cmd.Parameters.Add("@P_Invoicedate", SqlDbType.DateTime).Value = dtpInvoicedate.Text;
                    Cmd.Parameters.Add("@P_PurchAmt", SqlDbType.Decimal).Value = x_PurchAmt;
                    Cmd.Parameters.Add("@P_DiscAmt", SqlDbType.Decimal).Value = x_DiscAmt;
                    Cmd.Parameters.Add("@P_CGSTAMT", SqlDbType.Decimal).Value = x_CGSTAMT;
                    Cmd.Parameters.Add("@P_SGSTAMT", SqlDbType.Decimal).Value = x_SGSTAMT;
                    Cmd.Parameters.Add("@P_IGSTAMT", SqlDbType.Decimal).Value = x_IGSTAMT;
                    // The round-off is passed as rounded minus exact total, the same value shown
                    // in txtOthAmt.
                    Cmd.Parameters.Add("@P_OthAmt", SqlDbType.Decimal).Value = x_RndAmt - x_InvAmt;
                    Cmd.Parameters.Add("@P_InvAmt", SqlDbType.Decimal).Value = x_RndAmt;
                    Cmd.Parameters.Add("@P_ItCount", SqlDbType.Int).Value = x_ItCount;
                    Cmd.Parameters.Add("@P_UserID", SqlDbType.VarChar).Value = MyGlobals.G_USERID;
                    Cmd.Transaction = Tran;
                    v_Count = Cmd.ExecuteNonQuery();
                    // A delete stops after the header update; the stock and ledger were already
                    // reversed above and no lines are written again.
                    if (x_Recno == 0 || x_Recno == 1)
                    {
                        InsertintoHistory();
                        // The forward stock call gets only the year and bill number, so it runs
                        // after this transaction's History lines are written.
                        SqlCommand Cmd_UpdateStock = new SqlCommand("Purchase_UpdateStock_Forward", Conn);
                        Cmd_UpdateStock.CommandType = CommandType.StoredProcedure;
                        Cmd_UpdateStock.Parameters.Add("@P_FY", SqlDbType.VarChar).Value = MyGlobals.G_FY;
                        Cmd_UpdateStock.Parameters.Add("@P_Billno", SqlDbType.VarChar).Value = txtBillno.Text;
                        Cmd_UpdateStock.Transaction = Tran;
                        v_Count = Cmd_UpdateStock.ExecuteNonQuery();

                        InsertLedgerForward();
                    }
                    Tran.Commit();
                }
                else
                {
                    _Success = false;
                }
            }
            catch (Exception err)
            {
                // Commit or rollback clears a transaction's Connection, so this check skips a
                // transaction left over from an earlier save when the failure came before
                // BeginTransaction.
                if (Tran != null && Tran.Connection != null) Tran.Rollback();
                _Success = false;
                MessageBox.Show(err.Message);
            }
            finally
            {
                if (Conn.State == ConnectionState.Open)
                {
                    Conn.Close();
                }
                if (_Success)
                {
                    // v_Count holds the rows affected by whichever command ran last, so the
                    // message for a new bill depends on that last call.
                    if (v_Count > 0 && x_Recno == 0)
                    {
                        MessageBox.Show("Purchase saved successfully", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else if (x_Recno == 1)
                    {
                        MessageBox.Show("Purchase updated successfully", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else if (x_Recno == 2)
                    {
                        MessageBox.Show("Purchase deleted successfully", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
            return _Success;
        }
        private void InsertintoHistory()
        {
            int v_ordinalno = 0;
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                // Only rows with a quantity above zero are stored, numbered 1, 2, 3 in grid order
                // with no gaps where rows are skipped.
                if (Convert.ToDecimal(dataGridView1.Rows[i].Cells["QTY"].EditedFormattedValue.ToString().Trim().Length > 0 ?
                        dataGridView1.Rows[i].Cells["QTY"].EditedFormattedValue.ToString().Trim() : "0") > 0)
                {
                    SqlCommand Cmd_InsHist = new SqlCommand("Purchase_InsertHistory", Conn);
                    Cmd_InsHist.CommandType = CommandType.StoredProcedure;
                    Cmd_InsHist.Parameters.Add("@P_FY", SqlDbType.VarChar).Value = MyGlobals.G_FY;
                    Cmd_InsHist.Parameters.Add("@P_Billno", SqlDbType.VarChar).Value = txtBillno.Text;
                    Cmd_InsHist.Parameters.Add("@P_Transdate", SqlDbType.DateTime).Value = Convert.ToDateTime(dtpTransdate.Text);
                    Cmd_InsHist.Parameters.Add("@P_AccountCode", SqlDbType.VarChar).Value = txtAccountCode.Text;
                    Cmd_InsHist.Parameters.Add("@P_ItemCode", SqlDbType.VarChar).Value = dataGridView1.Rows[i].Cells["ITEMCODE"].EditedFormattedValue.ToString();
                    Cmd_InsHist.Parameters.Add("@P_Mrp", SqlDbType.Decimal).Value = Convert.ToDecimal(dataGridView1.Rows[i].Cells["MRP"].EditedFormattedValue.ToString().Trim());
                    Cmd_InsHist.Parameters.Add("@P_PurchRate", SqlDbType.Decimal).Value = Convert.ToDecimal(dataGridView1.Rows[i].Cells["PurchRate"].EditedFormattedValue.ToString().Trim());
                    Cmd_InsHist.Parameters.Add("@P_SaleRate", SqlDbType.Decimal).Value = Convert.ToDecimal(dataGridView1.Rows[i].Cells["SALERATE"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.Rows[i].Cells["SALERATE"].EditedFormattedValue.ToString().Trim() : "0");
                    Cmd_InsHist.Parameters.Add("@P_Qty", SqlDbType.Decimal).Value = Convert.ToDecimal(dataGridView1.Rows[i].Cells["QTY"].EditedFormattedValue.ToString().Trim());
                    Cmd_InsHist.Parameters.Add("@P_DiscPerc", SqlDbType.Decimal).Value = Convert.ToDecimal(dataGridView1.Rows[i].Cells["DISCPERC"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.Rows[i].Cells["DISCPERC"].EditedFormattedValue.ToString() : "0");
                    Cmd_InsHist.Parameters.Add("@P_DiscAmt", SqlDbType.Decimal).Value = Convert.ToDecimal(dataGridView1.Rows[i].Cells["DISCAMT"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.Rows[i].Cells["DISCAMT"].EditedFormattedValue.ToString() : "0");
                    Cmd_InsHist.Parameters.Add("@P_GST", SqlDbType.Decimal).Value = Convert.ToDecimal(dataGridView1.Rows[i].Cells["gst"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.Rows[i].Cells["gst"].EditedFormattedValue.ToString() : "0");
                    Cmd_InsHist.Parameters.Add("@P_CGST", SqlDbType.Decimal).Value = Convert.ToDecimal(dataGridView1.Rows[i].Cells["cgst"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.Rows[i].Cells["cgst"].EditedFormattedValue.ToString() : "0");
                    Cmd_InsHist.Parameters.Add("@P_CGSTAMT", SqlDbType.Decimal).Value = Convert.ToDecimal(dataGridView1.Rows[i].Cells["CGSTAMT"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.Rows[i].Cells["CGSTAMT"].EditedFormattedValue.ToString() : "0");
                    Cmd_InsHist.Parameters.Add("@P_SGST", SqlDbType.Decimal).Value = Convert.ToDecimal(dataGridView1.Rows[i].Cells["SGST"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.Rows[i].Cells["SGST"].EditedFormattedValue.ToString() : "0");
                    Cmd_InsHist.Parameters.Add("@P_SGSTAMT", SqlDbType.Decimal).Value = Convert.ToDecimal(dataGridView1.Rows[i].Cells["SGSTAMT"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.Rows[i].Cells["SGSTAMT"].EditedFormattedValue.ToString() : "0");
                    Cmd_InsHist.Parameters.Add("@P_IGST", SqlDbType.Decimal).Value = Convert.ToDecimal(dataGridView1.Rows[i].Cells["IGST"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.Rows[i].Cells["IGST"].EditedFormattedValue.ToString() : "0");
                    Cmd_InsHist.Parameters.Add("@P_IGSTAMT", SqlDbType.Decimal).Value = Convert.ToDecimal(dataGridView1.Rows[i].Cells["IGSTAMT"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.Rows[i].Cells["IGSTAMT"].EditedFormattedValue.ToString() : "0");
                    Cmd_InsHist.Parameters.Add("@P_Amount", SqlDbType.Decimal).Value = Convert.ToDecimal(dataGridView1.Rows[i].Cells["AMOUNT"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.Rows[i].Cells["AMOUNT"].EditedFormattedValue.ToString() : "0");
                    Cmd_InsHist.Parameters.Add("@P_UserId", SqlDbType.VarChar).Value = MyGlobals.G_USERID;
                    Cmd_InsHist.Parameters.Add("@P_Ordinalno", SqlDbType.Int).Value = (v_ordinalno = v_ordinalno + 1);
                    Cmd_InsHist.Transaction = Tran;
                    v_Count = Cmd_InsHist.ExecuteNonQuery();
                }
            }
        }
        private void InsertLedgerForward()
        {
            // The entries balance: the supplier is credited the rounded bill and the discount is
            // credited; purchases and each tax are debited; round-off goes on whichever side evens
            // them. Example: debits 37.50 + 2.02 + 2.02 + 0.21 = 41.75 equal credits 38.00 + 3.75.
            // A bill with no purchase amount posts nothing.
            if (x_PurchAmt != 0)
            {
                InsertLedger(txtBillno.Text, txtAccountCode.Text, "C", x_RndAmt, "By Purchase Billno " + txtBillno.Text + " Invno " + txtInvoiceno.Text);
                InsertLedger(txtBillno.Text, "PURCH", "D", x_PurchAmt, "By Purchase Billno " + txtBillno.Text);
                if (x_DiscAmt != 0)
                {
                    InsertLedger(txtBillno.Text, "DISCPERC", "C", x_DiscAmt, "By Purchase Billno " + txtBillno.Text);
                }
                if (x_CGSTAMT != 0)
                {
                    InsertLedger(txtBillno.Text, "CGST", "D", x_CGSTAMT, "By Purchase Billno " + txtBillno.Text);
                }
                if (x_SGSTAMT != 0)
                {
                    InsertLedger(txtBillno.Text, "SGST", "D", x_SGSTAMT, "By Purchase Billno " + txtBillno.Text);
                }
                if (x_IGSTAMT != 0)
                {
                    InsertLedger(txtBillno.Text, "IGST", "D", x_IGSTAMT, "By Purchase Billno " + txtBillno.Text);
                }
                if ((x_RndAmt - x_InvAmt) != 0)
                {
                    // A negative round-off, where the bill was rounded down, is credited; a
                    // positive one is debited.
                    if ((x_RndAmt - x_InvAmt) < 0)
                    {
                        InsertLedger(txtBillno.Text, "ROUNDOFF", "C", Math.Abs(x_RndAmt - x_InvAmt), "By Purchase Billno " + txtBillno.Text);
                    }
                    else
                    {
                        InsertLedger(txtBillno.Text, "ROUNDOFF", "D", Math.Abs(x_RndAmt - x_InvAmt), "By Purchase Billno " + txtBillno.Text);
                    }
                }
            }
        }
        private void InsertLedger(string v_billno, string v_AccountCode, string v_ttype, decimal v_amount, string v_description)
        {
            SqlCommand Cmd = new SqlCommand("LedgerInsert_Forward", Conn);
            Cmd.CommandType = CommandType.StoredProcedure;
            Cmd.Parameters.Add("@P_FY", SqlDbType.VarChar).Value = MyGlobals.G_FY;
            Cmd.Parameters.Add("@P_TRANSDATE", SqlDbType.DateTime).Value = dtpTransdate.Text;
            Cmd.Parameters.Add("@P_VOUCHERNO", SqlDbType.VarChar).Value = v_billno;
            Cmd.Parameters.Add("@P_ACCOUNTCODE", SqlDbType.VarChar).Value = v_AccountCode;
            Cmd.Parameters.Add("@P_TTYPE", SqlDbType.VarChar).Value = v_ttype;
            Cmd.Parameters.Add("@P_AMOUNT", SqlDbType.Decimal).Value = v_amount;
            Cmd.Parameters.Add("@P_NARRATION", SqlDbType.VarChar).Value = v_description;
            Cmd.Parameters.Add("@P_POSTEDYN", SqlDbType.VarChar).Value = "Y";
            Cmd.Parameters.Add("@P_POSTEDON", SqlDbType.DateTime).Value = dtpTransdate.Text;
            Cmd.Parameters.Add("@P_PASSEDFROM", SqlDbType.VarChar).Value = "PURCHASE";
            Cmd.Parameters.Add("@P_USERID", SqlDbType.VarChar).Value = MyGlobals.G_USERID;
            Cmd.Transaction = Tran;
            v_Count = Cmd.ExecuteNonQuery();
        }
        private void InsertLedgerReverse()
        {
            SqlCommand Cmd = new SqlCommand("LedgerInsert_Reverse", Conn);
            Cmd.CommandType = CommandType.StoredProcedure;
            Cmd.Parameters.Add("@P_FY", SqlDbType.VarChar).Value = MyGlobals.G_FY;
            Cmd.Parameters.Add("@P_VOUCHERNO", SqlDbType.VarChar).Value = txtBillno.Text;
            Cmd.Parameters.Add("@P_PASSEDFROM", SqlDbType.VarChar).Value = "PURCHASE";
            Cmd.Transaction = Tran;
            v_Count = Cmd.ExecuteNonQuery();
        }
        private void DisplayItems()
        {
            Help_Items dialog = new Help_Items(dataGridView1.CurrentCell.EditedFormattedValue.ToString());
            dialog.Closing += new CancelEventHandler(objItemList_Closing);
            dialog.ShowDialog();
        }
        protected void objItemList_Closing(object sender, EventArgs e)
        {
            Help_Items dialog = (Help_Items)sender;
            if (dialog.v_KeyPressed == "ENTER" || dialog.v_KeyPressed == "DOUBLECLICK")
            {
                // F2 and Tab are queued keystrokes; the Tab ends the edit so CellEndEdit looks up
                // the chosen code.
                System.Windows.Forms.SendKeys.Send("{F2}");
                dataGridView1.CurrentCell.Value = dialog.v_ItemCode.ToUpper();
                System.Windows.Forms.SendKeys.Send("{TAB}");
            }
        }
        private void btnCancel_Enter(object sender, EventArgs e)
        {
            vf = true;
        }
        private void btnCancel_Leave(object sender, EventArgs e)
        {
            vf = false;
        }
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (v_CalledRoutine == false) txtBillno.Focus(); else this.Close();
        }
        private void DeletePurchase()
        {
            DialogResult result = MessageBox.Show("Delete this purchase bill ?", "Confirm deletion",
                MessageBoxButtons.YesNo, MessageBoxIcon.Question,
                MessageBoxDefaultButton.Button1);

            if (result == DialogResult.Yes)
            {
                x_Recno = 2;
                // Clearing every quantity makes RowCalculations give zero totals, so
                // Purchase_Update records the bill with nothing on it.
                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                {
                    if (string.IsNullOrEmpty(dataGridView1.Rows[i].Cells["PurchRate"].EditedFormattedValue.ToString().Trim()) == false)
                    {
                        dataGridView1.Rows[i].Cells["QTY"].Value = System.DBNull.Value;
                    }
                }
                this.RowCalculations();
                this.WritePurchase();
            }
            // The form is refocused or closed whether or not the deletion was confirmed.
            if (v_CalledRoutine == false) this.txtBillno.Focus(); else this.Close();
        }
        private void btnDelete_Click(object sender, EventArgs e)
        {
            this.DeletePurchase();
        }
        private void btnSave_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                System.Windows.Forms.SendKeys.Send("+{TAB}");
            }
            else if (e.KeyCode == Keys.Escape && v_CalledRoutine)
            {
                this.Close();
            }
        }
        private void btnDelete_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                this.DeletePurchase();
            }
            else if (e.KeyCode == Keys.Up)
            {
                System.Windows.Forms.SendKeys.Send("+{TAB}");
            }
            else if (e.KeyCode == Keys.Escape && v_CalledRoutine)
            {
                this.Close();
            }
        }
        private void txtBillno_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
            else if (e.KeyCode == Keys.F1)
            {
                this.DisplayPurchase();
            }
        }
        private void txtBillno_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.DisplayPurchase();
        }
        private void txtAccountCode_KeyDown(object sender, KeyEventArgs e)
        {
            v_KeyPressed = e.KeyData.ToString().ToUpper();
            if (e.KeyCode == Keys.F1)
            {
                this.DisplayAccounts();
            }
            else if (e.KeyCode == Keys.F3 && MyGlobals.G_USERID.ToUpper() == "ADMIN")
            {
                AccountMaster d1 = new AccountMaster(txtAccountCode.Text);
                d1.ShowDialog();
            }
            else if (e.KeyCode == Keys.Up)
            {
                System.Windows.Forms.SendKeys.Send("+{TAB}");
            }
            else if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }
        private void txtAccountCode_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.DisplayAccounts();
        }
        private void DisplayAccounts()
        {
            Help_AccountList dialog = new Help_AccountList(txtAccountCode.Text, "500102");
            dialog.Closing += new CancelEventHandler(objAccountHelpList_Closing);
            dialog.ShowDialog();
        }
        protected void objAccountHelpList_Closing(object sender, EventArgs e)
        {
            Help_AccountList dialog = (Help_AccountList)sender;
            if (dialog.v_KeyPressed == "ENTER" || dialog.v_KeyPressed == "DOUBLECLICK")
            {
                txtAccountCode.Text = dialog.v_AccountCode;
                System.Windows.Forms.SendKeys.Send("{TAB}");
            }
        }
        private void txtAccountCode_Leave(object sender, EventArgs e)
        {
            // Leaving with Shift, that is Shift+Tab going back, skips the lookup so the user can
            // step back past an empty or wrong code.
            if (v_KeyPressed != "SHIFTKEY, SHIFT")
            {
                _Success = true;
                if (string.IsNullOrEmpty(txtAccountCode.Text) == false)
                {
                    try
                    {
                        DataTable dtbl = new DataTable();
                        Property.FY = MyGlobals.G_FY;
                        Property.ACCOUNTCODE = txtAccountCode.Text;
                        Property.XDT1 = Convert.ToDateTime(dtpTransdate.Text);
                        dtbl = ObjSml.Common_AccountDetails(Property);
                        DataTable dtbl2 = ObjSml.Accounts_OpeningBalance(Property);
                        if (dtbl.Rows.Count > 0)
                        {
                            this.ShowAccount(dtbl.Rows[0]);
                            if (dtbl2.Rows.Count > 0)
                            {
                                txtOpBalAmt.Text = Math.Abs(Convert.ToDecimal(dtbl2.Rows[0]["OPBALAMT"].ToString())) + " "
                                        + (Convert.ToDecimal(dtbl2.Rows[0]["OPBALAMT"].ToString()) < 0 ? "Cr" : "Dr");
                            }
                            // The supplier's state may have switched between IGST and CGST/SGST,
                            // so the lines are recalculated.
                            RowCalculations();
                        }
                        else
                        {
                            _Success = false;
                            MessageBox.Show("Invalid AccountCode", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                    }
                    catch (Exception err)
                    {
                        MessageBox.Show(err.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    finally
                    {
                        if (_Success == false)
                        {
                            txtAccountCode.Focus();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Shows the supplier's name, address, state and GSTIN; a supplier from another state than
        /// the firm's is charged IGST rather than CGST and SGST.
        /// </summary>
        private void ShowAccount(DataRow row)
        {
            txtAccountName.Text = row["ACCOUNTNAME"].ToString();
            txtAddress1.Text = row["ADDRESS1"].ToString();
            txtAddress2.Text = row["ADDRESS2"].ToString();
            txtAddress3.Text = row["ADDRESS3"].ToString();
            txtstatecode.Text = row["STATECODE"].ToString();
            txtstatename.Text = row["STATENAME"].ToString();
            txtgstin.Text = row["GSTIN"].ToString();
            // State codes are compared ignoring case.
            if (txtstatecode.Text.ToUpper() != MyGlobals.G_STATECODE.ToUpper()) x_ExUP = true; else x_ExUP = false;
        }
        private void txtBillno_Enter(object sender, EventArgs e)
        {
            if (v_CalledRoutine == false)
            {
                // Every entry into the bill number starts a fresh bill. A form opened for a given
                // bill skips this so the passed number survives until Purchase_Load looks it up.
                this.Reset();
                txtBillno.Text = this.NextPurchaseno();
                // {end} puts the caret after the proposed number; it is skipped when arriving by
                // Shift+Tab.
                if (v_KeyPressed != "SHIFTKEY, SHIFT") System.Windows.Forms.SendKeys.Send("{end}");
            }
        }
        private void txtBillno_Leave(object sender, EventArgs e)
        {
            try
            {
                DataSet ds = new DataSet();
                Property.FY = MyGlobals.G_FY;
                Property.BILLNO = txtBillno.Text;
                ds = ObjSml.Purchase_PurchDetails(Property);
                if (ds.Tables[0].Rows.Count > 0)
                {
                    x_Recno = 1;
                    dtpTransdate.Value = Convert.ToDateTime(ds.Tables[0].Rows[0]["TRANSDATE"].ToString());
                    txtAccountCode.Text = ds.Tables[0].Rows[0]["ACCOUNTCODE"].ToString();
                    this.ShowAccount(ds.Tables[0].Rows[0]);
                    txtInvoiceno.Text = ds.Tables[0].Rows[0]["INVOICENO"].ToString();
                    dtpInvoicedate.Value = Convert.ToDateTime(ds.Tables[0].Rows[0]["INVOICEDATE"].ToString());
                    x_ItCount = Convert.ToInt32(ds.Tables[0].Rows[0]["ITCOUNT"].ToString().Trim().Length > 0 ? ds.Tables[0].Rows[0]["ITCOUNT"].ToString() : "0");
                    //Opening Balance
                    Property.XDT1 = dtpTransdate.Value; Property.ACCOUNTCODE = ds.Tables[0].Rows[0]["ACCOUNTCODE"].ToString();
                    DataTable dt = new DataTable();
                    dt = ObjSml.Accounts_OpeningBalance(Property);
                    if (dt.Rows.Count > 0)
                        txtOpBalAmt.Text = Math.Abs(Convert.ToDecimal(dt.Rows[0]["OPBALAMT"].ToString())) + " "
                        + (Convert.ToDecimal(dt.Rows[0]["OPBALAMT"].ToString()) < 0 ? "Cr" : "Dr");
                    // Pads the loaded lines with blank rows up to 25. A bill with 25 or more lines
                    // gets 2 blank rows instead, e.g. 10 lines get 15 blanks, 30 lines get 2.
                    v_Count = ds.Tables[1].Rows.Count < v_maxrows ? v_maxrows - ds.Tables[1].Rows.Count : 2;
                    for (int i = 0; i < v_Count; i++)
                    {
                        ds.Tables[1].Rows.Add();
                    }
                    dataGridView1.DataSource = ds.Tables[1];
                    btnSave.Text = "&Update"; btnDelete.Enabled = true;
                    this.RowCalculations();
                }
                else
                {
                    // A number that matches no bill is replaced by the next free number, so a new
                    // bill never keeps a number the user typed.
                    txtBillno.Text = this.NextPurchaseno();
                }
            }
            catch (Exception err)
            {
                MessageBox.Show(err.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void btnAutoItemHelpYN_Click(object sender, EventArgs e)
        {
            // The button text itself holds the ON/OFF setting that CellEnter reads.
            if (btnAutoItemHelpYN.Text.Contains("ON"))
                btnAutoItemHelpYN.Text = btnAutoItemHelpYN.Text.Replace("ON", "OFF");
            else
                btnAutoItemHelpYN.Text = btnAutoItemHelpYN.Text.Replace("OFF", "ON");
        }
    }
}
