using System;
using System.Data;
using System.Windows.Forms;
using QuaraVexPal;
using QuaraVexBal;

namespace QuaraVex
{
    public partial class Help_AccountList : Form
    {
        int ascii = 0;
        bool v_txtSearchStrChanged = false;

        /// <summary>
        /// Set to "ENTER", "ESCAPE" or "DOUBLECLICK" just before closing. It stays empty if the
        /// form is closed any other way.
        /// </summary>
        public string v_KeyPressed = string.Empty;
        public string v_AccountCode = string.Empty;

        public string p_AccountCode = string.Empty;
        string p_ActGroupCode;

        PropertyCls Property = new PropertyCls();
        SelectFromMasterList ObjSml = new SelectFromMasterList();

        /// <summary>
        /// p_actgroupcode limits the list to one account group ("100206"), to several written as
        /// the callers quote them ("100201','100202"), or to none when it is null.
        /// </summary>
        public Help_AccountList(string p_accountcode, string p_actgroupcode)
        {
            InitializeComponent();

            p_AccountCode = p_accountcode;
            p_ActGroupCode = p_actgroupcode;
        }

        private void Help_AccountList_Load(object sender, EventArgs e)
        {
            PopulateAccountList();
            // Must run after PopulateAccountList, because it searches the rows that call has just
            // bound.
            FindAccountInGrid();
        }

        private void PopulateAccountList()
        {
            DataTable dt = new DataTable();

            Property.ACTGROUPCODE = p_ActGroupCode;
            Property.SEARCHKEY = txtSearchStr.Text;

            dt = this.ObjSml.Lov_Accounts(Property);
            // When the query returns no rows, the grid and title keep the previous results, so a
            // search that matches nothing leaves the last list on screen.
            if (dt.Rows.Count > 0)
            {
                this.Text = "Help Accounts  (" + dt.Rows.Count + " Records)";
                this.dataGridView1.DataSource = dt;
            }
        }

        private void FindAccountInGrid()
        {
            if (!string.IsNullOrEmpty(p_AccountCode))
            {
                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                {
                    // The first code that starts with the caller's text, ignoring case, is selected.
                    if (dataGridView1.Rows[i].Cells["ACCOUNTCODE"].Value.ToString().ToUpper().StartsWith(p_AccountCode.ToUpper()))
                    {
                        dataGridView1.Rows[i].Selected = true;
                        this.dataGridView1.CurrentCell = dataGridView1["ACCOUNTCODE", i];
                        break;
                    }
                }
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
            else
            {
                // Letters, digits, space and backspace typed on the grid go to the search box,
                // whose TextChanged handler narrows the list.
                v_txtSearchStrChanged = false;
                ascii = Convert.ToInt32(e.KeyCode);

                if (ascii == 8)
                {
                    // Backspace
                    if (txtSearchStr.Text.Trim().Length > 0)
                    {
                        txtSearchStr.Text = txtSearchStr.Text.Substring(0, txtSearchStr.Text.Length - 1);
                        v_txtSearchStrChanged = true;
                    }
                }
                else if (ascii == 32)
                {
                    // Spacebar
                    txtSearchStr.Text = txtSearchStr.Text + " ";
                    v_txtSearchStrChanged = true;
                }
                else if ((ascii >= 65 && ascii <= 90) || (ascii >= 97 && ascii <= 120))
                {
                    // A to Z
                    txtSearchStr.Text = txtSearchStr.Text + e.KeyCode.ToString();
                    v_txtSearchStrChanged = true;
                }
                else if (ascii >= 48 && ascii <= 57)
                {
                    // 0 to 9: Keys.D7 prints as "D7", so Substring(1,1) takes the digit.
                    txtSearchStr.Text = txtSearchStr.Text + e.KeyCode.ToString().Substring(1, 1);
                    v_txtSearchStrChanged = true;
                }

                if (v_txtSearchStrChanged)
                {
                    txtSearchStr.Focus();
                    // Puts the caret at the end of the text so that the next keystroke typed in
                    // the box appends to the search instead of replacing it.
                    this.txtSearchStr.Select(txtSearchStr.Text.Trim().Length, 0);
                }
            }
        }

        private void dataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                if (dataGridView1.CurrentRow != null)
                {
                    // Every selection change updates v_AccountCode, so after the dialog closes the
                    // caller reads the code of the last current row.
                    v_AccountCode = dataGridView1.CurrentRow.Cells["ACCOUNTCODE"].Value.ToString();
                }
            }
            catch (Exception ed)
            {
                MessageBox.Show(ed.Message.ToString());
            }
        }

        private void dataGridView1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            v_KeyPressed = "DOUBLECLICK";
            this.Close();
        }

        private void txtSearchStr_TextChanged(object sender, EventArgs e)
        {
            PopulateAccountList();
        }

        private void txtSearchStr_KeyDown(object sender, KeyEventArgs e)
        {
            try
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
                else if (e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
                {
                    // The grid must have focus before the key is sent, so that the queued arrow
                    // moves the grid's selection rather than the text box caret.
                    dataGridView1.Focus();
                    SendKeys.Send(e.KeyCode == Keys.Up ? "{UP}" : "{DOWN}");
                }
            }
            catch (Exception d)
            {
                MessageBox.Show(d.Message.ToString());
            }
        }
    }
}
