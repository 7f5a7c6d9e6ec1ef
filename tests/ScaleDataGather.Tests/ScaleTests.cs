/*
 * Runs the program's serial-scale code against a socat pseudo-terminal pair, with one end opened
 * as the program's port and the other written here as the scale. Parser tests write a printout
 * with Send, then call SerialPortBLL.getComPortDataInfo repeatedly through ParseParts or
 * ParseInTurn, and compare meter type, gross, net, tare and unit. Window tests use StartScale to
 * write an ini file and the static port table, log in, and wait with PumpUntil for the scale
 * window. They then check what is shown, saved and alarmed. Each test gets a fresh database from
 * its constructor, and Dispose clears the port table, socat, the temp folder and scaleconfig so no
 * state reaches the next test.
 */
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;
using B = ScaleDataGather.BLL;
using M = ScaleDataGather.Model;
using static ScaleDataGather.Tests.TestUi;

namespace ScaleDataGather.Tests
{
    /// <summary>
    /// Readings from a scale on a socat pseudo-terminal pair (one end the program's port, the other
    /// written here as the scale). Mono's SerialPort needs the process started with
    /// LD_PRELOAD=stubs/scale/libptyshim.so to open a pseudo-terminal.
    /// </summary>
    [Collection(TestDatabase.Collection)]
    public class ScaleTests : IDisposable
    {
        /// <summary>
        /// Meter model used by the weighing tests and by StartScale to look up the meter row, so
        /// the fresh database must hold a MeterModel with exactly this text.
        /// </summary>
        private const string Jwe = "ZALTARIX JWE Weighing Scale Series";
        /// <summary>
        /// A GUID in "N" format gives each test instance its own folder, so the two socat links of
        /// one test never collide with another's.
        /// </summary>
        private readonly string dir = Path.Combine(Path.GetTempPath(), "scaletest-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// Link to the program's end of the pair; it also names the ini file, fills the port table
        /// and names the per-port grid "Dgv" + port.
        /// </summary>
        private readonly string port;
        private readonly Process socat;
        /// <summary>
        /// Write-only stream on the scale end: each byte written here can be read from the port.
        /// </summary>
        private readonly FileStream scale;

        public ScaleTests()
        {
            // Reset first, because window tests count slips with GetModelList("") and expect
            // exactly the ones they caused.
            TestDatabase.Fresh();
            Directory.CreateDirectory(dir);
            port = Path.Combine(dir, "port");
            string scaleEnd = Path.Combine(dir, "scale");
            // raw and echo=0 pass bytes through unchanged and stop them coming back to the writer;
            // link= gives fixed paths under dir.
            socat = Process.Start("socat", "pty,raw,echo=0,link=" + port + " pty,raw,echo=0,link=" + scaleEnd);
            while (!File.Exists(port) || !File.Exists(scaleEnd)) Thread.Sleep(50);
            // Opened only after both links exist; the loop above polls every 50 ms with no time
            // limit.
            scale = new FileStream(scaleEnd, FileMode.Open, FileAccess.Write);
        }

        public void Dispose()
        {
            // StartScale filled this static table with a port whose socat is about to die; an
            // empty 0×3 table keeps later tests from finding it.
            M.Ports.SelectPortInfo = new string[0, 3];
            scale.Dispose();
            socat.Kill();
            // Waits for socat to end so the folder holding its links is deleted only after the
            // process is gone.
            socat.WaitForExit();
            Directory.Delete(dir, true);
            // StartScale writes settings here, and the settings test saves 4800 baud into it;
            // deleting it keeps those values from the next test.
            string ini = Path.Combine(Application.StartupPath, "scaleconfig");
            if (Directory.Exists(ini)) Directory.Delete(ini, true);
        }

        private void Send(string frame)
        {
            // ASCII keeps the frame markers \x02 and \x03 and CR/LF as one byte each.
            byte[] data = Encoding.ASCII.GetBytes(frame);
            scale.Write(data, 0, data.Length);
            // Flush pushes the bytes to the terminal before the parser is called to read them.
            scale.Flush();
        }

        // Calls the parser as FrmSerialScale.GetData does, until it reports a whole record.
        private string[] Parse(SerialPort sp, string meterModel, int meterTypeID, string frame)
        {
            // One part, so the parser gets up to 20 calls after it.
            return ParseParts(sp, meterModel, meterTypeID, frame);
        }

        [Fact]
        public void ParserReadsAFrameOfEachMeterType()
        {
            SerialPort sp = OpenPort();
            try
            {
                // weighing: gross, net, tare and unit
                Assert.Equal(new[] { "2", "2.500", "2.000", "0.500", "kg" }, Parse(sp, Jwe, 2,
                    "\r\nT.W.:\r\n0.500 kg\r\nN.W.:\r\n2.000 kg\r\nG.W.:\r\n2.500 kg\r\n~P1\r\n"));
                // counting: weight, unit weight (in the weight's unit) and count
                Assert.Equal(new[] { "1", "1.250", "0.0125kg/pcs", "100", "kg" }, Parse(sp, "ZALTARIX JCE Counting Scale Series", 1,
                    "G.W.:+ 1.250 kg\r\nU.W.: 12.5 g/pcs\r\nTotal: 100 pcs\r\n"));
                // pricing: weight, total value (in NW) and unit price (in TW)
                Assert.Equal(new[] { "3", "1.500", "18.00", "12.00", "kg" }, Parse(sp, "ZALTARIX JPL Price Computing Scale Series", 3,
                    "\r\nU.P.\r\n12.00\r\nWEIGHT\r\n1.500 kg\r\nTOTAL\r\n18.00\r\n~P1\r\n"));
            }
            finally
            {
                // Closed in finally so the port is released even when an assertion fails.
                sp.Close();
            }
        }

        [Fact]
        public void ANegativeReadingKeepsItsSignWithTheNumberAndItsUnit()
        {
            SerialPort sp = OpenPort();
            try
            {
                Assert.Equal(new[] { "2", "-1.000", "-1.000", "0.000", "kg" }, Parse(sp, Jwe, 2,
                    "\r\nT.W.:\r\n0.000 kg\r\nN.W.:\r\n-1.000 kg\r\nG.W.:\r\n-1.000 kg\r\n~P1\r\n"));
                Assert.Equal(new[] { "3", "-1.500", "-18.00", "12.00", "kg" }, Parse(sp, "ZALTARIX JPL Price Computing Scale Series", 3,
                    "\r\nU.P.\r\n12.00\r\nWEIGHT\r\n-1.500 kg\r\nTOTAL\r\n-18.00\r\n~P1\r\n"));
            }
            finally
            {
                sp.Close();
            }
        }

        // Calls the parser as FrmSerialScale.GetData does while a printout arrives in parts: one call
        // after each part, then calls until it reports a whole record.
        private string[] ParseParts(SerialPort sp, string meterModel, int meterTypeID, params string[] parts)
        {
            // These start empty and are passed by ref, so the parser's partial results and its
            // leftover text in rest carry from one call to the next.
            string GW = "", NW = "", TW = "", rest = "", unit = "";
            bool isWeight = false, done = false;
            // Stops as soon as done is set, so parts after a finished record are not sent.
            for (int p = 0; p < parts.Length && !done; p++)
            {
                Send(parts[p]);
                // One call after each non-final part mimics a read that catches only part of the
                // printout; after the last part there are up to 20 calls. With three parts that is
                // 1, 1, then at most 20.
                for (int i = 0; i < (p < parts.Length - 1 ? 1 : 20) && !done; i++)
                {
                    // meterTypeID is passed by ref and read back at the end because the parser may
                    // change it, as a JDI weighing printout turns type 1 into 2.
                    B.SerialPortBLL.getComPortDataInfo(meterModel, ref sp, ref GW, ref NW, ref TW, ref rest, ref unit,
                        ref meterTypeID, ref isWeight, ref done);
                }
            }
            return new[] { meterTypeID.ToString(), GW, NW, TW, unit };
        }

        // Calls the parser as FrmSerialScale.GetData does for one printout after another, keeping its
        // variables from one printout to the next; gives what it reports for each.
        private string[][] ParseInTurn(SerialPort sp, string meterModel, int meterTypeID, params string[] frames)
        {
            // Declared outside the loop so values from one printout are still there when the next
            // is parsed, which lets the JDI tests catch stale values.
            string GW = "", NW = "", TW = "", rest = "", unit = "";
            bool isWeight = false, done = false;
            string[][] read = new string[frames.Length][];
            for (int f = 0; f < frames.Length; f++)
            {
                Send(frames[f]);
                // done is cleared for each frame; left true, the inner loop would not run at all
                // after the first frame.
                done = false;
                for (int i = 0; i < 20 && !done; i++)
                {
                    B.SerialPortBLL.getComPortDataInfo(meterModel, ref sp, ref GW, ref NW, ref TW, ref rest, ref unit,
                        ref meterTypeID, ref isWeight, ref done);
                }
                // A new array per frame records this frame's values before the next frame
                // overwrites the shared variables.
                read[f] = new[] { meterTypeID.ToString(), GW, NW, TW, unit };
            }
            return read;
        }

        private SerialPort OpenPort()
        {
            SerialPort sp = new SerialPort(port, 9600, Parity.None, 8, StopBits.One);
            sp.Encoding = Encoding.ASCII;
            // Each blocking read gives up after 2000 ms, which bounds a 20-call loop at about 40
            // s.
            sp.ReadTimeout = 2000;
            sp.Open();
            return sp;
        }

        [Fact]
        public void APrintoutSplitOverSeveralReadsIsParsedWhole()
        {
            using (SerialPort sp = OpenPort())
            {
                Assert.Equal(new[] { "2", "2.500", "2.000", "0.500", "kg" }, ParseParts(sp, Jwe, 2,
                    "\r\nT.W.:\r\n0.500 kg\r\nN.W.:", "\r\n2.000 kg\r\nG.W.:\r\n", "2.500 kg\r\n~P1\r\n"));
                // a count printout split within its count waits for its end
                Assert.Equal(new[] { "1", "1.250", "0.0125kg/pcs", "100", "kg" }, ParseParts(sp, "ZALTARIX JCE Counting Scale Series", 1,
                    "G.W.:+ 1.250 kg\r\nU.W.: 12.5 g/pcs\r\nTotal: 1", "00 pcs\r\n"));
                Assert.Equal(new[] { "1", "1.250", "0.0125kg/pcs", "100", "kg" }, ParseParts(sp, "Zaltarix JWI-700C Counting Indicator Series", 1,
                    "G.W.:+ 1.250 kg\r\nU.W.: 12.5 g/pcs\r\nTotal: 1", "00 pcs\r\n"));
                // a balance printout split within its weight waits for its end
                Assert.Equal(new[] { "2", "12.3456", null, null, "g" }, ParseParts(sp, "ZALTARIX SNUGII Precision Balance", 2,
                    "ST,GW+ 12.3", "456 g\r\n"));
                // This printout is framed by \x02 and \x03, with an E before ~P1 ahead of the
                // closing byte.
                Assert.Equal(new[] { "2", "12.3456", "12.3456", "0.0000", "g" }, ParseParts(sp, "ZALTARIX SNUGIII Precision Balance", 2,
                    "\x02T.W.:+ 0.0000 g\r\nN.W.:+ 12.3456 g\r\nG.W.:+ 12.3", "456 g\r\nE~P1\x03"));
            }
        }

        [Fact]
        public void AJdiPrintoutIsReadFromItselfNotFromTheOneBefore()
        {
            using (SerialPort sp = OpenPort())
            {
                string[][] read = ParseInTurn(sp, "ZALTARIX JDI", 1,
                    "\x02G.W.:+ 1.250 kg\r\nU.W.:+ 12.5 g\r\nTotal:+ 100 pcs\r\nN.W.:+ 1.250 kg\r\nT.W.:+ 0.000 kg\r\n\x03",
                    "\x02G.W.:+ 1.000 kg\r\nU.W.:+ 25.0 g\r\nTotal:+ 40 pcs\r\nN.W.:+ 1.000 kg\r\nT.W.:+ 0.000 kg\r\n\x03");
                Assert.Equal(new[] { "1", "1.250", "0.0125kg/pcs", "100", "kg" }, read[0]);
                Assert.Equal(new[] { "1", "1.000", "0.025kg/pcs", "40", "kg" }, read[1]);
            }
        }

        [Fact]
        public void AJdiWeighingAfterACountWithATareReadsItsGross()
        {
            using (SerialPort sp = OpenPort())
            {
                string[][] read = ParseInTurn(sp, "ZALTARIX JDI", 1,
                    "\x02G.W.:+ 1.750 kg\r\nU.W.:+ 12.5 g\r\nTotal:+ 100 pcs\r\nN.W.:+ 1.250 kg\r\nT.W.:+ 0.500 kg\r\n\x03",
                    "\x02G.W.:+ 2.500 kg\r\nN.W.:+ 2.000 kg\r\nT.W.:+ 0.500 kg\r\n\x03");
                // the net weight keeps the sign that follows its label
                Assert.Equal(new[] { "1", "+1.250", "0.0125kg/pcs", "100", "kg" }, read[0]);
                Assert.Equal(new[] { "2", "2.500", "+2.000", "0.500", "kg" }, read[1]);
            }
        }

        [Fact]
        public void ABalancePrintoutThatBeginsWithItsGrossLabelGivesItsGross()
        {
            using (SerialPort sp = OpenPort())
            {
                Assert.Equal(new[] { "2", "12.3456", null, null, "g" }, Parse(sp, "ZALTARIX SNUGII Precision Balance", 2,
                    "GW+ 12.3456 g\r\n"));
            }
        }

        [Fact]
        public void AGramUnitWeightIsGivenInTheUnitOfTheWeight()
        {
            using (SerialPort sp = OpenPort())
            {
                // 100 pieces of 45.359237 g (0.1 lb) weighed in pounds
                Assert.Equal(new[] { "1", "10.000", "0.1lb/pcs", "100", "lb" }, Parse(sp, "ZALTARIX JCE Counting Scale Series", 1,
                    "G.W.:+ 10.000 lb\r\nU.W.: 45.359237 g/pcs\r\nTotal: 100 pcs\r\n"));
                Assert.Equal(new[] { "1", "10.000", "0.1lb/pcs", "100", "lb" }, Parse(sp, "Zaltarix JWI-700C Counting Indicator Series", 1,
                    "G.W.:+ 10.000 lb\r\nU.W.: 45.359237 g/pcs\r\nTotal: 100 pcs\r\n"));
                // In this layout the value lines follow grouped labels: tare then gross, then the
                // net, the unit weight and the count.
                Assert.Equal(new[] { "1", "10.000", "0.1lb/pcs", "100", "lb" }, Parse(sp, "ZALTARIX JCA Counting Scale Series", 1,
                    "\r\nJCA\r\nT.W./G.W.\r\n0.000 lb\r\n10.000 lb\r\nN.W.\r\nU.W./PCS\r\n10.000 lb\r\n45.359237 g\r\n100\r\n~P1\r\n"));
                Assert.Equal(new[] { "1", "10.000", "0.1lb/pcs", "100", "lb" }, Parse(sp, "ZALTARIX JDI", 1,
                    "\x02G.W.:+ 10.000 lb\r\nU.W.:+ 45.359237 g\r\nTotal:+ 100 pcs\r\nN.W.:+ 10.000 lb\r\nT.W.:+ 0.000 lb\r\n\x03"));
            }
        }

        [Fact]
        public void APortTakesTheConfiguredParity()
        {
            // The parity is given as text, "Even", and GetPort must turn it into the Parity enum
            // value.
            B.SerialPortBLL config = new B.SerialPortBLL { ComPort = port, BaudRate = 9600, aParity = "Even", DataBytes = 8, StopBit = "1" };
            using (SerialPort sp = config.GetPort())
            {
                Assert.Equal(Parity.Even, sp.Parity);
            }
        }

        /// <summary>
        /// Pumps the message loop on the test thread for up to 20 s, so timers, form loads and
        /// marshalled calls can run. It returns the last check, so success on the final pass still
        /// counts.
        /// </summary>
        private static bool PumpUntil(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddSeconds(20);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            return done();
        }

        // Saves the JWE scale on the port as communicationFrm does and its settings as FrmSerialSetting
        // does (kg, 0.5 to 10, alarm with a sound), logs in, and ticks "start work" in the window
        // FrmBanner's poller opens.
        private FrmSerialScale StartScale(loginFrm login)
        {
            // Looks up the meter row by model text; Rows[0] throws if the fresh database lacks it.
            DataRow meter = new B.brareto_Meter().GetList("MeterModel='" + Jwe + "'").Tables[0].Rows[0];
            // port is an absolute path, so the ini lands in nested folders such as
            // scaleconfig/_/tmp/scaletest-…/port.ini, and the next line creates them all.
            string ini = Application.StartupPath + "/scaleconfig/_" + port + ".ini";
            Directory.CreateDirectory(Path.GetDirectoryName(ini));
            // LowValue 0.5 and HightValue 10 set the limits; the alarm test's net 11.500 lies
            // above the upper one. The key names are kept as the settings reader spells them.
            File.WriteAllLines(ini, new[] { "BaudRate=9600", "StopBits=1", "ScaleUnitID=2", "LowValue=0.5", "HightValue=10",
                "Alarm=True", "Music=alarm.wav", "GoodDesc=Bolts", "SupplierDesc=Acme", "Goods=1", "GoodSortID=1", "Supplier=1" });
            // One row of meter ID, model and port; the window opened after login takes its port
            // from this table.
            M.Ports.SelectPortInfo = new string[,] { { meter["MeterID"].ToString(), Jwe, port } };

            login.Show();
            Field<Control>(login, "cbbUserName").Text = "admin";
            Field<Control>(login, "txtUserPwd").Text = "admin";
            // Calls the private click handler by reflection with a null sender, as a button click
            // would.
            typeof(loginFrm).GetMethod("btnLogin_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                            .Invoke(login, new object[] { null, EventArgs.Empty });
            FrmSerialScale frm = null;
            // The lambda stores the first scale window it finds, so frm is set once PumpUntil
            // succeeds.
            Assert.True(PumpUntil(() => (frm = Application.OpenForms.OfType<FrmSerialScale>().FirstOrDefault()) != null));
            // Ticking "start work" is what opens the form's serial port.
            Field<CheckBox>(frm, "chkWork").Checked = true;
            return frm;
        }

        [Fact]
        public void WorkStartedAgainAfterSettingsUsesTheSavedBaudRateAndStopBits()
        {
            using (loginFrm login = new loginFrm())
            {
                FrmSerialScale frm = StartScale(login);
                FrmBanner banner = (FrmBanner)frm.MdiParent;
                try
                {
                    // Settings: 4800 baud, 2 stop bits, Save; then "start work" again.
                    System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
                    // Polls every 100 ms until the settings window is open, so it can be filled
                    // and saved even while btnSettings_Click has not returned. It stops the timer
                    // first so the save runs only once.
                    timer.Tick += (s, e) =>
                    {
                        FrmSerialSetting settings = Application.OpenForms.OfType<FrmSerialSetting>().FirstOrDefault();
                        if (settings == null) return;
                        timer.Stop();
                        Field<ComboBox>(settings, "cboBaudRate").SelectedItem = "4800";
                        Field<ComboBox>(settings, "cboStopBits").SelectedItem = "2";
                        Run(settings, "btnSave_Click");
                    };
                    timer.Start();
                    Run(frm, "btnSettings_Click");
                    timer.Dispose();
                    // Starting work again must reopen the port with the values just saved.
                    Field<CheckBox>(frm, "chkWork").Checked = true;

                    SerialPort sp = Field<SerialPort>(frm, "serialPort");
                    Assert.True(sp.IsOpen);
                    Assert.Equal(4800, sp.BaudRate);
                    Assert.Equal(StopBits.Two, sp.StopBits);
                }
                finally
                {
                    frm.Close();
                    banner.Dispose();
                }
            }
        }

        [Fact]
        public void AReadingIsShownAndSavedOnTheWindowsThread()
        {
            using (loginFrm login = new loginFrm())
            {
                FrmSerialScale frm = StartScale(login);
                FrmBanner banner = (FrmBanner)frm.MdiParent;
                // As on .NET: a control touched from another thread throws.
                Control.CheckForIllegalCrossThreadCalls = true;
                try
                {
                    // A full weighing printout; its net, 2.000, is what lblPrimary must show.
                    Send("\r\nT.W.:\r\n0.500 kg\r\nN.W.:\r\n2.000 kg\r\nG.W.:\r\n2.500 kg\r\n~P1\r\n");
                    // Waits until exactly one slip is in the database, which also means the
                    // cross-thread check above did not throw.
                    Assert.True(PumpUntil(() => new B.brareto_Forms().GetModelList("").Count == 1));
                    Assert.Equal("2.000", Field<Label>(frm, "lblPrimary").Text);
                }
                finally
                {
                    // Restored in finally because this flag is static and would otherwise affect
                    // later tests.
                    Control.CheckForIllegalCrossThreadCalls = false;
                    frm.Close();
                    banner.Dispose();
                }
            }
        }

        [Fact]
        public void APricingReadingWithoutPriceAndTotalIsSavedWithoutThem()
        {
            using (loginFrm login = new loginFrm())
            {
                FrmSerialScale frm = StartScale(login);
                FrmBanner banner = (FrmBanner)frm.MdiParent;
                try
                {
                    // As GetData saves a reading of meter type 3 that left TW and NW null.
                    frm.GetType().GetMethod("InsertForms", BindingFlags.Instance | BindingFlags.NonPublic)
                       .Invoke(frm, new object[] { "kg", "1.500", null, null, 3, false });
                    M.brareto_Forms slip = new B.brareto_Forms().GetModelList("WeightID=3").Single();
                    Assert.Equal(new object[] { "1.500", null, null }, new object[] { slip.Suttle, slip.Price, slip.TotalValue });
                }
                finally
                {
                    frm.Close();
                    banner.Dispose();
                }
            }
        }

        [Fact]
        public void AReadingBecomesAListedSlipAndOneAboveTheLimitRaisesTheAlarm()
        {
            using (loginFrm login = new loginFrm())
            {
                FrmSerialScale frm = StartScale(login);
                FrmBanner banner = (FrmBanner)frm.MdiParent;
                try
                {
                    Send("\r\nT.W.:\r\n0.500 kg\r\nN.W.:\r\n2.000 kg\r\nG.W.:\r\n2.500 kg\r\n~P1\r\n");
                    // Finds the grid for this port by name, searching nested controls, and watches
                    // its bound table for the new row.
                    DataTable portTable = (DataTable)((DataGridView)banner.Controls.Find("Dgv" + port, true)[0]).DataSource;
                    Assert.True(PumpUntil(() => portTable.Rows.Count == 1));
                    M.brareto_Forms slip = new B.brareto_Forms().GetModelList("").Single();
                    Assert.Equal(new object[] { 2, "kg", "2.500", "2.000", "0.500", "admin" },
                        new object[] { slip.WeightID, slip.Unit, slip.Gross, slip.Suttle, slip.Tare, slip.UserName });
                    // The grid row carries the database ID of the saved slip.
                    Assert.Equal(slip.ID, portTable.Rows[0]["ID"]);
                    DataGridView all = Field<DataGridView>(banner, "dgvALL");
                    Assert.Equal("2.500", all.Rows.Cast<DataGridViewRow>().Single().Cells["Gross"].Value);

                    // Net 11.500 is above HightValue 10, so this reading must raise the alarm, and
                    // the count below checks that it is not saved.
                    Send("\r\nT.W.:\r\n1.250 kg\r\nN.W.:\r\n11.500 kg\r\nG.W.:\r\n12.750 kg\r\n~P1\r\n");
                    GroupBox alarm = Field<GroupBox>(frm, "gbAlarm");
                    Assert.True(PumpUntil(() => alarm.Visible));
                    AxWMPLib.AxWindowsMediaPlayer player = Field<AxWMPLib.AxWindowsMediaPlayer>(frm, "MediaPlayer");
                    Assert.True(player.Ctlcontrols.IsPlaying);
                    Assert.Equal("alarm.wav", player.URL);
                    Assert.Equal(B.LoadXML.UiMsg_ConfigError2, Field<Label>(frm, "lblAlarmMessage").Text);
                    Assert.Single(new B.brareto_Forms().GetModelList(""));

                    // Interrupt stops the sound and the work.
                    Field<Button>(frm, "btnStop").PerformClick();
                    Assert.False(player.Ctlcontrols.IsPlaying);
                    Assert.False(Field<CheckBox>(frm, "chkWork").Checked);
                }
                finally
                {
                    frm.Close();
                    banner.Dispose();
                }
            }
        }
    }
}
