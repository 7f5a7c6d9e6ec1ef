/*
 * Main MDI window that opens one child scale window per configured port and keeps grids of
 * weighing records. The constructor runs the trial check and caches interface and basic settings.
 * Load sets the texts, binds dgvALL from the database, creates the "search" table and starts a
 * background thread. Every two seconds that thread reads Ports.SelectPortInfo and passes each row
 * to CreatForm on the UI thread, which adds a child window plus a tab whose grid is bound to a
 * table in the shared DataSet dsMain. The context-menu actions read the grid on the selected tab,
 * reload the chosen records from the database and update the dsMain tables or rebind dgvALL.
 * Closing stops the thread, logs the user out and ends the process unless a restart is under way.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Data;
using ScaleDataGather.Model;
using ScaleDataGather.BLL;
using System.Threading;

namespace ScaleDataGather
{
    public partial class FrmBanner : Form
    {
        /// <summary>
        /// Signature of CreatForm, used both as the event type and to re-post CreatForm through
        /// BeginInvoke; the second parameter is the value CreatForm calls scaleID.
        /// </summary>
        private delegate void CallbackCreatForm(string port, string SerialInfo, string MeterID);
        /// <summary>
        /// Runs SerialPortDoWork. Created and started at the end of Load, aborted in
        /// FrmBanner_FormClosing.
        /// </summary>
        private Thread myThread;
        // Set by Restart: closing then logs out and stops the scales, and the process stays up behind the login form.
        private bool restarting;

        /// <summary>
        /// Rows of the interface settings table, read by fixed position: Load uses entries 14, 15
        /// and 16 for combo texts, so the list needs at least 17 rows. SetDataGridViewHeaderText
        /// reads the cached copy in InterfaceSettings rather than this field.
        /// </summary>
        private List<Model.brareto_InterfaceSetting> interfaceSettingList; //界面设置实体List
        public List<Model.brareto_InterfaceSetting> InterfaceSettingList
        {
            get { return interfaceSettingList; }
            set { interfaceSettingList = value; }
        }

        /// <summary>
        /// Login name used as the UserName filter by MainDataGridView_DataBind. Load binds dgvALL,
        /// so set LoginUser before the form loads; a null value becomes an empty literal in the
        /// filter.
        /// </summary>
        private string sloginuser;
        public string LoginUser
        {
            get { return sloginuser; }
            set { sloginuser = value; }
        }

        /// <summary>
        /// Replaces the designer captions with strings from LoadXML, adding an access key such as
        /// "(&amp;A)" to each menu item. The three toolbar buttons with a tooltip keep the longer
        /// caption in Tag and ToolTipText and a short one in Text. It runs from Load, so anything
        /// set here wins over the designer values.
        /// </summary>
        private void LoadLetter()
        {
            //語言載入
            toolStripButton3.Tag = LoadXML.UiMain_ExitSystem;//退出系统
            toolStripButton3.Text = LoadXML.UiBtn_Exit;
            toolStripButton3.ToolTipText = LoadXML.UiMain_ExitSystem;

            toolStripButton5.Tag = LoadXML.UiTbs_tbs5;//设置
            toolStripButton5.Text = LoadXML.UiTbs_tbs5;

            toolStripButton4.Tag = LoadXML.UiTbs_tbs8;//表单管理
            toolStripButton4.Text = LoadXML.UiTbs_tbs8;

            toolStripButton2.Tag = LoadXML.UiMain_PrintReport;//打印
            toolStripButton2.Text = LoadXML.UiBtn_Print;
            toolStripButton2.ToolTipText = LoadXML.UiMain_PrintReport;

            toolStripButton1.Tag = LoadXML.UiMain_Report;//查询 
            toolStripButton1.Text = LoadXML.UiTbs_tbs9;
            toolStripButton1.ToolTipText = LoadXML.UiMain_Report;

            AboutToolStripMenuItem.Text = LoadXML.UiTbs_tbs17 + "(&A)";//帮助
            SerialSToolStripMenuItem.Text = LoadXML.UiTbs_tbs16 + "(&S)";//产品激活
            HToolStripMenuItem.Text = LoadXML.UiTbs_tbs15 + "(&H)";//窗口
            UnitManageToolStripMenuItem.Text = LoadXML.UiTbs_tbs13 + "(&U)";//计量单位
            SupplerToolStripMenuItem.Text = LoadXML.UiTbs_tbs12 + "(&S)";//供应商管理
            goodsManageToolStripMenuItem.Text = LoadXML.UiTbs_tbs11 + "(&N)";//品名管理
            HelpToolStripMenuItem.Text = LoadXML.UiTbs_tbs10 + "(&A)";//辅助管理
            FormQueryQToolStripMenuItem.Text = LoadXML.UiTbs_tbs9 + "(&Q)";//报表查询
            FormManageToolStripMenuItem.Text = LoadXML.UiTbs_tbs8 + "(&F)";//表单管理
            CancleMamngeToolStripMenuItem.Text = LoadXML.UiTbs_tbs7 + "(&C)";//废单管理
            FormToolStripMenuItem.Text = LoadXML.UiTbs_tbs6 + "(&D)";//单据管理
            ComSetToolStripMenuItem.Text = LoadXML.UiTbs_tbs5 + "(&C)";//通讯设置
            ReStartToolStripMenuItem.Text = LoadXML.UiTbs_tbs3 + "(&R)";//重新启动
            sysManagerToolStripMenuItem.Text = LoadXML.UiTbs_tbs2 + "(&M)";//系统设置
            UserManageToolStripMenuItem.Text = LoadXML.UiTbs_tbs1 + "(&U)";//用户管理
            SetingToolStripMenuItem.Text = LoadXML.UiTbs_tbs4 + "(&S)";//设置
            BaseSetingToolStripMenuItem1.Text = LoadXML.UiFrm_BasicSettingsFrmTitle + "(&B)";//基本设置
            tsmiLayout.Text = LoadXML.UiTbs_tbs19 + "(&L)";
            tsmiWindows.Text = LoadXML.UiTbs_BtnInformation;
            //表单管理
            tpAll.Text = LoadXML.UiTbs_tbs20;
            tpSearch.Text = LoadXML.UiTbs_tbs21;
            btnClear.Text = LoadXML.UiTbs_BtnReTry;

            // The chained assignment gives the context-menu refresh item and the Refresh button
            // the same text.
            RefereToolStripMenuItem.Text = btnRefresh.Text = LoadXML.UiBtn_Refresh;

            InfoToolStripMenuItem.Text = LoadXML.UiBtn_Info;
            PrintToolStripMenuItem.Text = LoadXML.UiBtn_Print;
            EditToolStripMenuItem.Text = LoadXML.UiBtn_Edit;
            DeleteToolStripMenuItem.Text = LoadXML.UiBtn_Del;
            WeighingCharToolStripMenuItem.Text = LoadXML.Frm_FrmGraph + "(&A)"; //称重图表分析管理
        }
        /// <summary>
        /// Steps run in this order: layout, event hookup, title, trial check, then settings caches.
        /// The basic settings are fetched for the user held by the LoginUser singleton, so a user
        /// must be logged in before this form is built.
        /// </summary>
        public FrmBanner()
        {
            InitializeComponent();

            //公司LOGO控件默认位置右上角
            pbcompanyLogo.Location = new Point(this.Width - pbcompanyLogo.Width, 0);

            // The background thread raises this event directly, so the handler has to be attached
            // before Load starts the thread.
            CallbackCreatFormEvent += new CallbackCreatForm(CreatForm);

            // The title is set before Overdue, which adds the trial notice to it.
            this.Text = LoadXML.UiFrm_aboutFmCopyRight1;//标题
            // Overdue can show modal dialogs and can click the restart item while the form is
            // still being built.
            Overdue();

            //界面配置实体集合
            interfaceSettingList = new BLL.brareto_InterfaceSetting().GetModelList(" ");
            //界面配置实体集合缓存
            InterfaceSettings.GetInterfaceSettings().SetInterFaceSettingsList(interfaceSettingList);

            //缓存基本配置
            BasicSettings.GetBasicSettings().SetBasicSettings(new BLL.brareto_BasicSettings().GetModelByUserName(ScaleDataGather.Model.LoginUser.GetLoginUser().GetUser().UserName));
        }

        //装在称量窗口和MDI
        private DataSet dsMain = new DataSet();

        /// <summary>
        /// Load fills the texts first because the combo items below are LoadXML strings. Header
        /// texts need the grid's columns, so they are set only after each grid is bound. The serial
        /// thread starts last, after dsMain and both grids exist, since CreatForm adds tables to
        /// dsMain.
        /// </summary>
        private void FrmBanner_Load(object sender, EventArgs e)
        {
            //语言加载
            LoadLetter();

            // Seven choices whose indexes are the cases of MainDataGridView_DataBind: 0 and 1 are
            // the user's own records, 2 the latest hundred, 3, 4 and 5 filter by WeightID 2, 1 and
            // 3 under the texts of settings 15, 14 and 16, and 6 is all records.
            cbbSearch.Items.AddRange(new object[] { LoadXML.UiMain_UserLastCount, LoadXML.UiMain_User, LoadXML.UiUC_OneHundred, interfaceSettingList[15].NewDesc, interfaceSettingList[14].NewDesc, InterfaceSettingList[16].NewDesc, LoadXML.UiMain_ALL });
            cbbSearch.SelectedIndex = 0;

            // Binds dgvALL to a new DataTable; dgvALL is never bound to a dsMain table, so edits
            // there reach it only through another call like this one.
            MainDataGridView_DataBind();
            //ALL界面
            SetDataGridViewHeaderText(dgvALL);
            //缓存数据

            dsMain.Tables.Add(CreateTable("search"));
            //检索界面
            dgvSearch.DataSource = dsMain.Tables["search"];
            // The search table is built by CreateTable, so dgvSearch has the same columns as every
            // per-port grid and SetDataGridViewHeaderText finds all the names it sets.
            SetDataGridViewHeaderText(dgvSearch);
            // Mono builds a grid's columns again on each rebind and when a hidden tab is first
            // shown, so both grids get their headers each time they have bound.
            dgvALL.DataBindingComplete += delegate { SetDataGridViewHeaderText(dgvALL); };
            dgvSearch.DataBindingComplete += delegate { SetDataGridViewHeaderText(dgvSearch); };
            // Hides or shows the auxiliary data menus from the logged-in user's rights.
            ValiUserPower();

            // IsBackground lets the process end without waiting for this endless loop.
            myThread = new Thread(new ThreadStart(SerialPortDoWork));
            myThread.IsBackground = true;
            myThread.Start();
        }

        #region 串口
        /// <summary>
        /// Loads the saved port list once when none is set, then loops until the thread is aborted.
        /// Each pass reads Ports.SelectPortInfo again, so a list replaced elsewhere is used on the
        /// next pass. Any exception inside a pass is swallowed and the loop goes on.
        /// </summary>
        private void SerialPortDoWork()
        {
            //串口实体初始化
            if (Ports.SelectPortInfo == null)
            {
                // Read from the saved XML configuration only when nothing has filled
                // Ports.SelectPortInfo yet.
                Ports.SelectPortInfo = OperationXML.getSaveComInfo();
            }
            while (true)
            {
                try
                {
                    // The array reference is copied, so a list replaced by another thread during a
                    // pass does not change this pass's rows or its length.
                    string[,] ports = Ports.SelectPortInfo;
                    // An empty or missing list just waits one second and checks again.
                    if (ports == null || ports.GetLength(0) == 0)
                    {
                        Thread.Sleep(1000);
                        continue;
                    }
                    // GetLength(0) is the row count of the two-dimensional array; each row has at
                    // least three columns, read by index below.
                    int len = ports.GetLength(0);
                    for (int i = 0; i < len; i++)
                    {
                        // With a row such as {"5", "XK", "COM3"}, MeterID is "5", ScaleID "XK" and
                        // port "COM3", giving the window name "COM3-XK".
                        string MeterID = ports[i, 0];
                        string ScaleID = ports[i, 1];
                        string port = ports[i, 2];
                        // Each row holds MeterID, meter model and port name. The window name, the
                        // tab and grid names and the table name are all built from the port, the
                        // first parameter.
                        CallbackCreatFormEvent(port, ScaleID, MeterID);
                    }
                    // Every row is raised again on each pass; CreatForm skips rows whose window is
                    // already open, so passes after the first only recreate closed windows.
                    Thread.Sleep(2000);
                }
                catch { }
            }
        }

        //根据串口和码表ID创建窗体
        private event CallbackCreatForm CallbackCreatFormEvent;
        /// <summary>
        /// Called from the worker thread, it re-posts itself to the UI thread with BeginInvoke,
        /// which returns at once so the loop is not held up. On the UI thread it opens a child
        /// window when none with the name port-scaleID is open, then adds a tab page holding a
        /// panel and a grid bound to a new dsMain table named after the port.
        /// </summary>
        private void CreatForm(string port, string scaleID, string MeterID)
        {
            try
            {
                if (this.InvokeRequired)
                {
                    CallbackCreatForm ccf = new CallbackCreatForm(CreatForm);
                    this.BeginInvoke(ccf, new object[] { port, scaleID, MeterID });
                }
                else
                {
                    // The window key joins port and scale, e.g. "COM3" and "XK" give "COM3-XK";
                    // IsOpenForm compares names without regard to case.
                    string name = port + "-" + scaleID;
                    // The overload with false only checks, so the two-second polling never moves
                    // focus away from what the user is working with.
                    if (!IsOpenForm(name, false))
                    {
                        // The child gets the same three values that came from the port list.
                        FrmSerialScale childFrm = new FrmSerialScale(port, scaleID, MeterID);
                        childFrm.MdiParent = this;
                        childFrm.Name = name;
                        childFrm.Text = name;
                        childFrm.Show();


                        //tabcontrol界面
                        Panel panel = new Panel();
                        // The prefixes "pane", "tp" and "Dgv" plus the port are how
                        // panel1_MouseMove, GetSelectForms and RemoveTabPage find these controls
                        // again, so all of them must change together.
                        panel.Name = "pane" + port;

                        DataGridView dv = new DataGridView();
                        // The tab caption is the port name itself.
                        TabPage tabPage = new TabPage(port);
                        tabPage.Name = "tp" + port;
                        dv.Name = "Dgv" + port;
                        // These four styles repeat the designer settings of dgvALL and dgvSearch
                        // so all grids look alike.
                        DataGridViewCellStyle dataGridViewCellStyle1 = new DataGridViewCellStyle();
                        DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
                        DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
                        DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();

                        dv.AllowUserToAddRows = false;
                        dv.AllowUserToDeleteRows = false;
                        dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
                        dv.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
                        dv.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                        dv.BackgroundColor = System.Drawing.Color.White;
                        dv.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
                        dv.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
                        dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
                        dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
                        dataGridViewCellStyle2.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                        dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
                        dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
                        dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
                        dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
                        dv.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
                        dv.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
                        dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
                        dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
                        dataGridViewCellStyle3.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                        dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
                        dataGridViewCellStyle3.NullValue = null;
                        dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
                        dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
                        dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
                        dv.DefaultCellStyle = dataGridViewCellStyle3;
                        dv.Location = new System.Drawing.Point(1, 6);
                        dv.ReadOnly = true;
                        dataGridViewCellStyle4.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
                        dataGridViewCellStyle4.BackColor = System.Drawing.SystemColors.Control;
                        dataGridViewCellStyle4.Font = new System.Drawing.Font("宋体", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
                        dataGridViewCellStyle4.ForeColor = System.Drawing.SystemColors.WindowText;
                        dataGridViewCellStyle4.SelectionBackColor = System.Drawing.SystemColors.Highlight;
                        dataGridViewCellStyle4.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
                        dataGridViewCellStyle4.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
                        dv.RowHeadersDefaultCellStyle = dataGridViewCellStyle4;
                        dv.RowHeadersVisible = false;
                        dv.RowTemplate.Height = 23;
                        dv.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
                        // The grid takes the tab control's width at the moment it is created;
                        // later drags resize only the heights.
                        dv.Width = tabControl.Width;
                        dv.AutoSize = true;
                        dv.ScrollBars = ScrollBars.Both;
                        //填充数据列
                        dsMain.Tables.Add(CreateTable(port));
                        // DataGridViewAddForms later finds this table by the same port name and
                        // inserts rows into it, which shows them in this grid.
                        dv.DataSource = dsMain.Tables[port];

                        // The shared context menu acts on the grid of the selected tab, found in
                        // GetSelectForms, not on the grid that was right-clicked.
                        dv.ContextMenuStrip = contextMenuStrip1;
                        //重设checkdataForm的宽度和高度
                        panel.Width = tabControl.Width;
                        panel.Height = tabControl.Height;
                        //重设dv的宽和高(设置dataGrid的大小)
                        dv.Height = panel.Height - 40;
                        //panel加入dataGiride控件
                        panel.Controls.Add(dv);
                        //tabcontrol加入panel控件
                        tabPage.Controls.Add(panel);
                        tabControl.Controls.Add(tabPage);

                        // The grid creates its columns from the DataSource only once it has a
                        // binding context. Mono binds a grid on a tab page only when the page is
                        // shown, so the headers are set each time the grid has bound.
                        dv.DataBindingComplete += delegate { SetDataGridViewHeaderText(dv); };
                        // Forces the tab control to repaint now that a page was added.
                        tabControl.Update();

                        //子窗口自动布局
                        this.LayoutMdi();
                    }
                }
            }
            catch (Exception ex)
            {
                // The message is stored in a local and goes no further; an error after Show leaves
                // the child window open without its tab.
                string s1 = ex.Message;
            }
        }

        //自定义datatable中列头名称
        private void SetDataGridViewHeaderText(DataGridView dgv)
        {
            // Hides key and internal columns, takes header texts from the cached interface
            // settings by fixed position (0 to 7, 9, 11, 13, 18, 19 and 22) and right-aligns the
            // numeric columns. The grid must already hold every column named here, and the cache
            // must have at least 23 entries, or the call throws.
            dgv.Columns["ID"].Visible = false;
            dgv.Columns["FormID"].HeaderText = InterfaceSettings.GetInterfaceSettings().GetInterFaceSettingsList()[13].NewDesc.ToString();
            dgv.Columns["MeterID"].Visible = false;
            dgv.Columns["SortID"].Visible = false;
            dgv.Columns["GoodsID"].Visible = false;
            dgv.Columns["Material"].HeaderText = InterfaceSettings.GetInterfaceSettings().GetInterFaceSettingsList()[22].NewDesc.ToString();
            dgv.Columns["GoodsDesc"].HeaderText = InterfaceSettings.GetInterfaceSettings().GetInterFaceSettingsList()[0].NewDesc.ToString();
            dgv.Columns["Unit"].HeaderText = InterfaceSettings.GetInterfaceSettings().GetInterFaceSettingsList()[11].NewDesc.ToString();
            dgv.Columns["UserName"].Visible = false;
            dgv.Columns["WeightID"].Visible = false;
            // Both columns are made visible here and then get their header text and alignment
            // further down.
            dgv.Columns["TotalValue"].Visible = true;
            dgv.Columns["Price"].Visible = true;

            dgv.Columns["WeightDesc"].HeaderText = InterfaceSettings.GetInterfaceSettings().GetInterFaceSettingsList()[19].NewDesc.ToString();
            dgv.Columns["Gross"].HeaderText = InterfaceSettings.GetInterfaceSettings().GetInterFaceSettingsList()[1].NewDesc.ToString();//列重定义
            // Weights, price, total and amount are right-aligned so their digits line up.
            dgv.Columns["Gross"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgv.Columns["Tare"].HeaderText = InterfaceSettings.GetInterfaceSettings().GetInterFaceSettingsList()[2].NewDesc.ToString();
            dgv.Columns["Tare"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgv.Columns["Suttle"].HeaderText = InterfaceSettings.GetInterfaceSettings().GetInterFaceSettingsList()[3].NewDesc.ToString();
            dgv.Columns["Suttle"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgv.Columns["Price"].HeaderText = InterfaceSettings.GetInterfaceSettings().GetInterFaceSettingsList()[6].NewDesc.ToString();
            dgv.Columns["Price"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgv.Columns["TotalValue"].HeaderText = InterfaceSettings.GetInterfaceSettings().GetInterFaceSettingsList()[5].NewDesc.ToString();
            dgv.Columns["TotalValue"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgv.Columns["Amount"].HeaderText = InterfaceSettings.GetInterfaceSettings().GetInterFaceSettingsList()[4].NewDesc.ToString();
            dgv.Columns["Amount"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgv.Columns["recTypeID"].Visible = false;
            dgv.Columns["CreateTime"].HeaderText = InterfaceSettings.GetInterfaceSettings().GetInterFaceSettingsList()[9].NewDesc.ToString();
            dgv.Columns["isactive"].Visible = false;
            dgv.Columns["SupplierID"].Visible = false;
            dgv.Columns["Supplier"].HeaderText = InterfaceSettings.GetInterfaceSettings().GetInterFaceSettingsList()[7].NewDesc.ToString();
            dgv.Columns["UnitWeight"].HeaderText = InterfaceSettings.GetInterfaceSettings().GetInterFaceSettingsList()[18].NewDesc.ToString();
        }

        //DT创建样式
        private DataTable CreateTable(string tableName)
        {
            // Builds the 23 columns shared by the search table and each port table. The order
            // matters: EditForms copies a query row into these tables by column index, so it has
            // to match the column order GetList returns. Gross, Suttle and Tare are strings,
            // Amount is Int32, Price and TotalValue are Decimal.
            DataTable t1 = new DataTable(tableName);
            DataColumn dc = new DataColumn("ID", typeof(System.Int32));
            t1.Columns.Add(dc);
            dc = new DataColumn("FormID", typeof(string));
            t1.Columns.Add(dc);
            dc = new DataColumn("MeterID", typeof(System.Int32));
            t1.Columns.Add(dc);
            dc = new DataColumn("SortID", typeof(System.Int32));
            t1.Columns.Add(dc);
            dc = new DataColumn("GoodsID", typeof(System.Int32));
            t1.Columns.Add(dc);
            dc = new DataColumn("GoodsDesc", typeof(string));
            t1.Columns.Add(dc);
            dc = new DataColumn("Material", typeof(string));
            t1.Columns.Add(dc);
            dc = new DataColumn("UserName", typeof(string));
            t1.Columns.Add(dc);
            dc = new DataColumn("WeightID", typeof(System.Int32));
            t1.Columns.Add(dc);
            dc = new DataColumn("WeightDesc", typeof(string));
            t1.Columns.Add(dc);
            dc = new DataColumn("Unit", typeof(string));
            t1.Columns.Add(dc);
            dc = new DataColumn("Gross", typeof(string));
            t1.Columns.Add(dc);
            dc = new DataColumn("Suttle", typeof(string));
            t1.Columns.Add(dc);
            dc = new DataColumn("Tare", typeof(string));
            t1.Columns.Add(dc);
            dc = new DataColumn("Amount", typeof(System.Int32));
            t1.Columns.Add(dc);
            dc = new DataColumn("UnitWeight", typeof(string));
            t1.Columns.Add(dc);
            dc = new DataColumn("Price", typeof(System.Decimal));
            t1.Columns.Add(dc);
            dc = new DataColumn("TotalValue", typeof(System.Decimal));
            t1.Columns.Add(dc);
            dc = new DataColumn("recTypeID", typeof(System.Boolean));
            t1.Columns.Add(dc);
            dc = new DataColumn("Supplier", typeof(string));
            t1.Columns.Add(dc);
            dc = new DataColumn("CreateTime", typeof(System.DateTime));
            t1.Columns.Add(dc);
            dc = new DataColumn("isactive", typeof(System.Boolean));
            t1.Columns.Add(dc);
            dc = new DataColumn("SupplierID", typeof(System.Int32));
            t1.Columns.Add(dc);

            return t1;
        }

        //移除窗体   
        public void RemoveTabPage(string scaleID)
        {
            // Matches pages named "tp" plus the argument, ignoring case, so the argument must be
            // the port text CreatForm used; "com3" removes "tpCOM3".
            foreach (Control t1 in tabControl.Controls)
            {
                if (t1.Name.ToLower().Equals("tp" + scaleID.ToLower()))
                {
                    // Empties the page of its panel and grid before the page leaves the tab
                    // control.
                    t1.Controls.Clear();
                    tabControl.Controls.Remove(t1);
                    tabControl.Update();
                    // Leaving the loop right after changing tabControl.Controls keeps the
                    // enumeration from going on over a changed collection.
                    break;
                }
            }
        }

        //DT移除
        public void RemoveDataTable(string tableName)
        {
            // A missing table name is ignored, so calling this twice for one port is harmless.
            if (dsMain.Tables.IndexOf(tableName) >= 0)
            {
                dsMain.Tables.Remove(tableName);
            }
        }
        #endregion

        //试用期判断
        private void Overdue()
        {
            // Starts at 0 and stays 0 only if both sources return 0, which still shows the notice.
            int day = 0;

            // Any exception in this block, from the configuration check, the dialog or the web
            // call, lands in the catch and takes the day count from the local file instead.
            try
            {
                // A false result means the local configuration could not be made; whichever
                // message-box button is pressed, the restart item is clicked next.
                if (!OperationXML.CreateLocalComInit())
                {
                    MessageBox.Show(LoadXML.UiMsg_ConfigError, LoadXML.UiMsg_MsgTitle, MessageBoxButtons.RetryCancel);
                    ReStartToolStripMenuItem.PerformClick();
                }
                else
                {

                    // Filled through ref by IsTimeEnd and not read afterwards.
                    string serial = null;
                    // When the trial period has ended, the activation dialog is shown modally and
                    // on top before the form goes on loading.
                    if (OperationXML.IsTimeEnd(ref serial))
                    {
                        SerialFrm frm = new SerialFrm();
                        frm.TopMost = true;
                        frm.ShowDialog();
                    }
                }

                // Asks the web service for the remaining days, keyed by this machine's MAC
                // address.
                ScaleDataGather.ServiceReference1.ZaltarixWebService AA = new ScaleDataGather.ServiceReference1.ZaltarixWebService();
                day = AA.Overdue(BLL.ClentMACAddress.macaddress());
            }
            catch
            {
                day = OperationXML.Overdue();
            }
            // Only 0 to 3 days change the title: 2 appends the formatted notice for 2, while 5 or
            // -1 leave the title as it is.
            if (day <= 3 && day >= 0)
            {
                this.Text += string.Format(LoadXML.UiMain_MainOverdueTitle, day);
            }
        }

        #region 私有函数
        private void ValiUserPower()
        {
            // Entry 6 of the user's rights list switches all three auxiliary data menus together,
            // so the list needs at least seven entries.
            UnitManageToolStripMenuItem.Visible =
            goodsManageToolStripMenuItem.Visible =
            SupplerToolStripMenuItem.Visible = ScaleDataGather.Model.LoginUser.GetLoginUser().GetUser().UserPower[6].IsActive;
        }

        private static string SqlEscape(string value)
        {
            // Doubles each single quote, e.g. a'b becomes a''b, so the value stays inside the
            // quoted literal it is pasted into; null passes through and concatenates as an empty
            // string.
            return value == null ? null : value.Replace("'", "''");
        }
        #endregion

        #region 菜单栏和工具栏
        private void toolStripButton3_Click(object sender, EventArgs e)
        {
            // Close raises FormClosing here, which ends the process.
            if (DialogResult.OK == MessageBox.Show(LoadXML.UiMsg_MsgConfirmExit, LoadXML.UiMsg_MsgTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
            {
                this.Close();
            }
        }

        private void UserManageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            userManageFrm frm = new userManageFrm();
            frm.ShowDialog();
        }

        /// <summary>
        /// Clears and shows any open form named loginfrm, compared without case, then sets
        /// restarting before Close so FrmBanner_FormClosing sees it and does not end the process.
        /// An exception here, such as a form with that name that is not a loginFrm, is swallowed
        /// and this form stays open.
        /// </summary>
        private void ReStartToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (System.Windows.Forms.Form fo in Application.OpenForms)
                {
                    if (fo.Name.ToLower().Equals("loginfrm"))
                    {
                        ((loginFrm)fo).ClearTxt();
                        fo.Show();
                    }
                }
                // Close raises FormClosing, which logs out and closes the scale windows.
                restarting = true;
                this.Close();
            }
            catch
            {

            }

        }

        private void BaseSetingToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            basicSettingsFrm frm = new basicSettingsFrm();
            frm.ShowDialog();
        }

        private void CancleMamngeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // An already open window is brought to the front instead of opening a second one.
            if (IsOpenForm("InvalidFormsFrm")) return;

            InvalidFormsFrm frm = new InvalidFormsFrm();
            frm.ShowDialog();
        }

        //是否打开窗体(判断之后会激活窗体，焦点会到窗体上)
        private bool IsOpenForm(string frmName)
        {
            // Walks Application.OpenForms comparing Form.Name without case, not the caption; the
            // first match is raised and focused and the search stops.
            bool isOpen = false;

            foreach (System.Windows.Forms.Form form in Application.OpenForms)
            {
                if (form.Name.ToLower().Equals(frmName.ToLower()))
                {
                    isOpen = true;
                    form.BringToFront();
                    form.Focus();
                    break;
                }
            }
            return isOpen;
        }

        //是否打开窗体(判断之后，窗体不会激活，焦点不会转移到上面)
        private bool IsOpenForm(string FrmName, bool IsFocus)
        {
            // With true it behaves like the one-argument overload; with false it only reports
            // whether a matching form exists.
            if (IsFocus)
            {
                return IsOpenForm(FrmName);
            }
            bool isOpen = false;
            foreach (System.Windows.Forms.Form forms in Application.OpenForms)
            {
                if (forms.Name.ToLower().Equals(FrmName.ToLower()))
                {
                    isOpen = true;
                    break;
                }
            }
            return isOpen;
        }

        private void FormManageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (IsOpenForm("formsManageFrm")) return;

            formsManageFrm frm = new formsManageFrm();
            frm.ShowDialog();
        }

        private void FormQueryQToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (IsOpenForm("reportFrm")) return;

            reportFrm frm = new reportFrm();
            frm.ShowDialog();
        }

        /// <summary>
        /// IsEdit is set so the goods form opens for editing; the supplier form below does the
        /// same.
        /// </summary>
        private void goodsManageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            goodsFrm frm = new goodsFrm();
            frm.IsEdit = true;
            frm.ShowDialog();
        }

        private void SupplerToolStripMenuItem_Click(object sender, EventArgs e)
        {
            supplierFrm frm = new supplierFrm();
            frm.IsEdit = true;
            frm.ShowDialog();
        }

        private void UnitManageToolStripMenuItem_Click(object sender, EventArgs e)
        {
            unitFrm frm = new unitFrm();
            frm.ShowDialog();
        }

        /// <summary>
        /// Opened modeless and on top, so unlike the other menu dialogs several can be open at
        /// once.
        /// </summary>
        private void SerialSToolStripMenuItem_Click(object sender, EventArgs e)
        {
            SerialFrm frm = new SerialFrm();
            frm.TopMost = true;
            frm.Show();
        }

        private void AboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            aboutFrm frm = new aboutFrm();
            frm.ShowDialog();
        }

        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            try
            {
                // When a print window is already open it is raised and no template chooser
                // appears.
                if (IsOpenForm("printFrm")) return;

                stencilReportFrm frm = new stencilReportFrm();
                // The print window opens only when a template was chosen with OK; it gets that
                // template and is shown modeless. Exceptions from either form are swallowed.
                if (DialogResult.OK == frm.ShowDialog())
                {
                    printFrm pfm = new printFrm();
                    pfm.Stencil = frm.printStencil;
                    pfm.Show();
                }
            }
            catch
            {
            }
        }
        #endregion

        #region 表单DataGridView
        //关闭
        void FrmBanner_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                // Any exception from Abort is ignored so the logout below still runs.
                myThread.Abort();
            }
            catch { }
            try
            {
                // The user is read again, so logging out writes back no password changed since the login.
                ScaleDataGather.Model.LoginUser.GetLoginUser().SetUser(new BLL.brareto_User().GetModel(ScaleDataGather.Model.LoginUser.GetLoginUser().GetUser().UserName));
                // Marks the freshly read user as logged out and saves it; a database error is
                // swallowed and closing goes on.
                ScaleDataGather.Model.LoginUser.GetLoginUser().GetUser().IsLogin = false;
                new BLL.brareto_User().Update(ScaleDataGather.Model.LoginUser.GetLoginUser().GetUser());
            }
            catch { }
            // Unless restarting, this ends the whole process, the hidden login form and other open
            // windows included, without raising their closing events.
            if (!restarting) Environment.Exit(0);
        }

        //增加记录
        public void DataGridViewAddForms(DataSet ds, string tableName, bool isSearch)
        {
            // Null or table-less input adds nothing. Only the first table of ds is read.
            if (ds == null || ds.Tables.Count == 0) return;

            // Looks up the target table by exact, case-sensitive name; when none matches, nothing
            // is added.
            foreach (DataTable t1 in dsMain.Tables)
            {
                if (t1.TableName == tableName)
                {
                    foreach (DataRow dr in ds.Tables[0].Rows)
                    {
                        DataRow dr1 = t1.NewRow();
                        AddDataRow(dr, dr1);
                        // Each row goes in at index 0, so new records show on top and source rows
                        // A then B end up as B above A.
                        t1.Rows.InsertAt(dr1, 0);
                        // The rebind runs once per inserted row, so three new rows for a port
                        // table query the database three times.
                        if ((!isSearch) && (tableName != "all"))
                        {
                            MainDataGridView_DataBind();
                        }
                    }
                    break;
                }
            }
        }

        //DT中添加记录
        private void AddDataRow(DataRow sourceDataRow, DataRow aimDataRow)
        {
            // Copies all 23 columns by name; the source row must contain each name and values must
            // convert to the target column types, or the assignment throws.
            aimDataRow["ID"] = sourceDataRow["ID"];
            aimDataRow["FormID"] = sourceDataRow["FormID"];
            aimDataRow["MeterID"] = sourceDataRow["MeterID"];
            aimDataRow["SortID"] = sourceDataRow["SortID"];
            aimDataRow["GoodsID"] = sourceDataRow["GoodsID"];
            aimDataRow["GoodsDesc"] = sourceDataRow["GoodsDesc"];
            aimDataRow["Material"] = sourceDataRow["Material"];
            aimDataRow["UserName"] = sourceDataRow["UserName"];
            aimDataRow["WeightID"] = sourceDataRow["WeightID"];
            aimDataRow["WeightDesc"] = sourceDataRow["WeightDesc"];
            aimDataRow["Unit"] = sourceDataRow["Unit"];
            aimDataRow["Gross"] = sourceDataRow["Gross"];
            aimDataRow["Suttle"] = sourceDataRow["Suttle"];
            aimDataRow["Tare"] = sourceDataRow["Tare"];
            aimDataRow["Amount"] = sourceDataRow["Amount"];
            aimDataRow["UnitWeight"] = sourceDataRow["UnitWeight"];
            aimDataRow["Price"] = sourceDataRow["Price"];
            aimDataRow["TotalValue"] = sourceDataRow["TotalValue"];
            aimDataRow["recTypeID"] = sourceDataRow["recTypeID"];
            aimDataRow["Supplier"] = sourceDataRow["Supplier"];
            aimDataRow["CreateTime"] = sourceDataRow["CreateTime"];
            aimDataRow["isactive"] = sourceDataRow["isactive"];
            aimDataRow["SupplierID"] = sourceDataRow["SupplierID"];
        }

        //根据文本框长度查询记录 
        private void txtBarCodeSearch_TextChanged(object sender, EventArgs e)
        {
            // Runs only when the trimmed text is exactly 15 characters, the box's MaxLength, so
            // each keystroke before that does nothing.
            if (txtBarCodeSearch.Text.Trim().Length != 15) return;

            try
            {
                // Loads at most one record with that FormID whose isactive is 1 or -1, ordered by
                // formid.
                DataSet ds = new BLL.brareto_Forms().GetList(1, " formID = '" + SqlEscape(txtBarCodeSearch.Text) + "' and (A.isactive =1 or A.isactive =-1) ", " formid ");
                if (ds == null || ds.Tables.Count == 0 || ds.Tables[0].Rows.Count == 0)
                {
                    MessageBox.Show(LoadXML.UiMsg_FormIsNoExists, LoadXML.UiMsg_MsgTitle);
                    // Clearing the box raises TextChanged again, which returns at once because the
                    // length is 0.
                    txtBarCodeSearch.Text = "";
                    return;
                }
                //在查询列表中增加查询表
                DataGridViewAddForms(ds, "search", true);
                txtBarCodeSearch.Text = "";
                ds.Dispose();
            }
            catch
            {
                MessageBox.Show(LoadXML.UiMsg_FormIsNoExists, LoadXML.UiMsg_MsgTitle);
                txtBarCodeSearch.Text = "";
            }
        }

        #region 面板大小调节
        /// <summary>
        /// Set by a left press while the resize cursor shows and cleared on left release;
        /// panel1_MouseMove only resizes while it is true. OldPoint holds the press position in
        /// panel coordinates.
        /// </summary>
        private bool ChangePanelSize = false;
        private Point OldPoint;

        private void panel1_MouseHover(object sender, EventArgs e)
        {
            // Hovering shows the up-down cursor, which MouseDown requires before a drag can start.
            this.Cursor = Cursors.SizeNS;
        }

        private void panel1_MouseLeave(object sender, EventArgs e)
        {
            this.Cursor = Cursors.Default;
        }

        private void panel1_MouseDown(object sender, MouseEventArgs e)
        {
            if ((e.Button == MouseButtons.Left) && (this.Cursor == Cursors.SizeNS))
            {
                ChangePanelSize = true;
                OldPoint = e.Location;
            }
        }

        private void panel1_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                ChangePanelSize = false;
            }
        }

        private void panel1_MouseMove(object sender, MouseEventArgs e)
        {
            if (ChangePanelSize)
            {
                if (panel1.Height <= this.Height - menuStrip1.Height - toolStrip1.Height - 80)
                {
                    // The panel is docked at the bottom, so moving the mouse up grows it: a press
                    // at Y 10 and a move to Y 4 adds 6 pixels.
                    panel1.Height += OldPoint.Y - e.Y;
                }
                // Caps the height at the form height less the menu and toolbar heights and 80
                // pixels, e.g. 600 - 24 - 73 - 80 = 423.
                if (panel1.Height > this.Height - menuStrip1.Height - toolStrip1.Height - 80)
                {
                    panel1.Height = this.Height - menuStrip1.Height - toolStrip1.Height - 80;
                }

                // The two designer tabs hold anchored grids; each port tab's panel and grid are
                // sized by hand to follow panel1, the grid again 40 pixels shorter.
                foreach (Control con in tabControl.Controls)
                {
                    if ((con.Name.ToLower() != "tpall") && (con.Name.ToLower() != "tpsearch"))
                    {
                        // Replace changes every "tp" in the name, so "tpCOM3" becomes "DgvCOM3";
                        // Find then expects that control to exist, or indexing [0] throws.
                        string dgvName = con.Name.Replace("tp", "Dgv");
                        string panelName = con.Name.Replace("tp", "pane");

                        Control conDv = tabControl.Controls.Find(dgvName, true)[0];
                        Control conpanel = tabControl.Controls.Find(panelName, true)[0];

                        conpanel.Height = panel1.Height;
                        conDv.Height = panel1.Height - 40;
                    }
                }
            }
        }

        #endregion

        #region 面板大小调节
        private void FrmBanner_SizeChanged(object sender, EventArgs e)
        {
            // Applies the same height cap as panel1_MouseMove when the form shrinks, then re-tiles
            // the scale windows.
            if (panel1.Height > this.Height - menuStrip1.Height - toolStrip1.Height - 80)
            {
                panel1.Height = this.Height - menuStrip1.Height - toolStrip1.Height - 80;
            }

            LayoutMdi();
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            // Empties the search table; dgvSearch is bound to it and shows no rows afterwards.
            dsMain.Tables["search"].Rows.Clear();
        }

        #endregion

        private List<Model.brareto_Forms> GetSelectForms()
        {
            // Maps the selected tab to its grid by name. ControlCollection.Find ignores case, so
            // "tpAll" gives "DgvAll", which finds dgvALL, and "tpSearch" finds dgvSearch.
            string dgvName = tabControl.SelectedTab.Name.Replace("tp", "Dgv");
            Control[] cons = tabControl.SelectedTab.Controls.Find(dgvName, true);
            DataGridView dg = (DataGridView)cons[0];

            // Returns null rather than an empty list when no row is selected; every caller checks
            // for both.
            if (dg.SelectedRows.Count == 0) return null;

            List<Model.brareto_Forms> forms = new List<Model.brareto_Forms>();
            BLL.brareto_Forms bll1 = new BLL.brareto_Forms();
            for (int i = 0; i < dg.SelectedRows.Count; i++)
            {
                Model.brareto_Forms form = new Model.brareto_Forms();
                form.ID = Convert.ToInt32(dg.SelectedRows[i].Cells["ID"].Value);
                // Each selected record is read again from the database by its ID, so the list
                // holds current data rather than the grid's cells.
                form = bll1.GetModel(form.ID);
                forms.Add(form);
            }
            return forms;
        }

        private void EditForms(Model.brareto_Forms model)
        {
            // Reads the newest row with this FormID from the database, then overwrites every
            // matching row (same ID and FormID) in every dsMain table column by column. It relies
            // on the query's column order matching CreateTable, and throws when the query finds no
            // row; callers swallow that.
            DataRow dr = new BLL.brareto_Forms().GetList(1, " FormID='" + SqlEscape(Convert.ToString(model.FormID)) + "' ", " FormID desc ").Tables[0].Rows[0];
            foreach (DataTable t1 in dsMain.Tables)
            {
                if (t1.Rows.Count == 0) continue;
                for (int i = 0; i < t1.Rows.Count; i++)
                {
                    if (t1.Rows[i]["ID"].ToString() == model.ID.ToString() && t1.Rows[i]["FormID"].ToString() == model.FormID.ToString())
                    {
                        for (int j = 0; j < t1.Columns.Count; j++)
                        {
                            t1.Rows[i][j] = dr[j];
                        }
                    }
                }
            }
            // dgvALL is not a dsMain table, so it is refreshed by querying again.
            MainDataGridView_DataBind();
        }

        private void InfoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            List<Model.brareto_Forms> forms = GetSelectForms();
            if (forms == null || forms.Count == 0) return;

            try
            {
                Model.brareto_Forms form = forms[0];
                // Only the first selected record is shown. WeightID picks the detail window: 1
                // counting, 2 weighing, 3 price; any other value opens nothing. Any exception is
                // swallowed.
                switch (form.WeightID)
                {
                    case 1:
                        {
                            countingFrm activeFrm = new countingFrm();
                            activeFrm.CUnit = form.Unit;
                            activeFrm.Count = form.Amount + "";
                            activeFrm.Unitw = form.UnitWeight;
                            // Counting records show the gross weight when one is stored, otherwise
                            // the net weight: Gross "" sends Suttle to SuttleW instead.
                            if ((form.Gross != null) && form.Gross.Length > 0)
                            {
                                activeFrm.GrossW = form.Gross;
                            }
                            else
                                activeFrm.SuttleW = form.Suttle;

                            activeFrm.LblFormID = form.FormID;
                            Model.brareto_Goods goods1 = new BLL.brareto_Goods().GetModel(form.GoodsID);
                            activeFrm.GoodsName = goods1.GoodsDesc;
                            activeFrm.Operator = form.UserName;
                            activeFrm.GoodsMaterial = goods1.Material == null ? "" : goods1.Material;
                            activeFrm.Company = new BLL.brareto_Supplier().GetModel(Convert.ToInt32(form.SupplierID)).Supplier;
                            activeFrm.BtnPrintTag = form.ID + "";
                            activeFrm.Datetime = Convert.ToDateTime(form.CreateTime);
                            activeFrm.ShowInTaskbar = true;
                            activeFrm.Show();
                            //点击详细信息显示表格布局
                            activeFrm.FormIsShowInfo();
                            break;
                        }
                    case 2:
                        {
                            weightingFrm activeFrm = new weightingFrm();
                            activeFrm.CUnit = form.Unit;
                            Model.brareto_Goods goods1 = new BLL.brareto_Goods().GetModel(form.GoodsID);
                            activeFrm.GoodsName = goods1.GoodsDesc;
                            activeFrm.Operator = form.UserName;
                            activeFrm.GoodsMaterial = goods1.Material == null ? "" : goods1.Material;
                            activeFrm.Company = new BLL.brareto_Supplier().GetModel(Convert.ToInt32(form.SupplierID)).Supplier;
                            activeFrm.LblFormID = form.FormID;
                            activeFrm.Groosw = form.Gross;
                            activeFrm.TareW = form.Tare;
                            activeFrm.NetW = form.Suttle;
                            activeFrm.BtnPrintTag = form.ID + "";
                            activeFrm.Datetime = Convert.ToDateTime(form.CreateTime);
                            activeFrm.ShowInTaskbar = true;
                            activeFrm.Show();
                            activeFrm.FormIsShowInfo();
                            break;
                        }

                    case 3:
                        {
                            PriceFrm activeFrm = new PriceFrm();
                            activeFrm.CUnit = form.Unit;
                            // The price window takes the total value in Count and the unit price
                            // in Unitw.
                            activeFrm.Count = form.TotalValue + "";
                            activeFrm.Unitw = form.Price.ToString();
                            activeFrm.SuttleW = form.Suttle;
                            activeFrm.LblFormID = form.FormID;
                            Model.brareto_Goods goods1 = new BLL.brareto_Goods().GetModel(form.GoodsID);
                            activeFrm.GoodsName = goods1.GoodsDesc;
                            activeFrm.Operator = form.UserName;
                            activeFrm.GoodsMaterial = goods1.Material == null ? "" : goods1.Material;
                            activeFrm.Company = new BLL.brareto_Supplier().GetModel(Convert.ToInt32(form.SupplierID)).Supplier;
                            activeFrm.BtnPrintTag = form.ID + "";
                            activeFrm.Datetime = Convert.ToDateTime(form.CreateTime);
                            activeFrm.ShowInTaskbar = true;
                            activeFrm.Show();
                            activeFrm.FormIsShowInfo();
                            break;
                        }
                }
            }
            catch (Exception exx)
            {
                string s = exx.Message;
            }
        }

        private void PrintToolStripMenuItem_Click(object sender, EventArgs e)
        {
            List<Model.brareto_Forms> forms = GetSelectForms();
            if (forms == null || forms.Count == 0) return;

            try
            {
                formsPrint print = new formsPrint();
                // All selected records, not just the first, go to the print routine; print errors
                // are swallowed.
                print.PrintReport(forms);
            }
            catch
            {

            }
        }

        private void EditToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                List<Model.brareto_Forms> forms = GetSelectForms();
                if (forms == null || forms.Count == 0) return;

                Model.brareto_Forms model = forms[0];
                // Only the first selected record is edited; its goods description and supplier
                // name are looked up to fill the dialog.
                formsEditFrm frm = new formsEditFrm(model, new BLL.brareto_Goods().GetModel(model.GoodsID).GoodsDesc,
                                                        new BLL.brareto_Supplier().GetModel(Convert.ToInt32(model.SupplierID)).Supplier);
                frm.ShowDialog();
                // Runs after the dialog closes whatever its result, reloading the record into
                // every table that holds it.
                EditForms(forms[0]);
            }
            catch
            {

            }
        }

        private void DeleteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                List<Model.brareto_Forms> forms = GetSelectForms();
                if (forms == null || forms.Count == 0) return;

                // After confirmation each selected record is marked inactive in the database and
                // then removed from every dsMain table. A failure on one record skips its table
                // update and moves on to the next.
                if (DialogResult.OK == MessageBox.Show(LoadXML.UiMsg_BlankRow, LoadXML.UiMsg_MsgTitle, MessageBoxButtons.OKCancel))
                {
                    BLL.brareto_Forms bll1 = new BLL.brareto_Forms();
                    foreach (Model.brareto_Forms form in forms)
                    {
                        try
                        {
                            //修改数据库记录
                            bll1.Active(form.ID, form.FormID, false);
                            //修改查找的数据
                            foreach (DataTable t1 in dsMain.Tables)
                            {
                                if (t1.Rows.Count == 0) continue;
                                // Runs backwards so removing a row does not shift the next match:
                                // forward, removing row 2 moves row 3 to index 2 while i goes on
                                // to 3 and skips it.
                                for (int i = t1.Rows.Count - 1; i >= 0; i--)
                                {
                                    if (t1.Rows[i]["ID"].ToString() == form.ID.ToString() && t1.Rows[i]["FormID"].ToString() == form.FormID.ToString())
                                    {
                                        t1.Rows.Remove(t1.Rows[i]);
                                    }
                                }
                            }
                        }
                        catch
                        { }
                    }
                    // dgvALL is bound to a table of its own, so it is queried again, as EditForms does.
                    MainDataGridView_DataBind();
                }
            }
            catch (Exception)
            {

            }
        }

        private void LayoutMdi_Click(object sender, EventArgs e)
        {
            LayoutMdi();
        }

        /// <summary>
        /// Tiles only FrmSerialScale children in cells 290 wide and 150 high, left to right and
        /// then down. A width of 1000 gives 985 / 290 = 3 per row, so the fourth window goes to (0,
        /// 150). Other children keep their place and take no cell.
        /// </summary>
        private void LayoutMdi()
        {
            //layoutMdi功能
            if (this.MdiChildren.Length == 0)
            {
                return;
            }
            int width = this.Size.Width - 15;
            int winNumInLauout = width / 290;
            // A form narrower than 305 pixels would give 0 columns and a division by zero in the
            // modulo below, so at least one column is used.
            if (winNumInLauout == 0) winNumInLauout = 1;
            int i = 0;
            int j = 0;
            foreach (System.Windows.Forms.Form form in this.MdiChildren)
            {
                if (form is FrmSerialScale)
                {
                    form.Location = new Point((i % winNumInLauout) * 290, 150 * j);
                    i++;
                    if ((i % winNumInLauout == 0) && (i != 0))
                    {
                        j++;
                    }
                }
            }
        }

        private void ComSetToolStripMenuItem_Click(object sender, EventArgs e)
        {
            communicationFrm frm = new communicationFrm();
            frm.ShowDialog();
        }

        /// <summary>
        /// Opens the same port settings dialog as the menu item.
        /// </summary>
        private void toolStripButton5_Click(object sender, EventArgs e)
        {
            communicationFrm frm = new communicationFrm();
            frm.ShowDialog();
        }

        private void cbbSearch_SelectedIndexChanged(object sender, EventArgs e)
        {
            MainDataGridView_DataBind();
        }
        private void MainDataGridView_DataBind()
        {
            BLL.brareto_Forms bll = new BLL.brareto_Forms();

            DataTable dt = new DataTable();

            // Index to query: 0 is the user's latest 50, 1 the user's latest 1000, 2 the latest
            // 100 of all users, 3, 4 and 5 the latest 1000 with WeightID 2, 1 and 3, 6 the latest
            // 10000. Every query keeps isactive 1 or -1 and sorts newest first; any other index,
            // such as -1, works like 1.
            switch (cbbSearch.SelectedIndex)
            {
                case 0:
                    dt = bll.GetList(50, "UserName ='" + SqlEscape(sloginuser) + "' and (A.isactive =1 or A.isactive =-1)", "CreateTime DESC").Tables[0];
                    break;
                case 1:
                    dt = bll.GetList(1000, "UserName ='" + SqlEscape(sloginuser) + "' and (A.isactive =1 or A.isactive =-1)", "CreateTime DESC").Tables[0];
                    break;
                case 2:
                    dt = bll.GetList(100, "(A.isactive =1 or A.isactive =-1)", "CreateTime DESC").Tables[0];
                    break;
                case 3:
                    dt = bll.GetList(1000, "WeightID=2 and (A.isactive =1 or A.isactive =-1)", "CreateTime DESC").Tables[0];
                    break;
                case 4:
                    dt = bll.GetList(1000, "WeightID=1 and (A.isactive =1 or A.isactive =-1)", "CreateTime DESC").Tables[0];
                    break;
                case 5:
                    dt = bll.GetList(1000, "WeightID=3 and (A.isactive =1 or A.isactive =-1)", "CreateTime DESC").Tables[0];
                    break;
                case 6:
                    dt = bll.GetList(10000, "(A.isactive =1 or A.isactive =-1)", "CreateTime DESC").Tables[0];
                    break;
                default:

                    dt = bll.GetList(1000, "UserName ='" + SqlEscape(sloginuser) + "' and (A.isactive =1 or A.isactive =-1)", "CreateTime DESC").Tables[0];
                    break;
            }

            // A new table is bound on each call, so dgvALL rebuilds its columns and its
            // DataBindingComplete handler sets the headers again.
            dgvALL.DataSource = dt;
        }

        private void btnRefresh_Click(object sender, EventArgs e)
        {
            // The rebind sets headers from the old cache through DataBindingComplete; the cache is
            // reloaded afterwards and the explicit call then applies the new texts. Only dgvALL
            // gets them now, the other grids when they next bind.
            MainDataGridView_DataBind();

            //缓存界面配置
            //界面配置实体集合
            interfaceSettingList = new BLL.brareto_InterfaceSetting().GetModelList(" ");
            //界面配置实体集合缓存
            InterfaceSettings.GetInterfaceSettings().SetInterFaceSettingsList(interfaceSettingList);

            SetDataGridViewHeaderText(dgvALL);
        }

        private void RefereToolStripMenuItem_Click(object sender, EventArgs e)
        {
            try
            {
                // Reloads only the first selected record from the database into every dsMain table
                // and rebinds dgvALL.
                List<Model.brareto_Forms> forms = GetSelectForms();
                if (forms == null || forms.Count == 0) return;
                Model.brareto_Forms model = forms[0];
                EditForms(forms[0]);
            }
            catch
            {

            }
        }

        private void WeighingCharToolStripMenuItem_Click(object sender, EventArgs e)
        {
            FrmGraph frm = new FrmGraph();
            // Closing the chart window with Retry clicks the menu item again, so it reopens; each
            // reopening runs inside the handler call before it.
            if (frm.ShowDialog() == DialogResult.Retry)
            {
                WeighingCharToolStripMenuItem.PerformClick();
            }
        }
        #endregion
    }
}
