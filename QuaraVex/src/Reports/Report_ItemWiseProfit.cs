/*
 * Builds an item-wise profit report for a date range and shop, as either item details or a
 * day-wise summary. On load the shop list is filled, and the dates are moved to the financial-year
 * end when today is past it. Show fills one typed DataSet table through its table adapter and
 * hands eight header parameters to the matching report viewer, hiding the other one. Changing a
 * date or the shop clears reportViewer1, so stale output is not shown beside new criteria.
 */
namespace QuaraVex.Reports
{
    using QuaraVexBal;
    using QuaraVexPal;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.Windows.Forms;

    public class Report_ItemWiseProfit : Form
    {
        /// <summary>
        /// These two capitalised sources are the ones registered as each viewer's "DataSet1" data
        /// source, and both read tables of dataSet_StockPosition.
        /// </summary>
        private BindingSource Report_ItemWiseProfitBindingSource;
        private BindingSource Report_ItemWiseProfitSummaryBindingSource;
        private Button btnShow;
        private ComboBox ddlShopno;
        private IContainer components = null;
        private DataSet_StockPosition dataSet_StockPosition;
        private DateTimePicker dtpFromDate;
        private DateTimePicker dtpToDate;
        private Label label2;
        private Label label20;
        private Label label4;
        private Label label7;
        private Microsoft.Reporting.WinForms.ReportViewer reportViewer1;
        private Microsoft.Reporting.WinForms.ReportViewer reportViewer2;
        /// <summary>
        /// Both adapters have ClearBeforeFill set, so each Show replaces the table's rows instead
        /// of appending to them.
        /// </summary>
        private QuaraVex.DataSet_StockPositionTableAdapters.Report_ItemWiseProfitTableAdapter report_ItemWiseProfitTableAdapter;
        private QuaraVex.DataSet_StockPositionTableAdapters.Report_ItemWiseProfitSummaryTableAdapter report_ItemWiseProfitSummaryTableAdapter;
        private BindingSource reportItemWiseProfitBindingSource;
        private BindingSource reportItemWiseProfitSummaryBindingSource;
        private RadioButton rbtnDayWiseSummary;
        private RadioButton rbtnItemWiseDetails;
        private StatusStrip statusStrip1;
        private ToolStripProgressBar progressBar1;
        /// <summary>
        /// While false, ProcessCmdKey turns a key message whose WParam is 13 into a Tab keystroke.
        /// </summary>
        private bool vf = false;
        /// <summary>
        /// Reused as the criteria object for the Lov_Shops lookup each time PopulateShops runs.
        /// </summary>
        private PropertyCls Property = new PropertyCls();
        private SelectFromMasterList ObjSml = new SelectFromMasterList();

