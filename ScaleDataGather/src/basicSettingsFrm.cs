using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ScaleDataGather.BLL;
using ScaleDataGather.Model;

namespace ScaleDataGather
{
    /// <summary>
    /// 基本设置：当前用户的 BasicSettings（保存后刷新缓存）、数据输出与实时打印设置（OperationXML 的设置文件）、打印模板
    /// </summary>
    public class basicSettingsFrm : Form
    {
        private Model.brareto_BasicSettings bs;
        private TableLayoutPanel tlp = new TableLayoutPanel();
        private TextBox txtCompany = new TextBox { Name = "txtCompany" };
        private TextBox txtFormBanner = new TextBox { Name = "txtFormBanner" };
        private TextBox txtFormBottom = new TextBox { Name = "txtFormBottom" };
        private ComboBox cboUnit = new ComboBox { Name = "cboUnit", DropDownStyle = ComboBoxStyle.DropDownList };
        private TextBox txtHighValue = new TextBox { Name = "txtHighValue" };
        private TextBox txtLowValue = new TextBox { Name = "txtLowValue" };
        private CheckBox chkAlarm = new CheckBox { Name = "chkAlarm", Text = LoadXML.UiLbl_Alarm1 };
        private TextBox txtLingPath = new TextBox { Name = "txtLingPath" };
        private ComboBox cboTemplates = new ComboBox { Name = "cboTemplates", DropDownStyle = ComboBoxStyle.DropDownList };
        private Button btnAddTemplate = new Button { Text = LoadXML.UiBtn_Add };
        private Button btnEditTemplate = new Button { Text = LoadXML.UiTemplate_TemplateSetting, AutoSize = true };
        private CheckBox chkDataOut = new CheckBox { Name = "chkDataOut", Text = LoadXML.UiLbl_chkDataOutFile, AutoSize = true };
        private TextBox txtDataOutFile = new TextBox { Name = "txtDataOutFile" };
        private CheckBox chkRealPrint = new CheckBox { Name = "chkRealPrint", Text = LoadXML.UiFrm_IsRealPrint, AutoSize = true };

        public basicSettingsFrm()
        {
            tlp.Dock = DockStyle.Top;
            tlp.AutoSize = true;
            tlp.ColumnCount = 3;
            tlp.Padding = new Padding(10);
            AddRow(LoadXML.UiLbl_CompanyName, txtCompany);
            AddRow(LoadXML.UiLbl_FormBanner, txtFormBanner);
            AddRow(LoadXML.UiLbl_FormBottom, txtFormBottom);
            // Entry 11 of the interface settings is the unit caption.
            AddRow(new BLL.brareto_InterfaceSetting().GetModelList("")[11].NewDesc, cboUnit);
            AddRow(LoadXML.FrmPrompt_WeightLimit1, txtHighValue);
            AddRow(LoadXML.FrmPrompt_WeightLimit2, txtLowValue);
            AddRow(LoadXML.UiLbl_Alarm, chkAlarm);
            AddRow(LoadXML.UiLbl_LingPath, txtLingPath);
            AddRow(LoadXML.UiFrm_SelectPrintModel, cboTemplates);
            // templatesFrm is opened from here only: a new template, or the chosen one.
            FlowLayoutPanel flpTemplate = new FlowLayoutPanel { AutoSize = true };
            flpTemplate.Controls.Add(btnAddTemplate);
            flpTemplate.Controls.Add(btnEditTemplate);
            AddRow("", flpTemplate);
            AddRow(LoadXML.UiTP_tpDataOut, chkDataOut);
            AddRow(LoadXML.UiLbl_chkDataOutFilePath, txtDataOutFile);
            AddRow("", chkRealPrint);
            btnAddTemplate.Click += new EventHandler(btnTemplate_Click);
            btnEditTemplate.Click += new EventHandler(btnTemplate_Click);

            Button btnSave = new Button { Text = LoadXML.UiBtn_Save };
            Button btnClose = new Button { Text = LoadXML.UiBtn_Close, DialogResult = DialogResult.Cancel };
            btnSave.Click += new EventHandler(btnSave_Click);
            FlowLayoutPanel flp = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 35, FlowDirection = FlowDirection.RightToLeft };
            flp.Controls.Add(btnClose);
            flp.Controls.Add(btnSave);

