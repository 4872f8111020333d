/*
 * Holds search criteria for Zajisteni records as plain properties, together with an accumulated
 * list of warning and error messages about the filter. The bool constructor can preset every
 * string criterion to the "*" wildcard, while ids, flags, the cadastre list, InSparovani and
 * KodUloha keep their initial values. AddToFilterInfoWarning and AddToFilterInfoError append lines
 * to one shared builder and raise IsWarning or IsError. FilterInfo and FilterInfoHtml read those
 * lines back as text or with HTML breaks.
 */
using System.Collections.Generic;
using System.Text;

namespace NORSATIX.Isor.KartaZajisteni.Data
{
    public class ZajisteniFiltr
    {
        // wildcard
        private readonly string cWildCard = "*";

        /// <summary>
        /// Only code in this assembly can set it, and nothing in this class does.
        /// </summary>
        public bool FilterEmpty { get; internal set; }

        /// <summary>
        /// Set to true by AddToFilterInfoWarning. Nothing in this class sets it back to false.
        /// </summary>
        public bool IsWarning { get; internal set; }
        /// <summary>
        /// Set to true by AddToFilterInfoError and, like IsWarning, never cleared here.
        /// </summary>
        public bool IsError { get; internal set; }
        /// <summary>
        /// Each message is stored with a newline in front of it, so the getter drops that first
        /// separator. Example: messages "A" then "B" are stored as NewLine+"A"+NewLine+"B" and
        /// returned as "A"+NewLine+"B".
        /// </summary>
        public string FilterInfo
        {
            get
            {
                string s = filterInfoBuilder.ToString();
                if (s.Length > 0)
                {
                    // Removing exactly NewLine.Length characters relies on every entry starting
                    // with Environment.NewLine, which both AddToFilterInfo methods guarantee.
                    return s.Substring(System.Environment.NewLine.Length);
                }
                else
                {
                    return s;
                }
            }
        }
        public string FilterInfoHtml
        {
            get
            {
                string s = FilterInfo;
                if (s.Length > 0)
                {
                    // Each remaining line break becomes "<br/>". After the leading separator is
                    // gone, "A"+NewLine+"B" becomes "A<br/>B".
                    return s.Replace(System.Environment.NewLine, "<br/>");
                }
                else
                {
                    return s;
                }
            }
        }

