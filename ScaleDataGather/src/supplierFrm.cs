/*
 * Maintains supplier groups (left grid) and the suppliers in the selected group (right grid), and
 * can also act as a supplier picker. On load it applies one permission flag to the input controls
 * and edit menus, then loads the interface-setting list that the labels and headers use. After
 * that it fills the group grid, and every change of group selection reloads the supplier grid for
 * that group. Add, delete and edit each call the BLL classes and then reload the affected grid.
 * Deleting sets IsActive to false instead of removing the row. When IsEdit is false,
 * double-clicking a supplier copies it into Supplier and closes the form with OK.
 */
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ScaleDataGather.Model;
using System.Collections.Generic;
using ScaleDataGather.BLL;


namespace ScaleDataGather
{
    public partial class supplierFrm : Form
    {
        public supplierFrm()
        {
            InitializeComponent();
            // Both grids share the same row-painting handler. It is attached after
            // InitializeComponent because the grids exist only from then on.
            this.dgvSupplierSort.RowPostPaint += new DataGridViewRowPostPaintEventHandler(ScaleDataGather.UiSetting.dgv_RowPostPaint);
            this.dgvSupplier.RowPostPaint += new DataGridViewRowPostPaintEventHandler(ScaleDataGather.UiSetting.dgv_RowPostPaint);
        }

        /// <summary>
        /// When true, double-clicking a supplier row does nothing. It defaults to false, so the
        /// form starts in picker mode.
        /// </summary>
        bool isEdit = false;
        public bool IsEdit
        {
            get
            {
                return isEdit;
            }
            set
            {
                isEdit = value;
            }
        }
        /// <summary>
        /// This is read-only. It stays a blank model until a double-click fills it.
        /// </summary>
        public Model.brareto_Supplier Supplier
        {
            get
            {
                return supplier;
            }
        }
        /// <summary>
        /// This is replaced during Load. Entry 7's NewDesc is the term for supplier in labels,
        /// headers and menus, so the list needs at least eight entries. Until Load runs it is
        /// empty, and indexing it throws.
        /// </summary>
        List<Model.brareto_InterfaceSetting> list = new List<Model.brareto_InterfaceSetting>();

        #region 绑定显示
        void SupplierSort_DataBind()
        {
            BLL.brareto_SupplierSort supplierSortBLL = new BLL.brareto_SupplierSort();
            // Only rows whose IsActive is 1 or -1 are listed. The delete handlers hide a row by
            // setting IsActive to false.
            DataTable dt_SupplierSort = supplierSortBLL.GetList(" ([IsActive] = 1 or [IsActive] =-1) ").Tables[0];

            this.dgvSupplierSort.DataSource = dt_SupplierSort;
            dgvSupplierSort.Columns["SortID"].Visible = false;//供应商分组流水号
            dgvSupplierSort.Columns["SortDesc"].HeaderText = list[7].NewDesc + BLL.LoadXML.UiMain_Group;//供应商分组  
            dgvSupplierSort.Columns["IsActive"].Visible = false;//状态
            dgvSupplierSort.Columns["CreateDate"].Visible = false;//建档日期
        }
        void Supplier_DataBind()
        {
            try
            {
                BLL.brareto_Supplier supplierBLL = new BLL.brareto_Supplier();
                // The first selected cell of the group grid is read as the SortID. For example, a
                // value of 3 gives "... and [SortID] =3". With no selection the indexing throws,
                // and the empty catch leaves the supplier grid as it was.
                DataTable dt_Supplier = supplierBLL.GetList(" ([IsActive] = 1 or [IsActive] =-1) and [SortID] =" + Convert.ToInt32(dgvSupplierSort.SelectedCells[0].Value)).Tables[0];

                this.dgvSupplier.DataSource = dt_Supplier;
                dgvSupplier.Columns["SupplierID"].Visible = false;//供应商流水号
                dgvSupplier.Columns["SortID"].Visible = false;//供应商分组流水号
                
                // The column named Supplier gets the configured term as its header. The other
                // headers come from LoadXML.
                dgvSupplier.Columns["Supplier"].HeaderText = list[7].NewDesc;//供应商
                dgvSupplier.Columns["LinkMan"].HeaderText = LoadXML.UiFrm_Linkman;//联系人
                dgvSupplier.Columns["Address"].HeaderText = LoadXML.UiFrm_Address;//地址
                dgvSupplier.Columns["Tel"].HeaderText = LoadXML.UiFrm_Tel;//电话
                dgvSupplier.Columns["IsActive"].Visible = false;//状态

            }
            catch { }
        }
        #endregion

