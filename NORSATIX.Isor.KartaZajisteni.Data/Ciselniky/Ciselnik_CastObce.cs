/*
 * Maps items of C_CAST_OBCE_VW, keyed by CIS_ID, with code, parent id and description columns. The
 * description serves as both the display field and the string form.
 */
using NORSATIX.Isor.Common.Data;

namespace NORSATIX.Isor.KartaZajisteni.Data.Ciselniky
{
    /// <summary>
    /// Class to work with items of the castObce codeList.
    /// </summary>
    [MapTableLoadList("C_CAST_OBCE_VW", "CIS_ID")]
    [MapTableAttribute("C_CAST_OBCE_VW", "CIS_ID")]
    public class Ciselnik_CastObce : ZakladniCiselnik
    {
        private string kodCastiObce;
        private int obecId;
        private string popis;

        [MapColumn("CIS_KOD")]
        public string KodCastiObce
        {
            get { return kodCastiObce; }
            set { kodCastiObce = value; }
        }

        /// <summary>
        /// Reads the view's CIS_FK_ID column as an int.
        /// </summary>
        [MapColumn("CIS_FK_ID")]
        public int ObecId
        {
            get { return obecId; }
            set { obecId = value; }
        }

        [MapColumn("CIS_POPIS")]
        public string Popis
        {
            get { return popis; }
            set { popis = value; }
        }

        public override string DisplayField
        {
            // The display text and ToString both come from Popis, so both are null until Popis is
            // set.
            get { return Popis; }
        }

        public Ciselnik_CastObce() { }
        
        public Ciselnik_CastObce(DBLib_Wrapper db, string codeLanguage)
            : base(db, codeLanguage)
        { }

        public Ciselnik_CastObce(DBLib_Wrapper db, string codeLanguage, long id)
            : base(db, codeLanguage, id)
        { }

        public override string ToString()
        {
            return this.DisplayField;
        }
    }
}
