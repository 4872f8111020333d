/*
 * Holds one row with client, identifier, contract name, price, two dates and three invoicing
 * amounts.
 */
using System;

namespace NORSATIX.Isor.CreditTool.DAL
{
    /// <summary>
    /// Radek tabulky CT_ZADZAKVYRDETAIL.
    /// </summary>
    public class ZadZakVyrDetail
    {
        public long IdZadZakVyrDetail { get; set; }
        public long IdDocument { get; set; }
        public string Objednatel { get; set; }
        public string IcRc { get; set; }
        public string NazevZakazky { get; set; }
        public decimal? Cena { get; set; }
        /// <summary>
        /// Both dates are nullable, so an unsigned or unrealised contract keeps null.
        /// </summary>
        public DateTime? DatumPodpisu { get; set; }
        public DateTime? DatumRealizace { get; set; }
        /// <summary>
        /// The three Fakturace amounts are independent decimal?; a sum of them is null if any one
        /// is null.
        /// </summary>
        public decimal? FakturaceAkt { get; set; }
        public decimal? FakturacePristiRok { get; set; }
        public decimal? FakturaceVDalsichLetech { get; set; }
        public DateTime? Created { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? Modified { get; set; }
        public string ModifiedBy { get; set; }
    }
}
