// Stand-in for Microsoft Excel's interop assembly (Microsoft.Office.Interop.Excel), not the real one:
// Excel is a host program that can't be had here. It keeps the cells it is given, sheet by sheet, with
// the members the forms and Utility call. SaveAs writes a workbook out as tab-separated text, one block
// per sheet: a line with the sheet's name in square brackets, then one line per row; Open reads such a
// file back. A new workbook holds three sheets, as Excel's .xls-era default. Made visible, the
// stand-in shows each workbook's text in a window, as Excel shows its workbooks to the user.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;

namespace Microsoft.Office.Interop.Excel
{
    public enum XlFileFormat { xlWorkbookNormal = -4143, xlWorkbookDefault = 51 }

    public enum XlSaveAsAccessMode { xlNoChange = 1, xlShared = 2, xlExclusive = 3 }

    public enum XlPlatform { xlMacintosh = 1, xlWindows = 2, xlMSDOS = 3 }

    public class Application
    {
        private bool visible;

        public Application()
        {
            Workbooks = new Workbooks();
        }

        public Workbooks Workbooks { get; private set; }

        public bool Visible
        {
            get { return visible; }
            set
            {
                visible = value;
                if (!value)
                    return;
                foreach (Workbook book in Workbooks)
                {
                    Form window = new Form();
                    window.Text = "Excel - " + book.Name;
                    window.Size = new System.Drawing.Size(800, 600);
                    TextBox text = new TextBox();
                    text.Multiline = true;
                    text.ReadOnly = true;
                    text.WordWrap = false;
                    text.ScrollBars = ScrollBars.Both;
                    text.Dock = DockStyle.Fill;
                    text.Text = book.Text().Replace("\n", Environment.NewLine);
                    window.Controls.Add(text);
                    window.Show();
                }
            }
        }

        public void Quit()
        {
            Workbooks.Clear();
        }
    }

    public class Workbooks : IEnumerable<Workbook>
    {
        private readonly List<Workbook> books = new List<Workbook>();

        public Workbook Add(object Template = null)
        {
            Workbook book = new Workbook("Book" + (books.Count + 1));
            for (int i = 1; i <= 3; i++)
                book.Worksheets.Insert("Sheet" + i, i - 1);
            books.Add(book);
            return book;
        }

        /// <summary>Opens a workbook that SaveAs wrote; the other arguments are Excel's options and change nothing here.</summary>
        public Workbook Open(string Filename, object UpdateLinks = null, object ReadOnly = null, object Format = null, object Password = null, object WriteResPassword = null,
                             object IgnoreReadOnlyRecommended = null, object Origin = null, object Delimiter = null, object Editable = null, object Notify = null,
                             object Converter = null, object AddToMru = null, object Local = null, object CorruptLoad = null)
        {
            Workbook book = new Workbook(Path.GetFileName(Filename));
            book.FullName = Filename;
            Worksheet sheet = null;
            int row = 0;
            foreach (string line in File.ReadAllLines(Filename))
            {
                if (line.StartsWith("[") && line.EndsWith("]"))
                {
                    sheet = book.Worksheets.Insert(line.Substring(1, line.Length - 2), book.Worksheets.Count);
                    row = 0;
                }
                else if (sheet != null && line.Length > 0)
                {
                    row++;
                    string[] values = line.Split('\t');
                    for (int column = 0; column < values.Length; column++)
                        if (values[column].Length > 0)
                            sheet.Cells[row, column + 1] = values[column];
                }
            }
            books.Add(book);
            return book;
        }

        internal void Clear()
        {
            books.Clear();
        }

