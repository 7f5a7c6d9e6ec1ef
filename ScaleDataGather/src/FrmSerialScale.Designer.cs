namespace ScaleDataGather
{
    partial class FrmSerialScale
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

        #region 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmSerialScale));
            this.serialPort = new System.IO.Ports.SerialPort(this.components);
            this.lblPort = new System.Windows.Forms.Label();
            this.chkWork = new System.Windows.Forms.CheckBox();
            this.lblOtherInfo = new System.Windows.Forms.Label();
            this.lblPrimary = new System.Windows.Forms.Label();
            this.lblUnit = new System.Windows.Forms.Label();
            this.btnSettings = new System.Windows.Forms.Button();
            this.lblProduct = new System.Windows.Forms.Label();
            this.lblSupplier = new System.Windows.Forms.Label();
            this.btnClose = new System.Windows.Forms.Button();
            this.gbAlarm = new System.Windows.Forms.GroupBox();
            this.MediaPlayer = new AxWMPLib.AxWindowsMediaPlayer();
            this.lblAlarmMessage = new System.Windows.Forms.Label();
            this.btnStop = new System.Windows.Forms.Button();
            this.btnContinues = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.gbAlarm.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.MediaPlayer)).BeginInit();
            this.SuspendLayout();
            // 
            // lblPort
            // 
            this.lblPort.AutoSize = true;
            this.lblPort.BackColor = System.Drawing.Color.Transparent;
            this.lblPort.Location = new System.Drawing.Point(8, 9);
            this.lblPort.Name = "lblPort";
            this.lblPort.Size = new System.Drawing.Size(35, 12);
            this.lblPort.TabIndex = 1;
            this.lblPort.Text = "PORT:";
            // 
            // chkWork
            // 
            this.chkWork.AutoSize = true;
            this.chkWork.Location = new System.Drawing.Point(6, 116);
            this.chkWork.Name = "chkWork";
            this.chkWork.Size = new System.Drawing.Size(72, 16);
            this.chkWork.TabIndex = 5;
            this.chkWork.Text = "开始工作";
            this.chkWork.UseVisualStyleBackColor = true;
            this.chkWork.CheckedChanged += new System.EventHandler(this.chkWork_CheckedChanged);
            // 
            // lblOtherInfo
            // 
            this.lblOtherInfo.AutoSize = true;
            this.lblOtherInfo.Location = new System.Drawing.Point(4, 57);
            this.lblOtherInfo.MaximumSize = new System.Drawing.Size(230, 0);
            this.lblOtherInfo.Name = "lblOtherInfo";
            this.lblOtherInfo.Size = new System.Drawing.Size(0, 12);
            this.lblOtherInfo.TabIndex = 8;
            // 
            // lblPrimary
            // 
            this.lblPrimary.BackColor = System.Drawing.Color.Transparent;
            this.lblPrimary.Font = new System.Drawing.Font("宋体", 21.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblPrimary.Location = new System.Drawing.Point(16, 21);
            this.lblPrimary.Name = "lblPrimary";
            this.lblPrimary.Size = new System.Drawing.Size(176, 36);
            this.lblPrimary.TabIndex = 9;
            this.lblPrimary.Text = "0.0";
            this.lblPrimary.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblUnit
            // 
            this.lblUnit.AutoSize = true;
            this.lblUnit.BackColor = System.Drawing.Color.Transparent;
            this.lblUnit.Font = new System.Drawing.Font("宋体", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.lblUnit.Location = new System.Drawing.Point(198, 29);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(0, 16);
            this.lblUnit.TabIndex = 9;
            this.lblUnit.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnSettings
            // 
            this.btnSettings.BackColor = System.Drawing.Color.Transparent;
            this.btnSettings.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnSettings.Location = new System.Drawing.Point(117, 112);
            this.btnSettings.Name = "btnSettings";
            this.btnSettings.Size = new System.Drawing.Size(80, 23);
            this.btnSettings.TabIndex = 11;
            this.btnSettings.Text = "设置";
            this.btnSettings.UseVisualStyleBackColor = false;
            this.btnSettings.Click += new System.EventHandler(this.btnSettings_Click);
            // 
            // lblProduct
            // 
            this.lblProduct.Location = new System.Drawing.Point(4, 97);
            this.lblProduct.Name = "lblProduct";
            this.lblProduct.Size = new System.Drawing.Size(100, 12);
            this.lblProduct.TabIndex = 12;
            // 
            // lblSupplier
            // 
            this.lblSupplier.Location = new System.Drawing.Point(113, 97);
            this.lblSupplier.Name = "lblSupplier";
            this.lblSupplier.Size = new System.Drawing.Size(117, 12);
            this.lblSupplier.TabIndex = 13;
            // 
            // btnClose
            // 
            this.btnClose.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnClose.Font = new System.Drawing.Font("宋体", 5.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnClose.ForeColor = System.Drawing.Color.Red;
            this.btnClose.Location = new System.Drawing.Point(264, 0);
            this.btnClose.Margin = new System.Windows.Forms.Padding(0);
            this.btnClose.Name = "btnClose";
            this.btnClose.Size = new System.Drawing.Size(15, 15);
            this.btnClose.TabIndex = 14;
            this.btnClose.Text = "×";
            this.btnClose.UseVisualStyleBackColor = true;
            this.btnClose.Click += new System.EventHandler(this.btnClose_Click);
            // 
            // gbAlarm
            // 
            this.gbAlarm.Controls.Add(this.MediaPlayer);
            this.gbAlarm.Controls.Add(this.lblAlarmMessage);
            this.gbAlarm.Controls.Add(this.btnStop);
            this.gbAlarm.Controls.Add(this.btnContinues);
            this.gbAlarm.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.gbAlarm.Location = new System.Drawing.Point(0, 52);
            this.gbAlarm.Margin = new System.Windows.Forms.Padding(5);
            this.gbAlarm.Name = "gbAlarm";
            this.gbAlarm.Size = new System.Drawing.Size(280, 88);
            this.gbAlarm.TabIndex = 15;
            this.gbAlarm.TabStop = false;
            this.gbAlarm.Text = "警告";
            this.gbAlarm.Visible = false;
            // 
            // MediaPlayer
            // 
            this.MediaPlayer.Enabled = true;
            this.MediaPlayer.Location = new System.Drawing.Point(14, 53);
            this.MediaPlayer.Name = "MediaPlayer";
            this.MediaPlayer.OcxState = ((System.Windows.Forms.AxHost.State)(resources.GetObject("MediaPlayer.OcxState")));
            this.MediaPlayer.Size = new System.Drawing.Size(35, 32);
            this.MediaPlayer.TabIndex = 3;
            this.MediaPlayer.Visible = false;
            // 
            // lblAlarmMessage
            // 
            this.lblAlarmMessage.Location = new System.Drawing.Point(6, 19);
            this.lblAlarmMessage.Name = "lblAlarmMessage";
            this.lblAlarmMessage.Size = new System.Drawing.Size(221, 36);
            this.lblAlarmMessage.TabIndex = 2;
            // 
            // btnStop
            // 
            this.btnStop.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnStop.Location = new System.Drawing.Point(149, 62);
            this.btnStop.Name = "btnStop";
            this.btnStop.Size = new System.Drawing.Size(75, 23);
            this.btnStop.TabIndex = 1;
            this.btnStop.Text = "中断";
            this.btnStop.UseVisualStyleBackColor = true;
            this.btnStop.Click += new System.EventHandler(this.btnStop_Click);
            // 
            // btnContinues
            // 
            this.btnContinues.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.btnContinues.Location = new System.Drawing.Point(68, 62);
            this.btnContinues.Name = "btnContinues";
            this.btnContinues.Size = new System.Drawing.Size(75, 23);
            this.btnContinues.TabIndex = 0;
            this.btnContinues.Text = "继续";
            this.btnContinues.UseVisualStyleBackColor = true;
            this.btnContinues.Click += new System.EventHandler(this.btnContinues_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(47, 8);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0, 12);
            this.label1.TabIndex = 16;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(94, 8);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(0, 12);
            this.label2.TabIndex = 17;
            // 
            // timer1
            // 
            this.timer1.Enabled = true;
            this.timer1.Interval = 3000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // FrmSerialScale
            // 
            this.BackColor = System.Drawing.SystemColors.Control;
            this.ClientSize = new System.Drawing.Size(280, 140);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.gbAlarm);
            this.Controls.Add(this.btnClose);
            this.Controls.Add(this.lblSupplier);
            this.Controls.Add(this.lblProduct);
            this.Controls.Add(this.lblPrimary);
            this.Controls.Add(this.lblPort);
            this.Controls.Add(this.lblUnit);
            this.Controls.Add(this.btnSettings);
            this.Controls.Add(this.chkWork);
            this.Controls.Add(this.lblOtherInfo);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximumSize = new System.Drawing.Size(280, 140);
            this.MinimumSize = new System.Drawing.Size(280, 140);
            this.Name = "FrmSerialScale";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Load += new System.EventHandler(this.FrmSerialScale_Load);
            this.MouseLeave += new System.EventHandler(this.FrmSerialScale_MouseLeave);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FrmSerialScale_FormClosing);
            this.MouseHover += new System.EventHandler(this.FrmSerialScale_MouseHover);
            this.gbAlarm.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.MediaPlayer)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        #endregion

        private System.IO.Ports.SerialPort serialPort;
        private System.Windows.Forms.Label lblPort;
        private System.Windows.Forms.CheckBox chkWork;
        private System.Windows.Forms.Label lblOtherInfo;
        private System.Windows.Forms.Label lblPrimary;
        private System.Windows.Forms.Label lblUnit;
        private System.Windows.Forms.Button btnSettings;
        private System.Windows.Forms.Label lblProduct;
        private System.Windows.Forms.Label lblSupplier;
        private System.Windows.Forms.Button btnClose;
        private System.Windows.Forms.GroupBox gbAlarm;
        private System.Windows.Forms.Label lblAlarmMessage;
        private System.Windows.Forms.Button btnStop;
        private System.Windows.Forms.Button btnContinues;
        private AxWMPLib.AxWindowsMediaPlayer MediaPlayer;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Timer timer1;
    }
}
