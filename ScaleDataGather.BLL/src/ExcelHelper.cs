/*
 * Fills Excel workbooks through COM automation from a DataTable or a string array, saves each
 * result to one output path, and then ends the hidden Excel process it started. The constructor
 * checks the paths and deletes any old output file. The three public report entry points route
 * weight, count or price data to a writer chosen by the print template; the summary writers group
 * by supplier or material. Each report writer opens the template, copies its first sheet once per
 * page, and writes the records with bordered cells, inserting highlighted subtotal rows in summary
 * mode. It then fills header rows 1 to 4 from a report model and sets each sheet's print area.
 * GetSheetCount turns the record count and page size into the number of sheets. Each DataTable
 * writer ends in SaveExcel, which saves, quits and releases Excel, then kills Excel processes
 * whose start time falls between two timestamps taken around the Excel start; ArrayToExcel repeats
 * these steps inline.
 */
using System;
using System.Data;
using Microsoft.Office.Interop.Excel;
using Excel = Microsoft.Office.Interop.Excel;

namespace ScaleDataGather.BLL
{
    /// <summary>
    /// 功能描述：用于处理Excel导入导出操作的帮助类
    /// </summary>
    public class ExcelHelper
    {
        /// <summary>
        /// Assigned only by the constructor, after it has checked that the file exists. Every
        /// report writer and ArrayToExcel open this file, while ToExcel starts from a blank
        /// workbook instead and never reads it.
        /// </summary>
        protected string templetFile;//模板Excel文件地址
        /// <summary>
        /// Target of every SaveAs. The constructor deletes an existing file at this path, so after
        /// a failed save SaveExcel can use File.Exists to tell whether this run already wrote the
        /// file.
        /// </summary>
        protected string outputFile;//输出Excel文件地址
        /// <summary>
        /// Shared by all instance methods as the filler for optional COM arguments;
        /// PrintPriviewExcelFile declares its own local with the same value.
        /// </summary>
        protected object missing = System.Reflection.Missing.Value;//一个缺省的值,可以用该值来填充方法中的空参数

        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="templetFilePath">Excel模板文件路径</param>
        /// <param name="outputFilePath">输出Excel文件路径</param>
        public ExcelHelper(string templetFilePath,string outputFilePath)
        {
            // The checks run in order and stop at the first failure, each raising a plain
            // System.Exception: null template path, null output path, then a template path that
            // names no existing file. An empty string is not null, so it passes the first two
            // checks; as a template path it then fails the existence check.
            if (templetFilePath == null)
            {
                throw new System.Exception("Excel模板文件路径不能为空！");
            }
            else if(outputFilePath == null)
            {
                throw new System.Exception("输出Excel文件路径不能为空！");
            }
            else if(!System.IO.File.Exists(templetFilePath))
            {
                throw new System.Exception("指定路径的Excel模板文件不存在！");
            }
            else
            {
                // This deletion is reached only when every check has passed, so a rejected call
                // never removes a file. Clearing the output up front means no file remains from an
                // earlier run at the path SaveAs will write.
                if (System.IO.File.Exists(outputFilePath))
                {
                    System.IO.File.Delete(outputFilePath);
                }
            }

            // Both paths are stored unchanged (no trimming or normalising), and every later open
            // and save uses these exact strings.
            this.templetFile = templetFilePath;
            this.outputFile = outputFilePath;
            
        }


        /// <summary>
        /// 将Datatable数据导出至Excel中
        /// </summary>
        /// <param name="dt">数据</param>
        public void ToExcel(System.Data.DataTable dt)
        {
            // The two timestamps bracket the start of the Excel instance; SaveExcel later kills
            // only Excel processes whose start time lies strictly between them, so afterTime must
            // be taken right after the ApplicationClass is created.
            System.DateTime beforeTime = System.DateTime.Now, afterTime;
            //1.启动Excel程序并取得第一个工作薄
            Excel.Application excel = new Excel.ApplicationClass();
            // The instance stays hidden for the whole export; it is closed and killed inside
            // SaveExcel, not here.
            excel.Visible = false;
            afterTime = System.DateTime.Now;
            // Creates a new workbook instead of opening templetFile, so this export has no header
            // rows and writes from cell A1.
            Excel.Workbook workBook = excel.Workbooks.Add(true);
            // COM sheet collections are 1-based, so index 1 is the first sheet of the new
            // workbook.
            Excel.Worksheet workSheet = (Excel.Worksheet)workBook.Sheets[1];

            //将列名写入第一行
            for (int i = 0; i < dt.Columns.Count; i++)
            {
                // Row 1 holds the column names; record i then goes to worksheet row i + 2, so a
                // table with 3 records fills rows 2 to 4. Every written cell gets a continuous
                // border (LineStyle 1).
                workSheet.Cells[1, i + 1] = dt.Columns[i].ColumnName;
                ((Range)workSheet.Cells[1, i + 1]).Borders.LineStyle = 1;
            }
            //遍历DataTable 将数据一在行单位写入表格
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                // Each value is written as its ToString text, so numbers and dates arrive as
                // strings and a DBNull becomes an empty cell.
                for (int j = 0; j < dt.Columns.Count; j++)
                {
                    //数据写入表格
                    workSheet.Cells[i + 2, j + 1] = dt.Rows[i][j].ToString();
                    ((Range)workSheet.Cells[i + 2, j + 1]).Borders.LineStyle = 1;
                }
            }

            // SaveExcel saves, releases and kills the process. A failed save reaches the caller
            // as its exception.
            this.SaveExcel(ref beforeTime,ref afterTime,ref excel, ref workBook, ref workSheet);
        }

        /// <summary>
        /// 打开一个Excel文件，并打印预览指定Excel文件。
        /// </summary>
        /// <param name="filePath">文件绝对路径</param>
        public void PrintPriviewExcelFile(string filePath)
        {
            // The span from this timestamp to afterTime covers only the creation of the Excel
            // instance; it is the window the kill at the end uses to pick out this process.
            System.DateTime beforeTime = System.DateTime.Now;
            Microsoft.Office.Interop.Excel.ApplicationClass app = new Microsoft.Office.Interop.Excel.ApplicationClass();
            // The application is made visible so the print preview window can be seen.
            app.Visible = true;
            System.DateTime afterTime = System.DateTime.Now;
            object missing = System.Reflection.Missing.Value;
            // The third argument opens the file read-only, so nothing done during the preview is
            // written back; the other positional arguments follow the Workbooks.Open parameter
            // order.
            Microsoft.Office.Interop.Excel.Workbook workBook = app.Workbooks.Open(filePath, 0, true, 5, missing, missing, true, 1, missing, false, false, missing, false, missing, missing);
            // Only the first worksheet of the file is previewed.
            Microsoft.Office.Interop.Excel.Worksheet workSheet = (Microsoft.Office.Interop.Excel.Worksheet)workBook.Worksheets[1];
            workSheet.PrintPreview(null);
            // Instead of closing the workbook and quitting, this method ends Excel by killing the
            // process started between the two timestamps.
            app.Visible = false;
            workSheet = null;
            ExcelHelper.KillExcelProcesses(beforeTime,afterTime);
        }

        /// <summary>
        /// 将DataTable数据导出至Excel,具体信息包含表头数据，汇总数据。(根据不同的打印模板格式进行数据样式调整)重量
        /// </summary>
        /// <param name="dt">导出的数据集</param>
        /// <param name="rows">行数</param>
        /// <param name="top">开始行</param>
        /// <param name="left">开始列</param>
        /// <param name="reportWeight">报表信息摘要（重量流水账Model）</param>
        /// <param name="stencil">打印模板枚举类：供应商、物料、不打印汇总</param>
        public void DataTableToExcel_Weight(System.Data.DataTable dt, int rows,int top, int left, ScaleDataGather.Model.brareto_ReportWeight reportWeight, PrintStencil stencil)
        {
            // Supplier and material summary templates go to the same writer with a different
            // grouping column; the no-summary template goes to the plain writer. A stencil value
            // outside these three cases does nothing, and because the constructor deleted the old
            // output, no output file exists afterwards.
            switch (stencil)
            {
                case PrintStencil.CollectPrintSupplier:
                    DataTableToExcel_Weight_Collect(dt, rows, top, left, reportWeight, ExcelHelper.CollectType.Supplier);
                    break;
                case PrintStencil.CollectPrintMaterial:
                    DataTableToExcel_Weight_Collect(dt, rows, top, left, reportWeight, ExcelHelper.CollectType.Material);
                    break;
                case PrintStencil.NoCollectPrint:
                    DataTableToExcel_Weight_NotCollect(dt, rows, top, left, reportWeight);
                    break;
            }
        }

        /// <summary>
        /// 将DataTable数据导出至Excel,具体信息包含表头数据，汇总数据。(根据不同的打印模板格式进行数据样式调整)数量
        /// </summary>
        /// <param name="dt">导出的数据集</param>
        /// <param name="rows">行数</param>
        /// <param name="top">开始行</param>
        /// <param name="left">开始列</param>
        /// <param name="reportCount">报表信息摘要（数量流水表Model）</param>
        /// <param name="stencil">打印模板枚举类：供应商、物料、不打印汇总</param>
        public void DataTableToExcel_Count(System.Data.DataTable dt, int rows, int top, int left, ScaleDataGather.Model.brareto_ReportCount reportCount, PrintStencil stencil)
        {
            // Same routing as the weight report, but to the count writers, whose summary rows span
            // ten columns (A to J).
            switch (stencil)
            {
                case PrintStencil.CollectPrintSupplier:
                    DataTableToExcel_Count_Collect(dt, rows, top, left, reportCount, ExcelHelper.CollectType.Supplier);
                    break;
                case PrintStencil.CollectPrintMaterial:
                    DataTableToExcel_Count_Collect(dt, rows, top, left, reportCount, ExcelHelper.CollectType.Material);
                    break;
                case PrintStencil.NoCollectPrint:
                    DataTableToExcel_Count_NoCollect(dt, rows, top, left, reportCount);
                    break;
            }
        }

        /// <summary>
        /// 将DataTable数据导出至Excel,具体信息包含表头数据，汇总数据。(根据不同的打印模板格式进行数据样式调整)价值
        /// </summary>
        /// <param name="dt">导出的数据集</param>
        /// <param name="rows">行数</param>
        /// <param name="top">开始行</param>
        /// <param name="left">开始列</param>
        /// <param name="reportCount">报表信息摘要（价值流水表Model）</param>
        /// <param name="stencil">打印模板枚举类：供应商、物料、不打印汇总</param>
        public void DataTableToExcel_Price(System.Data.DataTable dt, int rows, int top, int left, ScaleDataGather.Model.brareto_ReportPrice reportCount, PrintStencil stencil)
        {
            // Same routing for the price report; the parameter named reportCount carries the price
            // model and is passed through unchanged.
            switch (stencil)
            {
                case PrintStencil.CollectPrintSupplier:
                    DataTableToExcel_Price_Collect(dt, rows, top, left, reportCount, ExcelHelper.CollectType.Supplier);
                    break;
                case PrintStencil.CollectPrintMaterial:
                    DataTableToExcel_Price_Collect(dt, rows, top, left, reportCount, ExcelHelper.CollectType.Material);
                    break;
                case PrintStencil.NoCollectPrint:
                    DataTableToExcel_Price_NoCollect(dt, rows, top, left, reportCount);
                    break;
            }
        }