        //载入界面文本
        void LoadLetter()
        {
            this.btnDeleteSupplierSort.Text = BLL.LoadXML.UiBtn_Del;//删除
            this.btnAddSupplierSort.Text = BLL.LoadXML.UiBtn_Add;//增加

            this.btnDeleteSupplier.Text = BLL.LoadXML.UiBtn_Del;//删除
            this.btnAddSupplier.Text = BLL.LoadXML.UiBtn_Add;//增加

            // This and the menu texts below read list[7], so LoadLetter must run after the list is
            // loaded.
            this.label1.Text = list[7].NewDesc;//供应商
            this.label2.Text = BLL.LoadXML.UiFrm_Linkman;//联系人
            this.label3.Text = BLL.LoadXML.UiFrm_Address;//地址
            this.label4.Text = BLL.LoadXML.UiFrm_Tel;//电话
            // The menu text is built from three parts: the edit word, the configured term and the
            // group word.
            this.tsmiSupplierSort.Text = BLL.LoadXML.UiBtn_Edit + list[7].NewDesc + BLL.LoadXML.UiMain_Group; //修改供应商分组
            this.tsmiSupplier.Text = BLL.LoadXML.UiBtn_Edit + list[7].NewDesc; //修改供应商
            this.Text = BLL.LoadXML.UiMain_SupplierTitle;//供应商维护
        }

        //载入
        private void supplierFrm_Load(object sender, EventArgs e)
        {
            // This runs before the list is loaded, which works because it only reads the current
            // user's permissions.
            ValiUserPower();
            // The list must be loaded before LoadLetter and SupplierSort_DataBind, since both
            // index list[7].
            list = new BLL.brareto_InterfaceSetting().GetModelList("");
            
            LoadLetter();
            SupplierSort_DataBind();
        }

        /// <summary>
        /// 权限检查
        /// </summary>
        private void ValiUserPower()
        {
            // The single flag UserPower[6].IsActive controls the visibility of all nine input
            // controls at once (four buttons and five text boxes). The labels stay visible either
            // way.
            this.btnAddSupplierSort.Visible = this.btnAddSupplier.Visible = this.btnDeleteSupplier.Visible = this.btnDeleteSupplierSort.Visible = this.txtSupplierSort.Visible = this.txtAddress.Visible = this.txtLinkMan.Visible = this.txtSupplier.Visible = this.txtTel.Visible = LoginUser.GetLoginUser().GetUser().UserPower[6].IsActive;
            // At the designed sizes, a user without the flag loses 454 − 337 = 117 pixels of form
            // height.
            if (LoginUser.GetLoginUser().GetUser().UserPower[6].IsActive)
            {
                // The designed size shows the input rows at y 337 and below. Without the inputs
                // the form is trimmed below.
                // The edit menus are attached only for users with the flag, so others get no edit
                // dialog.
                this.dgvSupplierSort.ContextMenuStrip = this.cmsSupplierSort;
                this.dgvSupplier.ContextMenuStrip = this.cmsSupplier;
            }
            else
            {
                // The group boxes, anchored to the bottom, then end where the input rows begin;
                // it is measured on the controls, so it holds after auto-scaling.
                this.Height -= this.groupBox1.Height - this.btnDeleteSupplierSort.Top;
            }
        }


