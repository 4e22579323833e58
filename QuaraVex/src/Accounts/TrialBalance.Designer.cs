namespace QuaraVex.Accounts
{
    partial class TrialBalance
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle12 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle13 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.ActGroupCode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.actgroupname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Openamt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.debitamt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CreditAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BalanceAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.label4 = new System.Windows.Forms.Label();
            this.dtpToDate = new System.Windows.Forms.DateTimePicker();
            this.btnPrint = new System.Windows.Forms.Button();
            this.btnShow = new System.Windows.Forms.Button();
            this.btnExcel = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.tts = new System.Windows.Forms.ToolStripStatusLabel();
            this.progressBar1 = new System.Windows.Forms.ToolStripProgressBar();
            this.dataGridView2 = new System.Windows.Forms.DataGridView();
            this.ActGroupCode2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.actgroupname2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AccountCode2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AccountName2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Openamt2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.debitamt2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CreditAmt2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BalanceAmt2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ActGroupCode,
            this.actgroupname,
            this.Openamt,
            this.debitamt,
            this.CreditAmt,
            this.BalanceAmt});
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView1.DefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.Location = new System.Drawing.Point(0, 32);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.Size = new System.Drawing.Size(1006, 571);
            this.dataGridView1.TabIndex = 22;
            this.dataGridView1.Enter += new System.EventHandler(this.btnShow_Enter);
            this.dataGridView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridView1_KeyDown);
            this.dataGridView1.Leave += new System.EventHandler(this.btnShow_Leave);
            this.dataGridView1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.dataGridView1_MouseDoubleClick);
            // 
            // ActGroupCode
            // 
            this.ActGroupCode.DataPropertyName = "ActGroupCode";
            this.ActGroupCode.HeaderText = "ActGroupCode";
            this.ActGroupCode.Name = "ActGroupCode";
            this.ActGroupCode.ReadOnly = true;
            this.ActGroupCode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // actgroupname
            // 
            this.actgroupname.DataPropertyName = "actgroupname";
            this.actgroupname.HeaderText = "AccountGroup Description";
            this.actgroupname.Name = "actgroupname";
            this.actgroupname.ReadOnly = true;
            this.actgroupname.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.actgroupname.Width = 345;
            // 
            // Openamt
            // 
            this.Openamt.DataPropertyName = "Openamt";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Openamt.DefaultCellStyle = dataGridViewCellStyle3;
            this.Openamt.HeaderText = "OpeningAmt";
            this.Openamt.Name = "Openamt";
            this.Openamt.ReadOnly = true;
            this.Openamt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Openamt.Width = 125;
            // 
            // debitamt
            // 
            this.debitamt.DataPropertyName = "debitamt";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.debitamt.DefaultCellStyle = dataGridViewCellStyle4;
            this.debitamt.HeaderText = "DebitAmt";
            this.debitamt.Name = "debitamt";
            this.debitamt.ReadOnly = true;
            this.debitamt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.debitamt.Width = 125;
            // 
            // CreditAmt
            // 
            this.CreditAmt.DataPropertyName = "CreditAmt";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.CreditAmt.DefaultCellStyle = dataGridViewCellStyle5;
            this.CreditAmt.HeaderText = "CreditAmt";
            this.CreditAmt.Name = "CreditAmt";
            this.CreditAmt.ReadOnly = true;
            this.CreditAmt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CreditAmt.Width = 125;
            // 
            // BalanceAmt
            // 
            this.BalanceAmt.DataPropertyName = "BalanceAmt";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.BalanceAmt.DefaultCellStyle = dataGridViewCellStyle6;
            this.BalanceAmt.HeaderText = "BalanceAmt";
            this.BalanceAmt.Name = "BalanceAmt";
            this.BalanceAmt.ReadOnly = true;
            this.BalanceAmt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.BalanceAmt.Width = 125;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            this.label4.ForeColor = System.Drawing.Color.Black;
            this.label4.Location = new System.Drawing.Point(2, 10);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(36, 13);
            this.label4.TabIndex = 159;
            this.label4.Text = "As On";
            // 
            // dtpToDate
            // 
            this.dtpToDate.CustomFormat = "dd/MM/yyyy";
            this.dtpToDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpToDate.Location = new System.Drawing.Point(54, 6);
            this.dtpToDate.Name = "dtpToDate";
            this.dtpToDate.Size = new System.Drawing.Size(108, 20);
            this.dtpToDate.TabIndex = 2;
            this.dtpToDate.CloseUp += new System.EventHandler(this.dtpToDate_CloseUp);
            this.dtpToDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dtpToDate_KeyDown);
            // 
            // btnPrint
            // 
            this.btnPrint.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPrint.Location = new System.Drawing.Point(282, 5);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new System.Drawing.Size(75, 23);
            this.btnPrint.TabIndex = 12;
            this.btnPrint.Text = "&Print";
            this.btnPrint.UseVisualStyleBackColor = true;
            this.btnPrint.Click += new System.EventHandler(this.btnPrint_Click);
            this.btnPrint.Enter += new System.EventHandler(this.btnShow_Enter);
            this.btnPrint.Leave += new System.EventHandler(this.btnShow_Leave);
            // 
            // btnShow
            // 
            this.btnShow.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnShow.Location = new System.Drawing.Point(194, 5);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new System.Drawing.Size(75, 23);
            this.btnShow.TabIndex = 10;
            this.btnShow.Text = "&Show";
            this.btnShow.UseVisualStyleBackColor = true;
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            this.btnShow.Enter += new System.EventHandler(this.btnShow_Enter);
            this.btnShow.Leave += new System.EventHandler(this.btnShow_Leave);
            // 
            // btnExcel
            // 
            this.btnExcel.Enabled = false;
            this.btnExcel.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExcel.Location = new System.Drawing.Point(370, 5);
            this.btnExcel.Name = "btnExcel";
            this.btnExcel.Size = new System.Drawing.Size(75, 23);
            this.btnExcel.TabIndex = 161;
            this.btnExcel.Text = "&Excel";
            this.btnExcel.UseVisualStyleBackColor = true;
            this.btnExcel.Click += new System.EventHandler(this.btnExcel_Click);
            this.btnExcel.Enter += new System.EventHandler(this.btnShow_Enter);
            this.btnExcel.Leave += new System.EventHandler(this.btnShow_Leave);
            // 
            // statusStrip1
            // 
            this.statusStrip1.BackColor = System.Drawing.Color.Cyan;
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tts,
            this.progressBar1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 606);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(1006, 22);
            this.statusStrip1.TabIndex = 162;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // tts
            // 
            this.tts.BackColor = System.Drawing.Color.AliceBlue;
            this.tts.Name = "tts";
            this.tts.Size = new System.Drawing.Size(0, 17);
            this.tts.VisitedLinkColor = System.Drawing.Color.White;
            // 
            // progressBar1
            // 
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(100, 16);
            this.progressBar1.Visible = false;
            // 
            // dataGridView2
            // 
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.AllowUserToDeleteRows = false;
            this.dataGridView2.AllowUserToResizeColumns = false;
            this.dataGridView2.AllowUserToResizeRows = false;
            this.dataGridView2.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView2.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle7;
            this.dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.ActGroupCode2,
            this.actgroupname2,
            this.AccountCode2,
            this.AccountName2,
            this.Openamt2,
            this.debitamt2,
            this.CreditAmt2,
            this.BalanceAmt2});
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dataGridView2.DefaultCellStyle = dataGridViewCellStyle8;
            this.dataGridView2.Location = new System.Drawing.Point(0, 32);
            this.dataGridView2.Name = "dataGridView2";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle9.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle9.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle9.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle9.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle9.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle9.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView2.RowHeadersDefaultCellStyle = dataGridViewCellStyle9;
            this.dataGridView2.Size = new System.Drawing.Size(1006, 573);
            this.dataGridView2.TabIndex = 20;
            this.dataGridView2.Enter += new System.EventHandler(this.btnShow_Enter);
            this.dataGridView2.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridView2_KeyDown);
            this.dataGridView2.Leave += new System.EventHandler(this.btnShow_Leave);
            this.dataGridView2.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.dataGridView2_MouseDoubleClick);
            // 
            // ActGroupCode2
            // 
            this.ActGroupCode2.DataPropertyName = "ActGroupCode";
            this.ActGroupCode2.HeaderText = "ActGroupCode";
            this.ActGroupCode2.Name = "ActGroupCode2";
            this.ActGroupCode2.ReadOnly = true;
            this.ActGroupCode2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ActGroupCode2.Visible = false;
            // 
            // actgroupname2
            // 
            this.actgroupname2.DataPropertyName = "actgroupname";
            this.actgroupname2.HeaderText = "AccountGroup Description";
            this.actgroupname2.Name = "actgroupname2";
            this.actgroupname2.ReadOnly = true;
            this.actgroupname2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.actgroupname2.Width = 150;
            // 
            // AccountCode2
            // 
            this.AccountCode2.DataPropertyName = "AccountCode";
            this.AccountCode2.HeaderText = "AccountCode";
            this.AccountCode2.Name = "AccountCode2";
            this.AccountCode2.ReadOnly = true;
            this.AccountCode2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.AccountCode2.Width = 80;
            // 
            // AccountName2
            // 
            this.AccountName2.DataPropertyName = "AccountName";
            this.AccountName2.HeaderText = "AccountName";
            this.AccountName2.Name = "AccountName2";
            this.AccountName2.ReadOnly = true;
            this.AccountName2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.AccountName2.Width = 218;
            // 
            // Openamt2
            // 
            this.Openamt2.DataPropertyName = "Openamt";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Openamt2.DefaultCellStyle = dataGridViewCellStyle10;
            this.Openamt2.HeaderText = "OpeningAmt";
            this.Openamt2.Name = "Openamt2";
            this.Openamt2.ReadOnly = true;
            this.Openamt2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Openamt2.Width = 120;
            // 
            // debitamt2
            // 
            this.debitamt2.DataPropertyName = "debitamt";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.debitamt2.DefaultCellStyle = dataGridViewCellStyle11;
            this.debitamt2.HeaderText = "DebitAmt";
            this.debitamt2.Name = "debitamt2";
            this.debitamt2.ReadOnly = true;
            this.debitamt2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.debitamt2.Width = 125;
            // 
            // CreditAmt2
            // 
            this.CreditAmt2.DataPropertyName = "CreditAmt";
            dataGridViewCellStyle12.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.CreditAmt2.DefaultCellStyle = dataGridViewCellStyle12;
            this.CreditAmt2.HeaderText = "CreditAmt";
            this.CreditAmt2.Name = "CreditAmt2";
            this.CreditAmt2.ReadOnly = true;
            this.CreditAmt2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CreditAmt2.Width = 125;
            // 
            // BalanceAmt2
            // 
            this.BalanceAmt2.DataPropertyName = "BalanceAmt";
            dataGridViewCellStyle13.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.BalanceAmt2.DefaultCellStyle = dataGridViewCellStyle13;
            this.BalanceAmt2.HeaderText = "BalanceAmt";
            this.BalanceAmt2.Name = "BalanceAmt2";
            this.BalanceAmt2.ReadOnly = true;
            this.BalanceAmt2.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.BalanceAmt2.Width = 125;
            // 
            // TrialBalance
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1006, 628);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.dtpToDate);
            this.Controls.Add(this.btnExcel);
            this.Controls.Add(this.btnPrint);
            this.Controls.Add(this.btnShow);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.dataGridView2);
            this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Location = new System.Drawing.Point(1, 51);
            this.Name = "TrialBalance";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Trial Balance";
            this.Load += new System.EventHandler(this.TrialBalance_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DateTimePicker dtpToDate;
        private System.Windows.Forms.Button btnPrint;
        private System.Windows.Forms.Button btnShow;
        private System.Windows.Forms.Button btnExcel;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel tts;
        private System.Windows.Forms.ToolStripProgressBar progressBar1;
        private System.Windows.Forms.DataGridViewTextBoxColumn ActGroupCode;
        private System.Windows.Forms.DataGridViewTextBoxColumn actgroupname;
        private System.Windows.Forms.DataGridViewTextBoxColumn Openamt;
        private System.Windows.Forms.DataGridViewTextBoxColumn debitamt;
        private System.Windows.Forms.DataGridViewTextBoxColumn CreditAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn BalanceAmt;
        private System.Windows.Forms.DataGridView dataGridView2;
        private System.Windows.Forms.DataGridViewTextBoxColumn ActGroupCode2;
        private System.Windows.Forms.DataGridViewTextBoxColumn actgroupname2;
        private System.Windows.Forms.DataGridViewTextBoxColumn AccountCode2;
        private System.Windows.Forms.DataGridViewTextBoxColumn AccountName2;
        private System.Windows.Forms.DataGridViewTextBoxColumn Openamt2;
        private System.Windows.Forms.DataGridViewTextBoxColumn debitamt2;
        private System.Windows.Forms.DataGridViewTextBoxColumn CreditAmt2;
        private System.Windows.Forms.DataGridViewTextBoxColumn BalanceAmt2;
    }
}