        public IEnumerator<Workbook> GetEnumerator()
        {
            return books.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class Workbook
    {
        internal Workbook(string name)
        {
            Name = name;
            Worksheets = new Sheets();
        }

        public string Name { get; private set; }

        public string FullName { get; internal set; }

        public Sheets Worksheets { get; private set; }

        public Sheets Sheets
        {
            get { return Worksheets; }
        }

        /// <summary>Writes the workbook to the file named, as it is named; the format and options change nothing here.</summary>
        public void SaveAs(object Filename, object FileFormat = null, object Password = null, object WriteResPassword = null, object ReadOnlyRecommended = null,
                           object CreateBackup = null, XlSaveAsAccessMode AccessMode = XlSaveAsAccessMode.xlNoChange, object ConflictResolution = null,
                           object AddToMru = null, object TextCodepage = null, object TextVisualLayout = null, object Local = null)
        {
            FullName = (string)Filename;
            Name = Path.GetFileName(FullName);
            Save();
        }

        public void Save()
        {
            File.WriteAllText(FullName, Text());
        }

        public void Close(object SaveChanges = null, object Filename = null, object RouteWorkbook = null)
        {
            if (SaveChanges is bool && (bool)SaveChanges && FullName != null)
                Save();
        }

        internal string Text()
        {
            StringBuilder text = new StringBuilder();
            foreach (Worksheet sheet in Worksheets)
            {
                text.Append("[" + sheet.Name + "]\n");
                int rows = sheet.values.Count == 0 ? 0 : sheet.values.Keys.Max(k => k.Key);
                int columns = sheet.values.Count == 0 ? 0 : sheet.values.Keys.Max(k => k.Value);
                for (int row = 1; row <= rows; row++)
                {
                    for (int column = 1; column <= columns; column++)
                    {
                        object value;
                        sheet.values.TryGetValue(new KeyValuePair<int, int>(row, column), out value);
                        text.Append((column > 1 ? "\t" : "") + Convert.ToString(value, CultureInfo.CurrentCulture));
                    }
                    text.Append("\n");
                }
                text.Append("\n");
            }
            return text.ToString();
        }
    }

    public class Sheets : IEnumerable<Worksheet>
    {
        private readonly List<Worksheet> sheets = new List<Worksheet>();
        private Worksheet active;

        public int Count
        {
            get { return sheets.Count; }
        }

        /// <summary>A sheet by its 1-based position or by its name.</summary>
        [System.Runtime.CompilerServices.IndexerName("_Default")]
        public Worksheet this[object Index]
        {
            get { return Index is string ? sheets.First(s => s.Name == (string)Index) : sheets[Convert.ToInt32(Index) - 1]; }
        }

        public object get_Item(object Index)
        {
            return this[Index];
        }

        /// <summary>A new sheet, put before the active sheet and made active, as Excel does when no position is given.</summary>
        public object Add(object Before = null, object After = null, object Count = null, object Type = null)
        {
            Worksheet sheet = Insert("Sheet" + (sheets.Count + 1), active == null ? 0 : sheets.IndexOf(active));
            active = sheet;
            return sheet;
        }

        internal Worksheet Insert(string name, int index)
        {
            Worksheet sheet = new Worksheet(this, name);
            sheets.Insert(index, sheet);
            if (active == null)
                active = sheet;
            return sheet;
        }

        internal void Remove(Worksheet sheet)
        {
            sheets.Remove(sheet);
            if (active == sheet)
                active = sheets.FirstOrDefault();
        }

        public IEnumerator<Worksheet> GetEnumerator()
        {
            return sheets.GetEnumerator();
        }

        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    public class Worksheet
    {
        private readonly Sheets parent;
        internal readonly Dictionary<KeyValuePair<int, int>, object> values = new Dictionary<KeyValuePair<int, int>, object>();

        internal Worksheet(Sheets parent, string name)
        {
            this.parent = parent;
            Name = name;
            Cells = new Range(this, 0, 0);
        }

        public string Name { get; set; }

        /// <summary>Every cell of the sheet; Cells[row, column] is one cell, and assigning to it sets its value.</summary>
        public Range Cells { get; private set; }

        public void Delete()
        {
            parent.Remove(this);
        }

        /// <summary>Pastes the clipboard's text, tab-separated lines, from the Destination cell on.</summary>
        public void Paste(object Destination = null, object Link = null)
        {
            Range start = (Range)Destination;
            string[] lines = Clipboard.GetText().Replace("\r\n", "\n").TrimEnd('\n').Split('\n');
            for (int row = 0; row < lines.Length; row++)
            {
                string[] cells = lines[row].Split('\t');
                for (int column = 0; column < cells.Length; column++)
                    start[row + 1, column + 1] = cells[column];
            }
        }
    }

    public class Range
    {
        private readonly Worksheet sheet;
        private readonly int row, column;

        internal Range(Worksheet sheet, int row, int column)
        {
            this.sheet = sheet;
            this.row = row;
            this.column = column;
        }

        /// <summary>The cell at row and column (1-based) within this range; setting it sets the cell's value.</summary>
        public object this[object RowIndex, object ColumnIndex]
        {
            get { return new Range(sheet, Math.Max(row, 1) + Convert.ToInt32(RowIndex) - 1, Math.Max(column, 1) + Convert.ToInt32(ColumnIndex) - 1); }
            set { ((Range)this[RowIndex, ColumnIndex]).Value2 = value; }
        }

        internal object Value2
        {
            get
            {
                object value;
                sheet.values.TryGetValue(new KeyValuePair<int, int>(row, column), out value);
                return value;
            }
            set
            {
                if (value == null)
                    sheet.values.Remove(new KeyValuePair<int, int>(row, column));
                else
                    sheet.values[new KeyValuePair<int, int>(row, column)] = value;
            }
        }

        /// <summary>Clears the cell, or every cell when the range is the sheet's Cells.</summary>
        public void Clear()
        {
            if (row == 0)
                sheet.values.Clear();
            else
                Value2 = null;
        }
    }
}
