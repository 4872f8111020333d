/*
 * Loads currencies from RM_CURRENCY into lists of DraviDorList entries and resolves currency ids
 * and codes. Three variants are kept in the ASP.NET cache for 30 minutes, each under its own key:
 * all currencies, all but SKK, and only CZK, EUR and USD. GetCachedCurrencies21 adds one extra
 * code to the three-currency list without caching. The id and code lookups search the full cached
 * list. The Ws methods query the database directly and do not touch HttpContext, and every lookup
 * turns failure into an empty string or long.MinValue.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Web;
using cz.belletix.db;
using NORSATIX.Isor.Common.Lists;

namespace NORSATIX.Isor.Common.Lists
{
    public class Currency
    {

        /// <summary>
        /// Every currency in database order, cached under Cache_Currencies for 30 minutes. The
        /// cached list instance is shared by all callers, and each entry passes null as its last
        /// DraviDorList argument.
        /// </summary>
        public static List<DraviDorList> GetCachedCurrencies(DBLib aDb)
        {
            List<DraviDorList> rc = (List<DraviDorList>)HttpContext.Current.Cache.Get("Cache_Currencies");
            if (rc == null)
            {
                string preparedQuery = "SELECT IDCURRENCY, CODE, NAME FROM RM_CURRENCY";
                ParameterCollection preparedParams = new ParameterCollection(aDb);
                DataTable dt = new DataTable();
                aDb.FillDataTable(dt, preparedQuery, preparedParams);
                rc = new List<DraviDorList>();
                foreach (DataRow dr in dt.Rows)
                {
                    rc.Add(new DraviDorList(Convert.ToInt64(dr["IDCURRENCY"]), dr["CODE"].ToString(), dr["NAME"].ToString(), null));
                }
                HttpContext.Current.Cache.Add("Cache_Currencies", rc, null, DateTime.Now.AddMinutes(30), System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.Normal, null);
            }
            return rc;
        }

        public static List<DraviDorList> GetCachedCurrencies3(DBLib aDb)
        {
            List<DraviDorList> rc = (List<DraviDorList>)HttpContext.Current.Cache.Get("Cache_Currencies3");
            if (rc == null)
            {
                // DECODE ranks CZK, EUR and USD as 1 to 3 and every other code as 4, with CODE
                // breaking ties. For CZK, GBP and AUD the order is CZK, AUD, GBP.
                string preparedQuery = "SELECT IDCURRENCY, CODE, NAME FROM RM_CURRENCY WHERE CODE NOT IN ('SKK') ORDER BY DECODE(CODE, 'CZK', 1, 'EUR', 2, 'USD', 3, 4), CODE";
                ParameterCollection preparedParams = new ParameterCollection(aDb);
                DataTable dt = new DataTable();
                aDb.FillDataTable(dt, preparedQuery, preparedParams);
                rc = new List<DraviDorList>();
                foreach (DataRow dr in dt.Rows)
                {
                    rc.Add(new DraviDorList(Convert.ToInt64(dr["IDCURRENCY"]), dr["CODE"].ToString(), dr["NAME"].ToString(), null));
                }
                HttpContext.Current.Cache.Add("Cache_Currencies3", rc, null, DateTime.Now.AddMinutes(30), System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.Normal, null);
            }
            return rc;
        }

        public static List<DraviDorList> GetCachedCurrencies2(DBLib aDb)
        {
            List<DraviDorList> rc = (List<DraviDorList>)HttpContext.Current.Cache.Get("Cache_Currencies2");
            if (rc == null)
            {
                // Only the three codes are selected and ordered CZK, EUR, USD. A code absent from
                // the table simply leaves a shorter list.
                string preparedQuery = "SELECT IDCURRENCY, CODE, NAME FROM RM_CURRENCY WHERE CODE IN ('CZK','EUR','USD') ORDER BY DECODE(CODE, 'CZK', 1, 'EUR', 2, 'USD', 3, 4)";
                ParameterCollection preparedParams = new ParameterCollection(aDb);
                DataTable dt = new DataTable();
                aDb.FillDataTable(dt, preparedQuery, preparedParams);
                rc = new List<DraviDorList>();
                foreach (DataRow dr in dt.Rows)
                {
                    rc.Add(new DraviDorList(Convert.ToInt64(dr["IDCURRENCY"]), dr["CODE"].ToString(), dr["NAME"].ToString(), null));
                }
                HttpContext.Current.Cache.Add("Cache_Currencies2", rc, null, DateTime.Now.AddMinutes(30), System.Web.Caching.Cache.NoSlidingExpiration, System.Web.Caching.CacheItemPriority.Normal, null);
            }
            return rc;
        }

        public static List<DraviDorList> GetCachedCurrencies21(DBLib aDb, string code)
        {
            // For one of the three base codes the cached three-currency list is returned, the same
            // shared instance.
            if (code == "CZK" || code == "EUR" || code == "USD")
            {
                return Currency.GetCachedCurrencies2(aDb);
            }

            List<DraviDorList> rc = (List<DraviDorList>)HttpContext.Current.Cache.Get("Cache_Currencies2");
            // Any other code is bound as a parameter and the query runs on every call, with no
            // caching of the result. A code with no matching row yields just the base three, and a
            // matching fourth code is placed after them.
            string preparedQuery = "SELECT IDCURRENCY, CODE, NAME FROM RM_CURRENCY WHERE CODE IN ('CZK','EUR','USD', @CD) ORDER BY DECODE(CODE, 'CZK', 1, 'EUR', 2, 'USD', 3, 4)";
            ParameterCollection preparedParams = new ParameterCollection(aDb);
            preparedParams.AddString("CD", code);
            DataTable dt = new DataTable();
            aDb.FillDataTable(dt, preparedQuery, preparedParams);
            rc = new List<DraviDorList>();
            foreach (DataRow dr in dt.Rows)
            {
                rc.Add(new DraviDorList(Convert.ToInt64(dr["IDCURRENCY"]), dr["CODE"].ToString(), dr["NAME"].ToString(), null));
            }
            return rc;
        }

        public static string GetCurrencyCode(DBLib aDb, long aIdCurrency)
        {
            try
            {
                List<DraviDorList> currencies = Currency.GetCachedCurrencies(aDb);
                // First throws when no entry has the id, and the catch turns that, or a missing
                // HttpContext, into an empty string.
                return currencies.Where(c => c.Id == aIdCurrency).First().Code;
            }
            catch (Exception)
            {
                return String.Empty;
            }
        }

        public static string GetCurrencyCode(DBLib aDb, object aIdCurrency)
        {
            try
            {
                List<DraviDorList> currencies = Currency.GetCachedCurrencies(aDb);
                // The object is converted for each entry compared. A value that cannot be
                // converted throws inside the lambda and ends in the empty-string result.
                return currencies.Where(c => c.Id == Convert.ToInt64(aIdCurrency)).First().Code;
            }
            catch (Exception)
            {
                return String.Empty;
            }
        }

        public static long GetIdCurrency(DBLib aDb, string aCurrencyCode)
        {
            try
            {
                List<DraviDorList> currencies = Currency.GetCachedCurrencies(aDb);
                // Codes are compared with ordinal, case-sensitive string equality, so eur does not
                // match EUR.
                return currencies.Where(c => c.Code == aCurrencyCode).First().Id;
            }
            catch (Exception)
            {
                return long.MinValue;
            }
        }


        /// <summary>
        /// Gets Code of Currency from RM_CURRENCY table (for use in WebServices).
        /// </summary>
        public static string GetCurrencyCodeWs(DBLib aDb, object aIdCurrency)
        {
            try
            {
                string preparedQuery = @"SELECT CODE FROM RM_CURRENCY WHERE IDCURRENCY = @ID";
                ParameterCollection preparedParams = new ParameterCollection(aDb);
                preparedParams.AddLong("ID", aIdCurrency);

                // Unlike GetCurrencyCode, this reads the single value straight from the database
                // on each call instead of from the cache.
                return aDb.GetResult(preparedQuery, preparedParams);
            }
            catch (Exception)
            {
                return String.Empty;
            }
        }

        /// <summary>
        /// Gets ID of Currency from RM_CURRENCY table (for use in WebServices).
        /// </summary>
        public static long GetIdCurrencyWs(DBLib aDb, string aCurrencyCode)
        {
            try
            {
                string preparedQuery = @"SELECT IDCURRENCY FROM RM_CURRENCY WHERE CODE = @C";
                ParameterCollection preparedParams = new ParameterCollection(aDb);
                preparedParams.AddString("C", aCurrencyCode);
                // Any failure of the query or conversion returns long.MinValue, the same not-found
                // result as GetIdCurrency.
                return aDb.GetLongResult(preparedQuery, preparedParams);
            }
            catch (Exception)
            {
                return long.MinValue;
            }
        }

    }
}
