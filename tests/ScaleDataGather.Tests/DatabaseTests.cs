/*
 * Drives the BLL classes straight against a fresh database to pin down what the screens depend on:
 * the seeded rights, users, goods, suppliers, meters, captions and templates, and slips through
 * saving, voiding, paging, listing and reporting. Each test builds its own rows with the helpers
 * at the end (AddGoods, AddSupplier, AddSlip). These fill models the way the screens do and return
 * the new key from Add. The test then reads the rows back through a different BLL method than the
 * one that wrote them. Slip times hang off the fixed Day, so period bounds and ordering give the
 * same result on every run.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using Maticsoft.DBUtility;
using Xunit;
using BLL = ScaleDataGather.BLL;
using M = ScaleDataGather.Model;

namespace ScaleDataGather.Tests
{
    // The data jobs through the BLL as the forms call them, on the desktop database (AccessDAL over SQLite),
    // each test on a fresh database made from the shipped script.
    [Collection(TestDatabase.Collection)]
    public class DatabaseTests
    {
        /// <summary>
        /// Fixed base date: slips are stamped at offsets from it, so a report period such as Day to
        /// Day.AddDays(1) takes in or leaves out the same slips on every run.
        /// </summary>
        private static readonly DateTime Day = new DateTime(2024, 5, 6);

        /// <summary>
        /// xUnit builds a new instance for every test, so this constructor runs before each one.
        /// Sharing TestDatabase.Collection keeps these tests from running in parallel with other
        /// classes that use the same database file.
        /// </summary>
        public DatabaseTests()
        {
            TestDatabase.Fresh();
        }

        [Fact]
        public void AdminHoldsEveryRightInPopedomOrder()
        {
            // UserPower comes back in popedom order, so indexes 4 and 6 always name the same
            // rights. Seven rows, all active, is what the seeded admin holds.
            List<M.brareto_UserPower> power = new BLL.brareto_User().GetModel("admin").UserPower;
            Assert.Equal(7, power.Count);
            Assert.All(power, p => Assert.True(p.IsActive));
            BLL.brareto_Popedom popedom = new BLL.brareto_Popedom();
            Assert.Equal("Void and edit slips", popedom.GetModel(power[4].PopedomID.Value).PopedomDesc);
            Assert.Equal("Goods, supplier and unit upkeep", popedom.GetModel(power[6].PopedomID.Value).PopedomDesc);
        }

        [Fact]
        public void UserNotOnFileHasNoModel()
        {
            // GetModel returns null for a name that is not on file; it does not throw.
            Assert.Null(new BLL.brareto_User().GetModel("clerk"));
        }

        [Fact]
        public void AddedUserGetsSwitchedOffRightsAndACopyOfAdminsSettings()
        {
            // as userManageFrm's add and rights tabs do
            M.brareto_User user = new M.brareto_User();
            user.UserName = "clerk";
            // The password is stored already encrypted with DESEncrypt, and the login check at the
            // end is given the same encrypted text.
            user.uPwd = DESEncrypt.Encrypt("secret1");
            user.RegDate = new BLL.brareto_BasicSettings().GetDateTime();
            // Add does more than insert the user: the assertions below show it also creates one
            // switched-off row per right and a settings row copied from admin's.
            new BLL.brareto_User().Add(user);

            M.brareto_User clerk = new BLL.brareto_User().GetModel("clerk");
            Assert.Equal(7, clerk.UserPower.Count);
            Assert.All(clerk.UserPower, p => Assert.False(p.IsActive));
            M.brareto_BasicSettings admins = new BLL.brareto_BasicSettings().GetModelByUserName("admin");
            M.brareto_BasicSettings settings = new BLL.brareto_BasicSettings().GetModelByUserName("clerk");
            Assert.Equal(admins.Templates_id, settings.Templates_id);
            Assert.Equal(admins.ScaleUnitID, settings.ScaleUnitID);
            Assert.Equal(admins.Company, settings.Company);
            // The copied template and unit ids must point at rows that exist, not merely match
            // admin's values.
            Assert.NotNull(new BLL.brareto_templates().GetModel(settings.Templates_id));
            Assert.Equal("kg", new BLL.brareto_Sacle_Unit().GetModel(settings.ScaleUnitID.Value).UnitDesc);

            M.brareto_UserPower right = new M.brareto_UserPower();
            right.UserName = "clerk";
            right.PopedomID = clerk.UserPower[6].PopedomID;
            right.IsActive = true;
            right.UpdateTime = new BLL.brareto_BasicSettings().GetDateTime();
            // InsertOrUpdate on a right the user already holds must update that row in place;
            // Assert.Single below fails if it inserted a second row for the same PopedomID.
            new BLL.brareto_UserPower().InsertOrUpdate(right);
            List<M.brareto_UserPower> power = new BLL.brareto_UserPower().GetModelList(" UserName= 'clerk' and   PopedomID=" + right.PopedomID);
            Assert.True(Assert.Single(power).IsActive);
            // The login check is given the encrypted password, as stored by Add above, and this
            // test expects 0 back for the clerk.
            Assert.Equal(0, new BLL.brareto_User().GetUserLoginInfo("clerk", DESEncrypt.Encrypt("secret1")));
        }

        [Fact]
        public void GoodsAndGroupsAreAddedEditedAndRetiredAndADuplicateMaterialIsRefused()
        {
            // as goodsFrm does
            M.brareto_GoodsSort sort = new M.brareto_GoodsSort();
            sort.SortDesc = "Metals";
            sort.IsActive = true;
            sort.CreateDate = new BLL.brareto_BasicSettings().GetDateTime();
            // Add returns the new key, used below both as the SortID filter for goods and to fetch
            // the group again when retiring it.
            int sortId = new BLL.brareto_GoodsSort().Add(sort);
            int goodsId = AddGoods(sortId, "Steel", "M-1");
            BLL.brareto_Goods bll = new BLL.brareto_Goods();
            Assert.True(bll.GoodMaterialIsExists("M-1"));
            Assert.False(bll.GoodMaterialIsExists("M-2"));
            // The active filter accepts both 1 and -1 as true, so it matches whichever way the
            // database writes a true boolean.
            Assert.Single(bll.GetList(" ([IsActive] = 1 or [IsActive] =-1) and [SortID] =" + sortId).Tables[0].Rows);

            M.brareto_Goods goods = bll.GetModel(goodsId);
            goods.GoodsDesc = "Stainless steel";
            bll.Update(goods);
            Assert.Equal("Stainless steel", bll.GetModel(goodsId).GoodsDesc);

            goods = bll.GetModel(goodsId);
            goods.IsActive = false;
            // Retiring is an Update with IsActive false, not a delete. The goods then drop out of
            // the active list, and their material no longer counts as taken, so M-1 could be used
            // again.
            bll.Update(goods);
            Assert.Empty(bll.GetList(" ([IsActive] = 1 or [IsActive] =-1) and [SortID] =" + sortId).Tables[0].Rows);
            Assert.False(bll.GoodMaterialIsExists("M-1"));

            M.brareto_GoodsSort group = new BLL.brareto_GoodsSort().GetModel(sortId);
            group.IsActive = false;
            new BLL.brareto_GoodsSort().Update(group);
            // This list covers every active group, so it is empty only because Metals is the one
            // active goods group in the fresh database.
            Assert.Empty(new BLL.brareto_GoodsSort().GetList(" ([IsActive] = 1 or [IsActive] =-1) ").Tables[0].Rows);
        }

        [Fact]
        public void SuppliersAndGroupsAreAddedAndRetired()
        {
            // as supplierFrm does
            M.brareto_SupplierSort sort = new M.brareto_SupplierSort();
            sort.SortDesc = "Local";
            sort.IsActive = true;
            int sortId = new BLL.brareto_SupplierSort().Add(sort);
            int supplierId = AddSupplier(sortId, "ACME");
            // GetModelList maps rows back to models, so the generated id, the name and the
            // IsActive flag are checked as an editor would see them.
            M.brareto_Supplier supplier = Assert.Single(new BLL.brareto_Supplier().GetModelList("SortID=" + sortId));
            Assert.Equal(supplierId, supplier.SupplierID);
            Assert.Equal("ACME", supplier.Supplier);
            Assert.True(supplier.IsActive);

            supplier = new BLL.brareto_Supplier().GetModel(supplierId);
            supplier.IsActive = false;
            new BLL.brareto_Supplier().Update(supplier);
            // Unlike a missing user, a retired supplier is still returned by GetModel, with
            // IsActive false.
            Assert.False(new BLL.brareto_Supplier().GetModel(supplierId).IsActive);
            M.brareto_SupplierSort group = new BLL.brareto_SupplierSort().GetModel(sortId);
            group.IsActive = false;
            new BLL.brareto_SupplierSort().Update(group);
            Assert.False(new BLL.brareto_SupplierSort().GetModel(sortId).IsActive);
        }

        [Fact]
        public void MeterTypesAndMetersCarryTheModelsTheParserKnows()
        {
            // An empty where string lists every meter type; the ids must be exactly 1, 2 and 3, in
            // that order.
            Assert.Equal(new[] { 1, 2, 3 }, new BLL.brareto_MeterType().GetModelList("").Select(t => t.MeterTypeID));
            // communicationFrm lists every meter with its picture; FrmSerialScale reads the type by MeterID
            DataTable meters = new BLL.brareto_Meter().GetList("").Tables[0];
            // The fresh database holds 14 meters. The first row's imagePath resolves against the
            // test output folder, so the picture file must be deployed there.
            Assert.Equal(14, meters.Rows.Count);
            Assert.True(File.Exists(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, meters.Rows[0]["imagePath"].ToString())));
            string jce = meters.Rows[0]["meterID"].ToString();
            // The MeterID text read from the first row goes into the where clause unquoted, as a
            // number.
            DataRow row = new BLL.brareto_Meter().GetList("MeterID=" + jce).Tables[0].Rows[0];
            Assert.Equal("ZALTARIX JCE Counting Scale Series", row["MeterModel"]);
            // Compared through Convert.ToInt32, so the check does not depend on the column's
            // numeric type.
            Assert.Equal(1, Convert.ToInt32(row["MeterTypeID"]));

            M.brareto_Meter meter = new BLL.brareto_Meter().GetModel(int.Parse(jce));
            // Port is free text, so a device path that is not a COM name must come back unchanged
            // after Update.
            meter.Port = "/dev/ttyUSB0";
            new BLL.brareto_Meter().Update(meter);
            Assert.Equal("/dev/ttyUSB0", new BLL.brareto_Meter().GetModel(int.Parse(jce)).Port);
        }

        [Fact]
        public void InterfaceSettingsComeInIndexOrder()
        {
            // as FrmBanner caches them; the forms read the captions by position
            List<M.brareto_InterfaceSetting> list = new BLL.brareto_InterfaceSetting().GetModelList(" ");
            // A blank where returns all 23 captions in index order; positions 0, 13, 15, 18 and 22
            // are ones the forms read directly.
            Assert.Equal(23, list.Count);
            Assert.Equal("Goods", list[0].NewDesc);
            Assert.Equal("Form No.", list[13].NewDesc);
            Assert.Equal("Weighing", list[15].NewDesc);
            Assert.Equal("Unit weight", list[18].NewDesc);
            Assert.Equal("Material", list[22].NewDesc);

            M.brareto_InterfaceSetting caption = list[1];
            caption.NewDesc = "Brutto";
            new BLL.brareto_InterfaceSetting().Update(caption);
            // GetListOrder keeps the same order, so the renamed caption is still at position 1
            // after Update.
            Assert.Equal("Brutto", new BLL.brareto_InterfaceSetting().GetListOrder("")[1].NewDesc);
        }

        [Fact]
        public void TemplateIsSavedWithItsLabelsAndDeletedWithThem()
        {
            // as templatesFrm saves and formsPrint reads
            M.brareto_templates template = new M.brareto_templates();
            template.tmpName = "Small";
            template.sizeX = 300;
            template.sizeY = 200;
            template.BarCodeType = "CODE128A";
            template.HasBarCodeTitle = true;
            // cutline is a binary column, and these bytes must come back unchanged after the round
            // trip.
            template.cutline = new byte[] { 66, 77, 1, 2 };
            // Add returns the template id, which links the label to it through t_id.
            int id = new BLL.brareto_templates().Add(template);
            M.brareto_Lable label = new M.brareto_Lable();
            label.t_id = id;
            label.lableX = 10;
            label.lableY = 20;
            label.fontFamily = "Arial";
            label.bold = true;
            // fontSize is a decimal, so 9.5 must come back without rounding.
            label.fontSize = 9.5m;
            label.mapping = "gross";
            new BLL.brareto_Lable().Add(label);

            template = new BLL.brareto_templates().GetModel(id);
            Assert.True(template.HasBarCodeTitle);
            Assert.Equal(new byte[] { 66, 77, 1, 2 }, template.cutline);
            label = Assert.Single(new BLL.brareto_Lable().GetModelList("t_id=" + id));
            Assert.True(label.bold);
            // italic was never set, so it reads back as the default false.
            Assert.False(label.italic);
            Assert.Equal(9.5m, label.fontSize);

            // Deleting the template must also remove its labels; the empty label list below checks
            // that no orphan rows remain.
            new BLL.brareto_templates().Delete(id);
            Assert.Null(new BLL.brareto_templates().GetModel(id));
            Assert.Empty(new BLL.brareto_Lable().GetModelList("t_id=" + id));
        }

        [Fact]
        public void SlipGetsAFormIDAndShowsInTheJoinedListUntilVoided()
        {
            int goodsId = AddGoods(1, "Steel", "M-1");
            int supplierId = AddSupplier(1, "ACME");
            // AddSlip passes an empty FormID; Add fills in the 15-character FormID checked below.
            int id = AddSlip(2, goodsId, supplierId, Day);
            M.brareto_Forms slip = new BLL.brareto_Forms().GetModel(id);
            Assert.Equal(15, slip.FormID.Length);
            Assert.Equal("12.5", slip.Gross);
            // A weighing slip leaves Price unset, and it reads back as null, not 0.
            Assert.Null(slip.Price);
            Assert.True(slip.isactive);

            // FrmSerialScale and FrmBanner read the new slip by ID and by barcode
            BLL.brareto_Forms bll = new BLL.brareto_Forms();
            // This joined list adds the kind, goods and supplier descriptions, 23 columns in all;
            // A is the slip table's alias in the where text.
            DataTable t = bll.GetList(1, " [ID] =" + id + " and (A.isactive =1 or A.isactive =-1)", " FormID  desc").Tables[0];
            Assert.Equal(23, t.Columns.Count);
            DataRow row = (DataRow)Assert.Single(t.Rows);
            Assert.Equal("Weighing", row["WeightDesc"]);
            Assert.Equal("Steel", row["GoodsDesc"]);
            Assert.Equal("ACME", row["Supplier"]);
            // Looking the slip up by FormID, as a barcode lookup does, must find the same single
            // row.
            Assert.Single(bll.GetList(1, " formID = '" + slip.FormID + "' and (A.isactive =1 or A.isactive =-1) ", " formid ").Tables[0].Rows);
            // After this one slip, HasCount gives 1 for admin.
            Assert.Equal(1, bll.HasCount("admin"));

            // Active needs both the ID and the FormID. Passing false hides the slip from the
            // active listing and true brings it back; the row itself is kept in between.
            bll.Active(id, slip.FormID, false);
            Assert.Empty(bll.GetList(100, " (A.isactive =1 or A.isactive =-1) ", " CreateTime desc ").Tables[0].Rows);
            bll.Active(id, slip.FormID, true);
            Assert.Single(bll.GetList(100, " (A.isactive =1 or A.isactive =-1) ", " CreateTime desc ").Tables[0].Rows);
        }

        [Fact]
        public void SlipsArePagedNewestFirst()
        {
            List<string> formIds = new List<string>();
            // Five slips one minute apart, each with goods and supplier ids of 0; the paged query
            // still counts them all.
            for (int i = 0; i < 5; i++)
            {
                formIds.Add(new BLL.brareto_Forms().GetModel(AddSlip(2, 0, 0, Day.AddMinutes(i))).FormID);
            }
            int total, pages;
            // After the order come page size 2 and page number 2, so 5 rows give a total of 5 and
            // 3 pages of 2, 2 and 1. With FormID descending, page 1 holds slips 4 and 3 and page 2
            // holds slips 2 and 1. That only holds if FormIDs sort in the order the slips were
            // added.
            DataTable page2 = new BLL.brareto_Forms().GetList(" isactive=-1 ", "FormID desc", 2, 2, out total, out pages).Tables[0];
            Assert.Equal(5, total);
            Assert.Equal(3, pages);
            Assert.Equal(new[] { formIds[2], formIds[1] }, page2.Rows.Cast<DataRow>().Select(r => r["FormID"].ToString()));
            DataTable page3 = new BLL.brareto_Forms().GetList(" isactive=-1 ", "FormID desc", 2, 3, out total, out pages).Tables[0];
            // The last page carries the one leftover row, which is the oldest slip.
            Assert.Equal(formIds[0], ((DataRow)Assert.Single(page3.Rows))["FormID"]);
        }

        [Fact]
        public void VoidedSlipsAreListed()
        {
            int goodsId = AddGoods(1, "Steel", "M-1");
            int supplierId = AddSupplier(1, "ACME");
            // One counting slip and one weighing slip are voided. The third slip stays live and
            // must appear in neither list.
            M.brareto_Forms counting = new BLL.brareto_Forms().GetModel(AddSlip(1, goodsId, supplierId, Day));
            M.brareto_Forms weighing = new BLL.brareto_Forms().GetModel(AddSlip(2, goodsId, supplierId, Day.AddHours(1)));
            AddSlip(2, goodsId, supplierId, Day.AddHours(2));
            new BLL.brareto_Forms().Active(counting.ID, counting.FormID, false);
            new BLL.brareto_Forms().Active(weighing.ID, weighing.FormID, false);

            // Rows are found by FormID rather than by position, so the check does not depend on
            // list order; Amount 3 and supplier ACME show the counting list joins in supplier
            // names.
            DataTable countingList = new BLL.brareto_InvalidForms().GetCountingInvaildForm().Tables[0];
            DataRow row = countingList.Select("FormID='" + counting.FormID + "'").Single();
            Assert.Equal(3m, Convert.ToDecimal(row["Amount"]));
            Assert.Equal("ACME", row["Supplier"]);
            DataTable weighingList = new BLL.brareto_InvalidForms().GetWeightingInvaildForm().Tables[0];
            // Gross comes back as the stored text 12.5.
            Assert.Equal("12.5", weighingList.Select("FormID='" + weighing.FormID + "'").Single()["Gross"]);
        }

        [Fact]
        public void ReportsByGoodsAndBySupplierListEachKindInPrintFrmsColumns()
        {
            // Steel gets M-2 and Sand M-1, so sorting by Material differs from both insertion
            // order and time order.
            int steel = AddGoods(1, "Steel", "M-2");
            int sand = AddGoods(1, "Sand", "M-1");
            int acme = AddSupplier(1, "ACME");
            int zeta = AddSupplier(1, "Zeta");
            // For each kind, steel/Zeta at 1h and sand/ACME at 2h fall inside Day to end.
            // Sand/Zeta at 2 days falls outside the period, and sand/ACME at 3h is inside but
            // voided. So only the first two may appear in any report.
            for (int kind = 1; kind <= 3; kind++)
            {
                AddSlip(kind, steel, zeta, Day.AddHours(1));
                AddSlip(kind, sand, acme, Day.AddHours(2));
                AddSlip(kind, sand, zeta, Day.AddDays(2)); // outside the period
                int voided = AddSlip(kind, sand, acme, Day.AddHours(3));
                new BLL.brareto_Forms().Active(voided, new BLL.brareto_Forms().GetModel(voided).FormID, false);
            }
            BLL.brareto_Report bll = new BLL.brareto_Report();
            DateTime end = Day.AddDays(1);

            // With 1 and id 0 both in-period weighing slips come back, ordered by Material: M-1
            // (sand) comes before M-2 (steel), although steel was stamped first.
            DataTable weighing = bll.ReportWeighting(1, 0, Day, end).Tables[0];
            Assert.Equal("FormID GoodsDesc Material Gross Suttle Tare Unit Supplier CreateTime", Columns(weighing));
            Assert.Equal(new[] { "M-1", "M-2" }, weighing.Rows.Cast<DataRow>().Select(r => r["Material"].ToString()));
            // With 2 and the Zeta id only one counting slip remains, the steel one, because Zeta's
            // sand slip lies outside the period.
            DataTable counting = bll.ReportCounting(2, zeta, Day, end).Tables[0];
            Assert.Equal("FormID GoodsDesc Material Amount Gross Suttle UnitWeight Unit Supplier CreateTime", Columns(counting));
            Assert.Equal("Steel", ((DataRow)Assert.Single(counting.Rows))["GoodsDesc"]);
            // With 2 and id 0 both pricing slips come back ordered by Supplier, ACME before Zeta,
            // though Zeta's slip is earlier. TotalValue 12.5 is 2.5 times 5, as AddSlip stores it.
            DataTable pricing = bll.ReportPriceing(2, 0, Day, end).Tables[0];
            Assert.Equal("FormID GoodsDesc Material TotalValue Suttle Price Unit Supplier CreateTime", Columns(pricing));
            Assert.Equal(new[] { "ACME", "Zeta" }, pricing.Rows.Cast<DataRow>().Select(r => r["Supplier"].ToString()));
            Assert.Equal(12.5m, Convert.ToDecimal(pricing.Rows[0]["TotalValue"]));
            // No steel slip falls between end and a day later, so the period alone empties this
            // report.
            Assert.Empty(bll.ReportPriceing(1, steel, end, end.AddDays(1)).Tables[0].Rows);
        }

        private static string Columns(DataTable t)
        {
            // Joins the column names with spaces, so a whole report layout, order included,
            // compares as one string.
            return string.Join(" ", t.Columns.Cast<DataColumn>().Select(c => c.ColumnName));
        }

        private static int AddGoods(int sortId, string desc, string material)
        {
            M.brareto_Goods goods = new M.brareto_Goods();
            goods.SortID = sortId;
            goods.GoodsDesc = desc;
            goods.Material = material;
            goods.IsActive = true;
            // CreateDate comes from the settings BLL's GetDateTime, the same stamp the screens
            // use.
            goods.CreateDate = new BLL.brareto_BasicSettings().GetDateTime();
            return new BLL.brareto_Goods().Add(goods);
        }

        private static int AddSupplier(int sortId, string name)
        {
            M.brareto_Supplier supplier = new M.brareto_Supplier();
            supplier.SortID = sortId;
            supplier.Supplier = name;
            supplier.IsActive = true;
            // Returns the new SupplierID from Add.
            return new BLL.brareto_Supplier().Add(supplier);
        }

        // A slip of the kind (1 counting, 2 weighing, 3 pricing) as FrmSerialScale.InsertForms saves it.
        private static int AddSlip(int kind, int goodsId, int supplierId, DateTime time)
        {
            M.brareto_Forms model = new M.brareto_Forms();
            // Left empty for Add to generate.
            model.FormID = "";
            model.MeterID = 1;
            model.GoodsID = goodsId;
            model.SupplierID = supplierId;
            model.recTypeID = true;
            model.CreateTime = time;
            model.isactive = true;
            model.Unit = "kg";
            model.UserName = "admin";
            model.WeightID = kind;
            // Each kind fills only its own fields, with numbers that agree. Counting: 3 pieces at
            // 0.5 give a gross of 1.5. Weighing: 12.5 gross less 2.5 tare is 10 net. Pricing: 2.5
            // at 5 gives 12.5.
            if (kind == 1)
            {
                model.UnitWeight = "0.5";
                model.Amount = 3m;
                model.Gross = "1.5";
            }
            if (kind == 2)
            {
                model.Gross = "12.5";
                model.Suttle = "10";
                model.Tare = "2.5";
            }
            if (kind == 3)
            {
                model.Suttle = "2.5";
                model.Price = 5m;
                model.TotalValue = 12.5m;
            }
            // Returns the new row ID, not the FormID; callers fetch the model to get the FormID.
            return new BLL.brareto_Forms().Add(model);
        }
    }
}
