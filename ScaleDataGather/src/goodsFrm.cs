/*
 * Shows the active goods categories and the goods in the selected category, lets permitted users
 * add, edit and soft-delete both, and can hand a picked goods record back to the code that opened
 * the form. The constructor loads the interface-setting list before anything else, because both
 * the material label and the goods grid header read entry 22 of it. On load the permission check
 * runs first, then the category grid is bound, and that binding fires the selection change that
 * binds the goods grid; localized texts come last. Deletes clear IsActive and rebind, so removed
 * rows drop out of the active-only queries. The search box requeries goods by material substring
 * across all categories.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ScaleDataGather.BLL;
using ScaleDataGather.Model;

namespace ScaleDataGather
{
    public partial class goodsFrm : Form
    {
        public goodsFrm()
        {
            InitializeComponent();
            // Both grids share one post-paint handler from UiSetting, which runs after every row
            // is drawn.
            dgvGoodsSort.RowPostPaint += new DataGridViewRowPostPaintEventHandler(UiSetting.dgv_RowPostPaint);
            dgvGoods.RowPostPaint += new DataGridViewRowPostPaintEventHandler(UiSetting.dgv_RowPostPaint);

            //加载接口需要输入信息（文字描述）
            list = new BLL.brareto_InterfaceSetting().GetModelList("");
        }

        


        //加载多语言
        private void LoadLetter()
        {
            // All captions come from the loaded language XML, so this runs after binding to
            // overwrite the designer defaults, including the placeholder "label1" on the search
            // label.
            this.Text = BLL.LoadXML.UiFrm_goodsFrmTitle;
            btnDeleteGoodsSort.Text = btnDeleteGoods.Text = BLL.LoadXML.UiBtn_Del;
            btnAddGoods.Text = btnAddGoodsSort.Text = BLL.LoadXML.UiBtn_Add;
            tsmiEdit.Text = BLL.LoadXML.UiFrm_EditGoodsSort;
            tsmiEditGood.Text = BLL.LoadXML.UiFrm_EditGoods;
            lblGoodsIntro.Text = BLL.LoadXML.UiMain_ProductName;
           //接口输入框的文字描述
            lblMaterial.Text = list[22].NewDesc;
            lblSearch.Text = BLL.LoadXML.UiBtn_Search;
        }          
        

        #region 用户权限设置
        /// <summary>
        /// 用户权限控制
        /// <para>品名-增加（按钮），品名分类-增加，修改（GoodsSort）</para>
        /// </summary>
        private void ValiUserPower()
        {
            // One flag, entry 6 of the user's power list, decides in a single chained assignment
            // whether all add and delete buttons and the description inputs are shown.
            btnAddGoods.Visible = btnAddGoodsSort.Visible = btnDeleteGoods.Visible = btnDeleteGoodsSort.Visible
                               = txtGoods.Visible = txtGoodsSort.Visible = lblGoodsIntro.Visible =
                               LoginUser.GetLoginUser().GetUser().UserPower[6].IsActive;
            if (LoginUser.GetLoginUser().GetUser().UserPower[6].IsActive)
            {
                // The edit context menus are attached only for permitted users, so without the
                // permission a right-click on either grid shows no menu.
                dgvGoodsSort.ContextMenuStrip = cmsGoodsSort;
                dgvGoods.ContextMenuStrip = cmsGoods;
            }
            else
            {
                //权限控制，用于计量设置，窗体自适应
                this.Size = new System.Drawing.Size(703, 404);
            }
        }
        #endregion

        //计量单位自动补全
        private string[] AutoCustomSource()
        {
            // Copies the UnitDesc column of every scale unit into an array for autocomplete; an
            // empty table gives an empty array.
            DataSet ds=new BLL.brareto_Sacle_Unit().GetAllList();
            string[] autoStrings = new string[ds.Tables[0].Rows.Count];
            for (int i = 0; i < ds.Tables[0].Rows.Count; i++)
            {
                autoStrings[i] = ds.Tables[0].Rows[i]["UnitDesc"].ToString();
            }
            return autoStrings;
        }

        //商品描述档
        public Model.brareto_Goods Goods { get { return goods; } }
        /// <summary>
        /// Filled only by a left double-click in the goods grid and exposed through Goods, so a
        /// caller reads it after the form closes with OK.
        /// </summary>
        private Model.brareto_Goods goods = new Model.brareto_Goods();
        
        //计量语言描述
        List<Model.brareto_InterfaceSetting> list;

        private void goodsFrm_Load(object sender, EventArgs e)
        {
            ValiUserPower();           
            dgvGoodsSort_DataBind();
            LoadLetter();
        }

        /// <summary>
        /// 绑定商品分类
        /// </summary>
        private void dgvGoodsSort_DataBind()
        {
            // Matches IsActive values of 1 or -1, so a category whose flag was cleared by delete
            // no longer appears; the SortID column stays in the data but is hidden.
            dgvGoodsSort.DataSource = new BLL.brareto_GoodsSort().GetList(" ([IsActive] = 1 or [IsActive] =-1) ").Tables[0];
            dgvGoodsSort.Columns["SortID"].Visible = false;
            dgvGoodsSort.Columns["SortDesc"].HeaderText = BLL.LoadXML.UiMain_Group;
            dgvGoodsSort.Columns["IsActive"].Visible = false;
            dgvGoodsSort.Columns["CreateDate"].Visible = false;
        }

        //增加商品分类
        private void btnAddGoodsSort_Click(object sender, EventArgs e)
        {
            // A blank or whitespace-only name shows an error and adds nothing.
            if (txtGoodsSort.Text.Trim().Length == 0)
            {
                MessageBox.Show(BLL.LoadXML.UiMsg_GroupName, BLL.LoadXML.UiMsg_MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            Model.brareto_GoodsSort model = new Model.brareto_GoodsSort();
            model.SortDesc = txtGoodsSort.Text.Trim();
            model.IsActive = true;
            // The creation time comes from the BLL settings rather than the local clock.
            model.CreateDate = new BLL.brareto_BasicSettings().GetDateTime();
            new BLL.brareto_GoodsSort().Add(model);
            txtGoodsSort.Text = "";
            dgvGoodsSort_DataBind();          
        }

        private void dgvGoodsSort_SelectionChanged(object sender, EventArgs e)
        {
            // Every change of category selection, including the one caused by rebinding, reloads
            // the goods list for that category.
            dgvGoods_DataBind();            
        }

        private void dgvGoods_DataBind()
        {
            try
            {
                // Treats the first selected cell of the category grid as the SortID and appends it
                // to the filter as an integer; if nothing is selected, the exception is swallowed
                // and the goods grid keeps its previous rows.
                dgvGoods.DataSource = new BLL.brareto_Goods().GetList(" ([IsActive] = 1 or [IsActive] =-1) and [SortID] =" + Convert.ToInt32(dgvGoodsSort.SelectedCells[0].Value)).Tables[0];
                dgvGoods.Columns["GoodsID"].Visible = false;
                dgvGoods.Columns["SortID"].Visible = false;
                dgvGoods.Columns["Material"].HeaderText = list[22].NewDesc;
                dgvGoods.Columns["GoodsDesc"].HeaderText = BLL.LoadXML.UiMain_ProductName;
                dgvGoods.Columns["IsActive"].Visible = false;
                dgvGoods.Columns["CreateDate"].Visible = false;
            }
            catch
            {
            }
        }

        //增加商品
        private void btnAddGoods_Click(object sender, EventArgs e)
        {
            // The checks run in order: description and category selection, then a non-empty
            // material number, then that the material number is not already used, each stopping
            // with a warning and focus on the field.
            if ("".Equals(txtGoods.Text.Trim()) || dgvGoodsSort.SelectedCells.Count == 0)
            {
                MessageBox.Show(BLL.LoadXML.UiMsg_SupplierName, BLL.LoadXML.UiMsg_MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtGoods.Focus();
                return;
            }
            if ("".Equals(txtMaterial.Text.Trim()))
            {
                MessageBox.Show(BLL.LoadXML.UiMsg_MaterialNO, BLL.LoadXML.UiMsg_MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtMaterial.Focus();
                return;
            }
            if (new BLL.brareto_Goods().GoodMaterialIsExists(txtMaterial.Text.Trim()))
            {
                MessageBox.Show(BLL.LoadXML.UiMsg_MaterialExists, BLL.LoadXML.UiMsg_MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                txtMaterial.Focus();
                return;
            }     
            try
            {
                Model.brareto_Goods goods = new Model.brareto_Goods();
                goods.SortID = Convert.ToInt32(dgvGoodsSort.SelectedCells[0].Value);
                goods.GoodsDesc = txtGoods.Text.Trim();
                goods.Material = txtMaterial.Text.Trim();               
                goods.IsActive = true;
                goods.CreateDate = new BLL.brareto_BasicSettings().GetDateTime();
                // Inputs are cleared only after Add returns, so on failure the typed values stay
                // for another try.
                new BLL.brareto_Goods().Add(goods);
                txtGoods.Text = "";
                txtMaterial.Text = "";
                MessageBox.Show(BLL.LoadXML.UiMsg_MsgSaveSuccess, BLL.LoadXML.UiMsg_MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception)
            {
                MessageBox.Show(BLL.LoadXML.UiMsg_MsgSaveFail, BLL.LoadXML.UiMsg_MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            // Rebinds even after a failed save, so the grid always shows the current database
            // state.
            dgvGoods_DataBind();
        }

        /// <summary>
        /// 显示修改品名分类和品名明细窗体
        /// </summary>
        private void ToolStripMenuItemGoodsSort_Click(object sender, EventArgs e)
        {
            try
            {
                editGoodsSortAndGoodsFrm frm = new editGoodsSortAndGoodsFrm();
                // Loads the category again by id so the edit dialog works on the stored record;
                // the grid is rebound after the dialog closes, whatever its result.
                frm.GoodsSort = new BLL.brareto_GoodsSort().GetModel(Convert.ToInt32(dgvGoodsSort.SelectedCells[0].Value));
                frm.ShowDialog();
                dgvGoodsSort_DataBind();
            }
            catch
            {
            }
        }


        private void ToolStripMenuItemGoods_Click(object sender, EventArgs e)
        {
            try
            {
                editGoodsSortAndGoodsFrm frm = new editGoodsSortAndGoodsFrm();
                frm.Goods = new BLL.brareto_Goods().GetModel(Convert.ToInt32(dgvGoods.SelectedCells[0].Value));
                frm.ShowDialog();
                dgvGoods_DataBind();
            }
            catch
            {
            }
        }

        private void btnDeleteGoodsSort_Click(object sender, EventArgs e)
        {
            try
            {
                // Anything but OK cancels, and a failure after the confirmation shows the
                // save-failure message.
                if (DialogResult.OK != MessageBox.Show(BLL.LoadXML.UiMsg_ArrirmDeleteData, BLL.LoadXML.UiMsg_MsgTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning))
                {
                    return;
                }
                Model.brareto_GoodsSort model = new Model.brareto_GoodsSort();
                BLL.brareto_GoodsSort bll = new BLL.brareto_GoodsSort();
                model = bll.GetModel(Convert.ToInt32(dgvGoodsSort.SelectedCells[0].Value));
                // A soft delete: the record is kept with IsActive cleared, and its goods are not
                // touched here.
                model.IsActive = false;
                bll.Update(model);
                dgvGoodsSort_DataBind();
            }
            catch
            {
                MessageBox.Show(BLL.LoadXML.UiMsg_MsgSaveFail, BLL.LoadXML.UiMsg_MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void btnDeleteGoods_Click(object sender, EventArgs e)
        {
            try
            {
                if (DialogResult.OK != MessageBox.Show(BLL.LoadXML.UiMsg_ArrirmDeleteData, BLL.LoadXML.UiMsg_MsgTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning))
                {
                    return;
                }
                Model.brareto_Goods model = new Model.brareto_Goods();
                BLL.brareto_Goods bll = new BLL.brareto_Goods();
                // Uses the first selected goods cell as GoodsID, the same way editing does.
                model = bll.GetModel(Convert.ToInt32(dgvGoods.SelectedCells[0].Value));  
                model.IsActive = false;
                bll.Update(model); 
                dgvGoods_DataBind();
            }
            catch
            {
                MessageBox.Show(BLL.LoadXML.UiMsg_MsgSaveFail, BLL.LoadXML.UiMsg_MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        #region 是否编辑修改
        /// <summary>
        /// When true, double-clicking a goods row does nothing, so the form acts only as an editor
        /// and not as a picker.
        /// </summary>
        private bool isEdit;

        public bool IsEdit
        {
            get { return isEdit; }
            set { isEdit = value; }
        }
        #endregion

        private void dgvGoods_CellMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Only a left double-click with a selected row picks a goods record; the row's cells
            // are copied by column name into goods before the dialog closes.
            if (e.Button== MouseButtons.Left && dgvGoods.SelectedRows.Count>0 && !IsEdit)
            {
                goods.GoodsID = Convert.ToInt32(dgvGoods.SelectedRows[0].Cells["GoodsID"].Value);
                goods.SortID =Convert.ToInt32(dgvGoods.SelectedRows[0].Cells["SortID"].Value);
                goods.Material = dgvGoods.SelectedRows[0].Cells["Material"].Value.ToString();
                goods.GoodsDesc = dgvGoods.SelectedRows[0].Cells["GoodsDesc"].Value.ToString();
                goods.IsActive = Convert.ToBoolean(dgvGoods.SelectedRows[0].Cells["IsActive"].Value);
                goods.CreateDate = Convert.ToDateTime(dgvGoods.SelectedRows[0].Cells["CreateDate"].Value);
                // Setting DialogResult tells a caller using ShowDialog that Goods now holds the
                // picked record.
                DialogResult = DialogResult.OK;
                this.Close();
            }
        }
      


        private void textBox1_TextChanged(object sender, EventArgs e)
        {
            // Ignores the selected category and matches the material number anywhere in the text;
            // single quotes are doubled, so typing A'B searches for the literal A'B inside the SQL
            // string.
            dgvGoods.DataSource = new BLL.brareto_Goods().GetList(" ([IsActive] = 1 or [IsActive] = -1) and [Material] like '%" + textBox1.Text.Trim().Replace("'", "''") + "%'").Tables[0];
        }
    }
}
