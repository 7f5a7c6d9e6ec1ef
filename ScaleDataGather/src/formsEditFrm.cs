/*
 * Edits the stored values of one weighing slip. The constructor takes the slip model with its
 * current goods and supplier names and lays out twelve caption-box rows through AddRow. Clicking
 * the read-only goods or supplier box opens a picker and writes the chosen ids into the model at
 * once, before any Save. Save copies the remaining boxes into the model, turning blanks into null
 * and parsing the three decimal fields, then updates the slip through the BLL and closes with OK;
 * a parse or update error shows a message and leaves the dialog open.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using ScaleDataGather.BLL;

namespace ScaleDataGather
{
    /// <summary>
    /// 修改单据信息（调用方关闭后重新读取单据）
    /// </summary>
    public class formsEditFrm : Form
    {
        private Model.brareto_Forms forms;
        private TableLayoutPanel tlp = new TableLayoutPanel();
        private TextBox txtNewGoods = new TextBox { Name = "txtNewGoods", ReadOnly = true };
        private TextBox txtSupplier = new TextBox { Name = "txtSupplier", ReadOnly = true };
        private TextBox txtGross = new TextBox { Name = "txtGross" };
        private TextBox txtTare = new TextBox { Name = "txtTare" };
        private TextBox txtSuttle = new TextBox { Name = "txtSuttle" };
        private TextBox txtAmount = new TextBox { Name = "txtAmount" };
        private TextBox txtUnitWeight = new TextBox { Name = "txtUnitWeight" };
        private TextBox txtPrice = new TextBox { Name = "txtPrice" };
        private TextBox txtTotalValue = new TextBox { Name = "txtTotalValue" };
        private TextBox txtUnit = new TextBox { Name = "txtUnit" };

        public formsEditFrm(Model.brareto_Forms forms, string goodsDesc, string supplierName)
        {
            this.forms = forms;
            // Captions by interface-settings entry: 1 gross, 2 tare, 3 net, 4 count, 5 total value,
            // 6 unit price, 7 supplier, 11 unit, 13 form no., 18 unit weight.
            List<Model.brareto_InterfaceSetting> list = new BLL.brareto_InterfaceSetting().GetModelList("");
            tlp.Dock = DockStyle.Top;
            tlp.AutoSize = true;
            tlp.ColumnCount = 2;
            tlp.Padding = new Padding(10);
            // The form number and old-goods rows use boxes kept in no field, so they are display
            // only.
            AddRow(list[13].NewDesc, new TextBox { ReadOnly = true }, forms.FormID);
            AddRow(LoadXML.UiFrm_OldGoods, new TextBox { ReadOnly = true }, goodsDesc);
            // The new-goods box starts with the current goods and changes only through the picker.
            AddRow(LoadXML.UiFrm_NewGoods, txtNewGoods, goodsDesc);
            AddRow(list[7].NewDesc, txtSupplier, supplierName);
            AddRow(list[1].NewDesc, txtGross, forms.Gross);
            AddRow(list[2].NewDesc, txtTare, forms.Tare);
            AddRow(list[3].NewDesc, txtSuttle, forms.Suttle);
            // An unset nullable value gives an empty string from ToString, so a missing count,
            // price or total shows a blank box that Save turns back into null.
            AddRow(list[4].NewDesc, txtAmount, forms.Amount.ToString());
            AddRow(list[18].NewDesc, txtUnitWeight, forms.UnitWeight);
            AddRow(list[6].NewDesc, txtPrice, forms.Price.ToString());
            AddRow(list[5].NewDesc, txtTotalValue, forms.TotalValue.ToString());
            AddRow(list[11].NewDesc, txtUnit, forms.Unit);
            txtNewGoods.MouseClick += new MouseEventHandler(txtNewGoods_MouseClick);
            txtSupplier.MouseClick += new MouseEventHandler(txtSupplier_MouseClick);

            Button btnSave = new Button { Text = LoadXML.UiBtn_Save };
            Button btnCancel = new Button { Text = LoadXML.UiBtn_Cancel, DialogResult = DialogResult.Cancel };
            btnSave.Click += new EventHandler(btnSave_Click);
            FlowLayoutPanel flp = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 35, FlowDirection = FlowDirection.RightToLeft };
            flp.Controls.Add(btnCancel);
            flp.Controls.Add(btnSave);

            this.Controls.Add(tlp);
            this.Controls.Add(flp);
            this.AcceptButton = btnSave;
            this.CancelButton = btnCancel;
            this.Name = "formsEditFrm";
            this.Text = LoadXML.UiFrm_formsEditFrmTitle;
            this.ClientSize = new Size(380, 400);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
        }

        private void AddRow(string caption, TextBox txt, string text)
        {
            txt.Text = text;
            txt.Width = 220;
            // The row index is half the control count: before the label the table holds two
            // controls per row, so the count halves to the next row, and after the label the odd
            // count halves to the same row. For the third row, 4 controls put the label in row 2
            // and 5 controls put the box in row 2.
            tlp.Controls.Add(new Label { Text = caption, AutoSize = true, Anchor = AnchorStyles.Left }, 0, tlp.Controls.Count / 2);
            tlp.Controls.Add(txt, 1, tlp.Controls.Count / 2);
        }

        private void txtNewGoods_MouseClick(object sender, MouseEventArgs e)
        {
            goodsFrm frm = new goodsFrm();
            if (DialogResult.OK == frm.ShowDialog())
            {
                forms.GoodsID = frm.Goods.GoodsID;
                // The slip's group is set from the picked goods together with its id.
                forms.SortID = Convert.ToInt32(frm.Goods.SortID);
                txtNewGoods.Text = frm.Goods.GoodsDesc;
            }
        }

        private void txtSupplier_MouseClick(object sender, MouseEventArgs e)
        {
            supplierFrm frm = new supplierFrm();
            if (DialogResult.OK == frm.ShowDialog())
            {
                // Only the id is stored in the slip; the box shows the name.
                forms.SupplierID = frm.Supplier.SupplierID;
                txtSupplier.Text = frm.Supplier.Supplier;
            }
        }

        // An empty box is stored as null, as a slip stores the values its type does not use.
        private static string TextOrNull(TextBox txt)
        {
            return txt.Text.Trim().Length == 0 ? null : txt.Text.Trim();
        }

        private static decimal? DecimalOrNull(TextBox txt)
        {
            // Non-numeric text makes decimal.Parse throw a FormatException, which btnSave_Click
            // catches.
            return txt.Text.Trim().Length == 0 ? (decimal?)null : decimal.Parse(txt.Text.Trim());
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            try
            {
                // Fields are written in order, so if a later parse fails the boxes before it are
                // already in the model; the dialog stays open for another try.
                forms.Gross = TextOrNull(txtGross);
                forms.Tare = TextOrNull(txtTare);
                forms.Suttle = TextOrNull(txtSuttle);
                forms.Amount = DecimalOrNull(txtAmount);
                forms.UnitWeight = TextOrNull(txtUnitWeight);
                forms.Price = DecimalOrNull(txtPrice);
                forms.TotalValue = DecimalOrNull(txtTotalValue);
                forms.Unit = TextOrNull(txtUnit);
                new BLL.brareto_Forms().Update(forms);
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception ex)
            {
                // Both parse and update errors end here with the exception text.
                MessageBox.Show(ex.Message, LoadXML.UiMsg_MsgTitle, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
    }
}
