/*
 * Serializable row of a collateral group and type with provider ids. DisplayField trims both names
 * and joins them: "A " and " B" give "A / B".
 */
using System;
using System.Collections.Generic;

namespace NORSATIX.Isor.KartaZajisteni.Data.Common
{
    [Serializable]
    public class TestovaciZajisteni
    {
        public long Id { get; set; }
        public long? SkupinaZajisteniId { get; set; }
        public long? TypZajisteniId { get; set; }
        public string SkupinaZajisteni { get; set; }
        public string TypZajisteni { get; set; }
        public List<long> Poskytovatele { get; set; }

        public string DisplayField => SkupinaZajisteni.Trim() + " / " + TypZajisteni.Trim();
    }
}
