/*
 * A code-list entry that extends ZakladniCiselnik with a code and Czech and English descriptions
 * mapped to columns. The language code given to the constructor decides which description Popis,
 * ToString and DisplayField show.
 */
namespace NORSATIX.Isor.Common.Data
{
    public class ZakladniCiselnikKPP : ZakladniCiselnik
    {
        protected string kod = null;
        protected string popisCZ = null;
        protected string popisENG = null;
        protected string codeLanguage;

        /// <summary>
        /// Vychozi (pripadna) identifikace / kod zaznamu
        /// </summary>
        [MapColumn("CIS_KOD")]
        public string Kod
        {
            get { return kod; }
            set { kod = value; }
        }
        /// <summary>
        /// Popis cesky
        /// </summary>
        [MapColumn("CIS_POPIS")]
        public string PopisCZ
        {
            get { return popisCZ; }
            set { popisCZ = value; }
        }
        /// <summary>
        /// Popis anglicky
        /// </summary>
        [MapColumn("CIS_POPIS_ENG")]
        public string PopisENG
        {
            get { return popisENG; }
            set { popisENG = value; }
        }

        public string Popis
        {
            // Only the exact code "CZ" gives the Czech text. Any other value, including the null
            // left by the protected constructor, gives the English one.
            get { return codeLanguage == "CZ" ? PopisCZ : PopisENG; }
        }

        public override string DisplayField
        {
            get { return ToString(); }
        }

        protected ZakladniCiselnikKPP() : base() { }

        public ZakladniCiselnikKPP(DBLib_Wrapper db, string codeLanguage)
            : base(db, codeLanguage)
        {
            this.codeLanguage = codeLanguage;
        }

        public ZakladniCiselnikKPP(DBLib_Wrapper db, string codeLanguage, long id)
            : base(db, codeLanguage, id)
        {
            this.codeLanguage = codeLanguage;
        }

        public override string ToString()
        {
            // Both branches return Popis, or an empty string when it is null, because formatting
            // null with "{0}" gives an empty string; kod does not change the result.
            if (string.IsNullOrEmpty(kod))
                return string.IsNullOrEmpty(Popis) ? string.Empty : Popis;
            else
                return string.Format("{0}", Popis);
        }
    }
}
