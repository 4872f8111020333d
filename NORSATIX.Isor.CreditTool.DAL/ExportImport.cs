/*
 * Holds one row tying a document to an optional filestore id; TypDokumentu is an int?, so using
 * the TypDokumentu enum needs an explicit cast.
 */
using System;

namespace NORSATIX.Isor.CreditTool.DAL
{
    /// <summary>
    /// Radek tabulky CT_EXPORTIMPORT.
    /// </summary>
    public class ExportImport
    {
        public long IdExportImport { get; set; }
        public long IdDocument { get; set; }
        public long? IdFilestore { get; set; }
        public int? TypDokumentu { get; set; }
    }
}
