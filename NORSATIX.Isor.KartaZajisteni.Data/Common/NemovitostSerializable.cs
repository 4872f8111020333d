/*
 * Converts a Nemovitost into public fields for XML output. The scalar values set in MapNem are
 * copied, and each NemovitostDetail in ListyVlastnictvi is converted together with its items. The
 * result is a three-level tree of property, details and detail items. ZajisteniSerializable
 * creates it when the collateral is a Nemovitost.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using NORSATIX.Isor.KartaZajisteni.Common;

namespace NORSATIX.Isor.KartaZajisteni.Data.Common
{
    [Serializable]
    public class NemovitostSerializable
    {
        public int? KatastralniUzemiId;
        public string KatastralniUzemi_Kod;
        public int? KrajId;
        public string Kraj_Kod;
        public int? OkresId;
        public string Okres_Kod;
        public int? ObecId;
        public string Obec_Popis;

        public int? PocetBytovychJednotek;
        public decimal? UzitnaPlochaCelkem;
        public decimal? VymeraPozemku;
        public decimal? ZastavenaPlochaCelkem;
        public int? StrojSoucastiNemovitosti;
        public int? RezervPrednostZastavPr;

        public string ZastPravoPoradi;
        public string CountryOfCollateral;

        /// <summary>
        /// Each list entry is written as a NemovitostDetail element inside ListyVlastnictvi.
        /// </summary>
        [XmlArrayItem("NemovitostDetail")]
        public List<NemovitostDetailSerializable> ListyVlastnictvi;

        public NemovitostSerializable()
        {
        }

        /// <summary>
        /// nem must not be null, and its ListyVlastnictvi must be a list, since the foreach in
        /// MapListyVlastnictvi throws on null.
        /// </summary>
        public NemovitostSerializable(Nemovitost nem) : this()
        {
            MapNem(nem);
        }

        private void MapNem(Nemovitost nem)
        {
            PocetBytovychJednotek = nem.PocetBytovychJednotek;
            UzitnaPlochaCelkem = nem.UzitnaPlochaCelkem;
            VymeraPozemku = nem.VymeraPozemku;
            ZastavenaPlochaCelkem = nem.ZastavenaPlochaCelkem;
            StrojSoucastiNemovitosti = nem.StrojSoucastiNemovitosti;
            RezervPrednostZastavPr = nem.RezervPrednostZastavPr;

            MapListyVlastnictvi(nem.ListyVlastnictvi);
            ZastPravoPoradi = nem.ZastPravoPoradi;
            CountryOfCollateral = nem.CountryOfCollateral;
        }

        /// <summary>
        /// Each detail is converted eagerly along with all of its items, so the work grows with
        /// details times items; an empty source yields an empty list.
        /// </summary>
        private void MapListyVlastnictvi(List<NemovitostDetail> lvs)
        {
            ListyVlastnictvi = new List<NemovitostDetailSerializable>();
            foreach (NemovitostDetail large in lvs)
            {
                ListyVlastnictvi.Add(new NemovitostDetailSerializable(large));
            }
        }
    }
}
