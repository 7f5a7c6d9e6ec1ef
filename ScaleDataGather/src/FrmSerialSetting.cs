using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.IO.Ports;
using System.Text;
using System.Windows.Forms;
using ScaleDataGather.BLL;
using ScaleDataGather.Model;

namespace ScaleDataGather
{
    /// <summary>
    /// 秤配置：one scale's settings (serial line, unit, alarm limits and sound, goods and supplier
    /// of its slips). Saving writes scaleconfig\_&lt;key&gt;.ini as key=value lines, which
    /// OperationIni reads back, and puts the same Hashtable into ConfigHashTable under the key,
    /// which FrmSerialScale waits for before it works.
    /// </summary>
    public class FrmSerialSetting : Form
    {
        private string portName, key;
        private string goodsID, goodSortID, supplierID;

        private ComboBox cboBaudRate, cboStopBits, cboUnit;
        private TextBox txtHighValue, txtLowValue, txtMusic, txtGoods, txtSupplier;
        private CheckBox chkAlarm;
        private Button btnMusic, btnOrder, btnSave, btnCancel;

        public FrmSerialSetting(string portName, string key)
        {
            this.portName = portName;
            this.key = key;
            // Captions are taken by position (list[0], list[7], list[11]), so the list needs at
            // least twelve rows.
            List<Model.brareto_InterfaceSetting> list = new BLL.brareto_InterfaceSetting().GetModelList("");
            cboBaudRate = new ComboBox();
            cboStopBits = new ComboBox();
            cboUnit = new ComboBox();
            cboBaudRate.DropDownStyle = cboStopBits.DropDownStyle = cboUnit.DropDownStyle = ComboBoxStyle.DropDownList;
            // The saved config stores this item text, and ShowConfig selects by the same string,
            // so the texts must stay exactly as written.
            cboBaudRate.Items.AddRange(new object[] { "1200", "2400", "4800", "9600", "19200", "38400", "57600", "115200" });
            cboStopBits.Items.AddRange(new object[] { "1", "1.5", "2" });
            // These defaults apply when the scale has no saved config.
            cboBaudRate.SelectedItem = "9600";
            cboStopBits.SelectedItem = "1";
            cboUnit.DisplayMember = "UnitDesc";
            // The items are unit models with UnitDesc shown, which is why ShowConfig and
            // btnSave_Click cast them back to brareto_Sacle_Unit.
            cboUnit.Items.AddRange(new BLL.brareto_Sacle_Unit().GetModelList("").ToArray());
            txtHighValue = new TextBox();
            txtLowValue = new TextBox();
            txtMusic = new TextBox();
            txtGoods = new TextBox();
            txtSupplier = new TextBox();
            // Goods and supplier are set only through the picker dialogs, which keeps the shown
            // text and the stored ids in step.
            txtGoods.ReadOnly = txtSupplier.ReadOnly = true;
            txtGoods.Click += new EventHandler(txtGoods_Click);
            txtSupplier.Click += new EventHandler(txtSupplier_Click);
            chkAlarm = new CheckBox();
            btnMusic = new Button();
            btnMusic.Text = "...";
            btnMusic.Width = 30;
            btnMusic.Click += new EventHandler(btnMusic_Click);
            btnOrder = new Button();
            btnSave = new Button();
            btnCancel = new Button();
            btnOrder.AutoSize = true;
            btnOrder.Click += new EventHandler(btnOrder_Click);
            btnSave.Click += new EventHandler(btnSave_Click);
            btnCancel.DialogResult = DialogResult.Cancel;

            TableLayoutPanel table = new TableLayoutPanel();
            table.Dock = DockStyle.Fill;
            table.ColumnCount = 3;
            // captions[i] labels inputs[i], so both arrays must keep the same length and order.
            string[] captions = { LoadXML.UiFrm_BaudRate, LoadXML.UiFrm_StopBit, list[11].NewDesc, LoadXML.FrmPrompt_WeightLimit2,
                                  LoadXML.FrmPrompt_WeightLimit1, LoadXML.UiLbl_Alarm, LoadXML.UiLbl_LingPath, list[0].NewDesc, list[7].NewDesc };
            Control[] inputs = { cboBaudRate, cboStopBits, cboUnit, txtLowValue, txtHighValue, chkAlarm, txtMusic, txtGoods, txtSupplier };
            for (int i = 0; i < inputs.Length; i++)
            {
                Label lbl = new Label();
                lbl.AutoSize = true;
                lbl.Text = captions[i];
                inputs[i].Width = 180;
                table.Controls.Add(lbl, 0, i);
                table.Controls.Add(inputs[i], 1, i);
            }
            // Row 6 is txtMusic's row, so the browse button sits beside it.
            table.Controls.Add(btnMusic, 2, 6);
            FlowLayoutPanel buttons = new FlowLayoutPanel();
            buttons.AutoSize = true;
            buttons.Controls.AddRange(new Control[] { btnOrder, btnSave, btnCancel });
            // The buttons go in the row after the last input and span all three columns.
            table.Controls.Add(buttons, 0, inputs.Length);
            table.SetColumnSpan(buttons, 3);
            this.Controls.Add(table);
            this.CancelButton = btnCancel;
            this.Name = "FrmSerialSetting";
            this.ClientSize = new Size(360, 330);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = LoadXML.UiBtn_Setting + " " + portName;
            btnOrder.Text = LoadXML.UiSerialScale_BtnOrder;
            btnSave.Text = LoadXML.UiBtn_Save;
            btnCancel.Text = LoadXML.UiBtn_Cancel;
            // When the key has no config, or an empty one, the defaults set above stay in place.
            ShowConfig(ConfigHashTable.GetConfigHashTable().GetConfigByGuid(key));
        }