        /// <summary>
        /// 将DataTable数据导出到带汇总打印模板的EXCEL中（重量）
        /// </summary>
        /// <param name="dt">导出的数据集</param>
        /// <param name="rows">行数</param>
        /// <param name="top">开始行</param>
        /// <param name="left">开始列</param>
        /// <param name="reportWeight">报表信息摘要（重量流水账Model）</param>
        /// <param name="collectType">Excel汇总枚举类（供应商/物料）</param>
        private void DataTableToExcel_Weight_Collect(System.Data.DataTable dt, int rows, int top, int left, ScaleDataGather.Model.brareto_ReportWeight reportWeight, CollectType collectType)
        {
            // Records are split into pages of `rows` each, one worksheet per page. For example, 45
            // records with rows = 20 give 3 sheets holding records 0–19, 20–39 and 40–44. rows
            // must not be zero, since GetSheetCount divides by it.
            int _rows = dt.Rows.Count;
            int _columns = dt.Columns.Count;
            //分页
            int sheetCount = this.GetSheetCount(_rows, rows);

            // Sheets are renamed Sheet-1, Sheet-2 and so on, in page order.
            string sheetPrefixName = "Sheet";

            // beforeTime and afterTime bracket only the Excel start; they are handed to SaveExcel
            // so its cleanup can find this instance by start time.
            System.DateTime beforeTime = System.DateTime.Now, afterTime;
            //1.启动Excel程序并取得第一个工作薄
            Excel.Application excel = new Excel.ApplicationClass();
            excel.Visible = false;
            afterTime = System.DateTime.Now;
            // The template is opened with every optional argument left at Excel's defaults; it is
            // never saved under its own name, only through SaveAs to outputFile.
            Excel.Workbook workBook = excel.Workbooks.Open(templetFile,missing,missing,missing,missing,missing,missing,missing,missing,missing,missing,missing,missing);//打开Excel文件
            // The copy loop below copies sheet k after itself for k = 1 to sheetCount - 1, so each
            // new sheet lands at position k + 1. Because no data has been written yet, every copy
            // is an untouched template page, and positions 1 to sheetCount end up as page sheets.
            Excel.Worksheet workSheet = (Excel.Worksheet)workBook.Sheets.get_Item(1);//取得Sheet1

            //拷贝Sheet1创建出新的sheet
            for (int sheetIndex = 1; sheetIndex < sheetCount; sheetIndex++)
            {
                ((Excel.Worksheet)workBook.Worksheets.get_Item(sheetIndex)).Copy(missing, workBook.Worksheets[sheetIndex]);
            }

            //遍历DataTable 将数据以sheet为单位一行一行写入表格
            Excel.Range range;//用于文字格式
            // For each page, startRow and endRow are DataTable indexes with endRow exclusive; the
            // last page ends at the table's row count instead of a full page.
            for (int sheetIndex = 1; sheetIndex <= sheetCount; sheetIndex++)
            {
                // With rows = 20, page 2 covers DataTable rows 20 to 39 (startRow 20, endRow 40);
                // on a last page of 45 records, endRow is cut back to 45.
                int startRow = (sheetIndex - 1) * rows;
                int endRow = sheetIndex * rows;
                if (sheetIndex == sheetCount)
                {
                    endRow = _rows;
                }
                // Sheets are fetched by position, which relies on the copies sitting at positions
                // 1 to sheetCount as the copy loop arranges.
                workSheet = (Excel.Worksheet)workBook.Worksheets.get_Item(sheetIndex);
                workSheet.Name = sheetPrefixName + "-" + sheetIndex.ToString();

                #region 记录第一条数据中，指定列的值
                // flagValue holds the current group's column-6 value and flagValue2 its
                // grouping-key value. Both are reset from the first record of every page, so
                // groups never carry across a page boundary and each page gets its own subtotals.
                string flagValue = "-1";
                string flagValue2 = "-1";
                // In the weight table, column 7 is the supplier key and column 2 the material key;
                // the index picks which column decides where groups break.
                int flagIndex = 0;//7供应商，2物料
                switch (collectType)
                {
                    case ExcelHelper.CollectType.Supplier:
                        flagIndex = 7;
                        break;
                    case ExcelHelper.CollectType.Material:
                        flagIndex = 2;
                        break;
                }
                // Worksheet row of the latest subtotal on this page, 0 while none has been
                // written; the next subtotal's SUM range starts one row below it.
                int preInsertRow = 0;//记录上一个插入指定行的行值
                #endregion

                // newRow is the DataTable index of the next record to write and advances only when
                // a record is written. The loop counter i is the worksheet row offset from top,
                // which also moves past subtotal rows.
                int newRow = startRow;
                // When the group's first record has a column-3 value that
                // PublicMethod.IsHongKongNumber accepts, the three HongKongUnit objects accumulate
                // DataTable columns 3 to 5 and the subtotal shows their SumWeight instead of SUM
                // formulas.
                bool isHongKong = false;
                HongKongUnit unit1 = null;
                HongKongUnit unit2 = null;
                HongKongUnit unit3 = null;
                int flagIndex_HK = 6;//分组比较的列值

                //循环遍历第 sheetIndex 个sheet里的每一行
                for (int i = 0; i < endRow - startRow; i++)
                {
                    // On a page's first worksheet row, the group keys and unit mode are taken from
                    // this record, which makes the break test below false for i = 0.
                    if (i == 0)
                    {
                        flagValue = dt.Rows[newRow][flagIndex_HK].ToString().Trim();
                        flagValue2 = dt.Rows[newRow][flagIndex].ToString().Trim();
                        isHongKong = PublicMethod.IsHongKongNumber(dt.Rows[newRow][3].ToString().Trim());
                        // An empty column-3 value always forces formula mode, whatever
                        // IsHongKongNumber returns.
                        if (dt.Rows[newRow][3].ToString().Trim().Length == 0)
                        {
                            isHongKong = false;
                        }
                        if (isHongKong)
                        {
                            // Each group gets new accumulators, so sums never carry from one group
                            // to the next. In formula mode they stay null and are never touched,
                            // because every use is guarded by isHongKong.
                            unit1 = new HongKongUnit();
                            unit2 = new HongKongUnit();
                            unit3 = new HongKongUnit();
                        }
                        else
                        {
                            unit1 = null;
                            unit2 = null;
                            unit3 = null;
                        }
                    }

                    // A group ends when the column-6 value changes (ignored on a page's first row)
                    // or when the grouping-key value changes. Both sides are trimmed and
                    // lower-cased, so 'Abc ' and 'abc' count as the same group.
                    if ((!flagValue.ToLower().Trim().Equals(dt.Rows[newRow][flagIndex_HK].ToString().Trim().ToLower()) && !(i == 0))
                        || (!flagValue2.ToLower().Trim().Equals(dt.Rows[newRow][flagIndex].ToString().Trim().ToLower())))
                    {
                        #region 统计插入处理
                        // The subtotal takes the worksheet row where the next record would have
                        // gone. That record is written one row lower on the following pass,
                        // because newRow does not advance in this branch.
                        int _wRow = i + top;

                        //"总计"合并单元格
                        workSheet.get_Range("A" + _wRow, "C" + _wRow).Merge(
                            workSheet.get_Range("A" + _wRow, "C" + _wRow).MergeCells);
                        //"总计"字符串右对齐
                        workSheet.Cells[_wRow, 1] = reportWeight.Total;
                        // The Total caption is right-aligned inside the cells A to C just merged,
                        // so it sits next to the sums in D to F.
                        range = (Excel.Range)workSheet.Cells[_wRow, 1];
                        range.HorizontalAlignment = XlHAlign.xlHAlignRight;

                        // In unit mode the finished group's accumulated SumWeight values are
                        // written; the accumulators are replaced below before the next group
                        // starts.
                        if (isHongKong)
                        {
                            workSheet.Cells[_wRow, 4] = unit1.SumWeight;
                            workSheet.Cells[_wRow, 5] = unit2.SumWeight;
                            workSheet.Cells[_wRow, 6] = unit3.SumWeight;
                        }
                        else
                        {
                            // A page's first group sums from row top, later groups from the row
                            // after the previous subtotal. With top = 6 and a first group of three
                            // records in rows 6–8, the break comes at i = 3, so the subtotal goes
                            // to row 9 and D reads =SUM(D6:D8).
                            int sumStartRow = preInsertRow == 0 ? top : preInsertRow + 1;
                            // The formula text is built by plain string concatenation and written
                            // as the cell value, so Excel evaluates it as a formula.
                            workSheet.Cells[_wRow, 4] = "=SUM(D" + sumStartRow + ":D" + (_wRow - 1) + ")";
                            workSheet.Cells[_wRow, 5] = "=SUM(E" + sumStartRow + ":E" + (_wRow - 1) + ")";
                            workSheet.Cells[_wRow, 6] = "=SUM(F" + sumStartRow + ":F" + (_wRow - 1) + ")";
                        }
                        // Column B of the subtotal row is right-aligned as well, though it lies
                        // inside the merged A to C block.
                        range = (Excel.Range)workSheet.Cells[_wRow, 2];
                        range.HorizontalAlignment = XlHAlign.xlHAlignRight;

                        //添加边框线
                        for (int col = 1; col <= 9; col++)
                        {
                            range = (Excel.Range)workSheet.Cells[_wRow, col];
                            range.Borders.LineStyle = 1;
                        }

                        //设置背景颜色
                        workSheet.get_Range("A" + _wRow, "I" + _wRow).Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.FromArgb(204, 255, 255));

                        // Both updates must happen here. preInsertRow marks where the next SUM
                        // starts, and endRow + 1 gives the loop one extra pass so the record
                        // displaced by this subtotal row is still written; a page of 20 records
                        // with 2 breaks runs 22 passes.
                        preInsertRow = i + top;//记录当前插入指定行的行值
                        endRow = endRow + 1;
                        #endregion

                        // The new group's keys and unit mode come from the record that triggered
                        // the break. That record is not written yet; on the next pass its keys
                        // match, so it goes down the write branch.
                        flagValue = dt.Rows[newRow][flagIndex_HK].ToString();
                        flagValue2 = dt.Rows[newRow][flagIndex].ToString().Trim();
                        isHongKong = PublicMethod.IsHongKongNumber(dt.Rows[newRow][3].ToString().Trim());
                        if (dt.Rows[newRow][3].ToString().Trim().Length == 0)
                        {
                            isHongKong = false;
                        }
                        if (isHongKong)
                        {
                            unit1 = new HongKongUnit();
                            unit2 = new HongKongUnit();
                            unit3 = new HongKongUnit();
                        }
                        else
                        {
                            unit1 = null;
                            unit2 = null;
                            unit3 = null;
                        }
                    }
                    else//插入表格里需要的数据
                    {
                        for (int j = 0; j < _columns; j++)
                        {
                            object objValue = dt.Rows[newRow][j];
                            // DateTime values become text with a leading apostrophe in yyyy-MM-dd
                            // HH:mm:ss form, so Excel stores the string as shown instead of
                            // turning it into a date serial.
                            if (objValue.GetType().Name.ToLower().Equals("datetime"))
                            {
                                objValue = "'" + System.Convert.ToDateTime(objValue).ToString("yyyy-MM-dd HH:mm:ss");
                            }
                            //数据写入表格
                            workSheet.Cells[top + i, left + j] = objValue;//将值写进Sheet1单元格

                            // In unit mode, DataTable columns 3, 4 and 5 (the index j, not the
                            // sheet column) feed unit1, unit2 and unit3. Any exception from Sum is
                            // swallowed, and the loop goes on with the next column; the cell keeps
                            // the raw value either way.
                            try
                            {
                                if (isHongKong && j == 3)
                                {
                                    unit1.Sum(objValue.ToString());
                                }
                                if (isHongKong && j == 4)
                                {
                                    unit2.Sum(objValue.ToString());
                                }
                                if (isHongKong && j == 5)
                                {
                                    unit3.Sum(objValue.ToString());
                                }
                            }
                            catch (Exception)
                            {
                            }

                            // Every written data cell gets a continuous border.
                            range = (Excel.Range)workSheet.Cells[top + i, left + j];
                            range.Borders.LineStyle = 1;
                        }
                        // Only a written record advances newRow, keeping it in step with the
                        // DataTable while i also counts subtotal rows.
                        newRow++;//执行第 newRow 行数据
                    }
                }

                // endRow counts DataTable rows from the first sheet; from here on it is this
                // sheet's own row count, so the total row sits just below this sheet's data.
                endRow = endRow - startRow;

                #region 最后一条数据后合计行的插入

                //"总计"合并单元格
                workSheet.get_Range("A" + (endRow + top), "C" + (endRow + top)).Merge(
                    workSheet.get_Range("A" + (endRow + top), "C" + (endRow + top)).MergeCells);
                //"总计"字符串右对齐
                workSheet.Cells[endRow + top, 1] = reportWeight.Total;
                // The final total row sits at endRow + top. For a page of 5 records with one
                // subtotal, endRow is 6 after the adjustment, so with top = 6 the total goes to
                // row 12, just below the rows 6–11 used by the records and the subtotal.
                range = (Excel.Range)workSheet.Cells[endRow + top, 1];
                range.HorizontalAlignment = XlHAlign.xlHAlignRight;

                // The final total covers only the page's last group, with the same switch between
                // SumWeight values and SUM formulas as the in-page subtotals.
                if (isHongKong)
                {
                    workSheet.Cells[endRow + top, 4] = unit1.SumWeight;
                    workSheet.Cells[endRow + top, 5] = unit2.SumWeight;
                    workSheet.Cells[endRow + top, 6] = unit3.SumWeight;
                }
                else
                {
                    // Here the SUM ranges run from the row after the last subtotal to the row just
                    // above this total.
                    workSheet.Cells[endRow + top, 4] = "=SUM(D" + (preInsertRow + 1) + ":D" + (endRow + top - 1) + ")";
                    workSheet.Cells[endRow + top, 5] = "=SUM(E" + (preInsertRow + 1) + ":E" + (endRow + top - 1) + ")";
                    workSheet.Cells[endRow + top, 6] = "=SUM(F" + (preInsertRow + 1) + ":F" + (endRow + top - 1) + ")";
                }
                range = (Excel.Range)workSheet.Cells[endRow + top, 2];
                range.HorizontalAlignment = XlHAlign.xlHAlignRight;

                //添加边框线
                for (int col = 1; col <= 9; col++)
                {
                    // The total row gets the same borders on columns 1 to 9 and the same fill as a
                    // subtotal row.
                    range = (Excel.Range)workSheet.Cells[endRow + top, col];
                    range.Borders.LineStyle = 1;
                }

                //设置背景颜色
                workSheet.get_Range("A" + (endRow + top), "I" + (endRow + top)).Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.FromArgb(204, 255, 255));
                #endregion

