/*
 * Re-exposes the integration library's file logger under this namespace and formats arrays for log
 * text through one shared instance.
 */
namespace NORSATIX.Isor.Common.Utils
{
    /// <summary>
    /// Zapis do souboru logu (NORSATIX.Isor.Integration.Utils.HelperCommon.Logger)
    /// </summary>
    public class Logger : NORSATIX.Isor.Integration.Utils.HelperCommon.Logger
    {
        public Logger(string aFile, bool aLogging)
            : base(aFile, aLogging)
        {
        }
    }

    /// <summary>
    /// Vypis poli do logu
    /// </summary>
    public static class LogHelper
    {
        /// <summary>
        /// Built with no file and logging off, it serves only for ArrayToString, as one instance
        /// for the whole process.
        /// </summary>
        private static readonly Logger formatter = new Logger(null, false);

        public static string ArrayToString(object[] array)
        {
            return formatter.ArrayToString(array);
        }

        public static string ArrayToString(int[] array)
        {
            return formatter.ArrayToString(array);
        }

        public static string ArrayToString(long[] array)
        {
            return formatter.ArrayToString(array);
        }
    }
}
