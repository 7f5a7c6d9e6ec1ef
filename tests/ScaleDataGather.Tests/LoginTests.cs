using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using B = ScaleDataGather.BLL;
using M = ScaleDataGather.Model;

namespace ScaleDataGather.Tests
{
    /// <summary>
    /// Login through loginFrm's own Log in handler, on a fresh database (admin, password "admin").
    /// </summary>
    [Collection(TestDatabase.Collection)]
    public class LoginTests
    {
        public LoginTests()
        {
            TestDatabase.Fresh();
        }

        // Types the name and password into the form and clicks Log in. A message box it shows is
        // answered with its first button (OK); its text is returned, or null when none was shown.
        private static string Login(loginFrm frm, string name, string pwd)
        {
            FieldOf(frm, "cbbUserName").Text = name;
            FieldOf(frm, "txtUserPwd").Text = pwd;
            string shown = null;
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    if (f.GetType().Name == "MessageBoxForm")
                    {
                        shown = (string)f.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(f);
                        f.DialogResult = DialogResult.OK;
                    }
            };
            timer.Start();
            try
            {
                typeof(loginFrm).GetMethod("btnLogin_Click", BindingFlags.Instance | BindingFlags.NonPublic)
                                .Invoke(frm, new object[] { null, System.EventArgs.Empty });
            }
            finally
            {
                timer.Dispose();
            }
            return shown;
        }

        private static Control FieldOf(loginFrm frm, string name)
        {
            return (Control)typeof(loginFrm).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(frm);
        }

        private static FrmBanner OpenBanner()
        {
            return Application.OpenForms.OfType<FrmBanner>().FirstOrDefault();
        }

        [Fact]
        public void AdminLogsInAndTheMainWindowOpens()
        {
            using (loginFrm frm = new loginFrm())
            {
                frm.Show();
                // The password is compared as userManageFrm stores it: trimmed, lower case.
                Assert.Null(Login(frm, "admin", " Admin "));

                FrmBanner banner = OpenBanner();
                try
                {
                    Assert.NotNull(banner);
                    Assert.Equal("admin", banner.LoginUser);
                    Assert.False(frm.Visible);
                    Assert.Equal("admin", M.LoginUser.GetLoginUser().GetUser().UserName);
                    Assert.True(new B.brareto_User().GetModel("admin").IsLogin);
                }
                finally
                {
                    // Dispose, not Close: FrmBanner's FormClosing ends the process.
                    if (banner != null) banner.Dispose();
                }
            }
        }

        [Fact]
        public void WrongPasswordIsRefused()
        {
            using (loginFrm frm = new loginFrm())
            {
                frm.Show();
                Assert.Equal(B.LoadXML.UiMsg_MsgPassWordIsError, Login(frm, "admin", "wrong"));
                Assert.Null(OpenBanner());
                Assert.False(new B.brareto_User().GetModel("admin").IsLogin);
            }
        }

        [Fact]
        public void UnknownUserIsRefused()
        {
            using (loginFrm frm = new loginFrm())
            {
                frm.Show();
                Assert.Equal(B.LoadXML.UiMsg_MsgNameIsError, Login(frm, "nobody", "admin"));
                Assert.Null(OpenBanner());
            }
        }

        [Fact]
        public void LoggedInUserIsLetInOnlyWhenForced()
        {
            // IsLogin stays set when the program ended without logging out.
            new B.brareto_User().GetUserLoginInfo("admin", Maticsoft.DBUtility.DESEncrypt.Encrypt("admin"));
            using (loginFrm frm = new loginFrm())
            {
                frm.Show();
                Assert.Equal(B.LoadXML.UiMsg_MsgUserThrustLogin, Login(frm, "admin", "admin"));
                FrmBanner banner = OpenBanner();
                Assert.NotNull(banner);
                banner.Dispose();
            }
        }
    }
}
