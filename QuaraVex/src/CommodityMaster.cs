/*
 * Maintains HSN codes in a Windows form. When focus leaves the first box, the code typed there is
 * looked up, and the result switches the form between adding a new code and updating or deleting
 * an existing one. For an existing code, a grid lists items with their current HSN code and ticks
 * the ones already under this code. The user can tick more by mouse, by Enter, or by typing a
 * search prefix. Save or Delete runs stored procedures in one transaction through WriteCommCode,
 * with the mode held in x_Recno. When the form is opened with a code from another form, it skips
 * its resets and closes itself after saving, deleting or cancelling.
 */
namespace QuaraVex
{
    using QuaraVexBal;
    using QuaraVexPal;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Windows.Forms;

    public class CommodityMaster : Form
    {
        /// <summary>
        /// Row count returned by the last stored procedure run in WriteCommCode; the created
        /// message needs it above zero.
        /// </summary>
        private int v_Count = 0;
        /// <summary>
        /// Write mode for WriteCommCode: 0 inserts a new code, 1 updates a code found by the lookup
        /// in txtCommCode_Leave, 2 deletes. Reset and that lookup both set it back to 0 first.
        /// </summary>
        private int x_Recno = 0, atpos;
		private int ascii = 0;
        /// <summary>
        /// True while a button or the grid has focus; ProcessCmdKey then lets Enter through instead
        /// of turning it into Tab, so Enter can press a button or toggle a grid tick.
        /// </summary>
        private bool vf = false;
        /// <summary>
        /// Cleared by WriteCommCode when a database call throws, so btnSave_Click leaves the form
        /// as it is.
        /// </summary>
        private bool _Success = true;
        /// <summary>
        /// Set only by the constructor that takes a code; in this mode resets are skipped and the
        /// form closes after saving, deleting or cancelling.
        /// </summary>
        private bool v_CalledRoutine = false;
        /// <summary>
        /// Set by the grid's KeyDown handler when a key changed the search box, so focus moves
        /// there.
        /// </summary>
        private bool v_txtSearchStrChanged = false;
        private QuaraVexBal.SqlHelp ObjSqlHelp = new QuaraVexBal.SqlHelp();
        private QuaraVexPal.PropertyCls Property = new QuaraVexPal.PropertyCls();
        private string v_Itemname;
        private string v_KeyPressed;
        private Button btnCancel;
        private Button btnDelete;
        private Button btnSave;
        private DataGridViewCheckBoxColumn Tag;
        private DataGridViewTextBoxColumn HSNCODE;
        private DataGridViewTextBoxColumn HSNDESC;
        private DataGridViewTextBoxColumn Itemname;
        private DataGridViewTextBoxColumn ItemCode;
        private DataGridViewTextBoxColumn ItemGroup;
        private DataGridViewTextBoxColumn ItemGroupName;
        private DataGridViewTextBoxColumn gst;
        private DataGridViewTextBoxColumn mrg;
        private DataGridView dataGridView1;
        private DialogResult v_DialogResult;
        private QuaraVexBal.SelectFromMasterList ObjSml = new QuaraVexBal.SelectFromMasterList();
        private IContainer components = null;
        private Label label1;
        private Label label2;
        private Label label20;
        private SqlConnection Conn;
        private SqlTransaction Tran = null;
        private StatusStrip statusStrip1;
        private ToolStripStatusLabel toolStripStatusLabel1;
        private TextBox txtHSNCODE;
        private TextBox txtHSNDesc;
        private TextBox txtSearchStr;

        public CommodityMaster()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// Fills the code box and sends Tab, so leaving the box runs the lookup in
        /// txtCommCode_Leave as if the user had typed the code. Reset runs here because Load and
        /// entering the code box skip it in this mode.
        /// </summary>
        public CommodityMaster(string p_itemgroup)
        {
            this.InitializeComponent();
            this.Reset();
            this.v_CalledRoutine = true;
            this.txtHSNCODE.Text = p_itemgroup;
            SendKeys.Send("{tab}");
        }

