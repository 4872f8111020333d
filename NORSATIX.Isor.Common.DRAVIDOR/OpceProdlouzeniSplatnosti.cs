/*
 * Bank or client side of the ProdlouzeniSplatnosti section; a side with all five values null
 * reports as empty, otherwise each missing value adds one message.
 */
using System;
using System.Collections.Generic;

namespace NORSATIX.Isor.Common.DRAVIDOR
{
    public class OpceProdlouzeniSplatnosti
    {
        public DateTime? PocatecniDatum { get; set; }
        public DateTime? KonecneDatum { get; set; }
        public long? Frekvence { get; set; }
        public long? DelkaDoby { get; set; }
        public long? Pravo { get; set; }

        public bool Validate(ref List<string> list, string side)
        {
            // Returning false without messages signals an untouched side to Opce; any single value
            // set makes all five required.
            if (PocatecniDatum == null &&
                KonecneDatum == null &&
                Frekvence == null &&
                Pravo == null &&
                DelkaDoby == null)
                return false;

            PocatecniDatum.ValidatePresence("Opce_PS_PocatecniDatum", side, list);
            KonecneDatum.ValidatePresence("Opce_PS_KonecneDatum", side, list);
            Frekvence.ValidatePresence("Opce_PS_Frekvence", side, list);
            Pravo.ValidatePresence("Opce_PS_Pravo", side, list);
            DelkaDoby.ValidatePresence("Opce_PS_Delka", side, list);
            return true;
        }
    }
}
