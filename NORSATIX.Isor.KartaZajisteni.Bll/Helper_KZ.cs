/*
 * Helpers for the KZ business layer: GetValidId turns the not-selected sentinel id into null, and
 * ReorderCurrencies moves CZK, USD and EUR up behind the list's first entry.
 */
using NORSATIX.Isor.Common.Data;
using NORSATIX.Isor.KartaZajisteni.Data.Ciselniky;
using System.Collections.Generic;
using System.Linq;

namespace NORSATIX.Isor.KartaZajisteni.Bll
{
    public static class Helper_KZ
    {
        public static long? GetValidId(long? id) => id switch
        {
            ZakladniEntita.cNotSelectedItemId => null,
            _ => id
        };

        /// <summary>
        /// Changes the list in place and returns it. Each code found is removed and reinserted at
        /// index 1, so [X, A, EUR, CZK, USD] becomes [X, CZK, USD, EUR, A].
        /// </summary>
        public static List<Ciselnik_Mena> ReorderCurrencies(this List<Ciselnik_Mena> list)
        {
            var eur = list.Where(x => x.Kod == "EUR").FirstOrDefault();
            if (eur != null)
            {
                list.Remove(eur);
                list.Insert(1, eur);
            }

            var usd = list.Where(x => x.Kod == "USD").FirstOrDefault();
            if (usd != null)
            {
                list.Remove(usd);
                list.Insert(1, usd);
            }

            var czk = list.Where(x => x.Kod == "CZK").FirstOrDefault();
            if (czk != null)
            {
                list.Remove(czk);
                list.Insert(1, czk);
            }

            return list;
        }
    }
}
