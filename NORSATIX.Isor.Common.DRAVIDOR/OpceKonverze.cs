/*
 * Bank or client side of the Konverze section: validation reports a side with no values as empty,
 * and otherwise adds one message for each missing value.
 */
using System;
using System.Collections.Generic;

namespace NORSATIX.Isor.Common.DRAVIDOR
{
    public class OpceKonverze
    {
        public DateTime? PocatecniDatum { get; set; }
        public DateTime? KonecneDatum { get; set; }
        public long? Frekvence { get; set; }
        public long? Pravo { get; set; }

        public bool Validate(ref List<string> list, string side)
        {
            // Returning false with no messages lets Opce report the whole section as empty.
            // Example: only Pravo set gives three messages and true.
            if (PocatecniDatum == null &&
                KonecneDatum == null &&
                Frekvence == null &&
                Pravo == null)
                return false;
            PocatecniDatum.ValidatePresence("Opce_K_PocatecniDatum", side, list);
            KonecneDatum.ValidatePresence("Opce_K_KonecneDatum", side, list);
            Frekvence.ValidatePresence("Opce_K_Frekvence", side, list);
            Pravo.ValidatePresence("Opce_K_Pravo", side, list);
            return true;
        }
    }
}
