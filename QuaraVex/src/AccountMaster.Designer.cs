namespace QuaraVex
{
    partial class AccountMaster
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AccountMaster));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.txtAccountCode = new System.Windows.Forms.TextBox();
            this.txtAccountName = new System.Windows.Forms.TextBox();
            this.txtAddress1 = new System.Windows.Forms.TextBox();
            this.txtAddress2 = new System.Windows.Forms.TextBox();
            this.txtAddress3 = new System.Windows.Forms.TextBox();
            this.ddlStateCode = new System.Windows.Forms.ComboBox();
            this.txtGSTIN = new System.Windows.Forms.TextBox();
            this.ddlActGroupCode = new System.Windows.Forms.ComboBox();
            this.txtMobileno = new System.Windows.Forms.TextBox();
            this.txtMobileno2 = new System.Windows.Forms.TextBox();
            this.txtEmailid = new System.Windows.Forms.TextBox();
            this.txtCD1 = new System.Windows.Forms.TextBox();
            this.txtMaxCrdAmt = new System.Windows.Forms.TextBox();
            this.dtpStartDate = new System.Windows.Forms.DateTimePicker();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.TabIndex = 100;
            this.label1.Text = "Account Code";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 41);
            this.label2.Name = "label2";
            this.label2.TabIndex = 101;
            this.label2.Text = "Account Name";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 67);
            this.label3.Name = "label3";
            this.label3.TabIndex = 102;
            this.label3.Text = "Address";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 145);
            this.label4.Name = "label4";
            this.label4.TabIndex = 103;
            this.label4.Text = "State";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(12, 171);
            this.label5.Name = "label5";
            this.label5.TabIndex = 104;
            this.label5.Text = "GSTIN";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 197);
            this.label6.Name = "label6";
            this.label6.TabIndex = 105;
            this.label6.Text = "Account Group";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(12, 223);
            this.label7.Name = "label7";
            this.label7.TabIndex = 106;
            this.label7.Text = "Mobile No";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(12, 249);
            this.label8.Name = "label8";
            this.label8.TabIndex = 107;
            this.label8.Text = "Mobile No 2";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(12, 275);
            this.label9.Name = "label9";
            this.label9.TabIndex = 108;
            this.label9.Text = "E-Mail";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(12, 301);
            this.label10.Name = "label10";
            this.label10.TabIndex = 109;
            this.label10.Text = "Cash Discount %";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(12, 327);
            this.label11.Name = "label11";
            this.label11.TabIndex = 110;
            this.label11.Text = "Credit Limit";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(12, 353);
            this.label12.Name = "label12";
            this.label12.TabIndex = 111;
            this.label12.Text = "Start Date";
            // 
            // txtAccountCode
            // 
            this.txtAccountCode.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtAccountCode.Location = new System.Drawing.Point(120, 12);
            this.txtAccountCode.MaxLength = 10;
            this.txtAccountCode.Name = "txtAccountCode";
            this.txtAccountCode.Size = new System.Drawing.Size(100, 20);
            this.txtAccountCode.TabIndex = 0;
            this.txtAccountCode.Enter += new System.EventHandler(this.txtAccountCode_Enter);
            this.txtAccountCode.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtAccountCode_KeyDown);
            this.txtAccountCode.Leave += new System.EventHandler(this.txtAccountCode_Leave);
            this.txtAccountCode.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtAccountCode_MouseDoubleClick);
            // 
            // txtAccountName
            // 
            this.txtAccountName.Location = new System.Drawing.Point(120, 38);
            this.txtAccountName.MaxLength = 50;
            this.txtAccountName.Name = "txtAccountName";
            this.txtAccountName.Size = new System.Drawing.Size(300, 20);
            this.txtAccountName.TabIndex = 2;
            // 
            // txtAddress1
            // 
            this.txtAddress1.Location = new System.Drawing.Point(120, 64);
            this.txtAddress1.MaxLength = 50;
            this.txtAddress1.Name = "txtAddress1";
            this.txtAddress1.Size = new System.Drawing.Size(300, 20);
            this.txtAddress1.TabIndex = 4;
            // 
            // txtAddress2
            // 
            this.txtAddress2.Location = new System.Drawing.Point(120, 90);
            this.txtAddress2.MaxLength = 50;
            this.txtAddress2.Name = "txtAddress2";
            this.txtAddress2.Size = new System.Drawing.Size(300, 20);
            this.txtAddress2.TabIndex = 6;
            // 
            // txtAddress3
            // 
            this.txtAddress3.Location = new System.Drawing.Point(120, 116);
            this.txtAddress3.MaxLength = 50;
            this.txtAddress3.Name = "txtAddress3";
            this.txtAddress3.Size = new System.Drawing.Size(300, 20);
            this.txtAddress3.TabIndex = 8;
            // 
            // ddlStateCode
            // 
            this.ddlStateCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddlStateCode.DisplayMember = "STATENAME";
            this.ddlStateCode.ValueMember = "STATECODE";
            this.ddlStateCode.Location = new System.Drawing.Point(120, 142);
            this.ddlStateCode.Name = "ddlStateCode";
            this.ddlStateCode.Size = new System.Drawing.Size(200, 20);
            this.ddlStateCode.TabIndex = 10;
            // 
            // txtGSTIN
            // 
            this.txtGSTIN.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtGSTIN.Location = new System.Drawing.Point(120, 168);
            this.txtGSTIN.MaxLength = 15;
            this.txtGSTIN.Name = "txtGSTIN";
            this.txtGSTIN.Size = new System.Drawing.Size(150, 20);
            this.txtGSTIN.TabIndex = 12;
            // 
            // ddlActGroupCode
            // 
            this.ddlActGroupCode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.ddlActGroupCode.DisplayMember = "ACTGROUPNAME";
            this.ddlActGroupCode.ValueMember = "ACTGROUPCODE";
            this.ddlActGroupCode.Location = new System.Drawing.Point(120, 194);
            this.ddlActGroupCode.Name = "ddlActGroupCode";
            this.ddlActGroupCode.Size = new System.Drawing.Size(200, 20);
            this.ddlActGroupCode.TabIndex = 14;
            // 
            // txtMobileno
            // 
            this.txtMobileno.Location = new System.Drawing.Point(120, 220);
            this.txtMobileno.MaxLength = 20;
            this.txtMobileno.Name = "txtMobileno";
            this.txtMobileno.Size = new System.Drawing.Size(120, 20);
            this.txtMobileno.TabIndex = 16;
            // 
            // txtMobileno2
            // 
            this.txtMobileno2.Location = new System.Drawing.Point(120, 246);
            this.txtMobileno2.MaxLength = 20;
            this.txtMobileno2.Name = "txtMobileno2";
            this.txtMobileno2.Size = new System.Drawing.Size(120, 20);
            this.txtMobileno2.TabIndex = 18;
            // 
            // txtEmailid
            // 
            this.txtEmailid.Location = new System.Drawing.Point(120, 272);
            this.txtEmailid.MaxLength = 100;
            this.txtEmailid.Name = "txtEmailid";
            this.txtEmailid.Size = new System.Drawing.Size(300, 20);
            this.txtEmailid.TabIndex = 20;
            // 
            // txtCD1
            // 
            this.txtCD1.Location = new System.Drawing.Point(120, 298);
            this.txtCD1.MaxLength = 6;
            this.txtCD1.Name = "txtCD1";
            this.txtCD1.Size = new System.Drawing.Size(60, 20);
            this.txtCD1.TabIndex = 22;
            this.txtCD1.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtCD1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAmount_KeyPress);
            // 
            // txtMaxCrdAmt
            // 
            this.txtMaxCrdAmt.Location = new System.Drawing.Point(120, 324);
            this.txtMaxCrdAmt.MaxLength = 12;
            this.txtMaxCrdAmt.Name = "txtMaxCrdAmt";
            this.txtMaxCrdAmt.Size = new System.Drawing.Size(100, 20);
            this.txtMaxCrdAmt.TabIndex = 24;
            this.txtMaxCrdAmt.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtMaxCrdAmt.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.txtAmount_KeyPress);
            // 
            // dtpStartDate
            // 
            this.dtpStartDate.CustomFormat = "dd/MM/yyyy";
            this.dtpStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStartDate.Location = new System.Drawing.Point(120, 350);
            this.dtpStartDate.Name = "dtpStartDate";
            this.dtpStartDate.Size = new System.Drawing.Size(100, 20);
            this.dtpStartDate.TabIndex = 26;
            // 
            // btnSave
            // 
            this.btnSave.Font = new System.Drawing.Font("Georgia", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Location = new System.Drawing.Point(120, 390);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 50;
            this.btnSave.Text = "&Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnSave.Enter += new System.EventHandler(this.btnCancel_Enter);
            this.btnSave.Leave += new System.EventHandler(this.btnCancel_Leave);
            // 
            // btnDelete
            // 
            this.btnDelete.Font = new System.Drawing.Font("Georgia", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDelete.Location = new System.Drawing.Point(203, 390);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 52;
            this.btnDelete.Text = "&Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            this.btnDelete.Enter += new System.EventHandler(this.btnCancel_Enter);
            this.btnDelete.Leave += new System.EventHandler(this.btnCancel_Leave);
            // 
            // btnCancel
            // 
            this.btnCancel.Font = new System.Drawing.Font("Georgia", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnCancel.Location = new System.Drawing.Point(286, 390);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 54;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.btnCancel.Enter += new System.EventHandler(this.btnCancel_Enter);
            this.btnCancel.Leave += new System.EventHandler(this.btnCancel_Leave);
            // 
            // AccountMaster
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(440, 427);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.dtpStartDate);
            this.Controls.Add(this.txtMaxCrdAmt);
            this.Controls.Add(this.txtCD1);
            this.Controls.Add(this.txtEmailid);
            this.Controls.Add(this.txtMobileno2);
            this.Controls.Add(this.txtMobileno);
            this.Controls.Add(this.ddlActGroupCode);
            this.Controls.Add(this.txtGSTIN);
            this.Controls.Add(this.ddlStateCode);
            this.Controls.Add(this.txtAddress3);
            this.Controls.Add(this.txtAddress2);
            this.Controls.Add(this.txtAddress1);
            this.Controls.Add(this.txtAccountName);
            this.Controls.Add(this.txtAccountCode);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(0, 51);
            this.MaximizeBox = false;
            this.Name = "AccountMaster";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Account Master";
            this.Load += new System.EventHandler(this.AccountMaster_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox txtAccountCode;
        private System.Windows.Forms.TextBox txtAccountName;
        private System.Windows.Forms.TextBox txtAddress1;
        private System.Windows.Forms.TextBox txtAddress2;
        private System.Windows.Forms.TextBox txtAddress3;
        private System.Windows.Forms.ComboBox ddlStateCode;
        private System.Windows.Forms.TextBox txtGSTIN;
        private System.Windows.Forms.ComboBox ddlActGroupCode;
        private System.Windows.Forms.TextBox txtMobileno;
        private System.Windows.Forms.TextBox txtMobileno2;
        private System.Windows.Forms.TextBox txtEmailid;
        private System.Windows.Forms.TextBox txtCD1;
        private System.Windows.Forms.TextBox txtMaxCrdAmt;
        private System.Windows.Forms.DateTimePicker dtpStartDate;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnCancel;
    }
}
