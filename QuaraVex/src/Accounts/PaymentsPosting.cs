/*
 * Lists the current financial year's payment vouchers, optionally for one account, and lets the
 * user tag rows and give each a posting date. ShowReport gets the rows from
 * ObjSml.Accounts_PaymentPosting using the values it sets on Property, adds a total row at the end
 * and binds the table to dataGridView1. The key, click, save and paint handlers treat the grid's
 * last row as that total. btnSave_Click runs a stored procedure for each tagged row inside one
 * transaction on the shared Conn, then calls ShowReport to reload the grid. The Enter and Leave
 * handlers set the vf flag, which decides whether ProcessCmdKey turns the Enter key into Tab.
 */
namespace QuaraVex.Accounts
{
    using QuaraVexBal;
    using QuaraVexPal;
    using QuaraVex;
    using QuaraVex.Accounts;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Data.SqlClient;
    using System.Drawing;
    using System.Windows.Forms;

    public class PaymentsPosting : Form
    {
        private Label lbltotal;
        private StatusStrip statusStrip1;
        private ToolStripProgressBar progressBar1;
        private Label label20;
        private BindingSource Report_PurchRegisterBindingSource;
        private DataSet_Report_PurchaseRegister dataSet_Report_PurchaseRegister;
        private BindingSource reportPurchRegisterBindingSource;
        private DataSet_Report_PurchaseRegisterTableAdapters.Report_PurchRegisterTableAdapter report_PurchRegisterTableAdapter;
        private DataGridView dataGridView1;
        private Label label2;
        private TextBox txtAddress1;
        private TextBox txtAccountName;
        private Button btnUpdate;
        private TextBox txtAccountCode;
        private DateTimePicker dtpToDate;
        private Button btnShow;
        private Label label3;
        private DataGridViewCheckBoxColumn Tag;
        private DataGridViewTextBoxColumn PostedYN;
        private DataGridViewTextBoxColumn PostedOn;
        private DataGridViewTextBoxColumn Voucherno;
        private DataGridViewTextBoxColumn Transdate;
        private DataGridViewTextBoxColumn Payedfromaccountcode;
        private DataGridViewTextBoxColumn Payedfromaccountname;
        private DataGridViewTextBoxColumn Payedtoaccountcode;
        private DataGridViewTextBoxColumn Payedtoaccountname;
        private DataGridViewTextBoxColumn transid;
        private DataGridViewTextBoxColumn amount;
        private DataGridViewTextBoxColumn narration;
        /// <summary>
        /// Running sum of the amount column. ShowReport resets it to zero before each load, so
        /// pressing Show again does not add to an earlier total.
        /// </summary>
        private decimal x_Invamt;
        /// <summary>
        /// Held as a field so that the catch block in btnSave_Click can roll back the same
        /// transaction that the loop used.
        /// </summary>
        private SqlTransaction Tran;
        /// <summary>
        /// Starts false, so Enter acts as Tab in the text boxes until the grid or the Show button
        /// takes focus.
        /// </summary>
        private bool vf = false;
        private IContainer components = null;
        SqlHelp ObjSqlHelp = new SqlHelp();
        PropertyCls Property = new PropertyCls();
        /// <summary>
        /// ShowReport passes Property to this object's Accounts_PaymentPosting to get the voucher
        /// table.
        /// </summary>
        SelectFromMasterList ObjSml = new SelectFromMasterList();
        /// <summary>
        /// One connection for the form, read from the ConnectionString app setting. btnSave_Click
        /// opens it and closes it again for each save.
        /// </summary>
        private SqlConnection Conn = new SqlConnection(System.Configuration.ConfigurationManager.AppSettings["ConnectionString"]);
        public PaymentsPosting()
        {
            this.InitializeComponent();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The grid columns find their data by DataPropertyName, so the table that ShowReport binds
        /// must have columns with these names. The Tag column stores "1" and "0" as its checked and
        /// unchecked values.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
            DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PaymentsPosting));
            this.Report_PurchRegisterBindingSource = new BindingSource(this.components);
            this.dataSet_Report_PurchaseRegister = new DataSet_Report_PurchaseRegister();
            this.lbltotal = new Label();
            this.statusStrip1 = new StatusStrip();
            this.progressBar1 = new ToolStripProgressBar();
            this.label20 = new Label();
            this.reportPurchRegisterBindingSource = new BindingSource(this.components);
            this.report_PurchRegisterTableAdapter = new DataSet_Report_PurchaseRegisterTableAdapters.Report_PurchRegisterTableAdapter();
            this.dataGridView1 = new DataGridView();
            this.Tag = new DataGridViewCheckBoxColumn();
            this.PostedYN = new DataGridViewTextBoxColumn();
            this.PostedOn = new DataGridViewTextBoxColumn();
            this.Voucherno = new DataGridViewTextBoxColumn();
            this.Transdate = new DataGridViewTextBoxColumn();
            this.Payedfromaccountcode = new DataGridViewTextBoxColumn();
            this.Payedfromaccountname = new DataGridViewTextBoxColumn();
            this.Payedtoaccountcode = new DataGridViewTextBoxColumn();
            this.Payedtoaccountname = new DataGridViewTextBoxColumn();
            this.transid = new DataGridViewTextBoxColumn();
            this.amount = new DataGridViewTextBoxColumn();
            this.narration = new DataGridViewTextBoxColumn();
            this.label2 = new Label();
            this.txtAddress1 = new TextBox();
            this.txtAccountName = new TextBox();
            this.btnUpdate = new Button();
            this.txtAccountCode = new TextBox();
            this.dtpToDate = new DateTimePicker();
            this.btnShow = new Button();
            this.label3 = new Label();
            ((ISupportInitialize)(this.Report_PurchRegisterBindingSource)).BeginInit();
            ((ISupportInitialize)(this.dataSet_Report_PurchaseRegister)).BeginInit();
            this.statusStrip1.SuspendLayout();
            ((ISupportInitialize)(this.reportPurchRegisterBindingSource)).BeginInit();
            ((ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // Report_PurchRegisterBindingSource
            // 
            this.Report_PurchRegisterBindingSource.DataMember = "Report_PurchRegister";
            this.Report_PurchRegisterBindingSource.DataSource = this.dataSet_Report_PurchaseRegister;
            // 
            // dataSet_Report_PurchaseRegister
            // 
            this.dataSet_Report_PurchaseRegister.DataSetName = "DataSet_Report_PurchaseRegister";
            this.dataSet_Report_PurchaseRegister.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
            // 
            // lbltotal
            // 
            this.lbltotal.AutoSize = true;
            this.lbltotal.Location = new Point(78, 523);
            this.lbltotal.Name = "lbltotal";
            this.lbltotal.Size = new Size(0, 13);
            this.lbltotal.TabIndex = 24;
            // 
            // statusStrip1
            // 
            this.statusStrip1.BackColor = Color.FromArgb(128, 255, 255);
            this.statusStrip1.Items.AddRange(new ToolStripItem[] { this.progressBar1 });
            this.statusStrip1.Location = new Point(0, 594);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new Size(998, 22);
            this.statusStrip1.TabIndex = 100;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // progressBar1
            // 
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new Size(100, 16);
            this.progressBar1.Visible = false;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.BackColor = Color.FromArgb(128, 255, 255);
            this.label20.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            this.label20.ForeColor = Color.Black;
            this.label20.Location = new Point(761, 608);
            this.label20.Name = "label20";
            this.label20.Size = new Size(225, 15);
            this.label20.TabIndex = 482;
            this.label20.Text = "© 1998 -2025  Sample Vendor Co.";
            this.label20.TextAlign = ContentAlignment.BottomCenter;
            // 
            // reportPurchRegisterBindingSource
            // 
            this.reportPurchRegisterBindingSource.DataMember = "Report_PurchRegister";
            this.reportPurchRegisterBindingSource.DataSource = this.dataSet_Report_PurchaseRegister;
            // 
            // report_PurchRegisterTableAdapter
            // 
            this.report_PurchRegisterTableAdapter.ClearBeforeFill = true;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToOrderColumns = true;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.BackgroundColor = Color.White;
            dataGridViewCellStyle1.Alignment = DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = SystemColors.Control;
            dataGridViewCellStyle1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new DataGridViewColumn[] {
            this.Tag,
            this.PostedYN,
            this.PostedOn,
            this.Voucherno,
            this.Transdate,
            this.Payedfromaccountcode,
            this.Payedfromaccountname,
            this.Payedtoaccountcode,
            this.Payedtoaccountname,
            this.transid,
            this.amount,
            this.narration});
            this.dataGridView1.Location = new Point(0, 53);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new Size(998, 510);
            this.dataGridView1.TabIndex = 22;
            this.dataGridView1.CellContentClick += new DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);
            this.dataGridView1.DataError += new DataGridViewDataErrorEventHandler(this.dataGridView1_DataError);
            this.dataGridView1.RowPostPaint += new DataGridViewRowPostPaintEventHandler(this.dataGridView1_RowPostPaint);
            this.dataGridView1.Enter += new EventHandler(this.btnShow_Enter);
            this.dataGridView1.KeyDown += new KeyEventHandler(this.dataGridView1_KeyDown);
            this.dataGridView1.Leave += new EventHandler(this.btnShow_Leave);
            // 
            // Tag
            // 
            this.Tag.DataPropertyName = "tag";
            this.Tag.FalseValue = "0";
            this.Tag.HeaderText = "Tag";
            this.Tag.IndeterminateValue = "1";
            this.Tag.Name = "Tag";
            this.Tag.Resizable = DataGridViewTriState.True;
            this.Tag.TrueValue = "1";
            this.Tag.Width = 25;
            // 
            // PostedYN
            // 
            this.PostedYN.DataPropertyName = "PostedYN";
            dataGridViewCellStyle2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = Color.Red;
            dataGridViewCellStyle2.SelectionForeColor = Color.White;
            this.PostedYN.DefaultCellStyle = dataGridViewCellStyle2;
            this.PostedYN.HeaderText = "PostedYN";
            this.PostedYN.Name = "PostedYN";
            this.PostedYN.ReadOnly = true;
            this.PostedYN.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.PostedYN.Width = 60;
            // 
            // PostedOn
            // 
            this.PostedOn.DataPropertyName = "postedon";
            dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.PostedOn.DefaultCellStyle = dataGridViewCellStyle3;
            this.PostedOn.HeaderText = "PostedOn";
            this.PostedOn.Name = "PostedOn";
            this.PostedOn.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.PostedOn.Width = 75;
            // 
            // Voucherno
            // 
            this.Voucherno.DataPropertyName = "Voucherno";
            dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.Voucherno.DefaultCellStyle = dataGridViewCellStyle4;
            this.Voucherno.HeaderText = "Voucherno";
            this.Voucherno.Name = "Voucherno";
            this.Voucherno.ReadOnly = true;
            this.Voucherno.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Voucherno.Width = 60;
            // 
            // Transdate
            // 
            this.Transdate.DataPropertyName = "Transdate";
            dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleCenter;
            this.Transdate.DefaultCellStyle = dataGridViewCellStyle5;
            this.Transdate.HeaderText = "VoucherDate";
            this.Transdate.Name = "Transdate";
            this.Transdate.ReadOnly = true;
            this.Transdate.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Transdate.Width = 74;
            // 
            // Payedfromaccountcode
            // 
            this.Payedfromaccountcode.DataPropertyName = "Payedfromaccountcode";
            this.Payedfromaccountcode.HeaderText = "PayedFrom";
            this.Payedfromaccountcode.Name = "Payedfromaccountcode";
            this.Payedfromaccountcode.ReadOnly = true;
            this.Payedfromaccountcode.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Payedfromaccountcode.Width = 70;
            // 
            // Payedfromaccountname
            // 
            this.Payedfromaccountname.DataPropertyName = "Payedfromaccountname";
            this.Payedfromaccountname.HeaderText = "PayedFrom";
            this.Payedfromaccountname.Name = "Payedfromaccountname";
            this.Payedfromaccountname.ReadOnly = true;
            this.Payedfromaccountname.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Payedfromaccountname.Visible = false;
            this.Payedfromaccountname.Width = 5;
            // 
            // Payedtoaccountcode
            // 
            this.Payedtoaccountcode.DataPropertyName = "Payedtoaccountcode";
            this.Payedtoaccountcode.HeaderText = "AccountCode";
            this.Payedtoaccountcode.Name = "Payedtoaccountcode";
            this.Payedtoaccountcode.ReadOnly = true;
            this.Payedtoaccountcode.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Payedtoaccountcode.Visible = false;
            // 
            // Payedtoaccountname
            // 
            this.Payedtoaccountname.DataPropertyName = "Payedtoaccountname";
            this.Payedtoaccountname.HeaderText = "PayedTo";
            this.Payedtoaccountname.Name = "Payedtoaccountname";
            this.Payedtoaccountname.ReadOnly = true;
            this.Payedtoaccountname.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.Payedtoaccountname.Width = 180;
            // 
            // transid
            // 
            this.transid.DataPropertyName = "transid";
            this.transid.HeaderText = "TransID";
            this.transid.Name = "transid";
            this.transid.ReadOnly = true;
            this.transid.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.transid.Width = 75;
            // 
            // amount
            // 
            this.amount.DataPropertyName = "amount";
            dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleRight;
            this.amount.DefaultCellStyle = dataGridViewCellStyle6;
            this.amount.HeaderText = "Amount";
            this.amount.Name = "amount";
            this.amount.ReadOnly = true;
            this.amount.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.amount.Width = 70;
            // 
            // narration
            // 
            this.narration.DataPropertyName = "narration";
            this.narration.HeaderText = "Narration";
            this.narration.Name = "narration";
            this.narration.ReadOnly = true;
            this.narration.SortMode = DataGridViewColumnSortMode.NotSortable;
            this.narration.Width = 250;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new Font("Microsoft Sans Serif", 8.25F);
            this.label2.ForeColor = Color.Black;
            this.label2.Location = new Point(5, 9);
            this.label2.Name = "label2";
            this.label2.Size = new Size(47, 13);
            this.label2.TabIndex = 495;
            this.label2.Text = "Account";
            // 
            // txtAddress1
            // 
            this.txtAddress1.CharacterCasing = CharacterCasing.Upper;
            this.txtAddress1.Location = new Point(165, 26);
            this.txtAddress1.MaxLength = 10;
            this.txtAddress1.Name = "txtAddress1";
            this.txtAddress1.ReadOnly = true;
            this.txtAddress1.Size = new Size(292, 20);
            this.txtAddress1.TabIndex = 491;
            this.txtAddress1.TabStop = false;
            // 
            // txtAccountName
            // 
            this.txtAccountName.CharacterCasing = CharacterCasing.Upper;
            this.txtAccountName.Location = new Point(165, 6);
            this.txtAccountName.MaxLength = 10;
            this.txtAccountName.Name = "txtAccountName";
            this.txtAccountName.ReadOnly = true;
            this.txtAccountName.Size = new Size(292, 20);
            this.txtAccountName.TabIndex = 490;
            this.txtAccountName.TabStop = false;
            // 
            // btnUpdate
            // 
            this.btnUpdate.Enabled = false;
            this.btnUpdate.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnUpdate.Location = new Point(441, 572);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new Size(75, 23);
            this.btnUpdate.TabIndex = 30;
            this.btnUpdate.Text = "&Update";
            this.btnUpdate.UseVisualStyleBackColor = true;
            // 
            // txtAccountCode
            // 
            this.txtAccountCode.CharacterCasing = CharacterCasing.Upper;
            this.txtAccountCode.Location = new Point(57, 6);
            this.txtAccountCode.Name = "txtAccountCode";
            this.txtAccountCode.Size = new Size(108, 20);
            this.txtAccountCode.TabIndex = 2;
            this.txtAccountCode.Enter += new EventHandler(this.txtAccountCode_Enter);
            // 
            // dtpToDate
            // 
            this.dtpToDate.CustomFormat = "dd/MM/yyyy";
            this.dtpToDate.Format = DateTimePickerFormat.Custom;
            this.dtpToDate.Location = new Point(57, 26);
            this.dtpToDate.Name = "dtpToDate";
            this.dtpToDate.Size = new Size(108, 20);
            this.dtpToDate.TabIndex = 4;
            // 
            // btnShow
            // 
            this.btnShow.Font = new Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            this.btnShow.Location = new Point(463, 24);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new Size(75, 23);
            this.btnShow.TabIndex = 20;
            this.btnShow.Text = "&Show";
            this.btnShow.UseVisualStyleBackColor = true;
            this.btnShow.Click += new EventHandler(this.btnShow_Click);
            this.btnShow.Enter += new EventHandler(this.btnShow_Enter);
            this.btnShow.Leave += new EventHandler(this.btnShow_Leave);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Microsoft Sans Serif", 8.25F);
            this.label3.ForeColor = Color.Black;
            this.label3.Location = new Point(5, 29);
            this.label3.Name = "label3";
            this.label3.Size = new Size(36, 13);
            this.label3.TabIndex = 493;
            this.label3.Text = "As On";
            // 
            // PaymentsPosting
            // 
            this.BackColor = Color.FromArgb(224, 224, 224);
            this.ClientSize = new Size(998, 616);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.txtAddress1);
            this.Controls.Add(this.txtAccountName);
            this.Controls.Add(this.btnUpdate);
            this.Controls.Add(this.txtAccountCode);
            this.Controls.Add(this.dtpToDate);
            this.Controls.Add(this.btnShow);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.lbltotal);
            this.Controls.Add(this.dataGridView1);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.Icon = ((Icon)(resources.GetObject("$this.Icon")));
            this.Location = new Point(1, 51);
            this.MaximizeBox = false;
            this.Name = "PaymentsPosting";
            this.StartPosition = FormStartPosition.Manual;
            this.Text = "Payments - Post to a/c";
            ((ISupportInitialize)(this.Report_PurchRegisterBindingSource)).EndInit();
            ((ISupportInitialize)(this.dataSet_Report_PurchaseRegister)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((ISupportInitialize)(this.reportPurchRegisterBindingSource)).EndInit();
            ((ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        
        /// <summary>
        /// While vf is false, the Enter key (message parameter 13) is turned into Tab, so Enter
        /// moves between fields. When the grid or the Show button has focus, vf is true and Enter
        /// passes through, so it can tag a row or press Show.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (vf == false)
            {
                if (msg.WParam.ToInt32() == 13)
                {
                    // SendKeys queues a Tab keystroke. Returning true marks the Enter message as
                    // handled, so the control does not also act on it.
                    SendKeys.Send("{Tab}");
                    return true;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        /// <summary>
        /// Loads the year's payment vouchers, optionally for one account, and appends a total row
        /// as the grid's last row. Other handlers treat the last row as the total row, so nothing
        /// may be added after it.
        /// </summary>
        private void ShowReport()
        {
            x_Invamt = 0;
            DataTable paymentsDt = new DataTable();

            Property.FY = MyGlobals.G_FY;
            // A blank or all-space code is sent as null, not as an empty string. Any other code is
            // sent untrimmed.
            Property.ACCOUNTCODE = (string.IsNullOrEmpty(txtAccountCode.Text.Trim())) ? null : txtAccountCode.Text;
            // The upper date is the financial year's end date from MyGlobals.G_FYTO, not the As On
            // picker. The picker only supplies PostedOn dates.
            Property.XDT2 = Convert.ToDateTime(MyGlobals.G_FYTO);
            paymentsDt= ObjSml.Accounts_PaymentPosting(Property);
            
            if (paymentsDt.Rows.Count > 0)
            {
                for (int i = 0; i < paymentsDt.Rows.Count; i++)
                {
                    // A blank amount counts as zero. For example, amounts 100, blank and 50.5 give
                    // a total of 150.5.
                    x_Invamt += Convert.ToDecimal((string.IsNullOrEmpty(paymentsDt.Rows[i]["amount"].ToString().Trim())) ? "0" : paymentsDt.Rows[i]["amount"].ToString());
                }
                // The total row is added only when data exists, so an empty result never shows a
                // lone total row.
                paymentsDt.Rows.Add();
                // PostedYN carries the "Total" label for this row. The tag and date cells stay
                // empty.
                paymentsDt.Rows[paymentsDt.Rows.Count - 1]["Postedyn"] = "Total";
                // The decimal total goes into the same amount column as the voucher amounts, so it
                // lines up under them on the right.
                paymentsDt.Rows[paymentsDt.Rows.Count - 1]["amount"] = x_Invamt;

                // Binding replaces any earlier table, so a second Show does not pile up rows or
                // total rows.
                dataGridView1.DataSource = paymentsDt;
                // The grid's last row is the total row. Its tag box is unchecked, flat and greyed
                // so it does not look taggable.
                DataGridViewCell cell = dataGridView1.Rows[dataGridView1.Rows.Count - 1].Cells["Tag"];
                // The cell comes from the Tag column, a checkbox column, so this cast gives a
                // checkbox cell.
                DataGridViewCheckBoxCell chkcell = cell as DataGridViewCheckBoxCell;
                chkcell.Value = false;
                chkcell.FlatStyle = FlatStyle.Flat;
                chkcell.Style.ForeColor = Color.DarkGray;
                // The grid's Enter event is wired to btnShow_Enter, so focusing the grid sets vf
                // to true. Enter then reaches dataGridView1_KeyDown instead of becoming Tab.
                dataGridView1.Focus();
                // Rows are locked except the tag and PostedOn cells, which are the only cells a
                // user can change.
                for (int i = 0; i < dataGridView1.Rows.Count; i++)
                {
                    // The whole row is locked first, then the two cells are unlocked. The cell
                    // settings take precedence over the row setting.
                    dataGridView1.Rows[i].ReadOnly = true;
                    dataGridView1.Rows[i].Cells["tag"].ReadOnly = false;
                    dataGridView1.Rows[i].Cells["PostedON"].ReadOnly = false;
                    // PostedYN text reading "POSTED" in any letter case shows green. Any other
                    // value, including "Total", shows dark red.
                    dataGridView1.Rows[i].Cells["PostedYN"].Style.ForeColor = (dataGridView1.Rows[i].Cells["PostedYN"].EditedFormattedValue.ToString().ToUpper() == "POSTED") ? (Color.Green) : (Color.DarkRed);
                    dataGridView1.Rows[i].Cells["PostedYN"].Style.BackColor = Color.White;
                }
            }
            else
            {
                // The earlier table stays bound when nothing is found, so the grid keeps showing
                // the last result.
                MessageBox.Show("No data found the selected criteria", "message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// The last row is skipped because it is the total row.
        /// </summary>
        private void dataGridView1_KeyDown(object sender, KeyEventArgs e)
        {
            // CurrentRow can be null when the grid has no rows. Escape is handled inside this
            // check too, so it closes the form only when the current row is a voucher row.
            if (dataGridView1.CurrentRow != null && dataGridView1.CurrentRow.Index != dataGridView1.Rows.Count - 1)
            {
                // Return and Space both toggle the tag in the same way.
                if (e.KeyCode == Keys.Return || e.KeyCode == Keys.Space)
                {
                    // Tagging fills PostedOn with the "As On" date only when it is empty, so a
                    // date already there is kept. Untagging clears the date.
                    if (dataGridView1.CurrentRow.Cells["tag"].EditedFormattedValue.Equals(false))
                    {
                        // Setting Value directly does the toggle without opening the cell for
                        // editing.
                        dataGridView1.CurrentRow.Cells["tag"].Value = true;
                        if (string.IsNullOrEmpty(dataGridView1.CurrentRow.Cells["Postedon"].EditedFormattedValue.ToString().Trim())) dataGridView1.CurrentRow.Cells["Postedon"].Value = dtpToDate.Value.Date;
                    }
                    else
                    {
                        dataGridView1.CurrentRow.Cells["tag"].Value = false;
                        if (!string.IsNullOrEmpty(dataGridView1.CurrentRow.Cells["Postedon"].EditedFormattedValue.ToString().Trim())) dataGridView1.CurrentRow.Cells["Postedon"].Value = DBNull.Value;
                    }
                }
                else if (e.KeyCode == Keys.Escape)
                {
                    // Closing the form ends any tagging that has not been saved.
                    this.Close();
                }
            }
        }
        /// <summary>
        /// RowIndex -1 is the header. The last row is the total row.
        /// </summary>
        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex != -1 && e.RowIndex != dataGridView1.Rows.Count - 1)
            {
                // EditedFormattedValue is read because the checkbox click is not yet committed to
                // Value when this event fires.
                if (dataGridView1.CurrentRow.Cells["tag"].EditedFormattedValue.Equals(true))
                {
                    // Only the date part of the picker is stored, so the time of day is left out
                    // of PostedOn.
                    if (string.IsNullOrEmpty(dataGridView1.CurrentRow.Cells["Postedon"].EditedFormattedValue.ToString().Trim())) dataGridView1.CurrentRow.Cells["Postedon"].Value = dtpToDate.Value.Date;
                }
                else if (dataGridView1.CurrentRow.Cells["tag"].EditedFormattedValue.Equals(false))
                    if (!string.IsNullOrEmpty(dataGridView1.CurrentRow.Cells["Postedon"].EditedFormattedValue.ToString().Trim())) dataGridView1.CurrentRow.Cells["Postedon"].Value = DBNull.Value;
            }
        }
        
        /// <summary>
        /// rowCount keeps only the result of the last ExecuteNonQuery. trans turns false only when
        /// a SqlException is caught, and that flag decides whether the success message appears.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            int rowCount = 0;
            bool trans = true;
            try
            {
                Conn.Open();
                // All tagged vouchers are updated in one transaction. One SQL error rolls back
                // every update in the batch.
                Tran = Conn.BeginTransaction();
                // The loop stops one row short to leave out the total row.
                for (int i = 0; i < dataGridView1.Rows.Count - 1; i++)
                {
                    if (dataGridView1.Rows[i].Cells["TAG"].EditedFormattedValue.Equals(true))
                    {
                        // A new command is built for each tagged row. All of them share Conn and
                        // Tran.
                        SqlCommand cmd1 = new SqlCommand("urchase_UpdateStockTransfer", Conn);
                        cmd1.CommandType = CommandType.StoredProcedure;
                        // Each update is limited to the current financial year from
                        // MyGlobals.G_FY.
                        cmd1.Parameters.Add("@P_FY", SqlDbType.VarChar).Value = MyGlobals.G_FY;
                        cmd1.Parameters.Add("@P_Billno", SqlDbType.VarChar).Value = dataGridView1.Rows[i].Cells["billno"].Value.ToString();
                        // A row showing "Pending" is sent as "Y"; any other status is sent as "N".
                        cmd1.Parameters.Add("@P_PostedYN", SqlDbType.VarChar).Value = (dataGridView1.Rows[i].Cells["PostedYN"].EditedFormattedValue.Equals("Pending")) ? "Y" : "N";
                        // The logged-in user id from MyGlobals.G_USERID is passed with each
                        // update.
                        cmd1.Parameters.Add("@P_USERID", SqlDbType.VarChar).Value = MyGlobals.G_USERID;
                        // A command on a connection with an open transaction must be given that
                        // transaction. Without this line ExecuteNonQuery throws.
                        cmd1.Transaction = Tran;
                        rowCount = cmd1.ExecuteNonQuery();
                    }
                }
                // Commit runs only after every tagged row has been sent. If any row fails, none of
                // the updates is kept.
                Tran.Commit();
            }
            catch (SqlException ex)
            {
                // After a commit or rollback, SqlTransaction.Connection is null. This check skips
                // the rollback when the transaction has already ended, for example Tran left over
                // from an earlier save when Open fails.
                if (Tran != null && Tran.Connection != null) Tran.Rollback();
                trans = false;
                MessageBox.Show(ex.Message, "Error Message", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Closing here lets the next save open Conn again. It runs whether the commit
                // succeeded or failed.
                if (Conn.State == ConnectionState.Open)
                {
                    Conn.Close();
                }
                if (trans == true)
                {
                    MessageBox.Show("Payment posted successfully", "Message", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                }
                // The grid reloads after both success and rollback, so it always shows the
                // database state.
                this.ShowReport();
            }
           
        }

        /// <summary>
        /// Draws the row number in the row header, padded with zeros to the digit count of the row
        /// total. With 120 rows, row 7 shows "007".
        /// </summary>
        private void dataGridView1_RowPostPaint(object sender, DataGridViewRowPostPaintEventArgs e)
        {
            String xindex = (e.RowIndex + 1).ToString();
            while (xindex.Length < dataGridView1.RowCount.ToString().Length)
            {
                xindex = "0" + xindex;
            }
            // The text is measured in the form's font, the same font DrawString uses below, so the
            // width matches what is drawn.
            SizeF size = e.Graphics.MeasureString(xindex, this.Font);
            // The header is only widened, never narrowed, so it keeps the widest number drawn so
            // far. The 20 pixels leave room for the text, which starts 15 pixels in.
            if (dataGridView1.RowHeadersWidth < (int)(size.Width + 20))
                dataGridView1.RowHeadersWidth = (int)(size.Width + 20);
            Brush b = SystemBrushes.ControlText;
            // The text is centred vertically. With a 22-pixel row and 13-pixel text, it starts 4.5
            // pixels below the row top.
            e.Graphics.DrawString(xindex, this.Font, b, e.RowBounds.Location.X + 15, e.RowBounds.Location.Y + (e.RowBounds.Height - size.Height) / 2);
        }
        private void btnShow_Click(object sender, EventArgs e)
        {
            this.ShowReport();
        }

        /// <summary>
        /// While the Show button has focus, Enter must reach the button, so ProcessCmdKey leaves it
        /// alone.
        /// </summary>
        private void btnShow_Enter(object sender, EventArgs e)
        {
            // The grid's Enter event is wired here as well, so it shares this flag with the Show
            // button.
            vf = true;
        }
        private void btnShow_Leave(object sender, EventArgs e)
        {
            // Losing focus turns Enter back into Tab for the other fields.
            vf = false;
        }
        /// <summary>
        /// Cancels the bad value and sends Esc so the cell drops the edit instead of trapping
        /// focus.
        /// </summary>
        private void dataGridView1_DataError(object sender, DataGridViewDataErrorEventArgs e)
        {
            MessageBox.Show("Invalid input");
            // Cancel stops the grid from raising its own exception for the bad value.
            e.Cancel = true;
            SendKeys.Send("{esc}");
        }

        /// <summary>
        /// Clearing the code makes the next Show list every account. The grid's own table is bound
        /// to it again.
        /// </summary>
        private void txtAccountCode_Enter(object sender, EventArgs e)
        {
            // The account code is cleared each time the box gets focus, so an earlier filter is
            // not kept by mistake.
            txtAccountCode.ResetText();
            DataTable dt = (DataTable)dataGridView1.DataSource;
            dataGridView1.DataSource = dt;
        }

        private void dataGridView1_Enter(object sender, EventArgs e)
        {
            // Sets the same flag as btnShow_Enter, so Enter passes through while the grid has
            // focus.
            vf = true;
        }

        private void dataGridView1_Leave(object sender, EventArgs e)
        {
            // Clearing the flag turns Enter back into Tab once the grid loses focus.
            vf = false;
        }
    }
}
