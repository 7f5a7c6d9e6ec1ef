/*
 * Shows weighing records in a read-only grid, with a filter drop-down above it. InitForm must be
 * called before use: it fills the drop-down from interface-setting descriptions and binds the
 * newest 100 active records. BindData runs the query through the brareto_Forms business object and
 * binds the resulting table. It then hides key columns, retitles the rest from interface-setting
 * descriptions picked by fixed index, and right-aligns the numeric columns. Choosing another
 * drop-down entry rebinds with a WeightID filter, and Resize keeps the panel and grid pinned to
 * the control's right and bottom edges.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using ScaleDataGather.BLL;
using ScaleDataGather.Model;

namespace ScaleDataGather
{
    public partial class FormsDataGridView : System.Windows.Forms.UserControl
    {
        #region 初始化变量
        /// <summary>
        /// Interface-setting rows whose NewDesc texts label the drop-down items; InitForm fills it,
        /// while BindData fetches its own local copy.
        /// </summary>
        List<ScaleDataGather.Model.brareto_InterfaceSetting> list;
        #endregion

        #region 初始化
        public FormsDataGridView()
        {
            InitializeComponent();
        }

        public void InitForm()
        {
            // The list is read by position, so it needs at least 17 rows here; index 16 is the
            // highest one used for the drop-down.
            list = new ScaleDataGather.BLL.brareto_InterfaceSetting().GetModelList("");
            cbbSearch.Items.Clear();
            // Item order must match the switch in cbbSearch_SelectedIndexChanged: item 1
            // (list[15]) filters WeightID=2, item 2 (list[14]) filters WeightID=1, and item 3
            // (list[16]) filters WeightID=3.
            cbbSearch.Items.AddRange(new object[]{ LoadXML.UiUC_OneHundred, list[15].NewDesc, list[14].NewDesc,list[16].NewDesc});
            // After Clear the index is -1, so setting it to 0 raises SelectedIndexChanged, which
            // binds the first 100 records; the call below then binds the same query again.
            cbbSearch.SelectedIndex = 0;

            BindData(100, " (A.isactive =1 or A.isactive =-1) ", " CreateTime desc ");
        }

        /// <summary>
        /// top caps the row count, and strWhere and orderField go to the query as given; every
        /// caller here selects rows with isactive 1 or -1.
        /// </summary>
        private void BindData(int top, string strWhere, string orderField)
        {
            List<ScaleDataGather.Model.brareto_InterfaceSetting> list = new ScaleDataGather.BLL.brareto_InterfaceSetting().GetModelList("");
            ScaleDataGather.BLL.brareto_Forms bll = new ScaleDataGather.BLL.brareto_Forms();
            // Tables[0] is the first result set, and the lookups below expect it to contain every
            // column they name; a missing name returns a null column and the property set on it
            // throws.
            DataTable dt = bll.GetList(top, strWhere, orderField).Tables[0];
            dgvRecord.DataSource = dt;

            dgvRecord.Columns["ID"].Visible = false;
            // Headers come from the interface-setting list by fixed position up to index 22, so
            // that list needs at least 23 rows.
            dgvRecord.Columns["FormID"].HeaderText = list[13].NewDesc;
            dgvRecord.Columns["MeterID"].Visible = false;
            dgvRecord.Columns["SortID"].Visible = false;
            dgvRecord.Columns["GoodsID"].Visible = false;
            dgvRecord.Columns["GoodsDesc"].HeaderText = list[0].NewDesc.ToString();
            dgvRecord.Columns["UserName"].Visible = false;
            dgvRecord.Columns["WeightID"].Visible = false;

            dgvRecord.Columns["Unit"].HeaderText = list[11].NewDesc.ToString();
            dgvRecord.Columns["WeightDesc"].HeaderText = list[19].NewDesc.ToString();
            dgvRecord.Columns["Gross"].HeaderText = list[1].NewDesc.ToString();
            dgvRecord.Columns["Material"].HeaderText = list[22].NewDesc;
            dgvRecord.Columns["Tare"].HeaderText = list[2].NewDesc.ToString();
            dgvRecord.Columns["Suttle"].HeaderText = list[3].NewDesc.ToString();
            dgvRecord.Columns["Price"].HeaderText = list[6].NewDesc.ToString();
            dgvRecord.Columns["Price"].Visible = true;
            dgvRecord.Columns["TotalValue"].Visible = true;
            dgvRecord.Columns["TotalValue"].HeaderText = list[5].NewDesc.ToString();
            dgvRecord.Columns["Amount"].HeaderText = list[4].NewDesc.ToString();
            dgvRecord.Columns["UnitWeight"].HeaderText = list[18].NewDesc.ToString();
            dgvRecord.Columns["recTypeID"].Visible = false;
            dgvRecord.Columns["CreateTime"].HeaderText = list[9].NewDesc.ToString();
            dgvRecord.Columns["isactive"].Visible = false;
            dgvRecord.Columns["SupplierID"].Visible = false;
            
            dgvRecord.Columns["Supplier"].HeaderText = list[7].NewDesc.ToString();
            dgvRecord.Columns["UnitWeight"].HeaderText = list[18].NewDesc.ToString();
            // The shown count is the number of rows in the bound table, passed to UiUC_DataCount
            // as its only format argument.
            this.lblCount.Text = string.Format(LoadXML.UiUC_DataCount, dt.Rows.Count);

            // Numeric columns are right-aligned so their digits line up, overriding the MiddleLeft
            // alignment the designer sets for all cells.
            dgvRecord.Columns["Gross"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvRecord.Columns["Tare"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvRecord.Columns["Suttle"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvRecord.Columns["Price"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvRecord.Columns["TotalValue"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvRecord.Columns["Amount"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
        }
        #endregion

        #region 自动定位
        private void FormsDataGridView_Resize(object sender, EventArgs e)
        {
            // Keeps the search panel 10 pixels from the right edge; at the designer width of 665
            // with a 340-wide panel, it lands at x = 665 - 340 - 10 = 315.
            pnlSearch.Location = new System.Drawing.Point(this.Width - pnlSearch.Width - 10, pnlSearch.Top);
            // The grid keeps its left and top offsets and leaves 10 pixels on the right and 58 at
            // the bottom; at 665 x 335 with the grid at (3, 32), that gives 652 x 245.
            dgvRecord.Size = new System.Drawing.Size(this.Width - dgvRecord.Left - 10, this.Height - dgvRecord.Top - 58);
        }
        #endregion

        #region 选择查询资料
        private void cbbSearch_SelectedIndexChanged(object sender, EventArgs e)
        {
            // Only the first entry limits the grid to 100 rows, while the WeightID filters allow
            // up to 100000; any other index, such as -1, falls back to the first entry's query.
            switch (cbbSearch.SelectedIndex)
            {
                case 0://100条
                    BindData(100, " (A.isactive =1 or A.isactive =-1)  ", "CreateTime desc");
                    break;
                case 1:
                    BindData(100000, " (A.isactive =1 or A.isactive =-1) and  WeightID=2", "CreateTime desc");
                    break;
                case 2:
                    BindData(100000, " (A.isactive =1 or A.isactive =-1) and WeightID=1 ", "CreateTime desc");
                    break;
                case 3:
                    BindData(100000, " (A.isactive =1 or A.isactive =-1) and WeightID=3 ", "CreateTime desc");
                    break;
                default:
                    BindData(100, " (A.isactive =1 or A.isactive =-1) ", "CreateTime desc ");
                    break;
            }
        }
        #endregion

        private void dgvRecord_CellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {

        }
    }
}
