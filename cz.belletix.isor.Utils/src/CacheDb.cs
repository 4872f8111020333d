using System;
using System.Data;
using System.Web;
using System.Web.Caching;
using NORSATIX.Isor.Common.Utils.Interfaces;
using Oracle.DataAccess.Client;

namespace cz.belletix.isor.Utils
{
    /// <summary>
    /// Vysledek dotazu drzeny v cache aplikace pod danym klicem (klic se da z cache odebrat,
    /// dalsi volani pak nacte data znovu).
    /// </summary>
    public class CacheDb
    {
        private readonly string cacheKey;

        public CacheDb(string cacheKey)
        {
            this.cacheKey = cacheKey;
        }

        /// <summary>
        /// Data z cache; neni-li v ni, provede dotaz na spojeni conn a ulozi vysledek na minutes minut.
        /// </summary>
        public DataSet GetData(IUserIdentity userIdentity, OracleConnection conn, string sql, int minutes)
        {
            Cache cache = HttpRuntime.Cache;
            DataSet ds = cache[cacheKey] as DataSet;
            if (ds != null)
                return ds;

            ds = new DataSet();
            using (OracleDataAdapter da = new OracleDataAdapter(sql, conn))
            {
                da.Fill(ds);
            }
            cache.Insert(cacheKey, ds, null, DateTime.Now.AddMinutes(minutes), Cache.NoSlidingExpiration);
            return ds;
        }
    }
}
