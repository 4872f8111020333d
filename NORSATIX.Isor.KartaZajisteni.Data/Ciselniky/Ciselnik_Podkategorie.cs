/*
 * Describes a subcategory row of a code list, mapped from C_PODKATEGORIE_VW for single records and
 * from C_MAP_PODKAT_KAT_VW for lists. The description Popis flows through DisplayField into
 * ToString, so anything that shows these items by their text shows the description.
 */
using NORSATIX.Isor.Common.Data;
using System;

namespace NORSATIX.Isor.KartaZajisteni.Data.Ciselniky
{
    [MapTable("C_PODKATEGORIE_VW", "CIS_ID")]
    [MapTableLoadList("C_MAP_PODKAT_KAT_VW", "CIS_ID")]
    public class Ciselnik_Podkategorie : ZakladniCiselnik
    {
        #region Private fields

        private string kodPodkategorie;
        private string kategorieId;
        private int minimalniDiskont;
        private string popis;

        #endregion

        #region Public properties

        [MapColumn("CIS_KOD")]
        public string KodPodkategorie
        {
            get { return kodPodkategorie; }
            set { kodPodkategorie = value; }
        }

        /// <summary>
        /// The foreign key column CIS_FK_ID is kept as a string here, not as a number.
        /// </summary>
        [MapColumn("CIS_FK_ID")]
        public string KategorieId
        {
            get { return kategorieId; }
            set { kategorieId = value; }
        }
        
        [MapColumn("CIS_MIN_DISKNT_PERC")]
        public int MinimalniDiskont
        {
            get { return minimalniDiskont; }
            set { minimalniDiskont = value; }
        }

        [MapColumn("CIS_POPIS")]
        public string Popis
        {
            get { return popis; }
            set { popis = value; }
        }        

        /// <summary>
        /// Returns Popis directly, so an item whose description was never loaded or set yields
        /// null.
        /// </summary>
        public override string DisplayField
        {
            get
            {
                return Popis;
            }
        }

        #endregion

        #region Constructors

        private Ciselnik_Podkategorie() { }
        public Ciselnik_Podkategorie(DBLib_Wrapper db, string codeLanguage) : base(db, codeLanguage) { }
        public Ciselnik_Podkategorie(DBLib_Wrapper db, string codeLanguage, Int64 id) : base(db, codeLanguage, id) { }

        #endregion 

        #region Public methods

        /// <summary>
        /// Gives the same text as DisplayField, and returns null when Popis is null.
        /// </summary>
        public override string ToString()
        {
            return DisplayField;
        }
        #endregion
    }
}