        /// <summary>
        /// The criteria properties are straight pass-throughs to the fields below, with no
        /// validation or trimming.
        /// </summary>
        public long? BankaId { get { return bankaId; } set { bankaId = value; } }
        public long? TypBankyId { get { return typBankyId; } set { typBankyId = value; } }
        public string BankaName { get { return bankaName; } set { bankaName = value; } }
        public string BankaIC { get { return bankaIC; } set { bankaIC = value; } }
        public string Prijmeni { get { return prijmeni; } set { prijmeni = value; } }
        public string Jmeno { get { return jmeno; } set { jmeno = value; } }
        public string RCICO { get { return rCICO; } set { rCICO = value; } }
        public long? StatniZarukaTypRuciteleId { get { return statniZarukaTypRuciteleId; } set { statniZarukaTypRuciteleId = value; } }
        public string StatniZarukaStat { get { return statniZarukaStat; } set { statniZarukaStat = value; } }
        public long? SkupinaZajisteniId { get { return skupinaZajisteniId; } set { skupinaZajisteniId = value; } }
        public long? TypZajisteniId { get { return typZajisteniId; } set { typZajisteniId = value; } }
        public string DluznikPrijmeni { get { return dluznikPrijmeni; } set { dluznikPrijmeni = value; } }
        public string DluznikJmeno { get { return dluznikJmeno; } set { dluznikJmeno = value; } }
        public string DluznikRCICO { get { return dluznikRCICO; } set { dluznikRCICO = value; } }
        public string PoskytovatelPrijmeni { get { return poskytovatelPrijmeni; } set { poskytovatelPrijmeni = value; } }
        public string PoskytovatelJmeno { get { return poskytovatelJmeno; } set { poskytovatelJmeno = value; } }
        public string PoskytovatelRCICO { get { return poskytovatelRCICO; } set { poskytovatelRCICO = value; } }
        public string Nazev { get { return nazev; } set { nazev = value; } }
        public string KodZajisteni { get { return kodZajisteni; } set { kodZajisteni = value; } }
        public string IDKZ { get { return idKZ; } set { idKZ = value; } }
        public string CisloZajisteni { get { return cisloZajisteni; } set { cisloZajisteni = value; } }
        /// <summary>
        /// A plain bool, so it is false unless set; it is not touched by the wildcard defaults.
        /// </summary>
        public bool VcetneZneplatnenychASparovanych { get { return vcetneZneplatnenychASparovanych; } set { vcetneZneplatnenychASparovanych = value; } }
        public string CisloUctu { get { return cisloUctu; } set { cisloUctu = value; } }
        public long? NemovitostKrajId { get { return nemovitostKrajId; } set { nemovitostKrajId = value; } }
        public long? NemovitostOkresId { get { return nemovitostOkresId; } set { nemovitostOkresId = value; } }
        public long? NemovitostObecId { get { return nemovitostObecId; } set { nemovitostObecId = value; } }
        /// <summary>
        /// The setter keeps the caller's list object itself, so later changes to that list show
        /// through the filter. It is null until set.
        /// </summary>
        public List<long> NemovitostKatastrIds { get { return nemovitostKatastrIds; } set { nemovitostKatastrIds = value; } }
        public string NemovitostCisloLV { get { return nemovitostCisloLV; } set { nemovitostCisloLV = value; } }
        public string NemovitostCisloParcely { get { return nemovitostCisloParcely; } set { nemovitostCisloParcely = value; } }
        public string NemovitostCisloPopisne { get { return nemovitostCisloPopisne; } set { nemovitostCisloPopisne = value; } }
        public string NemovitostCisloJednotky { get { return nemovitostCisloJednotky; } set { nemovitostCisloJednotky = value; } }
        public long? PojisteniPojistovnaId { get { return pojisteniPojistovnaId; } set { pojisteniPojistovnaId = value; } }
        public string PojisteniCisloSmlouvy { get { return pojisteniCisloSmlouvy; } set { pojisteniCisloSmlouvy = value; } }
        public string PrijmeniAval { get { return prijmeniAval; } set { prijmeniAval = value; } }
        public string JmenoAval { get { return jmenoAval; } set { jmenoAval = value; } }
        public string IcoRcAval { get { return rCICOAval; } set { rCICOAval = value; } }
        public string VecMovitaOznaceni { get { return vecMovitaOznaceni; } set { vecMovitaOznaceni = value; } }
        /// <summary>
        /// Nullable so that "not set" (null) differs from an explicit false. VecMovitaMobilni
        /// follows the same three-state scheme.
        /// </summary>
        public bool? VecMovitaStacionarni { get { return vecMovitaStacionarni; } set { vecMovitaStacionarni = value; } }
        public bool? VecMovitaMobilni { get { return vecMovitaMobilni; } set { vecMovitaMobilni = value; } }
        public string VecMovitaTyp { get { return vecMovitaTyp; } set { vecMovitaTyp = value; } }
        public string VecMovitaInventarniCislo { get { return vecMovitaInventarniCislo; } set { vecMovitaInventarniCislo = value; } }
        public string VecMovitaVyrobniCislo { get { return vecMovitaVyrobniCislo; } set { vecMovitaVyrobniCislo = value; } }
        public long? VecMovitaKategorieId { get { return vecMovitaKategorieId; } set { vecMovitaKategorieId = value; } }
        public long? RucitelPravoId { get { return rucitelPravoId; } set { rucitelPravoId = value; } }
        public string StatniInstituceNazev { get { return statniInstituceNazev; } set { statniInstituceNazev = value; } }
        public string StatniInstituceIC { get { return statniInstituceIC; } set { statniInstituceIC = value; } }
        /// <summary>
        /// Unlike the other string criteria, InSparovani and KodUloha start as empty strings, not
        /// null, and the wildcard defaults leave them unchanged.
        /// </summary>
        public string InSparovani { get => inSparovani; set => inSparovani = value; }
        public string KodUloha { get => kodUloha; set => kodUloha = value; }

        private long? bankaId = null;
        private long? typBankyId = null;
        private string bankaName;
        private string bankaIC;
        private string prijmeni;
        private string jmeno;
        private string rCICO;
        private string prijmeniAval;
        private string jmenoAval;
        private string rCICOAval;
        private long? statniZarukaTypRuciteleId = null;
        private string statniZarukaStat;
        private long? skupinaZajisteniId = null;
        private long? typZajisteniId = null;
        private string dluznikPrijmeni;
        private string dluznikJmeno;
        private string dluznikRCICO;
        private string poskytovatelPrijmeni;
        private string poskytovatelJmeno;
        private string poskytovatelRCICO;
        private string nazev;
        private string kodZajisteni;
        private string idKZ;
        private string cisloZajisteni;
        private bool vcetneZneplatnenychASparovanych;
        private string cisloUctu;
        private long? nemovitostKrajId = null;
        private long? nemovitostOkresId = null;
        private long? nemovitostObecId = null;
        /// <summary>
        /// No list is created here, so readers of NemovitostKatastrIds must cope with null.
        /// </summary>
        private List<long> nemovitostKatastrIds;
        private string nemovitostCisloLV;
        private string nemovitostCisloParcely;
        private string nemovitostCisloPopisne;
        private string nemovitostCisloJednotky;
        private long? pojisteniPojistovnaId = null;
        private string pojisteniCisloSmlouvy;
        private string vecMovitaOznaceni;
        private bool? vecMovitaStacionarni = null;
        private bool? vecMovitaMobilni = null;
        private string vecMovitaTyp;
        private string vecMovitaInventarniCislo;
        private string vecMovitaVyrobniCislo;
        private long? vecMovitaKategorieId = null;
        private long? rucitelPravoId = null;
        private string statniInstituceNazev;
        private string statniInstituceIC;
        private string inSparovani = "";
        private string kodUloha = string.Empty;

