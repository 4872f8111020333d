/*
 * Holds a list of Zajisteni records together with an optional group and an optional type, either
 * of which may be null.
 */
using System.Collections.Generic;
using NORSATIX.Isor.KartaZajisteni.Common;
using NORSATIX.Isor.KartaZajisteni.Data;

namespace NORSATIX.Isor.KartaZajisteni.Web.Core.SeznamKaret
{
    public class SeznamKaretZajisteni
    {
        public List<Zajisteni> Seznam { get; set; }

        public SkupinyZajisteni? Skupina { get; set; }

        public SkupinyZajisteni_Typy? Typ { get; set; }
    }
}
