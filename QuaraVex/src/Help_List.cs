using System;
using System.Data;
using System.Windows.Forms;
using QuaraVexPal;
using QuaraVexBal;

namespace QuaraVex
{
    /// <summary>
    /// What the F1 pick-lists share: the list fills from the list's Lov as the search box changes,
    /// letters typed on the grid go to the search box, and Enter, Esc or a double click close it.
    /// Each list's own form lays out the grid, names its key column and its Lov; its caller reads
    /// v_KeyPressed and the picked key in its Closing handler.
    /// </summary>
    public class Help_List : Form
    {
        int ascii = 0;
        bool v_txtSearchStrChanged = false;

        /// <summary>
        /// Set to "ENTER", "ESCAPE" or "DOUBLECLICK" just before closing.
        /// </summary>
        public string v_KeyPressed = string.Empty;
        protected string v_Key = string.Empty;

        string p_Title = string.Empty;
        string p_Column = string.Empty;
        protected string p_Key = string.Empty;

        protected PropertyCls Property = new PropertyCls();
        protected SelectFromMasterList ObjSml = new SelectFromMasterList();

        protected System.Windows.Forms.TextBox txtSearchStr;
        protected System.Windows.Forms.DataGridView dataGridView1;

        /// <summary>
        /// The key given becomes the current row when it is in the list.
        /// </summary>
        protected Help_List(string p_title, string p_column, string p_key)
        {
            p_Title = p_title;
            p_Column = p_column;
            p_Key = p_key;
        }

        /// <summary>
        /// The list's rows for the text in the search box.
        /// </summary>
        protected virtual DataTable Lov()
        {
            return new DataTable();
        }

        protected void Help_List_Load(object sender, EventArgs e)
        {
            PopulateList();
            FindKeyInGrid();
        }

        private void PopulateList()
        {
            DataTable dt = Lov();
            // As in Help_Sales, a search that matches nothing leaves the last list on screen.
            if (dt.Rows.Count > 0)
            {
                this.Text = p_Title + "  (" + dt.Rows.Count + " Records)";
                this.dataGridView1.DataSource = dt;
            }
        }

        protected virtual bool IsKeyRow(DataGridViewRow row)
        {
            return row.Cells[p_Column].Value.ToString().ToUpper() == p_Key.Trim().ToUpper();
        }

        private void FindKeyInGrid()
        {
            if (!string.IsNullOrEmpty(p_Key))
            {
                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                {
                    if (IsKeyRow(dataGridView1.Rows[i]))
                    {
                        dataGridView1.Rows[i].Selected = true;
                        this.dataGridView1.CurrentCell = dataGridView1[p_Column, i];
                        break;
                    }
                }
            }
        }

        /// <summary>
        /// Reads the picked row into the fields the caller reads.
        /// </summary>
        protected virtual void Pick(DataGridViewRow row)
        {
            v_Key = row.Cells[p_Column].Value.ToString();
        }

        protected void dataGridView1_KeyDown(object sender, KeyEventArgs e)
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

        protected void dataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                if (dataGridView1.Rows.Count > 0 && dataGridView1.CurrentRow != null)
                {
                    Pick(dataGridView1.CurrentRow);
                }
            }
            catch (Exception ed)
            {
                MessageBox.Show(ed.Message.ToString());
            }
        }

        protected void dataGridView1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            v_KeyPressed = "DOUBLECLICK";
            this.Close();
        }

        protected void txtSearchStr_TextChanged(object sender, EventArgs e)
        {
            PopulateList();
        }

        protected void txtSearchStr_KeyDown(object sender, KeyEventArgs e)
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
