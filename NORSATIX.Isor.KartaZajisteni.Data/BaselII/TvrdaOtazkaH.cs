/*
 * Compares the answers to type T questions of two versions of a zajisteni, for showing history.
 * GetList reads each version through TvrdaOtazka.GetForZajisteni and pairs every question of the
 * new version with the old answer by question id. It then appends the questions found only in the
 * old version. GetOdpoved gives the answer texts Yes, No or Missing.
 */
using System;
using System.Linq;
using System.Collections.Generic;

namespace NORSATIX.Isor.KartaZajisteni.Data.BaselII
{
    public class TvrdaOtazkaH : TvrdaOtazka
    {
        ///////////////////////////////////////////////////////////////////////////////
        // protected members

        protected TvrdaOtazkaH(TvrdaOtazka bo)
        {
            // Copies question id, text, source, responsibility and modification data; the answers
            // are exposed only as texts in OdpovedNew and OdpovedOld.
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
            if (!o.HasValue)
                return "Missing";
            else if (o.Value == false)
                return "No";
            else
                return "Yes";
        }

        ///////////////////////////////////////////////////////////////////////////////
        // public static methods

        /// <summary>
        /// Returns list of history changes
        /// </summary>
        /// <param name="oldZ">Historic version of this entity</param>
        /// <param name="newZ">Latest version of this entity</param>
        /// <returns>List of history changes</returns>
        public static List<TvrdaOtazkaH> GetList(Zajisteni oldZ, Zajisteni newZ)
        {
            List<TvrdaOtazkaH> list = new List<TvrdaOtazkaH>();

            List<TvrdaOtazka> oldList = null;

            // The old version is read as of its HistoriePlatnostDo; when that is null, DateTime's
            // default value is passed to the dated overload.
            if (oldZ != null)
                oldList = TvrdaOtazka.GetForZajisteni(oldZ.Id, oldZ.HistoriePlatnostDo.GetValueOrDefault());

            List<TvrdaOtazka> newList;
            // newZ must not be null. A version with no HistoriePlatnostDo is read at the
            // database's current time, otherwise as of that date.
            if (newZ.HistoriePlatnostDo == null)
                newList = TvrdaOtazka.GetForZajisteni(newZ.Id);
            else
                newList = TvrdaOtazka.GetForZajisteni(newZ.Id, newZ.HistoriePlatnostDo.Value);
            
            foreach (var n in newList)
            {
                TvrdaOtazkaH oh = new TvrdaOtazkaH(n);
                oh.OdpovedNew = GetOdpoved(n.Odpoved);
                // OdpovedOld stays null when there is no old version or it lacks the question,
                // unlike the empty string used for limits.
                if (oldList != null)
                {
                    TvrdaOtazka old = oldList.Where(x => x.IdOtazka == n.IdOtazka).FirstOrDefault();
                    if (old != null)
                        oh.OdpovedOld = GetOdpoved(old.Odpoved);
                }
                list.Add(oh);
            }

            if (oldList != null)
            {
                foreach (var o in oldList)
                {
                    // Only questions dropped in the new version are appended, with OdpovedNew left
                    // null.
                    if (newList.Where(x => x.IdOtazka == o.IdOtazka).Count() == 0)
                    {
                        TvrdaOtazkaH oh = new TvrdaOtazkaH(o);
                        oh.OdpovedOld = GetOdpoved(o.Odpoved);
                        list.Add(oh);
                    }
                }
            }

            return list;
        }
    }
}
