/*
 * Maintains item groups. The user picks or types a group code, the form looks it up, and it loads
 * every item with its rates into a grid, with the group's own items ticked and sorted first. The
 * user then retags items and edits flags and rates before saving. Save and delete run in one
 * database transaction through stored procedures: the group row is inserted, updated or deleted
 * according to x_Recno, which the code box's Leave handler sets, and then each grid row flagged as
 * edited is written. Grid events keep the sale rate at or above the purchase rate, derive the
 * basic rate from GST and cess, and flag edited rows. The Enter key becomes tab presses, and a
 * search box finds items by name. Run standalone, the form resets after each action; opened with a
 * group code, it closes after save, delete or cancel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using System.Data.SqlClient;
using QuaraVexBal;
using QuaraVexPal;

namespace QuaraVex
{
    public partial class ItemGroups: Form
    {
        SqlHelp ObjSqlHelp = new SqlHelp();
        PropertyCls Property = new PropertyCls(); SelectFromMasterList ObjSml = new SelectFromMasterList();
        /// <summary>
        /// x_Recno selects what WriteItemGroups does: 0 inserts the group (Reset, or a code not
        /// found on leaving the code box), 1 updates it (code found), 2 deletes it (set by the
        /// Delete button). The connection and transaction are opened afresh on each write.
        /// </summary>
        SqlConnection Conn; SqlTransaction Tran = null; int v_Count, x_Recno=0;
        /// <summary>
        /// _Success is cleared by a failed write so Save keeps the form as it is.
        /// x_SearchItemRowIndex is the grid row of the last name match, shared by the search box
        /// and the grid's arrow keys. vf is true while a button or the search box has focus, and it
        /// stops ProcessCmdKey from turning Enter into tabs.
        /// </summary>
        Boolean _Success = true; int x_SearchItemRowIndex=0; Boolean vf = false;
        /// <summary>
        /// The v_prevSaleRate fields are filled in CellBeginEdit and read in CellEndEdit, so a
        /// rejected sale rate can be put back. The remaining rate fields are scratch values for the
        /// basic-rate calculation.
        /// </summary>
        Decimal v_prevSaleRate, v_prevSaleRate2, v_mrp = 0, v_purchrate = 0, v_gst=0,v_gstamt=0,v_cess=0,v_cessamt=0,v_Mrg=0,v_MrgAmt=0,v_prate,v_srate,v_brate;
        /// <summary>
        /// v_CalledRoutine marks the form as opened with a group code, and it switches Load, Enter,
        /// Save, Delete and Cancel from resetting the form to closing it.
        /// </summary>
        Boolean v_CalledRoutine = false; DialogResult v_DialogResult;
        public ItemGroups()
        {
            InitializeComponent();
        }
        public ItemGroups(string p_itemgroup)
        {
            InitializeComponent();
            // Set before anything else so that Load and txtItemGroup_Enter skip Reset, which would
            // wipe the code written on the next line.
            v_CalledRoutine = true;
            txtItemGroup.Text = p_itemgroup;
            // The queued Tab leaves the code box once the form is running, firing
            // txtItemGroup_Leave to look the group up and fill the grid.
            SendKeys.Send("{tab}");
        }
        /// <summary>
        /// Builds an empty table with the grid's columns. Reset binds it so the grid shows headers
        /// and no rows, and txtItemGroup_Leave loads the query result into it, so the query's
        /// column aliases must keep these names.
        /// </summary>
        DataTable InitDataGridView1()
        {
            DataTable dt = new DataTable
            {
                Columns = 
                {
                     {"Tag", typeof(Boolean) },
                     {"ItemGroup", typeof(String) },
                     {"ItemGroupName", typeof(String) },
                     {"ItemCode",typeof(String)},
                     {"ItemName",typeof (String) },
                     {"sr",typeof (Boolean) },
                     {"MRP", typeof(Decimal) },
                     {"PurchRate", typeof(Decimal) },
                     {"Mrg", typeof(Decimal) },
                     {"GST", typeof(Decimal) },
                     {"CESS", typeof(Decimal) },
                     {"SaleRate", typeof(Decimal) },
                     {"BasicRate", typeof(Decimal) },
                     {"isEdited", typeof(Boolean) }
                }
            };
            return dt;
        }
        void Reset()
        {
            x_Recno = 0;_Success = true;
            // A fresh empty table replaces any loaded rows, which also drops their edited flags.
            dataGridView1.DataSource = InitDataGridView1();
            txtItemGroup.Text = String.Empty;txtItemGroupName.Text=string.Empty; txtSearchStr.Text=String.Empty;
            // Delete stays disabled until a lookup finds the group, so x_Recno is 1 before it can
            // become 2.
            btnSave.Text = "&Save"; btnDelete.Enabled = false;
            txtItemGroup.Focus();
        }
        private void txtItemGroup_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                DisplayItemGroups();
            }
            else
            {
                if (e.KeyCode == Keys.Escape)
                {
                    Close();
                }
            }
        }
        void DisplayItemGroups()
        {
            try
            {
                // The help form is seeded with the current text, and its choice comes back through
                // the Closing handler below rather than through ShowDialog's result.
                Help_ItemGroups ObjItemGroup = new Help_ItemGroups(txtItemGroup.Text);
                ObjItemGroup.Closing += new CancelEventHandler(objItemGroup_Closing);
                ObjItemGroup.ShowDialog();
            }
            catch (Exception LException)
            {
                MessageBox.Show(LException.ToString());
            }
        }
        void objItemGroup_Closing(object sender, CancelEventArgs e)
        {
            Help_ItemGroups ObjItemGroup = (Help_ItemGroups)sender;
            // Only a row chosen with Enter or a double click is taken; closing the help form any
            // other way leaves the code box unchanged.
            if ((ObjItemGroup.v_KeyPressed == "ENTER") || (ObjItemGroup.v_KeyPressed == "DOUBLECLICK"))
            {
                txtItemGroup.Text = ObjItemGroup.v_ItemGroup;
                // Tabbing out fires txtItemGroup_Leave, so a picked group is looked up and loaded
                // like a typed one.
                SendKeys.Send("{TAB}");
            }
        }
        private void txtItemGroup_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            DisplayItemGroups();
        }
        private void txtItemGroup_Leave(object sender, EventArgs e)
        {
            // Cleared first so that a code that is not found leaves the form in insert mode.
            x_Recno = 0;
            if (txtItemGroup.Text.Trim().Length != 0)
            {
                DataTable c = new DataTable();
                // Common_ItemGroupDetails returns the group's row when the code exists; its name
                // fills the name box and switches the form to update mode.
                Property.ITEMGROUP = txtItemGroup.Text; c = ObjSml.Common_ItemGroupDetails(Property);
                if (c.Rows.Count > 0)
                {
                    x_Recno = 1; txtItemGroupName.Text = c.Rows[0]["ITEMGROUPNAME"].ToString();
                    // The query returns every item in every group, not only this group's, so items
                    // can be moved in by ticking them. Where a stockmaster row exists, its mrg,
                    // GST and cess replace the item master's through isnull. An item with several
                    // stockmaster rows appears once per row.
                    String Str = "select 0 tag,i.ItemGroup,ItemGroupName,i.ItemCode,ItemName,i.sr,MRP,PurchRate,isnull(s.mrg,i.mrg)Mrg,isnull(s.GST,i.gst)GST";
                    Str = Str + ",isnull(s.cess,i.cess)Cess,SaleRate,BasicRate,0 isedited";
                    Str = Str + " FROM ItemMaster i";
                    Str = Str + " left outer join ItemGroups itg on i.itemgroup=itg.ItemGroup";
                    Str = Str + " left outer join stockmaster s on s.itemcode=i.itemcode";
                    Str = Str + " order by itemgroup,itemname";
                    // Loaded into the grid's own table, whose tag, sr and isedited columns are
                    // Boolean, since Mono's check box cells read 1 and 0 as they are, not as ticks.
                    DataTable dt = InitDataGridView1(); dt.Load(ObjSqlHelp.U_ExecuteQueryDataTable(Str).CreateDataReader());
                    if (dt.Rows.Count > 0)
                    {
                        for (int iRow = 0; iRow < dt.Rows.Count; iRow++)
                        {
                            // Marks the members of this group, comparing codes without regard to
                            // case, so a code typed as "bisc" still ticks items stored under
                            // "BISC".
                            if (dt.Rows[iRow]["itemgroup"].ToString().ToLower() == txtItemGroup.Text.Trim().ToLower())
                            {
                                dt.Rows[iRow]["tag"] = 1;
                            }
                        }

                        DataView dv = new DataView(dt);
                        // Sorting by tag descending puts the ticked members first. Rows of one
                        // item code stay next to each other because they share group and name,
                        // which the sr handler relies on.
                        dv.Sort = "tag desc,itemgroup,itemname";
                        dt = dv.ToTable();
                        dataGridView1.DataSource = dt;
                        // Puts the cursor on the first row's sale rate, the column most often
                        // edited.
                        dataGridView1.CurrentCell = dataGridView1["salerate", 0];

                    }
                    btnSave.Text = "&Update"; btnDelete.Enabled = true;
                    SendKeys.Send("{TAB}");
                }
                else
                {
                    // On No, Shift+Tab sends focus back to the code box. On Yes, focus moves on
                    // with x_Recno still 0, so Save inserts a new group.
                    if ((v_DialogResult = MessageBox.Show("Item Group Not Found. Add ? ", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2)) == DialogResult.No)
                    {
                        SendKeys.Send("+{TAB}");
                    }
                }
            }
            else
            {
                // A blank code keeps focus in the code box instead of moving on to the name.
                txtItemGroup.Focus();
            }
        }

        private void ItemGroup_Load(object sender, EventArgs e)
        {
            Utility.KeepGridFocus(dataGridView1);
            Utility.FlagEditedRows(dataGridView1);
            // A form opened with a group code keeps what its constructor set up; only a standalone
            // form starts from a cleared state.
            if (v_CalledRoutine == false)
            {
                Reset();
            }
        }
        private void btnSave_Click(object sender, EventArgs e)
        {
            // Both fields are required; the first blank one gets focus and nothing is written.
            if (txtItemGroup.Text.Trim().Length == 0)
            {
                MessageBox.Show("Enter Item Group Code", "Must Enter mandatory field", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtItemGroup.Focus();
            }
            else if (txtItemGroupName.Text.Trim().Length == 0)
            {
                MessageBox.Show("Enter Item Group Description", "Must enter mandatory field", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtItemGroupName.Focus();
            }
            else
            {
                WriteItemGroups();
                // After a failed write the form is neither reset nor closed, so the user can
                // correct the entries and save again.
                if (_Success == false)
                {
                    return;
                }
                if (v_CalledRoutine == false)
                {
                    Reset();
                }
                else
                {
                    Close();
                }
            }
        }
        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Forces delete mode whatever the last lookup set; Reset later puts x_Recno back to 0.
            x_Recno = 2;
            WriteItemGroups();
            if (v_CalledRoutine == false)
            {
                Reset();
            }
            else
            {
                Close();
            }
        }

        private void WriteItemGroups()
        {
            // Reset at the start of each call so one failed write does not make later ones look
            // failed.
            _Success = true;
            try
            {
                // One transaction wraps the group row and every item update, so a failure anywhere
                // rolls all of them back.
                Conn = MyGlobals.G_Conn(); Conn.Open(); Tran = Conn.BeginTransaction();
                if (x_Recno == 2)
                {
                    SqlCommand delCmd = new SqlCommand("ItemGroups_Delete", Conn);
                    delCmd.CommandType = CommandType.StoredProcedure;
                    delCmd.Parameters.Add("@P_ItemGroup", SqlDbType.VarChar).Value = txtItemGroup.Text.Trim();
                    delCmd.Transaction = Tran; v_Count = delCmd.ExecuteNonQuery();
                    // ExecuteNonQuery returns -1 when the procedure reports no row count, so -1
                    // becomes 1 here; counts of 0 or more are kept as they are.
                    v_Count = v_Count < 0 ? Math.Abs(v_Count) : v_Count;
                }
                else
                {
                    // x_Recno 0 inserts and any other value except 2 updates; the same two
                    // parameters serve both procedures.
                    SqlCommand updCmd = new SqlCommand(x_Recno==0?"ItemGroups_Insert":"ItemGroups_Update", Conn);
                    updCmd.CommandType = CommandType.StoredProcedure;
                    updCmd.Parameters.Add("@P_ItemGroup", SqlDbType.VarChar).Value = txtItemGroup.Text.Trim();
                    updCmd.Parameters.Add("@P_ItemGroupName", SqlDbType.VarChar).Value = txtItemGroupName.Text.Trim();
                    updCmd.Transaction = Tran; v_Count = updCmd.ExecuteNonQuery();
                    // Only rows whose isedited box is ticked are sent, whether the flag was set by
                    // typing in a cell or by the sr handler. Unedited rows are left alone even if
                    // they are tagged.
                    for (int iRow = 0; iRow < dataGridView1.Rows.Count; iRow++)
                    {
                        if (dataGridView1.Rows[iRow].Cells["isedited"].EditedFormattedValue.Equals(true))
                        {
                            SqlCommand updCmdItems = new SqlCommand("ItemGroups_UpdateItems", Conn);
                            updCmdItems.CommandType = CommandType.StoredProcedure;
                            updCmdItems.Parameters.Add("@P_ItemCode", SqlDbType.VarChar).Value = dataGridView1.Rows[iRow].Cells["itemcode"].EditedFormattedValue.ToString();
                            // An untagged edited row sends a null group, so the item keeps its own
                            // group; a tagged row is set to the group in the code box.
                            updCmdItems.Parameters.Add("@P_ItemGroup", SqlDbType.VarChar).Value = dataGridView1.Rows[iRow].Cells["tag"].EditedFormattedValue.Equals(true)?txtItemGroup.Text:null;
                            // The sr check box becomes 1 or 0 for the Int parameter.
                            updCmdItems.Parameters.Add("@P_sr", SqlDbType.Int).Value = dataGridView1.Rows[iRow].Cells["sr"].EditedFormattedValue.Equals(true) ? 1 : 0;
                            // Each rate is read from its displayed text, and a blank cell is sent
                            // as 0 instead of failing to convert.
                            updCmdItems.Parameters.Add("@p_mrp", SqlDbType.Decimal).Value = Convert.ToDecimal(dataGridView1.Rows[iRow].Cells["mrp"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.Rows[iRow].Cells["mrp"].EditedFormattedValue.ToString() : "0");
                            updCmdItems.Parameters.Add("@P_PurchRate", SqlDbType.Decimal).Value = Convert.ToDecimal(dataGridView1.Rows[iRow].Cells["PurchRate"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.Rows[iRow].Cells["PurchRate"].EditedFormattedValue.ToString() : "0");
                            updCmdItems.Parameters.Add("@p_mrg", SqlDbType.Decimal).Value = Convert.ToDecimal(dataGridView1.Rows[iRow].Cells["mrg"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.Rows[iRow].Cells["mrg"].EditedFormattedValue.ToString() : "0");
                            updCmdItems.Parameters.Add("@p_gst", SqlDbType.Decimal).Value = Convert.ToDecimal(dataGridView1.Rows[iRow].Cells["gst"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.Rows[iRow].Cells["gst"].EditedFormattedValue.ToString() : "0");
                            updCmdItems.Parameters.Add("@p_cess", SqlDbType.Decimal).Value = Convert.ToDecimal(dataGridView1.Rows[iRow].Cells["cess"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.Rows[iRow].Cells["cess"].EditedFormattedValue.ToString() : "0");
                            updCmdItems.Parameters.Add("@p_salerate", SqlDbType.Decimal).Value = Convert.ToDecimal(dataGridView1.Rows[iRow].Cells["SALERATE"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.Rows[iRow].Cells["SALERATE"].EditedFormattedValue.ToString().Trim() : "0");
                            updCmdItems.Parameters.Add("@p_basicrate", SqlDbType.Decimal).Value = Convert.ToDecimal(dataGridView1.Rows[iRow].Cells["BASICRATE"].EditedFormattedValue.ToString().Trim().Length > 0 ? dataGridView1.Rows[iRow].Cells["BASICRATE"].EditedFormattedValue.ToString().Trim() : "0");
                            updCmdItems.Transaction = Tran; v_Count = updCmdItems.ExecuteNonQuery();  
                        }
                    }
                }
                // Reached only when every command succeeded; any exception skips it and goes to
                // the rollback.
                Tran.Commit();
            }
            catch (Exception exc)
            {
                // Rolls back only when the transaction was started and is still open. If opening
                // the connection failed, Tran may still hold an earlier call's transaction.
                if (Tran != null && Tran.Connection != null) Tran.Rollback();
                _Success = false;
                MessageBox.Show(exc.Message);
            }
            finally
            {
                if (Conn.State == ConnectionState.Open)
                {
                    Conn.Close();
                }
                // The success message is shown from finally, after the connection is closed, and
                // only when no exception was caught.
                if (_Success == true)
                {
                    MessageBox.Show("Data successfully updated", "Message", MessageBoxButtons.OK, MessageBoxIcon.Information);
                }
            }
        }
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // While a button or the search box has focus, vf leaves Enter to its normal handling,
            // so buttons still click on Enter.
            if (vf == false)
            {
                // In the grid, Enter on item name skips 5 cells and Enter on sale rate skips 2,
                // which moves the cursor past the columns between them. Returning true stops the
                // key from reaching the grid.
                if ((msg.WParam.ToInt32() == (int)Keys.Enter) && (this.ActiveControl.Name == "dataGridView1") && dataGridView1.Columns[dataGridView1.CurrentCell.ColumnIndex].Name.ToLower() == "itemname")
                {
                    SendKeys.Send("{tab 5}");
                    return true;
                }
                else if ((msg.WParam.ToInt32() == (int)Keys.Enter) && (this.ActiveControl.Name == "dataGridView1") && dataGridView1.Columns[dataGridView1.CurrentCell.ColumnIndex].Name.ToLower() == "salerate")
                {
                    SendKeys.Send("{tab 2}");
                    return true;
                }
                else if ((msg.WParam.ToInt32() == (int)Keys.Enter) && (this.ActiveControl.Name == "dataGridView1") && dataGridView1.Columns[dataGridView1.CurrentCell.ColumnIndex].Name.ToLower() == "salerate2")
                {
                    SendKeys.Send("{tab 5}");
                    return true;
                }
                else if ((msg.WParam.ToInt32() == (int)Keys.Enter))
                {
                    SendKeys.Send("{Tab}");
                    return true;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void txtItemGroup_Enter(object sender, EventArgs e)
        {
            // Coming back to the code box in a standalone form clears the whole form, so any
            // unsaved grid edits are lost.
            if (v_CalledRoutine == false) Reset();
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (v_CalledRoutine == false)
            {
                Reset();
            }
            else
            {
                Close();
            }
        }

        private void btnCancel_Enter(object sender, EventArgs e)
        {
            // Shared by Save, Delete and Cancel through the designer, so Enter activates whichever
            // of them has focus.
            vf = true;
        }

        private void btnCancel_Leave(object sender, EventArgs e)
        {
            vf = false;
        }

        /// <summary>
        /// Remembers the sale rate before editing starts; a blank or null cell counts as 0.
        /// </summary>
        private void dataGridView1_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (dataGridView1.Columns[e.ColumnIndex].Name.ToLower() == "salerate")
            {
                v_prevSaleRate = Convert.ToDecimal((dataGridView1.CurrentRow.Cells["SALERATE"].Value.ToString().Trim().Length != 0) ? dataGridView1.CurrentRow.Cells["SALERATE"].Value.ToString().Trim() : "0");
            }
            else if (dataGridView1.Columns[e.ColumnIndex].Name.ToLower() == "salerate2")
            {
                v_prevSaleRate2 = Convert.ToDecimal((dataGridView1.CurrentRow.Cells["SALERATE2"].Value.ToString().Trim().Length != 0) ? dataGridView1.CurrentRow.Cells["SALERATE2"].Value.ToString().Trim() : "0");
            }
        }
        private void dataGridView1_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (dataGridView1.Columns[e.ColumnIndex].Name.ToLower() == "salerate")
            {
                v_prate = Convert.ToDecimal((dataGridView1.CurrentRow.Cells["PURCHRATE"].EditedFormattedValue.ToString().Trim().Length != 0) ? dataGridView1.CurrentRow.Cells["PURCHRATE"].EditedFormattedValue.ToString().Trim() : "0");
                v_srate = Convert.ToDecimal((dataGridView1.CurrentRow.Cells["SALERATE"].EditedFormattedValue.ToString().Trim().Length != 0) ? dataGridView1.CurrentRow.Cells["SALERATE"].EditedFormattedValue.ToString().Trim() : "0");
                // A purchase rate of 0 disables the check, so items with no purchase rate may have
                // any sale rate.
                if ((v_prate!=0) && (v_srate<v_prate))
                {
                    MessageBox.Show("SaleRate cannot be less than purchase rate", "message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // Restores the higher of the previous sale rate and the purchase rate. With a
                    // purchase rate of 40 and a typed 30, a previous rate of 50 comes back as 50,
                    // while a previous rate of 35 becomes 40.
                    dataGridView1.CurrentCell.Value = (v_prevSaleRate<v_prate?v_prate:v_prevSaleRate);
                }
                else
                {
                    v_gst = Convert.ToDecimal((dataGridView1.CurrentRow.Cells["GST"].EditedFormattedValue.ToString().Trim().Length != 0) ? dataGridView1.CurrentRow.Cells["GST"].EditedFormattedValue.ToString().Trim() : "0");
                    v_cess = Convert.ToDecimal((dataGridView1.CurrentRow.Cells["cess"].EditedFormattedValue.ToString().Trim().Length != 0) ? dataGridView1.CurrentRow.Cells["cess"].EditedFormattedValue.ToString().Trim() : "0");
                    // Basic rate is the sale rate with GST and cess taken out. A sale rate of 118
                    // with 18% GST and 0 cess gives 118 / 1.18 = 100.0000.
                    v_brate = v_srate / (1 + ((v_gst+v_cess) / 100));
                    if (v_srate != 0)
                    {
                        v_brate = v_srate / (1 + ((v_gst+v_cess) / 100));
                    }
                    // Sale rate is stored to 2 decimals and basic rate to 4; writing both back
                    // replaces what the user typed with the rounded value.
                    dataGridView1.CurrentRow.Cells["SALERATE"].Value = Math.Round(Convert.ToDecimal(v_srate), 2);
                    dataGridView1.CurrentRow.Cells["BASICRATE"].Value = Math.Round(Convert.ToDecimal(v_brate),4);
                }
                // Compares the typed value with the rate from before the edit, and highlights the
                // cell when the user changed it, even if an out-of-range value was put back.
                if (v_prevSaleRate != v_srate)
                {
                    dataGridView1.CurrentRow.Cells["salerate"].Style.BackColor = Color.GreenYellow;
                }
            }
            else if (dataGridView1.Columns[e.ColumnIndex].Name.ToUpper() == "SALERATE2")
            {
                // A column named salerate2 gets the same purchase-rate check, with the row's
                // current sale rate as the value put back; its basic rate goes only into v_brate,
                // and any change highlights the salerate cell.
                v_prate = Convert.ToDecimal((dataGridView1.CurrentRow.Cells["PURCHRATE"].EditedFormattedValue.ToString().Trim().Length != 0) ? dataGridView1.CurrentRow.Cells["PURCHRATE"].EditedFormattedValue.ToString().Trim() : "0");
                v_srate = Convert.ToDecimal((dataGridView1.CurrentRow.Cells["SALERATE2"].EditedFormattedValue.ToString().Trim().Length != 0) ? dataGridView1.CurrentRow.Cells["SALERATE2"].EditedFormattedValue.ToString().Trim() : "0");
                if ((v_prate != 0) && (v_srate < v_prate))
                {
                    MessageBox.Show("SaleRate2 cannot be less than purchase rate", "message", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    dataGridView1.CurrentCell.Value = Convert.ToDecimal((dataGridView1.CurrentRow.Cells["SALERATE"].EditedFormattedValue.ToString().Trim().Length != 0) ? dataGridView1.CurrentRow.Cells["SALERATE"].EditedFormattedValue.ToString().Trim() : "0");
                }
                else
                {
                    v_gst = Convert.ToDecimal((dataGridView1.CurrentRow.Cells["GST"].EditedFormattedValue.ToString().Trim().Length != 0) ? dataGridView1.CurrentRow.Cells["GST"].EditedFormattedValue.ToString().Trim() : "0");
                    v_cess = Convert.ToDecimal((dataGridView1.CurrentRow.Cells["cess"].EditedFormattedValue.ToString().Trim().Length != 0) ? dataGridView1.CurrentRow.Cells["cess"].EditedFormattedValue.ToString().Trim() : "0");
                    v_brate = v_srate / (1 + ((v_gst+v_cess) / 100));
                    if (v_srate != 0)
                    {
                        v_brate = v_srate / (1 + ((v_gst+v_cess) / 100));
                    }
                }
                if (v_prevSaleRate2 != v_srate)
                {
                    dataGridView1.CurrentRow.Cells["salerate"].Style.BackColor = Color.GreenYellow;
                }
            }
        }

        private void dataGridView1_CurrentCellDirtyStateChanged(object sender, EventArgs e)
        {
            // The first change to a cell ticks the row's isedited flag so WriteItemGroups sends
            // the row. CommitEdit pushes the pending value into the cell at once, so a check box
            // toggle takes effect without leaving the cell.
            if (dataGridView1.IsCurrentCellDirty)
            {
                dataGridView1.CurrentRow.Cells["isedited"].Value = true;
                dataGridView1.CommitEdit(DataGridViewDataErrorContexts.Commit);
            }
        }

        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            // Row -1 is the header, so clicks on it are ignored.
            if (dataGridView1.Columns[e.ColumnIndex].Name.ToLower()=="sr" && e.RowIndex!=-1)
            {
                int iRow;
                // EditedFormattedValue already holds the state after the click, so the new tick is
                // copied to the other rows.
                if (dataGridView1.CurrentCell.EditedFormattedValue.Equals(true))
                {
                    iRow = e.RowIndex;
                    // Walks upward from the clicked row while the item code matches, then
                    // downward, setting sr and the edited flag on each row. Because the sort keeps
                    // the rows of one item together, rows 4 to 6 of one code all follow a click on
                    // row 5.
                    while (iRow < dataGridView1.Rows.Count && iRow >= 0)
                    {
                        if (dataGridView1.Rows[iRow].Cells["itemcode"].Value.ToString() == dataGridView1.Rows[e.RowIndex].Cells["itemcode"].Value.ToString())
                        {
                            dataGridView1.Rows[iRow].Cells["sr"].Value = 1;
                            dataGridView1.Rows[iRow].Cells["isedited"].Value = 1;
                        }
                        else
                            break;
                        iRow--;
                    }
                    iRow = e.RowIndex;
                    while (iRow < dataGridView1.Rows.Count)
                    {
                        if (dataGridView1.Rows[iRow].Cells["itemcode"].Value.ToString() == dataGridView1.Rows[e.RowIndex].Cells["itemcode"].Value.ToString())
                        {
                            dataGridView1.Rows[iRow].Cells["sr"].Value = 1;
                            dataGridView1.Rows[iRow].Cells["isedited"].Value = 1;
                        }
                        else
                            break;
                        iRow++;
                    }
                }
                else
                {
                    iRow = e.RowIndex;
                    while(iRow<dataGridView1.Rows.Count && iRow>=0)
                    {
                        if (dataGridView1.Rows[iRow].Cells["itemcode"].Value.ToString()==dataGridView1.Rows[e.RowIndex].Cells["itemcode"].Value.ToString())
                        {
                            dataGridView1.Rows[iRow].Cells["sr"].Value = 0;
                            dataGridView1.Rows[iRow].Cells["isedited"].Value = 1;
                        }
                        else
                            break;
                        iRow--;
                    }
                    iRow = e.RowIndex;
                    while (iRow < dataGridView1.Rows.Count)
                    {
                        if (dataGridView1.Rows[iRow].Cells["itemcode"].Value.ToString() == dataGridView1.Rows[e.RowIndex].Cells["itemcode"].Value.ToString())
                        {
                            dataGridView1.Rows[iRow].Cells["sr"].Value = 0;
                            dataGridView1.Rows[iRow].Cells["isedited"].Value = 1;
                        }
                        else
                            break;
                        iRow++;
                    }
                }
            }
        }
        private void dataGridView1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return)
            {
                // Sends three Tabs when Return reaches the grid's own key handler.
                SendKeys.Send("{TAB 3}");
            }
            else if (e.KeyCode == Keys.F5)
            {
                // F5 jumps to the search box only when there are rows to search.
                if (dataGridView1.Rows.Count > 0)
                {
                    txtSearchStr.Focus();
                }
            }
            else
            {
                
                if (((txtSearchStr.Text.Trim().Length != 0) && e.KeyCode == Keys.Up))
                {
                    // Up searches backward from the last match for the previous item name
                    // containing the search text, ignoring case. The loop stops above row 0, so
                    // the first row is never reached this way.
                    if (!string.IsNullOrEmpty(txtSearchStr.Text) && (x_SearchItemRowIndex > 0))
                    {
                        try
                        {
                            for (int i = x_SearchItemRowIndex; i > 0; i--)
                            {

                                if (!(dataGridView1.Rows[i].Cells["itemname"].EditedFormattedValue.ToString().Trim().Length < txtSearchStr.Text.Trim().Length))
                                {
                                    if (x_SearchItemRowIndex != i && dataGridView1.Rows[i].Cells["itemname"].EditedFormattedValue.ToString().ToLower().Contains(txtSearchStr.Text.Trim().ToLower()))
                                    {
                                        // The cursor is set one row below the match. The grid's
                                        // own handling of this Up key, which is not cancelled,
                                        // then moves it onto the match: a match at row 7 is set to
                                        // row 8 and lands on 7.
                                        dataGridView1.CurrentCell = dataGridView1["itemname", i + 1];
                                        dataGridView1.CurrentCell.Selected.Equals(true);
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
                else if (((txtSearchStr.Text.Trim().Length != 0) && e.KeyCode == Keys.Down))
                {
                    if (!string.IsNullOrEmpty(txtSearchStr.Text) && (x_SearchItemRowIndex < dataGridView1.Rows.Count))
                    {
                        try
                        {
                            for (int i = x_SearchItemRowIndex; i < dataGridView1.Rows.Count; i++)
                            {
                                if (!(dataGridView1.Rows[i].Cells["itemname"].EditedFormattedValue.ToString().Trim().Length < txtSearchStr.Text.Trim().Length))
                                {
                                    if (x_SearchItemRowIndex != i && dataGridView1.Rows[i].Cells["itemname"].EditedFormattedValue.ToString().ToLower().Contains(txtSearchStr.Text.Trim().ToLower()))
                                    {
                                        // Same as for Up but in reverse. Setting the row above the
                                        // match lets the grid's own Down move land on it: a match
                                        // at 14 is set to 13 and ends on 14.
                                        dataGridView1.CurrentCell = dataGridView1["itemname", i - 1];
                                        dataGridView1.CurrentCell.Selected.Equals(true);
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
            }
        }
        private void txtSearchKey_Enter(object sender, EventArgs e)
        {
            // Emptying the box when it gets focus clears the "Search Item" prompt before typing
            // starts.
            vf = true; txtSearchStr.Clear();txtSearchStr.BackColor = Color.Yellow;
        }
        private void txtSearchKey_Leave(object sender, EventArgs e)
        {
            vf = false;
        }
        private void txtSearchStr_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if ((e.KeyCode == Keys.Up) || (e.KeyCode == Keys.Down))
                {
                    // Up or Down hands control back to the grid at the current match, or at row 0
                    // if there is none, so the grid's arrow search can continue from there.
                    dataGridView1.CurrentCell = dataGridView1["itemname", x_SearchItemRowIndex > 0 ? x_SearchItemRowIndex : 0];
                    dataGridView1.Focus();
                }
                else if (e.KeyCode == Keys.Return)
                {
                    // Return lands on the basic rate column of the matched row, then shows the
                    // prompt text again in the idle colour.
                    dataGridView1.CurrentCell = dataGridView1["basicrate", x_SearchItemRowIndex > 0 ? x_SearchItemRowIndex : 0];
                    dataGridView1.Focus();
                    txtSearchStr.Clear();txtSearchStr.BackColor = Color.Cyan;
                    txtSearchStr.Text = "Search Item";
                }
                else if (e.KeyCode == Keys.Escape)
                {
                    dataGridView1.Focus();
                    txtSearchStr.Clear();txtSearchStr.BackColor = Color.Cyan;txtSearchStr.Text = "Search Item";
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        private void txtSearchStr_TextChanged(object sender, EventArgs e)
        {
            if (dataGridView1.CurrentRow != null)
            {
                // Starts from the grid's current row, so when nothing matches the index stays
                // where the cursor already is.
                x_SearchItemRowIndex = dataGridView1.CurrentRow.Index;
                if (!string.IsNullOrEmpty(txtSearchStr.Text))
                {
                    try
                    {
                        // Each change of the text searches again from the top and stops at the
                        // first item name containing it, ignoring case; shorter names are skipped.
                        for (int i = 0; i < dataGridView1.Rows.Count; i++)
                        {
                            if (!(dataGridView1.Rows[i].Cells["itemname"].EditedFormattedValue.ToString().Trim().Length < txtSearchStr.Text.Trim().Length))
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
                    catch (Exception exc)
                    {
                        MessageBox.Show(exc.Message.ToString());
                    }
                }
            }


        }


        private void dataGridView1_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e)
        {
            // Editing controls are reused between cells, so the handler is removed first. This
            // stops it from piling up and drops it when a non-rate column is edited.
            e.Control.KeyPress -= new KeyPressEventHandler(CheckKey);
            // A substring test against the joined names: of the grid's columns, it matches only
            // salerate, gst, mrg and cess.
            if ("saleratesalerate2gstmrgcess".Contains(dataGridView1.Columns[dataGridView1.CurrentCell.ColumnIndex].Name.ToLower()))
            {
                e.Control.KeyPress += new KeyPressEventHandler(CheckKey);
            }
        }
        private void CheckKey(Object sender, KeyPressEventArgs e)
        {
            // Lets through digits, backspace (8) and the decimal point and swallows every other
            // key, so minus signs and letters cannot be typed.
            if (!char.IsDigit(e.KeyChar) && e.KeyChar != 8 && e.KeyChar.ToString()!=".")
            {
                e.Handled = true;
            }
        }

        private void dataGridView1_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // Draw the row numbers in the row headers.
            var strRowNumber = (e.RowIndex + 1).ToString();
            while (strRowNumber.Length < dataGridView1.RowCount.ToString().Length) strRowNumber = "0" + strRowNumber;
            // Row numbers are zero-padded to the digit count of the row total, so with 150 rows
            // row 7 shows "007" and all numbers have the same width.
            SizeF size = e.Graphics.MeasureString(strRowNumber, this.Font);
            // The header widens to fit the number plus 20 pixels, but it never shrinks when there
            // are fewer rows.
            if (dataGridView1.RowHeadersWidth < (int)(size.Width + 20)) dataGridView1.RowHeadersWidth = (int)(size.Width + 20);
            Brush b = SystemBrushes.ControlText;
            // Drawn 15 pixels in from the row's left edge and centred vertically in the row.
            e.Graphics.DrawString(strRowNumber, this.Font, b, e.RowBounds.Location.X + 15, e.RowBounds.Location.Y + ((e.RowBounds.Height - size.Height) / 2));
        }
    }
}
