/*
 * Bank or client side of the MimoradnaSplatka section, including fee settings. Validation treats a
 * side as empty when none of the core fields are set. Otherwise it reports each missing core
 * field, and it may also require a fee amount or a fee percentage, depending on the fee type's
 * code list entry.
 */
using System;
using System.Collections.Generic;
using cz.belletix.db;
using NORSATIX.Isor.Common.Lists;

namespace NORSATIX.Isor.Common.DRAVIDOR
{
    public class OpceMimoradnaSplatka
    {
        public DateTime? PocatecniDatum { get; set; }
        public DateTime? KonecneDatum { get; set; }
        public long? Frekvence { get; set; }
        public long? Limit { get; set; }
        public decimal? Vyse { get; set; }
        public long? Pravo { get; set; }
        public long? PoplatekTyp { get; set; }
        public decimal? PoplatekProc { get; set; }
        public decimal? PoplatekCastka { get; set; }
        public bool? Naklady { get; set; }

        public bool Validate(ref List<string> list, string side, DBLib db)
        {
            // PoplatekProc, PoplatekCastka and Naklady are not part of this test, so a side
            // holding only those values still counts as empty.
            if (PocatecniDatum == null &&
                KonecneDatum == null &&
                Frekvence == null &&
                Limit == null &&
                Vyse == null &&
                Pravo == null &&
                PoplatekTyp == null)
                return false;
            // Messages are gathered locally and appended to the caller's list only after all
            // checks finish.
            List<string> lst = new List<string>();

            PocatecniDatum.ValidatePresence("Opce_MS_PocatecniDatum", side, lst);
            KonecneDatum.ValidatePresence("Opce_MS_KonecneDatum", side, lst);
            Frekvence.ValidatePresence("Opce_MS_Frekvence", side, lst);
            Limit.ValidatePresence("Opce_MS_Limit", side, lst);
            Vyse.ValidatePresence("Opce_MS_Vyse", side, lst);
            Pravo.ValidatePresence("Opce_MS_Pravo", side, lst);
            PoplatekTyp.ValidatePresence("Opce_MS_TypPoplatku", side, lst);
            
            // The fee value is required only when Naklady is not true and a fee type is chosen;
            // the fee type's code decides which value. Code "F" requires PoplatekCastka and any
            // other code requires PoplatekProc, and no check runs when the lookup returns null.
            if (!(Naklady.GetValueOrDefault()) && PoplatekTyp != null)
            {
                var codelist = GenericList.GetOne(db, PoplatekTyp.GetValueOrDefault(), "CZ");
                if (codelist != null) 
                    ((codelist.Code == "F") ? PoplatekCastka : PoplatekProc).ValidatePresence((codelist.Code == "F") ? "Opce_MS_PoplatekCastka" : "Opce_MS_PoplatekProc", side, lst);
            }
            list.AddRange(lst);
            return true;
        }
    }
}
