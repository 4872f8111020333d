using System;
using System.Configuration;
using System.IO;
using cz.belletix.db;
using Services.Tests;
using Xunit;

namespace Ess.Tests
{
    /// <summary>
    /// Loads EssFixture.sql (limit, folder, users, workflow steps) into the database db/setup made, once per run.
    /// </summary>
    public class EssFixture
    {
        // Read before any test sets HttpContext.Current (Mono then reads web configuration instead).
        private static readonly ConnectionStringSettings DbSetting = ConfigurationManager.ConnectionStrings["DB"];
        private static readonly ConnectionStringSettings WfSetting = ConfigurationManager.ConnectionStrings["WF"];

        public EssFixture()
        {
            Sql.Scalar(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "EssFixture.sql")));
        }

        public static DBLib Db() { return DBLib.CreateDBLib(DbSetting.ProviderName, "", DbSetting.ConnectionString); }

        public static DBLib Wf() { return DBLib.CreateDBLib(WfSetting.ProviderName, "", WfSetting.ConnectionString); }

        /// <summary>
        /// The code lists cache in HttpContext.Current.Cache: the request context the Services tests set up outside a web server.
        /// </summary>
        public static void Request()
        {
            TestUser.EnsureHttpContext();
        }
    }

    [CollectionDefinition("Ess")]
    public class EssCollection : ICollectionFixture<EssFixture> { }
}
