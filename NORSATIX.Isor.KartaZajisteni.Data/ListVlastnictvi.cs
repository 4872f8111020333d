/*
 * Holds four serializable strings, LV, Parcela, Budova and Jednotka, with no logic of its own.
 */
using System;

namespace NORSATIX.Isor.KartaZajisteni.Data {
    [Serializable]
    public class ListVlastnictvi {
        public string LV { get; set; }
        public string Parcela { get; set; }
        public string Budova { get; set; }
        public string Jednotka { get; set; }
    }
}