        private void btnCancel_Enter(object sender, EventArgs e)
        {
            this.vf = true;
        }

        private void btnCancel_Enter_1(object sender, EventArgs e)
        {
            this.vf = true;
        }

        private void btnCancel_Leave(object sender, EventArgs e)
        {
            this.vf = false;
        }

        private void btnCancel_Leave_1(object sender, EventArgs e)
        {
            this.vf = false;
        }

        /// <summary>
        /// When the form stands alone, Cancel only clears it for another code; in called mode it
        /// closes the form.
        /// </summary>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            if (!this.v_CalledRoutine)
            {
                this.Reset();
            }
            else
            {
                base.Close();
            }
        }

        private void btnDelete_Click(object sender, EventArgs e)
        {
            // Delete mode; WriteCommCode then runs only the delete procedure for the typed code.
            this.x_Recno = 2;
            this.WriteCommCode();
            if (!this.v_CalledRoutine)
            {
                this.Reset();
            }
            else
            {
                base.Close();
            }
        }

        /// <summary>
        /// Both fields are required; each failed check shows a message and puts focus back on the
        /// empty box.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            if (this.txtHSNCODE.Text.Trim().Length == 0)
            {
                MessageBox.Show("Enter HSN Code", "Must Enter mandatory field", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.txtHSNCODE.Focus();
            }
            else if (this.txtHSNDesc.Text.Trim().Length == 0)
            {
                MessageBox.Show("Enter Description", "Must enter mandatory field", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                this.txtHSNDesc.Focus();
            }
            else
            {
                this.WriteCommCode();
                // On a database error the form stays as it is, so the user can correct the entry
                // and retry.
                if (!this._Success)
                {
                    return;
                }
                if (!this.v_CalledRoutine)
                {
                    this.Reset();
                }
                else
                {
                    base.Close();
                }
            }
        }

        /// <summary>
        /// In called mode the constructor has already reset and filled the form, so Load must not
        /// clear it.
        /// </summary>
        private void CommCode_Load(object sender, EventArgs e)
        {
            if (!this.v_CalledRoutine)
            {
                this.Reset();
            }
        }

        /// <summary>
        /// Builds an empty table whose column names match the grid's data property names, so
        /// binding it clears the rows while the designed columns stay bound.
        /// </summary>
        private DataTable InitdataGridView1()
        {
            return new DataTable { Columns = {
                { "Tag", typeof(string) },
                { "ItemCode", typeof(string) },
                { "ItemName", typeof(string) },
                { "ItemGroup", typeof(string) },
                { "ItemGroupName", typeof(string) },
                { "HSNCODE", typeof(string) },
                { "HSNDESC", typeof(string) },
                { "gst", typeof(decimal) },
                { "mrg", typeof(decimal) }
            } };
        }

        private void ddlShopno_SelectionChangeCommitted(object sender, EventArgs e)
        {
            this.fetchItems();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Colours the row's HSN code cell light green while its tick is on and white otherwise.
        /// EditedFormattedValue gives the box's state before the edit is committed, which Value
        /// would not yet show.
        /// </summary>
        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (((e.RowIndex != -1) && (this.dataGridView1.Columns[e.ColumnIndex].Name.ToLower() == "tag")) && this.dataGridView1.CurrentCell.EditedFormattedValue.Equals(true))
            {
                this.dataGridView1.CurrentRow.Cells["hsncode"].Style.BackColor = Color.LightGreen;
            }
            else if (this.dataGridView1.CurrentRow != null)
            {
                this.dataGridView1.CurrentRow.Cells["hsncode"].Style.BackColor = Color.White;
            }
        }

        /// <summary>
        /// Enter toggles the current row's tick. Letters, digits, space and Backspace are copied
        /// into the search box, which takes focus and, through its TextChanged handler, jumps to a
        /// matching row. Example: pressing the 5 key gives the KeyCode name "D5", and
        /// Substring(1,1) appends "5".
        /// </summary>
        private void dataGridView1_KeyDown(object sender, KeyEventArgs e)
        {
            this.v_KeyPressed = e.KeyData.ToString().ToUpper();
            // Enter toggles a tick only when the grid has at least two rows.
            if ((e.KeyCode == Keys.Return) && (this.dataGridView1.Rows.Count > 1))
            {
                if (this.dataGridView1.CurrentRow.Cells["tag"].EditedFormattedValue.Equals(true))
                {
                    this.dataGridView1.CurrentRow.Cells["tag"].Value = false;
                }
                else
                {
                    this.dataGridView1.CurrentRow.Cells["tag"].Value = true;
                }
            }
            else if (e.KeyCode == Keys.Escape)
            {
                base.Close();
            }
            else if (this.v_KeyPressed != "U, ALT")
            {
                this.v_txtSearchStrChanged = false;
                // Key codes 65 to 90 are A to Z, 48 to 57 are the top-row digits, 8 is Backspace
                // and 32 is Space. Keypad digits fall outside these ranges and are ignored.
                this.ascii = (int)e.KeyCode;
                if (this.ascii == 8 && this.txtSearchStr.Text.Trim().Length > 0)
                {
                    this.txtSearchStr.Text = this.txtSearchStr.Text.Substring(0, this.txtSearchStr.Text.Length - 1);
                    this.v_txtSearchStrChanged = true;
                }
                else if (this.ascii == 32)
                {
                    this.txtSearchStr.Text = this.txtSearchStr.Text + " ";
                    this.v_txtSearchStrChanged = true;
                }
                else if (this.ascii >= 65 && this.ascii <= 90)
                {
                    this.txtSearchStr.Text = this.txtSearchStr.Text + e.KeyCode.ToString();
                    this.v_txtSearchStrChanged = true;
                }
                else if (this.ascii >= 48 && this.ascii <= 57)
                {
                    this.txtSearchStr.Text = this.txtSearchStr.Text + e.KeyCode.ToString().Substring(1, 1);
                    this.v_txtSearchStrChanged = true;
                }
                if (this.v_txtSearchStrChanged)
                {
                    this.txtSearchStr.Focus();
                    // Puts the caret at the end so further typing appends.
                    this.txtSearchStr.Select(this.txtSearchStr.Text.Trim().Length, 0);
                }
            }
        }

        /// <summary>
        /// Opens the HSN lookup dialog seeded with the current code; objCommCode_Closing copies the
        /// chosen code back.
        /// </summary>
        private void DisplayHsn()
        {
            try
            {
                Help_CommCodes objCommCode = new Help_CommCodes(this.txtHSNCODE.Text);
                objCommCode.Closing += new CancelEventHandler(this.objCommCode_Closing);
                objCommCode.ShowDialog();
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.ToString());
            }
        }

