/*
 * Reads code-list items from RM_LIST and keeps them in the ASP.NET application cache for 30
 * minutes, so repeated calls across requests skip the database. Each method checks its cache key
 * first and queries only on a miss, then builds a list and adds it. The id overload resolves a
 * group id to its code and then reuses the code-based method and its cache. All of them read
 * HttpContext.Current, so they need a live web request. Callers get the cached list object itself,
 * which every other caller shares until it expires.
 */
using System.Data;
using cz.belletix.db;
using System.Web;
using System.Collections.Generic;
using System.Web.Caching;

namespace NORSATIX.Isor.Checklist.BL
{
    public class clList
    {
        /// <summary>
        /// Metoda vrací položky číselníku
        /// </summary>
        public static List<KeyValuePair<string, string>> GetCachedList(DBLib aDb, string aListGroupCode)
        {
            // The key is "Cache_" plus the group code, so group code ABC gives Cache_ABC. A
            // missing or expired entry returns null and triggers the load below.
            List<KeyValuePair<string, string>> list = (List<KeyValuePair<string, string>>)(HttpContext.Current.Cache.Get("Cache_" + aListGroupCode));
            if (list == null)
            {
                // Only items whose VALIDFROM-VALIDTO range contains the database's current time
                // are kept, ordered by ORDERNUM then IDLIST. An unknown group code yields no rows.
                string sql =
                    @"SELECT IDLIST, NAME FROM RM_LIST WHERE IDLISTGROUP = (SELECT IDLISTGROUP FROM RM_LISTGROUP WHERE CODE = @GROUPCODE)
																AND SYSDATE BETWEEN VALIDFROM AND VALIDTO ORDER BY ORDERNUM, IDLIST";
                ParameterCollection pars = new ParameterCollection(aDb); pars.AddString("GROUPCODE", aListGroupCode);
                DataTable d = new DataTable();
                aDb.FillDataTable(d, sql, pars);
                list = new List<KeyValuePair<string, string>>();
                foreach (DataRow r in d.Rows)
                {
                    list.Add(new KeyValuePair<string, string>(r["IDLIST"].ToString(), r["NAME"].ToString()));
                }
                // An empty list is cached too, so an unknown code is not queried again for 30
                // minutes. Cache.Add keeps an existing entry if another request added the key
                // first.
                HttpContext.Current.Cache.Add("Cache_" + aListGroupCode, list, null, System.DateTime.Now.AddMinutes(30), System.Web.Caching.Cache.NoSlidingExpiration, CacheItemPriority.Normal, null);
            }
            return list;
        }

        /// <summary>
        /// The code lookup runs on every call and is not cached. An unknown id returns null rather
        /// than an empty list.
        /// </summary>
        public static List<KeyValuePair<string, string>> GetCachedList(DBLib aDb, long aIdListGroup)
        {
            string sql = @"SELECT CODE FROM RM_LISTGROUP WHERE IDLISTGROUP = @IDG";

            ParameterCollection pars = new ParameterCollection(aDb);
            pars.AddLong("IDG", aIdListGroup);
            DataTable d = new DataTable();
            aDb.FillDataTable(d, sql, pars);

            if (d.Rows.Count > 0)
            {
                return GetCachedList(aDb, d.Rows[0]["CODE"].ToString());
            }
            else
                return null;
        }

        public static List<string> GetCachedExceptionListItems(DBLib aDb)
        {
            List<string> list = (List<string>)(HttpContext.Current.Cache.Get("Cache_ExceptionListItems"));
            if (list == null)
            {
                // Unlike the group lookup, these three methods select fixed item codes with no
                // validity-date filter, each under its own fixed cache key.
                string sql = @"SELECT IDLIST FROM RM_LIST WHERE CODE IN ('CL_RES1_COND', 'CL_RES3_COND')";
                DataTable d = new DataTable();
                aDb.FillDataTable(d, sql, null);
                list = new List<string>();
                foreach (DataRow r in d.Rows)
                {
                    list.Add(r["IDLIST"].ToString());
                }
                HttpContext.Current.Cache.Add("Cache_ExceptionListItems", list, null, System.DateTime.Now.AddMinutes(30), System.Web.Caching.Cache.NoSlidingExpiration, CacheItemPriority.Normal, null);
            }
            return list;
        }

        public static List<string> GetCachedNegativeListItems(DBLib aDb)
        {
            List<string> list = (List<string>)(HttpContext.Current.Cache.Get("Cache_NegativeListItems"));
            if (list == null)
            {
                string sql = @"SELECT IDLIST FROM RM_LIST WHERE CODE IN ('CL_RES1_NO', 'CL_RES3_NO')";
                DataTable d = new DataTable();
                aDb.FillDataTable(d, sql, null);
                list = new List<string>();
                foreach (DataRow r in d.Rows)
                {
                    list.Add(r["IDLIST"].ToString());
                }
                HttpContext.Current.Cache.Add("Cache_NegativeListItems", list, null, System.DateTime.Now.AddMinutes(30), System.Web.Caching.Cache.NoSlidingExpiration, CacheItemPriority.Normal, null);
            }
            return list;
        }

        public static List<string> GetCachedEmptyListItems(DBLib aDb)
        {
            List<string> list = (List<string>)(HttpContext.Current.Cache.Get("Cache_EmptyListItems"));
            if (list == null)
            {
                string sql = @"SELECT IDLIST FROM RM_LIST WHERE CODE IN ('CL_RES1_EMPTY', 'CL_RES2_EMPTY', 'CL_RES3_EMPTY')";
                DataTable d = new DataTable();
                aDb.FillDataTable(d, sql, null);
                list = new List<string>();
                foreach (DataRow r in d.Rows)
                {
                    list.Add(r["IDLIST"].ToString());
                }
                HttpContext.Current.Cache.Add("Cache_EmptyListItems", list, null, System.DateTime.Now.AddMinutes(30), System.Web.Caching.Cache.NoSlidingExpiration, CacheItemPriority.Normal, null);
            }
            return list;
        }
    }
}
