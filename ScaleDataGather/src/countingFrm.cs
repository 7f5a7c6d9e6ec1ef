/*
 * Records one counted-goods weighing slip and can also show a saved one. The goods and supplier
 * pickers put their names in read-only text boxes and their ids in the boxes' Tags. Save checks
 * the fields with CheckForm, builds a brareto_Forms model, stores it through the business layer,
 * keeps the returned key in btnPrint.Tag, pushes the new row to the open banner form and enables
 * Print. To show a saved slip, a caller fills the public write-only setters and calls
 * FormIsShowInfo after Load, which locks editing. Captions come from the interface-settings list
 * by index and from LoadXML strings.
 */
namespace ScaleDataGather
{
    using ScaleDataGather.BLL;
    using ScaleDataGather.Model;
    using System;
    using System.ComponentModel;
    using System.Data;
    using System.Drawing;
    using System.IO.Ports;
    using System.Runtime.InteropServices.ComTypes;
    using System.Text.RegularExpressions;
    using System.Windows.Forms;
    using System.Xml;

    public class countingFrm : Form
    {
        private IContainer components;
        /// <summary>
        /// Stays 0 until a goods item is picked, and that value is what gets saved as SortID.
        /// </summary>
        private int GoodsSortID;
        private string SaveFilePath = (Application.StartupPath + @"\ExcelModel\tempForms.xls");
        private string FilePath = (Application.StartupPath + @"\ExcelModel\forms.xlt");

        /// <summary>
        /// The logged-in user's settings, filled in Load. They supply the company name, the banner
        /// and the footer text.
        /// </summary>
        private Model.brareto_BasicSettings bs;
        /// <summary>
        /// Read only by FormIsShowInfo. If the Datetime setter was never called, the default value
        /// shows as "0001-01-01".
        /// </summary>
        private DateTime datetime;
        private Button btnExit;
        private Button btnPrint;
        private Button btnSave;
        private Label label1;
        private Label label14;
        private Label label2;
        private Label label6;
        private Label label7;
        private Label label8;
        private Label label9;
        private Label lblBanner;
        private Label lblBunit;
        private Label lblCompany;
        private Label lblCUnit;
        private Label lblDate;
        private Label lblDateTime;
        private Label lblFormID;
        private Label lblFormsBottom;
        private Label lblMaterial;
        private Label lblOperator;
        private Label lblUnit;
        private Label lblWeightUnit;
        private Panel panel1;
        private Panel panel2;
        public SerialPort Port;
        private TableLayoutPanel tableLayoutPanel1;
        private TextBox txtCompany;
        private TextBox txtCount;
        private TextBox txtGoodsName;
        private TextBox txtMaterial;
        private TextBox txtTotalW;
        private TextBox txtUnitW;

        /// <summary>
        /// Load is attached after InitializeComponent, so the designer controls exist before the
        /// handler fills their captions.
        /// </summary>
        public countingFrm()
        {
            this.InitializeComponent();
            base.Load += new EventHandler(this.countingFrm_Load);
        }

        /// <summary>
        /// Releases the designer container, if there is one, before the base form cleans up.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            // Closes only after the user confirms.
            if (MessageBox.Show(LoadXML.UiMsg_MsgConfirmExit, LoadXML.UiMsg_MsgTitle, MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                base.Close();
            }
        }

        private void btnNew_Click(object sender, EventArgs e)
        {
            this.btnPrint.Enabled = false;
        }