        /// <summary>
        /// Both constructors create this builder, because the bool constructor chains to the
        /// parameterless one first, so the AddToFilterInfo methods and FilterInfo can use it
        /// without a null check.
        /// </summary>
        private StringBuilder filterInfoBuilder;

        /// <summary>
        /// konstruktor
        /// </summary>
        public ZajisteniFiltr()
        {
            filterInfoBuilder = new StringBuilder();
        }

        /// <summary>
        /// konstruktor
        /// </summary>
        /// <param name="defaultValues">true / false</param>
        public ZajisteniFiltr(bool defaultValues) : this()
        {
            // With false, or with the parameterless constructor, string criteria other than
            // InSparovani and KodUloha stay null instead of "*".
            if (defaultValues)
            {
                // Fills only the free-text string criteria. Nullable ids, nullable bools,
                // VcetneZneplatnenychASparovanych and NemovitostKatastrIds keep their defaults.
                FillDefautValues();
            }
        }

        /// <summary>
        /// metoda nastavi vychozi hodnoty filtru
        /// </summary>
        private void FillDefautValues()
        {
            //Pocatecni hodnota nastavena na *
            bankaName = cWildCard;
            bankaIC = cWildCard;
            prijmeni = cWildCard;
            jmeno = cWildCard;
            rCICO = cWildCard;
            prijmeniAval = cWildCard;
            jmenoAval = cWildCard;
            rCICOAval = cWildCard;
            statniZarukaStat = cWildCard;
            dluznikPrijmeni = cWildCard;
            dluznikJmeno = cWildCard;
            dluznikRCICO = cWildCard;
            poskytovatelPrijmeni = cWildCard;
            poskytovatelJmeno = cWildCard;
            poskytovatelRCICO = cWildCard;
            nazev = cWildCard;
            kodZajisteni = cWildCard;
            idKZ = cWildCard;
            cisloZajisteni = cWildCard;
            cisloUctu = cWildCard;
            nemovitostCisloLV = cWildCard;
            nemovitostCisloParcely = cWildCard;
            nemovitostCisloPopisne = cWildCard;
            nemovitostCisloJednotky = cWildCard;
            pojisteniCisloSmlouvy = cWildCard;
            vecMovitaOznaceni = cWildCard;
            vecMovitaTyp = cWildCard;
            vecMovitaInventarniCislo = cWildCard;
            vecMovitaVyrobniCislo = cWildCard;
            statniInstituceNazev = cWildCard;
            statniInstituceIC = cWildCard;
        }

        /// <summary>
        /// Formats with string.Format and then delegates to the single-string overload, so a bad
        /// format string throws FormatException before anything is appended.
        /// </summary>
        public void AddToFilterInfoWarning(string format, params object[] args)
        {
            AddToFilterInfoWarning(string.Format(format, args));
        }

        /// <summary>
        /// Same pattern as the warning overload, so formatting errors surface before IsError
        /// changes.
        /// </summary>
        public void AddToFilterInfoError(string format, params object[] args)
        {
            AddToFilterInfoError(string.Format(format, args));
        }

        /// <summary>
        /// Warnings and errors share one builder, so FilterInfo lists them in the order they were
        /// added, with no marker for which was which.
        /// </summary>
        public void AddToFilterInfoWarning(string fi)
        {
            filterInfoBuilder.AppendFormat("{0}{1}", System.Environment.NewLine, fi);
            IsWarning = true;
        }

        public void AddToFilterInfoError(string fi)
        {
            filterInfoBuilder.AppendFormat("{0}{1}", System.Environment.NewLine, fi);
            // Adding an error does not affect IsWarning, so both flags can be true at once.
            IsError = true;
        }
    }
}