        /// <summary>
        /// Loads items with their item group name and HSN description. The left outer joins keep
        /// items that have no HSN code or group. Rows whose HSN code equals the code box are ticked
        /// so they show as already assigned. An empty result leaves the grid as it was.
        /// </summary>
        private void fetchItems()
        {
            string Qry = ("SELECT 0 Tag,ItemCode,ItemName,i.ItemGroup,ItemGroupName,i.HSNCODE,HSNDESC,gst,mrg ") + "FROM ItemMaster i " +
                         "left outer join CommodityMaster c on i.HSNCODE=c.HSNCODE " +
                         "left outer join ItemGroups itg on i.itemgroup=itg.ItemGroup " +
                         "order by itemcode,itemgroup";
            DataTable dt = ObjSqlHelp.U_ExecuteQueryDataTable(Qry);
            // Mono's check box cells read 1 and 0 as they are, not as ticks, so the tag column is
            // made Boolean.
            dt.Columns.Remove("Tag"); dt.Columns.Add(new DataColumn("Tag", typeof(bool)) { DefaultValue = false });
            if (dt.Rows.Count > 0)
            {
                this.dataGridView1.DataSource = dt;
                for (int y = 0; y < this.dataGridView1.Rows.Count; y++)
                {
                    if (this.dataGridView1.Rows[y].Cells["HSNCODE"].EditedFormattedValue.ToString() == this.txtHSNCODE.Text)
                    {
                        this.dataGridView1.Rows[y].Cells["tag"].Value = 1;
                    }
                }
            }
        }

