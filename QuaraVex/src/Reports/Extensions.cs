using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using Microsoft.Reporting.WinForms;

namespace QuaraVex.Reports.Extensions
{
    /// <summary>
    /// Short forms the screens use on a DataTable's rows, and printing a LocalReport without its
    /// preview.
    /// </summary>
    public static class ReportExtensions
    {
        /// <summary>True when the table has at least one row.</summary>
        public static bool HasItem(this DataRowCollection p_Rows)
        {
            return p_Rows.Count > 0;
        }

        /// <summary>The text of a column of the first row.</summary>
        public static string GetValue(this DataRowCollection p_Rows, string p_Column)
        {
            return p_Rows[0][p_Column].ToString();
        }

        /// <summary>
        /// Renders the report as page images and prints them, one to a sheet, on the default
        /// printer.
        /// </summary>
        public static void Print(this LocalReport p_Report)
        {
            List<Stream> x_Pages = new List<Stream>();
            Warning[] x_Warnings;
            p_Report.Render("Image", "<DeviceInfo><OutputFormat>EMF</OutputFormat></DeviceInfo>",
                            delegate (string name, string extension, System.Text.Encoding encoding, string mimeType, bool willSeek)
                            {
                                Stream x_Page = new MemoryStream();
                                x_Pages.Add(x_Page);
                                return x_Page;
                            }, out x_Warnings);

            int x_PageIndex = 0;
            using (PrintDocument x_Document = new PrintDocument())
            {
                x_Document.DocumentName = p_Report.DisplayName;
                x_Document.PrintPage += delegate (object sender, PrintPageEventArgs e)
                {
                    x_Pages[x_PageIndex].Position = 0;
                    using (Image x_Image = Image.FromStream(x_Pages[x_PageIndex]))
                    {
                        e.Graphics.DrawImage(x_Image, e.PageBounds);
                    }
                    x_PageIndex++;
                    e.HasMorePages = x_PageIndex < x_Pages.Count;
                };
                x_Document.Print();
            }
        }
    }
}
