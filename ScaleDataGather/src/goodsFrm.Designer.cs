namespace ScaleDataGather
{
    partial class goodsFrm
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(goodsFrm));
            this.dgvGoodsSort = new System.Windows.Forms.DataGridView();
            this.cmsGoodsSort = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiEdit = new System.Windows.Forms.ToolStripMenuItem();
            this.btnAddGoodsSort = new System.Windows.Forms.Button();
            this.btnDeleteGoodsSort = new System.Windows.Forms.Button();
            this.dgvGoods = new System.Windows.Forms.DataGridView();
            this.cmsGoods = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.tsmiEditGood = new System.Windows.Forms.ToolStripMenuItem();
            this.btnAddGoods = new System.Windows.Forms.Button();
            this.btnDeleteGoods = new System.Windows.Forms.Button();
            this.txtGoodsSort = new System.Windows.Forms.TextBox();
            this.txtGoods = new System.Windows.Forms.TextBox();
            this.lblGoodsIntro = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.lblSearch = new System.Windows.Forms.Label();
            this.txtMaterial = new System.Windows.Forms.TextBox();
            this.lblMaterial = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgvGoodsSort)).BeginInit();
            this.cmsGoodsSort.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvGoods)).BeginInit();
            this.cmsGoods.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvGoodsSort
            // 
            this.dgvGoodsSort.AllowUserToAddRows = false;
            this.dgvGoodsSort.AllowUserToDeleteRows = false;
            this.dgvGoodsSort.AllowUserToOrderColumns = true;
            this.dgvGoodsSort.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvGoodsSort.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvGoodsSort.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvGoodsSort.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvGoodsSort.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvGoodsSort.Location = new System.Drawing.Point(8, 12);
            this.dgvGoodsSort.MultiSelect = false;
            this.dgvGoodsSort.Name = "dgvGoodsSort";
            this.dgvGoodsSort.ReadOnly = true;
            this.dgvGoodsSort.RowTemplate.Height = 23;
            this.dgvGoodsSort.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvGoodsSort.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvGoodsSort.Size = new System.Drawing.Size(275, 241);
            this.dgvGoodsSort.TabIndex = 0;
            this.dgvGoodsSort.SelectionChanged += new System.EventHandler(this.dgvGoodsSort_SelectionChanged);
            // 
            // cmsGoodsSort
            // 
            this.cmsGoodsSort.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiEdit});
            this.cmsGoodsSort.Name = "cmsGoodsSort";
            this.cmsGoodsSort.Size = new System.Drawing.Size(147, 26);
            // 
            // tsmiEdit
            // 
            this.tsmiEdit.Name = "tsmiEdit";
            this.tsmiEdit.Size = new System.Drawing.Size(146, 22);
            this.tsmiEdit.Text = "修改品名分类";
            this.tsmiEdit.Click += new System.EventHandler(this.ToolStripMenuItemGoodsSort_Click);
            // 
            // btnAddGoodsSort
            // 
            this.btnAddGoodsSort.Location = new System.Drawing.Point(196, 270);
            this.btnAddGoodsSort.Name = "btnAddGoodsSort";
            this.btnAddGoodsSort.Size = new System.Drawing.Size(75, 23);
            this.btnAddGoodsSort.TabIndex = 1;
            this.btnAddGoodsSort.Text = "增加";
            this.btnAddGoodsSort.UseVisualStyleBackColor = true;
            this.btnAddGoodsSort.Click += new System.EventHandler(this.btnAddGoodsSort_Click);
            // 
            // btnDeleteGoodsSort
            // 
            this.btnDeleteGoodsSort.Location = new System.Drawing.Point(16, 270);
            this.btnDeleteGoodsSort.Name = "btnDeleteGoodsSort";
            this.btnDeleteGoodsSort.Size = new System.Drawing.Size(75, 23);
            this.btnDeleteGoodsSort.TabIndex = 2;
            this.btnDeleteGoodsSort.Text = "删除";
            this.btnDeleteGoodsSort.UseVisualStyleBackColor = true;
            this.btnDeleteGoodsSort.Click += new System.EventHandler(this.btnDeleteGoodsSort_Click);
            // 
            // dgvGoods
            // 
            this.dgvGoods.AllowUserToAddRows = false;
            this.dgvGoods.AllowUserToDeleteRows = false;
            this.dgvGoods.AllowUserToOrderColumns = true;
            this.dgvGoods.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvGoods.BackgroundColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvGoods.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvGoods.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvGoods.DefaultCellStyle = dataGridViewCellStyle4;
            this.dgvGoods.Location = new System.Drawing.Point(6, 12);
            this.dgvGoods.MultiSelect = false;
            this.dgvGoods.Name = "dgvGoods";
            this.dgvGoods.ReadOnly = true;
            this.dgvGoods.RowTemplate.Height = 23;
            this.dgvGoods.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvGoods.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvGoods.Size = new System.Drawing.Size(357, 218);
            this.dgvGoods.TabIndex = 0;
            this.dgvGoods.CellMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvGoods_CellMouseDoubleClick);
            // 
            // cmsGoods
            // 
            this.cmsGoods.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiEditGood});
            this.cmsGoods.Name = "contextMenuStrip1";
            this.cmsGoods.Size = new System.Drawing.Size(147, 26);
            // 
            // tsmiEditGood
            // 
            this.tsmiEditGood.Name = "tsmiEditGood";
            this.tsmiEditGood.Size = new System.Drawing.Size(146, 22);
            this.tsmiEditGood.Text = "修改品名明细";
            this.tsmiEditGood.Click += new System.EventHandler(this.ToolStripMenuItemGoods_Click);
            // 
            // btnAddGoods
            // 
            this.btnAddGoods.Location = new System.Drawing.Point(288, 268);
            this.btnAddGoods.Name = "btnAddGoods";
            this.btnAddGoods.Size = new System.Drawing.Size(75, 23);
            this.btnAddGoods.TabIndex = 5;
            this.btnAddGoods.Text = "增加";
            this.btnAddGoods.UseVisualStyleBackColor = true;
            this.btnAddGoods.Click += new System.EventHandler(this.btnAddGoods_Click);
            // 
            // btnDeleteGoods
            // 
            this.btnDeleteGoods.Location = new System.Drawing.Point(6, 268);
            this.btnDeleteGoods.Name = "btnDeleteGoods";
            this.btnDeleteGoods.Size = new System.Drawing.Size(75, 23);
            this.btnDeleteGoods.TabIndex = 6;
            this.btnDeleteGoods.Text = "删除";
            this.btnDeleteGoods.UseVisualStyleBackColor = true;
            this.btnDeleteGoods.Click += new System.EventHandler(this.btnDeleteGoods_Click);
            // 
            // txtGoodsSort
            // 
            this.txtGoodsSort.Location = new System.Drawing.Point(99, 272);
            this.txtGoodsSort.Name = "txtGoodsSort";
            this.txtGoodsSort.Size = new System.Drawing.Size(93, 21);
            this.txtGoodsSort.TabIndex = 0;
            this.txtGoodsSort.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // txtGoods
            // 
            this.txtGoods.Location = new System.Drawing.Point(171, 270);
            this.txtGoods.Name = "txtGoods";
            this.txtGoods.Size = new System.Drawing.Size(111, 21);
            this.txtGoods.TabIndex = 3;
            this.txtGoods.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblGoodsIntro
            // 
            this.lblGoodsIntro.AutoSize = true;
            this.lblGoodsIntro.Location = new System.Drawing.Point(87, 275);
            this.lblGoodsIntro.Name = "lblGoodsIntro";
            this.lblGoodsIntro.Size = new System.Drawing.Size(53, 12);
            this.lblGoodsIntro.TabIndex = 6;
            this.lblGoodsIntro.Text = "商品描述";
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnAddGoodsSort);
            this.groupBox1.Controls.Add(this.txtGoodsSort);
            this.groupBox1.Controls.Add(this.btnDeleteGoodsSort);
            this.groupBox1.Controls.Add(this.dgvGoodsSort);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(289, 314);
            this.groupBox1.TabIndex = 13;
            this.groupBox1.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.textBox1);
            this.groupBox2.Controls.Add(this.lblSearch);
            this.groupBox2.Controls.Add(this.txtMaterial);
            this.groupBox2.Controls.Add(this.lblMaterial);
            this.groupBox2.Controls.Add(this.dgvGoods);
            this.groupBox2.Controls.Add(this.txtGoods);
            this.groupBox2.Controls.Add(this.btnDeleteGoods);
            this.groupBox2.Controls.Add(this.lblGoodsIntro);
            this.groupBox2.Controls.Add(this.btnAddGoods);
            this.groupBox2.Location = new System.Drawing.Point(316, 12);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(369, 345);
            this.groupBox2.TabIndex = 14;
            this.groupBox2.TabStop = false;
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(89, 234);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(274, 21);
            this.textBox1.TabIndex = 9;
            this.textBox1.TextChanged += new System.EventHandler(this.textBox1_TextChanged);
            // 
            // lblSearch
            // 
            this.lblSearch.AutoSize = true;
            this.lblSearch.Location = new System.Drawing.Point(9, 238);
            this.lblSearch.Name = "lblSearch";
            this.lblSearch.Size = new System.Drawing.Size(41, 12);
            this.lblSearch.TabIndex = 8;
            this.lblSearch.Text = "label1";
            // 
            // txtMaterial
            // 
            this.txtMaterial.Location = new System.Drawing.Point(171, 297);
            this.txtMaterial.Name = "txtMaterial";
            this.txtMaterial.Size = new System.Drawing.Size(111, 21);
            this.txtMaterial.TabIndex = 4;
            this.txtMaterial.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // lblMaterial
            // 
            this.lblMaterial.AutoSize = true;
            this.lblMaterial.Location = new System.Drawing.Point(87, 302);
            this.lblMaterial.Name = "lblMaterial";
            this.lblMaterial.Size = new System.Drawing.Size(77, 12);
            this.lblMaterial.TabIndex = 7;
            this.lblMaterial.Text = "Material No.";
            // 
            // goodsFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(697, 379);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "goodsFrm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "品名管理";
            this.Load += new System.EventHandler(this.goodsFrm_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvGoodsSort)).EndInit();
            this.cmsGoodsSort.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvGoods)).EndInit();
            this.cmsGoods.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.DataGridView dgvGoodsSort;
        private System.Windows.Forms.Button btnAddGoodsSort;
        private System.Windows.Forms.Button btnDeleteGoodsSort;
        private System.Windows.Forms.DataGridView dgvGoods;
        private System.Windows.Forms.Button btnAddGoods;
        private System.Windows.Forms.Button btnDeleteGoods;
        private System.Windows.Forms.TextBox txtGoodsSort;
        private System.Windows.Forms.TextBox txtGoods;
        private System.Windows.Forms.Label lblGoodsIntro;
        private System.Windows.Forms.ContextMenuStrip cmsGoodsSort;
        private System.Windows.Forms.ToolStripMenuItem tsmiEdit;
        private System.Windows.Forms.ContextMenuStrip cmsGoods;
        private System.Windows.Forms.ToolStripMenuItem tsmiEditGood;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox txtMaterial;
        private System.Windows.Forms.Label lblMaterial;
        private System.Windows.Forms.Label lblSearch;
        private System.Windows.Forms.TextBox textBox1;
    }
}
