/*
 * Shows a caller-supplied table of an item's stock batches in a read-only, single-row grid and
 * lets the user pick one. The data constructor binds the table and preselects the batch matching a
 * given MRP and purchase rate. Each change of the current row runs SelectionChanged, which copies
 * that row's cells into the public d_ fields. Double-click, Enter and Escape record how the window
 * closed in v_KeyPressed and then close it, and the caller reads the fields afterwards.
 */
using QuaraVexBal;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;

namespace QuaraVex
{
    /// <summary>
    /// Pick-list of an item's stock batches. The caller reads v_KeyPressed and the d_ fields after
    /// the form closes. The d_ fields hold whichever row was current last, even when Escape closed
    /// the form.
    /// </summary>
    public class StockSales : Form
    {
        #region data member        
        private System.ComponentModel.IContainer components = null;
        private DataGridView dataGridView1;
        private DataGridViewTextBoxColumn ITEMCODE;
        private DataGridViewTextBoxColumn mrp;
        private DataGridViewTextBoxColumn PurchRate;
        private DataGridViewTextBoxColumn SALERATE;
        private DataGridViewTextBoxColumn BASICRATE;
        private DataGridViewTextBoxColumn mrg;
        private DataGridViewTextBoxColumn gst;
        private DataGridViewTextBoxColumn cess;
        private DataGridViewTextBoxColumn BQTY;
        private DataGridViewTextBoxColumn EFFDATE;
        QuaraVexPal.PropertyCls Property = new QuaraVexPal.PropertyCls();
        QuaraVexBal.SelectFromMasterList ObjSml = new SelectFromMasterList();        
        /// <summary>
        /// Set to "DOUBLECLICK", "ENTER" or "ESCAPE" by the close handlers. It stays empty if the
        /// window is closed any other way.
        /// </summary>
        public string v_KeyPressed = string.Empty;
        public string v_ItemCode = string.Empty;        
        /// <summary>
        /// These keep their type defaults (zero, DateTime.MinValue) until some row has become
        /// current, so an empty table leaves them all at their defaults.
        /// </summary>
        public DateTime d_EffDate;
        public decimal d_mrp;
        public decimal d_PurchRate, d_gst;
        public decimal d_cess;
        public decimal d_MrgPerc;
        public decimal d_SaleRate;
        public decimal d_BasicRate;
        public decimal d_BQty;
        /// <summary>
        /// Only the data constructor fills these. With the parameterless constructor they stay at
        /// their defaults and no preselection runs.
        /// </summary>
        string x_Billno, x_itemcode; decimal x_mrp, x_purchrate; DateTime x_Transdate;
        #endregion

        #region constructor
        /// <summary>
        /// Builds the empty grid only. No DataSource is bound, so the grid shows no rows until one
        /// is assigned.
        /// </summary>
        public StockSales()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The data table must supply columns named like each column's DataPropertyName, because
        /// the handlers read cells by those names. The bill number, transaction date and item code
        /// are stored but never read here.
        /// </summary>
        public StockSales(DataTable dt, string p_billno, DateTime p_transdate, string p_itemcode, decimal p_mrp, decimal p_purchrate)
        {
            // This must run first, because it creates dataGridView1, which the DataSource
            // assignment below needs.
            InitializeComponent();
            x_Billno = p_billno;
            x_Transdate = p_transdate;
            x_itemcode = p_itemcode;
            x_mrp = p_mrp;
            x_purchrate = p_purchrate;
            // The DataSource is bound before InitialRowinGrid, so the rows exist when it searches
            // them.
            dataGridView1.DataSource = dt;
            InitialRowinGrid();
        }        
        #endregion

