/*
 * Converts a NemovitostDetail into public fields for XML output. Ids and ListVlastnictvi are
 * copied, and the KatastralniUzemi, Kraj, Okres and Obec lookups become ids plus display text.
 * Every item in Polozky is then converted in turn by NemovitostDetailPolozkaSerializable.
 * NemovitostSerializable builds one of these for each entry in its ListyVlastnictvi list.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using NORSATIX.Isor.KartaZajisteni.Common;

namespace NORSATIX.Isor.KartaZajisteni.Data.Common
{
    [Serializable]
    public class NemovitostDetailSerializable
    {
        public long IdNemovitostDetail;
        public long NemovitostDetailUID;
        public long IdZajisteni;
        public int? ListVlastnictvi;
        public long? KatastralniUzemiId;
        public string KatastralniUzemi;
        public long? KrajId;
        public string Kraj;
        public long? OkresId;
        public string Okres;
        public long? ObecId;
        public string Obec;
        /// <summary>
        /// XmlSerializer writes the list as a Polozky element holding one NemovitostDetailPolozka
        /// element per item, and reads that same shape back.
        /// </summary>
        [XmlArrayItem("NemovitostDetailPolozka")]
        public List<NemovitostDetailPolozkaSerializable> Polozky;

        public NemovitostDetailSerializable()
        {
        }

        public NemovitostDetailSerializable(NemovitostDetail nd)
        {
            MapNd(nd);
        }

        private void MapNd(NemovitostDetail nd)
        {
            IdNemovitostDetail = nd.Id;
            NemovitostDetailUID = nd.NemovitostDetailUID;
            IdZajisteni = nd.IdZajisteni;
            ListVlastnictvi = nd.ListVlastnictvi;
            KatastralniUzemiId = nd.KatastralniUzemiId;
            // KatastralniUzemi, Kraj, Okres and Obec may be null when their ids are unset;
            // the text field is then left null.
            KatastralniUzemi = nd.KatastralniUzemi != null ? nd.KatastralniUzemi.DisplayField : null;
            KrajId = nd.KrajId;
            // KatastralniUzemi above takes DisplayField, whereas Kraj, Okres and Obec take Popis.
            Kraj = nd.Kraj != null ? nd.Kraj.Popis : null;
            OkresId = nd.OkresId;
            Okres = nd.Okres != null ? nd.Okres.Popis : null;
            ObecId = nd.ObecId;
            Obec = nd.Obec != null ? nd.Obec.Popis : null;
            MapPolozky(nd.Polozky);
        }

        /// <summary>
        /// A fresh list is built on every call, so an empty source gives an empty list rather than
        /// null; a null source makes the foreach throw.
        /// </summary>
        private void MapPolozky(List<NemovitostDetailPolozka> polozky)
        {
            Polozky = new List<NemovitostDetailPolozkaSerializable>();
            foreach (NemovitostDetailPolozka p in polozky)
            {
                Polozky.Add(new NemovitostDetailPolozkaSerializable(p));
            }
        }
    }
}
