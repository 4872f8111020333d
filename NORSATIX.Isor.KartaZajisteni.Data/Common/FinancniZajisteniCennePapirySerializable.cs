/*
 * Flattens a securities-collateral entity into plain public fields for XML output. Ids and values
 * are copied directly, and each related lookup object becomes its display text plus its code. The
 * entity-taking constructor first runs the parameterless one, then does all the mapping in one
 * private pass. XmlSerializer needs the public parameterless constructor to create instances when
 * reading.
 */
using System;
using NORSATIX.Isor.KartaZajisteni.Common;

namespace NORSATIX.Isor.KartaZajisteni.Data.Common
{
    public class FinancniZajisteniCennePapirySerializable
    {
        public long? IdEminent;
        public long? IdPodoba;
        public string Podoba;
        public string PodobaKod;
        public long? IdForma;
        public string Forma;
        public string FormaKod;

        public string ISIN;
        public long? IdMena;
        public string Mena;
        public decimal? NominalniHodnotaJedneAkcie;

        public bool? Obchodovatelnost;
        public string ObchodovatelnostPodrobnosti;

        public int? PocetZastavenychAkcii;

        public int? IdDruhAkcii;
        public string DruhAkcii;
        public string DruhAkciiKod;

        public DateTime? DatumUkonceni;
        public DateTime? DatumUzavreni;
        public int? ZapsanoVRegistru;

        public FinancniZajisteniCennePapirySerializable()
        {
        }

        /// <summary>
        /// p must not be null, because the mapping reads p.EmitentId first and would throw.
        /// </summary>
        public FinancniZajisteniCennePapirySerializable(FinancniZajisteniCennePapiry p) : this()
        {
            MapFinancniZajisteniCennePapiry(p);
        }

        private void MapFinancniZajisteniCennePapiry(FinancniZajisteniCennePapiry p)
        {
            IdEminent = p.EmitentId;

            IdPodoba = p.PodobaId == null ? (long?) null : p.PodobaId.GetValueOrDefault();
            Podoba = p.Podoba?.ToString();
            PodobaKod = p.Podoba?.Kod;

            IdForma = p.FormaId == null ? (long?) null : p.FormaId.GetValueOrDefault();
            // Unlike Podoba, the Forma text and code are gated on FormaId rather than on the Forma
            // object, so p.Forma must be loaded whenever FormaId has a value.
            Forma = p.FormaId == null ? null : p.Forma.ToString();
            FormaKod = p.FormaId == null ? null : p.Forma.Kod;

            ISIN = p.Isin;
            IdMena = p.MenaId == null ? (long?) null : p.MenaId.GetValueOrDefault();
            // Mena keeps only the currency code, while Podoba and DruhAkcii keep both their
            // ToString text and their Kod.
            Mena = p.Mena?.Kod;
            NominalniHodnotaJedneAkcie = p.NominalniHodnotaJedneAkcie;

            Obchodovatelnost = p.Obchodovatelnost;
            ObchodovatelnostPodrobnosti = p.ObchodovatelnostPodrobnosti;

            PocetZastavenychAkcii = p.PocetZastavenychAkcii;

            IdDruhAkcii = p.DruhAkciiId;
            DruhAkcii = p.DruhAkcii?.ToString();
            DruhAkciiKod = p.DruhAkcii?.Kod;

            DatumUkonceni = p.DatumUkonceni;
            DatumUzavreni = p.DatumUzavreni;
            ZapsanoVRegistru = p.ZapsanoVRegistru;
        }
    }
}
