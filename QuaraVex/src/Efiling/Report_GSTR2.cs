/*
 * Lets the user pick a month, loads that month's purchase figures through the business layer and
 * shows them in two grids, an HSN summary and per-invoice HSN details, each with a Total row added
 * at the end. The chosen month and a year taken from the financial-year bounds are kept in x_month
 * and x_year. They are set on load and on each committed month change, and both Show and Excel
 * read them. Excel is enabled only after Show finds rows. The export copies whatever the two grids
 * currently hold into a new workbook through Excel interop, saves it, then releases the COM
 * objects.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using QuaraVexBal;

namespace QuaraVex.Efiling
{
    public partial class Report_GSTR2 : System.Windows.Forms.Form
    {
        private QuaraVexPal.PropertyCls Property = new QuaraVexPal.PropertyCls();
        private QuaraVexBal.SelectFromMasterList ObjSml = new QuaraVexBal.SelectFromMasterList();
        /// <summary>
        /// x_month is the combo's SelectedIndex plus one. x_year is the year of G_FYFROM for months
        /// above 3 and the year of G_FYTO for months 1 to 3. For example, if G_FYFROM falls in year
        /// Y and G_FYTO in Y+1, month 5 gives Y and month 2 gives Y+1.
        /// </summary>
        private int x_month, x_year;
        public Report_GSTR2()
        {
            InitializeComponent();
        }

        private void Report_GSTR3b_Load(object sender, EventArgs e)
        {
            ddlMonth.DataSource = Enum.GetValues(typeof(MyGlobals.MonthEnum));
            // Preselects the month before the current one. In month 1 the index wraps to 11, so
            // x_month is 12; in month 5 the index is 3, so x_month is 4.
            ddlMonth.SelectedIndex = (DateTime.Today.Month == 1) ? 11 : DateTime.Today.Month - 2;
            x_month = ddlMonth.SelectedIndex + 1;
            // The same year rule is repeated in ddlMonth_SelectionChangeCommitted, so the two
            // copies must be changed together.
            if (x_month > 3)
                x_year = Convert.ToDateTime(MyGlobals.G_FYFROM).Year;
            else
                x_year = Convert.ToDateTime(MyGlobals.G_FYTO).Year;
            btnExcel.Enabled = false;
        }

        private void ddlMonth_SelectionChangeCommitted(object sender, EventArgs e)
        {
            x_month = ddlMonth.SelectedIndex + 1;
            if (x_month > 3)
                x_year = Convert.ToDateTime(MyGlobals.G_FYFROM).Year;
            else
                x_year = Convert.ToDateTime(MyGlobals.G_FYTO).Year;
            // Binds empty tables with the grids' columns so figures from the last month are not
            // shown for the new one. Export stays off until Show is pressed again.
            dataGridViewHSN.DataSource = InitdataGridViewHSN();
            dataGridViewHSNDetails.DataSource = InitdataGridViewHSNDetails();
            btnExcel.Enabled = false;
        }
        /// <summary>
        /// Builds an empty table whose column names line up with the HSN grid columns'
        /// DataPropertyName values, so binding it leaves the grid with no rows.
        /// </summary>
        private DataTable InitdataGridViewHSN()
        {
            DataTable dt;


            dt = new DataTable
            {
                Columns = { 
                            { "hsncode",            typeof(string) },
                            {"hsndesc", typeof(string)}, 
                            { "UQC",               typeof(string) },
                            { "TotalQty",                typeof(decimal) },
                            {"TotalValue",typeof(decimal)},
                            {"taxablevalue",typeof(decimal)},
                            {"igstamt",typeof(decimal)},
                            {"cgstamt",typeof(decimal)},
                            {"sgstamt",typeof(decimal)},
                            {"cessamt",typeof(decimal)},                            
                }
            };
            return dt;
        }
        /// <summary>
        /// Empty counterpart for the details grid. Its names follow that grid's DataPropertyName
        /// values in the same order.
        /// </summary>
        private DataTable InitdataGridViewHSNDetails()
        {
            DataTable dt;

            dt = new DataTable
            {
                Columns = { 
                  { "AccountName",            typeof(string) },
                            {"gstin", typeof(string)}, 
                            { "billno",               typeof(string) },
                            { "Transdate",                typeof(DateTime) },
                            {"invoiceno",typeof(string)},
                            {"Invoicedate",typeof(DateTime)},
                            {"hsncode",typeof(string)},
                            {"gst",typeof(decimal)},
                            {"Cases",typeof(decimal)},
                            {"Qty",typeof(decimal)},
                            {"taxablevalue",typeof(decimal)},
                            {"discamt",typeof(decimal)},
                            {"cgstamt",typeof(decimal)},
                            {"sgstamt",typeof(decimal)},
                            {"igstamt",typeof(decimal)},
                            {"cessamt",typeof(decimal)},
                            {"cessamt2",typeof(decimal)},
                            {"TotalValue",typeof(decimal)},
                            {"RndDiff",typeof(decimal)},
                            
                }
            };
            return dt;
        }
        private void btnShow_Click(object sender, EventArgs e)
        {
            DataSet ds = new DataSet();
            Property.FY = MyGlobals.G_FY;
            Property.MONTHNO = x_month.ToString();
            Property.YEAR = x_year.ToString();
            // The returned set is read as two tables: index 0 feeds the HSN grid and index 1 feeds
            // the details grid. Their column ordinals decide which columns are totalled below.
            ds = ObjSml.Efile_GSTR2(Property);
            if (ds.Tables[0].Rows.Count > 0 || ds.Tables[1].Rows.Count > 0)
            {
                if (ds.Tables[0].Rows.Count > 0)
                {
                    decimal[] TotalValues;
                    // Totals are indexed by column ordinal. Only ordinals 3 and up are summed, so
                    // the first three columns are never added. Blank or whitespace cells count as
                    // 0. For example, "10.5", "" and "4" in one column sum to 14.5.
                    TotalValues = new decimal[(int)ds.Tables[0].Columns.Count];
                    for (int x = 0; x < ds.Tables[0].Rows.Count; x++)
                    {
                        for (int y = 3; y < ds.Tables[0].Columns.Count; y++)
                        {
                            TotalValues[y] = TotalValues[y] + Convert.ToDecimal(ds.Tables[0].Rows[x][y].ToString().Trim().Length > 0 ? ds.Tables[0].Rows[x][y].ToString() : "0");
                        }
                    }
                    // The Total row is added only after summing, so it is never counted in its own
                    // totals. Its label goes in hsncode, and each sum is written back as a string
                    // into ordinals 3 and up.
                    ds.Tables[0].Rows.Add();
                    ds.Tables[0].Rows[ds.Tables[0].Rows.Count - 1]["hsncode"] = "Total";
                    for (int y = 3; y < ds.Tables[0].Columns.Count; y++)
                    {
                        ds.Tables[0].Rows[ds.Tables[0].Rows.Count - 1][y] = TotalValues[y].ToString();
                    }
                    dataGridViewHSN.DataSource = ds.Tables[0];
                }
                if (ds.Tables[1].Rows.Count > 0)
                {
                    decimal[] TotalValues;
                    TotalValues = new decimal[(int)ds.Tables[1].Columns.Count];
                    for (int x = 0; x < ds.Tables[1].Rows.Count; x++)
                    {
                        // In the details table, ordinals 0 to 8 are left out of the totals, and
                        // the Total label goes in billno instead of hsncode.
                        for (int y = 9; y < ds.Tables[1].Columns.Count; y++)
                        {
                            TotalValues[y] = TotalValues[y] + Convert.ToDecimal(ds.Tables[1].Rows[x][y].ToString().Trim().Length > 0 ? ds.Tables[1].Rows[x][y].ToString() : "0");
                        }
                    }
                    ds.Tables[1].Rows.Add();
                    ds.Tables[1].Rows[ds.Tables[1].Rows.Count - 1]["billno"] = "Total";
                    for (int y = 9; y < ds.Tables[1].Columns.Count; y++)
                    {
                        ds.Tables[1].Rows[ds.Tables[1].Rows.Count - 1][y] = TotalValues[y].ToString();
                    }
                    dataGridViewHSNDetails.DataSource = ds.Tables[1];
                }
                // Reached when either table has rows, even if the other is empty.
                btnExcel.Enabled = true;
            }
            else
            {
                MessageBox.Show("No data found for selected month", "message", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
        }
        private void dataGridViewHSN_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // Draws a 1-based row number in the row header, zero-padded to the digit count of
            // RowCount. With 120 rows, row 7 is drawn as "007".
            string rowIndex = (e.RowIndex + 1).ToString();
            while (rowIndex.Length < dataGridViewHSN.RowCount.ToString().Length) { rowIndex = "0" + rowIndex; }
            SizeF size = e.Graphics.MeasureString(rowIndex, Font);
            // The header only widens, to the measured text width plus 20, and never shrinks back.
            if (dataGridViewHSN.RowHeadersWidth < (int)(size.Width + 20))
                dataGridViewHSN.RowHeadersWidth = (int)(size.Width + 20);
            Brush b = SystemBrushes.ControlText;
            e.Graphics.DrawString(rowIndex, this.Font, b, e.RowBounds.Location.X + 15, e.RowBounds.Location.Y + ((e.RowBounds.Height - size.Height) / 2));
        } 

        private void button1_Click(object sender, EventArgs e)
        {
            // Both buttons are disabled during the export. The finally block re-enables only Show,
            // so Excel stays off until Show runs again.
            btnExcel.Text = "Wait...";
            btnExcel.Enabled = false;
            btnShow.Enabled = false;
            try
            {
                int i = 0;
                int j = 0;
                int excelsheet = 1;
                string outputfilename, outputfilename_full;
                // The name joins the month combo's text with x_year, and the file is written to a
                // fixed folder.
                outputfilename = "GSTR2_" + ddlMonth.Text + x_year.ToString() + ".xls";
                outputfilename_full = @"c:\asplreports\GST_Reports\" + outputfilename;

                Microsoft.Office.Interop.Excel.Application excel;
                Microsoft.Office.Interop.Excel.Workbook workBook;
                Microsoft.Office.Interop.Excel.Worksheet worKsheeT;

                object missingValue = System.Reflection.Missing.Value;
                excel = new Microsoft.Office.Interop.Excel.Application();
                workBook = excel.Workbooks.Add(missingValue);
                worKsheeT = (Microsoft.Office.Interop.Excel.Worksheet)workBook.Worksheets.get_Item(1);
                string applicationName = worKsheeT.Name.ToString();

                excelsheet = 1;
                i = j = 0;

                // Adding with all arguments missing inserts the new sheet before the active one.
                // Because hsn is added after hsndetails, it comes first in the finished workbook.
                Microsoft.Office.Interop.Excel.Worksheet worksheet = (Microsoft.Office.Interop.Excel.Worksheet)workBook.Worksheets.Add(missingValue, missingValue, missingValue, missingValue);
                worksheet.Name = "hsndetails";
                for (j = 0; j <= dataGridViewHSNDetails.ColumnCount - 1; j++)
                {
                    // Row 1 holds the headers. ColumnCount includes the hidden columns, so those
                    // are exported as well.
                    worksheet.Cells[i + 1, j + 1] = dataGridViewHSNDetails.Columns[j].HeaderText;
                }

                for (i = 0; i <= dataGridViewHSNDetails.RowCount - 1; i++)
                {
                    // excelsheet is the Excel row number. Grid row i lands on Excel row i + 2,
                    // below the header. Cells are written one at a time.
                    excelsheet = excelsheet + 1;

                    for (j = 0; j <= dataGridViewHSNDetails.ColumnCount - 1; j++)
                    {
                        DataGridViewCell cell = dataGridViewHSNDetails[j, i];
                        worksheet.Cells[excelsheet, j + 1] = cell.Value;
                    }
                }

                excelsheet = 1;
                i = j = 0;
                Microsoft.Office.Interop.Excel.Worksheet worksheet2 = (Microsoft.Office.Interop.Excel.Worksheet)workBook.Worksheets.Add(missingValue, missingValue, missingValue, missingValue);
                worksheet2.Name = "hsn";

                for (j = 0; j <= dataGridViewHSN.ColumnCount - 1; j++)
                {
                    worksheet2.Cells[i + 1, j + 1] = dataGridViewHSN.Columns[j].HeaderText;
                }

                for (i = 0; i <= dataGridViewHSN.RowCount - 1; i++)
                {
                    excelsheet = excelsheet + 1;
                    for (j = 0; j <= dataGridViewHSN.ColumnCount - 1; j++)
                    {
                        DataGridViewCell cell = dataGridViewHSN[j, i];
                        worksheet2.Cells[excelsheet, j + 1] = cell.Value;
                    }
                }
                // The sheets the new workbook began with, however many, stand at its end after the
                // hsndetails sheet, because added sheets were placed before them.
                while (workBook.Sheets[workBook.Sheets.Count].Name != "hsndetails")
                    workBook.Sheets[workBook.Sheets.Count].Delete();
                // Saves in the xlWorkbookNormal format with exclusive access, then closes the
                // workbook and quits Excel before the wrappers are released.
                workBook.SaveAs(outputfilename_full, Microsoft.Office.Interop.Excel.XlFileFormat.xlWorkbookNormal, missingValue, missingValue, missingValue, missingValue, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlExclusive, missingValue, missingValue, missingValue, missingValue, missingValue);
                workBook.Close(true, missingValue, missingValue);
                excel.Quit();

                // Releases run from the sheets to the workbook to the application, the reverse of
                // the order they were obtained.
                releaseObject(worksheet2);
                releaseObject(worksheet);
                releaseObject(workBook);
                releaseObject(excel);
                MessageBox.Show("Excel file created as " + outputfilename_full);

            }

            finally
            {
                btnShow.Enabled = true;
                btnExcel.Text = "&Excel";
            }

        }
        /// <summary>
        /// Releases the COM wrapper for one Excel object so the Excel process is not held open by
        /// this form; an object that is not a COM object has nothing to release. A failure is shown
        /// to the user instead of being thrown.
        /// </summary>
        private void releaseObject(object obj)
        {
            try
            {
                if (System.Runtime.InteropServices.Marshal.IsComObject(obj)) System.Runtime.InteropServices.Marshal.ReleaseComObject(obj);
                // Setting obj to null clears only this method's parameter, not the caller's
                // variable.
                obj = null;
            }
            catch (Exception ex)
            {
                obj = null;
                MessageBox.Show("Exception Occured while releasing object " + ex.ToString());
            }
            finally
            {
                // Runs after every release, whether or not it failed.
                GC.Collect();
            }
        }


    }
}
