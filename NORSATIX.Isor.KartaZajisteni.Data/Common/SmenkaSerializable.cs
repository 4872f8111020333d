/*
 * Converts a Smenka into public fields for XML output. VystavceId and PocetAvalistu are copied,
 * and each SmenkaDetail in Avaliste is converted in turn. ZajisteniSerializable creates it when
 * the collateral is a Smenka.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;
using NORSATIX.Isor.KartaZajisteni.Common;

namespace NORSATIX.Isor.KartaZajisteni.Data.Common
{
    [Serializable]
    public class SmenkaSerializable
    {
        public long? VystavceId;
        public long? PocetAvalistu;
        [XmlArrayItem("SmenkaDetail")]
        public List<SmenkaDetailSerializable> Avaliste;

        public SmenkaSerializable()
        {
        }

        public SmenkaSerializable(Smenka sm) : this()
        {
            MapSmenka(sm);
        }

        private void MapSmenka(Smenka sm)
        {
            VystavceId = sm.VystavceId;
            // PocetAvalistu is copied from the source, not counted from Avaliste, so the two can
            // differ.
            PocetAvalistu = sm.PocetAvalistu;
            MapAvaliste(sm.Avaliste);
        }

        private void MapAvaliste(List<SmenkaDetail> avaliste)
        {
            Avaliste = new List<SmenkaDetailSerializable>();
            foreach (var s in avaliste)
            {
                Avaliste.Add(new SmenkaDetailSerializable(s));
            }
        }
    }
}
