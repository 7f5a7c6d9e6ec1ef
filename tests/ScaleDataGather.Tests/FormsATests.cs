/*
 * Exercises the edit screens from end to end. Each test opens a real form, types into its controls
 * found by name and calls its save, add, edit, delete or restore handler through Run. It then
 * reads the result back through the BLL rather than through the form. The constructor rebuilds the
 * database and sets admin as the logged-in user before any form is built. Slips, goods and
 * suppliers come from the shared TestDatabase helpers.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;
using B = ScaleDataGather.BLL;
using M = ScaleDataGather.Model;
using static ScaleDataGather.Tests.TestDatabase;
using static ScaleDataGather.Tests.TestUi;

namespace ScaleDataGather.Tests
{
    /// <summary>
    /// unitFrm, the goods/supplier edit dialogs, basicSettingsFrm, InvalidFormsFrm and
    /// formsEditFrm, each driven through its own handlers on a fresh database.
    /// </summary>
    [Collection(TestDatabase.Collection)]
    public class FormsATests
    {
        public FormsATests()
        {
            TestDatabase.Fresh();
            M.LoginUser.GetLoginUser().SetUser(new B.brareto_User().GetModel("admin"));
        }

        /// <summary>
        /// Searches nested controls too; index 0 throws when the name is missing, so a renamed
        /// control fails the test at the lookup.
        /// </summary>
        private static T Find<T>(Form frm, string name) where T : Control
        {
            return (T)frm.Controls.Find(name, true)[0];
        }

        private static string[] Column(DataGridView dgv, string column)
        {
            // Convert.ToString turns null and DBNull cells into empty strings, so every row gives
            // a string.
            return dgv.Rows.Cast<DataGridViewRow>().Select(r => Convert.ToString(r.Cells[column].Value)).ToArray();
        }

        [Fact]
        public void UnitAddedThroughUnitFrmIsListed()
        {
            using (unitFrm frm = new unitFrm())
            {
                // Show raises Load before any handler is driven, so the form is in the state a
                // user would first see.
                frm.Show();
                Find<TextBox>(frm, "txtAddUnit").Text = "box";
                Run(frm, "btnAdd_Click");
                Assert.Contains("box", Column(Find<DataGridView>(frm, "dgvUnit"), "UnitDesc"));
            }
        }

        [Fact]
        public void UnitRenamedAndDeletedThroughUnitFrm()
        {
            using (unitFrm frm = new unitFrm())
            {
                frm.Show();
                DataGridView dgv = Find<DataGridView>(frm, "dgvUnit");
                // The current cell picks the row the edit applies to; its UnitID is kept so the
                // database can be checked afterwards.
                dgv.CurrentCell = dgv.Rows[0].Cells["UnitDesc"];
                int id = Convert.ToInt32(dgv.Rows[0].Cells["UnitID"].Value);
                Find<TextBox>(frm, "txtEditUnit").Text = "kilo";
                Run(frm, "btnEdit_Click");
                Assert.Equal("kilo", new B.brareto_Sacle_Unit().GetModel(id).UnitDesc);

                // Selected again before the delete so that the same unit is removed; GetModel then
                // returns null for its id.
                dgv.CurrentCell = dgv.Rows[0].Cells["UnitDesc"];
                Run(frm, "btnDelete_Click");
                Assert.Null(new B.brareto_Sacle_Unit().GetModel(id));
            }
        }

        [Fact]
        public void GoodsEditedThroughEditFormAreSaved()
        {
            int id = AddGoods("M-1");
            using (editGoodsSortAndGoodsFrm frm = new editGoodsSortAndGoodsFrm())
            {
                // The form is never shown here; the record comes in through the Goods property and
                // the save handler reads the typed text.
                frm.Goods = new B.brareto_Goods().GetModel(id);
                Find<TextBox>(frm, "txtDesc").Text = "steel";
                Find<TextBox>(frm, "txtMaterial").Text = "M-2";
                Run(frm, "btnSave_Click");
                Assert.Equal(DialogResult.OK, frm.DialogResult);
            }
            M.brareto_Goods goods = new B.brareto_Goods().GetModel(id);
            Assert.Equal("steel", goods.GoodsDesc);
            Assert.Equal("M-2", goods.Material);
        }

        [Fact]
        public void GoodsEditRefusesMaterialOfOtherGoods()
        {
            AddGoods("M-1");
            int id = AddGoods("M-2");
            using (editGoodsSortAndGoodsFrm frm = new editGoodsSortAndGoodsFrm())
            {
                frm.Goods = new B.brareto_Goods().GetModel(id);
                Find<TextBox>(frm, "txtMaterial").Text = "M-1";
                Run(frm, "btnSave_Click");
                // M-1 already belongs to the other goods, so the save must not close with OK, and
                // the stored material stays M-2.
                Assert.NotEqual(DialogResult.OK, frm.DialogResult);
            }
            Assert.Equal("M-2", new B.brareto_Goods().GetModel(id).Material);
        }

        [Fact]
        public void GoodsGroupEditedThroughEditFormIsSaved()
        {
            int id = new B.brareto_GoodsSort().Add(new M.brareto_GoodsSort { SortDesc = "group", IsActive = true });
            using (editGoodsSortAndGoodsFrm frm = new editGoodsSortAndGoodsFrm())
            {
                // The same dialog edits a goods group when GoodsSort is set instead of Goods.
                frm.GoodsSort = new B.brareto_GoodsSort().GetModel(id);
                Find<TextBox>(frm, "txtDesc").Text = "metals";
                Run(frm, "btnSave_Click");
            }
            Assert.Equal("metals", new B.brareto_GoodsSort().GetModel(id).SortDesc);
        }

        [Fact]
        public void SupplierGroupEditedThroughEditFormIsSaved()
        {
            int id = new B.brareto_SupplierSort().Add(new M.brareto_SupplierSort { SortDesc = "suppliers", IsActive = true });
            using (editSupplierSortFrm frm = new editSupplierSortFrm())
            {
                frm.SupplierSort = new B.brareto_SupplierSort().GetModel(id);
                Find<TextBox>(frm, "txtSortDesc").Text = "local";
                Run(frm, "btnSave_Click");
            }
            Assert.Equal("local", new B.brareto_SupplierSort().GetModel(id).SortDesc);
        }

        [Fact]
        public void SupplierEditedThroughEditFormIsSaved()
        {
            int sort = new B.brareto_SupplierSort().Add(new M.brareto_SupplierSort { SortDesc = "suppliers", IsActive = true });
            int id = new B.brareto_Supplier().Add(new M.brareto_Supplier { SortID = sort, Supplier = "ACME", IsActive = true });
            using (editSupplierFrm frm = new editSupplierFrm())
            {
                frm.Supplier = new B.brareto_Supplier().GetModel(id);
                // Only the phone number is typed; the name must come through the save unchanged.
                Find<TextBox>(frm, "txtTel").Text = "555-0100";
                Run(frm, "btnSave_Click");
            }
            M.brareto_Supplier supplier = new B.brareto_Supplier().GetModel(id);
            Assert.Equal("ACME", supplier.Supplier);
            Assert.Equal("555-0100", supplier.Tel);
        }

        [Fact]
        public void BasicSettingsSavedAreStoredCachedAndFlagged()
        {
            // OperationXML reads its flags from this file, which is deleted in finally along with
            // the data-out file so later tests start without either.
            string settingFile = B.OperationXML.sSettingFile;
            string dataOut = Path.Combine(Path.GetTempPath(), "forms-a-dataout.txt");
            File.Delete(dataOut);
            int unitID;
            try
            {
                using (basicSettingsFrm frm = new basicSettingsFrm())
                {
                    frm.Show();
                    Find<TextBox>(frm, "txtCompany").Text = "Weigh Co";
                    ComboBox unit = Find<ComboBox>(frm, "cboUnit");
                    // The last unit in the list is picked and its id kept, to match against the
                    // stored ScaleUnitID.
                    unit.SelectedIndex = unit.Items.Count - 1;
                    unitID = ((M.brareto_Sacle_Unit)unit.SelectedItem).UnitID;
                    Find<CheckBox>(frm, "chkRealPrint").Checked = true;
                    Find<CheckBox>(frm, "chkDataOut").Checked = true;
                    Find<TextBox>(frm, "txtDataOutFile").Text = dataOut;
                    Run(frm, "btnSave_Click");
                }
                M.brareto_BasicSettings saved = new B.brareto_BasicSettings().GetModelByUserName("admin");
                Assert.Equal("Weigh Co", saved.Company);
                Assert.Equal(unitID, saved.ScaleUnitID);
                // Save must also refresh the cached BasicSettings instance, not only the database
                // row.
                Assert.Equal("Weigh Co", M.BasicSettings.GetBasicSettings().GetBraretoBasicSettings().Company);
                Assert.True(B.OperationXML.IsRealPrint());
                // The data-out switch and its file are both checked through OperationXML after the
                // form has closed.
                Assert.True(B.OperationXML.IsStartDataOutFile() && B.OperationXML.IsExistDataOutFile());
            }
            finally
            {
                File.Delete(settingFile);
                File.Delete(dataOut);
            }
        }

        [Fact]
        public void VoidedSlipRestoredThroughInvalidFormsFrmIsListedAgain()
        {
            // A counting slip voided at once, so it is the only row the counting tab should list.
            int id = AddSlip(1, AddGoods("M-1"), AddSupplier("ACME"), "10.0", DateTime.Now);
            M.brareto_Forms slip = new B.brareto_Forms().GetModel(id);
            new B.brareto_Forms().Active(id, slip.FormID, false);
            using (InvalidFormsFrm frm = new InvalidFormsFrm())
            {
                frm.Show();
                DataGridView dgv = Find<DataGridView>(frm, "dgvCounting");
                Assert.Equal(new[] { slip.FormID }, Column(dgv, "FormID"));
                dgv.Rows[0].Selected = true;
                Run(frm, "btnRestore_Click");
                // Restore removes the slip from the voided grid straight away, and the active
                // listing below shows it again.
                Assert.Empty(Column(dgv, "FormID"));
            }
            DataSet listed = new B.brareto_Forms().GetList(0, "(A.isactive =1 or A.isactive =-1)", "CreateTime DESC");
            Assert.Contains(slip.FormID, listed.Tables[0].Rows.Cast<DataRow>().Select(r => r["FormID"].ToString()));
        }

        [Fact]
        public void VoidedSlipDeletedThroughInvalidFormsFrmIsGone()
        {
            int id = AddSlip(1, AddGoods("M-1"), AddSupplier("ACME"), "10.0", DateTime.Now);
            new B.brareto_Forms().Active(id, new B.brareto_Forms().GetModel(id).FormID, false);
            using (InvalidFormsFrm frm = new InvalidFormsFrm())
            {
                frm.Show();
                Find<DataGridView>(frm, "dgvCounting").Rows[0].Selected = true;
                // Delete removes the row outright, unlike voiding, so GetModel returns null
                // afterwards.
                Run(frm, "btnDelete_Click");
            }
            Assert.Null(new B.brareto_Forms().GetModel(id));
        }

        [Fact]
        public void EachVoidedSlipTabListsOnlyItsKind()
        {
            int goods = AddGoods("M-1"), supplier = AddSupplier("ACME");
            // a voided slip of the kind (1 counting, 2 weighing, 3 pricing), kind minutes ago
            string[] slips = new[] { 1, 2, 3 }.Select(kind =>
            {
                // Kind k is stamped k minutes ago, so the kind 2 slip is newer than the kind 3
                // slip.
                M.brareto_Forms slip = new B.brareto_Forms().GetModel(AddSlip(kind, goods, supplier, "10.0", DateTime.Now.AddMinutes(-kind)));
                new B.brareto_Forms().Active(slip.ID, slip.FormID, false);
                return slip.FormID;
            }).ToArray();
            using (InvalidFormsFrm frm = new InvalidFormsFrm())
            {
                frm.Show();
                Assert.Equal(new[] { slips[0] }, Column(Find<DataGridView>(frm, "dgvCounting"), "FormID"));
                // The weighing tab lists both the weighing and the pricing slip, newer first (kind
                // 2, then kind 3), while the counting tab holds only kind 1.
                Assert.Equal(new[] { slips[1], slips[2] }, Column(Find<DataGridView>(frm, "dgvWeighting"), "FormID"));
            }
        }

        [Fact]
        public void SlipEditedThroughFormsEditFrmIsSaved()
        {
            int id = AddSlip(2, AddGoods("M-1"), AddSupplier("ACME"), "10.0", DateTime.Now);
            using (formsEditFrm frm = new formsEditFrm(new B.brareto_Forms().GetModel(id), "goods M-1", "ACME"))
            {
                Find<TextBox>(frm, "txtTare").Text = "1.5";
                Find<TextBox>(frm, "txtSuttle").Text = "9.0";
                // Only tare and net are typed; gross is left for the save to work out.
                Run(frm, "btnSave_Click");
                Assert.Equal(DialogResult.OK, frm.DialogResult);
            }
            M.brareto_Forms slip = new B.brareto_Forms().GetModel(id);
            Assert.Equal("1.5", slip.Tare);
            Assert.Equal("9.0", slip.Suttle);
            // Gross is recomputed on save as 1.5 plus 9.0, replacing the 10.0 the slip was first
            // saved with.
            Assert.Equal("10.5", slip.Gross);
        }
    }
}
