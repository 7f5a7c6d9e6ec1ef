namespace ScaleDataGather
{
    partial class userManageFrm
    {
        /// <summary>
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(userManageFrm));
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tpAddUser = new System.Windows.Forms.TabPage();
            this.tabControl2 = new System.Windows.Forms.TabControl();
            this.tabpAdduser = new System.Windows.Forms.TabPage();
            this.lblUserPwd2Vali = new System.Windows.Forms.Label();
            this.btnAdd = new System.Windows.Forms.Button();
            this.lblUserPwd1Vali = new System.Windows.Forms.Label();
            this.lblUserName = new System.Windows.Forms.Label();
            this.lblUserNameVali = new System.Windows.Forms.Label();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.btnClear = new System.Windows.Forms.Button();
            this.lblPwd1 = new System.Windows.Forms.Label();
            this.txtPwd1 = new System.Windows.Forms.TextBox();
            this.txtPwd2 = new System.Windows.Forms.TextBox();
            this.lblPwd2 = new System.Windows.Forms.Label();
            this.tabpEditUser = new System.Windows.Forms.TabPage();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.btnEditUserClear = new System.Windows.Forms.Button();
            this.btnEditUserUpdate = new System.Windows.Forms.Button();
            this.txtEditUserPwd2 = new System.Windows.Forms.TextBox();
            this.lblEditPwd2 = new System.Windows.Forms.Label();
            this.txtEditUserPwd1 = new System.Windows.Forms.TextBox();
            this.lblEditPwd1 = new System.Windows.Forms.Label();
            this.txtEditUserName = new System.Windows.Forms.TextBox();
            this.lblEditUserName = new System.Windows.Forms.Label();
            this.dgvUserListAdd = new System.Windows.Forms.DataGridView();
            this.tpUserPower = new System.Windows.Forms.TabPage();
            this.gbUserPower = new System.Windows.Forms.GroupBox();
            this.btnSaveUserPower = new System.Windows.Forms.Button();
            this.dgvUserListPower = new System.Windows.Forms.DataGridView();
            this.tpDeleteUser = new System.Windows.Forms.TabPage();
            this.gbDeleteUser = new System.Windows.Forms.GroupBox();
            this.rdoDeleteUser3 = new System.Windows.Forms.RadioButton();
            this.rdoDeleteUser2 = new System.Windows.Forms.RadioButton();
            this.rdoDeleteUser1 = new System.Windows.Forms.RadioButton();
            this.lblDeleteUserName = new System.Windows.Forms.Label();
            this.lblSelectUser = new System.Windows.Forms.Label();
            this.btnDeleteUser = new System.Windows.Forms.Button();
            this.dgvUserListDelete = new System.Windows.Forms.DataGridView();
            this.tpChangePwd = new System.Windows.Forms.TabPage();
            this.gbChanagePwd = new System.Windows.Forms.GroupBox();
            this.btnChanagePwdCancel = new System.Windows.Forms.Button();
            this.btnChanagePwdSave = new System.Windows.Forms.Button();
            this.txtChanagePwdNew2 = new System.Windows.Forms.TextBox();
            this.txtChanagePwdNew1 = new System.Windows.Forms.TextBox();
            this.txtChanagePwdOld = new System.Windows.Forms.TextBox();
            this.lblChanagePwdNew2 = new System.Windows.Forms.Label();
            this.lblChanagePwdNew1 = new System.Windows.Forms.Label();
            this.lblChanagePwdOld = new System.Windows.Forms.Label();
            this.lblChanagePwdUsername = new System.Windows.Forms.Label();
            this.lblCurrentUser = new System.Windows.Forms.Label();
            this.tabControl1.SuspendLayout();
            this.tpAddUser.SuspendLayout();
            this.tabControl2.SuspendLayout();
            this.tabpAdduser.SuspendLayout();
            this.tabpEditUser.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUserListAdd)).BeginInit();
            this.tpUserPower.SuspendLayout();
            this.gbUserPower.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUserListPower)).BeginInit();
            this.tpDeleteUser.SuspendLayout();
            this.gbDeleteUser.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUserListDelete)).BeginInit();
            this.tpChangePwd.SuspendLayout();
            this.gbChanagePwd.SuspendLayout();
            this.SuspendLayout();
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tpAddUser);
            this.tabControl1.Controls.Add(this.tpUserPower);
            this.tabControl1.Controls.Add(this.tpDeleteUser);
            this.tabControl1.Controls.Add(this.tpChangePwd);
            this.tabControl1.ItemSize = new System.Drawing.Size(60, 25);
            this.tabControl1.Location = new System.Drawing.Point(10, 12);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(600, 337);
            this.tabControl1.TabIndex = 0;
            this.tabControl1.SelectedIndexChanged += new System.EventHandler(this.tabControl1_SelectedIndexChanged);
            // 
            // tpAddUser
            // 
            this.tpAddUser.Controls.Add(this.tabControl2);
            this.tpAddUser.Controls.Add(this.dgvUserListAdd);
            this.tpAddUser.Location = new System.Drawing.Point(4, 29);
            this.tpAddUser.Name = "tpAddUser";
            this.tpAddUser.Padding = new System.Windows.Forms.Padding(3);
            this.tpAddUser.Size = new System.Drawing.Size(592, 304);
            this.tpAddUser.TabIndex = 0;
            this.tpAddUser.Text = "添加用户";
            this.tpAddUser.UseVisualStyleBackColor = true;
            // 
            // tabControl2
            // 
            this.tabControl2.Controls.Add(this.tabpAdduser);
            this.tabControl2.Controls.Add(this.tabpEditUser);
            this.tabControl2.ItemSize = new System.Drawing.Size(60, 20);
            this.tabControl2.Location = new System.Drawing.Point(211, 6);
            this.tabControl2.Name = "tabControl2";
            this.tabControl2.SelectedIndex = 0;
            this.tabControl2.Size = new System.Drawing.Size(375, 296);
            this.tabControl2.TabIndex = 2;
            // 
            // tabpAdduser
            // 
            this.tabpAdduser.Controls.Add(this.lblUserPwd2Vali);
            this.tabpAdduser.Controls.Add(this.btnAdd);
            this.tabpAdduser.Controls.Add(this.lblUserPwd1Vali);
            this.tabpAdduser.Controls.Add(this.lblUserName);
            this.tabpAdduser.Controls.Add(this.lblUserNameVali);
            this.tabpAdduser.Controls.Add(this.txtUserName);
            this.tabpAdduser.Controls.Add(this.btnClear);
            this.tabpAdduser.Controls.Add(this.lblPwd1);
            this.tabpAdduser.Controls.Add(this.txtPwd1);
            this.tabpAdduser.Controls.Add(this.txtPwd2);
            this.tabpAdduser.Controls.Add(this.lblPwd2);
            this.tabpAdduser.Location = new System.Drawing.Point(4, 24);
            this.tabpAdduser.Name = "tabpAdduser";
            this.tabpAdduser.Padding = new System.Windows.Forms.Padding(3);
            this.tabpAdduser.Size = new System.Drawing.Size(367, 268);
            this.tabpAdduser.TabIndex = 0;
            this.tabpAdduser.Text = "添加用户";
            this.tabpAdduser.UseVisualStyleBackColor = true;
            // 
            // lblUserPwd2Vali
            // 
            this.lblUserPwd2Vali.AutoSize = true;
            this.lblUserPwd2Vali.ForeColor = System.Drawing.Color.Red;
            this.lblUserPwd2Vali.Location = new System.Drawing.Point(141, 170);
            this.lblUserPwd2Vali.Name = "lblUserPwd2Vali";
            this.lblUserPwd2Vali.Size = new System.Drawing.Size(0, 12);
            this.lblUserPwd2Vali.TabIndex = 5;
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(253, 195);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(75, 23);
            this.btnAdd.TabIndex = 3;
            this.btnAdd.Text = "添加";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // lblUserPwd1Vali
            // 
            this.lblUserPwd1Vali.AutoSize = true;
            this.lblUserPwd1Vali.ForeColor = System.Drawing.Color.Red;
            this.lblUserPwd1Vali.Location = new System.Drawing.Point(141, 125);
            this.lblUserPwd1Vali.Name = "lblUserPwd1Vali";
            this.lblUserPwd1Vali.Size = new System.Drawing.Size(0, 12);
            this.lblUserPwd1Vali.TabIndex = 5;
            // 
            // lblUserName
            // 
            this.lblUserName.AutoSize = true;
            this.lblUserName.Location = new System.Drawing.Point(49, 55);
            this.lblUserName.Name = "lblUserName";
            this.lblUserName.Size = new System.Drawing.Size(53, 12);
            this.lblUserName.TabIndex = 0;
            this.lblUserName.Text = "用户名：";
            // 
            // lblUserNameVali
            // 
            this.lblUserNameVali.AutoSize = true;
            this.lblUserNameVali.ForeColor = System.Drawing.Color.Red;
            this.lblUserNameVali.Location = new System.Drawing.Point(141, 77);
            this.lblUserNameVali.Name = "lblUserNameVali";
            this.lblUserNameVali.Size = new System.Drawing.Size(0, 12);
            this.lblUserNameVali.TabIndex = 4;
            // 
            // txtUserName
            // 
            this.txtUserName.Location = new System.Drawing.Point(151, 53);
            this.txtUserName.Name = "txtUserName";
            this.txtUserName.Size = new System.Drawing.Size(185, 21);
            this.txtUserName.TabIndex = 0;
            this.txtUserName.TextChanged += new System.EventHandler(this.txtUserName_TextChanged);
            // 
            // btnClear
            // 
            this.btnClear.Location = new System.Drawing.Point(143, 195);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new System.Drawing.Size(75, 23);
            this.btnClear.TabIndex = 4;
            this.btnClear.Text = "清空";
            this.btnClear.UseVisualStyleBackColor = true;
            this.btnClear.Click += new System.EventHandler(this.btnClear_Click);
            // 
            // lblPwd1
            // 
            this.lblPwd1.AutoSize = true;
            this.lblPwd1.Location = new System.Drawing.Point(49, 104);
            this.lblPwd1.Name = "lblPwd1";
            this.lblPwd1.Size = new System.Drawing.Size(53, 12);
            this.lblPwd1.TabIndex = 0;
            this.lblPwd1.Text = "密　码：";
            // 
            // txtPwd1
            // 
            this.txtPwd1.Location = new System.Drawing.Point(151, 101);
            this.txtPwd1.Name = "txtPwd1";
            this.txtPwd1.PasswordChar = '●';
            this.txtPwd1.Size = new System.Drawing.Size(185, 21);
            this.txtPwd1.TabIndex = 1;
            this.txtPwd1.TextChanged += new System.EventHandler(this.txtPwd1_TextChanged);
            // 
            // txtPwd2
            // 
            this.txtPwd2.Location = new System.Drawing.Point(151, 146);
            this.txtPwd2.Name = "txtPwd2";
            this.txtPwd2.PasswordChar = '●';
            this.txtPwd2.Size = new System.Drawing.Size(185, 21);
            this.txtPwd2.TabIndex = 2;
            this.txtPwd2.TextChanged += new System.EventHandler(this.txtPwd2_TextChanged);
            // 
            // lblPwd2
            // 
            this.lblPwd2.AutoSize = true;
            this.lblPwd2.Location = new System.Drawing.Point(49, 151);
            this.lblPwd2.Name = "lblPwd2";
            this.lblPwd2.Size = new System.Drawing.Size(65, 12);
            this.lblPwd2.TabIndex = 0;
            this.lblPwd2.Text = "确认密码：";
            // 
            // tabpEditUser
            // 
            this.tabpEditUser.Controls.Add(this.label1);
            this.tabpEditUser.Controls.Add(this.label2);
            this.tabpEditUser.Controls.Add(this.label3);
            this.tabpEditUser.Controls.Add(this.btnEditUserClear);
            this.tabpEditUser.Controls.Add(this.btnEditUserUpdate);
            this.tabpEditUser.Controls.Add(this.txtEditUserPwd2);
            this.tabpEditUser.Controls.Add(this.lblEditPwd2);
            this.tabpEditUser.Controls.Add(this.txtEditUserPwd1);
            this.tabpEditUser.Controls.Add(this.lblEditPwd1);
            this.tabpEditUser.Controls.Add(this.txtEditUserName);
            this.tabpEditUser.Controls.Add(this.lblEditUserName);
            this.tabpEditUser.Location = new System.Drawing.Point(4, 24);
            this.tabpEditUser.Name = "tabpEditUser";
            this.tabpEditUser.Padding = new System.Windows.Forms.Padding(3);
            this.tabpEditUser.Size = new System.Drawing.Size(367, 268);
            this.tabpEditUser.TabIndex = 1;
            this.tabpEditUser.Text = "修改用户";
            this.tabpEditUser.UseVisualStyleBackColor = true;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.ForeColor = System.Drawing.Color.Red;
            this.label1.Location = new System.Drawing.Point(141, 170);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(0, 12);
            this.label1.TabIndex = 14;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.ForeColor = System.Drawing.Color.Red;
            this.label2.Location = new System.Drawing.Point(141, 125);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(0, 12);
            this.label2.TabIndex = 15;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.ForeColor = System.Drawing.Color.Red;
            this.label3.Location = new System.Drawing.Point(141, 77);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(0, 12);
            this.label3.TabIndex = 13;
            // 
            // btnEditUserClear
            // 
            this.btnEditUserClear.Location = new System.Drawing.Point(143, 195);
            this.btnEditUserClear.Name = "btnEditUserClear";
            this.btnEditUserClear.Size = new System.Drawing.Size(75, 23);
            this.btnEditUserClear.TabIndex = 9;
            this.btnEditUserClear.Text = "重置";
            this.btnEditUserClear.UseVisualStyleBackColor = true;
            this.btnEditUserClear.Click += new System.EventHandler(this.btnEditUserClear_Click);
            // 
            // btnEditUserUpdate
            // 
            this.btnEditUserUpdate.Location = new System.Drawing.Point(253, 195);
            this.btnEditUserUpdate.Name = "btnEditUserUpdate";
            this.btnEditUserUpdate.Size = new System.Drawing.Size(75, 23);
            this.btnEditUserUpdate.TabIndex = 8;
            this.btnEditUserUpdate.Text = "修改";
            this.btnEditUserUpdate.UseVisualStyleBackColor = true;
            this.btnEditUserUpdate.Click += new System.EventHandler(this.btnEditUserUpdate_Click);
            // 
            // txtEditUserPwd2
            // 
            this.txtEditUserPwd2.Location = new System.Drawing.Point(151, 146);
            this.txtEditUserPwd2.Name = "txtEditUserPwd2";
            this.txtEditUserPwd2.PasswordChar = '●';
            this.txtEditUserPwd2.Size = new System.Drawing.Size(185, 21);
            this.txtEditUserPwd2.TabIndex = 7;
            // 
            // lblEditPwd2
            // 
            this.lblEditPwd2.AutoSize = true;
            this.lblEditPwd2.Location = new System.Drawing.Point(49, 151);
            this.lblEditPwd2.Name = "lblEditPwd2";
            this.lblEditPwd2.Size = new System.Drawing.Size(65, 12);
            this.lblEditPwd2.TabIndex = 7;
            this.lblEditPwd2.Text = "确认密码：";
            // 
            // txtEditUserPwd1
            // 
            this.txtEditUserPwd1.Location = new System.Drawing.Point(151, 101);
            this.txtEditUserPwd1.Name = "txtEditUserPwd1";
            this.txtEditUserPwd1.PasswordChar = '●';
            this.txtEditUserPwd1.Size = new System.Drawing.Size(185, 21);
            this.txtEditUserPwd1.TabIndex = 6;
            // 
            // lblEditPwd1
            // 
            this.lblEditPwd1.AutoSize = true;
            this.lblEditPwd1.Location = new System.Drawing.Point(49, 104);
            this.lblEditPwd1.Name = "lblEditPwd1";
            this.lblEditPwd1.Size = new System.Drawing.Size(53, 12);
            this.lblEditPwd1.TabIndex = 6;
            this.lblEditPwd1.Text = "密　码：";
            // 
            // txtEditUserName
            // 
            this.txtEditUserName.BackColor = System.Drawing.SystemColors.Window;
            this.txtEditUserName.Location = new System.Drawing.Point(151, 53);
            this.txtEditUserName.Name = "txtEditUserName";
            this.txtEditUserName.ReadOnly = true;
            this.txtEditUserName.Size = new System.Drawing.Size(185, 21);
            this.txtEditUserName.TabIndex = 5;
            // 
            // lblEditUserName
            // 
            this.lblEditUserName.AutoSize = true;
            this.lblEditUserName.Location = new System.Drawing.Point(49, 55);
            this.lblEditUserName.Name = "lblEditUserName";
            this.lblEditUserName.Size = new System.Drawing.Size(53, 12);
            this.lblEditUserName.TabIndex = 8;
            this.lblEditUserName.Text = "用户名：";
            // 
            // dgvUserListAdd
            // 
            this.dgvUserListAdd.AllowUserToAddRows = false;
            this.dgvUserListAdd.AllowUserToDeleteRows = false;
            this.dgvUserListAdd.AllowUserToOrderColumns = true;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dgvUserListAdd.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvUserListAdd.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvUserListAdd.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvUserListAdd.Location = new System.Drawing.Point(3, 6);
            this.dgvUserListAdd.MultiSelect = false;
            this.dgvUserListAdd.Name = "dgvUserListAdd";
            this.dgvUserListAdd.ReadOnly = true;
            this.dgvUserListAdd.RowTemplate.Height = 23;
            this.dgvUserListAdd.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvUserListAdd.Size = new System.Drawing.Size(202, 296);
            this.dgvUserListAdd.TabIndex = 0;
            this.dgvUserListAdd.SelectionChanged += new System.EventHandler(this.dgvUserListAdd_SelectionChanged);
            // 
            // tpUserPower
            // 
            this.tpUserPower.Controls.Add(this.gbUserPower);
            this.tpUserPower.Controls.Add(this.dgvUserListPower);
            this.tpUserPower.Location = new System.Drawing.Point(4, 29);
            this.tpUserPower.Name = "tpUserPower";
            this.tpUserPower.Padding = new System.Windows.Forms.Padding(3);
            this.tpUserPower.Size = new System.Drawing.Size(592, 304);
            this.tpUserPower.TabIndex = 1;
            this.tpUserPower.Text = "用户权限";
            this.tpUserPower.UseVisualStyleBackColor = true;
            // 
            // gbUserPower
            // 
            this.gbUserPower.Controls.Add(this.btnSaveUserPower);
            this.gbUserPower.Location = new System.Drawing.Point(220, 3);
            this.gbUserPower.Name = "gbUserPower";
            this.gbUserPower.Size = new System.Drawing.Size(369, 299);
            this.gbUserPower.TabIndex = 2;
            this.gbUserPower.TabStop = false;
            this.gbUserPower.Text = "用户权限1";
            // 
            // btnSaveUserPower
            // 
            this.btnSaveUserPower.Location = new System.Drawing.Point(272, 251);
            this.btnSaveUserPower.Name = "btnSaveUserPower";
            this.btnSaveUserPower.Size = new System.Drawing.Size(75, 23);
            this.btnSaveUserPower.TabIndex = 10;
            this.btnSaveUserPower.Text = "保存";
            this.btnSaveUserPower.UseVisualStyleBackColor = true;
            this.btnSaveUserPower.Click += new System.EventHandler(this.btnSaveUserPower_Click);
            // 
            // dgvUserListPower
            // 
            this.dgvUserListPower.AllowUserToAddRows = false;
            this.dgvUserListPower.AllowUserToDeleteRows = false;
            this.dgvUserListPower.AllowUserToOrderColumns = true;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dgvUserListPower.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvUserListPower.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvUserListPower.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvUserListPower.Location = new System.Drawing.Point(3, 6);
            this.dgvUserListPower.MultiSelect = false;
            this.dgvUserListPower.Name = "dgvUserListPower";
            this.dgvUserListPower.ReadOnly = true;
            this.dgvUserListPower.RowTemplate.Height = 23;
            this.dgvUserListPower.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvUserListPower.Size = new System.Drawing.Size(202, 296);
            this.dgvUserListPower.TabIndex = 1;
            this.dgvUserListPower.SelectionChanged += new System.EventHandler(this.dgvUserListPower_SelectionChanged);
            // 
            // tpDeleteUser
            // 
            this.tpDeleteUser.Controls.Add(this.gbDeleteUser);
            this.tpDeleteUser.Controls.Add(this.dgvUserListDelete);
            this.tpDeleteUser.Location = new System.Drawing.Point(4, 29);
            this.tpDeleteUser.Name = "tpDeleteUser";
            this.tpDeleteUser.Size = new System.Drawing.Size(592, 304);
            this.tpDeleteUser.TabIndex = 2;
            this.tpDeleteUser.Text = "删除用户";
            this.tpDeleteUser.UseVisualStyleBackColor = true;
            // 
            // gbDeleteUser
            // 
            this.gbDeleteUser.Controls.Add(this.rdoDeleteUser3);
            this.gbDeleteUser.Controls.Add(this.rdoDeleteUser2);
            this.gbDeleteUser.Controls.Add(this.rdoDeleteUser1);
            this.gbDeleteUser.Controls.Add(this.lblDeleteUserName);
            this.gbDeleteUser.Controls.Add(this.lblSelectUser);
            this.gbDeleteUser.Controls.Add(this.btnDeleteUser);
            this.gbDeleteUser.Location = new System.Drawing.Point(226, 14);
            this.gbDeleteUser.Name = "gbDeleteUser";
            this.gbDeleteUser.Size = new System.Drawing.Size(331, 275);
            this.gbDeleteUser.TabIndex = 2;
            this.gbDeleteUser.TabStop = false;
            this.gbDeleteUser.Text = "删除用户";
            // 
            // rdoDeleteUser3
            // 
            this.rdoDeleteUser3.AutoSize = true;
            this.rdoDeleteUser3.Location = new System.Drawing.Point(43, 103);
            this.rdoDeleteUser3.Name = "rdoDeleteUser3";
            this.rdoDeleteUser3.Size = new System.Drawing.Size(167, 40);
            this.rdoDeleteUser3.TabIndex = 31;
            this.rdoDeleteUser3.TabStop = true;
            this.rdoDeleteUser3.Text = "删除所有与用户相关信息！\r\n\r\n包括用户录入的秤单数据！";
            this.rdoDeleteUser3.UseVisualStyleBackColor = true;
            // 
            // rdoDeleteUser2
            // 
            this.rdoDeleteUser2.AutoSize = true;
            this.rdoDeleteUser2.Location = new System.Drawing.Point(43, 226);
            this.rdoDeleteUser2.Name = "rdoDeleteUser2";
            this.rdoDeleteUser2.Size = new System.Drawing.Size(167, 16);
            this.rdoDeleteUser2.TabIndex = 2;
            this.rdoDeleteUser2.TabStop = true;
            this.rdoDeleteUser2.Text = "只删除用户登录帐号信息！";
            this.rdoDeleteUser2.UseVisualStyleBackColor = true;
            this.rdoDeleteUser2.Visible = false;
            // 
            // rdoDeleteUser1
            // 
            this.rdoDeleteUser1.AutoSize = true;
            this.rdoDeleteUser1.Location = new System.Drawing.Point(42, 61);
            this.rdoDeleteUser1.Name = "rdoDeleteUser1";
            this.rdoDeleteUser1.Size = new System.Drawing.Size(227, 16);
            this.rdoDeleteUser1.TabIndex = 30;
            this.rdoDeleteUser1.TabStop = true;
            this.rdoDeleteUser1.Text = "如果用户有相关数据，则不进行删除！";
            this.rdoDeleteUser1.UseVisualStyleBackColor = true;
            // 
            // lblDeleteUserName
            // 
            this.lblDeleteUserName.AutoSize = true;
            this.lblDeleteUserName.ForeColor = System.Drawing.Color.Red;
            this.lblDeleteUserName.Location = new System.Drawing.Point(156, 28);
            this.lblDeleteUserName.Name = "lblDeleteUserName";
            this.lblDeleteUserName.Size = new System.Drawing.Size(41, 12);
            this.lblDeleteUserName.TabIndex = 3;
            this.lblDeleteUserName.Text = "用户名";
            // 
            // lblSelectUser
            // 
            this.lblSelectUser.AutoSize = true;
            this.lblSelectUser.Location = new System.Drawing.Point(40, 28);
            this.lblSelectUser.Name = "lblSelectUser";
            this.lblSelectUser.Size = new System.Drawing.Size(77, 12);
            this.lblSelectUser.TabIndex = 2;
            this.lblSelectUser.Text = "当前选定用户";
            // 
            // btnDeleteUser
            // 
            this.btnDeleteUser.Location = new System.Drawing.Point(43, 170);
            this.btnDeleteUser.Name = "btnDeleteUser";
            this.btnDeleteUser.Size = new System.Drawing.Size(75, 23);
            this.btnDeleteUser.TabIndex = 32;
            this.btnDeleteUser.Text = "删除";
            this.btnDeleteUser.UseVisualStyleBackColor = true;
            this.btnDeleteUser.Click += new System.EventHandler(this.btnDeleteUser_Click);
            // 
            // dgvUserListDelete
            // 
            this.dgvUserListDelete.AllowUserToAddRows = false;
            this.dgvUserListDelete.AllowUserToDeleteRows = false;
            this.dgvUserListDelete.AllowUserToOrderColumns = true;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            this.dgvUserListDelete.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle3;
            this.dgvUserListDelete.BackgroundColor = System.Drawing.SystemColors.Window;
            this.dgvUserListDelete.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvUserListDelete.Location = new System.Drawing.Point(3, 6);
            this.dgvUserListDelete.MultiSelect = false;
            this.dgvUserListDelete.Name = "dgvUserListDelete";
            this.dgvUserListDelete.ReadOnly = true;
            this.dgvUserListDelete.RowTemplate.Height = 23;
            this.dgvUserListDelete.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvUserListDelete.Size = new System.Drawing.Size(202, 296);
            this.dgvUserListDelete.TabIndex = 1;
            this.dgvUserListDelete.SelectionChanged += new System.EventHandler(this.dgvUserListDelete_SelectionChanged);
            // 
            // tpChangePwd
            // 
            this.tpChangePwd.Controls.Add(this.gbChanagePwd);
            this.tpChangePwd.Location = new System.Drawing.Point(4, 29);
            this.tpChangePwd.Name = "tpChangePwd";
            this.tpChangePwd.Size = new System.Drawing.Size(592, 304);
            this.tpChangePwd.TabIndex = 3;
            this.tpChangePwd.Text = "修改密码";
            this.tpChangePwd.UseVisualStyleBackColor = true;
            // 
            // gbChanagePwd
            // 
            this.gbChanagePwd.Controls.Add(this.btnChanagePwdCancel);
            this.gbChanagePwd.Controls.Add(this.btnChanagePwdSave);
            this.gbChanagePwd.Controls.Add(this.txtChanagePwdNew2);
            this.gbChanagePwd.Controls.Add(this.txtChanagePwdNew1);
            this.gbChanagePwd.Controls.Add(this.txtChanagePwdOld);
            this.gbChanagePwd.Controls.Add(this.lblChanagePwdNew2);
            this.gbChanagePwd.Controls.Add(this.lblChanagePwdNew1);
            this.gbChanagePwd.Controls.Add(this.lblChanagePwdOld);
            this.gbChanagePwd.Controls.Add(this.lblChanagePwdUsername);
            this.gbChanagePwd.Controls.Add(this.lblCurrentUser);
            this.gbChanagePwd.Location = new System.Drawing.Point(56, 24);
            this.gbChanagePwd.Name = "gbChanagePwd";
            this.gbChanagePwd.Size = new System.Drawing.Size(487, 237);
            this.gbChanagePwd.TabIndex = 0;
            this.gbChanagePwd.TabStop = false;
            this.gbChanagePwd.Text = "修改密码";
            // 
            // btnChanagePwdCancel
            // 
            this.btnChanagePwdCancel.Location = new System.Drawing.Point(281, 185);
            this.btnChanagePwdCancel.Name = "btnChanagePwdCancel";
            this.btnChanagePwdCancel.Size = new System.Drawing.Size(75, 23);
            this.btnChanagePwdCancel.TabIndex = 37;
            this.btnChanagePwdCancel.Text = "取消";
            this.btnChanagePwdCancel.UseVisualStyleBackColor = true;
            this.btnChanagePwdCancel.Click += new System.EventHandler(this.btnDeleteExit_Click);
            // 
            // btnChanagePwdSave
            // 
            this.btnChanagePwdSave.Location = new System.Drawing.Point(141, 185);
            this.btnChanagePwdSave.Name = "btnChanagePwdSave";
            this.btnChanagePwdSave.Size = new System.Drawing.Size(75, 23);
            this.btnChanagePwdSave.TabIndex = 36;
            this.btnChanagePwdSave.Text = "修改";
            this.btnChanagePwdSave.UseVisualStyleBackColor = true;
            this.btnChanagePwdSave.Click += new System.EventHandler(this.btnChanagePwdSave_Click);
            // 
            // txtChanagePwdNew2
            // 
            this.txtChanagePwdNew2.Location = new System.Drawing.Point(141, 140);
            this.txtChanagePwdNew2.Name = "txtChanagePwdNew2";
            this.txtChanagePwdNew2.PasswordChar = '●';
            this.txtChanagePwdNew2.Size = new System.Drawing.Size(215, 21);
            this.txtChanagePwdNew2.TabIndex = 35;
            // 
            // txtChanagePwdNew1
            // 
            this.txtChanagePwdNew1.Location = new System.Drawing.Point(141, 106);
            this.txtChanagePwdNew1.Name = "txtChanagePwdNew1";
            this.txtChanagePwdNew1.PasswordChar = '●';
            this.txtChanagePwdNew1.Size = new System.Drawing.Size(215, 21);
            this.txtChanagePwdNew1.TabIndex = 34;
            // 
            // txtChanagePwdOld
            // 
            this.txtChanagePwdOld.Location = new System.Drawing.Point(141, 65);
            this.txtChanagePwdOld.Name = "txtChanagePwdOld";
            this.txtChanagePwdOld.PasswordChar = '●';
            this.txtChanagePwdOld.Size = new System.Drawing.Size(215, 21);
            this.txtChanagePwdOld.TabIndex = 33;
            // 
            // lblChanagePwdNew2
            // 
            this.lblChanagePwdNew2.AutoSize = true;
            this.lblChanagePwdNew2.Location = new System.Drawing.Point(34, 143);
            this.lblChanagePwdNew2.Name = "lblChanagePwdNew2";
            this.lblChanagePwdNew2.Size = new System.Drawing.Size(65, 12);
            this.lblChanagePwdNew2.TabIndex = 4;
            this.lblChanagePwdNew2.Text = "确认新密码";
            // 
            // lblChanagePwdNew1
            // 
            this.lblChanagePwdNew1.AutoSize = true;
            this.lblChanagePwdNew1.Location = new System.Drawing.Point(32, 109);
            this.lblChanagePwdNew1.Name = "lblChanagePwdNew1";
            this.lblChanagePwdNew1.Size = new System.Drawing.Size(41, 12);
            this.lblChanagePwdNew1.TabIndex = 3;
            this.lblChanagePwdNew1.Text = "新密码";
            // 
            // lblChanagePwdOld
            // 
            this.lblChanagePwdOld.AutoSize = true;
            this.lblChanagePwdOld.Location = new System.Drawing.Point(32, 68);
            this.lblChanagePwdOld.Name = "lblChanagePwdOld";
            this.lblChanagePwdOld.Size = new System.Drawing.Size(53, 12);
            this.lblChanagePwdOld.TabIndex = 2;
            this.lblChanagePwdOld.Text = "原始密码";
            // 
            // lblChanagePwdUsername
            // 
            this.lblChanagePwdUsername.AutoSize = true;
            this.lblChanagePwdUsername.ForeColor = System.Drawing.Color.Red;
            this.lblChanagePwdUsername.Location = new System.Drawing.Point(139, 37);
            this.lblChanagePwdUsername.Name = "lblChanagePwdUsername";
            this.lblChanagePwdUsername.Size = new System.Drawing.Size(29, 12);
            this.lblChanagePwdUsername.TabIndex = 1;
            this.lblChanagePwdUsername.Text = "用户";
            // 
            // lblCurrentUser
            // 
            this.lblCurrentUser.AutoSize = true;
            this.lblCurrentUser.Location = new System.Drawing.Point(32, 37);
            this.lblCurrentUser.Name = "lblCurrentUser";
            this.lblCurrentUser.Size = new System.Drawing.Size(53, 12);
            this.lblCurrentUser.TabIndex = 0;
            this.lblCurrentUser.Text = "当前用户";
            // 
            // userManageFrm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(622, 357);
            this.Controls.Add(this.tabControl1);
            this.Font = new System.Drawing.Font("宋体", 9F);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "userManageFrm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "用户管理";
            this.Load += new System.EventHandler(this.userManageFrm_Load);
            this.tabControl1.ResumeLayout(false);
            this.tpAddUser.ResumeLayout(false);
            this.tabControl2.ResumeLayout(false);
            this.tabpAdduser.ResumeLayout(false);
            this.tabpAdduser.PerformLayout();
            this.tabpEditUser.ResumeLayout(false);
            this.tabpEditUser.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUserListAdd)).EndInit();
            this.tpUserPower.ResumeLayout(false);
            this.gbUserPower.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvUserListPower)).EndInit();
            this.tpDeleteUser.ResumeLayout(false);
            this.gbDeleteUser.ResumeLayout(false);
            this.gbDeleteUser.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvUserListDelete)).EndInit();
            this.tpChangePwd.ResumeLayout(false);
            this.gbChanagePwd.ResumeLayout(false);
            this.gbChanagePwd.PerformLayout();
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tpAddUser;
        private System.Windows.Forms.TabPage tpUserPower;
        private System.Windows.Forms.TabPage tpDeleteUser;
        private System.Windows.Forms.TabPage tpChangePwd;
        private System.Windows.Forms.DataGridView dgvUserListAdd;
        private System.Windows.Forms.Button btnClear;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.TextBox txtPwd2;
        private System.Windows.Forms.Label lblPwd2;
        private System.Windows.Forms.TextBox txtPwd1;
        private System.Windows.Forms.Label lblPwd1;
        private System.Windows.Forms.TextBox txtUserName;
        private System.Windows.Forms.Label lblUserName;
        private System.Windows.Forms.DataGridView dgvUserListPower;
        private System.Windows.Forms.DataGridView dgvUserListDelete;
        private System.Windows.Forms.GroupBox gbUserPower;
        private System.Windows.Forms.GroupBox gbDeleteUser;
        private System.Windows.Forms.Label lblUserNameVali;
        private System.Windows.Forms.Label lblUserPwd1Vali;
        private System.Windows.Forms.Label lblUserPwd2Vali;
        private System.Windows.Forms.Button btnDeleteUser;

        private System.Windows.Forms.Label lblDeleteUserName;
        private System.Windows.Forms.Label lblSelectUser;
        private System.Windows.Forms.RadioButton rdoDeleteUser3;
        private System.Windows.Forms.RadioButton rdoDeleteUser2;
        private System.Windows.Forms.RadioButton rdoDeleteUser1;
        private System.Windows.Forms.GroupBox gbChanagePwd;
        private System.Windows.Forms.Label lblCurrentUser;
        private System.Windows.Forms.Label lblChanagePwdUsername;
        private System.Windows.Forms.TextBox txtChanagePwdNew2;
        private System.Windows.Forms.TextBox txtChanagePwdNew1;
        private System.Windows.Forms.TextBox txtChanagePwdOld;
        private System.Windows.Forms.Label lblChanagePwdNew2;
        private System.Windows.Forms.Label lblChanagePwdNew1;
        private System.Windows.Forms.Label lblChanagePwdOld;
        private System.Windows.Forms.Button btnChanagePwdCancel;
        private System.Windows.Forms.Button btnChanagePwdSave;
        private System.Windows.Forms.Button btnSaveUserPower;
        private System.Windows.Forms.TabControl tabControl2;
        private System.Windows.Forms.TabPage tabpAdduser;
        private System.Windows.Forms.TabPage tabpEditUser;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Button btnEditUserClear;
        private System.Windows.Forms.Button btnEditUserUpdate;
        private System.Windows.Forms.TextBox txtEditUserPwd2;
        private System.Windows.Forms.Label lblEditPwd2;
        private System.Windows.Forms.TextBox txtEditUserPwd1;
        private System.Windows.Forms.Label lblEditPwd1;
        private System.Windows.Forms.TextBox txtEditUserName;
        private System.Windows.Forms.Label lblEditUserName;
    }
}
