/*
 * Exercises the business layer against files under the program's folder: the licence trial kept in
 * the system file, weight reports written by ExcelHelper and read back as saved text, the server's
 * database update list, the serial-port settings file, the per-scale configuration table and Hong
 * Kong weight arithmetic. The three licence tests delete OperationXML.sSystemFile first and again
 * in a finally block, so each starts as a fresh install and leaves none behind. The export tests
 * read the saved workbook, whose line n holds row n as tab-separated fields.
 */
using System;
using System.Data;
using System.IO;
using System.Xml;
using Maticsoft.DBUtility;
using ScaleDataGather.BLL;
using Xunit;

namespace ScaleDataGather.Tests
{
    // Business layer: licence trial, Excel export, server update list, serial-port settings, Hong Kong weights.
    public class BllTests
    {
        /// <summary>
        /// The program's folder. The exports, the update list and the COM settings file are all
        /// written and read under it.
        /// </summary>
        private static readonly string Dir = AppDomain.CurrentDomain.BaseDirectory;

        [Fact]
        public void FreshInstallStartsTrialThatIsTimeEndAccepts()
        {
            // Deleting an absent file does not throw, so this also works on a first run.
            File.Delete(OperationXML.sSystemFile);
            try
            {
                Assert.True(OperationXML.CreateLocalComInit());
                string serial = null;
                // On the day the trial begins, IsTimeEnd returns false and sets serial to an empty
                // string, and Overdue equals TrialDays.
                Assert.False(OperationXML.IsTimeEnd(ref serial));
                Assert.Equal(OperationXML.TrialDays, OperationXML.Overdue());
                Assert.Equal("", serial);
            }
            finally
            {
                File.Delete(OperationXML.sSystemFile);
            }
        }

        [Fact]
        public void EndDateInThePastIsRefused()
        {
            File.Delete(OperationXML.sSystemFile);
            try
            {
                Assert.True(OperationXML.CreateLocalComInit());
                // The end date is kept under node EDS as the DES hex of a yyyy-MM-dd string.
                // Writing yesterday's date this way makes the licence expired, and Overdue goes
                // negative.
                OperationXML.UpdateXML(OperationXML.sSystemFile, "EDS", DESEncrypt.Encrypt(DateTime.Today.AddDays(-1).ToString("yyyy-MM-dd")));
                string serial = null;
                Assert.True(OperationXML.IsTimeEnd(ref serial));
                Assert.True(OperationXML.Overdue() < 0);
                // a second start must not begin a new trial
                Assert.True(OperationXML.CreateLocalComInit());
                // CreateLocalComInit still returns true when the system file exists, but the
                // refusal holds, so it has not restarted the trial.
                Assert.True(OperationXML.IsTimeEnd(ref serial));
            }
            finally
            {
                File.Delete(OperationXML.sSystemFile);
            }
        }

        [Fact]
        public void EndDateThatDoesNotDecryptIsRefused()
        {
            File.Delete(OperationXML.sSystemFile);
            try
            {
                // A plain date is not a string that DESEncrypt.Encrypt produced, so Decrypt throws
                // on it. IsTimeEnd then reports expired rather than accepting the far-off date.
                OperationXML.UpdateXML(OperationXML.sSystemFile, "EDS", "2099-12-31");
                string serial = null;
                Assert.True(OperationXML.IsTimeEnd(ref serial));
            }
            finally
            {
                File.Delete(OperationXML.sSystemFile);
            }
        }

        [Fact]
        public void WeightReportExportWritesTheTableIntoTheTemplate()
        {
            // as printFrm does with its default stencil
            string output = Path.Combine(Dir, "ExcelModel", "bll_test.xls");
            // Time is typed DateTime, so the check also covers how the export writes dates: the
            // cell comes back as yyyy-MM-dd HH:mm:ss text.
            DataTable dt = new DataTable();
            foreach (string col in new[] { "FormID", "Goods", "Material", "Gross", "Net", "Tare", "Unit", "Supplier", "Time" })
            {
                dt.Columns.Add(col, col == "Time" ? typeof(DateTime) : typeof(string));
            }
            dt.Rows.Add("W001", "Steel", "M1", "12.5", "10", "2.5", "kg", "ACME", new DateTime(2024, 5, 6, 7, 8, 9));
            dt.Rows.Add("W002", "Sand", "M2", "3", "2", "1", "kg", "ACME", new DateTime(2024, 5, 7, 7, 8, 9));
            ScaleDataGather.Model.brareto_ReportWeight report = new ScaleDataGather.Model.brareto_ReportWeight();
            report.Company = "Test Co";

            // The 10000 rows allowed per sheet keep both slips on one sheet. With one sheet,
            // SaveAs writes no [name] line, so lines[0] is row 1 and lines[4] is row 5.
            new ExcelHelper(Path.Combine(Dir, "ExcelModel", "weighting.xlt"), output)
                .DataTableToExcel_Weight(dt, 10000, 5, 1, report, PrintStencil.Real);

            string[] lines = File.ReadAllLines(output);
            // The company name lands in the first cell of row 1.
            Assert.Equal("Test Co", lines[0]);
            Assert.Equal("W001\tSteel\tM1\t12.5\t10\t2.5\tkg\tACME\t2024-05-06 07:08:09", lines[4]);
            Assert.Equal("W002\tSand\tM2\t3\t2\t1\tkg\tACME\t2024-05-07 07:08:09", lines[5]);
            File.Delete(output);
        }

