// Stand-in for Microsoft Report Viewer for Windows Forms (Microsoft.ReportViewer.WinForms), not the
// real renderer, which can't be had here. Like the real viewer, LocalReport loads the report definition
// (.rdlc) embedded in the program under the name ReportEmbeddedResource gives and refuses a parameter the
// definition doesn't declare; instead of laying the report out, the control shows plainly the report's
// parameters and, for each data set of the definition, the rows of its data source under the data set's
// fields. Render gives those lines as page images.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;
using System.Windows.Forms;
using System.Xml.Linq;

namespace Microsoft.Reporting.WinForms
{
    public enum DisplayMode { Normal, PrintLayout }

    public enum ZoomMode { FullPage, PageWidth, Percent }

    public delegate Stream CreateStreamCallback(string name, string extension, Encoding encoding, string mimeType, bool willSeek);

    public class Warning
    {
    }

    public class LocalProcessingException : Exception
    {
        public LocalProcessingException(string message) : base(message)
        {
        }
    }

    public class ReportParameter
    {
        public ReportParameter(string name, string value)
        {
            Name = name;
            Values = new StringCollection();
            Values.Add(value);
        }

        public string Name { get; set; }

        public StringCollection Values { get; private set; }
    }

    public class ReportParameterCollection : Collection<ReportParameter>
    {
    }

    public class ReportDataSource
    {
        public ReportDataSource()
        {
        }

        public ReportDataSource(string name, object dataSourceValue)
        {
            Name = name;
            Value = dataSourceValue;
        }

        public string Name { get; set; }

        /// <summary>A DataTable, a BindingSource or any list the report's fields are read from.</summary>
        public object Value { get; set; }
    }

    public class ReportDataSourceCollection : Collection<ReportDataSource>
    {
    }

    public class ReportPageSettings
    {
        internal ReportPageSettings(PaperSize paperSize)
        {
            PaperSize = paperSize;
        }

        public PaperSize PaperSize { get; private set; }
    }

    public class LocalReport
    {
        private const int LinesPerPage = 60;
        private string resource;
        private Assembly assembly;
        private XElement definition;
        private readonly Dictionary<string, string> values = new Dictionary<string, string>();

        public LocalReport()
        {
            DataSources = new ReportDataSourceCollection();
        }

        public ReportDataSourceCollection DataSources { get; private set; }

        public string DisplayName { get; set; }

        /// <summary>The manifest name of the definition, looked up in the assembly that sets it, as the real viewer does.</summary>
        public string ReportEmbeddedResource
        {
            get { return resource; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                resource = value;
                assembly = Assembly.GetCallingAssembly();
                definition = null;
                values.Clear();
            }
        }

        /// <summary>Parameter names are matched as the definition spells them, letter case included.</summary>
        public void SetParameters(IEnumerable<ReportParameter> parameters)
        {
            List<string> declared = Elements(Definition(), "ReportParameter").Select(p => (string)p.Attribute("Name")).ToList();
            foreach (ReportParameter parameter in parameters)
            {
                if (!declared.Contains(parameter.Name))
                    throw new LocalProcessingException("An attempt was made to set a report parameter '" + parameter.Name + "' that is not defined in this report.");
                values[parameter.Name] = parameter.Values.Count > 0 ? parameter.Values[0] : null;
            }
        }

        public void SetParameters(ReportParameter parameter)
        {
            SetParameters(new[] { parameter });
        }

        /// <summary>The paper of the definition's Page element (PageWidth, PageHeight), Letter when it names none.</summary>
        public ReportPageSettings GetDefaultPageSettings()
        {
            XElement page = Elements(Definition(), "Page").FirstOrDefault();
            return new ReportPageSettings(new PaperSize("Custom", Hundredths(page, "PageWidth", 850), Hundredths(page, "PageHeight", 1100)));
        }

        /// <summary>Nothing is kept between showings: every showing reads the data sources afresh.</summary>
        public void Refresh()
        {
        }

        /// <summary>
        /// Renders the report as page images (PNG), one stream per page from createStream, whatever
        /// the format asked for.
        /// </summary>
        public void Render(string format, string deviceInfo, CreateStreamCallback createStream, out Warning[] warnings)
        {
            List<string> lines = Lines();
            PaperSize paper = GetDefaultPageSettings().PaperSize;
            using (Font font = new Font(FontFamily.GenericMonospace, 8))
            {
                for (int page = 0; page * LinesPerPage < Math.Max(lines.Count, 1); page++)
                {
                    using (Bitmap image = new Bitmap(paper.Width, paper.Height))
                    using (Graphics graphics = Graphics.FromImage(image))
                    {
                        graphics.Clear(Color.White);
                        float y = 40;
                        foreach (string line in lines.Skip(page * LinesPerPage).Take(LinesPerPage))
                        {
                            graphics.DrawString(line, font, Brushes.Black, 40, y);
                            y += font.GetHeight(graphics);
                        }
                        image.Save(createStream("page" + (page + 1), "png", null, "image/png", false), ImageFormat.Png);
                    }
                }
            }
            warnings = new Warning[0];
        }

