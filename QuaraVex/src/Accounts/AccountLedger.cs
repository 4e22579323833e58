/*
 * Shows one account's ledger for a date range in a grid, with a running Dr/Cr balance. It can also
 * print the ledger as a plain text file sent raw to a dot-matrix printer, or pass the grid to an
 * Excel export. The account code is checked and the name and address filled in when focus leaves
 * the code box. Show calls ShowReport, which fetches the rows, works out the running balance, adds
 * the closing row and binds the table. It also keeps the debit, credit and balance totals in
 * fields that the print routines read later, so Print only reflects the last Show. Double-clicking
 * a grid row, or pressing Enter on it, opens the account master or the matching voucher; when that
 * window closes, ShowReport runs again and returns to the same row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

using QuaraVexBal;
using QuaraVexPal;

namespace QuaraVex.Accounts
{
    /// <summary>
    /// Most state lives in fields that several handlers share, so the order of calls matters:
    /// ShowReport fills the totals, and printDMP, PrintHead, PrintHeading and PrintDetails then
    /// share the writer, the widths and the line and page counters.
    /// </summary>
    public class AccountLedger : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DateTimePicker dtpToDate;
        private System.Windows.Forms.DateTimePicker dtpFromDate;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnShow;
        private System.Windows.Forms.TextBox txtAccountCode;
        private System.Windows.Forms.Button btnExcel;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripProgressBar progressBar1;
        private System.Windows.Forms.TextBox txtAccountName;
        private System.Windows.Forms.TextBox txtAddress1;
        private System.Windows.Forms.TextBox txtAddress2;
        private Label label1;
        private Label label2;
        private Label label4;
        private Label label3;
        private TextBox txtAddress3;
        private ToolStripStatusLabel tts;
        private DataGridViewTextBoxColumn PASSEDFROM;
        private DataGridViewTextBoxColumn Voucherno;
        private DataGridViewTextBoxColumn TRANSDATE;
        private DataGridViewTextBoxColumn NARRATION;
        private DataGridViewTextBoxColumn DEBIT;
        private DataGridViewTextBoxColumn CREDIT;
        private DataGridViewTextBoxColumn BALANCE;

        private DataSet ds = new DataSet();

        /// <summary>
        /// One parameter object is reused for both the account lookup and the ledger query; each
        /// caller overwrites FY and ACCOUNTCODE before use.
        /// </summary>
        private PropertyCls Property = new PropertyCls();

        /// <summary>
        /// Source of the data tables for the account details and for the ledger report.
        /// </summary>
        private SelectFromMasterList ObjSml = new SelectFromMasterList();

        /// <summary>
        /// Per-row amounts; both ShowReport and PrintDetails overwrite them as scratch space.
        /// </summary>
        private decimal v_debitamt;
        private decimal v_creditamt;
        private decimal v_TransAmt;
        private decimal x_openingamt;
        /// <summary>
        /// The x_ totals are set by ShowReport and read by PrintDetails, so a printout shows the
        /// totals from the most recent Show.
        /// </summary>
        private decimal x_debitamt;
        private decimal x_creditamt;
        private decimal x_balanceamt;

        /// <summary>
        /// Grid row to return to when a window opened from the grid closes; 0 means row 0, the
        /// account master case.
        /// </summary>
        private int v_StartingRownum;
        /// <summary>
        /// Width of the printed column header line, used to centre headings and to size the '='
        /// rule.
        /// </summary>
        private int v_len;
        /// <summary>
        /// Detail lines written on the current printed page.
        /// </summary>
        private int lctr;

        /// <summary>
        /// True until the compressed-print code has been written for the current print run.
        /// </summary>
        private bool v_compressftime = true;

        private string v_head1;
        private string v_hl;
        private string v_dline;
        private string v_prnfilename;
        private string v_SelectedPrinter;

        private string v_firmname;
        private string v_address1;
        private string v_address2;
        private string v_address3;
        /// <summary>
        /// Open only while printDMP runs; the Print routines write through it.
        /// </summary>
        private StreamWriter sw;
        /// <summary>
        /// True while Show, Print, Excel or the grid has focus; ProcessCmdKey reads it to decide
        /// whether Enter becomes Tab.
        /// </summary>
        bool vf = false;

        /// <summary>
        /// Set only by the constructor that takes a fixed account and period.
        /// </summary>
        private bool v_CalledRoutine = false;
        /// <summary>
        /// Page number of the printout; only pages after the first show it in the heading.
        /// </summary>
        private int pctr = 1;
        /// <summary>
        /// These values are copied from the selected grid row and passed to the voucher window that
        /// is opened.
        /// </summary>
        private string v_Ttype = string.Empty;
        private string v_AccountCode = string.Empty;
        private string v_Voucherno = string.Empty;
        private string v_passedfrom = string.Empty;
        private DateTime v_voucherdate;

        /// <summary>
        /// Used when the form is opened on its own; the Load handler then picks the default period.
        /// </summary>
        public AccountLedger()
        {
            InitializeComponent();
            // The global year bounds are stored as text and parsed with Convert.ToDateTime before
            // formatting.
            this.Text = "Account Legder [Period " + Convert.ToDateTime(MyGlobals.G_FYFROM.ToString()).ToString("dd-MMM-yyyy") + " - " + Convert.ToDateTime(MyGlobals.G_FYTO.ToString()).ToString("dd-MMM-yyyy") + "]";
        }
        /// <summary>
        /// Opens the ledger for a given account and period, with the dates locked and the report
        /// loaded on opening.
        /// </summary>
        public AccountLedger(string P_ACCOUNTCODE, DateTime p_FromDate, DateTime p_ToDate)
        {

            InitializeComponent();
            // Reset must run before the fields are filled, because it blanks the account code and
            // the grid.
            Reset();

            txtAccountCode.Text = P_ACCOUNTCODE;
            // Setting Value fires the ValueChanged handlers, which clear the grid and disable
            // Print and Excel; Excel is enabled again further down.
            dtpFromDate.Value = p_FromDate;
            dtpToDate.Value = p_ToDate;

            // Setting Min and Max to the same value locks the period passed in by the caller, so
            // it cannot be changed.
            dtpFromDate.MinDate = p_FromDate;
            dtpFromDate.MaxDate = p_FromDate;
            dtpToDate.MinDate = p_ToDate;
            dtpToDate.MaxDate = p_ToDate;
            this.MinimizeBox = false;
            this.MaximizeBox = false;

            btnShow.Enabled = true;
            btnExcel.Enabled = true;
            // This flag stops txtAccountCode_Enter from calling Reset and wiping the account code
            // passed in, and it makes Load keep the dates passed in.
            v_CalledRoutine = true;
            // This title replaces the one built from the financial-year globals in the other
            // constructor.
            this.Text = "Account Legder [ Period " + p_FromDate.ToString("dd.MM.yyyy") + " - " + p_ToDate.ToString("dd.MM.yyyy") + " ]";

            // The queued keys move focus from the account code to Show and press it, so the ledger
            // loads as soon as the form opens.
            SendKeys.Send("{tab}{tab}{tab}{enter}");
        }

        /// <summary>
        /// Standard designer disposal of the components container before the base form is disposed.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout and event wiring. Each grid column's DataPropertyName matches a column
        /// name of the bound table, so the grid fills by name. Show, Print and Excel share the
        /// Enter and Leave handlers that set vf. The tab order (code, from, to, Show) is what the
        /// constructor's queued "{tab}{tab}{tab}{enter}" relies on to reach Show.
        /// </summary>
        private void InitializeComponent()
        {
            DataGridViewCellStyle headerCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle dateCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle debitCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle creditCellStyle = new DataGridViewCellStyle();
            DataGridViewCellStyle balanceCellStyle = new DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AccountLedger));
            this.dataGridView1 = new DataGridView();
            this.PASSEDFROM = new DataGridViewTextBoxColumn();
            this.Voucherno = new DataGridViewTextBoxColumn();
            this.TRANSDATE = new DataGridViewTextBoxColumn();
            this.NARRATION = new DataGridViewTextBoxColumn();
            this.DEBIT = new DataGridViewTextBoxColumn();
            this.CREDIT = new DataGridViewTextBoxColumn();
            this.BALANCE = new DataGridViewTextBoxColumn();
            this.dtpToDate = new DateTimePicker();
            this.dtpFromDate = new DateTimePicker();
            this.btnPrint = new Button();
            this.btnShow = new Button();
            this.txtAccountCode = new TextBox();
            this.btnExcel = new Button();
            this.statusStrip1 = new StatusStrip();
            this.tts = new ToolStripStatusLabel();
            this.progressBar1 = new ToolStripProgressBar();
            this.txtAccountName = new TextBox();
            this.txtAddress1 = new TextBox();
            this.txtAddress2 = new TextBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label4 = new Label();
            this.label3 = new Label();
            this.txtAddress3 = new TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.BackgroundColor = Color.White;
            headerCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            headerCellStyle.BackColor = SystemColors.Control;
            headerCellStyle.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            headerCellStyle.ForeColor = SystemColors.WindowText;
            headerCellStyle.SelectionBackColor = Color.FromArgb(0, 0, 192);
            headerCellStyle.SelectionForeColor = SystemColors.HighlightText;
            headerCellStyle.WrapMode = DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = headerCellStyle;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
                this.PASSEDFROM,
                this.Voucherno,
                this.TRANSDATE,
                this.NARRATION,
                this.DEBIT,
                this.CREDIT,
                this.BALANCE});
            this.dataGridView1.Location = new Point(0, 71);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new Size(1016, 532);
            this.dataGridView1.TabIndex = 7;
            this.dataGridView1.CellMouseDoubleClick += new DataGridViewCellMouseEventHandler(this.dataGridView1_CellMouseDoubleClick);
            this.dataGridView1.Enter += new EventHandler(this.dataGridView1_Enter);
            this.dataGridView1.KeyDown += new KeyEventHandler(this.dataGridView1_KeyDown);
            this.dataGridView1.Leave += new EventHandler(this.dataGridView1_Leave);
            // 
            // PASSEDFROM
            // 
            this.PASSEDFROM.DataPropertyName = "PASSEDFROM";
            this.PASSEDFROM.HeaderText = "PassedFrom";
            this.PASSEDFROM.Name = "PASSEDFROM";
            this.PASSEDFROM.ReadOnly = true;
            this.PASSEDFROM.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.PASSEDFROM.Width = 80;
            // 
            // Voucherno
            // 
            this.Voucherno.DataPropertyName = "Voucherno";
            this.Voucherno.HeaderText = "Voucherno";
            this.Voucherno.Name = "Voucherno";
            this.Voucherno.ReadOnly = true;
            this.Voucherno.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Voucherno.Width = 80;
            // 
            // TRANSDATE
            // 
            this.TRANSDATE.DataPropertyName = "TRANSDATE";
            dateCellStyle.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.TRANSDATE.DefaultCellStyle = dateCellStyle;
            this.TRANSDATE.HeaderText = "Date";
            this.TRANSDATE.Name = "TRANSDATE";
            this.TRANSDATE.ReadOnly = true;
            this.TRANSDATE.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.TRANSDATE.Width = 73;
            // 
            // NARRATION
            // 
            this.NARRATION.DataPropertyName = "NARRATION";
            this.NARRATION.HeaderText = "Narration";
            this.NARRATION.Name = "NARRATION";
            this.NARRATION.ReadOnly = true;
            this.NARRATION.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.NARRATION.Width = 460;
            // 
            // DEBIT
            // 
            this.DEBIT.DataPropertyName = "DEBIT";
            debitCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.DEBIT.DefaultCellStyle = debitCellStyle;
            this.DEBIT.HeaderText = "Debit";
            this.DEBIT.Name = "DEBIT";
            this.DEBIT.ReadOnly = true;
            this.DEBIT.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.DEBIT.Width = 80;
            // 
            // CREDIT
            // 
            this.CREDIT.DataPropertyName = "CREDIT";
            creditCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.CREDIT.DefaultCellStyle = creditCellStyle;
            this.CREDIT.HeaderText = "Credit";
            this.CREDIT.Name = "CREDIT";
            this.CREDIT.ReadOnly = true;
            this.CREDIT.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.CREDIT.Width = 80;
            // 
            // BALANCE
            // 
            this.BALANCE.DataPropertyName = "BALANCE";
            balanceCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.BALANCE.DefaultCellStyle = balanceCellStyle;
            this.BALANCE.HeaderText = "Balance";
            this.BALANCE.Name = "BALANCE";
            this.BALANCE.ReadOnly = true;
            this.BALANCE.SortMode = DataGridViewColumnSortMode.NotSortable;
            // 
            // dtpToDate
            // 
            this.dtpToDate.CustomFormat = "dd/MM/yyyy";
            this.dtpToDate.Format = DateTimePickerFormat.Custom;
            this.dtpToDate.Location = new Point(59, 46);
            this.dtpToDate.Name = "dtpToDate";
            this.dtpToDate.Size = new Size(108, 20);
            this.dtpToDate.TabIndex = 2;
            this.dtpToDate.ValueChanged += new EventHandler(this.txttodate_ValueChanged);
            this.dtpToDate.KeyDown += new KeyEventHandler(this.dtpToDate_KeyDown);
            // 
            // dtpFromDate
            // 
            this.dtpFromDate.CustomFormat = "dd/MM/yyyy";
            this.dtpFromDate.Format = DateTimePickerFormat.Custom;
            this.dtpFromDate.Location = new Point(59, 26);
            this.dtpFromDate.Name = "dtpFromDate";
            this.dtpFromDate.Size = new Size(108, 20);
            this.dtpFromDate.TabIndex = 1;
            this.dtpFromDate.ValueChanged += new EventHandler(this.dtpFromDate_ValueChanged);
            this.dtpFromDate.KeyDown += new KeyEventHandler(this.dtpFromDate_KeyDown);
            // 
            // btnPrint
            // 
            this.btnPrint.Enabled = false;
            this.btnPrint.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnPrint.Location = new Point(562, 44);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new Size(75, 23);
            this.btnPrint.TabIndex = 4;
            this.btnPrint.Text = "&Print";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new EventHandler(this.btnPrint_Click);
            this.btnPrint.Enter += new EventHandler(this.btnExcel_Enter);
            this.btnPrint.KeyDown += new KeyEventHandler(this.btnPrint_KeyDown);
            this.btnPrint.Leave += new EventHandler(this.btnExcel_Leave);
            // 
            // btnShow
            // 
            this.btnShow.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnShow.Location = new Point(479, 44);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new Size(75, 23);
            this.btnShow.TabIndex = 3;
            this.btnShow.Text = "&Show";
            this.btnShow.UseVisualStyleBackColor = true;
            this.btnShow.Click += new EventHandler(this.btnShow_Click);
            this.btnShow.Enter += new EventHandler(this.btnExcel_Enter);
            this.btnShow.KeyDown += new KeyEventHandler(this.btnShow_KeyDown);
            this.btnShow.Leave += new EventHandler(this.btnExcel_Leave);
            // 
            // txtAccountCode
            // 
            this.txtAccountCode.CharacterCasing = CharacterCasing.Upper;
            this.txtAccountCode.Location = new Point(59, 6);
            this.txtAccountCode.Name = "txtAccountCode";
            this.txtAccountCode.Size = new Size(108, 20);
            this.txtAccountCode.TabIndex = 0;
            this.txtAccountCode.Enter += new EventHandler(this.txtAccountCode_Enter);
            this.txtAccountCode.KeyDown += new KeyEventHandler(this.txtAccountCode_KeyDown);
            this.txtAccountCode.Leave += new EventHandler(this.txtAccountCode_Leave);
            this.txtAccountCode.MouseDoubleClick += new MouseEventHandler(this.txtAccountCode_MouseDoubleClick);
            // 
            // btnExcel
            // 
            this.btnExcel.Enabled = false;
            this.btnExcel.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnExcel.Location = new Point(645, 44);
            this.btnExcel.Name = "btnExcel";
            this.btnExcel.Size = new Size(75, 23);
            this.btnExcel.TabIndex = 6;
            this.btnExcel.Text = "&Excel";
            this.btnExcel.UseVisualStyleBackColor = true;
            this.btnExcel.Click += new EventHandler(this.btnExcel_Click);
            this.btnExcel.Enter += new EventHandler(this.btnExcel_Enter);
            this.btnExcel.KeyUp += new KeyEventHandler(this.btnExcel_KeyUp);
            this.btnExcel.Leave += new EventHandler(this.btnExcel_Leave);
            // 
            // statusStrip1
            // 
            this.statusStrip1.BackColor = Color.Cyan;
            this.statusStrip1.Items.AddRange(new ToolStripItem[] {
                this.tts,
                this.progressBar1});
            this.statusStrip1.Location = new Point(0, 603);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new Size(1016, 22);
            this.statusStrip1.TabIndex = 130;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tts
            // 
            this.tts.BackColor = Color.AliceBlue;
            this.tts.Name = "tts";
            this.tts.Size = new Size(0, 17);
            this.tts.VisitedLinkColor = Color.White;
            // 
            // progressBar1
            // 
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new Size(100, 16);
            this.progressBar1.Visible = false;
            // 
            // txtAccountName
            // 
            this.txtAccountName.CharacterCasing = CharacterCasing.Upper;
            this.txtAccountName.Location = new Point(167, 6);
            this.txtAccountName.MaxLength = 10;
            this.txtAccountName.Name = "txtAccountName";
            this.txtAccountName.ReadOnly = true;
            this.txtAccountName.Size = new Size(292, 20);
            this.txtAccountName.TabIndex = 143;
            this.txtAccountName.TabStop = false;
            // 
            // txtAddress1
            // 
            this.txtAddress1.CharacterCasing = CharacterCasing.Upper;
            this.txtAddress1.Location = new Point(167, 26);
            this.txtAddress1.MaxLength = 10;
            this.txtAddress1.Name = "txtAddress1";
            this.txtAddress1.ReadOnly = true;
            this.txtAddress1.Size = new Size(292, 20);
            this.txtAddress1.TabIndex = 145;
            this.txtAddress1.TabStop = false;
            // 
            // txtAddress2
            // 
            this.txtAddress2.CharacterCasing = CharacterCasing.Upper;
            this.txtAddress2.Location = new Point(167, 47);
            this.txtAddress2.MaxLength = 10;
            this.txtAddress2.Name = "txtAddress2";
            this.txtAddress2.ReadOnly = true;
            this.txtAddress2.Size = new Size(150, 20);
            this.txtAddress2.TabIndex = 146;
            this.txtAddress2.TabStop = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.BackColor = Color.Cyan;
            this.label1.Font = new Font("Arial", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = Color.Black;
            this.label1.Location = new Point(778, 609);
            this.label1.Name = "label1";
            this.label1.Size = new Size(219, 14);
            this.label1.TabIndex = 151;
            this.label1.Text = "  © 1998 -2025  Northwind Labs";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Microsoft Sans Serif", 8.25F);
            this.label2.ForeColor = Color.Black;
            this.label2.Location = new Point(7, 10);
            this.label2.Name = "label2";
            this.label2.Size = new Size(47, 13);
            this.label2.TabIndex = 154;
            this.label2.Text = "Account";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new Font("Microsoft Sans Serif", 8.25F);
            this.label4.ForeColor = Color.Black;
            this.label4.Location = new Point(7, 50);
            this.label4.Name = "label4";
            this.label4.Size = new Size(20, 13);
            this.label4.TabIndex = 153;
            this.label4.Text = "To";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Microsoft Sans Serif", 8.25F);
            this.label3.ForeColor = Color.Black;
            this.label3.Location = new Point(7, 30);
            this.label3.Name = "label3";
            this.label3.Size = new Size(30, 13);
            this.label3.TabIndex = 152;
            this.label3.Text = "From";
            // 
            // txtAddress3
            // 
            this.txtAddress3.CharacterCasing = CharacterCasing.Upper;
            this.txtAddress3.Location = new Point(317, 47);
            this.txtAddress3.MaxLength = 10;
            this.txtAddress3.Name = "txtAddress3";
            this.txtAddress3.ReadOnly = true;
            this.txtAddress3.Size = new Size(142, 20);
            this.txtAddress3.TabIndex = 155;
            this.txtAddress3.TabStop = false;
            // 
            // AccountLedger
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.FromArgb(224, 224, 224);
            this.ClientSize = new Size(1016, 625);
            this.Controls.Add(this.txtAddress3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtAddress2);
            this.Controls.Add(this.txtAddress1);
            this.Controls.Add(this.txtAccountName);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.btnExcel);
            this.Controls.Add(this.txtAccountCode);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.dtpToDate);
            this.Controls.Add(this.dtpFromDate);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnShow);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Location = new Point(1, 51);
            this.MaximizeBox = false;
            this.Name = "AccountLedger";
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "Account Ledger";
            this.Load += new EventHandler(this.AccountLedger_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Builds an empty table with the seven grid columns. Binding it clears the grid; it is
        /// never filled, because ShowReport binds the report's own table.
        /// </summary>
        private DataTable InitdataGridView1()
        {
            return new DataTable
            {
                Columns = {
                           { "PASSEDFROM" , typeof(string)},
                           { "Voucherno" , typeof(string)},
                           { "TRANSDATE" , typeof(DateTime)},
                           { "NARRATION" , typeof(string)},
                           { "DEBIT" , typeof(decimal)},
                           { "CREDIT" , typeof(decimal)},
                           { "BALANCE" , typeof(decimal)}
                          }
            };
        }
        /// <summary>
        /// Clears the previous account and result and disables the buttons that need data.
        /// </summary>
        private void Reset()
        {
            dataGridView1.DataSource = InitdataGridView1();
            txtAccountCode.Text = string.Empty;
            txtAccountName.Text = string.Empty;
            txtAddress1.Text = string.Empty;
            txtAddress2.Text = string.Empty;
            btnPrint.Enabled = false;
            btnExcel.Enabled = false;
        }

        /// <summary>
        /// For a form opened without a fixed account, the period defaults to the start of the
        /// financial year. Assigning Text parses the global string, and the resulting value change
        /// clears the grid.
        /// </summary>
        private void AccountLedger_Load(object sender, EventArgs e)
        {
            if (!v_CalledRoutine) {
                dtpFromDate.Text = MyGlobals.G_FYFROM;
                // The to-date is moved to the year end only when today is past the end of the
                // year; otherwise the picker keeps its default of today.
                if (DateTime.Today > Convert.ToDateTime(MyGlobals.G_FYTO))
                {
                    dtpToDate.Text = MyGlobals.G_FYTO;
                }
            }
        }
        /// <summary>
        /// Fetches and displays the ledger, then places the cursor on p_StartingRownum, or on the
        /// closing row when it is 0.
        /// </summary>
        private void ShowReport(int p_StartingRownum)
        {
            string v_FormattedBalanceAmt = string.Empty;
            // Totals are reset on every call, because ShowReport is also re-run after a voucher
            // window closes; without the reset, amounts would accumulate across refreshes.
            x_openingamt = x_debitamt = x_creditamt = x_balanceamt = 0;
            Property.FY = MyGlobals.G_FY;
            Property.ACCOUNTCODE = txtAccountCode.Text.Trim();
            // The dates are parsed from the pickers' Text, which uses the dd/MM/yyyy custom
            // format, so the parse depends on the current culture reading that order.
            Property.XDT1 = Convert.ToDateTime(dtpFromDate.Text);
            Property.XDT2 = Convert.ToDateTime(dtpToDate.Text);

            // The running balance follows the order of the rows returned, and row 0 is treated
            // below as the opening line.
            DataTable dt = ObjSml.Report_AccountLedger(Property);
            if (dt.Rows.Count > 0)
            {
                for (int i = 0; i <= dt.Rows.Count - 1; i++)
                {
                    v_debitamt = v_creditamt = 0;

                    // Blank or DBNull amounts are read as 0, because DBNull.ToString() is empty;
                    // any other text must parse as a decimal or Convert throws.
                    v_debitamt = Convert.ToDecimal(dt.Rows[i]["DEBIT"].ToString().Trim().Length != 0 ? dt.Rows[i]["DEBIT"].ToString() : "0");
                    v_creditamt = Convert.ToDecimal(dt.Rows[i]["CREDIT"].ToString().Trim().Length != 0 ? dt.Rows[i]["CREDIT"].ToString() : "0");

                    // Every row, including the opening row 0, adds to the totals. Example: rows
                    // with debit 500 and credit 200 give x_debitamt 500 and x_creditamt 200.
                    x_debitamt += v_debitamt != 0 ? v_debitamt : 0;
                    x_creditamt += v_creditamt != 0 ? v_creditamt : 0;
                    // A row with a non-zero debit adds only the debit; its credit is ignored even
                    // if also non-zero. A row with zero debit subtracts the credit. Example: debit
                    // 500 then credit 200 gives running balances 500 then 300, shown as "500 Dr"
                    // and "300 Dr".
                    x_balanceamt += v_debitamt != 0 ? v_debitamt : -v_creditamt;
                    // Zero is shown as Dr. A negative running total is shown unsigned with Cr, so
                    // -150 becomes "150 Cr".
                    if (x_balanceamt >= 0)
                    {
                        // The BALANCE cell receives text such as "500 Dr", so the returned table's
                        // BALANCE column must accept strings.
                        dt.Rows[i]["BALANCE"] = Math.Abs(x_balanceamt) + " Dr";
                    }
                    else
                    {
                        dt.Rows[i]["BALANCE"] = Math.Abs(x_balanceamt) + " Cr";
                    }
                }
                // The closing balance uses the same unsigned amount plus Dr or Cr form as the row
                // balances.
                v_FormattedBalanceAmt = Convert.ToString(Math.Abs(x_balanceamt)).ToString();
                v_FormattedBalanceAmt += x_balanceamt >= 0 ? " Dr" : " Cr";

                // Two blank rows are appended so the closing-balance row is separated from the
                // transactions by one empty row; PrintDetails stops at Rows.Count - 2 for this
                // reason, so it never prints either of these two rows.
                dt.Rows.Add( );
                dt.Rows.Add( );

                // The last added row carries the totals and closing balance; the row before it is
                // left empty as a spacer.
                dt.Rows[dt.Rows.Count - 1]["NARRATION"] = "Closing Balance";
                dt.Rows[dt.Rows.Count - 1]["DEBIT"] = x_debitamt.ToString();
                dt.Rows[dt.Rows.Count - 1]["CREDIT"] = x_creditamt.ToString();
                dt.Rows[dt.Rows.Count - 1]["BALANCE"] = v_FormattedBalanceAmt;
                // Binding the report table replaces any empty table bound earlier.
                dataGridView1.DataSource = dt;
                if (dt.Rows.Count > 0)
                {
                    // Row 0 is treated as the opening line and drawn in red; DecideWhichForm2Open
                    // also relies on index 0 to open the account master instead of a voucher.
                    dataGridView1.Rows[0].Cells["TRANSDATE"].Style.ForeColor = Color.Red;
                    dataGridView1.Rows[0].Cells["NARRATION"].Style.ForeColor = Color.Red;
                    // Value is read with ToString(), so a null cell value in row 0 would throw
                    // here.
                    if (!string.IsNullOrEmpty(dataGridView1.Rows[0].Cells["DEBIT"].Value.ToString().Trim()))
                    {
                        // Only one side of the opening line is coloured: the debit if it holds
                        // text, otherwise the credit.
                        dataGridView1.Rows[0].Cells["DEBIT"].Style.ForeColor = Color.Red;
                    }
                    else
                    {
                        dataGridView1.Rows[0].Cells["CREDIT"].Style.ForeColor = Color.Red;
                    }
                    dataGridView1.Rows[0].Cells["BALANCE"].Style.ForeColor = Color.Red;

                    // AllowUserToAddRows is false, so the grid's last row is the closing row and
                    // not an empty new-row placeholder.
                    dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells["NARRATION"].Style.ForeColor = Color.Red;
                    dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells["DEBIT"].Style.ForeColor = Color.Red;
                    dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells["CREDIT"].Style.ForeColor = Color.Red;
                    dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells["BALANCE"].Style.ForeColor = Color.Red;


                    // p_StartingRownum must be a valid row index of the new table; a smaller
                    // result after a refresh would make these lines throw.
                    dataGridView1.FirstDisplayedScrollingRowIndex = p_StartingRownum;
                    dataGridView1.Rows[p_StartingRownum].Selected = true;
                    // On a fresh Show (0), the current cell is placed on the last row, the closing
                    // balance; after returning from a voucher it is placed back on the row that
                    // was opened.
                    dataGridView1.CurrentCell = dataGridView1[0, p_StartingRownum==0 ? dataGridView1.Rows.Count - 1 : p_StartingRownum];
                    dataGridView1.Focus();
                    // The queued Up key moves the selection one row up from the current cell once
                    // the grid has focus.
                    SendKeys.Send("{UP}");

                    btnPrint.Enabled = true;
                    btnExcel.Enabled = true;

                }
            }
            else
            {
                // When nothing is returned, an empty table is bound so no rows from an earlier
                // report remain.
                dataGridView1.DataSource = InitdataGridView1();
                btnPrint.Enabled = false;
                btnExcel.Enabled = false;
                MessageBox.Show("No Data Found");
                // Moving focus to the code box fires txtAccountCode_Enter, which runs Reset unless
                // the form was opened with a fixed account.
                txtAccountCode.Focus();
            }
        }
        /// <summary>
        /// A fresh Show starts at row 0, so the cursor goes to the closing row.
        /// </summary>
        private void btnShow_Click(object sender, EventArgs e)
        {
            ShowReport(0);
        }
        private void btnPrint_Click(object sender, System.EventArgs e)
        {
            // Yes is the default button, so Enter confirms.
            DialogResult dialog = MessageBox.Show("Print Account Ledger ? ", "Confirm", MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button1);
            if (dialog == DialogResult.Yes)
            {
                printDMP();
            }
        }
        /// <summary>
        /// The calls must run in this order: PrintHead sets v_len, the rule and the compress flag
        /// for PrintHeading, and PrintHeading resets lctr before PrintDetails counts lines.
        /// </summary>
        private void printDMP()
        {
            v_firmname = MyGlobals.G_FIRMNAME;
            v_address1 = MyGlobals.G_ADDRESS1;
            v_address2 = MyGlobals.G_ADDRESS2;
            v_address3 = MyGlobals.G_ADDRESS3;

            // Each user gets a separate file name, so users sharing a machine do not overwrite
            // each other's print file; the folder must already exist or StreamWriter throws.
            v_prnfilename = "C:\\ASPLREPORTS\\" + "AccountLedger_" + MyGlobals.G_USERID + ".txt";
            // This StreamWriter constructor creates the file or overwrites an existing one, so
            // each print starts from an empty file.
            sw = new StreamWriter(v_prnfilename);

            PrintHead();
            PrintHeading();
            PrintDetails();
            // A form feed ejects the last page before the file is sent raw to the default printer.
            sw.WriteLine("\u000C");

            // The writer must be closed before the file is sent, so that all buffered text reaches
            // the printer.
            sw.Close();
            // The file goes to the printer named in G_DEFAULTPRN.
            RawPrinterHelper.SendFileToPrinter(MyGlobals.G_DEFAULTPRN, v_prnfilename);
        }
        private void PrintHead()
        {
            // Resetting to 1 keeps the first page free of a "Pg" label.
            pctr = 1;
            // The trailing numbers are the intended width of each column; PrintDetails pads its
            // fields to the same widths, so they must stay in step.
            v_head1 =  "PassedFrom" + "|" + //10
                       "Voucherno " + "|" + //10
                       "VouchrDate" + "|" + //10
                       "Description".PadRight(59, ' ') + "|" + //59
                       "     DebitAmt".PadLeft(13, ' ') + "|" + //13
                       "    CreditAmt".PadLeft(13, ' ') + "|" + //13
                       "   BalanceAmt".PadRight(15, ' ') + " "; //16
            // v_len, the header width, is used to centre every heading line and to draw the '='
            // rule.
            v_len = v_head1.Length;
            // The rule is v_len '=' characters, as wide as the header line.
            v_hl = "=".PadRight(v_len, '=');
            // The flag is set again on each print run, so each new printout starts with the
            // compressed-print code.
            v_compressftime = true;
        }
        /// <summary>
        /// Writes the heading block for one page; it is called once for the first page and again
        /// for each page break.
        /// </summary>
        private void PrintHeading()
        {
            v_dline = string.Empty;
            if (v_compressftime)
            {
                // Character 0x0F puts the dot-matrix printer into compressed print; it is sent
                // only on the first page, because the mode stays in effect after form feeds.
                v_dline = "\u000F" + " "; //For Compressed letters....
                v_compressftime = false;
            }
            // From page 2 on, the page number comes before the firm name on the first heading
            // line.
            if (pctr > 1)
                v_dline = v_dline + "Pg " + pctr.ToString();
            // Padding on the left by half the free space centres the text within v_len. Example:
            // v_len 150 and a name of 20 characters gives 65 leading spaces.
            v_dline = v_dline + v_firmname.PadLeft(((v_len - v_firmname.Length) / 2) + v_firmname.Length, ' ');
            sw.WriteLine(v_dline);
            // Address parts 2 and 3 are joined with ", " only when they are non-empty.
            v_dline = v_address1;
            if (v_address2.Length != 0)
                v_dline = v_dline + ", " + v_address2;
            if (v_address3.Length != 0)
                v_dline = v_dline + ", " + v_address3;
            v_dline = v_dline.PadLeft(((v_len - v_dline.Length) / 2) + v_dline.Length, ' ');
            sw.WriteLine(v_dline);
            // The account name comes from the text box filled by txtAccountCode_Leave.
            v_dline = "Account Ledger (" + txtAccountName.Text.Trim() + ")";
            v_dline = v_dline.PadLeft(((v_len - v_dline.Length) / 2) + v_dline.Length, ' ');
            sw.WriteLine(v_dline);
            // The account's first two address lines are joined with no separator. The line is
            // skipped when both are blank, because it would then be only spaces.
            v_dline = txtAddress1.Text.Trim() + txtAddress2.Text.Trim();
            v_dline = v_dline.PadLeft(((v_len - v_dline.Length) / 2) + v_dline.Length, ' ');
            if (v_dline.Trim().Length != 0)
                sw.WriteLine(v_dline);
            // The period uses the pickers' Value, not their Text, and is formatted as dd.MM.yyyy.
            v_dline = "From " + dtpFromDate.Value.ToString("dd.MM.yyyy") + " - " + dtpToDate.Value.ToString("dd.MM.yyyy");
            v_dline = v_dline.PadLeft(((v_len - v_dline.Length) / 2) + v_dline.Length, ' ');
            sw.WriteLine(v_dline);
            sw.WriteLine(v_hl);
            sw.WriteLine(v_head1);
            sw.WriteLine(v_hl);
            // The page line count starts at 0 after each heading.
            lctr = 0;
        }
        /// <summary>
        /// Prints what the grid shows, not the fetched table. Totals and closing balance come from
        /// the x_ fields that ShowReport last set.
        /// </summary>
        private void PrintDetails()
        {
            // The bound stops two short of Rows.Count, which leaves out the spacer and closing
            // rows added by ShowReport.
            for (int i = 0; i < dataGridView1.Rows.Count - 2; i++) 
            {
                // The closing row holds "Closing Balance" in mixed case, so this uppercase
                // comparison does not match it; the loop bound is what excludes it.
                if (dataGridView1.Rows[i].Cells["NARRATION"].Value.ToString().Trim() == "CLOSING BALANCE")
                {

                }
                else
                {
                    // Row 0, the opening line, is printed like any other detail line.
                    v_debitamt = Convert.ToDecimal(dataGridView1.Rows[i].Cells["DEBIT"].Value.ToString().Trim().Length != 0 ? dataGridView1.Rows[i].Cells["DEBIT"].Value.ToString() : "0");
                    v_creditamt = Convert.ToDecimal(dataGridView1.Rows[i].Cells["CREDIT"].Value.ToString().Trim().Length != 0 ? dataGridView1.Rows[i].Cells["CREDIT"].Value.ToString() : "0");

                    // Unlike the date and narration, these two fields are padded but not cut, so
                    // text longer than 10 characters moves the later separators to the right.
                    v_dline = dataGridView1.Rows[i].Cells["PASSEDFROM"].Value.ToString().PadRight(10, ' ');
                    v_dline = v_dline + "|" + dataGridView1.Rows[i].Cells["Voucherno"].Value.ToString().PadRight(10, ' ');
                    // The date is cut to its first 10 characters, so with a dd/MM/yyyy culture
                    // only the date part of DateTime.ToString() is kept.
                    v_dline = v_dline + "|" + dataGridView1.Rows[i].Cells["TRANSDATE"].Value.ToString().PadRight(10, ' ').Substring(0, 10);
                    // The narration is padded to 254 and then cut to 59, so shorter text fills the
                    // column and longer text is truncated, keeping the '|' separators aligned with
                    // v_head1.
                    v_dline = v_dline + "|" + (dataGridView1.Rows[i].Cells["NARRATION"].Value.ToString().PadRight(254, ' ')).Substring(0, 59) + "|";
                    // A zero amount prints as 13 spaces, leaving the column blank. Example:
                    // 1250.50 has 7 characters, so it gets 6 leading spaces.
                    v_dline += v_debitamt != 0 ? (v_debitamt.ToString().PadLeft(13, ' ')) + "|" : "".PadLeft(13, ' ') + "|";
                    v_dline += v_creditamt != 0 ? (v_creditamt.ToString().PadLeft(13, ' ')) + "|" : "".PadLeft(13, ' ') + "|";
                    // Balance text such as "300 Dr" is right-aligned in 16 characters; longer text
                    // keeps only its first 16.
                    v_dline += (dataGridView1.Rows[i].Cells["BALANCE"].Value.ToString().Trim().PadLeft(16, ' ').Substring(0, 16));

                    sw.WriteLine(v_dline);
                    // After 55 detail lines, a continuation footer and a form feed are written and
                    // the headings are repeated; lctr is reset to 0 in PrintHeading.
                    if ((lctr = lctr + 1) >= 55)
                    {
                        pctr++;
                        sw.WriteLine(v_hl);
                        v_dline = "Cont'd to Pg " + pctr.ToString();
                        // The continuation note is right-aligned to the header width.
                        sw.WriteLine(v_dline.PadLeft(v_len, ' '));
                        sw.WriteLine("\u000C");
                        PrintHeading();
                    }
                }
            }
            sw.WriteLine(v_hl);
            // These fixed pad widths line up the totals with the Debit and Credit columns of
            // v_head1; they must change together with the widths in PrintHead.
            v_dline = "|".PadLeft(107, ' ');
            sw.WriteLine(v_dline);
            v_dline = "Total".PadLeft(81, ' ');
            v_dline = v_dline + x_debitamt.ToString().PadLeft(25, ' ') + "|" + x_creditamt.ToString().PadLeft(13, ' ');
            sw.WriteLine(v_dline);
            // The double rule is right-aligned so that it ends at column 120, under the totals.
            v_dline = "============================================".PadLeft(120, ' ');
            sw.WriteLine(v_dline);
            v_dline = "Closing Balance".PadLeft(91, ' ');
            v_dline += (Convert.ToString(Math.Abs(x_balanceamt)).ToString().PadLeft(29, ' '));
            // The sign follows the same rule as the grid: zero or positive is Dr, negative is Cr.
            v_dline += x_balanceamt >= 0 ? " Dr" : " Cr";
            sw.WriteLine(v_dline);
            return;
        }

        /// <summary>
        /// An empty or unknown code shows an error and keeps focus in the code box, so focus cannot
        /// leave until a valid account is entered.
        /// </summary>
        private void txtAccountCode_Leave(object sender, EventArgs e)
        {
            // Whitespace-only input counts as blank.
            if (txtAccountCode.Text.Trim().Length != 0)
            {
                DataTable dt = new DataTable();
                Property.FY = MyGlobals.G_FY;
                // The code is passed untrimmed here, while ShowReport passes it trimmed.
                Property.ACCOUNTCODE = txtAccountCode.Text;
                dt = ObjSml.Common_AccountDetails(Property);
                if (dt.Rows.Count > 0)
                {
                    // Only the first matching row is used; these fields also feed the printed
                    // heading.
                    txtAccountName.Text = dt.Rows[0]["ACCOUNTNAME"].ToString();
                    txtAddress1.Text = dt.Rows[0]["ADDRESS1"].ToString();
                    txtAddress2.Text = dt.Rows[0]["ADDRESS2"].ToString();
                    txtAddress3.Text = dt.Rows[0]["ADDRESS3"].ToString();
                }
                else
                {
                    MessageBox.Show("Invalid AccountCode", "Press F1 for Help", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    txtAccountCode.Focus();
                }
            }
            else
            {
                MessageBox.Show("AccountCode Can't be Blank", "Press F1 for Help", MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtAccountCode.Focus();
            }
        }

        /// <summary>
        /// Opens the account help list as a modal window, seeded with the current text. The choice
        /// is applied in objAccountHelpList_Closing.
        /// </summary>
        private void DisplayAccounts()
        {
            Help_AccountList objAccountHelpList = new Help_AccountList(txtAccountCode.Text, null);
            objAccountHelpList.Closing += new System.ComponentModel.CancelEventHandler(objAccountHelpList_Closing);
            objAccountHelpList.ShowDialog();
        }
        /// <summary>
        /// Reads the chosen code and the closing key from public fields of the help window.
        /// </summary>
        protected void objAccountHelpList_Closing(object sender, EventArgs e)
        {
            Help_AccountList objAccountHelpList = (Help_AccountList)sender;
            // The account code is copied back only when an account was chosen with Enter or a
            // double-click. The Tab that follows fires Leave, which validates the code and fills
            // in the name and address.
            if (objAccountHelpList.v_KeyPressed == "ENTER" || objAccountHelpList.v_KeyPressed == "DOUBLECLICK")
            {
                txtAccountCode.Text = objAccountHelpList.v_AccountCode;
                SendKeys.Send("{TAB}");
            }
        }

        /// <summary>
        /// Enter normally does not reach this branch: vf is false in this box, so ProcessCmdKey
        /// turns Enter into Tab. Either way, focus moves on to the from-date.
        /// </summary>
        private void txtAccountCode_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Enter)
            {
                dtpFromDate.Focus();
            }
            else if (e.KeyCode == Keys.F1)
            {
                // F1 and a double-click on the box both open the same account help list.
                DisplayAccounts();
            }
            else if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        private void dtpFromDate_ValueChanged(object sender, EventArgs e)
        {
            // Any change of date clears the grid and disables Print and Excel, so a printout or
            // export can never show data from a different period.
            dataGridView1.DataSource = InitdataGridView1();
            btnPrint.Enabled = false;
            btnExcel.Enabled = false;
        }
        /// <summary>
        /// Same clearing as for the from-date, for the same reason.
        /// </summary>
        private void txttodate_ValueChanged(object sender, EventArgs e)
        {
            dataGridView1.DataSource = InitdataGridView1();
            btnPrint.Enabled = false;
            btnExcel.Enabled = false;
        }

        /// <summary>
        /// Passes the grid itself, including the blank and closing rows, to Utility.Export2Excel1,
        /// together with three heading strings and the status-bar progress bar.
        /// </summary>
        private void btnExcel_Click(object sender, System.EventArgs e)
        {
            string[] v_HeaderArr = new string[3];
            // The period is taken from the pickers' displayed text, in dd/MM/yyyy form.
            string v_HeaderStr = dtpFromDate.Text + " - " + dtpToDate.Text;

            v_HeaderArr[0] = "ACCOUNT LEDGER:" + txtAccountName.Text;
            v_HeaderArr[1] = v_HeaderStr;
            v_HeaderArr[2] = MyGlobals.G_FIRMNAME;
            Utility.Export2Excel1(dataGridView1, true, v_HeaderArr[0], v_HeaderArr[1], v_HeaderArr[2], progressBar1);
        }
        
        /// <summary>
        /// Used for every window opened from the grid. On close, the ledger is rebuilt so that
        /// edits appear, and the cursor returns to the row that was opened.
        /// </summary>
        private void objVoucherEntry_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Restores the control box that is hidden while a voucher is open.
            ControlBox = true;
            ShowReport(v_StartingRownum);
        }
        /// <summary>
        /// Decides by the current row, not the clicked cell. Row 0 opens the account master. Other
        /// rows open the voucher window named in PASSEDFROM, as long as date, voucher number and
        /// source are all filled in.
        /// </summary>
        private void DecideWhichForm2Open()
        {
            // Any exception from a conversion or from the opened window is caught and shown as a
            // message.
            try
            {
                if (dataGridView1.CurrentRow != null)
                {
                    if (dataGridView1.CurrentRow.Index == 0)
                    {
                        // With 0 stored, the refresh after the master closes puts the cursor back
                        // on the closing row.
                        v_StartingRownum = 0;
                        AccountMaster objAcctMast = new AccountMaster(txtAccountCode.Text);
                        objAcctMast.Closing += new System.ComponentModel.CancelEventHandler(objVoucherEntry_Closing);
                        objAcctMast.ShowDialog();
                    }
                    else
                    {
                        // Blank and closing rows have empty date, voucher or source cells, so they
                        // open nothing.
                        if (!string.IsNullOrEmpty(dataGridView1.CurrentRow.Cells["TRANSDATE"].Value.ToString().Trim()))
                        {
                            if (!string.IsNullOrEmpty(dataGridView1.CurrentRow.Cells["Voucherno"].Value.ToString().Trim()))
                            {
                                if (!string.IsNullOrEmpty(dataGridView1.CurrentRow.Cells["PASSEDFROM"].Value.ToString().Trim()))
                                {
                                    // The control box is hidden while a voucher is open, and
                                    // objVoucherEntry_Closing shows it again.
                                    this.ControlBox = false;
                                    v_StartingRownum = dataGridView1.CurrentRow.Index;
                                    // The date is read back from the cell's text, so it parses
                                    // with the same culture that wrote it.
                                    v_voucherdate = Convert.ToDateTime(dataGridView1.CurrentRow.Cells["TRANSDATE"].Value.ToString());
                                    v_Voucherno = dataGridView1.CurrentRow.Cells["Voucherno"].Value.ToString();
                                    // Upper-casing makes the source match below case-insensitive.
                                    v_passedfrom = dataGridView1.CurrentRow.Cells["PASSEDFROM"].Value.ToString().ToUpper();
                                    v_AccountCode = txtAccountCode.Text;
                                    // The row's Dr/Cr type and its amount on that side are passed on,
                                    // so the voucher can find the ledger line.
                                    v_Ttype = dataGridView1.CurrentRow.Cells["DEBIT"].Value.ToString().Trim().Length != 0 ? "D" : "C";
                                    v_TransAmt = Convert.ToDecimal(dataGridView1.CurrentRow.Cells[v_Ttype == "D" ? "DEBIT" : "CREDIT"].Value.ToString());
                                    // The sources need different arguments: a sale needs only the
                                    // voucher number, a contra needs the date and number, payments
                                    // and receipts also need the account and amount, and a journal
                                    // also needs the Dr/Cr type. Any other source opens nothing.
                                    if (v_passedfrom == "SALE")
                                    {
                                        Sales objSales = new Sales(v_Voucherno);
                                        objSales.Closing += new System.ComponentModel.CancelEventHandler(objVoucherEntry_Closing);
                                        objSales.ShowDialog();
                                    }
                                    else if (v_passedfrom == "JOURNAL")
                                    {
                                        Accounts.Journal objJournal = new Accounts.Journal(v_voucherdate, v_Voucherno, v_AccountCode, v_Ttype, v_TransAmt);
                                        objJournal.Closing += new System.ComponentModel.CancelEventHandler(objVoucherEntry_Closing);
                                        objJournal.ShowDialog();
                                    }
                                    else if (v_passedfrom == "CONTRA")
                                    {
                                        Accounts.Contra objContra = new Accounts.Contra(v_voucherdate, v_Voucherno);
                                        objContra.Closing += new System.ComponentModel.CancelEventHandler(objVoucherEntry_Closing);
                                        objContra.ShowDialog();
                                    }
                                    else if (v_passedfrom == "PAYMENTS")
                                    {
                                        Accounts.Payments objPayments = new Accounts.Payments(v_voucherdate, v_Voucherno, v_AccountCode, v_TransAmt);
                                        objPayments.Closing += new System.ComponentModel.CancelEventHandler(objVoucherEntry_Closing);
                                        objPayments.ShowDialog();
                                    }
                                    else if (v_passedfrom == "RECEIPTS")
                                    {
                                        Accounts.Receipts objReceipts = new Accounts.Receipts(v_voucherdate, v_Voucherno, v_AccountCode, v_TransAmt);
                                        objReceipts.Closing += new System.ComponentModel.CancelEventHandler(objVoucherEntry_Closing);
                                        objReceipts.ShowDialog();
                                    }
                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        #region Control Events

        /// <summary>
        /// Up moves back to the previous field; Escape closes the form, as it does on the other
        /// inputs.
        /// </summary>
        private void dtpFromDate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
                txtAccountCode.Focus();
            else if (e.KeyCode == Keys.Escape)
                this.Close();
        }

        private void dtpToDate_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Up)
                dtpFromDate.Focus();
            else if (e.KeyCode == Keys.Escape)
                this.Close();
        }
        private void btnShow_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                this.Close();
        }
        private void btnPrint_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                this.Close();
        }
        /// <summary>
        /// Excel closes on KeyUp, while the other buttons close on KeyDown.
        /// </summary>
        private void btnExcel_KeyUp(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                this.Close();
        }

        /// <summary>
        /// Enter acts as Tab to move between fields, except when vf is set (the buttons or the grid
        /// have focus), so that Enter can press a button or open a voucher there.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (!vf)
            {
                // WParam holds the key code without modifier flags, so Enter is matched whether or
                // not Shift or Ctrl is held.
                if (msg.WParam.ToInt32() == (int)Keys.Enter)
                {
                    // The queued Tab moves focus to the next control in TabIndex order; returning
                    // true stops the Enter from being processed further.
                    SendKeys.Send("{Tab}");
                    return true;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        private void btnExcel_Enter(object sender, EventArgs e)
        {
            // Shared by Show, Print and Excel, so Enter presses whichever button has focus.
            vf = true;
        }

        private void btnExcel_Leave(object sender, EventArgs e)
        {
            vf = false;
        }
        /// <summary>
        /// Entering the account box clears the previous result, except when the form was opened
        /// with a fixed account.
        /// </summary>
        private void txtAccountCode_Enter(object sender, EventArgs e)
        {
            // With a fixed account, entering the box keeps the account and the loaded ledger.
            if (!v_CalledRoutine)
            {
                Reset();
            }
        }

        private void txtAccountCode_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            DisplayAccounts();
        }

        /// <summary>
        /// While the grid has focus, Enter reaches dataGridView1_KeyDown and opens the current row.
        /// </summary>
        private void dataGridView1_Enter(object sender, EventArgs e)
        {
            vf = true;
        }

        private void dataGridView1_Leave(object sender, EventArgs e)
        {
            vf = false;
        }
        /// <summary>
        /// The double-clicked cell is not passed on; DecideWhichForm2Open acts on the grid's
        /// current row.
        /// </summary>
        private void dataGridView1_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            DecideWhichForm2Open();
        }
        /// <summary>
        /// Escape closes the form, and Enter opens the current row's account master or voucher.
        /// </summary>
        private void dataGridView1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                this.Close();
            else if (e.KeyCode == Keys.Enter)
                DecideWhichForm2Open();
        }

        #endregion Control Events
    }
}