        /// <summary>
        /// Shows the settings the scale already has, if any.
        /// </summary>
        private void ShowConfig(Hashtable config)
        {
            if (config == null || config.Count == 0) return;
            // Appending "" turns a missing key into "" instead of null.
            cboBaudRate.SelectedItem = config["BaudRate"] + "";
            cboStopBits.SelectedItem = config["StopBits"] + "";
            foreach (Model.brareto_Sacle_Unit unit in cboUnit.Items)
            {
                // The unit is compared as text, because the config holds UnitID as a string.
                if (unit.UnitID + "" == config["ScaleUnitID"] + "") cboUnit.SelectedItem = unit;
            }
            txtLowValue.Text = config["LowValue"] + "";
            // This key text must stay identical to the one btnSave_Click writes.
            txtHighValue.Text = config["HightValue"] + "";
            // A missing Alarm key reads as false. Text other than True or False throws
            // FormatException out of the constructor.
            chkAlarm.Checked = Convert.ToBoolean(config["Alarm"]);
            txtMusic.Text = config["Music"] + "";
            txtGoods.Text = config["GoodDesc"] + "";
            txtSupplier.Text = config["SupplierDesc"] + "";
            // The ids are kept as strings, so an unchanged config is saved back exactly as it was.
            goodsID = config["Goods"] + "";
            goodSortID = config["GoodSortID"] + "";
            supplierID = config["Supplier"] + "";
        }

        private void txtGoods_Click(object sender, EventArgs e)
        {
            goodsFrm frm = new goodsFrm();
            if (DialogResult.OK == frm.ShowDialog())
            {
                txtGoods.Text = frm.Goods.GoodsDesc;
                goodsID = frm.Goods.GoodsID + "";
                // The goods sort id is taken together with the goods, so the two always come from
                // the same pick.
                goodSortID = frm.Goods.SortID + "";
            }
        }

        private void txtSupplier_Click(object sender, EventArgs e)
        {
            supplierFrm frm = new supplierFrm();
            if (DialogResult.OK == frm.ShowDialog())
            {
                txtSupplier.Text = frm.Supplier.Supplier;
                supplierID = frm.Supplier.SupplierID + "";
            }
        }

        private void btnMusic_Click(object sender, EventArgs e)
        {
            OpenFileDialog dialog = new OpenFileDialog();
            if (dialog.ShowDialog() == DialogResult.OK)
            {
                txtMusic.Text = dialog.FileName;
            }
        }

        /// <summary>
        /// Sends the command chosen in FrmOrder to the scale on this port, with the line settings
        /// shown here.
        /// </summary>
        private void btnOrder_Click(object sender, EventArgs e)
        {
            try
            {
                FrmOrder frm = new FrmOrder(new Model.Scale());
                if (frm.ShowDialog() != DialogResult.OK) return;
                // The port is opened only for this write and disposed afterwards. If the port is
                // already open elsewhere, Open throws, and the error is shown below.
                using (SerialPort port = new SerialPort(portName, int.Parse(cboBaudRate.Text)))
                {
                    // The index follows the item order "1", "1.5", "2", so reorder both together.
                    port.StopBits = new StopBits[] { StopBits.One, StopBits.OnePointFive, StopBits.Two }[cboStopBits.SelectedIndex];
                    port.Open();
                    port.Write(frm.Order.Value);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, LoadXML.UiMsg_MsgTitle);
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Every slip the scale saves takes its goods, group, supplier and unit from here.
            if (txtGoods.Text.Length == 0 || txtSupplier.Text.Length == 0 || cboUnit.SelectedItem == null)
            {
                MessageBox.Show(LoadXML.UiFrm_FormIsEmpty, LoadXML.UiMsg_MsgTitle);
                return;
            }
            try
            {
                Hashtable config = new Hashtable();
                // Every value is stored as text, and ShowConfig reads them back the same way.
                config["BaudRate"] = cboBaudRate.Text;
                config["StopBits"] = cboStopBits.Text;
                config["ScaleUnitID"] = ((Model.brareto_Sacle_Unit)cboUnit.SelectedItem).UnitID + "";
                config["LowValue"] = txtLowValue.Text.Trim();
                config["HightValue"] = txtHighValue.Text.Trim();
                // A bool plus "" gives "True" or "False", which Convert.ToBoolean in ShowConfig
                // parses.
                config["Alarm"] = chkAlarm.Checked + "";
                config["Music"] = txtMusic.Text.Trim();
                config["GoodDesc"] = txtGoods.Text;
                config["SupplierDesc"] = txtSupplier.Text;
                config["Goods"] = goodsID;
                config["GoodSortID"] = goodSortID;
                config["Supplier"] = supplierID;
                // The same path OperationIni reads and FrmSerialScale deletes on close.
                string file = Application.StartupPath + "/scaleconfig/_" + key + ".ini";
                // Creates the scaleconfig folder on first save and does nothing if it already
                // exists.
                Directory.CreateDirectory(Path.GetDirectoryName(file));
                StringBuilder ini = new StringBuilder();
                // Hashtable order is unspecified, so the line order in the file can vary. Readers
                // must match lines by key.
                foreach (DictionaryEntry item in config)
                {
                    ini.AppendLine(item.Key + "=" + item.Value);
                }
                // Replaces the whole file, so keys dropped from config disappear from it.
                File.WriteAllText(file, ini.ToString());
                // The in-memory config is replaced only after the file write succeeds, so a write
                // error leaves it unchanged.
                ConfigHashTable.GetConfigHashTable().SetConfig(key, config);
                // Closes the dialog with OK. On an error the form stays open for another try.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, LoadXML.UiMsg_MsgTitle);
            }
        }
    }
}
