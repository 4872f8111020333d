/*
 * Reads the RM_COUNTRY table through the ASP.NET cache and answers lookups between country id,
 * code and name from that cached table. GetCachedCountries loads the table and caches it for 30
 * minutes with absolute expiry, and every lookup reads from it. GetCachedCountriesWithEmpty keeps
 * a separately cached copy. All methods need HttpContext.Current, and the lookups turn any failure
 * or missing row into an empty string or long.MinValue.
 */
using log4net;
using System;
using System.Data;
using System.Reflection;
using System.Web;
using cz.belletix.db;

namespace NORSATIX.Isor.Common.Lists
{
    public class Country
    {
        private static readonly ILog log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        public static DataTable GetCachedCountries(DBLib aDb)
        {
            // On a miss the table is reloaded, and the same DataTable instance is then returned to
            // every caller until the entry expires.
            DataTable rc = (DataTable) System.Web.HttpContext.Current.Cache.Get("Cache_Countries");
            if (rc == null)
            {
                string preparedQuery = "SELECT * FROM RM_COUNTRY ORDER BY ORDERNUM";
                ParameterCollection preparedParams = new ParameterCollection(aDb);
                rc = new DataTable();
                aDb.FillDataTable(rc, preparedQuery, preparedParams);
                HttpContext.Current.Cache.Add("Cache_Countries", rc, null, DateTime.Now.AddMinutes(30), System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.Normal, null);
            }
            return rc;
        }

        public static DataTable GetCachedCountriesWithEmpty(DBLib aDb)
        {
            DataTable rc = (DataTable)HttpContext.Current.Cache.Get("Cache_Countries_we");
            if (rc == null)
            {
                // Copy keeps the blanking below from changing the shared cached table. The first
                // row by ORDERNUM becomes the empty choice, so an empty country table throws here.
                rc = GetCachedCountries(aDb).Copy();
                rc.Rows[0]["NAME"] = "";
                rc.Rows[0]["CODE"] = "";
                HttpContext.Current.Cache.Add("Cache_Countries_we", rc, null, DateTime.Now.AddMinutes(30), System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.Normal, null);
            }
            return rc;
        }

        public static string GetCountryName(DBLib aDb, object aIdCountry)
        {
            try
            {
                DataTable countries = Country.GetCachedCountries(aDb);
                // The id is placed in an IN list of a DataTable filter. With no match, indexing
                // [0] throws and the catch returns an empty string.
                return countries.Select("IDCOUNTRY IN (" + aIdCountry + ")")[0]["NAME"].ToString();
            }
            catch (Exception)
            {
                return String.Empty;
            }
        }

        public static string GetCountryName(DBLib aDb, string code)
        {
            try
            {
                DataTable countries = Country.GetCachedCountries(aDb);
                // Apostrophes are doubled for the filter syntax and null is matched as an empty
                // code, e.g. O'X becomes CODE = 'O''X'.
                return countries.Select("CODE = '" + (code ?? String.Empty).Replace("'", "''") + "'")[0]["NAME"].ToString();
            }
            catch (Exception)
            {
                return String.Empty;
            }
        }

        public static string GetCountryCode(DBLib aDb, object aIdCountry)
        {
            try
            {
                DataTable countries = Country.GetCachedCountries(aDb);
                return countries.Select("IDCOUNTRY IN (" + aIdCountry + ")")[0]["CODE"].ToString();
            }
            catch (Exception)
            {
                return String.Empty;
            }
        }

        public static long GetIdCountryByCode(DBLib aDb, string code)
        {
            try
            {
                DataTable countries = Country.GetCachedCountries(aDb);
                return Convert.ToInt64(countries.Select("CODE = '" + (code ?? String.Empty).Replace("'", "''") + "'")[0]["IDCOUNTRY"]);
            }
            catch (Exception)
            {
                // long.MinValue is the not-found result for a missing code or any other failure.
                return long.MinValue;
            }

        }

    }
}