            this.Controls.Add(tlp);
            this.Controls.Add(flp);
            this.CancelButton = btnClose;
            this.Name = "basicSettingsFrm";
            this.Text = LoadXML.UiFrm_BasicSettingsFrmTitle;
            this.ClientSize = new Size(480, 440);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += new EventHandler(basicSettingsFrm_Load);
        }

        private void AddRow(string caption, Control control)
        {
            int row = tlp.Controls.Count / 2;
            if (control is TextBox || control is ComboBox) control.Width = 300;
            tlp.Controls.Add(new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left }, 0, row);
            tlp.Controls.Add(control, 1, row);
        }

        private void basicSettingsFrm_Load(object sender, EventArgs e)
        {
            bs = new BLL.brareto_BasicSettings().GetModelByUserName(LoginUser.GetLoginUser().GetUser().UserName);
            txtCompany.Text = bs.Company;
            txtFormBanner.Text = bs.FormBanner;
            txtFormBottom.Text = bs.FormBottom;
            txtHighValue.Text = bs.HighValue;
            txtLowValue.Text = bs.LowValue;
            chkAlarm.Checked = bs.Alarm;
            txtLingPath.Text = bs.LingPath;
            cboUnit.DisplayMember = "UnitDesc";
            cboUnit.ValueMember = "UnitID";
            cboUnit.DataSource = new BLL.brareto_Sacle_Unit().GetModelList("");
            cboUnit.SelectedValue = bs.ScaleUnitID ?? -1;
            BindTemplates(bs.Templates_id);

            chkDataOut.Checked = OperationXML.IsStartDataOutFile();
            txtDataOutFile.Text = OperationXML.ReadXML(OperationXML.sSettingFile, "DataOutFile");
            chkRealPrint.Checked = OperationXML.IsRealPrint();
        }

        private void BindTemplates(int templatesID)
        {
            cboTemplates.DisplayMember = "tmpName";
            cboTemplates.ValueMember = "id";
            cboTemplates.DataSource = new BLL.brareto_templates().GetModelList("");
            cboTemplates.SelectedValue = templatesID;
        }

        //新建模板或修改所选模板
        private void btnTemplate_Click(object sender, EventArgs e)
        {
            Model.brareto_templates templates = null;
            if (sender == btnEditTemplate && cboTemplates.SelectedValue != null)
            {
                templates = new BLL.brareto_templates().GetModel(Convert.ToInt32(cboTemplates.SelectedValue));
            }
            templatesFrm frm = new templatesFrm(templates);
            if (DialogResult.OK == frm.ShowDialog())
            {
                BindTemplates(frm.Templates.id);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                bs.Company = txtCompany.Text.Trim();
                bs.FormBanner = txtFormBanner.Text.Trim();
                bs.FormBottom = txtFormBottom.Text.Trim();
                bs.HighValue = txtHighValue.Text.Trim();
                bs.LowValue = txtLowValue.Text.Trim();
                bs.Alarm = chkAlarm.Checked;
                bs.LingPath = txtLingPath.Text.Trim();
                bs.ScaleUnitID = cboUnit.SelectedValue == null ? (int?)null : Convert.ToInt32(cboUnit.SelectedValue);
                if (cboTemplates.SelectedValue != null) bs.Templates_id = Convert.ToInt32(cboTemplates.SelectedValue);
                new BLL.brareto_BasicSettings().Update(bs);
                BasicSettings.GetBasicSettings().SetBasicSettings(bs);

                string dataOutFile = txtDataOutFile.Text.Trim();
                OperationXML.UpdateXML(OperationXML.sSettingFile, "DataOut", chkDataOut.Checked.ToString());
                OperationXML.UpdateXML(OperationXML.sSettingFile, "DataOutFile", dataOutFile);
                OperationXML.UpdateXML(OperationXML.sSettingFile, "RealPrint", chkRealPrint.Checked.ToString());
                // Readings are written only to a file that exists, so the chosen file is made here.
                if (chkDataOut.Checked && dataOutFile.Length > 0)
                {
                    File.AppendAllText(Path.Combine(Application.StartupPath, dataOutFile), "");
                }
                MessageBox.Show(LoadXML.UiMsg_MsgBasicSettingsSaveSuccess, LoadXML.UiMsg_MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Information);
            }
            catch (Exception)
            {
                MessageBox.Show(LoadXML.UiMsg_MsgBasicSettingsSaveFaile, LoadXML.UiMsg_MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
