/*
 * Returns the currently valid monitoring frequencies, with names in the requested language, from
 * RM_MONITORINGFREQ and RM_LANGUAGETEXT, and caches one list per language in the ASP.NET cache.
 * The caller's connection is queried only on a cache miss, and MapEntity maps each row.
 */
using System;
using System.Collections.Generic;
using System.Data;
using cz.belletix.db;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

namespace NORSATIX.Isor.Common.Lists
{
    public class MonitoringFreq
        : DraviDorList
    {
        public static List<MonitoringFreq> GetMonitoringFrequency(DBLib aDb, string aLangCode)
        {
            List<MonitoringFreq> v_Rtn;
            // The key holds the language code, so "CZ" uses ISOR_MonitoringFreq_CZ.
            // HttpContext.Current is dereferenced, so this works only inside a web request.
            if (HttpContext.Current.Cache["ISOR_MonitoringFreq_" + aLangCode] == null)
            {
                // The LEFT JOIN keeps frequencies with no valid text in this language; their NAME
                // is DBNull, which ToString turns into an empty string.
                var v_Sql = @"SELECT M.IDMONITORINGFREQ, M.CODE, L.VALUE NAME
															FROM RM_MONITORINGFREQ M
															LEFT JOIN RM_LANGUAGETEXT L ON (L.ID0 = M.IDMONITORINGFREQ AND SYSDATE BETWEEN L.VALIDFROM AND L.VALIDTO AND L.OBJECTTYPE = 'REVIEWFREQ' AND L.CODELANGUAGE = @LANG)
															WHERE SYSDATE BETWEEN M.VALIDFROM AND M.VALIDTO
															ORDER BY M.IDMONITORINGFREQ";
                using (var v_Dt = new DataTable())
                {
                    var v_Pc = new ParameterCollection(aDb);
                    v_Pc.AddString("LANG", aLangCode);
                    aDb.FillDataTable(v_Dt, v_Sql, v_Pc);

                    v_Rtn = new List<MonitoringFreq>();
                    foreach (DataRow v_Dr in v_Dt.Rows)
                    {
                        var v_SE = new MonitoringFreq();
                        v_Rtn.Add(v_SE);
                        MapEntity(v_Dr, ref v_SE);
                    }
                }

                // Expires 20 minutes after insertion. Until then every caller receives the same
                // list instance and so must not modify it.
                HttpContext.Current.Cache.Insert("ISOR_MonitoringFreq_" + aLangCode, v_Rtn, null,
                                                 DateTime.Now.AddMinutes(20), System.Web.Caching.Cache.NoSlidingExpiration);
            }
            else
            {
                v_Rtn = (List<MonitoringFreq>)HttpContext.Current.Cache["ISOR_MonitoringFreq_" + aLangCode];
            }
            return v_Rtn;
        }

        private static void MapEntity(DataRow vSrc, ref MonitoringFreq vTrg)
        {
            vTrg.Id = Convert.ToInt64(vSrc["IDMONITORINGFREQ"]);
            vTrg.Code = vSrc["CODE"].ToString();
            vTrg.Name = vSrc["NAME"].ToString();
        }
    }
}
