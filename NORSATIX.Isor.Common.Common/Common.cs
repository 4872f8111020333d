using System;
using cz.belletix.db;


using System.Security.Cryptography;

using System.Web;

namespace NORSATIX.Isor.Common.Common
{
    /// <summary>
    /// Common metody pro projekt ISOR
    /// </summary>
    public class Common
    {
        /// <summary>
        /// Vrací název položky šíčníku podle jeho kódu
        /// </summary>
        /// <param name="aDb">Napojení na databázi</param>
        /// <param name="aListGroupCode">Název skupiny šíčníku</param>
        /// <param name="aCode">Kód položky šíčníku</param>
        /// <param name="aLanguage">Jazyk ve kterém chceme č.l. Pro "ENG" se vrací anglický název, jinak český</param>
        /// <returns>Vrací název položky šíčníku jako string</returns>
        public static string GetNameFromListByCode(DBLib aDb, string aListGroupCode, string aCode, string aLanguage)
        {
            // Any exception, whether from the connection, the query or the conversion, is
            // swallowed and an empty string is returned instead.
            try
            {
                string sqlText = @"SELECT NAME FROM RM_LIST WHERE IDLISTGROUP = (SELECT IDLISTGROUP FROM RM_LISTGROUP WHERE CODE = @GROUPCODE) AND CODE = @CODE AND @NOW BETWEEN VALIDFROM AND VALIDTO";

                // Only the exact string "ENG" selects NAMEENG. Any other value, including null or
                // "eng", reads the Czech NAME column.
                if (aLanguage == "ENG")
                {
                    sqlText = @"SELECT NAMEENG FROM RM_LIST WHERE IDLISTGROUP = (SELECT IDLISTGROUP FROM RM_LISTGROUP WHERE CODE = @GROUPCODE) AND CODE = @CODE AND @NOW BETWEEN VALIDFROM AND VALIDTO";
                }

                ParameterCollection prmCollection = new ParameterCollection(aDb);
                // Validity is compared against this process's local clock. An item matches only if
                // its VALIDFROM–VALIDTO range covers that moment.
                prmCollection.AddDateTime("NOW", DateTime.Now);
                prmCollection.AddString("GROUPCODE", aListGroupCode);
                prmCollection.AddString("CODE", aCode);

                return aDb.GetResult(sqlText, prmCollection);
            }
            catch(Exception)
            {
                return String.Empty;
            }
        }
    }
}
