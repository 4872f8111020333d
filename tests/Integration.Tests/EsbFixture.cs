using System;
using System.Collections.Generic;
using System.Configuration;
using System.IO;
using EsbStandIn;
using Npgsql;
using Xunit;

namespace Integration.Tests
{
    /// <summary>
    /// Starts the ESB stand-in on the test prefix for the tests of the "ESB" collection and stops it after them.
    /// </summary>
    public class EsbFixture : IDisposable
    {
        private readonly EsbServer server;

        public EsbFixture()
        {
            // the TIF configuration files are named relative to the output folder
            Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
            server = new EsbServer(ConfigurationManager.AppSettings["EsbStandIn_Prefix"], ConfigurationManager.AppSettings["EsbStandIn_ConnectionString"]);
            server.Start();
        }

        public static int Execute(string sql, Dictionary<string, object> parameters)
        {
            using (NpgsqlConnection db = new NpgsqlConnection(ConfigurationManager.AppSettings["EsbStandIn_ConnectionString"]))
            using (NpgsqlCommand cmd = new NpgsqlCommand(sql, db))
            {
                db.Open();
                foreach (KeyValuePair<string, object> p in parameters)
                {
                    cmd.Parameters.AddWithValue(p.Key, p.Value);
                }
                return cmd.ExecuteNonQuery();
            }
        }

        public void Dispose()
        {
            server.Dispose();
        }
    }

    [CollectionDefinition("ESB")]
    public class EsbCollection : ICollectionFixture<EsbFixture>
    {
    }
}
