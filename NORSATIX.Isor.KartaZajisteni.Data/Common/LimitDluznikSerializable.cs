/*
 * Copies a limit-and-debtor record into public fields for XML output. Its partner is wrapped in a
 * PartnerSerializable, so the nested element carries the partner's id, names, IcoRc and person
 * flag.
 */
using System;
using NORSATIX.Isor.KartaZajisteni.Common;

namespace NORSATIX.Isor.KartaZajisteni.Data.Common
{
    [Serializable]
    public class LimitDluznikSerializable
    {
        public long? IdProcesu;
        public string KodProcesu;
        public long? IdLimitu;
        public long? LimitIdProduktu;
        public string LimitNazevProduktu;
        public decimal? HodnotaCZK;
        public decimal? HodnotaEUR;
        public decimal? HrlCzk;
        public decimal? HrlEur;
        public string StavLimitu;
        public PartnerSerializable Partner;
        public DateTime? PlatnostOd;
        public DateTime? PlatnostDo;
        /// <summary>
        /// Id is the record's own key, filled from it.Id, and is separate from IdLimitu and
        /// IdProcesu.
        /// </summary>
        public long Id;

        public LimitDluznikSerializable()
        {

        }

        /// <summary>
        /// it.Partner must be non-null, because PartnerSerializable reads its Id directly;
        /// ZajisteniSerializable.MapLimityADluznici only passes records whose Partner is set with
        /// an Id above zero.
        /// </summary>
        public LimitDluznikSerializable(LimitDluznik it)
        {
            MapLAD(it);

        }

        private void MapLAD(LimitDluznik it)
        {

            this.Id = it.Id;
            this.IdProcesu = it.IdProcesu;
            this.KodProcesu = it.KodProcesu;
            this.IdLimitu = it.IdLimitu;
            this.LimitIdProduktu = it.LimitIdProduktu;
            this.LimitNazevProduktu = it.LimitNazevProduktu;
            this.HodnotaCZK = it.HodnotaCZK;
            this.HodnotaEUR = it.HodnotaEUR;
            this.HrlCzk = it.HrlCzk;
            this.HrlEur = it.HrlEur;
            this.StavLimitu = it.StavLimitu;
            this.Partner = new PartnerSerializable(it.Partner);
            this.PlatnostOd = it.PlatnostOd;
            this.PlatnostDo = it.PlatnostDo;
        }
    }
}