        /// <summary>
        /// Finds the first row whose item code, then item name, then item group starts with the
        /// search text, ignoring case, and makes that cell current. Example: the search "AB"
        /// matches an item code "AB12" before any name is tried. The length check keeps Substring
        /// from throwing on shorter cells.
        /// </summary>
        private void LocateAccountinDataGrid()
        {
            try
            {
                bool found = false;
                foreach (string colName in new string[] { "ITEMCODE", "ITEMNAME", "ITEMGROUP" })
                {
                    // Stops after the first column with a match, so a code match wins over a name
                    // match.
                    if (found)
                    {
                        break;
                    }
                    for (int r = 0; r < this.dataGridView1.Rows.Count; r++)
                    {
                        string cellText = this.dataGridView1.Rows[r].Cells[colName].EditedFormattedValue.ToString();
                        if (cellText.Trim().Length >= this.v_Itemname.Length && cellText.Substring(0, this.v_Itemname.Length).ToUpper() == this.v_Itemname.ToUpper())
                        {
                            this.dataGridView1.CurrentCell = this.dataGridView1.Rows[r].Cells[colName];
                            found = true;
                            break;
                        }
                    }
                }
            }
            catch (Exception exp)
            {
                MessageBox.Show(exp.Message.ToString());
            }
        }

        /// <summary>
        /// Only Enter or double-click counts as a choice. The code is copied and Tab is sent so
        /// txtCommCode_Leave looks it up.
        /// </summary>
        private void objCommCode_Closing(object sender, CancelEventArgs e)
        {
            Help_CommCodes objhelp = (Help_CommCodes)sender;
            if ((objhelp.v_KeyPressed == "ENTER") || (objhelp.v_KeyPressed == "DOUBLECLICK"))
            {
                this.txtHSNCODE.Text = objhelp.v_Commcode;
                SendKeys.Send("{TAB}");
            }
        }

        /// <summary>
        /// Turns Enter into Tab to move between fields, except when a button or the grid has focus
        /// (vf) or the search box has focus, since its own KeyDown handles Enter. 13 is the Enter
        /// key code.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (!this.vf && !this.txtSearchStr.Focused && msg.WParam.ToInt32() == 13)
            {
                SendKeys.Send("{Tab}");
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Returns the form to insert mode with empty fields and an empty grid; the Save button
        /// reads "&amp;Save" and Delete stays disabled until a lookup finds the code.
        /// </summary>
        private void Reset()
        {
            this.x_Recno = 0;
            this._Success = true;
            this.dataGridView1.DataSource = this.InitdataGridView1();
            this.txtHSNCODE.Text = string.Empty;
            this.txtHSNDesc.Text = string.Empty;
            this.btnSave.Text = "&Save";
            this.btnDelete.Enabled = false;
            this.txtHSNCODE.Focus();
        }

        /// <summary>
        /// Searches the grid on every change; clearing the box does not trigger a search.
        /// </summary>
        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            if (!string.IsNullOrEmpty(this.txtSearchStr.Text))
            {
                this.v_Itemname = this.txtSearchStr.Text;
                this.LocateAccountinDataGrid();
            }
        }

        /// <summary>
        /// When the form stands alone, entering the code box starts over; this also happens when
        /// WriteCommCode puts focus back here after a save.
        /// </summary>
        private void txtCommCode_Enter(object sender, EventArgs e)
        {
            if (!this.v_CalledRoutine)
            {
                this.Reset();
            }
        }