        private void dgvSupplierSort_SelectionChanged(object sender, EventArgs e)
        {
            // The supplier grid is reloaded whenever the group selection moves, including when the
            // group grid is reloaded after an add or delete.
            Supplier_DataBind();
        }
        //新增供应商分组
        private void btnAddSupplierSort_Click(object sender, EventArgs e)
        {
            // The text is trimmed first, so a name made only of spaces counts as empty.
            if ("".Equals(this.txtSupplierSort.Text.Trim()))
            {
                MessageBox.Show(BLL.LoadXML.UiMsg_GroupName, BLL.LoadXML.UiMsg_MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);//供应商分组名不能为空！
                this.txtSupplierSort.Focus();
            }
            else
            {
                Model.brareto_SupplierSort model = new ScaleDataGather.Model.brareto_SupplierSort();
                BLL.brareto_SupplierSort bll = new ScaleDataGather.BLL.brareto_SupplierSort();

                // The trimmed name is saved, and the new group starts active.
                model.SortDesc = this.txtSupplierSort.Text.Trim();
                model.IsActive = true;

                bll.Add(model);
                this.txtSupplierSort.Text = "";
                // The box is cleared before the reload, so a second click without typing hits the
                // empty check.
                SupplierSort_DataBind();
            }
        }
        //新增供应商资料
        private void btnAddSupplier_Click(object sender, EventArgs e)
        {
            // Adding needs both a name and a selected group. Either failure shows the same
            // empty-name message.
            if ("".Equals(this.txtSupplier.Text.Trim()) || this.dgvSupplierSort.SelectedCells.Count == 0)
            {
                MessageBox.Show(BLL.LoadXML.UiMsg_SupplierName, BLL.LoadXML.UiMsg_MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);//供应商名不能为空！
                this.txtSupplier.Focus();
            }
            else
            {
                Model.brareto_Supplier Supplier_Model = new Model.brareto_Supplier();
                BLL.brareto_Supplier Supplier_Bll = new BLL.brareto_Supplier();

                Supplier_Model.Supplier = this.txtSupplier.Text.Trim();
                // The new supplier is filed under whichever group is selected on the left at the
                // moment of saving.
                Supplier_Model.SortID = Convert.ToInt32(dgvSupplierSort.SelectedCells[0].Value);            
                Supplier_Model.LinkMan = this.txtLinkMan.Text.Trim();
                Supplier_Model.Address = this.txtAddress.Text.Trim();
                Supplier_Model.Tel = this.txtTel.Text.Trim();
                Supplier_Model.IsActive = true;

                Supplier_Bll.Add(Supplier_Model);
                MessageBox.Show(BLL.LoadXML.UiMsg_MsgSaveSuccess, BLL.LoadXML.UiMsg_MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);//保存成功！
                // The inputs are cleared only after Add returns. The grid then reloads for the
                // same group.
                this.txtSupplier.Text = "";
                this.txtLinkMan.Text = "";
                this.txtAddress.Text = "";
                this.txtTel.Text = "";
                Supplier_DataBind();
            }
        }
        //删除供应商分组
        private void btnDeleteSupplierSort_Click(object sender, EventArgs e)
        {
            try
            {
                //询问是否删除，Y删除，N取消
                if (DialogResult.OK != MessageBox.Show(ScaleDataGather.BLL.LoadXML.UiMsg_ArrirmDeleteData, ScaleDataGather.BLL.LoadXML.UiMsg_MsgTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning))
                {
                    return;
                }

                Model.brareto_SupplierSort model = new ScaleDataGather.Model.brareto_SupplierSort();
                BLL.brareto_SupplierSort bll = new ScaleDataGather.BLL.brareto_SupplierSort();
                // If nothing is selected, indexing throws and the catch ends the handler with no
                // change, saying that nothing was saved.
                model = bll.GetModel(Convert.ToInt32(dgvSupplierSort.SelectedCells[0].Value));

                // Suppliers inside this group are left unchanged here. The group only disappears
                // from the grid after the reload.
                model.IsActive = false;
                bll.Update(model);
                SupplierSort_DataBind();
            }
            catch
            {
                MessageBox.Show(ScaleDataGather.BLL.LoadXML.UiMsg_MsgSaveFail, ScaleDataGather.BLL.LoadXML.UiMsg_MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        //删除供应商资料
        private void btnDeleteSupplier_Click(object sender, EventArgs e)
        {
            try
            {
                //询问是否删除，Y删除，N取消
                if (DialogResult.OK != MessageBox.Show(ScaleDataGather.BLL.LoadXML.UiMsg_ArrirmDeleteData, ScaleDataGather.BLL.LoadXML.UiMsg_MsgTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning))
                {
                    return;
                }

                Model.brareto_Supplier model = new ScaleDataGather.Model.brareto_Supplier();
                BLL.brareto_Supplier bll = new ScaleDataGather.BLL.brareto_Supplier();
                // The first selected cell of the supplier grid is read as the SupplierID. With no
                // selection, or if a call fails, the catch shows the save-failure message.
                model = bll.GetModel(Convert.ToInt32(dgvSupplier.SelectedCells[0].Value));

                // Like group deletion, this only sets the row's flag to false. The supplier grid
                // is then reloaded for the current group.
                model.IsActive = false;
                bll.Update(model);
                Supplier_DataBind();
            }
            catch
            {
                MessageBox.Show(ScaleDataGather.BLL.LoadXML.UiMsg_MsgSaveFail, ScaleDataGather.BLL.LoadXML.UiMsg_MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        //修改供应商分组
        private void tsmiSupplierSort_Click(object sender, EventArgs e)
        {
            try
            {
                editSupplierSortFrm fm = new editSupplierSortFrm();
                // The dialog gets a model freshly loaded through the BLL, not the grid row. If
                // there is no selection, the exception is swallowed and no dialog opens.
                fm.SupplierSort = new ScaleDataGather.BLL.brareto_SupplierSort().GetModel(Convert.ToInt32(dgvSupplierSort.SelectedCells[0].Value));
                fm.ShowDialog();
                // The grid reloads after the dialog closes, whatever result the dialog returned.
                SupplierSort_DataBind();
            }
            catch { }

        }
        //修改供应商资料
        private void tsmiSupplier_Click(object sender, EventArgs e)
        {
            try
            {
                editSupplierFrm fm = new editSupplierFrm();
                // The selected supplier cell is read as the ID, the same way the supplier delete
                // handler reads it. Errors are swallowed silently.
                fm.Supplier = new ScaleDataGather.BLL.brareto_Supplier().GetModel(Convert.ToInt32(dgvSupplier.SelectedCells[0].Value));
                fm.ShowDialog();
                Supplier_DataBind();
            }
            catch { }
        }


        /// <summary>
        /// This handler only works in picker mode, needs a left-button double-click and needs a
        /// selected row. It then copies that row into the shared supplier field.
        /// </summary>
        private void dgvSupplier_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            //双击选中该行
            if (e.Button == MouseButtons.Left && dgvSupplier.SelectedRows.Count > 0 && !IsEdit)
            {
                // The ID, group and status are read from hidden columns. These columns remain in
                // the row even though they are not shown.
                supplier.SupplierID = Convert.ToInt32(dgvSupplier.SelectedRows[0].Cells["SupplierID"].Value);
                supplier.SortID = Convert.ToInt32(dgvSupplier.SelectedRows[0].Cells["SortID"].Value);                
                supplier.Supplier = (dgvSupplier.SelectedRows[0].Cells["Supplier"].Value).ToString();
                supplier.IsActive = Convert.ToBoolean(dgvSupplier.SelectedRows[0].Cells["IsActive"].Value);
                // Text fields go through ToString. A database null gives an empty string here.
                supplier.LinkMan = (dgvSupplier.SelectedRows[0].Cells["LinkMan"].Value).ToString();
                supplier.Address = (dgvSupplier.SelectedRows[0].Cells["Address"].Value).ToString();
                supplier.Tel = (dgvSupplier.SelectedRows[0].Cells["Tel"].Value).ToString();
                
                // Setting DialogResult to OK tells a caller that used ShowDialog to read Supplier
                // afterwards.
                this.DialogResult = DialogResult.OK;
                this.Close();
            }


        }
    }
}
