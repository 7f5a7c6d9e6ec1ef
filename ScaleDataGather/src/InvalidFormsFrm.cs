using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ScaleDataGather.BLL;

namespace ScaleDataGather
{
    /// <summary>
    /// 作废单据：列出、恢复、删除
    /// </summary>
    public class InvalidFormsFrm : Form
    {
        private TabControl tabControl = new TabControl();
        private DataGridView dgvCounting = new DataGridView();
        private DataGridView dgvWeighting = new DataGridView();
        private List<Model.brareto_InterfaceSetting> list;

        public InvalidFormsFrm()
        {
            list = new BLL.brareto_InterfaceSetting().GetModelList("");
            dgvCounting.Name = "dgvCounting";
            dgvWeighting.Name = "dgvWeighting";
            // Entries 14 and 15 of the interface settings name counting and weighing slips.
            AddPage(dgvCounting, list[14].NewDesc);
            AddPage(dgvWeighting, list[15].NewDesc);
            tabControl.Name = "tabControl";
            tabControl.Dock = DockStyle.Fill;

            Button btnRestore = new Button { Text = LoadXML.UiRestore, AutoSize = true };
            Button btnDelete = new Button { Text = LoadXML.UiBtn_Delete, AutoSize = true };
            Button btnExit = new Button { Text = LoadXML.UiBtn_Exit, AutoSize = true, DialogResult = DialogResult.Cancel };
            btnRestore.Click += new EventHandler(btnRestore_Click);
            btnDelete.Click += new EventHandler(btnDelete_Click);
            FlowLayoutPanel flp = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 35 };
            flp.Controls.Add(btnRestore);
            flp.Controls.Add(btnDelete);
            flp.Controls.Add(btnExit);

            this.Controls.Add(tabControl);
            this.Controls.Add(flp);
            this.CancelButton = btnExit;
            this.Name = "InvalidFormsFrm";
            this.Text = LoadXML.UiFrm_InvalidFormsFrmTitle;
            this.ClientSize = new Size(800, 450);
            this.StartPosition = FormStartPosition.CenterParent;
            this.ShowInTaskbar = false;
            this.Load += new EventHandler(InvalidFormsFrm_Load);
        }

        private void AddPage(DataGridView dgv, string caption)
        {
            dgv.Dock = DockStyle.Fill;
            dgv.ReadOnly = true;
            dgv.AllowUserToAddRows = dgv.AllowUserToDeleteRows = false;
            dgv.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgv.RowPostPaint += new DataGridViewRowPostPaintEventHandler(UiSetting.dgv_RowPostPaint);
            // Mono builds a grid's columns again when its tab is first shown, so the captions are
            // set each time the grid has bound.
            dgv.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(dgv_DataBindingComplete);
            TabPage page = new TabPage(caption);
            page.Controls.Add(dgv);
            tabControl.TabPages.Add(page);
        }

        private void InvalidFormsFrm_Load(object sender, EventArgs e)
        {
            BindData();
        }

        private void BindData()
        {
            BLL.brareto_InvalidForms bll = new BLL.brareto_InvalidForms();
            dgvCounting.DataSource = bll.GetCountingInvaildForm().Tables[0];
            dgvWeighting.DataSource = bll.GetWeightingInvaildForm().Tables[0];
        }

        private void dgv_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            // Column captions by interface-settings entry: 0 goods, 1 gross, 2 tare, 3 net, 4 count,
            // 5 total value, 6 unit price, 7 supplier, 8 operator, 9 weigh time, 13 form no.
            string[] columns = { "GoodsDesc", "Gross", "Tare", "Suttle", "Amount", "TotalValue", "Price", "Supplier", "UserName", "CreateTime" };
            for (int i = 0; i < columns.Length; i++)
            {
                if (dgv.Columns.Contains(columns[i])) dgv.Columns[columns[i]].HeaderText = list[i].NewDesc;
            }
            dgv.Columns["FormID"].HeaderText = list[13].NewDesc;
        }

        private DataGridView SelectedGrid
        {
            get { return tabControl.SelectedIndex == 0 ? dgvCounting : dgvWeighting; }
        }

        //恢复所选单据
        private void btnRestore_Click(object sender, EventArgs e)
        {
            if (SelectedGrid.SelectedRows.Count == 0) return;
            if (DialogResult.OK != MessageBox.Show(LoadXML.UiMsg_Reclaim, LoadXML.UiMsg_MsgTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
            {
                return;
            }
            BLL.brareto_Forms bll = new BLL.brareto_Forms();
            foreach (DataGridViewRow row in SelectedGrid.SelectedRows)
            {
                // The voided lists carry FormID only; the slip's ID comes from its record.
                Model.brareto_Forms model = bll.GetModelByFormID(row.Cells["FormID"].Value.ToString());
                bll.Active(model.ID, model.FormID, true);
            }
            BindData();
        }

        //删除所选单据
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (SelectedGrid.SelectedRows.Count == 0) return;
            if (DialogResult.OK != MessageBox.Show(LoadXML.UiMsg_Delete1, LoadXML.UiMsg_MsgTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning))
            {
                return;
            }
            BLL.brareto_Forms bll = new BLL.brareto_Forms();
            foreach (DataGridViewRow row in SelectedGrid.SelectedRows)
            {
                Model.brareto_Forms model = bll.GetModelByFormID(row.Cells["FormID"].Value.ToString());
                bll.Delete(model.FormID, model.ID);
            }
            BindData();
        }
    }
}
