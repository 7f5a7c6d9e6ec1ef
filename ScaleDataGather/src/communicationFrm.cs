/*
 * Builds a communication-settings form with one row per serial port found when the form is
 * created, each row made of an enable tick box, a port list and a meter-model list, with a picture
 * of the chosen meter. Rows are linked only by names that share a numeric suffix (chkStarN,
 * comPortN, ComMeterN), and each handler finds a row's other controls inside panel1 by rewriting
 * that name. On load, earlier selections are read back from the static Model.Ports.SelectPortInfo,
 * or from the XML file through OperationXML when that is null. On save, the ticked rows are
 * checked, collected into a table and written to both stores.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO.Ports;
using System.Threading;
using ScaleDataGather.BLL;
using ScaleDataGather.Model;

namespace ScaleDataGather
{
    /// <summary>
    /// 串口服务器界面
    /// </summary>
    public partial class communicationFrm : System.Windows.Forms.Form
    {
        #region

        /// <summary>
        /// Source of meter rows; the code reads the columns MeterModel, meterID and imagePath from
        /// the first table of each DataSet that GetList returns.
        /// </summary>
        BLL.brareto_Meter meterBll = new BLL.brareto_Meter(); //仪表型号信息集合
        /// <summary>
        /// Closed on form close together with thread; nothing in this form opens either of them.
        /// </summary>
        public System.IO.Ports.SerialPort Port;
        public System.Threading.Thread thread;
        #endregion
       /// <summary>
       /// 构造函数
       /// </summary>
        public communicationFrm()
        {
            InitializeComponent();
            // Lets controls be touched from threads other than the UI thread without the debugger
            // check.
            Control.CheckForIllegalCrossThreadCalls = false;
            string[] PortList = SerialPort.GetPortNames();
            // Field initializers run before the constructor body, so this overwrites the default
            // of 1 with the number of ports present now; the row count and the getCheckedStar loop
            // both depend on it.
            PortNum = PortList.Length;
        }
        public bool bRunning = true;     //bRunning 变量设置为线程启动与否
        /// <summary>
        /// These four serial settings are not changed in this form; they are passed as they are to
        /// OperationXML.WriteComXML on save.
        /// </summary>
        public string parity = "None";   //设置校验位
        public string DataByte = "8";    //数据位
        public string StopBit = "1";     //停止位
        public string DataRount = "9600";//波特率
        public int PortNum = 1; //端口数量
        

        //加载国际化文件
        private void LoadLetter()
        {
            this.toolStripButton1.Text = LoadXML.UiBtn_Ok;
            this.toolStripButton2.Text = LoadXML.UiBtn_Exit;
            this.lblMeter.Text = LoadXML.UiFrm_Meter;
            this.lblPort.Text = LoadXML.UiFrm_Port;
            this.Text = LoadXML.UiUnit_communicationTitle;
            this.lbldesc.Text = LoadXML.UiFrm_SlectCOMInfo;
            this.chkStar0.Text = LoadXML.UiFrm_ChkStart;
        }
        /// <summary>
        /// 窗体加载事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void communicationFrm_Load(object sender, EventArgs e)
        {
            // Only the first row is used here, to show a default picture; this runs outside the
            // try, so an empty table or a bad image path throws out of Load instead of showing a
            // message.
            System.Data.DataSet ds = meterBll.GetList("");
            //默认加载第一个仪表的图片
            picMeter.Image = Image.FromFile(System.Windows.Forms.Application.StartupPath + "/" + ds.Tables[0].Rows[0]["imagePath"].ToString());
            try
            {
                comMeter0.DataSource = ds.Tables[0];
                comMeter0.DisplayMember = "MeterModel";
                comMeter0.ValueMember = "meterID";

                //动态添加控件
                int rowSpacing = 43;  //控件行间距
                // Row 0 is placed at 8 by the designer, so added rows start one spacing lower:
                // with 3 ports, row 1 sits at 51 and row 2 at 94.
                int rowTop = 8 + rowSpacing;//控件相对于panel顶部的距离,每行递增行间距
                // The designer already built row 0, so only PortNum - 1 rows are added here,
                // numbered from 1 upward, and none when no port is present.
                int addedRows = Math.Max(PortNum - 1, 0);
                ComboBox[] comMeter = new ComboBox[addedRows];
                ComboBox[] comPor = new ComboBox[addedRows];
                CheckBox[] chkBox = new CheckBox[addedRows];
                for (int i = 0; i < addedRows; i++)
                {
                    // Each added list gets its own DataSet, so it binds to a separate table and
                    // moving one list's selection does not move the others through a shared
                    // currency manager.
                    System.Data.DataSet ds1 = meterBll.GetList("");
                    comMeter[i] = new ComboBox();
                    // Added rows are numbered from 1 because row 0 is the designer's; with PortNum
                    // 3 the names end in 1 and 2.
                    string tempNum = Convert.ToString(i + 1);
                    string ComMeterName = "ComMeter" + tempNum;
                    comMeter[i].Location = new System.Drawing.Point(200, rowTop);//仪表下拉框位置
                    comMeter[i].Name = ComMeterName;
                    comMeter[i].Size = new System.Drawing.Size(237, 50);
                    // All added meter lists share one handler, which reads the list from sender.
                    comMeter[i].SelectedIndexChanged += new System.EventHandler(this.ComMeterChangIndex);
                    comMeter[i].DataSource = ds1.Tables[0];
                    comMeter[i].DisplayMember = "MeterModel";
                    comMeter[i].ValueMember = "meterID";
                    comMeter[i].DropDownStyle = ComboBoxStyle.DropDownList;//组合框下拉样式列表

                    //启用多选框
                    chkBox[i] = new CheckBox();
                    string ChkStarName = "chkStar" + tempNum;
                    chkBox[i].Location = new System.Drawing.Point(16, rowTop);//启用多选框位置
                    chkBox[i].Name = ChkStarName;
                    chkBox[i].Text = LoadXML.UiFrm_ChkStart;
                    chkBox[i].Size = new System.Drawing.Size(48, 16);
                    chkBox[i].AutoSize = true;
                    // Enables or disables the port list whose name has the same suffix.
                    chkBox[i].CheckedChanged += CheckStatEvent;
                    //端口
                    comPor[i] = new ComboBox();
                    string comPortName = "comPort" + tempNum;
                    comPor[i].Location = new System.Drawing.Point(70, rowTop);//端口下拉框位置
                    comPor[i].Name = comPortName;
                    comPor[i].Size = new System.Drawing.Size(93, 20);
                    comPor[i].Items.AddRange(SerialPort.GetPortNames());
                    // A port list stays disabled until its row's tick box is checked.
                    comPor[i].Enabled = false;
                    comPor[i].DropDownStyle = ComboBoxStyle.DropDownList;//组合框下拉样式列表

                    rowTop += rowSpacing;
                }
                // The controls are added to panel1 only after the loop ends; the name lookups
                // below and in the handlers search panel1's direct children only.
                panel1.Controls.AddRange(comMeter);
                panel1.Controls.AddRange(comPor);
                panel1.Controls.AddRange(chkBox);

                // Row 0's port list is filled here, while added rows were filled inside the loop.
                comPort0.Items.AddRange(SerialPort.GetPortNames());


                //加载通讯信息
                string[,] SelectPortInfo = Model.Ports.SelectPortInfo;
                if (SelectPortInfo == null)
                {
                    // The static value is set by the last save in this session; the XML file is
                    // read only when none has been saved yet.
                    SelectPortInfo = OperationXML.getSaveComInfo();
                }
                int length = SelectPortInfo.GetLength(0);
                if (length > 0)
                {
                    // Saved rows beyond the rows built above (one per port present now) have no
                    // controls to go back into.
                    for (int i = 0; i < length && i <= addedRows; i++)
                    {
                        // Saved row i goes back into the row with suffix i. The name starts with a
                        // capital C while the designer's control is comMeter0; Controls.Find
                        // compares names without regard to case, so both match.
                        string ComMeterName =  "ComMeter" + i.ToString();
                        string ChkStarName =   "chkStar" + i.ToString();
                        string comPortName =   "comPort" + i.ToString();
                        // If no control has the name, indexing [0] throws, the remaining saved
                        // rows are skipped and the catch below shows the error.
                        ComboBox ComMeter = (ComboBox)panel1.Controls.Find(ComMeterName, false)[0];
                        CheckBox chkStar = (CheckBox)panel1.Controls.Find(ChkStarName, false)[0];
                        ComboBox comPort = (ComboBox)panel1.Controls.Find(comPortName, false)[0];
                        // The lists are restored by display text (column 1 is the meter model,
                        // column 2 the port name), not by meterID.
                        ComMeter.Text = SelectPortInfo[i, 1];
                        comPort.Text = SelectPortInfo[i, 2];
                        // Setting Checked fires the row's CheckedChanged handler, which enables
                        // the port list that was just restored.
                        chkStar.Checked = true;//已启用
                    }
                }

                //控件加载国际化文件
                LoadLetter();
            }
            catch (Exception ex)
            {
                // LoadLetter is skipped when anything above throws, so the designer's texts
                // remain.
                MessageBox.Show(ex.Message, LoadXML.UiMsg_MsgTitle);
            }

        }


        /// <summary>
        /// 保存通讯信息
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            try
            {
                // A failed check has already shown its message, so the form stays open with
                // nothing written.
                if (chkisStarPort())
                {
                    string[,] dataList = SaveInfo();
                    // Kept in the static store first, so reopening the form in this session reads
                    // it without going to the XML file.
                    Model.Ports.SelectPortInfo = dataList; //记录已选中的信息
                    OperationXML.WriteComXML(dataList, DataRount, DataByte, StopBit, parity);
                    this.Close();
                }
            }
            catch (Exception ex)
            {
                // The exception text is not shown; any failure while saving leaves the form open.
                MessageBox.Show(LoadXML.UiMsg_MsgSaveFail, LoadXML.UiMsg_MsgTitle);
            }
        }

        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        /// <summary>
        /// 窗体关闭事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void communicationFrm_FormClosed(object sender, FormClosedEventArgs e)
        {
            //关闭 端口和 线程 释放资源
            try
            {
                // Any exception from closing the port or stopping the thread is discarded, so the
                // form still closes.
                this.Port.Close();
                if (thread.IsAlive)
                {
                    thread.Abort();
                }
            }
            catch (Exception ex)
            {

            }
        }

        /// <summary>
        /// 注册事件1 对应的图片更换
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void comMeter0_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                // Any exception, including a null SelectedValue, is discarded and the picture is
                // left as it is.
                string meterID = comMeter0.SelectedValue.ToString();
                getMeterInfo(meterID);
            }
            catch (Exception ex)
            {
                string ss = ex.Message;
            }

        }
        /// <summary>
        /// 动态添加的注册事件
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ComMeterChangIndex(object sender, EventArgs e)
        {
            try
            {
                ComboBox cmoMeter = (ComboBox)sender;
                string meterID = cmoMeter.SelectedValue.ToString();
                getMeterInfo(meterID);
            }
            catch (Exception ex)
            {
                string ss = ex.Message;
            }

        }

        /// <summary>
        /// 按id号 获取仪表图片
        /// </summary>
        /// <param name="meterID"></param>
        private void getMeterInfo(string meterID)
        {
            try
            {
                // Builds a DataSet filter expression from the selected meterID value, for example
                // "MeterID=3".
                string filterString = "MeterID=" + meterID;
                System.Data.DataSet ds = meterBll.GetList(filterString);
                // When no meter matches, the current picture stays.
                if (ds.Tables[0].Rows.Count > 0)
                {
                    picMeter.Image = Image.FromFile(System.Windows.Forms.Application.StartupPath + "/" + ds.Tables[0].Rows[0]["imagePath"].ToString());
                }
            }
            catch (Exception ex)
            {
                string msg = ex.Message;
            }
        }
        /// <summary>
        /// 复选框 启用
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void CheckStatEvent(object sender, EventArgs e)
        {
            //端口可选
            CheckBox chkStar = (CheckBox)sender;
            // chkStar2 maps to comPort2, the port list in the same row.
            string prot = chkStar.Name.Replace("chkStar", "comPort");
            ComboBox comPort = (ComboBox)panel1.Controls.Find(prot, false)[0];
            // The list is enabled only when the box is both checked and enabled itself.
            if (chkStar.Checked && chkStar.Enabled)
            {
                comPort.Enabled = true;
            }
            else //取消
            {
                comPort.Enabled = false;
            }
        }
        /// <summary>
        /// 默认端口启用检测
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void chkStar0_CheckedChanged(object sender, EventArgs e)
        {
            if (chkStar0.Checked && chkStar0.Enabled)
            {
                comPort0.Enabled = true;
            }
            else 
            {
                comPort0.Enabled = false;
            }
        }
        /// <summary>
        /// 保存前检测端口是否都选中了
        /// </summary>
        /// <returns></returns>
        private bool chkisStarPort()
        {
            // Stops at the first ticked row that has no port chosen or whose port another ticked
            // row also holds, so only one message is shown. With no ticked rows it returns true.
            bool bflag = true;
            // Stops at the first ticked row with no port chosen, or with a port another ticked row
            // holds, so only one message is shown. With no ticked rows it returns true.
            foreach (string item in getCheckedStar())  //查找已启用的端口
            {
                string comPortName = item.Replace("chkStar", "comPort");
                ComboBox comPort = (ComboBox)panel1.Controls.Find(comPortName, false)[0];
                // An empty Text means no port has been chosen in that row.
                if ((comPort.Text )== "" || PortIsOccupy(comPort.Text, comPort.Name))
                {
                    MessageBox.Show("请选择端口", LoadXML.UiMsg_MsgTitle);
                    bflag = false;
                    break;
                }
            }
            return bflag;
        }

        /// <summary>
        /// 检测端口是否被占用
        /// </summary>
        /// <param name="PortName"></param>
        /// <param name="comPortName"></param>
        /// <returns></returns>
        private bool PortIsOccupy(string PortName, string comPortName)
        {
            bool bflag = false;
            foreach (string item in getCheckedStar())  //查找已启用的端口
            {
                string comPortName0 = item.Replace("chkStar", "comPort");
                ComboBox comPort = (ComboBox)panel1.Controls.Find(comPortName0, false)[0];
                // A row is not compared with itself, because the names differ only for the other
                // rows.
                if (comPort.Text == PortName && comPort.Name != comPortName)
                {
                    bflag = true;
                }
            }
            return bflag;
        }
        /// <summary>
        /// 保存记录已启用的端口信息
        /// </summary>
        private string[,] SaveInfo()
        {
            // One table row for each ticked box, in suffix order: column 0 is meterID, column 1
            // the meter model text and column 2 the port name.
            string[] ComPortList = getCheckedStar();
            int itemLen = ComPortList.Length;
            string[,] dataList = new string[itemLen, 3];
            for (int i = 0; i < itemLen; i++)
            {
                string comPortName = ComPortList[i].Replace("chkStar", "comPort");
                // Produces comMeterN; the added lists are named ComMeterN, and Find matches them
                // regardless of case.
                string ComMeterName = ComPortList[i].Replace("chkStar", "comMeter");
                ComboBox ComMeter = (ComboBox)panel1.Controls.Find(ComMeterName, false)[0];
                ComboBox comPort = (ComboBox)panel1.Controls.Find(comPortName, false)[0];
                dataList[i, 0] = ComMeter.SelectedValue.ToString();
                dataList[i, 1] = ComMeter.Text;
                dataList[i, 2] = comPort.Text;
            }
            return dataList;
        }
        /// <summary>
        /// 收集勾选中了多选框的名称
        /// </summary>
        /// <returns></returns>
        private string[] getCheckedStar() //收集勾选中了多选框的名称
        {
            string[] reStr; //返回的字符串
            string chkItemList="";
            // Only suffixes 0 to PortNum - 1 are checked. When PortNum is 0 the loop does not run,
            // so even the designer's row 0 is left out.
            for (int i = 0; i < PortNum; i++)
            {
                string chkName = "chkStar"+i.ToString();
                CheckBox chkStar = (CheckBox)panel1.Controls.Find(chkName, false)[0];
                if (chkStar.Checked)
                {
                    // With rows 0 and 2 ticked the list builds up as "chkStar0,chkStar2,", then
                    // loses its trailing comma and is split into two names.
                    chkItemList += chkStar.Name+",";
                }
            }
            int chkItemListLen = chkItemList.Length; //获取字符长度
            if (chkItemListLen > 0)
            {   //去掉最后的,
                chkItemList = chkItemList.Substring(0, chkItemListLen - 1);
            }
            if (chkItemList.Length > 0)
            {
                reStr = chkItemList.Split(',');
            }
            else
            {
                // With no box ticked the result is an empty array, so SaveInfo returns a table
                // with no rows.
                reStr = new string[]{};
            }
            return reStr;
        }
    }
}
