/*
 * Describes one movable-asset category row of a code list. Single records map from the view
 * C_MOVITOSTI_VW and lists from C_MAP_KAT_TYP_VW, both keyed by CIS_ID. It adds a minimum discount
 * and a security type id to the columns inherited from ZakladniCiselnikKPP.
 */
using NORSATIX.Isor.Common.Data;
using System;

namespace NORSATIX.Isor.KartaZajisteni.Data.Ciselniky
{
    [MapTable("C_MOVITOSTI_VW", "CIS_ID")]
    [MapTableLoadList("C_MAP_KAT_TYP_VW", "CIS_ID")]
    public class Ciselnik_KategorieMovitosti : ZakladniCiselnikKPP
    {
        /// <summary>
        /// celociselna hodnota vyjadrujici minimalni povoleny diskont v procentech (0-100)
        /// </summary>
        private int minimalniDiskont;
        /// <summary>
        /// celociselna hodnota vyjadrujici minimalni povoleny diskont v procentech (0-100)
        /// </summary>
        [MapColumn("CIS_MIN_DISKNT_PERC")]
        public int MinimalniDiskont
        {
            get { return minimalniDiskont; }
            set { minimalniDiskont = value; }
        }

        /// <summary>
        /// Holds the ID_TYPZAJ column as it is read, with no range or existence check.
        /// </summary>
        private int typZajisteniId;
        [MapColumn("ID_TYPZAJ")]
        public int TypZajisteniId
        {
            get { return typZajisteniId; }
            set { typZajisteniId = value; }
        }

        /// <summary>
        /// Private, so outside code must pass a DBLib_Wrapper and a language code to get an
        /// instance.
        /// </summary>
        private Ciselnik_KategorieMovitosti()
        {
        }

        public Ciselnik_KategorieMovitosti(DBLib_Wrapper db, string codeLanguage) : base(db, codeLanguage) { }
        public Ciselnik_KategorieMovitosti(DBLib_Wrapper db, string codeLanguage, Int64 id) : base(db, codeLanguage, id) { }
    }
}
