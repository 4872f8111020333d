/*
 * Copies a Pohledavka's partner id, both dates, ZapsanoVRegistru and EvidenceVRIS into public
 * fields for XML output; ZajisteniSerializable builds it when the collateral is a Pohledavka.
 */
using System;
using NORSATIX.Isor.KartaZajisteni.Common;

namespace NORSATIX.Isor.KartaZajisteni.Data.Common
{
    public class PohledavkaSerializable
    {
        public long? IdOdberatelPartner;
        public DateTime? DatumUkonceni;
        public DateTime? DatumUzavreni;
        public int? ZapsanoVRegistru;
        public int? EvidenceVRIS;

        public PohledavkaSerializable(){

        }

        public PohledavkaSerializable(Pohledavka p) : this()
        {
            MapPohledavka(p);
        }

        private void MapPohledavka(Pohledavka p)
        {
            // The source property is OdberatelPartnerId, while the output field is named
            // IdOdberatelPartner.
            IdOdberatelPartner = p.OdberatelPartnerId;
            DatumUkonceni = p.DatumUkonceni;
            DatumUzavreni = p.DatumUzavreni;
            ZapsanoVRegistru = p.ZapsanoVRegistru;
            EvidenceVRIS = p.EvidenceVRIS;
        }
    }


}
