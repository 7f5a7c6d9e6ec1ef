using System;
using System.Configuration;
using System.Data.Common;
using System.IO;
using Xunit;
using B = ScaleDataGather.BLL;
using M = ScaleDataGather.Model;

// The program's files (licence file, COMSet.xml, settings, database) are shared by every test: none run side by side.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ScaleDataGather.Tests
{
    // A fresh desktop database for tests that reach the data layer (BLL, forms).
    // Use: mark the test class [Collection(TestDatabase.Collection)] (its tests then never run beside another
    // database test) and call TestDatabase.Fresh() in the class's constructor (xunit builds one per test), so every
    // test starts on a new file made from the shipped script Data/ScaleDataGather.sql: admin (password "admin"),
    // captions, rights, units, meter types, meters and one print template.
    public static class TestDatabase
    {
        public const string Collection = "Database";

        /// <summary>Deletes the database file named in App.config; the data layer makes it anew on first use.</summary>
        public static void Fresh()
        {
            DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
            builder.ConnectionString = ConfigurationManager.AppSettings["OleDbConnectionString"];
            File.Delete(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, (string)builder["Data Source"]));
        }

        /// <summary>Goods "goods " + material in a group of its own; returns the GoodsID.</summary>
        public static int AddGoods(string material)
        {
            int sortID = new B.brareto_GoodsSort().Add(new M.brareto_GoodsSort { SortDesc = "group", IsActive = true });
            return new B.brareto_Goods().Add(new M.brareto_Goods { SortID = sortID, GoodsDesc = "goods " + material, Material = material, IsActive = true });
        }

        /// <summary>A supplier in a group of its own; returns the SupplierID.</summary>
        public static int AddSupplier(string name)
        {
            int sortID = new B.brareto_SupplierSort().Add(new M.brareto_SupplierSort { SortDesc = "suppliers", IsActive = true });
            return new B.brareto_Supplier().Add(new M.brareto_Supplier { SortID = sortID, Supplier = name, IsActive = true });
        }

        /// <summary>An active slip of the kind (1 counting, 2 weighing, 3 pricing) saved by admin; returns its ID.</summary>
        public static int AddSlip(int weightID, int goods, int supplier, string suttle, DateTime time)
        {
            M.brareto_Forms slip = new M.brareto_Forms
            {
                FormID = "", MeterID = 1, SortID = 1, GoodsID = goods, UserName = "admin", WeightID = weightID,
                Gross = "10.5", Tare = "0.5", Suttle = suttle, Unit = "kg", Price = 2m, TotalValue = 21m,
                recTypeID = true, CreateTime = time, isactive = true, SupplierID = supplier
            };
            return new B.brareto_Forms().Add(slip);
        }
    }

    [CollectionDefinition(TestDatabase.Collection, DisableParallelization = true)]
    public class DatabaseCollection
    {
    }
}
