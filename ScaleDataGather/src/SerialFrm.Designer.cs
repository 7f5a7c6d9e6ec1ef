namespace ScaleDataGather
{
    partial class SerialFrm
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SerialFrm));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.richTextBox1 = new System.Windows.Forms.RichTextBox();
            this.btnRegCancle = new System.Windows.Forms.Button();
            this.btnRegSerial = new System.Windows.Forms.Button();
            this.txtSerialNo = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.richTextBox1);
            this.groupBox1.Controls.Add(this.btnRegCancle);
            this.groupBox1.Controls.Add(this.btnRegSerial);
            this.groupBox1.Controls.Add(this.txtSerialNo);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Location = new System.Drawing.Point(12, 12);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(537, 310);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "产品激活";
            // 
            // richTextBox1
            // 
            this.richTextBox1.BackColor = System.Drawing.SystemColors.Control;
            this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.richTextBox1.Location = new System.Drawing.Point(21, 20);
            this.richTextBox1.Name = "richTextBox1";
            this.richTextBox1.ReadOnly = true;
            this.richTextBox1.ScrollBars = System.Windows.Forms.RichTextBoxScrollBars.None;
            this.richTextBox1.Size = new System.Drawing.Size(504, 218);
            this.richTextBox1.TabIndex = 6;
            this.richTextBox1.Text = "";
            // 
            // btnRegCancle
            // 
            this.btnRegCancle.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnRegCancle.Location = new System.Drawing.Point(450, 281);
            this.btnRegCancle.Name = "btnRegCancle";
            this.btnRegCancle.Size = new System.Drawing.Size(75, 23);
            this.btnRegCancle.TabIndex = 2;
            this.btnRegCancle.Text = "取消";
            this.btnRegCancle.UseVisualStyleBackColor = true;
            this.btnRegCancle.Click += new System.EventHandler(this.btnRegCancle_Click);
            // 
            // btnRegSerial
            // 
            this.btnRegSerial.Location = new System.Drawing.Point(327, 281);
            this.btnRegSerial.Name = "btnRegSerial";
            this.btnRegSerial.Size = new System.Drawing.Size(75, 23);
            this.btnRegSerial.TabIndex = 1;
            this.btnRegSerial.Text = "注册";
            this.btnRegSerial.UseVisualStyleBackColor = true;
            this.btnRegSerial.Click += new System.EventHandler(this.btnRegSerial_Click);
            // 
            // txtSerialNo
            // 
            this.txtSerialNo.Location = new System.Drawing.Point(175, 254);
            this.txtSerialNo.Name = "txtSerialNo";
            this.txtSerialNo.Size = new System.Drawing.Size(350, 21);
            this.txtSerialNo.TabIndex = 0;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(34, 258);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(101, 12);
            this.label6.TabIndex = 5;
            this.label6.Text = "软件产品序列号：";
            // 
            // SerialFrm
            // 
            this.AcceptButton = this.btnRegSerial;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.btnRegCancle;
            this.ClientSize = new System.Drawing.Size(563, 334);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SerialFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "产品激活";
            this.Load += new System.EventHandler(this.SerialFrm_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SerialFrm_FormClosing);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox txtSerialNo;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button btnRegCancle;
        private System.Windows.Forms.Button btnRegSerial;
        private System.Windows.Forms.RichTextBox richTextBox1;
    }
}
