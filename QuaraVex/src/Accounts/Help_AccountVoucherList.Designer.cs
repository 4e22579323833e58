namespace QuaraVex.Accounts
{
    partial class Help_AccountVoucherList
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Help_AccountVoucherList));
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.txtSearchVoucherNo = new System.Windows.Forms.TextBox();
            this.txtSearchVoucherDate = new System.Windows.Forms.TextBox();
            this.txtSearchAccountCode = new System.Windows.Forms.TextBox();
            this.txtSearchAccountName = new System.Windows.Forms.TextBox();
            this.txtSearchAmount = new System.Windows.Forms.TextBox();
            this.txtSearchDescription = new System.Windows.Forms.TextBox();
            this.VOUCHERNO = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.FY = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TRANSDATE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PostedYN = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.PostedOn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ACCOUNTCODE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.ACCOUNTNAME = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.TTYPE = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.AMOUNT = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NARRATION = new System.Windows.Forms.DataGridViewTextBoxColumn();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToOrderColumns = true;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.Bisque;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.VOUCHERNO,
            this.FY,
            this.TRANSDATE,
            this.PostedYN,
            this.PostedOn,
            this.ACCOUNTCODE,
            this.ACCOUNTNAME,
            this.TTYPE,
            this.AMOUNT,
            this.NARRATION});
            this.dataGridView1.Location = new System.Drawing.Point(0, 0);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.Size = new System.Drawing.Size(952, 550);
            this.dataGridView1.TabIndex = 6;
            this.dataGridView1.CellFormatting += new System.Windows.Forms.DataGridViewCellFormattingEventHandler(this.dataGridView1_CellFormatting);
            this.dataGridView1.SelectionChanged += new System.EventHandler(this.dataGridView1_SelectionChanged);
            this.dataGridView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridView1_KeyDown);
            this.dataGridView1.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.dataGridView1_MouseDoubleClick);
            // 
            // statusStrip1
            // 
            this.statusStrip1.BackColor = System.Drawing.Color.Bisque;
            this.statusStrip1.Location = new System.Drawing.Point(0, 550);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(953, 22);
            this.statusStrip1.TabIndex = 2;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // txtSearchVoucherNo
            // 
            this.txtSearchVoucherNo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSearchVoucherNo.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSearchVoucherNo.Location = new System.Drawing.Point(41, 552);
            this.txtSearchVoucherNo.Name = "txtSearchVoucherNo";
            this.txtSearchVoucherNo.Size = new System.Drawing.Size(64, 20);
            this.txtSearchVoucherNo.TabIndex = 0;
            this.txtSearchVoucherNo.TextChanged += new System.EventHandler(this.txtSearchVoucherNo_TextChanged);
            this.txtSearchVoucherNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSearchVoucherNo_KeyDown);
            this.txtSearchVoucherNo.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtSearchVoucherNo_MouseDoubleClick);
            // 
            // txtSearchVoucherDate
            // 
            this.txtSearchVoucherDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSearchVoucherDate.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSearchVoucherDate.Location = new System.Drawing.Point(105, 552);
            this.txtSearchVoucherDate.Name = "txtSearchVoucherDate";
            this.txtSearchVoucherDate.Size = new System.Drawing.Size(80, 20);
            this.txtSearchVoucherDate.TabIndex = 1;
            this.txtSearchVoucherDate.TextChanged += new System.EventHandler(this.txtSearchVoucherDate_TextChanged);
            this.txtSearchVoucherDate.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSearchVoucherDate_KeyDown);
            this.txtSearchVoucherDate.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtSearchVoucherDate_MouseDoubleClick);
            // 
            // txtSearchAccountCode
            // 
            this.txtSearchAccountCode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSearchAccountCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSearchAccountCode.Location = new System.Drawing.Point(185, 552);
            this.txtSearchAccountCode.Name = "txtSearchAccountCode";
            this.txtSearchAccountCode.Size = new System.Drawing.Size(80, 20);
            this.txtSearchAccountCode.TabIndex = 2;
            this.txtSearchAccountCode.TextChanged += new System.EventHandler(this.txtSearchAccountCode_TextChanged);
            this.txtSearchAccountCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSearchAccountCode_KeyDown);
            this.txtSearchAccountCode.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtSearchAccountCode_MouseDoubleClick);
            // 
            // txtSearchAccountName
            // 
            this.txtSearchAccountName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSearchAccountName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSearchAccountName.Location = new System.Drawing.Point(265, 552);
            this.txtSearchAccountName.Name = "txtSearchAccountName";
            this.txtSearchAccountName.Size = new System.Drawing.Size(250, 20);
            this.txtSearchAccountName.TabIndex = 3;
            this.txtSearchAccountName.TextChanged += new System.EventHandler(this.txtSearchAccountName_TextChanged);
            this.txtSearchAccountName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSearchAccountName_KeyDown);
            this.txtSearchAccountName.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtSearchAccountName_MouseDoubleClick);
            // 
            // txtSearchAmount
            // 
            this.txtSearchAmount.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSearchAmount.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSearchAmount.Location = new System.Drawing.Point(556, 552);
            this.txtSearchAmount.Name = "txtSearchAmount";
            this.txtSearchAmount.Size = new System.Drawing.Size(79, 20);
            this.txtSearchAmount.TabIndex = 4;
            this.txtSearchAmount.TextChanged += new System.EventHandler(this.txtSearchAmount_TextChanged);
            this.txtSearchAmount.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSearchAmount_KeyDown);
            this.txtSearchAmount.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtSearchAmount_MouseDoubleClick);
            // 
            // txtSearchDescription
            // 
            this.txtSearchDescription.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSearchDescription.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtSearchDescription.Location = new System.Drawing.Point(635, 552);
            this.txtSearchDescription.Name = "txtSearchDescription";
            this.txtSearchDescription.Size = new System.Drawing.Size(297, 20);
            this.txtSearchDescription.TabIndex = 5;
            this.txtSearchDescription.TextChanged += new System.EventHandler(this.txtSearchDescription_TextChanged);
            this.txtSearchDescription.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSearchDescription_KeyDown);
            this.txtSearchDescription.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtSearchDescription_MouseDoubleClick);
            // 
            // VOUCHERNO
            // 
            this.VOUCHERNO.DataPropertyName = "VOUCHERNO";
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Bisque;
            this.VOUCHERNO.DefaultCellStyle = dataGridViewCellStyle1;
            this.VOUCHERNO.HeaderText = "VoucherNo";
            this.VOUCHERNO.Name = "VOUCHERNO";
            this.VOUCHERNO.ReadOnly = true;
            this.VOUCHERNO.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.VOUCHERNO.Width = 65;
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
            this.FY.Visible = false;
            this.FY.Width = 40;
            // 
            // TRANSDATE
            // 
            this.TRANSDATE.DataPropertyName = "TRANSDATE";
            dataGridViewCellStyle3.BackColor = System.Drawing.Color.Bisque;
            this.TRANSDATE.DefaultCellStyle = dataGridViewCellStyle3;
            this.TRANSDATE.HeaderText = "VoucherDate";
            this.TRANSDATE.Name = "TRANSDATE";
            this.TRANSDATE.ReadOnly = true;
            this.TRANSDATE.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.TRANSDATE.Width = 80;
            // 
            // PostedYN
            // 
            this.PostedYN.DataPropertyName = "PostedYN";
            dataGridViewCellStyle4.BackColor = System.Drawing.Color.Bisque;
            this.PostedYN.DefaultCellStyle = dataGridViewCellStyle4;
            this.PostedYN.HeaderText = "PostedYN";
            this.PostedYN.Name = "PostedYN";
            this.PostedYN.ReadOnly = true;
            this.PostedYN.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.PostedYN.Width = 60;
            // 
            // PostedOn
            // 
            this.PostedOn.DataPropertyName = "PostedOn";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.Bisque;
            this.PostedOn.DefaultCellStyle = dataGridViewCellStyle5;
            this.PostedOn.HeaderText = "PostedOn";
            this.PostedOn.Name = "PostedOn";
            this.PostedOn.ReadOnly = true;
            this.PostedOn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.PostedOn.Width = 75;
            // 
            // ACCOUNTCODE
            // 
            this.ACCOUNTCODE.DataPropertyName = "ACCOUNTCODE";
            dataGridViewCellStyle6.BackColor = System.Drawing.Color.Bisque;
            this.ACCOUNTCODE.DefaultCellStyle = dataGridViewCellStyle6;
            this.ACCOUNTCODE.HeaderText = "AccountCode";
            this.ACCOUNTCODE.Name = "ACCOUNTCODE";
            this.ACCOUNTCODE.ReadOnly = true;
            this.ACCOUNTCODE.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ACCOUNTCODE.Width = 80;
            // 
            // ACCOUNTNAME
            // 
            this.ACCOUNTNAME.DataPropertyName = "ACCOUNTNAME";
            dataGridViewCellStyle7.BackColor = System.Drawing.Color.Bisque;
            this.ACCOUNTNAME.DefaultCellStyle = dataGridViewCellStyle7;
            this.ACCOUNTNAME.HeaderText = "AccountName";
            this.ACCOUNTNAME.Name = "ACCOUNTNAME";
            this.ACCOUNTNAME.ReadOnly = true;
            this.ACCOUNTNAME.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.ACCOUNTNAME.Width = 200;
            // 
            // TTYPE
            // 
            this.TTYPE.DataPropertyName = "TTYPE";
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle8.BackColor = System.Drawing.Color.Bisque;
            this.TTYPE.DefaultCellStyle = dataGridViewCellStyle8;
            this.TTYPE.HeaderText = "Dr/Cr";
            this.TTYPE.Name = "TTYPE";
            this.TTYPE.ReadOnly = true;
            this.TTYPE.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.TTYPE.Width = 36;
            // 
            // AMOUNT
            // 
            this.AMOUNT.DataPropertyName = "AMOUNT";
            dataGridViewCellStyle9.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle9.BackColor = System.Drawing.Color.Bisque;
            this.AMOUNT.DefaultCellStyle = dataGridViewCellStyle9;
            this.AMOUNT.HeaderText = "Amount";
            this.AMOUNT.Name = "AMOUNT";
            this.AMOUNT.ReadOnly = true;
            this.AMOUNT.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.AMOUNT.Width = 80;
            // 
            // NARRATION
            // 
            this.NARRATION.DataPropertyName = "NARRATION";
            dataGridViewCellStyle10.BackColor = System.Drawing.Color.Bisque;
            this.NARRATION.DefaultCellStyle = dataGridViewCellStyle10;
            this.NARRATION.HeaderText = "Description";
            this.NARRATION.Name = "NARRATION";
            this.NARRATION.ReadOnly = true;
            this.NARRATION.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.NARRATION.Width = 218;
            // 
            // Help_AccountVoucherList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(953, 572);
            this.Controls.Add(this.txtSearchDescription);
            this.Controls.Add(this.txtSearchAmount);
            this.Controls.Add(this.txtSearchAccountName);
            this.Controls.Add(this.txtSearchAccountCode);
            this.Controls.Add(this.txtSearchVoucherDate);
            this.Controls.Add(this.txtSearchVoucherNo);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.statusStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Help_AccountVoucherList";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Select";
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Help_AccountVoucherList_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.TextBox txtSearchVoucherNo;
        private System.Windows.Forms.TextBox txtSearchVoucherDate;
        private System.Windows.Forms.TextBox txtSearchAccountCode;
        private System.Windows.Forms.TextBox txtSearchAccountName;
        private System.Windows.Forms.TextBox txtSearchAmount;
        private System.Windows.Forms.TextBox txtSearchDescription;
        private System.Windows.Forms.DataGridViewTextBoxColumn VOUCHERNO;
        private System.Windows.Forms.DataGridViewTextBoxColumn FY;
        private System.Windows.Forms.DataGridViewTextBoxColumn TRANSDATE;
        private System.Windows.Forms.DataGridViewTextBoxColumn PostedYN;
        private System.Windows.Forms.DataGridViewTextBoxColumn PostedOn;
        private System.Windows.Forms.DataGridViewTextBoxColumn ACCOUNTCODE;
        private System.Windows.Forms.DataGridViewTextBoxColumn ACCOUNTNAME;
        private System.Windows.Forms.DataGridViewTextBoxColumn TTYPE;
        private System.Windows.Forms.DataGridViewTextBoxColumn AMOUNT;
        private System.Windows.Forms.DataGridViewTextBoxColumn NARRATION;
    }
}
