using System;
using System.Configuration;
using System.IO;
using EsbStandIn;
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
