using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Excel = Microsoft.Office.Interop.Excel;

namespace QuaraVexBal
{
    /// <summary>
    /// Helpers shared by the forms and the business layer.
    /// </summary>
    public class Utility
    {
        /// <summary>
        /// The raw connection string: the "ConnectionString" setting of the program's App.config,
        /// as MyGlobals read it.
        /// </summary>
        public static string AppConnection
        {
            get { return MyGlobals.G_ConnectionString; }
        }

        /// <summary>
        /// True when the DataSet has a first table with at least one row.
        /// </summary>
        public static bool ValidateDataSet(DataSet p_DataSet)
        {
            return p_DataSet != null && p_DataSet.Tables.Count > 0 && p_DataSet.Tables[0].Rows.Count > 0;
        }

        /// <summary>
        /// True when a connection to the database opens. It touches no controls, so it can run on a
        /// worker thread.
        /// </summary>
        public static bool isConnectionAvailable()
        {
            try
            {
                using (SqlConnection conn = new SqlConnection(AppConnection))
                {
                    conn.Open();
                    return true;
                }
            }
            catch (Exception)
            {
                return false;
            }
        }

        static string[] x_Ones = { "Zero", "One", "Two", "Three", "Four", "Five", "Six", "Seven", "Eight", "Nine", "Ten",
                                   "Eleven", "Twelve", "Thirteen", "Fourteen", "Fifteen", "Sixteen", "Seventeen", "Eighteen", "Nineteen" };
        static string[] x_Tens = { "", "", "Twenty", "Thirty", "Forty", "Fifty", "Sixty", "Seventy", "Eighty", "Ninety" };

        /// <summary>
        /// An amount in words as the sales invoice prints it, in the Indian way (crore, lakh,
        /// thousand, hundred), each word after a space: 150050.75 gives " One Lakh Fifty Thousand
        /// Fifty and Seventy Five Paise Only", 0 gives " Zero Only".
        /// </summary>
        public static string Number2WordsConverter(decimal p_Amount)
        {
            p_Amount = Math.Round(p_Amount, 2);
            long v_Rupees = (long)Math.Truncate(p_Amount);
            int v_Paise = (int)((p_Amount - v_Rupees) * 100);
            string v_Words = v_Rupees > 0 ? Words(v_Rupees) : string.Empty;
            if (v_Paise > 0)
            {
                v_Words = v_Words + (v_Words.Length > 0 ? " and" : string.Empty) + Words(v_Paise) + " Paise";
            }
            return (v_Words.Length > 0 ? v_Words : " Zero") + " Only";
        }

        static string Words(long p_Number)
        {
            string v_Words = string.Empty;
            if (p_Number >= 10000000)
            {
                v_Words = Words(p_Number / 10000000) + " Crore";
                p_Number %= 10000000;
            }
            if (p_Number >= 100000)
            {
                v_Words += Words(p_Number / 100000) + " Lakh";
                p_Number %= 100000;
            }
            if (p_Number >= 1000)
            {
                v_Words += Words(p_Number / 1000) + " Thousand";
                p_Number %= 1000;
            }
            if (p_Number >= 100)
            {
                v_Words += " " + x_Ones[p_Number / 100] + " Hundred";
                p_Number %= 100;
            }
            if (p_Number >= 20)
            {
                v_Words += " " + x_Tens[p_Number / 10];
                p_Number %= 10;
            }
            if (p_Number > 0)
            {
                v_Words += " " + x_Ones[p_Number];
            }
            return v_Words;
        }

        /// <summary>
        /// The date typed into a picker, kept inside the financial year (a date before G_FYFROM
        /// becomes G_FYFROM, one after G_FYTO becomes G_FYTO), as the pickers show it: dd/MM/yyyy.
        /// </summary>
        public static string DateValidation(string p_Date)
        {
            DateTime v_Date = Convert.ToDateTime(p_Date);
            if (v_Date < Convert.ToDateTime(MyGlobals.G_FYFROM))
                v_Date = Convert.ToDateTime(MyGlobals.G_FYFROM);
            else if (v_Date > Convert.ToDateTime(MyGlobals.G_FYTO))
                v_Date = Convert.ToDateTime(MyGlobals.G_FYTO);
            return v_Date.ToString("dd/MM/yyyy");
        }

