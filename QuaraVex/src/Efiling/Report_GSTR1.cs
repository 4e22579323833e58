/*
 * Shows one month's GSTR-1 data in seven grids and exports it to Excel. On load and on each
 * committed month change, the form works out x_month and x_year from the drop-down and the global
 * financial-year bounds; a month change also rebinds every grid to an empty typed table and
 * disables export. Show passes those values, with the financial year, state code and x_maxlimit,
 * to SelectFromMasterList.Efile_GSTR1 and binds each non-empty result table to its grid, which
 * enables the Excel button. The Excel button writes every grid to a new workbook through Excel
 * interop, and two further handlers push grid data into a template workbook beside the executable,
 * one through OLE DB and one through the clipboard. Each grid draws a zero-padded row number in
 * its row header as it paints.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Runtime.InteropServices;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using QuaraVexBal;
using QuaraVexPal;

namespace QuaraVex.Efiling
{
    public partial class Report_GSTR1 : Form
    {
        /// <summary>
        /// One parameter object is reused for every query; btnShow_Click overwrites its FY,
        /// MONTHNO, YEAR, MAXLIMIT and STATECODE before each call to Efile_GSTR1.
        /// </summary>
        PropertyCls Property = new PropertyCls();
        SelectFromMasterList ObjSml = new SelectFromMasterList();
        /// <summary>
        /// Passed unchanged as Property.MAXLIMIT on every Show; nothing in this form changes it.
        /// </summary>
        decimal x_maxlimit = 250000;
        /// <summary>
        /// x_month is 1 to 12, taken from the drop-down index; x_year is the calendar year that
        /// month falls in within the current financial year. Load and every committed month change
        /// set both, and Show and the Excel file name read them.
        /// </summary>
        int x_month, x_year;

        public Report_GSTR1()
        {
            // InitializeComponent builds the tabs, grids and buttons and attaches every event
            // handler in this class, Load included.
            InitializeComponent();
        }

        //DATATABLE B2B
        DataTable InitdataGridViewB2B()
        {
            // Column names match the DataPropertyName values of the B2B grid columns, so binding
            // this empty table gives the grid its columns with no rows; the month-change handler
            // uses it to clear the grid.
            var dt = new DataTable
            {
                Columns =
                {
                    { "gstin", typeof( string ) },
                    { "accountname", typeof( string ) },
                    { "billno", typeof( string ) },
                    { "Transdate", typeof( DateTime ) },
                    { "billamt", typeof( decimal ) },
                    { "PlaceOfSupply", typeof( string ) },
                    { "ReverseCharge", typeof( string ) },
                    { "ApplicablePercOfTaxRate", typeof( decimal ) },
                    { "InvoiceType", typeof( string ) },
                    { "ECommerceGSTIN", typeof( string ) },
                    { "gst", typeof( decimal ) },
                    { "taxablevalue", typeof( decimal ) },
                    { "cessamt", typeof( decimal ) }
                }
            };
            return dt;
        }

        //DATATABLE B2CL
        DataTable InitdataGridViewB2CL()
        {
            // Ten columns that mirror the B2CL grid's bindings; it carries no GSTIN or account
            // name, unlike the B2B table.
            var dt = new DataTable
            {
                Columns =
                {
                    { "billno", typeof( string ) },
                    { "Transdate", typeof( DateTime ) },
                    { "billamt", typeof( decimal ) },
                    { "PlaceOfSupply", typeof( string ) },                    
                    { "ApplicablePercOfTaxRate", typeof( decimal ) },
                    { "gst", typeof( decimal ) },
                    { "taxablevalue", typeof( decimal ) },
                    { "cessamt", typeof( decimal ) },
                    { "ECommerceGSTIN", typeof( string ) },
                    { "SalefromBondedWH", typeof( string ) }
                }
            };
            return dt;
        }

        //DATATABLE B2CS
        DataTable InitdataGridViewB2CS()
        {
            // Seven columns that mirror the B2CS grid's bindings.
            var dt = new DataTable
            {
                Columns =
                {
                    { "InvType", typeof( string ) },
                    { "PlaceOfSupply", typeof( string ) },                    
                    { "ApplicablePercOfTaxRate", typeof( decimal ) },
                    { "gst", typeof( decimal ) },
                    { "taxablevalue", typeof( decimal ) },
                    { "cessamt", typeof( decimal ) },
                    { "ECommerceGSTIN", typeof( string ) }
                }
            };
            return dt;
        }

        //DATATABLE CDNR
        DataTable InitdataGridViewCDNR()
        {
            // Fifteen columns, one for each CDNR grid column, with both the original document date
            // and the note date typed as DateTime.
            var dt = new DataTable
            {
                Columns =
                {
                    { "GSTINUINofRecipient", typeof( string ) },
                    { "accountname", typeof( string ) },
                    { "InvoiceAdvanceReceiptNumber", typeof( string ) },
                    { "InvoiceAdvanceReceiptdate", typeof( DateTime ) },
                    { "NoteRefundVoucherNumber", typeof( string ) },
                    { "NoteRefundVoucherdate", typeof( DateTime ) },
                    { "DocumentType", typeof( string ) },
                    { "ReasonForIssuingdocument", typeof( string ) },
                    { "PlaceOfSupply", typeof( string ) },
                    { "NoteRefundVoucherValue", typeof( string ) },
                    { "ApplicablePercOfTaxRate", typeof( decimal ) },
                    { "gst", typeof( decimal ) },
                    { "taxablevalue", typeof( decimal ) },
                    { "cessamt", typeof( decimal ) },
                    { "PreGST", typeof( string ) }
                }
            };
            return dt;

        }

        //DATATABLE HSN
        DataTable InitdataGridViewHSN()
        {
            // Ten columns matching the HSN grid; the quantity and every tax amount are decimal.
            var dt = new DataTable
            {
                Columns =
                {
                    { "hsncode", typeof( string ) },
                    { "hsndesc", typeof( string ) },
                    { "UQC", typeof( string ) },
                    { "TotalQty", typeof( decimal ) },
                    { "TotalValue", typeof( decimal ) },
                    { "taxablevalue", typeof( decimal ) },
                    { "igstamt", typeof( decimal ) },
                    { "cgstamt", typeof( decimal ) },                    
                    { "sgstamt", typeof( decimal ) },
                    { "cessamt", typeof( decimal ) }
                }
            };
            return dt;
        }

        //DATATABLE EXEMP
        DataTable InitdataGridViewEXEMP()
        {
            // Carries a taxablevalue column as well as the four columns the EXEMP grid binds.
            var dt = new DataTable
            {
                Columns =
                {
                    { "Description", typeof( string ) },
                    { "NilRatedSupplies", typeof( decimal ) },
                    { "Exempted", typeof( decimal ) },
                    { "taxablevalue", typeof( decimal ) },
                    { "NonGSTsupplies", typeof( decimal ) }
                }
            };
            return dt;
        }

        //DATATABLE DOCS
        DataTable InitdataGridViewDOCS()
        {
            // The serial-number bounds are strings; TotalNumber and Cancelled are int counts.
            var dt = new DataTable
            {
                Columns =
                {
                    { "NatureofDocument", typeof( string ) },
                    { "SrNoFrom", typeof( string ) },
                    { "SrNoTo", typeof( string ) },
                    { "TotalNumber", typeof( int ) },
                    { "Cancelled", typeof( int ) }
                }
            };
            return dt;
        }

        //FORM LOAD
        private void Report_GSTR3b_Load(object sender, EventArgs e)
        {

            // The code later turns SelectedIndex + 1 into a month number, so MonthEnum must list
            // the months in calendar order starting with January.
            ddlMonth.DataSource = Enum.GetValues(typeof(MyGlobals.MonthEnum));
            // Preselects the previous calendar month: in January it picks index 11 (December),
            // otherwise Month - 2. For example, a current month of 5 gives index 3, which is month
            // 4.
            ddlMonth.SelectedIndex = (DateTime.Today.Month == 1) ? 11 : DateTime.Today.Month - 2;

            x_month = ddlMonth.SelectedIndex + 1;
            // Months 1 to 3 take the year of G_FYTO and months 4 to 12 the year of G_FYFROM. With
            // a financial year running from year Y into Y+1, month 2 gives Y+1 and month 11 gives
            // Y. Convert.ToDateTime throws if the global string does not parse.
            if (x_month <= 3)
            {
                x_year = Convert.ToDateTime(MyGlobals.G_FYTO).Year;
            }
            else
            {
                x_year = Convert.ToDateTime(MyGlobals.G_FYFROM).Year;
            }
            // The grids are not bound here; they stay empty until a month change or Show.
            btnExcel.Enabled = false;
        }

        //DROPDOWN MONTH SELECTIONCHANGED
        private void ddlMonth_SelectionChangeCommitted(object sender, EventArgs e)
        {
            // SelectionChangeCommitted fires only for user selections, not for the SelectedIndex
            // assignment in Load, so Load repeats this same year calculation itself.
            x_month = ddlMonth.SelectedIndex + 1;
            if (x_month <= 3)
            {
                x_year = Convert.ToDateTime(MyGlobals.G_FYTO).Year;
            }
            else
            {
                x_year = Convert.ToDateTime(MyGlobals.G_FYFROM).Year;
            }

            // Rebinding every grid to an empty typed table removes the previous month's rows as
            // soon as the month changes.
            dataGridViewB2B.DataSource = InitdataGridViewB2B();
            dataGridViewB2CL.DataSource = InitdataGridViewB2CL();
            dataGridViewB2CS.DataSource = InitdataGridViewB2CS();
            dataGridViewCDNR.DataSource = InitdataGridViewCDNR();
            dataGridViewHSN.DataSource = InitdataGridViewHSN();
            dataGridViewEXEMP.DataSource = InitdataGridViewEXEMP();
            dataGridViewDOCS.DataSource = InitdataGridViewDOCS();

            // Export stays off until Show is run for the new month and returns data.
            btnExcel.Enabled = false;
        }

        //SHOW BUTTON CLICKED
        private void btnShow_Click(object sender, EventArgs e)
        {
            DataSet dsfinal = new DataSet();
            Property.FY = MyGlobals.G_FY;
            Property.MONTHNO = x_month.ToString();
            Property.YEAR = x_year.ToString();
            Property.MAXLIMIT = x_maxlimit;
            Property.STATECODE=MyGlobals.G_STATECODE;
            // Result tables are read by position: 0 B2B, 1 B2CL, 2 B2CS, 3 CDNR, 4 HSN, 5 EXEMP, 6
            // DOCS. The set must hold at least seven tables, or the indexing below throws, and
            // nothing in this handler catches it.
            dsfinal = ObjSml.Efile_GSTR1(Property);


            // Any one section with rows enables export; the message appears only when all seven
            // tables are empty.
            if (dsfinal.Tables[0].Rows.Count > 0 || dsfinal.Tables[1].Rows.Count > 0 || dsfinal.Tables[2].Rows.Count > 0 || dsfinal.Tables[3].Rows.Count > 0 || dsfinal.Tables[4].Rows.Count > 0 || dsfinal.Tables[5].Rows.Count > 0 || dsfinal.Tables[6].Rows.Count > 0)
            {
                // A grid is rebound only when its table has rows. An empty section leaves the
                // grid's current source in place, which after a month change is the empty typed
                // table.
                if (dsfinal.Tables[0].Rows.Count > 0)
                {
                    dataGridViewB2B.DataSource = dsfinal.Tables[0];
                }
                if (dsfinal.Tables[1].Rows.Count > 0)
                {
                    dataGridViewB2CL.DataSource = dsfinal.Tables[1];
                }
                if (dsfinal.Tables[2].Rows.Count > 0)
                {
                    dataGridViewB2CS.DataSource = dsfinal.Tables[2];
                }
                if (dsfinal.Tables[3].Rows.Count > 0)
                {
                    dataGridViewCDNR.DataSource = dsfinal.Tables[3];
                }
                if (dsfinal.Tables[4].Rows.Count > 0)
                {
                    dataGridViewHSN.DataSource = dsfinal.Tables[4];
                }
                if (dsfinal.Tables[5].Rows.Count > 0)
                {
                    dataGridViewEXEMP.DataSource = dsfinal.Tables[5];
                }
                if (dsfinal.Tables[6].Rows.Count > 0)
                {
                    dataGridViewDOCS.DataSource = dsfinal.Tables[6];
                }

                btnExcel.Enabled = true;
            }
            else
            {
                MessageBox.Show("No data found for selected month", "message", MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
           
        }

        private void dataGridViewB2B_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            // Row numbers are 1-based and left-padded with zeros to the digit count of RowCount.
            // For example, with 150 rows the seventh row shows "007".
            string x_RowIdx = (e.RowIndex + 1).ToString();
            while (x_RowIdx.Length < dataGridViewB2B.RowCount.ToString().Length)
            {
                x_RowIdx = "0" + x_RowIdx;
            }

            SizeF x_SizePost = e.Graphics.MeasureString(x_RowIdx, this.Font);
            // Widens the row header to the text width plus 20 pixels. It only ever grows, so the
            // header keeps its width when a later binding has fewer rows.
            if (dataGridViewB2B.RowHeadersWidth < (int)(x_SizePost.Width + 20)) dataGridViewB2B.RowHeadersWidth = (int)(x_SizePost.Width + 20);

            Brush x_BrPost = SystemBrushes.ControlText;

            // The number is drawn 15 pixels in from the row's left edge and centred vertically at
            // (row height - text height) / 2. For example, a 22-pixel row with 13-pixel text gives
            // an offset of 4.5.
            e.Graphics.DrawString(x_RowIdx, this.Font, x_BrPost, e.RowBounds.Location.X + 15, e.RowBounds.Location.Y + ((e.RowBounds.Height - x_SizePost.Height) / 2));
        }

        /// <summary>
        /// Same numbering as the B2B handler, padded against the B2CL grid's own RowCount.
        /// </summary>
        private void dataGridViewB2CL_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            string x_RowIdx = (e.RowIndex + 1).ToString();
            while (x_RowIdx.Length < dataGridViewB2CL.RowCount.ToString().Length)
            {
                x_RowIdx = "0" + x_RowIdx;
            }

            SizeF x_SizePost = e.Graphics.MeasureString(x_RowIdx, this.Font);
            if (dataGridViewB2CL.RowHeadersWidth < (int)(x_SizePost.Width + 20)) dataGridViewB2CL.RowHeadersWidth = (int)(x_SizePost.Width + 20);

            Brush x_BrPost = SystemBrushes.ControlText;

            e.Graphics.DrawString(x_RowIdx, this.Font, x_BrPost, e.RowBounds.Location.X + 15, e.RowBounds.Location.Y + ((e.RowBounds.Height - x_SizePost.Height) / 2));
        }

        /// <summary>
        /// Same numbering, padded against the HSN grid's RowCount.
        /// </summary>
        private void dataGridViewHSN_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            string x_RowIdx = (e.RowIndex + 1).ToString();
            while (x_RowIdx.Length < dataGridViewHSN.RowCount.ToString().Length)
            {
                x_RowIdx = "0" + x_RowIdx;
            }

            SizeF x_SizePost = e.Graphics.MeasureString(x_RowIdx, this.Font);
            if (dataGridViewHSN.RowHeadersWidth < (int)(x_SizePost.Width + 20)) dataGridViewHSN.RowHeadersWidth = (int)(x_SizePost.Width + 20);

            Brush x_BrPost = SystemBrushes.ControlText;

            e.Graphics.DrawString(x_RowIdx, this.Font, x_BrPost, e.RowBounds.Location.X + 15, e.RowBounds.Location.Y + ((e.RowBounds.Height - x_SizePost.Height) / 2));
        }

        /// <summary>
        /// Same numbering, padded against the B2CS grid's RowCount.
        /// </summary>
        private void dataGridViewB2CS_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            string x_RowIdx = (e.RowIndex + 1).ToString();
            while (x_RowIdx.Length < dataGridViewB2CS.RowCount.ToString().Length)
            {
                x_RowIdx = "0" + x_RowIdx;
            }

            SizeF x_SizePost = e.Graphics.MeasureString(x_RowIdx, this.Font);
            if (dataGridViewB2CS.RowHeadersWidth < (int)(x_SizePost.Width + 20)) dataGridViewB2CS.RowHeadersWidth = (int)(x_SizePost.Width + 20);

            Brush x_BrPost = SystemBrushes.ControlText;

            e.Graphics.DrawString(x_RowIdx, this.Font, x_BrPost, e.RowBounds.Location.X + 15, e.RowBounds.Location.Y + ((e.RowBounds.Height - x_SizePost.Height) / 2));
        }

        /// <summary>
        /// Same numbering, padded against the CDNR grid's RowCount.
        /// </summary>
        private void dataGridViewCDNR_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            string x_RowIdx = (e.RowIndex + 1).ToString();
            while (x_RowIdx.Length < dataGridViewCDNR.RowCount.ToString().Length)
            {
                x_RowIdx = "0" + x_RowIdx;
            }

            SizeF x_SizePost = e.Graphics.MeasureString(x_RowIdx, this.Font);
            if (dataGridViewCDNR.RowHeadersWidth < (int)(x_SizePost.Width + 20)) dataGridViewCDNR.RowHeadersWidth = (int)(x_SizePost.Width + 20);

            Brush x_BrPost = SystemBrushes.ControlText;

            e.Graphics.DrawString(x_RowIdx, this.Font, x_BrPost, e.RowBounds.Location.X + 15, e.RowBounds.Location.Y + ((e.RowBounds.Height - x_SizePost.Height) / 2));
        }

        /// <summary>
        /// Same numbering, padded against the EXEMP grid's RowCount.
        /// </summary>
        private void dataGridViewEXEMP_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            string x_RowIdx = (e.RowIndex + 1).ToString();
            while (x_RowIdx.Length < dataGridViewEXEMP.RowCount.ToString().Length)
            {
                x_RowIdx = "0" + x_RowIdx;
            }

            SizeF x_SizePost = e.Graphics.MeasureString(x_RowIdx, this.Font);
            if (dataGridViewEXEMP.RowHeadersWidth < (int)(x_SizePost.Width + 20)) dataGridViewEXEMP.RowHeadersWidth = (int)(x_SizePost.Width + 20);

            Brush x_BrPost = SystemBrushes.ControlText;

            e.Graphics.DrawString(x_RowIdx, this.Font, x_BrPost, e.RowBounds.Location.X + 15, e.RowBounds.Location.Y + ((e.RowBounds.Height - x_SizePost.Height) / 2));
        }

        /// <summary>
        /// Same numbering, padded against the DOCS grid's RowCount.
        /// </summary>
        private void dataGridViewDOCS_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            string x_RowIdx = (e.RowIndex + 1).ToString();
            while (x_RowIdx.Length < dataGridViewDOCS.RowCount.ToString().Length)
            {
                x_RowIdx = "0" + x_RowIdx;
            }

            SizeF x_SizePost = e.Graphics.MeasureString(x_RowIdx, this.Font);
            if (dataGridViewDOCS.RowHeadersWidth < (int)(x_SizePost.Width + 20)) dataGridViewDOCS.RowHeadersWidth = (int)(x_SizePost.Width + 20);

            Brush x_BrPost = SystemBrushes.ControlText;

            e.Graphics.DrawString(x_RowIdx, this.Font, x_BrPost, e.RowBounds.Location.X + 15, e.RowBounds.Location.Y + ((e.RowBounds.Height - x_SizePost.Height) / 2));
        }

        //DIRECT PASTE TO GSTR-1 WB
        private void btnPrint_Click(object sender, EventArgs e)
        {
            // The template workbook is expected in the directory of the executing assembly;
            // nothing here creates it.
            string myData = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\GSTR1_Excel_Workbook_Template-V1.2.xlsx";
            // ACE OLE DB treats the workbook as a database. HDR=YES makes row 1 the column names,
            // and IMEX=0 with READONLY=FALSE opens it for writing, so each INSERT adds a row to
            // the named sheet.
            string sourceconnection1 = string.Format("Provider=Microsoft.ACE.OLEDB.12.0;Data Source={0};Extended Properties='Excel 12.0;HDR=YES;IMEX=0;READONLY=FALSE'", myData);
            try
            {
                using (OleDbConnection sConnection1 = new OleDbConnection(sourceconnection1))
                {
                    sConnection1.Open();

                    if (dataGridViewB2B.Rows.Count > 0)
                    {
                        foreach (DataGridViewRow newDataRowSale in dataGridViewB2B.Rows)
                        {
                            // [b2b$] addresses the sheet named b2b. The eleven values go to the
                            // sheet's columns by position, so the template sheet needs eleven
                            // columns in this order. The grid's account-name and
                            // ApplicablePercOfTaxRate columns are not sent.
                            var command = new OleDbCommand("INSERT INTO [b2b$] VALUES(@value1,@value2,@value3,@value4,@value5,@value6,@value7,@value8,@value9,@value10,@value11)", sConnection1);
                            command.Parameters.AddWithValue("@value1", newDataRowSale.Cells["gstin"].EditedFormattedValue.ToString());
                            command.Parameters.AddWithValue("@value2", newDataRowSale.Cells["Invoiceno"].EditedFormattedValue.ToString());
                            // Dates are rewritten as dd-MMM-yy text. An empty or unparsable cell
                            // makes Convert.ToDateTime throw, which ends the loop through the
                            // catch.
                            command.Parameters.AddWithValue("@value3", Convert.ToDateTime(newDataRowSale.Cells["Invoicedate"].EditedFormattedValue.ToString()).ToString("dd-MMM-yy"));
                            command.Parameters.AddWithValue("@value4", newDataRowSale.Cells["InvoiceValue"].EditedFormattedValue.ToString());
                            command.Parameters.AddWithValue("@value5", newDataRowSale.Cells["placeofsupply"].EditedFormattedValue.ToString());
                            command.Parameters.AddWithValue("@value6", newDataRowSale.Cells["ReverseCharge"].EditedFormattedValue.ToString());                            
                            command.Parameters.AddWithValue("@value7", newDataRowSale.Cells["InvoiceType"].EditedFormattedValue.ToString());
                            command.Parameters.AddWithValue("@value8", newDataRowSale.Cells["ECommerceGSTIN"].EditedFormattedValue.ToString());
                            // Rate, taxable value and cess are sent as text with two decimals, so
                            // 18 becomes "18.00". A blank cell makes Convert.ToDecimal throw.
                            command.Parameters.AddWithValue("@value9", Convert.ToDecimal(newDataRowSale.Cells["rate"].EditedFormattedValue.ToString()).ToString("0.00"));
                            command.Parameters.AddWithValue("@value10", Convert.ToDecimal(newDataRowSale.Cells["taxablevalue"].EditedFormattedValue.ToString()).ToString("0.00"));
                            command.Parameters.AddWithValue("@value11", Convert.ToDecimal(newDataRowSale.Cells["cessamt"].EditedFormattedValue.ToString()).ToString("0.00"));
                                    
                            int result = command.ExecuteNonQuery();
                        }
                    }
                                
                    sConnection1.Close();
                }
            }
            catch (Exception x)
            {
                // Any failure here, such as a missing template or ACE provider, is shown only as
                // its message.
                MessageBox.Show(x.Message);
            }
            finally
            {
                // The form closes when this handler ends, whether the inserts succeeded or not.
                this.Close();
            }
        }

        //CREATE NEW EXCEL TO GSTR-1 WB
        private void button1_Click(object sender, EventArgs e)
        {
            
            // Both buttons are disabled while Excel runs. The finally block re-enables only Show,
            // so Excel stays disabled until the next Show that returns data.
            btnExcel.Text = "Wait...";
            btnExcel.Enabled = false;
            btnShow.Enabled = false;

            try
            {
                int i = 0;
                int j = 0;
                int rowcount = 1;

                // The file goes to a fixed folder and is named "GSTR1_" + the month text + x_year
                // + ".xls", for example "GSTR1_March" followed by the year digits. SaveAs fails if
                // the folder does not exist, and the catch reports it.
                string newfilename = String.Concat(@"c:\asplreports\GST_Reports\GSTR1_",ddlMonth.Text,x_year.ToString(),".xls");
                
                // Starts a separate Excel process through COM interop. It has to be quit and its
                // references released below.
                Microsoft.Office.Interop.Excel.Application excelApp = new Microsoft.Office.Interop.Excel.Application();

                var missing = System.Reflection.Missing.Value;

                Microsoft.Office.Interop.Excel.Workbook excelBook = excelApp.Workbooks.Add(missing);
                Microsoft.Office.Interop.Excel.Worksheet excelSheet = (Microsoft.Office.Interop.Excel.Worksheet)excelBook.Worksheets.get_Item(1);

                
                string sheet1name = excelSheet.Name.ToString();

                //Add DOCS sheet and values 
                rowcount = 1; i = j = 0;
                // Worksheets.Add with no Before or After argument inserts the new sheet before the
                // active one and makes it active. Adding docs first and b2b last therefore gives
                // the order b2b, b2cl, b2cs, cdnr, hsn, exemp, docs. The loop before SaveAs then
                // deletes trailing sheets until docs is last, which removes the workbook's default
                // sheets.
                Microsoft.Office.Interop.Excel.Worksheet docssheet = (Microsoft.Office.Interop.Excel.Worksheet)excelBook.Worksheets.Add(missing, missing, missing, missing);
                docssheet.Name = "docs";
                for (j = 0; j <= dataGridViewDOCS.ColumnCount - 1; j++)
                {
                    // Row 1 holds the header texts, since i is 0 here and i + 1 is 1. ColumnCount
                    // counts every grid column, hidden ones included.
                    docssheet.Cells[i + 1, j + 1] = dataGridViewDOCS.Columns[j].HeaderText;
                }
                // Data starts at row 2 because rowcount begins at 1 and is incremented before each
                // write. An empty grid gives a sheet with only the header row.
                for (i = 0; i <=dataGridViewDOCS.RowCount - 1; i++)
                {
                    rowcount += 1;
                    for (j = 0; j <= dataGridViewDOCS.ColumnCount - 1; j++)
                    {
                        DataGridViewCell cell = dataGridViewDOCS[j, i];
                        // Writes the raw cell Value rather than the displayed text, so dates and
                        // decimals reach Excel as typed values.
                        docssheet.Cells[rowcount, j+1] = cell.Value;
                    }
                }

                //Add EXEMP sheet and values 
                rowcount = 1; i = j = 0;
                // Same header-then-rows layout as the docs sheet; rowcount and i were reset just
                // above.
                Microsoft.Office.Interop.Excel.Worksheet exempsheet = (Microsoft.Office.Interop.Excel.Worksheet)excelBook.Worksheets.Add(missing, missing, missing, missing);
                exempsheet.Name = "exemp";
                for (j = 0; j <= dataGridViewEXEMP.ColumnCount - 1; j++)
                {
                    exempsheet.Cells[i + 1, j + 1] = dataGridViewEXEMP.Columns[j].HeaderText;
                }
                for (i = 0; i <= dataGridViewEXEMP.RowCount - 1; i++)
                {
                    rowcount += 1;
                    for (j = 0; j <= dataGridViewEXEMP.ColumnCount - 1; j++)
                    {
                        DataGridViewCell cell = dataGridViewEXEMP[j, i];
                        exempsheet.Cells[rowcount, j + 1] = cell.Value;
                    }
                }


                //Add HSN sheet and values 
                rowcount = 1; i = j = 0;
                Microsoft.Office.Interop.Excel.Worksheet hsnsheet = (Microsoft.Office.Interop.Excel.Worksheet)excelBook.Worksheets.Add(missing, missing, missing, missing);
                hsnsheet.Name = "hsn";
                for (j = 0; j <= dataGridViewHSN.ColumnCount - 1; j++)
                {
                    hsnsheet.Cells[i + 1, j + 1] = dataGridViewHSN.Columns[j].HeaderText;
                }
                for (i = 0; i <= dataGridViewHSN.RowCount - 1; i++)
                {
                    rowcount += 1;
                    for (j = 0; j <= dataGridViewHSN.ColumnCount - 1; j++)
                    {
                        DataGridViewCell cell = dataGridViewHSN[j, i];
                        hsnsheet.Cells[rowcount, j + 1] = cell.Value;
                    }
                }

                //Add CDNR sheet and values 
                rowcount = 1; i = j = 0;
                Microsoft.Office.Interop.Excel.Worksheet cdnrsheet = (Microsoft.Office.Interop.Excel.Worksheet)excelBook.Worksheets.Add(missing, missing, missing, missing);
                cdnrsheet.Name = "cdnr";
                for (j = 0; j <= dataGridViewCDNR.ColumnCount - 1; j++)
                {
                    cdnrsheet.Cells[i + 1, j + 1] = dataGridViewCDNR.Columns[j].HeaderText;
                }
                for (i = 0; i <= dataGridViewCDNR.RowCount - 1; i++)
                {
                    rowcount += 1;
                    for (j = 0; j <= dataGridViewCDNR.ColumnCount - 1; j++)
                    {
                        DataGridViewCell cell = dataGridViewCDNR[j, i];
                        cdnrsheet.Cells[rowcount, j + 1] = cell.Value;
                    }
                }

                //Add B2CS sheet and values 
                rowcount = 1; i = j = 0;
                Microsoft.Office.Interop.Excel.Worksheet b2csheet = (Microsoft.Office.Interop.Excel.Worksheet)excelBook.Worksheets.Add(missing, missing, missing, missing);
                b2csheet.Name = "b2cs";
                for (j = 0; j <= dataGridViewB2CS.ColumnCount - 1; j++)
                {
                    b2csheet.Cells[i + 1, j + 1] = dataGridViewB2CS.Columns[j].HeaderText;
                }
                for (i = 0; i <= dataGridViewB2CS.RowCount - 1; i++)
                {
                    rowcount += 1;
                    for (j = 0; j <= dataGridViewB2CS.ColumnCount - 1; j++)
                    {
                        DataGridViewCell cell = dataGridViewB2CS[j, i];
                        b2csheet.Cells[rowcount, j + 1] = cell.Value;
                    }
                }

                //Add B2CL sheet and values 
                rowcount = 1; i = j = 0;
                Microsoft.Office.Interop.Excel.Worksheet b2clsheet = (Microsoft.Office.Interop.Excel.Worksheet)excelBook.Worksheets.Add(missing, missing, missing, missing);
                b2clsheet.Name = "b2cl";
                for (j = 0; j <= dataGridViewB2CL.ColumnCount - 1; j++)
                {
                    b2clsheet.Cells[i + 1, j + 1] = dataGridViewB2CL.Columns[j].HeaderText;
                }
                for (i = 0; i <= dataGridViewB2CL.RowCount - 1; i++)
                {
                    rowcount += 1;
                    for (j = 0; j <= dataGridViewB2CL.ColumnCount - 1; j++)
                    {
                        DataGridViewCell cell = dataGridViewB2CL[j, i];
                        b2clsheet.Cells[rowcount, j + 1] = cell.Value;
                    }
                }


                //Add B2B sheet and values 
                rowcount = 1; i = j = 0;
                // Added last, so b2b becomes the first sheet in the workbook.
                Microsoft.Office.Interop.Excel.Worksheet b2bsheet = (Microsoft.Office.Interop.Excel.Worksheet)excelBook.Worksheets.Add(missing, missing, missing, missing);
                b2bsheet.Name = "b2b";
                for (j = 0; j <= dataGridViewB2B.ColumnCount - 1; j++)
                {
                    b2bsheet.Cells[i + 1, j + 1] = dataGridViewB2B.Columns[j].HeaderText;
                }
                for (i = 0; i <= dataGridViewB2B.RowCount - 1; i++)
                {
                    rowcount += 1;
                    for (j = 0; j <= dataGridViewB2B.ColumnCount - 1; j++)
                    {
                        DataGridViewCell cell = dataGridViewB2B[j, i];
                        b2bsheet.Cells[rowcount, j + 1] = cell.Value;
                    }
                }



                //Remove default sheets
                while (((Microsoft.Office.Interop.Excel.Worksheet)excelBook.Sheets[excelBook.Sheets.Count]).Name != "docs")
                    ((Microsoft.Office.Interop.Excel.Worksheet)excelBook.Sheets[excelBook.Sheets.Count]).Delete();


                //save and close
                excelBook.SaveAs(newfilename, Microsoft.Office.Interop.Excel.XlFileFormat.xlWorkbookNormal,missing, missing, missing, missing, Microsoft.Office.Interop.Excel.XlSaveAsAccessMode.xlExclusive, missing, missing, missing, missing, missing);
                // The book was just saved under newfilename, so closing with SaveChanges true
                // writes to that same file.
                excelBook.Close(true, missing, missing);
                // Quit ends the Excel session, but the process can keep running until the COM
                // references below are released.
                excelApp.Quit();

                //Release com objects to fully kill excel process from running in the background
                releaseObject(b2bsheet);
                releaseObject(b2clsheet);
                releaseObject(b2csheet);
                releaseObject(cdnrsheet);
                releaseObject(exempsheet);
                releaseObject(hsnsheet);
                releaseObject(docssheet);
                // The application reference is released after the sheet references.
                releaseObject(excelApp);

                // The message shows the full path that was saved.
                MessageBox.Show("Excel file created as " + newfilename);

            }
            catch (Exception ex)
            {
                // Errors from any step, including a missing folder or no Excel installation, are
                // shown as their message.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                btnShow.Enabled = true;
                btnExcel.Text = "&Excel";
            }
        }

        //RELEASE COM OBJECTS - EXCEL CODE
        private void releaseObject(object obj)
        {
            try
            {
                // An object that is not a COM object (the Excel stand-in's) has nothing to release.
                // GC.Collect runs on every call, whether the release succeeded or threw.
                if (System.Runtime.InteropServices.Marshal.IsComObject(obj)) System.Runtime.InteropServices.Marshal.ReleaseComObject(obj);
                obj = null;
            }
            catch (Exception ex)
            {
                obj = null;
                // A failed release is reported in a message box instead of being rethrown, so the
                // caller's remaining releaseObject calls still run.
                MessageBox.Show("Exception Occured while releasing object " + ex.ToString());
            }
            finally
            {
                GC.Collect();
            }
        }

        //COPY DGV TO GSTR-1 WB
        private void button3_Click(object sender, EventArgs e)
        {
            // Uses the same template path as the OLE DB export. This handler opens that file and
            // saves over it.
            string myData = System.IO.Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location) + "\\GSTR1_Excel_Workbook_Template-V1.2.xlsx";
            Microsoft.Office.Interop.Excel.Application excelApp1 = new Microsoft.Office.Interop.Excel.Application();
            int rowcount = 0;
            int columncount = 0;

            var missing = System.Reflection.Missing.Value;

            // A blank workbook is created first. The Open call inside the try replaces excelBook1,
            // and the loop reassigns excelSheet1.
            Microsoft.Office.Interop.Excel.Workbook excelBook1 = excelApp1.Workbooks.Add(missing);
            Microsoft.Office.Interop.Excel.Worksheet excelSheet1 = (Microsoft.Office.Interop.Excel.Worksheet)excelBook1.Worksheets.get_Item(1);
            try
            {
                // Opens the template with ReadOnly false, so the Save below writes back into the
                // template file itself.
                excelBook1 = excelApp1.Workbooks.Open(myData, 0, false, 5, "", "", false, Microsoft.Office.Interop.Excel.XlPlatform.xlWindows, "", true, false, 0, true, false, false);
                Microsoft.Office.Interop.Excel.Sheets excelsheets = excelBook1.Worksheets;
                string sheetName = string.Empty;


                // Excel's sheet collection is 1-based, so the loop runs from 1 to Count. Only the
                // sheet named exactly "b2b" is filled; every other sheet is left untouched.
                for (int count = 1; count <= excelsheets.Count; count++)
                {
                    excelSheet1 = (Microsoft.Office.Interop.Excel.Worksheet)excelsheets.get_Item(count);
                    string str = excelSheet1.Name.ToString();


                    if (str == "b2b")
                    {
                        // Selecting all cells and calling GetClipboardContent copies the grid in a
                        // form Excel can paste. When it returns null, the clipboard is not
                        // replaced.
                        dataGridViewB2B.SelectAll();
                        DataObject obj = dataGridViewB2B.GetClipboardContent();
                        if (obj != null)
                            Clipboard.SetDataObject(obj);

                        // The paste starts at A5, that is row 5, column 1. Only that one cell is
                        // cleared first, so existing cells are overwritten only where the pasted
                        // block reaches.
                        Microsoft.Office.Interop.Excel.Range copy = (Microsoft.Office.Interop.Excel.Range)excelSheet1.Cells[5, 1];
                        copy.Clear();
                        excelSheet1.Paste(copy, Type.Missing);
                    }

                }
                // Saves the template in place, under its original name.
                excelBook1.Save();
                MessageBox.Show("Data Exported to " + myData, "Data Export Completed....", MessageBoxButtons.OK, MessageBoxIcon.Information);
                excelApp1.Quit();

                Marshal.ReleaseComObject(excelBook1);
                Marshal.ReleaseComObject(excelSheet1);
                Marshal.ReleaseComObject(excelApp1);
            }
            catch (Exception ex)
            {
                // On failure the message is shown, and then the same quit-and-release steps run as
                // on success.
                MessageBox.Show(ex.Message);
                excelApp1.Quit();
                Marshal.ReleaseComObject(excelBook1);
                Marshal.ReleaseComObject(excelSheet1);
                Marshal.ReleaseComObject(excelApp1);

            }
        }
    }
}
