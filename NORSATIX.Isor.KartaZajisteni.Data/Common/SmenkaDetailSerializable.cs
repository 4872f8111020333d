/*
 * Copies one SmenkaDetail, including its limit flag, amount and currency, into public fields for
 * XML output; SmenkaSerializable builds one for each item in its Avaliste list.
 */
using System;
using NORSATIX.Isor.KartaZajisteni.Common;

namespace NORSATIX.Isor.KartaZajisteni.Data.Common
{
    [Serializable]
    public class SmenkaDetailSerializable
    {
        public long IdZajisteni;
        public long? AvalistaId;
        public bool? LimitZavazkyAvalisty;
        public decimal? CastkaLimitu;
        public int? IdMena;
        public string Mena;

        public SmenkaDetailSerializable()
        {
        }

        public SmenkaDetailSerializable(SmenkaDetail nd)
        {
            MapSmenkaDetail(nd);
        }

        private void MapSmenkaDetail(SmenkaDetail sd)
        {
            IdZajisteni = sd.IdZajisteni;
            AvalistaId = sd.AvalistaId;
            LimitZavazkyAvalisty = sd.LimitZavazkuAvalisty;
            CastkaLimitu = sd.CastkaLimitu;
            // The source's Mena holds the numeric currency id and its MenaKod holds the code, so
            // they cross here: Mena receives the code and IdMena the id.
            Mena = sd.MenaKod;
            IdMena = sd.Mena;
        }
    }
}
