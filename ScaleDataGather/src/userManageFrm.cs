/*
 * Manages user accounts in one tabbed form: adding users and resetting their passwords, granting
 * permissions, deleting users, and changing the logged-in user's own password. Every grid is
 * filled by dgvUser_DataBind from the brareto_User list, and dgvUser_DataBindingComplete then
 * hides all columns but the user name. A user picked in a grid reaches the action buttons through
 * control state: gbUserPower.Tag for permissions, lblDeleteUserName.Text for deletion and
 * txtEditUserName.Tag for editing. Passwords are trimmed, lower-cased and passed through
 * DESEncrypt.Encrypt before they are stored or compared, so letter case in a password never
 * matters. Users whose name is not "admin" in any letter case keep only the password page.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Windows.Forms;
using System.Drawing;
using ScaleDataGather.Model;
using Maticsoft.DBUtility;


namespace ScaleDataGather
{
    public partial class userManageFrm : Form
    {
        /// <summary>
        /// Top-left point of the left column of permission check boxes, used by the even-indexed
        /// permissions.
        /// </summary>
        private readonly Point LocationLeft = new Point(20, 20);

        /// <summary>
        /// Top of the right column, 160 pixels right of the left one, used by the odd-indexed
        /// permissions.
        /// </summary>
        private readonly Point LocationRight = new Point(180, 20);

        /// <summary>
        /// Vertical step per permission index; each column takes every second index, so rows sit 24
        /// pixels apart.
        /// </summary>
        private readonly int Hight = 12;

        private readonly Font font = new Font("宋体", 12F, FontStyle.Bold);
        public userManageFrm()
        {
            // The controls must exist before any handler below is attached to them.
            InitializeComponent();

            dgvUserListAdd.RowPostPaint += new DataGridViewRowPostPaintEventHandler(UiSetting.dgv_RowPostPaint);
            dgvUserListPower.RowPostPaint += new DataGridViewRowPostPaintEventHandler(UiSetting.dgv_RowPostPaint);
            dgvUserListDelete.RowPostPaint += new DataGridViewRowPostPaintEventHandler(UiSetting.dgv_RowPostPaint);
            // DataBindingComplete is hooked before the first bind so that the column set-up also
            // runs for the initial list.
            dgvUserListAdd.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(dgvUser_DataBindingComplete);
            dgvUserListPower.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(dgvUser_DataBindingComplete);
            dgvUserListDelete.DataBindingComplete += new DataGridViewBindingCompleteEventHandler(dgvUser_DataBindingComplete);

            // Only the add grid is filled here; the power and delete grids are filled when their
            // tab is selected.
            dgvUser_DataBind(dgvUserListAdd);
            LoadLetter();
            // The permission check boxes are built once; LoadUserPower later only changes their
            // Checked state.
            InitPowerCheckBox();
        }

        private void userManageFrm_Load(object sender, EventArgs e)
        {
            // Runs after the constructor, so the first list and the permission boxes already exist
            // when pages are removed.
            ValiUserPower();
            lblChanagePwdUsername.Text = LoginUser.GetLoginUser().GetUser().UserName;
        }
        /// <summary>
        /// ValiUserPower
        /// </summary>
        private void ValiUserPower()
        {
            //管理员权限
            bool isAdmin = "admin".Equals(LoginUser.GetLoginUser().GetUser().UserName.ToLower()) ? true : false;
            // The name is lower-cased before the compare, so "Admin" or "ADMIN" also counts as the
            // administrator.
            if (!isAdmin)
            {
                // Tab page keys are matched without regard to case, so "tpAdduser" finds the page
                // named tpAddUser; after these three removals only tpChangePwd is left.
                tabControl1.TabPages.RemoveByKey("tpAdduser");
                tabControl1.TabPages.RemoveByKey("tpUserPower");
                tabControl1.TabPages.RemoveByKey("tpDeleteUser");
                // On Mono the page left after removing the selected ones stays hidden until shown.
                tpChangePwd.Show();
            }
        }
        /// <summary>
        /// LoadLetter
        /// </summary>
        private void LoadLetter()
        {

            // Each designer caption is replaced by a string from BLL.LoadXML; the trailing comment
            // gives the default title.
            this.Text = BLL.LoadXML.UiFrm_UserManageFrmFrmTitle;//"用户管理";
            tpAddUser.Text = BLL.LoadXML.UiTp_TpAddUser;
            // The outer add page and its inner add tab share one caption.
            tabpAdduser.Text = BLL.LoadXML.UiTp_TpAddUser;
            tabpEditUser.Text = BLL.LoadXML.UiTp_TpEditUser;


            tpUserPower.Text = BLL.LoadXML.UiTp_TpUserPower;
            // Each group box repeats the caption of the page it sits on.
            gbUserPower.Text = BLL.LoadXML.UiTp_TpUserPower;
            tpDeleteUser.Text = BLL.LoadXML.UiTp_TpDeleteUser;
            gbDeleteUser.Text = BLL.LoadXML.UiTp_TpDeleteUser;
            tpChangePwd.Text = BLL.LoadXML.UiTp_TpChanageUserPwd;
            gbChanagePwd.Text = BLL.LoadXML.UiTp_TpChanageUserPwd;


            lblUserName.Text = BLL.LoadXML.UiLbl_UserName;
            lblEditUserName.Text = BLL.LoadXML.UiLbl_UserName;
            lblEditPwd1.Text = BLL.LoadXML.UiLbl_UserPwd;
            lblEditPwd2.Text = BLL.LoadXML.UiLbl_ConfirmPwd;
            lblPwd1.Text = BLL.LoadXML.UiLbl_UserPwd;
            lblPwd2.Text = BLL.LoadXML.UiLbl_ConfirmPwd;

            btnAdd.Text = BLL.LoadXML.UiBtn_Add;
            btnEditUserUpdate.Text = BLL.LoadXML.UiBtn_Save;
            btnEditUserClear.Text = BLL.LoadXML.UiBtn_Resume;
            btnClear.Text = BLL.LoadXML.UiBtn_Clear;

            lblSelectUser.Text = BLL.LoadXML.UiLbl_SelectUser;
            // The first deletion option joins two strings on separate lines.
            rdoDeleteUser1.Text = BLL.LoadXML.UiRdo_DeleteUser0 + "\n" + BLL.LoadXML.UiRdo_DeleteUser1;
            rdoDeleteUser2.Text = BLL.LoadXML.UiRdo_DeleteUser2;
            rdoDeleteUser3.Text = BLL.LoadXML.UiRdo_DeleteUser3;
            btnDeleteUser.Text = BLL.LoadXML.UiBtn_Del;


            lblCurrentUser.Text = BLL.LoadXML.UiLbl_CurrentUser;
            lblChanagePwdOld.Text = BLL.LoadXML.UiLbl_PristinePwd;
            lblChanagePwdNew1.Text = BLL.LoadXML.UiLbl_NewPwd;
            lblChanagePwdNew2.Text = BLL.LoadXML.UiLbl_NewPwd2;
            // The same save caption is reused by the edit, password and permission buttons.
            btnChanagePwdSave.Text = BLL.LoadXML.UiBtn_Save;
            btnChanagePwdCancel.Text = BLL.LoadXML.UiBtn_Cancel;

            btnSaveUserPower.Text = BLL.LoadXML.UiBtn_Save;



        }


        //*********************用户权限相关*******************************
        /// <summary>
        /// InitPowerCheckBox
        /// </summary>
        private void InitPowerCheckBox()
        {

            // No permissions, whether null or empty, means no boxes are made and the group box
            // holds only the save button.
            List<brareto_Popedom> polist = new ScaleDataGather.BLL.brareto_Popedom().GetModelList("");
            if (polist == null || polist.Count == 0)
                return;
            for (int i = 0; i < polist.Count; i++)
            {
                CheckBox b = new CheckBox();
                // Each box gets its own bold 12-point font.
                b.Font = new Font("宋体", 12F, FontStyle.Bold);
                // The Tag holds the PopedomID that LoadUserPower and UpdateUserPower use to key
                // each permission.
                b.Tag = polist[i].PopedomID;
                b.Text = polist[i].PopedomDesc;
                // Two columns by parity: i=0 goes to (20,20), i=1 to (180,20), i=2 to (20,44), i=3
                // to (180,44).
                if (i % 2 == 0)
                {
                    b.Location = new Point(LocationLeft.X, LocationLeft.Y + i * Hight);
                }
                else
                {
                    b.Location = new Point(LocationRight.X, LocationRight.Y + (i - 1) * Hight);
                }

                // Added beside btnSaveUserPower; the loops below tell them apart by type name.
                gbUserPower.Controls.Add(b);
            }

        }
        /// <summary>
        /// 加载用户对应权限
        /// </summary>
        /// <param name="username"></param>
        private void LoadUserPower(string username)
        {
            // Only children whose type name is "checkbox" are touched, so the save button is
            // skipped; each box costs one query.
            foreach (Control c in gbUserPower.Controls)
            {
                if (c.GetType().Name.ToLower().Equals("checkbox"))
                {
                    CheckBox cb = (CheckBox)c;
                    // Single quotes in the name are doubled so the SQL literal stays intact; a
                    // null name becomes an empty string.
                    List<brareto_UserPower> powerlist = new ScaleDataGather.BLL.brareto_UserPower().GetModelList(" UserName= '" + (username ?? "").Replace("'", "''") + "' and   PopedomID=" + cb.Tag.ToString());
                    if (powerlist == null || powerlist.Count == 0)
                    {
                        // No stored row for this user and permission leaves the box unchecked.
                        cb.Checked = false;
                    }
                    else
                    {
                        // When rows exist, only the first one's IsActive decides the box.
                        cb.Checked = powerlist[0].IsActive;
                    }

                }

            }
        }
        /// <summary>
        /// UpdateUserPower
        /// </summary>
        /// <param name="username"></param>
        private void UpdateUserPower(string username)
        {
            // One BLL object is reused for every box.
            ScaleDataGather.BLL.brareto_UserPower up = new ScaleDataGather.BLL.brareto_UserPower();
            brareto_UserPower userpower = null;
            foreach (Control c in gbUserPower.Controls)
            {
                if (c.GetType().Name.ToLower().Equals("checkbox"))
                {
                    CheckBox cb = (CheckBox)c;
                    // A new record per box, so each InsertOrUpdate call gets its own object.
                    userpower = new brareto_UserPower();
                    userpower.UserName = username;
                    userpower.PopedomID = Convert.ToInt32(cb.Tag);
                    // Unchecked boxes are written too, with IsActive false, so clearing a box
                    // withdraws a stored permission.
                    userpower.IsActive = cb.Checked;
                    // The time is fetched from brareto_BasicSettings once per box.
                    userpower.UpdateTime = new ScaleDataGather.BLL.brareto_BasicSettings().GetDateTime();

                    // Every permission box yields one write for this user; boxes written before an
                    // exception stay written.
                    up.InsertOrUpdate(userpower);

                }

            }

        }

        /// <summary>
        /// dgvUserListPower_SelectionChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvUserListPower_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // With no current row CurrentRow is null, and the exception is handled in the
                // catch.
                int rowindex = dgvUserListPower.CurrentRow.Index;
                // The name kept in the group box Tag is the user btnSaveUserPower_Click saves for.
                gbUserPower.Tag = dgvUserListPower.Rows[rowindex].Cells["UserName"].Value;

                LoadUserPower(dgvUserListPower.Rows[rowindex].Cells["UserName"].Value.ToString());
            }
            catch
            {
                // With the Tag cleared, a later save throws on Tag.ToString and shows the
                // save-error message.
                gbUserPower.Tag = null;
            }
        }
        /// <summary>
        /// btnSaveUserPower
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnSaveUserPower_Click(object sender, EventArgs e)
        {
            try
            {
                // A null Tag or any failure while writing ends in the catch and shows the error
                // message instead of success.
                UpdateUserPower(gbUserPower.Tag.ToString());
                MessageBox.Show(ScaleDataGather.BLL.LoadXML.UiMsg_MsgUserPowerSaveSuccess,BLL.LoadXML.UiMsg_MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception)
            {
                MessageBox.Show(ScaleDataGather.BLL.LoadXML.UiMsg_MsgUserPowerSaveError,BLL.LoadXML.UiMsg_MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        //*******************用户权限相关结束******************************


        /// <summary>
        /// txtUserName_TextChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtUserName_TextChanged(object sender, EventArgs e)
        {
            // Runs on every keystroke with the trimmed name; a non-empty message here blocks
            // btnAdd_Click.
            if (new ScaleDataGather.BLL.brareto_User().Exists(txtUserName.Text.Trim()))
            {
                lblUserNameVali.Text = BLL.LoadXML.UiMsg_MsgUserNameIsExists;
            }
            else
            {
                lblUserNameVali.Text = "";
            }
        }

        /// <summary>
        /// txtPwd1_TextChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtPwd1_TextChanged(object sender, EventArgs e)
        {

            // Trimmed length under 6 is too short: " abc12 " trims to 5 characters and gets the
            // message.
            if (6 > txtPwd1.Text.Trim().Length)
            {

                lblUserPwd1Vali.Text = BLL.LoadXML.UiMsg_MsgPwdLengthShortness;
            }
            else
            {
                lblUserPwd1Vali.Text = "";
            }
            // A confirmation already typed is checked again against the changed password.
            if (txtPwd2.Text.Length > 0)
                txtPwd2_TextChanged(sender, e);
        }
        /// <summary>
        /// txtPwd2_TextChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void txtPwd2_TextChanged(object sender, EventArgs e)
        {
            // Compares the trimmed texts with letter case, so "Abc123" and "abc123" are shown as
            // different here.
            if (txtPwd1.Text.Trim().Equals(txtPwd2.Text.Trim()))
            {
                lblUserPwd2Vali.Text = "";
            }
            else
            {
                lblUserPwd2Vali.Text = BLL.LoadXML.UiMsg_MsgPwdNotSame;
            }
        }
        /// <summary>
        /// btnClear_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnClear_Click(object sender, EventArgs e)
        {
            // Setting each text raises its TextChanged handler, which may write a message, such as
            // the length message for an empty password.
            txtUserName.Text = "";

            txtPwd1.Text = "";
            txtPwd2.Text = "";

            // The labels are cleared after the texts for that reason; in the other order the
            // handlers' messages would remain.
            lblUserNameVali.Text = "";

            lblUserPwd1Vali.Text = "";
            lblUserPwd2Vali.Text = "";

        }
        /// <summary>
        /// btnAdd_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            // & binds tighter than &&, so this reads a && (b & c) && (d & e) && f: a non-empty
            // name with no message, a password of 6 or more with no message, and a non-empty
            // confirmation with no mismatch message must all hold.
            if (txtUserName.Text.Trim().Length > 0 && lblUserNameVali.Text.Length == 0
               & txtPwd1.Text.Trim().Length >= 6 && lblUserPwd1Vali.Text.Length == 0
               & txtPwd2.Text.Length > 0 && lblUserPwd2Vali.Text.Length == 0)
            {
                brareto_User user = new ScaleDataGather.Model.brareto_User();
                user.UserName = txtUserName.Text.Trim();
                // The confirmation box is used; by this point it matches the password box.
                user.uPwd = DESEncrypt.Encrypt(txtPwd2.Text.Trim().ToLower());
                user.RegDate = new ScaleDataGather.BLL.brareto_BasicSettings().GetDateTime();
                new ScaleDataGather.BLL.brareto_User().Add(user);
                // Rebinding makes the new user show in the list.
                dgvUser_DataBind(dgvUserListAdd);
                // PerformClick runs btnClear_Click, emptying the fields and their messages.
                btnClear.PerformClick();
            }
            else
            {
                // One general error is shown; the red labels already tell which field failed.
                MessageBox.Show(BLL.LoadXML.UiMsg_MsgImportErr, BLL.LoadXML.UiMsg_MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// dgvUserListDelete_SelectionChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvUserListDelete_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                int rowindex = dgvUserListDelete.CurrentRow.Index;
                // The label text is the user that btnDeleteUser_Click deletes.
                lblDeleteUserName.Text = dgvUserListDelete.Rows[rowindex].Cells["UserName"].Value.ToString();
            }
            catch
            {
                // An empty label marks "no user selected" for btnDeleteUser_Click.
                lblDeleteUserName.Text = "";
            }
        }
        /// <summary>
        /// btnDeleteUser_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDeleteUser_Click(object sender, EventArgs e)
        {
            // With no selected user the click does nothing, without any message.
            if ("".Equals(lblDeleteUserName.Text))
                return;
            // Confirmation is asked before checking whether a deletion way is picked.
            if (DialogResult.Cancel == MessageBox.Show(BLL.LoadXML.UiMsg_MsgAffirmDeleteUser, BLL.LoadXML.UiMsg_MsgTitle, MessageBoxButtons.OKCancel, MessageBoxIcon.Warning))
                return;
            // 0 means none of the three options is checked.
            if (rdoCheck() == 0)
            {
                MessageBox.Show(BLL.LoadXML.UiMsg_MsgDeleteType, BLL.LoadXML.UiMsg_MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                return;
            }
            switch (rdoCheck())
            {
                case 1:
                    // HasCount gives the user's slips in brareto_Forms; the account is deleted
                    // only when that count is 0.
                    if (new ScaleDataGather.BLL.brareto_Forms().HasCount(lblDeleteUserName.Text) == 0)
                    {
                        new ScaleDataGather.BLL.brareto_User().Delete(lblDeleteUserName.Text);
                    }
                    else
                    {
                        // The user has slips, so this way deletes nothing: another way must be chosen.
                        MessageBox.Show(BLL.LoadXML.UiMsg_MsgDeleteType, BLL.LoadXML.UiMsg_MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    }
                    break;
                case 2:
                    new ScaleDataGather.BLL.brareto_User().DeleteUserRegInfo(lblDeleteUserName.Text);
                    break;
                case 3:
                    // This is the option the designer captions as removing the user's slip data
                    // too.
                    new ScaleDataGather.BLL.brareto_User().DeleteUserALLInfo(lblDeleteUserName.Text);
                    break;
                default:
                    MessageBox.Show(BLL.LoadXML.UiMsg_MsgDeleteType, BLL.LoadXML.UiMsg_MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    break;
            }
            // The list is rebound in every case, even when nothing was deleted; SelectionChanged
            // then refreshes the name label.
            dgvUser_DataBind(dgvUserListDelete);

        }
        /// <summary>
        /// rdoCheck
        /// </summary>
        /// <returns></returns>
        private int rdoCheck()
        {
            // The options share one group box, so at most one is checked; they are tested in order
            // 1, 2, 3.
            if (rdoDeleteUser1.Checked)
                return 1;
            if (rdoDeleteUser2.Checked)
                return 2;
            if (rdoDeleteUser3.Checked)
                return 3;

            return 0;

        }




        /// <summary>
        /// dgvUser_DataBind
        /// </summary>
        /// <param name="dgv"></param>
        public void dgvUser_DataBind(DataGridView dgv)
        {
            // The first table of the full user list becomes the source; setting it raises
            // DataBindingComplete.
            dgv.DataSource = new ScaleDataGather.BLL.brareto_User().GetList("").Tables[0];
        }
        /// <summary>
        /// Mono builds a grid's columns again when it is first shown, so they are set each time
        /// the grid has bound.
        /// </summary>
        private void dgvUser_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            DataGridView dgv = (DataGridView)sender;
            // Each name must be a column returned by GetList, or the indexer throws; only UserName
            // stays visible.
            dgv.Columns["ID"].Visible = false;
            dgv.Columns["UserName"].HeaderText = BLL.LoadXML.UiLbl_UserName;
            dgv.Columns["uPwd"].Visible = false;
            dgv.Columns["RegDate"].Visible = false;
            dgv.Columns["LastLogin"].Visible = false;
            dgv.Columns["IsLogin"].Visible = false;
        }
        /// <summary>
        /// tabControl1_SelectedIndexChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void tabControl1_SelectedIndexChanged(object sender, EventArgs e)
        {

            // Cases go by tab position, which matches pages only while all four pages exist; for a
            // non-admin the password page is at index 0.
            switch (tabControl1.SelectedIndex)
            {
                case 0:
                    dgvUser_DataBind(dgvUserListAdd);
                    break;
                case 1:
                    dgvUser_DataBind(dgvUserListPower);
                    break;
                case 2:
                    dgvUser_DataBind(dgvUserListDelete);
                    break;
                default:
                    // Refreshes the name shown on the password page from the login user.
                    lblChanagePwdUsername.Text = LoginUser.GetLoginUser().GetUser().UserName;
                    break;
            }
        }
        /// <summary>
        /// 取消操作
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDeleteExit_Click(object sender, EventArgs e)
        {
            // Wired to the password page's cancel button; it only empties the three password
            // boxes.
            txtChanagePwdOld.Text = "";
            txtChanagePwdNew1.Text = "";
            txtChanagePwdNew2.Text = "";
        }




        //*******************修改用户密码相关******************************
        /// <summary>
        /// btnChanagePwdSave_Click
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnChanagePwdSave_Click(object sender, EventArgs e)
        {
            // When validation fails, its message has already been shown and nothing is saved.
            if (ChanagePwdVaili())
            {
                //得到用户
                LoginUser.GetLoginUser().SetUser(new ScaleDataGather.BLL.brareto_User().GetModel(LoginUser.GetLoginUser().GetUser().UserName));
                //检查旧密码是否正确
                if (LoginUser.GetLoginUser().GetUser().uPwd.Equals(DESEncrypt.Encrypt(txtChanagePwdOld.Text.Trim().ToLower())))
                {
                    // The shared login user was just reloaded from brareto_User, so the old
                    // password was checked against the stored value; the new one is set on that
                    // same object, which changes the in-memory login user as well.
                    LoginUser.GetLoginUser().GetUser().uPwd = DESEncrypt.Encrypt(txtChanagePwdNew2.Text.Trim().ToLower());

                    // The whole user record is written back.
                    new ScaleDataGather.BLL.brareto_User().Update(LoginUser.GetLoginUser().GetUser());
                    MessageBox.Show(BLL.LoadXML.UiMsg_MsgPwdChanageSuccess, BLL.LoadXML.UiMsg_MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
                    // The boxes are emptied only after a successful change.
                    txtChanagePwdOld.Text = "";
                    txtChanagePwdNew1.Text = "";
                    txtChanagePwdNew2.Text = "";
                }
                else
                {
                    MessageBox.Show(BLL.LoadXML.UiMsg_MsgPristinePwdIsError, BLL.LoadXML.UiMsg_MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    // The old password is selected so it can be typed again at once.
                    txtChanagePwdOld.SelectAll();
                    txtChanagePwdOld.Focus();
                }
            }
        }
        /// <summary>
        /// ChanagePwdVaili
        /// </summary>
        /// <returns></returns>
        private bool ChanagePwdVaili()
        {
            // Checks run in order; the first to fail shows its message, moves focus and stops.
            if (txtChanagePwdOld.Text.Trim().Length == 0)
            {
                MessageBox.Show(BLL.LoadXML.UiMsg_MsgPassWordIsEmpty, BLL.LoadXML.UiMsg_MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtChanagePwdOld.Focus();
                return false;
            }
            if (txtChanagePwdNew1.Text.Trim().Length < 6)
            {
                MessageBox.Show(BLL.LoadXML.UiMsg_MsgPwdLengthShortness, BLL.LoadXML.UiMsg_MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtChanagePwdNew1.Focus();
                txtChanagePwdNew1.SelectAll();
                return false;
            }
            // Compared lower-cased, the same way the password is stored.
            if (!txtChanagePwdNew1.Text.Trim().ToLower().Equals(txtChanagePwdNew2.Text.Trim().ToLower()))
            {
                MessageBox.Show(BLL.LoadXML.UiMsg_MsgPwdNotSame, BLL.LoadXML.UiMsg_MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // The mismatched confirmation is cleared and focus returns to the first
                // new-password box.
                txtChanagePwdNew2.Text = "";
                txtChanagePwdNew1.Focus();
                txtChanagePwdNew1.SelectAll();
                return false;
            }

            return true;
        }
        //*******************修改用户密码相关******************************

        /// <summary>
        /// dgvUserListAdd_SelectionChanged
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void dgvUserListAdd_SelectionChanged(object sender, EventArgs e)
        {
            try
            {
                // Acts only while the edit tab is shown; opening that tab alone does not fill the
                // name until the selection changes.
                if (tabControl2.SelectedTab.Name != "tabpEditUser")
                    return;
                int rowindex = dgvUserListAdd.CurrentRow.Index;
                txtEditUserName.Text = dgvUserListAdd.Rows[rowindex].Cells["UserName"].Value.ToString();
                // The Tag keeps the grid value that btnEditUserUpdate_Click uses to look up the
                // user.
                txtEditUserName.Tag = dgvUserListAdd.Rows[rowindex].Cells["UserName"].Value;
            }
            catch
            {
                // No current row leaves the name box empty.
                txtEditUserName.Text = "";
            }
        }

        private void btnEditUserClear_Click(object sender, EventArgs e)
        {
            txtEditUserPwd1.Text = "";
            txtEditUserPwd2.Text = "";
        }

        private void btnEditUserUpdate_Click(object sender, EventArgs e)
        {

            try
            {
                // A null Tag, when no user was ever picked, throws here and ends in the save-fail
                // message.
                brareto_User user = new ScaleDataGather.BLL.brareto_User().GetModel(txtEditUserName.Tag.ToString());

                // An empty first box keeps the stored password; only the name is written back.
                if (txtEditUserPwd1.Text.Length != 0)
                {
                    if (txtEditUserPwd1.Text.Trim().Length < 6)
                    {
                        MessageBox.Show(BLL.LoadXML.UiMsg_MsgPwdLengthShortness, BLL.LoadXML.UiMsg_MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        txtEditUserPwd1.Focus();
                        txtEditUserPwd1.SelectAll();
                        return;
                    }
                    if (!txtEditUserPwd1.Text.Trim().ToLower().Equals(txtEditUserPwd2.Text.Trim().ToLower()))
                    {
                        MessageBox.Show(BLL.LoadXML.UiMsg_MsgPwdNotSame, BLL.LoadXML.UiMsg_MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        txtEditUserPwd2.Text = "";
                        txtEditUserPwd1.Focus();
                        txtEditUserPwd1.SelectAll();
                        return;

                    }
                    // The confirmation box is used, equal to the first one after the check above.
                    user.uPwd = DESEncrypt.Encrypt(txtEditUserPwd2.Text.Trim().ToLower());

                }
                // The name comes from the read-only box, which holds the name picked in the grid.
                user.UserName = txtEditUserName.Text.Trim();
                new ScaleDataGather.BLL.brareto_User().Update(user);
                // The same success message is shown whether or not the password was changed.
                MessageBox.Show(BLL.LoadXML.UiMsg_MsgPwdChanageSuccess, BLL.LoadXML.UiMsg_MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            catch (Exception)
            {
                // Any exception, from the lookup or from Update, lands here and the confirmation
                // box is emptied.
                MessageBox.Show(BLL.LoadXML.UiMsg_MsgSaveFail, BLL.LoadXML.UiMsg_MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
                txtEditUserPwd1.Focus();
                txtEditUserPwd2.Text = "";
                txtEditUserPwd1.SelectAll();
            }
        }





    }
}
