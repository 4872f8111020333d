/*
 * Holds one row of a duplicity report about zajištění records, built from an ADO.NET DataRow.
 * CreateFromDataRow is its only factory: it reads each column by name and converts it, so the row
 * must contain every one of these columns.
 */
using System;
using System.Data;

namespace NORSATIX.Isor.KartaZajisteni.Data
{
    public class ReportDuplicity
    {
        public Int64 Id { get; set; }
        public Int64 ParentId { get; set; }
        public Int64 ZajisteniId { get; set; }
        public string KodZajisteni { get; set; }
        public string NazevZajisteni { get; set; }
        public string TypZajisteni { get; set; }
        public string Katastr { get; set; }
        public string CisloParcely { get; set; }
        public string CisloEvidencni { get; set; }

        public static ReportDuplicity CreateFromDataRow(DataRow dr)
        {
            // A null row yields null rather than an empty object.
            if (dr == null) return null;

            ReportDuplicity obj = new ReportDuplicity();

            obj.Id = Convert.ToInt64(dr["ID_REPORT_DUPLICITY"]);

            // Only PARENT_ID is checked for DBNull, and it keeps its default 0 in that case.
            // DBNull in the other numeric columns makes Convert.ToInt64 throw, while text columns
            // become empty strings.
            object obp = dr["PARENT_ID"];
            if (obp != DBNull.Value)
            {
                obj.ParentId = Convert.ToInt64(obp);
            }

            obj.ZajisteniId = Convert.ToInt64(dr["ZAJISTENI_ID"]);
            obj.KodZajisteni = Convert.ToString(dr["KOD_ZAJISTENI"]);
            obj.NazevZajisteni = Convert.ToString(dr["Nazev_ZAJISTENI"]);
            obj.TypZajisteni = Convert.ToString(dr["TYP_ZAJISTENI"]);
            obj.Katastr = Convert.ToString(dr["KATASTR"]);
            obj.CisloParcely = Convert.ToString(dr["CISLO_PARCELY"]);
            obj.CisloEvidencni = Convert.ToString(dr["CISLO_EVIDENCNI"]);

            return obj;
        }
    }
}
