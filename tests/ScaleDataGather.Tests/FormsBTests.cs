/*
 * Drives the program's forms through their private event handlers, reached by reflection through
 * TestUi's Field, FieldOf and Run. Each test then checks what the handler leaves in controls,
 * public properties, data sets or shared singletons. Slips, goods and suppliers come from
 * TestDatabase's AddSlip, AddGoods and AddSupplier helpers. The class belongs to TestDatabase's
 * collection, so its tests run one at a time with the other classes in that collection. Every test
 * that shows a form closes or disposes it in finally, so no window stays open for the next test.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using B = ScaleDataGather.BLL;
using M = ScaleDataGather.Model;
using static ScaleDataGather.Tests.TestDatabase;
using static ScaleDataGather.Tests.TestUi;

namespace ScaleDataGather.Tests
{
    /// <summary>
    /// fromsQueryFrm, reportFrm, stencilReportFrm, weightingFrm, PriceFrm, FrmGraph,
    /// communicationFrm and FrmSerialSetting, each driven through its own handlers on a fresh database.
    /// </summary>
    [Collection(TestDatabase.Collection)]
    public class FormsBTests
    {
        /// <summary>
        /// xUnit builds a new instance for each fact, so this reset and the admin login run before
        /// every test and no slip carries over between tests.
        /// </summary>
        public FormsBTests()
        {
            TestDatabase.Fresh();
            M.LoginUser.GetLoginUser().SetUser(new B.brareto_User().GetModel("admin"));
        }

        [Fact]
        public void QueryFillsDSWithTheJoinedColumnsOfTheSlipsAsked()
        {
            // Three slips, one matching: the second has goods B, and the third is three days old,
            // before dtpBegin set to today. Only wanted passes both the goods filter and the date
            // filter.
            int goodsA = AddGoods("A"), goodsB = AddGoods("B"), supplier = AddSupplier("ACME");
            int wanted = AddSlip(2, goodsA, supplier, "10.0", DateTime.Now);
            AddSlip(2, goodsB, supplier, "10.0", DateTime.Now);
            AddSlip(2, goodsA, supplier, "10.0", DateTime.Now.AddDays(-3));

            fromsQueryFrm frm = new fromsQueryFrm();
            Field<DateTimePicker>(frm, "dtpBegin").Value = DateTime.Today;
            Field<DateTimePicker>(frm, "dtpEnd").Value = DateTime.Now.AddMinutes(1);
            // Only the box's Tag, the goods ID, is set, so the handler's goods filter works from
            // the Tag and not from the box's text.
            Field<TextBox>(frm, "txtGoods").Tag = goodsA;
            Run(frm, "btnOk_Click");

            Assert.Equal(DialogResult.OK, frm.DialogResult);
            DataTable dt = frm.DS.Tables[0];
            // The first table of DS holds one column per joined field, 23 in all, and holds only
            // the wanted slip's row.
            Assert.Equal(23, dt.Columns.Count);
            Assert.Equal(1, dt.Rows.Count);
            Assert.Equal(wanted, Convert.ToInt32(dt.Rows[0]["ID"]));
            // AddGoods("A") stores the description "goods A", and the join brings it and the
            // supplier's name in beside the slip's own columns.
            Assert.Equal("goods A", dt.Rows[0]["GoodsDesc"]);
            Assert.Equal("ACME", dt.Rows[0]["Supplier"]);
        }

        [Fact]
        public void ReportListsTheSlipsOfOneSupplierAndExportsThem()
        {
            int goods = AddGoods("A"), acme = AddSupplier("ACME"), other = AddSupplier("Other");
            // The first supplier's slips with weight IDs 2 and 1 are both listed; only the third,
            // of the other supplier, is filtered out by txtSupplier's name.
            AddSlip(2, goods, acme, "1.0", DateTime.Now);
            AddSlip(1, goods, acme, "2.0", DateTime.Now);
            AddSlip(2, goods, other, "3.0", DateTime.Now);

            reportFrm frm = new reportFrm();
            frm.Show();
            try
            {
                Field<DateTimePicker>(frm, "dtpBegin").Value = DateTime.Today;
                Field<DateTimePicker>(frm, "dtpEnd").Value = DateTime.Now.AddMinutes(1);
                Field<TextBox>(frm, "txtSupplier").Text = "ACME";
                Run(frm, "btnSearch_Click");

                DataGridView dgv = Field<DataGridView>(frm, "dgvReport");
                // Both sides are sorted before comparing, since the grid's row order is not what
                // is checked here.
                Assert.Equal(new[] { "1.0", "2.0" }, dgv.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["Suttle"].Value.ToString()).OrderBy(s => s));
                // Two rows fit on one page, so the page label starts "1/1".
                Assert.StartsWith("1/1", Field<Label>(frm, "lblPage").Text);

                // A Guid in the file name keeps runs from overwriting each other's export.
                string file = Path.Combine(Path.GetTempPath(), "report-" + Guid.NewGuid() + ".xls");
                // Under the test host, Application.StartupPath is the host's folder, not this one.
                FieldOf(frm, "ModelFilePath").SetValue(frm, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "ExcelModel", "counting.xlt"));
                // Export is called directly with the target path, and the written file is read
                // back as text. The second slip's "2.0" must be there and the other supplier's
                // "3.0" must not.
                Run(frm, "Export", file);
                string text = File.ReadAllText(file);
                File.Delete(file);
                Assert.Contains("2.0", text);
                Assert.DoesNotContain("3.0", text);
            }
            finally
            {
                frm.Close();
            }
        }

        [Fact]
        public void ReportPagesThroughMoreSlipsThanAPageHolds()
        {
            int goods = AddGoods("A"), supplier = AddSupplier("ACME");
            // This adds 51 slips whose Suttle is the loop index "0" to "50", each created a second
            // earlier than the one before. That is one more than the 50 rows a page shows.
            for (int i = 0; i < 51; i++) AddSlip(2, goods, supplier, i + "", DateTime.Now.AddSeconds(-i));

            reportFrm frm = new reportFrm();
            frm.Show();
            try
            {
                Field<DateTimePicker>(frm, "dtpBegin").Value = DateTime.Today;
                Field<DateTimePicker>(frm, "dtpEnd").Value = DateTime.Now.AddMinutes(1);
                DataGridView dgv = Field<DataGridView>(frm, "dgvReport");
                Run(frm, "btnSearch_Click");
                // The first page holds 50 rows. Next leaves the single remaining slip, the one
                // added last and dated 50 seconds back, and the label reads 2/2.
                Assert.Equal(50, dgv.Rows.Count);
                Run(frm, "btnNext_Click");
                Assert.Equal(1, dgv.Rows.Count);
                Assert.Equal("50", dgv.Rows[0].Cells["Suttle"].Value);
                Assert.StartsWith("2/2", Field<Label>(frm, "lblPage").Text);
                // Next on the last page stays on page 2, while Prev goes back to a full first
                // page.
                Run(frm, "btnNext_Click");
                Assert.StartsWith("2/2", Field<Label>(frm, "lblPage").Text);
                Run(frm, "btnPrev_Click");
                Assert.Equal(50, dgv.Rows.Count);
            }
            finally
            {
                frm.Close();
            }
        }

        [Fact]
        public void ChosenStencilIsHandedOnWithOk()
        {
            stencilReportFrm frm = new stencilReportFrm();
            // The radio button named rdoPaster maps to PrintStencil.Inside, which the OK handler
            // hands on through the public printStencil field.
            Field<RadioButton>(frm, "rdoPaster").Checked = true;
            Run(frm, "btnOk_Click");

            Assert.Equal(DialogResult.OK, frm.DialogResult);
            Assert.Equal(B.PrintStencil.Inside, frm.printStencil);
        }

        [Fact]
        public void WeighingSlipIsShownAsFrmBannerFillsIt()
        {
            // The form's captions come from the InterfaceSettings singleton, so it is filled from
            // the database first; list[15] is the entry expected as the weighing form's title.
            List<M.brareto_InterfaceSetting> list = new B.brareto_InterfaceSetting().GetModelList("");
            M.InterfaceSettings.GetInterfaceSettings().SetInterFaceSettingsList(list);
            weightingFrm frm = new weightingFrm();
            frm.Groosw = "10.5";
            frm.TareW = "0.5";
            frm.NetW = "10.0";
            frm.BtnPrintTag = "7";
            frm.Datetime = new DateTime(2024, 5, 6, 7, 8, 9);
            frm.Show();
            try
            {
                // FormIsShowInfo copies the properties set above into the controls. NetW lands in
                // txtNet, and Datetime lands in lblDateTime as a year-month-day date with the time
                // dropped; the print button is left enabled.
                frm.FormIsShowInfo();
                Assert.Equal(list[15].NewDesc, frm.Text);
                Assert.Equal("10.0", Field<TextBox>(frm, "txtNet").Text);
                Assert.Equal("2024-05-06", Field<Label>(frm, "lblDateTime").Text);
                Assert.True(Field<Button>(frm, "btnPrint").Enabled);
            }
            finally
            {
                frm.Close();
            }
        }

        [Fact]
        public void PricingSlipShowsPriceAndTotalWhereFrmBannerPutsThem()
        {
            // Same singleton setup as the weighing test: the pricing form takes its title from
            // list[16] and relabels lblNet with list[5].
            List<M.brareto_InterfaceSetting> list = new B.brareto_InterfaceSetting().GetModelList("");
            M.InterfaceSettings.GetInterfaceSettings().SetInterFaceSettingsList(list);
            PriceFrm frm = new PriceFrm();
            frm.Count = "21";
            frm.Unitw = "2";
            frm.Show();
            try
            {
                Assert.Equal(list[16].NewDesc, frm.Text);
                Assert.Equal(list[5].NewDesc, Field<Label>(frm, "lblNet").Text);
                // Count and Unitw reuse the Net and Tare boxes of the weighing layout, so 21 shows
                // in txtNet and 2 in txtTare.
                Assert.Equal("21", Field<TextBox>(frm, "txtNet").Text);
                Assert.Equal("2", Field<TextBox>(frm, "txtTare").Text);
            }
            finally
            {
                frm.Close();
            }
        }

        [Fact]
        public void CountingSlipWithoutAUnitIsNotSavedWhenTheUnitChoiceIsCancelled()
        {
            using (countingFrm frm = new countingFrm())
            {
                // Every text box is filled, which leaves the count unit as the only field without
                // a value.
                foreach (string box in new[] { "txtGoodsName", "txtCompany", "txtCount", "txtTotalW", "txtUnitW" })
                    Field<TextBox>(frm, box).Text = "1";
                // The count unit keeps its placeholder "[ ]"; the unit list it opens is cancelled.
                Timer timer = new Timer { Interval = 100 };
                timer.Tick += (s, e) =>
                {
                    // OpenForms is copied with ToList because closing a form while enumerating
                    // would change the collection.
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                        if (f is unitSelectFrm || f.GetType().Name == "MessageBoxForm") f.DialogResult = DialogResult.Cancel;
                };
                timer.Start();
                try
                {
                    // CheckForm is private, so it is found by reflection; false means the slip is
                    // not saved.
                    Assert.False((bool)typeof(countingFrm).GetMethod("CheckForm", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(frm, null));
                }
                finally
                {
                    // Disposing the timer stops it, so it cannot cancel forms that later tests
                    // open.
                    timer.Dispose();
                }
            }
        }

        [Fact]
        public void ChartSumsTheNetWeightOfTheWeighingSlipsPerDay()
        {
            int goods = AddGoods("A"), supplier = AddSupplier("ACME");
            DateTime today = DateTime.Today;
            // Worked sum: yesterday's 10.0 at 9:00 and 2.5 at 23:00 fall on one day and give 12.5.
            // Today's "4" gives 4, while "3-05.12" adds nothing to it.
            AddSlip(2, goods, supplier, "10.0", today.AddDays(-1).AddHours(9));
            AddSlip(2, goods, supplier, "2.5", today.AddDays(-1).AddHours(23));
            AddSlip(2, goods, supplier, "4", today.AddMinutes(1));
            AddSlip(2, goods, supplier, "3-05.12", today.AddMinutes(2));
            // The WeightID 1 slip's 100 is left out of the sum, and the nine-day-old 50 falls
            // outside the days the chart covers.
            AddSlip(1, goods, supplier, "100", today.AddMinutes(3));
            AddSlip(2, goods, supplier, "50", today.AddDays(-9));

            FrmGraph frm = new FrmGraph();
            Run(frm, "btnCreateChart_Click");

            // days is a SortedDictionary, so its keys come out in date order, yesterday before
            // today.
            SortedDictionary<DateTime, decimal> days = Field<SortedDictionary<DateTime, decimal>>(frm, "days");
            Assert.Equal(new[] { today.AddDays(-1), today }, days.Keys);
            Assert.Equal(new[] { 12.5m, 4m }, days.Values);
        }

        [Fact]
        public void OnePortOnTwoEnabledRowsIsRefused()
        {
            // An empty SelectPortInfo means no ports are saved when the form opens.
            M.Ports.SelectPortInfo = new string[0, 3];
            // Load shows the first meter's picture from Application.StartupPath, the test host's folder here.
            M.brareto_Meter meter = new B.brareto_Meter().GetModel(1);
            // ImagePath is joined after Application.StartupPath. Twenty "../" climb from there to
            // the file system root, so the absolute path that follows names the Data/meter.png
            // beside the test assembly.
            meter.ImagePath = string.Concat(Enumerable.Repeat("../", 20)) + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "meter.png");
            new B.brareto_Meter().Update(meter);
            using (communicationFrm frm = new communicationFrm())
            {
                // PortNum sets the number of port rows; here there are two, rows 0 and 1.
                frm.PortNum = 2;
                frm.Show();
                foreach (string row in new[] { "0", "1" })
                {
                    ComboBox port = (ComboBox)frm.Controls.Find("comPort" + row, true)[0];
                    // The same port name is added and selected in both rows, and both rows are
                    // enabled.
                    port.SelectedIndex = port.Items.Add("/dev/ttyFORMSB");
                    ((CheckBox)frm.Controls.Find("chkStar" + row, true)[0]).Checked = true;
                }
                // Run returns the text of the message box the handler shows. Afterwards the form
                // is still open and SelectPortInfo is still empty, so nothing was saved.
                Assert.Equal("请选择端口", Run(frm, "toolStripButton1_Click"));
                Assert.True(frm.Visible);
                Assert.Equal(0, M.Ports.SelectPortInfo.GetLength(0));
            }
        }

        [Fact]
        public void MoreSavedPortsThanPortsPresentStillLoadTheRowsAndCaptions()
        {
            // Two saved rows, each with "1" in its first column, are set against only one row on
            // the form.
            M.Ports.SelectPortInfo = new string[,] { { "1", "", "/dev/ttyFORMSB0" }, { "1", "", "/dev/ttyFORMSB1" } };
            M.brareto_Meter meter = new B.brareto_Meter().GetModel(1);
            meter.ImagePath = string.Concat(Enumerable.Repeat("../", 20)) + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", "meter.png");
            new B.brareto_Meter().Update(meter);
            try
            {
                using (communicationFrm frm = new communicationFrm())
                {
                    // one port present now
                    frm.PortNum = 1;
                    // Load is run by hand, and a null result means no message box was shown. The
                    // first saved row shows as row 0's checked box, and the title comes from
                    // LoadXML.
                    Assert.Null(Run(frm, "communicationFrm_Load"));
                    Assert.True(((CheckBox)frm.Controls.Find("chkStar0", true)[0]).Checked);
                    Assert.Equal(B.LoadXML.UiUnit_communicationTitle, frm.Text);
                }
            }
            finally
            {
                // SelectPortInfo is shared static state, so it is cleared for the tests that
                // follow.
                M.Ports.SelectPortInfo = null;
            }
        }

        [Fact]
        public void SavedScaleSettingsReachConfigHashTableAndTheIniOperationIniReads()
        {
            // A random suffix gives each run its own port name, and so its own config entry and
            // INI file.
            string port = "/dev/ttyFORMSB" + Guid.NewGuid().ToString("N").Substring(0, 6);
            M.brareto_Sacle_Unit kg = new B.brareto_Sacle_Unit().GetModelList("").First(u => u.UnitDesc == "kg");
            FrmSerialSetting frm = new FrmSerialSetting(port, port);
            Field<ComboBox>(frm, "cboUnit").SelectedItem = Field<ComboBox>(frm, "cboUnit").Items.Cast<M.brareto_Sacle_Unit>().First(u => u.UnitID == kg.UnitID);
            Field<ComboBox>(frm, "cboBaudRate").SelectedItem = "4800";
            Field<ComboBox>(frm, "cboStopBits").SelectedItem = "1.5";
            Field<TextBox>(frm, "txtLowValue").Text = "1";
            Field<TextBox>(frm, "txtHighValue").Text = "5";
            Field<CheckBox>(frm, "chkAlarm").Checked = true;
            Field<TextBox>(frm, "txtGoods").Text = "goods A";
            Field<TextBox>(frm, "txtSupplier").Text = "ACME";
            FieldOf(frm, "goodsID").SetValue(frm, "3");
            FieldOf(frm, "goodSortID").SetValue(frm, "2");
            FieldOf(frm, "supplierID").SetValue(frm, "4");
            // btnSave_Click writes the settings twice: into the ConfigHashTable singleton under
            // the port, and into the INI file that OperationIni.LoadConfig reads. The loop checks
            // both stores the same way.
            Run(frm, "btnSave_Click");
            try
            {
                Hashtable config = M.ConfigHashTable.GetConfigHashTable().GetConfigByGuid(port);
                Hashtable ini = OperationIni.LoadConfig(port);
                foreach (Hashtable h in new[] { config, ini })
                {
                    Assert.Equal("4800", h["BaudRate"]);
                    Assert.Equal("1.5", h["StopBits"]);
                    Assert.Equal(kg.UnitID, Convert.ToInt32(h["ScaleUnitID"]));
                    // Low and high are stored under LowValue and HightValue; passed with "3" to
                    // PublicMethod.IsLegality, they must give 0.
                    Assert.Equal(0, B.PublicMethod.IsLegality(h["LowValue"].ToString(), h["HightValue"].ToString(), "3"));
                    Assert.True(Convert.ToBoolean(h["Alarm"]));
                    // No sound was chosen, so Music is saved as an empty string.
                    Assert.Equal("", h["Music"]);
                    Assert.Equal("goods A", h["GoodDesc"]);
                    Assert.Equal("ACME", h["SupplierDesc"]);
                    Assert.Equal(3, Convert.ToInt32(h["Goods"]));
                    Assert.Equal(2, Convert.ToInt32(h["GoodSortID"]));
                    Assert.Equal(4, Convert.ToInt32(h["Supplier"]));
                }
                // The INI file holds exactly 12 keys.
                Assert.Equal(12, ini.Count);

                // Opened again, as FrmSerialScale's settings button does, it shows what is saved.
                FrmSerialSetting again = new FrmSerialSetting(port, port);
                // A second form built on the same port reads the saved baud rate, unit and goods
                // ID back into its controls and its goodsID field.
                Assert.Equal("4800", Field<ComboBox>(again, "cboBaudRate").Text);
                Assert.Equal(kg.UnitID, ((M.brareto_Sacle_Unit)Field<ComboBox>(again, "cboUnit").SelectedItem).UnitID);
                Assert.Equal("3", Field<string>(again, "goodsID"));
            }
            finally
            {
                M.ConfigHashTable.GetConfigHashTable().RemoveConfigByGuid(port);
                // The port's slashes nest folders. For port "/dev/ttyFORMSBabc123" the file is
                // scaleconfig/_/dev/ttyFORMSBabc123.ini, so the "dev" folder and then the "_"
                // folder are deleted, innermost first.
                string file = Application.StartupPath + "/scaleconfig/_" + port + ".ini";
                File.Delete(file);
                Directory.Delete(Path.GetDirectoryName(file));
                Directory.Delete(Path.GetDirectoryName(Path.GetDirectoryName(file)));
                string folder = Application.StartupPath + "/scaleconfig";
                // scaleconfig itself is removed only when empty, so entries saved for other ports
                // stay.
                if (!Directory.EnumerateFileSystemEntries(folder).Any()) Directory.Delete(folder);
            }
        }

        [Fact]
        public void ScaleSettingsWithoutGoodsAreNotSaved()
        {
            string port = "/dev/ttyFORMSB" + Guid.NewGuid().ToString("N").Substring(0, 6);
            FrmSerialSetting frm = new FrmSerialSetting(port, port);
            // A unit and a supplier are given but no goods, so the missing goods is the only
            // reason left to refuse.
            Field<ComboBox>(frm, "cboUnit").SelectedIndex = 0;
            Field<TextBox>(frm, "txtSupplier").Text = "ACME";
            Run(frm, "btnSave_Click");

            // A refused save writes neither store: the singleton has no entry for the port and
            // LoadConfig returns null.
            Assert.Null(M.ConfigHashTable.GetConfigHashTable().GetConfigByGuid(port));
            Assert.Null(OperationIni.LoadConfig(port));
        }
    }
}
