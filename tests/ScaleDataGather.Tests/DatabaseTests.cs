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
        private static readonly string AdminPwd = DESEncrypt.Encrypt("admin");
        private static readonly DateTime Day = new DateTime(2024, 5, 6);

        public DatabaseTests()
        {
            TestDatabase.Fresh();
        }

        [Fact]
        public void LoginAnswersOkUnknownUserWrongPasswordAndAlreadyLoggedIn()
        {
            BLL.brareto_User bll = new BLL.brareto_User();
            Assert.Equal(1, bll.GetUserLoginInfo("nobody", AdminPwd));
            Assert.Equal(2, bll.GetUserLoginInfo("admin", DESEncrypt.Encrypt("wrong")));
            Assert.Equal(0, bll.GetUserLoginInfo("admin", AdminPwd));
            Assert.Equal(3, bll.GetUserLoginInfo("admin", AdminPwd));

            // logging out as FrmBanner's Restart does lets the user in again
            M.brareto_User admin = bll.GetModel("admin");
            Assert.True(admin.IsLogin);
            admin.IsLogin = false;
            bll.Update(admin);
            Assert.Equal(0, bll.GetUserLoginInfo("admin", AdminPwd));
        }

        [Fact]
        public void AdminHoldsEveryRightInPopedomOrder()
        {
            List<M.brareto_UserPower> power = new BLL.brareto_User().GetModel("admin").UserPower;
            Assert.Equal(7, power.Count);
            Assert.All(power, p => Assert.True(p.IsActive));
            BLL.brareto_Popedom popedom = new BLL.brareto_Popedom();
            Assert.Equal("Void and edit slips", popedom.GetModel(power[4].PopedomID.Value).PopedomDesc);
            Assert.Equal("Goods, supplier and unit upkeep", popedom.GetModel(power[6].PopedomID.Value).PopedomDesc);
        }

        [Fact]
        public void AddedUserGetsSwitchedOffRightsAndACopyOfAdminsSettings()
        {
            // as userManageFrm's add and rights tabs do
            M.brareto_User user = new M.brareto_User();
            user.UserName = "clerk";
            user.uPwd = DESEncrypt.Encrypt("secret1");
            user.RegDate = new BLL.brareto_BasicSettings().GetDateTime();
            new BLL.brareto_User().Add(user);

            M.brareto_User clerk = new BLL.brareto_User().GetModel("clerk");
            Assert.Equal(7, clerk.UserPower.Count);
            Assert.All(clerk.UserPower, p => Assert.False(p.IsActive));
            M.brareto_BasicSettings admins = new BLL.brareto_BasicSettings().GetModelByUserName("admin");
            M.brareto_BasicSettings settings = new BLL.brareto_BasicSettings().GetModelByUserName("clerk");
            Assert.Equal(admins.Templates_id, settings.Templates_id);
            Assert.Equal(admins.ScaleUnitID, settings.ScaleUnitID);
            Assert.Equal(admins.Company, settings.Company);
            Assert.NotNull(new BLL.brareto_templates().GetModel(settings.Templates_id));
            Assert.Equal("kg", new BLL.brareto_Sacle_Unit().GetModel(settings.ScaleUnitID.Value).UnitDesc);

            M.brareto_UserPower right = new M.brareto_UserPower();
            right.UserName = "clerk";
            right.PopedomID = clerk.UserPower[6].PopedomID;
            right.IsActive = true;
            right.UpdateTime = new BLL.brareto_BasicSettings().GetDateTime();
            new BLL.brareto_UserPower().InsertOrUpdate(right);
            List<M.brareto_UserPower> power = new BLL.brareto_UserPower().GetModelList(" UserName= 'clerk' and   PopedomID=" + right.PopedomID);
            Assert.True(Assert.Single(power).IsActive);
            Assert.Equal(0, new BLL.brareto_User().GetUserLoginInfo("clerk", DESEncrypt.Encrypt("secret1")));
        }
    }
}
