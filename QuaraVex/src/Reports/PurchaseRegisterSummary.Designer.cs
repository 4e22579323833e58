using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace QuaraVex.Reports
{
    public class PurchaseRegisterSummary : System.Windows.Forms.Form
    {
        private DataGridView dataGridView2;
        private DataGridViewTextBoxColumn billno;
        private DataGridViewTextBoxColumn Transdate;
        private DataGridViewTextBoxColumn Accountcode;
        private DataGridViewTextBoxColumn AccountName;
        private DataGridViewTextBoxColumn address1;
        private DataGridViewTextBoxColumn Purchamt;
        private DataGridViewTextBoxColumn DiscAmt;
        private DataGridViewTextBoxColumn CGSTAMT;
        private DataGridViewTextBoxColumn satamt;
        private DataGridViewTextBoxColumn OthAmt;
        private DataGridViewTextBoxColumn InvAmt;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Constructor.
        /// </summary>
        public PurchaseRegisterSummary()
        {
            InitializeComponent();
        }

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
        private void InitializeComponent()
        {
            DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle9 = new DataGridViewCellStyle();
            DataGridViewCellStyle dataGridViewCellStyle10 = new DataGridViewCellStyle();
            this.dataGridView2 = new System.Windows.Forms.DataGridView();
            this.billno = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Transdate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Accountcode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AccountName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.address1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Purchamt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DiscAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.CGSTAMT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.satamt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.OthAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.InvAmt = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView2
            // 
            this.dataGridView2.AllowUserToAddRows = false;
            this.dataGridView2.AllowUserToDeleteRows = false;
            this.dataGridView2.AllowUserToResizeColumns = false;
            this.dataGridView2.AllowUserToResizeRows = false;
            this.dataGridView2.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView2.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView2.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView2.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.billno,
            this.Transdate,
            this.Accountcode,
            this.AccountName,
            this.address1,
            this.Purchamt,
            this.DiscAmt,
            this.CGSTAMT,
            this.satamt,
            this.OthAmt,
            this.InvAmt});
            this.dataGridView2.Location = new System.Drawing.Point(0, 1);
            this.dataGridView2.Name = "dataGridView2";
            this.dataGridView2.Size = new System.Drawing.Size(1032, 534);
            this.dataGridView2.TabIndex = 5;
            // 
            // billno
            // 
            this.billno.DataPropertyName = "billno";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.billno.DefaultCellStyle = dataGridViewCellStyle3;
            this.billno.HeaderText = "SRVNo";
            this.billno.Name = "billno";
            this.billno.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.billno.Width = 80;
            // 
            // Transdate
            // 
            this.Transdate.DataPropertyName = "Transdate";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            this.Transdate.DefaultCellStyle = dataGridViewCellStyle4;
            this.Transdate.HeaderText = "SRVDate";
            this.Transdate.Name = "Transdate";
            this.Transdate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Transdate.Width = 80;
            // 
            // Accountcode
            // 
            this.Accountcode.DataPropertyName = "Accountcode";
            this.Accountcode.HeaderText = "SupplyCode";
            this.Accountcode.Name = "Accountcode";
            this.Accountcode.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Accountcode.Visible = false;
            this.Accountcode.Width = 80;
            // 
            // AccountName
            // 
            this.AccountName.DataPropertyName = "AccountName";
            this.AccountName.HeaderText = "SupplierName";
            this.AccountName.Name = "AccountName";
            this.AccountName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.AccountName.Width = 225;
            // 
            // address1
            // 
            this.address1.DataPropertyName = "address1";
            this.address1.HeaderText = "Supplier\'s Address";
            this.address1.Name = "address1";
            this.address1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.address1.Width = 125;
            // 
            // Purchamt
            // 
            this.Purchamt.DataPropertyName = "Purchamt";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Purchamt.DefaultCellStyle = dataGridViewCellStyle5;
            this.Purchamt.HeaderText = "BasicAmt";
            this.Purchamt.Name = "Purchamt";
            this.Purchamt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.Purchamt.Width = 85;
            // 
            // DiscAmt
            // 
            this.DiscAmt.DataPropertyName = "DiscAmt";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.DiscAmt.DefaultCellStyle = dataGridViewCellStyle6;
            this.DiscAmt.HeaderText = "DiscAmt";
            this.DiscAmt.Name = "DiscAmt";
            this.DiscAmt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.DiscAmt.Width = 60;
            // 
            // CGSTAMT
            // 
            this.CGSTAMT.DataPropertyName = "CGSTAMT";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.CGSTAMT.DefaultCellStyle = dataGridViewCellStyle7;
            this.CGSTAMT.HeaderText = "VATAmt";
            this.CGSTAMT.Name = "CGSTAMT";
            this.CGSTAMT.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.CGSTAMT.Width = 80;
            // 
            // satamt
            // 
            this.satamt.DataPropertyName = "satamt";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.satamt.DefaultCellStyle = dataGridViewCellStyle8;
            this.satamt.HeaderText = "SATAmt";
            this.satamt.Name = "satamt";
            this.satamt.ReadOnly = true;
            this.satamt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.satamt.Width = 80;
            // 
            // OthAmt
            // 
            this.OthAmt.DataPropertyName = "OthAmt";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.OthAmt.DefaultCellStyle = dataGridViewCellStyle9;
            this.OthAmt.HeaderText = "OtherAmt";
            this.OthAmt.Name = "OthAmt";
            this.OthAmt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.OthAmt.Width = 70;
            // 
            // InvAmt
            // 
            this.InvAmt.DataPropertyName = "InvAmt";
            dataGridViewCellStyle10.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.InvAmt.DefaultCellStyle = dataGridViewCellStyle10;
            this.InvAmt.HeaderText = "InvoiceAmt";
            this.InvAmt.Name = "InvAmt";
            this.InvAmt.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.InvAmt.Width = 85;
            // 
            // PurchaseRegisterSummary
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1034, 616);
            this.Controls.Add(this.dataGridView2);
            this.Name = "PurchaseRegisterSummary";
            this.Text = "Purchase Register";
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView2)).EndInit();
            this.ResumeLayout(false);

        }
    }
}
