using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ScaleDataGather.BLL;
using ScaleDataGather.Model;

namespace ScaleDataGather
{
    /// <summary>
    /// 称重单(只读)：显示一张已保存的称重单，可打印。
    /// FrmBanner fills it through the setters, calls Show and then FormIsShowInfo, as it does for
    /// countingFrm. PriceFrm is the same slip with other captions for its three values.
    /// </summary>
    public class weightingFrm : Form
    {
        private DateTime datetime;
        private Label lblCompany, lblBanner, lblFormID, lblDate, lblDateTime, lblFormsBottom, label14, lblOperator;
        private Label lblGoods, lblMaterial, lblSupplier, lblGross, lblTare, lblNet, lblUnit, lblCUnit;
        private TextBox txtGoodsName, txtMaterial, txtCompany;
        protected TextBox txtGross, txtTare, txtNet;
        private Button btnPrint, btnExit;
        /// <summary>
        /// Interface-setting positions of the title and of the three values' captions.
        /// </summary>
        private readonly int[] captions;

        /// <summary>
        /// Title from interface setting 15; gross, tare and net captions from 1, 2 and 3.
        /// </summary>
        public weightingFrm() : this(new int[] { 15, 1, 2, 3 })
        {
        }

        protected weightingFrm(int[] captions)
        {
            this.captions = captions;
            InitializeComponent();
            // The runtime type's name, so a subclass such as PriceFrm gets its own Name.
            this.Name = GetType().Name;
            this.Load += new EventHandler(weightingFrm_Load);
        }

        /// <summary>
        /// Value cells go to column i % 4, row i / 4: the first 12 fill rows 0 to 2, and lblUnit
        /// and lblCUnit take columns 0 and 1 of row 3. Print stays disabled until FormIsShowInfo.
        /// </summary>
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

            lblGoods = new Label(); lblMaterial = new Label(); lblSupplier = new Label(); lblGross = new Label();
            lblTare = new Label(); lblNet = new Label(); lblUnit = new Label(); lblCUnit = new Label();
            txtGoodsName = new TextBox(); txtMaterial = new TextBox(); txtCompany = new TextBox();
            txtGross = new TextBox(); txtTare = new TextBox(); txtNet = new TextBox();
            TableLayoutPanel table = new TableLayoutPanel();
            table.Dock = DockStyle.Top;
            table.AutoSize = true;
            table.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            table.ColumnCount = 4;
            Control[] cells = { lblGoods, txtGoodsName, lblGross, txtGross,
                                lblMaterial, txtMaterial, lblTare, txtTare,
                                lblSupplier, txtCompany, lblNet, txtNet,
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
            this.ClientSize = new Size(520, 300);
            this.FormBorderStyle = FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
        }

        private void weightingFrm_Load(object sender, EventArgs e)
        {
            Model.brareto_BasicSettings bs = new BLL.brareto_BasicSettings().GetModelByUserName(LoginUser.GetLoginUser().GetUser().UserName);
            lblCompany.Text = bs.Company;
            lblBanner.Text = bs.FormBanner;
            lblFormsBottom.Text = bs.FormBottom;
            // Indexed by fixed position, so the list must hold at least 23 entries (up to index
            // 22) and cover every captions value, or Load throws.
            List<Model.brareto_InterfaceSetting> list = InterfaceSettings.GetInterfaceSettings().GetInterFaceSettingsList();
            this.Text = list[captions[0]].NewDesc;
            lblGoods.Text = list[0].NewDesc;
            lblMaterial.Text = list[22].NewDesc;
            lblSupplier.Text = list[7].NewDesc;
            lblGross.Text = list[captions[1]].NewDesc;
            lblTare.Text = list[captions[2]].NewDesc;
            lblNet.Text = list[captions[3]].NewDesc;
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
            // Date only. If Datetime was never set this shows 0001-01-01.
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
        /// <summary>
        /// Shown with a NO. prefix: "42" appears as "NO.42".
        /// </summary>
        public string LblFormID { set { lblFormID.Text = "NO." + value; } }
        public string Groosw { set { txtGross.Text = value; } }
        public string TareW { set { txtTare.Text = value; } }
        public string NetW { set { txtNet.Text = value; } }
    }
}
