/*
 * Wraps the one-letter property-type code used to filter NemovitostDetailPolozka items. It offers
 * one named accessor per code and a lookup from the code back to an instance.
 */
using System;
using System.Collections.Generic;

namespace NORSATIX.Isor.KartaZajisteni.Data {
    public class TypNemovitosti {

        private TypNemovitosti(String value) {
            Value = value;
        }

        public String Value { get; set; }


        // A	VÅ¡echny, implicitnĂ­ hodnota
        public static TypNemovitosti Vsechny {
            // Each read creates a new instance, so two reads are never the same reference; compare
            // Value instead. "A" stands for all types and is used as a filter only.
            get { return new TypNemovitosti("A"); }
        }

        // P	parcela
        public static TypNemovitosti Parcela {
            get { return new TypNemovitosti("P"); }
        }

        // B	budova
        public static TypNemovitosti Budova {
            get { return new TypNemovitosti("B"); }
        }

        // U	jednotka
        public static TypNemovitosti Jednotka {
            get { return new TypNemovitosti("U"); }
        }

        // R	prĂĄvo stavby
        public static TypNemovitosti PravoStavby {
            get { return new TypNemovitosti("R"); }
        }

        public static TypNemovitosti GetTypNemovitosti(String typ) {
            switch (typ) {
                case "P": return Parcela;
                case "B": return Budova;
                case "U": return Jednotka;
                case "R": return PravoStavby;
            }

            // Any other code throws, including "A" (Vsechny), null and lower-case letters.
            throw new ArgumentOutOfRangeException(string.Format("TypNemovitosti {0} is not implemented!", typ));
        }

        public static List<TypNemovitosti> GetCiselnikTypNemovitosti() {
            // The list offers the four concrete types for selection and leaves out Vsechny.
            List<TypNemovitosti> ciselnikTypNemovitosti = new List<TypNemovitosti>() { Parcela, Budova, Jednotka, PravoStavby };
            return ciselnikTypNemovitosti;
        }
    }
}