                #region 得到其他属性

                // Rows 1 to 4 are filled from the report model after the data, replacing whatever
                // the template copy held in those cells; row 3 carries the report and print times,
                // and row 4 nine column captions.
                workSheet.Cells[1, 1] = reportWeight.Company;
                workSheet.Cells[2, 1] = reportWeight.ReportName;
                workSheet.Cells[3, 1] = reportWeight.ReportTime;
                workSheet.Cells[3, 8] = reportWeight.PrintTime;
                workSheet.Cells[4, 1] = reportWeight.Forms;
                workSheet.Cells[4, 2] = reportWeight.Product;
                workSheet.Cells[4, 3] = reportWeight.Material;
                workSheet.Cells[4, 4] = reportWeight.Gross;
                workSheet.Cells[4, 5] = reportWeight.Suttle;
                workSheet.Cells[4, 6] = reportWeight.Tare;
                workSheet.Cells[4, 7] = reportWeight.Unit;
                workSheet.Cells[4, 8] = reportWeight.Supplier;
                workSheet.Cells[4, 9] = reportWeight.WeightTime;

                // The print area stops at the final total row, so each sheet prints its header,
                // records, subtotals and total.
                workSheet.PageSetup.PrintArea = "A1:I" + (endRow + top);
                #endregion
            }
            // An empty DataTable gives zero sheets, so the page loop never runs and no record is
            // read. Only the first template sheet is renamed and gets the header, with the print
            // area ending at row top.
            if (sheetCount == 0)
            {
                workSheet = (Excel.Worksheet)workBook.Worksheets.get_Item(1);
                workSheet.Name = sheetPrefixName + "-" + 1;
                #region 得到其他属性

                workSheet.Cells[1, 1] = reportWeight.Company;
                workSheet.Cells[2, 1] = reportWeight.ReportName;
                workSheet.Cells[3, 1] = reportWeight.ReportTime;
                workSheet.Cells[3, 8] = reportWeight.PrintTime;
                workSheet.Cells[4, 1] = reportWeight.Forms;
                workSheet.Cells[4, 2] = reportWeight.Product;
                workSheet.Cells[4, 3] = reportWeight.Material;
                workSheet.Cells[4, 4] = reportWeight.Gross;
                workSheet.Cells[4, 5] = reportWeight.Suttle;
                workSheet.Cells[4, 6] = reportWeight.Tare;
                workSheet.Cells[4, 7] = reportWeight.Unit;
                workSheet.Cells[4, 8] = reportWeight.Supplier;
                workSheet.Cells[4, 9] = reportWeight.WeightTime;

                workSheet.PageSetup.PrintArea = "A1:I" + top;
                #endregion
            }
            // SaveExcel saves to outputFile, quits and releases Excel, and through its ref
            // parameters also nulls these local variables.
            SaveExcel(ref beforeTime, ref afterTime, ref excel, ref workBook, ref workSheet);
        }

        /// <summary>
        /// 将DataTable数据导出到不带汇总打印模板的EXCEL中（重量）
        /// </summary>
        /// <param name="dt">导出的数据集</param>
        /// <param name="rows">行数</param>
        /// <param name="top">开始行</param>
        /// <param name="left">开始列</param>
        /// <param name="reportWeight">报表信息摘要（重量流水账Model）</param>
        private void DataTableToExcel_Weight_NotCollect(System.Data.DataTable dt, int rows, int top, int left, ScaleDataGather.Model.brareto_ReportWeight reportWeight)
        {
            // No grouping in this writer: DataTable row startRow + i goes straight to worksheet
            // row top + i, so the sheet row and record index stay in step.
            int _rows = dt.Rows.Count;
            int _columns = dt.Columns.Count;
            //分页
            int sheetCount = this.GetSheetCount(_rows, rows);

            string sheetPrefixName = "Sheet";

            // Timestamps bracket the Excel start for the process cleanup in SaveExcel.
            System.DateTime beforeTime = System.DateTime.Now, afterTime;
            //1.启动Excel程序并取得第一个工作薄
            Excel.Application excel = new Excel.ApplicationClass();
            excel.Visible = false;
            afterTime = System.DateTime.Now;
            // Every optional Open argument is left at its default; the template is later saved
            // only under outputFile.
            Excel.Workbook workBook = excel.Workbooks.Open(templetFile,missing,missing,missing,missing,missing,missing,missing,missing,missing,missing,missing,missing);//打开Excel文件
            // The copy loop below makes sheetCount template pages before any data is written, each
            // new copy placed right after the one it copies.
            Excel.Worksheet workSheet = (Excel.Worksheet)workBook.Sheets.get_Item(1);//取得Sheet1

            //拷贝Sheet1创建出新的sheet
            for (int sheetIndex = 1; sheetIndex < sheetCount; sheetIndex++)
            {
                ((Excel.Worksheet)workBook.Worksheets.get_Item(sheetIndex)).Copy(missing, workBook.Worksheets[sheetIndex]);
            }

            //遍历DataTable 将数据以sheet为单位一行一行写入表格
            Excel.Range range;//用于文字格式
            // Each page's record range is startRow up to endRow, exclusive; only the last page is
            // cut short to the table's row count.
            for (int sheetIndex = 1; sheetIndex <= sheetCount; sheetIndex++)
            {
                int startRow = (sheetIndex - 1) * rows;
                int endRow = sheetIndex * rows;
                if (sheetIndex == sheetCount)
                {
                    endRow = _rows;
                }

                // Pages are fetched by position and renamed Sheet-1, Sheet-2 and so on.
                workSheet = (Excel.Worksheet)workBook.Worksheets.get_Item(sheetIndex);
                workSheet.Name = sheetPrefixName + "-" + sheetIndex.ToString();
                // Page k writes records (k - 1) * rows up to its end; 45 records at 20 per page
                // put records 40–44 on sheet 3 in rows top to top + 4.
                for (int i = 0; i < endRow - startRow; i++)
                {
                    for (int j = 0; j < _columns; j++)
                    {
                        object objValue = dt.Rows[startRow + i][j];
                        // DateTime values are written as apostrophe-prefixed text in yyyy-MM-dd
                        // HH:mm:ss form; other values, including DBNull, are passed to the cell as
                        // they are.
                        if (objValue.GetType().Name.ToLower().Equals("datetime"))
                        {
                            objValue = "'" + System.Convert.ToDateTime(objValue).ToString("yyyy-MM-dd HH:mm:ss");
                        }
                        //数据写入表格
                        workSheet.Cells[top + i, left + j] = objValue;//将值写进Sheet1单元格
                        // Every data cell gets a continuous border; there are no subtotal or total
                        // rows in this writer.
                        range = (Excel.Range)workSheet.Cells[top + i, left + j];
                        range.Borders.LineStyle = 1;
                    }
                }
                #region 得到其他属性

                // The header cells match the weight summary writer: company, report name, times,
                // and nine captions across row 4.
                workSheet.Cells[1, 1] = reportWeight.Company;
                workSheet.Cells[2, 1] = reportWeight.ReportName;
                workSheet.Cells[3, 1] = reportWeight.ReportTime;
                workSheet.Cells[3, 8] = reportWeight.PrintTime;
                workSheet.Cells[4, 1] = reportWeight.Forms;
                workSheet.Cells[4, 2] = reportWeight.Product;
                workSheet.Cells[4, 3] = reportWeight.Material;
                workSheet.Cells[4, 4] = reportWeight.Gross;
                workSheet.Cells[4, 5] = reportWeight.Suttle;
                workSheet.Cells[4, 6] = reportWeight.Tare;
                workSheet.Cells[4, 7] = reportWeight.Unit;
                workSheet.Cells[4, 8] = reportWeight.Supplier;
                workSheet.Cells[4, 9] = reportWeight.WeightTime;

                // The print area ends at endRow - startRow + top. That is one row past the last
                // record, since records occupy rows top to top + count - 1.
                workSheet.PageSetup.PrintArea = "A1:I" + (endRow - startRow + top);
                #endregion
            }
            // With no records, only the first template sheet is renamed and given a header; its
            // print area ends at row top.
            if (sheetCount == 0)
            {
                workSheet = (Excel.Worksheet)workBook.Worksheets.get_Item(1);
                workSheet.Name = sheetPrefixName + "-" + 1;
                #region 得到其他属性

                workSheet.Cells[1, 1] = reportWeight.Company;
                workSheet.Cells[2, 1] = reportWeight.ReportName;
                workSheet.Cells[3, 1] = reportWeight.ReportTime;
                workSheet.Cells[3, 8] = reportWeight.PrintTime;
                workSheet.Cells[4, 1] = reportWeight.Forms;
                workSheet.Cells[4, 2] = reportWeight.Product;
                workSheet.Cells[4, 3] = reportWeight.Material;
                workSheet.Cells[4, 4] = reportWeight.Gross;
                workSheet.Cells[4, 5] = reportWeight.Suttle;
                workSheet.Cells[4, 6] = reportWeight.Tare;
                workSheet.Cells[4, 7] = reportWeight.Unit;
                workSheet.Cells[4, 8] = reportWeight.Supplier;
                workSheet.Cells[4, 9] = reportWeight.WeightTime;

                workSheet.PageSetup.PrintArea = "A1:I" + top;
                #endregion
            }
            // Saving, quitting and killing the Excel process all happen inside SaveExcel.
            SaveExcel(ref beforeTime, ref afterTime, ref excel, ref workBook, ref workSheet);
        }

        /// <summary>
        /// 将DataTable数据导出到带汇总打印模板的EXCEL中（数量）
        /// </summary>
        /// <param name="dt">导出的数据集</param>
        /// <param name="rows">行数</param>
        /// <param name="top">开始行</param>
        /// <param name="left">开始列</param>
        /// <param name="reportCount">报表信息摘要（数量流水表Model）</param>
        /// <param name="collectType">Excel汇总枚举类（供应商/物料）</param>
        private void DataTableToExcel_Count_Collect(System.Data.DataTable dt, int rows, int top, int left, ScaleDataGather.Model.brareto_ReportCount reportCount, CollectType collectType)
        {
            // Same page-and-group flow as the weight summary writer, but with ten columns (A to
            // J), the supplier key in column 8, the extra group key in column 7, and a regex-based
            // unit check on columns 4 and 5.
            int _rows = dt.Rows.Count;
            int _columns = dt.Columns.Count;
            //分页
            int sheetCount = this.GetSheetCount(_rows, rows);

            string sheetPrefixName = "Sheet";

            // The timestamps bracket the Excel start so SaveExcel can find and kill this instance
            // afterwards.
            System.DateTime beforeTime = System.DateTime.Now, afterTime;
            //1.启动Excel程序并取得第一个工作薄
            Excel.Application excel = new Excel.ApplicationClass();
            excel.Visible = false;
            afterTime = System.DateTime.Now;
            // The template is opened with default options and saved only under outputFile.
            Excel.Workbook workBook = excel.Workbooks.Open(templetFile,missing,missing,missing,missing,missing,missing,missing,missing,missing,missing,missing,missing);//打开Excel文件
            // The copy loop below turns sheet 1 into sheetCount identical pages before any writing
            // starts.
            Excel.Worksheet workSheet = (Excel.Worksheet)workBook.Sheets.get_Item(1);//取得Sheet1

            //拷贝Sheet1创建出新的sheet
            for (int sheetIndex = 1; sheetIndex < sheetCount; sheetIndex++)
            {
                ((Excel.Worksheet)workBook.Worksheets.get_Item(sheetIndex)).Copy(missing, workBook.Worksheets[sheetIndex]);
            }

            //遍历DataTable 将数据以sheet为单位一行一行写入表格
            Excel.Range range;//用于文字格式
            // Every page repeats the same steps: rename, reset the group keys, decide unit mode,
            // write records with subtotals, add the final total, then fill the header.
            for (int sheetIndex = 1; sheetIndex <= sheetCount; sheetIndex++)
            {
                // startRow and endRow are DataTable indexes for this page; endRow grows by one per
                // subtotal inside the row loop.
                int startRow = (sheetIndex - 1) * rows;
                int endRow = sheetIndex * rows;
                if (sheetIndex == sheetCount)
                {
                    endRow = _rows;
                }
                workSheet = (Excel.Worksheet)workBook.Worksheets.get_Item(sheetIndex);
                workSheet.Name = sheetPrefixName + "-" + sheetIndex.ToString();



                #region 记录第一条数据中，指定列的值
                string flagValue="-1";
                string flagValue2 = "-1";
                // In the count table, column 8 is the supplier key and column 2 the material key.
                int flagIndex = 0;//8供应商，2物料
                switch (collectType)
                {
                    case ExcelHelper.CollectType.Supplier:
                        flagIndex = 8;
                        break;
                    case ExcelHelper.CollectType.Material:
                        flagIndex = 2;
                        break;
                }
                // Stays 0 until the page's first subtotal; SUM ranges start one row below it.
                int preInsertRow = 0;//记录上一个插入指定行的行值
                #endregion

                #region 记录第一条数据中，需要判断是否是港制单位的值
                // newRow tracks the DataTable record, i the worksheet row offset; they drift apart
                // by one per subtotal written.
                int newRow = startRow;
                bool isHongKong = false;
                HongKongUnit unit1 = null;
                HongKongUnit unit2 = null;
                int flagIndex_HK = 7;//分组比较的列值

                #region 样品检查
                // Unit mode is on when DataTable column 4 or 5 of the page's first record contains
                // digits, a hyphen, two digits, a dot and two digits, such as '12-03.50'. IsMatch
                // has no anchors, so the pattern also matches inside a longer value. Every
                // existing page has at least one record, so this row index is valid.
                bool isGrossHongKong = System.Text.RegularExpressions.Regex.IsMatch(dt.Rows[newRow][4].ToString().Trim(), @"\d+-\d{2}\.\d{2}");
                bool isSuttleHongKong = System.Text.RegularExpressions.Regex.IsMatch(dt.Rows[newRow][5].ToString().Trim(), @"\d+-\d{2}\.\d{2}");
                if (isGrossHongKong || isSuttleHongKong)
                {
                    isHongKong = true;
                }
                else
                {
                    isHongKong = false;
                }
                #endregion


                // Two accumulators here: unit1 for DataTable column 4 and unit2 for column 5; in
                // formula mode both stay null and are never used.
                if (isHongKong == true)
                {
                    unit1 = new HongKongUnit();
                    unit2 = new HongKongUnit();
                }
                else
                {
                    unit1 = null;
                    unit2 = null;
                }
                #endregion

                //循环遍历第 sheetIndex 个sheet里的每一行
                for (int i = 0; i < endRow - startRow; i++)
                {
                    // Unlike the weight writer, unit mode is not re-read at i = 0, since it was
                    // just set from the same record before the loop.
                    if (i == 0)
                    {
                        flagValue = dt.Rows[newRow][flagIndex_HK].ToString().Trim();
                        flagValue2 = dt.Rows[newRow][flagIndex].ToString().Trim();
                    }

                    // A break happens when the column-7 value changes (not on a page's first row)
                    // or the grouping key changes, comparing trimmed, lower-cased text.
                    if ((!flagValue.ToLower().Trim().Equals(dt.Rows[newRow][flagIndex_HK].ToString().Trim().ToLower()) && !(i == 0))
                        || (!flagValue2.ToLower().Trim().Equals(dt.Rows[newRow][flagIndex].ToString().Trim().ToLower())))
                    {
                        #region 统计插入处理
                        // The subtotal takes the row the next record would have used; that record
                        // is written one row lower on the next pass.
                        int _wRow = i + top;

                        //"总计"合并单元格
                        workSheet.get_Range("A" + _wRow, "C" + _wRow).Merge(
                            workSheet.get_Range("A" + _wRow, "C" + _wRow).MergeCells);
                        //"总计"字符串右对齐
                        workSheet.Cells[_wRow, 1] = reportCount.Total;
                        // Total is right-aligned in merged cells A to C; G to J are merged too, so
                        // the trailing columns form one blank block on subtotal rows.
                        range = (Excel.Range)workSheet.Cells[_wRow, 1];
                        range.HorizontalAlignment = XlHAlign.xlHAlignRight;

                        //G至J列合并单元格
                        workSheet.get_Range("G" + _wRow, "J" + _wRow).Merge(
                            workSheet.get_Range("G" + _wRow, "J" + _wRow).MergeCells);
                        //毛重、净重合计右对齐
                        range = (Excel.Range)workSheet.Cells[_wRow, 5];
                        // Columns E and F of the subtotal are right-aligned before their values
                        // are written.
                        range.HorizontalAlignment = XlHAlign.xlHAlignRight;
                        range = (Excel.Range)workSheet.Cells[_wRow, 6];
                        range.HorizontalAlignment = XlHAlign.xlHAlignRight;
                        // Column D is always a SUM formula, even in unit mode; only E and F switch
                        // to SumWeight. The range runs from the row after preInsertRow to the row
                        // above the subtotal.
                        workSheet.Cells[_wRow, 4] = "=SUM(D" + (preInsertRow + 1) + ":D" + (_wRow - 1) + ")";
                        if (isHongKong)
                        {
                            // In unit mode the accumulated SumWeight of DataTable columns 4 and 5
                            // stands in for a formula.
                            workSheet.Cells[_wRow, 5] = unit1.SumWeight;
                            workSheet.Cells[_wRow, 6] = unit2.SumWeight;
                        }
                        else
                        {
                            workSheet.Cells[_wRow, 5] = "=SUM(E" + (preInsertRow + 1) + ":E" + (_wRow - 1) + ")";
                            workSheet.Cells[_wRow, 6] = "=SUM(F" + (preInsertRow + 1) + ":F" + (_wRow - 1) + ")";
                        }

                        //添加边框线
                        range = (Excel.Range)workSheet.Cells[_wRow, 1];
                        // Borders are set one cell at a time on columns 1 to 10, and the fill
                        // below covers A to J.
                        range.Borders.LineStyle = 1;
                        range = (Excel.Range)workSheet.Cells[_wRow, 2];
                        range.Borders.LineStyle = 1;
                        range = (Excel.Range)workSheet.Cells[_wRow, 3];
                        range.Borders.LineStyle = 1;
                        range = (Excel.Range)workSheet.Cells[_wRow, 4];
                        range.Borders.LineStyle = 1;
                        range = (Excel.Range)workSheet.Cells[_wRow, 5];
                        range.Borders.LineStyle = 1;
                        range = (Excel.Range)workSheet.Cells[_wRow, 6];
                        range.Borders.LineStyle = 1;
                        range = (Excel.Range)workSheet.Cells[_wRow, 7];
                        range.Borders.LineStyle = 1;
                        range = (Excel.Range)workSheet.Cells[_wRow, 8];
                        range.Borders.LineStyle = 1;
                        range = (Excel.Range)workSheet.Cells[_wRow, 9];
                        range.Borders.LineStyle = 1;
                        range = (Excel.Range)workSheet.Cells[_wRow, 10];
                        range.Borders.LineStyle = 1;

                        //设置背景颜色
                        workSheet.get_Range("A" + _wRow, "J" + _wRow).Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.FromArgb(204, 255, 255));

                        // preInsertRow marks where the next group's sums begin, and endRow + 1
                        // gives the loop one extra pass so the displaced record is still written.
                        preInsertRow = i + top;//记录当前插入指定行的行值
                        // Each subtotal lengthens the page by one row; the final total's position
                        // is computed from this grown endRow.
                        endRow = endRow + 1;


                        #endregion

                        // The record that caused the break sets the next group's keys and is
                        // tested again for unit mode, so groups on one page can differ in mode.
                        flagValue = dt.Rows[newRow][flagIndex_HK].ToString();
                        flagValue2 = dt.Rows[newRow][flagIndex].ToString().Trim();
                        #region 样品检查
                        // Same pattern check as at the start of the page, applied to the record
                        // that opens the new group.
                        bool _isGrossHongKong = System.Text.RegularExpressions.Regex.IsMatch(dt.Rows[newRow][4].ToString().Trim(), @"\d+-\d{2}\.\d{2}");
                        bool _isSuttleHongKong = System.Text.RegularExpressions.Regex.IsMatch(dt.Rows[newRow][5].ToString().Trim(), @"\d+-\d{2}\.\d{2}");
                        if (_isGrossHongKong || _isSuttleHongKong)
                        {
                            isHongKong = true;
                        }
                        else
                        {
                            isHongKong = false;
                        }
                        #endregion
                        if (isHongKong == true)
                        {
                            // New accumulators for the new group, so sums never mix across groups.
                            unit1 = new HongKongUnit();
                            unit2 = new HongKongUnit();
                        }
                        else
                        {
                            unit1 = null;
                            unit2 = null;
                        }
                    }
                    else//插入表格里需要的数据
                    {
                        // Each value goes to row top + i and column left + j; the summary cells
                        // always use fixed columns A to J.
                        for (int j = 0; j < _columns; j++)
                        {
                            object objValue = dt.Rows[newRow][j];
                            // DateTime values become apostrophe-prefixed text in yyyy-MM-dd
                            // HH:mm:ss form so Excel shows them unchanged.
                            if (objValue.GetType().Name.ToLower().Equals("datetime"))
                            {
                                objValue = "'" + System.Convert.ToDateTime(objValue).ToString("yyyy-MM-dd HH:mm:ss");
                            }
                            //数据写入表格
                            workSheet.Cells[top + i, left + j] = objValue;//将值写进Sheet1单元格                          

                            // In unit mode, values of DataTable columns 4 and 5 feed unit1 and
                            // unit2. An exception from Sum is swallowed, and the loop continues
                            // with the next column.
                            try
                            {
                                if (isHongKong)
                                {
                                    if (j == 4 || j == 5)
                                    {
                                        if (j == 4)
                                        {
                                            unit1.Sum(objValue.ToString());
                                        }
                                        if (j == 5)
                                        {
                                            unit2.Sum(objValue.ToString());
                                        }
                                    }
                                }
                            }
                            catch (Exception)
                            {
                            }

                            // Each written data cell gets a continuous border.
                            range = (Excel.Range)workSheet.Cells[top + i, left + j];
                            range.Borders.LineStyle = 1;
                        }
                        // Only written records advance newRow, never subtotal rows.
                        newRow++;//执行第 newRow 行数据
                    }
                }

                // endRow counts DataTable rows from the first sheet; from here on it is this
                // sheet's own row count, so the total row sits just below this sheet's data.
                endRow = endRow - startRow;

                #region 最后一条数据后合计行的插入

                //"总计"合并单元格
                workSheet.get_Range("A" + (endRow + top), "C" + (endRow + top)).Merge(
                    workSheet.get_Range("A" + (endRow + top), "C" + (endRow + top)).MergeCells);
                //G至J列合并单元格
                workSheet.get_Range("G" + (endRow + top), "J" + (endRow + top)).Merge(
                    workSheet.get_Range("G" + (endRow + top), "J" + (endRow + top)).MergeCells);
                //"总计"字符串右对齐
                workSheet.Cells[endRow + top, 1] = reportCount.Total;
                // The final total row sits at endRow + top, just below this page's records and
                // subtotals; A to C and G to J are merged as on subtotal rows.
                range = (Excel.Range)workSheet.Cells[endRow + top, 1];
                range.HorizontalAlignment = XlHAlign.xlHAlignRight;

                // D is always a SUM from the row after the last subtotal to the row above this
                // total; E and F follow the unit mode of the last group.
                workSheet.Cells[endRow + top, 4] = "=SUM(D" + (preInsertRow + 1) + ":D" + (endRow + top - 1) + ")";
                if (isHongKong)
                {
                    workSheet.Cells[endRow + top, 5] = unit1.SumWeight;
                    workSheet.Cells[endRow + top, 6] = unit2.SumWeight;
                }
                else
                {
                    workSheet.Cells[endRow + top, 5] = "=SUM(E" + (preInsertRow + 1) + ":E" + (endRow + top - 1) + ")";
                    workSheet.Cells[endRow + top, 6] = "=SUM(F" + (preInsertRow + 1) + ":F" + (endRow + top - 1) + ")";
                }

                //添加边框线
                range = (Excel.Range)workSheet.Cells[endRow + top, 1];
                // The total row is bordered on columns 1 to 10 and filled across A to J like a
                // subtotal row.
                range.Borders.LineStyle = 1;
                range = (Excel.Range)workSheet.Cells[endRow + top, 2];
                range.Borders.LineStyle = 1;
                range = (Excel.Range)workSheet.Cells[endRow + top, 3];
                range.Borders.LineStyle = 1;
                range = (Excel.Range)workSheet.Cells[endRow + top, 4];
                range.Borders.LineStyle = 1;
                range = (Excel.Range)workSheet.Cells[endRow + top, 5];
                range.Borders.LineStyle = 1;
                range = (Excel.Range)workSheet.Cells[endRow + top, 6];
                range.Borders.LineStyle = 1;
                range = (Excel.Range)workSheet.Cells[endRow + top, 7];
                range.Borders.LineStyle = 1;
                range = (Excel.Range)workSheet.Cells[endRow + top, 8];
                range.Borders.LineStyle = 1;
                range = (Excel.Range)workSheet.Cells[endRow + top, 9];
                range.Borders.LineStyle = 1;
                range = (Excel.Range)workSheet.Cells[endRow + top, 10];
                range.Borders.LineStyle = 1;

                //设置背景颜色
                workSheet.get_Range("A" + (endRow + top), "J" + (endRow + top)).Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.FromArgb(204, 255, 255));

                //合计数值右对齐
                range = (Excel.Range)workSheet.Cells[endRow + top, 4];
                // D, E and F of the total are right-aligned after their values are set.
                range.HorizontalAlignment = XlHAlign.xlHAlignRight;
                range = (Excel.Range)workSheet.Cells[endRow + top, 5];
                range.HorizontalAlignment = XlHAlign.xlHAlignRight;
                range = (Excel.Range)workSheet.Cells[endRow + top, 6];
                range.HorizontalAlignment = XlHAlign.xlHAlignRight;
                #endregion

                // The print area covers A to J down to the final total row.
                workSheet.PageSetup.PrintArea = "A1:J" + (endRow + top);

                #region 得到其他属性

                // Header rows: the print time goes to row 3 column 6 and ten captions fill row 4,
                // one per sheet column A to J.
                workSheet.Cells[1, 1] = reportCount.Company;
                workSheet.Cells[2, 1] = reportCount.ReportName;
                workSheet.Cells[3, 1] = reportCount.ReportTime;
                workSheet.Cells[3, 6] = reportCount.PrintTime;
                workSheet.Cells[4, 1] = reportCount.Forms;
                workSheet.Cells[4, 2] = reportCount.Product;
                workSheet.Cells[4, 3] = reportCount.Material;
                workSheet.Cells[4, 4] = reportCount.Count;
                workSheet.Cells[4, 5] = reportCount.Gross;
                workSheet.Cells[4, 6] = reportCount.Suttle;
                workSheet.Cells[4, 7] = reportCount.UnitWeight;
                workSheet.Cells[4, 8] = reportCount.Unit;
                workSheet.Cells[4, 9] = reportCount.Supplier;
                workSheet.Cells[4, 10] = reportCount.WeightTime;

                #endregion
            }
            // An empty DataTable gives zero pages, so the loop, including its pattern check on the
            // first record, never runs; only the first sheet gets a name and a header.
            if (sheetCount == 0)
            {
                workSheet = (Excel.Worksheet)workBook.Worksheets.get_Item(1);
                workSheet.Name = sheetPrefixName + "-" + 1;
                #region 得到其他属性

                workSheet.Cells[1, 1] = reportCount.Company;
                workSheet.Cells[2, 1] = reportCount.ReportName;
                workSheet.Cells[3, 1] = reportCount.ReportTime;
                workSheet.Cells[3, 6] = reportCount.PrintTime;
                workSheet.Cells[4, 1] = reportCount.Forms;
                workSheet.Cells[4, 2] = reportCount.Product;
                workSheet.Cells[4, 3] = reportCount.Material;
                workSheet.Cells[4, 4] = reportCount.Count;
                workSheet.Cells[4, 5] = reportCount.Gross;
                workSheet.Cells[4, 6] = reportCount.Suttle;
                workSheet.Cells[4, 7] = reportCount.UnitWeight;
                workSheet.Cells[4, 8] = reportCount.Unit;
                workSheet.Cells[4, 9] = reportCount.Supplier;
                workSheet.Cells[4, 10] = reportCount.WeightTime;
                // Here the print area is the fixed range A1:J8 and does not follow top.
                workSheet.PageSetup.PrintArea = "A1:J8";
                #endregion
            }
            // SaveExcel writes outputFile and ends this Excel instance.
            SaveExcel(ref beforeTime, ref afterTime, ref excel, ref workBook, ref workSheet);
        }

        /// <summary>
        /// 将DataTable数据导出到不带汇总打印模板的EXCEL中（数量）
        /// </summary>
        /// <param name="dt">导出的数据集</param>
        /// <param name="rows">行数</param>
        /// <param name="top">开始行</param>
        /// <param name="left">开始列</param>
        /// <param name="reportCount">报表信息摘要（数量流水表Model）</param>
        private void DataTableToExcel_Count_NoCollect(System.Data.DataTable dt, int rows, int top, int left, ScaleDataGather.Model.brareto_ReportCount reportCount)
        {
            // Plain count export: records are copied page by page with borders and the ten header
            // captions, with no subtotals and no unit handling.
            int _rows = dt.Rows.Count;
            int _columns = dt.Columns.Count;
            //分页
            int sheetCount = this.GetSheetCount(_rows, rows);

            string sheetPrefixName = "Sheet";

            // The timestamps bracket the Excel start for the cleanup in SaveExcel.
            System.DateTime beforeTime = System.DateTime.Now, afterTime;
            //1.启动Excel程序并取得第一个工作薄
            Excel.Application excel = new Excel.ApplicationClass();
            excel.Visible = false;
            afterTime = System.DateTime.Now;
            // The template opens with default options and is saved only under outputFile.
            Excel.Workbook workBook = excel.Workbooks.Open(templetFile,missing,missing,missing,missing,missing,missing,missing,missing,missing,missing,missing,missing);//打开Excel文件
            // The copy loop below makes sheetCount blank template pages before any data is
            // written.
            Excel.Worksheet workSheet = (Excel.Worksheet)workBook.Sheets.get_Item(1);//取得Sheet1

            //拷贝Sheet1创建出新的sheet
            for (int sheetIndex = 1; sheetIndex < sheetCount; sheetIndex++)
            {
                ((Excel.Worksheet)workBook.Worksheets.get_Item(sheetIndex)).Copy(missing, workBook.Worksheets[sheetIndex]);
            }

            //遍历DataTable 将数据以sheet为单位一行一行写入表格
            Excel.Range range;//用于文字格式
            // Each page copies its slice of records; page k starts at DataTable row (k - 1) *
            // rows.
            for (int sheetIndex = 1; sheetIndex <= sheetCount; sheetIndex++)
            {
                int startRow = (sheetIndex - 1) * rows;
                int endRow = sheetIndex * rows;
                if (sheetIndex == sheetCount)
                {
                    endRow = _rows;
                }

                workSheet = (Excel.Worksheet)workBook.Worksheets.get_Item(sheetIndex);
                workSheet.Name = sheetPrefixName + "-" + sheetIndex.ToString();
                // Record startRow + i goes to worksheet row top + i, with no gaps between records.
                for (int i = 0; i < endRow - startRow; i++)
                {
                    for (int j = 0; j < _columns; j++)
                    {
                        object objValue = dt.Rows[startRow + i][j];
                        // DateTime values become apostrophe-prefixed text; other values go in
                        // unchanged.
                        if (objValue.GetType().Name.ToLower().Equals("datetime"))
                        {
                            objValue = "'" + System.Convert.ToDateTime(objValue).ToString("yyyy-MM-dd HH:mm:ss");
                        }
                        //数据写入表格
                        workSheet.Cells[top + i, left + j] = objValue;//将值写进Sheet1单元格
                        range = (Excel.Range)workSheet.Cells[top + i, left + j];
                        range.Borders.LineStyle = 1;
                    }
                }
                #region 得到其他属性

                // The header layout matches the count summary writer, with ten captions in row 4.
                workSheet.Cells[1, 1] = reportCount.Company;
                workSheet.Cells[2, 1] = reportCount.ReportName;
                workSheet.Cells[3, 1] = reportCount.ReportTime;
                workSheet.Cells[3, 6] = reportCount.PrintTime;
                workSheet.Cells[4, 1] = reportCount.Forms;
                workSheet.Cells[4, 2] = reportCount.Product;
                workSheet.Cells[4, 3] = reportCount.Material;
                workSheet.Cells[4, 4] = reportCount.Count;
                workSheet.Cells[4, 5] = reportCount.Gross;
                workSheet.Cells[4, 6] = reportCount.Suttle;
                workSheet.Cells[4, 7] = reportCount.UnitWeight;
                workSheet.Cells[4, 8] = reportCount.Unit;
                workSheet.Cells[4, 9] = reportCount.Supplier;
                workSheet.Cells[4, 10] = reportCount.WeightTime;

                // The area ends one row past the page's last record: for 5 records and top = 6,
                // records fill rows 6–10 and the area ends at J11.
                workSheet.PageSetup.PrintArea = "A1:J" + (endRow - startRow + top);
                #endregion
            }
            // With no records, only the first sheet is renamed and given a header.
            if (sheetCount == 0)
            {
                workSheet = (Excel.Worksheet)workBook.Worksheets.get_Item(1);
                workSheet.Name = sheetPrefixName + "-" + 1;
                #region 得到其他属性

                workSheet.Cells[1, 1] = reportCount.Company;
                workSheet.Cells[2, 1] = reportCount.ReportName;
                workSheet.Cells[3, 1] = reportCount.ReportTime;
                workSheet.Cells[3, 6] = reportCount.PrintTime;
                workSheet.Cells[4, 1] = reportCount.Forms;
                workSheet.Cells[4, 2] = reportCount.Product;
                workSheet.Cells[4, 3] = reportCount.Material;
                workSheet.Cells[4, 4] = reportCount.Count;
                workSheet.Cells[4, 5] = reportCount.Gross;
                workSheet.Cells[4, 6] = reportCount.Suttle;
                workSheet.Cells[4, 7] = reportCount.UnitWeight;
                workSheet.Cells[4, 8] = reportCount.Unit;
                workSheet.Cells[4, 9] = reportCount.Supplier;
                workSheet.Cells[4, 10] = reportCount.WeightTime;

                // The print area is fixed at A1:J8 for an empty table.
                workSheet.PageSetup.PrintArea = "A1:J8";
                #endregion
            }
            // SaveExcel saves outputFile and ends the Excel instance.
            SaveExcel(ref beforeTime, ref afterTime, ref excel, ref workBook, ref workSheet);
        }


        /// <summary>
        /// 将DataTable数据导出到带汇总打印模板的EXCEL中（价值）
        /// </summary>
        /// <param name="dt">导出的数据集</param>
        /// <param name="rows">行数</param>
        /// <param name="top">开始行</param>
        /// <param name="left">开始列</param>
        /// <param name="reportCount">报表信息摘要（价值流水表Model）</param>
        /// <param name="collectType">Excel汇总枚举类（供应商/物料）</param>
        private void DataTableToExcel_Price_Collect(System.Data.DataTable dt, int rows, int top, int left, ScaleDataGather.Model.brareto_ReportPrice reportCount, CollectType collectType)
        {
            // Price summary export: same page-and-group flow as the weight summary writer, but
            // subtotals hold SUM formulas for D and E only, and there is no unit mode.
            int _rows = dt.Rows.Count;
            int _columns = dt.Columns.Count;
            //分页
            int sheetCount = this.GetSheetCount(_rows, rows);

            string sheetPrefixName = "Sheet";

            // The timestamps bracket the Excel start so SaveExcel can kill this instance.
            System.DateTime beforeTime = System.DateTime.Now, afterTime;
            //1.启动Excel程序并取得第一个工作薄
            Excel.Application excel = new Excel.ApplicationClass();
            excel.Visible = false;
            afterTime = System.DateTime.Now;
            // The template opens with default options and is saved only under outputFile.
            Excel.Workbook workBook = excel.Workbooks.Open(templetFile,missing,missing,missing,missing,missing,missing,missing,missing,missing,missing,missing,missing);//打开Excel文件
            // The copy loop below makes one blank template page per sheet before anything is
            // written.
            Excel.Worksheet workSheet = (Excel.Worksheet)workBook.Sheets.get_Item(1);//取得Sheet1

            //拷贝Sheet1创建出新的sheet
            for (int sheetIndex = 1; sheetIndex < sheetCount; sheetIndex++)
            {
                ((Excel.Worksheet)workBook.Worksheets.get_Item(sheetIndex)).Copy(missing, workBook.Worksheets[sheetIndex]);
            }

            //遍历DataTable 将数据以sheet为单位一行一行写入表格
            Excel.Range range;//用于文字格式
            // Each page is renamed, grouped and totalled independently of the others.
            for (int sheetIndex = 1; sheetIndex <= sheetCount; sheetIndex++)
            {
                // startRow and endRow are DataTable indexes; endRow grows by one for each subtotal
                // on the page.
                int startRow = (sheetIndex - 1) * rows;
                int endRow = sheetIndex * rows;
                if (sheetIndex == sheetCount)
                {
                    endRow = _rows;
                }
                workSheet = (Excel.Worksheet)workBook.Worksheets.get_Item(sheetIndex);
                workSheet.Name = sheetPrefixName + "-" + sheetIndex.ToString();



                #region 记录第一条数据中，指定列的值
                string flagValue="-1";
                string flagValue2 = "-1";
                // In the price export, column 7 is the supplier key, column 2 the material key,
                // and column 6 the always-on extra key. There is no special unit mode, so D and E
                // are always summed by formula.
                int flagIndex = 0;//7供应商,2物料
                switch (collectType)
                {
                    case ExcelHelper.CollectType.Supplier:
                        flagIndex = 7;
                        break;
                    case ExcelHelper.CollectType.Material:
                        flagIndex = 2;
                        break;
                }
                // Stays 0 until the page's first subtotal; SUM ranges start one row below it.
                int preInsertRow = 0;//记录上一个插入指定行的行值
                #endregion

                #region 记录当前数据行及分组比较列
                // newRow is the next DataTable record; the loop counter i also counts subtotal
                // rows.
                int newRow = startRow;

                int flagIndex_HK = 6;//分组比较的列值
                #endregion

                //循环遍历第 sheetIndex 个sheet里的每一行
                for (int i = 0; i < endRow - startRow; i++)
                {
                    // At a page's first row the keys come from this record, so no break is
                    // detected there.
                    if (i == 0)
                    {
                        flagValue = dt.Rows[newRow][flagIndex_HK].ToString().Trim();
                        flagValue2 = dt.Rows[newRow][flagIndex].ToString().Trim();
                    }

                    // A group ends when the column-6 value changes (not on a page's first row) or
                    // when the grouping-key value changes, compared trimmed and lower-cased.
                    if ((!flagValue.ToLower().Trim().Equals(dt.Rows[newRow][flagIndex_HK].ToString().Trim().ToLower()) && !(i == 0))
                        || (!flagValue2.ToLower().Trim().Equals(dt.Rows[newRow][flagIndex].ToString().Trim().ToLower())))
                    {
                        #region 统计插入处理
                        // The subtotal takes the row the next record would have used, and that
                        // record moves one row down.
                        int _wRow = i + top;

                        //"总计"合并单元格
                        workSheet.get_Range("A" + _wRow, "C" + _wRow).Merge(
                            workSheet.get_Range("A" + _wRow, "C" + _wRow).MergeCells);
                        //"总计"字符串右对齐
                        workSheet.Cells[_wRow, 1] = reportCount.Total;
                        range = (Excel.Range)workSheet.Cells[_wRow, 1];
                        range.HorizontalAlignment = XlHAlign.xlHAlignRight;

                        //G至I列合并单元格
                        workSheet.get_Range("G" + _wRow, "I" + _wRow).Merge(
                            workSheet.get_Range("G" + _wRow, "I" + _wRow).MergeCells);
                        //合计数值右对齐
                        range = (Excel.Range)workSheet.Cells[_wRow, 5];
                        // E and F are right-aligned, though only D and E receive values on price
                        // subtotal rows.
                        range.HorizontalAlignment = XlHAlign.xlHAlignRight;
                        range = (Excel.Range)workSheet.Cells[_wRow, 6];
                        range.HorizontalAlignment = XlHAlign.xlHAlignRight;


                        // D and E get SUM formulas from the row after preInsertRow to the row
                        // above the subtotal; with preInsertRow at 9 and a subtotal at row 14, D
                        // reads =SUM(D10:D13).
                        workSheet.Cells[_wRow, 4] = "=SUM(D" + (preInsertRow + 1) + ":D" + (_wRow - 1) + ")";

                        workSheet.Cells[_wRow, 5] = "=SUM(E" + (preInsertRow + 1) + ":E" + (_wRow - 1) + ")";

                        //添加边框线
                        range = (Excel.Range)workSheet.Cells[_wRow, 1];
                        // Borders run over columns 1 to 10, while the fill and the print area stop
                        // at column I.
                        range.Borders.LineStyle = 1;
                        range = (Excel.Range)workSheet.Cells[_wRow, 2];
                        range.Borders.LineStyle = 1;
                        range = (Excel.Range)workSheet.Cells[_wRow, 3];
                        range.Borders.LineStyle = 1;
                        range = (Excel.Range)workSheet.Cells[_wRow, 4];
                        range.Borders.LineStyle = 1;
                        range = (Excel.Range)workSheet.Cells[_wRow, 5];
                        range.Borders.LineStyle = 1;
                        range = (Excel.Range)workSheet.Cells[_wRow, 6];
                        range.Borders.LineStyle = 1;
                        range = (Excel.Range)workSheet.Cells[_wRow, 7];
                        range.Borders.LineStyle = 1;
                        range = (Excel.Range)workSheet.Cells[_wRow, 8];
                        range.Borders.LineStyle = 1;
                        range = (Excel.Range)workSheet.Cells[_wRow, 9];
                        range.Borders.LineStyle = 1;
                        range = (Excel.Range)workSheet.Cells[_wRow, 10];
                        range.Borders.LineStyle = 1;

                        //设置背景颜色
                        workSheet.get_Range("A" + _wRow, "I" + _wRow).Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.FromArgb(204, 255, 255));

                        // preInsertRow marks where the next sums start, and endRow + 1 gives the
                        // loop the extra pass the displaced record needs.
                        preInsertRow = i + top;//记录当前插入指定行的行值
                        endRow = endRow + 1;


                        #endregion

                        // Both keys are stored untrimmed here, but the break test trims both sides
                        // before comparing, so the grouping is unaffected.
                        flagValue = dt.Rows[newRow][flagIndex_HK].ToString();
                        flagValue2 = dt.Rows[newRow][flagIndex].ToString();

                    }
                    else//插入表格里需要的数据
                    {
                        // Record values go to row top + i and column left + j.
                        for (int j = 0; j < _columns; j++)
                        {
                            object objValue = dt.Rows[newRow][j];
                            // DateTime values are written as apostrophe-prefixed text in
                            // yyyy-MM-dd HH:mm:ss form.
                            if (objValue.GetType().Name.ToLower().Equals("datetime"))
                            {
                                objValue = "'" + System.Convert.ToDateTime(objValue).ToString("yyyy-MM-dd HH:mm:ss");
                            }
                            //数据写入表格
                            workSheet.Cells[top + i, left + j] = objValue;//将值写进Sheet1单元格

                            // Each data cell gets a continuous border.
                            range = (Excel.Range)workSheet.Cells[top + i, left + j];
                            range.Borders.LineStyle = 1;
                        }
                        // Only written records advance newRow.
                        newRow++;//执行第 newRow 行数据
                    }
                }

                // endRow counts DataTable rows from the first sheet; from here on it is this
                // sheet's own row count, so the total row sits just below this sheet's data.
                endRow = endRow - startRow;

                #region 最后一条数据后合计行的插入

                //"总计"合并单元格
                workSheet.get_Range("A" + (endRow + top), "C" + (endRow + top)).Merge(
                    workSheet.get_Range("A" + (endRow + top), "C" + (endRow + top)).MergeCells);
                //G至I列合并单元格
                workSheet.get_Range("G" + (endRow + top), "I" + (endRow + top)).Merge(
                    workSheet.get_Range("G" + (endRow + top), "I" + (endRow + top)).MergeCells);
                //"总计"字符串右对齐
                workSheet.Cells[endRow + top, 1] = reportCount.Total;
                range = (Excel.Range)workSheet.Cells[endRow + top, 1];
                range.HorizontalAlignment = XlHAlign.xlHAlignRight;

                // Both sums run from the row after the last subtotal to the row above the total.
                workSheet.Cells[endRow + top, 4] = "=SUM(D" + (preInsertRow + 1) + ":D" + (endRow + top - 1) + ")";

                workSheet.Cells[endRow + top, 5] = "=SUM(E" + (preInsertRow + 1) + ":E" + (endRow + top - 1) + ")";

                //添加边框线
                range = (Excel.Range)workSheet.Cells[endRow + top, 1];
                // Borders on columns 1 to 10 and a fill across A to I, as on subtotal rows.
                range.Borders.LineStyle = 1;
                range = (Excel.Range)workSheet.Cells[endRow + top, 2];
                range.Borders.LineStyle = 1;
                range = (Excel.Range)workSheet.Cells[endRow + top, 3];
                range.Borders.LineStyle = 1;
                range = (Excel.Range)workSheet.Cells[endRow + top, 4];
                range.Borders.LineStyle = 1;
                range = (Excel.Range)workSheet.Cells[endRow + top, 5];
                range.Borders.LineStyle = 1;
                range = (Excel.Range)workSheet.Cells[endRow + top, 6];
                range.Borders.LineStyle = 1;
                range = (Excel.Range)workSheet.Cells[endRow + top, 7];
                range.Borders.LineStyle = 1;
                range = (Excel.Range)workSheet.Cells[endRow + top, 8];
                range.Borders.LineStyle = 1;
                range = (Excel.Range)workSheet.Cells[endRow + top, 9];
                range.Borders.LineStyle = 1;
                range = (Excel.Range)workSheet.Cells[endRow + top, 10];
                range.Borders.LineStyle = 1;

                //设置背景颜色
                workSheet.get_Range("A" + (endRow + top), "I" + (endRow + top)).Interior.Color = System.Drawing.ColorTranslator.ToOle(System.Drawing.Color.FromArgb(204, 255, 255));


                //合计数值右对齐
                range = (Excel.Range)workSheet.Cells[endRow + top, 4];
                // D, E and F of the total row are right-aligned.
                range.HorizontalAlignment = XlHAlign.xlHAlignRight;
                range = (Excel.Range)workSheet.Cells[endRow + top, 5];
                range.HorizontalAlignment = XlHAlign.xlHAlignRight;
                range = (Excel.Range)workSheet.Cells[endRow + top, 6];
                range.HorizontalAlignment = XlHAlign.xlHAlignRight;

                #endregion

                workSheet.PageSetup.PrintArea = "A1:I" + (endRow + top);

                #region 得到其他属性

                // Header rows: print time at row 3 column 6; row 4 holds nine captions, with total
                // value in column 4 and price in column 6.
                workSheet.Cells[1, 1] = reportCount.Company;
                workSheet.Cells[2, 1] = reportCount.ReportName;
                workSheet.Cells[3, 1] = reportCount.ReportTime;
                workSheet.Cells[3, 6] = reportCount.PrintTime;
                workSheet.Cells[4, 1] = reportCount.Forms;
                workSheet.Cells[4, 2] = reportCount.Product;
                workSheet.Cells[4, 3] = reportCount.Material;
                workSheet.Cells[4, 4] = reportCount.TotalValue;
                workSheet.Cells[4, 5] = reportCount.Suttle;
                workSheet.Cells[4, 6] = reportCount.Price;
                workSheet.Cells[4, 7] = reportCount.Unit;
                workSheet.Cells[4, 8] = reportCount.Supplier;
                workSheet.Cells[4, 9] = reportCount.WeightTime;

                #endregion
            }
            // With an empty table the loop never runs; only the first sheet is renamed and given a
            // header.
            if (sheetCount == 0)
            {
                workSheet = (Excel.Worksheet)workBook.Worksheets.get_Item(1);
                workSheet.Name = sheetPrefixName + "-" + 1;
                #region 得到其他属性

                workSheet.Cells[1, 1] = reportCount.Company;
                workSheet.Cells[2, 1] = reportCount.ReportName;
                workSheet.Cells[3, 1] = reportCount.ReportTime;
                workSheet.Cells[3, 6] = reportCount.PrintTime;
                workSheet.Cells[4, 1] = reportCount.Forms;
                workSheet.Cells[4, 2] = reportCount.Product;
                workSheet.Cells[4, 3] = reportCount.Material;
                workSheet.Cells[4, 4] = reportCount.TotalValue;
                workSheet.Cells[4, 5] = reportCount.Suttle;
                workSheet.Cells[4, 6] = reportCount.Price;
                workSheet.Cells[4, 7] = reportCount.Unit;
                workSheet.Cells[4, 8] = reportCount.Supplier;
                workSheet.Cells[4, 9] = reportCount.WeightTime;
                // The print area for an empty table is fixed at A1:I8.
                workSheet.PageSetup.PrintArea = "A1:I8";
                #endregion
            }
            // SaveExcel writes outputFile and ends the Excel instance.
            SaveExcel(ref beforeTime, ref afterTime, ref excel, ref workBook, ref workSheet);
        }

        /// <summary>
        /// 将DataTable数据导出到不带汇总打印模板的EXCEL中（价值）
        /// </summary>
        /// <param name="dt">导出的数据集</param>
        /// <param name="rows">行数</param>
        /// <param name="top">开始行</param>
        /// <param name="left">开始列</param>
        /// <param name="reportCount">报表信息摘要（价值流水表Model）</param>
        private void DataTableToExcel_Price_NoCollect(System.Data.DataTable dt, int rows, int top, int left, ScaleDataGather.Model.brareto_ReportPrice reportCount)
        {
            // Plain price export: records are copied page by page with borders and the nine header
            // captions, without subtotals.
            int _rows = dt.Rows.Count;
            int _columns = dt.Columns.Count;
            //分页
            int sheetCount = this.GetSheetCount(_rows, rows);

            string sheetPrefixName = "Sheet";

            // The timestamps bracket the Excel start for the cleanup in SaveExcel.
            System.DateTime beforeTime = System.DateTime.Now, afterTime;
            //1.启动Excel程序并取得第一个工作薄
            Excel.Application excel = new Excel.ApplicationClass();
            excel.Visible = false;
            afterTime = System.DateTime.Now;
            // The template opens with default options and is saved only under outputFile.
            Excel.Workbook workBook = excel.Workbooks.Open(templetFile,missing,missing,missing,missing,missing,missing,missing,missing,missing,missing,missing,missing);//打开Excel文件
            // The copy loop below makes sheetCount blank template pages first.
            Excel.Worksheet workSheet = (Excel.Worksheet)workBook.Sheets.get_Item(1);//取得Sheet1

            //拷贝Sheet1创建出新的sheet
            for (int sheetIndex = 1; sheetIndex < sheetCount; sheetIndex++)
            {
                ((Excel.Worksheet)workBook.Worksheets.get_Item(sheetIndex)).Copy(missing, workBook.Worksheets[sheetIndex]);
            }

            //遍历DataTable 将数据以sheet为单位一行一行写入表格
            Excel.Range range;//用于文字格式
            // Each page copies its own slice of DataTable rows.
            for (int sheetIndex = 1; sheetIndex <= sheetCount; sheetIndex++)
            {
                int startRow = (sheetIndex - 1) * rows;
                int endRow = sheetIndex * rows;
                if (sheetIndex == sheetCount)
                {
                    endRow = _rows;
                }
                workSheet = (Excel.Worksheet)workBook.Worksheets.get_Item(sheetIndex);
                workSheet.Name = sheetPrefixName + "-" + sheetIndex.ToString();
                // Record startRow + i goes to worksheet row top + i, so rows stay contiguous.
                for (int i = 0; i < endRow - startRow; i++)
                {
                    for (int j = 0; j < _columns; j++)
                    {
                        object objValue = dt.Rows[startRow + i][j];
                        // DateTime values become apostrophe-prefixed text; others are written
                        // unchanged.
                        if (objValue.GetType().Name.ToLower().Equals("datetime"))
                        {
                            objValue = "'" + System.Convert.ToDateTime(objValue).ToString("yyyy-MM-dd HH:mm:ss");
                        }
                        //数据写入表格
                        workSheet.Cells[top + i, left + j] = objValue;//将值写进Sheet1单元格
                        range = (Excel.Range)workSheet.Cells[top + i, left + j];
                        range.Borders.LineStyle = 1;
                    }
                }
                #region 得到其他属性

                // The header layout matches the price summary writer.
                workSheet.Cells[1, 1] = reportCount.Company;
                workSheet.Cells[2, 1] = reportCount.ReportName;
                workSheet.Cells[3, 1] = reportCount.ReportTime;
                workSheet.Cells[3, 6] = reportCount.PrintTime;
                workSheet.Cells[4, 1] = reportCount.Forms;
                workSheet.Cells[4, 2] = reportCount.Product;
                workSheet.Cells[4, 3] = reportCount.Material;
                workSheet.Cells[4, 4] = reportCount.TotalValue;
                workSheet.Cells[4, 5] = reportCount.Suttle;
                workSheet.Cells[4, 6] = reportCount.Price;
                workSheet.Cells[4, 7] = reportCount.Unit;
                workSheet.Cells[4, 8] = reportCount.Supplier;
                workSheet.Cells[4, 9] = reportCount.WeightTime;

                // The area ends one row past the page's last record, at column I.
                workSheet.PageSetup.PrintArea = "A1:I" + (endRow - startRow + top);
                #endregion
            }
            // With no records, only the first sheet is renamed and given a header.
            if (sheetCount == 0)
            {
                workSheet = (Excel.Worksheet)workBook.Worksheets.get_Item(1);
                workSheet.Name = sheetPrefixName + "-" + 1;
                #region 得到其他属性

                workSheet.Cells[1, 1] = reportCount.Company;
                workSheet.Cells[2, 1] = reportCount.ReportName;
                workSheet.Cells[3, 1] = reportCount.ReportTime;
                workSheet.Cells[3, 6] = reportCount.PrintTime;
                workSheet.Cells[4, 1] = reportCount.Forms;
                workSheet.Cells[4, 2] = reportCount.Product;
                workSheet.Cells[4, 3] = reportCount.Material;
                workSheet.Cells[4, 4] = reportCount.TotalValue;
                workSheet.Cells[4, 5] = reportCount.Suttle;
                workSheet.Cells[4, 6] = reportCount.Price;
                workSheet.Cells[4, 7] = reportCount.Unit;
                workSheet.Cells[4, 8] = reportCount.Supplier;
                workSheet.Cells[4, 9] = reportCount.WeightTime;

                // The print area for an empty table is fixed at A1:I8.
                workSheet.PageSetup.PrintArea = "A1:I8";
                #endregion
            }
            // SaveExcel writes outputFile and ends the Excel instance.
            SaveExcel(ref beforeTime, ref afterTime, ref excel, ref workBook, ref workSheet);
        }

        /// <summary>
        /// 保存Excel行为 - 类Excel特定方法
        /// </summary>
        /// <param name="beforeTime">（类Excel方法）启动Excel并取得工作簿时的系统时间</param>
        /// <param name="afterTime">（类Excel方法）启动Excel并取得工作簿时的系统时间</param>
        /// <param name="app">Excel工作程序</param>
        /// <param name="workBook">工作薄</param>
        /// <param name="workSheet">工作表</param>
        private void SaveExcel(ref System.DateTime beforeTime, ref System.DateTime afterTime,ref Excel.Application app,ref Excel.Workbook workBook,ref Excel.Worksheet workSheet)
        {
            // The save and release steps run in one try. A failure goes on to the caller when the
            // output file was not written (the constructor removed any old one); a failure in
            // releasing after a good save is passed over. The finally block still kills the
            // process so no hidden Excel is left behind.
            try
            {
                //2.将文件写入另存为输出文件
                workBook.SaveAs(outputFile, missing, missing, missing, missing, missing, Excel.XlSaveAsAccessMode.xlExclusive, missing, missing, missing, missing);

                //3.释放资源
                workBook.Close(null, null, null);
                // After the workbook is closed, all remaining workbooks are closed and Quit is
                // called both through the Application property and on the object itself, before
                // the COM references are released.
                app.Workbooks.Close();
                app.Application.Quit();
                app.Quit();

                // References are released sheet first, then workbook, then application. Nulling
                // the ref parameters also clears the caller's variables, and GC.Collect forces a
                // collection so the now-unreferenced wrappers can be cleaned up.
                System.Runtime.InteropServices.Marshal.ReleaseComObject(workSheet);
                System.Runtime.InteropServices.Marshal.ReleaseComObject(workBook);
                System.Runtime.InteropServices.Marshal.ReleaseComObject(app);
                workSheet = null;
                workBook = null;
                app = null;
                GC.Collect();
            }
            catch (System.Exception)
            {
                // With no file at outputFile the save itself failed, so the bare throw passes the
                // original exception on with its stack trace; if the file exists, the failure came
                // after writing and is dropped.
                if (!System.IO.File.Exists(outputFile))
                {
                    throw;
                }
            }
            finally
            {
                // Finds processes named Excel and kills those whose StartTime is strictly after
                // beforeTime and before afterTime. Processes started earlier, such as a user's own
                // Excel session, keep running.
                System.Diagnostics.Process[] processes = System.Diagnostics.Process.GetProcessesByName("Excel");
                System.DateTime startTime;
                for (int i = 0; i < processes.Length; i++)
                {
                    startTime=processes[i].StartTime;
                    if(startTime>beforeTime&&startTime<afterTime)
                    {
                        processes[i].Kill();
                    }
                }
            }
        }

        /// <summary>
        /// 删除由指定时间点内启动Excel进程创建的，隐藏在内存中的Excel进程。
        /// </summary>
        /// <param name="beforeTime">启动Excel并取得工作簿时的系统时间</param>
        /// <param name="afterTime">启动Excel并取得工作簿时的系统时间</param>
        public static void KillExcelProcesses(System.DateTime beforeTime, System.DateTime afterTime)
        {
            // Same start-time filter as the cleanup in SaveExcel, usable without a save; static,
            // so it needs no instance. Both bounds are exclusive, so a process started exactly at
            // either timestamp is not killed.
            System.Diagnostics.Process[] processes = System.Diagnostics.Process.GetProcessesByName("Excel");
            System.DateTime startTime;
            for (int i = 0; i < processes.Length; i++)
            {
                startTime = processes[i].StartTime;
                if (startTime > beforeTime && startTime < afterTime)
                {
                    processes[i].Kill();
                }
            }
        }

        /// <summary>
        /// 根据要插入数据的行数与每页设置的数据行数计算出页数
        /// </summary>
        /// <param name="rowCount">要导出的数据集的行数</param>
        /// <param name="rows">每页数据行数</param>
        /// <returns>页数</returns>
        private int GetSheetCount(int rowCount, int rows)
        {
            // Ceiling division: 40 records at 20 per page give 2, 41 give 3, and 0 give 0. rows =
            // 0 throws DivideByZeroException at the modulo, and a negative rows gives a count of
            // zero or below, so no page loop runs.
            int _remainder = rowCount % rows;
            if (_remainder == 0)
            {
                return rowCount / rows;
            }
            else
            {
                return rowCount / rows + 1;
            }
        }

        /// <summary>
        /// 导出普通数据（类Excell方法）
        /// </summary>
        /// <param name="arr">需要数据的数据集</param>
        /// <param name="rows">每页数据行数</param>
        /// <param name="top">开始行</param>
        /// <param name="left">开始列</param>
        /// <param name="sheetPrefixName">Sheet前缀名</param>
        public void ArrayToExcel(string[,] arr, int rows, int top, int left, string sheetPrefixName)
        {
            // GetLength(0) is the record count and GetLength(1) the column count; arr[r, c] goes
            // to worksheet row top + (r - page start) and column left + c.
            int _rows = arr.GetLength(0);
            int _columns = arr.GetLength(1);
            //分页
            int sheetCount = this.GetSheetCount(_rows, rows);

            //默认的Sheet前缀名为Sheet
            if (sheetPrefixName == null || sheetPrefixName.Trim() == "")
            {
                // A null, empty or blank prefix falls back to Sheet, giving names Sheet-1, Sheet-2
                // and so on.
                sheetPrefixName = "Sheet";
            }

            // The timestamps bracket the Excel start for the process cleanup in the finally block.
            System.DateTime beforeTime = System.DateTime.Now, afterTime;
            //1.启动Excel程序并取得第一个工作薄
            Excel.Application excel = new Excel.ApplicationClass();
            // Unlike the report writers, this instance is visible while the data is written.
            excel.Visible = true;
            afterTime = System.DateTime.Now;
            // The template opens with default options and is saved only under outputFile.
            Excel.Workbook workBook = excel.Workbooks.Open(templetFile,missing,missing,missing,missing,missing,missing,missing,missing,missing,missing,missing,missing);//打开Excel文件
            // The copy loop below makes sheetCount template pages before any writing.
            Excel.Worksheet workSheet = (Excel.Worksheet)workBook.Sheets.get_Item(1);//取得Sheet1

            //拷贝Sheet1创建出新的sheet
            for (int sheetIndex = 1; sheetIndex < sheetCount; sheetIndex++)
            {
                ((Excel.Worksheet)workBook.Worksheets.get_Item(sheetIndex)).Copy(missing, workBook.Worksheets[sheetIndex]);
            }

            //遍历DataTable 将数据以sheet为单位一行一行写入表格
            for (int sheetIndex = 1; sheetIndex <= sheetCount; sheetIndex++)
            {
                // Page k takes array rows (k - 1) * rows up to its end, with the last page cut to
                // the array length.
                int startRow = (sheetIndex - 1) * rows;
                int endRow = sheetIndex * rows;
                if (sheetIndex == sheetCount)
                {
                    endRow = _rows;
                }
                // Pages are fetched by position and renamed with the chosen prefix.
                workSheet = (Excel.Worksheet)workBook.Worksheets.get_Item(sheetIndex);
                workSheet.Name = sheetPrefixName + "-" + sheetIndex.ToString();
                // Only raw values are written: no borders, header rows, subtotals or print area.
                for (int i = 0; i < endRow - startRow; i++)
                {
                    for (int j = 0; j < _columns; j++)
                    {
                        //数据写入表格
                        workSheet.Cells[top + i, left + j] = arr[startRow + i, j];//将值写进Sheet1单元格
                    }
                }
            }

            // Same save and release steps as SaveExcel, but the catch rethrows every failure, even
            // when the output file was already written.
            try
            {
                //2.将文件写入另存为输出文件
                workBook.SaveAs(outputFile, missing, missing, missing, missing, missing, Excel.XlSaveAsAccessMode.xlExclusive, missing, missing, missing, missing);
            
                //3.释放资源
                workBook.Close(null, null, null);
                excel.Workbooks.Close();
                excel.Application.Quit();
                excel.Quit();

                System.Runtime.InteropServices.Marshal.ReleaseComObject(workSheet);
                System.Runtime.InteropServices.Marshal.ReleaseComObject(workBook);
                System.Runtime.InteropServices.Marshal.ReleaseComObject(excel);
                workSheet = null;
                workBook = null;
                excel = null;
                GC.Collect();
            }
            catch (System.Exception ex)
            {
                throw ex;
            }
            finally
            {
                // Kills Excel processes that started strictly between the two timestamps, the same
                // filter as SaveExcel and KillExcelProcesses.
                System.Diagnostics.Process[] processes = System.Diagnostics.Process.GetProcessesByName("Excel");
                System.DateTime startTime;
                for (int i = 0; i < processes.Length; i++)
                {
                    startTime = processes[i].StartTime;
                    if (startTime > beforeTime && startTime < afterTime)
                    {
                        processes[i].Kill();
                    }
                }
            }
        }
        /// <summary>
        /// 类型
        /// </summary>
        private enum CollectType : int
        {
            /// <summary>
            /// Picks the grouping-key column in the summary writers: Supplier selects DataTable
            /// column 7 for weight and price or column 8 for count, and Material selects column 2
            /// in all three.
            /// </summary>
            Supplier = 1,
            Material = 2
        }
        
    }
}
