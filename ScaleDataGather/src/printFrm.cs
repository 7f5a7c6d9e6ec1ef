/*
 * Builds counting, weighing and pricing reports for a chosen time range, filtered by goods or by
 * supplier. The preview and export buttons disable the form, show the progress bar, and then take
 * one of two routes. Inside mode runs at once and ends in formsPrint. Every other mode queues a
 * pool-thread method that queries BLL.brareto_Report and fills an Excel template into the shared
 * temp.xls through WriteExcel_Report. That file is then previewed on a separate thread by
 * PrintPriviewExcelFile, or copied to a path the user picks in a save dialog. The worker methods
 * read the pickers, the Tags on the goods and supplier boxes and the report-type index,
 * WriteExcel_Report reads the caption list loaded by LoadLetter, and ProgressBarSetValue with 100
 * or -1 is what enables the form again.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms; 

using System.Data.OleDb;
using ScaleDataGather.Model;
using Excel = Microsoft.Office.Interop.Excel;
using System.Threading;
using System.IO;
using ScaleDataGather.BLL;
using ScaleDataGather.Code;
using System.Reflection;

namespace ScaleDataGather
{
    /// <summary>
    /// Report window. Inside previews run through formsPrint on the UI thread; every other stencil
    /// fills an Excel template on a pool thread, writes temp.xls, then previews or saves it.
    /// </summary>
    public class printFrm : Form
    {
        #region 委托
        /// <summary>
        /// Has the same signature as MyShowMsg, so ShowMsg can pass a message to the UI thread
        /// through Control.Invoke.
        /// </summary>
        private delegate void DelegateShowMsg(string msg);
        #endregion
        #region 构造函数

        /// <summary>
        /// Defaults the range to the current day: both begin pickers get midnight and both end
        /// pickers get the current time, all taken from the settings BLL rather than the local
        /// clock.
        /// </summary>
        public printFrm()
        {
            //调用Invok前的准备
            CheckForIllegalCrossThreadCalls = false;
            // InitializeComponent must run first because it creates the pickers that the next
            // lines set; setting them earlier would hit null fields.
            this.InitializeComponent();
            BLL.brareto_BasicSettings bll = new BLL.brareto_BasicSettings();
            // Example: if the settings time is 14:20, the begin pickers get 00:00 of that day and
            // the end pickers get 14:20, so a report run at once covers the day so far.
            DateTime dt = bll.GetDateTime();
            dtpBeginDate.Value = dt.Date;
            dtpBeginTime.Value = dt.Date;
            this.dtpEndDate.Value = dt;
            dtpEndTime.Value = dt;
            // Texts are later read from this list by fixed position up to index 22, so it must
            // hold at least 23 entries in that order. LoadLetter reloads it on Load.
            this.list = new ScaleDataGather.BLL.brareto_InterfaceSetting().GetModelList(" ");
        }

        #endregion
        //打印类型
        private PrintStencil stencil = PrintStencil.Real;
        /// <summary>
        /// Inside runs on the UI thread through formsPrint. Real is kept as it is. Any other value
        /// is replaced by A5 in the goods path and B5 in the supplier path, and that change stays
        /// on the field for later runs.
        /// </summary>
        public PrintStencil Stencil
        {
            get { return stencil; }
            // The setter stores any value. The A5 and B5 replacement described above happens in
            // GoodsReport and SupplierReport, not here.
            set { stencil = value; }
        }
        
        //记录导出Excel的路径
        private string SaveFilePath = Application.StartupPath + "\\ExcelModel\\temp.xls";

        //打印信息
        Model.brareto_BasicSettings bs;
        //字段标签
        List<Model.brareto_InterfaceSetting> list;

        #region 品名设置查看详细信息按钮单击事件

        //品名详细信息
        private void txtGoods_Click(object sender, EventArgs e)
        {
            // The goods picker is modal and only an OK result changes anything, so cancelling
            // keeps the earlier text and Tag.
            goodsFrm goods = new goodsFrm();
            if (DialogResult.OK == goods.ShowDialog())
            {
                Model.brareto_Goods g = goods.Goods;
                txtGoods.Text = g.GoodsDesc;
                // The whole goods model is kept in Tag. GoodsReport later casts it back to read
                // GoodsID, so whatever is stored here must be a Model.brareto_Goods or null.
                txtGoods.Tag=g ;
            }
        }
        #endregion

        #region 供应商设置查看详细信息按钮单击事件

        //供应商详细信息
        private void txtSupplier_Click(object sender, EventArgs e)
        {
            // Same pattern as the goods box: a modal picker whose OK result alone updates the box.
            supplierFrm f = new supplierFrm();
            if (DialogResult.OK == f.ShowDialog())
            {
                Model.brareto_Supplier s = f.Supplier;
                txtSupplier.Text = s.Supplier;
                // SupplierReport casts this Tag back to Model.brareto_Supplier to read SupplierID,
                // so only that type or null may be stored here.
                txtSupplier.Tag = s;
            }
        }
        #endregion

        #region 按品名预览打印按钮单击事件

        //按品名预览打印
        private void btnGoods_Click(object sender, EventArgs e)
        {
            // The form stays disabled until ProgressBarSetValue receives 100 or -1.
            Enabled = false;
            // 10 makes the hidden bar visible before any query starts. The form stays disabled
            // until a later call passes 100 or -1.
            ProgressBarSetValue(10);
            // Inside runs synchronously because it ends in formsPrint. The empty string only fills
            // the unused state argument.
            if (Stencil == PrintStencil.Inside)
            {
                this.GoodsReport("");
                return;
            }
            // Excel template work runs on a pool thread so the window keeps painting meanwhile.
            ThreadPool.QueueUserWorkItem(GoodsReport);
        }
        #endregion
        /// <summary>
        /// Target of ShowMsg's Invoke, so the error box opens on the UI thread even when a pool
        /// thread raised it.
        /// </summary>
        private void MyShowMsg(string msg)
        {
            MessageBox.Show(msg, LoadXML.UiMsg_MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }
        private void ShowMsg(string msg)
        {
            // Marshals the message box to the UI thread. Invoke blocks the worker until the box is
            // closed.
            this.Invoke(new DelegateShowMsg(this.MyShowMsg), new object[] { msg });
        }

        #region 按品名报表数据打印预览

        //按品名报表数据打印预览
        private void GoodsReport(object obj)
        {
            // Any exception from the query, the template fill or the view lands in the catch
            // below, which shows it and resets the bar and the form.
            try
            {
                if (Stencil != PrintStencil.Inside && Stencil != PrintStencil.Real)
                {
                    Stencil = PrintStencil.A5;
                }
                // The range is rebuilt from the date text plus ToShortTimeString, which drops the
                // seconds. A begin time of 08:30:45 is queried as 08:30, and the month button end
                // of 23:59:59 is queried as 23:59.
                DateTime beginTime =
                    Convert.ToDateTime(this.dtpBeginDate.Value.ToString("yyyy-MM-dd") + " " +
                                       this.dtpBeginTime.Value.ToShortTimeString());
                DateTime endTime =
                    Convert.ToDateTime(this.dtpEndDate.Value.ToString("yyyy-MM-dd") + " " +
                                       this.dtpEndTime.Value.ToShortTimeString());
                // Only Tag is read. The text box is display only, and no chosen goods gives 0.
                int Goodsid = txtGoods.Tag == null ? 0 : ((Model.brareto_Goods)txtGoods.Tag).GoodsID;
                // Index order follows the items added in LoadLetter: 0 counting, 1 weighing, 2
                // pricing. The first argument of each query is 1 on this path and 2 on the
                // supplier path.
                int rpttype = cboReportType.SelectedIndex; //报表类型
                // This empty DataSet is only a placeholder. Each case replaces it with the DataSet
                // returned by the query.
                DataSet ds = new System.Data.DataSet();
                BLL.brareto_Report bll = new BLL.brareto_Report();
                // 20 marks the query stage. On the Inside route it is set to 20 again just before
                // the view, so the bar does not move there.
                ProgressBarSetValue(20);
                switch (rpttype)
                {
                    case 0: //理论计数
                        ds = bll.ReportCounting(1, Goodsid, beginTime, endTime);
                        // Tables[0] must exist. With no rows the user is told, and 100 re-enables
                        // the form.
                        if (ds.Tables[0].Rows.Count == 0)
                        {
                            ShowMsg(LoadXML.UiMsg_DataIsEmpty);
                            ProgressBarSetValue(100);
                            return;
                        }
                        // Inside shows the table through formsPrint and sets 100 here. The Excel
                        // route instead reaches 100 inside the report method.
                        if (Stencil == PrintStencil.Inside)
                        {
                            ProgressBarSetValue(20);
                            CountingReportView(ds.Tables[0]);
                            ProgressBarSetValue(100);
                        }
                        else
                        {
                            // 40 shows only briefly, because CountReport sets 30 right after
                            // deleting the old file, so the bar steps back before it climbs to 90
                            // and 100.
                            ProgressBarSetValue(40);
                            // true makes the report open a print preview after writing the file.
                            CountReport(ds, true);
                        }
                        break;
                    case 1: //称重
                        // Same flow as the counting case, but with the weighing query, the
                        // weighing view and the weighing.xlt template.
                        ds = bll.ReportWeighting(1, Goodsid, beginTime, endTime);
                        if (ds.Tables[0].Rows.Count == 0)
                        {
                            ShowMsg(LoadXML.UiMsg_DataIsEmpty);
                            ProgressBarSetValue(100);
                            return;
                        }
                        if (Stencil == PrintStencil.Inside)
                        {
                            ProgressBarSetValue(20);
                            WeightingReportView(ds.Tables[0]);
                            ProgressBarSetValue(100);
                        }
                        else
                        {
                            ProgressBarSetValue(40);
                            WeightReport(ds, true);
                        }
                        break;
                    case 2: //计价
                        // Same flow again for pricing. The Excel route ends in PriceReport and
                        // priceing.xlt.
                        ds = bll.ReportPriceing(1, Goodsid, beginTime, endTime);
                        if (ds.Tables[0].Rows.Count == 0)
                        {
                            ShowMsg(LoadXML.UiMsg_DataIsEmpty);
                            ProgressBarSetValue(100);
                            return;
                        }
                        if (Stencil == PrintStencil.Inside)
                        {
                            ProgressBarSetValue(20);
                            PriceingReportView(ds.Tables[0]);
                            ProgressBarSetValue(100);
                        }
                        else
                        {
                            ProgressBarSetValue(40);
                            PriceReport(ds, true);
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                // Shown directly, not through ShowMsg, from whichever thread ran the report.
                MessageBox.Show(ex.Message, LoadXML.UiMsg_MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // -1 hides the bar and re-enables the form after a failure.
                ProgressBarSetValue(-1);
            }
        }
        #endregion

        #region 根据查询结果生成datatable并显示的方法

        /// <summary>
        /// Shared by all three report types in Inside mode, so the table passed in alone decides
        /// what formsPrint shows.
        /// </summary>
        private void CountingReportView(DataTable dt)
        {
            try
            {
                // Guards callers that pass an empty table. It sets 100 first, which enables the
                // form again, and then shows the empty-data message.
                if (dt.Rows.Count == 0)
                {
                    ProgressBarSetValue(100);
                    System.Windows.Forms.MessageBox.Show(ScaleDataGather.BLL.LoadXML.UiMsg_DataIsEmpty,
                                                         ScaleDataGather.BLL.LoadXML.UiMsg_MsgTitle);
                    return;
                }
                // Fetches the current login user's settings into the form field before printing.
                bs = new BLL.brareto_BasicSettings().GetModelByUserName(LoginUser.GetLoginUser().GetUser().UserName);
                // formsPrint receives the table as the query returned it; no columns are renamed
                // or reshaped here.
                formsPrint p = new formsPrint();
                p.PrintReport(dt);
            }
            catch (Exception e)
            {
                // Errors stop here and are not rethrown, so the calling report method goes on to
                // set 100 itself.
                MessageBox.Show(e.Message);
                ProgressBarSetValue(100);
            }
        }
        #endregion

        #region 称重报表打印预览显示

        /// <summary>
        /// Passes the weighing table straight to the shared view. Any difference from counting
        /// comes only from the table's content.
        /// </summary>
        private void WeightingReportView(DataTable dt)
        {
            //称重报表
            this.CountingReportView(dt);
        }
        #endregion

        #region 计价报表打印预览显示

        /// <summary>
        /// Passes the pricing table straight to the shared view, just as the weighing view does.
        /// </summary>
        private void PriceingReportView(DataTable dt)
        {
            //计价报表
            this.CountingReportView(dt);
        }
        #endregion

        #region 按供应商预览打印按钮单击事件

        //按供应商预览打印
        private void btnSupplier_Click(object sender, EventArgs e)
        {
            // Same start as btnGoods_Click: disable the form, show the bar, then run Inside inline
            // or queue SupplierReport on the thread pool.
            Enabled = false;
            ProgressBarSetValue(10);
            if (Stencil == PrintStencil.Inside)
            {
                this.SupplierReport("");
                return;
            }
            ThreadPool.QueueUserWorkItem(SupplierReport);
        }
        #endregion

        #region 按供应商打印预览报表

        /// <summary>
        /// Supplier counterpart of GoodsReport. It queries in mode 2 with the supplier id, and B5
        /// replaces any non-Inside, non-Real stencil where the goods path uses A5.
        /// </summary>
        private void SupplierReport(object obj)
        {
            try
            {
                if (Stencil != PrintStencil.Inside && Stencil != PrintStencil.Real)
                {
                    Stencil = PrintStencil.B5;
                }
                DateTime beginTime =
                    System.Convert.ToDateTime(dtpBeginDate.Value.ToString("yyyy-MM-dd") + " " +
                                              dtpBeginTime.Value.ToShortTimeString());
                DateTime endTime =
                    System.Convert.ToDateTime(dtpEndDate.Value.ToString("yyyy-MM-dd") + " " +
                                              dtpEndTime.Value.ToShortTimeString());
                // A cleared or never-chosen supplier gives id 0, read only from Tag as on the
                // goods path.
                int suppid = txtSupplier.Tag == null ? 0 : ((Model.brareto_Supplier)txtSupplier.Tag).SupplierID;
                int rpttype = cboReportType.SelectedIndex; //报表类型
                DataSet ds = new System.Data.DataSet();
                ProgressBarSetValue(20);
                switch (rpttype)
                {
                    case 0: //理论计数
                        // Each case builds its own brareto_Report, where GoodsReport shares one
                        // instance across its switch.
                        ds = new BLL.brareto_Report().ReportCounting(2, suppid, beginTime, endTime);
                        if (ds.Tables[0].Rows.Count == 0)
                        {
                            ShowMsg(LoadXML.UiMsg_DataIsEmpty);
                            ProgressBarSetValue(100);
                            return;
                        }
                        if (Stencil == PrintStencil.Inside)
                        {
                            ProgressBarSetValue(20);
                            CountingReportView(ds.Tables[0]);
                            ProgressBarSetValue(100);

                        }
                        else
                        {
                            ProgressBarSetValue(40);
                            CountReport(ds, true);
                        }
                        break;
                    case 1: //称重
                        ds = new BLL.brareto_Report().ReportWeighting(2, suppid, beginTime, endTime);
                        if (ds.Tables[0].Rows.Count == 0)
                        {
                            ShowMsg(LoadXML.UiMsg_DataIsEmpty);
                            ProgressBarSetValue(100);
                            return;
                        }
                        if (Stencil == PrintStencil.Inside)
                        {
                            ProgressBarSetValue(20);
                            WeightingReportView(ds.Tables[0]);
                            ProgressBarSetValue(100);
                        }
                        else
                        {
                            ProgressBarSetValue(40);
                            WeightReport(ds, true);
                        }
                        break;
                    case 2: //计价
                        ds = new BLL.brareto_Report().ReportPriceing(2, suppid, beginTime, endTime);
                        if (ds.Tables[0].Rows.Count == 0)
                        {
                            ShowMsg(LoadXML.UiMsg_DataIsEmpty);
                            ProgressBarSetValue(100);
                            return;
                        }
                        if (Stencil == PrintStencil.Inside)
                        {
                            ProgressBarSetValue(20);
                            PriceingReportView(ds.Tables[0]);
                            ProgressBarSetValue(100);
                        }
                        else
                        {
                            ProgressBarSetValue(40);
                            PriceReport(ds, true);
                        }
                        break;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, LoadXML.UiMsg_MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // -1 hides the bar and re-enables the form after a failure.
                ProgressBarSetValue(-1);
            }
        }
        #endregion

        #region 输出全部报表

        //输出到Excel报表
        private void btnAllReport_Click(object sender, EventArgs e)
        {
            // This handler does not set Enabled to false, so the form stays usable while AllReport
            // runs on the pool.
            ProgressBarSetValue(10);
            ThreadPool.QueueUserWorkItem(AllReport);
            
        }
        /// <summary>
        /// 输出全部报表文件
        /// </summary>
        /// <param name="obj"></param>
        private void AllReport(object obj)
        {
            // The result always goes to Excel with preview, even when Stencil is Inside, because
            // this method has no Inside branch.
            try
            {
                // Always queries in supplier mode (2) with id 0, whatever goods or supplier is
                // picked.
                DateTime beginTime =
                    System.Convert.ToDateTime(this.dtpBeginDate.Value.ToString("yyyy-MM-dd") + " " +
                                              dtpBeginTime.Value.ToShortTimeString());
                DateTime endTime =
                    System.Convert.ToDateTime(this.dtpEndDate.Value.ToString("yyyy-MM-dd") + " " +
                                              dtpEndTime.Value.ToShortTimeString());
                int suppid = txtSupplier.Tag == null ? 0 : ((Model.brareto_Supplier)txtSupplier.Tag).SupplierID;
                int rpttype = cboReportType.SelectedIndex; //报表类型
                DataSet ds = new System.Data.DataSet();
                ProgressBarSetValue(20);
                switch (rpttype)
                {
                    case 0: //理论计数
                        ds = new BLL.brareto_Report().ReportCounting(2, 0, beginTime, endTime);
                        if (ds.Tables[0].Rows.Count == 0)
                        {
                            ShowMsg(LoadXML.UiMsg_DataIsEmpty);
                            ProgressBarSetValue(100);

                            return;
                        }
                        // 30 here; CountReport then sets 30 again, then 90, then 100 just before
                        // it starts the preview thread.
                        ProgressBarSetValue(30);
                        this.CountReport(ds, true);
                        break;
                    case 1: //称重
                        ds = new BLL.brareto_Report().ReportWeighting(2, 0, beginTime, endTime);
                        if (ds.Tables[0].Rows.Count == 0)
                        {
                            ShowMsg(LoadXML.UiMsg_DataIsEmpty);
                            ProgressBarSetValue(100);
                            return;
                        }
                        ProgressBarSetValue(30);
                        WeightReport(ds, true);
                        break;
                    case 2: //计价
                        ds = new BLL.brareto_Report().ReportPriceing(2, 0, beginTime, endTime);
                        if (ds.Tables[0].Rows.Count == 0)
                        {
                            ShowMsg(LoadXML.UiMsg_DataIsEmpty);
                            ProgressBarSetValue(100);

                            return;
                        }
                        ProgressBarSetValue(30);
                        PriceReport(ds, true);
                        break;
                }
                
                // Reached after the report method has already started its preview thread, which
                // minimizes this window on its own.
                this.BringToFront();
                this.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, LoadXML.UiMsg_MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                ProgressBarSetValue(-1);
            }
        }
        #endregion

        #region 导出的称重报表Excel文件
        /// <summary>
        /// 导出的称重报表Excel文件
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="blPriview">是否自动打开打印预览界面</param>
        private void WeightReport(DataSet ds,bool blPriview)
        {
            // Each report type has its own template: weighting.xlt here, counting.xlt and
            // priceing.xlt in the sibling methods, all in the ExcelModel folder under the startup
            // path.
            string templatePath = Application.StartupPath + "\\ExcelModel\\weighting.xlt";
            // All report types share the single temp.xls. It is deleted first so each run writes a
            // fresh copy from the template.
            if (File.Exists(SaveFilePath))
            {
                File.Delete(SaveFilePath);
            }
            // 30 marks the start of the template fill. WriteExcel_Report then moves the bar to 50
            // and 80.
            ProgressBarSetValue(30);
            WriteExcel_Report(ReportType.Weighting, ds, templatePath, SaveFilePath);
            // Unlike CountReport and PriceReport, this sets 100 before checking blPriview. The
            // form is enabled even when no preview follows and Export_Excel is still waiting on
            // the save dialog.
            ProgressBarSetValue(100);
            if (blPriview)
            {
                //调用打印预览
                myThread = new Thread(new ThreadStart(PrintPriviewExcelFile));
                // The preview gets its own thread because PrintPreview blocks until Excel's
                // preview closes. The pool thread can return while Excel stays open.
                myThread.Start();

            }
            // Called on the pool thread; the cross-thread check turned off in the constructor lets
            // these window calls run from here.
            this.BringToFront();
            this.Show();
        }
        #endregion

        /// <summary>
        /// Shared by all three report methods. Each start overwrites the reference with the latest
        /// preview thread, and nothing in this form joins or stops it.
        /// </summary>
        private Thread myThread;   //定义一个线程  称重 
        
        #region 导出的已理论计数为报表Excel文件
        /// <summary>
        /// 导出的已理论计数为报表Excel文件
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="blPriview">是否自动打开打印预览界面</param>
        private void CountReport(DataSet ds, bool blPriview)
        {
            // Same steps as WeightReport, with counting.xlt and the counting heading built in
            // WriteExcel_Report.
            string templatePath = Application.StartupPath + "\\ExcelModel\\counting.xlt";
            if (File.Exists(SaveFilePath))
            {
                File.Delete(SaveFilePath);
            }
            ProgressBarSetValue(30);
            WriteExcel_Report(ReportType.Counting, ds, templatePath, SaveFilePath);
            // Without preview the bar stops at 90 and the form stays disabled; Export_Excel sets
            // 90 again and later -1.
            ProgressBarSetValue(90);
            if (blPriview)
            {
                myThread = new Thread(new ThreadStart(PrintPriviewExcelFile));
                // 100 is set before Start, so the form is enabled again while the preview thread
                // opens Excel.
                ProgressBarSetValue(100);
                myThread.Start();
            }

            this.BringToFront();
            this.Show();
        }
        #endregion

        #region 导出的已计价为报表Excel文件
        /// <summary>
        /// 已计价为报表Excel文件
        /// </summary>
        /// <param name="ds"></param>
        /// <param name="blPriview">是否自动打开打印预览界面</param>
        private void PriceReport(DataSet ds, bool blPriview)
        {
            // Same steps as CountReport, with priceing.xlt and the pricing heading.
            string templatePath = Application.StartupPath + "\\ExcelModel\\priceing.xlt";
            if (File.Exists(SaveFilePath))
            {
                File.Delete(SaveFilePath);
            }
            ProgressBarSetValue(30);
            WriteExcel_Report(ReportType.Priceing, ds, templatePath, SaveFilePath);
            ProgressBarSetValue(90);
            if (blPriview)
            {
                myThread = new Thread(new ThreadStart(PrintPriviewExcelFile));
                ProgressBarSetValue(100);
                myThread.Start();
            }

            this.BringToFront();
            this.Show();
        }

        #endregion

        #region 导出的报表打印预览
        /// <summary>
        /// 导出的Excel报表打印预览
        /// </summary>
        public void PrintPriviewExcelFile()
        {
            // Both times start equal so the catch has a defined range to pass even when creating
            // Excel fails.
            DateTime beforDT = System.DateTime.Now, afterDT = beforDT;
            try
            {
                // Runs on myThread. It sets WindowState from a non-UI thread, which the disabled
                // cross-thread check allows.
                this.WindowState = FormWindowState.Minimized;
                // The two timestamps bracket the creation of Excel and are passed to
                // ExcelHelper.KillExcelProcesses afterwards, by the catch too when a later step
                // fails.
                beforDT = System.DateTime.Now;
                // Starts a new Excel instance through COM interop. beforDT and afterDT bracket
                // this step.
                Excel.ApplicationClass MyApp = new Excel.ApplicationClass();
                // Visible must be true for the user to see the preview window that follows.
                MyApp.Visible = true;
                afterDT = System.DateTime.Now;
                // The third argument opens temp.xls read-only, so the preview never writes back to
                // it.
                Excel.Workbook wBook = MyApp.Workbooks.Open(SaveFilePath, 0, true, 5, Missing.Value, Missing.Value,
                                                            true,
                                                            Microsoft.Office.Interop.Excel.XlPlatform.xlMacintosh,
                                                            Missing.Value, false, false, Missing.Value, false,
                                                            Missing.Value,
                                                            Missing.Value);
                // Excel's Worksheets collection is 1-based, so index 1 is the first sheet of
                // temp.xls.
                Excel.Worksheet wSheet = (Excel.Worksheet)wBook.Worksheets[1];
                
                // This returns only when the user closes Excel's preview. The cleanup after it
                // runs only then.
                wSheet.PrintPreview(null);
                // After the preview closes, Excel is hidden, the sheet reference is dropped, and
                // the creation window is handed to ExcelHelper.KillExcelProcesses.
                MyApp.Visible = false;
                wSheet = null;
                ExcelHelper.KillExcelProcesses(beforDT, afterDT);
                // The form is restored from minimized only after the preview ends, which keeps it
                // out of the way while Excel is open.
                this.WindowState = FormWindowState.Normal;
                this.BringToFront();
                this.Show();
            }
            catch (Exception ex)
            {
                // Cleanup gets the same two times as on success. If the failure came before
                // afterDT was set, both values are still the start time.
                ExcelHelper.KillExcelProcesses(beforDT, afterDT);
                this.WindowState = FormWindowState.Normal;
                MessageBox.Show(ex.Message, LoadXML.UiMsg_MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally//目的保证用户是按取消或确定按钮也会调用的方法
            {
                // -1 on every exit, success or failure, hides the bar that the report methods left
                // at 100 and enables the form.
                ProgressBarSetValue(-1);
            }
        }
        #endregion

        #region 月份、季度按钮单击事件

        //按月份设置时间范围
        private void BtnMoth_Click(object sender, EventArgs e)
        {
            // The year comes from the settings time, so every month button selects a month of that
            // year.
            DateTime now = new BLL.brareto_BasicSettings().GetDateTime();
            // Month button Tags hold the month number as text, "1" to "12". The year comes from
            // the settings time.
            Button btn = (Button)sender;
            // A Tag of "7" builds the text year-7-1, which Convert.ToDateTime parses as the first
            // of July of that year.
            dtpBeginDate.Value = Convert.ToDateTime(now.Year + "-" + btn.Tag.ToString() + "-1");
            // Only the time part of this value matters to a time picker.
            dtpBeginTime.Value = Convert.ToDateTime("00:00:00");
            // The begin value is read back so that DaysInMonth uses the parsed year and month, not
            // the raw Tag text.
            DateTime begin = dtpBeginDate.Value;
            // The last day comes from DaysInMonth. In a leap year Tag "2" gives 2-1 00:00:00 to
            // 2-29 23:59:59.
            dtpEndDate.Value = Convert.ToDateTime(now.Year + "-" + btn.Tag.ToString() + "-" +
                                                  DateTime.DaysInMonth(begin.Year, begin.Month));
            // 23:59:59 covers the last day in full on the picker. The report queries still trim it
            // to 23:59.
            dtpEndTime.Value = Convert.ToDateTime("23:59:59");
        }

        //按季度设置时间范围
        private void BtnQuarter_Click(object sender, EventArgs e)
        {
            // Same base year as the month buttons: the settings time from the BLL.
            DateTime now = new BLL.brareto_BasicSettings().GetDateTime();
            // Quarter button Tags hold the first month of the quarter: 1, 4, 7 or 10.
            Button btn = (Button)sender;
            dtpBeginDate.Value = Convert.ToDateTime(now.Year + "-" + btn.Tag.ToString() + "-1");
            dtpBeginTime.Value = Convert.ToDateTime("00:00:00");
            // Read back only for its year. The end month is computed from the Tag, not from this
            // value.
            DateTime begin = dtpBeginDate.Value;
            // The end month is Tag + 2. Tag "10" gives 10-1 to 12-31, and Tag "4" gives 4-1 to
            // 6-30.
            dtpEndDate.Value = Convert.ToDateTime(now.Year + "-" + (Convert.ToInt32(btn.Tag) + 2) + "-" +
                                                  DateTime.DaysInMonth(begin.Year, Convert.ToInt32(btn.Tag) + 2));
            // Ends the quarter at 23:59:59, the same as the month buttons.
            dtpEndTime.Value = Convert.ToDateTime("23:59:59");
        }
        #endregion

        #region 关闭按钮单击事件

        private void btnClose_Click(object sender, EventArgs e)
        {
            // Closes only this window. A preview thread that is already running keeps its own
            // Excel instance.
            Close();
        }
        #endregion

        /// <summary>
        /// Builds the heading object for the chosen template, then hands it to ExcelHelper.
        /// OpenFilePath is the .xlt template and SaveFilePath is the output file.
        /// </summary>
        private void WriteExcel_Report(ReportType rt, DataSet ds, string OpenFilePath, string SaveFilePath)
        {
            //写入Excel
            DateTime beginTime =
                System.Convert.ToDateTime(this.dtpBeginDate.Value.ToString("yyyy-MM-dd") + " " +
                                          dtpBeginTime.Value.ToShortTimeString());
            // The end time keeps its seconds here, so the printed range can show 23:59:59 while
            // the query used 23:59.
            DateTime endTime =
                System.Convert.ToDateTime(this.dtpEndDate.Value.ToString("yyyy-MM-dd") + " " +
                                          dtpEndTime.Value.ToString("HH:mm:ss"));
            // Stays null if rt matches no case, and then no file is written.
            ExcelHelper excel = null;
            switch (rt)
            {
                case ReportType.Counting:
                    // The counting heading carries the most captions of the three, including unit
                    // weight, count and per-unit price.
                    brareto_ReportCount rpt_count = new brareto_ReportCount();
                    // The company name comes from the logged-in user's settings, so each user's
                    // printout carries that user's company.
                    rpt_count.Company = new BLL.brareto_BasicSettings().GetModelByUserName(
                        ScaleDataGather.Model.LoginUser.GetLoginUser().GetUser().UserName).Company;
                    // Captions are taken from the interface settings by fixed position: 20 is the
                    // counting report name and 21 the weighing one, while 11, 13, 0, 22, 3, 7, 9
                    // and 17 are shared by all three. Reordering those settings changes the
                    // printed headings.
                    rpt_count.ReportName = list[20].NewDesc;
                    // Reads as the caption followed by begin and end. A 08:30:45 begin prints as
                    // 08:30:00, because the begin seconds were already dropped above.
                    rpt_count.ReportTime = string.Format("{0}：{1} — {2}", LoadXML.UiFrm_ReportTime,
                                                         beginTime.ToString("yyyy-MM-dd HH:mm:ss"),
                                                         endTime.ToString("yyyy-MM-dd HH:mm:ss"));
                    // Entry 11 is the unit caption. All three report types use the same entry.
                    rpt_count.Unit = list[11].NewDesc;
                    // Only the date part of the print time is printed.
                    rpt_count.PrintTime
                        = string.Format("{0}",
                                        LoadXML.UiPrint_PrintTime +
                                        new BLL.brareto_BasicSettings().GetDateTime().ToString("yyyy-MM-dd"));
                    rpt_count.Forms = list[13].NewDesc;
                    rpt_count.Product = list[0].NewDesc;
                    rpt_count.UnitWeight = list[18].NewDesc;
                    rpt_count.Material = list[22].NewDesc;
                    rpt_count.Count = list[4].NewDesc;
                    rpt_count.Gross = list[1].NewDesc;
                    rpt_count.Suttle = list[3].NewDesc;
                    rpt_count.Supplier = list[7].NewDesc;
                    rpt_count.PerUnit = list[12].NewDesc;
                    rpt_count.WeightTime = list[9].NewDesc;
                    rpt_count.Total = list[17].NewDesc;

                    // A new helper for each call, tied to the template it reads and to temp.xls,
                    // which it writes.
                    excel = new ExcelHelper(OpenFilePath, SaveFilePath);
                    ProgressBarSetValue(50);
                    // Stencil is passed as it stands. AllReport and Export_Excel never normalize
                    // it, so from those paths it can be Inside or any other value.
                    excel.DataTableToExcel_Count(ds.Tables[0], 10000, 5, 1, rpt_count, Stencil);
                    ProgressBarSetValue(80);
                    break;
                case ReportType.Weighting:
                    // The weighing heading adds Tare from entry 2 and leaves out the count,
                    // unit-weight and per-unit captions.
                    brareto_ReportWeight rpt_weight = new brareto_ReportWeight();
                    rpt_weight.Company = new BLL.brareto_BasicSettings().GetModelByUserName(
                        ScaleDataGather.Model.LoginUser.GetLoginUser().GetUser().UserName).Company;
                    rpt_weight.ReportName = list[21].NewDesc;
                    rpt_weight.ReportTime = string.Format("{0}：{1} — {2}", LoadXML.UiFrm_ReportTime,
                                                          beginTime.ToString("yyyy-MM-dd HH:mm:ss"),
                                                          endTime.ToString("yyyy-MM-dd HH:mm:ss"));
                    rpt_weight.Unit = list[11].NewDesc;
                    rpt_weight.PrintTime
                        = string.Format("{0}",
                                        LoadXML.UiPrint_PrintTime +
                                        new BLL.brareto_BasicSettings().GetDateTime().ToString("yyyy-MM-dd"));
                    rpt_weight.Forms = list[13].NewDesc;
                    rpt_weight.Product = list[0].NewDesc;
                    rpt_weight.Material = list[22].NewDesc;
                    rpt_weight.Gross = list[1].NewDesc;
                    rpt_weight.Suttle = list[3].NewDesc;
                    rpt_weight.Tare = list[2].NewDesc;
                    rpt_weight.Supplier = list[7].NewDesc;
                    rpt_weight.WeightTime = list[9].NewDesc;
                    rpt_weight.Total = list[17].NewDesc;

                    excel = new ExcelHelper(OpenFilePath, SaveFilePath);
                    ProgressBarSetValue(50);
                    // Same helper call shape as counting, with the weighing heading object.
                    excel.DataTableToExcel_Weight(ds.Tables[0], 10000, 5, 1, rpt_weight, Stencil);
                    ProgressBarSetValue(80);
                    break;
                case ReportType.Priceing:
                    // The pricing heading adds Price from entry 6 and TotalValue from entry 5, and
                    // has no Gross caption.
                    brareto_ReportPrice rpt_price = new brareto_ReportPrice();
                    rpt_price.Company = new BLL.brareto_BasicSettings().GetModelByUserName(
                        ScaleDataGather.Model.LoginUser.GetLoginUser().GetUser().UserName).Company;
                    // There is no pricing report caption; entry 16 names the pricing slip type.
                    rpt_price.ReportName = list[16].NewDesc;
                    rpt_price.ReportTime = string.Format("{0}：{1} — {2}", LoadXML.UiFrm_ReportTime,
                                                         beginTime.ToString("yyyy-MM-dd HH:mm:ss"),
                                                         endTime.ToString("yyyy-MM-dd HH:mm:ss"));
                    rpt_price.Unit = list[11].NewDesc;
                    rpt_price.PrintTime
                        = string.Format("{0}",
                                        LoadXML.UiPrint_PrintTime +
                                        new BLL.brareto_BasicSettings().GetDateTime().ToString("yyyy-MM-dd"));
                    rpt_price.Forms = list[13].NewDesc;
                    rpt_price.Product = list[0].NewDesc;
                    rpt_price.Price = list[6].NewDesc;
                    rpt_price.Material = list[22].NewDesc;
                    rpt_price.TotalValue = list[5].NewDesc;
                    rpt_price.Suttle = list[3].NewDesc;
                    rpt_price.Supplier = list[7].NewDesc;
                    rpt_price.WeightTime = list[9].NewDesc;
                    rpt_price.Total = list[17].NewDesc;

                    excel = new ExcelHelper(OpenFilePath, SaveFilePath);
                    ProgressBarSetValue(50);
                    // Same helper call shape again, with the pricing heading object.
                    excel.DataTableToExcel_Price(ds.Tables[0], 10000, 5, 1, rpt_price, Stencil);
                    ProgressBarSetValue(80);
                    break;

            }
            // Runs on the calling pool thread before the report method decides on preview.
            this.BringToFront();
            this.Show();
        }
        #region 导出
        private void btnexprot_Click(object sender, EventArgs e)
        {
            //导出到Excel
            Enabled = false;
            // 10 shows the bar. The form stays disabled until Export_Excel reaches -1.
            ProgressBarSetValue(10);
            // Queued on the pool so the query and the file write do not block painting. The dialog
            // itself is sent back to the UI thread.
            ThreadPool.QueueUserWorkItem(Export_Excel);
        }
        private void Export_Excel(object obj)
        {
            // Writes the chosen report for every supplier into temp.xls without preview, then
            // offers to copy that file elsewhere.
            try
            {
                DateTime beginTime =
                    System.Convert.ToDateTime(this.dtpBeginDate.Value.ToString("yyyy-MM-dd") + " " +
                                              dtpBeginTime.Value.ToShortTimeString());
                DateTime endTime =
                    System.Convert.ToDateTime(this.dtpEndDate.Value.ToString("yyyy-MM-dd") + " " +
                                              dtpEndTime.Value.ToShortTimeString());
                int suppid = txtSupplier.Tag == null ? 0 : ((Model.brareto_Supplier)txtSupplier.Tag).SupplierID;
                int rpttype = cboReportType.SelectedIndex; //报表类型
                DataSet ds = new System.Data.DataSet();
                BLL.brareto_Report bll = new BLL.brareto_Report();
                ProgressBarSetValue(20);
                switch (rpttype)
                {
                    case 0: //理论计数
                        // No row check here. An empty table still goes to CountReport, which
                        // writes it from the template.
                        ds = bll.ReportCounting(2, 0, beginTime, endTime);
                        CountReport(ds, false);
                        break;
                    case 1: //称重
                        // Weighing export: same query mode and id as counting, with blPriview
                        // false.
                        ds = bll.ReportWeighting(2, 0, beginTime, endTime);
                        WeightReport(ds, false);
                        break;
                    case 2: //计价
                        // Pricing export: same query mode and id, with blPriview false.
                        ds = bll.ReportPriceing(2, 0, beginTime, endTime);
                        PriceReport(ds, false);
                        break;
                }
                if (ds == null)
                {
                    ProgressBarSetValue(100);
                    throw (new Exception(LoadXML.UiMsg_DataIsEmpty));
                }
                // 90 marks the written file. The save dialog comes next.
                ProgressBarSetValue(90);
                // The save dialog is offered only when a report file was actually produced.
                if (File.Exists(SaveFilePath))
                {
                    // ExistsRegedit returns the installed Excel version as text. "2003" selects
                    // the .xls filter and anything else .xlsx. Text that is not a number makes
                    // int.Parse throw, and the catch below shows that.
                    string excelVersion = ExportExcelFiles.ExistsRegedit();
                    // Created on the worker thread; only ShowDialog is sent across to the UI
                    // thread.
                    SaveFileDialog saveFileDialog = new SaveFileDialog();
                    if (int.Parse(excelVersion) == 2003)
                    {
                        saveFileDialog.Filter = "EXECL文件(*.xls) |*.xls";
                    }
                    else
                    {
                        saveFileDialog.Filter = "EXECL文件(*.xlsx) |*.xlsx";
                    }
                    saveFileDialog.Title = " to EXCEL";
                    saveFileDialog.FilterIndex = 0;
                    // Pool threads are MTA and common dialogs need the UI thread, so ShowDialog is
                    // run through Invoke.
                    if ((DialogResult)this.Invoke(new Func<DialogResult>(saveFileDialog.ShowDialog)) == DialogResult.OK)
                    {
                        // The third argument true overwrites a file already at the chosen path.
                        File.Copy(SaveFilePath, saveFileDialog.FileName, true);
                        // File.Copy leaves temp.xls in place. The next report run deletes and
                        // rewrites it.
                        MessageBox.Show(LoadXML.UiMsg_ExportSuccess, LoadXML.UiMsg_MsgTitle, MessageBoxButtons.OK,
                                        MessageBoxIcon.Asterisk);
                    }
                }
                // -1 enables the form again whether or not the user saved.
                ProgressBarSetValue(-1);
                this.BringToFront();
                this.Show();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, LoadXML.UiMsg_MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                ProgressBarSetValue(-1);
            }
        }
        #endregion
        /// <summary> 
        /// 进度条赋值 
        /// </summary> 
        /// <param name="value"></param> 
        private void ProgressBarSetValue(int value)
        {
            // -1 means reset: enable the form, zero and hide the bar. Other values must be 0 to
            // 100 or ProgressBar.Value throws.
            if (value == -1)
            {
                // Called from pool threads as well; with the cross-thread check off, these control
                // writes run on the calling thread.
                Enabled = true;
                progressBar1.Value = 0;
                progressBar1.Visible = false;
            }
            else
            {
                // The bar starts hidden, so the first non-negative value makes it visible.
                if (!progressBar1.Visible)
                {
                    progressBar1.Visible = true;
                }
                // The designer keeps the default 0 to 100 range, so 40 fills the bar to 40
                // percent.
                progressBar1.Value = value;
            }
            // 100 re-enables the form but leaves the full bar visible.
            if (value == 100)
            {
                // Only 100 and -1 enable the form. A run that stops at 90, such as a report
                // without preview, leaves it disabled until the caller passes -1.
                Enabled = true;
            }
        }
        /// <summary>
        /// 加载语言
        /// </summary>
        private void LoadLetter()
        {
            // Runs once from Load, so the combo items are added only once.
            this.Text = BLL.LoadXML.UiFrm_printFrmTitle;
            ScaleDataGather.BLL.brareto_InterfaceSetting bll = new BLL.brareto_InterfaceSetting();
            // Replaces the list loaded in the constructor. WriteExcel_Report reads this reloaded
            // list.
            list = bll.GetModelList("");
            // Entry 19 captions the report-type label.
            label5.Text = list[19].NewDesc;
            label1.Text = LoadXML.UiFrm_BeginTime;
            label2.Text = LoadXML.UiFrm_EndTime;
            // Entries 0 and 7 label the goods and supplier boxes. They are the same captions used
            // for Product and Supplier in the Excel headings.
            label3.Text = list[0].NewDesc;
            label4.Text = list[7].NewDesc;
            btnGoods.Text = LoadXML.UiBtn_GoodsPreview;
            btnSupplier.Text = LoadXML.UiBtn_SupplierPreview;
            // Month and quarter texts come from LoadXML. The Tags set in the designer stay as they
            // are, so the date logic is unchanged by language.
            btn1.Text = LoadXML.UiBtn_January;
            btn2.Text = LoadXML.UiBtn_February;
            btn3.Text = LoadXML.UiBtn_March;
            btn4.Text = LoadXML.UiBtn_April;
            btn5.Text = LoadXML.UiBtn_May;
            btn6.Text = LoadXML.UiBtn_June;
            btn7.Text = LoadXML.UiBtn_July;
            btn8.Text = LoadXML.UiBtn_August;
            btn9.Text = LoadXML.UiBtn_September;
            btn10.Text = LoadXML.UiBtn_October;
            btn11.Text = LoadXML.UiBtn_November;
            btn12.Text = LoadXML.UiBtn_December;
            btnQuarter1.Text = LoadXML.UiBtn_Spring;
            btnQuarter2.Text = LoadXML.UiBtn_Summer;
            btnQuarter3.Text = LoadXML.UiBtn_Autumn;
            btnQuarter4.Text = LoadXML.UiBtn_Winter;
            // Both clear buttons share one caption.
            btnGoodsClear.Text = LoadXML.UiBtn_Clear;
            btnSupplierClear.Text = LoadXML.UiBtn_Clear;
            // This order defines the SelectedIndex values that the switches test: counting,
            // weighing, pricing.
            this.cboReportType.Items.AddRange(new object[] {
            list[14].NewDesc,
            list[15].NewDesc,
            list[16].NewDesc});
            // Weighing is the preselected report type.
            this.cboReportType.SelectedIndex = 1;
        }
        /// <summary>
        /// Captions and combo items load here, after the constructor has set the default range.
        /// </summary>
        private void printFrm_Load(object sender, EventArgs e)
        {
            LoadLetter();
        }
        private void btnGoodsClear_Click(object sender, EventArgs e)
        {
            // Clearing the text alone would not clear the filter, because the report reads only
            // Tag.
            txtGoods.Text = "";
            // A null Tag makes the goods id 0 in the next report.
            txtGoods.Tag = null;
        }

        private void btnSupplierClear_Click(object sender, EventArgs e)
        {
            // Same rule as the goods box: both text and Tag must be cleared.
            txtSupplier.Text = "";
            // A null Tag makes the supplier id 0 in the next report.
            txtSupplier.Tag = null;
        }

        /// <summary>
        /// Selects the template, heading object and ExcelHelper call in WriteExcel_Report.
        /// </summary>
        public enum ReportType
        {
            /// <summary>
            /// 理论计数
            /// </summary>
            Counting,
            /// <summary>
            /// 称重
            /// </summary>
            Weighting,
            /// <summary>
            /// 计价金额
            /// </summary>
            Priceing
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// Holds designer components so that Dispose can release them.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Releases the designer components only when disposing is true, then lets the base Form
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Lays out the controls. It gives month buttons the Tags "1" to "12" and wires them to
        /// BtnMoth_Click, gives quarter buttons the Tags 1, 4, 7 and 10 for BtnQuarter_Click, makes
        /// the goods and supplier boxes read-only with click handlers that open their pickers, and
        /// starts the progress bar hidden.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(printFrm));
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.dtpBeginDate = new System.Windows.Forms.DateTimePicker();
            this.dtpBeginTime = new System.Windows.Forms.DateTimePicker();
            this.dtpEndDate = new System.Windows.Forms.DateTimePicker();
            this.dtpEndTime = new System.Windows.Forms.DateTimePicker();
            this.txtGoods = new System.Windows.Forms.TextBox();
            this.txtSupplier = new System.Windows.Forms.TextBox();
            this.btnGoods = new System.Windows.Forms.Button();
            this.btnSupplier = new System.Windows.Forms.Button();
            this.pnlMonth = new System.Windows.Forms.Panel();
            this.btn12 = new System.Windows.Forms.Button();
            this.btn11 = new System.Windows.Forms.Button();
            this.btn8 = new System.Windows.Forms.Button();
            this.btn7 = new System.Windows.Forms.Button();
            this.btn10 = new System.Windows.Forms.Button();
            this.btn4 = new System.Windows.Forms.Button();
            this.btn6 = new System.Windows.Forms.Button();
            this.btnQuarter4 = new System.Windows.Forms.Button();
            this.btnQuarter3 = new System.Windows.Forms.Button();
            this.btnQuarter2 = new System.Windows.Forms.Button();
            this.btnQuarter1 = new System.Windows.Forms.Button();
            this.btn9 = new System.Windows.Forms.Button();
            this.btn3 = new System.Windows.Forms.Button();
            this.btn5 = new System.Windows.Forms.Button();
            this.btn2 = new System.Windows.Forms.Button();
            this.btn1 = new System.Windows.Forms.Button();
            this.cboReportType = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.progressBar1 = new System.Windows.Forms.ProgressBar();
            this.btnGoodsClear = new System.Windows.Forms.Button();
            this.btnSupplierClear = new System.Windows.Forms.Button();
            this.pnlMonth.SuspendLayout();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(309, 78);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(53, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "开始时间";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(309, 118);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(53, 12);
            this.label2.TabIndex = 1;
            this.label2.Text = "结束时间";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(309, 157);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(29, 12);
            this.label3.TabIndex = 2;
            this.label3.Text = "品名";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(309, 197);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(41, 12);
            this.label4.TabIndex = 3;
            this.label4.Text = "供应商";
            // 
            // dtpBeginDate
            // 
            this.dtpBeginDate.Location = new System.Drawing.Point(376, 74);
            this.dtpBeginDate.MaxDate = new System.DateTime(2050, 12, 31, 0, 0, 0, 0);
            this.dtpBeginDate.MinDate = new System.DateTime(1990, 1, 1, 0, 0, 0, 0);
            this.dtpBeginDate.Name = "dtpBeginDate";
            this.dtpBeginDate.Size = new System.Drawing.Size(103, 21);
            this.dtpBeginDate.TabIndex = 1;
            // 
            // dtpBeginTime
            // 
            this.dtpBeginTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpBeginTime.Location = new System.Drawing.Point(478, 74);
            this.dtpBeginTime.Name = "dtpBeginTime";
            this.dtpBeginTime.ShowUpDown = true;
            this.dtpBeginTime.Size = new System.Drawing.Size(89, 21);
            this.dtpBeginTime.TabIndex = 2;
            // 
            // dtpEndDate
            // 
            this.dtpEndDate.Location = new System.Drawing.Point(376, 114);
            this.dtpEndDate.MaxDate = new System.DateTime(2050, 12, 31, 0, 0, 0, 0);
            this.dtpEndDate.MinDate = new System.DateTime(1990, 1, 1, 0, 0, 0, 0);
            this.dtpEndDate.Name = "dtpEndDate";
            this.dtpEndDate.Size = new System.Drawing.Size(103, 21);
            this.dtpEndDate.TabIndex = 3;
            // 
            // dtpEndTime
            // 
            this.dtpEndTime.Format = System.Windows.Forms.DateTimePickerFormat.Time;
            this.dtpEndTime.Location = new System.Drawing.Point(478, 114);
            this.dtpEndTime.Name = "dtpEndTime";
            this.dtpEndTime.ShowUpDown = true;
            this.dtpEndTime.Size = new System.Drawing.Size(89, 21);
            this.dtpEndTime.TabIndex = 4;
            // 
            // txtGoods
            // 
            this.txtGoods.BackColor = System.Drawing.SystemColors.Window;
            this.txtGoods.Location = new System.Drawing.Point(376, 154);
            this.txtGoods.Name = "txtGoods";
            this.txtGoods.ReadOnly = true;
            this.txtGoods.Size = new System.Drawing.Size(127, 21);
            this.txtGoods.TabIndex = 5;
            this.txtGoods.Click += new System.EventHandler(this.txtGoods_Click);
            // 
            // txtSupplier
            // 
            this.txtSupplier.BackColor = System.Drawing.SystemColors.Window;
            this.txtSupplier.Location = new System.Drawing.Point(376, 194);
            this.txtSupplier.Name = "txtSupplier";
            this.txtSupplier.ReadOnly = true;
            this.txtSupplier.Size = new System.Drawing.Size(127, 21);
            this.txtSupplier.TabIndex = 7;
            this.txtSupplier.Click += new System.EventHandler(this.txtSupplier_Click);
            // 
            // btnGoods
            // 
            this.btnGoods.Location = new System.Drawing.Point(323, 224);
            this.btnGoods.Name = "btnGoods";
            this.btnGoods.Size = new System.Drawing.Size(114, 87);
            this.btnGoods.TabIndex = 6;
            this.btnGoods.Text = "按品名打印预览";
            this.btnGoods.UseVisualStyleBackColor = true;
            this.btnGoods.Click += new System.EventHandler(this.btnGoods_Click);
            // 
            // btnSupplier
            // 
            this.btnSupplier.Location = new System.Drawing.Point(455, 224);
            this.btnSupplier.Name = "btnSupplier";
            this.btnSupplier.Size = new System.Drawing.Size(114, 87);
            this.btnSupplier.TabIndex = 8;
            this.btnSupplier.Text = "按供应商打印预览";
            this.btnSupplier.UseVisualStyleBackColor = true;
            this.btnSupplier.Click += new System.EventHandler(this.btnSupplier_Click);
            // 
            // pnlMonth
            // 
            this.pnlMonth.Controls.Add(this.btn12);
            this.pnlMonth.Controls.Add(this.btn11);
            this.pnlMonth.Controls.Add(this.btn8);
            this.pnlMonth.Controls.Add(this.btn7);
            this.pnlMonth.Controls.Add(this.btn10);
            this.pnlMonth.Controls.Add(this.btn4);
            this.pnlMonth.Controls.Add(this.btn6);
            this.pnlMonth.Controls.Add(this.btnQuarter4);
            this.pnlMonth.Controls.Add(this.btnQuarter3);
            this.pnlMonth.Controls.Add(this.btnQuarter2);
            this.pnlMonth.Controls.Add(this.btnQuarter1);
            this.pnlMonth.Controls.Add(this.btn9);
            this.pnlMonth.Controls.Add(this.btn3);
            this.pnlMonth.Controls.Add(this.btn5);
            this.pnlMonth.Controls.Add(this.btn2);
            this.pnlMonth.Controls.Add(this.btn1);
            this.pnlMonth.Location = new System.Drawing.Point(15, 21);
            this.pnlMonth.Margin = new System.Windows.Forms.Padding(0);
            this.pnlMonth.Name = "pnlMonth";
            this.pnlMonth.Size = new System.Drawing.Size(280, 302);
            this.pnlMonth.TabIndex = 9;
            // 
            // btn12
            // 
            this.btn12.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn12.Location = new System.Drawing.Point(210, 113);
            this.btn12.Name = "btn12";
            this.btn12.Size = new System.Drawing.Size(61, 46);
            this.btn12.TabIndex = 22;
            this.btn12.Tag = "12";
            this.btn12.Text = "十二月";
            this.btn12.UseVisualStyleBackColor = true;
            this.btn12.Click += new System.EventHandler(this.BtnMoth_Click);
            // 
            // btn11
            // 
            this.btn11.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn11.Location = new System.Drawing.Point(143, 113);
            this.btn11.Name = "btn11";
            this.btn11.Size = new System.Drawing.Size(61, 46);
            this.btn11.TabIndex = 21;
            this.btn11.Tag = "11";
            this.btn11.Text = "十一月";
            this.btn11.UseVisualStyleBackColor = true;
            this.btn11.Click += new System.EventHandler(this.BtnMoth_Click);
            // 
            // btn8
            // 
            this.btn8.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn8.Location = new System.Drawing.Point(210, 61);
            this.btn8.Name = "btn8";
            this.btn8.Size = new System.Drawing.Size(61, 46);
            this.btn8.TabIndex = 18;
            this.btn8.Tag = "8";
            this.btn8.Text = "八月";
            this.btn8.UseVisualStyleBackColor = true;
            this.btn8.Click += new System.EventHandler(this.BtnMoth_Click);
            // 
            // btn7
            // 
            this.btn7.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn7.Location = new System.Drawing.Point(143, 61);
            this.btn7.Name = "btn7";
            this.btn7.Size = new System.Drawing.Size(61, 46);
            this.btn7.TabIndex = 17;
            this.btn7.Tag = "7";
            this.btn7.Text = "七月";
            this.btn7.UseVisualStyleBackColor = true;
            this.btn7.Click += new System.EventHandler(this.BtnMoth_Click);
            // 
            // btn10
            // 
            this.btn10.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn10.Location = new System.Drawing.Point(76, 113);
            this.btn10.Name = "btn10";
            this.btn10.Size = new System.Drawing.Size(61, 46);
            this.btn10.TabIndex = 20;
            this.btn10.Tag = "10";
            this.btn10.Text = "十月";
            this.btn10.UseVisualStyleBackColor = true;
            this.btn10.Click += new System.EventHandler(this.BtnMoth_Click);
            // 
            // btn4
            // 
            this.btn4.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn4.Location = new System.Drawing.Point(210, 9);
            this.btn4.Name = "btn4";
            this.btn4.Size = new System.Drawing.Size(61, 46);
            this.btn4.TabIndex = 14;
            this.btn4.Tag = "4";
            this.btn4.Text = "四月";
            this.btn4.UseVisualStyleBackColor = true;
            this.btn4.Click += new System.EventHandler(this.BtnMoth_Click);
            // 
            // btn6
            // 
            this.btn6.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn6.Location = new System.Drawing.Point(76, 61);
            this.btn6.Name = "btn6";
            this.btn6.Size = new System.Drawing.Size(61, 46);
            this.btn6.TabIndex = 16;
            this.btn6.Tag = "6";
            this.btn6.Text = "六月";
            this.btn6.UseVisualStyleBackColor = true;
            this.btn6.Click += new System.EventHandler(this.BtnMoth_Click);
            // 
            // btnQuarter4
            // 
            this.btnQuarter4.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnQuarter4.Location = new System.Drawing.Point(143, 232);
            this.btnQuarter4.Name = "btnQuarter4";
            this.btnQuarter4.Size = new System.Drawing.Size(128, 61);
            this.btnQuarter4.TabIndex = 26;
            this.btnQuarter4.Tag = "10";
            this.btnQuarter4.Text = "第四季度";
            this.btnQuarter4.UseVisualStyleBackColor = true;
            this.btnQuarter4.Click += new System.EventHandler(this.BtnQuarter_Click);
            // 
            // btnQuarter3
            // 
            this.btnQuarter3.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnQuarter3.Location = new System.Drawing.Point(9, 232);
            this.btnQuarter3.Name = "btnQuarter3";
            this.btnQuarter3.Size = new System.Drawing.Size(128, 61);
            this.btnQuarter3.TabIndex = 25;
            this.btnQuarter3.Tag = "7";
            this.btnQuarter3.Text = "第三季度";
            this.btnQuarter3.UseVisualStyleBackColor = true;
            this.btnQuarter3.Click += new System.EventHandler(this.BtnQuarter_Click);
            // 
            // btnQuarter2
            // 
            this.btnQuarter2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnQuarter2.Location = new System.Drawing.Point(143, 165);
            this.btnQuarter2.Name = "btnQuarter2";
            this.btnQuarter2.Size = new System.Drawing.Size(128, 61);
            this.btnQuarter2.TabIndex = 24;
            this.btnQuarter2.Tag = "4";
            this.btnQuarter2.Text = "第二季度";
            this.btnQuarter2.UseVisualStyleBackColor = true;
            this.btnQuarter2.Click += new System.EventHandler(this.BtnQuarter_Click);
            // 
            // btnQuarter1
            // 
            this.btnQuarter1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btnQuarter1.Location = new System.Drawing.Point(9, 165);
            this.btnQuarter1.Name = "btnQuarter1";
            this.btnQuarter1.Size = new System.Drawing.Size(128, 61);
            this.btnQuarter1.TabIndex = 23;
            this.btnQuarter1.Tag = "1";
            this.btnQuarter1.Text = "第一季度";
            this.btnQuarter1.UseVisualStyleBackColor = true;
            this.btnQuarter1.Click += new System.EventHandler(this.BtnQuarter_Click);
            // 
            // btn9
            // 
            this.btn9.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn9.Location = new System.Drawing.Point(9, 113);
            this.btn9.Name = "btn9";
            this.btn9.Size = new System.Drawing.Size(61, 46);
            this.btn9.TabIndex = 19;
            this.btn9.Tag = "9";
            this.btn9.Text = "九月";
            this.btn9.UseVisualStyleBackColor = true;
            this.btn9.Click += new System.EventHandler(this.BtnMoth_Click);
            // 
            // btn3
            // 
            this.btn3.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn3.Location = new System.Drawing.Point(143, 9);
            this.btn3.Name = "btn3";
            this.btn3.Size = new System.Drawing.Size(61, 46);
            this.btn3.TabIndex = 13;
            this.btn3.Tag = "3";
            this.btn3.Text = "三月";
            this.btn3.UseVisualStyleBackColor = true;
            this.btn3.Click += new System.EventHandler(this.BtnMoth_Click);
            // 
            // btn5
            // 
            this.btn5.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn5.Location = new System.Drawing.Point(9, 61);
            this.btn5.Name = "btn5";
            this.btn5.Size = new System.Drawing.Size(61, 46);
            this.btn5.TabIndex = 15;
            this.btn5.Tag = "5";
            this.btn5.Text = "五月";
            this.btn5.UseVisualStyleBackColor = true;
            this.btn5.Click += new System.EventHandler(this.BtnMoth_Click);
            // 
            // btn2
            // 
            this.btn2.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn2.Location = new System.Drawing.Point(76, 9);
            this.btn2.Name = "btn2";
            this.btn2.Size = new System.Drawing.Size(61, 46);
            this.btn2.TabIndex = 12;
            this.btn2.Tag = "2";
            this.btn2.Text = "二月";
            this.btn2.UseVisualStyleBackColor = true;
            this.btn2.Click += new System.EventHandler(this.BtnMoth_Click);
            // 
            // btn1
            // 
            this.btn1.Font = new System.Drawing.Font("宋体", 10.5F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(134)));
            this.btn1.Location = new System.Drawing.Point(9, 9);
            this.btn1.Name = "btn1";
            this.btn1.Size = new System.Drawing.Size(61, 46);
            this.btn1.TabIndex = 11;
            this.btn1.Tag = "1";
            this.btn1.Text = "一月";
            this.btn1.UseVisualStyleBackColor = true;
            this.btn1.Click += new System.EventHandler(this.BtnMoth_Click);
            // 
            // cboReportType
            // 
            this.cboReportType.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboReportType.FormattingEnabled = true;
            this.cboReportType.Location = new System.Drawing.Point(376, 35);
            this.cboReportType.Name = "cboReportType";
            this.cboReportType.Size = new System.Drawing.Size(193, 20);
            this.cboReportType.TabIndex = 0;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(309, 38);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(53, 12);
            this.label5.TabIndex = 12;
            this.label5.Text = "打印类型";
            // 
            // progressBar1
            // 
            this.progressBar1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.progressBar1.Location = new System.Drawing.Point(15, 317);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new System.Drawing.Size(554, 23);
            this.progressBar1.TabIndex = 13;
            this.progressBar1.Visible = false;
            // 
            // btnGoodsClear
            // 
            this.btnGoodsClear.Location = new System.Drawing.Point(509, 152);
            this.btnGoodsClear.Name = "btnGoodsClear";
            this.btnGoodsClear.Size = new System.Drawing.Size(58, 23);
            this.btnGoodsClear.TabIndex = 15;
            this.btnGoodsClear.Text = "button1";
            this.btnGoodsClear.UseVisualStyleBackColor = true;
            this.btnGoodsClear.Click += new System.EventHandler(this.btnGoodsClear_Click);
            // 
            // btnSupplierClear
            // 
            this.btnSupplierClear.Location = new System.Drawing.Point(509, 192);
            this.btnSupplierClear.Name = "btnSupplierClear";
            this.btnSupplierClear.Size = new System.Drawing.Size(58, 23);
            this.btnSupplierClear.TabIndex = 16;
            this.btnSupplierClear.Text = "button2";
            this.btnSupplierClear.UseVisualStyleBackColor = true;
            this.btnSupplierClear.Click += new System.EventHandler(this.btnSupplierClear_Click);
            // 
            // printFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(584, 343);
            this.Controls.Add(this.btnSupplierClear);
            this.Controls.Add(this.btnGoodsClear);
            this.Controls.Add(this.progressBar1);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.cboReportType);
            this.Controls.Add(this.pnlMonth);
            this.Controls.Add(this.btnSupplier);
            this.Controls.Add(this.btnGoods);
            this.Controls.Add(this.txtSupplier);
            this.Controls.Add(this.txtGoods);
            this.Controls.Add(this.dtpEndTime);
            this.Controls.Add(this.dtpBeginTime);
            this.Controls.Add(this.dtpEndDate);
            this.Controls.Add(this.dtpBeginDate);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "printFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "数据打印";
            this.Load += new System.EventHandler(this.printFrm_Load);
            this.pnlMonth.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DateTimePicker dtpBeginDate;
        /// <summary>
        /// Time format with up-down arrows. Only its time of day is combined with dtpBeginDate.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dtpBeginTime;
        private System.Windows.Forms.DateTimePicker dtpEndDate;
        /// <summary>
        /// Time-only picker paired with dtpEndDate. Its time of day joins that date to form the end
        /// of the range.
        /// </summary>
        private System.Windows.Forms.DateTimePicker dtpEndTime;
        /// <summary>
        /// Read-only. Clicking opens goodsFrm, and Tag holds the selected goods model.
        /// </summary>
        private System.Windows.Forms.TextBox txtGoods;
        /// <summary>
        /// Read-only. Clicking opens supplierFrm, and Tag holds the selected supplier model.
        /// </summary>
        private System.Windows.Forms.TextBox txtSupplier;
        private System.Windows.Forms.Button btnGoods;
        private System.Windows.Forms.Button btnSupplier;
        private System.Windows.Forms.Panel pnlMonth;
        private System.Windows.Forms.Button btn12;
        private System.Windows.Forms.Button btn11;
        private System.Windows.Forms.Button btn8;
        private System.Windows.Forms.Button btn7;
        private System.Windows.Forms.Button btn10;
        private System.Windows.Forms.Button btn4;
        private System.Windows.Forms.Button btn6;
        private System.Windows.Forms.Button btnQuarter4;
        private System.Windows.Forms.Button btnQuarter3;
        private System.Windows.Forms.Button btnQuarter2;
        private System.Windows.Forms.Button btnQuarter1;
        private System.Windows.Forms.Button btn9;
        private System.Windows.Forms.Button btn3;
        private System.Windows.Forms.Button btn5;
        private System.Windows.Forms.Button btn2;
        private System.Windows.Forms.Button btn1;
        /// <summary>
        /// DropDownList style, so the index can only point at one of the three items that
        /// LoadLetter adds.
        /// </summary>
        private System.Windows.Forms.ComboBox cboReportType;
        private System.Windows.Forms.Label label5;
        /// <summary>
        /// Starts hidden. ProgressBarSetValue shows it on the first value and hides it on -1.
        /// </summary>
        private System.Windows.Forms.ProgressBar progressBar1;
        private System.Windows.Forms.Button btnGoodsClear;
        private System.Windows.Forms.Button btnSupplierClear;

        #endregion
    }
}
