/*
 * Drives loginFrm's private btnLogin_Click through TestUi's reflection helpers. It checks what a
 * login leaves behind: an open FrmBanner, the LoginUser singleton, and the IsLogin flag stored for
 * the user. Login fills the form and returns the text of any message box shown. OpenBanner finds
 * the main window the login opened, since the handler does not hand it back. userManageFrm's
 * handlers are used as well, to change a password and to add a user.
 */
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using B = ScaleDataGather.BLL;
using M = ScaleDataGather.Model;
using static ScaleDataGather.Tests.TestUi;

namespace ScaleDataGather.Tests
{
    /// <summary>
    /// Login through loginFrm's own Log in handler, on a fresh database (admin, password "admin").
    /// </summary>
    [Collection(TestDatabase.Collection)]
    public class LoginTests
    {
        /// <summary>
        /// xUnit builds a new instance for each fact, so every test starts from a reset database.
        /// </summary>
        public LoginTests()
        {
            TestDatabase.Fresh();
        }

        // Types the name and password into the form and clicks Log in. A message box it shows is
        // answered with its first button (OK); its text is returned, or null when none was shown.
        private static string Login(loginFrm frm, string name, string pwd)
        {
            // Field<Control> sets Text whatever the concrete type of each input control is.
            Field<Control>(frm, "cbbUserName").Text = name;
            Field<Control>(frm, "txtUserPwd").Text = pwd;
            return Run(frm, "btnLogin_Click");
        }

        private static FrmBanner OpenBanner()
        {
            // This is null when no FrmBanner is open, which is how the refused logins are checked.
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
                    // A successful login passes the name on to the banner, hides the login form,
                    // sets the LoginUser singleton and stores IsLogin true for admin.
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
        public void RestartLogsOutKeepingAPasswordChangedDuringTheSession()
        {
            using (loginFrm frm = new loginFrm())
            {
                frm.Show();
                Assert.Null(Login(frm, "admin", "admin"));
                // Users → Edit user: admin gives himself a new password.
                using (userManageFrm users = new userManageFrm())
                {
                    // The edit panel's user is chosen by txtEditUserName's Tag, and both
                    // new-password boxes hold secret1.
                    Field<Control>(users, "txtEditUserName").Tag = "admin";
                    Field<Control>(users, "txtEditUserPwd1").Text = Field<Control>(users, "txtEditUserPwd2").Text = "secret1";
                    Assert.Equal(B.LoadXML.UiMsg_MsgPwdChanageSuccess, Run(users, "btnEditUserUpdate_Click"));
                }
                FrmBanner banner = OpenBanner();
                // Restart disposes the banner, shows the login form again and stores IsLogin
                // false.
                Run(banner, "ReStartToolStripMenuItem_Click");
                Assert.True(banner.IsDisposed);
                Assert.True(frm.Visible);
                Assert.False(new B.brareto_User().GetModel("admin").IsLogin);

                // Logging in with secret1 afterwards shows the new password outlived the logout.
                Assert.Null(Login(frm, "admin", "secret1"));
                OpenBanner().Dispose();
            }
        }

        [Fact]
        public void UserIsNotAddedWhenThePasswordIsChangedAfterItsConfirmation()
        {
            // No login form runs here, so admin is set as the current user directly.
            M.LoginUser.GetLoginUser().SetUser(new B.brareto_User().GetModel("admin"));
            using (userManageFrm users = new userManageFrm())
            {
                Field<Control>(users, "txtUserName").Text = "bob";
                Field<Control>(users, "txtPwd1").Text = "secret1";
                Field<Control>(users, "txtPwd2").Text = "secret1";
                // Pwd1 is changed after Pwd2 confirmed it, so the two no longer match and
                // btnAdd_Click answers with the MsgImportErr message.
                Field<Control>(users, "txtPwd1").Text = "secret2";
                Assert.Equal(B.LoadXML.UiMsg_MsgImportErr, Run(users, "btnAdd_Click"));
                Assert.False(new B.brareto_User().Exists("bob"));
            }
        }

        [Fact]
        public void WrongPasswordIsRefused()
        {
            using (loginFrm frm = new loginFrm())
            {
                frm.Show();
                // A wrong password shows its own message, opens no banner and leaves IsLogin
                // false.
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
                // An unknown name gets a different message from the one a wrong password gets.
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
                // Login then warns that admin is already logged in. Run answers with the first
                // button, and the banner opens anyway.
                Assert.Equal(B.LoadXML.UiMsg_MsgUserThrustLogin, Login(frm, "admin", "admin"));
                FrmBanner banner = OpenBanner();
                Assert.NotNull(banner);
                banner.Dispose();
            }
        }
    }
}
