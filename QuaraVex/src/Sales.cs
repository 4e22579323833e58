/*
 * Runs the sales bill screen: a bill is chosen or proposed in txtBillno, and txtBillno_Leave loads
 * an existing bill into the grid and sets x_Recno. Leaving txtAccountCode fills in the customer
 * and sets x_ExUP, which decides the CGST/SGST or IGST split. Grid edits pull item, stock and
 * last-sale rates through ObjSml and then call RowCalculations, which rewrites every row and the
 * x_ bill totals. btnSave_Click and DeleteSales hand those totals to WriteSales, which opens Conn
 * and Tran and posts the header, lines, stock and ledger in one transaction. InsertLedger and
 * InsertLedgerReverse use that same connection, so they only work while WriteSales has it open.
 * The x_ totals must come from a fresh RowCalculations before any write.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.IO;

using QuaraVexPal;
using QuaraVexBal;
using QuaraVex.Reports.Extensions;

namespace QuaraVex
{
    public partial class Sales : Form
    {
        #region Variables
        /// <summary>
        /// Makes the first entry into the grid jump once to the first free row of a loaded bill.
        /// Reset sets it back to true, and dataGridView1_Enter clears it after the jump.
        /// </summary>
        private bool x_ftimedvg = true;
        /// <summary>
        /// x_ItCount is the number of rows with an item code. RowCalculations sets it, and
        /// txtBillno_Leave sets it from the saved ITCOUNT. v_Count is a scratch counter that
        /// several methods reuse for rows affected and rows added. x_SearchItemRowIndex is the row
        /// that the search box last matched.
        /// </summary>
        private int x_Recno = 0, v_Count = 0, x_ItCount = 0,
              x_SearchItemRowIndex;
        /// <summary>
        /// vf set to true turns off the Enter-as-Tab handling in ProcessCmdKey. The button and
        /// search-box Enter handlers set it, and their Leave handlers clear it.
        /// </summary>
        private bool x_ExUP = true,
            vf = false;
        /// <summary>
        /// O_ItemCode holds a row's item code as it was when the cell was entered, so CellEndEdit
        /// can tell whether the code changed. v_ItemCode_Parameterized stays null unless the form
        /// was opened with an item code to select.
        /// </summary>
        private string X_accountcode = string.Empty, v_ItemName = string.Empty,
            v_KeyPressed = string.Empty, O_ItemCode = string.Empty,
            v_ButtonPressed = string.Empty, v_ItemCode_Parameterized = null;
        /// <summary>
        /// True when the form was opened with a bill number. It keeps txtBillno_Enter from
        /// resetting the form, makes a loaded bill view-only, and lets Escape, Cancel and Save
        /// close the form.
        /// </summary>
        private bool v_CalledRoutine = false;
        /// <summary>
        /// Defaults to today. For non-admin users, txtBillno_Leave replaces it with the stored
        /// LTD_SALES date, and v_daysdiff holds the gap between that date and the bill date.
        /// </summary>
        private DateTime v_Ltd = Convert.ToDateTime(DateTime.Today.Date);

        private TimeSpan v_daysdiff;
        /// <summary>
        /// Number of blank rows in a new grid. It is also the total row count that a loaded bill is
        /// padded up to.
        /// </summary>
        private int v_maxrows = 75;

        /// <summary>
        /// The v_ fields are per-row scratch values that each handler overwrites. The x_ fields are
        /// bill totals written by RowCalculations and read by WriteSales and InsertLedgerForward,
        /// so a save must follow a fresh recalculation.
        /// </summary>
        private decimal v_mrp, v_srate, v_brate, v_BQty, v_Qty, v_DiscPerc, v_DiscAmt, v_CD1AMT, v_GST,
            v_CGST, v_CGSTAMT, v_SGST, v_SGSTAMT, v_IGST, v_IGSTAMT, v_Cess, v_CessAmt, v_Amount, x_SaleAmt,
            x_DiscAmt, x_CGSTAMT, x_SGSTAMT, x_IGSTAMT, x_CessAmt, x_BillAmt, x_CD1, x_CD1Amt, x_CD2, x_CD2Amt,
            x_frtamt, x_RndAmt;

        /// <summary>
        /// Shared outcome flag. btnSave_Click, WriteSales and txtAccountCode_Leave set it to true
        /// at their start, and RowCalculations, the rate check, WriteSales or an invalid account
        /// set it to false.
        /// </summary>
        private bool _Success = true;

        /// <summary>
        /// One parameter object is reused for every lookup. Each caller sets only the fields it
        /// needs, and nothing here clears the others, so fields keep their values from earlier
        /// calls.
        /// </summary>
        QuaraVexPal.PropertyCls Property = new QuaraVexPal.PropertyCls();
        QuaraVexBal.SelectFromMasterList ObjSml = new QuaraVexBal.SelectFromMasterList();
        SqlHelp ObjSqlHelp = new SqlHelp();

        private StreamWriter sw;
        /// <summary>
        /// Opened and closed in WriteSales. The ledger helpers attach their commands to these, so
        /// they must run between BeginTransaction and Commit.
        /// </summary>
        private SqlConnection Conn;
        private SqlTransaction Tran;

        #endregion

        #region Constructor Routines
        public Sales()
        {
            InitializeComponent();
            rbtnDisplayPrint.Checked = true;
        }

        /// <summary>
        /// v_CalledRoutine is set before the text so that txtBillno_Enter leaves the given number
        /// in place. The bill itself is loaded by txtBillno_Leave when focus moves on.
        /// </summary>
        public Sales(string p_billno)
        {
            InitializeComponent();
            v_CalledRoutine = true;
            txtBillno.Text = p_billno;
        }

        /// <summary>
        /// Same as the bill-number constructor, plus an item code that txtBillno_Leave selects in
        /// the grid after loading.
        /// </summary>
        public Sales(string p_billno, string p_itemcode)
        {
            InitializeComponent();
            v_CalledRoutine = true;
            txtBillno.Text = p_billno;
            v_ItemCode_Parameterized = p_itemcode;
        }

        /// <summary>
        /// Builds an empty grid table of v_maxrows blank rows. The column names must match the
        /// grid's DataPropertyName values for binding.
        /// </summary>
        private DataTable InitSales()
        {
            DataTable dt = new DataTable();

            dt.Columns.Add("ItemCode", typeof(string));
            dt.Columns.Add("ItemName", typeof(string));
            dt.Columns.Add("hsncode", typeof(string));
            dt.Columns.Add("mrp", typeof(decimal));
            dt.Columns.Add("PurchRate", typeof(decimal));
            dt.Columns.Add("SaleRate", typeof(decimal));
            dt.Columns.Add("BasicRate", typeof(decimal));

            // Qty is held as a whole number in the table, and the calculations read it back as
            // decimal.
            dt.Columns.Add("Qty", typeof(Int32));
            dt.Columns.Add("DiscPerc", typeof(decimal));
            dt.Columns.Add("DiscAmt", typeof(decimal));
            dt.Columns.Add("CD1Amt", typeof(decimal));

            dt.Columns.Add("GST", typeof(decimal));
            dt.Columns.Add("CGST", typeof(decimal));
            dt.Columns.Add("CGSTAMT", typeof(decimal));
            dt.Columns.Add("SGST", typeof(decimal));
            dt.Columns.Add("SGSTAMT", typeof(decimal));
            dt.Columns.Add("IGST", typeof(decimal));
            dt.Columns.Add("IGSTAMT", typeof(decimal));
            dt.Columns.Add("cess", typeof(decimal));
            dt.Columns.Add("cessamt", typeof(decimal));

            dt.Columns.Add("mrg", typeof(decimal));
            dt.Columns.Add("Amount", typeof(decimal));

            // Each padding row is an empty DataRow, so every cell starts as DBNull and shows as
            // empty text. The code reads empty text as blank or zero.
            for (int i = 0; i < v_maxrows; i++)
            {
                DataRow dr;
                dr = dt.NewRow();
                dt.Rows.Add(dr);
            }
            return dt;
        }

        /// <summary>
        /// Resets the form to a new cash bill. The in-state split is the default because the CASH
        /// account keeps x_ExUP false.
        /// </summary>
        private void Reset()
        {
            x_Recno = 0;
            x_ItCount = 0;
            x_ExUP = false;
            X_accountcode = string.Empty;
            // Lets the next entry into the grid make its one-time jump again.
            x_ftimedvg = true;
            // Binds a new blank table, so any loaded bill's lines are dropped from the grid.
            dataGridView1.DataSource = InitSales();
            ddlPymtType.SelectedIndex = 0;
            Utility.ClearTexBoxes(this);

            this.Text = "Sales";
            // These defaults are set after the ClearTexBoxes call, so that call cannot undo them.
            txtSearchStr.Text = "Search Item";
            dtpTransdate.Text = DateTime.Today.ToShortDateString();
            txtAccountCode.Text = "CASH";
            btnSave.Enabled = true;
            btnDelete.Enabled = true;
            dataGridView1.ReadOnly = false;
            // Reset is called only from txtBillno_Enter, which returns early when v_CalledRoutine
            // is set. On that path Delete stays off until txtBillno_Leave loads a bill and turns
            // it back on.
            if (!v_CalledRoutine)
            {
                btnSave.Enabled = true;
                btnDelete.Enabled = false;
                btnSave.Text = "&Save";
            }
        }

        private string NextSalesBillno()
        {
            DataTable dt = new DataTable();

            // The next number is asked for within the current financial year.
            Property.FY = MyGlobals.G_FY;
            dt = ObjSml.Sales_NextBillno(Property);

            // If no row comes back, an empty string is returned and the bill number box is left
            // blank. The number actually assigned is read back later in WriteSales.
            if (dt.Rows.Count > 0)
            {
                return dt.Rows[0]["BILLNO"].ToString();
            }
            else
            {
                return string.Empty;
            }
        }

        private void Sales_Load(object sender, EventArgs e)
        {
            Utility.KeepGridFocus(dataGridView1);
            // If today falls outside the financial year, the date starts at the year's last day,
            // so a new bill is not dated outside the year. The globals are parsed with
            // Convert.ToDateTime.
            if ((DateTime.Today < Convert.ToDateTime(QuaraVexBal.MyGlobals.G_FYFROM)) || (DateTime.Today > Convert.ToDateTime(QuaraVexBal.MyGlobals.G_FYTO)))
            {
                dtpTransdate.Text = QuaraVexBal.MyGlobals.G_FYTO;
            }
        }
        #endregion

        #region Sales details
        private void DisplaySales()
        {
            Help_Sales ObjSalesList = new Help_Sales(300, string.Empty);

            // The handler runs as the list closes and copies the choice back before the dialog is
            // gone.
            ObjSalesList.Closing += new System.ComponentModel.CancelEventHandler(ObjSalesList_Closing);

            // Modal: the form waits here until the list closes.
            ObjSalesList.ShowDialog();
        }

        protected void ObjSalesList_Closing(object sender, System.EventArgs e)
        {
            Help_Sales senderForm = (Help_Sales)sender;

            // Only Enter or a double-click counts as a choice. Any other way of closing leaves the
            // bill number as it was.
            if ((senderForm.v_KeyPressed == "ENTER") || (senderForm.v_KeyPressed == "DOUBLECLICK"))
            {
                txtBillno.Text = senderForm.v_Billno;

                // The queued Tab reaches the form after the dialog closes and moves focus out of
                // txtBillno, which fires txtBillno_Leave and loads the chosen bill.
                SendKeys.Send("{tab}");
            }
        }

        private void dataGridView1_Enter(object sender, EventArgs e)
        {
            try
            {
                // A blank account code blocks entry to the grid and sends focus back to the code.
                if (string.IsNullOrEmpty(txtAccountCode.Text))
                {
                    MessageBox.Show("Enter a valid account code", "Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtAccountCode.Focus();
                }
                else
                {
                    if (x_ftimedvg)
                    {
                        // Only for a loaded bill (x_Recno 1) that has lines. The cursor goes to
                        // column 0 of row x_ItCount, which is the first row after the filled ones
                        // when they sit together at the top. Example: a 3-line bill lands on the
                        // fourth row.
                        if ((x_Recno == 1) && (x_ItCount > 0))
                        {
                            dataGridView1.CurrentCell = this.dataGridView1[0, x_ItCount];
                            x_ftimedvg = false;
                        }
                    }
                }
                // Any entry into the grid puts the search box back to its idle colour and prompt.
                txtSearchStr.BackColor = Color.Cyan;
                txtSearchStr.Text = "Search Item";
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void dataGridView1_RowEnter(object sender, DataGridViewCellEventArgs e)
        {
            // When a row is entered on any column other than the item code and that row's code is
            // blank, Home sends the cursor back to the first column, so every new line starts with
            // its item code.
            if (dataGridView1.Columns[e.ColumnIndex].Name.ToUpper() != "ITEMCODE")
            {
                if (string.IsNullOrEmpty(dataGridView1.Rows[e.RowIndex].Cells["ITEMCODE"].EditedFormattedValue.ToString().Trim()))
                {
                    SendKeys.Send("{home}");
                }
            }
        }

        private void dataGridView1_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                // Records the code before editing. CellEndEdit compares against it to decide
                // whether the rest of the row must be cleared.
                if (dataGridView1.Columns[e.ColumnIndex].Name.ToLower().Contains("itemcode"))
                {
                    O_ItemCode = dataGridView1.CurrentRow.Cells["ITEMCODE"].EditedFormattedValue.ToString().ToUpper();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// After an edit, handles the column that changed. A new item code loads the item; a
        /// changed sale rate or basic rate recomputes the other. Most paths end in RowCalculations.
        /// </summary>
        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (dataGridView1.Columns[e.ColumnIndex].Name.ToUpper() == "ITEMCODE")
                {
                    // Changing the code of a row that already had an item clears the rest of that
                    // row, so the old rates and taxes are not kept.
                    if ((dataGridView1.CurrentCell.EditedFormattedValue.ToString().ToUpper() != O_ItemCode) && (!(string.IsNullOrEmpty(O_ItemCode.Trim()))))
                    {
                        // Starts at column 1 so the newly typed code in column 0 survives the
                        // clear.
                        for (int Index = 1; Index < dataGridView1.ColumnCount; Index++)
                        {
                            dataGridView1.CurrentRow.Cells[Index].Value = DBNull.Value;
                        }
                        // Recalculates right away so the totals drop the old item's amounts.
                        RowCalculations();
                        SendKeys.Send("{home}");
                    }

                    // A blank code after the edit means nothing to look up, and the row stays as
                    // it is.
                    if (!string.IsNullOrEmpty(dataGridView1.CurrentRow.Cells["ITEMCODE"].EditedFormattedValue.ToString().Trim()))
                    {
                        DataTable dt = new DataTable();
                        // The stored code is upper-cased to match the form in which O_ItemCode was
                        // captured.
                        dataGridView1.CurrentCell.Value = dataGridView1.CurrentCell.EditedFormattedValue.ToString().ToUpper();

                        // The item lookup uses the bill date as well as the code.
                        Property.XDT1 = Convert.ToDateTime(dtpTransdate.Text);
                        Property.ITEMCODE = dataGridView1.CurrentCell.EditedFormattedValue.ToString();

                        dt = ObjSml.Common_ItemDetails(Property);

                        if (dt.Rows.Count > 0)
                        {
                            dataGridView1.CurrentRow.Cells["ITEMNAME"].Value = dt.Rows[0]["ITEMNAME"].ToString();

                            // Item tax rates are copied only when the row has no GST yet, so rates
                            // already on a reopened line are kept.
                            if (Convert.ToDecimal(dataGridView1.CurrentRow.Cells["gst"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.CurrentRow.Cells["gst"].Value : "0") == 0)
                            {
                                dataGridView1.CurrentRow.Cells["gst"].Value = Convert.ToDecimal(dt.Rows[0]["gst"].ToString().Trim().Length > 0 ? dt.Rows[0]["gst"].ToString() : "0");
                                dataGridView1.CurrentRow.Cells["cess"].Value = Convert.ToDecimal(dt.Rows[0]["cess"].ToString().Trim().Length > 0 ? dt.Rows[0]["cess"].ToString() : "0");
                                dataGridView1.CurrentRow.Cells["mrg"].Value = Convert.ToDecimal(dt.Rows[0]["mrg"].ToString().Trim().Length > 0 ? dt.Rows[0]["mrg"].ToString() : "0");
                                SendKeys.Send("{Tab 3}");
                            }
                            // DisplayStock fills MRP and rates from stock first. findLastPurchase
                            // then compares the customer's last sale against that MRP, so this
                            // order must hold.
                            DisplayStock();
                            findLastPurchase();
                        }
                        else
                        {
                            // An unknown code clears the whole row, including the code itself,
                            // starting at column 0.
                            MessageBox.Show("Invalid Item Code", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                            for (int Index = 0; Index < dataGridView1.ColumnCount; Index++)
                            {
                                dataGridView1.CurrentRow.Cells[Index].Value = DBNull.Value;
                            }
                            RowCalculations();
                            SendKeys.Send("{home}");
                        }
                    }
                }
                else if (dataGridView1.Columns[e.ColumnIndex].Name.ToUpper() == "QTY")
                {
                    if (!string.IsNullOrEmpty(dataGridView1.CurrentRow.Cells["QTY"].EditedFormattedValue.ToString().Trim()))
                    {
                        // Only records the quantity; the totals are refreshed by the
                        // RowCalculations call at the end of this method.
                        v_Qty = Convert.ToDecimal(dataGridView1.CurrentRow.Cells["QTY"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.CurrentRow.Cells["QTY"].EditedFormattedValue.ToString() : "0");
                        SendKeys.Send("{TAB 4}");
                    }
                }
                else if (dataGridView1.Columns[e.ColumnIndex].Name.ToUpper() == "SALERATE")
                {
                    // Reset first so that a zero or blank sale rate gives a basic rate of 0.
                    v_brate = 0;
                    v_GST = Convert.ToDecimal(dataGridView1.CurrentRow.Cells["gst"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.CurrentRow.Cells["gst"].EditedFormattedValue.ToString().Trim() : "0");
                    v_Cess = Convert.ToDecimal(dataGridView1.CurrentRow.Cells["cess"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.CurrentRow.Cells["cess"].EditedFormattedValue.ToString() : "0");
                    v_srate = Convert.ToDecimal(dataGridView1.CurrentRow.Cells["SALERATE"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.CurrentRow.Cells["SALERATE"].EditedFormattedValue.ToString().Trim() : "0");
                    if (v_srate != 0)
                    {
                        // Removes tax from an inclusive price. Example: 118.00 at GST 18% and cess
                        // 0 gives 100.0000.
                        v_brate = v_srate / ((v_GST + v_Cess) / 100 + 1);
                    }
                    // Basic rate keeps 4 decimals so that converting back to the sale rate loses
                    // little.
                    dataGridView1.CurrentRow.Cells["BASICRATE"].Value = Math.Round(v_brate, 4);
                }
                else if (dataGridView1.Columns[e.ColumnIndex].Name.ToUpper() == "BASICRATE")
                {
                    // Reset first so that a zero basic rate gives a sale rate of 0.
                    v_srate = 0;
                    v_GST = Convert.ToDecimal(dataGridView1.CurrentRow.Cells["gst"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.CurrentRow.Cells["gst"].EditedFormattedValue.ToString().Trim() : "0");
                    v_Cess = Convert.ToDecimal(dataGridView1.CurrentRow.Cells["cess"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.CurrentRow.Cells["cess"].EditedFormattedValue.ToString() : "0");
                    v_brate = Convert.ToDecimal(dataGridView1.CurrentRow.Cells["BASICRATE"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.CurrentRow.Cells["BASICRATE"].EditedFormattedValue.ToString().Trim() : "0");

                    if (v_brate != 0)
                    {
                        // Adds tax to a basic rate. Example: 100 at GST 18% and cess 1% gives
                        // 119.00.
                        v_srate = v_brate + (v_brate * (v_GST + v_Cess) / 100);
                    }
                    else if (MessageBox.Show("Item rate is 0.00\nDo you want to continue ? ", "Stop", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
                    {
                        // Answering No discards the whole row, code included.
                        for (int Index = 0; Index < dataGridView1.ColumnCount; Index++)
                        {
                            dataGridView1.CurrentRow.Cells[Index].Value = DBNull.Value;
                        }
                        RowCalculations();
                        SendKeys.Send("{home}");
                    }
                    // This runs on every path through the branch, so after the row is cleared the
                    // sale rate cell holds 0. The row is still skipped later because its code is
                    // blank.
                    dataGridView1.CurrentRow.Cells["SALERATE"].Value = Math.Round(v_srate, 2);
                }
                else if (dataGridView1.Columns[e.ColumnIndex].Name.ToLower() == "discamt")
                {
                    // The percentage is set to 0, not blank, so RowCalculations reads zero and
                    // keeps the typed amount.
                    dataGridView1.CurrentRow.Cells["discperc"].Value = 0;
                }

                // The column name is matched as a substring of this joined text, so any column
                // whose name appears inside it also triggers a recalculation.
                if ("QTYDISCPERCDISCAMTSALERATEBASICRATE".Contains(dataGridView1.Columns[e.ColumnIndex].Name.ToUpper()))
                {
                    // Item code edits are not in this list. A newly loaded item is totalled only
                    // by the RowCalculations calls on the lookup paths or by a later edit.
                    RowCalculations();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        private void dataGridView1_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                v_KeyPressed = e.KeyData.ToString().ToUpper();
                // The first Escape returns to the item code of the current row. A second Escape
                // from column 0 moves to Save.
                if (e.KeyCode == Keys.Escape)
                {
                    if (dataGridView1.CurrentCell.ColumnIndex > 0)
                    {
                        dataGridView1.CurrentCell = this.dataGridView1[0, dataGridView1.CurrentRow.Index];
                    }
                    else
                    {
                        btnSave.Focus();
                    }
                }
                else if ((e.KeyCode == Keys.F1 || e.KeyCode == Keys.Return) && dataGridView1.Columns[dataGridView1.CurrentCell.ColumnIndex].Name.ToUpper().Contains("ITEMCODE"))
                {
                    DisplayItems();
                }
                else if (e.KeyCode == Keys.F3)
                {
                    // Opens the item master on the current row's code, MRP and purchase rate, with
                    // blanks passed as 0. The grid's lookup by column name ignores case, so
                    // "purchRATE" finds PurchRate.
                    ItemMaster ObjItemMaster = new ItemMaster(dataGridView1.CurrentRow.Cells["ITEMCODE"].EditedFormattedValue.ToString(), Convert.ToDecimal(dataGridView1.CurrentRow.Cells["mrp"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.CurrentRow.Cells["mrp"].EditedFormattedValue.ToString() : "0"), Convert.ToDecimal(dataGridView1.CurrentRow.Cells["purchRATE"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.CurrentRow.Cells["purchRATE"].EditedFormattedValue.ToString() : "0"));
                    // If a new item is created, the handler writes its code into the current cell.
                    ObjItemMaster.Closing += new System.ComponentModel.CancelEventHandler(ObjItemMaster_Closing);
                    ObjItemMaster.ShowDialog();
                }
                else if (e.KeyCode == Keys.F1 && "MRPSALERATEBASICRATE".ToLower().Contains(dataGridView1.Columns[dataGridView1.CurrentCell.ColumnIndex].Name.ToLower()))
                {
                    DisplayStock();
                    findLastPurchase();
                    RowCalculations();
                }
                else if (e.KeyCode == Keys.F5)
                {
                    // F5 goes to the search box only when at least one row has an item code.
                    if (isItemAvailable())
                    {
                        txtSearchStr.Focus();
                    }
                }
                else if (e.KeyCode == Keys.F10 && dataGridView1.CurrentRow.Index > 0 && !String.IsNullOrEmpty(dataGridView1.Rows[dataGridView1.CurrentRow.Index - 1].Cells["ITEMCODE"].EditedFormattedValue.ToString().Trim()))
                {
                    // Moves to the basic rate of the row above. F2 opens it for editing, and Tab
                    // commits it and steps to Qty, the next column, which is how the F10 key edits
                    // the previous row's quantity.
                    dataGridView1.CurrentCell = dataGridView1["basicrate", dataGridView1.CurrentRow.Index - 1];
                    SendKeys.Send("{f2}{tab}");
                }
                else if (e.KeyCode == Keys.Down)
                {
                    // On the last row nothing is done. Otherwise, if the cell below in this column
                    // is empty, Home moves to the first column of that row.
                    if (dataGridView1.CurrentRow.Index < dataGridView1.Rows.Count - 1)
                    {
                        if (string.IsNullOrEmpty(dataGridView1.Rows[dataGridView1.CurrentRow.Index + 1].Cells[dataGridView1.CurrentCell.ColumnIndex].EditedFormattedValue.ToString()))
                            SendKeys.Send("{HOME}");
                    }
                }
                else if (dataGridView1.Columns[dataGridView1.CurrentCell.ColumnIndex].Name.ToUpper() == "QTY" && (v_KeyPressed == "TAB" || v_KeyPressed == "ENTER" || v_KeyPressed == "RIGHT"))
                {
                    // Leaving Qty by Tab, Enter or Right skips ahead four cells.
                    SendKeys.Send("{TAB 4}");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void dataGridView1_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // The match is case-sensitive here, and the column is named ITEMCODE, so a
            // double-click opens the item list only on that column.
            if (dataGridView1.Columns[e.ColumnIndex].Name.Contains("ITEMCODE"))
            {
                DisplayItems();
            }
        }
        private void dataGridView1_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            RowCalculations();
        }

        private void dataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Shows the full exception text. The queued Escape then cancels the cell edit, which
            // brings back the cell's previous value.
            MessageBox.Show(e.Exception.ToString(), "Input error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            e.Cancel = false;
            SendKeys.Send("{ESC}");
        }

        private void dataGridView1_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // Example: with 75 rows the total has two digits, so row index 4 is drawn as "05".
            string rowNumber = (e.RowIndex + 1).ToString();
            // Row numbers are zero-padded to the digit count of the row total, so they line up in
            // the row header.
            while (rowNumber.Length < dataGridView1.RowCount.ToString().Length)
                rowNumber = "0" + rowNumber;

            SizeF size = e.Graphics.MeasureString(rowNumber, this.Font);
            // The header widens to fit the text plus 20 pixels and is never narrowed.
            if (dataGridView1.RowHeadersWidth < (int)(size.Width + 20))
                dataGridView1.RowHeadersWidth = (int)(size.Width + 20);

            Brush b = SystemBrushes.ControlText;
            // The number is drawn 15 pixels in from the row's left edge and centred vertically.
            e.Graphics.DrawString(rowNumber, this.Font, b, e.RowBounds.Location.X + 15, e.RowBounds.Location.Y + ((e.RowBounds.Height - size.Height) / 2));
        }
        #endregion

        private void dataGridView1_Leave(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Recomputes every filled row and the bill totals from the grid, so it must run after any
        /// change to rate, quantity, discount, cash discount or freight. Rows with a blank item
        /// code are skipped and are not counted in x_ItCount. Each tax is charged on the amount
        /// after the line discount and the CD1 discount. Example at qty 2, basic rate 100, disc
        /// 10%, CD1 2%, GST 18% within the state: amount 200, disc 20, CD1 3.60, CGST and SGST
        /// 15.88 each, so the row amount is 208.16.
        /// </summary>
        private void RowCalculations()
        {
            try
            {
                // Totals are zeroed on every pass, so repeated calls never add up twice.
                x_ItCount = 0;
                x_SaleAmt = x_DiscAmt = x_CD1Amt = x_CGSTAMT = x_SGSTAMT = x_IGSTAMT = x_CessAmt = x_BillAmt = x_CD2Amt = x_RndAmt = 0;
                // Blank header boxes count as 0. Non-numeric text throws, and the catch below sets
                // _Success to false.
                x_CD1 = Convert.ToDecimal(txtCD1.Text.Trim().Length > 0 ? txtCD1.Text : "0");
                x_CD2 = Convert.ToDecimal(txtCD2.Text.ToString().Trim().Length > 0 ? txtCD2.Text.ToString().Trim() : "0");
                x_frtamt = Convert.ToDecimal(txtFrtAmt.Text.ToString().Trim().Length > 0 ? txtFrtAmt.Text.ToString().Trim() : "0");

                // Every grid row is scanned, padding rows included. Rows without a code are passed
                // over.
                for (int Index = 0; Index < dataGridView1.RowCount; Index++)
                {
                    if (!(string.IsNullOrEmpty(dataGridView1.Rows[Index].Cells["ITEMCODE"].EditedFormattedValue.ToString().Trim())))
                    {
                        x_ItCount++;
                        v_brate = Convert.ToDecimal(dataGridView1.Rows[Index].Cells["BASICRATE"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.Rows[Index].Cells["BASICRATE"].EditedFormattedValue.ToString() : "0");
                        v_DiscPerc = Convert.ToDecimal(dataGridView1.Rows[Index].Cells["DISCPERC"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.Rows[Index].Cells["DISCPERC"].EditedFormattedValue : "0");
                        v_DiscAmt = Convert.ToDecimal(dataGridView1.Rows[Index].Cells["DISCAMT"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.Rows[Index].Cells["DISCAMT"].EditedFormattedValue : "0");
                        v_GST = Convert.ToDecimal(dataGridView1.Rows[Index].Cells["gst"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.Rows[Index].Cells["gst"].EditedFormattedValue : "0");
                        v_Cess = Convert.ToDecimal(dataGridView1.Rows[Index].Cells["cess"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.Rows[Index].Cells["cess"].EditedFormattedValue : "0");
                        v_Qty = Convert.ToDecimal(dataGridView1.Rows[Index].Cells["QTY"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.Rows[Index].Cells["QTY"].EditedFormattedValue.ToString() : "0");

                        // x_ExUP selects the split: when it is set, the whole GST rate goes to
                        // IGST; otherwise it is halved between CGST and SGST. It is set from the
                        // customer's state code when the account is chosen or a bill is reopened.
                        if (x_ExUP)
                        {
                            v_IGST = v_GST; v_CGST = v_SGST = 0;
                        }
                        else
                        {
                            v_CGST = v_GST / 2; v_SGST = v_GST / 2; v_IGST = 0;
                        }

                        // The gross line amount keeps 4 decimals; the discounts and taxes below
                        // are rounded to 2.
                        v_Amount = Math.Round(v_Qty * v_brate, 4);
                        // A non-zero percentage overrides any typed discount amount. The amount is
                        // kept only when the percentage is zero, which is why editing DISCAMT
                        // first clears the percentage.
                        if (v_DiscPerc != 0)
                            v_DiscAmt = Math.Round((v_Amount * v_DiscPerc) / 100, 2);
                        v_CD1AMT = Math.Round(((v_Amount - v_DiscAmt) * x_CD1) / 100, 2);
                        // Each tax is rounded on its own, so the two halves can differ from the
                        // whole rate by a paisa. Example: base 10.05 at 18% gives 0.9045 for each
                        // 9% half, rounded to 0.90, so 1.80 in all, while 18% rounded as a whole
                        // would be 1.81.
                        v_CGSTAMT = Math.Round(((v_Amount - v_DiscAmt - v_CD1AMT) * v_CGST) / 100, 2);
                        v_SGSTAMT = Math.Round(((v_Amount - v_DiscAmt - v_CD1AMT) * v_SGST) / 100, 2);
                        v_IGSTAMT = Math.Round(((v_Amount - v_DiscAmt - v_CD1AMT) * v_IGST) / 100, 2);
                        v_CessAmt = Math.Round(((v_Amount - v_DiscAmt - v_CD1AMT) * v_Cess) / 100, 2);


                        // x_SaleAmt is the gross total before any discount.
                        x_SaleAmt = x_SaleAmt + v_Amount;
                        x_DiscAmt = x_DiscAmt + v_DiscAmt;
                        x_CD1Amt = x_CD1Amt + v_CD1AMT;
                        x_CGSTAMT = x_CGSTAMT + v_CGSTAMT;
                        x_SGSTAMT = x_SGSTAMT + v_SGSTAMT;
                        x_IGSTAMT = x_IGSTAMT + v_IGSTAMT;
                        x_CessAmt = x_CessAmt + v_CessAmt;

                        v_Amount = v_Amount - v_DiscAmt - v_CD1AMT + v_CGSTAMT + v_SGSTAMT + v_IGSTAMT + v_CessAmt;
                        dataGridView1.Rows[Index].Cells["AMOUNT"].Value = Math.Round(v_Amount, 2).ToString("0.00");

                        // Writing the values back makes the grid show the discount and the tax
                        // split actually used, and WriteSales later saves these cells.
                        dataGridView1.Rows[Index].Cells["discperc"].Value = v_DiscPerc.ToString("0.000");
                        dataGridView1.Rows[Index].Cells["DISCAMT"].Value = v_DiscAmt.ToString("0.00");
                        dataGridView1.Rows[Index].Cells["cd1AMT"].Value = v_CD1AMT.ToString("0.00");

                        dataGridView1.Rows[Index].Cells["cgst"].Value = v_CGST.ToString("0.00");
                        dataGridView1.Rows[Index].Cells["sgst"].Value = v_SGST.ToString("0.00");
                        dataGridView1.Rows[Index].Cells["igst"].Value = v_IGST.ToString("0.00");
                        dataGridView1.Rows[Index].Cells["cess"].Value = v_Cess.ToString("0.00");

                        dataGridView1.Rows[Index].Cells["CGSTAMT"].Value = v_CGSTAMT.ToString("0.00");
                        dataGridView1.Rows[Index].Cells["SGSTAMT"].Value = v_SGSTAMT.ToString("0.00");
                        dataGridView1.Rows[Index].Cells["IGSTAMT"].Value = v_IGSTAMT.ToString("0.00");
                        dataGridView1.Rows[Index].Cells["CESSAMT"].Value = v_CessAmt.ToString("0.00");
                    }
                }

                // x_BillAmt stays unrounded and excludes CD2 and freight; it is saved separately
                // from x_RndAmt so the ledger can post the rounding difference.
                x_BillAmt = x_SaleAmt - x_DiscAmt - x_CD1Amt + x_CGSTAMT + x_SGSTAMT + x_IGSTAMT + x_CessAmt;
                // With CD2 at zero, x_CD2Amt keeps the 0 from the reset above.
                if (x_CD2 != 0)
                {
                    // CD2 is taken on the bill total after tax, unlike CD1, which is taken per row
                    // before tax. Example: bill 1000.00 at CD2 1.5% gives 15.00.
                    x_CD2Amt = Math.Round((x_BillAmt * x_CD2) / 100, 2);
                }

                // The payable amount is rounded to a whole number, with halves going away from
                // zero. Example: 1234.50 becomes 1235 and 1234.49 becomes 1234. The cast to int
                // overflows beyond int range.
                x_RndAmt = (int)(Math.Round(x_BillAmt - x_CD2Amt + x_frtamt, MidpointRounding.AwayFromZero));

                txtSaleAmt.Text = x_SaleAmt.ToString("0.00");
                txtDiscAmt.Text = x_DiscAmt.ToString("0.00");
                txtCGSTAMT.Text = x_CGSTAMT.ToString("0.00");
                txtSGSTAMT.Text = x_SGSTAMT.ToString("0.00");
                txtIGSTAMT.Text = x_IGSTAMT.ToString("0.00");

                txtCESSAMT.Text = x_CessAmt.ToString("0.00");
                // The header fields are written back as formatted text so that the next pass reads
                // the same normalised values.
                txtCD1.Text = x_CD1.ToString("0.00");
                txtCD1Amt.Text = x_CD1Amt.ToString("0.00");
                txtCD2.Text = x_CD2.ToString("0.00");
                txtCD2Amt.Text = x_CD2Amt.ToString("0.00");
                txtFrtAmt.Text = x_frtamt.ToString("0.00");
                // The bill amount box shows the rounded payable, for example "1235.00", not
                // x_BillAmt.
                txtBillAmt.Text = x_RndAmt.ToString("0.00");
            }
            catch (Exception ex)
            {
                // A failed pass clears _Success, and btnSave_Click checks that flag to stop before
                // saving.
                _Success = false;
                MessageBox.Show(ex.Message, "Error Occured While Calculating Row", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// When vf is false, Enter acts as Tab. On an empty item code cell, Enter instead sends F1
        /// to open the item list. vf is set while the buttons or the search box have focus, so that
        /// there Enter keeps its usual meaning.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (!vf)
            {
                // Checked before the general Enter case, so Enter on a blank item code opens the
                // item list instead of moving to the next cell.
                if ((msg.WParam.ToInt32() == 13) && ((this.ActiveControl.Name == "dataGridView1")) && (dataGridView1.Columns[dataGridView1.CurrentCell.ColumnIndex].Name.ToUpper() == "ITEMCODE") && string.IsNullOrEmpty(dataGridView1.CurrentRow.Cells["ITEMCODE"].EditedFormattedValue.ToString().Trim()))
                {
                    SendKeys.Send("{f1}");
                    // Returning true marks the key as handled, so the Enter itself goes no
                    // further.
                    return true;
                }
                if ((msg.WParam.ToInt32() == 13))
                {
                    SendKeys.Send("{Tab}");
                    return true;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Every saved row must match an existing MRP and purchase rate in the item master. Rows
        /// that fail are shown in red and nothing is saved. The print choice uses the first checked
        /// radio button on the form.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Set to true before recalculating so that only a failure in this pass can stop the
            // save.
            _Success = true;
            RowCalculations();
            if (_Success == false)
            {
                return;
            }
            // Uses the same skip rules as WriteSales, so only rows that will be saved are checked
            // against the item master.
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {

                if (Convert.ToDecimal(dataGridView1.Rows[i].Cells["mrp"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.Rows[i].Cells["mrp"].EditedFormattedValue.ToString() : "0") == 0)
                {
                    continue;
                }
                if (Convert.ToDecimal(dataGridView1.Rows[i].Cells["PurchRate"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.Rows[i].Cells["PurchRate"].EditedFormattedValue.ToString() : "0") == 0)
                {
                    continue;
                }
                if (Convert.ToDecimal(dataGridView1.Rows[i].Cells["QTY"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.Rows[i].Cells["QTY"].EditedFormattedValue.ToString() : "0") == 0)
                {
                    continue;
                }
                Property.FY = MyGlobals.G_FY;
                Property.ITEMCODE = dataGridView1.Rows[i].Cells["ITEMCODE"].EditedFormattedValue.ToString();
                Property.MRP = Convert.ToDecimal(dataGridView1.Rows[i].Cells["mrp"].EditedFormattedValue.ToString());
                Property.PURCHRATE = Convert.ToDecimal(dataGridView1.Rows[i].Cells["PurchRate"].EditedFormattedValue.ToString());

                DataTable dtcheckrate = ObjSml.ItemMaster_CheckRateExists(Property);
                if (dtcheckrate.Rows.Count == 0)
                {
                    _Success = false;
                    // The whole row is coloured red, and the loop goes on so every failing row is
                    // marked in one pass.
                    dataGridView1.Rows[i].DefaultCellStyle.ForeColor = Color.Red;
                }
            }
            if (_Success == false)
            {
                MessageBox.Show("Please check the item in red color", "error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                dataGridView1.Focus();
            }

            if (_Success)
            {
                // WriteSales uses the totals from the RowCalculations call at the start of this
                // method.
                if (WriteSales())
                {
                    if (MessageBox.Show("Print Bill ? ", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1) == System.Windows.Forms.DialogResult.Yes)
                    {
                        try
                        {
                            // The first checked radio button among the form's own controls. Its
                            // Text, for example "Print " with its trailing space, is passed to the
                            // report.
                            RadioButton rbtPrintCopy = Controls.OfType<RadioButton>().FirstOrDefault(r => r.Checked);

                            // By now txtBillno holds the number that WriteSales assigned, so the
                            // invoice shown is the one just saved.
                            Reports.Report_SalesInvoice objSalesInvoice = new Reports.Report_SalesInvoice(txtBillno.Text, rbtPrintCopy.Text);

                            objSalesInvoice.ShowDialog(this);
                        }
                        catch (Exception ex)
                        {
                            MessageBox.Show(ex.Message);
                        }
                    }
                }
            }

            // On failure the user stays on the grid. In normal use focus returns to the bill
            // number, and txtBillno_Enter starts a fresh bill. A form opened with a bill number
            // closes.
            if (!_Success)
            {
                dataGridView1.Focus();
            }
            else if (!v_CalledRoutine)
            {
                txtBillno.Focus();
            }
            else
            {
                Close();
            }
        }

        /// <summary>
        /// Writes the whole bill inside one transaction: reverse the old stock and ledger, save the
        /// header, lines, stock and ledger, then record the last-transaction date. Any exception
        /// rolls back every step. x_Recno means 0 for a new bill, 1 for an edit of an existing
        /// bill, and 2 for a delete.
        /// </summary>
        private bool WriteSales()
        {
            int lineNo = 0;
            _Success = true;
            try
            {
                Conn = QuaraVexBal.MyGlobals.G_Conn();
                Conn.Open();
                // Every command below is attached to this one transaction.
                Tran = Conn.BeginTransaction();

                SqlCommand cmd;

                // For an edit or a delete, the old stock and ledger entries must be undone before
                // new ones are written; otherwise the bill would be counted twice.
                if (x_Recno == 1 || x_Recno == 2)
                {
                    #region while delete reverse the things
                    // Ledger entries are reversed before stock. Both reversals finish before the
                    // header is rewritten.
                    InsertLedgerReverse();

                    cmd = new SqlCommand("Sales_UpdateStock_Reverse", Conn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@P_FY", SqlDbType.VarChar).Value = QuaraVexBal.MyGlobals.G_FY;
                    cmd.Parameters.Add("@P_Billno", SqlDbType.VarChar).Value = txtBillno.Text;
                    cmd.Transaction = Tran;
                    v_Count = cmd.ExecuteNonQuery();
                    #endregion
                }

                // A new bill inserts; both an edit and a delete go through the update procedure,
                // and a delete zeroes the quantities beforehand.
                cmd = new SqlCommand(x_Recno == 0 ? "Sales_Insert" : "Sales_Update", Conn);
                cmd.CommandType = CommandType.StoredProcedure;

                cmd.Parameters.Add("@P_FY", SqlDbType.VarChar).Value = QuaraVexBal.MyGlobals.G_FY;
                cmd.Parameters.Add("@P_Billno", SqlDbType.VarChar).Value = txtBillno.Text;
                // Passed as the picker's text, which is converted to a date when the command runs.
                cmd.Parameters.Add("@P_Transdate", SqlDbType.DateTime).Value = dtpTransdate.Text;
                cmd.Parameters.Add("@P_AccountCode", SqlDbType.VarChar).Value = txtAccountCode.Text;
                // A blank account name falls back to the account code.
                cmd.Parameters.Add("@P_Accountname", SqlDbType.VarChar).Value = (txtAccountName.Text.Trim().Length > 0) ? txtAccountName.Text : txtAccountCode.Text;
                // Addresses are trimmed and upper-cased, and blank ones are sent as null.
                cmd.Parameters.Add("@P_ADDRESS1", SqlDbType.VarChar).Value = (txtAddress1.Text.Trim().Length > 0) ? txtAddress1.Text.Trim().ToUpper() : null;
                cmd.Parameters.Add("@P_ADDRESS2", SqlDbType.VarChar).Value = (txtAddress2.Text.Trim().Length > 0) ? txtAddress2.Text.Trim().ToUpper() : null;
                cmd.Parameters.Add("@P_ADDRESS3", SqlDbType.VarChar).Value = (txtAddress3.Text.Trim().Length > 0) ? txtAddress3.Text.Trim().ToUpper() : null;
                cmd.Parameters.Add("@P_mobileno", SqlDbType.VarChar).Value = (txtMobileno.Text.Trim().Length > 0) ? txtMobileno.Text : null;
                cmd.Parameters.Add("@p_gstin", SqlDbType.VarChar).Value = (txtgstin.Text.Trim().Length > 0) ? txtgstin.Text : null;
                // The payment type is stored as one letter by list position: Cash is P, Credit is
                // C, Card is S. txtBillno_Leave maps these letters back, so both places must
                // change together.
                cmd.Parameters.Add("@P_PymtTYPE", SqlDbType.VarChar, 1).Value = ddlPymtType.SelectedIndex == 0 ? "P" : (ddlPymtType.SelectedIndex == 1 ? "C" : "S");
                // Header amounts are the x_ totals from the last RowCalculations pass. For a
                // delete these come from the pass run with every quantity emptied.
                cmd.Parameters.Add("@P_SaleAmt", SqlDbType.Decimal).Value = x_SaleAmt;
                cmd.Parameters.Add("@P_DiscAmt", SqlDbType.Decimal).Value = x_DiscAmt;
                cmd.Parameters.Add("@P_CGSTAMT", SqlDbType.Decimal).Value = x_CGSTAMT;
                cmd.Parameters.Add("@P_SGSTAMT", SqlDbType.Decimal).Value = x_SGSTAMT;
                cmd.Parameters.Add("@P_IGSTAMT", SqlDbType.Decimal).Value = x_IGSTAMT;
                cmd.Parameters.Add("@P_CESSAMT", SqlDbType.Decimal).Value = x_CessAmt;
                cmd.Parameters.Add("@p_cd1", SqlDbType.Decimal).Value = x_CD1;
                cmd.Parameters.Add("@p_cd1amt", SqlDbType.Decimal).Value = x_CD1Amt;
                cmd.Parameters.Add("@P_CD2", SqlDbType.Decimal).Value = x_CD2;
                cmd.Parameters.Add("@P_CD2AMT", SqlDbType.Decimal).Value = x_CD2Amt;
                cmd.Parameters.Add("@P_FRTAMT", SqlDbType.Decimal).Value = x_frtamt;
                cmd.Parameters.Add("@P_BillAmt", SqlDbType.Decimal).Value = x_BillAmt;
                // Both the unrounded bill amount and the rounded payable are stored.
                cmd.Parameters.Add("@P_RndAmt", SqlDbType.Decimal).Value = x_RndAmt;
                cmd.Parameters.Add("@P_ItCount", SqlDbType.Int).Value = x_ItCount;
                cmd.Parameters.Add("@P_UserID", SqlDbType.VarChar).Value = QuaraVexBal.MyGlobals.G_USERID;
                cmd.Parameters.Add("@P_Remarks", SqlDbType.VarChar).Value = (!string.IsNullOrEmpty(txtRemarks.Text.Trim()) ? txtRemarks.Text : null);
                cmd.Parameters.Add("@P_posBillno", SqlDbType.VarChar).Value = null;
                cmd.Transaction = Tran;
                // The count of rows affected decides whether a new bill's number is read back
                // below.
                v_Count = cmd.ExecuteNonQuery();

                // For a new bill, the number that was actually assigned is read back inside the
                // same transaction. The lines, stock and ledger that follow must use this number,
                // not the one shown before saving.
                if (v_Count > 0 && x_Recno == 0)
                {
                    SqlCommand cmdtmp = new SqlCommand("Select Billno from TempBillno", Conn);
                    cmdtmp.Transaction = Tran;
                    // Overwrites the proposed number in the box, so the lines and ledger entries
                    // below, and the printed invoice, use the assigned number.
                    txtBillno.Text = cmdtmp.ExecuteScalar().ToString();
                }


                // Lines, forward stock and ledger are written only for an insert or an edit. A
                // delete leaves only the reversals and the zeroed header.
                if (x_Recno == 0 || x_Recno == 1)
                {
                    for (int Index = 0; Index < dataGridView1.Rows.Count; Index++)
                    {

                        // These skip tests match the checks in btnSave_Click: rows with zero MRP,
                        // purchase rate or quantity are not saved, and this also skips blank
                        // padding rows.
                        if (Convert.ToDecimal(dataGridView1.Rows[Index].Cells["mrp"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.Rows[Index].Cells["mrp"].EditedFormattedValue.ToString() : "0") == 0)
                        {
                            continue;
                        }
                        if (Convert.ToDecimal(dataGridView1.Rows[Index].Cells["PurchRate"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.Rows[Index].Cells["PurchRate"].EditedFormattedValue.ToString() : "0") == 0)
                        {
                            continue;
                        }
                        if (Convert.ToDecimal(dataGridView1.Rows[Index].Cells["QTY"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.Rows[Index].Cells["QTY"].EditedFormattedValue.ToString() : "0") == 0)
                        {
                            continue;
                        }

                        cmd = new SqlCommand("Sales_InsertHistory", Conn);
                        cmd.CommandType = CommandType.StoredProcedure;

                        cmd.Parameters.Add("@P_FY", SqlDbType.VarChar).Value = QuaraVexBal.MyGlobals.G_FY;
                        cmd.Parameters.Add("@P_Billno", SqlDbType.VarChar).Value = txtBillno.Text;
                        cmd.Parameters.Add("@P_Transdate", SqlDbType.DateTime).Value = Convert.ToDateTime(dtpTransdate.Text);
                        cmd.Parameters.Add("@P_AccountCode", SqlDbType.VarChar).Value = txtAccountCode.Text;
                        cmd.Parameters.Add("@P_ItemCode", SqlDbType.VarChar).Value = dataGridView1.Rows[Index].Cells["ITEMCODE"].EditedFormattedValue.ToString();
                        // MRP and purchase rate are read from Value. The skip tests above have
                        // already shown both cells are not blank.
                        cmd.Parameters.Add("@P_mrp", SqlDbType.Decimal).Value = Convert.ToDecimal(dataGridView1.Rows[Index].Cells["mrp"].Value.ToString().Trim().Trim());
                        cmd.Parameters.Add("@P_PurchRate", SqlDbType.Decimal).Value = Convert.ToDecimal(dataGridView1.Rows[Index].Cells["PurchRate"].Value.ToString().Trim().Trim());
                        // A blank sale or basic rate is saved as 0.
                        cmd.Parameters.Add("@P_SaleRate", SqlDbType.Decimal).Value = Convert.ToDecimal(dataGridView1.Rows[Index].Cells["SALERATE"].Value.ToString().Trim().Length > 0 ? dataGridView1.Rows[Index].Cells["SALERATE"].Value.ToString().Trim() : "0");
                        cmd.Parameters.Add("@P_BasicRate", SqlDbType.Decimal).Value = Convert.ToDecimal(dataGridView1.Rows[Index].Cells["BASICRATE"].Value.ToString().Trim().Length > 0 ? dataGridView1.Rows[Index].Cells["BASICRATE"].Value.ToString().Trim() : "0");
                        cmd.Parameters.Add("@P_Qty", SqlDbType.Decimal).Value = Convert.ToDecimal(dataGridView1.Rows[Index].Cells["QTY"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.Rows[Index].Cells["QTY"].EditedFormattedValue.ToString() : "0");
                        cmd.Parameters.Add("@P_DiscPerc", SqlDbType.Decimal).Value = Convert.ToDecimal(dataGridView1.Rows[Index].Cells["DISCPERC"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.Rows[Index].Cells["DISCPERC"].EditedFormattedValue.ToString() : "0");
                        cmd.Parameters.Add("@P_DiscAmt", SqlDbType.Decimal).Value = Convert.ToDecimal(dataGridView1.Rows[Index].Cells["DISCAMT"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.Rows[Index].Cells["DISCAMT"].EditedFormattedValue.ToString() : "0");

                        // The bill-level CD1 percentage is repeated on each line, next to that
                        // line's own CD1 amount.
                        cmd.Parameters.Add("@P_cd1", SqlDbType.Decimal).Value = Convert.ToDecimal(txtCD1.Text.Trim().Length > 0 ? txtCD1.Text : "0");
                        // Read from the hidden cd1amt column, which only RowCalculations fills.
                        cmd.Parameters.Add("@P_Cd1Amt", SqlDbType.Decimal).Value = Convert.ToDecimal(dataGridView1.Rows[Index].Cells["cd1amt"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.Rows[Index].Cells["cd1amt"].EditedFormattedValue.ToString() : "0");
                        cmd.Parameters.Add("@P_GST", SqlDbType.Decimal).Value = Convert.ToDecimal(dataGridView1.Rows[Index].Cells["gst"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.Rows[Index].Cells["gst"].EditedFormattedValue.ToString() : "0");
                        cmd.Parameters.Add("@P_CGST", SqlDbType.Decimal).Value = Convert.ToDecimal(dataGridView1.Rows[Index].Cells["cgst"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.Rows[Index].Cells["cgst"].EditedFormattedValue.ToString() : "0");
                        cmd.Parameters.Add("@P_CGSTAMT", SqlDbType.Decimal).Value = Convert.ToDecimal(dataGridView1.Rows[Index].Cells["CGSTAMT"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.Rows[Index].Cells["CGSTAMT"].EditedFormattedValue.ToString() : "0");
                        cmd.Parameters.Add("@P_SGST", SqlDbType.Decimal).Value = Convert.ToDecimal(dataGridView1.Rows[Index].Cells["SGST"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.Rows[Index].Cells["SGST"].EditedFormattedValue.ToString() : "0");
                        cmd.Parameters.Add("@P_SGSTAMT", SqlDbType.Decimal).Value = Convert.ToDecimal(dataGridView1.Rows[Index].Cells["SGSTAMT"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.Rows[Index].Cells["SGSTAMT"].EditedFormattedValue.ToString() : "0");
                        cmd.Parameters.Add("@P_IGST", SqlDbType.Decimal).Value = Convert.ToDecimal(dataGridView1.Rows[Index].Cells["IGST"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.Rows[Index].Cells["IGST"].EditedFormattedValue.ToString() : "0");
                        cmd.Parameters.Add("@P_IGSTAMT", SqlDbType.Decimal).Value = Convert.ToDecimal(dataGridView1.Rows[Index].Cells["IGSTAMT"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.Rows[Index].Cells["IGSTAMT"].EditedFormattedValue.ToString() : "0");
                        cmd.Parameters.Add("@P_CESS", SqlDbType.Decimal).Value = Convert.ToDecimal(dataGridView1.Rows[Index].Cells["CESS"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.Rows[Index].Cells["CESS"].EditedFormattedValue.ToString() : "0");
                        cmd.Parameters.Add("@P_CESSAMT", SqlDbType.Decimal).Value = Convert.ToDecimal(dataGridView1.Rows[Index].Cells["CESSAMT"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.Rows[Index].Cells["CESSAMT"].EditedFormattedValue.ToString() : "0");

                        cmd.Parameters.Add("@P_MRG", SqlDbType.Decimal).Value = Convert.ToDecimal(dataGridView1.Rows[Index].Cells["mrg"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.Rows[Index].Cells["mrg"].EditedFormattedValue.ToString().Trim() : "0");
                        cmd.Parameters.Add("@P_Amount", SqlDbType.Decimal).Value = Convert.ToDecimal(dataGridView1.Rows[Index].Cells["AMOUNT"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.Rows[Index].Cells["AMOUNT"].EditedFormattedValue.ToString() : "0");

                        cmd.Parameters.Add("@P_UserID", SqlDbType.VarChar).Value = QuaraVexBal.MyGlobals.G_USERID;
                        // The line number counts only saved rows, so it stays continuous even when
                        // blank or zero rows in between are skipped.
                        cmd.Parameters.Add("@P_Ordinalno", SqlDbType.Int).Value = ++lineNo;

                        cmd.Transaction = Tran;
                        v_Count = cmd.ExecuteNonQuery();
                    }

                    // Stock is moved forward from the lines just saved, so this must come after
                    // the line loop.
                    cmd = new SqlCommand("Sales_UpdateStock_Forward", Conn);
                    cmd.CommandType = CommandType.StoredProcedure;
                    cmd.Parameters.Add("@P_FY", SqlDbType.VarChar).Value = QuaraVexBal.MyGlobals.G_FY;
                    cmd.Parameters.Add("@P_Billno", SqlDbType.VarChar).Value = txtBillno.Text;
                    cmd.Transaction = Tran;
                    v_Count = cmd.ExecuteNonQuery();


                    // Ledger posting comes after the stock update, and both happen inside the same
                    // transaction.
                    InsertLedgerForward();
                }

                // Runs for inserts, edits and deletes alike, so a delete also moves the stored
                // last-transaction date.
                cmd = new SqlCommand("DrarobexConfig_VairableUpdate", Conn);
                cmd.CommandType = CommandType.StoredProcedure;

                cmd.Parameters.Add("@P_CFGVARNAME", SqlDbType.VarChar, 255).Value = "LTD_SALES";
                // The last-transaction date is stored as text, and non-admin users cannot edit
                // bills dated before it (see txtBillno_Leave). A bill dated today stores midnight
                // today; any other date stores that date.
                cmd.Parameters.Add("@P_CFGVARVALUE", SqlDbType.VarChar, 255).Value = (dtpTransdate.Value.Date == DateTime.Today ? DateTime.Now.Date : dtpTransdate.Value).ToString("dd-MMM-yyyy");

                cmd.Transaction = Tran;
                v_Count = cmd.ExecuteNonQuery();

                // Commit happens only after every step above has succeeded. Any exception before
                // this point goes to the rollback.
                Tran.Commit();

            }
            catch (Exception ex)
            {
                // Rolls back only if the transaction is still attached to a connection. The error
                // is shown and the method returns false.
                if (Tran != null && Tran.Connection != null) Tran.Rollback();
                _Success = false;
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // The connection is closed whether the save worked or not, so Conn and Tran cannot
                // be used after this method returns.
                if (Conn.State == ConnectionState.Open)
                {
                    Conn.Close();
                }
            }

            return _Success;
        }

        /// <summary>
        /// Posts the double entry for the bill. The debit of the rounded bill goes to CASH, to the
        /// customer account or to CDCARD, depending on the payment type. Discounts are debited;
        /// sales, taxes and freight are credited. Any rounding difference balances the two sides.
        /// Nothing is posted when the sale amount is zero, which is the case for a deleted bill.
        /// </summary>
        private void InsertLedgerForward()
        {
            if (x_SaleAmt != 0)
            {
                // The debit account follows the list position: 0 posts to CASH, 1 (Credit) to the
                // customer's account code, 2 to CDCARD. Example: sale 1000.00 with 90.00 CGST and
                // 90.00 SGST paid in cash gives debit CASH 1180, credit SALE 1000, credit CGST 90
                // and credit SGST 90.
                if (ddlPymtType.SelectedIndex == 0)
                    InsertLedger(txtBillno.Text, "CASH", "D", x_RndAmt, "By Sales Billno " + txtBillno.Text);
                else if (ddlPymtType.SelectedIndex == 1)
                    InsertLedger(txtBillno.Text, txtAccountCode.Text, "D", x_RndAmt, "By Sales Billno " + txtBillno.Text);
                else if (ddlPymtType.SelectedIndex == 2)
                    InsertLedger(txtBillno.Text, "CDCARD", "D", x_RndAmt, "By Sales Billno " + txtBillno.Text);

                // Sales are credited gross, before discounts, and the discounts are debited
                // separately below.
                InsertLedger(txtBillno.Text, "SALE", "C", x_SaleAmt, "By Sales Billno " + txtBillno.Text);
                if (x_DiscAmt != 0)
                    InsertLedger(txtBillno.Text, "DISC", "D", x_DiscAmt, "By Sales Billno " + txtBillno.Text);

                // CD1 and CD2 both post to DISC2 and are told apart only by their narration text.
                if (x_CD1Amt != 0)
                    InsertLedger(txtBillno.Text, "DISC2", "D", x_CD1Amt, "By Sales Billno " + txtBillno.Text + " Spl Disc(CD)");

                if (x_CGSTAMT != 0)
                    InsertLedger(txtBillno.Text, "CGST", "C", x_CGSTAMT, "By Sales Billno " + txtBillno.Text);

                if (x_SGSTAMT != 0)
                    InsertLedger(txtBillno.Text, "SGST", "C", x_SGSTAMT, "By Sales Billno " + txtBillno.Text);

                if (x_IGSTAMT != 0)
                    InsertLedger(txtBillno.Text, "IGST", "C", x_IGSTAMT, "By Sales Billno " + txtBillno.Text);

                if (x_CessAmt != 0)
                    InsertLedger(txtBillno.Text, "CESS", "C", x_CessAmt, "By Sales Billno " + txtBillno.Text);

                if (x_CD2Amt != 0)
                    InsertLedger(txtBillno.Text, "DISC2", "D", x_CD2Amt, "By Sales Billno(CD2) " + txtBillno.Text);

                // Freight is credited because it is added to what the customer pays.
                if (x_frtamt != 0)
                    InsertLedger(txtBillno.Text, "CRGIN", "C", x_frtamt, "By Sales Billno " + txtBillno.Text + " (Freight)");

                // The rounding difference is the rounded total minus the exact payable amount.
                // Example: exact 1234.40 rounded to 1234 gives -0.40, a debit; exact 1234.60
                // rounded to 1235 gives +0.40, a credit.
                if ((x_RndAmt - (x_BillAmt - x_CD2Amt + x_frtamt)) != 0)
                {
                    if (x_RndAmt - (x_BillAmt - x_CD2Amt + x_frtamt) < 0)
                    {
                        InsertLedger(txtBillno.Text, "ROUNDOFF", "D", Math.Abs(x_RndAmt - (x_BillAmt - x_CD2Amt + x_frtamt)), "By Sales Billno " + txtBillno.Text);
                    }
                    else
                    {
                        InsertLedger(txtBillno.Text, "ROUNDOFF", "C", Math.Abs(x_RndAmt - (x_BillAmt - x_CD2Amt + x_frtamt)), "By Sales Billno " + txtBillno.Text);
                    }
                }
            }
        }

        /// <summary>
        /// Posts one ledger entry on the open connection and transaction, so it may be called only
        /// from inside WriteSales.
        /// </summary>
        private void InsertLedger(string v_billno, string v_AccountCode, string v_ttype, decimal v_amount, string v_description)
        {
            SqlCommand cmd = new SqlCommand("LedgerInsert_Forward", Conn);
            cmd.CommandType = CommandType.StoredProcedure;

            cmd.Parameters.Add("@P_FY", SqlDbType.VarChar).Value = QuaraVexBal.MyGlobals.G_FY;
            // Both the transaction date and the posted-on date are the bill date.
            cmd.Parameters.Add("@P_TRANSDATE", SqlDbType.DateTime).Value = dtpTransdate.Text;
            cmd.Parameters.Add("@P_VOUCHERNO", SqlDbType.VarChar).Value = v_billno;
            cmd.Parameters.Add("@P_ACCOUNTCODE", SqlDbType.VarChar).Value = v_AccountCode;
            cmd.Parameters.Add("@P_TTYPE", SqlDbType.VarChar).Value = v_ttype;
            cmd.Parameters.Add("@P_AMOUNT", SqlDbType.Decimal).Value = v_amount;
            cmd.Parameters.Add("@P_NARRATION", SqlDbType.VarChar).Value = v_description;
            cmd.Parameters.Add("@P_POSTEDYN", SqlDbType.VarChar).Value = "Y";
            cmd.Parameters.Add("@P_POSTEDON", SqlDbType.DateTime).Value = dtpTransdate.Text;
            // The SALE tag and the bill number are what InsertLedgerReverse passes to find these
            // entries again.
            cmd.Parameters.Add("@P_PASSEDFROM", SqlDbType.VarChar).Value = "SALE";
            cmd.Parameters.Add("@P_USERID", SqlDbType.VarChar).Value = QuaraVexBal.MyGlobals.G_USERID;
            cmd.Transaction = Tran;
            v_Count = cmd.ExecuteNonQuery();
        }


        /// <summary>
        /// Removes every ledger entry from a sale with this voucher number, including ones posted
        /// by an earlier save.
        /// </summary>
        private void InsertLedgerReverse()
        {
            SqlCommand cmd = new SqlCommand("LedgerInsert_Reverse", Conn);
            cmd.CommandType = CommandType.StoredProcedure;

            cmd.Parameters.Add("@P_FY", SqlDbType.VarChar).Value = QuaraVexBal.MyGlobals.G_FY;
            cmd.Parameters.Add("@P_VOUCHERNO", SqlDbType.VarChar).Value = txtBillno.Text;
            // Uses the same tag that InsertLedger writes, so only this screen's postings for the
            // bill are matched.
            cmd.Parameters.Add("@P_PASSEDFROM", SqlDbType.VarChar).Value = "SALE";
            cmd.Transaction = Tran;
            v_Count = cmd.ExecuteNonQuery();
        }



        private void DisplayItems()
        {
            // The list opens on the text in the current cell, with the row's MRP and purchase
            // rate; blanks are passed as 0.
            Help_Items ObjItemList = new Help_Items(dataGridView1.CurrentCell.EditedFormattedValue.ToString(), Convert.ToDecimal(dataGridView1.CurrentRow.Cells["mrp"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.CurrentRow.Cells["mrp"].EditedFormattedValue.ToString() : "0"), Convert.ToDecimal(dataGridView1.CurrentRow.Cells["PurchRate"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.CurrentRow.Cells["PurchRate"].EditedFormattedValue.ToString() : "0"));
            
            ObjItemList.Closing += new System.ComponentModel.CancelEventHandler(objItemList_Closing);
            
            ObjItemList.ShowDialog();
        }
        protected void objItemList_Closing(object sender, System.EventArgs e)
        {
            Help_Items senderForm = (Help_Items)sender;

            if ((senderForm.v_KeyPressed == "ENTER") || (senderForm.v_KeyPressed == "DOUBLECLICK"))
            {
                // The chosen code is stored upper-cased, and all of the item's rate and tax fields
                // come from the list.
                dataGridView1.CurrentCell.Value = senderForm.v_ItemCode.ToUpper();

                dataGridView1.CurrentRow.Cells["itemname"].Value = senderForm.d_ItemName;
                dataGridView1.CurrentRow.Cells["hsncode"].Value = senderForm.d_hsncode;
                dataGridView1.CurrentRow.Cells["mrp"].Value = senderForm.d_Mrp;
                dataGridView1.CurrentRow.Cells["purchrate"].Value = senderForm.d_PurchRate;
                dataGridView1.CurrentRow.Cells["salerate"].Value = senderForm.d_SaleRate;
                dataGridView1.CurrentRow.Cells["gst"].Value = senderForm.d_GST;
                dataGridView1.CurrentRow.Cells["cess"].Value = senderForm.d_CESS;
                dataGridView1.CurrentRow.Cells["basicrate"].Value = senderForm.d_BasicRate;
                dataGridView1.CurrentCell.Selected.Equals(true);
                // The quantity is always reset to 1, replacing any quantity already on the row.
                dataGridView1.CurrentRow.Cells["qty"].Value = 1;
                // Recalculating here totals the new line, because item code edits do not trigger
                // RowCalculations at the end of CellEndEdit.
                RowCalculations();
                SendKeys.Send("{tab 5}");
            }
        }


        protected void ObjItemMaster_Closing(object sender, EventArgs e)
        {
            ItemMaster senderForm = (ItemMaster)sender;

            // Only a newly created item changes the grid. Closing the master without one leaves
            // the cell untouched.
            if (!string.IsNullOrEmpty(senderForm.v_NewItemcode))
            {
                SendKeys.Send("{F2}");
                dataGridView1.CurrentCell.Value = senderForm.v_NewItemcode;
                SendKeys.Send("{TAB 2}");
            }
        }
        private void btnCancel_Enter(object sender, EventArgs e)
        {
            // The designer also attaches this to the Save and Delete buttons. While one of them
            // has focus, Enter is left alone by ProcessCmdKey.
            vf = true;
        }

        private void btnCancel_Leave(object sender, EventArgs e)
        {
            vf = false;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Moving focus to the bill number fires txtBillno_Enter, which resets the form and
            // discards unsaved edits.
            if (!v_CalledRoutine)
                txtBillno.Focus();
            else
                Close();
        }

        /// <summary>
        /// A delete is carried out as an update with every quantity emptied. This gives zero totals
        /// and makes the stored bill and ledger reversals run through WriteSales.
        /// </summary>
        private void DeleteSales()
        {
            DialogResult dlg = MessageBox.Show("Delete invoice ?", "Confirm deletion", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
            if (dlg == DialogResult.Yes)
            {
                // Marks the pass as a delete, so WriteSales reverses the old entries and skips the
                // line, stock and ledger writes.
                x_Recno = 2;

                for (int Index = 0; Index < dataGridView1.Rows.Count; Index++)
                {
                    // Only rows with a purchase rate are emptied. RowCalculations then gives those
                    // rows zero amounts.
                    if (!string.IsNullOrEmpty(dataGridView1.Rows[Index].Cells["PurchRate"].EditedFormattedValue.ToString().Trim()))
                    {
                        dataGridView1.Rows[Index].Cells["QTY"].Value = DBNull.Value;
                    }
                }
                RowCalculations();
                WriteSales();
            }
            // Focus returns to the bill number whether or not the delete ran, and in normal use
            // that starts a fresh bill.
            txtBillno.Focus();
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            DeleteSales();
        }

        private void btnSave_KeyDown(object sender, KeyEventArgs e)
        {
            // Up moves back one control. Escape closes the form only when it was opened with a
            // bill number.
            if (e.KeyCode == Keys.Up)
            {
                SendKeys.Send("+{TAB}");
            }
            else if (e.KeyCode == Keys.Escape)
            {
                if (v_CalledRoutine)
                    this.Close();
            }
        }

        private void btnCancel_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                SendKeys.Send("+{TAB}");
            }
            else if (e.KeyCode == Keys.Escape)
            {
                if (v_CalledRoutine)
                    this.Close();
            }
        }

        private void btnDelete_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter on Delete starts the delete directly. The confirmation in DeleteSales still
            // applies.
            if (e.KeyCode == Keys.Return)
            {
                DeleteSales();
            }
            else if (e.KeyCode == Keys.Up)
            {
                SendKeys.Send("+{TAB}");
            }
            else if (e.KeyCode == Keys.Escape)
            {
                if (v_CalledRoutine)
                    this.Close();
            }
        }

        private void txtBillno_KeyDown(object sender, KeyEventArgs e)
        {
            // Escape in the bill number closes the form, and F1 opens the bill list.
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
            else if (e.KeyCode == Keys.F1)
            {
                DisplaySales();
            }
        }

        private void txtAccountName_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
            {
                SendKeys.Send("+{TAB}");
            }
            // Escape closes the form. Up moves back one control.
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        private void txtAccountCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                DisplayAccounts();
            }
            else if (e.KeyCode == Keys.F3)
            {
                // The user id is tested as a substring of ADMIN, ignoring case; for example ADMIN
                // and admin both pass.
                if ("ADMIN".ToUpper().Contains(MyGlobals.G_USERID.ToUpper()))
                {
                    AccountMaster ObjAccountMaster = new AccountMaster(txtAccountCode.Text);
                    ObjAccountMaster.ShowDialog();
                }
            }
            else if (e.KeyCode == Keys.Up)
            {
                txtAccountName.TabStop = false;
                SendKeys.Send("+{TAB}");
            }
            else if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        private void txtAccountCode_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            DisplayAccounts();
        }

        private void DisplayAccounts()
        {
            Help_AccountList ObjAccountHelpList = new Help_AccountList(txtAccountCode.Text, "100206");

            ObjAccountHelpList.Closing += new System.ComponentModel.CancelEventHandler(objAccountHelpList_Closing);

            ObjAccountHelpList.ShowDialog();
        }

        protected void objAccountHelpList_Closing(object sender, System.EventArgs e)
        {
            Help_AccountList senderForm = (Help_AccountList)sender;

            if ((senderForm.v_KeyPressed == "ENTER") || (senderForm.v_KeyPressed == "DOUBLECLICK"))
            {
                txtAccountCode.Text = senderForm.v_AccountCode;
                // The Tab moves focus out of the code box, which fires txtAccountCode_Leave and
                // loads the account's details.
                SendKeys.Send("{TAB}");
            }
        }

        /// <summary>
        /// Looks up the account and fills the customer details. CASH keeps the in-state tax split.
        /// For other accounts the split comes from comparing state codes, and CD1 is copied only
        /// for a new bill, so reopening a bill keeps its saved CD1. An invalid code keeps focus on
        /// this field.
        /// </summary>
        private void txtAccountCode_Leave(object sender, EventArgs e)
        {
            // Starts at true, so if the lookup fails or throws, the inter-state split stays
            // selected.
            x_ExUP = true;
            // Reset here because the finally block uses it to decide whether focus returns to the
            // code box.
            _Success = true;
            if (!string.IsNullOrEmpty(txtAccountCode.Text))
            {
                try
                {
                    DataTable dt = new DataTable();

                    Property.ACCOUNTCODE = txtAccountCode.Text;
                    Property.XDT1 = Convert.ToDateTime(dtpTransdate.Text);
                    dt = ObjSml.Common_AccountDetails(Property);

                    DataTable dtopbal = ObjSml.Accounts_OpeningBalance(Property);

                    // When the details are already filled (a second pass, a reopened bill, the
                    // mobile lookup), the split still follows the account's state code.
                    if (!dt.Rows.HasItem())
                    {
                        MessageBox.Show("Invalid Account Code", "message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        _Success = false;
                    }
                    else if ((txtAccountCode.Text == "CASH") && (txtAccountName.Text.Trim().Length == 0))
                    {
                        x_ExUP = false;
                        ddlPymtType.SelectedIndex = 0;
                        txtAccountName.Text = dt.Rows.GetValue("ACCOUNTNAME");
                    }
                    else if ((txtAccountCode.Text != "CASH") && (txtAccountName.Text.Trim().Length == 0))
                    {
                        txtAccountName.Text = dt.Rows[0]["ACCOUNTNAME"].ToString();
                        // The form title shows the customer name.
                        this.Text = "Welcome - " + txtAccountName.Text;
                        // A mobile number already typed is kept; otherwise the account's number is
                        // used.
                        txtMobileno.Text = ((txtMobileno.Text.Length > 0) ? txtMobileno.Text : dt.Rows[0]["mobileno"].ToString());
                        txtAddress1.Text = dt.Rows[0]["ADDRESS1"].ToString();
                        txtAddress2.Text = dt.Rows[0]["ADDRESS2"].ToString();
                        txtAddress3.Text = dt.Rows[0]["ADDRESS3"].ToString();
                        txtstatecode.Text = dt.Rows[0]["STATECODE"].ToString();
                        txtstatename.Text = dt.Rows[0]["STATENAME"].ToString();
                        txtgstin.Text = dt.Rows[0]["GSTIN"].ToString();

                        if (x_Recno == 0)
                        {
                            txtCD1.Text = dt.Rows[0]["CD1"].ToString();
                        }

                        // Example: a customer whose state code equals G_STATECODE, ignoring case,
                        // gets CGST and SGST; any other code gets IGST.
                        if (txtstatecode.Text.ToUpper() != QuaraVexBal.MyGlobals.G_STATECODE.ToUpper())
                        {
                            x_ExUP = true;
                        }
                        else
                        {
                            x_ExUP = false;
                        }
                        if (dtopbal.Rows.Count > 0)
                        {
                            // The opening balance is shown as an absolute value; a negative value
                            // is labelled Cr and a positive one Dr.
                            txtOpBalAmt.Text = Math.Abs(Convert.ToDecimal(dtopbal.Rows[0]["OPBALAMT"].ToString())).ToString() + " " + ((Convert.ToDecimal(dtopbal.Rows[0]["OPBALAMT"].ToString()) < 0) ? "Cr" : "Dr");
                        }
                    }
                    else
                        x_ExUP = (txtAccountCode.Text != "CASH") && (dt.Rows[0]["STATECODE"].ToString().ToUpper() != QuaraVexBal.MyGlobals.G_STATECODE.ToUpper());
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                finally
                {
                    // An invalid code keeps focus here. An exception alone does not, because
                    // _Success stays true in that case.
                    if (_Success == false)
                    {
                        txtAccountCode.Focus();
                    }
                }
            }
        }

        /// <summary>
        /// Entering the bill number field starts a fresh bill, except in a form opened with a bill
        /// number: the form is cleared and the next free number is proposed.
        /// </summary>
        private void txtBillno_Enter(object sender, EventArgs e)
        {
            if (v_CalledRoutine)
                return;
            Reset();
            txtBillno.Text = NextSalesBillno();
            // End puts the caret after the proposed number so it can be edited.
            SendKeys.Send("{end}");
        }

        /// <summary>
        /// Loads an existing bill if the number is found; otherwise the next free number is
        /// proposed again. On a load, x_Recno becomes 1 and x_ExUP is recomputed from the saved
        /// state code.
        /// </summary>
        private void txtBillno_Leave(object sender, EventArgs e)
        {
            // Stays 0 (new bill) unless the number is found below.
            x_Recno = 0;
            try
            {
                DataSet ds = new DataSet();
                DataTable dt = new DataTable();
                Property.FY = QuaraVexBal.MyGlobals.G_FY;
                Property.BILLNO = txtBillno.Text;
                Property.CFGVARNAME = "LTD_SALES";
                // Table 0 holds the bill header, and table 1 holds its lines in the grid's column
                // layout.
                ds = ObjSml.Sales_SalesDetails(Property);
                // Reads the stored LTD_SALES value, which is used for the edit lock below.
                dt = ObjSml.DrarobexConfig_VariableDetails(Property);

                if (ds.Tables[0].Rows.Count > 0)
                {
                    x_Recno = 1;
                    X_accountcode = ds.Tables[0].Rows[0]["ACCOUNTCODE"].ToString();
                    dtpTransdate.Value = Convert.ToDateTime(ds.Tables[0].Rows[0]["TRANSDATE"].ToString());

                    txtAccountCode.Text = ds.Tables[0].Rows[0]["ACCOUNTCODE"].ToString();
                    txtAccountName.Text = ds.Tables[0].Rows[0]["ACCOUNTNAME"].ToString();
                    txtAddress1.Text = ds.Tables[0].Rows[0]["ADDRESS1"].ToString();
                    txtAddress2.Text = ds.Tables[0].Rows[0]["ADDRESS2"].ToString();
                    txtAddress3.Text = ds.Tables[0].Rows[0]["ADDRESS3"].ToString();
                    txtstatecode.Text = ds.Tables[0].Rows[0]["STATECODE"].ToString();
                    txtstatename.Text = ds.Tables[0].Rows[0]["STATENAME"].ToString();
                    txtMobileno.Text = ds.Tables[0].Rows[0]["mobileno"].ToString();
                    // A blank GSTIN is set to null, which leaves the text box empty.
                    txtgstin.Text = ds.Tables[0].Rows[0]["GSTIN"].ToString().Trim().Length > 0 ? ds.Tables[0].Rows[0]["GSTIN"].ToString() : null;
                    txtRemarks.Text = ds.Tables[0].Rows[0]["REMARKS"].ToString();
                    txtCD1.Text = ds.Tables[0].Rows[0]["cd1"].ToString();
                    txtCD2.Text = ds.Tables[0].Rows[0]["cd2"].ToString();
                    txtFrtAmt.Text = ds.Tables[0].Rows[0]["frtamt"].ToString();

                    // The split follows the state code saved on the bill, not the account's
                    // current one.
                    if (txtstatecode.Text.ToUpper() != QuaraVexBal.MyGlobals.G_STATECODE.ToUpper()) x_ExUP = true; else x_ExUP = false;
                    // Any letter other than P or S loads as Credit.
                    if (ds.Tables[0].Rows[0]["PYMTTYPE"].ToString() == "P")
                    {
                        ddlPymtType.SelectedItem = "Cash";
                    }
                    else if (ds.Tables[0].Rows[0]["PYMTTYPE"].ToString() == "S")
                    {
                        ddlPymtType.SelectedItem = "Card";
                    }
                    else
                    {
                        ddlPymtType.SelectedItem = "Credit";
                    }
                    // The saved item count sets where dataGridView1_Enter puts the cursor on first
                    // entry.
                    x_ItCount = Convert.ToInt32(ds.Tables[0].Rows[0]["ITCOUNT"].ToString().Trim().Length > 0 ? ds.Tables[0].Rows[0]["ITCOUNT"].ToString() : "0");
                    this.Text = "Welcome - " + txtAccountName.Text;

                    Property.XDT1 = dtpTransdate.Value;
                    Property.ACCOUNTCODE = ds.Tables[0].Rows[0]["ACCOUNTCODE"].ToString();
                    DataTable dtopbalsale = ObjSml.Accounts_OpeningBalance(Property);
                    if (dtopbalsale.Rows.Count > 0) txtOpBalAmt.Text = Math.Abs(Convert.ToDecimal(dtopbalsale.Rows[0]["OPBALAMT"].ToString())).ToString() + " " + ((Convert.ToDecimal(dtopbalsale.Rows[0]["OPBALAMT"].ToString()) < 0) ? "Cr" : "Dr");
                    // Blank rows are added for entry: enough to reach v_maxrows, or 10 when the
                    // bill already has v_maxrows lines or more.
                    v_Count = ((ds.Tables[1].Rows.Count < v_maxrows) ? (v_maxrows - ds.Tables[1].Rows.Count) : 10);

                    // Example with v_maxrows at 75: a 12-line bill gets 63 blank rows, 75 in all;
                    // an 80-line bill gets 10, 90 in all.
                    for (int Index = 0; Index < v_Count; Index++)
                    {
                        ds.Tables[1].Rows.Add();
                    }

                    // The loaded lines table replaces the blank table that InitSales made.
                    dataGridView1.DataSource = ds.Tables[1];

                    btnSave.Text = "&Update";
                    btnDelete.Enabled = true;

                    // A form opened with a bill number is view-only: save and delete are turned
                    // off.
                    if (v_CalledRoutine)
                    {
                        btnSave.Enabled = false;
                        btnDelete.Enabled = false;
                    }

                    // Amounts on screen are recomputed from the saved rates using the x_ExUP just
                    // set. They do not come from the stored header totals.
                    RowCalculations();

                    // When an item code was given, the cursor goes to that item's first line. If
                    // no line matches, the cursor stays where it is.
                    if (v_ItemCode_Parameterized != null)
                    {
                        for (int Index = 0; Index < ds.Tables[1].Rows.Count; Index++)
                        {
                            if (ds.Tables[1].Rows[Index]["ITEMCODE"].ToString() == v_ItemCode_Parameterized)
                            {
                                int Idx = Index;
                                dataGridView1.CurrentCell = dataGridView1["ITEMCODE", Idx];
                                break;
                            }
                        }
                    }

                    // Non-admin users cannot change a bill dated before the stored
                    // last-transaction date. Example: with a last date of the 10th and a bill
                    // dated the 8th, the difference is 2 days, so the bill is locked.
                    if (MyGlobals.G_USERID.ToUpper() != "ADMIN")
                    {
                        if (dt.Rows.Count > 0)
                        {
                            // The stored text is parsed back into a date.
                            v_Ltd = Convert.ToDateTime(dt.Rows[0]["cfgvarvalue"].ToString());
                            v_daysdiff = v_Ltd - Convert.ToDateTime(dtpTransdate.Text);

                            // A bill dated on the stored day gives 0 days and stays editable. Only
                            // earlier dates lock it.
                            if (v_daysdiff.Days > 0)
                            {
                                btnSave.Enabled = false;
                                btnDelete.Enabled = false;
                                dataGridView1.ReadOnly = true;
                                this.Text = this.Text + "-Unauthorised Access-Bill locked for editing";
                            }
                        }
                    }
                    // Moving focus into the grid runs dataGridView1_Enter, which places the cursor
                    // after the loaded lines.
                    dataGridView1.Focus();
                }
                else
                {
                    txtBillno.Text = NextSalesBillno();
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void txtBillno_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            DisplaySales();
        }

        private void dtpTransdate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
            else if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
            {
                // Handled stops the picker from changing the date with the arrow keys; the key
                // moves focus back instead.
                e.Handled = true;
                SendKeys.Send("+{TAB}");
            }
        }

        private void txtRemarks_KeyDown(object sender, KeyEventArgs e)
        {
            // Enter or Escape in the remarks box jumps straight to Save.
            if ((e.KeyCode == Keys.Escape) || (e.KeyCode == Keys.Return))
            {
                btnSave.Focus();
            }
        }

        private void dtpTransdate_Leave(object sender, EventArgs e)
        {
            // Dates outside the financial year snap to the nearest bound. Example: a date before
            // G_FYFROM becomes G_FYFROM.
            if (dtpTransdate.Value.Date < Convert.ToDateTime(QuaraVexBal.MyGlobals.G_FYFROM))
            {
                MessageBox.Show("Date out of financial year range", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                dtpTransdate.Text = QuaraVexBal.MyGlobals.G_FYFROM;
            }
            else if (dtpTransdate.Value.Date > Convert.ToDateTime(QuaraVexBal.MyGlobals.G_FYTO))
            {
                MessageBox.Show("Date out of financial year range", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                dtpTransdate.Text = QuaraVexBal.MyGlobals.G_FYTO;
            }
        }

        private void ddlPymtType_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Credit is refused for the CASH account, ignoring case, and the choice goes back to
            // Cash.
            if ((this.ddlPymtType.SelectedIndex == 1) && (this.txtAccountCode.Text.ToLower() == "cash"))
            {
                MessageBox.Show("Cannot select credit for cash sales", "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
                this.ddlPymtType.SelectedIndex = 0;
            }
        }

        private void txtCD1_Leave(object sender, EventArgs e)
        {
            // The designer attaches this to CD1, CD2, freight and the form's own Leave, so each of
            // those edits retotals the bill.
            RowCalculations();
        }

        private void DisplayStock()
        {
            try
            {
                DataTable dt = new DataTable();

                // Stock is looked up by year, bill number, the row's item code and the bill date.
                Property.FY = MyGlobals.G_FY;
                Property.BILLNO = txtBillno.Text;
                Property.ITEMCODE = dataGridView1.CurrentRow.Cells["itemcode"].EditedFormattedValue.ToString();
                Property.XDT1 = Convert.ToDateTime(dtpTransdate.Text);
                dt = ObjSml.Sales_StockinHand(Property);

                // With no stock row the rates are unknown. When the cursor is still on the code
                // column, the rest of the row is cleared and Shift+Tab goes back.
                if (dt.Rows.Count == 0)
                {
                    MessageBox.Show("Rate not found", "message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    if (dataGridView1.Columns[dataGridView1.CurrentCell.ColumnIndex].Name.ToUpper() == "ITEMCODE")
                    {
                        for (int Index = 1; Index < dataGridView1.ColumnCount; Index++)
                        {
                            dataGridView1.CurrentRow.Cells[Index].Value = DBNull.Value;
                        }
                        SendKeys.Send("+{tab}");
                    }
                }
                else // there is stock in hand
                {
                    // A single stock batch is filled in directly. When there are several batches,
                    // the user picks one in StockSales.
                    if (dt.Rows.Count == 1)
                    {
                        dataGridView1.CurrentRow.Cells["mrp"].Value = Convert.ToDecimal(dt.Rows[0]["mrp"].ToString());
                        dataGridView1.CurrentRow.Cells["PurchRate"].Value = Convert.ToDecimal(dt.Rows[0]["PurchRate"].ToString());
                        dataGridView1.CurrentRow.Cells["gst"].Value = Convert.ToDecimal(dt.Rows[0]["gst"].ToString());
                        dataGridView1.CurrentRow.Cells["cess"].Value = Convert.ToDecimal(dt.Rows[0]["cess"].ToString());
                        dataGridView1.CurrentRow.Cells["mrg"].Value = Convert.ToDecimal(dt.Rows[0]["mrg"].ToString());
                        dataGridView1.CurrentRow.Cells["SALERATE"].Value = Convert.ToDecimal(dt.Rows[0]["SALERATE"].ToString());
                        dataGridView1.CurrentRow.Cells["BASICRATE"].Value = Convert.ToDecimal(dt.Rows[0]["BASICRATE"].ToString());
                        // Moves to the row's Qty cell so the quantity can be typed next.
                        dataGridView1.CurrentCell = dataGridView1["QTY", dataGridView1.CurrentRow.Index];
                        dataGridView1.CurrentCell.Selected.Equals(true);
                        SendKeys.Send("{f2}");
                        // An empty quantity defaults to 1.
                        dataGridView1.CurrentRow.Cells["qty"].Value = Convert.ToInt32(dataGridView1.CurrentRow.Cells["qty"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.CurrentRow.Cells["qty"].EditedFormattedValue.ToString() : "1");
                        SendKeys.Send("{tab}");
                    }
                    else
                    {
                        StockSales ObjStock;
                        // Opens the batch picker with the stock rows, the row's item code and its
                        // current MRP and purchase rate; blanks are passed as 0.
                        ObjStock = new StockSales(dt, txtBillno.Text, Convert.ToDateTime(dtpTransdate.Text), dataGridView1.CurrentCell.EditedFormattedValue.ToString(), Convert.ToDecimal(dataGridView1.CurrentRow.Cells["mrp"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.CurrentRow.Cells["mrp"].EditedFormattedValue.ToString() : "0"), Convert.ToDecimal(dataGridView1.CurrentRow.Cells["PurchRate"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.CurrentRow.Cells["PurchRate"].EditedFormattedValue.ToString() : "0"));
                        ObjStock.Closing += new System.ComponentModel.CancelEventHandler(ObjStock_Closing);
                        ObjStock.ShowDialog();
                        // Runs after the picker closes, so the chosen batch's rates are already in
                        // the row.
                        RowCalculations();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        protected void ObjStock_Closing(object sender, System.EventArgs e)
        {
            try
            {
                StockSales senderform = (StockSales)sender;

                if ((senderform.v_KeyPressed == "ENTER") || (senderform.v_KeyPressed == "DOUBLECLICK"))
                {
                    // The batch quantity is kept in v_BQty, and the chosen MRP and rates are
                    // written into the row.
                    v_BQty = senderform.d_BQty;
                    dataGridView1.CurrentRow.Cells["mrp"].Value = senderform.d_mrp;
                    dataGridView1.CurrentRow.Cells["PurchRate"].Value = senderform.d_PurchRate;
                    dataGridView1.CurrentRow.Cells["SALERATE"].Value = senderform.d_SaleRate;
                    dataGridView1.CurrentRow.Cells["BASICRATE"].Value = senderform.d_BasicRate;
                    dataGridView1.CurrentRow.Cells["mrg"].Value = senderform.d_MrgPerc;
                    // Tax rates are copied only while the row has no quantity, that is for a fresh
                    // line, so an existing line keeps its rates.
                    if (Convert.ToDecimal(dataGridView1.CurrentRow.Cells["QTY"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.CurrentRow.Cells["QTY"].EditedFormattedValue.ToString() : "0") == 0)
                    {
                        dataGridView1.CurrentRow.Cells["gst"].Value = senderform.d_gst;
                        dataGridView1.CurrentRow.Cells["cess"].Value = senderform.d_cess;
                        v_GST = Convert.ToDecimal(dataGridView1.CurrentRow.Cells["gst"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.CurrentRow.Cells["gst"].EditedFormattedValue.ToString() : "0");
                        v_Cess = Convert.ToDecimal(dataGridView1.CurrentRow.Cells["cess"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.CurrentRow.Cells["cess"].EditedFormattedValue.ToString() : "0");

                        // This branch is the reverse of the one in RowCalculations, but the row is
                        // recalculated afterwards, which sets the split the RowCalculations way.
                        if (x_ExUP)
                        {
                            v_CGST = v_GST / 2; v_SGST = v_GST / 2; v_IGST = 0;
                        }
                        else
                        {
                            v_IGST = v_GST; v_CGST = v_SGST = 0;
                        }

                        dataGridView1.CurrentRow.Cells["CGST"].Value = v_CGST;
                        dataGridView1.CurrentRow.Cells["SGST"].Value = v_SGST;
                        dataGridView1.CurrentRow.Cells["IGST"].Value = v_IGST;
                        // An empty quantity defaults to 1, and an existing quantity is kept.
                        dataGridView1.CurrentRow.Cells["qty"].Value = Convert.ToInt32(dataGridView1.CurrentRow.Cells["qty"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.CurrentRow.Cells["qty"].EditedFormattedValue.ToString() : "1");
                        SendKeys.Send("{tab 4}");
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void findLastPurchase()
        {
            try
            {
                DataTable dt = new DataTable();
                Property.FY = MyGlobals.G_FY;
                // Looks up this customer's last sale of the item on or around the bill date.
                Property.ACCOUNTCODE = txtAccountCode.Text;
                Property.ITEMCODE = dataGridView1.CurrentRow.Cells["ITEMCODE"].EditedFormattedValue.ToString();
                Property.XDT1 = Convert.ToDateTime(dtpTransdate.Text);
                dt = ObjSml.Sales_LastQtyPurchased(Property);

                if (dt.Rows.Count > 0)
                {
                    v_mrp = Convert.ToDecimal(dataGridView1.CurrentRow.Cells["mrp"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.CurrentRow.Cells["mrp"].EditedFormattedValue.ToString() : "0");
                    // The last sold rate for this customer is reused only when that sale had the
                    // same MRP as the current row.
                    if (Convert.ToDecimal(dt.Rows[0]["mrp"].ToString()) == v_mrp)
                    {
                        dataGridView1.CurrentRow.Cells["SALERATE"].Value = Convert.ToDecimal(dt.Rows[0]["SALERATE"].ToString());
                        dataGridView1.CurrentRow.Cells["BASICRATE"].Value = Convert.ToDecimal(dt.Rows[0]["BASICRATE"].ToString());
                        RowCalculations();
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void txtMobileno_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and backspace (character 8) are accepted.
            if ((char.IsNumber(e.KeyChar) == false) && (e.KeyChar != (char)8))
            {
                e.Handled = true;
            }
        }

        private void txtMobileno_Leave(object sender, EventArgs e)
        {
            // The mobile lookup runs only for a new bill, so a loaded bill's customer is never
            // replaced.
            if (x_Recno == 0)
            {
                if (!string.IsNullOrEmpty(txtMobileno.Text))
                {
                    DataTable dt = new DataTable();
                    Property.MOBILENO = txtMobileno.Text;
                    dt = ObjSml.Common_MobileDetails(Property);

                    if (dt.Rows.Count > 0)
                    {
                        if (x_Recno == 0)
                        {
                            // A known number fills in the customer's code, name and addresses.
                            txtAccountCode.Text = dt.Rows[0]["accountcode"].ToString();
                            txtAccountName.Text = dt.Rows[0]["accountname"].ToString();
                            txtAddress1.Text = dt.Rows[0]["address1"].ToString();
                            txtAddress2.Text = dt.Rows[0]["address2"].ToString();
                            txtAddress3.Text = dt.Rows[0]["address3"].ToString();
                            SendKeys.Send("{TAB 2}");
                        }
                    }
                    else if (!(string.IsNullOrEmpty(txtMobileno.Text)) && (txtMobileno.Text.Trim().Length != 10))
                    {
                        MessageBox.Show("Enter correct mobileno", "Stop", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        txtMobileno.Clear();
                    }
                }
            }
        }

        private void txtSearchKey_Enter(object sender, EventArgs e)
        {
            // Setting vf lets Enter reach txtSearchStr_KeyDown instead of becoming a Tab.
            vf = true;
            txtSearchStr.Clear();
            txtSearchStr.BackColor = Color.Yellow;
        }

        private void txtSearchKey_Leave(object sender, EventArgs e)
        {
            vf = false;
        }

        private void txtSearchStr_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    // Goes to the Qty cell of the matched row, or of row 0 when nothing has been
                    // matched yet.
                    dataGridView1.CurrentCell = dataGridView1["qty", (x_SearchItemRowIndex > 0 ? x_SearchItemRowIndex : 0)];
                    dataGridView1.Focus();

                    // The idle prompt and colour are restored after leaving the search.
                    txtSearchStr.Clear();
                    txtSearchStr.BackColor = Color.Cyan;
                    txtSearchStr.Text = "Search Item";
                }
                else if (e.KeyCode == Keys.Escape)
                {
                    dataGridView1.Focus();
                    txtSearchStr.Clear();
                    txtSearchStr.BackColor = Color.Cyan;
                    txtSearchStr.Text = "Search Item";
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void txtSearchStr_TextChanged(object sender, EventArgs e)
        {
            // Jumps to the first row whose item name contains the search text, ignoring case.
            // Enter then moves to that row's Qty cell.
            x_SearchItemRowIndex = dataGridView1.CurrentRow.Index;

            if (!string.IsNullOrEmpty(txtSearchStr.Text))
            {
                try
                {
                    for (int i = 0; i < dataGridView1.Rows.Count; i++)
                    {
                        // Names shorter than the search text cannot contain it and are passed
                        // over.
                        if (dataGridView1.Rows[i].Cells["itemname"].EditedFormattedValue.ToString().Trim().Length >= txtSearchStr.Text.Trim().Length)
                        {
                            if (dataGridView1.Rows[i].Cells["itemname"].EditedFormattedValue.ToString().ToLower().Contains(txtSearchStr.Text.Trim().ToLower()))
                            {
                                dataGridView1.CurrentCell = dataGridView1["itemname", i];
                                x_SearchItemRowIndex = i;
                                break;
                            }
                        }
                    }
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message.ToString());
                }
            }
        }


        private bool isItemAvailable()
        {
            v_Count = 0;
            // Counts rows that have an item code. F5 uses the result to allow searching.
            for (int Index = 0; Index < dataGridView1.RowCount; Index++)
            {
                if (!string.IsNullOrEmpty(dataGridView1.Rows[Index].Cells["ITEMCODE"].EditedFormattedValue.ToString().Trim()))
                {
                    v_Count++;
                }
            }
            return (v_Count > 0) ? true : false;
        }

        private void dataGridView1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // The grid reuses its editing control across cells, so the handler is removed first.
            // It is then added only for Qty and never attached twice.
            e.Control.KeyPress -= new KeyPressEventHandler(CheckKey);
            if (dataGridView1.Columns[dataGridView1.CurrentCell.ColumnIndex].Name.ToUpper() == "QTY")
            {
                e.Control.KeyPress += new KeyPressEventHandler(CheckKey);
            }
        }

        /// <summary>
        /// Allows only digits, backspace and a decimal point in Qty.
        /// </summary>
        private void CheckKey(object sender, KeyPressEventArgs e)
        {
            if (!Char.IsDigit(e.KeyChar) && e.KeyChar != 8 && e.KeyChar.ToString() != ".")
            {
                e.Handled = true;
            }
        }


        /// <summary>
        /// Reads the stored rates for each valid row, but the values are only held in fields and
        /// are not written to the grid before the recalculation.
        /// </summary>
        private void ddlCtype_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // Uses the same skip rules as btnSave_Click before checking each row against the item
            // master.
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                if (dataGridView1.Rows[i].Cells["itemcode"].EditedFormattedValue.ToString().Trim().Length == 0)
                {
                    continue;
                }
                if (Convert.ToDecimal(dataGridView1.Rows[i].Cells["mrp"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.Rows[i].Cells["mrp"].EditedFormattedValue.ToString() : "0") == 0)
                {
                    continue;
                }
                if (Convert.ToDecimal(dataGridView1.Rows[i].Cells["PurchRate"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.Rows[i].Cells["PurchRate"].EditedFormattedValue.ToString() : "0") == 0)
                {
                    continue;
                }
                if (Convert.ToDecimal(dataGridView1.Rows[i].Cells["QTY"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.Rows[i].Cells["QTY"].EditedFormattedValue.ToString() : "0") == 0)
                {
                    continue;
                }
                Property.FY = MyGlobals.G_FY;
                Property.ITEMCODE = dataGridView1.Rows[i].Cells["ITEMCODE"].EditedFormattedValue.ToString();
                Property.MRP = Convert.ToDecimal(dataGridView1.Rows[i].Cells["mrp"].EditedFormattedValue.ToString());
                Property.PURCHRATE = Convert.ToDecimal(dataGridView1.Rows[i].Cells["PurchRate"].EditedFormattedValue.ToString());

                DataTable dtcheckrate = ObjSml.ItemMaster_CheckRateExists(Property);

                if (dtcheckrate.Rows.Count > 0)
                {
                    v_srate = Convert.ToDecimal(dtcheckrate.Rows[0]["salerate"].ToString().Trim().Length > 0 ? dtcheckrate.Rows[0]["salerate"].ToString() : "0");
                    v_brate = Convert.ToDecimal(dtcheckrate.Rows[0]["BASICRATE"].ToString().Trim().Length > 0 ? dtcheckrate.Rows[0]["BASICRATE"].ToString() : "0");
                }
            }
            // The totals are recalculated from what the grid already holds.
            RowCalculations();
        }
    }
}
