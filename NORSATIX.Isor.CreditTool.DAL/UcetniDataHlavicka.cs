/*
 * Holds one row with three text columns and audit columns, mapped by column name.
 */
using System;

namespace NORSATIX.Isor.CreditTool.DAL
{
    /// <summary>
    /// Radek tabulky CT_UCETNIDATAHLAVICKA.
    /// </summary>
    public class UcetniDataHlavicka
    {
        public long IdUcetniDataHlavicka { get; set; }
        public long IdDocument { get; set; }
        public string ProvozniFi { get; set; }
        public string Sezonost { get; set; }
        public string Mena { get; set; }
        public DateTime? Created { get; set; }
        public string CreatedBy { get; set; }
        /// <summary>
        /// The lookup is by name, so this takes a MODIFIED column; a MODIFYDATE column, as in
        /// BasicInfo, would be skipped.
        /// </summary>
        public DateTime? Modified { get; set; }
        public string ModifiedBy { get; set; }
    }
}
