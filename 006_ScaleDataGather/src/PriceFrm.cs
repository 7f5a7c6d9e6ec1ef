using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ScaleDataGather.BLL;
using ScaleDataGather.Model;

namespace ScaleDataGather
{
    /// <summary>
    /// 计价单(只读)：显示一张已保存的计价单，可打印。
    /// FrmBanner fills it through the setters, calls Show and then FormIsShowInfo, as it does for
    /// countingFrm.
    /// </summary>
    public class PriceFrm : Form
    {
        private DateTime datetime;
        private Label lblCompany, lblBanner, lblFormID, lblDate, lblDateTime, lblFormsBottom, label14, lblOperator;
        private Label lblGoods, lblMaterial, lblSupplier, lblSuttle, lblPrice, lblTotal, lblUnit, lblCUnit;
        private TextBox txtGoodsName, txtMaterial, txtCompany, txtSuttle, txtPrice, txtTotal;
        private Button btnPrint, btnExit;

        public PriceFrm()
        {
            InitializeComponent();
            this.Load += new EventHandler(PriceFrm_Load);
        }

        private void InitializeComponent()
        {
            lblCompany = new Label(); lblBanner = new Label(); lblFormID = new Label(); lblDate = new Label();
            lblDateTime = new Label(); lblFormsBottom = new Label(); label14 = new Label(); lblOperator = new Label();
            foreach (Label l in new Label[] { lblCompany, lblBanner, lblFormID, lblDate, lblDateTime }) l.AutoSize = true;
            lblCompany.Font = lblBanner.Font = new Font(this.Font.FontFamily, 14f, FontStyle.Bold);
            TableLayoutPanel head = new TableLayoutPanel();
            head.Dock = DockStyle.Top;
            head.AutoSize = true;
            head.ColumnCount = 2;
            head.Controls.Add(lblCompany, 0, 0);
            head.Controls.Add(lblBanner, 0, 1);
            head.Controls.Add(lblFormID, 0, 2);
            head.Controls.Add(lblDate, 0, 3);
            head.Controls.Add(lblDateTime, 1, 3);
            head.SetColumnSpan(lblCompany, 2);
            head.SetColumnSpan(lblBanner, 2);
            head.SetColumnSpan(lblFormID, 2);

            lblGoods = new Label(); lblMaterial = new Label(); lblSupplier = new Label(); lblSuttle = new Label();
            lblPrice = new Label(); lblTotal = new Label(); lblUnit = new Label(); lblCUnit = new Label();
            txtGoodsName = new TextBox(); txtMaterial = new TextBox(); txtCompany = new TextBox();
            txtSuttle = new TextBox(); txtPrice = new TextBox(); txtTotal = new TextBox();
            TableLayoutPanel table = new TableLayoutPanel();
            table.Dock = DockStyle.Top;
            table.AutoSize = true;
            table.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            table.ColumnCount = 4;
            Control[] cells = { lblGoods, txtGoodsName, lblSuttle, txtSuttle,
                                lblMaterial, txtMaterial, lblPrice, txtPrice,
                                lblSupplier, txtCompany, lblTotal, txtTotal,
                                lblUnit, lblCUnit };
            for (int i = 0; i < cells.Length; i++)
            {
                if (cells[i] is TextBox) ((TextBox)cells[i]).ReadOnly = true;
                cells[i].Anchor = AnchorStyles.Left | AnchorStyles.Right;
                table.Controls.Add(cells[i], i % 4, i / 4);
            }

            FlowLayoutPanel foot = new FlowLayoutPanel();
            foot.Dock = DockStyle.Top;
            foot.AutoSize = true;
            btnPrint = new Button(); btnExit = new Button();
            btnPrint.Enabled = false;
            btnPrint.Click += new EventHandler(btnPrint_Click);
            btnExit.Click += new EventHandler(btnExit_Click);
            foreach (Label l in new Label[] { lblFormsBottom, label14, lblOperator }) l.AutoSize = true;
            foot.Controls.AddRange(new Control[] { lblFormsBottom, label14, lblOperator, btnPrint, btnExit });

            // Docked controls stack from the last one added, so the head is added last.
            this.Controls.Add(foot);
            this.Controls.Add(table);
            this.Controls.Add(head);
            this.Name = "PriceFrm";
            this.ClientSize = new Size(520, 300);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
        }

        private void PriceFrm_Load(object sender, EventArgs e)
        {
            Model.brareto_BasicSettings bs = new BLL.brareto_BasicSettings().GetModelByUserName(LoginUser.GetLoginUser().GetUser().UserName);
            lblCompany.Text = bs.Company;
            lblBanner.Text = bs.FormBanner;
            lblFormsBottom.Text = bs.FormBottom;
            List<Model.brareto_InterfaceSetting> list = InterfaceSettings.GetInterfaceSettings().GetInterFaceSettingsList();
            this.Text = list[16].NewDesc;
            lblGoods.Text = list[0].NewDesc;
            lblMaterial.Text = list[22].NewDesc;
            lblSupplier.Text = list[7].NewDesc;
            lblSuttle.Text = list[3].NewDesc;
            lblPrice.Text = list[6].NewDesc;
            lblTotal.Text = list[5].NewDesc;
            lblUnit.Text = list[11].NewDesc;
            label14.Text = list[8].NewDesc;
            lblDate.Text = LoadXML.UiFrm_FormsTime;
            btnPrint.Text = LoadXML.UiBtn_Print;
            btnExit.Text = LoadXML.UiBtn_Exit;
        }

        /// <summary>
        /// Call after Show, once Load has run: shows the slip's date and allows printing.
        /// </summary>
        public void FormIsShowInfo()
        {
            btnPrint.Enabled = true;
            lblDateTime.Text = datetime.ToString("yyyy-MM-dd");
        }

        private void btnPrint_Click(object sender, EventArgs e)
        {
            try
            {
                new formsPrint().PrintReport(btnPrint.Tag);
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message, LoadXML.UiMsg_MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The slip's ID, handed to formsPrint.PrintReport.
        /// </summary>
        public string BtnPrintTag { set { btnPrint.Tag = value; } }
        public DateTime Datetime { set { datetime = value; } }
        public string CUnit { set { lblCUnit.Text = value; } }
        public string GoodsName { set { txtGoodsName.Text = value; } }
        public string GoodsMaterial { set { txtMaterial.Text = value; } }
        public string Company { set { txtCompany.Text = value; } }
        public string Operator { set { lblOperator.Text = value; } }
        public string LblFormID { set { lblFormID.Text = "NO." + value; } }
        public string SuttleW { set { txtSuttle.Text = value; } }
        /// <summary>
        /// The unit price, as FrmBanner passes it.
        /// </summary>
        public string Unitw { set { txtPrice.Text = value; } }
        /// <summary>
        /// The total value, as FrmBanner passes it.
        /// </summary>
        public string Count { set { txtTotal.Text = value; } }
    }
}
