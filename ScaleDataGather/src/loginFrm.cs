/*
 * Signs a user in. Load fills the captions and the known user names; Login requires a name and a
 * password, sends the name and the encrypted, trimmed, lower-cased password to the BLL and acts on
 * its result code. On success or a confirmed forced login the user's model is stored in LoginUser,
 * FrmBanner is opened and this form hides, to be cleared through ClearTxt and shown again later.
 */
using System;
using System.Windows.Forms;
using Maticsoft.DBUtility;
using ScaleDataGather.BLL;

namespace ScaleDataGather
{
    /// <summary>
    /// 用户登录（启动窗体；主窗体运行时隐藏，重新启动时再显示）
    /// </summary>
    public class loginFrm : Form
    {
        private Label lblUserName;
        private Label lblUserPwd;
        private ComboBox cbbUserName;
        private TextBox txtUserPwd;
        private Button btnLogin;
        private Button btnExit;

        #region 初始化
        public loginFrm()
        {
            InitializeComponent();
        }
        #endregion

        private void LoadLetter()
        {
            this.Text = LoadXML.UiFrm_LoginFrmTitle;
            this.lblUserName.Text = LoadXML.UiLbl_UserName;
            this.lblUserPwd.Text = LoadXML.UiLbl_UserPwd;
            this.btnLogin.Text = LoadXML.UiBtn_Login;
            this.btnExit.Text = LoadXML.UiBtn_Exit;
        }

        private void loginFrm_Load(object sender, EventArgs e)
        {
            LoadLetter();
            //用户列表
            string[] userNames = new BLL.brareto_User().GetUserName();
            // The list is an editable drop-down, so a name not in it can still be typed.
            if (userNames != null) this.cbbUserName.Items.AddRange(userNames);
        }

        /// <summary>
        /// 清空输入（重新启动时调用）
        /// </summary>
        public void ClearTxt()
        {
            this.cbbUserName.Text = "";
            this.txtUserPwd.Text = "";
            // Called while the form is hidden, so the focus is set for when it shows.
            this.ActiveControl = this.cbbUserName;
        }

        #region 登录
        private void btnLogin_Click(object sender, EventArgs e)
        {
            string userName = this.cbbUserName.Text.Trim();
            if (userName == "")
            {
                MessageBox.Show(LoadXML.UiMsg_MsgNameIsEmpty, LoadXML.UiMsg_MsgTitle);
                return;
            }
            if (this.txtUserPwd.Text.Trim() == "")
            {
                MessageBox.Show(LoadXML.UiMsg_MsgPassWordIsEmpty, LoadXML.UiMsg_MsgTitle);
                return;
            }

            BLL.brareto_User bll = new BLL.brareto_User();
            //0:成功 1:没有该用户 2：密码不对 3：该用户已登陆
            switch (bll.GetUserLoginInfo(userName, DESEncrypt.Encrypt(this.txtUserPwd.Text.Trim().ToLower())))
            {
                case 0:
                    break;
                case 1:
                    MessageBox.Show(LoadXML.UiMsg_MsgNameIsError, LoadXML.UiMsg_MsgTitle);
                    return;
                case 2:
                    MessageBox.Show(LoadXML.UiMsg_MsgPassWordIsError, LoadXML.UiMsg_MsgTitle);
                    return;
                case 3:
                    // The flag stays set after a crash, so forcing is the only way back in.
                    if (DialogResult.OK != MessageBox.Show(LoadXML.UiMsg_MsgUserThrustLogin, LoadXML.UiMsg_MsgUserIsLogin, MessageBoxButtons.OKCancel, MessageBoxIcon.Question))
                        return;
                    break;
                // Any other code ends the attempt without a message.
                default:
                    return;
            }

            ScaleDataGather.Model.brareto_User user = bll.GetModel(userName);
            // The logged-in user is recorded before FrmBanner is built.
            ScaleDataGather.Model.LoginUser.GetLoginUser().SetUser(user);

            FrmBanner frm = new FrmBanner();
            frm.LoginUser = user.UserName;
            // The activation dialog shown while FrmBanner is built may dispose it.
            if (frm.IsDisposed) return;
            // Hiding instead of closing keeps the startup form, and with it the application,
            // running.
            this.Hide();
            frm.Show();
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            // Exit closes every form and ends the application.
            Application.Exit();
        }
        #endregion

        /// <summary>
        /// Controls are placed at fixed points; AcceptButton makes Enter log in, and the Load
        /// handler wired here fills the texts and user names.
        /// </summary>
        private void InitializeComponent()
        {
            this.lblUserName = new Label();
            this.lblUserPwd = new Label();
            this.cbbUserName = new ComboBox();
            this.txtUserPwd = new TextBox();
            this.btnLogin = new Button();
            this.btnExit = new Button();
            this.SuspendLayout();

            this.lblUserName.AutoSize = true;
            this.lblUserName.Location = new System.Drawing.Point(24, 27);
            this.lblUserName.Name = "lblUserName";

            this.lblUserPwd.AutoSize = true;
            this.lblUserPwd.Location = new System.Drawing.Point(24, 63);
            this.lblUserPwd.Name = "lblUserPwd";

            this.cbbUserName.Location = new System.Drawing.Point(110, 24);
            this.cbbUserName.Name = "cbbUserName";
            this.cbbUserName.Size = new System.Drawing.Size(170, 20);
            this.cbbUserName.TabIndex = 0;

            this.txtUserPwd.Location = new System.Drawing.Point(110, 60);
            this.txtUserPwd.Name = "txtUserPwd";
            this.txtUserPwd.PasswordChar = '*';
            this.txtUserPwd.Size = new System.Drawing.Size(170, 21);
            this.txtUserPwd.TabIndex = 1;

            this.btnLogin.Location = new System.Drawing.Point(110, 100);
            this.btnLogin.Name = "btnLogin";
            this.btnLogin.Size = new System.Drawing.Size(75, 25);
            this.btnLogin.TabIndex = 2;
            this.btnLogin.Click += new EventHandler(this.btnLogin_Click);

            this.btnExit.Location = new System.Drawing.Point(205, 100);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(75, 25);
            this.btnExit.TabIndex = 3;
            this.btnExit.Click += new EventHandler(this.btnExit_Click);

            this.AcceptButton = this.btnLogin;
            this.ClientSize = new System.Drawing.Size(310, 145);
            this.Controls.Add(this.lblUserName);
            this.Controls.Add(this.lblUserPwd);
            this.Controls.Add(this.cbbUserName);
            this.Controls.Add(this.txtUserPwd);
            this.Controls.Add(this.btnLogin);
            this.Controls.Add(this.btnExit);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.Name = "loginFrm";
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Load += new EventHandler(this.loginFrm_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