        /// <summary>
        /// The report as the viewer shows it: its name, each declared parameter with its value, then
        /// for each data set its name, its fields and one line per row of its data source.
        /// </summary>
        internal List<string> Lines()
        {
            XElement report = Definition();
            List<string> lines = new List<string>();
            lines.Add(DisplayName ?? Path.GetFileNameWithoutExtension(resource).Split('.').Last());
            foreach (XElement parameter in Elements(report, "ReportParameter"))
            {
                string name = (string)parameter.Attribute("Name"), value;
                values.TryGetValue(name, out value);
                lines.Add(name + ": " + value);
            }
            foreach (XElement dataSet in Elements(report, "DataSet"))
            {
                string name = (string)dataSet.Attribute("Name");
                ReportDataSource source = DataSources.FirstOrDefault(d => d.Name == name);
                if (source == null)
                    throw new LocalProcessingException("A data source instance has not been supplied for the data source '" + name + "'.");
                List<XElement> fields = Elements(dataSet, "Field").ToList();
                List<string[]> rows = new List<string[]>();
                rows.Add(fields.Select(f => (string)f.Attribute("Name")).ToArray());
                foreach (object item in (IEnumerable)ListBindingHelper.GetList(source.Value) ?? new object[0])
                {
                    PropertyDescriptorCollection properties = TypeDescriptor.GetProperties(item);
                    rows.Add(fields.Select(f =>
                    {
                        PropertyDescriptor property = properties.Find(Elements(f, "DataField").Select(d => d.Value).FirstOrDefault() ?? (string)f.Attribute("Name"), true);
                        return property == null ? "" : Convert.ToString(property.GetValue(item), CultureInfo.CurrentCulture);
                    }).ToArray());
                }
                int[] widths = Enumerable.Range(0, fields.Count).Select(i => rows.Max(r => r[i].Length)).ToArray();
                lines.Add("");
                lines.Add(name);
                lines.AddRange(rows.Select(r => string.Join("  ", r.Select((v, i) => v.PadRight(widths[i]))).TrimEnd()));
            }
            return lines;
        }

        private XElement Definition()
        {
            if (definition == null)
            {
                Stream stream = string.IsNullOrEmpty(resource) || assembly == null ? null : assembly.GetManifestResourceStream(resource);
                if (stream == null)
                    throw new LocalProcessingException("The report definition for report '" + resource + "' has not been specified.");
                using (stream)
                    definition = XDocument.Load(stream).Root;
            }
            return definition;
        }

        private static IEnumerable<XElement> Elements(XElement parent, string localName)
        {
            return parent.Descendants().Where(e => e.Name.LocalName == localName);
        }

        private static int Hundredths(XElement page, string localName, int otherwise)
        {
            string size = page == null ? null : Elements(page, localName).Select(e => e.Value.Trim()).FirstOrDefault();
            if (size == null)
                return otherwise;
            double number = double.Parse(size.Substring(0, size.Length - 2), CultureInfo.InvariantCulture);
            return (int)Math.Round(size.EndsWith("cm") ? number / 2.54 * 100 : size.EndsWith("mm") ? number / 25.4 * 100 : number * 100);
        }
    }

    /// <summary>The viewer control: a read-only text view of what LocalReport gives.</summary>
    public class ReportViewer : UserControl
    {
        private readonly TextBox view = new TextBox();

        public ReportViewer()
        {
            LocalReport = new LocalReport();
            ZoomPercent = 100;
            view.Multiline = true;
            view.ReadOnly = true;
            view.WordWrap = false;
            view.ScrollBars = ScrollBars.Both;
            view.Font = new Font(FontFamily.GenericMonospace, 9);
            view.BackColor = Color.White;
            view.Dock = DockStyle.Fill;
            Controls.Add(view);
        }

        public LocalReport LocalReport { get; private set; }

        public ZoomMode ZoomMode { get; set; }

        public int ZoomPercent { get; set; }

        /// <summary>The plain view has one layout for every display mode.</summary>
        public void SetDisplayMode(DisplayMode mode)
        {
        }

        /// <summary>Shows the report afresh; as in the real viewer, a processing error is shown in the control, not thrown.</summary>
        public void RefreshReport()
        {
            try
            {
                view.Text = string.Join(Environment.NewLine, LocalReport.Lines());
            }
            catch (LocalProcessingException e)
            {
                view.Text = e.Message;
            }
        }

        public void Clear()
        {
            view.Text = string.Empty;
        }
    }
}
