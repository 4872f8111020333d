/*
 * Maps a row of MAP_KAT_TYP, which pairs a security type id with a movable-asset category id and
 * its code. The same table and key serve both single-record and list loading.
 */
using NORSATIX.Isor.Common.Data;
using System;

namespace NORSATIX.Isor.KartaZajisteni.Data.Ciselniky
{
    [MapTable("MAP_KAT_TYP", "ID_TYP_ZAJ")]
    [MapTableLoadList("MAP_KAT_TYP", "ID_TYP_ZAJ")]
    public class Ciselnik_MapovaniKategorieNaTypy : ZakladniEntita
    {
        #region Private fields

        private long kategorieId;
        private string kodKategorie;

        #endregion

        #region Public properties

        /// <summary>
        /// Overridden so that the inherited mID field carries ID_TYP_ZAJ, which makes the type id
        /// this entity's identity rather than a separate key.
        /// </summary>
        [MapColumn("ID_TYP_ZAJ")]
        public override long Id
        {
            get { return mID; }
            set { mID = value; }
        }

        /// <summary>
        /// The category is stored both as the numeric ID_KATMOV and as its code KATMOV_KOD.
        /// </summary>
        [MapColumn("ID_KATMOV")]
        public long KategorieId
        {
            get { return kategorieId; }
            set { kategorieId = value; }
        }

        [MapColumn("KATMOV_KOD")]
        public string KodKategorie
        {
            get { return kodKategorie; }
            set { kodKategorie = value; }
        }

        #endregion

        #region Constructors

        public Ciselnik_MapovaniKategorieNaTypy(DBLib_Wrapper db, string codeLanguage) : base(db, codeLanguage) { }
        public Ciselnik_MapovaniKategorieNaTypy(DBLib_Wrapper db, string codeLanguage, Int64 id) : base(db, codeLanguage, id) { }

        #endregion
    }
}
