// Stands in for the ESB host: runs EsbServer until Enter is pressed, or, without console input, until the process is stopped.
using System;
using System.Configuration;
using System.Threading;

namespace EsbStandIn
{
    public static class Program
    {
        /// <summary>
        /// EsbStandIn.exe [prefix [connection string]]; defaults from appSettings EsbStandIn_Prefix / EsbStandIn_ConnectionString.
        /// </summary>
        public static int Main(string[] args)
        {
            string prefix = args.Length > 0 ? args[0] : ConfigurationManager.AppSettings["EsbStandIn_Prefix"];
            string conn = args.Length > 1 ? args[1] : ConfigurationManager.AppSettings["EsbStandIn_ConnectionString"];
            using (EsbServer server = new EsbServer(prefix, conn))
            {
                server.Start();
                Console.WriteLine("ESB stand-in listening on {0}", prefix);
                if (Console.In.ReadLine() == null)
                {
                    Thread.Sleep(Timeout.Infinite);
                }
            }
            return 0;
        }
    }
}
