namespace ScaleDataGather
{
    partial class templatesFrm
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

        #region Windows 窗体设计器生成的代码

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(templatesFrm));
            this.pnlPage = new System.Windows.Forms.Panel();
            this.barCode = new Cobainsoft.Windows.Forms.BarcodeControl();
            this.btnPageSize = new System.Windows.Forms.Button();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.chkbarcode = new System.Windows.Forms.CheckBox();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.btnBarCodeSize = new System.Windows.Forms.Button();
            this.txtBarCodeSizeXmm = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtBarCodeSizeX = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.txtBarCodeSizeYmm = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.txtBarCodeSizeY = new System.Windows.Forms.TextBox();
            this.lblBarCodeType = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.cboBarCodeType = new System.Windows.Forms.ComboBox();
            this.cboBarCodeNumShowType = new System.Windows.Forms.ComboBox();
            this.btnAddTab = new System.Windows.Forms.Button();
            this.lblTplName = new System.Windows.Forms.Label();
            this.btnSave = new System.Windows.Forms.Button();
            this.cboTab = new System.Windows.Forms.ComboBox();
            this.txtTplName = new System.Windows.Forms.TextBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.txtPageSizeXmm = new System.Windows.Forms.TextBox();
            this.txtPageSizeX = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.lblPageSizeY = new System.Windows.Forms.Label();
            this.txtPageSizeYmm = new System.Windows.Forms.TextBox();
            this.lblPageX = new System.Windows.Forms.Label();
            this.label8 = new System.Windows.Forms.Label();
            this.txtPageSizeY = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.btnFontSetting = new System.Windows.Forms.Button();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.lblMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.deleteLblTSMI = new System.Windows.Forms.ToolStripMenuItem();
            this.printDocument1 = new System.Drawing.Printing.PrintDocument();
            this.pnlPage.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.lblMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlPage
            // 
            this.pnlPage.BackColor = System.Drawing.Color.White;
            this.pnlPage.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.pnlPage.Controls.Add(this.barCode);
            this.pnlPage.Location = new System.Drawing.Point(6, 17);
            this.pnlPage.Name = "pnlPage";
            this.pnlPage.Size = new System.Drawing.Size(215, 113);
            this.pnlPage.TabIndex = 0;
            this.pnlPage.Click += new System.EventHandler(this.pnlPage_Click);
            // 
            // barCode
            // 
            this.barCode.AddOnCaption = null;
            this.barCode.AddOnData = null;
            this.barCode.BackColor = System.Drawing.Color.White;
            this.barCode.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.barCode.BarcodeType = Cobainsoft.Windows.Forms.BarcodeType.Code39;
            this.barCode.CopyRight = "";
            this.barCode.Data = "200910090000001";
            this.barCode.Font = new System.Drawing.Font("Arial", 9F);
            this.barCode.ForeColor = System.Drawing.Color.Black;
            this.barCode.InvalidDataAction = Cobainsoft.Windows.Forms.InvalidDataAction.DisplayNothing;
            this.barCode.Location = new System.Drawing.Point(22, 70);
            this.barCode.LowerTopTextBy = 0F;
            this.barCode.Name = "barCode";
            this.barCode.PixelAligned = false;
            this.barCode.RaiseBottomTextBy = 0F;
            this.barCode.ShowCode39StartStop = false;
            this.barCode.Size = new System.Drawing.Size(170, 38);
            this.barCode.StretchText = false;
            this.barCode.TabIndex = 1;
            this.barCode.TabStop = false;
            this.barCode.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(this.obj_PreviewKeyDown);
            this.barCode.Click += new System.EventHandler(this.obj_Click);
            this.barCode.MouseDown += new System.Windows.Forms.MouseEventHandler(this.obj_MouseDown);
            this.barCode.MouseUp += new System.Windows.Forms.MouseEventHandler(this.obj_MouseUp);
            // 
            // btnPageSize
            // 
            this.btnPageSize.Location = new System.Drawing.Point(137, 20);
            this.btnPageSize.Name = "btnPageSize";
            this.btnPageSize.Size = new System.Drawing.Size(47, 48);
            this.btnPageSize.TabIndex = 1;
            this.btnPageSize.TabStop = false;
            this.btnPageSize.Text = "设置";
            this.btnPageSize.UseVisualStyleBackColor = true;
            this.btnPageSize.Click += new System.EventHandler(this.btnPageSize_Click);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.AutoScroll = true;
            this.splitContainer1.Panel1.Controls.Add(this.groupBox3);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.AutoScroll = true;
            this.splitContainer1.Panel2.Controls.Add(this.groupBox4);
            this.splitContainer1.Size = new System.Drawing.Size(688, 464);
            this.splitContainer1.SplitterDistance = 225;
            this.splitContainer1.TabIndex = 2;
            this.splitContainer1.TabStop = false;
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.chkbarcode);
            this.groupBox3.Controls.Add(this.groupBox5);
            this.groupBox3.Controls.Add(this.btnAddTab);
            this.groupBox3.Controls.Add(this.lblTplName);
            this.groupBox3.Controls.Add(this.btnSave);
            this.groupBox3.Controls.Add(this.cboTab);
            this.groupBox3.Controls.Add(this.txtTplName);
            this.groupBox3.Controls.Add(this.groupBox1);
            this.groupBox3.Controls.Add(this.btnFontSetting);
            this.groupBox3.Location = new System.Drawing.Point(3, 3);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(217, 459);
            this.groupBox3.TabIndex = 0;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "详细设置";
            // 
            // chkbarcode
            // 
            this.chkbarcode.AutoSize = true;
            this.chkbarcode.Location = new System.Drawing.Point(14, 205);
            this.chkbarcode.Name = "chkbarcode";
            this.chkbarcode.Size = new System.Drawing.Size(180, 16);
            this.chkbarcode.TabIndex = 20;
            this.chkbarcode.TabStop = false;
            this.chkbarcode.Text = "隐藏条形码(Hidden BarCode)";
            this.chkbarcode.UseVisualStyleBackColor = true;
            this.chkbarcode.CheckedChanged += new System.EventHandler(this.chkbarcode_CheckedChanged);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.groupBox2);
            this.groupBox5.Controls.Add(this.lblBarCodeType);
            this.groupBox5.Controls.Add(this.label7);
            this.groupBox5.Controls.Add(this.cboBarCodeType);
            this.groupBox5.Controls.Add(this.cboBarCodeNumShowType);
            this.groupBox5.Location = new System.Drawing.Point(14, 224);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(196, 190);
            this.groupBox5.TabIndex = 19;
            this.groupBox5.TabStop = false;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.btnBarCodeSize);
            this.groupBox2.Controls.Add(this.txtBarCodeSizeXmm);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.txtBarCodeSizeX);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.txtBarCodeSizeYmm);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.txtBarCodeSizeY);
            this.groupBox2.Location = new System.Drawing.Point(7, 18);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(182, 75);
            this.groupBox2.TabIndex = 18;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "条形码大小设置";
            // 
            // btnBarCodeSize
            // 
            this.btnBarCodeSize.Location = new System.Drawing.Point(129, 19);
            this.btnBarCodeSize.Name = "btnBarCodeSize";
            this.btnBarCodeSize.Size = new System.Drawing.Size(47, 48);
            this.btnBarCodeSize.TabIndex = 1;
            this.btnBarCodeSize.TabStop = false;
            this.btnBarCodeSize.Text = "设置";
            this.btnBarCodeSize.UseVisualStyleBackColor = true;
            this.btnBarCodeSize.Click += new System.EventHandler(this.btnBarCodeSize_Click);
            // 
            // txtBarCodeSizeXmm
            // 
            this.txtBarCodeSizeXmm.Location = new System.Drawing.Point(75, 20);
            this.txtBarCodeSizeXmm.Name = "txtBarCodeSizeXmm";
            this.txtBarCodeSizeXmm.Size = new System.Drawing.Size(35, 21);
            this.txtBarCodeSizeXmm.TabIndex = 3;
            this.txtBarCodeSizeXmm.TabStop = false;
            this.txtBarCodeSizeXmm.Text = "44.98";
            this.txtBarCodeSizeXmm.Click += new System.EventHandler(this.txtSize_Click);
            this.txtBarCodeSizeXmm.Leave += new System.EventHandler(this.txtSize_PXtoMM_Leave);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(110, 24);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(17, 12);
            this.label11.TabIndex = 7;
            this.label11.Text = "mm";
            // 
            // txtBarCodeSizeX
            // 
            this.txtBarCodeSizeX.Location = new System.Drawing.Point(25, 19);
            this.txtBarCodeSizeX.Name = "txtBarCodeSizeX";
            this.txtBarCodeSizeX.Size = new System.Drawing.Size(28, 21);
            this.txtBarCodeSizeX.TabIndex = 3;
            this.txtBarCodeSizeX.TabStop = false;
            this.txtBarCodeSizeX.Text = "170";
            this.txtBarCodeSizeX.Click += new System.EventHandler(this.txtSize_Click);
            this.txtBarCodeSizeX.Leave += new System.EventHandler(this.txtSize_PXtoMM_Leave);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(55, 23);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(17, 12);
            this.label5.TabIndex = 7;
            this.label5.Text = "px";
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 23);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(17, 12);
            this.label1.TabIndex = 2;
            this.label1.Text = "X:";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(6, 49);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "Y:";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(110, 50);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(17, 12);
            this.label10.TabIndex = 7;
            this.label10.Text = "mm";
            // 
            // txtBarCodeSizeYmm
            // 
            this.txtBarCodeSizeYmm.Location = new System.Drawing.Point(75, 47);
            this.txtBarCodeSizeYmm.Name = "txtBarCodeSizeYmm";
            this.txtBarCodeSizeYmm.Size = new System.Drawing.Size(35, 21);
            this.txtBarCodeSizeYmm.TabIndex = 3;
            this.txtBarCodeSizeYmm.TabStop = false;
            this.txtBarCodeSizeYmm.Text = "10.05";
            this.txtBarCodeSizeYmm.Click += new System.EventHandler(this.txtSize_Click);
            this.txtBarCodeSizeYmm.Leave += new System.EventHandler(this.txtSize_PXtoMM_Leave);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(55, 49);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(17, 12);
            this.label6.TabIndex = 7;
            this.label6.Text = "px";
            // 
            // txtBarCodeSizeY
            // 
            this.txtBarCodeSizeY.Location = new System.Drawing.Point(25, 46);
            this.txtBarCodeSizeY.Name = "txtBarCodeSizeY";
            this.txtBarCodeSizeY.Size = new System.Drawing.Size(28, 21);
            this.txtBarCodeSizeY.TabIndex = 3;
            this.txtBarCodeSizeY.TabStop = false;
            this.txtBarCodeSizeY.Text = "38";
            this.txtBarCodeSizeY.Click += new System.EventHandler(this.txtSize_Click);
            this.txtBarCodeSizeY.Leave += new System.EventHandler(this.txtSize_PXtoMM_Leave);
            // 
            // lblBarCodeType
            // 
            this.lblBarCodeType.AutoSize = true;
            this.lblBarCodeType.Location = new System.Drawing.Point(8, 104);
            this.lblBarCodeType.Name = "lblBarCodeType";
            this.lblBarCodeType.Size = new System.Drawing.Size(77, 12);
            this.lblBarCodeType.TabIndex = 10;
            this.lblBarCodeType.Text = "条形码类型：";
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.label7.Location = new System.Drawing.Point(8, 142);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(101, 12);
            this.label7.TabIndex = 11;
            this.label7.Text = "条形码数据显示：";
            // 
            // cboBarCodeType
            // 
            this.cboBarCodeType.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.SuggestAppend;
            this.cboBarCodeType.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cboBarCodeType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBarCodeType.FormattingEnabled = true;
            this.cboBarCodeType.Items.AddRange(new object[] {
            "CODE39CHECK",
            "CODABAR",
            "CODE39",
            "C20F5",
            "EAN128A",
            "EAN128B",
            "CODE93",
            "POSTNET",
            "CODE128A",
            "CODE128B",
            "MSIPLESSEYCHECK10",
            "MSIPLESSEYCHECK1010",
            "MSIPLESSEYCHECK11",
            "MSIPLESSEYCHECK1110",
            "ROYALMAIL",
            "MSIPLESSEY"});
            this.cboBarCodeType.Location = new System.Drawing.Point(9, 119);
            this.cboBarCodeType.Name = "cboBarCodeType";
            this.cboBarCodeType.Size = new System.Drawing.Size(170, 20);
            this.cboBarCodeType.TabIndex = 9;
            this.cboBarCodeType.TabStop = false;
            this.cboBarCodeType.SelectedIndexChanged += new System.EventHandler(this.cboBarCodeType_SelectedIndexChanged);
            // 
            // cboBarCodeNumShowType
            // 
            this.cboBarCodeNumShowType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboBarCodeNumShowType.FormattingEnabled = true;
            this.cboBarCodeNumShowType.Items.AddRange(new object[] {
            "Bottom",
            "Top",
            "None"});
            this.cboBarCodeNumShowType.Location = new System.Drawing.Point(9, 157);
            this.cboBarCodeNumShowType.Name = "cboBarCodeNumShowType";
            this.cboBarCodeNumShowType.Size = new System.Drawing.Size(170, 20);
            this.cboBarCodeNumShowType.TabIndex = 12;
            this.cboBarCodeNumShowType.TabStop = false;
            this.cboBarCodeNumShowType.SelectedIndexChanged += new System.EventHandler(this.cboBarCodeNumShowType_SelectedIndexChanged);
            // 
            // btnAddTab
            // 
            this.btnAddTab.Location = new System.Drawing.Point(106, 140);
            this.btnAddTab.Name = "btnAddTab";
            this.btnAddTab.Size = new System.Drawing.Size(75, 23);
            this.btnAddTab.TabIndex = 5;
            this.btnAddTab.TabStop = false;
            this.btnAddTab.Text = "新增标签";
            this.btnAddTab.UseVisualStyleBackColor = true;
            this.btnAddTab.Click += new System.EventHandler(this.btnAddTab_Click);
            // 
            // lblTplName
            // 
            this.lblTplName.AutoSize = true;
            this.lblTplName.Location = new System.Drawing.Point(12, 17);
            this.lblTplName.Name = "lblTplName";
            this.lblTplName.Size = new System.Drawing.Size(65, 12);
            this.lblTplName.TabIndex = 15;
            this.lblTplName.Text = "模版名称：";
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(14, 426);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(167, 23);
            this.btnSave.TabIndex = 13;
            this.btnSave.TabStop = false;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = true;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // cboTab
            // 
            this.cboTab.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboTab.FormattingEnabled = true;
            this.cboTab.Location = new System.Drawing.Point(13, 142);
            this.cboTab.Name = "cboTab";
            this.cboTab.Size = new System.Drawing.Size(90, 20);
            this.cboTab.TabIndex = 4;
            this.cboTab.TabStop = false;
            // 
            // txtTplName
            // 
            this.txtTplName.Location = new System.Drawing.Point(12, 32);
            this.txtTplName.Name = "txtTplName";
            this.txtTplName.Size = new System.Drawing.Size(167, 21);
            this.txtTplName.TabIndex = 16;
            this.txtTplName.TabStop = false;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.btnPageSize);
            this.groupBox1.Controls.Add(this.txtPageSizeXmm);
            this.groupBox1.Controls.Add(this.txtPageSizeX);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.lblPageSizeY);
            this.groupBox1.Controls.Add(this.txtPageSizeYmm);
            this.groupBox1.Controls.Add(this.lblPageX);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.txtPageSizeY);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Location = new System.Drawing.Point(12, 59);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(198, 75);
            this.groupBox1.TabIndex = 17;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "页面大小设置";
            // 
            // txtPageSizeXmm
            // 
            this.txtPageSizeXmm.Location = new System.Drawing.Point(75, 20);
            this.txtPageSizeXmm.Name = "txtPageSizeXmm";
            this.txtPageSizeXmm.Size = new System.Drawing.Size(35, 21);
            this.txtPageSizeXmm.TabIndex = 3;
            this.txtPageSizeXmm.TabStop = false;
            this.txtPageSizeXmm.Text = "56.89";
            this.txtPageSizeXmm.Click += new System.EventHandler(this.txtSize_Click);
            this.txtPageSizeXmm.Leave += new System.EventHandler(this.txtSize_PXtoMM_Leave);
            // 
            // txtPageSizeX
            // 
            this.txtPageSizeX.Location = new System.Drawing.Point(25, 19);
            this.txtPageSizeX.Name = "txtPageSizeX";
            this.txtPageSizeX.Size = new System.Drawing.Size(28, 21);
            this.txtPageSizeX.TabIndex = 3;
            this.txtPageSizeX.TabStop = false;
            this.txtPageSizeX.Text = "215";
            this.txtPageSizeX.Click += new System.EventHandler(this.txtSize_Click);
            this.txtPageSizeX.Leave += new System.EventHandler(this.txtSize_PXtoMM_Leave);
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(110, 24);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(17, 12);
            this.label9.TabIndex = 7;
            this.label9.Text = "mm";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(55, 23);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(17, 12);
            this.label3.TabIndex = 7;
            this.label3.Text = "px";
            // 
            // lblPageSizeY
            // 
            this.lblPageSizeY.AutoSize = true;
            this.lblPageSizeY.Location = new System.Drawing.Point(6, 50);
            this.lblPageSizeY.Name = "lblPageSizeY";
            this.lblPageSizeY.Size = new System.Drawing.Size(17, 12);
            this.lblPageSizeY.TabIndex = 2;
            this.lblPageSizeY.Text = "Y:";
            // 
            // txtPageSizeYmm
            // 
            this.txtPageSizeYmm.Location = new System.Drawing.Point(75, 47);
            this.txtPageSizeYmm.Name = "txtPageSizeYmm";
            this.txtPageSizeYmm.Size = new System.Drawing.Size(35, 21);
            this.txtPageSizeYmm.TabIndex = 3;
            this.txtPageSizeYmm.TabStop = false;
            this.txtPageSizeYmm.Text = "29.9";
            this.txtPageSizeYmm.Click += new System.EventHandler(this.txtSize_Click);
            this.txtPageSizeYmm.Leave += new System.EventHandler(this.txtSize_PXtoMM_Leave);
            // 
            // lblPageX
            // 
            this.lblPageX.AutoSize = true;
            this.lblPageX.Location = new System.Drawing.Point(6, 23);
            this.lblPageX.Name = "lblPageX";
            this.lblPageX.Size = new System.Drawing.Size(17, 12);
            this.lblPageX.TabIndex = 2;
            this.lblPageX.Text = "X:";
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(110, 51);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(17, 12);
            this.label8.TabIndex = 7;
            this.label8.Text = "mm";
            // 
            // txtPageSizeY
            // 
            this.txtPageSizeY.Location = new System.Drawing.Point(25, 46);
            this.txtPageSizeY.Name = "txtPageSizeY";
            this.txtPageSizeY.Size = new System.Drawing.Size(28, 21);
            this.txtPageSizeY.TabIndex = 3;
            this.txtPageSizeY.TabStop = false;
            this.txtPageSizeY.Text = "113";
            this.txtPageSizeY.Click += new System.EventHandler(this.txtSize_Click);
            this.txtPageSizeY.Leave += new System.EventHandler(this.txtSize_PXtoMM_Leave);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(55, 50);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(17, 12);
            this.label4.TabIndex = 7;
            this.label4.Text = "px";
            // 
            // btnFontSetting
            // 
            this.btnFontSetting.Location = new System.Drawing.Point(11, 169);
            this.btnFontSetting.Name = "btnFontSetting";
            this.btnFontSetting.Size = new System.Drawing.Size(170, 24);
            this.btnFontSetting.TabIndex = 6;
            this.btnFontSetting.TabStop = false;
            this.btnFontSetting.Text = "字体设置";
            this.btnFontSetting.UseVisualStyleBackColor = true;
            this.btnFontSetting.Click += new System.EventHandler(this.btnFontSetting_Click);
            // 
            // groupBox4
            // 
            this.groupBox4.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox4.Controls.Add(this.pnlPage);
            this.groupBox4.Location = new System.Drawing.Point(3, 3);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(453, 459);
            this.groupBox4.TabIndex = 1;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "groupBox4";
            // 
            // lblMenu
            // 
            this.lblMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.deleteLblTSMI});
            this.lblMenu.Name = "lblMenu";
            this.lblMenu.Size = new System.Drawing.Size(123, 26);
            // 
            // deleteLblTSMI
            // 
            this.deleteLblTSMI.Name = "deleteLblTSMI";
            this.deleteLblTSMI.Size = new System.Drawing.Size(122, 22);
            this.deleteLblTSMI.Text = "删除标签";
            this.deleteLblTSMI.Click += new System.EventHandler(this.deleteLblTSMI_Click);
            // 
            // templatesFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(688, 464);
            this.Controls.Add(this.splitContainer1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "templatesFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "模版设计";
            this.pnlPage.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.lblMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Panel pnlPage;
        private System.Windows.Forms.Button btnPageSize;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TextBox txtPageSizeY;
        private System.Windows.Forms.Label lblPageSizeY;
        private System.Windows.Forms.TextBox txtPageSizeX;
        private System.Windows.Forms.Label lblPageX;
        private System.Windows.Forms.TextBox txtBarCodeSizeY;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtBarCodeSizeX;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button btnBarCodeSize;
        private System.Windows.Forms.Button btnFontSetting;
        private System.Windows.Forms.Button btnAddTab;
        private System.Windows.Forms.ComboBox cboTab;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.ComboBox cboBarCodeNumShowType;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label lblBarCodeType;
        private System.Windows.Forms.ComboBox cboBarCodeType;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.ContextMenuStrip lblMenu;
        private System.Windows.Forms.ToolStripMenuItem deleteLblTSMI;
        private System.Windows.Forms.TextBox txtTplName;
        private System.Windows.Forms.Label lblTplName;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox txtBarCodeSizeXmm;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtBarCodeSizeYmm;
        private System.Windows.Forms.TextBox txtPageSizeXmm;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox txtPageSizeYmm;
        private Cobainsoft.Windows.Forms.BarcodeControl barCode;
        private System.Windows.Forms.Label label8;
        private System.Drawing.Printing.PrintDocument printDocument1;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.CheckBox chkbarcode;
    }
}
