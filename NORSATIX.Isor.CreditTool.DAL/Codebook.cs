/*
 * Holds a Name and Code pair keyed by Idcodebook, with no IdDocument property.
 */
using System;

namespace NORSATIX.Isor.CreditTool.DAL
{
    /// <summary>
    /// Radek tabulky CT_CODEBOOK.
    /// </summary>
    public class Codebook
    {
        public long Idcodebook { get; set; }
        public string Name { get; set; }
        public string Code { get; set; }
    }
}
