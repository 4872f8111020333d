/*
 * Appends one audit row to the KZLOG table through a parameterized insert on the KZ database
 * connection. Any failure is written to the log4net logger and swallowed, so callers neither see
 * nor handle errors from auditing.
 */
using cz.belletix.db;
using log4net;
using System;
using System.Reflection;

namespace NORSATIX.Isor.KartaZajisteni.Data
{
    public class KZLog
    {
        /// <summary>
        /// The logger is named after the declaring type, KZLog, taken by reflection.
        /// </summary>
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Provede zapsani polozky do tabulky KZLOG
        /// </summary>
        /// <param name="action">prijata akce</param>
        /// <param name="parameters">prijate parametry</param>
        /// <param name="result">vysledek akce</param>
        /// <param name="description">popis akce</param>
        /// <param name="userId">id uzivatele, ktery provedl akci</param>
        /// <param name="userName">jmeno uzivatele, ktery provedl akci</param>
        public static void Write(string action, string parameters, string result, string description, long? userId, string userName)
        {
            // Everything, including getting the connection, is inside the try, so a failed audit
            // write never interrupts the caller's action.
            try
            {
                DBLib db = KZ_ZakladniEntita.DbLibWrapperKZ.DBLib;

                // Values travel as named parameters, not text joined into the SQL.
                string sql = "insert into KZLOG (ACTION, PARAMS, RESULT, DESCRIPTION, USER_ID, USER_NAME) values (@ACTION, @PARAMS, @RESULT, @DESCRIPTION, @USER_ID, @USER_NAME)";
                ParameterCollection parameterCollection = new ParameterCollection(db);
                parameterCollection.AddString("ACTION", action);
                parameterCollection.AddString("PARAMS", parameters);
                parameterCollection.AddString("RESULT", result);
                parameterCollection.AddString("DESCRIPTION", description);
                // A null userId is passed on as is, for a row without a user id.
                parameterCollection.AddLong("USER_ID", userId);
                parameterCollection.AddString("USER_NAME", userName);

                db.ExecuteNonQuery(sql, parameterCollection);
            }
            catch (Exception ex)
            {
                log.Error(ex);
            }
        }
    }
}
