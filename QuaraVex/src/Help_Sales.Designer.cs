namespace QuaraVex
{
    partial class Help_Sales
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle9 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle10 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle11 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Help_Sales));
            this.txtSearchStr = new System.Windows.Forms.TextBox();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.BILLNO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TransDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Billno2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ACCOUNTCODE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AccountName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Ctype = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PymtType = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.SaleAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.GSTAMT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cessamt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CD2 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FRTAMT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.BillAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ITCOUNT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // txtSearchStr
            // 
            this.txtSearchStr.BackColor = System.Drawing.Color.Blue;
            this.txtSearchStr.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSearchStr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSearchStr.ForeColor = System.Drawing.Color.Yellow;
            this.txtSearchStr.Location = new System.Drawing.Point(-2, 525);
            this.txtSearchStr.Name = "txtSearchStr";
            this.txtSearchStr.Size = new System.Drawing.Size(876, 20);
            this.txtSearchStr.TabIndex = 0;
            this.txtSearchStr.TextChanged += new System.EventHandler(this.txtSearchStr_TextChanged);
            this.txtSearchStr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSearchStr_KeyDown);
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
            this.TransDate,
            this.Billno2,
            this.ACCOUNTCODE,
            this.AccountName,
            this.Ctype,
            this.PymtType,
            this.SaleAmt,
            this.GSTAMT,
            this.cessamt,
            this.CD2,
            this.FRTAMT,
            this.BillAmt,
            this.ITCOUNT});
            this.dataGridView1.Location = new System.Drawing.Point(0, 0);
            this.dataGridView1.MultiSelect = false;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersVisible = false;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(874, 525);
            this.dataGridView1.TabIndex = 2;
            this.dataGridView1.SelectionChanged += new System.EventHandler(this.dgvSalesMasterList_SelectionChanged);
            this.dataGridView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dgvSalesMasterList_KeyDown);
            this.dataGridView1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.dgvSalesMasterList_MouseDoubleClick);
            // 
            // BILLNO
            // 
            this.BILLNO.DataPropertyName = "Billno";
            this.BILLNO.HeaderText = "BillNo";
            this.BILLNO.Name = "BILLNO";
            this.BILLNO.ReadOnly = true;
            this.BILLNO.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.BILLNO.Width = 75;
            // 
            // TransDate
            // 
            this.TransDate.DataPropertyName = "TransDate";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.TransDate.DefaultCellStyle = dataGridViewCellStyle2;
            this.TransDate.HeaderText = "BillDate";
            this.TransDate.Name = "TransDate";
            this.TransDate.ReadOnly = true;
            this.TransDate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.TransDate.Width = 75;
            // 
            // Billno2
            // 
            this.Billno2.DataPropertyName = "billno2";
            this.Billno2.HeaderText = "Orderno";
            this.Billno2.Name = "Billno2";
            this.Billno2.ReadOnly = true;
            this.Billno2.Width = 70;
            // 
            // ACCOUNTCODE
            // 
            this.ACCOUNTCODE.DataPropertyName = "AccountCode";
            this.ACCOUNTCODE.HeaderText = "ActCode";
            this.ACCOUNTCODE.Name = "ACCOUNTCODE";
            this.ACCOUNTCODE.ReadOnly = true;
            this.ACCOUNTCODE.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ACCOUNTCODE.Width = 55;
            // 
            // AccountName
            // 
            this.AccountName.DataPropertyName = "AccountName";
            this.AccountName.HeaderText = "AccountName";
            this.AccountName.Name = "AccountName";
            this.AccountName.ReadOnly = true;
            this.AccountName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.AccountName.Width = 185;
            // 
            // Ctype
            // 
            this.Ctype.DataPropertyName = "Ctype";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Ctype.DefaultCellStyle = dataGridViewCellStyle3;
            this.Ctype.HeaderText = "CType";
            this.Ctype.Name = "Ctype";
            this.Ctype.ReadOnly = true;
            this.Ctype.Width = 38;
            // 
            // PymtType
            // 
            this.PymtType.DataPropertyName = "PymtType";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.PymtType.DefaultCellStyle = dataGridViewCellStyle4;
            this.PymtType.HeaderText = "Pymt";
            this.PymtType.Name = "PymtType";
            this.PymtType.ReadOnly = true;
            this.PymtType.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.PymtType.Width = 35;
            // 
            // SaleAmt
            // 
            this.SaleAmt.DataPropertyName = "SaleAmt";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.SaleAmt.DefaultCellStyle = dataGridViewCellStyle5;
            this.SaleAmt.HeaderText = "SaleAmt";
            this.SaleAmt.Name = "SaleAmt";
            this.SaleAmt.ReadOnly = true;
            this.SaleAmt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.SaleAmt.Width = 60;
            // 
            // GSTAMT
            // 
            this.GSTAMT.DataPropertyName = "GSTAMT";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.GSTAMT.DefaultCellStyle = dataGridViewCellStyle6;
            this.GSTAMT.HeaderText = "GSTAmt";
            this.GSTAMT.Name = "GSTAMT";
            this.GSTAMT.ReadOnly = true;
            this.GSTAMT.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.GSTAMT.Width = 55;
            // 
            // cessamt
            // 
            this.cessamt.DataPropertyName = "cessamt";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.cessamt.DefaultCellStyle = dataGridViewCellStyle7;
            this.cessamt.HeaderText = "CessAmt";
            this.cessamt.Name = "cessamt";
            this.cessamt.ReadOnly = true;
            this.cessamt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.cessamt.Width = 55;
            // 
            // CD2
            // 
            this.CD2.DataPropertyName = "cd2";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.CD2.DefaultCellStyle = dataGridViewCellStyle8;
            this.CD2.HeaderText = "CD2%";
            this.CD2.Name = "CD2";
            this.CD2.ReadOnly = true;
            this.CD2.Visible = false;
            this.CD2.Width = 45;
            // 
            // FRTAMT
            // 
            this.FRTAMT.DataPropertyName = "frtamt";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.FRTAMT.DefaultCellStyle = dataGridViewCellStyle9;
            this.FRTAMT.HeaderText = "ShipChrgs";
            this.FRTAMT.Name = "FRTAMT";
            this.FRTAMT.ReadOnly = true;
            this.FRTAMT.Width = 55;
            // 
            // BillAmt
            // 
            this.BillAmt.DataPropertyName = "BillAmt";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.BillAmt.DefaultCellStyle = dataGridViewCellStyle10;
            this.BillAmt.HeaderText = "BillAmt";
            this.BillAmt.Name = "BillAmt";
            this.BillAmt.ReadOnly = true;
            this.BillAmt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.BillAmt.Width = 60;
            // 
            // ITCOUNT
            // 
            this.ITCOUNT.DataPropertyName = "ITCOUNT";
            dataGridViewCellStyle11.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.ITCOUNT.DefaultCellStyle = dataGridViewCellStyle11;
            this.ITCOUNT.HeaderText = "Items";
            this.ITCOUNT.Name = "ITCOUNT";
            this.ITCOUNT.ReadOnly = true;
            this.ITCOUNT.Width = 35;
            // 
            // Help_Sales
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.ClientSize = new System.Drawing.Size(874, 543);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.txtSearchStr);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(157, 82);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Help_Sales";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select";
            this.Load += new System.EventHandler(this.Help_SalesMaster_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.TextBox txtSearchStr;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridViewTextBoxColumn TAXAMT;
        private System.Windows.Forms.DataGridViewTextBoxColumn BILLNO;
        private System.Windows.Forms.DataGridViewTextBoxColumn TransDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn Billno2;
        private System.Windows.Forms.DataGridViewTextBoxColumn ACCOUNTCODE;
        private System.Windows.Forms.DataGridViewTextBoxColumn AccountName;
        private System.Windows.Forms.DataGridViewTextBoxColumn Ctype;
        private System.Windows.Forms.DataGridViewTextBoxColumn PymtType;
        private System.Windows.Forms.DataGridViewTextBoxColumn SaleAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn GSTAMT;
        private System.Windows.Forms.DataGridViewTextBoxColumn cessamt;
        private System.Windows.Forms.DataGridViewTextBoxColumn CD2;
        private System.Windows.Forms.DataGridViewTextBoxColumn FRTAMT;
        private System.Windows.Forms.DataGridViewTextBoxColumn BillAmt;
        private System.Windows.Forms.DataGridViewTextBoxColumn ITCOUNT;
    }
}
