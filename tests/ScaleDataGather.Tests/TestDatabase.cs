using System;
using System.Configuration;
using System.Data.Common;
using System.IO;
using Xunit;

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
    }

    [CollectionDefinition(TestDatabase.Collection, DisableParallelization = true)]
    public class DatabaseCollection
    {
    }
}
