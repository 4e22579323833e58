/*
 * Maintains item records in two parts: a header (name, group, HSN code, unit, margin, GST, cess,
 * reorder point and an optional image) and a grid of rate and stock rows for the year held in
 * MyGlobals.G_FY. Leaving the code field looks the item up through the shared lookup object and
 * sets one mode field to insert or update, and Delete sets it to delete. WriteItemMaster then
 * sends the header and every flagged grid row to stored procedures inside a single transaction. As
 * the user tabs through grid cells, the cell handlers fill defaults from the header, derive sale,
 * basic and balance values, and check each sale rate against MRP and purchase rate. Enter is
 * turned into Tab throughout, so much of the flow depends on focus moving through the fields in
 * tab order.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using QuaraVexBal;
using QuaraVexPal;
using System.IO;

namespace QuaraVex
{
    /// <summary>
    /// Item master screen: one header record per item code plus a grid of per-batch rate rows keyed
    /// by MRP and purchase rate. It opens either standalone, where Cancel resets it, or from
    /// another screen through the code-taking constructors, where it closes after save, delete or
    /// cancel.
    /// </summary>
    public class ItemMaster : Form
    {
        #region Variables declaration
        /// <summary>
        /// While true, Enter is passed to the focused control instead of being turned into Tab. It
        /// is set while Save, Delete or Cancel has focus, so Enter presses those buttons.
        /// </summary>
        private bool vf = false;
        /// <summary>
        /// Shared by WriteItemMaster and StockMasterRateDelete, so each of them sets it back to
        /// true before it starts. Their catch blocks set it to false, and WriteItemMaster's finally
        /// block reads it to choose between messages and closing.
        /// </summary>
        private bool _Success = true;
        /// <summary>
        /// Set only by the two code-taking constructors. When true, entering the code field does
        /// not reset the form, Cancel and a successful save close it, answering No to Delete closes
        /// it, and a newly inserted code is copied to v_NewItemcode.
        /// </summary>
        private bool v_CalledRoutine = false;

        /// <summary>
        /// Folder that picked images are copied into. btnImage_Click creates it when it is missing
        /// and builds the stored file name from it plus the picked file's name.
        /// </summary>
        String destDir = @"C:\Images\";
        /// <summary>
        /// One dialog instance serves every image pick, and btnImage_Click sets its filter again on
        /// each click.
        /// </summary>
        OpenFileDialog dialog = new OpenFileDialog();
        String imageFilename;
        byte[] b = null;

        private string v_ProcedureName = string.Empty;
        private string v_ButtonPressed = string.Empty;
        /// <summary>
        /// Write mode for WriteItemMaster: 0 inserts a new item, 1 updates a loaded item, 2 deletes
        /// it. txtItemCode_Leave sets it to 1 when the code is found, and btnDelete_Click sets it
        /// to 2.
        /// </summary>
        private int x_Recno = 0;
        /// <summary>
        /// Reused for unrelated counts: the number of padding rows in the lookup and the
        /// affected-row count of each ExecuteNonQuery. Each command overwrites it, so the check
        /// after a save sees the count of the last command that ran, which is the last rate row
        /// when any rows were written.
        /// </summary>
        private int v_Count;

        /// <summary>
        /// Sale rate captured in CellBeginEdit. CellEndEdit writes it back when a new value is
        /// rejected and compares against it to decide on the highlight.
        /// </summary>
        private decimal v_prevSaleRate = 0;
        /// <summary>
        /// Same role as v_prevSaleRate, for the SALERATE2 column name.
        /// </summary>
        private decimal v_prevSaleRate2 = 0;
        /// <summary>
        /// Set by the batch constructor for the row search in txtItemCode_Leave, and later
        /// overwritten by CellEndEdit as a scratch value. WriteItemMaster declares a local v_mrp
        /// that hides it inside the save loop.
        /// </summary>
        private decimal v_mrp = 0;
        /// <summary>
        /// Set by the batch constructor, and it also gates the row search, which only runs when
        /// this is not 0. CellEnter overwrites it while computing an automatic sale rate.
        /// </summary>
        private decimal v_purchrate = 0;
        /// <summary>
        /// Scratch values shared by the rate handlers below. Each handler reloads them from the
        /// current row before using them, so they only hold the last computation.
        /// </summary>
        private decimal v_gst = 0;
        private decimal v_gstamt = 0;
        private decimal v_cess = 0;
        private decimal v_cessamt = 0;
        private decimal v_Mrg = 0;
        private decimal v_MrgAmt = 0;
        private decimal v_prate = 0;
        private decimal v_srate = 0;
        private decimal v_brate = 0;

        /// <summary>
        /// Holds the code of an item created while opened from another screen, so that caller can
        /// read it after the form closes.
        /// </summary>
        public string v_NewItemcode = string.Empty;

        /// <summary>
        /// Holds the answer to the last Yes/No prompt. UserDeletingRow declares its own local of
        /// the same name instead.
        /// </summary>
        DialogResult v_DialogResult;

        /// <summary>
        /// One parameter object reused for every lookup. Each call sets only the fields it needs,
        /// so values set earlier, such as SELECTALLYN, are still set when later lookups receive it.
        /// </summary>
        private PropertyCls Property = new PropertyCls();
        /// <summary>
        /// Lookup object that returns the group, unit, item, stock and HSN lists as DataTables.
        /// </summary>
        private SelectFromMasterList ObjSml = new SelectFromMasterList();

        /// <summary>
        /// Tran and Conn are shared by WriteItemMaster and StockMasterRateDelete. Each of those
        /// methods takes a new connection from MyGlobals.G_Conn, begins its own transaction on it
        /// and closes it in finally, so neither field is meant to carry state between calls.
        /// </summary>
        SqlTransaction Tran;
        SqlConnection Conn;
        #endregion Variables Declaration

        #region Constructor
        /// <summary>
        /// Reset is not called here. In standalone use it runs when the code field takes focus, and
        /// that is what gives the grid its blank rows.
        /// </summary>
        public ItemMaster()
        {
            // Has to run before the two populate calls, because they bind combo boxes that only
            // exist once it has run.
            InitializeComponent();
            PopulateItemGroups();
            Populateuom();
        }

        /// <summary>
        /// Opens pre-filled with an item code. The Tab moves focus out of txtItemCode, so its Leave
        /// handler loads the item as if the user had typed the code.
        /// </summary>
        public ItemMaster(string p_ItemCode)
        {
            InitializeComponent();
            PopulateItemGroups();
            Populateuom();
            // Reset clears txtItemCode, so it has to run before the passed code is written into
            // the field.
            Reset();
            txtItemCode.Text = p_ItemCode;
            // Must be set after Reset. From here on, entering txtItemCode no longer clears the
            // form, and finishing closes it.
            v_CalledRoutine = true;
            // An empty or blank code opens the form cleared, with no lookup.
            if (p_ItemCode.Trim().Length > 0)
            {
                // The keystroke goes to whichever control has focus when it is processed, so the
                // lookup depends on the code field holding focus at that moment.
                SendKeys.Send("{tab}");
            }
        }

        /// <summary>
        /// Used by screens that already know a batch. The MRP and purchase rate are kept so that,
        /// once the item loads, the grid row with the same pair becomes the current cell.
        /// </summary>
        public ItemMaster(string p_ItemCode, decimal p_mrp, decimal P_PurchRate)
        {
            InitializeComponent();
            PopulateItemGroups();
            Populateuom();
            Reset();
            txtItemCode.Text = p_ItemCode;
            // These two values are what the row search in txtItemCode_Leave compares against.
            // Passing a purchase rate of 0 turns that search off.
            v_mrp = p_mrp;
            v_purchrate = P_PurchRate;
            v_CalledRoutine = true;
            if (p_ItemCode.Trim().Length > 0)
            {
                // Moves four fields on so the code field is left and the lookup runs.
                SendKeys.Send("{tab 4}");
            }
        }
        #endregion Constructor

        /// <summary>
        /// Builds the empty schema for a new item's rate grid. Column names must match the grid
        /// columns' DataPropertyName and the cell names used in the save and edit handlers.
        /// </summary>
        private DataTable InitdataGridView1()
        {
            // A new table on every call, so Reset always throws away rows that were being edited.
            DataTable tbl = new DataTable();
            tbl.Columns.Add("mrp", typeof(decimal));
            tbl.Columns.Add("PurchRate", typeof(decimal));
            tbl.Columns.Add("mrg", typeof(decimal));
            tbl.Columns.Add("GST", typeof(decimal));
            tbl.Columns.Add("cess", typeof(decimal));
            tbl.Columns.Add("AM", typeof(string));
            tbl.Columns.Add("SaleRate", typeof(decimal));
            tbl.Columns.Add("BasicRate", typeof(decimal));
            tbl.Columns.Add("OQty", typeof(Int32));
            tbl.Columns.Add("PQty", typeof(Int32));
            tbl.Columns.Add("PRQty", typeof(Int32));
            tbl.Columns.Add("SQty", typeof(Int32));
            tbl.Columns.Add("SRQty", typeof(Int32));
            tbl.Columns.Add("HQty", typeof(Int32));
            tbl.Columns.Add("DQty", typeof(Int32));
            tbl.Columns.Add("EQty", typeof(Int32));
            tbl.Columns.Add("BQty", typeof(Int32));
            tbl.Columns.Add("EffDate", typeof(DateTime));
            // Every row starts with all columns null, and the isEdited flag is only set through
            // the grid's dirty-state handler, so rows the user never touches are skipped on save.
            tbl.Columns.Add("isEdited", typeof(bool));
            // Runs from 1 to 24, so a new item gets 24 blank rows to type batches into.
            for (int i = 1; i < 25; i++)
            {
                DataRow dr = tbl.NewRow();
                // Adds the row with null values. The grid shows these as empty cells, and the
                // handlers read empty cells as 0.
                tbl.Rows.Add(dr);
            }
            return tbl;
        }

        /// <summary>
        /// Clears the form back to "new item" state: mode 0, a fresh blank grid, and Delete
        /// disabled until an existing item is loaded.
        /// </summary>
        private void Reset()
        {
            x_Recno = 0;
            // Replaces any loaded stock rows along with their highlight colours and read-only
            // flags.
            dataGridView1.DataSource = InitdataGridView1();
            txtItemCode.Text = string.Empty;
            txtItemName.Text = string.Empty;
            txtHSNCODE.Text = string.Empty;
            txtHSNDESC.Text = string.Empty;
            txtGST.Text = string.Empty;
            txtmrg.Text = string.Empty;
            txtMinQty.Text = string.Empty;
            txtcess.Text = string.Empty;
            PictureBox1.Image = null;
            // Clears the image bytes and name, so the next save sends no image unless one is
            // picked again.
            b = null; imageFilename = null;
            btnSave.Enabled = true;
            // Delete stays off until txtItemCode_Leave finds an existing item.
            btnDelete.Enabled = false;
            btnSave.Text = "&Save";
            // When Reset runs from txtItemCode_Enter, focus is already in this field.
            txtItemCode.Focus();
        }

        /// <summary>
        /// Fills the group list without an "all" entry and selects the first group. If the lookup
        /// returns no rows, the list is left unbound.
        /// </summary>
        private void PopulateItemGroups()
        {
            DataTable tbl = new DataTable();
            // SEARCHSTRING is also cleared, so the group list is not filtered by text left over
            // from an earlier search.
            Property.SELECTALLYN = "N";
            Property.SEARCHSTRING = string.Empty;
            tbl = ObjSml.Lov_ItemGroups(Property);
            if (tbl.Rows.Count > 0)
            {
                ddlItemGroup.DataSource = tbl;
                ddlItemGroup.ValueMember = "itemgroup";
                ddlItemGroup.DisplayMember = "itemgroupname";
                // Selecting the first group means a new item always has a group for the save,
                // which reads SelectedValue.
                ddlItemGroup.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Defaults the unit to "Pcs" when that value is in the list.
        /// </summary>
        private void Populateuom()
        {
            DataTable tbl = new DataTable();
            // Reuses Property exactly as PopulateItemGroups left it.
            tbl = ObjSml.Lov_Uom(Property);
            if (tbl.Rows.Count > 0)
            {
                ddluom.DataSource = tbl;
                ddluom.ValueMember = "uom";
                ddluom.DisplayMember = "uomdesc";
                ddluom.SelectedValue = "Pcs";
            }
        }

        /// <summary>
        /// Looks up the typed code. If found, it fills the header fields and stock rows and
        /// switches to update mode. If not found, it asks whether to add it; answering No sends
        /// focus back. An empty code shows an error and keeps focus in the field.
        /// </summary>
        private void txtItemCode_Leave(object sender, EventArgs e)
        {
            // Mode is reset to insert before the lookup, so a code that is not found is saved as
            // new.
            x_Recno = 0;
            // The caption stays Save unless the lookup finds the item and switches it to Update.
            btnSave.Text = "&Save";
            try
            {
                if (!string.IsNullOrEmpty(txtItemCode.Text))
                {
                    DataTable tblItemDetails = new DataTable();
                    DataTable tblItemStockDetails = new DataTable();
                    // Stock rows are read for this year, and the save and the rate delete send the
                    // same year with each row.
                    Property.FY = MyGlobals.G_FY;
                    Property.ITEMCODE = txtItemCode.Text;
                    tblItemDetails = ObjSml.Common_ItemDetails(Property);
                    // Both lookups run before it is known whether the item exists. The stock table
                    // is only used when the item is found.
                    tblItemStockDetails = ObjSml.Common_ItemStock(Property);
                    if (tblItemDetails.Rows.Count > 0)
                    {
                        // Update mode, so the next save calls ItemMaster_Update and writes the
                        // rate rows against the existing code.
                        x_Recno = 1;
                        txtItemName.Text = tblItemDetails.Rows[0]["ITEMNAME"].ToString();
                        ddlItemGroup.SelectedValue = tblItemDetails.Rows[0]["ITEMGROUP"].ToString();
                        txtmrg.Text = tblItemDetails.Rows[0]["mrg"].ToString();
                        txtcess.Text = tblItemDetails.Rows[0]["cess"].ToString();
                        txtGST.Text = tblItemDetails.Rows[0]["GST"].ToString();
                        txtHSNCODE.Text = tblItemDetails.Rows[0]["HSNCODE"].ToString();                        
                        txtHSNDESC.Text = tblItemDetails.Rows[0]["HSNDESC"].ToString();
                        txtMinQty.Text = tblItemDetails.Rows[0]["minqty"].ToString();
                        ddluom.SelectedValue = tblItemDetails.Rows[0]["uom"].ToString();

                        // The image is only decoded when the row carries image bytes. Otherwise
                        // the picture box keeps whatever Reset left, which is empty.
                        if (!string.IsNullOrEmpty(tblItemDetails.Rows[0]["imagedata"].ToString()))
                        {
                            imageFilename = tblItemDetails.Rows[0]["imagefilename"].ToString();
                            // The bytes are kept in b as well as shown, so a later save sends the
                            // same image again unless it is changed or removed.
                            MemoryStream ms = new MemoryStream(b = (byte[])tblItemDetails.Rows[0]["imagedata"]);
                            PictureBox1.Image = new Bitmap(ms);
                        }
                        // Pads the loaded rows to 25 so there is room to add batches. With 25 or
                        // more stored rows, exactly one blank row is added. Example: 3 stored rows
                        // get 22 blank ones.
                        v_Count = tblItemStockDetails.Rows.Count < 25 ? 25 - tblItemStockDetails.Rows.Count : 1;
                        for (int i = 0; i < v_Count; i++)
                        {
                            // Rows.Add with no values appends an empty row that follows the stock
                            // table's own schema.
                            tblItemStockDetails.Rows.Add();
                        }
                        // Binding the stock table replaces the blank table from Reset, so its
                        // column names must match the grid's DataPropertyNames.
                        dataGridView1.DataSource = tblItemStockDetails;

                        btnSave.Text = "&Update";
                        btnDelete.Enabled = true;
                        // Only when opened with a purchase rate. The current cell moves to the
                        // first row whose MRP and purchase rate both equal the values passed in,
                        // and the search stops there.
                        if (v_CalledRoutine && dataGridView1.Rows.Count > 0 && v_purchrate != 0)
                        {
                            for (int i = 0; i < dataGridView1.Rows.Count; i++)
                            {
                                // Blank padding rows are tested for empty text before conversion,
                                // so they are skipped instead of throwing.
                                if (!string.IsNullOrEmpty(dataGridView1.Rows[i].Cells["mrp"].EditedFormattedValue.ToString().Trim()) && Convert.ToDecimal(dataGridView1.Rows[i].Cells["mrp"].EditedFormattedValue.ToString()) == v_mrp)
                                {
                                    if (!string.IsNullOrEmpty(dataGridView1.Rows[i].Cells["PurchRate"].EditedFormattedValue.ToString().Trim()) && Convert.ToDecimal(dataGridView1.Rows[i].Cells["PurchRate"].EditedFormattedValue.ToString()) == v_purchrate)
                                    {
                                        // Puts the caret on the purchase-rate cell of the matching
                                        // batch.
                                        dataGridView1.CurrentCell = dataGridView1["PurchRate", i];
                                        break;
                                    }
                                }
                            }
                        }
                        // Only items that are found are stored here. A code that is not found
                        // leaves the global as it was.
                        MyGlobals.G_ITEMCODE = txtItemCode.Text;                        
                        // Moves focus past the header fields into the grid area.
                        SendKeys.Send("{tab 9}");
                    }
                    else
                    {
                        // The default button is No, so pressing Enter at the prompt declines.
                        // Answering Yes keeps insert mode and lets focus move on so the new item
                        // can be typed in.
                        if ((v_DialogResult = MessageBox.Show("Item Code not found. Add ? ", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2)) == System.Windows.Forms.DialogResult.No)
                        {
                            // Shift+Tab puts focus back in the code field, and in standalone use
                            // its Enter handler then clears the form.
                            SendKeys.Send("+{TAB}");
                        }
                    }
                }
                else
                {
                    // Reached when the field is empty on leaving, which includes tabbing through
                    // it with nothing typed.
                    MessageBox.Show("Enter a valid Item Code", "Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtItemCode.Focus();
                }
            }
            catch (Exception ex)
            {
                // Any failure in the lookup, including a bad image blob, ends here.
                MessageBox.Show(ex.Message, "Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Clearing the code makes the user enter it again, which runs the lookup afresh.
                txtItemCode.Text = string.Empty;
                txtItemCode.Focus();
            }
        }

        /// <summary>
        /// Turns Enter into Tab so data entry moves field by field. This is skipped while a command
        /// button has focus, so Enter can press it.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (!vf)
            {
                // Compares the key code carried in the message with Enter. Other keys fall through
                // to the normal handling below.
                if (msg.WParam.ToInt32() == (int)Keys.Enter)
                {
                    SendKeys.Send("{Tab}");
                    // Returning true consumes the original Enter, so the focused control never
                    // receives it.
                    return true;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// In standalone use, returning to the code field starts a fresh item. A called form keeps
        /// the values it was opened with.
        /// </summary>
        private void txtItemCode_Enter(object sender, EventArgs e)
        {
            // A called form skips the reset, so the values it was opened with survive when focus
            // comes back to this field.
            if (!v_CalledRoutine)
            {
                Reset();
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Whether this inserts or updates depends on the mode that the last lookup left.
            WriteItemMaster();
        }

        /// <summary>
        /// Saves the whole screen in one transaction. Any exception rolls back the header and every
        /// rate row together and shows the message. After a save that succeeded, a called form
        /// closes and a standalone form returns focus to the code field.
        /// </summary>
        private void WriteItemMaster()
        {
            // The flag is shared with StockMasterRateDelete, so it is reset here before anything
            // else.
            _Success = true;
            try
            {
                Conn = MyGlobals.G_Conn();
                Conn.Open();
                Tran = Conn.BeginTransaction();
                // Delete mode sends only the item code, and no grid rows are written.
                if (x_Recno == 2)
                {
                    SqlCommand objCmd = new SqlCommand("ItemMaster_Delete", Conn);
                    objCmd.CommandType = CommandType.StoredProcedure;
                    objCmd.Parameters.Add("@P_ITEMCODE", SqlDbType.VarChar).Value = txtItemCode.Text;
                    objCmd.Transaction = Tran;
                    // The affected-row count is kept, but the delete message does not depend on
                    // it.
                    v_Count = objCmd.ExecuteNonQuery();
                }
                else
                {
                    // Same parameters for both procedures. Mode 0 inserts the item and mode 1
                    // updates it.
                    SqlCommand objCmd = new SqlCommand(x_Recno == 0 ? "ItemMaster_Insert" : "ItemMaster_Update", Conn);                    
                    objCmd.CommandType = CommandType.StoredProcedure;
                    // The code is sent as typed. The field upper-cases its input and allows at
                    // most 20 characters.
                    objCmd.Parameters.Add("@P_ITEMCODE", SqlDbType.VarChar).Value = txtItemCode.Text;
                    objCmd.Parameters.Add("@P_ITEMNAME", SqlDbType.VarChar).Value = txtItemName.Text.Trim();
                    // Reads the selected group's value, which PopulateItemGroups bound to the
                    // itemgroup column.
                    objCmd.Parameters.Add("@P_ITEMGROUP", SqlDbType.VarChar).Value = ddlItemGroup.SelectedValue.ToString();
                    // A blank HSN code is sent as null rather than as an empty string.
                    objCmd.Parameters.Add("@P_HSNCode", SqlDbType.VarChar).Value = txtHSNCODE.Text.Trim().Length > 0 ? txtHSNCODE.Text : null;
                    // Reads the selected unit's value, bound to the uom column.
                    objCmd.Parameters.Add("@P_uom", SqlDbType.VarChar).Value = ddluom.SelectedValue.ToString();
                    // Empty margin, GST, cess and reorder fields are saved as 0. Non-numeric text
                    // throws, which rolls back the save.
                    objCmd.Parameters.Add("@p_mrg", SqlDbType.Decimal).Value = Convert.ToDecimal(txtmrg.Text.Length > 0 ? txtmrg.Text.ToString() : "0");
                    objCmd.Parameters.Add("@P_GST", SqlDbType.Decimal).Value = Convert.ToDecimal(txtGST.Text.Length > 0 ? txtGST.Text.ToString() : "0");
                    objCmd.Parameters.Add("@P_CESS", SqlDbType.Decimal).Value = Convert.ToDecimal(txtcess.Text.Length > 0 ? txtcess.Text.ToString() : "0");
                    objCmd.Parameters.Add("@p_minqty", SqlDbType.Decimal).Value = Convert.ToDecimal(txtMinQty.Text.Trim().Length > 0 ? txtMinQty.Text.Trim() : "0");
                    
                    objCmd.Parameters.Add("@P_imagefilename", SqlDbType.VarChar).Value = imageFilename != null ? imageFilename : null;
                    // Null when the item has no image or after Remove Image. The bytes come from
                    // the loaded item or btnImage_Click.
                    objCmd.Parameters.Add("@P_imagedata", SqlDbType.Binary).Value = b != null ? b : null;

                    // The user id from MyGlobals.G_USERID goes with the header and with every rate
                    // row.
                    objCmd.Parameters.Add("@P_USERID", SqlDbType.VarChar).Value = MyGlobals.G_USERID;
                    objCmd.Transaction = Tran;
                    // The header is written first, so an inserted item exists within the
                    // transaction before its rate rows are sent.
                    v_Count = objCmd.ExecuteNonQuery();



                    // Only rows flagged through isedited are written. Rows whose MRP or purchase
                    // rate is blank or 0 are skipped, so the blank padding rows are never sent.
                    for (int i = 0; i < dataGridView1.Rows.Count; i++)
                    {
                        // Reads the hidden isedited cell. Only rows that the dirty-state handler
                        // flagged with true pass this check.
                        if (dataGridView1.Rows[i].Cells["isedited"].EditedFormattedValue.Equals(true))
                        {
                            // This local hides the v_mrp field for the rest of the loop body.
                            decimal v_mrp = Convert.ToDecimal(!string.IsNullOrEmpty(dataGridView1.Rows[i].Cells["mrp"].EditedFormattedValue.ToString().Trim()) ? dataGridView1.Rows[i].Cells["mrp"].EditedFormattedValue.ToString().Trim() : "0");
                            if (v_mrp == 0) continue;
                            decimal v_PurchRate = Convert.ToDecimal(!string.IsNullOrEmpty(dataGridView1.Rows[i].Cells["PurchRate"].EditedFormattedValue.ToString().Trim()) ? dataGridView1.Rows[i].Cells["PurchRate"].EditedFormattedValue.ToString().Trim() : "0");
                            if (v_PurchRate == 0) continue;
                            v_srate = Convert.ToDecimal(dataGridView1.Rows[i].Cells["SALERATE"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.Rows[i].Cells["SALERATE"].EditedFormattedValue.ToString().Trim() : "0");
                            v_brate = Convert.ToDecimal(dataGridView1.Rows[i].Cells["BASICRATE"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.Rows[i].Cells["BASICRATE"].EditedFormattedValue.ToString().Trim() : "0");
                            // A new command object is created for each row. Year, item code, MRP
                            // and purchase rate together identify the rate row.
                            objCmd = new SqlCommand("ITEMMASTER_STOCKMASTER_UPDATE", Conn);
                            objCmd.CommandType = CommandType.StoredProcedure;
                            objCmd.Parameters.Add("@P_FY", SqlDbType.VarChar).Value = MyGlobals.G_FY;
                            objCmd.Parameters.Add("@P_ITEMCODE", SqlDbType.VarChar).Value = txtItemCode.Text.ToString();
                            objCmd.Parameters.Add("@p_mrp", SqlDbType.Decimal).Value = Convert.ToDecimal(dataGridView1.Rows[i].Cells["mrp"].EditedFormattedValue.ToString());
                            objCmd.Parameters.Add("@P_PurchRate", SqlDbType.Decimal).Value = Convert.ToDecimal(dataGridView1.Rows[i].Cells["PurchRate"].EditedFormattedValue.ToString());
                            objCmd.Parameters.Add("@p_mrg", SqlDbType.Decimal).Value = Convert.ToDecimal(dataGridView1.Rows[i].Cells["mrg"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.Rows[i].Cells["mrg"].EditedFormattedValue.ToString().Trim() : "0");
                            objCmd.Parameters.Add("@P_GST", SqlDbType.Decimal).Value = Convert.ToDecimal(dataGridView1.Rows[i].Cells["GST"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.Rows[i].Cells["GST"].EditedFormattedValue.ToString().Trim() : "0");
                            objCmd.Parameters.Add("@P_CESS", SqlDbType.Decimal).Value = Convert.ToDecimal(dataGridView1.Rows[i].Cells["CESS"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.Rows[i].Cells["CESS"].EditedFormattedValue.ToString().Trim() : "0");
                            // An empty AM cell is saved as "M", meaning the sale rate is taken as
                            // typed.
                            objCmd.Parameters.Add("@P_AM", SqlDbType.VarChar).Value = dataGridView1.Rows[i].Cells["AM"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.Rows[i].Cells["AM"].EditedFormattedValue.ToString().Trim() : "M";
                            objCmd.Parameters.Add("@P_SALERATE", SqlDbType.Decimal).Value = Convert.ToDecimal(dataGridView1.Rows[i].Cells["SALERATE"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.Rows[i].Cells["SALERATE"].EditedFormattedValue.ToString().Trim() : "0");
                            objCmd.Parameters.Add("@P_BASICRATE", SqlDbType.Decimal).Value = Convert.ToDecimal(dataGridView1.Rows[i].Cells["BASICRATE"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.Rows[i].Cells["BASICRATE"].EditedFormattedValue.ToString().Trim() : "0");
                            // Opening quantity is the only quantity sent. The movement quantities
                            // are read-only in the grid and are not passed to this procedure.
                            objCmd.Parameters.Add("@P_OQTY", SqlDbType.Decimal).Value = Convert.ToDecimal(dataGridView1.Rows[i].Cells["OQTY"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.Rows[i].Cells["OQTY"].EditedFormattedValue.ToString().Trim() : "0");
                            // A row without an effective date gets the current time.
                            objCmd.Parameters.Add("@P_EFFDATE", SqlDbType.DateTime).Value = !string.IsNullOrEmpty(dataGridView1.Rows[i].Cells["EFFDATE"].EditedFormattedValue.ToString()) ? Convert.ToDateTime(dataGridView1.Rows[i].Cells["EFFDATE"].EditedFormattedValue.ToString().Trim()) : DateTime.Now;
                            objCmd.Parameters.Add("@P_USERID", SqlDbType.VarChar).Value = MyGlobals.G_USERID;
                            objCmd.Transaction = Tran;
                            // Each row's count overwrites v_Count, which the finally block reads
                            // later.
                            v_Count = objCmd.ExecuteNonQuery();
                        }
                    }
                }
                // Commit happens only after the header and every flagged row have been sent
                // without error.
                Tran.Commit();
            }
            catch (Exception ex)
            {
                // Undoes the header write as well as any rate rows already sent, so a failing row
                // leaves the item unchanged.
                if (Tran != null && Tran.Connection != null) Tran.Rollback();
                _Success = false;
                // On failure the form is left as typed and stays open even when called, so the
                // user can correct the data and save again.
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // The connection is closed whether the transaction committed or rolled back.
                if (Conn.State == ConnectionState.Open)
                {
                    Conn.Close();
                }
                if (_Success)
                {
                    // The messages only appear when no exception occurred. For a new item, the
                    // code is handed back to a calling screen only when the insert reported
                    // affected rows.
                    if (v_Count > 0 && x_Recno == 0) 
                    {
                        // Shown only in insert mode and only when the last command reported
                        // affected rows.
                        MessageBox.Show("Item created successfully", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                        if (x_Recno == 0) // New Item Created.
                        {
                            if (v_CalledRoutine)
                            {
                                // The calling screen reads v_NewItemcode after the form closes.
                                v_NewItemcode = txtItemCode.Text;
                            }
                        }
                    }
                    // The update message does not depend on v_Count.
                    if (x_Recno == 1)
                    {
                        MessageBox.Show("Item updated successfully", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else if (x_Recno == 2)
                    {
                        MessageBox.Show("Item deleted successfully", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
                // A failed save keeps the screen as typed. Otherwise a called form closes, so the
                // caller is returned to.
                if (_Success && v_CalledRoutine)
                {
                    // Closing returns control to the screen that opened this one.
                    this.Close();
                }
                else if (_Success)
                {
                    // In standalone use, focus moving to the code field triggers its Enter
                    // handler, which resets the form for the next item.
                    txtItemCode.Focus();
                }
            }
        }

        /// <summary>
        /// Sets delete mode only after confirmation. Answering No leaves the mode as it was and
        /// closes a called form.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // The default button is No, so pressing Enter at the prompt keeps the item.
            if ((v_DialogResult = MessageBox.Show("Confirm Item Deletion ? ", "Confirmation required", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2)) == System.Windows.Forms.DialogResult.Yes)
            {
                // The mode is set before WriteItemMaster reads it. After a successful standalone
                // delete, focus returns to the code field, and its Enter handler puts the mode
                // back to 0.
                x_Recno = 2;
                WriteItemMaster();
            }
            else
            {
                // Declining the delete closes a called form without saving anything.
                if (v_CalledRoutine)
                {
                    this.Close();
                }
                else
                {
                    txtItemCode.Focus();
                }
            }
        }

        /// <summary>
        /// F1 opens the item picker. Esc closes the form from the code field.
        /// </summary>
        private void txtItemCode_KeyDown(object sender, KeyEventArgs e)
        {
            // F1 and a double click both open the same item picker.
            if (e.KeyCode == Keys.F1)
            {
                DisplayItems();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                // Esc closes the form straight away, without saving and without a prompt.
                this.Close();
            }
        }

        private void DisplayItems()
        {
            // The picker receives the code field's current text.
            Help_Items objItemList = new Help_Items(txtItemCode.Text);
            // The Closing handler is attached before ShowDialog, so it runs while the picker is
            // closing and before ShowDialog returns.
            objItemList.Closing += new CancelEventHandler(objItemList_Closing);
            objItemList.ShowDialog();
        }

        /// <summary>
        /// Takes the picked code only when the picker was closed with Enter or a double click and
        /// returned a code. The Tab then triggers the lookup in txtItemCode_Leave.
        /// </summary>
        protected void objItemList_Closing(object sender, EventArgs e)
        {
            // Reads the picker's public v_KeyPressed and v_ItemCode fields to learn how it was
            // closed and what was chosen.
            Help_Items frm = (Help_Items)sender;
            if ((frm.v_KeyPressed == "ENTER" || frm.v_KeyPressed == "DOUBLECLICK") && !string.IsNullOrEmpty(frm.v_ItemCode))
            {
                txtItemCode.Text = frm.v_ItemCode;
                // The Tab leaves the code field, so the lookup runs just as it does for a typed
                // code.
                SendKeys.Send("{TAB}");
            }
        }

        /// <summary>
        /// Double-clicking the code field opens the same picker as F1.
        /// </summary>
        private void txtItemCode_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            DisplayItems();
        }

        /// <summary>
        /// Wired to Save, Delete and Cancel. While one of them has focus, Enter reaches the button
        /// and clicks it.
        /// </summary>
        private void btnCancel_Enter(object sender, EventArgs e)
        {
            vf = true;
        }

        private void btnCancel_Leave(object sender, EventArgs e)
        {
            // Shared Leave handler that turns Enter-as-Tab back on once focus leaves those
            // buttons.
            vf = false;
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            // Standalone, Cancel clears the form and stays open. A called form closes without
            // saving.
            if (!v_CalledRoutine)
            {
                Reset();
            }
            else
            {
                this.Close();
            }
        }

        /// <summary>
        /// Constraint violations from the bound table are shown as row and cell error marks instead
        /// of the grid's default exception dialog. Other data errors keep the default handling.
        /// </summary>
        private void dataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            // Only constraint violations are marked on the row. Any other DataError keeps the
            // grid's default behaviour.
            if (e.Exception is ConstraintException)
            {
                DataGridView view = (DataGridView)sender;
                // The same text goes on the row and the cell, so the mark shows on both.
                view.Rows[e.RowIndex].ErrorText = "an error";
                view.Rows[e.RowIndex].Cells[e.ColumnIndex].ErrorText = "an error";
                // Stops the grid from raising the exception after the error marks are set.
                e.ThrowException = false;
            }
        }
                
        /// <summary>
        /// Fills defaults as the user moves through a row. On entering GST with a 0 or blank value,
        /// the row takes margin, GST and cess from the header fields. On entering margin when it is
        /// 0 and a purchase rate exists, the header margin is copied. AM defaults to "A". Entering
        /// the sale rate of an "A" row works out the rate automatically.
        /// </summary>
        private void dataGridView1_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Column names are upper-cased, so the grid column named gst matches here.
            if (dataGridView1.Columns[e.ColumnIndex].Name.ToUpper() == "GST")
            {
                // A row whose GST is already set keeps its own margin, GST and cess.
                if (Convert.ToDecimal(!string.IsNullOrEmpty(dataGridView1.CurrentCell.EditedFormattedValue.ToString()) ? dataGridView1.CurrentCell.EditedFormattedValue.ToString() : "0") == 0)
                {
                    // Empty header fields give 0. Margin and GST text is limited to digits and
                    // dots by txtGST_KeyPress.
                    dataGridView1.CurrentRow.Cells["mrg"].Value = Convert.ToDecimal(!string.IsNullOrEmpty(txtmrg.Text.Trim()) ? txtmrg.Text : "0");
                    dataGridView1.CurrentRow.Cells["GST"].Value = Convert.ToDecimal(!string.IsNullOrEmpty(txtGST.Text.Trim()) ? txtGST.Text : "0");
                    dataGridView1.CurrentRow.Cells["cess"].Value = Convert.ToDecimal(!string.IsNullOrEmpty(txtcess.Text.Trim()) ? txtcess.Text : "0");
                }
            }
            // This is a separate if, not part of the chain below, so a GST cell can also pass
            // through the AM and sale-rate tests that follow.
            if (dataGridView1.Columns[e.ColumnIndex].Name.ToUpper().Contains("MRG"))
            {
                if (Convert.ToDecimal(!string.IsNullOrEmpty(dataGridView1.CurrentRow.Cells["mrg"].EditedFormattedValue.ToString()) ? dataGridView1.CurrentRow.Cells["mrg"].EditedFormattedValue.ToString() : "0") == 0)
                {
                    // Margin is only defaulted once the row has a purchase rate, which keeps blank
                    // padding rows empty.
                    if (Convert.ToDecimal(!string.IsNullOrEmpty(dataGridView1.CurrentRow.Cells["PurchRate"].EditedFormattedValue.ToString()) ? dataGridView1.CurrentRow.Cells["PurchRate"].EditedFormattedValue.ToString() : "0") != 0)
                    {
                        dataGridView1.CurrentRow.Cells["mrg"].Value = Convert.ToDecimal(txtmrg.Text.Trim().Length > 0 ? txtmrg.Text : "0");
                    }
                }
            }
            else if (dataGridView1.Columns[e.ColumnIndex].Name.ToUpper() == "AM")
            {
                // A new row therefore starts in automatic mode, which locks the sale rate below.
                if (string.IsNullOrEmpty(dataGridView1.CurrentRow.Cells["AM"].EditedFormattedValue.ToString()))
                    dataGridView1.CurrentRow.Cells["AM"].Value = "A";

                // In automatic mode the sale rate is locked, because it is recalculated each time
                // the cell is entered.
                if (dataGridView1.CurrentCell.EditedFormattedValue.ToString() == "A")
                {
                    // ReadOnly only blocks typing. Code can still write the derived sale rate into
                    // the cell.
                    dataGridView1.CurrentRow.Cells["salerate"].ReadOnly = true;
                }
                else
                    dataGridView1.CurrentRow.Cells["salerate"].ReadOnly = false;
            }
            else if (dataGridView1.Columns[e.ColumnIndex].Name.ToUpper() == "SALERATE" && dataGridView1.CurrentRow.Cells["AM"].EditedFormattedValue.ToString() == "A")
            {
                // Every input comes from the current row, and a blank cell counts as 0.
                v_purchrate = Convert.ToDecimal(dataGridView1.CurrentRow.Cells["PurchRate"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.CurrentRow.Cells["PurchRate"].EditedFormattedValue.ToString().Trim() : "0");
                v_Mrg = Convert.ToDecimal(dataGridView1.CurrentRow.Cells["mrg"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.CurrentRow.Cells["mrg"].EditedFormattedValue.ToString().Trim() : "0");
                v_gst = Convert.ToDecimal(dataGridView1.CurrentRow.Cells["GST"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.CurrentRow.Cells["GST"].EditedFormattedValue.ToString().Trim() : "0");
                v_cess = Convert.ToDecimal(dataGridView1.CurrentRow.Cells["cess"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.CurrentRow.Cells["cess"].EditedFormattedValue.ToString().Trim() : "0");
                // Margin is applied on purchase rate, and GST plus cess on purchase rate plus
                // margin. Example: purchase 100, margin 10%, GST 18%, cess 0 gives margin 10, tax
                // 19.8, sale rate 129.8 and basic rate 129.8 / 1.18 = 110.
                v_MrgAmt = (v_purchrate * v_Mrg) / 100;
                v_gstamt = ((v_purchrate + v_MrgAmt) * (v_gst + v_cess)) / 100;
                v_srate = v_purchrate + v_gstamt + v_MrgAmt;
                v_brate = v_srate / (1 + (v_gst + v_cess) / 100); 
                // Sale rate is kept to 2 decimals and basic rate to 4.
                dataGridView1.CurrentRow.Cells["SALERATE"].Value = Math.Round(v_srate, 2);
                dataGridView1.CurrentRow.Cells["BASICRATE"].Value = Math.Round(v_brate, 4);
            }
        }

        /// <summary>
        /// Remembers the sale rate before editing, so CellEndEdit can put it back when the new
        /// value breaks a rule and can tell whether it changed.
        /// </summary>
        private void dataGridView1_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            // Compared in lower case, so the column name SALERATE matches.
            if (dataGridView1.Columns[e.ColumnIndex].Name.ToLower() == "salerate")
            {
                // A null cell converts to empty text, so a row with no sale rate records 0.
                v_prevSaleRate = Convert.ToDecimal(dataGridView1.CurrentRow.Cells["SALERATE"].Value.ToString().Trim().Length > 0 ? dataGridView1.CurrentRow.Cells["SALERATE"].Value.ToString().Trim() : "0");
            }
            else if (dataGridView1.Columns[e.ColumnIndex].Name.ToLower() == "salerate2")
            {
                v_prevSaleRate2 = Convert.ToDecimal(dataGridView1.CurrentRow.Cells["SALERATE2"].Value.ToString().Trim().Length > 0 ? dataGridView1.CurrentRow.Cells["SALERATE2"].Value.ToString().Trim() : "0");
            }
        }
        
        /// <summary>
        /// Checks and derives values after a cell edit. A 0 MRP or purchase rate only shows a
        /// warning, and the value stays. AM is forced to upper case or to "M". A sale rate is
        /// checked against MRP and purchase rate, then the basic rate is derived. A changed opening
        /// quantity recomputes the balance.
        /// </summary>
        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridView1.Columns[e.ColumnIndex].Name.ToUpper() == "MRP")
            {
                // Reads Value rather than the edited text. The dirty-state handler has already
                // committed the edit by this point.
                if (Convert.ToDecimal(!string.IsNullOrEmpty(dataGridView1.CurrentCell.Value.ToString()) ? dataGridView1.CurrentCell.Value.ToString() : "0") == 0)
                {
                    MessageBox.Show("MRP cannot be less 0", "Enter valid MRP", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else if (dataGridView1.Columns[e.ColumnIndex].Name.ToUpper() == "PURCHRATE")
            {
                if (Convert.ToDecimal(!string.IsNullOrEmpty(dataGridView1.CurrentCell.Value.ToString()) ? dataGridView1.CurrentCell.Value.ToString() : "0") == 0)
                {
                    MessageBox.Show("Purchase rate cannot be less 0", "Enter valid purchase rate", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
            else if (dataGridView1.Columns[e.ColumnIndex].Name.ToUpper() == "AM")
            {
                // Text is accepted when its upper-case form occurs within "AM". So a, m and am are
                // upper-cased and kept, and anything else, including blank, becomes M.
                if (string.IsNullOrEmpty(dataGridView1.CurrentRow.Cells["AM"].EditedFormattedValue.ToString().Trim()) || !"AM".Contains(dataGridView1.CurrentRow.Cells["AM"].EditedFormattedValue.ToString().ToUpper()))
                {
                    dataGridView1.CurrentRow.Cells["AM"].Value = "M";
                }
                else
                {
                    dataGridView1.CurrentCell.Value = dataGridView1.CurrentCell.EditedFormattedValue.ToString().ToUpper();
                }

                // The sale-rate lock is set again after AM changes, so switching to M makes the
                // sale rate editable at once.
                if (dataGridView1.CurrentCell.EditedFormattedValue.ToString() == "A")
                {
                    dataGridView1.CurrentRow.Cells["salerate"].ReadOnly = true;
                }
                else
                    dataGridView1.CurrentRow.Cells["salerate"].ReadOnly = false;
            }
            else if (dataGridView1.Columns[e.ColumnIndex].Name.ToUpper() == "SALERATE")
            {
                // Reads MRP, purchase rate and the new sale rate from the row, with blanks as 0.
                v_mrp = Convert.ToDecimal(dataGridView1.CurrentRow.Cells["mrp"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.CurrentRow.Cells["mrp"].EditedFormattedValue.ToString().Trim() : "0");
                v_prate = Convert.ToDecimal(dataGridView1.CurrentRow.Cells["PurchRate"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.CurrentRow.Cells["PurchRate"].EditedFormattedValue.ToString().Trim() : "0");
                v_srate = Convert.ToDecimal(dataGridView1.CurrentRow.Cells["SALERATE"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.CurrentRow.Cells["SALERATE"].EditedFormattedValue.ToString().Trim() : "0");
                // The MRP and purchase-rate limits only apply once the row has a purchase rate. A
                // rejected value is replaced by the rate captured in CellBeginEdit.
                if (v_prate != 0 && v_srate > v_mrp)
                {
                    MessageBox.Show("SaleRate cannot be more MRP", "message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Puts back the rate captured in CellBeginEdit. Example: MRP 120, purchase
                    // 100, typed 130 goes back to the old rate.
                    dataGridView1.CurrentCell.Value = v_prevSaleRate;
                }
                else if (v_prate != 0 && v_srate < v_prate)
                {
                    MessageBox.Show("SaleRate cannot be less than purchase rate", "message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Example: purchase 100 and typed 95 goes back to the rate captured in
                    // CellBeginEdit.
                    dataGridView1.CurrentCell.Value = v_prevSaleRate;
                }
                else
                {
                    // GST and cess are read from the row, not from the header.
                    v_gst = Convert.ToDecimal(dataGridView1.CurrentRow.Cells["GST"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.CurrentRow.Cells["GST"].EditedFormattedValue.ToString().Trim() : "0");
                    v_cess = Convert.ToDecimal(dataGridView1.CurrentRow.Cells["cess"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.CurrentRow.Cells["cess"].EditedFormattedValue.ToString().Trim() : "0");
                    // The basic rate is the sale rate without GST and cess. Example: 118 at 18%
                    // GST and 0 cess gives 100.
                    v_brate = v_srate / (1 + (v_gst + v_cess) / 100);
                    if (v_srate != 0)
                    {
                        v_brate = v_srate / (1 + (v_gst + v_cess) / 100);
                    }
                    // The accepted sale rate is rounded to 2 places and the basic rate to 4.
                    dataGridView1.CurrentRow.Cells["SALERATE"].Value = Math.Round(v_srate, 2);
                    dataGridView1.CurrentRow.Cells["BASICRATE"].Value = Math.Round(v_brate, 4);
                }
                // A changed sale rate is highlighted so edited rows stand out.
                if (v_prevSaleRate != v_srate)
                {
                    // The highlight belongs to this row's cell and stays until the grid gets a new
                    // data source.
                    dataGridView1.CurrentRow.Cells["salerate"].Style.BackColor = Color.GreenYellow;  
                }
                // Moves on to the next cell after the sale rate is accepted or reverted.
                SendKeys.Send("{tab}");

            }
            else if (dataGridView1.Columns[e.ColumnIndex].Name.ToUpper() == "SALERATE2")
            {
                v_mrp = Convert.ToDecimal(dataGridView1.CurrentRow.Cells["mrp"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.CurrentRow.Cells["mrp"].EditedFormattedValue.ToString().Trim() : "0");
                v_prate = Convert.ToDecimal(dataGridView1.CurrentRow.Cells["PurchRate"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.CurrentRow.Cells["PurchRate"].EditedFormattedValue.ToString().Trim() : "0");
                v_srate = Convert.ToDecimal(dataGridView1.CurrentRow.Cells["SALERATE2"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.CurrentRow.Cells["SALERATE2"].EditedFormattedValue.ToString().Trim() : "0");
                // Same limits as the sale rate, using the rate captured for this column. The
                // derived basic rate is not written back to the row here.
                if (v_prate != 0 && v_srate > v_mrp)
                {
                    MessageBox.Show("SaleRate2 cannot be more MRP", "message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    dataGridView1.CurrentCell.Value = v_prevSaleRate2;
                }
                else if (v_prate != 0 && v_srate < v_prate)
                {
                    MessageBox.Show("SaleRate2 cannot be less than purchase rate", "message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    dataGridView1.CurrentCell.Value = v_prevSaleRate2;
                }
                else
                {
                    v_gst = Convert.ToDecimal(dataGridView1.CurrentRow.Cells["GST"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.CurrentRow.Cells["GST"].EditedFormattedValue.ToString().Trim() : "0");
                    v_cess = Convert.ToDecimal(dataGridView1.CurrentRow.Cells["cess"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.CurrentRow.Cells["cess"].EditedFormattedValue.ToString().Trim() : "0");
                    v_brate = v_srate / (1 + (v_gst + v_cess) / 100);
                    if (v_srate != 0)
                    {
                        v_brate = v_srate / (1 + (v_gst + v_cess) / 100);
                    }
                }

                // Same highlight rule as the sale rate, applied to the SALERATE2 cell.
                if (v_prevSaleRate2 != v_srate)
                {
                    dataGridView1.CurrentRow.Cells["salerate2"].Style.BackColor = Color.GreenYellow;
                }
                SendKeys.Send("{tab}");

            }
            else if (dataGridView1.Columns[e.ColumnIndex].Name.ToUpper() == "OQTY")
            {
                // Values are read by row index. A blank quantity counts as 0.
                decimal v_oqty = Convert.ToDecimal(dataGridView1.Rows[e.RowIndex].Cells["OQTY"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.Rows[e.RowIndex].Cells["OQTY"].EditedFormattedValue.ToString().Trim() : "0");
                decimal v_pqty = Convert.ToDecimal(dataGridView1.Rows[e.RowIndex].Cells["PQTY"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.Rows[e.RowIndex].Cells["PQTY"].EditedFormattedValue.ToString().Trim() : "0");
                decimal v_prqty = Convert.ToDecimal(dataGridView1.Rows[e.RowIndex].Cells["PRQTY"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.Rows[e.RowIndex].Cells["PRQTY"].EditedFormattedValue.ToString().Trim() : "0");
                decimal v_sqty = Convert.ToDecimal(dataGridView1.Rows[e.RowIndex].Cells["SQTY"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.Rows[e.RowIndex].Cells["SQTY"].EditedFormattedValue.ToString().Trim() : "0");
                decimal v_srqty = Convert.ToDecimal(dataGridView1.Rows[e.RowIndex].Cells["SRQTY"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.Rows[e.RowIndex].Cells["SRQTY"].EditedFormattedValue.ToString().Trim() : "0");
                decimal v_hqty = Convert.ToDecimal(dataGridView1.Rows[e.RowIndex].Cells["HQTY"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.Rows[e.RowIndex].Cells["HQTY"].EditedFormattedValue.ToString().Trim() : "0");
                decimal v_dqty = Convert.ToDecimal(dataGridView1.Rows[e.RowIndex].Cells["DQTY"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.Rows[e.RowIndex].Cells["DQTY"].EditedFormattedValue.ToString().Trim() : "0");
                decimal v_eqty = Convert.ToDecimal(dataGridView1.Rows[e.RowIndex].Cells["EQTY"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.Rows[e.RowIndex].Cells["EQTY"].EditedFormattedValue.ToString().Trim() : "0");
                // Balance = opening + purchase - purchase return - sales + sales return - damage -
                // shortage + excess. Example: 10 + 5 - 1 - 6 + 2 - 1 - 0 + 0 = 9.
                decimal v_bqty = v_oqty + v_pqty - v_prqty - v_sqty + v_srqty - v_dqty - v_hqty + v_eqty;
                // Writing from code works even though BQTY is read-only to the user.
                dataGridView1.Rows[e.RowIndex].Cells["BQTY"].Value = v_bqty;
            }
        }

        /// <summary>
        /// Returns true only when every quantity column in the given row is 0 or blank, apart
        /// from opening and balance. Any movement quantity means other records refer to this rate,
        /// so the row must stay.
        /// </summary>
        private bool CheckIsExistingRate(int r)
        {
            // Starts as true, and any movement quantity that is not 0 makes it false.
            bool v_RetVal = true;
            for (int i = 0; i < dataGridView1.Columns.Count; i++)
            {
                // Column names are matched on QTY, which covers all nine quantity columns
                // including PRQty and EQty.
                if (dataGridView1.Columns[i].Name.ToUpper().Contains("QTY"))
                {
                    if (Convert.ToDecimal(dataGridView1.Rows[r].Cells[i].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.Rows[r].Cells[i].EditedFormattedValue.ToString() : "0") != 0)
                    {
                        // Example: opening 10 and balance 10 with all movements at 0 returns true,
                        // while one sale returns false.
                        if (dataGridView1.Columns[i].Name.ToUpper() != "OQTY" && dataGridView1.Columns[i].Name.ToUpper() != "BQTY")
                        {
                            v_RetVal = false;
                        }
                    }
                }
            }
            // Opening and balance alone never block the delete.
            return v_RetVal;
        }

        /// <summary>
        /// A grid row is removed only when it has no movements, the user confirms, and the database
        /// delete succeeds. In every other case the removal is cancelled, so grid and database stay
        /// in step.
        /// </summary>
        private void dataGridView1_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            if (CheckIsExistingRate(e.Row.Index))
            {
                // The default button is No, so pressing Enter keeps the rate.
                DialogResult v_DialogResult = MessageBox.Show("Delete Rate", "Confirmation", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2);
                if (v_DialogResult == DialogResult.Yes)
                {
                    // The database delete runs before the row leaves the grid, and a failure
                    // cancels the removal.
                    if (StockMasterRateDelete(e.Row.Index))
                    {
                        MessageBox.Show("Rate Deleted Successfully", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        MessageBox.Show("Error in Deleting Rate");

                        // Setting Cancel keeps the row in the grid when the database delete
                        // failed.
                        e.Cancel = true;
                        return;
                    }
                }
                else
                {
                    e.Cancel = true;
                    return;
                }
            }
            else
            {
                // Rows with movements are refused without asking for confirmation.
                MessageBox.Show("Child record available against this rate", "message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                e.Cancel = true;
                return;
            }
        }

        /// <summary>
        /// Deletes one stored rate, found by year, item code, MRP and purchase rate, in its own
        /// transaction. Returns false and shows the message on any error. The cells must hold
        /// numbers, because a blank cell throws and the call reports failure.
        /// </summary>
        private bool StockMasterRateDelete(int i)
        {
            // Resets the flag that is shared with WriteItemMaster before this delete runs.
            _Success = true;
            try
            {
                Conn = MyGlobals.G_Conn();
                Conn.Open();
                Tran = Conn.BeginTransaction();
                SqlCommand objCmd;
                objCmd = new SqlCommand("ItemMaster_StockMaster_Delete", Conn);
                objCmd.CommandType = CommandType.StoredProcedure;
                objCmd.Parameters.Add("@P_fy", SqlDbType.VarChar).Value = MyGlobals.G_FY;
                objCmd.Parameters.Add("@P_ITEMCODE", SqlDbType.VarChar).Value = txtItemCode.Text.ToString();
                // Reads the stored cell values to identify the rate.
                objCmd.Parameters.Add("@P_MRP", SqlDbType.Decimal).Value = Convert.ToDecimal(dataGridView1.Rows[i].Cells["MRP"].Value.ToString().Trim());
                objCmd.Parameters.Add("@P_PurchRate", SqlDbType.Decimal).Value = Convert.ToDecimal(dataGridView1.Rows[i].Cells["PurchRate"].Value.ToString().Trim());
                objCmd.Transaction = Tran;
                v_Count = objCmd.ExecuteNonQuery();
                // The delete commits straight away, separately from any pending save of the rest
                // of the screen.
                Tran.Commit();
            }
            catch (Exception ex)
            {
                _Success = false;
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // The connection is closed on both success and failure.
                Conn.Close();
            }
            // Returns the shared flag, which the catch block set to false on any error.
            return _Success;
        }

        private void dataGridView1_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // Pads the row number to the width of the row count, so 25 rows show as 01 to 25.
            string strRowNumber = (e.RowIndex + 1).ToString();
            while (strRowNumber.Length < dataGridView1.RowCount.ToString().Length) strRowNumber = "0" + strRowNumber;
            // Measures the padded number in the form's font to size the header column.
            SizeF size = e.Graphics.MeasureString(strRowNumber, this.Font);
            // The header column only ever grows to fit the widest number plus 20 pixels of margin.
            if (dataGridView1.RowHeadersWidth < (int)(size.Width + 20))
                dataGridView1.RowHeadersWidth = (int)(size.Width + 20);

            // This local brush hides the image-bytes field b within this method.
            Brush b = SystemBrushes.ControlText;

            // Draws 15 pixels in from the row's left edge and centres the text vertically in the
            // row.
            e.Graphics.DrawString(strRowNumber, this.Font, b, e.RowBounds.Location.X + 15, e.RowBounds.Location.Y + ((e.RowBounds.Height - size.Height) / 2));
        }

        /// <summary>
        /// Esc goes to the first column, and a second Esc in the first column moves to Save. Up
        /// from the first row goes back to the header fields.
        /// </summary>
        private void dataGridView1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape && dataGridView1.CurrentCell.ColumnIndex != 0)
            {
                // Home moves the current cell to the first column of the same row.
                SendKeys.Send("{home}");
            }
            else if (e.KeyCode == Keys.Escape && dataGridView1.CurrentCell.ColumnIndex == 0)
            {
                // The second Esc leaves the grid so Enter can press Save.
                this.btnSave.Focus();
            }
            else if (e.KeyCode == Keys.Up && dataGridView1.CurrentRow.Index == 0)
            {
                // Shift+Tab leaves the grid for the field before it in tab order.
                System.Windows.Forms.SendKeys.Send("+{TAB}");
            }
            else if (e.KeyCode == Keys.Delete && dataGridView1.SelectedRows.Count > 0)
            {
                // Del on a selected row. Mono removes rows without raising UserDeletingRow, so the
                // grid's own removal is off and the check, the delete and the removal run here.
                DataGridViewRowCancelEventArgs x_Args = new DataGridViewRowCancelEventArgs(dataGridView1.SelectedRows[0]);
                dataGridView1_UserDeletingRow(dataGridView1, x_Args);
                // Removes the row through the binding manager, so the bound table loses the row
                // too, but only when the handler did not cancel.
                if (!x_Args.Cancel) ((CurrencyManager)BindingContext[dataGridView1.DataSource]).RemoveAt(x_Args.Row.Index);
            }
        }

        private void ItemMaster_Load(object sender, EventArgs e)
        {
            // These Utility helpers are attached once the grid exists and before the form is
            // shown.
            Utility.KeepGridFocus(dataGridView1);
            Utility.FlagEditedRows(dataGridView1);
            // Binds the group list a second time, which moves the selection back to the first
            // group.
            this.PopulateItemGroups();
        }

        private void txtGST_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Allows digits, backspace (char 8) and the decimal point only. Pasted text is not
            // filtered here.
            if (!(char.IsNumber(e.KeyChar) || e.KeyChar == 8 || e.KeyChar.ToString() == "."))
            {
                // Example: 12.5 passes key by key, while a minus sign or a letter is dropped. This
                // filter is wired to the GST, margin and reorder fields.
                e.Handled = true;
            }
        }

        /// <summary>
        /// Shared by the header fields: Up goes back one field and Esc closes the form.
        /// </summary>
        private void txtStkMrg_KeyDown(object sender, KeyEventArgs e)
        {
            // Wired to item name, group, GST, margin and reorder point.
            if (e.KeyCode == Keys.Up)
            {
                // Marks Up as handled before the Shift+Tab is sent.
                e.Handled = true;
                System.Windows.Forms.SendKeys.Send("+{TAB}");
            }
            else if (e.KeyCode == Keys.Escape)
            {
                // Esc from any of these fields closes the form without saving.
                this.Close();
            }
        }

        /// <summary>
        /// Leaving the HSN field checks the code and fills its description. An unknown code is
        /// cleared with a message, and an empty code clears the description.
        /// </summary>
        private void txtCommCode_Leave(object sender, EventArgs e)
        {
            if (txtHSNCODE.Text.Trim().Length > 0)
            {
                DataTable tblCommCode = new DataTable();
                // Reuses the shared Property object for the HSN lookup.
                Property.HSNCODE = txtHSNCODE.Text;
                tblCommCode = ObjSml.Common_CommDesc(Property);
                if (tblCommCode.Rows.Count > 0)
                {
                    txtHSNDESC.Text = tblCommCode.Rows[0]["HSNDESC"].ToString();
                }
                else
                {
                    MessageBox.Show("Invalid HSN Code", "message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    // Clearing the code means the next save sends it as null.
                    txtHSNCODE.Text = string.Empty;
                    txtHSNDESC.Text = string.Empty;
                }
            }
            else
            {
                // An empty code also clears any description left from an earlier code.
                txtHSNDESC.Text = string.Empty;
            }
        }

        private void txtCommCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                // F1 and a double click both open the HSN picker.
                DisplayHsn();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        private void DisplayHsn()
        {
            try
            {
                // The picker receives the HSN field's current text.
                Help_CommCodes objHsnList = new Help_CommCodes(txtHSNCODE.Text);
                objHsnList.Closing += new CancelEventHandler(objCommCode_Closing);
                objHsnList.ShowDialog();
            }
            catch (Exception ex)
            {
                // Shows the full exception text.
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Takes the picked HSN code on Enter or double click. The Tab triggers the lookup in
        /// txtCommCode_Leave.
        /// </summary>
        private void objCommCode_Closing(object sender, CancelEventArgs e)
        {
            // Reads the picker's public v_KeyPressed and v_Commcode fields.
            Help_CommCodes frm = (Help_CommCodes)sender;
            if (frm.v_KeyPressed == "ENTER" || frm.v_KeyPressed == "DOUBLECLICK")
            {
                txtHSNCODE.Text = frm.v_Commcode;
                // The Tab leaves the HSN field, so its Leave handler checks the picked code and
                // fills in the description.
                SendKeys.Send("{TAB}");
            }
        }

        /// <summary>
        /// Double-clicking the HSN field opens the same picker as F1.
        /// </summary>
        private void txtCommCode_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            DisplayHsn();
        }

        /// <summary>
        /// The first keystroke in a cell flags the row as edited, since only flagged rows are
        /// saved. It also commits the edit at once, so EditedFormattedValue and later handlers see
        /// the new value.
        /// </summary>
        private void dataGridView1_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // Runs only while the cell is dirty. Committing clears the dirty state, so each edit
            // sets the flag once.
            if (dataGridView1.IsCurrentCellDirty)
            {
                dataGridView1.CurrentRow.Cells["isedited"].Value = true;
                // Committing at once means EditedFormattedValue and Value agree when CellEndEdit
                // and the save loop read them.
                dataGridView1.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }	
        }

          /// <summary>
          /// Reads the chosen file's bytes for saving with the item and copies the file into
          /// destDir. A file of the same name already there is kept and not overwritten. The stored
          /// file name always points into destDir.
          /// </summary>
          private void btnImage_Click(object sender, EventArgs e)
        {
            try
            {
                if (!Directory.Exists(destDir))
                {
                    // Creates the image folder when it does not exist yet.
                    Directory.CreateDirectory(destDir);
                }
                dialog.Filter = "JPEG(*.jpeg)|*.jpeg|GIF(*.gif)|*.gif|PNG(*.Png)|*.png|AllFiles|*.*";
                if (dialog.ShowDialog() == DialogResult.OK)
                {
                    // The stored name points into destDir even when the copy below is skipped.
                    imageFilename = destDir + Path.GetFileName(dialog.FileName);

                    using (FileStream fs = File.Open(dialog.FileName, FileMode.Open, FileAccess.Read, FileShare.Read))
                    {
                        // The buffer is sized to the file's length, so the whole file is read into
                        // memory for saving.
                        b = new byte[fs.Length];
                        fs.Read(b, 0, b.Length);
                        fs.Close();

                        // An existing file with the same name in destDir is left in place, and the
                        // new one is not copied over it.
                        if (!File.Exists(imageFilename))
                        {
                            File.Copy(dialog.FileName, imageFilename, true);
                        }

                        // The preview is loaded from the picked file, not from the copy in
                        // destDir.
                        PictureBox1.Image = Image.FromFile(dialog.FileName);
                    }
                }
            }
            catch (Exception ex)
            {
                // Any failure while picking, reading or copying shows the full exception text and
                // keeps the previous image.
                MessageBox.Show(ex.ToString());
            }
        }

        /// <summary>
        /// Draws the image stretched onto a new bitmap of the given size. Aspect ratio is not kept.
        /// </summary>
        private Image Resize(Image img, int iWidth, int iHeight)
        {
            // The new bitmap takes its size from the arguments, not from the source image.
            Bitmap bm = new Bitmap(iWidth, iHeight);
            Graphics g = Graphics.FromImage(bm);
            // Example: a 400 by 200 image drawn at 108 by 108 is squeezed horizontally.
            g.DrawImage(img, 0, 0, iWidth, iHeight);
            return bm;
        }

        /// <summary>
        /// Double-clicking the picture opens it in the Images viewer, only when there is one.
        /// </summary>
        private void PictureBox1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            // With no image, a double click does nothing.
            if (PictureBox1.Image != null)
            {
                // The viewer receives the image currently shown in the picture box.
                Images frmImages = new Images(PictureBox1.Image);
                frmImages.ShowDialog();
            }
        }

        /// <summary>
        /// Clears the shown picture and the bytes and name that would be saved, so the next save
        /// sends no image data.
        /// </summary>
        private void btnRemoveImage_Click(object sender, EventArgs e)
        {
            // Clears the preview together with the values that the next save would send.
            PictureBox1.Image = null;
            b = null;
            imageFilename = string.Empty;
        }

        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Disposes the component container when it exists, then lets the base form release the
        /// controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates the controls and wires every handler used above. The grid's column Names are the
        /// strings those handlers look up, user row deletion is off so Del goes through the KeyDown
        /// handler, and isedited is a hidden checkbox column.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle14 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle15 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle16 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle17 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle18 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle19 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ItemMaster));
            this.txtItemName = new System.Windows.Forms.TextBox();
            this.txtItemCode = new System.Windows.Forms.TextBox();
            this.lblItemCode = new System.Windows.Forms.Label();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnCancel = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.txtGST = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.txtmrg = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.ddlItemGroup = new System.Windows.Forms.ComboBox();
            this.txtHSNDESC = new System.Windows.Forms.TextBox();
            this.txtHSNCODE = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.txtMinQty = new System.Windows.Forms.TextBox();
            this.ddluom = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtcess = new System.Windows.Forms.TextBox();
            this.btnRemoveImage = new System.Windows.Forms.Button();
            this.btnImage = new System.Windows.Forms.Button();
            this.PictureBox1 = new System.Windows.Forms.PictureBox();
            this.mrp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PurchRate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mrg = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gst = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cess = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AM = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SALERATE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BASICRATE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BQTY = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OQTY = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PQTY = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PRQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SQTY = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SRQTY = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.HQTY = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DQTY = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EQty = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.EFFDATE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.isedited = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // txtItemName
            // 
            this.txtItemName.Location = new System.Drawing.Point(186, 4);
            this.txtItemName.MaxLength = 40;
            this.txtItemName.Name = "txtItemName";
            this.txtItemName.Size = new System.Drawing.Size(317, 20);
            this.txtItemName.TabIndex = 4;
            this.txtItemName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtStkMrg_KeyDown);
            // 
            // txtItemCode
            // 
            this.txtItemCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtItemCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtItemCode.Location = new System.Drawing.Point(81, 4);
            this.txtItemCode.MaxLength = 20;
            this.txtItemCode.Name = "txtItemCode";
            this.txtItemCode.Size = new System.Drawing.Size(105, 20);
            this.txtItemCode.TabIndex = 2;
            this.txtItemCode.Enter += new System.EventHandler(this.txtItemCode_Enter);
            this.txtItemCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtItemCode_KeyDown);
            this.txtItemCode.Leave += new System.EventHandler(this.txtItemCode_Leave);
            this.txtItemCode.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtItemCode_MouseDoubleClick);
            // 
            // lblItemCode
            // 
            this.lblItemCode.AutoSize = true;
            this.lblItemCode.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblItemCode.Location = new System.Drawing.Point(4, 8);
            this.lblItemCode.Name = "lblItemCode";
            this.lblItemCode.Size = new System.Drawing.Size(55, 13);
            this.lblItemCode.TabIndex = 5;
            this.lblItemCode.Text = "Item Code";
            // 
            // statusStrip1
            // 
            this.statusStrip1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 608);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1010, 22);
            this.statusStrip1.TabIndex = 151;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(0, 17);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.label1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.White;
            this.label1.Location = new System.Drawing.Point(769, 613);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(216, 14);
            this.label1.TabIndex = 152;
            this.label1.Text = "  © 1998 -2025  Brightpath Systems Pvt. Ltd";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(4, 28);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(59, 13);
            this.label2.TabIndex = 161;
            this.label2.Text = "Item Group";
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font("Georgia", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new System.Drawing.Point(465, 579);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 64;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.btnCancel.Enter += new System.EventHandler(this.btnCancel_Enter);
            this.btnCancel.Leave += new System.EventHandler(this.btnCancel_Leave);
            // 
            // btnDelete
            // 
            this.btnDelete.Font = new System.Drawing.Font("Georgia", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDelete.Location = new System.Drawing.Point(546, 579);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 66;
            this.btnDelete.Text = "&Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            this.btnDelete.Enter += new System.EventHandler(this.btnCancel_Enter);
            this.btnDelete.Leave += new System.EventHandler(this.btnCancel_Leave);
            // 
            // btnSave
            // 
            this.btnSave.Font = new System.Drawing.Font("Georgia", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Location = new System.Drawing.Point(382, 579);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 62;
            this.btnSave.Text = "&Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnSave.Enter += new System.EventHandler(this.btnCancel_Enter);
            this.btnSave.Leave += new System.EventHandler(this.btnCancel_Leave);
            // 
            // txtGST
            // 
            this.txtGST.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtGST.Location = new System.Drawing.Point(81, 65);
            this.txtGST.MaxLength = 10;
            this.txtGST.Name = "txtGST";
            this.txtGST.Size = new System.Drawing.Size(78, 20);
            this.txtGST.TabIndex = 16;
            this.txtGST.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtStkMrg_KeyDown);
            this.txtGST.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtGST_KeyPress);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(4, 69);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(37, 13);
            this.label3.TabIndex = 163;
            this.label3.Text = "GST%";
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToOrderColumns = true;
            this.dataGridView1.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dataGridView1.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.mrp,
            this.PurchRate,
            this.mrg,
            this.gst,
            this.cess,
            this.AM,
            this.SALERATE,
            this.BASICRATE,
            this.BQTY,
            this.OQTY,
            this.PQTY,
            this.PRQty,
            this.SQTY,
            this.SRQTY,
            this.HQTY,
            this.DQTY,
            this.EQty,
            this.EFFDATE,
            this.isedited});
            this.dataGridView1.Location = new System.Drawing.Point(0, 130);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dataGridView1.Size = new System.Drawing.Size(1010, 436);
            this.dataGridView1.TabIndex = 50;
            this.dataGridView1.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dataGridView1_CellBeginEdit);
            this.dataGridView1.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellEndEdit);
            this.dataGridView1.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellEnter);
            this.dataGridView1.CurrentCellDirtyStateChanged += new System.EventHandler(this.dataGridView1_CurrentCellDirtyStateChanged);
            this.dataGridView1.DataError += new System.Windows.Forms.DataGridViewDataErrorEventHandler(this.dataGridView1_DataError);
            this.dataGridView1.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dataGridView1_RowPostPaint);
            this.dataGridView1.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.dataGridView1_UserDeletingRow);
            this.dataGridView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridView1_KeyDown);
            // 
            // txtmrg
            // 
            this.txtmrg.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtmrg.Location = new System.Drawing.Point(81, 85);
            this.txtmrg.MaxLength = 10;
            this.txtmrg.Name = "txtmrg";
            this.txtmrg.Size = new System.Drawing.Size(78, 20);
            this.txtmrg.TabIndex = 18;
            this.txtmrg.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtStkMrg_KeyDown);
            this.txtmrg.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtGST_KeyPress);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(4, 89);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(50, 13);
            this.label5.TabIndex = 273;
            this.label5.Text = "Margin %";
            // 
            // ddlItemGroup
            // 
            this.ddlItemGroup.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddlItemGroup.FormattingEnabled = true;
            this.ddlItemGroup.Location = new System.Drawing.Point(81, 24);
            this.ddlItemGroup.Name = "ddlItemGroup";
            this.ddlItemGroup.Size = new System.Drawing.Size(422, 21);
            this.ddlItemGroup.TabIndex = 10;
            this.ddlItemGroup.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtStkMrg_KeyDown);
            // 
            // txtHSNDESC
            // 
            this.txtHSNDESC.Location = new System.Drawing.Point(159, 45);
            this.txtHSNDESC.Name = "txtHSNDESC";
            this.txtHSNDESC.ReadOnly = true;
            this.txtHSNDESC.Size = new System.Drawing.Size(344, 20);
            this.txtHSNDESC.TabIndex = 14;
            this.txtHSNDESC.TabStop = false;
            // 
            // txtHSNCODE
            // 
            this.txtHSNCODE.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtHSNCODE.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtHSNCODE.ForeColor = System.Drawing.Color.Red;
            this.txtHSNCODE.Location = new System.Drawing.Point(81, 45);
            this.txtHSNCODE.Name = "txtHSNCODE";
            this.txtHSNCODE.Size = new System.Drawing.Size(78, 20);
            this.txtHSNCODE.TabIndex = 12;
            this.txtHSNCODE.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtCommCode_KeyDown);
            this.txtHSNCODE.Leave += new System.EventHandler(this.txtCommCode_Leave);
            this.txtHSNCODE.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtCommCode_MouseDoubleClick);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(4, 49);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(58, 13);
            this.label4.TabIndex = 277;
            this.label4.Text = "HSN Code";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(4, 110);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(74, 13);
            this.label7.TabIndex = 279;
            this.label7.Text = "ReOrder Point";
            // 
            // txtMinQty
            // 
            this.txtMinQty.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtMinQty.Location = new System.Drawing.Point(81, 105);
            this.txtMinQty.MaxLength = 10;
            this.txtMinQty.Name = "txtMinQty";
            this.txtMinQty.Size = new System.Drawing.Size(78, 20);
            this.txtMinQty.TabIndex = 20;
            this.txtMinQty.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtStkMrg_KeyDown);
            this.txtMinQty.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtGST_KeyPress);
            // 
            // ddluom
            // 
            this.ddluom.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddluom.FormattingEnabled = true;
            this.ddluom.Location = new System.Drawing.Point(159, 105);
            this.ddluom.Name = "ddluom";
            this.ddluom.Size = new System.Drawing.Size(78, 21);
            this.ddluom.TabIndex = 22;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(159, 69);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(41, 13);
            this.label6.TabIndex = 283;
            this.label6.Text = "Cess %";
            // 
            // txtcess
            // 
            this.txtcess.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtcess.Location = new System.Drawing.Point(200, 65);
            this.txtcess.MaxLength = 10;
            this.txtcess.Name = "txtcess";
            this.txtcess.Size = new System.Drawing.Size(78, 20);
            this.txtcess.TabIndex = 17;
            // 
            // btnRemoveImage
            // 
            this.btnRemoveImage.Location = new System.Drawing.Point(884, 101);
            this.btnRemoveImage.Name = "btnRemoveImage";
            this.btnRemoveImage.Size = new System.Drawing.Size(87, 23);
            this.btnRemoveImage.TabIndex = 499;
            this.btnRemoveImage.TabStop = false;
            this.btnRemoveImage.Text = "Remove Image";
            this.btnRemoveImage.UseVisualStyleBackColor = true;
            this.btnRemoveImage.Click += new System.EventHandler(this.btnRemoveImage_Click);
            // 
            // btnImage
            // 
            this.btnImage.Location = new System.Drawing.Point(794, 101);
            this.btnImage.Name = "btnImage";
            this.btnImage.Size = new System.Drawing.Size(87, 23);
            this.btnImage.TabIndex = 498;
            this.btnImage.TabStop = false;
            this.btnImage.Text = "Select Image";
            this.btnImage.UseVisualStyleBackColor = true;
            this.btnImage.Click += new System.EventHandler(this.btnImage_Click);
            // 
            // PictureBox1
            // 
            this.PictureBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.PictureBox1.InitialImage = null;
            this.PictureBox1.Location = new System.Drawing.Point(683, 16);
            this.PictureBox1.Name = "PictureBox1";
            this.PictureBox1.Size = new System.Drawing.Size(108, 108);
            this.PictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.PictureBox1.TabIndex = 500;
            this.PictureBox1.TabStop = false;
            this.PictureBox1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.PictureBox1_MouseDoubleClick);
            // 
            // mrp
            // 
            this.mrp.DataPropertyName = "mrp";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.mrp.DefaultCellStyle = dataGridViewCellStyle1;
            this.mrp.Frozen = true;
            this.mrp.HeaderText = "MRP";
            this.mrp.Name = "mrp";
            this.mrp.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.mrp.Width = 65;
            // 
            // PurchRate
            // 
            this.PurchRate.DataPropertyName = "PurchRate";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.PurchRate.DefaultCellStyle = dataGridViewCellStyle3;
            this.PurchRate.Frozen = true;
            this.PurchRate.HeaderText = "PurchRate";
            this.PurchRate.Name = "PurchRate";
            this.PurchRate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.PurchRate.Width = 65;
            // 
            // mrg
            // 
            this.mrg.DataPropertyName = "mrg";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.mrg.DefaultCellStyle = dataGridViewCellStyle4;
            this.mrg.Frozen = true;
            this.mrg.HeaderText = "Mrg%";
            this.mrg.Name = "mrg";
            this.mrg.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.mrg.Width = 40;
            // 
            // gst
            // 
            this.gst.DataPropertyName = "gst";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.gst.DefaultCellStyle = dataGridViewCellStyle5;
            this.gst.Frozen = true;
            this.gst.HeaderText = "GST%";
            this.gst.Name = "gst";
            this.gst.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.gst.Width = 42;
            // 
            // cess
            // 
            this.cess.DataPropertyName = "cess";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.cess.DefaultCellStyle = dataGridViewCellStyle6;
            this.cess.Frozen = true;
            this.cess.HeaderText = "Cess%";
            this.cess.Name = "cess";
            this.cess.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cess.Width = 45;
            // 
            // AM
            // 
            this.AM.DataPropertyName = "AM";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.AM.DefaultCellStyle = dataGridViewCellStyle7;
            this.AM.Frozen = true;
            this.AM.HeaderText = "AM";
            this.AM.Name = "AM";
            this.AM.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.AM.Width = 23;
            // 
            // SALERATE
            // 
            this.SALERATE.DataPropertyName = "SALERATE";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.SALERATE.DefaultCellStyle = dataGridViewCellStyle8;
            this.SALERATE.Frozen = true;
            this.SALERATE.HeaderText = "SaleRate";
            this.SALERATE.Name = "SALERATE";
            this.SALERATE.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.SALERATE.Width = 60;
            // 
            // BASICRATE
            // 
            this.BASICRATE.DataPropertyName = "BASICRATE";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.BASICRATE.DefaultCellStyle = dataGridViewCellStyle9;
            this.BASICRATE.Frozen = true;
            this.BASICRATE.HeaderText = "BasicRate";
            this.BASICRATE.Name = "BASICRATE";
            this.BASICRATE.ReadOnly = true;
            this.BASICRATE.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.BASICRATE.Width = 60;
            // 
            // BQTY
            // 
            this.BQTY.DataPropertyName = "BQTY";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle10.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle10.ForeColor = System.Drawing.Color.Red;
            this.BQTY.DefaultCellStyle = dataGridViewCellStyle10;
            this.BQTY.HeaderText = "BalanceQty";
            this.BQTY.Name = "BQTY";
            this.BQTY.ReadOnly = true;
            this.BQTY.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.BQTY.Width = 65;
            // 
            // OQTY
            // 
            this.OQTY.DataPropertyName = "OQTY";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.OQTY.DefaultCellStyle = dataGridViewCellStyle11;
            this.OQTY.HeaderText = "OpenQty";
            this.OQTY.Name = "OQTY";
            this.OQTY.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.OQTY.Width = 60;
            // 
            // PQTY
            // 
            this.PQTY.DataPropertyName = "PQTY";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.PQTY.DefaultCellStyle = dataGridViewCellStyle12;
            this.PQTY.HeaderText = "PurchQty";
            this.PQTY.Name = "PQTY";
            this.PQTY.ReadOnly = true;
            this.PQTY.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.PQTY.Width = 60;
            // 
            // PRQty
            // 
            this.PRQty.DataPropertyName = "PRQty";
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.PRQty.DefaultCellStyle = dataGridViewCellStyle13;
            this.PRQty.HeaderText = "PurchRtn";
            this.PRQty.Name = "PRQty";
            this.PRQty.ReadOnly = true;
            this.PRQty.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.PRQty.Width = 60;
            // 
            // SQTY
            // 
            this.SQTY.DataPropertyName = "SQTY";
            dataGridViewCellStyle14.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.SQTY.DefaultCellStyle = dataGridViewCellStyle14;
            this.SQTY.HeaderText = "SalesQty";
            this.SQTY.Name = "SQTY";
            this.SQTY.ReadOnly = true;
            this.SQTY.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.SQTY.Width = 65;
            // 
            // SRQTY
            // 
            this.SRQTY.DataPropertyName = "SRQTY";
            dataGridViewCellStyle15.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.SRQTY.DefaultCellStyle = dataGridViewCellStyle15;
            this.SRQTY.HeaderText = "SalesRtn";
            this.SRQTY.Name = "SRQTY";
            this.SRQTY.ReadOnly = true;
            this.SRQTY.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.SRQTY.Width = 60;
            // 
            // HQTY
            // 
            this.HQTY.DataPropertyName = "HQTY";
            dataGridViewCellStyle16.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.HQTY.DefaultCellStyle = dataGridViewCellStyle16;
            this.HQTY.HeaderText = "ShortQty";
            this.HQTY.Name = "HQTY";
            this.HQTY.ReadOnly = true;
            this.HQTY.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.HQTY.Width = 60;
            // 
            // DQTY
            // 
            this.DQTY.DataPropertyName = "DQTY";
            dataGridViewCellStyle17.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.DQTY.DefaultCellStyle = dataGridViewCellStyle17;
            this.DQTY.HeaderText = "DmgQty";
            this.DQTY.Name = "DQTY";
            this.DQTY.ReadOnly = true;
            this.DQTY.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DQTY.Width = 60;
            // 
            // EQty
            // 
            this.EQty.DataPropertyName = "EQty";
            dataGridViewCellStyle18.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.EQty.DefaultCellStyle = dataGridViewCellStyle18;
            this.EQty.HeaderText = "ExcessQty";
            this.EQty.Name = "EQty";
            this.EQty.ReadOnly = true;
            this.EQty.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.EQty.Width = 60;
            // 
            // EFFDATE
            // 
            this.EFFDATE.DataPropertyName = "EFFDATE";
            dataGridViewCellStyle19.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.EFFDATE.DefaultCellStyle = dataGridViewCellStyle19;
            this.EFFDATE.HeaderText = "EffDate";
            this.EFFDATE.Name = "EFFDATE";
            this.EFFDATE.ReadOnly = true;
            this.EFFDATE.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.EFFDATE.Width = 140;
            // 
            // isedited
            // 
            this.isedited.DataPropertyName = "isedited";
            this.isedited.FalseValue = "0";
            this.isedited.HeaderText = "ED";
            this.isedited.IndeterminateValue = "1";
            this.isedited.Name = "isedited";
            this.isedited.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.isedited.TrueValue = "1";
            this.isedited.Visible = false;
            this.isedited.Width = 25;
            // 
            // ItemMaster
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.ClientSize = new System.Drawing.Size(1010, 630);
            this.Controls.Add(this.btnRemoveImage);
            this.Controls.Add(this.btnImage);
            this.Controls.Add(this.PictureBox1);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.txtcess);
            this.Controls.Add(this.ddluom);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.txtMinQty);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.txtHSNDESC);
            this.Controls.Add(this.txtHSNCODE);
            this.Controls.Add(this.ddlItemGroup);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.txtmrg);
            this.Controls.Add(this.txtGST);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.txtItemName);
            this.Controls.Add(this.txtItemCode);
            this.Controls.Add(this.lblItemCode);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(1, 51);
            this.MaximizeBox = false;
            this.Name = "ItemMaster";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Item Master";
            this.Load += new System.EventHandler(this.ItemMaster_Load);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.PictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.TextBox txtItemName;
        /// <summary>
        /// The lookup hangs off this field: its Enter, Leave, KeyDown and MouseDoubleClick handlers
        /// drive the load and reset of the whole form.
        /// </summary>
        private System.Windows.Forms.TextBox txtItemCode;
        private System.Windows.Forms.Label lblItemCode;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.TextBox txtGST;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// Rate grid, bound to either the blank table from InitdataGridView1 or the stock table
        /// from the lookup.
        /// </summary>
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.TextBox txtmrg;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ComboBox ddlItemGroup;
        private System.Windows.Forms.TextBox txtHSNDESC;
        private System.Windows.Forms.TextBox txtHSNCODE;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtMinQty;
        private System.Windows.Forms.ComboBox ddluom;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtcess;
        private System.Windows.Forms.Button btnRemoveImage;
        private System.Windows.Forms.Button btnImage;
        private System.Windows.Forms.PictureBox PictureBox1;
        /// <summary>
        /// The first eight columns are frozen, so rates stay visible while the quantity columns
        /// scroll.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn mrp;
        private System.Windows.Forms.DataGridViewTextBoxColumn PurchRate;
        private System.Windows.Forms.DataGridViewTextBoxColumn mrg;
        private System.Windows.Forms.DataGridViewTextBoxColumn gst;
        private System.Windows.Forms.DataGridViewTextBoxColumn cess;
        private System.Windows.Forms.DataGridViewTextBoxColumn AM;
        private System.Windows.Forms.DataGridViewTextBoxColumn SALERATE;
        private System.Windows.Forms.DataGridViewTextBoxColumn BASICRATE;
        /// <summary>
        /// Balance is read-only to the user and is only recomputed when the opening quantity
        /// changes.
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn BQTY;
        private System.Windows.Forms.DataGridViewTextBoxColumn OQTY;
        private System.Windows.Forms.DataGridViewTextBoxColumn PQTY;
        private System.Windows.Forms.DataGridViewTextBoxColumn PRQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn SQTY;
        private System.Windows.Forms.DataGridViewTextBoxColumn SRQTY;
        private System.Windows.Forms.DataGridViewTextBoxColumn HQTY;
        private System.Windows.Forms.DataGridViewTextBoxColumn DQTY;
        private System.Windows.Forms.DataGridViewTextBoxColumn EQty;
        private System.Windows.Forms.DataGridViewTextBoxColumn EFFDATE;
        /// <summary>
        /// Hidden flag column that the dirty-state handler sets and the save loop reads.
        /// </summary>
        private System.Windows.Forms.DataGridViewCheckBoxColumn isedited;
    }
}
