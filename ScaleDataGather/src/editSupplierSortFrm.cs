/*
 * Edits the name of one supplier group. The caller assigns SupplierSort, which keeps the model and
 * shows its description; Save rejects a blank name, writes the trimmed text into that model,
 * updates it through the BLL and closes with OK, so the property must be set before Save. Cancel
 * closes without writing anything.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ScaleDataGather.BLL;

namespace ScaleDataGather
{
    /// <summary>
    /// 修改供应商分组
    /// </summary>
    public class editSupplierSortFrm : Form
    {
        private Model.brareto_SupplierSort supplierSort;
        private TextBox txtSortDesc = new TextBox();

        public editSupplierSortFrm()
        {
            // Entry 7 of the interface settings names the supplier, as in supplierFrm.
            string supplierDesc = new BLL.brareto_InterfaceSetting().GetModelList("")[7].NewDesc;
            TableLayoutPanel tlp = new TableLayoutPanel { Dock = DockStyle.Top, AutoSize = true, ColumnCount = 2, Padding = new Padding(10) };
            // The single caption joins the supplier caption and the group caption, and the window
            // title below is built the same way.
            tlp.Controls.Add(new Label { Text = supplierDesc + LoadXML.UiMain_Group, AutoSize = true, Anchor = AnchorStyles.Left }, 0, 0);
            txtSortDesc.Name = "txtSortDesc";
            txtSortDesc.Width = 220;
            tlp.Controls.Add(txtSortDesc, 1, 0);

            Button btnSave = new Button { Text = LoadXML.UiBtn_Save };
            Button btnCancel = new Button { Text = LoadXML.UiBtn_Cancel, DialogResult = DialogResult.Cancel };
            btnSave.Click += new EventHandler(btnSave_Click);
            FlowLayoutPanel flp = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 35, FlowDirection = FlowDirection.RightToLeft };
            // Right-to-left flow places Cancel, added first, to the right of Save.
            flp.Controls.Add(btnCancel);
            flp.Controls.Add(btnSave);

            this.Controls.Add(tlp);
            this.Controls.Add(flp);
            // Enter triggers Save and Esc triggers Cancel; only Cancel closes the dialog by
            // itself.
            this.AcceptButton = btnSave;
            this.CancelButton = btnCancel;
            this.Name = "editSupplierSortFrm";
            this.Text = LoadXML.UiBtn_Edit + supplierDesc + LoadXML.UiMain_Group;
            this.ClientSize = new Size(360, 100);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
        }

        public Model.brareto_SupplierSort SupplierSort
        {
            set
            {
                supplierSort = value;
                // The model is kept so Save can write the edited description into it.
                txtSortDesc.Text = value.SortDesc;
            }
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            // Whitespace-only text counts as empty, and the dialog stays open.
            if (txtSortDesc.Text.Trim().Length == 0)
            {
                MessageBox.Show(LoadXML.UiMsg_GroupName, LoadXML.UiMsg_MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }
            supplierSort.SortDesc = txtSortDesc.Text.Trim();
            new BLL.brareto_SupplierSort().Update(supplierSort);
            // Closing with OK tells the caller the group was saved.
            this.DialogResult = DialogResult.OK;
        }
    }
}
