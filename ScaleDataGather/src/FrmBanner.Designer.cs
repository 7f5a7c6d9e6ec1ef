namespace ScaleDataGather
{
    partial class FrmBanner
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmBanner));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle4 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle6 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle7 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle8 = new System.Windows.Forms.DataGridViewCellStyle();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.sysManagerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.UserManageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ReStartToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SetingToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.ComSetToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.BaseSetingToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.FormToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.CancleMamngeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.FormManageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.FormQueryQToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.WeighingCharToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.HelpToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.goodsManageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SupplerToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.UnitManageToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiWindows = new System.Windows.Forms.ToolStripMenuItem();
            this.tsmiLayout = new System.Windows.Forms.ToolStripMenuItem();
            this.HToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.SerialSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.AboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton4 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton3 = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton5 = new System.Windows.Forms.ToolStripButton();
            this.pbcompanyLogo = new System.Windows.Forms.PictureBox();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.tpAll = new System.Windows.Forms.TabPage();
            this.btnRefresh = new System.Windows.Forms.Button();
            this.cbbSearch = new System.Windows.Forms.ComboBox();
            this.dgvALL = new System.Windows.Forms.DataGridView();
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.InfoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.PrintToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.EditToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.DeleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.RefereToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tpSearch = new System.Windows.Forms.TabPage();
            this.dgvSearch = new System.Windows.Forms.DataGridView();
            this.btnClear = new System.Windows.Forms.Button();
            this.txtBarCodeSearch = new System.Windows.Forms.TextBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.menuStrip1.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbcompanyLogo)).BeginInit();
            this.tabControl.SuspendLayout();
            this.tpAll.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvALL)).BeginInit();
            this.contextMenuStrip1.SuspendLayout();
            this.tpSearch.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSearch)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.BackColor = System.Drawing.SystemColors.Control;
            this.menuStrip1.GripMargin = new System.Windows.Forms.Padding(0);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sysManagerToolStripMenuItem,
            this.SetingToolStripMenuItem,
            this.FormToolStripMenuItem,
            this.HelpToolStripMenuItem,
            this.tsmiWindows,
            this.HToolStripMenuItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.MdiWindowListItem = this.tsmiWindows;
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(853, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // sysManagerToolStripMenuItem
            // 
            this.sysManagerToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.UserManageToolStripMenuItem,
            this.ReStartToolStripMenuItem});
            this.sysManagerToolStripMenuItem.Name = "sysManagerToolStripMenuItem";
            this.sysManagerToolStripMenuItem.Size = new System.Drawing.Size(83, 20);
            this.sysManagerToolStripMenuItem.Text = "用户维护(&M)";
            // 
            // UserManageToolStripMenuItem
            // 
            this.UserManageToolStripMenuItem.Name = "UserManageToolStripMenuItem";
            this.UserManageToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.UserManageToolStripMenuItem.Text = "用户管理";
            this.UserManageToolStripMenuItem.Click += new System.EventHandler(this.UserManageToolStripMenuItem_Click);
            // 
            // ReStartToolStripMenuItem
            // 
            this.ReStartToolStripMenuItem.Name = "ReStartToolStripMenuItem";
            this.ReStartToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.ReStartToolStripMenuItem.Text = "重新启动";
            this.ReStartToolStripMenuItem.Click += new System.EventHandler(this.ReStartToolStripMenuItem_Click);
            // 
            // SetingToolStripMenuItem
            // 
            this.SetingToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ComSetToolStripMenuItem,
            this.BaseSetingToolStripMenuItem1});
            this.SetingToolStripMenuItem.Name = "SetingToolStripMenuItem";
            this.SetingToolStripMenuItem.Size = new System.Drawing.Size(57, 20);
            this.SetingToolStripMenuItem.Text = "设置(&S)";
            // 
            // ComSetToolStripMenuItem
            // 
            this.ComSetToolStripMenuItem.Name = "ComSetToolStripMenuItem";
            this.ComSetToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.ComSetToolStripMenuItem.Text = "通讯端口";
            this.ComSetToolStripMenuItem.Click += new System.EventHandler(this.ComSetToolStripMenuItem_Click);
            // 
            // BaseSetingToolStripMenuItem1
            // 
            this.BaseSetingToolStripMenuItem1.Name = "BaseSetingToolStripMenuItem1";
            this.BaseSetingToolStripMenuItem1.Size = new System.Drawing.Size(122, 22);
            this.BaseSetingToolStripMenuItem1.Text = "基本设置";
            this.BaseSetingToolStripMenuItem1.Click += new System.EventHandler(this.BaseSetingToolStripMenuItem1_Click);
            // 
            // FormToolStripMenuItem
            // 
            this.FormToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.CancleMamngeToolStripMenuItem,
            this.FormManageToolStripMenuItem,
            this.FormQueryQToolStripMenuItem,
            this.WeighingCharToolStripMenuItem});
            this.FormToolStripMenuItem.Name = "FormToolStripMenuItem";
            this.FormToolStripMenuItem.Size = new System.Drawing.Size(82, 20);
            this.FormToolStripMenuItem.Text = "单据管理(&D)";
            // 
            // CancleMamngeToolStripMenuItem
            // 
            this.CancleMamngeToolStripMenuItem.Name = "CancleMamngeToolStripMenuItem";
            this.CancleMamngeToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.CancleMamngeToolStripMenuItem.Text = "废单管理";
            this.CancleMamngeToolStripMenuItem.Click += new System.EventHandler(this.CancleMamngeToolStripMenuItem_Click);
            // 
            // FormManageToolStripMenuItem
            // 
            this.FormManageToolStripMenuItem.Name = "FormManageToolStripMenuItem";
            this.FormManageToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.FormManageToolStripMenuItem.Text = "表单管理";
            this.FormManageToolStripMenuItem.Click += new System.EventHandler(this.FormManageToolStripMenuItem_Click);
            // 
            // FormQueryQToolStripMenuItem
            // 
            this.FormQueryQToolStripMenuItem.Name = "FormQueryQToolStripMenuItem";
            this.FormQueryQToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.FormQueryQToolStripMenuItem.Text = "报表查询";
            this.FormQueryQToolStripMenuItem.Click += new System.EventHandler(this.FormQueryQToolStripMenuItem_Click);
            // 
            // WeighingCharToolStripMenuItem
            // 
            this.WeighingCharToolStripMenuItem.Name = "WeighingCharToolStripMenuItem";
            this.WeighingCharToolStripMenuItem.Size = new System.Drawing.Size(170, 22);
            this.WeighingCharToolStripMenuItem.Text = "称重图表分析管理";
            this.WeighingCharToolStripMenuItem.Click += new System.EventHandler(this.WeighingCharToolStripMenuItem_Click);
            // 
            // HelpToolStripMenuItem
            // 
            this.HelpToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.goodsManageToolStripMenuItem,
            this.SupplerToolStripMenuItem,
            this.UnitManageToolStripMenuItem});
            this.HelpToolStripMenuItem.Name = "HelpToolStripMenuItem";
            this.HelpToolStripMenuItem.Size = new System.Drawing.Size(82, 20);
            this.HelpToolStripMenuItem.Text = "辅助管理(&A)";
            // 
            // goodsManageToolStripMenuItem
            // 
            this.goodsManageToolStripMenuItem.Name = "goodsManageToolStripMenuItem";
            this.goodsManageToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
            this.goodsManageToolStripMenuItem.Text = "品名管理";
            this.goodsManageToolStripMenuItem.Click += new System.EventHandler(this.goodsManageToolStripMenuItem_Click);
            // 
            // SupplerToolStripMenuItem
            // 
            this.SupplerToolStripMenuItem.Name = "SupplerToolStripMenuItem";
            this.SupplerToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
            this.SupplerToolStripMenuItem.Text = "供应商管理";
            this.SupplerToolStripMenuItem.Click += new System.EventHandler(this.SupplerToolStripMenuItem_Click);
            // 
            // UnitManageToolStripMenuItem
            // 
            this.UnitManageToolStripMenuItem.Name = "UnitManageToolStripMenuItem";
            this.UnitManageToolStripMenuItem.Size = new System.Drawing.Size(134, 22);
            this.UnitManageToolStripMenuItem.Text = "计量单位";
            this.UnitManageToolStripMenuItem.Click += new System.EventHandler(this.UnitManageToolStripMenuItem_Click);
            // 
            // tsmiWindows
            // 
            this.tsmiWindows.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsmiLayout});
            this.tsmiWindows.Name = "tsmiWindows";
            this.tsmiWindows.Size = new System.Drawing.Size(61, 20);
            this.tsmiWindows.Text = "窗口(&W)";
            // 
            // tsmiLayout
            // 
            this.tsmiLayout.Name = "tsmiLayout";
            this.tsmiLayout.Size = new System.Drawing.Size(122, 22);
            this.tsmiLayout.Text = "水平平铺";
            this.tsmiLayout.Click += new System.EventHandler(this.LayoutMdi_Click);
            // 
            // HToolStripMenuItem
            // 
            this.HToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SerialSToolStripMenuItem,
            this.AboutToolStripMenuItem});
            this.HToolStripMenuItem.Name = "HToolStripMenuItem";
            this.HToolStripMenuItem.Size = new System.Drawing.Size(58, 20);
            this.HToolStripMenuItem.Text = "帮助(&H)";
            // 
            // SerialSToolStripMenuItem
            // 
            this.SerialSToolStripMenuItem.Name = "SerialSToolStripMenuItem";
            this.SerialSToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.SerialSToolStripMenuItem.Text = "产品激活";
            this.SerialSToolStripMenuItem.Click += new System.EventHandler(this.SerialSToolStripMenuItem_Click);
            // 
            // AboutToolStripMenuItem
            // 
            this.AboutToolStripMenuItem.Name = "AboutToolStripMenuItem";
            this.AboutToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.AboutToolStripMenuItem.Text = "关于我们";
            this.AboutToolStripMenuItem.Click += new System.EventHandler(this.AboutToolStripMenuItem_Click);
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.AutoSize = false;
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(80, 70);
            this.toolStripButton1.ToolTipText = "报表查询";
            this.toolStripButton1.Click += new System.EventHandler(this.FormQueryQToolStripMenuItem_Click);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton2.Image")));
            this.toolStripButton2.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(80, 70);
            this.toolStripButton2.ToolTipText = "模板打印";
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // toolStripButton4
            // 
            this.toolStripButton4.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton4.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton4.Image")));
            this.toolStripButton4.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton4.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton4.Name = "toolStripButton4";
            this.toolStripButton4.Size = new System.Drawing.Size(80, 70);
            this.toolStripButton4.Text = "表单管理";
            this.toolStripButton4.Click += new System.EventHandler(this.FormManageToolStripMenuItem_Click);
            // 
            // toolStripButton3
            // 
            this.toolStripButton3.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton3.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton3.Image")));
            this.toolStripButton3.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton3.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton3.Name = "toolStripButton3";
            this.toolStripButton3.Size = new System.Drawing.Size(80, 70);
            this.toolStripButton3.ToolTipText = "退出系统";
            this.toolStripButton3.Click += new System.EventHandler(this.toolStripButton3_Click);
            // 
            // toolStrip1
            // 
            this.toolStrip1.BackColor = System.Drawing.SystemColors.Control;
            this.toolStrip1.CanOverflow = false;
            this.toolStrip1.GripMargin = new System.Windows.Forms.Padding(0);
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton5,
            this.toolStripButton1,
            this.toolStripButton2,
            this.toolStripButton4,
            this.toolStripButton3});
            this.toolStrip1.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(853, 73);
            this.toolStrip1.Stretch = true;
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            this.toolStrip1.TextDirection = System.Windows.Forms.ToolStripTextDirection.Vertical90;
            // 
            // toolStripButton5
            // 
            this.toolStripButton5.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toolStripButton5.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton5.Image")));
            this.toolStripButton5.ImageScaling = System.Windows.Forms.ToolStripItemImageScaling.None;
            this.toolStripButton5.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton5.Name = "toolStripButton5";
            this.toolStripButton5.Size = new System.Drawing.Size(80, 70);
            this.toolStripButton5.Text = "通讯端口设置";
            this.toolStripButton5.Click += new System.EventHandler(this.toolStripButton5_Click);
            // 
            // pbcompanyLogo
            // 
            this.pbcompanyLogo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.pbcompanyLogo.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.pbcompanyLogo.Image = ((System.Drawing.Image)(resources.GetObject("pbcompanyLogo.Image")));
            this.pbcompanyLogo.Location = new System.Drawing.Point(575, 0);
            this.pbcompanyLogo.Name = "pbcompanyLogo";
            this.pbcompanyLogo.Size = new System.Drawing.Size(278, 97);
            this.pbcompanyLogo.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pbcompanyLogo.TabIndex = 2;
            this.pbcompanyLogo.TabStop = false;
            // 
            // tabControl
            // 
            this.tabControl.Alignment = System.Windows.Forms.TabAlignment.Bottom;
            this.tabControl.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tabControl.Controls.Add(this.tpAll);
            this.tabControl.Controls.Add(this.tpSearch);
            this.tabControl.ItemSize = new System.Drawing.Size(48, 27);
            this.tabControl.Location = new System.Drawing.Point(-2, 4);
            this.tabControl.Multiline = true;
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(850, 247);
            this.tabControl.TabIndex = 5;
            // 
            // tpAll
            // 
            this.tpAll.Controls.Add(this.btnRefresh);
            this.tpAll.Controls.Add(this.cbbSearch);
            this.tpAll.Controls.Add(this.dgvALL);
            this.tpAll.Location = new System.Drawing.Point(4, 4);
            this.tpAll.Name = "tpAll";
            this.tpAll.Padding = new System.Windows.Forms.Padding(3);
            this.tpAll.Size = new System.Drawing.Size(842, 212);
            this.tpAll.TabIndex = 0;
            this.tpAll.Text = "全部";
            this.tpAll.UseVisualStyleBackColor = true;
            // 
            // btnRefresh
            // 
            this.btnRefresh.Location = new System.Drawing.Point(211, 3);
            this.btnRefresh.Name = "btnRefresh";
            this.btnRefresh.Size = new System.Drawing.Size(75, 23);
            this.btnRefresh.TabIndex = 21;
            this.btnRefresh.Text = "Refresh";
            this.btnRefresh.UseVisualStyleBackColor = true;
            this.btnRefresh.Click += new System.EventHandler(this.btnRefresh_Click);
            // 
            // cbbSearch
            // 
            this.cbbSearch.FormattingEnabled = true;
            this.cbbSearch.Location = new System.Drawing.Point(11, 4);
            this.cbbSearch.Name = "cbbSearch";
            this.cbbSearch.Size = new System.Drawing.Size(178, 20);
            this.cbbSearch.TabIndex = 20;
            this.cbbSearch.SelectedIndexChanged += new System.EventHandler(this.cbbSearch_SelectedIndexChanged);
            // 
            // dgvALL
            // 
            this.dgvALL.AllowUserToAddRows = false;
            this.dgvALL.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.dgvALL.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvALL.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvALL.BackgroundColor = System.Drawing.Color.White;
            this.dgvALL.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvALL.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvALL.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvALL.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvALL.ContextMenuStrip = this.contextMenuStrip1;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.NullValue = null;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvALL.DefaultCellStyle = dataGridViewCellStyle3;
            this.dgvALL.Location = new System.Drawing.Point(1, 30);
            this.dgvALL.Name = "dgvALL";
            this.dgvALL.ReadOnly = true;
            dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvALL.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
            this.dgvALL.RowHeadersVisible = false;
            this.dgvALL.RowTemplate.Height = 23;
            this.dgvALL.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvALL.Size = new System.Drawing.Size(836, 179);
            this.dgvALL.TabIndex = 19;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.InfoToolStripMenuItem,
            this.PrintToolStripMenuItem,
            this.EditToolStripMenuItem,
            this.DeleteToolStripMenuItem,
            this.RefereToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(123, 114);
            // 
            // InfoToolStripMenuItem
            // 
            this.InfoToolStripMenuItem.Name = "InfoToolStripMenuItem";
            this.InfoToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.InfoToolStripMenuItem.Text = "详细信息";
            this.InfoToolStripMenuItem.Click += new System.EventHandler(this.InfoToolStripMenuItem_Click);
            // 
            // PrintToolStripMenuItem
            // 
            this.PrintToolStripMenuItem.Name = "PrintToolStripMenuItem";
            this.PrintToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.PrintToolStripMenuItem.Text = "打印";
            this.PrintToolStripMenuItem.Click += new System.EventHandler(this.PrintToolStripMenuItem_Click);
            // 
            // EditToolStripMenuItem
            // 
            this.EditToolStripMenuItem.Name = "EditToolStripMenuItem";
            this.EditToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.EditToolStripMenuItem.Text = "修改";
            this.EditToolStripMenuItem.Click += new System.EventHandler(this.EditToolStripMenuItem_Click);
            // 
            // DeleteToolStripMenuItem
            // 
            this.DeleteToolStripMenuItem.Name = "DeleteToolStripMenuItem";
            this.DeleteToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.DeleteToolStripMenuItem.Text = "作废";
            this.DeleteToolStripMenuItem.Click += new System.EventHandler(this.DeleteToolStripMenuItem_Click);
            // 
            // RefereToolStripMenuItem
            // 
            this.RefereToolStripMenuItem.Name = "RefereToolStripMenuItem";
            this.RefereToolStripMenuItem.Size = new System.Drawing.Size(122, 22);
            this.RefereToolStripMenuItem.Text = "刷新";
            this.RefereToolStripMenuItem.Click += new System.EventHandler(this.RefereToolStripMenuItem_Click);
            // 
            // tpSearch
            // 
            this.tpSearch.Controls.Add(this.dgvSearch);
            this.tpSearch.Controls.Add(this.btnClear);
            this.tpSearch.Controls.Add(this.txtBarCodeSearch);
            this.tpSearch.Location = new System.Drawing.Point(4, 4);
            this.tpSearch.Name = "tpSearch";
            this.tpSearch.Size = new System.Drawing.Size(842, 212);
            this.tpSearch.TabIndex = 1;
            this.tpSearch.Text = "检索";
            this.tpSearch.UseVisualStyleBackColor = true;
            // 
            // dgvSearch
            // 
            this.dgvSearch.AllowUserToAddRows = false;
            this.dgvSearch.AllowUserToDeleteRows = false;
            dataGridViewCellStyle5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.dgvSearch.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle5;
            this.dgvSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvSearch.BackgroundColor = System.Drawing.Color.White;
            this.dgvSearch.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.dgvSearch.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle6.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle6.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle6.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle6.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle6.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle6.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle6.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvSearch.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle6;
            this.dgvSearch.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSearch.ContextMenuStrip = this.contextMenuStrip1;
            dataGridViewCellStyle7.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle7.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle7.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle7.NullValue = null;
            dataGridViewCellStyle7.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle7.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle7.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvSearch.DefaultCellStyle = dataGridViewCellStyle7;
            this.dgvSearch.Location = new System.Drawing.Point(3, 31);
            this.dgvSearch.Name = "dgvSearch";
            this.dgvSearch.ReadOnly = true;
            dataGridViewCellStyle8.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle8.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle8.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            dataGridViewCellStyle8.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle8.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle8.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle8.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvSearch.RowHeadersDefaultCellStyle = dataGridViewCellStyle8;
            this.dgvSearch.RowHeadersVisible = false;
            this.dgvSearch.RowTemplate.Height = 23;
            this.dgvSearch.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSearch.Size = new System.Drawing.Size(836, 178);
            this.dgvSearch.TabIndex = 18;
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(139, 3);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(94, 23);
            this.btnClear.TabIndex = 17;
            this.btnClear.Text = "清空查询数据";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // txtBarCodeSearch
            // 
            this.txtBarCodeSearch.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.txtBarCodeSearch.Location = new System.Drawing.Point(3, 4);
            this.txtBarCodeSearch.MaxLength = 15;
            this.txtBarCodeSearch.Name = "txtBarCodeSearch";
            this.txtBarCodeSearch.Size = new System.Drawing.Size(130, 21);
            this.txtBarCodeSearch.TabIndex = 15;
            this.txtBarCodeSearch.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.txtBarCodeSearch.TextChanged += new System.EventHandler(this.txtBarCodeSearch_TextChanged);
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.SystemColors.Control;
            this.panel1.Controls.Add(this.tabControl);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel1.Location = new System.Drawing.Point(0, 321);
            this.panel1.MinimumSize = new System.Drawing.Size(0, 80);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(853, 252);
            this.panel1.TabIndex = 10;
            this.panel1.MouseLeave += new System.EventHandler(this.panel1_MouseLeave);
            this.panel1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseMove);
            this.panel1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseDown);
            this.panel1.MouseHover += new System.EventHandler(this.panel1_MouseHover);
            this.panel1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.panel1_MouseUp);
            // 
            // FrmBanner
            // 
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(853, 573);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.pbcompanyLogo);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.DoubleBuffered = true;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.IsMdiContainer = true;
            this.MainMenuStrip = this.menuStrip1;
            this.MinimumSize = new System.Drawing.Size(780, 600);
            this.Name = "FrmBanner";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "钰恒衡器称重管理系统(一对多)V1.0";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FrmBanner_Load);
            this.SizeChanged += new System.EventHandler(this.FrmBanner_SizeChanged);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmBanner_FormClosing);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbcompanyLogo)).EndInit();
            this.tabControl.ResumeLayout(false);
            this.tpAll.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvALL)).EndInit();
            this.contextMenuStrip1.ResumeLayout(false);
            this.tpSearch.ResumeLayout(false);
            this.tpSearch.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSearch)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MenuStrip menuStrip1;
        private System.Windows.Forms.ToolStripMenuItem sysManagerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem SetingToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem FormToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem HelpToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem HToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.ToolStripButton toolStripButton4;
        private System.Windows.Forms.ToolStripButton toolStripButton3;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.PictureBox pbcompanyLogo;
        private System.Windows.Forms.ToolStripMenuItem tsmiWindows;
        private System.Windows.Forms.ToolStripMenuItem UserManageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem ReStartToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem BaseSetingToolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem CancleMamngeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem FormManageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem FormQueryQToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem goodsManageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem SupplerToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem UnitManageToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem SerialSToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem AboutToolStripMenuItem;
        private System.Windows.Forms.TabControl tabControl;
        private System.Windows.Forms.TabPage tpAll;
        private System.Windows.Forms.TabPage tpSearch;
        private System.Windows.Forms.TextBox txtBarCodeSearch;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.DataGridView dgvALL;
        private System.Windows.Forms.DataGridView dgvSearch;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem InfoToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem PrintToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem EditToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem DeleteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem tsmiLayout;
        private System.Windows.Forms.ToolStripMenuItem ComSetToolStripMenuItem;
        private System.Windows.Forms.ToolStripButton toolStripButton5;
        private System.Windows.Forms.ComboBox cbbSearch;
        private System.Windows.Forms.Button btnRefresh;
        private System.Windows.Forms.ToolStripMenuItem RefereToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem WeighingCharToolStripMenuItem;
    }
}