        public Report_ItemWiseProfit()
        {
            this.InitializeComponent();
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
            Microsoft.Reporting.WinForms.ReportParameter parameter = new Microsoft.Reporting.WinForms.ReportParameter("CompanyName", MyGlobals.G_FIRMNAME);
            Microsoft.Reporting.WinForms.ReportParameter parameter2 = new Microsoft.Reporting.WinForms.ReportParameter("Address", MyGlobals.G_ADDRESS1);
            Microsoft.Reporting.WinForms.ReportParameter parameter3 = new Microsoft.Reporting.WinForms.ReportParameter("Address2", MyGlobals.G_ADDRESS2);
            Microsoft.Reporting.WinForms.ReportParameter parameter4 = new Microsoft.Reporting.WinForms.ReportParameter("Address3", MyGlobals.G_ADDRESS3 + "-" + MyGlobals.G_STATECODE);
            Microsoft.Reporting.WinForms.ReportParameter parameter5 = new Microsoft.Reporting.WinForms.ReportParameter("fromdate", this.dtpFromDate.Text);
            Microsoft.Reporting.WinForms.ReportParameter parameter6 = new Microsoft.Reporting.WinForms.ReportParameter("todate", this.dtpToDate.Text);
            Microsoft.Reporting.WinForms.ReportParameter parameter7 = new Microsoft.Reporting.WinForms.ReportParameter("username", MyGlobals.G_USERNAME);
            // The header names "All Shops" when the first combo entry is selected, otherwise the
            // shown shop name; the filter passed to Fill uses SelectedValue instead.
            Microsoft.Reporting.WinForms.ReportParameter parameter8 = new Microsoft.Reporting.WinForms.ReportParameter("shopname", (this.ddlShopno.SelectedIndex == 0) ? "All Shops" : this.ddlShopno.Text);
            // The radio buttons choose both the adapter and the viewer; DayWise Summary is checked
            // by default, so the else branch runs unless ItemWise Details is picked.
            if (this.rbtnItemWiseDetails.Checked)
            {
                this.reportViewer1.Visible = true;
                this.reportViewer2.Visible = false;
                // A blank shop value is passed as null, not an empty string. Dates are parsed from
                // the picker text with the current culture, while the pickers display dd/MM/yyyy.
                // SelectedValue needs a bound shop list, which PopulateShops sets only when rows
                // exist.
                this.report_ItemWiseProfitTableAdapter.Fill(this.dataSet_StockPosition.Report_ItemWiseProfit, MyGlobals.G_FY, (this.ddlShopno.SelectedValue.ToString().Trim().Length == 0) ? null : this.ddlShopno.SelectedValue.ToString(), new DateTime?(Convert.ToDateTime(this.dtpFromDate.Text)), new DateTime?(Convert.ToDateTime(this.dtpToDate.Text)));
                Microsoft.Reporting.WinForms.LocalReport localReport = this.reportViewer1.LocalReport;
                Microsoft.Reporting.WinForms.ReportParameterCollection parameters = new Microsoft.Reporting.WinForms.ReportParameterCollection();
                parameters.Add(parameter);
                parameters.Add(parameter2);
                parameters.Add(parameter3);
                parameters.Add(parameter4);
                parameters.Add(parameter5);
                parameters.Add(parameter6);
                parameters.Add(parameter7);
                parameters.Add(parameter8);
                localReport.SetParameters((System.Collections.Generic.IEnumerable<Microsoft.Reporting.WinForms.ReportParameter>)parameters);
                this.reportViewer1.LocalReport.Refresh();
                // The parameters are set after Fill, and the refresh then renders the newly filled
                // rows with the new header.
                this.reportViewer1.RefreshReport();
            }
            else
            {
                // Mirrors the detail branch against the summary table, adapter and viewer, using
                // the same eight parameters.
                this.reportViewer2.Visible = true;
                this.reportViewer1.Visible = false;
                this.report_ItemWiseProfitSummaryTableAdapter.Fill(this.dataSet_StockPosition.Report_ItemWiseProfitSummary, MyGlobals.G_FY, (this.ddlShopno.SelectedValue.ToString().Trim().Length == 0) ? null : this.ddlShopno.SelectedValue.ToString(), new DateTime?(Convert.ToDateTime(this.dtpFromDate.Text)), new DateTime?(Convert.ToDateTime(this.dtpToDate.Text)));
                Microsoft.Reporting.WinForms.LocalReport report = this.reportViewer2.LocalReport;
                Microsoft.Reporting.WinForms.ReportParameterCollection collection2 = new Microsoft.Reporting.WinForms.ReportParameterCollection();
                collection2.Add(parameter);
                collection2.Add(parameter2);
                collection2.Add(parameter3);
                collection2.Add(parameter4);
                collection2.Add(parameter5);
                collection2.Add(parameter6);
                collection2.Add(parameter7);
                collection2.Add(parameter8);
                report.SetParameters((System.Collections.Generic.IEnumerable<Microsoft.Reporting.WinForms.ReportParameter>)collection2);
                this.reportViewer2.LocalReport.Refresh();
                this.reportViewer2.RefreshReport();
            }
        }

