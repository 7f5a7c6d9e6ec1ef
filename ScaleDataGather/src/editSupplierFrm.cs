/*
 * Edits one supplier in a fixed dialog. The caller assigns Supplier, whose setter keeps the model
 * and copies its four values into the boxes. Save then checks that the name is not blank, writes
 * the trimmed texts back into that same model, passes it to the BLL Update and closes with OK, so
 * the setter must run before Save is clicked. Cancel closes with Cancel and writes nothing into
 * the model.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ScaleDataGather.BLL;

namespace ScaleDataGather
{
    /// <summary>
    /// 修改供应商资料
    /// </summary>
    public class editSupplierFrm : Form
    {
        private Model.brareto_Supplier supplier;
        private TextBox txtSupplier = new TextBox { Name = "txtSupplier", Width = 220 };
        private TextBox txtLinkMan = new TextBox { Name = "txtLinkMan", Width = 220 };
        private TextBox txtAddress = new TextBox { Name = "txtAddress", Width = 220 };
        private TextBox txtTel = new TextBox { Name = "txtTel", Width = 220 };

        public editSupplierFrm()
        {
            // Entry 7 of the interface settings names the supplier, as in supplierFrm.
            string supplierDesc = new BLL.brareto_InterfaceSetting().GetModelList("")[7].NewDesc;
            // Row i pairs captions[i] with boxes[i], so the two arrays must keep the same length
            // and order.
            TableLayoutPanel tlp = new TableLayoutPanel { Dock = DockStyle.Top, AutoSize = true, ColumnCount = 2, Padding = new Padding(10) };
            string[] captions = { supplierDesc, LoadXML.UiFrm_Linkman, LoadXML.UiFrm_Address, LoadXML.UiFrm_Tel };
            TextBox[] boxes = { txtSupplier, txtLinkMan, txtAddress, txtTel };
            for (int i = 0; i < boxes.Length; i++)
            {
                tlp.Controls.Add(new Label { Text = captions[i], AutoSize = true, Anchor = AnchorStyles.Left }, 0, i);
                tlp.Controls.Add(boxes[i], 1, i);
            }

            Button btnSave = new Button { Text = LoadXML.UiBtn_Save };
            // Cancel closes through its DialogResult alone; Save has none, so a failed check keeps
            // the dialog open.
            Button btnCancel = new Button { Text = LoadXML.UiBtn_Cancel, DialogResult = DialogResult.Cancel };
            btnSave.Click += new EventHandler(btnSave_Click);
            FlowLayoutPanel flp = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 35, FlowDirection = FlowDirection.RightToLeft };
            // With right-to-left flow the first control added sits rightmost, so Cancel ends up to
            // the right of Save.
            flp.Controls.Add(btnCancel);
            flp.Controls.Add(btnSave);

            this.Controls.Add(tlp);
            this.Controls.Add(flp);
            // Enter presses Save and Esc presses Cancel.
            this.AcceptButton = btnSave;
            this.CancelButton = btnCancel;
            this.Name = "editSupplierFrm";
            this.Text = LoadXML.UiBtn_Edit + supplierDesc;
            this.ClientSize = new Size(360, 180);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
        }

        public Model.brareto_Supplier Supplier
        {
            set
            {
                supplier = value;
                txtSupplier.Text = value.Supplier;
                txtLinkMan.Text = value.LinkMan;
                txtAddress.Text = value.Address;
                txtTel.Text = value.Tel;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // A name of only spaces counts as empty.
            if (txtSupplier.Text.Trim().Length == 0)
            {
                MessageBox.Show(LoadXML.UiMsg_SupplierName, LoadXML.UiMsg_MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            // Every field is stored trimmed; the other three may be left empty.
            supplier.Supplier = txtSupplier.Text.Trim();
            supplier.LinkMan = txtLinkMan.Text.Trim();
            supplier.Address = txtAddress.Text.Trim();
            supplier.Tel = txtTel.Text.Trim();
            new BLL.brareto_Supplier().Update(supplier);
            // Setting DialogResult closes the modal dialog and hands OK to the caller.
            this.DialogResult = DialogResult.OK;
        }
    }
}
