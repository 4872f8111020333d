using System.Configuration;
using cz.belletix.db;
using Oracle.DataAccess.Client;

namespace cz.belletix.isor.Frame
{
    /// <summary>
    /// Pripojeni k databazim portalu podle connection stringu v konfiguraci:
    /// "DB" (hlavni databaze ISOR) a "WF" (workflow).
    /// </summary>
    public static class Db
    {
        public const string KeyDB = "DB";
        public const string KeyWF = "WF";

        /// <summary>
        /// Knihovna nad hlavni databazi.
        /// </summary>
        public static DBLib GetConnectionDB()
        {
            return Create(KeyDB);
        }

        /// <summary>
        /// Knihovna nad databazi workflow.
        /// </summary>
        public static DBLib GetConnectionWF()
        {
            return Create(KeyWF);
        }

        /// <summary>
        /// Nove (neotevrene) ODP.NET spojeni na hlavni databazi.
        /// </summary>
        public static OracleConnection GetConnection()
        {
            return new OracleConnection(Setting(KeyDB).ConnectionString);
        }

        private static DBLib Create(string key)
        {
            ConnectionStringSettings cs = Setting(key);
            return DBLib.CreateDBLib(cs.ProviderName, "", cs.ConnectionString);
        }

        private static ConnectionStringSettings Setting(string key)
        {
            ConnectionStringSettings cs = ConfigurationManager.ConnectionStrings[key];
            if (cs == null)
                throw new ConfigurationErrorsException("Connection string '" + key + "' is missing in the configuration.");
            return cs;
        }
    }
}
