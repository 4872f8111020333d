using cz.belletix.db;
using NORSATIX.Isor.Common.Utils;
using System;
using System.Collections.Generic;
using System.Configuration;

namespace NORSATIX.Isor.Common.Data
{
    /// <summary>
    /// Helpery datové vrstvy
    /// </summary>
    public static class DataHelper
    {
        /// <summary>
        /// Only these three modules map to a connection string key; any other Modul value is
        /// rejected by GetDbLibWrapper(Modul) before configuration is read.
        /// </summary>
        private static Dictionary<Modul, string> ConnectionStringKeys = new Dictionary<Modul, string>()
        {
            { Modul.KZ, "ISOR_KZ" },
            { Modul.DP, "ISOR_DP" },
            { Modul.CM, "ISOR_CM" },
        };

        /// <summary>
        /// Vrátí string pro reprezentaci (formát, funkce pro reprezentaci), hodnoty datumu, pro dotaz do DB.
        /// </summary>
        /// <param name="dbLW"></param>
        /// <param name="dt"></param>
        /// <returns></returns>
        public static string GetDBDateTimeFormated(DBLib_Wrapper dbLW, DateTime dt)
        {
            // Both Oracle library types take the same to_date literal. The .NET pattern uses MM
            // and HH while the Oracle mask uses mm and hh24; both mean month and 24-hour hour, so
            // 5 Mar 2024 14:07:09 gives '05.03.2024 14:07:09'.
            if (dbLW.DBLib is OracleLib || dbLW.DBLib is OracleLibSeq)
                return $"to_date('{dt.ToString("dd.MM.yyyy HH:mm:ss")}', 'dd.mm.yyyy hh24:mi:ss')";
            else if (dbLW.DBLib is SQLLib)
                return $"convert(datetime,'{dt.ToString("yyyy-MM-dd HH:mm:ss")}',102)";
            else
                throw new NotSupportedException($"Type '{dbLW.DBLib.GetType()}' of DBLib is not supported.");
        }

        /// <summary>
        /// vrací nějaký pro práci s DB, bez ohledu který to je. Je to třeba vzhledem k formátování SQL dotazu.
        /// </summary>
        /// <param name="connectionStringKey"></param>
        /// <returns></returns>
        public static DBLib_Wrapper GetDbLibWrapper(string connectionStringKey)
        {
            // An unknown key yields null from ConnectionStrings, so the next line fails with
            // NullReferenceException rather than a descriptive error.
            var connStringSettings = ConfigurationManager.ConnectionStrings[connectionStringKey];
            return DBLib_Wrapper.CreateDBLib(connStringSettings.ProviderName, "", connStringSettings.ConnectionString);
        }

        /// <summary>
        /// vrací nějaký pro práci s DB, bez ohledu který to je. Je to třeba vzhledem k formátování SQL dotazu.
        /// </summary>
        /// <param name="modul"></param>
        /// <returns></returns>
        public static DBLib_Wrapper GetDbLibWrapper(Modul modul)
        {
            if (!ConnectionStringKeys.ContainsKey(modul))
            {
                // The message goes into the paramName argument of this constructor, not Message.
                throw new ArgumentOutOfRangeException($"Nepodporovaný modul ({modul})");
            }
            // ContainsKey has already been checked, so the dictionary lookup cannot throw
            // KeyNotFoundException.
            var connStringSettings = ConfigurationManager.ConnectionStrings[ConnectionStringKeys[modul]];
            return DBLib_Wrapper.CreateDBLib(connStringSettings.ProviderName, "", connStringSettings.ConnectionString);
        }

        /// <summary>
        /// Vycucne název ID (source) sloupce z Type (parametru <typeparamref name="T"/>) - z definice atributu [MapTable]
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <returns></returns>
        public static string GetIdColumnName<T>()
        {
            Type type = typeof(T);
            // Reads IdColumn straight from the [MapTable] attribute of T; no fallback name is
            // applied here.
            string idColumn = MapTableAttribute.GetTableAttribute(type).IdColumn;

            return idColumn;
        }

        /// <summary>
        /// Vrací název DB sloupce pro vlastnost <typeparamref name="T"/> <paramref name="propertyName"/>
        /// </summary>
        /// <typeparam name="T">Typ</typeparam>
        /// <param name="propertyName">název vlastnosti</param>
        /// <returns></returns>
        public static string GetColumnName_By_PropertyName<T>(string propertyName) where T : ZakladniEntita
        {
            Type type = typeof(T);

            string colName = MapColumnAttribute.GetColumnAttribute(type, propertyName);
            // Both null and empty mean the property has no column mapping, and either one is
            // turned into an exception.
            if (string.IsNullOrEmpty(colName))
            {
                throw new Exception($"Nenalezen název sloupce pro vlastnost '{propertyName}' u typu '{type.FullName}'.");
            }
            return colName;
        }

        /// <summary>
        /// Vrací název DB sloupce pro vlastnost <typeparamref name="T"/> <paramref name="propertyName"/>. Hledá i v typech předků, ale nejdřív bázový typ.
        /// </summary>
        /// <typeparam name="T">Typ</typeparam>
        /// <param name="propertyName">název vlastnosti</param>
        /// <returns></returns>
        public static string GetColumnName_By_PropertyNameInclInherited<T>(string propertyName) where T : ZakladniEntita
        {
            Type type = typeof(T);

            // Same lookup as GetColumnName_By_PropertyName, except that base types are searched
            // too.
            string colName = MapColumnAttribute.GetColumnAttributeInclInherited(type, propertyName);
            if (string.IsNullOrEmpty(colName))
            {
                throw new Exception($"Nenalezen název sloupce pro vlastnost '{propertyName}' u typu '{type.FullName}'.");
            }
            return colName;
        }
    }
}
