namespace ScaleDataGather
{
    partial class supplierFrm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1005 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1006 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1009 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(supplierFrm));
            this.cmsSupplier = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiSupplier = new System.Windows.Forms.ToolStripMenuItem();
            this.dgvSupplierSort = new System.Windows.Forms.DataGridView();
            this.cmsSupplierSort = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiSupplierSort = new System.Windows.Forms.ToolStripMenuItem();
            this.btnDeleteSupplierSort = new System.Windows.Forms.Button();
            this.btnAddSupplierSort = new System.Windows.Forms.Button();
            this.txtSupplierSort = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtTel = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtAddress = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.txtLinkMan = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtSupplier = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.btnDeleteSupplier = new System.Windows.Forms.Button();
            this.btnAddSupplier = new System.Windows.Forms.Button();
            this.dgvSupplier = new System.Windows.Forms.DataGridView();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.cmsSupplier.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSupplierSort)).BeginInit();
            this.cmsSupplierSort.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSupplier)).BeginInit();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmsSupplier
            // 
            this.cmsSupplier.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiSupplier});
            this.cmsSupplier.Name = "cmsSupplier";
            this.cmsSupplier.Size = new System.Drawing.Size(135, 26);
            // 
            // tsmiSupplier
            // 
            this.tsmiSupplier.Name = "tsmiSupplier";
            this.tsmiSupplier.Size = new System.Drawing.Size(134, 22);
            this.tsmiSupplier.Text = "修改供应商";
            this.tsmiSupplier.Click += new System.EventHandler(this.tsmiSupplier_Click);
            // 
            // dgvSupplierSort
            // 
            this.dgvSupplierSort.AllowUserToAddRows = false;
            this.dgvSupplierSort.AllowUserToDeleteRows = false;
            this.dgvSupplierSort.AllowUserToOrderColumns = true;
            this.dgvSupplierSort.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvSupplierSort.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvSupplierSort.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1005.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1005.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1005.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1005.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1005.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1005.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1005.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvSupplierSort.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1005;
            this.dgvSupplierSort.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle1006.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1006.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1006.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1006.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1006.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1006.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1006.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvSupplierSort.DefaultCellStyle = dataGridViewCellStyle1006;
            this.dgvSupplierSort.Location = new System.Drawing.Point(18, 20);
            this.dgvSupplierSort.MultiSelect = false;
            this.dgvSupplierSort.Name = "dgvSupplierSort";
            this.dgvSupplierSort.ReadOnly = true;
            this.dgvSupplierSort.RowTemplate.Height = 23;
            this.dgvSupplierSort.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvSupplierSort.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSupplierSort.Size = new System.Drawing.Size(255, 300);
            this.dgvSupplierSort.TabIndex = 1;
            this.dgvSupplierSort.SelectionChanged += new System.EventHandler(this.dgvSupplierSort_SelectionChanged);
            // 
            // cmsSupplierSort
            // 
            this.cmsSupplierSort.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiSupplierSort});
            this.cmsSupplierSort.Name = "cmsSupplierSort";
            this.cmsSupplierSort.Size = new System.Drawing.Size(159, 26);
            // 
            // tsmiSupplierSort
            // 
            this.tsmiSupplierSort.Name = "tsmiSupplierSort";
            this.tsmiSupplierSort.Size = new System.Drawing.Size(158, 22);
            this.tsmiSupplierSort.Text = "修改供应商分组";
            this.tsmiSupplierSort.Click += new System.EventHandler(this.tsmiSupplierSort_Click);
            // 
            // btnDeleteSupplierSort
            // 
            this.btnDeleteSupplierSort.Location = new System.Drawing.Point(18, 337);
            this.btnDeleteSupplierSort.Name = "btnDeleteSupplierSort";
            this.btnDeleteSupplierSort.Size = new System.Drawing.Size(52, 23);
            this.btnDeleteSupplierSort.TabIndex = 3;
            this.btnDeleteSupplierSort.Text = "删除";
            this.btnDeleteSupplierSort.UseVisualStyleBackColor = true;
            this.btnDeleteSupplierSort.Click += new System.EventHandler(this.btnDeleteSupplierSort_Click);
            // 
            // btnAddSupplierSort
            // 
            this.btnAddSupplierSort.Location = new System.Drawing.Point(223, 339);
            this.btnAddSupplierSort.Name = "btnAddSupplierSort";
            this.btnAddSupplierSort.Size = new System.Drawing.Size(50, 23);
            this.btnAddSupplierSort.TabIndex = 2;
            this.btnAddSupplierSort.Text = "增加";
            this.btnAddSupplierSort.UseVisualStyleBackColor = true;
            this.btnAddSupplierSort.Click += new System.EventHandler(this.btnAddSupplierSort_Click);
            // 
            // txtSupplierSort
            // 
            this.txtSupplierSort.Location = new System.Drawing.Point(76, 339);
            this.txtSupplierSort.Name = "txtSupplierSort";
            this.txtSupplierSort.Size = new System.Drawing.Size(141, 21);
            this.txtSupplierSort.TabIndex = 1;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox1.Controls.Add(this.dgvSupplierSort);
            this.groupBox1.Controls.Add(this.btnAddSupplierSort);
            this.groupBox1.Controls.Add(this.btnDeleteSupplierSort);
            this.groupBox1.Controls.Add(this.txtSupplierSort);
            this.groupBox1.Location = new System.Drawing.Point(12, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(291, 454);
            this.groupBox1.TabIndex = 16;
            this.groupBox1.TabStop = false;
            // 
            // txtTel
            // 
            this.txtTel.Location = new System.Drawing.Point(181, 422);
            this.txtTel.Name = "txtTel";
            this.txtTel.Size = new System.Drawing.Size(184, 21);
            this.txtTel.TabIndex = 7;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(120, 344);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 12);
            this.label1.TabIndex = 12;
            this.label1.Text = "供应商";
            // 
            // txtAddress
            // 
            this.txtAddress.Location = new System.Drawing.Point(181, 395);
            this.txtAddress.Name = "txtAddress";
            this.txtAddress.Size = new System.Drawing.Size(184, 21);
            this.txtAddress.TabIndex = 6;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(120, 371);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(41, 12);
            this.label2.TabIndex = 13;
            this.label2.Text = "联系人";
            // 
            // txtLinkMan
            // 
            this.txtLinkMan.Location = new System.Drawing.Point(181, 368);
            this.txtLinkMan.Name = "txtLinkMan";
            this.txtLinkMan.Size = new System.Drawing.Size(184, 21);
            this.txtLinkMan.TabIndex = 5;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(120, 398);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 12);
            this.label3.TabIndex = 14;
            this.label3.Text = "地址";
            // 
            // txtSupplier
            // 
            this.txtSupplier.Location = new System.Drawing.Point(181, 341);
            this.txtSupplier.Name = "txtSupplier";
            this.txtSupplier.Size = new System.Drawing.Size(184, 21);
            this.txtSupplier.TabIndex = 4;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(120, 425);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(29, 12);
            this.label4.TabIndex = 15;
            this.label4.Text = "电话";
            // 
            // btnDeleteSupplier
            // 
            this.btnDeleteSupplier.Location = new System.Drawing.Point(34, 339);
            this.btnDeleteSupplier.Name = "btnDeleteSupplier";
            this.btnDeleteSupplier.Size = new System.Drawing.Size(75, 23);
            this.btnDeleteSupplier.TabIndex = 9;
            this.btnDeleteSupplier.Text = "删除";
            this.btnDeleteSupplier.UseVisualStyleBackColor = true;
            this.btnDeleteSupplier.Click += new System.EventHandler(this.btnDeleteSupplier_Click);
            // 
            // btnAddSupplier
            // 
            this.btnAddSupplier.Location = new System.Drawing.Point(387, 339);
            this.btnAddSupplier.Name = "btnAddSupplier";
            this.btnAddSupplier.Size = new System.Drawing.Size(75, 23);
            this.btnAddSupplier.TabIndex = 8;
            this.btnAddSupplier.Text = "增加";
            this.btnAddSupplier.UseVisualStyleBackColor = true;
            this.btnAddSupplier.Click += new System.EventHandler(this.btnAddSupplier_Click);
            // 
            // dgvSupplier
            // 
            this.dgvSupplier.AllowUserToAddRows = false;
            this.dgvSupplier.AllowUserToDeleteRows = false;
            this.dgvSupplier.AllowUserToOrderColumns = true;
            this.dgvSupplier.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvSupplier.AutoSizeRowsMode = System.Windows.Forms.DataGridViewAutoSizeRowsMode.AllCells;
            this.dgvSupplier.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1009.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1009.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1009.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1009.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1009.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1009.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1009.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvSupplier.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1009;
            this.dgvSupplier.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle1 .Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1 .BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1 .Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1 .ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1 .SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1 .SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1 .WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvSupplier.DefaultCellStyle = dataGridViewCellStyle1;
            this.dgvSupplier.Location = new System.Drawing.Point(19, 20);
            this.dgvSupplier.MultiSelect = false;
            this.dgvSupplier.Name = "dgvSupplier";
            this.dgvSupplier.ReadOnly = true;
            this.dgvSupplier.RowTemplate.Height = 23;
            this.dgvSupplier.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvSupplier.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSupplier.Size = new System.Drawing.Size(461, 300);
            this.dgvSupplier.TabIndex = 2;
            this.dgvSupplier.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvSupplier_CellMouseDoubleClick);
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
                        | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox2.Controls.Add(this.dgvSupplier);
            this.groupBox2.Controls.Add(this.btnAddSupplier);
            this.groupBox2.Controls.Add(this.btnDeleteSupplier);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.txtSupplier);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.txtLinkMan);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.txtAddress);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.txtTel);
            this.groupBox2.Location = new System.Drawing.Point(312, 6);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(498, 454);
            this.groupBox2.TabIndex = 17;
            this.groupBox2.TabStop = false;
            // 
            // supplierFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(820, 475);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.groupBox2);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "supplierFrm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "供应商管理";
            this.Load += new System.EventHandler(this.supplierFrm_Load);
            this.cmsSupplier.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSupplierSort)).EndInit();
            this.cmsSupplierSort.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSupplier)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
        private Model.brareto_Supplier supplier = new ScaleDataGather.Model.brareto_Supplier();

        private System.Windows.Forms.DataGridView dgvSupplierSort;
        private System.Windows.Forms.Button btnDeleteSupplierSort;
        private System.Windows.Forms.Button btnAddSupplierSort;
        private System.Windows.Forms.TextBox txtSupplierSort;
        private System.Windows.Forms.ContextMenuStrip cmsSupplierSort;
        private System.Windows.Forms.ToolStripMenuItem tsmiSupplierSort;
        private System.Windows.Forms.ContextMenuStrip cmsSupplier;
        private System.Windows.Forms.ToolStripMenuItem tsmiSupplier;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txtTel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtAddress;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtLinkMan;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtSupplier;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Button btnDeleteSupplier;
        private System.Windows.Forms.Button btnAddSupplier;
        private System.Windows.Forms.DataGridView dgvSupplier;
        private System.Windows.Forms.GroupBox groupBox2;
    }
}
