/*
 * Converts one NemovitostDetailPolozka into public fields for XML output;
 * NemovitostDetailSerializable creates one of these for each entry in its Polozky list.
 */
using System;
using NORSATIX.Isor.KartaZajisteni.Common;

namespace NORSATIX.Isor.KartaZajisteni.Data.Common
{
    [Serializable]
    public class NemovitostDetailPolozkaSerializable
    {
        public long IdNemovitostDetailPolozka;
        public long IdNemovitostDetail;

        public long NemovitostDetailPolozkaUID;
        public string TypNemovitosti_Kod;
        public string EvidenceParcely;
        public string CisloParcely;
        public DateTime? PravoStavbyDo;
        public long? CastObceId;
        public string CastObce;
        public string CisloPopisneEvidencni;
        public string CisloJednotky;

        public NemovitostDetailPolozkaSerializable()
        {
        }

        public NemovitostDetailPolozkaSerializable(NemovitostDetailPolozka p)
        {
            MapPolozku(p);
        }

        private void MapPolozku(NemovitostDetailPolozka p)
        {
            IdNemovitostDetailPolozka = p.Id;
            IdNemovitostDetail = p.IdNemovitostDetail;
            // Value throws InvalidOperationException when the source UID is null, so every item
            // must carry a UID before it is converted.
            NemovitostDetailPolozkaUID = p.NemovitostDetailPolozkaUID.Value;
            TypNemovitosti_Kod = p.TypNemovitosti_Kod;
            EvidenceParcely = p.EvidenceParcely;
            CisloParcely = p.CisloParcely;
            PravoStavbyDo = p.PravoStavbyDo;
            CastObceId = p.CastObceId;
            // With no CastObce object, the text field keeps its default null while CastObceId is
            // still copied as it is.
            if (p.CastObce != null)
            {
                CastObce = p.CastObce.Popis;
            }

            CisloPopisneEvidencni = p.CisloPopisneEvidencni;
            CisloJednotky = p.CisloJednotky;
        }
    }
}
