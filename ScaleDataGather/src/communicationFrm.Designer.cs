namespace ScaleDataGather
{
    partial class communicationFrm
    {
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.Label lblMeter;
        private System.Windows.Forms.ComboBox comMeter0;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.PictureBox picMeter;
        private System.Windows.Forms.Label lblPort;
        private System.Windows.Forms.ComboBox comPort0;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton toolStripButton1;
        private System.Windows.Forms.ToolStripButton toolStripButton2;
        private System.Windows.Forms.CheckBox chkStar0;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lbldesc;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(communicationFrm));
            this.lblMeter = new System.Windows.Forms.Label();
            this.comMeter0 = new System.Windows.Forms.ComboBox();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.lbldesc = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.chkStar0 = new System.Windows.Forms.CheckBox();
            this.comPort0 = new System.Windows.Forms.ComboBox();
            this.picMeter = new System.Windows.Forms.PictureBox();
            this.lblPort = new System.Windows.Forms.Label();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripButton1 = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton2 = new System.Windows.Forms.ToolStripButton();
            this.groupBox1.SuspendLayout();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picMeter)).BeginInit();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblMeter
            // 
            this.lblMeter.AutoSize = true;
            this.lblMeter.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblMeter.Location = new System.Drawing.Point(202, 16);
            this.lblMeter.Name = "lblMeter";
            this.lblMeter.Size = new System.Drawing.Size(60, 19);
            this.lblMeter.TabIndex = 1;
            this.lblMeter.Text = "仪表:";
            // 
            // comMeter0
            // 
            this.comMeter0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comMeter0.FormattingEnabled = true;
            this.comMeter0.Location = new System.Drawing.Point(200, 8);
            this.comMeter0.Name = "comMeter0";
            this.comMeter0.Size = new System.Drawing.Size(237, 20);
            this.comMeter0.TabIndex = 1;
            this.comMeter0.SelectedIndexChanged += new System.EventHandler(this.comMeter0_SelectedIndexChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.lbldesc);
            this.groupBox1.Controls.Add(this.panel1);
            this.groupBox1.Controls.Add(this.picMeter);
            this.groupBox1.Controls.Add(this.lblPort);
            this.groupBox1.Controls.Add(this.lblMeter);
            this.groupBox1.Location = new System.Drawing.Point(12, 39);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(891, 330);
            this.groupBox1.TabIndex = 3;
            this.groupBox1.TabStop = false;
            // 
            // lbldesc
            // 
            this.lbldesc.AutoSize = true;
            this.lbldesc.Location = new System.Drawing.Point(465, 23);
            this.lbldesc.Name = "lbldesc";
            this.lbldesc.Size = new System.Drawing.Size(221, 12);
            this.lbldesc.TabIndex = 6;
            this.lbldesc.Text = "可选的为可用端口，不可选的为已用端口";
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.comMeter0);
            this.panel1.Controls.Add(this.chkStar0);
            this.panel1.Controls.Add(this.comPort0);
            this.panel1.Location = new System.Drawing.Point(6, 41);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(455, 283);
            this.panel1.TabIndex = 5;
            // 
            // chkStar0
            // 
            this.chkStar0.AutoSize = true;
            this.chkStar0.Location = new System.Drawing.Point(16, 8);
            this.chkStar0.Name = "chkStar0";
            this.chkStar0.Size = new System.Drawing.Size(48, 16);
            this.chkStar0.TabIndex = 4;
            this.chkStar0.Text = "启用";
            this.chkStar0.UseVisualStyleBackColor = true;
            this.chkStar0.CheckedChanged += new System.EventHandler(this.chkStar0_CheckedChanged);
            // 
            // comPort0
            // 
            this.comPort0.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comPort0.Enabled = false;
            this.comPort0.FormattingEnabled = true;
            this.comPort0.Location = new System.Drawing.Point(70, 8);
            this.comPort0.Name = "comPort0";
            this.comPort0.Size = new System.Drawing.Size(93, 20);
            this.comPort0.TabIndex = 2;
            // 
            // picMeter
            // 
            this.picMeter.Location = new System.Drawing.Point(467, 43);
            this.picMeter.Name = "picMeter";
            this.picMeter.Size = new System.Drawing.Size(414, 211);
            this.picMeter.TabIndex = 0;
            this.picMeter.TabStop = false;
            // 
            // lblPort
            // 
            this.lblPort.AutoSize = true;
            this.lblPort.Font = new System.Drawing.Font("宋体", 14F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPort.Location = new System.Drawing.Point(74, 16);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(80, 19);
            this.lblPort.TabIndex = 3;
            this.lblPort.Text = "端口号:";
            // 
            // toolStrip1
            // 
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripButton1,
            this.toolStripButton2});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(929, 25);
            this.toolStrip1.TabIndex = 5;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripButton1
            // 
            this.toolStripButton1.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton1.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton1.Image")));
            this.toolStripButton1.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton1.Name = "toolStripButton1";
            this.toolStripButton1.Size = new System.Drawing.Size(35, 22);
            this.toolStripButton1.Text = "保存";
            this.toolStripButton1.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // toolStripButton2
            // 
            this.toolStripButton2.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton2.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton2.Image")));
            this.toolStripButton2.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton2.Name = "toolStripButton2";
            this.toolStripButton2.Size = new System.Drawing.Size(35, 22);
            this.toolStripButton2.Text = "退出";
            this.toolStripButton2.Click += new System.EventHandler(this.toolStripButton2_Click);
            // 
            // communicationFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(929, 381);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.groupBox1);
            this.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "communicationFrm";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "通讯设置";
            this.Load += new System.EventHandler(this.communicationFrm_Load);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.communicationFrm_FormClosed);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.picMeter)).EndInit();
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
