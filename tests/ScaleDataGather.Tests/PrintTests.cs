/*
 * Checks printFrm's Excel reports, the slip formsPrint prints, and formsManageFrm's export. Their
 * private methods are invoked through reflection, and the files they write are read back as
 * tab-separated lines. The constructor resets the database, puts admin and admin's basic settings
 * in their singletons, and adds two goods under one goods sort and two suppliers under one
 * supplier sort. Report writes one report to a temporary file and returns its lines, and Tail
 * strips a line's slip number. Printing goes through BitmapPrintController, which turns each page
 * into a bitmap for ZXing and pixel checks to read.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using B = ScaleDataGather.BLL;
using M = ScaleDataGather.Model;

namespace ScaleDataGather.Tests
{
    /// <summary>
    /// printFrm's reports written through ExcelHelper, a slip printed through formsPrint, and
    /// formsManageFrm's export, on a fresh database.
    /// </summary>
    [Collection(TestDatabase.Collection)]
    public class PrintTests
    {
        /// <summary>
        /// The ExcelModel templates and the test database file live under the test assembly's
        /// folder, not under Application.StartupPath.
        /// </summary>
        private static readonly string Dir = AppDomain.CurrentDomain.BaseDirectory;
        /// <summary>
        /// These are the IDs of the seeded goods and suppliers, set anew for each test by the
        /// constructor.
        /// </summary>
        private readonly int steel, sand, acme, beta;

        public PrintTests()
        {
            TestDatabase.Fresh();
            M.LoginUser.GetLoginUser().SetUser(new B.brareto_User().GetModel("admin"));
            M.BasicSettings.GetBasicSettings().SetBasicSettings(new B.brareto_BasicSettings().GetModelByUserName("admin"));
            int goodsSort = new B.brareto_GoodsSort().Add(new M.brareto_GoodsSort { SortDesc = "metals", IsActive = true });
            steel = new B.brareto_Goods().Add(new M.brareto_Goods { SortID = goodsSort, GoodsDesc = "Steel", Material = "M1", IsActive = true });
            sand = new B.brareto_Goods().Add(new M.brareto_Goods { SortID = goodsSort, GoodsDesc = "Sand", Material = "M2", IsActive = true });
            int supplierSort = new B.brareto_SupplierSort().Add(new M.brareto_SupplierSort { SortDesc = "vendors", IsActive = true });
            acme = new B.brareto_Supplier().Add(new M.brareto_Supplier { SortID = supplierSort, Supplier = "ACME", IsActive = true });
            beta = new B.brareto_Supplier().Add(new M.brareto_Supplier { SortID = supplierSort, Supplier = "Beta", IsActive = true });
        }

        // Add numbers the slip itself; the slip's number is returned.
        private static string AddSlip(int weightID, int goods, int supplier, string suttle, decimal? amount, decimal? price, decimal? total, string unitWeight = "0.5kg/pcs")
        {
            // FormID is left empty for Add to fill, and the ID Add returns is used to read back
            // the number it was given. Suttle doubles as Gross with Tare "0". CreateTime a minute
            // back keeps the slip inside the reports' Today-to-Now range.
            int id = new B.brareto_Forms().Add(new M.brareto_Forms
            {
                FormID = "", MeterID = 1, SortID = 1, GoodsID = goods, UserName = "admin", WeightID = weightID,
                Gross = suttle, Tare = "0", Suttle = suttle, Unit = "kg", UnitWeight = unitWeight, Amount = amount,
                Price = price, TotalValue = total, recTypeID = true, CreateTime = DateTime.Now.AddMinutes(-1), isactive = true,
                SupplierID = supplier
            });
            return new B.brareto_Forms().GetModel(id).FormID;
        }

        // a report line without its slip number
        private static string Tail(string line)
        {
            // IndexOf finds the first tab, so "a\tb\tc" gives "b\tc". For a line without a tab, -1
            // + 1 = 0 and the whole line is returned.
            return line.Substring(line.IndexOf('\t') + 1);
        }

        // printFrm's report with the stencil the chosen button sets, into a file of its own.
        private static string[] Report(B.PrintStencil stencil, string type, DataSet ds, string template)
        {
            printFrm frm = new printFrm();
            frm.Stencil = stencil;
            // ReportType is a nested enum of printFrm, so the type name given is parsed into it.
            // WriteExcel_Report then gets the enum, the data set, the template path and the output
            // path.
            Type reportType = typeof(printFrm).GetNestedType("ReportType");
            string output = Path.Combine(Path.GetTempPath(), "report-" + Guid.NewGuid() + ".xls");
            typeof(printFrm).GetMethod("WriteExcel_Report", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(frm, new object[] { Enum.Parse(reportType, type), ds, Path.Combine(Dir, "ExcelModel", template), output });
            frm.Dispose();
            // The file is read and deleted before returning, so no report file is left in the temp
            // folder.
            string[] lines = File.ReadAllLines(output);
            File.Delete(output);
            return lines;
        }

        [Fact]
        public void CountingReportByGoodsTotalsEachMaterial()
        {
            AddSlip(1, steel, acme, "5", 10, null, null);
            AddSlip(1, sand, beta, "2", 8, null, null);
            AddSlip(1, steel, beta, "3", 6, null, null);

            // by goods, no goods picked: printFrm's goods path forces A5
            DataSet ds = new B.brareto_Report().ReportCounting(1, 0, DateTime.Today, DateTime.Now);
            string[] lines = Report(B.PrintStencil.A5, "Counting", ds, "counting.xlt");

            // Rows 1 and 2 hold the company name and the report's title.
            Assert.Equal("Company", lines[0]);
            Assert.Equal("Counting report", lines[1]);
            // lines[i] is sheet row i+1. Rows 5 and 6 hold Steel's two slips of 10 and 6 pieces,
            // and row 7 totals them. Sand's 8 sits in row 8, and its total in row 9 sums only D8.
            Assert.StartsWith("Steel\tM1\t10\t", Tail(lines[4]));
            Assert.StartsWith("Steel\tM1\t6\t", Tail(lines[5]));
            // the header rows hold no numbers, so the first total sums rows 5-6
            Assert.Equal("Total\t\t\t=SUM(D1:D6)\t=SUM(E1:E6)\t=SUM(F1:F6)", lines[6]);
            Assert.StartsWith("Sand\tM2\t8\t", Tail(lines[7]));
            Assert.Equal("Total\t\t\t=SUM(D8:D8)\t=SUM(E8:E8)\t=SUM(F8:F8)", lines[8]);
        }

        [Fact]
        public void PricingReportBySupplierTotalsEachSupplier()
        {
            AddSlip(3, steel, acme, "10", null, 3.5m, 35m);
            AddSlip(3, sand, beta, "4", null, 2m, 8m);
            AddSlip(3, sand, acme, "2", null, 3.5m, 7m);

            // The first argument 2 groups by supplier. The first supplier's Steel 35 and Sand 7
            // share rows 5 and 6 and one total, while the second supplier's Sand fills row 8
            // alone.
            DataSet ds = new B.brareto_Report().ReportPriceing(2, 0, DateTime.Today, DateTime.Now);
            string[] lines = Report(B.PrintStencil.B5, "Priceing", ds, "priceing.xlt");

            Assert.Equal("Pricing", lines[1]);
            Assert.StartsWith("Steel\tM1\t35", Tail(lines[4]));
            Assert.StartsWith("Sand\tM2\t7", Tail(lines[5]));
            // the header rows hold no numbers, so the first total sums rows 5-6
            Assert.Equal("Total\t\t\t=SUM(D1:D6)\t=SUM(E1:E6)", lines[6]);
            // Read across, the row holds goods, material, total value 8, weight 4, price 2, unit
            // kg and supplier.
            Assert.StartsWith("Sand\tM2\t8\t4\t2\tkg\tBeta", Tail(lines[7]));
            Assert.Equal("Total\t\t\t=SUM(D8:D8)\t=SUM(E8:E8)", lines[8]);
        }

        [Fact]
        public void CountingAndPricingReportsByGoodsTotalTwoSlipsOfOneGoodsInOneRow()
        {
            // the two slips of one goods differ in unit weight and in price, which group nothing
            AddSlip(1, steel, acme, "1", 100, null, null, "10g/pcs");
            AddSlip(1, steel, acme, "5", 250, null, null, "20g/pcs");
            AddSlip(3, steel, acme, "1", null, 20.8m, 20.8m);
            AddSlip(3, steel, acme, "1", null, 20m, 20m);

            // Both reports are asked for by goods (first argument 1) with the A5 stencil.
            string[] counting = Report(B.PrintStencil.A5, "Counting", new B.brareto_Report().ReportCounting(1, 0, DateTime.Today, DateTime.Now), "counting.xlt");
            string[] pricing = Report(B.PrintStencil.A5, "Priceing", new B.brareto_Report().ReportPriceing(1, 0, DateTime.Today, DateTime.Now), "priceing.xlt");

            // one total of rows 5-6 (the header rows hold no numbers): 350 pcs, 40.8
            Assert.StartsWith("Steel\tM1\t250\t", Tail(counting[5]));
            // The total still sits at row 7, right after the second Steel row, so no second Steel
            // group was opened.
            Assert.Equal("Total\t\t\t=SUM(D1:D6)\t=SUM(E1:E6)\t=SUM(F1:F6)", counting[6]);
            Assert.StartsWith("Steel\tM1\t20\t", Tail(pricing[5]));
            Assert.Equal("Total\t\t\t=SUM(D1:D6)\t=SUM(E1:E6)", pricing[6]);
        }

        [Fact]
        public void GoodsReportThatFailsSaysWhyAndEnablesTheFormAgain()
        {
            AddSlip(2, steel, acme, "10", null, null, null);
            using (printFrm frm = new printFrm())
            {
                // the label stencil runs the report on the calling thread
                frm.Stencil = B.PrintStencil.Inside;
                frm.Show();
                // the report's query fails: the database file is damaged
                File.WriteAllText(Path.Combine(Dir, "ScaleDataGather.Tests.db"), "not a database");

                // A non-null result is the text of the message box explaining the failure, and the
                // form must be enabled again afterwards.
                Assert.NotNull(TestUi.Run(frm, "btnGoods_Click"));
                Assert.True(frm.Enabled);
            }
        }

        // Renders each page of a PrintDocument into a bitmap of the page's size.
        private class BitmapPrintController : PrintController
        {
            /// <summary>
            /// Pages keeps every page's bitmap in print order, for the test to read after Print
            /// returns.
            /// </summary>
            public readonly List<Bitmap> Pages = new List<Bitmap>();

            public override Graphics OnStartPage(PrintDocument document, PrintPageEventArgs e)
            {
                // Each page is a fixed 600 by 400 white bitmap whatever the paper size, and the
                // returned Graphics is what the document draws on.
                Bitmap page = new Bitmap(600, 400);
                Pages.Add(page);
                Graphics g = Graphics.FromImage(page);
                g.Clear(Color.White);
                return g;
            }

            public override void OnEndPage(PrintDocument document, PrintPageEventArgs e)
            {
                // Only the Graphics is disposed; the bitmap stays in Pages.
                e.Graphics.Dispose();
            }
        }

        [Fact]
        public void SlipPrintsTheChosenTemplateWithItsFormIDAsBarcode()
        {
            string formID = AddSlip(2, steel, acme, "10", null, null, null);
            // The list handed to formsPrint is read back by a filter on the new slip's FormID.
            List<M.brareto_Forms> slips = new B.brareto_Forms().GetModelList(" FormID='" + formID + "'");

            formsPrint print = new formsPrint();
            try
            {
                // with no printer installed the document is set up and Print then fails
                print.RealTimePrintReport(slips);
            }
            catch (InvalidPrinterException)
            {
            }
            // The catch swallows the printer error. The PrintDocument already set up is taken from
            // the private pd field and printed again, this time into bitmaps.
            PrintDocument pd = (PrintDocument)typeof(formsPrint).GetField("pd", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(print);
            BitmapPrintController controller = new BitmapPrintController();
            pd.PrintController = controller;
            pd.Print();

            // The crop from (80,10), 240 by 80 pixels, takes in the barcode drawn at (90,20) with
            // its text below. The decoded text must equal the slip's FormID.
            Bitmap page = Assert.Single(controller.Pages);
            // the seeded template: barcode at (90,20) with its text below, labels from y 100
            ZXing.Result barcode = new ZXing.BarcodeReader().Decode(page.Clone(new Rectangle(80, 10, 240, 80), page.PixelFormat));
            Assert.Equal(formID, barcode.Text);
            // Range(20, 150) scans x from 20 to 169 on row 110, just under where the labels start,
            // for any pixel with red below 128. A plain white page has no such pixel.
            Assert.True(Enumerable.Range(20, 150).Any(x => page.GetPixel(x, 110).R < 128), "goods label drawn");
        }

        [Fact]
        public void ExportWritesTheListedSlips()
        {
            // Two weighing slips, each of its own goods and supplier, are listed in the form.
            string first = AddSlip(2, steel, acme, "10", null, null, null);
            string second = AddSlip(2, sand, beta, "25", null, null, null);
            // the check Export makes first: the Excel stand-in registered itself as Excel 2003
            Assert.Equal("2003", typeof(formsManageFrm).Assembly.GetType("ScaleDataGather.Code.ExportExcelFiles")
                .GetMethod("ExistsRegedit").Invoke(null, null));

            formsManageFrm frm = new formsManageFrm();
            frm.Show();
            try
            {
                // ModelFilePath is pointed at the template beside the test assembly, since
                // Application.StartupPath is the test host's folder.
                typeof(formsManageFrm).GetField("ModelFilePath", BindingFlags.Instance | BindingFlags.NonPublic)
                    .SetValue(frm, Path.Combine(Dir, "ExcelModel", "counting.xlt"));
                string file = Path.Combine(Path.GetTempPath(), "export-" + Guid.NewGuid() + ".xls");
                // ImportOutExcel writes the slips the form lists into the given file.
                typeof(formsManageFrm).GetMethod("ImportOutExcel", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(frm, new object[] { file });
                string[] lines = File.ReadAllLines(file);
                File.Delete(file);

                // Row 1 is the header. The first column of every other row is a slip number,
                // compared sorted since row order is not checked.
                Assert.StartsWith("Form No.\tGoods\tMaterial\t", lines[0]);
                Assert.Equal(new[] { first, second }.OrderBy(s => s), lines.Skip(1).Select(l => l.Split('\t')[0]).OrderBy(s => s));
            }
            finally
            {
                frm.Close();
            }
        }
    }
}
