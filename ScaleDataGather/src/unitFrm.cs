using System;
using System.Drawing;
using System.Windows.Forms;
using ScaleDataGather.BLL;

namespace ScaleDataGather
{
    /// <summary>
    /// 计量单位维护
    /// </summary>
    public class unitFrm : Form
    {
        private DataGridView dgvUnit = new DataGridView();
        private TextBox txtAddUnit = new TextBox();
        private TextBox txtEditUnit = new TextBox();
        private Button btnAdd = new Button();
        private Button btnEdit = new Button();
        private Button btnDelete = new Button();

        public unitFrm()
        {
            dgvUnit.Name = "dgvUnit";
            dgvUnit.Dock = DockStyle.Fill;
            dgvUnit.ReadOnly = true;
            dgvUnit.AllowUserToAddRows = dgvUnit.AllowUserToDeleteRows = false;
            dgvUnit.MultiSelect = false;
            dgvUnit.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            dgvUnit.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
            dgvUnit.RowPostPaint += new DataGridViewRowPostPaintEventHandler(UiSetting.dgv_RowPostPaint);
            dgvUnit.SelectionChanged += new EventHandler(dgvUnit_SelectionChanged);

            txtAddUnit.Name = "txtAddUnit";
            txtEditUnit.Name = "txtEditUnit";
            txtAddUnit.Width = txtEditUnit.Width = 150;
            btnAdd.Text = LoadXML.UiBtn_Add;
            btnEdit.Text = LoadXML.UiBtn_Edit;
            btnDelete.Text = LoadXML.UiBtn_Del;
            btnAdd.Click += new EventHandler(btnAdd_Click);
            btnEdit.Click += new EventHandler(btnEdit_Click);
            btnDelete.Click += new EventHandler(btnDelete_Click);

            TableLayoutPanel tlp = new TableLayoutPanel();
            tlp.Dock = DockStyle.Bottom;
            tlp.Height = 100;
            tlp.ColumnCount = 3;
            tlp.Controls.Add(new Label { Text = LoadXML.UiUnit_AddUnit, AutoSize = true, Anchor = AnchorStyles.Left }, 0, 0);
            tlp.Controls.Add(txtAddUnit, 1, 0);
            tlp.Controls.Add(btnAdd, 2, 0);
            tlp.Controls.Add(new Label { Text = LoadXML.UiUnit_EditUnit, AutoSize = true, Anchor = AnchorStyles.Left }, 0, 1);
            tlp.Controls.Add(txtEditUnit, 1, 1);
            tlp.Controls.Add(btnEdit, 2, 1);
            tlp.Controls.Add(btnDelete, 2, 2);

            this.Controls.Add(dgvUnit);
            this.Controls.Add(tlp);
            this.Name = "unitFrm";
            this.Text = LoadXML.UiUnit_UnitTitle;
            this.ClientSize = new Size(400, 360);
            this.StartPosition = FormStartPosition.CenterParent;
            this.ShowInTaskbar = false;
            this.Load += new EventHandler(unitFrm_Load);
        }

        private void unitFrm_Load(object sender, EventArgs e)
        {
            dgvUnit_DataBind();
        }

        private void dgvUnit_DataBind()
        {
            dgvUnit.DataSource = new BLL.brareto_Sacle_Unit().GetAllList().Tables[0];
            dgvUnit.Columns["UnitID"].Visible = false;
            dgvUnit.Columns["CreateDate"].Visible = false;
            dgvUnit.Columns["UnitDesc"].HeaderText = LoadXML.UiUnit_UnitTitle;
        }

        private void dgvUnit_SelectionChanged(object sender, EventArgs e)
        {
            txtEditUnit.Text = dgvUnit.CurrentRow == null ? "" : dgvUnit.CurrentRow.Cells["UnitDesc"].Value.ToString();
        }

        //增加单位
        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (txtAddUnit.Text.Trim().Length == 0)
            {
                MessageBox.Show(LoadXML.UiMsg_UnitIsEmpty, LoadXML.UiMsg_MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            Model.brareto_Sacle_Unit model = new Model.brareto_Sacle_Unit();
            model.UnitDesc = txtAddUnit.Text.Trim();
            model.CreateDate = new BLL.brareto_BasicSettings().GetDateTime();
            new BLL.brareto_Sacle_Unit().Add(model);
            txtAddUnit.Text = "";
            dgvUnit_DataBind();
        }

        //修改所选单位
        private void btnEdit_Click(object sender, EventArgs e)
        {
            if (dgvUnit.CurrentRow == null) return;
            if (txtEditUnit.Text.Trim().Length == 0)
            {
                MessageBox.Show(LoadXML.UiMsg_UnitIsEmpty, LoadXML.UiMsg_MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            BLL.brareto_Sacle_Unit bll = new BLL.brareto_Sacle_Unit();
            Model.brareto_Sacle_Unit model = bll.GetModel(Convert.ToInt32(dgvUnit.CurrentRow.Cells["UnitID"].Value));
            model.UnitDesc = txtEditUnit.Text.Trim();
            bll.Update(model);
            dgvUnit_DataBind();
        }

        //删除所选单位
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (dgvUnit.CurrentRow == null) return;
            if (DialogResult.OK != MessageBox.Show(LoadXML.UiMsg_ArrirmDeleteData, LoadXML.UiMsg_MsgTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning))
            {
                return;
            }
            new BLL.brareto_Sacle_Unit().Delete(Convert.ToInt32(dgvUnit.CurrentRow.Cells["UnitID"].Value));
            dgvUnit_DataBind();
        }
    }
}
