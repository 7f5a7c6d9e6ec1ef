/*
 * Builds the dialog's three tab pages at runtime from command lists picked by the scale's type,
 * with one button per command that carries its Order in Tag. All the buttons share Btn_Click. It
 * either takes the command as it is or asks for a value and appends it, then ends the modal dialog
 * with OK. The constructor must call InitializeComponent before the Add methods, because they put
 * buttons into pages that call creates. Callers read Order after ShowDialog returns.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using ScaleDataGather.BLL;
using ScaleDataGather.Model;
using Order = ScaleDataGather.Model.Order;
using Scale = ScaleDataGather.Model.Scale;

namespace ScaleDataGather
{
    /// <summary>
    /// Dialog that lists one scale's command sets as buttons on three tabs. On OK, Order holds the
    /// chosen command, with any prompted value appended.
    /// </summary>
    public class FrmOrder : System.Windows.Forms.Form
    {
        #region   组件
        private IContainer components;
        private TabControl tabControl1;
        private TabPage tpSioc;
        private TabPage tpSet;
        private TabPage tpGain;
        private ToolTip toolTip1;

        /// <summary>
        /// components holds the ToolTip, so it is released here. The tab pages and the runtime
        /// buttons are child controls, and base.Dispose disposes them.
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrmOrder));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tpGain = new System.Windows.Forms.TabPage();
            this.tpSioc = new System.Windows.Forms.TabPage();
            this.tpSet = new System.Windows.Forms.TabPage();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tabControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tpGain);
            this.tabControl1.Controls.Add(this.tpSioc);
            this.tabControl1.Controls.Add(this.tpSet);
            this.tabControl1.HotTrack = true;
            this.tabControl1.ItemSize = new System.Drawing.Size(84, 25);
            this.tabControl1.Location = new System.Drawing.Point(4, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(574, 265);
            this.tabControl1.TabIndex = 0;
            // 
            // tpGain
            //
            this.tpGain.AutoScroll = true;
            this.tpGain.Location = new System.Drawing.Point(4, 29);
            this.tpGain.Name = "tpGain";
            this.tpGain.Padding = new System.Windows.Forms.Padding(3);
            this.tpGain.Size = new System.Drawing.Size(566, 232);
            this.tpGain.TabIndex = 0;
            this.tpGain.Text = "获取基本信息";
            this.tpGain.UseVisualStyleBackColor = true;
            // 
            // tpSioc
            // 
            this.tpSioc.Location = new System.Drawing.Point(4, 29);
            this.tpSioc.Name = "tpSioc";
            this.tpSioc.Padding = new System.Windows.Forms.Padding(3);
            this.tpSioc.Size = new System.Drawing.Size(566, 232);
            this.tpSioc.TabIndex = 1;
            this.tpSioc.Text = "获取配置信息";
            this.tpSioc.UseVisualStyleBackColor = true;
            // 
            // tpSet
            // 
            this.tpSet.Location = new System.Drawing.Point(4, 29);
            this.tpSet.Name = "tpSet";
            this.tpSet.Padding = new System.Windows.Forms.Padding(3);
            this.tpSet.Size = new System.Drawing.Size(566, 232);
            this.tpSet.TabIndex = 2;
            this.tpSet.Text = "设置配置信息";
            this.tpSet.UseVisualStyleBackColor = true;
            // 
            // FrmOrder
            // 
            this.ClientSize = new System.Drawing.Size(585, 284);
            this.Controls.Add(this.tabControl1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmOrder";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "指令集信息";
            this.tabControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion 组件

        /// <summary>
        /// Null until a command button is clicked.
        /// </summary>
        public ScaleDataGather.Model.Order Order
        {
            get { return _order; }
        }
        //加载国际化文件
        private void LoadLetter()
        {
            this.Text = LoadXML.FrmOrder_FrmOrderTitle;
            tpGain.Text = LoadXML.FrmOrder_tbs22;
            tpSioc.Text = LoadXML.FrmOrder_tbs23;
            tpSet.Text = LoadXML.FrmOrder_tbs24;
        }
        #region 变量
        private Order _order;
        /// <summary>
        /// Filled only in the constructor. Each item's Rema and Name make up its button caption,
        /// and Value is the command string that Btn_Click checks.
        /// </summary>
        private List<Order> GainList, SiocList, SetList;
        #endregion 变量
          /// <summary>
          /// Both, Counting and Weighting fill the three lists. AddGainOrder, AddSiocOrder and AddSetOrder
          /// need all three lists to be non-null.
          /// </summary>
          public FrmOrder(Scale scale)
          {
              InitializeComponent();
              // Runs after InitializeComponent so the localized titles replace the designer's
              // fixed texts.
              LoadLetter();
              // Any other type leaves all three lists null.
              switch (scale.Type)
              {
                  case Model.Scale.ScaleType.Both:
                      GainList = ScaleDataGather.BLL.Order.LoadAllGaininformation();
                      SiocList = ScaleDataGather.BLL.Order.LoadAllSiocgifhwaddr();
                      SetList = ScaleDataGather.BLL.Order.LoadAllSet();
                      break;
                  case Model.Scale.ScaleType.Counting:
                      GainList = ScaleDataGather.BLL.Order.LoadCountingGaininformation();
                      SiocList = ScaleDataGather.BLL.Order.LoadCountingSiocgifhwaddr();
                      SetList = ScaleDataGather.BLL.Order.LoadCountingSet();
                      break;
                  case Model.Scale.ScaleType.Weighting:
                      GainList = ScaleDataGather.BLL.Order.LoadWeightingGaininformation();
                      SiocList = ScaleDataGather.BLL.Order.LoadWeightingSiocgifhwaddr();
                      SetList = ScaleDataGather.BLL.Order.LoadWeightingSet();
                      break;
              }
              // Each call fills only its own page, so these three can run in any order once the
              // lists are loaded.
              AddGainOrder();
              AddSiocOrder();
              AddSetOrder();
          }
       
        private void AddGainOrder()
        {
            for (int i = 0; i < GainList.Count; i++)
            {
                Button btn = new Button();
                btn.Size = new Size(120, 24);
                // For example, Rema "Zero" and Name "Z" give the caption "Zero(Z)". The tooltip
                // shows Rema alone.
                btn.Text = GainList[i].Rema + "(" + GainList[i].Name + ")";
                // Tag is the only link from a button back to its command, and Btn_Click reads the
                // command from there.
                btn.Tag = GainList[i];
                // Four buttons per row, 120 px wide on a 126 px pitch and 24 px high on a 30 px
                // pitch. Example: i = 5 is column 1, row 1, so the button goes at (134, 36).
                btn.Location = new Point(8 + 126 * (i % 4), 6 + 30 * (i / 4));
                btn.Click += new EventHandler(Btn_Click);
                toolTip1.SetToolTip(btn, GainList[i].Rema);
                // The page is looked up by name, so this key must match the Name set in
                // InitializeComponent.
                tabControl1.TabPages["tpGain"].Controls.Add(btn);
            }
        }

        private void AddSiocOrder()
        {
            for (int i = 0; i < SiocList.Count; i++)
            {
                Button btn = new Button();
                btn.Size = new Size(120, 24);
                btn.Text = SiocList[i].Rema+"("+SiocList[i].Name+")"; 
                btn.Tag = SiocList[i];
                // Uses the same grid as the gain page, counted from i = 0 on this page.
                btn.Location = new Point(8 + 126 * (i % 4), 6 + 30 * (i / 4));
                btn.Click += new EventHandler(Btn_Click);
                toolTip1.SetToolTip(btn, SiocList[i].Rema);
                tabControl1.TabPages["tpSioc"].Controls.Add(btn);
            }
        }

        private void AddSetOrder()
        {
            for (int i = 0; i < SetList.Count; i++)
            {
                Button btn = new Button();
                btn.Size = new Size(120, 24);
                btn.Text = SetList[i].Rema + "(" + SetList[i].Name + ")";
                btn.Tag = SetList[i];
                // Uses the same grid, starting at the top-left of tpSet.
                btn.Location = new Point(8 + 126 * (i % 4), 6 + 30 * (i / 4));
                btn.Click += new EventHandler(Btn_Click);
                toolTip1.SetToolTip(btn, SetList[i].Rema);
                tabControl1.TabPages["tpSet"].Controls.Add(btn);
            }
        }

        private void Btn_Click(object sender, EventArgs e)
        {
            // Every button that uses this handler is made by one of the Add methods, so sender is
            // a Button and its Tag is an Order.
            Button btn = (Button)sender;
            Order order = (Order)btn.Tag;
            // A command needs a value only when its first "-" is also its last character, so
            // "A-B-" is sent as it stands.
            int index = order.Value.IndexOf("-");
            // For example, "AB-" gives index 2, which equals Length - 1, so it prompts. "AB" gives
            // -1 and 1, so it is sent at once. An empty Value gives -1 on both sides and also
            // takes the prompt path.
            if (index != order.Value.Length - 1)
            {
                _order = order;
                // Setting DialogResult on a form shown with ShowDialog closes it, and ShowDialog
                // returns OK to the caller.
                this.DialogResult = DialogResult.OK;
            }
            else
            {
                // _order is set before the prompt. A cancelled prompt leaves it set while the
                // dialog stays open, so callers should go by DialogResult, not by Order being
                // non-null.
                _order = order;
                // The prompt receives the command text as it is, ending in "-".
                FrmPrompt frmPrompt = new FrmPrompt(order.Value);
                if (frmPrompt.ShowDialog() == DialogResult.OK)
                {
                    // The typed value goes directly after the trailing "-".
                    _order.Value = _order.Value + frmPrompt.OrderValue;
                    // This is set only when the prompt returns OK. Otherwise the button grid stays
                    // open so another command can be picked.
                    this.DialogResult = DialogResult.OK;
                }
                // A form shown with ShowDialog is hidden, not disposed, when it closes, so it is
                // released here on both paths.
                frmPrompt.Dispose();
            }
        }
    }
}
