/*
 * Runs one borderless floating window for a single serial-port scale. The constructor registers
 * the port, sets default line settings and looks up the meter type; Load then keeps showing the
 * settings dialog until the shared config table holds settings for the port, and applies them.
 * Checking the work box opens the port and starts GetData on a background thread, which polls the
 * port every 500 ms, formats each reading on the UI thread by meter type, checks it against the
 * configured unit and range, and then either raises the alarm panel and ends, or saves a record
 * and adds it to the MDI parent's grid. The reader, the config table, the ini file and the
 * parent's tab and table all share one key, the field ScaleID, which holds the port name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using System.IO.Ports;
using ScaleDataGather.BLL;
using System.Threading;
using ScaleDataGather.Model;
using System.IO;

namespace ScaleDataGather
{
    public partial class FrmSerialScale : Form
    {
        /// <summary>
        /// 设备编号
        /// </summary>
        string ScaleID = "";
        /// <summary>
        /// Cursor position in client coordinates when a button went down; MouseMove drags the
        /// window by the offset from it.
        /// </summary>
        Point oldPoint = new Point(0, 0);
        bool mouseDown = false;
        /// <summary>
        /// Parsed from the constructor's text argument and copied onto every saved record.
        /// </summary>
        int?  MeterID= null;
        DataHandle handle = null;
        /// <summary>
        /// 秤号，方便记录日志
        /// </summary>
        string ScaleName = "";
        /// <summary>
        /// 计量方式
        /// </summary>
        string MeterTypeID = "";

        /// <summary>
        /// The reader running GetData; chkWork starts a new one only when none is alive, so at most
        /// one reads the port.
        /// </summary>
        Thread threadGetData;

        public FrmSerialScale(string port, string ScaleID,string MeterID)
        {
            // This is a process-wide static, so it turns off the cross-thread check for every
            // control in the application, not just this form's.
            System.Windows.Forms.Control.CheckForIllegalCrossThreadCalls = false;

            try
            {
                // The port is registered as in use first; if any later step throws, the catch adds
                // it to the blank-out list.
                Ports.GetPorts().AddWorkPort(port);
                // The field ScaleID receives the port name and is the key for all config lookups,
                // while the ScaleID argument goes to ScaleName, which is passed to the reader for
                // its logs.
                this.ScaleID = port;
                this.ScaleName = ScaleID;                
                // Because this runs inside the try, a failure at the lines above leaves the
                // controls uncreated.
                InitializeComponent();
                this.MouseDown += new MouseEventHandler(FrmSerialScale_MouseDown);
                this.MouseUp += new MouseEventHandler(FrmSerialScale_MouseUp);
                this.MouseMove += new MouseEventHandler(FrmSerialScale_MouseMove);
                // Defaults of 9600 baud, 8 data bits and one stop bit hold until LoadConfig
                // replaces stop bits and baud rate from the config.
                this.serialPort.PortName = port;
                this.serialPort.Encoding = Encoding.ASCII;
                serialPort.DataBits = 8;
                serialPort.StopBits = System.IO.Ports.StopBits.One;
                serialPort.BaudRate = 9600;
                // A read waits at most this long, so the reader sees a closed port and ends (GetData).
                serialPort.ReadTimeout = 500;
                label1.Text = port;
                label2.Text = ScaleID;
                // Non-numeric text throws here and takes the catch path, so the query below is
                // built only from text that parsed as an integer.
                this.MeterID = Int32.Parse(MeterID);

                BLL.brareto_Meter meterBll = new BLL.brareto_Meter();
                DataSet ds= meterBll.GetList("MeterID=" + MeterID);
                // When no meter row is found, MeterTypeID stays empty, and GetData later fails to
                // parse it.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    MeterTypeID = ds.Tables[0].Rows[0]["MeterTypeID"].ToString();
                }
            }
            catch (Exception ex)
            {
                // On any failure the port goes onto the blank-out list, the error is shown and the
                // form is still built, possibly without its controls.
                Ports.GetPorts().AddBlankOutPort(port);
                MessageBox.Show(ex.Message, LoadXML.UiMsg_MsgTitle);
            }
        }

        /// <summary>
        /// 加载语言
        /// </summary>
        private void LoadLetter()
        {
            //语言包
            lblPort.Text = LoadXML.UiSerialScale_Port;
            chkWork.Text = LoadXML.UiSerialScale_StartWork;
            btnSettings.Text = LoadXML.UiBtn_Setting;
            btnStop.Text = LoadXML.UiSerialScale_BtnInterrupt;
            btnContinues.Text = LoadXML.UiSerialScale_BtnContinue;
        }

        public void FrmSerialScale_MouseMove(object sender, MouseEventArgs e)
        {
            // Moves only while a button is down; since e is relative to the moving form, oldPoint
            // stays valid. Example: pressed at (10,5), cursor now at (14,8), so the window moves 4
            // right and 3 down.
            if (mouseDown)
            {
                this.Left = this.Left + e.X - oldPoint.X;
                this.Top = this.Top + e.Y - oldPoint.Y;
            }
        }

        public void FrmSerialScale_MouseUp(object sender, MouseEventArgs e)
        {
            mouseDown = false;
        }

        public void FrmSerialScale_MouseDown(object sender, MouseEventArgs e)
        {
            oldPoint = e.Location;
            mouseDown = true;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void FrmSerialScale_MouseHover(object sender, EventArgs e)
        {
            this.Cursor = Cursors.SizeAll;
        }

        private void FrmSerialScale_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        private void FrmSerialScale_Load(object sender, EventArgs e)
        {
            try
            {
                //加载语言
                LoadLetter();
                timer1.Enabled=true;
                // Reads the port's ini settings into the shared config table under the port name.
                ConfigHashTable.GetConfigHashTable().SetConfig(ScaleID, OperationIni.LoadConfig(ScaleID));
                // Loops until the port has a non-empty config, showing the modal settings dialog
                // on each pass, so the form cannot finish loading until settings are saved; the
                // short sleep only delays a pass while another settings form is open.
                while (ConfigHashTable.GetConfigHashTable().GetConfigByGuid(ScaleID) == null || ConfigHashTable.GetConfigHashTable().GetConfigByGuid(ScaleID).Keys.Count == 0)
                {
                    try
                    {
                        if (PublicMethod.FormIsOpen("FrmSerialSetting"))
                        {
                            System.Threading.Thread.Sleep(500);
                        }
                        FrmSerialSetting frm = new FrmSerialSetting(this.serialPort.PortName, ScaleID);
                        frm.ShowDialog();
                    }
                    catch
                    {
                    }
                }
                // Applies stop bits and baud rate before the port is ever opened.
                LoadConfig();
                this.handle = new DataHandle(this.ScaleID);
               
            }
            catch(Exception ex)
            {
                // Exceptions are swallowed, leaving the form with whatever settings were applied
                // so far.
                string strSelesct = ex.Message;
            }
        }
     
        private void LoadConfig()
        {
            try
            {
                serialPort.DataBits = 8;
                // Accepted texts are "1", "1.5" and "2"; any other value leaves the current stop
                // bits. Any exception skips the baud rate too, because it is set afterwards.
                switch (ConfigHashTable.GetConfigHashTable().GetConfigByGuid(ScaleID)["StopBits"].ToString())
                {
                    case "1":
                        serialPort.StopBits = System.IO.Ports.StopBits.One;
                        break;
                    case "1.5":
                        serialPort.StopBits = System.IO.Ports.StopBits.OnePointFive;
                        break;
                    case "2":
                        serialPort.StopBits = System.IO.Ports.StopBits.Two;
                        break;
                    default:
                        break;
                }
                serialPort.BaudRate = Convert.ToInt32(ConfigHashTable.GetConfigHashTable().GetConfigByGuid(ScaleID)["BaudRate"]);

            }
            catch (Exception Ex)
            {
                string strSelesct = Ex.Message;
            }
        
        }
        /// <summary>
        /// 验证输出和报警范围
        /// </summary>
        /// <returns></returns>
        private bool ValiData(string Weight, string Unit)
        {

            // Runs on the UI thread, invoked from GetData. The configured unit record is looked up
            // first; a missing record or a reading unit that differs after trimming and
            // lowercasing sets the first config error and fails.
            Model.brareto_Sacle_Unit model = new BLL.brareto_Sacle_Unit().GetModel(Convert.ToInt32(ConfigHashTable.GetConfigHashTable().GetConfigByGuid(ScaleID)["ScaleUnitID"]));
            if (model == null || !Unit.ToLower().Trim().Equals(model.UnitDesc.ToLower().Trim()))
            {
                lblAlarmMessage.Text = LoadXML.UiMsg_ConfigError1;
                return false;
            }
            // The configured low and high bounds and the shown weight are passed as text.
            int legality = PublicMethod.IsLegality(ConfigHashTable.GetConfigHashTable().GetConfigByGuid(ScaleID)["LowValue"].ToString(),
                ConfigHashTable.GetConfigHashTable().GetConfigByGuid(ScaleID)["HightValue"].ToString(), Weight);
            // Code 0 passes, 1 fails without touching the message, 2 to 4 fail with their own
            // messages, and any other code passes.
            switch (legality)
            {
                case 0://输出值正常
                    return true;

                case 1:
                    return false;
                case 2:
                    lblAlarmMessage.Text = LoadXML.UiMsg_ConfigError2;
                    return false;
                case 3:
                    lblAlarmMessage.Text = LoadXML.UiMsg_ConfigError3;
                    return false;
                case 4:
                    lblAlarmMessage.Text = LoadXML.UiMsg_ConfigError4;
                    return false;
                default:
                    return true;
            }
        }
        /// <summary>
        /// 单据添加到datagridview中
        /// </summary>
        /// <param name="formID"></param>
        private void FrmBannerAddForm(int formID)
        {
            // Needs the form to be an MDI child of FrmBanner, or the cast on the next line throws.
            DataSet ds= new BLL.brareto_Forms().GetList(1," [ID] ="+formID+" and (A.isactive =1 or A.isactive =-1)", " FormID  desc");
            ((FrmBanner)this.MdiParent).DataGridViewAddForms(ds, this.ScaleID,false);
        }

        private void tsmiClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The parent drops the tab page kept under this port name.
        /// </summary>
        private void ClearTabPage()
        {
            ((FrmBanner)this.MdiParent).RemoveTabPage(this.ScaleID);
        }
        /// <summary>
        /// The parent drops the data table kept under this port name.
        /// </summary>
        private void ClearDataTable()
        {
            ((FrmBanner)this.MdiParent).RemoveDataTable(this.ScaleID);
        }

        private void chkWork_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (chkWork.Checked)
                {
                    // The green background marks work with alarm checking on.
                    if (Convert.ToBoolean(ConfigHashTable.GetConfigHashTable().GetConfigByGuid(ScaleID)["Alarm"]))
                    {
                        this.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
                    }
                    // Loading the config just before Open means settings saved since the last
                    // start take effect.
                    if (!serialPort.IsOpen)
                    {
                        // The settings saved since the last start take effect when the port opens.
                        LoadConfig();
                        serialPort.Open();
                    }
                    // After an alarm the old reader has returned, so a new thread is needed even
                    // while the port is still open.
                    if (threadGetData == null || !threadGetData.IsAlive)
                    {
                        threadGetData = new Thread(GetData);
                        threadGetData.IsBackground = true;
                        threadGetData.Start();
                    }
                }
                else
                {
                    // Closing the port makes the reader's loop condition false, so it stops after
                    // its current sleep and read.
                    if (serialPort.IsOpen)
                    {
                        serialPort.Close();
                    }
                    this.BackColor = SystemColors.Control;
                }
            }
            catch
            {
                // Any failure, such as a port that will not open, unchecks the box, which
                // re-enters this handler through its else branch.
                if (chkWork.Checked)
                {
                    chkWork.Checked = false;
                }
            }
        }

        private void btnSettings_Click(object sender, EventArgs e)
        {
            try
            {
                // Closing the port stops the reader; unchecking then re-runs the work handler,
                // which finds the port already closed.
                if (serialPort.IsOpen)
                {
                    serialPort.Close();
                    chkWork.Checked = false;
                }
                this.BackColor = SystemColors.Control;
                // The dialog edits the config under the port name; the next start applies it
                // through LoadConfig.
                FrmSerialSetting frm = new FrmSerialSetting(this.serialPort.PortName, ScaleID);
                frm.ShowDialog();
            }
            catch (Exception Ex)
            {
                string strSelesct = Ex.Message;
            }
        }

        private void FrmSerialScale_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                timer1.Enabled = false;
                if (serialPort.IsOpen)
                {
                    // Pending input and output bytes are dropped before the port closes.
                    serialPort.DiscardInBuffer();
                    serialPort.DiscardOutBuffer();
                    serialPort.Close();
                }
                ClearDataTable();
                ClearTabPage();
                // The in-use registration is always removed, even when the main window is closing.
                Ports.GetPorts().RemovePort(this.serialPort.PortName);
                // Closing the main window (Exit, Restart, its close box) keeps the saved scale for the next start.
                if (e.CloseReason == CloseReason.MdiFormClosing) return;
                // Only a close of this window alone forgets the scale: the saved port entry, the
                // config, the ini file, and the port settings in the XML, reset to 9600, 8, 1,
                // None.
                Ports.RemoveArryPort(this.serialPort.PortName);
                ConfigHashTable.GetConfigHashTable().RemoveConfigByGuid(ScaleID);
                // The ini path is the startup folder, then scaleconfig, then an underscore and the
                // port name.
                System.IO.File.Delete(Application.StartupPath + "/scaleconfig/_"+ScaleID+".ini");
                OperationXML.WriteComXML(Ports.SelectPortInfo, "9600", "8", "1", "None"); //关闭时把会话中的串口恢复到默认状态
                serialPort.Dispose();
            }
            catch
            {
            }
        }

        //继续

        private void btnContinues_Click(object sender, EventArgs e)
        {
            // After an alarm the box is usually still checked, so this assignment raises no event;
            // the direct call below is what starts a fresh reader.
            chkWork.Checked = true;
            this.BackColor = System.Drawing.Color.FromArgb(192, 255, 192);
            gbAlarm.Visible = false;
            MediaPlayer.Ctlcontrols.stop();
            // The handler finds the port open and the old reader ended, so it starts a new one.
            chkWork_CheckedChanged(sender, e);
        }
        //中断
        private void btnStop_Click(object sender, EventArgs e)
        {
            // The reader already ended when the alarm fired; unchecking closes the port through
            // the work handler.
            this.BackColor = SystemColors.Control;
            chkWork.Checked = false;
            gbAlarm.Visible = false;
            // Stops the looping alarm sound started by GetData.
            MediaPlayer.Ctlcontrols.stop();
        }
        /// <summary>
        /// 获取数据
        /// </summary>
        public void GetData()
        {
            try
            {
                string GW = "", NW = "", TW = "", partialRecord = "";
                string stype = "";
                bool revsuccess = false;
                bool isWeight = false;
                // An empty or non-numeric meter type throws here, the catch shows the message, and
                // the reader ends before reading anything.
                int iMeterTypeID = int.Parse(MeterTypeID);
                // The reader ends once the port is closed: by "start work", Settings or the window closing.
                while (serialPort.IsOpen)
                {
                    // One poll every 500 ms while the port is open.
                    Thread.Sleep(500);
                    // All values travel by reference: the call fills the weights, unit text and
                    // flags, and partialRecord carries incomplete data from one call to the next.
                    SerialPortBLL.getComPortDataInfo(ScaleName, ref serialPort, ref GW, ref NW, ref TW, ref partialRecord,
                        ref stype, ref iMeterTypeID, ref isWeight, ref revsuccess);
                    if (revsuccess)
                    {
                        // Filled inside the first Invoke and read by the later ones; Invoke waits
                        // for the UI thread, so the text is complete before it is used.
                        StringBuilder strBuilder = new StringBuilder();
                        // The reading is shown on the UI thread, as the alarm and save blocks below are.
                        this.Invoke((MethodInvoker)(() =>
                        {
                        // Type 1 shows TW as the count with unit "pcs"; isWeight picks which
                        // caption goes before GW.
                        if (iMeterTypeID == 1)
                        {
                            lblPrimary.Text = TW;
                            strBuilder.Append(" " + InterfaceSettings.GetInterfaceSettings().GetInterFaceSettingsList()[18].NewDesc + ":" + NW);
                            if (isWeight)
                            {
                                strBuilder.Append(InterfaceSettings.GetInterfaceSettings().GetInterFaceSettingsList()[3].NewDesc + ":" + GW + stype);
                            }
                            else
                            {
                                strBuilder.Append(InterfaceSettings.GetInterfaceSettings().GetInterFaceSettingsList()[1].NewDesc + ":" + GW + stype);
                            }
                            strBuilder.Append(" " + InterfaceSettings.GetInterfaceSettings().GetInterFaceSettingsList()[4].NewDesc + ":" + TW + "pcs");
                            lblUnit.Text = "pcs";
                        }
                        else if (iMeterTypeID == 2)
                        {
                            // Type 2 shows NW, or GW when NW is null, and appends each present
                            // weight with the unit.
                            lblPrimary.Text = NW;
                            if (NW == null) { lblPrimary.Text = GW; }
                            if (GW != null) { strBuilder.Append(InterfaceSettings.GetInterfaceSettings().GetInterFaceSettingsList()[1].NewDesc + ":" + GW + stype); }
                            if (NW != null) { strBuilder.Append(" " + InterfaceSettings.GetInterfaceSettings().GetInterFaceSettingsList()[3].NewDesc + ":" + NW + stype); }
                            if (TW != null) { strBuilder.Append(" " + InterfaceSettings.GetInterfaceSettings().GetInterFaceSettingsList()[2].NewDesc + ":" + TW + stype); }

                            lblUnit.Text = stype;
                        }
                        else if (iMeterTypeID == 3)
                        {
                            // Type 3 shows GW with the unit; TW and NW are appended without a
                            // unit.
                            lblPrimary.Text = GW;
                            if (GW != null) { strBuilder.Append(InterfaceSettings.GetInterfaceSettings().GetInterFaceSettingsList()[3].NewDesc + ":" + GW + stype); }
                            if (TW != null) { strBuilder.Append(" " + InterfaceSettings.GetInterfaceSettings().GetInterFaceSettingsList()[6].NewDesc + ":" + TW); }
                            if (NW != null) { strBuilder.Append(" " + InterfaceSettings.GetInterfaceSettings().GetInterFaceSettingsList()[5].NewDesc + ":" + NW); }
                            lblUnit.Text = stype;
                        }
                        }));
                        // Checked only when the config enables alarms; ValiData runs on the UI
                        // thread and gets the shown value and trimmed unit.
                        if (Convert.ToBoolean(ConfigHashTable.GetConfigHashTable().GetConfigByGuid(ScaleID)["Alarm"]) && !(bool)this.Invoke((Func<bool>)(() => ValiData(lblPrimary.Text, lblUnit.Text.Trim()))))
                        {
                            // The alarm panel is shown on the UI thread, as the save block below is.
                            this.Invoke((MethodInvoker)(() =>
                            {
                            this.BackColor = System.Drawing.Color.FromArgb(255, 192, 192);
                            gbAlarm.Visible = true;
                            // Mono shows a control made visible under its siblings; the panel covers them.
                            gbAlarm.BringToFront();
                            this.Refresh();
                            // The sound path comes from the config's Music entry; blank or missing
                            // means a silent alarm.
                            object SoundFile = ConfigHashTable.GetConfigHashTable().GetConfigByGuid(ScaleID)["Music"];
                            if (SoundFile != null && !"".Equals(SoundFile.ToString().Trim()))
                            {
                                MediaPlayer.URL = SoundFile.ToString();
                                // The sound loops until Continue or Stop calls stop.
                                MediaPlayer.settings.setMode("loop", true);
                                MediaPlayer.Ctlcontrols.play();
                            }
                            }));
                            // Returning ends the reader without saving the reading; the port stays
                            // open until Continue or Stop acts.
                            return;
                        }
                        this.Invoke((MethodInvoker)(() => //线程安全
                        {
                            // A reading is saved only while the alarm panel is hidden.
                            if (!gbAlarm.Visible)
                            {
                                lblOtherInfo.Text = strBuilder.ToString();
                                lblProduct.Text = InterfaceSettings.GetInterfaceSettings().GetInterFaceSettingsList()[0].NewDesc.ToString() + ":" + ConfigHashTable.GetConfigHashTable().GetConfigByGuid(ScaleID)["GoodDesc"].ToString();
                                lblSupplier.Text = InterfaceSettings.GetInterfaceSettings().GetInterFaceSettingsList()[7].NewDesc.ToString() + ":" + ConfigHashTable.GetConfigHashTable().GetConfigByGuid(ScaleID)["SupplierDesc"].ToString();
                                // Saves on the UI thread; a parse failure inside InsertForms comes
                                // back through Invoke to the catch in GetData, ending the reader.
                                InsertForms(lblUnit.Text.Trim(), GW, NW, TW, iMeterTypeID, isWeight);
                                // The data-out file is written only when it exists and is started.
                                if (OperationXML.IsExistDataOutFile() && OperationXML.IsStartDataOutFile())
                                {
                                    OperationXML.WriteDataOutFileInfo(GW, NW, TW, stype, isWeight);
                                }
                            }
                        }));
                        // Clears the carried-over data once a full reading has been handled.
                        partialRecord = "";
                    }
                }
            }
            catch (Exception Ex)
            {
                // Any failure ends the reader with a message box; the port and the checkbox stay
                // as they were.
                MessageBox.Show(Ex.Message);
            }
        }
        /// <summary>
        /// 插入过磅单
        /// </summary>
        /// <param name="GW"></param>
        /// <param name="NW"></param>
        private void InsertForms(string UnitType, string GW, string NW, string TW, int iMeterTypeID, bool isNetWeight)
        {
            // Goods, category and supplier ids come from the port's config; time comes from the
            // settings service and user from the logged-in session.
            Model.brareto_Forms model = new Model.brareto_Forms();
            model.FormID = "";
            model.MeterID = MeterID;
            model.SortID = Convert.ToInt32(ConfigHashTable.GetConfigHashTable().GetConfigByGuid(ScaleID)["GoodSortID"]);
            model.GoodsID = Convert.ToInt32(ConfigHashTable.GetConfigHashTable().GetConfigByGuid(ScaleID)["Goods"]);
            model.SupplierID = Convert.ToInt32(ConfigHashTable.GetConfigHashTable().GetConfigByGuid(ScaleID)["Supplier"]);
            model.recTypeID = true;
            model.CreateTime = new BLL.brareto_BasicSettings().GetDateTime();
            model.isactive = true;
            model.Unit = UnitType;
            model.UserName = LoginUser.GetLoginUser().GetUser().UserName;
            if (iMeterTypeID == 1)
            {
                // Type 1 stores NW as unit weight and TW as the amount; isNetWeight decides
                // whether GW is stored as net or gross, leaving the other null. decimal.Parse
                // throws on a null or non-numeric TW.
                model.WeightID = 1;
                model.UnitWeight = NW;
                model.Amount =decimal.Parse( TW);
                if (isNetWeight)
                {
                    model.Suttle = GW;
                    model.Gross = null;
                }
                else
                {
                    model.Suttle = null;
                    model.Gross = GW;
                }
            }
            if (iMeterTypeID == 2)
            {
                // Type 2 stores gross, net and tare as received.
                model.WeightID = 2;
                model.Gross = GW;
                model.Suttle = NW;
                model.Tare = TW;
            }
            if (iMeterTypeID == 3)
            {
                model.WeightID = 3;
                model.Suttle = GW;
                // A value the scale did not send stays empty, as the display leaves it out.
                model.Price = TW == null ? (decimal?)null : decimal.Parse(TW);
                model.TotalValue = NW == null ? (decimal?)null : decimal.Parse(NW);
            }
            // The new record's id feeds both the grid refresh and the print thread.
            int id=new BLL.brareto_Forms().Add(model);
            this.FrmBannerAddForm(id);
            if (OperationXML.IsRealPrint())
            {
                // Printing runs on its own thread so the save does not wait for it; the id goes in
                // boxed as an object.
                Thread th = new Thread(this.PrintForm);
                th.Start(id);
            }

        }
        /// <summary>
        /// 打印
        /// </summary>
        /// <param name="FormID"></param>
        private void PrintForm(object FormID)
        {
            //定义表格对象
            List<Model.brareto_Forms> listPrint = new List<Model.brareto_Forms>();
            BLL.brareto_Forms QueryForms = new BLL.brareto_Forms();
            Model.brareto_Forms QueryFormsmodel = new Model.brareto_Forms();
            QueryFormsmodel.ID = Convert.ToInt32(FormID);
            // Reloads the saved record by id so the print uses stored values.
            QueryFormsmodel = QueryForms.GetModel(QueryFormsmodel.ID);
            listPrint.Add(QueryFormsmodel);
            if (listPrint == null || listPrint.Count == 0)
            {
                return;
            }
            try
            {
                // Print failures are swallowed and only affect that printout.
                formsPrint fp = new formsPrint();
                fp.RealTimePrintReport(listPrint);
            }
            catch
            {
            }

        }

        private void timer1_Tick(object sender, EventArgs e)
        {
        }

    }
}
