/*
 * Collects search conditions for slips and runs the query. The period pickers, read-only goods and
 * supplier boxes and a user list feed btnOk_Click, which builds a SQL condition on the forms table
 * and fills DS through the BLL before closing with OK. The goods and supplier pickers leave the
 * chosen id in the box's Tag, and a null Tag means no condition. A failed query shows its message
 * and keeps the dialog open.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using ScaleDataGather.BLL;

namespace ScaleDataGather
{
    /// <summary>
    /// 单据查询：active slips by period, goods, supplier and operator. On OK, DS holds the result
    /// of brareto_Forms.GetList(0, …) with its 23 joined columns; formsManageFrm shows Tables[0].
    /// </summary>
    public class fromsQueryFrm : Form
    {
        /// <summary>
        /// Null until a search succeeds; the caller reads it after OK.
        /// </summary>
        public DataSet DS;

        private DateTimePicker dtpBegin, dtpEnd;
        private TextBox txtGoods, txtSupplier;
        private ComboBox cboUser;
        private Button btnOk, btnCancel;

        public fromsQueryFrm()
        {
            List<Model.brareto_InterfaceSetting> list = new BLL.brareto_InterfaceSetting().GetModelList("");
            dtpBegin = new DateTimePicker();
            dtpEnd = new DateTimePicker();
            dtpBegin.Format = dtpEnd.Format = DateTimePickerFormat.Custom;
            dtpBegin.CustomFormat = dtpEnd.CustomFormat = "yyyy-MM-dd HH:mm";
            // The period defaults from midnight of the date given by
            // brareto_BasicSettings.GetDateTime up to that moment, e.g. 00:00 to 14:30 of the same
            // day.
            DateTime now = new BLL.brareto_BasicSettings().GetDateTime();
            dtpBegin.Value = now.Date;
            dtpEnd.Value = now;
            txtGoods = new TextBox();
            txtSupplier = new TextBox();
            txtGoods.ReadOnly = txtSupplier.ReadOnly = true;
            txtGoods.Click += new EventHandler(txtGoods_Click);
            txtSupplier.Click += new EventHandler(txtSupplier_Click);
            cboUser = new ComboBox();
            cboUser.DropDownStyle = ComboBoxStyle.DropDownList;
            // The blank first entry, selected below, stands for any user.
            cboUser.Items.Add("");
            string[] users = new BLL.brareto_User().GetUserName();
            if (users != null) cboUser.Items.AddRange(users);
            cboUser.SelectedIndex = 0;
            btnOk = new Button();
            btnCancel = new Button();
            btnOk.Click += new EventHandler(btnOk_Click);
            btnCancel.DialogResult = DialogResult.Cancel;

            TableLayoutPanel table = new TableLayoutPanel();
            table.Dock = DockStyle.Fill;
            table.ColumnCount = 2;
            // Interface-settings entries 0, 7 and 8 caption goods, supplier and user; captions and
            // inputs are parallel arrays.
            string[] captions = { LoadXML.UiFrm_BeginTime, LoadXML.UiFrm_EndTime, list[0].NewDesc, list[7].NewDesc, list[8].NewDesc };
            Control[] inputs = { dtpBegin, dtpEnd, txtGoods, txtSupplier, cboUser };
            for (int i = 0; i < inputs.Length; i++)
            {
                Label lbl = new Label();
                lbl.AutoSize = true;
                lbl.Text = captions[i];
                inputs[i].Width = 180;
                table.Controls.Add(lbl, 0, i);
                table.Controls.Add(inputs[i], 1, i);
            }
            // The two buttons fill the row after the last input, row 5.
            table.Controls.Add(btnOk, 0, inputs.Length);
            table.Controls.Add(btnCancel, 1, inputs.Length);
            this.Controls.Add(table);
            this.AcceptButton = btnOk;
            this.CancelButton = btnCancel;
            this.Name = "fromsQueryFrm";
            this.Text = LoadXML.UiBtn_Search;
            this.ClientSize = new Size(320, 200);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            btnOk.Text = LoadXML.UiBtn_Search;
            btnCancel.Text = LoadXML.UiBtn_Cancel;
        }

        /// <summary>
        /// A cancelled pick clears the goods condition.
        /// </summary>
        private void txtGoods_Click(object sender, EventArgs e)
        {
            goodsFrm frm = new goodsFrm();
            bool ok = DialogResult.OK == frm.ShowDialog();
            // The object cast gives both branches one type, so the id is boxed into the Tag.
            txtGoods.Tag = ok ? (object)frm.Goods.GoodsID : null;
            txtGoods.Text = ok ? frm.Goods.GoodsDesc : "";
        }

        /// <summary>
        /// A cancelled pick clears the supplier condition.
        /// </summary>
        private void txtSupplier_Click(object sender, EventArgs e)
        {
            supplierFrm frm = new supplierFrm();
            bool ok = DialogResult.OK == frm.ShowDialog();
            txtSupplier.Tag = ok ? (object)frm.Supplier.SupplierID : null;
            txtSupplier.Text = ok ? frm.Supplier.Supplier : "";
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // The pickers show minutes only, so the range runs from second 00 of the start minute
            // to second 59 of the end minute: an end of 14:30 takes rows up to 14:30:59.
            try
            {
                // The forms table is aliased A in GetList; the goods and supplier ids are ints
                // from the pickers, the user name has its quotes doubled.
                string where = "(A.isactive =1 or A.isactive =-1)"
                    + " and A.CreateTime >= '" + dtpBegin.Value.ToString("yyyy-MM-dd HH:mm:00") + "'"
                    + " and A.CreateTime <= '" + dtpEnd.Value.ToString("yyyy-MM-dd HH:mm:59") + "'";
                // Each optional condition is appended with and, so empty boxes and the blank user
                // leave just the base condition and period.
                if (txtGoods.Tag != null) where += " and A.GoodsID =" + (int)txtGoods.Tag;
                if (txtSupplier.Tag != null) where += " and A.SupplierID =" + (int)txtSupplier.Tag;
                // The blank list entry gives empty Text, which skips the user condition.
                if (cboUser.Text.Length > 0) where += " and A.UserName ='" + cboUser.Text.Replace("'", "''") + "'";
                DS = new BLL.brareto_Forms().GetList(0, where, "CreateTime desc");
                // The dialog closes with OK only after DS is filled.
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, LoadXML.UiMsg_MsgTitle);
            }
        }
    }
}
