namespace QuaraVex
{
    partial class Help_AccountLedgerPurchaseList
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.BILLNO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FY = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TRANSDATE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.INVOICENO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.INVOICEDATE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BILLAMT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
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
            this.BILLNO,
            this.FY,
            this.TRANSDATE,
            this.INVOICENO,
            this.INVOICEDATE,
            this.BILLAMT});
            this.dataGridView1.Location = new System.Drawing.Point(0, 0);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(500, 300);
            this.dataGridView1.TabIndex = 0;
            this.dataGridView1.SelectionChanged += new System.EventHandler(this.dataGridView1_SelectionChanged);
            this.dataGridView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridView1_KeyDown);
            this.dataGridView1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.dataGridView1_MouseDoubleClick);
            // 
            // BILLNO
            // 
            this.BILLNO.DataPropertyName = "Billno";
            this.BILLNO.HeaderText = "BillNo";
            this.BILLNO.Name = "BILLNO";
            this.BILLNO.ReadOnly = true;
            this.BILLNO.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.BILLNO.Width = 110;
            // 
            // FY
            // 
            this.FY.DataPropertyName = "FY";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.FY.DefaultCellStyle = dataGridViewCellStyle2;
            this.FY.HeaderText = "FY";
            this.FY.Name = "FY";
            this.FY.ReadOnly = true;
            this.FY.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.FY.Width = 35;
            // 
            // TRANSDATE
            // 
            this.TRANSDATE.DataPropertyName = "TransDate";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.Format = "dd/MM/yyyy";
            this.TRANSDATE.DefaultCellStyle = dataGridViewCellStyle3;
            this.TRANSDATE.HeaderText = "BillDate";
            this.TRANSDATE.Name = "TRANSDATE";
            this.TRANSDATE.ReadOnly = true;
            this.TRANSDATE.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.TRANSDATE.Width = 80;
            // 
            // INVOICENO
            // 
            this.INVOICENO.DataPropertyName = "Invoiceno";
            this.INVOICENO.HeaderText = "InvoiceNo";
            this.INVOICENO.Name = "INVOICENO";
            this.INVOICENO.ReadOnly = true;
            this.INVOICENO.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.INVOICENO.Width = 100;
            // 
            // INVOICEDATE
            // 
            this.INVOICEDATE.DataPropertyName = "InvoiceDate";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.Format = "dd/MM/yyyy";
            this.INVOICEDATE.DefaultCellStyle = dataGridViewCellStyle4;
            this.INVOICEDATE.HeaderText = "InvDate";
            this.INVOICEDATE.Name = "INVOICEDATE";
            this.INVOICEDATE.ReadOnly = true;
            this.INVOICEDATE.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.INVOICEDATE.Width = 80;
            // 
            // BILLAMT
            // 
            this.BILLAMT.DataPropertyName = "BillAmt";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.BILLAMT.DefaultCellStyle = dataGridViewCellStyle5;
            this.BILLAMT.HeaderText = "BillAmt";
            this.BILLAMT.Name = "BILLAMT";
            this.BILLAMT.ReadOnly = true;
            this.BILLAMT.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.BILLAMT.Width = 90;
            // 
            // Help_AccountLedgerPurchaseList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(500, 300);
            this.Controls.Add(this.dataGridView1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Help_AccountLedgerPurchaseList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select";
            this.Load += new System.EventHandler(this.Help_AccountLedgerPurchaseList_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridViewTextBoxColumn BILLNO;
        private System.Windows.Forms.DataGridViewTextBoxColumn FY;
        private System.Windows.Forms.DataGridViewTextBoxColumn TRANSDATE;
        private System.Windows.Forms.DataGridViewTextBoxColumn INVOICENO;
        private System.Windows.Forms.DataGridViewTextBoxColumn INVOICEDATE;
        private System.Windows.Forms.DataGridViewTextBoxColumn BILLAMT;
    }
}