        /// <summary>
        /// Prints the slip whose key sits in btnPrint.Tag. A print failure is shown as an error box
        /// and does not close the form.
        /// </summary>
        private void btnPrint_Click(object sender, EventArgs e)
        {
            if (this.btnPrint.Tag == null)
            {
                MessageBox.Show(LoadXML.UiFrm_SaveForms, LoadXML.UiMsg_MsgTitle, MessageBoxButtons.OKCancel);
            }
            else
            {
                try
                {
                    formsPrint print = new formsPrint();
                    print.PrintReport(this.btnPrint.Tag);
                }
                catch (Exception exception)
                {
                    MessageBox.Show(exception.Message, LoadXML.UiMsg_MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                }
            }
        }

        /// <summary>
        /// Saves the slip, but only when CheckForm passes. Any exception from parsing, reading XML
        /// or the data layer ends the save with its message, and Print stays as it was.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.CheckForm())
                {
                    Model.brareto_Forms model = new Model.brareto_Forms();
                    // These are fixed values. The key used afterwards is the one Add returns, not
                    // this ID.
                    model.ID = 1;
                    model.FormID = "";
                    // The meter number is read from disk on every save.
                    model.MeterID = this.GetMeterID();
                    model.SortID = this.GoodsSortID;
                    // These Tags are set only by the goods and supplier pickers, while CheckForm
                    // tests the Text alone. Any parse failure here lands in the catch below and
                    // shows a message.
                    model.GoodsID = int.Parse(this.txtGoodsName.Tag.ToString());
                    // This is the count unit, which CheckForm may have just filled from the unit
                    // picker.
                    model.Unit = this.lblCUnit.Text;
                    model.UserName = this.lblOperator.Text;
                    model.WeightID = 1;
                    // The Tag comparison is lowercased because SuttleW stores "Suttle". GrossW's
                    // "GrossW" and an untagged box both save the value as gross.
                    if ((this.txtTotalW.Tag != null) && this.txtTotalW.Tag.ToString().ToLower().Equals("suttle"))
                    {
                        model.Suttle = this.txtTotalW.Text;
                        model.Gross = null;
                    }
                    else
                    {
                        model.Gross = this.txtTotalW.Text;
                        model.Suttle = null;
                    }
                    model.Tare = null;
                    model.Price = null;
                    model.TotalValue = null;
                    // Number and unit text are stored as one string, for example "0.25" +
                    // "kg/pcs", which the Unitw setter splits apart again.
                    model.UnitWeight = this.txtUnitW.Text + this.label2.Text;
                    // A non-numeric count throws here, and the save is abandoned through the
                    // catch.
                    model.Amount = decimal.Parse(this.txtCount.Text);
                    model.recTypeID = true;
                    // Comes from the same settings call that Load uses for the displayed date.
                    model.CreateTime = new BLL.brareto_BasicSettings().GetDateTime();
                    model.isactive = true;
                    model.SupplierID = int.Parse(this.txtCompany.Tag.ToString());
                    BLL.brareto_Forms forms = new BLL.brareto_Forms();
                    // A non-null Tag marks the slip as saved. btnPrint_Click refuses to print
                    // while it is null, and it holds the key passed to DataChange and PrintReport.
                    this.btnPrint.Tag = forms.Add(model);
                    MessageBox.Show(LoadXML.UiMsg_MsgSaveSuccess, LoadXML.UiMsg_MsgTitle);
                    // Runs after the success box is closed, so the banner grid updates only then.
                    this.DataChange(this.btnPrint.Tag.ToString());
                    this.btnPrint.Enabled = true;
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message);
            }
        }