        #region designer
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The columns are bound by DataPropertyName. PurchRate and mrg are hidden, but their cells
        /// still hold values, and both handlers read them by column name.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle headerStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle gridStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle itemCodeStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle mrpStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle purchRateStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle saleRateStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle basicRateStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle gstStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle cessStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle bQtyStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle effDateStyle = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(StockSales));
            this.dataGridView1 = new DataGridView();
            this.ITEMCODE = new DataGridViewTextBoxColumn();
            this.mrp = new DataGridViewTextBoxColumn();
            this.PurchRate = new DataGridViewTextBoxColumn();
            this.SALERATE = new DataGridViewTextBoxColumn();
            this.BASICRATE = new DataGridViewTextBoxColumn();
            this.mrg = new DataGridViewTextBoxColumn();
            this.gst = new DataGridViewTextBoxColumn();
            this.cess = new DataGridViewTextBoxColumn();
            this.BQTY = new DataGridViewTextBoxColumn();
            this.EFFDATE = new DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.BackgroundColor = Color.White;
            headerStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            headerStyle.BackColor = SystemColors.Control;
            headerStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            headerStyle.ForeColor = SystemColors.WindowText;
            headerStyle.SelectionBackColor = SystemColors.Highlight;
            headerStyle.SelectionForeColor = SystemColors.HighlightText;
            headerStyle.WrapMode = DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = headerStyle;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
            this.ITEMCODE,
            this.mrp,
            this.PurchRate,
            this.SALERATE,
            this.BASICRATE,
            this.mrg,
            this.gst,
            this.cess,
            this.BQTY,
            this.EFFDATE});
            gridStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            gridStyle.BackColor = SystemColors.Window;
            gridStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            gridStyle.ForeColor = SystemColors.ControlText;
            gridStyle.SelectionBackColor = Color.Yellow;
            gridStyle.SelectionForeColor = Color.Black;
            gridStyle.WrapMode = DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = gridStyle;
            this.dataGridView1.Dock = DockStyle.Fill;
            this.dataGridView1.Location = new Point(0, 0);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.ScrollBars = ScrollBars.Vertical;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new Size(613, 155);
            this.dataGridView1.TabIndex = 237;
            this.dataGridView1.SelectionChanged += new EventHandler(this.dataGridView1_SelectionChanged);
            this.dataGridView1.KeyDown += new KeyEventHandler(this.dataGridView1_KeyDown);
            this.dataGridView1.MouseDoubleClick += new MouseEventHandler(this.dataGridView1_MouseDoubleClick);
            // 
            // ITEMCODE
            // 
            this.ITEMCODE.DataPropertyName = "ITEMCODE";
            itemCodeStyle.BackColor = Color.White;
            this.ITEMCODE.DefaultCellStyle = itemCodeStyle;
            this.ITEMCODE.HeaderText = "ItemCode";
            this.ITEMCODE.Name = "ITEMCODE";
            this.ITEMCODE.ReadOnly = true;
            this.ITEMCODE.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.ITEMCODE.Width = 110;
            // 
            // mrp
            // 
            this.mrp.DataPropertyName = "mrp";
            mrpStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.mrp.DefaultCellStyle = mrpStyle;
            this.mrp.HeaderText = "MRP";
            this.mrp.Name = "mrp";
            this.mrp.ReadOnly = true;
            this.mrp.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.mrp.Width = 65;
            // 
            // PurchRate
            // 
            this.PurchRate.DataPropertyName = "PurchRate";
            purchRateStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            purchRateStyle.BackColor = Color.White;
            this.PurchRate.DefaultCellStyle = purchRateStyle;
            this.PurchRate.HeaderText = "PurchRate";
            this.PurchRate.Name = "PurchRate";
            this.PurchRate.ReadOnly = true;
            this.PurchRate.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.PurchRate.Visible = false;
            this.PurchRate.Width = 70;
            // 
            // SALERATE
            // 
            this.SALERATE.DataPropertyName = "SALERATE";
            saleRateStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            saleRateStyle.BackColor = Color.White;
            this.SALERATE.DefaultCellStyle = saleRateStyle;
            this.SALERATE.HeaderText = "SaleRate";
            this.SALERATE.Name = "SALERATE";
            this.SALERATE.ReadOnly = true;
            this.SALERATE.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.SALERATE.Width = 65;
            // 
            // BASICRATE
            // 
            this.BASICRATE.DataPropertyName = "BASICRATE";
            basicRateStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            basicRateStyle.BackColor = Color.White;
            this.BASICRATE.DefaultCellStyle = basicRateStyle;
            this.BASICRATE.HeaderText = "BasicRate";
            this.BASICRATE.Name = "BASICRATE";
            this.BASICRATE.ReadOnly = true;
            this.BASICRATE.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.BASICRATE.Width = 65;
            // 
            // mrg
            // 
            this.mrg.DataPropertyName = "mrg";
            this.mrg.HeaderText = "Mrg%";
            this.mrg.Name = "mrg";
            this.mrg.ReadOnly = true;
            this.mrg.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.mrg.Visible = false;
            this.mrg.Width = 50;
            // 
            // gst
            // 
            this.gst.DataPropertyName = "gst";
            gstStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            gstStyle.BackColor = Color.White;
            this.gst.DefaultCellStyle = gstStyle;
            this.gst.HeaderText = "GST%";
            this.gst.Name = "gst";
            this.gst.ReadOnly = true;
            this.gst.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.gst.Width = 50;
            // 
            // cess
            // 
            this.cess.DataPropertyName = "cess";
            cessStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.cess.DefaultCellStyle = cessStyle;
            this.cess.HeaderText = "Cess%";
            this.cess.Name = "cess";
            this.cess.ReadOnly = true;
            this.cess.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.cess.Width = 50;
            // 
            // BQTY
            // 
            this.BQTY.DataPropertyName = "BQTY";
            bQtyStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            bQtyStyle.BackColor = Color.White;
            bQtyStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            bQtyStyle.ForeColor = Color.Black;
            bQtyStyle.SelectionBackColor = Color.Yellow;
            bQtyStyle.SelectionForeColor = Color.Black;
            this.BQTY.DefaultCellStyle = bQtyStyle;
            this.BQTY.HeaderText = "BalQty";
            this.BQTY.Name = "BQTY";
            this.BQTY.ReadOnly = true;
            this.BQTY.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.BQTY.Width = 70;
            // 
            // EFFDATE
            // 
            this.EFFDATE.DataPropertyName = "EFFDATE";
            effDateStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            effDateStyle.BackColor = Color.White;
            this.EFFDATE.DefaultCellStyle = effDateStyle;
            this.EFFDATE.HeaderText = "EffFrom";
            this.EFFDATE.Name = "EFFDATE";
            this.EFFDATE.ReadOnly = true;
            this.EFFDATE.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.EFFDATE.Width = 75;
            // 
            // StockSales
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.ClientSize = new Size(613, 155);
            this.Controls.Add(this.dataGridView1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Location = new Point(50, 0);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "StockSales";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Select";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Preselects the first row whose mrp and PurchRate both equal the values the caller
        /// passed. A zero purchase rate skips the search, so the grid keeps its default current
        /// row.
        /// </summary>
        private void InitialRowinGrid()
        {
            // Example: with x_mrp 40 and x_purchrate 32.5, rows with mrp 40 / PurchRate 30 and mrp
            // 40 / PurchRate 32.50 are checked in order, and the second one is chosen.
            if (x_purchrate != 0)
            {
                if (dataGridView1.Rows.Count > 0)
                {
                    for (int ro = 0; ro < dataGridView1.Rows.Count; ro++)
                    {
                        // Blank cells are skipped because Convert.ToDecimal would throw on them. A
                        // DBNull value becomes an empty string through ToString(), so it is
                        // skipped too.
                        if (!string.IsNullOrEmpty(dataGridView1.Rows[ro].Cells["mrp"].Value.ToString().Trim()))
                        {
                            // Decimal equality ignores trailing zeros, so a cell text of "40.00"
                            // matches an x_mrp of 40.
                            if (Convert.ToDecimal(dataGridView1.Rows[ro].Cells["mrp"].Value.ToString()) == x_mrp)
                            {
                                if (!string.IsNullOrEmpty(dataGridView1.Rows[ro].Cells["PurchRate"].Value.ToString().Trim()))
                                {
                                    if (Convert.ToDecimal(dataGridView1.Rows[ro].Cells["PurchRate"].Value.ToString()) == x_purchrate)
                                    {
                                        dataGridView1.Rows[ro].Selected = true;
                                        // Setting CurrentCell moves CurrentRow to this row, which
                                        // raises SelectionChanged and loads the d_ fields from it.
                                        // Selected alone would leave CurrentRow unchanged.
                                        dataGridView1.CurrentCell = dataGridView1["SALERATE", ro];
                                        // Only the first matching row is used. Later rows with the
                                        // same mrp and PurchRate are never reached.
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }       

        #region method
        /// <summary>
        /// Copies the current row into the public fields. Any unparsable cell shows its message,
        /// and the fields after it keep their earlier values.
        /// </summary>
        private void dataGridView1_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // The Rows.Count check also covers a grid whose DataSource has not been bound yet.
                if (dataGridView1.CurrentRow != null && dataGridView1.Rows.Count > 0)
                {
                    // The fields are assigned in this order, so a failure on one cell leaves that
                    // field and every field after it unchanged.
                    d_mrp = Convert.ToDecimal(dataGridView1.CurrentRow.Cells["mrp"].Value.ToString());
                    d_PurchRate = Convert.ToDecimal(dataGridView1.CurrentRow.Cells["PurchRate"].Value.ToString());
                    d_gst = Convert.ToDecimal(dataGridView1.CurrentRow.Cells["gst"].Value.ToString());
                    d_cess = Convert.ToDecimal(dataGridView1.CurrentRow.Cells["cess"].Value.ToString());
                    d_MrgPerc = Convert.ToDecimal(dataGridView1.CurrentRow.Cells["mrg"].Value.ToString());
                    d_SaleRate = Convert.ToDecimal(dataGridView1.CurrentRow.Cells["SALERATE"].Value.ToString());
                    d_BasicRate = Convert.ToDecimal(dataGridView1.CurrentRow.Cells["BASICRATE"].Value.ToString());
                    // A blank balance quantity counts as zero. The other cells get no such
                    // default.
                    d_BQty = Convert.ToDecimal(dataGridView1.CurrentRow.Cells["BQTY"].Value.ToString().Length == 0 ? "0.000" : dataGridView1.CurrentRow.Cells["BQTY"].Value.ToString());
                    // The date text is parsed with the current culture, so the text must be in a
                    // format that culture accepts.
                    d_EffDate = Convert.ToDateTime(dataGridView1.CurrentRow.Cells["EFFDATE"].Value.ToString());                                        
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// The double-click closes the form wherever it lands on the grid. The fields already hold
        /// whatever row was current.
        /// </summary>
        private void dataGridView1_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            v_KeyPressed = "DOUBLECLICK";
            Close();
        }

        private void dataGridView1_KeyDown(object sender, KeyEventArgs e)
        {
            // When the form is shown with ShowDialog, Close leaves a DialogResult of Cancel on
            // every path. v_KeyPressed is therefore what tells Enter, double-click and Escape
            // apart.
            if (e.KeyCode == Keys.Enter)
            {
                v_KeyPressed = "ENTER";
                e.Handled = true;
                Close();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                // Escape does not set Handled, unlike Enter. Any other key falls through, so the
                // grid keeps its normal navigation.
                v_KeyPressed = "ESCAPE";
                Close();
            }
        }
        #endregion
    }
}
