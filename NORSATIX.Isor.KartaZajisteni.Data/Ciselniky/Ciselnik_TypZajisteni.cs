/*
 * Maps rows of C_TYP_ZAJISTENI_VW to a collateral-type code-list item. It carries a group id, a
 * code, Czech and English descriptions, two further codes, a minimum discount, a Basel II flag and
 * a supervision frequency. The language code passed to the public constructors picks which
 * description Popis, DisplayField and ToString show. The nested enum lists fixed ids of some
 * types.
 */
using System;
using cz.belletix.db;
using NORSATIX.Isor.KartaZajisteni.Data;
using NORSATIX.Isor.Common.Utils;
using NORSATIX.Isor.Common.Data;

namespace NORSATIX.Isor.KartaZajisteni.Data.Ciselniky
{
    [MapTableAttribute("C_TYP_ZAJISTENI_VW", "CIS_ID"), MapTableLoadListAttribute("C_TYP_ZAJISTENI_VW", "CIS_ID")]
    public class Ciselnik_TypZajisteni : ZakladniCiselnik
    {
        public enum TypZajisteni
        {
            KUPTZ = 2301,
            PohledavkaZPojisteni = 2302,
            Smenka = 2303,
            ZAJISTENI_REPO_KARTA = 2304,
            ZAJISTENI_VYPLACENI_BEZ_UCASTI_BANKY = 2305
        }

        protected String popisCZ;
        protected String popisENG;
        /// <summary>
        /// Set from the constructor argument. The private parameterless constructor leaves it null,
        /// and such an instance shows the English description.
        /// </summary>
        protected string codeLanguage;

        /// <summary>
        /// Parametrless constructor required for using object as parameter in spGet procedure
        /// </summary>
        private Ciselnik_TypZajisteni() { }

        public Ciselnik_TypZajisteni(DBLib_Wrapper db, string codeLanguage)
            : base(db, codeLanguage)
        {
            this.codeLanguage = codeLanguage;
        }

        public Ciselnik_TypZajisteni(DBLib_Wrapper db, string codeLanguage, long id)
            : base(db, codeLanguage, id)
        {
            this.codeLanguage = codeLanguage;
        }
        private int skupinaZajisteniId;
        [MapColumnAttribute("CIS_FK_ID")]
        public int SkupinaZajisteniId
        {
            get { return skupinaZajisteniId; }
            set { skupinaZajisteniId = value; }
        }

        private string kodTypuZajisteni;
        [MapColumnAttribute("CIS_KOD")]
        public string KodTypuZajisteni
        {
            get { return kodTypuZajisteni; }
            set { kodTypuZajisteni = value; }
        }
        [MapColumnAttribute("CIS_POPIS")]
        public string PopisCZ
        {
            get { return popisCZ; }
            set { popisCZ = value; }
        }
        [MapColumnAttribute("CIS_POPIS_ENG")]
        public string PopisENG
        {
            get { return popisENG; }
            set { popisENG = value; }
        }
        public string Popis
        {
            // Only the exact text "CZ" picks the Czech description. Any other code, such as "cz"
            // or "EN", gives the English one.
            get { return codeLanguage == "CZ" ? PopisCZ : PopisENG ; }
        }
        private string kodMidas;
        [MapColumnAttribute("CIS_KOD1")]
        public string KodMidas
        {
            get { return kodMidas; }
            set { kodMidas = value; }
        }

        private string kodTS;
        [MapColumnAttribute("CIS_KOD2")]
        public string KodTS
        {
            get { return kodTS; }
            set { kodTS = value; }
        }

        /// <summary>
        /// Nullable, so a missing minimum discount stays null instead of becoming 0.
        /// </summary>
        private int? minimalniDiskont;
        [MapColumnAttribute("CIS_MIN_DISKNT_PERC")]
        public int? MinimalniDiskont
        {
            get { return minimalniDiskont; }
            set { minimalniDiskont = value; }
        }

        /// <summary>
        /// Receives CIS_POT_B_II through the protected mapped property below. The public PotBasel2
        /// only reads it.
        /// </summary>
        private int potBasel2;
        [MandatoryPropertyAttribute()]
        [MapColumnAttribute("CIS_POT_B_II")]
        protected int PotBasel2Wrap
        {
            get { return potBasel2; }
            set { potBasel2 = value; }
        }
        public bool PotBasel2
        {
            // Converts the stored int with HelperCommon.IntToBool. PotBasel2 has no mapping and no
            // setter, so it cannot be written directly.
            get { return HelperCommon.IntToBool(this.potBasel2); }
       }

        [MapColumnAttribute("CIS_FREK_SUPV")]
        public int? FrekvenceSupervize { get; set; }

        public override string ToString()
        {
            // The result is empty only when both parts are missing. With just one part missing the
            // separator stays, so a null code and Popis "X" give " - X".
            if (string.IsNullOrEmpty(KodTypuZajisteni) && string.IsNullOrEmpty(Popis))
            {
                return string.Empty;
            }
            return string.Format("{0} - {1}", KodTypuZajisteni, Popis);
        }

        public override string DisplayField
        {
            get
            {
                return Popis;
            }
        }
    }
}
