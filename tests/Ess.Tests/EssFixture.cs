using System;
using System.Configuration;
using System.IO;
using System.Reflection;
using System.Web;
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
        // Mono's System.Web, once started, takes over ConfigurationManager and finds no settings there: Request puts this back.
        private static readonly FieldInfo ConfigSystem = typeof(ConfigurationManager).GetField("configSystem", BindingFlags.NonPublic | BindingFlags.Static);
        private static readonly object ClientConfig = ConfigSystem.GetValue(null);

        public EssFixture()
        {
            Sql.Scalar(File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "EssFixture.sql")));
        }

        public static DBLib Db() { return DBLib.CreateDBLib(DbSetting.ProviderName, "", DbSetting.ConnectionString); }

        public static DBLib Wf() { return DBLib.CreateDBLib(WfSetting.ProviderName, "", WfSetting.ConnectionString); }

        /// <summary>
        /// The code lists cache in HttpContext.Current.Cache: a request context outside a web server, with the
        /// application paths Mono's web configuration (read by the cache) needs.
        /// </summary>
        public static void Request()
        {
            if (HttpContext.Current != null)
                return;
            AppDomain.CurrentDomain.SetData(".appPath", AppDomain.CurrentDomain.BaseDirectory);
            AppDomain.CurrentDomain.SetData(".appVPath", "/");
            AppDomain.CurrentDomain.SetData(".hostingVirtualPath", "/");
            AppDomain.CurrentDomain.SetData(".hostingInstallDir", AppDomain.CurrentDomain.BaseDirectory);
            HttpContext.Current = new HttpContext(new HttpRequest("", "http://localhost/", ""), new HttpResponse(TextWriter.Null));
            HttpRuntime.Cache.Remove("Ess.Tests");
            ConfigSystem.SetValue(null, ClientConfig);
        }
    }

    [CollectionDefinition("Ess")]
    public class EssCollection : ICollectionFixture<EssFixture> { }
}