        [Fact]
        public void SupplierReportPutsASubtotalRowBetweenSuppliers()
        {
            // printFrm's supplier path forces B5
            string output = Path.Combine(Dir, "ExcelModel", "bll_test_b5.xls");
            // These column names differ from the first test's, yet the supplier split still works,
            // so the export reads columns by position; the supplier is the eighth field.
            DataTable dt = new DataTable();
            for (int i = 0; i < 9; i++)
            {
                dt.Columns.Add("c" + i, typeof(string));
            }
            dt.Rows.Add("W001", "Steel", "M1", "12.5", "10", "2.5", "kg", "ACME", "t1");
            dt.Rows.Add("W002", "Sand", "M2", "3", "2", "1", "kg", "Beta", "t2");
            ScaleDataGather.Model.brareto_ReportWeight report = new ScaleDataGather.Model.brareto_ReportWeight();
            report.Total = "Total";

            new ExcelHelper(Path.Combine(Dir, "ExcelModel", "weighting.xlt"), output)
                .DataTableToExcel_Weight(dt, 10000, 5, 1, report, PrintStencil.B5);

            string[] lines = File.ReadAllLines(output);
            File.Delete(output);
            Assert.StartsWith("W001\t", lines[4]);
            // Row 6 is the first supplier's subtotal: the Total text in column A and SUM formulas
            // over row 5 only, in columns D to F. The formulas are saved as their text.
            Assert.Equal("Total\t\t\t=SUM(D5:D5)\t=SUM(E5:E5)\t=SUM(F5:F5)", lines[5]);
            Assert.StartsWith("W002\t", lines[6]);
            // The last supplier also gets a subtotal, here summing row 7 alone.
            Assert.Equal("Total\t\t\t=SUM(D7:D7)\t=SUM(E7:E7)\t=SUM(F7:F7)", lines[7]);
        }

        [Fact]
        public void SupplierReportOverTwoSheetsGoesOnWithTheRowsTheFirstSheetCouldNotHold()
        {
            // two slips a sheet: the third one makes a second sheet
            string output = Path.Combine(Dir, "ExcelModel", "bll_test_sheets.xls");
            DataTable dt = new DataTable();
            for (int i = 0; i < 9; i++)
            {
                dt.Columns.Add("c" + i, typeof(string));
            }
            dt.Rows.Add("W001", "Steel", "M1", "12.5", "10", "2.5", "kg", "ACME", "t1");
            dt.Rows.Add("W002", "Sand", "M2", "3", "2", "1", "kg", "ACME", "t2");
            dt.Rows.Add("W003", "Clay", "M3", "7", "6", "1", "kg", "ACME", "t3");
            ScaleDataGather.Model.brareto_ReportWeight report = new ScaleDataGather.Model.brareto_ReportWeight();
            report.Total = "Total";

            // Only two slips fit on a sheet, so with three slips of one supplier, W003 starts a
            // second sheet.
            new ExcelHelper(Path.Combine(Dir, "ExcelModel", "weighting.xlt"), output)
                .DataTableToExcel_Weight(dt, 2, 5, 1, report, PrintStencil.B5);

            string[] lines = File.ReadAllLines(output);
            File.Delete(output);
            // With more than one sheet, each sheet's rows follow a [name] line. So lines[5] is row
            // 5 of the first sheet, and second + 5 is row 5 of the sheet named Sheet-2.
            int second = Array.IndexOf(lines, "[Sheet-2]");
            Assert.StartsWith("W001\t", lines[5]);
            Assert.StartsWith("W002\t", lines[6]);
            Assert.StartsWith("W003\t", lines[second + 5]);
            // the second sheet's total comes right below its one slip
            Assert.Equal("Total\t\t\t=SUM(D1:D5)\t=SUM(E1:E5)\t=SUM(F1:F5)", lines[second + 6]);
        }

