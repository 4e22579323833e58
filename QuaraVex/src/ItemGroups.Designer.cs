namespace QuaraVex
{
    partial class ItemGroups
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ItemGroups));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.txtItemGroup = new System.Windows.Forms.TextBox();
            this.txtItemGroupName = new System.Windows.Forms.TextBox();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
            this.btnCancel = new System.Windows.Forms.Button();
            this.label20 = new System.Windows.Forms.Label();
            this.dataGridView1 = new System.Windows.Forms.DataGridView();
            this.dataSet_StockPosition = new QuaraVex.DataSet_StockPosition();
            this.reportStockPositionBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.report_StockPositionTableAdapter = new QuaraVex.DataSet_StockPositionTableAdapters.Report_StockPositionTableAdapter();
            this.txtSearchStr = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.tag = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.itemgroup = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemgroupname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemcode = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.itemname = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.sr = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.mrp = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.purchrate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gst = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cess = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.mrg = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.salerate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.basicrate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.isedited = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.statusStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet_StockPosition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportStockPositionBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(2, 13);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(87, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Item Group Code";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(2, 33);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(90, 13);
            this.label2.TabIndex = 1;
            this.label2.Text = "Item Group Name";
            // 
            // txtItemGroup
            // 
            this.txtItemGroup.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtItemGroup.Location = new System.Drawing.Point(101, 10);
            this.txtItemGroup.Name = "txtItemGroup";
            this.txtItemGroup.Size = new System.Drawing.Size(95, 20);
            this.txtItemGroup.TabIndex = 2;
            this.txtItemGroup.Enter += new System.EventHandler(this.txtItemGroup_Enter);
            this.txtItemGroup.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtItemGroup_KeyDown);
            this.txtItemGroup.Leave += new System.EventHandler(this.txtItemGroup_Leave);
            this.txtItemGroup.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtItemGroup_MouseDoubleClick);
            // 
            // txtItemGroupName
            // 
            this.txtItemGroupName.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.txtItemGroupName.Location = new System.Drawing.Point(101, 30);
            this.txtItemGroupName.Name = "txtItemGroupName";
            this.txtItemGroupName.Size = new System.Drawing.Size(228, 20);
            this.txtItemGroupName.TabIndex = 4;
            // 
            // btnDelete
            // 
            this.btnDelete.Font = new System.Drawing.Font("Georgia", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDelete.Location = new System.Drawing.Point(506, 574);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(75, 23);
            this.btnDelete.TabIndex = 54;
            this.btnDelete.Text = "&Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            this.btnDelete.Enter += new System.EventHandler(this.btnCancel_Enter);
            this.btnDelete.Leave += new System.EventHandler(this.btnCancel_Leave);
            // 
            // btnSave
            // 
            this.btnSave.Font = new System.Drawing.Font("Georgia", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSave.Location = new System.Drawing.Point(340, 574);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(75, 23);
            this.btnSave.TabIndex = 50;
            this.btnSave.Text = "&Save";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.btnSave.Enter += new System.EventHandler(this.btnCancel_Enter);
            this.btnSave.Leave += new System.EventHandler(this.btnCancel_Leave);
            // 
            // statusStrip1
            // 
            this.statusStrip1.BackColor = System.Drawing.Color.Red;
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
            this.statusStrip1.Location = new System.Drawing.Point(0, 604);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(905, 22);
            this.statusStrip1.TabIndex = 14;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // toolStripStatusLabel1
            // 
            this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
            this.toolStripStatusLabel1.Size = new System.Drawing.Size(0, 17);
            // 
            // btnCancel
            // 
            this.btnCancel.Location = new System.Drawing.Point(423, 574);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 23);
            this.btnCancel.TabIndex = 52;
            this.btnCancel.Text = "&Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            this.btnCancel.Enter += new System.EventHandler(this.btnCancel_Enter);
            this.btnCancel.Leave += new System.EventHandler(this.btnCancel_Leave);
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.BackColor = System.Drawing.Color.Red;
            this.label20.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.ForeColor = System.Drawing.Color.White;
            this.label20.Location = new System.Drawing.Point(675, 609);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(210, 14);
            this.label20.TabIndex = 481;
            this.label20.Text = "© 1998 -2025  Brightline Systems Pvt. Ltd";
            this.label20.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.AllowUserToResizeColumns = false;
            this.dataGridView1.AllowUserToResizeRows = false;
            this.dataGridView1.BackgroundColor = System.Drawing.Color.White;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.tag,
            this.itemgroup,
            this.itemgroupname,
            this.itemcode,
            this.itemname,
            this.sr,
            this.mrp,
            this.purchrate,
            this.gst,
            this.cess,
            this.mrg,
            this.salerate,
            this.basicrate,
            this.isedited});
            this.dataGridView1.Location = new System.Drawing.Point(0, 56);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.RowHeadersWidth = 46;
            this.dataGridView1.Size = new System.Drawing.Size(905, 506);
            this.dataGridView1.TabIndex = 40;
            this.dataGridView1.CellBeginEdit += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.dataGridView1_CellBeginEdit);
            this.dataGridView1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);
            this.dataGridView1.CellEndEdit += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellEndEdit);
            this.dataGridView1.CurrentCellDirtyStateChanged += new System.EventHandler(this.dataGridView1_CurrentCellDirtyStateChanged);
            this.dataGridView1.EditingControlShowing += new System.Windows.Forms.DataGridViewEditingControlShowingEventHandler(this.dataGridView1_EditingControlShowing);
            this.dataGridView1.RowPostPaint += new System.Windows.Forms.DataGridViewRowPostPaintEventHandler(this.dataGridView1_RowPostPaint);
            this.dataGridView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataGridView1_KeyDown);
            // 
            // dataSet_StockPosition
            // 
            this.dataSet_StockPosition.DataSetName = "DataSet_StockPosition";
            this.dataSet_StockPosition.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // reportStockPositionBindingSource
            // 
            this.reportStockPositionBindingSource.DataMember = "Report_StockPosition";
            this.reportStockPositionBindingSource.DataSource = this.dataSet_StockPosition;
            // 
            // report_StockPositionTableAdapter
            // 
            this.report_StockPositionTableAdapter.ClearBeforeFill = true;
            // 
            // txtSearchStr
            // 
            this.txtSearchStr.BackColor = System.Drawing.Color.Cyan;
            this.txtSearchStr.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtSearchStr.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSearchStr.Location = new System.Drawing.Point(0, 562);
            this.txtSearchStr.Name = "txtSearchStr";
            this.txtSearchStr.Size = new System.Drawing.Size(291, 20);
            this.txtSearchStr.TabIndex = 482;
            this.txtSearchStr.TextChanged += new System.EventHandler(this.txtSearchStr_TextChanged);
            this.txtSearchStr.Enter += new System.EventHandler(this.txtSearchKey_Enter);
            this.txtSearchStr.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtSearchStr_KeyDown);
            this.txtSearchStr.Leave += new System.EventHandler(this.txtSearchKey_Leave);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(0, 582);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(85, 13);
            this.label15.TabIndex = 493;
            this.label15.Text = "F5 - Search Item";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(200, 14);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(50, 13);
            this.label13.TabIndex = 495;
            this.label13.Text = "F1 - Help";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(820, 37);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(85, 13);
            this.label3.TabIndex = 496;
            this.label3.Text = "F5 - Search Item";
            // 
            // tag
            // 
            this.tag.DataPropertyName = "tag";
            this.tag.FalseValue = "0";
            this.tag.HeaderText = "T";
            this.tag.IndeterminateValue = "1";
            this.tag.Name = "tag";
            this.tag.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.tag.TrueValue = "1";
            this.tag.Width = 20;
            // 
            // itemgroup
            // 
            this.itemgroup.DataPropertyName = "itemgroup";
            this.itemgroup.HeaderText = "ItemGroup";
            this.itemgroup.Name = "itemgroup";
            this.itemgroup.ReadOnly = true;
            this.itemgroup.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.itemgroup.Visible = false;
            this.itemgroup.Width = 60;
            // 
            // itemgroupname
            // 
            this.itemgroupname.DataPropertyName = "itemgroupname";
            this.itemgroupname.HeaderText = "ItemGroup";
            this.itemgroupname.Name = "itemgroupname";
            this.itemgroupname.ReadOnly = true;
            this.itemgroupname.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // itemcode
            // 
            this.itemcode.DataPropertyName = "itemcode";
            this.itemcode.HeaderText = "ItemCode";
            this.itemcode.Name = "itemcode";
            this.itemcode.ReadOnly = true;
            this.itemcode.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // itemname
            // 
            this.itemname.DataPropertyName = "itemname";
            this.itemname.HeaderText = "ItemName";
            this.itemname.Name = "itemname";
            this.itemname.ReadOnly = true;
            this.itemname.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.itemname.Width = 225;
            // 
            // sr
            // 
            this.sr.DataPropertyName = "sr";
            this.sr.FalseValue = "0";
            this.sr.HeaderText = "SR";
            this.sr.IndeterminateValue = "1";
            this.sr.Name = "sr";
            this.sr.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.sr.ToolTipText = "Display single rate during billing";
            this.sr.TrueValue = "1";
            this.sr.Width = 24;
            // 
            // mrp
            // 
            this.mrp.DataPropertyName = "mrp";
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.mrp.DefaultCellStyle = dataGridViewCellStyle1;
            this.mrp.HeaderText = "MRP";
            this.mrp.Name = "mrp";
            this.mrp.ReadOnly = true;
            this.mrp.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.mrp.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.mrp.Width = 60;
            // 
            // purchrate
            // 
            this.purchrate.DataPropertyName = "purchrate";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.purchrate.DefaultCellStyle = dataGridViewCellStyle2;
            this.purchrate.HeaderText = "PurchRate";
            this.purchrate.Name = "purchrate";
            this.purchrate.ReadOnly = true;
            this.purchrate.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.purchrate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.purchrate.Width = 70;
            // 
            // gst
            // 
            this.gst.DataPropertyName = "gst";
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.gst.DefaultCellStyle = dataGridViewCellStyle3;
            this.gst.HeaderText = "GST%";
            this.gst.Name = "gst";
            this.gst.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.gst.Width = 50;
            // 
            // cess
            // 
            this.cess.DataPropertyName = "cess";
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.cess.DefaultCellStyle = dataGridViewCellStyle4;
            this.cess.HeaderText = "Cess%";
            this.cess.Name = "cess";
            this.cess.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.cess.Visible = false;
            this.cess.Width = 50;
            // 
            // mrg
            // 
            this.mrg.DataPropertyName = "mrg";
            dataGridViewCellStyle5.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.mrg.DefaultCellStyle = dataGridViewCellStyle5;
            this.mrg.HeaderText = "Mrg%";
            this.mrg.Name = "mrg";
            this.mrg.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.mrg.Width = 50;
            // 
            // salerate
            // 
            this.salerate.DataPropertyName = "salerate";
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle6.Format = "n2";
            this.salerate.DefaultCellStyle = dataGridViewCellStyle6;
            this.salerate.HeaderText = "SaleRate";
            this.salerate.Name = "salerate";
            this.salerate.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.salerate.Width = 70;
            // 
            // basicrate
            // 
            this.basicrate.DataPropertyName = "basicrate";
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            dataGridViewCellStyle7.Format = "N2";
            dataGridViewCellStyle7.NullValue = null;
            this.basicrate.DefaultCellStyle = dataGridViewCellStyle7;
            this.basicrate.HeaderText = "BasicRate";
            this.basicrate.Name = "basicrate";
            this.basicrate.ReadOnly = true;
            this.basicrate.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.basicrate.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.basicrate.Width = 70;
            // 
            // isedited
            // 
            this.isedited.DataPropertyName = "isedited";
            this.isedited.FalseValue = "0";
            this.isedited.HeaderText = "ED";
            this.isedited.IndeterminateValue = "1";
            this.isedited.Name = "isedited";
            this.isedited.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.isedited.TrueValue = "1";
            this.isedited.Visible = false;
            this.isedited.Width = 40;
            // 
            // ItemGroups
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.ClientSize = new System.Drawing.Size(905, 626);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.txtSearchStr);
            this.Controls.Add(this.dataGridView1);
            this.Controls.Add(this.label20);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.btnDelete);
            this.Controls.Add(this.btnSave);
            this.Controls.Add(this.txtItemGroupName);
            this.Controls.Add(this.txtItemGroup);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Location = new System.Drawing.Point(0, 51);
            this.MaximizeBox = false;
            this.Name = "ItemGroups";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Item Groups";
            this.Load += new System.EventHandler(this.ItemGroup_Load);
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSet_StockPosition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.reportStockPositionBindingSource)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtItemGroup;
        private System.Windows.Forms.TextBox txtItemGroupName;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.BindingSource reportStockPositionBindingSource;
        private DataSet_StockPosition dataSet_StockPosition;
        private QuaraVex.DataSet_StockPositionTableAdapters.Report_StockPositionTableAdapter report_StockPositionTableAdapter;
        private System.Windows.Forms.TextBox txtSearchStr;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DataGridViewCheckBoxColumn tag;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemgroup;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemgroupname;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemcode;
        private System.Windows.Forms.DataGridViewTextBoxColumn itemname;
        private System.Windows.Forms.DataGridViewCheckBoxColumn sr;
        private System.Windows.Forms.DataGridViewTextBoxColumn mrp;
        private System.Windows.Forms.DataGridViewTextBoxColumn purchrate;
        private System.Windows.Forms.DataGridViewTextBoxColumn gst;
        private System.Windows.Forms.DataGridViewTextBoxColumn cess;
        private System.Windows.Forms.DataGridViewTextBoxColumn mrg;
        private System.Windows.Forms.DataGridViewTextBoxColumn salerate;
        private System.Windows.Forms.DataGridViewTextBoxColumn basicrate;
        private System.Windows.Forms.DataGridViewCheckBoxColumn isedited;
    }
}
