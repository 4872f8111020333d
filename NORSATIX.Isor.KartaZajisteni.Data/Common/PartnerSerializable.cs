/*
 * Holds a partner's Id, NazevPrijmeni, Jmeno, IcoRc and JeFyzickaOsoba flag for XML output;
 * LimitDluznikSerializable nests one under each limit record.
 */
using System;
using NORSATIX.Isor.KartaZajisteni.Common;

namespace NORSATIX.Isor.KartaZajisteni.Data.Common
{
    [Serializable]
    public class PartnerSerializable
    {
        public long Id;
        public string NazevPrijmeni;
        public string Jmeno;
        public string IcoRc;
        public bool JeFyzickaOsoba;

        public PartnerSerializable()
        {

        }

        public PartnerSerializable(NORSATIX.Isor.KartaZajisteni.Common.Partner it)
        {
            MapPa(it);

        }

        private void MapPa(NORSATIX.Isor.KartaZajisteni.Common.Partner it)
        {
            this.Id = it.Id;
            this.NazevPrijmeni = it.NazevPrijmeni;
            this.Jmeno = it.Jmeno;
            this.IcoRc = it.IcoRc;
            this.JeFyzickaOsoba = it.JeFyzickaOsoba;

        }

        /// <summary>
        /// Returns only NazevPrijmeni, so Jmeno is not shown; a null NazevPrijmeni formats as an
        /// empty string.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0}", NazevPrijmeni);
        }
    }
}
