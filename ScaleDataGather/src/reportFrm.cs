/*
 * Lists weighing slips of a period page by page and exports them to Excel. A search builds
 * strWhere from the period and the optional goods and supplier names and shows page 1; Prev and
 * Next step through the pages the last BindPage reported. BindPage fetches PageSize rows, binds
 * them to the grid, hides two columns and retitles the rest from the interface settings. Export
 * re-runs the condition for all counted rows and writes the visible columns as text through
 * ExcelHelper. Until the first search strWhere is null, and paging and export do nothing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ScaleDataGather.BLL;

namespace ScaleDataGather
{
    /// <summary>
    /// 报表查询：active slips of a period, optionally of one goods and one supplier, read page by
    /// page through brareto_Forms' paged GetList (view V_Forms), and exported to Excel through
    /// ExcelHelper as formsManageFrm exports.
    /// </summary>
    public class reportFrm : Form
    {
        private const int PageSize = 50;
        /// <summary>
        /// Template workbook under the application folder that ExcelHelper fills.
        /// </summary>
        private readonly string ModelFilePath = Application.StartupPath + "/ExcelModel/counting.xlt";
        /// <summary>
        /// pageIndex is 1-based; totalCount and pageCount are overwritten by every BindPage through
        /// GetList's out parameters.
        /// </summary>
        private int pageIndex = 1, pageCount = 0, totalCount = 0;
        private string strWhere;
        /// <summary>
        /// Interface settings, indexed by position, that give the column and filter captions.
        /// </summary>
        private List<Model.brareto_InterfaceSetting> list;

        private DateTimePicker dtpBegin, dtpEnd;
        private TextBox txtGoods, txtSupplier;
        private Button btnSearch, btnExport, btnPrev, btnNext;
        private Label lblPage;
        private DataGridView dgvReport;

        public reportFrm()
        {
            list = new BLL.brareto_InterfaceSetting().GetModelList("");
            dtpBegin = new DateTimePicker();
            dtpEnd = new DateTimePicker();
            dtpBegin.Format = dtpEnd.Format = DateTimePickerFormat.Custom;
            dtpBegin.CustomFormat = dtpEnd.CustomFormat = "yyyy-MM-dd HH:mm";
            DateTime now = new BLL.brareto_BasicSettings().GetDateTime();
            dtpBegin.Value = now.Date;
            dtpEnd.Value = now;
            txtGoods = new TextBox();
            txtSupplier = new TextBox();
            txtGoods.ReadOnly = txtSupplier.ReadOnly = true;
            txtGoods.Click += new EventHandler(txtGoods_Click);
            txtSupplier.Click += new EventHandler(txtSupplier_Click);
            btnSearch = new Button();
            btnExport = new Button();
            btnExport.AutoSize = true;
            btnPrev = new Button();
            btnNext = new Button();
            btnSearch.Click += new EventHandler(btnSearch_Click);
            btnExport.Click += new EventHandler(btnExport_Click);
            btnPrev.Click += new EventHandler(btnPrev_Click);
            btnNext.Click += new EventHandler(btnNext_Click);
            btnPrev.Text = "<";
            btnNext.Text = ">";
            btnPrev.Width = btnNext.Width = 30;
            lblPage = new Label();
            lblPage.AutoSize = true;

            FlowLayoutPanel bar = new FlowLayoutPanel();
            bar.Dock = DockStyle.Top;
            bar.AutoSize = true;
            string[] captions = { LoadXML.UiFrm_BeginTime, LoadXML.UiFrm_EndTime, list[0].NewDesc, list[7].NewDesc };
            Control[] inputs = { dtpBegin, dtpEnd, txtGoods, txtSupplier };
            for (int i = 0; i < inputs.Length; i++)
            {
                Label lbl = new Label();
                lbl.AutoSize = true;
                lbl.Text = captions[i];
                inputs[i].Width = 130;
                bar.Controls.Add(lbl);
                bar.Controls.Add(inputs[i]);
            }
            bar.Controls.AddRange(new Control[] { btnSearch, btnExport, btnPrev, lblPage, btnNext });
            dgvReport = new DataGridView();
            dgvReport.Dock = DockStyle.Fill;
            dgvReport.ReadOnly = true;
            dgvReport.AllowUserToAddRows = false;
            this.Controls.Add(dgvReport);
            this.Controls.Add(bar);
            this.Name = "reportFrm";
            this.ClientSize = new Size(900, 500);
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = LoadXML.UiFrm_ReportFrmTitle;
            btnSearch.Text = LoadXML.UiBtn_Search;
            btnExport.Text = LoadXML.UiFrm_ExportExcel;
        }

        private void txtGoods_Click(object sender, EventArgs e)
        {
            goodsFrm frm = new goodsFrm();
            // The name itself is kept as the filter; a cancelled pick clears it.
            txtGoods.Text = DialogResult.OK == frm.ShowDialog() ? frm.Goods.GoodsDesc : "";
        }

        private void txtSupplier_Click(object sender, EventArgs e)
        {
            supplierFrm frm = new supplierFrm();
            txtSupplier.Text = DialogResult.OK == frm.ShowDialog() ? frm.Supplier.Supplier : "";
        }

        private void btnSearch_Click(object sender, EventArgs e)
        {
            // V_Forms carries names, not ids, so goods and supplier are matched by name; quotes
            // are doubled.
            strWhere = "(isactive =1 or isactive =-1)"
                + " and CreateTime >= '" + dtpBegin.Value.ToString("yyyy-MM-dd HH:mm:00") + "'"
                + " and CreateTime <= '" + dtpEnd.Value.ToString("yyyy-MM-dd HH:mm:59") + "'";
            if (txtGoods.Text.Length > 0) strWhere += " and GoodsDesc ='" + txtGoods.Text.Replace("'", "''") + "'";
            if (txtSupplier.Text.Length > 0) strWhere += " and Supplier ='" + txtSupplier.Text.Replace("'", "''") + "'";
            // A new condition always starts from page 1, so an old page number can't outrun the
            // new result.
            pageIndex = 1;
            BindPage();
        }

        private void btnPrev_Click(object sender, EventArgs e)
        {
            if (strWhere == null || pageIndex <= 1) return;
            pageIndex--;
            BindPage();
        }

        private void btnNext_Click(object sender, EventArgs e)
        {
            // With no rows pageCount is 0, so Next does nothing; with pageCount 3 it stops at page
            // 3.
            if (strWhere == null || pageIndex >= pageCount) return;
            pageIndex++;
            BindPage();
        }

        private void BindPage()
        {
            try
            {
                // Each call runs the stored condition again, so the page reflects the database at
                // that moment.
                DataTable dt = new BLL.brareto_Forms().GetList(strWhere, "CreateTime desc", PageSize, pageIndex, out totalCount, out pageCount).Tables[0];
                dgvReport.DataSource = dt;
                // Both columns come from the result; a missing column name gives a null lookup,
                // and the exception is shown by the catch below.
                dgvReport.Columns["ID"].Visible = false;
                dgvReport.Columns["isactive"].Visible = false;
                string[] columns = { "FormID", "GoodsDesc", "Material", "Unit", "Gross", "Suttle", "Tare", "Amount", "UnitWeight", "TotalValue", "Price", "Supplier", "UserName", "CreateTime" };
                // captions[i] is the interface-settings entry for columns[i], e.g. Gross takes
                // entry 1 and CreateTime entry 9; the two arrays must stay aligned.
                int[] captions = { 13, 0, 22, 11, 1, 3, 2, 4, 18, 5, 6, 7, 8, 9 };
                for (int i = 0; i < columns.Length; i++)
                {
                    dgvReport.Columns[columns[i]].HeaderText = list[captions[i]].NewDesc;
                }
                // Shows page/pages, e.g. 2/3, followed by the UiUC_DataCount text filled with
                // totalCount.
                lblPage.Text = pageIndex + "/" + pageCount + "  " + string.Format(LoadXML.UiUC_DataCount, totalCount);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, LoadXML.UiMsg_MsgTitle);
            }
        }

        private void btnExport_Click(object sender, EventArgs e)
        {
            // Export needs a search first, since it reuses strWhere and the grid's columns.
            if (strWhere == null) return;
            SaveFileDialog fileDialog = new SaveFileDialog();
            fileDialog.Filter = "EXECL文件(*.xls) |*.xls";
            fileDialog.Title = " to EXCEL";
            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                try
                {
                    Export(fileDialog.FileName);
                    MessageBox.Show(LoadXML.UiMsg_ExportSuccess, LoadXML.UiMsg_MsgTitle);
                }
                catch (Exception ex)
                {
                    // Errors from the query or the workbook end here.
                    MessageBox.Show(ex.Message, LoadXML.UiMsg_MsgTitle);
                }
            }
        }

        /// <summary>
        /// Writes every row of the last query, not just the page shown, with the grid's visible
        /// columns under their captions.
        /// </summary>
        private void Export(string savepath)
        {
            int total, pages;
            // Asking for page 1 with a page size of totalCount returns every counted row at once;
            // Math.Max keeps the size at 1 when the last search found none. The count is the one
            // from the last BindPage.
            DataTable dt = new BLL.brareto_Forms().GetList(strWhere, "CreateTime desc", Math.Max(totalCount, 1), 1, out total, out pages).Tables[0];
            DataTable dtResult = new DataTable("table1");
            List<DataGridViewColumn> shown = new List<DataGridViewColumn>();
            // Only visible columns, in grid order, are exported, each named by its header caption;
            // two equal captions would make Columns.Add throw, which btnExport_Click reports.
            foreach (DataGridViewColumn col in dgvReport.Columns)
            {
                if (!col.Visible) continue;
                shown.Add(col);
                dtResult.Columns.Add(col.HeaderText, typeof(string));
            }
            foreach (DataRow row in dt.Rows)
            {
                DataRow dataRow = dtResult.NewRow();
                for (int i = 0; i < shown.Count; i++)
                {
                    // DataPropertyName ties each grid column to its source column; ToString turns
                    // DBNull into an empty string.
                    dataRow[i] = row[shown[i].DataPropertyName].ToString();
                }
                dtResult.Rows.Add(dataRow);
            }
            // ExcelHelper takes the template and the chosen save path.
            new ExcelHelper(ModelFilePath, savepath).ToExcel(dtResult);
        }
    }
}
