/*
 * Shares one Logger for performance logging, configured from the application settings.
 */
using System;
using NORSATIX.Isor.Common.Utils;
using System.Configuration;

namespace NORSATIX.Isor.Common.Data
{
    public class KZlog
    {
        private static Logger mLog;

        #region ZDROJE PRO NASTAVENI LOGU Z CONFIGURACE CLIENT A SERVERU

        /// <summary>
        /// Enabled only when the setting is exactly "1"; a missing key gives false.
        /// </summary>
        private static bool mLogging { get { return ConfigurationSettings.AppSettings["KZ_performance_Logging"] == "1"; } }
        private static string mLogFilePath { get { return ConfigurationSettings.AppSettings["KZ_performance_LogFilePath"]; } }

        #endregion

        /// <summary>
        /// Vraci Logger
        /// </summary>
        public static Logger Log
        {
            get
            {
                // Created on first access, so the path and switch are read once and later setting
                // changes are not seen.
                if (mLog == null) mLog = new Logger(mLogFilePath, mLogging);
                return mLog;
            }
        }

        public static string GetTickFormat(long tick)
        {
            TimeSpan span = new TimeSpan(tick);
            // Uses the seconds and milliseconds components of the span. For example, 15,000,000
            // ticks (1.5 s) gives "1.500".
            return $"{span.Seconds}.{span.Milliseconds}";
        }
    }
}
