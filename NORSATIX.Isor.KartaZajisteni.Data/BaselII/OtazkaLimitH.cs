/*
 * Builds a side-by-side view of question answers for two versions of a limit, for showing history.
 * GetList loads the answers of each version through the inherited GetForLimit. It wraps every
 * question in an OtazkaLimitH that carries answer texts for the new and the old version, then
 * appends the questions found only in the old version. GetOdpoved turns answers into the texts
 * Yes, No or Missing.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using cz.belletix.isor;

namespace NORSATIX.Isor.KartaZajisteni.Data.BaselII
{
    public class OtazkaLimitH : OtazkaLimit
    {
        ///////////////////////////////////////////////////////////////////////////////
        // protected members

        protected OtazkaLimitH(OtazkaLimit bo)
        {
            // Copies the question's id, text, source, responsibility and modification data; the
            // answer itself is not copied and is exposed only through OdpovedNew and OdpovedOld.
            this.idOtazka = bo.IdOtazka;
            this.odpovednost = bo.Odpovednost;
            this.otazka = bo.Otazka;
            this.zdroj = bo.Zdroj;
            this.lastModified = bo.LastModified;
            this.modifiedBy = bo.ModifiedBy;
        }

        ///////////////////////////////////////////////////////////////////////////////
        // public properties

        /// <summary>
        /// Odpoved na otazku pro aktualni verzi
        /// </summary>
        public string OdpovedNew { get; protected set; }

        /// <summary>
        /// Odpoved na otazku pro puvodni verzi
        /// </summary>
        public string OdpovedOld { get; protected set; }

        ///////////////////////////////////////////////////////////////////////////////
        // protected static methods

        protected static string GetOdpoved(bool? o)
        {
            // Maps null to Missing, false to No and true to Yes.
            if (!o.HasValue)
                return "Missing";
            else if (o.Value == false)
                return "No";
            else
                return "Yes";
        }

        protected static string GetOldOdpoved(List<OtazkaLimit> oldList, long idOtazka)
        {
            try
            {
                // Returns an empty string, not Missing, when the question is absent from the old
                // version or the lookup throws, so a blank old answer means the question is new.
                OtazkaLimit ol = oldList.Where(x => x.IdOtazka == idOtazka).FirstOrDefault();
                if (ol != null)
                    return GetOdpoved(ol.Odpoved);
                else
                    return "";
            }
            catch (Exception)
            {
                return "";
            }
        }

        ///////////////////////////////////////////////////////////////////////////////
        // public static methods

        /// <summary>
        /// Returns list of history changes
        /// </summary>
        /// <param name="oldL">Historic version of this entity</param>
        /// <param name="newL">Latest version of this entity</param>
        /// <returns>List of history changes</returns>
        public static List<OtazkaLimitH> GetList(Limit oldL, Limit newL)
        {
            List<OtazkaLimitH> list = new List<OtazkaLimitH>();

            List<OtazkaLimit> oldList = null;
            List<OtazkaLimit> newList = null;

            if (oldL != null)
                oldList = GetForLimit(oldL.IdLimit, oldL.ZajisteniId);
            
            if (newL != null)
                newList = GetForLimit(newL.IdLimit, newL.ZajisteniId);

            // New-version questions come first, in newList order. OdpovedOld stays null when oldL
            // is null and is empty when the old version lacks the question. Example: new {1: true,
            // 2: null} and old {1: false, 3: true} give (1, Yes, No), (2, Missing, empty), then
            // (3, null, Yes) from the loop below.
            if (newList != null)
            {
                foreach (var n in newList)
                {
                    OtazkaLimitH oh = new OtazkaLimitH(n);
                    oh.OdpovedNew = GetOdpoved(n.Odpoved);
                    if(oldList != null)
                        oh.OdpovedOld = GetOldOdpoved(oldList, n.IdOtazka);
                    list.Add(oh);
                }
            }

            if (oldList != null)
            {
                foreach (var o in oldList)
                {
                    // Questions that are also in the new version were already added, so only
                    // removed ones get a row here, with OdpovedNew left null.
                    if (newList != null && newList.Where(x => x.IdOtazka == o.IdOtazka).Count() != 0)
                        continue;

                    OtazkaLimitH oh = new OtazkaLimitH(o);
                    oh.OdpovedOld = GetOdpoved(o.Odpoved);
                    list.Add(oh);
                }
            }

            return list;
        }
    }
}
