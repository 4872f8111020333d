/*
 * Holds one row with a single mark string for a document, mapped by column name.
 */
using System;

namespace NORSATIX.Isor.CreditTool.DAL
{
    /// <summary>
    /// Radek tabulky CT_PREGRADINGCALCULATION.
    /// </summary>
    public class PregradingCalculation
    {
        public long IdPregradingCalculation { get; set; }
        public long IdDocument { get; set; }
        public string PregradingSummaryMark { get; set; }
    }
}
