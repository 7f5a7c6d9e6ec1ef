/*
 * Drives FrmOrder without showing it: the tests read the command buttons on its tab pages, fire
 * its private click handler by reflection and check the Order it ends with. Commands that need a
 * value open FrmPrompt modally. A WinForms timer, which ticks while that modal loop pumps
 * messages, finds the prompt among the open forms, fills it and presses OK. The constructor and
 * Dispose put the shipped OrderFile.xml in place around each test.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using M = ScaleDataGather.Model;

namespace ScaleDataGather.Tests
{
    /// <summary>
    /// The scale's command sets (XML/OrderFile.xml) as FrmSerialSetting's "OrderSet" button
    /// opens them: FrmOrder lists them through BLL.Order, FrmPrompt asks for a command's value.
    /// </summary>
    public class DeviceTests : IDisposable
    {
        // BLL.Order reads Application.StartupPath + "/XML/OrderFile.xml"; under the test host that
        // is the host's folder, so the shipped file is put there for the test.
        private static readonly string OrderFile = Path.Combine(Application.StartupPath, "XML", "OrderFile.xml");
        /// <summary>
        /// Records what the constructor created, so Dispose removes only that and never a file or
        /// folder that was already there.
        /// </summary>
        private readonly bool placed, madeFolder;

        public DeviceTests()
        {
            if (!File.Exists(OrderFile))
            {
                // Checked before CreateDirectory, which succeeds whether or not the folder exists,
                // so Dispose deletes the folder only if this test made it.
                madeFolder = !Directory.Exists(Path.GetDirectoryName(OrderFile));
                Directory.CreateDirectory(Path.GetDirectoryName(OrderFile));
                // The source is the XML folder under the AppDomain base directory, where the
                // shipped file is deployed with the tests.
                File.Copy(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "XML", "OrderFile.xml"), OrderFile);
                placed = true;
            }
        }

        public void Dispose()
        {
            // The file goes first, because Directory.Delete without recursion throws on a folder
            // that is not empty.
            if (placed) File.Delete(OrderFile);
            if (madeFolder) Directory.Delete(Path.GetDirectoryName(OrderFile));
        }

        private static Button[] Buttons(FrmOrder frm, string page)
        {
            // Find with searchAllChildren false looks only at the form's direct children; index 0
            // throws if tabControl1 is not among them.
            TabControl tabs = (TabControl)frm.Controls.Find("tabControl1", false)[0];
            // Buttons come back in the page's Controls order, which the tests take as the listing
            // order; each button's Tag holds its M.Order.
            return tabs.TabPages[page].Controls.OfType<Button>().ToArray();
        }

        private static void Click(FrmOrder frm, Button btn)
        {
            // Btn_Click is not public, so it is invoked by reflection, with the button as sender
            // as a real click would pass it.
            typeof(FrmOrder).GetMethod("Btn_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(frm, new object[] { btn, EventArgs.Empty });
        }

        [Fact]
        public void FrmOrder_lists_common_then_weighing_then_counting_commands_and_returns_the_chosen_one()
        {
            FrmOrder frm = new FrmOrder(new M.Scale());

            Assert.Equal(new[] { "GUID", "WA-", "CA-", "UW-" },
                Buttons(frm, "tpGain").Select(b => ((M.Order)b.Tag).Value));
            Assert.Equal(new[] { "SP-", "CM-", "SU-", "SS-", "AS-", "WC-", "AT-", "CC-" },
                Buttons(frm, "tpSet").Select(b => ((M.Order)b.Tag).Value));
            // The caption text is checked as well as the Tag value.
            Assert.Equal("读取秤号(GUID)", Buttons(frm, "tpGain")[0].Text);

            // A command that takes no value is chosen at once.
            Click(frm, Buttons(frm, "tpSioc")[0]);
            // A command without a trailing hyphen sets DialogResult to OK and the Order at once.
            Assert.Equal(DialogResult.OK, frm.DialogResult);
            Assert.Equal("SP", frm.Order.Value);
        }

        [Fact]
        public void A_command_ending_in_a_hyphen_gets_the_value_typed_in_FrmPrompt()
        {
            FrmOrder frm = new FrmOrder(new M.Scale());
            Button setUnit = Buttons(frm, "tpSet").First(b => ((M.Order)b.Tag).Value == "SU-");

            // Answers the prompt: picks kg in its unit list and presses OK.
            Timer timer = new Timer { Interval = 100 };
            // The tick can only run while Click is pumping messages, that is while the prompt is
            // open. Before the prompt is in OpenForms the tick returns and waits for the next one.
            timer.Tick += (s, e) =>
            {
                Form prompt = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f is FrmPrompt);
                if (prompt == null) return;
                // Stopped before answering, so a later tick cannot act on another prompt.
                timer.Stop();
                ((ComboBox)prompt.Controls.Find("cbo", false)[0]).SelectedIndex = 1;
                ((Button)prompt.Controls.Find("btnOk", false)[0]).PerformClick();
            };
            timer.Start();
            try
            {
                Click(frm, setUnit);
            }
            finally
            {
                // Disposed in finally, so the timer cannot fire into another test if Click throws.
                timer.Dispose();
            }

            Assert.Equal(DialogResult.OK, frm.DialogResult);
            // The answer is appended to the command: index 1 in the unit list gives SU-001.
            Assert.Equal("SU-001", frm.Order.Value);
        }

        // Clicks the command's button and answers its FrmPrompt with fill, then OK; returns the command sent.
        private static string Prompt(string command, Action<Form> fill)
        {
            // Same timer pattern as the test above, with the filling passed in; only commands on
            // tpSet are searched.
            FrmOrder frm = new FrmOrder(new M.Scale());
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form prompt = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f is FrmPrompt);
                if (prompt == null) return;
                timer.Stop();
                fill(prompt);
                ((Button)prompt.Controls.Find("btnOk", false)[0]).PerformClick();
            };
            timer.Start();
            try
            {
                Click(frm, Buttons(frm, "tpSet").First(b => ((M.Order)b.Tag).Value == command));
            }
            finally
            {
                timer.Dispose();
            }
            return frm.Order.Value;
        }

        [Fact]
        public void CommunicationModeSendsTheCodeOfTheChosenMode()
        {
            // The first mode, "do not send", has the code 1.
            Assert.Equal("CM-1", Prompt("CM-", p => ((ComboBox)p.Controls.Find("cbo", false)[0]).SelectedIndex = 0));
        }

        [Fact]
        public void WeightLimitsKeepTheirPointWhereTheCultureWritesACommaInstead()
        {
            System.Globalization.CultureInfo culture = System.Threading.Thread.CurrentThread.CurrentCulture;
            // de-DE writes 100.5 as 100,5. The expected text still uses points, with commas only
            // between the four values; the two untouched fields give 0,0.
            System.Threading.Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("de-DE");
            try
            {
                Assert.Equal("WC-100.5,20.5,0,0", Prompt("WC-", p =>
                {
                    ((NumericUpDown)p.Controls.Find("nud1", false)[0]).Value = 100.5m;
                    ((NumericUpDown)p.Controls.Find("nud2", false)[0]).Value = 20.5m;
                }));
            }
            finally
            {
                // Restored in finally, so later tests on this thread keep their culture.
                System.Threading.Thread.CurrentThread.CurrentCulture = culture;
            }
        }
    }
}