        /// <summary>
        /// Escape in the from-date picker closes the whole form.
        /// </summary>
        private void dtpFromDate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                base.Close();
            }
        }

        /// <summary>
        /// Shared by both pickers' Leave and the shop combo's SelectionChangeCommitted; it clears
        /// only reportViewer1.
        /// </summary>
        private void dtpToDate_Leave(object sender, EventArgs e)
        {
            this.reportViewer1.Clear();
        }

        /// <summary>
        /// components owns the binding sources created with it in InitializeComponent, so they are
        /// disposed here.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Each viewer loads an embedded .rdlc and reads its "DataSet1" from a capitalised binding
        /// source. The form's Load event is wired to Report_NonMovingItems_Load here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            ComponentResourceManager manager = new ComponentResourceManager(typeof(Report_ItemWiseProfit));
            this.btnShow = new Button();
            this.dtpToDate = new DateTimePicker();
            this.dtpFromDate = new DateTimePicker();
            this.statusStrip1 = new StatusStrip();
            this.progressBar1 = new ToolStripProgressBar();
            this.label7 = new Label();
            this.label20 = new Label();
            this.ddlShopno = new ComboBox();
            this.label2 = new Label();
            this.label4 = new Label();
            this.reportViewer1 = new Microsoft.Reporting.WinForms.ReportViewer();
            this.rbtnItemWiseDetails = new RadioButton();
            this.rbtnDayWiseSummary = new RadioButton();
            this.reportViewer2 = new Microsoft.Reporting.WinForms.ReportViewer();
            this.dataSet_StockPosition = new DataSet_StockPosition();
            this.reportItemWiseProfitBindingSource = new BindingSource(this.components);
            this.report_ItemWiseProfitTableAdapter = new QuaraVex.DataSet_StockPositionTableAdapters.Report_ItemWiseProfitTableAdapter();
            this.Report_ItemWiseProfitBindingSource = new BindingSource(this.components);
            this.reportItemWiseProfitSummaryBindingSource = new BindingSource(this.components);
            this.report_ItemWiseProfitSummaryTableAdapter = new QuaraVex.DataSet_StockPositionTableAdapters.Report_ItemWiseProfitSummaryTableAdapter();
            this.Report_ItemWiseProfitSummaryBindingSource = new BindingSource(this.components);
            this.statusStrip1.SuspendLayout();
            ((ISupportInitialize)this.dataSet_StockPosition).BeginInit();
            ((ISupportInitialize)this.reportItemWiseProfitBindingSource).BeginInit();
            ((ISupportInitialize)this.Report_ItemWiseProfitBindingSource).BeginInit();
            ((ISupportInitialize)this.reportItemWiseProfitSummaryBindingSource).BeginInit();
            ((ISupportInitialize)this.Report_ItemWiseProfitSummaryBindingSource).BeginInit();
            base.SuspendLayout();
            this.btnShow.Font = new System.Drawing.Font("Georgia", 9f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.btnShow.Location = new System.Drawing.Point(0xaf, 0x2b);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new System.Drawing.Size(0x4b, 0x17);
            this.btnShow.TabIndex = 10;
            this.btnShow.Text = "Show";
            this.btnShow.UseVisualStyleBackColor = true;
            this.btnShow.Click += new EventHandler(this.btnShow_Click);
            this.dtpToDate.CustomFormat = "dd/MM/yyyy";
            this.dtpToDate.Format = DateTimePickerFormat.Custom;
            this.dtpToDate.Location = new System.Drawing.Point(0x43, 0x19);
            this.dtpToDate.Name = "dtpToDate";
            this.dtpToDate.Size = new System.Drawing.Size(0x5f, 20);
            this.dtpToDate.TabIndex = 2;
            this.dtpToDate.Leave += new EventHandler(this.dtpToDate_Leave);
            this.dtpFromDate.CustomFormat = "dd/MM/yyyy";
            this.dtpFromDate.Format = DateTimePickerFormat.Custom;
            this.dtpFromDate.Location = new System.Drawing.Point(0x43, 5);
            this.dtpFromDate.Name = "dtpFromDate";
            this.dtpFromDate.Size = new System.Drawing.Size(0x5f, 20);
            this.dtpFromDate.TabIndex = 0;
            this.dtpFromDate.KeyDown += new KeyEventHandler(this.dtpFromDate_KeyDown);
            this.dtpFromDate.Leave += new EventHandler(this.dtpToDate_Leave);
            this.statusStrip1.BackColor = System.Drawing.Color.FromArgb(0x80, 0xff, 0xff);
            this.statusStrip1.Items.AddRange(new ToolStripItem[] { this.progressBar1 });
            this.statusStrip1.Location = new System.Drawing.Point(0, 0x25c);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(0x40f, 0x16);
            this.statusStrip1.TabIndex = 0xac;
            this.statusStrip1.Text = "statusStrip1";
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(100, 0x10);
            this.progressBar1.Visible = false;
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label7.Location = new System.Drawing.Point(5, 9);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(0x38, 13);
            this.label7.TabIndex = 0xb3;
            this.label7.Text = "Date From";
            this.label20.AutoSize = true;
            this.label20.BackColor = System.Drawing.Color.FromArgb(0x80, 0xff, 0xff);
            this.label20.Font = new System.Drawing.Font("Arial", 9f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label20.ForeColor = System.Drawing.Color.Black;
            this.label20.Location = new System.Drawing.Point(0x31b, 0x261);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(0xe1, 15);
            this.label20.TabIndex = 0x1e3;
            this.label20.Text = "© 1998 -2025  Bluepeak Systems Pvt. Ltd";
            this.label20.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            this.ddlShopno.DropDownStyle = ComboBoxStyle.DropDownList;
            this.ddlShopno.FormattingEnabled = true;
            this.ddlShopno.Location = new System.Drawing.Point(0x43, 0x2d);
            this.ddlShopno.Name = "ddlShopno";
            this.ddlShopno.Size = new System.Drawing.Size(0x5f, 0x15);
            this.ddlShopno.TabIndex = 4;
            this.ddlShopno.SelectionChangeCommitted += new EventHandler(this.dtpToDate_Leave);
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label2.Location = new System.Drawing.Point(5, 0x30);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(0x31, 13);
            this.label2.TabIndex = 0x1e4;
            this.label2.Text = "Shop No";
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label4.Location = new System.Drawing.Point(5, 0x1d);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(0x38, 13);
            this.label4.TabIndex = 0x1ee;
            this.label4.Text = "Date From";
            this.reportViewer1.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("DataSet1", this.Report_ItemWiseProfitBindingSource));
            this.reportViewer1.LocalReport.ReportEmbeddedResource = "QuaraVex.Reports.Report_ItemWiseProfit.rdlc";
            this.reportViewer1.Location = new System.Drawing.Point(0, 0x45);
            this.reportViewer1.Name = "reportViewer1";
            this.reportViewer1.Size = new System.Drawing.Size(0x40f, 0x214);
            this.reportViewer1.TabIndex = 0x1ef;
            this.rbtnItemWiseDetails.AutoSize = true;
            this.rbtnItemWiseDetails.Location = new System.Drawing.Point(0xaf, 5);
            this.rbtnItemWiseDetails.Name = "rbtnItemWiseDetails";
            this.rbtnItemWiseDetails.Size = new System.Drawing.Size(0x68, 0x11);
            this.rbtnItemWiseDetails.TabIndex = 6;
            this.rbtnItemWiseDetails.Text = "ItemWise Details";
            this.rbtnItemWiseDetails.UseVisualStyleBackColor = true;
            this.rbtnDayWiseSummary.AutoSize = true;
            this.rbtnDayWiseSummary.Checked = true;
            this.rbtnDayWiseSummary.Location = new System.Drawing.Point(0xaf, 0x16);
            this.rbtnDayWiseSummary.Name = "rbtnDayWiseSummary";
            this.rbtnDayWiseSummary.Size = new System.Drawing.Size(0x72, 0x11);
            this.rbtnDayWiseSummary.TabIndex = 8;
            this.rbtnDayWiseSummary.TabStop = true;
            this.rbtnDayWiseSummary.Text = "DayWise Summary";
            this.rbtnDayWiseSummary.UseVisualStyleBackColor = true;
            this.reportViewer2.LocalReport.DataSources.Add(new Microsoft.Reporting.WinForms.ReportDataSource("DataSet1", this.Report_ItemWiseProfitSummaryBindingSource));
            this.reportViewer2.LocalReport.ReportEmbeddedResource = "QuaraVex.Reports.Report_ItemWiseProfitSummary.rdlc";
            this.reportViewer2.Location = new System.Drawing.Point(1, 70);
            this.reportViewer2.Name = "reportViewer2";
            this.reportViewer2.Size = new System.Drawing.Size(0x40f, 0x214);
            this.reportViewer2.TabIndex = 0x1f0;
            this.dataSet_StockPosition.DataSetName = "DataSet_StockPosition";
            this.dataSet_StockPosition.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            this.reportItemWiseProfitBindingSource.DataMember = "Report_ItemWiseProfit";
            this.reportItemWiseProfitBindingSource.DataSource = this.dataSet_StockPosition;
            this.report_ItemWiseProfitTableAdapter.ClearBeforeFill = true;
            this.Report_ItemWiseProfitBindingSource.DataMember = "Report_ItemWiseProfit";
            this.Report_ItemWiseProfitBindingSource.DataSource = this.dataSet_StockPosition;
            this.reportItemWiseProfitSummaryBindingSource.DataMember = "Report_ItemWiseProfitSummary";
            this.reportItemWiseProfitSummaryBindingSource.DataSource = this.dataSet_StockPosition;
            this.report_ItemWiseProfitSummaryTableAdapter.ClearBeforeFill = true;
            this.Report_ItemWiseProfitSummaryBindingSource.DataMember = "Report_ItemWiseProfitSummary";
            this.Report_ItemWiseProfitSummaryBindingSource.DataSource = this.dataSet_StockPosition;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(0xe0, 0xe0, 0xe0);
            base.ClientSize = new System.Drawing.Size(0x40f, 0x272);
            base.Controls.Add(this.rbtnDayWiseSummary);
            base.Controls.Add(this.rbtnItemWiseDetails);
            base.Controls.Add(this.label4);
            base.Controls.Add(this.ddlShopno);
            base.Controls.Add(this.label2);
            base.Controls.Add(this.label20);
            base.Controls.Add(this.label7);
            base.Controls.Add(this.statusStrip1);
            base.Controls.Add(this.dtpToDate);
            base.Controls.Add(this.dtpFromDate);
            base.Controls.Add(this.btnShow);
            base.Controls.Add(this.reportViewer1);
            base.Controls.Add(this.reportViewer2);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.Icon = (System.Drawing.Icon)manager.GetObject("$this.Icon");
            base.Location = new System.Drawing.Point(1, 0x33);
            base.MaximizeBox = false;
            base.Name = "Report_ItemWiseProfit";
            base.StartPosition = FormStartPosition.Manual;
            this.Text = "ItemWise Profit";
            base.Load += new EventHandler(this.Report_NonMovingItems_Load);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((ISupportInitialize)this.dataSet_StockPosition).EndInit();
            ((ISupportInitialize)this.reportItemWiseProfitBindingSource).EndInit();
            ((ISupportInitialize)this.Report_ItemWiseProfitBindingSource).EndInit();
            ((ISupportInitialize)this.reportItemWiseProfitSummaryBindingSource).EndInit();
            ((ISupportInitialize)this.Report_ItemWiseProfitSummaryBindingSource).EndInit();
            base.ResumeLayout(false);
            base.PerformLayout();
        }

        /// <summary>
        /// Returning true consumes the key, so the replaced key never reaches the focused control,
        /// and focus moves to the next control.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (!this.vf && (msg.WParam.ToInt32() == 13))
            {
                SendKeys.Send("{Tab}");
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        /// <summary>
        /// Shops are loaded before the dates are adjusted; btnShow relies on this list for its shop
        /// filter.
        /// </summary>
        private void Report_NonMovingItems_Load(object sender, EventArgs e)
        {
            this.PopulateShops();
            // If G_FYTO is 31/03 and today is after it, both pickers show 31/03, keeping the
            // default range inside the financial year.
            if (DateTime.Today > Convert.ToDateTime(MyGlobals.G_FYTO))
            {
                this.dtpFromDate.Text = MyGlobals.G_FYTO;
                this.dtpToDate.Text = MyGlobals.G_FYTO;
            }
        }

        private void PopulateShops()
        {
            DataTable dataSource = new DataTable();
            this.Property.SELECTALLYN = "Y";
            this.Property.SEARCHSTRING = string.Empty;
            dataSource = this.ObjSml.Lov_Shops(this.Property);
            // With no rows the combo stays unbound and nothing is selected.
            if (dataSource.Rows.Count > 0)
            {
                this.ddlShopno.DataSource = dataSource;
                this.ddlShopno.ValueMember = "shopno";
                this.ddlShopno.DisplayMember = "shopname";
            }
            if (dataSource.Rows.Count > 0)
            {
                // Selects the last row; with four rows this is index 3, never index 0 unless only
                // one row exists.
                this.ddlShopno.SelectedIndex = dataSource.Rows.Count - 1;
            }
        }
    }
}