        /// <summary>
        /// F1 opens the lookup dialog; Escape closes the form.
        /// </summary>
        private void txtCommCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                this.DisplayHsn();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                base.Close();
            }
        }

        /// <summary>
        /// Found: update mode, description filled, items loaded, Delete enabled, and two Tabs move
        /// focus on. Not found: the user may add the code (focus moves on and the mode stays
        /// insert) or answer No, and Shift+Tab moves back. An empty code keeps focus in the box.
        /// </summary>
        private void txtCommCode_Leave(object sender, EventArgs e)
        {
            this.x_Recno = 0;
            if (this.txtHSNCODE.Text.Trim().Length != 0)
            {
                DataTable dt = new DataTable();
                this.Property.HSNCODE = this.txtHSNCODE.Text;
                dt = this.ObjSml.Common_CommDesc(this.Property);
                if (dt.Rows.Count > 0)
                {
                    this.x_Recno = 1;
                    this.txtHSNDesc.Text = dt.Rows[0]["HSNDESC"].ToString();
                    this.fetchItems();
                    this.btnSave.Text = "&Update";
                    this.btnDelete.Enabled = true;
                    SendKeys.Send("{TAB 2}");
                }
                else if ((this.v_DialogResult = MessageBox.Show("HSN Code not found. Add ? ", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2)) == DialogResult.No)
                {
                    SendKeys.Send("+{TAB}");
                }
            }
            else
            {
                this.txtHSNCODE.Focus();
            }
        }

        private void txtCommCode_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            this.DisplayHsn();
        }

        /// <summary>
        /// Enter with search text hands focus to the grid and sends Enter there, which toggles the
        /// tick of the found row. Up or Down moves focus to the grid and one row down. The search
        /// box is cleared in both cases so the next typed key starts a new search.
        /// </summary>
        private void txtSearchStr_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Return && this.txtSearchStr.Text.Trim().Length != 0 && this.dataGridView1.Rows.Count > 0)
            {
                this.dataGridView1.Focus();
                this.txtSearchStr.Text = string.Empty;
                SendKeys.Send("{enter}");
            }
            else if ((e.KeyCode == Keys.Up || e.KeyCode == Keys.Down) && this.dataGridView1.Rows.Count > 0)
            {
                this.dataGridView1.Focus();
                this.txtSearchStr.Text = string.Empty;
                SendKeys.Send("{down}");
            }
        }

        /// <summary>
        /// Runs the chosen stored procedures in one transaction on a connection from
        /// MyGlobals.G_Conn, so the code and its item assignments commit or roll back together.
        /// Insert and update also reassign every ticked grid item to the typed code.
        /// </summary>
        private void WriteCommCode()
        {
            this._Success = true;
            try
            {
                this.Conn = QuaraVexBal.MyGlobals.G_Conn();
                this.Conn.Open();
                this.Tran = this.Conn.BeginTransaction();
                if (this.x_Recno == 2)
                {
                    SqlCommand cmd = new SqlCommand("CommodityMaster_Delete", this.Conn)
                    {
                        CommandType = CommandType.StoredProcedure
                    };
                    cmd.Parameters.Add("@P_HSNCode", SqlDbType.VarChar).Value = this.txtHSNCODE.Text.Trim();
                    cmd.Transaction = this.Tran;
                    this.v_Count = cmd.ExecuteNonQuery();
                    // Negative counts are made positive; ExecuteNonQuery returns -1 when a
                    // procedure reports no row count, which then counts as 1.
                    this.v_Count = (this.v_Count < 0) ? Math.Abs(this.v_Count) : this.v_Count;
                }
                else
                {
                    // x_Recno 0 inserts and 1 updates; both procedures take the same two
                    // parameters.
                    SqlCommand cmd = new SqlCommand((this.x_Recno == 0) ? "CommodityMaster_Insert" : "CommodityMaster_Update", this.Conn)
                    {
                        CommandType = CommandType.StoredProcedure
                    };
                    cmd.Parameters.Add("@P_HSNCode", SqlDbType.VarChar).Value = this.txtHSNCODE.Text.Trim();
                    cmd.Parameters.Add("@P_HSNDesc", SqlDbType.VarChar).Value = this.txtHSNDesc.Text.Trim();
                    cmd.Transaction = this.Tran;
                    this.v_Count = cmd.ExecuteNonQuery();
                    for (int i = 0; i < this.dataGridView1.Rows.Count; i++)
                    {
                        // EditedFormattedValue also counts a tick that is still being edited in
                        // the current cell.
                        if (this.dataGridView1.Rows[i].Cells["tag"].EditedFormattedValue.Equals(true))
                        {
                            SqlCommand cmd1 = new SqlCommand("CommodityMaster_UpdateItems", this.Conn)
                            {
                                CommandType = CommandType.StoredProcedure
                            };
                            cmd1.Parameters.Add("@P_ItemCode", SqlDbType.VarChar).Value = this.dataGridView1.Rows[i].Cells["itemcode"].EditedFormattedValue.ToString();
                            cmd1.Parameters.Add("@P_HSNCode", SqlDbType.VarChar).Value = this.txtHSNCODE.Text;
                            cmd1.Transaction = this.Tran;
                            this.v_Count = cmd1.ExecuteNonQuery();
                        }
                    }
                }
                this.Tran.Commit();
            }
            catch (Exception exp)
            {
                // A transaction still tied to a connection has not been committed, so only then is
                // it rolled back.
                if ((this.Tran != null) && (this.Tran.Connection != null))
                {
                    this.Tran.Rollback();
                }
                this._Success = false;
                MessageBox.Show(exp.Message);
            }
            finally
            {
                if (this.Conn.State == ConnectionState.Open)
                {
                    this.Conn.Close();
                }
                // Messages show only when nothing threw. The created message also needs a positive
                // count from the last command, which after ticked items is the last item update.
                if (this._Success)
                {
                    if ((this.v_Count > 0) && (this.x_Recno == 0))
                    {
                        MessageBox.Show("HSN created successfully", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    if (this.x_Recno == 1)
                    {
                        MessageBox.Show("HSN updated successfully", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    else if (this.x_Recno == 2)
                    {
                        MessageBox.Show("HSN deleted successfully", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                }
                // Called mode ends here; otherwise focus returns to the code box, whose Enter
                // handler resets the form.
                if (this.v_CalledRoutine)
                {
                    base.Close();
                }
                else
                {
                    this.txtHSNCODE.Focus();
                }
            }
        }

        /// <summary>
        /// Layout of the form. The buttons and the grid share btnCancel_Enter_1 and
        /// btnCancel_Leave_1 to set vf. Both text boxes force upper case, and the description is
        /// limited to 30 characters.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(CommodityMaster));
            this.label1 = new Label();
            this.label2 = new Label();
            this.txtHSNCODE = new TextBox();
            this.txtHSNDesc = new TextBox();
            this.btnDelete = new Button();
            this.btnSave = new Button();
            this.statusStrip1 = new StatusStrip();
            this.toolStripStatusLabel1 = new ToolStripStatusLabel();
            this.btnCancel = new Button();
            this.label20 = new Label();
            this.dataGridView1 = new DataGridView();
            this.Tag = new DataGridViewCheckBoxColumn();
            this.ItemCode = new DataGridViewTextBoxColumn();
            this.Itemname = new DataGridViewTextBoxColumn();
            this.ItemGroup = new DataGridViewTextBoxColumn();
            this.ItemGroupName = new DataGridViewTextBoxColumn();
            this.HSNCODE = new DataGridViewTextBoxColumn();
            this.HSNDESC = new DataGridViewTextBoxColumn();
            this.gst = new DataGridViewTextBoxColumn();
            this.mrg = new DataGridViewTextBoxColumn();
            this.txtSearchStr = new TextBox();
            this.statusStrip1.SuspendLayout();
            ((ISupportInitialize)this.dataGridView1).BeginInit();
            this.SuspendLayout();
            // label1
            this.label1.AutoSize = true;
            this.label1.Location = new Point(3, 13);
            this.label1.Name = "label1";
            this.label1.Size = new Size(58, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "HSN Code";
            // label2
            this.label2.AutoSize = true;
            this.label2.Location = new Point(3, 33);
            this.label2.Name = "label2";
            this.label2.Size = new Size(86, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "HSN Description";
            // txtHSNCODE
            this.txtHSNCODE.CharacterCasing = CharacterCasing.Upper;
            this.txtHSNCODE.Location = new Point(93, 10);
            this.txtHSNCODE.Name = "txtHSNCODE";
            this.txtHSNCODE.Size = new Size(134, 20);
            this.txtHSNCODE.TabIndex = 0;
            this.txtHSNCODE.Enter += new EventHandler(this.txtCommCode_Enter);
            this.txtHSNCODE.KeyDown += new KeyEventHandler(this.txtCommCode_KeyDown);
            this.txtHSNCODE.Leave += new EventHandler(this.txtCommCode_Leave);
            this.txtHSNCODE.MouseDoubleClick += new MouseEventHandler(this.txtCommCode_MouseDoubleClick);
            // txtHSNDesc
            this.txtHSNDesc.Location = new Point(93, 30);
            this.txtHSNDesc.MaxLength = 30;
            this.txtHSNDesc.Name = "txtHSNDesc";
            this.txtHSNDesc.Size = new Size(288, 20);
            this.txtHSNDesc.TabIndex = 2;
            // btnDelete
            this.btnDelete.Font = new Font("Georgia", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.btnDelete.Location = new Point(457, 574);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new Size(75, 23);
            this.btnDelete.TabIndex = 13;
            this.btnDelete.Text = "&Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new EventHandler(this.btnDelete_Click);
            this.btnDelete.Enter += new EventHandler(this.btnCancel_Enter_1);
            this.btnDelete.Leave += new EventHandler(this.btnCancel_Leave_1);
            // btnSave
            this.btnSave.Font = new Font("Georgia", 9f, FontStyle.Regular, GraphicsUnit.Point, (byte)0);
            this.btnSave.Location = new Point(374, 574);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(75, 23);
            this.btnSave.TabIndex = 10;
            this.btnSave.Text = "&Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.btnSave.Enter += new EventHandler(this.btnCancel_Enter_1);
            this.btnSave.Leave += new EventHandler(this.btnCancel_Leave_1);
            // statusStrip1
            this.statusStrip1.BackColor = Color.FromArgb(128, 255, 255);
            this.statusStrip1.Items.AddRange(new ToolStripItem[] { this.toolStripStatusLabel1 });
            this.statusStrip1.Location = new Point(0, 604);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new Size(1003, 22);
            this.statusStrip1.TabIndex = 14;
            this.statusStrip1.Text = "statusStrip1";
            // toolStripStatusLabel1
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new Size(0, 17);
            // btnCancel
            this.btnCancel.Location = new Point(540, 574);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 23);
            this.btnCancel.TabIndex = 14;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new EventHandler(this.btnCancel_Click);
            this.btnCancel.Enter += new EventHandler(this.btnCancel_Enter_1);
            this.btnCancel.Leave += new EventHandler(this.btnCancel_Leave_1);
            // label20
            this.label20.AutoSize = true;
            this.label20.BackColor = Color.FromArgb(128, 255, 255);
            this.label20.Font = new Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, (byte)0);
            this.label20.ForeColor = Color.DarkBlue;
            this.label20.Location = new Point(746, 609);
            this.label20.Name = "label20";
            this.label20.Size = new Size(222, 15);
            this.label20.TabIndex = 481;
            this.label20.Text = "© 1998 -2025  Northwind Traders";
            this.label20.TextAlign = ContentAlignment.BottomCenter;
            // dataGridView1
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToOrderColumns = true;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.BackgroundColor = Color.White;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] { this.Tag, this.ItemCode, this.Itemname, this.ItemGroup, this.ItemGroupName, this.HSNCODE, this.HSNDESC, this.gst, this.mrg });
            this.dataGridView1.Location = new Point(0, 56);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new Size(1003, 507);
            this.dataGridView1.TabIndex = 6;
            this.dataGridView1.CellContentClick += new DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);
            this.dataGridView1.Enter += new EventHandler(this.btnCancel_Enter_1);
            this.dataGridView1.KeyDown += new KeyEventHandler(this.dataGridView1_KeyDown);
            this.dataGridView1.Leave += new EventHandler(this.btnCancel_Leave_1);
            // Tag
            this.Tag.DataPropertyName = "tag";
            this.Tag.HeaderText = "Tag";
            this.Tag.Name = "Tag";
            this.Tag.Resizable = DataGridViewTriState.True;
            this.Tag.SortMode = DataGridViewColumnSortMode.Automatic;
            this.Tag.Width = 35;
            // ItemCode
            this.ItemCode.DataPropertyName = "itemcode";
            this.ItemCode.HeaderText = "ItemCode";
            this.ItemCode.Name = "ItemCode";
            this.ItemCode.ReadOnly = true;
            this.ItemCode.Width = 110;
            // Itemname
            this.Itemname.DataPropertyName = "itemname";
            this.Itemname.HeaderText = "ItemName";
            this.Itemname.Name = "Itemname";
            this.Itemname.ReadOnly = true;
            this.Itemname.Width = 275;
            // ItemGroup
            this.ItemGroup.DataPropertyName = "ItemGroup";
            this.ItemGroup.HeaderText = "ItemGroup";
            this.ItemGroup.Name = "ItemGroup";
            this.ItemGroup.ReadOnly = true;
            this.ItemGroup.Visible = false;
            this.ItemGroup.Width = 70;
            // ItemGroupName
            this.ItemGroupName.DataPropertyName = "ItemGroupName";
            this.ItemGroupName.HeaderText = "ItemGroupName";
            this.ItemGroupName.Name = "ItemGroupName";
            this.ItemGroupName.ReadOnly = true;
            this.ItemGroupName.Width = 150;
            // HSNCODE
            this.HSNCODE.DataPropertyName = "HSNCODE";
            this.HSNCODE.HeaderText = "HSNCode";
            this.HSNCODE.Name = "HSNCODE";
            this.HSNCODE.ReadOnly = true;
            this.HSNCODE.Width = 80;
            // HSNDESC
            this.HSNDESC.DataPropertyName = "HSNDESC";
            this.HSNDESC.HeaderText = "HSNDesc";
            this.HSNDESC.Name = "HSNDESC";
            this.HSNDESC.ReadOnly = true;
            this.HSNDESC.Width = 200;
            // gst
            this.gst.DataPropertyName = "gst";
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.gst.DefaultCellStyle = dataGridViewCellStyle1;
            this.gst.HeaderText = "GST%";
            this.gst.Name = "gst";
            this.gst.ReadOnly = true;
            this.gst.Width = 45;
            // mrg
            this.mrg.DataPropertyName = "mrg";
            dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.mrg.DefaultCellStyle = dataGridViewCellStyle2;
            this.mrg.HeaderText = "Mrg%";
            this.mrg.Name = "mrg";
            this.mrg.ReadOnly = true;
            this.mrg.Width = 45;
            // txtSearchStr
            this.txtSearchStr.CharacterCasing = CharacterCasing.Upper;
            this.txtSearchStr.Location = new Point(3, 564);
            this.txtSearchStr.Name = "txtSearchStr";
            this.txtSearchStr.Size = new Size(197, 20);
            this.txtSearchStr.TabIndex = 482;
            this.txtSearchStr.TextChanged += new EventHandler(this.textBox1_TextChanged);
            this.txtSearchStr.KeyDown += new KeyEventHandler(this.txtSearchStr_KeyDown);
            // CommodityMaster
            this.AutoScaleDimensions = new SizeF(6f, 13f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(1003, 626);
            this.Controls.Add(this.txtSearchStr);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.txtHSNDesc);
            this.Controls.Add(this.txtHSNCODE);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.Location = new Point(0, 51);
            this.MaximizeBox = false;
            this.Name = "CommodityMaster";
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "HSN Master (Harmonized System Nomenclature)";
            this.Load += new EventHandler(this.CommCode_Load);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((ISupportInitialize)this.dataGridView1).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
