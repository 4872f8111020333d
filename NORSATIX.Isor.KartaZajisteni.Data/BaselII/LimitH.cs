/*
 * Builds a combined list of LimitH objects for the limits attached to a Zajisteni record across
 * two versions. GetList first copies each limit of the new version into a LimitH. It then adds the
 * old-version limits that no new limit points back to through HistoryLimitId. The result therefore
 * holds the current limits plus those dropped since the old version. It reads limits through
 * Limit.GetForZajisteni and relies on HistoryLimitId being filled when limits are copied into a
 * new version.
 */
using cz.belletix.db;
using NORSATIX.Isor.Common.Utils;
using System.Collections.Generic;
using System.Linq;

namespace NORSATIX.Isor.KartaZajisteni.Data.BaselII
{
    public class LimitH : Limit
    {
        public LimitH(long idZajisteni, long? limitIdEss, long? limitUidEss) : base(idZajisteni, limitIdEss, limitUidEss) { }
        public LimitH(long idZajisteni, long? limitIdEss, long? limitUidEss, long? sublimitIdEss, long? sublimitUidEss) : base(idZajisteni, limitIdEss, limitUidEss, sublimitIdEss, sublimitUidEss) { }

        /// <summary>
        /// When oldZ is null, only the new version's limits are returned. New limits always come
        /// first, in the order GetForZajisteni yields them.
        /// </summary>
        public static List<LimitH> GetList(Zajisteni oldZ, Zajisteni newZ)
        {
            List<LimitH> result = new List<LimitH>();

            List<NORSATIX.Isor.KartaZajisteni.Data.BaselII.Limit> newLimits = NORSATIX.Isor.KartaZajisteni.Data.BaselII.Limit.GetForZajisteni(newZ.Id);
            List<NORSATIX.Isor.KartaZajisteni.Data.BaselII.Limit> oldLimits = null;

            if (oldZ != null)
            {
                // Old limits are read as of the old version's HistoriePlatnostDo. When that is
                // null, GetValueOrDefault passes default(DateTime).
                oldLimits = NORSATIX.Isor.KartaZajisteni.Data.BaselII.Limit.GetForZajisteni(oldZ.Id, oldZ.HistoriePlatnostDo.GetValueOrDefault());
            }

            LimitH limitH;

            foreach (var item in newLimits)
            {
                limitH = new LimitH(item.ZajisteniId, item.LimitIdEss, item.LimitUidEss, item.SublimitIdEss, item.SublimitUidEss);
                limitH.castka = item.Castka;
                limitH.csFolderCode = item.CsFolderCode;
                limitH.essFolderCode = item.EssFolderCode;
                limitH.isKZLimit = item.IsKZLimit;
                limitH.limitIdEss = item.LimitIdEss;
                limitH.maturita = item.Maturita;
                limitH.menaId = item.MenaId;
                limitH.partneri = item.Partneri;
                limitH.platnostOd = item.PlatnostOd;
                limitH.platnostDo = item.PlatnostDo;
                limitH.nazev = item.Nazev;
                limitH.idLimit = item.IdLimit;

                result.Add(limitH);
            }

            if (oldLimits != null)
            {
                foreach (var oldItem in oldLimits)
                {
                    // An old limit counts as carried over when some new limit has HistoryLimitId
                    // equal to its IdLimit. Example: old limits 10 and 11, with new limits whose
                    // HistoryLimitId are 10 and null, give both new limits plus old limit 11.
                    Limit newItem = newLimits.Where(x => x.HistoryLimitId == oldItem.IdLimit).FirstOrDefault();

                    if (newItem == null)
                    {
                        limitH = new LimitH(oldItem.ZajisteniId, oldItem.LimitIdEss, oldItem.LimitUidEss, oldItem.SublimitIdEss, oldItem.SublimitUidEss);
                        limitH.castka = oldItem.Castka;
                        limitH.csFolderCode = oldItem.CsFolderCode;
                        limitH.essFolderCode = oldItem.EssFolderCode;
                        limitH.isKZLimit = oldItem.IsKZLimit;
                        limitH.limitIdEss = oldItem.LimitIdEss;
                        limitH.maturita = oldItem.Maturita;
                        limitH.menaId = oldItem.MenaId;
                        limitH.partneri = oldItem.Partneri;
                        limitH.nazev = oldItem.Nazev;
                        limitH.platnostOd = oldItem.PlatnostOd;
                        limitH.platnostDo = oldItem.PlatnostDo;
                        limitH.zajisteniId = oldItem.ZajisteniId;
                        limitH.idLimit = oldItem.IdLimit;
                        result.Add(limitH);
                    }
                }
            }

            return result;
        }
    }
}
