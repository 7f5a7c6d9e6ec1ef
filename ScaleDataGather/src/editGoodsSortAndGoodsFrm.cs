using System;
using System.Drawing;
using System.Windows.Forms;
using ScaleDataGather.BLL;

namespace ScaleDataGather
{
    /// <summary>
    /// 修改品名分类或品名明细（调用方只设置 GoodsSort 或 Goods 其中之一）
    /// </summary>
    public class editGoodsSortAndGoodsFrm : Form
    {
        private Model.brareto_GoodsSort goodsSort;
        private Model.brareto_Goods goods;
        private TableLayoutPanel tlp = new TableLayoutPanel();
        private TextBox txtDesc = new TextBox();
        private TextBox txtMaterial = new TextBox();

        public editGoodsSortAndGoodsFrm()
        {
            tlp.Dock = DockStyle.Top;
            tlp.AutoSize = true;
            tlp.ColumnCount = 2;
            tlp.Padding = new Padding(10);
            txtDesc.Name = "txtDesc";
            txtMaterial.Name = "txtMaterial";

            Button btnSave = new Button { Text = LoadXML.UiBtn_Save };
            Button btnCancel = new Button { Text = LoadXML.UiBtn_Cancel, DialogResult = DialogResult.Cancel };
            btnSave.Click += new EventHandler(btnSave_Click);
            FlowLayoutPanel flp = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 35, FlowDirection = FlowDirection.RightToLeft };
            flp.Controls.Add(btnCancel);
            flp.Controls.Add(btnSave);

            this.Controls.Add(tlp);
            this.Controls.Add(flp);
            this.AcceptButton = btnSave;
            this.CancelButton = btnCancel;
            this.Name = "editGoodsSortAndGoodsFrm";
            this.ClientSize = new Size(360, 130);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
        }

        //品名分类
        public Model.brareto_GoodsSort GoodsSort
        {
            set
            {
                goodsSort = value;
                this.Text = LoadXML.UiFrm_EditGoodsSort;
                AddRow(LoadXML.UiMain_Group, txtDesc, value.SortDesc);
            }
        }

        //品名明细
        public Model.brareto_Goods Goods
        {
            set
            {
                goods = value;
                this.Text = LoadXML.UiFrm_EditGoods;
                AddRow(LoadXML.UiMain_ProductName, txtDesc, value.GoodsDesc);
                // Entry 22 of the interface settings is the material-number caption, as in goodsFrm.
                AddRow(new BLL.brareto_InterfaceSetting().GetModelList("")[22].NewDesc, txtMaterial, value.Material);
            }
        }

        private void AddRow(string caption, TextBox txt, string text)
        {
            txt.Text = text;
            txt.Width = 220;
            tlp.Controls.Add(new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left }, 0, tlp.Controls.Count / 2);
            tlp.Controls.Add(txt, 1, tlp.Controls.Count / 2);
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            if (txtDesc.Text.Trim().Length == 0)
            {
                MessageBox.Show(goodsSort != null ? LoadXML.UiMsg_GroupName : LoadXML.UiMsg_SupplierName, LoadXML.UiMsg_MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            if (goodsSort != null)
            {
                goodsSort.SortDesc = txtDesc.Text.Trim();
                new BLL.brareto_GoodsSort().Update(goodsSort);
            }
            else
            {
                string material = txtMaterial.Text.Trim();
                if (material.Length == 0)
                {
                    MessageBox.Show(LoadXML.UiMsg_MaterialNO, LoadXML.UiMsg_MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                // The goods keep their own number; only a changed number must not be in use.
                if (material != goods.Material && new BLL.brareto_Goods().GoodMaterialIsExists(material))
                {
                    MessageBox.Show(LoadXML.UiMsg_MaterialExists, LoadXML.UiMsg_MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                goods.GoodsDesc = txtDesc.Text.Trim();
                goods.Material = material;
                new BLL.brareto_Goods().Update(goods);
            }
            this.DialogResult = DialogResult.OK;
        }
    }
}
