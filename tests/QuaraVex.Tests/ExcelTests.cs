using System;
using System.IO;
using System.Windows.Forms;
using QuaraVexBal;
using Xunit;

namespace QuaraVex.Tests
{
    /// <summary>The export of a report's grid to a workbook, as the GST reports make it.</summary>
    public class ExcelTests
    {
        [Fact]
        public void Export2ExcelWritesTheGridThatReadsBackCellForCell()
        {
            DataGridView grid = new DataGridView();
            // Without this, the grid's new-row placeholder would be exported as one more line.
            grid.AllowUserToAddRows = false;
            grid.Columns.Add("TRANSDATE", "Date");
            grid.Columns.Add("GSTIN", "GSTIN");
            grid.Columns.Add("SALE5", "SALE5%");
            // A hidden column is left out of the sheet, so the header line has only Date and
            // SALE5%.
            grid.Columns["GSTIN"].Visible = false;
            // A decimal keeps its scale, so 1200.50 is written with both places.
            grid.Rows.Add("01/06/2020", "09ABCDE1234F1Z5", 1200.50m);
            grid.Rows.Add("Total", "", 1200.50m);
            ToolStripProgressBar progressBar = new ToolStripProgressBar();
            string file = Path.Combine(Path.GetTempPath(), "quaravex-export-" + Guid.NewGuid().ToString("N"));
            Dialogs.Reset();

            Utility.Export2Excel(grid, new[] { "GST SALES REPORT", "Northwind Retail Co.", "Day wise summary" }, file, "GST SALES", progressBar);

            // The sheet named after the title, then the new workbook's other two sheets, empty.
            Assert.Equal(new[] { "[GST SALES]", "GST SALES REPORT\t", "Northwind Retail Co.\t", "Day wise summary\t", "\t",
                                 "Date\tSALE5%", "01/06/2020\t1200.50", "Total\t1200.50", "",
                                 "[Sheet2]", "", "[Sheet3]", "" },
                         File.ReadAllLines(file));
            Assert.Equal(new[] { "Excel file created as " + file }, Dialogs.Messages);
            // The export leaves the progress bar back at zero.
            Assert.Equal(0, progressBar.Value);
            File.Delete(file);
        }
    }
}