        /// <summary>
        /// Empties every text box on the control and on the controls inside it (panels, group
        /// boxes), as a screen does when it starts a new entry.
        /// </summary>
        public static void ClearTexBoxes(Control p_Control)
        {
            foreach (Control v_Control in p_Control.Controls)
            {
                if (v_Control is TextBox)
                    ((TextBox)v_Control).Clear();
                ClearTexBoxes(v_Control);
            }
        }

        /// <summary>
        /// Ending a cell edit removes the cell's editing box. When that box has the focus, Mono passes the
        /// focus to the form's first field, whose Enter handler on the entry screens starts a new bill or
        /// voucher in the middle of the edit; the grid keeps it instead, as on Windows.
        /// </summary>
        public static void KeepGridFocus(DataGridView p_Grid)
        {
            p_Grid.ControlRemoved += delegate(object sender, ControlEventArgs e)
            {
                if (p_Grid.FindForm().ActiveControl == e.Control)
                    p_Grid.Focus();
            };
        }

        /// <summary>
        /// Mono never raises CurrentCellDirtyStateChanged, so a value typed or ticked into a cell of the
        /// grid flags its row's isedited cell when the edit is committed.
        /// </summary>
        public static void FlagEditedRows(DataGridView p_Grid)
        {
            p_Grid.CellValueChanged += delegate(object sender, DataGridViewCellEventArgs e)
            {
                if (p_Grid.IsCurrentCellInEditMode && p_Grid.Columns[e.ColumnIndex].Name != "isedited")
                    p_Grid.Rows[e.RowIndex].Cells["isedited"].Value = true;
            };
        }

        /// <summary>
        /// Writes the grid to a new workbook through Excel and saves it under the file name given: the
        /// headings one to a row, a blank row, the column headings, then the rows; the sheet is named
        /// after the title. The progress bar moves with the rows.
        /// </summary>
        public static void Export2Excel(DataGridView p_Grid, string[] p_Headings, string p_FileName, string p_Title, ToolStripProgressBar p_ProgressBar)
        {
            Excel.Application xlApp = new Excel.Application();
            Excel.Workbook xlBook = xlApp.Workbooks.Add();
            Excel.Worksheet xlSheet = (Excel.Worksheet)xlBook.Worksheets.get_Item(1);
            xlSheet.Name = p_Title;
            WriteGrid(xlSheet, p_Grid, p_Headings, p_ProgressBar);
            xlBook.SaveAs(p_FileName);
            xlBook.Close(false);
            xlApp.Quit();
            MessageBox.Show("Excel file created as " + p_FileName, "message", MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// Writes the grid with its three headings to a new workbook and, when p_Visible, shows Excel
        /// with it for the user to look at and save.
        /// </summary>
        public static void Export2Excel1(DataGridView p_Grid, bool p_Visible, string p_Heading1, string p_Heading2, string p_Heading3, ToolStripProgressBar p_ProgressBar)
        {
            Excel.Application xlApp = new Excel.Application();
            Excel.Workbook xlBook = xlApp.Workbooks.Add();
            WriteGrid((Excel.Worksheet)xlBook.Worksheets.get_Item(1), p_Grid, new string[] { p_Heading1, p_Heading2, p_Heading3 }, p_ProgressBar);
            xlApp.Visible = p_Visible;
        }

        /// <summary>The visible columns of the grid, as the user sees them.</summary>
        private static void WriteGrid(Excel.Worksheet p_Sheet, DataGridView p_Grid, string[] p_Headings, ToolStripProgressBar p_ProgressBar)
        {
            int x_Row = 1, x_Col;
            foreach (string x_Heading in p_Headings)
                p_Sheet.Cells[x_Row++, 1] = x_Heading;
            x_Row++;

            x_Col = 1;
            foreach (DataGridViewColumn x_Column in p_Grid.Columns)
                if (x_Column.Visible)
                    p_Sheet.Cells[x_Row, x_Col++] = x_Column.HeaderText;

            p_ProgressBar.Minimum = 0;
            p_ProgressBar.Maximum = p_Grid.Rows.Count;
            p_ProgressBar.Value = 0;
            foreach (DataGridViewRow x_GridRow in p_Grid.Rows)
            {
                if (x_GridRow.IsNewRow)
                    continue;
                x_Row++;
                x_Col = 1;
                foreach (DataGridViewColumn x_Column in p_Grid.Columns)
                    if (x_Column.Visible)
                        p_Sheet.Cells[x_Row, x_Col++] = x_GridRow.Cells[x_Column.Index].Value;
                p_ProgressBar.Value++;
            }
            p_ProgressBar.Value = 0;
        }
    }
}