        /// <summary>
        /// Returns false when a required field is blank, or when the user cancels the unit picker
        /// that opens for an unchosen count unit.
        /// </summary>
        private bool CheckForm()
        {
            if ((((this.txtGoodsName.Text.Trim().Length == 0) || (this.txtCompany.Text.Trim().Length == 0)) || ((this.txtCount.Text.Trim().Length == 0) || (this.txtTotalW.Text.Trim().Length == 0))) || ((this.txtUnitW.Text.Trim().Length == 0) || (this.lblCUnit.Text.Trim().Length == 0)))
            {
                MessageBox.Show(LoadXML.UiFrm_FormIsEmpty, LoadXML.UiMsg_MsgTitle);
                return false;
            }
            // "[ ]" is the placeholder for no unit chosen. It passes the blank test above because
            // it is not empty after trimming.
            if ((this.lblCUnit.Text.Length == 0) || this.lblCUnit.Text.Equals("[ ]"))
            {
                MessageBox.Show(LoadXML.UiFrm_SelectUnit, LoadXML.UiMsg_MsgTitle);
                // Choosing a unit here changes lblCUnit, which fires lblTextChanage and updates
                // the combined unit in label2.
                unitSelectFrm frm = new unitSelectFrm();
                if (frm.ShowDialog() == DialogResult.OK)
                {
                    this.lblCUnit.Text = frm.Unit.UnitDesc;
                }
                else
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Fills the date, company, banner, footer and captions, then wires the unit labels and
        /// applies the localized texts.
        /// </summary>
        private void countingFrm_Load(object sender, EventArgs e)
        {
            this.lblDateTime.Text = new BLL.brareto_BasicSettings().GetDateTime().ToString("yyyy-MM-dd");
            BLL.brareto_BasicSettings settings = new BLL.brareto_BasicSettings();
            this.bs = settings.GetModelByUserName(LoginUser.GetLoginUser().GetUser().UserName);
            this.lblCompany.Text = this.bs.Company;
            this.lblBanner.Text = this.bs.FormBanner;
            // The settings list is read by fixed index. It must hold at least 23 entries, because
            // LoadLetter reads index 22.
            this.label14.Text = InterfaceSettings.GetInterfaceSettings().GetInterFaceSettingsList()[8].NewDesc;
            this.label1.Text = InterfaceSettings.GetInterfaceSettings().GetInterFaceSettingsList()[0].NewDesc;
            this.label7.Text = InterfaceSettings.GetInterfaceSettings().GetInterFaceSettingsList()[7].NewDesc;
            // Same Tag rule as in saving. The caption follows the net or gross choice made by a
            // setter before the form loads.
            if ((this.txtTotalW.Tag != null) && this.txtTotalW.Tag.ToString().ToLower().Equals("suttle"))
            {
                this.label6.Text = InterfaceSettings.GetInterfaceSettings().GetInterFaceSettingsList()[3].NewDesc;
            }
            else
            {
                this.label6.Text = InterfaceSettings.GetInterfaceSettings().GetInterFaceSettingsList()[1].NewDesc;
            }
            this.label8.Text = InterfaceSettings.GetInterfaceSettings().GetInterFaceSettingsList()[4].NewDesc;
            this.label9.Text = InterfaceSettings.GetInterfaceSettings().GetInterFaceSettingsList()[18].NewDesc;
            this.lblFormsBottom.Text = this.bs.FormBottom;
            this.lblUnit.Text = InterfaceSettings.GetInterfaceSettings().GetInterFaceSettingsList()[11].NewDesc;
            // Wired here rather than in the designer so FormIsShowInfo can detach them for
            // read-only display.
            this.lblCUnit.Click += new EventHandler(this.lblCUnit_Click);
            this.lblCUnit.MouseEnter += new EventHandler(this.lblCUnit_MouseEnter);
            this.lblCUnit.MouseLeave += new EventHandler(this.lblCUnit_MouseLeave);
            this.lblWeightUnit.Click += new EventHandler(this.lblCUnit_Click);
            this.lblWeightUnit.MouseEnter += new EventHandler(this.lblCUnit_MouseEnter);
            this.lblWeightUnit.MouseLeave += new EventHandler(this.lblCUnit_MouseLeave);
            // Runs last, so its title and button texts replace the designer defaults.
            this.LoadLetter();
        }

        /// <summary>
        /// Reloads the saved row by its key, limited to active rows, and hands the resulting
        /// DataSet to the banner form's grid.
        /// </summary>
        private void DataChange(string ID)
        {
            // The ID is embedded in a filter string, so single quotes are doubled to keep it a
            // literal.
            DataSet gridviewDs = new BLL.brareto_Forms().GetList(1, " ID = '" + ID.Replace("'", "''") + "' and A.isactive =1 ", " formid ");
            // Only the first open form named frmbanner, matched case-insensitively, receives the
            // new row.
            foreach (Form frm in Application.OpenForms)
            {
                if (frm.Name.ToLower() == "frmbanner")
                {
                    ((FrmBanner) frm).DataGridViewAddForms(gridviewDs, "all", false);
                    break;
                }
            }
        }

        /// <summary>
        /// Call this after Load has run. Load attaches the unit label handlers and sets lblDateTime
        /// to today, so calling this earlier would let Load re-add the handlers and overwrite the
        /// slip's date.
        /// </summary>
        public void FormIsShowInfo()
        {
            // Print is enabled without checking the Tag. btnPrint_Click still refuses to print
            // unless BtnPrintTag was set.
            this.btnSave.Enabled = false;
            this.btnPrint.Enabled = true;
            this.lblCUnit.MouseEnter -= new EventHandler(this.lblCUnit_MouseEnter);
            this.lblCUnit.MouseLeave -= new EventHandler(this.lblCUnit_MouseLeave);
            // The goods and supplier click pickers were attached in InitializeComponent. Removing
            // them keeps the ids in the Tags unchanged.
            this.txtCompany.MouseClick -= new MouseEventHandler(this.txtCompany_MouseClick);
            this.txtGoodsName.MouseClick -= new MouseEventHandler(this.txtGoodsName_MouseClick);
            this.lblCUnit.Click -= new EventHandler(this.lblCUnit_Click);
            this.lblWeightUnit.Click -= new EventHandler(this.lblCUnit_Click);
            this.lblWeightUnit.MouseEnter -= new EventHandler(this.lblCUnit_MouseEnter);
            this.lblWeightUnit.MouseLeave -= new EventHandler(this.lblCUnit_MouseLeave);
            // The goods, supplier and material boxes are already read-only from the designer.
            // These three are the only editable ones.
            this.txtCount.ReadOnly = true;
            this.txtTotalW.ReadOnly = true;
            this.txtUnitW.ReadOnly = true;
            this.lblDateTime.Text = this.datetime.ToString("yyyy-MM-dd");
        }

        /// <summary>
        /// Reads the meter number from XML/COMSet.xml under the startup folder. A missing file or a
        /// non-numeric MeterID throws, which the save handler reports.
        /// </summary>
        private int GetMeterID()
        {
            XmlDocument document = new XmlDocument();
            document.Load(Application.StartupPath + "/XML/COMSet.xml");
            // The bare name matches only a direct child of the root element, so MeterID must sit
            // one level below it.
            return int.Parse(document.DocumentElement.SelectSingleNode("MeterID").InnerText.Trim());
        }

        /// <summary>
        /// Lays out the designer controls. Print starts disabled, and both unit labels start as "[
        /// ]" with lblTextChanage on their TextChanged. Load and LoadLetter later replace most of
        /// these captions.
        /// </summary>
        private void InitializeComponent()
        {
            ComponentResourceManager manager = new ComponentResourceManager(typeof(countingFrm));
            this.panel1 = new Panel();
            this.btnExit = new Button();
            this.btnPrint = new Button();
            this.btnSave = new Button();
            this.panel2 = new Panel();
            this.lblBunit = new Label();
            this.lblFormID = new Label();
            this.lblFormsBottom = new Label();
            this.lblUnit = new Label();
            this.lblDate = new Label();
            this.lblOperator = new Label();
            this.label14 = new Label();
            this.lblDateTime = new Label();
            this.lblBanner = new Label();
            this.lblCompany = new Label();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.lblWeightUnit = new Label();
            this.lblMaterial = new Label();
            this.label1 = new Label();
            this.label6 = new Label();
            this.label8 = new Label();
            this.label9 = new Label();
            this.txtGoodsName = new TextBox();
            this.label7 = new Label();
            this.txtCompany = new TextBox();
            this.txtMaterial = new TextBox();
            this.txtCount = new TextBox();
            this.txtTotalW = new TextBox();
            this.txtUnitW = new TextBox();
            this.lblCUnit = new Label();
            this.label2 = new Label();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            base.SuspendLayout();
            this.panel1.Controls.Add(this.btnExit);
            this.panel1.Controls.Add(this.btnPrint);
            this.panel1.Controls.Add(this.btnSave);
            this.panel1.Location = new Point(541, 12);
            this.panel1.Name = "panel1";
            this.panel1.Size = new Size(166, 302);
            this.panel1.TabIndex = 0;
            this.btnExit.BackColor = SystemColors.Control;
            this.btnExit.FlatStyle = FlatStyle.Flat;
            this.btnExit.Location = new Point(3, 235);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new Size(160, 49);
            this.btnExit.TabIndex = 10;
            this.btnExit.Text = "退出";
            this.btnExit.UseVisualStyleBackColor = false;
            this.btnExit.Click += new EventHandler(this.btnExit_Click);
            this.btnPrint.BackColor = SystemColors.Control;
            this.btnPrint.Enabled = false;
            this.btnPrint.FlatStyle = FlatStyle.Flat;
            this.btnPrint.Location = new Point(6, 120);
            this.btnPrint.Name = "btnPrint";
            this.btnPrint.Size = new Size(160, 49);
            this.btnPrint.TabIndex = 8;
            this.btnPrint.Text = "打印";
            this.btnPrint.UseVisualStyleBackColor = false;
            this.btnPrint.Click += new EventHandler(this.btnPrint_Click);
            this.btnSave.BackColor = SystemColors.Control;
            this.btnSave.FlatStyle = FlatStyle.Flat;
            this.btnSave.Location = new Point(3, 5);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new Size(160, 49);
            this.btnSave.TabIndex = 7;
            this.btnSave.Text = "保存";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new EventHandler(this.btnSave_Click);
            this.panel2.BackColor = SystemColors.Info;
            this.panel2.BorderStyle = BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.lblBunit);
            this.panel2.Controls.Add(this.lblFormID);
            this.panel2.Controls.Add(this.lblFormsBottom);
            this.panel2.Controls.Add(this.lblUnit);
            this.panel2.Controls.Add(this.lblDate);
            this.panel2.Controls.Add(this.lblOperator);
            this.panel2.Controls.Add(this.label14);
            this.panel2.Controls.Add(this.lblDateTime);
            this.panel2.Controls.Add(this.lblBanner);
            this.panel2.Controls.Add(this.lblCompany);
            this.panel2.Controls.Add(this.tableLayoutPanel1);
            this.panel2.Location = new Point(4, 12);
            this.panel2.Name = "panel2";
            this.panel2.Size = new Size(533, 302);
            this.panel2.TabIndex = 4;
            this.lblBunit.AutoSize = true;
            this.lblBunit.Location = new Point(448, 75);
            this.lblBunit.Name = "lblBunit";
            this.lblBunit.Size = new Size(0, 12);
            this.lblBunit.TabIndex = 26;
            this.lblFormID.AutoSize = true;
            this.lblFormID.Location = new Point(20, 59);
            this.lblFormID.Name = "lblFormID";
            this.lblFormID.Size = new Size(0, 12);
            this.lblFormID.TabIndex = 25;
            this.lblFormsBottom.AutoSize = true;
            this.lblFormsBottom.Location = new Point(16, 190);
            this.lblFormsBottom.Name = "lblFormsBottom";
            this.lblFormsBottom.Size = new Size(0, 12);
            this.lblFormsBottom.TabIndex = 24;
            this.lblUnit.AutoSize = true;
            this.lblUnit.Location = new Point(388, 75);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new Size(35, 12);
            this.lblUnit.TabIndex = 22;
            this.lblUnit.Text = "单位:";
            this.lblDate.AutoSize = true;
            this.lblDate.Location = new Point(16, 76);
            this.lblDate.Name = "lblDate";
            this.lblDate.Size = new Size(59, 12);
            this.lblDate.TabIndex = 21;
            this.lblDate.Text = "过秤时间:";
            this.lblOperator.AutoSize = true;
            this.lblOperator.Location = new Point(447, 210);
            this.lblOperator.Name = "lblOperator";
            this.lblOperator.Size = new Size(29, 12);
            this.lblOperator.TabIndex = 20;
            this.lblOperator.Text = "张三";
            this.label14.AutoSize = true;
            this.label14.Location = new Point(388, 210);
            this.label14.Name = "label14";
            this.label14.Size = new Size(53, 12);
            this.label14.TabIndex = 16;
            this.label14.Text = "操作员：";
            this.lblDateTime.AutoSize = true;
            this.lblDateTime.Location = new Point(106, 77);
            this.lblDateTime.Name = "lblDateTime";
            this.lblDateTime.Size = new Size(65, 12);
            this.lblDateTime.TabIndex = 3;
            this.lblDateTime.Text = "2009-08-06";
            this.lblBanner.AutoSize = true;
            this.lblBanner.Font = new Font("宋体", 14f, FontStyle.Bold);
            this.lblBanner.Location = new Point(203, 49);
            this.lblBanner.Name = "lblBanner";
            this.lblBanner.Size = new Size(109, 19);
            this.lblBanner.TabIndex = 2;
            this.lblBanner.Text = "物品秤数单";
            this.lblCompany.AutoSize = true;
            this.lblCompany.Font = new Font("宋体", 14f, FontStyle.Bold);
            this.lblCompany.Location = new Point(174, 22);
            this.lblCompany.Name = "lblCompany";
            this.lblCompany.Size = new Size(169, 19);
            this.lblCompany.TabIndex = 1;
            this.lblCompany.Text = "示例科技公司";
            this.tableLayoutPanel1.CellBorderStyle = TableLayoutPanelCellBorderStyle.Single;
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 41.5f));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 58.5f));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 94f));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 118f));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Absolute, 113f));
            this.tableLayoutPanel1.Controls.Add(this.lblWeightUnit, 4, 0);
            this.tableLayoutPanel1.Controls.Add(this.lblMaterial, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label6, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.label8, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.label9, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.txtGoodsName, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label7, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.txtCompany, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.txtMaterial, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtCount, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.txtTotalW, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.txtUnitW, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.lblCUnit, 4, 1);
            this.tableLayoutPanel1.Controls.Add(this.label2, 4, 2);
            this.tableLayoutPanel1.Location = new Point(14, 94);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 49.18033f));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 50.81967f));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 26f));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Absolute, 20f));
            this.tableLayoutPanel1.Size = new Size(506, 93);
            this.tableLayoutPanel1.TabIndex = 0;
            this.lblWeightUnit.AutoSize = true;
            this.lblWeightUnit.Location = new Point(401, 11);
            this.lblWeightUnit.Margin = new Padding(10, 10, 0, 0);
            this.lblWeightUnit.Name = "lblWeightUnit";
            this.lblWeightUnit.Size = new Size(23, 12);
            this.lblWeightUnit.TabIndex = 26;
            this.lblWeightUnit.Text = "[ ]";
            this.lblWeightUnit.TextChanged += new EventHandler(this.lblTextChanage);
            this.lblMaterial.AutoSize = true;
            this.lblMaterial.Location = new Point(4, 32);
            this.lblMaterial.Name = "lblMaterial";
            this.lblMaterial.Padding = new Padding(8);
            this.lblMaterial.Size = new Size(57, 28);
            this.lblMaterial.TabIndex = 26;
            this.lblMaterial.Text = "品  名";
            this.label1.AutoSize = true;
            this.label1.Location = new Point(4, 1);
            this.label1.Name = "label1";
            this.label1.Padding = new Padding(8);
            this.label1.Size = new Size(57, 28);
            this.label1.TabIndex = 0;
            this.label1.Text = "品  名";
            this.label6.AutoSize = true;
            this.label6.Location = new Point(180, 1);
            this.label6.Name = "label6";
            this.label6.Padding = new Padding(8);
            this.label6.Size = new Size(57, 28);
            this.label6.TabIndex = 2;
            this.label6.Text = "总重量";
            this.label8.AutoSize = true;
            this.label8.Location = new Point(180, 32);
            this.label8.Name = "label8";
            this.label8.Padding = new Padding(8);
            this.label8.Size = new Size(57, 28);
            this.label8.TabIndex = 4;
            this.label8.Text = "数  量";
            this.label9.AutoSize = true;
            this.label9.Location = new Point(180, 65);
            this.label9.Name = "label9";
            this.label9.Padding = new Padding(8);
            this.label9.Size = new Size(69, 27);
            this.label9.TabIndex = 5;
            this.label9.Text = "单位重量";
            this.txtGoodsName.BackColor = SystemColors.Window;
            this.txtGoodsName.Location = new Point(77, 4);
            this.txtGoodsName.Name = "txtGoodsName";
            this.txtGoodsName.ReadOnly = true;
            this.txtGoodsName.Size = new Size(96, 21);
            this.txtGoodsName.TabIndex = 1;
            this.txtGoodsName.MouseClick += new MouseEventHandler(this.txtGoodsName_MouseClick);
            this.label7.AutoSize = true;
            this.label7.Location = new Point(4, 65);
            this.label7.Name = "label7";
            this.label7.Padding = new Padding(8);
            this.label7.Size = new Size(57, 27);
            this.label7.TabIndex = 3;
            this.label7.Text = "供应商";
            this.txtCompany.BackColor = SystemColors.Window;
            this.txtCompany.Location = new Point(77, 68);
            this.txtCompany.Name = "txtCompany";
            this.txtCompany.ReadOnly = true;
            this.txtCompany.Size = new Size(96, 21);
            this.txtCompany.TabIndex = 2;
            this.txtCompany.MouseClick += new MouseEventHandler(this.txtCompany_MouseClick);
            this.txtMaterial.BackColor = SystemColors.Window;
            this.txtMaterial.Location = new Point(77, 35);
            this.txtMaterial.Name = "txtMaterial";
            this.txtMaterial.ReadOnly = true;
            this.txtMaterial.Size = new Size(96, 21);
            this.txtMaterial.TabIndex = 27;
            this.txtCount.Location = new Point(277, 37);
            this.txtCount.Margin = new Padding(5);
            this.txtCount.Name = "txtCount";
            this.txtCount.Size = new Size(108, 21);
            this.txtCount.TabIndex = 4;
            this.txtTotalW.Location = new Point(277, 6);
            this.txtTotalW.Margin = new Padding(5);
            this.txtTotalW.Name = "txtTotalW";
            this.txtTotalW.Size = new Size(108, 21);
            this.txtTotalW.TabIndex = 3;
            this.txtUnitW.Location = new Point(275, 68);
            this.txtUnitW.Name = "txtUnitW";
            this.txtUnitW.Size = new Size(110, 21);
            this.txtUnitW.TabIndex = 5;
            this.lblCUnit.AutoSize = true;
            this.lblCUnit.Location = new Point(401, 42);
            this.lblCUnit.Margin = new Padding(10, 10, 0, 0);
            this.lblCUnit.Name = "lblCUnit";
            this.lblCUnit.Size = new Size(23, 12);
            this.lblCUnit.TabIndex = 6;
            this.lblCUnit.Text = "[ ]";
            this.lblCUnit.TextChanged += new EventHandler(this.lblTextChanage);
            this.label2.AutoSize = true;
            this.label2.Location = new Point(396, 75);
            this.label2.Margin = new Padding(5, 10, 0, 0);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0, 12);
            this.label2.TabIndex = 28;
            base.AutoScaleDimensions = new SizeF(6f, 12f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = SystemColors.Control;
            base.ClientSize = new Size(710, 320);
            base.Controls.Add(this.panel2);
            base.Controls.Add(this.panel1);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.Icon = (Icon) manager.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "countingFrm";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "计数";
            this.panel1.ResumeLayout(false);
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            base.ResumeLayout(false);
        }

        /// <summary>
        /// Sets the window title, the button texts, the date caption and the material caption. They
        /// come from LoadXML and from settings indexes 14 and 22.
        /// </summary>
        private void LoadLetter()
        {
            this.Text = InterfaceSettings.GetInterfaceSettings().GetInterFaceSettingsList()[14].NewDesc;
            this.btnSave.Text = LoadXML.UiBtn_Save;
            this.btnPrint.Text = LoadXML.UiBtn_Print;
            this.btnExit.Text = LoadXML.UiBtn_Exit;
            this.lblDate.Text = LoadXML.UiFrm_FormsTime;
            this.lblMaterial.Text = InterfaceSettings.GetInterfaceSettings().GetInterFaceSettingsList()[22].NewDesc;
        }

        /// <summary>
        /// Shared by both unit labels, so the chosen unit is written to whichever label was
        /// clicked.
        /// </summary>
        private void lblCUnit_Click(object sender, EventArgs e)
        {
            // Cancelling the picker leaves the label's current text in place.
            unitSelectFrm frm = new unitSelectFrm();
            if (frm.ShowDialog() == DialogResult.OK)
            {
                ((Label) sender).Text = frm.Unit.UnitDesc;
            }
        }

        /// <summary>
        /// The border on hover signals that the label is clickable. FormIsShowInfo detaches this
        /// handler.
        /// </summary>
        private void lblCUnit_MouseEnter(object sender, EventArgs e)
        {
            Label label = (Label) sender;
            label.BorderStyle = BorderStyle.FixedSingle;
        }

        private void lblCUnit_MouseLeave(object sender, EventArgs e)
        {
            Label label = (Label) sender;
            label.BorderStyle = BorderStyle.None;
        }

        /// <summary>
        /// Fired by both unit labels, so the combined unit tracks whichever one changes.
        /// </summary>
        private void lblTextChanage(object sender, EventArgs e)
        {
            // label2 shows weight unit over count unit only once both have been picked. For
            // example, "kg" and "pcs" give "kg/pcs"; otherwise it is cleared.
            if (((this.lblCUnit.Text.Length != 0) && (this.lblWeightUnit.Text.Length != 0)) && ((this.lblCUnit.Text != "[ ]") && (this.lblWeightUnit.Text != "[ ]")))
            {
                this.label2.Text = this.lblWeightUnit.Text + "/" + this.lblCUnit.Text;
            }
            else
            {
                this.label2.Text = "";
            }
        }

        /// <summary>
        /// Lets a caller showing a saved slip mark it as printable without saving again.
        /// </summary>
        public string BtnPrintTag
        {
            set
            {
                this.btnPrint.Tag = value;
            }
        }

        /// <summary>
        /// Opens the supplier picker. The name goes to the text box and SupplierID to its Tag,
        /// which btnSave_Click parses.
        /// </summary>
        private void txtCompany_MouseClick(object sender, MouseEventArgs e)
        {
            supplierFrm frm = new supplierFrm();
            if (System.Windows.Forms.DialogResult.OK == frm.ShowDialog())
            {
                Model.brareto_Supplier supplier = frm.Supplier;
                this.txtCompany.Text = supplier.Supplier;
                this.txtCompany.Tag = supplier.SupplierID;
            }
        }

        /// <summary>
        /// Opens the goods picker. It fills the name, the material, the GoodsID Tag and the sort id
        /// that are all used on save.
        /// </summary>
        private void txtGoodsName_MouseClick(object sender, MouseEventArgs e)
        {
            goodsFrm frm = new goodsFrm();
            if (System.Windows.Forms.DialogResult.OK == frm.ShowDialog())
            {
                Model.brareto_Goods goods = frm.Goods;
                this.txtGoodsName.Text = goods.GoodsDesc;
                this.txtMaterial.Text = goods.Material;
                this.txtGoodsName.Tag = goods.GoodsID;
                // Kept in a field because the sort id has no control of its own and is needed only
                // when saving.
                this.GoodsSortID = int.Parse(goods.SortID.ToString());
            }
        }

        /// <summary>
        /// Sets the date that FormIsShowInfo shows. Load does not read it.
        /// </summary>
        public DateTime Datetime
        {
            set
            {
                this.datetime = value;
            }
        }

        /// <summary>
        /// Sets only the displayed material. It is not part of the saved model.
        /// </summary>
        public string GoodsMaterial
        {
            set
            {
                this.txtMaterial.Text = value;
            }
        }

        /// <summary>
        /// Sets the text alone. The Tag that saving parses is not touched, so saving still needs
        /// the goods picker.
        /// </summary>
        public string GoodsName
        {
            set
            {
                this.txtGoodsName.Text = value;
            }
        }

        /// <summary>
        /// Sets the text alone. The supplier id Tag that saving parses is left unchanged.
        /// </summary>
        public string Company
        {
            set
            {
                this.txtCompany.Text = value;
            }
        }

        /// <summary>
        /// Marks the total as gross weight and switches its caption to match.
        /// </summary>
        public string GrossW
        {
            // Uses caption index 1, the same one Load picks when the Tag is not "Suttle".
            set
            {
                this.txtTotalW.Text = value;
                this.txtTotalW.Tag = "GrossW";
                this.label6.Text = InterfaceSettings.GetInterfaceSettings().GetInterFaceSettingsList()[1].NewDesc;
            }
        }

        public string LblFormID
        {
            set
            {
                // Shown with an "NO." prefix, for example "NO.123".
                this.lblFormID.Text = "NO." + value;
            }
        }

        /// <summary>
        /// This text is saved as the model's UserName.
        /// </summary>
        public string Operator
        {
            set
            {
                this.lblOperator.Text = value;
            }
        }

        /// <summary>
        /// Marks the total as net weight. The "Suttle" Tag is what saving and Load test for.
        /// </summary>
        public string SuttleW
        {
            // Uses caption index 3, the same net caption Load picks for this Tag.
            set
            {
                this.txtTotalW.Text = value;
                this.txtTotalW.Tag = "Suttle";
                this.label6.Text = InterfaceSettings.GetInterfaceSettings().GetInterFaceSettingsList()[3].NewDesc;
            }
        }

        public string Unitw
        {
            set
            {
                // Splits the stored unit weight back into its parts. For example, "0.25kg/pcs"
                // gives txtUnitW "0.25", s "kg/pcs", lblWeightUnit "kg" and label2 "kg/pcs". Only
                // the first run of each character class is kept.
                this.txtUnitW.Text = Regex.Match(value, @"[.+\d+-]+").Value;
                // Matches the first run of characters other than dot, plus, minus and digits. For
                // example, "-1.5g/pcs" gives "g/pcs" here and "-1.5" above.
                string s = Regex.Match(value, @"[^.+\d+-]+").Value;
                // Takes the first run before a "/" or ".". For example, "g/pcs" gives "g".
                this.lblWeightUnit.Text = Regex.Match(s, @"[^/.]+").Value;
                // Set label2 only after lblWeightUnit. Changing lblWeightUnit fires
                // lblTextChanage, which would rebuild or blank label2; writing it last keeps the
                // full stored unit text.
                this.label2.Text = s;
            }
        }


        /// <summary>
        /// Writes the same unit to both lblBunit and lblCUnit. To keep Unitw's full label2 text,
        /// call this before Unitw, because Unitw writes label2 last.
        /// </summary>
        public string CUnit
        {
            set
            {
                // Assigning lblCUnit fires lblTextChanage. That rebuilds label2 from the current
                // weight unit and may overwrite what Unitw set.
                this.lblBunit.Text = this.lblCUnit.Text = value;
            }
        }

        /// <summary>
        /// This text is parsed as a decimal on save, so non-numeric text makes the save fail.
        /// </summary>
        public string Count
        {
            set
            {
                this.txtCount.Text = value;
            }
        }
    }
}
