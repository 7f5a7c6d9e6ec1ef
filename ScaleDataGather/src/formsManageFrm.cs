/*
 * Shows weighing records in a grid and lets the user query, export, void, edit and print-preview
 * them. On Load, the user's rights decide whether the void and edit buttons are visible. The
 * interface settings list is then loaded, the grid is bound, and the button captions are
 * localized. Every toolbar action finds the inner grid by the name "dgvRecord" inside the
 * FormsDataGridView. Export copies the grid's DataTable into a new table whose headers come from
 * fixed positions in the settings list, then hands it to ExcelHelper. Print preview writes a
 * temporary workbook and opens it in Excel on a worker thread.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using ScaleDataGather.BLL;
using ScaleDataGather.Code;
using ScaleDataGather.Model;
using System.Threading;
namespace ScaleDataGather
{
    public class formsManageFrm : System.Windows.Forms.Form
    {

        /// <summary>
        /// Template workbook that ExcelHelper fills on every export, whether to a user-chosen path
        /// or to the temporary file.
        /// </summary>
        private readonly string ModelFilePath = Application.StartupPath + "\\ExcelModel\\counting.xlt";//生成excel模板

        /// <summary>
        /// Fixed temporary workbook used by the print-preview path; it is deleted and rewritten on
        /// each run.
        /// </summary>
        private readonly string SaveTempPath = Application.StartupPath + "\\ExcelModel\\formsmanage.xls";

        /// <summary>
        /// Worker thread that runs ViewExcel so the form stays responsive while Excel is open.
        /// </summary>
        Thread myThread;

        /// <summary>
        /// Filled once on Load. Export reads it by fixed index up to 22, so it must hold at least
        /// 23 entries, and their NewDesc values must be distinct because they become DataTable
        /// column names.
        /// </summary>
        List<ScaleDataGather.Model.brareto_InterfaceSetting> list;

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton tsbQuery;
        private System.Windows.Forms.ToolStripButton tsbIsActive;
        private System.Windows.Forms.ToolStripButton toolStripButton5;
        private System.Windows.Forms.ToolStripButton tsbEdit;
        private System.Windows.Forms.ToolStripButton toolStripButton7;
        private FormsDataGridView formsDataGridView1;

        public formsManageFrm()
        {
            InitializeComponent();
            // The Load handler is attached here rather than in InitializeComponent.
            Load += new EventHandler(formsManageFrm_Load);
        }

        private void LoadLetter()
        {
            this.Text = ScaleDataGather.BLL.LoadXML.UiFrm_formsManageFrmTitle;
            tsbQuery.Text = ScaleDataGather.BLL.LoadXML.UiBtn_Search;
            toolStripButton5.Text = ScaleDataGather.BLL.LoadXML.UiBtn_Export;
            tsbIsActive.Text = ScaleDataGather.BLL.LoadXML.UiBtn_Blank;
            tsbEdit.Text = ScaleDataGather.BLL.LoadXML.UiBtn_Edit;
            toolStripButton7.Text = ScaleDataGather.BLL.LoadXML.UiBtn_Exit;
        }

        void formsManageFrm_Load(object sender, EventArgs e)
        {
            // LoadLetter runs last, so the localized captions replace the designer texts set in
            // InitializeComponent.
            ValiUserPower();
            list = new ScaleDataGather.BLL.brareto_InterfaceSetting().GetModelList("");
            BindData();
            LoadLetter();
        }

        void ValiUserPower()
        {
            // A single right, UserPower[4].IsActive, shows or hides both the void and the edit
            // buttons together.
            tsbIsActive.Visible = tsbEdit.Visible = LoginUser.GetLoginUser().GetUser().UserPower[4].IsActive;
        }

        void BindData()
        {
            // All loading is delegated to the grid control; this is also how the edit and void
            // handlers refresh the grid afterwards.
            formsDataGridView1.InitForm();
        }

        private void tsbEdit_Click(object sender, EventArgs e)
        {
            try
            {
                // Find searches only direct children. If the grid is missing, [0] throws, and the
                // catch below shows the message.
                DataGridView dgvRecord = (DataGridView)formsDataGridView1.Controls.Find("dgvRecord", false)[0];
                if (dgvRecord.SelectedRows.Count == 0)
                    return;
                // Returns if no row is selected, but then edits the CurrentRow, which can differ
                // from the selection when several rows are selected.
                ScaleDataGather.Model.brareto_Forms model = new ScaleDataGather.BLL.brareto_Forms().GetModel(Convert.ToInt32(dgvRecord.CurrentRow.Cells["ID"].Value));
                string GoodsDesc = "";
                string Supplier = "";
                // A null cell leaves the empty default; a DBNull cell gives "" through ToString
                // anyway.
                if (dgvRecord.CurrentRow.Cells["GoodsDesc"].Value != null)
                {
                    GoodsDesc = dgvRecord.CurrentRow.Cells["GoodsDesc"].Value.ToString();
                }
                if (dgvRecord.CurrentRow.Cells["Supplier"].Value != null)
                {
                    Supplier = dgvRecord.CurrentRow.Cells["Supplier"].Value.ToString();
                }

                formsEditFrm frm = new formsEditFrm(model, GoodsDesc, Supplier);
                frm.ShowDialog();
                // The grid is reloaded whatever the dialog result was.
                BindData();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        private void formsManageFrm_Resize(object sender, EventArgs e)
        {
            // Keeps the grid 10 pixels narrower than the form and stretches it from its top edge
            // down to the form's bottom.
            formsDataGridView1.Size = new Size(this.Width - 10, this.Height - formsDataGridView1.Top);
        }

        //作废
        private void tsbIsActive_Click(object sender, EventArgs e)
        {
            try
            {
                DataGridView dgvRecord = (DataGridView)formsDataGridView1.Controls.Find("dgvRecord", false)[0];
                if (dgvRecord.SelectedRows.Count == 0)
                    return;
                // Nothing is changed unless the user confirms with OK; the grid is still reloaded
                // on Cancel.
                if (System.Windows.Forms.MessageBox.Show(ScaleDataGather.BLL.LoadXML.UiMsg_BlankRow, ScaleDataGather.BLL.LoadXML.UiMsg_MsgTitle, MessageBoxButtons.OKCancel) == DialogResult.OK)
                {
                    ScaleDataGather.BLL.brareto_Forms bll = new ScaleDataGather.BLL.brareto_Forms();
                    // Walks the selected rows from last to first and calls Active(ID, FormID,
                    // false) on each. If one call throws, the rows already handled stay changed,
                    // the rest are skipped, and BindData is not reached.
                    for (int i = dgvRecord.SelectedRows.Count - 1; i >= 0; i--)
                    {
                        int ID = Convert.ToInt32(dgvRecord.SelectedRows[i].Cells["ID"].Value);
                        string FormID = dgvRecord.SelectedRows[i].Cells["FormID"].Value.ToString();
                        bll.Active(ID, FormID, false);
                    }
                }
                BindData();
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        //查询
        private void tsbQuery_Click(object sender, EventArgs e)
        {
            try
            {
                DataGridView dgv = (DataGridView)this.formsDataGridView1.Controls.Find("dgvRecord", false)[0];
                fromsQueryFrm querylg = new fromsQueryFrm();
                if (System.Windows.Forms.DialogResult.OK == querylg.ShowDialog())
                {
                    // Replaces the grid's data with the dialog's first table only when the dialog
                    // returns OK.
                    dgv.DataSource = querylg.DS.Tables[0];
                    // The count label is searched for recursively, unlike the grid. For a query
                    // that returns 12 rows, the label shows the UiUC_DataCount format filled with
                    // 12.
                    Label lb = (Label)this.formsDataGridView1.Controls.Find("lblCount", true)[0];
                    lb.Text = string.Format(ScaleDataGather.BLL.LoadXML.UiUC_DataCount, querylg.DS.Tables[0].Rows.Count);
                }
            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message);
            }
        }

        //退出
        private void toolStripButton7_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        //导出
        private void toolStripButton5_Click(object sender, EventArgs e)
        {

            // The registry result must be numeric: int.Parse throws here, outside any try, if it
            // is not.
            string vesion = ExportExcelFiles.ExistsRegedit();


            SaveFileDialog fileDialog = new SaveFileDialog();

            // A value of 2003 offers .xls; any other number offers .xlsx.
            if (int.Parse(vesion) == 2003)
                fileDialog.Filter = "EXECL文件(*.xls) |*.xls";
            else
                fileDialog.Filter = "EXECL文件(*.xlsx) |*.xlsx";
           

            fileDialog.Title = " to EXCEL";
            fileDialog.FilterIndex = 0;
            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                ImportOutExcel(fileDialog.FileName);
            }
        }


        private void ImportOutExcel(string savepath)
        {
            // Exports whatever DataTable the grid is currently bound to, so a query result is
            // exported as filtered.
            DataTable dt = (DataTable)((DataGridView)formsDataGridView1.Controls.Find("dgvRecord", false)[0]).DataSource;
            DataTable dtResult = new DataTable("table1");
            // The order of Columns.Add sets the order of columns in the sheet. The rows below fill
            // cells by header name, so their order does not matter.
            dtResult.Columns.Add(new DataColumn(list[13].NewDesc, typeof(string)));//单据编号
            dtResult.Columns.Add(new DataColumn(list[0].NewDesc, typeof(string)));//物品名称           
            dtResult.Columns.Add(new DataColumn(list[22].NewDesc, typeof(string)));//物料编码
            dtResult.Columns.Add(new DataColumn(list[8].NewDesc, typeof(string)));//监磅员            
            dtResult.Columns.Add(new DataColumn(list[19].NewDesc, typeof(string)));//计量类型

            dtResult.Columns.Add(new DataColumn(list[1].NewDesc, typeof(string)));//毛重           
            dtResult.Columns.Add(new DataColumn(list[11].NewDesc, typeof(string)));//单位            
            // Amount, Price and TotalValue are decimal columns, so a source value that cannot
            // convert makes the row assignment throw.
            dtResult.Columns.Add(new DataColumn(list[4].NewDesc, typeof(decimal)));//数量


            dtResult.Columns.Add(new DataColumn(list[18].NewDesc, typeof(string)));//定额重
            dtResult.Columns.Add(new DataColumn(list[2].NewDesc, typeof(string)));//皮重                                   
            dtResult.Columns.Add(new DataColumn(list[3].NewDesc, typeof(string)));//净重                       

            dtResult.Columns.Add(new DataColumn(list[6].NewDesc, typeof(decimal)));//计价价格
            dtResult.Columns.Add(new DataColumn(list[5].NewDesc, typeof(decimal)));//总价值 

            dtResult.Columns.Add(new DataColumn(list[7].NewDesc, typeof(string)));//供应商

            dtResult.Columns.Add(new DataColumn(list[9].NewDesc, typeof(string)));//计量时间


            foreach (DataRow row in dt.Rows)
            {
                DataRow dataRow = dtResult.NewRow();
                // A leading apostrophe, the Excel marker for text entry, is added so a value such
                // as 00123 becomes "'00123" and keeps its zeros.
                dataRow[list[13].NewDesc] ="'"+row["FormID"];
                dataRow[list[0].NewDesc] ="'"+ row["GoodsDesc"];
                dataRow[list[22].NewDesc] = row["Material"];
                dataRow[list[8].NewDesc] ="'"+ row["UserName"];
                dataRow[list[19].NewDesc] = row["WeightDesc"];

                dataRow[list[18].NewDesc] = row["UnitWeight"];
                dataRow[list[11].NewDesc] = row["Unit"];
                dataRow[list[1].NewDesc] = row["Gross"];
                dataRow[list[2].NewDesc] = row["Tare"];
                dataRow[list[3].NewDesc] = row["Suttle"];

                dataRow[list[6].NewDesc] = row["Price"];
                dataRow[list[5].NewDesc] = row["TotalValue"];

                dataRow[list[4].NewDesc] = row["Amount"];
                dataRow[list[9].NewDesc] ="'"+ row["CreateTime"];

                dataRow[list[7].NewDesc] = row["Supplier"];


                dtResult.Rows.Add(dataRow);
            }
            // The template supplies the workbook layout, and the table is written to savepath.
            new ExcelHelper(ModelFilePath, savepath).ToExcel(dtResult);
        }

        //输出
        private void toolStripButton2_Click(object sender, EventArgs e)
        {
            // Removes the previous temporary workbook before writing a new one at the same path.
            if (File.Exists(SaveTempPath))
            {
                File.Delete(SaveTempPath);
            }
            ImportOutExcel(SaveTempPath);
            // Excel is driven off the UI thread, so ViewExcel must go through Invoke to change the
            // window state.
            myThread = new Thread(new ThreadStart(ViewExcel));
            myThread.Start();
        }

        private void ViewExcel()
        {

            // Minimizes the form so the Excel preview is not covered.
            this.Invoke(new MethodInvoker(delegate { this.WindowState = FormWindowState.Minimized; }));
            // The two timestamps bracket Excel's start-up and are passed to KillExcelProcesses
            // once the preview is done.
            DateTime beforDT = System.DateTime.Now;
            Microsoft.Office.Interop.Excel.ApplicationClass ExcelApp = new Microsoft.Office.Interop.Excel.ApplicationClass();
            ExcelApp.Visible = true;
            DateTime afterDT = System.DateTime.Now;
            Object Nothing = System.Reflection.Missing.Value;
            //打开工作薄:
            Microsoft.Office.Interop.Excel.Workbook ExcelWorkBook = ExcelApp.Workbooks.Open(SaveTempPath, 0, true, 5, Nothing, Nothing, true, Microsoft.Office.Interop.Excel.XlPlatform.xlMacintosh, Nothing, false, false, Nothing, false, Nothing, Nothing);
            Microsoft.Office.Interop.Excel.Worksheet ExcelSheet;
            //选取某个sheet:

            ExcelSheet = (Microsoft.Office.Interop.Excel.Worksheet)ExcelWorkBook.Worksheets[1];

            // Once PrintPreview returns, Excel is hidden and its processes from the recorded time
            // window are ended.
            ExcelSheet.PrintPreview(null);

            ExcelApp.Visible = false;
            ExcelSheet = null;
            ExcelHelper.KillExcelProcesses(beforDT, afterDT);
            // Restores the form on the UI thread after Excel has been cleaned up.
            this.Invoke(new MethodInvoker(delegate { this.WindowState = FormWindowState.Normal; }));
        }

        /// <summary>
        /// Disposes designer components only on an explicit dispose, not during finalization.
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
        /// Designer layout: builds the toolbar with five text-only buttons and places the grid
        /// below it. Their Chinese texts are replaced by LoadLetter at Load.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(formsManageFrm));
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.tsbQuery = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton5 = new System.Windows.Forms.ToolStripButton();
            this.tsbIsActive = new System.Windows.Forms.ToolStripButton();
            this.tsbEdit = new System.Windows.Forms.ToolStripButton();
            this.toolStripButton7 = new System.Windows.Forms.ToolStripButton();
            this.formsDataGridView1 = new FormsDataGridView();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // toolStrip1
            // 
            this.toolStrip1.AutoSize = false;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tsbQuery,
            this.toolStripButton5,
            this.tsbIsActive,
            this.tsbEdit,
            this.toolStripButton7});
            this.toolStrip1.Location = new System.Drawing.Point(0, 0);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(871, 30);
            this.toolStrip1.TabIndex = 0;
            this.toolStrip1.Text = "作废";
            // 
            // tsbQuery
            // 
            this.tsbQuery.AutoSize = false;
            this.tsbQuery.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbQuery.Font = new System.Drawing.Font("宋体", 9F);
            this.tsbQuery.Image = ((System.Drawing.Image)(resources.GetObject("tsbQuery.Image")));
            this.tsbQuery.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbQuery.Name = "tsbQuery";
            this.tsbQuery.Size = new System.Drawing.Size(50, 30);
            this.tsbQuery.Text = "查询";
            this.tsbQuery.Click += new System.EventHandler(this.tsbQuery_Click);
            // 
            // toolStripButton5
            // 
            this.toolStripButton5.AutoSize = false;
            this.toolStripButton5.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton5.Font = new System.Drawing.Font("宋体", 9F);
            this.toolStripButton5.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton5.Image")));
            this.toolStripButton5.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton5.Name = "toolStripButton5";
            this.toolStripButton5.Size = new System.Drawing.Size(50, 30);
            this.toolStripButton5.Text = "导出";
            this.toolStripButton5.Click += new System.EventHandler(this.toolStripButton5_Click);
            // 
            // tsbIsActive
            // 
            this.tsbIsActive.AutoSize = false;
            this.tsbIsActive.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbIsActive.Font = new System.Drawing.Font("宋体", 9F);
            this.tsbIsActive.Image = ((System.Drawing.Image)(resources.GetObject("tsbIsActive.Image")));
            this.tsbIsActive.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbIsActive.Name = "tsbIsActive";
            this.tsbIsActive.Size = new System.Drawing.Size(50, 30);
            this.tsbIsActive.Text = "作废";
            this.tsbIsActive.Click += new System.EventHandler(this.tsbIsActive_Click);
            // 
            // tsbEdit
            // 
            this.tsbEdit.AutoSize = false;
            this.tsbEdit.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.tsbEdit.Font = new System.Drawing.Font("宋体", 9F);
            this.tsbEdit.Image = ((System.Drawing.Image)(resources.GetObject("tsbEdit.Image")));
            this.tsbEdit.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tsbEdit.Name = "tsbEdit";
            this.tsbEdit.Size = new System.Drawing.Size(50, 30);
            this.tsbEdit.Text = "修改";
            this.tsbEdit.Click += new System.EventHandler(this.tsbEdit_Click);
            // 
            // toolStripButton7
            // 
            this.toolStripButton7.AutoSize = false;
            this.toolStripButton7.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.toolStripButton7.Font = new System.Drawing.Font("宋体", 9F);
            this.toolStripButton7.Image = ((System.Drawing.Image)(resources.GetObject("toolStripButton7.Image")));
            this.toolStripButton7.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toolStripButton7.Name = "toolStripButton7";
            this.toolStripButton7.Size = new System.Drawing.Size(50, 30);
            this.toolStripButton7.Text = "退出";
            this.toolStripButton7.Click += new System.EventHandler(this.toolStripButton7_Click);
            // 
            // formsDataGridView1
            // 
            this.formsDataGridView1.Location = new System.Drawing.Point(5, 33);
            this.formsDataGridView1.Name = "formsDataGridView1";
            this.formsDataGridView1.Size = new System.Drawing.Size(866, 573);
            this.formsDataGridView1.TabIndex = 1;
            // 
            // formsManageFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(871, 558);
            this.Controls.Add(this.formsDataGridView1);
            this.Controls.Add(this.toolStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Name = "formsManageFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "表单管理";
            this.Resize += new System.EventHandler(this.formsManageFrm_Resize);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
        }

    }



}