        [Fact]
        public void ExportToAFolderThatIsNotThereFails()
        {
            // as reportFrm exports the listed slips, to a path whose folder is missing
            string output = Path.Combine(Dir, "ExcelModel", "missing", "bll_test.xls");
            DataTable dt = new DataTable();
            dt.Columns.Add("Form No.", typeof(string));
            dt.Rows.Add("W001");

            // ToExcel must throw rather than create the missing folder, and no file may be left at
            // the output path.
            Assert.ThrowsAny<Exception>(() => new ExcelHelper(Path.Combine(Dir, "ExcelModel", "weighting.xlt"), output).ToExcel(dt));
            Assert.False(File.Exists(output));
        }

        [Fact]
        public void ServerUpdateListIsReadInVersionOrder()
        {
            Directory.CreateDirectory(Path.Combine(Dir, "DBUpdate"));
            File.WriteAllText(Path.Combine(Dir, "DBUpdate", "db_update.xml"),
                "<DBUpdate>" +
                "<item><lan>en</lan><ver>1.0.0.10</ver><file>c.sql</file><updatetime>2024-03-01</updatetime></item>" +
                "<item><lan>en</lan><ver>1.0.0.9</ver><file>b.sql</file><updatetime>2024-02-01</updatetime></item>" +
                "<item><lan>en</lan><ver>1.0.0.2</ver><file>a.sql</file><updatetime>2024-01-01</updatetime></item>" +
                "</DBUpdate>");

            // the path as DBUpdater builds it
            var list = OperationXML.GetServerUpdateDBList(Dir + "\\DBUpdate" + "\\" + "db_update.xml");

            Assert.Equal(new[] { "a.sql", "b.sql", "c.sql" }, list.ConvertAll(v => v.file).ToArray());
            // A list file that does not exist gives null, not an empty list.
            Assert.Null(OperationXML.GetServerUpdateDBList(Dir + "\\DBUpdate\\missing.xml"));
        }

        [Fact]
        public void ComSettingsRoundTrip()
        {
            // Each row starts with the meter number. The file's MeterID node holds the first row's
            // number, 3, and getSaveComInfo returns the same 2 by 3 array.
            string[,] rows = { { "3", "XK3190-A9", "/dev/ttyUSB0" }, { "5", "T7E", "/dev/ttyUSB1" } };
            OperationXML.WriteComXML(rows, "9600", "8", "1", "None");

            Assert.Equal(rows, OperationXML.getSaveComInfo());
            // countingFrm reads the meter number straight from the file
            XmlDocument document = new XmlDocument();
            document.Load(Dir + "/XML/COMSet.xml");
            Assert.Equal(3, int.Parse(document.DocumentElement.SelectSingleNode("MeterID").InnerText.Trim()));

            // Writing null rows leaves none: the array read back has zero rows.
            OperationXML.WriteComXML(null, "9600", "8", "1", "None");
            Assert.Equal(0, OperationXML.getSaveComInfo().GetLength(0));
        }

        [Fact]
        public void ScaleSettingsSetTogetherAreKeptPerScale()
        {
            System.Collections.Hashtable first = new System.Collections.Hashtable { { "BaudRate", "9600" } };
            System.Collections.Hashtable second = new System.Collections.Hashtable { { "BaudRate", "4800" } };
            // Each scale's own Hashtable is later returned by its key as the same object, which
            // Assert.Same checks, not a copy.
            Model.ConfigHashTable.GetConfigHashTable().SetAllConfigHashTable(
                new System.Collections.Hashtable { { "scale-a", first }, { "scale-b", second } });

            Assert.Same(first, Model.ConfigHashTable.GetConfigHashTable().GetConfigByGuid("scale-a"));
            Assert.Same(second, Model.ConfigHashTable.GetConfigHashTable().GetConfigByGuid("scale-b"));
        }

        [Fact]
        public void HongKongWeightsAddUpInJinLiangAndQian()
        {
            // 0.60 liang twice is 1.20 liang
            HongKongUnit unit = new HongKongUnit();
            // Weights are written jin-liang with two decimals. Adding 0.60 liang to 0.60 gives
            // 1.20, and the jin field stays 0.
            unit.Sum("0-00.60");
            unit.Sum("0-00.60");
            Assert.Equal("0-01.20", unit.SumWeight);
        }

        /// <summary>
        /// IsLegality takes the lower limit, the upper limit and the weight. It returns 4 for a
        /// weight in neither format and 0 for one inside the limits.
        /// </summary>
        [Fact]
        public void HongKongWeightIsCheckedAgainstItsLimits()
        {
            // a weight with its unit after it is not one of the two formats
            Assert.Equal(4, PublicMethod.IsLegality("1-00.00", "2-00.00", "1-05.12tl"));
            // 1 jin 0.20 liang lies between 1 jin and 1 jin 1 liang
            Assert.Equal(0, PublicMethod.IsLegality("1-00.00", "1-01.00", "1-00.20"));
        }
    }
}
